/*
 * Prints or previews one transfer through the "wydrukPrzelewUrzad" report template. The
 * constructor stores the transfer id and loads the template once. Each Drukuj call creates a new
 * ds_dane, lets oblicz add a one-row "wyniki" table to it, then registers, prepares and either
 * prints or shows the report. oblicz depends on Drukuj having created ds_dane first, because until
 * then the field is null.
 */
using System.Data;
using System.Windows;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Przelewy
{
    internal class wPrzelewUrzadWPF : wPodgladWPF
    {
        /// <summary>
        /// Replaced by a new DataSet on every Drukuj call, so oblicz always adds "wyniki" to an
        /// empty set and a second print does not add a second table with the same name.
        /// </summary>
        internal DataSet ds_dane;
        private int ID;

        internal wPrzelewUrzadWPF(int Id_przelew, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            ID = Id_przelew;
            Firma = new cFirma();

            // ladowanie szablonu wydruku do podgladu

            string plikSzablonu = "wydrukPrzelewUrzad";
            Report1.LoadFromString(Zasoby.Szablon(plikSzablonu));
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            oblicz();
            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            // Only TYP_DRUKUJ sends the prepared report to the printer; any other cWydrukTyp value
            // shows it instead.
            if (typ == cWydrukTyp.TYP_DRUKUJ)
                Report1.Print();
            else
                Report1.ShowPrepared();
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }

        public void oblicz()
        {

            DataTable tabela = new DataTable("wyniki");
            ds_dane.Tables.Add(tabela);
            tabela.Columns.Add("odbiorca");
            tabela.Columns.Add("nrodbiorca");
            tabela.Columns.Add("nrzleceniodawcy");
            tabela.Columns.Add("zleceniodawca");
            tabela.Columns.Add("waluta");
            tabela.Columns.Add("wplata");
            tabela.Columns.Add("nip");
            tabela.Columns.Add("typ");
            tabela.Columns.Add("data");
            tabela.Columns.Add("okres");
            tabela.Columns.Add("symbol");
            tabela.Columns.Add("opis");

            // Only kwota gets an explicit decimal type; every other column is added without a type
            // and holds strings.
            tabela.Columns.Add("kwota", System.Type.GetType("System.Decimal"));

            cPrzelew p = new cPrzelew(1);

            p.id = ID;

            p.CzyJest(ID);

            DataRow r = tabela.NewRow();

            r["data"] = p.data.ToShortDateString();
            r["odbiorca"] = p.nazwa;
            r["kwota"] = p.kwota;
            r["nrodbiorca"] = p.rachunek;
            r["zleceniodawca"] = p.zleceniodawca;
            // When przelew is 0 this column carries the ordering account number; for any other
            // value it holds the amount written out in words, using "zł" and "pl".
            if (p.przelew == 0)
                r["nrzleceniodawcy"] = p.rachunekZleceniodawcy;
            else
                r["nrzleceniodawcy"] = Formatowanie.KwotaSlownie(p.kwota, "zł", "pl");
            r["nip"] = p.nip;
            r["opis"] = p.tytulem;
            r["typ"] = p.identyfikator;
            r["symbol"] = p.symbol;
            r["okres"] = p.okres;
            r["waluta"] = "PLN";
            r["wplata"] = p.przelew != 0;

            tabela.Rows.Add(r);

            // The date part of this name comes from ToShortDateString, so it follows the current
            // culture's short date format.
            NazwaPliku("przelew US " + p.data.ToShortDateString());
        }
    }
}
