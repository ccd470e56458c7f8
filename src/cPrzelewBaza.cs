/*
 * Creates the przelew table's columns and company index, and upgrades older databases.
 * StrukturaBazy adds columns one by one and advances the progress bar after each, so iloscPol has
 * to equal the number of Step calls. Aktualizacja runs migrations only for database versions below
 * a threshold. The 5110 migration assigns rows without a company to the company that cFirma reads
 * first.
 */
namespace ZaldeVel
{
    internal class cPrzelewBaza : cPrzelewPola
    {
        /// <summary>
        /// Matches the 21 Kolumna/Step pairs in StrukturaBazy; change both together when a column
        /// is added or removed.
        /// </summary>
        internal const int iloscPol = 21;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB createDB = new cCreateDB();

            // kwota is created as waluta, data as data and aktualizacja as czas. Text widths here
            // bound the values written by cPrzelew.
            createDB.Kolumna(Pole_PRZELEW, Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_RACHUNEK, cCreateDB.TypZnaku.varchar, 60);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_KWOTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            // The table gets an integer column that has the same name as the table.
            createDB.Kolumna(Pole_PRZELEW, Pole_PRZELEW, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_ZLECENIODAWCA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_RACHUNEK_ZLECENIODAWCY, cCreateDB.TypZnaku.varchar, 60);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_TYTULEM, cCreateDB.TypZnaku.varchar, 60);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_PESEL, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_NR_DOWODU, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_NIP2, cCreateDB.TypZnaku.varchar, 3);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_IDENTYFIKATOR, cCreateDB.TypZnaku.varchar, 1);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_UZUPELNIENIE, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_ROK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_OKRES, cCreateDB.TypZnaku.varchar, 8);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_SYMBOL, cCreateDB.TypZnaku.varchar, 7);
            progres.Step();
            createDB.Kolumna(Pole_PRZELEW, Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // indeks
            createDB.Indeks(Pole_PRZELEW, "ifir", Pole_FIRMA);
        }

        /// <summary>
        /// Version check: for example, 5100 runs the 5110 migration, while 5110 or higher skips it,
        /// so the migration runs once per upgrade.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                // Exceptions from reading the first company are swallowed; whether any update
                // happens then rests on czyPoczatek alone.
                firma.pierwszyRekord();
            }
            catch { }

            // The update runs only when czyPoczatek returns false.
            if (!(firma.czyPoczatek()))
            {
                object[,] dane = new object[,] { { cPrzelewPola.Pole_FIRMA, firma.id } };
                // Only rows with fir null or 0 are changed, so rows that already have a company
                // keep it and rerunning does not reassign them.
                string wh = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy(cPrzelewPola.Pole_PRZELEW, dane, wh);
            }                           
        }
    }
}
