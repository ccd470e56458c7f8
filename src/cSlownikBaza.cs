/*
 * Defines the slownik table's columns and indexes, and updates existing rows when the stored
 * database version is older than a given step. StrukturaBazy adds nine columns and three indexes
 * through cCreateDB and advances the progress bar once per column. Aktualizacja compares the
 * stored version against 1402, 5000 and 5110 and runs each matching step in ascending order. The
 * first two steps are skipped for version 0, but the 5110 step is not. The steps write either
 * through mDanePodstawowe.mDB directly or through the cSlownik and cFirma record classes.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Inherits the Pole_ column-name constants from cSlownikPola, which is why they appear here
    /// unqualified.
    /// </summary>
    internal class cSlownikBaza : cSlownikPola
    {
        // SPIS WERSJI:
        // 1402, 5000, 5110

        // TABELA SLOWNIK
        //---------------------------------------
        //              struktura pol
        //---------------------------------------       
        internal const int iloscPol = 9;

        /// <summary>
        /// struktura tabeli SLOWNIK 
        /// </summary>
        /// <param name="progres">status bar</param>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            // Each of the nine columns is followed by one progres.Step(), which matches iloscPol =
            // 9; the index calls at the end don't advance the bar.
            var baza = new cCreateDB();
            baza.Kolumna("slownik", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Kolumna("slownik", Pole_SUBTYP, cCreateDB.TypZnaku.bajt);
            progres.Step();
            baza.Kolumna("slownik", Pole_KRAJUE, cCreateDB.TypZnaku.bajt);
            progres.Step();
            baza.Kolumna("slownik", Pole_DOMYSLNY, cCreateDB.TypZnaku.bajt);
            progres.Step();
            // kod is capped at 15 characters and nazwa, next, at 200.
            baza.Kolumna("slownik", Pole_KOD, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            baza.Kolumna("slownik", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            baza.Kolumna("slownik", Pole_WARTOSC, cCreateDB.TypZnaku.waluta);
            progres.Step();
            baza.Kolumna("slownik", Pole_CZYUSUNAC, cCreateDB.TypZnaku.bajt);
            progres.Step();
            baza.Kolumna("slownik", Pole_KASA, cCreateDB.TypZnaku.bajt);
            progres.Step();
            // Indexes on subtyp, domyslny and fir, the columns the lookups and updates filter on.
            baza.Indeks("slownik", "isubtyp", Pole_SUBTYP);
            baza.Indeks("slownik", "idomyslny", Pole_DOMYSLNY);
            baza.Indeks("slownik", "ifir", Pole_FIRMA);
        }

        /// <summary>
        /// aktualizacja do wersji 
        /// </summary>
        /// <param name="aktualnaWersjaBazy">wersja</param>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Worked cases: version 1300 runs 1402, 5000 and 5110 in that order; version 4000 runs
            // 5000 and 5110; version 0 runs only 5110.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1402)
            {
                Aktualizacja1402();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5000)
            {
                Aktualizacja5000();
            }

            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
            
           
        }
        
        /// <summary>
        /// aktualizacja do wersji  "1402"
        /// </summary>
        private static void Aktualizacja1402()
        {
            // Once CzyJestPoTypie has run for the payment-form type, domyslny reads Pole_DOMYSLNY
            // from the record sJpk's data set is positioned on.
            cSlownik sJpk = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);
            sJpk.CzyJestPoTypie();
            if (sJpk.domyslny == 0)
            {
                // When that value is 0, every slownik row whose kod matches 'prz7' gets domyslny =
                // 1; the condition does not also filter on type.
                object[,] parametry = { { Pole_DOMYSLNY, 1 } };
                string warunek = "kod like 'prz7' ";
                mDanePodstawowe.mDB.ZapiszDoBazy("slownik", parametry, warunek);
            }

            
        }

        /// <summary>
        /// aktualizacja do wersji  "5000"
        /// </summary>
        private static void Aktualizacja5000()
        {
            // wprowadzenie zl jako złoty polski - jeżeli nie ma
            cSlownik slownik = new cSlownik(cSlownikPola.TYP_WALUTA);
            // These setters fill only the pending _ fields that Dodaj writes; the matching getters
            // read the loaded record instead.
            slownik.kod = "PLN";
            slownik.nazwa = "Polski złoty";
            slownik.subTyp = 4;
            slownik.czyUsunac = 0;
            slownik.domyslny = 0;
            // Dodaj runs only when CzyJestPoTypie returns a value below 1.
            if (slownik.CzyJestPoTypie() < 1)
            {
                slownik.Dodaj();
            }
          
        }

        /// <summary>
        /// aktualizacja do wersji  "5110"
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            
            // Any exception from pierwszyRekord is swallowed, and the czyPoczatek check below then
            // decides whether the update runs.
            try { firma.pierwszyRekord(); }
            catch
            { }

            if (!firma.czyPoczatek())
            {
                // Every slownik row whose fir is null or 0 gets the first company's id; rows that
                // already carry a company id are left unchanged.
                object[,] parametry = { { Pole_FIRMA, firma.id } };
                string waruneki = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("slownik", parametry, waruneki);
            }
        }
    }
}
