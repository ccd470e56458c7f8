namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Rejestr sprzedaży w procedurze OSS.
    /// </summary>
    internal class fwRejestSprzedazyOssWPF : fwRejestSprzedazyWPF
    {
        internal fwRejestSprzedazyOssWPF()
            : base(2)
        {
        }
    }
}
