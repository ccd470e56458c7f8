/*
 * Imports contractors from a CSV file when the import button is pressed. The file is read as
 * UTF-8, and each data line after the header is split by fImportTowary.PodzielLinie. Its columns 1
 * to 42 are mapped by fixed position onto a fresh cKontrahent. Each row ends up added, updated or
 * counted as skipped, and the three totals are shown in the label and a message box. An exception
 * stops the loop with an error message, and any rows saved before it stay saved.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Towary;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Import kontrahentów z pliku, który zapisuje cKontrahentEksport.Export (UTF-8, pola
    /// rozdzielone ";", teksty w cudzysłowach, "~~" zamiast końca wiersza, wiersz 0 to nagłówek).
    /// Kontrahent o istniejącym kodzie jest pomijany albo, gdy zaznaczono, aktualizowany.
    /// </summary>
    internal partial class fImportKontrahenci : Form
    {
        private static string nazwaFormy = "ImpKon";

        /// <summary>
        /// Columns missing from a short row read as "" instead of throwing, so a row of 10 fields
        /// still imports with every later field empty.
        /// </summary>
        private static string Pole(string[] pola, int nr)
        {
            return nr < pola.Length ? pola[nr] : "";
        }

        /// <summary>
        /// Id kraju ze słownika krajów (subtyp 6); 0 gdy nazwy nie ma.
        /// </summary>
        private static int IdKraju(string kraj)
        {
            // An empty country name skips the dictionary lookup and yields 0.
            if (kraj == "")
                return 0;
            cSlownik slownik = new cSlownik(cSlownikPola.TYP_KRAJ);
            slownik.nazwa = kraj;
            slownik.subTyp = 6;
            return slownik.CzyJestPoTypie();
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
            // Also catches an empty path, since File.Exists is false for it.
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
                for (int n = 1; n < linie.Length; n++)
                {
                    // Blank or whitespace-only lines are ignored and not counted as skipped.
                    if (linie[n].Trim() == "")
                        continue;
                    string[] p = fImportTowary.PodzielLinie(linie[n]);
                    // Only the name is trimmed; the code and every other field are stored as read.
                    string nazwa = Pole(p, 2).Trim();
                    if (nazwa == "")
                    {
                        pominiete++;
                        continue;
                    }

                    // A new object per row keeps values from one row out of the next.
                    cKontrahent kontrahent = new cKontrahent();
                    string kod = Pole(p, 1);
                    int id = 0;
                    // A row with an empty code is never matched, so it is always added, even when
                    // the same row repeats.
                    if (kod != "" && kontrahent.CzyJestKod(kod))
                    {
                        if (!cbAktualizuj.Checked)
                        {
                            pominiete++;
                            continue;
                        }
                        // Pola, których plik nie ma, zostają jak w bazie.
                        id = kontrahent.id;
                        kontrahent.osobaFizyczna = kontrahent.osobaFizyczna;
                        kontrahent.handlowiec = kontrahent.handlowiec;
                    }

                    kontrahent.indeks = kod;
                    kontrahent.nazwa = nazwa;
                    kontrahent.ulica = Pole(p, 3);
                    kontrahent.nrDomu = Pole(p, 4);
                    kontrahent.nrLokalu = Pole(p, 5);
                    kontrahent.KodPocztowy = Pole(p, 6);
                    kontrahent.miejscowosc = Pole(p, 7);
                    kontrahent.kraj = Pole(p, 8);
                    // An unknown or empty country name stores the text with id 0.
                    kontrahent.kraj_id = IdKraju(Pole(p, 8));
                    kontrahent.nipPrefixUE = Pole(p, 9);
                    kontrahent.nip = Pole(p, 10);
                    kontrahent.krs = Pole(p, 11);
                    kontrahent.regon = Pole(p, 12);
                    kontrahent.pesel = Pole(p, 13);
                    kontrahent.nrDowodu = Pole(p, 14);
                    kontrahent.osoba = Pole(p, 15);
                    kontrahent.email = Pole(p, 16);
                    kontrahent.tel = Pole(p, 17);
                    kontrahent.kontakt = Pole(p, 18);
                    kontrahent.GLN = Pole(p, 19);
                    kontrahent.odbiorca = Pole(p, 20);
                    kontrahent.odbiorca2 = Pole(p, 21);
                    kontrahent.ulicaOdbiorca = Pole(p, 22);
                    kontrahent.nrDomuOdbiorca = Pole(p, 23);
                    kontrahent.nrLokaluOdbiorca = Pole(p, 24);
                    kontrahent.kodPocztowyOdbiorca = Pole(p, 25);
                    kontrahent.miejscowoscOdbiorca = Pole(p, 26);
                    kontrahent.krajOdbiorca = Pole(p, 27);
                    kontrahent.krajOdbiorcaId = IdKraju(Pole(p, 27));
                    kontrahent.nipOdbiorcy = Pole(p, 28);
                    kontrahent.regonOdbiorcy = Pole(p, 29);
                    // Only the exact lowercase "tak" gives true; any other text, including "TAK",
                    // gives false.
                    kontrahent.jst = Pole(p, 30) == "tak";
                    kontrahent.GLNOdbiorca = Pole(p, 31);
                    kontrahent.opis = Pole(p, 32);
                    kontrahent.bank = Pole(p, 33);
                    kontrahent.nrKonta = Pole(p, 34);
                    kontrahent.typ_odbiorca = Pole(p, 35) == "tak";
                    kontrahent.typ_dostawca = Pole(p, 36) == "tak";
                    kontrahent.notatka = Pole(p, 37);
                    kontrahent.domyslnyTermin = Pole(p, 38);
                    kontrahent.domyslnyIdBanku = Pole(p, 39);
                    kontrahent.rabat = fImportTowary.Liczba(Pole(p, 40));
                    kontrahent.jpk_tp = fImportTowary.Logiczna(Pole(p, 41));
                    kontrahent.cennik = Pole(p, 42);

                    // Rows matched by code are updated in place; all others are inserted as new
                    // contractors.
                    if (id > 0)
                    {
                        kontrahent.Zapisz(id);
                        zmienione++;
                    }
                    else
                    {
                        kontrahent.Dodaj();
                        dodane++;
                    }
                }
                // For example, three new rows, one update and two skips show "Dodano: 3,
                // zaktualizowano: 1, pominięto: 2".
                lblWynik.Text = "Dodano: " + dodane + ", zaktualizowano: " + zmienione + ", pominięto: " + pominiete;
                cFunkcje.OknoWiadomosciInformacyjne("Import kontrahentów wykonany. " + lblWynik.Text);
            }
            catch (Exception ex)
            {
                // The label keeps its previous text here, so the partial counts are not shown.
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać importu kontrahentów. " + ex.Message);
            }
            // Runs after both success and failure, so the button always comes back.
            Cursor.Current = Cursors.Default;
            btImportuj.Enabled = true;
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fImportKontrahenci_Load(object sender, EventArgs e)
        {
            // Restores the saved window position under "ImpKon"; FormClosed stores it.
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.OdczytaniePozycji();
        }

        private void fImportKontrahenci_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.ZapiszPozycji();
        }
    }
}
