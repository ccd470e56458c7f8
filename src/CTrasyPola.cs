/*
 * Column names and property accessors for the "trasy" route table. Getters read the current record
 * of daneZBazy. Setters stage values for cTrasy, and text passes through cFunkcje.KonwersjaDoSql
 * before it is stored.
 */
namespace ZaldeVel
{
	class cTrasyPola : cDane
	{
		internal const string Pole_FIRMA = "fir";

		internal const string Pole_OPIS = "opis";

		internal const string Pole_CEL = "cel";

        internal const string Pole_KM = "km";

		internal const string Pole_AKTUALIZACJA = "aktualizacja";
		//----------------------------------------------------------
	
		protected string _opis;

        protected decimal _km;
		protected string _cel;
        public string opis
		{
			get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
			set { _opis = cFunkcje.KonwersjaDoSql(value); }
		}
		public string cel
		{
			get { return daneZBazy.wartoscTekstowa(Pole_CEL); }
			set { _cel = cFunkcje.KonwersjaDoSql(value); }
		}

        public decimal km
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KM); }
            set { _km = System.Convert.ToDecimal(value); }
        }

	}
}
