using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    internal partial class fInwentaryzacja : Form
    {
        internal fInwentaryzacja()
        {
            InitializeComponent();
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
            lblData = new Label();
            dtpData = new DateTimePicker();
            lblOpis = new Label();
            txtOpis = new TextBox();
            cbZatwierdzony = new CheckBox();
            btDodajTowar = new Button();
            btWszystkie = new Button();
            btUsunPozycje = new Button();
            btZapisz = new Button();
            btAnuluj = new Button();
            Grid = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colIdTow = new DataGridViewTextBoxColumn();
            colIndeks = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colJm = new DataGridViewTextBoxColumn();
            colStan = new DataGridViewTextBoxColumn();
            colIlosc = new DataGridViewTextBoxColumn();
            colCena = new DataGridViewTextBoxColumn();
            colWartosc = new DataGridViewTextBoxColumn();
            ( (ISupportInitialize)Grid ).BeginInit();
            SuspendLayout();
            // 
            // lblData
            // 
            lblData.Location = new Point(10, 12);
            lblData.Size = new Size(60, 23);
            lblData.Text = "Data";
            lblData.TextAlign = ContentAlignment.MiddleRight;
            lblData.Name = "lblData";
            lblData.TabIndex = 0;
            // 
            // dtpData
            // 
            dtpData.Format = DateTimePickerFormat.Short;
            dtpData.Location = new Point(75, 12);
            dtpData.Size = new Size(110, 23);
            dtpData.Name = "dtpData";
            dtpData.TabIndex = 1;
            // 
            // lblOpis
            // 
            lblOpis.Location = new Point(190, 12);
            lblOpis.Size = new Size(50, 23);
            lblOpis.Text = "Opis";
            lblOpis.TextAlign = ContentAlignment.MiddleRight;
            lblOpis.Name = "lblOpis";
            lblOpis.TabIndex = 2;
            // 
            // txtOpis
            // 
            txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOpis.Location = new Point(245, 12);
            txtOpis.MaxLength = 255;
            txtOpis.Size = new Size(360, 23);
            txtOpis.Name = "txtOpis";
            txtOpis.TabIndex = 3;
            // 
            // cbZatwierdzony
            // 
            cbZatwierdzony.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbZatwierdzony.Location = new Point(615, 12);
            cbZatwierdzony.Size = new Size(120, 23);
            cbZatwierdzony.Text = "Zatwierdzona";
            cbZatwierdzony.UseVisualStyleBackColor = true;
            cbZatwierdzony.Name = "cbZatwierdzony";
            cbZatwierdzony.TabIndex = 4;
            // 
            // btDodajTowar
            // 
            btDodajTowar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btDodajTowar.Location = new Point(10, 418);
            btDodajTowar.Size = new Size(120, 30);
            btDodajTowar.Text = "Dodaj towar";
            btDodajTowar.UseVisualStyleBackColor = true;
            btDodajTowar.Click += new EventHandler(btDodajTowar_Click);
            btDodajTowar.Name = "btDodajTowar";
            btDodajTowar.TabIndex = 5;
            // 
            // btWszystkie
            // 
            btWszystkie.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btWszystkie.Location = new Point(135, 418);
            btWszystkie.Size = new Size(150, 30);
            btWszystkie.Text = "Dodaj wszystkie towary";
            btWszystkie.UseVisualStyleBackColor = true;
            btWszystkie.Click += new EventHandler(btWszystkie_Click);
            btWszystkie.Name = "btWszystkie";
            btWszystkie.TabIndex = 6;
            // 
            // btUsunPozycje
            // 
            btUsunPozycje.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btUsunPozycje.Location = new Point(290, 418);
            btUsunPozycje.Size = new Size(120, 30);
            btUsunPozycje.Text = "Usuń pozycję";
            btUsunPozycje.UseVisualStyleBackColor = true;
            btUsunPozycje.Click += new EventHandler(btUsunPozycje_Click);
            btUsunPozycje.Name = "btUsunPozycje";
            btUsunPozycje.TabIndex = 7;
            // 
            // btZapisz
            // 
            btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btZapisz.Location = new Point(530, 418);
            btZapisz.Size = new Size(100, 30);
            btZapisz.Text = "Zapisz";
            btZapisz.UseVisualStyleBackColor = true;
            btZapisz.Click += new EventHandler(btZapisz_Click);
            btZapisz.Name = "btZapisz";
            btZapisz.TabIndex = 8;
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAnuluj.Location = new Point(635, 418);
            btAnuluj.Size = new Size(100, 30);
            btAnuluj.Text = "Anuluj";
            btAnuluj.UseVisualStyleBackColor = true;
            btAnuluj.Click += new EventHandler(btAnuluj_Click);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.TabIndex = 9;
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.AutoGenerateColumns = false;
            Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colIdTow, colIndeks, colNazwa, colJm, colStan, colIlosc, colCena, colWartosc });
            Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            Grid.Location = new Point(10, 45);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.RowHeadersVisible = false;
            Grid.Size = new Size(725, 365);
            Grid.TabIndex = 10;
            Grid.CellEndEdit += new DataGridViewCellEventHandler(Grid_CellEndEdit);
            Grid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
            // 
            // DataGridViewCellStyle1
            // 
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle1.Format = "N2";
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 40;
            // 
            // colIdTow
            // 
            colIdTow.DataPropertyName = "idtow";
            colIdTow.HeaderText = "idtow";
            colIdTow.Name = "colIdTow";
            colIdTow.ReadOnly = true;
            colIdTow.Visible = false;
            colIdTow.Width = 40;
            // 
            // colIndeks
            // 
            colIndeks.DataPropertyName = "indeks";
            colIndeks.HeaderText = "Kod";
            colIndeks.Name = "colIndeks";
            colIndeks.ReadOnly = true;
            colIndeks.Width = 90;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            colNazwa.Width = 230;
            // 
            // colJm
            // 
            colJm.DataPropertyName = "jm";
            colJm.HeaderText = "J.m.";
            colJm.Name = "colJm";
            colJm.ReadOnly = true;
            colJm.Width = 50;
            // 
            // colStan
            // 
            colStan.DataPropertyName = "stan";
            colStan.DefaultCellStyle = DataGridViewCellStyle1;
            colStan.HeaderText = "Stan";
            colStan.Name = "colStan";
            colStan.ReadOnly = true;
            colStan.Width = 80;
            // 
            // colIlosc
            // 
            colIlosc.DataPropertyName = "ilosc";
            colIlosc.DefaultCellStyle = DataGridViewCellStyle1;
            colIlosc.HeaderText = "Ilość";
            colIlosc.Name = "colIlosc";
            colIlosc.Width = 80;
            // 
            // colCena
            // 
            colCena.DataPropertyName = "cena";
            colCena.DefaultCellStyle = DataGridViewCellStyle1;
            colCena.HeaderText = "Cena";
            colCena.Name = "colCena";
            colCena.Width = 80;
            // 
            // colWartosc
            // 
            colWartosc.DataPropertyName = "wartosc";
            colWartosc.DefaultCellStyle = DataGridViewCellStyle1;
            colWartosc.HeaderText = "Wartość";
            colWartosc.Name = "colWartosc";
            colWartosc.ReadOnly = true;
            colWartosc.Width = 90;
            // 
            // fInwentaryzacja
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btAnuluj;
            ClientSize = new Size(745, 460);
            Controls.Add(lblData);
            Controls.Add(dtpData);
            Controls.Add(lblOpis);
            Controls.Add(txtOpis);
            Controls.Add(cbZatwierdzony);
            Controls.Add(btDodajTowar);
            Controls.Add(btWszystkie);
            Controls.Add(btUsunPozycje);
            Controls.Add(btZapisz);
            Controls.Add(btAnuluj);
            Controls.Add(Grid);
            Icon = Properties.Resources.a2;
            MinimumSize = new Size(600, 300);
            Name = "fInwentaryzacja";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Inwentaryzacja";
            FormClosed += new FormClosedEventHandler(fInwentaryzacja_FormClosed);
            Load += new EventHandler(fInwentaryzacja_Load);
            ( (ISupportInitialize)Grid ).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region "Variables"
        private Label lblData;
        private DateTimePicker dtpData;
        private Label lblOpis;
        private TextBox txtOpis;
        private CheckBox cbZatwierdzony;
        private Button btDodajTowar;
        private Button btWszystkie;
        private Button btUsunPozycje;
        private Button btZapisz;
        private Button btAnuluj;
        private DataGridView Grid;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colIdTow;
        private DataGridViewTextBoxColumn colIndeks;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colJm;
        private DataGridViewTextBoxColumn colStan;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colCena;
        private DataGridViewTextBoxColumn colWartosc;
        private IContainer components;
        #endregion
    }
}
