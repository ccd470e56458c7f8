/*
 * Builds the paliwo table's columns with one progress step each, then its two indexes. It also
 * applies the single versioned upgrade, which fills in a missing company.
 */
using System;
namespace ZaldeVel
{
    class cKosztyEksploatacyjneBaza : cKosztyEksploatacyjnePola
    {
        /// <summary>
        /// Matches the seven progres.Step calls in StrukturaBazy, one per column.
        /// </summary>
        internal const int iloscPol = 7;

        internal static void StrukturaBazy(fProgresBar progres)
        {            
            cCreateDB create = new cCreateDB();
            create.Kolumna("paliwo", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("paliwo", Pole_ID_SAM, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();            
            create.Kolumna("paliwo", Pole_NR_FAKT, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            create.Kolumna("paliwo", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            create.Kolumna("paliwo", Pole_CENA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("paliwo", Pole_DATA_ZAK, cCreateDB.TypZnaku.data, 0);
            progres.Step();                       
            create.Kolumna("paliwo", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            
            create.Indeks("paliwo", "ifir", Pole_FIRMA);
            create.Indeks("paliwo", "iidsam", Pole_ID_SAM);

        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Only databases below version 5110 are upgraded. A database at 5110 or higher runs
            // nothing here.
            if (aktualnaWersjaBazy < 5110) { Aktualizacja5110(); }


        }
         
        private static void Aktualizacja5110()
        {
             // Any failure in pierwszyRekord is ignored. When czyPoczatek then returns false,
             // firma.id is written to every paliwo row whose fir column, the name held by
             // Pole_FIRMA, is null or 0.
             cFirma firma = new cFirma();
            try
            {
                firma.pierwszyRekord();
            } catch (Exception )
            { }
            if (!firma.czyPoczatek())
            {
                object[,] dane ={
                  { Pole_FIRMA, firma.id }
    };
                string where = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("paliwo", dane, where);   // aktualizuje baze danych zapisujac
            }
        }
    }

}
