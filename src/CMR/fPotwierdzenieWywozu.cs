/*
 * Edits one document of the type looked up by the code "PWYT", in the form titled "Potwierdzenie
 * wywozu". It holds a buyer block, a delivery address block, a grid of load items and a transport
 * field. A caller picks one of three modes: set ID and call Odpal to edit a stored document, or
 * call DOK_na_PotwierdzenieWywozu or PotwierdzenieWywozu_na_PotwierdzenieWywozu to prefill a new
 * one from a source document, whose id is kept in IdDok for linking. Load items live in the
 * DataTable ds_dane bound to Grid, and Zapisz writes the header and every row in one database
 * transaction. Window position and column widths are saved per user on close.
 */
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Sprzedaz.Numeracja;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    internal class fPotwierdzenieWywozu : Form
    {
        internal fPotwierdzenieWywozu() : base()
        {
            InitializeComponent();

            // Builds two separate lists from the country dictionary, one for each combo. Two
            // ComboBoxes bound to the same list would share one CurrencyManager, so picking a
            // country in one would change the other.
            cSlownik Slownik = new cSlownik(cSlownikPola.TYP_KRAJ);
            ArrayList Kraje = new ArrayList();
            ArrayList KrajeOd = new ArrayList();
            int i = 0;
            try
            {
                Slownik.Odswiez();
                Slownik.pierwszyRekord();
                i = 1;
                Kraje = new ArrayList();
                // Index 0 is a placeholder with value "0". Zapisz treats a selected value of 0 as
                // "no country" and stores an empty country name for it.
                Kraje.Add((object)new ListValues("państwo", "0"));
                KrajeOd = new ArrayList();
                KrajeOd.Add(new ListValues("państwo", "0"));

                // Reads dictionary rows until czyPoczatek reports true after nastepnyRekord. The
                // position loops further down use the same pattern.
                while (!Slownik.czyPoczatek())
                {
                    Kraje.Add(new ListValues(Slownik.nazwa, Slownik.id.ToString()));
                    KrajeOd.Add(new ListValues(Slownik.nazwa, Slownik.id.ToString()));
                    i += 1;
                    Slownik.nastepnyRekord();
                }

                cbKraj.DataSource = Kraje;
                // LongName is shown and ShortName, the dictionary id as a string, is the value.
                // The country selection loops compare it as a string against the stored country
                // id.
                cbKraj.DisplayMember = "LongName";
                cbKraj.ValueMember = "ShortName";

                cbKrajOd.DataSource = KrajeOd;
                cbKrajOd.DisplayMember = "LongName";
                cbKrajOd.ValueMember = "ShortName";
            }
            catch
            {

            }
        }
        /// <summary>
        /// Key under which ObslugaFormy stores the window position. With "_columns" appended, it is
        /// also the user parameter holding the grid column widths.
        /// </summary>
        private string nazwaFormy = "PotWy";
        #region Metody i właściwości
        /// <summary>
        /// Loads a stored document for editing: number, date, addresses, transport, note and load
        /// items. Only Odpal calls it, and it expects ds_dane to have been recreated by NoweDane
        /// first.
        /// </summary>
        private void Przepisz(int id)
        {
            #region wybranie dokumentu z DB
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            #endregion
            #region pola textowe

            txtNrDok.Text = dok.nazwa;
            txtNr.Text = dok.Nr.ToString();
            txtMiejsce.Text = dok.miejsce;
            txtWyst.Text = dok.wyst.ToShortDateString();

            txtNazwaK.Text = dok.nazwaKontrahent;
            txtUlica.Text = dok.ulica;
            txtKodPoczt.Text = dok.kodPocztowy;
            txtMiasto.Text = dok.miasto;

            // Steps SelectedIndex through the items until SelectedValue equals the document's
            // country id. With items [placeholder 0, id 1, id 5] and kraj_id 5 it stops at index
            // 2. With kraj_id 9 nothing matches and the combo is left on the last item. An empty
            // list skips the loop.
            for (int j = 0; j <= cbKraj.Items.Count - 1; j++)
            {
                cbKraj.SelectedIndex = j;

                if (cbKraj.SelectedValue.ToString() == dok.kraj_id.ToString())
                    break;
            }

            // The note is kept in a field rather than a control, and the icon choice at the end of
            // this method depends on it.
            mNotatka = dok.notatka;

            txtNip.Text = dok.nip;
            txtNip2.Text = dok.nipPrefixUE;

            txtOdbiorca.Text = dok.odbiorca;
            txtUlicaOd.Text = dok.ulicaPelnaOdbiorca;
            txtKodPocztowyOd.Text = dok.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = dok.miejscowoscOdbiorca;

            for (int j = 0; j <= cbKrajOd.Items.Count - 1; j++)
            {
                cbKrajOd.SelectedIndex = j;

                if (cbKrajOd.SelectedValue.ToString() == dok.krajIdOdbiorca.ToString())
                    break;
            }

            txtPrzyczyna.Text = dok.przyczyna;
            #endregion
            #region Grid
            // Loads the document's positions by setting nrDok to its id, and adds one row per
            // position. The quantity goes through UsuwanieZerZKonca and is stored as text, because
            // the ilosc column created by NoweDane has no type.
            cPozycja pozycje = new cPozycja();
            pozycje.nrDok = dok.id;
            DataRow wiersz = null;

            pozycje.CzyJest();
            while (!pozycje.czyPoczatek())
            {
                wiersz = ds_dane.NewRow();
                wiersz["id"] = pozycje.id;
                wiersz["nazwa"] = pozycje.nazwa;
                wiersz["ilosc"] = myMath.UsuwanieZerZKonca(pozycje.ilosc).ToString();
                wiersz["jm"] = pozycje.jm;

                ds_dane.Rows.Add(wiersz);

                pozycje.nastepnyRekord();
            }
            #endregion

            // An edit icon shows that a note exists, and the plain icon shows that there is none.
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }

        /// <summary>
        /// Prefills from another document of this kind. Unlike Przepisz, it leaves the generated
        /// number, date and note alone, and it takes the delivery street from ulicaOdbiorca rather
        /// than ulicaPelnaOdbiorca.
        /// </summary>
        private void Przepisz_PotwierdzenieWydania(int id)
        {
            #region wybranie dokumentu z DB
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            #endregion
            #region pola textowe


            txtMiejsce.Text = dok.miejsce;

            txtNazwaK.Text = dok.nazwaKontrahent;
            txtUlica.Text = dok.ulica;
            txtKodPoczt.Text = dok.kodPocztowy;
            txtMiasto.Text = dok.miasto;

            for (int j = 0; j <= cbKraj.Items.Count - 1; j++)
            {
                cbKraj.SelectedIndex = j;

                if (cbKraj.SelectedValue.ToString() == dok.kraj_id.ToString())
                    break;
            }

            txtNip.Text = dok.nip;
            txtNip2.Text = dok.nipPrefixUE;

            txtOdbiorca.Text = dok.odbiorca;
            txtUlicaOd.Text = dok.ulicaOdbiorca;
            txtKodPocztowyOd.Text = dok.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = dok.miejscowoscOdbiorca;

            for (int j = 0; j <= cbKrajOd.Items.Count - 1; j++)
            {
                cbKrajOd.SelectedIndex = j;

                if (cbKrajOd.SelectedValue.ToString() == dok.krajIdOdbiorca.ToString())
                    break;
            }

            txtPrzyczyna.Text = dok.przyczyna;
            #endregion
            #region Grid
            cPozycja pozycje = new cPozycja();
            pozycje.nrDok = dok.id;
            DataRow wiersz = null;

            pozycje.CzyJest();
            while (!pozycje.czyPoczatek())
            {
                wiersz = ds_dane.NewRow();
                wiersz["id"] = pozycje.id;
                wiersz["nazwa"] = pozycje.nazwa;
                wiersz["ilosc"] = myMath.UsuwanieZerZKonca(pozycje.ilosc).ToString();
                wiersz["jm"] = pozycje.jm;

                ds_dane.Rows.Add(wiersz);

                pozycje.nastepnyRekord();
            }
            #endregion
        }

        /// <summary>
        /// Prefills from a general document. The place of issue comes from the company settings
        /// (cFirma.wystawienie) instead of the source, the buyer street uses ulicaPelna, and the
        /// transport field is not copied.
        /// </summary>
        private void Przepisz_dok(int id)
        {
            cDok dok = new cDok { id = id };
            dok.CzyJestDokumentPoId(id);

            cFirma f = new cFirma();

            #region pola textowe

            txtMiejsce.Text = f.wystawienie;

            txtNazwaK.Text = dok.nazwaKontrahent;
            txtUlica.Text = dok.ulicaPelna;
            txtKodPoczt.Text = dok.kodPocztowy;
            txtMiasto.Text = dok.miasto;

            for (int j = 0; j <= cbKraj.Items.Count - 1; j++)
            {
                cbKraj.SelectedIndex = j;

                if (cbKraj.SelectedValue.ToString() == dok.kraj_id.ToString())
                    break;
            }

            txtNip.Text = dok.nip;
            txtNip2.Text = dok.nipPrefixUE;

            txtOdbiorca.Text = dok.odbiorca;
            txtUlicaOd.Text = dok.ulicaPelnaOdbiorca;
            txtKodPocztowyOd.Text = dok.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = dok.miejscowoscOdbiorca;

            for (int j = 0; j <= cbKrajOd.Items.Count - 1; j++)
            {
                cbKrajOd.SelectedIndex = j;

                if (cbKrajOd.SelectedValue.ToString() == dok.krajIdOdbiorca.ToString())
                    break;
            }

            #endregion
            #region Grid
            // Positions are read with the id passed in, which is also the id given to dok above.
            cPozycja pozycje = new cPozycja();
            DataRow wiersz = null;
            pozycje.nrDok = id;

            pozycje.CzyJest();
            while (!pozycje.czyPoczatek())
            {
                wiersz = ds_dane.NewRow();
                wiersz["id"] = pozycje.id;
                wiersz["nazwa"] = pozycje.nazwa;
                wiersz["ilosc"] = myMath.UsuwanieZerZKonca(pozycje.ilosc).ToString();
                wiersz["jm"] = pozycje.jm;

                ds_dane.Rows.Add(wiersz);

                pozycje.nastepnyRekord();
            }
            #endregion
        }

        /// <summary>
        /// Starts a new document copied from an existing one. NoweDane must come first because
        /// Przepisz_PotwierdzenieWydania adds rows to ds_dane. IdDok is set while ID stays 0, so
        /// Zapisz inserts a new record and links it to the source.
        /// </summary>
        internal void PotwierdzenieWywozu_na_PotwierdzenieWywozu(int id)
        {
            NoweDane();

            Przepisz_PotwierdzenieWydania(id);


            IdDok = id;
        }

        /// <summary>
        /// Same flow as the method above, but the source is a general document read through
        /// Przepisz_dok. The source id is kept in IdDok for linking after the insert.
        /// </summary>
        internal void DOK_na_PotwierdzenieWywozu(int id)
        {
            NoweDane();

            Przepisz_dok(id);

            IdDok = id;
        }

        /// <summary>
        /// Used to open the form on a stored document: ID must be set before this call. It applies
        /// column styling, recreates the grid table and loads the document only when ID &gt; 0.
        /// </summary>
        internal void Odpal()
        {
            StylTabeli();

            NoweDane();

            if (ID > 0)
            {
                Przepisz(ID);
            }
        }
        #endregion

        #region Wywołania
        /// <summary>
        /// List form that opened this dialog. After a save, Zapisz calls its Odswiez with the saved
        /// document id.
        /// </summary>
        private fListaPotwiedzenWywozu mWywolanie_dok;

        /// <summary> 
        /// Okno wywołujące Potwierdzenie wywozu
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal fListaPotwiedzenWywozu Wywolanie_dok
        {
            get { return mWywolanie_dok; }
            set { mWywolanie_dok = value; }
        }
        #endregion

        #region ID
        private int m_Id = 0;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal int ID
        {
            get { return m_Id; }
            // Setting 0 prepares a new document: it looks up the type id, generates the next
            // number for today, and fills the number, date and place of issue. Any other value is
            // only stored.
            set
            {
                m_Id = Convert.ToInt32(value);
                if (value == 0)
                {
                    cTypDok td = new cTypDok("PWYT");
                    Typ = td.id;

                    cNumeracja nu = new cNumeracja(Typ, DateTime.Now.Date);
                    nu.GenerujNumerDokumentu(0);

                    cFirma f = new cFirma();

                    txtNrDok.Text = nu.numerDokumentu;
                    txtNr.Text = nu.Nr.ToString();
                    txtWyst.Text = DateTime.Now.Date.ToShortDateString();
                    txtMiejsce.Text = f.wystawienie;
                }
            }
        }
        #endregion
        /// <summary>
        /// Type id from the "PWYT" lookup. Every numbering call in this form passes it, so it must
        /// be set before the number fields are used.
        /// </summary>
        private int mTyp = 0;
        private int Typ
        {
            get { return mTyp; }
            set { mTyp = value; }
        }

        #region Form
        #region fPotwierdzenieWywozy
        /// <summary>
        /// Set to true only after Zapisz has succeeded, just before the form closes.
        /// </summary>
        private bool mZapisane = false;
        private bool Zapisane { get { return mZapisane; } set { mZapisane = value; } }
        /// <summary>
        /// IdDok and IdCMR hold source ids that Zapisz links to a newly inserted document.
        /// mId_insert holds the id of that inserted document and stays 0 when an existing one is
        /// edited.
        /// </summary>
        int IdDok = 0;
        int IdCMR = 0;
        int mId_insert = 0;
        #endregion
        #region Grid
        /// <summary> stylowanie listy </summary>
        protected void StylTabeli()
        {
            // Alternate row colouring follows a global option. Saved widths come as "name:width"
            // pairs separated by ";", for example "colNazwa:450;colIlosc:60". A pair with a
            // missing part, a non-numeric width or an unknown column name is skipped by the catch.
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            this.Grid.Columns["colId"].Visible = false;
            this.Grid.Columns["colNazwa"].Visible = true;
            this.Grid.Columns["colIlosc"].Visible = true;
            this.Grid.Columns["colJm"].Visible = true;

            this.Grid.Columns["colIlosc"].DefaultCellStyle.Format = "0.00";

            // An empty string means no widths are saved for this user, and the designer widths
            // stay.
            var s = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (s != "")
            {
                foreach (string a in s.Split(';'))
                {
                    string[] kolumna = a.Split(':');
                    try
                    {
                        Grid.Columns[kolumna[0]].Width = Convert.ToInt32(kolumna[1]);
                    }
                    catch { }
                }
            }
        }
        #endregion
        #region Dane
        protected DataTable ds_dane;
        /// <summary>
        /// Replaces the grid's table with an empty one: an int id plus untyped (string) nazwa,
        /// ilosc and jm columns. Their names match the DataPropertyName of the grid columns, which
        /// is how rows appear in Grid.
        /// </summary>
        protected void NoweDane()
        {
            ds_dane = new DataTable("Customers");
            DataColumn col;
            col = new DataColumn("id", typeof(int));
            ds_dane.Columns.Add(col);

            col = new DataColumn("nazwa");
            ds_dane.Columns.Add(col);

            col = new DataColumn("ilosc");
            ds_dane.Columns.Add(col);

            col = new DataColumn("jm");
            ds_dane.Columns.Add(col);

            Grid.DataSource = ds_dane;
        }
        #endregion
        /// <summary>
        /// Leaves without saving. Zapisane stays false, so nothing is written.
        /// </summary>
        private void btAnuluj_Click(object sender, System.EventArgs e)
        {
            Zapisane = false;
            this.Close();
        }

        /// <summary>
        /// Restores the saved position, enforces a minimum size and resolves the type id. When ID
        /// &lt; 1 it fills in a fresh number for today. The short number can be edited only for a
        /// new document; for an existing one it is locked.
        /// </summary>
        private void fPotwierdzenieWywozy_Load(object sender, System.EventArgs e)
        {
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            obsluga.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            cTypDok td = new cTypDok("PWYT");
            Typ = td.id;

            cFirma f = new cFirma();

            if (ID < 1)
            {
                cNumeracja nu = new cNumeracja(Typ, DateTime.Now.Date);
                nu.GenerujNumerDokumentu(0);

                txtNrDok.Text = nu.numerDokumentu;
                txtNr.Text = nu.Nr.ToString();
                txtWyst.Text = DateTime.Now.Date.ToShortDateString();
                txtMiejsce.Text = f.wystawienie;

                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }

            txtWyst.Focus();
        }

        /// <summary>
        /// Sizes are scaled by the display factor. With f = 1.25, a width of 240 is at or below 250
        /// and becomes 575, while a width of 300 is kept. Height works the same way, with 50 and
        /// 456.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float f = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (int)(200 * f))
                this.Width = (int)(460 * f);
            if (this.Height <= (int)(50 * f))
                this.Height = (int)(456 * f);
        }

        /// <summary>
        /// Attached to the full-number box: Enter jumps to the buyer picker button instead of
        /// inserting a character.
        /// </summary>
        private void TxtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btNabywca.Focus();
            }
        }

        /// <summary>
        /// Rewrites the date in short-date form. Text that cannot be parsed, such as "abc", is
        /// replaced with today's date. For a new document (m_Id 0) the number is then generated
        /// again, because cNumeracja takes the date as input.
        /// </summary>
        private void TxtWyst_21_Leave(object sender, System.EventArgs e)
        {
            DateTime dt = new DateTime();
            try
            {
                dt = Convert.ToDateTime(txtWyst.Text);
                txtWyst.Text = dt.ToShortDateString();
            }
            catch
            {
                txtWyst.Text = DateTime.Now.Date.ToShortDateString();
            }

            cNumeracja num = null;

            if (m_Id == 0)
            {
                //dodanie nowego dokumentu

                dt = Convert.ToDateTime(txtWyst.Text);

                num = new cNumeracja(Typ, dt);

                num.GenerujNumerDokumentu(0);

                txtNrDok.Text = num.numerDokumentu;
                txtNr.Text = num.Nr.ToString();
            }
        }

        /// <summary>
        /// Fills the delivery block from a chosen contractor. Each delivery field falls back to the
        /// main address when its delivery value is empty; the street is checked after trimming. The
        /// country falls back to the main country id when the delivery country id is not above 0.
        /// </summary>
        private void btOdbiorca_Click(object sender, System.EventArgs e)
        {
            fListKontrahentow frm = new fListKontrahentow();
            frm.Uzyj = true;
            frm.ShowDialog(this);

            // mId_ stays 0 when the list is closed without picking anyone, and then the fields are
            // left unchanged.
            if (frm.mId_ != 0)
            {
                cKontrahent kontrahent = new cKontrahent { id = frm.mId_ };
                kontrahent.CzyJest();

                txtOdbiorca.Text = kontrahent.odbiorca != "" ? kontrahent.odbiorca : kontrahent.nazwa;
                txtUlicaOd.Text = kontrahent.ulicaPelnaOdbiorca.Trim() != "" ? kontrahent.ulicaPelnaOdbiorca : kontrahent.ulicaPelna;
                txtKodPocztowyOd.Text = kontrahent.kodPocztowyOdbiorca != "" ? kontrahent.kodPocztowyOdbiorca : kontrahent.KodPocztowy;
                txtMiejscowoscOd.Text = kontrahent.miejscowoscOdbiorca != "" ? kontrahent.miejscowoscOdbiorca : kontrahent.miejscowosc;
                int iKraj = kontrahent.krajOdbiorcaId > 0 ? kontrahent.krajOdbiorcaId : kontrahent.kraj_id;

                for (int j = 0; j <= cbKrajOd.Items.Count - 1; j++)
                {
                    cbKrajOd.SelectedIndex = j;

                    if (cbKrajOd.SelectedValue.ToString() == iKraj.ToString())
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the buyer block, country and tax number fields from a contractor picked in the
        /// list. If nothing is picked, they stay as they are.
        /// </summary>
        private void btNabywca_Click(object sender, System.EventArgs e)
        {
            fListKontrahentow frm = new fListKontrahentow();
            frm.Uzyj = true;

            frm.ShowDialog(this);

            if (frm.mId_ != 0)
            {
                cKontrahent kontrahent = new cKontrahent { id = frm.mId_ };
                kontrahent.CzyJest();

                txtNazwaK.Text = kontrahent.nazwa;
                txtUlica.Text = kontrahent.ulicaPelna;
                txtKodPoczt.Text = kontrahent.KodPocztowy;
                txtMiasto.Text = kontrahent.miejscowosc;

                #region Wypełnij pola formularza danymi kontrahenta
                for (int j = 0; j <= cbKraj.Items.Count - 1; j++)
                {
                    cbKraj.SelectedIndex = j;

                    if (cbKraj.SelectedValue.ToString() == kontrahent.kraj_id.ToString())
                        break;
                }
                #endregion
                txtNip.Text = kontrahent.nip;
                txtNip2.Text = kontrahent.nipPrefixUE;
            }
        }

        /// <summary>
        /// Enter acts like Tab here. The same pattern repeats in the other KeyPress handlers below.
        /// </summary>
        private void txtMiejscowosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Saves the window position and the widths of the three visible columns in the
        /// "name:width;..." format that StylTabeli reads. colId is left out. Odswiez reloads the
        /// parameters so the next opening sees the new widths.
        /// </summary>
        private void fPotwierzdzenieWywozu_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            obsluga.ZapiszPozycji();

            var lista = new List<string>{
                "colNazwa:"+Grid.Columns["colNazwa"].Width.ToString(),
                "colIlosc:"+Grid.Columns["colIlosc"].Width.ToString(),
                "colJm:"+Grid.Columns["colJm"].Width.ToString(),
            };


            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", lista.ToArray()), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Order matters: NowyNumerDokumemtu rebuilds the full number text from the typed value and
        /// the issue date, and the uniqueness check then reads that text.
        /// </summary>
        private void txtNr_Leave(object sender, System.EventArgs e)
        {
            int NumerDokumentu = NumerZPolaTeksowego();

            NowyNumerDokumemtu(Convert.ToDateTime(txtWyst.Text), NumerDokumentu);

            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }

        /// <summary> Tworzenie nowego numeru dla dokumentu </summary>
        /// <param name="dataWystawienia"> data wystawienia dokumentu </param>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            var NowyNumerDokumentu = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(Typ, dataWystawienia);
            NowyNumerDokumentu.NowyNumerDokumentu(nowyNr);

            txtNrDok.Text = NowyNumerDokumentu.NumerDokumentu;
            txtNr.Text = NowyNumerDokumentu.NumerBierzacy;
        }

        /// <summary> sprawdza czy dokument o podanym już istnieje </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            // A nonzero id from CzyJestIdPoNumerze means the full number is already used. The user
            // is warned, and the next free number after the typed one is filled in.
            int NumerDokumentu = NumerZPolaTeksowego();

            cCMR cmr = new cCMR();
            if (cmr.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");

                KolejnyNumerDokumentu(NumerDokumentu);
            }
        }

        /// <summary> Kolejny numer dokumentu </summary>
        /// <param name="numerDokumentu"> numer dokuemntu </param>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            var NowyNumer = new KolejnyNumerCMR(Typ, Convert.ToDateTime(txtWyst.Text));
            NowyNumer.KolejnyNumer(numerDokumentu);

            txtNrDok.Text = NowyNumer.NumerDokumentu;
            txtNr.Text = NowyNumer.NumerBierzacy;
        }

        /// <summary> Zwraca numer dokumentu z pola tekstowego </summary>
        private int NumerZPolaTeksowego()
        {
            // Returns 0 when the text is empty or not a whole number, so "" and "12a" both give 0.
            int NumerDokumentu = 0;
            try
            {
                NumerDokumentu = Convert.ToInt32(txtNr.Text);
            }
            catch { }

            return NumerDokumentu;
        }

        private void txtNip2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// The button is disabled during the save to block a second click. On failure the message
        /// is shown, the button is enabled again and the form stays open with its data.
        /// </summary>
        private void btZapisz_Click(object sender, System.EventArgs e)
        {
            try
            {
                btZapisz.Enabled = false;

                Zapisz();

                Zapisane = true;
                this.Close();
            }
            catch (System.Exception Ex)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można zapisać dokumentu. " + Ex.Message);

                btZapisz.Enabled = true;
            }
        }

        /// <summary>
        /// All database writes happen inside one transaction. Any exception rolls it back and is
        /// rethrown to btZapisz_Click. Printing and refreshing the caller run after the transaction
        /// and cannot undo the save.
        /// </summary>
        private void Zapisz()
        {
            #region Process
            mDanePodstawowe.mDB.RozpocznijTransakcje();
            try
            {
                cDok dok = new cDok();
                cTypDok td = new cTypDok("PWYT");

                if (ID != 0)
                {
                    dok.id = ID;
                }
                else
                {
                    // The short number is stored only for a new document. Empty or non-numeric
                    // text throws here, so the transaction is rolled back before anything is
                    // written.
                    dok.Nr = Convert.ToInt32(txtNr.Text);
                }

                dok.typ = td.id;
                dok.nazwa = txtNrDok.Text;
                dok.miejsce = txtMiejsce.Text;

                dok.wyst = Convert.ToDateTime(txtWyst.Text);

                dok.nazwaKontrahent = txtNazwaK.Text;
                dok.ulica = txtUlica.Text;
                dok.kodPocztowy = txtKodPoczt.Text;
                dok.miasto = txtMiasto.Text;
                // A selected value of 0 (the placeholder) stores an empty country name and country
                // id 0.
                dok.kraj = Convert.ToInt32(cbKraj.SelectedValue) > 0 ? cbKraj.Text : "";
                dok.kraj_id = Convert.ToInt32(cbKraj.SelectedValue);
                dok.nip = txtNip.Text;
                dok.nipPrefixUE = txtNip2.Text;

                dok.odbiorca = txtOdbiorca.Text;
                dok.ulicaOdbiorca = txtUlicaOd.Text;
                dok.kodPocztowyOdbiorca = txtKodPocztowyOd.Text;
                dok.miejscowoscOdbiorca = txtMiejscowoscOd.Text;
                dok.krajOdbiorca = Convert.ToInt32(cbKrajOd.SelectedValue) > 0 ? cbKrajOd.Text : "";
                dok.krajIdOdbiorca = Convert.ToInt32(cbKrajOd.SelectedValue);

                dok.przyczyna = txtPrzyczyna.Text;

                dok.notatka = mNotatka;

                //zapisz pozycje
                cPozycja pozycje = new cPozycja();

                // When editing, all existing positions are deleted and every grid row is added
                // again. Stored position ids are therefore not kept.
                if (ID != 0)
                {
                    pozycje.Usun(ID);
                    dok.Zapisz(ID);
                }
                else
                {
                    dok.Dodaj();
                    mId_insert = dok.id_insert;
                }

                // Values are read from Grid rows by index, while the count comes from ds_dane.
                // This holds because the grid shows every table row, and grid sorting changes only
                // the order in which rows are written.
                for (int i = 0; i <= ds_dane.Rows.Count - 1; i++)
                {
                    // A new document uses the id returned by Dodaj, and an edited one uses ID.
                    if (mId_insert != 0)
                    {
                        pozycje.nrDok = mId_insert;
                    }
                    else
                    {
                        pozycje.nrDok = ID;
                    }
                    // Each position uses the type's rodzaj and stan values, so they follow the
                    // "PWYT" type looked up above.
                    pozycje.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                    pozycje.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                    pozycje.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();

                    pozycje.Dodaj(td.rodzaj, td.stan, 0);

                }

                // Linking to the source happens only for a newly inserted document.
                if (mId_insert > 0)
                {
                    if (IdCMR != 0)
                    {
                        //jeżeli z CMR zrobiono dokument
                        //powiązanie dokumentu z CMR
                        cPowiazanie powiazanie = new cPowiazanie();
                        powiazanie.DOKzCMR(mId_insert, IdCMR);
                    }

                    // Links the new record to the document it was copied from.
                    if (IdDok != 0)
                    {
                        //jeżeli z dokuemntu zrobiono Potwierdzenie Wywozu 
                        //powiązanie dokumentu z dokumentem
                        cPowiazanie powiazanie = new cPowiazanie();
                        powiazanie.DOKzDOK(mId_insert, IdDok);
                    }
                }

                // Commits before PoprawNumerNaKolejnyJezeliJestTenSamNumer, so the renumbering is
                // not part of the transaction.
                mDanePodstawowe.mDB.ZatwierdzTransakcje();

                //Poprawa w dokumencie numer powinien być kolejny
                if (mId_insert != 0)
                {
                    dok.PoprawNumerNaKolejnyJezeliJestTenSamNumer(mId_insert);
                }
            }
            catch (Exception)
            {
                mDanePodstawowe.mDB.AnulujTransakcje();
                throw;
            }
            #endregion

            // Preview or printing happens only for a newly inserted document. A print error is
            // shown, but the save still counts as done.
            if (mId_insert > 0)
            {
                try
                {
                    Podglad();
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. " + ex.Message);
                }
            }

            // Refreshes the caller's list at the saved document. Any exception, including an unset
            // Wywolanie_dok, is ignored.
            try
            {
                if (ID > 0)
                {
                    mWywolanie_dok.Odswiez(ID);
                }
                else
                {
                    mWywolanie_dok.Odswiez(mId_insert);
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens a print preview of the new document in an MDI child window when wPW.Podglad
        /// returns true. When the global PodgladD option is on, it prints directly.
        /// </summary>
        private void Podglad()
        {
            wPotwierdzenieWywozuWPF wPW = new wPotwierdzenieWywozuWPF(mId_insert, "potw", false);
            if (!mDanePodstawowe.PodgladD)
            {
                if (wPW.Podglad())
                {
                    new ZaldeVel.Class.WpfChildForm(wPW, "Wydruk", "potw") { MdiParent = mDanePodstawowe._MDI }.Show();
                }
            }
            else
            {
                //jeżeli jest włączona opcja bez podglądu wydruków to nie wyświetla okna podgładu tylko drukuj
                wPW.Drukuj();
            }
        }

        private void TxtUlica_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtKodPoczt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtMiejscowosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtUlicaOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtKodPocztOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtMiejscowoscOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void btUsun_Click(object sender, System.EventArgs e)
        {
            UsunC();
        }


        private void UsunC()
        {
            // The data row bound to Grid.CurrentRow is removed from ds_dane, so the grid sort
            // order does not matter.
            if (Grid.Rows.Count < 1)
                return;

            // Asks for confirmation. Only Yes removes the row.
            DialogResult dialogResult;
            dialogResult = cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć tą pozycję z dokumentu?");

            if (dialogResult == DialogResult.Yes)
            {
                ds_dane.Rows.Remove(((DataRowView)Grid.CurrentRow.DataBoundItem).Row);
            }
        }

        private void btZmien_Click(object sender, System.EventArgs e)
        {
            ZmienKlik();
        }

        /// <summary>
        /// Opens the item editor with the current row's values. If the editor reports Zapisane, the
        /// changed values go back into the grid cells, which updates the bound DataRow.
        /// </summary>
        protected virtual void ZmienKlik()
        {
            // Stops here when the grid is empty, before CurrentRow is used.
            if (Grid.Rows.Count < 1)
                return;

            fDodajAsortymentPotwierdzenieWywozu frm = new fDodajAsortymentPotwierdzenieWywozu();
            frm.mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            frm.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            frm.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value);
            frm.Jm = Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();

            frm.ShowDialog(this);
            frm.Focus();

            if (frm.Zapisane)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = frm.mId;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = frm.Nazwa;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = frm.Ilosc;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = frm.Jm;
            }
        }

        private void btDodaj_Click(object sender, System.EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Adds a row only when the editor was confirmed. It then enables the change and delete
        /// buttons, since at least one row now exists.
        /// </summary>
        private void DodajC()
        {
            fDodajAsortymentPotwierdzenieWywozu frm = new fDodajAsortymentPotwierdzenieWywozu();

            frm.Focus();
            frm.ShowDialog(this);

            if (frm.Zapisane)
            {
                DataRow wiersz = null;
                wiersz = ds_dane.NewRow();
                wiersz["id"] = frm.mId;
                wiersz["nazwa"] = frm.Nazwa;
                wiersz["ilosc"] = frm.Ilosc;
                wiersz["jm"] = frm.Jm;
                ds_dane.Rows.Add(wiersz);

                btUsun.Enabled = true;
                btZmien.Enabled = true;
            }
        }

        /// <summary>
        /// Shortcuts: F2 adds, F4 changes and F8 deletes. F4 and F8 do nothing while the table is
        /// empty.
        /// </summary>
        private void fPotwierdzenieWywozu_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    DodajC();
                    break;
                case Keys.F4:
                    if (ds_dane.Rows.Count < 1)
                        return;
                    ZmienKlik();
                    break;
                case Keys.F8:
                    if (ds_dane.Rows.Count < 1)
                        return;
                    UsunC();
                    break;
            }
        }

        private void Grid_DoubleClick(object sender, System.EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            // A row whose hidden id is 0 does not open on double-click, but it can still be
            // changed with the button or F4.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            ZmienKlik();
        }

        private void TxtNazwa_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbKrajOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbKraj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Note text of the document, where "" means no note. It is saved with the document and
        /// picks the note button icon.
        /// </summary>
        protected string mNotatka = "";
        /// <summary>
        /// The note editor is a WPF window. WindowInteropHelper makes the MDI main window its
        /// owner, and EnableModelessKeyboardInterop lets it take keyboard input inside this
        /// WinForms app. The note is replaced only when the editor reports Zapisane.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {
            var frm = new fNotatkaWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(frm);
            helper.Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(frm);

            frm.Notatka = mNotatka;
            frm.Tytul = this.txtNrDok.Text;

            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }

            frm.ShowDialog();

            if (frm.Zapisane)
            {
                mNotatka = frm.Notatka;

                if (mNotatka != "")
                {
                    btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                }
                else
                {
                    btNotatka.Image = cFunkcje.Icona("icon_notatka");
                }
            }
        }

        /// <summary>
        /// Pressed-state icons, chosen by whether a note exists. MouseUp puts back the normal pair.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka2");
            }
        }

        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }
        #endregion

        /// <summary>
        /// Lets through digits, '-', '.', Backspace (8) and the Ctrl+V (22), Ctrl+A (1) and Ctrl+X
        /// (24) control characters. Enter moves focus to the buyer button, and every other key is
        /// discarded.
        /// </summary>
        private void txtWyst_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') &&
                 e.KeyChar != '-' &&
                 e.KeyChar != '.' &&
                 e.KeyChar != (char)8 && e.KeyChar != (char)22 && e.KeyChar != (char)1 && e.KeyChar != (char)24)
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    btNabywca.Focus();
                }
                else e.Handled = true;

            }
        }

        #region Designer
        /// <summary>
        /// Designer-created controls. Their names are used as strings by StylTabeli and by the
        /// column width save on close.
        /// </summary>
        private IContainer components = null;
        internal Button btAnuluj;
        internal Button btZapisz;
        internal Label Label10;
        internal Label Label2;
        internal TextBoxPlaceholder txtMiejsce;
        internal TextBoxPlaceholder txtWyst;
        internal Label Label3;
        internal TextBoxPlaceholder txtNrDok;
        protected TextBoxIntegerBezMinus txtNr;
        private Panel panel1;
        internal GroupBox gb1;
        internal Button btNabywca;
        internal Label Label1;
        internal TextBoxPlaceholder txtNazwaK;
        internal TextBoxPlaceholder txtUlica;
        internal Label Label4;
        internal TextBoxPlaceholder txtKodPoczt;
        internal TextBoxPlaceholder txtMiasto;
        internal GroupBox gb2;
        internal Button BOdbiorca;
        internal Label label5;
        internal TextBoxPlaceholder txtOdbiorca;
        internal TextBoxPlaceholder txtUlicaOd;
        internal Label label6;
        internal TextBoxPlaceholder txtKodPocztowyOd;
        internal TextBoxPlaceholder txtMiejscowoscOd;
        internal GroupBox gb6;
        protected DataGridView Grid;
        protected Button btUsun;
        protected Button btZmien;
        protected Button btDodaj;
        internal GroupBox gb13;
        internal TextBoxPlaceholder txtPrzyczyna;
        internal TextBoxPlaceholder txtNip;
        internal TextBoxPlaceholder txtNip2;
        internal Label label7;
        protected ComboBox cbKrajOd;
        protected ComboBox cbKraj;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colJm;
        private DataGridViewTextBoxColumn colIlosc;
        protected Button btNotatka;

        /// <summary>
        /// Disposes the designer component container, if any, before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. Grid is read-only with programmatic
        /// edit mode and full-row selection, so rows change only through the add, change and delete
        /// editors. Each grid column's DataPropertyName names a ds_dane column. The transport group
        /// sits below the visible part of the auto-scrolling panel.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle naglowekStyl = new DataGridViewCellStyle();
            DataGridViewCellStyle iloscStyl = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fPotwierdzenieWywozu));
            this.btAnuluj = new Button();
            this.btZapisz = new Button();
            this.Label10 = new Label();
            this.txtNrDok = new TextBoxPlaceholder();
            this.Label2 = new Label();
            this.txtMiejsce = new TextBoxPlaceholder();
            this.txtWyst = new TextBoxPlaceholder();
            this.Label3 = new Label();
            this.panel1 = new Panel();
            this.gb13 = new GroupBox();
            this.txtPrzyczyna = new TextBoxPlaceholder();
            this.gb6 = new GroupBox();
            this.btUsun = new Button();
            this.btZmien = new Button();
            this.btDodaj = new Button();
            this.Grid = new DataGridView();
            this.colId = new DataGridViewTextBoxColumn();
            this.colNazwa = new DataGridViewTextBoxColumn();
            this.colJm = new DataGridViewTextBoxColumn();
            this.colIlosc = new DataGridViewTextBoxColumn();
            this.gb2 = new GroupBox();
            this.cbKrajOd = new ComboBox();
            this.BOdbiorca = new Button();
            this.label5 = new Label();
            this.txtOdbiorca = new TextBoxPlaceholder();
            this.txtUlicaOd = new TextBoxPlaceholder();
            this.label6 = new Label();
            this.txtKodPocztowyOd = new TextBoxPlaceholder();
            this.txtMiejscowoscOd = new TextBoxPlaceholder();
            this.gb1 = new GroupBox();
            this.cbKraj = new ComboBox();
            this.txtNip = new TextBoxPlaceholder();
            this.txtNip2 = new TextBoxPlaceholder();
            this.label7 = new Label();
            this.btNabywca = new Button();
            this.Label1 = new Label();
            this.txtNazwaK = new TextBoxPlaceholder();
            this.txtUlica = new TextBoxPlaceholder();
            this.Label4 = new Label();
            this.txtKodPoczt = new TextBoxPlaceholder();
            this.txtMiasto = new TextBoxPlaceholder();
            this.txtNr = new TextBoxIntegerBezMinus();
            this.btNotatka = new Button();
            this.panel1.SuspendLayout();
            this.gb13.SuspendLayout();
            this.gb6.SuspendLayout();
            ((ISupportInitialize)(this.Grid)).BeginInit();
            this.gb2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btAnuluj.Location = new Point(669, 519);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 101;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btZapisz.Location = new Point(588, 519);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(75, 23);
            this.btZapisz.TabIndex = 100;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            // 
            // Label10
            // 
            this.Label10.Location = new Point(7, 6);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(26, 23);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Nr";
            this.Label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.BorderStyle = BorderStyle.Fixed3D;
            this.txtNrDok.Enabled = false;
            this.txtNrDok.FontPlaceholder = null;
            this.txtNrDok.ForeColorPlaceholder = Color.Empty;
            this.txtNrDok.Location = new Point(80, 4);
            this.txtNrDok.Mask = null;
            this.txtNrDok.MaxLength = 20;
            this.txtNrDok.Mulitiline = false;
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Placeholder = "";
            this.txtNrDok.ScrollBars = ScrollBars.None;
            this.txtNrDok.SelectionLength = 0;
            this.txtNrDok.SelectionStart = 0;
            this.txtNrDok.Size = new Size(83, 23);
            this.txtNrDok.TabIndex = 1;
            this.txtNrDok.TextAlign = HorizontalAlignment.Left;
            this.txtNrDok.KeyPress += new KeyPressEventHandler(this.TxtNazwa_KeyPress);
            // 
            // Label2
            // 
            this.Label2.Location = new Point(158, 4);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(127, 23);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Miejsce wystawienia";
            this.Label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMiejsce
            // 
            this.txtMiejsce.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMiejsce.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiejsce.FontPlaceholder = null;
            this.txtMiejsce.ForeColorPlaceholder = Color.Empty;
            this.txtMiejsce.Location = new Point(291, 4);
            this.txtMiejsce.Mask = null;
            this.txtMiejsce.MaxLength = 70;
            this.txtMiejsce.Mulitiline = false;
            this.txtMiejsce.Name = "txtMiejsce";
            this.txtMiejsce.Placeholder = "Miejsce wystawienia";
            this.txtMiejsce.ScrollBars = ScrollBars.None;
            this.txtMiejsce.SelectionLength = 0;
            this.txtMiejsce.SelectionStart = 0;
            this.txtMiejsce.Size = new Size(241, 23);
            this.txtMiejsce.TabIndex = 2;
            this.txtMiejsce.Tag = "";
            this.txtMiejsce.TextAlign = HorizontalAlignment.Left;
            this.txtMiejsce.KeyPress += new KeyPressEventHandler(this.txtMiejscowosc_KeyPress);
            // 
            // txtWyst
            // 
            this.txtWyst.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtWyst.BorderStyle = BorderStyle.Fixed3D;
            this.txtWyst.FontPlaceholder = null;
            this.txtWyst.ForeColorPlaceholder = Color.Empty;
            this.txtWyst.Location = new Point(646, 4);
            this.txtWyst.Mask = null;
            this.txtWyst.MaxLength = 255;
            this.txtWyst.Mulitiline = false;
            this.txtWyst.Name = "txtWyst";
            this.txtWyst.Placeholder = "";
            this.txtWyst.ScrollBars = ScrollBars.None;
            this.txtWyst.SelectionLength = 0;
            this.txtWyst.SelectionStart = 0;
            this.txtWyst.Size = new Size(78, 23);
            this.txtWyst.TabIndex = 3;
            this.txtWyst.Tag = "";
            this.txtWyst.TextAlign = HorizontalAlignment.Left;
            this.txtWyst.KeyPress += new KeyPressEventHandler(this.txtWyst_KeyPress);
            this.txtWyst.Leave += new EventHandler(this.TxtWyst_21_Leave);
            // 
            // Label3
            // 
            this.Label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Label3.Location = new Point(538, 4);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(102, 23);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Data wystawienia";
            this.Label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gb13);
            this.panel1.Controls.Add(this.gb6);
            this.panel1.Controls.Add(this.gb2);
            this.panel1.Controls.Add(this.gb1);
            this.panel1.Location = new Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(756, 480);
            this.panel1.TabIndex = 0;
            // 
            // gb13
            // 
            this.gb13.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gb13.Controls.Add(this.txtPrzyczyna);
            this.gb13.Location = new Point(12, 510);
            this.gb13.Name = "gb13";
            this.gb13.Size = new Size(719, 60);
            this.gb13.TabIndex = 12;
            this.gb13.TabStop = false;
            this.gb13.Text = "Rodzaj oraz numer rejestracyjny środka transportu, którym wywożone są towary";
            // 
            // txtPrzyczyna
            // 
            this.txtPrzyczyna.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPrzyczyna.BorderStyle = BorderStyle.Fixed3D;
            this.txtPrzyczyna.FontPlaceholder = null;
            this.txtPrzyczyna.ForeColorPlaceholder = Color.Empty;
            this.txtPrzyczyna.Location = new Point(138, 19);
            this.txtPrzyczyna.Mask = null;
            this.txtPrzyczyna.MaxLength = 30;
            this.txtPrzyczyna.Mulitiline = false;
            this.txtPrzyczyna.Name = "txtPrzyczyna";
            this.txtPrzyczyna.Placeholder = "Numer rejestracyjny";
            this.txtPrzyczyna.ScrollBars = ScrollBars.None;
            this.txtPrzyczyna.SelectionLength = 0;
            this.txtPrzyczyna.SelectionStart = 0;
            this.txtPrzyczyna.Size = new Size(574, 23);
            this.txtPrzyczyna.TabIndex = 17;
            this.txtPrzyczyna.TextAlign = HorizontalAlignment.Left;
            // 
            // gb6
            // 
            this.gb6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gb6.Controls.Add(this.btUsun);
            this.gb6.Controls.Add(this.btZmien);
            this.gb6.Controls.Add(this.btDodaj);
            this.gb6.Controls.Add(this.Grid);
            this.gb6.Location = new Point(12, 241);
            this.gb6.Name = "gb6";
            this.gb6.Size = new Size(719, 263);
            this.gb6.TabIndex = 10;
            this.gb6.TabStop = false;
            this.gb6.Text = "Specyfikacja ładunku";
            // 
            // btUsun
            // 
            this.btUsun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btUsun.Location = new Point(168, 234);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new Size(75, 23);
            this.btUsun.TabIndex = 61;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            // 
            // btZmien
            // 
            this.btZmien.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btZmien.Location = new Point(87, 234);
            this.btZmien.Name = "btZmien";
            this.btZmien.Size = new Size(75, 23);
            this.btZmien.TabIndex = 60;
            this.btZmien.Text = "Zmień (F4)";
            this.btZmien.Click += new EventHandler(this.btZmien_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btDodaj.Location = new Point(6, 234);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(75, 23);
            this.btDodaj.TabIndex = 59;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            naglowekStyl.Alignment = DataGridViewContentAlignment.MiddleLeft;
            naglowekStyl.BackColor = SystemColors.Control;
            naglowekStyl.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            naglowekStyl.ForeColor = SystemColors.WindowText;
            naglowekStyl.SelectionBackColor = SystemColors.Highlight;
            naglowekStyl.SelectionForeColor = SystemColors.HighlightText;
            naglowekStyl.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = naglowekStyl;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colJm,
            this.colIlosc});
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new Point(6, 18);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new Size(706, 210);
            this.Grid.TabIndex = 58;
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "id";
            this.colId.MinimumWidth = 2;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 2;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Nazwa towaru";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 450;
            // 
            // colJm
            // 
            this.colJm.DataPropertyName = "jm";
            this.colJm.HeaderText = "jm";
            this.colJm.Name = "colJm";
            this.colJm.ReadOnly = true;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            iloscStyl.Alignment = DataGridViewContentAlignment.MiddleRight;
            iloscStyl.NullValue = "0";
            this.colIlosc.DefaultCellStyle = iloscStyl;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 60;
            // 
            // gb2
            // 
            this.gb2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gb2.Controls.Add(this.cbKrajOd);
            this.gb2.Controls.Add(this.BOdbiorca);
            this.gb2.Controls.Add(this.label5);
            this.gb2.Controls.Add(this.txtOdbiorca);
            this.gb2.Controls.Add(this.txtUlicaOd);
            this.gb2.Controls.Add(this.label6);
            this.gb2.Controls.Add(this.txtKodPocztowyOd);
            this.gb2.Controls.Add(this.txtMiejscowoscOd);
            this.gb2.Location = new Point(12, 130);
            this.gb2.Name = "gb2";
            this.gb2.Size = new Size(719, 105);
            this.gb2.TabIndex = 6;
            this.gb2.TabStop = false;
            this.gb2.Text = "Adres dostawy";
            // 
            // cbKrajOd
            // 
            this.cbKrajOd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbKrajOd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKrajOd.Location = new Point(541, 71);
            this.cbKrajOd.Name = "cbKrajOd";
            this.cbKrajOd.Size = new Size(171, 23);
            this.cbKrajOd.TabIndex = 10;
            this.cbKrajOd.Tag = "";
            this.cbKrajOd.KeyPress += new KeyPressEventHandler(this.cbKrajOd_KeyPress);
            // 
            // BOdbiorca
            // 
            this.BOdbiorca.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BOdbiorca.Location = new Point(596, 17);
            this.BOdbiorca.Name = "BOdbiorca";
            this.BOdbiorca.Size = new Size(116, 23);
            this.BOdbiorca.TabIndex = 4;
            this.BOdbiorca.Text = "Wstaw odbiorce";
            this.BOdbiorca.UseVisualStyleBackColor = true;
            this.BOdbiorca.Click += new EventHandler(this.btOdbiorca_Click);
            // 
            // label5
            // 
            this.label5.Location = new Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(126, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "Nazwa";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtOdbiorca
            // 
            this.txtOdbiorca.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOdbiorca.BorderStyle = BorderStyle.Fixed3D;
            this.txtOdbiorca.FontPlaceholder = null;
            this.txtOdbiorca.ForeColorPlaceholder = Color.Empty;
            this.txtOdbiorca.Location = new Point(138, 19);
            this.txtOdbiorca.Mask = null;
            this.txtOdbiorca.MaxLength = 255;
            this.txtOdbiorca.Mulitiline = false;
            this.txtOdbiorca.Name = "txtOdbiorca";
            this.txtOdbiorca.Placeholder = "Nazwa Odbiorcy";
            this.txtOdbiorca.ScrollBars = ScrollBars.None;
            this.txtOdbiorca.SelectionLength = 0;
            this.txtOdbiorca.SelectionStart = 0;
            this.txtOdbiorca.Size = new Size(452, 23);
            this.txtOdbiorca.TabIndex = 6;
            this.txtOdbiorca.Tag = "";
            this.txtOdbiorca.TextAlign = HorizontalAlignment.Left;
            this.txtOdbiorca.KeyPress += new KeyPressEventHandler(this.TxtOdbiorca_KeyPress);
            // 
            // txtUlicaOd
            // 
            this.txtUlicaOd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUlicaOd.BorderStyle = BorderStyle.Fixed3D;
            this.txtUlicaOd.FontPlaceholder = null;
            this.txtUlicaOd.ForeColorPlaceholder = Color.Empty;
            this.txtUlicaOd.Location = new Point(138, 45);
            this.txtUlicaOd.Mask = null;
            this.txtUlicaOd.MaxLength = 70;
            this.txtUlicaOd.Mulitiline = false;
            this.txtUlicaOd.Name = "txtUlicaOd";
            this.txtUlicaOd.Placeholder = "Ulica";
            this.txtUlicaOd.ScrollBars = ScrollBars.None;
            this.txtUlicaOd.SelectionLength = 0;
            this.txtUlicaOd.SelectionStart = 0;
            this.txtUlicaOd.Size = new Size(452, 23);
            this.txtUlicaOd.TabIndex = 7;
            this.txtUlicaOd.TextAlign = HorizontalAlignment.Left;
            this.txtUlicaOd.KeyPress += new KeyPressEventHandler(this.TxtUlicaOd_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new Point(50, 45);
            this.label6.Name = "label6";
            this.label6.Size = new Size(82, 23);
            this.label6.TabIndex = 15;
            this.label6.Text = "ul.";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKodPocztowyOd
            // 
            this.txtKodPocztowyOd.BorderStyle = BorderStyle.Fixed3D;
            this.txtKodPocztowyOd.FontPlaceholder = null;
            this.txtKodPocztowyOd.ForeColorPlaceholder = Color.Empty;
            this.txtKodPocztowyOd.Location = new Point(138, 71);
            this.txtKodPocztowyOd.Mask = null;
            this.txtKodPocztowyOd.MaxLength = 10;
            this.txtKodPocztowyOd.Mulitiline = false;
            this.txtKodPocztowyOd.Name = "txtKodPocztowyOd";
            this.txtKodPocztowyOd.Placeholder = "Kod pocztowy";
            this.txtKodPocztowyOd.ScrollBars = ScrollBars.None;
            this.txtKodPocztowyOd.SelectionLength = 0;
            this.txtKodPocztowyOd.SelectionStart = 0;
            this.txtKodPocztowyOd.Size = new Size(80, 23);
            this.txtKodPocztowyOd.TabIndex = 8;
            this.txtKodPocztowyOd.TextAlign = HorizontalAlignment.Left;
            this.txtKodPocztowyOd.KeyPress += new KeyPressEventHandler(this.TxtKodPocztOd_KeyPress);
            // 
            // txtMiejscowoscOd
            // 
            this.txtMiejscowoscOd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMiejscowoscOd.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiejscowoscOd.FontPlaceholder = null;
            this.txtMiejscowoscOd.ForeColorPlaceholder = Color.Empty;
            this.txtMiejscowoscOd.Location = new Point(224, 71);
            this.txtMiejscowoscOd.Mask = null;
            this.txtMiejscowoscOd.MaxLength = 50;
            this.txtMiejscowoscOd.Mulitiline = false;
            this.txtMiejscowoscOd.Name = "txtMiejscowoscOd";
            this.txtMiejscowoscOd.Placeholder = "Miejscowość";
            this.txtMiejscowoscOd.ScrollBars = ScrollBars.None;
            this.txtMiejscowoscOd.SelectionLength = 0;
            this.txtMiejscowoscOd.SelectionStart = 0;
            this.txtMiejscowoscOd.Size = new Size(308, 23);
            this.txtMiejscowoscOd.TabIndex = 9;
            this.txtMiejscowoscOd.TextAlign = HorizontalAlignment.Left;
            this.txtMiejscowoscOd.KeyPress += new KeyPressEventHandler(this.TxtMiejscowoscOd_KeyPress);
            // 
            // gb1
            // 
            this.gb1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gb1.Controls.Add(this.cbKraj);
            this.gb1.Controls.Add(this.txtNip);
            this.gb1.Controls.Add(this.txtNip2);
            this.gb1.Controls.Add(this.label7);
            this.gb1.Controls.Add(this.btNabywca);
            this.gb1.Controls.Add(this.Label1);
            this.gb1.Controls.Add(this.txtNazwaK);
            this.gb1.Controls.Add(this.txtUlica);
            this.gb1.Controls.Add(this.Label4);
            this.gb1.Controls.Add(this.txtKodPoczt);
            this.gb1.Controls.Add(this.txtMiasto);
            this.gb1.Location = new Point(12, 0);
            this.gb1.Name = "gb1";
            this.gb1.Size = new Size(719, 124);
            this.gb1.TabIndex = 5;
            this.gb1.TabStop = false;
            this.gb1.Text = "Nabywca";
            // 
            // cbKraj
            // 
            this.cbKraj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbKraj.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKraj.Location = new Point(538, 71);
            this.cbKraj.Name = "cbKraj";
            this.cbKraj.Size = new Size(171, 23);
            this.cbKraj.TabIndex = 10;
            this.cbKraj.Tag = "";
            this.cbKraj.KeyPress += new KeyPressEventHandler(this.cbKraj_KeyPress);
            // 
            // txtNip
            // 
            this.txtNip.BorderStyle = BorderStyle.Fixed3D;
            this.txtNip.FontPlaceholder = null;
            this.txtNip.ForeColorPlaceholder = Color.Empty;
            this.txtNip.Location = new Point(162, 97);
            this.txtNip.Mask = null;
            this.txtNip.MaxLength = 20;
            this.txtNip.Mulitiline = false;
            this.txtNip.Name = "txtNip";
            this.txtNip.Placeholder = "NIP";
            this.txtNip.ScrollBars = ScrollBars.None;
            this.txtNip.SelectionLength = 0;
            this.txtNip.SelectionStart = 0;
            this.txtNip.Size = new Size(104, 23);
            this.txtNip.TabIndex = 12;
            this.txtNip.TextAlign = HorizontalAlignment.Left;
            this.txtNip.KeyPress += new KeyPressEventHandler(this.txtNip_KeyPress);
            // 
            // txtNip2
            // 
            this.txtNip2.BorderStyle = BorderStyle.Fixed3D;
            this.txtNip2.FontPlaceholder = null;
            this.txtNip2.ForeColorPlaceholder = Color.Empty;
            this.txtNip2.Location = new Point(138, 97);
            this.txtNip2.Mask = null;
            this.txtNip2.MaxLength = 2;
            this.txtNip2.Mulitiline = false;
            this.txtNip2.Name = "txtNip2";
            this.txtNip2.Placeholder = "";
            this.txtNip2.ScrollBars = ScrollBars.None;
            this.txtNip2.SelectionLength = 0;
            this.txtNip2.SelectionStart = 0;
            this.txtNip2.Size = new Size(20, 23);
            this.txtNip2.TabIndex = 11;
            this.txtNip2.TextAlign = HorizontalAlignment.Left;
            this.txtNip2.KeyPress += new KeyPressEventHandler(this.txtNip2_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new Point(50, 98);
            this.label7.Name = "label7";
            this.label7.Size = new Size(82, 23);
            this.label7.TabIndex = 16;
            this.label7.Text = "NIP";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btNabywca
            // 
            this.btNabywca.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btNabywca.Location = new Point(596, 17);
            this.btNabywca.Name = "btNabywca";
            this.btNabywca.Size = new Size(116, 23);
            this.btNabywca.TabIndex = 4;
            this.btNabywca.Text = "Wstaw nabywca";
            this.btNabywca.UseVisualStyleBackColor = true;
            this.btNabywca.Click += new EventHandler(this.btNabywca_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new Point(6, 19);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(126, 23);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Nazwa";
            this.Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNazwaK
            // 
            this.txtNazwaK.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNazwaK.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwaK.FontPlaceholder = null;
            this.txtNazwaK.ForeColorPlaceholder = Color.Empty;
            this.txtNazwaK.Location = new Point(138, 19);
            this.txtNazwaK.Mask = null;
            this.txtNazwaK.MaxLength = 255;
            this.txtNazwaK.Mulitiline = false;
            this.txtNazwaK.Name = "txtNazwaK";
            this.txtNazwaK.Placeholder = "Nazwa Nabywcy";
            this.txtNazwaK.ScrollBars = ScrollBars.None;
            this.txtNazwaK.SelectionLength = 0;
            this.txtNazwaK.SelectionStart = 0;
            this.txtNazwaK.Size = new Size(452, 23);
            this.txtNazwaK.TabIndex = 6;
            this.txtNazwaK.Tag = "";
            this.txtNazwaK.TextAlign = HorizontalAlignment.Left;
            this.txtNazwaK.KeyPress += new KeyPressEventHandler(this.TxtNazwa_1_KeyPress);
            // 
            // txtUlica
            // 
            this.txtUlica.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUlica.BorderStyle = BorderStyle.Fixed3D;
            this.txtUlica.FontPlaceholder = null;
            this.txtUlica.ForeColorPlaceholder = Color.Empty;
            this.txtUlica.Location = new Point(138, 45);
            this.txtUlica.Mask = null;
            this.txtUlica.MaxLength = 70;
            this.txtUlica.Mulitiline = false;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.Placeholder = "Ulica";
            this.txtUlica.ScrollBars = ScrollBars.None;
            this.txtUlica.SelectionLength = 0;
            this.txtUlica.SelectionStart = 0;
            this.txtUlica.Size = new Size(452, 23);
            this.txtUlica.TabIndex = 7;
            this.txtUlica.TextAlign = HorizontalAlignment.Left;
            this.txtUlica.KeyPress += new KeyPressEventHandler(this.TxtUlica_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new Point(50, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(82, 23);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "ul.";
            this.Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKodPoczt
            // 
            this.txtKodPoczt.BorderStyle = BorderStyle.Fixed3D;
            this.txtKodPoczt.FontPlaceholder = null;
            this.txtKodPoczt.ForeColorPlaceholder = Color.Empty;
            this.txtKodPoczt.Location = new Point(138, 71);
            this.txtKodPoczt.Mask = null;
            this.txtKodPoczt.MaxLength = 10;
            this.txtKodPoczt.Mulitiline = false;
            this.txtKodPoczt.Name = "txtKodPoczt";
            this.txtKodPoczt.Placeholder = "Kod pocztowy";
            this.txtKodPoczt.ScrollBars = ScrollBars.None;
            this.txtKodPoczt.SelectionLength = 0;
            this.txtKodPoczt.SelectionStart = 0;
            this.txtKodPoczt.Size = new Size(80, 23);
            this.txtKodPoczt.TabIndex = 8;
            this.txtKodPoczt.TextAlign = HorizontalAlignment.Left;
            this.txtKodPoczt.KeyPress += new KeyPressEventHandler(this.TxtKodPoczt_KeyPress);
            // 
            // txtMiasto
            // 
            this.txtMiasto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMiasto.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiasto.FontPlaceholder = null;
            this.txtMiasto.ForeColorPlaceholder = Color.Empty;
            this.txtMiasto.Location = new Point(224, 71);
            this.txtMiasto.Mask = null;
            this.txtMiasto.MaxLength = 50;
            this.txtMiasto.Mulitiline = false;
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.Placeholder = "Miejscowość";
            this.txtMiasto.ScrollBars = ScrollBars.None;
            this.txtMiasto.SelectionLength = 0;
            this.txtMiasto.SelectionStart = 0;
            this.txtMiasto.Size = new Size(308, 23);
            this.txtMiasto.TabIndex = 9;
            this.txtMiasto.TextAlign = HorizontalAlignment.Left;
            this.txtMiasto.KeyPress += new KeyPressEventHandler(this.TxtMiejscowosc_KeyPress);
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = Color.Empty;
            this.txtNr.Location = new Point(39, 4);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.Placeholder = "";
            this.txtNr.ScrollBars = ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new Size(35, 23);
            this.txtNr.TabIndex = 0;
            this.txtNr.TextAlign = HorizontalAlignment.Left;
            this.txtNr.Leave += new EventHandler(this.txtNr_Leave);
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btNotatka.FlatStyle = FlatStyle.Flat;
            this.btNotatka.Image = ((Image)(resources.GetObject("btNotatka.Image")));
            this.btNotatka.Location = new Point(563, 519);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new Size(19, 24);
            this.btNotatka.TabIndex = 102;
            this.btNotatka.Tag = "";
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // fPotwierdzenieWywozu
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(756, 554);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.txtWyst);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtMiejsce);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fPotwierdzenieWywozu";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Potwierdzenie wywozu";
            this.FormClosed += new FormClosedEventHandler(this.fPotwierzdzenieWywozu_FormClosed);
            this.Load += new EventHandler(this.fPotwierdzenieWywozy_Load);
            this.KeyDown += new KeyEventHandler(this.fPotwierdzenieWywozu_KeyDown);
            this.panel1.ResumeLayout(false);
            this.gb13.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            ((ISupportInitialize)(this.Grid)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
