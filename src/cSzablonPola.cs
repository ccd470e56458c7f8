namespace ZaldeVel
{
    /// <summary>
    /// Column names and buffered values for szablon; getters read the loaded record, setters fill
    /// the fields saved by Zapisz.
    /// </summary>
    internal class cSzablonPola : cDane
    {
        /// <summary>
        /// identyfikator firmy
        /// </summary>
        internal const string Pole_FIRMA = "fir";

        /// <summary>
        /// nazwa szablonu
        /// </summary>
        internal const string Pole_NAZWA = "nazwa";

        /// <summary>
        /// memo - tresc
        /// </summary>
        internal const string Pole_TRESC = "tresc";

        /// <summary>
        /// status szablonu
        /// </summary>
        internal const string Pole_STATUS = "status";

        /// <summary>
        /// typ szablonu
        /// </summary>
        internal const string Pole_TYP = "typ";



        /// <summary>
        /// Only the setters write these fields, and only Zapisz reads them; they are never filled
        /// from the database.
        /// </summary>
        protected string _tresc;                    // memo

        protected int _status;                 // calkowity

        protected int _typ;                    // calkowity 


        /// <summary>
        /// nazwa - NAZWA
        /// </summary>
        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = cFunkcje.KonwersjaDoSql(value); } }

        /// <summary>
        /// tresc - tresc
        /// </summary>
        public string tresc { get { return daneZBazy.wartoscTekstowa(Pole_TRESC); } set { _tresc = cFunkcje.KonwersjaDoSql(value); } }


        /// <summary>
        /// status - status
        /// </summary>
        public int status { get { return daneZBazy.wartoscCalkowita(Pole_STATUS); } set { _status = value; } }

        /// <summary>
        /// typ - typ 
        /// </summary>
        public int typ { get { return daneZBazy.wartoscCalkowita(Pole_TYP); } set { _typ = value; } }
    }
}
