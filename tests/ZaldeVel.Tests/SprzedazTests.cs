/*
 * Drives the sales module end to end through its own windows: invoices, currency invoices, orders
 * with advances and a final invoice, a bill made from a receipt, a correction and a payment, then
 * checks the saved rows in the database. Windows are opened with Show, buttons are clicked with
 * PerformClick, and handlers are called by reflection. Dialogs the program opens are handled by
 * ZOknami's timer, which matches forms by type name. Message boxes are answered by
 * Komunikaty.Odpowiadaj, and their texts end up in the assert messages. Each test makes a buyer
 * and a product with unique names, and the issuing helper sets the global mDanePodstawowe flags
 * before every run. The last tests call numbering, amount-in-words and interest code directly.
 */
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Tests in the "Baza" collection run one at a time, so the max(id) lookups here see only this
    /// test's inserts.
    /// </summary>
    [Collection("Baza")]
    public class SprzedazTests
    {
        // Runs akcja while a timer on the UI thread drives the program's own dialogs: each step is
        // called on every open form of its type name until it returns true (once per form).
        static void ZOknami(Action akcja, params (string typ, Func<Form, bool> krok)[] kroki)
        {
            // A form is handled at most once. A step that returns false, such as Ilosc before its
            // button is enabled, is tried again on later ticks.
            var zrobione = new HashSet<Form>();
            using (var zegar = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The tick fires while akcja is blocked in a modal dialog, because ShowDialog
                // pumps the UI thread's messages; without it, the action would never return.
                zegar.Tick += (s, e) =>
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                        foreach (var k in kroki)
                            if (okno.GetType().Name == k.typ && okno.Visible && !zrobione.Contains(okno) && k.krok(okno))
                                zrobione.Add(okno);
                };
                zegar.Start();
                // akcja runs synchronously. The timer is disposed when it returns, so steps for
                // forms that open later don't run.
                akcja();
            }
        }

        /// <summary>
        /// Searches all nested children; indexing [0] throws when no control has that name.
        /// </summary>
        static T Kontrolka<T>(Control okno, string nazwa) where T : Control => (T)okno.Controls.Find(nazwa, true)[0];

        // Picks the row with id in the window's grid and clicks its "use" button.
        static bool Wybierz(Form okno, int id)
        {
            var grid = Kontrolka<DataGridView>(okno, "Grid");
            // Returns false while the row isn't in the grid yet, so the timer tries again on the
            // next tick.
            var wiersz = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(r.Cells["colId"].Value) == id);
            if (wiersz == null) return false;
            // CurrentCell must be a visible cell, so when colId is hidden the first visible cell
            // of the row is used.
            grid.CurrentCell = wiersz.Cells["colId"].Visible ? wiersz.Cells["colId"] : wiersz.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Kontrolka<Button>(okno, "btUzyj").PerformClick();
            return true;
        }

        // Calls a window's own event handler by name, as the user's action would raise it.
        static void Obsluz(object okno, string handler) =>
            okno.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(okno, new object[] { okno, EventArgs.Empty });

        // The goods dialog: quantity typed (and left), then its add/save button.
        static bool Ilosc(Form o, decimal ilosc)
        {
            var b = Kontrolka<Button>(o, "btDodaj");
            // A disabled add button means the dialog isn't ready yet; returning false retries on a
            // later tick.
            if (!b.Enabled) return false;
            // Setting Text in code raises no Leave event, so the leave handler is then called to
            // apply the quantity as tabbing out would.
            Kontrolka<Control>(o, "txtIlosc").Text = ilosc.ToString();
            Obsluz(o, "txtIlosc_Leave");
            b.PerformClick();
            return true;
        }

        // The editor's save button; the payment window that follows it is accepted as it opens.
        static void Zapisz(fDokument f) => ZOknami(() => Kontrolka<Button>(f, "btZapisz").PerformClick(),
            ("fRozlicz", o => { Kontrolka<Button>(o, "btZapisz").PerformClick(); return true; }));

        // The sales list as the main menu opens it, with the row of document id made current.
        static fListaDokumentow Lista(int id)
        {
            var lista = new fListaDokumentow();
            lista.Show();
            // DoEvents lets the list's load handlers fill the grid before it is searched.
            Application.DoEvents();
            var grid = Kontrolka<DataGridView>(lista, "Grid");
            var wiersz = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(r.Cells["colId"].Value) == id);
            Assert.NotNull(wiersz);
            // The visible name cell is made current, which puts the found document's row under the
            // list's menu and buttons.
            grid.CurrentCell = wiersz.Cells["colNazwa"];
            return lista;
        }

        static cDok Dokument(int id)
        {
            var dok = new cDok();
            // The fields the tests assert on are read from this object after the lookup by id.
            dok.CzyJestDokumentPoId(id);
            return dok;
        }

        static int NowyKontrahent()
        {
            // The random suffix keeps the name unique per run; the new id is read from mId_insert
            // after Dodaj.
            var k = new cKontrahent { nazwa = "Kontrahent " + Guid.NewGuid().ToString("N").Substring(0, 8), nip = "5260250274", miejscowosc = "Warszawa", KodPocztowy = "00-001", ulica = "Prosta", typ_odbiorca = true };
            k.Dodaj();
            return k.mId_insert;
        }

        static int NowyTowar(decimal cena)
        {
            // Gross is net times 1.23 rounded to two places, to match the 23% rate looked up in
            // slownik; a price of 100 gives 123.00.
            var t = new cTowary { nazwa = "Towar " + Guid.NewGuid().ToString("N").Substring(0, 8), jm = "szt", cena = cena, cenaBrutto = decimal.Round(cena * 1.23m, 2), vat = Convert.ToInt32(BazaFixture.Wartosc("select id from slownik where subtyp=0 and kod='23%'")) };
            t.Dodaj();
            return t.mId_insert;
        }

        // The main menu's Sprzedaż→Faktura steps (MDIGlowna.mnuFaktura_Click), then the buyer and
        // lines picked in the program's dialogs and the editor's own save button.
        static (int id, List<string> komunikaty) WystawFakture(int idK, params (int idT, decimal ilosc)[] pozycje) => Wystaw("FV", idK, pozycje);

        static (int id, List<string> komunikaty) Wystaw(string typ, int idK, params (int idT, decimal ilosc)[] pozycje)
        {
            // PRO PLUS with the finance module on, as a licensed user has it: payment goes through
            // fRozlicz (the other payment dialog is WPF).
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.WlaczFinanse = true;
            mDanePodstawowe.AutoOtworzDadajTowar = false;
            mDanePodstawowe.AutoDodajTowar = false;
            // The highest id before issuing; the saved document is the highest id above it, and 0
            // is used when the table is empty.
            long przed = Convert.ToInt64(BazaFixture.Wartosc("select coalesce(max(id),0) from dok"));
            // Every message box shown during entry is answered No, and its text is returned for
            // the assert messages.
            var komunikaty = Komunikaty.Odpowiadaj(() =>
            {
                var f = new fDokument { Typ = new cTypDok(typ).id };
                f.Show();
                // The buyer list opens from Odpal; the step picks idK in it.
                ZOknami(() => f.Odpal(), ("fListKontrahentow", o => Wybierz(o, idK)));
                // Each line runs add, then the goods list, then a quantity dialog; both dialog
                // names are listed because document types differ in which one opens.
                foreach (var p in pozycje)
                    ZOknami(() => Kontrolka<Button>(f, "btDodaj").PerformClick(),
                        ("fListaTowarow", o => Wybierz(o, p.idT)),
                        ("fDodajTowar", o => Ilosc(o, p.ilosc)),
                        ("fDodajTowar_waluta", o => Ilosc(o, p.ilosc)));
                Zapisz(f);
                // Saving may close the editor itself, and closing a disposed form would throw.
                if (!f.IsDisposed) f.Close();
            }, DialogResult.No);
            // 0 when no document was saved, which the callers' id > 0 assertions report together
            // with the message texts.
            return (Convert.ToInt32(BazaFixture.Wartosc("select coalesce(max(id),0) from dok where id>" + przed)), komunikaty);
        }

        [Fact]
        public void FakturaZMenuZapisujeSieZNumeremZTypuIWidacJaNaLiscie() => Watek.Wykonaj(() =>
        {
            int idK = NowyKontrahent();
            int idT = NowyTowar(100m);
            // Two pieces at 100 net each.
            var (id, komunikaty) = WystawFakture(idK, (idT, 2));

            Assert.True(id > 0, string.Join(" | ", komunikaty));
            var dok = Dokument(id);
            // 2 × 100 = 200 net; 23% of that is 46, giving 246 gross.
            Assert.Equal(200m, dok.netto);
            Assert.Equal(46m, dok.vat);
            Assert.Equal(246m, dok.brutto);
            Assert.Equal(idK, dok.idKontrahent);
            // typdok FV: "F/#n/#r", and the type's counter moves to the number given.
            Assert.Equal("F/" + dok.Nr + "/" + DateTime.Now.ToString("yy"), dok.nazwa);
            // The type's counter holds the number just given to the invoice.
            Assert.Equal(dok.Nr, Convert.ToInt32(BazaFixture.Wartosc("select nr from typdok where skrot='FV'")));
            // The invoice has a dane row carrying the quantity of 2.
            Assert.Equal(2m, Convert.ToDecimal(BazaFixture.Wartosc("select ilosc from dane where nrdok=" + id)));

            var lista = Lista(id);
            // The list shows the saved invoice under the same name as the database row.
            Assert.Equal(dok.nazwa, Kontrolka<DataGridView>(lista, "Grid").CurrentRow.Cells["colNazwa"].Value);
            lista.Close();
        });

        [Fact]
        public void KorektaFakturyZListyZapisujeRozniceIWiazeDokumenty() => Watek.Wykonaj(() =>
        {
            var (id, _) = WystawFakture(NowyKontrahent(), (NowyTowar(100m), 2));
            var lista = Lista(id);
            var komunikaty = Komunikaty.Odpowiadaj(() =>
            {
                // The handler is called directly, and Single throws unless exactly one correction
                // window is open after it.
                Obsluz(lista, "btKorekta_Click");
                var korekta = Application.OpenForms.OfType<fKorekta>().Single();
                Kontrolka<Control>(korekta, "txtPrzyczyna").Text = "Zwrot jednej sztuki";
                // The reason panel lies inside the window and no other control of the editor covers it.
                var panel = Kontrolka<Control>(korekta, "panelPrzyczyna");
                // The reason panel must fit inside the client area, and no other visible top-level
                // control may overlap it.
                Assert.True(korekta.ClientRectangle.Contains(panel.Bounds));
                Assert.DoesNotContain(korekta.Controls.Cast<Control>(), c => c != panel && c.Visible && c.Bounds.IntersectsWith(panel.Bounds));
                var pozycje = Kontrolka<DataGridView>(korekta, "Grid");
                // The first line is made current so that btZmien edits it; its quantity goes from
                // 2 to 1.
                pozycje.CurrentCell = pozycje.Rows[0].Cells["colNazwa"];
                ZOknami(() => Kontrolka<Button>(korekta, "btZmien").PerformClick(), ("fDodajTowar", o => Ilosc(o, 1)));
                Zapisz(korekta);
            }, DialogResult.No);
            lista.Close();

            var faktura = Dokument(id);
            // The invoice keeps the correction's id in korekta, and the correction points back to
            // the invoice through skorygowany.
            Assert.True(faktura.korekta > 0, string.Join(" | ", komunikaty));
            var korektaDok = Dokument(faktura.korekta);
            Assert.Equal(id, korektaDok.skorygowany);
            Assert.Equal(new cTypDok("KFV").id, korektaDok.typ);
            Assert.StartsWith("KF/", korektaDok.nazwa);
            Assert.Equal("Zwrot jednej sztuki", BazaFixture.Wartosc("select przyczyna from dok where id=" + korektaDok.id));
            // The VAT summary of the correction holds the difference: one piece less.
            Assert.Equal(-100m, Convert.ToDecimal(BazaFixture.Wartosc("select sum(netto) from vat where iddok=" + korektaDok.id)));
            // 23% of −100 net is −23.
            Assert.Equal(-23m, Convert.ToDecimal(BazaFixture.Wartosc("select sum(vat) from vat where iddok=" + korektaDok.id)));
        });

        [Fact]
        public void RozliczenieWplatyZListyZapisujeKPIZaplate() => Watek.Wykonaj(() =>
        {
            var (id, _) = WystawFakture(NowyKontrahent(), (NowyTowar(100m), 1));
            var lista = Lista(id);
            // The pay menu opens fRozlicz, where cash is ticked and 100 is entered before saving.
            Komunikaty.Odpowiadaj(() => ZOknami(() => Obsluz(lista, "mnuOplac_Click"), ("fRozlicz", o =>
            {
                Kontrolka<CheckBox>(o, "chkGotowka").Checked = true;
                Kontrolka<Control>(o, "txtZaplacono").Text = "100";
                // One piece is 123 gross; paying 100 leaves 23.00 shown as the remainder.
                Assert.Equal("23.00", Kontrolka<Control>(o, "lPo").Text);
                Kontrolka<Button>(o, "btZapisz").PerformClick();
                return true;
            })));
            lista.Close();

            // finanse_poz links the invoice to the payment entry, which must be of type KP for
            // 100.
            int idF = Convert.ToInt32(BazaFixture.Wartosc("select poz_f_id from finanse_poz where dok_id=" + id));
            Assert.Equal(new cTypDok("KP").id, Convert.ToInt32(BazaFixture.Wartosc("select typ from finanse where id=" + idF)));
            Assert.Equal(100m, Convert.ToDecimal(BazaFixture.Wartosc("select kwota from finanse where id=" + idF)));
            Assert.Equal(100m, Dokument(id).zaplacono);
        });

        [Fact]
        public void FakturaWalutowaZMenuZapisujeSieZKursemIDniem() => Watek.Wykonaj(() =>
        {
            // Two pieces at 100, issued as a currency invoice.
            var (id, komunikaty) = Wystaw("FVW", NowyKontrahent(), (NowyTowar(100m), 2));

            Assert.True(id > 0, string.Join(" | ", komunikaty));
            var dok = Dokument(id);
            Assert.Equal(new cTypDok("FVW").id, dok.typ);
            Assert.Equal("EUR", dok.waluta);
            // Both the currency and an exchange rate of 1 are saved with the document.
            Assert.Equal(1m, dok.kurs);
            Assert.Equal(DateTime.Now.Date, dok.zDnia.Date);
        });

        [Fact]
        public void TowarBezCenyKatalogowejZWpisanaCenaSprzedazyWFakturzeWalutowejIMarza() => Watek.Wykonaj(() =>
        {
            // A product with no catalogue price: the sale price typed (and left) in the currency
            // (FVW) and margin (FM) goods dialogs, then the line added.
            var t = new cTowary { nazwa = "Towar " + Guid.NewGuid().ToString("N").Substring(0, 8), jm = "szt", cena = 0m, cenaBrutto = 0m, vat = Convert.ToInt32(BazaFixture.Wartosc("select id from slownik where subtyp=0 and kod='23%'")) };
            t.Dodaj();
            int idK = NowyKontrahent();
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.WlaczFinanse = true;
            mDanePodstawowe.AutoOtworzDadajTowar = false;
            mDanePodstawowe.AutoDodajTowar = false;
            // Each document type is paired with the name of the goods dialog it opens.
            foreach (var (typ, okno) in new[] { ("FVW", "fDodajTowar_waluta"), ("FM", "fDodajTowar_marza") })
                Komunikaty.Odpowiadaj(() =>
                {
                    var f = new fDokument { Typ = new cTypDok(typ).id };
                    f.Show();
                    ZOknami(() => f.Odpal(), ("fListKontrahentow", o => Wybierz(o, idK)));
                    ZOknami(() => Kontrolka<Button>(f, "btDodaj").PerformClick(),
                        ("fListaTowarow", o => Wybierz(o, t.mId_insert)),
                        (okno, o =>
                        {
                            if (!Kontrolka<Button>(o, "btDodaj").Enabled) return false;
                            // Ilosc runs even if typing the price throws, so the line is still
                            // added and the row count below can be checked.
                            try
                            {
                                Kontrolka<Control>(o, "txtSprzedaz").Text = "50";
                                Obsluz(o, "txtSprzedaz_Leave");
                            }
                            finally { Ilosc(o, 1); }
                            return true;
                        }));
                    // Exactly one line must be in the editor's grid after adding it.
                    Assert.Equal(1, Kontrolka<DataGridView>(f, "Grid").Rows.Count);
                    f.Close();
                }, DialogResult.No);
        });

        [Fact]
        public void ZamowienieZMenuZapisujeSie() => Watek.Wykonaj(() =>
        {
            var (id, komunikaty) = Wystaw("ZAM", NowyKontrahent(), (NowyTowar(100m), 2));

            Assert.True(id > 0, string.Join(" | ", komunikaty));
            var dok = Dokument(id);
            Assert.Equal(new cTypDok("ZAM").id, dok.typ);
            // 2 × 100 net plus 23% gives 246 gross.
            Assert.Equal(246m, dok.brutto);
        });

        [Fact]
        public void DwieZaliczkiIFakturaKoncowaDoZamowienia() => Watek.Wykonaj(() =>
        {
            // An order for 10 pieces at 100, so 1000 net.
            var (idZam, _) = Wystaw("ZAM", NowyKontrahent(), (NowyTowar(100m), 10));
            var lista = Lista(idZam);
            // An advance from the list's menu: the order's line cut to ilosc pieces, then saved.
            void Zaliczka(decimal ilosc) => ZOknami(() => Obsluz(lista, "mnuFaktZaliczkowa_Click"), ("fZaliczka", o =>
            {
                // The step opens its own nested ZOknami to change the quantity, then saves the
                // advance through the editor's save flow.
                var pozycje = Kontrolka<DataGridView>(o, "Grid");
                pozycje.CurrentCell = pozycje.Rows[0].Cells["colNazwa"];
                ZOknami(() => Kontrolka<Button>(o, "btZmien").PerformClick(), ("fDodajTowar", d => Ilosc(d, ilosc)));
                // The advance window is handled as an fDokument, so Zapisz's save-and-pay flow
                // applies to it.
                Zapisz((fDokument)o);
                return true;
            }));
            var komunikaty = Komunikaty.Odpowiadaj(() =>
            {
                // Advances for 2 and 5 pieces: 200 + 500 = 700 net.
                Zaliczka(2);
                Zaliczka(5);
            }, DialogResult.No);
            // The query tail is reused for the max, count and sum below.
            string zaliczki = "from dok where iszaliczka=1 and iskoncowa=0 and idzam=" + idZam;
            // The second advance edited from the list (F4) stays an advance of the order.
            var edycja = Lista(Convert.ToInt32(BazaFixture.Wartosc("select max(id) " + zaliczki)));
            // The advance opened with F4 is saved unchanged; the count below then shows that
            // editing didn't turn it into a new document.
            Komunikaty.Odpowiadaj(() => ZOknami(() => Obsluz(edycja, "btEdycja_Click"), ("fZaliczka", o => { Zapisz((fDokument)o); return true; })), DialogResult.No);
            edycja.Close();

            Assert.True(2 == Convert.ToInt32(BazaFixture.Wartosc("select count(*) " + zaliczki)), string.Join(" | ", komunikaty));
            Assert.Equal(700m, Convert.ToDecimal(BazaFixture.Wartosc("select sum(netto) " + zaliczki)));
            // After the advances, the order is neither paid nor final.
            Assert.False(Dokument(idZam).zaplacony);
            Assert.Equal(0, Dokument(idZam).czyKoncowa);

            // The highest id before the final invoice, so that the final invoice is found as the
            // highest id above it.
            long przed = Convert.ToInt64(BazaFixture.Wartosc("select max(id) from dok"));
            Komunikaty.Odpowiadaj(() =>
            {
                Obsluz(lista, "mnuFaktKoncowa_Click");
                // The final invoice's editor is the most recently opened fDokument.
                Zapisz(Application.OpenForms.OfType<fDokument>().Last());
            }, DialogResult.No);
            lista.Close();

            var koncowa = Dokument(Convert.ToInt32(BazaFixture.Wartosc("select max(id) from dok where id>" + przed)));
            Assert.Equal(1, koncowa.czyKoncowa);
            Assert.Equal(idZam, koncowa.idZam);
            // 1000 − 700 = 300 net is left for the final invoice; 300 × 1.23 = 369 gross.
            Assert.Equal(300m, koncowa.netto);
            Assert.Equal(369m, koncowa.brutto);
            // Once the final invoice is saved, the order counts as paid.
            Assert.True(Dokument(idZam).zaplacony);
        });

        [Fact]
        public void RachunekNaPodstawieParagonuBezVat() => Watek.Wykonaj(() =>
        {
            // The receipt is issued with buyer 0, and the bill later gets the newly made buyer.
            var (idPar, _) = Wystaw("PAR", 0, (NowyTowar(100m), 2));
            int idK = NowyKontrahent();
            var lista = Lista(idPar);
            long przed = Convert.ToInt64(BazaFixture.Wartosc("select max(id) from dok"));
            var komunikaty = Komunikaty.Odpowiadaj(() =>
            {
                // Making the bill from the receipt asks for a buyer, who is picked in the list.
                ZOknami(() => Obsluz(lista, "menuRachuneknapodstawie_Click"), ("fListKontrahentow", o => Wybierz(o, idK)));
                Zapisz(Application.OpenForms.OfType<fDokument>().Last());
            }, DialogResult.No);
            lista.Close();

            var rachunek = Dokument(Convert.ToInt32(BazaFixture.Wartosc("select coalesce(max(id),0) from dok where id>" + przed)));
            Assert.True(new cTypDok("RAC").id == rachunek.typ, string.Join(" | ", komunikaty));
            // The bill carries no VAT, keeps the receipt's gross, and its line holds the rate
            // "zw".
            Assert.Equal(0m, rachunek.vat);
            Assert.Equal(Dokument(idPar).brutto, rachunek.brutto);
            Assert.Equal("zw", BazaFixture.Wartosc("select vat from dane where nrdok=" + rachunek.id));
        });

        [Fact]
        public void ParagonPoZapisieIdzieNaDrukarkeFiskalnaElzab() => Watek.Wykonaj(() =>
        {
            // Global printer settings; the finally block resets the type and the receipt flag so
            // that later tests print nothing.
            mDanePodstawowe.TypDrukarkiFiskalnej = "Elzab1";
            mDanePodstawowe.PolaczeniDrukarkiFiskalnej = 0;
            mDanePodstawowe.PortDrukarkiFiskalnej = "1";
            mDanePodstawowe.CzyPARDrukarkiFiskalnej = true;
            try
            {
                var (id, komunikaty) = Wystaw("PAR", 0, (NowyTowar(10m), 3));
                Assert.True(id > 0, string.Join(" | ", komunikaty));
                var dok = Dokument(id);
                Assert.Equal(new cTypDok("PAR").id, dok.typ);
                // The fiscal number is saved on the receipt after printing.
                Assert.False(string.IsNullOrEmpty(dok.nrFiskalny), string.Join(" | ", komunikaty));
            }
            finally
            {
                mDanePodstawowe.TypDrukarkiFiskalnej = "";
                mDanePodstawowe.CzyPARDrukarkiFiskalnej = false;
            }
        });

        [Fact]
        public void NumeracjaWedlugFormulyTypuPomijaZajetyNumer() => Watek.Wykonaj(() =>
        {
            var data = new DateTime(2031, 5, 7);
            int typ = new cTypDok("FV").id;
            var numer = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(typ, data);
            // With 7 given explicitly, the type's formula puts 7 in the middle and the date's
            // two-digit year at the end.
            numer.NowyNumerDokumentu(7);
            Assert.Equal("F/7/31", numer.NumerDokumentu);

            // The next free number after the type's counter; a number already used is skipped.
            int nr = Convert.ToInt32(BazaFixture.Wartosc("select nr from typdok where id=" + typ));
            // Takes the number right after the type's counter by inserting a document with it.
            BazaFixture.Wartosc("insert into dok (nazwa, typ, nr) values ('F/" + (nr + 1) + "/31', " + typ + ", " + (nr + 1) + ")");
            numer = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(typ, data);
            // 0 asks for the next free number; counter + 1 is taken, so counter + 2 is expected.
            numer.NowyNumerDokumentu(0);
            Assert.Equal("F/" + (nr + 2) + "/31", numer.NumerDokumentu);
            // The inserted document is removed; the counter itself is not read back here.
            BazaFixture.Wartosc("delete from dok where nazwa='F/" + (nr + 1) + "/31'");
        });

        [Fact]
        public void KwotaSlownieJakNaWydruku() => Watek.Wykonaj(() =>
        {
            Assert.Equal("sto dwadzieścia trzy złote czterdzieści pięć groszy", Formatowanie.KwotaSlownie(123.45m, "", "pl"));
            // Each case uses a different amount, so the grammatical forms of the złoty and grosz
            // words can be compared.
            Assert.Equal("jeden złoty zero groszy", Formatowanie.KwotaSlownie(1m, "", "pl"));
            Assert.Equal("dwanaście złotych dwanaście groszy", Formatowanie.KwotaSlownie(12.12m, "", "pl"));
            Assert.Equal("jeden tysiąc pięćset dwadzieścia dwa złote jeden grosz", Formatowanie.KwotaSlownie(1522.01m, "", "pl"));
            Assert.Equal("dwa miliony trzysta tysięcy złotych zero groszy", Formatowanie.KwotaSlownie(2300000m, "", "pl"));
            Assert.Equal("dziesięć EUR pięć setnych", Formatowanie.KwotaSlownie(10.05m, "EUR", "pl"));
            Assert.Equal("minus dwadzieścia złotych zero groszy", Formatowanie.KwotaSlownie(-20m, "", "pl"));

            // German words come from the built-in table when the language file has none saved.
            string plik = mDanePodstawowe.SciezkaDoPlikow() + "/jezyki/de.xml";
            // The saved language file and the loaded entries at index 3 are both cleared, so the
            // words come from the built-in table.
            if (System.IO.File.Exists(plik)) System.IO.File.Delete(plik);
            mDanePodstawowe.lang_xml[3].Items.Clear();
            // With a language other than Polish, the words use PLN and "grosz".
            Assert.Equal("zwanzig PLN zero grosz", Formatowanie.KwotaSlownie(20m, "", "de"));
            Assert.Equal("hundertdreißig PLN zehn grosz", Formatowanie.KwotaSlownie(130.10m, "", "de"));
        });

        [Fact]
        public void OdsetkiHandloweLeczniczeZaPierwszePolrocze2020() => Watek.Wykonaj(() =>
        {
            // Due 31.12.2019, paid 31.07.2020: 182 days at 9.5 % (1.5 % reference + 8) and 31 days
            // at 8.1 %: 1000 * 0.095 * 182 / 365 = 47.37, 1000 * 0.081 * 31 / 365 = 6.88.
            Assert.Equal(54.25m, cOdsetkiUstawoweHandlowychLeczniczych.ObliczOdsetki(1000m, new DateTime(2020, 7, 31), new DateTime(2019, 12, 31)));
        });
    }
}
