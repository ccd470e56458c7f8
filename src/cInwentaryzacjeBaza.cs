/*
 * Creates the inwent table with one progress step per column and indexes on date and firm. It also
 * upgrades older databases by giving header rows without a firm the first firm's id.
 */
namespace ZaldeVel
{
    class cInwentaryzacjeBaza : cInwentaryzacjePola
    {
        //Ilość pól w tabeli
        internal const int iloscPol = 6;

        //--------------------------------------------
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB _stworzDB = new cCreateDB();

            _stworzDB.Kolumna("inwent", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            _stworzDB.Kolumna("inwent", Pole_DATA, cCreateDB.TypZnaku.data);
            progres.Step();
            _stworzDB.Kolumna("inwent", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            _stworzDB.Kolumna("inwent", Pole_ZATWIERDZONY, cCreateDB.TypZnaku.bajt);
            progres.Step();
            _stworzDB.Kolumna("inwent", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            _stworzDB.Kolumna("inwent", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas);
            progres.Step();

            _stworzDB.Indeks("inwent", "idata", Pole_DATA);
            _stworzDB.Indeks("inwent", "ifir", Pole_FIRMA);
        }

        //----------------------------------Aktualizacje
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Below 5110, including 0, the firm fill-in runs, which is the same threshold as for
            // inwent_poz.
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }


        //--------------------------------------------
        private static void Aktualizacja5110()
        {
            cFirma _Firma = new cFirma();

            try
            {
                // A failure here is ignored, and only the check below decides whether rows are
                // updated.
                _Firma.pierwszyRekord();
            }
            catch { };

            if (_Firma.czyPoczatek() == false)
            {
                object[,] _tablica =
                {
                    {Pole_FIRMA, _Firma.id}
                };

                // Only rows whose fir is null or 0 get the first firm's id.
                string _where = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("inwent", _tablica, _where);
            }
        }
    }
}
