namespace ZaldeVel.Kilometrowka
{
    internal partial class fEwidencjaPrzebiegu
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
            this.Label1 = new System.Windows.Forms.Label();
            this.txtDzien = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.cbPojazd = new System.Windows.Forms.ComboBox();
            this.btPojazd = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtTrasa = new TextBoxPlaceholder();
            this.btTrasa = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtCel = new TextBoxPlaceholder();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtKM = new TextBoxWartosc();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtStanLicznika = new TextBoxPlaceholder();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtWartosc = new TextBoxWartosc();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(0, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(120, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Dzień";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDzien
            // 
            this.txtDzien.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDzien.FontPlaceholder = null;
            this.txtDzien.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtDzien.Location = new System.Drawing.Point(126, 10);
            this.txtDzien.Mask = null;
            this.txtDzien.MaxLength = 10;
            this.txtDzien.Mulitiline = false;
            this.txtDzien.Name = "txtDzien";
            this.txtDzien.Placeholder = "Data";
            this.txtDzien.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDzien.SelectionLength = 0;
            this.txtDzien.SelectionStart = 0;
            this.txtDzien.Size = new System.Drawing.Size(106, 23);
            this.txtDzien.TabIndex = 1;
            this.txtDzien.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDzien.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(0, 39);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(120, 23);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Pojazd";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPojazd
            // 
            this.cbPojazd.Location = new System.Drawing.Point(126, 39);
            this.cbPojazd.Name = "cbPojazd";
            this.cbPojazd.Size = new System.Drawing.Size(240, 23);
            this.cbPojazd.TabIndex = 3;
            this.cbPojazd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPojazd.FormattingEnabled = true;
            // 
            // btPojazd
            // 
            this.btPojazd.Location = new System.Drawing.Point(372, 39);
            this.btPojazd.Name = "btPojazd";
            this.btPojazd.Size = new System.Drawing.Size(30, 23);
            this.btPojazd.TabIndex = 4;
            this.btPojazd.Text = "...";
            this.btPojazd.Click += new System.EventHandler(this.btPojazd_Click);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(0, 68);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(120, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Trasa";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTrasa
            // 
            this.txtTrasa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTrasa.FontPlaceholder = null;
            this.txtTrasa.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtTrasa.Location = new System.Drawing.Point(126, 68);
            this.txtTrasa.Mask = null;
            this.txtTrasa.MaxLength = 255;
            this.txtTrasa.Mulitiline = false;
            this.txtTrasa.Name = "txtTrasa";
            this.txtTrasa.Placeholder = "Opis trasy";
            this.txtTrasa.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTrasa.SelectionLength = 0;
            this.txtTrasa.SelectionStart = 0;
            this.txtTrasa.Size = new System.Drawing.Size(320, 23);
            this.txtTrasa.TabIndex = 6;
            this.txtTrasa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTrasa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btTrasa
            // 
            this.btTrasa.Location = new System.Drawing.Point(452, 68);
            this.btTrasa.Name = "btTrasa";
            this.btTrasa.Size = new System.Drawing.Size(30, 23);
            this.btTrasa.TabIndex = 7;
            this.btTrasa.Text = "...";
            this.btTrasa.Click += new System.EventHandler(this.btTrasa_Click);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(0, 97);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(120, 23);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "Cel";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCel
            // 
            this.txtCel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCel.FontPlaceholder = null;
            this.txtCel.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtCel.Location = new System.Drawing.Point(126, 97);
            this.txtCel.Mask = null;
            this.txtCel.MaxLength = 255;
            this.txtCel.Mulitiline = false;
            this.txtCel.Name = "txtCel";
            this.txtCel.Placeholder = "Cel wyjazdu";
            this.txtCel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCel.SelectionLength = 0;
            this.txtCel.SelectionStart = 0;
            this.txtCel.Size = new System.Drawing.Size(320, 23);
            this.txtCel.TabIndex = 9;
            this.txtCel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(0, 126);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(120, 23);
            this.Label5.TabIndex = 10;
            this.Label5.Text = "Kilometry";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKM
            // 
            this.txtKM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKM.FontPlaceholder = null;
            this.txtKM.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKM.Location = new System.Drawing.Point(126, 126);
            this.txtKM.Mask = null;
            this.txtKM.MaxLength = 15;
            this.txtKM.Mulitiline = false;
            this.txtKM.Name = "txtKM";
            this.txtKM.Placeholder = "Ilość kilometrów";
            this.txtKM.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKM.SelectionLength = 0;
            this.txtKM.SelectionStart = 0;
            this.txtKM.Size = new System.Drawing.Size(120, 23);
            this.txtKM.TabIndex = 11;
            this.txtKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKM.Leave += new System.EventHandler(this.txtKM_Leave);
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(0, 155);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(120, 23);
            this.Label6.TabIndex = 12;
            this.Label6.Text = "Stan licznika";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStanLicznika
            // 
            this.txtStanLicznika.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtStanLicznika.FontPlaceholder = null;
            this.txtStanLicznika.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtStanLicznika.Location = new System.Drawing.Point(126, 155);
            this.txtStanLicznika.Mask = null;
            this.txtStanLicznika.MaxLength = 50;
            this.txtStanLicznika.Mulitiline = false;
            this.txtStanLicznika.Name = "txtStanLicznika";
            this.txtStanLicznika.Placeholder = "Stan licznika";
            this.txtStanLicznika.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtStanLicznika.SelectionLength = 0;
            this.txtStanLicznika.SelectionStart = 0;
            this.txtStanLicznika.Size = new System.Drawing.Size(120, 23);
            this.txtStanLicznika.TabIndex = 13;
            this.txtStanLicznika.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStanLicznika.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(0, 184);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(120, 23);
            this.Label7.TabIndex = 14;
            this.Label7.Text = "Wartość";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWartosc
            // 
            this.txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWartosc.FontPlaceholder = null;
            this.txtWartosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtWartosc.Location = new System.Drawing.Point(126, 184);
            this.txtWartosc.Mask = null;
            this.txtWartosc.MaxLength = 15;
            this.txtWartosc.Mulitiline = false;
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Placeholder = "";
            this.txtWartosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWartosc.SelectionLength = 0;
            this.txtWartosc.SelectionStart = 0;
            this.txtWartosc.Size = new System.Drawing.Size(120, 23);
            this.txtWartosc.TabIndex = 15;
            this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btZapisz.Location = new System.Drawing.Point(332, 223);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 16;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btAnuluj.Location = new System.Drawing.Point(413, 223);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 17;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fEwidencjaPrzebiegu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 258);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtWartosc);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.txtStanLicznika);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.txtKM);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtCel);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.btTrasa);
            this.Controls.Add(this.txtTrasa);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btPojazd);
            this.Controls.Add(this.cbPojazd);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtDzien);
            this.Controls.Add(this.Label1);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "fEwidencjaPrzebiegu";
            this.Text = "Ewidencja przebiegu pojazdu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fEwidencjaPrzebiegu_FormClosed);
            this.Load += new System.EventHandler(this.fEwidencjaPrzebiegu_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtDzien;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cbPojazd;
        internal System.Windows.Forms.Button btPojazd;
        internal System.Windows.Forms.Label Label3;
        internal TextBoxPlaceholder txtTrasa;
        internal System.Windows.Forms.Button btTrasa;
        internal System.Windows.Forms.Label Label4;
        internal TextBoxPlaceholder txtCel;
        internal System.Windows.Forms.Label Label5;
        internal TextBoxWartosc txtKM;
        internal System.Windows.Forms.Label Label6;
        internal TextBoxPlaceholder txtStanLicznika;
        internal System.Windows.Forms.Label Label7;
        internal TextBoxWartosc txtWartosc;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Button btAnuluj;
    }
}
