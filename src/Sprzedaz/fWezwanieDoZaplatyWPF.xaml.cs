/*
 * A WPF dialog that collects the settings for a payment reminder or demand printout for one
 * document, then prints it or opens a preview. A form helper keyed by nazwaFormy is called when
 * the window loads and again when it closes. On load the bank combo box is filled and default
 * values are set. Drukuj reads the day count, the bank and the issue date, falling back to
 * defaults for missing values. It passes them to wWezwanieDoZaplatyWPF and closes the dialog once
 * that succeeds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections;
using System.Data.OleDb;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Interaction logic for fWezwanieDoZaplatyWPF.xaml
    /// </summary>
    partial class fWezwanieDoZaplatyWPF : Window
    {

        /// <summary>
        /// Document identifier, passed unchanged to the printout.
        /// </summary>
        string iddok;
        readonly string nazwaFormy = "wdz";

        /// <summary>
        /// 0 gives the "Ponaglenie" title and any other value gives "Wezwanie". It is also
        /// forwarded to the printout.
        /// </summary>
        int Typ;

        public fWezwanieDoZaplatyWPF(string id, int typ = 0)
        {
            InitializeComponent();

            this.iddok = id;
            this.Typ = typ;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            ObslugaFormyWPF of = new ObslugaFormyWPF(this, nazwaFormy);
            of.OdczytaniePozycji();

            BankiDoFormy();

            if(Typ == 0)
            {
                this.Title = "Ponaglenie do zapłaty";
            }
            else
            {
                this.Title = "Wezwanie do zapłaty";
            }

            // Defaults are 4 days and today's date. Drukuj applies the same fallbacks when these
            // fields are invalid or empty.
            txtDni.Text = "4";
            txtDataWy.SelectedDate = DateTime.Today;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF of = new ObslugaFormyWPF(this, nazwaFormy);
            of.ZapiszPozycji();
        }

        private void BankiDoFormy()
        {
            //*************************
            // Banki
            //*************************
            try
            {
                cFirma f = new cFirma();
                ArrayList bank = f.ListaBankow();
                cbBank.Items.Clear();
                cbBank.ItemsSource = bank;
                // The list shows LongName, while SelectedValue yields ShortName, which Drukuj
                // converts to a number.
                cbBank.DisplayMemberPath = "LongName";
                cbBank.SelectedValuePath = "ShortName";

                if (cbBank.Items.Count > 0)
                {
                    cbBank.SelectedIndex = 0;
                }

            }
            catch
            {
            }


        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btPodglad_Click(object sender, RoutedEventArgs e)
        {
            Drukuj(cWydrukTyp.TYP_PODGLAD);
        }

        private void btDrukuj_Click(object sender, RoutedEventArgs e)
        {
            Drukuj(cWydrukTyp.TYP_DRUKUJ);
        }

        private void Drukuj(cWydrukTyp typ)
        {

            // Only the pressed button is disabled, to block a second click while the printout is
            // built.
            if (typ == cWydrukTyp.TYP_PODGLAD)
            {
                btPodglad.IsEnabled = false;
            }
            else
            {
                btDrukuj.IsEnabled = false;
            }

            // Waiting on an empty action at Render priority lets the disabled button be redrawn
            // before the work below occupies the UI thread.
            Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

            try
            {
                int d = 0;

                try
                {
                    // Text that is not a number, such as "abc", falls back to 4 days.
                    d = Convert.ToInt32(txtDni.Text);
                }
                catch
                {
                    d = 4;
                }


                int b = 0;

                if (cbBank.SelectedValue != null)
                {
                    // With no bank selected, b stays 0. A ShortName that is not numeric throws and
                    // ends in the outer catch.
                    b = Convert.ToInt16(cbBank.SelectedValue.ToString());
                }


                // An empty date picker falls back to today; for example, the result looks like
                // "2024-05-31".
                string dW = txtDataWy.SelectedDate?.ToString("yyyy-MM-dd") ?? DateTime.Today.ToString("yyyy-MM-dd");


                wWezwanieDoZaplatyWPF w = new wWezwanieDoZaplatyWPF(Typ, iddok, (short)d, (short)b, dW, "wwdz");
                w.Drukuj(typ);

                // A preview also opens the printout in a child window under the main MDI window.
                // Printing only closes the dialog.
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    WpfChildForm cc = new WpfChildForm(w, "Wydruk", "wwdz")
                    {
                        //Ustawienie wlasciciela
                        MdiParent = mDanePodstawowe._MDI
                    };
                    cc.Show();
                }

                Close();

            }
            catch (Exception ex)
            {
                // Both buttons are re-enabled so the user can correct the input and try again.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);

            }

        }


        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control, as Tab does. Marking the key handled stops
            // any further handling of it.
            if (e.Key == Key.Enter)
            {
                System.Windows.Input.TraversalRequest errorSource = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                UIElement? target = System.Windows.Input.Keyboard.FocusedElement as UIElement;

                target?.MoveFocus(errorSource);
                e.Handled = true;
            }
        }

    }

}
