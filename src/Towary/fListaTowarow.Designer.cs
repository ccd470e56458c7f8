using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    internal partial class fListaTowarow : Form
    {
        internal fListaTowarow()
        {
            InitializeComponent();
            KeyPreview = true;
        }

        /// <summary>
        /// Lista z cenami z cennika kontrahenta ("0".."3"; "-1" to cennik domyślny).
        /// </summary>
        internal fListaTowarow(string DomyslnyCennik) : this()
        {
            mDomyslnyCennik = string.IsNullOrEmpty(DomyslnyCennik) ? "-1" : DomyslnyCennik;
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
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
            btDodaj = new Button();
            btEdycja = new Button();
            btUsun = new Button();
            btUzyj = new Button();
            btWydruki = new Button();
            ToolTip1 = new ToolTip(components);
            btReload = new Button();
            Label1 = new Label();
            txtSzukaj = new TextBox();
            spliter = new SplitContainer();
            panelPrzyciski = new Panel();
            Grid = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colCzyNotatka = new DataGridViewTextBoxColumn();
            colKod = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colCzyNota = new DataGridViewImageColumn();
            colJm = new DataGridViewTextBoxColumn();
            colCena = new DataGridViewTextBoxColumn();
            colCenaB = new DataGridViewTextBoxColumn();
            colVat = new DataGridViewTextBoxColumn();
            colStan = new DataGridViewTextBoxColumn();
            colEan = new DataGridViewTextBoxColumn();
            colPkwiu = new DataGridViewTextBoxColumn();
            timer1 = new Timer(components);
            mnuWydruki = new ContextMenuStrip(components);
            mnuCennik = new ToolStripMenuItem();
            mnuStanIlosciowy = new ToolStripMenuItem();
            mnuObroty = new ToolStripMenuItem();
            mnuSprzedazTowarow = new ToolStripMenuItem();
            mnuZakupTowarow = new ToolStripMenuItem();
            mnuZyski = new ToolStripMenuItem();
            mnuWykresObrotow = new ToolStripMenuItem();
            mnuKontekstowe = new ContextMenuStrip(components);
            mnuNotatka = new ToolStripMenuItem();
            ( (ISupportInitialize)spliter ).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            panelPrzyciski.SuspendLayout();
            ( (ISupportInitialize)Grid ).BeginInit();
            mnuWydruki.SuspendLayout();
            mnuKontekstowe.SuspendLayout();
            SuspendLayout();
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(120, 45);
            btDodaj.TabIndex = 1;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj towar");
            btDodaj.Click += new EventHandler(btDodaj_Click);
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new Point(3, 54);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(120, 45);
            btEdycja.TabIndex = 2;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj towar");
            btEdycja.Click += new EventHandler(btEdycja_Click);
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new Point(3, 105);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(120, 45);
            btUsun.TabIndex = 3;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń towar");
            btUsun.Click += new EventHandler(btUsun_Click);
            // 
            // btUzyj
            // 
            btUzyj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUzyj.ImageAlign = ContentAlignment.MiddleLeft;
            btUzyj.Location = new Point(3, 156);
            btUzyj.Name = "btUzyj";
            btUzyj.Size = new Size(120, 45);
            btUzyj.TabIndex = 4;
            btUzyj.Text = "Użyj (F3)";
            btUzyj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUzyj, "Użyj wybranego towaru");
            btUzyj.Visible = false;
            btUzyj.Click += new EventHandler(btUzyj_Click);
            // 
            // btWydruki
            // 
            btWydruki.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btWydruki.ImageAlign = ContentAlignment.MiddleLeft;
            btWydruki.Location = new Point(3, 207);
            btWydruki.Name = "btWydruki";
            btWydruki.Size = new Size(120, 45);
            btWydruki.TabIndex = 5;
            btWydruki.Text = "Wydruki (F12)";
            btWydruki.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btWydruki, "Wydruki");
            btWydruki.Click += new EventHandler(btWydruki_Click);
            // 
            // ToolTip1
            // 
            ToolTip1.ShowAlways = true;
            // 
            // btReload
            // 
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            btReload.Location = new Point(274, 9);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 34;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            btReload.Click += new EventHandler(btReload_Click);
            // 
            // Label1
            // 
            Label1.Location = new Point(5, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(44, 23);
            Label1.TabIndex = 24;
            Label1.Text = "Szukaj";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSzukaj
            // 
            txtSzukaj.Location = new Point(55, 9);
            txtSzukaj.Name = "txtSzukaj";
            txtSzukaj.Size = new Size(213, 23);
            txtSzukaj.TabIndex = 0;
            txtSzukaj.TextChanged += new EventHandler(txtSzukaj_TextChanged);
            txtSzukaj.KeyDown += new KeyEventHandler(txtSzukaj_KeyDown);
            // 
            // spliter
            // 
            spliter.Dock = DockStyle.Fill;
            spliter.FixedPanel = FixedPanel.Panel1;
            spliter.IsSplitterFixed = true;
            spliter.Location = new Point(0, 0);
            spliter.Name = "spliter";
            // 
            // spliter.Panel1
            // 
            spliter.Panel1.Controls.Add(panelPrzyciski);
            // 
            // spliter.Panel2
            // 
            spliter.Panel2.Controls.Add(btReload);
            spliter.Panel2.Controls.Add(Grid);
            spliter.Panel2.Controls.Add(Label1);
            spliter.Panel2.Controls.Add(txtSzukaj);
            spliter.Size = new Size(934, 521);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btWydruki);
            panelPrzyciski.Controls.Add(btUzyj);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new Size(126, 521);
            panelPrzyciski.TabIndex = 23;
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.AutoGenerateColumns = false;
            Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ( (byte)238 ));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colCzyNotatka, colKod, colNazwa, colCzyNota, colJm, colCena, colCenaB, colVat, colStan, colEan, colPkwiu });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new Size(787, 471);
            Grid.TabIndex = 27;
            Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            Grid.DoubleClick += new EventHandler(Grid_DoubleClick);
            Grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
            // 
            // DataGridViewCellStyle2
            // 
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle2.Format = "N2";
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 50;
            // 
            // colCzyNotatka
            // 
            colCzyNotatka.DataPropertyName = "czynotatka";
            colCzyNotatka.HeaderText = "czynotatka";
            colCzyNotatka.Name = "colCzyNotatka";
            colCzyNotatka.ReadOnly = true;
            colCzyNotatka.Visible = false;
            colCzyNotatka.Width = 20;
            // 
            // colKod
            // 
            colKod.DataPropertyName = "kod";
            colKod.HeaderText = "Kod";
            colKod.Name = "colKod";
            colKod.ReadOnly = true;
            colKod.Width = 90;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            colNazwa.Width = 250;
            // 
            // colCzyNota
            // 
            colCzyNota.DataPropertyName = "czynota";
            colCzyNota.HeaderText = "";
            colCzyNota.Name = "colCzyNota";
            colCzyNota.ReadOnly = true;
            colCzyNota.Width = 24;
            // 
            // colJm
            // 
            colJm.DataPropertyName = "jm";
            colJm.HeaderText = "J.m.";
            colJm.Name = "colJm";
            colJm.ReadOnly = true;
            colJm.Width = 50;
            // 
            // colCena
            // 
            colCena.DataPropertyName = "cenan";
            colCena.DefaultCellStyle = DataGridViewCellStyle2;
            colCena.HeaderText = "Cena netto";
            colCena.Name = "colCena";
            colCena.ReadOnly = true;
            colCena.Width = 85;
            // 
            // colCenaB
            // 
            colCenaB.DataPropertyName = "cenabr";
            colCenaB.DefaultCellStyle = DataGridViewCellStyle2;
            colCenaB.HeaderText = "Cena brutto";
            colCenaB.Name = "colCenaB";
            colCenaB.ReadOnly = true;
            colCenaB.Width = 85;
            // 
            // colVat
            // 
            colVat.DataPropertyName = "vat";
            colVat.HeaderText = "VAT";
            colVat.Name = "colVat";
            colVat.ReadOnly = true;
            colVat.Width = 50;
            // 
            // colStan
            // 
            colStan.DataPropertyName = "stan";
            colStan.DefaultCellStyle = DataGridViewCellStyle2;
            colStan.HeaderText = "Stan";
            colStan.Name = "colStan";
            colStan.ReadOnly = true;
            colStan.Width = 70;
            // 
            // colEan
            // 
            colEan.DataPropertyName = "ean";
            colEan.HeaderText = "EAN";
            colEan.Name = "colEan";
            colEan.ReadOnly = true;
            colEan.Width = 110;
            // 
            // colPkwiu
            // 
            colPkwiu.DataPropertyName = "pkwiu";
            colPkwiu.HeaderText = "PKWiU";
            colPkwiu.Name = "colPkwiu";
            colPkwiu.ReadOnly = true;
            colPkwiu.Width = 80;
            // 
            // timer1
            // 
            timer1.Interval = 10000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // mnuWydruki
            // 
            mnuWydruki.Items.AddRange(new ToolStripItem[] { mnuCennik, mnuStanIlosciowy, mnuObroty, mnuSprzedazTowarow, mnuZakupTowarow, mnuZyski, mnuWykresObrotow });
            mnuWydruki.Name = "mnuWydruki";
            // 
            // mnuCennik
            // 
            mnuCennik.Name = "mnuCennik";
            mnuCennik.Text = "Cennik";
            mnuCennik.Click += new EventHandler(mnuCennik_Click);
            // 
            // mnuStanIlosciowy
            // 
            mnuStanIlosciowy.Name = "mnuStanIlosciowy";
            mnuStanIlosciowy.Text = "Stan ilościowy";
            mnuStanIlosciowy.Click += new EventHandler(mnuStanIlosciowy_Click);
            // 
            // mnuObroty
            // 
            mnuObroty.Name = "mnuObroty";
            mnuObroty.Text = "Obroty towarów za okres";
            mnuObroty.Click += new EventHandler(mnuObroty_Click);
            // 
            // mnuSprzedazTowarow
            // 
            mnuSprzedazTowarow.Name = "mnuSprzedazTowarow";
            mnuSprzedazTowarow.Text = "Sprzedaż towarów";
            mnuSprzedazTowarow.Click += new EventHandler(mnuSprzedazTowarow_Click);
            // 
            // mnuZakupTowarow
            // 
            mnuZakupTowarow.Name = "mnuZakupTowarow";
            mnuZakupTowarow.Text = "Zakup towarów";
            mnuZakupTowarow.Click += new EventHandler(mnuZakupTowarow_Click);
            // 
            // mnuZyski
            // 
            mnuZyski.Name = "mnuZyski";
            mnuZyski.Text = "Zyski na towarach";
            mnuZyski.Click += new EventHandler(mnuZyski_Click);
            // 
            // mnuWykresObrotow
            // 
            mnuWykresObrotow.Name = "mnuWykresObrotow";
            mnuWykresObrotow.Text = "Wykres obrotów towaru";
            mnuWykresObrotow.Click += new EventHandler(mnuWykresObrotow_Click);
            // 
            // mnuKontekstowe
            // 
            mnuKontekstowe.Items.AddRange(new ToolStripItem[] { mnuNotatka });
            mnuKontekstowe.Name = "mnuKontekstowe";
            // 
            // mnuNotatka
            // 
            mnuNotatka.Name = "mnuNotatka";
            mnuNotatka.Text = "Notatka";
            mnuNotatka.Click += new EventHandler(mnuNotatka_Click);
            // 
            // fListaTowarow
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(934, 521);
            Controls.Add(spliter);
            Icon = Properties.Resources.a2;
            MinimumSize = new Size(424, 200);
            Name = "fListaTowarow";
            StartPosition = FormStartPosition.Manual;
            Text = "Lista towarów";
            FormClosed += new FormClosedEventHandler(fListaTowarow_FormClosed);
            Load += new EventHandler(fListaTowarow_Load);
            VisibleChanged += new EventHandler(fListaTowarow_VisibleChanged);
            KeyDown += new KeyEventHandler(fListaTowarow_KeyDown);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ( (ISupportInitialize)spliter ).EndInit();
            spliter.ResumeLayout(false);
            panelPrzyciski.ResumeLayout(false);
            ( (ISupportInitialize)Grid ).EndInit();
            mnuWydruki.ResumeLayout(false);
            mnuKontekstowe.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region "Variables"
        private Button btDodaj;
        private Button btEdycja;
        private Button btUsun;
        private Button btUzyj;
        private Button btWydruki;
        private ToolTip ToolTip1;
        private Button btReload;
        private Label Label1;
        private TextBox txtSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private DataGridView Grid;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colCzyNotatka;
        private DataGridViewTextBoxColumn colKod;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colJm;
        private DataGridViewTextBoxColumn colCena;
        private DataGridViewTextBoxColumn colCenaB;
        private DataGridViewTextBoxColumn colVat;
        private DataGridViewTextBoxColumn colStan;
        private DataGridViewTextBoxColumn colEan;
        private DataGridViewTextBoxColumn colPkwiu;
        private Timer timer1;
        private ContextMenuStrip mnuWydruki;
        private ToolStripMenuItem mnuCennik;
        private ToolStripMenuItem mnuStanIlosciowy;
        private ToolStripMenuItem mnuObroty;
        private ToolStripMenuItem mnuSprzedazTowarow;
        private ToolStripMenuItem mnuZakupTowarow;
        private ToolStripMenuItem mnuZyski;
        private ToolStripMenuItem mnuWykresObrotow;
        private ContextMenuStrip mnuKontekstowe;
        private ToolStripMenuItem mnuNotatka;
        private IContainer components;
        #endregion
    }
}
