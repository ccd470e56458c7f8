/*
 * Shows the vehicles from the samochod table in a read-only grid. It supports type-ahead search,
 * adding, editing and deleting through the vehicle dialog, and a picker mode that returns the
 * chosen id. NoweDane loads every row into ds_dane, binds the grid, reapplies the search filter
 * through Szukaj and restores the previously current vehicle. timer1 polls the newest aktualizacja
 * stamp and reloads when it is later than the last load, while czas clears an idle search. For LAN
 * non-admins, bits of p_KLIMETROWKA gate the actions: 2 add, 4 edit, 8 delete, 16 print. Window
 * position, column widths and the collapsed state of the button panel are saved per user on close
 * and restored on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka;

internal class fListaPojazdow : Form
{
    /// <summary>
    /// Rows from the last NoweDane; the search filter lives on its DefaultView, so the grid shows
    /// only matching rows.
    /// </summary>
    private DataTable ds_dane;
    /// <summary>
    /// Add/edit dialog, kept between uses and recreated when null or disposed.
    /// </summary>
    private fPojazd mPojazd;
    /// <summary>
    /// Search phrase built from keystrokes sent to the form; it is mirrored into lbSzukaj.
    /// </summary>
    private string mSzukana = "";
    private string mSzukana2 = "";
    /// <summary>
    /// Id chosen in picker mode, exposed through mId_; it stays 0 if the form closes without a
    /// pick.
    /// </summary>
    private int m_Id;
    private bool mUzyj;
    /// <summary>
    /// Key prefix for this form's saved settings, giving names such as "LSA_columns" and
    /// "minmaxLSA".
    /// </summary>
    private readonly static string nazwaFormy = "LSA";
    /// <summary>
    /// Local time of the last load; timer1_Tick compares it with the newest aktualizacja in the
    /// table.
    /// </summary>
    private DateTime aktualnyCzas;
    internal ContextMenuStrip ContextMenu1;
    internal ToolTip ToolTip1;
    /// <summary>
    /// True while lbSzukaj has focus, so the form-level KeyPress does not append the key a second
    /// time; the box updates the search through its own KeyUp.
    /// </summary>
    private bool Sz;
    /// <summary>
    /// Id of the row last clicked or reached with keys; Grid_Sorted makes it current again after a
    /// column sort.
    /// </summary>
    private int zaznaczonyIdPrzedSortowaniem;

    private System.ComponentModel.IContainer components;
    internal Button btDrukuj;
    internal Button btEdycja;
    internal Button btDodaj;
    internal Button btUsun;
    /// <summary>
    /// Ten-second idle timer, restarted by every keypress on the form; its tick clears the search
    /// once and then disables itself.
    /// </summary>
    internal Timer czas;
    internal Button btUzyj;
    internal Label Label1;
    internal TextBox lbSzukaj;
    private SplitContainer spliter;
    private Panel panelPrzyciski;
    private Button btMinMax;
    private DataGridView Grid;
    private DataGridViewTextBoxColumn colId;
    private DataGridViewTextBoxColumn colMarka;
    private DataGridViewTextBoxColumn colNrRej;
    private DataGridViewTextBoxColumn colPojemnosc;
    private DataGridViewTextBoxColumn colCena;
    private Button btReload;
    /// <summary>
    /// Ten-second poll timer for changes to samochod; Szukaj starts it, and clicks and scrolling
    /// restart its countdown.
    /// </summary>
    private Timer timer1;

    /// <summary>
    /// Data is loaded before StylTabeli applies widths, and KeyPreview lets the form see keys first
    /// for the F-key shortcuts and type-ahead.
    /// </summary>
    internal fListaPojazdow()
    {
        InitializeComponent();
        NoweDane();
        StylTabeli();
        KeyPreview = true;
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
    /// The button panel sits in the fixed 126-px left pane of the splitter, and the search box and
    /// grid sit in the right pane. Grid columns bind by DataPropertyName to the query's id, marka,
    /// nrrej, pojemnosc and cena; colId is hidden. The print and pick buttons start hidden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaPojazdow));
        var stylNaglowkow = new DataGridViewCellStyle();
        var stylPojemnosc = new DataGridViewCellStyle();
        var stylCena = new DataGridViewCellStyle();
        btDrukuj = new Button();
        btEdycja = new Button();
        btDodaj = new Button();
        btUsun = new Button();
        ToolTip1 = new ToolTip(components);
        btMinMax = new Button();
        btReload = new Button();
        czas = new Timer(components);
        btUzyj = new Button();
        Label1 = new Label();
        lbSzukaj = new TextBox();
        spliter = new SplitContainer();
        panelPrzyciski = new Panel();
        Grid = new DataGridView();
        colId = new DataGridViewTextBoxColumn();
        colMarka = new DataGridViewTextBoxColumn();
        colNrRej = new DataGridViewTextBoxColumn();
        colPojemnosc = new DataGridViewTextBoxColumn();
        colCena = new DataGridViewTextBoxColumn();
        timer1 = new Timer(components);
        ((System.ComponentModel.ISupportInitialize)spliter).BeginInit();
        spliter.Panel1.SuspendLayout();
        spliter.Panel2.SuspendLayout();
        spliter.SuspendLayout();
        panelPrzyciski.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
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
        btDrukuj.Visible = false;
        btDrukuj.Click += btDrukuj_Click;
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
        ToolTip1.SetToolTip(btEdycja, "Edytuj pojazd");
        btEdycja.Click += btEdycja_Click;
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
        ToolTip1.SetToolTip(btDodaj, "Dodaj nowy pojazd");
        btDodaj.Click += btDodaj_Click;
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
        ToolTip1.SetToolTip(btUsun, "Usuń wybrany pojazd");
        btUsun.Click += btUsun_Click;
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
        btReload.Location = new Point(274, 9);
        btReload.Name = "btReload";
        btReload.Size = new Size(22, 23);
        btReload.TabIndex = 34;
        ToolTip1.SetToolTip(btReload, "Odśwież dane");
        btReload.UseVisualStyleBackColor = true;
        btReload.Click += btReload_Click;
        // 
        // czas
        // 
        czas.Interval = 10000;
        czas.Tick += czas_Tick;
        // 
        // btUzyj
        // 
        btUzyj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        btUzyj.Image = (Image)resources.GetObject("btUzyj.Image");
        btUzyj.ImageAlign = ContentAlignment.MiddleLeft;
        btUzyj.Location = new Point(3, 384);
        btUzyj.Name = "btUzyj";
        btUzyj.Size = new Size(120, 45);
        btUzyj.TabIndex = 18;
        btUzyj.Text = "Użyj (F3)";
        btUzyj.TextAlign = ContentAlignment.MiddleRight;
        btUzyj.Visible = false;
        btUzyj.Click += btUzyj_Click;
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
        lbSzukaj.Enter += lbSzukaj_Enter;
        lbSzukaj.KeyDown += lbSzukaj_KeyDown;
        lbSzukaj.KeyUp += lbSzukaj_KeyUp;
        lbSzukaj.Leave += lbSzukaj_Leave;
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
        spliter.Panel2.Controls.Add(Grid);
        spliter.Panel2.Controls.Add(Label1);
        spliter.Panel2.Controls.Add(lbSzukaj);
        spliter.Size = new Size(684, 461);
        spliter.SplitterDistance = 126;
        spliter.SplitterWidth = 1;
        spliter.TabIndex = 25;
        // 
        // panelPrzyciski
        // 
        panelPrzyciski.Controls.Add(btDodaj);
        panelPrzyciski.Controls.Add(btEdycja);
        panelPrzyciski.Controls.Add(btDrukuj);
        panelPrzyciski.Controls.Add(btUzyj);
        panelPrzyciski.Controls.Add(btUsun);
        panelPrzyciski.Controls.Add(btMinMax);
        panelPrzyciski.Dock = DockStyle.Fill;
        panelPrzyciski.Location = new Point(0, 0);
        panelPrzyciski.Name = "panelPrzyciski";
        panelPrzyciski.Size = new Size(126, 461);
        panelPrzyciski.TabIndex = 23;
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
        stylNaglowkow.Alignment = DataGridViewContentAlignment.MiddleLeft;
        stylNaglowkow.BackColor = SystemColors.Control;
        stylNaglowkow.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
        stylNaglowkow.ForeColor = SystemColors.WindowText;
        stylNaglowkow.SelectionBackColor = SystemColors.Highlight;
        stylNaglowkow.SelectionForeColor = SystemColors.HighlightText;
        stylNaglowkow.WrapMode = DataGridViewTriState.True;
        Grid.ColumnHeadersDefaultCellStyle = stylNaglowkow;
        Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colMarka, colNrRej, colPojemnosc, colCena });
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
        Grid.Size = new Size(540, 411);
        Grid.TabIndex = 26;
        Grid.CellFormatting += Grid_CellFormatting;
        Grid.Scroll += Grid_Scroll;
        Grid.Sorted += Grid_Sorted;
        Grid.DoubleClick += Grid_DoubleClick;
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
        // colMarka
        // 
        colMarka.DataPropertyName = "marka";
        colMarka.HeaderText = "Marka";
        colMarka.Name = "colMarka";
        colMarka.ReadOnly = true;
        // 
        // colNrRej
        // 
        colNrRej.DataPropertyName = "nrrej";
        colNrRej.HeaderText = "Nr rejestracjny";
        colNrRej.Name = "colNrRej";
        colNrRej.ReadOnly = true;
        colNrRej.Width = 80;
        // 
        // colPojemnosc
        // 
        colPojemnosc.DataPropertyName = "pojemnosc";
        stylPojemnosc.Alignment = DataGridViewContentAlignment.MiddleRight;
        colPojemnosc.DefaultCellStyle = stylPojemnosc;
        colPojemnosc.HeaderText = "Pojemność";
        colPojemnosc.Name = "colPojemnosc";
        colPojemnosc.ReadOnly = true;
        colPojemnosc.Width = 80;
        // 
        // colCena
        // 
        colCena.DataPropertyName = "cena";
        stylCena.Alignment = DataGridViewContentAlignment.MiddleRight;
        stylCena.Format = "N4";
        colCena.DefaultCellStyle = stylCena;
        colCena.HeaderText = "Stawka";
        colCena.Name = "colCena";
        colCena.ReadOnly = true;
        // 
        // timer1
        // 
        timer1.Interval = 10000;
        timer1.Tick += timer1_Tick;
        // 
        // fListaPojazdow
        // 
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(684, 461);
        Controls.Add(spliter);
        Icon = Properties.Resources.a2;
        Name = "fListaPojazdow";
        Text = "Lista pojazdów";
        Activated += fListaPojazdow_Activated;
        FormClosed += fListaPojazdow_FormClosed;
        Load += fListaPojazdow_Load;
        Paint += fListaPojazdow_Paint;
        KeyDown += fListaPojazdow_KeyDown;
        KeyPress += fListaPojazdow_KeyPress;
        spliter.Panel1.ResumeLayout(false);
        spliter.Panel2.ResumeLayout(false);
        spliter.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)spliter).EndInit();
        spliter.ResumeLayout(false);
        panelPrzyciski.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Picker mode: when true, double-click and F3 store the current row's id and close the form
    /// instead of editing.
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
    /// Reloads all rows and keeps the user's place: the current id is read before rebinding, and
    /// the same id is searched for in the rebuilt, filtered grid.
    /// </summary>
    public void NoweDane()
    {
        Cursor.Current = Cursors.WaitCursor;
        // The poll mark is the moment of this load; a search only filters the loaded rows.
        aktualnyCzas = DateTime.Now;
        // Rows come sorted by registration number; any grid sort applied earlier is not carried
        // over.
        ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,marka,nrrej,pojemnosc,cena from samochod order by nrrej ", 0);
        int aktualnyId = 0;
        // On an empty grid CurrentRow is null, the read throws, and aktualnyId stays 0, so no row
        // is reselected.
        try
        {
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                aktualnyId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
        catch(Exception ex)
        {
        }

        // Binding comes before Szukaj so the text still in lbSzukaj filters the new table too.
        Grid.DataSource = ds_dane;
        Szukaj();
        // Only visible (filtered) rows are searched; if the vehicle was deleted or filtered out,
        // the selection stays where binding left it.
        if (aktualnyId > 0)
        {
            int wiersze = Grid.RowCount;
            for (int i = 0, loopTo = wiersze - 1; i <= loopTo; i++)
            {
                if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == aktualnyId)
                {
                    // The first row is deselected before the found row is selected and made
                    // current.
                    Grid.Rows[0].Selected = false;
                    Grid.Rows[i].Selected = true;
                    Grid.CurrentCell = Grid.Rows[i].Cells["colMarka"];
                    try
                    {
                        // Any error from scrolling the row to the top is ignored; the row stays
                        // current.
                        Grid.FirstDisplayedScrollingRowIndex = i;
                    }
                    catch(Exception ex)
                    {
                    }

                    break;
                }
            }
        }

        Grid.EnableDoubleBuffering();
        Cursor.Current = Cursors.Default;
    }

    private void btDrukuj_Click(object sender, EventArgs e)
    {
        var point = new Point(-20, 42);
        ContextMenu1.Show((Control)sender, point);
    }

    private void btDodaj_Click(object sender, EventArgs e)
    {
        DodajC();
    }

    /// <summary>
    /// Opens the dialog without an ID, so it works as "add". If showing it throws, a fresh dialog
    /// is shown once more. The list reloads only when the dialog reports Zapisane.
    /// </summary>
    private void DodajC()
    {
        try
        {
            if (mPojazd is null || mPojazd.IsDisposed)
            {
                mPojazd = null;
                mPojazd = new fPojazd();
            }

            mPojazd = new fPojazd();
            mPojazd.ShowDialog(this);
        }
        catch (Exception ex)
        {
            mPojazd = new fPojazd();
            mPojazd.ShowDialog(this);
        }

        if (mPojazd.Zapisane)
        {
            NoweDane();
        }
    }

    private void btUsun_Click(object sender, EventArgs e)
    {
        UsunC();
    }

    /// <summary>
    /// Needs a current row with a nonzero id; asks for confirmation showing make and plate, then
    /// reloads only when cPojazd.Usun returns true.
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

        if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć samochód '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colMarka"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colNrRej"].Value + "'?") == DialogResult.Yes)
        {
            var pojazd = new cPojazd();
            bool Usun = pojazd.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (Usun)
            {
                NoweDane();
            }
        }
    }

    public void Odswiez()
    {
        NoweDane();
    }

    private void btEdycja_Click(object sender, EventArgs e)
    {
        EdytujC();
    }

    /// <summary>
    /// Edits the current row in the modal dialog and reloads only if the dialog reports Zapisane.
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
            if (mPojazd is null || mPojazd.IsDisposed)
            {
                mPojazd = null;
                mPojazd = new fPojazd();
            }
            else
            {
                // A reused dialog has its ID cleared so the check below loads the current row's id
                // rather than the previous one.
                mPojazd.ID = 0;
            }

            if (mPojazd.ID == 0)
            {
                mPojazd.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }

            mPojazd.ShowDialog(this);
        }
        catch (Exception ex)
        {
            mPojazd = new fPojazd();
            if (mPojazd.ID == 0)
            {
                mPojazd.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }

            mPojazd.ShowDialog(this);
        }

        if (mPojazd.Zapisane)
        {
            NoweDane();
        }
    }

    /// <summary>
    /// Filters the loaded rows rather than querying again; the phrase matches anywhere in the plate
    /// or the make.
    /// </summary>
    private void Szukaj()
    {
        mSzukana2 = mSzukana;
        try
        {
            // Quotes are doubled so an apostrophe cannot end the literal: O'B becomes O''B, giving
            // "nrrej like '%O''B%' or marka like '%O''B%'".
            string fraza = lbSzukaj.Text.Replace("'", "''");
            // Input the filter syntax rejects, such as an unmatched '[', throws here; the error is
            // ignored and the previous filter stays.
            ds_dane.DefaultView.RowFilter = "nrrej like '%" + fraza + "%' or marka like '%" + fraza + "%'";
        }
        catch(Exception ex)
        {
        }

        timer1.Start();
    }

    /// <summary>
    /// In picker mode a double-click returns the row's id; otherwise it edits, subject to the same
    /// bit-4 check as the edit button.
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

        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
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
    }

    /// <summary>
    /// Restores position, guards against a too-small window, loads icons and the panel state, then
    /// applies permissions.
    /// </summary>
    private void fListaPojazdow_Load(object sender, EventArgs e)
    {
        var os = new ObslugaFormy(this, nazwaFormy);
        os.OdczytaniePozycji();
        UstawMinimalnyRozmiarOkna();
        IkonyNaPrzyciskach();
        // Only a saved value of 1 collapses the panel, because MinMax treats every other value as
        // expanded.
        MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
        // All four buttons are disabled, then enabled bit by bit; for example p_KLIMETROWKA = 6
        // enables add (2) and edit (4) and leaves delete and print off.
        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
        {
            btEdycja.Enabled = false;
            btUsun.Enabled = false;
            btDodaj.Enabled = false;
            btDrukuj.Enabled = false;
            if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
            {
                btDodaj.Enabled = true;
            }

            if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
            {
                btEdycja.Enabled = true;
            }

            if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
            {
                btUsun.Enabled = true;
            }

            if ((mDanePodstawowe.p_KLIMETROWKA & 16) == 16)
            {
                btDrukuj.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Resets a restored size that is implausibly small; at scale 1.5, a width of 300 or less
    /// becomes 1050 and a height of 75 or less becomes 750.
    /// </summary>
    private void UstawMinimalnyRozmiarOkna()
    {
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (Width <= (Int32)(200 * scaleFactor))
        {
            Width = (Int32)(700 * scaleFactor);
        }

        if (Height <= (Int32)(50 * scaleFactor))
        {
            Height = (Int32)(500 * scaleFactor);
        }
    }

    private void IkonyNaPrzyciskach()
    {
        btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        btUsun.Image = cFunkcje.Icona("icon_usun");
        btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        btUzyj.Image = cFunkcje.Icona("icon_uzyj");
    }

    /// <summary>
    /// Reads "column:width" pairs separated by ';', in the format FormClosed writes, e.g.
    /// "colMarka:150;colNrRej:80".
    /// </summary>
    private void StylTabeli()
    {
        if (mDanePodstawowe.KolowanieTabeli)
        {
            Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
        }

        Grid.Columns[0].Visible = false;
        string ukladTabeli = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
        if (!string.IsNullOrEmpty(ukladTabeli))
        {
            string[] columns = ukladTabeli.Split(';');
            foreach (string columnWidth in columns)
            {
                string[] parts = columnWidth.Split(':');
                try
                {
                    // A malformed pair or unknown column name throws and only that entry is
                    // skipped.
                    Grid.Columns[parts[0]].Width = Convert.ToInt32(parts[1]);
                }
                catch(Exception ex)
                {
                }
            }
        }
    }

    /// <summary>
    /// Runs once after ten seconds without a keypress; without the remember-search option it clears
    /// the phrase, and the filter updates the next time Szukaj runs.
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

    private void btUzyj_Click(object sender, EventArgs e)
    {
        UzyjC();
    }

    /// <summary>
    /// Same guards as edit; stores the current id and closes.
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

    /// <summary>
    /// F-key shortcuts use the same permission checks as the buttons; F3 (pick) has no check.
    /// </summary>
    private void fListaPojazdow_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.F2:
                {
                    e.Handled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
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

            case Keys.F3:
                {
                    e.Handled = true;
                    UzyjC();
                    break;
                }

            // F4 and F8 test the loaded table, not the filtered grid; EdytujC and UsunC then check
            // the grid rows themselves.
            case Keys.F4:
                {
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }

                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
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
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }

                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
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
    /// Type-ahead on the grid: characters append to mSzukana, while '.' and Backspace remove the
    /// last one; e.g. "WX1" followed by '.' filters on "WX". Esc and Enter leave the phrase
    /// unchanged, and other control characters are swallowed.
    /// </summary>
    private void fListaPojazdow_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Toggling Enabled restarts the ten-second idle countdown.
        czas.Enabled = false;
        czas.Enabled = true;
        if (!Sz)
        {
            if (e.KeyChar == '.')
            {
                if (mSzukana.Length > 0)
                {
                    mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                }

                lbSzukaj.Text = mSzukana;
                Szukaj();
            }
            else if (e.KeyChar == (char)8)
            {
                if (mSzukana.Length > 0)
                {
                    mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                }

                lbSzukaj.Text = mSzukana;
                Szukaj();
            }
            else if (e.KeyChar == (char)27)
            {
                return;
            }
            else if (e.KeyChar == '\r')
            {
            }
            else if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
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

    private void lbSzukaj_Leave(object sender, EventArgs e)
    {
        Sz = false;
    }

    private void lbSzukaj_Enter(object sender, EventArgs e)
    {
        Sz = true;
    }

    /// <summary>
    /// Typing in the box makes its text the phrase, so the box and form-level typing share
    /// mSzukana; Enter is skipped.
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
    /// Saves position, the widths of the four visible columns for StylTabeli, and whether the
    /// button panel is collapsed.
    /// </summary>
    private void fListaPojazdow_FormClosed(object sender, FormClosedEventArgs e)
    {
        var os = new ObslugaFormy(this, nazwaFormy);
        os.ZapiszPozycji();
        var parameters = new List<string>() { "colMarka:" + Grid.Columns["colMarka"].Width.ToString(), "colNrRej:" + Grid.Columns["colNrRej"].Width.ToString(), "colPojemnosc:" + Grid.Columns["colPojemnosc"].Width.ToString(), "colCena:" + Grid.Columns["colCena"].Width.ToString() };
        string widthliTabeli = string.Join(";", parameters.ToArray());
        mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", widthliTabeli, mDanePodstawowe.idUzytkownik);
        // Threshold between the collapsed and expanded panel: 54 px, scaled, so at 1.25 it is 67.
        // A wider panel is saved as 0 (expanded), otherwise 1.
        int progpanelu = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1.0f)
        {
            progpanelu = (Int32)(54 * scaleFactor);
        }

        if (panelPrzyciski.Width > progpanelu)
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
    /// 1 collapses the panel to 54 px scaled and clears the button texts so only icons remain; any
    /// other value restores the texts and 126 px.
    /// </summary>
    private void MinMax(int min = 0)
    {
        if (min == 1)
        {
            btDodaj.Text = "";
            btEdycja.Text = "";
            btUsun.Text = "";
            btUzyj.Text = "";
            btDrukuj.Text = "";
            var scaleFactor1 = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (Int32)(54 * scaleFactor1);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
        }
        else
        {
            btDodaj.Text = "Dodaj (F2)";
            btEdycja.Text = "Edytuj (F4)";
            btUsun.Text = "Usuń (F8)";
            btUzyj.Text = "Użyj (F3)";
            btDrukuj.Text = "Wydruki (F12)";
            var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (Int32)(126 * scaleFactor);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
        }
    }

    /// <summary>
    /// Toggles by comparing the current panel width with the same scaled 54-px threshold used when
    /// saving.
    /// </summary>
    private void btMinMax_Click(object sender, EventArgs e)
    {
        int progpanelu = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1.0f)
        {
            progpanelu = (Int32)(54 * scaleFactor);
        }

        if (panelPrzyciski.Width > progpanelu)
        {
            MinMax(1);
        }
        else
        {
            MinMax(0);
        }
    }

    /// <summary>
    /// Shows the pressed variant of the toggle icon while the mouse button is held; MouseUp puts
    /// back the normal one.
    /// </summary>
    private void btMinMax_MouseDown(object sender, MouseEventArgs e)
    {
        int progpanelu = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1.0f)
        {
            progpanelu = (Int32)(54 * scaleFactor);
        }

        if (panelPrzyciski.Width > progpanelu)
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
        int progpanelu = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1.0f)
        {
            progpanelu = (Int32)(54 * scaleFactor);
        }

        if (panelPrzyciski.Width > progpanelu)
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
    /// Stops while querying so ticks cannot overlap; it polls only with MySql or LAN and skips
    /// while archiving runs.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        timer1.Stop();
        if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
        {
            if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
            {
                DateTime dtData;
                DataTable dt;
                if (mDanePodstawowe.MySql == 1)
                {
                    // The MySql path adds "limit 1"; both queries return the single newest
                    // aktualizacja.
                    dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from samochod limit 1 ", 0);
                }
                else
                {
                    dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from samochod  ", 0);
                }

                try
                {
                    if (dt.Rows.Count > 0)
                    {
                        // On an empty table the maximum is null, the empty string fails to
                        // convert, and the exception is swallowed, so nothing reloads.
                        dtData = Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString());
                        // NoweDane moves aktualnyCzas forward, so the same change does not trigger
                        // a second reload.
                        if (aktualnyCzas < dtData)
                        {
                            NoweDane();
                        }
                    }
                }
                catch(Exception ex)
                {
                }
            }
        }

        timer1.Start();
    }

    /// <summary>
    /// Stopping before starting restarts the countdown, so a poll comes at least ten seconds after
    /// the last click.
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
    /// Focus goes to the grid, leaving Sz false, so keystrokes feed type-ahead and shortcuts.
    /// </summary>
    private void fListaPojazdow_Activated(object sender, EventArgs e)
    {
        Grid.Focus();
    }

    /// <summary>
    /// The Down arrow moves from the search box into the grid.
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
    /// Keeps the grid filling the right pane with a 21-px margin; e.g. splitter 684 wide with
    /// distance 126 gives a width of 537.
    /// </summary>
    private void fListaPojazdow_Paint(object sender, PaintEventArgs e)
    {
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1.0f)
        {
            // At a non-default scale the height is recalculated too, leaving 50 px scaled for the
            // search row.
            var newSize = new Size() { Width = spliter.Size.Width - spliter.SplitterDistance - (Int32)(21 * scaleFactor), Height = spliter.Size.Height - (Int32)(50 * scaleFactor) };
            Grid.Size = newSize;
        }
        else
        {
            var size = Grid.Size;
            size.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
            Grid.Size = size;
        }
    }

    /// <summary>
    /// Makes the remembered vehicle current again after a sort; if no row matches, the current cell
    /// is left as the sort set it.
    /// </summary>
    private void Grid_Sorted(object sender, EventArgs e)
    {
        foreach (DataGridViewRow row in Grid.Rows)
        {
            if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
            {
                Grid.CurrentCell = row.Cells[1];
                break;
            }
        }
    }

    /// <summary>
    /// Remembers the current vehicle so Grid_Sorted can find it after a header-click sort.
    /// </summary>
    private void Grid_MouseUp(object sender, MouseEventArgs e)
    {
        if (Grid.CurrentRow is null)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
    }

    private void Grid_KeyUp(object sender, KeyEventArgs e)
    {
        if (Grid.CurrentRow is null)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
    }

    /// <summary>
    /// Prices show at least two and up to ten decimals instead of the column's N4 format; values
    /// that do not parse keep N4.
    /// </summary>
    private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (Grid.Columns[e.ColumnIndex].Name == "colCena" && (e.Value is not null) && decimal.TryParse(e.Value.ToString(), out decimal formattedValue))
        {
            // For example 0.8 shows as "0.80" and 0.83456 as "0.83456".
            e.Value = formattedValue.ToString("0.00########");
            e.FormattingApplied = true;
        }
    }
}
