/*
 * Adds the export, page-setup, keyboard, e-mail and template/language handlers to the document
 * preview, and saves the chosen language and template when the host closes. The Excel, HTML and
 * Word handlers export PreviewControl2.Report under a "_kopia" file name, but only when iloscKopii
 * is positive and either BezOryginal is off or the document type's short code is "WZ". Template
 * and language changes, like page setup, reload the template with WczytajSzablon and then redraw
 * with Podglad. Email changes _Oryginal and iloscKopii before calling Podglad_W, so it alters
 * state that the other handlers read.
 */
using ZaldeVel.Class;
using System;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Sprzedaz;
using FastReport;
using FastReport.Export.Pdf;

namespace ZaldeVel.Sprzedaz
{
    partial class wDokumentWPF : wPodgladWPF
    {
        protected cDok dok;
        /// <summary>
        /// While this is false, both SelectionChanged handlers do nothing, so filling the combos
        /// during loading does not start a reload.
        /// </summary>
        bool poWczytaniu = false; //czy procedura ładowania zakończona
        int _Oryginal;
        /// <summary>
        /// The export handlers write files only when this is above zero, and Email sets it to 0
        /// before building its preview.
        /// </summary>
        int iloscKopii;

        /// <summary>
        /// Page setup passes Report2 the same sSzerokoscStrony value as Report1.
        /// </summary>
        internal FastReport.Report Report2;

        protected Translate.Tlumaczenie tlumaczenie;

        protected ComboBox cbJezyk;
        protected ComboBox cbSzablon;

        /// <summary>
        /// Both fields are filled from the combo selections and saved per user in OnHostClosed.
        /// </summary>
        string jezyk = "";
        string szablonDok = "";

        protected override void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            cTypDok typ = new cTypDok(dok.typ);
            if (iloscKopii > 0)
            {
                // When BezOryginal is on, only documents whose type code is "WZ" get this extra
                // export.
                if (!mDanePodstawowe.BezOryginal || typ.Skrot == "WZ")
                {

                    try
                    {
                        System.Windows.Forms.SaveFileDialog SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                        SaveFileDialog.FileName = m_nazwaPliku + "_kopia";
                        SaveFileDialog.Filter = "Plik Excel|*.xlsx";
                        if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            FastReport.Export.OoXML.Excel2007Export excelExport1;
                            excelExport1 = new FastReport.Export.OoXML.Excel2007Export();
                            PreviewControl2.Report.Export(excelExport1, SaveFileDialog.FileName);
                            // If the export throws, the catch below resets the wait cursor and
                            // shows the error.
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    catch (Exception ex)
                    { mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default; cFunkcje.OknoWiadomosciBlad(ex.Message); }
                }
            }
            // The base handler runs every time, also when the gate blocks the export, the dialog
            // is cancelled or the export fails.
            base.btnExcel_Click(sender, e);
        }

        protected override void btnHtml_Click(object sender, RoutedEventArgs e)
        {
            cTypDok typ = new cTypDok(dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || typ.Skrot == "WZ")
                {

                    try
                    {
                        System.Windows.Forms.SaveFileDialog SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                        SaveFileDialog.FileName = m_nazwaPliku + "_kopia";
                        SaveFileDialog.Filter = "Plik HTML|*.html";
                        if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            FastReport.Export.Html.HTMLExport excelExport1;
                            excelExport1 = new FastReport.Export.Html.HTMLExport();
                            // These settings write one self-contained page with pictures embedded
                            // and no navigator or subfolder.
                            excelExport1.SubFolder = false;
                            excelExport1.SinglePage = true;
                            excelExport1.EmbedPictures = true;
                            excelExport1.Navigator = false;
                            PreviewControl2.Report.Export(excelExport1, SaveFileDialog.FileName);
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    catch (Exception ex)
                    { mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default; cFunkcje.OknoWiadomosciBlad(ex.Message); }
                }
            }
            base.btnHtml_Click(sender, e);
        }

        protected override void btUstawienia_Click(object sender, RoutedEventArgs e)
        {
            // If any of the preview, print document, page or report is missing, nothing happens.
            if (PreviewControl1 == null || _PDoc == null || page == null || Report1 == null) return;
            try
            {
                FastReportPageSetup.ShowPageSetup(Report1, 0);

                // The width inside the margins is scaled and rounded; for example, a 210 mm page
                // with 10 mm margins on each side gives 190 × 3.78 = 718.2, which rounds to 718.
                int iSzerokoscStrony = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f);

                    _PDoc.DefaultPageSettings.Landscape = page.Landscape;
                    // PaperWidth and PaperHeight are in millimetres, while PaperSize takes
                    // hundredths of an inch; for example, 210 × 3.937 rounds to 827.
                    double milimetry = 3.93700787;
                    PaperSize size;
                    // In landscape the width and height are swapped in the PaperSize, in addition
                    // to setting the Landscape flag.
                    if (!page.Landscape)
                        size = new PaperSize("", (int)Math.Round(page.PaperWidth * milimetry), (int)Math.Round(page.PaperHeight * milimetry));
                    else
                        size = new PaperSize("", (int)Math.Round(page.PaperHeight * milimetry), (int)Math.Round(page.PaperWidth * milimetry));
                _PDoc.DefaultPageSettings.PaperSize = size;

                    // The settings are saved and the width parameter is set on both reports before
                    // the template is reloaded and redrawn. Any error in the redraw or in the
                    // setup as a whole is swallowed.
                    ZapiszUstawieniaMarginesowStrony();
                    ZapiszUstawienieDruku();
                    Report1.SetParameterValue("sSzerokoscStrony", iSzerokoscStrony);
                    Report2.SetParameterValue("sSzerokoscStrony", iSzerokoscStrony);
                    WczytajSzablon();

                    try
                    {
                        Podglad();
                    }
                    catch
                    {

                    }
            }
            catch (Exception)
            {
            }
        }

