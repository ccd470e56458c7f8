/*
 * Defines the short codes that identify document types and, for each code, a method that makes
 * sure a record with that code exists, with preset name, numbering format and numeric flags. Each
 * method builds a cTypDok from its code and compares the Skrot it gets back with the code. Only
 * when they differ does it assign every field and call Dodaj. The numeric values use the same
 * names and values that the cTypDokZapytanieSelect queries test, so changing a flag here changes
 * which query lists that type. The methods share no state and none calls another, so they can run
 * in any order.
 */
namespace ZaldeVel
{
    /// <summary>
    /// The constants are compared with Skrot here and spliced between single quotes into SQL text
    /// by cTypDokZapytanieSelect. Each value must therefore stay unique and contain no quote
    /// character.
    /// </summary>
    static class cTypDokRodzaje
    {
        /// <summary>
        /// Most correction codes put K in front of the base code (FV to KFV, FZ to KFZ). KPA pairs
        /// with PAR and KRA with RAC instead. Every code has exactly one CzyJestTypDokumentu method
        /// below.
        /// </summary>
        public const string Faktura = "FV";
        public const string FakturaKorekta = "KFV";
        public const string FakturaMarza = "FM";
        public const string FakturaMarzaKorekta = "KFM";
        public const string Wewnatrzwspolnotowa = "WDT";
        public const string WewnatrzwspolnotowaKorekta = "KWDT";
        public const string Proforma = "FPV";

        /// <summary>
        /// The query class groups ProformaWalutowa and ProforamBezVat with Proforma in
        /// SprzedazoweProformy, so a new proforma code must be added there too.
        /// </summary>
        public const string ProformaWalutowa = "PFW";
        public const string ProforamBezVat = "PRR";
        public const string Zamowienie = "ZAM";
        public const string Paragon = "PAR";
        public const string ParagonKorekta = "KPA";
        public const string RachunekUproszczony = "RUP";
        public const string RachunekUproszczonyKorekta = "KRU";
        public const string FakturaBezVat = "RAC";
        public const string FakturaBezVatKorekta = "KRA";
        /// <summary>
        /// These purchase codes get rodzaj=1 in their methods, which is the only value the Zakupowe
        /// queries accept.
        /// </summary>
        public const string DokumentZakupu = "FZ";
        public const string DokumentZakupuKorekta = "KFZ";

        /// <summary>
        /// KP and KW get rodzaj=3 with typ_Dok 4, and BP and BW get rodzaj=3 with typ_Dok 5,
        /// matching FinansoweTylkoKasa and FinansoweTylkoBank. GW and NOT get rodzaj=4, the value
        /// Inne selects.
        /// </summary>
        public const string Gwarancja = "GW";
        public const string KasaPrzyjmie = "KP";
        public const string BankPrzyjmie = "BP";
        public const string KasaWyda = "KW";
        public const string BankWyda = "BW";
        public const string Nota = "NOT";

        /// <summary>
        /// The query class treats these four together with WDT and KWDT as the currency group in
        /// its TylkoWalutowe and BezWalutowych filters.
        /// </summary>
        public const string FakturaWalutowa = "FVW";
        public const string FakturaWalutowaKorekta = "KFVW";
        public const string FakturaBezVatWaluta = "RAW";
        public const string FakturaBezVatWalutaKorekta = "KRAW";

        /// <summary>
        /// Advance codes. Their methods set stan=0, unlike most sales invoices, so the
        /// StanyIlosciowe query leaves them out.
        /// </summary>
        public const string FakturaZaliczkowa = "ZAL";
        public const string FakturaZaliczkowaKorekta = "KZAL";

        public const string Oferta = "OFE";
        public const string WZ = "WZ";
        public const string OfertaWalutowa = "OFW";
        public const string ListPrzewozowyCMR = "CMR";
        public const string PotwierdzenieWywozuTowarow = "PWYT";

        /// <summary>
        /// The OSS pair is the only one seeded with rejestr_oss=1. The BezOSS queries drop them,
        /// and SprzedazoweWRejestrzeOSS and SprzedazoweWRejestrzeZOSS pick them up.
        /// </summary>
        public const string FakturaWalutowaOSS = "FVWOSS";
        public const string FakturaWalutowaOSSKorekta = "KFVWOSS";

