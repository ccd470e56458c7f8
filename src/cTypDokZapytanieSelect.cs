/*
 * Builds SQL text that selects ids from the typdok table, filtered by the same flags and codes
 * that cTypDokRodzaje seeds. Every property starts from ZapytanieSelectWhere and one rodzaj
 * condition, and narrower properties append further " and" clauses to a broader property. Editing
 * a base string therefore changes every query built on it. Codes are concatenated between single
 * quotes from cTypDokRodzaje constants, no parameters are used, and each string is rebuilt on
 * every get.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Holds only static members, so an instance carries no state.
    /// </summary>
    class cTypDokZapytanieSelect
    {
        /// <summary>
        /// Ends with "where " so each base property can append its first condition without a
        /// leading "and".
        /// </summary>
        private static string ZapytanieSelectWhere
        {
            get { return "select id from typdok where "; }
        }

        /// <summary>
        /// Produces "select id from typdok where rodzaj=0". Among the seeded types this also covers
        /// the three proformas and ZAM, since all were given rodzaj=0.
        /// </summary>
        public static string Sprzedazowe
        {
            get { return ZapytanieSelectWhere + "rodzaj=0"; }
        }

        /// <summary>
        /// The parentheses keep the three skrot alternatives grouped under the rodzaj condition.
        /// Without them, the AND would bind only to the first skrot comparison.
        /// </summary>
        public static string SprzedazoweProformy { get { return Sprzedazowe + " and ( skrot='" + cTypDokRodzaje.Proforma + "'" + " or skrot='" + cTypDokRodzaje.ProformaWalutowa + "'" + " or skrot='" + cTypDokRodzaje.ProforamBezVat + "')";  } }

        public static string SprzedazoweRozliczanychPrzezFinanse { get { return Sprzedazowe + " and finanse=1"; } }

        /// <summary>
        /// Expands to "select id from typdok where rodzaj=0 and finanse=1 and rejestr_oss=0". With
        /// the seeded values, this drops only FVWOSS and KFVWOSS from the finance list.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseBezOSS { get { return SprzedazoweRozliczanychPrzezFinanse + " and rejestr_oss=0"; } }
        /// <summary>
        /// Excludes PAR alone, so KPA still passes.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseZKorektramiParagnowBezOSSiParagonow 
        { get 
            { return SprzedazoweRozliczanychPrzezFinanseBezOSS 
                + " and skrot<>'" + cTypDokRodzaje.Paragon + "'"; } }

        /// <summary>
        /// The mirror case: KPA is excluded and PAR passes.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseZParagonyBezOSSiKorektParagonow
        {
            get
            {
                return SprzedazoweRozliczanychPrzezFinanseBezOSS
                    + " and skrot<>'" + cTypDokRodzaje.ParagonKorekta + "'";
            }
        }

        public static string SprzedazoweRozliczanychPrzezFinanseBezOSSiParagonow 
        { get 
            { return SprzedazoweRozliczanychPrzezFinanseBezOSS 
                + " and skrot<>'" + cTypDokRodzaje.Paragon + "' and skrot<>'" + cTypDokRodzaje.ParagonKorekta + "'"; } }
        public static string SprzedazoweRozliczanychPrzezFinanseBezParagonow 
        { get 
            { return SprzedazoweRozliczanychPrzezFinanse 
                + " and skrot<>'" + cTypDokRodzaje.Paragon 
                + "' and skrot<>'" + cTypDokRodzaje.ParagonKorekta + "'"; } }

        /// <summary>
        /// With the seeded values, the advance pair ZAL and KZAL fail here because their stan is 0.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe { get { return SprzedazoweRozliczanychPrzezFinanse + " and stan=1"; } }       
        /// <summary>
        /// With the seeded values, this matches KFV, KFM, KWDT, KPA, KRU, KRA, KFVW, KRAW, KZAL and
        /// KFVWOSS. KFZ fails on both rodzaj and typ_dok.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseTylkoKorekty { get { return SprzedazoweRozliczanychPrzezFinanse + " and typ_dok=1"; } }


        public static string SprzedazoweWRejestrzeOSS { get { return Sprzedazowe + " and rejestr_oss=1"; } }




        /// <summary>
        /// The parentheses matter because AND binds tighter than OR in SQL. Without them, any
        /// rodzaj with rejestr_oss=1 would match. The trailing space lets callers append " and ..."
        /// directly.
        /// </summary>
        public static string SprzedazoweWRejestrzeZOSS { get { return Sprzedazowe + " and (rejestr=1 or rejestr_oss=1) "; } }
        public static string SprzedazoweWRejestrze { get { return Sprzedazowe + " and rejestr=1"; } }

        /// <summary>
        /// One NOT over an OR list excludes the receipt, margin and currency codes together. A new
        /// currency code must be added here as well as in the other code lists.
        /// </summary>
        public static string SprzedazoweWRejestrzeBezParagonowIMarzaIWalutowych
        {
            get
            {
                return SprzedazoweWRejestrze + " and not (skrot ='" + cTypDokRodzaje.Paragon + "' or skrot='" + cTypDokRodzaje.ParagonKorekta + "'"
                   + " or skrot='" + cTypDokRodzaje.FakturaMarza + "' or skrot='" + cTypDokRodzaje.FakturaMarzaKorekta + "'"
                    + " or skrot ='" + cTypDokRodzaje.FakturaWalutowa + "' or skrot='" + cTypDokRodzaje.FakturaWalutowaKorekta + "'"
                    + " or skrot='" + cTypDokRodzaje.WewnatrzwspolnotowaKorekta + "' or skrot='" + cTypDokRodzaje.Wewnatrzwspolnotowa + "'"
                    + " or skrot='" + cTypDokRodzaje.FakturaBezVatWalutaKorekta + "' or skrot='" + cTypDokRodzaje.FakturaBezVatWaluta + "')";
            }
        }

        public static string SprzedazoweWRejestrzeTylkoMarzaiKorekta
        {
            get
            {
                return SprzedazoweWRejestrze + " and (skrot ='" + cTypDokRodzaje.FakturaMarza + "' or skrot='" + cTypDokRodzaje.FakturaMarzaKorekta + "')";
            }
        }

        /// <summary>
        /// Spells out "finanse=1" rather than reusing SprzedazoweRozliczanychPrzezFinanse, so edits
        /// to that property do not reach this one.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy
        {
            get
            {
                return Sprzedazowe + " and finanse=1  and not (skrot='" + cTypDokRodzaje.FakturaMarza + "' or skrot='" + cTypDokRodzaje.FakturaMarzaKorekta + "'"
                    + " or skrot ='" + cTypDokRodzaje.FakturaWalutowa + "' or skrot='" + cTypDokRodzaje.FakturaWalutowaKorekta + "'"
                    + " or skrot='" + cTypDokRodzaje.WewnatrzwspolnotowaKorekta + "' or skrot='" + cTypDokRodzaje.Wewnatrzwspolnotowa + "'"
                    + " or skrot='" + cTypDokRodzaje.FakturaBezVatWalutaKorekta + "' or skrot='" + cTypDokRodzaje.FakturaBezVatWaluta + "')";
            }
        }

        public static string SprzedazoweWRejestrzeBezWalutowychIMarzy
        {
            get
            {
                return SprzedazoweWRejestrze + " and not (skrot='" + cTypDokRodzaje.FakturaMarza + "' or skrot='" + cTypDokRodzaje.FakturaMarzaKorekta + "'"
                    + " or skrot ='" + cTypDokRodzaje.FakturaWalutowa + "' or skrot='" + cTypDokRodzaje.FakturaWalutowaKorekta + "'"
                    + " or skrot='" + cTypDokRodzaje.WewnatrzwspolnotowaKorekta + "' or skrot='" + cTypDokRodzaje.Wewnatrzwspolnotowa + "'"
                    + " or skrot='" + cTypDokRodzaje.FakturaBezVatWalutaKorekta + "' or skrot='" + cTypDokRodzaje.FakturaBezVatWaluta + "')";
            }
        }

        /// <summary>
        /// The positive form of the currency list in SprzedazoweWRejestrzeBezWalutowychIMarzy. The
        /// two lists must be kept in step so each register type lands in exactly one of them.
        /// </summary>
        public static string SprzedazoweWRejestrzeTylkoWalutowe { get { return SprzedazoweWRejestrze + " and (skrot ='" + cTypDokRodzaje.FakturaWalutowa + "' or skrot='" + cTypDokRodzaje.FakturaWalutowaKorekta + "'"
                    + " or skrot='" + cTypDokRodzaje.WewnatrzwspolnotowaKorekta + "' or skrot='" + cTypDokRodzaje.Wewnatrzwspolnotowa + "'"
                    + " or skrot='" + cTypDokRodzaje.FakturaBezVatWalutaKorekta + "' or skrot='" + cTypDokRodzaje.FakturaBezVatWaluta + "')"; } }

        /// <summary>
        /// Like the previous property but filtered by finanse=1 instead of rejestr=1. With the
        /// seeded values, this adds RAW and KRAW, which have rejestr=0.
        /// </summary>
        public static string SprzedazoweRozliczanychPrzezFinanseTylkoWalutowe { get { return Sprzedazowe + " and finanse=1  and (skrot ='" + cTypDokRodzaje.FakturaWalutowa + "' or skrot='" + cTypDokRodzaje.FakturaWalutowaKorekta + "'"
                    + " or skrot='" + cTypDokRodzaje.WewnatrzwspolnotowaKorekta + "' or skrot='" + cTypDokRodzaje.Wewnatrzwspolnotowa + "'"
                    + " or skrot='" + cTypDokRodzaje.FakturaBezVatWalutaKorekta + "' or skrot='" + cTypDokRodzaje.FakturaBezVatWaluta + "')"; } }



        /// <summary>
        /// Builds on the OR-grouped ZOSS condition, so OSS invoices stay in while PAR and KPA are
        /// dropped.
        /// </summary>
        public static string SprzedazoweWRejestrzeZOSSBezParagonow { get { return SprzedazoweWRejestrzeZOSS + " and not (skrot ='" + cTypDokRodzaje.Paragon + "' or skrot='" + cTypDokRodzaje.ParagonKorekta + "')"; } }

        public static string SprzedazoweWRejestrzeBezParagonow { get { return SprzedazoweWRejestrze + " and not (skrot ='" + cTypDokRodzaje.Paragon + "' or skrot='" + cTypDokRodzaje.ParagonKorekta + "')"; } }
        public static string MarazaIKorekta { get { return SprzedazoweWRejestrze + " and (skrot ='" + cTypDokRodzaje.FakturaMarza + "' or skrot='" + cTypDokRodzaje.FakturaMarzaKorekta + "')"; } }
        public static string PargonIKorekta { get { return SprzedazoweWRejestrze + " and (skrot ='" + cTypDokRodzaje.Paragon + "' or skrot='" + cTypDokRodzaje.ParagonKorekta + "')"; } }

        public static string Zakupowe { get { return ZapytanieSelectWhere + "rodzaj=1"; } }
        public static string ZakupoweStanyIlosciowe { get { return Zakupowe + " and stan=1"; } }
        public static string ZakupoweWRejestrze { get { return Zakupowe + " and rejestr=1"; } }
        public static string ZakupoweRozliczanychPrzezFinanse { get { return Zakupowe + " and finanse=1"; } }

        public static string SprzedazoweIZakupoweWRejestrzeBezParagonow
        {
            get
            {
                // Uses "rodzaj in (0,1)" because Sprzedazowe and Zakupowe each fix a single rodzaj
                // and cannot be combined by appending.
                return ZapytanieSelectWhere + "rodzaj in (0,1) and rejestr=1"
                    +" and not (skrot ="
                + "'" + cTypDokRodzaje.Paragon
                + "' or skrot="
                + "'" + cTypDokRodzaje.ParagonKorekta + "')";
            }
        }

        public static string Magazynowe { get { return ZapytanieSelectWhere + "rodzaj=2"; } }

        public static string Finansowe { get { return ZapytanieSelectWhere + "rodzaj=3"; } }
        /// <summary>
        /// typ_dok=4 is the value cTypDokRodzaje gives KP and KW, and FinansoweTylkoBank uses 5 for
        /// BP and BW.
        /// </summary>
        public static string FinansoweTylkoKasa { get { return Finansowe + " and typ_dok=4"; } }
        public static string FinansoweTylkoBank { get { return Finansowe + " and typ_dok=5"; } }

        public static string Inne { get { return ZapytanieSelectWhere + "rodzaj=4"; } }

        public static string Zamowienie { get { return ZapytanieSelectWhere + "rodzaj=5"; } }

        /// <summary>
        /// rodzaj=6 matches both OFE and OFW. CMR and PotwierdzenieWywozu below map to 7 and 8.
        /// </summary>
        public static string Oferty { get { return ZapytanieSelectWhere + "rodzaj=6"; } }
        public static string CMR { get { return ZapytanieSelectWhere + "rodzaj=7"; } }
        public static string PotwierdzenieWywozu { get { return ZapytanieSelectWhere + "rodzaj=8"; } }
    }
}
