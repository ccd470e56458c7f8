using System.Windows.Forms;
using ZaldeVel.Operacje;

namespace ZaldeVel.Oprogramie
{
    internal static class Program
    {
        /// <summary>
        /// The program's start: splash window, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ApplicationConfiguration.Initialize();
            fFlashWPF splash = new fFlashWPF();
            splash.Show();
            Application.Run(new MDIGlowna(splash));
        }

        /// <summary>
        /// Closes the program and starts it again (after settings or the database changed).
        /// </summary>
        internal static void ZamknijIUruchomPonownie()
        {
            Application.Restart();
            Environment.Exit(0);
        }
    }
}
