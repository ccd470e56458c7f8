/*
 * Receipt register that passes kind 3 to wRejestrSprzedazyWPF, which then picks the receipt
 * template, title and document types.
 */
namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Rejestr paragonów za okres.
    /// </summary>
    internal class wRejestrSprzedazyParagonowWPF : wRejestrSprzedazyWPF
    {
        internal wRejestrSprzedazyParagonowWPF(string DataOd, string DataDo, string nazwaFormy)
            : base(DataOd, DataDo, 3, nazwaFormy)
        {
        }
    }
}
