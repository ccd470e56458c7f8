/*
 * Prints a remanent sheet for one inventory, chosen by the id given to the constructor, using the
 * "wydrukWRemanent" template. Drukuj creates a fresh DataSet, and Naglowek sets the company, date,
 * description, title and VAT exemption parameters. oblicz copies that inventory's item rows with
 * quantity, price and value into the "wyniki" table. The data is registered before printing or,
 * after Prepare, previewing.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System;
using System.Data;

namespace ZaldeVel.Towary
{
    internal class wRenamentWPF : wPodgladWPF
    {
        /// <summary>
        /// Inventory id, shared by the header lookup in Naglowek and the item query in oblicz.
        /// </summary>
        private int idInwent;

        /// <summary>
        /// Recreated on each Drukuj call; oblicz adds its table here, so it relies on Drukuj having
        /// created the DataSet first.
        /// </summary>
        internal System.Data.DataSet ds_dane;

        internal wRenamentWPF(int id, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();

            idInwent = id;

            Firma = new cFirma();

            string str = "wydrukWRemanent";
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
            // Date and description come from this instance after CzyJest(idInwent) has run on it.
            cInwentaryzacje cInwentaryzacje = new cInwentaryzacje();
            cInwentaryzacje.CzyJest(idInwent);
            Report1.SetParameterValue("data", cInwentaryzacje.data.ToString());
            Report1.SetParameterValue("opis", cInwentaryzacje.opis);
            str = "Remanent";
            NazwaPliku(str);
            Report1.SetParameterValue("zestawienie", str);
            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            UstawieniaWygladu();
            ds_dane = new System.Data.DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            // Print is called without Prepare; only the preview branch prepares the report before
            // showing it.
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.Prepare();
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
            dataTable.Columns.Add("cena", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("wartosc", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("jm");
            // All item rows of the given inventory are read, in database order.
            IZestawRekordowService zestawRekordowService = new ZestawRekordowService("SELECT * FROM inwent_poz where inwent_id = " + idInwent + " ;");
            zestawRekordowService.pierwszyRekord();
            while (!zestawRekordowService.czyKoniec())
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["indeks"] = zestawRekordowService.wartoscTekstowa("indeks");
                dataRow["nazwa"] = zestawRekordowService.wartoscTekstowa("nazwa");
                dataRow["jm"] = zestawRekordowService.wartoscTekstowa("jm");
                dataRow["ilosc"] = zestawRekordowService.wartoscDziesietna("ilosc");
                // Price and value are copied as stored; wartosc is not recomputed from ilosc and
                // cena here.
                dataRow["cena"] = zestawRekordowService.wartoscDziesietna("cena");
                dataRow["wartosc"] = zestawRekordowService.wartoscDziesietna("wartosc");
                dataTable.Rows.Add(dataRow);
                zestawRekordowService.nastepnyRekord();
            }
        }
    }
}
