/*
 * Shows the handlowiec table in a WinForms grid, filtered by a search box, and lets the user add,
 * edit and delete rows through the fHandlowiec dialog or open the commission list of the selected
 * row. Every change path ends in NoweDane, which reloads the whole table, reapplies the text
 * filter and tries to reselect the row that was current before. WybraneId is the shared source of
 * the selected id, and its 0 stops edit, delete and the commission list. On load the window
 * position and per-user column widths are read, and on close they are written back under keys
 * built from nazwaFormy.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Handlowcy
{
    /// <summary>
    /// Lista handlowców (tabela handlowiec): dodawanie, edycja i usuwanie oraz lista prowizji
    /// wybranego handlowca.
    /// </summary>
    internal partial class fListaHandlowcow : Form
    {
        /// <summary>
        /// Prefix for the stored window position and for the per-user parameter "LHand_columns"
        /// that keeps column widths.
        /// </summary>
        private static string nazwaFormy = "LHand";
        /// <summary>
        /// Holds the last opened dialog; its Zapisane flag, read after ShowDialog returns, decides
        /// whether the list is reloaded.
        /// </summary>
        private fHandlowiec mHandlowiec;
        /// <summary>
        /// Full result of the last query; the grid binds to it and Szukaj filters its DefaultView,
        /// so searching never queries the database again.
        /// </summary>
        private DataTable ds_dane;

        #region "Dodawanie, edycja, usuwanie"

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        private void DodajC()
        {
            // No ID is assigned here, unlike EdytujC, which sets it before the dialog is shown.
            mHandlowiec = new fHandlowiec();
            mHandlowiec.ShowDialog(this);
            if (mHandlowiec.Zapisane)
                NoweDane();
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        private void EdytujC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            mHandlowiec = new fHandlowiec();
            // ID is set before the modal call; after it returns, only Zapisane is read.
            mHandlowiec.ID = id;
            mHandlowiec.ShowDialog(this);
            if (mHandlowiec.Zapisane)
                NoweDane();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        private void UsunC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            // The name in the question comes from the current row's colNazwa cell; any answer
            // other than Yes cancels, and the list is reloaded only when Usun returns true.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć handlowca " + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "?") != DialogResult.Yes)
                return;
            cHandlowiec handlowiec = new cHandlowiec();
            if (handlowiec.Usun(id))
                NoweDane();
        }

        private void btProwizje_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            fListaDokumentowHandlowcow mLista = new fListaDokumentowHandlowcow(id);
            // Opened with Show as a child of the MDI window rather than as a modal dialog, so this
            // list stays usable meanwhile.
            mLista.MdiParent = mDanePodstawowe._MDI;
            mLista.Show();
        }

        /// <summary>
        /// Id handlowca w bieżącym wierszu; 0 gdy lista jest pusta.
        /// </summary>
        private int WybraneId()
        {
            if (Grid.Rows.Count < 1 || Grid.CurrentRow == null)
                return 0;
            // Callers treat the returned 0 as "nothing selected", so a record with id 0 could not
            // be edited or deleted.
            return Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        #endregion

        #region "Dane"

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Captured before the reload, because assigning a new DataSource rebuilds the rows and
            // loses the current one.
            int id = WybraneId();

            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, skrot, nazwa, procent from handlowiec order by nazwa");
            Grid.DataSource = ds_dane;
            // Reapplied after rebinding because the new DataTable starts unfiltered, so the search
            // text keeps working after add, edit or delete.
            Szukaj();

            if (id > 0)
            {
                // Only rows still visible under the filter are searched; if the previous record
                // was deleted or filtered out, nothing matches and the grid keeps its default
                // current cell.
                foreach (DataGridViewRow wiersz in Grid.Rows)
                {
                    if (Convert.ToInt32(wiersz.Cells["colId"].Value) == id)
                    {
                        Grid.CurrentCell = wiersz.Cells["colNazwa"];
                        break;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void Szukaj()
        {
            if (ds_dane == null)
                return;
            // Brackets [, ], * and % and doubles single quotes so they match literally in the LIKE
            // filter, e.g. "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
            string tekst = System.Text.RegularExpressions.Regex.Replace(txtSzukaj.Text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
            // Matches the text anywhere in nazwa or skrot; an empty box gives like '%%', which
            // shows every row with a value in either column.
            ds_dane.DefaultView.RowFilter = "nazwa like '%" + tekst + "%' or skrot like '%" + tekst + "%'";
        }

        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            // Stored as name:width pairs separated by semicolons, the format FormClosed writes,
            // e.g. "colSkrot:80;colNazwa:250;colProcent:60".
            string kolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (kolumny != "")
            {
                foreach (string x in kolumny.Split(';'))
                {
                    string[] y = x.Split(':');
                    // A malformed pair or an unknown column name is skipped on its own, so one bad
                    // entry does not block the other widths.
                    try { Grid.Columns[y[0]].Width = Convert.ToInt32(y[1]); } catch { }
                }
            }
        }

        #endregion

        #region "Obsługa formy"

        private void fListaHandlowcow_Load(object sender, EventArgs e)
        {
            // Restores the window position saved under the same nazwaFormy in FormClosed.
            ObslugaFormy fa = new ObslugaFormy(this, nazwaFormy);
            fa.OdczytaniePozycji();

            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btProwizje.Image = cFunkcje.Icona("icon_raport");
            btReload.BackgroundImage = cFunkcje.Icona("icon_small_reload");

            // Prawa użytkownika sieciowego (p_HANDLOWCY): 2 dodawanie, 4 edycja, 8 usuwanie.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                // Applies only in network mode for non-admins; otherwise the buttons keep their
                // designer state. Each bit is tested alone, so p_HANDLOWCY = 6 enables add and
                // edit but not delete.
                btDodaj.Enabled = (mDanePodstawowe.p_HANDLOWCY & 2) == 2;
                btEdycja.Enabled = (mDanePodstawowe.p_HANDLOWCY & 4) == 4;
                btUsun.Enabled = (mDanePodstawowe.p_HANDLOWCY & 8) == 8;
            }

            NoweDane();
            StylTabeli();
        }

        private void fListaHandlowcow_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy fa = new ObslugaFormy(this, nazwaFormy);
            fa.ZapiszPozycji();

            // Writes the widths in the name:width format StylTabeli parses; colId is not saved.
            string kolumny = "colSkrot:" + Grid.Columns["colSkrot"].Width + ";colNazwa:" + Grid.Columns["colNazwa"].Width + ";colProcent:" + Grid.Columns["colProcent"].Width;
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", kolumny, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        private void fListaHandlowcow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;
                    // Each shortcut checks its button's Enabled state, so an action disabled by
                    // the permissions is not reachable from the keyboard either.
                    if (btDodaj.Enabled) DodajC();
                    break;
                case Keys.F4:
                    e.Handled = true;
                    if (btEdycja.Enabled) EdytujC();
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (btUsun.Enabled) UsunC();
                    break;
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click follows the same permission rule as F4.
            if (btEdycja.Enabled)
                EdytujC();
        }

        private void txtSzukaj_TextChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        #endregion
    }
}
