/*
 * Shows commission entries (dokhand rows joined to their dok documents) in a read-only grid, for
 * one salesperson when the id passed to the constructor is above zero and for all of them
 * otherwise; fDokHand adds or edits an entry and cDokHand deletes one. NoweDane reloads the table,
 * reapplies the name filter through Szukaj and puts the cursor back on the previously selected id,
 * and every add, edit or delete that reports success calls it again. Search text comes either from
 * the text box or from keys typed anywhere on the form, which KeyPress collects into mSzukana
 * while the czas timer clears it after a pause. In picking mode (Uzyj), double-click, Enter and F3
 * store the row id in mId_ and close instead of editing. Window position, column widths and the
 * collapsed state of the button bar are read from per-user parameters on load and written back on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Handlowcy
{
    internal partial class fListaDokumentowHandlowcow : Form
    {
        // Local Variables
        private static string nazwaFormy = "LDH";
        /// <summary>
        /// Dialog for one commission entry; it starts out null and is rebuilt when disposed, so the
        /// first use goes through the catch blocks in DodajC and EdytujC.
        /// </summary>
        private fDokHand mDokHand;
        /// <summary>
        /// True while the search text box has focus, so that form-level KeyPress does not append
        /// the same characters a second time.
        /// </summary>
        private bool Sz = false;
        /// <summary>
        /// Search text built up key by key by the form-level KeyPress handler, or copied from the
        /// text box on KeyUp.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// Table bound to the grid; its DefaultView carries the name filter set by Szukaj.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Id of the row chosen in picking mode; it stays 0 when the form closes without a choice.
        /// </summary>
        private int m_Id = 0;
        /// <summary>
        /// Salesperson id; a value above 0 restricts the query to that salesperson's entries, and 0
        /// or less lists every entry.
        /// </summary>
        private int mIDHand = 0;
        /// <summary>
        /// When true the form acts as a picker: double-click, Enter and F3 return the selected id
        /// instead of opening the editor.
        /// </summary>
        private bool mUzyj = false;
        /// <summary>
        /// Id of the row last clicked or reached with the keyboard; Grid_Sorted moves the cursor
        /// back to it after a column sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;

        // Public Properties
        public bool Uzyj
        {
            // Read by double-click and by the Enter and F3 handlers to choose between picking a
            // row and editing it.
            get { return mUzyj; }
            set { mUzyj = value; }
        }
        public int mId_
        {
            // Holds the picked id, which can still be read after Close because the form object is
            // still alive.
            get { return m_Id; }
            set { m_Id = value; }
        }

        #region "Tryb dodawania i edycji"

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // The designer hides this button, so in practice adding is reached through F2.
            DodajC();
        }

        /// <summary>
        /// Opens an empty fDokHand for the current salesperson and reloads the grid afterwards.
        /// </summary>
        private void DodajC()
        {
            // obsluga nowych pozycji
            try
            {
                // On the first call mDokHand is still null, so this access throws and the catch
                // block creates and shows the dialog instead.
                if (mDokHand.IsDisposed)
                {
                    mDokHand = null;
                    mDokHand = new fDokHand(mIDHand);
                }
                // A new dialog is created on every path, so an entry opened earlier is never
                // reused for adding.
                mDokHand = new fDokHand(mIDHand);
                mDokHand.ShowDialog(this);
            }
            catch
            {
                mDokHand = new fDokHand(mIDHand);
                mDokHand.ShowDialog(this);
            }

            // odczytanie danych i nastawce na wprowadzona pozycje
            NoweDane();
            // Zapisane is read after ShowDialog returns, when the user has closed the dialog.
            if (mDokHand.Zapisane)
                NoweDane();
        }

        #endregion

        #region "Grid i dane tabeli"

        /// <summary>
        /// Hides the two id columns and restores widths saved by FormClosed in the form
        /// "colNazwa:150;colKoszt:80".
        /// </summary>
        private void StylTabeli()
        {
            // Optional striped rows, controlled by a global setting.
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            // Columns 0 and 1 are colId and colIddok; they hold keys used for lookups, not for
            // display.
            Grid.Columns[0].Visible = false;
            Grid.Columns[1].Visible = false;

            // Returns the saved width string for this user, or an empty string when nothing was
            // stored.
            string kolumny = mDanePodstawowe.mParametry.CzyJest($"{nazwaFormy}_columns", mDanePodstawowe.idUzytkownik);

            if (kolumny != "")
            {
                foreach (string x in kolumny.Split(';'))
                {
                    string[] y = x.Split(':');
                    // Each pair is split on ':'; an unknown column name, a missing width or a
                    // non-numeric width throws and that pair is skipped while the rest still
                    // apply.
                    try { Grid.Columns[$"{y[0]}"].Width = Convert.ToInt32(y[1]); } catch { }
                }
            }
        }

        /// <summary>
        /// Reloads all entries from the database, rebinds the grid, applies the search filter and
        /// reselects the row that was current before the reload.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The query computes prowizja as (wartosc - koszt) * procent / 100, so 1000 value, 600
            // cost and 5 percent give 20.00; the two date columns return an empty string when the
            // stored date is the default zero date, so the grid shows a blank cell rather than a
            // placeholder date.
            if (mIDHand > 0)
            {
                // MySql == 1 selects the MySQL dialect with IF and a '0001-01-01 00:00:00'
                // literal; the other branch uses IIf and #...# date literals for the other
                // database.
                if (mDanePodstawowe.MySql == 1)
                    ds_dane = mDanePodstawowe.mDB.rs_datatabel( "Select dokhand.id ,dokhand.iddok,dokhand.wartosc,dokhand.koszt,dokhand.datasp, (dokhand.wartosc-dokhand.koszt)*dokhand.procent/100 as prowizja , dok.nazwa,dok.nazwak, if(dokhand.datazp<>'0001-01-01 00:00:00',dokhand.datazp,'') AS datazp2, if(dokhand.dataroz<>'0001-01-01 00:00:00',dokhand.dataroz,'') AS dataroz2 from  dokhand LEFT JOIN dok ON dokhand.iddok = dok.id where dokhand.idhand=" + mIDHand.ToString() + "  order by  dokhand.datasp desc");
                else
                    ds_dane = mDanePodstawowe.mDB.rs_datatabel("Select dokhand.id ,dokhand.iddok,dokhand.wartosc,dokhand.koszt,dokhand.datasp, (dokhand.wartosc-dokhand.koszt)*dokhand.procent/100 as prowizja , dok.nazwa,dok.nazwak, IIf([dokhand.datazp]<>#00:00:00#,dokhand.datazp,'') AS datazp2, IIf([dokhand.dataroz]<>#00:00:00#,[dokhand.dataroz],'') AS dataroz2 from  dokhand LEFT JOIN dok ON dokhand.iddok = dok.id where dokhand.idhand=" + mIDHand.ToString() + "  order by  dokhand.datasp desc");
            }
            else
            {
                // Same columns without the salesperson condition, so every entry is listed, newest
                // sale first.
                if (mDanePodstawowe.MySql == 1)
                    ds_dane = mDanePodstawowe.mDB.rs_datatabel("Select dokhand.id ,dokhand.iddok,dokhand.wartosc,dokhand.koszt,dokhand.datasp, (dokhand.wartosc-dokhand.koszt)*dokhand.procent/100 as prowizja , dok.nazwa,dok.nazwak, IF(dokhand.datazp<>'0001-01-01 00:00:00',dokhand.datazp,'') AS datazp2, IF(dokhand.dataroz<>'0001-01-01 00:00:00',dokhand.dataroz,'') AS dataroz2 from  dokhand LEFT JOIN dok ON dokhand.iddok = dok.id  order by dokhand.datasp desc");
                else
                    ds_dane = mDanePodstawowe.mDB.rs_datatabel("Select dokhand.id ,dokhand.iddok,dokhand.wartosc,dokhand.koszt,dokhand.datasp, (dokhand.wartosc-dokhand.koszt)*dokhand.procent/100 as prowizja , dok.nazwa,dok.nazwak, IIf([dokhand.datazp]<>#00:00:00#,dokhand.datazp,'') AS datazp2, IIf([dokhand.dataroz]<>#00:00:00#,[dokhand.dataroz],'') AS dataroz2 from  dokhand LEFT JOIN dok ON dokhand.iddok = dok.id  order by dokhand.datasp desc");
            }

            // pozycja na ktorej jestesmy w tej chwili
            int row = 0;
            // On the first load from the constructor the grid has no current row, so this throws,
            // the catch ignores it and row stays 0.
            try
            {
                // Only a non-zero id is remembered, so an empty selection leads to no reselection.
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    row = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }

            // wyslanie tabeli do grida
            Grid.DataSource = ds_dane;
            // The filter has to be applied after binding, since the new table starts without one.
            Szukaj();

            // Searches the bound rows, filtered ones excluded, for the remembered id; if the row
            // is gone or filtered out the grid keeps its default position.
            if (row > 0)
            {
                // RowCount here counts only rows that pass the current filter, so the loop index
                // matches the visible position.
                int ile = Grid.RowCount;
                for (int i = 0; i < ile; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == row)
                    {
                        // Clears the selection on the first row so only the restored row is
                        // highlighted.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        // Setting CurrentCell on the visible name column moves the keyboard cursor
                        // too, so edit and delete act on this row.
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        try
                        {
                            // Scrolls the row to the top; a failed scroll is ignored because the
                            // selection is already in place.
                            Grid.FirstDisplayedScrollingRowIndex = i;
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }
            
            Grid.EnableDoubleBuffering();
            Cursor.Current = Cursors.Default;
        }

        // wyszukiwarka
        private void Szukaj()
        {
            // The filter always searches the nazwa column.
            string current;
            current = "nazwa";
            mSzukana2 = mSzukana;
            // A filter expression the DataView cannot parse, or a null table, throws and the
            // exception is ignored.
            try
            {
                // The condition uses mSzukana, while the pattern text is read from the text box;
                // both are kept equal by KeyPress and lbSzukaj_KeyUp.
                if (mSzukana != "")
                {
                    // Builds a LIKE '%text%' substring match, doubling single quotes so that
                    // O'Neil becomes 'O''Neil' and the expression stays valid.
                    ds_dane.DefaultView.RowFilter = current + " like '%" + lbSzukaj.Text.Replace("'", "''") + "%'";
                }
                else
                {
                    // An empty filter shows every row again.
                    ds_dane.DefaultView.RowFilter = "";
                }
            }
            catch
            {
            }
        }

        #endregion

        #region "Edycja danych"

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Okienko edycji wybranej pozycji
        /// </summary>
        private void EdytujC()
        {
            // Leaves without action when the grid is empty or the current row has id 0.
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            else if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            else
            {
                try
                {
                    // A dialog kept from an earlier call is reused with ID reset to 0, so the next
                    // line always loads the currently selected entry.
                    if (mDokHand.IsDisposed)
                    {
                        mDokHand = null;
                        mDokHand = new fDokHand(mIDHand);
                    }
                    else
                    {
                        mDokHand.ID = 0;
                    }
                    // ID is 0 on every path that reaches this line, so the selected row's id is
                    // always assigned.
                    if (mDokHand.ID == 0)
                        mDokHand.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    mDokHand.ShowDialog(this);
                }
                catch
                {
                    // Reached when mDokHand is still null on first use, or when anything above
                    // throws; a fresh dialog is loaded with the selected id.
                    mDokHand = new fDokHand(mIDHand);

                    if (mDokHand.ID == 0)
                        mDokHand.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    mDokHand.ShowDialog(this);
                }

                // Reloads only when the dialog reports a save, so cancelling keeps the grid and
                // its position untouched.
                if (mDokHand.Zapisane)
                    NoweDane();
            }
        }

        /// <summary>
        /// Public entry point for other forms to trigger a reload.
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
        }

        #endregion

        #region "Usuwanie danych"

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// usuwanie z bazy danych
        /// </summary>
        private void UsunC()
        {
            // The same guards as EdytujC, so an empty grid or a row with id 0 cannot be deleted.
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            else if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            else
            {
                // The id is read before the confirmation so the entry that is deleted is the one
                // named in the question.
                int wybrany = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                // The question shows the document name and contractor; a null cell shows as an
                // empty part of the text.
                if (cFunkcje.OknoWiadomosciPytanie($"Czy jesteś pewien, że chcesz usunąć prowizję '{Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString()} - {Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwaK"].Value?.ToString()}'?") == DialogResult.Yes)
                {
                    cDokHand eh = new cDokHand();
                    // The grid reloads only when Usun returns true, so a failed delete leaves the
                    // list as it was.
                    if (eh.Usun(wybrany) == true)
                        NoweDane();
                }
            }
        }
        #endregion

        #region "Przycisk UZYJ"

        private void btUzyj_Click(object sender, EventArgs e)
        {
            UzyjC();
        }

        /// <summary>
        /// Used in picking mode: stores the selected id in mId_ and closes the form.
        /// </summary>
        private void UzyjC()
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            Close();
        }

        #endregion

        #region "Obsluga formy"

        /// <summary>
        /// Restores window position, enforces a minimal size, sets the button icons and the saved
        /// bar state, then applies network permissions.
        /// </summary>
        private void fListaDokumentowHandlowcow_Load(object sender, EventArgs e)
        {
            // ustwienia pozycji formy
            ObslugaFormy fa = new ObslugaFormy(this, nazwaFormy);
            // Reads the position stored under the LDH key by FormClosed.
            fa.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            IkonyNaPrzyciskach();

            // The stored value is 1 for a collapsed bar and 0 for an expanded one, as written by
            // FormClosed.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita($"minmax{nazwaFormy}", mDanePodstawowe.idUzytkownik));

            // wylaczenie niepotrzebnych przyciskow dla uzytkownika sieciowego
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                // For a network user who is not an administrator, every button is disabled first
                // and then reopened per permission bit.
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;

                // p_HANDLOWCY is a bit mask: 2 allows adding, 4 editing and 8 deleting, so a value
                // of 6 enables Dodaj and Edytuj but leaves Usuń disabled.
                if ((mDanePodstawowe.p_HANDLOWCY & 2) == 2) btDodaj.Enabled = true;
                if ((mDanePodstawowe.p_HANDLOWCY & 4) == 4) btEdycja.Enabled = true;
                if ((mDanePodstawowe.p_HANDLOWCY & 8) == 8) btUsun.Enabled = true;
            }
        }

        /// <summary>
        /// Replaces the designer images with the current icon set; the MouseDown and MouseUp
        /// handlers switch between the plain and the "2" versions of these icons.
        /// </summary>
        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        /// <summary>
        /// Enlarges a window whose restored size is too small, scaling every limit by the screen
        /// factor.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // skalowanie okna do wielkości rozdzielczosci ekranu
            float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // poprawianie minimalnych wartosci dla okna
            if (Width <= (int)(200f * librarySpecificScaleFactor))
            {
                // With a factor of 1.25, a width of 250 or less becomes 750.
                Width = (int)(600f * librarySpecificScaleFactor); // 600
            }
            if (Height <= (int)(50f * librarySpecificScaleFactor))
            {
                // With a factor of 1.25, a height of 62 or less becomes 875.
                Height = (int)(700f * librarySpecificScaleFactor); // 700
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click follows the same guards as EdytujC for an empty grid or a row with id
            // 0.
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            else if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            else
            {
                // In picking mode the double-click returns the id, as UzyjC does.
                if (Uzyj == true)
                {
                    mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    Close();
                }
                else
                {
                    // Outside picking mode editing requires bit 4 for a network user who is not an
                    // administrator; other users always reach the editor.
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_HANDLOWCY & 4) == 4)
                        {
                            EdytujC();
                        }
                    }
                    else
                    {
                        EdytujC();
                    }
                }
            }
        }

        /// <summary>
        /// Fires after the timer interval set in the designer has passed since the last key press.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            // When searches are to be remembered the text survives; otherwise it is cleared, and
            // the grid filter stays until the next Szukaj call picks up the empty text.
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
            }
            // One-shot: the timer stops itself and KeyPress restarts it.
            czas.Enabled = false;
        }

        /// <summary>
        /// KeyPreview lets these shortcuts work wherever focus is on the form.
        /// </summary>
        private void fListaDokumentowHandlowych_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // dodawanie
                case Keys.F2:
                    {
                        e.Handled = true;
                        // F2 reaches DodajC even though the designer hides the Dodaj button;
                        // network users still need bit 2.
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_HANDLOWCY & 2) == 2)
                                DodajC();
                        }
                        else
                        {
                            DodajC();
                        }

                        break;
                    }

                // uzyj
                case Keys.F3:
                    {
                        e.Handled = true;
                        // These checks use the whole table, filtered rows included, while EdytujC
                        // and UsunC then check the visible grid rows.
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        // F3 only acts in picking mode.
                        if (Uzyj)
                            UzyjC();
                        break;
                    }

                // edytuj
                case Keys.F4:
                    {
                        e.Handled = true;
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        // Network users who are not administrators need bit 4 to edit.
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_HANDLOWCY & 4) == 4)
                                EdytujC();
                        }
                        else
                        {
                            EdytujC();
                        }

                        break;
                    }
                // usuwanie
                case Keys.F8:
                    {
                        e.Handled = true;
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        // Network users who are not administrators need bit 8 to delete.
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_HANDLOWCY & 8) == 8)
                                UsunC();
                        }
                        else
                        {
                            UsunC();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Collects typed characters into mSzukana as a type-to-search filter while focus is
        /// outside the search box.
        /// </summary>
        private void fListaDokumentowHandlowych_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Disabling and re-enabling restarts the idle timer, so the search clears only after a
            // full interval without typing.
            czas.Enabled = false;
            czas.Enabled = true;
            // When the search box has focus its own KeyUp handles the text, so this branch is
            // skipped.
            if (Sz == false)
            {
                // backspace 
                if (e.KeyChar == '.')
                {
                    // A dot removes the last character, like Backspace, so the text can be
                    // shortened without the Backspace key; "abc" becomes "ab".
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                else if (e.KeyChar == 8)
                {
                    // Backspace (8) removes the last character; on an empty string nothing changes
                    // and the filter is reapplied.
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                // escape
                else if (e.KeyChar == 27)
                {
                    // Escape (27) leaves the search text unchanged.
                    return;
                }
                else
                {
                    // Enter (13) skips this block and falls through to the picking step below.
                    if (e.KeyChar != (char)13)
                    {
                        // Other control characters are marked handled and never reach the search
                        // text.
                        if ((Char.IsControl(e.KeyChar)))
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                        {
                            // A printable character is appended and the filter reapplied, so
                            // typing "ab" narrows the list to names containing "ab".
                            mSzukana += e.KeyChar;
                            lbSzukaj.Text = mSzukana;
                            Szukaj();
                            return;
                        }
                    }

                    // Enter picks the current row only in picking mode.
                    if (Uzyj == true)
                        UzyjC();
                }
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            // Reenables form-level type-to-search once the box loses focus.
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            // Stops form-level KeyPress from adding the same characters while the box is edited
            // directly.
            Sz = true;
        }

        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is skipped; any other key copies the box text into mSzukana and refilters, so
            // edits made with the cursor inside the text are also picked up.
            if (e.KeyCode != Keys.Enter)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }
        #endregion

        #region "Ikony przyciskow"

        /// <summary>
        /// Shows the pressed-state icon while the mouse button is down; MouseUp restores the plain
        /// one.
        /// </summary>
        private void btDodaj_MouseDown(object? sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object? sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        private void btEdycja_MouseDown(object? sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object? sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object? sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object? sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        #endregion

        #region "Zapis pozycji i ustawien"

        /// <summary>
        /// Saves the window position, column widths and bar state for this user so that Load and
        /// StylTabeli can restore them.
        /// </summary>
        private void fListaDokumentowHandlowych_FormClosed(object sender, FormClosedEventArgs e)
        {
            // zapisanie pozycji
            ObslugaFormy fa = new ObslugaFormy(this, nazwaFormy);
            fa.ZapiszPozycji();

            // zapisanie pozycji kolumn tabeli
            List<string> kolumny = new List<string>();
            // The hidden id columns are not saved; each entry has the "name:width" form that
            // StylTabeli splits on ';' and ':'.
            kolumny.Add($"colNazwa:{Grid.Columns["colNazwa"].Width}");
            kolumny.Add($"colNazwaK:{Grid.Columns["colNazwaK"].Width}");
            kolumny.Add($"colWartosc:{Grid.Columns["colWartosc"].Width}");
            kolumny.Add($"colKoszt:{Grid.Columns["colKoszt"].Width}");
            kolumny.Add($"colDatasp:{Grid.Columns["colDatasp"].Width}");
            kolumny.Add($"colDatazp2:{Grid.Columns["colDatazp2"].Width}");
            kolumny.Add($"colProwizja:{Grid.Columns["colProwizja"].Width}");
            kolumny.Add($"colDataRoz2:{Grid.Columns["colDataRoz2"].Width}");
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);

            // A bar no wider than 54 pixels at factor 1 counts as collapsed.
            int lSzerokosc = 54;

            // skalowanie okna do wielkości rozdzielczosci ekranu
            float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (librarySpecificScaleFactor != 1)
            {
                // At factor 1.5 the collapsed threshold becomes 81.
                lSzerokosc = (Int32)(54f * librarySpecificScaleFactor);
            }

            // zapisanie ustawien okienka
            if (panelPrzyciski.Width > lSzerokosc)
                mDanePodstawowe.mParametry.Zapisz($"minmax{nazwaFormy}", 0, mDanePodstawowe.idUzytkownik);
            else
                        mDanePodstawowe.mParametry.Zapisz($"minmax{nazwaFormy}", 1, mDanePodstawowe.idUzytkownik);
            // Reloads the parameter set so the values just saved are seen the next time they are
            // read.
            mDanePodstawowe.mParametry.Odswiez();
        }

        #endregion

        #region "Min Max szerokosc okna"

        /// <summary>
        /// Zminiejsza i powieksza pasek z przyciskami
        /// </summary>
        private void MinMax(int min = 0)
        {
            // 1 collapses the bar to icons only at 54 pixels times the screen factor; any other
            // value expands it to 126 times the factor with the labels back.
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                // At factor 1.5 the collapsed bar is 81 pixels wide; expanded it would be 189.
                spliter.SplitterDistance = (Int32)(54f * librarySpecificScaleFactor);
                // The button shows the icon for the action it will take next: "max" while
                // collapsed, "min" while expanded.
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (Int32)(126f * librarySpecificScaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles the bar: a panel wider than the collapsed threshold is collapsed, otherwise
        /// expanded.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int lSzerokosc = 54;

            // skalowanie okna do wielkości rozdzielczosci ekranu
            float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (librarySpecificScaleFactor != 1)
            {
                lSzerokosc = (Int32)(54f * librarySpecificScaleFactor);
            }
            if (panelPrzyciski.Width > lSzerokosc)
                MinMax(1);
            else
                MinMax(0);
        }

        /// <summary>
        /// Shows the pressed variant of whichever icon matches the bar's current state.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int lSzerokosc = 54;

            // skalowanie okna do wielkości rozdzielczosci ekranu
            float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (librarySpecificScaleFactor != 1)
            {
                lSzerokosc = (Int32)(54f * librarySpecificScaleFactor);
            }

            if (panelPrzyciski.Width > lSzerokosc)
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            else
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
        }

        /// <summary>
        /// Restores the normal icon for the current state once the mouse button is released.
        /// </summary>
        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int lSzerokosc = 54;

            // skalowanie okna do wielkości rozdzielczosci ekranu
            float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (librarySpecificScaleFactor != 1)
            {
                lSzerokosc = (Int32)(54f * librarySpecificScaleFactor);
            }

            if (panelPrzyciski.Width > lSzerokosc)
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            else
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
        }

        #endregion

        /// <summary>
        /// Reloads from the database while keeping the current row and the filter.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        /// <summary>
        /// Puts focus on the grid so arrow keys and typed characters act on the list straight away.
        /// </summary>
        private void fListaDokumentowHandlowcow_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves from the search box into the grid, and the grid does not also
            // receive the key.
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        /// <summary>
        /// Resizes the grid to fill the right-hand panel on every repaint, since the splitter
        /// distance changes when the bar collapses.
        /// </summary>
        private void fListaDokumentowHandlowcow_Paint(object sender, PaintEventArgs e)
        {
            float librarySpecificScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            // At factor 1 only the width follows; at 684 total width and a 126 splitter this gives
            // 684 - 126 - 21 = 537.
            if (librarySpecificScaleFactor != 1f)
            {
                Size size = new Size();
                // The margins scale with the screen: at factor 1.5 the grid is 31 pixels narrower
                // than the panel and 75 pixels shorter than the splitter.
                size.Width = spliter.Size.Width - spliter.SplitterDistance - (Int32)(21f * librarySpecificScaleFactor);
                size.Height = spliter.Size.Height - (Int32)(50f * librarySpecificScaleFactor);
                Grid.Size = size;
            }
            else
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
            }
        }

        /// <summary>
        /// A sort keeps the same row objects but reorders them, so the cursor is moved back to the
        /// id recorded by MouseUp or KeyUp.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in Grid.Rows)
            {
                if (Convert.ToInt32(dr.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    // Index 2 is colNazwa, the first visible column; the id columns are hidden and
                    // cannot hold the current cell.
                    Grid.CurrentCell = dr.Cells[2];
                    break;
                }
            }
        }

        /// <summary>
        /// Records the clicked row's id so that a sort triggered by a header click can restore it.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        /// <summary>
        /// Same recording for keyboard navigation; an id of 0 never replaces the stored value.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
    } // class fListaDokumentowHandlowcow
} // namespace ZaldeVel.Handlowcy
