using System;

namespace ZaldeVel
{
    /// <summary>
    /// cFinanseBaza inherits from cFinansePola so it can use the Pole_ column-name constants
    /// without qualifying them. Its static methods build the "finanse" table layout and run the
    /// version-gated data updates against the database held in mDanePodstawowe.mDB.
    /// </summary>
    internal class cFinanseBaza : cFinansePola
    {
        internal const int iloscPol = 41;

        /// <summary>
        /// Passes each column of table "finanse" to cCreateDB.Kolumna with a type and a width. Only
        /// varchar columns get a non-zero width; the others pass 0. progres.Step() runs once after
        /// each column call and not after the index calls, so the number of steps equals the number
        /// of Kolumna calls here. Adding a column means adding a Kolumna call, a Step and a Pole_
        /// constant together.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB CBaza = new cCreateDB();
            CBaza.Kolumna("finanse", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_TYP, cCreateDB.TypZnaku.bajt, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_SUBTYP, cCreateDB.TypZnaku.bajt, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_KLIENT_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_KLIENT_ID2, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 35); progres.Step();
            CBaza.Kolumna("finanse", Pole_NAZWA_DOK, cCreateDB.TypZnaku.varchar, 250); progres.Step();
            CBaza.Kolumna("finanse", Pole_NR, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_IDKONTR, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_NAZWAK, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            CBaza.Kolumna("finanse", Pole_INDEKS, cCreateDB.TypZnaku.varchar, 40); progres.Step();
            CBaza.Kolumna("finanse", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70); progres.Step();
            CBaza.Kolumna("finanse", Pole_NRDOMU, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            CBaza.Kolumna("finanse", Pole_NRLOKALU, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            CBaza.Kolumna("finanse", Pole_KOD, cCreateDB.TypZnaku.varchar, 10); progres.Step();
            CBaza.Kolumna("finanse", Pole_MIASTO, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            CBaza.Kolumna("finanse", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            CBaza.Kolumna("finanse", Pole_NIP, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            CBaza.Kolumna("finanse", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11); progres.Step();
            CBaza.Kolumna("finanse", Pole_NRDOWODU, cCreateDB.TypZnaku.varchar, 11); progres.Step();
            CBaza.Kolumna("finanse", Pole_NIP_PREFIX_EU, cCreateDB.TypZnaku.varchar, 3); progres.Step();
            CBaza.Kolumna("finanse", Pole_REGON, cCreateDB.TypZnaku.varchar, 10); progres.Step();
            CBaza.Kolumna("finanse", Pole_KRS, cCreateDB.TypZnaku.varchar, 15); progres.Step();
            // Date columns, like integer and waluta columns, pass width 0, because only varchar
            // columns carry a length.
            CBaza.Kolumna("finanse", Pole_DATA, cCreateDB.TypZnaku.data, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_KWOTA, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_KWOTA_WALUTA, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_ROZLICZONO, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_ROZLICZONO_WALUTA, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_DOROZLICZENIA, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_DOROZLICZENIA_WALUTA, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_ROZLICZ, cCreateDB.TypZnaku.bajt, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_WYSTAWIL, cCreateDB.TypZnaku.varchar, 100); progres.Step();
            CBaza.Kolumna("finanse", Pole_WPLACIL, cCreateDB.TypZnaku.varchar, 100); progres.Step();
            CBaza.Kolumna("finanse", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            CBaza.Kolumna("finanse", Pole_KASA_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_BANKI_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_MIEJSCE, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            CBaza.Kolumna("finanse", Pole_WALUTA, cCreateDB.TypZnaku.varchar, 5); progres.Step();
            CBaza.Kolumna("finanse", Pole_KURS, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_ZDNIA, cCreateDB.TypZnaku.data, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0); progres.Step();
            CBaza.Kolumna("finanse", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0); progres.Step();
            // Each Indeks call names an index and the single column it covers. There is one index
            // each for typ, subtyp, klient_id, klient_id2, kasa_id, banki_id and fir.
            CBaza.Indeks("finanse", "ityp", Pole_TYP);
            CBaza.Indeks("finanse", "isubtyp", Pole_SUBTYP);
            CBaza.Indeks("finanse", "iklient_id", Pole_KLIENT_ID);
            CBaza.Indeks("finanse", "iklient_id2", Pole_KLIENT_ID2);
            CBaza.Indeks("finanse", "ikasa_id", Pole_KASA_ID);
            CBaza.Indeks("finanse", "ibanki_id", Pole_BANKI_ID);
            CBaza.Indeks("finanse", "ifir", Pole_FIRMA);
        }
        /// <summary>
        /// Runs the updates for every threshold above aktualnaWersjaBazy, in ascending order. A
        /// version of 0 skips the 2930 and 4327 steps but still runs the 5110 step. Examples: 2000
        /// runs 2930, then 4327, then 5110; 3000 runs 4327 and 5110; 5110 or higher runs nothing.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2930)
            {
                Aktualizacja2930();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327)
            {
                Aktualizacja4327();
            }
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }
        /// <summary>
        /// Rewrites rows whose kraj_id is null to 0. Rows that already have a value are untouched,
        /// so running it again changes nothing.
        /// </summary>
        private static void Aktualizacja4327()
        {
            // aktualizacja krajId
            mDanePodstawowe.mDB.querySql("update finanse " +
                " set kraj_id=0 " +
                " where kraj_id is null ");
        }

        /// <summary>
        /// For the "KW" and then the "BW" document types, sets subtyp to 1 and makes kwota and
        /// rozliczono non-positive on rows of that typ where rozliczono is 0. Because -abs keeps
        /// negative values negative, repeating the update leaves the rows the same. For example,
        /// kwota 150 becomes -150, and -150 stays -150.
        /// </summary>
        private static void Aktualizacja2930()
        {
            cTypDok typDok;

            // typDok is reused for both lookups. The update runs only when the object built from
            // the code reports the same Skrot back, so a lookup that comes back with a different
            // Skrot skips that type.
            typDok = new cTypDok("KW");
            if (typDok.Skrot == "KW")
            {
                // The filter rozliczono = 0 means -abs(rozliczono) leaves that column at 0. In
                // practice only kwota changes sign on the matched rows.
                mDanePodstawowe.mDB.querySql($"update {"finanse"} " +
                    $" set {Pole_SUBTYP}=1, " +
                    $" {Pole_ROZLICZONO}=-abs({Pole_ROZLICZONO})," +
                    $" {Pole_KWOTA}=-abs({Pole_KWOTA}) " +
                    $" where {Pole_TYP} = {typDok.id} " +
                    $" and {Pole_ROZLICZONO} = 0");
            }

            typDok = new cTypDok("BW");
            if (typDok.Skrot == "BW")
            {
                mDanePodstawowe.mDB.querySql($"update {"finanse"} " +
                    $" set {Pole_SUBTYP} = 1, " +
                    $" {Pole_ROZLICZONO} = -abs({Pole_ROZLICZONO})," +
                    $" {Pole_KWOTA} = -abs({Pole_KWOTA}) " +
                    $" where {Pole_TYP} = {typDok.id}  " +
                    $" and {Pole_ROZLICZONO} = 0");
            }
        }

        /// <summary>
        /// Fills the fir column with the id of the record cFirma loads through pierwszyRekord. It
        /// updates only rows where fir is null or 0, so rows that already carry a fir keep it.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new();
            // Any exception from pierwszyRekord is swallowed. The czyPoczatek check below then
            // decides whether an id is written.
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }

            // Nothing is written when czyPoczatek returns true.
            if (!firma.czyPoczatek())
            {
                // dane pairs a column name with its new value, one row per column, for
                // ZapiszDoBazy. The literal "fir" in przez must match Pole_FIRMA if that constant
                // is renamed.
                object[,] dane = { { Pole_FIRMA, firma.id } };
                string przez = "fir is null or fir = 0 ";

                // The third argument, przez, is condition text over fir that limits which rows of
                // "finanse" receive the value.
                mDanePodstawowe.mDB.ZapiszDoBazy("finanse", dane, przez);
            }
        }
    }

    /// <summary>
    /// Holds the column names of table "finanse" and one property per column. Every getter reads
    /// the current record through daneZBazy, while every setter only stores into a protected
    /// backing field. A value that was just set is therefore not what the getter returns; the
    /// getter keeps returning the loaded database value.
    /// </summary>
    internal class cFinansePola : cDane
    {
        #region definicje
        /// <summary>
        /// These strings are the real column names used in the schema, in the SQL of the updates
        /// and in the getters. Several differ from their constant names, for example
        /// Pole_NIP_PREFIX_EU is "nip2" and Pole_FIRMA is "fir".
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_TYP = "typ";
        internal const string Pole_SUBTYP = "subtyp";
        internal const string Pole_KLIENT_ID = "klient_id";
        internal const string Pole_KLIENT_ID2 = "klient_id2";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWA_DOK = "nazwa_dok";
        internal const string Pole_NR = "nr";
        internal const string Pole_IDKONTR = "idkontr";
        internal const string Pole_NAZWAK = "nazwak";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NRDOMU = "nrdomu";
        internal const string Pole_NRLOKALU = "nrlokalu";
        internal const string Pole_KOD = "kod";
        internal const string Pole_MIASTO = "miasto";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NRDOWODU = "nrdowodu";
        internal const string Pole_NIP_PREFIX_EU = "nip2";
        internal const string Pole_REGON = "regon";
        internal const string Pole_KRS = "krs";
        internal const string Pole_DATA = "data";
        internal const string Pole_KWOTA = "kwota";
        internal const string Pole_KWOTA_WALUTA = "kwota_waluta";
        internal const string Pole_ROZLICZONO = "rozliczono";
        internal const string Pole_ROZLICZONO_WALUTA = "rozliczono_waluta";
        internal const string Pole_DOROZLICZENIA = "dorozliczenia";
        internal const string Pole_DOROZLICZENIA_WALUTA = "dorozliczenia_waluta";
        internal const string Pole_ROZLICZ = "rozlicz";
        internal const string Pole_WYSTAWIL = "wystawil";
        internal const string Pole_WPLACIL = "wplacil";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_KASA_ID = "kasa_id";
        internal const string Pole_BANKI_ID = "banki_id";
        internal const string Pole_MIEJSCE = "miejsce";
        internal const string Pole_WALUTA = "waluta";
        internal const string Pole_KURS = "kurs";
        internal const string Pole_ZDNIA = "zdnia";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        internal const string Pole_NOTATKA = "notatka";
        #endregion
        #region formularz
        /// <summary>
        /// Backing fields for the setters. The string fields hold text already passed through
        /// cFunkcje.KonwersjaDoSql, and the numeric and date fields hold values unchanged.
        /// </summary>
        protected int _nr, _typ, _subTyp, _idK;
        protected DateTime _data;
        protected decimal _kwota, _kwotaWaluta, _rozliczono, _rozliczonoWaluta, _doRozliczenia, _doRozliczeniaWaluta;
        protected cTypDok _typyDokumentow;
        protected string _nazwa_dok;
        protected bool _rozlicz;
        protected string _wplacil, _wystawil, _opis;
        protected int _kasa, _bank;
        protected string _miejsce;

        protected string _kraj;
        protected int _krajId;
        protected string _waluta;
        protected decimal _kurs;
        protected DateTime _zDnia;
        protected string _kodK, _nazwaK;
        protected string _ulica, _nrDomu, _nrLokalu, _kodPoczt, _miasto;
        protected string _krs, _nip, _pesel, _nrDowodu, _regon, _notatka;
        protected string _nipPrefixUE;


        /// <summary>
        /// Like the other string properties, the setter passes the text through
        /// cFunkcje.KonwersjaDoSql before storing it, and the getter reads the raw column from the
        /// loaded record.
        /// </summary>
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = cFunkcje.KonwersjaDoSql(value); }
        }

        public string krs
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS); }
            set { _krs = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { _nip = cFunkcje.KonwersjaDoSql(value); }
        }

