using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fListaDokumentow : Form
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaDokumentow));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
        this.btDrukuj = new System.Windows.Forms.Button();
        this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
        this.btDrukuj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseUp);
        this.btDrukuj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseDown);
        this.btEdycja = new System.Windows.Forms.Button();
        this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
        this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseUp);
        this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseDown);
        this.btDodaj = new System.Windows.Forms.Button();
        this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
        this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
        this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
        this.mnuKontekstowe = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnueFakturaWlacz = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWyslijDoKSeF = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWyslijDoKSeF.Click += new System.EventHandler(this.mnuWyslijDoKsef_Click);
        this.mnueFaktura3 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnueFaktura3.Click += new System.EventHandler(this.mnueFaktura3_Click);
        this.mnueFaktura = new System.Windows.Forms.ToolStripMenuItem();
        this.mnueFaktura.Click += new System.EventHandler(this.mnueFaktura_Click);
        this.mnuEfakturaWproawdzNrKsef = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuEfakturaWproawdzNrKsef.Click += new System.EventHandler(this.mnuWproawdzNrKsef_Click);
        this.mnuPasekKSeF = new System.Windows.Forms.ToolStripSeparator();
        this.mnuWplataBank = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWplataKasa = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWplataKasa.Click += new System.EventHandler(this.mnuWplataKasa_Click);
        this.mnuFaktZaliczkowa = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFaktZaliczkowa.Click += new System.EventHandler(this.mnuFaktZaliczkowa_Click);
        this.mnuFakturaKoncowa = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFakturaKoncowa.Click += new System.EventHandler(this.mnuFakturaKoncowa_Click);
        this.mnuOplac = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuOplac.Click += new System.EventHandler(this.mnuOplac_Click);
        this.menuItem3 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuKonPodgladwydruku = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuKonPodgladwydruku.Click += new System.EventHandler(this.mnuKonPodgladwydruku_Click);
        this.mnuKonDrukuj = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuKonDrukuj.Click += new System.EventHandler(this.mnuDrukujDokument_Click);
        this.mnuFiskalizuj = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFiskalizuj.Click += new System.EventHandler(this.mnuFiskalizuj_Click);
        this.mnuKonWyslij = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuKonWyslij.Click += new System.EventHandler(this.mnuWyslij_Click);
        this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
        this.mnuPasek = new System.Windows.Forms.ToolStripSeparator();
        this.mnuProwizje = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuProwizje.Click += new System.EventHandler(this.mnuProwizje_Click);
        this.mnuWzPasek = new System.Windows.Forms.ToolStripSeparator();
        this.mnuWZnapostawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWZnapostawie.Click += new System.EventHandler(this.mnuWZnapostawie_Click);
        this.mnuPasekSprawdzVat = new System.Windows.Forms.ToolStripSeparator();
        this.mnuSprawdzPodatnikaVIES = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSprawdzPodatnikaVIES.Click += new System.EventHandler(this.mnuSprawdzPodatnikaVIES_Click);
        this.btUsun = new System.Windows.Forms.Button();
        this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
        this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
        this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
        this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.btKorekta = new System.Windows.Forms.Button();
        this.btKorekta.Click += new System.EventHandler(this.btKorekta_Click);
        this.btKorekta.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btKorekta_MouseUp);
        this.btKorekta.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btKorekta_MouseDown);
        this.btWiecej = new System.Windows.Forms.Button();
        this.btWiecej.Click += new System.EventHandler(this.btWiecej_Click);
        this.btWiecej.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseUp);
        this.btWiecej.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseDown);
        this.menuDokumenty = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.menuFakturaVatNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuFakturaVatNaPodstawie.Click += new System.EventHandler(this.menuFakturaVatNaPodstawie_Click);
        this.menuProformaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuProformaNaPodstawie.Click += new System.EventHandler(this.menuProformaNaPodstawie_Click);
        this.mnuZamowienienaPostawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuZamowienienaPostawie.Click += new System.EventHandler(this.mnuZamowienienaPostawie_Click);
        this.menuFMnaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuFMnaPodstawie.Click += new System.EventHandler(this.menuFMnaPodstawie_Click);
        this.menuRUPnaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuRUPnaPodstawie.Click += new System.EventHandler(this.menuRUPnaPodstawie_Click);
        this.mnuParagonNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuParagonNaPodstawie.Click += new System.EventHandler(this.mnuParagonNaPodstawie_Click);
        this.menuFVWnaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuFVWnaPodstawie.Click += new System.EventHandler(this.menuFVWnaPodstawie_Click);
        this.mnuFVWOSSnaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFVWOSSnaPodstawie.Click += new System.EventHandler(this.mnuFVWOSSnaPodstawie_Click);
        this.mnuProWalnapodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuProWalnapodstawie.Click += new System.EventHandler(this.mnuProWalnapodstawie_Click);
        this.menuWDTnaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuWDTnaPodstawie.Click += new System.EventHandler(this.menuWDTnaPodstawie_Click);
        this.menuItem8 = new System.Windows.Forms.ToolStripSeparator();
        this.menuRachuneknapodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.menuRachuneknapodstawie.Click += new System.EventHandler(this.menuRachuneknapodstawie_Click);
        this.mnuRachunekwWalucienapostawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRachunekwWalucienapostawie.Click += new System.EventHandler(this.mnuRachunekwWalucienapostawie_Click);
        this.mnuProformaRachuneknapodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuProformaRachuneknapodstawie.Click += new System.EventHandler(this.mnuProformaRachuneknapodstawie_Click);
        this.mnuWZ_ofe = new System.Windows.Forms.ToolStripSeparator();
        this.mnuWznapostawie2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWznapostawie2.Click += new System.EventHandler(this.mnuWznapostawie2_Click);
        this.mnuOfertanapodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuOfertanapodstawie.Click += new System.EventHandler(this.mnuOfertanapodstawie_Click);
        this.mnuCMR = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuCMR.Click += new System.EventHandler(this.mnuCMR_Click);
        this.mnuPotwierdzenieWywozuNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuPotwierdzenieWywozuNaPodstawie.Click += new System.EventHandler(this.mnuPotwierdzenieWywozuNaPodstawie_Click);
        this.menuItem5 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuFaktura = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFaktura.Click += new System.EventHandler(this.mnuFaktura_Click);
        this.mnuProforma = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuProforma.Click += new System.EventHandler(this.mnuProforma_Click);
        this.mnuZamowienie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuZamowienie.Click += new System.EventHandler(this.mnuZamowienie_Click);
        this.mnuFakturaZaliczkowa = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFakturaZaliczkowa.Click += new System.EventHandler(this.mnuFakturaZaliczkowa_Click);
        this.mnuFaktKoncowa = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFaktKoncowa.Click += new System.EventHandler(this.mnuFaktKoncowa_Click);
        this.menuMarza = new System.Windows.Forms.ToolStripMenuItem();
        this.menuMarza.Click += new System.EventHandler(this.menuMarza_Click);
        this.menuRachunekUproszczony = new System.Windows.Forms.ToolStripMenuItem();
        this.menuRachunekUproszczony.Click += new System.EventHandler(this.menuRachunekUproszczony_Click);
        this.mnuParagon = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuParagon.Click += new System.EventHandler(this.mnuParagon_Click);
        this.mnuFVW = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFVW.Click += new System.EventHandler(this.mnuFVW_Click);
        this.mnuFVWOSS = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFVWOSS.Click += new System.EventHandler(this.mnuFVWOSS_Click);
        this.mnuProfromawWalucie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuProfromawWalucie.Click += new System.EventHandler(this.mnuProfromawWalucie_Click);
        this.mnuWDT = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWDT.Click += new System.EventHandler(this.mnuWDT_Click);
        this.MenuItem19 = new System.Windows.Forms.ToolStripSeparator();
        this.menuRachunek = new System.Windows.Forms.ToolStripMenuItem();
        this.menuRachunek.Click += new System.EventHandler(this.menuRachunek_Click);
        this.mnuRachunekwWalucie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRachunekwWalucie.Click += new System.EventHandler(this.mnuRachunekwWalucie_Click);
        this.mnuProformaRachunek = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuProformaRachunek.Click += new System.EventHandler(this.mnuProformaRachunek_Click);
        this.MenuItem20 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuGwarancja = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuGwarancja.Click += new System.EventHandler(this.mnuGwarancja_Click);
        this.btMinMax = new System.Windows.Forms.Button();
        this.btMinMax.Click += new System.EventHandler(this.btMinMax_Click);
        this.btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseUp);
        this.btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseDown);
        this.btReload = new System.Windows.Forms.Button();
        this.btReload.Click += new System.EventHandler(this.btReload_Click);
        this.btSprawdzWKSeF = new System.Windows.Forms.Button();
        this.btSprawdzWKSeF.Click += new System.EventHandler(this.btSprawdzWKSeF_Click);
        this.btWyslijDoKsef = new System.Windows.Forms.Button();
        this.btWyslijDoKsef.Click += new System.EventHandler(this.btWyslijDoKsef_Click);
        this.btWyslijDoKsef.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btWyslijDoKsef_MouseUp);
        this.btWyslijDoKsef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btWyslijDoKsef_MouseDown);
        this.menuWydruki = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuPodglad.Click += new System.EventHandler(this.mnuPodglad_Click);
        this.mnuDrukujDokument = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDrukujDokument.Click += new System.EventHandler(this.mnuDrukujDokument_Click);
        this.mnuDrukowanieSeryjne = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDrukowanieSeryjne.Click += new System.EventHandler(this.mnuDrukSer_Click);
        this.mnuDrukujOK = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDrukujOK.Click += new System.EventHandler(this.mnuDrukujOK_Click);
        this.menuKopia = new System.Windows.Forms.ToolStripMenuItem();
        this.menuKopia.Click += new System.EventHandler(this.menuKopia_Click);
        this.mnuDrukujDuplikat = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDrukujDuplikat.Click += new System.EventHandler(this.mnuDrukujDuplikat_Click);
        this.mnuDoPdf = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDoPdf.Click += new System.EventHandler(this.mnuDoPdf_Click);
        this.mnuWyslij = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWyslij.Click += new System.EventHandler(this.mnuWyslij_Click);
        this.MenuItem11 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuWydrukNaPaczki = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWydrukNaPaczki.Click += new System.EventHandler(this.mnuWydrukNaPaczki_Click);
        this.MenuItem2 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuSprzedazZaOkres = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSprzedazZaOkres.Click += new System.EventHandler(this.mnuSprzedazZaOkres_Click);
        this.menuZestawieniProform = new System.Windows.Forms.ToolStripMenuItem();
        this.menuZestawieniProform.Click += new System.EventHandler(this.menuZestawieniProform_Click);
        this.mnuZestawienieParagonow = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuZestawienieParagonow.Click += new System.EventHandler(this.mnuZestawienieParagonow_Click);
        this.MenuItem4 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuNierozliczoneDokumenty = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNierozliczoneDokumenty.Click += new System.EventHandler(this.mnuNierozliczoneDokumenty_Click);
        this.menuNieProformy = new System.Windows.Forms.ToolStripMenuItem();
        this.menuNieProformy.Click += new System.EventHandler(this.menuNieProformy_Click);
        this.mnuWezwanieDoZaplaty = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuPonaglenie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuPonaglenie.Click += new System.EventHandler(this.mnuPonaglenie_Click);
        this.mnuWezwanie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWezwanie.Click += new System.EventHandler(this.mnuWezwanie_Click);
        this.mnuNotaOdsetkowa = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNotaOdsetkowa.Click += new System.EventHandler(this.mnuNotaOdsetkowa_Click);
        this.MenuItem6 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuRejestry = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRejestry.Click += new System.EventHandler(this.mnuRejestry_Click);
        this.mnuRejestParagonow = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRejestParagonow.Click += new System.EventHandler(this.mnuRejestParagonow_Click);
        this.mnuRejestrOss = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRejestrOss.Click += new System.EventHandler(this.mnuRejestrOss_Click);
        this.MenuItem21 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuNadruknakoperte = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNadruknakoperte.Click += new System.EventHandler(this.mnuNadruknakoperte_Click);
        this.mnuKopertySer = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuKopertySer.Click += new System.EventHandler(this.mnuKopertySer_Click);
        this.mnuNadanie = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNadanie.Click += new System.EventHandler(this.mnuNadanie_Click);
        this.mnuEtykieta = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuEtykieta.Click += new System.EventHandler(this.mnuEtykieta_Click);
        this.czas = new System.Windows.Forms.Timer(this.components);
        this.czas.Interval = 10000;
        this.czas.Tick += new System.EventHandler(this.czas_Tick);
        this.lblSzukaj = new System.Windows.Forms.TextBox();
        this.lblSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
        this.lblSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
        this.lblSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
        this.lblSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
        this.Label1 = new System.Windows.Forms.Label();
        this.DataView1 = new System.Data.DataView();
        this.panelPrzyciski = new System.Windows.Forms.Panel();
        this.spliter = new System.Windows.Forms.SplitContainer();
        this.panelSumowania = new System.Windows.Forms.Panel();
        this.gridRazem = new System.Windows.Forms.DataGridView();
        this.rcolRazem = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.rcolNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.rcolVat = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.rcolBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.rcolDozaplaty = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.cbOkresy = new System.Windows.Forms.ComboBox();
        this.cbOkresy.SelectedIndexChanged += new System.EventHandler(this.cbOkresy_SelectedIndexChanged);
        this.cbNieRozliczone = new System.Windows.Forms.CheckBox();
        this.cbNieRozliczone.CheckedChanged += new System.EventHandler(this.cbNieRozliczone_CheckedChanged);
        this.cbTypyDokomentow = new System.Windows.Forms.ComboBox();
        this.cbTypyDokomentow.SelectedIndexChanged += new System.EventHandler(this.cbTypyDokomentow_SelectedIndexChanged);
        this.Grid = new System.Windows.Forms.DataGridView();
        this.Grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaDokumentow_KeyPress);
        this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaDokumentow_KeyDown);
        this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
        this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
        this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
        this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
        this.Grid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseUp);
        this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
        this.Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
        this.Grid.SelectionChanged += new System.EventHandler(this.Grid_SelectionChanged);
        this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
        this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.timer1.Interval = 10000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colStatusCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colOpisKSeF = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colCzykorekta = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colCzyDok = new System.Windows.Forms.DataGridViewImageColumn();
        this.colCzyDruk = new System.Windows.Forms.DataGridViewImageColumn();
        this.colCzyEmail = new System.Windows.Forms.DataGridViewImageColumn();
        this.colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
        this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDataZapisu = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colTermin = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colWaluta = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colKorekta = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSkorygowany = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colPozostalo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colPesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSkrot = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colCzyDoKSeF = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDataDruk = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDataEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colIsKoncowa = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.netto_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.brutto_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.vat_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.nrfiskalny = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.coldataDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNrKsef = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDataWysylkiKSeF = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDrataPotwierdzeniaKSeF = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colReferenceNumberKSeF = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colKsefStatusDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colKsefOffline = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colIdZam = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.mnuKontekstowe.SuspendLayout();
        this.menuDokumenty.SuspendLayout();
        this.menuWydruki.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.DataView1).BeginInit();
        this.panelPrzyciski.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.spliter).BeginInit();
        this.spliter.Panel1.SuspendLayout();
        this.spliter.Panel2.SuspendLayout();
        this.spliter.SuspendLayout();
        this.panelSumowania.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.gridRazem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
        this.SuspendLayout();
        //
        //btDrukuj
        //
        this.btDrukuj.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btDrukuj.Image = (System.Drawing.Image)resources.GetObject("btDrukuj.Image");
        this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btDrukuj.Location = new System.Drawing.Point(3, 258);
        this.btDrukuj.Name = "btDrukuj";
        this.btDrukuj.Size = new System.Drawing.Size(120, 45);
        this.btDrukuj.TabIndex = 15;
        this.btDrukuj.Text = "Wydruki (F12)";
        this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btDrukuj, "Wyduki zestawień");
        //
        //btEdycja
        //
        this.btEdycja.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btEdycja.Image = (System.Drawing.Image)resources.GetObject("btEdycja.Image");
        this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btEdycja.Location = new System.Drawing.Point(3, 105);
        this.btEdycja.Name = "btEdycja";
        this.btEdycja.Size = new System.Drawing.Size(120, 45);
        this.btEdycja.TabIndex = 14;
        this.btEdycja.Text = "Edytuj (F4)";
        this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj dokument");
        //
        //btDodaj
        //
        this.btDodaj.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.btDodaj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btDodaj.Image = (System.Drawing.Image)resources.GetObject("btDodaj.Image");
        this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btDodaj.Location = new System.Drawing.Point(3, 3);
        this.btDodaj.Name = "btDodaj";
        this.btDodaj.Size = new System.Drawing.Size(120, 45);
        this.btDodaj.TabIndex = 12;
        this.btDodaj.Text = "Dodaj (F2)";
        this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy dokument");
        //
        //mnuKontekstowe
        //
        this.mnuKontekstowe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnueFakturaWlacz, this.mnuWyslijDoKSeF, this.mnueFaktura3, this.mnueFaktura, this.mnuEfakturaWproawdzNrKsef, this.mnuPasekKSeF, this.mnuWplataBank, this.mnuWplataKasa, this.mnuFaktZaliczkowa, this.mnuFakturaKoncowa, this.mnuOplac, this.menuItem3, this.mnuKonPodgladwydruku, this.mnuKonDrukuj, this.mnuFiskalizuj, this.mnuKonWyslij, this.mnuNotatka, this.mnuPasek, this.mnuProwizje, this.mnuWzPasek, this.mnuWZnapostawie, this.mnuPasekSprawdzVat, this.mnuSprawdzPodatnikaVIES });
        this.mnuKontekstowe.Name = "mnuKontekstowe";
        this.mnuKontekstowe.Size = new System.Drawing.Size(303, 430);
        //
        //mnueFakturaWlacz
        //
        this.mnueFakturaWlacz.Enabled = false;
        this.mnueFakturaWlacz.Name = "mnueFakturaWlacz";
        this.mnueFakturaWlacz.Size = new System.Drawing.Size(302, 22);
        this.mnueFakturaWlacz.Text = "eFaktura - Włacz w Ustawieniach Programu";
        //
        //mnuWyslijDoKSeF
        //
        this.mnuWyslijDoKSeF.Name = "mnuWyslijDoKSeF";
        this.mnuWyslijDoKSeF.Size = new System.Drawing.Size(302, 22);
        this.mnuWyslijDoKSeF.Text = "Wyślij do KSeF";
        this.mnuWyslijDoKSeF.Visible = false;
        //
        //mnueFaktura3
        //
        this.mnueFaktura3.Name = "mnueFaktura3";
        this.mnueFaktura3.Size = new System.Drawing.Size(302, 22);
        this.mnueFaktura3.Text = "eFaktura  FA(3)";
        this.mnueFaktura3.Visible = false;
        //
        //mnueFaktura
        //
        this.mnueFaktura.Name = "mnueFaktura";
        this.mnueFaktura.Size = new System.Drawing.Size(302, 22);
        this.mnueFaktura.Text = "eFaktura";
        this.mnueFaktura.Visible = false;
        //
        //mnuEfakturaWproawdzNrKsef
        //
        this.mnuEfakturaWproawdzNrKsef.Name = "mnuEfakturaWproawdzNrKsef";
        this.mnuEfakturaWproawdzNrKsef.Size = new System.Drawing.Size(302, 22);
        this.mnuEfakturaWproawdzNrKsef.Text = "Wprowadź ręcznie nr KSeF";
        this.mnuEfakturaWproawdzNrKsef.Visible = false;
        //
        //mnuPasekKSeF
        //
        this.mnuPasekKSeF.Name = "mnuPasekKSeF";
        this.mnuPasekKSeF.Size = new System.Drawing.Size(299, 6);
        //
        //mnuWplataBank
        //
        this.mnuWplataBank.Name = "mnuWplataBank";
        this.mnuWplataBank.Size = new System.Drawing.Size(302, 22);
        this.mnuWplataBank.Text = "Wpłata bank";
        this.mnuWplataBank.Visible = false;
        //
        //mnuWplataKasa
        //
        this.mnuWplataKasa.Name = "mnuWplataKasa";
        this.mnuWplataKasa.Size = new System.Drawing.Size(302, 22);
        this.mnuWplataKasa.Text = "Wpłata kasa";
        this.mnuWplataKasa.Visible = false;
        //
        //mnuFaktZaliczkowa
        //
        this.mnuFaktZaliczkowa.Name = "mnuFaktZaliczkowa";
        this.mnuFaktZaliczkowa.Size = new System.Drawing.Size(302, 22);
        this.mnuFaktZaliczkowa.Text = "Faktura zaliczkowa";
        this.mnuFaktZaliczkowa.Visible = false;
        //
        //mnuFakturaKoncowa
        //
        this.mnuFakturaKoncowa.Name = "mnuFakturaKoncowa";
        this.mnuFakturaKoncowa.Size = new System.Drawing.Size(302, 22);
        this.mnuFakturaKoncowa.Text = "Faktura końcowa";
        this.mnuFakturaKoncowa.Visible = false;
        //
        //mnuOplac
        //
        this.mnuOplac.Name = "mnuOplac";
        this.mnuOplac.Size = new System.Drawing.Size(302, 22);
        this.mnuOplac.Text = "Opłać";
        //
        //menuItem3
        //
        this.menuItem3.Name = "menuItem3";
        this.menuItem3.Size = new System.Drawing.Size(299, 6);
        //
        //mnuKonPodgladwydruku
        //
        this.mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
        this.mnuKonPodgladwydruku.ShortcutKeys = (Keys)(Keys.Control | Keys.P);
        this.mnuKonPodgladwydruku.Size = new System.Drawing.Size(302, 22);
        this.mnuKonPodgladwydruku.Text = "Podgląd wydruku";
        //
        //mnuKonDrukuj
        //
        this.mnuKonDrukuj.Name = "mnuKonDrukuj";
        this.mnuKonDrukuj.ShortcutKeys = (Keys)(Keys.Control | Keys.D);
        this.mnuKonDrukuj.Size = new System.Drawing.Size(302, 22);
        this.mnuKonDrukuj.Text = "Drukuj dokument";
        //
        //mnuFiskalizuj
        //
        this.mnuFiskalizuj.Enabled = false;
        this.mnuFiskalizuj.Name = "mnuFiskalizuj";
        this.mnuFiskalizuj.Size = new System.Drawing.Size(302, 22);
        this.mnuFiskalizuj.Text = "Fiskalizuj";
        //
        //mnuKonWyslij
        //
        this.mnuKonWyslij.Enabled = false;
        this.mnuKonWyslij.Name = "mnuKonWyslij";
        this.mnuKonWyslij.ShortcutKeys = (Keys)(Keys.Control | Keys.E);
        this.mnuKonWyslij.Size = new System.Drawing.Size(302, 22);
        this.mnuKonWyslij.Text = "Wyślij dokument przez e-mail";
        //
        //mnuNotatka
        //
        this.mnuNotatka.Name = "mnuNotatka";
        this.mnuNotatka.ShortcutKeys = (Keys)(Keys.Control | Keys.N);
        this.mnuNotatka.Size = new System.Drawing.Size(302, 22);
        this.mnuNotatka.Text = "Notatka";
        this.mnuNotatka.Visible = false;
        //
        //mnuPasek
        //
        this.mnuPasek.Name = "mnuPasek";
        this.mnuPasek.Size = new System.Drawing.Size(299, 6);
        this.mnuPasek.Visible = false;
        //
        //mnuProwizje
        //
        this.mnuProwizje.Name = "mnuProwizje";
        this.mnuProwizje.Size = new System.Drawing.Size(302, 22);
        this.mnuProwizje.Text = "Prowizja dla handlowca";
        this.mnuProwizje.Visible = false;
        //
        //mnuWzPasek
        //
        this.mnuWzPasek.Name = "mnuWzPasek";
        this.mnuWzPasek.Size = new System.Drawing.Size(299, 6);
        this.mnuWzPasek.Visible = false;
        //
        //mnuWZnapostawie
        //
        this.mnuWZnapostawie.Name = "mnuWZnapostawie";
        this.mnuWZnapostawie.Size = new System.Drawing.Size(302, 22);
        this.mnuWZnapostawie.Text = "Wz na podstawie";
        this.mnuWZnapostawie.Visible = false;
        //
        //mnuPasekSprawdzVat
        //
        this.mnuPasekSprawdzVat.Name = "mnuPasekSprawdzVat";
        this.mnuPasekSprawdzVat.Size = new System.Drawing.Size(299, 6);
        this.mnuPasekSprawdzVat.Visible = false;
        //
        //mnuSprawdzPodatnikaVIES
        //
        this.mnuSprawdzPodatnikaVIES.Name = "mnuSprawdzPodatnikaVIES";
        this.mnuSprawdzPodatnikaVIES.Size = new System.Drawing.Size(302, 22);
        this.mnuSprawdzPodatnikaVIES.Text = "Sprawdź podatnika VIES - VAT EU";
        this.mnuSprawdzPodatnikaVIES.Visible = false;
        //
        //btUsun
        //
        this.btUsun.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
        this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btUsun.Location = new System.Drawing.Point(3, 156);
        this.btUsun.Name = "btUsun";
        this.btUsun.Size = new System.Drawing.Size(120, 45);
        this.btUsun.TabIndex = 13;
        this.btUsun.Text = "Usuń (F8)";
        this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany dokument");
        //
        //btKorekta
        //
        this.btKorekta.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btKorekta.Image = (System.Drawing.Image)resources.GetObject("btKorekta.Image");
        this.btKorekta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btKorekta.Location = new System.Drawing.Point(3, 207);
        this.btKorekta.Name = "btKorekta";
        this.btKorekta.Size = new System.Drawing.Size(120, 45);
        this.btKorekta.TabIndex = 16;
        this.btKorekta.Text = "Korekta (F5)";
        this.btKorekta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btKorekta, "Koryguj wybrany dokument");
        //
        //btWiecej
        //
        this.btWiecej.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btWiecej.ContextMenuStrip = this.menuDokumenty;
        this.btWiecej.Image = (System.Drawing.Image)resources.GetObject("btWiecej.Image");
        this.btWiecej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btWiecej.Location = new System.Drawing.Point(3, 54);
        this.btWiecej.Name = "btWiecej";
        this.btWiecej.Size = new System.Drawing.Size(120, 45);
        this.btWiecej.TabIndex = 18;
        this.btWiecej.Text = "Więcej (F3)";
        this.btWiecej.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btWiecej, "Dodaj inne dokumenty");
        //
        //menuDokumenty
        //
        this.menuDokumenty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItem1, this.menuItem5, this.mnuFaktura, this.mnuProforma, this.mnuZamowienie, this.mnuFakturaZaliczkowa, this.mnuFaktKoncowa, this.menuMarza, this.menuRachunekUproszczony, this.mnuParagon, this.mnuFVW, this.mnuFVWOSS, this.mnuProfromawWalucie, this.mnuWDT, this.MenuItem19, this.menuRachunek, this.mnuRachunekwWalucie, this.mnuProformaRachunek, this.MenuItem20, this.mnuGwarancja });
        this.menuDokumenty.Name = "menuDokumenty";
        this.menuDokumenty.Size = new System.Drawing.Size(285, 396);
        //
        //menuItem1
        //
        this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuFakturaVatNaPodstawie, this.menuProformaNaPodstawie, this.mnuZamowienienaPostawie, this.menuFMnaPodstawie, this.menuRUPnaPodstawie, this.mnuParagonNaPodstawie, this.menuFVWnaPodstawie, this.mnuFVWOSSnaPodstawie, this.mnuProWalnapodstawie, this.menuWDTnaPodstawie, this.menuItem8, this.menuRachuneknapodstawie, this.mnuRachunekwWalucienapostawie, this.mnuProformaRachuneknapodstawie, this.mnuWZ_ofe, this.mnuWznapostawie2, this.mnuOfertanapodstawie, this.mnuCMR, this.mnuPotwierdzenieWywozuNaPodstawie });
        this.menuItem1.Name = "menuItem1";
        this.menuItem1.Size = new System.Drawing.Size(284, 22);
        this.menuItem1.Text = "Na podstawie";
        //
        //menuFakturaVatNaPodstawie
        //
        this.menuFakturaVatNaPodstawie.Enabled = false;
        this.menuFakturaVatNaPodstawie.Name = "menuFakturaVatNaPodstawie";
        this.menuFakturaVatNaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuFakturaVatNaPodstawie.Text = "Faktura na podstawie";
        //
        //menuProformaNaPodstawie
        //
        this.menuProformaNaPodstawie.Enabled = false;
        this.menuProformaNaPodstawie.Name = "menuProformaNaPodstawie";
        this.menuProformaNaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuProformaNaPodstawie.Text = "Proforma na podstawie";
        //
        //mnuZamowienienaPostawie
        //
        this.mnuZamowienienaPostawie.Enabled = false;
        this.mnuZamowienienaPostawie.Name = "mnuZamowienienaPostawie";
        this.mnuZamowienienaPostawie.Size = new System.Drawing.Size(357, 22);
        this.mnuZamowienienaPostawie.Text = "Zamówienie na podstawie";
        //
        //menuFMnaPodstawie
        //
        this.menuFMnaPodstawie.Enabled = false;
        this.menuFMnaPodstawie.Name = "menuFMnaPodstawie";
        this.menuFMnaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuFMnaPodstawie.Text = "Faktura marża na podstawie";
        //
        //menuRUPnaPodstawie
        //
        this.menuRUPnaPodstawie.Enabled = false;
        this.menuRUPnaPodstawie.Name = "menuRUPnaPodstawie";
        this.menuRUPnaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuRUPnaPodstawie.Text = "Rachunek uproszczony na podstawie";
        //
        //mnuParagonNaPodstawie
        //
        this.mnuParagonNaPodstawie.Enabled = false;
        this.mnuParagonNaPodstawie.Name = "mnuParagonNaPodstawie";
        this.mnuParagonNaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.mnuParagonNaPodstawie.Text = "Paragon na podstawie";
        //
        //menuFVWnaPodstawie
        //
        this.menuFVWnaPodstawie.Enabled = false;
        this.menuFVWnaPodstawie.Name = "menuFVWnaPodstawie";
        this.menuFVWnaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuFVWnaPodstawie.Text = "Faktura walutowa na podstawie";
        //
        //mnuFVWOSSnaPodstawie
        //
        this.mnuFVWOSSnaPodstawie.Enabled = false;
        this.mnuFVWOSSnaPodstawie.Name = "mnuFVWOSSnaPodstawie";
        this.mnuFVWOSSnaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.mnuFVWOSSnaPodstawie.Text = "Faktura walutowa OSS na podstawie";
        this.mnuFVWOSSnaPodstawie.Visible = false;
        //
        //mnuProWalnapodstawie
        //
        this.mnuProWalnapodstawie.Enabled = false;
        this.mnuProWalnapodstawie.Name = "mnuProWalnapodstawie";
        this.mnuProWalnapodstawie.Size = new System.Drawing.Size(357, 22);
        this.mnuProWalnapodstawie.Text = "Proforma walutowa na podstawie";
        //
        //menuWDTnaPodstawie
        //
        this.menuWDTnaPodstawie.Enabled = false;
        this.menuWDTnaPodstawie.Name = "menuWDTnaPodstawie";
        this.menuWDTnaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuWDTnaPodstawie.Text = "Wewnątrzwspólnotowa dostawa towaru na podstawie";
        //
        //menuItem8
        //
        this.menuItem8.Name = "menuItem8";
        this.menuItem8.Size = new System.Drawing.Size(354, 6);
        //
        //menuRachuneknapodstawie
        //
        this.menuRachuneknapodstawie.Enabled = false;
        this.menuRachuneknapodstawie.Name = "menuRachuneknapodstawie";
        this.menuRachuneknapodstawie.Size = new System.Drawing.Size(357, 22);
        this.menuRachuneknapodstawie.Text = "Faktura bez VAT na podstawie";
        //
        //mnuRachunekwWalucienapostawie
        //
        this.mnuRachunekwWalucienapostawie.Enabled = false;
        this.mnuRachunekwWalucienapostawie.Name = "mnuRachunekwWalucienapostawie";
        this.mnuRachunekwWalucienapostawie.Size = new System.Drawing.Size(357, 22);
        this.mnuRachunekwWalucienapostawie.Text = "Faktura walutowa bez VAT na podstawie";
        //
        //mnuProformaRachuneknapodstawie
        //
        this.mnuProformaRachuneknapodstawie.Enabled = false;
        this.mnuProformaRachuneknapodstawie.Name = "mnuProformaRachuneknapodstawie";
        this.mnuProformaRachuneknapodstawie.Size = new System.Drawing.Size(357, 22);
        this.mnuProformaRachuneknapodstawie.Text = "Proforma bez VAT na postawie";
        //
        //mnuWZ_ofe
        //
        this.mnuWZ_ofe.Name = "mnuWZ_ofe";
        this.mnuWZ_ofe.Size = new System.Drawing.Size(354, 6);
        this.mnuWZ_ofe.Visible = false;
        //
        //mnuWznapostawie2
        //
        this.mnuWznapostawie2.Name = "mnuWznapostawie2";
        this.mnuWznapostawie2.Size = new System.Drawing.Size(357, 22);
        this.mnuWznapostawie2.Text = "Wz na podstawie";
        this.mnuWznapostawie2.Visible = false;
        //
        //mnuOfertanapodstawie
        //
        this.mnuOfertanapodstawie.Name = "mnuOfertanapodstawie";
        this.mnuOfertanapodstawie.Size = new System.Drawing.Size(357, 22);
        this.mnuOfertanapodstawie.Text = "Oferta na podstawie";
        this.mnuOfertanapodstawie.Visible = false;
        //
        //mnuCMR
        //
        this.mnuCMR.Name = "mnuCMR";
        this.mnuCMR.Size = new System.Drawing.Size(357, 22);
        this.mnuCMR.Text = "CMR na podstawie";
        this.mnuCMR.Visible = false;
        //
        //mnuPotwierdzenieWywozuNaPodstawie
        //
        this.mnuPotwierdzenieWywozuNaPodstawie.Name = "mnuPotwierdzenieWywozuNaPodstawie";
        this.mnuPotwierdzenieWywozuNaPodstawie.Size = new System.Drawing.Size(357, 22);
        this.mnuPotwierdzenieWywozuNaPodstawie.Text = "Potwierdzenie wywozu na podstawie";
        this.mnuPotwierdzenieWywozuNaPodstawie.Visible = false;
        //
        //menuItem5
        //
        this.menuItem5.Name = "menuItem5";
        this.menuItem5.Size = new System.Drawing.Size(281, 6);
        //
        //mnuFaktura
        //
        this.mnuFaktura.Name = "mnuFaktura";
        this.mnuFaktura.Size = new System.Drawing.Size(284, 22);
        this.mnuFaktura.Text = "Faktura";
        //
        //mnuProforma
        //
        this.mnuProforma.Enabled = false;
        this.mnuProforma.Name = "mnuProforma";
        this.mnuProforma.Size = new System.Drawing.Size(284, 22);
        this.mnuProforma.Text = "Proforma";
        //
        //mnuZamowienie
        //
        this.mnuZamowienie.Enabled = false;
        this.mnuZamowienie.Name = "mnuZamowienie";
        this.mnuZamowienie.Size = new System.Drawing.Size(284, 22);
        this.mnuZamowienie.Text = "Zamówienie";
        //
        //mnuFakturaZaliczkowa
        //
        this.mnuFakturaZaliczkowa.Enabled = false;
        this.mnuFakturaZaliczkowa.Name = "mnuFakturaZaliczkowa";
        this.mnuFakturaZaliczkowa.Size = new System.Drawing.Size(284, 22);
        this.mnuFakturaZaliczkowa.Text = "Faktura zaliczkowa";
        //
        //mnuFaktKoncowa
        //
        this.mnuFaktKoncowa.Enabled = false;
        this.mnuFaktKoncowa.Name = "mnuFaktKoncowa";
        this.mnuFaktKoncowa.Size = new System.Drawing.Size(284, 22);
        this.mnuFaktKoncowa.Text = "Faktura końcowa";
        //
        //menuMarza
        //
        this.menuMarza.Enabled = false;
        this.menuMarza.Name = "menuMarza";
        this.menuMarza.Size = new System.Drawing.Size(284, 22);
        this.menuMarza.Text = "Faktura marża";
        //
        //menuRachunekUproszczony
        //
        this.menuRachunekUproszczony.Enabled = false;
        this.menuRachunekUproszczony.Name = "menuRachunekUproszczony";
        this.menuRachunekUproszczony.Size = new System.Drawing.Size(284, 22);
        this.menuRachunekUproszczony.Text = "Rachunek uproszczony";
        //
        //mnuParagon
        //
        this.mnuParagon.Enabled = false;
        this.mnuParagon.Name = "mnuParagon";
        this.mnuParagon.Size = new System.Drawing.Size(284, 22);
        this.mnuParagon.Text = "Paragon";
        //
        //mnuFVW
        //
        this.mnuFVW.Enabled = false;
        this.mnuFVW.Name = "mnuFVW";
        this.mnuFVW.Size = new System.Drawing.Size(284, 22);
        this.mnuFVW.Text = "Faktura walutowa";
        //
        //mnuFVWOSS
        //
        this.mnuFVWOSS.Name = "mnuFVWOSS";
        this.mnuFVWOSS.Size = new System.Drawing.Size(284, 22);
        this.mnuFVWOSS.Text = "Faktura walutowa OSS";
        this.mnuFVWOSS.Visible = false;
        //
        //mnuProfromawWalucie
        //
        this.mnuProfromawWalucie.Enabled = false;
        this.mnuProfromawWalucie.Name = "mnuProfromawWalucie";
        this.mnuProfromawWalucie.Size = new System.Drawing.Size(284, 22);
        this.mnuProfromawWalucie.Text = "Proforma walutowa";
        //
        //mnuWDT
        //
        this.mnuWDT.Enabled = false;
        this.mnuWDT.Name = "mnuWDT";
        this.mnuWDT.Size = new System.Drawing.Size(284, 22);
        this.mnuWDT.Text = "Wewnątrzwspólnotowa dostawa towaru";
        //
        //MenuItem19
        //
        this.MenuItem19.Name = "MenuItem19";
        this.MenuItem19.Size = new System.Drawing.Size(281, 6);
        //
        //menuRachunek
        //
        this.menuRachunek.Name = "menuRachunek";
        this.menuRachunek.Size = new System.Drawing.Size(284, 22);
        this.menuRachunek.Text = "Faktura bez VAT";
        //
        //mnuRachunekwWalucie
        //
        this.mnuRachunekwWalucie.Enabled = false;
        this.mnuRachunekwWalucie.Name = "mnuRachunekwWalucie";
        this.mnuRachunekwWalucie.Size = new System.Drawing.Size(284, 22);
        this.mnuRachunekwWalucie.Text = "Faktura walutowa bez VAT";
        //
        //mnuProformaRachunek
        //
        this.mnuProformaRachunek.Enabled = false;
        this.mnuProformaRachunek.Name = "mnuProformaRachunek";
        this.mnuProformaRachunek.Size = new System.Drawing.Size(284, 22);
        this.mnuProformaRachunek.Text = "Proforma bez VAT";
        //
        //MenuItem20
        //
        this.MenuItem20.Name = "MenuItem20";
        this.MenuItem20.Size = new System.Drawing.Size(281, 6);
        //
        //mnuGwarancja
        //
        this.mnuGwarancja.Enabled = false;
        this.mnuGwarancja.Name = "mnuGwarancja";
        this.mnuGwarancja.Size = new System.Drawing.Size(284, 22);
        this.mnuGwarancja.Text = "Gwarancja";
        //
        //btMinMax
        //
        this.btMinMax.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
        this.btMinMax.BackgroundImage = (System.Drawing.Image)resources.GetObject("btMinMax.BackgroundImage");
        this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btMinMax.Location = new System.Drawing.Point(96, 589);
        this.btMinMax.Name = "btMinMax";
        this.btMinMax.Size = new System.Drawing.Size(27, 23);
        this.btMinMax.TabIndex = 22;
        this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
        this.btMinMax.UseVisualStyleBackColor = true;
        //
        //btReload
        //
        this.btReload.BackgroundImage = Properties.Resources.icon_small_reload;
        this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btReload.Location = new System.Drawing.Point(730, 9);
        this.btReload.Name = "btReload";
        this.btReload.Size = new System.Drawing.Size(22, 23);
        this.btReload.TabIndex = 33;
        this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
        this.btReload.UseVisualStyleBackColor = true;
        //
        //btSprawdzWKSeF
        //
        this.btSprawdzWKSeF.BackgroundImage = (System.Drawing.Image)resources.GetObject("btSprawdzWKSeF.BackgroundImage");
        this.btSprawdzWKSeF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.btSprawdzWKSeF.Location = new System.Drawing.Point(758, 9);
        this.btSprawdzWKSeF.Name = "btSprawdzWKSeF";
        this.btSprawdzWKSeF.Size = new System.Drawing.Size(112, 23);
        this.btSprawdzWKSeF.TabIndex = 34;
        this.btSprawdzWKSeF.Text = "Statusy w KSeF";
        this.btSprawdzWKSeF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btSprawdzWKSeF, "Pobierz statusy wysłanych faktur w KSeF");
        this.btSprawdzWKSeF.UseVisualStyleBackColor = true;
        this.btSprawdzWKSeF.Visible = false;
        //
        //btWyslijDoKsef
        //
        this.btWyslijDoKsef.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.btWyslijDoKsef.Enabled = false;
        this.btWyslijDoKsef.Image = (System.Drawing.Image)Properties.Resources.icon_ksef;
        this.btWyslijDoKsef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btWyslijDoKsef.Location = new System.Drawing.Point(3, 309);
        this.btWyslijDoKsef.Name = "btWyslijDoKsef";
        this.btWyslijDoKsef.Size = new System.Drawing.Size(120, 45);
        this.btWyslijDoKsef.TabIndex = 23;
        this.btWyslijDoKsef.Text = "Wyślij (F6)";
        this.btWyslijDoKsef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ToolTip1.SetToolTip(this.btWyslijDoKsef, "Wyślij dokument do KSeF");
        this.btWyslijDoKsef.Visible = false;
        //
        //menuWydruki
        //
        this.menuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPodglad, this.mnuDrukujDokument, this.mnuDrukowanieSeryjne, this.mnuDrukujOK, this.menuKopia, this.mnuDrukujDuplikat, this.mnuDoPdf, this.mnuWyslij, this.MenuItem11, this.mnuWydrukNaPaczki, this.MenuItem2, this.mnuSprzedazZaOkres, this.menuZestawieniProform, this.mnuZestawienieParagonow, this.MenuItem4, this.mnuNierozliczoneDokumenty, this.menuNieProformy, this.mnuWezwanieDoZaplaty, this.MenuItem6, this.mnuRejestry, this.mnuRejestParagonow, this.mnuRejestrOss, this.MenuItem21, this.mnuNadruknakoperte, this.mnuKopertySer, this.mnuNadanie, this.mnuEtykieta });
        this.menuWydruki.Name = "menuWydruki";
        this.menuWydruki.Size = new System.Drawing.Size(289, 518);
        //
        //mnuPodglad
        //
        this.mnuPodglad.Name = "mnuPodglad";
        this.mnuPodglad.ShortcutKeys = (Keys)(Keys.Control | Keys.P);
        this.mnuPodglad.Size = new System.Drawing.Size(288, 22);
        this.mnuPodglad.Text = "Podgląd wydruku";
        //
        //mnuDrukujDokument
        //
        this.mnuDrukujDokument.Name = "mnuDrukujDokument";
        this.mnuDrukujDokument.ShortcutKeys = (Keys)(Keys.Control | Keys.D);
        this.mnuDrukujDokument.Size = new System.Drawing.Size(288, 22);
        this.mnuDrukujDokument.Text = "Drukuj dokument";
        //
        //mnuDrukowanieSeryjne
        //
        this.mnuDrukowanieSeryjne.Enabled = false;
        this.mnuDrukowanieSeryjne.Name = "mnuDrukowanieSeryjne";
        this.mnuDrukowanieSeryjne.Size = new System.Drawing.Size(288, 22);
        this.mnuDrukowanieSeryjne.Text = "Drukowanie seryjne";
        //
        //mnuDrukujOK
        //
        this.mnuDrukujOK.Name = "mnuDrukujOK";
        this.mnuDrukujOK.Size = new System.Drawing.Size(288, 22);
        this.mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
        this.mnuDrukujOK.Visible = false;
        //
        //menuKopia
        //
        this.menuKopia.Name = "menuKopia";
        this.menuKopia.Size = new System.Drawing.Size(288, 22);
        this.menuKopia.Text = "Drukuj dokument (Kopia)";
        this.menuKopia.Visible = false;
        //
        //mnuDrukujDuplikat
        //
        this.mnuDrukujDuplikat.Name = "mnuDrukujDuplikat";
        this.mnuDrukujDuplikat.Size = new System.Drawing.Size(288, 22);
        this.mnuDrukujDuplikat.Text = "Drukuj dokument (Duplikat)";
        //
        //mnuDoPdf
        //
        this.mnuDoPdf.Enabled = false;
        this.mnuDoPdf.Name = "mnuDoPdf";
        this.mnuDoPdf.Size = new System.Drawing.Size(288, 22);
        this.mnuDoPdf.Text = "Zapisz dokument (pdf)";
        //
        //mnuWyslij
        //
        this.mnuWyslij.Enabled = false;
        this.mnuWyslij.Name = "mnuWyslij";
        this.mnuWyslij.ShortcutKeys = (Keys)(Keys.Control | Keys.E);
        this.mnuWyslij.Size = new System.Drawing.Size(288, 22);
        this.mnuWyslij.Text = "Wyślij dokument przez e-mail";
        //
        //MenuItem11
        //
        this.MenuItem11.Name = "MenuItem11";
        this.MenuItem11.Size = new System.Drawing.Size(285, 6);
        //
        //mnuWydrukNaPaczki
        //
        this.mnuWydrukNaPaczki.Enabled = false;
        this.mnuWydrukNaPaczki.Name = "mnuWydrukNaPaczki";
        this.mnuWydrukNaPaczki.Size = new System.Drawing.Size(288, 22);
        this.mnuWydrukNaPaczki.Text = "Wydruki dla paczki";
        //
        //MenuItem2
        //
        this.MenuItem2.Name = "MenuItem2";
        this.MenuItem2.Size = new System.Drawing.Size(285, 6);
        //
        //mnuSprzedazZaOkres
        //
        this.mnuSprzedazZaOkres.Name = "mnuSprzedazZaOkres";
        this.mnuSprzedazZaOkres.Size = new System.Drawing.Size(288, 22);
        this.mnuSprzedazZaOkres.Text = "Sprzedaż za okres";
        //
        //menuZestawieniProform
        //
        this.menuZestawieniProform.Enabled = false;
        this.menuZestawieniProform.Name = "menuZestawieniProform";
        this.menuZestawieniProform.Size = new System.Drawing.Size(288, 22);
        this.menuZestawieniProform.Text = "Zestawienie proform";
        //
        //mnuZestawienieParagonow
        //
        this.mnuZestawienieParagonow.Enabled = false;
        this.mnuZestawienieParagonow.Name = "mnuZestawienieParagonow";
        this.mnuZestawienieParagonow.Size = new System.Drawing.Size(288, 22);
        this.mnuZestawienieParagonow.Text = "Zestawienie paragonów";
        //
        //MenuItem4
        //
        this.MenuItem4.Name = "MenuItem4";
        this.MenuItem4.Size = new System.Drawing.Size(285, 6);
        //
        //mnuNierozliczoneDokumenty
        //
        this.mnuNierozliczoneDokumenty.Enabled = false;
        this.mnuNierozliczoneDokumenty.Name = "mnuNierozliczoneDokumenty";
        this.mnuNierozliczoneDokumenty.Size = new System.Drawing.Size(288, 22);
        this.mnuNierozliczoneDokumenty.Text = "Nierozliczone dokumenty";
        //
        //menuNieProformy
        //
        this.menuNieProformy.Enabled = false;
        this.menuNieProformy.Name = "menuNieProformy";
        this.menuNieProformy.Size = new System.Drawing.Size(288, 22);
        this.menuNieProformy.Text = "Nierozliczone proformy";
        //
        //mnuWezwanieDoZaplaty
        //
        this.mnuWezwanieDoZaplaty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPonaglenie, this.mnuWezwanie, this.mnuNotaOdsetkowa });
        this.mnuWezwanieDoZaplaty.Enabled = false;
        this.mnuWezwanieDoZaplaty.Name = "mnuWezwanieDoZaplaty";
        this.mnuWezwanieDoZaplaty.Size = new System.Drawing.Size(288, 22);
        this.mnuWezwanieDoZaplaty.Text = "Wezwania i noty";
        //
        //mnuPonaglenie
        //
        this.mnuPonaglenie.Name = "mnuPonaglenie";
        this.mnuPonaglenie.Size = new System.Drawing.Size(190, 22);
        this.mnuPonaglenie.Text = "Ponaglenie do zapłaty";
        //
        //mnuWezwanie
        //
        this.mnuWezwanie.Name = "mnuWezwanie";
        this.mnuWezwanie.Size = new System.Drawing.Size(190, 22);
        this.mnuWezwanie.Text = "Wezwanie do zapłaty";
        //
        //mnuNotaOdsetkowa
        //
        this.mnuNotaOdsetkowa.Enabled = false;
        this.mnuNotaOdsetkowa.Name = "mnuNotaOdsetkowa";
        this.mnuNotaOdsetkowa.Size = new System.Drawing.Size(190, 22);
        this.mnuNotaOdsetkowa.Text = "Nota odsetkowa";
        //
        //MenuItem6
        //
        this.MenuItem6.Name = "MenuItem6";
        this.MenuItem6.Size = new System.Drawing.Size(285, 6);
        //
        //mnuRejestry
        //
        this.mnuRejestry.Enabled = false;
        this.mnuRejestry.Name = "mnuRejestry";
        this.mnuRejestry.Size = new System.Drawing.Size(288, 22);
        this.mnuRejestry.Text = "Rejestr VAT dokumentów sprzedaży";
        //
        //mnuRejestParagonow
        //
        this.mnuRejestParagonow.Enabled = false;
        this.mnuRejestParagonow.Name = "mnuRejestParagonow";
        this.mnuRejestParagonow.Size = new System.Drawing.Size(288, 22);
        this.mnuRejestParagonow.Text = "Rejestr paragonów";
        //
        //mnuRejestrOss
        //
        this.mnuRejestrOss.Name = "mnuRejestrOss";
        this.mnuRejestrOss.Size = new System.Drawing.Size(288, 22);
        this.mnuRejestrOss.Text = "Rejest VAT dokumentów sprzedaży OSS";
        this.mnuRejestrOss.Visible = false;
        //
        //MenuItem21
        //
        this.MenuItem21.Name = "MenuItem21";
        this.MenuItem21.Size = new System.Drawing.Size(285, 6);
        //
        //mnuNadruknakoperte
        //
        this.mnuNadruknakoperte.Name = "mnuNadruknakoperte";
        this.mnuNadruknakoperte.Size = new System.Drawing.Size(288, 22);
        this.mnuNadruknakoperte.Text = "Nadruk na kopertę";
        //
        //mnuKopertySer
        //
        this.mnuKopertySer.Enabled = false;
        this.mnuKopertySer.Name = "mnuKopertySer";
        this.mnuKopertySer.Size = new System.Drawing.Size(288, 22);
        this.mnuKopertySer.Text = "Nadruk na koperty seryjny";
        //
        //mnuNadanie
        //
        this.mnuNadanie.Enabled = false;
        this.mnuNadanie.Name = "mnuNadanie";
        this.mnuNadanie.Size = new System.Drawing.Size(288, 22);
        this.mnuNadanie.Text = "Wydruk potwierdzenia nadania  (seryjny)";
        //
        //mnuEtykieta
        //
        this.mnuEtykieta.Enabled = false;
        this.mnuEtykieta.Name = "mnuEtykieta";
        this.mnuEtykieta.Size = new System.Drawing.Size(288, 22);
        this.mnuEtykieta.Text = "Wydruk etykiety adresowej";
        //
        //lblSzukaj
        //
        this.lblSzukaj.Location = new System.Drawing.Point(55, 9);
        this.lblSzukaj.Name = "lblSzukaj";
        this.lblSzukaj.Size = new System.Drawing.Size(213, 23);
        this.lblSzukaj.TabIndex = 19;
        //
        //Label1
        //
        this.Label1.Location = new System.Drawing.Point(5, 9);
        this.Label1.Name = "Label1";
        this.Label1.Size = new System.Drawing.Size(44, 23);
        this.Label1.TabIndex = 20;
        this.Label1.Text = "Szukaj";
        this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        //panelPrzyciski
        //
        this.panelPrzyciski.Controls.Add(this.btWyslijDoKsef);
        this.panelPrzyciski.Controls.Add(this.btMinMax);
        this.panelPrzyciski.Controls.Add(this.btDrukuj);
        this.panelPrzyciski.Controls.Add(this.btKorekta);
        this.panelPrzyciski.Controls.Add(this.btUsun);
        this.panelPrzyciski.Controls.Add(this.btEdycja);
        this.panelPrzyciski.Controls.Add(this.btDodaj);
        this.panelPrzyciski.Controls.Add(this.btWiecej);
        this.panelPrzyciski.Dock = DockStyle.Fill;
        this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
        this.panelPrzyciski.Name = "panelPrzyciski";
        this.panelPrzyciski.Size = new System.Drawing.Size(126, 615);
        this.panelPrzyciski.TabIndex = 23;
        //
        //spliter
        //
        this.spliter.Dock = DockStyle.Fill;
        this.spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.spliter.IsSplitterFixed = true;
        this.spliter.Location = new System.Drawing.Point(0, 0);
        this.spliter.Name = "spliter";
        //
        //spliter.Panel1
        //
        this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
        //
        //spliter.Panel2
        //
        this.spliter.Panel2.Controls.Add(this.btSprawdzWKSeF);
        this.spliter.Panel2.Controls.Add(this.btReload);
        this.spliter.Panel2.Controls.Add(this.panelSumowania);
        this.spliter.Panel2.Controls.Add(this.cbOkresy);
        this.spliter.Panel2.Controls.Add(this.cbNieRozliczone);
        this.spliter.Panel2.Controls.Add(this.cbTypyDokomentow);
        this.spliter.Panel2.Controls.Add(this.Grid);
        this.spliter.Panel2.Controls.Add(this.Label1);
        this.spliter.Panel2.Controls.Add(this.lblSzukaj);
        this.spliter.Size = new System.Drawing.Size(1153, 615);
        this.spliter.SplitterDistance = 126;
        this.spliter.SplitterWidth = 1;
        this.spliter.TabIndex = 24;
        //
        //panelSumowania
        //
        this.panelSumowania.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.panelSumowania.Controls.Add(this.gridRazem);
        this.panelSumowania.Location = new System.Drawing.Point(2, 571);
        this.panelSumowania.Name = "panelSumowania";
        this.panelSumowania.Size = new System.Drawing.Size(1168, 44);
        this.panelSumowania.TabIndex = 32;
        //
        //gridRazem
        //
        this.gridRazem.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        this.gridRazem.AllowUserToAddRows = false;
        this.gridRazem.AllowUserToDeleteRows = false;
        this.gridRazem.AllowUserToResizeColumns = false;
        this.gridRazem.AllowUserToResizeRows = false;
        this.gridRazem.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.gridRazem.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        this.gridRazem.BackgroundColor = System.Drawing.SystemColors.Control;
        this.gridRazem.BorderStyle = BorderStyle.None;
        this.gridRazem.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        this.gridRazem.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.Padding = new Padding(2);
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.gridRazem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.gridRazem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridRazem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.rcolRazem, this.rcolNetto, this.rcolVat, this.rcolBrutto, this.rcolDozaplaty });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.gridRazem.DefaultCellStyle = dataGridViewCellStyle2;
        this.gridRazem.GridColor = System.Drawing.SystemColors.Control;
        this.gridRazem.Location = new System.Drawing.Point(3, 0);
        this.gridRazem.MultiSelect = false;
        this.gridRazem.Name = "gridRazem";
        this.gridRazem.ReadOnly = true;
        this.gridRazem.RowHeadersVisible = false;
        this.gridRazem.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
        this.gridRazem.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.gridRazem.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
        this.gridRazem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.gridRazem.ShowCellErrors = false;
        this.gridRazem.ShowCellToolTips = false;
        this.gridRazem.ShowEditingIcon = false;
        this.gridRazem.ShowRowErrors = false;
        this.gridRazem.Size = new System.Drawing.Size(1033, 43);
        this.gridRazem.TabIndex = 33;
        this.gridRazem.VirtualMode = true;
        //
        //rcolRazem
        //
        this.rcolRazem.DataPropertyName = "razem";
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Control;
        this.rcolRazem.DefaultCellStyle = dataGridViewCellStyle3;
        this.rcolRazem.HeaderText = "";
        this.rcolRazem.Name = "rcolRazem";
        this.rcolRazem.ReadOnly = true;
        this.rcolRazem.Width = 23;
        //
        //rcolNetto
        //
        this.rcolNetto.DataPropertyName = "netto";
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Control;
        this.rcolNetto.DefaultCellStyle = dataGridViewCellStyle4;
        this.rcolNetto.HeaderText = "Netto";
        this.rcolNetto.Name = "rcolNetto";
        this.rcolNetto.ReadOnly = true;
        this.rcolNetto.Width = 69;
        //
        //rcolVat
        //
        this.rcolVat.DataPropertyName = "vat";
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.Control;
        this.rcolVat.DefaultCellStyle = dataGridViewCellStyle5;
        this.rcolVat.HeaderText = "Vat";
        this.rcolVat.Name = "rcolVat";
        this.rcolVat.ReadOnly = true;
        this.rcolVat.Width = 54;
        //
        //rcolBrutto
        //
        this.rcolBrutto.DataPropertyName = "brutto";
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Control;
        this.rcolBrutto.DefaultCellStyle = dataGridViewCellStyle6;
        this.rcolBrutto.HeaderText = "Brutto";
        this.rcolBrutto.Name = "rcolBrutto";
        this.rcolBrutto.ReadOnly = true;
        this.rcolBrutto.Width = 73;
        //
        //rcolDozaplaty
        //
        this.rcolDozaplaty.DataPropertyName = "dozaplaty";
        dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.Control;
        this.rcolDozaplaty.DefaultCellStyle = dataGridViewCellStyle7;
        this.rcolDozaplaty.HeaderText = "Do zapłaty";
        this.rcolDozaplaty.Name = "rcolDozaplaty";
        this.rcolDozaplaty.ReadOnly = true;
        this.rcolDozaplaty.Width = 95;
        //
        //cbOkresy
        //
        this.cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbOkresy.FormattingEnabled = true;
        this.cbOkresy.Location = new System.Drawing.Point(568, 9);
        this.cbOkresy.Name = "cbOkresy";
        this.cbOkresy.Size = new System.Drawing.Size(156, 23);
        this.cbOkresy.TabIndex = 30;
        //
        //cbNieRozliczone
        //
        this.cbNieRozliczone.AutoSize = true;
        this.cbNieRozliczone.Location = new System.Drawing.Point(274, 12);
        this.cbNieRozliczone.Name = "cbNieRozliczone";
        this.cbNieRozliczone.Size = new System.Drawing.Size(97, 19);
        this.cbNieRozliczone.TabIndex = 29;
        this.cbNieRozliczone.Text = "Nierozliczone";
        this.cbNieRozliczone.UseVisualStyleBackColor = true;
        //
        //cbTypyDokomentow
        //
        this.cbTypyDokomentow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTypyDokomentow.FormattingEnabled = true;
        this.cbTypyDokomentow.Location = new System.Drawing.Point(372, 9);
        this.cbTypyDokomentow.Name = "cbTypyDokomentow";
        this.cbTypyDokomentow.Size = new System.Drawing.Size(190, 23);
        this.cbTypyDokomentow.TabIndex = 28;
        //
        //Grid
        //
        this.Grid.AllowUserToAddRows = false;
        this.Grid.AllowUserToDeleteRows = false;
        this.Grid.AllowUserToResizeRows = false;
        this.Grid.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
        this.Grid.BorderStyle = BorderStyle.None;
        this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
        this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
        this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colId, this.colNazwa, this.colStatusCode, this.colOpisKSeF, this.colCzykorekta, this.colCzyDok, this.colCzyDruk, this.colCzyEmail, this.colCzyNota, this.colData, this.colDataZapisu, this.colTermin, this.colIndeks, this.colKontrahent, this.colNip, this.colNetto, this.colWaluta, this.colKorekta, this.colSkorygowany, this.colPozostalo, this.colPesel, this.colBrutto, this.colTyp, this.colSkrot, this.colCzyDoKSeF, this.colDataDruk, this.colDataEmail, this.colIsKoncowa, this.netto_r, this.brutto_r, this.vat_r, this.nrfiskalny, this.coldataDok, this.colNrKsef, this.colDataWysylkiKSeF, this.colDrataPotwierdzeniaKSeF, this.colReferenceNumberKSeF, this.colKsefStatusDetails, this.colKsefOffline, this.colCzyNotatka, this.colIdZam });
        this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
        this.Grid.Location = new System.Drawing.Point(5, 39);
        this.Grid.Name = "Grid";
        this.Grid.ReadOnly = true;
        this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.Grid.RowHeadersVisible = false;
        this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.Grid.ShowCellErrors = false;
        this.Grid.ShowEditingIcon = false;
        this.Grid.ShowRowErrors = false;
        this.Grid.Size = new System.Drawing.Size(1015, 527);
        this.Grid.TabIndex = 0;
        this.Grid.VirtualMode = true;
        //
        //timer1
        //
        this.timer1.Interval = 10000;
        //
        //saveFileDialog
        //
        this.saveFileDialog.Filter = "eFaktura (xml)  |*.xml";
        //
        //colId
        //
        this.colId.DataPropertyName = "id";
        this.colId.HeaderText = "id";
        this.colId.MinimumWidth = 2;
        this.colId.Name = "colId";
        this.colId.ReadOnly = true;
        this.colId.Visible = false;
        this.colId.Width = 2;
        //
        //colNazwa
        //
        this.colNazwa.DataPropertyName = "nazwa";
        this.colNazwa.HeaderText = "Numer";
        this.colNazwa.Name = "colNazwa";
        this.colNazwa.ReadOnly = true;
        //
        //colStatusCode
        //
        this.colStatusCode.DataPropertyName = "statuscode";
        this.colStatusCode.HeaderText = "statuscode";
        this.colStatusCode.Name = "colStatusCode";
        this.colStatusCode.ReadOnly = true;
        this.colStatusCode.Visible = false;
        //
        //colOpisKSeF
        //
        this.colOpisKSeF.DataPropertyName = "opisksef";
        this.colOpisKSeF.HeaderText = "Opis KSeF";
        this.colOpisKSeF.Name = "colOpisKSeF";
        this.colOpisKSeF.ReadOnly = true;
        this.colOpisKSeF.Visible = false;
        //
        //colCzykorekta
        //
        this.colCzykorekta.DataPropertyName = "czykorekta";
        dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.colCzykorekta.DefaultCellStyle = dataGridViewCellStyle9;
        this.colCzykorekta.HeaderText = "K";
        this.colCzykorekta.Name = "colCzykorekta";
        this.colCzykorekta.ReadOnly = true;
        this.colCzykorekta.Width = 20;
        //
        //colCzyDok
        //
        this.colCzyDok.DataPropertyName = "czydok";
        this.colCzyDok.HeaderText = "";
        this.colCzyDok.Name = "colCzyDok";
        this.colCzyDok.ReadOnly = true;
        this.colCzyDok.SortMode = DataGridViewColumnSortMode.Automatic;
        this.colCzyDok.Width = 20;
        //
        //colCzyDruk
        //
        this.colCzyDruk.DataPropertyName = "czydruk";
        dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle10.NullValue = "null";
        this.colCzyDruk.DefaultCellStyle = dataGridViewCellStyle10;
        this.colCzyDruk.HeaderText = "";
        this.colCzyDruk.Name = "colCzyDruk";
        this.colCzyDruk.ReadOnly = true;
        this.colCzyDruk.SortMode = DataGridViewColumnSortMode.Automatic;
        this.colCzyDruk.Width = 20;
        //
        //colCzyEmail
        //
        this.colCzyEmail.DataPropertyName = "czyemail";
        dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle11.NullValue = "null";
        this.colCzyEmail.DefaultCellStyle = dataGridViewCellStyle11;
        this.colCzyEmail.HeaderText = "";
        this.colCzyEmail.Name = "colCzyEmail";
        this.colCzyEmail.ReadOnly = true;
        this.colCzyEmail.SortMode = DataGridViewColumnSortMode.Automatic;
        this.colCzyEmail.Width = 20;
        //
        //colCzyNota
        //
        this.colCzyNota.DataPropertyName = "czynota";
        dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold);
        dataGridViewCellStyle12.NullValue = resources.GetObject("dataGridViewCellStyle12.NullValue");
        this.colCzyNota.DefaultCellStyle = dataGridViewCellStyle12;
        this.colCzyNota.HeaderText = "";
        this.colCzyNota.Name = "colCzyNota";
        this.colCzyNota.ReadOnly = true;
        this.colCzyNota.Resizable = DataGridViewTriState.True;
        this.colCzyNota.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colCzyNota.Width = 20;
        //
        //colData
        //
        this.colData.DataPropertyName = "data";
        this.colData.HeaderText = "Data wyst.";
        this.colData.Name = "colData";
        this.colData.ReadOnly = true;
        this.colData.Width = 70;
        //
        //colDataZapisu
        //
        this.colDataZapisu.DataPropertyName = "dataZapisu";
        this.colDataZapisu.HeaderText = "Data zapisu";
        this.colDataZapisu.Name = "colDataZapisu";
        this.colDataZapisu.ReadOnly = true;
        this.colDataZapisu.ToolTipText = "Data zapisu w KSeF";
        this.colDataZapisu.Visible = false;
        //
        //colTermin
        //
        this.colTermin.DataPropertyName = "termin";
        this.colTermin.HeaderText = "Termin pł.";
        this.colTermin.Name = "colTermin";
        this.colTermin.ReadOnly = true;
        this.colTermin.Width = 70;
        //
        //colIndeks
        //
        this.colIndeks.DataPropertyName = "indeks";
        this.colIndeks.HeaderText = "Kod";
        this.colIndeks.Name = "colIndeks";
        this.colIndeks.ReadOnly = true;
        //
        //colKontrahent
        //
        this.colKontrahent.DataPropertyName = "kontrahent";
        this.colKontrahent.HeaderText = "Kontrahent";
        this.colKontrahent.Name = "colKontrahent";
        this.colKontrahent.ReadOnly = true;
        this.colKontrahent.Width = 200;
        //
        //colNip
        //
        this.colNip.DataPropertyName = "nip";
        this.colNip.HeaderText = "NIP";
        this.colNip.Name = "colNip";
        this.colNip.ReadOnly = true;
        this.colNip.Width = 80;
        //
        //colNetto
        //
        this.colNetto.DataPropertyName = "netto_d";
        dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle13.Format = "N2";
        this.colNetto.DefaultCellStyle = dataGridViewCellStyle13;
        this.colNetto.HeaderText = "Netto";
        this.colNetto.Name = "colNetto";
        this.colNetto.ReadOnly = true;
        this.colNetto.Width = 80;
        //
        //colWaluta
        //
        this.colWaluta.DataPropertyName = "waluta_d";
        this.colWaluta.HeaderText = "Waluta";
        this.colWaluta.Name = "colWaluta";
        this.colWaluta.ReadOnly = true;
        this.colWaluta.Width = 50;
        //
        //colKorekta
        //
        this.colKorekta.DataPropertyName = "korekta";
        this.colKorekta.HeaderText = "Korekta";
        this.colKorekta.Name = "colKorekta";
        this.colKorekta.ReadOnly = true;
        this.colKorekta.Visible = false;
        //
        //colSkorygowany
        //
        this.colSkorygowany.DataPropertyName = "skorygowany";
        this.colSkorygowany.HeaderText = "Skorygowany";
        this.colSkorygowany.Name = "colSkorygowany";
        this.colSkorygowany.ReadOnly = true;
        this.colSkorygowany.Visible = false;
        //
        //colPozostalo
        //
        this.colPozostalo.DataPropertyName = "pozostalo";
        dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle14.Format = "N2";
        this.colPozostalo.DefaultCellStyle = dataGridViewCellStyle14;
        this.colPozostalo.HeaderText = "Do zapłaty";
        this.colPozostalo.Name = "colPozostalo";
        this.colPozostalo.ReadOnly = true;
        this.colPozostalo.Width = 80;
        //
        //colPesel
        //
        this.colPesel.DataPropertyName = "pesel";
        this.colPesel.HeaderText = "PESEL";
        this.colPesel.Name = "colPesel";
        this.colPesel.ReadOnly = true;
        this.colPesel.Visible = false;
        //
        //colBrutto
        //
        this.colBrutto.DataPropertyName = "brutto_d";
        dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle15.Format = "N2";
        this.colBrutto.DefaultCellStyle = dataGridViewCellStyle15;
        this.colBrutto.HeaderText = "Brutto";
        this.colBrutto.Name = "colBrutto";
        this.colBrutto.ReadOnly = true;
        this.colBrutto.Width = 80;
        //
        //colTyp
        //
        this.colTyp.DataPropertyName = "typ";
        this.colTyp.HeaderText = "typ";
        this.colTyp.Name = "colTyp";
        this.colTyp.ReadOnly = true;
        this.colTyp.Visible = false;
        //
        //colSkrot
        //
        this.colSkrot.DataPropertyName = "skrot";
        this.colSkrot.HeaderText = "skrot";
        this.colSkrot.Name = "colSkrot";
        this.colSkrot.ReadOnly = true;
        this.colSkrot.Visible = false;
        //
        //colCzyDoKSeF
        //
        this.colCzyDoKSeF.DataPropertyName = "czydoksef";
        this.colCzyDoKSeF.HeaderText = "rejestr";
        this.colCzyDoKSeF.Name = "colCzyDoKSeF";
        this.colCzyDoKSeF.ReadOnly = true;
        this.colCzyDoKSeF.Visible = false;
        //
        //colDataDruk
        //
        this.colDataDruk.DataPropertyName = "datadruk";
        this.colDataDruk.HeaderText = "datadruk";
        this.colDataDruk.Name = "colDataDruk";
        this.colDataDruk.ReadOnly = true;
        this.colDataDruk.Visible = false;
        //
        //colDataEmail
        //
        this.colDataEmail.DataPropertyName = "dataemail";
        this.colDataEmail.HeaderText = "dataemail";
        this.colDataEmail.Name = "colDataEmail";
        this.colDataEmail.ReadOnly = true;
        this.colDataEmail.Visible = false;
        //
        //colIsKoncowa
        //
        this.colIsKoncowa.DataPropertyName = "iskoncowa";
        this.colIsKoncowa.HeaderText = "isKoncowa";
        this.colIsKoncowa.Name = "colIsKoncowa";
        this.colIsKoncowa.ReadOnly = true;
        this.colIsKoncowa.Visible = false;
        //
        //netto_r
        //
        this.netto_r.DataPropertyName = "netto_r";
        this.netto_r.HeaderText = "netto_r";
        this.netto_r.Name = "netto_r";
        this.netto_r.ReadOnly = true;
        this.netto_r.Visible = false;
        //
        //brutto_r
        //
        this.brutto_r.DataPropertyName = "brutto_r";
        this.brutto_r.HeaderText = "brutto_r";
        this.brutto_r.Name = "brutto_r";
        this.brutto_r.ReadOnly = true;
        this.brutto_r.Visible = false;
        //
        //vat_r
        //
        this.vat_r.DataPropertyName = "vat_r";
        this.vat_r.HeaderText = "vat_r";
        this.vat_r.Name = "vat_r";
        this.vat_r.ReadOnly = true;
        this.vat_r.Visible = false;
        //
        //nrfiskalny
        //
        this.nrfiskalny.DataPropertyName = "nrfiskalny";
        this.nrfiskalny.HeaderText = "nrfiskalny";
        this.nrfiskalny.Name = "nrfiskalny";
        this.nrfiskalny.ReadOnly = true;
        this.nrfiskalny.Visible = false;
        //
        //coldataDok
        //
        this.coldataDok.DataPropertyName = "datadok";
        this.coldataDok.HeaderText = "dataDok";
        this.coldataDok.Name = "coldataDok";
        this.coldataDok.ReadOnly = true;
        this.coldataDok.Resizable = DataGridViewTriState.False;
        this.coldataDok.Visible = false;
        //
        //colNrKsef
        //
        this.colNrKsef.DataPropertyName = "nrksef";
        this.colNrKsef.HeaderText = "nrksef";
        this.colNrKsef.Name = "colNrKsef";
        this.colNrKsef.ReadOnly = true;
        this.colNrKsef.Visible = false;
        //
        //colDataWysylkiKSeF
        //
        this.colDataWysylkiKSeF.DataPropertyName = "datawysylkiksef";
        this.colDataWysylkiKSeF.HeaderText = "datawysylkiksef";
        this.colDataWysylkiKSeF.Name = "colDataWysylkiKSeF";
        this.colDataWysylkiKSeF.ReadOnly = true;
        this.colDataWysylkiKSeF.Visible = false;
        //
        //colDrataPotwierdzeniaKSeF
        //
        this.colDrataPotwierdzeniaKSeF.DataPropertyName = "datapotwierdzeniaksef";
        this.colDrataPotwierdzeniaKSeF.HeaderText = "datapotwierdzeniaksef";
        this.colDrataPotwierdzeniaKSeF.Name = "colDrataPotwierdzeniaKSeF";
        this.colDrataPotwierdzeniaKSeF.ReadOnly = true;
        this.colDrataPotwierdzeniaKSeF.Visible = false;
        //
        //colReferenceNumberKSeF
        //
        this.colReferenceNumberKSeF.DataPropertyName = "referencenumberksef";
        this.colReferenceNumberKSeF.HeaderText = "referencenumberksef";
        this.colReferenceNumberKSeF.Name = "colReferenceNumberKSeF";
        this.colReferenceNumberKSeF.ReadOnly = true;
        this.colReferenceNumberKSeF.Visible = false;
        //
        //colKsefStatusDetails
        //
        this.colKsefStatusDetails.DataPropertyName = "ksefstatusdetails";
        this.colKsefStatusDetails.HeaderText = "ksefstatusdetails";
        this.colKsefStatusDetails.Name = "colKsefStatusDetails";
        this.colKsefStatusDetails.ReadOnly = true;
        this.colKsefStatusDetails.Visible = false;
        //
        //colKsefOffline
        //
        this.colKsefOffline.DataPropertyName = "ksefoffline";
        this.colKsefOffline.HeaderText = "ksefoffline";
        this.colKsefOffline.Name = "colKsefOffline";
        this.colKsefOffline.ReadOnly = true;
        this.colKsefOffline.Visible = false;
        //
        //colCzyNotatka
        //
        this.colCzyNotatka.DataPropertyName = "czynotatka";
        this.colCzyNotatka.HeaderText = "notatka";
        this.colCzyNotatka.Name = "colCzyNotatka";
        this.colCzyNotatka.ReadOnly = true;
        this.colCzyNotatka.Visible = false;
        //
        //colIdZam
        //
        this.colIdZam.DataPropertyName = "idzam";
        this.colIdZam.HeaderText = "idZam";
        this.colIdZam.Name = "colIdZam";
        this.colIdZam.ReadOnly = true;
        this.colIdZam.Visible = false;
        //
        //fListaDokumentow
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(1153, 615);
        this.Controls.Add(this.spliter);
        this.Icon = Properties.Resources.a2;
        this.Name = "fListaDokumentow";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Lista dokumentów sprzedaży";
        this.Activated += new System.EventHandler(this.fListaDokumentow_Activated);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fListaDokumentow_FormClosed);
        this.Load += new System.EventHandler(this.fListaDokumentow_Load);
        this.Click += new System.EventHandler(this.btDrukuj_Click);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaDokumentow_KeyDown);
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaDokumentow_KeyPress);
        this.mnuKontekstowe.ResumeLayout(false);
        this.menuDokumenty.ResumeLayout(false);
        this.menuWydruki.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.DataView1).EndInit();
        this.panelPrzyciski.ResumeLayout(false);
        this.spliter.Panel1.ResumeLayout(false);
        this.spliter.Panel2.ResumeLayout(false);
        this.spliter.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.spliter).EndInit();
        this.spliter.ResumeLayout(false);
        this.panelSumowania.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.gridRazem).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
        this.ResumeLayout(false);
    }
}