        /// <summary>
        /// Seeds PWYT with rodzaj=8, the value the PotwierdzenieWywozu query selects. typ_Dok is 6,
        /// as for CMR, NOT and GW, and all four flags are 0.
        /// </summary>
        public static void CzyJestTypDokumentuPotwierdzenieWywozu()
        {
            // The constructor is given the code, and any Skrot other than the code is taken to
            // mean the type is absent. When the code comes back, nothing is changed, so repeated
            // calls add nothing further.
            cTypDok l = new cTypDok(cTypDokRodzaje.PotwierdzenieWywozuTowarow);
            if (l.Skrot != cTypDokRodzaje.PotwierdzenieWywozuTowarow)
            {
                // Every field is assigned explicitly rather than keeping whatever the constructor
                // left in the object.
                l.Skrot = cTypDokRodzaje.PotwierdzenieWywozuTowarow;
                l.nazwa = "Potwierdzenie wywozu i dostarczenia towarów własnym środkiem transportu w ramach WDT";
                // The prefix before the first slash is the visible numbering prefix. The #n and #r
                // tokens are stored literally and are not expanded here.
                l.format = "PWYT/#n/#r";
                l.rodzaj = 8;
                l.typ_Dok = 6;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                // nr is 0 for every type seeded in this class.
                l.nr = 0;
                l.Dodaj();
            }
        }

