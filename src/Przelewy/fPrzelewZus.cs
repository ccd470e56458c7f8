/*
 * A Windows Forms dialog that creates or edits one social insurance transfer, held in a cPrzelew
 * built with type 3. Setting ID either copies a stored entry into the controls or fills new-entry
 * defaults, and the constructor does this once with zero. The print button reads the controls with
 * fallbacks for unparseable text and copies every field into the same cPrzelew. It then saves over
 * an existing entry, or adds a new one and opens a print preview, and closes the dialog. On load
 * and on close the form and its key are passed to ObslugaFormy.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Przelewy
{
    /// <summary>
    /// Social insurance (ZUS) transfer (table przelew, typ 3): the ordinary transfer fields plus
    /// the payer's NIP, the supplementary identifier and its type, the payment type (symbol), the
    /// declaration month, year and number, and the decision number (tytulem).
    /// </summary>
    internal partial class fPrzelewZus : Form
    {
        /// <summary>
        /// Key under which ObslugaFormy handles this form, on load and again on close.
        /// </summary>
        private readonly string nazwaFormy = "PrzZ";
        private int m_Id;
        /// <summary>
        /// False after load and after cancel; set true as soon as the print button has passed the
        /// recipient check, before the entry is stored.
        /// </summary>
        private bool mZapisane;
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
                    // The id is set before CzyJest so that the lookup and the fields read
                    // afterwards belong to the requested entry.
                    mPrzelew.id = value;
                    mPrzelew.CzyJest(value);
                    txtOdbiorca.Text = mPrzelew.nazwa;
                    txtData.Text = mPrzelew.data.ToShortDateString();
                    txtNrOdbiorca.Text = mPrzelew.rachunek;
                    cbRodzaj.SelectedIndex = mPrzelew.przelew;
                    txtKwota.Text = Convert.ToString(mPrzelew.kwota);
                    txtZleceniodawca.Text = mPrzelew.zleceniodawca;
                    txtNrZleceniodawca.Text = mPrzelew.rachunekZleceniodawcy;
                    txtNIP.Text = mPrzelew.nip;
                    // Kod gives -1 for a stored code that no item carries, so Math.Max selects the
                    // first item instead.
                    cbIdentyfikator.SelectedIndex = Math.Max(0, Kod(cbIdentyfikator, mPrzelew.identyfikator));
                    txtUzupelnienie.Text = mPrzelew.uzupelnienie;
                    cbSymbol.SelectedIndex = Math.Max(0, Kod(cbSymbol, mPrzelew.symbol));
                    txtRok.Text = mPrzelew.rok.ToString();
                    int miesiac;
                    // The month is kept as a zero-based index in text: "11" selects index 11,
                    // while "12", a negative value or non-numeric text selects index 0.
                    cbOkres.SelectedIndex = int.TryParse(mPrzelew.okres, out miesiac) && miesiac >= 0 && miesiac < 12 ? miesiac : 0;
                    txtNr.Text = mPrzelew.nr.ToString();
                    txtTytulem.Text = mPrzelew.tytulem;
                }
                else
                {
                    txtOdbiorca.Text = "Zakład Ubezpieczeń Społecznych";
                    txtData.Text = DateTime.Now.ToShortDateString();
                    txtNrOdbiorca.Text = "";
                    cbRodzaj.SelectedIndex = 0;
                    txtKwota.Text = "0";
                    txtZleceniodawca.Text = "";
                    txtNrZleceniodawca.Text = "";
                    txtNIP.Text = "";
                    cbIdentyfikator.SelectedIndex = 0;
                    txtUzupelnienie.Text = "";
                    cbSymbol.SelectedIndex = 0;
                    // The declaration is normally the previous month's.
                    DateTime poprzedni = DateTime.Now.AddMonths(-1);
                    txtRok.Text = poprzedni.Year.ToString();
                    // AddMonths crosses the year boundary, so in January the year becomes the
                    // previous one and Month is 12, giving index 11.
                    cbOkres.SelectedIndex = poprzedni.Month - 1;
                    txtNr.Text = "1";
                    txtTytulem.Text = "";
                }
            }
        }

        internal fPrzelewZus()
        {
            // mPrzelew must exist before the ID setter runs, and the setter writes to controls, so
            // ID = 0 comes only after InitializeComponent.
            mPrzelew = new cPrzelew(3);
            InitializeComponent();
            ID = 0;
        }

        /// <summary>
        /// Index of the item whose code (the text before " - ") is kod, or -1.
        /// </summary>
        private static int Kod(ComboBox cb, string kod)
        {
            for (int i = 0; i < cb.Items.Count; i++)
            {
                // Items are compared by their leading code only, so an item "A - something"
                // matches kod "A".
                if (KodZ(cb.Items[i].ToString()) == kod)
                {
                    return i;
                }
            }
            return -1;
        }

        private static string KodZ(string tekst)
        {
            // The cut is at the first space, so the code is the text before " - ", and a code that
            // itself contains a space never matches.
            int i = tekst.IndexOf(" ");
            return i < 0 ? tekst : tekst.Substring(0, i);
        }

        private void fPrzelewZus_Load(object sender, EventArgs e)
        {
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            Zapisane = false;
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            DateTime data;
            decimal kwota;
            int rok, nr;
            if (string.IsNullOrEmpty(txtOdbiorca.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać odbiorcę!");
                return;
            }
            if (!DateTime.TryParse(txtData.Text, out data))
            {
                // An unreadable date falls back to today; failed parses of amount, year and number
                // leave them at 0.
                data = DateTime.Now.Date;
            }
            decimal.TryParse(txtKwota.Text, out kwota);
            int.TryParse(txtRok.Text, out rok);
            int.TryParse(txtNr.Text, out nr);
            // Disabled while the entry is stored so a second click cannot start another save.
            btDrukuj.Enabled = false;
            Zapisane = true;
            mPrzelew.typ = 3;
            mPrzelew.id = ID;
            mPrzelew.nazwa = txtOdbiorca.Text;
            mPrzelew.data = data;
            mPrzelew.rachunek = txtNrOdbiorca.Text;
            mPrzelew.przelew = cbRodzaj.SelectedIndex;
            mPrzelew.kwota = kwota;
            mPrzelew.zleceniodawca = txtZleceniodawca.Text;
            mPrzelew.rachunekZleceniodawcy = txtNrZleceniodawca.Text;
            mPrzelew.nip = txtNIP.Text;
            mPrzelew.identyfikator = KodZ(cbIdentyfikator.Text);
            mPrzelew.uzupelnienie = txtUzupelnienie.Text;
            mPrzelew.symbol = KodZ(cbSymbol.Text);
            mPrzelew.rok = rok;
            // The month is stored zero-based; the printout adds one.
            mPrzelew.okres = cbOkres.SelectedIndex.ToString();
            mPrzelew.nr = nr;
            mPrzelew.tytulem = txtTytulem.Text;
            // A nonzero ID overwrites that entry and shows no preview; a new entry is added and
            // previewed using the id_insert value from Dodaj.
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
            btDrukuj.Enabled = true;
            Close();
        }

        private static void Podglad(int id)
        {
            // The window gets the new id, Drukuj runs with the preview type, and the result is
            // shown inside an MDI child of mDanePodstawowe._MDI.
            wPrzelewZUSWPF wnd = new wPrzelewZUSWPF(id, "przelew");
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
            // The payer's account can be edited only while the first transfer kind is selected.
            txtNrZleceniodawca.Enabled = cbRodzaj.SelectedIndex == 0;
        }

        /// <summary>
        /// Fills the payer fields and the NIP from the company data.
        /// </summary>
        private void btFirma_Click(object sender, EventArgs e)
        {
            cFirma cFirma = new cFirma();
            // Parts are joined with single spaces, so empty company fields leave doubled spaces in
            // the payer text.
            txtZleceniodawca.Text = cFirma.nazwa + " " + cFirma.ulica + " " + cFirma.kodPocztowy + " " + cFirma.miejscowosc;
            txtNrZleceniodawca.Text = cFirma.domyslnyNrKonta;
            txtNIP.Text = cFirma.nip;
            txtUzupelnienie.Focus();
        }

        private void txtData_Leave(object sender, EventArgs e)
        {
            DateTime data;
            // Rewrites the text in short date form, or today's date when it cannot be parsed, so
            // the print button normally finds a valid date.
            txtData.Text = (DateTime.TryParse(txtData.Text, out data) ? data : DateTime.Now.Date).ToShortDateString();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking Enter as handled suppresses it, and focus moves forward to the next tab
                // stop, wrapping at the end.
                e.Handled = true;
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void fPrzelewZus_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes the form and its key to ObslugaFormy again when the dialog closes, whether by
            // print or by cancel.
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }
    }
}
