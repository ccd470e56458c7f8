/*
 * Edits one vehicle running-cost entry through a single cKosztyEksploatacyjne object that the form
 * keeps for its whole life. The constructor binds the vehicle list and sets ID to 0, which gives a
 * blank entry. A caller that sets ID to a nonzero value afterwards loads that record instead.
 * Saving validates the fields, copies them into the object, then updates the record when ID is
 * positive and adds one otherwise. Zapisane tells the caller whether anything was written, and the
 * window position is kept under "ke".
 */
using ZaldeVel.Class;
using System;
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// One running-cost entry of a vehicle (table paliwo): vehicle, purchase date, invoice number,
    /// description and price.
    /// </summary>
    internal partial class fKosztyEksploatacyjne : Form
    {
        private cKosztyEksploatacyjne Koszty;
        private int m_Id;
        /// <summary>
        /// True only after a successful save; cancelling or setting ID sets it back to false.
        /// </summary>
        private bool mZapisane;
        private readonly string nazwaFormy = "ke";

        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public int ID
        {
            get => m_Id;
            // A nonzero ID loads that entry into the fields; zero clears them for a new entry.
            set
            {
                m_Id = value;
                mZapisane = false;
                if (value != 0)
                {
                    Koszty.id = value;
                    // If no entry with this id is found, the fields keep whatever they showed
                    // before.
                    if (Koszty.CzyJest())
                    {
                        txtData.Text = Koszty.dataZak.ToShortDateString();
                        // Matches against the combo's "id" value member, so the entry's vehicle is
                        // selected by key.
                        cbPojazd.SelectedValue = Koszty.idSam;
                        txtNrFaktury.Text = Koszty.nrFakt;
                        txtOpis.Text = Koszty.opis;
                        txtCena.Text = Koszty.cena.ToString();
                    }
                }
                else
                {
                    txtData.Text = DateTime.Now.ToShortDateString();
                    txtNrFaktury.Text = "";
                    txtOpis.Text = "";
                    txtCena.Text = "0";
                }
            }
        }

        internal fKosztyEksploatacyjne()
        {
            InitializeComponent();
            // Must exist before ID is set, because a nonzero ID reads the entry through it.
            Koszty = new cKosztyEksploatacyjne();
            DataTable pojazdy = mDanePodstawowe.mDB.rs_datatabel("select id,nrrej from samochod order by nrrej", 0);
            cbPojazd.DataSource = pojazdy;
            cbPojazd.DisplayMember = "nrrej";
            cbPojazd.ValueMember = "id";
            ID = 0;
        }

        private void fKosztyEksploatacyjne_Load(object sender, EventArgs e)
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
            DateTime data;
            decimal cena;
            if (cbPojazd.SelectedValue == null)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz wybrać pojazd!");
                return;
            }
            if (string.IsNullOrEmpty(txtOpis.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać opis wydatku!");
                return;
            }
            if (!DateTime.TryParse(txtData.Text, out data))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawna data!");
                return;
            }
            // A price that does not parse leaves cena at 0, and 0 is what gets stored.
            decimal.TryParse(txtCena.Text, out cena);
            btZapisz.Enabled = false;
            Koszty.idSam = Convert.ToInt32(cbPojazd.SelectedValue);
            Koszty.dataZak = data;
            Koszty.nrFakt = txtNrFaktury.Text;
            Koszty.opis = txtOpis.Text;
            Koszty.cena = cena;
            // A positive ID overwrites that record; 0 adds a new row.
            if (ID > 0)
            {
                Koszty.Zapisz(ID);
            }
            else
            {
                Koszty.Dodaj();
            }
            Zapisane = true;
            btZapisz.Enabled = true;
            Close();
        }

        private void btPojazd_Click(object sender, EventArgs e)
        {
            fListaPojazdow lista = new fListaPojazdow();
            lista.Uzyj = true;
            lista.ShowDialog(this);
            // An mId_ of 0 means nothing was chosen, so the current vehicle stays selected.
            if (lista.mId_ != 0)
            {
                cbPojazd.SelectedValue = lista.mId_;
            }
            lista.Dispose();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the next field.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // Moves forward among tab-stop controls, including nested ones, and wraps from the
                // last back to the first.
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void fKosztyEksploatacyjne_FormClosed(object sender, FormClosedEventArgs e)
        {
            var obs = new ObslugaFormy(this, nazwaFormy);
            obs.ZapiszPozycji();
        }
    }
}
