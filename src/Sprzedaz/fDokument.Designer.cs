using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Application = System.Windows.Forms.Application;
using ComboBoxStyle = System.Windows.Forms.ComboBoxStyle;
using Control = System.Windows.Forms.Control;
using MessageBox = System.Windows.Forms.MessageBox;


namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// The payments and advances panels share the grid's area and start hidden, as do their two
        /// buttons at one spot, so only one should be visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDokument));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNrDok = new System.Windows.Forms.TextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.chkOdbiorcaNaDokumencie = new System.Windows.Forms.CheckBox();
            this.btSprawdzVat = new System.Windows.Forms.Button();
            this.btLista = new System.Windows.Forms.Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtKod = new TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNip = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.lSprzedazy = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.lblPlatnosc = new System.Windows.Forms.Label();
            this.cbPlatnosc = new System.Windows.Forms.ComboBox();
            this.lblTermin = new System.Windows.Forms.Label();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.cbZaplacone = new System.Windows.Forms.CheckBox();
            this.lblNetto = new System.Windows.Forms.Label();
            this.lblVat = new System.Windows.Forms.Label();
            this.lblBrutto = new System.Windows.Forms.Label();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btZmien = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.Label13 = new System.Windows.Forms.Label();
            this.cbWystawiajacy = new System.Windows.Forms.ComboBox();
            this.Zapłacono = new System.Windows.Forms.Label();
            this.txtPozostalo = new System.Windows.Forms.TextBox();
            this.lblPozostalo = new System.Windows.Forms.Label();
            this.ldataWplywu = new System.Windows.Forms.Label();
            this.txtDokDostawcy = new System.Windows.Forms.TextBox();
            this.lDokDostawcy = new System.Windows.Forms.Label();
            this.lblHandlowiec = new System.Windows.Forms.Label();
            this.lblWaluta = new System.Windows.Forms.Label();
            this.lblkurs = new System.Windows.Forms.Label();
            this.lblZDnia = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.chbBezTerminu = new System.Windows.Forms.CheckBox();
            this.cbBezKursu = new System.Windows.Forms.CheckBox();
            this.cbxMc = new System.Windows.Forms.CheckBox();
            this.txtZdnia = new System.Windows.Forms.DateTimePicker();
            this.txtDataSp = new System.Windows.Forms.DateTimePicker();
            this.txtDataWy = new System.Windows.Forms.DateTimePicker();
            this.txtWplyw = new System.Windows.Forms.DateTimePicker();
            this.txtTermin = new System.Windows.Forms.DateTimePicker();
            this.cbMarza = new System.Windows.Forms.ComboBox();
            this.lblMarza = new System.Windows.Forms.Label();
            this._nettoczybrutto = new System.Windows.Forms.ComboBox();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCenaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRabat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSprzedaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSprzedazB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartoscB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPkwiu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKorekta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCenab_zakup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrutto_zakup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc_old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKosztowy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPolowavat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPodzielnaplatnosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGtu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.poprawZapłaconoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btRabatCalosciowy = new System.Windows.Forms.Button();
            this.btNotatka = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbWaluta = new System.Windows.Forms.ComboBox();
            this.btKurs = new System.Windows.Forms.Button();
            this.lblOdbiorca = new System.Windows.Forms.Label();
            this.btPlatnosci = new System.Windows.Forms.Button();
            this.panelPlatnosci = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.tabelkaPlatnosci = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rejestr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbPodzielonaPlat = new System.Windows.Forms.CheckBox();
            this.cbDokumentFiskalny = new System.Windows.Forms.CheckBox();
            this.lblOznacznieJPK = new System.Windows.Forms.LinkLabel();
            this.cbIMP = new System.Windows.Forms.CheckBox();
            this.btZaliczki = new System.Windows.Forms.Button();
            this.panelZaliczki = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.tabelkaZaliczki = new System.Windows.Forms.DataGridView();
            this.idZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numerZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.terminZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nettoZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bruttoZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.walutaZaliczka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccBanki = new CheckedComboBox();
            this.txtNr = new TextBoxIntegerBezMinus();
            this.txtVat = new TextBoxPlaceholder();
            this.txtZaplacono = new TextBoxWartosc();
            this.txtBrutto = new TextBoxPlaceholder();
            this.txtNetto = new TextBoxPlaceholder();
            this.txtOsoba = new TextBoxPlaceholder();
            this.txtKurs = new TextBoxWartosc();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelPlatnosci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelkaPlatnosci)).BeginInit();
            this.panelZaliczki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelkaZaliczki)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(9, 3);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(26, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Nr.";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.Enabled = false;
            this.txtNrDok.Location = new System.Drawing.Point(81, 3);
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Size = new System.Drawing.Size(78, 23);
            this.txtNrDok.TabIndex = 1;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.chkOdbiorcaNaDokumencie);
            this.GroupBox1.Controls.Add(this.btSprawdzVat);
            this.GroupBox1.Controls.Add(this.btLista);
            this.GroupBox1.Controls.Add(this.txtNazwa);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtKod);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.txtNip);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new System.Drawing.Point(6, 30);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(379, 80);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            // 
            // chkOdbiorcaNaDokumencie
            // 
            this.chkOdbiorcaNaDokumencie.Enabled = false;
            this.chkOdbiorcaNaDokumencie.Location = new System.Drawing.Point(52, 62);
            this.chkOdbiorcaNaDokumencie.Name = "chkOdbiorcaNaDokumencie";
            this.chkOdbiorcaNaDokumencie.Size = new System.Drawing.Size(249, 16);
            this.chkOdbiorcaNaDokumencie.TabIndex = 20;
            this.chkOdbiorcaNaDokumencie.Text = "odbiorca na dokumencie";
            this.chkOdbiorcaNaDokumencie.Visible = false;
            // 
            // btSprawdzVat
            // 
            this.btSprawdzVat.Location = new System.Drawing.Point(307, 38);
            this.btSprawdzVat.Name = "btSprawdzVat";
            this.btSprawdzVat.Size = new System.Drawing.Size(63, 25);
            this.btSprawdzVat.TabIndex = 10;
            this.btSprawdzVat.Text = "Sprawdź";
            this.toolTip1.SetToolTip(this.btSprawdzVat, "Sprawdzenie statusu podmiotu w VAT");
            this.btSprawdzVat.Click += new System.EventHandler(this.btSprawdzVat_Click);
            // 
            // btLista
            // 
            this.btLista.Location = new System.Drawing.Point(307, 13);
            this.btLista.Name = "btLista";
            this.btLista.Size = new System.Drawing.Size(63, 25);
            this.btLista.TabIndex = 9;
            this.btLista.Text = "Wybierz";
            this.btLista.Click += new System.EventHandler(this.btLista_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwa.Enabled = false;
            this.txtNazwa.FontPlaceholder = null;
            this.txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNazwa.Location = new System.Drawing.Point(52, 38);
            this.txtNazwa.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 32767;
            this.txtNazwa.Mulitiline = false;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Placeholder = "Nazwa Kontrahenta";
            this.txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new System.Drawing.Size(248, 23);
            this.txtNazwa.TabIndex = 8;
            this.txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_KeyPress);
            this.txtNazwa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNazwa_KeyUp);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(2, 38);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(45, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Nazwa";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            this.txtKod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKod.Enabled = false;
            this.txtKod.FontPlaceholder = null;
            this.txtKod.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKod.Location = new System.Drawing.Point(189, 13);
            this.txtKod.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtKod.Mask = "";
            this.txtKod.MaxLength = 32767;
            this.txtKod.Mulitiline = false;
            this.txtKod.Name = "txtKod";
            this.txtKod.Placeholder = "Kod Kontrahenta";
            this.txtKod.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKod.SelectionLength = 0;
            this.txtKod.SelectionStart = 0;
            this.txtKod.Size = new System.Drawing.Size(111, 23);
            this.txtKod.TabIndex = 6;
            this.txtKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_KeyPress);
            this.txtKod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKod_KeyUp);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(157, 13);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(34, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Kod";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNip
            // 
            this.txtNip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNip.Enabled = false;
            this.txtNip.FontPlaceholder = null;
            this.txtNip.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNip.Location = new System.Drawing.Point(52, 13);
            this.txtNip.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNip.Mask = "";
            this.txtNip.MaxLength = 32767;
            this.txtNip.Mulitiline = false;
            this.txtNip.Name = "txtNip";
            this.txtNip.Placeholder = "NIP";
            this.txtNip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNip.SelectionLength = 0;
            this.txtNip.SelectionStart = 0;
            this.txtNip.Size = new System.Drawing.Size(98, 23);
            this.txtNip.TabIndex = 4;
            this.txtNip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNip_KeyPress);
            this.txtNip.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNip_KeyUp);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(12, 13);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(35, 23);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "NIP";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSprzedazy
            // 
            this.lSprzedazy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lSprzedazy.Location = new System.Drawing.Point(165, 1);
            this.lSprzedazy.Name = "lSprzedazy";
            this.lSprzedazy.Size = new System.Drawing.Size(124, 39);
            this.lSprzedazy.TabIndex = 9;
            this.lSprzedazy.Text = "Data dostawy  / \r\nwykonania usługi";
            this.lSprzedazy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(380, 3);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(110, 23);
            this.Label6.TabIndex = 11;
            this.Label6.Text = "Data wystawienia";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlatnosc
            // 
            this.lblPlatnosc.Location = new System.Drawing.Point(384, 88);
            this.lblPlatnosc.Name = "lblPlatnosc";
            this.lblPlatnosc.Size = new System.Drawing.Size(106, 23);
            this.lblPlatnosc.TabIndex = 13;
            this.lblPlatnosc.Text = "Płatność";
            this.lblPlatnosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPlatnosc
            // 
            this.cbPlatnosc.Location = new System.Drawing.Point(490, 88);
            this.cbPlatnosc.Name = "cbPlatnosc";
            this.cbPlatnosc.Size = new System.Drawing.Size(97, 23);
            this.cbPlatnosc.TabIndex = 23;
            this.cbPlatnosc.SelectedIndexChanged += new System.EventHandler(this.cbPlatnosc_SelectedIndexChanged);
            this.cbPlatnosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPlatnosc_KeyPress);
            // 
            // lblTermin
            // 
            this.lblTermin.Location = new System.Drawing.Point(588, 88);
            this.lblTermin.Name = "lblTermin";
            this.lblTermin.Size = new System.Drawing.Size(67, 23);
            this.lblTermin.TabIndex = 15;
            this.lblTermin.Text = "Termin";
            this.lblTermin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(813, 485);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 36;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(723, 485);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(78, 23);
            this.btZapisz.TabIndex = 35;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "Zapisz(F12)";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // txtOpis
            // 
            this.txtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpis.Location = new System.Drawing.Point(65, 404);
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOpis.Size = new System.Drawing.Size(561, 26);
            this.txtOpis.TabIndex = 28;
            this.txtOpis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOpis_KeyDown);
            this.txtOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpis_KeyPress);
            // 
            // Label9
            // 
            this.Label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label9.Location = new System.Drawing.Point(7, 404);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(52, 23);
            this.Label9.TabIndex = 23;
            this.Label9.Text = "Opis";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbZaplacone
            // 
            this.cbZaplacone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbZaplacone.Enabled = false;
            this.cbZaplacone.Location = new System.Drawing.Point(613, 485);
            this.cbZaplacone.Name = "cbZaplacone";
            this.cbZaplacone.Size = new System.Drawing.Size(91, 24);
            this.cbZaplacone.TabIndex = 21;
            this.cbZaplacone.Text = "Zapłacone";
            // 
            // lblNetto
            // 
            this.lblNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetto.Location = new System.Drawing.Point(493, 350);
            this.lblNetto.Name = "lblNetto";
            this.lblNetto.Size = new System.Drawing.Size(37, 23);
            this.lblNetto.TabIndex = 30;
            this.lblNetto.Text = "Netto";
            this.lblNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVat
            // 
            this.lblVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVat.Location = new System.Drawing.Point(631, 350);
            this.lblVat.Name = "lblVat";
            this.lblVat.Size = new System.Drawing.Size(30, 23);
            this.lblVat.TabIndex = 29;
            this.lblVat.Text = "VAT";
            this.lblVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBrutto
            // 
            this.lblBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBrutto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBrutto.Location = new System.Drawing.Point(733, 350);
            this.lblBrutto.Name = "lblBrutto";
            this.lblBrutto.Size = new System.Drawing.Size(57, 23);
            this.lblBrutto.TabIndex = 31;
            this.lblBrutto.Text = "Brutto";
            this.lblBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodaj.Enabled = false;
            this.btDodaj.Location = new System.Drawing.Point(11, 350);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 37;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btZmien
            // 
            this.btZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btZmien.Enabled = false;
            this.btZmien.Location = new System.Drawing.Point(92, 350);
            this.btZmien.Name = "btZmien";
            this.btZmien.Size = new System.Drawing.Size(75, 23);
            this.btZmien.TabIndex = 38;
            this.btZmien.Text = "Zmień (F4)";
            this.btZmien.Click += new System.EventHandler(this.btZmien_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUsun.Enabled = false;
            this.btUsun.Location = new System.Drawing.Point(173, 350);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 39;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // Label13
            // 
            this.Label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label13.Location = new System.Drawing.Point(266, 379);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(137, 23);
            this.Label13.TabIndex = 25;
            this.Label13.Text = "Wystawiający dokument";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbWystawiajacy
            // 
            this.cbWystawiajacy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWystawiajacy.Location = new System.Drawing.Point(409, 379);
            this.cbWystawiajacy.Name = "cbWystawiajacy";
            this.cbWystawiajacy.Size = new System.Drawing.Size(217, 23);
            this.cbWystawiajacy.TabIndex = 27;
            this.cbWystawiajacy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWystawiajacy_KeyPress);
            // 
            // Zapłacono
            // 
            this.Zapłacono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Zapłacono.Location = new System.Drawing.Point(690, 379);
            this.Zapłacono.Name = "Zapłacono";
            this.Zapłacono.Size = new System.Drawing.Size(100, 23);
            this.Zapłacono.TabIndex = 27;
            this.Zapłacono.Text = "Zapłacono";
            this.Zapłacono.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Zapłacono.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Zapłacono_MouseDown);
            // 
            // txtPozostalo
            // 
            this.txtPozostalo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPozostalo.Enabled = false;
            this.txtPozostalo.Location = new System.Drawing.Point(796, 407);
            this.txtPozostalo.Name = "txtPozostalo";
            this.txtPozostalo.Size = new System.Drawing.Size(90, 23);
            this.txtPozostalo.TabIndex = 39;
            this.txtPozostalo.Text = "0";
            this.txtPozostalo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPozostalo.ModifiedChanged += new System.EventHandler(this.txtPozostalo_ModifiedChanged);
            this.txtPozostalo.TextChanged += new System.EventHandler(this.txtPozostalo_TextChanged);
            // 
            // lblPozostalo
            // 
            this.lblPozostalo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPozostalo.Location = new System.Drawing.Point(652, 407);
            this.lblPozostalo.Name = "lblPozostalo";
            this.lblPozostalo.Size = new System.Drawing.Size(138, 23);
            this.lblPozostalo.TabIndex = 29;
            this.lblPozostalo.Text = "Pozostało do zapłaty";
            this.lblPozostalo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ldataWplywu
            // 
            this.ldataWplywu.Location = new System.Drawing.Point(568, 4);
            this.ldataWplywu.Name = "ldataWplywu";
            this.ldataWplywu.Size = new System.Drawing.Size(80, 23);
            this.ldataWplywu.TabIndex = 33;
            this.ldataWplywu.Text = "Data wpływu";
            this.ldataWplywu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ldataWplywu.Visible = false;
            // 
            // txtDokDostawcy
            // 
            this.txtDokDostawcy.Location = new System.Drawing.Point(490, 32);
            this.txtDokDostawcy.Name = "txtDokDostawcy";
            this.txtDokDostawcy.Size = new System.Drawing.Size(124, 23);
            this.txtDokDostawcy.TabIndex = 17;
            this.txtDokDostawcy.Visible = false;
            this.txtDokDostawcy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDokDostawcy_KeyPress);
            // 
            // lDokDostawcy
            // 
            this.lDokDostawcy.Location = new System.Drawing.Point(391, 32);
            this.lDokDostawcy.Name = "lDokDostawcy";
            this.lDokDostawcy.Size = new System.Drawing.Size(94, 23);
            this.lDokDostawcy.TabIndex = 35;
            this.lDokDostawcy.Text = "Nr dok. dost.";
            this.lDokDostawcy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lDokDostawcy.Visible = false;
            // 
            // lblHandlowiec
            // 
            this.lblHandlowiec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHandlowiec.Location = new System.Drawing.Point(632, 409);
            this.lblHandlowiec.Name = "lblHandlowiec";
            this.lblHandlowiec.Size = new System.Drawing.Size(36, 16);
            this.lblHandlowiec.TabIndex = 36;
            this.lblHandlowiec.Visible = false;
            // 
            // lblWaluta
            // 
            this.lblWaluta.Location = new System.Drawing.Point(391, 62);
            this.lblWaluta.Name = "lblWaluta";
            this.lblWaluta.Size = new System.Drawing.Size(44, 23);
            this.lblWaluta.TabIndex = 45;
            this.lblWaluta.Text = "Waluta";
            this.lblWaluta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWaluta.Visible = false;
            // 
            // lblkurs
            // 
            this.lblkurs.Location = new System.Drawing.Point(498, 62);
            this.lblkurs.Name = "lblkurs";
            this.lblkurs.Size = new System.Drawing.Size(39, 23);
            this.lblkurs.TabIndex = 47;
            this.lblkurs.Text = "Kurs";
            this.lblkurs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblkurs.Visible = false;
            // 
            // lblZDnia
            // 
            this.lblZDnia.Location = new System.Drawing.Point(608, 62);
            this.lblZDnia.Name = "lblZDnia";
            this.lblZDnia.Size = new System.Drawing.Size(47, 23);
            this.lblZDnia.TabIndex = 50;
            this.lblZDnia.Text = "Z dnia";
            this.lblZDnia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZDnia.Visible = false;
            // 
            // lblBank
            // 
            this.lblBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBank.Location = new System.Drawing.Point(19, 435);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(40, 23);
            this.lblBank.TabIndex = 53;
            this.lblBank.Text = "Bank";
            this.lblBank.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbBezTerminu
            // 
            this.chbBezTerminu.Location = new System.Drawing.Point(744, 88);
            this.chbBezTerminu.Name = "chbBezTerminu";
            this.chbBezTerminu.Size = new System.Drawing.Size(142, 23);
            this.chbBezTerminu.TabIndex = 25;
            this.chbBezTerminu.Text = "bez terminu ";
            this.chbBezTerminu.Visible = false;
            this.chbBezTerminu.CheckedChanged += new System.EventHandler(this.chbBezTerminu_CheckedChanged);
            this.chbBezTerminu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbBezTerminu_KeyPress);
            // 
            // cbBezKursu
            // 
            this.cbBezKursu.Location = new System.Drawing.Point(744, 62);
            this.cbBezKursu.Name = "cbBezKursu";
            this.cbBezKursu.Size = new System.Drawing.Size(140, 23);
            this.cbBezKursu.TabIndex = 19;
            this.cbBezKursu.Text = "bez kursu wal.";
            this.cbBezKursu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBezKursu_KeyPress);
            // 
            // cbxMc
            // 
            this.cbxMc.Enabled = false;
            this.cbxMc.Location = new System.Drawing.Point(576, 3);
            this.cbxMc.Name = "cbxMc";
            this.cbxMc.Size = new System.Drawing.Size(88, 23);
            this.cbxMc.TabIndex = 13;
            this.cbxMc.Text = "miesiąc sp";
            this.cbxMc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMc_KeyPress);
            // 
            // txtZdnia
            // 
            this.txtZdnia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtZdnia.Location = new System.Drawing.Point(656, 62);
            this.txtZdnia.Name = "txtZdnia";
            this.txtZdnia.Size = new System.Drawing.Size(80, 23);
            this.txtZdnia.TabIndex = 18;
            this.txtZdnia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZdnia_KeyPress);
            // 
            // txtDataSp
            // 
            this.txtDataSp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataSp.Location = new System.Drawing.Point(295, 3);
            this.txtDataSp.Name = "txtDataSp";
            this.txtDataSp.Size = new System.Drawing.Size(80, 23);
            this.txtDataSp.TabIndex = 10;
            this.txtDataSp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataSp_KeyPress);
            // 
            // txtDataWy
            // 
            this.txtDataWy.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataWy.Location = new System.Drawing.Point(490, 3);
            this.txtDataWy.Name = "txtDataWy";
            this.txtDataWy.Size = new System.Drawing.Size(80, 23);
            this.txtDataWy.TabIndex = 12;
            this.txtDataWy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataWy_KeyPress);
            this.txtDataWy.Leave += new System.EventHandler(this.txtDataWy_Leave);
            // 
            // txtWplyw
            // 
            this.txtWplyw.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtWplyw.Location = new System.Drawing.Point(656, 3);
            this.txtWplyw.Name = "txtWplyw";
            this.txtWplyw.Size = new System.Drawing.Size(80, 23);
            this.txtWplyw.TabIndex = 18;
            this.txtWplyw.Visible = false;
            this.txtWplyw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWplyw_KeyPress);
            this.txtWplyw.Leave += new System.EventHandler(this.txtWplyw_Leave);
            // 
            // txtTermin
            // 
            this.txtTermin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtTermin.Location = new System.Drawing.Point(656, 88);
            this.txtTermin.Name = "txtTermin";
            this.txtTermin.Size = new System.Drawing.Size(80, 23);
            this.txtTermin.TabIndex = 24;
            this.txtTermin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTermin_KeyPress);
            this.txtTermin.Leave += new System.EventHandler(this.txtTermin_Leave);
            // 
            // cbMarza
            // 
            this.cbMarza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMarza.Location = new System.Drawing.Point(490, 32);
            this.cbMarza.Name = "cbMarza";
            this.cbMarza.Size = new System.Drawing.Size(397, 23);
            this.cbMarza.TabIndex = 22;
            this.cbMarza.SelectedIndexChanged += new System.EventHandler(this.cbMarza_SelectedIndexChanged);
            this.cbMarza.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMarza_KeyPress);
            // 
            // lblMarza
            // 
            this.lblMarza.Location = new System.Drawing.Point(380, 32);
            this.lblMarza.Name = "lblMarza";
            this.lblMarza.Size = new System.Drawing.Size(110, 23);
            this.lblMarza.TabIndex = 55;
            this.lblMarza.Text = "Opis marży";
            this.lblMarza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMarza.Visible = false;
            // 
            // _nettoczybrutto
            // 
            this._nettoczybrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._nettoczybrutto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._nettoczybrutto.FormattingEnabled = true;
            this._nettoczybrutto.Items.AddRange(new object[] {
            "netto",
            "brutto"});
            this._nettoczybrutto.Location = new System.Drawing.Point(815, 3);
            this._nettoczybrutto.Name = "_nettoczybrutto";
            this._nettoczybrutto.Size = new System.Drawing.Size(72, 23);
            this._nettoczybrutto.TabIndex = 15;
            this._nettoczybrutto.SelectedIndexChanged += new System.EventHandler(this.cbCzyBrutto_SelectedIndexChanged);
            this._nettoczybrutto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCzyBrutto_KeyPress);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colV,
            this.colLp,
            this.colNazwa,
            this.colKod,
            this.colIlosc,
            this.colJm,
            this.colCena,
            this.colCenaB,
            this.colVat,
            this.colRabat,
            this.colSprzedaz,
            this.colSprzedazB,
            this.colWartosc,
            this.colWartoscB,
            this.colPkwiu,
            this.colKorekta,
            this.colCenab_zakup,
            this.colBrutto_zakup,
            this.colIlosc_old,
            this.colEAN,
            this.colKosztowy,
            this.colPolowavat,
            this.colPodzielnaplatnosc,
            this.colGtu});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new System.Drawing.Point(6, 116);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(881, 227);
            this.Grid.TabIndex = 57;
            this.Grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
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
            // colV
            // 
            this.colV.DataPropertyName = "v";
            this.colV.HeaderText = "V";
            this.colV.MinimumWidth = 2;
            this.colV.Name = "colV";
            this.colV.ReadOnly = true;
            this.colV.Visible = false;
            this.colV.Width = 2;
            // 
            // colLp
            // 
            this.colLp.DataPropertyName = "lp";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLp.DefaultCellStyle = dataGridViewCellStyle33;
            this.colLp.HeaderText = "lp";
            this.colLp.Name = "colLp";
            this.colLp.ReadOnly = true;
            this.colLp.Width = 20;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Nazwa towaru";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 150;
            // 
            // colKod
            // 
            this.colKod.DataPropertyName = "kod";
            this.colKod.HeaderText = "Kod";
            this.colKod.Name = "colKod";
            this.colKod.ReadOnly = true;
            this.colKod.Visible = false;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.NullValue = "0";
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle34;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 60;
            // 
            // colJm
            // 
            this.colJm.DataPropertyName = "jm";
            this.colJm.HeaderText = "jm";
            this.colJm.Name = "colJm";
            this.colJm.ReadOnly = true;
            this.colJm.Width = 35;
            // 
            // colCena
            // 
            this.colCena.DataPropertyName = "cena";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N2";
            this.colCena.DefaultCellStyle = dataGridViewCellStyle35;
            this.colCena.HeaderText = "Cena Netto";
            this.colCena.Name = "colCena";
            this.colCena.ReadOnly = true;
            this.colCena.Width = 70;
            // 
            // colCenaB
            // 
            this.colCenaB.DataPropertyName = "cenab";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N2";
            this.colCenaB.DefaultCellStyle = dataGridViewCellStyle36;
            this.colCenaB.HeaderText = "Cena Brutto";
            this.colCenaB.Name = "colCenaB";
            this.colCenaB.ReadOnly = true;
            this.colCenaB.Width = 70;
            // 
            // colVat
            // 
            this.colVat.DataPropertyName = "vat";
            this.colVat.HeaderText = "VAT";
            this.colVat.Name = "colVat";
            this.colVat.ReadOnly = true;
            this.colVat.Width = 30;
            // 
            // colRabat
            // 
            this.colRabat.DataPropertyName = "rabat";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRabat.DefaultCellStyle = dataGridViewCellStyle37;
            this.colRabat.HeaderText = "Rabat";
            this.colRabat.Name = "colRabat";
            this.colRabat.ReadOnly = true;
            this.colRabat.Width = 45;
            // 
            // colSprzedaz
            // 
            this.colSprzedaz.DataPropertyName = "sprz";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Format = "N2";
            this.colSprzedaz.DefaultCellStyle = dataGridViewCellStyle38;
            this.colSprzedaz.HeaderText = "Cena sprz. netto";
            this.colSprzedaz.Name = "colSprzedaz";
            this.colSprzedaz.ReadOnly = true;
            // 
            // colSprzedazB
            // 
            this.colSprzedazB.DataPropertyName = "sprzb";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle39.Format = "N2";
            this.colSprzedazB.DefaultCellStyle = dataGridViewCellStyle39;
            this.colSprzedazB.HeaderText = "Cena sprz. brutto";
            this.colSprzedazB.Name = "colSprzedazB";
            this.colSprzedazB.ReadOnly = true;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle40.Format = "N2";
            this.colWartosc.DefaultCellStyle = dataGridViewCellStyle40;
            this.colWartosc.HeaderText = "Wartość netto";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            // 
            // colWartoscB
            // 
            this.colWartoscB.DataPropertyName = "wartoscb";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle41.Format = "N2";
            this.colWartoscB.DefaultCellStyle = dataGridViewCellStyle41;
            this.colWartoscB.HeaderText = "Wartość brutto";
            this.colWartoscB.Name = "colWartoscB";
            this.colWartoscB.ReadOnly = true;
            // 
            // colPkwiu
            // 
            this.colPkwiu.DataPropertyName = "pkwiu";
            this.colPkwiu.HeaderText = "pkwiu";
            this.colPkwiu.MinimumWidth = 2;
            this.colPkwiu.Name = "colPkwiu";
            this.colPkwiu.ReadOnly = true;
            this.colPkwiu.Visible = false;
            this.colPkwiu.Width = 2;
            // 
            // colKorekta
            // 
            this.colKorekta.DataPropertyName = "korekta";
            this.colKorekta.HeaderText = "korekta";
            this.colKorekta.MinimumWidth = 2;
            this.colKorekta.Name = "colKorekta";
            this.colKorekta.ReadOnly = true;
            this.colKorekta.Visible = false;
            this.colKorekta.Width = 2;
            // 
            // colCenab_zakup
            // 
            this.colCenab_zakup.DataPropertyName = "cenab_zakup";
            this.colCenab_zakup.HeaderText = "cenab_zakup";
            this.colCenab_zakup.MinimumWidth = 2;
            this.colCenab_zakup.Name = "colCenab_zakup";
            this.colCenab_zakup.ReadOnly = true;
            this.colCenab_zakup.Visible = false;
            this.colCenab_zakup.Width = 2;
            // 
            // colBrutto_zakup
            // 
            this.colBrutto_zakup.DataPropertyName = "brutto_zakup";
            this.colBrutto_zakup.HeaderText = "brutto_zakup";
            this.colBrutto_zakup.MinimumWidth = 2;
            this.colBrutto_zakup.Name = "colBrutto_zakup";
            this.colBrutto_zakup.ReadOnly = true;
            this.colBrutto_zakup.Visible = false;
            this.colBrutto_zakup.Width = 2;
            // 
            // colIlosc_old
            // 
            this.colIlosc_old.DataPropertyName = "ilosc_old";
            this.colIlosc_old.HeaderText = "ilosc_old";
            this.colIlosc_old.MinimumWidth = 2;
            this.colIlosc_old.Name = "colIlosc_old";
            this.colIlosc_old.ReadOnly = true;
            this.colIlosc_old.Visible = false;
            this.colIlosc_old.Width = 2;
            // 
            // colEAN
            // 
            this.colEAN.DataPropertyName = "ean";
            this.colEAN.HeaderText = "ean";
            this.colEAN.MinimumWidth = 2;
            this.colEAN.Name = "colEAN";
            this.colEAN.ReadOnly = true;
            this.colEAN.Visible = false;
            this.colEAN.Width = 2;
            // 
            // colKosztowy
            // 
            this.colKosztowy.DataPropertyName = "kosztowy";
            this.colKosztowy.HeaderText = "kosztowy";
            this.colKosztowy.MinimumWidth = 2;
            this.colKosztowy.Name = "colKosztowy";
            this.colKosztowy.ReadOnly = true;
            this.colKosztowy.Visible = false;
            this.colKosztowy.Width = 2;
            // 
            // colPolowavat
            // 
            this.colPolowavat.DataPropertyName = "polowavat";
            this.colPolowavat.HeaderText = "polowavat";
            this.colPolowavat.MinimumWidth = 2;
            this.colPolowavat.Name = "colPolowavat";
            this.colPolowavat.ReadOnly = true;
            this.colPolowavat.Visible = false;
            this.colPolowavat.Width = 2;
            // 
            // colPodzielnaplatnosc
            // 
            this.colPodzielnaplatnosc.DataPropertyName = "podzielnaplatnosc";
            this.colPodzielnaplatnosc.HeaderText = "podzielnaplatnosc";
            this.colPodzielnaplatnosc.MinimumWidth = 2;
            this.colPodzielnaplatnosc.Name = "colPodzielnaplatnosc";
            this.colPodzielnaplatnosc.ReadOnly = true;
            this.colPodzielnaplatnosc.Visible = false;
            this.colPodzielnaplatnosc.Width = 2;
            // 
            // colGtu
            // 
            this.colGtu.DataPropertyName = "gtu";
            this.colGtu.HeaderText = "gtu";
            this.colGtu.MinimumWidth = 2;
            this.colGtu.Name = "colGtu";
            this.colGtu.ReadOnly = true;
            this.colGtu.Visible = false;
            this.colGtu.Width = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.poprawZapłaconoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(207, 26);
            // 
            // poprawZapłaconoToolStripMenuItem
            // 
            this.poprawZapłaconoToolStripMenuItem.Name = "poprawZapłaconoToolStripMenuItem";
            this.poprawZapłaconoToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.poprawZapłaconoToolStripMenuItem.Text = "Popraw kwotę zapłacono";
            this.poprawZapłaconoToolStripMenuItem.Click += new System.EventHandler(this.poprawZapłaconoToolStripMenuItem_Click);
            // 
            // btRabatCalosciowy
            // 
            this.btRabatCalosciowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRabatCalosciowy.Location = new System.Drawing.Point(409, 350);
            this.btRabatCalosciowy.Name = "btRabatCalosciowy";
            this.btRabatCalosciowy.Size = new System.Drawing.Size(75, 23);
            this.btRabatCalosciowy.TabIndex = 40;
            this.btRabatCalosciowy.Text = "Dodaj rabat";
            this.btRabatCalosciowy.Click += new System.EventHandler(this.btRabatCałościowy_Click);
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNotatka.Image = ((System.Drawing.Image)(resources.GetObject("btNotatka.Image")));
            this.btNotatka.Location = new System.Drawing.Point(698, 483);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(19, 24);
            this.btNotatka.TabIndex = 58;
            this.btNotatka.Tag = "";
            this.toolTip1.SetToolTip(this.btNotatka, "Notatka");
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // cbWaluta
            // 
            this.cbWaluta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWaluta.FormattingEnabled = true;
            this.cbWaluta.Location = new System.Drawing.Point(434, 62);
            this.cbWaluta.Name = "cbWaluta";
            this.cbWaluta.Size = new System.Drawing.Size(56, 23);
            this.cbWaluta.TabIndex = 16;
            this.cbWaluta.Visible = false;
            this.cbWaluta.Leave += new System.EventHandler(this.cbWaluta_Leave);
            // 
            // btKurs
            // 
            this.btKurs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btKurs.BackgroundImage")));
            this.btKurs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btKurs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btKurs.Location = new System.Drawing.Point(587, 62);
            this.btKurs.Name = "btKurs";
            this.btKurs.Size = new System.Drawing.Size(22, 22);
            this.btKurs.TabIndex = 18;
            this.btKurs.Visible = false;
            this.btKurs.Click += new System.EventHandler(this.btKurs_Click);
            // 
            // lblOdbiorca
            // 
            this.lblOdbiorca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOdbiorca.Location = new System.Drawing.Point(5, 379);
            this.lblOdbiorca.Name = "lblOdbiorca";
            this.lblOdbiorca.Size = new System.Drawing.Size(58, 23);
            this.lblOdbiorca.TabIndex = 59;
            this.lblOdbiorca.Text = "Odbiorca";
            this.lblOdbiorca.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btPlatnosci
            // 
            this.btPlatnosci.AccessibleDescription = "";
            this.btPlatnosci.AccessibleName = "";
            this.btPlatnosci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPlatnosci.Location = new System.Drawing.Point(529, 486);
            this.btPlatnosci.Name = "btPlatnosci";
            this.btPlatnosci.Size = new System.Drawing.Size(78, 23);
            this.btPlatnosci.TabIndex = 60;
            this.btPlatnosci.Tag = "";
            this.btPlatnosci.Text = "Płatności";
            this.btPlatnosci.Visible = false;
            this.btPlatnosci.Click += new System.EventHandler(this.btPlatnosci_Click);
            // 
            // panelPlatnosci
            // 
            this.panelPlatnosci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPlatnosci.Controls.Add(this.label8);
            this.panelPlatnosci.Controls.Add(this.tabelkaPlatnosci);
            this.panelPlatnosci.Location = new System.Drawing.Point(6, 116);
            this.panelPlatnosci.Name = "panelPlatnosci";
            this.panelPlatnosci.Size = new System.Drawing.Size(881, 250);
            this.panelPlatnosci.TabIndex = 61;
            this.panelPlatnosci.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-1, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 15);
            this.label8.TabIndex = 16;
            this.label8.Text = "Rejestr płatności";
            // 
            // tabelkaPlatnosci
            // 
            this.tabelkaPlatnosci.AllowUserToAddRows = false;
            this.tabelkaPlatnosci.AllowUserToDeleteRows = false;
            this.tabelkaPlatnosci.AllowUserToResizeRows = false;
            this.tabelkaPlatnosci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabelkaPlatnosci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.tabelkaPlatnosci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabelkaPlatnosci.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle49.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle49.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle49.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle49.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle49.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle49.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tabelkaPlatnosci.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle49;
            this.tabelkaPlatnosci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tabelkaPlatnosci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.numer,
            this.data,
            this.kwota,
            this.opis,
            this.rejestr});
            this.tabelkaPlatnosci.GridColor = System.Drawing.SystemColors.ControlLight;
            this.tabelkaPlatnosci.Location = new System.Drawing.Point(0, 23);
            this.tabelkaPlatnosci.MultiSelect = false;
            this.tabelkaPlatnosci.Name = "tabelkaPlatnosci";
            this.tabelkaPlatnosci.ReadOnly = true;
            this.tabelkaPlatnosci.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.tabelkaPlatnosci.RowHeadersVisible = false;
            this.tabelkaPlatnosci.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tabelkaPlatnosci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabelkaPlatnosci.ShowCellErrors = false;
            this.tabelkaPlatnosci.ShowEditingIcon = false;
            this.tabelkaPlatnosci.ShowRowErrors = false;
            this.tabelkaPlatnosci.Size = new System.Drawing.Size(881, 197);
            this.tabelkaPlatnosci.TabIndex = 15;
            this.tabelkaPlatnosci.VirtualMode = true;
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
            // numer
            // 
            this.numer.DataPropertyName = "numer";
            this.numer.HeaderText = "Numer";
            this.numer.Name = "numer";
            this.numer.ReadOnly = true;
            // 
            // data
            // 
            this.data.DataPropertyName = "data";
            dataGridViewCellStyle50.Format = "d";
            dataGridViewCellStyle50.NullValue = null;
            this.data.DefaultCellStyle = dataGridViewCellStyle50;
            this.data.HeaderText = "Data";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Width = 80;
            // 
            // kwota
            // 
            this.kwota.DataPropertyName = "kwota";
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle51.Format = "N2";
            dataGridViewCellStyle51.NullValue = null;
            this.kwota.DefaultCellStyle = dataGridViewCellStyle51;
            this.kwota.HeaderText = "Kwota";
            this.kwota.Name = "kwota";
            this.kwota.ReadOnly = true;
            // 
            // opis
            // 
            this.opis.DataPropertyName = "opis";
            this.opis.HeaderText = "Opis";
            this.opis.Name = "opis";
            this.opis.ReadOnly = true;
            this.opis.Width = 200;
            // 
            // rejestr
            // 
            this.rejestr.DataPropertyName = "rejestr";
            this.rejestr.HeaderText = "Rejestr";
            this.rejestr.Name = "rejestr";
            this.rejestr.ReadOnly = true;
            // 
            // cbPodzielonaPlat
            // 
            this.cbPodzielonaPlat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPodzielonaPlat.AutoSize = true;
            this.cbPodzielonaPlat.Location = new System.Drawing.Point(66, 489);
            this.cbPodzielonaPlat.Name = "cbPodzielonaPlat";
            this.cbPodzielonaPlat.Size = new System.Drawing.Size(203, 19);
            this.cbPodzielonaPlat.TabIndex = 30;
            this.cbPodzielonaPlat.Text = "Mechanizm podzielonej płatności";
            this.cbPodzielonaPlat.UseVisualStyleBackColor = true;
            this.cbPodzielonaPlat.CheckedChanged += new System.EventHandler(this.cbPodzielonaPlat_CheckedChanged);
            this.cbPodzielonaPlat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbPodzielnaPlat_KeyPress);
            // 
            // cbDokumentFiskalny
            // 
            this.cbDokumentFiskalny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDokumentFiskalny.AutoSize = true;
            this.cbDokumentFiskalny.Location = new System.Drawing.Point(270, 489);
            this.cbDokumentFiskalny.Name = "cbDokumentFiskalny";
            this.cbDokumentFiskalny.Size = new System.Drawing.Size(247, 19);
            this.cbDokumentFiskalny.TabIndex = 31;
            this.cbDokumentFiskalny.Text = "(FP) Dokument fiskalny dla podatnika VAT";
            this.cbDokumentFiskalny.UseVisualStyleBackColor = true;
            this.cbDokumentFiskalny.Visible = false;
            this.cbDokumentFiskalny.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDokumentFiskalny_KeyPress);
            // 
            // lblOznacznieJPK
            // 
            this.lblOznacznieJPK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOznacznieJPK.AutoSize = true;
            this.lblOznacznieJPK.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lblOznacznieJPK.Location = new System.Drawing.Point(62, 465);
            this.lblOznacznieJPK.Name = "lblOznacznieJPK";
            this.lblOznacznieJPK.Size = new System.Drawing.Size(0, 15);
            this.lblOznacznieJPK.TabIndex = 62;
            this.lblOznacznieJPK.Visible = false;
            this.lblOznacznieJPK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOznacznieJPK_LinkClicked);
            // 
            // cbIMP
            // 
            this.cbIMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIMP.AutoSize = true;
            this.cbIMP.Location = new System.Drawing.Point(269, 489);
            this.cbIMP.Name = "cbIMP";
            this.cbIMP.Size = new System.Drawing.Size(273, 19);
            this.cbIMP.TabIndex = 31;
            this.cbIMP.Text = "Import towarów rozliczany zg. z art. 33a ustawy";
            this.cbIMP.UseVisualStyleBackColor = true;
            this.cbIMP.Visible = false;
            this.cbIMP.CheckedChanged += new System.EventHandler(this.cbIMP_CheckedChanged);
            this.cbIMP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbIMP_KeyPress);
            // 
            // btZaliczki
            // 
            this.btZaliczki.AccessibleDescription = "";
            this.btZaliczki.AccessibleName = "";
            this.btZaliczki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZaliczki.Location = new System.Drawing.Point(529, 486);
            this.btZaliczki.Name = "btZaliczki";
            this.btZaliczki.Size = new System.Drawing.Size(78, 23);
            this.btZaliczki.TabIndex = 63;
            this.btZaliczki.Tag = "";
            this.btZaliczki.Text = "Zaliczki";
            this.btZaliczki.Visible = false;
            this.btZaliczki.Click += new System.EventHandler(this.btZaliczki_Click);
            // 
            // panelZaliczki
            // 
            this.panelZaliczki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelZaliczki.Controls.Add(this.label10);
            this.panelZaliczki.Controls.Add(this.tabelkaZaliczki);
            this.panelZaliczki.Location = new System.Drawing.Point(5, 116);
            this.panelZaliczki.Name = "panelZaliczki";
            this.panelZaliczki.Size = new System.Drawing.Size(881, 250);
            this.panelZaliczki.TabIndex = 62;
            this.panelZaliczki.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(-1, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 15);
            this.label10.TabIndex = 16;
            this.label10.Text = "Zaliczki";
            // 
            // tabelkaZaliczki
            // 
            this.tabelkaZaliczki.AllowUserToAddRows = false;
            this.tabelkaZaliczki.AllowUserToDeleteRows = false;
            this.tabelkaZaliczki.AllowUserToResizeRows = false;
            this.tabelkaZaliczki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabelkaZaliczki.BackgroundColor = System.Drawing.SystemColors.Control;
            this.tabelkaZaliczki.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabelkaZaliczki.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle52.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle52.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle52.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle52.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle52.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle52.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tabelkaZaliczki.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle52;
            this.tabelkaZaliczki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tabelkaZaliczki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idZaliczka,
            this.numerZaliczka,
            this.dataZaliczka,
            this.terminZaliczka,
            this.nettoZaliczka,
            this.bruttoZaliczka,
            this.walutaZaliczka});
            this.tabelkaZaliczki.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tabelkaZaliczki.GridColor = System.Drawing.SystemColors.ControlLight;
            this.tabelkaZaliczki.Location = new System.Drawing.Point(0, 23);
            this.tabelkaZaliczki.MultiSelect = false;
            this.tabelkaZaliczki.Name = "tabelkaZaliczki";
            this.tabelkaZaliczki.ReadOnly = true;
            this.tabelkaZaliczki.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.tabelkaZaliczki.RowHeadersVisible = false;
            this.tabelkaZaliczki.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tabelkaZaliczki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabelkaZaliczki.ShowCellErrors = false;
            this.tabelkaZaliczki.ShowEditingIcon = false;
            this.tabelkaZaliczki.ShowRowErrors = false;
            this.tabelkaZaliczki.Size = new System.Drawing.Size(881, 197);
            this.tabelkaZaliczki.TabIndex = 15;
            this.tabelkaZaliczki.VirtualMode = true;
            // 
            // idZaliczka
            // 
            this.idZaliczka.DataPropertyName = "id";
            this.idZaliczka.HeaderText = "id";
            this.idZaliczka.Name = "idZaliczka";
            this.idZaliczka.ReadOnly = true;
            this.idZaliczka.Visible = false;
            this.idZaliczka.Width = 5;
            // 
            // numerZaliczka
            // 
            this.numerZaliczka.DataPropertyName = "nazwa";
            this.numerZaliczka.HeaderText = "Numer";
            this.numerZaliczka.Name = "numerZaliczka";
            this.numerZaliczka.ReadOnly = true;
            // 
            // dataZaliczka
            // 
            this.dataZaliczka.DataPropertyName = "data";
            dataGridViewCellStyle53.Format = "d";
            dataGridViewCellStyle53.NullValue = null;
            this.dataZaliczka.DefaultCellStyle = dataGridViewCellStyle53;
            this.dataZaliczka.HeaderText = "Data";
            this.dataZaliczka.Name = "dataZaliczka";
            this.dataZaliczka.ReadOnly = true;
            this.dataZaliczka.Width = 80;
            // 
            // terminZaliczka
            // 
            this.terminZaliczka.DataPropertyName = "termin";
            this.terminZaliczka.HeaderText = "Termin";
            this.terminZaliczka.Name = "terminZaliczka";
            this.terminZaliczka.ReadOnly = true;
            this.terminZaliczka.Width = 80;
            // 
            // nettoZaliczka
            // 
            this.nettoZaliczka.DataPropertyName = "netto_d";
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle54.Format = "N2";
            dataGridViewCellStyle54.NullValue = null;
            this.nettoZaliczka.DefaultCellStyle = dataGridViewCellStyle54;
            this.nettoZaliczka.HeaderText = "Netto";
            this.nettoZaliczka.Name = "nettoZaliczka";
            this.nettoZaliczka.ReadOnly = true;
            // 
            // bruttoZaliczka
            // 
            this.bruttoZaliczka.DataPropertyName = "brutto_d";
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle55.Format = "N2";
            this.bruttoZaliczka.DefaultCellStyle = dataGridViewCellStyle55;
            this.bruttoZaliczka.HeaderText = "Brutto";
            this.bruttoZaliczka.Name = "bruttoZaliczka";
            this.bruttoZaliczka.ReadOnly = true;
            // 
            // walutaZaliczka
            // 
            this.walutaZaliczka.DataPropertyName = "waluta_d";
            this.walutaZaliczka.HeaderText = "Waluta";
            this.walutaZaliczka.Name = "walutaZaliczka";
            this.walutaZaliczka.ReadOnly = true;
            this.walutaZaliczka.Width = 70;
            // 
            // ccBanki
            // 
            this.ccBanki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ccBanki.CheckOnClick = false;
            this.ccBanki.DisplayMember = "name";
            this.ccBanki.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ccBanki.DropDownHeight = 1;
            this.ccBanki.FormattingEnabled = true;
            this.ccBanki.IntegralHeight = false;
            this.ccBanki.Location = new System.Drawing.Point(65, 435);
            this.ccBanki.MaxDropDownItems = 4;
            this.ccBanki.Name = "ccBanki";
            this.ccBanki.Size = new System.Drawing.Size(315, 24);
            this.ccBanki.TabIndex = 29;
            this.ccBanki.ValueSeparator = ", ";
            this.ccBanki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ccBanki_KeyPress);
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNr.Location = new System.Drawing.Point(40, 3);
            this.txtNr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.Placeholder = "";
            this.txtNr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new System.Drawing.Size(35, 23);
            this.txtNr.TabIndex = 0;
            this.txtNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNr.Leave += new System.EventHandler(this.txtNr_Leave);
            // 
            // txtVat
            // 
            this.txtVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtVat.Enabled = false;
            this.txtVat.FontPlaceholder = null;
            this.txtVat.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtVat.Location = new System.Drawing.Point(667, 350);
            this.txtVat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVat.Mask = "";
            this.txtVat.MaxLength = 32767;
            this.txtVat.Mulitiline = false;
            this.txtVat.Name = "txtVat";
            this.txtVat.Placeholder = "";
            this.txtVat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtVat.SelectionLength = 0;
            this.txtVat.SelectionStart = 0;
            this.txtVat.Size = new System.Drawing.Size(70, 23);
            this.txtVat.TabIndex = 37;
            this.txtVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtZaplacono
            // 
            this.txtZaplacono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZaplacono.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZaplacono.Enabled = false;
            this.txtZaplacono.FontPlaceholder = null;
            this.txtZaplacono.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtZaplacono.Location = new System.Drawing.Point(796, 379);
            this.txtZaplacono.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtZaplacono.Mask = "0.00";
            this.txtZaplacono.MaxLength = 32767;
            this.txtZaplacono.Mulitiline = false;
            this.txtZaplacono.Name = "txtZaplacono";
            this.txtZaplacono.Placeholder = "";
            this.txtZaplacono.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtZaplacono.SelectionLength = 0;
            this.txtZaplacono.SelectionStart = 0;
            this.txtZaplacono.Size = new System.Drawing.Size(90, 23);
            this.txtZaplacono.TabIndex = 34;
            this.txtZaplacono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZaplacono.TextChanged += new System.EventHandler(this.txtZaplacono_TextChanged);
            this.txtZaplacono.Leave += new System.EventHandler(this.txtZaplacono_Leave);
            // 
            // txtBrutto
            // 
            this.txtBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBrutto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtBrutto.Enabled = false;
            this.txtBrutto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBrutto.FontPlaceholder = null;
            this.txtBrutto.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtBrutto.Location = new System.Drawing.Point(796, 350);
            this.txtBrutto.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.txtBrutto.Mask = "";
            this.txtBrutto.MaxLength = 32767;
            this.txtBrutto.Mulitiline = false;
            this.txtBrutto.Name = "txtBrutto";
            this.txtBrutto.Placeholder = "";
            this.txtBrutto.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBrutto.SelectionLength = 0;
            this.txtBrutto.SelectionStart = 0;
            this.txtBrutto.Size = new System.Drawing.Size(88, 23);
            this.txtBrutto.TabIndex = 38;
            this.txtBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNetto
            // 
            this.txtNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNetto.Enabled = false;
            this.txtNetto.FontPlaceholder = null;
            this.txtNetto.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNetto.Location = new System.Drawing.Point(536, 350);
            this.txtNetto.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNetto.Mask = "";
            this.txtNetto.MaxLength = 32767;
            this.txtNetto.Mulitiline = false;
            this.txtNetto.Name = "txtNetto";
            this.txtNetto.Placeholder = "";
            this.txtNetto.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNetto.SelectionLength = 0;
            this.txtNetto.SelectionStart = 0;
            this.txtNetto.Size = new System.Drawing.Size(90, 23);
            this.txtNetto.TabIndex = 36;
            this.txtNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOsoba
            // 
            this.txtOsoba.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtOsoba.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOsoba.FontPlaceholder = null;
            this.txtOsoba.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOsoba.Location = new System.Drawing.Point(65, 379);
            this.txtOsoba.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOsoba.Mask = "";
            this.txtOsoba.MaxLength = 32767;
            this.txtOsoba.Mulitiline = false;
            this.txtOsoba.Name = "txtOsoba";
            this.txtOsoba.Placeholder = "Osoba odbierająca dokument";
            this.txtOsoba.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOsoba.SelectionLength = 0;
            this.txtOsoba.SelectionStart = 0;
            this.txtOsoba.Size = new System.Drawing.Size(183, 23);
            this.txtOsoba.TabIndex = 26;
            this.txtOsoba.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOsoba.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOsoba_KeyPress);
            // 
            // txtKurs
            // 
            this.txtKurs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKurs.FontPlaceholder = null;
            this.txtKurs.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKurs.Location = new System.Drawing.Point(539, 62);
            this.txtKurs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtKurs.Mask = "";
            this.txtKurs.MaxLength = 32767;
            this.txtKurs.Mulitiline = false;
            this.txtKurs.Name = "txtKurs";
            this.txtKurs.Placeholder = "";
            this.txtKurs.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKurs.SelectionLength = 0;
            this.txtKurs.SelectionStart = 0;
            this.txtKurs.Size = new System.Drawing.Size(48, 23);
            this.txtKurs.TabIndex = 17;
            this.txtKurs.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKurs.Visible = false;
            this.txtKurs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKurs_KeyPress);
            this.txtKurs.Leave += new System.EventHandler(this.txtKurs_Leave);
            // 
            // fDokument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(901, 517);
            this.Controls.Add(this.btZaliczki);
            this.Controls.Add(this.txtDokDostawcy);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.ccBanki);
            this.Controls.Add(this.cbIMP);
            this.Controls.Add(this.lblOznacznieJPK);
            this.Controls.Add(this.cbDokumentFiskalny);
            this.Controls.Add(this.cbPodzielonaPlat);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.lblOdbiorca);
            this.Controls.Add(this.btKurs);
            this.Controls.Add(this.cbWaluta);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.btRabatCalosciowy);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this._nettoczybrutto);
            this.Controls.Add(this.txtVat);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtTermin);
            this.Controls.Add(this.txtDataWy);
            this.Controls.Add(this.txtDataSp);
            this.Controls.Add(this.cbxMc);
            this.Controls.Add(this.cbBezKursu);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.lblHandlowiec);
            this.Controls.Add(this.txtZaplacono);
            this.Controls.Add(this.txtPozostalo);
            this.Controls.Add(this.lblPozostalo);
            this.Controls.Add(this.Zapłacono);
            this.Controls.Add(this.cbWystawiajacy);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btZmien);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.txtBrutto);
            this.Controls.Add(this.lblBrutto);
            this.Controls.Add(this.lblVat);
            this.Controls.Add(this.txtNetto);
            this.Controls.Add(this.lblNetto);
            this.Controls.Add(this.cbZaplacone);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtOsoba);
            this.Controls.Add(this.cbPlatnosc);
            this.Controls.Add(this.lblPlatnosc);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.lSprzedazy);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.ldataWplywu);
            this.Controls.Add(this.lblWaluta);
            this.Controls.Add(this.lblkurs);
            this.Controls.Add(this.txtKurs);
            this.Controls.Add(this.lblZDnia);
            this.Controls.Add(this.chbBezTerminu);
            this.Controls.Add(this.lblMarza);
            this.Controls.Add(this.lDokDostawcy);
            this.Controls.Add(this.txtWplyw);
            this.Controls.Add(this.txtZdnia);
            this.Controls.Add(this.cbMarza);
            this.Controls.Add(this.btPlatnosci);
            this.Controls.Add(this.panelZaliczki);
            this.Controls.Add(this.panelPlatnosci);
            this.Controls.Add(this.lblTermin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(850, 460);
            this.Name = "fDokument";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dokument";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fDokument_FormClosed);
            this.Load += new System.EventHandler(this.fDokument_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fDokument_KeyDown);
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelPlatnosci.ResumeLayout(false);
            this.panelPlatnosci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelkaPlatnosci)).EndInit();
            this.panelZaliczki.ResumeLayout(false);
            this.panelZaliczki.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabelkaZaliczki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