        protected override void btnWord_Click(object sender, RoutedEventArgs e)
        {
            cTypDok typ = new cTypDok(dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || typ.Skrot == "WZ")
                {
                    try
                    {
                        System.Windows.Forms.SaveFileDialog SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                        SaveFileDialog.FileName = m_nazwaPliku + "_kopia";
                        SaveFileDialog.Filter = "Plik Word|*.docx";
                        if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            FastReport.Export.OoXML.Word2007Export rtfExport1;
                            rtfExport1 = new FastReport.Export.OoXML.Word2007Export();
                            PreviewControl2.Report.Export(rtfExport1, SaveFileDialog.FileName);
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    catch (Exception ex)
                    { mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default; cFunkcje.OknoWiadomosciBlad(ex.Message); }
                }
            }
            base.btnWord_Click(sender, e);
        }

        protected override void UserControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape closes the hosting window if one exists, F12 prints, and F9 makes a PDF only
            // when PRO is zero or more.
            switch (e.Key)
            {
                case System.Windows.Input.Key.Escape:
                    {
                        Window ok = Window.GetWindow(this);

                        if (ok != null)
                            ok.Close();

                        break;
                    }
                case System.Windows.Input.Key.F12:
                    {
                        Wydruk();
                        break;
                    }
                case System.Windows.Input.Key.F9:
                    if (mDanePodstawowe.PRO >= 0)
                        PDFw();
                    break;
            }

            // This is checked after the switch and needs Control alone, so Ctrl+Shift+P does not
            // print.
            if (e.Key == System.Windows.Input.Key.P && System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
            {
                Wydruk();
            }
        }

        /// <summary>
        /// Email builds the preview with _Oryginal = 1 and no copies, and it exports and sends only
        /// when Podglad_W returns true.
        /// </summary>
        public void Email()
        {

            try
            {


                _Oryginal = 1;
                iloscKopii = 0;

                if (Podglad_W())
                {
                    // The path is built from the TEMP environment variable with a "/" separator
                    // and reuses the same name on every call.
                    string nazwaPliku = System.Environment.GetEnvironmentVariable("TEMP") + "/" + m_nazwaPliku + ".pdf";
                    try
                    {
                        // The dialog is never shown; it only carries the file name into the
                        // export.
                        System.Windows.Forms.SaveFileDialog SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                        SaveFileDialog.FileName = nazwaPliku;
                        {
                            {
                                FastReport.Export.Pdf.PDFExport pdfExport1;
                                pdfExport1 = new FastReport.Export.Pdf.PDFExport();
                                // Unlike the other exports, this one uses PreviewControl1.Report.
                                PreviewControl1.Report.Export(pdfExport1, SaveFileDialog.FileName);
                            }
                        }
                    }
                    catch (Exception ex) { cFunkcje.OknoWiadomosciBlad(ex.Message); return; }

                    // The mail is sent only when the PDF export above succeeded.
                    SendMailOneAttachment(nazwaPliku, m_nazwaPliku + ".pdf");
                }
            }
            catch
            { }
        }

        void cbSzablon_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // Both combos are disabled during the reload so that neither can start a second reload
            // before the first one finishes.
            if (poWczytaniu) //czy procedura ładowania zakończona bo wyzwalany
            {
                cbSzablon.IsEnabled = false;
                cbJezyk.IsEnabled = false;

                // The item's ToString text becomes the template name that is passed on and later
                // saved.
                szablonDok = cbSzablon.SelectedItem.ToString();

                WczytajSzablon();
                try
                {
                    Podglad();
                }
                catch
                {

                }
                cbSzablon.IsEnabled = true;
                cbJezyk.IsEnabled = true;
            }
        }

        void cbJezyk_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            if (poWczytaniu) //czy procedura ładowania zakończona bo wyzwalany
            {
                cbJezyk.IsEnabled = false;
                cbSzablon.IsEnabled = false;

                // A new Tlumaczenie carries the chosen language into the template reload below.
                jezyk = cbJezyk.SelectedItem.ToString();
                tlumaczenie = new Translate.Tlumaczenie
                {
                    jezyk = jezyk
                };

                WczytajSzablon();
                try
                {
                    Podglad();
                }
                catch
                {

                }
                cbJezyk.IsEnabled = true;
                cbSzablon.IsEnabled = true;
            }
        }


        public override void OnHostClosed()
        {
            // The base close logic runs before the language and template are saved under the
            // current user's id.
            base.OnHostClosed();
            mDanePodstawowe.mParametry.Zapisz("druk_jezyk", jezyk, mDanePodstawowe.idUzytkownik);
            // The template "Wydruk odwrotne obciążenie" is never saved, so the previously stored
            // template stays in place.
            if (szablonDok != "Wydruk odwrotne obciążenie") mDanePodstawowe.mParametry.Zapisz("druk_szablon", szablonDok, mDanePodstawowe.idUzytkownik);
            // Odswiez runs after both saves, so it includes the values just written.
            mDanePodstawowe.mParametry.Odswiez();
        }
    }
}
