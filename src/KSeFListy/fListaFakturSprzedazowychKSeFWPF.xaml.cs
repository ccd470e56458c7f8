/*
 * Lists KSeF invoice records of one type (1 by default, 3 in the derived class) for a chosen
 * period in a WPF grid, with text search, download of new invoice metadata from KSeF, an HTML
 * preview and a note per invoice. Odswiez is the common refresh: it queries the records of the
 * selected period, rebinds the grid, reapplies Szukaj and reselects an id. WczytanieFaktur runs
 * the download on a worker thread, sends every UI update through the Dispatcher, and refreshes the
 * grid once back on the UI thread. The chosen period and the collapsed state of the button panel
 * are kept per user under keys ending in nazwaFormy.
 */
using System;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;
using Newtonsoft.Json;

namespace ZaldeVel.KSeFListy
{
    /// <summary>
    /// Lista faktur sprzedażowych zapisanych w KSeF (rekordy ksef_dokumenty typu 1): pobieranie
    /// metadanych z KSeF (F2), podgląd HTML z kodem QR (F12), notatka (Ctrl+N), okres i szukanie.
    /// Ta sama lista dla faktur podmiotu innego (typ 3) to fListaFakturPodmiotuInnegoKSeFWPF.
    /// </summary>
    internal partial class fListaFakturSprzedazowychKSeFWPF : UserControl, IWpfChildFormAware
    {
        /// <summary>
        /// Record type: picks the database query, the KSeF request and which party fills nip and
        /// nazwa (buyer for 1, seller otherwise).
        /// </summary>
        private readonly int typ;
        /// <summary>
        /// Suffix of the per-user keys "minmax…" and "okresy…", so the sales list and the derived
        /// list keep separate settings.
        /// </summary>
        private readonly string nazwaFormy;
        private DataTable ds_dane = new DataTable();
        /// <summary>
        /// Stays false until Window_Loaded has filled and preset cbOkresy, so setting the initial
        /// period does not save it back or reload early.
        /// </summary>
        private bool czyMoznaSzukaj;

        public Action CloseHost { get; set; }

        public fListaFakturSprzedazowychKSeFWPF() : this(1, "LFSKSeFWPF")
        {
        }

        /// <summary>
        /// Protected so the derived list can pass its own type and settings key through the same
        /// initialization.
        /// </summary>
        protected fListaFakturSprzedazowychKSeFWPF(int typ, string nazwaFormy)
        {
            this.typ = typ;
            this.nazwaFormy = nazwaFormy;
            this.InitializeComponent();
            this.Grid.Focus();
        }

        public void OnHostLoaded()
        {
        }

        public bool OnHostClosing()
        {
            return false;
        }

