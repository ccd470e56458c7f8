/*
 * Lists rows of table paliwo (document number, description, amount, date) joined with each
 * vehicle's registration number, and lets the user add, edit, delete and print entries through
 * buttons or F2, F4, F8 and F12. NoweDane loads the table, reapplies the search filter through
 * Szukaj and reselects the previously current row by id; the add, edit and delete paths call it
 * again after a successful change. Typing narrows the rows through a DataView row filter on nrfak
 * and opis, either in the search box or straight on the form. A 10-second timer compares the
 * table's latest aktualizacja with the time of the last load and reloads when the table is newer.
 * When LAN is 1 and p_ADMIN is not 1, bits of p_KLIMETROWKA gate each action; column widths,
 * window position and the collapsed state of the button panel are saved per user on close and read
 * back on load.
 */
using ZaldeVel.Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;

namespace ZaldeVel.Kilometrowka
{
    internal class fListaKosztyEksploatacyjne : Form
    {
        /// <summary>
        /// Rows of the last load; the grid is bound to it, and the search works through its
        /// DefaultView.RowFilter.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Local clock time of the last load, compared in timer1_Tick with the newest aktualizacja
        /// value in the table.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Editor window shared by the add and edit paths. It is null until first use, so the first
        /// access to IsDisposed throws and the catch branches create the window.
        /// </summary>
        private fKosztyEksploatacyjne mPaliwo;
        private int m_Id;
        private bool mUzyj;
        /// <summary>
        /// True while the search box has focus; form-level KeyPress then leaves typing to the box
        /// itself.
        /// </summary>
        private bool Sz;
        /// <summary>
        /// Id of the row last made current by key or mouse, so Grid_Sorted can put the cursor back
        /// on it.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;
        /// <summary>
        /// Key prefix for this window's saved settings: position, "LPA_columns" for widths and
        /// "minmaxLPA" for the panel state.
        /// </summary>
        private string nazwaFormy = "LPA";
        /// <summary>
        /// Phrase built from key presses on the form, or copied from the search box on KeyUp.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";

        private IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        /// <summary>
        /// 10-second timer, restarted on each key press, whose tick clears the typed phrase.
        /// </summary>
        internal System.Windows.Forms.Timer czas;
        internal Label Label1;
        internal TextBox lbSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private Button btMinMax;
        private DataGridView Grid;
        private Button btReload;
        /// <summary>
        /// 10-second poll timer for changes in table paliwo; grid clicks and scrolling restart its
        /// countdown.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colIdSam;
        private DataGridViewTextBoxColumn colSam;
        private DataGridViewTextBoxColumn colNrFak;
        private DataGridViewTextBoxColumn colOpis;
        private DataGridViewTextBoxColumn colCena;
        private DataGridViewTextBoxColumn colDataZak;

        internal fListaKosztyEksploatacyjne()
        {
            // Controls must exist before NoweDane binds the grid and StylTabeli reads its columns.
            InitializeComponent();
            NoweDane();
            StylTabeli();
            // Lets the form see keys before the focused control, which the F-key shortcuts and
            // type-to-search in KeyPress rely on.
            this.KeyPreview = true;
        }

        public bool Uzyj
        {
            get
            {
                return this.mUzyj;
            }
            set
            {
                this.mUzyj = value;
            }
        }

        public int mId_
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The poll mark is the moment of this load; a search only filters the loaded rows.
            this.aktualnyCzas = DateTime.Now;
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select paliwo.id,paliwo.idsam,samochod.nrrej,paliwo.nrfak,paliwo.opis,paliwo.cena,paliwo.datazak" +
                "  from paliwo  LEFT join samochod on samochod.id=paliwo.idsam order by datazak desc", 0);

            int nr = 0;
            try
            {
                // Remembers the current row's id so it can be reselected after rebinding. On the
                // first load there is no current row, so CurrentRow.Index throws, the catch keeps
                // nr at 0 and no row is reselected.
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    nr = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }

