/*
 * Names the inwent columns and holds a header's pending values. Getters read from the row in
 * daneZBazy, while setters fill protected fields that cInwentaryzacje writes out; text passes
 * through KonwersjaDoSql.
 */
using ZaldeVel;

//Dane do programu fakturującego
//Pola w tabeli w bazie danych

namespace ZaldeVel
{
    class cInwentaryzacjePola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_DATA = "data";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_ZATWIERDZONY = "zatwierdzony";
        internal const string Pole_NOTATKA = "notatka";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        
        protected string _opis;
        protected int _zatwierdzony;
        protected string _notatka;
        /// <summary>
        /// Kept as text; Dodaj and Zapisz parse it with Convert.ToDateTime when MySql is 1.
        /// </summary>
        protected string _data;
       
        public string opis
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_OPIS);
            }
            set
            {
                _opis = cFunkcje.KonwersjaDoSql(value);
            }
        }
        public string data
        {
            get
            {
                // Returns the stored date as a short date string in the current culture, with the
                // time part dropped.
                return daneZBazy.wartoscData(Pole_DATA).ToShortDateString();
            }
            set
            {
                _data = cFunkcje.KonwersjaDoSql(value);
            }
        }
        public string notatka
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NOTATKA);
            }
            set
            {
                _notatka = cFunkcje.KonwersjaDoSql(value);
            }
        }
        public int zatwierdzony
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_ZATWIERDZONY);
            }
            set
            {
                _zatwierdzony = value;
            }
        }
        
    }
}
