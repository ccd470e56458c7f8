namespace ZaldeVel
{
    /// <summary>
    /// Table and column names of the document headers (dok) for queries over all documents.
    /// </summary>
    internal static class cDokumentyNaglowek
    {
        internal const string tabela = TABELA.DOK;
        internal const string polePowiazanieNaKontrahenta = cDokPola.Pole_IDKONTRAHENT;
        internal const string poleTyp = cDokPola.Pole_TYP;
    }
}
