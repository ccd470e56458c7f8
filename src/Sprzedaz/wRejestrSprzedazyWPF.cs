/*
 * Builds a VAT register for a date range as two linked tables: document totals, and per-rate VAT
 * lines of the same documents. The constructor loads the template by kind. Drukuj sets the
 * heading, runs both queries with one shared filter and passes the data set to Wykonaj.
 */
using System.Data;
using ZaldeVel.Class;
using Zasoby = ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Rejestr VAT za okres: tabela "dok" (dokumenty) i "vat" (kwoty według stawek, iddok łączy
    /// z dokumentem). Rodzaj: 0 sprzedaż, 1 zakupy, 2 sprzedaż OSS, 3 paragony.
    /// </summary>
    internal class wRejestrSprzedazyWPF : wPodgladWPF
    {
        internal string od_dnia;
        internal string do_dnia;
        internal DataSet ds_dane;
        private readonly int mRodzaj;

        internal wRejestrSprzedazyWPF(string DataOd, string DataDo, int rodzaj, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            od_dnia = DataOd;
            do_dnia = DataDo;
            mRodzaj = rodzaj;
            Firma = new cFirma();
            string[] szablony = { "wydrukRejstrSprzedazy", "wydrukRejstrZakupow", "wydrukRejstrSprzedazyOSS", "wydrukRejstrSprzedazyParagonow" };
            // rodzaj indexes szablony here and tytuly in Drukuj, so it must be 0 to 3.
            Report1.LoadFromString(Zasoby.Zasoby.Szablon(szablony[rodzaj]));
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            string[] tytuly = { "Rejestr sprzedaży VAT", "Rejestr zakupów VAT", "Rejestr sprzedaży OSS", "Rejestr paragonów" };
            NaglowekZestawienia(tytuly[mRodzaj], od_dnia, do_dnia);
            string typy = mRodzaj == 1 ? cTypDokZapytanieSelect.ZakupoweWRejestrze
                : mRodzaj == 2 ? cTypDokZapytanieSelect.SprzedazoweWRejestrzeOSS
                : mRodzaj == 3 ? cTypDokZapytanieSelect.PargonIKorekta
                : cTypDokZapytanieSelect.SprzedazoweWRejestrzeBezParagonow;
            var wartosci = new List<object>();
            // The filter uses the sale date dok.sprz, not the issue date. It is built once, so
            // both queries cover the same documents with the same wartosci.
            string warunek = " where dok.typ in (" + typy + ")" + WarunekDat("dok.sprz", od_dnia, do_dnia, wartosci);
            ds_dane.Tables.Add(Tabela("dok", "select dok.id, dok.nazwa, dok.wyst, dok.sprz, dok.nazwak, dok.nip, dok.netto, dok.vat, dok.brutto from dok" + warunek + " order by dok.sprz, dok.nazwa", wartosci));
            // The join to dok lets the VAT lines be filtered by their document's type and date.
            ds_dane.Tables.Add(Tabela("vat", "select vat.iddok, vat.vatnazwa, vat.netto, vat.vat, vat.brutto from vat inner join dok on vat.iddok=dok.id" + warunek + " order by vat.iddok", wartosci));
            Wykonaj(ds_dane, typ);
        }
    }
}
