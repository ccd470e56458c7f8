/*
 * Builds a period listing of documents into one table, wyniki. The constructor loads the template
 * and the width parameters, and Drukuj picks the query by kind and hands the result to Wykonaj.
 * Costs are computed from item lines and the other kinds from document totals; every kind filters
 * on issue date.
 */
using System.Data;
using ZaldeVel.Class;
using Zasoby = ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Zestawienie dokumentów za okres (tabela "wyniki"). Rodzaj: 0 sprzedaż, 1 zakupy, 2 koszty
    /// (pozycje zakupów oznaczone jako kosztowe), 3 paragony, 4 proformy.
    /// </summary>
    internal class wSprzedazWPF : wPodgladWPF
    {
        internal string od_dnia;
        internal string do_dnia;
        internal DataSet ds_dane;
        private readonly int mRodzaj;

        internal wSprzedazWPF(string DataOd, string DataDo, int rodzaj, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            od_dnia = DataOd;
            do_dnia = DataDo;
            mRodzaj = rodzaj;
            Firma = new cFirma();
            // Only kind 3 has its own template; kinds 0, 1, 2 and 4 share the general one.
            Report1.LoadFromString(Zasoby.Zasoby.Szablon(rodzaj == 3 ? "wydrukWSprzedazParagonow" : "wydrukWSprzedaz"));
            // Both width settings are divided by this constant, so a setting of 1 reaches the
            // template as about 3.78.
            double calyL = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / calyL);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / calyL);
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            // mRodzaj indexes this array, so it must be 0 to 4.
            string[] tytuly = { "Sprzedaż za okres", "Zakupy za okres", "Koszty za okres", "Zestawienie paragonów", "Zestawienie proform" };
            NaglowekZestawienia(tytuly[mRodzaj], od_dnia, do_dnia);
            var wartosci = new List<object>();
            string sql;
            if (mRodzaj == 2)
            {
                // Costs sum only the kosztowy=1 lines of purchase documents, per document, with
                // vat as gross minus net: lines of 100/123 and 50/61.5 give netto 150, brutto
                // 184.5 and vat 34.5.
                sql = "select dok.nazwa, dok.wyst, dok.sprz, dok.nazwak, dok.nip, sum(dane.netto) as netto, sum(dane.brutto)-sum(dane.netto) as vat, sum(dane.brutto) as brutto" +
                    " from dok inner join dane on dane.nrdok=dok.id where dok.typ in (" + cTypDokZapytanieSelect.Zakupowe + ") and dane.kosztowy=1" +
                    WarunekDat("dok.wyst", od_dnia, do_dnia, wartosci) +
                    " group by dok.id, dok.nazwa, dok.wyst, dok.sprz, dok.nazwak, dok.nip order by dok.wyst, dok.nazwa";
            }
            else
            {
                // Kind 0 takes all sales types here.
                string typy = mRodzaj == 1 ? cTypDokZapytanieSelect.Zakupowe
                    : mRodzaj == 3 ? cTypDokZapytanieSelect.PargonIKorekta
                    : mRodzaj == 4 ? cTypDokZapytanieSelect.SprzedazoweProformy
                    : cTypDokZapytanieSelect.Sprzedazowe;
                sql = "select nazwa, wyst, sprz, nazwak, nip, netto, vat, brutto from dok where typ in (" + typy + ")" +
                    WarunekDat("wyst", od_dnia, do_dnia, wartosci) + " order by wyst, nazwa";
            }
            ds_dane.Tables.Add(Tabela("wyniki", sql, wartosci));
            Wykonaj(ds_dane, typ);
        }
    }
}
