/*
 * Creates and upgrades the schema of the KSeF session table. StrukturaBazy adds each column with
 * one progress step and then adds the indexes. Aktualizacja runs the versioned migrations, and
 * each migration copies data into the new column before removing the column it replaces.
 */
namespace ZaldeVel
{
    class cKSeFBaza : cKSeFPola
    {
        /// <summary>
        /// Equals the number of progres.Step calls in StrukturaBazy, which is eleven, one per
        /// column. Adding a column means changing both.
        /// </summary>
        internal const int iloscPol = 11;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB create = new cCreateDB();
            create.Kolumna(Nazwa_Tabela, Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_UZYTKOWNIK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_TOKEN_SESJA_old, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_REFERENCE_NUMBER, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_UPO_REFERENCE_NUMBER, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_DATA_WAZNOSCI, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_UPO, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_DATA_OTWARCIA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, Pole_ZAMKNIETY, cCreateDB.TypZnaku.bajt, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, "statuscode", cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna(Nazwa_Tabela, "statusdescription", cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            // These indexes cover the columns that the cKSeF queries filter on: user, closed flag,
            // status code, UPO reference number and company. Creating them adds no progress steps.
            create.Indeks(Nazwa_Tabela, "iuzytkownik_id", Pole_UZYTKOWNIK_ID);
            create.Indeks(Nazwa_Tabela, "izamkniety", Pole_ZAMKNIETY);
            create.Indeks(Nazwa_Tabela, "iprocesigcode", Pole_STATUS_CODE);
            create.Indeks(Nazwa_Tabela, "iuporeferencenumber", Pole_UPO_REFERENCE_NUMBER);
            create.Indeks(Nazwa_Tabela, "ifir", Pole_FIRMA);



        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Each threshold is tested separately and in ascending order. A database at version
            // 5000 therefore runs 5026, 5110 and 6980 in turn, while one at 5110 runs only 6980
            // because 5110 < 5110 is false.
            if (aktualnaWersjaBazy < 5026)
            {
                Aktualizacja5026();
            }
            if (aktualnaWersjaBazy < 5110) { Aktualizacja5110(); }
            if (aktualnaWersjaBazy < 6980) { Aktualizacja6980(); }
        }

        private static void Aktualizacja6980()
        {
            //usuwamy niepotrzchebne teraz pole processingcode

            if (mDanePodstawowe.mDB.CzyJestPole(Nazwa_Tabela, Pole_STATUS_CODE_old))
            {
                // The old column's values are copied before its index and column are dropped,
                // because dropping first would lose them. The CzyJestPole check makes a second run
                // do nothing.
                mDanePodstawowe.mDB.querySql($"update {Nazwa_Tabela} set  {Pole_STATUS_CODE} = {Pole_STATUS_CODE_old} ");

                cCreateDB create = new cCreateDB();
                create.UsunIndeks(Nazwa_Tabela, $"i{Pole_STATUS_CODE_old}");
                create.UsunKolumne(Nazwa_Tabela, Pole_STATUS_CODE_old);
            }
        }

        private static void Aktualizacja5110()
        {
            // Any exception from pierwszyRekord is ignored so the upgrade carries on. Rows are
            // written only when czyPoczatek then returns false.
            cFirma firma = new cFirma();
            try
            {
                firma.pierwszyRekord();
            }
            catch { }
            if (!firma.czyPoczatek())
            {
                object[,] dane ={
                  { Pole_FIRMA, firma.id }
    };
                // Gives firma.id to every row whose fir column is null or 0.
                string where = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy(Nazwa_Tabela, dane, where);   // aktualizuje baze danych zapisujac
            }
        }

        private static void Aktualizacja5026()
        {
            //nazwa pola "urzytkownik_id" zmieniamy na "uzytkownik_id"
            if (mDanePodstawowe.mDB.CzyJestPole(Nazwa_Tabela, Pole_UZYTKOWNIK_ID_old))
            {
                // Follows the same copy-then-drop order as Aktualizacja6980, moving the old user
                // id column's values into Pole_UZYTKOWNIK_ID before removing its index and column.
                mDanePodstawowe.mDB.querySql($"update {Nazwa_Tabela} set  {Pole_UZYTKOWNIK_ID} = {Pole_UZYTKOWNIK_ID_old} ");

                cCreateDB create = new cCreateDB();
                create.UsunIndeks(Nazwa_Tabela, $"i{Pole_UZYTKOWNIK_ID_old}");
                create.UsunKolumne(Nazwa_Tabela, Pole_UZYTKOWNIK_ID_old);
            }
        }
    }
}
