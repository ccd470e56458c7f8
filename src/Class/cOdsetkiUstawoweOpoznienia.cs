using System;
using System.Collections.Generic;

namespace ZaldeVel.Class
{
    internal class cOdsetkiUstawoweOpoznienia
    {
        /// <summary>
        /// Late-payment variant. The algorithm is the same as in cOdsetkiUstawowe; only the rate
        /// table differs. The result is 0 when zaplacono is not after termin.
        /// </summary>
        public static decimal ObliczOdsetki(decimal doRozliczenia, DateTime zaplacono, DateTime termin)
        {
            // Periods must stay ordered and contiguous. Gaps accrue nothing, and overlaps would be
            // counted twice.
            var odsetkiUstawowe = new List<(DateTime Start, DateTime End, decimal rate)>
            {
                (new DateTime(1900, 1, 1), new DateTime(2014, 12, 22), 0.13M),
                (new DateTime(2014, 12, 23), new DateTime(2015, 12, 31), 0.08M),
                (new DateTime(2016, 1, 1), new DateTime(2020, 3, 17), 0.07M),
                (new DateTime(2020, 3, 18), new DateTime(2020, 4, 8), 0.065M),
                (new DateTime(2020, 4, 9), new DateTime(2020, 5, 28), 0.06M),
                (new DateTime(2020, 5, 29), new DateTime(2021, 10, 6), 0.056M),
                (new DateTime(2021, 10, 7), new DateTime(2021, 11, 3), 0.06M),
                (new DateTime(2021, 11, 4), new DateTime(2021, 12, 8), 0.0675M),
                (new DateTime(2021, 12, 9), new DateTime(2022, 1, 4), 0.0725M),
                (new DateTime(2022, 1, 5), new DateTime(2022, 2, 8), 0.0775M),
                (new DateTime(2022, 2, 9), new DateTime(2022, 3, 8), 0.0825M),
                (new DateTime(2022, 3, 9), new DateTime(2022, 4, 6), 0.09M),
                (new DateTime(2022, 4, 7), new DateTime(2022, 5, 5), 0.10M),
                (new DateTime(2022, 5, 6), new DateTime(2022, 6, 8), 0.1075M),
                (new DateTime(2022, 6, 9), new DateTime(2022, 7, 7), 0.115M),
                (new DateTime(2022, 7, 8), new DateTime(2022, 9, 7), 0.12M),
                (new DateTime(2022, 9, 8), new DateTime(2023, 9, 6), 0.1225M),
                (new DateTime(2023, 9, 7), new DateTime(2023, 10, 4), 0.115M),
                (new DateTime(2023, 10, 5), DateTime.MaxValue, 0.1125M)
            };
            decimal naleznosc = 0;
            int licznikDni = 0;
            // Iterujemy przez listę stóp procentowych
            foreach (var range in odsetkiUstawowe)
            {
                DateTime rangeStart = range.Start;
                DateTime rangeEnd = range.End;
                decimal rate = range.rate;
                // Określ efektywny początek okresu; odsetki liczone są od dnia po terminie
                DateTime effectiveStart = termin > rangeStart ? termin : rangeStart;

                // Określ efektywny koniec okresu
                DateTime effectiveEnd = zaplacono < rangeEnd ? zaplacono : rangeEnd;

                // Sprawdź, czy nadal obowiązuje = efektywny początek jest przed efektywnym końcem w okresie
                if (effectiveStart <= effectiveEnd)
                {
                    // Oblicz liczbę dni obowiązywania odsetek
                    licznikDni = (int)(effectiveEnd - effectiveStart).TotalDays + (effectiveStart > termin ? 1 : 0);

                    // Oblicz naliczone odsetki za dany okres
                    naleznosc += Math.Round(doRozliczenia * rate / 365 * licznikDni, 2);
                }
            }
            return naleznosc;
        }
    }
}
