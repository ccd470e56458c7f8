/*
 * Turns a numeric period code into an SQL condition fragment that limits a date column to a
 * calendar range counted from today. The constructor captures today's date once and derives the
 * last day of the current month and year. Each range method computes its bounds from those values,
 * writes them into the shared DatyOdDo object and returns it. The zakres wrappers store that
 * result back and format it through OperacjeNaDatach into a string starting with " and ", for
 * appending to an existing WHERE clause; ListaPrzedzialow supplies the display names and codes
 * that dajPrzedzialCzasowyDla dispatches on.
 */
using System;
using System.Collections;

namespace ZaldeVel.Class.Okresy
{
    internal class cOkresy
    {
        /// <summary>
        /// Column or expression name pasted as-is into every generated fragment, on the left of
        /// each comparison.
        /// </summary>
        private string poleDaty;
        /// <summary>
        /// Date part of the local clock, taken once in the constructor. An instance kept past
        /// midnight still computes every range from the old day.
        /// </summary>
        protected DateTime dzisiaj;
        protected DateTime ostatniDzienRoku;
        protected DateTime ostatniDzienMiesiaca;
        /// <summary>
        /// Single range object that every range method overwrites. It holds only the bounds of the
        /// most recent call.
        /// </summary>
        protected cDatyOdDo DatyOdDo;

        /// <summary>
        /// Period codes: these are what ListaPrzedzialow sends as strings and what
        /// dajPrzedzialCzasowyDla switches on. The value 0 is deliberately not among them.
        /// </summary>
        public const int DZISIAJ = 1;
        public const int WCZORAJ = 2;
        public const int BIEZACY_MIESIAC = 3;
        public const int POPRZEDNI_MIESIAC = 4;
        public const int BIEZACY_KWARTAL = 5;
        public const int POPRZEDNI_KWARTAL = 6;
        public const int BIEZACY_ROK = 7;
        public const int POPRZEDNI_ROK = 8;
        public const int OSTATNIE_2_LATA = 9;
        public const int OSTATNIE_3_LATA = 10;
        public const int OSTATNIE_4_LATA = 11;
        public const int OSTATNIE_5_LATA = 12;

        public const int OSTATNIE_2_MIESICE = 13;
        public const int OSTATNIE_3_MIESICE = 14;
        public const int OSTATNIE_6_MIESICE = 15;
        public const int OSTATNIE_9_MIESICE = 16;

        internal cOkresy(string poleDaty = "wyst")
        {
            this.poleDaty = poleDaty;
            this.dzisiaj = DateTime.Now.Date;
            this.DatyOdDo = new cDatyOdDo(dzisiaj, dzisiaj);
            // Upper bound shared by the current-year and last-N-years ranges, so those ranges
            // reach the end of this year, past today.
            this.ostatniDzienRoku = new DateTime(dzisiaj.Year, 12, 31);
            // Steps back to day 1 before adding a month so AddMonths cannot clamp the day.
            // Example: day 15 of February in a leap year goes to day 1, then 1 March, then minus
            // one day gives 29 February.
            this.ostatniDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1).AddMonths(1).AddDays(-1);


        }


        /// <summary>
        /// Returns an empty string for any code not listed below, including the "0" of "Wszystkie
        /// okresy", so that choice adds no date filter at all.
        /// </summary>
        public string dajPrzedzialCzasowyDla(int Zakres)
        {
            var zapytanie = "";

            switch (Zakres)
            {
                case (cOkresy.DZISIAJ):
                    zapytanie = this.zakresDzisiaj();
                    break;
                case (cOkresy.WCZORAJ):
                    zapytanie = this.zakresWczoraj();
                    break;
                case (cOkresy.BIEZACY_MIESIAC):
                    zapytanie = this.zakresBiezacyMiesiac();
                    break;
                case (cOkresy.POPRZEDNI_MIESIAC):
                    zapytanie = this.zakresPoprzedniMiesiac();
                    break;
                case (cOkresy.BIEZACY_KWARTAL):
                    zapytanie = this.zakresBiezacyKwartal();
                    break;
                case (cOkresy.POPRZEDNI_KWARTAL):
                    zapytanie = this.zakresPoprzeniKwartal();
                    break;
                case (cOkresy.BIEZACY_ROK):
                    zapytanie = this.zakresBiezacyRok();
                    break;
                case (cOkresy.POPRZEDNI_ROK):
                    zapytanie = this.zakresPoprzedniRok();
                    break;
                case (cOkresy.OSTATNIE_2_LATA):
                    zapytanie = this.zakresOstatnie2Lata();
                    break;
                case (cOkresy.OSTATNIE_3_LATA):
                    zapytanie = this.zakresOstatnie3Lata();
                    break;
                case (cOkresy.OSTATNIE_4_LATA):
                    zapytanie = this.zakresOstatnie4Lata();
                    break;
                case (cOkresy.OSTATNIE_5_LATA):
                    zapytanie = this.zakresOstatnie5Lata();
                    break;
                case (cOkresy.OSTATNIE_2_MIESICE):
                    zapytanie = this.zakresOstatnie2Miesiace();
                    break;
                case (cOkresy.OSTATNIE_3_MIESICE):
                    zapytanie = this.zakresOstatnie3Miesiace();
                    break;
                case (cOkresy.OSTATNIE_6_MIESICE):
                    zapytanie = this.zakresOstatnie6Miesiace();
                    break;
                case (cOkresy.OSTATNIE_9_MIESICE):
                    zapytanie = this.zakresOstatnie9Miesiace();
                    break;

            }

            return zapytanie;
        }

