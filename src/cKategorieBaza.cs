/*
 * Creates the kategorie table column by column, with a progress step for each and an index on
 * firm, and upgrades older databases. Aktualizacja first adds a fixed starting category when the
 * stored version is nonzero and below 1286. It then gives rows without a firm the first firm's id
 * when the version is below 5110.
 */
namespace ZaldeVel
{
    class cKategorieBaza : cKategoriePola
    {
        //Ilość pól w tabeli
        internal const int iloscPol = 9;

        //--------------------------------------------
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB _stworzDB = new cCreateDB();

            _stworzDB.Kolumna("kategorie", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_IDK, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_USUN, cCreateDB.TypZnaku.taknie);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_NAZWAFULL, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_PRZESUN, cCreateDB.TypZnaku.taknie);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_BROOT, cCreateDB.TypZnaku.taknie);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_SORT, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            _stworzDB.Kolumna("kategorie", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas);
            progres.Step();

            _stworzDB.Indeks("kategorie", "ifir", Pole_FIRMA);
        }

        //----------------------------------Aktualizacje
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Version 0 skips the starting category but still gets the firm fill-in. Version 1200
            // runs both steps, in this order, and 5110 runs neither.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1286)
                Aktualizacja1286();
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }


        //--------------------------------------------
        private static void Aktualizacja1286()
        {
            // Inserts one row with idk -1, usun, przesun and broot set to 1, sort 0 and fir 1;
            // each (true ? 1 : 0) gives 1. Because fir is already 1, the 5110 step that follows
            // leaves this row's firm alone.
            mDanePodstawowe.mDB.querySql("Insert into kategorie (idk,usun,przesun,nazwa,nazwafull,broot,sort,fir) values (" +
                                                        "-1" + "," +
                                                        (true ? 1 : 0).ToString() + "," +
                                                        (true ? 1 : 0).ToString() + "," + "'Wszystko'" + "," + "'Wszystko'" + "," +
                                                        (true ? 1 : 0).ToString() + "," +
                                                        0.ToString() + "," +
                                                        1.ToString() +
                                                        ")");
        }

        //--------------------------------------------
        private static void Aktualizacja5110()
        {
            cFirma _Firma = new cFirma();

            try
            {
                // Any exception is swallowed, and the check below decides whether to update.
                _Firma.pierwszyRekord();
            }
            catch { };

            if (_Firma.czyPoczatek() == false)
            {
                object[,] _tablica =
                {
                    {Pole_FIRMA, _Firma.id}
                };

                // Rows without a firm, null or 0, take the first firm's id.
                string _where = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("kategorie", _tablica, _where);
            }
        }
    }
}
