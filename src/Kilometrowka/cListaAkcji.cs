namespace ZaldeVel
{
    /// <summary>
    /// Rights bits of a list (mDanePodstawowe.p_*): add, edit, delete, prints.
    /// </summary>
    internal enum cListaAkcji
    {
        Dodaj = 2,
        Edycja = 4,
        Usun = 8,
        Wydruki = 16
    }
}
