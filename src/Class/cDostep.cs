/*
 * Decides at start-up which paid features are switched on, which database the program opens, and
 * how long a cloud database subscription still runs. SprawdzDostep picks one of two licence paths
 * by mDanePodstawowe.MF. Each path resets the feature flags, reads the stored licence JSON from
 * cFirma.config, falls back to a key read from a text file when no key is stored, and validates
 * through readApiTask; an empty-string reply counts as success and makes the code deserialize
 * config again. SprawdzDostep then applies the trial overrides and saves settings. SerwerMySql
 * opens either a MySQL connection from decrypted settings or an Access .mdb file. All state is
 * shared through the static mDanePodstawowe, so SprawdzDostep runs first: the licence path can
 * clear the MySQL settings and MySql flag that SerwerMySql reads.
 */
using System;
using System.Linq;
using ZaldeVel.Oprogramie;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZaldeVel.Class;

/// <summary>
/// Every member is static, so the class keeps no state of its own and works only through
/// mDanePodstawowe, its oSettings and cFirma.
/// </summary>
class cDostep
{
    /// <summary>
    /// Licence check for every program kind except MF == 2. It starts with the paid flags at zero,
    /// so any failure swallowed by the outer catch leaves no paid features; the final save of the
    /// LAN setting runs in either case.
    /// </summary>
    private static void SprawdzDostepDFiMF()
    {
        mDanePodstawowe.PRO = 0;
        mDanePodstawowe.LicFirma = "";
        mDanePodstawowe.PROPLUS = 0;
        mDanePodstawowe.modulWZ = 0;
        mDanePodstawowe.LAN = 0;
        mDanePodstawowe.modulCMR = 0;
        // Both dates are today at midnight: the round trip through the short date string drops the
        // time of day, so later differences count whole days.
        var data1 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
        DateTime data2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
        cFirma cu = new cFirma();
        getLic g = null;
        string[] tabDane = null;
        try
        {
            // Deserializing an empty config gives null, and the g.klucz access below then throws
            // into the outer catch, ending the check with every flag at zero.
            g = JsonConvert.DeserializeObject<getLic>(cu.config);
            // No stored key: try to obtain a licence from the keys in lic.txt under the program's
            // data folder.
            if (String.IsNullOrEmpty(g.klucz))
            {
                string l = null;
                try
                {
                    if (System.IO.File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/lic.txt"))
                    {
                        l = cLic.Read(mDanePodstawowe.SciezkaDoPlikow() + "/lic.txt");
                    }
                    else
                    {
                        l = "";
                    }
                }
                catch
                {
                    l = "";
                }

                string kluczFirmy = "";
                string klucze = "";
                if (!string.IsNullOrEmpty(l))
                {
                    try
                    {
                        // The file is semicolon separated: field 1 is the company key and fields 2
                        // onward are module keys, rejoined in upper case. For example,
                        // 'a;abc;m1;m2' gives kluczFirmy 'ABC' and klucze 'M1;M2'. With fewer than
                        // two fields, tabDane[1] throws, the catch swallows it and both keys stay
                        // empty.
                        tabDane = l.Split(';');
                        kluczFirmy = tabDane[1].ToUpper();
                        if (tabDane != null && tabDane.Count() > 2)
                        {
                            string list = null;
                            for (int x = 2; x < tabDane.Count(); x++)
                            {
                                list = list + (!string.IsNullOrEmpty(list) ? ";" : "") + tabDane[x].ToUpper();
                            }
                            klucze = list;
                        }
                    }
                    catch
                    {

                    }
                }

                // Called even when both keys are empty; only an empty-string reply counts as
                // success, after which config is deserialized again to pick up the result.
                readApiTask rd = new readApiTask()
                { klucz = kluczFirmy, klucze_moduly = klucze };
                if (rd.GetLicencjaZaldeVel() == "")
                {
                    cu = new cFirma();
                    g = JsonConvert.DeserializeObject<getLic>(cu.config);
                }
            }
            // Published before the online check, so the rest of the program sees this licence data
            // even if a later step fails or returns early.
            mDanePodstawowe.DaneOLicencjiMc = g;
            if (!String.IsNullOrEmpty(g.klucz))
            {
                // Shows the company name with the labelled NIP when present, otherwise the
                // labelled REGON; further down it is replaced by a shorter form without labels.
                mDanePodstawowe.LicFirma = g.nazwa + (!string.IsNullOrEmpty(g.nip) ? " NIP: " + g.nip:" REGON: "+g.regon);
                mDanePodstawowe.licNIP = g.nip;
                mDanePodstawowe.licKlucz = g.klucz;
                // A stored key ends every trial mode, including the WZ, CMR and KSeF module
                // trials.
                mDanePodstawowe.Trial = 0;
                mDanePodstawowe.Trial2 = 0;
                mDanePodstawowe.TrialWZ = 0;
                mDanePodstawowe.TrialCMR = 0;
                mDanePodstawowe.TrialKSeF = 0;
                try
                {
                    // Revalidates the stored key online. data1 takes the server's waznoscProgramu,
                    // but for a subscription it is replaced below by the freshly read data_do.
                    readApiTask rd = new readApiTask()
                    { klucz = g.klucz };
                    string komunikat = rd.GetLicencjaZaldeVel();
                    data1 = rd.waznoscProgramu;
                    // These status replies mean the server failed or could not find the resource;
                    // the stored licence is then used as it is, with no date check and no
                    // rejection of the key.
                    if(komunikat != "404" && komunikat != "500" && komunikat != "502" && komunikat != "503" && komunikat != "504")
                    {
                        // An empty reply is success; any other reply outside the status list is
                        // taken as a rejected key.
                        if (komunikat == "")
                        {
                            cu = new cFirma();
                            g = JsonConvert.DeserializeObject<getLic>(cu.config);
                            mDanePodstawowe.DaneOLicencjiMc = g;

                            // Only a subscription (abonament '1') has its expiry checked; other
                            // licences skip the date logic. A data_do that cannot be parsed throws
                            // into the inner catch, which skips the rest but still lets the
                            // licence flags below be applied.
                            if (g.abonament == "1")
                            {
                                data1 = Convert.ToDateTime(g.data_do);
                                if (data1 >= data2)
                                {

                                    TimeSpan diff2 = data1 - data2;
                                    // Warn in the last week only. With data_do three days ahead,
                                    // diff2.Days is 3 and the message says 3 days remain; 1 and 0
                                    // get their own wording, and 7 or more days show nothing.
                                    if (diff2.Days < 7 && diff2.Days >= 0)
                                    {
                                        string infoDni = "Pozostało " + diff2.Days.ToString() + " dni ważności programu. Dokonaj zakupu teraz aby pracować dalej.";
                                        if (diff2.Days == 1)
                                        {
                                            infoDni = "Pozostał 1 dzień ważności programu. Dokonaj zakupu teraz aby pracować dalej.";
                                        }
                                        else if (diff2.Days == 0)
                                        {
                                            infoDni = "Dzisiaj kończy się ważność programu. Dokonaj zakupu teraz aby pracować dalej.";
                                        }


                                        string error = null;
                                        // OK means the first button ('Przedłuż') was chosen, which
                                        // opens the purchase page; the other button just continues
                                        // start-up with the licence flags applied.
                                        if (!String.IsNullOrEmpty(g.klucz) && mDanePodstawowe.DialogBox(mDanePodstawowe.NazwaProgramu, infoDni, ref error, "Przedłuż", "Uruchom") == System.Windows.Forms.DialogResult.OK)
                                        {
                                            Operacje.cKupSubskrypcjeDFiMF kupSubskrypcje = new Operacje.cKupSubskrypcjeDFiMF();
                                            kupSubskrypcje.otworzStroneWWWwDomyslnejPrzegladarce();

                                        }
                                    }
                                }
                                else
                                {
                                    if (!String.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                                    {
                                        // Expired subscription: show the end-of-validity window,
                                        // then return before any feature flag is set, so the
                                        // program runs with everything at zero.
                                        fOknoKoniecWaznosciDFiMFWPF f = new fOknoKoniecWaznosciDFiMFWPF();
                                        
                                        // Making the MDI form the owner keeps the WPF window above
                                        // the main window, and the keyboard interop call lets it
                                        // receive keyboard input when hosted from WinForms.
                                        new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
                                        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                                        f.ShowDialog();

                                        return;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Rejected key: after the error message the activation window opens,
                            // and the return leaves all paid flags at zero.
                            komunikat = "blad";
                            cFunkcje.OknoWiadomosciBlad("Błędny klucz licencyjny. Wprowadź poprawny.");

                            fWlaczWPF f = new fWlaczWPF();
                            
                            new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
                            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                            f.ShowDialog();
                            return;
                        }
                    }
                }
                catch
                {
                }
            }
            // prog maps to cumulative tiers: '1' gives PRO, '2' adds PROPLUS, '3' adds LAN; any
            // other value leaves all three at zero.
            switch (g.prog)
            {
                case "1":
                    mDanePodstawowe.PRO = 1;
                    break;
                case "2":
                    mDanePodstawowe.PRO = 1;
                    mDanePodstawowe.PROPLUS = 1;
                    break;
                case "3":
                    mDanePodstawowe.PRO = 1;
                    mDanePodstawowe.PROPLUS = 1;
                    mDanePodstawowe.LAN = 1;
                    break;

            }
            if (g.modul_wz == "1")
            {
                mDanePodstawowe.modulWZ = 1;
            }
            if (g.modul_cmr == "1")
            {
                mDanePodstawowe.modulCMR = 1;
            }
            // modulKSeF is not cleared at the start of this method, so it is only ever raised
            // here; without the module, KSeF is switched off.
            if (g.modul_ksef == "1")
            {
                mDanePodstawowe.modulKSeF = 1;
            }
            else
            {
                mDanePodstawowe.czyWlaczonyKSeF = false;
            }
            // Replaces the labelled name set earlier: the name, a space and the NIP, or the REGON
            // when there is no NIP.
            mDanePodstawowe.LicFirma = g.nazwa + " "+(!string.IsNullOrEmpty(g.nip)?g.nip:g.regon);
            mDanePodstawowe.licNIP = !string.IsNullOrEmpty(g.nip) ? g.nip : "";
            mDanePodstawowe.licKlucz = g.klucz;
            // Each module key is checked offline in upper case; a valid one can turn on CMR or WZ
            // on top of the licence flags.
            if (!string.IsNullOrEmpty(g.klucze_moduly))
            {
                var tabKl = g.klucze_moduly.Split(';');
                if (tabKl.Count() > 0)
                {
                    for (var i = 0; i < tabKl.Count(); i++)
                    {
                        sprawdzK(tabKl[i].ToUpper());
                    }
                }
            }
        }
        catch
        {
        }

        // Runs after a swallowed failure as well, so the stored LAN value matches the flag just
        // computed.
        mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;
        mDanePodstawowe.oSettings.SaveWriter();
    }

    /// <summary>
    /// Appends a module key to the stored licence's semicolon list and saves config; nothing
    /// happens when no company key is stored. For example, list 'K1' plus 'K2' gives 'K1;K2', and
    /// an empty list gives just 'K2'. When the list already contains the key it is not added again,
    /// but config is still serialized and saved.
    /// </summary>
    internal static void DodajKluczModulu(string kluczModulu)
    {
        getLic g = null;
        cFirma cu = new cFirma();
        g = JsonConvert.DeserializeObject<getLic>(cu.config);
        if (!String.IsNullOrEmpty(g.klucz))
        {
            if (string.IsNullOrEmpty(g.klucze_moduly) || !g.klucze_moduly.Contains(kluczModulu))
            {
                if (String.IsNullOrEmpty(g.klucze_moduly))
                {
                    g.klucze_moduly = "";
                }
                g.klucze_moduly = g.klucze_moduly + (g.klucze_moduly.Trim() != "" ? ";" : "") + kluczModulu;
            }
            cu.config = JsonConvert.SerializeObject(g);
            cu.ZapiszKonfiguracje();
        }
    }

    /// <summary>
    /// Licence check for MF == 2, using licfp.txt and GetLicencjaFakturyPro. Unlike the other path
    /// it starts in trial mode, and wynik carries the outcome: unless it is 'blad' or the method
    /// returns early, the end of the method grants every feature as a monthly licence.
    /// </summary>
    private static void SprawdzDostepFP()
    {
        mDanePodstawowe.LicFirma = "";
        mDanePodstawowe.licKlucz = "";
        mDanePodstawowe.Miesieczny = 0;
        mDanePodstawowe.PRO = 0;
        mDanePodstawowe.PROPLUS = 0;
        mDanePodstawowe.modulWZ = 0;
        mDanePodstawowe.LAN = 0;
        mDanePodstawowe.modulCMR = 0;
        mDanePodstawowe.Trial = 1;
        mDanePodstawowe.TrialKSeF = 1;
        cFirma cu = new cFirma();
        getLic g = null;
        DateTime data1 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
        DateTime data2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
        string wynik = "";

        try
        {
            g = JsonConvert.DeserializeObject<getLic>(cu.config);
            if(String.IsNullOrEmpty(g.klucz))
            {
                string l = null;
                try
                {
                    if (System.IO.File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/licfp.txt"))
                    {
                        l = cLic.Read(mDanePodstawowe.SciezkaDoPlikow() + "/licfp.txt");
                    }
                    else
                    {
                        l = "";
                    }
                }
                catch
                {
                    l = "";
                }
                string kluczFirmy = "";
                if (!string.IsNullOrEmpty(l))
                {
                    try
                    {
                        // Only field 1, the company key, is read here; module keys in the file
                        // play no part on this path.
                        var tabDane = l.Split(';');
                        kluczFirmy = tabDane[1].ToUpper();
                    }
                    catch
                    {

                    }
                }
                readApiTask rd = new readApiTask()
                { klucz = kluczFirmy };
                wynik = rd.GetLicencjaFakturyPro();
                if (wynik == "")
                {
                    cu = new cFirma();
                    g = JsonConvert.DeserializeObject<getLic>(cu.config);
                }
            }
            mDanePodstawowe.DaneOLicencjiMc = g;
            if (!String.IsNullOrEmpty(g.klucz))
            {
                mDanePodstawowe.LicFirma = g.nazwa + (!string.IsNullOrEmpty(g.nip) ? " NIP: " + g.nip : " REGON: " + g.regon);
                mDanePodstawowe.licNIP = g.nip;
                mDanePodstawowe.licKlucz = g.klucz;
                // Stored expiry first; it is replaced by the server's waznoscProgramu right after
                // the call.
                data1 = Convert.ToDateTime(g.data_do);
                try
                {
                    readApiTask rd = new readApiTask()
                    { klucz = g.klucz };
                    wynik = rd.GetLicencjaFakturyPro();
                    data1 = rd.waznoscProgramu;
                    if (wynik != "404" && wynik != "500" && wynik != "502" && wynik != "503" && wynik != "504")
                    {
                        if (wynik == "")
                        {
                            cu = new cFirma();
                            g = JsonConvert.DeserializeObject<getLic>(cu.config);
                            mDanePodstawowe.DaneOLicencjiMc = g;

                            // Unlike the other path, the expiry check runs for every licence, not
                            // only subscriptions, and compares the server's date, not data_do. The
                            // week warning works the same way: two days left shows that 2 days
                            // remain.
                            if (data1 >= data2)
                            {

                                TimeSpan diff2 = data1 - data2;
                                if (diff2.Days < 7 && diff2.Days >= 0)
                                {
                                    string infoDni = "Pozostało " + diff2.Days.ToString() + " dni ważności programu. Dokonaj zakupu teraz aby pracować dalej.";
                                    if (diff2.Days == 1)
                                    {
                                        infoDni = "Pozostał 1 dzień ważności programu. Dokonaj zakupu teraz aby pracować dalej.";
                                    }
                                    else if (diff2.Days == 0)
                                    {
                                        infoDni = "Dzisiaj kończy się ważność programu. Dokonaj zakupu teraz aby pracować dalej.";
                                    }


                                    string error = null;
                                    if (!String.IsNullOrEmpty(mDanePodstawowe.licKlucz) && mDanePodstawowe.DialogBox(mDanePodstawowe.NazwaProgramu, infoDni, ref error, "Przedłuż", "Uruchom") == System.Windows.Forms.DialogResult.OK)
                                    {
                                        Operacje.cKupFPmiesiec kupSubskrypcje = new Operacje.cKupFPmiesiec();
                                        kupSubskrypcje.otworzStroneWWWwDomyslnejPrzegladarce();

                                    }
                                }

                            }
                            else
                            {
                                if(!string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                                {
                                    // Expired: after the window, the saved database connection
                                    // settings are blanked and MySql is set to 0, so SerwerMySql
                                    // skips the MySQL branch; the return skips the full grant,
                                    // leaving the start-up trial flags.
                                    fOknoKoniecWaznosciFPWPF f = new fOknoKoniecWaznosciFPWPF();
                                    
                                    new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
                                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                                    f.ShowDialog();

                                    mDanePodstawowe.TrialKSeF = 0;
                                    mDanePodstawowe.oSettings.Items["dbName"] = "";
                                    mDanePodstawowe.oSettings.Items["Server"] = "";
                                    mDanePodstawowe.oSettings.Items["Pass"] = "";
                                    mDanePodstawowe.oSettings.Items["User"] = "";
                                    mDanePodstawowe.oSettings.Items["MySql"] = "";
                                    mDanePodstawowe.oSettings.SaveWriter();
                                    mDanePodstawowe.MySql = 0;
                                    return;
                                }
                            }
                            // Online success ends the KSeF trial and switches KSeF off here;
                            // modulKSeF itself is granted at the end.
                            mDanePodstawowe.TrialKSeF = 0;
                            mDanePodstawowe.czyWlaczonyKSeF = false;
                        }
                        else
                        {
                            // Rejected key: like expiry, it clears the database connection
                            // settings and returns without the full grant, after the error message
                            // and activation window.
                            wynik = "blad";
                            cFunkcje.OknoWiadomosciBlad("Błędny klucz licencyjny. Wprowadź poprawny.");
                            fWlaczWPF f = new fWlaczWPF();
                            
                            new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
                            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                            f.ShowDialog();
                            mDanePodstawowe.TrialKSeF = 0;
                            mDanePodstawowe.czyWlaczonyKSeF = false;
                            mDanePodstawowe.oSettings.Items["dbName"] = "";
                            mDanePodstawowe.oSettings.Items["Server"] = "";
                            mDanePodstawowe.oSettings.Items["Pass"] = "";
                            mDanePodstawowe.oSettings.Items["User"] = "";
                            mDanePodstawowe.oSettings.Items["MySql"] = "";
                            mDanePodstawowe.oSettings.SaveWriter();
                            mDanePodstawowe.MySql = 0;
                            return;
                        }
                    }
                }
                catch
                {
                    // Any exception during online validation marks failure, so the full grant is
                    // skipped and the start-up trial flags remain.
                    wynik = "blad";
                }
            }
        }
        catch
        {
            wynik = "blad";
        }
        // Everything is granted at once; the monthly licence has no separate tiers or module keys.
        if (wynik != "blad")
        {
            
            mDanePodstawowe.Miesieczny = 1;
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.LAN = 1;
            mDanePodstawowe.modulWZ = 1;
            mDanePodstawowe.modulCMR = 1;
            mDanePodstawowe.modulKSeF = 1;
            mDanePodstawowe.Trial = 0;
            mDanePodstawowe.TrialKSeF = 0;
        }
        
        
        mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;
        mDanePodstawowe.oSettings.SaveWriter();
    }

    /// <summary>
    /// Entry point for the licence check. It runs the path for the current program kind, then
    /// forces KSeF off when the company has no NIP, applies trial overrides, and saves the LAN flag
    /// and possibly reset storage settings.
    /// </summary>
    internal static void SprawdzDostep()
    {
        if (mDanePodstawowe.MF == 2)
        {
            SprawdzDostepFP();
        }
        else
        {
            SprawdzDostepDFiMF();
        }

        cFirma cu = new cFirma();
        // A company without a NIP has KSeF switched off whatever the licence says.
        if(string.IsNullOrEmpty(cu.nip))
        {
            mDanePodstawowe.czyWlaczonyKSeF = false;
        }
        
        // Trial flags override what the licence path set, and a later matching block wins: Trial
        // gives PRO only, Trial2 1 gives PRO and PROPLUS, Trial2 2 adds LAN. With Trial 1 and
        // Trial2 1, PROPLUS ends at 1.
        if (mDanePodstawowe.Trial == 1)
        {
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.PROPLUS = 0;
            mDanePodstawowe.LAN = 0;
        }
        if (mDanePodstawowe.Trial2 == 1)
        {
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.LAN = 0;
        }
        if (mDanePodstawowe.Trial2 == 2)
        {
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.LAN = 1;
        }
        if (mDanePodstawowe.TrialWZ == 1)
        {
            mDanePodstawowe.modulWZ = 1;
        }
        if (mDanePodstawowe.TrialCMR == 1)
        {
            mDanePodstawowe.modulCMR = 1;
        }
        if (mDanePodstawowe.TrialKSeF == 1)
        {
            mDanePodstawowe.modulKSeF = 1;
        }
        mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;
        // Without LAN and with no trial days left, or in plain trial mode, serwer becomes 1 and
        // sciezka empty, so SerwerMySql takes its server branch, finds no file at the empty path
        // and falls back to the default .mdb, saving that path.
        if ((mDanePodstawowe.LAN == 0 && cTrial.PozostaloDni() <= 0) || (mDanePodstawowe.Trial2 != 2 && mDanePodstawowe.Trial == 1))
        {
            mDanePodstawowe.oSettings.Items["serwer"] = 1;
            mDanePodstawowe.oSettings.Items["sciezka"] = "";
        }
        mDanePodstawowe.oSettings.SaveWriter();



    }

    /// <summary>
    /// The WPF choice of a local file or a server. Kept apart from SerwerMySql, which runs on
    /// every start, so that the MySQL path does not need WPF (Mono has none).
    /// </summary>
    private static void WyborSerwera()
    {
        // ShowDialog blocks until the window closes; SerwerMySql reads mDanePodstawowe.Serwer
        // right after this returns to decide whether to ask for a file.
        Operacje.fServerWPF f = new Operacje.fServerWPF();
            
        new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
        f.ShowDialog();
    }

    /// <summary>
    /// Opens the program database: MySQL when MySql is 1 and a database name was decrypted,
    /// otherwise an Access .mdb file taken from the saved settings, a default path or a file
    /// dialog. Any open connection is closed first. The file branch saves the server kind and path
    /// for the next start.
    /// </summary>
    internal static void SerwerMySql()
    {
        string sciezka = "";
        if (mDanePodstawowe.MySql == 1)
        {

            try
            {
                mDanePodstawowe.MySql_Wlasny = true;
                // Each setting is decrypted with its own resource key, while the port is stored as
                // plain text. A missing or undecryptable value throws into the empty catch,
                // leaving the remaining fields as they were before the call.
                mDanePodstawowe.MySql_NazwaBazy = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["dbName"].ToString(), ZaldeVel.Properties.Resources.name_aes);
                mDanePodstawowe.MySql_Pass = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["Pass"].ToString(), ZaldeVel.Properties.Resources.pass_aes);
                mDanePodstawowe.MySql_Port = mDanePodstawowe.oSettings.Items["Port"].ToString();
                mDanePodstawowe.MySql_Server_Nazwa = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["Server"].ToString(), ZaldeVel.Properties.Resources.server_aes);
                mDanePodstawowe.MySql_User = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["User"].ToString(), ZaldeVel.Properties.Resources.user_aes);
                string server = mDanePodstawowe.MySql_Server_Nazwa;
                // The local-computer choice connects to the local machine; MySql_Wlasny stays true
                // only for a custom server name.
                if (mDanePodstawowe.MySql_Server_Nazwa == "Mój komputer")
                {
                    server = "localhost";
                    mDanePodstawowe.MySql_Wlasny = false;
                }
                // For the two hosted server choices, GetBaza is called with the cloud login before
                // the host name is chosen.
                if (mDanePodstawowe.MySql_Server_Nazwa == "Serwer A" || mDanePodstawowe.MySql_Server_Nazwa == "Serwer B")
                {
                    readApiTask rd = new readApiTask()
                    { login_chmura = mDanePodstawowe.MySql_User, serwer = mDanePodstawowe.MySql_Server_Nazwa };
                    string wynik = rd.GetBaza();
                }
                if (mDanePodstawowe.MySql_Server_Nazwa == "Serwer A")
                {
                    server = "mysql-a.example";
                    mDanePodstawowe.MySql_Wlasny = false;
                }
                if (mDanePodstawowe.MySql_Server_Nazwa == "Serwer B")
                {
                    server = "mysql-b.example";
                    mDanePodstawowe.MySql_Wlasny = false;
                }
                mDanePodstawowe.MySql_Server = server;

            }
            catch
            {
            }
        }
        // MySQL is used only with a non-empty database name; the return leaves the .mdb settings
        // untouched.
        if (mDanePodstawowe.MySql == 1 && mDanePodstawowe.MySql_NazwaBazy != "")
        {
            if (mDanePodstawowe.mDB != null)
            {
                mDanePodstawowe.mDB.CloseDB();
            }
            mDanePodstawowe.mDB = new cDB(mDanePodstawowe.MySql_NazwaBazy, mDanePodstawowe.MySql_User, mDanePodstawowe.MySql_Pass, mDanePodstawowe.MySql_Server, mDanePodstawowe.MySql_Port);
            mDanePodstawowe.mDB.OpenDB(0);
            return;
        }
        // From here on the Access file is used, and MySql is reset to 0 so the rest of the program
        // sees file mode.
        if (mDanePodstawowe.mDB != null)
        {
            mDanePodstawowe.mDB.CloseDB();
        }
        mDanePodstawowe.MySql = 0;
        try
        {
            // A missing or non-numeric serwer setting means 0.
            mDanePodstawowe.Serwer = Convert.ToInt32(mDanePodstawowe.oSettings.Items["serwer"].ToString());
        }
        catch
        {
            mDanePodstawowe.Serwer = 0;
        }
        try
        {
            sciezka = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
            // Both branches put the default file for the program kind in place of a saved path
            // that does not exist, but only the server branch writes that default back to
            // settings. MF 0 uses zaldevel.mdb, 2 uses fakturypro.mdb and any other value uses
            // fakturka.mdb.
            if (mDanePodstawowe.Serwer == 0)
            {
                if (!System.IO.File.Exists(sciezka))
                {
                    if (mDanePodstawowe.MF == 0)
                    {
                        sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\zaldevel.mdb";
                    }
                    else if (mDanePodstawowe.MF == 2)
                    {
                        sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturypro.mdb";
                    }
                    else
                    {
                        sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturka.mdb";
                    }
                }
            }
            else
            {
                if (!System.IO.File.Exists(sciezka))
                {
                    if (mDanePodstawowe.MF == 0)
                    {
                        sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\zaldevel.mdb";
                    }
                    else if (mDanePodstawowe.MF == 2)
                    {
                        sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturypro.mdb";
                    }
                    else
                    {
                        sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturka.mdb";
                    }
                    mDanePodstawowe.oSettings.Items["sciezka"] = sciezka;
                }
            }
        }
        catch
        {
            // Reading sciezka failed, so the default file for the program kind is used.
            if (mDanePodstawowe.MF == 0)
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\zaldevel.mdb";
            }
            else if (mDanePodstawowe.MF == 2)
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturypro.mdb";
            }
            else
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturka.mdb";
            }
        }
        // With an empty path the server window runs first; in file mode the user must then pick a
        // file, or the application exits with an error message.
        if (String.IsNullOrEmpty(sciezka))
        {
            WyborSerwera();
            if (mDanePodstawowe.Serwer == 0)
            {
                System.Windows.Forms.OpenFileDialog w = new System.Windows.Forms.OpenFileDialog();
                // The filter admits only the file name expected for the program kind; for example,
                // MF 2 allows fakturypro.mdb.
                w.Filter = "Baza " + mDanePodstawowe.NazwaProgramu + "| " + (mDanePodstawowe.MF == 0 ? "zaldevel.mdb" : (mDanePodstawowe.MF == 2 ? "fakturypro.mdb" : "fakturka.mdb"));
                w.InitialDirectory = mDanePodstawowe.SciezkaDoPlikow();
                w.Multiselect = false;
                w.FileName = sciezka;
                if (w.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    sciezka = w.FileName.ToString();
                }
                if (String.IsNullOrEmpty(sciezka))
                {
                    cFunkcje.OknoWiadomosciBlad("Nie znaleziono bazy danych. Nie można uruchomić programu.");
                    System.Windows.Forms.Application.Exit();
                    return;
                }
            }

        }
        // Server mode with no chosen file still ends with the default path.
        if (String.IsNullOrEmpty(sciezka))
        {
            if (mDanePodstawowe.MF == 0)
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\zaldevel.mdb";
            }
            else if (mDanePodstawowe.MF == 2)
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturypro.mdb";
            }
            else
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturka.mdb";
            }
        }
        // For MF 0 the path is renamed to zaldevel.mdb. When that file is missing, a file in the
        // same folder under an older name is moved into place, tried in this order:
        // megafaktury.mdb, m2faktury.mdb, fakturka.mdb.
        if (mDanePodstawowe.MF == 0)
        {
            sciezka = sciezka.Replace("fakturka.mdb", "zaldevel.mdb");
            sciezka = sciezka.Replace("m2faktury.mdb", "zaldevel.mdb");
        }
        if (!System.IO.File.Exists(sciezka) && mDanePodstawowe.MF == 0)
        {
            if (System.IO.File.Exists(sciezka.Replace("zaldevel.mdb", "megafaktury.mdb")))
            {
                System.IO.File.Move(sciezka.Replace("zaldevel.mdb", "megafaktury.mdb"), sciezka);
            }
            else
            {
                if (System.IO.File.Exists(sciezka.Replace("zaldevel.mdb", "m2faktury.mdb")))
                {
                    System.IO.File.Move(sciezka.Replace("zaldevel.mdb", "m2faktury.mdb"), sciezka);
                }
                else
                {
                    if (System.IO.File.Exists(sciezka.Replace("zaldevel.mdb", "fakturka.mdb")))
                    {
                        System.IO.File.Move(sciezka.Replace("zaldevel.mdb", "fakturka.mdb"), sciezka);
                    }
                }
            }
        }
        // Opens the Access file as user admin with an empty password, then saves the server kind
        // and path; a failed save is ignored.
        mDanePodstawowe.mDB = new cDB(sciezka, "admin", "");
        mDanePodstawowe.mDB.OpenDB(0);
        try
        {
            mDanePodstawowe.oSettings.Items["serwer"] = mDanePodstawowe.Serwer;
            mDanePodstawowe.oSettings.Items["sciezka"] = sciezka;
            mDanePodstawowe.oSettings.SaveWriter();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Removes the stored licence by saving an empty config. On the next SprawdzDostep the
    /// deserialization gives no licence, so the licence path ends in its catch and leaves the flags
    /// at their reset or trial values.
    /// </summary>
    internal static void UsunDostep()
    {
        cFirma cu = new cFirma() { config = "" };
        cu.ZapiszKonfiguracje();
    }


    /// <summary>
    /// Validates one module key offline and, when valid, turns on CMR or WZ. Dashes are removed and
    /// the key is split into single characters. Two sums of their character codes, weighted by the
    /// kontrolnamod2 and kontrolnamod tables, pick check characters from the alphabet built from
    /// the three map strings, and character 7 picks the module kind, 15 or 16.
    /// </summary>
    private static void sprawdzK(string klucz)
    {
        int i;
        string modkc = mDanePodstawowe.B23Map + mDanePodstawowe.B3Map + mDanePodstawowe.B2Map;
        string kluczdc = klucz.Replace("-", "");
        int m2z = 0;
        int dlugosc = 0;
        string[] asc = new string[30];
        dlugosc = kluczdc.Length - 1;
        for (i = 0; i <= dlugosc; i++)
        {
            asc[i] = kluczdc.Substring(i, 1);
        }
        int x = 0;
        x = 0;
        for (i = 0; i <= dlugosc; i++) { x = x + mDanePodstawowe.Asc(asc[i]) * Convert.ToInt16(mDanePodstawowe.kontrolnamod2[i]); }
        // The first weighted sum is also published as LiczbaLiter.
        mDanePodstawowe.LiczbaLiter = x;
        int z = 0;
        // z is 25 minus the sum modulo 25, so it lies in 1..25 and z - 1 is always a valid index;
        // a sum of 50 gives z 25.
        z = x % 25;
        z = 25 - z;
        x = 0;
        for (i = 0; i <= dlugosc; i++)
        {
            x = x + mDanePodstawowe.Asc(asc[i]) * Convert.ToInt16(mDanePodstawowe.kontrolnamod[i]);
        }
        int dz = 0;
        // dz lies in 1..32 the same way; a sum of 70 gives 70 % 32 = 6 and dz 26.
        dz = x % 32;
        dz = 32 - dz;
        int modul = 0;
        if (asc[7] == modkc.Substring(14, 1))
        {
            m2z = 15;
        }
        if (asc[7] == modkc.Substring(15, 1))
        {
            m2z = 16;
        }
        // modul is the alphabet position of character 10, counted from 1, minus the kind, and must
        // come out as 3 for the key to pass.
        for (i = 0; i < 32; i++)
        {
            if (modkc.Substring(i, 1) == asc[10])
            {
                modul = i + 1 - m2z;
                break;
            }
        }
        string wynik;
        // All four conditions must hold: both check characters match, the kind is known and modul
        // is 3. The kind is also stored as TypProgramu on the main window.
        if (asc[13] == modkc.Substring(dz - 1, 1) && asc[3] == modkc.Substring(z - 1, 1) && m2z > 0 && modul == 3)
        {
            wynik = "tak";
            mDanePodstawowe._MDI.TypProgramu = m2z;
        }
        else
        {
            wynik = "blad";
        }
        if (wynik != "blad")
        {
            // A key for a module already on is added to licKlucz after a comma; for WZ this needs
            // PROPLUS on as well. The module flag is set in either case.
            switch (m2z)
            {
                case 15:
                    if (mDanePodstawowe.modulCMR == 1)
                    {
                        mDanePodstawowe.licKlucz = mDanePodstawowe.licKlucz + "," + klucz;
                    }
                    mDanePodstawowe.modulCMR = 1;
                    break;
                case 16:

                    if (mDanePodstawowe.modulWZ == 1 && mDanePodstawowe.PROPLUS == 1)
                    {
                        mDanePodstawowe.licKlucz = mDanePodstawowe.licKlucz + "," + klucz;
                    }
                    mDanePodstawowe.modulWZ = 1;
                    break;
            }
        }
    }

    /// <summary>
    /// For MF other than 2 and one of the two hosted servers, asks GetBaza and, unless it answers
    /// 404 or 500, returns the days left from sprawdzWaznoscChmury with the expiry window enabled;
    /// every other case returns -1.
    /// </summary>
    internal static int pobierzISprzawdzWaznoscChmury(string serwer, string user)
    {
        if (mDanePodstawowe.MF != 2)
        {
            if (serwer == "Serwer A" || serwer == "Serwer B")
            {
                readApiTask rd = new readApiTask()
                { login_chmura = user, serwer = serwer };
                string wynik = rd.GetBaza();
                if (wynik != "404" && wynik != "500")
                {
                    int dni = 0;
                    dni = sprawdzWaznoscChmury(user, serwer, true);
                    return dni;

                }

            }
        }
        return -1;

    }

    /// <summary>
    /// Reads the cloud subscription from encrypted settings, each value decrypted with the same
    /// fixed key; a missing or undecryptable subscription or date value gives -1.
    /// </summary>
    internal static int sprawdzWaznoscChmury(string user, string serwer, bool czyOknoWiadomosci = false)
    {
        //wynik 0 - koniecBazy 
        //wynik -1 - brak możliwości logowania / brak włączonej chmury
        //wynik >0 - liczba dni, na jakie wygasa chmura
        DateTime data_do;
        data_do = new DateTime();
        if (mDanePodstawowe.oSettings.Items.ContainsKey("chmura"))
        {
            try
            {
                if (Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["chmura_abonament"].ToString(), "baza") == "0")
                {
                    // brak abonamentu
                    return -1;
                }
            }
            catch { return -1; }
            if (mDanePodstawowe.oSettings.Items.ContainsKey("chmura_data_do"))
            {
                try
                {
                    data_do = Convert.ToDateTime(Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["chmura_data_do"].ToString(), "baza"));
                }
                catch { return -1; }
            }
            else { return -1; }
            // A default DateTime means no date was read, which also counts as an ended database.
            if (data_do != new DateTime())
            {
                // For example, with data_do 3 days ahead the window shows 3 days and 4 is
                // returned; 20 days ahead returns 21 with no window; yesterday shows the window
                // and returns 0.
                if (data_do.AddDays(-7) <= DateTime.Today)
                {
                    if (data_do < DateTime.Today)
                    {
                        if (czyOknoWiadomosci)
                        {
                            fOknoKoniecBazyWPF f = new fOknoKoniecBazyWPF(user, serwer);
                            
                            new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
                            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                            f.ShowDialog();
                        }
                        return 0;
                    }
                    else
                    {
                        TimeSpan diff = data_do - DateTime.Today;
                        if (czyOknoWiadomosci)
                        {
                            fOknoKoniecBazyWPF f = new fOknoKoniecBazyWPF(user, serwer);
                            f.iloscDni = diff.Days;
                            
                            new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
                            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                            f.ShowDialog();
                        }
                        // The +1 counts today as well, so expiry today returns 1 and never
                        // collides with 0.
                        return diff.Days + 1;
                    }
                }
                else
                {
                    TimeSpan diff = data_do - DateTime.Today;
                    return diff.Days + 1;
                }
            }
            return 0;
        }
        else
        {
            return 0;
        }
    }
}

/// <summary>
/// Serializable record of two credential sets, one plain and one marked Offline, each holding a
/// certificate, key, password and validity date, plus a token; every field is a DataMember.
/// </summary>
[DataContract]
class cDostepKsef
{
    [DataMember]
    public string certyfikat;

    [DataMember]
    public string key;
    [DataMember]
    public string haslo;
    [DataMember]
    public DateTime dataWaznosci;
    [DataMember]
    public string certyfikatOffline;

    [DataMember]
    public string keyOffline;
    [DataMember]
    public string hasloOffline;
    [DataMember]
    public DateTime dataWaznosciOffline;

    [DataMember]
    public string token;
}
