/*
 * The main MDI window runs program startup and keeps its "Window" menu in step with the open child
 * windows. On Load it reads settings into the shared static mDanePodstawowe state. It then checks
 * server access and the cloud subscription, creates or upgrades the database, closes the splash
 * window, shows the login and applies per-user window placement and menu visibility; each step
 * reads state that earlier steps have set. Separately, every MdiChildActivate event starts a short
 * one-shot timer, and that timer rebuilds the Window menu's list of child windows.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Operacje;
using ZaldeVel.Operacje.Firma;
using ZaldeVel.Operacje.Uzytkownik;
using ZaldeVel.Sprzedaz;
using ZaldeVel.Themes;

namespace ZaldeVel
{
    /// <summary>
    /// Główne okno programu.
    /// </summary>
	internal partial class MDIGlowna : System.Windows.Forms.Form
	{
        /// <summary>
        /// References to the module list windows, held as fields so each list can be reached
        /// through the main window.
        /// </summary>
        public fListaDokumentow mListaDok;
        private Oferty.fListaOfert mListaOfert;
        private Kilometrowka.fListaTrasy mListaTrasy;
		private Kilometrowka.fListaPojazdow mListaPojazdow;
		private fListaDokumentowGwarancje mListaDokGw;
        private Finanse.fListaFinanse mListaDokFinsnowe;
        private Finanse.fListKP mListaDokKp;
        private Zakupy.fListaDokumentowZakupowych mListaDokZak;
		private Towary.fListaTowarow mListaTowarow;
        private Towary.fListaInwentaryzacyjne mListaInwentaryzacyjne;
		private Handlowcy.fListaHandlowcow mListaHandlowcow;
		private Kontrahenci.fListKontrahentow mListaKontrahentow;
        private Wz.fListaWZ mListaWZ;
        private CMR.fListaCMR mListaCMR;
        private CMR.fListaPotwiedzenWywozu mListaPotwierdzenWywozu;
        private fUstawienia mParametrynew;
        private Kilometrowka.fListaEwidencjaPrzebiegu mListaKilometry;
        private Noty.fListaNot mListaNot;
        private Kilometrowka.fListaKosztyEksploatacyjne mListaPaliwo;
        private fListUsers mListaUytkownikow;
        private int rok;
        private int rok2;
        private int miesiac;
        private int miesiac2;
        public int TypProgramu;
        private string KodProgramu;
        private fFirma mDane;
        private cFirma Firma;
        public bool wylaczPytanieOArchiwum = false;

        /// <summary>
        /// Splash window passed to the constructor; Load closes it once the database has been
        /// opened or created, before the first-run check and the login.
        /// </summary>
        private fFlashWPF flashWindow;
        private int idLogowania;

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel panelMenuTop;
        private System.Windows.Forms.MenuStrip mnuIconsChildMDI;
        private System.Windows.Forms.Button btNoty;
        private System.Windows.Forms.Button btKasa;
        private System.Windows.Forms.Button btKilometrowka;
        private System.Windows.Forms.ContextMenuStrip conKilometrowka;
        private System.Windows.Forms.ToolStripMenuItem mnuPojazdyP;
        private System.Windows.Forms.ToolStripMenuItem mnuTrasyP;
        private System.Windows.Forms.ToolStripMenuItem mnuKosztyP;
        private System.Windows.Forms.ToolStripMenuItem mnuKilometrowkaP;
        private System.Windows.Forms.Label lblWersja;
        private System.Windows.Forms.ToolStripMenuItem mnuZamianaHasla;
        private System.Windows.Forms.ToolStripMenuItem mnuUzytkownicy;
        private System.Windows.Forms.ToolStripMenuItem mnuZnajdzBaze;
        private System.Windows.Forms.ToolStripMenuItem mnuDeaktywacja;
        private System.Windows.Forms.ToolStripMenuItem mnuListaZakupow;
        private System.Windows.Forms.ToolStripMenuItem mnuNowyZakup;
        private System.Windows.Forms.ToolStripSeparator MenuItem19;
        private System.Windows.Forms.ToolStripMenuItem mnuOkno;
        private System.Windows.Forms.ToolStripMenuItem MenuKaskada;
        private System.Windows.Forms.ToolStripMenuItem menuSasiadujaco;
        private System.Windows.Forms.ToolStripMenuItem mnuListaKP;
        private System.Windows.Forms.ToolStripMenuItem mnuProformawWalucie;
        private System.Windows.Forms.ToolStripMenuItem mnuProformaRachunek;
        private System.Windows.Forms.ToolStripMenuItem mnuRachunekWWalucie;
        private System.Windows.Forms.ToolStripMenuItem mnuZmian;
        private System.Windows.Forms.ToolStripMenuItem mnuZamowienie;
        private System.Windows.Forms.MenuStrip mnuGlowne;
        private System.Windows.Forms.ToolStripMenuItem MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuDane;
        private System.Windows.Forms.ToolStripMenuItem mnuUstawieniaDrukarki;
        private System.Windows.Forms.ToolStripMenuItem mnuArchiwizacja;
        private System.Windows.Forms.ToolStripMenuItem mnuWyjscie;
        private System.Windows.Forms.ToolStripMenuItem mnuSprzedaz;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktura;
        private System.Windows.Forms.ToolStripSeparator MenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuListaDok;
        private System.Windows.Forms.ToolStripMenuItem mnuTowary;
        private System.Windows.Forms.ToolStripMenuItem mnuTowar;
        private System.Windows.Forms.ToolStripSeparator MenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuListaTow;
        private System.Windows.Forms.ToolStripMenuItem mnuKonrtahenci;
        private System.Windows.Forms.ToolStripMenuItem mnuKontrahent;
        private System.Windows.Forms.ToolStripSeparator MenuItem16;
        private System.Windows.Forms.ToolStripMenuItem mnuListaKon;
        private System.Windows.Forms.ToolStripMenuItem MenuItem18;
        private System.Windows.Forms.ToolStripMenuItem mnuOProg;
        private System.Windows.Forms.ToolStripMenuItem mnuPrzelewy;
        private System.Windows.Forms.ToolStripMenuItem mnuPrzelew;
        private System.Windows.Forms.ToolStripMenuItem mnuUrzad;
        private System.Windows.Forms.ToolStripMenuItem mnuZUS;
        private System.Windows.Forms.ToolStripMenuItem mnuCPrzelewy;
        private System.Windows.Forms.ToolStripMenuItem mnuCUS;
        private System.Windows.Forms.ToolStripMenuItem mnuCZUS;
        private System.Windows.Forms.ContextMenuStrip conPrzelewy;
        private System.Windows.Forms.ToolStripMenuItem mnuOProgramie;
        private System.Windows.Forms.ToolStripSeparator MenuItem9;
        private System.Windows.Forms.ToolStripSeparator MenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mnuAktualizacja;
        private System.Windows.Forms.Button btDokumenty;
        private System.Windows.Forms.Button btTowary;
        private System.Windows.Forms.Button btKontrahenci;
        private System.Windows.Forms.Button btPrzelewy;
        private System.Windows.Forms.Button btZakupy;
        private System.Windows.Forms.ToolStripSeparator MenuItem15;
        private System.Windows.Forms.ToolStripMenuItem menuGw;
        private System.Windows.Forms.ToolStripMenuItem mnuKilometrowka;
        private System.Windows.Forms.ToolStripMenuItem mnuHandlowcy;
        private System.Windows.Forms.ToolStripMenuItem mnuListaHandlowcow;
        private System.Windows.Forms.ToolStripSeparator mnuPasek1;
        private System.Windows.Forms.OpenFileDialog openMDB;
        internal System.Windows.Forms.ToolStripMenuItem menuZakup;
        private System.Windows.Forms.ToolStripMenuItem mnuProforma;
        private System.Windows.Forms.ToolStripMenuItem mnuWDT;
        private System.Windows.Forms.ToolStripMenuItem mnuSlowniki;
        private System.Windows.Forms.ToolStripMenuItem mnuStawkiVat;
        private System.Windows.Forms.ToolStripMenuItem mnuFormyPlatnosci;
        private System.Windows.Forms.ToolStripMenuItem mnuNoty;
        private System.Windows.Forms.ToolStripMenuItem mnuListaNot;
        private System.Windows.Forms.ToolStripSeparator MenuItem32;
        private System.Windows.Forms.ToolStripMenuItem mnuAktywacja;
        private System.Windows.Forms.ToolStripSeparator MenuItem31;
        private System.Windows.Forms.ToolStripMenuItem mnuPomoc;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktwwalucie;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktwwalucieOSS;
        private System.Windows.Forms.ToolStripMenuItem menuParagon;
        private System.Windows.Forms.ToolStripMenuItem menuRachunekUproszczony;
        private System.Windows.Forms.ToolStripSeparator MenuItem34;
        private System.Windows.Forms.ToolStripMenuItem menuRachunek;
        private System.Windows.Forms.ToolStripMenuItem menuKlPojazdy;
        private System.Windows.Forms.ToolStripMenuItem menuKlKoszty;
        private System.Windows.Forms.ToolStripMenuItem menuKlKilometrowka;
        private System.Windows.Forms.ToolStripMenuItem menuKlTrasy;
        private System.Windows.Forms.ToolStripMenuItem mnuMarza;
        private System.Windows.Forms.Panel PanelDF;
        private System.Windows.Forms.Button btMinMax;
        private System.Windows.Forms.ToolStripMenuItem mnuZdalnySql;
        private System.Windows.Forms.ToolStripSeparator mnuPasekEx;
        private System.Windows.Forms.ToolStripMenuItem mnuEksport;
        private System.Windows.Forms.ToolStripMenuItem mnuEksportTowary;
        private System.Windows.Forms.ToolStripMenuItem mnuEksportKontrahenci;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuImportTowary;
        private System.Windows.Forms.ToolStripMenuItem mnuImportKontrahenci;
        private System.Windows.Forms.ToolStripSeparator menuItem25;
        private System.Windows.Forms.OpenFileDialog openFileDialogImportEksport;
        private System.Windows.Forms.SaveFileDialog saveFileDialogImportEksport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem mnuPomocZdalna;
        private System.Windows.Forms.ToolStripMenuItem mnuInwentaryzacja;
        private System.Windows.Forms.ToolStripMenuItem mnuParametryNew;
        private System.Windows.Forms.ToolStripMenuItem mnuOferta;
        private System.Windows.Forms.ToolStripMenuItem mnuOferty;
        private System.Windows.Forms.ToolStripSeparator menuItem13;
        private System.Windows.Forms.ToolStripMenuItem mnuListaOfert;
        private System.Windows.Forms.ToolStripMenuItem mnuWz;
        private System.Windows.Forms.ToolStripMenuItem mnuNowaWZ;
        private System.Windows.Forms.ToolStripSeparator menuItem20;
        private System.Windows.Forms.ToolStripMenuItem mnuListaWZ;
        private System.Windows.Forms.ToolStripMenuItem mnuZaliczka;
        internal System.Windows.Forms.Label lblKurs;
        internal System.Windows.Forms.DataGridView gridKurs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWaluta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKurs;
        private System.Windows.Forms.ToolStripMenuItem mnuJPK;
        private System.Windows.Forms.ToolStripSeparator menuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuEpp;
        private System.Windows.Forms.ToolStripMenuItem mnuFormat3;
        private System.Windows.Forms.ToolStripMenuItem mnuCMR;
        private System.Windows.Forms.ToolStripMenuItem mnuNowaCMR;
        private System.Windows.Forms.ToolStripSeparator menuItem22;
        private System.Windows.Forms.ToolStripMenuItem mnuListaCMR;
        private System.Windows.Forms.ToolStripMenuItem mnuAktywujModuly;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuJpkFA3;
        private System.Windows.Forms.ToolStripMenuItem mnuJpkFa2;
        private System.Windows.Forms.ToolStripMenuItem mnuJPK_VAT;
        private System.Windows.Forms.ToolStripMenuItem mnuJpk_V7M;
        private System.Windows.Forms.ToolStripMenuItem mnuJPKV7;
        private System.Windows.Forms.ToolStripMenuItem mnuJpkv7m;
        private System.Windows.Forms.ToolStripMenuItem mnuDruk;
        private System.Windows.Forms.ToolStripMenuItem mnuDrukarkaFiskalna;
        private System.Windows.Forms.Timer timerPoUruchomieniuProgramu;
        private System.Windows.Forms.ToolStripMenuItem mnuNowePotwierdzenieWywozu;
        private System.Windows.Forms.ToolStripMenuItem mnuListaPotwierdzenWywozu;
        private System.Windows.Forms.ToolStripMenuItem mnuPolecamyEsticknotes;
        private System.Windows.Forms.ToolStripMenuItem mnuPolecamyChmura;
        private System.Windows.Forms.ToolStripMenuItem mnuPolecamyWZ;
        private System.Windows.Forms.ToolStripMenuItem mnuPolecamyCMR;
        private System.Windows.Forms.ToolStripMenuItem mnuListaFakturZakupowychKSeF;
        private System.Windows.Forms.ToolStripMenuItem mnuKSeF;
        private System.Windows.Forms.ToolStripMenuItem mnuListaFakturPodmiotuInnegoKSeF;
        private System.Windows.Forms.ToolStripMenuItem mnuListaFakturSprzedazowychKSeF;
        private System.Windows.Forms.ToolStripMenuItem mnuListaFinanse;
        private System.Windows.Forms.ToolStripMenuItem mnuKasa;
        private System.Windows.Forms.ToolStripMenuItem mnuZakupy;
        private System.Windows.Forms.Button btKSeF;
        private System.Windows.Forms.ContextMenuStrip conKSeF;
        private System.Windows.Forms.ToolStripMenuItem conMenuListaFakturSprzedazowychKSeF;
        private System.Windows.Forms.ToolStripMenuItem conMenuListaFakturZakupowychKSeF;
        private System.Windows.Forms.ToolStripMenuItem conMenuListaFakturPodmiotuInnegoKSeF;
        private System.Windows.Forms.ToolStripMenuItem mnuNaprawaBazy;
        private System.Windows.Forms.Button btKupChmure;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarKSeF;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusOpis;
        /// <summary>
        /// One-shot delay timer: the constructor sets it to 100 ms, and its Tick handler stops it
        /// before doing any work, so each start yields at most one menu rebuild.
        /// </summary>
        private System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer timerSprawdzWylogowanie = new System.Windows.Forms.Timer();

        #region konstruktor i inicjacja

        /// <summary>
        /// Takes the splash window that Load will close later; the handlers for the delay timer and
        /// for child activation are attached only after InitializeComponent has created the
        /// controls.
        /// </summary>
        internal MDIGlowna(fFlashWPF flash)
        {
            Text = Application.ProductName;
            float dpiX = CreateGraphics().DpiX;
            InitializeComponent();
            // The theme is loaded after InitializeComponent so that it applies to controls that
            // already exist.
            ThemeManager.LoadTheme();

            flashWindow = flash;
            updateTimer.Interval = 100;
            updateTimer.Tick += new EventHandler(UpdateTimer_Tick);
            // Every change of the active child window ends up in RefreshMenuStrip, by way of
            // updateTimer.
            MdiChildActivate += new EventHandler(MainForm_MdiChildActivate);
        }
        /// <summary>
        /// Stopping the timer first makes this a single delayed call instead of a repeating one.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            updateTimer.Stop();
            // Efektywna obsługa odświeżania menu
            RefreshMenuStrip();
        }
        /// <summary>
        /// Rebuilds the Window menu from scratch: the two fixed layout items come first, then a
        /// separator if any child is shown, then one entry per visible and enabled child, with the
        /// active child checked. Example: with three children, one of them hidden, the menu reads
        /// cascade, tile, separator, then two window entries.
        /// </summary>
        private void RefreshMenuStrip()
        {

            // The fixed items live in designer fields, so clearing the drop-down only detaches
            // them and they can be added back at once.
            ToolStripMenuItem menuKaskada = MenuKaskada;
            ToolStripMenuItem menuSasiadujacoItem = menuSasiadujaco;

            mnuOkno.DropDownItems.Clear();
            mnuOkno.DropDownItems.Add(menuKaskada);
            mnuOkno.DropDownItems.Add(menuSasiadujacoItem);

            // This loop only decides whether a separator is needed and stops at the first visible,
            // enabled child, so the separator appears once or not at all.
            foreach (Form vykazSaldaMagazynowe in this.MdiChildren)
            {
                if (vykazSaldaMagazynowe.Visible && vykazSaldaMagazynowe.Enabled)
                {
                    mnuOkno.DropDownItems.Add(new ToolStripSeparator());
                    break;
                }
            }

            foreach (Form form in this.MdiChildren)
            {
                if (form.Visible && form.Enabled)
                {
                    // Hidden or disabled children get no entry, which matches the condition used
                    // for the separator above.
                    ToolStripMenuItem item = new ToolStripMenuItem(form.Text);
                    // The form is stored in Tag, and the click handler reads it back from the
                    // sender to bring that window to the front.
                    item.Tag = form;
                    item.Click += new EventHandler((object menuItemSender, EventArgs menuItemEvent) =>
                    {
                        ((Form)((ToolStripMenuItem)menuItemSender).Tag).BringToFront();
                    });
                    // Marks the child that is active at the moment of the rebuild; the next
                    // activation triggers another rebuild, which refreshes the mark.
                    item.Checked = (form == this.ActiveMdiChild);
                    mnuOkno.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Starting a timer that is already running changes nothing, so several activations within
        /// 100 ms collapse into one rebuild of the menu.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Wykorzystaj timer do opóźnienia wywołania RefreshMenuStrip
            updateTimer.Start();
        }

        private void mnuWyjscie_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Startup sequence; the order matters because later steps read shared state that earlier
        /// steps fill in, such as settings, the database connection and the logged-in user.
        /// </summary>
        private void MDIGlowna_Load(object sender, EventArgs e)
        {
            // Publishes this window through the shared static field so that other code can reach
            // the main window.
            mDanePodstawowe._MDI = this;
            PrzyciskiNaGorzeDlaMF();
            IkonyNaPrzyciskach();
            // The file name in the dialog filter depends on MF: 0 gives zaldevel.mdb, 2 gives
            // fakturypro.mdb, and any other value gives fakturka.mdb.
            openMDB.Filter = "Baza " + mDanePodstawowe.NazwaProgramu + "| " + (mDanePodstawowe.MF == 0 ? "zaldevel.mdb" : mDanePodstawowe.MF == 2 ? "fakturypro.mdb" : "fakturka.mdb");
            // Settings must exist before the MySql and LAN flags below are read from it.
            mDanePodstawowe.oSettings = new Settings();
            // A missing key or a non-numeric value throws, and the catch then falls back to 0 for
            // that flag.
            try
            {
                mDanePodstawowe.MySql = Convert.ToInt32(mDanePodstawowe.oSettings.Items["MySql"].ToString());
            }
            catch
            {
                mDanePodstawowe.MySql = 0;
            }
            try
            {
                mDanePodstawowe.LAN = Convert.ToInt32(mDanePodstawowe.oSettings.Items["LAN"].ToString());
            }
            catch
            {
                mDanePodstawowe.LAN = 0;
            }
            
            // SerwerMySql runs both before and after SprawdzDostep; keep this sequence together
            // when reordering startup.
            UtworzenieLoklanychFolderow();
            cDostep.SerwerMySql();
            cDostep.SprawdzDostep();
            cDostep.SerwerMySql();
            // Runs before any database work, because a failed cloud check ends the process here.
            sprawdzWaznoscChmury();
            //Sprawdza czy jest plik bazy danych i utworzy go jesli nie ma. 
            TworzenieBazyLubAktualizacjaBazyWgWersjiProgramu();
            // The splash window stays open until the database has been opened, created or
            // upgraded.
            flashWindow.Close();
            SpawdzenieCzyPierwszeUruchomienie();
            cTrial.SprawdzCzyWersjaDemo();
            mDanePodstawowe.start();
            // Login comes before the steps below, because window placement and menu visibility
            // read per-user values through mDanePodstawowe.idUzytkownik.
            PokazOknoLogowania();
            UstawienieDomyslnyDokument();
            NazwaProgramuNaBelce();
            UstawienieTapety();
            UstawieniePozycjiOknaProgramu();
            // The post-start timer is enabled only after window position and size have been
            // applied.
            timerPoUruchomieniuProgramu.Enabled = true;
            UstawieniaWidocznosciMenu();
            Ksef();
            przyciskKupChmure();
        }
        /// <summary>
        /// Only applies when MySql is 1; a result of 0 from the validity check ends the whole
        /// process at once with exit code 1 through Environment.Exit, without a normal close of the
        /// forms.
        /// </summary>
        private static void sprawdzWaznoscChmury()
        {
            if (mDanePodstawowe.MySql == 1)
            {
                if (cDostep.pobierzISprzawdzWaznoscChmury(mDanePodstawowe.MySql_Server_Nazwa, mDanePodstawowe.MySql_User) == 0)
                {
                    System.Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Shows the cloud purchase button only when PRO is 1, MySql is 0 and MF is 0 or 1; in
        /// every other case the button keeps the visibility set by the designer.
        /// </summary>
        private void przyciskKupChmure()
        {
            if (mDanePodstawowe.PRO == 1)
            {
                if (mDanePodstawowe.MySql == 0)
                {
                    if (mDanePodstawowe.MF == 0 || mDanePodstawowe.MF == 1)
                    {
                        btKupChmure.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies per-user window placement: maximize when the user's "max" setting is "1", then
        /// restore the saved position and check it with CzyJestWOknie, then set the minimum size
        /// and the min/max mode. Any exception is swallowed, so a failure skips the remaining steps
        /// and leaves the window as it was.
        /// </summary>
        private void UstawieniePozycjiOknaProgramu()
        {
            try
            {
                if (mDanePodstawowe.oSettings.CzyJest("max", mDanePodstawowe.idUzytkownik) == "1") //ustawienie zaleznie od uzytkownia
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                var ol = new ObslugaFormy(this, "");
                ol.OdczytaniePozycji();
                ol.CzyJestWOknie();

                UstawMinimalnyRozmiarOkna();
                MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax", mDanePodstawowe.idUzytkownik)); //Uzyskujemy parametr minmax dotyczony tegon uzytkownika                                                                                                              
            }
            catch
            {
            }
        }

        /// <summary>
        /// The five visibility passes run first; after them the condition below can still disable
        /// most modules. Example: MySql 1, PRO 1, LAN 0 and server "localhost" leave the menus
        /// enabled, while the same values with any server outside the names listed in the condition
        /// disable them.
        /// </summary>
        private void UstawieniaWidocznosciMenu()
        {
            PokazywanieMenuWgTypuProgramu();
            PokazywanieMenuWgUprawnien();
            PokazywanieMenuZwolnienieZVat();
            PokazywanieMenuOss();
            PokazywanieMenuPolecamy();

            // True when MySql is 1, the server is not one of the two listed names, and either PRO
            // is 0 or LAN is 0 with a server other than "localhost".
            if ((mDanePodstawowe.MySql_Server != "mysqlv.dalvitia.pl" && mDanePodstawowe.MySql_Server != "mysqlbv.dalvitia.pl" && mDanePodstawowe.MySql == 1 && mDanePodstawowe.PRO == 0) || (mDanePodstawowe.MySql == 1 && mDanePodstawowe.LAN == 0 && mDanePodstawowe.MySql_Server != "mysqlv.dalvitia.pl" && mDanePodstawowe.MySql_Server != "mysqlbv.dalvitia.pl" && mDanePodstawowe.MySql_Server != "localhost"))
            {
                WylaczeniePozycjieMenuDlaBazyObecjDlaLiteIPro();
            }

            try
            {
                // Without a license key the purchase item keeps its designer text.
                if (string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                {
                    return;
                }
                // MF 2, or an abonament value of "1", turns the purchase item into a licence
                // extension item; any exception here leaves the text as it was.
                if (mDanePodstawowe.MF == 2 || mDanePodstawowe.DaneOLicencjiMc.abonament == "1")
                {
                    menuZakup.Text = "Przedłuż ważność licencji";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Locks out the data modules and tools by disabling both the toolbar buttons and their
        /// menu entries, clears the keyboard shortcuts of the main list and entry commands, and
        /// then tells the user which licence tier allows this database connection.
        /// </summary>
        private void WylaczeniePozycjieMenuDlaBazyObecjDlaLiteIPro()
        {
            btDokumenty.Enabled = false;
            mnuSprzedaz.Enabled = false;
            btZakupy.Enabled = false;
            mnuZakupy.Enabled = false;
            btKontrahenci.Enabled = false;
            mnuKonrtahenci.Enabled = false;
            btTowary.Enabled = false;
            mnuTowary.Enabled = false;
            btKSeF.Enabled = false;
            mnuKSeF.Enabled = false;
            btKasa.Enabled = false;
            mnuKasa.Enabled = false;
            btNoty.Enabled = false;
            mnuNoty.Enabled = false;
            btKilometrowka.Enabled = false;
            mnuKilometrowka.Enabled = false;
            btPrzelewy.Enabled = false;
            mnuPrzelewy.Enabled = false;
            mnuWz.Enabled = false;
            mnuCMR.Enabled = false;
            mnuOferty.Enabled = false;
            mnuSlowniki.Enabled = false;
            mnuImport.Enabled = false;
            mnuEksport.Enabled = false;
            mnuParametryNew.Enabled = false;
            mnuDruk.Enabled = false;
            mnuAktualizacja.Enabled = false;
            mnuJPK.Enabled = false;
            mnuJPK_VAT.Enabled = false;
            mnuJPKV7.Enabled = false;
            mnuEpp.Enabled = false;
            mnuFormat3.Enabled = false;
            mnuUzytkownicy.Enabled = false;
            mnuArchiwizacja.Enabled = false;
            mnuHandlowcy.Enabled = false;

            // Clearing the shortcuts means that no key combination remains bound to these
            // commands.
            mnuFaktura.ShortcutKeys = Keys.None;
            mnuListaDok.ShortcutKeys = Keys.None;
            mnuListaZakupow.ShortcutKeys = Keys.None;
            mnuTowar.ShortcutKeys = Keys.None;
            mnuListaTow.ShortcutKeys = Keys.None;
            mnuKontrahent.ShortcutKeys = Keys.None;
            mnuListaKon.ShortcutKeys = Keys.None;
            mnuListaFinanse.ShortcutKeys = Keys.None;

            // PRO 0 with any server name other than "Mój komputer" gets the message about the
            // licensed version; every other case, PRO 0 on "Mój komputer" included, gets the PRO+
            // LAN message.
            if (mDanePodstawowe.PRO == 0 && mDanePodstawowe.MySql_Server != "Mój komputer")
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie masz dostępu do tej bazy danych.\nTylko wersja licencjonowana pozwala na połączenie z lokalnym serwerm bazy.");

            }
            else
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie masz dostępu do tej bazy danych.\nTylko wersja PRO+ LAN pozwala na połączenie z własnym serwerm bazy.");
            }
        }

        /// <summary>
        /// Limits the default document for PRO 0. Without the VAT exemption, any value other than
        /// "FV" or "RAC" becomes "FV"; with the exemption, anything other than "RAC" becomes "RAC".
        /// Example: "PAR" without the exemption becomes "FV". When PRO is not 0, the value is left
        /// unchanged.
        /// </summary>
        private void UstawienieDomyslnyDokument()
        {
            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 0 && mDanePodstawowe.DomyslnyDokument != "FV" && mDanePodstawowe.DomyslnyDokument != "RAC")
            {
                mDanePodstawowe.DomyslnyDokument = "FV";
            }

            if (mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 0 && mDanePodstawowe.DomyslnyDokument != "RAC")
            {
                mDanePodstawowe.DomyslnyDokument = "RAC";
            }
        }

        private void TworzenieBazyLubAktualizacjaBazyWgWersjiProgramu()
        {
            // The result of OpenDB picks the path: 0 creates a new database, 1 returns without
            // further work, and any other value goes on to the version comparison.
            int bladBazy = mDanePodstawowe.mDB.OpenDB(0);
            if (bladBazy == 0)
            {
                //tworzenie bazy bo brak
                TworzenieBazy TB = new TworzenieBazy();
                TB.SprawdzBazeNowa(true); //nowa
            }
            else if (bladBazy == 1)
            {
                return;
            }
            else
            {
                //sprawdzenie wersji bazy i utworzenie bazy
                mDanePodstawowe.mParametry = new cParametry();
                cWer oWer = new cWer();
                oWer.Odswiez();
                string[] cWersja = null;
                string najwyzsza_wersja = null;
                int wn = 0;
                int wi = 0;
                cWersja = oWer.nazwa.Split('.');
                najwyzsza_wersja = oWer.nazwa;
                // If a part is missing or not a number, the exception stops the accumulation, and
                // the sum built up to that point is kept; "2.5.3" yields 2050300.
                try
                {
                    wn = (Convert.ToInt32(cWersja[0]) * 1000000);
                    wn += (Convert.ToInt32(cWersja[1]) * 10000);
                    wn += (Convert.ToInt32(cWersja[2]) * 100);
                    wn += (Convert.ToInt32(cWersja[3]));
                }
                catch
                {
                }
                string[] verName = null;
                verName = Application.ProductVersion.Split('.');
                try
                {
                    wi = (Convert.ToInt32(verName[0]) * 1000000);
                    wi += (Convert.ToInt32(verName[1]) * 10000);
                    wi += (Convert.ToInt32(verName[2]) * 100);
                    wi += (Convert.ToInt32(verName[3]));
                }
                catch
                {
                }
                // wv comes from the shared wersjaBazyDanych string and is packed the same way, so
                // it can be compared with wn.
                verName = mDanePodstawowe.wersjaBazyDanych.Split('.');
                int wv = 0;
                try
                {
                    wv = (Convert.ToInt32(verName[0]) * 1000000);
                    wv += (Convert.ToInt32(verName[1]) * 10000);
                    wv += (Convert.ToInt32(verName[2]) * 100);
                    wv += (Convert.ToInt32(verName[3]));
                }
                catch
                {
                }
                // The upgrade runs only when the number from cWer is lower than wv; equal or
                // higher values skip it entirely.
                if (wn < wv)
                {
                    //sprawdzanie wersji bazy danych
                    mDanePodstawowe.mDB.KompaktMDB();
                    if(mDanePodstawowe.mDB.Detect() == AccessFileType.Mdb)
                    {
                        mDanePodstawowe.mDB.ConvertMdbToAccdb();
                    }
                    mDanePodstawowe.mDB.MysqlBackup();
                    TworzenieBazy TB = new TworzenieBazy();
                    // Receives the unparsed cWer name rather than a packed number.
                    TB.SprawdzBaze(najwyzsza_wersja);
                }
            }
        }

        #endregion
	}
}
