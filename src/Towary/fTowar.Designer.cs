using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    internal partial class fTowar : Form
    {
        internal fTowar()
        {
            InitializeComponent();
            WczytajStawkiVat();
            cbRodzaj.SelectedIndex = 0;
            cbGtu.SelectedIndex = 0;
            KeyPreview = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblKod = new Label();
            txtKod = new TextBox();
            lblEan = new Label();
            txtEan = new TextBox();
            lblNazwa = new Label();
            txtNazwa = new TextBox();
            lblJm = new Label();
            txtJm = new TextBox();
            lblRodzaj = new Label();
            cbRodzaj = new ComboBox();
            lblVat = new Label();
            cbVat = new ComboBox();
            lblPkwiu = new Label();
            txtPkwiu = new TextBox();
            lblNetto = new Label();
            lblBrutto = new Label();
            lblCena = new Label();
            txtCena = new TextBox();
            txtCenaB = new TextBox();
            lblCena2 = new Label();
            txtCena2 = new TextBox();
            txtCenaB2 = new TextBox();
            lblCena3 = new Label();
            txtCena3 = new TextBox();
            txtCenaB3 = new TextBox();
            lblCena4 = new Label();
            txtCena4 = new TextBox();
            txtCenaB4 = new TextBox();
            lblCenaZakupu = new Label();
            txtCenaZakupu = new TextBox();
            lblStan = new Label();
            txtStan = new TextBox();
            lblGtu = new Label();
            cbGtu = new ComboBox();
            cbPodzielnaPlatnosc = new CheckBox();
            cbKosztowy = new CheckBox();
            cbPolowaVat = new CheckBox();
            btZapisz = new Button();
            btAnuluj = new Button();
            SuspendLayout();
            // 
            // lblKod
            // 
            lblKod.Location = new Point(10, 12);
            lblKod.Size = new Size(110, 23);
            lblKod.Text = "Kod";
            lblKod.TextAlign = ContentAlignment.MiddleRight;
            lblKod.Name = "lblKod";
            lblKod.TabIndex = 0;
            // 
            // txtKod
            // 
            txtKod.Location = new Point(125, 12);
            txtKod.Size = new Size(180, 23);
            txtKod.MaxLength = 30;
            txtKod.Name = "txtKod";
            txtKod.TabIndex = 1;
            // 
            // lblEan
            // 
            lblEan.Location = new Point(310, 12);
            lblEan.Size = new Size(60, 23);
            lblEan.Text = "EAN";
            lblEan.TextAlign = ContentAlignment.MiddleRight;
            lblEan.Name = "lblEan";
            lblEan.TabIndex = 2;
            // 
            // txtEan
            // 
            txtEan.Location = new Point(375, 12);
            txtEan.Size = new Size(180, 23);
            txtEan.MaxLength = 50;
            txtEan.Name = "txtEan";
            txtEan.TabIndex = 3;
            // 
            // lblNazwa
            // 
            lblNazwa.Location = new Point(10, 42);
            lblNazwa.Size = new Size(110, 23);
            lblNazwa.Text = "Nazwa";
            lblNazwa.TextAlign = ContentAlignment.MiddleRight;
            lblNazwa.Name = "lblNazwa";
            lblNazwa.TabIndex = 4;
            // 
            // txtNazwa
            // 
            txtNazwa.Location = new Point(125, 42);
            txtNazwa.Size = new Size(430, 23);
            txtNazwa.Leave += new EventHandler(txtNazwa_Leave);
            txtNazwa.Name = "txtNazwa";
            txtNazwa.TabIndex = 5;
            // 
            // lblJm
            // 
            lblJm.Location = new Point(10, 72);
            lblJm.Size = new Size(110, 23);
            lblJm.Text = "J.m.";
            lblJm.TextAlign = ContentAlignment.MiddleRight;
            lblJm.Name = "lblJm";
            lblJm.TabIndex = 6;
            // 
            // txtJm
            // 
            txtJm.Location = new Point(125, 72);
            txtJm.Size = new Size(80, 23);
            txtJm.MaxLength = 15;
            txtJm.Name = "txtJm";
            txtJm.TabIndex = 7;
            // 
            // lblRodzaj
            // 
            lblRodzaj.Location = new Point(210, 72);
            lblRodzaj.Size = new Size(60, 23);
            lblRodzaj.Text = "Rodzaj";
            lblRodzaj.TextAlign = ContentAlignment.MiddleRight;
            lblRodzaj.Name = "lblRodzaj";
            lblRodzaj.TabIndex = 8;
            // 
            // cbRodzaj
            // 
            cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRodzaj.Location = new Point(275, 72);
            cbRodzaj.Size = new Size(110, 23);
            cbRodzaj.Items.AddRange(new object[] { "Towar", "Usługa" });
            cbRodzaj.Name = "cbRodzaj";
            cbRodzaj.TabIndex = 9;
            // 
            // lblVat
            // 
            lblVat.Location = new Point(10, 102);
            lblVat.Size = new Size(110, 23);
            lblVat.Text = "Stawka VAT";
            lblVat.TextAlign = ContentAlignment.MiddleRight;
            lblVat.Name = "lblVat";
            lblVat.TabIndex = 10;
            // 
            // cbVat
            // 
            cbVat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVat.Location = new Point(125, 102);
            cbVat.Size = new Size(80, 23);
            cbVat.SelectedIndexChanged += new EventHandler(cbVat_SelectedIndexChanged);
            cbVat.Name = "cbVat";
            cbVat.TabIndex = 11;
            // 
            // lblPkwiu
            // 
            lblPkwiu.Location = new Point(210, 102);
            lblPkwiu.Size = new Size(60, 23);
            lblPkwiu.Text = "PKWiU";
            lblPkwiu.TextAlign = ContentAlignment.MiddleRight;
            lblPkwiu.Name = "lblPkwiu";
            lblPkwiu.TabIndex = 12;
            // 
            // txtPkwiu
            // 
            txtPkwiu.Location = new Point(275, 102);
            txtPkwiu.Size = new Size(110, 23);
            txtPkwiu.MaxLength = 30;
            txtPkwiu.Name = "txtPkwiu";
            txtPkwiu.TabIndex = 13;
            // 
            // lblNetto
            // 
            lblNetto.Location = new Point(125, 138);
            lblNetto.Size = new Size(100, 23);
            lblNetto.Text = "Netto";
            lblNetto.TextAlign = ContentAlignment.MiddleLeft;
            lblNetto.Name = "lblNetto";
            lblNetto.TabIndex = 14;
            // 
            // lblBrutto
            // 
            lblBrutto.Location = new Point(235, 138);
            lblBrutto.Size = new Size(100, 23);
            lblBrutto.Text = "Brutto";
            lblBrutto.TextAlign = ContentAlignment.MiddleLeft;
            lblBrutto.Name = "lblBrutto";
            lblBrutto.TabIndex = 15;
            // 
            // lblCena
            // 
            lblCena.Location = new Point(10, 162);
            lblCena.Size = new Size(110, 23);
            lblCena.Text = "Cena A";
            lblCena.TextAlign = ContentAlignment.MiddleRight;
            lblCena.Name = "lblCena";
            lblCena.TabIndex = 16;
            // 
            // txtCena
            // 
            txtCena.Location = new Point(125, 162);
            txtCena.Size = new Size(100, 23);
            txtCena.TextAlign = HorizontalAlignment.Right;
            txtCena.TextChanged += new EventHandler(txtCena_TextChanged);
            txtCena.Name = "txtCena";
            txtCena.TabIndex = 17;
            // 
            // txtCenaB
            // 
            txtCenaB.Location = new Point(235, 162);
            txtCenaB.Size = new Size(100, 23);
            txtCenaB.TextAlign = HorizontalAlignment.Right;
            txtCenaB.TextChanged += new EventHandler(txtCenaB_TextChanged);
            txtCenaB.Name = "txtCenaB";
            txtCenaB.TabIndex = 18;
            // 
            // lblCena2
            // 
            lblCena2.Location = new Point(10, 192);
            lblCena2.Size = new Size(110, 23);
            lblCena2.Text = "Cena B";
            lblCena2.TextAlign = ContentAlignment.MiddleRight;
            lblCena2.Name = "lblCena2";
            lblCena2.TabIndex = 19;
            // 
            // txtCena2
            // 
            txtCena2.Location = new Point(125, 192);
            txtCena2.Size = new Size(100, 23);
            txtCena2.TextAlign = HorizontalAlignment.Right;
            txtCena2.TextChanged += new EventHandler(txtCena_TextChanged);
            txtCena2.Name = "txtCena2";
            txtCena2.TabIndex = 20;
            // 
            // txtCenaB2
            // 
            txtCenaB2.Location = new Point(235, 192);
            txtCenaB2.Size = new Size(100, 23);
            txtCenaB2.TextAlign = HorizontalAlignment.Right;
            txtCenaB2.TextChanged += new EventHandler(txtCenaB_TextChanged);
            txtCenaB2.Name = "txtCenaB2";
            txtCenaB2.TabIndex = 21;
            // 
            // lblCena3
            // 
            lblCena3.Location = new Point(10, 222);
            lblCena3.Size = new Size(110, 23);
            lblCena3.Text = "Cena C";
            lblCena3.TextAlign = ContentAlignment.MiddleRight;
            lblCena3.Name = "lblCena3";
            lblCena3.TabIndex = 22;
            // 
            // txtCena3
            // 
            txtCena3.Location = new Point(125, 222);
            txtCena3.Size = new Size(100, 23);
            txtCena3.TextAlign = HorizontalAlignment.Right;
            txtCena3.TextChanged += new EventHandler(txtCena_TextChanged);
            txtCena3.Name = "txtCena3";
            txtCena3.TabIndex = 23;
            // 
            // txtCenaB3
            // 
            txtCenaB3.Location = new Point(235, 222);
            txtCenaB3.Size = new Size(100, 23);
            txtCenaB3.TextAlign = HorizontalAlignment.Right;
            txtCenaB3.TextChanged += new EventHandler(txtCenaB_TextChanged);
            txtCenaB3.Name = "txtCenaB3";
            txtCenaB3.TabIndex = 24;
            // 
            // lblCena4
            // 
            lblCena4.Location = new Point(10, 252);
            lblCena4.Size = new Size(110, 23);
            lblCena4.Text = "Cena D";
            lblCena4.TextAlign = ContentAlignment.MiddleRight;
            lblCena4.Name = "lblCena4";
            lblCena4.TabIndex = 25;
            // 
            // txtCena4
            // 
            txtCena4.Location = new Point(125, 252);
            txtCena4.Size = new Size(100, 23);
            txtCena4.TextAlign = HorizontalAlignment.Right;
            txtCena4.TextChanged += new EventHandler(txtCena_TextChanged);
            txtCena4.Name = "txtCena4";
            txtCena4.TabIndex = 26;
            // 
            // txtCenaB4
            // 
            txtCenaB4.Location = new Point(235, 252);
            txtCenaB4.Size = new Size(100, 23);
            txtCenaB4.TextAlign = HorizontalAlignment.Right;
            txtCenaB4.TextChanged += new EventHandler(txtCenaB_TextChanged);
            txtCenaB4.Name = "txtCenaB4";
            txtCenaB4.TabIndex = 27;
            // 
            // lblCenaZakupu
            // 
            lblCenaZakupu.Location = new Point(10, 282);
            lblCenaZakupu.Size = new Size(110, 23);
            lblCenaZakupu.Text = "Cena zakupu";
            lblCenaZakupu.TextAlign = ContentAlignment.MiddleRight;
            lblCenaZakupu.Name = "lblCenaZakupu";
            lblCenaZakupu.TabIndex = 28;
            // 
            // txtCenaZakupu
            // 
            txtCenaZakupu.Location = new Point(125, 282);
            txtCenaZakupu.Size = new Size(100, 23);
            txtCenaZakupu.ReadOnly = true;
            txtCenaZakupu.TextAlign = HorizontalAlignment.Right;
            txtCenaZakupu.Name = "txtCenaZakupu";
            txtCenaZakupu.TabIndex = 29;
            // 
            // lblStan
            // 
            lblStan.Location = new Point(235, 282);
            lblStan.Size = new Size(60, 23);
            lblStan.Text = "Stan";
            lblStan.TextAlign = ContentAlignment.MiddleRight;
            lblStan.Name = "lblStan";
            lblStan.TabIndex = 30;
            // 
            // txtStan
            // 
            txtStan.Location = new Point(300, 282);
            txtStan.Size = new Size(85, 23);
            txtStan.TextAlign = HorizontalAlignment.Right;
            txtStan.Name = "txtStan";
            txtStan.TabIndex = 31;
            // 
            // lblGtu
            // 
            lblGtu.Location = new Point(10, 312);
            lblGtu.Size = new Size(110, 23);
            lblGtu.Text = "GTU";
            lblGtu.TextAlign = ContentAlignment.MiddleRight;
            lblGtu.Name = "lblGtu";
            lblGtu.TabIndex = 32;
            // 
            // cbGtu
            // 
            cbGtu.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGtu.Location = new Point(125, 312);
            cbGtu.Size = new Size(100, 23);
            cbGtu.Items.AddRange(new object[] { "brak", "GTU_01", "GTU_02", "GTU_03", "GTU_04", "GTU_05", "GTU_06", "GTU_07", "GTU_08", "GTU_09", "GTU_10", "GTU_11", "GTU_12", "GTU_13" });
            cbGtu.Name = "cbGtu";
            cbGtu.TabIndex = 33;
            // 
            // cbPodzielnaPlatnosc
            // 
            cbPodzielnaPlatnosc.Location = new Point(125, 342);
            cbPodzielnaPlatnosc.Size = new Size(250, 23);
            cbPodzielnaPlatnosc.Text = "Mechanizm podzielonej płatności";
            cbPodzielnaPlatnosc.UseVisualStyleBackColor = true;
            cbPodzielnaPlatnosc.Name = "cbPodzielnaPlatnosc";
            cbPodzielnaPlatnosc.TabIndex = 34;
            // 
            // cbKosztowy
            // 
            cbKosztowy.Location = new Point(125, 368);
            cbKosztowy.Size = new Size(120, 23);
            cbKosztowy.Text = "Kosztowy";
            cbKosztowy.UseVisualStyleBackColor = true;
            cbKosztowy.Name = "cbKosztowy";
            cbKosztowy.TabIndex = 35;
            // 
            // cbPolowaVat
            // 
            cbPolowaVat.Location = new Point(250, 368);
            cbPolowaVat.Size = new Size(120, 23);
            cbPolowaVat.Text = "50% VAT";
            cbPolowaVat.UseVisualStyleBackColor = true;
            cbPolowaVat.Name = "cbPolowaVat";
            cbPolowaVat.TabIndex = 36;
            // 
            // btZapisz
            // 
            btZapisz.Location = new Point(350, 404);
            btZapisz.Size = new Size(100, 30);
            btZapisz.Text = "Zapisz";
            btZapisz.UseVisualStyleBackColor = true;
            btZapisz.Click += new EventHandler(btZapisz_Click);
            btZapisz.Name = "btZapisz";
            btZapisz.TabIndex = 37;
            // 
            // btAnuluj
            // 
            btAnuluj.Location = new Point(455, 404);
            btAnuluj.Size = new Size(100, 30);
            btAnuluj.Text = "Anuluj";
            btAnuluj.UseVisualStyleBackColor = true;
            btAnuluj.Click += new EventHandler(btAnuluj_Click);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.TabIndex = 38;
            // 
            // fTowar
            // 
            AcceptButton = btZapisz;
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btAnuluj;
            ClientSize = new Size(570, 446);
            Controls.Add(lblKod);
            Controls.Add(txtKod);
            Controls.Add(lblEan);
            Controls.Add(txtEan);
            Controls.Add(lblNazwa);
            Controls.Add(txtNazwa);
            Controls.Add(lblJm);
            Controls.Add(txtJm);
            Controls.Add(lblRodzaj);
            Controls.Add(cbRodzaj);
            Controls.Add(lblVat);
            Controls.Add(cbVat);
            Controls.Add(lblPkwiu);
            Controls.Add(txtPkwiu);
            Controls.Add(lblNetto);
            Controls.Add(lblBrutto);
            Controls.Add(lblCena);
            Controls.Add(txtCena);
            Controls.Add(txtCenaB);
            Controls.Add(lblCena2);
            Controls.Add(txtCena2);
            Controls.Add(txtCenaB2);
            Controls.Add(lblCena3);
            Controls.Add(txtCena3);
            Controls.Add(txtCenaB3);
            Controls.Add(lblCena4);
            Controls.Add(txtCena4);
            Controls.Add(txtCenaB4);
            Controls.Add(lblCenaZakupu);
            Controls.Add(txtCenaZakupu);
            Controls.Add(lblStan);
            Controls.Add(txtStan);
            Controls.Add(lblGtu);
            Controls.Add(cbGtu);
            Controls.Add(cbPodzielnaPlatnosc);
            Controls.Add(cbKosztowy);
            Controls.Add(cbPolowaVat);
            Controls.Add(btZapisz);
            Controls.Add(btAnuluj);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Properties.Resources.a2;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fTowar";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Towar";
            FormClosed += new FormClosedEventHandler(fTowar_FormClosed);
            Load += new EventHandler(fTowar_Load);
            KeyDown += new KeyEventHandler(fTowar_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }

        #region "Variables"
        private Label lblKod;
        private TextBox txtKod;
        private Label lblEan;
        private TextBox txtEan;
        private Label lblNazwa;
        private TextBox txtNazwa;
        private Label lblJm;
        private TextBox txtJm;
        private Label lblRodzaj;
        private ComboBox cbRodzaj;
        private Label lblVat;
        private ComboBox cbVat;
        private Label lblPkwiu;
        private TextBox txtPkwiu;
        private Label lblNetto;
        private Label lblBrutto;
        private Label lblCena;
        private TextBox txtCena;
        private TextBox txtCenaB;
        private Label lblCena2;
        private TextBox txtCena2;
        private TextBox txtCenaB2;
        private Label lblCena3;
        private TextBox txtCena3;
        private TextBox txtCenaB3;
        private Label lblCena4;
        private TextBox txtCena4;
        private TextBox txtCenaB4;
        private Label lblCenaZakupu;
        private TextBox txtCenaZakupu;
        private Label lblStan;
        private TextBox txtStan;
        private Label lblGtu;
        private ComboBox cbGtu;
        private CheckBox cbPodzielnaPlatnosc;
        private CheckBox cbKosztowy;
        private CheckBox cbPolowaVat;
        private Button btZapisz;
        private Button btAnuluj;
        private IContainer components;
        #endregion
    }
}
