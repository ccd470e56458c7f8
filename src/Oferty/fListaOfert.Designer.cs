using System.Windows.Forms;
using ZaldeVel.Properties;
namespace ZaldeVel.Oferty
{
    partial class fListaOfert : Form
    {
 

        internal Button btDrukuj;


        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        internal Button btEdycja;
        internal Button btDodaj;
        private Panel panelPrzyciski;
        internal Button btUsun;
        internal ToolTip ToolTip1;
        private SplitContainer spliter;
        private Button btMinMax;
        private DataGridView Grid;
        private ComboBox cbOkresy;
        internal Button btWiecej;
        internal ContextMenuStrip menuDokumenty;
        private ToolStripMenuItem mnuOferta;
        private ToolStripMenuItem mnuOfertaNaPodstawie;
        private ToolStripSeparator menuItem1;
        private ToolStripMenuItem menuFakturaVatNaPodstawie;
        private ToolStripMenuItem mnuZamowienienaPostawie;
        private ToolStripMenuItem mnuNotatka;
        private ToolStripMenuItem mnuOfertaWalutowa;
        private ToolStripMenuItem mnuOferaWalutowaNaPodstawie;
        private ToolStripMenuItem mnuFakturaWalutowanapodstawie;
        private ToolStripMenuItem mnuWdtNaPodstawie;
        private ToolStripSeparator mnuPasekWZ;
        private ToolStripMenuItem mnuWznapodstawie;
        private ToolStripMenuItem menuProformaNaPodst;
        private ToolStripMenuItem mnuParNapostawie;
        internal ContextMenuStrip menuWydruki;
        internal ToolStripMenuItem mnuPodglad;
        internal ToolStripMenuItem mnuDrukujDokument;
        internal ToolStripMenuItem mnuDrukujOK;
        internal ToolStripMenuItem menuKopia;
        internal ToolStripMenuItem mnuDoPdf;
        internal ToolStripMenuItem mnuWyslij;
        internal ToolStripSeparator MenuItem21;
        internal ToolStripMenuItem mnuNadruknakoperte;
        internal ToolStripMenuItem mnuKopertySer;
        internal ToolStripMenuItem mnuDrukowanieSeryjne;
        internal ToolStripMenuItem mnuNadanie;
        internal ToolStripMenuItem mnuEtykieta;
        internal ContextMenuStrip menuOplac;
        private ToolStripMenuItem mnuKonPodgladwydruku;
        internal Timer czas;
        internal TextBox lbSzukaj;
        internal Label Label1;
        internal System.Data.DataView DataView1;
        private Button btReload;
        private Timer timer1;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewImageColumn colCzyDok;
        private DataGridViewImageColumn colCzyDruk;
        private DataGridViewImageColumn colCzyEmail;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colTermin;
        private DataGridViewTextBoxColumn colIndeks;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colNip;
        private DataGridViewTextBoxColumn colNetto;
        private DataGridViewTextBoxColumn colPesel;
        private DataGridViewTextBoxColumn colBrutto;
        private DataGridViewTextBoxColumn colTyp;
        private DataGridViewTextBoxColumn colDataDruk;
        private DataGridViewTextBoxColumn colDataEmail;
        private DataGridViewTextBoxColumn coldataDok;
        private DataGridViewTextBoxColumn colCzyNotatka;
        private ToolStripMenuItem mnuProformaWalutowaNaPodstawie;

