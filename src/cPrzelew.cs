/*
 * Adds, updates, looks up and deletes rows of the przelew table through the fields and properties
 * inherited from cPrzelewPola. Property setters fill protected underscore fields. Dodaj and Zapisz
 * pack those fields into column/value pairs for mDanePodstawowe.mDB.ZapiszDoBazy. CzyJest replaces
 * daneZBazy with the result of a select by id, and the property getters read from it. A value just
 * set is not what a getter returns; getters only reflect the last read.
 */
using System;

namespace ZaldeVel
{
    internal class cPrzelew : cPrzelewPola
    {
        /// <summary>
        /// The parameter _typ hides the field of the same name, so the assignment goes through the
        /// typ property, whose setter stores it in the field that Dodaj and Zapisz write.
        /// </summary>
        internal cPrzelew(int _typ)
        {
            typ = _typ;
        }

        /// <summary>
        /// Returns nothing. The caller reads the selected row through the getters, which now read
        /// the new daneZBazy.
        /// </summary>
        public void CzyJest(int id)
        {
            string strSql = null;
            strSql = "select * from przelew where id=" + id.ToString();
            daneZBazy = new ZestawRekordowService(strSql);
        }

        public void Usun(int Id)
        {
            // Pole_PRZELEW is passed here as the table name; the same string is also the name of
            // one of its columns.
            UsunZTabeli(Id, cPrzelewPola.Pole_PRZELEW);
        }

        public void Dodaj()
        {
            // When the name is empty, nothing is written and mId_insert keeps its previous value.
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            // With MySql == 1, the decimal separator mDanePodstawowe.Przecinek is replaced by a
            // dot and dates use ISO format. For example, a kwota shown as "12,50" is stored as
            // "12.50" and a date as "2024-03-01". Otherwise the current-culture ToString is used.
            // The company id is stamped only here, on insert.
            object[,] dane = new object[,] { { cPrzelewPola.Pole_FIRMA, mDanePodstawowe.IDFirmy }, { cPrzelewPola.Pole_NAZWA, _nazwa }, { cPrzelewPola.Pole_TYP, _typ }, { cPrzelewPola.Pole_RACHUNEK, _rachunek }, { cPrzelewPola.Pole_PRZELEW, _przelew }, { cPrzelewPola.Pole_KWOTA, mDanePodstawowe.MySql == 1 ? _kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota.ToString() }, { cPrzelewPola.Pole_ZLECENIODAWCA, _zlecenidawca }, { cPrzelewPola.Pole_RACHUNEK_ZLECENIODAWCY, _rachunekZleceniodawcy }, { cPrzelewPola.Pole_TYTULEM, _tytulem }, { cPrzelewPola.Pole_DATA, mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString() }, { cPrzelewPola.Pole_NIP, _nip }, { cPrzelewPola.Pole_PESEL, _pesel }, { cPrzelewPola.Pole_NR_DOWODU, _nrDowodu }, { cPrzelewPola.Pole_IDENTYFIKATOR, _identyfikator }, { cPrzelewPola.Pole_UZUPELNIENIE, _uzupelnienie }, { cPrzelewPola.Pole_ROK, _rok }, { cPrzelewPola.Pole_OKRES, _okres }, { cPrzelewPola.Pole_NR, _nr }, { cPrzelewPola.Pole_SYMBOL, _symbol },

            { cPrzelewPola.Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() } };  // dodawanie do bazy
            // The empty filter is the insert form of the call; its return value is kept in
            // mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy(cPrzelewPola.Pole_PRZELEW, dane, "");
        }

        public void Zapisz(int Id)
        {
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            // Same pairs as Dodaj without fir, so an update keeps the row's company. aktualizacja
            // is refreshed to the current time.
            object[,] dane = new object[,] { { cPrzelewPola.Pole_NAZWA, _nazwa }, { cPrzelewPola.Pole_TYP, _typ }, { cPrzelewPola.Pole_RACHUNEK, _rachunek }, { cPrzelewPola.Pole_PRZELEW, _przelew }, { cPrzelewPola.Pole_KWOTA, mDanePodstawowe.MySql == 1 ? _kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota.ToString() }, { cPrzelewPola.Pole_ZLECENIODAWCA, _zlecenidawca }, { cPrzelewPola.Pole_RACHUNEK_ZLECENIODAWCY, _rachunekZleceniodawcy }, { cPrzelewPola.Pole_TYTULEM, _tytulem }, { cPrzelewPola.Pole_DATA, mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString() }, { cPrzelewPola.Pole_NIP, _nip }, { cPrzelewPola.Pole_PESEL, _pesel }, { cPrzelewPola.Pole_NR_DOWODU, _nrDowodu }, { cPrzelewPola.Pole_IDENTYFIKATOR, _identyfikator }, { cPrzelewPola.Pole_UZUPELNIENIE, _uzupelnienie }, { cPrzelewPola.Pole_ROK, _rok }, { cPrzelewPola.Pole_OKRES, _okres }, { cPrzelewPola.Pole_NR, _nr }, { cPrzelewPola.Pole_SYMBOL, _symbol },

            { cPrzelewPola.Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() } };
            // The filter limits the update to the row whose id equals Id.
            string wh = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy(cPrzelewPola.Pole_PRZELEW, dane, wh);
        }
    }
}
