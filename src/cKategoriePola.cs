/*
 * Defines the kategorie column names that cKategorieBaza uses when creating and upgrading the
 * table. The class holds no backing fields or properties.
 */
using ZaldeVel;

namespace ZaldeVel
{
    class cKategoriePola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_IDK = "idk";
        internal const string Pole_USUN = "usun";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWAFULL = "nazwafull";
        internal const string Pole_PRZESUN = "przesun";
        internal const string Pole_BROOT = "broot";
        internal const string Pole_SORT = "sort";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
    }
}
