/*
 * Describes the columns and typed properties of a record of CMR item lines. Each getter reads the
 * named column from the record currently loaded in daneZBazy. Each setter stores a converted value
 * in a protected backing field instead. A value assigned through a property is therefore not
 * returned by its getter, which keeps showing the loaded column until daneZBazy is reloaded.
 */
namespace ZaldeVel
{
    class cCMRPozycjePola : cDane
    {
        /// <summary>
        /// Column names that the getters use for lookup; changing one changes which column of the
        /// loaded record a getter reads.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_CMR_ID = "cmr_id";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_ILOSC = "ilosc";
        internal const string Pole_OPAKOWANIE = "opakowanie";
        internal const string Pole_RODZAJ = "rodzaj";
        internal const string Pole_NUMER_STAT = "numer_stat";
        internal const string Pole_WAGA = "waga";
        internal const string Pole_OBJETOSC = "objetosc";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        protected int _cmr_id;
        protected string _ilosc;
        protected string _opakowanie;
        protected string _rodzaj;
        protected string _numer_stat;
        protected string _waga;
        protected string _objetosc;

        internal string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // Text setters pass the value through KonwersjaDoSql and then PrzytnijTekst, with a
            // limit of 255 here and 15 for every other text column.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(255); }
        }
        public int cmr_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_CMR_ID); }
            // The id is stored exactly as given, with none of the conversion the text setters
            // apply.
            set { _cmr_id = value; }
        }
        public string ilosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ILOSC); }
            set { _ilosc = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(15); }
        }
        public string opakowanie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPAKOWANIE); }
            set { _opakowanie = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(15); }
        }
        public string rodzaj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RODZAJ); }
            set { _rodzaj = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(15); }
        }
        public string numer_stat
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NUMER_STAT); }
            set { _numer_stat = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(15); }
        }
        public string waga
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WAGA); }
            set { _waga = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(15); }
        }
        public string objetosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OBJETOSC); }
            set { _objetosc = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst(15); }
        }

    }
}
