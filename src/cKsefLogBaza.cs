/*
 * Makes sure the ksef_log table has its five columns and two indexes, advancing the progress bar
 * once per column.
 */
using ZaldeVel.Class;

namespace ZaldeVel;

class cKSeFLogBaza : cKSeFLogPola
{
    /// <summary>
    /// Equals the number of Kolumna and progres.Step calls in StrukturaBazy.
    /// </summary>
    internal const int iloscPol = 5;


    internal static void StrukturaBazy(fProgresBar progres)
    {
        cCreateDB createDB = new();

        createDB.Kolumna("ksef_log", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("ksef_log", Pole_ID_DOK, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("ksef_log", Pole_SRODOWISKO, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        createDB.Kolumna("ksef_log", Pole_DATA, cCreateDB.TypZnaku.data);
        progres.Step();
        // opis is limited to 255 characters.
        createDB.Kolumna("ksef_log", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();

        createDB.Indeks("ksef_log", "ifir", Pole_FIRMA);
        createDB.Indeks("ksef_log", "iiddok", Pole_ID_DOK);
    }
}
