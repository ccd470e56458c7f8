/*
 * Receipt listing that passes kind 3 to wSprzedazWPF, which then uses the receipt template and
 * receipt document types.
 */
namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Zestawienie paragonów za okres.
    /// </summary>
    internal class wSprzedazParagonowWPF : wSprzedazWPF
    {
        internal wSprzedazParagonowWPF(string DataOd, string DataDo, string nazwaFormy)
            : base(DataOd, DataDo, 3, nazwaFormy)
        {
        }
    }
}
