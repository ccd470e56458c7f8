/*
 * Builds and upgrades the nota table. StrukturaBazy makes sure each column and three indexes
 * exist, stepping the progress bar once per column. Aktualizacja picks data fixes by the stored
 * database version: one turns null country ids into 0, and the other assigns rows without a firm
 * to a firm.
 */
using ZaldeVel.Class;

namespace ZaldeVel;

class cNotaBaza : cNotaPola
{
    /// <summary>
    /// Used here as the character length of the nazwa column.
    /// </summary>
    internal const int iloscPol = 35;


    internal static void StrukturaBazy(fProgresBar progres)
    {
        cCreateDB createDB = new();

        createDB.Kolumna("nota", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("nota", Pole_NAZWA, cCreateDB.TypZnaku.varchar, iloscPol);
        progres.Step();
        createDB.Kolumna("nota", Pole_NR, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("nota", Pole_TYP, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("nota", Pole_NABYWCA, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        createDB.Kolumna("nota", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70);
        progres.Step();
        createDB.Kolumna("nota", Pole_NRDOMU, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        createDB.Kolumna("nota", Pole_NRLOKALU, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        createDB.Kolumna("nota", Pole_KOD, cCreateDB.TypZnaku.varchar, 10);
        progres.Step();
        createDB.Kolumna("nota", Pole_MIASTO, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        createDB.Kolumna("nota", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("nota", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        createDB.Kolumna("nota", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        createDB.Kolumna("nota", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11);
        progres.Step();
        createDB.Kolumna("nota", Pole_NRDOWODU, cCreateDB.TypZnaku.varchar, 11);
        progres.Step();
        createDB.Kolumna("nota", Pole_SPRZEDAWCA, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        createDB.Kolumna("nota", Pole_ULICAS, cCreateDB.TypZnaku.varchar, 70);
        progres.Step();
        createDB.Kolumna("nota", Pole_NRDOMUS, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        createDB.Kolumna("nota", Pole_NRLOKALUS, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        createDB.Kolumna("nota", Pole_KODS, cCreateDB.TypZnaku.varchar, 10);
        progres.Step();
        createDB.Kolumna("nota", Pole_MIASTOS, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        createDB.Kolumna("nota", Pole_KRAJS_ID, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("nota", Pole_KRAJS, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        createDB.Kolumna("nota", Pole_NIPS, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        createDB.Kolumna("nota", Pole_MIEJSCE, cCreateDB.TypZnaku.varchar, 70);
        progres.Step();
        createDB.Kolumna("nota", Pole_DATA, cCreateDB.TypZnaku.data);
        progres.Step();
        createDB.Kolumna("nota", Pole_NUMER, cCreateDB.TypZnaku.varchar, 70);
        progres.Step();
        createDB.Kolumna("nota", Pole_SPRZEDAZ, cCreateDB.TypZnaku.data);
        progres.Step();
        createDB.Kolumna("nota", Pole_WYSTAWIENIE, cCreateDB.TypZnaku.data);
        progres.Step();
        // Both content columns use the memo type instead of a sized varchar.
        createDB.Kolumna("nota", Pole_TRESC_K, cCreateDB.TypZnaku.memo);
        progres.Step();
        createDB.Kolumna("nota", Pole_TRESC_P, cCreateDB.TypZnaku.memo);
        progres.Step();
        // aktualizacja uses the czas type, unlike the three data columns above.
        createDB.Kolumna("nota", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas);
        progres.Step();

        createDB.Indeks("nota", "ifir", Pole_FIRMA);
        createDB.Indeks("nota", "inazwa", Pole_NAZWA);
        createDB.Indeks("nota", "inr", Pole_NR);
    }

    internal static void Aktualizacja(int aktualnaWersjaBazy)
    {
        // Version 0 skips the null-id fix but still runs 5110. For example, 4000 runs both steps,
        // 4327 runs only 5110, and 5110 or higher runs neither.
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327)
        {
            Aktualizacja4327();
        }

        if (aktualnaWersjaBazy < 5110)
        {
            Aktualizacja5110();
        }
    }

    private static void Aktualizacja4327()
    {
        string sql;

        // Nulls in both country id columns become 0; rows that already hold a value are not
        // touched.
        sql =
            "update nota " +
            " set kraj_id=0 " +
            " where kraj_id is null ";
        mDanePodstawowe.mDB.querySql(sql);

        sql =
            "update nota " +
            " set krajs_id=0 " +
            " where krajs_id is null ";
        mDanePodstawowe.mDB.querySql(sql);


    }

    private static void Aktualizacja5110()
    {
        cFirma firmaDB = new();


        // A failure to move to the first firm record is swallowed, and czyPoczatek below decides
        // what happens next.
        try
        {
            firmaDB.pierwszyRekord();
        }
        catch
        {

        }
        // The update runs only when czyPoczatek is false. It writes the positioned firm's id into
        // every nota row whose fir is null or 0, so rows already tied to a firm keep theirs.
        if (!firmaDB.czyPoczatek())
        {
            object[,] tabNazwaPole =
           {
                    {Pole_FIRMA, firmaDB.id}
                   };

               string warunek = $"{Pole_FIRMA} is null or {Pole_FIRMA} = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("nota", tabNazwaPole, warunek);


        }
    }
}
