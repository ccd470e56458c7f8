namespace ZaldeVel.Noty
{
    internal partial class fNota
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
            this.txtNr = new TextBoxPlaceholder();
            this.txtNrDok = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtData = new TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtMiejsce = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtNabywca = new TextBoxPlaceholder();
            this.btNabywca = new System.Windows.Forms.Button();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtUlica = new TextBoxPlaceholder();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtNrDomu = new TextBoxPlaceholder();
            this.txtNrLokalu = new TextBoxPlaceholder();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtKod = new TextBoxPlaceholder();
            this.txtMiasto = new TextBoxPlaceholder();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtKraj = new TextBoxPlaceholder();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtNip = new TextBoxPlaceholder();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtSprzedawca = new TextBoxPlaceholder();
            this.btSprzedawca = new System.Windows.Forms.Button();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtUlicaS = new TextBoxPlaceholder();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtNrDomuS = new TextBoxPlaceholder();
            this.txtNrLokaluS = new TextBoxPlaceholder();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtKodS = new TextBoxPlaceholder();
            this.txtMiastoS = new TextBoxPlaceholder();
            this.Label14 = new System.Windows.Forms.Label();
            this.txtKrajS = new TextBoxPlaceholder();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtNipS = new TextBoxPlaceholder();
            this.Label16 = new System.Windows.Forms.Label();
            this.txtNumer = new TextBoxPlaceholder();
            this.Label17 = new System.Windows.Forms.Label();
            this.txtWystawienie = new TextBoxPlaceholder();
            this.Label18 = new System.Windows.Forms.Label();
            this.txtSprzedaz = new TextBoxPlaceholder();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtTrescK = new TextBoxPlaceholder();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtTrescP = new TextBoxPlaceholder();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(0, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(150, 23);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Numer";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNr.Location = new System.Drawing.Point(156, 10);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.Placeholder = "";
            this.txtNr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new System.Drawing.Size(60, 23);
            this.txtNr.TabIndex = 1;
            this.txtNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtNr.Leave += new System.EventHandler(this.txtNr_Leave);
            // 
            // txtNrDok
            // 
            this.txtNrDok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrDok.FontPlaceholder = null;
            this.txtNrDok.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrDok.Location = new System.Drawing.Point(222, 10);
            this.txtNrDok.Mask = null;
            this.txtNrDok.MaxLength = 255;
            this.txtNrDok.Mulitiline = false;
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Placeholder = "Numer noty";
            this.txtNrDok.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrDok.SelectionLength = 0;
            this.txtNrDok.SelectionStart = 0;
            this.txtNrDok.Size = new System.Drawing.Size(240, 23);
            this.txtNrDok.TabIndex = 2;
            this.txtNrDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrDok.Enabled = false;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(0, 39);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(150, 23);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Data wystawienia";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtData.FontPlaceholder = null;
            this.txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtData.Location = new System.Drawing.Point(156, 39);
            this.txtData.Mask = null;
            this.txtData.MaxLength = 10;
            this.txtData.Mulitiline = false;
            this.txtData.Name = "txtData";
            this.txtData.Placeholder = "";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtData.SelectionLength = 0;
            this.txtData.SelectionStart = 0;
            this.txtData.Size = new System.Drawing.Size(106, 23);
            this.txtData.TabIndex = 4;
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtData.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(0, 68);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(150, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Miejsce";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiejsce
            // 
            this.txtMiejsce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiejsce.FontPlaceholder = null;
            this.txtMiejsce.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiejsce.Location = new System.Drawing.Point(156, 68);
            this.txtMiejsce.Mask = null;
            this.txtMiejsce.MaxLength = 255;
            this.txtMiejsce.Mulitiline = false;
            this.txtMiejsce.Name = "txtMiejsce";
            this.txtMiejsce.Placeholder = "Miejsce wystawienia";
            this.txtMiejsce.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiejsce.SelectionLength = 0;
            this.txtMiejsce.SelectionStart = 0;
            this.txtMiejsce.Size = new System.Drawing.Size(240, 23);
            this.txtMiejsce.TabIndex = 6;
            this.txtMiejsce.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiejsce.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(0, 97);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(150, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Nabywca";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNabywca
            // 
            this.txtNabywca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNabywca.FontPlaceholder = null;
            this.txtNabywca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNabywca.Location = new System.Drawing.Point(156, 97);
            this.txtNabywca.Mask = null;
            this.txtNabywca.MaxLength = 255;
            this.txtNabywca.Mulitiline = false;
            this.txtNabywca.Name = "txtNabywca";
            this.txtNabywca.Placeholder = "Nazwa nabywcy";
            this.txtNabywca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNabywca.SelectionLength = 0;
            this.txtNabywca.SelectionStart = 0;
            this.txtNabywca.Size = new System.Drawing.Size(400, 23);
            this.txtNabywca.TabIndex = 8;
            this.txtNabywca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNabywca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btNabywca
            // 
            this.btNabywca.Location = new System.Drawing.Point(562, 97);
            this.btNabywca.Name = "btNabywca";
            this.btNabywca.Size = new System.Drawing.Size(30, 23);
            this.btNabywca.TabIndex = 9;
            this.btNabywca.Text = "...";
            this.btNabywca.Click += new System.EventHandler(this.btNabywca_Click);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(0, 126);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(150, 23);
            this.Label5.TabIndex = 10;
            this.Label5.Text = "Ulica";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUlica
            // 
            this.txtUlica.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUlica.FontPlaceholder = null;
            this.txtUlica.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUlica.Location = new System.Drawing.Point(156, 126);
            this.txtUlica.Mask = null;
            this.txtUlica.MaxLength = 255;
            this.txtUlica.Mulitiline = false;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.Placeholder = "Ulica";
            this.txtUlica.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUlica.SelectionLength = 0;
            this.txtUlica.SelectionStart = 0;
            this.txtUlica.Size = new System.Drawing.Size(240, 23);
            this.txtUlica.TabIndex = 11;
            this.txtUlica.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUlica.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(0, 155);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(150, 23);
            this.Label6.TabIndex = 12;
            this.Label6.Text = "Nr domu / lokalu";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrDomu
            // 
            this.txtNrDomu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrDomu.FontPlaceholder = null;
            this.txtNrDomu.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrDomu.Location = new System.Drawing.Point(156, 155);
            this.txtNrDomu.Mask = null;
            this.txtNrDomu.MaxLength = 255;
            this.txtNrDomu.Mulitiline = false;
            this.txtNrDomu.Name = "txtNrDomu";
            this.txtNrDomu.Placeholder = "";
            this.txtNrDomu.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrDomu.SelectionLength = 0;
            this.txtNrDomu.SelectionStart = 0;
            this.txtNrDomu.Size = new System.Drawing.Size(60, 23);
            this.txtNrDomu.TabIndex = 13;
            this.txtNrDomu.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrDomu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtNrLokalu
            // 
            this.txtNrLokalu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrLokalu.FontPlaceholder = null;
            this.txtNrLokalu.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrLokalu.Location = new System.Drawing.Point(222, 155);
            this.txtNrLokalu.Mask = null;
            this.txtNrLokalu.MaxLength = 255;
            this.txtNrLokalu.Mulitiline = false;
            this.txtNrLokalu.Name = "txtNrLokalu";
            this.txtNrLokalu.Placeholder = "";
            this.txtNrLokalu.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrLokalu.SelectionLength = 0;
            this.txtNrLokalu.SelectionStart = 0;
            this.txtNrLokalu.Size = new System.Drawing.Size(60, 23);
            this.txtNrLokalu.TabIndex = 14;
            this.txtNrLokalu.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrLokalu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(0, 184);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(150, 23);
            this.Label7.TabIndex = 15;
            this.Label7.Text = "Kod, miasto";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            this.txtKod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKod.FontPlaceholder = null;
            this.txtKod.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKod.Location = new System.Drawing.Point(156, 184);
            this.txtKod.Mask = null;
            this.txtKod.MaxLength = 10;
            this.txtKod.Mulitiline = false;
            this.txtKod.Name = "txtKod";
            this.txtKod.Placeholder = "";
            this.txtKod.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKod.SelectionLength = 0;
            this.txtKod.SelectionStart = 0;
            this.txtKod.Size = new System.Drawing.Size(60, 23);
            this.txtKod.TabIndex = 16;
            this.txtKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtMiasto
            // 
            this.txtMiasto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiasto.FontPlaceholder = null;
            this.txtMiasto.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiasto.Location = new System.Drawing.Point(222, 184);
            this.txtMiasto.Mask = null;
            this.txtMiasto.MaxLength = 255;
            this.txtMiasto.Mulitiline = false;
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.Placeholder = "";
            this.txtMiasto.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiasto.SelectionLength = 0;
            this.txtMiasto.SelectionStart = 0;
            this.txtMiasto.Size = new System.Drawing.Size(200, 23);
            this.txtMiasto.TabIndex = 17;
            this.txtMiasto.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiasto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(0, 213);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(150, 23);
            this.Label8.TabIndex = 18;
            this.Label8.Text = "Kraj";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKraj
            // 
            this.txtKraj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKraj.FontPlaceholder = null;
            this.txtKraj.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKraj.Location = new System.Drawing.Point(156, 213);
            this.txtKraj.Mask = null;
            this.txtKraj.MaxLength = 255;
            this.txtKraj.Mulitiline = false;
            this.txtKraj.Name = "txtKraj";
            this.txtKraj.Placeholder = "";
            this.txtKraj.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKraj.SelectionLength = 0;
            this.txtKraj.SelectionStart = 0;
            this.txtKraj.Size = new System.Drawing.Size(200, 23);
            this.txtKraj.TabIndex = 19;
            this.txtKraj.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKraj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(0, 242);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(150, 23);
            this.Label9.TabIndex = 20;
            this.Label9.Text = "NIP";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNip
            // 
            this.txtNip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNip.FontPlaceholder = null;
            this.txtNip.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNip.Location = new System.Drawing.Point(156, 242);
            this.txtNip.Mask = null;
            this.txtNip.MaxLength = 20;
            this.txtNip.Mulitiline = false;
            this.txtNip.Name = "txtNip";
            this.txtNip.Placeholder = "";
            this.txtNip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNip.SelectionLength = 0;
            this.txtNip.SelectionStart = 0;
            this.txtNip.Size = new System.Drawing.Size(160, 23);
            this.txtNip.TabIndex = 21;
            this.txtNip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(0, 271);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(150, 23);
            this.Label10.TabIndex = 22;
            this.Label10.Text = "Sprzedawca";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSprzedawca
            // 
            this.txtSprzedawca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSprzedawca.FontPlaceholder = null;
            this.txtSprzedawca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtSprzedawca.Location = new System.Drawing.Point(156, 271);
            this.txtSprzedawca.Mask = null;
            this.txtSprzedawca.MaxLength = 255;
            this.txtSprzedawca.Mulitiline = false;
            this.txtSprzedawca.Name = "txtSprzedawca";
            this.txtSprzedawca.Placeholder = "Nazwa wystawcy faktury";
            this.txtSprzedawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSprzedawca.SelectionLength = 0;
            this.txtSprzedawca.SelectionStart = 0;
            this.txtSprzedawca.Size = new System.Drawing.Size(400, 23);
            this.txtSprzedawca.TabIndex = 23;
            this.txtSprzedawca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSprzedawca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btSprzedawca
            // 
            this.btSprzedawca.Location = new System.Drawing.Point(562, 271);
            this.btSprzedawca.Name = "btSprzedawca";
            this.btSprzedawca.Size = new System.Drawing.Size(30, 23);
            this.btSprzedawca.TabIndex = 24;
            this.btSprzedawca.Text = "...";
            this.btSprzedawca.Click += new System.EventHandler(this.btSprzedawca_Click);
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(0, 300);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(150, 23);
            this.Label11.TabIndex = 25;
            this.Label11.Text = "Ulica";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUlicaS
            // 
            this.txtUlicaS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUlicaS.FontPlaceholder = null;
            this.txtUlicaS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUlicaS.Location = new System.Drawing.Point(156, 300);
            this.txtUlicaS.Mask = null;
            this.txtUlicaS.MaxLength = 255;
            this.txtUlicaS.Mulitiline = false;
            this.txtUlicaS.Name = "txtUlicaS";
            this.txtUlicaS.Placeholder = "Ulica";
            this.txtUlicaS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUlicaS.SelectionLength = 0;
            this.txtUlicaS.SelectionStart = 0;
            this.txtUlicaS.Size = new System.Drawing.Size(240, 23);
            this.txtUlicaS.TabIndex = 26;
            this.txtUlicaS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUlicaS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label12
            // 
            this.Label12.Location = new System.Drawing.Point(0, 329);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(150, 23);
            this.Label12.TabIndex = 27;
            this.Label12.Text = "Nr domu / lokalu";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNrDomuS
            // 
            this.txtNrDomuS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrDomuS.FontPlaceholder = null;
            this.txtNrDomuS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrDomuS.Location = new System.Drawing.Point(156, 329);
            this.txtNrDomuS.Mask = null;
            this.txtNrDomuS.MaxLength = 255;
            this.txtNrDomuS.Mulitiline = false;
            this.txtNrDomuS.Name = "txtNrDomuS";
            this.txtNrDomuS.Placeholder = "";
            this.txtNrDomuS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrDomuS.SelectionLength = 0;
            this.txtNrDomuS.SelectionStart = 0;
            this.txtNrDomuS.Size = new System.Drawing.Size(60, 23);
            this.txtNrDomuS.TabIndex = 28;
            this.txtNrDomuS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrDomuS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtNrLokaluS
            // 
            this.txtNrLokaluS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrLokaluS.FontPlaceholder = null;
            this.txtNrLokaluS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrLokaluS.Location = new System.Drawing.Point(222, 329);
            this.txtNrLokaluS.Mask = null;
            this.txtNrLokaluS.MaxLength = 255;
            this.txtNrLokaluS.Mulitiline = false;
            this.txtNrLokaluS.Name = "txtNrLokaluS";
            this.txtNrLokaluS.Placeholder = "";
            this.txtNrLokaluS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrLokaluS.SelectionLength = 0;
            this.txtNrLokaluS.SelectionStart = 0;
            this.txtNrLokaluS.Size = new System.Drawing.Size(60, 23);
            this.txtNrLokaluS.TabIndex = 29;
            this.txtNrLokaluS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrLokaluS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(0, 358);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(150, 23);
            this.Label13.TabIndex = 30;
            this.Label13.Text = "Kod, miasto";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKodS
            // 
            this.txtKodS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKodS.FontPlaceholder = null;
            this.txtKodS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKodS.Location = new System.Drawing.Point(156, 358);
            this.txtKodS.Mask = null;
            this.txtKodS.MaxLength = 10;
            this.txtKodS.Mulitiline = false;
            this.txtKodS.Name = "txtKodS";
            this.txtKodS.Placeholder = "";
            this.txtKodS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKodS.SelectionLength = 0;
            this.txtKodS.SelectionStart = 0;
            this.txtKodS.Size = new System.Drawing.Size(60, 23);
            this.txtKodS.TabIndex = 31;
            this.txtKodS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKodS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtMiastoS
            // 
            this.txtMiastoS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiastoS.FontPlaceholder = null;
            this.txtMiastoS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiastoS.Location = new System.Drawing.Point(222, 358);
            this.txtMiastoS.Mask = null;
            this.txtMiastoS.MaxLength = 255;
            this.txtMiastoS.Mulitiline = false;
            this.txtMiastoS.Name = "txtMiastoS";
            this.txtMiastoS.Placeholder = "";
            this.txtMiastoS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiastoS.SelectionLength = 0;
            this.txtMiastoS.SelectionStart = 0;
            this.txtMiastoS.Size = new System.Drawing.Size(200, 23);
            this.txtMiastoS.TabIndex = 32;
            this.txtMiastoS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiastoS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(0, 387);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(150, 23);
            this.Label14.TabIndex = 33;
            this.Label14.Text = "Kraj";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKrajS
            // 
            this.txtKrajS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKrajS.FontPlaceholder = null;
            this.txtKrajS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKrajS.Location = new System.Drawing.Point(156, 387);
            this.txtKrajS.Mask = null;
            this.txtKrajS.MaxLength = 255;
            this.txtKrajS.Mulitiline = false;
            this.txtKrajS.Name = "txtKrajS";
            this.txtKrajS.Placeholder = "";
            this.txtKrajS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKrajS.SelectionLength = 0;
            this.txtKrajS.SelectionStart = 0;
            this.txtKrajS.Size = new System.Drawing.Size(200, 23);
            this.txtKrajS.TabIndex = 34;
            this.txtKrajS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKrajS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(0, 416);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(150, 23);
            this.Label15.TabIndex = 35;
            this.Label15.Text = "NIP";
            this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNipS
            // 
            this.txtNipS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNipS.FontPlaceholder = null;
            this.txtNipS.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNipS.Location = new System.Drawing.Point(156, 416);
            this.txtNipS.Mask = null;
            this.txtNipS.MaxLength = 20;
            this.txtNipS.Mulitiline = false;
            this.txtNipS.Name = "txtNipS";
            this.txtNipS.Placeholder = "";
            this.txtNipS.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNipS.SelectionLength = 0;
            this.txtNipS.SelectionStart = 0;
            this.txtNipS.Size = new System.Drawing.Size(160, 23);
            this.txtNipS.TabIndex = 36;
            this.txtNipS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNipS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(0, 445);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(150, 23);
            this.Label16.TabIndex = 37;
            this.Label16.Text = "Numer faktury";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNumer
            // 
            this.txtNumer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNumer.FontPlaceholder = null;
            this.txtNumer.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNumer.Location = new System.Drawing.Point(156, 445);
            this.txtNumer.Mask = null;
            this.txtNumer.MaxLength = 255;
            this.txtNumer.Mulitiline = false;
            this.txtNumer.Name = "txtNumer";
            this.txtNumer.Placeholder = "Numer korygowanej faktury";
            this.txtNumer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumer.SelectionLength = 0;
            this.txtNumer.SelectionStart = 0;
            this.txtNumer.Size = new System.Drawing.Size(240, 23);
            this.txtNumer.TabIndex = 38;
            this.txtNumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNumer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(0, 474);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(150, 23);
            this.Label17.TabIndex = 39;
            this.Label17.Text = "Data wystawienia faktury";
            this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWystawienie
            // 
            this.txtWystawienie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWystawienie.FontPlaceholder = null;
            this.txtWystawienie.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtWystawienie.Location = new System.Drawing.Point(156, 474);
            this.txtWystawienie.Mask = null;
            this.txtWystawienie.MaxLength = 10;
            this.txtWystawienie.Mulitiline = false;
            this.txtWystawienie.Name = "txtWystawienie";
            this.txtWystawienie.Placeholder = "";
            this.txtWystawienie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWystawienie.SelectionLength = 0;
            this.txtWystawienie.SelectionStart = 0;
            this.txtWystawienie.Size = new System.Drawing.Size(106, 23);
            this.txtWystawienie.TabIndex = 40;
            this.txtWystawienie.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWystawienie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtWystawienie.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // Label18
            // 
            this.Label18.Location = new System.Drawing.Point(0, 503);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(150, 23);
            this.Label18.TabIndex = 41;
            this.Label18.Text = "Data sprzedaży";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSprzedaz
            // 
            this.txtSprzedaz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSprzedaz.FontPlaceholder = null;
            this.txtSprzedaz.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtSprzedaz.Location = new System.Drawing.Point(156, 503);
            this.txtSprzedaz.Mask = null;
            this.txtSprzedaz.MaxLength = 10;
            this.txtSprzedaz.Mulitiline = false;
            this.txtSprzedaz.Name = "txtSprzedaz";
            this.txtSprzedaz.Placeholder = "";
            this.txtSprzedaz.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSprzedaz.SelectionLength = 0;
            this.txtSprzedaz.SelectionStart = 0;
            this.txtSprzedaz.Size = new System.Drawing.Size(106, 23);
            this.txtSprzedaz.TabIndex = 42;
            this.txtSprzedaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSprzedaz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtSprzedaz.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // Label19
            // 
            this.Label19.Location = new System.Drawing.Point(0, 532);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(150, 23);
            this.Label19.TabIndex = 43;
            this.Label19.Text = "Treść korygowana";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTrescK
            // 
            this.txtTrescK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTrescK.FontPlaceholder = null;
            this.txtTrescK.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtTrescK.Location = new System.Drawing.Point(156, 532);
            this.txtTrescK.Mask = null;
            this.txtTrescK.MaxLength = 2000;
            this.txtTrescK.Mulitiline = true;
            this.txtTrescK.Name = "txtTrescK";
            this.txtTrescK.Placeholder = "";
            this.txtTrescK.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTrescK.SelectionLength = 0;
            this.txtTrescK.SelectionStart = 0;
            this.txtTrescK.Size = new System.Drawing.Size(400, 60);
            this.txtTrescK.TabIndex = 44;
            this.txtTrescK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // Label20
            // 
            this.Label20.Location = new System.Drawing.Point(0, 598);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(150, 23);
            this.Label20.TabIndex = 45;
            this.Label20.Text = "Treść prawidłowa";
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTrescP
            // 
            this.txtTrescP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTrescP.FontPlaceholder = null;
            this.txtTrescP.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtTrescP.Location = new System.Drawing.Point(156, 598);
            this.txtTrescP.Mask = null;
            this.txtTrescP.MaxLength = 2000;
            this.txtTrescP.Mulitiline = true;
            this.txtTrescP.Name = "txtTrescP";
            this.txtTrescP.Placeholder = "";
            this.txtTrescP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTrescP.SelectionLength = 0;
            this.txtTrescP.SelectionStart = 0;
            this.txtTrescP.Size = new System.Drawing.Size(400, 60);
            this.txtTrescP.TabIndex = 46;
            this.txtTrescP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btZapisz.Location = new System.Drawing.Point(452, 674);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 47;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btAnuluj.Location = new System.Drawing.Point(533, 674);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 48;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fNota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(620, 709);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtTrescP);
            this.Controls.Add(this.Label20);
            this.Controls.Add(this.txtTrescK);
            this.Controls.Add(this.Label19);
            this.Controls.Add(this.txtSprzedaz);
            this.Controls.Add(this.Label18);
            this.Controls.Add(this.txtWystawienie);
            this.Controls.Add(this.Label17);
            this.Controls.Add(this.txtNumer);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.txtNipS);
            this.Controls.Add(this.Label15);
            this.Controls.Add(this.txtKrajS);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.txtMiastoS);
            this.Controls.Add(this.txtKodS);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.txtNrLokaluS);
            this.Controls.Add(this.txtNrDomuS);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.txtUlicaS);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.btSprzedawca);
            this.Controls.Add(this.txtSprzedawca);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.txtNip);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.txtKraj);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.txtMiasto);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.txtNrLokalu);
            this.Controls.Add(this.txtNrDomu);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.txtUlica);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.btNabywca);
            this.Controls.Add(this.txtNabywca);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtMiejsce);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.Label1);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "fNota";
            this.Text = "Nota korygująca";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fNota_FormClosed);
            this.Load += new System.EventHandler(this.fNota_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtNr;
        internal TextBoxPlaceholder txtNrDok;
        internal System.Windows.Forms.Label Label2;
        internal TextBoxPlaceholder txtData;
        internal System.Windows.Forms.Label Label3;
        internal TextBoxPlaceholder txtMiejsce;
        internal System.Windows.Forms.Label Label4;
        internal TextBoxPlaceholder txtNabywca;
        internal System.Windows.Forms.Button btNabywca;
        internal System.Windows.Forms.Label Label5;
        internal TextBoxPlaceholder txtUlica;
        internal System.Windows.Forms.Label Label6;
        internal TextBoxPlaceholder txtNrDomu;
        internal TextBoxPlaceholder txtNrLokalu;
        internal System.Windows.Forms.Label Label7;
        internal TextBoxPlaceholder txtKod;
        internal TextBoxPlaceholder txtMiasto;
        internal System.Windows.Forms.Label Label8;
        internal TextBoxPlaceholder txtKraj;
        internal System.Windows.Forms.Label Label9;
        internal TextBoxPlaceholder txtNip;
        internal System.Windows.Forms.Label Label10;
        internal TextBoxPlaceholder txtSprzedawca;
        internal System.Windows.Forms.Button btSprzedawca;
        internal System.Windows.Forms.Label Label11;
        internal TextBoxPlaceholder txtUlicaS;
        internal System.Windows.Forms.Label Label12;
        internal TextBoxPlaceholder txtNrDomuS;
        internal TextBoxPlaceholder txtNrLokaluS;
        internal System.Windows.Forms.Label Label13;
        internal TextBoxPlaceholder txtKodS;
        internal TextBoxPlaceholder txtMiastoS;
        internal System.Windows.Forms.Label Label14;
        internal TextBoxPlaceholder txtKrajS;
        internal System.Windows.Forms.Label Label15;
        internal TextBoxPlaceholder txtNipS;
        internal System.Windows.Forms.Label Label16;
        internal TextBoxPlaceholder txtNumer;
        internal System.Windows.Forms.Label Label17;
        internal TextBoxPlaceholder txtWystawienie;
        internal System.Windows.Forms.Label Label18;
        internal TextBoxPlaceholder txtSprzedaz;
        internal System.Windows.Forms.Label Label19;
        internal TextBoxPlaceholder txtTrescK;
        internal System.Windows.Forms.Label Label20;
        internal TextBoxPlaceholder txtTrescP;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Button btAnuluj;
    }
}
