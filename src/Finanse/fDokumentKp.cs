/*
 * Runs a dialog that creates or edits one KP document: a contractor header plus a list of payment
 * lines. The lines live in the DataTable ds_dane, which is bound to Grid, and Przelicz sums them
 * into txtBrutto. The caller sets Typ, idDokument and Wywolanie and then calls Odpal. Odpal either
 * prepares a new document (today's date, empty table, contractor picker, next number) or loads a
 * saved one through WpiszDokument. ZapiszKlik then updates the saved document with Zapisz, or
 * inserts it with ZapiszNowy and opens a print preview, inside a database transaction. Window
 * position and grid column widths are stored per user under the "DokKP" key prefix.
 */
#nullable disable
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz.Numeracja;
using Devart.Data.MySql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Sprzedaz.Faktura;

namespace ZaldeVel.Finanse
{

    /// <summary>
    /// Edit form for one KP document. Contractor data is held partly in visible text boxes and
    /// partly in the hidden m-prefixed string fields, and both sets are written back on save.
    /// </summary>
    internal class fDokumentKp : Form
    {

        /// <summary>
        /// Odpal resets this to 0. ZapiszKlik updates an existing document only while it is 0 and
        /// idDokument is nonzero; otherwise it inserts a new one.
        /// </summary>
        protected int m_Faktura;
        /// <summary>
        /// Zero means a new document. Odpal, txtNr_Leave and txtDataSp_Layout branch on this value,
        /// so numbering is recomputed only for new documents.
        /// </summary>
        protected int m_idDokument;
        /// <summary>
        /// Cleared by btAnuluj_Click before the form closes.
        /// </summary>
        protected bool mZapisane;
        /// <summary>
        /// Contractor picker dialog, reused across openings. After ShowDialog, its mId_ gives the
        /// chosen contractor id, and 0 means none was chosen.
        /// </summary>
        protected ZaldeVel.Kontrahenci.fListKontrahentow Lista;
        /// <summary>
        /// Rows shown in Grid, with columns id (int), lp, nazwa and netto. NoweDane replaces the
        /// whole table and rebinds the grid.
        /// </summary>
        protected DataTable ds_dane;
        protected cSlownik Slownik;
        /// <summary>
        /// Selected contractor id. ZapiszKlik saves nothing while this is 0.
        /// </summary>
        protected int midKontrahent;
        /// <summary>
        /// Document type. It is passed to KolejnyNumerDokumentu for numbering and stored in
        /// cDok.typ.
        /// </summary>
        protected int mTyp;
        /// <summary>
        /// Id of the row inserted by ZapiszNowy, read back from the database. PodgladKP uses it to
        /// open the printout.
        /// </summary>
        protected int idD;
        protected byte Strony;
        /// <summary>
        /// List form whose Odswiez is called after a successful save.
        /// </summary>
        protected fListKP mWywolanie;
        /// <summary>
        /// This field and the hidden contractor fields below are filled by Przepisz or
        /// WpiszDokument. Zapisz writes them back unchanged, while ZapiszNowy re-reads the
        /// contractor instead.
        /// </summary>
        protected string mNIp2;
        protected string mPesel;
        protected string mRegon;
        /// <summary>
        /// Current document number as text. WpiszDokument and KolejnyNumerDokumentu set it, and
        /// Zapisz parses it back to int.
        /// </summary>
        protected string mNumeracja;
        protected string mKodPoczt;
        protected string mMiejscowosc;
        protected string mKraj;
        protected int mKraj_id;
        /// <summary>
        /// Place of issue loaded with a saved document; only Zapisz writes it back.
        /// </summary>
        protected string mFirmaMiejscowosc;
        protected string mUlica;
        protected string mNrDomu;
        protected string mNrLokalu;
        /// <summary>
        /// Dialog for entering one payment line (Nazwa, Kwota), reused the same way as Lista.
        /// </summary>
        protected fAddKP KP;
        /// <summary>
        /// An empty string means no note. Every icon switch on btNotatka tests this value.
        /// </summary>
        protected string mNotatka = "";
        /// <summary>
        /// Key prefix for saved window position and for the "_columns" width setting.
        /// </summary>
        private static string nazwaFormy = "DokKP";

        private IContainer components;
        internal DateTimePicker txtDataSp;
        protected Label Label1;
        protected TextBox txtNrDok;
        protected GroupBox GroupBox1;
        protected TextBoxPlaceholder txtNazwa;
        protected Label Label4;
        protected TextBoxPlaceholder txtKod;
        protected Label Label3;
        protected TextBoxPlaceholder txtNip;
        protected Label Label2;
        protected TextBoxPlaceholder txtOsoba;
        protected Button btAnuluj;
        protected Button btZapisz;
        protected Button btDodaj;
        protected Button btZmien;
        protected Button btUsun;
        protected DataGridView Grid;
        protected Button btLista;
        protected Label Label13;
        protected ComboBox cbWystawiajacy;
        protected Label lSprzedazy;
        public TextBoxPlaceholder txtBrutto;
        protected Label Label12;
        protected TextBoxIntegerBezMinus txtNr;
        protected Button btNotatka;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn lp;
        private DataGridViewTextBoxColumn nazwa;
        private DataGridViewTextBoxColumn netto;

        /// <summary>
        /// KeyPreview lets fDokumentKp_KeyDown see F2, F4, F8 and F12 before the focused control
        /// does.
        /// </summary>
        internal fDokumentKp()
        {
            this.InitializeComponent();
            base.KeyPreview = true;
        }

        internal fListKP Wywolanie
        {
            get
            {
                return this.mWywolanie;
            }
            set
            {
                this.mWywolanie = value;
            }
        }

        /// <summary>
        /// Must be set before Odpal, because numbering there is built from this type.
        /// </summary>
        internal int Typ
        {
            get
            {
                return this.mTyp;
            }
            set
            {
                this.mTyp = value;
            }
        }

        private int idKontrahent
        {
            get
            {
                return this.midKontrahent;
            }
            set
            {
                this.midKontrahent = value;
            }
        }

        private bool Zapisane
        {
            get
            {
                return this.mZapisane;
            }
            set
            {
                this.mZapisane = value;
            }
        }

        /// <summary>
        /// Must be set before Odpal: 0 starts a new document and any other value loads that
        /// document.
        /// </summary>
        internal int idDokument
        {
            get
            {
                return this.m_idDokument;
            }
            set
            {
                this.m_idDokument = value;
            }
        }

