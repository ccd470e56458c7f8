/*
 * Drives the program's finance, transfer, note, CMR, mileage, commission and export-confirmation
 * windows through their own WinForms controls, then checks the rows they leave in the database.
 * Each test runs its body through Watek.Wykonaj and creates its data with the program's classes or
 * plain SQL. It then opens a list window, clicks buttons, and hands every modal window that
 * appears to a handler through ZOknami, whose UI-thread timer polls Application.OpenForms.
 * Protected controls and event handlers are reached by reflection through Pole and Wywolaj, and
 * grid rows are picked by id with Wybierz. Every name a test creates carries the znak suffix, so
 * the SQL checks through BazaFixture.Wartosc find only that run's rows.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Finanse;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Tests in the xUnit collection named Baza run one at a time rather than in parallel. This
    /// matters because they share one database and static settings such as mDanePodstawowe.IDFirmy,
    /// WlaczFinanse and Przecinek, which some tests change for a moment and then restore.
    /// </summary>
    [Collection("Baza")]
    public class FinanseTransportTests
    {
        /// <summary>
        /// The current tick count as a decimal string, with its first ten characters dropped. It is
        /// static, so it is computed once per test run and shared by every test. Appending it to
        /// names keeps queries such as nazwak='...' from matching rows left by earlier runs.
        /// </summary>
        static readonly string znak = DateTime.Now.Ticks.ToString().Substring(10);

        // A control or field the program keeps protected/private, by its designer name.
        static T Pole<T>(object okno, string nazwa)
        {
            // Walks up the base-type chain because DeclaredOnly returns only members declared on
            // that exact type. Private fields of a base form would not be found through the
            // derived type otherwise.
            for (var t = okno.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                // The most derived type that declares the name wins. The cast throws
                // InvalidCastException if the field's type does not fit T.
                if (f != null) return (T)f.GetValue(okno);
            }
            // Thrown only when no type in the chain declares a field of that name, so a misspelt
            // designer name fails the test at once.
            throw new MissingFieldException(okno.GetType().Name, nazwa);
        }

        /// <summary>
        /// Looks the button up by field name and clicks it through PerformClick, which raises Click
        /// the way a user's click would, modal windows included.
        /// </summary>
        static void Klik(object okno, string przycisk) => Pole<Button>(okno, przycisk).PerformClick();

        // Runs the action; every modal window of a given type that opens meanwhile is handed to its handler once.
        static void ZOknami(Action akcja, params (Type typ, Action<Form> obsluga)[] okna)
        {
            // HashSet.Add returns false for a window already handed over, so a window still open
            // on later ticks is not handled twice. If two pairs name the same type, only the first
            // pair's handler ever gets that window.
            var obsluzone = new HashSet<Form>();
            // Handlers run later through BeginInvoke, not on the caller's stack, so the first
            // exception one throws is kept here and rethrown once the action returns.
            Exception blad = null;
            // A WinForms timer ticks on the UI thread's message loop. It keeps firing while the
            // action is blocked inside a modal dialog, because that dialog's loop pumps messages.
            // Disposing it at the end of the using block stops the polling.
            using (var zegar = new System.Windows.Forms.Timer { Interval = 50 })
            {
                zegar.Tick += (s, e) =>
                {
                    // Works on a copy of OpenForms, because forms opening or closing while the
                    // live collection is enumerated would make the enumeration throw.
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                        foreach (var o in okna)
                            if (okno.GetType() == o.typ && okno.Visible && obsluzone.Add(okno))
                            {
                                // Outside the tick, so a handler may open a further modal window.
                                var obsluga = o.obsluga;
                                okno.BeginInvoke(new Action(() =>
                                {
                                    // A failing handler closes its window, so the modal call
                                    // inside the action returns instead of waiting forever. The ??
                                    // keeps the first error if several handlers fail.
                                    try { obsluga(okno); }
                                    catch (Exception ex) { blad = blad ?? ex; okno.Close(); }
                                }));
                            }
                };
                // Started before the action, because the action itself blocks in the first modal
                // dialog it opens.
                zegar.Start();
                // Runs on this thread; every handler runs in the same thread's message loop while
                // this call is under way.
                akcja();
            }
            // Checked only after the timer is disposed. ExceptionDispatchInfo rethrows the
            // handler's exception, an xUnit assertion failure included, with its original stack
            // trace, so the test fails with that error.
            if (blad != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(blad).Throw();
        }

        // Picks the row with the given id in a list window's grid and clicks its "use" button.
        static void Wybierz(Form lista, int id, string przycisk = "btUzyj")
        {
            // Every list window used here keeps its rows in a field named Grid.
            var grid = Pole<DataGridView>(lista, "Grid");
            // Matches on the colId cell converted to int. When no row has the id, the message
            // gives the window type and the row count, for example "fListaFinanse: no row 42 of
            // 3".
            var wiersz = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(w => Convert.ToInt32(w.Cells["colId"].Value) == id)
                ?? throw new InvalidOperationException($"{lista.GetType().Name}: no row {id} of {grid.Rows.Count}");
            // The first visible cell is used because DataGridView refuses a hidden cell as the
            // current cell, and colId may be hidden. Setting the cell makes that row current, and
            // the clicked button then acts on it.
            grid.CurrentCell = wiersz.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // The button defaults to btUzyj; callers pass btEdycja or btUsun to edit or delete the
            // row instead.
            Klik(lista, przycisk);
        }

        /// <summary>
        /// Adds a partner with fixed tax number and address fields and returns its database id. The
        /// id is read back by name, which is unique because every caller appends znak.
        /// </summary>
        static int Kontrahent(string nazwa)
        {
            new cKontrahent { nazwa = nazwa, nip = "5260250274", miejscowosc = "Warszawa", KodPocztowy = "00-001", ulica = "Prosta" }.Dodaj();
            return Convert.ToInt32(BazaFixture.Wartosc($"select id from klienci where nazwa='{nazwa}'"));
        }

        [Fact]
        public void DokumentKPZListyZapisujeKontrahentaPozycjeIKwote() => Watek.Wykonaj(() =>
        {
            string nazwa = "KP klient " + znak;
            // The partner is added first, so the partner list opened by the document can show it
            // and Wybierz can pick it by id.
            int idK = Kontrahent(nazwa);
            // KP documents are added here when the finance module is off (with PROPLUS it replaces this list).
            bool finanse = mDanePodstawowe.WlaczFinanse;
            // Switched off only for the list's constructor and Show, and restored straight after,
            // so later tests see the setting unchanged.
            mDanePodstawowe.WlaczFinanse = false;
            var lista = new fListKP();
            lista.Show();
            mDanePodstawowe.WlaczFinanse = finanse;
            fDokumentKp dok = null;
            // The list's btDodaj opens fDokumentKp without blocking, which is why Single finds it
            // right after the click. The document's own buttons then open the partner list and the
            // fAddKP item window modally, and the handlers below answer them.
            Komunikaty.Odpowiadaj(() => ZOknami(() =>
            {
                lista.btDodaj.PerformClick();
                dok = Application.OpenForms.OfType<fDokumentKp>().Single();
                Klik(dok, "btDodaj");
                Klik(dok, "btZapisz");
            },
            (typeof(Kontrahenci.fListKontrahentow), f => Wybierz(f, idK)),
            (typeof(Sprzedaz.Faktura.fAddKP), f =>
            {
                var kp = (Sprzedaz.Faktura.fAddKP)f;
                kp.Nazwa = "Wpłata zaliczki";
                // ToString uses the current culture, so the decimal separator is the one the
                // amount box expects to parse.
                kp.txtKwota.Text = 123.45m.ToString();
                // Saving the item window ends its modal loop, and control returns to the
                // document's next click, btZapisz.
                kp.btZapisz.PerformClick();
            })));
            // Closed before the checks, which read only the database.
            lista.Close();

            // Exactly one document for this partner, and its type is one whose typdok row has
            // rodzaj 3.
            Assert.Equal(1L, Convert.ToInt64(BazaFixture.Wartosc($"select count(*) from dok where nazwak='{nazwa}' and typ in (select id from typdok where rodzaj=3)")));
            // The document's gross total is the single item's amount, 123.45.
            Assert.Equal(123.45m, Convert.ToDecimal(BazaFixture.Wartosc($"select brutto from dok where nazwak='{nazwa}'")));
            // The item's name is stored in dane, linked to the document through nrdok.
            Assert.Equal("Wpłata zaliczki", BazaFixture.Wartosc($"select p.nazwa from dane p join dok d on d.id=p.nrdok where d.nazwak='{nazwa}'"));
        });
        /// <summary>
        /// Calls a form method, typically an event handler, by name through reflection, with the
        /// given sender and event arguments. GetMethod searches only the form's own type here, so
        /// private handlers of a base form are not found, and a missing name fails with
        /// NullReferenceException. Exceptions from the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Wywolaj(object okno, string metoda, params object[] argumenty) =>
            okno.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(okno, argumenty);

        [Fact]
        public void DokumentBankowyZListyFinansowRozliczaOtwartaFaktureZOdsetkami() => Watek.Wykonaj(() =>
        {
            string nazwa = "BP klient " + znak;
            int idK = Kontrahent(nazwa);
            // A sales invoice of 200 issued 60 days ago and due 30 days ago, so it is open and
            // overdue by 30 days when the bank document settles it.
            new cDok
            {
                typ = new cTypDok("FV").id, nazwa = "FV/BP/" + znak, idKontrahent = idK, nazwaKontrahent = nazwa, brutto = 200m,
                wyst = DateTime.Today.AddDays(-60), sprz = DateTime.Today.AddDays(-60), termin = DateTime.Today.AddDays(-30)
            }.Dodaj();
            var lista = new fListaFinanse();
            lista.Show();
            Komunikaty.Odpowiadaj(() => ZOknami(() =>
            {
                // The menu item is found by its visible text. Clicking it opens fDokumentFinansowy
                // without blocking, and the partner list it raises is answered below with idK.
                Pole<ContextMenuStrip>(lista, "menuDodaj").Items.Cast<ToolStripItem>().First(i => i.Text == "Bank przyjmie").PerformClick();
                var dok = Application.OpenForms.OfType<fDokumentFinansowy>().Single();
                var tabelka = Pole<DataGridView>(dok, "Tabelka");
                // After the partner is picked, the settlement grid lists that partner's open
                // documents, here only the one invoice.
                Assert.Equal(1, tabelka.Rows.Count);
                Pole<TextBoxWartosc>(dok, "txtKwota").Text = 200m.ToString();
                // Setting Text raises no KeyUp, so the handler is called directly to let the
                // document take in the amount. Both arguments are null, which the handler must
                // tolerate.
                Wywolaj(dok, "txtKwota_KeyUp", null, null);
                // Simulates a left click on column 1 of row 0, the invoice row, which marks the
                // invoice for settlement against the 200 entered.
                Wywolaj(dok, "Tabelka_CellMouseDown", tabelka, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Klik(dok, "btZapisz");
            },
            (typeof(Kontrahenci.fListKontrahentow), f => Wybierz(f, idK))));

            // After the save, the finance list shows a row for the partner.
            Assert.Contains(Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToString(w.Cells["colKontrahent"].Value) == nazwa);
            lista.Close();
            // The bank document holds the full amount.
            Assert.Equal(200m, Convert.ToDecimal(BazaFixture.Wartosc($"select kwota from finanse where nazwak='{nazwa}'")));
            // The invoice is marked as paid 200, the whole gross.
            Assert.Equal(200m, Convert.ToDecimal(BazaFixture.Wartosc($"select zaplacono from dok where nazwak='{nazwa}'")));
            decimal odsetki = Convert.ToDecimal(BazaFixture.Wartosc($"select p.poz_suma_odsetek from finanse_poz p join finanse f on f.id=p.poz_f_id where f.nazwak='{nazwa}'"));
            // Statutory rate 9.25 %, the 30 days after the due date: 200.00 * 0.0925 * 30 / 365 = 1.5205 -> 1.52.
            Assert.Equal(1.52m, odsetki);
        });

        [Fact]
        public void DokumentBankowyPoZmianieKontrahentaZapisujeNowegoIDateZaplatyFaktury() => Watek.Wykonaj(() =>
        {
            string pierwszy = "BP pierwszy " + znak, nazwa = "BP drugi " + znak;
            // Two partners: the bank document is opened with the first, then switched to the
            // second, who owns the invoice.
            int idPierwszy = Kontrahent(pierwszy), idK = Kontrahent(nazwa);
            new cDok
            {
                typ = new cTypDok("FV").id, nazwa = "FV/BPZ/" + znak, idKontrahent = idK, nazwaKontrahent = nazwa, brutto = 80m,
                wyst = DateTime.Today, sprz = DateTime.Today, termin = DateTime.Today.AddDays(14)
            }.Dodaj();
            int idDok = Convert.ToInt32(BazaFixture.Wartosc($"select id from dok where nazwak='{nazwa}'"));
            // The invoice's salesperson commission row, still unpaid.
            new cDokHand { idDok = idDok, idHand = 1, wartosc = 80m, dataSP = DateTime.Today }.Dodaj();
            var lista = new fListaFinanse();
            lista.Show();
            fDokumentFinansowy dok = null;
            // Only opens the document. The partner list raised on opening is answered with the
            // first partner, who has no open invoices.
            Komunikaty.Odpowiadaj(() => ZOknami(() =>
            {
                Pole<ContextMenuStrip>(lista, "menuDodaj").Items.Cast<ToolStripItem>().First(i => i.Text == "Bank przyjmie").PerformClick();
                dok = Application.OpenForms.OfType<fDokumentFinansowy>().Single();
            },
            (typeof(Kontrahenci.fListKontrahentow), f => Wybierz(f, idPierwszy))));
            // The partner is changed with the list button before anything is settled.
            Komunikaty.Odpowiadaj(() => ZOknami(() =>
            {
                // btLista raises the partner list again, and this time the handler picks the
                // second partner.
                Klik(dok, "btLista");
                var tabelka = Pole<DataGridView>(dok, "Tabelka");
                // One row only, the second partner's invoice, which shows the grid was refilled
                // for the new partner.
                Assert.Equal(1, tabelka.Rows.Count);
                Pole<TextBoxWartosc>(dok, "txtKwota").Text = 80m.ToString();
                Wywolaj(dok, "txtKwota_KeyUp", null, null);
                Wywolaj(dok, "Tabelka_CellMouseDown", tabelka, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // The whole 80 is entered and settled, so the invoice becomes fully paid.
                Klik(dok, "btZapisz");
            },
            (typeof(Kontrahenci.fListKontrahentow), f => Wybierz(f, idK))));
            lista.Close();

            // The saved document carries the second partner's id and name.
            Assert.Equal(idK, Convert.ToInt32(BazaFixture.Wartosc($"select idkontr from finanse where nazwak='{nazwa}'")));
            // Nothing was saved under the first partner's name.
            Assert.Equal(0L, Convert.ToInt64(BazaFixture.Wartosc($"select count(*) from finanse where nazwak='{pierwszy}'")));
            // zaplacony is 1 because the payment covers the whole invoice.
            Assert.Equal(1, Convert.ToInt32(BazaFixture.Wartosc($"select zaplacony from dok where id={idDok}")));
            // Paid in full: the commission row takes the payment date of the bank document.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(BazaFixture.Wartosc($"select datazp from dokhand where iddok={idDok}")));
        });

        [Fact]
        public void PozycjaRozliczeniaZapisanaPonownieZmieniaZaplateTylkoORoznice() => Watek.Wykonaj(() =>
        {
            string nazwa = "Rozliczenie " + znak;
            int idK = Kontrahent(nazwa);
            // One sales invoice (FV) of 200 and one purchase invoice (FZ) of 100 for the same
            // partner, all due today.
            foreach (var (skrot, brutto) in new[] { ("FV", 200m), ("FZ", 100m) })
                new cDok
                {
                    typ = new cTypDok(skrot).id, nazwa = skrot + "/RZ/" + znak, idKontrahent = idK, nazwaKontrahent = nazwa, brutto = brutto,
                    wyst = DateTime.Today, sprz = DateTime.Today, termin = DateTime.Today
                }.Dodaj();
            int idFV = Convert.ToInt32(BazaFixture.Wartosc($"select id from dok where nazwak='{nazwa}' and typ={new cTypDok("FV").id}"));
            int idFZ = Convert.ToInt32(BazaFixture.Wartosc($"select id from dok where nazwak='{nazwa}' and typ={new cTypDok("FZ").id}"));
            // A bank receipt of +200, and below it a bank payment of -100 with subTyp 1. The two
            // are told apart by the sign of kwota.
            new cFinanse { typ = new cTypDok("BP").id, data = DateTime.Today, idK = idK, nazwaK = nazwa, kwota = 200m }.Dodaj();
            new cFinanse { typ = new cTypDok("BW").id, subTyp = 1, data = DateTime.Today, idK = idK, nazwaK = nazwa, kwota = -100m }.Dodaj();
            int idBP = Convert.ToInt32(BazaFixture.Wartosc($"select id from finanse where nazwak='{nazwa}' and kwota>0"));
            int idBW = Convert.ToInt32(BazaFixture.Wartosc($"select id from finanse where nazwak='{nazwa}' and kwota<0"));
            // The bank documents settle the sales invoice (positive line) and the purchase invoice (negative line) in full.
            cFinansePoz Pozycja(int idF, int dok, int koszt, decimal kwota) =>
                new cFinansePoz { poz_f_id = idF, dok_id = dok, koszt_id = koszt, nazwa = nazwa, termin = DateTime.Today, data = DateTime.Today, kwota = kwota, rozliczono = kwota };
            Pozycja(idBP, idFV, 0, 200m).Dodaj();
            Pozycja(idBW, 0, idFZ, -100m).Dodaj();
            // Adding the lines pays both invoices. The purchase line is -100, yet the invoice
            // shows a positive 100 paid.
            Assert.Equal(200m, Convert.ToDecimal(BazaFixture.Wartosc($"select zaplacono from dok where id={idFV}")));
            Assert.Equal(100m, Convert.ToDecimal(BazaFixture.Wartosc($"select zaplacono from dok where id={idFZ}")));

            // The sales line saved again unchanged leaves the invoice paid as it was.
            Pozycja(idBP, idFV, 0, 200m).Zapisz(Convert.ToInt32(BazaFixture.Wartosc($"select id from finanse_poz where dok_id={idFV}")));
            Assert.Equal(200m, Convert.ToDecimal(BazaFixture.Wartosc($"select zaplacono from dok where id={idFV}")));
            Assert.Equal(1, Convert.ToInt32(BazaFixture.Wartosc($"select zaplacony from dok where id={idFV}")));
            // The purchase line saved again with 60 instead of 100 leaves the purchase invoice paid 60.
            Pozycja(idBW, 0, idFZ, -60m).Zapisz(Convert.ToInt32(BazaFixture.Wartosc($"select id from finanse_poz where koszt_id={idFZ}")));
            Assert.Equal(60m, Convert.ToDecimal(BazaFixture.Wartosc($"select zaplacono from dok where id={idFZ}")));
            // 60 paid of 100 leaves the purchase invoice unpaid.
            Assert.Equal(0, Convert.ToInt32(BazaFixture.Wartosc($"select zaplacony from dok where id={idFZ}")));
        });

        [Fact]
        public void RaportKasowyLiczyTylkoDokumentyBiezacejFirmy() => Watek.Wykonaj(() =>
        {
            // Cash receipts and payments of this firm and of a second firm kept in the same database, on a day no other test uses.
            DateTime dzien = new DateTime(2001, 3, 5);
            // Saved so the finally block can restore the company id even if one of the Dodaj calls
            // throws.
            int firma = mDanePodstawowe.IDFirmy;
            try
            {
                foreach (int fir in new[] { firma, firma + 1 })
                {
                    mDanePodstawowe.IDFirmy = fir;
                    // This company gets 100 in and 50 out, the second company 1000 in and 500 out.
                    // Any leak from the second company would show up as 1100 or -550 below.
                    decimal kwota = fir == firma ? 100m : 1000m;
                    new cFinanse { typ = new cTypDok("KP").id, data = dzien, nazwaK = "Kasa " + fir + " " + znak, kwota = kwota }.Dodaj();
                    new cFinanse { typ = new cTypDok("KW").id, subTyp = 1, data = dzien, nazwaK = "Kasa " + fir + " " + znak, kwota = -kwota / 2 }.Dodaj();
                }
            }
            finally
            {
                mDanePodstawowe.IDFirmy = firma;
            }
            // The sums are asked up to the following day, so documents dated on the chosen day
            // itself are counted.
            string nastepny = dzien.AddDays(1).ToShortDateString();
            // Only this company's cash receipt of 100 is counted, not the 1000 of the second
            // company.
            Assert.Equal(100m, cFinanse.SumaWplatWgTypuDokumentuDoDnia(0, nastepny).wartoscDziesietna("wplata"));
            // Payments are kept negative: this company's -50 alone.
            Assert.Equal(-50m, cFinanse.SumaWyplatWgTypuDokumentuDoDnia(0, nastepny).wartoscDziesietna("wyplata"));
            // Two documents for the day, this company's receipt and payment.
            Assert.Equal(2, cFinanse.ListaDlaRaportuKasowegoNaDzien(0, dzien.ToShortDateString()).Ilosc());
        });

        [Fact]
        public void DokumentFinansowyPoEdycjiZachowujeKrajINumerDomuILokalu() => Watek.Wykonaj(() =>
        {
            string nazwa = "BP edycja " + znak;
            int idK = Kontrahent(nazwa);
            // A bank receipt with a country id of 7 and separate house and flat numbers, which the
            // edit form must carry through a save unchanged.
            new cFinanse
            {
                typ = new cTypDok("BP").id, data = DateTime.Today, idK = idK, nazwaK = nazwa, ulica = "Prosta", nrDomu = "12", nrLokalu = "3",
                krajId = 7, kwota = 10m, doRozliczenia = 10m
            }.Dodaj();
            int id = Convert.ToInt32(BazaFixture.Wartosc($"select id from finanse where nazwak='{nazwa}'"));
            var lista = new fListaFinanse();
            lista.Show();
            Komunikaty.Odpowiadaj(() =>
            {
                // btEdycja opens fDokumentFinansowy without blocking, so the next line can find it
                // and save it unchanged.
                Wybierz(lista, id, "btEdycja");
                Klik(Application.OpenForms.OfType<fDokumentFinansowy>().Single(), "btZapisz");
            });
            lista.Close();

            // Each field still holds the value it was created with after the edit.
            Assert.Equal(7, Convert.ToInt32(BazaFixture.Wartosc($"select kraj_id from finanse where id={id}")));
            Assert.Equal("12", BazaFixture.Wartosc($"select nrdomu from finanse where id={id}"));
            Assert.Equal("3", BazaFixture.Wartosc($"select nrlokalu from finanse where id={id}"));
        });
        [Fact]
        public void PrzelewZwyklyIDoUrzeduZapisaneZListPrzelewow() => Watek.Wykonaj(() =>
        {
            string odbiorca = "Odbiorca " + znak;
            // The constructor argument selects the transfer kind. Kind 1 is the ordinary transfer
            // and kind 2 the tax office one, matching the typ column checked below.
            var zwykle = new Przelewy.fListaPrzelwow(1);
            zwykle.Show();
            Komunikaty.Odpowiadaj(() => ZOknami(() => Klik(zwykle, "btDodaj"),
            (typeof(Przelewy.fPrzelew), f =>
            {
                Pole<Control>(f, "txtOdbiorca").Text = odbiorca;
                Pole<Control>(f, "txtNrOdbiorca").Text = "12345678901234567890123456";
                Pole<Control>(f, "txtKwota").Text = 99.5m.ToString();
                Pole<Control>(f, "txtTytulem").Text = "Za fakturę " + znak;
                // btFirma is clicked before the save, which is done through btDrukuj.
                Klik(f, "btFirma");
                Klik(f, "btDrukuj");
            })));
            // The new transfer shows in the list under the recipient's name.
            Assert.Contains(Pole<DataGridView>(zwykle, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToString(w.Cells["colNazwa"].Value) == odbiorca);
            zwykle.Close();
            Assert.Equal(99.5m, Convert.ToDecimal(BazaFixture.Wartosc($"select kwota from przelew where typ=1 and nazwa='{odbiorca}'")));

            var urzad = new Przelewy.fListaPrzelwow(2);
            urzad.Show();
            Komunikaty.Odpowiadaj(() => ZOknami(() => Klik(urzad, "btDodaj"),
            (typeof(Przelewy.fPrzelewUrzad), f =>
            {
                Pole<Control>(f, "txtOdbiorca").Text = "US " + odbiorca;
                // Without pl-PL forced yet, "250" parses the same whatever the decimal separator.
                Pole<Control>(f, "txtKwota").Text = "250";
                // The symbol is chosen by SelectedValue, which is what is saved to the symbol
                // column.
                Pole<ComboBox>(f, "cbSymbol").SelectedValue = "VAT7";
                // Year, then day: the day and month fields are shown again and both go into the period code.
                Pole<ComboBox>(f, "cbOkres").SelectedIndex = 2;
                Pole<ComboBox>(f, "cbOkres").SelectedIndex = 5;
                // Both period fields must be visible after the two index changes, or the day and
                // month could not be typed.
                Assert.True(Pole<Control>(f, "txtOkres").Visible && Pole<Control>(f, "txtOkres2").Visible);
                Pole<Control>(f, "txtOkres").Text = "15";
                Pole<Control>(f, "txtOkres2").Text = "3";
                Klik(f, "btDrukuj");
            })));
            // Polish culture, as users have it: the amount's key filter lets '.' through and the date's lets '.' and digits
            // through; saved with Alt+Z (PerformClick, no Leave), the form saves as fPrzelew does instead of throwing.
            var kultura = Thread.CurrentThread.CurrentCulture;
            string przecinek = mDanePodstawowe.Przecinek;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            mDanePodstawowe.Przecinek = ",";
            try
            {
                // The second tax office transfer is saved under pl-PL with a dotted amount and an
                // impossible date typed straight into the fields.
                Komunikaty.Odpowiadaj(() => ZOknami(() => Klik(urzad, "btDodaj"),
                (typeof(Przelewy.fPrzelewUrzad), f =>
                {
                    Pole<Control>(f, "txtOdbiorca").Text = "US kropka " + odbiorca;
                    Pole<Control>(f, "txtData").Text = "32.01.2026";
                    // txtKwota is a composite control, so its inner TextBox1 is typed into
                    // directly, as a user's keystrokes would land.
                    Pole<TextBox>(Pole<Control>(f, "txtKwota"), "TextBox1").Text = "12.50";
                    Klik(f, "btDrukuj");
                })));
            }
            finally { Thread.CurrentThread.CurrentCulture = kultura; mDanePodstawowe.Przecinek = przecinek; }
            urzad.Close();
            // The symbol chosen in the combo box is saved.
            Assert.Equal("VAT7", BazaFixture.Wartosc($"select symbol from przelew where typ=2 and nazwa='US {odbiorca}'"));
            Assert.Equal(250m, Convert.ToDecimal(BazaFixture.Wartosc($"select kwota from przelew where typ=2 and nazwa='US {odbiorca}'")));
            // The period code is the current two-digit year, then J, then the day 15 and the month
            // 3 padded to two digits, 03.
            Assert.Equal(DateTime.Now.ToString("yy") + "J1503", BazaFixture.Wartosc($"select okres from przelew where typ=2 and nazwa='US {odbiorca}'"));
            // The impossible day typed into txtData leaves the transfer dated today rather than
            // failing the save.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(BazaFixture.Wartosc($"select data from przelew where typ=2 and nazwa='US kropka {odbiorca}'")));
        });
        [Fact]
        public void NotaKorygujacaZListyNotDostajeKolejnyNumerISprzedawce() => Watek.Wykonaj(() =>
        {
            string sprzedawca = "Sprzedawca noty " + znak;
            int idK = Kontrahent(sprzedawca);
            var lista = new Noty.fListaNot();
            lista.Show();
            string numer = null;
            Komunikaty.Odpowiadaj(() => ZOknami(() => Klik(lista, "btDodaj"),
            (typeof(Noty.fNota), f =>
            {
                var nota = (Noty.fNota)f;
                // The number is read before saving. It must match N/<digits>/<two-digit year> and
                // be stored as the note's name.
                numer = nota.txtNrDok.Text;
                // Opens the partner list modally, and the handler picks the seller idK.
                nota.btSprzedawca.PerformClick();
                nota.txtNumer.Text = "FV/77/" + znak;
                nota.txtTrescK.Text = "Nazwa towaru: Stół";
                nota.btZapisz.PerformClick();
            }),
            (typeof(Kontrahenci.fListKontrahentow), f => Wybierz(f, idK))));

            Assert.Matches(@"^N/\d+/" + DateTime.Today.ToString("yy") + "$", numer);
            Assert.Contains(Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToString(w.Cells["colNumer"].Value) == "FV/77/" + znak);
            // Another user adds a note a moment later; this user types in the list before the next poll tick.
            System.Threading.Thread.Sleep(1100);
            new cNota { typ = new cTypDok("NOT").id, data = DateTime.Today, wystawienie = DateTime.Today, sprzedaz = DateTime.Today, sprzedawca = "Inny " + znak, numer = "FV/78/" + znak }.Dodaj();
            // Typing into the search box and then the poll tick are invoked directly, since
            // nothing here raises real key or timer events. Together they must still bring in the
            // note added by the other user.
            lista.lbSzukaj.Text = "F";
            Wywolaj(lista, "lbSzukaj_KeyUp", null, new KeyEventArgs(Keys.F));
            Wywolaj(lista, "timer1_Tick", null, EventArgs.Empty);
            // The note added outside the window appears in the grid, so the search and the poll
            // did not hide it.
            Assert.Contains(Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToString(w.Cells["colNumer"].Value) == "FV/78/" + znak);
            lista.Close();
            Assert.Equal(numer, BazaFixture.Wartosc($"select nazwa from nota where sprzedawca='{sprzedawca}'"));
            // The seller's tax number is copied from the chosen partner into nips.
            Assert.Equal("5260250274", BazaFixture.Wartosc($"select nips from nota where sprzedawca='{sprzedawca}'"));
        });
        [Fact]
        public void PrzejazdWEwidencjiPrzebieguZPojazdemITrasaMaWartoscKmRazyStawka() => Watek.Wykonaj(() =>
        {
            string nrRej = "WX" + znak;
            var pojazdy = new Kilometrowka.fListaPojazdow();
            pojazdy.Show();
            ZOknami(() => Klik(pojazdy, "btDodaj"),
            (typeof(Kilometrowka.fPojazd), f =>
            {
                var p = (Kilometrowka.fPojazd)f;
                p.txtWlasciciel.Text = "Firma";
                Pole<Control>(p, "txtNrRej").Text = nrRej;
                Pole<Control>(p, "txtMarka").Text = "Skoda";
                // The vehicle's per-km rate of 0.8358 is used by the mileage entry below.
                p.txtWartosc.Text = 0.8358m.ToString();
                // Leave is raised by hand because setting Text moves no focus, and the rate is
                // taken in on leaving the box.
                Wywolaj(p, "txtWartosc_Leave", null, null);
                Klik(p, "btZapisz");
            }));
            pojazdy.Close();
            int idSam = Convert.ToInt32(BazaFixture.Wartosc($"select id from samochod where nrrej='{nrRej}'"));

            string opis = "Biuro - klient " + znak;
            var trasy = new Kilometrowka.fListaTrasy();
            trasy.Show();
            ZOknami(() => Klik(trasy, "btDodaj"),
            (typeof(Kilometrowka.fTrasy), f =>
            {
                var t = (Kilometrowka.fTrasy)f;
                t.txtOpis.Text = opis;
                t.txtCel.Text = "Spotkanie";
                t.txtKM.Text = "125";
                // As with the rate, the route's Leave handler is called directly before saving.
                Wywolaj(t, "txtOpis_Leave", null, null);
                Klik(t, "btZapisz");
            }));
            trasy.Close();
            int idTrasy = Convert.ToInt32(BazaFixture.Wartosc($"select id from trasy where opis='{opis}'"));

            var ewidencja = new Kilometrowka.fListaEwidencjaPrzebiegu();
            ewidencja.Show();
            Komunikaty.Odpowiadaj(() => ZOknami(() => Klik(ewidencja, "btDodaj"),
            (typeof(Kilometrowka.fEwidencjaPrzebiegu), f =>
            {
                var e = (Kilometrowka.fEwidencjaPrzebiegu)f;
                // Each button opens a list modally, and the handlers pick the vehicle idSam and
                // the route idTrasy by id.
                e.btPojazd.PerformClick();
                e.btTrasa.PerformClick();
                Klik(e, "btZapisz");
            }),
            (typeof(Kilometrowka.fListaPojazdow), f => Wybierz(f, idSam)),
            (typeof(Kilometrowka.fListaTrasy), f => Wybierz(f, idTrasy))));
            ewidencja.Close();

            // Value = km times the vehicle rate: 125 * 0.8358 = 104.475, stored rounded to 104.48.
            Assert.Equal(104.48m, Convert.ToDecimal(BazaFixture.Wartosc($"select wartosc from kilometry where trasa='{opis}' and idsam={idSam}")));
            Assert.Equal(125m, Convert.ToDecimal(BazaFixture.Wartosc($"select km from kilometry where trasa='{opis}'")));
        });

        [Fact]
        public void KosztEksploatacyjnyPojazduZapisanyZListyKosztow() => Watek.Wykonaj(() =>
        {
            string nrRej = "WK" + znak;
            new Kilometrowka.cPojazd { nrRej = nrRej, marka = "Fiat", nazwa = "Firma", wartosc = 0.5m }.Dodaj();
            int idSam = Convert.ToInt32(BazaFixture.Wartosc($"select id from samochod where nrrej='{nrRej}'"));
            string opis = "Paliwo " + znak;
            var lista = new Kilometrowka.fListaKosztyEksploatacyjne();
            lista.Show();
            Komunikaty.Odpowiadaj(() => ZOknami(() => Klik(lista, "btDodaj"),
            (typeof(Kilometrowka.fKosztyEksploatacyjne), f =>
            {
                var k = (Kilometrowka.fKosztyEksploatacyjne)f;
                // The vehicle is chosen by SelectedValue, the vehicle's id, which is saved as
                // idsam.
                k.cbPojazd.SelectedValue = idSam;
                k.txtOpis.Text = opis;
                k.txtCena.Text = 250.4m.ToString();
                Klik(k, "btZapisz");
            })));
            lista.Close();
            // The price entered is stored in the paliwo table's cena for that vehicle.
            Assert.Equal(250.4m, Convert.ToDecimal(BazaFixture.Wartosc($"select cena from paliwo where opis='{opis}' and idsam={idSam}")));
        });
        [Fact]
        public void ListPrzewozowyCMRZapisanyIWidocznyNaLiscieCMR() => Watek.Wykonaj(() =>
        {
            string nadawca = "Nadawca CMR " + znak;
            var cmr = new CMR.fCMR();
            cmr.Show();
            // Odpal is called after Show. It puts a proposed number in txtNrDok, which is read
            // straight after.
            cmr.Odpal();
            string numer = cmr.txtNrDok.Text;
            cmr.TxtNazwa_1.Text = nadawca;
            Pole<Control>(cmr, "TxtNazwa_2").Text = "Odbiorca CMR";
            Komunikaty.Odpowiadaj(() => Klik(cmr, "btZapisz"));
            // After a save the form is either disposed or hidden.
            Assert.True(cmr.IsDisposed || !cmr.Visible);

            // The number shown before the save is stored as the nazwa of the CMR row.
            Assert.Equal(numer, BazaFixture.Wartosc($"select nazwa from cmr where nazwa_1='{nadawca}'"));
            var lista = new CMR.fListaCMR();
            lista.Show();
            Assert.Contains(Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToString(w.Cells["colNazwa"].Value) == numer);
            lista.Close();
        });

        // Numbers run per company: the same number held by another company does not make the new note a duplicate.
        [Fact]
        public void ListPrzewozowyCMRZachowujeNumerZajetyWInnejFirmie() => Watek.Wykonaj(() =>
        {
            string nadawca = "Nadawca CMR firma " + znak;
            var cmr = new CMR.fCMR();
            cmr.Show();
            cmr.Odpal();
            string numer = cmr.txtNrDok.Text;
            // A row with the same number is put in for the next company id before the save, so
            // only a per-company check lets the number stand.
            BazaFixture.Wartosc($"insert into cmr (fir, typ, nazwa) values ({mDanePodstawowe.IDFirmy + 1}, {new cTypDok("CMR").id}, '{numer}')");
            cmr.TxtNazwa_1.Text = nadawca;
            Pole<Control>(cmr, "TxtNazwa_2").Text = "Odbiorca CMR";
            Komunikaty.Odpowiadaj(() => Klik(cmr, "btZapisz"));
            Assert.Equal(numer, BazaFixture.Wartosc($"select nazwa from cmr where nazwa_1='{nadawca}'"));
        });

        [Fact]
        public void ProwizjaHandlowcaPoEdycjiZachowujeUlamkowyProcent() => Watek.Wykonaj(() =>
        {
            string nazwa = "Handlowiec prowizja " + znak;
            // A salesperson with a fractional rate of 2.5 is added by SQL, and the commission row
            // below uses the same 2.5.
            BazaFixture.Wartosc($"insert into handlowiec (nazwa, skrot, procent) values ('{nazwa}', 'HP', 2.5)");
            int idHand = Convert.ToInt32(BazaFixture.Wartosc($"select id from handlowiec where nazwa='{nazwa}'"));
            var d = new cDokHand { idHand = idHand, wartosc = 1000m, procent = 2.5m, dataSP = DateTime.Today };
            d.Dodaj();
            var lista = new Handlowcy.fListaDokumentowHandlowcow(idHand);
            lista.Show();
            // The edit window opened by btEdycja is modal. The handler just saves it unchanged.
            ZOknami(() => Wybierz(lista, d.id_insert, "btEdycja"),
            (typeof(Handlowcy.fDokHand), f => Klik(f, "btZapisz")));
            lista.Close();
            // The rate is still 2.5 after the edit, not rounded to a whole number.
            Assert.Equal(2.5m, Convert.ToDecimal(BazaFixture.Wartosc($"select procent from dokhand where id={d.id_insert}")));
        });

        // Numbering of notes, CMR and finance documents: the next number skips one already used, a taken
        // number moves on to the first free one and raises the type's counter, and the format gives the year.
        [Fact]
        public void NumeracjaNotCMRIFinansowPomijaZajeteNumery() => Watek.Wykonaj(() =>
        {
            DateTime dzis = DateTime.Today;
            // Takes a document type's shortcut, a factory for its numerator and a routine that
            // stores a document with a given number. For example, if the first proposal is 7, a
            // document numbered 7 is saved, a fresh numerator proposes 8, and SprawdzNumer(7) on
            // the taken number also ends at 8.
            void Sprawdz(string skrot, Func<int, Sprzedaz.Numeracja.KolejnyNumerDokumentu> numerator, Action<int, int> zapisz)
            {
                int typ = new cTypDok(skrot).id;
                var n = numerator(typ);
                // The argument 0 is passed to NowyNumerDokumentu for every type here, and
                // NumerBierzacy then holds the proposed number.
                n.NowyNumerDokumentu(0);
                int pierwszy = Convert.ToInt32(n.NumerBierzacy);
                // The formatted number ends with /<number>/<two-digit year>.
                Assert.EndsWith("/" + pierwszy + "/" + dzis.ToString("yy"), n.NumerDokumentu);
                zapisz(typ, pierwszy);

                n = numerator(typ);
                n.NowyNumerDokumentu(0);
                Assert.Equal(pierwszy + 1, Convert.ToInt32(n.NumerBierzacy));
                n.SprawdzNumer(pierwszy);
                Assert.Equal(pierwszy + 1, Convert.ToInt32(n.NumerBierzacy));
                // The type's counter in typdok has moved at least past the taken number.
                Assert.True(new cTypDok(typ).nr >= pierwszy + 1);
            }
            Sprawdz("NOT", t => new Sprzedaz.Numeracja.KolejnyNumerNota(t, dzis),
                (t, nr) => new cNota { typ = t, nr = nr, data = dzis, wystawienie = dzis, sprzedaz = dzis, sprzedawca = "S" + znak, numer = "X" }.Dodaj());
            Sprawdz("CMR", t => new Sprzedaz.Numeracja.KolejnyNumerCMR(t, dzis),
                (t, nr) => new cCMR { typ = t, nr = nr, wyst_21 = dzis, data_4 = dzis, nazwa_1 = "N" + znak }.Dodaj());
            Sprawdz("KW", t => new Sprzedaz.Numeracja.KolejnyNumerFinanse(t, dzis),
                (t, nr) => new cFinanse { typ = t, nr = nr, data = dzis, nazwaK = "K" + znak, kwota = 1m }.Dodaj());
        });
    

        [Fact]
        public void DokumentFinansowyUsunietyZListyFinansowOddajeNumer() => Watek.Wykonaj(() =>
        {
            string nazwa = "KW usun " + znak;
            int typ = new cTypDok("KW").id;
            new cFinanse { typ = typ, data = DateTime.Today, nazwaK = nazwa, kwota = 5m }.Dodaj();
            int id = Convert.ToInt32(BazaFixture.Wartosc($"select id from finanse where nazwak='{nazwa}'"));
            int nr = Convert.ToInt32(BazaFixture.Wartosc($"select nr from finanse where id={id}"));
            var lista = new fListaFinanse();
            lista.Show();
            // DialogResult.Yes is passed with the delete, which the tests use to answer the
            // confirmation.
            Komunikaty.Odpowiadaj(() => Wybierz(lista, id, "btUsun"), DialogResult.Yes);
            Assert.DoesNotContain(Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToInt32(w.Cells["colId"].Value) == id);
            lista.Close();
            Assert.Equal(0L, Convert.ToInt64(BazaFixture.Wartosc($"select count(*) from finanse where id={id}")));
            // Deleting the type's latest document lowers its counter by one. If the document had
            // number 12, the counter becomes 11.
            Assert.Equal(nr - 1, new cTypDok(typ).nr);
        });

        [Fact]
        public void DwaPrzelewyEdytowanePoKoleiZListyPrzelewow() => Watek.Wykonaj(() =>
        {
            var id = new List<int>();
            // Two ordinary transfers are added through cPrzelew, and their new ids are read back
            // from id_insert.
            foreach (string nazwa in new[] { "Pierwszy " + znak, "Drugi " + znak })
            {
                var p = new cPrzelew(1) { nazwa = nazwa, data = DateTime.Today, kwota = 1m };
                p.Dodaj();
                id.Add(p.id_insert);
            }
            var lista = new Przelewy.fListaPrzelwow(1);
            lista.Show();
            var widziane = new List<string>();
            foreach (int i in id)
                ZOknami(() => Wybierz(lista, i, "btEdycja"),
                (typeof(Przelewy.fPrzelew), f => { widziane.Add(Pole<Control>(f, "txtOdbiorca").Text); Klik(f, "btAnuluj"); }));
            lista.Close();
            // Each edit opened its own transfer in turn, the second showing "Drugi" rather than
            // the first transfer again.
            Assert.Equal(new[] { "Pierwszy " + znak, "Drugi " + znak }, widziane);
        });

        [Fact]
        public void PrzelewDoUrzeduPoEdycjiZachowujeSymbol() => Watek.Wykonaj(() =>
        {
            // A tax office transfer with symbol VAT7 that is saved again without changes.
            var p = new cPrzelew(2) { nazwa = "US edycja " + znak, data = DateTime.Today, kwota = 300m, symbol = "VAT7", identyfikator = "N", okres = "26M05" };
            p.Dodaj();
            var lista = new Przelewy.fListaPrzelwow(2);
            lista.Show();
            ZOknami(() => Wybierz(lista, p.id_insert, "btEdycja"),
            (typeof(Przelewy.fPrzelewUrzad), f => Klik(f, "btDrukuj")));
            lista.Close();
            Assert.Equal("VAT7", BazaFixture.Wartosc($"select symbol from przelew where id={p.id_insert}"));
        });

        [Fact]
        public void PrzelewZUSNaLiscieMaDeklaracjeIPoEdycjiZostajeWybrany() => Watek.Wykonaj(() =>
        {
            // A social insurance transfer of kind 3, with the year and a declaration number of 1.
            var p = new cPrzelew(3) { nazwa = "ZUS edycja " + znak, data = DateTime.Today, kwota = 450m, rok = 2026, nr = 1 };
            p.Dodaj();
            var lista = new Przelewy.fListaPrzelwow(3);
            lista.Show();
            // After the save the list reloads and selects the edited row again (its name column is hidden here).
            ZOknami(() => Wybierz(lista, p.id_insert, "btEdycja"),
            (typeof(Przelewy.fPrzelewZus), f => Klik(f, "btDrukuj")));
            // The row current after the reload must be the edited one, read by its id.
            var wiersz = Pole<DataGridView>(lista, "Grid").CurrentRow;
            Assert.Equal(p.id_insert, Convert.ToInt32(wiersz.Cells["colId"].Value));
            // The declaration column joins the year and the number.
            Assert.Equal("20261", Convert.ToString(wiersz.Cells["colDeklaracja"].Value));
            lista.Close();
        });

        [Fact]
        public void ListCMRUsunietyZListyCMR() => Watek.Wykonaj(() =>
        {
            string nadawca = "CMR usun " + znak;
            new cCMR { typ = new cTypDok("CMR").id, wyst_21 = DateTime.Today, data_4 = DateTime.Today, nazwa_1 = nadawca, nazwa_2 = "Odbiorca" }.Dodaj();
            int id = Convert.ToInt32(BazaFixture.Wartosc($"select id from cmr where nazwa_1='{nadawca}'"));
            var lista = new CMR.fListaCMR();
            lista.Show();
            // Deleting through btUsun, with DialogResult.Yes passed along.
            Komunikaty.Odpowiadaj(() => Wybierz(lista, id, "btUsun"), DialogResult.Yes);
            lista.Close();
            Assert.Equal(0L, Convert.ToInt64(BazaFixture.Wartosc($"select count(*) from cmr where id={id}")));
        });

        [Fact]
        public void PotwierdzenieWywozuPoSortowaniuUsuwaWybranaPozycje() => Watek.Wykonaj(() =>
        {
            string nabywca = "Nabywca PW sort " + znak;
            // An export confirmation document inserted by SQL, with curdate() as its issue date,
            // followed by three items A, B and C.
            BazaFixture.Wartosc($"insert into dok (typ, nazwa, nazwak, wyst) values ({new cTypDok("PWYT").id}, 'PW sort {znak}', '{nabywca}', curdate())");
            int id = Convert.ToInt32(BazaFixture.Wartosc($"select id from dok where nazwak='{nabywca}'"));
            foreach (string t in new[] { "A", "B", "C" })
                BazaFixture.Wartosc($"insert into dane (nrdok, nazwa, ilosc, jm) values ({id}, 'Towar {t}', 1, 'szt')");
            var lista = new CMR.fListaPotwiedzenWywozu();
            lista.Show();
            // btEdycja opens fPotwierdzenieWywozu without blocking, so Single finds it straight
            // after.
            Wybierz(lista, id, "btEdycja");
            var pw = Application.OpenForms.OfType<CMR.fPotwierdzenieWywozu>().Single();
            var grid = Pole<DataGridView>(pw, "Grid");
            // Sorted descending, row 0 shows Towar C, while the unsorted item list starts with
            // Towar A. A removal that used the wrong index would leave B and C instead of A and B.
            grid.Sort(grid.Columns["colNazwa"], System.ComponentModel.ListSortDirection.Descending);
            grid.CurrentCell = grid.Rows[0].Cells["colNazwa"];
            Komunikaty.Odpowiadaj(() => Klik(pw, "btUsun"), DialogResult.Yes);
            Komunikaty.Odpowiadaj(() => Klik(pw, "btZapisz"));
            lista.Close();
            // Only Towar C, the selected row, was removed.
            Assert.Equal("Towar A,Towar B", BazaFixture.Wartosc($"select group_concat(nazwa order by nazwa) from dane where nrdok={id}"));
        });

        [Fact]
        public void PotwierdzenieWywozuZapisaneZListyPotwierdzen() => Watek.Wykonaj(() =>
        {
            string nabywca = "Nabywca PW " + znak;
            var lista = new CMR.fListaPotwiedzenWywozu();
            lista.Show();
            // btDodaj opens the confirmation without blocking, so its fields can be filled
            // directly.
            Klik(lista, "btDodaj");
            var pw = Application.OpenForms.OfType<CMR.fPotwierdzenieWywozu>().Single();
            pw.txtNazwaK.Text = nabywca;
            Komunikaty.Odpowiadaj(() => Klik(pw, "btZapisz"));
            // After the save the form is either disposed or hidden.
            Assert.True(pw.IsDisposed || !pw.Visible);
            Assert.Contains(Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>(), w => Convert.ToString(w.Cells["colKontrahent"].Value) == nabywca);
            lista.Close();
            // Exactly one export confirmation document is stored for the buyer.
            Assert.Equal(1L, Convert.ToInt64(BazaFixture.Wartosc($"select count(*) from dok where nazwak='{nabywca}' and typ={new cTypDok("PWYT").id}")));
        });
    }
}
