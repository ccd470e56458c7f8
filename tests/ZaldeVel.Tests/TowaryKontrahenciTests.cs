/*
 * Drives the goods, contractor, stocktake, purchase and salesperson windows the way a user would,
 * then checks the results through BazaFixture.Wartosc and the windows' grids. K finds controls by
 * name. Wywolaj calls private event handlers by reflection. WOknie fills modal dialogs from a UI
 * timer that ticks while ShowDialog blocks. Komunikaty.Odpowiadaj answers and collects the message
 * boxes raised along the way, so tests can assert on their text. Each test makes its codes unique
 * with Unikalny and puts back any mDanePodstawowe setting it changes in a finally block.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Handlowcy;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Towary;
using ZaldeVel.Zakupy;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Goods, stocktake, contractors, purchases and salespeople, through the program's own windows.
    /// </summary>
    [Collection("Baza")]
    public class TowaryKontrahenciTests
    {
        /// <summary>
        /// Appends the first 8 hex digits of a new GUID to the prefix, so Unikalny("T3T") gives an
        /// 11-character code: T3T followed by 8 hex digits.
        /// </summary>
        static string Unikalny(string przedrostek) => przedrostek + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Searches the whole control tree of okno and returns the first control with that name,
        /// cast to T. A missing name throws from First, and a control of another type throws on the
        /// cast, so a renamed control fails the test at once.
        /// </summary>
        static T K<T>(Control okno, string nazwa) where T : Control => (T)okno.Controls.Find(nazwa, true).First();

        /// <summary>
        /// Calls a private instance event handler by name, because setting Text or a cell Value in
        /// code raises neither Leave nor CellEndEdit. A handler with the (sender, e) signature gets
        /// a null sender and e or EventArgs.Empty, so txtNazwa_Leave receives (null,
        /// EventArgs.Empty). A method with no parameters, such as Szukaj, is called with no
        /// arguments.
        /// </summary>
        static void Wywolaj(object okno, string metoda, EventArgs e = null)
        {
            // An unknown name makes GetMethod return null, which then fails on GetParameters. A
            // handler whose parameter count is neither zero nor two fails in Invoke.
            var m = okno.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(okno, m.GetParameters().Length == 0 ? null : new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Builds the export file path in the temp folder from the unique code, e.g. T3I plus 8 hex
        /// digits and .csv, so each run writes its own file.
        /// </summary>
        static string Plik(string nazwa) => Path.Combine(Path.GetTempPath(), nazwa + ".csv");

        /// <summary>
        /// Runs akcja (which opens a modal window of type T) and, once that window shows, fills it
        /// with wOknie. A window left open afterwards is closed so a failed step cannot hang the run.
        /// </summary>
        static void WOknie<T>(Action akcja, Action<T> wOknie) where T : Form
        {
            // Set once the window has been found and handled. It stops later ticks from running
            // wOknie a second time, and the final assert reads it to tell whether the window ever
            // appeared.
            bool zrobione = false;
            // An exception from wOknie is stored here instead of escaping the Tick handler, and it
            // is rethrown once akcja returns.
            Exception blad = null;
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside the modal loop
            // of ShowDialog, which is how the callback reaches a dialog while akcja is still
            // blocked.
            using (var zegar = new System.Windows.Forms.Timer { Interval = 50 })
            {
                zegar.Tick += (s, e) =>
                {
                    // Only a visible window of type T counts, so a form that has been created but
                    // not yet shown is left for a later tick.
                    var okno = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Visible);
                    if (okno == null || zrobione) return;
                    zrobione = true;
                    // The timer is stopped before wOknie runs, because wOknie may open message
                    // boxes that pump messages, and further ticks must not re-enter this handler.
                    zegar.Stop();
                    try { wOknie(okno); }
                    catch (Exception ex) { blad = ex; }
                    // If the dialog is still visible after wOknie, for example after a failed
                    // assertion or a refused save, it is closed here so ShowDialog returns and the
                    // run cannot hang.
                    if (okno.Visible) okno.Close();
                };
                zegar.Start();
                // For a modal akcja this call returns only after the dialog has closed, and by
                // then the tick has already done its work.
                akcja();
            }
            // ExceptionDispatchInfo rethrows the stored exception with its original stack trace,
            // so an assert that failed inside the window is reported as that assert.
            if (blad != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(blad).Throw();
            Assert.True(zrobione, typeof(T).Name + " się nie otworzył");
        }

        /// <summary>
        /// The VAT combo box holds DataRowView items with a kod column, and the item whose kod
        /// equals the given text, such as "23%", is selected. With no match the selection stays as
        /// it was; with several matches the last one wins.
        /// </summary>
        static void WybierzVat(ComboBox cbVat, string kod)
        {
            foreach (DataRowView stawka in cbVat.Items)
                if (stawka["kod"].ToString() == kod) cbVat.SelectedItem = stawka;
        }

        [Fact]
        public void NowyTowarZMenuJestNaLiscieIWWyborzeZCennikiem() => Watek.Wykonaj(() =>
        {
            string kod = Unikalny("T3T");
            // Towary > Nowy: mnuTowar_Click shows fTowar modally.
            WOknie<fTowar>(() => new fTowar().ShowDialog(), k =>
            {
                K<TextBox>(k, "txtNazwa").Text = "Towar " + kod;
                K<TextBox>(k, "txtKod").Text = kod;
                WybierzVat(K<ComboBox>(k, "cbVat"), "23%");
                // Net 100 at 23% should be stored with gross price 123. The 80 typed into txtCena2
                // is the value the picker must show below for price list B.
                K<TextBox>(k, "txtCena").Text = "100";
                K<TextBox>(k, "txtCena2").Text = "80";
                K<Button>(k, "btZapisz").PerformClick();
            });
            // The row is found by its unique indeks; Convert.ToInt32 fails if the save inserted
            // nothing.
            int id = Convert.ToInt32(BazaFixture.Wartosc("select id from towar where indeks='" + kod + "'"));
            // cenab is the gross price derived from net 100 and the 23% rate: 100 × 1.23 = 123.
            Assert.Equal(123m, Convert.ToDecimal(BazaFixture.Wartosc("select cenab from towar where id=" + id)));

            // The document editor's picker: price list B, Uzyj, ShowDialog, then mId_.
            var lista = new fListaTowarow("1") { DomyslnyCennik = "1", Uzyj = true };
            // WOknie's tick runs while the picker's ShowDialog blocks. After btUzyj closes the
            // picker, mId_ is read outside it.
            WOknie<fListaTowarow>(() => lista.ShowDialog(), l =>
            {
                // Typing the unique code is expected to filter the list to this one goods, and
                // ListaId to return just a comma followed by its id.
                K<TextBox>(l, "txtSzukaj").Text = kod;
                Assert.Equal("," + id, l.ListaId());
                var grid = K<DataGridView>(l, "Grid");
                // With DomyslnyCennik "1" the price column shows 80, the txtCena2 value, not the
                // net price 100.
                Assert.Equal(80m, Convert.ToDecimal(grid.Rows[0].Cells["colCena"].Value));
                K<Button>(l, "btUzyj").PerformClick();
            });
            Assert.Equal(id, lista.mId_);
        });

        [Fact]
        public void NowyKontrahentZListyJestNaLiscie() => Watek.Wykonaj(() =>
        {
            string kod = Unikalny("K3T");
            var lista = new fListKontrahentow();
            lista.Show();
            try
            {
                WOknie<fKontrahent>(() => K<Button>(lista, "btDodaj").PerformClick(), k =>
                {
                    K<Control>(k, "txtNazwa").Text = "Kontrahent " + kod;
                    // Setting Text does not raise Leave, so the handler that fills the code is
                    // called directly; the indeks assert below depends on it.
                    Wywolaj(k, "txtNazwa_Leave");
                    // With NIP weights 6,5,7,2,3,4,5,6,7 this number's first nine digits sum to
                    // 169, and 169 mod 11 = 4 is its last digit, so NIP validation does not block
                    // the save.
                    K<Control>(k, "txtNip").Text = "5260250274";
                    K<Control>(k, "txtMiejscowosc").Text = "Gdańsk";
                    K<Button>(k, "btZapisz").PerformClick();
                });
                int id = Convert.ToInt32(BazaFixture.Wartosc("select id from klienci where nazwa='Kontrahent " + kod + "'"));
                // The empty code is filled from the name when the name field is left.
                Assert.Equal("Kontrahent " + kod, BazaFixture.Wartosc("select indeks from klienci where id=" + id));
                var grid = K<DataGridView>(lista, "Grid");
                // After the save, the list is expected to have the new contractor as its current
                // row.
                Assert.Equal(id, Convert.ToInt32(grid.CurrentRow.Cells["colId"].Value));
            }
            finally { lista.Close(); }
        });

        [Fact]
        public void RabatKontrahentaZKropkaOstrzegaIPoPoprawieZapisuje() => Watek.Wykonaj(() =>
        {
            // PRO, the thread culture and the decimal separator are global; their old values are
            // kept here and put back in finally.
            int pro = mDanePodstawowe.PRO;
            var kultura = Thread.CurrentThread.CurrentCulture;
            string przecinek = mDanePodstawowe.Przecinek;
            mDanePodstawowe.PRO = 1; // the discount field is enabled in Pro
            // Polish culture, as users have it: txtRabat_KeyPress lets '.' through, but ',' is the separator.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            mDanePodstawowe.Przecinek = ",";
            string kod = Unikalny("K3R");
            var lista = new fListKontrahentow();
            lista.Show();
            try
            {
                List<string> teksty = null;
                WOknie<fKontrahent>(() => K<Button>(lista, "btDodaj").PerformClick(), k =>
                {
                    K<Control>(k, "txtNazwa").Text = "Kontrahent " + kod;
                    Wywolaj(k, "txtNazwa_Leave");
                    // With "," as the separator, the dot is expected to make the save refuse with
                    // a warning mentioning rabatu.
                    K<Control>(k, "txtRabat").Text = "2.5";
                    // Odpowiadaj answers the warning with OK and returns its text. WOknie's own
                    // timer is already stopped, so only this timer acts.
                    teksty = Komunikaty.Odpowiadaj(() => K<Button>(k, "btZapisz").PerformClick());
                    // The refused save must store nothing, so the look-up by indeks is expected to
                    // return null.
                    Assert.Null(BazaFixture.Wartosc("select id from klienci where indeks='Kontrahent " + kod + "'"));
                    K<Control>(k, "txtRabat").Text = "2,5";
                    // This second save is not wrapped in Odpowiadaj, so the test relies on it
                    // showing no message box.
                    K<Button>(k, "btZapisz").PerformClick();
                });
                Assert.Contains(teksty, t => t.Contains("rabatu"));
                // The stored discount is 2.5, read from "2,5" under pl-PL.
                Assert.Equal(2.5m, Convert.ToDecimal(BazaFixture.Wartosc("select rabat from klienci where indeks='Kontrahent " + kod + "'")));
            }
            finally { lista.Close(); mDanePodstawowe.PRO = pro; Thread.CurrentThread.CurrentCulture = kultura; mDanePodstawowe.Przecinek = przecinek; }
        });
            [Fact]
        public void EksportIImportTowarowOdtwarzaTowar() => Watek.Wykonaj(() =>
        {
            string kod = Unikalny("T3I");
            // The name carries a semicolon, double quotes and a Polish letter, and the note a CR
            // LF break, so the CSV export and import must carry these characters through
            // unchanged.
            string nazwa = "Śruba; \"M6\" " + kod;
            // vat = 1 is the rate id the last assert reads back as 23%; 12.3 is the gross price of
            // 10 net at that rate.
            var towar = new cTowary { nazwa = nazwa, indeks = kod, jm = "szt", vat = 1, cena = 10m, cenaBrutto = 12.3m, ean = "590123", notatka = "linia 1\r\nlinia 2" };
            towar.Dodaj();
            string plik = Plik(kod);
            // Wrapped in Odpowiadaj so any message box Export opens is answered with OK instead of
            // blocking the test.
            Komunikaty.Odpowiadaj(() => new cGoogsIE().Export(plik));
            // The goods is deleted before the import, so the asserts below pass only if the import
            // recreates it from the file.
            new cTowary().Usun(towar.id_insert);
            Assert.Null(BazaFixture.Wartosc("select id from towar where indeks='" + kod + "'"));

            var import = new fImportTowary();
            import.Show();
            K<TextBox>(import, "txtPlik").Text = plik;
            // Odpowiadaj both closes the import's result message and returns its text for the
            // check below.
            var teksty = Komunikaty.Odpowiadaj(() => K<Button>(import, "btImportuj").PerformClick());
            import.Close();
            Assert.Contains(teksty, t => t.Contains("Import towarów wykonany"));

            Assert.Equal(nazwa, BazaFixture.Wartosc("select nazwa from towar where indeks='" + kod + "'"));
            Assert.Equal("linia 1\r\nlinia 2", BazaFixture.Wartosc("select notatka from towar where indeks='" + kod + "'"));
            Assert.Equal(12.3m, Convert.ToDecimal(BazaFixture.Wartosc("select cenab from towar where indeks='" + kod + "'")));
            // The rate is compared by its slownik kod, joined through towar.vat.
            Assert.Equal("23%", BazaFixture.Wartosc("select slownik.kod from towar join slownik on towar.vat=slownik.id where indeks='" + kod + "'"));
        });

        [Fact]
        public void EksportIImportKontrahentowOdtwarzaKontrahenta() => Watek.Wykonaj(() =>
        {
            string kod = Unikalny("K3I");
            // Quotes, a semicolon and Polish letters in the name check that the contractor CSV
            // round trip keeps such text.
            string nazwa = "PHU \"Ala\" Nowak; oddział " + kod;
            var kontrahent = new cKontrahent
            {
                nazwa = nazwa, indeks = kod, ulica = "Długa", nrDomu = "5", KodPocztowy = "80-001", miejscowosc = "Gdańsk",
                nip = "5260250274", regon = "123456785", odbiorca = "Magazyn", miejscowoscOdbiorca = "Sopot", typ_dostawca = true, rabat = 2.5m, cennik = "1"
            };
            kontrahent.Dodaj();
            string plik = Plik(kod);
            Komunikaty.Odpowiadaj(() => new cKontrahentEksport().Export(plik));
            // Deleted before the import, as with goods, so the checks read only the imported row.
            cKontrahent.Usun(kontrahent.id_insert);

            var import = new fImportKontrahenci();
            import.Show();
            K<TextBox>(import, "txtPlik").Text = plik;
            var teksty = Komunikaty.Odpowiadaj(() => K<Button>(import, "btImportuj").PerformClick());
            import.Close();
            Assert.Contains(teksty, t => t.Contains("Import kontrahentów wykonany"));

            string w = "from klienci where indeks='" + kod + "'";
            Assert.Equal(nazwa, BazaFixture.Wartosc("select nazwa " + w));
            // concat_ws joins six columns into one string for a single assert; typ_dostawca true
            // is expected to read back as 1, and cennik as "1".
            Assert.Equal("5260250274|123456785|Gdańsk|Sopot|1|1", BazaFixture.Wartosc("select concat_ws('|', nip, regon, miejscowosc, miejscowoscod, typ_dostawca, cennik) " + w));
            Assert.Equal(2.5m, Convert.ToDecimal(BazaFixture.Wartosc("select rabat " + w)));
        });

        [Fact]
        public void InwentaryzacjaZListyZapisujePolicznoneIlosci() => Watek.Wykonaj(() =>
        {
            // PROPLUS is global and is put back in finally.
            int proPlus = mDanePodstawowe.PROPLUS;
            mDanePodstawowe.PROPLUS = 1; // stock is a Pro+ field
            string kod = Unikalny("T3N");
            var towar = new cTowary { nazwa = "Inw " + kod, indeks = kod, jm = "szt", vat = 1, stan = 5m };
            towar.Dodaj();
            // The purchase price of 2.5 is set by SQL, and it makes the stocktake value 4 × 2.5 =
            // 10.
            BazaFixture.Wartosc("update towar set cenazakupu=2.5 where id=" + towar.id_insert);
            string opis = "Spis " + kod;

            var lista = new fListaInwentaryzacyjne();
            lista.Show();
            try
            {
                WOknie<fInwentaryzacja>(() => K<Button>(lista, "btDodaj").PerformClick(), k =>
                {
                    K<TextBox>(k, "txtOpis").Text = opis;
                    K<Button>(k, "btWszystkie").PerformClick();
                    var grid = K<DataGridView>(k, "Grid");
                    // Single finds this goods' row by colIdTow and throws if the row is missing or
                    // listed twice.
                    var wiersz = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["colIdTow"].Value) == towar.id_insert);
                    wiersz.Cells["colIlosc"].Value = 4m;
                    // Assigning Value in code does not raise CellEndEdit, so the handler is called
                    // with the quantity cell's column and row index, as if the user had finished
                    // editing it.
                    Wywolaj(k, "Grid_CellEndEdit", new DataGridViewCellEventArgs(grid.Columns["colIlosc"].Index, wiersz.Index));
                    K<Button>(k, "btZapisz").PerformClick();
                });
                int id = Convert.ToInt32(BazaFixture.Wartosc("select id from inwent where opis='" + opis + "'"));
                // The saved line keeps the book stock 5 from towar.stan, the counted 4 and the
                // value 4 × 2.5 = 10.00; stan and ilosc are expected with six decimals.
                Assert.Equal("5.000000|4.000000|10.00", BazaFixture.Wartosc("select concat_ws('|', stan, ilosc, round(wartosc,2)) from inwent_poz where inwent_id=" + id + " and idtow=" + towar.id_insert));
                // After the save, the list is expected to select the new stocktake.
                Assert.Equal(id, Convert.ToInt32(K<DataGridView>(lista, "Grid").CurrentRow.Cells["colId"].Value));
            }
            finally { lista.Close(); mDanePodstawowe.PROPLUS = proPlus; }
        });

        [Fact]
        public void HandlowiecDodanyZListyJestNaLiscie() => Watek.Wykonaj(() =>
        {
            // The name is "Handlowiec " plus 8 hex digits, and the short name is its last 3
            // characters, such as "3f9" for a name ending in 3f9.
            string nazwa = Unikalny("Handlowiec ");
            string skrot = nazwa.Substring(nazwa.Length - 3);
            var lista = new fListaHandlowcow();
            lista.Show();
            try
            {
                WOknie<fHandlowiec>(() => K<Button>(lista, "btDodaj").PerformClick(), k =>
                {
                    K<Control>(k, "txtNazwa").Text = nazwa;
                    K<Control>(k, "txtSkrot").Text = skrot;
                    K<Control>(k, "txtProcent").Text = "5";
                    // Setting Text does not raise Leave, so txtProcent_Leave is called directly
                    // before the save that should store procent 5.
                    Wywolaj(k, "txtProcent_Leave");
                    K<Button>(k, "btZapisz").PerformClick();
                });
                Assert.Equal(5m, Convert.ToDecimal(BazaFixture.Wartosc("select procent from handlowiec where nazwa='" + nazwa + "'")));
                // Typing into the search box is expected to narrow the grid to this one
                // salesperson.
                K<TextBox>(lista, "txtSzukaj").Text = nazwa;
                var grid = K<DataGridView>(lista, "Grid");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(skrot, grid.Rows[0].Cells["colSkrot"].Value);
            }
            finally { lista.Close(); }
        });

        [Fact]
        public void ListaZakupowPokazujeFakturyZakupuISumy() => Watek.Wykonaj(() =>
        {
            string nr = Unikalny("FZ/");
            // The invoice is inserted straight into dok with the id of the FZ document type: net
            // 100, gross 123, already paid 23.
            BazaFixture.Wartosc("insert into dok (typ, nazwa, nrdokdos, nazwak, wyst, termin, netto, brutto, zaplacono) select id, 'Faktura zakupu', '" + nr + "', 'Dostawca t3', curdate(), curdate(), 100, 123, 23 from typdok where skrot='FZ'");
            var lista = new fListaDokumentowZakupowych();
            lista.Show();
            try
            {
                K<Control>(lista, "lbSzukaj").Text = nr;
                // Szukaj takes no parameters, so Wywolaj calls it with no arguments once the
                // search text is set.
                Wywolaj(lista, "Szukaj");
                var grid = K<DataGridView>(lista, "Grid");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Dostawca t3", grid.Rows[0].Cells["colKontrahent"].Value);
                // txtWartoscB shows the gross total; NumberStyles.Number also accepts thousands
                // separators of the current culture.
                Assert.Equal(123m, decimal.Parse(K<Control>(lista, "txtWartoscB").Text, System.Globalization.NumberStyles.Number));
                // The remaining amount is gross minus paid: 123 − 23 = 100.
                Assert.Equal(100m, Convert.ToDecimal(grid.Rows[0].Cells["colPozostalo"].Value));
            }
            finally { lista.Close(); }
        });

        [Fact]
        public void OplataZakupuZListyZapisujeZaplate() => Watek.Wykonaj(() =>
        {
            int proPlus = mDanePodstawowe.PROPLUS;
            bool finanse = mDanePodstawowe.WlaczFinanse;
            // Pro+ with the finance module, as a licensed user has it: payment goes through fRozlicz.
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.WlaczFinanse = true;
            string nr = Unikalny("FZ/");
            // This invoice starts unpaid (zaplacono 0), so a payment of 123 settles it in full.
            BazaFixture.Wartosc("insert into dok (typ, nazwa, nrdokdos, nazwak, wyst, termin, netto, brutto, zaplacono) select id, 'Faktura zakupu', '" + nr + "', 'Dostawca t3', curdate(), curdate(), 100, 123, 0 from typdok where skrot='FZ'");
            var lista = new fListaDokumentowZakupowych();
            lista.Show();
            try
            {
                K<Control>(lista, "lbSzukaj").Text = nr;
                Wywolaj(lista, "Szukaj");
                // The search has left only this invoice in the list, and mnuOplac_Click opens
                // fRozlicz for it modally.
                WOknie<Sprzedaz.fRozlicz>(() => Wywolaj(lista, "mnuOplac_Click"), o =>
                {
                    K<CheckBox>(o, "chkGotowka").Checked = true;
                    K<Control>(o, "txtZaplacono").Text = "123";
                    K<Button>(o, "btZapisz").PerformClick();
                });
                // zaplacono now holds the full gross amount.
                Assert.Equal(123m, Convert.ToDecimal(BazaFixture.Wartosc("select zaplacono from dok where nrdokdos='" + nr + "'")));
            }
            finally { lista.Close(); mDanePodstawowe.PROPLUS = proPlus; mDanePodstawowe.WlaczFinanse = finanse; }
        });

        [Fact]
        public void KontrolaNipIRegon() => Watek.Wykonaj(() =>
        {
            // Under NIP weights 6,5,7,2,3,4,5,6,7, the digits of 526025027 sum to 169, and 169 mod
            // 11 = 4 is the last digit. Spaces, dashes and a PL prefix are accepted, and a last
            // digit of 5 fails.
            Assert.True(cFirma.PoprawnoscNip("5260250274"));
            Assert.True(cFirma.PoprawnoscNip("PL 526-025-02-74"));
            Assert.False(cFirma.PoprawnoscNip("5260250275"));
            // Checksum 10 can never be valid.
            Assert.False(cFirma.PoprawnoscNip("1234567890"));
            // 1234567890 sums to 230, and 230 mod 11 = 10. A 9-digit number fails on length alone.
            Assert.False(cFirma.PoprawnoscNip("526025027"));
            // REGON weights 8,9,2,3,4,5,6,7 give 192 for 12345678, and 192 mod 11 = 5 is the ninth
            // digit. The 14-digit weights 2,4,8,5,0,9,7,3,6,1,2,4,8 give 260, and 260 mod 11 = 7
            // is the last digit.
            Assert.True(cRozszerzenia.IsValidREGON("123456785"));
            Assert.True(cRozszerzenia.IsValidREGON("12345678512347"));
            Assert.False(cRozszerzenia.IsValidREGON("123456784"));
            // A 13-digit REGON is rejected; only the 9- and 14-digit lengths pass here.
            Assert.False(cRozszerzenia.IsValidREGON("1234567851234"));
        });

        [Fact]
        public void KartaTowaruPrzeliczaCenyIOdrzucaPowtorzonyKod() => Watek.Wykonaj(() =>
        {
            string kod = Unikalny("T3D");
            // A first goods with the same code is saved directly, so the window's save below meets
            // a duplicate.
            new cTowary { nazwa = "Pierwszy " + kod, indeks = kod, jm = "szt", vat = 1 }.Dodaj();
            var karta = new fTowar();
            karta.Show();
            try
            {
                WybierzVat(K<ComboBox>(karta, "cbVat"), "23%");
                // 246 gross at 23% is expected to give 200 net: 246 / 1.23 = 200.
                K<TextBox>(karta, "txtCenaB").Text = "246";
                Assert.Equal(200m, decimal.Parse(K<TextBox>(karta, "txtCena").Text));
                // Another rate keeps the net price and recalculates the gross one.
                WybierzVat(K<ComboBox>(karta, "cbVat"), "8%");
                // Net 200 at 8% gives 200 × 1.08 = 216.
                Assert.Equal(216m, decimal.Parse(K<TextBox>(karta, "txtCenaB").Text));

                K<TextBox>(karta, "txtNazwa").Text = "Drugi " + kod;
                K<TextBox>(karta, "txtKod").Text = kod;
                // The duplicate save should warn that the code already exists in the database, and
                // Odpowiadaj answers that warning with OK.
                var teksty = Komunikaty.Odpowiadaj(() => K<Button>(karta, "btZapisz").PerformClick());
                Assert.Contains(teksty, t => t.Contains("istnieje w bazie"));
                // The count stays 1, so the second goods was not stored.
                Assert.Equal(1L, Convert.ToInt64(BazaFixture.Wartosc("select count(*) from towar where indeks='" + kod + "'")));
            }
            finally { karta.Close(); }
        });
    }
}