        /// <summary>
        /// Loads the saved document m_idDokument. It rebuilds the empty table, copies header fields
        /// into the text boxes and hidden fields, then appends one row per stored line, numbering
        /// lp from 1.
        /// </summary>
        protected virtual void WpiszDokument()
        {
            this.StylTabeli();
            this.NoweDane();
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(this.m_idDokument);
            this.txtNrDok.Text = cDok.nazwa;
            // Kept as text so that Zapisz can save the same number without reading txtNr, which
            // Odpal disables for saved documents.
            this.mNumeracja = cDok.Nr.ToString();
            this.txtNr.Text = cDok.Nr.ToString();
            this.idKontrahent = cDok.idKontrahent;
            this.txtKod.Text = cDok.indeksKontrahent;
            this.mKodPoczt = cDok.kodPocztowy;
            this.mMiejscowosc = cDok.miasto;
            this.mKraj = cDok.kraj;
            this.mKraj_id = cDok.kraj_id;
            this.mFirmaMiejscowosc = cDok.miejsce;
            this.txtNazwa.Text = cDok.nazwaKontrahent;
            this.txtBrutto.Text = cDok.brutto.ToString();
            this.txtNip.Text = cDok.nip;
            this.mNIp2 = cDok.nipPrefixUE;
            this.mPesel = cDok.pesel;
            this.mRegon = cDok.Regon;
            this.mNotatka = cDok.notatka;

            // Shows the edit-note icon when the document already carries a note.
            if (this.mNotatka != "")
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }

            this.txtOsoba.Text = cDok.osoba;
            this.txtDataSp.Text = cDok.sprz.ToShortDateString();
            this.Typ = cDok.typ;
            this.mUlica = cDok.ulica;
            this.mNrDomu = cDok.nrDomu;
            this.mNrLokalu = cDok.nrLokalu;
            this.cbWystawiajacy.Text = cDok.wystawil;
            cPozycja cPozycja = new cPozycja();
            cPozycja.nrDok = this.m_idDokument;
            cPozycja.CzyJest();
            // Lines are read with nastepnyRekord until czyPoczatek reports true. Each line gets
            // the next lp: 1, 2, 3 and so on.
            int num = 1;
            while (!cPozycja.czyPoczatek())
            {
                DataRow dataRow = this.ds_dane.NewRow();
                dataRow["lp"] = num;
                dataRow["id"] = cPozycja.idTow;
                dataRow["nazwa"] = cPozycja.nazwa;
                // netto is stored as text with two decimals, so 12.5 appears as 12.50 in the
                // current culture. Przelicz parses it back with Convert.ToDecimal.
                dataRow["netto"] = cPozycja.netto.ToString("0.00");
                this.ds_dane.Rows.Add(dataRow);
                cPozycja.nastepnyRekord();
                num++;
            }

            // These are enabled even when no lines were loaded. Przelicz disables Usun and Zmien
            // again once the table is empty.
            this.btUsun.Enabled = true;
            this.btZmien.Enabled = true;
            this.btDodaj.Enabled = true;
            this.txtDataSp.Focus();
        }

        /// <summary>
        /// Restores the saved window position, then enforces a minimum size. It enables the note
        /// button only when mDanePodstawowe.PRO is 1, and fills the issuer combo box.
        /// </summary>
        protected void fDokumentKp_Load(object sender, EventArgs e)
        {
            ObslugaFormy ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();
            if (mDanePodstawowe.PRO == 1)
            {
                this.btNotatka.Enabled = true;
            }
            else
            {
                this.btNotatka.Enabled = false;
            }
            cFirma cFirma = new cFirma();
            // Comma-separated list of issuer names taken from the company record.
            string text = cFirma.osoba;
            try
            {
                // A non-empty current user is listed first. Every entry gets the value "0", so
                // only the displayed text identifies the issuer.
                ArrayList arrayList = new ArrayList();
                if (mDanePodstawowe.pUzytkownik != "" && mDanePodstawowe.pUzytkownik != null)
                {
                    arrayList.Add(new ListValues(mDanePodstawowe.pUzytkownik, "0"));
                }
                // Splits cFirma.osoba on commas into issuer names, so "Jan, Anna" yields "Jan"
                // and then " Anna". Names equal to the current user are skipped so that user
                // appears only once, at the top.
                while (text.IndexOf(",") > -1)
                {
                    int num = text.IndexOf(",");
                    if (mDanePodstawowe.pUzytkownik != text.Substring(0, num))
                    {
                        arrayList.Add(new ListValues(text.Substring(0, num), "0"));
                    }
                    text = text.Substring(num + 1);
                }

                // Adds the text left after the last comma, or the whole string when there is no
                // comma. This final piece is added without the current-user comparison made inside
                // the loop.
                arrayList.Add(new ListValues(text, "0"));
                this.cbWystawiajacy.DataSource = arrayList;
                this.cbWystawiajacy.DisplayMember = "LongName";
                this.cbWystawiajacy.ValueMember = "ShortName";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repairs a restored size that is too small. With scale factor 1.5, a width of 300 or less
        /// becomes 1029, and a height of 75 or less becomes 684.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (int)(200f * x))
            {
                this.Width = (int)(686f * x);
            }
            if (this.Height <= (int)(50f * x))
            {
                this.Height = (int)(456f * x);
            }
        }

        protected virtual void Przelicz()
        {
            decimal d = 0m;
            decimal d2 = 0m;
            int num = 0;
            d = 0m;
            // Table row i is read through Grid row i. This relies on the grid keeping table order,
            // and its visible columns are set NotSortable.
            int num2 = this.ds_dane.Rows.Count - 1;
            for (int i = num; i <= num2; i++)
            {
                this.Grid.Rows[i].Cells["lp"].Value = (i + 1).ToString();
                d += Convert.ToDecimal(this.Grid.Rows[i].Cells["netto"].Value);
            }
            d = Convert.ToDecimal(d.ToString("0.00"));
            this.txtBrutto.Text = d.ToString();
            // This only disables buttons; callers that add rows enable them again.
            if (this.ds_dane.Rows.Count <= 0)
            {
                this.btUsun.Enabled = false;
                this.btZmien.Enabled = false;
            }
        }

        /// <summary>
        /// Entry point after Typ and idDokument are set. A new document gets today's date, an empty
        /// table, the contractor picker and a fresh number. A saved document is loaded with its
        /// number field locked.
        /// </summary>
        internal void Odpal()
        {
            this.m_Faktura = 0;
            cTypDok cTypDok = new cTypDok(this.Typ);
            if (this.m_idDokument == 0)
            {
                this.txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                this.StylTabeli();
                this.NoweDane();
                try
                {
                    // When Lista is null, reading IsDisposed throws and the catch branch creates
                    // the picker. A disposed picker is replaced as well.
                    if (this.Lista.IsDisposed)
                    {
                        this.Lista = null;
                        this.Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                    }
                    this.Lista.Uzyj = true;
                    this.Lista.ShowDialog(this);
                    this.Lista.Focus();
                }
                catch
                {
                    this.Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                    this.Lista.Uzyj = true;
                    this.Lista.ShowDialog(this);
                }
                // When no contractor is chosen (mId_ is 0), the header stays empty and Dodaj stays
                // disabled.
                this.idKontrahent = this.Lista.mId_;
                if (this.idKontrahent != 0)
                {
                    this.Przepisz();
                    this.btDodaj.Enabled = true;
                    this.txtDataSp.Focus();
                }
                // Selects the first issuer, which is the current user when one is set.
                this.cbWystawiajacy.SelectedIndex = 0;
                // Passing 0 leaves the choice of number to KolejnyNumerDokumentu, based on Typ and
                // the date. Only new documents may then edit txtNr.
                this.NowyNumerDokumemtu(Convert.ToDateTime(this.txtDataSp.Text), 0);
                this.txtNr.Enabled = true;
            }
            else
            {
                this.txtNr.Enabled = false;
                this.WpiszDokument();
                cTypDok = new cTypDok(this.Typ);
            }
        }

        protected void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Zapisane = false;
            base.Close();
        }

