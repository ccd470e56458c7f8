/*
 * Imports goods from a semicolon-separated export file chosen in the dialog. PodzielLinie splits
 * each line after the header, and Pole, Liczba and Logiczna read the columns by position. A row is
 * skipped, updated through Zapisz or added through Dodaj, depending on whether its code exists and
 * whether updating is ticked. The counts are shown at the end, and ObslugaFormy restores and saves
 * the window position under nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Import towarów z pliku, który zapisuje cGoogsIE.Export (UTF-8, pola rozdzielone ";",
    /// teksty w cudzysłowach, "~~" zamiast końca wiersza, pierwszy wiersz to nagłówek).
    /// Towar o istniejącym kodzie jest pomijany albo, gdy zaznaczono, aktualizowany.
    /// </summary>
    internal partial class fImportTowary : Form
    {
        /// <summary>
        /// This is the key for ObslugaFormy; load and close must use the same key so the saved
        /// position is found again.
        /// </summary>
        private static string nazwaFormy = "ImpTow";

        /// <summary>
        /// Dzieli wiersz eksportu na pola. Pole zaczynające się cudzysłowem trwa do cudzysłowu
        /// stojącego przed ";" lub końcem wiersza, więc ";" i cudzysłowy w środku tekstu zostają.
        /// </summary>
        internal static string[] PodzielLinie(string linia)
        {
            List<string> pola = new List<string>();
            int i = 0;
            // The <= lets a line ending in ; yield an empty last field: a;b; gives a, b and an
            // empty string, a;b gives two fields, and an empty line gives one empty field.
            while (i <= linia.Length)
            {
                string pole;
                if (i < linia.Length && linia[i] == '"')
                {
                    // The field ends at the first quote followed by ;, so for "x;y";5 the field is
                    // x;y and parsing resumes at 5.
                    int koniec = linia.IndexOf("\";", i + 1, StringComparison.Ordinal);
                    if (koniec < 0)
                    {
                        // For a quoted last field, a closing quote at the line end is dropped
                        // unless it is the opening one. So "abc" gives abc, a lone quote gives an
                        // empty field and an unclosed "ab gives ab; setting i past the end then
                        // stops the loop.
                        koniec = linia.EndsWith("\"") && linia.Length - 1 > i ? linia.Length - 1 : linia.Length;
                        pole = linia.Substring(i + 1, Math.Max(0, koniec - i - 1));
                        i = linia.Length + 1;
                    }
                    else
                    {
                        pole = linia.Substring(i + 1, koniec - i - 1);
                        i = koniec + 2;
                    }
                }
                else
                {
                    int koniec = linia.IndexOf(';', i);
                    if (koniec < 0) koniec = linia.Length;
                    pole = linia.Substring(i, koniec - i);
                    i = koniec + 1;
                }
                pola.Add(pole.Replace("~~", "\r\n"));
            }
            return pola.ToArray();
        }

        /// <summary>
        /// Both . and , become mDanePodstawowe.Przecinek before TryParse in the current culture;
        /// text that does not parse, the empty string included, gives 0.
        /// </summary>
        internal static decimal Liczba(string tekst)
        {
            decimal wynik;
            decimal.TryParse(tekst.Trim().Replace(".", mDanePodstawowe.Przecinek).Replace(",", mDanePodstawowe.Przecinek), out wynik);
            return wynik;
        }

        /// <summary>
        /// The text is trimmed and lower-cased, so TAK and True count; anything else, empty text
        /// included, is false.
        /// </summary>
        internal static bool Logiczna(string tekst)
        {
            tekst = tekst.Trim().ToLower();
            return tekst == "1" || tekst == "true" || tekst == "tak";
        }

        /// <summary>
        /// A short line yields empty strings for missing columns instead of throwing, and Liczba
        /// turns these into 0 and Logiczna into false.
        /// </summary>
        private static string Pole(string[] pola, int nr)
        {
            return nr < pola.Length ? pola[nr] : "";
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog okno = new OpenFileDialog())
            {
                okno.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie pliki (*.*)|*.*";
                if (okno.ShowDialog(this) == DialogResult.OK)
                    txtPlik.Text = okno.FileName;
            }
        }

        private void btImportuj_Click(object sender, EventArgs e)
        {
            // File.Exists is false for an empty path too, so a file that was never chosen is
            // caught here.
            if (!File.Exists(txtPlik.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz plik do importu.");
                return;
            }
            btImportuj.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            int dodane = 0, zmienione = 0, pominiete = 0;
            try
            {
                string[] linie = File.ReadAllLines(txtPlik.Text, Encoding.UTF8);
                // Wiersz 0 to nagłówek: id;kod;nazwa;pkwiu;ean;jm;vat;netto a;brutto a;...;notatka
                for (int n = 1; n < linie.Length; n++)
                {
                    if (linie[n].Trim() == "")
                        continue;
                    string[] p = PodzielLinie(linie[n]);
                    string nazwa = Pole(p, 2).Trim();
                    if (nazwa == "")
                    {
                        pominiete++;
                        continue;
                    }

                    cTowary towar = new cTowary();
                    string kod = Pole(p, 1);
                    int id = 0;
                    // An empty code always adds a new item; a matching code is skipped unless
                    // updating is ticked.
                    if (kod != "" && towar.CzyJestPoKodzie(kod))
                    {
                        if (!cbAktualizuj.Checked)
                        {
                            pominiete++;
                            continue;
                        }
                        id = towar.id;
                        // Reloading by id fills the object with the stored record before the file
                        // overwrites some of its fields.
                        towar.CzyJestPoId(id);
                        // Pola, których plik nie zmienia, zostają jak w bazie.
                        towar.stan_old = towar.stan;
                    }

                    cSlownik vat = new cSlownik(cSlownikPola.TYP_VAT);
                    vat.CzyJestPoKodziITypie(Pole(p, 6), 0);
                    int idVat = vat.id;

                    towar.nazwa = nazwa;
                    towar.indeks = kod;
                    towar.pkwiu = Pole(p, 3);
                    towar.ean = Pole(p, 4);
                    towar.jm = Pole(p, 5);
                    towar.vat = idVat;
                    towar.cena = Liczba(Pole(p, 7));
                    towar.cenaBrutto = Liczba(Pole(p, 8));
                    towar.cena2 = Liczba(Pole(p, 9));
                    towar.cenaBrutto2 = Liczba(Pole(p, 10));
                    towar.cena3 = Liczba(Pole(p, 11));
                    towar.cenaBrutto3 = Liczba(Pole(p, 12));
                    towar.cena4 = Liczba(Pole(p, 13));
                    towar.cenaBrutto4 = Liczba(Pole(p, 14));
                    towar.stan = Liczba(Pole(p, 16));
                    towar.kosztowy = Logiczna(Pole(p, 17));
                    towar.PolowaVat = Logiczna(Pole(p, 18));
                    // Unlike Logiczna, only the exact text tak marks a service; Tak or 1 gives a
                    // goods item.
                    towar.rodzaj = Pole(p, 19) == "tak" ? cTowaryPola.Rodza_USLUGA : cTowaryPola.Rodza_TOWAR;
                    towar.gw = Pole(p, 20);
                    // The decimal is cast to int, which drops any fraction: 5.7 gives 5.
                    towar.gtu = (int)Liczba(Pole(p, 21));
                    towar.podzielnaPlatnosc = Logiczna(Pole(p, 22));
                    towar.notatka = Pole(p, 23);

                    // id is above 0 only when the code matched and updating was ticked.
                    if (id > 0)
                    {
                        towar.Zapisz(id);
                        zmienione++;
                    }
                    else
                    {
                        towar.Dodaj();
                        dodane++;
                    }
                }
                lblWynik.Text = "Dodano: " + dodane + ", zaktualizowano: " + zmienione + ", pominięto: " + pominiete;
                cFunkcje.OknoWiadomosciInformacyjne("Import towarów wykonany. " + lblWynik.Text);
            }
            catch (Exception ex)
            {
                // An exception stops the loop at the failing row; earlier rows were already passed
                // to Zapisz or Dodaj, and the summary label keeps its old text.
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać importu towarów. " + ex.Message);
            }
            // This runs after both outcomes, so the button and the cursor are always restored.
            Cursor.Current = Cursors.Default;
            btImportuj.Enabled = true;
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fImportTowary_Load(object sender, EventArgs e)
        {
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.OdczytaniePozycji();
        }

        private void fImportTowary_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.ZapiszPozycji();
        }
    }
}
