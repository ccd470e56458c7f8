/*
 * Column names shared by the parametry classes, plus a uzytkownik property that reads the current
 * row and stages assigned values in _uzytkownik.
 */
namespace ZaldeVel
{

    internal class cParametryPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_UZYTKOWNIK = "uzytkownik";
        internal const string Pole_OPIS = "opis";
        protected int _uzytkownik;
        public int uzytkownik
        {
            get { return daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK); }
            set { _uzytkownik = value; }
        }
    }

}
