// Stand-in for FastReport .NET (Fast Reports Inc.), not the vendor's code.
// Only the members the program calls: the report keeps its template, the registered data and the
// parameters; Prepare renders them as plain text, which the preview shows, Print prints and an
// export writes to a file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Export;
using FastReport.Preview;

namespace FastReport
{
    public class Base
    {
        public string Name { get; set; }
    }

    public class ReportPage : Base
    {
        public bool Landscape { get; set; }
        public float PaperWidth { get; set; } = 210f;
        public float PaperHeight { get; set; } = 297f;
        public float LeftMargin { get; set; } = 10f;
        public float RightMargin { get; set; } = 10f;
        public float TopMargin { get; set; } = 10f;
        public float BottomMargin { get; set; } = 10f;
    }

    public enum PageRange { All, Current, PageNumbers }
    public enum PagesOnSheet { One, Two, Four, Eight }
    public enum PrintMode { Default, Split, Scale }
    public enum PrintPages { All, Odd, Even }

    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public string Printer { get; set; } = "";
        public int Copies { get; set; } = 1;
        public Duplex Duplex { get; set; } = Duplex.Default;
        public PageRange PageRange { get; set; }
        public string PageNumbers { get; set; } = "";
        public PagesOnSheet PagesOnSheet { get; set; }
        public int PaperSource { get; set; } = 7;
        public PrintMode PrintMode { get; set; }
        public float PrintOnSheetWidth { get; set; } = 210f;
        public float PrintOnSheetHeight { get; set; } = 297f;
        public int PrintOnSheetRawPaperSize { get; set; }
        public PrintPages PrintPages { get; set; }
        public bool PrintToFile { get; set; }
    }

    public class Report
    {
        private string szablon = "";
        private readonly List<DataSet> dane = new List<DataSet>();
        private readonly Dictionary<string, object> parametry = new Dictionary<string, object>();
        private string wynik;
        private IPreviewControl wpfPreview;

        public string FileName { get; set; } = "";
        public List<Base> Pages { get; } = new List<Base>();
        public PrintSettings PrintSettings { get; } = new PrintSettings();

        public Report()
        {
            WczytajStrony();
        }

        /// <summary>Podgląd WPF, któremu raport pokazuje swój wynik.</summary>
        public IPreviewControl WpfPreview
        {
            get { return wpfPreview; }
            set { wpfPreview = value; if (value != null) value.Report = this; }
        }

        /// <summary>Tekst przygotowanego raportu (po Prepare).</summary>
        public string PreparedText { get { return wynik ?? ""; } }

        public void Load(string fileName)
        {
            LoadFromString(File.ReadAllText(fileName, Encoding.UTF8));
            FileName = fileName;
        }

        public void LoadFromString(string s)
        {
            szablon = s ?? "";
            wynik = null;
            WczytajStrony();
        }

        /// <summary>Strony ReportPage z szablonu (nazwa, papier, marginesy w mm); bez nich jedna strona Page1 A4.</summary>
        private void WczytajStrony()
        {
            Pages.Clear();
            try
            {
                foreach (XElement el in XDocument.Parse(szablon).Descendants("ReportPage"))
                {
                    var p = new ReportPage { Name = (string)el.Attribute("Name") ?? "Page" + (Pages.Count + 1) };
                    p.Landscape = (bool?)el.Attribute("Landscape") ?? false;
                    p.PaperWidth = Liczba(el, "PaperWidth", p.PaperWidth);
                    p.PaperHeight = Liczba(el, "PaperHeight", p.PaperHeight);
                    p.LeftMargin = Liczba(el, "LeftMargin", p.LeftMargin);
                    p.RightMargin = Liczba(el, "RightMargin", p.RightMargin);
                    p.TopMargin = Liczba(el, "TopMargin", p.TopMargin);
                    p.BottomMargin = Liczba(el, "BottomMargin", p.BottomMargin);
                    Pages.Add(p);
                }
            }
            catch
            {
            }
            if (Pages.Count == 0) Pages.Add(new ReportPage { Name = "Page1" });
        }

        private static float Liczba(XElement el, string nazwa, float domyslna)
        {
            float v;
            var a = el.Attribute(nazwa);
            return a != null && float.TryParse(a.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : domyslna;
        }

        public void RegisterData(DataSet data)
        {
            if (data != null && !dane.Contains(data)) dane.Add(data);
        }

        public void SetParameterValue(string complexName, object value)
        {
            parametry[complexName] = value;
        }

        public Base FindObject(string name)
        {
            // Finds only pages, unlike FastReport, which searches every object in the report.
            return Pages.FirstOrDefault(p => p.Name == name);
        }

        /// <summary>Składa tekst raportu z parametrów i zarejestrowanych tabel.</summary>
        public bool Prepare()
        {
            // Ignores the template and lists only parameters and table rows as text, unlike
            // FastReport, which renders the template's bands into pages.
            var sb = new StringBuilder();
            foreach (var p in parametry)
                sb.Append(p.Key).Append(" = ").Append(Convert.ToString(p.Value)).AppendLine();
            foreach (DataSet ds in dane)
            {
                foreach (DataTable t in ds.Tables)
                {
                    sb.AppendLine().Append("[").Append(t.TableName).AppendLine("]");
                    sb.AppendLine(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow r in t.Rows)
                        sb.AppendLine(string.Join("\t", r.ItemArray.Select(o => Convert.ToString(o))));
                }
            }
            wynik = sb.ToString();
            return true;
        }

        public void ShowPrepared()
        {
            if (wynik == null) Prepare();
            // Opens no window when no preview is attached, unlike FastReport, which shows its own
            // preview form.
            if (wpfPreview != null) wpfPreview.Report = this;
        }

        public void Print()
        {
            // Never shows a print dialog and uses only Printer and Copies, unlike FastReport,
            // which honours ShowDialog and the other PrintSettings.
            if (wynik == null) Prepare();
            var linie = new Queue<string>();
            var doc = new PrintDocument { DocumentName = FileName };
            if (!string.IsNullOrEmpty(PrintSettings.Printer)) doc.PrinterSettings.PrinterName = PrintSettings.Printer;
            doc.PrinterSettings.Copies = (short)Math.Max(1, PrintSettings.Copies);
            doc.BeginPrint += (s, e) => { linie = new Queue<string>(wynik.Split('\n')); };
            doc.PrintPage += (s, e) =>
            {
                using (var font = new Font("Courier New", 9f))
                {
                    float y = e.MarginBounds.Top;
                    while (linie.Count > 0 && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(linie.Dequeue().TrimEnd('\r'), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                }
                e.HasMorePages = linie.Count > 0;
            };
            doc.Print();
        }

        public bool ShowPrintDialog(out PrinterSettings settings)
        {
            settings = new PrinterSettings { Copies = (short)Math.Max(1, PrintSettings.Copies) };
            if (!string.IsNullOrEmpty(PrintSettings.Printer)) settings.PrinterName = PrintSettings.Printer;
            using (var dlg = new PrintDialog { PrinterSettings = settings, UseEXDialog = true })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return false;
            }
            PrintSettings.Printer = settings.PrinterName;
            PrintSettings.Copies = settings.Copies;
            return true;
        }

        public void Export(ExportBase export, string fileName)
        {
            if (wynik == null) Prepare();
            export.Zapisz(this, fileName);
        }
    }
}