        /// <summary>
        /// Same flags as FVWOSS except typ_Dok=1, which is the value
        /// SprzedazoweRozliczanychPrzezFinanseTylkoKorekty selects, so this one is listed as a
        /// correction.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaWalutowaOSSKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaWalutowaOSSKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaWalutowaOSSKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaWalutowaOSSKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KFVWOSS/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 0;
                l.rejestr_oss = 1;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rejestr=0 together with rejestr_oss=1 keeps this type out of SprzedazoweWRejestrze while
        /// SprzedazoweWRejestrzeZOSS still matches it through its OR condition.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaWalutowaOSS()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaWalutowaOSS);
            if (l.Skrot != cTypDokRodzaje.FakturaWalutowaOSS)
            {
                l.Skrot = cTypDokRodzaje.FakturaWalutowaOSS;
                l.nazwa = "Faktura";
                l.format = "FVWOSS/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 1;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }

        /// <summary>
        /// rodzaj=7 is the value the CMR query selects. With every flag at 0 it never appears in a
        /// sales, finance or register list.
        /// </summary>
        public static void CzyJestTypDokumentuListPrzewozowyCMR()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.ListPrzewozowyCMR);
            if (l.Skrot != cTypDokRodzaje.ListPrzewozowyCMR)
            {
                l.Skrot = cTypDokRodzaje.ListPrzewozowyCMR;
                l.nazwa = "List przewozowy";
                l.format = "CMR/#n/#r";
                l.rodzaj = 7;
                l.typ_Dok = 6;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The format prefix FKZAL differs from the stored code KZAL. Numbering and lookup use
        /// different strings, so renaming one does not rename the other.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaZaliczkowaKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaZaliczkowaKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaZaliczkowaKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaZaliczkowaKorekta;
                l.nazwa = "Faktura zaliczkowa korygująca";
                l.format = "FKZAL/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rejestr and finanse are 1 but stan is 0. SprzedazoweWRejestrze and the finance queries
        /// include it, while SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe does not.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaZaliczkowa()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaZaliczkowa);
            if (l.Skrot != cTypDokRodzaje.FakturaZaliczkowa)
            {
                l.Skrot = cTypDokRodzaje.FakturaZaliczkowa;
                l.nazwa = "Faktura zaliczkowa";
                l.format = "FZAL/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The format prefix KRaW mixes letter case, unlike the code KRAW. rejestr=0 keeps this
        /// correction out of every rejestr=1 query, though finanse=1 includes it in finance lists.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaBezVatWalutaKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaBezVatWalutaKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaBezVatWalutaKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaBezVatWalutaKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KRaW/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Seeded like FakturaBezVat: finanse and stan 1, rejestr 0. Only the code and the RaW
        /// prefix set it apart, so the TylkoWalutowe queries must name it by code.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaBezVatWaluta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaBezVatWaluta);
            if (l.Skrot != cTypDokRodzaje.FakturaBezVatWaluta)
            {
                l.Skrot = cTypDokRodzaje.FakturaBezVatWaluta;
                l.nazwa = "Faktura";
                l.format = "RaW/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rejestr=1 puts this correction in SprzedazoweWRejestrze, and the currency filters in
        /// cTypDokZapytanieSelect then include or exclude it by code.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaWalutowaKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaWalutowaKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaWalutowaKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaWalutowaKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KFVW/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Same flags as Faktura. Only the code FVW separates it, which is why the query class
        /// lists FVW explicitly in its currency filters.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaWalutowa()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaWalutowa);
            if (l.Skrot != cTypDokRodzaje.FakturaWalutowa)
            {
                l.Skrot = cTypDokRodzaje.FakturaWalutowa;
                l.nazwa = "Faktura";
                l.format = "FVW/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rodzaj=4 with typ_Dok 6, the same as Gwarancja, so the Inne query returns both.
        /// </summary>
        public static void CzyJestTypDokumentuNota()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Nota);
            if (l.Skrot != cTypDokRodzaje.Nota)
            {
                l.Skrot = cTypDokRodzaje.Nota;
                l.nazwa = "Nota korygująca";
                l.format = "N/#n/#r";
                l.rodzaj = 4;
                l.typ_Dok = 6;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The outgoing pair KW and BW is seeded with rejestr=1, while KP and BP get 0. Only the
        /// outgoing ones reach rejestr=1 queries, which all also require rodzaj 0 or 1 and so still
        /// skip rodzaj=3.
        /// </summary>
        public static void CzyJestTypDokumentuBankWyda()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.BankWyda);
            if (l.Skrot != cTypDokRodzaje.BankWyda)
            {
                l.Skrot = cTypDokRodzaje.BankWyda;
                l.nazwa = "Bank wyda";
                l.format = "BW/#n/#r";
                l.rodzaj = 3;
                l.typ_Dok = 5;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// typ_Dok=4 is shared with KasaPrzyjmie. FinansoweTylkoKasa returns both, and the
        /// direction is told apart only by the code.
        /// </summary>
        public static void CzyJestTypDokumentuKasaWyda()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.KasaWyda);
            if (l.Skrot != cTypDokRodzaje.KasaWyda)
            {
                l.Skrot = cTypDokRodzaje.KasaWyda;
                l.nazwa = "Kasa wyda";
                l.format = "KW/#n/#r";
                l.rodzaj = 3;
                l.typ_Dok = 4;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// typ_Dok=5 is shared with BankWyda, which is what FinansoweTylkoBank selects.
        /// </summary>
        public static void CzyJestTypDokumentuBankPrzyjmie()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.BankPrzyjmie);
            if (l.Skrot != cTypDokRodzaje.BankPrzyjmie)
            {
                l.Skrot = cTypDokRodzaje.BankPrzyjmie;
                l.nazwa = "Bank przyjmie";
                l.format = "BP/#n/#r";
                l.rodzaj = 3;
                l.typ_Dok = 5;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The cash receipt counterpart of KasaWyda. It differs only in code, name, prefix and
        /// rejestr=0.
        /// </summary>
        public static void CzyJestTypDokumentuKasaPrzyjmie()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.KasaPrzyjmie);
            if (l.Skrot != cTypDokRodzaje.KasaPrzyjmie)
            {
                l.Skrot = cTypDokRodzaje.KasaPrzyjmie;
                l.nazwa = "Kasa przyjmie";
                l.format = "KP/#n/#r";
                l.rodzaj = 3;
                l.typ_Dok = 4;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rodzaj=4 and typ_Dok=6 with all flags 0, so only the Inne query lists it.
        /// </summary>
        public static void CzyJestTypDokumentuGwarancja()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Gwarancja);
            if (l.Skrot != cTypDokRodzaje.Gwarancja)
            {
                l.Skrot = cTypDokRodzaje.Gwarancja;
                l.nazwa = "Gwarancja";
                l.format = "GW/#n/#r";
                l.rodzaj = 4;
                l.typ_Dok = 6;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// typ_Dok=3 here, while sales corrections use 1, so
        /// SprzedazoweRozliczanychPrzezFinanseTylkoKorekty would not match it even apart from its
        /// rodzaj=1.
        /// </summary>
        public static void CzyJestTypDokumentuDokumentZakupuKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.DokumentZakupuKorekta);
            if (l.Skrot != cTypDokRodzaje.DokumentZakupuKorekta)
            {
                l.Skrot = cTypDokRodzaje.DokumentZakupuKorekta;
                l.nazwa = "Korekta faktury zakupu";
                l.format = "KFZ/#n/#r";
                l.nr = 0;
                l.typ_Dok = 3;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.rodzaj = 1;
                l.stan = 1;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Seeds the DokumentZakupu code with typ_Dok=2. rejestr, finanse and stan are all 1, so
        /// every Zakupowe query in cTypDokZapytanieSelect returns it.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaZakupu()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.DokumentZakupu);
            if (l.Skrot != cTypDokRodzaje.DokumentZakupu)
            {
                l.Skrot = cTypDokRodzaje.DokumentZakupu;
                l.nazwa = "Faktura zakupu";
                l.format = "FZ/#n/#r";
                l.rodzaj = 1;
                l.typ_Dok = 2;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The format prefix is KR rather than the code KRA. rejestr=0, like its base type RAC.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaBezVatKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaBezVatKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaBezVatKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaBezVatKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KR/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Unlike the RAC pair, this pair is seeded with rejestr=1, so SprzedazoweWRejestrze
        /// includes both RU types.
        /// </summary>
        public static void CzyJestTypDokumentuRachunekUproszczonyKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.RachunekUproszczonyKorekta);
            if (l.Skrot != cTypDokRodzaje.RachunekUproszczonyKorekta)
            {
                l.Skrot = cTypDokRodzaje.RachunekUproszczonyKorekta;
                l.nazwa = "Korekta rachunku uproszczonego";
                l.format = "KRU/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// finanse and stan are 1 but rejestr is 0, so this type shows up in finance and quantity
        /// lists and never in rejestr=1 lists.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaBezVat()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaBezVat);
            if (l.Skrot != cTypDokRodzaje.FakturaBezVat)
            {
                l.Skrot = cTypDokRodzaje.FakturaBezVat;
                l.nazwa = "Faktura ";
                l.format = "R/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Seeded with the same flags as Faktura, only the code, name and the RU prefix differ.
        /// </summary>
        public static void CzyJestTypDokumentuRachunekUproszczony()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.RachunekUproszczony);
            if (l.Skrot != cTypDokRodzaje.RachunekUproszczony)
            {
                l.Skrot = cTypDokRodzaje.RachunekUproszczony;
                l.nazwa = "Rachunek uproszczony";
                l.format = "RU/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The format prefix is KPR while the code is KPA. The query class excludes or includes PAR
        /// and KPA as a pair by code.
        /// </summary>
        public static void CzyJestTypDokumentuParagonKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.ParagonKorekta);
            if (l.Skrot != cTypDokRodzaje.ParagonKorekta)
            {
                l.Skrot = cTypDokRodzaje.ParagonKorekta;
                l.nazwa = "Korekta paragonu";
                l.format = "KPR/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The prefix P/ differs from ProforamBezVat's "P /" only by the space before the slash.
        /// </summary>
        public static void CzyJestTypDokumentuParagon()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Paragon);
            if (l.Skrot != cTypDokRodzaje.Paragon)
            {
                l.Skrot = cTypDokRodzaje.Paragon;
                l.nazwa = "Paragon";
                l.format = "P/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rodzaj=0 with every flag 0, so the plain Sprzedazowe query includes it but any query
        /// adding finanse, rejestr or stan conditions does not.
        /// </summary>
        public static void CzyJestTypDokumentuZamowienie()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Zamowienie);
            if (l.Skrot != cTypDokRodzaje.Zamowienie)
            {
                l.Skrot = cTypDokRodzaje.Zamowienie;
                l.nazwa = "Zamówienie";
                l.format = "Z/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Seeded like Proforma with every flag 0. SprzedazoweProformy finds it by its code, PRR.
        /// </summary>
        public static void CzyJestTypDokumentuProforamBezVat()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.ProforamBezVat);
            if (l.Skrot != cTypDokRodzaje.ProforamBezVat)
            {
                l.Skrot = cTypDokRodzaje.ProforamBezVat;
                l.nazwa = "Proforma";
                l.format = "P /#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Two proforma types share rodzaj=0 and zero flags, so only their codes and PW/PR prefixes
        /// tell them apart.
        /// </summary>
        public static void CzyJestTypDokumentuProformaWalutowa()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.ProformaWalutowa);
            if (l.Skrot != cTypDokRodzaje.ProformaWalutowa)
            {
                l.Skrot = cTypDokRodzaje.ProformaWalutowa;
                l.nazwa = "Proforma walutowa";
                l.format = "PW/#n/#r";


                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rodzaj=2 is the value Magazynowe selects. typ_Dok=10 is not tested by any query in
        /// cTypDokZapytanieSelect.
        /// </summary>
        public static void CzyJestTypDokumentuWZ()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.WZ);
            if (l.Skrot != cTypDokRodzaje.WZ)
            {
                l.Skrot = cTypDokRodzaje.WZ;
                l.nazwa = "Wydanie z magazynu";
                l.format = "WZ/#n/#r";

                l.rodzaj = 2;
                l.typ_Dok = 10;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Shares rodzaj=6 and typ_Dok=9 with Oferta, so the Oferty query returns both.
        /// </summary>
        public static void CzyJestTypDokumentuOfertaWalutowa()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.OfertaWalutowa);
            if (l.Skrot != cTypDokRodzaje.OfertaWalutowa)
            {
                l.Skrot = cTypDokRodzaje.OfertaWalutowa;
                l.nazwa = "Oferta walutowa";
                l.format = "OFW/#n/#r";

                l.rodzaj = 6;
                l.typ_Dok = 9;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Same seed as OfertaWalutowa apart from code, name and prefix.
        /// </summary>
        public static void CzyJestTypDokumentuOferta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Oferta);
            if (l.Skrot != cTypDokRodzaje.Oferta)
            {
                l.Skrot = cTypDokRodzaje.Oferta;
                l.nazwa = "Oferta";
                l.format = "OFE/#n/#r";

                l.rodzaj = 6;
                l.typ_Dok = 9;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The format prefix PR differs from the code FPV. With finanse=0 and rejestr=0, only
        /// Sprzedazowe and SprzedazoweProformy select it.
        /// </summary>
        public static void CzyJestTypDokumentuProforma()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Proforma);
            if (l.Skrot != cTypDokRodzaje.Proforma)
            {
                l.Skrot = cTypDokRodzaje.Proforma;
                l.nazwa = "Proforma";
                l.format = "PR/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 0;
                l.rejestr_oss = 0;
                l.finanse = 0;
                l.stan = 0;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// rejestr, finanse and stan are 1, matching the other sales corrections. Currency-aware
        /// queries still pick it out by code together with WDT.
        /// </summary>
        public static void CzyJestTypDokumentuWewnatrzwspolnotowaKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.WewnatrzwspolnotowaKorekta);
            if (l.Skrot != cTypDokRodzaje.WewnatrzwspolnotowaKorekta)
            {
                l.Skrot = cTypDokRodzaje.WewnatrzwspolnotowaKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KWDT/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Same flags as Faktura. The query class groups WDT with the currency codes, not with
        /// plain invoices.
        /// </summary>
        public static void CzyJestTypDokumentuWewnatrzwspolnotowa()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Wewnatrzwspolnotowa);
            if (l.Skrot != cTypDokRodzaje.Wewnatrzwspolnotowa)
            {
                l.Skrot = cTypDokRodzaje.Wewnatrzwspolnotowa;
                l.nazwa = "Faktura";
                l.format = "WDT/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Flags match FakturaKorekta. The Marza queries pick this pair out by its codes FM and
        /// KFM.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaMarzaKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaMarzaKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaMarzaKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaMarzaKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KFM/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// Flags match Faktura, so without the explicit code lists in cTypDokZapytanieSelect it
        /// could not be told apart from FV.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaMarza()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaMarza);
            if (l.Skrot != cTypDokRodzaje.FakturaMarza)
            {
                l.Skrot = cTypDokRodzaje.FakturaMarza;
                l.nazwa = "Faktura";
                l.format = "FM/#n/#r";
                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The format prefix is KF while the stored code is KFV.
        /// </summary>
        public static void CzyJestTypDokumentuFakturaKorekta()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.FakturaKorekta);
            if (l.Skrot != cTypDokRodzaje.FakturaKorekta)
            {
                l.Skrot = cTypDokRodzaje.FakturaKorekta;
                l.nazwa = "Faktura korygująca";
                l.format = "KF/#n/#r";

                l.rodzaj = 0;
                l.typ_Dok = 1;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
        /// <summary>
        /// The reference sales set: rodzaj 0, typ_Dok 0, and rejestr, finanse and stan 1. Every
        /// sales query that does not exclude codes returns it.
        /// </summary>
        public static void CzyJestTypDokumentuFaktura()
        {
            cTypDok l = new cTypDok(cTypDokRodzaje.Faktura);
            if (l.Skrot != cTypDokRodzaje.Faktura)
            {
                l.Skrot = cTypDokRodzaje.Faktura;
                l.nazwa = "Faktura";
                l.format = "F/#n/#r";

                l.rodzaj = 0;
                l.typ_Dok = 0;
                l.rejestr = 1;
                l.rejestr_oss = 0;
                l.finanse = 1;
                l.stan = 1;
                l.nr = 0;
                l.Dodaj();
            }
        }
    }
}
