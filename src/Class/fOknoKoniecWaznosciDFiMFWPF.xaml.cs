/*
 * Window that offers to pay online, enter a new key, or close. The pay button has
 * cKupSubskrypcjeDFiMF open its web page and then closes the window. The constructor attaches the
 * Loaded and Closed handlers, which restore the window position and save it under nazwaFormy.
 */
using ZaldeVel.Operacje;
using ZaldeVel.Oprogramie;
using System;
using System.Windows;

namespace ZaldeVel.Class
{
    /// <summary>
    /// Logika interakcji dla klasy fOknoKoniecWaznosciDFiMFWPF.xaml
    /// </summary>
    internal partial class fOknoKoniecWaznosciDFiMFWPF : Window
    {
        readonly string nazwaFormy = "fOknoKoniecWaznosciDFiMF";
        public fOknoKoniecWaznosciDFiMFWPF()
        {
            InitializeComponent();
            Loaded += fActivation_Load;
            Closed += fWlacz_FormClosed;
        }

        private void BtOplac_Click(object sender, RoutedEventArgs e)
        {
            cKupSubskrypcjeDFiMF C = new cKupSubskrypcjeDFiMF();
            C.otworzStroneWWWwDomyslnejPrzegladarce();
            Close();
        }

        private void BtAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtNowyKlucz_Click(object sender, RoutedEventArgs e)
        {
            Close();
            fWlaczWPF frm = new fWlaczWPF { Owner = this };
            frm.ShowDialog();
        }

        private void fActivation_Load(object sender, RoutedEventArgs e)
        {
            // A failure while restoring the position is ignored so the window still opens; saving
            // on close has no such guard.
            try
            {
                ObslugaFormyWPF fd = new ObslugaFormyWPF(this, nazwaFormy);
                fd.OdczytaniePozycji();
            }
            catch
            {
            }
        }

        private void fWlacz_FormClosed(object sender, EventArgs e)
        {
            ObslugaFormyWPF fd = new ObslugaFormyWPF(this, nazwaFormy);
            fd.ZapiszPozycji();
        }
    }

}
