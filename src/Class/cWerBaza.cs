
/*
 * Defines the "wer" table as a single varchar(255) column named by Pole_NAZWA, then advances the
 * given progress bar by exactly one step.
 */
namespace ZaldeVel.Class
{
    class cWerBaza : cWerPola
    {
        internal const int iloscPol = 1;


        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB CreateTable = new cCreateDB();

            CreateTable.Kolumna("wer", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
        }
    }
}
