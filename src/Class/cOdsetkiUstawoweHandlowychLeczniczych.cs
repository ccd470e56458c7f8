/*
 * Computes interest the same way as cOdsetkiUstawoweHandlowych. The span after termin up to
 * zaplacono is split across the rate table, and each piece is charged at its annual rate over 365
 * days. Each piece is rounded to 2 places and then summed; only the table differs.
 */
using System;
using System.Collections.Generic;

namespace ZaldeVel.Class
{
    internal class cOdsetkiUstawoweHandlowychLeczniczych
    {
        public static decimal ObliczOdsetki(decimal doRozliczenia, DateTime zaplacono, DateTime termin)
        {
            // The first ten rows match cOdsetkiUstawoweHandlowych, and each of the last eight
            // rates is 2 percentage points lower. Keep rows contiguous, as a gap or overlap loses
            // or doubles days.
            var odsetkiUstawowe = new List<(DateTime Start, DateTime End, decimal rate)>
            {
                (new DateTime(1900, 1, 1), new DateTime(2014, 10, 8), 0.10M),
                (new DateTime(2014, 10, 9), new DateTime(2015, 12, 31), 0.08M),
                (new DateTime(2016, 1, 1), new DateTime(2016, 6, 30), 0.095M),
                (new DateTime(2016, 7, 1), new DateTime(2016, 12, 31), 0.095M),
                (new DateTime(2017, 1, 1), new DateTime(2017, 6, 30), 0.095M),
                (new DateTime(2017, 7, 1), new DateTime(2017, 12, 31), 0.095M),
                (new DateTime(2018, 1, 1), new DateTime(2018, 6, 30), 0.095M),
                (new DateTime(2018, 7, 1), new DateTime(2018, 12, 31), 0.095M),
                (new DateTime(2019, 1, 1), new DateTime(2019, 6, 30), 0.095M),
                (new DateTime(2019, 7, 1), new DateTime(2019, 12, 31), 0.095M),
                (new DateTime(2020, 1, 1), new DateTime(2020, 6, 30), 0.095M),
                (new DateTime(2020, 7, 1), new DateTime(2021, 12, 31), 0.081M),
                (new DateTime(2022, 1, 1), new DateTime(2022, 6, 30), 0.0975M),
                (new DateTime(2022, 7, 1), new DateTime(2022, 12, 31), 0.14M),
                (new DateTime(2023, 1, 1), new DateTime(2023, 6, 30), 0.1475M),
                (new DateTime(2023, 7, 1), new DateTime(2023, 12, 31), 0.1475M),
                (new DateTime(2024, 1, 1), new DateTime(2024, 6, 30), 0.1375M),
                (new DateTime(2024, 7, 1), DateTime.MaxValue, 0.1375M)
            };
            decimal naleznosc = 0;
            // licznikDni is overwritten for each overlapping period; the (int) cast drops
            // part-days when the dates carry a time of day.
            int licznikDni = 0;
            // Iterujemy przez listę stóp procentowych
            foreach (var range in odsetkiUstawowe)
            {
                DateTime rangeStart = range.Start;
                DateTime rangeEnd = range.End;
                // Days are end minus start, plus 1 only when the period begins after termin.
                // Example: 2000 at 0.1375. Termin is three days before the second-to-last period
                // ends, and zaplacono is the day after the last one begins. That gives 3 days
                // (2.26) plus 2 days (1.51), 3.77 in all.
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
            // Returns 0 when zaplacono is not after termin.
            return naleznosc;
        }
    }
}
