/*
 * Loads, deletes, adds and updates rows of the dokhand table. CzyJest replaces daneZBazy with the
 * row whose id is _mId, so afterwards the inherited getters read that row. Dodaj and Zapisz
 * instead write the protected fields filled through the property setters. When
 * mDanePodstawowe.MySql is 1, they format decimals and dates for MySQL.
 */
using System;
using System.Windows;
using System.Data.OleDb;

namespace ZaldeVel
{
    class cDokHand : cDokHandPola
    {
        #region Działania na danych



        public bool CzyJest()
        {
            String sql;
            bool wynik = false;

            // The left join adds the name from dok, which the nazwa getter reads through the Nazwa
            // column. A dokhand row with no matching dok row is still returned, with a null name.
            sql = "SELECT dokhand.*, dok.nazwa  FROM dokhand" + 
                "  LEFT JOIN dok ON dokhand.iddok = dok.id  where dokhand.id=" + _mId.ToString();

            daneZBazy = new ZestawRekordowService(sql);

            // When czyKoniec is false right after loading, a row was found and the method returns
            // true; otherwise it returns false.
            if (!daneZBazy.czyKoniec())
            {
                wynik = true;
            }
            return wynik;
        }


        public bool Usun(int Id)
        {
            String sql;

            sql = " delete from dokhand  where id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(sql);

            // The result is always true, so callers cannot tell from it whether any row was
            // removed.
            return true;
        }

       

        public void Dodaj()
        {
            object[,] dane = {{Pole_FIRMA, mDanePodstawowe.IDFirmy},
                                 {Pole_ID_DOK, _idDok},
                                 {Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString()},
                                 {Pole_DATA_SP, mDanePodstawowe.MySql == 1 ? _dataSP.ToString("yyyy-MM-dd") : _dataSP.ToString()},
                                 {Pole_DATA_ZP, mDanePodstawowe.MySql == 1 ? _dataZP.ToString("yyyy-MM-dd") : _dataZP.ToString()},
                                 {Pole_DATA_ROZ, mDanePodstawowe.MySql == 1 ? _dataRoz.ToString("yyyy-MM-dd") : _dataRoz.ToString()},
                                 {Pole_PROCENT, mDanePodstawowe.MySql == 1 ? _procent.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _procent.ToString() },
                                 {Pole_ID_HAND, _idHand},
                                 {Pole_KOSZT, mDanePodstawowe.MySql == 1 ? _koszt.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _koszt.ToString() }};

            // An empty condition is passed here, and the value returned by ZapiszDoBazy is kept in
            // mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("dokhand", dane, "");
        }
        public void Zapisz( int Id)
        {
            // This uses the same mapping as Dodaj but leaves out the fir column, so the firm of
            // the matched row is not written.
            object[,] dane = {{Pole_ID_DOK, _idDok},
                                 {Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString()},
                                 {Pole_DATA_SP, mDanePodstawowe.MySql == 1 ? _dataSP.ToString("yyyy-MM-dd") : _dataSP.ToString()},
                                 {Pole_DATA_ZP, mDanePodstawowe.MySql == 1 ? _dataZP.ToString("yyyy-MM-dd") : _dataZP.ToString()},
                                 {Pole_DATA_ROZ, mDanePodstawowe.MySql == 1 ? _dataRoz.ToString("yyyy-MM-dd") : _dataRoz.ToString()},
                                 {Pole_PROCENT, mDanePodstawowe.MySql == 1 ? _procent.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _procent.ToString() },
                                 {Pole_ID_HAND, _idHand},
                                 {Pole_KOSZT, mDanePodstawowe.MySql == 1 ? _koszt.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _koszt.ToString() }};

            // Only the row with this id is written, and that id comes from the caller rather than
            // from _mId.
            string warunek = " id=" + Id.ToString();           

            mDanePodstawowe.mDB.ZapiszDoBazy("dokhand", dane, warunek);
        }
        #endregion

    }
}
