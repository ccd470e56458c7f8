/*
 * Wraps a DataTable as a cursor over its rows, using a shared index that the navigation methods
 * move without bounds checks. The table comes either from an SQL query run through
 * mDanePodstawowe.mDB.rs_datatabel or from a DataTable passed in. The typed getters read a named
 * field of the row at index and swallow every exception, returning a fixed default instead. A
 * failed load leaves the table null, so Ilosc gives 0, the getters give defaults, and czyPoczatek
 * and czyKoniec give true.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Text.Json;
using ZaldeVel.Class;
using System.Net.Http;

namespace ZaldeVel
{
    class ZestawRekordowService : IZestawRekordowService              //wsparcie dla odczytu z bazy danych
    {
        /// <summary>
        /// This is null after a failed constructor or after Close.
        /// </summary>
        protected DataTable tabelaDanych;
        /// <summary>
        /// Starts at 0 and is never clamped, so it can drop below 0 or run past the last row.
        /// </summary>
        private int index;

      
        /// <summary>
        /// Any exception from the query is logged with cLogiBledow.BladInny, and the table is set
        /// to null.
        /// </summary>
        internal ZestawRekordowService(string zapytanieSql)         //wsparcie dla odczytu z bazy danych
        {

            try
            {
                DataSet dziald = new DataSet("Pubs");
                tabelaDanych = mDanePodstawowe.mDB.rs_datatabel(zapytanieSql, 0);

                pierwszyRekord();
            }
            catch (Exception ex)
            {
                cLogiBledow.BladInny(ex.Message);
                tabelaDanych = null;
            }
        }

        /// <summary>
        /// Keeps a reference to the given table, so later changes made by the caller show up here.
        /// </summary>
        internal ZestawRekordowService(DataTable dane)         //wsparcie dla odczytu z bazy danych
        {

            try
            {
                tabelaDanych = dane;
                pierwszyRekord();
            }
            catch (Exception ex)
            {
                cLogiBledow.BladInny(ex.Message);
                tabelaDanych = null;
            }
        }

     


        /// <summary>
        /// Metoda czyPoczatek w klasie ZestawRekordow
        /// </summary>
        public bool czyPoczatek()
        {
            try
            {
                // Returns false only when rows exist and index is 0. For example, index 2 gives
                // true, and a null table also gives true through the catch.
                if (tabelaDanych.Rows.Count < 1)
                    return true;

                if (index == 0)
                    return false;
                else
                    return true;
            }
            catch
            {
                return true;
            }
        }


        public int Ilosc()
        {
            if (tabelaDanych == null || tabelaDanych.Rows.Count < 1)
                return 0; // pusty zbiór

            return (tabelaDanych.Rows.Count);
        }
         public bool czyKoniec()
        {
            try
            {
                if (tabelaDanych.Rows.Count < 1)        // GDY zbiór jest pusty
                    return true;                        // zwróć wartość true

                // With 3 rows, index starts at 0, and three nastepnyRekord calls bring it to 3, so
                // this gives true once the cursor has stepped past the last row.
                if (index == tabelaDanych.Rows.Count && index > 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return true;
            }
        }

        public void pierwszyRekord()
        {
            try
            {
                if (tabelaDanych.Rows.Count > 0) // gdy jest coś w zbiorze danych
                {
                    index = 0;
                }
            }
            catch { }

        }




        public void ostatniRekord()
        {
            try
            {
                if (tabelaDanych.Rows.Count > 0)
                {
                    // With 5 rows, this sets index to 4. An empty table leaves index unchanged.
                    index = tabelaDanych.Rows.Count - 1;
                }
            }
            catch { }
        }

      
        public void nastepnyRekord()
        {
            try
            {
                if (tabelaDanych.Rows.Count > 0)
                {
                    // Has no upper limit. Past the end, the getters catch the out-of-range error
                    // and return their defaults.
                    index++;
                }
            }
            catch { }
        }

     

        public void poprzedniRekord()
        {
            try
            {
                if (tabelaDanych.Rows.Count > 0)              // gdy jest coś w zbiorze danych
                {
                    // Can move index to -1.
                    index--;
                }
            }
            catch { }
        }




        public void przesuniecieRekordowO(int ilosc)
        {
            try
            {
                if (tabelaDanych.Rows.Count > 0)              // gdy jest coś w zbiorze danych
                {
                    // ilosc may be negative to move backwards. The result is not checked against
                    // the row count.
                    index = index + ilosc;
                }
            }
            catch { }
        }

        public string wartoscTekstowa(string nazwaPola)
        {
            string wartosc = "";

            try
            {
                // A missing column, a bad index or a null table is caught, and "" is returned.
                // DBNull passes the null check, and its ToString is "".
                if (tabelaDanych.Rows[index][nazwaPola] != null)
                    wartosc = cFunkcje.KonwersjaZSql(tabelaDanych.Rows[index][nazwaPola].ToString());
            }
            catch { }

            return wartosc;
        }




        public bool wartoscLogiczna(string nazwaPola)
        {
            bool wartosc = false;
            try
            {
                if (tabelaDanych.Rows[index][nazwaPola] != null)
                {
                    // Convert.ToBoolean throws on DBNull, and the catch then leaves false.
                    wartosc = Convert.ToBoolean(tabelaDanych.Rows[index][nazwaPola]);
                }
            }
            catch { }
            return wartosc;
        }
       
        public int wartoscCalkowita(string nazwaPola)
        {
            int wartosc = 0;

            try
            {
                if (tabelaDanych.Rows[index][nazwaPola] != null)
                    wartosc = Convert.ToInt32(tabelaDanych.Rows[index][nazwaPola]);
            }
            catch { }

            return wartosc;
        }

        public DateTime wartoscData(string nazwaPola)
        {
            // This date is returned whenever the field cannot be read or converted.
            DateTime wartosc = Convert.ToDateTime("1899-12-30");

            try
            {
                if (tabelaDanych.Rows[index][nazwaPola] != null)
                    wartosc = Convert.ToDateTime(tabelaDanych.Rows[index][nazwaPola]);
            }
            catch { }

            return wartosc;
        }

        public decimal wartoscDziesietna(string nazwaPola)
        {
            decimal wartosc = new decimal();

            try
            {
                if (tabelaDanych.Rows[index][nazwaPola] != null)
                {
                    // When MySql is 1, dots in the text are replaced by mDanePodstawowe.Przecinek
                    // before conversion. For example, if Przecinek is ",", then "12.50" becomes
                    // "12,50" for a comma-decimal culture.
                    if (mDanePodstawowe.MySql == 1)
                    { wartosc = Convert.ToDecimal(tabelaDanych.Rows[index][nazwaPola].ToString().Replace(".", mDanePodstawowe.Przecinek)); }
                    else                    
                    {wartosc = Convert.ToDecimal(tabelaDanych.Rows[index][nazwaPola]);}

                }
            }
            catch { }

            return wartosc;
        }


        public DataRow[] Szukaj(string s)
        {
            // Has no try/catch, so a null table or a bad filter expression throws to the caller.
            return tabelaDanych.Select(s);
        }



        public void Close()
        {
            try
            {
                // Dropping the reference makes Ilosc return 0 and the getters return their
                // defaults from then on.
                if (tabelaDanych != null)
                    tabelaDanych = null;
            }
            catch { }
        }
    }
}
