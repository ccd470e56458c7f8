namespace ZaldeVel.Przelewy
{
    internal partial class fPrzelew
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
            this.txtOdbiorca = new TextBoxPlaceholder();
            this.btOdbiorca = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNrOdbiorca = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtKwota = new TextBoxWartosc();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtZleceniodawca = new TextBoxPlaceholder();
            this.btFirma = new System.Windows.Forms.Button();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtNrZleceniodawca = new TextBoxPlaceholder();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtTytulem = new TextBoxPlaceholder();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(0, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(140, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Data przelewu";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtData.FontPlaceholder = null;
            this.txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtData.Location = new System.Drawing.Point(146, 10);
            this.txtData.Mask = null;
            this.txtData.MaxLength = 10;
            this.txtData.Mulitiline = false;
            this.txtData.Name = "txtData";
            this.txtData.Placeholder = "";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtData.SelectionLength = 0;
            this.txtData.SelectionStart = 0;
            this.txtData.Size = new System.Drawing.Size(106, 23);
            this.txtData.TabIndex = 1;
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtData.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(0, 39);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(140, 23);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Odbiorca";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdbiorca
            // 
            this.txtOdbiorca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOdbiorca.FontPlaceholder = null;
            this.txtOdbiorca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOdbiorca.Location = new System.Drawing.Point(146, 39);
            this.txtOdbiorca.Mask = null;
            this.txtOdbiorca.MaxLength = 255;
            this.txtOdbiorca.Mulitiline = false;
            this.txtOdbiorca.Name = "txtOdbiorca";
            this.txtOdbiorca.Placeholder = "Nazwa i adres odbiorcy";
            this.txtOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOdbiorca.SelectionLength = 0;
            this.txtOdbiorca.SelectionStart = 0;
            this.txtOdbiorca.Size = new System.Drawing.Size(300, 23);
            this.txtOdbiorca.TabIndex = 3;
            this.txtOdbiorca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOdbiorca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btOdbiorca
            // 
            this.btOdbiorca.Location = new System.Drawing.Point(452, 39);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new System.Drawing.Size(30, 23);
            this.btOdbiorca.TabIndex = 4;
            this.btOdbiorca.Text = "...";
            this.btOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(0, 68);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(140, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Rachunek odbiorcy";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrOdbiorca
            // 
            this.txtNrOdbiorca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrOdbiorca.FontPlaceholder = null;
            this.txtNrOdbiorca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrOdbiorca.Location = new System.Drawing.Point(146, 68);
            this.txtNrOdbiorca.Mask = null;
            this.txtNrOdbiorca.MaxLength = 50;
            this.txtNrOdbiorca.Mulitiline = false;
            this.txtNrOdbiorca.Name = "txtNrOdbiorca";
            this.txtNrOdbiorca.Placeholder = "Numer rachunku";
            this.txtNrOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrOdbiorca.SelectionLength = 0;
            this.txtNrOdbiorca.SelectionStart = 0;
            this.txtNrOdbiorca.Size = new System.Drawing.Size(300, 23);
            this.txtNrOdbiorca.TabIndex = 6;
            this.txtNrOdbiorca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrOdbiorca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(0, 97);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(140, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Rodzaj";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.Location = new System.Drawing.Point(146, 97);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(150, 23);
            this.cbRodzaj.TabIndex = 8;
            this.cbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzaj.FormattingEnabled = true;
            this.cbRodzaj.Items.AddRange(new object[] {
            "Przelew",
            "Wpłata gotówkowa"});
            this.cbRodzaj.SelectedIndexChanged += new System.EventHandler(this.cbRodzaj_SelectedIndexChanged);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(0, 126);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(140, 23);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "Kwota";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKwota
            // 
            this.txtKwota.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKwota.FontPlaceholder = null;
            this.txtKwota.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKwota.Location = new System.Drawing.Point(146, 126);
            this.txtKwota.Mask = null;
            this.txtKwota.MaxLength = 15;
            this.txtKwota.Mulitiline = false;
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.Placeholder = "";
            this.txtKwota.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKwota.SelectionLength = 0;
            this.txtKwota.SelectionStart = 0;
            this.txtKwota.Size = new System.Drawing.Size(120, 23);
            this.txtKwota.TabIndex = 10;
            this.txtKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(0, 155);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(140, 23);
            this.Label6.TabIndex = 11;
            this.Label6.Text = "Zleceniodawca";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZleceniodawca
            // 
            this.txtZleceniodawca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZleceniodawca.FontPlaceholder = null;
            this.txtZleceniodawca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtZleceniodawca.Location = new System.Drawing.Point(146, 155);
            this.txtZleceniodawca.Mask = null;
            this.txtZleceniodawca.MaxLength = 255;
            this.txtZleceniodawca.Mulitiline = false;
            this.txtZleceniodawca.Name = "txtZleceniodawca";
            this.txtZleceniodawca.Placeholder = "Nazwa i adres zleceniodawcy";
            this.txtZleceniodawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtZleceniodawca.SelectionLength = 0;
            this.txtZleceniodawca.SelectionStart = 0;
            this.txtZleceniodawca.Size = new System.Drawing.Size(300, 23);
            this.txtZleceniodawca.TabIndex = 12;
            this.txtZleceniodawca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZleceniodawca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btFirma
            // 
            this.btFirma.Location = new System.Drawing.Point(452, 155);
            this.btFirma.Name = "btFirma";
            this.btFirma.Size = new System.Drawing.Size(30, 23);
            this.btFirma.TabIndex = 13;
            this.btFirma.Text = "...";
            this.btFirma.Click += new System.EventHandler(this.btFirma_Click);
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(0, 184);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(140, 23);
            this.Label7.TabIndex = 14;
            this.Label7.Text = "Rachunek zleceniodawcy";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrZleceniodawca
            // 
            this.txtNrZleceniodawca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrZleceniodawca.FontPlaceholder = null;
            this.txtNrZleceniodawca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrZleceniodawca.Location = new System.Drawing.Point(146, 184);
            this.txtNrZleceniodawca.Mask = null;
            this.txtNrZleceniodawca.MaxLength = 50;
            this.txtNrZleceniodawca.Mulitiline = false;
            this.txtNrZleceniodawca.Name = "txtNrZleceniodawca";
            this.txtNrZleceniodawca.Placeholder = "Numer rachunku";
            this.txtNrZleceniodawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrZleceniodawca.SelectionLength = 0;
            this.txtNrZleceniodawca.SelectionStart = 0;
            this.txtNrZleceniodawca.Size = new System.Drawing.Size(300, 23);
            this.txtNrZleceniodawca.TabIndex = 15;
            this.txtNrZleceniodawca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrZleceniodawca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(0, 213);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(140, 23);
            this.Label8.TabIndex = 16;
            this.Label8.Text = "Tytułem";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTytulem
            // 
            this.txtTytulem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTytulem.FontPlaceholder = null;
            this.txtTytulem.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtTytulem.Location = new System.Drawing.Point(146, 213);
            this.txtTytulem.Mask = null;
            this.txtTytulem.MaxLength = 140;
            this.txtTytulem.Mulitiline = false;
            this.txtTytulem.Name = "txtTytulem";
            this.txtTytulem.Placeholder = "Tytuł przelewu";
            this.txtTytulem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTytulem.SelectionLength = 0;
            this.txtTytulem.SelectionStart = 0;
            this.txtTytulem.Size = new System.Drawing.Size(300, 23);
            this.txtTytulem.TabIndex = 17;
            this.txtTytulem.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTytulem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btDrukuj.Location = new System.Drawing.Point(352, 252);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btDrukuj.TabIndex = 18;
            this.btDrukuj.Text = "Zapisz";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btAnuluj.Location = new System.Drawing.Point(433, 252);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 19;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fPrzelew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(520, 287);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.txtTytulem);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.txtNrZleceniodawca);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.btFirma);
            this.Controls.Add(this.txtZleceniodawca);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.txtKwota);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.cbRodzaj);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtNrOdbiorca);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btOdbiorca);
            this.Controls.Add(this.txtOdbiorca);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.Label1);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "fPrzelew";
            this.Text = "Przelew";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fPrzelew_FormClosed);
            this.Load += new System.EventHandler(this.fPrzelew_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtData;
        internal System.Windows.Forms.Label Label2;
        internal TextBoxPlaceholder txtOdbiorca;
        internal System.Windows.Forms.Button btOdbiorca;
        internal System.Windows.Forms.Label Label3;
        internal TextBoxPlaceholder txtNrOdbiorca;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox cbRodzaj;
        internal System.Windows.Forms.Label Label5;
        internal TextBoxWartosc txtKwota;
        internal System.Windows.Forms.Label Label6;
        internal TextBoxPlaceholder txtZleceniodawca;
        internal System.Windows.Forms.Button btFirma;
        internal System.Windows.Forms.Label Label7;
        internal TextBoxPlaceholder txtNrZleceniodawca;
        internal System.Windows.Forms.Label Label8;
        internal TextBoxPlaceholder txtTytulem;
        internal System.Windows.Forms.Button btDrukuj;
        internal System.Windows.Forms.Button btAnuluj;
    }
}
