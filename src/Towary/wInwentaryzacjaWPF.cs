/*
 * Prints a stock-taking sheet for one inventory, identified by the id given to the constructor.
 * The constructor loads the template and width parameters. Drukuj creates a fresh DataSet, sets
 * header parameters in Naglowek, fills the "wyniki" table in oblicz from that inventory's item
 * rows, registers the data, and prepares the report before printing or previewing it.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System;
using System.Data;

namespace ZaldeVel.Towary
{
    internal class wInwentaryzacjaWPF : wPodgladWPF
    {
        /// <summary>
        /// Inventory id, used both for the header lookup in Naglowek and for the item query in
        /// oblicz.
        /// </summary>
        private int idInwent;

        /// <summary>
        /// Replaced on every Drukuj call. oblicz adds its table here, so oblicz must run after
        /// Drukuj has created the DataSet.
        /// </summary>
        internal System.Data.DataSet ds_dane;

        internal wInwentaryzacjaWPF(int id, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();

            idInwent = id;

            Firma = new cFirma();

            string str = "wydrukWInwentaryzacja";
            Report1.LoadFromString(Zasoby.Szablon(str));

            // Dividing by ZPX multiplies by 3.78, so a width of 10 reaches the template as 37.8.
            double ZPX = (1 / 3.78);

            Report1.SetParameterValue("sWartosc", (mDanePodstawowe.szWartosc / ZPX));
            Report1.SetParameterValue("sLp", (mDanePodstawowe.szLp / ZPX));
            Report1.SetParameterValue("sJm", (mDanePodstawowe.szJm / ZPX));
        }

        private void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            string str = null;
            str = Firma.nazwa + "\n";
            str = str + Firma.ulicaPelna + "\n";
            str = str + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string text = "";
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                text = Firma.nipPrefixUE + " ";
            }

            str = str + "NIP: " + text + Firma.nip + "\n";
            Report1.SetParameterValue("firma", str);
            // Date and description are read from this instance after CzyJest(idInwent) has been
            // called on it.
            cInwentaryzacje cInwentaryzacje = new cInwentaryzacje();
            cInwentaryzacje.CzyJest(idInwent);
            Report1.SetParameterValue("data", cInwentaryzacje.data.ToString());
            Report1.SetParameterValue("opis", cInwentaryzacje.opis);
            str = "Inwentaryzacja";
            NazwaPliku(str);
            Report1.SetParameterValue("zestawienie", str);
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            UstawieniaWygladu();
            ds_dane = new System.Data.DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            // The report is prepared once, before either branch, so both printing and preview work
            // from prepared pages.
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.ShowPrepared();
            }

            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
        }

        public void oblicz()
        {
            DataTable dataTable = new DataTable("wyniki");
            ds_dane.Tables.Add(dataTable);
            dataTable.Columns.Add("indeks");
            dataTable.Columns.Add("nazwa");
            dataTable.Columns.Add("ilosc", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("stan", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("roznica", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("jm");
            // Every item row of the given inventory is read, in the order the database returns
            // them.
            IZestawRekordowService zestawRekordowService = new ZestawRekordowService("SELECT * FROM inwent_poz where inwent_id = " + idInwent + " ;");
            zestawRekordowService.pierwszyRekord();
            while (!zestawRekordowService.czyKoniec())
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["indeks"] = zestawRekordowService.wartoscTekstowa("indeks");
                dataRow["nazwa"] = zestawRekordowService.wartoscTekstowa("nazwa");
                dataRow["jm"] = zestawRekordowService.wartoscTekstowa("jm");
                dataRow["ilosc"] = zestawRekordowService.wartoscDziesietna("ilosc");
                dataRow["stan"] = zestawRekordowService.wartoscDziesietna("stan");
                // The difference is ilosc minus stan: ilosc 12 with stan 10 gives 2, and ilosc 8
                // with stan 10 gives -2.
                dataRow["roznica"] = zestawRekordowService.wartoscDziesietna("ilosc") - zestawRekordowService.wartoscDziesietna("stan");
                dataTable.Rows.Add(dataRow);
                zestawRekordowService.nastepnyRekord();
            }
        }
    }
}
