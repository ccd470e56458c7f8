/*
 * Lists every stored template in a grid and lets the user save or delete one. After each save or
 * delete, the grid is rebuilt from a fresh read so it matches what is stored. Picking a row only
 * copies its name, type and body into the edit boxes. Saving builds a new cSzablon from those
 * boxes, not from the selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Settings page "Szablon": lists the templates of table szablon, and saves or deletes one
    /// through cSzablon.
    /// </summary>
    internal partial class fUstawieniaSzablon : Form
    {
        public fUstawieniaSzablon()
        {
            InitializeComponent();
        }

        private void fUstawieniaSzablon_Load(object sender, EventArgs e)
        {
            NoweDane();
        }

        private void NoweDane()
        {
            // A new table is built on every call and replaces the grid's source, so rows from an
            // earlier load never linger.
            DataTable ds_dane = new DataTable("szablon");
            ds_dane.Columns.Add("id", typeof(int));
            ds_dane.Columns.Add("nazwa");
            ds_dane.Columns.Add("typ", typeof(int));
            ds_dane.Columns.Add("tresc");

            cSzablon s = new cSzablon();
            s.Odswiez();
            // Copies records after Odswiez until czyPoczatek returns true; the loop ends only when
            // nastepnyRekord brings the cursor to that state.
            while (!s.czyPoczatek())
            {
                ds_dane.Rows.Add(s.id, s.nazwa, s.typ, s.tresc);
                s.nastepnyRekord();
            }
            Grid.DataSource = ds_dane;
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, for example after an empty read.
            if (Grid.CurrentRow == null)
                return;
            txtNazwa.Text = Grid.CurrentRow.Cells["colNazwa"].Value.ToString();
            txtTyp.Text = Grid.CurrentRow.Cells["colTyp"].Value.ToString();
            txtTresc.Text = Grid.CurrentRow.Cells["colTresc"].Value.ToString();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // cSzablon.Zapisz keeps one template per type: a type already stored is overwritten,
            // a new one is added. A type that is not a number is saved as 0.
            int.TryParse(txtTyp.Text, out int typ);
            // No id is set here; only name, body and the parsed type reach Zapisz.
            cSzablon s = new cSzablon { nazwa = txtNazwa.Text, tresc = txtTresc.Text, typ = typ };
            s.Zapisz();
            NoweDane();
            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć szablon '" + Grid.CurrentRow.Cells["colNazwa"].Value + "'?") == DialogResult.Yes)
            {
                // The row is deleted by its colId value, and only after the user answers Yes.
                new cSzablon().Usun(Convert.ToInt32(Grid.CurrentRow.Cells["colId"].Value));
                NoweDane();
            }
        }
    }
}