        /// <summary>
        /// Applies widths saved by fDokumentKp_FormClosed, such as "lp:20;nazwa:350;netto:100". The
        /// string is split on ';' and ':'. An entry with an unknown column or a non-numeric width
        /// is skipped by the empty catch.
        /// </summary>
        protected void StylTabeli()
        {
            string text = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (text != "")
            {
                string[] array = text.Split(';');
                foreach (string text2 in array)
                {
                    string[] array2 = text2.Split(':');
                    try
                    {
                        this.Grid.Columns[array2[0]].Width = Convert.ToInt32(array2[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Columns are matched to the grid by DataPropertyName. id is typed int and the other
        /// columns take the DataColumn default type.
        /// </summary>
        protected void NoweDane()
        {
            this.ds_dane = new DataTable("Customers");
            DataColumn column = new DataColumn("id", typeof(int));
            DataColumn column2 = new DataColumn("lp");
            DataColumn column3 = new DataColumn("nazwa");
            DataColumn column4 = new DataColumn("netto");
            this.ds_dane.Columns.Add(column);
            this.ds_dane.Columns.Add(column2);
            this.ds_dane.Columns.Add(column3);
            this.ds_dane.Columns.Add(column4);
            this.Grid.DataSource = this.ds_dane;
        }

        /// <summary>
        /// Lets through digits, '-', '.', Backspace and three control characters. Enter moves focus
        /// to Dodaj, and every other key is swallowed.
        /// </summary>
        protected void txtDataSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.btDodaj.Focus();
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves to the date instead of being typed into the box.
        /// </summary>
        protected void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtDataSp.Focus();
            }
        }

        protected void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Uses the same character filter as the date field, but Enter moves focus to the date.
        /// </summary>
        protected void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.txtDataSp.Focus();
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves on to the issuer combo box.
        /// </summary>
        protected void txtOsoba_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.cbWystawiajacy.Focus();
            }
        }

        protected void btDodaj_Click(object sender, EventArgs e)
        {
            this.DodajC();
        }

        /// <summary>
        /// Opens the line dialog cleared by Wyczysc. When the dialog reports Zapisane, it appends a
        /// row with id 0 and an empty lp, which Przelicz then numbers and adds to the total.
        /// </summary>
        private void DodajC()
        {
            try
            {
                if (this.KP.IsDisposed)
                {
                    this.KP = null;
                    this.KP = new fAddKP();
                }
                this.KP.Wyczysc();
                this.KP.ShowDialog(this);
                this.KP.Focus();
            }
            catch
            {
                this.KP = new fAddKP();
                this.KP.Wyczysc();
                this.KP.ShowDialog(this);
            }
            if (this.KP.Zapisane)
            {
                DataRow dataRow = null;
                dataRow = this.ds_dane.NewRow();
                dataRow["id"] = 0;
                dataRow["nazwa"] = this.KP.Nazwa;
                dataRow["netto"] = this.KP.Kwota;
                
                this.ds_dane.Rows.Add(dataRow);
                this.btUsun.Enabled = true;
                this.btZmien.Enabled = true;
                this.Przelicz();
            }
        }

        /// <summary>
        /// Edits the current grid row in the line dialog. F4 only calls this when rows exist, so
        /// CurrentRow is set by then.
        /// </summary>
        protected virtual void ZmienKlik()
        {
            if (this.Grid.CurrentRow.Index < 0)
            {
                return;
            }
            try
            {
                if (this.KP.IsDisposed)
                {
                    this.KP = null;
                    this.KP = new fAddKP();
                }
                // Prefills the dialog with the row's current text and amount. The catch branch
                // repeats this on a freshly created dialog when the reused one fails.
                this.KP.Nazwa = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["nazwa"].Value.ToString();
                this.KP.Kwota = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["netto"].Value);
                this.KP.ShowDialog(this);
                this.KP.Focus();
            }
            catch
            {
                this.KP = new fAddKP();
                this.KP.Nazwa = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["nazwa"].Value.ToString();
                this.KP.Kwota = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["netto"].Value);

                this.KP.ShowDialog(this);
            }
            if (this.KP.Zapisane)
            {
                // lp is set to "0" only for a moment, because Przelicz below renumbers every row
                // from 1.
                this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["lp"].Value = 0.ToString();
                this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["nazwa"].Value = this.KP.Nazwa;
                this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["netto"].Value = this.KP.Kwota;

                this.Przelicz();
            }
        }

        protected void btZmien_Click(object sender, EventArgs e)
        {
            this.ZmienKlik();
        }

