/*
 * Collects options for an interest note on one document (a day count defaulting to 4, a bank, an
 * issue date and the index of the interest option) and hands them to wNotaOdestkowyWPF for preview
 * or printing. Window_Loaded fills the bank list and defaults, both print buttons route through
 * Drukuj, and the window closes after every successful run. An ObslugaFormyWPF keyed by nazwaFormy
 * is created on load and again on close, so both calls use the same key.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fNotaOdsetkowaWPF : Window
    {
        private string iddok;
        private readonly string nazwaFormy = "fno";

        public fNotaOdsetkowaWPF(string id, int typ = 0)
        {
            InitializeComponent();
            iddok = id;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var o = new Class.ObslugaFormyWPF(this, nazwaFormy);
            o.OdczytaniePozycji();

            BankiDoFormy();
            this.Title = "Nota odsetkowa";
            txtDni.Text = "4";
            cbOdsetki.SelectedIndex = 0;
            txtDataWy.SelectedDate = DateTime.Now;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            var o = new Class.ObslugaFormyWPF(this, nazwaFormy);
            o.ZapiszPozycji();
        }

        private void BankiDoFormy()
        {
            // Any exception while loading banks is swallowed, leaving the combo box empty; Drukuj
            // then passes bank 0.
            try
            {
                cFirma f = new cFirma();
                System.Collections.ArrayList LBank = f.ListaBankow();
                // Items must be empty before ItemsSource is set, because WPF throws when both are
                // in use.
                cbBank.Items.Clear();
                cbBank.ItemsSource = LBank;
                cbBank.SelectedIndex = 0;
            }
            catch { }
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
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
            try
            {
                // Only the clicked button is disabled; the catch below re-enables both.
                if (typ == cWydrukTyp.TYP_PODGLAD) btPodglad.IsEnabled = false;
                else btDrukuj.IsEnabled = false;

                // An empty call at Render priority returns only after queued work of higher
                // priority has run, so the disabled button is drawn before the print starts.
                this.Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

                string dataSprzedazy = txtDataWy.SelectedDate.HasValue
                    ? txtDataWy.SelectedDate.Value.ToString("yyyy-MM-dd")
                    : DateTime.Now.ToString("yyyy-MM-dd");

                // With nothing selected 0 is passed; otherwise the selected value's text must
                // parse as a 16-bit integer, or the catch reports the error.
                int bank = cbBank.SelectedValue == null ? 0 : Convert.ToInt16(cbBank.SelectedValue.ToString());

                // txtDni must also parse as a 16-bit integer; text such as "4a" throws and ends in
                // the catch.
                var wydruk = new wNotaOdestkowyWPF(iddok, Convert.ToInt16(txtDni.Text), bank, dataSprzedazy, cbOdsetki.SelectedIndex, "wno");
                wydruk.Drukuj(typ);

                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    // A preview is shown in a child window of the main MDI form; in both modes the
                    // dialog then closes.
                    var form = new Class.WpfChildForm(wydruk, "Wydruk", "wno")
                    {
                        MdiParent = mDanePodstawowe._MDI
                    };
                    form.Show();
                }

                this.Close();
            }
            catch (Exception ex)
            {
                btDrukuj.IsEnabled = true;
                btPodglad.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        private void Control_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter moves focus to the next control, and marking the key handled stops it from
                // being routed further.
                System.Windows.Input.TraversalRequest request = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                (System.Windows.Input.Keyboard.FocusedElement as UIElement)?.MoveFocus(request);
                e.Handled = true;
            }
        }
    }
}