        public string pesel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PESEL); }
            set { _pesel = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrDowodu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOWODU); }
            set { _nrDowodu = cFunkcje.KonwersjaDoSql(value); }
        }

        public string regon
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON); }
            set { _regon = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nipPrefixUE
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_EU); }
            set { _nipPrefixUE = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miasto
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIASTO); }
            set { _miasto = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); }
            set { _kraj = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Reads kraj_id as an integer. Aktualizacja4327 turns older null values in this column
        /// into 0.
        /// </summary>
        public int krajId
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID);
            }
            set { _krajId = value; }
        }
        public string kodPoczt
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD); }
            set { _kodPoczt = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA); }
            set { _ulica = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Built from the getters, so it reflects the loaded record and not pending set values. For
        /// example, ulica "Polna", nrDomu "5" and nrLokalu "12" give "Polna 5/12". With an empty
        /// nrLokalu the slash part is dropped, giving "Polna 5".
        /// </summary>
        public string ulicaPelna
        {
            get { return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : ""); }
        }
        public string nrDomu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOMU); }
            // Cuts the converted text to its first 20 characters, the width declared for nrdomu.
            // The length is measured after KonwersjaDoSql, so conversion that lengthens the text
            // counts toward the limit; a 25-character result keeps characters 0 to 19.
            set { _nrDomu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrLokalu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRLOKALU); }
            // Applies the same 20-character cut as nrDomu, matching the nrlokalu column width.
            set { _nrLokalu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// kodK reads and pairs with the column named by Pole_INDEKS ("indeks"), not Pole_KOD. The
        /// Pole_KOD column belongs to kodPoczt.
        /// </summary>
        public string kodK
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); }
            set { _kodK = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nazwaK
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWAK); }
            set { _nazwaK = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Reads the idkontr column. The setter only fills _idK.
        /// </summary>
        public int idK
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_IDKONTR);
            }
            set { _idK = value; }
        }
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nazwa_dok
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_DOK); }
            set { _nazwa_dok = cFunkcje.KonwersjaDoSql(value); }
        }
        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
            // value is already a DateTime, so Convert.ToDateTime hands back the same value.
            set { _data = Convert.ToDateTime(value); }
        }
        public string miejsce
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCE); }
            set { _miejsce = cFunkcje.KonwersjaDoSql(value); }
        }
        public int bank
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_BANKI_ID);
            }
            set { _bank = value; }
        }
        public int kasa
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_KASA_ID);
            }
            set { _kasa = value; }
        }
        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            // After conversion the text is passed to cRozszerzenia.PrzytnijTekst with 255, the
            // width declared for the opis column.
            set { _opis = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255); }
        }
        public string wystawil
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WYSTAWIL); }
            set { _wystawil = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// The amount properties read the waluta-typed columns as decimals. Their setters store the
        /// value as given, with no rounding or sign change.
        /// </summary>
        public decimal kwota
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KWOTA); }
            set { _kwota = value; }
        }
        public decimal kwotaWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KWOTA_WALUTA); }
            set { _kwotaWaluta = value; }
        }
        public decimal rozliczono
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ROZLICZONO); }
            set { _rozliczono = value; }
        }
        public decimal rozliczonoWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ROZLICZONO_WALUTA); }
            set { _rozliczonoWaluta = value; }
        }
        public decimal doRozliczenia
        {
            get { return daneZBazy.wartoscDziesietna(Pole_DOROZLICZENIA); }
            set { _doRozliczenia = value; }
        }
        public decimal doRozliczeniaWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_DOROZLICZENIA_WALUTA); }
            set { _doRozliczeniaWaluta = value; }
        }
        /// <summary>
        /// The rozlicz column is declared with the bajt type and is read back through
        /// wartoscLogiczna as a bool.
        /// </summary>
        public bool rozlicz
        {
            get { return daneZBazy.wartoscLogiczna(Pole_ROZLICZ); }
            set { _rozlicz = value; }
        }
        public decimal kurs
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KURS); }
            set { _kurs = value; }
        }
        public DateTime zDnia
        {
            get { return daneZBazy.wartoscData(Pole_ZDNIA); }
            set { _zDnia = value; }
        }
        public string waluta
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WALUTA); }
            set { _waluta = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// typ is the column that Aktualizacja2930 matches against a cTypDok id. subTyp is the
        /// column that update sets to 1.
        /// </summary>
        public int typ
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_TYP);
            }
            set { _typ = value; }
        }
        public int subTyp
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_SUBTYP);
            }
            set { _subTyp = value; }
        }
        public int nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }
        /// <summary>
        /// The osoba property maps to the column named by Pole_WPLACIL ("wplacil"), and its setter
        /// fills _wplacil; no property here is named after that column.
        /// </summary>
        public string osoba
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WPLACIL); }
            set { _wplacil = cFunkcje.KonwersjaDoSql(value); }
        }
        #endregion
    }
}
