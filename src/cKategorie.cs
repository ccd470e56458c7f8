/*
 * Adds nothing; all category column names come from cKategoriePola.
 */
namespace ZaldeVel
{
    class cKategorie : cKategoriePola
    {
    }
}
