/*
 * Shows a Windows Forms page setup dialog for one page of a FastReport report and writes the
 * user's choices back into that page. The page's orientation, paper size and margins are held in
 * millimetres. They are converted to hundredths of an inch in a new PrintDocument's default page
 * settings, which the dialog then edits. After OK, the edited values are converted back and stored
 * on the same ReportPage. A null or empty report, a page that is not a ReportPage, or a cancelled
 * dialog leaves the report unchanged.
 */
using FastReport;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    internal static class FastReportPageSetup
    {
        public static void ShowPageSetup(Report report, int pageIndex = 0)
        {
            if (report == null || report.Pages.Count == 0) return;

            // An index outside the page list falls back to the first page instead of failing.
            if (pageIndex < 0 || pageIndex >= report.Pages.Count) pageIndex = 0;
            var page = report.Pages[pageIndex] as FastReport.ReportPage;
            if (page == null) return;

            var doc = new PrintDocument();
            var ps = doc.DefaultPageSettings;




            // Orientacja
            ps.Landscape = page.Landscape;

            // Rozmiar strony (FR page size w mm -> konwersja do 1/100 cala)
            int targetWidth = 0, targetHeight = 0;
            if (!ps.Landscape)
            {
                // Millimetres to hundredths of an inch is mm * 10 / 2.54. For example, a 210 mm
                // width gives 826.77, which rounds to 827, and 297 mm gives 1169.
                targetWidth = (int)Math.Round(page.PaperWidth * 10 / 2.54);
                targetHeight = (int)Math.Round(page.PaperHeight * 10 / 2.54);
            }
            else
            {
                // w landscape zamienione
                targetHeight = (int)Math.Round(page.PaperWidth * 10 / 2.54);
                targetWidth = (int)Math.Round(page.PaperHeight * 10 / 2.54);
            }

            // znajdź najbliższy PaperSize w drukarce/ sterowniku
            PaperSize chosen = null;
            foreach (PaperSize ps2 in doc.PrinterSettings.PaperSizes)
            {
                // A driver paper size matches when both sides are within 5 hundredths of an inch
                // of the target, and the first match wins. For example, a target of 827 x 1169
                // matches an entry of 826 x 1170.
                if (Math.Abs(ps2.Width - targetWidth) <= 5 && Math.Abs(ps2.Height - targetHeight) <= 5)
                {
                    chosen = ps2;
                    break;
                }
            }

            // jeżeli nie znaleziono, spróbuj ustawić bez PaperSize (będzie "Custom" po użyciu PageSettings)
            try
            {
                // With no matching size, a custom size is built from the target. If either
                // assignment throws, the exception is swallowed and the default paper size stays.
                if (chosen != null)
                    ps.PaperSize = chosen;
                else
                    ps.PaperSize = new PaperSize("Custom", targetWidth, targetHeight);
            }
            catch { }

            // Marginesy (mm -> 1/100 cala, jak rozmiar strony)
            ps.Margins = new Margins(
                (int)Math.Round(page.LeftMargin * 10 / 2.54),
                (int)Math.Round(page.RightMargin * 10 / 2.54),
                (int)Math.Round(page.TopMargin * 10 / 2.54),
                (int)Math.Round(page.BottomMargin * 10 / 2.54));


            // Przypisz PageSettings spowrotem do dokumentu (ważne przy niektórych sterownikach)
            doc.DefaultPageSettings = ps;

            // Pokaż PageSetupDialog i pozwól użytkownikowi edytować
            var psd = new PageSetupDialog
            {
                Document = doc,
                AllowMargins = true,
                AllowOrientation = true,
                AllowPaper = true
            };



            using (psd)
            {
                // The dialog edits doc.DefaultPageSettings, so only after OK are the values read
                // from it written to the page.
                if (psd.ShowDialog() == DialogResult.OK)
                {
                    // Wyciągnij zaktualizowane ustawienia
                    var resultPs = doc.DefaultPageSettings;

                    // Aktualizuj raport
                    page.Landscape = resultPs.Landscape;
                    // Back to whole millimetres by dividing by 3.937008 and rounding. For example,
                    // 827 / 3.937008 = 210.06, which gives 210.
                    float newW = (float)Math.Round(resultPs.PaperSize.Width / 3.937008f);
                    float newH = (float)Math.Round(resultPs.PaperSize.Height / 3.937008f);



                    // The same landscape swap as before: the sheet's width goes into PaperHeight
                    // and its height into PaperWidth.
                    if (!page.Landscape)
                    {
                        page.PaperWidth = newW;
                        page.PaperHeight = newH;
                    }
                    else
                    {
                        page.PaperWidth = newH;
                        page.PaperHeight = newW;
                    }


                    // Margins are divided by 3.90 and rounded to one decimal. For example, 39
                    // gives 10.0.
                    page.LeftMargin = (float)Math.Round(resultPs.Margins.Left / 3.90, 1);
                    page.RightMargin = (float)Math.Round(resultPs.Margins.Right / 3.90, 1);
                    page.TopMargin = (float)Math.Round(resultPs.Margins.Top / 3.90, 1);
                    page.BottomMargin = (float)Math.Round(resultPs.Margins.Bottom / 3.90, 1);






                }
            }
        }
    }
}
