/*
 * Keeps the program's process-wide state in static fields: edition and license flags, print and
 * fiscal-printer settings, JPK marker slot indices, accounting account numbers and KSeF access
 * data, most of which start() fills from the mParametry store. Around that state sit helpers: a
 * DPI scale for a window, a processor id lookup, a trial document limit that opens a WPF purchase
 * window, AES and Rijndael string encryption whose key and IVs come from the GetKey and GetIV
 * properties, a WinForms prompt dialog, and conversion between JPK marker arrays and comma lists.
 * Static initializers run top to bottom, so MF is computed before the name, link and footer built
 * from it. start() dereferences mParametry and branches on PRO, PROPLUS, LAN, modulWZ, Trial and
 * idUzytkownik as they stand when it is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using ZaldeVel.Operacje;

namespace ZaldeVel;

internal static class mDanePodstawowe
{
    /// <summary>
    /// Filled by start() from the "VatBezPodpisu" parameter on every run, whatever the edition.
    /// </summary>
    internal static bool VatBezPodpisu;

    /// <summary>
    /// Loaded by start() from the lowercase "szary" parameter without a presence check.
    /// </summary>
    internal static bool Szary;

    /// <summary>
    /// Loaded by start() from "zaplacono".
    /// </summary>
    internal static bool Zaplacono;

    /// <summary>
    /// Loaded by start() from "brutto"; BruttoZak below comes from "bruttozak" the same way.
    /// </summary>
    internal static bool Brutto;

    internal static bool BruttoZak;

    /// <summary>
    /// Odbiorca is read from "odbiorca" only when PRO is 1; Sprzedawca is read when PRO is 1 and
    /// forced to false otherwise.
    /// </summary>
    internal static bool Odbiorca;
    internal static bool Sprzedawca;

    /// <summary>
    /// Loaded by start() from "PodgladD" for every edition.
    /// </summary>
    internal static bool PodgladD;

    /// <summary>
    /// Read from "MetodaKasowa" only when PRO is above 0; start() forces it false otherwise.
    /// </summary>
    internal static bool MetodaKasowa;

    /// <summary>
    /// Loaded by start() from "przedrabatem".
    /// </summary>
    internal static bool PrzedRabatem;

    internal const string wersjaBazyDanych = "7.0.0.0";

    internal const bool beta = true;

    /// <summary>
    /// These three constants hold 0, 1 and 2, the same values MF takes from the product name.
    /// </summary>
    internal const int programZaldeVel = 0;

    internal const int programMegaFakturka = 1;

    internal const int programFakturyPro = 2;

    /// <summary>
    /// OknoKupFP uses its Handle as the owner of the WPF purchase window, so it has to be set
    /// before CzyJestZaDuzoDokumentow can reach that window.
    /// </summary>
    internal static MDIGlowna _MDI;

    /// <summary>
    /// start() reads every setting through it and writes some defaults back; it is used without a
    /// null check.
    /// </summary>
    internal static cParametry mParametry;

    /// <summary>
    /// SpawdzCzyKluczJestWlaczony writes LAN into its Items and saves it when it clears the
    /// license.
    /// </summary>
    internal static Settings oSettings;

    /// <summary>
    /// start() compares LAN with 0: with 0 the AutoDodajTowar, AutoSumujTowar and
    /// AutoOtworzDadajTowar flags are forced off. SpawdzCzyKluczJestWlaczony sets it to 0 together
    /// with PRO and PROPLUS.
    /// </summary>
    internal static int LAN;
    internal static int LiczbaLiter;

    /// <summary>
    /// start() tests PRO both as PRO == 1 (footer, defaults written back, print options, KSeF) and
    /// as PRO &gt; 0 (cash method, VAT sums, exchange rate, account numbers); 0 takes the
    /// forced-default paths.
    /// </summary>
    internal static int PRO;

    /// <summary>
    /// Above 0 lets start() load last-price display, finance, OSS and, together with LAN or
    /// modulWZ, the auto-add and WZ stock options; WlaczFinanse needs exactly 1.
    /// </summary>
    internal static int PROPLUS;

    /// <summary>
    /// Together with PROPLUS above 0, allows StanyZWZ to be loaded.
    /// </summary>
    internal static int modulWZ;

    internal static int modulCMR;

    /// <summary>
    /// CzyMaDostepDoKSeF returns true only when this equals exactly 1.
    /// </summary>
    internal static int modulKSeF = 0;

    internal static int MultiFirma;

    /// <summary>
    /// Win32 calls used by CalculateScaleFactor to read the effective DPI of the monitor a window
    /// is on.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern System.IntPtr MonitorFromWindow(System.IntPtr hwnd, uint dwFlags);

    [System.Runtime.InteropServices.DllImport("shcore.dll")]
    private static extern int GetDpiForMonitor(System.IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

    /// <summary>
    /// Returns the startup folder with the Program Files prefix swapped for the all-users profile
    /// folder, so files go under the shared data folder when the program runs from its install
    /// location: with PROGRAMFILES expanding to C:\Program Files and a startup path of C:\Program
    /// Files\App, the result is the ALLUSERSPROFILE value followed by \App. Any other location is
    /// returned unchanged. Contains and Replace compare case-sensitively.
    /// </summary>
    internal static string SciezkaDoPlikow()
    {
        if (System.Windows.Forms.Application.StartupPath.Contains(System.Environment.ExpandEnvironmentVariables("%PROGRAMFILES%")))
        {
            return System.Environment.ExpandEnvironmentVariables("%ALLUSERSPROFILE%") + System.Windows.Forms.Application.StartupPath.Replace(System.Environment.ExpandEnvironmentVariables("%PROGRAMFILES%"), "");
        }
        return System.Windows.Forms.Application.StartupPath;
    }

    /// <summary>
    /// Always the startup folder itself, unlike SciezkaDoPlikow, which may redirect it.
    /// </summary>
    internal static string SciezkaDoProgramu()
    {
        return System.Windows.Forms.Application.StartupPath;
    }


    /// <summary>
    /// True only when access data exists, KSeF is switched on, modulKSeF is 1 and at least one
    /// credential is usable: a non-empty certificate whose dataWaznosci lies at least one minute
    /// after now, or any non-empty token. A certificate expiring in 30 seconds with no token gives
    /// false; a token alone is enough whatever the certificate date.
    /// </summary>
    internal static bool CzyMaDostepDoKSeF()
    {
        if (dostepKsef != null && czyWlaczonyKSeF && modulKSeF == 1 && 
            ((!string.IsNullOrEmpty(dostepKsef.certyfikat) && dostepKsef.dataWaznosci >= System.DateTime.Now.AddMinutes(1.0)) || (!string.IsNullOrEmpty(dostepKsef.token))))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Static initializers run in text order, so MF must stay above NazwaProgramu, StronaWWW and
    /// Stopka_opis, which are built from it; placed below them, they would read MF as 0. MF is 1 or
    /// 2 for the two product names tested here and 0 for any other.
    /// </summary>
    internal static int MF = (System.Windows.Forms.Application.ProductName == "Mega Fakturka") ? 1 : ((System.Windows.Forms.Application.ProductName == "FakturyPro") ? 2 : 0);

    internal static string NazwaProgramu = ((MF == 1) ? "Mega Fakturka" : (((MF == 2) ? "FakturyPro" : "ZaldeVel")));

    internal static string StronaWWW = ((MF == 1) ? "product-one.example" : ((MF == 2) ? "product-two.example" : "vendor.example"));

    internal static int Miesieczny = 0;

    internal static ZaldeVel.Class.getLic DaneOLicencjiMc = null;

    /// <summary>
    /// start() and CzyJestZaDuzoDokumentow compare Trial with 0 and 1.
    /// </summary>
    internal static int Trial = 0;

    internal static int Trial2 = 0;

    internal static int TrialWZ = 0;

    internal static int TrialCMR = 0;

    internal static int TrialKSeF = 0;

    internal static int MySql = 0;

    internal static string MySql_Server = "";

    internal static string MySql_Server_Nazwa = "";

    internal static string MySql_User = "";

    internal static string MySql_NazwaBazy = "";

    internal static string MySql_Port = "";

    internal static string MySql_Pass = "";

    internal static bool MySql_Wlasny = false;

    /// <summary>
    /// Captured once when the class initializes; start() uses it to turn stored widths such as
    /// "12.5" into the current culture's form before Convert.ToSingle. A later culture change does
    /// not update it.
    /// </summary>
    internal static string Przecinek = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

    internal static string DomyslnyDokument = "FV";

    /// <summary>
    /// Default footer; start() replaces it with a licensed-to line when PRO is 1 and Trial is 0.
    /// </summary>
    internal static string Stopka_opis = "DRUK:  " + NazwaProgramu + " " + System.Windows.Forms.Application.ProductVersion + " - darmowy program do wystawiania faktur www." + StronaWWW;

    internal const int wersjaProgramu = 3;

    /// <summary>
    /// Default column widths for printouts; start() overrides each from the parameter of the same
    /// name when that parameter is non-empty.
    /// </summary>
    internal static float szLp = 8f;

    internal static float szWartosc = 20f;

    internal static float szPkwiu = 27f;

    internal static float szIlosc = 18f;

    internal static float szVat = 9f;

    internal static float szRabat = 20f;

    internal static float szJm = 12f;

    internal static float szData = 25f;

    internal static float szNip = 25f;

    /// <summary>
    /// Read from "KorygowanePozycje" only when PRO is 1.
    /// </summary>
    internal static bool KorygowanePozycje = false;

    internal static string LicFirma = null;

    internal static string licNIP = null;

    internal static string licUlica = null;

    internal static string licMiasto = null;

    internal static string licIlosc = null;

    /// <summary>
    /// SpawdzCzyKluczJestWlaczony queries the license data only when this differs from the empty
    /// string.
    /// </summary>
    internal static string licKlucz = null;

    /// <summary>
    /// Number of decimal places; start() reads it when PRO is 1, otherwise forces 2 and stores it,
    /// then builds Mask from it.
    /// </summary>
    internal static int Miejsc_po_przecinku;

    /// <summary>
    /// Loaded when PRO is 1; otherwise start() forces 0 and stores 0.
    /// </summary>
    internal static int Zaokraglenie_rabatu;

    internal static bool PrzecinkiNaWydruku;

    internal static bool PamietajWyszukiwanie;

    /// <summary>
    /// Defaults like these stay in force when the matching parameter is missing or empty.
    /// </summary>
    internal static bool BezOryginal = true;

    internal static bool KolowaniePrzeterminowane = true;

    internal static bool KolowanieTabeli = false;

    internal static cDB mDB = null;

    /// <summary>
    /// start() replaces this with the id of the company record loaded by cFirma.Odswiez.
    /// </summary>
    internal static int IDFirmy = 1;

    internal static string nipFirmy = "";

    internal static bool czyWykonywanaArchiwizacja = false;

    /// <summary>
    /// start() loads the fiscal printer fields from parameters whose names end in KasyFiskalnej,
    /// not DrukarkiFiskalnej; only AkceptacjaFormyPlatnosciDrukarkiFiskalnej is stored under its
    /// own name.
    /// </summary>
    internal static bool CzyFaktDrukarkiFiskalnej;

    internal static bool CzyPARDrukarkiFiskalnej;

    internal static string TypDrukarkiFiskalnej = "";

    internal static string PortDrukarkiFiskalnej = "";

    internal static int PolaczeniDrukarkiFiskalnej = 0;

    internal static string IPDrukarkiFiskalnej = "";

    internal static string PortIPDrukarkiFiskalnej = "";

    /// <summary>
    /// Kept as text; start() copies the stored "SzybkoscKasyFiskalnej" value as is.
    /// </summary>
    internal static string SzybkoscDrukarkiFiskalnej = "9600";

    internal static bool NrDokumentuDrukarkiFiskalnej = false;

    internal static bool AkceptacjaFormyPlatnosciDrukarkiFiskalnej = true;

    internal static bool SzufladaDrukarkiFiskalnej = false;

    internal static int OpoznienieDrukarkiFiskalnej = 0;

    internal static bool PlatnikWydruku = false;

    internal static bool PodatnikWydruk = false;

    internal static bool PodatnikWystawcaWydruk = false;

    internal static bool PlatnikOdbiorcaWydruku = false;

    internal static bool PokazujOstatnieCeny = false;

    internal static bool PokazujOstatnieCenyDlaKontrahenta = false;

    internal static bool DataDostawy = true;

    internal static bool ZwolnienieZVAT = false;

    /// <summary>
    /// Copied from the company record by start().
    /// </summary>
    internal static string PodstawaZwolnienia = null;

    internal static string Mask;

    /// <summary>
    /// start() reads per-user parameters (printer choice, version check, row colouring, auto-add,
    /// notes columns, totals table) with this id, so it must hold the intended user before start()
    /// runs.
    /// </summary>
    internal static int idUzytkownik = 0;

    internal static bool WyborDrukarki = true;

    internal static string nUzytkownik;

    internal static string pUzytkownik;

    internal static bool WlaczFinanse = true;

    internal static bool WlaczWTymPLN = true;

    internal static bool PokazMarze = true;

    /// <summary>
    /// Loaded from the lowercase "qrcode" parameter, and only when PRO is 1.
    /// </summary>
    internal static bool QRCode = false;

    /// <summary>
    /// With PRO above 0 a missing parameter turns this on; without PRO start() forces it off.
    /// </summary>
    internal static bool czyKursNBP = false;

    internal static bool czyKursAutomatycznieDoFaktury = false;

    internal static bool SprawdzanieNoweWersji = true;

    internal static bool TabelkaRazemSprzedaz = true;

    internal static bool AutomatycznieUL = true;

    internal static int RozmiarCzcionki = 10;

    internal static string Czcionka = "Arial";

    /// <summary>
    /// start() forces this and CzyArchiwizowac off when PRO is 0.
    /// </summary>
    internal static bool SumowanieVAT = false;

    internal static bool CzyArchiwizowac = true;

    internal static bool StanyZWZ = false;

    internal static bool dokumentyOSS = false;

    internal static int Serwer = 0;

    internal static int p_ADMIN = 1;

    internal static int p_SPRZEDAZ = 0;

    internal static int p_ZAKUPY = 0;

    internal static int p_KONTRAHENCI = 0;

    internal static int p_TOWARY = 0;

    internal static int p_FINANSE = 0;

    internal static int p_WZ = 0;

    internal static int p_CMR = 0;

    internal static int p_NOTY = 0;

    internal static int p_HANDLOWCY = 0;

    internal static int p_KLIMETROWKA = 0;

    internal static int p_PRZELEWY = 0;

    internal static int p_USTAWIENIA = 0;

    internal static int p_OFERTY = 0;

    internal static int p_JPK = 0;

    internal static int p_KSEF = 0;

    /// <summary>
    /// Slot positions in the JPK marker arrays used by Oznaczenie_jpk_vat_zapis and
    /// Oznaczenie_jpk_vat_odczyt. They run from 0 to 28 without gaps, so each value must stay
    /// distinct and below 29, the size of the array built on the read side, or indexing throws
    /// IndexOutOfRangeException.
    /// </summary>
    internal static int jpk_SW = 0;

    internal static int jpk_EE = 1;

    internal static int jpk_TP = 2;

    internal static int jpk_TT_WNT = 3;

    internal static int jpk_TT_D = 4;

    internal static int jpk_MR_T = 5;

    internal static int jpk_MR_UZ = 6;

    internal static int jpk_I_42 = 7;

    internal static int jpk_I_63 = 8;

    internal static int jpk_B_SPV = 9;

    internal static int jpk_B_SPV_DOSTAWA = 10;

    internal static int jpk_B_MPV_PROWIZJA = 11;

    internal static int jpk_MPP = 12;

    internal static int jpk_IMP = 13;

    internal static int jpk_GTU_01 = 14;

    internal static int jpk_GTU_02 = 15;

    internal static int jpk_GTU_03 = 16;

    internal static int jpk_GTU_04 = 17;

    internal static int jpk_GTU_05 = 18;

    internal static int jpk_GTU_06 = 19;

    internal static int jpk_GTU_07 = 20;

    internal static int jpk_GTU_08 = 21;

    internal static int jpk_GTU_09 = 22;

    internal static int jpk_GTU_10 = 23;

    internal static int jpk_GTU_11 = 24;

    internal static int jpk_GTU_12 = 25;

    internal static int jpk_GTU_13 = 26;

    internal static int jpk_WSTO_EE = 27;

    internal static int jpk_IED = 28;

    /// <summary>
    /// Read from storage only when PRO is 1; forced off otherwise.
    /// </summary>
    internal static bool GtuNaWydruku = true;

    /// <summary>
    /// These three flags are read per user only when PROPLUS and LAN are both above 0, else forced
    /// off.
    /// </summary>
    internal static bool AutoDodajTowar = false;

    internal static bool AutoSumujTowar = false;

    internal static bool AutoOtworzDadajTowar = false;

    internal static bool PodzielonaPlatnosc = false;

    /// <summary>
    /// With PRO above 0, a missing per-user value turns each notes flag on, replacing this false
    /// default; without PRO the defaults stay.
    /// </summary>
    internal static bool NotatkiNaLiscieTowary = false;

    internal static bool NotatkiNaLiscieKlienci = false;

    internal static bool NotatkiNaLiscieSprzedazy = false;

    internal static bool NotatkiNaLiscieZakupy = false;

    internal static bool NotatkiNaLiscieWZ = false;

    internal static bool WydrukParagonuImiennego = false;

    /// <summary>
    /// Default account numbers; start() replaces each with a non-empty stored value of the same
    /// name, but only when PRO is above 0.
    /// </summary>
    internal static string kontoFKKontrahentKrajowyWplata = "201-2-1-K";

    internal static string kontoFKKontrahentKrajowyWyplata = "202-2-1-K";

    internal static string kontoFKKontrahentZagranicznyWplata = "203-2-1-K";

    internal static string kontoFKKontrahentZagranicznyWyplata = "204-2-1-K";

    internal static string kontoFKVatNalezny = "221-1";

    internal static string kontoFKVatNaleznyKorekta = "221-3";

    internal static string kontoFKVatNaliczony = "221-2";

    internal static string kontoFKVatNaliczonyKorekta = "221-4";

    internal static string kontoFKSprzedaz = "731-2";

    internal static string kontoFKRozliczenieZakupu = "302-2-2";

    internal static bool CzyeFaktura = false;

    /// <summary>
    /// Settled in start(): a stored "CzyKSeF" wins; with nothing stored and PRO 1 it turns on once
    /// today reaches the date in start(); PRO 0 then forces it off unless MF is 2 with Trial other
    /// than 1.
    /// </summary>
    internal static bool czyWlaczonyKSeF = false;

    /// <summary>
    /// start() takes a stored value as is when PRO is 1; other editions map a stored 0 to 1.
    /// </summary>
    internal static int SrodowiskoKSeF = 1;


    /// <summary>
    /// Read by CzyMaDostepDoKSeF; null means no KSeF access.
    /// </summary>
    internal static ZaldeVel.Class.cDostepKsef dostepKsef = null;

    /// <summary>
    /// Key bytes come from ASCII, which turns any non-ASCII character into '?', while the IV bytes
    /// below come from UTF-8, where such a character takes several bytes; the resulting lengths
    /// must suit AES when these arrays serve as key and IV.
    /// </summary>
    internal static byte[] Apitask_key = System.Text.Encoding.ASCII.GetBytes(ZaldeVel.Properties.Resources.Apitask_key);

    internal static byte[] Apitask_iv = System.Text.Encoding.UTF8.GetBytes(ZaldeVel.Properties.Resources.Apitask_iv);

    internal static byte[] logowanie_key = System.Text.Encoding.ASCII.GetBytes(ZaldeVel.Properties.Resources.logowanie_key);

    internal static byte[] logowanie_iv = System.Text.Encoding.UTF8.GetBytes(ZaldeVel.Properties.Resources.logowanie_iv);

    internal static string B2Map = ZaldeVel.Properties.Resources.B2Map;

    internal static string B23Map = ZaldeVel.Properties.Resources.B23Map;

    internal static string B3Map = ZaldeVel.Properties.Resources.B3Map;

    /// <summary>
    /// Each array below splits the string declared just above it on commas; the string must stay
    /// declared first, or the initializer calls Split on null and the class fails to initialize.
    /// </summary>
    internal static string kontrolnas = ZaldeVel.Properties.Resources.kontrolnas;

    internal static readonly string[] kontrolna = kontrolnas.Split(',');

    internal static string kontrolnas2 = ZaldeVel.Properties.Resources.kontrolnas2;

    internal static readonly string[] kontrolna2 = kontrolnas2.Split(',');

    internal static string kontrolnamods = ZaldeVel.Properties.Resources.kontrolnamods;

    internal static readonly string[] kontrolnamod = kontrolnamods.Split(',');

    internal static string kontrolnamods2 = ZaldeVel.Properties.Resources.kontrolnamods2;

    internal static readonly string[] kontrolnamod2 = kontrolnamods2.Split(',');

    internal static System.Security.Cryptography.SymmetricAlgorithm mCryptProv = null;

    /// <summary>
    /// Index 0 is "pl"; from index 1 each language code is followed by its "-pl" form, e.g. "de" at
    /// 3 and "de-pl" at 4.
    /// </summary>
    internal static LangSettings[] lang_xml = new LangSettings[11]
    {
        new LangSettings("pl"),
        new LangSettings("en"),
        new LangSettings("en-pl"),
        new LangSettings("de"),
        new LangSettings("de-pl"),
        new LangSettings("fr"),
        new LangSettings("fr-pl"),
        new LangSettings("ru"),
        new LangSettings("ru-pl"),
        new LangSettings("it"),
        new LangSettings("it-pl")
    };

    /// <summary>
    /// Returns the window's scale relative to 96 DPI: first the monitor's effective DPI through
    /// MonitorFromWindow and GetDpiForMonitor, then Graphics.DpiX; 144 DPI gives 1.5 and 120 DPI
    /// gives 1.25. A zero handle or any exception yields 1.0, so an exception inside the DPI calls,
    /// such as a system without shcore.dll, returns 1.0 rather than reaching the Graphics path.
    /// </summary>
    internal static float CalculateScaleFactor(System.Windows.Forms.IWin32Window window)
    {
        try
        {
            // A zero handle has no monitor or device context to measure, so the neutral 1.0 is
            // returned.
            if (window.Handle == IntPtr.Zero)
                return 1.0f;

            // 2. metoda: GetDpiForMonitor (Windows 8.1+)
            IntPtr hMonitor = MonitorFromWindow(window.Handle, 2); // MONITOR_DEFAULTTONEAREST
            if (hMonitor != IntPtr.Zero)
            {
                uint dpiX = 0, dpiY = 0;
                // GetDpiForMonitor returns an HRESULT; only 0 (S_OK) means dpiX and dpiY were
                // filled. Only the horizontal value is used.
                if (GetDpiForMonitor(hMonitor, 0, out dpiX, out dpiY) == 0) // MDT_EFFECTIVE_DPI
                {
                    return dpiX / 96.0f;
                }
            }

            // 3. Awaryjna metoda - Graphics.FromHwnd
            using (Graphics graphics = Graphics.FromHwnd(window.Handle))
            {
                const float standardDpi = 96.0f;
                return graphics.DpiX / standardDpi;
            }
        }
        catch
        {
            return 1.0f; // Domyślne powiększenie
        }
    }

    /// <summary>
    /// Returns the ProcessorId of the first Win32_Processor instance WMI lists, or an empty string
    /// when it lists none. Any exception, including a null ProcessorId value whose ToString then
    /// throws NullReferenceException, falls back to the machine name instead.
    /// </summary>
    internal static string GetProcesorSerialNumber()
    {
        try
        {
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            string serialnumber = string.Empty;

            foreach (ManagementObject mo in moc)
            {
                // True on the first pass because serialnumber starts empty; with the break, only
                // the first processor is ever read.
                if ((string.IsNullOrEmpty(serialnumber)))
                {
                    serialnumber = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
            }

            return serialnumber;
        }
        catch
        {
            return System.Environment.MachineName;
        }
    }

    /// <summary>
    /// Limits only the MF 2 edition in trial with no trial days left: when 5 or more documents
    /// already exist for id in the month of data, the purchase window is shown and true returned;
    /// with 4 the call returns false. The &amp;&amp; chain stops early, so the remaining-days and
    /// document-count queries run only when the earlier tests pass.
    /// </summary>
    internal static bool CzyJestZaDuzoDokumentow(int id, System.DateTime data)
    {
        cDok cDok = new cDok();
        if (MF == 2 && Trial == 1 && ZaldeVel.Class.cTrial.PozostaloDni() <= 0 && cDok.IleDokumentowWDanymMiesiacu(id, data) >= 5)
        {
            OknoKupFP();
            return true;
        }

        return false;
    }

    /// <summary>
    /// The WPF purchase window of CzyJestZaDuzoDokumentow, kept apart so that the check runs
    /// without WPF (Mono has none) while under the limit.
    /// </summary>
    private static void OknoKupFP()
    {
        fKupFPWPF fKupFPWPF = new fKupFPWPF();
        WindowInteropHelper windowInteropHelper = new(fKupFPWPF);
        // The WinForms main window's handle becomes the owner, which keeps the WPF window above
        // it.
        windowInteropHelper.Owner = _MDI.Handle;
        // Lets the WPF window receive keyboard messages correctly while the WinForms message loop
        // drives the program.
        ElementHost.EnableModelessKeyboardInterop(fKupFPWPF);
        // Modal: CzyJestZaDuzoDokumentow returns true only after this window closes.
        fKupFPWPF.ShowDialog();
    }

    /// <summary>
    /// Encrypts text with AES using the 32-byte GetKey (AES-256) and the 16-byte GetIV_16, writing
    /// it as UTF-8 through a StreamWriter; the default CBC mode with PKCS7 padding rounds output up
    /// to whole 16-byte blocks, so 5 ASCII characters give 16 bytes and 16 give 32.
    /// DecryptStringFromBytes_Aes uses the same key and IV to reverse it. Null or empty input
    /// throws ArgumentNullException.
    /// </summary>
    internal static byte[] EncryptStringToBytes_Aes(string plainText)
    {
        if (plainText == null || plainText.Length <= 0)
            throw new System.ArgumentNullException("plainText");
        byte[] result;
        using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
        {
            aes.Key = GetKey;
            aes.IV = GetIV_16;

            // Create an encryptor to perform the stream transform.
            System.Security.Cryptography.ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

            // Create the streams used for encryption.
            using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream())
            {
                using (System.Security.Cryptography.CryptoStream csEncrypt = new System.Security.Cryptography.CryptoStream(msEncrypt, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    using (System.IO.StreamWriter swEncrypt = new System.IO.StreamWriter(csEncrypt))
                    {
                        //Write all data to the stream.
                        swEncrypt.Write(plainText);
                    }
                    // Read only after the StreamWriter is disposed, which disposes the
                    // CryptoStream and writes the final padded block; an earlier read would miss
                    // that block.
                    result = msEncrypt.ToArray();
                }
            }
        }
        // Return the encrypted bytes from the memory stream.
        return result;
    }

    //Method For Decrypt
    internal static string DecryptStringFromBytes_Aes(byte[] cipherText)
    {
        // Mirrors EncryptStringToBytes_Aes with the same key and IV. Null or empty input throws,
        // but any decryption error, such as a wrong key, damaged bytes or bad padding, is
        // swallowed and null is returned, so callers must check for null.
        if (cipherText == null || cipherText.Length <= 0)
            throw new System.ArgumentNullException("cipherText");
        string plaintext = null;
        try
        {
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = GetKey;
                aes.IV = GetIV_16;

                // Create a decryptor to perform the stream transform.
                System.Security.Cryptography.ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                // Create the streams used for decryption.
                using (System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream(cipherText))
                {
                    using (System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                    {
                        using (System.IO.StreamReader srDecrypt = new System.IO.StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }
        catch
        {
        }
        return plaintext;
    }

    /// <summary>
    /// Rounds to two decimal places through the "0.00" format and parses the text back, both in the
    /// current culture: 2.341 becomes 2.34 and 1.999 becomes 2.00, so values are rounded rather
    /// than cut off.
    /// </summary>
    internal static decimal Floor2(decimal dec)
    {
        return System.Convert.ToDecimal(dec.ToString("0.00"));
    }

    /// <summary>
    /// Convert.ToChar throws FormatException unless the string has exactly one character, and
    /// ArgumentNullException for null; the char overload does the rest.
    /// </summary>
    internal static int Asc(string c)
    {
        return Asc(System.Convert.ToChar(c));
    }

    /// <summary>
    /// Returns the char code for values below 128, e.g. 'A' gives 65. Higher chars are encoded with
    /// Encoding.Default: one resulting byte is returned as is; for two bytes the first is shifted
    /// left by 16 and OR-ed with the second. An encoding needing more than two bytes makes GetBytes
    /// throw ArgumentException, since the buffer holds only two.
    /// </summary>
    internal static int Asc(char c)
    {
        int num = c;
        if (num >= 128)
        {
            byte[] bytes = new byte[2];
            if (System.Text.Encoding.Default.GetBytes(new char[1] { c }, 0, 1, bytes, 0) == 1)
            {
                return bytes[0];
            }

            return num = bytes[0] << 16 | bytes[1];
        }

        return num;
    }

    /// <summary>
    /// Decrypts a Base64 AES-CBC string with the given key and IV and returns the UTF-8 text; a
    /// null text is handled as empty. Failures inside the try, such as bad Base64, a wrong key or
    /// bad padding, give an empty string.
    /// </summary>
    internal static string DecryptSSL(string text, byte[] key, byte[] iv)
    {
        if (text == null)
        {
            text = "";
        }
        System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create();
        aesAlg.Mode = System.Security.Cryptography.CipherMode.CBC;
        // Key and IV are assigned outside the try, so a key or IV of invalid length throws from
        // these setters to the caller instead of yielding an empty string.
        aesAlg.Key = key;
        aesAlg.IV = iv;

        MemoryStream ms = new MemoryStream();

        System.Security.Cryptography.ICryptoTransform decryptor = aesAlg.CreateDecryptor();

        // Create crypto stream    
        System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, decryptor, System.Security.Cryptography.CryptoStreamMode.Write);
        string decryptedString = string.Empty;

        try
        {
            // Malformed Base64 throws FormatException here, which the empty catch absorbs, leaving
            // decryptedString empty.
            byte[] txtByteData = System.Convert.FromBase64String(text);
            // Read encrypted bytes from encrypted stream and write to plain stream.    
            cs.Write(txtByteData, 0, txtByteData.Length);
            // Completes the last block and strips the padding; without it the tail of the
            // plaintext stays inside the CryptoStream.
            cs.FlushFinalBlock();

            // Convert plain stream data into a string      
            var buff = ms.ToArray();
            decryptedString = Encoding.UTF8.GetString(buff, 0, buff.Length);
        }
        catch
        {
        }
        finally
        {
            // close crypto stream     
            try
            {
                // Errors from closing either stream are ignored, so once key and IV are accepted
                // the method always returns decryptedString.
                ms.Close();
                cs.Close();
            }
            catch
            {
            }
        }
        return decryptedString;
    }

    /// <summary>
    /// Extension method: encodes the text as UTF-8 and returns it as Base64, e.g. "Ab" becomes
    /// "QWI="; a null string throws ArgumentNullException from GetBytes.
    /// </summary>
    internal static string Base64Encode(this string plainText)
    {
        var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
        return System.Convert.ToBase64String(plainTextBytes);
    }

    /// <summary>
    /// Inverse of DecryptSSL: UTF-8 bytes are AES-CBC encrypted with PKCS7 padding and returned as
    /// Base64, so 10 bytes of text become 16 cipher bytes and 24 Base64 characters, and 16 bytes
    /// become 32 and 44. Any failure, including a wrong key or IV length or null input, returns an
    /// empty string.
    /// </summary>
    internal static string EncryptSSL(string dane, byte[] key, byte[] iv)
    {
        try
        {
            System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create();
            aesAlg.Mode = System.Security.Cryptography.CipherMode.CBC;
            aesAlg.Key = key;
            aesAlg.IV = iv;

            MemoryStream output = new MemoryStream();
            System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(output, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

            byte[] encryptedData = System.Text.Encoding.UTF8.GetBytes(dane);

            cs.Write(encryptedData, 0, encryptedData.Length);
            // Must run before output.ToArray, or the padded final block is not yet in output.
            cs.FlushFinalBlock();

            byte[] encryptedDataBuffer = output.ToArray();
            output.Close();
            cs.Close();

            return System.Convert.ToBase64String(encryptedDataBuffer, 0, encryptedDataBuffer.Length);
        }
        catch
        {
            return "";
        }
    }

    #region klucze do szyfrowania i odszyfrowywania

    // AES 128, 192, lub 256 
    // AES 128 = 16; 
    // AES 192 = 24; 
    // AES 256 = 32; 
    internal static byte[] GetIV_16
    {
        // Builds the 16-byte IV for EncryptStringToBytes_Aes and DecryptStringFromBytes_Aes from
        // GetKeyString: at most 15 characters are copied, one byte each, so the last byte always
        // stays 0 and a shorter string leaves the rest 0; 10 characters fill bytes 0 to 9.
        // Convert.ToByte throws OverflowException for a character above 255. Every read returns a
        // new array.
        get
        {
            string GetKeyString = null;
            GetKeyString = "<IV_PLACEHOLDER>";
            // Sixteen bytes is the AES block size, which the IV length must match.
            int MaxKeySize_16 = 15;
            byte[] bytGetKey_16 = new byte[MaxKeySize_16 + 1];
            if (GetKeyString.Length < 1)
            {
                return bytGetKey_16;
            }

            int I = 0;
            int KeyLength_16 = GetKeyString.Length;
            if (KeyLength_16 > MaxKeySize_16)
                KeyLength_16 = MaxKeySize_16;

            for (I = 0; I <= KeyLength_16 - 1; I++)
            {
                bytGetKey_16[I] = System.Convert.ToByte(GetKeyString[I]);
            }

            return bytGetKey_16;
        }
    }

    internal static byte[] GetIV
    {
        // Same scheme as GetIV_16 but 32 bytes with at most 31 characters copied, matching the
        // 256-bit block size DecryptSHA1 sets; a 40-character string is cut to 31 and byte 31
        // stays 0.
        get
        {
            string GetKeyString = null;
            GetKeyString = "<IV_PLACEHOLDER>";

            int MaxKeySize = 31;
            byte[] bytGetKey = new byte[MaxKeySize + 1];

            if (GetKeyString.Length < 1)
            {
                return bytGetKey;
            }

            int I = 0;
            int KeyLength = GetKeyString.Length;
            if (KeyLength > MaxKeySize)
                KeyLength = MaxKeySize;

            for (I = 0; I <= KeyLength - 1; I++)
            {
                bytGetKey[I] = System.Convert.ToByte(GetKeyString[I]);
            }

            return bytGetKey;
        }
    }

    internal static byte[] GetKey
    {
        // Builds the 32-byte key, which selects AES-256 in EncryptStringToBytes_Aes and
        // DecryptStringFromBytes_Aes and a 256-bit key in DecryptSHA1. At most 31 characters are
        // copied one byte each, so byte 31 is always 0 and a shorter string leaves the tail 0.
        // Each read returns a new array, so callers may change it freely.
        get
        {
            string GetKeyString = null;
            GetKeyString = "<KEY_PLACEHOLDER>";

            int MaxKeySize = 31;
            byte[] bytGetKey = new byte[MaxKeySize + 1];
            int I = 0;
            if (GetKeyString.Length < 1)
            {
                return bytGetKey;
            }

            int KeyLength = GetKeyString.Length;
            if (KeyLength > MaxKeySize)
                KeyLength = MaxKeySize;

            for (I = 0; I <= KeyLength - 1; I++)
            {
                bytGetKey[I] = System.Convert.ToByte(GetKeyString[I]);
            }

            return bytGetKey;
        }
    }

    #endregion

    /// <summary>
    /// Asks readApiTask.GetLicencjaZaldeVel for data on licKlucz. If the answer is non-empty while
    /// NetworkInterface reports no network, and it is not one of the codes 404, 500, 502, 503 or
    /// 504, PRO, PROPLUS and LAN become 0, LAN is saved to oSettings and lic.txt under
    /// SciezkaDoPlikow is deleted. Every other outcome, an empty answer included, runs
    /// cDostep.SprawdzDostep and then SerwerMySql.
    /// </summary>
    internal static void SpawdzCzyKluczJestWlaczony()
    {
        if (licKlucz != "")
        {
            readApiTask readApiTask = new() { klucz = licKlucz };
            string data = readApiTask.GetLicencjaZaldeVel();

            var mbox = NetworkInterface.GetIsNetworkAvailable();
            if (data != "" && mbox == false)
            {
                if (!(data == "404" || data == "500" || data == "502" || data == "503" || data == "504"))
                {
                    PRO = 0;
                    PROPLUS = 0;
                    LAN = 0;
                    oSettings.Items["LAN"] = LAN;
                    oSettings.SaveWriter();
                    try
                    {
                        // A failed delete is ignored; the zeroed license fields and saved LAN stay
                        // in effect.
                        System.IO.File.Delete(SciezkaDoPlikow() + "/lic.txt");
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                ZaldeVel.Class.cDostep.SprawdzDostep();
                ZaldeVel.Class.cDostep.SerwerMySql();
            }
        }
    }

    /// <summary>
    /// Decrypts Base64 input with Rijndael set to 256-bit blocks and a 256-bit key, using GetKey
    /// and the 32-byte GetIV; that block size differs from AES's 128 bits, so this data cannot be
    /// read by the AES methods. Any failure, including bad Base64, returns null.
    /// </summary>
    internal static string DecryptSHA1(string input)
    {
        System.Security.Cryptography.RijndaelManaged RijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
        try
        {
            // BlockSize has to be 256 before CreateDecryptor, because the 32-byte GetIV must match
            // the block length; KeySize 256 matches the 32-byte GetKey.
            RijndaelCipher.BlockSize = 256;
            RijndaelCipher.KeySize = 256;

            System.Security.Cryptography.ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(GetKey, GetIV);

            System.IO.Stream CipherStream = new MemoryStream(System.Convert.FromBase64String(input));

            var CryptoStream = new System.Security.Cryptography.CryptoStream(CipherStream, Decryptor, System.Security.Cryptography.CryptoStreamMode.Read);

            // ReadToEnd drains the CryptoStream, which strips the padding at the end, and the
            // reader decodes the bytes as text.
            var StringDecrypted = new StreamReader(CryptoStream).ReadToEnd();
            CipherStream.Close();
            return StringDecrypted;
        }
        catch
        {
        }

        return null;
    }

    #region okna

    /// <summary>
    /// Builds and shows a modal WinForms prompt and returns its DialogResult. A non-null value adds
    /// a text box prefilled with it; after the dialog closes, value receives the box text whichever
    /// button was pressed, so a null value comes back as an empty string. button1 returns OK,
    /// button2 Cancel and an optional button3 Yes.
    /// </summary>
    internal static System.Windows.Forms.DialogResult DialogBox(string title, string promptText, ref string value, string button1 = "OK", string button2 = "Cancel", string button3 = null)
    {
        // X of the first button: 228 for two buttons, 147 for three. Buttons are 75 wide at
        // 81-pixel steps, so the last right edge is 384 either way (228+81+75 or 147+162+75), in
        // line with the text box's right edge at 12+372.
        int posX = 228;

        System.Windows.Forms.Form form = new()
        {
            Text = title
        };
        System.Windows.Forms.Label label = new();
        System.Windows.Forms.TextBox textBox = new();
        System.Windows.Forms.Button buttonOk = new();
        System.Windows.Forms.Button buttonCancel = new();
        System.Windows.Forms.Button buttonOferta = new();

        if (button3 == null)
        {
            buttonOferta.Visible = false;
            buttonOferta.Enabled = false;
        }
        else
        {
            posX = 147;
        }

        label.Text = promptText;
        label.SetBounds(9, 20, 372, 13);
        label.Font = new("Segoe UI", 10);
        if (value != null)
        {
            textBox.Text = value;
            textBox.SetBounds(12, 36, 372, 20);
            textBox.Anchor |= AnchorStyles.Right;
        }

        buttonOk.Text = button1;
        buttonCancel.Text = button2;
        buttonOferta.Text = button3 ?? "";
        buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonOferta.DialogResult = System.Windows.Forms.DialogResult.Yes;
        buttonOk.SetBounds(posX, 72, 75, 23);
        buttonCancel.SetBounds(posX + 81, 72, 75, 23);
        buttonOferta.SetBounds(posX + 162, 72, 75, 23);

        label.AutoSize = true;
        buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonOferta.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;


        // Starting client area: the 384-pixel right edge of the controls plus a 12-pixel margin
        // gives 396.
        form.ClientSize = new Size(396, 107);

        // Label, OK and Cancel are always placed; the third button and the text box are added only
        // when requested, so unused controls never appear on the form.
        form.Controls.AddRange(new System.Windows.Forms.Control[] { label, buttonOk, buttonCancel });
        if (button3 != null)
            form.Controls.Add(buttonOferta);

        if (value != null)
            form.Controls.Add(textBox);

        // Width becomes the label's right edge plus 10, but at least 300: a label ending at 250
        // gives 300, one ending at 450 gives 460. The right-anchored buttons and text box follow
        // the new right edge.
        form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.StartPosition = FormStartPosition.CenterScreen;
        form.MinimizeBox = false;
        form.MaximizeBox = false;

        // Enter presses OK and Escape presses Cancel.
        form.AcceptButton = buttonOk;
        form.CancelButton = buttonCancel;

        // Blocks until a button or the close box ends the dialog; the close box returns Cancel.
        System.Windows.Forms.DialogResult dialogResult = form.ShowDialog();
        value = textBox.Text;
        return dialogResult;
    }

    #endregion
    #region jpk

    /// <summary>
    /// Turns a marker array into a comma list, in slot order, of the codes whose slot holds "1";
    /// any other value, null included, is skipped. "1" at jpk_SW and jpk_GTU_01 gives "SW,GTU_01";
    /// no set slot gives "". The array needs at least 29 entries, up to jpk_IED, or indexing
    /// throws.
    /// </summary>
    internal static string Oznaczenie_jpk_vat_zapis(string[] aOznaczenie_jpk_vat)
    {
        string sOzn = "";
        if (aOznaczenie_jpk_vat[jpk_SW] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "SW");
        if (aOznaczenie_jpk_vat[jpk_EE] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "EE");
        if (aOznaczenie_jpk_vat[jpk_TP] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "TP");
        if (aOznaczenie_jpk_vat[jpk_TT_WNT] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "TT_WNT");
        if (aOznaczenie_jpk_vat[jpk_TT_D] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "TT_D");
        if (aOznaczenie_jpk_vat[jpk_MR_T] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "MR_T");
        if (aOznaczenie_jpk_vat[jpk_MR_UZ] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "MR_UZ");
        if (aOznaczenie_jpk_vat[jpk_I_42] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "I_42");
        if (aOznaczenie_jpk_vat[jpk_I_63] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "I_63");
        if (aOznaczenie_jpk_vat[jpk_B_SPV] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "B_SPV");
        if (aOznaczenie_jpk_vat[jpk_B_SPV_DOSTAWA] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "B_SPV_DOSTAWA");
        if (aOznaczenie_jpk_vat[jpk_B_MPV_PROWIZJA] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "B_MPV_PROWIZJA");
        if (aOznaczenie_jpk_vat[jpk_MPP] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "MPP");
        if (aOznaczenie_jpk_vat[jpk_IMP] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "IMP");
        if (aOznaczenie_jpk_vat[jpk_GTU_01] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_01");
        if (aOznaczenie_jpk_vat[jpk_GTU_02] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_02");
        if (aOznaczenie_jpk_vat[jpk_GTU_03] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_03");
        if (aOznaczenie_jpk_vat[jpk_GTU_04] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_04");
        if (aOznaczenie_jpk_vat[jpk_GTU_05] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_05");
        if (aOznaczenie_jpk_vat[jpk_GTU_06] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_06");
        if (aOznaczenie_jpk_vat[jpk_GTU_07] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_07");
        if (aOznaczenie_jpk_vat[jpk_GTU_08] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_08");
        if (aOznaczenie_jpk_vat[jpk_GTU_09] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_09");
        if (aOznaczenie_jpk_vat[jpk_GTU_10] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_10");
        if (aOznaczenie_jpk_vat[jpk_GTU_11] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_11");
        if (aOznaczenie_jpk_vat[jpk_GTU_12] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_12");
        if (aOznaczenie_jpk_vat[jpk_GTU_13] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "GTU_13");
        if (aOznaczenie_jpk_vat[jpk_WSTO_EE] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "WSTO_EE");
        if (aOznaczenie_jpk_vat[jpk_IED] == "1")
            sOzn = sOzn + ((sOzn != "" ? "," : "") + "IED");
        return sOzn;
    }

    /// <summary>
    /// Parses a comma list into a 29-element array with "1" at each recognised code's slot; all
    /// other slots stay null, not "0". Tokens must match exactly, so unknown codes, surrounding
    /// spaces or other letter case are ignored: "SW, EE" sets only jpk_SW. Repeated codes set the
    /// same slot again. An empty string gives all nulls; null input throws from Split.
    /// </summary>
    internal static string[] Oznaczenie_jpk_vat_odczyt(string mOznaczenie_jpk_vat)
    {
        string[] tOznaczenie = mOznaczenie_jpk_vat.Split(',');
        // 29 slots cover indices 0 to 28, up to jpk_IED; a new code needs a larger array here and
        // an index below its size.
        string[] aRetVal = new string[29];

        foreach (string tmp in tOznaczenie)
        {
            if (tmp == "SW")
                aRetVal[jpk_SW] = "1";
            if (tmp == "EE")
                aRetVal[jpk_EE] = "1";
            if (tmp == "TP")
                aRetVal[jpk_TP] = "1";
            if (tmp == "TT_WNT")
                aRetVal[jpk_TT_WNT] = "1";
            if (tmp == "TT_D")
                aRetVal[jpk_TT_D] = "1";
            if (tmp == "MR_T")
                aRetVal[jpk_MR_T] = "1";
            if (tmp == "MR_UZ")
                aRetVal[jpk_MR_UZ] = "1";
            if (tmp == "I_42")
                aRetVal[jpk_I_42] = "1";
            if (tmp == "I_63")
                aRetVal[jpk_I_63] = "1";
            if (tmp == "B_SPV")
                aRetVal[jpk_B_SPV] = "1";
            if (tmp == "B_SPV_DOSTAWA")
                aRetVal[jpk_B_SPV_DOSTAWA] = "1";
            if (tmp == "B_MPV_PROWIZJA")
                aRetVal[jpk_B_MPV_PROWIZJA] = "1";
            if (tmp == "MPP")
                aRetVal[jpk_MPP] = "1";
            if (tmp == "IMP")
                aRetVal[jpk_IMP] = "1";
            if (tmp == "GTU_01")
                aRetVal[jpk_GTU_01] = "1";
            if (tmp == "GTU_02")
                aRetVal[jpk_GTU_02] = "1";
            if (tmp == "GTU_03")
                aRetVal[jpk_GTU_03] = "1";
            if (tmp == "GTU_04")
                aRetVal[jpk_GTU_04] = "1";
            if (tmp == "GTU_05")
                aRetVal[jpk_GTU_05] = "1";
            if (tmp == "GTU_06")
                aRetVal[jpk_GTU_06] = "1";
            if (tmp == "GTU_07")
                aRetVal[jpk_GTU_07] = "1";
            if (tmp == "GTU_08")
                aRetVal[jpk_GTU_08] = "1";
            if (tmp == "GTU_09")
                aRetVal[jpk_GTU_09] = "1";
            if (tmp == "GTU_10")
                aRetVal[jpk_GTU_10] = "1";
            if (tmp == "GTU_11")
                aRetVal[jpk_GTU_11] = "1";
            if (tmp == "GTU_12")
                aRetVal[jpk_GTU_12] = "1";
            if (tmp == "GTU_13")
                aRetVal[jpk_GTU_13] = "1";
            if (tmp == "WSTO_EE")
                aRetVal[jpk_WSTO_EE] = "1";
            if (tmp == "IED")
                aRetVal[jpk_IED] = "1";
        }
        return aRetVal;
    }

    #endregion
    #region inicjowanie
    /// <summary>
    /// Loads the settings into the static fields: company data first, then each option from
    /// mParametry. Most options are taken only when the stored value is non-empty, otherwise the
    /// field keeps its current value; edition checks on PRO, PROPLUS, LAN and modulWZ force
    /// features off for lower editions. A few defaults are written back to storage, and per-user
    /// options are read with idUzytkownik.
    /// </summary>
    internal static void start()
    {
        cFirma cFirma = new();
        // Odswiez has to run before id and nip are copied, so they come from the loaded company
        // record.
        cFirma.Odswiez();
        IDFirmy = cFirma.id;
        nipFirmy = cFirma.nip;

        try
        {
            // Any value Convert.ToBoolean can't convert leaves ZwolnienieZVAT false instead of
            // stopping start().
            ZwolnienieZVAT = Convert.ToBoolean(cFirma.zwolnieVat);
        }
        catch
        {
            ZwolnienieZVAT = false;
        }
        PodstawaZwolnienia = cFirma.podstawaZwolnienia;

        // The two inner branches build the same licensed-to footer and together cover every MF
        // value, so the footer changes whenever PRO is 1 and Trial is 0.
        if (PRO == 1)
        {
            if (MF != 2 && Trial == 0)
            {
                Stopka_opis = "DRUK: " + NazwaProgramu + " " + System.Windows.Forms.Application.ProductVersion + ", licencja dla: " + LicFirma;
            }

            if (MF == 2 && Trial == 0)
            {
                Stopka_opis = "DRUK: " + NazwaProgramu + " " + System.Windows.Forms.Application.ProductVersion + ", licencja dla: " + LicFirma;
            }
        }


        // Reset first so every edition without PRO ends with it false; only the PRO branch reads
        // the stored value.
        PrzecinkiNaWydruku = false;

        VatBezPodpisu = mParametry.CzyJestLogiczna("VatBezPodpisu");

        if (PRO == 1)
        {
            Sprzedawca = mParametry.CzyJestLogiczna("Sprzedawca");
            // In the PRO branch a missing DomyslnyDokument, Miejsc_po_przecinku,
            // Zaokraglenie_rabatu or PamietajWyszukiwanie is set to its default and written back,
            // so later runs find a stored value.
            if (!string.IsNullOrEmpty(mParametry.CzyJest("DomyslnyDokument")))
            {
                DomyslnyDokument = mParametry.CzyJest("DomyslnyDokument");
            }
            else
            {
                DomyslnyDokument = "FV";
                mParametry.Zapisz("DomyslnyDokument", DomyslnyDokument);
            }
            if (!string.IsNullOrEmpty(mParametry.CzyJest("Miejsc_po_przecinku")))
            {
                Miejsc_po_przecinku = mParametry.CzyJestCalkowita("Miejsc_po_przecinku");
            }
            else
            {
                Miejsc_po_przecinku = 2;
                mParametry.Zapisz("Miejsc_po_przecinku", Miejsc_po_przecinku);
            }
            PrzecinkiNaWydruku = mParametry.CzyJestLogiczna("PrzecinkiNaWydruku");
            if (!string.IsNullOrEmpty(mParametry.CzyJest("Zaokraglenie_rabatu")))
            {
                Zaokraglenie_rabatu = mParametry.CzyJestCalkowita("Zaokraglenie_rabatu");
            }
            else
            {
                Zaokraglenie_rabatu = 0;
                mParametry.Zapisz("Zaokraglenie_rabatu", Zaokraglenie_rabatu);
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("PamietajWyszukiwanie")))
            {
                PamietajWyszukiwanie = mParametry.CzyJestLogiczna("PamietajWyszukiwanie");
            }
            else
            {
                PamietajWyszukiwanie = false;
                mParametry.Zapisz("PamietajWyszukiwanie", PamietajWyszukiwanie);
            }
        }
        else
        {
            // Without PRO these values are forced and stored on every start, replacing whatever a
            // PRO run saved.
            Sprzedawca = false;
            Miejsc_po_przecinku = 2;
            mParametry.Zapisz("Miejsc_po_przecinku", Miejsc_po_przecinku);
            Zaokraglenie_rabatu = 0;
            mParametry.Zapisz("Zaokraglenie_rabatu", Zaokraglenie_rabatu);
            PamietajWyszukiwanie = false;
            mParametry.Zapisz("PamietajWyszukiwanie", PamietajWyszukiwanie);
        }

        Mask = "0.";
        int li = 0;
        // The loop runs Miejsc_po_przecinku times, so 3 places give "0.000".
        for (li = 1; li <= Miejsc_po_przecinku; li++)
        {
            Mask = Mask + "0";
        }

        PodgladD = mParametry.CzyJestLogiczna("PodgladD");
        if (PRO > 0)
        {
            MetodaKasowa = mParametry.CzyJestLogiczna("MetodaKasowa");
        }
        else
        {
            MetodaKasowa = false;
        }

        // Read for idUzytkownik without the presence check most options below use.
        WyborDrukarki = mParametry.CzyJestLogiczna("WyborDrukarki", idUzytkownik);
        if (PROPLUS > 0)
        {
            if (!string.IsNullOrEmpty(mParametry.CzyJest("PokazujOstatnieCeny")))
            {
                PokazujOstatnieCeny = mParametry.CzyJestLogiczna("PokazujOstatnieCeny");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("PokazujOstatnieCenyDlaKontrahenta")))
            {
                PokazujOstatnieCenyDlaKontrahenta = mParametry.CzyJestLogiczna("PokazujOstatnieCenyDlaKontrahenta");
            }
        }
        else
        {
            PokazujOstatnieCeny = false;
            PokazujOstatnieCenyDlaKontrahenta = false;
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PlatnikWydruku")))
        {
            PlatnikWydruku = mParametry.CzyJestLogiczna("PlatnikWydruku");
        }

        // Without PRO, PlatnikOdbiorcaWydruku keeps its current value; with PRO a missing value
        // turns it on.
        if (PRO > 0)
        {
            if (!string.IsNullOrEmpty(mParametry.CzyJest("PlatnikOdbiorcaWydruku")))
            {
                PlatnikOdbiorcaWydruku = mParametry.CzyJestLogiczna("PlatnikOdbiorcaWydruku");
            }
            else
            {
                PlatnikOdbiorcaWydruku = true;
            }
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PodatnikWydruk")))
        {
            PodatnikWydruk = mParametry.CzyJestLogiczna("PodatnikWydruk");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PodatnikWystawcaWydruk")))
        {
            PodatnikWystawcaWydruk = mParametry.CzyJestLogiczna("PodatnikWystawcaWydruk");
        }

        // WlaczFinanse needs PROPLUS to equal 1, while the other PROPLUS checks accept any value
        // above 0.
        if (PROPLUS == 1)
        {
            if (!string.IsNullOrEmpty(mParametry.CzyJest("WlaczFinanse")))
            {
                WlaczFinanse = mParametry.CzyJestLogiczna("WlaczFinanse");
            }
        }
        else
        {
            WlaczFinanse = false;
        }

        if (PRO == 1)
        {
            KorygowanePozycje = mParametry.CzyJestLogiczna("KorygowanePozycje");
            if (!string.IsNullOrEmpty(mParametry.CzyJest("WlaczWTymPLN")))
            {
                WlaczWTymPLN = mParametry.CzyJestLogiczna("WlaczWTymPLN");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("WydrukParagonuImiennego")))
            {
                WydrukParagonuImiennego = mParametry.CzyJestLogiczna("WydrukParagonuImiennego");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("qrcode")))
            {
                QRCode = mParametry.CzyJestLogiczna("qrcode");
            }

            Odbiorca = mParametry.CzyJestLogiczna("odbiorca");

            if (!string.IsNullOrEmpty(mParametry.CzyJest("GtuNaWydruku")))
            {
                GtuNaWydruku = mParametry.CzyJestLogiczna("GtuNaWydruku");
            }
        }
        else
        {
            GtuNaWydruku = false;
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("BezOryginal")))
        {
            BezOryginal = mParametry.CzyJestLogiczna("BezOryginal");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PokazMarze")))
        {
            PokazMarze = mParametry.CzyJestLogiczna("PokazMarze");
        }

        // This and the two colouring options below are stored per user, so each login can hold its
        // own value.
        if (!string.IsNullOrEmpty(mParametry.CzyJest("SprawdzanieNoweWersji", idUzytkownik)))
        {
            SprawdzanieNoweWersji = mParametry.CzyJestLogiczna("SprawdzanieNoweWersji", idUzytkownik);
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("KolowaniePrzeterminowane", idUzytkownik)))
        {
            KolowaniePrzeterminowane = mParametry.CzyJestLogiczna("KolowaniePrzeterminowane", idUzytkownik);
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("KolowanieTabeli", idUzytkownik)))
        {
            KolowanieTabeli = mParametry.CzyJestLogiczna("KolowanieTabeli", idUzytkownik);
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("DataDostawy")))
        {
            DataDostawy = mParametry.CzyJestLogiczna("DataDostawy");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("AutomatycznieUL")))
        {
            AutomatycznieUL = mParametry.CzyJestLogiczna("AutomatycznieUL");
        }

        // These five options are read without a presence check, so CzyJestLogiczna alone decides
        // their value when nothing is stored.
        Szary = mParametry.CzyJestLogiczna("szary");

        Brutto = mParametry.CzyJestLogiczna("brutto");

        BruttoZak = mParametry.CzyJestLogiczna("bruttozak");

        PrzedRabatem = mParametry.CzyJestLogiczna("przedrabatem");

        Zaplacono = mParametry.CzyJestLogiczna("zaplacono");

        // Auto-add options need both PROPLUS and LAN above 0; in any other edition all three are
        // forced off whatever is stored.
        if (PROPLUS > 0 && LAN > 0)
        {
            if (mParametry.CzyJest("AutoDodajTowar", idUzytkownik) != "")
                AutoDodajTowar = mParametry.CzyJestLogiczna("AutoDodajTowar", idUzytkownik);

            if (mParametry.CzyJest("AutoSumujTowar", idUzytkownik) != "")
                AutoSumujTowar = mParametry.CzyJestLogiczna("AutoSumujTowar", idUzytkownik);

            if (mParametry.CzyJest("AutoOtworzDadajTowar", idUzytkownik) != "")
                AutoOtworzDadajTowar = mParametry.CzyJestLogiczna("AutoOtworzDadajTowar", idUzytkownik);
        }
        else
        {
            AutoDodajTowar = false;
            AutoSumujTowar = false;
            AutoOtworzDadajTowar = false;
        }

        // Fiscal printer options are loaded for every edition, each only when its stored value is
        // non-empty.
        if (!string.IsNullOrEmpty(mParametry.CzyJest("CzyPARKasyFiskalnej")))
        {
            CzyPARDrukarkiFiskalnej = mParametry.CzyJestLogiczna("CzyPARKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("CzyFaktKasyFiskalnej")))
        {
            CzyFaktDrukarkiFiskalnej = mParametry.CzyJestLogiczna("CzyFaktKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("TypKasyFiskalnej")))
        {
            TypDrukarkiFiskalnej = mParametry.CzyJest("TypKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PortKasyFiskalnej")))
        {
            PortDrukarkiFiskalnej = mParametry.CzyJest("PortKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("SzybkoscKasyFiskalnej")))
        {
            SzybkoscDrukarkiFiskalnej = mParametry.CzyJest("SzybkoscKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("NrDokumentuKasyFiskalnej")))
        {
            NrDokumentuDrukarkiFiskalnej = mParametry.CzyJestLogiczna("NrDokumentuKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("AkceptacjaFormyPlatnosciDrukarkiFiskalnej")))
        {
            AkceptacjaFormyPlatnosciDrukarkiFiskalnej = mParametry.CzyJestLogiczna("AkceptacjaFormyPlatnosciDrukarkiFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("SzufladaKasyFiskalnej")))
        {
            SzufladaDrukarkiFiskalnej = mParametry.CzyJestLogiczna("SzufladaKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("OpoznienieKasyFiskalnej")))
        {
            OpoznienieDrukarkiFiskalnej = mParametry.CzyJestCalkowita("OpoznienieKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PolaczeniKasyFiskalnej")))
        {
            PolaczeniDrukarkiFiskalnej = mParametry.CzyJestCalkowita("PolaczeniKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("IPKasyFiskalnej")))
        {
            IPDrukarkiFiskalnej = mParametry.CzyJest("IPKasyFiskalnej");
        }

        if (!string.IsNullOrEmpty(mParametry.CzyJest("PortIPKasyFiskalnej")))
        {
            PortIPDrukarkiFiskalnej = mParametry.CzyJest("PortIPKasyFiskalnej");
        }

        // With PRO above 0, a missing czyKursNBP, TabelkaRazemSprzedaz or notes flag defaults to
        // true and czyKursAutomatycznieDoFaktury to false; these defaults are not written back.
        if (PRO > 0)
        {
            if (!string.IsNullOrEmpty(mParametry.CzyJest("SumowanieVAT")))
            {
                SumowanieVAT = mParametry.CzyJestLogiczna("SumowanieVAT");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("CzyArchiwizowac")))
            {
                CzyArchiwizowac = mParametry.CzyJestLogiczna("CzyArchiwizowac");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("Czcionka")))
            {
                Czcionka = mParametry.CzyJest("Czcionka");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("RozmiarCzcionki")))
            {
                RozmiarCzcionki = mParametry.CzyJestCalkowita("RozmiarCzcionki");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("czyKursNBP")))
            {
                czyKursNBP = mParametry.CzyJestLogiczna("czyKursNBP");
            }
            else
            {
                czyKursNBP = true;
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("czyKursAutomatycznieDoFaktury")))
            {
                czyKursAutomatycznieDoFaktury = mParametry.CzyJestLogiczna("czyKursAutomatycznieDoFaktury");
            }
            else
            {
                czyKursAutomatycznieDoFaktury = false;
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("TabelkaRazemSprzedaz", idUzytkownik)))
            {
                TabelkaRazemSprzedaz = mParametry.CzyJestLogiczna("TabelkaRazemSprzedaz", idUzytkownik);
            }
            else
            {
                TabelkaRazemSprzedaz = true;
            }

            if (mParametry.CzyJest("PodzielonaPlatnosc") != "")
            {
                PodzielonaPlatnosc = mParametry.CzyJestLogiczna("PodzielonaPlatnosc");
            }

            if (mParametry.CzyJest("NotatkiNaLiscieTowary", idUzytkownik) != "")
            {
                NotatkiNaLiscieTowary = mParametry.CzyJestLogiczna("NotatkiNaLiscieTowary", idUzytkownik);
            }
            else
            {
                NotatkiNaLiscieTowary = true;
            }

            if (mParametry.CzyJest("NotatkiNaLiscieWZ", idUzytkownik) != "")
            {
                NotatkiNaLiscieWZ = mParametry.CzyJestLogiczna("NotatkiNaLiscieWZ", idUzytkownik);
            }
            else
            {
                NotatkiNaLiscieWZ = true;
            }

            if (mParametry.CzyJest("NotatkiNaLiscieSprzedazy", idUzytkownik) != "")
            {
                NotatkiNaLiscieSprzedazy = mParametry.CzyJestLogiczna("NotatkiNaLiscieSprzedazy", idUzytkownik);
            }
            else
            {
                NotatkiNaLiscieSprzedazy = true;
            }

            if (mParametry.CzyJest("NotatkiNaLiscieKlienci", idUzytkownik) != "")
            {
                NotatkiNaLiscieKlienci = mParametry.CzyJestLogiczna("NotatkiNaLiscieKlienci", idUzytkownik);
            }
            else
            {
                NotatkiNaLiscieKlienci = true;
            }

            if (mParametry.CzyJest("NotatkiNaLiscieZakupy", idUzytkownik) != "")
            {
                NotatkiNaLiscieZakupy = mParametry.CzyJestLogiczna("NotatkiNaLiscieZakupy", idUzytkownik);
            }
            else
            {
                NotatkiNaLiscieZakupy = true;
            }
            #region ustawienia kont            
            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKKontrahentKrajowyWplata")))
            {
                kontoFKKontrahentKrajowyWplata = mParametry.CzyJest("kontoFKKontrahentKrajowyWplata");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKKontrahentKrajowyWyplata")))
            {
                kontoFKKontrahentKrajowyWyplata = mParametry.CzyJest("kontoFKKontrahentKrajowyWyplata");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKKontrahentZagranicznyWplata")))
            {
                kontoFKKontrahentZagranicznyWplata = mParametry.CzyJest("kontoFKKontrahentZagranicznyWplata");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKKontrahentZagranicznyWyplata")))
            {
                kontoFKKontrahentZagranicznyWyplata = mParametry.CzyJest("kontoFKKontrahentZagranicznyWyplata");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKVatNalezny")))
            {
                kontoFKVatNalezny = mParametry.CzyJest("kontoFKVatNalezny");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKVatNaleznyKorekta")))
            {
                kontoFKVatNaleznyKorekta = mParametry.CzyJest("kontoFKVatNaleznyKorekta");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKVatNaliczony")))
            {
                kontoFKVatNaliczony = mParametry.CzyJest("kontoFKVatNaliczony");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKVatNaliczonyKorekta")))
            {
                kontoFKVatNaliczonyKorekta = mParametry.CzyJest("kontoFKVatNaliczonyKorekta");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKSprzedaz")))
            {
                kontoFKSprzedaz = mParametry.CzyJest("kontoFKSprzedaz");
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("kontoFKRozliczenieZakupu")))
            {
                kontoFKRozliczenieZakupu = mParametry.CzyJest("kontoFKRozliczenieZakupu");
            }
            #endregion ustawienia kont
        }
        else
        {
            // Without PRO only these four are forced off; czyKursAutomatycznieDoFaktury,
            // TabelkaRazemSprzedaz, the notes flags, the font settings and the account numbers
            // keep their current values.
            SumowanieVAT = false;
            CzyArchiwizowac = false;
            czyKursNBP = false;
            PodzielonaPlatnosc = false;
        }


        // StanyZWZ needs both PROPLUS and modulWZ above 0; otherwise it keeps its current value.
        if (PROPLUS > 0 && modulWZ > 0)
        {
            if (!string.IsNullOrEmpty(mParametry.CzyJest("StanyZWZ")))
            {
                StanyZWZ = mParametry.CzyJestLogiczna("StanyZWZ");
            }
        }

        if (PROPLUS > 0)
        {
            if (!string.IsNullOrEmpty(mParametry.CzyJest("dokumentyOSS")))
            {
                dokumentyOSS = mParametry.CzyJestLogiczna("dokumentyOSS");
            }
        }
        // Stored widths are treated as using a dot; replacing it with Przecinek lets
        // Convert.ToSingle parse them in the current culture, so "12.5" becomes "12,5" under a
        // comma culture and parses as 12.5. A value that still fails to parse throws
        // FormatException out of start().
        if (mParametry.CzyJest("szLp") != "")
            szLp = System.Convert.ToSingle(mParametry.CzyJest("szLp").Replace(".", Przecinek));

        if (mParametry.CzyJest("szWartosc") != "")
            szWartosc = System.Convert.ToSingle(mParametry.CzyJest("szWartosc").Replace(".", Przecinek));
        if (mParametry.CzyJest("szPkwiu") != "") szPkwiu = System.Convert.ToSingle(mParametry.CzyJest("szPkwiu").Replace(".", Przecinek));
        if (mParametry.CzyJest("szVat") != "") szVat = System.Convert.ToSingle(mParametry.CzyJest("szVat").Replace(".", Przecinek));
        if (mParametry.CzyJest("szRabat") != "") szRabat = System.Convert.ToSingle(mParametry.CzyJest("szRabat").Replace(".", Przecinek));
        if (mParametry.CzyJest("szJm") != "") szJm = System.Convert.ToSingle(mParametry.CzyJest("szJm").Replace(".", Przecinek));
        if (mParametry.CzyJest("szData") != "") szData = System.Convert.ToSingle(mParametry.CzyJest("szData").Replace(".", Przecinek));
        if (mParametry.CzyJest("szNip") != "") szNip = System.Convert.ToSingle(mParametry.CzyJest("szNip").Replace(".", Przecinek));
        if (mParametry.CzyJest("szIlosc") != "") szIlosc = System.Convert.ToSingle(mParametry.CzyJest("szIlosc").Replace(".", Przecinek));

        // A stored CzyKSeF wins; only when none is stored does PRO 1 switch KSeF on, once the
        // current date reaches the date in the condition.
        if (!string.IsNullOrEmpty(mParametry.CzyJest("CzyKSeF")))
        {
            czyWlaczonyKSeF = mParametry.CzyJestLogiczna("CzyKSeF");
        }
        else if (PRO == 1 && DateTime.Now >= new DateTime(2026, 2, 1))
        {
            czyWlaczonyKSeF = true;
        }

        // Applies after the stored value too: with PRO 0, KSeF is forced off unless MF is 2 and
        // Trial is not 1, the only case that keeps a stored or default value.
        if (PRO == 0)
        {
            // na darmowe konto..
            if (MF != 2 || (MF == 2 && Trial == 1))
            {
                czyWlaczonyKSeF = false;
            }
        }
        
        // Loaded for every edition when stored.
        if (!string.IsNullOrEmpty(mParametry.CzyJest("CzyeFaktura")))
        {
            CzyeFaktura = mParametry.CzyJestLogiczna("CzyeFaktura");
        }

        // With PRO 1 a stored environment is taken as is; otherwise a stored 0 becomes 1 and other
        // numbers pass through, so 2 stays 2. With nothing stored, SrodowiskoKSeF keeps its
        // initial 1.
        if (!string.IsNullOrEmpty(mParametry.CzyJest("SrodowiskoKSeF")))
        {
            if (PRO == 1)
            {
                SrodowiskoKSeF = mParametry.CzyJestCalkowita("SrodowiskoKSeF");
            }
            else
            {
                if (mParametry.CzyJestCalkowita("SrodowiskoKSeF") == 0)
                {
                    SrodowiskoKSeF = 1;
                }
                else
                {
                    SrodowiskoKSeF = mParametry.CzyJestCalkowita("SrodowiskoKSeF");
                }
            }
        }

        // Only checks that "kopii" reads as an integer: if CzyJestCalkowita throws, 0 is written
        // back so later reads succeed.
        int intLiczba = 0;
        try
        {
            intLiczba = mParametry.CzyJestCalkowita("kopii");
        }
        catch
        {
            intLiczba = 0;
            mParametry.Zapisz("kopii", intLiczba);
        }
    }
    #endregion
}
