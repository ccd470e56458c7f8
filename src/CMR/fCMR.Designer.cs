using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    partial class fCMR
    {
        /// <summary>
        /// Lays out the form; layout is suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCMR));
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtNrDok = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtMiejscowosc = new TextBoxPlaceholder();
            this.TxtWyst_21 = new TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
          
            this.gb20 = new System.Windows.Forms.GroupBox();
            this.txtRazem_odb_20 = new TextBoxWartosc();
            this.label23 = new System.Windows.Forms.Label();
            this.txtRazem_nad_20 = new TextBoxWartosc();
            this.txtUbezpieczenie_odb_20 = new TextBoxWartosc();
            this.label29 = new System.Windows.Forms.Label();
            this.txtUbezpieczenie_nad_20 = new TextBoxWartosc();
            this.label27 = new System.Windows.Forms.Label();
            this.txtKoszty_odb_20 = new TextBoxWartosc();
            this.label34 = new System.Windows.Forms.Label();
            this.txtKoszty_nad_20 = new TextBoxWartosc();
            this.txtDoplaty_odb_20 = new TextBoxWartosc();
            this.label32 = new System.Windows.Forms.Label();
            this.txtDoplaty_nad_20 = new TextBoxWartosc();
            this.txtSaldo_odb_20 = new TextBoxWartosc();
            this.label30 = new System.Windows.Forms.Label();
            this.txtSaldo_nad_20 = new TextBoxWartosc();
            this.txtBonifikaty_odb_20 = new TextBoxWartosc();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBonifikaty_nad_20 = new TextBoxWartosc();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtWaluta_odb_20 = new TextBoxPlaceholder();
            this.txtPrzewozne_odb_20 = new TextBoxWartosc();
            this.label24 = new System.Windows.Forms.Label();
            this.txtWaluta_nad_20 = new TextBoxPlaceholder();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPrzewozne_nad_20 = new TextBoxWartosc();
            this.gb19 = new System.Windows.Forms.GroupBox();
            this.txtSpecjalne_19 = new TextBoxPlaceholder();
            this.gb18 = new System.Windows.Forms.GroupBox();
            this.txtUwagi_18 = new TextBoxPlaceholder();
            this.gb17 = new System.Windows.Forms.GroupBox();
            this.txtNrrej_17 = new TextBoxPlaceholder();
            this.txtKraj_17 = new TextBoxPlaceholder();
            this.btPrzewonikkolejny = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtNazwa_17 = new TextBoxPlaceholder();
            this.txtUlica_17 = new TextBoxPlaceholder();
            this.label17 = new System.Windows.Forms.Label();
            this.txtKod_17 = new TextBoxPlaceholder();
            this.txtMiasto_17 = new TextBoxPlaceholder();
            this.btFirma4 = new System.Windows.Forms.Button();
            this.gb16 = new System.Windows.Forms.GroupBox();
            this.txtNrrej_16 = new TextBoxPlaceholder();
            this.txtKraj_16 = new TextBoxPlaceholder();
            this.btPrzewonik = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNazwa_16 = new TextBoxPlaceholder();
            this.txtUlica_16 = new TextBoxPlaceholder();
            this.label14 = new System.Windows.Forms.Label();
            this.txtKod_16 = new TextBoxPlaceholder();
            this.txtMiasto_16 = new TextBoxPlaceholder();
            this.btFirma3 = new System.Windows.Forms.Button();
            this.gb15 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtZaplata_15 = new TextBoxPlaceholder();
            this.gb14 = new System.Windows.Forms.GroupBox();
            this.rbZaplacone_14_2 = new System.Windows.Forms.RadioButton();
            this.rbZaplacone_14 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPostanowienia_14 = new TextBoxPlaceholder();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.txtInstrukcja_13 = new System.Windows.Forms.TextBox();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAdr = new TextBoxPlaceholder();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLitera = new TextBoxPlaceholder();
            this.label9 = new System.Windows.Forms.Label();
            this.txtLiczba = new TextBoxPlaceholder();
            this.label8 = new System.Windows.Forms.Label();
            this.txtKlasa = new TextBoxPlaceholder();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.btUsun = new System.Windows.Forms.Button();
            this.btZmien = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpakowanie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumer_stat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWaga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObjetosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.txtDokumenty_5 = new TextBoxPlaceholder();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.txtData_4 = new TextBoxPlaceholder();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKraj_4 = new TextBoxPlaceholder();
            this.txtMiejscowosc_4 = new TextBoxPlaceholder();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.txtKraj_3 = new TextBoxPlaceholder();
            this.TxtMiejscowosc_3 = new TextBoxPlaceholder();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.TxtKraj_2 = new TextBoxPlaceholder();
            this.BOdbiorca = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtNazwa_2 = new TextBoxPlaceholder();
            this.TxtUlica_2 = new TextBoxPlaceholder();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtKod_2 = new TextBoxPlaceholder();
            this.TxtMiasto_2 = new TextBoxPlaceholder();
            this.btFirma2 = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.TxtKraj_1 = new TextBoxPlaceholder();
            this.btNadawca = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.TxtNazwa_1 = new TextBoxPlaceholder();
            this.TxtUlica_1 = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.TxtKod_1 = new TextBoxPlaceholder();
            this.TxtMiasto_1 = new TextBoxPlaceholder();
            this.btFirma = new System.Windows.Forms.Button();
            this.txtNr = new TextBoxIntegerBezMinus();
            this.btNotatka = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();

            this.panel1.SuspendLayout();
            this.gb20.SuspendLayout();
            this.gb19.SuspendLayout();
            this.gb18.SuspendLayout();
            this.gb17.SuspendLayout();
            this.gb16.SuspendLayout();
            this.gb15.SuspendLayout();
            this.gb14.SuspendLayout();
            this.gb13.SuspendLayout();
            this.gb10.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(669, 519);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 101;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(588, 519);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 100;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(7, 4);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(26, 23);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Nr";
            this.Label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.BorderStyle = BorderStyle.Fixed3D;
            this.txtNrDok.Enabled = false;
            this.txtNrDok.FontPlaceholder = null;
            this.txtNrDok.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrDok.Location = new System.Drawing.Point(80, 4);
            this.txtNrDok.Mask = null;
            this.txtNrDok.MaxLength = 20;
            this.txtNrDok.Mulitiline = false;
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Placeholder = "";
            this.txtNrDok.ScrollBars = ScrollBars.None;
            this.txtNrDok.SelectionLength = 0;
            this.txtNrDok.SelectionStart = 0;
            this.txtNrDok.Size = new System.Drawing.Size(83, 23);
            this.txtNrDok.TabIndex = 1;
            this.txtNrDok.TextAlign = HorizontalAlignment.Left;
            this.txtNrDok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtNazwa_KeyPress);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(169, 4);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(117, 23);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Miejsce wystawienia";
            this.Label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMiejscowosc
            // 
            this.txtMiejscowosc.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtMiejscowosc.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiejscowosc.FontPlaceholder = null;
            this.txtMiejscowosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiejscowosc.Location = new System.Drawing.Point(292, 4);
            this.txtMiejscowosc.Mask = null;
            this.txtMiejscowosc.MaxLength = 70;
            this.txtMiejscowosc.Mulitiline = false;
            this.txtMiejscowosc.Name = "txtMiejscowosc";
            this.txtMiejscowosc.Placeholder = "Miejsce wystawienia";
            this.txtMiejscowosc.ScrollBars = ScrollBars.None;
            this.txtMiejscowosc.SelectionLength = 0;
            this.txtMiejscowosc.SelectionStart = 0;
            this.txtMiejscowosc.Size = new System.Drawing.Size(222, 23);
            this.txtMiejscowosc.TabIndex = 2;
            this.txtMiejscowosc.Tag = "";
            this.txtMiejscowosc.TextAlign = HorizontalAlignment.Left;
            this.txtMiejscowosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMiejscowosc_KeyPress);
            // 
            // TxtWyst_21
            // 
            this.TxtWyst_21.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.TxtWyst_21.BorderStyle = BorderStyle.Fixed3D;
            this.TxtWyst_21.FontPlaceholder = null;
            this.TxtWyst_21.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtWyst_21.Location = new System.Drawing.Point(651, 4);
            this.TxtWyst_21.Mask = null;
            this.TxtWyst_21.MaxLength = 255;
            this.TxtWyst_21.Mulitiline = false;
            this.TxtWyst_21.Name = "TxtWyst_21";
            this.TxtWyst_21.Placeholder = "";
            this.TxtWyst_21.ScrollBars = ScrollBars.None;
            this.TxtWyst_21.SelectionLength = 0;
            this.TxtWyst_21.SelectionStart = 0;
            this.TxtWyst_21.Size = new System.Drawing.Size(78, 23);
            this.TxtWyst_21.TabIndex = 3;
            this.TxtWyst_21.Tag = "";
            this.TxtWyst_21.TextAlign = HorizontalAlignment.Left;
            this.TxtWyst_21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtNazwa_KeyPress);
            this.TxtWyst_21.Leave += new System.EventHandler(this.TxtWyst_21_Leave);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Label3.Location = new System.Drawing.Point(520, 4);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(125, 23);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Data wystawienia";
            this.Label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
          
            this.panel1.Controls.Add(this.gb20);
            this.panel1.Controls.Add(this.gb19);
            this.panel1.Controls.Add(this.gb18);
            this.panel1.Controls.Add(this.gb17);
            this.panel1.Controls.Add(this.gb16);
            this.panel1.Controls.Add(this.gb15);
            this.panel1.Controls.Add(this.gb14);
            this.panel1.Controls.Add(this.gb13);
            this.panel1.Controls.Add(this.gb10);
            this.panel1.Controls.Add(this.gb6);
            this.panel1.Controls.Add(this.gb5);
            this.panel1.Controls.Add(this.gb4);
            this.panel1.Controls.Add(this.gb3);
            this.panel1.Controls.Add(this.gb2);
            this.panel1.Controls.Add(this.gb1);
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(756, 480);
            this.panel1.TabIndex = 0;
            // 
            // gb20
            // 
            this.gb20.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb20.Controls.Add(this.txtRazem_odb_20);
            this.gb20.Controls.Add(this.label23);
            this.gb20.Controls.Add(this.txtRazem_nad_20);
            this.gb20.Controls.Add(this.txtUbezpieczenie_odb_20);
            this.gb20.Controls.Add(this.label29);
            this.gb20.Controls.Add(this.txtUbezpieczenie_nad_20);
            this.gb20.Controls.Add(this.label27);
            this.gb20.Controls.Add(this.txtKoszty_odb_20);
            this.gb20.Controls.Add(this.label34);
            this.gb20.Controls.Add(this.txtKoszty_nad_20);
            this.gb20.Controls.Add(this.txtDoplaty_odb_20);
            this.gb20.Controls.Add(this.label32);
            this.gb20.Controls.Add(this.txtDoplaty_nad_20);
            this.gb20.Controls.Add(this.txtSaldo_odb_20);
            this.gb20.Controls.Add(this.label30);
            this.gb20.Controls.Add(this.txtSaldo_nad_20);
            this.gb20.Controls.Add(this.txtBonifikaty_odb_20);
            this.gb20.Controls.Add(this.label28);
            this.gb20.Controls.Add(this.txtBonifikaty_nad_20);
            this.gb20.Controls.Add(this.label26);
            this.gb20.Controls.Add(this.groupBox17);
            this.gb20.Controls.Add(this.label22);
            this.gb20.Controls.Add(this.txtWaluta_odb_20);
            this.gb20.Controls.Add(this.txtPrzewozne_odb_20);
            this.gb20.Controls.Add(this.label24);
            this.gb20.Controls.Add(this.txtWaluta_nad_20);
            this.gb20.Controls.Add(this.label25);
            this.gb20.Controls.Add(this.txtPrzewozne_nad_20);
            this.gb20.Location = new System.Drawing.Point(12, 1362);
            this.gb20.Name = "gb20";
            this.gb20.Size = new System.Drawing.Size(719, 234);
            this.gb20.TabIndex = 19;
            this.gb20.TabStop = false;
            this.gb20.Text = "20 - Do zapłacenia";
            // 
            // txtRazem_odb_20
            // 
            this.txtRazem_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtRazem_odb_20.FontPlaceholder = null;
            this.txtRazem_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtRazem_odb_20.Location = new System.Drawing.Point(422, 202);
            this.txtRazem_odb_20.Mask = null;
            this.txtRazem_odb_20.MaxLength = 15;
            this.txtRazem_odb_20.Mulitiline = false;
            this.txtRazem_odb_20.Name = "txtRazem_odb_20";
            this.txtRazem_odb_20.Placeholder = "";
            this.txtRazem_odb_20.ScrollBars = ScrollBars.None;
            this.txtRazem_odb_20.SelectionLength = 0;
            this.txtRazem_odb_20.SelectionStart = 0;
            this.txtRazem_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtRazem_odb_20.TabIndex = 14;
            this.txtRazem_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 202);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(126, 23);
            this.label23.TabIndex = 66;
            this.label23.Text = "Razem";
            this.label23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRazem_nad_20
            // 
            this.txtRazem_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtRazem_nad_20.FontPlaceholder = null;
            this.txtRazem_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtRazem_nad_20.Location = new System.Drawing.Point(138, 202);
            this.txtRazem_nad_20.Mask = null;
            this.txtRazem_nad_20.MaxLength = 15;
            this.txtRazem_nad_20.Mulitiline = false;
            this.txtRazem_nad_20.Name = "txtRazem_nad_20";
            this.txtRazem_nad_20.Placeholder = "";
            this.txtRazem_nad_20.ScrollBars = ScrollBars.None;
            this.txtRazem_nad_20.SelectionLength = 0;
            this.txtRazem_nad_20.SelectionStart = 0;
            this.txtRazem_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtRazem_nad_20.TabIndex = 6;
            this.txtRazem_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // txtUbezpieczenie_odb_20
            // 
            this.txtUbezpieczenie_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtUbezpieczenie_odb_20.FontPlaceholder = null;
            this.txtUbezpieczenie_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUbezpieczenie_odb_20.Location = new System.Drawing.Point(422, 167);
            this.txtUbezpieczenie_odb_20.Mask = null;
            this.txtUbezpieczenie_odb_20.MaxLength = 15;
            this.txtUbezpieczenie_odb_20.Mulitiline = false;
            this.txtUbezpieczenie_odb_20.Name = "txtUbezpieczenie_odb_20";
            this.txtUbezpieczenie_odb_20.Placeholder = "";
            this.txtUbezpieczenie_odb_20.ScrollBars = ScrollBars.None;
            this.txtUbezpieczenie_odb_20.SelectionLength = 0;
            this.txtUbezpieczenie_odb_20.SelectionStart = 0;
            this.txtUbezpieczenie_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtUbezpieczenie_odb_20.TabIndex = 13;
            this.txtUbezpieczenie_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 167);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(126, 23);
            this.label29.TabIndex = 63;
            this.label29.Text = "Ubezpieczenie";
            this.label29.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUbezpieczenie_nad_20
            // 
            this.txtUbezpieczenie_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtUbezpieczenie_nad_20.FontPlaceholder = null;
            this.txtUbezpieczenie_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUbezpieczenie_nad_20.Location = new System.Drawing.Point(138, 167);
            this.txtUbezpieczenie_nad_20.Mask = null;
            this.txtUbezpieczenie_nad_20.MaxLength = 15;
            this.txtUbezpieczenie_nad_20.Mulitiline = false;
            this.txtUbezpieczenie_nad_20.Name = "txtUbezpieczenie_nad_20";
            this.txtUbezpieczenie_nad_20.Placeholder = "";
            this.txtUbezpieczenie_nad_20.ScrollBars = ScrollBars.None;
            this.txtUbezpieczenie_nad_20.SelectionLength = 0;
            this.txtUbezpieczenie_nad_20.SelectionStart = 0;
            this.txtUbezpieczenie_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtUbezpieczenie_nad_20.TabIndex = 5;
            this.txtUbezpieczenie_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(422, 11);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(126, 23);
            this.label27.TabIndex = 61;
            this.label27.Text = "Odbiorca";
            this.label27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtKoszty_odb_20
            // 
            this.txtKoszty_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtKoszty_odb_20.FontPlaceholder = null;
            this.txtKoszty_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKoszty_odb_20.Location = new System.Drawing.Point(422, 141);
            this.txtKoszty_odb_20.Mask = null;
            this.txtKoszty_odb_20.MaxLength = 15;
            this.txtKoszty_odb_20.Mulitiline = false;
            this.txtKoszty_odb_20.Name = "txtKoszty_odb_20";
            this.txtKoszty_odb_20.Placeholder = "";
            this.txtKoszty_odb_20.ScrollBars = ScrollBars.None;
            this.txtKoszty_odb_20.SelectionLength = 0;
            this.txtKoszty_odb_20.SelectionStart = 0;
            this.txtKoszty_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtKoszty_odb_20.TabIndex = 12;
            this.txtKoszty_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 141);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(126, 23);
            this.label34.TabIndex = 59;
            this.label34.Text = "Koszty dodatkowe";
            this.label34.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKoszty_nad_20
            // 
            this.txtKoszty_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtKoszty_nad_20.FontPlaceholder = null;
            this.txtKoszty_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKoszty_nad_20.Location = new System.Drawing.Point(138, 141);
            this.txtKoszty_nad_20.Mask = null;
            this.txtKoszty_nad_20.MaxLength = 15;
            this.txtKoszty_nad_20.Mulitiline = false;
            this.txtKoszty_nad_20.Name = "txtKoszty_nad_20";
            this.txtKoszty_nad_20.Placeholder = "";
            this.txtKoszty_nad_20.ScrollBars = ScrollBars.None;
            this.txtKoszty_nad_20.SelectionLength = 0;
            this.txtKoszty_nad_20.SelectionStart = 0;
            this.txtKoszty_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtKoszty_nad_20.TabIndex = 4;
            this.txtKoszty_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // txtDoplaty_odb_20
            // 
            this.txtDoplaty_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtDoplaty_odb_20.FontPlaceholder = null;
            this.txtDoplaty_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtDoplaty_odb_20.Location = new System.Drawing.Point(422, 115);
            this.txtDoplaty_odb_20.Mask = null;
            this.txtDoplaty_odb_20.MaxLength = 15;
            this.txtDoplaty_odb_20.Mulitiline = false;
            this.txtDoplaty_odb_20.Name = "txtDoplaty_odb_20";
            this.txtDoplaty_odb_20.Placeholder = "";
            this.txtDoplaty_odb_20.ScrollBars = ScrollBars.None;
            this.txtDoplaty_odb_20.SelectionLength = 0;
            this.txtDoplaty_odb_20.SelectionStart = 0;
            this.txtDoplaty_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtDoplaty_odb_20.TabIndex = 11;
            this.txtDoplaty_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(6, 115);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(126, 23);
            this.label32.TabIndex = 55;
            this.label32.Text = "Dopłaty";
            this.label32.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDoplaty_nad_20
            // 
            this.txtDoplaty_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtDoplaty_nad_20.FontPlaceholder = null;
            this.txtDoplaty_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtDoplaty_nad_20.Location = new System.Drawing.Point(138, 115);
            this.txtDoplaty_nad_20.Mask = null;
            this.txtDoplaty_nad_20.MaxLength = 15;
            this.txtDoplaty_nad_20.Mulitiline = false;
            this.txtDoplaty_nad_20.Name = "txtDoplaty_nad_20";
            this.txtDoplaty_nad_20.Placeholder = "";
            this.txtDoplaty_nad_20.ScrollBars = ScrollBars.None;
            this.txtDoplaty_nad_20.SelectionLength = 0;
            this.txtDoplaty_nad_20.SelectionStart = 0;
            this.txtDoplaty_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtDoplaty_nad_20.TabIndex = 3;
            this.txtDoplaty_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // txtSaldo_odb_20
            // 
            this.txtSaldo_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtSaldo_odb_20.FontPlaceholder = null;
            this.txtSaldo_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtSaldo_odb_20.Location = new System.Drawing.Point(422, 89);
            this.txtSaldo_odb_20.Mask = null;
            this.txtSaldo_odb_20.MaxLength = 15;
            this.txtSaldo_odb_20.Mulitiline = false;
            this.txtSaldo_odb_20.Name = "txtSaldo_odb_20";
            this.txtSaldo_odb_20.Placeholder = "";
            this.txtSaldo_odb_20.ScrollBars = ScrollBars.None;
            this.txtSaldo_odb_20.SelectionLength = 0;
            this.txtSaldo_odb_20.SelectionStart = 0;
            this.txtSaldo_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtSaldo_odb_20.TabIndex = 10;
            this.txtSaldo_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 89);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(126, 23);
            this.label30.TabIndex = 51;
            this.label30.Text = "Saldo";
            this.label30.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSaldo_nad_20
            // 
            this.txtSaldo_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtSaldo_nad_20.FontPlaceholder = null;
            this.txtSaldo_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtSaldo_nad_20.Location = new System.Drawing.Point(138, 89);
            this.txtSaldo_nad_20.Mask = null;
            this.txtSaldo_nad_20.MaxLength = 15;
            this.txtSaldo_nad_20.Mulitiline = false;
            this.txtSaldo_nad_20.Name = "txtSaldo_nad_20";
            this.txtSaldo_nad_20.Placeholder = "";
            this.txtSaldo_nad_20.ScrollBars = ScrollBars.None;
            this.txtSaldo_nad_20.SelectionLength = 0;
            this.txtSaldo_nad_20.SelectionStart = 0;
            this.txtSaldo_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtSaldo_nad_20.TabIndex = 2;
            this.txtSaldo_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // txtBonifikaty_odb_20
            // 
            this.txtBonifikaty_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtBonifikaty_odb_20.FontPlaceholder = null;
            this.txtBonifikaty_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtBonifikaty_odb_20.Location = new System.Drawing.Point(422, 63);
            this.txtBonifikaty_odb_20.Mask = null;
            this.txtBonifikaty_odb_20.MaxLength = 15;
            this.txtBonifikaty_odb_20.Mulitiline = false;
            this.txtBonifikaty_odb_20.Name = "txtBonifikaty_odb_20";
            this.txtBonifikaty_odb_20.Placeholder = "";
            this.txtBonifikaty_odb_20.ScrollBars = ScrollBars.None;
            this.txtBonifikaty_odb_20.SelectionLength = 0;
            this.txtBonifikaty_odb_20.SelectionStart = 0;
            this.txtBonifikaty_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtBonifikaty_odb_20.TabIndex = 9;
            this.txtBonifikaty_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 63);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(126, 23);
            this.label28.TabIndex = 47;
            this.label28.Text = "Bonifikaty";
            this.label28.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBonifikaty_nad_20
            // 
            this.txtBonifikaty_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtBonifikaty_nad_20.FontPlaceholder = null;
            this.txtBonifikaty_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtBonifikaty_nad_20.Location = new System.Drawing.Point(138, 63);
            this.txtBonifikaty_nad_20.Mask = null;
            this.txtBonifikaty_nad_20.MaxLength = 15;
            this.txtBonifikaty_nad_20.Mulitiline = false;
            this.txtBonifikaty_nad_20.Name = "txtBonifikaty_nad_20";
            this.txtBonifikaty_nad_20.Placeholder = "";
            this.txtBonifikaty_nad_20.ScrollBars = ScrollBars.None;
            this.txtBonifikaty_nad_20.SelectionLength = 0;
            this.txtBonifikaty_nad_20.SelectionStart = 0;
            this.txtBonifikaty_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtBonifikaty_nad_20.TabIndex = 1;
            this.txtBonifikaty_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(138, 11);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(126, 23);
            this.label26.TabIndex = 45;
            this.label26.Text = "Nadawca";
            this.label26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.groupBox17.Location = new System.Drawing.Point(12, 1362);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(719, 188);
            this.groupBox17.TabIndex = 44;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "20 - Do zapłacenia";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(508, 37);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 23);
            this.label22.TabIndex = 43;
            this.label22.Text = "Waluta";
            this.label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtWaluta_odb_20
            // 
            this.txtWaluta_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtWaluta_odb_20.FontPlaceholder = null;
            this.txtWaluta_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtWaluta_odb_20.Location = new System.Drawing.Point(564, 37);
            this.txtWaluta_odb_20.Mask = null;
            this.txtWaluta_odb_20.MaxLength = 15;
            this.txtWaluta_odb_20.Mulitiline = false;
            this.txtWaluta_odb_20.Name = "txtWaluta_odb_20";
            this.txtWaluta_odb_20.Placeholder = "";
            this.txtWaluta_odb_20.ScrollBars = ScrollBars.None;
            this.txtWaluta_odb_20.SelectionLength = 0;
            this.txtWaluta_odb_20.SelectionStart = 0;
            this.txtWaluta_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtWaluta_odb_20.TabIndex = 15;
            this.txtWaluta_odb_20.TextAlign = HorizontalAlignment.Left;
            // 
            // txtPrzewozne_odb_20
            // 
            this.txtPrzewozne_odb_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtPrzewozne_odb_20.FontPlaceholder = null;
            this.txtPrzewozne_odb_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtPrzewozne_odb_20.Location = new System.Drawing.Point(422, 37);
            this.txtPrzewozne_odb_20.Mask = null;
            this.txtPrzewozne_odb_20.MaxLength = 15;
            this.txtPrzewozne_odb_20.Mulitiline = false;
            this.txtPrzewozne_odb_20.Name = "txtPrzewozne_odb_20";
            this.txtPrzewozne_odb_20.Placeholder = "";
            this.txtPrzewozne_odb_20.ScrollBars = ScrollBars.None;
            this.txtPrzewozne_odb_20.SelectionLength = 0;
            this.txtPrzewozne_odb_20.SelectionStart = 0;
            this.txtPrzewozne_odb_20.Size = new System.Drawing.Size(80, 23);
            this.txtPrzewozne_odb_20.TabIndex = 8;
            this.txtPrzewozne_odb_20.TextAlign = HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(224, 37);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(50, 23);
            this.label24.TabIndex = 39;
            this.label24.Text = "Waluta";
            this.label24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtWaluta_nad_20
            // 
            this.txtWaluta_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtWaluta_nad_20.FontPlaceholder = null;
            this.txtWaluta_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtWaluta_nad_20.Location = new System.Drawing.Point(280, 37);
            this.txtWaluta_nad_20.Mask = null;
            this.txtWaluta_nad_20.MaxLength = 15;
            this.txtWaluta_nad_20.Mulitiline = false;
            this.txtWaluta_nad_20.Name = "txtWaluta_nad_20";
            this.txtWaluta_nad_20.Placeholder = "";
            this.txtWaluta_nad_20.ScrollBars = ScrollBars.None;
            this.txtWaluta_nad_20.SelectionLength = 0;
            this.txtWaluta_nad_20.SelectionStart = 0;
            this.txtWaluta_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtWaluta_nad_20.TabIndex = 7;
            this.txtWaluta_nad_20.TextAlign = HorizontalAlignment.Left;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 37);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(126, 23);
            this.label25.TabIndex = 37;
            this.label25.Text = "Przewoźne";
            this.label25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPrzewozne_nad_20
            // 
            this.txtPrzewozne_nad_20.BorderStyle = BorderStyle.Fixed3D;
            this.txtPrzewozne_nad_20.FontPlaceholder = null;
            this.txtPrzewozne_nad_20.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtPrzewozne_nad_20.Location = new System.Drawing.Point(138, 37);
            this.txtPrzewozne_nad_20.Mask = null;
            this.txtPrzewozne_nad_20.MaxLength = 15;
            this.txtPrzewozne_nad_20.Mulitiline = false;
            this.txtPrzewozne_nad_20.Name = "txtPrzewozne_nad_20";
            this.txtPrzewozne_nad_20.Placeholder = "";
            this.txtPrzewozne_nad_20.ScrollBars = ScrollBars.None;
            this.txtPrzewozne_nad_20.SelectionLength = 0;
            this.txtPrzewozne_nad_20.SelectionStart = 0;
            this.txtPrzewozne_nad_20.Size = new System.Drawing.Size(80, 23);
            this.txtPrzewozne_nad_20.TabIndex = 0;
            this.txtPrzewozne_nad_20.TextAlign = HorizontalAlignment.Right;
            // 
            // gb19
            // 
            this.gb19.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb19.Controls.Add(this.txtSpecjalne_19);
            this.gb19.Location = new System.Drawing.Point(12, 1304);
            this.gb19.Name = "gb19";
            this.gb19.Size = new System.Drawing.Size(719, 52);
            this.gb19.TabIndex = 18;
            this.gb19.TabStop = false;
            this.gb19.Text = "19 - Postanowienia specjalne";
            // 
            // txtSpecjalne_19
            // 
            this.txtSpecjalne_19.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtSpecjalne_19.BorderStyle = BorderStyle.Fixed3D;
            this.txtSpecjalne_19.FontPlaceholder = null;
            this.txtSpecjalne_19.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtSpecjalne_19.Location = new System.Drawing.Point(138, 19);
            this.txtSpecjalne_19.Mask = null;
            this.txtSpecjalne_19.MaxLength = 255;
            this.txtSpecjalne_19.Mulitiline = false;
            this.txtSpecjalne_19.Name = "txtSpecjalne_19";
            this.txtSpecjalne_19.Placeholder = "";
            this.txtSpecjalne_19.ScrollBars = ScrollBars.None;
            this.txtSpecjalne_19.SelectionLength = 0;
            this.txtSpecjalne_19.SelectionStart = 0;
            this.txtSpecjalne_19.Size = new System.Drawing.Size(574, 23);
            this.txtSpecjalne_19.TabIndex = 10;
            this.txtSpecjalne_19.TextAlign = HorizontalAlignment.Left;
            this.txtSpecjalne_19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecjalne_19_KeyPress);
            // 
            // gb18
            // 
            this.gb18.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb18.Controls.Add(this.txtUwagi_18);
            this.gb18.Location = new System.Drawing.Point(12, 1244);
            this.gb18.Name = "gb18";
            this.gb18.Size = new System.Drawing.Size(719, 54);
            this.gb18.TabIndex = 17;
            this.gb18.TabStop = false;
            this.gb18.Text = "18 - Zastrzeżenia i uwagi przewoźnika";
            // 
            // txtUwagi_18
            // 
            this.txtUwagi_18.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtUwagi_18.BorderStyle = BorderStyle.Fixed3D;
            this.txtUwagi_18.FontPlaceholder = null;
            this.txtUwagi_18.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUwagi_18.Location = new System.Drawing.Point(138, 19);
            this.txtUwagi_18.Mask = null;
            this.txtUwagi_18.MaxLength = 255;
            this.txtUwagi_18.Mulitiline = false;
            this.txtUwagi_18.Name = "txtUwagi_18";
            this.txtUwagi_18.Placeholder = "";
            this.txtUwagi_18.ScrollBars = ScrollBars.None;
            this.txtUwagi_18.SelectionLength = 0;
            this.txtUwagi_18.SelectionStart = 0;
            this.txtUwagi_18.Size = new System.Drawing.Size(574, 23);
            this.txtUwagi_18.TabIndex = 10;
            this.txtUwagi_18.TextAlign = HorizontalAlignment.Left;
            this.txtUwagi_18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUwagi_18_KeyPress);
            // 
            // gb17
            // 
            this.gb17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb17.Controls.Add(this.txtNrrej_17);
            this.gb17.Controls.Add(this.txtKraj_17);
            this.gb17.Controls.Add(this.btPrzewonikkolejny);
            this.gb17.Controls.Add(this.label15);
            this.gb17.Controls.Add(this.txtNazwa_17);
            this.gb17.Controls.Add(this.txtUlica_17);
            this.gb17.Controls.Add(this.label17);
            this.gb17.Controls.Add(this.txtKod_17);
            this.gb17.Controls.Add(this.txtMiasto_17);
            this.gb17.Controls.Add(this.btFirma4);
            this.gb17.Location = new System.Drawing.Point(12, 1109);
            this.gb17.Name = "gb17";
            this.gb17.Size = new System.Drawing.Size(719, 129);
            this.gb17.TabIndex = 16;
            this.gb17.TabStop = false;
            this.gb17.Text = "17 - Kolejny przewoźnik";
            // 
            // txtNrrej_17
            // 
            this.txtNrrej_17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtNrrej_17.BorderStyle = BorderStyle.Fixed3D;
            this.txtNrrej_17.FontPlaceholder = null;
            this.txtNrrej_17.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrrej_17.Location = new System.Drawing.Point(138, 97);
            this.txtNrrej_17.Mask = null;
            this.txtNrrej_17.MaxLength = 30;
            this.txtNrrej_17.Mulitiline = false;
            this.txtNrrej_17.Name = "txtNrrej_17";
            this.txtNrrej_17.Placeholder = "Numer rejestracyjny";
            this.txtNrrej_17.ScrollBars = ScrollBars.None;
            this.txtNrrej_17.SelectionLength = 0;
            this.txtNrrej_17.SelectionStart = 0;
            this.txtNrrej_17.Size = new System.Drawing.Size(452, 23);
            this.txtNrrej_17.TabIndex = 16;
            this.txtNrrej_17.TextAlign = HorizontalAlignment.Left;
            this.txtNrrej_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrrej_17_KeyPress);
            // 
            // txtKraj_17
            // 
            this.txtKraj_17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtKraj_17.BorderStyle = BorderStyle.Fixed3D;
            this.txtKraj_17.FontPlaceholder = null;
            this.txtKraj_17.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKraj_17.Location = new System.Drawing.Point(541, 71);
            this.txtKraj_17.Mask = null;
            this.txtKraj_17.MaxLength = 50;
            this.txtKraj_17.Mulitiline = false;
            this.txtKraj_17.Name = "txtKraj_17";
            this.txtKraj_17.Placeholder = "Kraj";
            this.txtKraj_17.ScrollBars = ScrollBars.None;
            this.txtKraj_17.SelectionLength = 0;
            this.txtKraj_17.SelectionStart = 0;
            this.txtKraj_17.Size = new System.Drawing.Size(171, 23);
            this.txtKraj_17.TabIndex = 10;
            this.txtKraj_17.TextAlign = HorizontalAlignment.Left;
            this.txtKraj_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_17_KeyPress);
            // 
            // btPrzewonikkolejny
            // 
            this.btPrzewonikkolejny.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btPrzewonikkolejny.Location = new System.Drawing.Point(596, 17);
            this.btPrzewonikkolejny.Name = "btPrzewonikkolejny";
            this.btPrzewonikkolejny.Size = new System.Drawing.Size(116, 23);
            this.btPrzewonikkolejny.TabIndex = 4;
            this.btPrzewonikkolejny.Text = "Wstaw przewoźnika";
            this.btPrzewonikkolejny.UseVisualStyleBackColor = true;
            this.btPrzewonikkolejny.Click += new System.EventHandler(this.btPrzewonikkolejny_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 23);
            this.label15.TabIndex = 14;
            this.label15.Text = "Nazwa";
            this.label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNazwa_17
            // 
            this.txtNazwa_17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtNazwa_17.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa_17.FontPlaceholder = null;
            this.txtNazwa_17.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNazwa_17.Location = new System.Drawing.Point(138, 19);
            this.txtNazwa_17.Mask = null;
            this.txtNazwa_17.MaxLength = 255;
            this.txtNazwa_17.Mulitiline = false;
            this.txtNazwa_17.Name = "txtNazwa_17";
            this.txtNazwa_17.Placeholder = "Nazwa";
            this.txtNazwa_17.ScrollBars = ScrollBars.None;
            this.txtNazwa_17.SelectionLength = 0;
            this.txtNazwa_17.SelectionStart = 0;
            this.txtNazwa_17.Size = new System.Drawing.Size(452, 23);
            this.txtNazwa_17.TabIndex = 6;
            this.txtNazwa_17.Tag = "";
            this.txtNazwa_17.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_17_KeyPress);
            // 
            // txtUlica_17
            // 
            this.txtUlica_17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtUlica_17.BorderStyle = BorderStyle.Fixed3D;
            this.txtUlica_17.FontPlaceholder = null;
            this.txtUlica_17.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUlica_17.Location = new System.Drawing.Point(138, 45);
            this.txtUlica_17.Mask = null;
            this.txtUlica_17.MaxLength = 70;
            this.txtUlica_17.Mulitiline = false;
            this.txtUlica_17.Name = "txtUlica_17";
            this.txtUlica_17.Placeholder = "Ulica";
            this.txtUlica_17.ScrollBars = ScrollBars.None;
            this.txtUlica_17.SelectionLength = 0;
            this.txtUlica_17.SelectionStart = 0;
            this.txtUlica_17.Size = new System.Drawing.Size(452, 23);
            this.txtUlica_17.TabIndex = 7;
            this.txtUlica_17.TextAlign = HorizontalAlignment.Left;
            this.txtUlica_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUlica_17_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(50, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 23);
            this.label17.TabIndex = 15;
            this.label17.Text = "ul.";
            this.label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKod_17
            // 
            this.txtKod_17.BorderStyle = BorderStyle.Fixed3D;
            this.txtKod_17.FontPlaceholder = null;
            this.txtKod_17.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKod_17.Location = new System.Drawing.Point(138, 71);
            this.txtKod_17.Mask = null;
            this.txtKod_17.MaxLength = 10;
            this.txtKod_17.Mulitiline = false;
            this.txtKod_17.Name = "txtKod_17";
            this.txtKod_17.Placeholder = "Kod pocztowy";
            this.txtKod_17.ScrollBars = ScrollBars.None;
            this.txtKod_17.SelectionLength = 0;
            this.txtKod_17.SelectionStart = 0;
            this.txtKod_17.Size = new System.Drawing.Size(80, 23);
            this.txtKod_17.TabIndex = 8;
            this.txtKod_17.TextAlign = HorizontalAlignment.Left;
            this.txtKod_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_17_KeyPress);
            // 
            // txtMiasto_17
            // 
            this.txtMiasto_17.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtMiasto_17.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiasto_17.FontPlaceholder = null;
            this.txtMiasto_17.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiasto_17.Location = new System.Drawing.Point(224, 71);
            this.txtMiasto_17.Mask = null;
            this.txtMiasto_17.MaxLength = 50;
            this.txtMiasto_17.Mulitiline = false;
            this.txtMiasto_17.Name = "txtMiasto_17";
            this.txtMiasto_17.Placeholder = "Miejscowość";
            this.txtMiasto_17.ScrollBars = ScrollBars.None;
            this.txtMiasto_17.SelectionLength = 0;
            this.txtMiasto_17.SelectionStart = 0;
            this.txtMiasto_17.Size = new System.Drawing.Size(308, 23);
            this.txtMiasto_17.TabIndex = 9;
            this.txtMiasto_17.TextAlign = HorizontalAlignment.Left;
            this.txtMiasto_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiasto_17_KeyPress);
            // 
            // btFirma4
            // 
            this.btFirma4.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btFirma4.Location = new System.Drawing.Point(596, 43);
            this.btFirma4.Name = "btFirma4";
            this.btFirma4.Size = new System.Drawing.Size(116, 23);
            this.btFirma4.TabIndex = 5;
            this.btFirma4.Text = "Nasze dane";
            this.btFirma4.Click += new System.EventHandler(this.btFirma4_Click);
            // 
            // gb16
            // 
            this.gb16.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb16.Controls.Add(this.txtNrrej_16);
            this.gb16.Controls.Add(this.txtKraj_16);
            this.gb16.Controls.Add(this.btPrzewonik);
            this.gb16.Controls.Add(this.label13);
            this.gb16.Controls.Add(this.txtNazwa_16);
            this.gb16.Controls.Add(this.txtUlica_16);
            this.gb16.Controls.Add(this.label14);
            this.gb16.Controls.Add(this.txtKod_16);
            this.gb16.Controls.Add(this.txtMiasto_16);
            this.gb16.Controls.Add(this.btFirma3);
            this.gb16.Location = new System.Drawing.Point(12, 975);
            this.gb16.Name = "gb16";
            this.gb16.Size = new System.Drawing.Size(719, 128);
            this.gb16.TabIndex = 15;
            this.gb16.TabStop = false;
            this.gb16.Text = "16 - Przewoźnik";
            // 
            // txtNrrej_16
            // 
            this.txtNrrej_16.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtNrrej_16.BorderStyle = BorderStyle.Fixed3D;
            this.txtNrrej_16.FontPlaceholder = null;
            this.txtNrrej_16.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrrej_16.Location = new System.Drawing.Point(138, 97);
            this.txtNrrej_16.Mask = null;
            this.txtNrrej_16.MaxLength = 30;
            this.txtNrrej_16.Mulitiline = false;
            this.txtNrrej_16.Name = "txtNrrej_16";
            this.txtNrrej_16.Placeholder = "Numer rejestracyjny";
            this.txtNrrej_16.ScrollBars = ScrollBars.None;
            this.txtNrrej_16.SelectionLength = 0;
            this.txtNrrej_16.SelectionStart = 0;
            this.txtNrrej_16.Size = new System.Drawing.Size(452, 23);
            this.txtNrrej_16.TabIndex = 16;
            this.txtNrrej_16.TextAlign = HorizontalAlignment.Left;
            this.txtNrrej_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrrej_16_KeyPress);
            // 
            // txtKraj_16
            // 
            this.txtKraj_16.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtKraj_16.BorderStyle = BorderStyle.Fixed3D;
            this.txtKraj_16.FontPlaceholder = null;
            this.txtKraj_16.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKraj_16.Location = new System.Drawing.Point(541, 71);
            this.txtKraj_16.Mask = null;
            this.txtKraj_16.MaxLength = 50;
            this.txtKraj_16.Mulitiline = false;
            this.txtKraj_16.Name = "txtKraj_16";
            this.txtKraj_16.Placeholder = "Kraj";
            this.txtKraj_16.ScrollBars = ScrollBars.None;
            this.txtKraj_16.SelectionLength = 0;
            this.txtKraj_16.SelectionStart = 0;
            this.txtKraj_16.Size = new System.Drawing.Size(171, 23);
            this.txtKraj_16.TabIndex = 10;
            this.txtKraj_16.TextAlign = HorizontalAlignment.Left;
            this.txtKraj_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_16_KeyPress);
            // 
            // btPrzewonik
            // 
            this.btPrzewonik.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btPrzewonik.Location = new System.Drawing.Point(596, 17);
            this.btPrzewonik.Name = "btPrzewonik";
            this.btPrzewonik.Size = new System.Drawing.Size(116, 23);
            this.btPrzewonik.TabIndex = 4;
            this.btPrzewonik.Text = "Wstaw przewoźnika";
            this.btPrzewonik.UseVisualStyleBackColor = true;
            this.btPrzewonik.Click += new System.EventHandler(this.btPrzewonik_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 18);
            this.label13.TabIndex = 14;
            this.label13.Text = "Nazwa";
            this.label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNazwa_16
            // 
            this.txtNazwa_16.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtNazwa_16.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa_16.FontPlaceholder = null;
            this.txtNazwa_16.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNazwa_16.Location = new System.Drawing.Point(138, 19);
            this.txtNazwa_16.Mask = null;
            this.txtNazwa_16.MaxLength = 255;
            this.txtNazwa_16.Mulitiline = false;
            this.txtNazwa_16.Name = "txtNazwa_16";
            this.txtNazwa_16.Placeholder = "Nazwa";
            this.txtNazwa_16.ScrollBars = ScrollBars.None;
            this.txtNazwa_16.SelectionLength = 0;
            this.txtNazwa_16.SelectionStart = 0;
            this.txtNazwa_16.Size = new System.Drawing.Size(452, 23);
            this.txtNazwa_16.TabIndex = 6;
            this.txtNazwa_16.Tag = "";
            this.txtNazwa_16.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_16_KeyPress);
            // 
            // txtUlica_16
            // 
            this.txtUlica_16.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtUlica_16.BorderStyle = BorderStyle.Fixed3D;
            this.txtUlica_16.FontPlaceholder = null;
            this.txtUlica_16.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUlica_16.Location = new System.Drawing.Point(138, 45);
            this.txtUlica_16.Mask = null;
            this.txtUlica_16.MaxLength = 70;
            this.txtUlica_16.Mulitiline = false;
            this.txtUlica_16.Name = "txtUlica_16";
            this.txtUlica_16.Placeholder = "Ulica";
            this.txtUlica_16.ScrollBars = ScrollBars.None;
            this.txtUlica_16.SelectionLength = 0;
            this.txtUlica_16.SelectionStart = 0;
            this.txtUlica_16.Size = new System.Drawing.Size(452, 23);
            this.txtUlica_16.TabIndex = 7;
            this.txtUlica_16.TextAlign = HorizontalAlignment.Left;
            this.txtUlica_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUlica_16_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(50, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 18);
            this.label14.TabIndex = 15;
            this.label14.Text = "ul.";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKod_16
            // 
            this.txtKod_16.BorderStyle = BorderStyle.Fixed3D;
            this.txtKod_16.FontPlaceholder = null;
            this.txtKod_16.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKod_16.Location = new System.Drawing.Point(138, 71);
            this.txtKod_16.Mask = null;
            this.txtKod_16.MaxLength = 10;
            this.txtKod_16.Mulitiline = false;
            this.txtKod_16.Name = "txtKod_16";
            this.txtKod_16.Placeholder = "Kod pocztowy";
            this.txtKod_16.ScrollBars = ScrollBars.None;
            this.txtKod_16.SelectionLength = 0;
            this.txtKod_16.SelectionStart = 0;
            this.txtKod_16.Size = new System.Drawing.Size(80, 23);
            this.txtKod_16.TabIndex = 8;
            this.txtKod_16.TextAlign = HorizontalAlignment.Left;
            this.txtKod_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_16_KeyPress);
            // 
            // txtMiasto_16
            // 
            this.txtMiasto_16.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtMiasto_16.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiasto_16.FontPlaceholder = null;
            this.txtMiasto_16.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiasto_16.Location = new System.Drawing.Point(224, 71);
            this.txtMiasto_16.Mask = null;
            this.txtMiasto_16.MaxLength = 50;
            this.txtMiasto_16.Mulitiline = false;
            this.txtMiasto_16.Name = "txtMiasto_16";
            this.txtMiasto_16.Placeholder = "Miejscowość";
            this.txtMiasto_16.ScrollBars = ScrollBars.None;
            this.txtMiasto_16.SelectionLength = 0;
            this.txtMiasto_16.SelectionStart = 0;
            this.txtMiasto_16.Size = new System.Drawing.Size(308, 23);
            this.txtMiasto_16.TabIndex = 9;
            this.txtMiasto_16.TextAlign = HorizontalAlignment.Left;
            this.txtMiasto_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiasto_16_KeyPress);
            // 
            // btFirma3
            // 
            this.btFirma3.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btFirma3.Location = new System.Drawing.Point(596, 43);
            this.btFirma3.Name = "btFirma3";
            this.btFirma3.Size = new System.Drawing.Size(116, 23);
            this.btFirma3.TabIndex = 5;
            this.btFirma3.Text = "Nasze dane";
            this.btFirma3.Click += new System.EventHandler(this.btFirma3_Click);
            // 
            // gb15
            // 
            this.gb15.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb15.Controls.Add(this.label16);
            this.gb15.Controls.Add(this.txtZaplata_15);
            this.gb15.Location = new System.Drawing.Point(12, 917);
            this.gb15.Name = "gb15";
            this.gb15.Size = new System.Drawing.Size(719, 52);
            this.gb15.TabIndex = 14;
            this.gb15.TabStop = false;
            this.gb15.Text = "15 - Zapłata";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 18);
            this.label16.TabIndex = 16;
            this.label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtZaplata_15
            // 
            this.txtZaplata_15.BorderStyle = BorderStyle.Fixed3D;
            this.txtZaplata_15.FontPlaceholder = null;
            this.txtZaplata_15.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtZaplata_15.Location = new System.Drawing.Point(138, 19);
            this.txtZaplata_15.Mask = null;
            this.txtZaplata_15.MaxLength = 20;
            this.txtZaplata_15.Mulitiline = false;
            this.txtZaplata_15.Name = "txtZaplata_15";
            this.txtZaplata_15.Placeholder = "";
            this.txtZaplata_15.ScrollBars = ScrollBars.None;
            this.txtZaplata_15.SelectionLength = 0;
            this.txtZaplata_15.SelectionStart = 0;
            this.txtZaplata_15.Size = new System.Drawing.Size(80, 23);
            this.txtZaplata_15.TabIndex = 9;
            this.txtZaplata_15.TextAlign = HorizontalAlignment.Left;
            this.txtZaplata_15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZaplata_15_KeyPress);
            // 
            // gb14
            // 
            this.gb14.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb14.Controls.Add(this.rbZaplacone_14_2);
            this.gb14.Controls.Add(this.rbZaplacone_14);
            this.gb14.Controls.Add(this.label18);
            this.gb14.Controls.Add(this.txtPostanowienia_14);
            this.gb14.Location = new System.Drawing.Point(12, 857);
            this.gb14.Name = "gb14";
            this.gb14.Size = new System.Drawing.Size(719, 54);
            this.gb14.TabIndex = 13;
            this.gb14.TabStop = false;
            this.gb14.Text = "14 - Postanowienia odnośnie przewoźnego";
            // 
            // rbZaplacone_14_2
            // 
            this.rbZaplacone_14_2.AutoSize = true;
            this.rbZaplacone_14_2.Location = new System.Drawing.Point(602, 21);
            this.rbZaplacone_14_2.Name = "rbZaplacone_14_2";
            this.rbZaplacone_14_2.Size = new System.Drawing.Size(41, 19);
            this.rbZaplacone_14_2.TabIndex = 17;
            this.rbZaplacone_14_2.TabStop = true;
            this.rbZaplacone_14_2.Text = "nie";
            this.rbZaplacone_14_2.UseVisualStyleBackColor = true;
            // 
            // rbZaplacone_14
            // 
            this.rbZaplacone_14.AutoSize = true;
            this.rbZaplacone_14.Location = new System.Drawing.Point(548, 22);
            this.rbZaplacone_14.Name = "rbZaplacone_14";
            this.rbZaplacone_14.Size = new System.Drawing.Size(41, 19);
            this.rbZaplacone_14.TabIndex = 16;
            this.rbZaplacone_14.TabStop = true;
            this.rbZaplacone_14.Text = "tak";
            this.rbZaplacone_14.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(422, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(119, 23);
            this.label18.TabIndex = 15;
            this.label18.Text = "Przewoźne zapłacone";
            this.label18.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPostanowienia_14
            // 
            this.txtPostanowienia_14.BorderStyle = BorderStyle.Fixed3D;
            this.txtPostanowienia_14.FontPlaceholder = null;
            this.txtPostanowienia_14.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtPostanowienia_14.Location = new System.Drawing.Point(138, 19);
            this.txtPostanowienia_14.Mask = null;
            this.txtPostanowienia_14.MaxLength = 255;
            this.txtPostanowienia_14.Mulitiline = false;
            this.txtPostanowienia_14.Name = "txtPostanowienia_14";
            this.txtPostanowienia_14.Placeholder = "";
            this.txtPostanowienia_14.ScrollBars = ScrollBars.None;
            this.txtPostanowienia_14.SelectionLength = 0;
            this.txtPostanowienia_14.SelectionStart = 0;
            this.txtPostanowienia_14.Size = new System.Drawing.Size(278, 23);
            this.txtPostanowienia_14.TabIndex = 10;
            this.txtPostanowienia_14.TextAlign = HorizontalAlignment.Left;
            this.txtPostanowienia_14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostanowienia_14_KeyPress);
            // 
            // gb13
            // 
            this.gb13.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb13.Controls.Add(this.txtInstrukcja_13);
            this.gb13.Location = new System.Drawing.Point(12, 759);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(719, 92);
            this.gb13.TabIndex = 12;
            this.gb13.TabStop = false;
            this.gb13.Text = "13 - Instrukcje nadawcy";
            // 
            // txtInstrukcja_13
            // 
            this.txtInstrukcja_13.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtInstrukcja_13.Location = new System.Drawing.Point(138, 19);
            this.txtInstrukcja_13.Multiline = true;
            this.txtInstrukcja_13.Name = "txtInstrukcja_13";
            this.txtInstrukcja_13.Size = new System.Drawing.Size(574, 54);
            this.txtInstrukcja_13.TabIndex = 29;
            // 
            // gb10
            // 
            this.gb10.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb10.Controls.Add(this.label12);
            this.gb10.Controls.Add(this.txtAdr);
            this.gb10.Controls.Add(this.label11);
            this.gb10.Controls.Add(this.txtLitera);
            this.gb10.Controls.Add(this.label9);
            this.gb10.Controls.Add(this.txtLiczba);
            this.gb10.Controls.Add(this.label8);
            this.gb10.Controls.Add(this.txtKlasa);
            this.gb10.Location = new System.Drawing.Point(12, 702);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(719, 51);
            this.gb10.TabIndex = 11;
            this.gb10.TabStop = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(508, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 23);
            this.label12.TabIndex = 22;
            this.label12.Text = "ADR";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtAdr
            // 
            this.txtAdr.BorderStyle = BorderStyle.Fixed3D;
            this.txtAdr.FontPlaceholder = null;
            this.txtAdr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtAdr.Location = new System.Drawing.Point(564, 19);
            this.txtAdr.Mask = null;
            this.txtAdr.MaxLength = 20;
            this.txtAdr.Mulitiline = false;
            this.txtAdr.Name = "txtAdr";
            this.txtAdr.Placeholder = "ADR";
            this.txtAdr.ScrollBars = ScrollBars.None;
            this.txtAdr.SelectionLength = 0;
            this.txtAdr.SelectionStart = 0;
            this.txtAdr.Size = new System.Drawing.Size(80, 23);
            this.txtAdr.TabIndex = 21;
            this.txtAdr.TextAlign = HorizontalAlignment.Left;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(366, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 23);
            this.label11.TabIndex = 20;
            this.label11.Text = "Litera";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtLitera
            // 
            this.txtLitera.BorderStyle = BorderStyle.Fixed3D;
            this.txtLitera.FontPlaceholder = null;
            this.txtLitera.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtLitera.Location = new System.Drawing.Point(422, 19);
            this.txtLitera.Mask = null;
            this.txtLitera.MaxLength = 20;
            this.txtLitera.Mulitiline = false;
            this.txtLitera.Name = "txtLitera";
            this.txtLitera.Placeholder = "Litera";
            this.txtLitera.ScrollBars = ScrollBars.None;
            this.txtLitera.SelectionLength = 0;
            this.txtLitera.SelectionStart = 0;
            this.txtLitera.Size = new System.Drawing.Size(80, 23);
            this.txtLitera.TabIndex = 19;
            this.txtLitera.TextAlign = HorizontalAlignment.Left;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(224, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 23);
            this.label9.TabIndex = 18;
            this.label9.Text = "Liczba";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtLiczba
            // 
            this.txtLiczba.BorderStyle = BorderStyle.Fixed3D;
            this.txtLiczba.FontPlaceholder = null;
            this.txtLiczba.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtLiczba.Location = new System.Drawing.Point(280, 19);
            this.txtLiczba.Mask = null;
            this.txtLiczba.MaxLength = 20;
            this.txtLiczba.Mulitiline = false;
            this.txtLiczba.Name = "txtLiczba";
            this.txtLiczba.Placeholder = "Liczba";
            this.txtLiczba.ScrollBars = ScrollBars.None;
            this.txtLiczba.SelectionLength = 0;
            this.txtLiczba.SelectionStart = 0;
            this.txtLiczba.Size = new System.Drawing.Size(80, 23);
            this.txtLiczba.TabIndex = 17;
            this.txtLiczba.TextAlign = HorizontalAlignment.Left;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 23);
            this.label8.TabIndex = 16;
            this.label8.Text = "Klasa";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKlasa
            // 
            this.txtKlasa.BorderStyle = BorderStyle.Fixed3D;
            this.txtKlasa.FontPlaceholder = null;
            this.txtKlasa.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKlasa.Location = new System.Drawing.Point(138, 19);
            this.txtKlasa.Mask = null;
            this.txtKlasa.MaxLength = 20;
            this.txtKlasa.Mulitiline = false;
            this.txtKlasa.Name = "txtKlasa";
            this.txtKlasa.Placeholder = "Klasa";
            this.txtKlasa.ScrollBars = ScrollBars.None;
            this.txtKlasa.SelectionLength = 0;
            this.txtKlasa.SelectionStart = 0;
            this.txtKlasa.Size = new System.Drawing.Size(80, 23);
            this.txtKlasa.TabIndex = 9;
            this.txtKlasa.TextAlign = HorizontalAlignment.Left;
            this.txtKlasa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKlasa_KeyPress);
            // 
            // gb6
            // 
            this.gb6.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb6.Controls.Add(this.btUsun);
            this.gb6.Controls.Add(this.btZmien);
            this.gb6.Controls.Add(this.btDodaj);
            this.gb6.Controls.Add(this.Grid);
            this.gb6.Location = new System.Drawing.Point(12, 433);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(719, 263);
            this.gb6.TabIndex = 10;
            this.gb6.TabStop = false;
            this.gb6.Text = "6 - 12 Dane towaru";
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btUsun.Location = new System.Drawing.Point(168, 234);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 61;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btZmien
            // 
            this.btZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btZmien.Location = new System.Drawing.Point(87, 234);
            this.btZmien.Name = "btZmien";
            this.btZmien.Size = new System.Drawing.Size(75, 23);
            this.btZmien.TabIndex = 60;
            this.btZmien.Text = "Zmień (F4)";
            this.btZmien.Click += new System.EventHandler(this.btZmien_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btDodaj.Location = new System.Drawing.Point(6, 234);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 59;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colNazwa, this.colIlosc, this.colOpakowanie, this.colRodzaj, this.colNumer_stat, this.colWaga, this.colObjetosc });
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new System.Drawing.Point(6, 18);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(706, 210);
            this.Grid.TabIndex = 58;
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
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
            this.colNazwa.HeaderText = "Cechy i numery";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 150;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.NullValue = "0";
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 60;
            // 
            // colOpakowanie
            // 
            this.colOpakowanie.DataPropertyName = "opakowanie";
            this.colOpakowanie.HeaderText = "Sposób opak.";
            this.colOpakowanie.Name = "colOpakowanie";
            this.colOpakowanie.ReadOnly = true;
            // 
            // colRodzaj
            // 
            this.colRodzaj.DataPropertyName = "rodzaj";
            this.colRodzaj.HeaderText = "Rodzaj";
            this.colRodzaj.Name = "colRodzaj";
            this.colRodzaj.ReadOnly = true;
            // 
            // colNumer_stat
            // 
            this.colNumer_stat.DataPropertyName = "numer_stat";
            this.colNumer_stat.HeaderText = "Nr. stat.";
            this.colNumer_stat.Name = "colNumer_stat";
            this.colNumer_stat.ReadOnly = true;
            // 
            // colWaga
            // 
            this.colWaga.DataPropertyName = "waga";
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.colWaga.DefaultCellStyle = dataGridViewCellStyle3;
            this.colWaga.HeaderText = "W. brutto kg";
            this.colWaga.Name = "colWaga";
            this.colWaga.ReadOnly = true;
            this.colWaga.Width = 90;
            // 
            // colObjetosc
            // 
            this.colObjetosc.DataPropertyName = "objetosc";
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.colObjetosc.DefaultCellStyle = dataGridViewCellStyle4;
            this.colObjetosc.HeaderText = "Objętość w m3";
            this.colObjetosc.Name = "colObjetosc";
            this.colObjetosc.ReadOnly = true;
            this.colObjetosc.Width = 90;
            // 
            // gb5
            // 
            this.gb5.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb5.Controls.Add(this.txtDokumenty_5);
            this.gb5.Location = new System.Drawing.Point(12, 372);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(719, 55);
            this.gb5.TabIndex = 9;
            this.gb5.TabStop = false;
            this.gb5.Text = "5 - Załączone dokumenty";
            // 
            // txtDokumenty_5
            // 
            this.txtDokumenty_5.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtDokumenty_5.BorderStyle = BorderStyle.Fixed3D;
            this.txtDokumenty_5.FontPlaceholder = null;
            this.txtDokumenty_5.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtDokumenty_5.Location = new System.Drawing.Point(138, 19);
            this.txtDokumenty_5.Mask = null;
            this.txtDokumenty_5.MaxLength = 255;
            this.txtDokumenty_5.Mulitiline = false;
            this.txtDokumenty_5.Name = "txtDokumenty_5";
            this.txtDokumenty_5.Placeholder = "Dokumenty";
            this.txtDokumenty_5.ScrollBars = ScrollBars.None;
            this.txtDokumenty_5.SelectionLength = 0;
            this.txtDokumenty_5.SelectionStart = 0;
            this.txtDokumenty_5.Size = new System.Drawing.Size(574, 23);
            this.txtDokumenty_5.TabIndex = 10;
            this.txtDokumenty_5.TextAlign = HorizontalAlignment.Left;
            this.txtDokumenty_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDokumenty_5_KeyPress);
            // 
            // gb4
            // 
            this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb4.Controls.Add(this.txtData_4);
            this.gb4.Controls.Add(this.label7);
            this.gb4.Controls.Add(this.txtKraj_4);
            this.gb4.Controls.Add(this.txtMiejscowosc_4);
            this.gb4.Location = new System.Drawing.Point(12, 289);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(719, 77);
            this.gb4.TabIndex = 8;
            this.gb4.TabStop = false;
            this.gb4.Text = "4 - Miejsce i data załadowania";
            // 
            // txtData_4
            // 
            this.txtData_4.BorderStyle = BorderStyle.Fixed3D;
            this.txtData_4.FontPlaceholder = null;
            this.txtData_4.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtData_4.Location = new System.Drawing.Point(138, 45);
            this.txtData_4.Mask = null;
            this.txtData_4.MaxLength = 255;
            this.txtData_4.Mulitiline = false;
            this.txtData_4.Name = "txtData_4";
            this.txtData_4.Placeholder = "";
            this.txtData_4.ScrollBars = ScrollBars.None;
            this.txtData_4.SelectionLength = 0;
            this.txtData_4.SelectionStart = 0;
            this.txtData_4.Size = new System.Drawing.Size(78, 23);
            this.txtData_4.TabIndex = 16;
            this.txtData_4.Tag = "";
            this.txtData_4.TextAlign = HorizontalAlignment.Left;
            this.txtData_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtData_4_KeyPress);
            this.txtData_4.Leave += new System.EventHandler(this.txtData_4_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 23);
            this.label7.TabIndex = 15;
            this.label7.Text = "Data";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKraj_4
            // 
            this.txtKraj_4.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtKraj_4.BorderStyle = BorderStyle.Fixed3D;
            this.txtKraj_4.FontPlaceholder = null;
            this.txtKraj_4.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKraj_4.Location = new System.Drawing.Point(541, 19);
            this.txtKraj_4.Mask = null;
            this.txtKraj_4.MaxLength = 50;
            this.txtKraj_4.Mulitiline = false;
            this.txtKraj_4.Name = "txtKraj_4";
            this.txtKraj_4.Placeholder = "Kraj";
            this.txtKraj_4.ScrollBars = ScrollBars.None;
            this.txtKraj_4.SelectionLength = 0;
            this.txtKraj_4.SelectionStart = 0;
            this.txtKraj_4.Size = new System.Drawing.Size(171, 23);
            this.txtKraj_4.TabIndex = 10;
            this.txtKraj_4.TextAlign = HorizontalAlignment.Left;
            this.txtKraj_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_4_KeyPress);
            // 
            // txtMiejscowosc_4
            // 
            this.txtMiejscowosc_4.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.txtMiejscowosc_4.BorderStyle = BorderStyle.Fixed3D;
            this.txtMiejscowosc_4.FontPlaceholder = null;
            this.txtMiejscowosc_4.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiejscowosc_4.Location = new System.Drawing.Point(138, 19);
            this.txtMiejscowosc_4.Mask = null;
            this.txtMiejscowosc_4.MaxLength = 50;
            this.txtMiejscowosc_4.Mulitiline = false;
            this.txtMiejscowosc_4.Name = "txtMiejscowosc_4";
            this.txtMiejscowosc_4.Placeholder = "Miejscowość";
            this.txtMiejscowosc_4.ScrollBars = ScrollBars.None;
            this.txtMiejscowosc_4.SelectionLength = 0;
            this.txtMiejscowosc_4.SelectionStart = 0;
            this.txtMiejscowosc_4.Size = new System.Drawing.Size(394, 23);
            this.txtMiejscowosc_4.TabIndex = 9;
            this.txtMiejscowosc_4.TextAlign = HorizontalAlignment.Left;
            this.txtMiejscowosc_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiejscowosc_4_KeyPress);
            // 
            // gb3
            // 
            this.gb3.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb3.Controls.Add(this.txtKraj_3);
            this.gb3.Controls.Add(this.TxtMiejscowosc_3);
            this.gb3.Location = new System.Drawing.Point(12, 229);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(719, 54);
            this.gb3.TabIndex = 7;
            this.gb3.TabStop = false;
            this.gb3.Text = "3 - Miejsce przeznaczenia";
            // 
            // txtKraj_3
            // 
            this.txtKraj_3.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtKraj_3.BorderStyle = BorderStyle.Fixed3D;
            this.txtKraj_3.FontPlaceholder = null;
            this.txtKraj_3.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKraj_3.Location = new System.Drawing.Point(541, 19);
            this.txtKraj_3.Mask = null;
            this.txtKraj_3.MaxLength = 50;
            this.txtKraj_3.Mulitiline = false;
            this.txtKraj_3.Name = "txtKraj_3";
            this.txtKraj_3.Placeholder = "Kraj";
            this.txtKraj_3.ScrollBars = ScrollBars.None;
            this.txtKraj_3.SelectionLength = 0;
            this.txtKraj_3.SelectionStart = 0;
            this.txtKraj_3.Size = new System.Drawing.Size(171, 23);
            this.txtKraj_3.TabIndex = 10;
            this.txtKraj_3.TextAlign = HorizontalAlignment.Left;
            this.txtKraj_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_3_KeyPress);
            // 
            // TxtMiejscowosc_3
            // 
            this.TxtMiejscowosc_3.BorderStyle = BorderStyle.Fixed3D;
            this.TxtMiejscowosc_3.FontPlaceholder = null;
            this.TxtMiejscowosc_3.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtMiejscowosc_3.Location = new System.Drawing.Point(138, 19);
            this.TxtMiejscowosc_3.Mask = null;
            this.TxtMiejscowosc_3.MaxLength = 50;
            this.TxtMiejscowosc_3.Mulitiline = false;
            this.TxtMiejscowosc_3.Name = "TxtMiejscowosc_3";
            this.TxtMiejscowosc_3.Placeholder = "Miejscowość";
            this.TxtMiejscowosc_3.ScrollBars = ScrollBars.None;
            this.TxtMiejscowosc_3.SelectionLength = 0;
            this.TxtMiejscowosc_3.SelectionStart = 0;
            this.TxtMiejscowosc_3.Size = new System.Drawing.Size(254, 23);
            this.TxtMiejscowosc_3.TabIndex = 9;
            this.TxtMiejscowosc_3.TextAlign = HorizontalAlignment.Left;
            this.TxtMiejscowosc_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiejscowosc_3_KeyPress);
            // 
            // gb2
            // 
            this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb2.Controls.Add(this.TxtKraj_2);
            this.gb2.Controls.Add(this.BOdbiorca);
            this.gb2.Controls.Add(this.label5);
            this.gb2.Controls.Add(this.TxtNazwa_2);
            this.gb2.Controls.Add(this.TxtUlica_2);
            this.gb2.Controls.Add(this.label6);
            this.gb2.Controls.Add(this.TxtKod_2);
            this.gb2.Controls.Add(this.TxtMiasto_2);
            this.gb2.Controls.Add(this.btFirma2);
            this.gb2.Location = new System.Drawing.Point(12, 118);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(719, 105);
            this.gb2.TabIndex = 6;
            this.gb2.TabStop = false;
            this.gb2.Text = "2 - Obiorca";
            // 
            // TxtKraj_2
            // 
            this.TxtKraj_2.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.TxtKraj_2.BorderStyle = BorderStyle.Fixed3D;
            this.TxtKraj_2.FontPlaceholder = null;
            this.TxtKraj_2.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtKraj_2.Location = new System.Drawing.Point(541, 71);
            this.TxtKraj_2.Mask = null;
            this.TxtKraj_2.MaxLength = 50;
            this.TxtKraj_2.Mulitiline = false;
            this.TxtKraj_2.Name = "TxtKraj_2";
            this.TxtKraj_2.Placeholder = "Kraj";
            this.TxtKraj_2.ScrollBars = ScrollBars.None;
            this.TxtKraj_2.SelectionLength = 0;
            this.TxtKraj_2.SelectionStart = 0;
            this.TxtKraj_2.Size = new System.Drawing.Size(171, 23);
            this.TxtKraj_2.TabIndex = 10;
            this.TxtKraj_2.TextAlign = HorizontalAlignment.Left;
            this.TxtKraj_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKraj_2_KeyPress);
            // 
            // BOdbiorca
            // 
            this.BOdbiorca.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BOdbiorca.Location = new System.Drawing.Point(596, 17);
            this.BOdbiorca.Name = "BOdbiorca";
            this.BOdbiorca.Size = new System.Drawing.Size(116, 23);
            this.BOdbiorca.TabIndex = 4;
            this.BOdbiorca.Text = "Wstaw odbiorce";
            this.BOdbiorca.UseVisualStyleBackColor = true;
            this.BOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "Nazwa";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtNazwa_2
            // 
            this.TxtNazwa_2.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtNazwa_2.BorderStyle = BorderStyle.Fixed3D;
            this.TxtNazwa_2.FontPlaceholder = null;
            this.TxtNazwa_2.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtNazwa_2.Location = new System.Drawing.Point(138, 19);
            this.TxtNazwa_2.Mask = null;
            this.TxtNazwa_2.MaxLength = 255;
            this.TxtNazwa_2.Mulitiline = false;
            this.TxtNazwa_2.Name = "TxtNazwa_2";
            this.TxtNazwa_2.Placeholder = "Nazwa Odborcy";
            this.TxtNazwa_2.ScrollBars = ScrollBars.None;
            this.TxtNazwa_2.SelectionLength = 0;
            this.TxtNazwa_2.SelectionStart = 0;
            this.TxtNazwa_2.Size = new System.Drawing.Size(452, 23);
            this.TxtNazwa_2.TabIndex = 6;
            this.TxtNazwa_2.Tag = "";
            this.TxtNazwa_2.TextAlign = HorizontalAlignment.Left;
            this.TxtNazwa_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_2_KeyPress);
            // 
            // TxtUlica_2
            // 
            this.TxtUlica_2.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtUlica_2.BorderStyle = BorderStyle.Fixed3D;
            this.TxtUlica_2.FontPlaceholder = null;
            this.TxtUlica_2.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtUlica_2.Location = new System.Drawing.Point(138, 45);
            this.TxtUlica_2.Mask = null;
            this.TxtUlica_2.MaxLength = 70;
            this.TxtUlica_2.Mulitiline = false;
            this.TxtUlica_2.Name = "TxtUlica_2";
            this.TxtUlica_2.Placeholder = "Ulica";
            this.TxtUlica_2.ScrollBars = ScrollBars.None;
            this.TxtUlica_2.SelectionLength = 0;
            this.TxtUlica_2.SelectionStart = 0;
            this.TxtUlica_2.Size = new System.Drawing.Size(452, 23);
            this.TxtUlica_2.TabIndex = 7;
            this.TxtUlica_2.TextAlign = HorizontalAlignment.Left;
            this.TxtUlica_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUlica_2_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 23);
            this.label6.TabIndex = 15;
            this.label6.Text = "ul.";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtKod_2
            // 
            this.TxtKod_2.BorderStyle = BorderStyle.Fixed3D;
            this.TxtKod_2.FontPlaceholder = null;
            this.TxtKod_2.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtKod_2.Location = new System.Drawing.Point(138, 71);
            this.TxtKod_2.Mask = null;
            this.TxtKod_2.MaxLength = 10;
            this.TxtKod_2.Mulitiline = false;
            this.TxtKod_2.Name = "TxtKod_2";
            this.TxtKod_2.Placeholder = "Kod pocztowy";
            this.TxtKod_2.ScrollBars = ScrollBars.None;
            this.TxtKod_2.SelectionLength = 0;
            this.TxtKod_2.SelectionStart = 0;
            this.TxtKod_2.Size = new System.Drawing.Size(80, 23);
            this.TxtKod_2.TabIndex = 8;
            this.TxtKod_2.TextAlign = HorizontalAlignment.Left;
            this.TxtKod_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKod_2_KeyPress);
            // 
            // TxtMiasto_2
            // 
            this.TxtMiasto_2.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtMiasto_2.BorderStyle = BorderStyle.Fixed3D;
            this.TxtMiasto_2.FontPlaceholder = null;
            this.TxtMiasto_2.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtMiasto_2.Location = new System.Drawing.Point(224, 71);
            this.TxtMiasto_2.Mask = null;
            this.TxtMiasto_2.MaxLength = 50;
            this.TxtMiasto_2.Mulitiline = false;
            this.TxtMiasto_2.Name = "TxtMiasto_2";
            this.TxtMiasto_2.Placeholder = "Miejscowość";
            this.TxtMiasto_2.ScrollBars = ScrollBars.None;
            this.TxtMiasto_2.SelectionLength = 0;
            this.TxtMiasto_2.SelectionStart = 0;
            this.TxtMiasto_2.Size = new System.Drawing.Size(308, 23);
            this.TxtMiasto_2.TabIndex = 9;
            this.TxtMiasto_2.TextAlign = HorizontalAlignment.Left;
            this.TxtMiasto_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiasto_2_KeyPress);
            // 
            // btFirma2
            // 
            this.btFirma2.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btFirma2.Location = new System.Drawing.Point(596, 45);
            this.btFirma2.Name = "btFirma2";
            this.btFirma2.Size = new System.Drawing.Size(116, 23);
            this.btFirma2.TabIndex = 5;
            this.btFirma2.Text = "Nasze dane";
            this.btFirma2.Click += new System.EventHandler(this.btFirma2_Click);
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.gb1.Controls.Add(this.TxtKraj_1);
            this.gb1.Controls.Add(this.btNadawca);
            this.gb1.Controls.Add(this.Label1);
            this.gb1.Controls.Add(this.TxtNazwa_1);
            this.gb1.Controls.Add(this.TxtUlica_1);
            this.gb1.Controls.Add(this.Label4);
            this.gb1.Controls.Add(this.TxtKod_1);
            this.gb1.Controls.Add(this.TxtMiasto_1);
            this.gb1.Controls.Add(this.btFirma);
            this.gb1.Location = new System.Drawing.Point(12, 7);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(719, 105);
            this.gb1.TabIndex = 5;
            this.gb1.TabStop = false;
            this.gb1.Text = "1 - Nadawca";
            // 
            // TxtKraj_1
            // 
            this.TxtKraj_1.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.TxtKraj_1.BorderStyle = BorderStyle.Fixed3D;
            this.TxtKraj_1.FontPlaceholder = null;
            this.TxtKraj_1.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtKraj_1.Location = new System.Drawing.Point(541, 71);
            this.TxtKraj_1.Mask = null;
            this.TxtKraj_1.MaxLength = 50;
            this.TxtKraj_1.Mulitiline = false;
            this.TxtKraj_1.Name = "TxtKraj_1";
            this.TxtKraj_1.Placeholder = "Kraj";
            this.TxtKraj_1.ScrollBars = ScrollBars.None;
            this.TxtKraj_1.SelectionLength = 0;
            this.TxtKraj_1.SelectionStart = 0;
            this.TxtKraj_1.Size = new System.Drawing.Size(171, 23);
            this.TxtKraj_1.TabIndex = 10;
            this.TxtKraj_1.TextAlign = HorizontalAlignment.Left;
            this.TxtKraj_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKraj_1_KeyPress);
            // 
            // btNadawca
            // 
            this.btNadawca.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btNadawca.Location = new System.Drawing.Point(597, 19);
            this.btNadawca.Name = "btNadawca";
            this.btNadawca.Size = new System.Drawing.Size(116, 23);
            this.btNadawca.TabIndex = 4;
            this.btNadawca.Text = "Wstaw nadawce";
            this.btNadawca.UseVisualStyleBackColor = true;
            this.btNadawca.Click += new System.EventHandler(this.btNadawca_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(6, 19);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(126, 23);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Nazwa";
            this.Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtNazwa_1
            // 
            this.TxtNazwa_1.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtNazwa_1.BorderStyle = BorderStyle.Fixed3D;
            this.TxtNazwa_1.FontPlaceholder = null;
            this.TxtNazwa_1.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtNazwa_1.Location = new System.Drawing.Point(138, 19);
            this.TxtNazwa_1.Mask = null;
            this.TxtNazwa_1.MaxLength = 255;
            this.TxtNazwa_1.Mulitiline = false;
            this.TxtNazwa_1.Name = "TxtNazwa_1";
            this.TxtNazwa_1.Placeholder = "Nazwa Nadawcy";
            this.TxtNazwa_1.ScrollBars = ScrollBars.None;
            this.TxtNazwa_1.SelectionLength = 0;
            this.TxtNazwa_1.SelectionStart = 0;
            this.TxtNazwa_1.Size = new System.Drawing.Size(452, 23);
            this.TxtNazwa_1.TabIndex = 6;
            this.TxtNazwa_1.Tag = "";
            this.TxtNazwa_1.TextAlign = HorizontalAlignment.Left;
            this.TxtNazwa_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_1_KeyPress);
            // 
            // TxtUlica_1
            // 
            this.TxtUlica_1.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtUlica_1.BorderStyle = BorderStyle.Fixed3D;
            this.TxtUlica_1.FontPlaceholder = null;
            this.TxtUlica_1.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtUlica_1.Location = new System.Drawing.Point(138, 45);
            this.TxtUlica_1.Mask = null;
            this.TxtUlica_1.MaxLength = 70;
            this.TxtUlica_1.Mulitiline = false;
            this.TxtUlica_1.Name = "TxtUlica_1";
            this.TxtUlica_1.Placeholder = "Ulica";
            this.TxtUlica_1.ScrollBars = ScrollBars.None;
            this.TxtUlica_1.SelectionLength = 0;
            this.TxtUlica_1.SelectionStart = 0;
            this.TxtUlica_1.Size = new System.Drawing.Size(452, 23);
            this.TxtUlica_1.TabIndex = 7;
            this.TxtUlica_1.TextAlign = HorizontalAlignment.Left;
            this.TxtUlica_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUlica_1_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(50, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(82, 23);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "ul.";
            this.Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TxtKod_1
            // 
            this.TxtKod_1.BorderStyle = BorderStyle.Fixed3D;
            this.TxtKod_1.FontPlaceholder = null;
            this.TxtKod_1.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtKod_1.Location = new System.Drawing.Point(138, 71);
            this.TxtKod_1.Mask = null;
            this.TxtKod_1.MaxLength = 10;
            this.TxtKod_1.Mulitiline = false;
            this.TxtKod_1.Name = "TxtKod_1";
            this.TxtKod_1.Placeholder = "Kod pocztowy";
            this.TxtKod_1.ScrollBars = ScrollBars.None;
            this.TxtKod_1.SelectionLength = 0;
            this.TxtKod_1.SelectionStart = 0;
            this.TxtKod_1.Size = new System.Drawing.Size(80, 23);
            this.TxtKod_1.TabIndex = 8;
            this.TxtKod_1.TextAlign = HorizontalAlignment.Left;
            this.TxtKod_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKod_1_KeyPress);
            // 
            // TxtMiasto_1
            // 
            this.TxtMiasto_1.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.TxtMiasto_1.BorderStyle = BorderStyle.Fixed3D;
            this.TxtMiasto_1.FontPlaceholder = null;
            this.TxtMiasto_1.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.TxtMiasto_1.Location = new System.Drawing.Point(224, 71);
            this.TxtMiasto_1.Mask = null;
            this.TxtMiasto_1.MaxLength = 50;
            this.TxtMiasto_1.Mulitiline = false;
            this.TxtMiasto_1.Name = "TxtMiasto_1";
            this.TxtMiasto_1.Placeholder = "Miejscowość";
            this.TxtMiasto_1.ScrollBars = ScrollBars.None;
            this.TxtMiasto_1.SelectionLength = 0;
            this.TxtMiasto_1.SelectionStart = 0;
            this.TxtMiasto_1.Size = new System.Drawing.Size(308, 23);
            this.TxtMiasto_1.TabIndex = 9;
            this.TxtMiasto_1.TextAlign = HorizontalAlignment.Left;
            this.TxtMiasto_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiasto_1_KeyPress);
            // 
            // btFirma
            // 
            this.btFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btFirma.Location = new System.Drawing.Point(596, 45);
            this.btFirma.Name = "btFirma";
            this.btFirma.Size = new System.Drawing.Size(116, 23);
            this.btFirma.TabIndex = 5;
            this.btFirma.Text = "Nasze dane";
            this.btFirma.Click += new System.EventHandler(this.btFirma_Click);
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNr.Location = new System.Drawing.Point(39, 4);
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
            this.txtNr.Leave += new System.EventHandler(this.txtNr_Leave);
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatStyle = FlatStyle.Flat;
            this.btNotatka.Image = ((System.Drawing.Image)(resources.GetObject("btNotatka.Image")));
            this.btNotatka.Location = new System.Drawing.Point(563, 519);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(19, 24);
            this.btNotatka.TabIndex = 102;
            this.btNotatka.Tag = "";
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // fCMR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(756, 554);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.TxtWyst_21);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtMiejscowosc);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fCMR";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "List przewozowy CMR";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fCMR_FormClosed);
            this.Load += new System.EventHandler(this.fCMR_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fCMR_KeyDown);

            this.panel1.ResumeLayout(false);
            this.gb20.ResumeLayout(false);
            this.gb19.ResumeLayout(false);
            this.gb18.ResumeLayout(false);
            this.gb17.ResumeLayout(false);
            this.gb16.ResumeLayout(false);
            this.gb15.ResumeLayout(false);
            this.gb14.ResumeLayout(false);
            this.gb14.PerformLayout();
            this.gb13.ResumeLayout(false);
            this.gb13.PerformLayout();
            this.gb10.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.gb5.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