        /// <summary>
        /// Builds an inclusive range on both ends from the current DatyOdDo, so the matching range
        /// method must run first. The leading " and " assumes the caller already has a WHERE
        /// clause.
        /// </summary>
        private string Przedzial()
        {
            return " and (" + this.poleDaty + ">=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(this.DatyOdDo.dataOd) + " and " + this.poleDaty + "<=" + (OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(this.DatyOdDo.dataDo)) + ") ";
        }

        /// <summary>
        /// Each entry pairs a display label with its code as a string. The caller must parse the
        /// code back to int before passing it to dajPrzedzialCzasowyDla. The list order differs
        /// from the numeric order of the constants.
        /// </summary>
        internal static ArrayList ListaPrzedzialow()
        {
            return new ArrayList{
                        new ListValues("Wszystkie okresy", "0"),
                        new ListValues("Dzisiaj", cOkresy.DZISIAJ.ToString()),
                        new ListValues("Wczoraj", cOkresy.WCZORAJ.ToString()),
                        new ListValues("Bieżący miesiąc", cOkresy.BIEZACY_MIESIAC.ToString()),
                        new ListValues("Poprzedni miesiąc", cOkresy.POPRZEDNI_MIESIAC.ToString()),
                        new ListValues("Ostatnie 2 miesiące", cOkresy.OSTATNIE_2_MIESICE.ToString()),
                        new ListValues("Ostatnie 3 miesiące", cOkresy.OSTATNIE_3_MIESICE.ToString()),
                        new ListValues("Ostatnie 6 miesięcy", cOkresy.OSTATNIE_6_MIESICE.ToString()),
                        new ListValues("Ostatnie 9 miesięcy", cOkresy.OSTATNIE_9_MIESICE.ToString()),
                        new ListValues("Bieżący kwartał", cOkresy.BIEZACY_KWARTAL.ToString()),
                        new ListValues("Poprzedni kwartał", cOkresy.POPRZEDNI_KWARTAL.ToString()),
                        new ListValues("Bieżący rok", cOkresy.BIEZACY_ROK.ToString()),
                        new ListValues("Poprzedni rok", cOkresy.POPRZEDNI_ROK.ToString()),
                        new ListValues("Ostatnie 2 lata", cOkresy.OSTATNIE_2_LATA.ToString()),
                        new ListValues("Ostatnie 3 lata", cOkresy.OSTATNIE_3_LATA.ToString()),
                        new ListValues("Ostatnie 4 lat", cOkresy.OSTATNIE_4_LATA.ToString()),
                        new ListValues("Ostatnie 5 lat", cOkresy.OSTATNIE_5_LATA.ToString())
                    
                    };
        }

        #region Private functions  
            /// <summary>
            /// Each zakres wrapper below follows the same pattern: compute the range, store it in
            /// DatyOdDo, then format it with Przedzial.
            /// </summary>
            protected string zakresOstatnie2Lata()
            {
                DatyOdDo = Ostatnie2Lata();
                return Przedzial();
            }

            protected string zakresOstatnie3Lata()
            {
                DatyOdDo = Ostatnie3Lata();
                return Przedzial();
            }

            protected string zakresOstatnie4Lata()
            {
                DatyOdDo = Ostatnie4Lata();
                return Przedzial();
            }

            protected string zakresOstatnie5Lata()
            {
                DatyOdDo = Ostatnie5Lata();
                return Przedzial();
            }

            protected string zakresOstatnie2Miesiace()
            {
                DatyOdDo = Ostatnie2Miesiace();
                return Przedzial();
            }

            protected string zakresOstatnie3Miesiace()
            {
                DatyOdDo = Ostatnie3Miesiace();
                return Przedzial();
            }

            protected string zakresOstatnie6Miesiace()
            {
                DatyOdDo = Ostatnie6Miesiace();
                return Przedzial();
            }

            protected string zakresOstatnie9Miesiace()
            {
                DatyOdDo = Ostatnie9Miesiace();
                return Przedzial();
            }

            protected string zakresPoprzedniRok()
            {
                DatyOdDo = PoprzedniRok();
                return Przedzial();
            }

            protected string zakresBiezacyRok()
            {
                DatyOdDo = BiezacyRok();
                return Przedzial();
            }

            protected string zakresPoprzeniKwartal()
            {
                DatyOdDo = PoprzeniKwartal();
                return Przedzial();
            }

            protected string zakresBiezacyKwartal()
            {
                DatyOdDo = BiezacyKwartal();
                return Przedzial();
            }

            protected string zakresPoprzedniMiesiac()
            {
                DatyOdDo = PoprzedniMiesiac();
                return Przedzial();
            }

            protected string zakresBiezacyMiesiac()
            {
                DatyOdDo = BiezacyMiesiac();
                return Przedzial();
            }

            /// <summary>
            /// Uses equality against a single value instead of a range, because dataOd and dataDo
            /// are the same day here.
            /// </summary>
            protected string zakresWczoraj()
            {
                DatyOdDo = Wczoraj();
                return " and " + this.poleDaty + "=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DatyOdDo.dataOd) + " ";
            }

            protected string zakresDzisiaj()
            {
                

               DatyOdDo = Dzisiaj();
               return " and " + this.poleDaty + "=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DatyOdDo.dataOd) + " ";
            }
        
        #endregion

        #region Internal functions
        /// <summary>
        /// Starts at the first day of the month, then moves back Month-1 months to 1 January of
        /// this year, then back one more year. The range covers last year and this year in full, up
        /// to 31 December. The 3-, 4- and 5-year variants differ only in the year offset (N-1).
        /// </summary>
        internal cDatyOdDo Ostatnie2Lata()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-pierwszyDzienMiesiaca.Month + 1).AddYears(-1);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienRoku;

            return this.DatyOdDo;
            
        }

        internal cDatyOdDo Ostatnie3Lata()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-pierwszyDzienMiesiaca.Month + 1).AddYears(-2);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienRoku;

            return this.DatyOdDo;
        }

        internal cDatyOdDo Ostatnie4Lata()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-pierwszyDzienMiesiaca.Month + 1).AddYears(-3);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienRoku;

            return this.DatyOdDo;
        }

        internal cDatyOdDo Ostatnie5Lata()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-pierwszyDzienMiesiaca.Month + 1).AddYears(-4);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienRoku;

            return this.DatyOdDo;
        }

        /// <summary>
        /// Includes the current month: from the first day of the previous month to the last day of
        /// this one. The 3-, 6- and 9-month variants go back 2, 5 and 8 months, always N calendar
        /// months ending with the current one.
        /// </summary>
        internal cDatyOdDo Ostatnie2Miesiace()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-1);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienMiesiaca;

            return this.DatyOdDo;
        }

        internal cDatyOdDo Ostatnie3Miesiace()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-2);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienMiesiaca;

            return this.DatyOdDo;
        }

        internal cDatyOdDo Ostatnie6Miesiace()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-5);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienMiesiaca;

            return this.DatyOdDo;
        }

        internal cDatyOdDo Ostatnie9Miesiace()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-8);


            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienMiesiaca;

            return this.DatyOdDo;
        }

        /// <summary>
        /// The local ostatniDzienMiesiaca hides the field of the same name. Stepping back by the
        /// full day count lands on the last day of the previous month, e.g. from day 15 of May to
        /// 30 April.
        /// </summary>
        internal cDatyOdDo PoprzedniMiesiac()
        {
            DateTime ostatniDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day);
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-1);

            
            this.DatyOdDo.dataOd=pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo=ostatniDzienMiesiaca;

            return this.DatyOdDo;
        }

        /// <summary>
        /// Whole current month, including days after today.
        /// </summary>
        internal cDatyOdDo BiezacyMiesiac()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);
            
            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienMiesiaca;

            return this.DatyOdDo;

        }

        internal cDatyOdDo Dzisiaj()
        {
            
            this.DatyOdDo.dataOd = this.dzisiaj;
            this.DatyOdDo.dataDo = this.dzisiaj;

            return this.DatyOdDo;
        }

        /// <summary>
        /// Both bounds are set to the same day, matching the single-value test in zakresWczoraj.
        /// </summary>
        internal cDatyOdDo Wczoraj()
        {
            DateTime wczoraj = dzisiaj.AddDays(-1);

            this.DatyOdDo.dataOd = wczoraj;
            this.DatyOdDo.dataDo = wczoraj;

            return this.DatyOdDo;

        }

        /// <summary>
        /// Moves back (Month-1) % 3 months to the quarter's first month. Example: in August, 7 % 3
        /// = 1, so the start is 1 July; adding 3 months and subtracting one day gives 30 September.
        /// </summary>
        internal cDatyOdDo BiezacyKwartal()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);

            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-((pierwszyDzienMiesiaca.Month-1) % 3));
            DateTime ostatniDzienKwartalu = pierwszyDzienMiesiaca.AddMonths(3).AddDays(-1);

            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienKwartalu;

            return this.DatyOdDo;

        }

        /// <summary>
        /// Today counts as one of the days, hence -29 for 30 days. The 60- and 90-day variants use
        /// -59 and -89 in the same way.
        /// </summary>
        internal cDatyOdDo Ostatnie30Dni()
        {
            DateTime ostatnie30Dni = dzisiaj.AddDays(-29);

            this.DatyOdDo.dataOd = ostatnie30Dni;
            this.DatyOdDo.dataDo = dzisiaj;

            return this.DatyOdDo;

        }

        internal cDatyOdDo Ostatnie60Dni()
        {
            DateTime ostatnie60Dni = dzisiaj.AddDays(-59);

            this.DatyOdDo.dataOd = ostatnie60Dni;
            this.DatyOdDo.dataDo = dzisiaj;

            return this.DatyOdDo;

        }

        internal cDatyOdDo Ostatnie90Dni()
        {
            DateTime ostatnie90Dni = dzisiaj.AddDays(-89);

            this.DatyOdDo.dataOd = ostatnie90Dni;
            this.DatyOdDo.dataDo = dzisiaj;

            return this.DatyOdDo;

        }

        /// <summary>
        /// Goes from 1 January of this year back one year for the start; one day before 1 January
        /// gives 31 December of last year. The variable pierwszyDzienMiesiaca is reused to hold
        /// that end date.
        /// </summary>
        internal cDatyOdDo PoprzedniRok()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);

            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-pierwszyDzienMiesiaca.Month + 1);

            DateTime pierwszyDzienPoprzedniegoRoku = pierwszyDzienMiesiaca.AddYears(-1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddDays(-1);

            this.DatyOdDo.dataOd = pierwszyDzienPoprzedniegoRoku;
            this.DatyOdDo.dataDo = pierwszyDzienMiesiaca;

            return this.DatyOdDo;
        }

        /// <summary>
        /// Whole current calendar year, from 1 January to the precomputed ostatniDzienRoku.
        /// </summary>
        internal cDatyOdDo BiezacyRok()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);

            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-pierwszyDzienMiesiaca.Month + 1);

            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = ostatniDzienRoku;

            return this.DatyOdDo;

        }

        /// <summary>
        /// Finds the current quarter's start the same way as BiezacyKwartal. The day before it ends
        /// the previous quarter, and three months earlier starts it. Example: in February the
        /// quarter starts 1 January, so the range runs from 1 October to 31 December of the
        /// previous year.
        /// </summary>
        internal cDatyOdDo PoprzeniKwartal()
        {
            DateTime pierwszyDzienMiesiaca = dzisiaj.AddDays(-dzisiaj.Day + 1);

            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-((pierwszyDzienMiesiaca.Month-1 )% 3));

            DateTime DzienPoprzedniegoKwartalu = pierwszyDzienMiesiaca.AddDays(-1);
            pierwszyDzienMiesiaca = pierwszyDzienMiesiaca.AddMonths(-3);

            this.DatyOdDo.dataOd = pierwszyDzienMiesiaca;
            this.DatyOdDo.dataDo = DzienPoprzedniegoKwartalu;

            return this.DatyOdDo;
        }





        #endregion

    }
}
