/*
 * Edits one transfer record held in a cPrzelew created with 1. Setting ID either loads a stored
 * record into the fields or resets them. The save button copies the fields back into that same
 * object and then closes the dialog. A nonzero ID is updated; a new entry is inserted and its
 * inserted id is previewed. Window placement is read on Load and written on FormClosed through
 * ObslugaFormy.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Przelewy
{
    /// <summary>
    /// Ordinary transfer or cash deposit (table przelew, typ 1): recipient and account, kind,
    /// amount, payer and account, title and date. A new entry is saved and its print preview opens.
    /// </summary>
    internal partial class fPrzelew : Form
    {
        /// <summary>
        /// The same key goes to ObslugaFormy on load and on close, so the entry that is read is the
        /// one that is written.
        /// </summary>
        private readonly string nazwaFormy = "Prz";
        private int m_Id;
        /// <summary>
        /// Set true only when the save path starts; load and Anuluj set it false. Closing with the
        /// window's close box therefore leaves it false.
        /// </summary>
        private bool mZapisane;
        /// <summary>
        /// Buffer used both for loading and for saving; it must exist before the ID setter runs.
        /// </summary>
        private cPrzelew mPrzelew;

        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public int ID
        {
            get => m_Id;
            // A nonzero ID loads the entry into the fields; zero resets them to new-entry defaults.
            set
            {
                m_Id = value;
                if (value != 0)
                {
                    mPrzelew.id = value;
                    mPrzelew.CzyJest(value);
                    txtOdbiorca.Text = mPrzelew.nazwa;
                    txtData.Text = mPrzelew.data.ToShortDateString();
                    txtNrOdbiorca.Text = mPrzelew.rachunek;
                    // The combo has two items, so przelew must be -1, 0 or 1; other values make
                    // SelectedIndex throw.
                    cbRodzaj.SelectedIndex = mPrzelew.przelew;
                    txtKwota.Text = Convert.ToString(mPrzelew.kwota);
                    txtZleceniodawca.Text = mPrzelew.zleceniodawca;
                    txtNrZleceniodawca.Text = mPrzelew.rachunekZleceniodawcy;
                    txtTytulem.Text = mPrzelew.tytulem;
                }
                else
                {
                    txtOdbiorca.Text = "";
                    txtData.Text = DateTime.Now.ToShortDateString();
                    txtNrOdbiorca.Text = "";
                    // Setting index 0 raises SelectedIndexChanged, which enables the payer account
                    // box.
                    cbRodzaj.SelectedIndex = 0;
                    txtKwota.Text = "0";
                    txtZleceniodawca.Text = "";
                    txtNrZleceniodawca.Text = "";
                    txtTytulem.Text = "";
                }
            }
        }

        internal fPrzelew()
        {
            mPrzelew = new cPrzelew(1);
            InitializeComponent();
            // Runs after InitializeComponent and after mPrzelew is created, because the setter
            // writes to both.
            ID = 0;
        }

        private void fPrzelew_Load(object sender, EventArgs e)
        {
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            Zapisane = false;
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            DateTime data;
            decimal kwota;
            if (string.IsNullOrEmpty(txtOdbiorca.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać odbiorcę!");
                return;
            }
            // An unparsable date falls back to today. A failed amount parse leaves kwota at 0, so
            // "abc" is saved as 0.
            if (!DateTime.TryParse(txtData.Text, out data))
            {
                data = DateTime.Now.Date;
            }
            decimal.TryParse(txtKwota.Text, out kwota);
            // Disabled while saving so a second click cannot start another save.
            btDrukuj.Enabled = false;
            Zapisane = true;
            mPrzelew.typ = 1;
            mPrzelew.id = ID;
            mPrzelew.nazwa = txtOdbiorca.Text;
            mPrzelew.data = data;
            mPrzelew.rachunek = txtNrOdbiorca.Text;
            mPrzelew.przelew = cbRodzaj.SelectedIndex;
            mPrzelew.kwota = kwota;
            mPrzelew.zleceniodawca = txtZleceniodawca.Text;
            mPrzelew.rachunekZleceniodawcy = txtNrZleceniodawca.Text;
            mPrzelew.tytulem = txtTytulem.Text;
            // Editing only updates the record. Only a new entry gets a preview, using id_insert
            // from Dodaj. Only preview errors are caught here.
            if (ID != 0)
            {
                mPrzelew.Zapisz(ID);
            }
            else
            {
                mPrzelew.Dodaj();
                try
                {
                    Podglad(mPrzelew.id_insert);
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                }
            }
            // Reached on both paths, so the dialog closes even when the preview failed.
            btDrukuj.Enabled = true;
            Close();
        }

        /// <summary>
        /// Static and independent of this form. It prepares the print in preview mode, then shows
        /// it as a child of mDanePodstawowe._MDI.
        /// </summary>
        private static void Podglad(int id)
        {
            wPrzelewWPF wnd = new wPrzelewWPF(id, "przelew");
            wnd.Drukuj(cWydrukTyp.TYP_PODGLAD);
            new WpfChildForm(wnd, "Wydruk", "przelew", null)
            {
                MdiParent = mDanePodstawowe._MDI
            }.Show();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The payer account is editable only for "Przelew". Its text is kept when the box is
            // disabled and is still saved.
            txtNrZleceniodawca.Enabled = cbRodzaj.SelectedIndex == 0;
        }

        /// <summary>
        /// Fills the payer fields from the company data.
        /// </summary>
        private void btFirma_Click(object sender, EventArgs e)
        {
            cFirma cFirma = new cFirma();
            // The address parts are joined with single spaces, so an empty part leaves a double
            // space.
            txtZleceniodawca.Text = cFirma.nazwa + " " + cFirma.ulica + " " + cFirma.kodPocztowy + " " + cFirma.miejscowosc;
            txtNrZleceniodawca.Text = cFirma.domyslnyNrKonta;
            txtTytulem.Focus();
        }

        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            fListKontrahentow fListKontrahentow = new fListKontrahentow();
            fListKontrahentow.Uzyj = true;
            fListKontrahentow.ShowDialog(this);
            // mId_ of 0 means no contractor was chosen, and the fields stay as they are.
            if (fListKontrahentow.mId_ != 0)
            {
                cKontrahent cKontrahent = new cKontrahent();
                cKontrahent.id = fListKontrahentow.mId_;
                cKontrahent.CzyJest();
                txtOdbiorca.Text = cKontrahent.nazwa + " " + cKontrahent.ulica + " " + cKontrahent.KodPocztowy + " " + cKontrahent.miejscowosc;
                txtNrOdbiorca.Text = cKontrahent.nrKonta;
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            fListKontrahentow.Dispose();
        }

        private void txtData_Leave(object sender, EventArgs e)
        {
            DateTime data;
            // Rewrites the box in short-date form; text that does not parse becomes today.
            txtData.Text = (DateTime.TryParse(txtData.Text, out data) ? data : DateTime.Now.Date).ToShortDateString();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // Enter moves to the next tab stop, wrapping at the end; Handled stops the key
                // from reaching the box.
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void fPrzelew_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }
    }
}
