namespace ZaldeVel.Finanse
{
    internal partial class fListaFinanse
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.btNotatka = new System.Windows.Forms.Button();
            this.btRaportKasowy = new System.Windows.Forms.Button();
            this.btPlatnosci = new System.Windows.Forms.Button();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoRozliczenia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.panelFiltr = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.cbTyp = new System.Windows.Forms.ComboBox();
            this.txtOd = new TextBoxPlaceholder();
            this.txtDo = new TextBoxPlaceholder();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.menuDodaj = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuPlatnosci = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPlatnosciWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlatnosciKasa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlatnosciBank = new System.Windows.Forms.ToolStripMenuItem();
            this.czas = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.panelFiltr.SuspendLayout();
            this.menuPlatnosci.SuspendLayout();
            this.SuspendLayout();
            // 
            // btDodaj
            // 
            this.btDodaj.Location = new System.Drawing.Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(120, 45);
            this.btDodaj.TabIndex = 0;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btEdycja
            // 
            this.btEdycja.Location = new System.Drawing.Point(3, 51);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new System.Drawing.Size(120, 45);
            this.btEdycja.TabIndex = 1;
            this.btEdycja.Text = "Edycja (F4)";
            this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
            // 
            // btUsun
            // 
            this.btUsun.Location = new System.Drawing.Point(3, 99);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(120, 45);
            this.btUsun.TabIndex = 2;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btNotatka
            // 
            this.btNotatka.Location = new System.Drawing.Point(3, 147);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(120, 45);
            this.btNotatka.TabIndex = 3;
            this.btNotatka.Text = "Notatka";
            this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
            // 
            // btRaportKasowy
            // 
            this.btRaportKasowy.Location = new System.Drawing.Point(3, 195);
            this.btRaportKasowy.Name = "btRaportKasowy";
            this.btRaportKasowy.Size = new System.Drawing.Size(120, 45);
            this.btRaportKasowy.TabIndex = 4;
            this.btRaportKasowy.Text = "Raport kasowy";
            this.btRaportKasowy.Click += new System.EventHandler(this.btRaportKasowy_Click);
            // 
            // btPlatnosci
            // 
            this.btPlatnosci.Location = new System.Drawing.Point(3, 243);
            this.btPlatnosci.Name = "btPlatnosci";
            this.btPlatnosci.Size = new System.Drawing.Size(120, 45);
            this.btPlatnosci.TabIndex = 5;
            this.btPlatnosci.Text = "Płatności";
            this.btPlatnosci.Click += new System.EventHandler(this.btPlatnosci_Click);
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btNotatka);
            this.panelPrzyciski.Controls.Add(this.btRaportKasowy);
            this.panelPrzyciski.Controls.Add(this.btPlatnosci);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(126, 450);
            this.panelPrzyciski.TabIndex = 2;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Width = 50;
            this.colId.Visible = false;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Numer";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 140;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 90;
            this.colData.DefaultCellStyle.Format = "d";
            // 
            // colKontrahent
            // 
            this.colKontrahent.DataPropertyName = "kontrahent";
            this.colKontrahent.HeaderText = "Kontrahent";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.ReadOnly = true;
            this.colKontrahent.Width = 260;
            // 
            // colKwota
            // 
            this.colKwota.DataPropertyName = "kwota";
            this.colKwota.HeaderText = "Kwota";
            this.colKwota.Name = "colKwota";
            this.colKwota.ReadOnly = true;
            this.colKwota.Width = 100;
            this.colKwota.DefaultCellStyle.Format = "N2";
            this.colKwota.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // colDoRozliczenia
            // 
            this.colDoRozliczenia.DataPropertyName = "dorozliczenia";
            this.colDoRozliczenia.HeaderText = "Do rozliczenia";
            this.colDoRozliczenia.Name = "colDoRozliczenia";
            this.colDoRozliczenia.ReadOnly = true;
            this.colDoRozliczenia.Width = 100;
            this.colDoRozliczenia.DefaultCellStyle.Format = "N2";
            this.colDoRozliczenia.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colData,
            this.colKontrahent,
            this.colKwota,
            this.colDoRozliczenia});
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.TabIndex = 0;
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(3, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(40, 23);
            this.Label1.Text = "Typ";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTyp
            // 
            this.cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTyp.Location = new System.Drawing.Point(49, 8);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(200, 23);
            this.cbTyp.TabIndex = 1;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(255, 8);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(60, 23);
            this.Label2.Text = "Od - do";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOd
            // 
            this.txtOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOd.FontPlaceholder = null;
            this.txtOd.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOd.Location = new System.Drawing.Point(321, 8);
            this.txtOd.Mask = null;
            this.txtOd.MaxLength = 10;
            this.txtOd.Mulitiline = false;
            this.txtOd.Name = "txtOd";
            this.txtOd.Placeholder = "Data";
            this.txtOd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOd.SelectionLength = 0;
            this.txtOd.SelectionStart = 0;
            this.txtOd.Size = new System.Drawing.Size(106, 23);
            this.txtOd.TabIndex = 2;
            this.txtOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtDo
            // 
            this.txtDo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDo.FontPlaceholder = null;
            this.txtDo.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtDo.Location = new System.Drawing.Point(433, 8);
            this.txtDo.Mask = null;
            this.txtDo.MaxLength = 10;
            this.txtDo.Mulitiline = false;
            this.txtDo.Name = "txtDo";
            this.txtDo.Placeholder = "Data";
            this.txtDo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDo.SelectionLength = 0;
            this.txtDo.SelectionStart = 0;
            this.txtDo.Size = new System.Drawing.Size(106, 23);
            this.txtDo.TabIndex = 3;
            this.txtDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // btOdswiez
            // 
            this.btOdswiez.Location = new System.Drawing.Point(545, 7);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(90, 25);
            this.btOdswiez.TabIndex = 4;
            this.btOdswiez.Text = "Pokaż (F5)";
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // panelFiltr
            // 
            this.panelFiltr.Controls.Add(this.btOdswiez);
            this.panelFiltr.Controls.Add(this.txtDo);
            this.panelFiltr.Controls.Add(this.txtOd);
            this.panelFiltr.Controls.Add(this.Label2);
            this.panelFiltr.Controls.Add(this.cbTyp);
            this.panelFiltr.Controls.Add(this.Label1);
            this.panelFiltr.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltr.Name = "panelFiltr";
            this.panelFiltr.Size = new System.Drawing.Size(800, 40);
            this.panelFiltr.TabIndex = 1;
            // 
            // menuDodaj
            // 
            this.menuDodaj.Name = "menuDodaj";
            // 
            // menuPlatnosci
            // 
            this.menuPlatnosci.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlatnosciWszystkie,
            this.mnuPlatnosciKasa,
            this.mnuPlatnosciBank});
            this.menuPlatnosci.Name = "menuPlatnosci";
            this.mnuPlatnosciWszystkie.Name = "mnuPlatnosciWszystkie";
            this.mnuPlatnosciWszystkie.Text = "Wszystkie płatności";
            this.mnuPlatnosciWszystkie.Click += new System.EventHandler(this.mnuPlatnosciWszystkie_Click);
            this.mnuPlatnosciKasa.Name = "mnuPlatnosciKasa";
            this.mnuPlatnosciKasa.Text = "Płatności kasa";
            this.mnuPlatnosciKasa.Click += new System.EventHandler(this.mnuPlatnosciKasa_Click);
            this.mnuPlatnosciBank.Name = "mnuPlatnosciBank";
            this.mnuPlatnosciBank.Text = "Płatności bank";
            this.mnuPlatnosciBank.Click += new System.EventHandler(this.mnuPlatnosciBank_Click);
            // 
            // czas
            // 
            this.czas.Interval = 5000;
            this.czas.Tick += new System.EventHandler(this.czas_Tick);
            // 
            // fListaFinanse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(926, 450);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.panelFiltr);
            this.Controls.Add(this.panelPrzyciski);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.KeyPreview = true;
            this.Name = "fListaFinanse";
            this.Text = "Dokumenty finansowe";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fListaFinanse_FormClosed);
            this.Load += new System.EventHandler(this.fListaFinanse_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaFinanse_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelFiltr.ResumeLayout(false);
            this.menuPlatnosci.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.Button btEdycja;
        internal System.Windows.Forms.Button btUsun;
        internal System.Windows.Forms.Button btNotatka;
        internal System.Windows.Forms.Button btRaportKasowy;
        internal System.Windows.Forms.Button btPlatnosci;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoRozliczenia;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.Panel panelPrzyciski;
        private System.Windows.Forms.Panel panelFiltr;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cbTyp;
        internal TextBoxPlaceholder txtOd;
        internal TextBoxPlaceholder txtDo;
        internal System.Windows.Forms.Button btOdswiez;
        private System.Windows.Forms.ContextMenuStrip menuDodaj;
        private System.Windows.Forms.ContextMenuStrip menuPlatnosci;
        private System.Windows.Forms.ToolStripMenuItem mnuPlatnosciWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnuPlatnosciKasa;
        private System.Windows.Forms.ToolStripMenuItem mnuPlatnosciBank;
        internal System.Windows.Forms.Timer czas;
    }
}