        #region Windows Form Designer generated code

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaOfert));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.menuOplac = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuKonPodgladwydruku = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
            this.btUsun = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btWiecej = new System.Windows.Forms.Button();
            this.menuDokumenty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOferta = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfertaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfertaWalutowa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOferaWalutowaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFakturaVatNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProformaNaPodst = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParNapostawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZamowienienaPostawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFakturaWalutowanapodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWdtNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasekWZ = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWznapodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.btMinMax = new System.Windows.Forms.Button();
            this.btReload = new System.Windows.Forms.Button();
            this.menuWydruki = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujDokument = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukowanieSeryjne = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujOK = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKopia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDoPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWyslij = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNadruknakoperte = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKopertySer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNadanie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEtykieta = new System.Windows.Forms.ToolStripMenuItem();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.DataView1 = new System.Data.DataView();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.cbOkresy = new System.Windows.Forms.ComboBox();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyDok = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyDruk = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyEmail = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataDruk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldataDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.mnuProformaWalutowaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOplac.SuspendLayout();
            this.menuDokumenty.SuspendLayout();
            this.menuWydruki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btDrukuj.Image")));
            this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new System.Drawing.Point(3, 207);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(120, 45);
            this.btDrukuj.TabIndex = 15;
            this.btDrukuj.Text = "Wydruki (F12)";
            this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDrukuj, "Wyduki zestawień");
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            this.btDrukuj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseDown);
            this.btDrukuj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseUp);
            // 
            // btEdycja
            // 
            this.btEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
            this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new System.Drawing.Point(3, 105);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new System.Drawing.Size(120, 45);
            this.btEdycja.TabIndex = 14;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj dokument");
            this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
            this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseDown);
            this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseUp);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btDodaj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
            this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new System.Drawing.Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy dokument");
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
            // 
            // menuOplac
            // 
            this.menuOplac.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKonPodgladwydruku,
            this.mnuNotatka});
            this.menuOplac.Name = "menuOplac";
            this.menuOplac.Size = new System.Drawing.Size(212, 48);
            // 
            // mnuKonPodgladwydruku
            // 
            this.mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
            this.mnuKonPodgladwydruku.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuKonPodgladwydruku.Size = new System.Drawing.Size(211, 22);
            this.mnuKonPodgladwydruku.Text = "Podgląd wydruku ";
            this.mnuKonPodgladwydruku.Click += new System.EventHandler(this.mnuKonPodgladwydruku_Click);
            // 
            // mnuNotatka
            // 
            this.mnuNotatka.Name = "mnuNotatka";
            this.mnuNotatka.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNotatka.Size = new System.Drawing.Size(211, 22);
            this.mnuNotatka.Text = "Notatka ";
            this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
            this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUsun.Location = new System.Drawing.Point(3, 156);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(120, 45);
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany dokument");
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
            // 
            // btWiecej
            // 
            this.btWiecej.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btWiecej.ContextMenuStrip = this.menuDokumenty;
            this.btWiecej.Image = ((System.Drawing.Image)(resources.GetObject("btWiecej.Image")));
            this.btWiecej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btWiecej.Location = new System.Drawing.Point(3, 54);
            this.btWiecej.Name = "btWiecej";
            this.btWiecej.Size = new System.Drawing.Size(120, 45);
            this.btWiecej.TabIndex = 18;
            this.btWiecej.Text = "Więcej (F3)";
            this.btWiecej.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btWiecej, "Dodaj inne dokumenty");
            this.btWiecej.Click += new System.EventHandler(this.btWiecej_Click);
            this.btWiecej.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseDown);
            this.btWiecej.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseUp);
            // 
            // menuDokumenty
            // 
            this.menuDokumenty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOferta,
            this.mnuOfertaNaPodstawie,
            this.mnuOfertaWalutowa,
            this.mnuOferaWalutowaNaPodstawie,
            this.menuItem1,
            this.menuFakturaVatNaPodstawie,
            this.menuProformaNaPodst,
            this.mnuProformaWalutowaNaPodstawie,
            this.mnuParNapostawie,
            this.mnuZamowienienaPostawie,
            this.mnuFakturaWalutowanapodstawie,
            this.mnuWdtNaPodstawie,
            this.mnuPasekWZ,
            this.mnuWznapodstawie});
            this.menuDokumenty.Name = "menuDokumenty";
            this.menuDokumenty.Size = new System.Drawing.Size(252, 302);
            // 
            // mnuOferta
            // 
            this.mnuOferta.Name = "mnuOferta";
            this.mnuOferta.Size = new System.Drawing.Size(251, 22);
            this.mnuOferta.Text = "Oferta";
            this.mnuOferta.Click += new System.EventHandler(this.mnuOferta_Click);
            // 
            // mnuOfertaNaPodstawie
            // 
            this.mnuOfertaNaPodstawie.Name = "mnuOfertaNaPodstawie";
            this.mnuOfertaNaPodstawie.Size = new System.Drawing.Size(251, 22);
            this.mnuOfertaNaPodstawie.Text = "Oferta na podstawie";
            this.mnuOfertaNaPodstawie.Click += new System.EventHandler(this.mnuOfertaNaPodstawie_Click);
            // 
            // mnuOfertaWalutowa
            // 
            this.mnuOfertaWalutowa.Name = "mnuOfertaWalutowa";
            this.mnuOfertaWalutowa.Size = new System.Drawing.Size(251, 22);
            this.mnuOfertaWalutowa.Text = "Oferta walutowa";
            this.mnuOfertaWalutowa.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // mnuOferaWalutowaNaPodstawie
            // 
            this.mnuOferaWalutowaNaPodstawie.Name = "mnuOferaWalutowaNaPodstawie";
            this.mnuOferaWalutowaNaPodstawie.Size = new System.Drawing.Size(251, 22);
            this.mnuOferaWalutowaNaPodstawie.Text = "Oferta walutowa na podstawie";
            this.mnuOferaWalutowaNaPodstawie.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(248, 6);
            // 
            // menuFakturaVatNaPodstawie
            // 
            this.menuFakturaVatNaPodstawie.Name = "menuFakturaVatNaPodstawie";
            this.menuFakturaVatNaPodstawie.Size = new System.Drawing.Size(251, 22);
            this.menuFakturaVatNaPodstawie.Text = "Faktura na podstawie";
            this.menuFakturaVatNaPodstawie.Click += new System.EventHandler(this.menuFakturaVatNaPodstawie_Click);
            // 
            // menuProformaNaPodst
            // 
            this.menuProformaNaPodst.Name = "menuProformaNaPodst";
            this.menuProformaNaPodst.Size = new System.Drawing.Size(251, 22);
            this.menuProformaNaPodst.Text = "Proforma na podstawie";
            this.menuProformaNaPodst.Click += new System.EventHandler(this.menuProformaNaPodstawie_Click);
            // 
            // mnuParNapostawie
            // 
            this.mnuParNapostawie.Name = "mnuParNapostawie";
            this.mnuParNapostawie.Size = new System.Drawing.Size(251, 22);
            this.mnuParNapostawie.Text = "Paragon na podstawie";
            this.mnuParNapostawie.Click += new System.EventHandler(this.mnuParNapostawie_Click);
            // 
            // mnuZamowienienaPostawie
            // 
            this.mnuZamowienienaPostawie.Name = "mnuZamowienienaPostawie";
            this.mnuZamowienienaPostawie.Size = new System.Drawing.Size(251, 22);
            this.mnuZamowienienaPostawie.Text = "Zamówienie na podstawie";
            this.mnuZamowienienaPostawie.Click += new System.EventHandler(this.mnuZamowienienaPostawie_Click);
            // 
            // mnuFakturaWalutowanapodstawie
            // 
            this.mnuFakturaWalutowanapodstawie.Name = "mnuFakturaWalutowanapodstawie";
            this.mnuFakturaWalutowanapodstawie.Size = new System.Drawing.Size(251, 22);
            this.mnuFakturaWalutowanapodstawie.Text = "Faktura walutowa na podstawie";
            this.mnuFakturaWalutowanapodstawie.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // mnuWdtNaPodstawie
            // 
            this.mnuWdtNaPodstawie.Name = "mnuWdtNaPodstawie";
            this.mnuWdtNaPodstawie.Size = new System.Drawing.Size(251, 22);
            this.mnuWdtNaPodstawie.Text = "WDT na podstawie";
            this.mnuWdtNaPodstawie.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // mnuPasekWZ
            // 
            this.mnuPasekWZ.Name = "mnuPasekWZ";
            this.mnuPasekWZ.Size = new System.Drawing.Size(248, 6);
            this.mnuPasekWZ.Visible = false;
            // 
            // mnuWznapodstawie
            // 
            this.mnuWznapodstawie.Name = "mnuWznapodstawie";
            this.mnuWznapodstawie.Size = new System.Drawing.Size(251, 22);
            this.mnuWznapodstawie.Text = "WZ na podstawie";
            this.mnuWznapodstawie.Visible = false;
            this.mnuWznapodstawie.Click += new System.EventHandler(this.mnuWznapodstawie_Click);
            // 
            // btMinMax
            // 
            this.btMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
            this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMinMax.Location = new System.Drawing.Point(96, 435);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new System.Drawing.Size(27, 23);
            this.btMinMax.TabIndex = 22;
            this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            this.btMinMax.UseVisualStyleBackColor = true;
            this.btMinMax.Click += new System.EventHandler(this.btMinMax_Click);
            this.btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseDown);
            this.btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseUp);
            // 
            // btReload
            // 
            this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
            this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReload.Location = new System.Drawing.Point(436, 9);
            this.btReload.Name = "btReload";
            this.btReload.Size = new System.Drawing.Size(22, 23);
            this.btReload.TabIndex = 33;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // menuWydruki
            // 
            this.menuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPodglad,
            this.mnuDrukujDokument,
            this.mnuDrukowanieSeryjne,
            this.mnuDrukujOK,
            this.menuKopia,
            this.mnuDoPdf,
            this.mnuWyslij,
            this.MenuItem21,
            this.mnuNadruknakoperte,
            this.mnuKopertySer,
            this.mnuNadanie,
            this.mnuEtykieta});
            this.menuWydruki.Name = "menuWydruki";
            this.menuWydruki.Size = new System.Drawing.Size(253, 252);
            // 
            // mnuPodglad
            // 
            this.mnuPodglad.Name = "mnuPodglad";
            this.mnuPodglad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuPodglad.Size = new System.Drawing.Size(252, 22);
            this.mnuPodglad.Text = "Podgląd wydruku";
            this.mnuPodglad.Click += new System.EventHandler(this.mnuPodglad_Click);
            // 
            // mnuDrukujDokument
            // 
            this.mnuDrukujDokument.Name = "mnuDrukujDokument";
            this.mnuDrukujDokument.Size = new System.Drawing.Size(252, 22);
            this.mnuDrukujDokument.Text = "Drukuj dokument";
            this.mnuDrukujDokument.Click += new System.EventHandler(this.mnuDrukujDokument_Click);
            // 
            // mnuDrukowanieSeryjne
            // 
            this.mnuDrukowanieSeryjne.Enabled = false;
            this.mnuDrukowanieSeryjne.Name = "mnuDrukowanieSeryjne";
            this.mnuDrukowanieSeryjne.Size = new System.Drawing.Size(252, 22);
            this.mnuDrukowanieSeryjne.Text = "Drukowanie seryjne";
            this.mnuDrukowanieSeryjne.Click += new System.EventHandler(this.mnuDrukSer_Click);
            // 
            // mnuDrukujOK
            // 
            this.mnuDrukujOK.Name = "mnuDrukujOK";
            this.mnuDrukujOK.Size = new System.Drawing.Size(252, 22);
            this.mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
            this.mnuDrukujOK.Visible = false;
            this.mnuDrukujOK.Click += new System.EventHandler(this.mnuDrukujOK_Click);
            // 
            // menuKopia
            // 
            this.menuKopia.Name = "menuKopia";
            this.menuKopia.Size = new System.Drawing.Size(252, 22);
            this.menuKopia.Text = "Drukuj dokument (Kopia)";
            this.menuKopia.Visible = false;
            this.menuKopia.Click += new System.EventHandler(this.menuKopia_Click);
            // 
            // mnuDoPdf
            // 
            this.mnuDoPdf.Enabled = false;
            this.mnuDoPdf.Name = "mnuDoPdf";
            this.mnuDoPdf.Size = new System.Drawing.Size(252, 22);
            this.mnuDoPdf.Text = "Zapisz dokument (pdf)";
            this.mnuDoPdf.Click += new System.EventHandler(this.mnuDoPdf_Click);
            // 
            // mnuWyslij
            // 
            this.mnuWyslij.Enabled = false;
            this.mnuWyslij.Name = "mnuWyslij";
            this.mnuWyslij.Size = new System.Drawing.Size(252, 22);
            this.mnuWyslij.Text = "Wyślij dokument przez e-mail";
            this.mnuWyslij.Click += new System.EventHandler(this.mnuWyslij_Click);
            // 
            // MenuItem21
            // 
            this.MenuItem21.Name = "MenuItem21";
            this.MenuItem21.Size = new System.Drawing.Size(249, 6);
            // 
            // mnuNadruknakoperte
            // 
            this.mnuNadruknakoperte.Name = "mnuNadruknakoperte";
            this.mnuNadruknakoperte.Size = new System.Drawing.Size(252, 22);
            this.mnuNadruknakoperte.Text = "Nadruk na kopertę";
            this.mnuNadruknakoperte.Click += new System.EventHandler(this.mnuNadruknakoperte_Click);
            // 
            // mnuKopertySer
            // 
            this.mnuKopertySer.Enabled = false;
            this.mnuKopertySer.Name = "mnuKopertySer";
            this.mnuKopertySer.Size = new System.Drawing.Size(252, 22);
            this.mnuKopertySer.Text = "Nadruk na koperty seryjny";
            this.mnuKopertySer.Click += new System.EventHandler(this.mnuKopertySer_Click);
            // 
            // mnuNadanie
            // 
            this.mnuNadanie.Enabled = false;
            this.mnuNadanie.Name = "mnuNadanie";
            this.mnuNadanie.Size = new System.Drawing.Size(252, 22);
            this.mnuNadanie.Text = "Wydruk potwierdzenia nadania ";
            this.mnuNadanie.Click += new System.EventHandler(this.mnuNadanie_Click);
            // 
            // mnuEtykieta
            // 
            this.mnuEtykieta.Enabled = false;
            this.mnuEtykieta.Name = "mnuEtykieta";
            this.mnuEtykieta.Size = new System.Drawing.Size(252, 22);
            this.mnuEtykieta.Text = "Wydruk etykiety adresowej";
            this.mnuEtykieta.Click += new System.EventHandler(this.mnuEtykieta_Click);
            // 
            // czas
            // 
            this.czas.Interval = 10000;
            this.czas.Tick += new System.EventHandler(this.czas_Tick);
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new System.Drawing.Point(55, 9);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(213, 23);
            this.lbSzukaj.TabIndex = 19;
            this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(5, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(44, 23);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "Szukaj";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btMinMax);
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Controls.Add(this.btWiecej);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
            // 
            // spliter
            // 
            this.spliter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spliter.IsSplitterFixed = true;
            this.spliter.Location = new System.Drawing.Point(0, 0);
            this.spliter.Name = "spliter";
            // 
            // spliter.Panel1
            // 
            this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
            // 
            // spliter.Panel2
            // 
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.cbOkresy);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new System.Drawing.Size(857, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;
            this.spliter.TabIndex = 24;
            // 
            // cbOkresy
            // 
            this.cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOkresy.FormattingEnabled = true;
            this.cbOkresy.Location = new System.Drawing.Point(274, 9);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new System.Drawing.Size(156, 23);
            this.cbOkresy.TabIndex = 30;
            this.cbOkresy.SelectedIndexChanged += new System.EventHandler(this.cbOkresy_SelectedIndexChanged);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colCzyDok,
            this.colCzyDruk,
            this.colCzyEmail,
            this.colCzyNota,
            this.colData,
            this.colTermin,
            this.colIndeks,
            this.colKontrahent,
            this.colNip,
            this.colNetto,
            this.colPesel,
            this.colBrutto,
            this.colTyp,
            this.colDataDruk,
            this.colDataEmail,
            this.coldataDok,
            this.colCzyNotatka});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(8, 38);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowCellErrors = false;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowRowErrors = false;
            this.Grid.Size = new System.Drawing.Size(716, 411);
            this.Grid.TabIndex = 0;
            this.Grid.VirtualMode = true;
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
            this.Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
            this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaOfert_KeyDown);
            this.Grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaOfert_KeyPress);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
            this.Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "id";
            this.colId.MinimumWidth = 2;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 2;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Numer";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            // 
            // colCzyDok
            // 
            this.colCzyDok.DataPropertyName = "czydok";
            this.colCzyDok.HeaderText = "";
            this.colCzyDok.Name = "colCzyDok";
            this.colCzyDok.ReadOnly = true;
            this.colCzyDok.Width = 20;
            // 
            // colCzyDruk
            // 
            this.colCzyDruk.DataPropertyName = "czydruk";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "null";
            this.colCzyDruk.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCzyDruk.HeaderText = "";
            this.colCzyDruk.Name = "colCzyDruk";
            this.colCzyDruk.ReadOnly = true;
            this.colCzyDruk.Width = 20;
            // 
            // colCzyEmail
            // 
            this.colCzyEmail.DataPropertyName = "czyemail";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = "null";
            this.colCzyEmail.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCzyEmail.HeaderText = "";
            this.colCzyEmail.Name = "colCzyEmail";
            this.colCzyEmail.ReadOnly = true;
            this.colCzyEmail.Width = 20;
            // 
            // colCzyNota
            // 
            this.colCzyNota.DataPropertyName = "czynota";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle16.NullValue")));
            this.colCzyNota.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCzyNota.HeaderText = "";
            this.colCzyNota.Name = "colCzyNota";
            this.colCzyNota.ReadOnly = true;
            this.colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCzyNota.Width = 20;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 70;
            // 
            // colTermin
            // 
            this.colTermin.DataPropertyName = "termin";
            this.colTermin.HeaderText = "Ważna do";
            this.colTermin.Name = "colTermin";
            this.colTermin.ReadOnly = true;
            this.colTermin.Width = 70;
            // 
            // colIndeks
            // 
            this.colIndeks.DataPropertyName = "indeks";
            this.colIndeks.HeaderText = "Kod";
            this.colIndeks.Name = "colIndeks";
            this.colIndeks.ReadOnly = true;
            // 
            // colKontrahent
            // 
            this.colKontrahent.DataPropertyName = "kontrahent";
            this.colKontrahent.HeaderText = "Kontrahent";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.ReadOnly = true;
            this.colKontrahent.Width = 200;
            // 
            // colNip
            // 
            this.colNip.DataPropertyName = "nip";
            this.colNip.HeaderText = "NIP";
            this.colNip.Name = "colNip";
            this.colNip.ReadOnly = true;
            this.colNip.Width = 80;
            // 
            // colNetto
            // 
            this.colNetto.DataPropertyName = "netto";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.colNetto.DefaultCellStyle = dataGridViewCellStyle15;
            this.colNetto.HeaderText = "Netto";
            this.colNetto.Name = "colNetto";
            this.colNetto.ReadOnly = true;
            this.colNetto.Width = 80;
            // 
            // colPesel
            // 
            this.colPesel.DataPropertyName = "pesel";
            this.colPesel.HeaderText = "PESEL";
            this.colPesel.Name = "colPesel";
            this.colPesel.ReadOnly = true;
            this.colPesel.Visible = false;
            // 
            // colBrutto
            // 
            this.colBrutto.DataPropertyName = "brutto";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.colBrutto.DefaultCellStyle = dataGridViewCellStyle16;
            this.colBrutto.HeaderText = "Brutto";
            this.colBrutto.Name = "colBrutto";
            this.colBrutto.ReadOnly = true;
            this.colBrutto.Width = 80;
            // 
            // colTyp
            // 
            this.colTyp.DataPropertyName = "typ";
            this.colTyp.HeaderText = "typ";
            this.colTyp.Name = "colTyp";
            this.colTyp.ReadOnly = true;
            this.colTyp.Visible = false;
            // 
            // colDataDruk
            // 
            this.colDataDruk.DataPropertyName = "datadruk";
            this.colDataDruk.HeaderText = "datadruk";
            this.colDataDruk.MinimumWidth = 2;
            this.colDataDruk.Name = "colDataDruk";
            this.colDataDruk.ReadOnly = true;
            this.colDataDruk.Visible = false;
            this.colDataDruk.Width = 2;
            // 
            // colDataEmail
            // 
            this.colDataEmail.DataPropertyName = "dataemail";
            this.colDataEmail.HeaderText = "dataemail";
            this.colDataEmail.MinimumWidth = 2;
            this.colDataEmail.Name = "colDataEmail";
            this.colDataEmail.ReadOnly = true;
            this.colDataEmail.Visible = false;
            this.colDataEmail.Width = 2;
            // 
            // coldataDok
            // 
            this.coldataDok.DataPropertyName = "datadok";
            this.coldataDok.HeaderText = "datadok";
            this.coldataDok.MinimumWidth = 2;
            this.coldataDok.Name = "coldataDok";
            this.coldataDok.ReadOnly = true;
            this.coldataDok.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.coldataDok.Width = 5;
            // 
            // colCzyNotatka
            // 
            this.colCzyNotatka.DataPropertyName = "czynotatka";
            this.colCzyNotatka.HeaderText = "";
            this.colCzyNotatka.Name = "colCzyNotatka";
            this.colCzyNotatka.ReadOnly = true;
            this.colCzyNotatka.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // mnuProformaWalutowaNaPodstawie
            // 
            this.mnuProformaWalutowaNaPodstawie.Name = "mnuProformaWalutowaNaPodstawie";
            this.mnuProformaWalutowaNaPodstawie.Size = new System.Drawing.Size(251, 22);
            this.mnuProformaWalutowaNaPodstawie.Text = "Proforma walutowa na podstawie";
            this.mnuProformaWalutowaNaPodstawie.Click += new System.EventHandler(this.mnuProformaWalutowaNaPodstawie_Click);
            // 
            // fListaOfert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(857, 461);
            this.Controls.Add(this.spliter);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaOfert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lista ofert";
            this.Activated += new System.EventHandler(this.fListaOfert_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fListaOfert_FormClosed);
            this.Load += new System.EventHandler(this.fListaOfert_Load);
            this.Click += new System.EventHandler(this.btDrukuj_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaOfert_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaOfert_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaOfert_KeyPress);
            this.menuOplac.ResumeLayout(false);
            this.menuDokumenty.ResumeLayout(false);
            this.menuWydruki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
