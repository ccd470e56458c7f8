/*
 * Shows the stored transfers of one kind, chosen by the typ passed to the constructor, in a
 * read-only grid, and lets the user add, edit, delete and preview them. NoweDane loads the rows
 * for typ into ds_dane, binds them, re-applies the search filter and puts the selection back on
 * the previously current row by id. Odswiez also applies the column style for typ and is used on
 * first load. Add, edit and double-click open a cached detail dialog and call NoweDane when it
 * reports a save. Search text comes either from the search box or from keys typed while another
 * control has focus, and both routes end in Szukaj, which filters the view and starts the change
 * poll in timer1. Column widths, the collapsed state of the button bar and the window position are
 * saved per user on close and read back on load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using ZaldeVel.Class;
using static System.Collections.Specialized.BitVector32;
using System.Drawing;
using System.Linq;
using static QRCoder.PayloadGenerator;

namespace ZaldeVel.Przelewy
{
    internal partial class fListaPrzelwow : Form
    {
        /// <summary>
        /// Cached detail dialogs, one per kind of transfer. Each stays null until first opened and
        /// is replaced when it has been disposed, so an open reuses the same form object between
        /// clicks.
        /// </summary>
        private fPrzelew mPrzelew;
        private fPrzelewZus mPrzelewZUS;
        public int mId
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        private fPrzelewUrzad mPrzelewUrzad;

        /// <summary>
        /// Selects the kind of transfer. 1 and 2 get their own title, query filter, column style,
        /// dialog and print view, and every other value takes the default (ZUS) branches, except in
        /// btWydruki_Click, where only 3 is matched.
        /// </summary>
        private int typ;
        /// <summary>
        /// Rows loaded by NoweDane and bound to Grid. Searching only sets its
        /// DefaultView.RowFilter, so the grid shows a subset without another query.
        /// </summary>
        private System.Data.DataTable ds_dane;
        private int m_Id;
        /// <summary>
        /// Prefix of every per-user parameter key this form reads or writes, for example
        /// "minmaxLPR", "LPR_columns_p" and the per-index keys "LPRp1" to "LPRp7".
        /// </summary>
        private const string nazwaFormy = "LPR";
        /// <summary>
        /// Phrase built by form-level type-to-search in fListaPrzelwow_KeyPress and copied from the
        /// box in lbSzukaj_KeyUp. Szukaj copies it into mSzukana2 on each call.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";

        /// <summary>
        /// True while lbSzukaj has focus. It turns off form-level type-to-search, so characters
        /// typed into the box are not appended to the phrase a second time.
        /// </summary>
        private bool Sz;

        /// <summary>
        /// Time of the last load. timer1_Tick compares it with the newest stored modification time.
        /// </summary>
        DateTime aktualnyCzas = new DateTime();

        /// <summary>
        /// KeyPreview lets the form's KeyDown and KeyPress handlers see keys before the focused
        /// control. The function-key shortcuts and type-to-search over the grid rely on this.
        /// </summary>
        internal fListaPrzelwow(int _typ)
        {
            typ = _typ;
            InitializeComponent();
            this.KeyPreview = true;
        }

        /// <summary>
        /// Steps in order: restore the saved window position, enforce a usable size, set the title
        /// for typ, load and style the grid, apply the saved button-bar state, and finally narrow
        /// the buttons to the user's rights.
        /// </summary>
        private void fListaPrzelwow_Load(object sender, EventArgs e)
        {
            ObslugaFormy a = new ObslugaFormy(this, nazwaFormy);
            a.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            switch (typ)
            {
                case 1:
                    this.Text = "Przelewy i wpłaty";
                    break;
                case 2:
                    this.Text = "Przelewy do Urzędów Skarbowych";
                    break;
                // Every typ other than 1 and 2 lands here. The list is titled as archival and the
                // add button starts disabled, although the permission block below enables it again
                // when bit 2 is set for a LAN non-admin user.
                default:
                    this.Text = "Przelewy do Zakładów Ubezpieczeń Społecznych - archiwalne";
                    btDodaj.Enabled=false;
                    break;
            }
            Odswiez();
            // A stored value of 1 starts the button bar collapsed. Any other value, including 0,
            // shows it expanded.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            // The buttons are gated only on a LAN install for a non-admin user. All three are
            // disabled first, then bit 2 of p_PRZELEWY enables add, bit 4 edit and bit 8 delete.
            // Example: p_PRZELEWY = 6 (2 + 4) leaves add and edit on and delete off. Admins and
            // single-user installs keep the buttons as set above.
            if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                if ((mDanePodstawowe.p_PRZELEWY & 2) == 2)
                {
                    btDodaj.Enabled = true;
                }
                if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
                {
                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_PRZELEWY & 8) == 8)
                {
                    btUsun.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Replaces a restored width or height only when it is too small to use, with all limits
        /// scaled by the display factor. Example at scaleFactor 1.5: a width of 250 is at most 300,
        /// so it becomes 1125; a height of 60 is at most 75, so it becomes 750; a width of 400 is
        /// kept.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            int minWidth = (int)(750 * scaleFactor);  // Minimalna szerokość (750 w bazowej skali)
            int minHeight = (int)(500 * scaleFactor); // Minimalna wysokość (500 w bazowej skali)

            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = minWidth;
            }

            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = minHeight;
            }
        }

        /// <summary>
        /// Column layout for the ZUS list. It hides the id, period, name, identifier and title
        /// columns and relabels the account and symbol headers. Widths come from the saved
        /// "LPR_columns_zus" string when it is not empty. Otherwise they come from the per-index
        /// keys LPRzus1 to LPRzus7, and only positive values are applied.
        /// </summary>
        private void StylZUS()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns[0].Visible = false;
            Grid.Columns["colRachunek"].HeaderText = "Numer rachunku odbiorcy";
            Grid.Columns["colSymbol"].HeaderText = "Typ wpłaty";
            Grid.Columns["colOkres"].Visible = false;
            Grid.Columns["colNazwa"].Visible = false;
            Grid.Columns["colIdentyfikator"].Visible = false;
            Grid.Columns["colTytulem"].Visible = false;
            // Stored as name:width pairs joined by ';', for example "colData:80;colKwota:90". Each
            // pair is split on ':' and applied by column name. A pair with an unknown name, no ':'
            // or a non-numeric width throws and is skipped, so the remaining pairs still apply.
            string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns_zus", mDanePodstawowe.idUzytkownik);
            if (szerokosci != "")
            {
                var pary = szerokosci.Split(';');
                foreach (var para in pary)
                {
                    var split = para.Split(':');
                    try
                    {
                        Grid.Columns[split[0]].Width = Convert.ToInt32(split[1]);
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                // Fallback for users without a saved pair string. Keys 1 to 7 map to grid column
                // indexes 1 to 7 in designer order, colData through colRodzaj, so the hidden id
                // column at index 0 is never sized.
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus1", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[1].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus1", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus2", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[2].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus2", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus3", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[3].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus3", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus4", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[4].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus4", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus5", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[5].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus5", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus6", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[6].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus6", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus7", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[7].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus7", mDanePodstawowe.idUzytkownik);
                }
            }
        }


        /// <summary>
        /// Column layout for the tax-office list. It hides the declaration, number and title
        /// columns and relabels the account header. Widths come from "LPR_columns_us" or, when that
        /// is empty, from LPRus1 to LPRus7.
        /// </summary>
        private void StylUrzad()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns[0].Visible = false;
            Grid.Columns["colRachunek"].HeaderText = "Numer rachunku urzędu";
            Grid.Columns["colDeklaracja"].Visible = false;
            Grid.Columns["colNr"].Visible = false;
            Grid.Columns["colTytulem"].Visible = false;
            // Parsed the same way as in StylZUS: each malformed or unknown pair is skipped on its
            // own.
            string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns_us", mDanePodstawowe.idUzytkownik);
            if (szerokosci != "")
            {
                var pary = szerokosci.Split(';');
                foreach (var para in pary)
                {
                    var split = para.Split(':');
                    try
                    {
                        Grid.Columns[split[0]].Width = Convert.ToInt32(split[1]);
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us1", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[1].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us1", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us2", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[2].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us2", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us3", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[3].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us3", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us4", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[4].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us4", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us5", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[5].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us5", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us6", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[6].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us6", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us7", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[7].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us7", mDanePodstawowe.idUzytkownik);
                }
            }
        }

        /// <summary>
        /// Column layout for plain transfers. It hides the declaration, number, symbol, period and
        /// identifier columns. Widths come from "LPR_columns_p" or, when that is empty, from LPRp1
        /// to LPRp7.
        /// </summary>
        private void StylPrzelew()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns[0].Visible = false;
            Grid.Columns["colRachunek"].HeaderText = "Numer rachunku odbiorcy";
            Grid.Columns["colDeklaracja"].Visible = false;
            Grid.Columns["colNr"].Visible = false;
            Grid.Columns["colSymbol"].Visible = false;
            Grid.Columns["colOkres"].Visible = false;
            Grid.Columns["colIdentyfikator"].Visible = false;
            // The pair string is the one fListaPrzelwow_FormClosed writes for typ 1. Each pair is
            // applied separately, and a bad one is skipped.
            string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns_p", mDanePodstawowe.idUzytkownik);
            if (szerokosci != "")
            {
                var pary = szerokosci.Split(';');
                foreach (var para in pary)
                {
                    var split = para.Split(':');
                    try
                    {
                        Grid.Columns[split[0]].Width = Convert.ToInt32(split[1]);
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p1", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[1].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p1", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p2", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[2].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p2", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p3", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[3].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p3", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p4", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[4].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p4", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p5", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[5].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p5", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p6", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[6].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p6", mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p7", mDanePodstawowe.idUzytkownik) > 0)
                {
                    Grid.Columns[7].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p7", mDanePodstawowe.idUzytkownik);
                }
            }
        }

        /// <summary>
        /// Reloads every row of this typ, rebinds the grid, re-applies the current search and
        /// restores the selection by id. Add, edit, delete, the reload button and the change poll
        /// all end here. Styling is not repeated.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            // MySql selects the query dialect. Both produce the same columns: przelew2 turns
            // przelew 0 into 'Przelew' and any other value into 'Wpłata', and deklaracja joins rok
            // and nr with no separator. typ is an int, so only digits reach the SQL text.
            if (mDanePodstawowe.MySql == 1)
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,data,kwota,nazwa,rachunek,if(przelew=0,'Przelew','Wpłata') as przelew2,tytulem,symbol,okres,identyfikator,nr,concat(rok,nr)  as deklaracja from przelew where typ=" + typ.ToString() + " order by data", 0);
            }
            else
            {
                // Same query as the MySQL branch, with iif([przelew]...) in place of if() and & in place of concat(). Keep
                // the column list and aliases identical, because the grid columns bind to them by
                // DataPropertyName.
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,data,kwota,nazwa,rachunek,iif([przelew]=0,'Przelew','Wpłata') as przelew2,tytulem,symbol,okres,identyfikator,nr,(rok & nr)  as deklaracja from przelew where typ=" + typ.ToString() + " order by data", 0);
            }
            // The id of the current row is read before DataSource changes. On the first load there
            // is no current row, so the read throws, the catch swallows it and 0 stays. A 0 id is
            // never remembered, so nothing is restored.
            int zapamietana_pozycja = 0;
            try
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    zapamietana_pozycja = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }

            Grid.DataSource = ds_dane;
            // Szukaj also restarts timer1.
            Szukaj();
            // Only rows left after Szukaj are searched, because RowCount counts the filtered view.
            // If the remembered row was deleted or is filtered out, the loop ends without a match
            // and the grid keeps its default selection.
            if (zapamietana_pozycja > 0)
            {
                int maks = Grid.RowCount;
                for (int i = 0; i < maks; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == zapamietana_pozycja)
                    {
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        // Setting CurrentCell is what moves CurrentRow, which edit, delete and
                        // print all read. colData is visible for every typ, so it can hold the
                        // current cell.
                        Grid.CurrentCell = Grid.Rows[i].Cells["colData"];
                        // Scrolls so the restored row is the first one shown.
                        Grid.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }
            DataGridViewExtensions.EnableDoubleBuffering(Grid);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the detail dialog for the current typ with ID set to 0 and reloads the list only
        /// when the dialog reports Zapisane. On first use the cached field is null, so IsDisposed
        /// throws and the catch creates and shows a new form. A form disposed by an earlier close
        /// is replaced in the try branch.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            switch (typ)
            {
                case 1:
                    try
                    {
                        if (mPrzelew.IsDisposed)
                        {
                            mPrzelew = null;
                            mPrzelew = new fPrzelew();
                        }
                        mPrzelew.ID = 0;
                        // ShowDialog blocks until the dialog closes, so Zapisane below is read
                        // only after the user has finished.
                        mPrzelew.ShowDialog(this);
                    }
                    catch
                    {
                        mPrzelew = new fPrzelew();
                        mPrzelew.ShowDialog(this);
                    }
                    if (mPrzelew.Zapisane == true)
                    {
                        NoweDane();
                    }
                    break;
                case 2:
                    try
                    {
                        if (mPrzelewUrzad.IsDisposed)
                        {
                            mPrzelewUrzad = null;
                            mPrzelewUrzad = new fPrzelewUrzad();
                        }
                        mPrzelewUrzad.ID = 0;
                        mPrzelewUrzad.ShowDialog(this);
                    }
                    catch
                    {
                        mPrzelewUrzad = new fPrzelewUrzad();
                        mPrzelewUrzad.ShowDialog(this);
                    }
                    if (mPrzelewUrzad.Zapisane == true)
                    {
                        NoweDane();
                    }
                    break;
                default:
                    try
                    {
                        if (mPrzelewZUS.IsDisposed)
                        {
                            mPrzelewZUS = null;
                            mPrzelewZUS = new fPrzelewZus();
                        }
                        mPrzelewZUS.ID = 0;
                        mPrzelewZUS.ShowDialog(this);
                    }
                    catch
                    {
                        mPrzelewZUS = new fPrzelewZus();
                        mPrzelewZUS.ShowDialog(this);
                    }
                    if (mPrzelewZUS.Zapisane == true)
                    {
                        NoweDane();
                    }
                    break;

            }
        }

        /// <summary>
        /// Same flow as adding, but ID is the colId value of the current row, so the dialog opens
        /// on that record. An empty grid returns at once.
        /// </summary>
        private void btEdycja_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            switch (typ)
            {
                case 1:
                    try
                    {
                        if (mPrzelew.IsDisposed)
                        {
                            mPrzelew = null;
                            mPrzelew = new fPrzelew();
                        }
                        mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                        mPrzelew.ShowDialog(this);
                    }
                    catch
                    {
                        // On the catch path a fresh form is created, and it is given the current
                        // row's id while its ID is still 0.
                        mPrzelew = new fPrzelew();
                        if (mPrzelew.ID == 0)
                        {
                            mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                        }
                        mPrzelew.ShowDialog(this);
                    }
                    if (mPrzelew.Zapisane)
                    {
                        NoweDane();
                    }
                    break;
                case 2:
                    try
                    {
                        if (mPrzelewUrzad.IsDisposed)
                        {
                            mPrzelewUrzad = null;
                            mPrzelewUrzad = new fPrzelewUrzad();
                        }
                        mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                        mPrzelewUrzad.ShowDialog(this);
                    }
                    catch
                    {
                        mPrzelewUrzad = new fPrzelewUrzad();
                        if (mPrzelewUrzad.ID == 0)
                        {
                            mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                        }
                        mPrzelewUrzad.ShowDialog(this);
                    }
                    if (mPrzelewUrzad.Zapisane)
                    {
                        NoweDane();
                    }
                    break;
                default:
                    try
                    {
                        if (mPrzelewZUS.IsDisposed)
                        {
                            mPrzelewZUS = null;
                            mPrzelewZUS = new fPrzelewZus();
                        }
                        mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                        mPrzelewZUS.ShowDialog(this);
                    }
                    catch
                    {
                        mPrzelewZUS = new fPrzelewZus();
                        if (mPrzelewZUS.ID == 0)
                        {
                            mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                        }
                        mPrzelewZUS.ShowDialog(this);
                    }
                    if (mPrzelewZUS.Zapisane)
                    {
                        NoweDane();
                    }
                    break;
            }
        }

        /// <summary>
        /// Full refresh used on load: it loads the rows and then applies the column style for typ.
        /// Styling runs once, after the first bind. Later reloads call NoweDane alone.
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
            switch (typ)
            {
                case 1:
                    StylPrzelew();
                    break;
                case 2:
                    StylUrzad();
                    break;
                default:
                    StylZUS();
                    break;
            }
        }

        private void Tabelka_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the current row after a yes/no question that quotes its date and title. An empty
        /// grid or a 0 id exits without asking. The delete goes through cPrzelew for the same typ,
        /// and the list is reloaded afterward so the removed row disappears.
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć przelew '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colData"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colTytulem"].Value + "'?") == DialogResult.Yes)
            {
                cPrzelew a = new cPrzelew(typ);
                a.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                NoweDane();
            }
        }

        /// <summary>
        /// Opens the current row for editing, as F4 does. It checks the edit bit (4) itself rather
        /// than relying on the disabled edit button, because a double-click on the grid does not go
        /// through that button. A LAN non-admin user without the bit gets no dialog.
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

            switch (typ)
            {
                case 1:
                    if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
                        {
                            try
                            {
                                if (mPrzelew.IsDisposed)
                                {
                                    mPrzelew = null;
                                    mPrzelew = new fPrzelew();
                                }
                                mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                                mPrzelew.ShowDialog(this);
                            }
                            catch
                            {
                                mPrzelew = new fPrzelew();
                                mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                                mPrzelew.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (mPrzelew.IsDisposed)
                            {
                                mPrzelew = null;
                                mPrzelew = new fPrzelew();
                            }
                            mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                            mPrzelew.ShowDialog(this);
                        }
                        catch
                        {
                            mPrzelew = new fPrzelew();
                            mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                            mPrzelew.ShowDialog(this);
                        }
                    }
                    // The null check covers the case where the permission test skipped the dialog
                    // and no form had ever been created.
                    if (mPrzelew != null && mPrzelew.Zapisane)
                    {
                        NoweDane();
                    }
                    break;
                case 2:
                    if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
                        {
                            try
                            {
                                if (mPrzelewUrzad.IsDisposed)
                                {
                                    mPrzelewUrzad = null;
                                    mPrzelewUrzad = new fPrzelewUrzad();
                                }
                                mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                                mPrzelewUrzad.ShowDialog(this);
                            }
                            catch
                            {
                                mPrzelewUrzad = new fPrzelewUrzad();
                                if (mPrzelewUrzad.ID == 0)
                                {
                                    mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                                }
                                mPrzelewUrzad.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (mPrzelewUrzad.IsDisposed)
                            {
                                mPrzelewUrzad = null;
                                mPrzelewUrzad = new fPrzelewUrzad();
                            }
                            mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                            mPrzelewUrzad.ShowDialog(this);
                        }
                        catch
                        {
                            mPrzelewUrzad = new fPrzelewUrzad();
                            if (mPrzelewUrzad.ID == 0)
                            {
                                mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                            }
                            mPrzelewUrzad.ShowDialog(this);
                        }
                    }
                    if (mPrzelewUrzad != null && mPrzelewUrzad.Zapisane)
                    {
                        NoweDane();
                    }
                    break;
                default:
                    if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
                        {
                            try
                            {
                                if (mPrzelewZUS.IsDisposed)
                                {
                                    mPrzelewZUS = null;
                                    mPrzelewZUS = new fPrzelewZus();
                                }
                                mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                                mPrzelewZUS.ShowDialog(this);
                            }
                            catch
                            {
                                mPrzelewZUS = new fPrzelewZus();
                                if (mPrzelewZUS.ID == 0)
                                {
                                    mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                                }
                                mPrzelewZUS.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (mPrzelewZUS.IsDisposed)
                            {
                                mPrzelewZUS = null;
                                mPrzelewZUS = new fPrzelewZus();
                            }
                            mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                            mPrzelewZUS.ShowDialog(this);
                        }
                        catch
                        {
                            mPrzelewZUS = new fPrzelewZus();
                            if (mPrzelewZUS.ID == 0)
                            {
                                mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                            }
                            mPrzelewZUS.ShowDialog(this);
                        }
                    }
                    if (mPrzelewZUS != null && mPrzelewZUS.Zapisane)
                    {
                        NoweDane();
                    }
                    break;
            }
        }

        /// <summary>
        /// F2, F4 and F8 call the add, edit and delete handlers directly, and a disabled button
        /// does not stop a direct call. For that reason the same p_PRZELEWY bits as in the Load
        /// handler are checked again here. The key is marked handled even when the right is
        /// missing.
        /// </summary>
        private void fListaPrzelwow_KeyDown(object sender, KeyEventArgs e)
        {
            Keys a = e.KeyCode;
            if (a == Keys.F2)
            {
                e.Handled = true;
                if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_PRZELEWY & 2) == 2)
                        btDodaj_Click(btDodaj, e);
                }
                else
                    btDodaj_Click(btDodaj, e);
            }
            else if (a == Keys.F4)
            {
                e.Handled = true;
                if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
                        btEdycja_Click(btEdycja, e);
                }
                else
                    btEdycja_Click(btEdycja, e);
            }
            else if (a == Keys.F8)
            {
                e.Handled = true;
                if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_PRZELEWY & 8) == 8)
                        btUsun_Click(btUsun, e);
                }
                else
                    btUsun_Click(btUsun, e);
            }
        }

        /// <summary>
        /// Pressed-state icons: MouseDown swaps in the variant with suffix 2 and MouseUp restores
        /// the normal one. The same pattern follows for edit, delete and print.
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
            btWydruki.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btWydruki.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Builds a print view for the current row's id, runs Drukuj in preview mode and shows it
        /// in a WpfChildForm inside the main MDI window (_MDI). The switch matches 3 explicitly, so
        /// a typ outside 1 to 3 opens nothing. Any exception while building or printing is shown in
        /// an error box instead of propagating.
        /// </summary>
        private void btWydruki_Click(object sender, EventArgs e)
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
                switch (typ)
                {
                    case 1:
                        wPrzelewWPF change_event = new wPrzelewWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "przelew");
                        change_event.Drukuj(cWydrukTyp.TYP_PODGLAD);
                        ZaldeVel.Class.WpfChildForm f2 = new ZaldeVel.Class.WpfChildForm(change_event, "Wydruk", "sp"){MdiParent = mDanePodstawowe._MDI};
                        f2.Show();
                        break;
                    case 2:
                        wPrzelewUrzadWPF change_event2 = new wPrzelewUrzadWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "przelew");
                        change_event2.Drukuj(cWydrukTyp.TYP_PODGLAD);
                        ZaldeVel.Class.WpfChildForm f4 = new ZaldeVel.Class.WpfChildForm(change_event2, "Wydruk", "sp") { MdiParent = mDanePodstawowe._MDI };
                        f4.Show();
                        break;
                    case 3:
                        wPrzelewZUSWPF change_event3 = new wPrzelewZUSWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "przelew");
                        change_event3.Drukuj(cWydrukTyp.TYP_PODGLAD);
                        ZaldeVel.Class.WpfChildForm f6 = new ZaldeVel.Class.WpfChildForm(change_event3, "Wydruk", "sp") { MdiParent = mDanePodstawowe._MDI };
                        f6.Show();
                        break;
                }
            }
            catch (Exception error)
            {
                cFunkcje.OknoWiadomosciBlad(error.Message);
            }
        }
        /// <summary>
        /// Saves the window position, this typ's column widths as name:width pairs and the
        /// button-bar state, all per user. The pair strings are the ones the Styl methods read back
        /// on the next open, for example for typ 1
        /// "colData:80;colNazwa:200;colRachunek:150;colDeklaracja:60;colNr:30;colKwota:80". Columns
        /// not listed keep their designer widths next time.
        /// </summary>
        private void fListaPrzelwow_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy a = new ObslugaFormy(this, nazwaFormy);
            a.ZapiszPozycji();

            switch (typ)
            {
                case 1:
                    this.Text = "Przelewy i wpłaty";
                    var parametry = new List<string>();
                    parametry.Add("colData:" + Grid.Columns["colData"].Width.ToString());
                    parametry.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
                    parametry.Add("colRachunek:" + Grid.Columns["colRachunek"].Width.ToString());
                    parametry.Add("colDeklaracja:" + Grid.Columns["colDeklaracja"].Width.ToString());
                    parametry.Add("colNr:" + Grid.Columns["colNr"].Width.ToString());
                    parametry.Add("colKwota:" + Grid.Columns["colKwota"].Width.ToString());
                    mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns_p", string.Join(";", parametry.ToArray()), mDanePodstawowe.idUzytkownik);
                    break;
                case 2:
                    this.Text = "Przelewy do Urzędów Skarbowych";
                    var parametry2 = new List<string>();
                    parametry2.Add("colData:" + Grid.Columns["colData"].Width.ToString());
                    parametry2.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
                    parametry2.Add("colRachunek:" + Grid.Columns["colRachunek"].Width.ToString());
                    parametry2.Add("colDeklaracja:" + Grid.Columns["colDeklaracja"].Width.ToString());
                    parametry2.Add("colNr:" + Grid.Columns["colNr"].Width.ToString());
                    parametry2.Add("colKwota:" + Grid.Columns["colKwota"].Width.ToString());
                    parametry2.Add("colRodzaj:" + Grid.Columns["colRodzaj"].Width.ToString());
                    mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns_us", string.Join(";", parametry2.ToArray()), mDanePodstawowe.idUzytkownik);
                    break;
                default:
                    this.Text = "Przelewy do Zakładów Ubezpieczeń Społecznych";
                    var parametry3 = new List<string>();
                    parametry3.Add("colData:" + Grid.Columns["colData"].Width.ToString());
                    parametry3.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
                    parametry3.Add("colRachunek:" + Grid.Columns["colRachunek"].Width.ToString());
                    parametry3.Add("colDeklaracja:" + Grid.Columns["colDeklaracja"].Width.ToString());
                    parametry3.Add("colNr:" + Grid.Columns["colNr"].Width.ToString());
                    parametry3.Add("colKwota:" + Grid.Columns["colKwota"].Width.ToString());
                    parametry3.Add("colRodzaj:" + Grid.Columns["colRodzaj"].Width.ToString());
                    mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns_zus", string.Join(";", parametry3.ToArray()), mDanePodstawowe.idUzytkownik);
                    break;
            }

            // The bar counts as collapsed when panelPrzyciski is no wider than 54 scaled pixels,
            // the splitter distance MinMax(1) sets. Example at scaleFactor 1.5 the threshold is
            // 81: an expanded bar of 189 is wider, so 0 (expanded) is stored, while a collapsed
            // bar of 81 stores 1.
            int szerokosc = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokosc = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > szerokosc)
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
        /// Collapses (min == 1) or expands the button bar by moving the fixed splitter.
        /// panelPrzyciski fills Panel1, so its width follows the splitter. Collapsed hides the
        /// captions and uses 54 scaled pixels. Expanded restores the captions and uses 126, the
        /// designer SplitterDistance. Example at scaleFactor 1.25: 67 collapsed, 157 expanded.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btWydruki.Text = "";
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btWydruki.Text = "Wydruki (F12)";
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles based on the current width. Wider than the collapsed threshold means expanded,
        /// so the bar collapses; otherwise it expands. At scaleFactor 1, a width of 126 &gt; 54
        /// collapses the bar, and 54 is not &gt; 54, so the next click expands it.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int szerokosc = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokosc = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > szerokosc)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Shows the pressed variant of the icon for the current state, chosen by the same width
        /// test btMinMax_Click uses.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int szerokosc = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokosc = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > szerokosc)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        /// <summary>
        /// Puts back the unpressed icon that matches the current width. It is the same icon pair
        /// MinMax sets.
        /// </summary>
        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int szerokosc = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokosc = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > szerokosc)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Fires after 10 seconds without a form-level keystroke, because each keystroke restarts
        /// it. Unless PamietajWyszukiwanie keeps searches, the typed phrase and the box are
        /// cleared. The timer then disables itself, so it fires once per pause.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
            }
            czas.Enabled = false;
        }

        /// <summary>
        /// Type-to-search while focus is outside lbSzukaj. Printable characters are appended to
        /// mSzukana, mirrored into the box and filtered at once. '.' and Backspace (8) both drop
        /// the last character, so "abc" becomes "ab". Escape (27) returns, Enter (13) leaves the
        /// phrase as it is, and other control characters are marked handled.
        /// </summary>
        private void fListaPrzelwow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Disabling and then enabling restarts the czas countdown, so the phrase is cleared
            // only after a full pause.
            czas.Enabled = false;
            czas.Enabled = true;
            // While lbSzukaj has focus, the box edits its own text and lbSzukaj_KeyUp does the
            // filtering, so this path is skipped.
            if (Sz != true)
            {
                if (e.KeyChar == '.')
                {
                    // The length check keeps an empty phrase empty instead of calling Substring
                    // with a length of -1.
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == 27)
                {
                    return;
                }
                else if (e.KeyChar == 13)
                {
                }
                else if (Char.IsControl(e.KeyChar) && e.KeyChar != 'S' && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                else
                {
                    mSzukana = mSzukana + e.KeyChar;
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
            }
        }

        /// <summary>
        /// Sz follows the focus of the search box, which switches form-level type-to-search off
        /// while the user types directly into it.
        /// </summary>
        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        /// <summary>
        /// After each key except Enter, copies whatever the box holds and filters, so edits made
        /// directly in the box, such as deleting or pasting with the keyboard, update the list.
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
        /// Keeps only loaded rows whose nazwa or rachunek contains the box text, using a LIKE
        /// pattern on the DefaultView. Single quotes are doubled so that a phrase such as ab'c
        /// becomes 'ab''c' inside the filter instead of ending the literal early. Any exception
        /// while setting the filter is swallowed, and the previous filter stays in effect.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            try
            {
                string fraza = lbSzukaj.Text.Replace("'", "''");
                ds_dane.DefaultView.RowFilter = "nazwa like '%" + fraza + "%' or rachunek like '%" + fraza + "%'";
            }
            catch
            {
            }
            // Every search also starts the change poll described in timer1_Tick.
            timer1.Start();
        }

        /// <summary>
        /// Reloads the rows and reselects the current row without restyling the columns.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        /// <summary>
        /// Change poll, with the 10-second interval set in the designer. The timer is stopped while
        /// the tick runs, so a slow query or a reload cannot overlap the next tick, and it is
        /// started again at the end. It queries only on MySQL or LAN installs, and not while
        /// czyWykonywanaArchiwizacja is set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    DateTime datamodyf_all;
                    DateTime datamodyf_sys;
                    System.Data.DataTable ds;
                    if (mDanePodstawowe.MySql == 1)
                    {
                        // Both dialects ask for the newest aktualizacja of this typ. The MySQL
                        // text adds limit 1, which does not change a single-row aggregate.
                        ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from przelew where typ=" + typ.ToString() + " limit 1 ", 0);
                    }
                    else
                    {
                        ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from przelew where typ=" + typ.ToString() + "  ", 0);
                    }
                    try
                    {
                        if (ds.Rows.Count > 0)
                        {
                            // A NULL maximum, as for a typ with no rows, becomes an empty string
                            // and fails the conversion, and the catch then skips the reload.
                            // Example: a load at 10:00:00 followed by a save elsewhere at 10:00:05
                            // gives 10:00:00 < 10:00:05, so the list reloads.
                            datamodyf_all = Convert.ToDateTime(ds.Rows[0].ItemArray[0].ToString());
                            datamodyf_sys = aktualnyCzas;
                            // A reload is triggered only when the newest stored change is later
                            // than the last refresh. NoweDane then moves the baseline forward.
                            if (datamodyf_sys < datamodyf_all)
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

        /// <summary>
        /// Scrolling or clicking the grid restarts the poll countdown, so no reload happens within
        /// 10 seconds of the last scroll or click.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Focus goes to the grid on each activation. If the search box had focus it loses it, so
        /// typed characters go to form-level type-to-search.
        /// </summary>
        private void fListaPrzelwow_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// Down arrow moves from the search box into the grid. The Leave handler then turns
        /// form-level type-to-search back on.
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
        /// Sizes the grid to Panel2 on each paint, leaving a right margin of 21 scaled pixels. At
        /// scaleFactor 1 only the width changes: 704 - 126 - 21 = 557, the designer width. At 1.5,
        /// a 1056 by 692 splitter with distance 189 gives a width of 1056 - 189 - 31 = 836 and a
        /// height of 692 - 75 = 617.
        /// </summary>
        private void fListaPrzelwow_Paint(object sender, PaintEventArgs e)
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor), spliter.Size.Height - (int)(50 * scaleFactor));
            }
            else
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
            }
        }
    }
}
