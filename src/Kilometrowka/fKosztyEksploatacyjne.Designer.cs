namespace ZaldeVel.Kilometrowka
{
    internal partial class fKosztyEksploatacyjne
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
            this.txtData = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.cbPojazd = new System.Windows.Forms.ComboBox();
            this.btPojazd = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNrFaktury = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtOpis = new TextBoxPlaceholder();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtCena = new TextBoxWartosc();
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
            this.Label1.Text = "Data zakupu";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtData.FontPlaceholder = null;
            this.txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtData.Location = new System.Drawing.Point(126, 10);
            this.txtData.Mask = null;
            this.txtData.MaxLength = 10;
            this.txtData.Mulitiline = false;
            this.txtData.Name = "txtData";
            this.txtData.Placeholder = "Data";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtData.SelectionLength = 0;
            this.txtData.SelectionStart = 0;
            this.txtData.Size = new System.Drawing.Size(106, 23);
            this.txtData.TabIndex = 1;
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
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
            this.Label3.Text = "Nr faktury";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrFaktury
            // 
            this.txtNrFaktury.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrFaktury.FontPlaceholder = null;
            this.txtNrFaktury.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrFaktury.Location = new System.Drawing.Point(126, 68);
            this.txtNrFaktury.Mask = null;
            this.txtNrFaktury.MaxLength = 50;
            this.txtNrFaktury.Mulitiline = false;
            this.txtNrFaktury.Name = "txtNrFaktury";
            this.txtNrFaktury.Placeholder = "Numer faktury";
            this.txtNrFaktury.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrFaktury.SelectionLength = 0;
            this.txtNrFaktury.SelectionStart = 0;
            this.txtNrFaktury.Size = new System.Drawing.Size(240, 23);
            this.txtNrFaktury.TabIndex = 6;
            this.txtNrFaktury.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrFaktury.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(0, 97);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(120, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Opis";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOpis
            // 
            this.txtOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpis.FontPlaceholder = null;
            this.txtOpis.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOpis.Location = new System.Drawing.Point(126, 97);
            this.txtOpis.Mask = null;
            this.txtOpis.MaxLength = 255;
            this.txtOpis.Mulitiline = false;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Placeholder = "Opis wydatku";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpis.SelectionLength = 0;
            this.txtOpis.SelectionStart = 0;
            this.txtOpis.Size = new System.Drawing.Size(320, 23);
            this.txtOpis.TabIndex = 8;
            this.txtOpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(0, 126);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(120, 23);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "Kwota";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCena
            // 
            this.txtCena.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCena.FontPlaceholder = null;
            this.txtCena.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtCena.Location = new System.Drawing.Point(126, 126);
            this.txtCena.Mask = null;
            this.txtCena.MaxLength = 15;
            this.txtCena.Mulitiline = false;
            this.txtCena.Name = "txtCena";
            this.txtCena.Placeholder = "";
            this.txtCena.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCena.SelectionLength = 0;
            this.txtCena.SelectionStart = 0;
            this.txtCena.Size = new System.Drawing.Size(120, 23);
            this.txtCena.TabIndex = 10;
            this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btZapisz.Location = new System.Drawing.Point(332, 165);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 11;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btAnuluj.Location = new System.Drawing.Point(413, 165);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 12;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fKosztyEksploatacyjne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 200);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtCena);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtNrFaktury);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btPojazd);
            this.Controls.Add(this.cbPojazd);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.Label1);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "fKosztyEksploatacyjne";
            this.Text = "Koszty eksploatacyjne pojazdu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fKosztyEksploatacyjne_FormClosed);
            this.Load += new System.EventHandler(this.fKosztyEksploatacyjne_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtData;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cbPojazd;
        internal System.Windows.Forms.Button btPojazd;
        internal System.Windows.Forms.Label Label3;
        internal TextBoxPlaceholder txtNrFaktury;
        internal System.Windows.Forms.Label Label4;
        internal TextBoxPlaceholder txtOpis;
        internal System.Windows.Forms.Label Label5;
        internal TextBoxWartosc txtCena;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Button btAnuluj;
    }
}
