/*
 * Builds an interest note on top of the payment-demand report. It reuses the header and document
 * list of wWezwanieDoZaplatyWPF, adds days overdue and interest to each row, and passes the
 * interest total and the name of the interest kind to the template.
 */
using System.Data;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Nota odsetkowa dla dokumentów jednego kontrahenta: odsetki od kwot pozostałych do zapłaty
    /// od terminu płatności do daty noty; rodzaj odsetek 0 ustawowe za opóźnienie, 1 w
    /// transakcjach handlowych.
    /// </summary>
    internal class wNotaOdestkowyWPF : wWezwanieDoZaplatyWPF
    {
        private readonly int mRodzajOdsetek;

        internal wNotaOdestkowyWPF(string iddok, short dni, int bank, string data, int rodzajOdsetek, string nazwaFormy)
            : base("wydrukNotaOdsetkowa", iddok, dni, bank, data, nazwaFormy)
        {
            mRodzajOdsetek = rodzajOdsetek;
            NazwaPliku("Nota odsetkowa");
        }

        /// <summary>
        /// new hides the base Drukuj, so a call through a wWezwanieDoZaplatyWPF reference runs the
        /// version without interest.
        /// </summary>
        internal new void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            Naglowek();
            DataTable t = Dokumenty();
            t.Columns.Add("dni", typeof(int));
            t.Columns.Add("odsetki", typeof(decimal));
            System.DateTime data = System.Convert.ToDateTime(mData);
            decimal suma = 0;
            foreach (DataRow r in t.Rows)
            {
                System.DateTime termin = System.Convert.ToDateTime(r["termin"]);
                decimal kwota = (decimal)r["pozostalo"];
                // Only rows whose due date is before the note date get days and interest; a due
                // date 15 days earlier gives 15, and a later one gives 0 with no interest.
                r["dni"] = termin < data ? (data - termin).Days : 0;
                r["odsetki"] = termin < data
                    ? (mRodzajOdsetek == 1 ? cOdsetkiUstawoweHandlowych.ObliczOdsetki(kwota, data, termin) : cOdsetkiUstawoweOpoznienia.ObliczOdsetki(kwota, data, termin))
                    : 0m;
                suma += (decimal)r["odsetki"];
            }
            // Here suma totals the interest, not the amounts due.
            Report1.SetParameterValue("suma", suma);
            Report1.SetParameterValue("rodzajOdsetek", mRodzajOdsetek == 1 ? "w transakcjach handlowych" : "ustawowe za opóźnienie");
            ds_dane.Tables.Add(t);
            Wykonaj(ds_dane, typ);
        }
    }
}
