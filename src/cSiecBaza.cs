/*
 * Creates the three siec columns: fir, nazwa as varchar(255) and nazwa2 as memo. It steps the
 * progress bar after each, then indexes fir.
 */
namespace ZaldeVel
{
    internal class cSiecBaza : cSiecPola
    {
        /// <summary>
        /// Equals the three Kolumna/Step pairs.
        /// </summary>
        internal const int iloscPol = 3;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB createDB = new cCreateDB();

            createDB.Kolumna("siec", "fir", cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna("siec", "nazwa", cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("siec", "nazwa2", cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            // indeks
            createDB.Indeks("siec", "ifir", "fir");
        }
    }
}
