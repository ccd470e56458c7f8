// Stand-in for FastReport .NET utilities (Fast Reports Inc.), not the vendor's code.
using System;
using System.Windows.Forms;

namespace FastReport.Utils
{
    public class CompilerException : Exception
    {
        public CompilerException(string message) : base(message) { }
    }

    public class ReportSettings
    {
        public bool ShowPerformance { get; set; }
    }

    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }

    public static class FRMessageBox
    {
        public static void Error(string msg)
        {
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
