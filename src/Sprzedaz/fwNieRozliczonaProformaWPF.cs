/*
 * Unsettled pro forma list: the unsettled-sales dialog run with rodzaj 2.
 */
namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Faktury proforma nierozliczone.
    /// </summary>
    internal class fwNieRozliczonaProformaWPF : fwNieRozliczonaSprzedazWPF
    {
        internal fwNieRozliczonaProformaWPF()
            : base(2)
        {
        }
    }
}
