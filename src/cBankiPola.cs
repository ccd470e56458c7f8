namespace ZaldeVel
{
    /// <summary>
    /// Column names and buffered values of the banki table (the firm's bank accounts); getters
    /// read the loaded record, setters fill the fields saved by Dodaj and Zapisz.
    /// </summary>
    internal class cBankiPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_ADRES = "adres";
        internal const string Pole_NR = "nr";
        internal const string Pole_SWIFT = "swift";
        internal const string Pole_DOMYSLNY = "domyslny";

        protected string _adres;
        protected string _nr;
        protected string _swift;
        protected int _domyslny;

        /// <summary>
        /// nazwa banku
        /// </summary>
        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = value; } }

        /// <summary>
        /// adres banku
        /// </summary>
        public string adres { get { return daneZBazy.wartoscTekstowa(Pole_ADRES); } set { _adres = value; } }

        /// <summary>
        /// numer rachunku
        /// </summary>
        public string nr { get { return daneZBazy.wartoscTekstowa(Pole_NR); } set { _nr = value; } }

        /// <summary>
        /// kod SWIFT
        /// </summary>
        public string swift { get { return daneZBazy.wartoscTekstowa(Pole_SWIFT); } set { _swift = value; } }

        /// <summary>
        /// 1 - rachunek domyślny
        /// </summary>
        public int domyslny { get { return daneZBazy.wartoscCalkowita(Pole_DOMYSLNY); } set { _domyslny = value; } }
    }
}
