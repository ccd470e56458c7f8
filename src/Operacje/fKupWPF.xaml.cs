/*
 * Shows a purchase window whose wording and shop links depend on the remaining trial days. The
 * count is read once from cTrial.PozostaloDni in the constructor and kept in pozostaloDni.
 * Window_Loaded restores the saved position under the key "kup" and picks the two messages, and
 * Window_Closed saves the position under the same key. Each of the three buy buttons builds a URL
 * with the same three-way day split and tries to open it in the default browser. If that fails it
 * shows a copyable link instead, and it closes the window either way.
 */
using ZaldeVel.Class;
using ZaldeVel.Properties;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Logika interakcji dla klasy fKupWPF.xaml
    /// </summary>
    internal partial class fKupWPF : Window
    {
        readonly string nazwaFormy = "kup";
        /// <summary>
        /// Read once at construction, so a window left open never sees the count change; every
        /// branch below uses this snapshot.
        /// </summary>
        private int pozostaloDni;
        internal fKupWPF()
        {
            InitializeComponent();
            pozostaloDni = cTrial.PozostaloDni();
        }

        #region Zdarzenia
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ObslugaFormyWPF obsluga = new ObslugaFormyWPF(this, nazwaFormy);
            obsluga.OdczytaniePozycji();

            // Any positive count is treated as the trial; zero or a negative count shows the other
            // message.
            if (pozostaloDni>0)
            {
                label1.Content = "Posiadasz wersję Trial. Za " + pozostaloDni.ToString() + " dni zakończy się okres testowy i program przełączy się w wersję Lite.";
            }
            else
            {
                label1.Content = "Posiadasz wersję Lite. Kup wersję licencjonowaną i korzystaj z większych możliwości programu.";
            }
            // Three bands: 1–3 days, 4–30 days or exactly 0, and everything else (above 30 or
            // negative). For example, 2 days gives the 10 % text, 0 gives the 5 % text and -1
            // gives the plain text.
            if (pozostaloDni <= 3 && pozostaloDni>0)
                lblKup.Content = "Kup tylko dziś. Otrzymasz 10 % rabatu.";
            else if((pozostaloDni <= 30 && pozostaloDni>3) || pozostaloDni==0)
                lblKup.Content = "Kup teraz. Otrzymasz 5 % rabatu.";
            else
                lblKup.Content = "Kup program.";
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF obsluga = new ObslugaFormyWPF(this, nazwaFormy);
            obsluga.ZapiszPozycji();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The preview event runs before the focused control handles the key, so Escape closes
            // the window even when a button has focus.
            if (e.Key == Key.Escape)
                Close();
        }

        private void btZamknij_Click(Object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btKupProPlus_Click(object sender, RoutedEventArgs e)
        {
            string sUrl;
            // Same banding as the label in Window_Loaded, so the discount parameter matches the
            // offer text shown. Changing a band means changing it here, in the two sibling
            // handlers and in Window_Loaded.
            if (pozostaloDni <= 3 && pozostaloDni > 0)
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/?id_str=7,34&kluczrabatowy=m2fm5";
            else if ((pozostaloDni <= 30 && pozostaloDni > 3) || pozostaloDni == 0)
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/?id_str=7,34&kluczrabatowy=m2fm7";
            else
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/kup_program,7,34.html";
            try
            {
                // UseShellExecute must be true so the URL is handed to the shell and opened by the
                // default browser rather than started as an executable.
                Process.Start(new ProcessStartInfo
                {
                    FileName = sUrl,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception)
            {
                // Any failure to start the browser ends up here, and the user gets the full link
                // to copy by hand.
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", sUrl);
            }
            // Runs after the try/catch, so the window closes whether or not the browser opened.
            Close();

        }

        private void brKupPro_Click(object sender, RoutedEventArgs e)
        {
            string sUrl;
            // Same banding and fallback as btKupProPlus_Click; only the page identifiers in the
            // three URLs differ.
            if (pozostaloDni <= 3 && pozostaloDni > 0)
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/?id_str=7,13&kluczrabatowy=m2fm5";
            else if ((pozostaloDni <= 30 && pozostaloDni > 3) || pozostaloDni == 0)
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/?id_str=7,13&kluczrabatowy=m2fm7";
            else
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/kup_program,7,13.html";
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = sUrl,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", sUrl);
            }
            Close();

        }

        private void btKupProPlusLan_Click(object sender, RoutedEventArgs e)
        {
            string sUrl;
            // Same banding and fallback as btKupProPlus_Click; only the page identifiers in the
            // three URLs differ.
            if (pozostaloDni <= 3 && pozostaloDni > 0)
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/?id_str=7,35&kluczrabatowy=m2fm5";
            else if ((pozostaloDni <= 30 && pozostaloDni > 3) || pozostaloDni == 0)
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/?id_str=7,35&kluczrabatowy=m2fm7";
            else
                sUrl = "https://" + mDanePodstawowe.StronaWWW + "/kup_program,7,35.html";
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = sUrl,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", sUrl);
            }
            Close();
        }
        #endregion

    }
}
