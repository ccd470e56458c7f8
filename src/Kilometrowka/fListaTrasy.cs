/*
 * Shows the rows of the trasy table (id, opis, cel, km) in a read-only grid and lets the user add,
 * edit, delete or, in picker mode, choose a row. NoweDane loads the whole table into ds_dane and
 * binds it, and Szukaj narrows it with a DataView RowFilter on opis. The search text comes either
 * from keys typed while the search box lacks focus (KeyPreview plus KeyPress build mSzukana) or
 * from the box itself. timer1 polls the newest aktualizacja value every 10 s and reloads when it
 * is later than the last load. On a LAN, non-admin users are limited by the bits of p_KLIMETROWKA,
 * and window position, column widths and the collapsed button bar are saved per user on close and
 * restored when the form is built and loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
    internal partial class fListaTrasy : Form
    {
        /// <summary>
        /// Every row of the trasy table as last loaded; the grid shows its DefaultView, so
        /// filtering never re-queries the database.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Add/edit dialog. It starts null, so the first IsDisposed check throws and the catch
        /// blocks create the dialog.
        /// </summary>
        private fTrasy mTrasy;
        /// <summary>
        /// Id chosen in picker mode, set just before the form closes; 0 until then.
        /// </summary>
        private int m_Id;
        private bool mUzyj = false;
        /// <summary>
        /// Search text built from keys typed while the search box lacks focus; each change is
        /// mirrored into lbSzukaj.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// Moment of the last load. timer1_Tick reloads only when the table's newest aktualizacja
        /// is later than this.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// True while lbSzukaj has focus. The form's KeyPress then skips its own buffer, so a key
        /// typed into the box is not added twice.
        /// </summary>
        private bool Sz = false;

        /// <summary>
        /// Prefix of every per-user setting key this form reads or writes: position, "LTR_columns"
        /// and "minmaxLTR".
        /// </summary>
        private string nazwaFormy = "LTR";
        internal ToolTip ToolTip1;
        /// <summary>
        /// Id of the row the user last selected by key or mouse, used to reselect that row after a
        /// column sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

        /// <summary>
        /// The grid gets its data before StylTabeli applies the saved column widths.
        /// </summary>
        internal fListaTrasy()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            // Lets the form see every key before the focused control does, which the F-key
            // shortcuts and type-to-search depend on.
            KeyPreview = true;
        }

        /// <summary>
        /// Picker mode. When true, a double-click or Użyj stores the row id in mId_ and closes the
        /// form instead of editing.
        /// </summary>
        public bool Uzyj
        {
            get
            {
                return mUzyj;
            }

            set
            {
                mUzyj = value;
                // The pick button shows only in picker mode.
                btUzyj.Visible = value;
            }
        }

        /// <summary>
        /// Id picked in picker mode; read it after the form closes. It stays 0 if the form closed
        /// without a pick.
        /// </summary>
        public int mId_
        {
            get
            {
                return m_Id;
            }

            set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// Reloads every row, reapplies the search filter and tries to keep the same route
        /// selected. Add, delete, saved edits, the reload button, Odswiez and the poll timer all
        /// call it.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,opis,cel,km from trasy order by opis ");
            int staryID = 0;

            // The current id is read before rebinding because setting DataSource resets the
            // current row. On the first call CurrentRow is null, the exception is swallowed and
            // staryID stays 0, so no reselection happens.
            try
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    staryID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }

            Grid.DataSource = ds_dane;
            // The filter is applied before the search for the old id, so a route hidden by the
            // filter is not reselected and the selection falls where binding left it.
            Szukaj();
            if (staryID > 0)
            {
                int noweId = Grid.RowCount;
                for (int I = 0, loopTo = noweId - 1; I <= loopTo; I++)
                {
                    if (Convert.ToInt32(Grid.Rows[I].Cells["colId"].Value) == staryID)
                    {
                        // Binding selects the first row by default; that selection is cleared so
                        // that only the matching row looks selected.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[I].Selected = true;
                        // colId is hidden and a hidden cell cannot become current, so a visible
                        // column is used to move the current row.
                        Grid.CurrentCell = Grid.Rows[I].Cells["colCel"];

                        // Ustawienie widocznego wiersza tylko gdy jest to sensowne
                        try
                        {
                            Grid.FirstDisplayedScrollingRowIndex = I;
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

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// A new fTrasy is shown modally whichever branch runs, and the list is reloaded afterwards
        /// whether or not anything was saved.
        /// </summary>
        private void DodajC()
        {
            try
            {
                if (mTrasy.IsDisposed)
                {
                    mTrasy = null;
                    mTrasy = new fTrasy();
                }

                mTrasy = new fTrasy();
                mTrasy.ShowDialog(this);
            }
            catch
            {
                mTrasy = new fTrasy();
                mTrasy.ShowDialog(this);
            }

            NoweDane();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Deletes the selected route after a yes/no question that shows its opis and cel. It does
        /// nothing on an empty grid or a row with id 0.
        /// </summary>
        private void UsunC()
        {
            DialogResult odp;
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            odp = cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć trasę '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colOpis"].Value?.ToString() + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colCel"].Value?.ToString() + "'?");
            if (odp == DialogResult.Yes)
            {
                // cTrasy.Usun reports success as a bool; the list is reloaded only then, so a
                // failed delete leaves the grid as it was.
                if (new cTrasy().Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    NoweDane();
                }
            }
        }

        /// <summary>
        /// Public entry point that lets other code force a reload of this list.
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the edit dialog for the selected route. The dialog is reused while it is not
        /// disposed, and a disposed or never-created one is replaced.
        /// </summary>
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

            try
            {
                if (mTrasy.IsDisposed)
                {
                    mTrasy = null;
                    mTrasy = new fTrasy();
                }
                else
                {
                    // A reused dialog still holds the previous route's id; it is reset to 0 so the
                    // next check loads the currently selected route.
                    mTrasy.ID = 0;
                }

                if (mTrasy.ID == 0)
                {
                    mTrasy.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }

                mTrasy.ShowDialog(this);
            }
            catch
            {
                mTrasy = new fTrasy();
                if (mTrasy.ID == 0)
                {
                    mTrasy.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }

                mTrasy.ShowDialog(this);
            }

            // Reloads only when the dialog reports it saved, so cancelling keeps the current
            // scroll and selection.
            if (mTrasy.Zapisane)
            {
                NoweDane();
            }
        }

        /// <summary>
        /// Applies lbSzukaj's text as a case-insensitive substring filter on opis. An empty box
        /// gives "like '%%'", which shows every row.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            try
            {
                // Single quotes are doubled to stay inside the string literal; for example O'Neil
                // becomes "opis like '%O''Neil%' ". If the expression still fails to parse, the
                // exception is swallowed and the previous filter stays in place.
                ds_dane.DefaultView.RowFilter = "opis like '%" + lbSzukaj.Text.Replace("'", "''") + "%' ";
            }
            catch
            {
            }

            // Every search or reload restarts polling.
            timer1.Start();
        }

        /// <summary>
        /// Double-click picks in picker mode. Otherwise it edits, and a non-admin LAN user may edit
        /// only with bit 4 of p_KLIMETROWKA.
        /// </summary>
        private void Tabelka_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            if (Uzyj)
            {
                mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                Close();
            }
            else if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
            {
                // Without the edit bit the double-click does nothing; there is no message.
                if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                {
                    EdytujC();
                }
            }
            else
            {
                EdytujC();
            }
        }

        /// <summary>
        /// Runs after the constructor, so data and column widths are already in place. Here
        /// position, size, icons, button-bar state and permissions are restored.
        /// </summary>
        private void fListaTrasy_Load(object sender, EventArgs e)
        {
            // Ustawienie pozycji i wielkosci formy
            var obsFormy = new ObslugaFormy(this, nazwaFormy);
            // Restores saved position and size first, so the minimum-size check below sees the
            // restored values.
            obsFormy.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            IkonyNaPrzyciskach();
            // The stored value is 1 for a collapsed button bar and 0 for an expanded one, as
            // written in fListaTrasy_FormClosed.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            // All four actions start disabled and each bit turns one back on: 2 add, 4 edit, 8
            // delete, 16 print. For example, p_KLIMETROWKA = 6 enables add and edit but not delete
            // or print. Admins and non-LAN users keep every button.
            if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                btDrukuj.Enabled = false;

                // Kontrola uprawnień przypisanych do uzytkownika
                if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
                    btDodaj.Enabled = true;
                if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                    btEdycja.Enabled = true;
                if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
                    btUsun.Enabled = true;
                if ((mDanePodstawowe.p_KLIMETROWKA & 16) == 16)
                    btDrukuj.Enabled = true;
            }
        }

        // Ładowanie ikon na przyciski
        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
            btUzyj.Image = cFunkcje.Icona("icon_uzyj");
        }

        /// <summary>
        /// Guards against a saved size that is too small to use. At scale 1.25, a width of 250 or
        /// less becomes 875, and a height of 62 or less becomes 625.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Oblicz współczynnik skali (1.0 = 100%, 1.25 = 125%, 1.5 = 150%)
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Ustawienie Form.Rozmiar
            if (Width <= (int)(200f * scaleFactor))
                Width = (int)(700f * scaleFactor);
            if (Height <= (int)(50f * scaleFactor))
                Height = (int)(500f * scaleFactor);
        }

        private void StylTabeli()
        {
            // Kolorowanie w tabeli DataGridView
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            // Expected format is "colOpis:300;colCel:100;colKm:80", as written on close. An empty
            // string keeps the designer widths.
            string DisabledColumns = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (DisabledColumns != "")
            {
                foreach (string data in DisabledColumns.Split(';'))
                {
                    string[] key = data.Split(':');
                    try
                    {
                        // An entry without a colon, with a non-numeric width or with an unknown
                        // column name throws here. It is skipped, and the other entries are still
                        // applied.
                        Grid.Columns[key[0]].Width = Convert.ToInt32(key[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// One-shot timeout (10 s): fires only if no key was typed since KeyPress restarted it,
        /// then disables itself.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                // Clears the typed buffer and the box text unless the user chose to keep searches;
                // Szukaj is not called here.
                lbSzukaj.Text = "";
            }

            czas.Enabled = false;
        }

        /// <summary>
        /// Same id guards as edit and delete. It stores the selected id in mId_ and closes the
        /// form.
        /// </summary>
        private void UzyjC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            Close();
        }

        private void btUzyj_Click(object sender, EventArgs e)
        {
            UzyjC();
        }

        /// <summary>
        /// F2, F3, F4 and F8 are handled here; the edit and delete keys check the same permission
        /// bits as the buttons, and F3 has no permission check.
        /// </summary>
        private void fListaTrasy_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: // dodaj
                    {
                        {
                            {
                                var withBlock = e;
                                // Marks the key handled first, so it is not also processed by the
                                // focused control.
                                withBlock.Handled = true;
                            }
                        }

                        if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
                            {
                                DodajC();
                            }
                        }
                        else
                        {
                            DodajC();
                        }

                        break;
                    }

                case Keys.F3: // uzyj   
                    {
                        {
                            {
                                var withBlock = e;
                                withBlock.Handled = true;
                            }
                        }

                        UzyjC();
                        break;
                    }

                case Keys.F4: // edytuj
                    {
                        {
                            {
                                var withBlock = e;
                                withBlock.Handled = true;
                            }
                        }

                        // Counts all loaded rows, not the filtered ones, so an empty filter result
                        // still reaches EdytujC, which checks the grid.
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                            {
                                EdytujC();
                            }
                        }
                        else
                        {
                            EdytujC();
                        }

                        break;
                    }

                case Keys.F8:
                    {
                        {
                            {
                                var withBlock = e;
                                withBlock.Handled = true;
                            }
                        }

                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
                            {
                                UsunC();
                            }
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
        /// Type-to-search: while focus is elsewhere, printable keys extend mSzukana and refilter at
        /// once.
        /// </summary>
        private void fListaTrasy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Toggling Enabled restarts the 10 s countdown, so czas_Tick clears the search only
            // after a pause in typing.
            czas.Enabled = false;
            czas.Enabled = true;

            // While the search box has focus it edits itself and lbSzukaj_KeyUp does the
            // filtering, so this buffer is left alone.
            if (Sz == false)
            {
                switch ((int)e.KeyChar)
                {
                    // A period works like backspace here, so "kr" followed by "." becomes "k". A
                    // period therefore cannot be searched for by type-to-search.
                    case '.':
                        {
                            if (mSzukana.Length > 0)
                            {
                                mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                            }

                            lbSzukaj.Text = mSzukana;
                            Szukaj();
                            break;
                        }

                    case 8: // backspace
                        {
                            if (mSzukana.Length > 0)
                            {
                                mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                            }

                            lbSzukaj.Text = mSzukana;
                            Szukaj();
                            break;
                        }

                    case 27: // escape
                        {
                            break;
                        }

                    case 13: // enter
                        {
                            break;
                        }

                    default:
                        {
                            // Other control characters are swallowed. Everything else is appended;
                            // for example "k" then "r" filters on "kr".
                            if (char.IsControl(e.KeyChar) & e.KeyChar != 'S')
                            {
                                {
                                    var withBlock1 = e;
                                    withBlock1.Handled = true;
                                }
                            }
                            else
                            {
                                mSzukana = mSzukana + e.KeyChar;
                                lbSzukaj.Text = mSzukana;
                                Szukaj();
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Leaving the box gives typed keys back to the form's buffer.
        /// </summary>
        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        /// <summary>
        /// Copies the box text into mSzukana, so both search paths share one value, and refilters
        /// on every key except Enter.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// Each button shows its "2" icon while the mouse is pressed and its normal icon again on
        /// release.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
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
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        private void btUzyj_MouseDown(object sender, MouseEventArgs e)
        {
            btUzyj.Image = cFunkcje.Icona("icon_uzyj2");
        }

        private void btUzyj_MouseUp(object sender, MouseEventArgs e)
        {
            btUzyj.Image = cFunkcje.Icona("icon_uzyj");
        }

        /// <summary>
        /// Saves the per-user state that StylTabeli and fListaTrasy_Load read back next time:
        /// position, column widths and bar state.
        /// </summary>
        private void fListaTrasy_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Zapisanie pozycji i wielkosci formy
            var obsFormy = new ObslugaFormy(this, nazwaFormy);
            obsFormy.ZapiszPozycji();

            // Zapamiętanie szerokości kolumn tabeli
            List<string> lista2 = new List<string>();
            // Builds "colOpis:300;colCel:100;colKm:80"-style text. The hidden colId is left out,
            // so its designer width always stands.
            lista2.Add("colOpis:" + Grid.Columns["colOpis"].Width.ToString());
            lista2.Add("colCel:" + Grid.Columns["colCel"].Width.ToString());
            lista2.Add("colKm:" + Grid.Columns["colKm"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", lista2.ToArray()), mDanePodstawowe.idUzytkownik);

            // Zapisanie parametru MinMax
            int menuWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f) // Jeśli chcemy automatyczne obliczenie:
            {
                menuWidth = (int)(54 * scaleFactor);
            }

            // The panel fills the splitter's first pane, so its width follows SplitterDistance. At
            // scale 1.5 the collapsed width equals the threshold of 81, which is not greater, so 1
            // (collapsed) is saved.
            if (panelPrzyciski.Width > menuWidth)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }

            // Refreshes the settings held by mParametry after the three writes above.
            mDanePodstawowe.mParametry.Odswiez();
        }

        // Minimalizuje i Maksymalizuje module pola przycisków
        private void MinMax(int min = 0)
        {
            // 1 collapses the bar to icons only (54 px scaled, e.g. 67 at 1.25). Any other value
            // restores the captions of the add, edit, delete and print buttons and widens the bar
            // to 126 px scaled (157 at 1.25).
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btUzyj.Text = "";
                btDrukuj.Text = "";

                // Oblicz współczynnik skali (1.0 = 100%, 1.25 = 125%, 1.5 = 150%)
                float scaleFactor1 = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54f * scaleFactor1);

                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";

                // Oblicz współczynnik skali (1.0 = 100%, 1.25 = 125%, 1.5 = 150%)
                float scaleFactor2 = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126f * scaleFactor2);

                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles on the current panel width rather than a stored flag. At 1.25 the threshold is
        /// 67, so a 157 px bar collapses, and a 67 px one, not being greater, expands.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int menuWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f) // Jeśli chcemy automatyczne obliczenie:
            {
                menuWidth = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > menuWidth)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Shows the pressed icon that matches the current state: min2 when expanded, max2 when
        /// collapsed. MouseUp then restores the matching plain icon.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int menuWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f) // Jeśli chcemy automatyczne obliczenie:
            {
                menuWidth = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > menuWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int menuWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f) // Jeśli chcemy automatyczne obliczenie:
            {
                menuWidth = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > menuWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        /// <summary>
        /// Polls every 10 s, but only for MySQL or LAN data, and skips while an archiving run is
        /// active.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped during the query so a slow database cannot stack up ticks; it is restarted
            // at the end on every path.
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 | mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    DateTime dbCzas;
                    DataTable tb;
                    if (mDanePodstawowe.MySql == 1)
                    {
                        // Both variants return a single row with the newest aktualizacja; the
                        // MySQL one adds limit 1.
                        tb = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from trasy limit 1 ");
                    }
                    else
                    {
                        tb = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from trasy  ");
                    }

                    try
                    {
                        if (tb.Rows.Count > 0)
                        {
                            // An empty table gives DBNull, whose empty text makes Convert throw.
                            // The catch then skips the reload.
                            dbCzas = Convert.ToDateTime(tb.Rows[0].ItemArray[0].ToString());
                            // For example, a load at 10:00:00 and a row changed at 10:00:05 by
                            // another user trigger a reload on the next tick.
                            if (aktualnyCzas < dbCzas)
                                NoweDane();
                        }
                    }
                    catch
                    {
                    }
                }
            }

            timer1.Start();
        }

        /// <summary>
        /// Stop then Start restarts the 10 s countdown, so polling, and any reload it triggers,
        /// waits a full interval after the last click or scroll.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Moving focus to the grid makes any typing go to the form's search buffer; if the box had
        /// focus, its Leave also clears Sz.
        /// </summary>
        private void fListaTrasy_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// Down arrow leaves the search box for the grid, so the result list can be walked with the
        /// keyboard.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                {
                    var withBlock = e;
                    withBlock.Handled = true;
                }

                Grid.Focus();
            }
        }

        /// <summary>
        /// Resizes the grid on every paint because the anchored grid does not follow the splitter
        /// when the DPI scale is not 100%.
        /// </summary>
        private void fListaTrasy_Paint(object sender, PaintEventArgs e)
        {
            // Oblicz współczynnik skali (1.0 = 100%, 1.25 = 125%, 1.5 = 150%)
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f) // Jeśli chcemy automatyczne obliczenie:
            {
                // Pozycja przycisków nie chce się zmniejszać do rozmiaru większych DPI/% więc musimy dopasować jego wielkości oraz pozycji
                var userGridSize = new Size();
                // At scale 1.25 with a 157 px splitter distance, the grid gets the splitter width
                // minus 157 minus 26, and its height minus 62.
                userGridSize.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor);
                userGridSize.Height = spliter.Size.Height - (int)(50 * scaleFactor);
                Grid.Size = userGridSize;
            }
            else
            {
                // Aktualizacja rozmiaru tabelki z listą tras
                var sz = Grid.Size;
                // At 100% only the width is set. For the designer size this gives 684 - 126 - 21 =
                // 537, and the anchors keep the height.
                sz.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
                Grid.Size = sz;
            }
        }

        /// <summary>
        /// After a header-click sort, moves the current cell back to the row whose id was
        /// remembered on the last key or mouse selection. Column 1 is used because column 0 is the
        /// hidden id.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in Grid.Rows)
            {
                if (Convert.ToInt32(item.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = item.Cells[1];
                    return;
                }
            }
        }

        /// <summary>
        /// Keeps the remembered id current after keyboard moves; rows with id 0 are ignored.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow is not null)
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
        }

        /// <summary>
        /// Same as Grid_KeyUp for mouse selection.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow is not null)
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
        }

        /// <summary>
        /// Shows km without trailing zeros and with at most 10 decimal places: 12.500 displays as
        /// 12.5 and 15.000 as 15, with the culture's decimal separator.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Sprawdzamy, czy formatujemy kolumnę colKm
            if (Grid.Columns[e.ColumnIndex].Name == "colKm" && e.Value != null)
            {
                // Próbujemy przekonwertować wartość na decimal
                if (decimal.TryParse(e.Value.ToString(), out decimal value))
                {
                    // Formatujemy na maksymalnie 10 miejsc po przecinku
                    e.Value = value.ToString("0.##########");
                    // Tells the grid the value is final, so it does not apply its own formatting
                    // on top; values that do not parse as decimals are left untouched.
                    e.FormattingApplied = true;
                }
            }
        }
    }
}
