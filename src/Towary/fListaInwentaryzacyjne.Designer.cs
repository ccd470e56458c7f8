using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    internal partial class fListaInwentaryzacyjne : Form
    {
        internal fListaInwentaryzacyjne()
        {
            InitializeComponent();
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
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
            btDodaj = new Button();
            btEdycja = new Button();
            btUsun = new Button();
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
            colData = new DataGridViewTextBoxColumn();
            colOpis = new DataGridViewTextBoxColumn();
            colZatwierdzony = new DataGridViewTextBoxColumn();
            mnuWydruki = new ContextMenuStrip(components);
            mnuInwentaryzacja = new ToolStripMenuItem();
            mnuSpisZNatury = new ToolStripMenuItem();
            mnuRemanent = new ToolStripMenuItem();
            mnuArkuszSpisu = new ToolStripMenuItem();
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
            ToolTip1.SetToolTip(btDodaj, "Dodaj inwentaryzację");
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
            ToolTip1.SetToolTip(btEdycja, "Edytuj inwentaryzację");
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
            ToolTip1.SetToolTip(btUsun, "Usuń inwentaryzację");
            btUsun.Click += new EventHandler(btUsun_Click);
            // 
            // btWydruki
            // 
            btWydruki.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btWydruki.ImageAlign = ContentAlignment.MiddleLeft;
            btWydruki.Location = new Point(3, 156);
            btWydruki.Name = "btWydruki";
            btWydruki.Size = new Size(120, 45);
            btWydruki.TabIndex = 4;
            btWydruki.Text = "Wydruki";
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
            spliter.Size = new Size(734, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btWydruki);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new Size(126, 461);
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
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colCzyNotatka, colData, colOpis, colZatwierdzony });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new Size(587, 411);
            Grid.TabIndex = 27;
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
            // colData
            // 
            colData.DataPropertyName = "data";
            colData.HeaderText = "Data";
            colData.Name = "colData";
            colData.ReadOnly = true;
            colData.Width = 90;
            // 
            // colOpis
            // 
            colOpis.DataPropertyName = "opis";
            colOpis.HeaderText = "Opis";
            colOpis.Name = "colOpis";
            colOpis.ReadOnly = true;
            colOpis.Width = 330;
            // 
            // colZatwierdzony
            // 
            colZatwierdzony.DataPropertyName = "zatwierdzony";
            colZatwierdzony.HeaderText = "Zatwierdzona";
            colZatwierdzony.Name = "colZatwierdzony";
            colZatwierdzony.ReadOnly = true;
            colZatwierdzony.Width = 90;
            // 
            // mnuWydruki
            // 
            mnuWydruki.Items.AddRange(new ToolStripItem[] { mnuInwentaryzacja, mnuSpisZNatury, mnuRemanent, mnuArkuszSpisu });
            mnuWydruki.Name = "mnuWydruki";
            // 
            // mnuInwentaryzacja
            // 
            mnuInwentaryzacja.Name = "mnuInwentaryzacja";
            mnuInwentaryzacja.Text = "Inwentaryzacja (różnice)";
            mnuInwentaryzacja.Click += new EventHandler(mnuInwentaryzacja_Click);
            // 
            // mnuSpisZNatury
            // 
            mnuSpisZNatury.Name = "mnuSpisZNatury";
            mnuSpisZNatury.Text = "Spis z natury";
            mnuSpisZNatury.Click += new EventHandler(mnuSpisZNatury_Click);
            // 
            // mnuRemanent
            // 
            mnuRemanent.Name = "mnuRemanent";
            mnuRemanent.Text = "Remanent";
            mnuRemanent.Click += new EventHandler(mnuRemanent_Click);
            // 
            // mnuArkuszSpisu
            // 
            mnuArkuszSpisu.Name = "mnuArkuszSpisu";
            mnuArkuszSpisu.Text = "Arkusz spisu z natury";
            mnuArkuszSpisu.Click += new EventHandler(mnuArkuszSpisu_Click);
            // 
            // mnuNotatka
            // 
            mnuNotatka.Name = "mnuNotatka";
            mnuNotatka.Text = "Notatka";
            mnuNotatka.Click += new EventHandler(mnuNotatka_Click);
            // 
            // mnuKontekstowe
            // 
            mnuKontekstowe.Items.AddRange(new ToolStripItem[] { mnuNotatka });
            mnuKontekstowe.Name = "mnuKontekstowe";
            // 
            // fListaInwentaryzacyjne
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(734, 461);
            Controls.Add(spliter);
            Icon = Properties.Resources.a2;
            MinimumSize = new Size(424, 200);
            Name = "fListaInwentaryzacyjne";
            StartPosition = FormStartPosition.Manual;
            Text = "Lista inwentaryzacji";
            FormClosed += new FormClosedEventHandler(fListaInwentaryzacyjne_FormClosed);
            Load += new EventHandler(fListaInwentaryzacyjne_Load);
            KeyDown += new KeyEventHandler(fListaInwentaryzacyjne_KeyDown);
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
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colOpis;
        private DataGridViewTextBoxColumn colZatwierdzony;
        private ContextMenuStrip mnuWydruki;
        private ToolStripMenuItem mnuInwentaryzacja;
        private ToolStripMenuItem mnuSpisZNatury;
        private ToolStripMenuItem mnuRemanent;
        private ToolStripMenuItem mnuArkuszSpisu;
        private ContextMenuStrip mnuKontekstowe;
        private ToolStripMenuItem mnuNotatka;
        private IContainer components;
        #endregion
    }
}
