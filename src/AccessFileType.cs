/*
 * Marks an Access file as accdb, mdb or unknown, fixed 0–2.
 */
namespace ZaldeVel
{
    internal enum AccessFileType
    {
        Accdb = 0,
        Mdb = 1,
        Unknown = 2,
    }
}
