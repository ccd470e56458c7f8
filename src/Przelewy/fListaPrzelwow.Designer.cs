using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using static System.Collections.Specialized.BitVector32;


namespace ZaldeVel.Przelewy
{
    internal partial class fListaPrzelwow : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btWydruki;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Button btEdycja;
        internal System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.SplitContainer spliter;
        private System.Windows.Forms.Panel panelPrzyciski;
        private System.Windows.Forms.Button btMinMax;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox lbSzukaj;
        internal System.Windows.Forms.Timer czas;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRachunek;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeklaracja;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOkres;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdentyfikator;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTytulem;
        private System.Windows.Forms.Button btReload;
        private System.Windows.Forms.Timer timer1;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaPrzelwow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            btWydruki = new System.Windows.Forms.Button();
            btWydruki.Click += new System.EventHandler(btWydruki_Click);
            btWydruki.MouseDown += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseDown);
            btWydruki.MouseUp += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseUp);
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            btEdycja = new System.Windows.Forms.Button();
            btEdycja.Click += new System.EventHandler(btEdycja_Click);
            btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseDown);
            btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseUp);
            btDodaj = new System.Windows.Forms.Button();
            btDodaj.Click += new System.EventHandler(btDodaj_Click);
            btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseDown);
            btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseUp);
            btUsun = new System.Windows.Forms.Button();
            btUsun.Click += new System.EventHandler(btUsun_Click);
            btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(btUsun_MouseDown);
            btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(btUsun_MouseUp);
            btMinMax = new System.Windows.Forms.Button();
            btMinMax.Click += new System.EventHandler(btMinMax_Click);
            btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseDown);
            btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseUp);
            btReload = new Button();
            btReload.Click += new System.EventHandler(btReload_Click);
            spliter = new System.Windows.Forms.SplitContainer();
            panelPrzyciski = new System.Windows.Forms.Panel();
            Grid = new System.Windows.Forms.DataGridView();
            Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(Grid_Scroll);
            Grid.DoubleClick += new System.EventHandler(Grid_DoubleClick);
            Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
            colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRachunek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDeklaracja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colOkres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIdentyfikator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTytulem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Label1 = new System.Windows.Forms.Label();
            lbSzukaj = new System.Windows.Forms.TextBox();
            lbSzukaj.Enter += new System.EventHandler(lbSzukaj_Enter);
            lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyDown);
            lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyUp);
            lbSzukaj.Leave += new System.EventHandler(lbSzukaj_Leave);
            czas = new System.Windows.Forms.Timer(components);
            czas.Tick += new System.EventHandler(czas_Tick);
            timer1 = new System.Windows.Forms.Timer(components);
            timer1.Tick += new System.EventHandler(timer1_Tick);
            ((System.ComponentModel.ISupportInitialize)spliter).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            panelPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
            this.SuspendLayout();
            // 
            // btWydruki
            // 
            btWydruki.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btWydruki.Image = (Image)(resources.GetObject("btWydruki.Image"));
            btWydruki.ImageAlign = ContentAlignment.MiddleLeft;
            btWydruki.Location = new System.Drawing.Point(3, 156);
            btWydruki.Name = "btWydruki";
            btWydruki.Size = new System.Drawing.Size(120, 45);
            btWydruki.TabIndex = 12;
            btWydruki.Text = "Wydruki (F12)";
            btWydruki.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ToolTip1
            // 
            ToolTip1.ShowAlways = true;
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.Image = (Image)(resources.GetObject("btEdycja.Image"));
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new System.Drawing.Point(3, 54);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new System.Drawing.Size(120, 45);
            btEdycja.TabIndex = 10;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj przelew");
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.Image = (Image)(resources.GetObject("btDodaj.Image"));
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new System.Drawing.Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new System.Drawing.Size(120, 45);
            btDodaj.TabIndex = 9;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj nowy przelew");
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.Image = (Image)(resources.GetObject("btUsun.Image"));
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new System.Drawing.Point(3, 105);
            btUsun.Name = "btUsun";
            btUsun.Size = new System.Drawing.Size(120, 45);
            btUsun.TabIndex = 11;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany przelew");
            // 
            // btMinMax
            // 
            btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btMinMax.BackgroundImage = (Image)(resources.GetObject("btMinMax.BackgroundImage"));
            btMinMax.BackgroundImageLayout = ImageLayout.Center;
            btMinMax.Location = new System.Drawing.Point(96, 435);
            btMinMax.Name = "btMinMax";
            btMinMax.Size = new System.Drawing.Size(27, 23);
            btMinMax.TabIndex = 22;
            ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            btMinMax.UseVisualStyleBackColor = true;
            // 
            // btReload
            // 
            btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            btReload.BackgroundImageLayout = ImageLayout.Center;
            btReload.Location = new Point(274, 9);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 34;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            // 
            // spliter
            // 
            spliter.Dock = DockStyle.Fill;
            spliter.FixedPanel = FixedPanel.Panel1;
            spliter.IsSplitterFixed = true;
            spliter.Location = new System.Drawing.Point(0, 0);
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
            spliter.Panel2.Controls.Add(lbSzukaj);
            spliter.Size = new System.Drawing.Size(704, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btWydruki);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Controls.Add(btMinMax);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new System.Drawing.Size(126, 461);
            panelPrzyciski.TabIndex = 23;
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.BackgroundColor = SystemColors.Control;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colData, colNazwa, colRachunek, colDeklaracja, colNr, colKwota, colRodzaj, colSymbol, colOkres, colIdentyfikator, colTytulem });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = SystemColors.ControlLight;
            Grid.Location = new System.Drawing.Point(8, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new System.Drawing.Size(557, 411);
            Grid.TabIndex = 28;
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.MinimumWidth = 2;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 2;
            // 
            // colData
            // 
            colData.DataPropertyName = "data";
            colData.HeaderText = "Data";
            colData.Name = "colData";
            colData.ReadOnly = true;
            colData.Width = 80;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            colNazwa.Width = 200;
            // 
            // colRachunek
            // 
            colRachunek.DataPropertyName = "rachunek";
            colRachunek.HeaderText = "Nr rachunku odbiorcy";
            colRachunek.Name = "colRachunek";
            colRachunek.ReadOnly = true;
            colRachunek.Width = 150;
            // 
            // colDeklaracja
            // 
            colDeklaracja.DataPropertyName = "deklaracja";
            colDeklaracja.HeaderText = "Deklaracja";
            colDeklaracja.Name = "colDeklaracja";
            colDeklaracja.ReadOnly = true;
            colDeklaracja.Width = 60;
            // 
            // colNr
            // 
            colNr.DataPropertyName = "nr";
            colNr.HeaderText = "NR";
            colNr.Name = "colNr";
            colNr.ReadOnly = true;
            colNr.Width = 30;
            // 
            // colKwota
            // 
            colKwota.DataPropertyName = "kwota";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            colKwota.DefaultCellStyle = dataGridViewCellStyle2;
            colKwota.HeaderText = "Kwota";
            colKwota.Name = "colKwota";
            colKwota.ReadOnly = true;
            colKwota.Width = 80;
            // 
            // colRodzaj
            // 
            colRodzaj.DataPropertyName = "przelew2";
            colRodzaj.HeaderText = "Rodzaj";
            colRodzaj.Name = "colRodzaj";
            colRodzaj.ReadOnly = true;
            colRodzaj.Width = 60;
            // 
            // colSymbol
            // 
            colSymbol.DataPropertyName = "symbol";
            colSymbol.HeaderText = "Symbol";
            colSymbol.Name = "colSymbol";
            colSymbol.ReadOnly = true;
            colSymbol.Width = 60;
            // 
            // colOkres
            // 
            colOkres.DataPropertyName = "okres";
            colOkres.HeaderText = "Okres";
            colOkres.Name = "colOkres";
            colOkres.ReadOnly = true;
            colOkres.Width = 50;
            // 
            // colIdentyfikator
            // 
            colIdentyfikator.DataPropertyName = "identyfikator";
            colIdentyfikator.HeaderText = "Identyfikator";
            colIdentyfikator.Name = "colIdentyfikator";
            colIdentyfikator.ReadOnly = true;
            // 
            // colTytulem
            // 
            colTytulem.DataPropertyName = "tytulem";
            colTytulem.HeaderText = "Tytułem";
            colTytulem.Name = "colTytulem";
            colTytulem.ReadOnly = true;
            // 
            // Label1
            // 
            Label1.Location = new System.Drawing.Point(5, 9);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(44, 23);
            Label1.TabIndex = 27;
            Label1.Text = "Szukaj";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSzukaj
            // 
            lbSzukaj.Location = new System.Drawing.Point(55, 9);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new System.Drawing.Size(213, 23);
            lbSzukaj.TabIndex = 26;
            // 
            // czas
            // 
            czas.Interval = 10000;
            // 
            // timer1
            // 
            timer1.Interval = 10000;
            // 
            // fListaPrzelwow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(704, 461);
            Controls.Add(spliter);
            Icon = Properties.Resources.a2;
            Name = "fListaPrzelwow";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Przelwy / wplaty";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(fListaPrzelwow_FormClosed);
            Activated += new System.EventHandler(fListaPrzelwow_Activated);
            Load += new System.EventHandler(fListaPrzelwow_Load);
            KeyPress += new KeyPressEventHandler(fListaPrzelwow_KeyPress);
            KeyDown += new System.Windows.Forms.KeyEventHandler(fListaPrzelwow_KeyDown);
            Paint += new System.Windows.Forms.PaintEventHandler(fListaPrzelwow_Paint);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spliter).EndInit();
            spliter.ResumeLayout(false);
            panelPrzyciski.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
