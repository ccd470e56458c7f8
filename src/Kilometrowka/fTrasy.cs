/*
 * Edits one route record (description, destination and kilometre count) and writes it through
 * cTrasy, either updating an existing row or adding a new one. Setting ID to a non-zero value
 * loads that record into the text boxes, so the caller sets ID after construction and before
 * showing the form. przepiszOpis fills lblOpis with a warning, and btZapisz_Click refuses to save
 * while that label holds text. The window position is restored on load and stored on close under
 * the key "tr".
 */
using ZaldeVel.Class;
using System;
using System.Windows.Forms;

namespace ZaldeVel.Kilometrowka
{
    internal partial class fTrasy : Form
    {
        private cTrasy Trasy;
        private int m_Id;
        /// <summary>
        /// Tells the caller after closing whether a save ran: it is set true just before saving and
        /// false on cancel, and it stays at its default false when the window is closed any other
        /// way.
        /// </summary>
        private bool mZapisane;
        private readonly string nazwaFormy = "tr";

        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        /// <summary>
        /// Km and opis hand back the raw box text, not a parsed or stored value.
        /// </summary>
        public string Km => txtKM.Text;

        public string opis => txtOpis.Text;

        public int ID
        {
            get => m_Id;
            set
            {
                m_Id = value;
                // Zero means a new route, so nothing is loaded; the constructor relies on this
                // when it sets ID = 0.
                if (value != 0)
                {
                    Trasy.id = value;
                    Trasy.CzyJestPoId();
                    txtOpis.Text = Trasy.opis;
                    txtCel.Text = Trasy.cel;
                    txtKM.Text = Trasy.km.ToString();
                }
            }
        }

        internal fTrasy()
        {
            InitializeComponent();
            // Trasy must exist before ID is assigned, because the ID setter writes into it.
            Trasy = new cTrasy();
            ID = 0;
        }

        private void fTrasy_Load(object sender, EventArgs e)
        {
            var obs = new Class.ObslugaFormy(this, nazwaFormy);
            obs.OdczytaniePozycji();
            // Runs the description check once, so a new, empty form starts with the warning
            // already in lblOpis.
            przepiszOpis();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Disabled while saving so a second click cannot store the route twice; it is
            // re-enabled at the end, or early when the number is bad.
            btZapisz.Enabled = false;
            
            // lblOpis is empty only when the description check passed, and it is refreshed only on
            // load and when txtOpis loses focus.
            if (string.IsNullOrEmpty(lblOpis.Text) && (!string.IsNullOrEmpty(txtKM.Text)))
            {
                if (!decimal.TryParse(txtKM.Text, out decimal km))
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nieprawidłowa liczba kilometrów! ");
                    btZapisz.Enabled = true;
                    return;
                }
                Zapisane = true;
                // trasy do zapisu
                Trasy.km = km;
                Trasy.id = ID;
                Trasy.cel = txtCel.Text;
                Trasy.opis = txtOpis.Text;
                // A positive ID updates the loaded record; zero adds a new one.
                if (ID > 0)
                {
                    Trasy.Zapisz(ID);
                    Close();
                }
                else
                {
                    Trasy.Dodaj();
                    Close();
                }
                
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }
            btZapisz.Enabled = true;
        }

        private void txtopis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // Enter moves focus from description to destination, then to kilometres, then to
                // the save button.
                txtCel.Focus();
            }
        }

        private void txtKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, the configured separator, '.', backspace (8) and the Ctrl+A
            // (1), Ctrl+V (22) and Ctrl+X (24) codes. Convert.ToChar needs
            // mDanePodstawowe.Przecinek to be exactly one character, otherwise it throws
            // FormatException.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' ||
                e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
            {
                // A second separator is swallowed: once the text is "12" plus the separator,
                // pressing the separator again does nothing.
                if (txtKM.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    e.Handled = true;
                    return;
                }

            }
            else
            {
                // Enter moves on to the save button, and every other key is discarded.
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    btZapisz.Focus();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void przepiszOpis()
        {
            string opis;
            opis = "";
            if (string.IsNullOrEmpty(txtOpis.Text))
            {
                opis += "Musisz podać opis trasy! ";
            }
            try
            {
                Convert.ToDecimal(txtKM.Text);
            }
            catch { }
            lblOpis.Text = opis;
        }

        private void txtOpis_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtCel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtKM.Focus();
            }
        }
        private void fTrasy_FormClosed(object sender, FormClosedEventArgs e)
        {
            var obs = new Class.ObslugaFormy(this, nazwaFormy);
            obs.ZapiszPozycji();
        }

    }

}
