/*
 * Builds the report of unpaid documents for a date range. The constructor loads the template and
 * the width parameters. Drukuj queries the documents, adds the amount still due to each row and
 * hands the table to Wykonaj. The kind picks the title and document types, and the criterion picks
 * the date column that the range applies to.
 */
using System.Data;
using ZaldeVel.Class;
using Zasoby = ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Dokumenty nierozliczone (tabela "wyniki": dokument, kontrahent, terminy, brutto, zapłacono,
    /// pozostało). Rodzaj: 0 sprzedaż, 1 zakupy, 2 proformy. Kryterium "termin płatności" zawęża
    /// daty po terminie, inne po dacie wystawienia.
    /// </summary>
    internal class wNieRozliczonaSprzedazWPF : wPodgladWPF
    {
        internal string od_dnia;
        internal string do_dnia;
        internal DataSet ds_dane;
        private readonly string mKryterium;
        private readonly int mRodzaj;

        internal wNieRozliczonaSprzedazWPF(string DataOd, string DataDo, string Kryterium, int rodzaj, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            od_dnia = DataOd;
            do_dnia = DataDo;
            mKryterium = Kryterium;
            mRodzaj = rodzaj;
            Firma = new cFirma();
            Report1.LoadFromString(Zasoby.Zasoby.Szablon("wydrukWNieRozliczonaSprzedaz"));
            // Both width settings are divided by this constant before they reach the template, so
            // a setting of 1 arrives as about 3.78.
            double calyL = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / calyL);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / calyL);
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            // mRodzaj indexes this array, so it must be 0 to 2.
            string[] tytuly = { "Sprzedaż nierozliczona", "Zakupy nierozliczone", "Proformy nierozliczone" };
            NaglowekZestawienia(tytuly[mRodzaj], od_dnia, do_dnia);
            string typy = mRodzaj == 1 ? cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse
                : mRodzaj == 2 ? cTypDokZapytanieSelect.SprzedazoweProformy
                : cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;
            var wartosci = new List<object>();
            // Only documents with non-zero gross and zaplacony=0 are read; WarunekDat appends the
            // date condition and fills wartosci, which Tabela receives together with the SQL.
            string sql = "select nazwa, wyst, termin, nazwak, nip, brutto, zaplacono from dok where brutto<>0 and zaplacony=0 and typ in (" + typy + ")" +
                WarunekDat(mKryterium == "termin płatności" ? "termin" : "wyst", od_dnia, do_dnia, wartosci) + " order by nazwak, termin";
            DataTable t = Tabela("wyniki", sql, wartosci);
            t.Columns.Add("pozostalo", typeof(decimal));
            // pozostalo is brutto minus zaplacono, rounded to 2 places, with an empty zaplacono
            // counted as 0: brutto 123.45 and zaplacono 100 give 23.45.
            foreach (DataRow r in t.Rows)
                r["pozostalo"] = System.Math.Round(System.Convert.ToDecimal(r["brutto"]) - (r["zaplacono"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(r["zaplacono"])), 2);
            ds_dane.Tables.Add(t);
            Report1.SetParameterValue("kryterium", mKryterium);
            Wykonaj(ds_dane, typ);
        }
    }
}
