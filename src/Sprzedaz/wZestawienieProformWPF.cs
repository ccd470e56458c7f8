namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Zestawienie faktur proforma za okres.
    /// </summary>
    internal class wZestawienieProformWPF : wSprzedazWPF
    {
        internal wZestawienieProformWPF(string DataOd, string DataDo, string nazwaFormy)
            : base(DataOd, DataDo, 4, nazwaFormy)
        {
        }
    }
}
