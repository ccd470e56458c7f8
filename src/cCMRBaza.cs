/*
 * Builds the columns and indexes of the "cmr" table and brings older data up to date when the
 * schema version rises. StrukturaBazy uses one cCreateDB instance for every Kolumna and Indeks
 * call and advances the caller's progress bar after each column, but not after the indexes.
 * Aktualizacja takes the stored schema version and runs, in ascending order, each upgrade whose
 * threshold is above it. The upgrades fill missing type and company references in existing rows
 * through mDanePodstawowe.mDB.ZapiszDoBazy. Column names come from the Pole_ constants inherited
 * from cCMRPola.
 */
namespace ZaldeVel
{
    internal class cCMRBaza : cCMRPola
    {
        /// <summary>
        /// Used as the varchar length of Pole_MIEJSCE_21 and of the four street columns (ULICA_1,
        /// ULICA_2, ULICA_16, ULICA_17), so changing it resizes all five at once.
        /// </summary>
        internal const int iloscPol = 70;

        /// <summary>
        /// Adds 77 columns and steps the progress bar 77 times, one step right after each column,
        /// so adding or removing a column also changes how many steps the caller's bar receives.
        /// The seven indexes at the end add no steps. Sizes differ by group: names are 255, persons
        /// 150, phones 100, tax numbers 20 and amount fields 15 characters.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB utworzenie = new();

            // The company reference is an integer column, and Aktualizacja5110 fills it where it
            // is null or 0.
            utworzenie.Kolumna("cmr", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_TYP, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NAZWA_DOK, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();

            // Document number is stored as an integer, not as text.
            utworzenie.Kolumna("cmr", Pole_NUMER, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_WYST_21, cCreateDB.TypZnaku.data);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_MIEJSCE_21, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();

            // The sender (1), consignee (2), carrier (16) and successive carrier (17) blocks
            // repeat the same field set with the same lengths; only 16 and 17 add a registration
            // number column.
            utworzenie.Kolumna("cmr", Pole_NAZWA_1, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_ULICA_1, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KOD_1, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_MIASTO_1, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KRAJ_1, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_OSOBA_1, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_TEL_1, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NIP_1, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_NAZWA_2, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_ULICA_2, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KOD_2, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_MIASTO_2, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KRAJ_2, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_OSOBA_2, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_TEL_2, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NIP_2, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_MIEJSCOWOSC_3, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KRAJ_3, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_MIEJSCOWOSC_4, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KRAJ_4, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_DATA_4, cCreateDB.TypZnaku.data, 50);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_DOKUMENTY_5, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_KLASA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_LICZBA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_LITERA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_ADR, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();

            // The instruction, remarks and special agreement fields use memo, so they are not
            // bound by a varchar length.
            utworzenie.Kolumna("cmr", Pole_INSTRUKCJA_13, cCreateDB.TypZnaku.memo);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_POSTANOWIENIA_14, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // Stored as a byte column, unlike the neighbouring text fields.
            utworzenie.Kolumna("cmr", Pole_ZAPLACONE_14, cCreateDB.TypZnaku.bajt);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_ZAPLATA_15, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_NAZWA_16, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_ULICA_16, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KOD_16, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_MIASTO_16, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KRAJ_16, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_OSOBA_16, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_TEL_16, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NIP_16, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NRREJ_16, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_NAZWA_17, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_ULICA_17, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KOD_17, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_MIASTO_17, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KRAJ_17, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_OSOBA_17, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_TEL_17, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NIP_17, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NRREJ_17, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_UWAGI_18, cCreateDB.TypZnaku.memo);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_SPECJALNE_19, cCreateDB.TypZnaku.memo);
            progres.Step();

            // Amount fields are varchar(15) text rather than numeric types, and each side (NAD and
            // ODB) has its own 10-character currency column.
            utworzenie.Kolumna("cmr", Pole_PRZEWOZNE_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_BONIFIKATY_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_SALDO_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_DOPLATY_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KOSZTY_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_UBEZPIECZENIE_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_RAZEM_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_WALUTA_NAD_20, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();

            utworzenie.Kolumna("cmr", Pole_PRZEWOZNE_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_BONIFIKATY_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_SALDO_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_DOPLATY_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_KOSZTY_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_UBEZPIECZENIE_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_RAZEM_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_WALUTA_ODB_20, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();

            // The email, print and update timestamps use the czas type, while the issue date at
            // Pole_WYST_21 uses data.
            utworzenie.Kolumna("cmr", Pole_DATAEMAIL, cCreateDB.TypZnaku.czas);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_DATADRUK, cCreateDB.TypZnaku.czas);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_NOTATKA, cCreateDB.TypZnaku.memo);
            progres.Step();
            utworzenie.Kolumna("cmr", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas);
            progres.Step();

            // Indexes cover the company reference, both tax number columns and four name columns;
            // they are created after all columns, so each indexed column already exists.
            utworzenie.Indeks("cmr", "ifir", Pole_FIRMA);
            utworzenie.Indeks("cmr", "inip1", Pole_NIP_1);
            utworzenie.Indeks("cmr", "inip2", Pole_NIP_2);
            utworzenie.Indeks("cmr", "inazwa_2", Pole_NAZWA_2);
            utworzenie.Indeks("cmr", "inazwa_1", Pole_NAZWA_1);
            utworzenie.Indeks("cmr", "inazwa", Pole_NAZWA);
            utworzenie.Indeks("cmr", "inazwa_16", Pole_NAZWA_16);
        }

        /// <summary>
        /// The two checks are separate ifs rather than else-if, so a database below 5008 gets both
        /// upgrades in order. For example, version 5000 runs Aktualizacja5008 and then
        /// Aktualizacja5110, version 5008 runs only the second, and 5110 or higher runs neither.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5008)
            {
                Aktualizacja5008();
            }

            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja5008()
        {
            // The "CMR" document type record supplies the id that is written into rows that have
            // no valid type.
            cTypDok typ = new("CMR");

            // Each row of the array pairs a column name with the value to store.
            object[,] dane =
            {
                        { Pole_TYP, typ.id }
            };
            // Only rows whose type is below 1 are selected, so rows that already have a positive
            // type id keep it.
            string warunek = $" {Pole_TYP}<1";

            mDanePodstawowe.mDB.ZapiszDoBazy("cmr", dane, warunek);
        }

        private static void Aktualizacja5110()
        {
            // The first company record becomes the owner of every cmr row that has no company.
            cFirma firma = new();

            // Any exception from pierwszyRekord is swallowed so the upgrade does not stop here;
            // the czyPoczatek check below then decides whether anything is written.
            try
            {
                firma.pierwszyRekord();
            }
            catch { }

            // If czyPoczatek returns true, nothing is written and rows without a company stay as
            // they are.
            if (!firma.czyPoczatek())
            {
                object[,] dane2 =
                                {
                        { Pole_FIRMA, firma.id }
                };
                // Both tests are needed because in SQL a NULL value never matches "= 0", so "= 0"
                // alone would skip rows where the column was never set.
                string warunek2 = $"{Pole_FIRMA} is null or {Pole_FIRMA} = 0 ";

                // Rows that already hold a non-zero company id are not changed.
                mDanePodstawowe.mDB.ZapiszDoBazy("cmr", dane2, warunek2);
            }
        }
    }
}
