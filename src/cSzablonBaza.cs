/*
 * Creates the szablon table's five columns and its fir index, and brings existing rows up to
 * version 5110. StrukturaBazy advances the progress bar once per column. Aktualizacja runs the
 * 5110 step for any stored version below 5110, including 0; that step gives templates without a
 * company the first company's id.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Does not inherit cSzablonPola, so every column name is qualified with that class.
    /// </summary>
    internal class cSzablonBaza
    {
        // SPIS WERSJI:
        // 5110

        // TABELA Szablon
        //---------------------------------------
        //              struktura pol
        //---------------------------------------       
        internal const int iloscPol = 5;

        /// <summary>
        /// struktura tabeli SZABLON  
        /// </summary>
        /// <param name="progres">status bar</param>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            var baza = new cCreateDB();
            baza.Kolumna("szablon", cSzablonPola.Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Kolumna("szablon", cSzablonPola.Pole_NAZWA, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            // tresc is a memo column with no length; nazwa above is capped at 100.
            baza.Kolumna("szablon", cSzablonPola.Pole_TRESC, cCreateDB.TypZnaku.memo);
            progres.Step();
            baza.Kolumna("szablon", cSzablonPola.Pole_TYP, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Kolumna("szablon", cSzablonPola.Pole_STATUS, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Indeks("szablon", "ifir", cSzablonPola.Pole_FIRMA);
        }

        /// <summary>
        /// aktualizacja do wersji 
        /// </summary>
        /// <param name="aktualnaWersjaBazy">wersja</param>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }

        }

        /// <summary>
        /// aktualizacja do wersji  "5110"
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();

            // An exception from pierwszyRekord is caught and ignored, and the czyPoczatek check
            // below decides whether anything is written.
            try { firma.pierwszyRekord(); }
            catch
            { }

            if (!firma.czyPoczatek())
            {
                // Rows whose fir is null or 0 get the first company's id.
                object[,] parametry = { { cSzablonPola.Pole_FIRMA, firma.id } };
                string waruneki = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("szablon", parametry, waruneki);
            }
        }
    }
}
