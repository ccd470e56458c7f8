/*
 * Lists documents from the dok table whose typ is in cTypDokZapytanieSelect.PotwierdzenieWywozu,
 * limited to a period chosen in cbOkresy, and lets the user add, edit, delete, print, preview,
 * export to PDF and annotate them. NoweDane loads the rows into ds_dane and binds them to Grid,
 * and Szukaj then filters that table in memory by text typed into lbSzukaj or straight into the
 * grid. timer1 polls the database for a newer max(aktualizacja) than aktualnyCzas and reloads when
 * one appears. The chosen period, column widths and collapsed button panel are stored per user in
 * mDanePodstawowe.mParametry under keys prefixed by nazwaFormy. On a LAN for a non-admin user,
 * bits 2, 4 and 8 of p_CMR gate adding, editing and deleting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
using ZaldeVel.Properties;
using Control = System.Windows.Forms.Control;
using Image = System.Drawing.Image;
using System.Windows.Interop;
using System.Windows.Forms.Integration;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// MDI list window whose Add, Edit and Delete actions, keyboard shortcuts and timed reload all
    /// act on the document whose hidden colId is in the current grid row.
    /// </summary>
    internal class fListaPotwiedzenWywozu : Form
    {
        /// <summary>
        /// True while lbSzukaj has focus; the form-level KeyPress handler then leaves the keystroke
        /// to the text box instead of also appending it to mSzukana.
        /// </summary>
        private bool Sz;
        /// <summary>
        /// Result of the last load plus three added image columns; its DefaultView.RowFilter is
        /// what Szukaj changes, so filtering never hits the database.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Time of the last load, compared in timer1_Tick with the newest aktualizacja in the
        /// database to decide whether to reload.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Most recently opened editor window; each add or edit replaces it with a new instance.
        /// </summary>
        private fPotwierdzenieWywozu mPotwierdzenieWywozu;
        /// <summary>
        /// Stays false while the constructor fills cbOkresy, so the SelectedIndexChanged events
        /// fired then neither save the period nor trigger an extra load.
        /// </summary>
        private bool czyMoznaSzukaj;
        /// <summary>
        /// Id of the row that was current after the last key or mouse release in the grid;
        /// Grid_Sorted makes that row current again after a column sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

        private IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal ToolStripMenuItem mnuDrukujDokument;
        internal ContextMenuStrip menuKontekstowe;
        internal ToolStripMenuItem mnuDoPdf;
        internal System.Windows.Forms.Timer czas;
        internal Button btWiecej;
        internal ContextMenuStrip menuDokumenty;
        internal TextBox lbSzukaj;
        internal Label Label1;
        internal DataView DataView1;
        internal ToolStripMenuItem mnuPodglad;
        internal ContextMenuStrip menuWydruki;
        internal ToolTip ToolTip1;
        private Panel panelPrzyciski;
        private SplitContainer spliter;
        private Button btMinMax;
        private DataGridView Grid;
        private ComboBox cbOkresy;
        private Button btReload;
        private ToolStripMenuItem mnuKonPodgladwydruku;
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem mnuPotwierdzenieWydania;
        private ToolStripMenuItem mnuPotwierdzenieWydaniaNaPodstawie;
        private ToolStripMenuItem mnuNotatka;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewImageColumn colCzyDok;
        private DataGridViewImageColumn colCzyDruk;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colNip;
        private DataGridViewTextBoxColumn colKraj;
        private DataGridViewTextBoxColumn colPrzyczyna;
        private DataGridViewTextBoxColumn colDataDruk;
        private DataGridViewTextBoxColumn colDataEmail;
        private DataGridViewTextBoxColumn coldataDok;
        private DataGridViewTextBoxColumn colCzyNotatka;

        /// <summary>
        /// Order matters: the controls must exist before the combo is filled, column widths are
        /// applied before binding, and only after the first NoweDane is czyMoznaSzukaj set so later
        /// period changes reload. KeyPreview lets the form see F-keys and search typing before the
        /// focused control.
        /// </summary>
        internal fListaPotwiedzenWywozu()
        {
            Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();
            WczytanieOkresowDoComboBox();
            StylTabeli();
            NoweDane(GetCbOkresy());
            czyMoznaSzukaj = true;
            KeyPreview = true;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Key prefix for this form's saved settings: "LPotW_columns", "minmaxLPotW",
        /// "okresyLPotW", plus the window position handled by ObslugaFormy.
        /// </summary>
        private static string nazwaFormy = "LPotW";

        public ComboBox GetCbOkresy() =>
            cbOkresy;

        /// <summary>
        /// Reloads the list for the period in cbOkresy, reapplies the search filter, and reselects
        /// a row: idD when it is positive, otherwise the row that was current before the reload.
        /// </summary>
        public void NoweDane(ComboBox cbOkresy, int idD = 0)
        {
            Cursor.Current = Cursors.WaitCursor;

            OleDbDataAdapter olecmd1 = new OleDbDataAdapter();
            string warunek = "";

            cOkresy wy = new cOkresy("wyst");
            // cOkresy turns the selected period value into a SQL fragment that is appended right
            // after the typ list, so it becomes part of the where clause; SelectedValue must parse
            // as an integer.
            warunek = wy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

            string sql;
            // Two dialects build the same result columns: MySQL uses if and concat, the other
            // branch uses IIf and &. The aliases (id, nazwa, datadruk, dataemail, czynotatka,
            // data, kontrahent, nip, kraj, przyczyna, datadok) match the grid columns'
            // DataPropertyName, so renaming one breaks its column. czynotatka is 'N' when notatka
            // is non-empty. datadok joins one 'D' for each EXISTS that holds (linked as dok_id
            // with typ=0, linked as dokz_id with typz=0), giving "", "D" or "DD". Newest wyst
            // comes first.
            if (mDanePodstawowe.MySql == 1)
            {
                sql = "select "
                        + " dok.id, "
                        + " nazwa, "
                    + " datadruk, " +
                    " dataemail, " + " if(notatka<>'','N','') as czynotatka "
                        + ", wyst as data, "
                        + " nazwak as kontrahent, "
                        + " concat(nip2,nip) as nip,  kraj, przyczyna,   CONCAT  (if(  EXISTS "
                        + " ( "
                        + " SELECT 1 "
                        + "   FROM powiazanie "
                        + "  WHERE dok_id = dok.id and typ=0 "
                        + " ) " + ",'D','') ,if(  EXISTS "
                        + " ( "
                        + " SELECT 1 "
                        + "   FROM powiazanie "
                        + "  WHERE dokz_id = dok.id and typz=0 "
                        + " ) " + ",'D','') )  as datadok "
                        + " from dok "
                        + " where typ in (" + cTypDokZapytanieSelect.PotwierdzenieWywozu + ") " + warunek
                        + "   order by wyst desc, id desc,  nr desc  ";
            }
            else
            {
                sql = "select "
                        + " dok.id, "
                        + " nazwa, "
                    + " datadruk, " +
                    " dataemail,  " +
                    " IIf([notatka]<>'','N','') as czynotatka,"
                        + " wyst as data, "
                        + " nazwak as kontrahent, "
                        + " nip2 & nip as nip, "
                        + " kraj, przyczyna,  "
                        + "(IIf(EXISTS  "
                    + " (SELECT 1 "
                    + "    FROM powiazanie "
                    + "   WHERE dok_id = dok.id AND typ=0),'D','') "
                    + " & IIf(EXISTS "
                    + " ( "
                    + " SELECT 1 "
                    + "   FROM powiazanie "
                    + "  WHERE dokz_id = dok.id AND typz=0 "
                    + "  ),'D','') ) as datadok "

                        + " from dok "
                        + " where typ in (" + cTypDokZapytanieSelect.PotwierdzenieWywozu + ") " + warunek
                        + "   order by wyst desc, id desc,  nr desc  ";
            }

            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(sql, 0);

            // These columns bind to the grid's image columns by name (czydok, czydruk, czynota)
            // but are never filled; Grid_CellFormatting supplies the icons when cells are drawn.
            ds_dane.Columns.Add("czydok", typeof(Image));
            ds_dane.Columns.Add("czydruk", typeof(Image));
            ds_dane.Columns.Add("czynota", typeof(Image));
            // The current row's id has to be read before DataSource is replaced, because the old
            // rows vanish on rebind.
            int idDok = 0;
            if (idD > 0)
            {
                idDok = idD;
            }
            else
            {
                // On the first load from the constructor the grid has no rows and CurrentRow is
                // null; the exception is swallowed and idDok stays 0.
                try
                {
                    if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value != null)
                        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                            idDok = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                catch
                { }
            }
            // Szukaj runs right after binding so the previous search text still applies to the new
            // rows; it also starts timer1, so polling begins with the first load.
            Grid.DataSource = ds_dane;
            Szukaj();

            // Linear search through the rows still visible after filtering; if the id was filtered
            // out or no longer exists, the grid keeps its default selection.
            if (idDok > 0)
            {
                int j = Grid.RowCount;
                for (int i = 0; i < j; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == idDok)
                    {
                        // Clears the selection that binding puts on the first row, so only the
                        // matched row appears selected.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        // The visible colNazwa cell is used because a hidden column such as colId
                        // cannot become CurrentCell.
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];

                        // Scrolls the match to the top of the viewport; with rows 0..99 and a
                        // match at 40, row 40 becomes the first row shown.
                        Grid.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }

            (Grid.Columns["colCzyDruk"] as DataGridViewImageColumn).DefaultCellStyle.NullValue = null;
            (Grid.Columns["colCzyDok"] as DataGridViewImageColumn).DefaultCellStyle.NullValue = null;
            (Grid.Columns["colCzyNota"] as DataGridViewImageColumn).DefaultCellStyle.NullValue = null;


            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Opens the print menu at (-20, 42) in the sender's coordinates, just under the
        /// 45-pixel-high button. The form's Click is also wired here, in which case the menu opens
        /// relative to the form.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Point d = new Point(-20, 42);
            menuWydruki.Show((Control)sender, d);

        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Creates a fresh editor as an MDI child, gives it a reference to this list through
        /// Wywolanie_dok, shows it, and then calls Odpal; any exception is swallowed and no window
        /// appears.
        /// </summary>
        private void DodajC()
        {
            try
            {
                mPotwierdzenieWywozu = null;

                mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();
                mPotwierdzenieWywozu.Focus();

                mPotwierdzenieWywozu.Odpal();
            }
            catch
            { }

        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Uses the same guards as the other row actions: no rows, a null id or id 0 means nothing
        /// happens. The document is loaded by id before Usun, and the list reloads only when Usun
        /// returns true.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == DialogResult.Yes)
            {
                cDok dok = new cDok();
                dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (dok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
                    NoweDane(GetCbOkresy());
            }

        }


        /// <summary>
        /// Public reload; passing a positive id selects that document after the reload instead of
        /// the previously current row.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            NoweDane(GetCbOkresy(), idD);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the editor on the current row's id. If anything in the first attempt throws, the
        /// whole open sequence is repeated with a new instance outside any try, so a second failure
        /// reaches the caller.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            try
            {
                try
                {
                    mPotwierdzenieWywozu = null;
                    mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                }
                catch
                {
                    mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                }


                mPotwierdzenieWywozu.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();
                mPotwierdzenieWywozu.Focus();

                mPotwierdzenieWywozu.Odpal();
            }
            catch
            {
                mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                mPotwierdzenieWywozu.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();
                mPotwierdzenieWywozu.Focus();

                mPotwierdzenieWywozu.Odpal();

            }
        }

        /// <summary>
        /// Builds the WPF printout for the current id with the "potw" variant; only when Podglad
        /// returns true is it hosted in a WpfChildForm inside the MDI parent.
        /// </summary>
        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wPotwierdzenieWywozuWPF potwierdzenieWywozu = new wPotwierdzenieWywozuWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "potw");
            if (potwierdzenieWywozu.Podglad() == true)
            {
                WpfChildForm potwierdzenieWywozuWPFOW = new WpfChildForm(potwierdzenieWywozu, "Wydruk", "potw");
                potwierdzenieWywozuWPFOW.MdiParent = mDanePodstawowe._MDI;
                potwierdzenieWywozuWPFOW.Show();
            }

        }

        /// <summary>
        /// Sends the current document straight to Drukuj, with no preview window.
        /// </summary>
        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wPotwierdzenieWywozuWPF potwierdzenieWywozu = new wPotwierdzenieWywozuWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "potw");
            potwierdzenieWywozu.Drukuj();
        }

        /// <summary>
        /// Filters the already-loaded rows by the search text, so no database round trip is needed.
        /// Filter errors are swallowed and leave the previous filter in place.
        /// </summary>
        private void Szukaj()
        {
            try
            {
                // A row stays visible when the text appears anywhere in nazwa, kontrahent or
                // przyczyna; for text "AB" the filter is (nazwa like '%AB%' or kontrahent like
                // '%AB%' or przyczyna like '%AB%').
                ds_dane.DefaultView.RowFilter = " (nazwa like '%" + lbSzukaj.Text + "%' or kontrahent like '%" + lbSzukaj.Text + "%'  or przyczyna like '%" + lbSzukaj.Text + "%')";
            }
            catch
            { }
            timer1.Start();
        }

        /// <summary>
        /// On a LAN for a non-admin user, editing needs bit 4 of p_CMR, the same rule as F4 and the
        /// Edit button; every other user can always edit.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_CMR & 4) == 4)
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
        /// Restores the saved position, enforces a minimum size, applies the saved collapsed state
        /// (1 means collapsed), and then sets the buttons from permissions.
        /// </summary>
        private void fListaPotwierdzenWywozu_Load(object sender, EventArgs e)
        {
            ObslugaFormy o = new ObslugaFormy(this, nazwaFormy);
            o.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            IkonyNaPrzyciskach();

            aktualnyCzas = DateTime.Now;

            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            mnuDoPdf.Enabled = true;

            mnuPotwierdzenieWydania.Enabled = true;
            mnuPotwierdzenieWydaniaNaPodstawie.Enabled = true;

            // A non-admin LAN user starts with everything disabled and gets it back bit by bit: 2
            // enables Add and both add menu items, 4 Edit, 8 Delete. For example, p_CMR = 6
            // enables Add and Edit but not Delete.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;

                mnuPotwierdzenieWydania.Enabled = false;
                mnuPotwierdzenieWydaniaNaPodstawie.Enabled = false;

                if ((mDanePodstawowe.p_CMR & 2) == 2)
                {
                    btDodaj.Enabled = true;
                    mnuPotwierdzenieWydania.Enabled = true;
                    mnuPotwierdzenieWydaniaNaPodstawie.Enabled = true;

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

        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");

        }

        /// <summary>
        /// Catches a restored size that is too small to use: at scale 1.5 a width of 250 is at or
        /// below 300, so it becomes 900; a height at or below 75 becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (Width <= (int)(200f * skala))
                Width = (int)(600f * skala);

            if (Height <= (int)(50f * skala))
                Height = (int)(500f * skala);
        }

        /// <summary>
        /// Reads widths saved by FormClosed in the form "colNazwa:120;colData:80"; an entry with an
        /// unknown column or a bad number is skipped on its own and the rest still apply.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli == true)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            Grid.Columns["colId"].Visible = false;
            string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (szerokosci != "")
            {
                string[] kolumny = szerokosci.Split(';');
                foreach (var k in kolumny)
                {
                    string[] c = k.Split(':');
                    try
                    {
                        Grid.Columns[c[0]].Width = Convert.ToInt32(c[1]);
                    }
                    catch { }
                }
            }
        }

        private void mnuDoPdf_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wPotwierdzenieWywozuWPF potwierdzenieWywozu = new wPotwierdzenieWywozuWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "potw");
            potwierdzenieWywozu.Pdf();
        }

        /// <summary>
        /// Search text typed while the grid has focus; it is mirrored into lbSzukaj and copied back
        /// from it in lbSzukaj_KeyUp.
        /// </summary>
        private string mSzukana = "";

        /// <summary>
        /// czas restarts on every grid keystroke and fires 10 seconds after the last one; unless
        /// PamietajWyszukiwanie is set, the search text is then cleared. The row filter itself
        /// stays until Szukaj next runs.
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

        private void btWiecej_Click(object sender, EventArgs e)
        {
            Point d = new Point(-20, 42);
            menuDokumenty.Show((Control)sender, d);
        }

        /// <summary>
        /// Any click restarts timer1, which delays the next database poll while the user works. The
        /// context menu opens at the mouse position only for PRO == 1 and a non-empty grid.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
            if (mDanePodstawowe.PRO == 1)
            {
                if (Grid.Rows.Count < 1) return;
                if (e.Button == MouseButtons.Right)
                {
                    Point d = new Point(e.X, e.Y);
                    menuKontekstowe.Show((Control)sender, d);
                }
            }
        }

        /// <summary>
        /// Wired to both the form's and the grid's KeyDown. F2, F4 and F8 apply the same permission
        /// bits as the buttons (2, 4, 8), F3 and F12 open the "more" and print menus, and F5 to F7
        /// do nothing.
        /// </summary>
        private void fListaPotwierdzenWywozu_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:

                    e.Handled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_CMR & 2) == 2)
                        {
                            DodajC();
                        }
                    }
                    else
                    {
                        DodajC();
                    }
                    break;

                case Keys.F3:
                    e.Handled = true;
                    Point p = new Point(-20, 42);
                    menuDokumenty.Show((Control)sender, p);
                    break;

                case Keys.F4:
                    e.Handled = true;
                    // Checks the loaded table, not the filtered view, so with rows loaded but all
                    // hidden the guards inside EdytujC decide.
                    if (ds_dane.Rows.Count < 1) return;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_CMR & 4) == 4)
                        {
                            EdytujC();
                        }
                    }
                    else
                    {
                        EdytujC();
                    }
                    break;

                case Keys.F5:
                    break;

                case Keys.F6:
                    break;

                case Keys.F7:
                    break;

                case Keys.F8:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1) return;

                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_CMR & 8) == 8)
                        {
                            UsunC();
                        }
                    }
                    else
                    {
                        UsunC();
                    }
                    break;

                case Keys.F12:
                    e.Handled = true;
                    Point d = new Point(-20, 42);
                    // The menu is anchored on btDrukuj rather than the sender, so it opens under
                    // the print button whichever control had focus.
                    menuWydruki.Show((Control)btDrukuj, d);
                    break;

                default:
                    break;
            }

            if ((e.KeyCode == Keys.N) && (e.Modifiers == Keys.Control))
            {
                e.Handled = true;
                OtworzNotatke();
            }

            // Ctrl+P prints directly, using the same current-row guards as the print menu item.
            if ((e.KeyCode == Keys.P) && (e.Modifiers == Keys.Control))
            {
                e.Handled = true;

                if (Grid.Rows.Count < 1) return;
                if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

                wPotwierdzenieWywozuWPF potwierdzenieWywozu = new wPotwierdzenieWywozuWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "potw");
                potwierdzenieWywozu.Drukuj();
            }

        }

        /// <summary>
        /// Builds a search from keystrokes typed while the grid (not lbSzukaj) has focus. Backspace
        /// (8) and '.' (46) both remove the last character, so "ABC" becomes "AB"; because of that,
        /// a period cannot be searched for this way. ESC and Enter pass through unhandled, other
        /// control characters are swallowed, and any other character is appended and filtered at
        /// once.
        /// </summary>
        private void fListaPotwierdzenWywozu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Switching Enabled off and on restarts the 10-second countdown after which czas_Tick
            // may clear the search.
            czas.Enabled = false;
            czas.Enabled = true;
            if (Sz == false)
            {
                if (e.KeyChar == 46) //.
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

                if (e.KeyChar == 27) //ESC
                    return;
                if (e.KeyChar == 13)
                    return;

                if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                {
                    e.Handled = true;
                    return;
                }

                mSzukana = mSzukana + e.KeyChar;
                lbSzukaj.Text = mSzukana;
                Szukaj();
                e.Handled = true;
                return;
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
        /// While typing in the text box itself, the box's text becomes mSzukana so that later
        /// typing in the grid continues from it; Enter is ignored.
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
        /// This handler and the MouseUp/MouseDown pairs below switch each button between its normal
        /// icon and its "2" pressed icon while the mouse button is held.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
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
            btWiecej.Image = cFunkcje.Icona("icon_wiecej2");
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
        /// Saves the window position, the visible column widths in the format StylTabeli reads, and
        /// whether the button panel is collapsed.
        /// </summary>
        private void fListaPotwierdzenWywozu_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy o = new ObslugaFormy(this, nazwaFormy);
            o.ZapiszPozycji();

            List<string> kolumny = new List<string>() {
            "colNazwa:"+Grid.Columns["colNazwa"].Width.ToString (),
            "colData:"+Grid.Columns["colData"].Width.ToString (),
            "colKontrahent:"+Grid.Columns["colKontrahent"].Width.ToString (),
            "colKraj:"+Grid.Columns["colKraj"].Width.ToString (),
            "colPrzyczyna:"+Grid.Columns["colPrzyczyna"].Width.ToString (),
            "colNip:"+Grid.Columns["colNip"].Width.ToString (),
            "colCzyDok:"+Grid.Columns["colCzyDok"].Width.ToString (),
            "colCzyDruk:"+Grid.Columns["colCzyDruk"].Width.ToString (),
            "colCzyNota:"+Grid.Columns["colCzyNota"].Width.ToString ()
        };
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);

            // The panel fills Panel1, so its width follows SplitterDistance. At scale 1.25 the
            // threshold is 67; a collapsed panel is 67 wide, which is not greater than 67, so 1
            // (collapsed) is saved.
            int fF4 = 54;
            float skala2 = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala2 != 1f)
            {
                fF4 = (int)(54f * skala2);
            }
            if (panelPrzyciski.Width > fF4)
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
        /// 1 collapses the button panel to 54 scaled pixels and removes the captions so only icons
        /// remain; any other value restores the captions and a width of 126 scaled pixels (81 and
        /// 189 at scale 1.5).
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";

                float skala = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54f * skala);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btWiecej.Text = "Więcej (F3)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";

                float skala = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126f * skala);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles by the panel's current width, using the same 54-pixel scaled threshold as
        /// FormClosed, so the saved state always matches what the user last chose.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int fF4 = 54;
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1f)
            {
                fF4 = (int)(54f * skala);
            }
            if (panelPrzyciski.Width > fF4)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Shows the pressed version of whichever icon the toggle will replace: min2 while
        /// expanded, max2 while collapsed.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int fF4 = 54;
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1f)
            {
                fF4 = (int)(54f * skala);
            }
            if (panelPrzyciski.Width > fF4)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        /// <summary>
        /// Puts back the non-pressed icon for the current state; the click handler then swaps it
        /// when the state flips.
        /// </summary>
        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int fF4 = 54;
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1f)
            {
                fF4 = (int)(54f * skala);
            }
            if (panelPrzyciski.Width > fF4)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// Ignored during construction; afterwards each period change is saved for this user and
        /// the list is reloaded from the database.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (czyMoznaSzukaj == true)
            {
                ZapiszOkresyDoParametrow();
                NoweDane(GetCbOkresy());
            }
        }

        /// <summary>
        /// The value is saved as SelectedValue and read back with CzyJestCalkowita, so period
        /// values must be integers above 0 to be restored.
        /// </summary>
        private void ZapiszOkresyDoParametrow()
        {
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// The image columns hold no data, so icons are chosen here for each cell as it is
        /// formatted; any exception leaves the cell without an icon.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {

                if (e.RowIndex >= 0)
                {
                    if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk"
                              )

                    {
                        // A print icon appears only when datadruk is set, later than 1980-01-01,
                        // and the cell has no image yet; its tooltip then shows the print date.
                        if (Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value &&
                             Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01") &&
                            e.Value == DBNull.Value
                              )
                        {

                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala(
                                "icon_small_print");
                            Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                        }
                    }

                }

                if (e.RowIndex >= 0)
                {
                    if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok"
                                       )
                    {
                        // datadok is non-empty when the document has at least one link of type 0
                        // in powiazanie ('D' or 'DD').
                        if ((Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value 
                            && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "") ||
                            (Grid.Rows[e.RowIndex].Cells["coldataDokz"].Value != DBNull.Value
                            && Grid.Rows[e.RowIndex].Cells["coldataDokz"].Value.ToString() != ""))
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala(
                                "icon_small_faktura_na_podstawie");
                        }
                    }

                }

                if (e.RowIndex >= 0)
                {
                    if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
                    {
                        // czynotatka is 'N' exactly when the query found a non-empty notatka.
                        if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala(
                                "icon_notatka_edit");
                        }
                    }

                }
            }
            catch
            {
            }
            if (e.Value == DBNull.Value && Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
                e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws
        }

        /// <summary>
        /// Manual reload that keeps the current row selected.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane(GetCbOkresy());
        }

        /// <summary>
        /// Context-menu version of mnuPodglad_Click, with the same guards and the same "potw"
        /// preview.
        /// </summary>
        private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wPotwierdzenieWywozuWPF potwierdzenieWywozu = new wPotwierdzenieWywozuWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "potw");
            if (potwierdzenieWywozu.Podglad() == true)
            {
                WpfChildForm potwierdzenieWywozuWPFOW = new WpfChildForm(potwierdzenieWywozu, "Wydruk", "potw");
                potwierdzenieWywozuWPFOW.MdiParent = mDanePodstawowe._MDI;
                potwierdzenieWywozuWPFOW.Show();
            }
        }

        /// <summary>
        /// Stopped while the check runs and restarted afterwards, so the 10-second gap counts from
        /// the end of each check. Polling only happens for MySql or LAN setups and never during
        /// archiving. A reload sets aktualnyCzas again, so one change triggers a single reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    // The check looks at document types in cTypDokZapytanieSelect.Sprzedazowe, not
                    // the narrower list this grid shows.
                    DataTable ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ", 0);
                    try
                    {
                        if (ds.Rows.Count > 0)
                        {
                            // When the table has no matching rows, max returns null, the text is
                            // empty and Convert throws; the catch just skips that round.
                            DateTime md = Convert.ToDateTime(ds.Rows[0].ItemArray[0].ToString());
                            if (aktualnyCzas < md)
                            {
                                NoweDane(GetCbOkresy());
                            }
                        }
                    }
                    catch { }
                }
            }
            timer1.Start();
        }

        /// <summary>
        /// Scrolling pushes the next poll back, so a reload does not move the list while the user
        /// is scrolling.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Focus goes to the grid so that typing starts a search and the F-keys act at once.
        /// </summary>
        private void fListaPotwierdzenWywozu_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// The Down arrow leaves the search box for the grid, so the user can move from typing to
        /// browsing results.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        private void mnuPotwierdzeniwWywozu_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Opens a new editor pre-filled from the selected document by calling
        /// PotwierdzenieWywozu_na_PotwierdzenieWywozu instead of Odpal; any exception is swallowed.
        /// </summary>
        private void mnuPotwierdzenieWywozuNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            try
            {
                mPotwierdzenieWywozu = null;
                mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();

                mPotwierdzenieWywozu.PotwierdzenieWywozu_na_PotwierdzenieWywozu(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

                mPotwierdzenieWywozu.Focus();
            }
            catch
            { }
        }

        /// <summary>
        /// Loads the document, shows its note in a modal WPF window owned by the MDI parent, and
        /// saves the text only when the window reports Zapisane. The grid's note icon updates only
        /// on the next reload.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1) return;
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            fNotatkaWPF f = new fNotatkaWPF();

            // Ustawienie właściciela na okno Windows Forms
            WindowInteropHelper wih = new WindowInteropHelper(f);
            wih.Owner = mDanePodstawowe._MDI.Handle;

            // Włączenie keyboard interop dla non-modal windows
            ElementHost.EnableModelessKeyboardInterop(f);

            f.Notatka = dok.notatka;
            f.Tytul = dok.nazwa;
            f.ShowDialog();
            if (f.Zapisane == true)
            {
                dok.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value),
                    f.Notatka);
            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Sizes the grid to fill Panel2 less a 21-pixel margin; at scale 1 only the width changes
        /// (877 - 126 - 21 = 730), while when scaled the height becomes the splitter height less 50
        /// scaled pixels.
        /// </summary>
        private void fListaPotwierdzenieWywozu_Paint(object sender, PaintEventArgs e)
        {
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1f)
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21f * skala), spliter.Size.Height - (int)(50f * skala));
            }
            else Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
        }

        /// <summary>
        /// Runs while czyMoznaSzukaj is still false, so the SelectedIndexChanged events from
        /// setting DataSource and the value do not reload. A saved period greater than 0 is
        /// selected by its string value, otherwise the first entry.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            }
            else
            {
                cbOkresy.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Tooltips are built when the pointer rests on a cell: the note text for colCzyNota and
        /// the list of linked documents for colCzyDok, each read from the database every time.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if ((e.RowIndex >= 0) && (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" ))
            {
                if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                {
                    e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));

                }
            }
            if ((e.RowIndex >= 0) && (Grid.Columns[e.ColumnIndex].Name == "colCzyDok" ))
            {
                if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value
                            && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
                {
                    e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));

                }
            }
        }

        /// <summary>
        /// Joins the two lists from cPowiazanie under their headings, with a newline between them
        /// when both exist; returns "" when neither has entries, so no tooltip text is set.
        /// </summary>
        private String jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string odp1 = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
            string odp2 = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);
            string odp3;
            if (odp1 != "")
            {
                odp3 = "Wygenerował: \n" + odp1;
            }
            else
            {
                odp3 = "";
            }

            if (odp2 != "")
            {
                if (odp3 != "")
                {
                    odp3 = odp3 + "\n";
                }
                odp3 = odp3 + "Utworzony z: \n" + odp2;
            }
            return odp3;
        }

        /// <summary>
        /// Id 0 returns an empty string without querying the database.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            if (idDok == 0)
            {
                return "";
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(idDok);
            return dok.notatka;
        }

        /// <summary>
        /// Sorting rebuilds the row order, so the remembered id is searched for again and its
        /// colNazwa cell made current; if the id is not found, the cell the sort left current
        /// stays.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in Grid.Rows)
            {
                if (Convert.ToInt32(r.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = r.Cells["colNazwa"];
                    break;
                }
            }
        }

        /// <summary>
        /// Rows with id 0 do not overwrite the remembered id.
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
        /// For the three icon columns, the header cell (RowIndex -1) gets its background plus an
        /// icon instead of text; Handled stops the default header painting.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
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
        /// Both timers tick every 10 seconds. The grid is read-only with full-row selection, and
        /// its key events go to the same handlers as the form's. colCzyDruk's designer NullValue
        /// "null" is replaced with null at each load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaPotwiedzenWywozu));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            btDrukuj = new Button();
            btEdycja = new Button();
            btDodaj = new Button();
            menuKontekstowe = new ContextMenuStrip(components);
            mnuKonPodgladwydruku = new ToolStripMenuItem();
            mnuNotatka = new ToolStripMenuItem();
            btUsun = new Button();
            ToolTip1 = new ToolTip(components);
            btWiecej = new Button();
            menuDokumenty = new ContextMenuStrip(components);
            mnuPotwierdzenieWydania = new ToolStripMenuItem();
            mnuPotwierdzenieWydaniaNaPodstawie = new ToolStripMenuItem();
            btMinMax = new Button();
            btReload = new Button();
            menuWydruki = new ContextMenuStrip(components);
            mnuPodglad = new ToolStripMenuItem();
            mnuDrukujDokument = new ToolStripMenuItem();
            mnuDoPdf = new ToolStripMenuItem();
            czas = new System.Windows.Forms.Timer(components);
            lbSzukaj = new TextBox();
            Label1 = new Label();
            DataView1 = new DataView();
            panelPrzyciski = new Panel();
            spliter = new SplitContainer();
            cbOkresy = new ComboBox();
            Grid = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colCzyDok = new DataGridViewImageColumn();
            colCzyDruk = new DataGridViewImageColumn();
            colCzyNota = new DataGridViewImageColumn();
            colData = new DataGridViewTextBoxColumn();
            colKontrahent = new DataGridViewTextBoxColumn();
            colNip = new DataGridViewTextBoxColumn();
            colKraj = new DataGridViewTextBoxColumn();
            colPrzyczyna = new DataGridViewTextBoxColumn();
            colDataDruk = new DataGridViewTextBoxColumn();
            colDataEmail = new DataGridViewTextBoxColumn();
            coldataDok = new DataGridViewTextBoxColumn();
            colCzyNotatka = new DataGridViewTextBoxColumn();
            timer1 = new System.Windows.Forms.Timer(components);
            menuKontekstowe.SuspendLayout();
            menuDokumenty.SuspendLayout();
            menuWydruki.SuspendLayout();
            ((ISupportInitialize)DataView1).BeginInit();
            panelPrzyciski.SuspendLayout();
            ((ISupportInitialize)spliter).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            ((ISupportInitialize)Grid).BeginInit();
            SuspendLayout();
            // 
            // btDrukuj
            // 
            btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
            btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
            btDrukuj.Location = new Point(3, 207);
            btDrukuj.Name = "btDrukuj";
            btDrukuj.Size = new Size(120, 45);
            btDrukuj.TabIndex = 15;
            btDrukuj.Text = "Wydruki (F12)";
            btDrukuj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
            btDrukuj.Click += btDrukuj_Click;
            btDrukuj.MouseDown += btDrukuj_MouseDown;
            btDrukuj.MouseUp += btDrukuj_MouseUp;
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new Point(3, 105);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(120, 45);
            btEdycja.TabIndex = 14;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj dokument");
            btEdycja.Click += btEdycja_Click;
            btEdycja.MouseDown += btEdycja_MouseDown;
            btEdycja.MouseUp += btEdycja_MouseUp;
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.BackgroundImageLayout = ImageLayout.None;
            btDodaj.DialogResult = DialogResult.Cancel;
            btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(120, 45);
            btDodaj.TabIndex = 12;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj nowy dokument");
            btDodaj.Click += btDodaj_Click;
            btDodaj.MouseDown += btDodaj_MouseDown;
            btDodaj.MouseUp += btDodaj_MouseUp;
            // 
            // menuKontekstowe
            // 
            menuKontekstowe.Items.AddRange(new ToolStripItem[] { mnuKonPodgladwydruku, mnuNotatka });
            menuKontekstowe.Name = "menuKontekstowe";
            menuKontekstowe.Size = new Size(209, 48);
            // 
            // mnuKonPodgladwydruku
            // 
            mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
            mnuKonPodgladwydruku.ShortcutKeys = Keys.Control | Keys.P;
            mnuKonPodgladwydruku.Size = new Size(208, 22);
            mnuKonPodgladwydruku.Text = "Podgląd wydruku";
            mnuKonPodgladwydruku.Click += mnuKonPodgladwydruku_Click;
            // 
            // mnuNotatka
            // 
            mnuNotatka.Name = "mnuNotatka";
            mnuNotatka.ShortcutKeys = Keys.Control | Keys.N;
            mnuNotatka.Size = new Size(208, 22);
            mnuNotatka.Text = "Notatka";
            mnuNotatka.Click += mnuNotatka_Click;
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.Image = (Image)resources.GetObject("btUsun.Image");
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new Point(3, 156);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(120, 45);
            btUsun.TabIndex = 13;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń wybrany dokument");
            btUsun.Click += btUsun_Click;
            btUsun.MouseDown += btUsun_MouseDown;
            btUsun.MouseUp += btUsun_MouseUp;
            // 
            // btWiecej
            // 
            btWiecej.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btWiecej.ContextMenuStrip = menuDokumenty;
            btWiecej.Image = (Image)resources.GetObject("btWiecej.Image");
            btWiecej.ImageAlign = ContentAlignment.MiddleLeft;
            btWiecej.Location = new Point(3, 54);
            btWiecej.Name = "btWiecej";
            btWiecej.Size = new Size(120, 45);
            btWiecej.TabIndex = 18;
            btWiecej.Text = "Więcej (F3)";
            btWiecej.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btWiecej, "Dodaj inne dokumenty");
            btWiecej.Click += btWiecej_Click;
            btWiecej.MouseDown += Button1_MouseDown;
            btWiecej.MouseUp += Button1_MouseUp;
            // 
            // menuDokumenty
            // 
            menuDokumenty.Items.AddRange(new ToolStripItem[] { mnuPotwierdzenieWydania, mnuPotwierdzenieWydaniaNaPodstawie });
            menuDokumenty.Name = "menuDokumenty";
            menuDokumenty.Size = new Size(269, 48);
            // 
            // mnuPotwierdzenieWydania
            // 
            mnuPotwierdzenieWydania.Name = "mnuPotwierdzenieWydania";
            mnuPotwierdzenieWydania.Size = new Size(268, 22);
            mnuPotwierdzenieWydania.Text = "Potwierdzenie wydania";
            mnuPotwierdzenieWydania.Click += mnuPotwierdzeniwWywozu_Click;
            // 
            // mnuPotwierdzenieWydaniaNaPodstawie
            // 
            mnuPotwierdzenieWydaniaNaPodstawie.Name = "mnuPotwierdzenieWydaniaNaPodstawie";
            mnuPotwierdzenieWydaniaNaPodstawie.Size = new Size(268, 22);
            mnuPotwierdzenieWydaniaNaPodstawie.Text = "Potwierdzenie wydania na podstawie";
            mnuPotwierdzenieWydaniaNaPodstawie.Click += mnuPotwierdzenieWywozuNaPodstawie_Click;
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
            btMinMax.Click += btMinMax_Click;
            btMinMax.MouseDown += btMinMax_MouseDown;
            btMinMax.MouseUp += btMinMax_MouseUp;
            // 
            // btReload
            // 
            btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            btReload.Location = new Point(436, 8);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 33;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            btReload.Click += btReload_Click;
            // 
            // menuWydruki
            // 
            menuWydruki.Items.AddRange(new ToolStripItem[] { mnuPodglad, mnuDrukujDokument, mnuDoPdf });
            menuWydruki.Name = "menuWydruki";
            menuWydruki.Size = new Size(209, 70);
            // 
            // mnuPodglad
            // 
            mnuPodglad.Name = "mnuPodglad";
            mnuPodglad.ShortcutKeys = Keys.Control | Keys.P;
            mnuPodglad.Size = new Size(208, 22);
            mnuPodglad.Text = "Podgląd wydruku";
            mnuPodglad.Click += mnuPodglad_Click;
            // 
            // mnuDrukujDokument
            // 
            mnuDrukujDokument.Name = "mnuDrukujDokument";
            mnuDrukujDokument.Size = new Size(208, 22);
            mnuDrukujDokument.Text = "Drukuj dokument";
            mnuDrukujDokument.Click += mnuDrukujDokument_Click;
            // 
            // mnuDoPdf
            // 
            mnuDoPdf.Enabled = false;
            mnuDoPdf.Name = "mnuDoPdf";
            mnuDoPdf.Size = new Size(208, 22);
            mnuDoPdf.Text = "Zapisz dokument (pdf)";
            mnuDoPdf.Click += mnuDoPdf_Click;
            // 
            // czas
            // 
            czas.Interval = 10000;
            czas.Tick += czas_Tick;
            // 
            // lbSzukaj
            // 
            lbSzukaj.Location = new Point(55, 9);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new Size(213, 23);
            lbSzukaj.TabIndex = 19;
            lbSzukaj.Enter += lbSzukaj_Enter;
            lbSzukaj.KeyDown += lbSzukaj_KeyDown;
            lbSzukaj.KeyUp += lbSzukaj_KeyUp;
            lbSzukaj.Leave += lbSzukaj_Leave;
            // 
            // Label1
            // 
            Label1.Location = new Point(5, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(44, 23);
            Label1.TabIndex = 20;
            Label1.Text = "Szukaj";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btMinMax);
            panelPrzyciski.Controls.Add(btDrukuj);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Controls.Add(btWiecej);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new Size(126, 461);
            panelPrzyciski.TabIndex = 23;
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
            spliter.Panel2.Controls.Add(cbOkresy);
            spliter.Panel2.Controls.Add(Grid);
            spliter.Panel2.Controls.Add(Label1);
            spliter.Panel2.Controls.Add(lbSzukaj);
            spliter.Size = new Size(877, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 24;
            // 
            // cbOkresy
            // 
            cbOkresy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOkresy.FormattingEnabled = true;
            cbOkresy.Location = new Point(274, 9);
            cbOkresy.Name = "cbOkresy";
            cbOkresy.Size = new Size(156, 23);
            cbOkresy.TabIndex = 30;
            cbOkresy.SelectedIndexChanged += cbOkresy_SelectedIndexChanged;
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
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colNazwa, colCzyDok, colCzyDruk, colCzyNota, colData, colKontrahent, colNip, colKraj, colPrzyczyna, colDataDruk, colDataEmail, coldataDok, colCzyNotatka });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.ShowCellErrors = false;
            Grid.ShowEditingIcon = false;
            Grid.ShowRowErrors = false;
            Grid.Size = new Size(733, 411);
            Grid.TabIndex = 0;
            Grid.VirtualMode = true;
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CellPainting += Grid_CellPainting;
            Grid.CellToolTipTextNeeded += Grid_CellToolTipTextNeeded;
            Grid.Scroll += Grid_Scroll;
            Grid.Sorted += Grid_Sorted;
            Grid.DoubleClick += Grid_DoubleClick;
            Grid.KeyDown += fListaPotwierdzenWywozu_KeyDown;
            Grid.KeyPress += fListaPotwierdzenWywozu_KeyPress;
            Grid.KeyUp += Grid_KeyUp;
            Grid.MouseDown += Grid_MouseDown;
            Grid.MouseUp += Grid_MouseUp;
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.MinimumWidth = 2;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 2;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Numer";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            // 
            // colCzyDok
            // 
            colCzyDok.DataPropertyName = "czydok";
            colCzyDok.HeaderText = "";
            colCzyDok.Name = "colCzyDok";
            colCzyDok.ReadOnly = true;
            colCzyDok.ToolTipText = "Informacja o wygnerowych dokumentach na podstawie ";
            colCzyDok.Width = 20;
            // 
            // colCzyDruk
            // 
            colCzyDruk.DataPropertyName = "czydruk";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "null";
            colCzyDruk.DefaultCellStyle = dataGridViewCellStyle2;
            colCzyDruk.HeaderText = "";
            colCzyDruk.Name = "colCzyDruk";
            colCzyDruk.ReadOnly = true;
            colCzyDruk.ToolTipText = "Data wydruku";
            colCzyDruk.Width = 20;
            // 
            // colCzyNota
            // 
            colCzyNota.DataPropertyName = "czynota";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            colCzyNota.DefaultCellStyle = dataGridViewCellStyle3;
            colCzyNota.HeaderText = "";
            colCzyNota.Name = "colCzyNota";
            colCzyNota.ReadOnly = true;
            colCzyNota.Resizable = DataGridViewTriState.True;
            colCzyNota.SortMode = DataGridViewColumnSortMode.Automatic;
            colCzyNota.ToolTipText = "Notatka";
            colCzyNota.Width = 20;
            // 
            // colData
            // 
            colData.DataPropertyName = "data";
            colData.HeaderText = "Data";
            colData.Name = "colData";
            colData.ReadOnly = true;
            colData.Width = 70;
            // 
            // colKontrahent
            // 
            colKontrahent.DataPropertyName = "kontrahent";
            colKontrahent.HeaderText = "Nabywca";
            colKontrahent.Name = "colKontrahent";
            colKontrahent.ReadOnly = true;
            colKontrahent.Width = 200;
            // 
            // colNip
            // 
            colNip.DataPropertyName = "nip";
            colNip.HeaderText = "NIP";
            colNip.Name = "colNip";
            colNip.ReadOnly = true;
            // 
            // colKraj
            // 
            colKraj.DataPropertyName = "kraj";
            colKraj.HeaderText = "Kraj";
            colKraj.Name = "colKraj";
            colKraj.ReadOnly = true;
            colKraj.Width = 80;
            // 
            // colPrzyczyna
            // 
            colPrzyczyna.DataPropertyName = "przyczyna";
            colPrzyczyna.HeaderText = "Nr rej.";
            colPrzyczyna.Name = "colPrzyczyna";
            colPrzyczyna.ReadOnly = true;
            // 
            // colDataDruk
            // 
            colDataDruk.DataPropertyName = "datadruk";
            colDataDruk.HeaderText = "datadruk";
            colDataDruk.MinimumWidth = 2;
            colDataDruk.Name = "colDataDruk";
            colDataDruk.ReadOnly = true;
            colDataDruk.Visible = false;
            colDataDruk.Width = 2;
            // 
            // colDataEmail
            // 
            colDataEmail.DataPropertyName = "dataemail";
            colDataEmail.HeaderText = "dataemail";
            colDataEmail.MinimumWidth = 2;
            colDataEmail.Name = "colDataEmail";
            colDataEmail.ReadOnly = true;
            colDataEmail.Visible = false;
            colDataEmail.Width = 2;
            // 
            // coldataDok
            // 
            coldataDok.DataPropertyName = "datadok";
            coldataDok.HeaderText = "datadok";
            coldataDok.MinimumWidth = 2;
            coldataDok.Name = "coldataDok";
            coldataDok.ReadOnly = true;
            coldataDok.Visible = false;
            coldataDok.Width = 2;
            // 
            // colCzyNotatka
            // 
            colCzyNotatka.DataPropertyName = "czynotatka";
            colCzyNotatka.HeaderText = "czynotatka";
            colCzyNotatka.Name = "colCzyNotatka";
            colCzyNotatka.ReadOnly = true;
            colCzyNotatka.Visible = false;
            // 
            // timer1
            // 
            timer1.Interval = 10000;
            timer1.Tick += timer1_Tick;
            // 
            // fListaPotwiedzenWywozu
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(877, 461);
            Controls.Add(spliter);
            Icon = Resources.a2;
            Name = "fListaPotwiedzenWywozu";
            StartPosition = FormStartPosition.Manual;
            Text = "Lista Potwierdzeń wywozu";
            Activated += fListaPotwierdzenWywozu_Activated;
            FormClosed += fListaPotwierdzenWywozu_FormClosed;
            Load += fListaPotwierdzenWywozu_Load;
            Click += btDrukuj_Click;
            Paint += fListaPotwierdzenieWywozu_Paint;
            KeyDown += fListaPotwierdzenWywozu_KeyDown;
            KeyPress += fListaPotwierdzenWywozu_KeyPress;
            menuKontekstowe.ResumeLayout(false);
            menuDokumenty.ResumeLayout(false);
            menuWydruki.ResumeLayout(false);
            ((ISupportInitialize)DataView1).EndInit();
            panelPrzyciski.ResumeLayout(false);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ((ISupportInitialize)spliter).EndInit();
            spliter.ResumeLayout(false);
            ((ISupportInitialize)Grid).EndInit();
            ResumeLayout(false);
        }
    }
}
