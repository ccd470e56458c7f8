/*
 * Declares the handlowiec table's columns and index, and updates older databases by filling in the
 * fir column.
 */
using System;


namespace ZaldeVel
{
    class cHandlowiecBaza : cHandlowiecPola
    {
        /// <summary>
        /// Equals the five columns declared in StrukturaBazy.
        /// </summary>
        internal const Int32 iloscPol = 5; // ilosc pol do skopiowania

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB nowabaza = new cCreateDB();

            // progres.Step follows each column, five steps in all, and the ifir index is created
            // after its fir column.
            nowabaza.Kolumna("handlowiec", cHandlowiecPola.Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("handlowiec", cHandlowiecPola.Pole_SKROT, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            nowabaza.Kolumna("handlowiec", cHandlowiecPola.Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            nowabaza.Kolumna("handlowiec", cHandlowiecPola.Pole_PROCENT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            nowabaza.Kolumna("handlowiec", cHandlowiecPola.Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            nowabaza.Indeks("handlowiec", "ifir", cHandlowiecPola.Pole_FIRMA);
        }


        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Runs only for older databases: version 5109 triggers the update, while 5110 and
            // above skip it.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            };
        }

        /// <summary>
        /// Try-catch bo na Mysql jeszcze nie ma tego pola. Od 1 stycznia 2016 glowna firma to ID=FirstID. Te w pole jst = 1  sa na wiele stanowisk
        /// </summary>
        static private void Aktualizacja5110()
        {
            cFirma F = new cFirma();

            try
            {
                F.pierwszyRekord();
            }
            catch { }
            // When czyPoczatek still reports true after the attempt to reach the first cFirma
            // record, no update is made.
            if (!F.czyPoczatek())
            {
                object[,] Ob ={
                                { cHandlowiecPola.Pole_FIRMA, F.id},
                               };
                // Only rows whose fir is null or 0 get the first firma's id, and rows already
                // assigned keep their value.
                string query = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("handlowiec", Ob, query);

            }

        }

    }
}
