/*
 * Shows a purchase window whose buy button opens the purchase page on the site named by
 * mDanePodstawowe.StronaWWW in the default browser. If the browser cannot be started, the same
 * address is shown in a message window from which it can be copied, and the window closes in
 * either case. The window position is restored on load and saved on close under the key in
 * nazwaFormy.
 */
using ZaldeVel;
using ZaldeVel.Class;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;


namespace ZaldeVel.Operacje
{
    partial class fKupFPWPF
    {

        // nazwa formy
        readonly string nazwaFormy = "kupfp";

        //=======================================================

        internal fKupFPWPF()
        {
            InitializeComponent();
        }

        // odczytanie pozycji i pol tekstowych
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // obsluga pozycji
            ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, this.nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
        }

        void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, this.nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }

        private void btZamknij_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        private void btKup_Click(object sender, RoutedEventArgs e)
        {
            string hiperlink;

            hiperlink = "https://" + mDanePodstawowe.StronaWWW + "/kup_program,7,35.html";

            try
            {
                // UseShellExecute must be true for an https address to open in the default
                // browser; Process.Start does not otherwise treat a URL as something to open.
                Process.Start(new ProcessStartInfo { FileName = "https://" + mDanePodstawowe.StronaWWW + "/kup_program,7,35.html", UseShellExecute = true, Verb = "open" });
            }
            catch (Exception ex)
            {
                // The link passed here is the same address built above, so the user can paste it
                // into a browser by hand.
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", hiperlink);
            }

            this.Close();
        }
    }
}
