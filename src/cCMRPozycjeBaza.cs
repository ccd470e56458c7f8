/*
 * Creates the cmr_poz columns and indexes. For databases older than 5110, it also fills a missing
 * fir with the first firm's id.
 */
namespace ZaldeVel
{
    /// <summary>
    /// definicja bazy dla pozycji w  dokumencie cmr - list przewozowy
    /// </summary>
    class cCMRPozycjeBaza : cCMRPozycjePola
    {
        internal const int iloscPol = 9;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB bazy = new cCreateDB();

            // Each column call is followed by one progres.Step, so the bar moves once per column.
            bazy.Kolumna("cmr_poz", Pole_FIRMA,        cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_CMR_ID,       cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_NAZWA,        cCreateDB.TypZnaku.varchar, 255); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_ILOSC,        cCreateDB.TypZnaku.varchar, 15); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_OPAKOWANIE,   cCreateDB.TypZnaku.varchar, 15); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_RODZAJ,       cCreateDB.TypZnaku.varchar, 15); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_NUMER_STAT,   cCreateDB.TypZnaku.varchar, 15); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_WAGA,         cCreateDB.TypZnaku.varchar, 15); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_OBJETOSC,     cCreateDB.TypZnaku.varchar, 15); progres.Step();
            bazy.Kolumna("cmr_poz", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0); progres.Step();

            // Indexes on cmr_id and fir support the lookups and deletes by cmr_id.
            bazy.Indeks("cmr_poz", "icmr_id", Pole_CMR_ID);
            bazy.Indeks("cmr_poz", "ifir", Pole_FIRMA);
        }    // struktura bazy

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // This step runs only below its version number, so a database at 5110 or later skips
            // it.
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }


        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();

            // A failure to read the first firm is swallowed. The czyPoczatek check below then
            // decides whether the update runs.
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }

            if (!firma.czyPoczatek())    // nie moze byc za pierwszym odpaleniem programu
            {
                object[,] dane =
                {
                    {Pole_FIRMA, firma.id}
                };

                // Passed as the condition, so only rows whose fir is null or 0 receive the firm
                // id.
                string mozliweNieustalone = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("cmr_poz", dane, mozliweNieustalone);
            }
        }
    }    // class
}    // ns
