/*
 * Shows a searchable list of finance documents and lets the user add, edit, delete, preview, print
 * and annotate them. NoweDane loads the rows into ds_dane and binds them to Grid. Szukaj then
 * filters that table by the search text, either typed straight into the grid (mSzukana) or into
 * lbSzukaj. Every action reads the document id from the hidden colId cell of the current row and
 * passes it to fDokumentKp, cDok or wKPWPF. In MySql or LAN mode, timer1 polls the latest update
 * time and reloads when it is newer than aktualnyCzas. Window position, column widths and the
 * collapsed state of the button panel are saved per user when the form closes and restored when it
 * loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using System.Data;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Class fListKP
    /// </summary>
    /// <seealso cref="Form" />
    internal class fListKP : Form
    {

        #region "  Zmienne  "

        /// <summary>
        /// Key prefix for this form's stored settings: window position, "KP_columns" for the column
        /// widths and "minmaxKP" for the button-panel state.
        /// </summary>
        private static string nazwaFormy = "KP";
        /// <summary>
        /// True while lbSzukaj has focus. fListKP_KeyPress then stops building the search, because
        /// lbSzukaj_KeyUp takes the text straight from the box.
        /// </summary>
        private bool sz;

        /// <summary>
        /// Search text built from keys typed while the grid has focus. lbSzukaj_KeyUp overwrites it
        /// with the box text, so both input paths continue from the same string.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// Table from the most recent load. Szukaj filters its DefaultView, and that view is what
        /// Grid shows.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Local time of the last load. timer1_Tick compares it with the newest aktualizacja value
        /// in the database to decide whether to reload.
        /// </summary>
        private System.DateTime aktualnyCzas;
        /// <summary>
        /// Id of the row last made current by mouse or keyboard. Grid_Sorted uses it to find that
        /// document again after a sort reorders the rows.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

        private IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal DataGridView Grid;
        internal Button btUsun;
        internal ToolStripMenuItem mnuDrukuj;
        /// <summary>
        /// Runs 10 seconds after the last key typed into the grid. When it fires, the search text
        /// is cleared unless the search should be remembered.
        /// </summary>
        internal Timer czas;
        internal ToolStripMenuItem mnuDrukujOK;
        internal ToolStripMenuItem mnuDrukujKopia;
        internal ToolStripMenuItem mnuDrukujDuplikat;
        internal Label Label1;
        internal TextBox lbSzukaj;
        internal ToolStripMenuItem mnuPodglad;
        internal ContextMenuStrip mnuWydruki;
        internal ToolTip ToolTip1;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private Button btMinMax;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colNip;
        private DataGridViewTextBoxColumn colBrutto;
        private Button btReload;
        /// <summary>
        /// Polling timer for changes made elsewhere. Szukaj starts it, and scrolling or clicking
        /// the grid restarts it, so a poll comes 10 seconds after the last interaction.
        /// </summary>
        private Timer timer1;
        internal ContextMenuStrip menuKontent;
        private ToolStripMenuItem mnuNotatka;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="fListKP"/> class.
        /// </summary>
        internal fListKP()
        {
            // InitializeComponent must run first, because NoweDane uses Grid and timer1, and
            // StylTabeli needs the grid columns to exist. KeyPreview sends keys to fListKP_KeyDown
            // and fListKP_KeyPress before the focused control sees them, so the F-keys and
            // type-to-search work while the grid has focus.
            InitializeComponent();
            NoweDane();
            StylTabeli();
            KeyPreview = true;
        }

        #region "  Funkcje  "

        /// <summary>
        /// Nowe dane
        /// </summary>
        private void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Id of the document selected before the reload, so the same document can be selected
            // again afterwards. Zero means none.
            int id = 0;
            // On the first call from the constructor the grid has no current row yet. Reading it
            // throws, the empty catch swallows the exception, and id stays 0.
            try
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }
            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            // Loads the finance document types, newest sale date first, then highest number. The
            // aliases data and kontrahent match the DataPropertyName of the grid columns and the
            // column names used in the filter in Szukaj.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,sprz as data,nazwak as kontrahent,nip,brutto from dok where typ in (" + cTypDokZapytanieSelect.Finansowe + ") order by sprz desc, nr desc ", 0);
            Grid.DataSource = ds_dane;
            // The filter must be applied before the search below. Otherwise index i would point
            // into the unfiltered list. This call also restarts the refresh timer.
            Szukaj();

            // Linear scan over the filtered rows. If the filter hides the previously selected
            // document, the loop finds nothing and the grid keeps its default selection.
            if (id > 0)
            {
                int w = Grid.RowCount;
                for (int i = 0; i < w; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == id)
                    {
                        // Row 0 is deselected and the match is selected. Setting CurrentCell also
                        // moves the current row, which is what the edit, delete, print and note
                        // actions read.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        try
                        {
                            // Any exception from scrolling the row into view is swallowed, so the
                            // selection made above still stands.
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

        /// <summary>
        /// Handles the Click event of the btDrukuj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // The menu opens 20 px left of the button and 42 px below its top. The F12 handler
            // uses the same offset, so both ways open the menu in the same place.
            Point p = new Point(-20, 42);
            mnuWydruki.Show((Control)sender, p);
        }

        /// <summary>
        /// Handles the Click event of the btDodaj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        private void DodajC()
        {
            // Looks up the "KP" document type. Its id is passed as Typ, so the new editor creates
            // a document of that type.
            cTypDok mt = new cTypDok("KP");
            int t = mt.id;

            // The editor opens as an MDI child of the main window. Wywolanie gives it a reference
            // back to this list.
            var dodaj = new fDokumentKp() { Wywolanie = this, MdiParent = mDanePodstawowe._MDI, Typ = t };
            dodaj.Show();
            dodaj.Focus();
            dodaj.Odpal();
        }

        /// <summary>
        /// Handles the Click event of the btUsun control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        private void UsunC()
        {
            // Returns at once when the grid is empty or the current row's id is 0. The edit, print
            // and note actions use the same two guards.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // The confirmation names the document. A null number shows as empty quotes, because
            // ?.ToString() yields null and concatenation treats it as empty.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == System.Windows.Forms.DialogResult.Yes)
            {
                cDok doks = new cDok();
                doks.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                // The list reloads only when Usun returns true. Otherwise the row stays on screen
                // as it was.
                if (doks.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    NoweDane();
                }
            }
        }

        /// <summary>
        /// Odswiezs this instance.
        /// </summary>
        internal void Odswiez()
        {
            // Reload entry point that other classes in the assembly can call, since NoweDane is
            // private.
            NoweDane();
        }

        /// <summary>
        /// Handles the Click event of the btEdycja control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            cDok doks = new cDok();
            doks.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            // The editor opens the existing document through idDokument instead of the Typ used
            // when adding.
            var dodaj = new fDokumentKp() { Wywolanie = this, MdiParent = mDanePodstawowe._MDI, idDokument = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
            dodaj.Show();
            dodaj.Odpal();
            dodaj.Focus();
        }

        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            // Builds the printout for the current document id with the "KP" kind. The same object
            // type serves preview and every print variant below.
            wKPWPF wr = new wKPWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");

            // The WPF preview is wrapped in an MDI child window only when Podglad returns true.
            // Otherwise nothing opens.
            if (wr.Podglad())
            {
                var p = new WpfChildForm(wr, "Wydruk", "fin");
                p.MdiParent = mDanePodstawowe._MDI;
                p.Show();
            }
        }

        /// <summary>
        /// Handles the Click event of the mnuDrukuj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void mnuDrukuj_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            // Prints straight away, without showing a preview first.
            wKPWPF wr = new wKPWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");

            wr.Drukuj();
        }

        /// <summary>
        /// Szukajs this instance.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            try
            {
                // The typed text is escaped before it goes into the filter expression, so
                // characters with special meaning are matched literally.
                string szukana = EscapeLike(lbSzukaj.Text);
                // Matches the text anywhere in the NIP, number or contractor columns. Example:
                // "KP/1" becomes "nip like '%KP/1%' or nazwa like '%KP/1%' or kontrahent like
                // '%KP/1%'".
                ds_dane.DefaultView.RowFilter = "nip like '%" + szukana + "%' or nazwa like '%" + szukana + "%' or kontrahent like '%" + szukana + "%'";
            }
            catch
            {
            }
            // Every filter change, including the one inside NoweDane, restarts the polling timer.
            timer1.Start();
        }

        /// <summary>
        /// Escapes text for a LIKE pattern in a DataView filter. Brackets, * and % are wrapped in
        /// brackets so they match literally, and a single quote is doubled so it stays inside the
        /// quoted literal. Example: "50%" becomes "50[%]" and "O'K" becomes "O''K". Null is treated
        /// as an empty string, which gives the pattern '%%'.
        /// </summary>
        private static string EscapeLike(string tekst)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char ch in tekst ?? "")
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                {
                    sb.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Handles the DoubleClick event of the Grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row does the same as EdytujC, except that the editor gets focus
            // before Odpal runs.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doks = new cDok();
            doks.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            var dodaj = new fDokumentKp() { Wywolanie = this, MdiParent = mDanePodstawowe._MDI, idDokument = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
            dodaj.Show();
            dodaj.Focus();
            dodaj.Odpal();
        }

        /// <summary>
        /// Handles the Load event of the fListKP control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void fListKP_Load(object sender, EventArgs e)
        {
            // Restores the saved window position, then makes sure the window has a usable size.
            // MinMax applies the stored button-panel state, where 1 means collapsed.
            ObslugaFormy ob = new ObslugaFormy(this, nazwaFormy);
            ob.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            IkonyNaPrzyciskach();
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            // The designer hides btDodaj. It is shown only when PROPLUS is 0 or the finance module
            // is off. The F2 key calls DodajC whether or not the button is visible.
            if ((mDanePodstawowe.PROPLUS == 0) || (!mDanePodstawowe.WlaczFinanse))
            {
                btDodaj.Visible = true;
            }
        }

        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        private void UstawMinimalnyRozmiarOkna()
        {
            // Thresholds and defaults scale with the display. Example: at a scale of 1.5, a width
            // of 300 px or less becomes 900 px, and a height of 75 px or less becomes 750 px.
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (Width <= (200 * scaleFactor))
            {
                Width = (int)(600 * scaleFactor);
            }
            if (Height <= (50 * scaleFactor))
            {
                Height = (int)(500 * scaleFactor);
            }

        }

        /// <summary>
        /// Stylyss the tabeli.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                // Alternate row colouring is switched on only when KolowanieTabeli is set.
                this.Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            Grid.Columns[0].Visible = false;
            // Stored per user as "name:width" pairs separated by ';', for example
            // "colNazwa:120;colData:90". These are the pairs fListKP_FormClosed writes.
            String gridColumns = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (gridColumns != "")
            {
                String[] colSplit = gridColumns.Split(';');
                foreach (var item in colSplit)
                {
                    String[] col = item.Split(':');
                    // An entry with no ':', a width that is not a number or an unknown column name
                    // throws here. The entry is then skipped and the designer width stays.
                    try
                    {
                        Grid.Columns[col[0]].Width = Convert.ToInt32(col[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Tick event of the czas control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void czas_Tick(object sender, EventArgs e)
        {
            // fListKP_KeyPress restarts this timer on every key, so the clear happens 10 seconds
            // after the last key. The timer then turns itself off until the next key.
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
            }
            czas.Enabled = false;
        }

        /// <summary>
        /// Handles the Click event of the mnuDrukujOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void mnuDrukujOK_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wKPWPF wr = new wKPWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");

            // The three print variants below differ only in the wKPWPF method they call; the
            // guards and setup are the same.
            wr.DrukujOryginalKopie();
        }

        /// <summary>
        /// Handles the Click event of the mnuDrukujKopia control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void mnuDrukujKopia_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wKPWPF wr = new wKPWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");

            wr.DrukujKopie();
        }

        /// <summary>
        /// Handles the Click event of the mnuDrukujDuplikat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void mnuDrukujDuplikat_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wKPWPF wr = new wKPWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");

            wr.DrukujDuplikat();
        }

        /// <summary>
        /// Handles the KeyDown event of the fListKP control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void fListKP_KeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut marks the key as handled. F4 and F8 check for an empty grid before
            // calling helpers that check it again. The early return also skips the Ctrl+N test
            // below.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;

                    DodajC();

                    break;

                case Keys.F4:
                    e.Handled = true;

                    if (Grid.Rows.Count < 1)
                    {
                        return;
                    }
                    EdytujC();

                    break;

                case Keys.F8:
                    e.Handled = true;

                    if (Grid.Rows.Count < 1)
                    {
                        return;
                    }

                    UsunC();

                    break;

                case Keys.F12:
                    e.Handled = true;
                    Point p = new Point(-20, 42);
                    // Anchored on btDrukuj rather than on the sender, so the menu opens in the
                    // same place as a button click.
                    mnuWydruki.Show(btDrukuj, p);

                    break;
            }
            // Opens the note from the keyboard. These are the same keys shown as the shortcut of
            // mnuNotatka in the grid's context menu.
            if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                OtworzNotatke();
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the fListKP control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void fListKP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turning the timer off and on restarts its 10-second count, which moves the automatic
            // clearing of the search later.
            czas.Enabled = false;
            czas.Enabled = true;
            // Type-to-search works only while lbSzukaj lacks focus. Otherwise the box and
            // lbSzukaj_KeyUp handle the text.
            if (sz == false)
            {
                // A full stop removes the last search character, like Backspace. Example: "ABC"
                // followed by '.' becomes "AB", and the filter becomes '%AB%'.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }

                // Character code 8 is Backspace and gets the same trimming. On an empty search the
                // text stays empty and the filter is applied again.
                if (((int)e.KeyChar) == 8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }

                // Escape (27) and Enter (13) leave the search unchanged. Neither is marked as
                // handled.
                if (((int)e.KeyChar) == 27)
                {
                    return;
                }
                if (((int)e.KeyChar) == 13)
                {
                }
                else
                {
                    // Other control characters are swallowed. Printable characters are appended.
                    // Example: typing K then P gives "KP", and the box and filter follow it.
                    if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        mSzukana += e.KeyChar;
                        lbSzukaj.Text = mSzukana;
                        Szukaj();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Leave event of the lbSzukaj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            sz = false;
        }

        /// <summary>
        /// Handles the Enter event of the lbSzukaj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            sz = true;
        }

        /// <summary>
        /// Handles the KeyUp event of the lbSzukaj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key except Enter copies the box text into mSzukana and filters again, so
            // typing later continues from the same text.
            if (e.KeyCode != Keys.Enter)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the btDodaj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed-state icons: each button shows its "2" image while the mouse is down, and
            // its MouseUp handler puts back the normal image.
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        /// <summary>
        /// Handles the MouseUp event of the btDodaj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        /// <summary>
        /// Handles the MouseDown event of the btEdycja control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        /// <summary>
        /// Handles the MouseUp event of the btEdycja control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        /// <summary>
        /// Handles the MouseDown event of the btUsun control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        /// <summary>
        /// Handles the MouseUp event of the btUsun control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        /// <summary>
        /// Handles the MouseDown event of the btDrukuj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        /// <summary>
        /// Handles the MouseUp event of the btDrukuj control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Handles the FormClosed event of the fListKP control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
        private void fListKP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window position under the same key that fListKP_Load reads.
            ObslugaFormy ob = new ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();

            // Writes widths in the "name:width;..." format that StylTabeli parses. colId is hidden
            // and not saved.
            System.Collections.Generic.List<string> kolumny = new System.Collections.Generic.List<string>();
            kolumny.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            kolumny.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            kolumny.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width.ToString());
            kolumny.Add("colNip:" + Grid.Columns["colNip"].Width.ToString());
            kolumny.Add("colBrutto:" + Grid.Columns["colBrutto"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);

            // Width of the collapsed panel at the current scale. Example: at a scale of 1.25 it is
            // 67 px. A wider panel means expanded, which is stored as 0; otherwise 1 is stored.
            int j = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                j = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > j)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }

            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Collapsed (1) removes the button labels and narrows the splitter to 54 px times the
        /// scale. Anything else restores the labels and sets 126 px times the scale. Example at a
        /// scale of 1.5: 81 px versus 189 px. panelPrzyciski fills Panel1, so its width follows
        /// this distance, and the width tests elsewhere rely on that.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scaleFactor);

                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
                return;
            }
            btDodaj.Text = "Dodaj (F2)";
            btEdycja.Text = "Edytuj (F4)";
            btUsun.Text = "Usuń (F8)";
            btDrukuj.Text = "Wydruki (F12)";

            float scaleFactor2 = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (int)(126 * scaleFactor2);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
        }

        /// <summary>
        /// Toggles the panel. A panel wider than the collapsed width is expanded, so it collapses;
        /// otherwise it expands.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int j = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                j = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > j)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// The pressed icon matches the current state: "min2" while expanded and "max2" while
        /// collapsed. MouseUp puts back the normal icon for that state.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int j = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                j = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > j)
            {
                Control p = (Control)sender;
                p.BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                Control p = (Control)sender;
                p.BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int j = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                j = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > j)
            {
                Control p = (Control)sender;
                p.BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                Control p = (Control)sender;
                p.BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while it checks, so a slow query or reload cannot start another
            // tick. It is started again at the end.
            timer1.Stop();
            // Polling runs only for a shared database (MySql or LAN), and not while archiving is
            // running.
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    System.DateTime dbCzas;
                    // Newest update time among all finance documents.
                    DataTable dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Finansowe + ")  ", 0);
                    // If the maximum is null, ToString gives an empty string, Convert.ToDateTime
                    // throws, and the catch skips the reload.
                    try
                    {
                        if (dt.Rows.Count > 0)
                        {
                            dbCzas = Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString());
                            // Example: the list loads at 10:00:00 and another station saves a
                            // document at 10:00:05. The maximum is later than aktualnyCzas, so the
                            // list reloads and the mark is reset.
                            if (aktualnyCzas < dbCzas)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            timer1.Start();
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            // The notes context menu opens on right-click only when PRO is 1 and the grid has
            // rows.
            if (mDanePodstawowe.PRO == 1)
            {
                if (Grid.Rows.Count < 1)
                {
                    return;
                }

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    Point p = new Point(e.X, e.Y);
                    menuKontent.Show((Control)sender, p);
                }
            }
            // Any click in the grid delays the next poll by a full interval.
            timer1.Stop();
            timer1.Start();
        }

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        private void fListKP_Activated(object sender, EventArgs e)
        {
            // Keeps keyboard focus on the grid when the window is activated, so typed characters
            // go to type-to-search.
            Grid.Focus();
        }

        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doks = new cDok();
            // Loads the document by id so that its note and name can be read from doks below.
            doks.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            fNotatkaWPF f = new fNotatkaWPF();
            // Owning the WPF dialog by the main MDI window keeps it in front of that window.
            // Modeless keyboard interop lets keys reach the WPF window from the Windows Forms
            // message loop.
            new System.Windows.Interop.WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
            f.Notatka = doks.notatka;
            f.Tytul = doks.nazwa;
            f.ShowDialog();
            // The note is written back only when the dialog reports that it was saved. Closing
            // without saving stores nothing.
            if (f.Zapisane)
            {
                doks.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), f.Notatka);
            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        private void fListKP_Paint(object sender, PaintEventArgs e)
        {
            // The grid fills Panel2 minus a 21 px margin. Example at a scale of 1: 590 - 126 - 21
            // = 443, the designer width. When the scale is not 1, the margin and the 50 px height
            // reserve scale too; at 1.5 they become 31 px and 75 px.
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                Grid.Size = new System.Drawing.Size(this.spliter.Size.Width - this.spliter.SplitterDistance - (int)(21 * scaleFactor),
                                                    this.spliter.Size.Height - (int)(50 * scaleFactor));
            }
            else
            {
                Grid.Size = new System.Drawing.Size(this.spliter.Size.Width - this.spliter.SplitterDistance - 21,
                                                    this.Grid.Size.Height);
            }
        }

        private void Grid_Sorted(object sender, EventArgs e)
        {
            // Makes the remembered document current again after a header sort, on its Nazwa
            // column. If no row has that id, the current cell stays where the sort left it.
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[1];
                    return;
                }
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            // Records the current row's id so Grid_Sorted can find it again. Rows with id 0 do not
            // overwrite the stored value.
            if (Grid.CurrentRow == null)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            // Same recording for keyboard navigation.
            if (Grid.CurrentRow == null)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        #endregion

        #region "  Projektant  "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, both context menus and both timers, so disposing it
            // also disposes them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btDodaj starts hidden. The grid is read-only with single full-row
        /// selection, and its columns bind by DataPropertyName to the query aliases. Both timers
        /// use 10 000 ms and are not started here; Szukaj starts timer1 and key presses start czas.
        /// The splitter starts at 126 px, the expanded width used by MinMax.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListKP));
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            DataGridViewCellStyle stylKwoty = new DataGridViewCellStyle();
            btDrukuj = new Button();
            btEdycja = new Button();
            btDodaj = new Button();
            Grid = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colData = new DataGridViewTextBoxColumn();
            colKontrahent = new DataGridViewTextBoxColumn();
            colNip = new DataGridViewTextBoxColumn();
            colBrutto = new DataGridViewTextBoxColumn();
            btUsun = new Button();
            ToolTip1 = new ToolTip(components);
            btMinMax = new Button();
            btReload = new Button();
            mnuWydruki = new ContextMenuStrip(components);
            mnuPodglad = new ToolStripMenuItem();
            mnuDrukuj = new ToolStripMenuItem();
            mnuDrukujOK = new ToolStripMenuItem();
            mnuDrukujKopia = new ToolStripMenuItem();
            mnuDrukujDuplikat = new ToolStripMenuItem();
            czas = new Timer(components);
            Label1 = new Label();
            lbSzukaj = new TextBox();
            spliter = new SplitContainer();
            panelPrzyciski = new Panel();
            timer1 = new Timer(components);
            menuKontent = new ContextMenuStrip(components);
            mnuNotatka = new ToolStripMenuItem();
            ((ISupportInitialize)Grid).BeginInit();
            mnuWydruki.SuspendLayout();
            ((ISupportInitialize)spliter).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            panelPrzyciski.SuspendLayout();
            menuKontent.SuspendLayout();
            SuspendLayout();
            // 
            // btDrukuj
            // 
            btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
            btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
            btDrukuj.Location = new Point(3, 156);
            btDrukuj.Name = "btDrukuj";
            btDrukuj.Size = new Size(120, 45);
            btDrukuj.TabIndex = 15;
            btDrukuj.Text = "Wydruki (F12)";
            btDrukuj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
            btDrukuj.Click += new EventHandler(btDrukuj_Click);
            btDrukuj.MouseDown += new MouseEventHandler(btDrukuj_MouseDown);
            btDrukuj.MouseUp += new MouseEventHandler(btDrukuj_MouseUp);
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new Point(3, 54);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(120, 45);
            btEdycja.TabIndex = 14;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj dokument");
            btEdycja.Click += new EventHandler(btEdycja_Click);
            btEdycja.MouseDown += new MouseEventHandler(btEdycja_MouseDown);
            btEdycja.MouseUp += new MouseEventHandler(btEdycja_MouseUp);
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(120, 45);
            btDodaj.TabIndex = 12;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj nowy dokument");
            btDodaj.Visible = false;
            btDodaj.Click += new EventHandler(btDodaj_Click);
            btDodaj.MouseDown += new MouseEventHandler(btDodaj_MouseDown);
            btDodaj.MouseUp += new MouseEventHandler(btDodaj_MouseUp);
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.BackgroundColor = SystemColors.Control;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colNazwa, colData, colKontrahent, colNip, colBrutto });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new Size(443, 411);
            Grid.TabIndex = 11;
            Grid.VirtualMode = true;
            Grid.Scroll += new ScrollEventHandler(Grid_Scroll);
            Grid.Sorted += new EventHandler(Grid_Sorted);
            Grid.DoubleClick += new EventHandler(Grid_DoubleClick);
            Grid.KeyUp += new KeyEventHandler(Grid_KeyUp);
            Grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
            Grid.MouseUp += new MouseEventHandler(Grid_MouseUp);
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Numer";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            // 
            // colData
            // 
            colData.DataPropertyName = "data";
            colData.HeaderText = "Data wyst.";
            colData.Name = "colData";
            colData.ReadOnly = true;
            // 
            // colKontrahent
            // 
            colKontrahent.DataPropertyName = "kontrahent";
            colKontrahent.HeaderText = "Kontrahent";
            colKontrahent.Name = "colKontrahent";
            colKontrahent.ReadOnly = true;
            colKontrahent.Width = 250;
            // 
            // colNip
            // 
            colNip.DataPropertyName = "nip";
            colNip.HeaderText = "Nip";
            colNip.Name = "colNip";
            colNip.ReadOnly = true;
            // 
            // colBrutto
            // 
            colBrutto.DataPropertyName = "brutto";
            stylKwoty.Alignment = DataGridViewContentAlignment.MiddleRight;
            stylKwoty.Format = "N2";
            stylKwoty.NullValue = null;
            colBrutto.DefaultCellStyle = stylKwoty;
            colBrutto.HeaderText = "Kwota";
            colBrutto.Name = "colBrutto";
            colBrutto.ReadOnly = true;
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.Image = (Image)resources.GetObject("btUsun.Image");
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new Point(3, 105);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(120, 45);
            btUsun.TabIndex = 13;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń wybrany dokument");
            btUsun.Click += new EventHandler(btUsun_Click);
            btUsun.MouseDown += new MouseEventHandler(btUsun_MouseDown);
            btUsun.MouseUp += new MouseEventHandler(btUsun_MouseUp);
            // 
            // btMinMax
            // 
            btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btMinMax.BackgroundImage = (Image)resources.GetObject("btMinMax.BackgroundImage");
            btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            btMinMax.Location = new Point(96, 435);
            btMinMax.Name = "btMinMax";
            btMinMax.Size = new Size(27, 23);
            btMinMax.TabIndex = 22;
            ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            btMinMax.UseVisualStyleBackColor = true;
            btMinMax.Click += new EventHandler(btMinMax_Click);
            btMinMax.MouseDown += new MouseEventHandler(btMinMax_MouseDown);
            btMinMax.MouseUp += new MouseEventHandler(btMinMax_MouseUp);
            // 
            // btReload
            // 
            btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            btReload.Location = new Point(274, 9);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 34;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            btReload.Click += new EventHandler(btReload_Click);
            // 
            // mnuWydruki
            // 
            mnuWydruki.Items.AddRange(new ToolStripItem[] { mnuPodglad, mnuDrukuj, mnuDrukujOK, mnuDrukujKopia, mnuDrukujDuplikat });
            mnuWydruki.Name = "mnuWydruki";
            mnuWydruki.Size = new Size(268, 114);
            // 
            // mnuPodglad
            // 
            mnuPodglad.Name = "mnuPodglad";
            mnuPodglad.Size = new Size(267, 22);
            mnuPodglad.Text = "Podgląd dokument";
            mnuPodglad.Click += new EventHandler(mnuPodglad_Click);
            // 
            // mnuDrukuj
            // 
            mnuDrukuj.Name = "mnuDrukuj";
            mnuDrukuj.Size = new Size(267, 22);
            mnuDrukuj.Text = "Drukuj dokument (Oryginał + Kopia)";
            mnuDrukuj.Click += new EventHandler(mnuDrukuj_Click);
            // 
            // mnuDrukujOK
            // 
            mnuDrukujOK.Name = "mnuDrukujOK";
            mnuDrukujOK.Size = new Size(267, 22);
            mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
            mnuDrukujOK.Click += new EventHandler(mnuDrukujOK_Click);
            // 
            // mnuDrukujKopia
            // 
            mnuDrukujKopia.Name = "mnuDrukujKopia";
            mnuDrukujKopia.Size = new Size(267, 22);
            mnuDrukujKopia.Text = "Drukuj dokument (Kopia)";
            mnuDrukujKopia.Click += new EventHandler(mnuDrukujKopia_Click);
            // 
            // mnuDrukujDuplikat
            // 
            mnuDrukujDuplikat.Name = "mnuDrukujDuplikat";
            mnuDrukujDuplikat.Size = new Size(267, 22);
            mnuDrukujDuplikat.Text = "Drukuj dokument (Duplikat)";
            mnuDrukujDuplikat.Click += new EventHandler(mnuDrukujDuplikat_Click);
            // 
            // czas
            // 
            czas.Interval = 10000;
            czas.Tick += new EventHandler(czas_Tick);
            // 
            // Label1
            // 
            Label1.Location = new Point(5, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(44, 23);
            Label1.TabIndex = 24;
            Label1.Text = "Szukaj";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSzukaj
            // 
            lbSzukaj.Location = new Point(55, 9);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new Size(213, 23);
            lbSzukaj.TabIndex = 23;
            lbSzukaj.Enter += new EventHandler(lbSzukaj_Enter);
            lbSzukaj.KeyUp += new KeyEventHandler(lbSzukaj_KeyUp);
            lbSzukaj.Leave += new EventHandler(lbSzukaj_Leave);
            // 
            // spliter
            // 
            spliter.Dock = DockStyle.Fill;
            spliter.FixedPanel = FixedPanel.Panel1;
            spliter.IsSplitterFixed = true;
            spliter.Location = new Point(0, 0);
            spliter.Name = "spliter";
            spliter.Panel1.Controls.Add(panelPrzyciski);
            spliter.Panel2.Controls.Add(btReload);
            spliter.Panel2.Controls.Add(lbSzukaj);
            spliter.Panel2.Controls.Add(Label1);
            spliter.Panel2.Controls.Add(Grid);
            spliter.Size = new Size(590, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btDrukuj);
            panelPrzyciski.Controls.Add(btMinMax);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new Size(126, 461);
            panelPrzyciski.TabIndex = 23;
            // 
            // timer1
            // 
            timer1.Interval = 10000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // menuKontent
            // 
            menuKontent.Items.AddRange(new ToolStripItem[] { mnuNotatka });
            menuKontent.Name = "menuKontent";
            menuKontent.Size = new Size(160, 26);
            // 
            // mnuNotatka
            // 
            mnuNotatka.Name = "mnuNotatka";
            mnuNotatka.ShortcutKeys = Keys.Control | Keys.N;
            mnuNotatka.Size = new Size(159, 22);
            mnuNotatka.Text = "Notatka";
            mnuNotatka.Click += new EventHandler(mnuNotatka_Click);
            // 
            // fListKP
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(590, 461);
            Controls.Add(spliter);
            Icon = Resources.a2;
            Name = "fListKP";
            Text = "Lista dokumentów KP";
            Activated += new EventHandler(fListKP_Activated);
            FormClosed += new FormClosedEventHandler(fListKP_FormClosed);
            Load += new EventHandler(fListKP_Load);
            Paint += new PaintEventHandler(fListKP_Paint);
            KeyDown += new KeyEventHandler(fListKP_KeyDown);
            KeyPress += new KeyPressEventHandler(fListKP_KeyPress);
            ((ISupportInitialize)Grid).EndInit();
            mnuWydruki.ResumeLayout(false);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ((ISupportInitialize)spliter).EndInit();
            spliter.ResumeLayout(false);
            panelPrzyciski.ResumeLayout(false);
            menuKontent.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
