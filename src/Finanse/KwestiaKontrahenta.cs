namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Which field a contractor is looked up by: NIP, code or name.
    /// </summary>
    internal enum KwestiaKontrahenta
    {
        Nip = 0,
        Kod = 1,
        Nazwa = 2
    }
}
