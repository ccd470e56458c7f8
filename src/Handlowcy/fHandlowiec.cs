/*
 * Edits one salesperson record. Setting ID to a nonzero value loads that record into the three
 * text boxes, while 0 leaves them empty for a new entry. Enter moves focus from the shortcut to
 * the name, to the percent and then to Save. Each Leave refreshes lblOpis with the list of missing
 * fields, and Save proceeds only when that label is empty. Zapisane tells the caller whether a
 * save happened, and ObslugaFormy reads the form position on Load and stores it on close under
 * nazwaFormy.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Handlowcy
{
    internal partial class fHandlowiec : Form
    {
        // Deklaracja danych dostepu 
        private cHandlowiec Handlowiec;
        private int m_Id = 0;
        private bool mZapisane = false;

        // Deklaracja danych dostepu i wlascowisci 
        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public string Skrot
        {
            get => txtSkrot.Text;
        }

        public string Procent
        {
            get => txtProcent.Text;
        }

        public string Nazwa
        {
            get => txtNazwa.Text;
        }

        public int ID
        {
            get => m_Id;
            set
            {
                m_Id = value;
                // Zero means a new record, so nothing is loaded. A nonzero id goes to Handlowiec,
                // CzyJest is called, and its fields fill the boxes, so Handlowiec must already
                // exist, which the constructor ensures before it sets ID.
                if (value != 0)
                {
                    Handlowiec.id = value;
                    Handlowiec.CzyJest();
                    txtNazwa.Text = Handlowiec.nazwa;
                    txtSkrot.Text = Handlowiec.skrot;
                    txtProcent.Text = Handlowiec.procent.ToString();
                }
            }
        }
        // Oprogramowanie klawisze i przyciskow 
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Lets the caller know nothing was written.
            Zapisane = false;
            Close();
        }

        private void fHandlowiec_Load(object sender, EventArgs e)
        {
            var ff = new ObslugaFormy(this, nazwaFormy);
            ff.OdczytaniePozycji();// Odczytanie ostatniej poyycji 
            przepiszOpis();
        }

        private void przepiszOpis()
        {
            string tekst = null;
            tekst = "";
            // Messages accumulate, so an empty shortcut and an empty name give both sentences. An
            // empty result is what btZapisz_Click treats as a complete form.
            if (string.IsNullOrEmpty(txtSkrot.Text))
                tekst = "Musisz podać skrót Handlowca! ";
            if (string.IsNullOrEmpty(txtNazwa.Text))
                tekst = tekst + "Musisz podać nazwę Handlowca! ";
            if (string.IsNullOrEmpty(txtProcent.Text))
                tekst = tekst + "Musisz podać procent domyślnej domyślnej Handlowca! ";
            lblOpis.Text = tekst;
        }
        // Zapis kanpka zapisz 
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Disabled for the duration of the save to block repeated clicks, and re-enabled at
            // the end on every path.
            btZapisz.Enabled = false;
            if (string.IsNullOrEmpty(lblOpis.Text))
            {
                Zapisane = true;
                Handlowiec.id = ID;
                Handlowiec.skrot = txtSkrot.Text;
                Handlowiec.nazwa = txtNazwa.Text;
                // Parsed with the current culture's number format.
                Handlowiec.procent = Convert.ToDecimal(txtProcent.Text);
                if (ID != 0)
                {
                    Handlowiec.Zapisz(ID);
                    Close();
                }
                else
                {
                    // A new record is added only when no row with this shortcut exists (czyKoniec
                    // is true). Otherwise the user is warned and focus returns to the shortcut
                    // box.
                    if (new ZestawRekordowService("select skrot from handlowiec where skrot='" +
                            cFunkcje.KonwersjaDoSql(txtSkrot.Text) + "'").czyKoniec())
                    {
                        Handlowiec.Dodaj();
                        Close();
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Handlowiec o skrócie: '" + txtSkrot.Text +
                            "' istnieje w bazie. Podaj inny.");
                        txtSkrot.Focus();
                    }
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }

            btZapisz.Enabled = true;
        }

        private void txtKod_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtNazwa_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSkrot.Text))
            {
                // Suggests a shortcut from the name with length 3, matching txtSkrot's MaxLength,
                // but never overwrites one already typed.
                txtSkrot.Text = cRozszerzenia.PrzytnijTekst(txtNazwa.Text, 3);
            }

            przepiszOpis();
        }

        private void txtProcent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, the configured decimal separator, '.', and control codes 8, 22, 1
            // and 24 (Backspace, Ctrl+V, Ctrl+A, Ctrl+X).
            if (e.KeyChar >= '0' & e.KeyChar <= '9' | e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) |
                e.KeyChar == '.' | e.KeyChar == 8 | e.KeyChar == 22 | e.KeyChar == 1 | e.KeyChar == 24)
            {
                // A second separator is swallowed when the text already contains one.
                if (txtProcent.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 &
                    e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btZapisz.Focus();
            }
            else
            {
                // Every other key is swallowed.
                e.Handled = true;
            }
        }

        private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtNazwa.Focus();
            }
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtProcent.Focus();
            }
        }

        private void txtProcent_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void fHandlowiec_FormClosed(object sender, FormClosedEventArgs e)
        {
            var ff = new ObslugaFormy(this, nazwaFormy);
            ff.ZapiszPozycji();// Zapisuje ostatnia pozycje 
        }
    }
}
