using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Advance invoice (ZAL) for an order: the document editor opened on a new ZAL made from the
    /// order, with the order's buyer and lines and the order id kept on the invoice (idzam), so
    /// the final invoice finds its advances. With tryb 1 the id is an advance invoice to edit.
    /// </summary>
    internal partial class fZaliczka : fDokument
    {
        private readonly int idDokumentu;
        private readonly int tryb;

        internal fZaliczka(int id, int tryb = 0)
        {
            idDokumentu = id;
            this.tryb = tryb;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ID = idDokumentu;
            Odpal();
            if (tryb == 0)
            {
                IdZamowienie = idDokumentu;
                Dok_na_Dok("ZAL");
            }
        }
    }
}
