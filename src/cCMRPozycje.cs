/*
 * Saves, checks and deletes CMR position rows in the cmr_poz table by cmr_id. CzyJestPoCmrID also
 * replaces daneZBazy, so later property reads see its first matching row.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// opisuje pozycje w dokumencie cmr - list przewozowy
    /// </summary>
    class cCMRPozycje : cCMRPozycjePola
    {
        public void UsunWszystkiePozycjePoIdCMR(int id_cmr)
        {
            string sql = " delete from cmr_poz where cmr_id=" + id_cmr;
            mDanePodstawowe.mDB.querySql(sql);
        }

        public bool CzyJestPoCmrID(int Cmr_id)
        {
            bool ret = false;

            string sql = "select * from cmr_poz where cmr_id=" + Cmr_id + " order by id";
            // Replaces the object's record set with the matching rows, ordered by id.
            daneZBazy = new ZestawRekordowService(sql);

            // Not at end means at least one matching row exists.
            if (!daneZBazy.czyKoniec())
            {
                ret = true;
            }


            return ret;
        }


        public void Dodaj()
        {
            // Without a nazwa nothing is saved, and mId_insert keeps its previous value.
            if (string.IsNullOrEmpty(_nazwa))
                return;

            object[,] daneDoZapisu =
            {
                {Pole_FIRMA,            mDanePodstawowe.IDFirmy},
                {Pole_NAZWA,            _nazwa},
                {Pole_CMR_ID,           _cmr_id},
                {Pole_ILOSC,            _ilosc},
                {Pole_OPAKOWANIE,       _opakowanie},
                {Pole_RODZAJ,           _rodzaj},
                {Pole_NUMER_STAT,       _numer_stat},
                {Pole_WAGA,             _waga},
                {Pole_OBJETOSC,         _objetosc},
                {Pole_AKTUALIZACJA,     null}
            };

            // Row 9 is the aktualizacja entry. MySql gets fixed yyyy-MM-dd HH:mm:ss text; other
            // databases get the culture's default date text.
            if (mDanePodstawowe.MySql == 1)
                daneDoZapisu[9, 1] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            else
                daneDoZapisu[9, 1] = DateTime.Now.ToString();

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("cmr_poz", daneDoZapisu, "");
        }

    }    // class
}    // NS
