using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    internal partial class fDodajAsortyment
    {
        private IContainer components;
        internal Button btAnuluj;
        internal Button btDodaj;
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label4;
        internal Label Label3;
        internal Label Label5;
        internal TextBoxWartosc txtIlosc;
        public Button btLista;
        protected DataGridView GridCena;
        internal Label lblOstanieceny;
        protected DataGridView GridCenaK;
        internal Label lblOstaniecenyK;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colWartosc;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public TextBoxPlaceholder txtRodzaj;
        internal Label label1;
        public TextBoxPlaceholder txtNumer_stat;
        internal Label label2;
        internal Label label6;
        internal Label label7;
        internal TextBoxWartosc txtWaga;
        internal TextBoxWartosc txtObjetosc;
        protected ComboBox txtOpakowanie;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.btAnuluj = new Button();
            this.btDodaj = new Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.Label4 = new Label();
            this.Label3 = new Label();
            this.Label5 = new Label();
            this.btLista = new Button();
            this.txtIlosc = new TextBoxWartosc();
            this.GridCena = new DataGridView();
            this.colData = new DataGridViewTextBoxColumn();
            this.colIlosc = new DataGridViewTextBoxColumn();
            this.colWartosc = new DataGridViewTextBoxColumn();
            this.lblOstanieceny = new Label();
            this.GridCenaK = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.lblOstaniecenyK = new Label();
            this.txtRodzaj = new TextBoxPlaceholder();
            this.label1 = new Label();
            this.txtNumer_stat = new TextBoxPlaceholder();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtWaga = new TextBoxWartosc();
            this.txtObjetosc = new TextBoxWartosc();
            this.txtOpakowanie = new ComboBox();
            ((ISupportInitialize)this.GridCena).BeginInit();
            ((ISupportInitialize)this.GridCenaK).BeginInit();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btAnuluj.Location = new Point(321, 282);
            this.btAnuluj.Margin = new Padding(4);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 101;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.AccessibleDescription = "";
            this.btDodaj.AccessibleName = "";
            this.btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btDodaj.Enabled = false;
            this.btDodaj.Location = new Point(240, 282);
            this.btDodaj.Margin = new Padding(4);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(75, 23);
            this.btDodaj.TabIndex = 100;
            this.btDodaj.Tag = "";
            this.btDodaj.Text = "&Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa.FontPlaceholder = null;
            this.txtNazwa.ForeColorPlaceholder = Color.Empty;
            this.txtNazwa.Location = new Point(128, 38);
            this.txtNazwa.Margin = new Padding(4);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 2000;
            this.txtNazwa.Mulitiline = true;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Placeholder = "Cechy i  numery";
            this.txtNazwa.ScrollBars = ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new Size(266, 50);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa.KeyDown += new KeyEventHandler(this.txtNazwa_KeyDown);
            this.txtNazwa.KeyPress += new KeyPressEventHandler(this.txtNazwa_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new Point(-19, 38);
            this.Label4.Margin = new Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(139, 23);
            this.Label4.TabIndex = 3;
            this.Label4.Text = "Cechy i numery";
            this.Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            this.Label3.Location = new Point(4, 126);
            this.Label3.Margin = new Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(116, 23);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "Sposób opakowania";
            this.Label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            this.Label5.Location = new Point(4, 96);
            this.Label5.Margin = new Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(116, 23);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "Ilość sztuk";
            this.Label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btLista
            // 
            this.btLista.Location = new Point(324, 8);
            this.btLista.Margin = new Padding(4);
            this.btLista.Name = "btLista";
            this.btLista.Size = new Size(70, 22);
            this.btLista.TabIndex = 2;
            this.btLista.Text = "Lista";
            this.btLista.Click += new System.EventHandler(this.btLista_Click);
            // 
            // txtIlosc
            // 
            this.txtIlosc.BorderStyle = BorderStyle.Fixed3D;
            this.txtIlosc.Enabled = false;
            this.txtIlosc.FontPlaceholder = null;
            this.txtIlosc.ForeColorPlaceholder = Color.Empty;
            this.txtIlosc.Location = new Point(128, 96);
            this.txtIlosc.Margin = new Padding(4);
            this.txtIlosc.Mask = null;
            this.txtIlosc.MaxLength = 32767;
            this.txtIlosc.Mulitiline = false;
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.Placeholder = "";
            this.txtIlosc.ScrollBars = ScrollBars.None;
            this.txtIlosc.SelectionLength = 0;
            this.txtIlosc.SelectionStart = 0;
            this.txtIlosc.Size = new Size(100, 23);
            this.txtIlosc.TabIndex = 2;
            this.txtIlosc.TextAlign = HorizontalAlignment.Right;
            // 
            // GridCena
            // 
            this.GridCena.AllowUserToAddRows = false;
            this.GridCena.AllowUserToDeleteRows = false;
            this.GridCena.AllowUserToResizeRows = false;
            this.GridCena.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.GridCena.BackgroundColor = SystemColors.Control;
            this.GridCena.BorderStyle = BorderStyle.None;
            this.GridCena.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.GridCena.Columns.AddRange(new DataGridViewColumn[] {
            this.colData,
            this.colIlosc,
            this.colWartosc});
            this.GridCena.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.GridCena.GridColor = SystemColors.ControlLight;
            this.GridCena.Location = new Point(408, 38);
            this.GridCena.Margin = new Padding(4);
            this.GridCena.Name = "GridCena";
            this.GridCena.ReadOnly = true;
            this.GridCena.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.GridCena.RowHeadersVisible = false;
            this.GridCena.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GridCena.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridCena.Size = new Size(198, 232);
            this.GridCena.TabIndex = 60;
            this.GridCena.Visible = false;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 75;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 40;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colWartosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.colWartosc.HeaderText = "Cena";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            this.colWartosc.Width = 80;
            // 
            // lblOstanieceny
            // 
            this.lblOstanieceny.Location = new Point(408, 15);
            this.lblOstanieceny.Margin = new Padding(4, 0, 4, 0);
            this.lblOstanieceny.Name = "lblOstanieceny";
            this.lblOstanieceny.Size = new Size(160, 18);
            this.lblOstanieceny.TabIndex = 61;
            this.lblOstanieceny.Text = "Ost. ceny sprzedaży";
            this.lblOstanieceny.Visible = false;
            // 
            // GridCenaK
            // 
            this.GridCenaK.AllowUserToAddRows = false;
            this.GridCenaK.AllowUserToDeleteRows = false;
            this.GridCenaK.AllowUserToResizeRows = false;
            this.GridCenaK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.GridCenaK.BackgroundColor = SystemColors.Control;
            this.GridCenaK.BorderStyle = BorderStyle.None;
            this.GridCenaK.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.GridCenaK.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.GridCenaK.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.GridCenaK.GridColor = SystemColors.ControlLight;
            this.GridCenaK.Location = new Point(612, 38);
            this.GridCenaK.Margin = new Padding(4);
            this.GridCenaK.Name = "GridCenaK";
            this.GridCenaK.ReadOnly = true;
            this.GridCenaK.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.GridCenaK.RowHeadersVisible = false;
            this.GridCenaK.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GridCenaK.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridCenaK.Size = new Size(198, 232);
            this.GridCenaK.TabIndex = 62;
            this.GridCenaK.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "data";
            this.dataGridViewTextBoxColumn1.HeaderText = "Data";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 75;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ilość";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 40;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "Cena";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // lblOstaniecenyK
            // 
            this.lblOstaniecenyK.Location = new Point(609, 15);
            this.lblOstaniecenyK.Margin = new Padding(4, 0, 4, 0);
            this.lblOstaniecenyK.Name = "lblOstaniecenyK";
            this.lblOstaniecenyK.Size = new Size(160, 18);
            this.lblOstaniecenyK.TabIndex = 63;
            this.lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
            this.lblOstaniecenyK.Visible = false;
            // 
            // txtRodzaj
            // 
            this.txtRodzaj.BorderStyle = BorderStyle.Fixed3D;
            this.txtRodzaj.FontPlaceholder = null;
            this.txtRodzaj.ForeColorPlaceholder = Color.Empty;
            this.txtRodzaj.Location = new Point(128, 156);
            this.txtRodzaj.Margin = new Padding(4);
            this.txtRodzaj.Mask = "";
            this.txtRodzaj.MaxLength = 15;
            this.txtRodzaj.Mulitiline = false;
            this.txtRodzaj.Name = "txtRodzaj";
            this.txtRodzaj.Placeholder = "";
            this.txtRodzaj.ScrollBars = ScrollBars.None;
            this.txtRodzaj.SelectionLength = 0;
            this.txtRodzaj.SelectionStart = 0;
            this.txtRodzaj.Size = new Size(100, 23);
            this.txtRodzaj.TabIndex = 4;
            this.txtRodzaj.TextAlign = HorizontalAlignment.Left;
            this.txtRodzaj.KeyPress += new KeyPressEventHandler(this.txtRodzaj_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new Point(4, 156);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(116, 23);
            this.label1.TabIndex = 64;
            this.label1.Text = "Rodzaj towaru";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNumer_stat
            // 
            this.txtNumer_stat.BorderStyle = BorderStyle.Fixed3D;
            this.txtNumer_stat.FontPlaceholder = null;
            this.txtNumer_stat.ForeColorPlaceholder = Color.Empty;
            this.txtNumer_stat.Location = new Point(128, 187);
            this.txtNumer_stat.Margin = new Padding(4);
            this.txtNumer_stat.Mask = "";
            this.txtNumer_stat.MaxLength = 15;
            this.txtNumer_stat.Mulitiline = false;
            this.txtNumer_stat.Name = "txtNumer_stat";
            this.txtNumer_stat.Placeholder = "";
            this.txtNumer_stat.ScrollBars = ScrollBars.None;
            this.txtNumer_stat.SelectionLength = 0;
            this.txtNumer_stat.SelectionStart = 0;
            this.txtNumer_stat.Size = new Size(100, 23);
            this.txtNumer_stat.TabIndex = 5;
            this.txtNumer_stat.TextAlign = HorizontalAlignment.Left;
            this.txtNumer_stat.KeyPress += new KeyPressEventHandler(this.txtNumer_stat_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new Point(4, 187);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(116, 23);
            this.label2.TabIndex = 66;
            this.label2.Text = "Numer statystyczny";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new Point(4, 218);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(116, 23);
            this.label6.TabIndex = 68;
            this.label6.Text = "Waga brutto w kg";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new Point(4, 249);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(116, 23);
            this.label7.TabIndex = 70;
            this.label7.Text = "Objetość w m3";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtWaga
            // 
            this.txtWaga.BorderStyle = BorderStyle.Fixed3D;
            this.txtWaga.FontPlaceholder = null;
            this.txtWaga.ForeColorPlaceholder = Color.Empty;
            this.txtWaga.Location = new Point(129, 218);
            this.txtWaga.Margin = new Padding(4);
            this.txtWaga.Mask = null;
            this.txtWaga.MaxLength = 32767;
            this.txtWaga.Mulitiline = false;
            this.txtWaga.Name = "txtWaga";
            this.txtWaga.Placeholder = "";
            this.txtWaga.ScrollBars = ScrollBars.None;
            this.txtWaga.SelectionLength = 0;
            this.txtWaga.SelectionStart = 0;
            this.txtWaga.Size = new Size(100, 23);
            this.txtWaga.TabIndex = 6;
            this.txtWaga.TextAlign = HorizontalAlignment.Right;
            // 
            // txtObjetosc
            // 
            this.txtObjetosc.BorderStyle = BorderStyle.Fixed3D;
            this.txtObjetosc.FontPlaceholder = null;
            this.txtObjetosc.ForeColorPlaceholder = Color.Empty;
            this.txtObjetosc.Location = new Point(129, 249);
            this.txtObjetosc.Margin = new Padding(4);
            this.txtObjetosc.Mask = null;
            this.txtObjetosc.MaxLength = 32767;
            this.txtObjetosc.Mulitiline = false;
            this.txtObjetosc.Name = "txtObjetosc";
            this.txtObjetosc.Placeholder = "";
            this.txtObjetosc.ScrollBars = ScrollBars.None;
            this.txtObjetosc.SelectionLength = 0;
            this.txtObjetosc.SelectionStart = 0;
            this.txtObjetosc.Size = new Size(100, 23);
            this.txtObjetosc.TabIndex = 7;
            this.txtObjetosc.TextAlign = HorizontalAlignment.Right;
            // 
            // txtOpakowanie
            // 
            this.txtOpakowanie.Location = new Point(128, 126);
            this.txtOpakowanie.Name = "txtOpakowanie";
            this.txtOpakowanie.Size = new Size(101, 23);
            this.txtOpakowanie.TabIndex = 3;
            this.txtOpakowanie.KeyPress += new KeyPressEventHandler(this.txtOpakowanie_KeyPress);
            // 
            // fDodajAsortyment
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(407, 318);
            this.Controls.Add(this.txtOpakowanie);
            this.Controls.Add(this.txtObjetosc);
            this.Controls.Add(this.txtWaga);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNumer_stat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRodzaj);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOstaniecenyK);
            this.Controls.Add(this.GridCenaK);
            this.Controls.Add(this.lblOstanieceny);
            this.Controls.Add(this.GridCena);
            this.Controls.Add(this.btLista);
            this.Controls.Add(this.txtIlosc);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDodaj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fDodajAsortyment";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dodaj Towar";
            this.Activated += new System.EventHandler(this.fDodajTowar_Activated);
            this.FormClosed += new FormClosedEventHandler(this.fDodajTowar_FormClosed);
            this.Load += new System.EventHandler(this.fDodajTowar_Load);
            ((ISupportInitialize)this.GridCena).EndInit();
            ((ISupportInitialize)this.GridCenaK).EndInit();
            this.ResumeLayout(false);
        }
    }
}
