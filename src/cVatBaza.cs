/*
 * Builds the vat table's columns and indexes through cCreateDB and upgrades old rows.
 * StrukturaBazy adds each column in turn and advances the progress bar once per column.
 * Aktualizacja uses the stored database version to decide whether the one-off fill of the fir
 * column must run.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Klasa zawiera definicję tabeli VAT
    /// </summary>
    class cVatBaza : cVatPola
    {
        /// <summary>
        /// Equals the eleven columns StrukturaBazy adds, each followed by one progres.Step(), so
        /// the two must change together.
        /// </summary>
        internal const int iloscPol = 11;
        /// <summary>
        /// Metoda tworzy tabelę VAT dla MySQL lub sqlite.
        /// </summary>
        /// <param name="progres"></param>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zmienicDB = new cCreateDB();


            zmienicDB.Kolumna(Pole_VAT, Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_IDDOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_VATW, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_VATNAZWA, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_NETTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_VAT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_BRUTTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_BRUTTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_NETTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_VAT_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zmienicDB.Kolumna(Pole_VAT, Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The two indexes are added without a progress step, so they are not counted in
            // iloscPol.
            zmienicDB.Indeks(Pole_VAT, "iiddok", Pole_IDDOK);
            zmienicDB.Indeks(Pole_VAT, "ifir", Pole_FIRMA);
        }
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Only databases older than 5110 get this update: version 5100 runs it, while 5110 and
            // later skip it.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }
        /// <summary>
        /// Metoda wypelnia pole tabeli fir w tabeli VAT.
        /// W starszych wersjach tao pole mogło byc puste
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            // Any exception from pierwszyRekord is swallowed, and czyPoczatek() then decides
            // whether a cFirma record is available.
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {

            }           
            if (!firma.czyPoczatek())
            {                
                // The value is the id of the first cFirma record, and the condition limits the
                // write to vat rows whose fir is null or 0, so rows that already have a fir keep
                // it.
                object[,] par = new object[1, 2] { { Pole_FIRMA, firma.id} };
                string warunek = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy(Pole_VAT,
                    par, warunek);
            }            
        }

    }
}
