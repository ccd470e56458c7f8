/*
 * Fills an About window when it loads: a web link and support address built from
 * mDanePodstawowe.StronaWWW, the product version, a logo from an embedded bitmap resource, and a
 * licence text whose wording depends on the PRO, MF, Trial and licence fields of mDanePodstawowe.
 * Clicking the two link labels starts the system's default browser or mail handler. All values are
 * read once in the Loaded handler, so changes to mDanePodstawowe while the window is open are not
 * shown.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Win32;
using ZaldeVel.Class;
using System.Windows.Controls.Primitives;
using Window = System.Windows.Window;
using System.Windows.Interop;

namespace ZaldeVel.Oprogramie
{
    internal partial class fAboutWPF : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {

        /// <summary>
        /// Loaded and Closed are wired after InitializeComponent, which creates the named controls.
        /// The logo is set here and again on Loaded, so it is in place even before the window
        /// loads.
        /// </summary>
        public fAboutWPF()
        {
            InitializeComponent();
            Loaded += fAbout_Load;
            Closed += fAbout_FormClosed;
            
            TrySetLogos();
        }

        #region "Zdarzenia"
        
        /// <summary>
        /// Only closes the window; nothing is returned to the caller.
        /// </summary>
        private void Button1_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void fAbout_Load(object sender, System.Windows.RoutedEventArgs e)
        {
            LinkLabel1.Text = "www." + mDanePodstawowe.StronaWWW;
            lblEmail.Text = "pomoc@" + mDanePodstawowe.StronaWWW;

            TrySetLogos();

            // The version comes from the Windows Forms Application class, so this WPF window
            // depends on the WinForms assembly being referenced.
            lblWer.Text = "Wersja " + System.Windows.Forms.Application.ProductVersion + " dla Windows® 11/10/8.1";

            if ((mDanePodstawowe.PRO == 0) || (mDanePodstawowe.MF == 2 && mDanePodstawowe.Trial == 1))
            {
                // wersja Lite
                lblEmail.Visibility = System.Windows.Visibility.Collapsed;
                // Label1 is hidden and shown together with the support address, so the two always
                // share the same visibility.
                Label1.Visibility = System.Windows.Visibility.Collapsed;

                Label3.Text = "Warunki użytkowania programu " + mDanePodstawowe.NazwaProgramu + "" +
                "\n- program " + mDanePodstawowe.NazwaProgramu + " Lite może być używany bezpłatnie przez firmy" +
                "\n- producent programu dołożył wszelkich starań, aby program działał prawidłowo w zakresie technicznym i merytorycznym. Jednocześnie autor nie ponosi żadnej odpowiedzialności za jakiekolwiek szkody materialne i niematerialne poniesione podczas użytkowania programu" +
                "\n- program może być kopiowany i przekazywany innym użytkownikom." +
                "\n\nPomoc techniczna udzielana jest tylko dla płatnej wersji programu." +
                "\nModyfikacja tego produktu jest naruszeniem praw autorskich." +
                "\n\nWszelkie prawa zastrzeżone (c)2001-" + System.DateTime.Now.Year.ToString() + " DalviTia sp.j.";
            }
            else
            {
                lblEmail.Visibility = System.Windows.Visibility.Visible;
                Label1.Visibility = System.Windows.Visibility.Visible;

                Label3.Text = "Wszelkie prawa zastrzeżone. Copyright  (c) 2001-" + System.DateTime.Now.Year.ToString() + " DalviTia sp.j." +
                "\n\nWszelkie uwagi można zgłaszać pod adresem pomoc@" + mDanePodstawowe.StronaWWW +
                "\n\nOstrzeżenie: Ten program jest chroniony prawem autorskim  " +
                "\nKopiowanie bądz rozpowszechnianie tego programu lub jakiejkolwiek jego części bez upoważnienia może spowodować pociągnięcie do odpowiedzialności cywilnej i karnej w maksymalnym zakresie dopuszczalnym przez prawo.";
                // Within the full branch, Trial 1 prints no licence and the trial note instead of
                // the holder's data.
                if (mDanePodstawowe.Trial == 1)
                    Label3.Text += "\n\nLicencja: brak" + "\n\n45 dniowa wersja testowa Trial";
                else
                {
                    Label3.Text += "\n\n";

                    Label3.Text += "Licencji nie możesz odsprzedawać, udostępniać lub przekazywać w rozliczeniu.\n\n";

                    // Street, city and licence count are added only when licUlica is non-empty;
                    // otherwise only the company name is printed.
                    if (!string.IsNullOrEmpty(mDanePodstawowe.licUlica))
                        Label3.Text += "Licencja udzielona: " + mDanePodstawowe.LicFirma + "\n" + mDanePodstawowe.licUlica + "\n" + mDanePodstawowe.licMiasto
                        + "\nliczba licencji: " + mDanePodstawowe.licIlosc;
                    else
                        Label3.Text += "Licencja udzielona: " + mDanePodstawowe.LicFirma;

                    // Cloud status is read from two AES-encrypted oSettings entries. A missing
                    // entry, a null value or a failed decryption falls into the empty catch, so
                    // the line is simply left out. Only a decrypted value of exactly "1" adds the
                    // end date.
                    if (mDanePodstawowe.MF != 2)
                    {
                        try
                        {
                            if (Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["chmura_abonament"].ToString(), "baza") == "1")
                            {
                                Label3.Text += "\nBaza danych w chmurze aktywna do " + Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["chmura_data_do"].ToString(), "baza");
                            }
                        }
                        catch { }
                    }
                    // MF 2 always shows a licence end date from DaneOLicencjiMc; other MF values
                    // show a subscription date only when abonament is "1".
                    if (mDanePodstawowe.MF == 2)
                        Label3.Text += "\nLicencja do " + mDanePodstawowe.DaneOLicencjiMc.data_do;
                    else
                    if (mDanePodstawowe.DaneOLicencjiMc.abonament == "1")
                        Label3.Text += "\nAbonament aktywny do " + mDanePodstawowe.DaneOLicencjiMc.data_do;
                }
            }
        }

        /// <summary>
        /// UseShellExecute is needed to start a URL, because on .NET Core it defaults to false. If
        /// the start fails, the copyable-link dialog gives the user the same address to paste by
        /// hand.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string httpLinkFirmy = "https://www." + mDanePodstawowe.StronaWWW;
            try
            {
                 System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = httpLinkFirmy,
                    UseShellExecute = true, // otwiera w domyślnej przeglądarce w WPF
                    Verb = "open"
                });
            }
            catch (Exception)
            {
                
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", httpLinkFirmy);
            }
        }

        /// <summary>
        /// Builds a mailto address with a subject line. Any failure, such as no registered mail
        /// handler, is swallowed, so the click then does nothing.
        /// </summary>
        private void lblEmail_LinkClicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "mailto:pomoc@" + mDanePodstawowe.StronaWWW + "? Subject=Program " + mDanePodstawowe.NazwaProgramu,
                    UseShellExecute = true
                });
            }
            catch { }
        }

        /// <summary>
        /// Attached in the constructor but empty, so closing runs no extra code.
        /// </summary>
        private void fAbout_FormClosed(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Converts the resource bitmap through an HBITMAP into a WPF BitmapSource. If loading or
        /// conversion throws, PictureBox1 keeps whatever source it already had.
        /// </summary>
        private void TrySetLogos()
        {
            try
            {
                var wpfImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                     ZaldeVel.Properties.Resources.logo.GetHbitmap(),
                     IntPtr.Zero,
                     System.Windows.Int32Rect.Empty,
                     BitmapSizeOptions.FromEmptyOptions());

                PictureBox1.Source = wpfImage;
            }
            catch { }
        }
        #endregion
    }

}
