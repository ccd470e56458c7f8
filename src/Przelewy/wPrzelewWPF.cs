/*
 * Prints or previews one transfer through the "wydrukPrzelew" report template. The constructor
 * keeps the id and loads the template. Drukuj builds a fresh ds_dane, has oblicz fill it with a
 * one-row "wyniki" table read through cPrzelew, then prepares the report and prints or shows it.
 */
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Przelewy
{
    internal class wPrzelewWPF : wPodgladWPF
    {
        /// <summary>
        /// Null until Drukuj creates it, and recreated on each call, so the table added by oblicz
        /// never meets an existing "wyniki" table.
        /// </summary>
        internal DataSet ds_dane;
        private int ID;

        internal wPrzelewWPF(int Id_przelew, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            ID = Id_przelew;
            Firma = new cFirma();

            // ladowanie szablonu wydruku do podgladu

            string plikSzablonu = "wydrukPrzelew";

            Report1.LoadFromString(Zasoby.Szablon(plikSzablonu));
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            // oblicz must come after the DataSet is created and before RegisterData, so the report
            // receives the filled table.
            oblicz();
            Report1.RegisterData(ds_dane);
            Report1.Prepare();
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
            tabela.Columns.Add("tytulem");
            tabela.Columns.Add("fakura");
            tabela.Columns.Add("data");
            tabela.Columns.Add("termin");
            // Only kwota is typed as decimal; the other columns are untyped and hold strings.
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
            // przelew equal to 0 puts the ordering account in nrzleceniodawcy; any other value
            // puts the amount in words there instead.
            if (p.przelew == 0)
                r["nrzleceniodawcy"] = p.rachunekZleceniodawcy;
            else
                r["nrzleceniodawcy"] = Formatowanie.KwotaSlownie(p.kwota, "zł", "pl");
            r["tytulem"] = p.tytulem;
            r["waluta"] = "PLN";
            r["wplata"] = p.przelew != 0;

            tabela.Rows.Add(r);

            // The file name's date part follows the current culture's short date format.
            NazwaPliku("przelew " + p.data.ToShortDateString());
        }
    }
}
