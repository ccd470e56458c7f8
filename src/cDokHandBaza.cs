/*
 * Creates and migrates the dokhand table. StrukturaBazy adds each column through cCreateDB and
 * advances the progress bar once per column, then adds three indexes. Aktualizacja runs the data
 * migration needed by a database older than a given version.
 */
namespace ZaldeVel
{
    class cDokHandBaza : cDokHandPola
    {
        /// <summary>
        /// This equals the number of progres.Step calls in StrukturaBazy: ten, one per column. Keep
        /// the two in line when a column is added.
        /// </summary>
        internal const int iloscPol = 10;

        #region Programy


        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB createDB = new cCreateDB();

            createDB.Kolumna("dokhand", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_ID_DOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_ID_HAND, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();           
         

            createDB.Kolumna("dokhand", Pole_PROCENT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_DATA_SP, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_DATA_ZP, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_DATA_ROZ, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_WARTOSC, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_KOSZT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            createDB.Kolumna("dokhand", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();


            // Creating an index does not advance the progress bar, so indexes are not counted in
            // iloscPol.
            createDB.Indeks("dokhand", "ifir", Pole_FIRMA);
            createDB.Indeks("dokhand", "iiddok", Pole_ID_DOK);
            createDB.Indeks("dokhand", "iidhand", Pole_ID_HAND);
        }


        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // For example, a database at version 5100 runs the migration, while one at 5110 or
            // later skips it.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        /// <summary>
        /// Konwersja porpzedniej wersji bazy 5110 do obecnej
        /// </summary>
        private static void Aktualizacja5110()
        {
            // 1. Ustawienie firmy
            cFirma firma = new cFirma();
            // Any exception from reading the first firm is swallowed, so the migration goes on to
            // the czyPoczatek check instead of failing.
            try
            {
                firma.pierwszyRekord();
            }
            catch { }
            if (!firma.czyPoczatek())
            {
                object[,] dane = {{Pole_FIRMA, firma.id}};
                // Only rows with no firm set, meaning null or 0, receive the firm's id. Rows that
                // already have a firm keep it.
                string warunek = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("dokhand", dane, warunek);
            }
        }
        #endregion
    }
}
