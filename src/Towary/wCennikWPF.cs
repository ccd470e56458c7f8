/*
 * Builds a printable price list for the goods picked in a product list window, showing only the
 * columns whose flags were passed to the constructor. The constructor stores the flags and the
 * list, loads the report template and sets width parameters. Drukuj then creates a fresh DataSet,
 * sets header parameters in Naglowek, fills the "wyniki" table from the database in oblicz, and
 * registers that data before printing or previewing. btUstawienia_Click runs page setup, copies
 * the chosen paper size into _PDoc, reloads the template and shows a new preview through the same
 * Drukuj path.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using ZaldeVel.Towary;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;

namespace ZaldeVel.Towary
{
    internal class wCennikWPF : wPodgladWPF
    {
        /// <summary>
        /// Source of the selected goods; only its ListaId text is used, when oblicz builds the IN
        /// list of the query.
        /// </summary>
        private fListaTowarow obj;

        /// <summary>
        /// Created anew by every Drukuj call. oblicz adds the "wyniki" table to it, so oblicz needs
        /// Drukuj to have created it first. Reusing one DataSet would fail when a second table with
        /// the same name is added.
        /// </summary>
        internal System.Data.DataSet ds_dane;

        /// <summary>
        /// Column flags from the constructor. oblicz leaves a cell as DBNull when its flag is off,
        /// and Naglowek passes every flag to the template as the matching czy... parameter.
        /// </summary>
        private bool nazwa;

        private bool kod;

        private bool cenaA;

        private bool cenaB;

        private bool cenaC;

        private bool cenaD;

        /// <summary>
        /// netto and brutto combine with each price-level flag; for example, cenaB with brutto set
        /// and netto clear fills only bruttoB.
        /// </summary>
        private bool netto;

        private bool brutto;


        internal wCennikWPF(fListaTowarow lista, bool czyNazwa, bool czyKod, bool czyCenaA, bool czyCenaB, bool czyCenaC, bool czyCenaD, bool czyNetto, bool czyBrutto, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            nazwa = czyNazwa;
            kod = czyKod;
            cenaA = czyCenaA;
            cenaB = czyCenaB;
            cenaC = czyCenaC;
            cenaD = czyCenaD;
            netto = czyNetto;
            brutto = czyBrutto;


            obj = lista;

            Firma = new cFirma();

            string str = "wydrukWCennik";
            // The template is loaded once here; Drukuj only sets parameters and data on it.
            Report1.LoadFromString(Zasoby.Szablon(str));


            // Dividing by ZPX multiplies by 3.78, so a configured width of 10 reaches the template
            // as 37.8.
            double ZPX = (1 / 3.78);

            Report1.SetParameterValue("sWartosc", (mDanePodstawowe.szWartosc / ZPX));
            Report1.SetParameterValue("sLp", (mDanePodstawowe.szLp / ZPX));
            Report1.SetParameterValue("sJm", (mDanePodstawowe.szJm / ZPX));

        }

        private void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            string str = null;
            // The company block has four lines: name, street, postal code with town, and NIP. With
            // a non-empty EU prefix such as "PL" the last line reads "NIP: PL " followed by the
            // number; otherwise it is "NIP: " and the number.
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
            str = "Cennik towarów";
            NazwaPliku(str);
            Report1.SetParameterValue("zestawienie", str);
            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);
            // The price list has no date range, so the range parameter is set to an empty string.
            Report1.SetParameterValue("przedzial", "");
            Report1.SetParameterValue("czyNetto", netto);
            Report1.SetParameterValue("czyBrutto", brutto);
            Report1.SetParameterValue("czyNazwa", nazwa);
            Report1.SetParameterValue("czyKod", kod);
            Report1.SetParameterValue("czyCenaA", cenaA);
            Report1.SetParameterValue("czyCenaB", cenaB);
            Report1.SetParameterValue("czyCenaC", cenaC);
            Report1.SetParameterValue("czyCenaD", cenaD);

        }

        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            UstawieniaWygladu();
            // A new DataSet per call keeps tables from earlier runs out of this print.
            ds_dane = new System.Data.DataSet();
            Naglowek();
            // Header parameters are set before the data. RegisterData follows oblicz so that the
            // wyniki table is already in the DataSet when the report takes it.
            oblicz();
            Report1.RegisterData(ds_dane);
            // The print branch calls Print directly, while the preview branch prepares the report
            // first and then shows the prepared pages.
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

        /// <summary>
        /// Returns at once if the preview control, print document, page or report is missing.
        /// Otherwise it converts the chosen page size for _PDoc and shows a fresh preview.
        /// </summary>
        protected override void btUstawienia_Click(object sender, RoutedEventArgs e)
        {
            // Check if the required objects are null and return if they are
            if (PreviewControl1 == null || _PDoc == null || page == null || Report1 == null)
            {
              
                return;
            }

          
                // If any step throws, the remaining steps are skipped and the handler returns
                // without showing a preview.
                try
                {
                    // Open the page setup dialog box.
                    FastReportPageSetup.ShowPageSetup(Report1);
                    _PDoc.DefaultPageSettings.Landscape = page.Landscape;
                    double m = 3.93700787; // hundredths of an inch per mm
                    PaperSize paperSize;
                    // Page size is in millimetres. With the factor above, a 210 by 297 mm page
                    // becomes 827 by 1169 hundredths of an inch; in landscape the two values are
                    // swapped to 1169 by 827.
                    if (page.Landscape == false)
                    {
                        paperSize = new PaperSize("",
                            (int)Math.Round((double)(page.PaperWidth * m)),
                            (int)Math.Round((double)(page.PaperHeight * m)));
                    }
                    else
                    {
                        paperSize = new PaperSize("",
                           (int)Math.Round((double)(page.PaperHeight * m)),
                           (int)Math.Round((double)(page.PaperWidth * m)));
                    }

                    _PDoc.DefaultPageSettings.PaperSize = paperSize;

                    // These base-class calls run after the orientation and paper size have been
                    // set on _PDoc.
                    ZapiszUstawieniaMarginesowStrony();
                    ZapiszUstawienieDruku();
                    string str = "wydrukWCennik";
                    // The template and width parameters are reloaded exactly as in the constructor
                    // before the new preview is built.
                    Report1.LoadFromString(Zasoby.Szablon(str));
                    double ZPX = (1 / 3.78);
                    Report1.SetParameterValue("sWartosc", (mDanePodstawowe.szWartosc / ZPX));
                    Report1.SetParameterValue("sLp", (mDanePodstawowe.szLp / ZPX));
                    Report1.SetParameterValue("sJm", (mDanePodstawowe.szJm / ZPX));
                    Drukuj(cWydrukTyp.TYP_PODGLAD);
                }
                catch (Exception)
                {

                }

            

        }


        public void oblicz()
        {
            // Text columns hold name, index, VAT code and unit. Eight decimal columns hold net and
            // gross prices for each of the four price levels A to D.
            DataTable dataTable = new DataTable("wyniki");
            ds_dane.Tables.Add(dataTable);
            dataTable.Columns.Add("nazwa");
            dataTable.Columns.Add("indeks");
            dataTable.Columns.Add("vat");
            dataTable.Columns.Add("jm");
            dataTable.Columns.Add("nettoA", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("bruttoA", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("nettoB", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("bruttoB", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("nettoC", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("bruttoC", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("nettoD", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("bruttoD", System.Type.GetType("System.Decimal"));


            IZestawRekordowService zestawRekordowService;
            // Seeding the list with -1 keeps the IN clause from being empty when ListaId adds
            // nothing.
            string lista_id = "-1";
            lista_id += obj.ListaId();
            // Only goods with status 0 are read, sorted by name. The VAT reference is joined from
            // slownik so its code arrives as kods, and the left join keeps goods that have no
            // matching slownik row.
            zestawRekordowService = new ZestawRekordowService("SELECT towar.*, slownik.kod as kods, slownik.wartosc  as wartoscs FROM towar LEFT JOIN slownik ON towar.vat = slownik.id where towar.status=0 and towar.id in (" + lista_id + ") order by towar.nazwa;");
            zestawRekordowService.pierwszyRekord();
            while (!zestawRekordowService.czyKoniec())
            {
                DataRow dataRow = dataTable.NewRow();
                if (nazwa)
                {
                    dataRow["nazwa"] = zestawRekordowService.wartoscTekstowa("nazwa");
                }

                if (kod)
                {
                    dataRow["indeks"] = zestawRekordowService.wartoscTekstowa("indeks");
                }

                // VAT code and unit are filled for every row regardless of the flags.
                dataRow["vat"] = zestawRekordowService.wartoscTekstowa("kods");
                dataRow["jm"] = zestawRekordowService.wartoscTekstowa("jm");
                // Level A net and gross come from cena and cenab; levels B, C and D use the same
                // columns with suffixes 2, 3 and 4.
                if (cenaA && netto)
                {
                    dataRow["nettoA"] = zestawRekordowService.wartoscDziesietna("cena");
                }

                if (cenaA && brutto)
                {
                    dataRow["bruttoA"] = zestawRekordowService.wartoscDziesietna("cenab");
                }

                if (cenaB && netto)
                {
                    dataRow["nettoB"] = zestawRekordowService.wartoscDziesietna("cena2");
                }

                if (cenaB && brutto)
                {
                    dataRow["bruttoB"] = zestawRekordowService.wartoscDziesietna("cenab2");
                }

                if (cenaC && netto)
                {
                    dataRow["nettoC"] = zestawRekordowService.wartoscDziesietna("cena3");
                }

                if (cenaC && brutto)
                {
                    dataRow["bruttoC"] = zestawRekordowService.wartoscDziesietna("cenab3");
                }

                if (cenaD && netto)
                {
                    dataRow["nettoD"] = zestawRekordowService.wartoscDziesietna("cena4");
                }

                if (cenaD && brutto)
                {
                    dataRow["bruttoD"] = zestawRekordowService.wartoscDziesietna("cenab4");
                }

                dataTable.Rows.Add(dataRow);
                // Advancing at the end of the loop body is what moves czyKoniec towards the end of
                // the result.
                zestawRekordowService.nastepnyRekord();
            }
        }
    }
}
