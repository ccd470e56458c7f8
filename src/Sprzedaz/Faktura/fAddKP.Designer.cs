namespace ZaldeVel.Sprzedaz.Faktura
{
    internal partial class fAddKP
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
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.txtKwota = new TextBoxWartosc();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(413, 84);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(332, 84);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 4;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwa.FontPlaceholder = null;
            this.txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNazwa.Location = new System.Drawing.Point(76, 10);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 255;
            this.txtNazwa.Mulitiline = false;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Placeholder = "Tytuł wpłaty";
            this.txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new System.Drawing.Size(412, 23);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_KeyPress);
            // 
            // txtKwota
            // 
            this.txtKwota.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKwota.FontPlaceholder = null;
            this.txtKwota.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKwota.Location = new System.Drawing.Point(76, 39);
            this.txtKwota.Mask = null;
            this.txtKwota.MaxLength = 15;
            this.txtKwota.Mulitiline = false;
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.Placeholder = "Kwota";
            this.txtKwota.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKwota.SelectionLength = 0;
            this.txtKwota.SelectionStart = 0;
            this.txtKwota.Size = new System.Drawing.Size(152, 23);
            this.txtKwota.TabIndex = 3;
            this.txtKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(-14, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(84, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Tytułem";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(-14, 39);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(84, 23);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Kwota";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fAddKP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(500, 119);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtKwota);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAddKP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pozycja KP";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fAddKP_FormClosed);
            this.Load += new System.EventHandler(this.fAddKP_Load);
            this.VisibleChanged += new System.EventHandler(this.fAddKP_VisibleChanged);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btAnuluj;
        internal System.Windows.Forms.Button btZapisz;
        internal TextBoxPlaceholder txtNazwa;
        internal TextBoxWartosc txtKwota;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
    }
}
