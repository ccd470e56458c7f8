namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Warranty document (GW): the document editor opened on a sales document, which becomes a
    /// new GW document with the same buyer and goods, or on a GW document to edit it.
    /// </summary>
    internal partial class fDokumentGwarancja : fDokument
    {
        internal fDokumentGwarancja()
        {
            Text = "Gwarancja";
        }

        public new void Odpal()
        {
            cTypDokRodzaje.CzyJestTypDokumentuGwarancja();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(ID);
            base.Odpal();
            if (new cTypDok(dok.typ).Skrot != cTypDokRodzaje.Gwarancja)
                Dok_na_Dok(cTypDokRodzaje.Gwarancja);
        }

        /// <summary>
        /// A new warranty carries the company's warranty terms (company data) as its note.
        /// </summary>
        public void ZPRO()
        {
            if (string.IsNullOrEmpty(mNotatka))
                mNotatka = new cFirma().gw ?? "";
        }
    }
}
