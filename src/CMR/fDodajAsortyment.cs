/*
 * A dialog for adding or editing one assortment entry: the user picks a goods item in the goods
 * list window, then fills in quantity, packaging, kind, statistical number, weight and volume. The
 * caller sets mId and the properties before showing it when editing, and reads the same properties
 * plus Zapisane after it closes. On load, mId of 0 means add mode, so the list window opens at
 * once and Przepisz pulls the chosen item's name. A nonzero mId means edit mode, where the
 * controls are filled from the properties. Window position is restored on load and saved on close
 * under nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ZaldeVel.cDane;

namespace ZaldeVel.CMR
{
    internal partial class fDodajAsortyment : Form
    {
        /// <summary>
        /// Built when first needed: while it is null or disposed the handlers create a fresh list
        /// window, otherwise the existing one is shown again.
        /// </summary>
        private Towary.fListaTowarow mListaTowarow;
        /// <summary>
        /// Id of the chosen goods item; 0 means none, and Load uses it to pick add or edit mode.
        /// </summary>
        private int m_Id;
        public int mId
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        private decimal mIlosc;
        private string mNazwa;
        private string mOpakowanie;
        private string mRodzaj;
        private string mNumer_stat;
        private string mWaga;
        private string mObjetosc;
        /// <summary>
        /// Set to true only by btDodaj_Click or the automatic-add path in Load; the caller checks
        /// it through Zapisane.
        /// </summary>
        private bool mZapisane;

        /// <summary>
        /// Shared between txtNazwa_KeyDown and txtNazwa_KeyPress; it is false after Shift+Enter, so
        /// that keypress can put a line break into the multiline name box.
        /// </summary>
        private bool enter = true;

        /// <summary>
        /// Key under which ObslugaFormy reads and stores this window's position.
        /// </summary>
        private readonly string nazwaFormy = "DTowCMR";

        internal fDodajAsortyment()
        {
            InitializeComponent();
        }

        public string Nazwa
        {
            get
            {
                return mNazwa;
            }

            set
            {
                mNazwa = value;
            }
        }

        public string Opakowanie
        {
            get
            {
                return mOpakowanie;
            }

            set
            {
                mOpakowanie = value;
            }
        }

        public string Rodzaj
        {
            get
            {
                return mRodzaj;
            }

            set
            {
                mRodzaj = value;
            }
        }

        public string Numer_stat
        {
            get
            {
                return mNumer_stat;
            }

            set
            {
                mNumer_stat = value;
            }
        }

        public string Waga
        {
            get
            {
                return mWaga;
            }

            set
            {
                mWaga = value;
            }
        }

        public string Objetosc
        {
            get
            {
                return mObjetosc;
            }

            set
            {
                mObjetosc = value;
            }
        }

        public decimal Ilosc
        {
            get
            {
                return mIlosc;
            }

            set
            {
                mIlosc = value;
            }
        }

        public bool Zapisane
        {
            get
            {
                return mZapisane;
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Closing through Cancel leaves every property as it was before the dialog opened.
            mZapisane = false;
            Close();
        }

        private void btLista_Click(object sender, EventArgs e)
        {
            try
            {
                // On first use the field is still null, so this access throws and the catch block
                // creates the window.
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow = null;
                    mListaTowarow = new Towary.fListaTowarow();
                }
                else
                {
                    // Called on a reused window before it is shown again.
                    mListaTowarow.NoweDane();
                }
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            catch
            {
                // Any failure above falls back to a new list window.
                mListaTowarow = new Towary.fListaTowarow();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }


            // Read after the modal list closes; 0 means nothing was chosen, and the fields and
            // button state then stay as they were.
            mId = mListaTowarow.mId_;
            if (mId != 0)
            {
                // Przepisz overwrites the name and resets quantity to 1, discarding any quantity
                // typed earlier.
                Przepisz();
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
            }
            txtNazwa.Focus();
        }

        // czyści wszystkie wartości obiektu
        public void Wyczysc()
        {
            cTowary pTowary = new cTowary();
            // Only the name box and the quantity box are reset here; the packaging, kind, number,
            // weight and volume boxes keep their text.
            mId = 0;
            Nazwa = "";
            Ilosc = 0;
            Rodzaj = "";
            Opakowanie = "";
            Numer_stat = "";
            Waga = "";
            Objetosc = "";

            txtNazwa.Text = Nazwa;
            txtIlosc.Text = "1";

        }

        // przepisuje wszystkie wartości na obiekt
        public void Przepisz()
        {
            // nowy obiekt pobieranie danych na podstawie Id'
            cTowary pTowary = new cTowary
            {
                id = mId
            };
            // pTowary gets only the id before this call, and its nazwa is read right after it.
            pTowary.CzyJest();

            // wstawianie wartości do kontrolek GUI
            Nazwa = pTowary.nazwa;
            // Property and text box are both set to 1 so they agree until the user edits.
            Ilosc = 1;

            txtNazwa.Text = Nazwa;
            txtIlosc.Text = "1";

        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            decimal pIlosc;
            // Parsing uses the current culture, so the decimal separator depends on system
            // settings. Empty or non-numeric text shows a message and keeps the dialog open.
            if (!decimal.TryParse(txtIlosc.Text, out pIlosc))
            {
                cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu musi być liczbą.");
                return;
            }
            // Assigned before the zero check, so a rejected 0 still remains in Ilosc. Negative
            // values pass both checks.
            Ilosc = pIlosc;
            if (Ilosc == 0)
            {
                cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
                return;
            }
            // Values are copied from the controls only on confirm.
            Nazwa = txtNazwa.Text;
            Opakowanie = txtOpakowanie.Text;
            Rodzaj = txtRodzaj.Text;
            Numer_stat = txtNumer_stat.Text;
            Waga = txtWaga.Text;
            Objetosc = txtObjetosc.Text;
            mZapisane = true;
            Close();

        }

        private void fDodajTowar_Load(object sender, EventArgs e)
        {
            // Obsługa formy
            ZaldeVel.Class.ObslugaFormy obsluga = new Class.ObslugaFormy(this, nazwaFormy);
            // Restores the saved position before the dialog is shown.
            obsluga.OdczytaniePozycji();

            //Tekst guziczka Dodaj aleo zmiana rekordu
            if (mId == 0)
            {
                // mId must be set by the caller before showing, because it decides the title and
                // button text.
                this.Text = "Dodaj asortyment";
                btDodaj.Text = "Dodaj";
            }
            else
            {
                this.Text = "Edytuj asortyment";
                btDodaj.Text = "Zapisz";
            }

            //Słwonik opakowań

            cSlownik slo = new cSlownik(cSlownikPola.TYP_OPAKOWANIE);

            var mylistb = new List<ListValues>();

            int numerb = 0;
            try
            {
                // Exceptions while reading the packaging dictionary are swallowed, leaving the
                // combo box unbound.
                slo.Odswiez();
                slo.pierwszyRekord();
                numerb = 1;
                mylistb = new List<ListValues>();
                while (!slo.czyPoczatek())
                {
                    //Przypisanie wartości
                    mylistb.Add(new ListValues(slo.nazwa, slo.id.ToString()));
                    numerb += 1;
                    slo.nastepnyRekord();
                }


                // Display and value are bound by the ListValues property names, so the combo shows
                // names and holds ids as strings.
                txtOpakowanie.DataSource = mylistb;
                txtOpakowanie.DisplayMember = "LongName";
                txtOpakowanie.ValueMember = "ShortName";
            }
            catch { }

            //Wprowadzanie danych
            if (mId != 0)
            {
                // Edit mode fills the controls from the caller's properties and returns without
                // opening the list window.
                txtNazwa.Text = Nazwa;
                txtIlosc.Text = Ilosc.ToString();
                // Setting Text on the bound combo box selects a matching item if one exists.
                txtOpakowanie.Text = Opakowanie;
                txtWaga.Text = Waga;
                txtRodzaj.Text = Rodzaj;
                txtNumer_stat.Text = Numer_stat;
                txtObjetosc.Text = Objetosc;
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;

                return;
            }

            //Nowy rekord

            //Okno Towarów

            try
            {
                // In add mode the list window opens as soon as the dialog loads.
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow = null;
                    mListaTowarow = new Towary.fListaTowarow();
                }
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);

            }
            catch
            {
                mListaTowarow = new Towary.fListaTowarow();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }

            mId = mListaTowarow.mId_;
            if (mId != 0)

            {
                Przepisz();
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
                // Automatic add confirms without user input. Ilosc is 1 here from Przepisz, so the
                // zero check does not fire. Only Nazwa is taken from the controls; the other
                // properties keep their previous values.
                if (mDanePodstawowe.AutoDodajTowar)
                {
                    if (Ilosc == 0)
                    {
                        cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
                        return;
                    }
                    Nazwa = txtNazwa.Text;
                    mZapisane = true;
                    Close();
                }
            }
            else
            {
                // Add mode with no item chosen closes the dialog with Zapisane false.
                Close();
            }
        }

        //Zapisywnaie pozycji form

        private void fDodajTowar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether by Cancel, Add or the window frame.
            ZaldeVel.Class.ObslugaFormy obsluga = new Class.ObslugaFormy(this, nazwaFormy);
            obsluga.ZapiszPozycji();
        }

        private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Shift+Enter clears the flag and leaves the key unhandled, so the box gets a line
                // break.
                if (e.KeyCode == Keys.Enter && e.Shift == true)
                {
                    enter = false;
                    return;
                }
                enter = true;

                // Plain Enter moves focus to the next control instead of adding a line.
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void fDodajTowar_Activated(object sender, EventArgs e)
        {
            txtNazwa.Focus();
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress follows KeyDown; this swallows the carriage-return character that plain
            // Enter would otherwise insert.
            if (e.KeyChar == 13 & enter)
                e.Handled = true;
        }

        private void txtOpakowanie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts as Tab in the packaging box; the kind and statistical number boxes below
            // behave the same way.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtRodzaj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNumer_stat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
    }
}
