/*
 * Shows the mileage log as a searchable grid, loaded from the kilometry table joined to samochod
 * for each vehicle's registration, and runs adding, editing, deleting and printing entries through
 * other forms. NoweDane loads the rows, reapplies the search filter through Szukaj and reselects
 * the row that was current before. Every add, and each edit or delete that reports success,
 * reloads through it, and timer1 polls the table's latest aktualizacja value to reload when it is
 * newer than the last load. Typing while the grid has focus builds a search string that filters
 * the cel column, and the czas timer clears it after ten idle seconds. On LAN for non-admins each
 * action is gated by bits of p_KLIMETROWKA, and the window position, column widths and collapsed
 * button panel are stored per user under keys built from nazwaFormy.
 */
using ZaldeVel.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Also works as a picker: with Uzyj set, a double-click stores the row id in mId_ and closes
    /// the form instead of opening the editor.
    /// </summary>
    internal class fListaEwidencjaPrzebiegu : Form
    {
        /// <summary>
        /// Search text built from keys typed while the search box lacks focus, or copied from the
        /// box on key-up; czas_Tick empties it.
        /// </summary>
        private string mSzukana = "";
        /// <summary>
        /// Table from the last load; its DefaultView carries the cel filter.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Editor form, kept between calls so its Zapisane flag can be read after the dialog
        /// closes; it starts unset.
        /// </summary>
        private fEwidencjaPrzebiegu mKilometry;
        private int m_Id;
        private bool mUzyj;

        /// <summary>
        /// When true, a double-click picks the row instead of editing it.
        /// </summary>
        public bool Uzyj { get => mUzyj; set => mUzyj = value; }
        /// <summary>
        /// Id of the row picked in picker mode, readable by the caller after the form closes.
        /// </summary>
        public int mId_ { get => m_Id; set => m_Id = value; }
        private string mSzukana2 = "";
        /// <summary>
        /// Prefix of the stored settings keys: "LKL_columns" for column widths and "minmaxLKL" for
        /// the panel state; also passed to ObslugaFormy for the window position.
        /// </summary>
        private string nazwaFormy = "LKL";
        /// <summary>
        /// KeyPreview lets the form's KeyDown and KeyPress handlers see the F-keys and typed search
        /// characters before the focused control does.
        /// </summary>
        internal fListaEwidencjaPrzebiegu()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            this.KeyPreview = true;
        }
        /// <summary>
        /// Reloads all entries, newest day first, and restores the previous current row by id; it
        /// is the single reload path for buttons, dialogs and the poll timer.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select kilometry.id,kilometry.idsam,kilometry.dzien,samochod.nrrej,kilometry.trasa,kilometry.cel,kilometry.km,kilometry.stanlicznika,kilometry.wartosc from kilometry LEFT join samochod on samochod.id=kilometry.idsam order by kilometry.dzien desc", 0);
            // On the first load from the constructor the grid has no current row, so the lookup
            // throws, the catch swallows it and Zaznaczona stays 0, which skips the reselect.
            int Zaznaczona = 0;
            try
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    Zaznaczona = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch { }
            Grid.DataSource = ds_dane;
            // A new table has no filter, so the search text is applied again here; this also
            // restarts the poll timer.
            Szukaj();
            // Linear search by id; if the row was deleted or is hidden by the filter, the
            // binding's default selection is kept.
            if (Zaznaczona > 0)
            {
                int W = Grid.RowCount;
                for (int i = 0; i < W; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == Zaznaczona)
                    {
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        // colDzien is used because a current cell cannot be set on the hidden id
                        // columns.
                        Grid.CurrentCell = Grid.Rows[i].Cells["colDzien"];
                        try
                        {
                            // An exception from scrolling is ignored so the reload still finishes.
                            Grid.FirstDisplayedScrollingRowIndex = (i);
                        }
                        catch { }
                        break;
                    }
                }
            }
            Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Opens the print window for the current row; with no current row the lookup throws and
        /// the catch leaves nothing open.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                var mWydKilometryWPF = new fwKilometryWPF(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
                var helper = new System.Windows.Interop.WindowInteropHelper(mWydKilometryWPF);
                // Owning the WPF window by the main MDI window's handle keeps it above that
                // window, and the interop call lets it receive keyboard input while modeless.
                helper.Owner = mDanePodstawowe._MDI.Handle;
                System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mWydKilometryWPF);
                mWydKilometryWPF.Show();
            }
            catch { }
        }
        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }
        /// <summary>
        /// Shows the editor with no id set, as a modal dialog over this list.
        /// </summary>
        private void DodajC()
        {
            try
            {
                // On the first call mKilometry is unset, so this access throws and the catch
                // branch creates and shows the editor.
                if (mKilometry.IsDisposed)
                {
                    mKilometry = null;
                    mKilometry = new fEwidencjaPrzebiegu();
                }
                mKilometry = new fEwidencjaPrzebiegu();
                mKilometry.ShowDialog(this);
            }
            catch
            {
                mKilometry = new fEwidencjaPrzebiegu();
                mKilometry.ShowDialog(this);
            }
            // The list reloads whether or not anything was saved.
            NoweDane();
            if (mKilometry.Zapisane)
            {
                NoweDane();
            }
        }
        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }
        /// <summary>
        /// Deletes the current entry after confirmation; it does nothing with no rows or when the
        /// current row's id is 0.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            // The question names the entry by its date and route; ?. keeps a null cell from
            // throwing while building the text.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć wpis " + Grid.Rows[Grid.CurrentRow.Index].Cells["colDzien"].Value?.ToString() + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colTrasa"].Value?.ToString() + "?") == DialogResult.Yes)
            {
                // Reload only when the delete reports success, so a failed delete leaves the grid
                // as it is.
                if (new cEwidencjaPrzebiegu().Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    NoweDane();
                }
            }
        }
        /// <summary>
        /// Public reload for callers outside this form.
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
        /// Opens the editor for the current entry, with the same guards as deleting, and reloads
        /// only if the editor reports it saved.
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
                if (mKilometry.IsDisposed)
                {
                    mKilometry = null;
                    mKilometry = new fEwidencjaPrzebiegu();
                }
                else
                {
                    // A reused editor still holds the previous entry's id; resetting it to 0 makes
                    // the next check load the current row's id.
                    mKilometry.ID = 0;
                }
                if (mKilometry.ID == 0)
                {
                    mKilometry.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                mKilometry.ShowDialog(this);
            }
            catch
            {
                mKilometry = new fEwidencjaPrzebiegu();
                if (mKilometry.ID == 0)
                {
                    mKilometry.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                mKilometry.ShowDialog(this);
            }
            // After the catch path mKilometry is always a fresh editor, so Zapisane reflects only
            // this dialog.
            if (mKilometry.Zapisane)
            {
                NoweDane();
            }
        }
        /// <summary>
        /// Filters the loaded rows by cel and restarts the poll timer; nothing is re-queried.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            try
            {
                // The text is read from the search box, with single quotes doubled for the
                // DataView expression: typing O'Neil gives cel like '%O''Neil%'. If the expression
                // is invalid, the exception is swallowed.
                ds_dane.DefaultView.RowFilter = " cel like '%" + this.lbSzukaj.Text.Replace("'", "''") + "%'";
            }
            catch { }
            timer1.Start();
        }
        /// <summary>
        /// Picker mode closes with the id, otherwise it edits if allowed; empty grids and rows with
        /// id 0 are ignored.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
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
                return;
            }
            // On LAN a non-admin needs the Edycja bit; in every other case editing is always
            // allowed.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Edycja) == (int)cListaAkcji.Edycja)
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
        /// Restores the stored window position and panel state, then applies the permission bits to
        /// the buttons.
        /// </summary>
        private void fListaKilometry_Load(object sender, EventArgs e)
        {
            var mObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            mObslugaFormy.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();
            IkonyNaPrzyciskach();
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita(("minmax" + nazwaFormy), mDanePodstawowe.idUzytkownik));

            // Non-admins on LAN start with every button disabled, and each one is enabled only
            // when its own bit is set in p_KLIMETROWKA.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                this.btEdycja.Enabled = false;
                this.btUsun.Enabled = false;
                this.btDodaj.Enabled = false;
                this.btDrukuj.Enabled = false;
                if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Dodaj) == (int)cListaAkcji.Dodaj)
                {
                    this.btDodaj.Enabled = true;
                }
                if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Edycja) == (int)cListaAkcji.Edycja)
                {
                    this.btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Usun) == (int)cListaAkcji.Usun)
                {
                    this.btUsun.Enabled = true;
                }
                if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Wydruki) == (int)cListaAkcji.Wydruki)
                {
                    this.btDrukuj.Enabled = true;
                }
            }
        }
        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }
        /// <summary>
        /// Enlarges a window that was stored nearly collapsed: at scale 1.5, a width of 300 or less
        /// becomes 1050, and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (Width <= (int)(200f * ScaleFactor))
            {
                Width = (int)(700f * ScaleFactor);
            }
            if (Height <= (int)(50f * ScaleFactor))
            {
                Height = (int)(500f * ScaleFactor);
            }
        }
        /// <summary>
        /// Hides the id columns and applies the widths saved at close, in the form
        /// "colDzien:80;colTrasa:120".
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colIdSam"].Visible = false;
            string mKolumny = mDanePodstawowe.mParametry.CzyJest((nazwaFormy + "_columns"), mDanePodstawowe.idUzytkownik);
            if (mKolumny != "")
            {
                foreach (string s in mKolumny.Split(';'))
                {
                    string[] Kol = s.Split(':');
                    try
                    {
                        // A malformed entry or an unknown column name throws, and the catch skips
                        // only that entry.
                        Grid.Columns[Kol[0]].Width = Convert.ToInt32(Kol[1]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Fires ten seconds after the last key press and disables itself. The search is cleared
        /// unless PamietajWyszukiwanie is set.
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
        /// F2 adds, F4 edits, F8 deletes and F12 prints; on LAN non-admins need the matching
        /// permission bit, as the buttons do.
        /// </summary>
        private void fListaKilometry_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        e.Handled = true;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Dodaj) != (int)cListaAkcji.Dodaj)
                            {
                                break;
                            }
                            DodajC();
                        }
                        else
                        {
                            DodajC();
                        }

                        break;
                    }
                case Keys.F4:
                    {
                        e.Handled = true;
                        // Return and break both leave the handler here, so any early exit just
                        // skips the action.
                        if (Grid.Rows.Count < 1)
                        {
                            return;
                        }
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Edycja) != (int)cListaAkcji.Edycja)
                            {
                                break;
                            }
                            EdytujC();
                        }
                        else
                        {
                            EdytujC();
                        }

                        break;
                    }
                case Keys.F8:
                    {
                        e.Handled = true;
                        if (Grid.Rows.Count < 1)
                        {
                            return;
                        }
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Usun) != (int)cListaAkcji.Usun)
                            {
                                break;
                            }
                            UsunC();
                        }
                        else
                        {
                            UsunC();
                        }

                        break;
                    }
                // Unlike the print button, this path has no try/catch, so the null check on the
                // current row guards the id lookup.
                case Keys.F12:
                    {
                        e.Handled = true;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_KLIMETROWKA & (int)cListaAkcji.Wydruki) != (int)cListaAkcji.Wydruki)
                        {
                            break;
                        }
                        if (Grid.CurrentRow == null)
                        {
                            break;
                        }
                        var mWydKilometryWPF = new fwKilometryWPF(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
                        var helper = new System.Windows.Interop.WindowInteropHelper(mWydKilometryWPF);
                        helper.Owner = mDanePodstawowe._MDI.Handle;
                        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mWydKilometryWPF);
                        mWydKilometryWPF.Show();
                        break;
                    }
            }
        }
        /// <summary>
        /// Builds the search from typed keys while the search box lacks focus; inside the box its
        /// own KeyUp handler does the filtering.
        /// </summary>
        private void fListaKilometry_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turning the timer off and on again restarts its ten-second countdown on every key
            // press.
            czas.Enabled = false;
            czas.Enabled = true;
            if (Sz == false)
            {
                // A period removes the last character, like Backspace: with "ab", pressing '.'
                // leaves "a".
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
                if (e.KeyChar == '\b')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                // Escape and Enter leave the search unchanged and are not marked handled.
                if (e.KeyChar == '\u001b')
                {
                    return;
                }
                if (e.KeyChar == '\r')
                {
                    return;
                }
                // Control characters are marked handled so they change neither the search nor the
                // grid.
                if (Char.IsControl(e.KeyChar) == true && Convert.ToInt32(e.KeyChar) != 83)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    // Any other character is appended and shown in the box, and the filter is
                    // applied again.
                    mSzukana += e.KeyChar;
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
            }
        }
        /// <summary>
        /// True while the search box has focus, so form-level typing does not add characters twice.
        /// </summary>
        private bool Sz = false;
        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }
        /// <summary>
        /// Every key but Enter copies the box into mSzukana and filters again, so edits inside the
        /// box take effect at once.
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
        /// Each button shows its pressed icon variant between mouse down and mouse up.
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
        /// <summary>
        /// Saves the window position, six column widths in the format StylTabeli reads, and whether
        /// the button panel was collapsed; colNrRej is not among the saved columns.
        /// </summary>
        private void fListaKilometry_FormClosed(object sender, FormClosedEventArgs e)
        {
            var mObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            mObslugaFormy.ZapiszPozycji();
            List<string> _myArray = new List<string>();
            _myArray.Add("colDzien:" + Grid.Columns["colDzien"].Width.ToString());
            _myArray.Add("colTrasa:" + Grid.Columns["colTrasa"].Width.ToString());
            _myArray.Add("colCel:" + Grid.Columns["colCel"].Width.ToString());
            _myArray.Add("colKm:" + Grid.Columns["colKm"].Width.ToString());
            _myArray.Add("colStanLicznika:" + Grid.Columns["colStanLicznika"].Width.ToString());
            _myArray.Add("colWartosc:" + Grid.Columns["colWartosc"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz((nazwaFormy + "_columns"), string.Join(";", _myArray.ToArray()), mDanePodstawowe.idUzytkownik);
            // The collapsed panel is 54 pixels times the scale factor wide, so any wider panel is
            // stored as expanded (0).
            int Wymiar = 54;
            float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (ScaleFactor != 1f)
            {
                Wymiar = (int)(54f * ScaleFactor);
            }
            if (panelPrzyciski.Width > Wymiar)
            {
                mDanePodstawowe.mParametry.Zapisz(("minmax" + nazwaFormy), 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz(("minmax" + nazwaFormy), 1, mDanePodstawowe.idUzytkownik);
            }
            // Refreshes the parameter store so the values just saved are used by the next read.
            mDanePodstawowe.mParametry.Odswiez();
        }
        /// <summary>
        /// 1 collapses the panel to icons only, at a width of 54 times the scale; any other value
        /// shows the captions at 126 times the scale. At scale 1.25 these become 67 and 157.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";
                float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54f * ScaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";
                float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126f * ScaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }
        /// <summary>
        /// Toggles the panel state, using its current width as the test against the collapsed
        /// width.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int Wymiar = 54;
            float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (ScaleFactor != 1f)
            {
                Wymiar = (int)(54f * ScaleFactor);
            }
            if (panelPrzyciski.Width > Wymiar)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Shows the pressed variant of the icon for the state the click will switch to; MouseUp
        /// restores the plain icon.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int Wymiar = 54;
            float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (ScaleFactor != 1f)
            {
                Wymiar = (int)(54f * ScaleFactor);
            }
            if (panelPrzyciski.Width > Wymiar)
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
            int Wymiar = 54;
            float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (ScaleFactor != 1f)
            {
                Wymiar = (int)(54f * ScaleFactor);
            }
            if (panelPrzyciski.Width > Wymiar)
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
        /// Local time of the last load, compared by timer1_Tick with the newest aktualizacja in the
        /// table.
        /// </summary>
        private DateTime aktualnyCzas;

        /// <summary>
        /// Only with MySQL or LAN, and not during archiving, it reads the newest aktualizacja and
        /// reloads when that is later than the last load. The timer is stopped during the query and
        /// started again at the end.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    DataTable ds;
                    if (mDanePodstawowe.MySql == 1)
                    {
                        // The MySQL variant adds limit 1; both return a single aggregate row.
                        ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from kilometry limit 1 ", 0);
                    }
                    else
                    {
                        ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from kilometry  ", 0);
                    }
                    try
                    {
                        if (ds.Rows.Count > 0)
                        {
                            // An empty table gives a null maximum, whose empty string fails
                            // conversion; the catch skips the reload for that tick.
                            DateTime dataBaza = Convert.ToDateTime(ds.Rows[0].ItemArray[0].ToString());
                            if (aktualnyCzas < dataBaza)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch { }
                }
            }
            timer1.Start();
        }

        /// <summary>
        /// Clicking or scrolling the grid restarts the ten-second wait, so a reload does not move
        /// the selection while the user is working.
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
        /// Focus on the grid keeps Sz false, so typing goes to the form-level search.
        /// </summary>
        private void fListaEwidencjaPrzebiegu_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// Down arrow in the search box moves focus to the grid without moving the caret.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        /// <summary>
        /// Sizes the grid to the right panel, minus a 21-pixel margin that is scaled with the
        /// window. For example, 684 wide with the splitter at 126 leaves 537. When scaled, the
        /// height is also set to the panel height minus 50 times the scale.
        /// </summary>
        private void fListaEwidencjaPrzebiegu_Paint(object sender, PaintEventArgs e)
        {
            float ScaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (ScaleFactor != 1f)
            {
                Size munosz = default(Size);
                munosz.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21f * ScaleFactor);
                munosz.Height = spliter.Size.Height - (int)(50f * ScaleFactor);
                Grid.Size = munosz;
            }
            else
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
            }
        }
        /// <summary>
        /// Id of the row last made current by key or mouse; Grid_Sorted uses it to find that row
        /// again.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;
        /// <summary>
        /// After a column sort, moves the current cell back to the remembered entry.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            // Znajdź wiersz z zapisanym Id
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    // Index 2 is colDzien, the first visible column after the two hidden id
                    // columns.
                    Grid.CurrentCell = row.Cells[2];
                    break;
                }
            }
        }

        /// <summary>
        /// Key and mouse release both record the current id, so a header click that sorts still has
        /// the row the user was on.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Shows km without trailing zeros, up to ten decimals: 12.500 becomes 12.5 and 100.000
        /// becomes 100, using the current culture's separator.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Grid.Columns[e.ColumnIndex].Name == "colKm" && e.Value != null)
            {
                if (decimal.TryParse(e.Value.ToString(), out decimal mOdczytanaLiczba))
                {
                    e.Value = mOdczytanaLiczba.ToString("0.##########");
                    e.FormattingApplied = true;
                }
            }
        }

        internal ToolTip ToolTip1;
        private System.ComponentModel.IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal Timer czas;
        internal Label Label1;
        internal TextBox lbSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private Button btMinMax;
        private DataGridView Grid;
        private Button btReload;
        private Timer timer1;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colIdSam;
        private DataGridViewTextBoxColumn colDzien;
        private DataGridViewTextBoxColumn colNrRej;
        private DataGridViewTextBoxColumn colTrasa;
        private DataGridViewTextBoxColumn colCel;
        private DataGridViewTextBoxColumn colKm;
        private DataGridViewTextBoxColumn colStanLicznika;
        private DataGridViewTextBoxColumn colWartosc;

        /// <summary>
        /// components owns the tooltip and both timers, so disposing it stops them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the read-only, single-row-selection grid, whose columns bind by DataPropertyName
        /// to the query's column names. It also creates both ten-second timers and wires every
        /// handler above, including KeyDown and KeyPress on the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaEwidencjaPrzebiegu));
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            DataGridViewCellStyle stylKm = new DataGridViewCellStyle();
            DataGridViewCellStyle stylStanLicznika = new DataGridViewCellStyle();
            DataGridViewCellStyle stylWartosc = new DataGridViewCellStyle();
            this.btDrukuj = new Button();
            this.btEdycja = new Button();
            this.btDodaj = new Button();
            this.btUsun = new Button();
            this.ToolTip1 = new ToolTip(this.components);
            this.btMinMax = new Button();
            this.btReload = new Button();
            this.czas = new Timer(this.components);
            this.Label1 = new Label();
            this.lbSzukaj = new TextBox();
            this.spliter = new SplitContainer();
            this.panelPrzyciski = new Panel();
            this.Grid = new DataGridView();
            this.colId = new DataGridViewTextBoxColumn();
            this.colIdSam = new DataGridViewTextBoxColumn();
            this.colDzien = new DataGridViewTextBoxColumn();
            this.colNrRej = new DataGridViewTextBoxColumn();
            this.colTrasa = new DataGridViewTextBoxColumn();
            this.colCel = new DataGridViewTextBoxColumn();
            this.colKm = new DataGridViewTextBoxColumn();
            this.colStanLicznika = new DataGridViewTextBoxColumn();
            this.colWartosc = new DataGridViewTextBoxColumn();
            this.timer1 = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)this.spliter).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
            this.SuspendLayout();
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
            this.btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new Point(3, 156);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(120, 45);
            this.btDrukuj.TabIndex = 15;
            this.btDrukuj.Text = "Wydruki (F12)";
            this.btDrukuj.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDrukuj, "Wyduki zestawień");
            this.btDrukuj.Click += new EventHandler(this.btDrukuj_Click);
            this.btDrukuj.MouseDown += new MouseEventHandler(this.btDrukuj_MouseDown);
            this.btDrukuj.MouseUp += new MouseEventHandler(this.btDrukuj_MouseUp);
            // 
            // btEdycja
            // 
            this.btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
            this.btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new Point(3, 54);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new Size(120, 45);
            this.btEdycja.TabIndex = 14;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj");
            this.btEdycja.Click += new EventHandler(this.btEdycja_Click);
            this.btEdycja.MouseDown += new MouseEventHandler(this.btEdycja_MouseDown);
            this.btEdycja.MouseUp += new MouseEventHandler(this.btEdycja_MouseUp);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
            this.btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj");
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new MouseEventHandler(this.btDodaj_MouseUp);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUsun.Image = (Image)resources.GetObject("btUsun.Image");
            this.btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            this.btUsun.Location = new Point(3, 105);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new Size(120, 45);
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybraną pozycje");
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new MouseEventHandler(this.btUsun_MouseUp);
            // 
            // btMinMax
            // 
            this.btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btMinMax.BackgroundImage = (Image)resources.GetObject("btMinMax.BackgroundImage");
            this.btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.btMinMax.Location = new Point(96, 435);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new Size(27, 23);
            this.btMinMax.TabIndex = 22;
            this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            this.btMinMax.UseVisualStyleBackColor = true;
            this.btMinMax.Click += new EventHandler(this.btMinMax_Click);
            this.btMinMax.MouseDown += new MouseEventHandler(this.btMinMax_MouseDown);
            this.btMinMax.MouseUp += new MouseEventHandler(this.btMinMax_MouseUp);
            // 
            // btReload
            // 
            this.btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            this.btReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.btReload.Location = new Point(274, 9);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(22, 23);
            this.btReload.TabIndex = 34;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new EventHandler(this.btReload_Click);
            // 
            // czas
            // 
            this.czas.Interval = 10000;
            this.czas.Tick += new EventHandler(this.czas_Tick);
            // 
            // Label1
            // 
            this.Label1.Location = new Point(5, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(44, 23);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Szukaj";
            this.Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new Point(55, 9);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new Size(213, 23);
            this.lbSzukaj.TabIndex = 23;
            this.lbSzukaj.Enter += new EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new EventHandler(this.lbSzukaj_Leave);
            // 
            // spliter
            // 
            this.spliter.Dock = DockStyle.Fill;
            this.spliter.FixedPanel = FixedPanel.Panel1;
            this.spliter.IsSplitterFixed = true;
            this.spliter.Location = new Point(0, 0);
            this.spliter.Name = "spliter";
            this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new Size(684, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;
            this.spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btMinMax);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Dock = DockStyle.Fill;
            this.panelPrzyciski.Location = new Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colIdSam, this.colDzien, this.colNrRej, this.colTrasa, this.colCel, this.colKm, this.colStanLicznika, this.colWartosc });
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = SystemColors.ControlLight;
            this.Grid.Location = new Point(8, 38);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new Size(540, 411);
            this.Grid.TabIndex = 25;
            this.Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.Scroll += new ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new MouseEventHandler(this.Grid_MouseDown);
            this.Grid.MouseUp += new MouseEventHandler(this.Grid_MouseUp);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "id";
            this.colId.MinimumWidth = 2;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 2;
            // 
            // colIdSam
            // 
            this.colIdSam.DataPropertyName = "idsam";
            this.colIdSam.HeaderText = "idsam";
            this.colIdSam.Name = "colIdSam";
            this.colIdSam.ReadOnly = true;
            this.colIdSam.Visible = false;
            // 
            // colDzien
            // 
            this.colDzien.DataPropertyName = "dzien";
            this.colDzien.HeaderText = "Data";
            this.colDzien.Name = "colDzien";
            this.colDzien.ReadOnly = true;
            this.colDzien.Width = 80;
            // 
            // colNrRej
            // 
            this.colNrRej.DataPropertyName = "nrrej";
            this.colNrRej.HeaderText = "Pojazd";
            this.colNrRej.Name = "colNrRej";
            this.colNrRej.ReadOnly = true;
            this.colNrRej.Width = 80;
            // 
            // colTrasa
            // 
            this.colTrasa.DataPropertyName = "trasa";
            this.colTrasa.HeaderText = "Trasa";
            this.colTrasa.Name = "colTrasa";
            this.colTrasa.ReadOnly = true;
            this.colTrasa.Width = 120;
            // 
            // colCel
            // 
            this.colCel.DataPropertyName = "cel";
            this.colCel.HeaderText = "Cel";
            this.colCel.Name = "colCel";
            this.colCel.ReadOnly = true;
            // 
            // colKm
            // 
            this.colKm.DataPropertyName = "km";
            stylKm.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colKm.DefaultCellStyle = stylKm;
            this.colKm.HeaderText = "Ilość km";
            this.colKm.Name = "colKm";
            this.colKm.ReadOnly = true;
            this.colKm.Width = 80;
            // 
            // colStanLicznika
            // 
            this.colStanLicznika.DataPropertyName = "stanlicznika";
            stylStanLicznika.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colStanLicznika.DefaultCellStyle = stylStanLicznika;
            this.colStanLicznika.HeaderText = "Stan licznika";
            this.colStanLicznika.Name = "colStanLicznika";
            this.colStanLicznika.ReadOnly = true;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "wartosc";
            stylWartosc.Alignment = DataGridViewContentAlignment.MiddleRight;
            stylWartosc.Format = "N2";
            this.colWartosc.DefaultCellStyle = stylWartosc;
            this.colWartosc.HeaderText = "Wartość";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // fListaEwidencjaPrzebiegu
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(684, 461);
            this.Controls.Add(this.spliter);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaEwidencjaPrzebiegu";
            this.Text = "Ewidencja przebiegu";
            this.Activated += new EventHandler(this.fListaEwidencjaPrzebiegu_Activated);
            this.FormClosed += new FormClosedEventHandler(this.fListaKilometry_FormClosed);
            this.Load += new EventHandler(this.fListaKilometry_Load);
            this.Paint += new PaintEventHandler(this.fListaEwidencjaPrzebiegu_Paint);
            this.KeyDown += new KeyEventHandler(this.fListaKilometry_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.fListaKilometry_KeyPress);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.spliter).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
