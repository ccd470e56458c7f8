namespace ZaldeVel
{
    /// <summary>
    /// Schema and upgrade steps for the bialalista table.
    /// </summary>
    internal class cBialaListaBaza
    {
        internal const int iloscPol = 6;

        /// <summary>
        /// struktura tabeli BIALALISTA
        /// </summary>
        /// <param name="progres">status bar</param>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            var baza = new cCreateDB();
            baza.Kolumna("bialalista", cBialaListaPola.Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Kolumna("bialalista", cBialaListaPola.Pole_KLIENT_ID, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Kolumna("bialalista", cBialaListaPola.Pole_IDENTYFIKATOR, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            baza.Kolumna("bialalista", cBialaListaPola.Pole_NUMER, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            baza.Kolumna("bialalista", cBialaListaPola.Pole_POZYTYWNY, cCreateDB.TypZnaku.taknie);
            progres.Step();
            baza.Kolumna("bialalista", cBialaListaPola.Pole_DATA, cCreateDB.TypZnaku.czas);
            progres.Step();
            baza.Indeks("bialalista", "iklient", cBialaListaPola.Pole_KLIENT_ID);
        }

        /// <summary>
        /// aktualizacja do wersji; the table has no upgrade steps yet
        /// </summary>
        /// <param name="aktualnaWersjaBazy">wersja</param>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
        }
    }
}
