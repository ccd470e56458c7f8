using System;

namespace ZaldeVel
{
    /// <summary>
    /// Column names, subtype codes and buffered field values for the slownik table; getters read
    /// the current record, setters only fill the fields used when saving.
    /// </summary>
    internal class cSlownikPola : cDane
    {
        /// <summary>
        /// identyfikator firmy
        /// </summary>
        internal const string Pole_FIRMA = "fir";

        /// <summary>
        /// rodzaje podatku VAT
        /// </summary>
        internal const string Pole_SUBTYP = "subtyp";

        /// <summary>
        /// uwzgledniac KrajUE
        /// </summary>
        internal const string Pole_KRAJUE = "krajeu";

        /// <summary>
        /// subtyp domyslny
        /// </summary>
        internal const string Pole_DOMYSLNY = "domyslny";

        /// <summary>
        /// kod
        /// </summary>
        internal const string Pole_KOD = "kod";

        /// <summary>
        /// nazwa
        /// </summary>
        internal const string Pole_NAZWA = "nazwa";

        /// <summary>
        /// wartosc
        /// </summary>
        internal const string Pole_WARTOSC = "wartosc";

        /// <summary>
        /// czy usunac rekord
        /// </summary>
        internal const string Pole_CZYUSUNAC = "czyusunac";

        /// <summary>
        /// kasa
        /// </summary>
        internal const string Pole_KASA = "kasa";

        /// <summary>
        /// calkowity - rodzaje vat
        /// </summary>
        internal const int TYP_VAT = 0;

        /// <summary>
        /// calkowity - rodzaj płatności
        /// </summary>
        internal const int TYP_FORMAPLATNOSCI = 2;

        /// <summary>
        /// calkowity - rodzaj waluty
        /// </summary>
        internal const int TYP_WALUTA = 4;

        /// <summary>
        /// calkowity - opakowanie
        /// </summary>
        internal const int TYP_OPAKOWANIE = 5;

        /// <summary>
        /// calkowity - kraj wywozu wyzszej ceny
        /// </summary>
        internal const int TYP_KRAJ = 6;

        /// <summary>
        /// bajt - kasa - nie dotyczy
        /// </summary>
        internal const string KASA_NIE_DOTYCZY = "0";

        /// <summary>
        /// bajt - kasa - kasa
        /// </summary>
        internal const string KASA_KASA = "1";

        /// <summary>
        /// bajt - kasa - bank
        /// </summary>
        internal const string KASA_BANK = "2";

        /// <summary>
        /// Setters write only these underscored fields; the getters always read the loaded record,
        /// so a value set is not seen through its getter until saved and read back.
        /// </summary>
        protected int _subTyp;                          // bajt
        protected int _krajUE;                          // bajt      uwzgledniac KrajUE
        protected string _kod;                          // varchar(15)
        protected decimal _wartosc;                     // waluta               
        protected int _czyUsunac;                       // bajt      pole odpowiedzialne za usuwanie rekordow z bazy
        protected int _kasa;                            // bajt     
        protected int _domyslny;

        /// <summary>
        /// nazwa = NAZWA
        /// </summary>
        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = cFunkcje.KonwersjaDoSql(value); } }

        /// <summary>
        /// czy usunac rekord - do wykorzystania
        /// </summary>
        public int czyUsunac { get { return daneZBazy.wartoscCalkowita(Pole_CZYUSUNAC); } set { _czyUsunac = value; } }

        /// <summary>
        /// domyslny - typ = DOMYSLNY
        /// </summary>
        public int domyslny { get { return daneZBazy.wartoscCalkowita(Pole_DOMYSLNY); } set { _domyslny = System.Math.Abs(value); } }

        /// <summary>
        /// kasa - typ = KASA
        /// </summary>
        public int kasa { get { return daneZBazy.wartoscCalkowita(Pole_KASA); } set { _kasa = value; } }

        /// <summary>
        /// subtyp = SUBTYP
        /// </summary>
        public int subTyp { get { return daneZBazy.wartoscCalkowita(Pole_SUBTYP); } set { _subTyp = value; } }


        /// <summary>
        /// krajUE typ = KrajEU
        /// </summary>
        public int krajUE { get { return daneZBazy.wartoscCalkowita(Pole_KRAJUE); } set { _krajUE = value; } }

        /// <summary>
        /// kod = KOD
        /// </summary>
        public string kod { get { return daneZBazy.wartoscTekstowa(Pole_KOD); } set { _kod = cFunkcje.KonwersjaDoSql(value); } }

        /// <summary>
        /// wartosc = WARTOSC
        /// </summary>
        public decimal wartosc { get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); } set { _wartosc = value; } }

    }
}
