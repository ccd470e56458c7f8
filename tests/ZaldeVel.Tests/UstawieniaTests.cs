/*
 * Drives the user, company data and settings windows and the label translation, then checks the
 * rows they write with BazaFixture.Wartosc and with objects that read them back. Pole and Wywolaj
 * reach private fields and methods by reflection, and WOknie fills modal dialogs from a UI timer.
 * Komunikaty.Odpowiadaj, often wrapped around WOknie, answers and collects message boxes, so a
 * test can assert that none appeared or that a given warning did. Names carry apostrophes or a
 * backslash to exercise escaping, and global state such as LAN, the KSeF switch and the pkwiuo
 * parameter is restored in finally blocks.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Operacje;
using ZaldeVel.Operacje.Firma;
using ZaldeVel.Operacje.Uzytkownik;
using ZaldeVel.Translate;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Start, settings, users, company data and the shared helpers, driven through the windows
    /// the menu opens (Operacje › Użytkownicy, Dane firmy, Ustawienia) and the printout-label
    /// translation.
    /// </summary>
    [Collection("Baza")]
    public class UstawieniaTests
    {
        /// <summary>
        /// Pole and Wywolaj both use these flags, so they find only non-public instance members.
        /// </summary>
        const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private field by name and casts it. An unknown name makes GetField return null,
        /// so GetValue throws; a field of another type fails the cast.
        /// </summary>
        static T Pole<T>(object obiekt, string nazwa) => (T)obiekt.GetType().GetField(nazwa, Prywatne).GetValue(obiekt);

        /// <summary>
        /// Invokes a private method with no arguments, so a method that takes parameters fails in
        /// Invoke.
        /// </summary>
        static void Wywolaj(object obiekt, string metoda) => obiekt.GetType().GetMethod(metoda, Prywatne).Invoke(obiekt, null);

        /// <summary>
        /// Runs wypelnij on the window T that the action opens as a modal dialog (ShowDialog),
        /// then makes sure the dialog is closed so the action returns.
        /// </summary>
        static void WOknie<T>(Action akcja, Action<T> wypelnij) where T : Form
        {
            // Makes wypelnij run at most once, and tells the final assert whether the dialog ever
            // appeared.
            bool zrobione = false;
            // The timer ticks on the UI thread even while the action's ShowDialog blocks, which is
            // how wypelnij reaches the modal window.
            using (var zegar = new System.Windows.Forms.Timer { Interval = 50 })
            {
                zegar.Tick += (s, e) =>
                {
                    var okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (okno == null || zrobione) return;
                    zrobione = true;
                    // The timer is stopped before wypelnij, because the message boxes Komunikaty
                    // answers in the meantime must not let this handler run again.
                    zegar.Stop();
                    // An exception from wypelnij is not caught here. The finally block closes the
                    // dialog unless saving has already closed or disposed it, so ShowDialog can
                    // still return.
                    try { wypelnij(okno); }
                    finally { if (!okno.IsDisposed && okno.Visible) okno.Close(); }
                };
                zegar.Start();
                akcja();
            }
            // Fails with the type's name if no visible T appeared while akcja ran.
            Assert.True(zrobione, typeof(T).Name + " się nie otworzył");
        }

        /// <summary>
        /// Yields every descendant depth first, each control before its children: a form whose
        /// panel P holds checkbox C gives P, then C.
        /// </summary>
        static IEnumerable<Control> Kontrolki(Control rodzic) =>
            rodzic.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Kontrolki(c)));

        /// <summary>
        /// Builds the prefix, a space and the first 6 hex digits of a new GUID, keeping logins and
        /// names apart between runs.
        /// </summary>
        static string Unikalna(string przedrostek) => przedrostek + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Operacje › Użytkownicy › Dodaj: the list opens fUser, the user is filled in with some
        /// rights and a preference, saved through cUzytkownik, and shows in the list.
        /// </summary>
        [Fact]
        public void UzytkownikDodanyZListyMaPrawaHasloIPreferencje() => Watek.Wykonaj(() =>
        {
            // LAN is global; it is set to 1 for the list and put back in finally.
            int lan = mDanePodstawowe.LAN;
            mDanePodstawowe.LAN = 1;
            // The apostrophe checks that the login is escaped both when it is saved and when it is
            // looked up.
            string login = Unikalna("t1 O'Brien");
            var lista = new fListUsers();
            try
            {
                Assert.Empty(Komunikaty.Odpowiadaj(() => lista.Show()));
                Assert.NotNull(Pole<Button>(lista, "btMinMax").BackgroundImage);
                // Odpowiadaj's timer answers any message box raised by the save while WOknie's
                // timer fills fUser; both tick inside the dialog's modal loop.
                Komunikaty.Odpowiadaj(() => WOknie<fUser>(() => lista.btDodaj.PerformClick(), u =>
                {
                    u.txtNazwa.Text = login;
                    u.txtNazwisko.Text = "Jan Testowy";
                    u.txtHaslo.Text = "tajne";
                    u.txtHaslo2.Text = "tajne";
                    // A new user starts with every right ticked; keep only a few.
                    foreach (var prawo in Kontrolki(u).OfType<CheckBox>().Where(c => c.Name.StartsWith("cbP")))
                        prawo.Checked = false;
                    // The rights kept are cbP1_1 and cbP1_2 of group 1 and cbP3_1 of group 3. The
                    // asserts below expect p1 = 3 and p3 = 1.
                    u.cbP1_1.Checked = true;
                    u.cbP1_2.Checked = true;
                    u.cbP3_1.Checked = true;
                    // This preference is expected below in parametry as "True" under the new
                    // user's id.
                    u.cbKolorowanieTabeli.Checked = true;
                    Wywolaj(u, "przepiszOpis");
                    u.btZapisz.PerformClick();
                }));

                // Replace doubles the apostrophe so that the SQL literal matches the stored login.
                long id = Convert.ToInt64(BazaFixture.Wartosc("select id from uzytkownik where nazwa='" + login.Replace("'", "''") + "'"));
                Assert.Equal(3, Convert.ToInt32(BazaFixture.Wartosc("select p1 from uzytkownik where id=" + id)));
                Assert.Equal(1, Convert.ToInt32(BazaFixture.Wartosc("select p3 from uzytkownik where id=" + id)));
                Assert.Equal(0, Convert.ToInt32(BazaFixture.Wartosc("select admin from uzytkownik where id=" + id)));
                Assert.Equal("True", BazaFixture.Wartosc("select opis from parametry where nazwa='KolowanieTabeli' and uzytkownik=" + id));

                // The login look-up finds the user and the password reads back decrypted.
                var uzytkownik = new cUzytkownik { nazwa = login };
                // CzyJest returns the id and loads the row into the object, the decrypted password
                // included.
                Assert.Equal(id, uzytkownik.CzyJest());
                Assert.Equal("tajne", uzytkownik.pass);

                var grid = Pole<DataGridView>(lista, "Grid");
                // The list's grid is expected to show the new login after the save.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["colNazwa"].Value?.ToString() == login);
            }
            finally
            {
                lista.Close();
                mDanePodstawowe.LAN = lan;
            }
        });

        /// <summary>
        /// List › Dodaj, then Edytuj: the list shows its fUser dialog again, and the edit is saved.
        /// </summary>
        [Fact]
        public void UzytkownikEdytowanyZarazPoDodaniu() => Watek.Wykonaj(() =>
        {
            int lan = mDanePodstawowe.LAN;
            mDanePodstawowe.LAN = 1;
            string login = Unikalna("t1 edycja");
            var lista = new fListUsers();
            try
            {
                Komunikaty.Odpowiadaj(() => lista.Show());
                Komunikaty.Odpowiadaj(() => WOknie<fUser>(() => lista.btDodaj.PerformClick(), u =>
                {
                    u.txtNazwa.Text = login;
                    u.txtNazwisko.Text = "Przed edycją";
                    u.txtHaslo.Text = "tajne";
                    u.txtHaslo2.Text = "tajne";
                    Wywolaj(u, "przepiszOpis");
                    u.btZapisz.PerformClick();
                }));
                var grid = Pole<DataGridView>(lista, "Grid");
                // Making the new user's cell current points Edytuj at that row. Single throws if
                // the login is missing or appears twice.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colNazwa"].Value?.ToString() == login).Cells["colNazwa"];
                Komunikaty.Odpowiadaj(() => WOknie<fUser>(() => lista.btEdycja.PerformClick(), u =>
                {
                    // Only the surname is changed before the save.
                    u.txtNazwisko.Text = "Po edycji";
                    u.btZapisz.PerformClick();
                }));
                Assert.Equal("Po edycji", BazaFixture.Wartosc("select nazwisko from uzytkownik where nazwa='" + login + "'"));
            }
            finally
            {
                lista.Close();
                mDanePodstawowe.LAN = lan;
            }
        });

        /// <summary>
        /// List › Edytuj on a user who is not an administrator and has a KSeF token and session
        /// token: saving it unchanged keeps both, as Zapisz compares with the user's own row.
        /// </summary>
        [Fact]
        public void UzytkownikBezAdminaZapisanyBezZmianZostawiaTokenSesjiKsef() => Watek.Wykonaj(() =>
        {
            // LAN and the KSeF switch are global and put back in finally.
            int lan = mDanePodstawowe.LAN;
            bool ksef = mDanePodstawowe.czyWlaczonyKSeF;
            mDanePodstawowe.LAN = 1;
            mDanePodstawowe.czyWlaczonyKSeF = true;
            string login = Unikalna("t1 sesja");
            // The user is created with a KSeF token and no admin value set.
            new cUzytkownik { nazwa = login, nazwisko = "Z tokenem", pass = "tajne", tokenKsef = "TOKEN" }.Dodaj();
            var zapis = new cUzytkownik { nazwa = login };
            int id = zapis.CzyJest();
            // A session token with an expiry one hour ahead is written for this id through
            // ZapiszTokenJwt, separately from Dodaj.
            zapis.tokenJwt = "JWT";
            zapis.tokenJWTDataWaznosci = DateTime.Now.AddHours(1);
            zapis.ZapiszTokenJwt(id);
            var lista = new fListUsers();
            try
            {
                Komunikaty.Odpowiadaj(() => lista.Show());
                var grid = Pole<DataGridView>(lista, "Grid");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colNazwa"].Value?.ToString() == login).Cells["colNazwa"];
                // The dialog is saved without any field changed.
                Komunikaty.Odpowiadaj(() => WOknie<fUser>(() => lista.btEdycja.PerformClick(), u => u.btZapisz.PerformClick()));

                // A fresh object reads the stored row, so the asserts check the database and not
                // an object the dialog edited.
                var u = new cUzytkownik { nazwa = login };
                Assert.Equal(id, u.CzyJest());
                Assert.Equal(0, u.admin);
                Assert.Equal("TOKEN", u.tokenKsef);
                Assert.Equal("JWT", u.tokenJwt);
            }
            finally
            {
                lista.Close();
                mDanePodstawowe.LAN = lan;
                mDanePodstawowe.czyWlaczonyKSeF = ksef;
            }
        });

        /// <summary>
        /// Zmiana hasła: the window's steps on cUzytkownik (CzyJest, pass, PoprawHaslo) keep the
        /// KSeF token, which reads back with the new password.
        /// </summary>
        [Fact]
        public void ZmianaHaslaZostawiaTokenKsef() => Watek.Wykonaj(() =>
        {
            string login = Unikalna("t1 haslo");
            new cUzytkownik { nazwa = login, pass = "stare", tokenKsef = "TOKEN" }.Dodaj();

            // CzyJest must come first, because it returns the id PoprawHaslo needs and loads pass
            // for the check of the old password.
            var f = new cUzytkownik { nazwa = login };
            int id = f.CzyJest();
            Assert.Equal("stare", f.pass);
            f.pass = "nowe";
            f.PoprawHaslo(id);

            // A new object reads the stored row, so both the new password and the token are
            // checked as stored.
            var u = new cUzytkownik { nazwa = login };
            u.CzyJest();
            Assert.Equal("nowe", u.pass);
            Assert.Equal("TOKEN", u.tokenKsef);
        });

        /// <summary>
        /// List › Usuń asks first: No keeps the user, Yes deletes it.
        /// </summary>
        [Fact]
        public void UsuniecieUzytkownikaPytaINaNieZostawia() => Watek.Wykonaj(() =>
        {
            string login = Unikalna("t1 usun");
            var nowy = new cUzytkownik { nazwa = login, nazwisko = "Do usunięcia", pass = "x", czyUsunac = 1 };
            nowy.Dodaj();
            var lista = new fListUsers();
            try
            {
                Assert.Empty(Komunikaty.Odpowiadaj(() => lista.Show()));
                var grid = Pole<DataGridView>(lista, "Grid");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colNazwa"].Value?.ToString() == login).Cells["colNazwa"];
                // The count is run again after each answer to tell whether the row still exists.
                string licz = "select count(*) from uzytkownik where nazwa='" + login + "'";

                // The confirmation is answered No. Its text must name the user, and the row must
                // remain.
                var pytania = Komunikaty.Odpowiadaj(() => lista.btUsun.PerformClick(), DialogResult.No);
                Assert.Contains(pytania, t => t.Contains("Czy jesteś pewien, że chcesz usunąć użytkownika '" + login));
                Assert.Equal(1L, Convert.ToInt64(BazaFixture.Wartosc(licz)));

                // Answered Yes, the user is expected to go from both the table and the list's
                // grid.
                Komunikaty.Odpowiadaj(() => lista.btUsun.PerformClick(), DialogResult.Yes);
                Assert.Equal(0L, Convert.ToInt64(BazaFixture.Wartosc(licz)));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["colNazwa"].Value?.ToString() == login);
            }
            finally { lista.Close(); }
        });

        /// <summary>
        /// Operacje › Dane firmy: the company name (with an apostrophe and a backslash, which pass
        /// through KonwersjaDoSql/KonwersjaZSql) and NIP are saved and shown again on the next opening.
        /// </summary>
        [Fact]
        public void DaneFirmyZapisaneWracajaPrzyNastepnymOtwarciu() => Watek.Wykonaj(() =>
        {
            // The verbatim string keeps one literal backslash next to the apostrophe.
            string nazwa = Unikalna(@"Firma O'Neil \ Syn");
            Komunikaty.Odpowiadaj(() => WOknie<fFirma>(() => new fFirma().ShowDialog(), f =>
            {
                f.txtNazwa.Text = nazwa;
                // Weights 6,5,7,2,3,4,5,6,7 give 169 for 774000145, and 169 mod 11 = 4 is the last
                // digit, so the NIP is valid.
                f.txtNip.Text = "7740001454";
                f.txtUlica.Text = "Długa";
                f.txtNrDomu.Text = "5";
                f.txtKodPoczt.Text = "00-002";
                f.txtMiejscowosc.Text = "Kraków";
                f.btZapisz.PerformClick();
            }));

            // The firma table is expected to still hold a single row after the save.
            Assert.Equal(1L, Convert.ToInt64(BazaFixture.Wartosc("select count(*) from firma")));
            Assert.Equal(nazwa, new cFirma().nazwa);
            // The save also updates the company NIP kept in mDanePodstawowe.
            Assert.Equal("7740001454", mDanePodstawowe.nipFirmy);
            string nazwaWOknie = null, nipWOknie = null;
            // The second opening only reads the fields and then cancels, so nothing is saved a
            // second time.
            Komunikaty.Odpowiadaj(() => WOknie<fFirma>(() => new fFirma().ShowDialog(), f =>
            {
                nazwaWOknie = f.txtNazwa.Text;
                nipWOknie = f.txtNip.Text;
                f.btAnuluj.PerformClick();
            }));
            Assert.Equal(nazwa, nazwaWOknie);
            Assert.Equal("Kraków", new cFirma().miejscowosc);
            Assert.Equal("7740001454", nipWOknie);
        });

        /// <summary>
        /// A wrong NIP, a wrong REGON or no name stops the save of company data with a warning.
        /// </summary>
        [Fact]
        public void DaneFirmyZBlednymNipRegonemLubBezNazwyNieSaZapisane() => Watek.Wykonaj(() =>
        {
            var okno = new fFirma();
            try
            {
                // Opening must raise no message box; the name shown now is kept to prove later
                // that nothing was saved.
                Assert.Empty(Komunikaty.Odpowiadaj(() => okno.Show()));
                string przed = okno.txtNazwa.Text;
                okno.txtNazwa.Text = Unikalna("Firma zła");
                var bledy = new List<string>();

                // A last digit of 5 instead of 4 breaks the NIP checksum.
                okno.txtNip.Text = "5260250275";
                bledy.AddRange(Komunikaty.Odpowiadaj(() => okno.btZapisz.PerformClick()));
                // The NIP is cleared so that the next attempt fails on REGON alone.
                okno.txtNip.Text = "";
                // Weights 8,9,2,3,4,5,6,7 give 192 for 12345678, and 192 mod 11 = 5, not the final
                // 0.
                okno.txtRegon.Text = "123456780";
                bledy.AddRange(Komunikaty.Odpowiadaj(() => okno.btZapisz.PerformClick()));
                okno.txtRegon.Text = "";
                // With both numbers empty, only the missing name is left to stop this save.
                okno.txtNazwa.Text = "";
                bledy.AddRange(Komunikaty.Odpowiadaj(() => okno.btZapisz.PerformClick()));

                // Each refused save must produce exactly one warning, in this order.
                Assert.Collection(bledy,
                    t => Assert.Contains("NIP jest niepoprawny", t),
                    t => Assert.Contains("REGON jest niepoprawny", t),
                    t => Assert.Contains("Podaj nazwe firmy", t));
                // The window stays open after every refused save.
                Assert.True(okno.Visible);
                Assert.Equal(przed, new cFirma().nazwa);
            }
            finally { okno.btAnuluj.PerformClick(); }
        });

        /// <summary>
        /// Operacje › Ustawienia: the window opens on the Programu page; the Dokumentów page saves
        /// its values to table parametry.
        /// </summary>
        [Fact]
        public void UstawieniaDokumentowZapisujaParametry() => Watek.Wykonaj(() =>
        {
            // The current pkwiuo value for user 0 is kept so that finally can restore it.
            string pkwiu = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
            var okno = new fUstawienia();
            try
            {
                Assert.Empty(Komunikaty.Odpowiadaj(() => okno.Show()));
                var panel = Pole<Panel>(okno, "Panel");
                var drzewo = Pole<TreeView>(okno, "Drzewo");
                // The window opens with a single page in Panel, the program settings page.
                Assert.IsType<fUstawieniaProgramy>(panel.Controls.Cast<Control>().Single());

                // Selecting the second child of the first node in code switches the page without
                // any message box.
                Assert.Empty(Komunikaty.Odpowiadaj(() => drzewo.SelectedNode = drzewo.Nodes[0].Nodes[1]));
                var strona = Assert.IsType<fUstawieniaDokumentow>(panel.Controls.Cast<Control>().Single());
                strona.txtPkwiu.Text = "PKWiU t1";
                // The page's private save button is reached through Pole.
                var teksty = Komunikaty.Odpowiadaj(() => Pole<Button>(strona, "btZapisz").PerformClick());

                Assert.Contains(teksty, t => t.Contains("Dane zostały zapisane"));
                Assert.Equal("PKWiU t1", BazaFixture.Wartosc("select opis from parametry where nazwa='pkwiuo' and uzytkownik=0"));
                // The in-memory parameters also return the new value.
                Assert.Equal("PKWiU t1", mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0));
            }
            finally
            {
                okno.Close();
                // An empty old value is restored as "Pkwiu", and Odswiez then reloads the
                // in-memory parameters.
                mDanePodstawowe.mParametry.Zapisz("pkwiuo", pkwiu == "" ? "Pkwiu" : pkwiu, 0);
                mDanePodstawowe.mParametry.Odswiez();
            }
        });

        /// <summary>
        /// Operacje › Ustawienia › Szablon: the page saves a template through cSzablon to table
        /// szablon and lists it.
        /// </summary>
        [Fact]
        public void SzablonZapisanyZUstawien() => Watek.Wykonaj(() =>
        {
            string nazwa = Unikalna("Szablon t1");
            var okno = new fUstawienia();
            try
            {
                Assert.Empty(Komunikaty.Odpowiadaj(() => okno.Show()));
                var panel = Pole<Panel>(okno, "Panel");
                var drzewo = Pole<TreeView>(okno, "Drzewo");
                // The Szablon node is found among the top-level nodes by its text; Single fails if
                // no node or several nodes match.
                Assert.Empty(Komunikaty.Odpowiadaj(() => drzewo.SelectedNode = drzewo.Nodes.Cast<TreeNode>().Single(n => n.Text == "Szablon")));
                var strona = Assert.IsType<fUstawieniaSzablon>(panel.Controls.Cast<Control>().Single());
                strona.txtNazwa.Text = nazwa;
                // Type 7 is the value the query below uses to find the template.
                strona.txtTyp.Text = "7";
                strona.txtTresc.Text = "Dziękujemy O'Neil";
                Assert.Contains(Komunikaty.Odpowiadaj(() => strona.btZapisz.PerformClick()), t => t.Contains("Dane zostały zapisane"));

                // The content, apostrophe included, must come back unchanged from table szablon.
                Assert.Equal("Dziękujemy O'Neil", BazaFixture.Wartosc("select tresc from szablon where typ=7 and nazwa='" + nazwa + "'"));
                var grid = Pole<DataGridView>(strona, "Grid");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["colNazwa"].Value?.ToString() == nazwa);
            }
            finally { okno.Close(); }
        });

        /// <summary>
        /// Printout labels: a language looks the word up in its table, writes jezyki/&lt;lang&gt;.xml on
        /// demand, and from then on answers from that file; bilingual codes and unknown words too.
        /// </summary>
        [Fact]
        public void TlumaczenieEtykietZapisujeSlownikJezykaWPliku() => Watek.Wykonaj(() =>
        {
            // Running Tlumacz under Odpowiadaj makes a message box fail the test instead of
            // blocking it.
            var bledy = Komunikaty.Odpowiadaj(() => Tlumacz());
            Assert.Empty(bledy);
        });

        static void Tlumacz()
        {
            string plik = mDanePodstawowe.SciezkaDoPlikow() + "/jezyki/de.xml";
            // The file is removed so that the look-up has to write it again.
            if (File.Exists(plik)) File.Delete(plik);
            // Slot 3 of lang_xml holds the German dictionary in this test. It is emptied here and
            // replaced with a fresh LangSettings("de") further down.
            mDanePodstawowe.lang_xml[3].Items.Clear();

            // Polish text is returned as it is.
            Assert.Equal("KOPIA", new Tlumaczenie { jezyk = "pl" }.tlumacz("KOPIA"));
            // A bilingual code gives the word in the first language, a slash, then the Polish
            // word.
            Assert.Equal("COPY / KOPIA", new Tlumaczenie { jezyk = "en-pl" }.tlumacz("KOPIA"));
            Assert.Equal("Januar", new Tlumaczenie { jezyk = "de" }.tlumacz("styczeń"));
            string nieznane = Unikalna("słowo");
            // A word with no entry is returned unchanged.
            Assert.Equal(nieznane, new Tlumaczenie { jezyk = "de" }.tlumacz(nieznane));

            // The file is there; what the user edits in it is what the next start prints.
            Assert.True(File.Exists(plik));
            var slownik = new LangSettings("de");
            // The file stores styczeń under the key t_styczen.
            Assert.Equal("Januar", slownik.CzyJest("t_styczen"));
            slownik.Zapisz("t_styczen", "Jänner");
            // SaveDOM writes the edited entry to the file.
            slownik.SaveDOM();
            try
            {
                // A fresh LangSettings reads the edited file, so the next translation returns the
                // new word.
                mDanePodstawowe.lang_xml[3] = new LangSettings("de");
                Assert.Equal("Jänner", new Tlumaczenie { jezyk = "de" }.tlumacz("styczeń"));
            }
            finally
            {
                // The edited file is deleted and slot 3 reloaded, so later tests do not get
                // Jänner.
                File.Delete(plik);
                mDanePodstawowe.lang_xml[3] = new LangSettings("de");
            }
        }
    }
}