            // Binding the DataTable shows its DefaultView, so the filter set next by Szukaj
            // applies to the grid.
            Grid.DataSource = ds_dane;
            Szukaj();
            // The search runs over the filtered rows only; if the remembered row is filtered out
            // or deleted, nothing is reselected. For example, with id 42 at grid position 7, row 0
            // is deselected, row 7 is selected and scrolled to the top.
            if (nr > 0)
            {
                int ile = Grid.RowCount;
                for (int n = 0; n < ile; n++)
                {
                    if (Convert.ToInt32(Grid.Rows[n].Cells["colId"].Value) == nr)
                    {
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[n].Selected = true;
                        // colSam is the first visible column because columns 0 and 1 are hidden,
                        // so the current cell goes there.
                        Grid.CurrentCell = Grid.Rows[n].Cells["colSam"];
                        try
                        {
                            // Any exception from scrolling is ignored, so the selection set above
                            // still stands.
                            Grid.FirstDisplayedScrollingRowIndex = n;
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }

            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);

            Cursor.Current = Cursors.Default;
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
               
                // Opens the print window for the current row's id. It is owned by the main MDI
                // window's handle and given modeless keyboard interop so its text input works from
                // the WinForms message loop. Any failure, such as no current row, is swallowed.
                fwPaliwaWPF o = new fwPaliwaWPF(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
              
                new WindowInteropHelper(o).Owner = mDanePodstawowe._MDI.Handle;
                ElementHost.EnableModelessKeyboardInterop(o);
                o.Show();
                return;
            }
            catch
            {
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            this.DodajC();
        }

        /// <summary>
        /// Add path. Whatever the state of an earlier editor, a new empty editor is created and
        /// shown modally, and the list reloads only if the editor reports Zapisane.
        /// </summary>
        private void DodajC()
        {
            try
            {
                if (this.mPaliwo.IsDisposed)
                {
                    this.mPaliwo = null;
                    this.mPaliwo = new fKosztyEksploatacyjne();
                }
                this.mPaliwo = new fKosztyEksploatacyjne();
                this.mPaliwo.ShowDialog(this);
            }
            catch
            {
                this.mPaliwo = new fKosztyEksploatacyjne();
                this.mPaliwo.ShowDialog(this);
            }
            if (this.mPaliwo.Zapisane)
            {
                this.NoweDane();
            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            this.UsunC();
        }

        /// <summary>
        /// Delete path. It stops on an empty grid or an id of 0, asks for confirmation naming the
        /// vehicle and description, and reloads only when Usun reports success.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // The ?. guards keep a null vehicle or description from throwing while the question
            // text is built.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć koszt '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colSam"].Value?.ToString() + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colOpis"].Value?.ToString() + "'?") == DialogResult.Yes)
            {
                if (new cKosztyEksploatacyjne().Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    this.NoweDane();
                }
            }
        }

        public void Odswiez()
        {
            this.NoweDane();
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            this.EdytujC();
        }

        /// <summary>
        /// Edit path. A live editor has its ID reset to 0 and then set to the current row's id; a
        /// disposed editor is replaced. When mPaliwo is null, the access throws and the catch
        /// creates the editor and sets its ID.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            try
            {
                if (this.mPaliwo.IsDisposed)
                {
                    this.mPaliwo = null;
                    this.mPaliwo = new fKosztyEksploatacyjne();
                }
                else
                {
                    this.mPaliwo.ID = 0;
                }
                if (this.mPaliwo.ID == 0)
                {
                    this.mPaliwo.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                this.mPaliwo.ShowDialog(this);
            }
            catch
            {
                this.mPaliwo = new fKosztyEksploatacyjne();
                if (this.mPaliwo.ID == 0)
                {
                    this.mPaliwo.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                this.mPaliwo.ShowDialog(this);
            }
            // Reloads only when the editor saved, which keeps the current selection otherwise.
            if (this.mPaliwo.Zapisane)
            {
                this.NoweDane();
            }
        }

        /// <summary>
        /// Applies the phrase in lbSzukaj as a DataView filter that matches it anywhere in nrfak or
        /// opis. A filter expression that fails to parse is ignored and the previous filter stays.
        /// </summary>
        private void Szukaj()
        {
            this.mSzukana2 = this.mSzukana;
            try
            {
                string fraza = EscapujFraze(this.lbSzukaj.Text);
                // For example, typing "FV/1" gives "nrfak like '%FV/1%' or opis like '%FV/1%'".
                this.ds_dane.DefaultView.RowFilter = "nrfak like '%" + fraza + "%' or opis like '%" + fraza + "%'";
            }
            catch
            {
            }
            // Searching starts a new 10-second wait of timer1.
            this.timer1.Start();
        }

        /// <summary>
        /// Escapes a phrase for a DataColumn LIKE expression: a quote is doubled and the wildcard
        /// and bracket characters are wrapped in brackets so they match literally. For example,
        /// "O'Neil 5%" becomes "O''Neil 5[%]"; null gives an empty string.
        /// </summary>
        private static string EscapujFraze(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char z in tekst ?? "")
            {
                if (z == '\'')
                    sb.Append("''");
                else if (z == '[' || z == ']' || z == '*' || z == '%')
                    sb.Append('[').Append(z).Append(']');
                else
                    sb.Append(z);
            }
            return sb.ToString();
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            // Double-click edits only with permission bit 4 when LAN is 1 and p_ADMIN is not 1;
            // otherwise it always edits.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                {
                    this.EdytujC();
                }
            }
            else
            {
                this.EdytujC();
            }
        }

