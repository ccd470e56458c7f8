/*
 * Creates the parametry table's columns and indexes and applies its version upgrades.
 * StrukturaBazy advances the progress bar once per column, four steps in all, matching iloscPol.
 * Aktualizacja picks the upgrades to run from the database version it is given.
 */
namespace ZaldeVel
{
    internal class cParametryBaza : cParametryPola
    {
        internal const int iloscPol = 4;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB nowabaza = new cCreateDB();

            nowabaza.Kolumna("parametry", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("parametry", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            nowabaza.Kolumna("parametry", Pole_UZYTKOWNIK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("parametry", Pole_OPIS, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            nowabaza.Indeks("parametry", "inazwa", Pole_NAZWA);
            nowabaza.Indeks("parametry", "iuzytkownik", Pole_UZYTKOWNIK);
            nowabaza.Indeks("parametry", "ifir", Pole_FIRMA);
        }
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Only the upper bound is checked, so a version of 0 also runs this upgrade.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        /// <summary>
        /// Any exception from pierwszyRekord is swallowed. When czyPoczatek then reports false,
        /// every row whose fir is null or 0 is given the id of the cFirma record the cursor is on.
        /// </summary>
        static void Aktualizacja5110()
        {
            cFirma mFirmy = new cFirma();
            try { mFirmy.pierwszyRekord(); }
            catch { }
            if (!mFirmy.czyPoczatek())
            {
                object[,] tablicaPol =
                                {
                                    { Pole_FIRMA, mFirmy.id }
                                };
                string warunek = Pole_FIRMA + " is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("parametry", tablicaPol, warunek);
            }

        }
    }
}
