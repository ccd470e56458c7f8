using System;

namespace ZaldeVel
{
    class OperacjeNaDatach
    {
        #region ZmienNaStringDoZapytaniaSQL
        /// <summary>
        /// Zamienia daną na string do zapytań SQL.
        /// </summary>
        /// <returns>
        /// Zwraca string z gotową do zapytania datą.
        /// </returns>
        internal static string ZmienNaStringDoZapytaniaSQL(DateTime data)
        {
            string dataDoZapytania = "";
            // MySql gives the quoted form '2024-03-05'; otherwise the form is #03/05/2024#, and
            // the quoted slashes stop the current culture's separator from replacing them.
            if (mDanePodstawowe.MySql == 1)
                dataDoZapytania = "'" + data.ToString("yyyy-MM-dd") + "'";
            else
                dataDoZapytania = "#" + data.ToString("MM'/'dd'/'yyyy") + "#";
            return dataDoZapytania;
        }
        #endregion
    }
}
