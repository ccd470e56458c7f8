/*
 * Inserts one white-list check result for the current firm from the values set through
 * cBialaListaPola, storing pozytywny as 1 or 0 and keeping the new row's id in mId_insert.
 */
namespace ZaldeVel
{
    /// <summary>
    /// metody do tabeli bialalista
    /// </summary>
    internal class cBialaLista : cBialaListaPola
    {
        public void Dodaj()
        {
            object[,] parametry =
            {
                { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                { Pole_KLIENT_ID, _klient_id },
                { Pole_IDENTYFIKATOR, _identyfikator },
                { Pole_NUMER, _numer },
                { Pole_POZYTYWNY, _pozytywny ? 1 : 0 },
                { Pole_DATA, _data }
            };
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("bialalista", parametry);
        }
    }
}
