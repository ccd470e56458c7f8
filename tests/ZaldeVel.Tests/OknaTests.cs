/*
 * Opens and closes each non-abstract Form subclass of the program's assembly and gathers every
 * failure into one assertion at the end. Before the loop it inserts one document per listed type
 * and one row per listed table, all named with a random marker. Constructors that take document
 * ids get real ones, and lists get rows to draw; the finally block deletes these rows by that
 * marker. While each form loads, a UI timer closes modal dialogs, Application.ThreadException
 * catches exceptions from its event handlers, and Komunikaty.Odpowiadaj records its message boxes,
 * each labelled with the form under test. A second test checks that the value box without minus
 * refuses a negative paste and clears a typed negative when left.
 */
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Handlowcy;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Przelewy;
using ZaldeVel.Slowniki;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so this class and the sales tests
    /// take turns on the shared database.
    /// </summary>
    [Collection("Baza")]
    public class OknaTests
    {
        // Forms that can't be opened on their own under Mono, and why.
        static readonly Dictionary<string, string> Pominiete = new Dictionary<string, string>
        {
            ["ZaldeVel.MDIGlowna"] = "the main window: holds WPF fields (fFlashWPF), its type can't load under Mono",
            ["ZaldeVel.Class.WpfChildForm"] = "hosts a WPF element passed to it by its callers",
            ["CheckedComboBox+Dropdown"] = "the drop-down part of the CheckedComboBox control, made by the control",
        };

        // Forms whose callers don't use the parameterless constructor, made as the callers make them:
        // the document windows on documents of the types they are for; the lists of one buyer's or
        // salesman's documents on an id with none.
        static Dictionary<Type, Func<Form>[]> Tworzenie(int zal, int zam, int fz) => new Dictionary<Type, Func<Form>[]>
        {
            [typeof(fListaPrzelwow)] = new Func<Form>[] { () => new fListaPrzelwow(1), () => new fListaPrzelwow(2), () => new fListaPrzelwow(3) },
            [typeof(fSlownik)] = new[] { 0, 2, 4, 5, 6 }.Select(t => (Func<Form>)(() => new fSlownik { Typ = t })).ToArray(),
            [typeof(fListaDokumentowHandlowcow)] = new Func<Form>[] { () => new fListaDokumentowHandlowcow(0) },
            [typeof(fDokHand)] = new Func<Form>[] { () => new fDokHand(0) },
            [typeof(fListKontrahentSprzedaz)] = new Func<Form>[] { () => new fListKontrahentSprzedaz(0) },
            [typeof(fListKontrahentZakup)] = new Func<Form>[] { () => new fListKontrahentZakup(0) },
            [typeof(fRozlicz)] = new Func<Form>[] { () => new fRozlicz(zal, 0), () => new fRozlicz(fz, 1) },
            [typeof(fZaliczka)] = new Func<Form>[] { () => new fZaliczka(zal, 1), () => new fZaliczka(zam) },
            [typeof(fZaliczkaKorekta)] = new Func<Form>[] { () => new fZaliczkaKorekta(zal, 0) },
        };

        // One row in each table a list shows, so that the lists draw rows as well.
        static readonly string Znak = "OKNA/" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// One dok row is inserted per code. The ZAL, ZAM and FZ ids feed Tworzenie; the rest give
        /// the document lists rows to draw.
        /// </summary>
        static readonly string[] Dokumenty = { "ZAL", "ZAM", "FZ", "FV", "OFE", "WZ", "CMR", "PWYT", "NOT" };

        /// <summary>
        /// Each tuple is inserted with "nazwa" and the marker put in front of it, which is what the
        /// cleanup's "where nazwa =" matches. The values are spliced into the SQL as written.
        /// </summary>
        static readonly (string tabela, string kolumny, string wartosci)[] Wiersze =
        {
            ("klienci", "indeks, status", "'" + Znak + "', 0"), ("towar", "indeks", "'" + Znak + "'"),
            ("cmr", "typ, wyst_21", "(select id from typdok where skrot='CMR'), curdate()"), ("nota", "wystawienie", "curdate()"), ("samochod", "nrrej", "'OKN1'"),
            ("handlowiec", "skrot", "'OKN'"), ("przelew", "typ, data", "1, curdate()"),
        };

        /// <summary>
        /// The id is read as max(id) right after the insert, so it is the new row only while
        /// nothing else inserts into that table in between.
        /// </summary>
        static int Wiersz(string tabela, string kolumny, string wartosci)
        {
            BazaFixture.Wartosc("insert into " + tabela + " (" + kolumny + ") values (" + wartosci + ")");
            return Convert.ToInt32(BazaFixture.Wartosc("select max(id) from " + tabela));
        }

        /// <summary>
        /// The row gets the marker followed by "/" and the code, so the cleanup's "like marker%"
        /// finds it. Its type id is looked up from the code through cTypDok.
        /// </summary>
        static int NowyDokument(string skrot) =>
            Wiersz("dok", "nazwa, typ, nr, wyst, termin, nazwak", "'" + Znak + "/" + skrot + "', " + new cTypDok(skrot).id + ", 1, curdate(), curdate(), '" + Znak + "'");

        // Forms for a new item open the goods list to pick from as they load.
        static readonly string[] Wybor = { "fDodajAsortyment", "fDodajAsortymentPotwierdzenieWywozu", "fDodajTowar", "fDodajTowar_marza", "fDodajTowar_waluta", "fDodajTowarNr" };

        /// <summary>
        /// Starts at the direct base type, so typeof(Form) itself gives false and only subclasses
        /// count.
        /// </summary>
        static bool JestFormatka(Type typ)
        {
            for (var t = typ.BaseType; t != null; t = t.BaseType)
                if (t == typeof(Form)) return true;
            return false;
        }

        [Fact]
        public void KazdeOknoOtwieraSieIZamyka() => Watek.Wykonaj(() =>
        {
            Type[] typy;
            // Types that fail to load make GetTypes throw; the exception's Types array holds null
            // in their place, and the rest are kept.
            try { typy = typeof(mDanePodstawowe).Assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { typy = e.Types.Where(t => t != null).ToArray(); }

            // NowyDokument is the value selector, so each code maps to the id of its own inserted
            // row.
            var dok = Dokumenty.ToDictionary(d => d, NowyDokument);
            foreach (var (tabela, kolumny, wartosci) in Wiersze)
                Wiersz(tabela, "nazwa, " + kolumny, "'" + Znak + "', " + wartosci);
            // Built only after the inserts, because its lambdas capture these ids.
            var tworzenie = Tworzenie(dok["ZAL"], dok["ZAM"], dok["FZ"]);
            var bledy = new List<string>();
            string biezace = null;
            Type biezacyTyp = null;
            // Exceptions raised in a form's event handlers during DoEvents reach this event
            // instead of the test, so they are logged under the current form's label.
            ThreadExceptionEventHandler bladOkna = (s, e) => bledy.Add(biezace + ": " + e.Exception);
            // A dialog that a window opens while it loads is closed; unless it's the goods list to
            // pick from, it is a failure.
            var zegar = new System.Windows.Forms.Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // The tick still runs while a form sits in a ShowDialog loop, because that loop
                // pumps the UI thread's messages. Message boxes are left to Komunikaty. The list
                // is a snapshot because Close changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList())
                {
                    // biezacyTyp is set before each form is created, so this check is made against
                    // the form under test.
                    if (!(f is Towary.fListaTowarow && Wybor.Contains(biezacyTyp.Name)))
                        bledy.Add(biezace + ": opened dialog " + f.GetType().FullName);
                    f.Close();
                }
            };
            Application.ThreadException += bladOkna;
            zegar.Start();
            try
            {
                // Sorting by full name keeps the order of forms, and so of reported failures, the
                // same from run to run.
                foreach (var typ in typy.Where(t => !t.IsAbstract && JestFormatka(t) && !Pominiete.ContainsKey(t.FullName)).OrderBy(t => t.FullName))
                {
                    // Passing true lets CreateInstance use a non-public parameterless constructor.
                    // A type with none throws, and the catch below records it.
                    var sposoby = tworzenie.TryGetValue(typ, out var f) ? f : new Func<Form>[] { () => (Form)Activator.CreateInstance(typ, true) };
                    for (int i = 0; i < sposoby.Length; i++)
                    {
                        biezacyTyp = typ;
                        // The "#n" suffix is added only when a type has several ways to build it;
                        // for example, fSlownik#3 is the one with Typ 4.
                        biezace = typ.Name + (sposoby.Length > 1 ? "#" + (i + 1) : "");
                        Form okno = null;
                        try
                        {
                            // Every message box shown while the form is built, shown and pumped by
                            // DoEvents counts as a failure. DoEvents lets the load handlers run
                            // before closing.
                            foreach (var t in Komunikaty.Odpowiadaj(() =>
                            {
                                // okno is assigned inside the lambda, so the finally block can
                                // still dispose the form if Show throws.
                                okno = sposoby[i]();
                                okno.Show();
                                Application.DoEvents();
                            }))
                                bledy.Add(biezace + ": message box: " + t);
                            // Closing may ask whether to drop unsaved data.
                            Komunikaty.Odpowiadaj(() => { okno.Close(); Application.DoEvents(); }, DialogResult.Yes);
                        }
                        catch (Exception e) { bledy.Add(biezace + ": " + (e is System.Reflection.TargetInvocationException ? e.InnerException : e)); }
                        finally { okno?.Dispose(); }
                    }
                }
            }
            finally
            {
                // The handler and the timer are removed before cleanup so they can't act during
                // later tests; the rows are deleted even when the loop throws.
                Application.ThreadException -= bladOkna;
                zegar.Dispose();
                BazaFixture.Wartosc("delete from dok where nazwa like '" + Znak + "%'");
                foreach (var w in Wiersze) BazaFixture.Wartosc("delete from " + w.tabela + " where nazwa = '" + Znak + "'");
            }

            // One assertion after all forms, so a single run lists every form that failed rather
            // than stopping at the first.
            Assert.True(bledy.Count == 0, bledy.Count + " failures:\n" + string.Join("\n\n", bledy));
        });

        // The value box without minus, seeing what a paste (WM_PASTE) passes on to the default handling.
        sealed class PoleBezMinusa : TextBoxWartoscBezMinus
        {
            /// <summary>
            /// Set only when a paste reaches the default handling, that is, when the box let it
            /// through.
            /// </summary>
            internal bool Wklejone;
            protected override void DefWndProc(ref Message m) { if (m.Msg == 0x302) Wklejone = true; base.DefWndProc(ref m); }
            /// <summary>
            /// Resets the flag, then sends the paste message straight to WndProc, so the box's own
            /// handling runs before DefWndProc can see it.
            /// </summary>
            internal void Wklej(string tekst) { Clipboard.SetText(tekst); Wklejone = false; var m = Message.Create(Handle, 0x302, IntPtr.Zero, IntPtr.Zero); WndProc(ref m); }
            /// <summary>
            /// Calls OnLeave directly, because the box never actually loses focus in this test.
            /// </summary>
            internal void Opusc() => OnLeave(EventArgs.Empty);
        }

        [Fact]
        public void PoleWartosciBezMinusaNiePrzyjmujeUjemnejZeSchowka() => Watek.Wykonaj(() =>
        {
            using (var okno = new Form())
            {
                var pole = new PoleBezMinusa();
                okno.Controls.Add(pole);
                okno.Show();
                // Caret at the start, where a pasted minus sign would make the value negative.
                pole.SelectionStart = 0;
                pole.Wklej("5");
                Assert.True(pole.Wklejone);
                pole.Wklej("-5");
                // The negative paste must be stopped before it reaches the default handling.
                Assert.False(pole.Wklejone);
                // Pasted into the edit box itself (Ctrl+V goes to it), the negative is gone when the box is left.
                pole.Text = "-5";
                pole.Opusc();
                // Left with a negative value, the box falls back to "0".
                Assert.Equal("0", pole.Text);
            }
        });
    }
}
