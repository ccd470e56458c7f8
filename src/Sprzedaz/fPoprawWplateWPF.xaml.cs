/*
 * Corrects the paid amount of one document. On load it shows the document's gross and paid amounts
 * for the given id, and it keeps the remaining-balance label in step while the user types. On
 * Popraw it writes the rounded amount and a fully-paid flag back to the dok table. An id of 0
 * closes the window at once, and ObslugaFormyWPF reads and saves the window position under
 * nazwaFormy.
 */
using System;
using System.Windows;

namespace ZaldeVel.Sprzedaz {
    internal partial class fPoprawWplateWPF {
        /// <summary>
        /// Id of the document being corrected; 0 means there is nothing to edit, and Window_Loaded
        /// then closes the window.
        /// </summary>
        private int iddok;
        private decimal kurs;
        /// <summary>
        /// Gross amount of the loaded document; btPopraw_Click compares the entered payment against
        /// it exactly to decide the paid flag.
        /// </summary>
        private decimal Brutto;

        private readonly string nazwaFormy = "poprawWplate";

        public fPoprawWplateWPF(int id) {
            iddok = id;
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            var form = new Class.ObslugaFormyWPF(this, nazwaFormy);
            form.OdczytaniePozycji();
            if(iddok != 0) {
                cDok dok = new cDok();
                dok.CzyJestDokumentPoId(iddok);
                cTypDok typDok = new cTypDok(dok.typ);
                
                this.txtZaplacono.Focus();
            }
            // Fills the labels from dok, then computes the balance from the displayed strings. For
            // example, brutto 100.00 and zaplacono 40.50 give 59.50, and an overpayment shows a
            // negative balance.
            if (iddok != 0) {
                cDok dok = new cDok();
                dok.CzyJestDokumentPoId(iddok);
                this.lblBrutto.Text = dok.brutto.ToString("0.00");
                Brutto = dok.brutto;
                this.txtZaplacono.Text = dok.zaplacono.ToString("0.00");
                this.kurs = dok.kurs;
                decimal zaplacono = 0;
                try {
                    zaplacono = Convert.ToDecimal(this.txtZaplacono.Text);
                } catch {
                    zaplacono = 0;
                }
                decimal brutto = 0;
                try {
                    brutto = Convert.ToDecimal(this.lblBrutto.Text);
                } catch {
                    brutto = 0;
                }
                this.lblPozostalo.Text = (brutto - zaplacono).ToString("0.00");
            }else {
                this.Close();
            }
        }
        /// <summary>
        /// Zapamiętuje pozycję okna do ponownego wykorzystania przy ponownym otwarciu.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) {
            var form = new Class.ObslugaFormyWPF(this, nazwaFormy);
            form.ZapiszPozycji();
        }

        private void txtZaplacono_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            PrzeliczZaplacono();
        }

        private void txtZaplacono_LostFocus(object sender, RoutedEventArgs e) {
            // Rounds the entry to two decimal places and writes it back, so 12.345 becomes 12.35
            // and unreadable text becomes 0. Setting Text raises TextChanged as well, which
            // recalculates the balance once more.
            decimal zaplacono = 0;
            try {
                zaplacono = Convert.ToDecimal(Convert.ToDecimal(this.txtZaplacono.Text).ToString("0.00"));
            } catch {
                zaplacono = 0;
            }
            this.txtZaplacono.Text = zaplacono.ToString();
            decimal brutto = 0;
            try {
                brutto = Convert.ToDecimal(this.lblBrutto.Text);
            } catch {
                brutto = 0;
            }
            this.lblPozostalo.Text = (brutto - zaplacono).ToString("0.00");
        }

        private void txtZaplacono_KeyUp(object sender, System.Windows.Input.KeyEventArgs e) {
            PrzeliczZaplacono();
        }

        private void PrzeliczZaplacono() {
            // A parse failure on either value counts as 0, so an empty or half-typed entry shows
            // the full gross amount as remaining.
            decimal zaplacono = 0;
            try {
                zaplacono = Convert.ToDecimal(this.txtZaplacono.Text);
            } catch {
                zaplacono = 0;
            }
            decimal brutto = 0;
            try {
                brutto = Convert.ToDecimal(this.lblBrutto.Text);
            } catch {
                brutto = 0;
            }
            this.lblPozostalo.Text = (brutto - zaplacono).ToString("0.00");
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void btPopraw_Click(object sender, RoutedEventArgs e) {
            // Rounds to two places as on lost focus. The document is flagged paid (1) only when
            // the rounded amount equals Brutto exactly, so 99.99 against 100.00 stays 0.
            decimal zaplacono = Convert.ToDecimal(Convert.ToDecimal(this.txtZaplacono.Text).ToString("0.00"));
            string sql = null;
            int zaplacony = 0;
            if(zaplacono == Brutto) {
                zaplacony = 1;
            }
            // When mDanePodstawowe.MySql is 1, mDanePodstawowe.Przecinek in the amount text is
            // replaced with a period before the value is put into the statement.
            sql = "update dok set zaplacony='" + zaplacony.ToString() + "', zaplacono='" + (mDanePodstawowe.MySql == 1 ? zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : zaplacono.ToString()) + "'";
            sql += " where id=" + iddok.ToString();
            mDanePodstawowe.mDB.querySql(sql);
            this.Close();
        }

        private void lblBrutto_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // Clicking the gross amount copies it into the paid field and recomputes, so the
            // balance reads 0.00.
            this.txtZaplacono.Text = this.lblBrutto.Text;
            PrzeliczZaplacono();
        }
        private void Control_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            // Moves focus to the next control and marks the key handled so the default Tab
            // navigation does not also run.
            if (e.Key == System.Windows.Input.Key.Tab) {
                System.Windows.Input.TraversalRequest tRequest = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                (System.Windows.Input.Keyboard.FocusedElement as UIElement)?.MoveFocus(tRequest);
                e.Handled = true;
            }
        }
    }
}
