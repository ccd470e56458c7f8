/*
 * Edits one trip of the mileage log in a dialog. The constructor fills the vehicle list from the
 * samochod table and sets ID to zero; a caller may then set ID to load a stored trip through the
 * shared cEwidencjaPrzebiegu object. Choosing a vehicle or route from the list dialogs, or leaving
 * the kilometres field, recomputes the value. Saving checks the vehicle, route and date, copies
 * the fields into that object, updates the row when ID is positive or adds one otherwise, then
 * sets Zapisane and closes. The window position is read on load and written on close under the key
 * "kl".
 */
using ZaldeVel.Class;
using System;
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// One trip of the mileage log (table kilometry): vehicle, day, route, destination, kilometres,
    /// odometer reading and the value of the trip (kilometres times the vehicle's rate).
    /// </summary>
    internal partial class fEwidencjaPrzebiegu : Form
    {
        /// <summary>
        /// One record object serves both loading in the ID setter and writing in btZapisz_Click.
        /// </summary>
        private cEwidencjaPrzebiegu Kilometry;
        private int m_Id;
        private bool mZapisane;
        private readonly string nazwaFormy = "kl";

        /// <summary>
        /// Callers read this after the dialog closes; it is true only after a save, and both Cancel
        /// and the ID setter reset it to false.
        /// </summary>
        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public int ID
        {
            get => m_Id;
            // A nonzero ID loads that trip into the fields; zero clears them for a new trip.
            set
            {
                m_Id = value;
                mZapisane = false;
                if (value != 0)
                {
                    Kilometry.id = value;
                    // When no row is found, the fields keep whatever text they already had.
                    if (Kilometry.CzyJest())
                    {
                        txtDzien.Text = Kilometry.dzien.ToShortDateString();
                        cbPojazd.SelectedValue = Kilometry.idSam;
                        txtTrasa.Text = Kilometry.Trasa;
                        txtCel.Text = Kilometry.cel;
                        txtKM.Text = Kilometry.km.ToString();
                        txtStanLicznika.Text = Kilometry.stanLicznika;
                        txtWartosc.Text = Kilometry.wartosc.ToString();
                    }
                }
                else
                {
                    txtDzien.Text = DateTime.Now.ToShortDateString();
                    txtTrasa.Text = "";
                    txtCel.Text = "";
                    txtKM.Text = "0";
                    txtStanLicznika.Text = "";
                    txtWartosc.Text = "0";
                }
            }
        }

        internal fEwidencjaPrzebiegu()
        {
            InitializeComponent();
            Kilometry = new cEwidencjaPrzebiegu();
            // Binds the combo before ID is first set, so the setter's SelectedValue assignment can
            // match a row by id.
            WczytajPojazdy();
            ID = 0;
        }

        private void WczytajPojazdy()
        {
            DataTable pojazdy = mDanePodstawowe.mDB.rs_datatabel("select id,nrrej from samochod order by nrrej", 0);
            cbPojazd.DataSource = pojazdy;
            cbPojazd.DisplayMember = "nrrej";
            cbPojazd.ValueMember = "id";
        }

        private void fEwidencjaPrzebiegu_Load(object sender, EventArgs e)
        {
            var obs = new ObslugaFormy(this, nazwaFormy);
            obs.OdczytaniePozycji();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            DateTime dzien;
            // Each failed check shows a warning and returns, leaving the dialog open with nothing
            // written.
            if (cbPojazd.SelectedValue == null)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz wybrać pojazd!");
                return;
            }
            if (string.IsNullOrEmpty(txtTrasa.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać trasę!");
                return;
            }
            if (!DateTime.TryParse(txtDzien.Text, out dzien))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawna data!");
                return;
            }
            btZapisz.Enabled = false;
            Kilometry.idSam = Convert.ToInt32(cbPojazd.SelectedValue);
            Kilometry.dzien = dzien;
            Kilometry.Trasa = txtTrasa.Text;
            Kilometry.cel = txtCel.Text;
            // Text that does not parse is stored as 0 through Liczba.
            Kilometry.km = Liczba(txtKM.Text);
            Kilometry.stanLicznika = txtStanLicznika.Text;
            Kilometry.wartosc = Liczba(txtWartosc.Text);
            // A positive ID updates that row; zero inserts a new trip.
            if (ID > 0)
            {
                Kilometry.Zapisz(ID);
            }
            else
            {
                Kilometry.Dodaj();
            }
            Zapisane = true;
            btZapisz.Enabled = true;
            Close();
        }

        /// <summary>
        /// Parses with the current culture and falls back to 0, so "abc" or an empty field gives 0.
        /// </summary>
        private static decimal Liczba(string tekst)
        {
            decimal wynik;
            return decimal.TryParse(tekst, out wynik) ? wynik : 0;
        }

        /// <summary>
        /// Value of the trip: kilometres times the rate per kilometre of the chosen vehicle.
        /// </summary>
        private void Przelicz()
        {
            if (cbPojazd.SelectedValue == null)
            {
                return;
            }
            cPojazd pojazd = new cPojazd();
            pojazd.OdswiezPoId(Convert.ToInt32(cbPojazd.SelectedValue));
            // The value is set only when the vehicle row was found; for example, 120 km at a rate
            // of 0.8358 gives 100.296, rounded to 100.30.
            if (!pojazd.czyKoniec())
            {
                txtWartosc.Text = Math.Round(Liczba(txtKM.Text) * pojazd.wartosc, 2).ToString();
            }
        }

        private void btPojazd_Click(object sender, EventArgs e)
        {
            fListaPojazdow lista = new fListaPojazdow();
            lista.Uzyj = true;
            lista.ShowDialog(this);
            // A zero mId_ means nothing was chosen, so the current vehicle and value stay as they
            // are.
            if (lista.mId_ != 0)
            {
                cbPojazd.SelectedValue = lista.mId_;
                Przelicz();
            }
            lista.Dispose();
        }

        private void btTrasa_Click(object sender, EventArgs e)
        {
            fListaTrasy lista = new fListaTrasy();
            lista.Uzyj = true;
            lista.ShowDialog(this);
            if (lista.mId_ != 0)
            {
                cTrasy trasa = new cTrasy();
                trasa.id = lista.mId_;
                // A found route overwrites the route, destination and kilometres, then recomputes
                // the value from the new kilometres.
                if (trasa.CzyJestPoId())
                {
                    txtTrasa.Text = trasa.opis;
                    txtCel.Text = trasa.cel;
                    txtKM.Text = trasa.km.ToString();
                    Przelicz();
                }
            }
            lista.Dispose();
        }

        private void txtKM_Leave(object sender, EventArgs e)
        {
            // Typing into the value field by hand is kept only until the next recalculation.
            Przelicz();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the next field.
            if (e.KeyChar == '\r')
            {
                // Marking the key handled keeps the Enter character out of the box; focus then
                // follows tab order and wraps after the last control.
                e.Handled = true;
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void fEwidencjaPrzebiegu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the position under the same key that the Load handler reads.
            var obs = new ObslugaFormy(this, nazwaFormy);
            obs.ZapiszPozycji();
        }
    }
}
