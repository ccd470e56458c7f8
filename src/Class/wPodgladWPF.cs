/*
 * Base WPF user control for FastReport print previews. Derived controls fill Report1 with data and
 * parameters, and this code handles preview, printing, export and remembering page setup. Settings
 * live in mDanePodstawowe.oSettings under keys made of a fixed prefix plus nazwaFormy, stored per
 * user id. This lets each preview form keep its own printer, paper size, orientation, margins and
 * zoom. OnLoaded creates Report1 and _PDoc before anything else reads them; UstawieniaWygladu then
 * applies the stored setup, and closing the host writes it back. Tabela and WarunekDat build
 * parameterised queries, NaglowekZestawienia sets the header parameters, and Wykonaj registers the
 * data and then prints or shows the report.
 */
using FastReport;
using FastReport.Utils;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Drawing.Printing;




namespace ZaldeVel.Class
{
    /// <summary>
    /// Interaction logic for wPodgladWPF.xaml
    /// </summary>
    abstract partial class wPodgladWPF : System.Windows.Controls.UserControl, IWpfChildFormAware
    {
        /// <summary>
        /// Company whose name, address and NIP NaglowekZestawienia writes into the "firma"
        /// parameter, so it must be set before that call.
        /// </summary>
        internal cFirma Firma;
        /// <summary>
        /// Suffix appended to every settings key, which keeps each preview form's stored setup
        /// apart from the others.
        /// </summary>
        protected string nazwaFormy;
        /// <summary>
        /// Filled by UstawieniaWygladu from the report object "Page1" and null until then. Both
        /// save methods skip all work while it is null.
        /// </summary>
        protected FastReport.ReportPage page;

        /// <summary>
        /// Built by NazwaPliku and offered as the default file name in every export dialog.
        /// </summary>
        protected string m_nazwaPliku; //nazwa pliku zapisywanego na dysk
        protected System.Drawing.Printing.Margins mar;

        /// <summary>
        /// Zamkniecie hosta z kontrolkami z biblioteki FastReport
        /// </summary>
        public Action CloseHost { get; set; }

        /// <summary>
        /// Nothing happens when the host loads; FastReport setup runs in OnLoaded instead.
        /// </summary>
        public void OnHostLoaded()
        {
        }

