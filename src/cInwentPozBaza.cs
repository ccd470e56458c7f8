/*
 * Builds and upgrades the inwent_poz table. StrukturaBazy adds each column and then three indexes
 * through cCreateDB, advancing the given progress bar once per column. Aktualizacja runs the
 * upgrades that the stored schema version number has not yet reached.
 */
namespace ZaldeVel
{
    class cInwentPozBaza : cInwentPozPola
    {
        //Ilość pól w tabeli
        internal const int iloscPol = 11;

        //--------------------------------------------
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB _stworzDB = new cCreateDB();

            _stworzDB.Kolumna("inwent_poz", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_INWENT_ID, cCreateDB.TypZnaku.calkowity);//dokument
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_IDTOW, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_INDEKS, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_JM, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_EAN, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();

            _stworzDB.Kolumna("inwent_poz", Pole_STAN, cCreateDB.TypZnaku.waluta);
            progres.Step();

            _stworzDB.Kolumna("inwent_poz", Pole_ILOSC, cCreateDB.TypZnaku.waluta);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_CENA, cCreateDB.TypZnaku.waluta);
            progres.Step();
            _stworzDB.Kolumna("inwent_poz", Pole_WARTOSC, cCreateDB.TypZnaku.waluta);
            progres.Step();

            // Indexes cover the document link, product id and firm, and advance no progress step.
            _stworzDB.Indeks("inwent_poz", "iinwent_id", Pole_INWENT_ID);
            _stworzDB.Indeks("inwent_poz", "iidtow", Pole_IDTOW);
            _stworzDB.Indeks("inwent_poz", "ifir", Pole_FIRMA);
        }

        //----------------------------------Aktualizacje
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Any stored version below 5110, 0 included, runs the firm fill-in; 5110 or above runs
            // nothing.
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }


        //--------------------------------------------
        private static void Aktualizacja5110()
        {
            cFirma _Firma = new cFirma();

            // An exception while loading the first firm is swallowed, which leaves the check below
            // to decide whether any update happens.
            try
            {
                _Firma.pierwszyRekord();
            }
            catch { };

            if (_Firma.czyPoczatek() == false)
            {
                object[,] _tablica =
                {
                    {Pole_FIRMA, _Firma.id}
                };

                // Rows with no firm, null or 0, get the id of the first firm read; rows that
                // already carry a firm are left alone.
                string _where = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("inwent_poz", _tablica, _where);
            }
        }
    }
}
