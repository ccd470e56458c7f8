/*
 * Lists warranty documents (GW type), newest first, and lets the user edit, delete or preview the
 * selected one. Load first makes sure the warranty document type exists, then Odswiez fills the
 * grid. Every button reads the id from the hidden colId column of the current row, where 0 means
 * no row is selected. Editing opens fDokumentGwarancja in the MDI parent and reloads the list when
 * it closes, with the edited row selected again.
 */
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// List of warranty documents (GW): edit, delete and preview. New warranties are made from a
    /// sales document in the sales list.
    /// </summary>
    internal partial class fListaDokumentowGwarancje : Form
    {
        private DataTable ds_dane;

        internal fListaDokumentowGwarancje()
        {
            InitializeComponent();
        }

        private void fListaDokumentowGwarancje_Load(object sender, EventArgs e)
        {
            cTypDokRodzaje.CzyJestTypDokumentuGwarancja();
            Odswiez();
        }

        /// <summary>
        /// Reloads all GW documents and makes the row whose id equals idD current, so that after an
        /// edit the cursor is back on the edited warranty.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            int typ = new cTypDok(cTypDokRodzaje.Gwarancja).id;
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, nazwa, wyst, nazwak, brutto from dok where typ=" + typ + " order by wyst desc, id desc");
            Grid.DataSource = ds_dane;
            foreach (DataGridViewRow r in Grid.Rows)
            {
                if (Convert.ToInt32(r.Cells["colId"].Value) == idD)
                    Grid.CurrentCell = r.Cells["colNazwa"];
            }
        }

        private int WybraneId()
        {
            if (Grid.CurrentRow == null)
                return 0;
            return Convert.ToInt32(Grid.CurrentRow.Cells["colId"].Value);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            fDokumentGwarancja f = new fDokumentGwarancja();
            f.Wywolanie_gw = this;
            f.MdiParent = mDanePodstawowe._MDI;
            f.ID = id;
            // Hooked before Show so the list reloads however the editor is closed.
            f.FormClosed += (s, a) => Odswiez(id);
            f.Show();
            f.Odpal();
            f.Focus();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            if (cFunkcje.OknoWiadomosciPytanie("Czy usunąć wybraną gwarancję?") == DialogResult.Yes)
            {
                new cDok().Usun(id);
                // Called without an id, since the deleted row no longer exists to be selected.
                Odswiez();
            }
        }

        private void btPodglad_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            var wydruk = new wDokumentWPF(id, "dok");
            // The preview window opens only when Podglad returns true.
            if (wydruk.Podglad())
                new WpfChildForm(wydruk, "Wydruk", "dok") { MdiParent = mDanePodstawowe._MDI }.Show();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header does not open the editor.
            if (e.RowIndex >= 0)
                btEdycja_Click(sender, e);
        }
    }
}