        public bool OnHostClosing()
        {
            return false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="nazwa_obiektu"></param>
        internal wPodgladWPF(string nazwa_obiektu)
        {
            // Subscribed in the constructor so the Escape, F12, F9 and Ctrl+P shortcuts work in
            // every derived preview.
            KeyDown += UserControl_KeyDown;
            // The name becomes the key suffix for all stored settings of this preview.
            nazwaFormy = nazwa_obiektu;
        }



        /// <summary>
        /// Metoda zapisujaca ustawienia strony i druku po zamknieciu hosta
        /// </summary>
        public virtual void OnHostClosed()
        {
            // Margins are saved first and print settings second. Each method calls SaveWriter
            // itself, and each does nothing while page is still null.
            ZapiszUstawieniaMarginesowStrony();
            ZapiszUstawienieDruku();
        }




        /// <summary>
        /// Metoda przygotowuje komponenty FastReport do użycia
        /// </summary>
        private void InitializeFastReportControls()
        {
            // Without the preview control, Report1 and _PDoc stay unset, so later code that uses
            // them must tolerate null.
            if (PreviewControl1 == null) return;

            // Inicjalizacja kontrolek FastReport
            // Wykonaj to przed wywołaniem ustawień innych
            Report1 = new Report();

            // _PDoc supplies the default printer name and paper size for UstawieniaWygladu, and
            // receives the chosen paper size in btUstawienia_Click.
            _PDoc = new System.Drawing.Printing.PrintDocument();
            _PDoc.OriginAtMargins = true;

            // Ustawienia dla FastReport
            Report1.WpfPreview = PreviewControl1;

            // Podłączenie eventów
            PreviewControl1.PageChanged += PreviewControl1_PageChanged;
        }

        /// <summary>
        /// Zdarzenie przy zmianie strony w oknie podgladu wydruku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewControl1_PageChanged(object sender, EventArgs e)
        {
            // Keeps the page-number box in step with the page currently shown in the preview.
            if (tbPageNo != null && PreviewControl1 != null)
            {
                tbPageNo.Text = PreviewControl1.PageNo.ToString();
            }
        }

        /// <summary>
        /// Zapis ustawien widoku na kontrolce podgladu ostatnio uzytkowanej
        /// </summary>
        protected void ZapiszUstawieniaMarginesowStrony()
        {
            if (page != null)
            {
                // Margins are stored multiplied by 10, and UstawieniaWygladu divides by 10 on
                // reading. For example, a 12.5 margin is stored as 125.
                mDanePodstawowe.oSettings.Zapisz("lewymargin" + nazwaFormy, page.LeftMargin * 10.0f, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("prawymargin" + nazwaFormy, page.RightMargin * 10.0f, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("goramargin" + nazwaFormy, page.TopMargin * 10.0f, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("dolmargin" + nazwaFormy, page.BottomMargin * 10.0f, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Zapis ustawien druku z ostatnio uzywanych okien podgladu wydruku
        /// </summary>
        protected void ZapiszUstawienieDruku()
        {
            if (page != null && Report1 != null && PreviewControl1 != null)
            {
                // The printer name is read from Report1, not from _PDoc.
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, Report1.PrintSettings.Printer, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy + "landscape", page.Landscape, mDanePodstawowe.idUzytkownik);
                // 3.93700787 equals 100 / 25.4, which converts millimetres to the hundredths of an
                // inch used by System.Drawing PaperSize. For example, 210 × 297 mm is stored as
                // 827 × 1169.
                double PixelsPerMm = 3.93700787;
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy + "PaperSizeW", (int)Math.Round(page.PaperWidth * PixelsPerMm), mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy + "PaperSizeH", (int)Math.Round(page.PaperHeight * PixelsPerMm), mDanePodstawowe.idUzytkownik);
                // Read back on the next load by OdczytanieZoomNaPodgladzieWydruku.
                mDanePodstawowe.oSettings.Zapisz("drukzoom" + nazwaFormy, PreviewControl1.Zoom, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Odczyt ustawien widoku na kontrolce podgladu ostatnio uzytkowanej
        /// </summary>
        protected void UstawieniaWygladu()
        {
            try
            {
                // If no object named "Page1" exists, page is null and the first use of page below
                // throws; the outer catch then handles it.
                page = (ReportPage)Report1.FindObject("Page1");

                // The default printer of _PDoc is used unless a non-empty printer name is stored
                // for this form.
                var drukarka = _PDoc.PrinterSettings.PrinterName;
                // zapamietanie zestawu drukarki
                if (!string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("druk" + nazwaFormy, mDanePodstawowe.idUzytkownik)))
                {
                    drukarka = mDanePodstawowe.oSettings.CzyJest("druk" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }

                var rozmiarpapieru = _PDoc.DefaultPageSettings.PaperSize;
                // The stored paper size replaces the default only when both width and height are
                // positive. A missing or zero value keeps the default size.
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("druk" + nazwaFormy + "PaperSizeW", mDanePodstawowe.idUzytkownik) > 0 && mDanePodstawowe.oSettings.CzyJestCalkowita("druk" + nazwaFormy + "PaperSizeH", mDanePodstawowe.idUzytkownik) > 0)
                {
                    rozmiarpapieru = new System.Drawing.Printing.PaperSize("", mDanePodstawowe.oSettings.CzyJestCalkowita("druk" + nazwaFormy + "PaperSizeW", mDanePodstawowe.idUzytkownik), mDanePodstawowe.oSettings.CzyJestCalkowita("druk" + nazwaFormy + "PaperSizeH", mDanePodstawowe.idUzytkownik));
                }
                var położeniepoziom = mDanePodstawowe.oSettings.CzyJestLogiczna("druk" + nazwaFormy + "landscape", mDanePodstawowe.idUzytkownik);

                // The printer must be chosen here, because the outer catch clears the stored name
                // if anything in this method fails.
                Report1.PrintSettings.Printer = drukarka;
                page.Landscape = położeniepoziom;
                double PixelsPerMm = 3.93700787;

                string dane = null;
                // lewy margines
                dane = mDanePodstawowe.oSettings.CzyJest("lewymargin" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                // Each margin is read the same way: the stored tenths become millimetres ("125"
                // gives 12.5), and a missing or unparsable value falls back to 10.
                try
                {
                    if (!string.IsNullOrEmpty(dane))
                    {
                        page.LeftMargin = Convert.ToSingle(dane) / 10.0f;
                    }
                    else
                    {
                        page.LeftMargin = 10f;
                    }
                }
                catch
                {
                    page.LeftMargin = 10f;
                }

                // prawy margines
                dane = mDanePodstawowe.oSettings.CzyJest("prawymargin" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                try
                {
                    if (!string.IsNullOrEmpty(dane))
                    {
                        page.RightMargin = Convert.ToSingle(dane) / 10.0f;
                    }
                    else
                    {
                        page.RightMargin = 10f;
                    }
                }
                catch
                {
                    page.RightMargin = 10f;
                }

                // gorny margines
                dane = mDanePodstawowe.oSettings.CzyJest("goramargin" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                try
                {
                    if (!string.IsNullOrEmpty(dane))
                    {
                        page.TopMargin = Convert.ToSingle(dane) / 10.0f;
                    }
                    else
                    {
                        page.TopMargin = 10f;
                    }
                }
                catch
                {
                    page.TopMargin = 10f;
                }

                // dolny margines
                dane = mDanePodstawowe.oSettings.CzyJest("dolmargin" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                try
                {
                    if (!string.IsNullOrEmpty(dane))
                    {
                        page.BottomMargin = Convert.ToSingle(dane) / 10.0f;
                    }
                    else
                    {
                        page.BottomMargin = 10f;
                    }
                }
                catch
                {
                    page.BottomMargin = 10f;
                }
                // The paper size is converted back from hundredths of an inch to millimetres and
                // rounded. For example, 827 / 3.937 ≈ 210.06 gives 210.
                page.PaperWidth = (float)Math.Round(rozmiarpapieru.Width / PixelsPerMm);
                page.PaperHeight = (float)Math.Round(rozmiarpapieru.Height / PixelsPerMm);
                // Printable width is the paper width minus the side margins, multiplied by 3.78.
                // For example, (210 − 10 − 10) × 3.78 = 718.2 gives 718.
                int sSzerokoscStrony = (int)Math.Round(((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f));
                Report1.SetParameterValue("sSzerokoscStrony", sSzerokoscStrony); // Szerokość strony (dla plików PDF)
            }
            catch
            {
                // Any failure clears the stored printer name, so the next load falls back to the
                // default printer of _PDoc.
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Metoda wykonywana podczas aktywacji okna raportu FastReport
        /// </summary>
        protected void OnLoaded()
        {
            // Inicjalizacja komponentów FastReport
            InitializeFastReportControls();

            // Export buttons are enabled only when PRO is above zero.
            if (mDanePodstawowe.PRO > 0)
            {
                btnWord.IsEnabled = true;
                btnExcel.IsEnabled = true;
                btnPdf.IsEnabled = true;
                btnHtml.IsEnabled = true;
            }
            else
            {
                btnWord.IsEnabled = false;
                btnExcel.IsEnabled = false;
                btnPdf.IsEnabled = false;
                btnHtml.IsEnabled = false;
            }

            try
            {

                //określenie konkretnie wydruku
                Report1.PrintSettings.ShowDialog = false;

                Report1.WpfPreview = PreviewControl1;

            }
            catch (Exception ex)
            {
                // The error is shown to the user, then settings are still written.
                cFunkcje.OknoWiadomosciBlad(ex.Message);
                mDanePodstawowe.oSettings.SaveWriter();
            }
            btnPrint.Focus();

            try
            {
                // The zoom is read only after InitializeFastReportControls, when the preview
                // control exists. Failures here and in the icon setup are ignored.
                OdczytanieZoomNaPodgladzieWydruku();
                IkonyNaPrzyciskach();
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Wynik zapytania jako tabela wydruku o podanej nazwie. Wartości trafiają do zapytania jako
        /// parametry pozycyjne "?" (MySQL i Access).
        /// </summary>
        protected static System.Data.DataTable Tabela(string nazwa, string sql, List<object> wartosci)
        {
            // A MySql value of 1 selects the MySQL connection; any other value selects the Mdb
            // connection. The connection is opened when needed and left open.
            System.Data.Common.DbCommand cmd = mDanePodstawowe.MySql == 1
                ? (System.Data.Common.DbCommand)mDanePodstawowe.mDB.podajPolaczenieMySql().CreateCommand()
                : mDanePodstawowe.mDB.podajPolacznieMdb().CreateCommand();
            if (cmd.Connection.State != System.Data.ConnectionState.Open) cmd.Connection.Open();
            cmd.CommandText = sql;
            // Parameters are added without names in list order, so the list must follow the order
            // of the "?" marks in sql.
            foreach (object w in wartosci)
            {
                var p = cmd.CreateParameter();
                p.Value = w;
                cmd.Parameters.Add(p);
            }
            // The table takes nazwa as its TableName, which is how it can be told apart inside the
            // DataSet passed to Wykonaj.
            var t = new System.Data.DataTable(nazwa);
            using (var r = cmd.ExecuteReader()) t.Load(r);
            return t;
        }

        /// <summary>
        /// Warunek " and pole>=? and pole<=?" dla niepustych dat (tekst daty z okna wydruku);
        /// wartości dopisuje do listy parametrów.
        /// </summary>
        protected static string WarunekDat(string pole, string od, string doDnia, List<object> wartosci)
        {
            // Returns "" and adds nothing when both dates are empty. Only the dates travel as
            // parameters; pole goes into the SQL text as given.
            string w = "";
            // Both bounds are inclusive and compare date only, with time dropped. For example,
            // when only od is given the result is " and pole>=?" with one value added. Text that
            // Convert.ToDateTime cannot parse throws.
            if (!string.IsNullOrEmpty(od)) { w += " and " + pole + ">=?"; wartosci.Add(Convert.ToDateTime(od).Date); }
            if (!string.IsNullOrEmpty(doDnia)) { w += " and " + pole + "<=?"; wartosci.Add(Convert.ToDateTime(doDnia).Date); }
            return w;
        }

        /// <summary>
        /// Parametry nagłówka zestawień: dane firmy, tytuł (też nazwa pliku) i przedział dat.
        /// </summary>
        protected void NaglowekZestawienia(string tytul, string od, string doDnia)
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            // The company block has four lines. The EU prefix and its trailing space appear only
            // when the prefix is non-empty.
            Report1.SetParameterValue("firma", Firma.nazwa + "\n" + Firma.ulicaPelna + "\n" + Firma.kodPocztowy + " " + Firma.miejscowosc + "\nNIP: " + (string.IsNullOrEmpty(Firma.nipPrefixUE) ? "" : Firma.nipPrefixUE + " ") + Firma.nip);
            Report1.SetParameterValue("zestawienie", tytul);
            // The title also becomes the default export file name.
            NazwaPliku(tytul);
            // Each bound appears only when present. For example, with only doDnia set the
            // parameter reads "do dnia " followed by that text.
            Report1.SetParameterValue("przedzial", (string.IsNullOrEmpty(od) ? "" : "Od dnia " + od + " ") + (string.IsNullOrEmpty(doDnia) ? "" : "do dnia " + doDnia));
        }

        /// <summary>
        /// Przygotowanie raportu z ds i wydruk lub podgląd.
        /// </summary>
        protected void Wykonaj(System.Data.DataSet ds, cWydrukTyp typ)
        {
            // Data must be registered before Prepare. TYP_DRUKUJ prints, and every other type
            // shows the prepared report in the preview.
            Report1.RegisterData(ds);
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ)
                Report1.Print();
            else
                Report1.ShowPrepared();
        }

        /// <summary>
        /// Ustaw nazwę pliku
        /// </summary>
        protected void NazwaPliku(string nazwa)
        {
            // Spaces and path characters become "_" and quotes are dropped. A double backslash is
            // replaced first, so it turns into a single "_". For example, "Sprzedaz 1/2" gives
            // "Sprzedaz_1_2".
            m_nazwaPliku = nazwa.ToString().Trim().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace("\\", "_").Replace("'", "").Replace("\"", "");
            try
            {
                // Errors while setting the report file name are ignored, and the cleaned name
                // remains in m_nazwaPliku.
                PreviewControl1.Report.FileName = m_nazwaPliku;
            }
            catch { }
        }

        protected virtual void btUstawienia_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The click does nothing until the preview, _PDoc, page and Report1 are all ready.
            if (PreviewControl1 == null || _PDoc == null || page == null || Report1 == null) return;

            try
            {
                // Wywołanie okna ustawień wydruku FastReport
                FastReportPageSetup.ShowPageSetup(Report1, 0);

                // Ustaw szerokość strony w parametrze raportu
                int sSzerokoscStrony = (int)Math.Round(((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f));
                _PDoc.DefaultPageSettings.Landscape = page.Landscape;
                double PixelsPerMm = 3.93700787;
                System.Drawing.Printing.PaperSize rozmiarpapieru = null;
                // Portrait builds the size as width × height, and landscape swaps the two before
                // passing them to PaperSize.
                if (page.Landscape == false)
                {
                    rozmiarpapieru = new System.Drawing.Printing.PaperSize("", (int)Math.Round(page.PaperWidth * PixelsPerMm), (int)Math.Round(page.PaperHeight * PixelsPerMm));
                }
                else
                {
                    rozmiarpapieru = new System.Drawing.Printing.PaperSize("", (int)Math.Round(page.PaperHeight * PixelsPerMm), (int)Math.Round(page.PaperWidth * PixelsPerMm));
                }

                _PDoc.DefaultPageSettings.PaperSize = rozmiarpapieru;

                // Zapisz ustawienia
                ZapiszUstawieniaMarginesowStrony();
                ZapiszUstawienieDruku();

                // Ustaw szerokość strony w parametrze raportu
                Report1.SetParameterValue("sSzerokoscStrony", sSzerokoscStrony);
                // The report is prepared again so the preview shows the new page layout and width
                // parameter.
                Report1.Prepare();
                Report1.ShowPrepared();
            }
            catch (Exception ex)
            {
                FastReport.Utils.FRMessageBox.Error("Błąd podczas ustawiania strony: " + ex.Message);
            }
        }



        /// <summary>
        /// Wstawienie ikon graficznych na przyciski
        /// </summary>
        private void IkonyNaPrzyciskach()
        {
            // A missing image element on the print button is ignored.
            try
            {
                (btnPrint.FindName("btnPrintImage") as System.Windows.Controls.Image).Source = cFunkcje.IconaToBitmapSource("icon_drukuj");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Nowa metoda pokazująca raport z podglądem FastReport WPFPreview
        /// </summary>
        public void ShowReport(FastReport.Report report)
        {
            // Does nothing when there is no report or no preview control.
            if (report == null || PreviewControl1 == null) return;

            // Prepares the given report asynchronously into the preview, independent of Report1.
            report.PrepareAsync(PreviewControl1);
        }

        protected virtual void btnPrint_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // When printer choice is on, cancelling the dialog aborts printing. ShowDialog is
                // set false afterwards so Print does not ask a second time.
                if (mDanePodstawowe.WyborDrukarki) //wybór drukarki do wydrukowania
                {
                    Report1.PrintSettings.ShowDialog = false;
                    if (!Report1.ShowPrintDialog(out var ps))
                    {
                        return;
                    }
                    Report1.PrintSettings.ShowDialog = false;
                }
                else
                {
                    Report1.PrintSettings.ShowDialog = false;  // nie pytaj się o drukarkę
                }
                // Prints through the preview control.
                PreviewControl1.Print();
            }
            catch
            {
                // On failure, the stored printer is cleared and Report1 switches to the system
                // default printer. Printing is then tried once more the same way, and only a
                // second failure is shown to the user.
                try
                {
                    mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                    mDanePodstawowe.oSettings.SaveWriter();

                    if (Report1 == null || PreviewControl1 == null) return;
                    Report1.PrintSettings.Printer = new PrinterSettings().PrinterName;

                    if (mDanePodstawowe.WyborDrukarki) //wybór drukarki do wydrukowania
                    {
                        Report1.PrintSettings.ShowDialog = false;
                        if (!Report1.ShowPrintDialog(out var ps))
                        {
                            return;
                        }
                        Report1.PrintSettings.ShowDialog = false;
                    }
                    else
                    {
                        Report1.PrintSettings.ShowDialog = false;  // nie pytaj się o drukarkę
                    }
                    PreviewControl1.Print();
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciBlad(ex.Message);
                }
            }
        }

        protected virtual void btnPdf_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            zapiszPDF();
        }

        /// <summary>
        /// Zapis raportu do formatu Pdf
        /// </summary>
        protected virtual void zapiszPDF()
        {
            // Does nothing unless PRO is above zero.
            if (mDanePodstawowe.PRO > 0)
            {
                try
                {
                    SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                    SaveFileDialog1.FileName = m_nazwaPliku;
                    SaveFileDialog1.Filter = "Plik pdf|*.pdf";
                    // A missing stored folder leaves the dialog at its default directory.
                    try
                    {
                        SaveFileDialog1.InitialDirectory = mDanePodstawowe.oSettings.Items["sciezka_pdf"].ToString();
                    }
                    catch
                    {
                        //do nothing
                    }
                    if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The wait cursor is reset on success and also in the catch, so a failed
                        // export does not leave it stuck.
                        System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                        FastReport.Export.Pdf.PDFExport pdf = new FastReport.Export.Pdf.PDFExport();

                        // Exports the report currently held by the preview control, which may
                        // differ from Report1 if ShowReport was used.
                        PreviewControl1.Report.Export(pdf, SaveFileDialog1.FileName);
                        // Remembers the chosen folder for the next PDF export.
                        mDanePodstawowe.oSettings.Items["sciezka_pdf"] = System.IO.Path.GetDirectoryName(SaveFileDialog1.FileName.ToString());
                        mDanePodstawowe.oSettings.SaveWriter();
                        System.Windows.Input.Mouse.OverrideCursor = null;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Input.Mouse.OverrideCursor = null;
                    cFunkcje.OknoWiadomosciBlad("Nie można zapisać pliku PDF. " + ex.Message);
                }
            }
        }

        protected virtual void btnHtml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Unlike zapiszPDF, no PRO check is made in this method.
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.FileName = m_nazwaPliku;
                SaveFileDialog1.Filter = "Plik HTML|*.html";
                try
                {
                    SaveFileDialog1.InitialDirectory = mDanePodstawowe.oSettings.Items["sciezka_html"].ToString();
                }
                catch
                {
                    //do nothing
                }
                if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    FastReport.Export.Html.HTMLExport HTML = new FastReport.Export.Html.HTMLExport();
                    // Produces one HTML file with pictures embedded, no subfolder and no page
                    // navigator.
                    HTML.SubFolder = false;
                    HTML.SinglePage = true;
                    HTML.EmbedPictures = true;
                    HTML.Navigator = false;
                    PreviewControl1.Report.Export(HTML, SaveFileDialog1.FileName);
                    mDanePodstawowe.oSettings.Items["sciezka_html"] = System.IO.Path.GetDirectoryName(SaveFileDialog1.FileName.ToString());
                    mDanePodstawowe.oSettings.SaveWriter();
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
            catch
            {
                // Errors are swallowed after the cursor is reset, with no message to the user.
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        protected virtual void btnExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.FileName = m_nazwaPliku;
                SaveFileDialog1.Filter = "Plik Excel|*.xlsx";
                try
                {
                    SaveFileDialog1.InitialDirectory = mDanePodstawowe.oSettings.Items["sciezka_excel"].ToString();
                }
                catch
                {
                    //do nothing
                }
                if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    // Exports to .xlsx and remembers the folder under "sciezka_excel".
                    FastReport.Export.OoXML.Excel2007Export Excel = new FastReport.Export.OoXML.Excel2007Export();
                    PreviewControl1.Report.Export(Excel, SaveFileDialog1.FileName);
                    mDanePodstawowe.oSettings.Items["sciezka_excel"] = System.IO.Path.GetDirectoryName(SaveFileDialog1.FileName.ToString());
                    mDanePodstawowe.oSettings.SaveWriter();
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
            catch (Exception)
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        protected virtual void btnWord_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.FileName = m_nazwaPliku;
                SaveFileDialog1.Filter = "Plik Word|*.docx";
                try
                {
                    SaveFileDialog1.InitialDirectory = mDanePodstawowe.oSettings.Items["sciezka_word"].ToString();
                }
                catch
                {
                    //do nothing
                }
                if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    // Exports to .docx and remembers the folder under "sciezka_word".
                    FastReport.Export.OoXML.Word2007Export Word = new FastReport.Export.OoXML.Word2007Export();
                    PreviewControl1.Report.Export(Word, SaveFileDialog1.FileName);
                    mDanePodstawowe.oSettings.Items["sciezka_word"] = System.IO.Path.GetDirectoryName(SaveFileDialog1.FileName.ToString());
                    mDanePodstawowe.oSettings.SaveWriter();
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
            catch
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Odczytanie musialo byc wykonane w tym miejscu, poniewaz wczesniej nie udawalo sie wczytac tych ustawien
        /// </summary>
        private void OdczytanieZoomNaPodgladzieWydruku()
        {
            if (PreviewControl1 != null)
            {
                // A stored zoom of zero is treated as "not stored" and leaves the preview's zoom
                // unchanged.
                if (mDanePodstawowe.oSettings.CzyJestDzisietna("drukzoom" + nazwaFormy, mDanePodstawowe.idUzytkownik) != 0)
                {
                    PreviewControl1.Zoom = (float)mDanePodstawowe.oSettings.CzyJestDzisietna("drukzoom" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
            }
        }

        virtual protected void UserControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Escape:
                    {
                        // Escape closes whatever window hosts this control, if there is one.
                        Window parentWindow = Window.GetWindow(this);
                        parentWindow?.Close();
                        break;
                    }
                case System.Windows.Input.Key.F12:
                    {
                        // F12 prints directly, with no printer-choice dialog and no fallback
                        // printer.
                        PreviewControl1?.Print();
                        break;
                    }
                // F9 is accepted when PRO is zero or above, but zapiszPDF still does nothing
                // unless PRO is above zero.
                case System.Windows.Input.Key.F9 when mDanePodstawowe.PRO >= 0:
                    {
                        zapiszPDF();
                        break;
                    }
            }

            // Na tym panelu CTRL:P drukuje
            if (e.Key == System.Windows.Input.Key.P && (Keyboard.Modifiers == ModifierKeys.Control))
            {
                try
                {
                    // Ctrl+P follows the same printer-choice steps as btnPrint_Click, but without
                    // the default-printer retry. Errors are swallowed.
                    if (Report1 == null || PreviewControl1 == null) return;
                    if (mDanePodstawowe.WyborDrukarki) //wybór drukarki do wydrukowania
                    {
                        Report1.PrintSettings.ShowDialog = false;
                        if (!Report1.ShowPrintDialog(out var ps))
                        {
                            return;
                        }
                        Report1.PrintSettings.ShowDialog = false;
                    }
                    else
                    {
                        Report1.PrintSettings.ShowDialog = false;  // nie pytaj się o drukarkę
                    }
                    PreviewControl1.Print();
                }
                catch
                {
                    // do nothing
                }
            }
        }
    }
}
