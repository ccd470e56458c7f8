/*
 * Edits one correction note. A new note gets the company's data and today's date, while an
 * existing note is loaded through ID, and btZapisz copies every field back into the shared cNota
 * and adds or saves it. The document number comes from KolejnyNumerNota, using m_Typ and the date
 * in txtData. The number is asked for again when Typ is set, when the fields are cleared, and when
 * the date or number field is left, but only while m_Id is 0. The form's position is read on Load
 * and stored on FormClosed, both under nazwaFormy.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Noty
{
    /// <summary>
    /// Correction note editor (table nota): the note's number, date and place, the buyer and the
    /// seller of the corrected invoice, that invoice's number and dates, and the corrected and the
    /// correct text. The list sets Typ for a new note or ID for an existing one.
    /// </summary>
    internal partial class fNota : Form
    {
        /// <summary>
        /// ObslugaFormy reads and writes the position under this key, so Load and FormClosed must
        /// use the same value.
        /// </summary>
        private readonly string nazwaFormy = "fnota";
        /// <summary>
        /// A single record object, created in the constructor, serves both loading in the ID setter
        /// and saving in btZapisz_Click.
        /// </summary>
        private cNota Nota;
        private int m_Id;
        private int m_Typ;
        /// <summary>
        /// Reset to false whenever ID is set; btZapisz_Click sets it to true only once Zapisz or
        /// Dodaj has run.
        /// </summary>
        private bool mZapisane;

        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public int Typ
        {
            get => m_Typ;
            set
            {
                m_Typ = value;
                // A loaded note keeps its stored number, so only a new note (m_Id 0) gets a number
                // for the new type.
                if (m_Id == 0)
                {
                    NowyNumerDokumentu(0);
                }
            }
        }

        public int ID
        {
            get => m_Id;
            // A nonzero ID loads the note into the fields; zero clears them for a new note.
            set
            {
                m_Id = value;
                mZapisane = false;
                if (value == 0)
                {
                    Wyczysc();
                    return;
                }
                // The lines below read back from Nota, so CzyJest has to run before them.
                Nota.id = value;
                Nota.CzyJest(value);
                // The backing field is assigned directly rather than through Typ, so loading a
                // note never asks for a new number.
                m_Typ = Nota.typ;
                txtNrDok.Text = Nota.nazwa;
                txtNr.Text = Nota.nr.ToString();
                txtData.Text = Nota.data.ToShortDateString();
                txtMiejsce.Text = Nota.miejsce;
                txtNabywca.Text = Nota.nabywca;
                txtUlica.Text = Nota.ulica;
                txtNrDomu.Text = Nota.nrDomu;
                txtNrLokalu.Text = Nota.nrLokalu;
                txtKod.Text = Nota.kodPocztowy;
                txtMiasto.Text = Nota.miasto;
                txtKraj.Text = Nota.kraj;
                txtNip.Text = Nota.nip;
                txtSprzedawca.Text = Nota.sprzedawca;
                txtUlicaS.Text = Nota.ulicaSprzedawca;
                txtNrDomuS.Text = Nota.nrDomuSprzedawca;
                txtNrLokaluS.Text = Nota.nrLokaluSprzedawca;
                txtKodS.Text = Nota.kodSprzedawca;
                txtMiastoS.Text = Nota.MiastoSprzedawca;
                txtKrajS.Text = Nota.krajSprzedawca;
                txtNipS.Text = Nota.nipSprzedawca;
                txtNumer.Text = Nota.numer;
                txtWystawienie.Text = Nota.wystawienie.ToShortDateString();
                txtSprzedaz.Text = Nota.sprzedaz.ToShortDateString();
                txtTrescK.Text = Nota.trescKorygowana;
                txtTrescP.Text = Nota.trescPoprawna;
                // A loaded note's sequence number cannot be edited; Wyczysc enables the field
                // again.
                txtNr.Enabled = false;
            }
        }

        internal fNota()
        {
            InitializeComponent();
            Nota = new cNota();
            // m_Typ is still 0 here, so no number is generated yet; setting Typ later does that.
            Wyczysc();
        }

        private void Wyczysc()
        {
            // Only the form's direct child controls of type TextBoxPlaceholder are emptied; the
            // dates and company fields are refilled right after.
            foreach (Control c in Controls)
            {
                if (c is TextBoxPlaceholder)
                {
                    c.Text = "";
                }
            }
            string dzis = DateTime.Now.ToShortDateString();
            txtData.Text = dzis;
            txtWystawienie.Text = dzis;
            txtSprzedaz.Text = dzis;
            txtNr.Enabled = true;
            // The issuer of a correction note is the buyer of the corrected invoice, i.e. the
            // company itself.
            cFirma firma = new cFirma();
            txtNabywca.Text = firma.nazwa;
            txtUlica.Text = firma.ulica;
            txtNrDomu.Text = firma.nrDomu;
            txtNrLokalu.Text = firma.nrLokalu;
            txtKod.Text = firma.kodPocztowy;
            txtMiasto.Text = firma.miejscowosc;
            txtKraj.Text = firma.kraj;
            txtNip.Text = firma.nip;
            txtMiejsce.Text = firma.miejscowosc;
            // Without a type there is nothing to number; the Typ setter covers that case later.
            if (m_Typ != 0)
            {
                NowyNumerDokumentu(0);
            }
        }

        private void NowyNumerDokumentu(int nowyNr)
        {
            DateTime data;
            // If the type is 0 or the date does not parse, it returns early and the number fields
            // keep their current text.
            if (m_Typ == 0 || !DateTime.TryParse(txtData.Text, out data))
            {
                return;
            }
            // The sequence depends on both the type and the note date, so a date change can give a
            // different number.
            KolejnyNumerNota numer = new KolejnyNumerNota(m_Typ, data);
            // txtNr_Leave passes the typed number here, while every other caller passes 0.
            numer.NowyNumerDokumentu(nowyNr);
            txtNrDok.Text = numer.NumerDokumentu;
            txtNr.Text = numer.NumerBierzacy;
        }

        private void fNota_Load(object sender, EventArgs e)
        {
            var obs = new ObslugaFormy(this, nazwaFormy);
            obs.OdczytaniePozycji();
        }

        private void txtNr_Leave(object sender, EventArgs e)
        {
            int nr;
            // Only a new note with numeric text is renumbered; text such as "abc" leaves the
            // number fields unchanged.
            if (m_Id == 0 && int.TryParse(txtNr.Text, out nr))
            {
                NowyNumerDokumentu(nr);
            }
        }

        private void txtData_Leave(object sender, EventArgs e)
        {
            DateTime data;
            TextBoxPlaceholder pole = (TextBoxPlaceholder)sender;
            // Shared by the date fields: text that does not parse becomes today's date, so the
            // field always holds a valid date.
            pole.Text = (DateTime.TryParse(pole.Text, out data) ? data : DateTime.Now).ToShortDateString();
            // Only the note date affects numbering, and only for a new note.
            if (pole == txtData && m_Id == 0)
            {
                NowyNumerDokumentu(0);
            }
        }

        private cKontrahent WybierzKontrahenta()
        {
            fListKontrahentow lista = new fListKontrahentow();
            lista.Uzyj = true;
            lista.ShowDialog(this);
            cKontrahent kontrahent = null;
            // mId_ stays 0 when the list is closed without a choice, and then null is returned.
            if (lista.mId_ != 0)
            {
                kontrahent = new cKontrahent();
                kontrahent.id = lista.mId_;
                kontrahent.CzyJest();
            }
            // The dialog is disposed only after mId_ has been read from it.
            lista.Dispose();
            return kontrahent;
        }

        private void btNabywca_Click(object sender, EventArgs e)
        {
            cKontrahent k = WybierzKontrahenta();
            if (k == null)
            {
                return;
            }
            txtNabywca.Text = k.nazwa;
            txtUlica.Text = k.ulica;
            txtNrDomu.Text = k.nrDomu;
            txtNrLokalu.Text = k.nrLokalu;
            txtKod.Text = k.KodPocztowy;
            txtMiasto.Text = k.miejscowosc;
            txtKraj.Text = k.kraj;
            txtNip.Text = k.nip;
        }

        private void btSprzedawca_Click(object sender, EventArgs e)
        {
            cKontrahent k = WybierzKontrahenta();
            if (k == null)
            {
                return;
            }
            txtSprzedawca.Text = k.nazwa;
            txtUlicaS.Text = k.ulica;
            txtNrDomuS.Text = k.nrDomu;
            txtNrLokaluS.Text = k.nrLokalu;
            txtKodS.Text = k.KodPocztowy;
            txtMiastoS.Text = k.miejscowosc;
            txtKrajS.Text = k.kraj;
            txtNipS.Text = k.nip;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            DateTime data, wystawienie, sprzedaz;
            int nr;
            // Only the seller and the corrected invoice number are required; the buyer fields are
            // not checked.
            if (string.IsNullOrEmpty(txtSprzedawca.Text) || string.IsNullOrEmpty(txtNumer.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać wystawcę i numer korygowanej faktury!");
                return;
            }
            // All three dates must parse before anything is copied into Nota.
            if (!DateTime.TryParse(txtData.Text, out data) || !DateTime.TryParse(txtWystawienie.Text, out wystawienie) || !DateTime.TryParse(txtSprzedaz.Text, out sprzedaz))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawna data!");
                return;
            }
            // The parse result is ignored, so a non-numeric txtNr is saved as 0.
            int.TryParse(txtNr.Text, out nr);
            // Disabled so the save cannot be started twice while it runs.
            btZapisz.Enabled = false;
            Nota.typ = m_Typ;
            Nota.nr = nr;
            Nota.nazwa = txtNrDok.Text;
            Nota.data = data;
            Nota.miejsce = txtMiejsce.Text;
            Nota.nabywca = txtNabywca.Text;
            Nota.ulica = txtUlica.Text;
            Nota.nrDomu = txtNrDomu.Text;
            Nota.nrLokalu = txtNrLokalu.Text;
            Nota.kodPocztowy = txtKod.Text;
            Nota.miasto = txtMiasto.Text;
            Nota.kraj = txtKraj.Text;
            Nota.nip = txtNip.Text;
            Nota.sprzedawca = txtSprzedawca.Text;
            Nota.ulicaSprzedawca = txtUlicaS.Text;
            Nota.nrDomuSprzedawca = txtNrDomuS.Text;
            Nota.nrLokaluSprzedawca = txtNrLokaluS.Text;
            Nota.kodSprzedawca = txtKodS.Text;
            Nota.MiastoSprzedawca = txtMiastoS.Text;
            Nota.krajSprzedawca = txtKrajS.Text;
            Nota.nipSprzedawca = txtNipS.Text;
            Nota.numer = txtNumer.Text;
            Nota.wystawienie = wystawienie;
            Nota.sprzedaz = sprzedaz;
            Nota.trescKorygowana = txtTrescK.Text;
            Nota.trescPoprawna = txtTrescP.Text;
            // m_Id decides the path: an existing note is saved under its id, and a new one is
            // added.
            if (m_Id != 0)
            {
                Nota.Zapisz(m_Id);
            }
            else
            {
                // Dodaj checks the number and moves it on when it is taken.
                Nota.Dodaj();
            }
            // Callers read Zapisane after the form closes to see whether a save happened.
            Zapisane = true;
            btZapisz.Enabled = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus forward, like Tab, instead of being typed; Handled stops the key
            // from reaching the text box.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // The arguments mean forward, tab stops only, nested controls included, and
                // wrapping past the last control.
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void fNota_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new ObslugaFormy is built with the same key as in Load, so the position saved here
            // is the one read next time.
            var obs = new ObslugaFormy(this, nazwaFormy);
            obs.ZapiszPozycji();
        }
    }
}
