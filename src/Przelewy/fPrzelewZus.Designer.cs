namespace ZaldeVel.Przelewy
{
    internal partial class fPrzelewZus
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
            this.txtNIP = new TextBoxPlaceholder();
            this.Label9 = new System.Windows.Forms.Label();
            this.cbIdentyfikator = new System.Windows.Forms.ComboBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtUzupelnienie = new TextBoxPlaceholder();
            this.Label11 = new System.Windows.Forms.Label();
            this.cbSymbol = new System.Windows.Forms.ComboBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtRok = new TextBoxPlaceholder();
            this.Label13 = new System.Windows.Forms.Label();
            this.cbOkres = new System.Windows.Forms.ComboBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txtNr = new TextBoxPlaceholder();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtTytulem = new TextBoxPlaceholder();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(0, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(160, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Data przelewu";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtData.FontPlaceholder = null;
            this.txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtData.Location = new System.Drawing.Point(166, 10);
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
            this.Label2.Size = new System.Drawing.Size(160, 23);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Odbiorca";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdbiorca
            // 
            this.txtOdbiorca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOdbiorca.FontPlaceholder = null;
            this.txtOdbiorca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOdbiorca.Location = new System.Drawing.Point(166, 39);
            this.txtOdbiorca.Mask = null;
            this.txtOdbiorca.MaxLength = 255;
            this.txtOdbiorca.Mulitiline = false;
            this.txtOdbiorca.Name = "txtOdbiorca";
            this.txtOdbiorca.Placeholder = "Nazwa odbiorcy";
            this.txtOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOdbiorca.SelectionLength = 0;
            this.txtOdbiorca.SelectionStart = 0;
            this.txtOdbiorca.Size = new System.Drawing.Size(300, 23);
            this.txtOdbiorca.TabIndex = 3;
            this.txtOdbiorca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOdbiorca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(0, 68);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(160, 23);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Rachunek odbiorcy";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrOdbiorca
            // 
            this.txtNrOdbiorca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrOdbiorca.FontPlaceholder = null;
            this.txtNrOdbiorca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrOdbiorca.Location = new System.Drawing.Point(166, 68);
            this.txtNrOdbiorca.Mask = null;
            this.txtNrOdbiorca.MaxLength = 50;
            this.txtNrOdbiorca.Mulitiline = false;
            this.txtNrOdbiorca.Name = "txtNrOdbiorca";
            this.txtNrOdbiorca.Placeholder = "Numer rachunku";
            this.txtNrOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrOdbiorca.SelectionLength = 0;
            this.txtNrOdbiorca.SelectionStart = 0;
            this.txtNrOdbiorca.Size = new System.Drawing.Size(300, 23);
            this.txtNrOdbiorca.TabIndex = 5;
            this.txtNrOdbiorca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrOdbiorca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(0, 97);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(160, 23);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Rodzaj";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.Location = new System.Drawing.Point(166, 97);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(150, 23);
            this.cbRodzaj.TabIndex = 7;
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
            this.Label5.Size = new System.Drawing.Size(160, 23);
            this.Label5.TabIndex = 8;
            this.Label5.Text = "Kwota";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKwota
            // 
            this.txtKwota.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKwota.FontPlaceholder = null;
            this.txtKwota.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKwota.Location = new System.Drawing.Point(166, 126);
            this.txtKwota.Mask = null;
            this.txtKwota.MaxLength = 15;
            this.txtKwota.Mulitiline = false;
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.Placeholder = "";
            this.txtKwota.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKwota.SelectionLength = 0;
            this.txtKwota.SelectionStart = 0;
            this.txtKwota.Size = new System.Drawing.Size(120, 23);
            this.txtKwota.TabIndex = 9;
            this.txtKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(0, 155);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(160, 23);
            this.Label6.TabIndex = 10;
            this.Label6.Text = "Zleceniodawca";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZleceniodawca
            // 
            this.txtZleceniodawca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZleceniodawca.FontPlaceholder = null;
            this.txtZleceniodawca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtZleceniodawca.Location = new System.Drawing.Point(166, 155);
            this.txtZleceniodawca.Mask = null;
            this.txtZleceniodawca.MaxLength = 255;
            this.txtZleceniodawca.Mulitiline = false;
            this.txtZleceniodawca.Name = "txtZleceniodawca";
            this.txtZleceniodawca.Placeholder = "Nazwa i adres płatnika";
            this.txtZleceniodawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtZleceniodawca.SelectionLength = 0;
            this.txtZleceniodawca.SelectionStart = 0;
            this.txtZleceniodawca.Size = new System.Drawing.Size(300, 23);
            this.txtZleceniodawca.TabIndex = 11;
            this.txtZleceniodawca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZleceniodawca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btFirma
            // 
            this.btFirma.Location = new System.Drawing.Point(472, 155);
            this.btFirma.Name = "btFirma";
            this.btFirma.Size = new System.Drawing.Size(30, 23);
            this.btFirma.TabIndex = 12;
            this.btFirma.Text = "...";
            this.btFirma.Click += new System.EventHandler(this.btFirma_Click);
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(0, 184);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(160, 23);
            this.Label7.TabIndex = 13;
            this.Label7.Text = "Rachunek zleceniodawcy";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrZleceniodawca
            // 
            this.txtNrZleceniodawca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrZleceniodawca.FontPlaceholder = null;
            this.txtNrZleceniodawca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrZleceniodawca.Location = new System.Drawing.Point(166, 184);
            this.txtNrZleceniodawca.Mask = null;
            this.txtNrZleceniodawca.MaxLength = 50;
            this.txtNrZleceniodawca.Mulitiline = false;
            this.txtNrZleceniodawca.Name = "txtNrZleceniodawca";
            this.txtNrZleceniodawca.Placeholder = "Numer rachunku";
            this.txtNrZleceniodawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrZleceniodawca.SelectionLength = 0;
            this.txtNrZleceniodawca.SelectionStart = 0;
            this.txtNrZleceniodawca.Size = new System.Drawing.Size(300, 23);
            this.txtNrZleceniodawca.TabIndex = 14;
            this.txtNrZleceniodawca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrZleceniodawca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(0, 213);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(160, 23);
            this.Label8.TabIndex = 15;
            this.Label8.Text = "NIP płatnika";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNIP
            // 
            this.txtNIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNIP.FontPlaceholder = null;
            this.txtNIP.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNIP.Location = new System.Drawing.Point(166, 213);
            this.txtNIP.Mask = null;
            this.txtNIP.MaxLength = 20;
            this.txtNIP.Mulitiline = false;
            this.txtNIP.Name = "txtNIP";
            this.txtNIP.Placeholder = "";
            this.txtNIP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNIP.SelectionLength = 0;
            this.txtNIP.SelectionStart = 0;
            this.txtNIP.Size = new System.Drawing.Size(160, 23);
            this.txtNIP.TabIndex = 16;
            this.txtNIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(0, 242);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(160, 23);
            this.Label9.TabIndex = 17;
            this.Label9.Text = "Typ identyfikatora";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIdentyfikator
            // 
            this.cbIdentyfikator.Location = new System.Drawing.Point(166, 242);
            this.cbIdentyfikator.Name = "cbIdentyfikator";
            this.cbIdentyfikator.Size = new System.Drawing.Size(200, 23);
            this.cbIdentyfikator.TabIndex = 18;
            this.cbIdentyfikator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIdentyfikator.FormattingEnabled = true;
            this.cbIdentyfikator.Items.AddRange(new object[] {
            "P - PESEL",
            "R - REGON",
            "1 - dowód osobisty",
            "2 - paszport"});
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(0, 271);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(160, 23);
            this.Label10.TabIndex = 19;
            this.Label10.Text = "Identyfikator uzupełniający";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUzupelnienie
            // 
            this.txtUzupelnienie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUzupelnienie.FontPlaceholder = null;
            this.txtUzupelnienie.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUzupelnienie.Location = new System.Drawing.Point(166, 271);
            this.txtUzupelnienie.Mask = null;
            this.txtUzupelnienie.MaxLength = 20;
            this.txtUzupelnienie.Mulitiline = false;
            this.txtUzupelnienie.Name = "txtUzupelnienie";
            this.txtUzupelnienie.Placeholder = "";
            this.txtUzupelnienie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUzupelnienie.SelectionLength = 0;
            this.txtUzupelnienie.SelectionStart = 0;
            this.txtUzupelnienie.Size = new System.Drawing.Size(200, 23);
            this.txtUzupelnienie.TabIndex = 20;
            this.txtUzupelnienie.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUzupelnienie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(0, 300);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(160, 23);
            this.Label11.TabIndex = 21;
            this.Label11.Text = "Typ wpłaty";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSymbol
            // 
            this.cbSymbol.Location = new System.Drawing.Point(166, 300);
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(300, 23);
            this.cbSymbol.TabIndex = 22;
            this.cbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSymbol.FormattingEnabled = true;
            this.cbSymbol.Items.AddRange(new object[] {
            "S - składka za jeden miesiąc",
            "M - składka dłuższa niż miesiąc",
            "U - układ ratalny",
            "T - odroczenie terminu",
            "D - opłata dodatkowa",
            "E - egzekucja",
            "A - koszty upomnienia",
            "B - koszty egzekucyjne"});
            // 
            // Label12
            // 
            this.Label12.Location = new System.Drawing.Point(0, 329);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(160, 23);
            this.Label12.TabIndex = 23;
            this.Label12.Text = "Deklaracja: rok";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRok
            // 
            this.txtRok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRok.FontPlaceholder = null;
            this.txtRok.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtRok.Location = new System.Drawing.Point(166, 329);
            this.txtRok.Mask = null;
            this.txtRok.MaxLength = 4;
            this.txtRok.Mulitiline = false;
            this.txtRok.Name = "txtRok";
            this.txtRok.Placeholder = "";
            this.txtRok.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRok.SelectionLength = 0;
            this.txtRok.SelectionStart = 0;
            this.txtRok.Size = new System.Drawing.Size(60, 23);
            this.txtRok.TabIndex = 24;
            this.txtRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(0, 358);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(160, 23);
            this.Label13.TabIndex = 25;
            this.Label13.Text = "Miesiąc";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOkres
            // 
            this.cbOkres.Location = new System.Drawing.Point(166, 358);
            this.cbOkres.Name = "cbOkres";
            this.cbOkres.Size = new System.Drawing.Size(120, 23);
            this.cbOkres.TabIndex = 26;
            this.cbOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOkres.FormattingEnabled = true;
            this.cbOkres.Items.AddRange(new object[] {
            "styczeń",
            "luty",
            "marzec",
            "kwiecień",
            "maj",
            "czerwiec",
            "lipiec",
            "sierpień",
            "wrzesień",
            "październik",
            "listopad",
            "grudzień"});
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(0, 387);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(160, 23);
            this.Label14.TabIndex = 27;
            this.Label14.Text = "Nr deklaracji";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNr.Location = new System.Drawing.Point(166, 387);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 2;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.Placeholder = "";
            this.txtNr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new System.Drawing.Size(60, 23);
            this.txtNr.TabIndex = 28;
            this.txtNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(0, 416);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(160, 23);
            this.Label15.TabIndex = 29;
            this.Label15.Text = "Nr decyzji/umowy";
            this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTytulem
            // 
            this.txtTytulem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTytulem.FontPlaceholder = null;
            this.txtTytulem.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtTytulem.Location = new System.Drawing.Point(166, 416);
            this.txtTytulem.Mask = null;
            this.txtTytulem.MaxLength = 50;
            this.txtTytulem.Mulitiline = false;
            this.txtTytulem.Name = "txtTytulem";
            this.txtTytulem.Placeholder = "";
            this.txtTytulem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTytulem.SelectionLength = 0;
            this.txtTytulem.SelectionStart = 0;
            this.txtTytulem.Size = new System.Drawing.Size(200, 23);
            this.txtTytulem.TabIndex = 30;
            this.txtTytulem.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTytulem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btDrukuj.Location = new System.Drawing.Point(372, 455);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btDrukuj.TabIndex = 31;
            this.btDrukuj.Text = "Zapisz";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btAnuluj.Location = new System.Drawing.Point(453, 455);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 32;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fPrzelewZus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(540, 490);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.txtTytulem);
            this.Controls.Add(this.Label15);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.cbOkres);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.txtRok);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.cbSymbol);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.txtUzupelnienie);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.cbIdentyfikator);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.txtNIP);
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
            this.Controls.Add(this.txtOdbiorca);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.Label1);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "fPrzelewZus";
            this.Text = "Przelew ZUS";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fPrzelewZus_FormClosed);
            this.Load += new System.EventHandler(this.fPrzelewZus_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtData;
        internal System.Windows.Forms.Label Label2;
        internal TextBoxPlaceholder txtOdbiorca;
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
        internal TextBoxPlaceholder txtNIP;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.ComboBox cbIdentyfikator;
        internal System.Windows.Forms.Label Label10;
        internal TextBoxPlaceholder txtUzupelnienie;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.ComboBox cbSymbol;
        internal System.Windows.Forms.Label Label12;
        internal TextBoxPlaceholder txtRok;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.ComboBox cbOkres;
        internal System.Windows.Forms.Label Label14;
        internal TextBoxPlaceholder txtNr;
        internal System.Windows.Forms.Label Label15;
        internal TextBoxPlaceholder txtTytulem;
        internal System.Windows.Forms.Button btDrukuj;
        internal System.Windows.Forms.Button btAnuluj;
    }
}
