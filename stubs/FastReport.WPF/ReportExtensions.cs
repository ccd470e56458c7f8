// Stand-in for FastReport .NET WPF (Fast Reports Inc.), not the vendor's code.
using System.Threading.Tasks;
using FastReport.Preview;

namespace FastReport
{
    public static class ReportExtensions
    {
        /// <summary>Przygotowuje raport i pokazuje go w podglądzie.</summary>
        public static Task PrepareAsync(this Report report, WpfPreviewControl preview)
        {
            report.Prepare();
            report.WpfPreview = preview;
            return Task.CompletedTask;
        }
    }
}
