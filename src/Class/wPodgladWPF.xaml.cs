/*
 * Declares the report and PrintDocument shared by the class; InitializeFastReportControls creates
 * both.
 */
using System.Windows;
using System.Windows.Controls;
using FastReport;

namespace ZaldeVel.Class
{
    /// <summary>
    /// Interaction logic for wPodgladWPF.xaml
    /// </summary>
    abstract partial class wPodgladWPF : System.Windows.Controls.UserControl
    {
        internal FastReport.Report Report1;
        internal System.Drawing.Printing.PrintDocument _PDoc;
    }
}
