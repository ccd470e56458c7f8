/*
 * Handlers for the sales document list that connect the selected grid row to e-invoice (KSeF)
 * work: sending a document, saving generated XML to disk, entering a KSeF number by hand and
 * checking statuses in the background. Row handlers read the document id from the current row's
 * colId cell, stop on an empty grid or id 0, and load a cDok to decide what is allowed. Sending
 * and checking choose between the Ksef2 (FA(3)) path and the older Ksef path by SrodowiskoKSeF or
 * a fixed cutoff date. They run network calls on a thread-pool task and report progress in the
 * main MDI window's status bar. Grid cells for status code, description and send date are written
 * directly, and button and menu visibility is recomputed from KSeF access, row state and user
 * permissions.
 */
using ZaldeVel.CMR;
using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;
using ZaldeVel.Class.Ksef2;
using ZaldeVel.Class.Okresy;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
    {
        private string mSzukana = "";

        /// <summary>
        /// Fills the type and period combo boxes, styles the grid and loads it with Odswiez,
        /// keeping a wait cursor up while the first load runs.
        /// </summary>
        internal fListaDokumentow()
        {
            InitializeComponent();
            //konieczne
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            WczytanieTypodDokumentowDoCombobox();
            WczytanieOkresowDoComboBox();
            StylTabeli();
            Odswiez();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //na koniec włączenie możliwości szukania
            czyMoznaSzukaj = true;
            // With KeyPreview on, the form gets key events before the focused control does.
            KeyPreview = true;
        }

        /// <summary>
        /// Opens a new FVWOSS document based on the selected row, but only when the source is one
        /// of four accepted types; any other type only shows a warning.
        /// </summary>
        private void mnuFVWOSSnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok czyJestem = new cDok();
            czyJestem.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            // JakiTyp turns each code string into the value that cDok keeps in typ, so the
            // comparison is made in that stored form and not against the code text.
            if (czyJestem.typ == JakiTyp("FVWOSS") || czyJestem.typ == JakiTyp("FVW") || czyJestem.typ == JakiTyp("PFW") || czyJestem.typ == JakiTyp("WDT"))
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "FVWOSS", true);
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową OSS.");
        }

        private void mnuWyslijDoKsef_Click(object sender, EventArgs e)
        {
            WyslijDoKsef();
        }

        /// <summary>
        /// Sends the selected document to KSeF. It is async void because it is called from click
        /// handlers. Only the network call runs on Task.Run, and everything after each await,
        /// including grid edits, resumes on the UI thread. Failures are not rethrown: each one ends
        /// with the grid row and the stored send record rolled back, or the row marked offline.
        /// </summary>
        private async void WyslijDoKsef()
        {
            // Without KSeF access the method returns silently; btWyslijDoKsef_Click deals with
            // that case itself before calling.
            if (!mDanePodstawowe.CzyMaDostepDoKSeF()) return;

            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            int Id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            cDok czyJestem = new cDok();
            czyJestem.CzyJestDokumentPoId(Id);

            // Status 0 goes straight on. Status 50 asks for confirmation, with a different
            // question when the document was saved offline. Any other nonzero status blocks the
            // send, e.g. ksefStatus 200 shows a warning and returns, while 50 with ksefOffline
            // false asks whether to send again.
            if (czyJestem.ksefStatus > 0)
            {
                if (czyJestem.ksefStatus == 50)
                {
                    if (czyJestem.ksefOffline)
                    {
                        if (cFunkcje.OknoWiadomosciPytanie("Dokument został zapisany w trybie offline i spróbować wysłać go ponownie.") != DialogResult.Yes) return;
                    }
                    else
                    {
                        if (cFunkcje.OknoWiadomosciPytanie("Dokument został już wysłany do KSeF.\n\nCzy chcesz ponownie wysłać dokument do KSeF?") !=
                            DialogResult.Yes) return;
                    }
                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument został już wysłany do KSeF");
                    return;
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The send attempt is recorded before any network call, and the document is reloaded
            // so that the send date written there can be shown in the grid.
            czyJestem.ZapiszWysylkeDoKSeF(Id);
            czyJestem.CzyJestDokumentPoId(Id);

            // The row is marked as sent (code 50) ahead of the result; every failure branch below
            // puts these three cells back.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = czyJestem.ksefDataWysylki;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = "Wysłano do KSeF";
            Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "50";
            try
            {
                // Ksef2 is used when SrodowiskoKSeF is 1 or 2, or on and after a fixed cutoff
                // date; the older path runs only for environment 0 before that date.
                if (mDanePodstawowe.SrodowiskoKSeF == 2 || mDanePodstawowe.SrodowiskoKSeF == 1 || DateTime.Now >= new DateTime(2026, 2, 1))
                {
                    // KSeF 2.0 - FA(3)
                    AktualizujStatusMDI("Generowanie eFaktura XML...", true);
                    // The XML is built on the UI thread before the network task starts, so an
                    // exception while generating goes straight to the catch below and rolls the
                    // row back.
                    eFaktura3Generator _eFakturaNew = new eFaktura3Generator(Id);
                    string fakturaXmlNew = _eFakturaNew.Generuj();

                    AktualizujStatusMDI("Łączenie z KSeF...", true);
                    cZarzadzanieKSef2 zarzadzanieKSef2 = new cZarzadzanieKSef2();

                    AktualizujStatusMDI("Wysyłanie do KSeF...", true);
                    // Task.Run keeps the form responsive during the upload; the lambda captures Id
                    // and the ready XML, and its bool result chooses the branch.
                    bool success = await System.Threading.Tasks.Task.Run(() => zarzadzanieKSef2.wyslijDokument(Id, fakturaXmlNew));
                    if (success)
                    {
                        AktualizujStatusMDI("dokument został wysłany do KSeF", false);
                        czyJestem.CzyJestDokumentPoId(Id);
                        Odswiez(Id);
                    }
                    else
                    {
                        AktualizujStatusMDI("Dokument nie został wysłany do KSeF...", false);
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument nie został wysłany do KSef");
                        // On a reported failure the row goes back to unsent, and the document is
                        // reloaded so the description saved by the failed send can be shown before
                        // the send record is removed with that description and its details.
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "0";
                        czyJestem.CzyJestDokumentPoId(Id);
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = czyJestem.ksefStatusDescription;
                        czyJestem.UsunWysylkeNrKSeF(Id, czyJestem.ksefStatusDescription, czyJestem.ksefStatusDetails);
                    }
                }
                else
                {
                    // KSeF 1.0
                    AktualizujStatusMDI("Łączenie z KSeF...", true);
                    cZarzadzanieKSef zarzadzanieKSef = new cZarzadzanieKSef();

                    AktualizujStatusMDI("Wysyłanie do KSeF...", true);
                    // Unlike the Ksef2 call, the older wyslijDokument gets only the id; no XML is
                    // generated in this method for this path.
                    bool success = await System.Threading.Tasks.Task.Run(() => zarzadzanieKSef.wyslijDokument(Id));
                    if (success)
                    {
                        AktualizujStatusMDI("dokument został wysłany do KSeF", false);
                        czyJestem.CzyJestDokumentPoId(Id);
                        Odswiez(Id);
                    }
                    else
                    {
                        AktualizujStatusMDI("Dokument nie został wysłany do KSeF...", false);
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument nie został wysłany do KSef");
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "0";
                        czyJestem.CzyJestDokumentPoId(Id);
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = czyJestem.ksefStatusDescription;
                        czyJestem.UsunWysylkeNrKSeF(Id, czyJestem.ksefStatusDescription, czyJestem.ksefStatusDetails);
                    }
                }
            }
            catch (Exception exp)
            {
                AktualizujStatusMDI("Błąd podczas wysyłania do KSeF...", false);
                // Offline handling depends on an exact match of the exception message text; any
                // other wording takes the plain error branch further down.
                if (exp.Message == "Brak połącznia z KSeF. Spróbuj ponownie.")
                {
                    // Offline mode needs a stored offline certificate that stays valid for at
                    // least one more minute; e.g. a validity ending 30 seconds from now falls
                    // through to the rollback branch.
                    if(!string.IsNullOrEmpty(mDanePodstawowe.dostepKsef.certyfikatOffline))
                    {
                        if (mDanePodstawowe.dostepKsef.dataWaznosciOffline >= DateTime.Now.AddMinutes(1))
                        {
                            // A document not yet offline gets a full explanation, while one
                            // already marked offline only sees the raw error text.
                            if (!Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colKsefOffline"].Value))
                            {
                                cFunkcje.OknoWiadomosciKSeFOstrzezenie("Brak połącznia z KSeF.\n\nFaktura została wystawiona w trybie OFFLINE. \n\nNależy ją wysłać jak tylko będzie połącznie z KSeF.");
                            }
                            else
                            {
                                cFunkcje.OknoWiadomosciKSeFOstrzezenie(exp.Message);
                            }
                            // The row is kept as code 50 with description OFFLINE, and
                            // ZapiszOffline stores that state so a later send or background check
                            // can pick it up.
                            Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "50";
                            Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = "OFFLINE";
                            Grid.Rows[Grid.CurrentRow.Index].Cells["colKsefOffline"].Value = true;
                            czyJestem.ZapiszOffline(Id);
                        }
                        else
                        {
                            // With no usable offline certificate the error is shown and logged,
                            // and the row and the stored send record are cleared with empty
                            // description and details.
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(exp.Message);
                            cLogiBledow.BladKSeF(exp.Message);
                            Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                            Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "0";
                            czyJestem.CzyJestDokumentPoId(Id);
                            Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = "";
                            czyJestem.UsunWysylkeNrKSeF(Id, "", "");
                        }
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie(exp.Message);
                        cLogiBledow.BladKSeF(exp.Message);
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "0";
                        czyJestem.CzyJestDokumentPoId(Id);
                        Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = "";
                        czyJestem.UsunWysylkeNrKSeF(Id, "", "");
                    }
                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(exp.Message);
                    cLogiBledow.BladKSeF(exp.Message);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value = "0";
                    czyJestem.CzyJestDokumentPoId(Id);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = "";
                    czyJestem.UsunWysylkeNrKSeF(Id, "", "");
                }
            }
            // The cursor is reset and the buttons are recomputed after success and after a handled
            // failure, because the catch above never rethrows.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            WidocznoscPrzyciskuSprawdzWKSeF();
        }

        /// <summary>
        /// Saves the FA XML from the older generator (eFaktura2Generator) for the selected document
        /// to a file picked by the user; KSeF itself is not contacted.
        /// </summary>
        private void mnueFaktura_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            int Id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            String nazwaPliku = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            // Makes the row's name usable as a file name: spaces, slashes, colons, pipes and
            // apostrophes become underscores, and backslashes and double quotes are removed.
            // Doubled backslashes are replaced before single ones, so a pair becomes one
            // underscore. Example: "FV 12/A" becomes "FV_12_A".
            nazwaPliku = nazwaPliku.ToString()
                .Replace(" ", "_")
                .Replace("\\\\", "_")
                .Replace("/", "_")
                .Replace(":", "_")
                .Replace("|", "_")
                .Replace("\\", "")
                .Replace("'", "_")
                .Replace(Convert.ToString('"'), "");

            try
            {
                Class.Ksef.eFaktura2Generator _eFaktura = new Class.Ksef.eFaktura2Generator(Id);
                // The XML is generated before the save dialog opens, so generation errors appear
                // before a file is picked and no file is created then.
                String eFakturaXml = _eFaktura.Generuj();
                String nazwaPelnyPliku = "";
                saveFileDialog.FileName = nazwaPliku + ".xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK) nazwaPelnyPliku = saveFileDialog.FileName.ToString();
                if (!string.IsNullOrEmpty(nazwaPelnyPliku))
                {
                    using (FileStream fs = new FileStream(nazwaPelnyPliku, FileMode.Create)) //create - nadpisuje plik
                    {
                        // StreamWriter over a stream writes UTF-8 without a byte order mark, and
                        // closing it flushes the text before the FileStream is disposed.
                        StreamWriter sw = new StreamWriter(fs);
                        sw.Write(eFakturaXml);
                        sw.Close();

                    }
                    cFunkcje.OknoWiadomosciInformacyjne("eFaktura została zapisana na dysku");
                    // A log entry is added only when a file was actually written; cancelling the
                    // dialog leaves nothing logged.
                    cKSeFLog ksefLog = new cKSeFLog { opis = "Wygenerowano xml eFakture", id_dok = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
                    ksefLog.Dodaj();
                }

            }
            catch (Exception exp)
            {
                cFunkcje.OknoWiadomosciBlad(exp.Message);
            }
        }

       
        /// <summary>
        /// Binds the period list and restores the user's saved choice from the integer parameter
        /// keyed by "okresy" plus the form name. A positive value is matched as a string against
        /// ShortName; 0 or less selects the first period.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
           else cbOkresy.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the document type filter. The first entry has a single space as its value,
        /// meaning all types. Without PRO only that entry and invoices are listed; PRO adds
        /// corrections, proformas and other types, and PROPLUS also inserts orders and advance
        /// invoices after the proformas.
        /// </summary>
        private void WczytanieTypodDokumentowDoCombobox()
        {
            ArrayList zrodlo = new ArrayList();
            try
            {
                zrodlo = new ArrayList();
                zrodlo.Add(new ListValues("Wszystkie rodzaje dokumentów", " "));
                zrodlo.Add(new ListValues("Faktury", "FV"));

                if (mDanePodstawowe.PRO == 1)
                {
                    zrodlo.Add(new ListValues("Korekty faktur", "KFV"));
                    zrodlo.Add(new ListValues("Proformy", "FPV"));

                    if (mDanePodstawowe.PROPLUS == 1)
                    {
                        zrodlo.Add(new ListValues("Zamówienia", "ZAM"));
                        zrodlo.Add(new ListValues("Faktury zaliczkowe", "ZAL"));
                        zrodlo.Add(new ListValues("Korekty faktur zaliczkowych", "KZAL"));
                    }

                    zrodlo.Add(new ListValues("Faktury marża", "FM"));
                    zrodlo.Add(new ListValues("Korekty faktur marża", "KFM"));
                    zrodlo.Add(new ListValues("Paragony", "PAR"));
                    zrodlo.Add(new ListValues("Korekty paragonu", "KPA"));
                    zrodlo.Add(new ListValues("Rachunki uproszczone", "RUP"));
                    zrodlo.Add(new ListValues("Korekty rach. upr.", "KRU"));
                    zrodlo.Add(new ListValues("Rachunki", "RAC"));
                    zrodlo.Add(new ListValues("Korekty rachunków", "KRA"));
                    zrodlo.Add(new ListValues("Rachunki walutowe", "RAW"));
                    zrodlo.Add(new ListValues("Korekty rachunków walutowych", "KRAW"));
                    zrodlo.Add(new ListValues("Proformy bez VAT", "PRR"));
                    zrodlo.Add(new ListValues("Wewnątrzwspólnotowe", "WDT"));
                    zrodlo.Add(new ListValues("Korekty Wewnątrzwspólnotowe", "KWDT"));
                    zrodlo.Add(new ListValues("Faktury walutowe", "FVW"));
                    zrodlo.Add(new ListValues("Korekty faktur walutowych", "KFVW"));
                    zrodlo.Add(new ListValues("Proformy walutowe", "PFW"));
                    zrodlo.Add(new ListValues("Dokumenty księgowe", "ks"));
                    zrodlo.Add(new ListValues("Dokumenty nie księgowane", "bez"));
                }
                // Binding happens inside the try, so an exception while building the list leaves
                // the combo unbound, with nothing shown to the user.
                cbTypyDokomentow.DataSource = zrodlo;
                cbTypyDokomentow.DisplayMember = "LongName";
                cbTypyDokomentow.ValueMember = "ShortName";
                cbTypyDokomentow.SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// Opens the WPF window for typing in a KSeF number by hand for the selected document, then
        /// reloads the grid whatever the outcome.
        /// </summary>
        private void mnuWproawdzNrKsef_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            // Any environment other than 0 triggers a warning first, but the window still opens.
            if (mDanePodstawowe.SrodowiskoKSeF != 0) cFunkcje.OknoWiadomosciOstrzezenie("Uwaga. KSeF jest uruchomiona w środowisku demonstracyjnym.");

            fWprowadzNrKSeFWPF okno = new fWprowadzNrKSeFWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            // Setting the owner to the MDI window's handle keeps the modal WPF window tied to the
            // main window, and EnableModelessKeyboardInterop passes keyboard input from the
            // Windows Forms message loop to the WPF window.
            var helper = new System.Windows.Interop.WindowInteropHelper(okno);
            helper.Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(okno);
            okno.ShowDialog();
            Odswiez();
        }

        /// <summary>
        /// Opens the export confirmation form as an MDI child and fills it from the selected
        /// document once it is shown; any exception is dropped and no message is shown.
        /// </summary>
        private void mnuPotwierdzenieWywozuNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            try
            {
                fPotwierdzenieWywozu frm = new fPotwierdzenieWywozu();
                frm.MdiParent = mDanePodstawowe._MDI;
                frm.Show();
                frm.DOK_na_PotwierdzenieWywozu(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                frm.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Checks the row's NIP against the EU VIES service through cSprawdzenieVatEU, skipping
        /// rows whose NIP is empty.
        /// </summary>
        private void mnuSprawdzPodatnikaVIES_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            String NIP = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();

            if (NIP != "") cSprawdzenieVatEU.Get(NIP);
        }


        /// <summary>
        /// Shows the check button only when KSeF access exists and at least one document lacks a
        /// KSeF number, and the send button whenever access exists. Permissions are applied last so
        /// they can still override these settings.
        /// </summary>
        private void WidocznoscPrzyciskuSprawdzWKSeF()
        {
            if (mDanePodstawowe.CzyMaDostepDoKSeF())
            {
                cDok czyJestem = new cDok();
                if (czyJestem.CzySaBezNrKsef())
                {
                    btSprawdzWKSeF.Visible = true;
                }
                else
                {
                    btSprawdzWKSeF.Visible = false;
                }
                btWyslijDoKsef.Visible = true;
            }
            else
            {
                btSprawdzWKSeF.Visible = false;
                btWyslijDoKsef.Visible = false;
            }
            WylaczKsefWgUprawnien();
        }

        /// <summary>
        /// Disables the check button, runs KSeFwTle on the thread pool, then reloads the grid and
        /// recomputes button visibility back on the UI thread.
        /// </summary>
        private async void btSprawdzWKSeF_Click(object sender, EventArgs e)
        {
            if (!mDanePodstawowe.CzyMaDostepDoKSeF()) return;
            btSprawdzWKSeF.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            await System.Threading.Tasks.Task.Run(() => KSeFwTle());
            Odswiez();
            WidocznoscPrzyciskuSprawdzWKSeF();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs on a worker thread when started from the click handler, so button changes go
        /// through Invoke when InvokeRequired is true. Status messages go through
        /// AktualizujStatusMDI without Invoke at this level.
        /// </summary>
        private void KSeFwTle()
        {
            if (btSprawdzWKSeF.InvokeRequired)
            {
                btSprawdzWKSeF.Invoke(new Action(() => { btSprawdzWKSeF.Enabled = false; }));
            }
            else
            {
                btSprawdzWKSeF.Enabled = false;
            }

            // Aktualizuj status - połączenie
            AktualizujStatusMDI("Łączenie z KSeF...", true);

            cDok czyJestem = new cDok();

            // When every document already has a KSeF number, no connection is made and only a
            // status message is shown.
            if (czyJestem.CzySaBezNrKsef())
            {
                try
                {                    
                    // Same version choice as in WyslijDoKsef. The Ksef2 path runs four steps in a
                    // fixed order: it sends stored offline invoices, then reads session statuses,
                    // invoice statuses and session UPO.
                    if (mDanePodstawowe.SrodowiskoKSeF == 2 || mDanePodstawowe.SrodowiskoKSeF == 1 || DateTime.Now >= new DateTime(2026, 2, 1))
                    {
                        // KSeF 2.0 - FA(3)
                        ZaldeVel.Class.Ksef2.cZarzadzanieKSef2 zarzadzanieKSef2New = new ZaldeVel.Class.Ksef2.cZarzadzanieKSef2();

                            // Aktualizuj status - wysyłanie offline
                            AktualizujStatusMDI("Wysyłanie faktur offline do KSeF...", true);
                            zarzadzanieKSef2New.WysylanieFakturOfline();

                            // Aktualizuj status - sprawdzanie statusów
                            AktualizujStatusMDI("Sprawdzanie statusów sesji w KSeF...", true);
                            zarzadzanieKSef2New.WczytanieStatusowSesji();

                            AktualizujStatusMDI("Sprawdzanie statusów faktur w KSeF...", true);
                            zarzadzanieKSef2New.WszytanieStatusowFaktur();

                            AktualizujStatusMDI("Pobieranie UPO sesji w KSeF...", true);
                            zarzadzanieKSef2New.WczytanieUpoSesji();
                    }
                    else
                    {
                        // KSeF 1.0
                        ZaldeVel.Class.Ksef.cZarzadzanieKSef zarzadzanieKSef = new ZaldeVel.Class.Ksef.cZarzadzanieKSef();

                        // Aktualizuj status - sprawdzanie statusów
                        AktualizujStatusMDI("Sprawdzanie statusów w KSeF...", true);
                        // The older path checks the interactive session first and then reads the
                        // statuses of the general sessions.
                        zarzadzanieKSef.sprawdzenieSesjiInteraktywnej();
                        zarzadzanieKSef.WszytanieStatusowSesjiOgolnej();
                    }

                    // Aktualizuj status - zakończenie
                    AktualizujStatusMDI("Statusy KSeF zaktualizowane", false);
                }
                catch (Exception exp)
                {
                    // Errors are shown and logged here rather than thrown, so the button is always
                    // enabled again below and the caller still refreshes.
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(exp.Message);
                    cLogiBledow.BladKSeF(exp.Message);
                    AktualizujStatusMDI("Błąd podczas połączenia z KSeF", false);
                }
            }
            else
            {
                AktualizujStatusMDI("Brak dokumentów do sprawdzenia w KSeF", false);
            }

            // Przywróć stan przycisku
            if (btSprawdzWKSeF.InvokeRequired)
            {
                btSprawdzWKSeF.Invoke(new Action(() => { btSprawdzWKSeF.Enabled = true; }));
            }
            else
            {
                btSprawdzWKSeF.Enabled = true;
            }

            // Wyczyść status po 3 sekundach
            _ = System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ =>
            {
                AktualizujStatusMDI("", false);
            });
        }
        /// <summary>
        /// Aktualizuje status procesu w oknie głównym
        /// </summary>
        private void AktualizujStatusMDI(string tekst, bool pokazProgressBar = false)
        {
            // AktualizujStatusMDI does nothing while no main window is registered. It is called
            // from the UI thread in WyslijDoKsef and from a worker thread in KSeFwTle, and it
            // makes no thread switch of its own.
            MDIGlowna _mdiGlowna = mDanePodstawowe._MDI;
            if (_mdiGlowna != null)
            {
                _mdiGlowna.AktualizujStatus(tekst, pokazProgressBar);
            }
        }

        /// <summary>
        /// With KSeF access this starts a send. Without it, the KSeF activation help page on the
        /// address built from StronaWWW is opened through the shell; if that fails, the address is
        /// shown in a dialog where it can be copied.
        /// </summary>
        private void btWyslijDoKsef_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.CzyMaDostepDoKSeF()) WyslijDoKsef();
            else
            {
                string przekierowanie = "https://www." + mDanePodstawowe.StronaWWW + "/pomoc/AktywacjaKSeF.html";
                try
                {
                    Process.Start(new ProcessStartInfo { FileName = przekierowanie, UseShellExecute = true, Verb = "open" });
                }
                catch (Exception)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", przekierowanie);
                }
            }
        }

        private void btWyslijDoKsef_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed icon while the mouse button is held; MouseUp restores the normal
            // one.
            btWyslijDoKsef.Image = cFunkcje.Icona("icon_ksef2");
        }

        private void btWyslijDoKsef_MouseUp(object sender, MouseEventArgs e)
        {
            btWyslijDoKsef.Image = cFunkcje.Icona("icon_ksef");
        }

        /// <summary>
        /// Recomputes the send options for the selected row. All three are hidden first, then
        /// sending is allowed only for rows flagged with colCzyDoKSeF 1, not PAR or KPA, with
        /// neither a reference number nor a KSeF number. Without KSeF access nothing here changes.
        /// Example: an FV row with both numbers empty and status 100 can be sent; the same row with
        /// status 210 cannot.
        /// </summary>
        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (Grid.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = Grid.SelectedRows[0];
                String skrot = dr.Cells["colSkrot"].Value.ToString();
                int czyDoKsef = Convert.ToInt32(dr.Cells["colCzyDoKSeF"].Value);

                if (mDanePodstawowe.CzyMaDostepDoKSeF())
                {
                    mnuWyslijDoKSeF.Visible = false;
                    btWyslijDoKsef.Enabled = false;
                    // The manual KSeF number menu item is hidden here and no branch below shows it
                    // again.
                    mnuEfakturaWproawdzNrKsef.Visible = false;

                    if (czyDoKsef == 1 && skrot != "PAR" && skrot != "KPA")
                    {
                        if (dr.Cells["colReferenceNumberKSeF"].Value.ToString() == "" && dr.Cells["colNrKsef"].Value.ToString() == "")
                        {
                            mnuWyslijDoKSeF.Visible = true;
                            btWyslijDoKsef.Enabled = true;
                        }

                        // A DBNull status skips this check; a status of 200 or above disables
                        // sending even when both numbers are empty.
                        if (dr.Cells["colStatusCode"].Value != DBNull.Value && Convert.ToInt32(dr.Cells["colStatusCode"].Value) >= 200)
                        {
                            mnuWyslijDoKSeF.Visible = false;
                            btWyslijDoKsef.Enabled = false;
                        }

                        WylaczKsefWgUprawnien();
                    }
                }
            }
        }

        /// <summary>
        /// Wyłączenie dostępu do KSeF dla użytkownika sieciowego bez uprawnień do KSeF.
        /// </summary>
        private void WylaczKsefWgUprawnien()
        {
            // Access is removed only on a network install (LAN 1) for a non-admin whose p_KSEF
            // lacks bit 0; e.g. p_KSEF 2 gives 2 & 1 = 0, so KSeF is hidden, while 3 keeps it.
            // This method only hides, so callers must set visibility first.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_KSEF & 1) != 1)
            {
                mnuWyslijDoKSeF.Visible = false;
                mnuPasekKSeF.Visible = false;
                btWyslijDoKsef.Enabled = false;
            }
        }

        #region sortowanie
        /// <summary>
        /// After a sort, the row whose id was stored before sorting becomes current again through
        /// its second cell; if no row matches, the grid keeps whatever row the sort left current.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in Grid.Rows)
            {
                if (Convert.ToInt32(r.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = r.Cells[1];
                    break;
                }
            }
        }

        private void Grid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Grid.CurrentRow == null) return;
            // Rows with id 0 are skipped, so the last real document id is kept as the one to
            // restore after sorting.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null) return;
            // Keyboard movement updates the stored id in the same way as mouse clicks, so a row
            // chosen with the arrow keys is also restored after sorting.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
        #endregion

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row. For the four flag columns the background is painted,
            // an icon is drawn in place of the header text, and Handled stops the default
            // painting.
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_mail", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same file export as mnueFaktura_Click, but with the FA(3) generator from Ksef2
        /// (eFaktura3Generator), which is also used when sending through Ksef2.
        /// </summary>
        private void mnueFaktura3_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            int Id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            String nazwaPliku = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            nazwaPliku = nazwaPliku.ToString()
                .Replace(" ", "_")
                .Replace("\\\\", "_")
                .Replace("/", "_")
                .Replace(":", "_")
                .Replace("|", "_")
                .Replace("\\", "")
                .Replace("'", "_")
                .Replace(Convert.ToString('"'), "");

            try
            {
                // If generation fails, the catch below shows the message before any save dialog
                // appears.
                Class.Ksef2.eFaktura3Generator _eFaktura = new Class.Ksef2.eFaktura3Generator(Id);
                String eFakturaXml = _eFaktura.Generuj();
                String nazwaPelnyPliku = "";
                saveFileDialog.FileName = nazwaPliku + ".xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK) nazwaPelnyPliku = saveFileDialog.FileName.ToString();
                if (!string.IsNullOrEmpty(nazwaPelnyPliku))
                {
                    using (FileStream fs = new FileStream(nazwaPelnyPliku, FileMode.Create)) //create - nadpisuje plik
                    {
                        StreamWriter sw = new StreamWriter(fs);
                        sw.Write(eFakturaXml);
                        sw.Close();

                    }
                    cFunkcje.OknoWiadomosciInformacyjne("eFaktura została zapisana na dysku");
                    // The log text is the same as for the older XML format, so the entry does not
                    // record which of the two generators made the file.
                    cKSeFLog ksefLog = new cKSeFLog { opis = "Wygenerowano xml eFakture", id_dok = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
                    ksefLog.Dodaj();
                }

            }
            catch (Exception exp)
            {
                cFunkcje.OknoWiadomosciBlad(exp.Message);
            }
        }
    }
}