        public void OnHostClosed()
        {
            // The panel counts as collapsed when its width is 60 or less and is saved as 1, else
            // 0; Window_Loaded passes this value to MinMax.
            mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, this.panelPrzyciski.ActualWidth > 60.0 ? 0 : 1, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            // Pobieranie jak na liście zakupów: dostęp do KSeF, a w sieci bez praw administratora bit 4 p_KSEF.
            if (!mDanePodstawowe.CzyMaDostepDoKSeF() || (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_KSEF & 4) != 4))
            {
                this.btWczytaj.IsEnabled = false;
            }
            if (typ == 1)
            {
                // Zapytanie o faktury sprzedażowe nie zwraca waluty.
                this.colWaluta.Visibility = Visibility.Collapsed;
            }
            ((Image)this.btWczytaj.FindName("imgWczytaj")).Source = cFunkcje.IconaToBitmapSource("icon_cloud");
            ((Image)this.btDrukuj.FindName("imgDrukuj")).Source = cFunkcje.IconaToBitmapSource("icon_drukuj");
            ((Image)this.btReload.FindName("imgReload")).Source = cFunkcje.IconaToBitmapSource("icon_small_reload");
            if (mDanePodstawowe.KolowanieTabeli)
            {
                this.Grid.AlternatingRowBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(220, 220, 220));
            }
            // The combo shows LongName and yields ShortName as SelectedValue, which Odswiez
            // converts to int to build the time range.
            this.cbOkresy.ItemsSource = Class.Okresy.cOkresy.ListaPrzedzialow();
            this.cbOkresy.DisplayMemberPath = "LongName";
            this.cbOkresy.SelectedValuePath = "ShortName";
            int okres = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            // A positive stored code is restored as the selected ShortName; otherwise the first
            // period in the list is selected.
            if (okres > 0)
            {
                this.cbOkresy.SelectedValue = okres.ToString();
            }
            else
            {
                this.cbOkresy.SelectedIndex = 0;
            }
            this.czyMoznaSzukaj = true;
            this.Odswiez();
        }

        internal void Odswiez(int idD = 0)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            var rowView = this.Grid.SelectedItem as DataRowView;
            // A positive idD wins; otherwise the selected row's id is kept so the selection
            // survives the reload, and 0 leaves nothing selected.
            int id = idD > 0 ? idD : (rowView != null ? Convert.ToInt32(rowView["id"]) : 0);
            // The time range is applied to acquisitionTimestamp for the period code from cbOkresy.
            var okres = new Class.Okresy.cOkresy("acquisitionTimestamp").dajPrzedzialCzasowyDla(Convert.ToInt32(this.cbOkresy.SelectedValue));
            this.ds_dane = typ == 1 ? cKsefDokument.PobierzSprzedazowe(okres) : cKsefDokument.PobierzPodmiotuInnego(okres);
            // The null-conditional clears the grid's source when the query returns no table.
            this.Grid.ItemsSource = this.ds_dane?.DefaultView;
            this.Szukaj();
            // Grid.Items follows the filtered view, so a record hidden by the search text is not
            // reselected.
            foreach (object item in this.Grid.Items)
            {
                if (item is DataRowView drv && Convert.ToInt32(drv["id"]) == id)
                {
                    this.Grid.SelectedItem = item;
                    this.Grid.ScrollIntoView(item);
                    break;
                }
            }
            Mouse.OverrideCursor = null;
        }

        private void Szukaj()
        {
            if (this.ds_dane == null)
            {
                return;
            }
            // Doubles quotes and brackets [, * and % so they match literally, e.g. "10%" becomes
            // "10[%]".
            string fraza = this.lbSzukaj.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            try
            {
                // The text is searched in the invoice number, counterparty name, NIP and KSeF
                // number; any exception from the filter expression is ignored.
                this.ds_dane.DefaultView.RowFilter = "(invoiceReferenceNumber like '%" + fraza + "%' or nazwa like '%" + fraza + "%' or nip like '%" + fraza + "%' or ksefReferenceNumber like '%" + fraza + "%')";
            }
            catch
            {
            }
        }

        private void btWczytaj_Click(object sender, RoutedEventArgs e)
        {
            // Access is checked again on click, as the F2 key also reaches this handler.
            if (mDanePodstawowe.CzyMaDostepDoKSeF())
            {
                this.WczytanieFaktur();
            }
        }

        /// <summary>
        /// Pobiera z KSeF faktury od ostatniej zapisanej daty (3 dni wstecz) albo z ostatnich 120 dni
        /// i dopisuje te, których numeru KSeF jeszcze nie ma. Klient KSeF 2.0 dla środowisk 1 i 2 oraz
        /// od 2026-02-01, wcześniej KSeF 1.0 (jak na liście zakupów).
        /// </summary>
        private async void WczytanieFaktur()
        {
            // The button stays disabled during the download so a second one cannot start in
            // parallel; the exceptions are caught inside the task, so it is always re-enabled
            // after the await.
            Mouse.OverrideCursor = Cursors.Wait;
            this.btWczytaj.IsEnabled = false;
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    var dk = new cKsefDokument();
                    DateTime data = dk.OstatniaData(typ);
                    // With no stored record it looks back 120 days; otherwise it starts 3 days
                    // before the last stored date, so a last date of the 10th queries from the
                    // 7th, and invoices already stored are skipped below.
                    data = data == DateTime.MinValue ? DateTime.Now.AddDays(-120) : data.AddDays(-3);
                    // Runs on the worker thread; AktualizujStatusMDI passes the update to the UI
                    // thread.
                    this.AktualizujStatusMDI("Łączenie z KSeF...", true);
                    // Environments 1 and 2, or any run on or after the hard-coded date, use the
                    // newer client; other cases use the older one.
                    if (mDanePodstawowe.SrodowiskoKSeF == 2 || mDanePodstawowe.SrodowiskoKSeF == 1 || DateTime.Now >= new DateTime(2026, 2, 1))
                    {
                        var ksef = new Class.Ksef2.cZarzadzanieKSef2();
                        this.AktualizujStatusMDI("Pobieranie faktur z KSeF...", true);
                        var fv = typ == 1 ? ksef.ZapytanieOFakturySprzedazowe(data) : ksef.ZapytanieOFakturyPodmiotuInnego(data);
                        // A null response is treated as an empty list, so nothing is added.
                        foreach (var fs in fv?.Invoices ?? new System.Collections.Generic.List<Ksef2.InvoiceMetadata>())
                        {
                            // The same dk instance serves every invoice; CzyJestKsefNumber
                            // followed by czyPoczatek decides whether this entry is skipped.
                            dk.CzyJestKsefNumber(fs.KsefNumber);
                            if (!dk.czyPoczatek())
                            {
                                continue;
                            }
                            dk.typ = typ;
                            dk.invoiceNumber = fs.InvoiceNumber;
                            dk.ksefNumber = fs.KsefNumber;
                            dk.issueDate = fs.IssueDate.LocalDateTime;
                            dk.invoicingDate = fs.InvoicingDate.LocalDateTime;
                            dk.acquisitionDate = fs.AcquisitionDate.LocalDateTime;
                            dk.permanentStorageDate = fs.PermanentStorageDate.LocalDateTime;
                            // Na liście sprzedaży kontrahentem jest nabywca, na liście podmiotu innego sprzedawca.
                            dk.nip = typ == 1 ? fs.Buyer?.Identifier?.Value ?? "" : fs.Seller.Nip;
                            dk.nazwa = typ == 1 ? fs.Buyer?.Name ?? "" : fs.Seller.Name;
                            // Besides the extracted nip and name, both parties are kept whole as
                            // JSON.
                            dk.seller = JsonConvert.SerializeObject(fs.Seller);
                            dk.buyer = JsonConvert.SerializeObject(fs.Buyer);
                            dk.netAmount = fs.NetAmount;
                            dk.vatAmount = fs.VatAmount;
                            dk.grossAmount = fs.GrossAmount;
                            dk.currency = fs.Currency;
                            dk.invoicingMode = fs.InvoicingMode.ToString();
                            dk.invoiceType = fs.InvoiceType.ToString().ToUpper();
                            // Hashes are stored as Base64 text, and a missing hash as an empty
                            // string.
                            dk.invoiceHash = fs.InvoiceHash != null ? Convert.ToBase64String(fs.InvoiceHash) : "";
                            dk.hashOfCorrectedInvoice = fs.HashOfCorrectedInvoice != null ? Convert.ToBase64String(fs.HashOfCorrectedInvoice) : "";
                            if (fs.ThirdSubjects != null)
                            {
                                dk.thirdSubjects = JsonConvert.SerializeObject(fs.ThirdSubjects);
                            }
                            if (fs.AuthorizedSubject != null)
                            {
                                dk.authorizedSubject = JsonConvert.SerializeObject(fs.AuthorizedSubject);
                            }
                            // FormCode is kept as JSON and split into systemCode and
                            // schemaVersion; a non-empty systemCode later selects the newer
                            // download and renderer in WyswietlDokumentWHtml.
                            dk.formCode = JsonConvert.SerializeObject(fs.FormCode);
                            dk.systemCode = fs.FormCode.SystemCode;
                            dk.schemaVersion = fs.FormCode.SchemaVersion;
                            dk.isSelfInvoicing = fs.IsSelfInvoicing;
                            dk.hasAttachment = fs.HasAttachment;
                            dk.Dodaj();
                        }
                    }
                    else
                    {
                        var ksef = new cZarzadzanieKSef();
                        this.AktualizujStatusMDI("Pobieranie faktur z KSeF...", true);
                        var fv = typ == 1 ? ksef.ZapytanieOFakturySprzedazowe(data) : ksef.ZapytanieOFakturyPodmiotuInnego(data);
                        foreach (var fs in fv?.invoiceHeaderList ?? new System.Collections.Generic.List<Ksef.Type.InvoiceHeaderType>())
                        {
                            dk.CzyJestKsefNumber(fs.ksefReferenceNumber);
                            if (!dk.czyPoczatek())
                            {
                                continue;
                            }
                            dk.typ = typ;
                            dk.invoiceNumber = fs.invoiceReferenceNumber;
                            dk.ksefNumber = fs.ksefReferenceNumber;
                            // The older API returns dates as strings; acquisitionTimestamp is
                            // parsed keeping its offset and converted to local time, like the
                            // LocalDateTime values of the other branch.
                            dk.invoicingDate = DateTime.Parse(fs.invoicingDate);
                            dk.acquisitionDate = DateTime.Parse(fs.acquisitionTimestamp, null, System.Globalization.DateTimeStyles.RoundtripKind).ToLocalTime();
                            dk.invoiceHash = JsonConvert.SerializeObject(fs.invoiceHash);
                            if (typ == 1)
                            {
                                dk.nip = fs.subjectTo?.issuedToIdentifier?.identifier ?? "";
                                dk.nazwa = fs.subjectTo?.issuedToName?.fullName ?? "";
                            }
                            else
                            {
                                // The NIP is taken only for identifier type "onip"; the name is
                                // the full name for type "fn", otherwise first name and surname
                                // joined by a space.
                                dk.nip = fs.subjectBy?.issuedByIdentifier?.type == "onip" ? fs.subjectBy.issuedByIdentifier.identifier : "";
                                dk.nazwa = fs.subjectBy?.issuedByName?.type == "fn" ? fs.subjectBy.issuedByName.fullName : fs.subjectBy?.issuedByName?.firstName + " " + fs.subjectBy?.issuedByName?.surname;
                            }
                            dk.seller = JsonConvert.SerializeObject(fs.subjectBy);
                            dk.subjectTo_OLD = JsonConvert.SerializeObject(fs.subjectTo);
                            if (fs.subjectsOtherList != null)
                            {
                                dk.thirdSubjects = JsonConvert.SerializeObject(fs.subjectsOtherList);
                            }
                            // Amounts come with a dot; swapping it for the configured separator
                            // lets Convert.ToDecimal parse them under the current culture, e.g.
                            // "123.45" becomes "123,45" when Przecinek is a comma.
                            dk.netAmount = Convert.ToDecimal(fs.net.Replace(".", mDanePodstawowe.Przecinek));
                            dk.vatAmount = Convert.ToDecimal(fs.vat.Replace(".", mDanePodstawowe.Przecinek));
                            dk.grossAmount = Convert.ToDecimal(fs.gross.Replace(".", mDanePodstawowe.Przecinek));
                            dk.currency = fs.currency;
                            dk.invoiceType = fs.invoiceType;
                            dk.schemaVersion = fs.schemaVersion;
                            dk.Dodaj();
                        }
                    }
                    this.AktualizujStatusMDI("Zakończono pobieranie faktur z KSeF", false);
                }
                catch (Exception ex)
                {
                    this.AktualizujStatusMDI("Błąd podczas połączenia z KSeF", false);
                    // The warning box must be shown on the UI thread, so it goes through
                    // Dispatcher.Invoke; the message is also logged.
                    Dispatcher.Invoke(new Action(() => cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message)));
                    cLogiBledow.BladKSeF(ex.Message);
                }
            });
            Mouse.OverrideCursor = null;
            this.btWczytaj.IsEnabled = true;
            // Back on the UI thread after the await, so the grid is reloaded directly and the
            // current selection kept.
            this.Odswiez();
            // The final status stays visible for three seconds and is then cleared from a
            // continuation.
            await System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ => this.AktualizujStatusMDI(""));
        }

        private void btDrukuj_Click(object sender, RoutedEventArgs e)
        {
            this.WyswietlDokumentWHtml();
        }

        private void Grid_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.WyswietlDokumentWHtml();
        }

        /// <summary>
        /// Podgląd faktury jako strona HTML, jak na liście zakupów: XML pobrany raz z KSeF zostaje
        /// zapisany przy rekordzie, a renderer i kod QR wybiera systemCode (KSeF 2.0 / 1.0).
        /// </summary>
        private void WyswietlDokumentWHtml()
        {
            // Needs a selected row with a non-zero id.
            if (!(this.Grid.SelectedItem is DataRowView rowView) || Convert.ToInt32(rowView["id"]) == 0)
            {
                return;
            }
            try
            {
                var dk = new cKsefDokument();
                dk.CzyJestDokumentPoId(Convert.ToInt32(rowView["id"]));
                var xml = dk.xml;
                // Records saved from the newer client carry a systemCode; an empty one selects the
                // older download, renderer and QR code.
                bool wersja2 = !string.IsNullOrEmpty(dk.systemCode);
                if (string.IsNullOrEmpty(xml))
                {
                    this.AktualizujStatusMDI("Pobieranie dokumentu z KSeF...", true);
                    // Downloaded only when no XML is stored yet; a non-empty result is saved with
                    // the record so later previews skip KSeF.
                    xml = wersja2 ? new Class.Ksef2.cZarzadzanieKSef2().PobierzDokument(dk.ksefNumber) : new cZarzadzanieKSef().PobierzDokument(dk.ksefNumber);
                    this.AktualizujStatusMDI("Dokument pobrany", false);
                    if (!string.IsNullOrEmpty(xml))
                    {
                        dk.xml = xml;
                        dk.ZapiszXml(Convert.ToInt32(rowView["id"]));
                    }
                }
                // If no XML could be obtained, the preview ends without a message.
                if (string.IsNullOrEmpty(xml))
                {
                    return;
                }
                string html = wersja2 ? dk.DodajKodQrV2(eFaktura3.cHtml.Generuj(xml)) : dk.DodajKodQr(eFaktura2.cHtml.Generuj(xml));
                var sciezka = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "eFaktury");
                Directory.CreateDirectory(sciezka);
                // The file is named after the KSeF number in the eFaktury folder; opening the same
                // invoice again overwrites it.
                string nazwa = Path.Combine(sciezka, dk.ksefNumber + ".html");
                File.WriteAllText(nazwa, html);
                try
                {
                    // Opens the file with the shell's default handler; if that throws, the path is
                    // shown for the user to copy.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = nazwa, UseShellExecute = true, Verb = "open" });
                }
                catch (Exception)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", nazwa);
                }
            }
            catch (Exception ex)
            {
                // Any failure while fetching, rendering or writing is shown as a KSeF warning and
                // logged.
                this.AktualizujStatusMDI("Błąd podczas pobierania dokumentu", false);
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message);
                cLogiBledow.BladKSeF(ex.Message);
            }
        }

        private void OtworzNotatke()
        {
            if (!(this.Grid.SelectedItem is DataRowView rowView) || Convert.ToInt32(rowView["id"]) == 0)
            {
                return;
            }
            var dk = new cKsefDokument();
            dk.CzyJestDokumentPoId(Convert.ToInt32(rowView["id"]));
            var frm = new fNotatkaWPF();
            // Owned by the MDI window so the modal note stays above the main application; the
            // interop call lets keyboard input reach this WPF window from the WinForms host.
            new System.Windows.Interop.WindowInteropHelper(frm).Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(frm);
            frm.Notatka = dk.notatka;
            frm.Tytul = dk.invoiceNumber;
            frm.ShowDialog();
            if (frm.Zapisane)
            {
                // Saved only when the dialog reports Zapisane; Odswiez then reloads the list with
                // the same row selected.
                cKsefDokument.ZapiszNotatke(Convert.ToInt32(rowView["id"]), frm.Notatka);
                this.Odswiez();
            }
        }

        private void mnuNotatka_Click(object sender, RoutedEventArgs e)
        {
            this.OtworzNotatke();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2 && this.btWczytaj.IsEnabled)
            {
                e.Handled = true;
                // F2 works only while the button is enabled, so the access and permission checks
                // of Window_Loaded also cover the key.
                this.btWczytaj_Click(sender, null);
            }
            else if (e.Key == Key.F12)
            {
                e.Handled = true;
                this.WyswietlDokumentWHtml();
            }
            else if (e.Key == Key.N && Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
                this.OtworzNotatke();
            }
        }

        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Searching runs on Enter only, not on every keystroke.
            if (e.Key == Key.Return)
            {
                this.Szukaj();
            }
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus from the search box to the grid.
            if (e.Key == Key.Down)
            {
                e.Handled = true;
                this.Grid.Focus();
            }
        }

        private void btReload_Click(object sender, RoutedEventArgs e)
        {
            this.Odswiez();
        }

        private void cbOkresy_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores selection changes made while Window_Loaded fills and presets the combo.
            if (!this.czyMoznaSzukaj)
            {
                return;
            }
            // The period is saved per user before reloading, so the next open restores it.
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, this.cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
            this.Odswiez();
        }

        private void MinMax(int min)
        {
            var widok = min == 1 ? Visibility.Collapsed : Visibility.Visible;
            this.txtWczytaj.Visibility = widok;
            this.txtDrukuj.Visibility = widok;
            // 60 is the collapsed width; btMinMax_Click and OnHostClosed treat any width above 60
            // as expanded.
            this.panelPrzyciski.Width = min == 1 ? 60 : 137;
            ((Image)this.btMinMax.FindName("imgMinMax")).Source = cFunkcje.IconaToBitmapSource(min == 1 ? "icon_max" : "icon_min");
        }

        private void btMinMax_Click(object sender, RoutedEventArgs e)
        {
            // Toggles: a panel wider than 60 collapses, otherwise it expands.
            this.MinMax(this.panelPrzyciski.ActualWidth > 60.0 ? 1 : 0);
        }

        private void AktualizujStatusMDI(string tekst, bool pokazProgressBar = false)
        {
            MDIGlowna mdiForm = mDanePodstawowe._MDI;
            if (mdiForm != null)
            {
                // Runs through Dispatcher.Invoke so the worker thread in WczytanieFaktur can call
                // it; nothing happens when there is no MDI window.
                Dispatcher.Invoke(new Action(() => mdiForm.AktualizujStatus(tekst, pokazProgressBar)));
            }
        }
    }
}
