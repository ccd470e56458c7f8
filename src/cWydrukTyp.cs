namespace ZaldeVel
{
    internal enum cWydrukTyp
    {
        /// <summary>
        /// Zero is the preview value, so a default-initialised field selects preview, not printing.
        /// </summary>
        TYP_PODGLAD = 0,
        TYP_DRUKUJ = 1,
        // Other names of the preview used by some dialogs: each of them opens the preview window
        // for this value (fwSprzedazParagonowWPF, fwRejestSprzedazyParagonowWPF, fwKilometryWPF).
        Drukarka = TYP_PODGLAD,
        PREV = TYP_PODGLAD,
        podgląd = TYP_PODGLAD,
    }
}
