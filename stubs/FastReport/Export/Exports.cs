// Stand-in for FastReport .NET exports (Fast Reports Inc.), not the vendor's code.
// Each export writes the plain text of the prepared report (its parameters and registered tables).
using System.IO;
using System.Text;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal virtual void Zapisz(Report report, string fileName)
        {
            File.WriteAllText(fileName, report.PreparedText, Encoding.UTF8);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase { }
}

namespace FastReport.Export.OoXML
{
    public class Excel2007Export : ExportBase { }

    public class Word2007Export : ExportBase { }
}

namespace FastReport.Export.Html
{
    public class HTMLExport : ExportBase
    {
        public bool SubFolder { get; set; } = true;
        public bool SinglePage { get; set; }
        public bool EmbedPictures { get; set; }
        public bool Navigator { get; set; } = true;

        internal override void Zapisz(Report report, string fileName)
        {
            File.WriteAllText(fileName, "<html><body><pre>" + System.Net.WebUtility.HtmlEncode(report.PreparedText) + "</pre></body></html>", Encoding.UTF8);
        }
    }
}
