/*
 * Keeps a cached copy of the parametry table, answers name and user lookups from it, and writes
 * changes straight to the database before reloading the cache. Odswiez runs in the constructor and
 * after every Zapisz, replacing daneZBazy with all rows ordered by id. CzyJest scans that set; the
 * typed readers and the Zapisz overloads all funnel through the string versions.
 */
using System;

namespace ZaldeVel
{
    internal class cParametry : cParametryPola

    {
        internal cParametry()
        {
            Odswiez();
        }

        public void Odswiez()
        {
            string sql = "select * from parametry  order by id";
            daneZBazy = new ZestawRekordowService(sql);
        }

        /// <summary>
        /// Rewinds, then scans linearly for the first row whose nazwa equals the converted name and
        /// whose uzytkownik equals Uzytkownik (0 by default). It returns that row's opis, or ""
        /// when nothing matches. An empty cache is reloaded once before the scan.
        /// </summary>
        public string CzyJest(string nazwa, int Uzytkownik = 0)
        {
            string wynik = "";
            daneZBazy.pierwszyRekord();
            if (daneZBazy.czyKoniec())
            {
                Odswiez();
            }
            while (!daneZBazy.czyKoniec())
            {
                if (daneZBazy.wartoscTekstowa(Pole_NAZWA) == cFunkcje.KonwersjaDoSql(nazwa) && daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK) == Uzytkownik)
                {
                    wynik = daneZBazy.wartoscTekstowa(Pole_OPIS);
                    break;
                }
                daneZBazy.nastepnyRekord();
            }
            return wynik;
        }

        public int CzyJestCalkowita(string nazwa, int Uzytkownik = 0)
        {

            try
            {
                // An empty result means 0, and text that Convert.ToInt32 cannot parse, such as
                // "abc", is caught and also gives 0, while "42" gives 42. CzyJest runs twice here,
                // so the cache is scanned twice.
                if (CzyJest(nazwa, Uzytkownik) == "")
                    return 0;
                else
                    return Convert.ToInt32(CzyJest(nazwa, Uzytkownik));
            }
            catch
            {
                return 0;
            }
        }
        public bool CzyJestLogiczna(string nazwa , int Uzytkownik = 0)
        {
            try
            {
                // Convert.ToBoolean accepts "True" and "False" in any letter case, which is the
                // form the bool Zapisz overload writes; anything else ends as false.
                if (CzyJest(nazwa, Uzytkownik) == "")
                    return false;
                else
                    return Convert.ToBoolean(CzyJest(nazwa, Uzytkownik));
            }
            catch
            {
                return false;
            }
        }
        public void Zapisz(string nazwa, int opis, int Uzytkownik = 0)
        {

            Zapisz(nazwa, Convert.ToString(opis), Uzytkownik);
        }
        public void Zapisz(string nazwa, object opis, int Uzytkownik = 0)
        {

            Zapisz(nazwa, Convert.ToString(opis), Uzytkownik);
        }
        /// <summary>
        /// Non-string values are turned into text with Convert.ToString, which formats decimal,
        /// double and float using the current culture.
        /// </summary>
        public void Zapisz(string nazwa, decimal opis, int Uzytkownik = 0)
        {

            Zapisz(nazwa, Convert.ToString(opis), Uzytkownik);
        }
        public void Zapisz(string nazwa, double opis, int Uzytkownik = 0)
        {

            Zapisz(nazwa, Convert.ToString(opis), Uzytkownik);
        }
        public void Zapisz(string nazwa, float opis, int Uzytkownik = 0)
        {

            Zapisz(nazwa, Convert.ToString(opis), Uzytkownik);
        }
        public void Zapisz(string nazwa, bool opis, int Uzytkownik = 0)
        {

            Zapisz(nazwa, Convert.ToString(opis), Uzytkownik);
        }

        public void Zapisz(string nazwa, string opis, int Uzytkownik = 0)
        {
            // Single quotes are doubled so the name can sit inside the quoted SQL literal; the
            // insert below still stores the unmodified nazwa.
            string nazwaSql = (nazwa ?? "").Replace("'", "''");
            string sql = "select * from parametry " +
                                $" where {Pole_NAZWA} like '" + nazwaSql + "' " +
                                $" and {Pole_UZYTKOWNIK}=" + Uzytkownik.ToString() + " order by id";
            
            IZestawRekordowService mRS = new ZestawRekordowService(sql);
            // When no row matches, a new one is inserted with the current firm id. Otherwise opis
            // is updated on every row matching both name and user.
            if (mRS.czyKoniec())
            {
                object[,] c =
                    {
                        { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                        { Pole_NAZWA, nazwa },
                        { Pole_UZYTKOWNIK, Uzytkownik },
                        { Pole_OPIS, opis }
                     };

                mDanePodstawowe.mDB.ZapiszDoBazy("parametry", c);
            }
            else
            {
                object[,] c =
                    {
                        { Pole_OPIS, opis }
                     };

                string warunek = $"{Pole_NAZWA} like '" + nazwaSql + "' " +
                                 $" and {Pole_UZYTKOWNIK}=" + Uzytkownik.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("parametry", c, warunek);
            }
            mRS.Close();
            // Reloads the cache so later CzyJest calls see the write.
            Odswiez();
        }
    }
}
