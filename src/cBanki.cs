/*
 * Reads and writes rows of the banki table through the fields buffered in cBankiPola. Setters fill
 * the values, Dodaj inserts them under the current firm and keeps the new id, and Zapisz updates
 * an existing row by id. Odswiez and CzyJestPoId replace the daneZBazy set that the getters read.
 */
namespace ZaldeVel
{
    /// <summary>
    /// metody do tabeli banki
    /// </summary>
    internal class cBanki : cBankiPola
    {
        /// <summary>
        /// Loads all accounts, the default one first, and moves to the first one.
        /// </summary>
        public void Odswiez()
        {
            daneZBazy = new ZestawRekordowService("select * from banki order by " + Pole_DOMYSLNY + " desc, id");
            pierwszyRekord();
        }

        public void CzyJestPoId(int id)
        {
            // Replaces the loaded set with the single row for id; unlike Odswiez it does not call
            // pierwszyRekord.
            daneZBazy = new ZestawRekordowService("select * from banki where id=" + id.ToString());
        }

        public void Usun(int Id)
        {
            UsunZTabeli(Id, "banki");
        }

        public void Dodaj()
        {
            object[,] parametry =
            {
                { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                { Pole_NAZWA, _nazwa },
                { Pole_ADRES, _adres },
                { Pole_NR, _nr },
                { Pole_SWIFT, _swift },
                { Pole_DOMYSLNY, _domyslny }
            };
            // mId_insert receives the id of the inserted row.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("banki", parametry);
        }

        public void Zapisz(int Id)
        {
            // The update leaves out the firm column, so an account keeps the firm it was inserted
            // under.
            object[,] parametry =
            {
                { Pole_NAZWA, _nazwa },
                { Pole_ADRES, _adres },
                { Pole_NR, _nr },
                { Pole_SWIFT, _swift },
                { Pole_DOMYSLNY, _domyslny }
            };
            mDanePodstawowe.mDB.ZapiszDoBazy("banki", parametry, " id=" + Id.ToString());
        }
    }
}
