/*
 * Manages vehicle rows in the samochod table. It loads all vehicles or one by id into the
 * inherited daneZBazy record set, checks whether the vehicle in _mId exists, and deletes a vehicle
 * only when no kilometry row refers to it. It also inserts or updates a vehicle from the inherited
 * fields, passed as column/value pairs. CzyJestPoId reads _mId, so that field must be set before
 * the call.
 */
using System;
using System.Linq;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
    class cPojazd : cPojazdPola
    {
        public void Odswiez()
        {
            string sql = null;
            sql = "SELECT * FROM samochod  order by nrrej;";
            daneZBazy = new ZestawRekordowService(sql);
        }
        /// <summary>
        /// Replaces daneZBazy with the row whose id equals Id; an unknown id leaves a record set
        /// that is already at its end.
        /// </summary>
        public void OdswiezPoId(int Id)
        {
            string sql = null;
            sql = "SELECT * FROM samochod   where id=" + Id.ToString();
            daneZBazy = new ZestawRekordowService(sql);
        }
        /// <summary>
        /// Returns true when the query for _mId yields at least one row, which shows as czyKoniec
        /// being false right after loading.
        /// </summary>
        public bool CzyJestPoId()
        {
            string sql = null;
            bool czyJestPoID = false;
            czyJestPoID = false;
            sql = "SELECT * FROM samochod  where id=" + _mId.ToString() + ";";
            daneZBazy = new ZestawRekordowService(sql);
            if (!daneZBazy.czyKoniec())
            {
                czyJestPoID = true;
            }

            return czyJestPoID;

        }
        /// <summary>
        /// The vehicle is deleted only when no kilometry row has idsam equal to Id; otherwise a
        /// message is shown, nothing is deleted and the method returns false.
        /// </summary>
        public bool Usun(int Id)
        {
            string sql = null;
            sql = "select id  from kilometry  where idsam=" + Id.ToString() ;
            daneZBazy = new ZestawRekordowService(sql);
            if (daneZBazy.czyKoniec())
            {
                sql = " delete from samochod  where id=" + Id.ToString();
                mDanePodstawowe.mDB.querySql(sql);
                return true;
            }
            else
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie można usunąć tego pojazdu ponieważ jest on powiązany z dokumentami");
                return false;
            }
        }
        public void Dodaj()
        {
            // A null or empty name makes the insert a silent no-op, so mId_insert keeps its
            // previous value.
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // Nine name/value rows; the null placeholders are filled below by index, so the row
            // order and indices must stay in step.
            object[,] wartosci = {
                {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                {Pole_NAZWA, _nazwa},
                {Pole_NRREJ, _nrRej},
                {Pole_POJEMNOSC, _pojemnosc},
                {Pole_CENA, null},{null, null},{null, null},{null, null},{null, null}};
            // With MySql equal to 1 the Przecinek separator is replaced by a dot, so 0,84 becomes
            // 0.84; otherwise the value goes in as its default text.
            wartosci[4, 1] = mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString();
            wartosci[5, 0] = Pole_TYP;
            wartosci[5, 1] = _typ;
            wartosci[6, 0] = Pole_WLASCICIEL;
            wartosci[6, 1] = _wlasciciel;
            wartosci[7, 0] = Pole_MARKA ;
            wartosci[7, 1] = _marka;
            wartosci[8, 0] = Pole_AKTUALIZACJA;
            wartosci[8, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            // Dodaj passes an empty condition where Zapisz passes an id condition; the value
            // returned by ZapiszDoBazy is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("samochod", wartosci, "");
        }
        public void Zapisz(int Id)
        {
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // Same layout as in Dodaj but without the firm column, so there are eight rows and
            // every index is one lower.
            object[,] wartosci = {
                {Pole_NAZWA, _nazwa},
                {Pole_NRREJ, _nrRej},
                {Pole_POJEMNOSC, _pojemnosc},
                {Pole_CENA, null},{null, null},{null, null},{null, null},{null, null}};
            wartosci[3, 1] = mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString();
            wartosci[4, 0] = Pole_TYP;
            wartosci[4, 1] = _typ;
            wartosci[5, 0] = Pole_WLASCICIEL;
            wartosci[5, 1] = _wlasciciel;
            wartosci[6, 0] = Pole_MARKA;
            wartosci[6, 1] = _marka;
            wartosci[7, 0] = Pole_AKTUALIZACJA;
            wartosci[7, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            // Limits the write to the row with this id.
            string warunek = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("samochod", wartosci, warunek);
        }
    }
}
