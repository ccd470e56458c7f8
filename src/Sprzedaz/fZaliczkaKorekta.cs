using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Correction of an advance invoice: typ 0 makes a new correction (KZAL) of the document id,
    /// typ 1 opens the correction id for editing.
    /// </summary>
    internal partial class fZaliczkaKorekta : fKorekta
    {
        private readonly int idDokumentu;
        private readonly int typ;

        internal fZaliczkaKorekta(int id, int typ = 0)
        {
            idDokumentu = id;
            this.typ = typ;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ID = idDokumentu;
            Odpalk(typ == 0);
        }
    }
}
