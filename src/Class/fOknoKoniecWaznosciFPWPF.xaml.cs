/*
 * WPF window whose buttons either close it, call
 * cKupFPmiesiec.otworzStroneWWWwDomyslnejPrzegladarce and then close it, or close it and open
 * fWlaczWPF modally. Position and size are restored on Loaded and saved on Closed through
 * ObslugaFormyWPF under the fixed name in nazwaFormy.
 */
using System.Windows;
using ZaldeVel.Operacje;
using ZaldeVel.Oprogramie;

namespace ZaldeVel.Class
{
    internal partial class fOknoKoniecWaznosciFPWPF : Window
    {
        private readonly string nazwaFormy = "fOknoKoniecWaznosciFP";

        public fOknoKoniecWaznosciFPWPF()
        {
            InitializeComponent();
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btOplac_Click(object sender, RoutedEventArgs e)
        {
            cKupFPmiesiec zakupFPR = new();
            zakupFPR.otworzStroneWWWwDomyslnejPrzegladarce();
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any exception while restoring is swallowed, leaving the window at its default
            // position.
            try
            {
                ObslugaFormyWPF oknoKoniecWaznosciFP = new ObslugaFormyWPF(this, this.nazwaFormy);
                oknoKoniecWaznosciFP.OdczytaniePozycji();
            }
            catch
            {

            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF oknoKoniecWaznosciFP = new ObslugaFormyWPF(this, this.nazwaFormy);
            oknoKoniecWaznosciFP.ZapiszPozycji();
        }

        private void btNowyKlucz_Click(object sender, RoutedEventArgs e)
        {
            // This window closes first, and the new dialog takes this window's Owner as its owner,
            // not this window.
            this.Close();

            fWlaczWPF fWl = new fWlaczWPF();
            fWl.Owner = this.Owner;
            fWl.ShowDialog();
        }
    }
}
