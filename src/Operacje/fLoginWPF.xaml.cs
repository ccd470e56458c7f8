/*
 * Asks for a user name and password and, on a match, copies the user's identity and permission
 * flags into the shared static fields of mDanePodstawowe before closing. The constructor falls
 * back to "admin" when no name is passed. Window_Loaded restores the position under "loginwpf",
 * sets the icon, and for "admin" shows a hint label only when both stored password fields are
 * empty. Enter or Tab in the name box moves to the password box, and Enter there or the OK button
 * runs Ok, which does the lookup and the comparison.
 */
using ZaldeVel.Class;
using ZaldeVel.Properties;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Logika interakcji dla klasy fLoginWPF.xaml
    /// </summary>
    internal partial class fLoginWPF : Window
    {
        readonly string nazwaFormy = "loginwpf";
        private string _uzytkownik;
        internal int idFirmy { get; set; }

        #region Konstruktor
        public fLoginWPF(string uzytkownik, int idFirmy)
        {
            InitializeComponent();
            this.idFirmy = idFirmy;
            // A null or empty name becomes "admin", so the name box is never blank on open and the
            // admin hint check in Window_Loaded applies.
            if (string.IsNullOrEmpty(uzytkownik))
                uzytkownik = "admin";
            _uzytkownik = uzytkownik;
        }
        #endregion

        #region Zdarzenia

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ObslugaFormyWPF obsluga = new ObslugaFormyWPF(this, nazwaFormy);
            obsluga.OdczytaniePozycji();

            //ikona
            try
            {
                // Converts the resource icon handle into a WPF BitmapSource; any exception is
                // swallowed so a bad icon does not stop the window from loading.
                this.Icon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(ZaldeVel.Properties.Resources.a2.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            catch
            { }

            if (_uzytkownik == "admin")
            {
                cUzytkownik uzytkownik = new cUzytkownik();
                uzytkownik.nazwa = _uzytkownik;
                uzytkownik.CzyJest();
                // The hint appears only when both haslo and pass equal the empty string; a null in
                // either hides it.
                if (uzytkownik.haslo == "" && uzytkownik.pass == "")
                    lblOpis.Visibility = Visibility.Visible;
                else
                    lblOpis.Visibility = Visibility.Collapsed;
            }
            else
                lblOpis.Visibility = Visibility.Collapsed;

            txtUzytkownik.Text = _uzytkownik;
            // Focus goes straight to the password, since the name box is already filled.
            txtPass.Focus();

        }


        private void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF obsluga = new ObslugaFormyWPF(this, nazwaFormy);
            obsluga.ZapiszPozycji();
        }

        private void txtUzytkownik_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Marking the key handled stops the default Enter or Tab handling, so focus lands
                // on the password box and nowhere else.
                e.Handled = true;
                txtPass.Focus();
            }
            else
            {
                if (e.Key == Key.Tab)
                {
                    e.Handled = true;
                    txtPass.Focus();
                }
            }
        }

        private void txtPass_KeyDown(object sender,KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                Ok();
            }
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            // Only Cancel sets this flag; closing with the title-bar button or after a successful
            // login leaves it untouched.
            mDanePodstawowe._MDI.wylaczPytanieOArchiwum = true; 
            Close();
        }

        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            Ok();
        }

        private void Ok()
        {
            cUzytkownik uzytkownik = new cUzytkownik();

            try
            {
                // An empty name is rejected before any lookup runs.
                if (txtUzytkownik.Text != null && txtUzytkownik.Text != "")
                {
                    uzytkownik.nazwa = txtUzytkownik.Text;
                    // With LAN equal to 1 the record is loaded by CzyJest, otherwise by PierszeID;
                    // both are called after nazwa has been set.
                    if (mDanePodstawowe.LAN == 1)
                        uzytkownik.CzyJest();
                    else
                        uzytkownik.PierszeID();
                    // The lookup may change nazwa; if it no longer equals the typed text, the name
                    // counts as wrong. For example, typing "jan" when the lookup leaves "admin"
                    // gives the wrong-name message.
                    if (uzytkownik.nazwa == txtUzytkownik.Text)
                    {
                        string haslo = uzytkownik.haslo;
                        // A non-empty pass replaces haslo, so only one of the two is compared. The
                        // check is an exact, case-sensitive string match against the typed
                        // password.
                        if (uzytkownik.pass != "")
                            haslo = uzytkownik.pass;
                        if (haslo == txtPass.Password)
                        {
                            // These assignments form the logged-in session state read elsewhere,
                            // and they happen only after a matching password.
                            mDanePodstawowe.idUzytkownik = uzytkownik.id;
                            mDanePodstawowe.dostepKsef = uzytkownik.PobierzDaneDostepoweDoKsef();
                            mDanePodstawowe.nUzytkownik = uzytkownik.nazwa;
                            mDanePodstawowe.pUzytkownik = uzytkownik.nazwisko;
                            mDanePodstawowe.p_ADMIN = uzytkownik.admin;
                            mDanePodstawowe.p_SPRZEDAZ = uzytkownik.prawaSprzedaz;
                            mDanePodstawowe.p_ZAKUPY = uzytkownik.prawaZakupy;
                            mDanePodstawowe.p_KONTRAHENCI = uzytkownik.prawaKontrahenci;
                            mDanePodstawowe.p_TOWARY = uzytkownik.prawaTowary;
                            mDanePodstawowe.p_FINANSE = uzytkownik.prawaFinanse;
                            mDanePodstawowe.p_OFERTY = uzytkownik.prawaOferty;
                            mDanePodstawowe.p_WZ = uzytkownik.prawaWz;
                            mDanePodstawowe.p_CMR = uzytkownik.prawaCmr;
                            mDanePodstawowe.p_NOTY = uzytkownik.prawaNoty;
                            mDanePodstawowe.p_HANDLOWCY = uzytkownik.prawaHandlowcy;
                            mDanePodstawowe.p_KLIMETROWKA = uzytkownik.prawaKilometrowka;
                            mDanePodstawowe.p_PRZELEWY = uzytkownik.prawaPrzelewy;
                            mDanePodstawowe.p_JPK = uzytkownik.prawaRaporty;
                            mDanePodstawowe.p_USTAWIENIA = uzytkownik.prawaUstawienia;
                            // p_KSEF is written only when KSeF is enabled and PRO is 1; otherwise
                            // it keeps whatever value it already had.
                            if ((mDanePodstawowe.czyWlaczonyKSeF && mDanePodstawowe.PRO==1))
                                mDanePodstawowe.p_KSEF = uzytkownik.prawaKsef;
                            
                            // The window closes only on a match; every failure path keeps it open
                            // and moves focus back to a box.
                            Close();
                        }
                        else
                        {
                            cFunkcje.OknoWiadomosciBlad("Błędne hasło.");
                            txtPass.Focus();
                        }
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciBlad("Błędna nazwa użytkownika.");
                        txtUzytkownik.Focus();
                    }
                }
                else
                {
                    cFunkcje.OknoWiadomosciBlad("Proszę podać użytkownika.");
                    txtUzytkownik.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the assignments is shown as a message and focus
                // returns to the password box. Session fields assigned before the throw stay set.
                cFunkcje.OknoWiadomosciBlad(ex.Message);
                txtPass.Focus();
            }
        }
        #endregion
    }
}
