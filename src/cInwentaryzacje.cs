/*
 * Handles inventory header rows in the inwent table. CzyJest loads one row into daneZBazy for the
 * property getters, and Dodaj and Zapisz write the fields set through cInwentaryzacjePola.
 * ZapiszNotatke changes just the note. Usun removes the header together with its positions through
 * cInwentPoz.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    class cInwentaryzacje : cInwentaryzacjePola
    {
        //--------------------------------------------
        internal void CzyJest(int id)
        {
            string _sql = "select * from  inwent  where id=" + id.ToString();

            // Replaces the current record set and returns nothing; callers read the row through
            // the getters.
            daneZBazy = new ZestawRekordowService(_sql);
        }

        //--------------------------------------------
        internal bool Usun(int Id)
        {
            CzyJest(Id);

            cInwentPoz pozINw = new cInwentPoz();
            // Positions are removed by their inwent_id before the header itself, so no position is
            // left referring to a deleted inventory.
            pozINw.UsunWszystkiePoz(Id);
            UsunZTabeli(Id, "inwent");
            
            // Returns true in every case.
            return true;
        }

        //--------------------------------------------
        internal void Dodaj()
        {
            // When MySql is 1, the stored date string is parsed and rewritten as year-month-day,
            // and the update stamp as year-month-day with a 24-hour time. Otherwise both use the
            // default ToString text.
            object[,] _tablica =
            {
                {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                { Pole_OPIS, _opis },
                { Pole_DATA, mDanePodstawowe.MySql == 1 ? Convert.ToDateTime(_data).ToString("yyyy-MM-dd") : _data.ToString() },
                { Pole_ZATWIERDZONY, _zatwierdzony},
                { Pole_NOTATKA, _notatka },
                 { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() },
            };

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("inwent", _tablica, "");
        }

        //--------------------------------------------
        internal void Zapisz(int Id)
        {
            object[,] _tablica =
            {
                { Pole_OPIS, _opis },
                { Pole_DATA, mDanePodstawowe.MySql == 1 ? Convert.ToDateTime(_data).ToString("yyyy-MM-dd") : _data.ToString() },
                { Pole_ZATWIERDZONY, _zatwierdzony},
                { Pole_NOTATKA, _notatka },
                { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? Convert.ToDateTime(DateTime.Now).ToString("yyyy-MM-dd H:mm:ss"): DateTime.Now.ToString() },
            };

            string _where = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("inwent", _tablica, _where);
        }

        //--------------------------------------------
        internal void ZapiszNotatke(int Id, string Notatka)
        {
            // Ids below 1 do nothing, so an unset id of 0 writes nothing.
            if (Id < 1)
                return;

            object[,] _tablica =
            {
                { Pole_NOTATKA, Notatka },
            };

            string _where = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("inwent", _tablica, _where);
        }
    }
}
