/*
 * Prints or previews one transfer through the "wydrukPrzelewZUS" report template. The constructor
 * stores the id and loads the template. Drukuj recreates ds_dane, calls oblicz to add a one-row
 * "wyniki" table, then registers, prepares and prints or shows the report. oblicz reads the
 * transfer through cPrzelew and decides from symbol which of the year, month and period columns
 * get values.
 */
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Przelewy
{
    internal class wPrzelewZUSWPF : wPodgladWPF
    {
        /// <summary>
        /// Created fresh in each Drukuj call before oblicz runs, so oblicz never finds it null and
        /// never adds a second "wyniki" table.
        /// </summary>
        internal DataSet ds_dane;
        private int ID;

        internal wPrzelewZUSWPF(int Id_przelew, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            ID = Id_przelew;
            Firma = new cFirma();

            // ladowanie szablonu wydruku do podgladu

            string plikSzablonu = "wydrukPrzelewZUS";
            Report1.LoadFromString(Zasoby.Szablon(plikSzablonu));
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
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
            tabela.Columns.Add("nrodbiorca");
            tabela.Columns.Add("nrzleceniodawcy");
            tabela.Columns.Add("zleceniodawca");
            tabela.Columns.Add("waluta");
            tabela.Columns.Add("wplata");
            tabela.Columns.Add("nip");
            tabela.Columns.Add("typ");
            tabela.Columns.Add("typident");
            tabela.Columns.Add("okres");
            tabela.Columns.Add("miesiac");
            tabela.Columns.Add("rok");
            tabela.Columns.Add("data");
            tabela.Columns.Add("zobowiazanie");
            tabela.Columns.Add("identyfikator");

            // Only kwota is typed as decimal; every other column is untyped and holds strings.
            tabela.Columns.Add("kwota", System.Type.GetType("System.Decimal"));

            cPrzelew p = new cPrzelew(1);

            p.id = ID;

            p.CzyJest(ID);

            DataRow r = tabela.NewRow();

            r["kwota"] = p.kwota;
            r["nrodbiorca"] = p.rachunek;
            r["zleceniodawca"] = p.zleceniodawca;
            // przelew equal to 0 writes the ordering account here; any other value writes the
            // amount in words, using "zł" and "pl".
            if (p.przelew == 0)
                r["nrzleceniodawcy"] = p.rachunekZleceniodawcy;
            else
                r["nrzleceniodawcy"] = Formatowanie.KwotaSlownie(p.kwota, "zł", "pl");
            r["nip"] = p.nip;
            r["zobowiazanie"] = p.uzupelnienie;
            // The column names differ from the source fields: typ takes symbol, typident takes
            // identyfikator, and identyfikator takes tytulem.
            r["typ"] = p.symbol;
            r["typident"] = p.identyfikator;
            r["identyfikator"] = p.tytulem;
            // The match on symbol is exact and case-sensitive. Any value other than "S", "M", "T"
            // or "U" leaves year, month and period empty.
            switch (p.symbol)
            {
                case "S":
                    // Month is okres plus one, padded to two digits: okres "0" gives "01", and
                    // okres "11" gives "12". okres must convert to an integer, otherwise
                    // Convert.ToInt32 throws.
                    r["miesiac"] = (System.Convert.ToInt32(p.okres) + 1).ToString("00");
                    r["rok"] = p.rok;
                    // nr is padded to two digits, so "3" becomes "03".
                    r["okres"] = System.Convert.ToInt32(p.nr).ToString("00");
                    break;
                case "M":
                    r["miesiac"] = (System.Convert.ToInt32(p.okres) + 1).ToString("00");
                    r["rok"] = p.rok;
                    r["okres"] = System.Convert.ToInt32(p.nr).ToString("00");
                    break;
                case "T":
                    r["miesiac"] = (System.Convert.ToInt32(p.okres) + 1).ToString("00");
                    r["rok"] = p.rok;
                    // For "T" the month and year are filled, but the period stays empty.
                    r["okres"] = "";
                    break;
                case "U":
                    r["miesiac"] = (System.Convert.ToInt32(p.okres) + 1).ToString("00");
                    r["rok"] = p.rok;
                    // For "U" this overwrites the month computed above, so only the year remains.
                    // The okres conversion still runs first, so okres must still convert to an
                    // integer.
                    r["miesiac"] = "";
                    r["okres"] = "";
                    break;
                default:
                    r["rok"] = "";
                    r["miesiac"] = "";
                    r["okres"] = "";
                    break;
            }
            r["waluta"] = "PLN";
            r["wplata"] = p.przelew != 0;

            tabela.Rows.Add(r);

            // The date part of this name follows the current culture's short date format.
            NazwaPliku("przelew ZUS " + p.data.ToShortDateString());


        }
    }
}
