/*
 * Manages the goods rows and the note of the CMR form. New rows come from the fDodajAsortyment
 * dialog and are added to the ds_dane table. Edits copy the current Grid row into that dialog and
 * write the values back only when it reports Zapisane. The F2, F4 and F8 keys and a double-click
 * lead to the same add, edit and delete routines. The note text is kept in mNotatka and edited in
 * a WPF window owned by the MDI parent, and the note button's icon shows whether that text is
 * empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Forms.Integration;

namespace ZaldeVel.CMR
{
    internal partial class fCMR : Form
    {
        #region ZMIENNE PROTECTED I PUBLIC

        /// <summary>
        /// Note text for this document. An empty string means there is no note, and every icon
        /// choice below tests against it.
        /// </summary>
        protected string mNotatka = "";

        #endregion

        #region ZMIENNE PRIVATE

        private string nazwaFormy = "CMR";

        #endregion

        internal fCMR()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region FUNKCJE MODYFIKACJI I INNE

        protected virtual void ZmienKlik()
        {
            // Returns when the grid has no rows, so that CurrentRow is never read on an empty
            // grid.
            if (Grid.Rows.Count < 1) return;

            fDodajAsortyment f = new fDodajAsortyment
            {
                mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value),
                Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString(),
                Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value),
                Opakowanie = Grid.Rows[Grid.CurrentRow.Index].Cells["colOpakowanie"].Value.ToString(),
                Rodzaj = Grid.Rows[Grid.CurrentRow.Index].Cells["colRodzaj"].Value.ToString(),
                Numer_stat = Grid.Rows[Grid.CurrentRow.Index].Cells["colNumer_stat"].Value.ToString(),
                Waga = Grid.Rows[Grid.CurrentRow.Index].Cells["colWaga"].Value.ToString(),
                Objetosc = Grid.Rows[Grid.CurrentRow.Index].Cells["colObjetosc"].Value.ToString()
            };
            // The dialog is modal, so the code below runs only after the user closes it.
            f.ShowDialog(this);
            f.Focus();
            // Only when the dialog reports a save are all eight cells of the same current row
            // overwritten. Cancelling leaves the row unchanged.
            if (f.Zapisane)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = f.mId;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = f.Nazwa;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = f.Ilosc;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colOpakowanie"].Value = f.Opakowanie;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colRodzaj"].Value = f.Rodzaj;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNumer_stat"].Value = f.Numer_stat;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colWaga"].Value = f.Waga;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colObjetosc"].Value = f.Objetosc;
            }
        }


        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        private void DodajC()
        {
            fDodajAsortyment f = new fDodajAsortyment();
            f.Focus();
            f.ShowDialog(this);

            // A row is built with NewRow, so it already has the table's schema, and it is added
            // only when the dialog was saved.
            if (f.Zapisane)
            {
                DataRow dr = null;
                dr = ds_dane.NewRow();

                dr["id"] = f.mId;
                dr["nazwa"] = f.Nazwa;
                dr["ilosc"] = f.Ilosc;
                dr["opakowanie"] = f.Opakowanie;
                dr["rodzaj"] = f.Rodzaj;
                dr["numer_stat"] = f.Numer_stat;
                dr["waga"] = f.Waga;
                dr["objetosc"] = f.Objetosc;

                ds_dane.Rows.Add(dr);

                // Once at least one row exists, editing and deleting become possible.
                btUsun.Enabled = true;
                btZmien.Enabled = true;
            }
        }

        private void fCMR_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    DodajC();
                    break;

                case Keys.F4:
                    // F4 and F8 do nothing when ds_dane is empty. ZmienKlik also checks the Grid
                    // row count itself.
                    if (ds_dane.Rows.Count < 1) return;
                    ZmienKlik();
                    break;

                case Keys.F8:
                    if (ds_dane.Rows.Count < 1) return;
                    UsunC();
                    break;
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            // Rows whose colId converts to 0 are not opened for editing by a double-click,
            // although F4 does not check this.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            ZmienKlik();
        }

        private void btNotatka_Click(object sender, EventArgs e)
        {
            fNotatkaWPF f = new fNotatkaWPF();
            // The WPF window is given the MDI form's handle as its owner through interop, so it
            // stays tied to that window.
            new WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
            // Without this, a WPF window opened from WinForms may not get normal keyboard input
            // such as typing and tab navigation.
            ElementHost.EnableModelessKeyboardInterop(f);
            f.Notatka = mNotatka;
            f.Tytul = txtNrDok.Text;

            // The icon is updated before the dialog opens, so the button matches the current note
            // even if the user cancels.
            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka");

            f.ShowDialog();

            if (f.Zapisane)
            {
                // The note changes only on save. Saving an empty text switches back to the plain
                // icon.
                mNotatka = f.Notatka;

                if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                else btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            // The variants ending in 2 show the pressed state while the mouse button is held down.
            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka2");
        }
        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the normal icon for the current note state when the mouse button is
            // released.
            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka");
        }

        #endregion
    }
}
