/*
 * Sets up the main MDI window at start-up from the licence and configuration flags in
 * mDanePodstawowe. It enables, disables, shows or hides menu entries and toolbar buttons, builds
 * the title bar text, sizes toolbar icons and creates local output folders.
 * SpawdzenieCzyPierwszeUruchomienie loads the first company record into the Firma field. On a
 * company's first start it runs a WPF setup dialog that either writes default settings or ends the
 * process. NazwaProgramuNaBelce can change shared flags (MySql, czyWlaczonyKSeF, modulKSeF,
 * TrialKSeF), so code reading them sees different values before and after it runs. The KSeF
 * helpers check statuses on a background task and report through AktualizujStatus.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ZaldeVel.Class;
using ZaldeVel.Operacje;
using Microsoft.Win32;
using Devart.Data.MySql;

namespace ZaldeVel;

internal partial class MDIGlowna : Form
{
    #region Metody prywatne

    /// <summary>
    /// Applies the edition flags in a fixed order, and later blocks override earlier ones. For
    /// example, menuParagon and the Kasa button are set in the first PRO block and touched again
    /// further down. Any reordering changes which setting wins.
    /// </summary>
    private void PokazywanieMenuWgTypuProgramu()
    {
        this.menuRachunek.Enabled = true;
        // PRO == 1 enables the Pro document types. The else branch also disables the JPK, EPP and
        // Format3 exports, which the PRO+ block below re-enables only when PROPLUS == 1.
        if (mDanePodstawowe.PRO == 1)
        {
            this.mnuJPK.Enabled = true;
            this.mnuWDT.Enabled = true;
            this.mnuListaNot.Enabled = true;
            //Podstawowe moduly
            this.mnuFaktwwalucie.Enabled = true;
            this.mnuMarza.Enabled = true;
            this.menuParagon.Enabled = true;
            this.menuRachunekUproszczony.Enabled = true;
            this.mnuRachunekWWalucie.Enabled = true;
            this.btKilometrowka.Enabled = true;
            this.btNoty.Enabled = true;
            this.btKasa.Enabled = true;
            this.mnuProformaRachunek.Enabled = true;
            this.mnuProformawWalucie.Enabled = true;
            this.mnuProforma.Enabled = true;
            this.mnuDrukarkaFiskalna.Enabled = true;
        }
        else
        {
            this.mnuJPK.Enabled = false;
            this.mnuJPK_VAT.Enabled = false;
            this.mnuJPKV7.Enabled = false;
            this.mnuEpp.Enabled = false;
            this.mnuFormat3.Enabled = false;
            //Podstawowe moduly
            this.menuParagon.Enabled = false;
            this.mnuMarza.Enabled = false;
            this.mnuWDT.Enabled = false;
            this.mnuListaNot.Enabled = false;
            this.mnuFaktwwalucie.Enabled = false;
            this.menuRachunekUproszczony.Enabled = false;
            this.mnuRachunekWWalucie.Enabled = false;
            this.btKilometrowka.Enabled = false;
            this.btNoty.Enabled = false;
            this.btKasa.Enabled = false;
            this.mnuProformaRachunek.Enabled = false;
            this.mnuProformawWalucie.Enabled = false;
            this.mnuProforma.Enabled = false;
        }
        //moduly
        if (mDanePodstawowe.modulCMR == 1)
        {
            this.mnuNowaCMR.Enabled = true;
            this.mnuListaCMR.Enabled = true;
            this.mnuNowePotwierdzenieWywozu.Enabled = true;
            this.mnuListaPotwierdzenWywozu.Enabled = true;
        }
        else
        {
            this.mnuNowaCMR.Enabled = false;
            this.mnuListaCMR.Enabled = false;
            this.mnuNowePotwierdzenieWywozu.Enabled = false;
            this.mnuListaPotwierdzenWywozu.Enabled = false;
        }

        if (mDanePodstawowe.modulWZ == 1)
        {
            this.mnuNowaWZ.Enabled = true;
            this.mnuListaWZ.Enabled = true;
        }
        else
        {
            this.mnuNowaWZ.Enabled = false;
            this.mnuListaWZ.Enabled = false;
        }
        // The else branch leaves mnuJPK_VAT, mnuJPKV7, mnuEpp and mnuFormat3 alone. Without PRO+,
        // they keep whatever the PRO block above set.
        if (mDanePodstawowe.PROPLUS == 1)
        {
            //moduly
            this.mnuJPK_VAT.Enabled = true;
            this.mnuJPKV7.Enabled = true;
            this.mnuEpp.Enabled = true;
            this.mnuFormat3.Enabled = true;
            this.mnuZamowienie.Enabled = true;
            this.mnuOferty.Enabled = true;
            this.mnuOferta.Enabled = true;
            this.mnuListaOfert.Enabled = true;
            this.mnuInwentaryzacja.Enabled = true;
            this.mnuZaliczka.Enabled = true;
        }
        else
        {
            //moduly
            this.mnuZamowienie.Enabled = false;
            this.mnuInwentaryzacja.Enabled = false;
            this.mnuOferta.Enabled = false;
            this.mnuListaOfert.Enabled = false;
        }

        //Wyłączenie jeżeli brak dostępu do KSeF
        if (mDanePodstawowe.CzyMaDostepDoKSeF())
        {
            this.mnuListaFakturZakupowychKSeF.Enabled = true;
            this.conMenuListaFakturZakupowychKSeF.Enabled = true;
            this.mnuListaFakturPodmiotuInnegoKSeF.Enabled = true;
            this.conMenuListaFakturPodmiotuInnegoKSeF.Enabled = true;
            this.mnuListaFakturSprzedazowychKSeF.Enabled = true;
            this.conMenuListaFakturSprzedazowychKSeF.Enabled = true;
        }
        else
        {
            this.mnuListaFakturZakupowychKSeF.Enabled = false;
            this.conMenuListaFakturZakupowychKSeF.Enabled = false;
            this.mnuListaFakturPodmiotuInnegoKSeF.Enabled = false;
            this.conMenuListaFakturPodmiotuInnegoKSeF.Enabled = false;
            this.mnuListaFakturSprzedazowychKSeF.Enabled = false;
            this.conMenuListaFakturSprzedazowychKSeF.Enabled = false;
        }
        this.mnuAktualizacja.Enabled = true;
        this.mnuZdalnySql.Visible = true;
        this.mnuPasek1.Visible = true;

        // edytujemy menu zarządzanie
        if (mDanePodstawowe.PRO == 0)
        {
            this.mnuEksport.Enabled = false;
            this.mnuPasekEx.Enabled = false;
        }

        // A MySQL setup with a database name hides the database change and search entries. The
        // admin block can only show mnuZmian again when MySql == 0, so it stays hidden here.
        if (mDanePodstawowe.MySql == 1 && mDanePodstawowe.MySql_NazwaBazy != "")
        {
            this.mnuZmian.Visible = false;
            this.mnuZnajdzBaze.Visible = false;
        }

        this.mnuZdalnySql.Enabled = true;

        if (mDanePodstawowe.PRO > 0)
        {
            this.mnuZamianaHasla.Visible = true;

            // Loads the logged-in user by idUzytkownik so the admin flag can decide which
            // management entries are visible.
            var u = new ZaldeVel.cUzytkownik();
            u.CzyJestID(mDanePodstawowe.idUzytkownik);
            if (u.admin == 1)
            {
                this.mnuUzytkownicy.Visible = true;
                this.mnuEksport.Visible = true;
                this.mnuPasekEx.Visible = true;
                this.mnuImport.Visible = true;
                if (mDanePodstawowe.LAN > 0 && mDanePodstawowe.MySql == 0)
                    this.mnuZmian.Visible = true;
                if (mDanePodstawowe.MySql == 0) this.mnuNaprawaBazy.Visible = true;
            }
            else
            {
                this.mnuEksport.Visible = false;
                this.mnuPasekEx.Visible = false;
                this.mnuUzytkownicy.Visible = false;
                this.mnuImport.Visible = false;
                this.mnuNaprawaBazy.Visible = false;
            }

            // The database search entry is shown to any Pro user on a LAN client (Serwer == 0)
            // that does not use MySQL, whether or not they are an admin.
            if (mDanePodstawowe.LAN > 0 && mDanePodstawowe.MySql == 0 && mDanePodstawowe.Serwer == 0)
            {
                this.mnuZnajdzBaze.Visible = true;
            }
        }

        if (mDanePodstawowe.PROPLUS > 0)
        {
            this.mnuListaHandlowcow.Enabled = true;
            this.btZakupy.Enabled = true;
        }
        else
        {
            this.mnuListaHandlowcow.Enabled = false;
            this.mnuListaZakupow.Enabled = false;
            this.mnuNowyZakup.Enabled = false;
            // Replace strips an existing suffix first, so running this again does not stack
            // suffixes. For example, "Handlowcy (w Pro+)" becomes "Handlowcy" and then gets " (w
            // Pro+)" back, unless MF == 2.
            this.mnuHandlowcy.Text = this.mnuHandlowcy.Text.Replace(" (w Pro+)", "") +
                                      (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
            this.mnuZakupy.Text = this.mnuZakupy.Text.Replace(" (w Pro+)", "") +
                                  (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
            this.btKasa.Text = "Kasa";
        }

        if (mDanePodstawowe.PRO == 1)
        {
            // The background image is cleared unless MF == 2 and Trial is non-zero. Only that
            // combination keeps it.
            if (mDanePodstawowe.MF != 2 || (mDanePodstawowe.Trial == 0 && mDanePodstawowe.MF == 2))
            {
                this.BackgroundImage = null;
            }

            this.menuGw.Enabled = true;
            this.mnuKasa.Enabled = true;
            this.mnuListaKP.Enabled = true;
            this.mnuListaFinanse.Enabled = true;
            // Without a trial, the activation entry is relabelled for entering a new code. The
            // module activation entry appears only when MF != 2.
            if (mDanePodstawowe.Trial == 0)
            {
                this.mnuAktywacja.Text = "Wprowadź nowy kod aktywacyjny";
                if (mDanePodstawowe.MF != 2) this.mnuAktywujModuly.Visible = true;
            }
            this.menuParagon.Enabled = true;
            if (mDanePodstawowe.Trial == 0) this.mnuDeaktywacja.Visible = true;
        }
        else
        {
            this.mnuListaFinanse.Enabled = false;
            this.mnuListaKP.Enabled = false;
            this.mnuKasa.Text = this.mnuKasa.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
            this.menuGw.Enabled = false;
        }

        //moduł Kilometrówka
        if (mDanePodstawowe.PRO == 1) //w Pro i Pro+
        {
            this.menuKlKilometrowka.Enabled = true;
            this.menuKlKoszty.Enabled = true;
            this.menuKlPojazdy.Enabled = true;
            this.menuKlTrasy.Enabled = true;
        }
        else //Lite
        {
            this.menuKlKilometrowka.Enabled = false;
            this.menuKlKoszty.Enabled = false;
            this.menuKlPojazdy.Enabled = false;
            this.menuKlTrasy.Enabled = false;
        }

        // The last issue date from cDok sets rok and miesiac, while rok2 and miesiac2 take the
        // current year and month, so these fields can differ.
        var doko = new cDok();
        DateTime d;
        d = doko.OstatniaDataWystwienia();
        this.rok = d.Year;
        this.rok2 = DateTime.Now.Year;
        this.miesiac = d.Month;
        this.miesiac2 = DateTime.Now.Month;
        
        
        if (mDanePodstawowe.PROPLUS > 0)
        {
            this.mnuListaHandlowcow.Enabled = true;
            this.mnuZakupy.Enabled = true;
            this.btZakupy.Enabled = true;
        }

        // With PRO+ and finance switched on, this queries the documents of the finance types. The
        // KP list is shown only if at least one such document exists, while the finance list is
        // shown regardless.
        if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse)
        {
            //sprawdzenie czy istnieja dok KP KW
            var ds = new System.Data.DataSet("Pubs");
            try
            {
                ds = new System.Data.DataSet();
            }
            catch (Exception ex)
            {
            }

            // The query returns rows newest first by sprz and then by nr. Only the row count is
            // used here.
            var dssql = mDanePodstawowe.mDB.rs_dataset("select id,nazwa,sprz as data,nazwak as kontrahent,nip,brutto from dok where typ in (" +
                                                      cTypDokZapytanieSelect.Finansowe +
                                                      ") order by sprz desc, nr desc ");

            if (dssql.Tables[0].Rows.Count > 0)
            {
                this.mnuListaKP.Visible = true;
            }

            this.mnuListaFinanse.Visible = true;
            // *** koniec menu finanse
        }
        else if (mDanePodstawowe.PRO == 1 || (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse))
        {
            //Lista dokumentów KP
            this.mnuListaKP.Visible = true;
            // Plain Pro without the PRO+ finance branch gets a fixed-label KP list and no finance
            // list.
            this.mnuListaKP.Text = "Lista dokumentów KP";
            this.mnuListaFinanse.Visible = false;
        }
    }

    /// <summary>
    /// A failure in pierwszyRekord is ignored, so czyPoczatek is still asked on the freshly created
    /// cFirma.
    /// </summary>
    private void SpawdzenieCzyPierwszeUruchomienie()
    {
        this.Firma = new cFirma();
        try
        {
            this.Firma.pierwszyRekord();
        }
        catch
        {
        }

        if (this.Firma.czyPoczatek())

            //jest to pierwsze uruchomienie firmy sprawdzamy czy to kopia czy czysta instalacja
        {
            // The splash window is closed before the modal setup dialog opens, so it does not stay
            // on top of it.
            flashWindow.Close();
            var f2 = new fPierwszeUruchomienieWPF();
            // WindowInteropHelper makes this WinForms form the owner of the WPF dialog.
            // EnableModelessKeyboardInterop lets the WPF window receive keyboard input inside the
            // WinForms message loop.
            var hwnd = new System.Windows.Interop.WindowInteropHelper(f2);
            hwnd.Owner = this.Handle;
            ElementHost.EnableModelessKeyboardInterop(f2);
            f2.ShowDialog();
            // Only TypOtwarcia == 1 lets start-up continue. Closing the dialog (0) or any other
            // value ends the process with exit code 1.
            if (f2.TypOtwarcia == 0) //zamknięcie okna powoduje wyłączenie programu
            {
                Environment.Exit(1);
            }
            else if (f2.TypOtwarcia == 1) //czysta instalacja
            {
                // A clean install stores the two copy parameters and sets all four margins of each
                // of the four margin groups (no suffix, d, r, p) to 100. SaveWriter then persists
                // the settings.
                mDanePodstawowe.mParametry.Zapisz("kopii", 1, 0);
                mDanePodstawowe.mParametry.Zapisz("orginal", 0, 0);
                mDanePodstawowe.oSettings.Zapisz("lewymargin", 100);
                mDanePodstawowe.oSettings.Zapisz("prawymargin", 100);
                mDanePodstawowe.oSettings.Zapisz("goramargin", 100);
                mDanePodstawowe.oSettings.Zapisz("dolmargin", 100);
                mDanePodstawowe.oSettings.Zapisz("lewymargind", 100);
                mDanePodstawowe.oSettings.Zapisz("prawymargind", 100);
                mDanePodstawowe.oSettings.Zapisz("goramargind", 100);
                mDanePodstawowe.oSettings.Zapisz("dolmargind", 100);
                mDanePodstawowe.oSettings.Zapisz("lewymarginr", 100);
                mDanePodstawowe.oSettings.Zapisz("prawymarginr", 100);
                mDanePodstawowe.oSettings.Zapisz("goramarginr", 100);
                mDanePodstawowe.oSettings.Zapisz("dolmarginr", 100);
                mDanePodstawowe.oSettings.Zapisz("lewymarginp", 100);
                mDanePodstawowe.oSettings.Zapisz("prawymarginp", 100);
                mDanePodstawowe.oSettings.Zapisz("goramarginp", 100);
                mDanePodstawowe.oSettings.Zapisz("dolmarginp", 100);
                mDanePodstawowe.oSettings.SaveWriter();
            }
            else // przerwano uruchomienie programu
            {
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Starts the status check only when KSeF access is available. The async void call returns at
    /// once and does not wait for the background work.
    /// </summary>
    private void Ksef()
    {
        if (mDanePodstawowe.CzyMaDostepDoKSeF())
        {
            this.WczytanieStatusowSesjiOgolnejKSeF();
        }
    }

    /// <summary>
    /// All work runs on a thread-pool task, and the progress texts are passed to AktualizujStatus
    /// from that thread. Nothing happens unless czyWlaczonyKSeF is set.
    /// </summary>
    private async void WczytanieStatusowSesjiOgolnejKSeF()
    {
        await Task.Run(() =>
        {
            if (mDanePodstawowe.czyWlaczonyKSeF)
            {
                this.AktualizujStatus("Łączenie z KSeF...", true);
                try
                {
                    // Environments 1 and 2, or any run on or after the fixed cutoff date, use the
                    // cZarzadzanieKSef2 manager. It checks session statuses, then invoice
                    // statuses, then fetches session UPO in that order. Otherwise the single
                    // general-session check of cZarzadzanieKSef is used.
                    if (mDanePodstawowe.SrodowiskoKSeF == 2 || mDanePodstawowe.SrodowiskoKSeF == 1 ||
                        DateTime.Now >= new DateTime(2026, 2, 1))
                    {
                        var zarzadzanie2 = new Class.Ksef2.cZarzadzanieKSef2();
                        this.AktualizujStatus("Sprawdzanie statusów sesji w KSeF...", true);
                        zarzadzanie2.WczytanieStatusowSesji();
                        this.AktualizujStatus("Sprawdzanie statusów faktur w KSeF...", true);
                        zarzadzanie2.WszytanieStatusowFaktur();
                        this.AktualizujStatus("Pobieranie UPO sesji w KSeF...", true);
                        zarzadzanie2.WczytanieUpoSesji();
                    }
                    else
                    {
                        var zarzadzanie = new Class.Ksef.cZarzadzanieKSef();
                        this.AktualizujStatus("Sprawdzanie statusów w KSeF...", true);
                        zarzadzanie.WszytanieStatusowSesjiOgolnej();
                    }

                    // The success message is shown only when every step completed. An exception
                    // skips it and is swallowed.
                    this.AktualizujStatus("Statusy KSeF zaktualizowane", false);
                }
                catch (Exception)
                {
                }

                // The continuation is not awaited. Three seconds later the status text is cleared,
                // whether the check succeeded or failed.
                Task.Delay(3000).ContinueWith(_ => this.AktualizujStatus("", false));
            }
        });
    }

    /// <summary>
    /// Closes the user session through cZarzadzanieKSef when KSeF is on. Any exception is
    /// swallowed, so a failure never reaches the caller.
    /// </summary>
    private void ZamknijSesjeInteraktywnaKSeF()
    {
        if (mDanePodstawowe.czyWlaczonyKSeF)
        {
            try
            {
                var zarzadzanie = new Class.Ksef.cZarzadzanieKSef();
                zarzadzanie.ZamknijSesjeUzytkownika();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Creates the archive, e-invoice and report folders under SciezkaDoPlikow. The exists checks
    /// make repeated calls harmless, and raporty is created before its subfolders.
    /// </summary>
    private static void UtworzenieLoklanychFolderow()
    {
        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");


        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/eFaktury"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/eFaktury");


        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty");


        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury");

        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/cmr"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/cmr");

        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy");

        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty"))
            Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty");
    }

    /// <summary>
    /// Builds the title bar from the edition, connection type, licence and trial state. When PRO ==
    /// 1 it calls Firma.Odswiez, so the Firma field must already be set, as
    /// SpawdzenieCzyPierwszeUruchomienie does.
    /// </summary>
    private void NazwaProgramuNaBelce()
    {
        var wynik = "";
        var wynik2 = "";
        // The edition label is overwritten step by step. With PROPLUS > 0 and LAN > 0 the result
        // is " Pro Lan +", because the LAN check comes last. MF == 2 clears it entirely.
        if (mDanePodstawowe.PRO == 1)
        {
            this.Firma.Odswiez();
            wynik = " Pro";
            if (mDanePodstawowe.PROPLUS > 0)
            {
                wynik = " Pro +";
            }

            if (mDanePodstawowe.LAN > 0)
            {
                wynik = " Pro Lan +";
            }

            if (mDanePodstawowe.MF == 2)
            {
                wynik = "";
                // For MF == 2 on a trial or without a licence key, the stored MySQL connection
                // settings are emptied and saved, and MySql is set to 0. The connection suffix
                // checks below then see no MySQL.
                if (mDanePodstawowe.Trial == 1 || string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                {
                    mDanePodstawowe.oSettings.Items["dbName"] = "";
                    mDanePodstawowe.oSettings.Items["Server"] = "";
                    mDanePodstawowe.oSettings.Items["Pass"] = "";
                    mDanePodstawowe.oSettings.Items["User"] = "";
                    mDanePodstawowe.oSettings.Items["MySql"] = "";
                    mDanePodstawowe.oSettings.SaveWriter();
                    mDanePodstawowe.MySql = 0;
                }
            }

            if (mDanePodstawowe.DaneOLicencjiMc != null && mDanePodstawowe.DaneOLicencjiMc.abonament == "1")
            {
                // Round-tripping today's short date string yields today at midnight, so span
                // counts whole days. For example, data_do ten days after today gives span.Days =
                // 10, and data_do equal to today gives 0, which is treated as expired.
                var dats =
                    Convert.ToDateTime(DateTime.Now.ToShortDateString());
                var span = Convert.ToDateTime(mDanePodstawowe.DaneOLicencjiMc.data_do) - dats;

                if (span.Days > 0)
                {
                    if (mDanePodstawowe.MF == 2)
                    {
                        wynik2 = " -  abonament do " + mDanePodstawowe.DaneOLicencjiMc.data_do + " pozostało " +
                                 span.Days + " dni";
                    }
                    else
                    {
                        wynik2 = " -  subskrypcja do " + mDanePodstawowe.DaneOLicencjiMc.data_do + " pozostało " +
                                 span.Days + " dni";
                    }
                }
                else
                {
                    if (mDanePodstawowe.MF == 2)
                    {
                        wynik2 = " -  abonament do " + mDanePodstawowe.DaneOLicencjiMc.data_do +
                                 ",  brak ważnego abonamentu, wersja darmowa";
                        // An expired subscription with MF == 2 also turns off KSeF and its module
                        // and trial flags and drops MySQL for the rest of this run.
                        mDanePodstawowe.czyWlaczonyKSeF = false;
                        mDanePodstawowe.modulKSeF = 0;
                        mDanePodstawowe.TrialKSeF = 0;
                        mDanePodstawowe.MySql = 0;
                    }
                    else
                    {
                        wynik2 = " -  subskrypcja do " + mDanePodstawowe.DaneOLicencjiMc.data_do +
                                 ",  brak ważnego abonamentu, wersja darmowa";
                    }
                }
            }

            if (mDanePodstawowe.LAN > 0)
            {
                if (mDanePodstawowe.Serwer == 0)
                {
                    // On a LAN client, the suffix is "MySQL lokalny" when the MySQL server is
                    // "localhost", "chmura" for any other MySQL host, and "klient" without MySQL.
                    // The server side always shows "(serwer)".
                    wynik = wynik + " (" +
                            (mDanePodstawowe.MySql == 1
                                ? (mDanePodstawowe.MySql_Server == "localhost" ? "MySQL lokalny" : "chmura")
                                : "klient") + ")";
                }
                else
                {
                    wynik = wynik + " (serwer)";
                }
            }
            else if (mDanePodstawowe.MySql == 1)
            {
                wynik = wynik + " (" + (mDanePodstawowe.MySql_Server == "localhost" ? "MySQL lokalny" : "chmura") + ")";
            }
        }

        var pozostalo_dni = cTrial.PozostaloDni();
        // With MF == 2, no licence key and no trial days left, the title reads " darmowy", and the
        // KSeF flags are switched off as in the expired-subscription case.
        if (string.IsNullOrEmpty(mDanePodstawowe.licKlucz) && mDanePodstawowe.MF == 2 && pozostalo_dni <= 0)
        {
            wynik = " darmowy";
            wynik2 = "";
            mDanePodstawowe.czyWlaczonyKSeF = false;
            mDanePodstawowe.modulKSeF = 0;
            mDanePodstawowe.TrialKSeF = 0;
        }

        // This branch runs while trial days remain, for Lite (PRO == 0), or for MF == 2 without
        // PRO+. It then either appends a trial label chosen by Trial2 or replaces the edition with
        // " Lite".
        if (pozostalo_dni > 0 || mDanePodstawowe.PRO == 0 ||
            (mDanePodstawowe.MF == 2 && mDanePodstawowe.PROPLUS == 0))
        {
            if (mDanePodstawowe.Trial == 1)
            {
                if (pozostalo_dni > 0) wynik2 = " - pozostało " + pozostalo_dni + " dni testowej wersji.";
                if (mDanePodstawowe.Trial2 == 1)
                {
                    wynik = wynik + " Trial" +
                            (mDanePodstawowe.MySql == 1 ? " (chmura)" : "");
                }
                else if (mDanePodstawowe.Trial2 == 2)
                {
                    // A Trial2 == 2 client shows "chmura" with MySQL and "klient" without. The
                    // server shows "serwer".
                    if (mDanePodstawowe.Serwer == 0)
                    {
                        wynik = wynik + " Trial (" +
                                (mDanePodstawowe.MySql == 1 ? "chmura" : "klient") + ")";
                    }
                    else
                    {
                        wynik = wynik + " Trial (serwer)";
                    }
                }
            }
            else if (mDanePodstawowe.PRO == 0)
            {
                wynik = " Lite" + (mDanePodstawowe.MySql == 1 ? " (chmura)" : "");

                if (string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                {
                    wynik2 = "";
                }
                else if (mDanePodstawowe.DaneOLicencjiMc != null && mDanePodstawowe.DaneOLicencjiMc.abonament == "1")
                {
                    var dats = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    if ((Convert.ToDateTime(mDanePodstawowe.DaneOLicencjiMc.data_do) - dats).Days < 0)
                    {
                        wynik2 = " -  subskrypcja do " + mDanePodstawowe.DaneOLicencjiMc.data_do +
                                 ",  brak ważnego abonamentu";
                    }
                }
            }
        }

        this.Text = mDanePodstawowe.NazwaProgramu + wynik + " wersja " + Application.ProductVersion + " BETA" + wynik2;
        // The status bar names the licensee only when a licence key is present, and is empty
        // otherwise.
        this.toolStripStatusOpis.Text = !string.IsNullOrEmpty(mDanePodstawowe.licKlucz)
            ? "Licencja dla: " + mDanePodstawowe.LicFirma
            : "";

        // The KSeF environment is appended only for Pro with KSeF switched on: 1 is shown as the
        // test environment and 2 as the demo environment.
        if (mDanePodstawowe.PRO == 1 && mDanePodstawowe.czyWlaczonyKSeF)
        {
            if (mDanePodstawowe.SrodowiskoKSeF == 1)
            {
                this.Text = this.Text + " (KSeF - środowisko testowe)";
            }

            if (mDanePodstawowe.SrodowiskoKSeF == 2)
            {
                this.Text = this.Text + " (KSeF - środowisko demonstacyjne)";
            }
        }
    }

    private void IkonyNaPrzyciskach()
    {
        // High contrast forces 16-pixel toolbar images. Otherwise the images scale to 24 pixels
        // when the system small icon is wider than 16, for example at higher DPI.
        if (SystemInformation.HighContrast)
        {
            this.mnuIconsChildMDI.ImageScalingSize = new System.Drawing.Size(16, 16);
        }
        else if (SystemInformation.SmallIconSize.Width > 16)
        {
            this.mnuIconsChildMDI.ImageScalingSize = new System.Drawing.Size(24, 24);
        }
        else
        {
            this.mnuIconsChildMDI.ImageScalingSize = new System.Drawing.Size(16, 16);
        }

        // Each toolbar button gets its image from cFunkcje.Icona by resource key. This runs after
        // the scaling size is set.
        this.btDokumenty.Image = cFunkcje.Icona("icon_sprzedaz");
        this.btKontrahenci.Image = cFunkcje.Icona("icon_kontrahenci");
        this.btTowary.Image = cFunkcje.Icona("icon_towary");
        this.btZakupy.Image = cFunkcje.Icona("icon_zakupy");
        this.btKSeF.Image = cFunkcje.Icona("icon_ksef");
        this.btKilometrowka.Image = cFunkcje.Icona("icon_kilometrowka");
        this.btPrzelewy.Image = cFunkcje.Icona("icon_przelewy");
        this.btKasa.Image = cFunkcje.Icona("icon_kasa");
        this.btNoty.Image = cFunkcje.Icona("icon_noty");
    }

    private void PokazywanieMenuPolecamy()
    {
        // Only MF == 2 hides the three recommendation entries. In every other case their
        // visibility is left unchanged.
        if (mDanePodstawowe.MF == 2)
        {
            this.mnuPolecamyCMR.Visible = false;
            this.mnuPolecamyWZ.Visible = false;
            this.mnuPolecamyChmura.Visible = false;
        }
    }
    #endregion
}
