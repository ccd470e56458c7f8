/*
 * Lists purchase invoices received through the national e-invoicing system (KSeF) for a chosen
 * period, and lets the user download new ones, preview one as HTML, save one as a purchase
 * document, or attach a note. NoweDane loads a DataTable for the period picked in cbOkresy and
 * then calls Szukaj, which narrows it with a RowFilter built from the search box and the "not yet
 * added" checkbox. WczytanieFakturZakupowych runs the download on a background task and pushes
 * status text to the main MDI window through the dispatcher. Column widths, the collapsed state of
 * the button panel and the chosen period are saved per user as parameters keyed by nazwaFormy, and
 * they are read back on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;

namespace ZaldeVel.KSeFListy
{
    internal partial class fListaFakturZakupowychKSeFWPF : UserControl, IWpfChildFormAware
    {
        /// <summary>
        /// Key prefix for every per-user parameter this control saves: "minmax" + name, "okresy" +
        /// name and name + "_columns".
        /// </summary>
        private static string nazwaFormy = "LDKSeFWPF";
        private bool Sz;
        /// <summary>
        /// Current result of cKsefDokument.PobierzZakupy; its DefaultView is the grid's
        /// ItemsSource, and Szukaj filters that view.
        /// </summary>
        private DataTable ds_dane;
        private DateTime aktualnyCzas;
        /// <summary>
        /// Stays false until Window_Loaded has filled the period combo, so the selection events
        /// raised while it is being filled neither save the period nor reload the data.
        /// </summary>
        private bool czyMoznaSzukaj;
        /// <summary>
        /// Id of the row last clicked with the mouse; Grid_Sorting uses it to select that row
        /// again.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;
        /// <summary>
        /// Ten-second timer whose tick clears the search text, unless searches are set to be
        /// remembered, and then stops the timer.
        /// </summary>
        private DispatcherTimer czas;
        private string mSzukana = "";

        /// <summary>
        /// Set by the hosting window.
        /// </summary>
        public Action CloseHost { get; set; }

        public fListaFakturZakupowychKSeFWPF()
        {
            // The timer and the empty table are created before any data is loaded, so a handler
            // that fires early still sees a non-null ds_dane.
            this.InitializeComponent();

            this.czas = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(10)
            };
            this.czas.Tick += this.czas_Tick;
            this.ds_dane = new DataTable();
            this.KeyDown += this.Window_KeyDown;
            this.Grid.Focus();
        }

        /// <summary>
        /// Nothing to do when the host has loaded; the data is loaded in Window_Loaded instead.
        /// </summary>
        public void OnHostLoaded()
        {
        }

        /// <summary>
        /// Returns false every time and checks no state before the host closes.
        /// </summary>
        public bool OnHostClosing()
        {
            return false;
        }

        /// <summary>
        /// Applies the saved panel size and the user's permissions, fills the period combo, then
        /// loads data and restores column widths. The order matters, because NoweDane reads
        /// cbOkresy.SelectedValue and needs the combo filled first.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            // On a network install a user who is not an admin loses the save actions unless bit 2
            // of p_ZAKUPY is set.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                this.btZapisz.Visibility = Visibility.Collapsed;
                this.mnuZapisz.Visibility = Visibility.Collapsed;
                this.mnuPasekPodglad.Visibility = Visibility.Collapsed;
                if ((mDanePodstawowe.p_ZAKUPY & 2) == 2)
                {
                    this.btZapisz.Visibility = Visibility.Visible;
                    this.mnuZapisz.Visibility = Visibility.Visible;
                    this.mnuPasekPodglad.Visibility = Visibility.Visible;
                }
            }
            // Without the PROPLUS edition the save actions are hidden whatever the permissions
            // allow, because this check runs after the one above.
            if (mDanePodstawowe.PROPLUS != 1)
            {
                this.btZapisz.Visibility = Visibility.Collapsed;
                this.mnuZapisz.Visibility = Visibility.Collapsed;
                this.mnuPasekPodglad.Visibility = Visibility.Collapsed;
            }
            if (!mDanePodstawowe.CzyMaDostepDoKSeF())
            {
                this.btWczytaj.IsEnabled = false;
            }
            // On a network install a user who is not an admin may download only when bit 4 of
            // p_KSEF is set.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_KSEF & 4) != 4)
            {
                this.btWczytaj.IsEnabled = false;
            }
            this.IkonyNaPrzyciskach();
            this.WczytanieOkresowDoComboBox();
            // Turned on only now, after WczytanieOkresowDoComboBox has set the combo, so that
            // setting it did not trigger a save or a second load.
            this.czyMoznaSzukaj = true;
            this.NoweDane(0);
            this.StylTabeli();
        }

        /// <summary>
        /// Saves column widths as "name:width" pairs joined by ';', the format StylTabeli splits on
        /// load, for example "colNumer:120;colNip:95".
        /// </summary>
        public void OnHostClosed()
        {
            var kolumny = new List<string>();
            kolumny.Add("colInvoiceType:" + this.colInvoiceType.ActualWidth.ToString());
            kolumny.Add("colNumer:" + this.colNumer.ActualWidth.ToString());
            kolumny.Add("colKsefReferenceNumber:" + this.colKsefReferenceNumber.ActualWidth.ToString());
            kolumny.Add("colDataWyst:" + this.colDataWyst.ActualWidth.ToString());
            kolumny.Add("colData:" + this.colData.ActualWidth.ToString());
            kolumny.Add("colKontrahent:" + this.colKontrahent.ActualWidth.ToString());
            kolumny.Add("colNip:" + this.colNip.ActualWidth.ToString());
            kolumny.Add("colNetto:" + this.colNetto.ActualWidth.ToString());
            kolumny.Add("colBrutto:" + this.colBrutto.ActualWidth.ToString());
            kolumny.Add("colWaluta:" + this.colWaluta.ActualWidth.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);
            // The panel counts as collapsed at 60 pixels or less, the width MinMax(1) sets, and in
            // that case 1 is stored so the next load collapses it again.
            if (this.panelPrzyciski.ActualWidth > 60.0)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }
            // Refreshes the cached parameters so the values just written are what the next read
            // returns.
            mDanePodstawowe.mParametry.Odswiez();
        }

        private void IkonyNaPrzyciskach()
        {
            ((Image)this.btWczytaj.FindName("imgWczytaj")).Source = cFunkcje.IconaToBitmapSource("icon_cloud");
            ((Image)this.btZapisz.FindName("imgZapisz")).Source = cFunkcje.IconaToBitmapSource("icon_edytuj");
            ((Image)this.btDrukuj.FindName("imgDrukuj")).Source = cFunkcje.IconaToBitmapSource("icon_drukuj");
            ((Image)this.btReload.FindName("imgReload")).Source = cFunkcje.IconaToBitmapSource("icon_small_reload");
            ((Image)this.btMinMax.FindName("imgMinMax")).Source = cFunkcje.IconaToBitmapSource("icon_min");
        }

        /// <summary>
        /// Turns on alternating row shading when that option is set, then applies the saved column
        /// widths.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                this.Grid.AlternatingRowBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(220, 220, 220));
            }
            var kolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (kolumny != "")
            {
                // Each "name:width" entry is applied on its own. An unknown column name, a missing
                // width or an unparsable number is swallowed, so one bad entry does not stop the
                // others.
                foreach (var k in kolumny.Split(';'))
                {
                    var k2 = k.Split(':');
                    try
                    {
                        ((DataGridTextColumn)this.Grid.FindName(k2[0])).Width = new DataGridLength(Convert.ToDouble(k2[1]));
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the invoices for the selected period, applies the current filter and selects one
        /// row again: the row with idD when it is greater than 0, otherwise the row that was
        /// selected before the reload.
        /// </summary>
        internal void NoweDane(int idD = 0)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // The period is turned into a date range on the acquisitionTimestamp field, and
            // PobierzZakupy uses it to fetch rows.
            var o = new Class.Okresy.cOkresy("acquisitionTimestamp");
            var rok = o.dajPrzedzialCzasowyDla(Convert.ToInt32(this.cbOkresy.SelectedValue));
            this.ds_dane = cKsefDokument.PobierzZakupy(rok);
            var id = 0;
            if (idD > 0)
            {
                id = idD;
            }
            else
            {
                // The id is read before ItemsSource is replaced, since the old selection is lost
                // with the old view. Any error while reading it leaves id at 0, which means
                // nothing is selected again.
                try
                {
                    if (this.Grid.SelectedItem != null)
                    {
                        var rowView = this.Grid.SelectedItem as DataRowView;
                        if (rowView != null && Convert.ToInt32(rowView["id"]) != 0)
                        {
                            id = Convert.ToInt32(rowView["id"]);
                        }
                    }
                }
                catch
                {
                }
            }
            this.Grid.ItemsSource = ds_dane.DefaultView;
            // The filter is applied before the search for the id, so only rows still visible under
            // the filter can be selected again.
            this.Szukaj();
            if (id > 0)
            {
                // Walks the visible items in their current sort order and selects and scrolls to
                // the first one whose id matches.
                for (int j = 0; j < this.Grid.Items.Count; j++)
                {
                    var drv = this.Grid.Items[j] as DataRowView;
                    if (drv != null && Convert.ToInt32(drv["id"]) == id)
                    {
                        this.Grid.SelectedIndex = j;
                        this.Grid.ScrollIntoView(this.Grid.Items[j]);
                        break;
                    }
                }
            }
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Public entry point for a reload; it hands idD to NoweDane unchanged.
        /// </summary>
        internal void Odswiez(int idD = 0)
        {
            this.NoweDane(idD);
        }

        /// <summary>
        /// Builds the RowFilter from the search text, which is matched with LIKE against invoice
        /// number, name, NIP, purchase document number and KSeF number, and optionally limits it to
        /// rows that have no purchase document number yet.
        /// </summary>
        private void Szukaj()
        {
            string text = "";
            if (this.cbNieDodaneDoZakupow.IsChecked == true)
            {
                text = "(numer_dok IS NULL OR numer_dok = '') AND ";
            }
            // An empty search box gives an empty phrase, so each LIKE becomes '%%' and matches any
            // non-null value.
            string fraza = EscapujFiltr(this.lbSzukaj.Text);
            // An expression the DataView rejects is swallowed, and the previous filter stays in
            // force.
            try
            {
                this.ds_dane.DefaultView.RowFilter = text + "(invoiceReferenceNumber like '%" + fraza + "%' or nazwa like '%" + fraza + "%' or nip like '%" + fraza + "%' or numer_dok like '%" + fraza + "%' or ksefReferenceNumber like '%" + fraza + "%')";
            }
            catch
            {
            }
            this.aktualnyCzas = DateTime.Now;
        }

        /// <summary>
        /// Escapes text for a DataView LIKE pattern. The wildcards '*' and '%' and the brackets are
        /// wrapped in brackets so they match themselves, and a single quote is doubled so it does
        /// not end the string literal. For example, 50% becomes 50[%] and O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapujFiltr(string tekst)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return "";
            }
            var sb = new System.Text.StringBuilder();
            foreach (char z in tekst)
            {
                if (z == '[' || z == ']' || z == '*' || z == '%')
                {
                    sb.Append('[').Append(z).Append(']');
                }
                else if (z == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(z);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Checks KSeF access again when clicked, because F2 also comes here.
        /// </summary>
        private void btWczytaj_Click(System.Object sender, RoutedEventArgs e)
        {
            if (!mDanePodstawowe.CzyMaDostepDoKSeF())
            {
                return;
            }
            this.WczytanieFakturZakupowych();
        }

        /// <summary>
        /// Downloads new purchase invoice headers from KSeF and stores the unseen ones as documents
        /// of type 2. The work runs in Task.Run so the UI stays responsive. The code after the
        /// await runs back on the UI thread, which is why it can touch controls directly.
        /// </summary>
        private async void WczytanieFakturZakupowych()
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // The button stays disabled while the download runs, which stops a second click from
            // starting another one.
            this.btWczytaj.IsEnabled = false;
            await System.Threading.Tasks.Task.Run(() =>
            {
                // Access is checked once more inside the task. When it is missing, only a prompt
                // to enter the token is shown.
                if (mDanePodstawowe.CzyMaDostepDoKSeF())
                {
                    try
                    {
                        var firma = new cFirma();
                        var dk = new cKsefDokument();
                        // The query starts from the last stored date for type 2. If nothing is
                        // stored yet, it goes back about 120 days.
                        DateTime data = dk.OstatniaData(2);
                        if (data == DateTime.MinValue)
                        {
                            DateTime dzis = DateTime.Today;
                            // Worked example at 14:00: Now minus 120 days, minus Today, is -119
                            // days 10 hours, so Days is -119 and the start is now minus 119 days.
                            TimeSpan roznica = DateTime.Now.AddDays(-120) - dzis;
                            data = DateTime.Now.AddDays(roznica.Days);
                        }
                        else
                        {
                            // Going back three days before the last stored date makes the ranges
                            // overlap, so invoices that arrive late inside that window are still
                            // fetched.
                            data = data.AddDays(-3);
                        }
                        // Uses the newer client (cZarzadzanieKSef2) when the environment setting
                        // is 1 or 2, or when the current date is on or after the fixed cutoff.
                        // Otherwise it uses the older client, whose result has a different shape.
                        if (mDanePodstawowe.SrodowiskoKSeF == 2 || mDanePodstawowe.SrodowiskoKSeF == 1 || DateTime.Now >= new DateTime(2026, 2, 1))
                        {
                            // AktualizujStatusMDI goes through Dispatcher.Invoke, which is why it
                            // can be called from inside this background task.
                            this.AktualizujStatusMDI("Łączenie z KSeF...", true);
                            var ksef = new Class.Ksef2.cZarzadzanieKSef2();
                            this.AktualizujStatusMDI("Pobieranie faktur zakupowych z KSeF...", true);
                            var fv = ksef.ZapytanieOFakturyZakupowe(data);
                            if (fv != null && fv.Invoices != null)
                            {
                                if (fv.Invoices.Count > 0)
                                {
                                    foreach (var fs in fv.Invoices)
                                    {
                                        // Each header is first looked up by its KSeF number, and
                                        // its fields are filled and Dodaj is called only when
                                        // czyPoczatek then returns true. One dk instance is reused
                                        // for every header in the loop.
                                        dk.CzyJestKsefNumber(fs.KsefNumber);
                                        if (dk.czyPoczatek())
                                        {
                                            dk.typ = 2;
                                            dk.invoiceNumber = fs.InvoiceNumber;
                                            dk.ksefNumber = fs.KsefNumber;
                                            dk.issueDate = fs.IssueDate.LocalDateTime;
                                            dk.invoicingDate = fs.InvoicingDate.LocalDateTime;
                                            dk.acquisitionDate = fs.AcquisitionDate.LocalDateTime;
                                            dk.permanentStorageDate = fs.PermanentStorageDate.LocalDateTime;
                                            // The seller's NIP and name go into the columns that
                                            // are listed and searched, while the full seller and
                                            // buyer objects are kept as JSON.
                                            dk.nip = fs.Seller.Nip;
                                            dk.nazwa = fs.Seller.Name;
                                            dk.seller = JsonConvert.SerializeObject(fs.Seller);
                                            dk.buyer = JsonConvert.SerializeObject(fs.Buyer);
                                            dk.netAmount = Convert.ToDecimal(fs.NetAmount);
                                            dk.vatAmount = Convert.ToDecimal(fs.VatAmount);
                                            dk.grossAmount = Convert.ToDecimal(fs.GrossAmount);
                                            dk.currency = fs.Currency;
                                            dk.invoicingMode = fs.InvoicingMode.ToString();
                                            // The invoice type is stored in upper case whatever
                                            // the enum's own casing.
                                            dk.invoiceType = fs.InvoiceType.ToString().ToUpper();
                                            // The hash bytes are stored as Base64, and as an empty
                                            // string when there are none.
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
                                            // Storing systemCode here is what later marks a
                                            // document as coming from the newer client: the
                                            // preview uses the newer download and HTML generator
                                            // whenever systemCode is not empty.
                                            dk.formCode = JsonConvert.SerializeObject(fs.FormCode);
                                            dk.systemCode = fs.FormCode.SystemCode;
                                            dk.schemaVersion = fs.FormCode.SchemaVersion;
                                            dk.isSelfInvoicing = fs.IsSelfInvoicing;
                                            dk.hasAttachment = fs.HasAttachment;
                                            dk.Dodaj();
                                            _ = dk.id_insert;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.AktualizujStatusMDI("Łączenie z KSeF...", true);
                            var ksef = new cZarzadzanieKSef();
                            this.AktualizujStatusMDI("Pobieranie faktur zakupowych z KSeF...", true);
                            var fv = ksef.ZapytanieOFakturyZakupowe(data);
                            if (fv != null && fv.invoiceHeaderList != null)
                            {
                                if (fv.invoiceHeaderList.Count > 0)
                                {
                                    foreach (var fs in fv.invoiceHeaderList)
                                    {
                                        dk.CzyJestKsefNumber(fs.ksefReferenceNumber);
                                        // The older client's results are also checked against the
                                        // company's own NIP: only headers whose recipient
                                        // identifier equals firma.nip are stored.
                                        if (dk.czyPoczatek() && fs.subjectTo.issuedToIdentifier.identifier == firma.nip)
                                        {
                                            dk.typ = 2;
                                            dk.invoiceNumber = fs.invoiceReferenceNumber;
                                            dk.ksefNumber = fs.ksefReferenceNumber;
                                            dk.invoicingDate = DateTime.Parse(fs.invoicingDate);
                                            // The timestamp is parsed with RoundtripKind so that
                                            // its zone marker is kept, then converted to local
                                            // time.
                                            dk.acquisitionDate = DateTime.Parse(fs.acquisitionTimestamp, null, System.Globalization.DateTimeStyles.RoundtripKind).ToLocalTime();
                                            dk.invoiceHash = JsonConvert.SerializeObject(fs.invoiceHash);
                                            // NIP starts empty and is filled only when the issuer
                                            // identifier type is "onip", so a header with another
                                            // identifier type is stored without a NIP.
                                            dk.nip = "";
                                            if (fs.subjectBy != null)
                                            {
                                                if (fs.subjectBy.issuedByIdentifier.type == "onip")
                                                {
                                                    dk.nip = fs.subjectBy.issuedByIdentifier.identifier;
                                                }
                                                // Type "fn" carries a full name; any other type is
                                                // stored as first name and surname joined by a
                                                // space.
                                                if (fs.subjectBy.issuedByName.type == "fn")
                                                {
                                                    dk.nazwa = fs.subjectBy.issuedByName.fullName;
                                                }
                                                else
                                                {
                                                    dk.nazwa = fs.subjectBy.issuedByName.firstName + " " + fs.subjectBy.issuedByName.surname;
                                                }
                                                dk.seller = JsonConvert.SerializeObject(fs.subjectBy);
                                            }
                                            if (fs.subjectByK != null)
                                            {
                                                dk.buyer = JsonConvert.SerializeObject(fs.subjectByK);
                                            }
                                            if (fs.subjectTo != null)
                                            {
                                                dk.subjectTo_OLD = JsonConvert.SerializeObject(fs.subjectTo);
                                            }
                                            if (fs.subjectToKList != null)
                                            {
                                                dk.subjectToKList_OLD = JsonConvert.SerializeObject(fs.subjectToKList);
                                            }
                                            if (fs.subjectsOtherList != null)
                                            {
                                                dk.thirdSubjects = JsonConvert.SerializeObject(fs.subjectsOtherList);
                                            }
                                            if (fs.subjectsAuthorizedList != null)
                                            {
                                                dk.authorizedSubject = JsonConvert.SerializeObject(fs.subjectsAuthorizedList);
                                            }
                                            // Amounts come as text with '.' as the decimal mark,
                                            // and '.' is replaced by the configured separator
                                            // before Convert.ToDecimal parses them in the current
                                            // culture. For example, "123.45" becomes "123,45" when
                                            // Przecinek is ",".
                                            dk.netAmount = Convert.ToDecimal(fs.net.Replace(".", mDanePodstawowe.Przecinek));
                                            dk.vatAmount = Convert.ToDecimal(fs.vat.Replace(".", mDanePodstawowe.Przecinek));
                                            dk.grossAmount = Convert.ToDecimal(fs.gross.Replace(".", mDanePodstawowe.Przecinek));
                                            dk.currency = fs.currency;
                                            dk.faP17Annotation_OLD = Convert.ToBoolean(fs.faP17Annotation);
                                            dk.invoiceType = fs.invoiceType;
                                            dk.schemaVersion = fs.schemaVersion;
                                            dk.Dodaj();
                                            _ = dk.id_insert;
                                        }
                                    }
                                }
                            }
                        }
                        this.AktualizujStatusMDI("Zakończono pobieranie faktur zakupowych z KSeF", false);
                    }
                    catch (Exception ex)
                    {
                        this.AktualizujStatusMDI("Błąd podczas połączenia z KSeF", false);
                        Dispatcher.Invoke(new Action(() =>
                        {
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message);
                        }));
                        cLogiBledow.BladKSeF(ex.Message);
                    }
                }
                else
                {
                    Dispatcher.Invoke(new Action(() =>
                    {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Wprowadź token do komunikacji z KSeF w ustawieniach użytkownika");
                    }));
                }
            });
            Mouse.OverrideCursor = null;
            this.btWczytaj.IsEnabled = true;
            // Reloads the list on the UI thread so the newly stored invoices appear, keeping the
            // previous selection.
            this.Odswiez();
            // Clears the status text three seconds later. The continuation runs on a pool thread,
            // and AktualizujStatusMDI dispatches it back to the UI thread.
            await System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ =>
                {
                    this.AktualizujStatusMDI("");
                });
        }

        /// <summary>
        /// Repeats the edition and permission checks from Window_Loaded, because F4 also reaches
        /// this handler.
        /// </summary>
        private void btZapisz_Click(System.Object sender, RoutedEventArgs e)
        {
            if (mDanePodstawowe.PROPLUS != 1)
            {
                return;
            }
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_ZAKUPY & 2) != 2)
            {
                return;
            }
            this.ZapiszZakup();
        }

        /// <summary>
        /// Turns the selected invoice into a purchase document. An empty grid, no selection or an
        /// id of 0 does nothing.
        /// </summary>
        private void ZapiszZakup()
        {
            if (this.Grid.Items.Count < 1)
            {
                return;
            }
            if (this.Grid.SelectedItem == null)
            {
                return;
            }
            var rowView = this.Grid.SelectedItem as DataRowView;
            if (rowView == null || Convert.ToInt32(rowView["id"]) == 0)
            {
                return;
            }
            // The list is reloaded and a message shown only when Zapisz returns true, so that the
            // new purchase document number shows in the row and in the not-yet-added filter.
            if (Zakupy.cZakupZapisz.Zapisz(Convert.ToInt32(rowView["id"])))
            {
                this.Odswiez();
                cFunkcje.OknoWiadomosciInformacyjne("Dokument zakupowy został zapisany w systemie");
            }
        }

        private void btDrukuj_Click(System.Object sender, RoutedEventArgs e)
        {
            this.WyswietlDokumentWHtml();
        }

        /// <summary>
        /// Shows the selected invoice as an HTML page in the default browser. If the XML is not
        /// stored yet it is downloaded and saved first. This runs on the UI thread, so a download
        /// blocks the window until it finishes.
        /// </summary>
        private void WyswietlDokumentWHtml()
        {
            if (this.Grid.Items.Count < 1)
            {
                return;
            }
            if (this.Grid.SelectedItem == null)
            {
                return;
            }
            var rowView = this.Grid.SelectedItem as DataRowView;
            if (rowView == null || Convert.ToInt32(rowView["id"]) == 0)
            {
                return;
            }
            try
            {
                var dk = new cKsefDokument();
                dk.CzyJestDokumentPoId(Convert.ToInt32(rowView["id"]));
                var xml = dk.xml;
                if (string.IsNullOrEmpty(xml))
                {
                    // A non-empty systemCode means the invoice was stored by the newer client, so
                    // the XML is fetched with that client; otherwise the older one is used.
                    if (!string.IsNullOrEmpty(dk.systemCode))
                    {
                        this.AktualizujStatusMDI("Łączenie z KSeF...", true);
                        var ksef = new Class.Ksef2.cZarzadzanieKSef2();
                        this.AktualizujStatusMDI("Pobieranie dokumentu z KSeF...", true);
                        xml = ksef.PobierzDokument(dk.ksefNumber);
                    }
                    else
                    {
                        this.AktualizujStatusMDI("Łączenie z KSeF...", true);
                        var ksef = new cZarzadzanieKSef();
                        this.AktualizujStatusMDI("Pobieranie dokumentu z KSeF...", true);
                        xml = ksef.PobierzDokument(dk.ksefNumber);
                    }
                    this.AktualizujStatusMDI("Dokument pobrany", false);
                    // The downloaded XML is saved against the row, so the next preview skips the
                    // download.
                    if (!string.IsNullOrEmpty(xml))
                    {
                        dk.xml = xml;
                        dk.ZapiszXml(Convert.ToInt32(rowView["id"]));
                    }
                }
                string html = "";
                // If no XML could be got, nothing is written or opened, and the status still reads
                // "Dokument pobrany".
                if (!string.IsNullOrEmpty(xml))
                {
                    // The same systemCode test picks the matching HTML generator and QR code
                    // method for the XML's schema.
                    if (!string.IsNullOrEmpty(dk.systemCode))
                    {
                        html = eFaktura3.cHtml.Generuj(xml);
                        html = dk.DodajKodQrV2(html);
                    }
                    else
                    {
                        html = eFaktura2.cHtml.Generuj(xml);
                        html = dk.DodajKodQr(html);
                    }
                    var sciezka = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "eFaktury\\");
                    if (!Directory.Exists(sciezka))
                    {
                        Directory.CreateDirectory(sciezka);
                    }
                    // The file is named after the KSeF number, so previewing the same invoice
                    // again overwrites its earlier HTML file.
                    string nazwa = sciezka + dk.ksefNumber + ".html";
                    System.IO.File.WriteAllText(nazwa, html);
                    try
                    {
                        // The file is opened through the shell, which uses the default browser. If
                        // that fails, the path is shown in a window the user can copy from.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = nazwa,
                            UseShellExecute = true,
                            Verb = "open"
                        });
                    }
                    catch (Exception)
                    {
                        cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", nazwa);
                    }
                }
            }
            catch (Exception ex)
            {
                this.AktualizujStatusMDI("Błąd podczas pobierania dokumentu", false);
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message);
                cLogiBledow.BladKSeF(ex.Message);
            }
            // Runs after both success and error to clear the status text three seconds later; this
            // call is not awaited.
            System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ =>
                {
                    this.AktualizujStatusMDI("");
            });
        }

        /// <summary>
        /// Double-clicking a row opens the HTML preview, with the same guards as the preview
        /// itself.
        /// </summary>
        private void Grid_DoubleClick(System.Object sender, MouseButtonEventArgs e)
        {
            if (this.Grid.Items.Count < 1)
            {
                return;
            }
            if (this.Grid.SelectedItem == null)
            {
                return;
            }
            var rowView = this.Grid.SelectedItem as DataRowView;
            if (rowView == null || Convert.ToInt32(rowView["id"]) == 0)
            {
                return;
            }
            this.WyswietlDokumentWHtml();
        }

        /// <summary>
        /// Keyboard shortcuts: F2 downloads when the button is enabled, F4 saves and F12 previews
        /// when the grid has rows, and Ctrl+N opens the note for the selected invoice.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.F2:
                    e.Handled = true;
                    if (this.btWczytaj.IsEnabled)
                    {
                        // Null is passed for the event args, which the click handlers never read.
                        this.btWczytaj_Click(sender, null);
                    }
                    break;
                case Key.F4:
                    e.Handled = true;
                    if (this.btZapisz.IsEnabled && this.Grid.Items.Count > 0)
                    {
                        this.btZapisz_Click(sender, null);
                    }
                    break;
                case Key.F12:
                    e.Handled = true;
                    if (this.Grid.Items.Count > 0)
                    {
                        this.btDrukuj_Click(sender, null);
                    }
                    break;
            }
            if (e.Key == Key.N && Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
                this.OtworzNotatke();
            }
        }

        /// <summary>
        /// The search is applied only when Enter is released, not on every keystroke, and the
        /// applied text is remembered in mSzukana.
        /// </summary>
        private void lbSzukaj_KeyUp(System.Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                mSzukana = this.lbSzukaj.Text;
                this.Szukaj();
            }
        }

        /// <summary>
        /// The Down arrow moves focus from the search box into the grid.
        /// </summary>
        private void lbSzukaj_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                e.Handled = true;
                this.Grid.Focus();
            }
        }

        private void lbSzukaj_LostFocus(System.Object sender, RoutedEventArgs e)
        {
            this.Sz = false;
        }

        private void lbSzukaj_GotFocus(System.Object sender, RoutedEventArgs e)
        {
            this.Sz = true;
        }

        /// <summary>
        /// Runs once per start because it stops the timer. The search text is cleared only when the
        /// option to remember searches is off.
        /// </summary>
        private void czas_Tick(System.Object sender, EventArgs e)
        {
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                this.lbSzukaj.Text = "";
            }
            this.czas.Stop();
        }

        /// <summary>
        /// 1 collapses the panel to 60 pixels with the button labels hidden, and any other value
        /// shows the labels at 137 pixels. The toggle button and the saved state both read that
        /// 60-pixel threshold.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                this.txtWczytaj.Visibility = Visibility.Collapsed;
                this.txtZapisz.Visibility = Visibility.Collapsed;
                this.txtDrukuj.Visibility = Visibility.Collapsed;
                this.panelPrzyciski.Width = 60;
                ((Image)this.btMinMax.FindName("imgMinMax")).Source = cFunkcje.IconaToBitmapSource("icon_max");
            }
            else
            {
                this.txtWczytaj.Visibility = Visibility.Visible;
                this.txtZapisz.Visibility = Visibility.Visible;
                this.txtDrukuj.Visibility = Visibility.Visible;
                this.panelPrzyciski.Width = 137;
                ((Image)this.btMinMax.FindName("imgMinMax")).Source = cFunkcje.IconaToBitmapSource("icon_min");
            }
        }

        /// <summary>
        /// Toggles the panel by its current rendered width and not by a stored flag.
        /// </summary>
        private void btMinMax_Click(System.Object sender, RoutedEventArgs e)
        {
            if (this.panelPrzyciski.ActualWidth > 60.0)
            {
                this.MinMax(1);
            }
            else
            {
                this.MinMax(0);
            }
        }

        /// <summary>
        /// After a new period is picked, the choice is saved and the data reloaded. While the combo
        /// is being filled on load, czyMoznaSzukaj blocks both steps.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.czyMoznaSzukaj)
            {
                return;
            }
            this.ZapiszOkresyDoParametrow();
            this.NoweDane(0);
        }

        /// <summary>
        /// Changing the checkbox only refilters the loaded rows, without a database reload.
        /// </summary>
        private void cbNieDodaneDoZakupow_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (!this.czyMoznaSzukaj)
            {
                return;
            }
            this.Szukaj();
        }

        /// <summary>
        /// Saves the period's ShortName for this user and refreshes the parameter cache.
        /// </summary>
        private void ZapiszOkresyDoParametrow()
        {
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, this.cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        private void Grid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Grid.SelectedItem == null)
            {
                return;
            }
            var rowView = this.Grid.SelectedItem as DataRowView;
            if (rowView != null && Convert.ToInt32(rowView["id"]) != 0)
            {
                this.zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(rowView["id"]);
            }
        }

        private void btReload_Click(System.Object sender, RoutedEventArgs e)
        {
            this.NoweDane(0);
        }

        private void OtworzNotatke()
        {
            if (this.Grid.Items.Count < 1)
            {
                return;
            }
            if (this.Grid.SelectedItem == null)
            {
                return;
            }
            var rowView = this.Grid.SelectedItem as DataRowView;
            if (rowView == null || Convert.ToInt32(rowView["id"]) == 0)
            {
                return;
            }
            var dk = new cKsefDokument();
            dk.CzyJestDokumentPoId(Convert.ToInt32(rowView["id"]));
            var frm = new fNotatkaWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(frm);
            helper.Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(frm);
            frm.Notatka = dk.notatka;
            frm.Tytul = dk.invoiceNumber;
            frm.ShowDialog();
            if (frm.Zapisane)
            {
                cKsefDokument.ZapiszNotatke(Convert.ToInt32(rowView["id"]), frm.Notatka);
                this.Odswiez();
            }
        }

        private void mnuNotatka_Click(object sender, RoutedEventArgs e)
        {
            this.OtworzNotatke();
        }

        private void mnuPodglad2_Click(object sender, RoutedEventArgs e)
        {
            this.WyswietlDokumentWHtml();
        }

        private void mnuZapisz_Click(object sender, RoutedEventArgs e)
        {
            this.ZapiszZakup();
        }

        private void AktualizujStatusMDI(string tekst, bool pokazProgressBar = false)
        {
            MDIGlowna mdiForm = mDanePodstawowe._MDI;
            if (mdiForm != null)
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    mdiForm.AktualizujStatus(tekst, pokazProgressBar);
                }));
            }
        }

        /// <summary>
        /// Fills the period combo, showing LongName and using ShortName as the value.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            this.cbOkresy.ItemsSource = Class.Okresy.cOkresy.ListaPrzedzialow();
            this.cbOkresy.DisplayMemberPath = "LongName";
            this.cbOkresy.SelectedValuePath = "ShortName";
            // A stored integer greater than 0 is turned back into a string and matched against
            // ShortName. With nothing stored (0), the first period is selected.
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                this.cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            }
            else
            {
                this.cbOkresy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selects and scrolls to the row with the id remembered by the last mouse click, and stops
        /// at the first match.
        /// </summary>
        private void Grid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            foreach (object item in this.Grid.Items)
            {
                var rowView = item as DataRowView;
                if (rowView != null && Convert.ToInt32(rowView["id"]) == this.zaznaczonyIdPrzedSortowaniem)
                {
                    this.Grid.SelectedItem = item;
                    this.Grid.ScrollIntoView(item);
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the context menu's save and preview items for the selected row, and only in the
        /// PROPLUS edition.
        /// </summary>
        private void Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Grid.SelectedItem == null)
            {
                return;
            }
            if (mDanePodstawowe.PROPLUS == 1)
            {
                if (this.Grid.Items.Count < 1)
                {
                    return;
                }
                // A network user who is not an admin and lacks bit 2 of p_ZAKUPY has these items
                // hidden whichever row is selected.
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_ZAKUPY & 2) != 2)
                    {
                        this.mnuZapisz.Visibility = Visibility.Collapsed;
                        this.mnuPasekPodglad.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    var rowView = this.Grid.SelectedItem as DataRowView;
                    if (rowView == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    // A row that already has a purchase document number hides the save and preview
                    // items, so the same invoice cannot be saved twice from the menu. A null or
                    // empty number shows them.
                    var zakupowy = !string.IsNullOrEmpty(rowView["numer_dok"]?.ToString());
                    this.mnuZapisz.Visibility = zakupowy ? Visibility.Collapsed : Visibility.Visible;
                    this.mnuPasekPodglad.Visibility = zakupowy ? Visibility.Collapsed : Visibility.Visible;
                }
            }
        }
    }
}
