using System.Diagnostics;

namespace ZaldeVel.Wz
{
	partial class fListaWZ : global::System.Windows.Forms.Form
	{
		//Form overrides "dispose" to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaWZ));
			var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			var dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			var dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			var dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			var dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			btDrukuj = new System.Windows.Forms.Button();
			btEdycja = new System.Windows.Forms.Button();
			btDodaj = new System.Windows.Forms.Button();
			menuOplac = new System.Windows.Forms.ContextMenuStrip(components);
			mnuKonPodgladwydruku = new System.Windows.Forms.ToolStripMenuItem();
			mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
			btUsun = new System.Windows.Forms.Button();
			ToolTip1 = new System.Windows.Forms.ToolTip(components);
			btWiecej = new System.Windows.Forms.Button();
			menuDokumenty = new System.Windows.Forms.ContextMenuStrip(components);
			mnuWz = new System.Windows.Forms.ToolStripMenuItem();
			mnuWZNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
			menuItem1 = new System.Windows.Forms.ToolStripSeparator();
			menuFakturaVatNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
			menuProformaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
			mnuFakturaWalutowaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
			mnuWdtNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
			mnuPasekCMR = new System.Windows.Forms.ToolStripSeparator();
			mnuCMR = new System.Windows.Forms.ToolStripMenuItem();
			mnuPotwierdzenieWywozuNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
			btMinMax = new System.Windows.Forms.Button();
			btReload = new System.Windows.Forms.Button();
			menuWydruki = new System.Windows.Forms.ContextMenuStrip(components);
			mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
			mnuDrukujDokument = new System.Windows.Forms.ToolStripMenuItem();
			mnuDrukowanieSeryjne = new System.Windows.Forms.ToolStripMenuItem();
			mnuDrukujOK = new System.Windows.Forms.ToolStripMenuItem();
			menuKopia = new System.Windows.Forms.ToolStripMenuItem();
			mnuDoPdf = new System.Windows.Forms.ToolStripMenuItem();
			mnuWyslij = new System.Windows.Forms.ToolStripMenuItem();
			MenuItem21 = new System.Windows.Forms.ToolStripSeparator();
			mnuNadruknakoperte = new System.Windows.Forms.ToolStripMenuItem();
			mnuKopertySer = new System.Windows.Forms.ToolStripMenuItem();
			mnuNadanie = new System.Windows.Forms.ToolStripMenuItem();
			mnuEtykieta = new System.Windows.Forms.ToolStripMenuItem();
			czas = new System.Windows.Forms.Timer(components);
			lbSzukaj = new System.Windows.Forms.TextBox();
			Label1 = new System.Windows.Forms.Label();
			DataView1 = new System.Data.DataView();
			panelPrzyciski = new System.Windows.Forms.Panel();
			spliter = new System.Windows.Forms.SplitContainer();
			cbOkresy = new System.Windows.Forms.ComboBox();
			Grid = new System.Windows.Forms.DataGridView();
			colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCzyDok = new System.Windows.Forms.DataGridViewImageColumn();
			colCzyDruk = new System.Windows.Forms.DataGridViewImageColumn();
			colCzyEmail = new System.Windows.Forms.DataGridViewImageColumn();
			colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
			colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colPesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colDataDruk = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colDataEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			coldataDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
			timer1 = new System.Windows.Forms.Timer(components);
			menuOplac.SuspendLayout();
			menuDokumenty.SuspendLayout();
			menuWydruki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)DataView1).BeginInit();
			panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)spliter).BeginInit();
			spliter.Panel1.SuspendLayout();
			spliter.Panel2.SuspendLayout();
			spliter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
			SuspendLayout();
			// 
			// btDrukuj
			// 
			btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			btDrukuj.Image = (System.Drawing.Image)resources.GetObject("btDrukuj.Image");
			btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btDrukuj.Location = new System.Drawing.Point(3, 207);
			btDrukuj.Name = "btDrukuj";
			btDrukuj.Size = new System.Drawing.Size(120, 45);
			btDrukuj.TabIndex = 15;
			btDrukuj.Text = "Wydruki (F12)";
			btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
			btDrukuj.Click += new System.EventHandler(btDrukuj_Click);
			btDrukuj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseDown);
			btDrukuj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseUp);
			// 
			// btEdycja
			// 
			btEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			btEdycja.Image = (System.Drawing.Image)resources.GetObject("btEdycja.Image");
			btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btEdycja.Location = new System.Drawing.Point(3, 105);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new System.Drawing.Size(120, 45);
			btEdycja.TabIndex = 14;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btEdycja, "Edytuj dokument");
			btEdycja.Click += new System.EventHandler(btEdycja_Click);
			btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseDown);
			btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseUp);
			// 
			// btDodaj
			// 
			btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			btDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			btDodaj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btDodaj.Image = (System.Drawing.Image)resources.GetObject("btDodaj.Image");
			btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btDodaj.Location = new System.Drawing.Point(3, 3);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new System.Drawing.Size(120, 45);
			btDodaj.TabIndex = 12;
			btDodaj.Text = "Dodaj (F2)";
			btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodaj, "Dodaj nowy dokument");
			btDodaj.Click += new System.EventHandler(btDodaj_Click);
			btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseDown);
			btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseUp);
			// 
			// menuOplac
			// 
			menuOplac.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuKonPodgladwydruku, mnuNotatka });
			menuOplac.Name = "menuOplac";
			menuOplac.Size = new System.Drawing.Size(209, 48);
			// 
			// mnuKonPodgladwydruku
			// 
			mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
			mnuKonPodgladwydruku.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			mnuKonPodgladwydruku.Size = new System.Drawing.Size(208, 22);
			mnuKonPodgladwydruku.Text = "Podgląd wydruku";
			mnuKonPodgladwydruku.Click += new System.EventHandler(mnuKonPodgladwydruku_Click);
			// 
			// mnuNotatka
			// 
			mnuNotatka.Name = "mnuNotatka";
			mnuNotatka.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			mnuNotatka.Size = new System.Drawing.Size(208, 22);
			mnuNotatka.Text = "Notatka";
			mnuNotatka.Click += new System.EventHandler(mnuNotatka_Click);
			// 
			// btUsun
			// 
			btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
			btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btUsun.Location = new System.Drawing.Point(3, 156);
			btUsun.Name = "btUsun";
			btUsun.Size = new System.Drawing.Size(120, 45);
			btUsun.TabIndex = 13;
			btUsun.Text = "Usuń (F8)";
			btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUsun, "Usuń wybrany dokument");
			btUsun.Click += new System.EventHandler(btUsun_Click);
			btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(btUsun_MouseDown);
			btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(btUsun_MouseUp);
			// 
			// btWiecej
			// 
			btWiecej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			btWiecej.ContextMenuStrip = menuDokumenty;
			btWiecej.Image = (System.Drawing.Image)resources.GetObject("btWiecej.Image");
			btWiecej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btWiecej.Location = new System.Drawing.Point(3, 54);
			btWiecej.Name = "btWiecej";
			btWiecej.Size = new System.Drawing.Size(120, 45);
			btWiecej.TabIndex = 18;
			btWiecej.Text = "Więcej (F3)";
			btWiecej.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btWiecej, "Dodaj inne dokumenty");
			btWiecej.Click += new System.EventHandler(btWiecej_Click);
			btWiecej.MouseDown += new System.Windows.Forms.MouseEventHandler(Button1_MouseDown);
			btWiecej.MouseUp += new System.Windows.Forms.MouseEventHandler(Button1_MouseUp);
			// 
			// menuDokumenty
			// 
			menuDokumenty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuWz, mnuWZNaPodstawie, menuItem1, menuFakturaVatNaPodstawie, menuProformaNaPodstawie, mnuFakturaWalutowaNaPodstawie, mnuWdtNaPodstawie, mnuPasekCMR, mnuCMR, mnuPotwierdzenieWywozuNaPodstawie });
			menuDokumenty.Name = "menuDokumenty";
			menuDokumenty.Size = new System.Drawing.Size(268, 192);
			// 
			// mnuWz
			// 
			mnuWz.Name = "mnuWz";
			mnuWz.Size = new System.Drawing.Size(267, 22);
			mnuWz.Text = "WZ";
			mnuWz.Click += new System.EventHandler(mnuWZ_Click);
			// 
			// mnuWZNaPodstawie
			// 
			mnuWZNaPodstawie.Name = "mnuWZNaPodstawie";
			mnuWZNaPodstawie.Size = new System.Drawing.Size(267, 22);
			mnuWZNaPodstawie.Text = "WZ na podstawie";
			mnuWZNaPodstawie.Click += new System.EventHandler(mnuWZNaPodstawie_Click);
			// 
			// menuItem1
			// 
			menuItem1.Name = "menuItem1";
			menuItem1.Size = new System.Drawing.Size(264, 6);
			// 
			// menuFakturaVatNaPodstawie
			// 
			menuFakturaVatNaPodstawie.Name = "menuFakturaVatNaPodstawie";
			menuFakturaVatNaPodstawie.Size = new System.Drawing.Size(267, 22);
			menuFakturaVatNaPodstawie.Text = "Faktura na podstawie";
			menuFakturaVatNaPodstawie.Click += new System.EventHandler(menuFakturaVatNaPodstawie_Click);
			// 
			// menuProformaNaPodstawie
			// 
			menuProformaNaPodstawie.Name = "menuProformaNaPodstawie";
			menuProformaNaPodstawie.Size = new System.Drawing.Size(267, 22);
			menuProformaNaPodstawie.Text = "Proforma na podstawie";
			menuProformaNaPodstawie.Click += new System.EventHandler(menuProformaNaPodstawie_Click);
			// 
			// mnuFakturaWalutowaNaPodstawie
			// 
			mnuFakturaWalutowaNaPodstawie.Name = "mnuFakturaWalutowaNaPodstawie";
			mnuFakturaWalutowaNaPodstawie.Size = new System.Drawing.Size(267, 22);
			mnuFakturaWalutowaNaPodstawie.Text = "Faktura walutowa na podstawie";
			mnuFakturaWalutowaNaPodstawie.Click += new System.EventHandler(mnuFakturaWalutowaNaPodstawie_Click);
			// 
			// mnuWdtNaPodstawie
			// 
			mnuWdtNaPodstawie.Name = "mnuWdtNaPodstawie";
			mnuWdtNaPodstawie.Size = new System.Drawing.Size(267, 22);
			mnuWdtNaPodstawie.Text = "WDT na podstawie";
			mnuWdtNaPodstawie.Click += new System.EventHandler(mnuWdtNaPodstawie_Click);
			// 
			// mnuPasekCMR
			// 
			mnuPasekCMR.Name = "mnuPasekCMR";
			mnuPasekCMR.Size = new System.Drawing.Size(264, 6);
			mnuPasekCMR.Visible = false;
			// 
			// mnuCMR
			// 
			mnuCMR.Name = "mnuCMR";
			mnuCMR.Size = new System.Drawing.Size(267, 22);
			mnuCMR.Text = "CMR na podstawie";
			mnuCMR.Visible = false;
			mnuCMR.Click += new System.EventHandler(mnuCMR_Click);
			// 
			// mnuPotwierdzenieWywozuNaPodstawie
			// 
			mnuPotwierdzenieWywozuNaPodstawie.Name = "mnuPotwierdzenieWywozuNaPodstawie";
			mnuPotwierdzenieWywozuNaPodstawie.Size = new System.Drawing.Size(267, 22);
			mnuPotwierdzenieWywozuNaPodstawie.Text = "Potwierdzenie wywozu na podstawie";
			mnuPotwierdzenieWywozuNaPodstawie.Visible = false;
			mnuPotwierdzenieWywozuNaPodstawie.Click += new System.EventHandler(mnuPotwierdzenieWywozuNaPodstawie_Click);
			// 
			// btMinMax
			// 
			btMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btMinMax.BackgroundImage = (System.Drawing.Image)resources.GetObject("btMinMax.BackgroundImage");
			btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btMinMax.Location = new System.Drawing.Point(96, 435);
			btMinMax.Name = "btMinMax";
			btMinMax.Size = new System.Drawing.Size(27, 23);
			btMinMax.TabIndex = 22;
			ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
			btMinMax.UseVisualStyleBackColor = true;
			btMinMax.Click += new System.EventHandler(btMinMax_Click);
			btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseDown);
			btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseUp);
			// 
			// btReload
			// 
			btReload.BackgroundImage = (System.Drawing.Image)resources.GetObject("btReload.BackgroundImage");
			btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btReload.Location = new System.Drawing.Point(436, 9);
			btReload.Name = "btReload";
			btReload.Size = new System.Drawing.Size(22, 23);
			btReload.TabIndex = 33;
			ToolTip1.SetToolTip(btReload, "Odśwież dane");
			btReload.UseVisualStyleBackColor = true;
			btReload.Click += new System.EventHandler(btReload_Click);
			// 
			// menuWydruki
			// 
			menuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuPodglad, mnuDrukujDokument, mnuDrukowanieSeryjne, mnuDrukujOK, menuKopia, mnuDoPdf, mnuWyslij, MenuItem21, mnuNadruknakoperte, mnuKopertySer, mnuNadanie, mnuEtykieta });
			menuWydruki.Name = "menuWydruki";
			menuWydruki.Size = new System.Drawing.Size(253, 252);
			// 
			// mnuPodglad
			// 
			mnuPodglad.Name = "mnuPodglad";
			mnuPodglad.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			mnuPodglad.Size = new System.Drawing.Size(252, 22);
			mnuPodglad.Text = "Podgląd wydruku";
			mnuPodglad.Click += new System.EventHandler(mnuPodglad_Click);
			// 
			// mnuDrukujDokument
			// 
			mnuDrukujDokument.Name = "mnuDrukujDokument";
			mnuDrukujDokument.Size = new System.Drawing.Size(252, 22);
			mnuDrukujDokument.Text = "Drukuj dokument";
			mnuDrukujDokument.Click += new System.EventHandler(mnuDrukujDokument_Click);
			// 
			// mnuDrukowanieSeryjne
			// 
			mnuDrukowanieSeryjne.Enabled = false;
			mnuDrukowanieSeryjne.Name = "mnuDrukowanieSeryjne";
			mnuDrukowanieSeryjne.Size = new System.Drawing.Size(252, 22);
			mnuDrukowanieSeryjne.Text = "Drukowanie seryjne";
			mnuDrukowanieSeryjne.Click += new System.EventHandler(mnuDrukSer_Click);
			// 
			// mnuDrukujOK
			// 
			mnuDrukujOK.Name = "mnuDrukujOK";
			mnuDrukujOK.Size = new System.Drawing.Size(252, 22);
			mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
			mnuDrukujOK.Visible = false;
			mnuDrukujOK.Click += new System.EventHandler(mnuDrukujOK_Click);
			// 
			// menuKopia
			// 
			menuKopia.Name = "menuKopia";
			menuKopia.Size = new System.Drawing.Size(252, 22);
			menuKopia.Text = "Drukuj dokument (Kopia)";
			menuKopia.Visible = false;
			menuKopia.Click += new System.EventHandler(menuKopia_Click);
			// 
			// mnuDoPdf
			// 
			mnuDoPdf.Enabled = false;
			mnuDoPdf.Name = "mnuDoPdf";
			mnuDoPdf.Size = new System.Drawing.Size(252, 22);
			mnuDoPdf.Text = "Zapisz dokument (pdf)";
			mnuDoPdf.Click += new System.EventHandler(mnuDoPdf_Click);
			// 
			// mnuWyslij
			// 
			mnuWyslij.Enabled = false;
			mnuWyslij.Name = "mnuWyslij";
			mnuWyslij.Size = new System.Drawing.Size(252, 22);
			mnuWyslij.Text = "Wyślij dokument przez e-mail";
			mnuWyslij.Click += new System.EventHandler(mnuWyslij_Click);
			// 
			// MenuItem21
			// 
			MenuItem21.Name = "MenuItem21";
			MenuItem21.Size = new System.Drawing.Size(249, 6);
			// 
			// mnuNadruknakoperte
			// 
			mnuNadruknakoperte.Name = "mnuNadruknakoperte";
			mnuNadruknakoperte.Size = new System.Drawing.Size(252, 22);
			mnuNadruknakoperte.Text = "Nadruk na kopertę";
			mnuNadruknakoperte.Click += new System.EventHandler(mnuNadruknakoperte_Click);
			// 
			// mnuKopertySer
			// 
			mnuKopertySer.Enabled = false;
			mnuKopertySer.Name = "mnuKopertySer";
			mnuKopertySer.Size = new System.Drawing.Size(252, 22);
			mnuKopertySer.Text = "Nadruk na koperty seryjny";
			mnuKopertySer.Click += new System.EventHandler(mnuKopertySer_Click);
			// 
			// mnuNadanie
			// 
			mnuNadanie.Enabled = false;
			mnuNadanie.Name = "mnuNadanie";
			mnuNadanie.Size = new System.Drawing.Size(252, 22);
			mnuNadanie.Text = "Wydruk potwierdzenia nadania ";
			mnuNadanie.Click += new System.EventHandler(mnuNadanie_Click);
			// 
			// mnuEtykieta
			// 
			mnuEtykieta.Enabled = false;
			mnuEtykieta.Name = "mnuEtykieta";
			mnuEtykieta.Size = new System.Drawing.Size(252, 22);
			mnuEtykieta.Text = "Wydruk etykiety adresowej";
			mnuEtykieta.Click += new System.EventHandler(mnuEtykieta_Click);
			// 
			// czas
			// 
			czas.Interval = 10000;
			czas.Tick += new System.EventHandler(czas_Tick);
			// 
			// lbSzukaj
			// 
			lbSzukaj.Location = new System.Drawing.Point(55, 9);
			lbSzukaj.Name = "lbSzukaj";
			lbSzukaj.Size = new System.Drawing.Size(213, 23);
			lbSzukaj.TabIndex = 19;
			lbSzukaj.Enter += new System.EventHandler(lbSzukaj_Enter);
			lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyDown);
			lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyUp);
			lbSzukaj.Leave += new System.EventHandler(lbSzukaj_Leave);
			// 
			// Label1
			// 
			Label1.Location = new System.Drawing.Point(5, 9);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(44, 23);
			Label1.TabIndex = 20;
			Label1.Text = "Szukaj";
			Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelPrzyciski
			// 
			panelPrzyciski.Controls.Add(btMinMax);
			panelPrzyciski.Controls.Add(btDrukuj);
			panelPrzyciski.Controls.Add(btUsun);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btWiecej);
			panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
			panelPrzyciski.Location = new System.Drawing.Point(0, 0);
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new System.Drawing.Size(126, 461);
			panelPrzyciski.TabIndex = 23;
			// 
			// spliter
			// 
			spliter.Dock = System.Windows.Forms.DockStyle.Fill;
			spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			spliter.IsSplitterFixed = true;
			spliter.Location = new System.Drawing.Point(0, 0);
			spliter.Name = "spliter";
			// 
			// spliter.Panel1
			// 
			spliter.Panel1.Controls.Add(panelPrzyciski);
			// 
			// spliter.Panel2
			// 
			spliter.Panel2.Controls.Add(btReload);
			spliter.Panel2.Controls.Add(cbOkresy);
			spliter.Panel2.Controls.Add(Grid);
			spliter.Panel2.Controls.Add(Label1);
			spliter.Panel2.Controls.Add(lbSzukaj);
			spliter.Size = new System.Drawing.Size(857, 461);
			spliter.SplitterDistance = 126;
			spliter.SplitterWidth = 1;
			spliter.TabIndex = 24;
			// 
			// cbOkresy
			// 
			cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbOkresy.FormattingEnabled = true;
			cbOkresy.Location = new System.Drawing.Point(274, 9);
			cbOkresy.Name = "cbOkresy";
			cbOkresy.Size = new System.Drawing.Size(156, 23);
			cbOkresy.TabIndex = 30;
			cbOkresy.SelectedIndexChanged += new System.EventHandler(cbOkresy_SelectedIndexChanged);
			// 
			// Grid
			// 
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right;
			Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colId, colNazwa, colCzyDok, colCzyDruk, colCzyEmail, colCzyNota, colData, colIndeks, colKontrahent, colNip, colNetto, colPesel, colBrutto, colTyp, colDataDruk, colDataEmail, coldataDok, colCzyNotatka });
			Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			Grid.GridColor = System.Drawing.SystemColors.ControlLight;
			Grid.Location = new System.Drawing.Point(8, 38);
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			Grid.ShowCellErrors = false;
			Grid.ShowEditingIcon = false;
			Grid.ShowRowErrors = false;
			Grid.Size = new System.Drawing.Size(710, 411);
			Grid.TabIndex = 0;
			Grid.VirtualMode = true;
			Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
			Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(Grid_CellPainting);
			Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(Grid_CellToolTipTextNeeded);
			Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(Grid_Scroll);
			Grid.Sorted += new System.EventHandler(Grid_Sorted);
			Grid.DoubleClick += new System.EventHandler(Grid_DoubleClick);
			Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(fListaWZ_KeyDown);
			Grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(fListaWZ_KeyPress);
			Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(Grid_KeyUp);
			Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
			Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(Grid_MouseUp);
			// 
			// colId
			// 
			colId.DataPropertyName = "id";
			colId.HeaderText = "id";
			colId.MinimumWidth = 2;
			colId.Name = "colId";
			colId.ReadOnly = true;
			colId.Visible = false;
			colId.Width = 2;
			// 
			// colNazwa
			// 
			colNazwa.DataPropertyName = "nazwa";
			colNazwa.HeaderText = "Numer";
			colNazwa.Name = "colNazwa";
			colNazwa.ReadOnly = true;
			// 
			// colCzyDok
			// 
			colCzyDok.DataPropertyName = "czydok";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			colCzyDok.DefaultCellStyle = dataGridViewCellStyle2;
			colCzyDok.HeaderText = "";
			colCzyDok.Name = "colCzyDok";
			colCzyDok.ReadOnly = true;
			colCzyDok.ToolTipText = "Informacja o wygnerowych dokumentach na podstawie";
			colCzyDok.Width = 20;
			// 
			// colCzyDruk
			// 
			colCzyDruk.DataPropertyName = "czydruk";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			colCzyDruk.DefaultCellStyle = dataGridViewCellStyle3;
			colCzyDruk.HeaderText = "";
			colCzyDruk.Name = "colCzyDruk";
			colCzyDruk.ReadOnly = true;
			colCzyDruk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			colCzyDruk.ToolTipText = "Data wydruku";
			colCzyDruk.Width = 20;
			// 
			// colCzyEmail
			// 
			colCzyEmail.DataPropertyName = "czyemail";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.NullValue = "null";
			colCzyEmail.DefaultCellStyle = dataGridViewCellStyle4;
			colCzyEmail.HeaderText = "";
			colCzyEmail.Name = "colCzyEmail";
			colCzyEmail.ReadOnly = true;
			colCzyEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			colCzyEmail.ToolTipText = "Data wysyłki emailem";
			colCzyEmail.Width = 20;
			// 
			// colCzyNota
			// 
			colCzyNota.DataPropertyName = "czynota";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle5.NullValue = resources.GetObject("dataGridViewCellStyle5.NullValue");
			colCzyNota.DefaultCellStyle = dataGridViewCellStyle5;
			colCzyNota.HeaderText = "";
			colCzyNota.Name = "colCzyNota";
			colCzyNota.ReadOnly = true;
			colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			colCzyNota.ToolTipText = "Notatka";
			colCzyNota.Width = 17;
			// 
			// colData
			// 
			colData.DataPropertyName = "data";
			colData.HeaderText = "Data";
			colData.Name = "colData";
			colData.ReadOnly = true;
			colData.Width = 70;
			// 
			// colIndeks
			// 
			colIndeks.DataPropertyName = "indeks";
			colIndeks.HeaderText = "Kod";
			colIndeks.Name = "colIndeks";
			colIndeks.ReadOnly = true;
			// 
			// colKontrahent
			// 
			colKontrahent.DataPropertyName = "kontrahent";
			colKontrahent.HeaderText = "Kontrahent";
			colKontrahent.Name = "colKontrahent";
			colKontrahent.ReadOnly = true;
			colKontrahent.Width = 200;
			// 
			// colNip
			// 
			colNip.DataPropertyName = "nip";
			colNip.HeaderText = "NIP";
			colNip.Name = "colNip";
			colNip.ReadOnly = true;
			colNip.Width = 80;
			// 
			// colNetto
			// 
			colNetto.DataPropertyName = "netto";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "N2";
			colNetto.DefaultCellStyle = dataGridViewCellStyle6;
			colNetto.HeaderText = "Netto";
			colNetto.Name = "colNetto";
			colNetto.ReadOnly = true;
			colNetto.Width = 80;
			// 
			// colPesel
			// 
			colPesel.DataPropertyName = "pesel";
			colPesel.HeaderText = "PESEL";
			colPesel.Name = "colPesel";
			colPesel.ReadOnly = true;
			colPesel.Visible = false;
			// 
			// colBrutto
			// 
			colBrutto.DataPropertyName = "brutto";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "N2";
			colBrutto.DefaultCellStyle = dataGridViewCellStyle7;
			colBrutto.HeaderText = "Brutto";
			colBrutto.Name = "colBrutto";
			colBrutto.ReadOnly = true;
			colBrutto.Width = 80;
			// 
			// colTyp
			// 
			colTyp.DataPropertyName = "typ";
			colTyp.HeaderText = "typ";
			colTyp.Name = "colTyp";
			colTyp.ReadOnly = true;
			colTyp.Visible = false;
			// 
			// colDataDruk
			// 
			colDataDruk.DataPropertyName = "datadruk";
			colDataDruk.HeaderText = "datadruk";
			colDataDruk.MinimumWidth = 2;
			colDataDruk.Name = "colDataDruk";
			colDataDruk.ReadOnly = true;
			colDataDruk.Visible = false;
			colDataDruk.Width = 2;
			// 
			// colDataEmail
			// 
			colDataEmail.DataPropertyName = "dataemail";
			colDataEmail.HeaderText = "dataemail";
			colDataEmail.MinimumWidth = 2;
			colDataEmail.Name = "colDataEmail";
			colDataEmail.ReadOnly = true;
			colDataEmail.Visible = false;
			colDataEmail.Width = 2;
			// 
			// coldataDok
			// 
			coldataDok.DataPropertyName = "datadok";
			coldataDok.HeaderText = "datadok";
			coldataDok.MinimumWidth = 2;
			coldataDok.Name = "coldataDok";
			coldataDok.ReadOnly = true;
			coldataDok.Visible = false;
			coldataDok.Width = 2;
			// 
			// colCzyNotatka
			// 
			colCzyNotatka.DataPropertyName = "czynotatka";
			colCzyNotatka.HeaderText = "czynotatka";
			colCzyNotatka.Name = "colCzyNotatka";
			colCzyNotatka.ReadOnly = true;
			colCzyNotatka.Visible = false;
			// 
			// timer1
			// 
			timer1.Interval = 10000;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			// 
			// fListaWZ
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(857, 461);
			Controls.Add(spliter);
			Icon = ZaldeVel.Properties.Resources.a2;
			Name = "fListaWZ";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Lista WZ";
			Activated += new System.EventHandler(fListaWZ_Activated);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(fListaWZ_FormClosed);
			Load += new System.EventHandler(fListaWZ_Load);
			Click += new System.EventHandler(btDrukuj_Click);
			Paint += new System.Windows.Forms.PaintEventHandler(fListaWZ_Paint);
			KeyDown += new System.Windows.Forms.KeyEventHandler(fListaWZ_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(fListaWZ_KeyPress);
			menuOplac.ResumeLayout(false);
			menuDokumenty.ResumeLayout(false);
			menuWydruki.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)DataView1).EndInit();
			panelPrzyciski.ResumeLayout(false);
			spliter.Panel1.ResumeLayout(false);
			spliter.Panel2.ResumeLayout(false);
			spliter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)spliter).EndInit();
			spliter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
		}
        internal System.Windows.Forms.ToolStripMenuItem mnuNadanie;
		internal System.Windows.Forms.Button btDrukuj;
		internal System.Windows.Forms.Button btEdycja;
		internal System.Windows.Forms.Button btDodaj;
		internal System.Windows.Forms.Button btUsun;
		internal System.Windows.Forms.ToolStripMenuItem mnuDrukujDokument;
		internal System.Windows.Forms.ToolStripMenuItem mnuDrukujOK;
		internal System.Windows.Forms.ContextMenuStrip menuOplac;
		internal System.Windows.Forms.ToolStripMenuItem mnuDoPdf;
		internal System.Windows.Forms.Timer czas;
		internal System.Windows.Forms.Button btWiecej;
		internal System.Windows.Forms.ContextMenuStrip menuDokumenty;
		internal System.Windows.Forms.ToolStripMenuItem mnuWyslij;
		internal System.Windows.Forms.ToolStripSeparator MenuItem21;
		internal System.Windows.Forms.ToolStripMenuItem mnuNadruknakoperte;
		internal System.Windows.Forms.TextBox lbSzukaj;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.ToolStripMenuItem mnuEtykieta;
		internal System.Windows.Forms.ToolStripMenuItem mnuDrukowanieSeryjne;
		internal System.Windows.Forms.ToolStripMenuItem mnuKopertySer;
		internal System.Data.DataView DataView1;
		internal System.Windows.Forms.ToolStripMenuItem menuKopia;
		internal System.Windows.Forms.ToolStripMenuItem mnuPodglad;
		internal System.Windows.Forms.ContextMenuStrip menuWydruki;
		internal System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Panel panelPrzyciski;
		private System.Windows.Forms.SplitContainer spliter;
		private System.Windows.Forms.Button btMinMax;
		private System.Windows.Forms.DataGridView Grid;
		private System.Windows.Forms.ComboBox cbOkresy;
		private System.Windows.Forms.Button btReload;
		private System.Windows.Forms.ToolStripMenuItem mnuKonPodgladwydruku;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripMenuItem mnuWz;
		private System.Windows.Forms.ToolStripMenuItem mnuWZNaPodstawie;
		private System.Windows.Forms.ToolStripSeparator menuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuFakturaVatNaPodstawie;
		private System.Windows.Forms.ToolStripMenuItem menuProformaNaPodstawie;
		private System.Windows.Forms.ToolStripMenuItem mnuNotatka;
		private System.Windows.Forms.ToolStripMenuItem mnuFakturaWalutowaNaPodstawie;
		private System.Windows.Forms.ToolStripMenuItem mnuWdtNaPodstawie;
		private System.Windows.Forms.ToolStripSeparator mnuPasekCMR;
		private System.Windows.Forms.ToolStripMenuItem mnuCMR;
		private System.Windows.Forms.ToolStripMenuItem mnuPotwierdzenieWywozuNaPodstawie;
		private System.Windows.Forms.DataGridViewTextBoxColumn colId;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
		private System.Windows.Forms.DataGridViewImageColumn colCzyDok;
		private System.Windows.Forms.DataGridViewImageColumn colCzyDruk;
		private System.Windows.Forms.DataGridViewImageColumn colCzyEmail;
		private System.Windows.Forms.DataGridViewImageColumn colCzyNota;
		private System.Windows.Forms.DataGridViewTextBoxColumn colData;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIndeks;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKontrahent;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNip;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNetto;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPesel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBrutto;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTyp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDataDruk;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDataEmail;
		private System.Windows.Forms.DataGridViewTextBoxColumn coldataDok;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCzyNotatka;
	}
}
