namespace ZaldeVel
{
    /// <summary>
    /// Schema and upgrade steps for the banki table of the firm's bank accounts.
    /// </summary>
    internal class cBankiBaza
    {
        internal const int iloscPol = 6;

        /// <summary>
        /// struktura tabeli BANKI
        /// </summary>
        /// <param name="progres">status bar</param>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            var baza = new cCreateDB();
            baza.Kolumna("banki", cBankiPola.Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            baza.Kolumna("banki", cBankiPola.Pole_NAZWA, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            baza.Kolumna("banki", cBankiPola.Pole_ADRES, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            baza.Kolumna("banki", cBankiPola.Pole_NR, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            baza.Kolumna("banki", cBankiPola.Pole_SWIFT, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            baza.Kolumna("banki", cBankiPola.Pole_DOMYSLNY, cCreateDB.TypZnaku.taknie);
            progres.Step();
            baza.Indeks("banki", "ifir", cBankiPola.Pole_FIRMA);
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
