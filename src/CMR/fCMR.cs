/*
 * Edits a CMR consignment note: header text boxes grouped by the CMR box they belong to, plus a
 * goods grid bound to the DataTable ds_dane. A caller fills the form in one of three ways: setting
 * ID and then calling Odpal to load a saved note, CMR_na_CMR to copy another note, or DOK_na_CMR
 * to build one from a sales document. Each of these first calls NoweDane, which replaces ds_dane
 * and rebinds the grid, so any rows added earlier are dropped. For a new note (id 0) a document
 * number is drawn from cNumeracja for the "CMR" document type when ID is set, again in fCMR_Load,
 * and again whenever the issue date field is left. Cancelling sets Zapisane to false and closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Sprzedaz.Numeracja;
using ZaldeVel.Class;

namespace ZaldeVel.CMR
{
    partial class fCMR : Form
    {
        /// <summary>
        /// Backing value of ID; 0 marks a new, unsaved note, and it selects renumbering in
        /// TxtWyst_21_Leave.
        /// </summary>
        private int m_Id;
        private bool mZapisane;
        /// <summary>
        /// Set only by DOK_na_CMR, after the form has been filled from that document.
        /// </summary>
        private int IdDok; //id dokumentu na podstawie którego jest generowany CMR
        /// <summary>
        /// Holds the id of the source CMR note passed to CMR_na_CMR.
        /// </summary>
        private int IdCMR; //id dokumentu na podstawie którego jest generowany CMR
        /// <summary>
        /// Document type id from cTypDok("CMR"); cNumeracja needs it to generate the note's number.
        /// </summary>
        private int mTyp;
        private int mId_insert;
        /// <summary>
        /// Goods rows shown in Grid; NoweDane creates a new instance, and every Przepisz variant
        /// appends rows to it, so it must exist before they run.
        /// </summary>
        protected DataTable ds_dane;

        private IContainer components;
        internal Button btAnuluj;
        internal Button btZapisz;
        internal Label Label10;
        internal Label Label2;
        internal TextBoxPlaceholder txtMiejscowosc;
        internal TextBoxPlaceholder TxtWyst_21;
        internal Label Label3;
        internal TextBoxPlaceholder txtNrDok;
        protected TextBoxIntegerBezMinus txtNr;
        private Panel panel1;
        /// <summary>
        /// The group boxes gb1 to gb21 and the control suffixes _1, _16, _20 and so on follow the
        /// numbered boxes of the CMR form, matching the same suffixes on the cCMR fields copied in
        /// Przepisz.
        /// </summary>
        internal GroupBox gb1;
        internal TextBoxPlaceholder TxtKraj_1;
        internal Button btNadawca;
        internal Label Label1;
        internal TextBoxPlaceholder TxtNazwa_1;
        internal TextBoxPlaceholder TxtUlica_1;
        internal Label Label4;
        internal TextBoxPlaceholder TxtKod_1;
        internal TextBoxPlaceholder TxtMiasto_1;
        internal Button btFirma;
        internal GroupBox gb2;
        internal TextBoxPlaceholder TxtKraj_2;
        internal Button BOdbiorca;
        internal Label label5;
        internal TextBoxPlaceholder TxtNazwa_2;
        internal TextBoxPlaceholder TxtUlica_2;
        internal Label label6;
        internal TextBoxPlaceholder TxtKod_2;
        internal TextBoxPlaceholder TxtMiasto_2;
        internal Button btFirma2;
        internal GroupBox gb3;
        internal TextBoxPlaceholder txtKraj_3;
        internal TextBoxPlaceholder TxtMiejscowosc_3;
        internal GroupBox gb4;
        internal TextBoxPlaceholder txtData_4;
        internal Label label7;
        internal TextBoxPlaceholder txtKraj_4;
        internal TextBoxPlaceholder txtMiejscowosc_4;
        internal GroupBox gb5;
        internal TextBoxPlaceholder txtDokumenty_5;
        internal GroupBox gb6;
        protected DataGridView Grid;
        protected Button btUsun;
        protected Button btZmien;
        protected Button btDodaj;
        internal GroupBox gb10;
        internal Label label8;
        internal TextBoxPlaceholder txtKlasa;
        internal Label label12;
        internal TextBoxPlaceholder txtAdr;
        internal Label label11;
        internal TextBoxPlaceholder txtLitera;
        internal Label label9;
        internal TextBoxPlaceholder txtLiczba;
        internal GroupBox gb13;
        protected TextBox txtInstrukcja_13;
        internal GroupBox gb14;
        internal TextBoxPlaceholder txtPostanowienia_14;
        internal GroupBox gb15;
        internal Label label16;
        internal TextBoxPlaceholder txtZaplata_15;
        internal GroupBox gb16;
        internal TextBoxPlaceholder txtKraj_16;
        internal Button btPrzewonik;
        internal Label label13;
        internal TextBoxPlaceholder txtNazwa_16;
        internal TextBoxPlaceholder txtUlica_16;
        internal Label label14;
        internal TextBoxPlaceholder txtKod_16;
        internal TextBoxPlaceholder txtMiasto_16;
        internal Button btFirma3;
        internal TextBoxPlaceholder txtNrrej_16;
        internal GroupBox gb17;
        internal TextBoxPlaceholder txtNrrej_17;
        internal TextBoxPlaceholder txtKraj_17;
        internal Button btPrzewonikkolejny;
        internal Label label15;
        internal TextBoxPlaceholder txtNazwa_17;
        internal TextBoxPlaceholder txtUlica_17;
        internal Label label17;
        internal TextBoxPlaceholder txtKod_17;
        internal TextBoxPlaceholder txtMiasto_17;
        internal Button btFirma4;
        internal GroupBox gb19;
        internal TextBoxPlaceholder txtSpecjalne_19;
        internal GroupBox gb18;
        internal TextBoxPlaceholder txtUwagi_18;
        internal GroupBox gb20;
        internal Label label26;
        internal GroupBox groupBox17;
        internal Label label22;
        internal Label label24;
        internal Label label25;
        internal Label label29;
        internal Label label27;
        internal Label label34;
        internal Label label32;
        internal Label label30;
        internal Label label28;
        internal Label label23;
        /// <summary>
        /// The _nad and _odb controls form the two columns of box 20, each with its own currency
        /// box; Przepisz and Przepisz_CMR write them straight from cCMR strings.
        /// </summary>
        internal TextBoxPlaceholder txtWaluta_odb_20;
        internal TextBoxWartosc txtPrzewozne_odb_20;
        internal TextBoxPlaceholder txtWaluta_nad_20;
        internal TextBoxWartosc txtPrzewozne_nad_20;
        internal TextBoxWartosc txtUbezpieczenie_odb_20;
        internal TextBoxWartosc txtUbezpieczenie_nad_20;
        internal TextBoxWartosc txtKoszty_odb_20;
        internal TextBoxWartosc txtKoszty_nad_20;
        internal TextBoxWartosc txtDoplaty_odb_20;
        internal TextBoxWartosc txtDoplaty_nad_20;
        internal TextBoxWartosc txtSaldo_odb_20;
        internal TextBoxWartosc txtSaldo_nad_20;
        internal TextBoxWartosc txtBonifikaty_odb_20;
        internal TextBoxWartosc txtBonifikaty_nad_20;
        internal TextBoxWartosc txtRazem_odb_20;
        internal TextBoxWartosc txtRazem_nad_20;
        /// <summary>
        /// Przepisz checks rbZaplacone_14 only when zaplacone_14 equals 1; every other stored value
        /// checks rbZaplacone_14_2.
        /// </summary>
        private RadioButton rbZaplacone_14_2;
        private RadioButton rbZaplacone_14;
        internal Label label18;
        /// <summary>
        /// StylTabeli finds these columns by their names, so renaming one breaks both its
        /// visibility setting and any saved width for it.
        /// </summary>
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colOpakowanie;
        private DataGridViewTextBoxColumn colRodzaj;
        private DataGridViewTextBoxColumn colNumer_stat;
        private DataGridViewTextBoxColumn colWaga;
        private DataGridViewTextBoxColumn colObjetosc;
        protected Button btNotatka;

        /// <summary>
        /// Set from cTypDok("CMR") both in the ID setter and in fCMR_Load, before any number is
        /// generated.
        /// </summary>
        public int Typ
        {
            set { mTyp = value; }
            get { return mTyp; }

        }


        private fListaCMR mWywolanie_dok;
        public fListaCMR Wywolanie_dok
        {
            set { mWywolanie_dok = value; }
            get { return mWywolanie_dok; }
        }


        /// <summary>
        /// btAnuluj_Click sets this to false, so the caller can tell the form closed without
        /// saving.
        /// </summary>
        public bool Zapisane
        {
            set { mZapisane = value; }
            get { return mZapisane; }
        }
        /// <summary>
        /// Applies the grid's look: alternating row colour when the global setting is on, the
        /// hidden id column, two-decimal format on quantity, weight and volume, and then per-user
        /// column widths.
        /// </summary>
        protected void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colNazwa"].Visible = true;
            Grid.Columns["colIlosc"].Visible = true;
            Grid.Columns["colOpakowanie"].Visible = true;
            Grid.Columns["colRodzaj"].Visible = true;
            Grid.Columns["colNumer_stat"].Visible = true;
            Grid.Columns["colWaga"].Visible = true;
            Grid.Columns["colObjetosc"].Visible = true;
            Grid.Columns["colIlosc"].DefaultCellStyle.Format = "0.00";
            Grid.Columns["colWaga"].DefaultCellStyle.Format = "0.00";
            Grid.Columns["colObjetosc"].DefaultCellStyle.Format = "0.00";


            // Widths are kept per form name and user as "column:width" pairs joined by ';', for
            // example "colNazwa:180;colWaga:60" sets those two widths; an empty string leaves the
            // designer widths.
            string teksty = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (teksty != "")
            {
                string[] pole = teksty.Split(';'); // rozdzielam dane najpierw na poszczególne pola  
                foreach (string linia in pole)
                {
                    string[] pola = linia.Split(':');
                    // A pair with no ':' (such as the empty piece after a trailing ';'), a
                    // non-numeric width or an unknown column name throws here and is skipped, so
                    // one bad pair does not stop the rest.
                    try
                    {
                        Grid.Columns[pola[0]].Width = Convert.ToInt32(pola[1]);
                    }
                    catch
                    { }
                }
            }


        }
        /// <summary>
        /// Loads a saved note by id into every field, including number, issue date and note text,
        /// then appends its goods rows; ds_dane must already exist, which Odpal ensures by calling
        /// NoweDane first.
        /// </summary>
        private void Przepisz(int id)
        {
            cCMR baza = new cCMR();
            baza.CzyJestDokumentPoId(id);

            txtNrDok.Text = baza.nazwa;
            txtNr.Text = baza.nr.ToString();
            txtMiejscowosc.Text = baza.miejsce_21;
            // Both stored dates are shown in the current culture's short date format, the same
            // format TxtWyst_21_Leave writes back.
            TxtWyst_21.Text = baza.wyst_21.ToShortDateString();
            TxtNazwa_1.Text = baza.nazwa_1;
            TxtUlica_1.Text = baza.ulica_1;
            TxtKod_1.Text = baza.kod_1;
            TxtMiasto_1.Text = baza.miasto_1;
            TxtKraj_1.Text = baza.kraj_1;
            TxtNazwa_2.Text = baza.nazwa_2;
            TxtUlica_2.Text = baza.ulica_2;
            TxtKod_2.Text = baza.kod_2;
            TxtMiasto_2.Text = baza.miasto_2;
            TxtKraj_2.Text = baza.kraj_2;
            TxtMiejscowosc_3.Text = baza.miejscowosc_3;
            txtKraj_3.Text = baza.kraj_3;
            txtMiejscowosc_4.Text = baza.miejscowosc_4;
            txtKraj_4.Text = baza.kraj_4;
            txtData_4.Text = baza.data_4.ToShortDateString();
            txtDokumenty_5.Text = baza.dokumenty_5;
            txtKlasa.Text = baza.klasa;
            txtLiczba.Text = baza.liczba;
            txtLitera.Text = baza.litera; ;
            txtAdr.Text = baza.adr;
            txtInstrukcja_13.Text = baza.instrukcja_13;
            txtPostanowienia_14.Text = baza.postanowienia_14;
            if (baza.zaplacone_14 == 1)
                rbZaplacone_14.Checked = true;
            else
                rbZaplacone_14_2.Checked = true;
            txtZaplata_15.Text = baza.zaplata_15;
            txtNazwa_16.Text = baza.nazwa_16;
            txtUlica_16.Text = baza.ulica_16;
            txtKod_16.Text = baza.kod_16;
            txtMiasto_16.Text = baza.miasto_16;
            txtKraj_16.Text = baza.kraj_16;
            txtNrrej_16.Text = baza.nrRej_16;
            txtNazwa_17.Text = baza.nazwa_17;
            txtUlica_17.Text = baza.ulica_17;
            txtKod_17.Text = baza.kod_17;
            txtMiasto_17.Text = baza.miasto_17;
            txtKraj_17.Text = baza.kraj_17;
            txtNrrej_17.Text = baza.nrRej_17;
            txtUwagi_18.Text = baza.uwagi_18;
            txtSpecjalne_19.Text = baza.specjalne_19;
            txtPrzewozne_nad_20.Text = baza.przewozne_nad_20;
            txtBonifikaty_nad_20.Text = baza.bonifikaty_nad_20;
            txtSaldo_nad_20.Text = baza.saldo_nad_20;
            txtDoplaty_nad_20.Text = baza.doplaty_nad_20;
            txtKoszty_nad_20.Text = baza.koszty_nad_20;
            txtUbezpieczenie_nad_20.Text = baza.ubezpieczenie_nad_20;
            txtRazem_nad_20.Text = baza.razem_nad_20;
            txtWaluta_nad_20.Text = baza.waluta_nad_20;
            txtPrzewozne_odb_20.Text = baza.przewozne_odb_20;
            txtBonifikaty_odb_20.Text = baza.bonifikaty_odb_20;
            txtSaldo_odb_20.Text = baza.saldo_odb_20;
            txtDoplaty_odb_20.Text = baza.doplaty_odb_20;
            txtKoszty_odb_20.Text = baza.koszty_odb_20;
            txtRazem_odb_20.Text = baza.razem_odb_20;
            txtUbezpieczenie_odb_20.Text = baza.ubezpieczenie_odb_20;
            txtWaluta_odb_20.Text = baza.waluta_odb_20;
            // mNotatka is only read here; the button icon below reflects whether it holds any
            // text.
            mNotatka = baza.notatka;

            cCMRPozycje bazaPozycje = new cCMRPozycje();
            DataRow row = null;
            // Positions are selected by the id read back from cCMR, not by the parameter.
            bazaPozycje.CzyJestPoCmrID(baza.id);

            // The cursor is read until czyPoczatek reports true, with nastepnyRekord moving it on;
            // each position becomes one grid row that keeps its stored id in the hidden id column.
            while (!bazaPozycje.czyPoczatek())
            {
                row = ds_dane.NewRow();
                row["id"] = bazaPozycje.id;
                row["nazwa"] = bazaPozycje.nazwa;
                row["ilosc"] = bazaPozycje.ilosc;
                row["opakowanie"] = bazaPozycje.opakowanie;
                row["rodzaj"] = bazaPozycje.rodzaj;
                row["numer_stat"] = bazaPozycje.numer_stat;
                row["waga"] = bazaPozycje.waga;
                row["objetosc"] = bazaPozycje.objetosc;
                ds_dane.Rows.Add(row);
                bazaPozycje.nastepnyRekord();
            }
            if (mNotatka != "")
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else
                btNotatka.Image = cFunkcje.Icona("icon_notatka");

        }
        /// <summary>
        /// Same copy as Przepisz but without the number, issue date, box 4 date and note, so a
        /// copied note keeps the number and dates the form already holds; source positions are
        /// appended with their original ids.
        /// </summary>
        private void Przepisz_CMR(int id)
        {
            cCMR baza = new cCMR();
            baza.CzyJestDokumentPoId(id);

            txtMiejscowosc.Text = baza.miejsce_21;
            TxtNazwa_1.Text = baza.nazwa_1;
            TxtUlica_1.Text = baza.ulica_1;
            TxtKod_1.Text = baza.kod_1;
            TxtMiasto_1.Text = baza.miasto_1;
            TxtKraj_1.Text = baza.kraj_1;
            TxtNazwa_2.Text = baza.nazwa_2;
            TxtUlica_2.Text = baza.ulica_2;
            TxtKod_2.Text = baza.kod_2;
            TxtMiasto_2.Text = baza.miasto_2;
            TxtKraj_2.Text = baza.kraj_2;
            TxtMiejscowosc_3.Text = baza.miejscowosc_3;
            txtKraj_3.Text = baza.kraj_3;
            txtMiejscowosc_4.Text = baza.miejscowosc_4;
            txtKraj_4.Text = baza.kraj_4;
            txtDokumenty_5.Text = baza.dokumenty_5;
            txtKlasa.Text = baza.klasa;
            txtLiczba.Text = baza.liczba;
            txtLitera.Text = baza.litera; ;
            txtAdr.Text = baza.adr;
            txtInstrukcja_13.Text = baza.instrukcja_13;
            txtPostanowienia_14.Text = baza.postanowienia_14;
            if (baza.zaplacone_14 == 1)
                rbZaplacone_14.Checked = true;
            else
                rbZaplacone_14_2.Checked = true;
            txtZaplata_15.Text = baza.zaplata_15;
            txtNazwa_16.Text = baza.nazwa_16;
            txtUlica_16.Text = baza.ulica_16;
            txtKod_16.Text = baza.kod_16;
            txtMiasto_16.Text = baza.miasto_16;
            txtKraj_16.Text = baza.kraj_16;
            txtNrrej_16.Text = baza.nrRej_16;
            txtNazwa_17.Text = baza.nazwa_17;
            txtUlica_17.Text = baza.ulica_17;
            txtKod_17.Text = baza.kod_17;
            txtMiasto_17.Text = baza.miasto_17;
            txtKraj_17.Text = baza.kraj_17;
            txtNrrej_17.Text = baza.nrRej_17;
            txtUwagi_18.Text = baza.uwagi_18;
            txtSpecjalne_19.Text = baza.specjalne_19;
            txtPrzewozne_nad_20.Text = baza.przewozne_nad_20;
            txtBonifikaty_nad_20.Text = baza.bonifikaty_nad_20;
            txtSaldo_nad_20.Text = baza.saldo_nad_20;
            txtDoplaty_nad_20.Text = baza.doplaty_nad_20;
            txtKoszty_nad_20.Text = baza.koszty_nad_20;
            txtUbezpieczenie_nad_20.Text = baza.ubezpieczenie_nad_20;
            txtRazem_nad_20.Text = baza.razem_nad_20;
            txtWaluta_nad_20.Text = baza.waluta_nad_20;
            txtPrzewozne_odb_20.Text = baza.przewozne_odb_20;
            txtBonifikaty_odb_20.Text = baza.bonifikaty_odb_20;
            txtSaldo_odb_20.Text = baza.saldo_odb_20;
            txtDoplaty_odb_20.Text = baza.doplaty_odb_20;
            txtKoszty_odb_20.Text = baza.koszty_odb_20;
            txtRazem_odb_20.Text = baza.razem_odb_20;
            txtUbezpieczenie_odb_20.Text = baza.ubezpieczenie_odb_20;
            txtWaluta_odb_20.Text = baza.waluta_odb_20;

            cCMRPozycje bazaPozycje = new cCMRPozycje();
            DataRow row = null;
            bazaPozycje.CzyJestPoCmrID(baza.id);


            while (!bazaPozycje.czyPoczatek())
            {
                row = ds_dane.NewRow();
                row["id"] = bazaPozycje.id;
                row["nazwa"] = bazaPozycje.nazwa;
                row["ilosc"] = bazaPozycje.ilosc;
                row["opakowanie"] = bazaPozycje.opakowanie;
                row["rodzaj"] = bazaPozycje.rodzaj;
                row["numer_stat"] = bazaPozycje.numer_stat;
                row["waga"] = bazaPozycje.waga;
                row["objetosc"] = bazaPozycje.objetosc;
                ds_dane.Rows.Add(row);
                bazaPozycje.nastepnyRekord();
            }
        }
        /// <summary>
        /// na rozwinięciu z faktury
        /// </summary>
        private void Przepisz_dok(int id)
        {
            cDok dok = new cDok();
            dok.id = id;
            // dok.id is assigned before the lookup, and the same id is passed to it.
            dok.CzyJestDokumentPoId(id);
            cFirma baza = new cFirma();

            txtMiejscowosc.Text = baza.wystawienie;
            TxtNazwa_1.Text = baza.nazwa;
            TxtUlica_1.Text = baza.ulicaPelna;
            TxtKod_1.Text = baza.kodPocztowy;

            TxtMiasto_1.Text = baza.miejscowosc;
            TxtKraj_1.Text = baza.kraj;
            // A non-empty separate recipient on the document wins over the contractor; with
            // odbiorca "A" and odbiorca2 "B" box 2 reads "A\nB", while an empty odbiorca2 leaves
            // just "A".
            if (dok.odbiorca != "")
            {
                TxtNazwa_2.Text = dok.odbiorca + (dok.odbiorca2 != "" ? "\n" : "") + dok.odbiorca2;
                TxtUlica_2.Text = dok.ulicaPelnaOdbiorca;
                TxtKod_2.Text = dok.kodPocztowyOdbiorca;
                TxtMiasto_2.Text = dok.miejscowoscOdbiorca;
                TxtKraj_2.Text = dok.krajOdbiorca;
            }
            else
            {
                TxtNazwa_2.Text = dok.nazwaKontrahent;
                TxtUlica_2.Text = dok.ulicaPelna;
                TxtKod_2.Text = dok.kodPocztowy;
                TxtMiasto_2.Text = dok.miasto;
                TxtKraj_2.Text = dok.kraj;
            }
            // Box 3 takes its place and country from the same choice as box 2, so delivery goes to
            // whoever was put in box 2.
            if (dok.odbiorca != "")
            {
                TxtMiejscowosc_3.Text = dok.miejscowoscOdbiorca;
                txtKraj_3.Text = dok.krajOdbiorca;
            }
            else
            {
                TxtMiejscowosc_3.Text = dok.miasto;
                txtKraj_3.Text = dok.kraj;
            }

            txtMiejscowosc_4.Text = baza.wystawienie;
            txtKraj_4.Text = baza.kraj;
            txtDokumenty_5.Text = dok.nazwa;
            
            cPozycja pozycja = new cPozycja();
            DataRow row = null;
            // Positions are selected by the document id set in nrDok before CzyJest runs.
            pozycja.nrDok = id;
            pozycja.CzyJest();
            while (!pozycja.czyPoczatek())
            {
                row = ds_dane.NewRow();
                row["id"] = pozycja.id;
                row["nazwa"] = pozycja.nazwa;
                // Only id, name and quantity are filled; the quantity passes through
                // myMath.UsuwanieZerZKonca and is stored as text, and packaging, kind, statistical
                // number, weight and volume stay empty for the user.
                row["ilosc"] = myMath.UsuwanieZerZKonca(pozycja.ilosc).ToString();
                ds_dane.Rows.Add(row);
                pozycja.nastepnyRekord();
            }
        }
        /// <summary>
        /// NoweDane must run before the copy, since it replaces ds_dane and would otherwise discard
        /// the copied rows; ID is not set here, so while it stays 0 fCMR_Load still gives the copy
        /// a new number.
        /// </summary>
        public void CMR_na_CMR(Int32 id)
        {
            NoweDane();
            Przepisz_CMR(id);
            IdCMR = id;

        }
        /// <summary>
        /// Same order as CMR_na_CMR: reset the table, fill from the document, then remember its id
        /// in IdDok.
        /// </summary>
        public void DOK_na_CMR(Int32 id)
        {
            NoweDane();
            Przepisz_dok(id);
            IdDok = id;

        }
        /// <summary>
        /// Resets the goods table and, for a positive ID, loads the saved note; for ID 0 the fields
        /// set by the ID setter stay as they are.
        /// </summary>
        public void Odpal()
        {
            NoweDane();

            if (ID > 0)
            {
                Przepisz(ID);
            };

        }

        /// <summary>
        /// Setting ID always discards the goods rows through NoweDane; for 0 it also fills a fresh
        /// number, today's issue date and the company's issue place, while a non-zero id loads
        /// nothing until Odpal is called.
        /// </summary>
        public int ID
        {
            get { return m_Id; }
            set
            {
                NoweDane();
                m_Id = Convert.ToInt32(value);
                if (value == 0)
                {
                    cTypDok bazaDok = new cTypDok("CMR");
                    Typ = bazaDok.id;
                    // Numbering depends on both the type and the date, which is why
                    // TxtWyst_21_Leave asks again when the date changes.
                    cNumeracja Numerator = new cNumeracja(Typ, DateTime.Now.Date);
                    Numerator.GenerujNumerDokumentu(0);
                    cFirma baza = new cFirma();
                    txtNrDok.Text = Numerator.numerDokumentu;
                    txtNr.Text = Numerator.Nr.ToString();
                    TxtWyst_21.Text = DateTime.Now.Date.ToShortDateString();
                    txtMiejscowosc.Text = baza.wystawienie;
                }
            }
        }

        /// <summary>
        /// Builds an empty goods table with an Int32 id and seven columns that, given no type, hold
        /// strings, binds it to Grid, and sets the box 4 date to today; later loads in Przepisz
        /// overwrite that date.
        /// </summary>
        protected void NoweDane()
        {
            // A new table instance each call means the grid's previous rows and any edits to them
            // are lost.
            ds_dane = new DataTable("Customers");
            DataColumn column;
            column = new DataColumn("id", typeof(System.Int32));
            DataColumn column2 = new DataColumn("nazwa");
            DataColumn column3 = new DataColumn("ilosc");
            DataColumn column4 = new DataColumn("opakowanie");
            DataColumn column5 = new DataColumn("rodzaj");
            DataColumn column6 = new DataColumn("numer_stat");
            DataColumn column7 = new DataColumn("waga");
            DataColumn column8 = new DataColumn("objetosc");
            ds_dane.Columns.Add(column);
            ds_dane.Columns.Add(column2);
            ds_dane.Columns.Add(column3);
            ds_dane.Columns.Add(column4);
            ds_dane.Columns.Add(column5);
            ds_dane.Columns.Add(column6);
            ds_dane.Columns.Add(column7);
            ds_dane.Columns.Add(column8);

            // Binding after the columns exist lets the grid's named columns pick up the table's
            // columns.
            Grid.DataSource = ds_dane;

            txtData_4.Text = DateTime.Now.ToShortDateString();
        }
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void fCMR_Load(object sender, EventArgs e)
        {
            // Restores the saved window position for this form name before the minimum size check,
            // so a restored tiny size is then enlarged.
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            obsluga.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            cTypDok bazaDok = new cTypDok("CMR");
            Typ = bazaDok.id;
            cFirma baza = new cFirma();
            // A new note (ID below 1) gets its number again here and may have it edited in txtNr;
            // a saved note's number field is locked.
            if (ID < 1)
            {
                cNumeracja Numerator = new cNumeracja(Typ, DateTime.Now.Date);
                Numerator.GenerujNumerDokumentu(0);

                txtNrDok.Text = Numerator.numerDokumentu;
                txtNr.Text = Numerator.Nr.ToString();
                TxtWyst_21.Text = DateTime.Now.Date.ToShortDateString();
                txtMiejscowosc.Text = baza.wystawienie;
                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }//else jest z ID;

            // Focus starts in the issue date field, so leaving it triggers TxtWyst_21_Leave and
            // the numbering for that date.
            TxtWyst_21.Focus();
        }
        /// <summary>
        /// Ustawia minimalny rozmiar okna formy, jeżeli jest mniejszy niż domyślny.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Thresholds and target sizes are scaled the same way; with a factor of 1.5, a width
            // of 300 or less becomes 690 and a height of 75 or less becomes 684.
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Sprawdzanie szerokości okna
            if (this.Width <= 200 * scaleFactor)
            {
                this.Width = (int)(460 * scaleFactor);
            }

            // Sprawdzanie wysokości okna
            if (this.Height <= 50 * scaleFactor)
            {
                this.Height = (int)(456 * scaleFactor);
            }
        }

        private void TxtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits always pass; besides them only '-', '.', and the codes 8, 22, 1 and 24
            // (Backspace, Ctrl+V, Ctrl+A and Ctrl+X) reach the box.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
                {
                    // Enter (13) is swallowed and moves focus to btNadawca instead of adding a
                    // line; every other key is swallowed as well.
                    if (e.KeyChar == 13)
                    {
                        e.Handled = true;
                        btNadawca.Focus();
                    }
                    else
                        e.Handled = true; //jak i znaki sterujące przepuszczam
                }
            }
        }

        private void TxtWyst_21_Leave(object sender, EventArgs e)
        {
            DateTime data = new System.DateTime();
            // Unparsable text is replaced with today's date, so the field always ends up holding a
            // valid date in short format.
            try
            {
                data = Convert.ToDateTime(TxtWyst_21.Text);
                TxtWyst_21.Text = data.ToShortDateString();
            }
            catch
            {
                TxtWyst_21.Text = (DateTime.Now.Date).ToShortDateString();
            }
            cNumeracja Numerator = null;
            // Only a new note is renumbered, because the number may depend on the issue date; the
            // conversion here reads text just written in short date format, so it parses.
            if (m_Id == 0)
            {
                data = Convert.ToDateTime(TxtWyst_21.Text);
                Numerator = new cNumeracja(Typ, data);
                Numerator.GenerujNumerDokumentu(0);

                txtNrDok.Text = Numerator.numerDokumentu;
                txtNr.Text = Numerator.Nr.ToString();
            }
        }
    }
}
