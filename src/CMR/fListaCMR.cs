/*
 * Shows a grid of CMR documents for a chosen period, filtered by a search term, and opens add,
 * edit, delete, note, preview, print and PDF actions for the selected row. The constructor fills
 * the period combo, applies saved column widths and calls NoweDane. NoweDane fetches rows, adds
 * three image columns, rebinds the grid, reapplies the filter through Szukaj and reselects a row
 * by id. Search text is typed either into the box or straight onto the grid and kept in mSzukana.
 * timer1 polls the database and reloads when documents changed after aktualnyCzas. Closing saves
 * window position, column widths and panel state per user.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
using FastReport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;

namespace ZaldeVel.CMR
{
    partial class fListaCMR : Form
    {
        /// <summary>
        /// Search term typed while the grid has focus; fListaCMR_KeyPress builds it one character
        /// at a time, lbSzukaj_KeyUp overwrites it with the box text, and czas_Tick may clear it.
        /// </summary>
        private string mSzukana = "";
        /// <summary>
        /// Rows of the current load; the grid binds to it and Szukaj filters its DefaultView, so
        /// the grid's row count can be smaller than this table's.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Time of the last load; timer1_Tick reloads only when the newest change time in the
        /// database is later than this.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Last editor window opened from this list; each add, edit or copy action replaces it with
        /// a new instance.
        /// </summary>
        private fCMR mCMR;
        internal fListaCMR()
        {
            // The wait cursor covers the period lookup and the first database load done below.
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            // The combo is filled while czyMoznaSzukaj is still false, so the SelectedIndexChanged
            // raised by choosing the saved period returns at once instead of saving and loading.
            WczytanieOkresowDoComboBox();
            // Column widths are restored before the first load, so they are in place when the grid
            // is first bound.
            StylTabeli();
            NoweDane();
            // Set only after the first load; from here on a period change saves the choice and
            // reloads.
            czyMoznaSzukaj = true;
            // Lets the form's KeyDown and KeyPress handlers see keys pressed in any child control,
            // so the function keys and type-to-search work outside the grid too.
            KeyPreview = true;
            Cursor.Current = Cursors.WaitCursor;
        }
        /// <summary>
        /// Reloads the list for the selected period and reselects a row: idD when it is positive,
        /// otherwise the row that was current before the reload.
        /// </summary>
        public void NoweDane(int idD = 0)
        {
            Cursor.Current = Cursors.WaitCursor;
            OleDbDataAdapter dsGridAdapter = new OleDbDataAdapter();
            // The period code from the combo is turned into a date range string that
            // cCMR.PobierzListePozycji uses to limit the rows.
            cOkresy okresy = new cOkresy("wyst_21");
            string dt = okresy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));
            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            ds_dane = cCMR.PobierzListePozycji(dt);
            // These three columns do not come from the database; the designer's image columns bind
            // to them by DataPropertyName, and Grid_CellFormatting fills their cells with icons.
            ds_dane.Columns.Add("czydok", typeof(Image));
            ds_dane.Columns.Add("czydruk", typeof(Image));
            ds_dane.Columns.Add("czynota", typeof(Image));
            int rowPos = 0;
            if (idD > 0)
                rowPos = idD;
            else
            {
                // On the first load, or when the grid is empty, CurrentRow is null; the exception
                // is swallowed and rowPos stays 0, so no row is reselected.
                try
                {
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                        rowPos = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                catch { }
            }
            Grid.DataSource = ds_dane;
            // Rebinding drops the old view, so the search filter has to be applied again for the
            // new rows.
            Szukaj();
            if (rowPos > 0)
            {
                int nrows = Grid.RowCount;
                // Linear search over the visible, filtered rows; a document filtered out by the
                // search is not found and the selection is left as it is.
                for (int i = 0; i < nrows; i++)
                {
                    try
                    {
                        if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == rowPos)
                        {
                            // Row 0 is selected by default after binding; it is cleared so only
                            // the matched row stays highlighted.
                            Grid.Rows[0].Selected = false;
                            Grid.Rows[i].Selected = true;
                            Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                            // Setting the first displayed row can throw when the grid cannot
                            // scroll that far; the selection set above is kept anyway.
                            try
                            {
                                Grid.FirstDisplayedScrollingRowIndex = i;
                            }
                            catch { }
                            break;
                        }
                    }
                    catch { }
                }
            }
            // Image columns otherwise show a placeholder for empty cells; null makes rows without
            // an icon draw nothing.
            colCzyDruk.DefaultCellStyle.NullValue = null;
            colCzyDok.DefaultCellStyle.NullValue = null;
            colCzyNota.DefaultCellStyle.NullValue = null;
            DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;
        }
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // Opens the print menu just below and a little left of the clicked button, in the
            // button's coordinates.
            Point strata = new Point(-20, 42);
            menuWydruki.Show((Control)sender, strata);
        }
        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }
        /// <summary>
        /// Opens an empty CMR editor as an MDI child and passes this list as Wywolanie_dok. Any
        /// exception during opening is swallowed, so nothing opens and no message is shown.
        /// </summary>
        private void DodajC()
        {
            try
            {
                this.mCMR = null;
                this.mCMR = new fCMR();
                this.mCMR.MdiParent = mDanePodstawowe._MDI;
                this.mCMR.Wywolanie_dok = this;
                this.mCMR.Show();
                this.mCMR.Focus();
                this.mCMR.Odpal();
            }
            catch
            {

            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }
        /// <summary>
        /// Deletes the selected document after a Yes/No question. Nothing happens on an empty grid
        /// or on a row with id 0.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" +
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == DialogResult.Yes)
            {
                // The document is loaded by id first; UsunDokument returns true on success, and
                // only then is the list reloaded.
                cCMR faktura = new cCMR();
                faktura.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (faktura.UsunDokument(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    // With idD 0 the reload tries to reselect the previously current row, which no
                    // longer exists after deletion, so the selection falls back to the grid
                    // default.
                    NoweDane(0);

                }
            }
        }
        /// <summary>
        /// Public refresh entry; passing an id reselects that document after reloading.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            NoweDane(idD);
        }
        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }
        /// <summary>
        /// Opens the selected document in a CMR editor. If any step of opening throws, the outer
        /// catch builds a fresh editor and repeats the same steps once.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            // Loads the document by id before the editor is created.
            cCMR faktura = new cCMR();
            faktura.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            try
            {
                try
                {
                    this.mCMR = null;
                    this.mCMR = new fCMR();
                }
                catch
                {
                    this.mCMR = new fCMR();
                }
                // The editor receives the id before Odpal, so it opens the existing document
                // rather than an empty one.
                this.mCMR.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                this.mCMR.MdiParent = mDanePodstawowe._MDI;
                this.mCMR.Wywolanie_dok = this;
                this.mCMR.Show();
                this.mCMR.Focus();
                this.mCMR.Odpal();

            }
            catch
            {
                this.mCMR = new fCMR();
                this.mCMR.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                this.mCMR.MdiParent = mDanePodstawowe._MDI;
                this.mCMR.Wywolanie_dok = this;
                this.mCMR.Show();
                this.mCMR.Focus();
                this.mCMR.Odpal();
            }
        }

        /// <summary>
        /// Builds the printout for the selected row in preview mode and shows it in a WPF host
        /// window as an MDI child of the main window.
        /// </summary>
        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            wCMRWPF podgladWPF = new wCMRWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "cmr");
            podgladWPF.Drukuj(cWydrukTyp.TYP_PODGLAD);
            WpfChildForm childForm = new(podgladWPF, "Wydruk", "cmr")
            {
                MdiParent = mDanePodstawowe._MDI
            };
            childForm.Show();
        }

        /// <summary>
        /// Sends the selected document straight to the printer in print mode, with no preview
        /// window.
        /// </summary>
        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            wCMRWPF podgladWPF = new wCMRWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "cmr");
            podgladWPF.Drukuj(cWydrukTyp.TYP_DRUKUJ);
        }
        /// <summary>
        /// True while the search box has focus; type-to-search in fListaCMR_KeyPress is skipped
        /// then, so typing in the box is not added to mSzukana a second time.
        /// </summary>
        bool Sz;
        /// <summary>
        /// Filters the loaded rows by recipient, carrier or registration number containing the box
        /// text. An empty box gives LIKE '%%', which matches every row with non-null values in
        /// these columns.
        /// </summary>
        private void Szukaj()
        {
            try
            {
                // Single quotes are doubled so they stay inside the filter's string literal; for
                // example, O'Brien becomes O''Brien.
                string szukana = lbSzukaj.Text.Replace("'", "''");
                // A filter that cannot be parsed throws; the catch leaves the previous filter in
                // place.
                ds_dane.DefaultView.RowFilter = " (nazwa_2 like '%" + szukana + "%' or nazwa_16 like '%" + szukana + "%'  or nrrej_16 like '%" + szukana + "%')";
            }
            catch
            {
            }
            // Starts the change poll that timer1_Tick runs.
            timer1.Start();
        }

        /// <summary>
        /// Double-click edits the row. On LAN, users who are not admins also need bit 4 of p_CMR,
        /// the same bit that enables the edit button.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            // The check is skipped outside LAN mode or for an admin, so EdytujC runs at once.
            if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1) { EdytujC(); return; }
            if ((mDanePodstawowe.p_CMR & 4) != 4) return;
            EdytujC();
        }

        /// <summary>
        /// Key prefix for this form's saved per-user settings: window position, column widths
        /// ("LCMR_columns"), panel state ("minmaxLCMR") and period ("okresyLCMR").
        /// </summary>
        private static string nazwaFormy = "LCMR";
        /// <summary>
        /// Restores window position and size, then sets button icons, panel width and permissions.
        /// The menu items are enabled first and then turned off again for limited LAN users.
        /// </summary>
        private void fListaCMR_Load(object sender, EventArgs e)
        {
            ObslugaFormy form = new ObslugaFormy(this, nazwaFormy);
            form.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            IkonyNaPrzyciskach();
            aktualnyCzas = DateTime.Now;

            // A saved value of 1 starts with the narrow, text-less button panel; any other value
            // gives the wide one.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            mnuDoPdf.Enabled = true;
            mnuCMR.Enabled = true ;
            mnuCMRNaPodstawie.Enabled = true;

            // On LAN, non-admin users get each action only through its bit in p_CMR: 2 for add and
            // both new-document menu items, 4 for edit, 8 for delete. For example, p_CMR = 6
            // enables add and edit but not delete.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                mnuCMR.Enabled = false;
                mnuCMRNaPodstawie.Enabled = false;
                if ((mDanePodstawowe.p_CMR & 2) == 2)
                {
                    btDodaj.Enabled = true;
                    mnuCMR.Enabled = true;
                    mnuCMRNaPodstawie.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & 4) == 4)
                {
                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & 8) == 8)
                {
                    btUsun.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Replaces the designer images with the current icon set; the mouse handlers below switch
        /// between these and their pressed variants.
        /// </summary>
        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        }
        /// <summary>
        /// sprawdza czy rozmiary jakie miał program przy porzednim zamknięciu nie są za małe
        /// jak są za małe koryguje je
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Thresholds scale with the display factor. For example, at 1.5 a width of 300 or less
            // becomes 900, and a height of 75 or less becomes 750.
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (int)(200 * factor)) this.Width = (int)(600 * factor);
            if (this.Height <= (int)(50 * factor)) this.Height = (int)(500 * factor);
        }
        /// <summary>
        /// ustawia wygląd tabelki
        /// </summary>
        private void StylTabeli()
        {
            // Striped rows depend on a global setting.
            if (mDanePodstawowe.KolowanieTabeli == true)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns["colTyp"].Visible = false;
            // Saved widths have the form "colNazwa:120;colData:70". An entry with an unknown
            // column name or a non-numeric width throws and is skipped; the others still apply.
            string columns = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (columns != "")
            {
                string[] cols = columns.Split(';');
                foreach (var cep in cols)
                {
                    string[] co = cep.Split(':');
                    try
                    {
                        Grid.Columns[co[0]].Width = Convert.ToInt32(co[1]);
                    }
                    catch { }
                }
            }
            // Hidden again after the saved widths are applied, so the id column stays out of view
            // in any case.
            Grid.Columns["colId"].Visible = false;
        }

        /// <summary>
        /// Saves the selected document as a PDF through the same print object used for preview and
        /// printing.
        /// </summary>
        private void mnuDoPdf_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            wCMRWPF podgladWPF = new wCMRWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "cmr");
            podgladWPF.Pdf();
        }

        /// <summary>
        /// One-shot timer started by each key typed on the grid. Ten seconds after the last key it
        /// clears the term unless searches are set to be kept, then disables itself.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (mDanePodstawowe.PamietajWyszukiwanie == false)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
            }
            czas.Enabled = false;
        }

        /// <summary>
        /// Opens the new-document menu under the "Więcej" button, at the same offset as the print
        /// menu.
        /// </summary>
        private void btWiecej_Click(object sender, EventArgs e)
        {
            Point strata = new Point(-20, 42);
            menuDokumenty.Show((Button)sender, strata);
        }

        /// <summary>
        /// Any click on the grid restarts timer1, so the change poll waits a full interval after
        /// the last click.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
            if (Grid.CurrentRow == null)
                return;
            // The right-click context menu is offered only when PRO is 1 and the grid has rows; it
            // opens at the cursor position.
            if ((mDanePodstawowe.PRO == 1) && (Grid.Rows.Count > 0))
            {
                if (Grid.Rows.Count < 1)
                    return;
                if (e.Button == MouseButtons.Right)
                {                 
                    Point strata = new Point(e.X, e.Y);
                    menuKontekstowe.Show((DataGridView)sender, strata);
                }
            }
        }

        /// <summary>
        /// Handles function-key shortcuts for both the form and the grid. Add, edit and delete use
        /// the same LAN permission check as the buttons.
        /// </summary>
        private void fListaCMR_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;
                    if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1) { DodajC(); break; }
                    if ((mDanePodstawowe.p_CMR & 2) != 2) break;
                    DodajC();
                    break;
                case Keys.F3:
                    e.Handled = true;
                    Point strata = new Point(-20, 42);
                    // The menu is placed relative to the control that raised the key event, either
                    // the form or the grid.
                    menuDokumenty.Show((Control)sender, strata);
                    break;
                case Keys.F4:
                    e.Handled = true;
                    // Checks the loaded table, not the filtered grid, so a filter that hides every
                    // row still reaches EdytujC, which then checks the grid.
                    if (ds_dane.Rows.Count < 1)
                        return;
                    if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1) { EdytujC(); break; }
                    if ((mDanePodstawowe.p_CMR & 4) != 4) break;
                    EdytujC();
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1) return;
                    if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1) { UsunC(); break; }
                    if ((mDanePodstawowe.p_CMR & 8) != 8) break;
                    UsunC();
                    break;
                case Keys.F12:
                    e.Handled = true;
                    Point st = new Point(-20, 42);
                    // F12 always opens the print menu under the print button, whichever control
                    // has focus.
                    menuWydruki.Show(btDrukuj, st);
                    break;
                case Keys.F5:
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:
                    break;
            }
            if ((e.KeyCode == Keys.N) && (e.Modifiers == Keys.Control))
            {
                e.Handled = true;
                OtworzNotatke();
            }
            // Ctrl+P here sends the selected document straight to the printer (TYP_DRUKUJ) after
            // the same empty-grid and id checks as the menu actions.
            if ((e.KeyCode == Keys.P) && (e.Modifiers == Keys.Control))
            {
                e.Handled = true;
                if (Grid.Rows.Count < 1)
                    return;
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                    return;
                wCMRWPF podgladWPF = new wCMRWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "cmr");
                podgladWPF.Drukuj(cWydrukTyp.TYP_DRUKUJ);
            }
        }

        /// <summary>
        /// Type-to-search: printable keys pressed outside the search box are appended to mSzukana,
        /// copied into the box and applied at once. For example, "Kow" plus 'a' gives "Kowa", and
        /// '.' or Backspace then gives "Kow" again.
        /// </summary>
        private void fListaCMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turning the timer off and on restarts its 10-second countdown, so the term is
            // cleared only after ten seconds with no key typed.
            czas.Enabled = false;
            czas.Enabled = true;
            if (Sz == false)
            {
                // A period removes the last character instead of being added, so it works as a
                // second Backspace; a period cannot be searched for this way.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    e.Handled = true;
                    return;
                }
                // Escape and Enter are left unhandled so other handlers can still act on them.
                if (e.KeyChar == (char)27)
                {
                    return;
                }
                if (e.KeyChar == 13)
                    return;
                // Other control characters, such as Ctrl combinations, are consumed and never
                // become part of the term.
                if (Char.IsControl(e.KeyChar) && (e.KeyChar != 'S'))
                {
                    e.Handled = true;
                    return;
                }
                mSzukana = mSzukana + e.KeyChar;
                lbSzukaj.Text = mSzukana;
                Szukaj();
                e.Handled = true;
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        /// <summary>
        /// Typing in the box copies the whole box text into mSzukana, so later type-to-search on
        /// the grid continues from what the box shows.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) return;
            mSzukana = lbSzukaj.Text;
            Szukaj();
        }

        /// <summary>
        /// The mouse down and up handlers below swap each button between its pressed icon (name
        /// ending in 2) and its normal icon.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2"); ;
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        private void Button1_MouseUp(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej2"); ;
        }

        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2"); ;
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }
        /// <summary>
        /// zdarzenie wykonuje sie przy zamykaniu okna
        /// zapisuje rozmiary okna
        /// </summary>
        private void fListaCMR_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves window position and size under the LCMR key.
            ObslugaFormy form = new ObslugaFormy(this, nazwaFormy);
            form.ZapiszPozycji();
            //zapisujemy rozmiary kolumn
            List<string> cols = new List<string>();
            // Saves widths of nine columns in the name:width format that StylTabeli reads back;
            // the hidden helper columns are left out.
            cols.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            cols.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            cols.Add("colNazwa_2:" + Grid.Columns["colNazwa_2"].Width.ToString());
            cols.Add("colKraj_2:" + Grid.Columns["colKraj_2"].Width.ToString());            
            cols.Add("colNazwa_16:" + Grid.Columns["colNazwa_16"].Width.ToString());
            cols.Add("colNrRej:" + Grid.Columns["colNrRej"].Width.ToString());            
            cols.Add("colCzyDok:" + Grid.Columns["colCzyDok"].Width.ToString());
            cols.Add("colCzyDruk:" + Grid.Columns["colCzyDruk"].Width.ToString());
            cols.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", cols), mDanePodstawowe.idUzytkownik);

            // A panel wider than 54 pixels, scaled by the display factor, counts as wide and is
            // saved as 0; otherwise 1 is saved, which MinMax reads back as narrow on the next
            // load.
            int spliterWidth = 54;
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            if (factor != 1) { spliterWidth = (int)(54 * factor); }
            if (panelPrzyciski.Width > spliterWidth) mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            else mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);

            // Reloads the saved settings so values written here are seen by code that reads them
            // later.
            mDanePodstawowe.mParametry.Odswiez();

        }
        /// <summary>
        /// With 1 the button panel shrinks to an icon-only strip; with any other value it gets full
        /// labels. For example, at factor 1.25 the splitter moves to 67 or 157 pixels.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text ="";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";
                //skalowanie formularza
                float factor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * factor);
                //skalowanie formularza - koniec
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btWiecej.Text = "Więcej (F3)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";
                //skalowanie formularza
                float factor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * factor);
                //skalowanie formularza - koniec
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }            
        }

        /// <summary>
        /// Toggles the panel: a panel wider than the narrow threshold collapses, otherwise it
        /// expands.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int spliterWidth = 54;
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            if (factor != 1) { spliterWidth = (int)(54 * factor); }
            if (panelPrzyciski.Width > spliterWidth)
            {
                MinMax(1);
                return;
            }
            MinMax();
        }

        /// <summary>
        /// Shows the pressed icon for the action the click will take, using the same width test as
        /// btMinMax_Click.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int spliterWidth = 54;
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            if (factor != 1) { spliterWidth = (int)(54 * factor); }
            if (panelPrzyciski.Width > spliterWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2"); ;
                return;
            }
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2"); ;
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int spliterWidth = 54;
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            if (factor != 1) { spliterWidth = (int)(54 * factor); }
            if (panelPrzyciski.Width > spliterWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
                return;
            }
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");

        }

        /// <summary>
        /// Reapplies the search filter.
        /// </summary>
        private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// Reapplies the search filter.
        /// </summary>
        private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// Returns while the constructor is still filling the combo; after that, a new period is
        /// saved for the user and the list is reloaded for it.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (czyMoznaSzukaj == false)
                return;
            ZapiszOkresyDoParametrow();
            NoweDane();
        }

        private void ZapiszOkresyDoParametrow()
        {
            // Saves the ShortName value of the selected period; WczytanieOkresowDoComboBox reads
            // it back as an integer.
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }
        /// <summary>
        /// Fills the three status image columns for each cell as it is drawn. All checks read the
        /// hidden helper columns of the same row, and any exception in these checks leaves the cell
        /// value as it is.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The print icon is shown only when a print date exists and is later than
                // 1980-01-01; earlier dates count as never printed. The cell must still hold
                // DBNull, so an icon already set is not replaced.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" &&
                    Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value &&
                    Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01") &&
                    e.Value == DBNull.Value)
                {               
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");  
                    // The tooltip holds the print date as text, for example "Wydrukowany "
                    // followed by the stored date.
                    Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " +
                        Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString(); ;
                }
                //czy wygenerowano CMR na podstawie
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value &&
                    Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
                {
                    // A non-empty date in datadok means a document was generated from this CMR;
                    // the matching tooltip text is built in Grid_CellToolTipTextNeeded.
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");                   
                }
                // A czynotatka value of "N" marks a row that has a note.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                {
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");                  
                }
            }
            catch { }
            // Runs outside the try, so image cells are converted even when one of the checks above
            // threw.
            if (e.Value == DBNull.Value && Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
                e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws

        }

        /// <summary>
        /// Reloads the list and keeps the current row selected when it is still present.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        /// <summary>
        /// Same preview as the print menu, opened from the grid's right-click menu.
        /// </summary>
        private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            wCMRWPF podgladWPF = new wCMRWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "cmr");
            podgladWPF.Drukuj(cWydrukTyp.TYP_PODGLAD);
            WpfChildForm childForm = new(podgladWPF, "Wydruk", "cmr")
            {
                MdiParent = mDanePodstawowe._MDI
            };
            childForm.Show();
        }

        /// <summary>
        /// Change poll: stops itself while it works and starts again at the end, so ticks never
        /// overlap. It runs the query only for MySQL or LAN setups and not during archiving.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    // Reads the newest change time of the documents whose types are in the
                    // Sprzedazowe list; a change made elsewhere after the last load is noticed
                    // within one interval.
                    DataTable t = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data  from dok  where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ", 0);
                    DateTime data;
                    try
                    {

                        if (t.Rows.Count > 0)
                        {
                            data = Convert.ToDateTime(t.Rows[0].ItemArray[0].ToString());
                            // For example, rows loaded at 10:00:00 and a document saved elsewhere
                            // at 10:00:05 cause a reload, and the reload moves aktualnyCzas
                            // forward. A null or unparsable result throws and is ignored.
                            if (aktualnyCzas < data)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch { }
                }
            timer1.Start();

        }

        /// <summary>
        /// Restarts the poll interval on each scroll, so the list is not reloaded under the user
        /// while scrolling.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        private void fListaCMR_Activated(object sender, EventArgs e)
        {
            // Gives the grid focus each time the window becomes active, so the keyboard shortcuts
            // and type-to-search work at once.
            Grid.Focus();
        }

        /// <summary>
        /// Down arrow in the search box moves focus to the grid, so the filtered rows can be
        /// browsed by keyboard.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        private void mnuCMR_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Opens a new editor and fills it from the selected CMR through CMR_na_CMR. The call comes
        /// after Show, and exceptions are swallowed.
        /// </summary>
        private void mnuCMRNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            try
            {
                this.mCMR = null;
                this.mCMR = new fCMR();
                this.mCMR.MdiParent = mDanePodstawowe._MDI;
                this.mCMR.Wywolanie_dok = this;
                this.mCMR.Show();
                this.mCMR.CMR_na_CMR(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                this.mCMR.Focus();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Edits the note of the selected document in a modal WPF dialog and saves it only when the
        /// dialog reports it was saved.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            //kod wylapujacy dokument na ktorym jesteśmy
            cCMR faktura = new cCMR();
            faktura.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fNotatkaWPF p = new fNotatkaWPF();
            // Making the main MDI window the dialog's owner keeps the dialog above the application
            // while it is open.
            var hwnd = new WindowInteropHelper(p).Owner = ((Form)mDanePodstawowe._MDI).Handle;
            // Lets the WPF window receive keyboard input correctly inside the WinForms message
            // loop.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(p);
            p.Notatka = faktura.notatka;
            p.Tytul = faktura.nazwa;
            p.ShowDialog();
            if (p.Zapisane == true)
            {
                // The id is read from the grid again after the dialog closes, so the note is saved
                // to whatever row is current at that moment.
                faktura.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), p.Notatka);                
            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Sizes the grid to fill the right panel minus fixed margins. For example, at factor 1.5
        /// the width is the splitter width minus (SplitterDistance + 31) and the height is the
        /// splitter height minus 75; at factor 1 only the width changes.
        /// </summary>
        private void fListaCMR_Paint(object sender, PaintEventArgs e)
        {          
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            if (factor != 1)
            {
                Size size = new Size();
                size.Width = spliter.Size.Width - (spliter.SplitterDistance + (int)(21 * factor));
                size.Height = spliter.Size.Height - (int)(50 * factor);
                Grid.Size = size;
            }
            else
            {
                Size size = Grid.Size;
                size.Width = spliter.Size.Width - (spliter.SplitterDistance + 21);
                Grid.Size = size;
            }
        }

        /// <summary>
        /// Binds the period list, showing LongName and using ShortName as the value. A saved period
        /// above 0 is selected by matching its text to ShortName; otherwise the first entry is
        /// used.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString(); ;
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) < 1)
                cbOkresy.SelectedIndex = 0;

        }

        /// <summary>
        /// Builds tooltips on demand for the note and related-document icons; each hover on such a
        /// cell runs a database lookup.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
            {
                e.ToolTipText = this.pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value &&
                    Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
            {
                e.ToolTipText = this.jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }

        /// <summary>
        /// Joins both directions of CMR links into one tooltip. For example, with both present the
        /// text is "Wygenerował: \nA\nUtworzony z: \nB"; with only links the CMR was created from,
        /// it is "Utworzony z: \nB"; with neither it is empty.
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string fakturyNaPodsatawie = cPowiazanie.pobierzDokumentyPowiazaneZCMRWygenerowane(idDok);
            string dokumentyPowiazane = cPowiazanie.pobierzDokumentyPowiazaneZCMRUtworzeone(idDok);
            string ostateznyNawias = fakturyNaPodsatawie != "" ? "Wygenerował: \n" + fakturyNaPodsatawie : "";
            if (dokumentyPowiazane != "")
            {
                ostateznyNawias = ostateznyNawias + (ostateznyNawias != "" ? "\n" : "");
                ostateznyNawias += "Utworzony z: \n" + dokumentyPowiazane;
            }
            return ostateznyNawias;
        }
        /// <summary>
        /// Returns an empty text for id 0 without a database call; otherwise loads the document and
        /// returns its note.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            if (idDok == 0) return "";
            cCMR faktura = new cCMR();
            faktura.CzyJestDokumentPoId(idDok);
            return faktura.notatka;
        }
        /// <summary>
        /// czy można wykonaywać szukanie
        /// </summary>
        private bool czyMoznaSzukaj;

        /// <summary>
        /// After a column sort, moves the current cell back to the row whose id was remembered
        /// before sorting; column index 4 is colCzyNota in the designer order. If no row matches,
        /// the cell chosen by the sort stays.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            DataGridViewRow row;
            foreach (DataGridViewRow row_loopVariable in Grid.Rows)
            {
                row = row_loopVariable;
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[4];
                    break;
                }
            }
        }
        /// <summary>
        /// Id of the last row the user moved to by keyboard or mouse; 0 means none has been
        /// recorded yet.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;
        /// <summary>
        /// The KeyUp and MouseUp handlers record the current row's id so Grid_Sorted can find the
        /// row again after its position changes.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Header cells (row index -1) of the three status columns draw an icon instead of text.
        /// Setting Handled stops the default header drawing over the icon.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((Grid.Columns[e.ColumnIndex].Name == "colCzyDruk") && e.RowIndex == -1)
            {

                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);                
                e.Handled = true;
            }
            if ((Grid.Columns[e.ColumnIndex].Name == "colCzyDok") && e.RowIndex == -1)
            {

                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
                e.Handled = true;
            }
            if ((Grid.Columns[e.ColumnIndex].Name == "colCzyNota") && e.RowIndex == -1)
            {

                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
            }
        }

    }
}
