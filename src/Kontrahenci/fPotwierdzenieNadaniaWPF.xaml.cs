/*
 * Collects the recipient address for a dispatch confirmation printout and sends it to print or to
 * an on-screen preview. The caller fills the properties with two address sets, the contractor's
 * and an alternative one, before the window loads. Window_Loaded then calls the shared window
 * helper and copies one set into the text boxes according to the contractor radio button. The user
 * may edit those boxes, and both print paths read the boxes, not the properties, together with the
 * company's own address as sender. Each successful action closes the window, and PodladSeryjne
 * previews many parcels without using the boxes.
 */
using System;

using System.Windows;
using System.Windows.Controls;

using System.Windows.Input;
using ZaldeVel.Class;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Interaction logic for fPotwierdzenieNadaniaWPF.xaml
    /// </summary>
    internal partial class fPotwierdzenieNadaniaWPF : Window
    {
        /// <summary>
        /// The Od fields hold the alternative address, used when the contractor option is not
        /// selected; mKontrahent with mUlica, mKodPocztowy and mMiejscowosc hold the contractor's
        /// address.
        /// </summary>
        protected string mKodPocztowyOd;
        protected string mMiejscowoscOd;
        protected string mOdbiorca;
        protected string mOdbiorca2;
        protected string mUlicaOd;
        protected string mKodPocztowy;
        protected string mMiejscowosc;
        protected string mKontrahent;
        protected string mUlica;

        private readonly string nazwaFormy = "PotwierdzenieNadaniaWPF";
        public string Odbiorca
        {
            get { return mOdbiorca; }
            set { mOdbiorca = value; }
        }

        public string Odbiorca2
        {
            get { return mOdbiorca2; }
            set { mOdbiorca2 = value; }
        }

        public string UlicaOd
        {
            get { return mUlicaOd; }
            set { mUlicaOd = value; }
        }

        public string KodPocztowyOd
        {
            get { return mKodPocztowyOd; }
            set { mKodPocztowyOd = value; }
        }

        public string MiejscowoscOd
        {
            get { return mMiejscowoscOd; }
            set { mMiejscowoscOd = value; }
        }

        public string Kontrahent
        {
            get { return mKontrahent; }
            set { mKontrahent = value; }
        }

        public string Ulica
        {
            get { return mUlica; }
            set { mUlica = value; }
        }

        public string KodPocztowy
        {
            get { return mKodPocztowy; }
            set { mKodPocztowy = value; }
        }

        public string Miejscowosc
        {
            get { return mMiejscowosc; }
            set { mMiejscowosc = value; }
        }

        public fPotwierdzenieNadaniaWPF()
        {
            InitializeComponent();
        }

        #region Obsługa formy

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            // Runs after the caller has set the properties, so the boxes get their values here
            // rather than in the constructor.
            UstawWartosciPoczatkowe();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }
        #endregion

        #region Zdarzenia Controlek
        private void UstawWartosciPoczatkowe()
        {
            // Picks the address set by the radio state at load time; in the contractor case the
            // second recipient line is left as it is.
            if (rbKontrahent.IsChecked == true)
            {
                txtOdbiorca.Text = mKontrahent;
                txtUlO.Text = mUlica;
                txtKodPocztowyO.Text = mKodPocztowy;
                txtMiastoO.Text = mMiejscowosc;
            }
            else
            {
                txtOdbiorca.Text = mOdbiorca;
                txtOdbiorca2.Text = mOdbiorca2;
                txtUlO.Text = mUlicaOd;
                txtKodPocztowyO.Text = mKodPocztowyOd;
                txtMiastoO.Text = mMiejscowoscOd;
            }
        }
        private void rbKontrahent_Checked(object sender, RoutedEventArgs e)
        {
            // Before Loaded the initial fill is left to UstawWartosciPoczatkowe, so a check state
            // set while the window is being built does not copy values early.
            if (!this.IsLoaded) return;

            if (rbKontrahent.IsChecked == true)
            {
                txtOdbiorca.Text = mKontrahent;
                // The contractor address has no second recipient line, so any text from the other
                // set is cleared.
                txtOdbiorca2.Text = "";
                txtUlO.Text = mUlica;
                txtKodPocztowyO.Text = mKodPocztowy;
                txtMiastoO.Text = mMiejscowosc;
            }
            else
            {
                txtOdbiorca.Text = mOdbiorca;
                txtOdbiorca2.Text = mOdbiorca2;
                txtUlO.Text = mUlicaOd;
                txtKodPocztowyO.Text = mKodPocztowyOd;
                txtMiastoO.Text = mMiejscowoscOd;
            }
        }

        private void btWydruk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Disabled to block a second click during printing; it is re-enabled only on
                // failure, because success closes the window.
                btWydruk.IsEnabled = false;
                // An empty call at Render priority lets the disabled state be drawn before the
                // print work holds the UI thread.
                Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

                DanePaczka dane = new DanePaczka();
                cFirma firma = new cFirma();
                
                // The sender comes from the company record and the recipient from the text boxes,
                // so the user's edits are what gets printed.
                dane.Nadawca = firma.nazwa;
                dane.Nadawca_Miasto = firma.miejscowosc;
                dane.Nadawca_ulica = firma.ulica;
                dane.Nadawca_kod = firma.kodPocztowy;
                
                dane.Adresat2 = txtOdbiorca2.Text;
                dane.Adresat = txtOdbiorca.Text;
                dane.Adres = txtUlO.Text;
                dane.Kod = txtKodPocztowyO.Text;
                dane.Miasto = txtMiastoO.Text;
                
                wPotwierdzenieNadaniaWPF wydruk = new wPotwierdzenieNadaniaWPF(dane, "pnad");
                wydruk.Drukuj(cWydrukTyp.TYP_DRUKUJ);
                // Reached only if printing did not throw.
                this.Close();
            }
            catch (Exception ex)
            {
                btWydruk.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        private void btPodglad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btPodglad.IsEnabled = false;
                Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

                DanePaczka dane = new DanePaczka();
                cFirma firma = new cFirma();
                
                dane.Nadawca = firma.nazwa;
                dane.Nadawca_Miasto = firma.miejscowosc;
                dane.Nadawca_ulica = firma.ulica;
                dane.Nadawca_kod = firma.kodPocztowy;
                
                dane.Adresat2 = txtOdbiorca2.Text;
                dane.Adresat = txtOdbiorca.Text;
                dane.Adres = txtUlO.Text;
                dane.Kod = txtKodPocztowyO.Text;
                dane.Miasto = txtMiastoO.Text;
                
                wPotwierdzenieNadaniaWPF wPotwierdzenieNadaniaWPF = new wPotwierdzenieNadaniaWPF(dane, "pnad");
                // The printout is rendered in preview mode and then shown in a child window of the
                // main MDI form, which stays open after this dialog closes.
                wPotwierdzenieNadaniaWPF.Drukuj(cWydrukTyp.TYP_PODGLAD);
                WpfChildForm okno = new WpfChildForm(wPotwierdzenieNadaniaWPF, "Wydruk", "pnad");
                okno.MdiParent = mDanePodstawowe._MDI;
                okno.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                btPodglad.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }

        }

        public void PodladSeryjne(DanePaczka[] Dane)
        {
            try
            {
                // The printout is created with an empty parcel; the array passed next supplies the
                // data for every page, and the text boxes are not read.
                wPotwierdzenieNadaniaWPF wPotwierdzenieNadaniaWPF = new wPotwierdzenieNadaniaWPF(new DanePaczka(), "pnad");
                wPotwierdzenieNadaniaWPF.PodladSeryjne(Dane);
                WpfChildForm okno = new WpfChildForm(wPotwierdzenieNadaniaWPF, "Wydruk", "pnad");
                okno.MdiParent = mDanePodstawowe._MDI;
                okno.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }

        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
		}
		
		private void Control_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
            // Enter moves focus to the next control like Tab, and Escape closes the window without
            // printing.
            if (e.Key == Key.Enter)
            {
                var tr = new TraversalRequest(FocusNavigationDirection.Next);
                (Keyboard.FocusedElement as UIElement)?.MoveFocus(tr);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                this.Close();
            }
		}

		#endregion
	}
}
