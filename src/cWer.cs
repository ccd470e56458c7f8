/*
 * Loads and writes rows of the wer table through its single nazwa column: Odswiez replaces
 * daneZBazy with every row, Dodaj adds one, and Zapisz writes nazwa to the row with the given id.
 */
namespace ZaldeVel
{
    class cWer : cWerPola
    {
        /// <summary>
        /// Metoda odświeza zestaw danych z bazy.
        /// </summary>
        public void Odswiez()
        {
            string zapytanie = null;
            zapytanie = "select * from wer";
            daneZBazy = new ZestawRekordowService(zapytanie);
        }

        public void Dodaj()
        {           
            object[,] par = new object[1, 2] { 
                { Pole_NAZWA, _nazwa } };           
            mDanePodstawowe.mDB.ZapiszDoBazy("wer", par  ,"");
        }

        public void Zapisz(int Id)
        {            
            object[,] par = new object[1, 2] { 
                { Pole_NAZWA, _nazwa },};
            // The condition limits the write to the single row whose id matches.
            string warunek = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("wer", par, warunek);
        }
    }
}
