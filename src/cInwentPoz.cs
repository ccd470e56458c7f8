/*
 * Writes inventory position rows to the inwent_poz table. Dodaj inserts one row from the protected
 * fields set through the cInwentPozPola properties. Zapisz updates only the four numeric columns
 * of an existing row. The two delete methods remove rows either by position id or by parent
 * inventory id. Nothing is read back here, so the fields must be filled before Dodaj or Zapisz is
 * called.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    class cInwentPoz : cInwentPozPola
    {
        //--------------------------------------------
        internal void UsunWszystkiePoz(int Id)
        {
            // Removes every position of one inventory; cInwentaryzacje.Usun calls this before
            // deleting the header row.
            string _sql = "delete from inwent_poz  where  inwent_id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(_sql);
        }

        //--------------------------------------------
        internal void UsunPozycje(int Id)
        {
            string _sql = "delete from inwent_poz  where id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(_sql);
        }

        //--------------------------------------------
        internal void Dodaj()
        {
            // Decimals go in as text. When MySql is 1, the separator held in Przecinek is swapped
            // for a dot, so with a comma separator 12,50 becomes 12.50.
            object[,] _tablica =
            {
                {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                { Pole_INWENT_ID, _inwent_id },
                { Pole_INDEKS, _indeks },
                { Pole_EAN, _ean },
                { Pole_IDTOW, _idTow },
                { Pole_NAZWA, _nazwa },
                { Pole_JM, _jm },
                { Pole_STAN, mDanePodstawowe.MySql == 1 ? _stan.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _stan.ToString() },
                { Pole_ILOSC, mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString() },
                { Pole_CENA, mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString() },
                { Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString() },
            };

            // Called with an empty condition, unlike Zapisz, and the value returned is kept in
            // mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("inwent_poz", _tablica, "");
        }

        //--------------------------------------------
        internal void Zapisz(int Id)
        {
            // Only stan, ilosc, cena and wartosc change; firm, document link and product data stay
            // as first written.
            object[,] _tablica =
            {
                { Pole_STAN, mDanePodstawowe.MySql == 1 ? _stan.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _stan.ToString() },
                { Pole_ILOSC, mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString() },
                { Pole_CENA, mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString() },
                { Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString() },
            };

            // The condition limits the write to the single row with this id.
            string _where = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("inwent_poz", _tablica, _where);
        }
    }
}