        /// <summary>
        /// Lets the user pick the contractor again. A picker that is still alive first reloads its
        /// data through NoweDane.
        /// </summary>
        protected void btLista_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Lista.IsDisposed)
                {
                    this.Lista = null;
                    this.Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                }
                else
                {
                    this.Lista.NoweDane();
                }
                this.Lista.Uzyj = true;
                this.Lista.ShowDialog(this);
                this.Lista.Focus();
            }
            catch
            {
                this.Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                this.Lista.Uzyj = true;
                this.Lista.ShowDialog(this);
            }
            // The value left in mId_ replaces idKontrahent even when nothing was picked. Only a
            // nonzero id copies the contractor data and enables Dodaj.
            this.idKontrahent = this.Lista.mId_;
            if (this.idKontrahent != 0)
            {
                this.Przepisz();
                this.btDodaj.Enabled = true;
                this.txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Reads the contractor idKontrahent and copies its NIP, code, name and person into the
        /// text boxes. Address, country, REGON, PESEL and EU prefix go into the hidden fields that
        /// Zapisz saves.
        /// </summary>
        protected void Przepisz()
        {
            cKontrahent cKontrahent = new cKontrahent();
            cKontrahent.id = this.idKontrahent;
            cKontrahent.CzyJest();
            this.txtNip.Text = cKontrahent.nip;
            this.mNIp2 = cKontrahent.nipPrefixUE;
            this.mPesel = cKontrahent.pesel;
            this.mRegon = cKontrahent.regon;
            this.txtKod.Text = cKontrahent.indeks;
            this.txtNazwa.Text = cKontrahent.nazwa;
            this.txtOsoba.Text = cKontrahent.osoba;
            this.mMiejscowosc = cKontrahent.miejscowosc;
            this.mKraj = cKontrahent.kraj;
            this.mKraj_id = cKontrahent.kraj_id;
            this.mUlica = cKontrahent.ulica;
            this.mNrDomu = cKontrahent.nrDomu;
            this.mNrLokalu = cKontrahent.nrLokalu;
            this.mKodPoczt = cKontrahent.KodPocztowy;
        }

        /// <summary>
        /// With no contractor, nothing is saved and no message appears. An exception from either
        /// save path shows an error box and keeps the form open. btZapisz is re-enabled at the end
        /// in every case.
        /// </summary>
        protected virtual void ZapiszKlik()
        {
            try
            {
                cTypDok cTypDok = new cTypDok(this.Typ);
                if (this.idKontrahent != 0)
                {
                    if (this.idDokument != 0 && this.m_Faktura == 0)
                    {
                        this.Zapisz();
                    }
                    else
                    {
                        // A new document is opened for preview right after the insert, using idD
                        // set by ZapiszNowy.
                        this.ZapiszNowy();

                        PodgladKP();
                    }
                    // The form closes before the calling list refreshes, so the list shows the
                    // saved document.
                    base.Close();
                    this.mWywolanie.Odswiez();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można zapisać dokumentu. " + ex.Message);
            }
            this.btZapisz.Enabled = true;
        }

        /// <summary>
        /// Builds the KP printout for idD. It is shown as an MDI child window only when Podglad
        /// returns true.
        /// </summary>
        private void PodgladKP()
        {
            wKPWPF raport = new wKPWPF(this.idD, "KP");

            if (raport.Podglad())
            {
                Form f = new WpfChildForm(raport, "Wydruk", "fin") { MdiParent = mDanePodstawowe._MDI };
                f.Show();
            }
        }

        /// <summary>
        /// Disabling the button blocks a second click while saving; ZapiszKlik enables it again.
        /// </summary>
        protected void btZapisz_Click(object sender, EventArgs e)
        {
            this.btZapisz.Enabled = false;
            this.ZapiszKlik();
        }

        /// <summary>
        /// Inserts the header and all lines in one transaction. Contractor address, REGON, PESEL
        /// and EU prefix are read again from the contractor record, not from the hidden fields. Any
        /// exception rolls back and is rethrown to ZapiszKlik.
        /// </summary>
        private void ZapiszNowy()
        {
            mDanePodstawowe.mDB.RozpocznijTransakcje();
            try
            {
                cPozycja cPozycja = new cPozycja();
                cFirma cFirma = new cFirma();
                cKontrahent cKontrahent = new cKontrahent();
                cKontrahent.id = this.idKontrahent;
                cKontrahent.CzyJest();
                cDok cDok = new cDok();
                cDok.Nr = Convert.ToInt32(this.txtNr.Text);
                cDok.nazwa = this.txtNrDok.Text;
                cDok.idKontrahent = this.idKontrahent;
                cDok.indeksKontrahent = this.txtKod.Text;
                cDok.kodPocztowy = cKontrahent.KodPocztowy;
                cDok.miasto = cKontrahent.miejscowosc;
                cDok.kraj = cKontrahent.kraj;
                cDok.kraj_id = cKontrahent.kraj_id;
                // The company's issue place is used when set; otherwise its town is used.
                if (string.IsNullOrEmpty(cFirma.wystawienie))
                {
                    cDok.miejsce = cFirma.miejscowosc;
                }
                else
                {
                    cDok.miejsce = cFirma.wystawienie;
                }
                cTypDok cTypDok = new cTypDok(this.Typ);
                cDok.nazwaKontrahent = this.txtNazwa.Text;
                // txtBrutto is masked as "0.00 zł", so the suffix is removed before parsing:
                // "13.75 zł" becomes 13.75.
                cDok.brutto = Convert.ToDecimal(this.txtBrutto.Text.Replace(" zł", ""));
                cDok.nip = this.txtNip.Text;
                cDok.Regon = cKontrahent.regon;
                cDok.osoba = this.txtOsoba.Text;
                cDok.sprz = Convert.ToDateTime(this.txtDataSp.Text);
                cDok.typ = this.Typ;
                cDok.ulica = cKontrahent.ulica;
                cDok.nrDomu = cKontrahent.nrDomu;
                cDok.nrLokalu = cKontrahent.nrLokalu;
                cDok.nrDomu = cKontrahent.nrDomu;
                cDok.nrLokalu = cKontrahent.nrLokalu;
                cDok.nipPrefixUE = cKontrahent.nipPrefixUE;
                cDok.pesel = cKontrahent.pesel;
                cDok.wystawil = this.cbWystawiajacy.Text;
                cDok.notatka = this.mNotatka;
                cDok.Dodaj();
                // Reloads the inserted row through id_insert so that idD holds its database id.
                cDok.CzyJestDokumentPoId(cDok.id_insert);
                this.idD = cDok.id;
                // When the reload gives id 0, no lines are written, but the header insert is still
                // committed.
                if (this.idD != 0)
                {
                    int num = 0;
                    num = 0;
                    int num2 = this.ds_dane.Rows.Count - 1;
                    for (int i = num; i <= num2; i++)
                    {
                        // Each line's lp, renumbered 1..n by Przelicz, is stored as idTow.
                        cPozycja.idTow = Convert.ToInt32(this.Grid.Rows[i].Cells["lp"].Value);
                        cPozycja.nazwa = this.Grid.Rows[i].Cells["nazwa"].Value.ToString();
                        cPozycja.netto = Convert.ToDecimal(this.Grid.Rows[i].Cells["netto"].Value);

                        cPozycja.nrDok = this.idD;
                        cPozycja.Dodaj(0, 0, 0);
                    }
                }
                mDanePodstawowe.mDB.ZatwierdzTransakcje();
                // Runs after the commit, with the new document's id.
                cDok.PoprawNumerNaKolejnyJezeliJestTenSamNumer(this.idD);

            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.AnulujTransakcje();
                throw ex;
            }
        }

        /// <summary>
        /// Updates the document m_idDokument from the form fields and the hidden fields, using
        /// mNumeracja as the number. It then deletes all stored lines and inserts the grid rows
        /// again, so the saved lines always match the grid.
        /// </summary>
        private void Zapisz()
        {
            mDanePodstawowe.mDB.RozpocznijTransakcje();
            try
            {
                cPozycja cPozycja = new cPozycja();
                cDok cDok = new cDok();
                cDok.id = this.m_idDokument;
                cDok.Nr = Convert.ToInt32(this.mNumeracja);
                cDok.nazwa = this.txtNrDok.Text;
                cDok.idKontrahent = this.idKontrahent;
                cDok.indeksKontrahent = this.txtKod.Text;
                cDok.kodPocztowy = this.mKodPoczt;
                cDok.miasto = this.mMiejscowosc;
                cDok.kraj = this.mKraj;
                cDok.kraj_id = this.mKraj_id;

                cTypDok cTypDok = new cTypDok(this.Typ);
                cDok.miejsce = this.mFirmaMiejscowosc;
                cDok.nazwaKontrahent = this.txtNazwa.Text;
                cDok.brutto = Convert.ToDecimal(this.txtBrutto.Text.Replace(" zł", ""));
                cDok.nip = this.txtNip.Text;
                cDok.nipPrefixUE = this.mNIp2;
                cDok.pesel = this.mPesel;
                cDok.Regon = this.mRegon;
                cDok.osoba = this.txtOsoba.Text;
                cDok.sprz = Convert.ToDateTime(this.txtDataSp.Text);
                cDok.typ = this.Typ;
                cDok.ulica = this.mUlica;
                cDok.nrDomu = this.mNrDomu;
                cDok.nrLokalu = this.mNrLokalu;
                cDok.wystawil = this.cbWystawiajacy.Text;
                cDok.notatka = this.mNotatka;
                cDok.Zapisz(this.m_idDokument);
                // Clearing the lines before reinserting means removed or edited rows leave nothing
                // behind.
                cPozycja.Usun(this.m_idDokument);
                int num = 0;
                num = 0;
                int num2 = this.ds_dane.Rows.Count - 1;
                for (int i = num; i <= num2; i++)
                {
                    cPozycja.idTow = Convert.ToInt32(this.Grid.Rows[i].Cells["lp"].Value);
                    cPozycja.nazwa = this.Grid.Rows[i].Cells["nazwa"].Value.ToString();
                    cPozycja.netto = Convert.ToDecimal(this.Grid.Rows[i].Cells["netto"].Value);

                    cPozycja.nrDok = this.m_idDokument;
                    cPozycja.Dodaj(0, 0, 0);
                }
                mDanePodstawowe.mDB.ZatwierdzTransakcje();
            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.AnulujTransakcje();
                throw ex;
            }
        }

        protected void btUsun_Click(object sender, EventArgs e)
        {
            this.UsunC();
        }

        /// <summary>
        /// Asks for confirmation, then removes the table row at the grid's current index (both
        /// share order). Przelicz renumbers the rest and recomputes the total.
        /// </summary>
        private void UsunC()
        {
            if (this.Grid.CurrentRow.Index < 0)
            {
                return;
            }
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć tą wpłate z listy?") == DialogResult.Yes)
            {
                this.ds_dane.Rows.RemoveAt(this.Grid.CurrentRow.Index);
                this.Przelicz();
            }
        }

        /// <summary>
        /// Backspace does not start a lookup, so deleting characters does not complete the text
        /// again.
        /// </summary>
        protected void txtNip_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back)
            {
                this.ZnajdzKontrahenta(0);
            }
        }

        /// <summary>
        /// Looks up contractors by name (mode 2).
        /// </summary>
        protected void txtNazwa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back)
            {
                this.ZnajdzKontrahenta(2);
            }
        }

        /// <summary>
        /// Looks up contractors by code (mode 1).
        /// </summary>
        protected void txtKod_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back)
            {
                this.ZnajdzKontrahenta(1);
            }
        }

        /// <summary>
        /// Completes a contractor as the user types, by NIP (0), code (1) or name (2), using a
        /// prefix match sorted on that column. Only the first record counts. If its value starts
        /// with the typed text, ignoring case, the whole header is filled and the added tail is
        /// selected. For example, typed "AB" and found "ABC Sp" leaves "C Sp" selected, so the next
        /// keystroke replaces it.
        /// </summary>
        protected void ZnajdzKontrahenta(int PoCzym)
        {
            string mSQL = null;
            IZestawRekordowService myReader;
            string mZnaleziono = null;
            string mPoprzedni = null;
            int mDlugosc = 0;
            int mKoniec;
            TextBoxPlaceholder mPole = null;
            switch (PoCzym)
            {
                case 0:
                    // The typed text passes through cFunkcje.KonwersjaDoSql before it is joined
                    // into the statement.
                    mSQL = "select id,indeks,nazwa,nip from klienci where nip like'" + cFunkcje.KonwersjaDoSql(this.txtNip.Text) + "*' order by nip; ";
                    mPoprzedni = this.txtNip.Text;
                    mPole = this.txtNip;
                    break;
                case 1:
                    mSQL = "select id,indeks,nazwa,nip from klienci  WHERE indeks like '" + cFunkcje.KonwersjaDoSql(this.txtKod.Text) + "*' order by indeks; ";
                    mPoprzedni = this.txtKod.Text;
                    mPole = this.txtKod;
                    break;
                case 2:
                    mSQL = "select id,indeks,nazwa,nip from klienci where nazwa like '" + cFunkcje.KonwersjaDoSql(this.txtNazwa.Text) + "*' order by nazwa; ";
                    mPoprzedni = this.txtNazwa.Text;
                    mPole = this.txtNazwa;
                    break;
            }
            myReader = new ZestawRekordowService(mSQL);
            myReader.pierwszyRekord();
            // Length of the typed text, measured before the fields are filled; it marks where the
            // completed tail begins.
            mDlugosc = mPole.Text.Length;
            if (!myReader.czyKoniec())
            {
                switch (PoCzym)
                {
                    case 1:
                        mZnaleziono = myReader.wartoscTekstowa("indeks");
                        break;
                    case 2:
                        mZnaleziono = myReader.wartoscTekstowa("nazwa");
                        break;
                    case 0:
                        mZnaleziono = myReader.wartoscTekstowa("nip");
                        break;
                }
                if (mZnaleziono.Substring(0, mDlugosc).ToLower() == mPole.Text.ToLower())
                {
                    this.txtNazwa.Text = myReader.wartoscTekstowa("nazwa");
                    this.txtNip.Text = myReader.wartoscTekstowa("nip");
                    this.txtKod.Text = myReader.wartoscTekstowa("indeks");
                    this.txtOsoba.Text = myReader.wartoscTekstowa("Osoba");
                    this.idKontrahent = myReader.wartoscCalkowita("id");

                    mPole.SelectionStart = mDlugosc;
                    mKoniec = mPole.Text.Length;
                    mPole.SelectionLength = mKoniec - mDlugosc;
                    this.btDodaj.Enabled = true;
                    return;
                }

                // The first record does not start with the typed text. The header is cleared, the
                // contractor is unset and the typed text is put back.
                this.txtNazwa.Text = "";
                this.txtKod.Text = "";
                this.txtNip.Text = "";
                this.idKontrahent = 0;
                // mPole is one of the boxes just cleared, so the typed text has to be restored.
                mPole.Text = mPoprzedni;
                mPole.SelectionStart = mDlugosc;
                this.btDodaj.Enabled = false;
                return;
            }
            // No record at all: the same reset, except that the person field is also cleared.
            this.txtNazwa.Text = "";
            this.txtKod.Text = "";
            this.txtNip.Text = "";
            this.txtOsoba.Text = "";
            mPole.Text = mPoprzedni;
            this.idKontrahent = 0;
            mPole.SelectionStart = mDlugosc;
            this.btDodaj.Enabled = false;
        }

        /// <summary>
        /// Opens the editor only for rows whose id is nonzero, which applies to lines loaded by
        /// WpiszDokument but not to rows added by DodajC.
        /// </summary>
        protected void grid_DoubleClick(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count >= 1 && Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["id"].Value) != 0)
            {
                this.ZmienKlik();
            }
        }

        protected void cbWystawiajacy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.btZapisz.Focus();
            }
        }

        /// <summary>
        /// Keeps the first or last row selected when Up or Down is pressed at the edge of the list.
        /// </summary>
        protected void grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.ds_dane.Rows.Count < 1)
            {
                return;
            }
            if (e.KeyCode == Keys.Up && this.Grid.CurrentRow.Index == 0)
            {
                this.Grid.Rows[0].Selected = true;
            }
            if (e.KeyCode == Keys.Down && this.Grid.CurrentRow.Index == this.ds_dane.Rows.Count - 1)
            {
                this.Grid.Rows[this.ds_dane.Rows.Count - 1].Selected = true;
            }
        }

        protected void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.Grid.Rows[this.Grid.CurrentRow.Index].Selected = true;
            }
        }

        /// <summary>
        /// F2 adds a line, F4 edits and F8 deletes (both only when rows exist), and F12 saves. F2
        /// works even while btDodaj is disabled.
        /// </summary>
        private void fDokumentKp_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.DodajC();
                    return;
                case Keys.F4:
                    if (this.ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    this.ZmienKlik();
                    return;
                case Keys.F8:
                    if (this.ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    this.UsunC();
                    return;
                case Keys.F12:
                    this.ZapiszKlik();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Saves the window position and the widths of lp, nazwa and netto in the
        /// "lp:20;nazwa:350;netto:100" form that StylTabeli reads. Odswiez then reloads the
        /// parameters.
        /// </summary>
        private void fDokumentKp_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.ZapiszPozycji();

            List<string> list = new List<string>();
            list.Add("lp:" + this.Grid.Columns["lp"].Width);
            list.Add("nazwa:" + this.Grid.Columns["nazwa"].Width);
            list.Add("netto:" + this.Grid.Columns["netto"].Width);
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }


        /// <summary>
        /// For new documents, the typed number (0 when unparsable) is turned into a full document
        /// number. If that number already exists, the next free one is chosen.
        /// </summary>
        private void txtNr_Leave(object sender, EventArgs e)
        {
            if (this.m_idDokument == 0)
            {
                int nowyNr = this.NumerZPolaTeksowego();
                this.NowyNumerDokumemtu(Convert.ToDateTime(this.txtDataSp.Text), nowyNr);
                this.SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
            }
        }

        /// <summary>
        /// Gets the full number and the current number for Typ and the date from
        /// KolejnyNumerDokumentu. mNumeracja is not changed here, and ZapiszNowy reads txtNr
        /// directly.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            KolejnyNumerDokumentu numerDokumentu = new KolejnyNumerDokumentu(this.Typ, dataWystawienia);
            numerDokumentu.NowyNumerDokumentu(nowyNr);
            this.txtNrDok.Text = numerDokumentu.NumerDokumentu;
            this.txtNr.Text = numerDokumentu.NumerBierzacy;
        }

        /// <summary>
        /// Checks by the full document number text. When it is taken, a warning is shown and
        /// KolejnyNumerDokumentu replaces it.
        /// </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            int dokNr = this.NumerZPolaTeksowego();
            cDok dok = new cDok();
            if (dok.CzyJestIdPoNumerze(this.txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + this.txtNrDok.Text + " już istnieje. Podaj inny numer.");
                KolejnyNumerDokumentu(dokNr);
            }
        }

        /// <summary>
        /// Also stores the new current number in mNumeracja.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            KolejnyNumerDokumentu numerDokumentu1 = new KolejnyNumerDokumentu(this.Typ, Convert.ToDateTime(this.txtDataSp.Text));
            numerDokumentu1.KolejnyNumer(numerDokumentu);
            this.txtNrDok.Text = numerDokumentu1.NumerDokumentu;
            this.txtNr.Text = numerDokumentu1.NumerBierzacy;
            this.mNumeracja = numerDokumentu1.NumerBierzacy;
        }

        /// <summary>
        /// Returns 0 when txtNr is empty or not an integer, such as "12a".
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int nowyNr = 0;
            try
            {
                nowyNr = Convert.ToInt32(this.txtNr.Text);
            }
            catch { }
            return nowyNr;
        }

        /// <summary>
        /// Each layout pass of the date picker recalculates a new document's number with nowyNr 0.
        /// A date text that does not parse is reset to today first.
        /// </summary>
        private void txtDataSp_Layout(object sender, LayoutEventArgs e)
        {
            if (this.m_idDokument == 0)
            {
                DateTime dataWystawienia = new DateTime();
                try
                {
                    dataWystawienia = Convert.ToDateTime(this.txtDataSp.Text);
                }
                catch
                {
                    this.txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                    dataWystawienia = Convert.ToDateTime(this.txtDataSp.Text);
                }
                this.NowyNumerDokumemtu(dataWystawienia);
            }
        }

        /// <summary>
        /// Opens the WPF note editor modally. It is owned by the MDI window's handle and has
        /// keyboard interop enabled so it can take typed input. The note and icon change only when
        /// the editor reports Zapisane.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {
            fNotatkaWPF fNotatka = new fNotatkaWPF();
            var wih = new System.Windows.Interop.WindowInteropHelper(fNotatka);
            wih.Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(fNotatka);

            fNotatka.Notatka = mNotatka;
            fNotatka.Tytul = this.txtNrDok.Text;
            if (this.mNotatka != "")
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }

            fNotatka.ShowDialog();
            if (fNotatka.Zapisane)
            {
                this.mNotatka = fNotatka.Notatka;
                if (this.mNotatka != "")
                {
                    this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                }
                else
                {
                    this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
                }
            }
        }

        /// <summary>
        /// Shows the pressed variant of whichever icon matches the current note state.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.mNotatka != "")
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            }
            else
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka2");
            }
        }

        /// <summary>
        /// Returns to the normal icon for the current note state.
        /// </summary>
        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.mNotatka != "")
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used above. The grid is read-only with
        /// programmatic editing, and its columns bind to ds_dane by name. txtBrutto carries the
        /// "0.00 zł" mask that the save methods strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle naglowekStyl = new DataGridViewCellStyle();
            DataGridViewCellStyle kwotaStyl = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fDokumentKp));
            this.Label1 = new Label();
            this.txtNrDok = new TextBox();
            this.GroupBox1 = new GroupBox();
            this.btLista = new Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.Label4 = new Label();
            this.txtKod = new TextBoxPlaceholder();
            this.Label3 = new Label();
            this.txtNip = new TextBoxPlaceholder();
            this.Label2 = new Label();
            this.lSprzedazy = new Label();
            this.txtOsoba = new TextBoxPlaceholder();
            this.btAnuluj = new Button();
            this.btZapisz = new Button();
            this.Grid = new DataGridView();
            this.id = new DataGridViewTextBoxColumn();
            this.lp = new DataGridViewTextBoxColumn();
            this.nazwa = new DataGridViewTextBoxColumn();
            this.netto = new DataGridViewTextBoxColumn();
            this.btDodaj = new Button();
            this.btZmien = new Button();
            this.btUsun = new Button();
            this.Label13 = new Label();
            this.cbWystawiajacy = new ComboBox();
            this.txtBrutto = new TextBoxPlaceholder();
            this.Label12 = new Label();
            this.txtDataSp = new DateTimePicker();
            this.btNotatka = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.txtNr = new TextBoxIntegerBezMinus();
            this.GroupBox1.SuspendLayout();
            ((ISupportInitialize)this.Grid).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(26, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Nr";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.Enabled = false;
            this.txtNrDok.Location = new System.Drawing.Point(81, 7);
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Size = new System.Drawing.Size(83, 23);
            this.txtNrDok.TabIndex = 1;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.btLista);
            this.GroupBox1.Controls.Add(this.txtNazwa);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtKod);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.txtNip);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new System.Drawing.Point(6, 30);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(366, 80);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            // 
            // btLista
            // 
            this.btLista.Location = new System.Drawing.Point(306, 21);
            this.btLista.Name = "btLista";
            this.btLista.Size = new System.Drawing.Size(52, 22);
            this.btLista.TabIndex = 9;
            this.btLista.Text = "Lista";
            this.btLista.Click += new EventHandler(this.btLista_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa.FontPlaceholder = null;
            this.txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNazwa.Location = new System.Drawing.Point(60, 50);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 15;
            this.txtNazwa.Mulitiline = false;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Placeholder = "Nazwa Kontrahenta";
            this.txtNazwa.ScrollBars = ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new System.Drawing.Size(298, 23);
            this.txtNazwa.TabIndex = 8;
            this.txtNazwa.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa.KeyPress += new KeyPressEventHandler(this.txtNazwa_KeyPress);
            this.txtNazwa.KeyUp += new KeyEventHandler(this.txtNazwa_KeyUp);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(6, 50);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(52, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Nazwa";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            this.txtKod.BorderStyle = BorderStyle.Fixed3D;
            this.txtKod.FontPlaceholder = null;
            this.txtKod.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKod.Location = new System.Drawing.Point(198, 22);
            this.txtKod.Mask = "";
            this.txtKod.MaxLength = 15;
            this.txtKod.Mulitiline = false;
            this.txtKod.Name = "txtKod";
            this.txtKod.Placeholder = "Kod Kontrahenta";
            this.txtKod.ScrollBars = ScrollBars.None;
            this.txtKod.SelectionLength = 0;
            this.txtKod.SelectionStart = 0;
            this.txtKod.Size = new System.Drawing.Size(100, 23);
            this.txtKod.TabIndex = 6;
            this.txtKod.TextAlign = HorizontalAlignment.Left;
            this.txtKod.KeyPress += new KeyPressEventHandler(this.txtKod_KeyPress);
            this.txtKod.KeyUp += new KeyEventHandler(this.txtKod_KeyUp);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(160, 22);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(34, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Kod";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNip
            // 
            this.txtNip.BorderStyle = BorderStyle.Fixed3D;
            this.txtNip.FontPlaceholder = null;
            this.txtNip.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNip.Location = new System.Drawing.Point(60, 22);
            this.txtNip.Mask = "";
            this.txtNip.MaxLength = 15;
            this.txtNip.Mulitiline = false;
            this.txtNip.Name = "txtNip";
            this.txtNip.Placeholder = "NIP";
            this.txtNip.ScrollBars = ScrollBars.None;
            this.txtNip.SelectionLength = 0;
            this.txtNip.SelectionStart = 0;
            this.txtNip.Size = new System.Drawing.Size(98, 23);
            this.txtNip.TabIndex = 4;
            this.txtNip.TextAlign = HorizontalAlignment.Left;
            this.txtNip.KeyPress += new KeyPressEventHandler(this.txtNip_KeyPress);
            this.txtNip.KeyUp += new KeyEventHandler(this.txtNip_KeyUp);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(20, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(36, 23);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "NIP";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSprzedazy
            // 
            this.lSprzedazy.Location = new System.Drawing.Point(200, 7);
            this.lSprzedazy.Name = "lSprzedazy";
            this.lSprzedazy.Size = new System.Drawing.Size(88, 23);
            this.lSprzedazy.TabIndex = 9;
            this.lSprzedazy.Text = "Data wpłaty";
            this.lSprzedazy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOsoba
            // 
            this.txtOsoba.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOsoba.BorderStyle = BorderStyle.Fixed3D;
            this.txtOsoba.FontPlaceholder = null;
            this.txtOsoba.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOsoba.Location = new System.Drawing.Point(49, 342);
            this.txtOsoba.Mask = "";
            this.txtOsoba.MaxLength = 50;
            this.txtOsoba.Mulitiline = false;
            this.txtOsoba.Name = "txtOsoba";
            this.txtOsoba.Placeholder = "Osoba odbierająca dokument";
            this.txtOsoba.ScrollBars = ScrollBars.None;
            this.txtOsoba.SelectionLength = 0;
            this.txtOsoba.SelectionStart = 0;
            this.txtOsoba.Size = new System.Drawing.Size(395, 23);
            this.txtOsoba.TabIndex = 22;
            this.txtOsoba.TextAlign = HorizontalAlignment.Left;
            this.txtOsoba.KeyPress += new KeyPressEventHandler(this.txtOsoba_KeyPress);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btAnuluj.Location = new System.Drawing.Point(645, 370);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 32;
            this.btAnuluj.Text = "Anuluj ";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btZapisz.Location = new System.Drawing.Point(561, 371);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(78, 23);
            this.btZapisz.TabIndex = 31;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "Zapisz(F12)";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            naglowekStyl.Alignment = DataGridViewContentAlignment.MiddleLeft;
            naglowekStyl.BackColor = System.Drawing.SystemColors.Control;
            naglowekStyl.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
            naglowekStyl.ForeColor = System.Drawing.SystemColors.WindowText;
            naglowekStyl.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            naglowekStyl.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            naglowekStyl.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = naglowekStyl;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] { this.id, this.lp, this.nazwa, this.netto });
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new System.Drawing.Point(12, 116);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(708, 191);
            this.Grid.TabIndex = 17;
            this.Grid.TabStop = false;
            this.Grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
            this.Grid.KeyPress += new KeyPressEventHandler(this.grid_KeyPress);
            this.Grid.KeyUp += new KeyEventHandler(this.grid_KeyUp);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 5;
            // 
            // lp
            // 
            this.lp.DataPropertyName = "lp";
            this.lp.HeaderText = "lp";
            this.lp.Name = "lp";
            this.lp.ReadOnly = true;
            this.lp.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lp.Width = 20;
            // 
            // nazwa
            // 
            this.nazwa.DataPropertyName = "nazwa";
            this.nazwa.HeaderText = "Treść wpłaty";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            this.nazwa.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.nazwa.Width = 350;
            // 
            // netto
            // 
            this.netto.DataPropertyName = "netto";
            kwotaStyl.Alignment = DataGridViewContentAlignment.TopRight;
            this.netto.DefaultCellStyle = kwotaStyl;
            this.netto.HeaderText = "Kwota";
            this.netto.Name = "netto";
            this.netto.ReadOnly = true;
            this.netto.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btDodaj.Enabled = false;
            this.btDodaj.Location = new System.Drawing.Point(12, 315);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 18;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            // 
            // btZmien
            // 
            this.btZmien.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btZmien.Enabled = false;
            this.btZmien.Location = new System.Drawing.Point(93, 315);
            this.btZmien.Name = "btZmien";
            this.btZmien.Size = new System.Drawing.Size(75, 23);
            this.btZmien.TabIndex = 19;
            this.btZmien.Text = "Zmień (F4)";
            this.btZmien.Click += new EventHandler(this.btZmien_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btUsun.Enabled = false;
            this.btUsun.Location = new System.Drawing.Point(174, 315);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 20;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            // 
            // Label13
            // 
            this.Label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Label13.Location = new System.Drawing.Point(20, 371);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(148, 23);
            this.Label13.TabIndex = 25;
            this.Label13.Text = "Wystawiający dokument";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbWystawiajacy
            // 
            this.cbWystawiajacy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cbWystawiajacy.Location = new System.Drawing.Point(168, 371);
            this.cbWystawiajacy.Name = "cbWystawiajacy";
            this.cbWystawiajacy.Size = new System.Drawing.Size(276, 23);
            this.cbWystawiajacy.TabIndex = 26;
            this.cbWystawiajacy.KeyPress += new KeyPressEventHandler(this.cbWystawiajacy_KeyPress);
            // 
            // txtBrutto
            // 
            this.txtBrutto.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtBrutto.BorderStyle = BorderStyle.Fixed3D;
            this.txtBrutto.Enabled = false;
            this.txtBrutto.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
            this.txtBrutto.FontPlaceholder = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)238);
            this.txtBrutto.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtBrutto.Location = new System.Drawing.Point(608, 315);
            this.txtBrutto.Mask = "0.00 zł";
            this.txtBrutto.MaxLength = 15;
            this.txtBrutto.Mulitiline = false;
            this.txtBrutto.Name = "txtBrutto";
            this.txtBrutto.Placeholder = "";
            this.txtBrutto.ScrollBars = ScrollBars.None;
            this.txtBrutto.SelectionLength = 0;
            this.txtBrutto.SelectionStart = 0;
            this.txtBrutto.Size = new System.Drawing.Size(112, 23);
            this.txtBrutto.TabIndex = 36;
            this.txtBrutto.TextAlign = HorizontalAlignment.Right;
            // 
            // Label12
            // 
            this.Label12.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Label12.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
            this.Label12.Location = new System.Drawing.Point(523, 315);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(79, 23);
            this.Label12.TabIndex = 35;
            this.Label12.Text = "Razem";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDataSp
            // 
            this.txtDataSp.Format = DateTimePickerFormat.Short;
            this.txtDataSp.Location = new System.Drawing.Point(294, 7);
            this.txtDataSp.Name = "txtDataSp";
            this.txtDataSp.Size = new System.Drawing.Size(78, 23);
            this.txtDataSp.TabIndex = 10;
            this.txtDataSp.KeyPress += new KeyPressEventHandler(this.txtDataSp_KeyPress);
            this.txtDataSp.Layout += new LayoutEventHandler(this.txtDataSp_Layout);
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatStyle = FlatStyle.Flat;
            this.btNotatka.Image = (System.Drawing.Image)resources.GetObject("btNotatka.Image");
            this.btNotatka.Location = new System.Drawing.Point(536, 369);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(19, 24);
            this.btNotatka.TabIndex = 37;
            this.btNotatka.Tag = "";
            this.toolTip1.SetToolTip(this.btNotatka, "Notatka");
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNr.Location = new System.Drawing.Point(40, 7);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.Placeholder = "";
            this.txtNr.ScrollBars = ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new System.Drawing.Size(35, 23);
            this.txtNr.TabIndex = 0;
            this.txtNr.TextAlign = HorizontalAlignment.Left;
            this.txtNr.Leave += new EventHandler(this.txtNr_Leave);
            // 
            // fDokumentKp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(732, 405);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.txtDataSp);
            this.Controls.Add(this.txtBrutto);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.cbWystawiajacy);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btZmien);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtOsoba);
            this.Controls.Add(this.lSprzedazy);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.Label1);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fDokumentKp";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Dokument KP";
            this.FormClosed += new FormClosedEventHandler(this.fDokumentKp_FormClosed);
            this.Load += new EventHandler(this.fDokumentKp_Load);
            this.KeyDown += new KeyEventHandler(this.fDokumentKp_KeyDown);
            this.GroupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.Grid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