        private void fListaKosztyEkspolatacyjne_Load(object sender, EventArgs e)
        {
            // The saved position is restored first so the minimum-size check below can correct a
            // window that was stored too small.
            new ObslugaFormy(this, this.nazwaFormy).OdczytaniePozycji();
            this.UstawMinimalnyRozmiarOkna();
            this.IkonyNaPrzyciskach();
            this.MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + this.nazwaFormy, mDanePodstawowe.idUzytkownik));
            // Each button is disabled and then re-enabled by its bit: 2 add, 4 edit, 8 delete, 16
            // print. For example, p_KLIMETROWKA = 6 enables add and edit only. The keyboard
            // handlers check the same bits.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                this.btEdycja.Enabled = false;
                this.btUsun.Enabled = false;
                this.btDodaj.Enabled = false;
                btDrukuj.Enabled = false;

                if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
                {
                    this.btDodaj.Enabled = true;
                }

                if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                {
                    this.btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
                {
                    this.btUsun.Enabled = true;
                }
                if ((mDanePodstawowe.p_KLIMETROWKA & 16) == 16)
                {
                    this.btDrukuj.Enabled = true;
                }
            }
        }

        private void IkonyNaPrzyciskach()
        {
            this.btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            this.btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            this.btUsun.Image = cFunkcje.Icona("icon_usun");
            this.btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Enlarges a restored window that is too small, with thresholds scaled for DPI. For
        /// example, at scale 1.25 a width of 250 or less becomes 875, and a height of 62 or less
        /// becomes 625.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= (int)(200 * skalowanie))
            {
                this.Width = (int)(700 * skalowanie);
            }
            if (this.Height <= (int)(50 * skalowanie))
            {
                this.Height = (int)(500 * skalowanie);
            }
        }

        /// <summary>
        /// Alternate row shading depends on a global setting. Saved widths are read as
        /// "column:width" pairs joined by ";", as written on close, for example
        /// "colSam:80;colOpis:120"; a pair with an unknown column or a bad number is skipped.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                this.Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns[0].Visible = false;
            Grid.Columns[1].Visible = false;

            string kolumny = mDanePodstawowe.mParametry.CzyJest(this.nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (kolumny != "")
            {
                string[] linia = kolumny.Split(';');
                foreach (string l in linia)
                {
                    string[] kol = l.Split(':');
                    try
                    {
                        Grid.Columns[kol[0]].Width = Convert.ToInt32(kol[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Fires 10 seconds after the last key press. Unless searches are to be remembered, it
        /// clears the typed phrase and the box, then stops itself until the next key press.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                this.mSzukana = "";
                this.lbSzukaj.Text = "";
            }
            this.czas.Enabled = false;
        }

        private void fListaKosztyEksploatacyjne_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        e.Handled=true;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
                            {
                                this.DodajC();
                            }
                        }
                        else
                        {
                            this.DodajC();
                        }
                        break;
                    }
                case Keys.F4:
                    {
                        e.Handled = true;
                        // F4 and F8 check the unfiltered table, and EdytujC and UsunC then check
                        // the visible grid rows.
                        if (ds_dane.Rows.Count < 1)
                            return;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                            {
                                this.EdytujC();
                            }
                        }
                        else
                        {
                            this.EdytujC();
                        }
                        break;
                    }
                case Keys.F8:
                    {
                        e.Handled = true;
                        if (ds_dane.Rows.Count < 1)
                            return;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
                            {
                                this.UsunC();
                            }
                        }
                        else
                        {
                            this.UsunC();
                        }
                        break;
                    }
                case Keys.F12:
                    {
                        e.Handled = true;
                        // F12 gives the print window the same permission check as the print
                        // button, plus an explicit check for no current row.
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_KLIMETROWKA & 16) != 16)
                            return;
                        if (Grid.CurrentRow == null)
                            return;
                        fwPaliwaWPF o = new fwPaliwaWPF(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
                       
                        new WindowInteropHelper(o).Owner = mDanePodstawowe._MDI.Handle;
                        ElementHost.EnableModelessKeyboardInterop(o);
                        o.Show();
                        return;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Type-to-search while focus is outside the search box. Each key press restarts the clear
        /// timer; "." and Backspace drop the last character, Escape and Enter are ignored, other
        /// control characters are swallowed, and any other character is appended. For example,
        /// "abc" followed by "." becomes "ab" and the filter is applied again.
        /// </summary>
        private void fListaKosztyEksploatacyjne_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.czas.Enabled = false;
            this.czas.Enabled = true;
            if (!this.Sz)
            {
                if (e.KeyChar == '.')
                {
                    if (this.mSzukana.Length > 0)
                    {
                        this.mSzukana = this.mSzukana.Substring(0, this.mSzukana.Length - 1);
                    }
                    this.lbSzukaj.Text = this.mSzukana;
                    this.Szukaj();
                }
                else if (e.KeyChar == '\b')
                {
                    if (this.mSzukana.Length > 0)
                    {
                        this.mSzukana = this.mSzukana.Substring(0, this.mSzukana.Length - 1);
                    }
                    this.lbSzukaj.Text = this.mSzukana;
                    this.Szukaj();
                }
                else if (e.KeyChar == '\u001b')
                {
                    return;
                }
                else if (e.KeyChar != '\r')
                {
                    if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                    {
                        e.Handled = true;
                        return;
                    }
                    this.mSzukana = this.mSzukana + e.KeyChar;
                    this.lbSzukaj.Text = this.mSzukana;
                    this.Szukaj();
                }
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            this.Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            this.Sz = true;
        }

        /// <summary>
        /// While the box has focus, its text becomes the phrase after every key except Enter, so
        /// both ways of searching share mSzukana.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                this.mSzukana = this.lbSzukaj.Text;
                this.Szukaj();
            }
        }

        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            this.btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            this.btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            this.btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            this.btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            this.btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            this.btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            this.btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            this.btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Saves the window position, the widths of the five visible columns and the panel state.
        /// The panel counts as collapsed when its width is not more than 54 times the scale. At
        /// scale 1.5 the threshold is 81: an expanded panel of 189 saves 0, a collapsed panel of 81
        /// saves 1.
        /// </summary>
        private void fListaKosztyEksploatacyjne_FormClosed(object sender, FormClosedEventArgs e)
        {
            new ObslugaFormy(this, this.nazwaFormy).ZapiszPozycji();
            List<string> linia = new List<string>();
            linia.Add("colSam:" + this.Grid.Columns["colSam"].Width.ToString());
            linia.Add("colNrFak:" + this.Grid.Columns["colNrFak"].Width.ToString());
            linia.Add("colOpis:" + this.Grid.Columns["colOpis"].Width.ToString());
            linia.Add("colCena:" + this.Grid.Columns["colCena"].Width.ToString());
            linia.Add("colDataZak:" + this.Grid.Columns["colDataZak"].Width.ToString());

            mDanePodstawowe.mParametry.Zapisz(this.nazwaFormy + "_columns", string.Join(";", linia.ToArray()), mDanePodstawowe.idUzytkownik);

            int szerokoscMin = 54;
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);
            if (skalowanie != 1f)
            {
                szerokoscMin = (int)(54f * skalowanie);
            }
            if (this.panelPrzyciski.Width > szerokoscMin)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + this.nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + this.nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }
            // Reloads the parameter store so the values just saved are what later reads see.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// 1 collapses the button panel to 54 scaled pixels with icon-only buttons and shows the
        /// expand icon. Any other value restores the labels and a width of 126 scaled pixels with
        /// the collapse icon.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                this.btDodaj.Text = "";
                this.btEdycja.Text = "";
                this.btUsun.Text = "";
                this.btDrukuj.Text = "";

                float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);
                this.spliter.SplitterDistance = (int)(54 * skalowanie);
                this.btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
                return;
            }


            this.btDodaj.Text = "Dodaj (F2)";
            this.btEdycja.Text = "Edytuj (F4)";
            this.btUsun.Text = "Usuń (F8)";
            this.btDrukuj.Text = "Wydruki (F12)";

            float skalowanie2 = mDanePodstawowe.CalculateScaleFactor(this);
            this.spliter.SplitterDistance = (int)(126 * skalowanie2);
            this.btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
        }

        /// <summary>
        /// Toggles the panel, deciding from its current width with the same threshold used on
        /// close.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int szerokoscMin = 54;
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);
            if (skalowanie != 1f)
            {
                szerokoscMin = (int)(54f * skalowanie);
            }
            if (this.panelPrzyciski.Width > szerokoscMin)
            {
                this.MinMax(1);
                return;
            }
            this.MinMax(0);
        }

        /// <summary>
        /// Shows the pressed variant of whichever icon matches the current panel state; MouseUp
        /// restores the normal one.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int szerokoscMin = 54;
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);
            if (skalowanie != 1f)
            {
                szerokoscMin = (int)(54f * skalowanie);
            }
            if (this.panelPrzyciski.Width > szerokoscMin)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
                return;
            }
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int szerokoscMin = 54;
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);
            if (skalowanie != 1f)
            {
                szerokoscMin = (int)(54f * skalowanie);
            }
            if (this.panelPrzyciski.Width > szerokoscMin)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
                return;
            }
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        /// <summary>
        /// Stopping first keeps the timer from ticking again while the query and a reload run; it
        /// is started again at the end. Polling runs only when MySql or LAN is 1 and no archiving
        /// is in progress.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    DateTime czas2;
                    DataTable dt;
                    // The MySQL variant adds "limit 1"; both return the single maximum
                    // aktualizacja value.
                    if (mDanePodstawowe.MySql == 1)
                        dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from paliwo limit 1 ", 0);
                    else
                        dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from paliwo ", 0);
                    try
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // An empty table yields a null maximum, and its empty string fails
                            // conversion; the catch then skips the reload.
                            czas2 = Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString());
                            if (this.aktualnyCzas < czas2)
                            {
                                this.NoweDane();
                            }
                        }
                    }
                    catch { }

                }
            }
            timer1.Start();
        }

        /// <summary>
        /// Any click or scroll restarts the 10-second countdown, so a reload that would move rows
        /// does not happen while the user is working in the grid.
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

        private void fListaKosztyEksploatacyjne_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                this.Grid.Focus();
            }
        }

        /// <summary>
        /// Fits the grid to the right-hand panel, 21 scaled pixels narrower. At scale 1 with a
        /// 684-wide splitter and distance 126, the width is 684 - 126 - 21 = 537 and the height is
        /// unchanged; at other scales the height is also set to the splitter height minus 50 scaled
        /// pixels.
        /// </summary>
        private void fListaKosztyEksploatacyjne_Paint(object sender, PaintEventArgs e)
        {
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(this);
            if (skalowanie != 1)
            {
                this.Grid.Size = new Size(this.spliter.Size.Width - this.spliter.SplitterDistance - (int)(21 * skalowanie), this.spliter.Size.Height - (int)(50 * skalowanie));
                return;
            }
            this.Grid.Size = new Size(this.spliter.Size.Width - this.spliter.SplitterDistance - 21, this.Grid.Size.Height);
        }

        /// <summary>
        /// Puts the current cell back on the row recorded by Grid_KeyUp or Grid_MouseUp, in column
        /// 2, the first visible one. If no row has that id, the current cell is left where sorting
        /// put it.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[2];
                    break;
                }
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;

            // An id of 0 is not recorded, so the last real selection is kept.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                this.zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                this.zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 of the splitter holds the fixed button panel; Panel2 holds the search box, reload
        /// button and grid. Grid columns are bound by DataPropertyName to the query's column names,
        /// amounts use the "N2" format, and both timers are set to 10000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaKosztyEksploatacyjne));
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            DataGridViewCellStyle stylKwoty = new DataGridViewCellStyle();
            this.btDrukuj = new Button();
            this.btEdycja = new Button();
            this.btDodaj = new Button();
            this.btUsun = new Button();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.Label1 = new Label();
            this.lbSzukaj = new TextBox();
            this.spliter = new SplitContainer();
            this.panelPrzyciski = new Panel();
            this.btMinMax = new Button();
            this.btReload = new Button();
            this.Grid = new DataGridView();
            this.colId = new DataGridViewTextBoxColumn();
            this.colIdSam = new DataGridViewTextBoxColumn();
            this.colSam = new DataGridViewTextBoxColumn();
            this.colNrFak = new DataGridViewTextBoxColumn();
            this.colOpis = new DataGridViewTextBoxColumn();
            this.colCena = new DataGridViewTextBoxColumn();
            this.colDataZak = new DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((ISupportInitialize)this.spliter).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            ((ISupportInitialize)this.Grid).BeginInit();
            this.SuspendLayout();
            // btDrukuj
            this.btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
            this.btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new Point(3, 156);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(120, 45);
            this.btDrukuj.TabIndex = 15;
            this.btDrukuj.Text = "Wydruk (F12)";
            this.btDrukuj.TextAlign = ContentAlignment.MiddleRight;
            this.btDrukuj.Click += new EventHandler(this.btDrukuj_Click);
            this.btDrukuj.MouseDown += new MouseEventHandler(this.btDrukuj_MouseDown);
            this.btDrukuj.MouseUp += new MouseEventHandler(this.btDrukuj_MouseUp);
            // btEdycja
            this.btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
            this.btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new Point(3, 54);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new Size(120, 45);
            this.btEdycja.TabIndex = 14;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = ContentAlignment.MiddleRight;
            this.btEdycja.Click += new EventHandler(this.btEdycja_Click);
            this.btEdycja.MouseDown += new MouseEventHandler(this.btEdycja_MouseDown);
            this.btEdycja.MouseUp += new MouseEventHandler(this.btEdycja_MouseUp);
            // btDodaj
            this.btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
            this.btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = ContentAlignment.MiddleRight;
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new MouseEventHandler(this.btDodaj_MouseUp);
            // btUsun
            this.btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUsun.Image = (Image)resources.GetObject("btUsun.Image");
            this.btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            this.btUsun.Location = new Point(3, 105);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new Size(120, 45);
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = ContentAlignment.MiddleRight;
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new MouseEventHandler(this.btUsun_MouseUp);
            // czas
            this.czas.Interval = 10000;
            this.czas.Tick += new EventHandler(this.czas_Tick);
            // Label1
            this.Label1.Location = new Point(5, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(44, 23);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Szukaj";
            this.Label1.TextAlign = ContentAlignment.MiddleRight;
            // lbSzukaj
            this.lbSzukaj.Location = new Point(55, 9);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new Size(213, 23);
            this.lbSzukaj.TabIndex = 23;
            this.lbSzukaj.Enter += new EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new EventHandler(this.lbSzukaj_Leave);
            // spliter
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
            // panelPrzyciski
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
            // btMinMax
            this.btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btMinMax.BackgroundImage = (Image)resources.GetObject("btMinMax.BackgroundImage");
            this.btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.btMinMax.Location = new Point(96, 435);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new Size(27, 23);
            this.btMinMax.TabIndex = 22;
            this.btMinMax.UseVisualStyleBackColor = true;
            this.btMinMax.Click += new EventHandler(this.btMinMax_Click);
            this.btMinMax.MouseDown += new MouseEventHandler(this.btMinMax_MouseDown);
            this.btMinMax.MouseUp += new MouseEventHandler(this.btMinMax_MouseUp);
            // btReload
            this.btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            this.btReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.btReload.Location = new Point(274, 9);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(22, 23);
            this.btReload.TabIndex = 34;
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new EventHandler(this.btReload_Click);
            // Grid
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colIdSam, this.colSam, this.colNrFak, this.colOpis, this.colCena, this.colDataZak });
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
            this.Grid.Size = new Size(537, 411);
            this.Grid.TabIndex = 26;
            this.Grid.Scroll += new ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new MouseEventHandler(this.Grid_MouseDown);
            this.Grid.MouseUp += new MouseEventHandler(this.Grid_MouseUp);
            // colId
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "id";
            this.colId.MinimumWidth = 2;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 2;
            // colIdSam
            this.colIdSam.DataPropertyName = "idsam";
            this.colIdSam.HeaderText = "idsam";
            this.colIdSam.Name = "colIdSam";
            this.colIdSam.ReadOnly = true;
            this.colIdSam.Visible = false;
            // colSam
            this.colSam.DataPropertyName = "nrrej";
            this.colSam.HeaderText = "Pojazd";
            this.colSam.Name = "colSam";
            this.colSam.ReadOnly = true;
            this.colSam.Width = 80;
            // colNrFak
            this.colNrFak.DataPropertyName = "nrfak";
            this.colNrFak.HeaderText = "Nr dok";
            this.colNrFak.Name = "colNrFak";
            this.colNrFak.ReadOnly = true;
            // colOpis
            this.colOpis.DataPropertyName = "opis";
            this.colOpis.HeaderText = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.ReadOnly = true;
            this.colOpis.Width = 120;
            // colCena
            this.colCena.DataPropertyName = "cena";
            stylKwoty.Alignment = DataGridViewContentAlignment.MiddleRight;
            stylKwoty.Format = "N2";
            this.colCena.DefaultCellStyle = stylKwoty;
            this.colCena.HeaderText = "Kwota";
            this.colCena.Name = "colCena";
            this.colCena.ReadOnly = true;
            // colDataZak
            this.colDataZak.DataPropertyName = "datazak";
            this.colDataZak.HeaderText = "Data";
            this.colDataZak.Name = "colDataZak";
            this.colDataZak.ReadOnly = true;
            this.colDataZak.Width = 80;
            // timer1
            this.timer1.Interval = 10000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // fListaKosztyEksploatacyjne
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(684, 461);
            this.Controls.Add(this.spliter);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaKosztyEksploatacyjne";
            this.Text = "Lista kosztów  eksploatacyjnych";
            this.Activated += new EventHandler(this.fListaKosztyEksploatacyjne_Activated);
            this.FormClosed += new FormClosedEventHandler(this.fListaKosztyEksploatacyjne_FormClosed);
            this.Load += new EventHandler(this.fListaKosztyEkspolatacyjne_Load);
            this.Paint += new PaintEventHandler(this.fListaKosztyEksploatacyjne_Paint);
            this.KeyDown += new KeyEventHandler(this.fListaKosztyEksploatacyjne_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.fListaKosztyEksploatacyjne_KeyPress);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((ISupportInitialize)this.spliter).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            ((ISupportInitialize)this.Grid).EndInit();
            this.ResumeLayout(false);
        }

    }
}
