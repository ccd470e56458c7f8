/*
 * Creates the samochod table and upgrades it. StrukturaBazy adds nine columns and steps the
 * progress bar after each, so iloscPol is 9 to match; the only index is on fir. Aktualizacja5110
 * gives rows without a firm (fir null or 0) the id of the cFirma record the cursor is on.
 */
namespace ZaldeVel
{
    internal class cPojazdBaza : cPojazdPola
    {
        internal const int iloscPol = 9;
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB nowabaza = new cCreateDB();

            nowabaza.Kolumna("samochod", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_NRREJ, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_POJEMNOSC, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            // cena is created with the currency type and is read back as decimal by
            // cPojazdPola.wartosc.
            nowabaza.Kolumna("samochod", Pole_CENA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_WLASCICIEL, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_MARKA, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            nowabaza.Kolumna("samochod", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            nowabaza.Indeks("samochod", "ifir", Pole_FIRMA);
        }
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Only the upper bound is checked, so a version of 0 also runs the 5110 upgrade.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        static void Aktualizacja5110()
        {
            cFirma mFirmy = new cFirma();
            // Errors from pierwszyRekord are ignored, and the update then runs only when
            // czyPoczatek reports false.
            try { mFirmy.pierwszyRekord(); }
            catch { }
            if (!mFirmy.czyPoczatek())
            {
                object[,] tablicaPol =
                                {
                                    { Pole_FIRMA, mFirmy.id }
                                };
                string warunek = Pole_FIRMA + " is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("samochod", tablicaPol, warunek);
            }

        }

    }
}
