// Stand-in for FastReport .NET (Fast Reports Inc.), not the vendor's code.
namespace FastReport.Preview
{
    /// <summary>Podgląd, któremu raport przekazuje się do pokazania (WpfPreviewControl w FastReport.WPF).</summary>
    public interface IPreviewControl
    {
        Report Report { get; set; }
    }
}
