/*
 * Shows the nota table in a grid, with buttons and keys to add, edit, delete and print entries,
 * and filters the rows while the user types. NoweDane loads the table into ds_dane, binds it to
 * Grid, and calls Szukaj, which sets the view's RowFilter and starts the timer1 poll. timer1_Tick
 * reloads the table when its newest aktualizacja is later than aktualnyCzas. Column widths and the
 * collapsed state of the button panel are saved on close under keys built from nazwaFormy, and are
 * read back by StylTabeli and on load. When LAN is 1 and the user is not an admin, bits 2, 4 and 8
 * of p_NOTY allow adding, editing and deleting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;

namespace ZaldeVel.Noty;

internal class fListaNot : Form
{
    /// <summary>
    /// True while the search box has focus, so fListaNot_KeyPress leaves the typing to the box, and
    /// lbSzukaj_KeyUp picks it up.
    /// </summary>
    private bool sz;

    /// <summary>
    /// Rows from the last NoweDane call; Grid is bound to it, and Szukaj filters its DefaultView.
    /// </summary>
    private DataTable ds_dane;

    private DateTime aktualnyCzas;

    /// <summary>
    /// Dialog shared by DodajC and EdytujC. It stays null until the first add or edit, so EdytujC's
    /// IsDisposed check throws into its catch on first use.
    /// </summary>
    private fNota mNota;

    /// <summary>
    /// Prefix for this form's stored settings, for example "nota_columns" for widths and
    /// "minmaxnota" for the panel state.
    /// </summary>
    private string nazwaFormy = "nota";

    /// <summary>
    /// Search text built from keys typed while focus is outside the search box; it is kept equal to
    /// the box text.
    /// </summary>
    private string mSzukana = "";

    private string mSzukana2 = "";

    /// <summary>
    /// Id of the row the user last clicked or moved to with a key; Grid_Sorted puts the current
    /// cell back on it after a sort.
    /// </summary>
    private int zaznaczonyIdPrzedSortowaniem;

    private IContainer components;

    internal Button btDrukuj;

    internal Button btEdycja;

    internal Button btDodaj;

    internal Button btUsun;

    /// <summary>
    /// Ten-second timer restarted by every key press on the form; when it fires, the search text is
    /// cleared.
    /// </summary>
    internal Timer czas;

    internal Label Label1;

    internal TextBox lbSzukaj;

    private SplitContainer spliter;

    private Panel panelPrzyciski;

    private Button btMinMax;

    private DataGridView Grid;

    private DataGridViewTextBoxColumn colId;

    private DataGridViewTextBoxColumn colNazwa;

    private DataGridViewTextBoxColumn colData;

    private DataGridViewTextBoxColumn colNabywca;

    private DataGridViewTextBoxColumn colSprzedawca;

    private DataGridViewTextBoxColumn colNumer;

    private DataGridViewTextBoxColumn colWystawienie;

    private DataGridViewTextBoxColumn colSprzedaz;

    internal ToolTip ToolTip1;

    /// <summary>
    /// Ten-second poll for changes; designer leaves it off, so the first Szukaj call turns it on.
    /// </summary>
    private Timer timer1;

    /// <summary>
    /// Reloads every note, newest issue date first and then by number descending, rebinds the grid,
    /// reapplies the filter, and tries to keep the same note current.
    /// </summary>
    public void NoweDane()
    {
        Cursor.Current = Cursors.WaitCursor;
        // Marks the moment of this load. timer1_Tick reloads only when the table has changes newer
        // than this; a search only filters the loaded rows, so it leaves the mark alone.
        aktualnyCzas = DateTime.Now;
        ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,data,nabywca,sprzedawca,numer,sprzedaz,wystawienie from nota  order by wystawienie desc, numer desc", 0);
        // Id of the row current before the reload. It stays 0 when there is no current row (the
        // null CurrentRow throws and is swallowed) or the id is 0; then nothing is reselected.
        int num = 0;
        try
        {
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                num = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
        catch
        {
        }
        // Rebinding resets the current row, which is why the id is captured first.
        Grid.DataSource = ds_dane;
        Szukaj();
        if (num > 0)
        {
            // Searches only the rows the filter shows; if the saved id is filtered out, the
            // selection stays where the rebind put it.
            int rowCount = Grid.RowCount;
            for (int i = 0; i < rowCount; i++)
            {
                if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == num)
                {
                    // Drops the selection the rebind left on the first row before marking the
                    // matching one.
                    Grid.Rows[0].Selected = false;
                    Grid.Rows[i].Selected = true;
                    Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                    // Scrolls so the found row is the top visible row.
                    Grid.FirstDisplayedScrollingRowIndex = i;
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
    /// Opens the note dialog for a new document of the type found for "NOT". The list is reloaded
    /// only if the dialog reports it saved.
    /// </summary>
    private void DodajC()
    {
        cTypDok cTypDok = new cTypDok("NOT");
        int id = cTypDok.id;
        // If creating or showing the dialog throws, a fresh instance is shown once more; Zapisane
        // is then read from whichever instance was shown last.
        try
        {
            mNota = null;
            mNota = new fNota();
            mNota.Typ = id;
            mNota.ShowDialog(this);
        }
        catch
        {
            mNota = new fNota();
            mNota.Typ = id;
            mNota.ShowDialog(this);
        }
        if (mNota.Zapisane)
        {
            NoweDane();
        }
    }

    private void btUsun_Click(object sender, EventArgs e)
    {
        UsunC();
    }

    /// <summary>
    /// Deletes the current note after a Yes to a question naming it. The list is reloaded only when
    /// Usun returns true. The row-count guard stops the CurrentRow access on an empty grid.
    /// </summary>
    private void UsunC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }
        // The && stops a row with id 0 from ever reaching the question.
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0 && cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == DialogResult.Yes)
        {
            cNota cNota = new cNota();
            cNota.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cNota.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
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
    /// Opens the current note in the shared dialog and reloads the list if it was saved. A dialog
    /// still alive from earlier is reused with its ID reset; a disposed one is replaced.
    /// </summary>
    private void EdytujC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            cNota cNota = new cNota();
            cNota.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            try
            {
                if (mNota.IsDisposed)
                {
                    mNota = null;
                    mNota = new fNota();
                }
                else
                {
                    mNota.ID = 0;
                }
                // For a reused dialog the branch above has just set ID to 0, so the row id is
                // always assigned here.
                if (mNota.ID == 0)
                {
                    mNota.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                mNota.ShowDialog(this);
            }
            catch
            {
                mNota = new fNota();
                mNota.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mNota.ShowDialog(this);
            }
            if (mNota.Zapisane)
            {
                NoweDane();
            }
        }
    }

    /// <summary>
    /// Escapes text for a DataView LIKE pattern. Wildcards and brackets are wrapped in brackets so
    /// they match literally, and a single quote is doubled so the string literal stays closed. For
    /// example, 50%'s becomes 50[%]''s, and null becomes an empty string.
    /// </summary>
    private static string EscapeFilter(string text)
    {
        if (text == null)
        {
            return "";
        }
        StringBuilder sb = new StringBuilder();
        foreach (char c in text)
        {
            if (c == '*' || c == '%' || c == '[' || c == ']')
            {
                sb.Append('[').Append(c).Append(']');
            }
            else if (c == '\'')
            {
                sb.Append("''");
            }
            else
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Shows only rows where sprzedawca, numer, nazwa or nabywca contains the search box text. It
    /// reads lbSzukaj.Text, not mSzukana, so every caller sets the box first. Filter errors are
    /// swallowed and leave the previous filter in place.
    /// </summary>
    private void Szukaj()
    {
        mSzukana2 = mSzukana;
        try
        {
            object defaultView = ds_dane.DefaultView;
            // DefaultView is always a DataView, so this acts as an "as" cast followed by a null
            // guard.
            DataView dataView = (DataView)((defaultView is DataView) ? defaultView : null);
            if (dataView != null)
            {
                string szukana = EscapeFilter(lbSzukaj.Text);
                dataView.RowFilter = "sprzedawca like '%" + szukana + "%' or numer like '%" + szukana + "%' or nazwa like '%" + szukana + "%' or nabywca like '%" + szukana + "%'";
            }
        }
        catch
        {
        }
        // Start has no effect while timer1 already runs; the first call, made from the
        // constructor's NoweDane, is what starts the polling.
        timer1.Start();
    }

    /// <summary>
    /// Double-click edits under the same edit-permission rule (bit 4) that Load uses for the Edit
    /// button.
    /// </summary>
    private void Grid_DoubleClick(object sender, EventArgs e)
    {
        if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_NOTY & 4) == 4)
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

    /// <summary>
    /// Restores the saved window position, enforces a minimum size, sets icons, and collapses the
    /// button panel if that was stored. Then it applies permissions: outside the LAN non-admin case
    /// all buttons keep their designer state; inside it, bit 2 enables add, 4 edit and 8 delete.
    /// Print is not gated.
    /// </summary>
    private void fListaNot_Load(object sender, EventArgs e)
    {
        ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
        obslugaFormy.OdczytaniePozycji();
        UstawMinimalnyRozmiarOkna();
        IkonyNaPrzyciskach();
        MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
        {
            btEdycja.Enabled = false;
            btUsun.Enabled = false;
            btDodaj.Enabled = false;
            if ((mDanePodstawowe.p_NOTY & 2) == 2)
            {
                btDodaj.Enabled = true;
            }
            if ((mDanePodstawowe.p_NOTY & 4) == 4)
            {
                btEdycja.Enabled = true;
            }
            if ((mDanePodstawowe.p_NOTY & 8) == 8)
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
    }

    /// <summary>
    /// Enlarges a window restored too small. At scale 1.5, a width of 300 or less becomes 1050, and
    /// a height of 75 or less becomes 750.
    /// </summary>
    private void UstawMinimalnyRozmiarOkna()
    {
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (base.Width <= (int)(200f * num))
        {
            base.Width = (int)(700f * num);
        }
        if (base.Height <= (int)(50f * num))
        {
            base.Height = (int)(500f * num);
        }
    }

    /// <summary>
    /// Hides the id column and applies stored widths, written as "colNazwa:80;colData:80". An entry
    /// with an unknown column name or a non-numeric width is skipped by the catch. An empty setting
    /// leaves the designer widths.
    /// </summary>
    private void StylTabeli()
    {
        if (mDanePodstawowe.KolowanieTabeli)
        {
            Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
        }
        Grid.Columns[0].Visible = false;
        string text = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
        if (!(text != ""))
        {
            return;
        }
        string[] array = text.Split(';');
        foreach (string text2 in array)
        {
            string[] array2 = text2.Split(':');
            try
            {
                Grid.Columns[array2[0]].Width = Convert.ToInt32(array2[1]);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Fires ten seconds after the last key press on the form. It clears mSzukana and the box
    /// unless searches are to be remembered; the view's RowFilter is not touched here and stays
    /// until Szukaj runs again.
    /// </summary>
    private void czas_Tick(object sender, EventArgs e)
    {
        if (!mDanePodstawowe.PamietajWyszukiwanie)
        {
            mSzukana = "";
            lbSzukaj.Text = "";
        }
        // Disabling makes the timer one-shot until the next key press turns it back on.
        czas.Enabled = false;
    }

    /// <summary>
    /// KeyPreview lets the form see F2, F4 and F8 before the focused control, and each key is
    /// marked handled. F4 and F8 check the unfiltered ds_dane, so with every row filtered out they
    /// still reach EdytujC or UsunC, whose grid guards return early.
    /// </summary>
    private void fListaNot_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
        case Keys.F2:
            e.Handled = true;
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_NOTY & 2) == 2)
                {
                    DodajC();
                }
            }
            else
            {
                DodajC();
            }
            break;
        case Keys.F4:
            e.Handled = true;
            if (ds_dane.Rows.Count >= 1 && ds_dane.Rows.Count >= 1)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_NOTY & 4) == 4)
                    {
                        EdytujC();
                    }
                }
                else
                {
                    EdytujC();
                }
            }
            break;
        case Keys.F8:
            e.Handled = true;
            if (ds_dane.Rows.Count >= 1)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_NOTY & 8) == 8)
                    {
                        UsunC();
                    }
                }
                else
                {
                    UsunC();
                }
            }
            break;
        }
    }


    /// <summary>
    /// Turns keys typed while the grid or another control has focus into the search text. '.' and
    /// backspace remove the last character, so "abc" followed by '.' becomes "ab". Escape and Enter
    /// are ignored. Other control characters are swallowed, and every other character is appended
    /// and searched.
    /// </summary>
    private void fListaNot_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Switching Enabled off and on restarts the countdown, so clearing waits ten seconds after
        // the latest key.
        czas.Enabled = false;
        czas.Enabled = true;
        if (sz)
        {
            return;
        }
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
        if (e.KeyChar == '\u001b' || e.KeyChar == '\r')
        {
            return;
        }
        if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
        {
            e.Handled = true;
            return;
        }
        mSzukana += e.KeyChar;
        lbSzukaj.Text = mSzukana;
        Szukaj();
    }

    private void lbSzukaj_Leave(object sender, EventArgs e)
    {
        sz = false;
    }

    private void lbSzukaj_Enter(object sender, EventArgs e)
    {
        sz = true;
    }

    /// <summary>
    /// Copies the box text into mSzukana so that typing continues from it after focus leaves the
    /// box; Return is skipped.
    /// </summary>
    private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Return)
        {
            mSzukana = lbSzukaj.Text;
            Szukaj();
        }
    }

    /// <summary>
    /// The Mouse Down and Mouse Up handlers below swap each button to its pressed icon (name ending
    /// in 2) and back.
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
    /// Builds the print view for the current note with the "doknota" key, runs it in preview mode,
    /// and shows it in a host window that is an MDI child of the main window. Any exception is
    /// shown to the user as a message.
    /// </summary>
    private void btDrukuj_Click(object sender, EventArgs e)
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
            wNotaWPF child = new wNotaWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "doknota");
            child.Drukuj(cWydrukTyp.TYP_PODGLAD);
            new WpfChildForm(child, "Wydruk", "doknota")
            {
                MdiParent = mDanePodstawowe._MDI
            }.Show();
        }
        catch (Exception ex)
        {
            cFunkcje.OknoWiadomosciBlad(ex.Message);
        }
    }

    /// <summary>
    /// Saves the window position and the column widths in the format StylTabeli reads, then stores
    /// the panel state: 0 if the panel is wider than 54 scaled pixels, 1 otherwise. At scale 1.25
    /// the threshold is 67, so an expanded 157-pixel panel stores 0. The final call refreshes the
    /// stored parameters.
    /// </summary>
    private void fListaNot_FormClosed(object sender, FormClosedEventArgs e)
    {
        ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
        obslugaFormy.ZapiszPozycji();
        List<string> list = new List<string>();
        list.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
        list.Add("colData:" + Grid.Columns["colData"].Width.ToString());
        list.Add("colNabywca:" + Grid.Columns["colNabywca"].Width.ToString());
        list.Add("colSprzedawca:" + Grid.Columns["colSprzedawca"].Width.ToString());
        list.Add("colNumer:" + Grid.Columns["colNumer"].Width.ToString());
        list.Add("colWystawienie:" + Grid.Columns["colWystawienie"].Width.ToString());
        list.Add("colSprzedaz:" + Grid.Columns["colSprzedaz"].Width.ToString());
        mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
        // The threshold equals the collapsed splitter distance set in MinMax, so a collapsed panel
        // never exceeds it.
        int val = 54;
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (num != 1f)
        {
            val = (int)(54f * num);
        }
        if (panelPrzyciski.Width > val)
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
    /// 1 collapses the panel to 54 scaled pixels with icon-only buttons; any other value expands it
    /// to 126 with captions. The toggle button's icon shows the opposite action.
    /// </summary>
    private void MinMax(int min = 0)
    {
        if (min == 1)
        {
            btDodaj.Text = "";
            btEdycja.Text = "";
            btUsun.Text = "";
            btDrukuj.Text = "";
            float num = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (int)(54f * num);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
        }
        else
        {
            btDodaj.Text = "Dodaj (F2)";
            btEdycja.Text = "Edytuj (F4)";
            btUsun.Text = "Usuń (F8)";
            btDrukuj.Text = "Wydruki (F12)";
            float num2 = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (int)(126f * num2);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
        }
    }

    /// <summary>
    /// Toggles by measuring the panel's actual width against the same threshold used when saving.
    /// </summary>
    private void btMinMax_Click(object sender, EventArgs e)
    {
        int val = 54;
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (num != 1f)
        {
            val = (int)(54f * num);
        }
        if (panelPrzyciski.Width > val)
        {
            MinMax(1);
        }
        else
        {
            MinMax();
        }
    }

    /// <summary>
    /// The pressed icon on the toggle button follows the panel's current width, just as the
    /// released icon does on Mouse Up.
    /// </summary>
    private void btMinMax_MouseDown(object sender, MouseEventArgs e)
    {
        int val = 54;
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (num != 1f)
        {
            val = (int)(54f * num);
        }
        if (panelPrzyciski.Width > val)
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
        int val = 54;
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (num != 1f)
        {
            val = (int)(54f * num);
        }
        if (panelPrzyciski.Width > val)
        {
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
        }
        else
        {
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
        }
    }

    /// <summary>
    /// Checks for changes by other users and reloads if the table's newest aktualizacja is later
    /// than the last load. It runs only in MySQL or LAN mode and never during archiving. The timer
    /// is stopped for the check and always restarted. A null maximum gives an empty string, which
    /// fails conversion and is swallowed.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        timer1.Stop();
        if ((mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1) && !mDanePodstawowe.czyWykonywanaArchiwizacja)
        {
            DataTable dataTable;
            if (mDanePodstawowe.MySql == 1)
            {
                // The two queries differ only by the limit clause, which is used in MySQL mode.
                dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from nota limit 1 ", 0);
            }
            else
            {
                dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from nota  ", 0);
            }
            try
            {
                if (dataTable.Rows.Count > 0)
                {
                    DateTime dateTime = Convert.ToDateTime(dataTable.Rows[0].ItemArray[0].ToString());
                    if (aktualnyCzas < dateTime)
                    {
                        NoweDane();
                    }
                }
            }
            catch
            {
            }
        }
        timer1.Start();
    }

    /// <summary>
    /// Stopping and starting resets the ten-second wait, so a poll-triggered reload, which rebinds
    /// the grid, waits until the user pauses.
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
    /// Focusing the grid makes the search box lose focus, which clears sz, so typed keys go to the
    /// form-level search.
    /// </summary>
    private void fListaNot_Activated(object sender, EventArgs e)
    {
        Grid.Focus();
    }

    /// <summary>
    /// The Down arrow in the search box moves focus to the grid.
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
    /// Fits the grid beside the button panel. At scale 1 only the width changes; at other scales
    /// the height changes too. Example: at scale 1.5, a splitter width of 1026 and distance 189
    /// give a grid width of 1026 - 189 - 31 = 806.
    /// </summary>
    private void fListaNot_Paint(object sender, PaintEventArgs e)
    {
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (num != 1f)
        {
            Size size = default(Size);
            size.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21f * num);
            size.Height = spliter.Size.Height - (int)(50f * num);
            Grid.Size = size;
        }
        else
        {
            Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
        }
    }

    /// <summary>
    /// After a header-click sort, moves the current cell to colNazwa in the row with the remembered
    /// id. If the id is 0 or missing, nothing changes.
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
    /// Mouse Up and Key Up both record the current row's id for Grid_Sorted; the null check covers
    /// an empty grid.
    /// </summary>
    private void Grid_MouseUp(object sender, MouseEventArgs e)
    {
        if (Grid.CurrentRow != null && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
    }

    private void Grid_KeyUp(object sender, KeyEventArgs e)
    {
        if (Grid.CurrentRow != null && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
    }

    /// <summary>
    /// The order matters: controls must exist before NoweDane binds Grid and starts timer1, and
    /// StylTabeli sets column widths after the binding.
    /// </summary>
    internal fListaNot()
    {
        InitializeComponent();
        NoweDane();
        StylTabeli();
        base.KeyPreview = true;
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaNot));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        btDrukuj = new System.Windows.Forms.Button();
        btEdycja = new System.Windows.Forms.Button();
        btDodaj = new System.Windows.Forms.Button();
        btUsun = new System.Windows.Forms.Button();
        ToolTip1 = new System.Windows.Forms.ToolTip(components);
        btMinMax = new System.Windows.Forms.Button();
        czas = new System.Windows.Forms.Timer(components);
        Label1 = new System.Windows.Forms.Label();
        lbSzukaj = new System.Windows.Forms.TextBox();
        spliter = new System.Windows.Forms.SplitContainer();
        panelPrzyciski = new System.Windows.Forms.Panel();
        Grid = new System.Windows.Forms.DataGridView();
        colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colNabywca = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colSprzedawca = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colNumer = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colWystawienie = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colSprzedaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
        timer1 = new System.Windows.Forms.Timer(components);
        ((System.ComponentModel.ISupportInitialize)spliter).BeginInit();
        spliter.Panel1.SuspendLayout();
        spliter.Panel2.SuspendLayout();
        spliter.SuspendLayout();
        panelPrzyciski.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
        SuspendLayout();
        btDrukuj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btDrukuj.Image = (System.Drawing.Image)resources.GetObject("btDrukuj.Image");
        btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btDrukuj.Location = new System.Drawing.Point(3, 156);
        btDrukuj.Name = "btDrukuj";
        btDrukuj.Size = new System.Drawing.Size(120, 45);
        btDrukuj.TabIndex = 15;
        btDrukuj.Text = "Wydruki (F12)";
        btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
        btDrukuj.Click += new System.EventHandler(btDrukuj_Click);
        btDrukuj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseDown);
        btDrukuj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseUp);
        btEdycja.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btEdycja.Image = (System.Drawing.Image)resources.GetObject("btEdycja.Image");
        btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btEdycja.Location = new System.Drawing.Point(3, 54);
        btEdycja.Name = "btEdycja";
        btEdycja.Size = new System.Drawing.Size(120, 45);
        btEdycja.TabIndex = 14;
        btEdycja.Text = "Edytuj (F4)";
        btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip(btEdycja, "Edytuj notę");
        btEdycja.Click += new System.EventHandler(btEdycja_Click);
        btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseDown);
        btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseUp);
        btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btDodaj.Image = (System.Drawing.Image)resources.GetObject("btDodaj.Image");
        btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btDodaj.Location = new System.Drawing.Point(3, 3);
        btDodaj.Name = "btDodaj";
        btDodaj.Size = new System.Drawing.Size(120, 45);
        btDodaj.TabIndex = 12;
        btDodaj.Text = "Dodaj (F2)";
        btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip(btDodaj, "Dodaj nową notę");
        btDodaj.Click += new System.EventHandler(btDodaj_Click);
        btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseDown);
        btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseUp);
        btUsun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
        btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btUsun.Location = new System.Drawing.Point(3, 105);
        btUsun.Name = "btUsun";
        btUsun.Size = new System.Drawing.Size(120, 45);
        btUsun.TabIndex = 13;
        btUsun.Text = "Usuń (F8)";
        btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip(btUsun, "Usuń wybraną notę");
        btUsun.Click += new System.EventHandler(btUsun_Click);
        btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(btUsun_MouseDown);
        btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(btUsun_MouseUp);
        btMinMax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btMinMax.BackgroundImage = (System.Drawing.Image)resources.GetObject("btMinMax.BackgroundImage");
        btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        btMinMax.Location = new System.Drawing.Point(96, 435);
        btMinMax.Name = "btMinMax";
        btMinMax.Size = new System.Drawing.Size(27, 23);
        btMinMax.TabIndex = 22;
        ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
        btMinMax.UseVisualStyleBackColor = true;
        btMinMax.Click += new System.EventHandler(btMinMax_Click);
        btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseDown);
        btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseUp);
        czas.Interval = 10000;
        czas.Tick += new System.EventHandler(czas_Tick);
        Label1.Location = new System.Drawing.Point(5, 9);
        Label1.Name = "Label1";
        Label1.Size = new System.Drawing.Size(44, 23);
        Label1.TabIndex = 24;
        Label1.Text = "Szukaj";
        Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        lbSzukaj.Location = new System.Drawing.Point(55, 9);
        lbSzukaj.Name = "lbSzukaj";
        lbSzukaj.Size = new System.Drawing.Size(213, 23);
        lbSzukaj.TabIndex = 23;
        lbSzukaj.Enter += new System.EventHandler(lbSzukaj_Enter);
        lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyDown);
        lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyUp);
        lbSzukaj.Leave += new System.EventHandler(lbSzukaj_Leave);
        spliter.Dock = System.Windows.Forms.DockStyle.Fill;
        spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        spliter.IsSplitterFixed = true;
        spliter.Location = new System.Drawing.Point(0, 0);
        spliter.Name = "spliter";
        spliter.Panel1.Controls.Add(panelPrzyciski);
        spliter.Panel2.Controls.Add(Grid);
        spliter.Panel2.Controls.Add(Label1);
        spliter.Panel2.Controls.Add(lbSzukaj);
        spliter.Size = new System.Drawing.Size(684, 461);
        spliter.SplitterDistance = 126;
        spliter.SplitterWidth = 1;
        spliter.TabIndex = 25;
        panelPrzyciski.Controls.Add(btDrukuj);
        panelPrzyciski.Controls.Add(btMinMax);
        panelPrzyciski.Controls.Add(btUsun);
        panelPrzyciski.Controls.Add(btEdycja);
        panelPrzyciski.Controls.Add(btDodaj);
        panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
        panelPrzyciski.Location = new System.Drawing.Point(0, 0);
        panelPrzyciski.Name = "panelPrzyciski";
        panelPrzyciski.Size = new System.Drawing.Size(126, 461);
        panelPrzyciski.TabIndex = 23;
        Grid.AllowUserToAddRows = false;
        Grid.AllowUserToDeleteRows = false;
        Grid.AllowUserToResizeRows = false;
        Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        Grid.BackgroundColor = System.Drawing.SystemColors.Control;
        Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
        dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
        Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        Grid.Columns.AddRange(colId, colNazwa, colData, colNabywca, colSprzedawca, colNumer, colWystawienie, colSprzedaz);
        Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        Grid.GridColor = System.Drawing.SystemColors.ControlLight;
        Grid.Location = new System.Drawing.Point(8, 38);
        Grid.MultiSelect = false;
        Grid.Name = "Grid";
        Grid.ReadOnly = true;
        Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        Grid.RowHeadersVisible = false;
        Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        Grid.Size = new System.Drawing.Size(537, 411);
        Grid.TabIndex = 27;
        Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(Grid_Scroll);
        Grid.Sorted += new System.EventHandler(Grid_Sorted);
        Grid.DoubleClick += new System.EventHandler(Grid_DoubleClick);
        Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(Grid_KeyUp);
        Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
        Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(Grid_MouseUp);
        colId.DataPropertyName = "id";
        colId.HeaderText = "id";
        colId.MinimumWidth = 2;
        colId.Name = "colId";
        colId.ReadOnly = true;
        colId.Visible = false;
        colId.Width = 2;
        colNazwa.DataPropertyName = "nazwa";
        colNazwa.HeaderText = "Numer";
        colNazwa.Name = "colNazwa";
        colNazwa.ReadOnly = true;
        colNazwa.Width = 80;
        colData.DataPropertyName = "data";
        colData.HeaderText = "Data wyst.";
        colData.Name = "colData";
        colData.ReadOnly = true;
        colData.Width = 80;
        colNabywca.DataPropertyName = "nabywca";
        colNabywca.HeaderText = "Nabywca";
        colNabywca.Name = "colNabywca";
        colNabywca.ReadOnly = true;
        colSprzedawca.DataPropertyName = "sprzedawca";
        colSprzedawca.HeaderText = "Sprzedawca";
        colSprzedawca.Name = "colSprzedawca";
        colSprzedawca.ReadOnly = true;
        colNumer.DataPropertyName = "numer";
        colNumer.HeaderText = "Numer dok.";
        colNumer.Name = "colNumer";
        colNumer.ReadOnly = true;
        colNumer.Width = 80;
        colWystawienie.DataPropertyName = "wystawienie";
        colWystawienie.HeaderText = "Z dnia";
        colWystawienie.Name = "colWystawienie";
        colWystawienie.ReadOnly = true;
        colWystawienie.Width = 80;
        colSprzedaz.DataPropertyName = "sprzedaz";
        colSprzedaz.HeaderText = "Data sprzedaży";
        colSprzedaz.Name = "colSprzedaz";
        colSprzedaz.ReadOnly = true;
        colSprzedaz.Width = 80;
        timer1.Interval = 10000;
        timer1.Tick += new System.EventHandler(timer1_Tick);
        base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        base.ClientSize = new System.Drawing.Size(684, 461);
        base.Controls.Add(spliter);
        base.Icon = ZaldeVel.Properties.Resources.a2;
        base.Name = "fListaNot";
        Text = "Lista Not korygujących";
        base.Activated += new System.EventHandler(fListaNot_Activated);
        base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(fListaNot_FormClosed);
        base.Load += new System.EventHandler(fListaNot_Load);
        base.Paint += new System.Windows.Forms.PaintEventHandler(fListaNot_Paint);
        base.KeyDown += new System.Windows.Forms.KeyEventHandler(fListaNot_KeyDown);
        base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(fListaNot_KeyPress);
        spliter.Panel1.ResumeLayout(false);
        spliter.Panel2.ResumeLayout(false);
        spliter.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)spliter).EndInit();
        spliter.ResumeLayout(false);
        panelPrzyciski.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
        ResumeLayout(false);
    }
}
