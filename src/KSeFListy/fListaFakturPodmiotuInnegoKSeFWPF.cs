namespace ZaldeVel.KSeFListy
{
    /// <summary>
    /// Lista faktur, na których firma jest podmiotem innym (Podmiot3; rekordy ksef_dokumenty typu 3).
    /// Ten sam widok co lista faktur sprzedażowych, z własnymi ustawieniami.
    /// </summary>
    internal class fListaFakturPodmiotuInnegoKSeFWPF : fListaFakturSprzedazowychKSeFWPF
    {
        public fListaFakturPodmiotuInnegoKSeFWPF() : base(3, "LPIKSeFWPF")
        {
        }
    }
}
