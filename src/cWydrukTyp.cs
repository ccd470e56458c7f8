namespace ZaldeVel
{
    internal enum cWydrukTyp
    {
        /// <summary>
        /// Zero is the preview value, so a default-initialised field selects preview, not printing.
        /// </summary>
        TYP_PODGLAD = 0,
        TYP_DRUKUJ = 1,
    }
}
