using System.Drawing;
using System.Windows.Forms;
using ZaldeVel;
using ZaldeVel.Class;
namespace ZaldeVel.Kontrahenci
{
	partial class fKontrahent
	{
		private System.ComponentModel.IContainer components;
		internal TextBoxPlaceholder txtKrs;
		internal Label lblKrs;
		internal TextBoxPlaceholder txtRabat;
		protected Label Label18;
		protected ComboBox cbTermin;
		protected Label Label17;
		internal Label lblHandlowiec;
		internal Label lblOpis;
		internal Button btAnuluj;
		internal Button btZapisz;
		internal TextBoxPlaceholder txtEmail;
		internal Label Label5;
		internal Label lblRegon;
		internal Label lblNip;
		internal Label Label2;
		internal Label lblNazwa;
		internal TextBoxPlaceholder txtOsoba;
		internal TextBoxPlaceholder txtRegon;
		internal TextBoxPlaceholder txtNip;
		internal TextBoxPlaceholder txtMiejscowosc;
		internal TextBoxPlaceholder txtKodPoczt;
		internal TextBoxPlaceholder txtUlica;
		internal TextBoxPlaceholder txtNazwa;
		internal TextBoxPlaceholder txtIndeks;
		internal Label Label10;
		internal Label Label6;
		internal Label Label8;
		internal TextBoxPlaceholder txtTel;
		internal TextBoxPlaceholder txtNip2;
		internal LinkLabel sendE;
		internal Label Label11;
		internal TextBoxPlaceholder txtKontakt;
		internal ComboBox txtHandlowiec;
		internal TabControl tabKontrahent;
		internal TabPage TabPage1;
		internal TabPage TabPage2;
		internal TabPage TabPage3;
		internal GroupBox GroupBox1;
		internal Label Label9;
		internal Label Label7;
		internal TextBoxPlaceholder txtNrKonta;
		internal TextBoxPlaceholder txtBank;
		internal Label Label12;
		internal TextBoxPlaceholder txtOdbiorca;
		internal TextBoxPlaceholder txtUlicaOd;
		internal Label Label13;
		internal TextBoxPlaceholder txtKodPocztowyOd;
		internal TextBoxPlaceholder txtMiejscowoscOd;
		internal Label Label14;
		internal TextBoxPlaceholder txtOdbiorca2;
		internal Button btPrzepisz;
		internal ToolTip ToolTip1;
		internal TextBoxPlaceholder txtOpis;
		internal Label lblOpis2;
		internal Label lblPesel;
		internal TextBoxPlaceholder txtPesel;
		private Button btGus;
		protected Button btNotatka;
		private GroupBox groupBox2;
		private CheckBox cbTyp_dostawca;
		private CheckBox cbTyp_odbiorca;
		internal TextBoxPlaceholder txtNipOd;
		internal TextBoxPlaceholder txtRegonOd;
		internal Label label19;
		internal Label label20;
		protected CheckedComboBox ccBanki;
		protected Label label21;
		private Button btSprawdzPodatnika;
		internal TextBoxPlaceholder txtNrDowodu;
		internal Label lblNrDowodu;
		private Button btBialaLista;
		private TabPage tabHistoria;
		protected Label label24;
		protected Label label23;
		private GroupBox groupBox3;
		protected ComboBox cbCennik;
		private CheckBox cbJPK_TP;
		protected Label label25;
		internal TextBoxPlaceholder txtNrLokalu;
		internal Label label27;
		internal TextBoxPlaceholder txtNrDomu;
		internal Label label26;
		internal TextBoxPlaceholder txtNrLokaluOd;
		internal Label label28;
		internal TextBoxPlaceholder txtNrDomuOd;
		internal Label label29;
		protected ComboBox cbKraj;
		protected ComboBox cbKrajOd;
		internal Panel panel1;
		internal RadioButton rbOsobaFizyczna;
		internal RadioButton rbFirma;
		internal CheckBox chbJST;
		private Button btGUSOd;
		internal TextBoxPlaceholder txtGLNOd;
		internal Label label1;
		internal TextBoxPlaceholder txtGLN;
		internal Label label3;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fKontrahent));
			this.lblOpis = new Label();
			this.btAnuluj = new Button();
			this.btZapisz = new Button();
			this.txtEmail = new TextBoxPlaceholder();
			this.Label5 = new Label();
			this.lblRegon = new Label();
			this.lblNip = new Label();
			this.Label2 = new Label();
			this.lblNazwa = new Label();
			this.txtTel = new TextBoxPlaceholder();
			this.txtOsoba = new TextBoxPlaceholder();
			this.txtRegon = new TextBoxPlaceholder();
			this.txtNip = new TextBoxPlaceholder();
			this.txtMiejscowosc = new TextBoxPlaceholder();
			this.txtKodPoczt = new TextBoxPlaceholder();
			this.txtUlica = new TextBoxPlaceholder();
			this.txtNazwa = new TextBoxPlaceholder();
			this.txtIndeks = new TextBoxPlaceholder();
			this.Label10 = new Label();
			this.Label6 = new Label();
			this.Label8 = new Label();
			this.txtNip2 = new TextBoxPlaceholder();
			this.sendE = new LinkLabel();
			this.Label11 = new Label();
			this.txtKontakt = new TextBoxPlaceholder();
			this.txtHandlowiec = new ComboBox();
			this.tabKontrahent = new TabControl();
			this.TabPage1 = new TabPage();
			this.txtGLN = new TextBoxPlaceholder();
			this.label3 = new Label();
			this.panel1 = new Panel();
			this.rbOsobaFizyczna = new RadioButton();
			this.rbFirma = new RadioButton();
			this.cbKraj = new ComboBox();
			this.txtNrLokalu = new TextBoxPlaceholder();
			this.label27 = new Label();
			this.txtNrDomu = new TextBoxPlaceholder();
			this.txtNrDowodu = new TextBoxPlaceholder();
			this.lblNrDowodu = new Label();
			this.btSprawdzPodatnika = new Button();
			this.btGus = new Button();
			this.txtKrs = new TextBoxPlaceholder();
			this.lblKrs = new Label();
			this.txtPesel = new TextBoxPlaceholder();
			this.lblPesel = new Label();
			this.txtOpis = new TextBoxPlaceholder();
			this.lblOpis2 = new Label();
			this.label26 = new Label();
			this.TabPage2 = new TabPage();
			this.txtGLNOd = new TextBoxPlaceholder();
			this.label1 = new Label();
			this.btGUSOd = new Button();
			this.chbJST = new CheckBox();
			this.cbKrajOd = new ComboBox();
			this.txtNrLokaluOd = new TextBoxPlaceholder();
			this.label28 = new Label();
			this.txtNrDomuOd = new TextBoxPlaceholder();
			this.txtNipOd = new TextBoxPlaceholder();
			this.txtRegonOd = new TextBoxPlaceholder();
			this.label19 = new Label();
			this.label20 = new Label();
			this.btPrzepisz = new Button();
			this.Label14 = new Label();
			this.txtOdbiorca2 = new TextBoxPlaceholder();
			this.Label12 = new Label();
			this.txtOdbiorca = new TextBoxPlaceholder();
			this.txtUlicaOd = new TextBoxPlaceholder();
			this.Label13 = new Label();
			this.txtKodPocztowyOd = new TextBoxPlaceholder();
			this.txtMiejscowoscOd = new TextBoxPlaceholder();
			this.label29 = new Label();
			this.TabPage3 = new TabPage();
			this.label21 = new Label();
			this.cbCennik = new ComboBox();
			this.label25 = new Label();
			this.groupBox3 = new GroupBox();
			this.cbJPK_TP = new CheckBox();
			this.ccBanki = new CheckedComboBox();
			this.txtRabat = new TextBoxPlaceholder();
			this.groupBox2 = new GroupBox();
			this.cbTyp_dostawca = new CheckBox();
			this.cbTyp_odbiorca = new CheckBox();
			this.Label18 = new Label();
			this.GroupBox1 = new GroupBox();
			this.label24 = new Label();
			this.label23 = new Label();
			this.btBialaLista = new Button();
			this.Label9 = new Label();
			this.Label7 = new Label();
			this.txtNrKonta = new TextBoxPlaceholder();
			this.txtBank = new TextBoxPlaceholder();
			this.Label17 = new Label();
			this.cbTermin = new ComboBox();
			this.tabHistoria = new TabPage();
			this.ToolTip1 = new ToolTip(this.components);
			this.btNotatka = new Button();
			this.lblHandlowiec = new Label();
			this.tabKontrahent.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.TabPage2.SuspendLayout();
			this.TabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblOpis
			// 
			this.lblOpis.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblOpis.Location = new Point(8, 430);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new Size(297, 44);
			this.lblOpis.TabIndex = 24;
			// 
			// btAnuluj
			// 
			this.btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btAnuluj.Location = new Point(488, 454);
			this.btAnuluj.Name = "btAnuluj";
			this.btAnuluj.Size = new Size(75, 23);
			this.btAnuluj.TabIndex = 52;
			this.btAnuluj.Text = "Anuluj ";
			this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
			// 
			// btZapisz
			// 
			this.btZapisz.AccessibleDescription = "";
			this.btZapisz.AccessibleName = "";
			this.btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btZapisz.Location = new Point(407, 454);
			this.btZapisz.Name = "btZapisz";
			this.btZapisz.Size = new Size(75, 23);
			this.btZapisz.TabIndex = 51;
			this.btZapisz.Tag = "";
			this.btZapisz.Text = "Zapisz";
			this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
			// 
			// txtEmail
			// 
			this.txtEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtEmail.BorderStyle = BorderStyle.Fixed3D;
			this.txtEmail.FontPlaceholder = null;
			this.txtEmail.ForeColorPlaceholder = Color.Empty;
			this.txtEmail.Location = new Point(115, 310);
			this.txtEmail.Mask = null;
			this.txtEmail.MaxLength = 150;
			this.txtEmail.Mulitiline = false;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Placeholder = "E-mail";
			this.txtEmail.ScrollBars = ScrollBars.None;
			this.txtEmail.SelectionLength = 0;
			this.txtEmail.SelectionStart = 0;
			this.txtEmail.Size = new Size(398, 23);
			this.txtEmail.TabIndex = 21;
			this.txtEmail.TextAlign = HorizontalAlignment.Left;
			this.txtEmail.DoubleClick += new System.EventHandler(this.txtEmail_DoubleClick);
			this.txtEmail.KeyPress += new KeyPressEventHandler(this.txtEmail_KeyPress);
			// 
			// Label5
			// 
			this.Label5.Location = new Point(27, 286);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(82, 23);
			this.Label5.TabIndex = 15;
			this.Label5.Text = "Telefony";
			this.Label5.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblRegon
			// 
			this.lblRegon.Location = new Point(291, 128);
			this.lblRegon.Name = "lblRegon";
			this.lblRegon.Size = new Size(54, 23);
			this.lblRegon.TabIndex = 11;
			this.lblRegon.Text = "REGON";
			this.lblRegon.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblNip
			// 
			this.lblNip.Location = new Point(28, 128);
			this.lblNip.Name = "lblNip";
			this.lblNip.Size = new Size(82, 23);
			this.lblNip.TabIndex = 9;
			this.lblNip.Text = "NIP";
			this.lblNip.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			this.Label2.Location = new Point(28, 78);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(82, 23);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "ul.";
			this.Label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new Point(28, 54);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new Size(82, 23);
			this.lblNazwa.TabIndex = 2;
			this.lblNazwa.Text = "Nazwa";
			this.lblNazwa.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtTel
			// 
			this.txtTel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtTel.BorderStyle = BorderStyle.Fixed3D;
			this.txtTel.FontPlaceholder = null;
			this.txtTel.ForeColorPlaceholder = Color.Empty;
			this.txtTel.Location = new Point(115, 286);
			this.txtTel.Mask = null;
			this.txtTel.MaxLength = 100;
			this.txtTel.Mulitiline = false;
			this.txtTel.Name = "txtTel";
			this.txtTel.Placeholder = "Telefony";
			this.txtTel.ScrollBars = ScrollBars.None;
			this.txtTel.SelectionLength = 0;
			this.txtTel.SelectionStart = 0;
			this.txtTel.Size = new Size(439, 23);
			this.txtTel.TabIndex = 20;
			this.txtTel.TextAlign = HorizontalAlignment.Left;
			this.txtTel.KeyPress += new KeyPressEventHandler(this.txtTel_KeyPress);
			// 
			// txtOsoba
			// 
			this.txtOsoba.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtOsoba.BorderStyle = BorderStyle.Fixed3D;
			this.txtOsoba.FontPlaceholder = null;
			this.txtOsoba.ForeColorPlaceholder = Color.Empty;
			this.txtOsoba.Location = new Point(115, 238);
			this.txtOsoba.Mask = null;
			this.txtOsoba.MaxLength = 70;
			this.txtOsoba.Mulitiline = false;
			this.txtOsoba.Name = "txtOsoba";
			this.txtOsoba.Placeholder = "Odbiorca";
			this.txtOsoba.ScrollBars = ScrollBars.None;
			this.txtOsoba.SelectionLength = 0;
			this.txtOsoba.SelectionStart = 0;
			this.txtOsoba.Size = new Size(439, 23);
			this.txtOsoba.TabIndex = 18;
			this.txtOsoba.TextAlign = HorizontalAlignment.Left;
			this.txtOsoba.KeyPress += new KeyPressEventHandler(this.txtOsoba_KeyPress);
			// 
			// txtRegon
			// 
			this.txtRegon.BorderStyle = BorderStyle.Fixed3D;
			this.txtRegon.FontPlaceholder = null;
			this.txtRegon.ForeColorPlaceholder = Color.Empty;
			this.txtRegon.Location = new Point(351, 130);
			this.txtRegon.Mask = null;
			this.txtRegon.MaxLength = 10;
			this.txtRegon.Mulitiline = false;
			this.txtRegon.Name = "txtRegon";
			this.txtRegon.Placeholder = "REGON";
			this.txtRegon.ScrollBars = ScrollBars.None;
			this.txtRegon.SelectionLength = 0;
			this.txtRegon.SelectionStart = 0;
			this.txtRegon.Size = new Size(128, 23);
			this.txtRegon.TabIndex = 13;
			this.txtRegon.TextAlign = HorizontalAlignment.Left;
			this.txtRegon.KeyPress += new KeyPressEventHandler(this.txtRegon_KeyPress);
			// 
			// txtNip
			// 
			this.txtNip.BorderStyle = BorderStyle.Fixed3D;
			this.txtNip.FontPlaceholder = null;
			this.txtNip.ForeColorPlaceholder = Color.Empty;
			this.txtNip.Location = new Point(140, 128);
			this.txtNip.Mask = null;
			this.txtNip.MaxLength = 20;
			this.txtNip.Mulitiline = false;
			this.txtNip.Name = "txtNip";
			this.txtNip.Placeholder = "NIP";
			this.txtNip.ScrollBars = ScrollBars.None;
			this.txtNip.SelectionLength = 0;
			this.txtNip.SelectionStart = 0;
			this.txtNip.Size = new Size(104, 23);
			this.txtNip.TabIndex = 12;
			this.txtNip.TextAlign = HorizontalAlignment.Left;
			this.txtNip.KeyPress += new KeyPressEventHandler(this.txtNip_KeyPress);
			// 
			// txtMiejscowosc
			// 
			this.txtMiejscowosc.BorderStyle = BorderStyle.Fixed3D;
			this.txtMiejscowosc.FontPlaceholder = null;
			this.txtMiejscowosc.ForeColorPlaceholder = Color.Empty;
			this.txtMiejscowosc.Location = new Point(220, 102);
			this.txtMiejscowosc.Mask = null;
			this.txtMiejscowosc.MaxLength = 50;
			this.txtMiejscowosc.Mulitiline = false;
			this.txtMiejscowosc.Name = "txtMiejscowosc";
			this.txtMiejscowosc.Placeholder = "Miejscowość";
			this.txtMiejscowosc.ScrollBars = ScrollBars.None;
			this.txtMiejscowosc.SelectionLength = 0;
			this.txtMiejscowosc.SelectionStart = 0;
			this.txtMiejscowosc.Size = new Size(156, 23);
			this.txtMiejscowosc.TabIndex = 9;
			this.txtMiejscowosc.TextAlign = HorizontalAlignment.Left;
			this.txtMiejscowosc.KeyPress += new KeyPressEventHandler(this.txtMiejscowosc_KeyPress);
			// 
			// txtKodPoczt
			// 
			this.txtKodPoczt.BorderStyle = BorderStyle.Fixed3D;
			this.txtKodPoczt.FontPlaceholder = null;
			this.txtKodPoczt.ForeColorPlaceholder = Color.Empty;
			this.txtKodPoczt.Location = new Point(116, 102);
			this.txtKodPoczt.Mask = null;
			this.txtKodPoczt.MaxLength = 10;
			this.txtKodPoczt.Mulitiline = false;
			this.txtKodPoczt.Name = "txtKodPoczt";
			this.txtKodPoczt.Placeholder = "Kod pocztowy";
			this.txtKodPoczt.ScrollBars = ScrollBars.None;
			this.txtKodPoczt.SelectionLength = 0;
			this.txtKodPoczt.SelectionStart = 0;
			this.txtKodPoczt.Size = new Size(80, 23);
			this.txtKodPoczt.TabIndex = 8;
			this.txtKodPoczt.TextAlign = HorizontalAlignment.Left;
			this.txtKodPoczt.KeyPress += new KeyPressEventHandler(this.txtKodPoczt_KeyPress);
			// 
			// txtUlica
			// 
			this.txtUlica.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtUlica.BorderStyle = BorderStyle.Fixed3D;
			this.txtUlica.FontPlaceholder = null;
			this.txtUlica.ForeColorPlaceholder = Color.Empty;
			this.txtUlica.Location = new Point(116, 78);
			this.txtUlica.Mask = null;
			this.txtUlica.MaxLength = 70;
			this.txtUlica.Mulitiline = false;
			this.txtUlica.Name = "txtUlica";
			this.txtUlica.Placeholder = "Ulica";
			this.txtUlica.ScrollBars = ScrollBars.None;
			this.txtUlica.SelectionLength = 0;
			this.txtUlica.SelectionStart = 0;
			this.txtUlica.Size = new Size(260, 23);
			this.txtUlica.TabIndex = 5;
			this.txtUlica.Tag = "";
			this.txtUlica.TextAlign = HorizontalAlignment.Left;
			this.txtUlica.KeyPress += new KeyPressEventHandler(this.txtUlica_KeyPress);
			// 
			// txtNazwa
			// 
			this.txtNazwa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtNazwa.BorderStyle = BorderStyle.Fixed3D;
			this.txtNazwa.FontPlaceholder = null;
			this.txtNazwa.ForeColorPlaceholder = Color.Empty;
			this.txtNazwa.Location = new Point(116, 54);
			this.txtNazwa.Mask = null;
			this.txtNazwa.MaxLength = 255;
			this.txtNazwa.Mulitiline = false;
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Placeholder = "Nazwa kontrahenta";
			this.txtNazwa.ScrollBars = ScrollBars.None;
			this.txtNazwa.SelectionLength = 0;
			this.txtNazwa.SelectionStart = 0;
			this.txtNazwa.Size = new Size(438, 23);
			this.txtNazwa.TabIndex = 0;
			this.txtNazwa.Tag = "";
			this.txtNazwa.TextAlign = HorizontalAlignment.Left;
			this.txtNazwa.KeyPress += new KeyPressEventHandler(this.txtNazwa_KeyPress);
			this.txtNazwa.Leave += new System.EventHandler(this.txtNazwa_Leave);
			// 
			// txtIndeks
			// 
			this.txtIndeks.BorderStyle = BorderStyle.Fixed3D;
			this.txtIndeks.FontPlaceholder = null;
			this.txtIndeks.ForeColorPlaceholder = Color.Empty;
			this.txtIndeks.Location = new Point(116, 30);
			this.txtIndeks.Mask = null;
			this.txtIndeks.MaxLength = 30;
			this.txtIndeks.Mulitiline = false;
			this.txtIndeks.Name = "txtIndeks";
			this.txtIndeks.Placeholder = "Kod kontrahenta";
			this.txtIndeks.ScrollBars = ScrollBars.None;
			this.txtIndeks.SelectionLength = 0;
			this.txtIndeks.SelectionStart = 0;
			this.txtIndeks.Size = new Size(229, 23);
			this.txtIndeks.TabIndex = 0;
			this.txtIndeks.TextAlign = HorizontalAlignment.Left;
			this.txtIndeks.KeyPress += new KeyPressEventHandler(this.txtKod_KeyPress);
			this.txtIndeks.Leave += new System.EventHandler(this.txtKod_Leave);
			// 
			// Label10
			// 
			this.Label10.Location = new Point(28, 30);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(82, 23);
			this.Label10.TabIndex = 2;
			this.Label10.Text = "Kod";
			this.Label10.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label6
			// 
			this.Label6.Location = new Point(35, 310);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(74, 23);
			this.Label6.TabIndex = 16;
			this.Label6.Text = "E-mail";
			this.Label6.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label8
			// 
			this.Label8.Location = new Point(-12, 229);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(121, 36);
			this.Label8.TabIndex = 13;
			this.Label8.Text = "Osoba upow. do odbioru faktur";
			this.Label8.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNip2
			// 
			this.txtNip2.BorderStyle = BorderStyle.Fixed3D;
			this.txtNip2.FontPlaceholder = null;
			this.txtNip2.ForeColorPlaceholder = Color.Empty;
			this.txtNip2.Location = new Point(116, 128);
			this.txtNip2.Mask = null;
			this.txtNip2.MaxLength = 2;
			this.txtNip2.Mulitiline = false;
			this.txtNip2.Name = "txtNip2";
			this.txtNip2.Placeholder = "";
			this.txtNip2.ScrollBars = ScrollBars.None;
			this.txtNip2.SelectionLength = 0;
			this.txtNip2.SelectionStart = 0;
			this.txtNip2.Size = new Size(20, 23);
			this.txtNip2.TabIndex = 11;
			this.txtNip2.TextAlign = HorizontalAlignment.Left;
			this.txtNip2.KeyPress += new KeyPressEventHandler(this.txtNip2_KeyPress);
			// 
			// sendE
			// 
			this.sendE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.sendE.Location = new Point(518, 311);
			this.sendE.Name = "sendE";
			this.sendE.Size = new Size(44, 21);
			this.sendE.TabIndex = 22;
			this.sendE.TabStop = true;
			this.sendE.Text = "Wyślij";
			this.sendE.TextAlign = ContentAlignment.MiddleLeft;
			this.sendE.LinkClicked += new LinkLabelLinkClickedEventHandler(this.sendE_LinkClicked);
			// 
			// Label11
			// 
			this.Label11.Location = new Point(-12, 262);
			this.Label11.Name = "Label11";
			this.Label11.Size = new Size(121, 23);
			this.Label11.TabIndex = 14;
			this.Label11.Text = "Osoba do kontaktu";
			this.Label11.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtKontakt
			// 
			this.txtKontakt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtKontakt.BorderStyle = BorderStyle.Fixed3D;
			this.txtKontakt.FontPlaceholder = null;
			this.txtKontakt.ForeColorPlaceholder = Color.Empty;
			this.txtKontakt.Location = new Point(115, 262);
			this.txtKontakt.Mask = null;
			this.txtKontakt.MaxLength = 150;
			this.txtKontakt.Mulitiline = false;
			this.txtKontakt.Name = "txtKontakt";
			this.txtKontakt.Placeholder = "Kontakt";
			this.txtKontakt.ScrollBars = ScrollBars.None;
			this.txtKontakt.SelectionLength = 0;
			this.txtKontakt.SelectionStart = 0;
			this.txtKontakt.Size = new Size(439, 23);
			this.txtKontakt.TabIndex = 19;
			this.txtKontakt.TextAlign = HorizontalAlignment.Left;
			this.txtKontakt.KeyPress += new KeyPressEventHandler(this.txtKontakt_KeyPress);
			// 
			// txtHandlowiec
			// 
			this.txtHandlowiec.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.txtHandlowiec.DropDownStyle = ComboBoxStyle.DropDownList;
			this.txtHandlowiec.Location = new Point(407, 426);
			this.txtHandlowiec.Name = "txtHandlowiec";
			this.txtHandlowiec.Size = new Size(156, 23);
			this.txtHandlowiec.TabIndex = 50;
			this.txtHandlowiec.KeyPress += new KeyPressEventHandler(this.txtHandlowiec_KeyPress);
			// 
			// tabKontrahent
			// 
			this.tabKontrahent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabKontrahent.Controls.Add(this.TabPage1);
			this.tabKontrahent.Controls.Add(this.TabPage2);
			this.tabKontrahent.Controls.Add(this.TabPage3);
			this.tabKontrahent.Controls.Add(this.tabHistoria);
			this.tabKontrahent.Location = new Point(4, 4);
			this.tabKontrahent.Name = "tabKontrahent";
			this.tabKontrahent.SelectedIndex = 0;
			this.tabKontrahent.Size = new Size(570, 418);
			this.tabKontrahent.TabIndex = 2;
			this.tabKontrahent.TabStop = false;
			// 
			// TabPage1
			// 
			this.TabPage1.Controls.Add(this.txtGLN);
			this.TabPage1.Controls.Add(this.label3);
			this.TabPage1.Controls.Add(this.panel1);
			this.TabPage1.Controls.Add(this.cbKraj);
			this.TabPage1.Controls.Add(this.txtNrLokalu);
			this.TabPage1.Controls.Add(this.label27);
			this.TabPage1.Controls.Add(this.txtNrDomu);
			this.TabPage1.Controls.Add(this.txtNrDowodu);
			this.TabPage1.Controls.Add(this.lblNrDowodu);
			this.TabPage1.Controls.Add(this.btSprawdzPodatnika);
			this.TabPage1.Controls.Add(this.btGus);
			this.TabPage1.Controls.Add(this.txtKrs);
			this.TabPage1.Controls.Add(this.lblKrs);
			this.TabPage1.Controls.Add(this.txtNip);
			this.TabPage1.Controls.Add(this.txtPesel);
			this.TabPage1.Controls.Add(this.lblPesel);
			this.TabPage1.Controls.Add(this.txtOpis);
			this.TabPage1.Controls.Add(this.lblOpis2);
			this.TabPage1.Controls.Add(this.txtIndeks);
			this.TabPage1.Controls.Add(this.Label10);
			this.TabPage1.Controls.Add(this.lblNazwa);
			this.TabPage1.Controls.Add(this.txtNazwa);
			this.TabPage1.Controls.Add(this.txtUlica);
			this.TabPage1.Controls.Add(this.Label2);
			this.TabPage1.Controls.Add(this.txtKodPoczt);
			this.TabPage1.Controls.Add(this.txtMiejscowosc);
			this.TabPage1.Controls.Add(this.txtRegon);
			this.TabPage1.Controls.Add(this.txtEmail);
			this.TabPage1.Controls.Add(this.Label8);
			this.TabPage1.Controls.Add(this.txtNip2);
			this.TabPage1.Controls.Add(this.txtOsoba);
			this.TabPage1.Controls.Add(this.sendE);
			this.TabPage1.Controls.Add(this.txtTel);
			this.TabPage1.Controls.Add(this.lblNip);
			this.TabPage1.Controls.Add(this.lblRegon);
			this.TabPage1.Controls.Add(this.Label5);
			this.TabPage1.Controls.Add(this.Label11);
			this.TabPage1.Controls.Add(this.Label6);
			this.TabPage1.Controls.Add(this.txtKontakt);
			this.TabPage1.Controls.Add(this.label26);
			this.TabPage1.Location = new Point(4, 24);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Size = new Size(562, 390);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "Kontrahent";
			// 
			// txtGLN
			// 
			this.txtGLN.BorderStyle = BorderStyle.Fixed3D;
			this.txtGLN.FontPlaceholder = null;
			this.txtGLN.ForeColorPlaceholder = Color.Empty;
			this.txtGLN.Location = new Point(116, 209);
			this.txtGLN.Mask = null;
			this.txtGLN.MaxLength = 13;
			this.txtGLN.Mulitiline = false;
			this.txtGLN.Name = "txtGLN";
			this.txtGLN.Placeholder = "Globalny Numer Lokalizacyjny";
			this.txtGLN.ScrollBars = ScrollBars.None;
			this.txtGLN.SelectionLength = 0;
			this.txtGLN.SelectionStart = 0;
			this.txtGLN.Size = new Size(168, 23);
			this.txtGLN.TabIndex = 17;
			this.txtGLN.TextAlign = HorizontalAlignment.Left;
			this.txtGLN.KeyPress += new KeyPressEventHandler(this.txtGLN_KeyPress);
			// 
			// label3
			// 
			this.label3.Location = new Point(8, 209);
			this.label3.Name = "label3";
			this.label3.Size = new Size(102, 23);
			this.label3.TabIndex = 4451;
			this.label3.Text = "nr GLN";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rbOsobaFizyczna);
			this.panel1.Controls.Add(this.rbFirma);
			this.panel1.Location = new Point(115, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(230, 24);
			this.panel1.TabIndex = 0;
			// 
			// rbOsobaFizyczna
			// 
			this.rbOsobaFizyczna.Location = new Point(76, 0);
			this.rbOsobaFizyczna.Name = "rbOsobaFizyczna";
			this.rbOsobaFizyczna.Size = new Size(121, 24);
			this.rbOsobaFizyczna.TabIndex = 1;
			this.rbOsobaFizyczna.Text = "Osoba fizyczna";
			this.rbOsobaFizyczna.CheckedChanged += new System.EventHandler(this.rbOsobaFizyczna_CheckedChanged);
			this.rbOsobaFizyczna.KeyPress += new KeyPressEventHandler(this.rbOsobaFizyczna_KeyPress);
			// 
			// rbFirma
			// 
			this.rbFirma.Checked = true;
			this.rbFirma.Location = new Point(12, 0);
			this.rbFirma.Name = "rbFirma";
			this.rbFirma.Size = new Size(52, 24);
			this.rbFirma.TabIndex = 0;
			this.rbFirma.TabStop = true;
			this.rbFirma.Text = "Firma";
			this.rbFirma.KeyPress += new KeyPressEventHandler(this.rbFirma_KeyPress);
			// 
			// cbKraj
			// 
			this.cbKraj.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbKraj.Location = new Point(398, 102);
			this.cbKraj.Name = "cbKraj";
			this.cbKraj.Size = new Size(156, 23);
			this.cbKraj.TabIndex = 10;
			this.cbKraj.Tag = "";
			this.cbKraj.KeyPress += new KeyPressEventHandler(this.cbKraj_KeyPress);
			// 
			// txtNrLokalu
			// 
			this.txtNrLokalu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtNrLokalu.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrLokalu.FontPlaceholder = null;
			this.txtNrLokalu.ForeColorPlaceholder = Color.Empty;
			this.txtNrLokalu.Location = new Point(489, 78);
			this.txtNrLokalu.Mask = null;
			this.txtNrLokalu.MaxLength = 20;
			this.txtNrLokalu.Mulitiline = false;
			this.txtNrLokalu.Name = "txtNrLokalu";
			this.txtNrLokalu.Placeholder = "Nr lokalu";
			this.txtNrLokalu.ScrollBars = ScrollBars.None;
			this.txtNrLokalu.SelectionLength = 0;
			this.txtNrLokalu.SelectionStart = 0;
			this.txtNrLokalu.Size = new Size(65, 23);
			this.txtNrLokalu.TabIndex = 7;
			this.txtNrLokalu.TextAlign = HorizontalAlignment.Left;
			this.txtNrLokalu.KeyPress += new KeyPressEventHandler(this.txtNrLokalu_KeyPress);
			// 
			// label27
			// 
			this.label27.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label27.Location = new Point(472, 78);
			this.label27.Name = "label27";
			this.label27.Size = new Size(11, 23);
			this.label27.TabIndex = 36;
			this.label27.Text = "/";
			this.label27.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNrDomu
			// 
			this.txtNrDomu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtNrDomu.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrDomu.FontPlaceholder = null;
			this.txtNrDomu.ForeColorPlaceholder = Color.Empty;
			this.txtNrDomu.Location = new Point(398, 78);
			this.txtNrDomu.Mask = null;
			this.txtNrDomu.MaxLength = 20;
			this.txtNrDomu.Mulitiline = false;
			this.txtNrDomu.Name = "txtNrDomu";
			this.txtNrDomu.Placeholder = "Nr domu";
			this.txtNrDomu.ScrollBars = ScrollBars.None;
			this.txtNrDomu.SelectionLength = 0;
			this.txtNrDomu.SelectionStart = 0;
			this.txtNrDomu.Size = new Size(65, 23);
			this.txtNrDomu.TabIndex = 6;
			this.txtNrDomu.TextAlign = HorizontalAlignment.Left;
			this.txtNrDomu.KeyPress += new KeyPressEventHandler(this.txtNrDomu_KeyPress);
			// 
			// txtNrDowodu
			// 
			this.txtNrDowodu.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrDowodu.FontPlaceholder = null;
			this.txtNrDowodu.ForeColorPlaceholder = Color.Empty;
			this.txtNrDowodu.Location = new Point(351, 180);
			this.txtNrDowodu.Mask = null;
			this.txtNrDowodu.MaxLength = 11;
			this.txtNrDowodu.Mulitiline = false;
			this.txtNrDowodu.Name = "txtNrDowodu";
			this.txtNrDowodu.Placeholder = "Nr dowodu osobistego";
			this.txtNrDowodu.ScrollBars = ScrollBars.None;
			this.txtNrDowodu.SelectionLength = 0;
			this.txtNrDowodu.SelectionStart = 0;
			this.txtNrDowodu.Size = new Size(128, 23);
			this.txtNrDowodu.TabIndex = 16;
			this.txtNrDowodu.TextAlign = HorizontalAlignment.Left;
			this.txtNrDowodu.KeyPress += new KeyPressEventHandler(this.txtNrDowodu_KeyPress);
			// 
			// lblNrDowodu
			// 
			this.lblNrDowodu.Location = new Point(266, 180);
			this.lblNrDowodu.Name = "lblNrDowodu";
			this.lblNrDowodu.Size = new Size(79, 23);
			this.lblNrDowodu.TabIndex = 33;
			this.lblNrDowodu.Text = "Nr dowodu";
			this.lblNrDowodu.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btSprawdzPodatnika
			// 
			this.btSprawdzPodatnika.Enabled = false;
			this.btSprawdzPodatnika.Location = new Point(351, 4);
			this.btSprawdzPodatnika.Name = "btSprawdzPodatnika";
			this.btSprawdzPodatnika.Size = new Size(99, 23);
			this.btSprawdzPodatnika.TabIndex = 32;
			this.btSprawdzPodatnika.Text = "Sprawdź w VAT";
			this.ToolTip1.SetToolTip(this.btSprawdzPodatnika, "Sprawdzenie statusu podmiotu w VAT");
			this.btSprawdzPodatnika.UseVisualStyleBackColor = true;
			this.btSprawdzPodatnika.Click += new System.EventHandler(this.btSprawdzPodatnika_Click);
			// 
			// btGus
			// 
			this.btGus.Enabled = false;
			this.btGus.Location = new Point(457, 4);
			this.btGus.Name = "btGus";
			this.btGus.Size = new Size(98, 23);
			this.btGus.TabIndex = 31;
			this.btGus.Text = "Pobierz z GUS";
			this.btGus.UseVisualStyleBackColor = true;
			this.btGus.Click += new System.EventHandler(this.BtGus_Click);
			// 
			// txtKrs
			// 
			this.txtKrs.BorderStyle = BorderStyle.Fixed3D;
			this.txtKrs.FontPlaceholder = null;
			this.txtKrs.ForeColorPlaceholder = Color.Empty;
			this.txtKrs.Location = new Point(116, 154);
			this.txtKrs.Mask = null;
			this.txtKrs.MaxLength = 15;
			this.txtKrs.Mulitiline = false;
			this.txtKrs.Name = "txtKrs";
			this.txtKrs.Placeholder = "KRS";
			this.txtKrs.ScrollBars = ScrollBars.None;
			this.txtKrs.SelectionLength = 0;
			this.txtKrs.SelectionStart = 0;
			this.txtKrs.Size = new Size(128, 23);
			this.txtKrs.TabIndex = 14;
			this.txtKrs.TextAlign = HorizontalAlignment.Left;
			this.txtKrs.KeyPress += new KeyPressEventHandler(this.txtKrs_KeyPress);
			// 
			// lblKrs
			// 
			this.lblKrs.Location = new Point(56, 154);
			this.lblKrs.Name = "lblKrs";
			this.lblKrs.Size = new Size(54, 23);
			this.lblKrs.TabIndex = 30;
			this.lblKrs.Text = "KRS";
			this.lblKrs.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtPesel
			// 
			this.txtPesel.BorderStyle = BorderStyle.Fixed3D;
			this.txtPesel.FontPlaceholder = null;
			this.txtPesel.ForeColorPlaceholder = Color.Empty;
			this.txtPesel.Location = new Point(116, 180);
			this.txtPesel.Mask = null;
			this.txtPesel.MaxLength = 11;
			this.txtPesel.Mulitiline = false;
			this.txtPesel.Name = "txtPesel";
			this.txtPesel.Placeholder = "PESEL";
			this.txtPesel.ScrollBars = ScrollBars.None;
			this.txtPesel.SelectionLength = 0;
			this.txtPesel.SelectionStart = 0;
			this.txtPesel.Size = new Size(128, 23);
			this.txtPesel.TabIndex = 15;
			this.txtPesel.TextAlign = HorizontalAlignment.Left;
			this.txtPesel.KeyPress += new KeyPressEventHandler(this.txtPesel_KeyPress);
			// 
			// lblPesel
			// 
			this.lblPesel.Location = new Point(38, 180);
			this.lblPesel.Name = "lblPesel";
			this.lblPesel.Size = new Size(72, 23);
			this.lblPesel.TabIndex = 12;
			this.lblPesel.Text = "PESEL";
			this.lblPesel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtOpis
			// 
			this.txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtOpis.BorderStyle = BorderStyle.Fixed3D;
			this.txtOpis.Enabled = false;
			this.txtOpis.FontPlaceholder = null;
			this.txtOpis.ForeColorPlaceholder = Color.Empty;
			this.txtOpis.Location = new Point(115, 334);
			this.txtOpis.Mask = null;
			this.txtOpis.MaxLength = 32767;
			this.txtOpis.Mulitiline = true;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.Placeholder = "Dodatkowy opis na dokumencie ";
			this.txtOpis.ScrollBars = ScrollBars.None;
			this.txtOpis.SelectionLength = 0;
			this.txtOpis.SelectionStart = 0;
			this.txtOpis.Size = new Size(439, 44);
			this.txtOpis.TabIndex = 23;
			this.txtOpis.TextAlign = HorizontalAlignment.Left;
			this.txtOpis.KeyDown += new KeyEventHandler(this.txtOpis_KeyDown);
			this.txtOpis.KeyPress += new KeyPressEventHandler(this.txtOpis_KeyPress);
			// 
			// lblOpis2
			// 
			this.lblOpis2.Location = new Point(27, 334);
			this.lblOpis2.Name = "lblOpis2";
			this.lblOpis2.Size = new Size(82, 23);
			this.lblOpis2.TabIndex = 18;
			this.lblOpis2.Text = "Opis na dok.";
			this.lblOpis2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label26
			// 
			this.label26.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label26.Location = new Point(370, 78);
			this.label26.Name = "label26";
			this.label26.Size = new Size(24, 23);
			this.label26.TabIndex = 34;
			this.label26.Text = "nr";
			this.label26.TextAlign = ContentAlignment.MiddleRight;
			// 
			// TabPage2
			// 
			this.TabPage2.Controls.Add(this.txtGLNOd);
			this.TabPage2.Controls.Add(this.label1);
			this.TabPage2.Controls.Add(this.btGUSOd);
			this.TabPage2.Controls.Add(this.chbJST);
			this.TabPage2.Controls.Add(this.cbKrajOd);
			this.TabPage2.Controls.Add(this.txtNrLokaluOd);
			this.TabPage2.Controls.Add(this.label28);
			this.TabPage2.Controls.Add(this.txtNrDomuOd);
			this.TabPage2.Controls.Add(this.txtNipOd);
			this.TabPage2.Controls.Add(this.txtRegonOd);
			this.TabPage2.Controls.Add(this.label19);
			this.TabPage2.Controls.Add(this.label20);
			this.TabPage2.Controls.Add(this.btPrzepisz);
			this.TabPage2.Controls.Add(this.Label14);
			this.TabPage2.Controls.Add(this.txtOdbiorca2);
			this.TabPage2.Controls.Add(this.Label12);
			this.TabPage2.Controls.Add(this.txtOdbiorca);
			this.TabPage2.Controls.Add(this.txtUlicaOd);
			this.TabPage2.Controls.Add(this.Label13);
			this.TabPage2.Controls.Add(this.txtKodPocztowyOd);
			this.TabPage2.Controls.Add(this.txtMiejscowoscOd);
			this.TabPage2.Controls.Add(this.label29);
			this.TabPage2.Location = new Point(4, 24);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Size = new Size(562, 390);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "Adres odbiorcy";
			// 
			// txtGLNOd
			// 
			this.txtGLNOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtGLNOd.FontPlaceholder = null;
			this.txtGLNOd.ForeColorPlaceholder = Color.Empty;
			this.txtGLNOd.Location = new Point(116, 153);
			this.txtGLNOd.Mask = null;
			this.txtGLNOd.MaxLength = 13;
			this.txtGLNOd.Mulitiline = false;
			this.txtGLNOd.Name = "txtGLNOd";
			this.txtGLNOd.Placeholder = "Globalny Numer Lokalizacyjny";
			this.txtGLNOd.ScrollBars = ScrollBars.None;
			this.txtGLNOd.SelectionLength = 0;
			this.txtGLNOd.SelectionStart = 0;
			this.txtGLNOd.Size = new Size(168, 23);
			this.txtGLNOd.TabIndex = 28;
			this.txtGLNOd.TextAlign = HorizontalAlignment.Left;
			this.txtGLNOd.KeyPress += new KeyPressEventHandler(this.txtGLNOd_KeyPress);
			// 
			// label1
			// 
			this.label1.Location = new Point(8, 153);
			this.label1.Name = "label1";
			this.label1.Size = new Size(102, 23);
			this.label1.TabIndex = 4449;
			this.label1.Text = "nr GLN";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btGUSOd
			// 
			this.btGUSOd.Enabled = false;
			this.btGUSOd.Location = new Point(250, 124);
			this.btGUSOd.Name = "btGUSOd";
			this.btGUSOd.Size = new Size(98, 23);
			this.btGUSOd.TabIndex = 26;
			this.btGUSOd.Text = "Pobierz z GUS";
			this.btGUSOd.UseVisualStyleBackColor = true;
			this.btGUSOd.Click += new System.EventHandler(this.btGUSOd_Click);
			// 
			// chbJST
			// 
			this.chbJST.AutoSize = true;
			this.chbJST.Location = new Point(116, 182);
			this.chbJST.Name = "chbJST";
			this.chbJST.Size = new Size(219, 19);
			this.chbJST.TabIndex = 296;
			this.chbJST.Text = "Jednostka Samorządu Terytorialnego";
			this.chbJST.UseVisualStyleBackColor = false;
			this.chbJST.KeyPress += new KeyPressEventHandler(this.chbJST_KeyPress);
			// 
			// cbKrajOd
			// 
			this.cbKrajOd.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbKrajOd.Location = new Point(398, 95);
			this.cbKrajOd.Name = "cbKrajOd";
			this.cbKrajOd.Size = new Size(156, 23);
			this.cbKrajOd.TabIndex = 24;
			this.cbKrajOd.KeyPress += new KeyPressEventHandler(this.cbKrajOd_KeyPress);
			// 
			// txtNrLokaluOd
			// 
			this.txtNrLokaluOd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtNrLokaluOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrLokaluOd.FontPlaceholder = null;
			this.txtNrLokaluOd.ForeColorPlaceholder = Color.Empty;
			this.txtNrLokaluOd.Location = new Point(489, 66);
			this.txtNrLokaluOd.Mask = null;
			this.txtNrLokaluOd.MaxLength = 20;
			this.txtNrLokaluOd.Mulitiline = false;
			this.txtNrLokaluOd.Name = "txtNrLokaluOd";
			this.txtNrLokaluOd.Placeholder = "Nr lokalu";
			this.txtNrLokaluOd.ScrollBars = ScrollBars.None;
			this.txtNrLokaluOd.SelectionLength = 0;
			this.txtNrLokaluOd.SelectionStart = 0;
			this.txtNrLokaluOd.Size = new Size(65, 23);
			this.txtNrLokaluOd.TabIndex = 21;
			this.txtNrLokaluOd.TextAlign = HorizontalAlignment.Left;
			this.txtNrLokaluOd.KeyPress += new KeyPressEventHandler(this.txtNrLokaluOd_KeyPress);
			// 
			// label28
			// 
			this.label28.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label28.Location = new Point(472, 66);
			this.label28.Name = "label28";
			this.label28.Size = new Size(11, 23);
			this.label28.TabIndex = 40;
			this.label28.Text = "/";
			this.label28.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNrDomuOd
			// 
			this.txtNrDomuOd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtNrDomuOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrDomuOd.FontPlaceholder = null;
			this.txtNrDomuOd.ForeColorPlaceholder = Color.Empty;
			this.txtNrDomuOd.Location = new Point(398, 66);
			this.txtNrDomuOd.Mask = null;
			this.txtNrDomuOd.MaxLength = 20;
			this.txtNrDomuOd.Mulitiline = false;
			this.txtNrDomuOd.Name = "txtNrDomuOd";
			this.txtNrDomuOd.Placeholder = "Nr domu";
			this.txtNrDomuOd.ScrollBars = ScrollBars.None;
			this.txtNrDomuOd.SelectionLength = 0;
			this.txtNrDomuOd.SelectionStart = 0;
			this.txtNrDomuOd.Size = new Size(65, 23);
			this.txtNrDomuOd.TabIndex = 20;
			this.txtNrDomuOd.TextAlign = HorizontalAlignment.Left;
			this.txtNrDomuOd.KeyPress += new KeyPressEventHandler(this.txtNrDomuOd_KeyPress);
			// 
			// txtNipOd
			// 
			this.txtNipOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtNipOd.FontPlaceholder = null;
			this.txtNipOd.ForeColorPlaceholder = Color.Empty;
			this.txtNipOd.Location = new Point(116, 124);
			this.txtNipOd.Mask = null;
			this.txtNipOd.MaxLength = 20;
			this.txtNipOd.Mulitiline = false;
			this.txtNipOd.Name = "txtNipOd";
			this.txtNipOd.Placeholder = "NIP";
			this.txtNipOd.ScrollBars = ScrollBars.None;
			this.txtNipOd.SelectionLength = 0;
			this.txtNipOd.SelectionStart = 0;
			this.txtNipOd.Size = new Size(128, 23);
			this.txtNipOd.TabIndex = 25;
			this.txtNipOd.TextAlign = HorizontalAlignment.Left;
			this.txtNipOd.KeyPress += new KeyPressEventHandler(this.txtNipOd_KeyPress);
			// 
			// txtRegonOd
			// 
			this.txtRegonOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtRegonOd.FontPlaceholder = null;
			this.txtRegonOd.ForeColorPlaceholder = Color.Empty;
			this.txtRegonOd.Location = new Point(426, 124);
			this.txtRegonOd.Mask = null;
			this.txtRegonOd.MaxLength = 10;
			this.txtRegonOd.Mulitiline = false;
			this.txtRegonOd.Name = "txtRegonOd";
			this.txtRegonOd.Placeholder = "REGON";
			this.txtRegonOd.ScrollBars = ScrollBars.None;
			this.txtRegonOd.SelectionLength = 0;
			this.txtRegonOd.SelectionStart = 0;
			this.txtRegonOd.Size = new Size(128, 23);
			this.txtRegonOd.TabIndex = 27;
			this.txtRegonOd.TextAlign = HorizontalAlignment.Left;
			this.txtRegonOd.KeyPress += new KeyPressEventHandler(this.textBox22_KeyPress);
			// 
			// label19
			// 
			this.label19.Location = new Point(28, 124);
			this.label19.Name = "label19";
			this.label19.Size = new Size(82, 23);
			this.label19.TabIndex = 24;
			this.label19.Text = "NIP";
			this.label19.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label20
			// 
			this.label20.Location = new Point(366, 124);
			this.label20.Name = "label20";
			this.label20.Size = new Size(54, 23);
			this.label20.TabIndex = 27;
			this.label20.Text = "REGON";
			this.label20.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btPrzepisz
			// 
			this.btPrzepisz.Location = new Point(116, 207);
			this.btPrzepisz.Name = "btPrzepisz";
			this.btPrzepisz.Size = new Size(92, 28);
			this.btPrzepisz.TabIndex = 30;
			this.btPrzepisz.Text = "Przepisz";
			this.btPrzepisz.Click += new System.EventHandler(this.btPrzepisz_Click);
			// 
			// Label14
			// 
			this.Label14.Location = new Point(28, 37);
			this.Label14.Name = "Label14";
			this.Label14.Size = new Size(82, 23);
			this.Label14.TabIndex = 14;
			this.Label14.Text = "Odbiorca cd.";
			this.Label14.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtOdbiorca2
			// 
			this.txtOdbiorca2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtOdbiorca2.BorderStyle = BorderStyle.Fixed3D;
			this.txtOdbiorca2.FontPlaceholder = null;
			this.txtOdbiorca2.ForeColorPlaceholder = Color.Empty;
			this.txtOdbiorca2.Location = new Point(116, 37);
			this.txtOdbiorca2.Mask = null;
			this.txtOdbiorca2.MaxLength = 255;
			this.txtOdbiorca2.Mulitiline = false;
			this.txtOdbiorca2.Name = "txtOdbiorca2";
			this.txtOdbiorca2.Placeholder = "";
			this.txtOdbiorca2.ScrollBars = ScrollBars.None;
			this.txtOdbiorca2.SelectionLength = 0;
			this.txtOdbiorca2.SelectionStart = 0;
			this.txtOdbiorca2.Size = new Size(438, 23);
			this.txtOdbiorca2.TabIndex = 18;
			this.txtOdbiorca2.Tag = "";
			this.txtOdbiorca2.TextAlign = HorizontalAlignment.Left;
			this.txtOdbiorca2.KeyPress += new KeyPressEventHandler(this.txtOdbiorca2_KeyPress);
			// 
			// Label12
			// 
			this.Label12.Location = new Point(28, 8);
			this.Label12.Name = "Label12";
			this.Label12.Size = new Size(82, 23);
			this.Label12.TabIndex = 8;
			this.Label12.Text = "Odbiorca";
			this.Label12.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtOdbiorca
			// 
			this.txtOdbiorca.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtOdbiorca.BorderStyle = BorderStyle.Fixed3D;
			this.txtOdbiorca.FontPlaceholder = null;
			this.txtOdbiorca.ForeColorPlaceholder = Color.Empty;
			this.txtOdbiorca.Location = new Point(116, 8);
			this.txtOdbiorca.Mask = null;
			this.txtOdbiorca.MaxLength = 255;
			this.txtOdbiorca.Mulitiline = false;
			this.txtOdbiorca.Name = "txtOdbiorca";
			this.txtOdbiorca.Placeholder = "Nazwa odbiorcy";
			this.txtOdbiorca.ScrollBars = ScrollBars.None;
			this.txtOdbiorca.SelectionLength = 0;
			this.txtOdbiorca.SelectionStart = 0;
			this.txtOdbiorca.Size = new Size(438, 23);
			this.txtOdbiorca.TabIndex = 17;
			this.txtOdbiorca.Tag = "";
			this.txtOdbiorca.TextAlign = HorizontalAlignment.Left;
			this.txtOdbiorca.KeyPress += new KeyPressEventHandler(this.txtOdbiorca_KeyPress);
			// 
			// txtUlicaOd
			// 
			this.txtUlicaOd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtUlicaOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtUlicaOd.FontPlaceholder = null;
			this.txtUlicaOd.ForeColorPlaceholder = Color.Empty;
			this.txtUlicaOd.Location = new Point(116, 66);
			this.txtUlicaOd.Mask = null;
			this.txtUlicaOd.MaxLength = 70;
			this.txtUlicaOd.Mulitiline = false;
			this.txtUlicaOd.Name = "txtUlicaOd";
			this.txtUlicaOd.Placeholder = "Ulica";
			this.txtUlicaOd.ScrollBars = ScrollBars.None;
			this.txtUlicaOd.SelectionLength = 0;
			this.txtUlicaOd.SelectionStart = 0;
			this.txtUlicaOd.Size = new Size(260, 23);
			this.txtUlicaOd.TabIndex = 19;
			this.txtUlicaOd.TextAlign = HorizontalAlignment.Left;
			this.txtUlicaOd.KeyPress += new KeyPressEventHandler(this.txtUlicaod_KeyPress);
			// 
			// Label13
			// 
			this.Label13.Location = new Point(28, 66);
			this.Label13.Name = "Label13";
			this.Label13.Size = new Size(82, 23);
			this.Label13.TabIndex = 10;
			this.Label13.Text = "ul.";
			this.Label13.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtKodPocztowyOd
			// 
			this.txtKodPocztowyOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtKodPocztowyOd.FontPlaceholder = null;
			this.txtKodPocztowyOd.ForeColorPlaceholder = Color.Empty;
			this.txtKodPocztowyOd.Location = new Point(116, 95);
			this.txtKodPocztowyOd.Mask = null;
			this.txtKodPocztowyOd.MaxLength = 10;
			this.txtKodPocztowyOd.Mulitiline = false;
			this.txtKodPocztowyOd.Name = "txtKodPocztowyOd";
			this.txtKodPocztowyOd.Placeholder = "Kod pocztowy";
			this.txtKodPocztowyOd.ScrollBars = ScrollBars.None;
			this.txtKodPocztowyOd.SelectionLength = 0;
			this.txtKodPocztowyOd.SelectionStart = 0;
			this.txtKodPocztowyOd.Size = new Size(80, 23);
			this.txtKodPocztowyOd.TabIndex = 22;
			this.txtKodPocztowyOd.TextAlign = HorizontalAlignment.Left;
			this.txtKodPocztowyOd.KeyPress += new KeyPressEventHandler(this.txtKodPocztowyOd_KeyPress);
			// 
			// txtMiejscowoscOd
			// 
			this.txtMiejscowoscOd.BorderStyle = BorderStyle.Fixed3D;
			this.txtMiejscowoscOd.FontPlaceholder = null;
			this.txtMiejscowoscOd.ForeColorPlaceholder = Color.Empty;
			this.txtMiejscowoscOd.Location = new Point(220, 95);
			this.txtMiejscowoscOd.Mask = null;
			this.txtMiejscowoscOd.MaxLength = 50;
			this.txtMiejscowoscOd.Mulitiline = false;
			this.txtMiejscowoscOd.Name = "txtMiejscowoscOd";
			this.txtMiejscowoscOd.Placeholder = "Miejscowość";
			this.txtMiejscowoscOd.ScrollBars = ScrollBars.None;
			this.txtMiejscowoscOd.SelectionLength = 0;
			this.txtMiejscowoscOd.SelectionStart = 0;
			this.txtMiejscowoscOd.Size = new Size(156, 23);
			this.txtMiejscowoscOd.TabIndex = 23;
			this.txtMiejscowoscOd.TextAlign = HorizontalAlignment.Left;
			this.txtMiejscowoscOd.KeyPress += new KeyPressEventHandler(this.txtMiejscowoscOd_KeyPress);
			// 
			// label29
			// 
			this.label29.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label29.Location = new Point(370, 66);
			this.label29.Name = "label29";
			this.label29.Size = new Size(24, 23);
			this.label29.TabIndex = 38;
			this.label29.Text = "nr";
			this.label29.TextAlign = ContentAlignment.MiddleRight;
			// 
			// TabPage3
			// 
			this.TabPage3.Controls.Add(this.label21);
			this.TabPage3.Controls.Add(this.cbCennik);
			this.TabPage3.Controls.Add(this.label25);
			this.TabPage3.Controls.Add(this.groupBox3);
			this.TabPage3.Controls.Add(this.ccBanki);
			this.TabPage3.Controls.Add(this.txtRabat);
			this.TabPage3.Controls.Add(this.groupBox2);
			this.TabPage3.Controls.Add(this.Label18);
			this.TabPage3.Controls.Add(this.GroupBox1);
			this.TabPage3.Controls.Add(this.Label17);
			this.TabPage3.Controls.Add(this.cbTermin);
			this.TabPage3.Location = new Point(4, 24);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Size = new Size(562, 390);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "Inne";
			// 
			// label21
			// 
			this.label21.Location = new Point(16, 39);
			this.label21.Name = "label21";
			this.label21.Size = new Size(194, 24);
			this.label21.TabIndex = 30;
			this.label21.Text = "Domyślny nr konta bankowego";
			this.label21.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cbCennik
			// 
			this.cbCennik.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cbCennik.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCennik.Enabled = false;
			this.cbCennik.Items.AddRange(new object[] {
			"Cennik A",
			"Cennik B",
			"Cennik C",
			"Cennik D"});
			this.cbCennik.Location = new Point(216, 92);
			this.cbCennik.Name = "cbCennik";
			this.cbCennik.Size = new Size(321, 23);
			this.cbCennik.TabIndex = 26;
			this.cbCennik.KeyDown += new KeyEventHandler(this.cbCennik_KeyDown);
			this.cbCennik.KeyPress += new KeyPressEventHandler(this.cbCennik_KeyPress);
			// 
			// label25
			// 
			this.label25.Location = new Point(16, 92);
			this.label25.Name = "label25";
			this.label25.Size = new Size(194, 23);
			this.label25.TabIndex = 33;
			this.label25.Text = "Domyślny cennik";
			this.label25.TextAlign = ContentAlignment.MiddleRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.cbJPK_TP);
			this.groupBox3.Location = new Point(12, 288);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(543, 48);
			this.groupBox3.TabIndex = 31;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "dla JPK_VAT";
			// 
			// cbJPK_TP
			// 
			this.cbJPK_TP.AutoSize = true;
			this.cbJPK_TP.Location = new Point(100, 19);
			this.cbJPK_TP.Name = "cbJPK_TP";
			this.cbJPK_TP.Size = new Size(476, 19);
			this.cbJPK_TP.TabIndex = 26;
			this.cbJPK_TP.Text = "TP - Powiązania między nabywcą a dokonującym dostawy - art. 32 ust. 2 pkt 1 ustawy";
			this.cbJPK_TP.UseVisualStyleBackColor = true;
			this.cbJPK_TP.KeyPress += new KeyPressEventHandler(this.cbTP_KeyPress);
			// 
			// ccBanki
			// 
			this.ccBanki.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ccBanki.CheckOnClick = true;
			this.ccBanki.DisplayMember = "name";
			this.ccBanki.DrawMode = DrawMode.OwnerDrawVariable;
			this.ccBanki.DropDownHeight = 1;
			this.ccBanki.FormattingEnabled = true;
			this.ccBanki.IntegralHeight = false;
			this.ccBanki.Location = new Point(216, 39);
			this.ccBanki.MaxDropDownItems = 4;
			this.ccBanki.Name = "ccBanki";
			this.ccBanki.Size = new Size(321, 24);
			this.ccBanki.TabIndex = 24;
			this.ccBanki.ValueSeparator = ", ";
			this.ccBanki.KeyDown += new KeyEventHandler(this.cbNrBanku_KeyDown);
			this.ccBanki.KeyPress += new KeyPressEventHandler(this.cbBank_KeyPress);
			// 
			// txtRabat
			// 
			this.txtRabat.BorderStyle = BorderStyle.Fixed3D;
			this.txtRabat.Enabled = false;
			this.txtRabat.FontPlaceholder = null;
			this.txtRabat.ForeColorPlaceholder = Color.Empty;
			this.txtRabat.Location = new Point(216, 66);
			this.txtRabat.Mask = null;
			this.txtRabat.MaxLength = 15;
			this.txtRabat.Mulitiline = false;
			this.txtRabat.Name = "txtRabat";
			this.txtRabat.Placeholder = "Rabat";
			this.txtRabat.ScrollBars = ScrollBars.None;
			this.txtRabat.SelectionLength = 0;
			this.txtRabat.SelectionStart = 0;
			this.txtRabat.Size = new Size(81, 23);
			this.txtRabat.TabIndex = 25;
			this.txtRabat.TextAlign = HorizontalAlignment.Right;
			this.txtRabat.KeyPress += new KeyPressEventHandler(this.txtRabat_KeyPress);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.cbTyp_dostawca);
			this.groupBox2.Controls.Add(this.cbTyp_odbiorca);
			this.groupBox2.Location = new Point(11, 115);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(544, 48);
			this.groupBox2.TabIndex = 27;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Typ";
			// 
			// cbTyp_dostawca
			// 
			this.cbTyp_dostawca.AutoSize = true;
			this.cbTyp_dostawca.Location = new Point(205, 19);
			this.cbTyp_dostawca.Name = "cbTyp_dostawca";
			this.cbTyp_dostawca.Size = new Size(77, 19);
			this.cbTyp_dostawca.TabIndex = 27;
			this.cbTyp_dostawca.Text = "Dostawca";
			this.cbTyp_dostawca.UseVisualStyleBackColor = true;
			this.cbTyp_dostawca.KeyPress += new KeyPressEventHandler(this.cbDostawca_KeyPress);
			// 
			// cbTyp_odbiorca
			// 
			this.cbTyp_odbiorca.AutoSize = true;
			this.cbTyp_odbiorca.Checked = true;
			this.cbTyp_odbiorca.CheckState = CheckState.Checked;
			this.cbTyp_odbiorca.Location = new Point(100, 19);
			this.cbTyp_odbiorca.Name = "cbTyp_odbiorca";
			this.cbTyp_odbiorca.Size = new Size(75, 19);
			this.cbTyp_odbiorca.TabIndex = 26;
			this.cbTyp_odbiorca.Text = "Odbiorca";
			this.cbTyp_odbiorca.UseVisualStyleBackColor = true;
			this.cbTyp_odbiorca.KeyPress += new KeyPressEventHandler(this.cbOdbiorca_KeyPress);
			// 
			// Label18
			// 
			this.Label18.Location = new Point(16, 66);
			this.Label18.Name = "Label18";
			this.Label18.Size = new Size(194, 23);
			this.Label18.TabIndex = 25;
			this.Label18.Text = "Domyślny rabat";
			this.Label18.TextAlign = ContentAlignment.MiddleRight;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.GroupBox1.Controls.Add(this.label24);
			this.GroupBox1.Controls.Add(this.label23);
			this.GroupBox1.Controls.Add(this.btBialaLista);
			this.GroupBox1.Controls.Add(this.Label9);
			this.GroupBox1.Controls.Add(this.Label7);
			this.GroupBox1.Controls.Add(this.txtNrKonta);
			this.GroupBox1.Controls.Add(this.txtBank);
			this.GroupBox1.Location = new Point(11, 169);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(544, 113);
			this.GroupBox1.TabIndex = 28;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Bank kontrahenta";
			// 
			// label24
			// 
			this.label24.Location = new Point(6, 20);
			this.label24.Name = "label24";
			this.label24.Size = new Size(88, 21);
			this.label24.TabIndex = 35;
			this.label24.Text = "Nazwa";
			this.label24.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.Location = new Point(6, 46);
			this.label23.Name = "label23";
			this.label23.Size = new Size(88, 21);
			this.label23.TabIndex = 34;
			this.label23.Text = "Nr konta";
			this.label23.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btBialaLista
			// 
			this.btBialaLista.Enabled = false;
			this.btBialaLista.Location = new Point(100, 70);
			this.btBialaLista.Name = "btBialaLista";
			this.btBialaLista.Size = new Size(124, 23);
			this.btBialaLista.TabIndex = 33;
			this.btBialaLista.Text = "Sprawdź nr rachunku";
			this.ToolTip1.SetToolTip(this.btBialaLista, "Sprawdzenie czy numer rachunku jest wpisany  jest w Wykazie podatników VAT");
			this.btBialaLista.UseVisualStyleBackColor = true;
			this.btBialaLista.Visible = false;
			this.btBialaLista.Click += new System.EventHandler(this.btBialaLista_Click);
			// 
			// Label9
			// 
			this.Label9.Location = new Point(30, 46);
			this.Label9.Name = "Label9";
			this.Label9.Size = new Size(70, 18);
			this.Label9.TabIndex = 23;
			this.Label9.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label7
			// 
			this.Label7.Location = new Point(30, 20);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(70, 18);
			this.Label7.TabIndex = 19;
			this.Label7.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNrKonta
			// 
			this.txtNrKonta.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtNrKonta.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrKonta.FontPlaceholder = null;
			this.txtNrKonta.ForeColorPlaceholder = Color.Empty;
			this.txtNrKonta.Location = new Point(100, 44);
			this.txtNrKonta.Mask = null;
			this.txtNrKonta.MaxLength = 50;
			this.txtNrKonta.Mulitiline = false;
			this.txtNrKonta.Name = "txtNrKonta";
			this.txtNrKonta.Placeholder = "";
			this.txtNrKonta.ScrollBars = ScrollBars.None;
			this.txtNrKonta.SelectionLength = 0;
			this.txtNrKonta.SelectionStart = 0;
			this.txtNrKonta.Size = new Size(426, 23);
			this.txtNrKonta.TabIndex = 30;
			this.txtNrKonta.TextAlign = HorizontalAlignment.Left;
			this.txtNrKonta.KeyPress += new KeyPressEventHandler(this.txtNrKonta_KeyPress);
			// 
			// txtBank
			// 
			this.txtBank.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtBank.BorderStyle = BorderStyle.Fixed3D;
			this.txtBank.FontPlaceholder = null;
			this.txtBank.ForeColorPlaceholder = Color.Empty;
			this.txtBank.Location = new Point(100, 18);
			this.txtBank.Mask = null;
			this.txtBank.MaxLength = 50;
			this.txtBank.Mulitiline = false;
			this.txtBank.Name = "txtBank";
			this.txtBank.Placeholder = "";
			this.txtBank.ScrollBars = ScrollBars.None;
			this.txtBank.SelectionLength = 0;
			this.txtBank.SelectionStart = 0;
			this.txtBank.Size = new Size(426, 23);
			this.txtBank.TabIndex = 29;
			this.txtBank.TextAlign = HorizontalAlignment.Left;
			this.txtBank.KeyPress += new KeyPressEventHandler(this.txtBank_KeyPress);
			// 
			// Label17
			// 
			this.Label17.Location = new Point(16, 12);
			this.Label17.Name = "Label17";
			this.Label17.Size = new Size(194, 23);
			this.Label17.TabIndex = 24;
			this.Label17.Text = "Domyślna forma płatności";
			this.Label17.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cbTermin
			// 
			this.cbTermin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cbTermin.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTermin.Enabled = false;
			this.cbTermin.Location = new Point(216, 12);
			this.cbTermin.Name = "cbTermin";
			this.cbTermin.Size = new Size(321, 23);
			this.cbTermin.TabIndex = 23;
			this.cbTermin.KeyDown += new KeyEventHandler(this.cbTermin_KeyDown);
			this.cbTermin.KeyPress += new KeyPressEventHandler(this.cbTermin_KeyPress);
			// 
			// tabHistoria
			// 
			this.tabHistoria.BackColor = SystemColors.Control;
			this.tabHistoria.Location = new Point(4, 24);
			this.tabHistoria.Name = "tabHistoria";
			this.tabHistoria.Padding = new Padding(3);
			this.tabHistoria.Size = new Size(562, 390);
			this.tabHistoria.TabIndex = 3;
			this.tabHistoria.Text = "Historia";
			// 
			// ToolTip1
			// 
			this.ToolTip1.AutomaticDelay = 50;
			this.ToolTip1.AutoPopDelay = 500;
			this.ToolTip1.InitialDelay = 5;
			this.ToolTip1.ReshowDelay = 10;
			this.ToolTip1.ShowAlways = true;
			// 
			// btNotatka
			// 
			this.btNotatka.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btNotatka.FlatAppearance.BorderSize = 0;
			this.btNotatka.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btNotatka.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btNotatka.FlatStyle = FlatStyle.Flat;
			this.btNotatka.Image = (Image)resources.GetObject("btNotatka.Image");
			this.btNotatka.Location = new Point(382, 453);
			this.btNotatka.Name = "btNotatka";
			this.btNotatka.Size = new Size(19, 24);
			this.btNotatka.TabIndex = 29;
			this.btNotatka.Tag = "";
			this.ToolTip1.SetToolTip(this.btNotatka, "Notatka");
			this.btNotatka.UseVisualStyleBackColor = true;
			this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
			this.btNotatka.MouseDown += new MouseEventHandler(this.btNotatka_MouseDown);
			this.btNotatka.MouseUp += new MouseEventHandler(this.btNotatka_MouseUp);
			// 
			// lblHandlowiec
			// 
			this.lblHandlowiec.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.lblHandlowiec.AutoSize = true;
			this.lblHandlowiec.Location = new Point(311, 430);
			this.lblHandlowiec.Name = "lblHandlowiec";
			this.lblHandlowiec.Size = new Size(90, 15);
			this.lblHandlowiec.TabIndex = 28;
			this.lblHandlowiec.Text = "Opiekun klienta";
			this.lblHandlowiec.Visible = false;
			// 
			// fKontrahent
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new Size(574, 484);
			this.Controls.Add(this.btNotatka);
			this.Controls.Add(this.lblHandlowiec);
			this.Controls.Add(this.tabKontrahent);
			this.Controls.Add(this.txtHandlowiec);
			this.Controls.Add(this.lblOpis);
			this.Controls.Add(this.btAnuluj);
			this.Controls.Add(this.btZapisz);
			this.Icon = ZaldeVel.Properties.Resources.a2;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fKontrahent";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Kontrahent";
			this.Activated += new System.EventHandler(this.fKontrahent_Activated);
			this.FormClosed += new FormClosedEventHandler(this.fKontrahent_FormClosed);
			this.Load += new System.EventHandler(this.fKontrahent_Load);
			this.tabKontrahent.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.TabPage2.ResumeLayout(false);
			this.TabPage2.PerformLayout();
			this.TabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
