/*
 * Shows the purchase documents of one chosen period in a grid and is the starting point for
 * adding, editing, correcting, deleting, paying, annotating and printing them. NoweDane loads rows
 * from the dok table into ds_dane, using a query written either for MySQL or for an IIf-based
 * dialect. Szukaj then narrows those rows with a DataView row filter built from the document type,
 * the unsettled flag and the search text, and it refreshes the totals. Editors opened from here
 * receive this form as a back reference, and Odswiez reloads the list while keeping a chosen
 * document selected. timer1 polls the newest change stamp every ten seconds and reloads when it
 * has moved, while czas clears the quick-search text ten seconds after the last key. Per-user
 * parameters keyed by nazwaFormy keep the column widths, the collapsed button bar and the chosen
 * period between sessions; ObslugaFormy reads and saves the window position under the same name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using ZaldeVel.Sprzedaz;
using System.Windows.Forms;
using ZaldeVel.Class.Okresy;

namespace ZaldeVel.Zakupy;

internal class fListaDokumentowZakupowych : Form
{
    /// <summary>
    /// Prefix of every per-user parameter this form stores, giving keys such as "LDZ_columns",
    /// "minmaxLDZ" and "okresyLDZ".
    /// </summary>
    private static string nazwaFormy = "LDZ";

    /// <summary>
    /// True while the search box has focus; KeyPress then leaves the text to the box itself instead
    /// of building mSzukana from keys typed on the form.
    /// </summary>
    private bool Sz;

    /// <summary>
    /// Quick-search text built one key at a time in KeyPress and mirrored into lbSzukaj before each
    /// Szukaj.
    /// </summary>
    private string mSzukana = "";

    /// <summary>
    /// Last table loaded by NoweDane. The grid is bound to it, and Szukaj filters it only through
    /// DefaultView.RowFilter, without querying again.
    /// </summary>
    private DataTable ds_dane;

    /// <summary>
    /// Compared in timer1_Tick with the newest aktualizacja value of purchase documents to decide
    /// whether a reload is due.
    /// </summary>
    private DateTime aktualnyCzas;

    /// <summary>
    /// Document-type list built lazily by JakiTyp on its first call and reused afterwards.
    /// </summary>
    private cTypDok typyDokumentow;

    /// <summary>
    /// Stays false until the constructor has loaded data, so selecting the saved period during
    /// setup neither saves it again nor reloads.
    /// </summary>
    private bool czyMoznaSzukaj;

    /// <summary>
    /// Id of the last row the user clicked or moved to; Grid_Sorted selects it again after the grid
    /// re-sorts.
    /// </summary>
    private int zaznaczonyIdPrzedSortowaniem;

    private System.ComponentModel.IContainer components;

    private ContextMenuStrip mnuKontekstowe;

    private ToolStripMenuItem mnuOplac;

    private Button btDrukuj;

    private Button btEdycja;

    private Button btDodaj;

    private Button btUsun;

    private ToolStripSeparator MenuItem6;

    private ToolStripMenuItem mnuRejestry;

    private Button btKorekta;

    /// <summary>
    /// Ten-second timer restarted on each quick-search key; its tick clears the search text.
    /// </summary>
    private Timer czas;

    private ContextMenuStrip ContextMenu3;

    private ToolStripMenuItem mnuFakturaZakupu;

    private Label Label1;

    private TextBox lbSzukaj;

    private ToolStripMenuItem mnuNierozliczoneDokumenty;

    private ToolStripSeparator MenuItem4;

    private ToolStripMenuItem mnuZakupyZaOkres;

    private ContextMenuStrip mnuDrukuj;

    private ToolTip ToolTip1;

    private SplitContainer spliter;

    private Panel panelPrzyciski;

    private Button btMinMax;

    private DataGridView Grid;

    private Panel panelSumowania;

    private TextBox txtWartoscB;

    private Label label5;

    private TextBox txtWartosc;

    private TextBox txtDoRozliczenia;

    private Label label2;

    private Label label3;

    private Label label4;

    private CheckBox cbNieRozliczone;

    private ComboBox cbOkresy;

    private Button btReload;

    /// <summary>
    /// Ten-second polling timer, started at the end of every Szukaj.
    /// </summary>
    private Timer timer1;

    private ToolStripMenuItem mnuNotatka;

    private ComboBox cbTypyDokomentow;

    private ToolStripMenuItem mnuKosztyZaOkres;

    private ToolStripMenuItem mnuPodglad;

    private ToolStripMenuItem mnuDrukujDokument;

    private ToolStripSeparator menuItem11;

    private ContextMenuStrip menuDokumenty;

    private ToolStripMenuItem menuZakupNaPodstawie;

    private ToolStripSeparator menuItem2;

    private ToolStripMenuItem mnuZakupNaPodstawie;

    private ToolStripMenuItem mnuPodglad2;

    private ToolStripSeparator menuItem1;

    private ToolStripSeparator mnuPasekSprawdzVAT;

    private ToolStripMenuItem mnuSprawdzPodatnikaVAT;

    private DataGridViewTextBoxColumn colId;

    private DataGridViewTextBoxColumn colNazwa;

    private DataGridViewTextBoxColumn colNumerDokDos;

    private DataGridViewTextBoxColumn colCzykorekta;

    /// <summary>
    /// Image column bound to the "czynota" column that NoweDane adds to the table; it shows the
    /// note icon.
    /// </summary>
    private DataGridViewImageColumn colCzyNota;

    private DataGridViewTextBoxColumn colData;

    private DataGridViewTextBoxColumn colTermin;

    private DataGridViewTextBoxColumn colKontrahent;

    private DataGridViewTextBoxColumn colNip;

    private DataGridViewTextBoxColumn colNetto;

    private DataGridViewTextBoxColumn colBrutto;

    private DataGridViewTextBoxColumn colKorekta;

    private DataGridViewTextBoxColumn colSkorygowany;

    private DataGridViewTextBoxColumn colPozostalo;

    private DataGridViewTextBoxColumn colOpis;

    private DataGridViewTextBoxColumn coltyp;

    private DataGridViewTextBoxColumn colNazwakor;

    /// <summary>
    /// Hidden column holding 'N' for rows that have a note, read by CellFormatting and the tooltip
    /// handler.
    /// </summary>
    private DataGridViewTextBoxColumn colCzyNotatka;

    private DataGridViewTextBoxColumn colOpisKSeF;

    private DataGridViewTextBoxColumn colDataZapisu;

    /// <summary>
    /// Reloads the list from the database and keeps one row selected. That row is the one given by
    /// idD when idD is positive, otherwise the row that was current before the reload.
    /// </summary>
    internal void NoweDane(int idD = 0)
    {
        Cursor.Current = Cursors.WaitCursor;
        string przedzial = "";
        string kolumnaKsef = "ksef_nr";
        // Picks the KSeF number column for the configured environment: 1 reads ksef_nr_test, 2
        // reads ksef_nr_demo, and anything else reads ksef_nr. The alias opisksef lets the grid
        // and the search filter use one name for all three.
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            kolumnaKsef += "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            kolumnaKsef += "_demo";
        }

        cOkresy okresy = new cOkresy("wyst");
        // The period chosen in cbOkresy becomes an extra SQL condition on the issue date; changing
        // the period therefore needs a new query, not just a filter.
        przedzial = okresy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));
        string zapytanie;
        if (mDanePodstawowe.MySql == 1)
        {
            // czykorekta becomes 'K' when the document has a correction, 'S' when it corrects
            // another, or "KS" for both. czynotatka is 'N' for a non-empty note, and nip joins
            // nip2 and nip. pozostalo adds 0.00001 before rounding to two places, so a value such
            // as 10.004999 becomes 10.005009 and rounds to 10.01 rather than 10.00.
            zapytanie = "select  id, nazwa, nrdokdos," + kolumnaKsef + " as opisksef, "
                + " CONCAT (if(korekta>0,'K',''),if(skorygowany>0,'S','')) as czykorekta,"
                + " if(notatka<>'','N','') as czynotatka,"
                + " wyst as data, termin, nazwak as kontrahent,"
                + " concat(nip2,nip) as nip,"
                + " netto, brutto, korekta, skorygowany,"
                + " ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as pozostalo,"
                + " typ  , opis  from dok "
                + " where typ in (" + cTypDokZapytanieSelect.Zakupowe + ") " + przedzial
                + "  order by wyst desc,  id desc,  nr desc  ";
        }
        else
        {
            // Same columns as the MySQL query, written with IIf, & concatenation and bracketed
            // names; both must return the same aliases because the grid columns bind to them by
            // name.
            zapytanie = "select  id, nazwa, nrdokdos," + kolumnaKsef + " as opisksef, "
                + " (IIF([korekta]>0,'K','')  +IIf([skorygowany]>0,'S','')) as czykorekta,"
                + " IIf([notatka]<>'','N','') as czynotatka,"
                + " wyst as data, termin, nazwak as kontrahent,"
                + " nip2 & nip as nip,"
                + " netto, brutto, korekta, skorygowany,"
                + " ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as pozostalo,"
                + " typ, opis  from dok "
                + " where typ in (" + cTypDokZapytanieSelect.Zakupowe + ") " + przedzial
                + "  order by wyst desc,  id desc,  nr desc  ";
        }

        // The poll mark is the moment of this load; a search only filters the loaded rows.
        aktualnyCzas = DateTime.Now;
        ds_dane = mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
        // If the current row cannot be read, for example because no row exists yet on the first
        // load, the catch leaves the id at 0 and nothing is selected afterwards.
        int zaznaczonyId = 0;
        if (idD > 0)
        {
            zaznaczonyId = idD;
        }
        else
        {
            try
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    zaznaczonyId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }
        }

        // The grid's colCzyNota binds to "czynota", which the query does not return, so the column
        // has to be added before the table is bound.
        ds_dane.Columns.Add("czynota", typeof(Image));
        Grid.DataSource = ds_dane;
        // The filter is applied before the selection is restored, so the loop below searches only
        // the rows that stay visible.
        Szukaj();
        if (zaznaczonyId > 0)
        {
            int liczbaWierszy = Grid.RowCount;
            for (int i = 0; i < liczbaWierszy; i++)
            {
                if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == zaznaczonyId)
                {
                    // Clears the default selection of the first row so that only the restored row
                    // ends up highlighted.
                    Grid.Rows[0].Selected = false;
                    Grid.Rows[i].Selected = true;
                    // Setting CurrentCell on colNazwa moves the keyboard position as well, so F4
                    // and the other keys act on the restored row.
                    Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                    try
                    {
                        // Scrolling is best effort; if the grid refuses the index, the row stays
                        // selected without being scrolled into view.
                        Grid.FirstDisplayedScrollingRowIndex = i;
                    }
                    catch
                    {
                    }

                    break;
                }
            }
        }

        // Rows without a note then show an empty cell instead of the column's default image.
        Grid.Columns["colCzyNota"].DefaultCellStyle.NullValue = null;
        DataGridViewExtensions.EnableDoubleBuffering(Grid);
        Cursor.Current = Cursors.Default;
    }

    private void btDrukuj_Click(object sender, EventArgs e)
    {
        // Drops the print menu just below and a little left of the button that was clicked.
        Point point = new Point(-20, 42);
        mnuDrukuj.Show((Control)sender, point);
    }

    private void btDodaj_Click(object sender, EventArgs e)
    {
        DodajFakturaZakupowa();
    }

    /// <summary>
    /// Opens an empty purchase-invoice editor as an MDI child. Wywolanie 1 and Wywolanie_dokzak
    /// give the editor a reference to this list. Odpal runs after Show, once the form exists.
    /// </summary>
    private void DodajFakturaZakupowa()
    {
        cTypDok cTypDok = new cTypDok("FZ");
        int id = cTypDok.id;

        fDokument fDokument = new fDokument();
        fDokument.Wywolanie = 1;
        fDokument.Wywolanie_dokzak = this;
        fDokument.Typ = id;
        fDokument.MdiParent = mDanePodstawowe._MDI;
        fDokument.Show();
        fDokument.Focus();
        fDokument.Odpal();
    }

    private void btUsun_Click(object sender, EventArgs e)
    {
        UsunC();
    }

    /// <summary>
    /// Deletes the current document after confirmation. If the document is a correction, its
    /// skorygowany holds the id of the document it corrects. That document's korekta is first reset
    /// to 0, which lets KorektaC correct it again.
    /// </summary>
    private void UsunC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        // Rows with id 0 are treated as empty and every action skips them.
        int id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        if (id == 0)
        {
            return;
        }

        if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") != DialogResult.Yes)
        {
            return;
        }

        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(id);
        if (cDok.skorygowany != 0)
        {
            string zapytanie = "update dok set korekta='" + 0 + "' ";
            zapytanie = zapytanie + " where id=" + cDok.skorygowany;
            mDanePodstawowe.mDB.querySql(zapytanie);
        }

        // The KSeF data is removed and the list reloaded only when the delete succeeds; the
        // deleted row cannot be found again, so nothing is reselected.
        if (cDok.Usun(id))
        {
            cKsefDokument.UsunInforamcjeODokumencieZakupowym(id);
            NoweDane(0);
        }
    }

    /// <summary>
    /// Entry point for other forms; passing a document id reloads the list and selects that
    /// document.
    /// </summary>
    internal void Odswiez(int idD = 0)
    {
        NoweDane(idD);
    }

    private void btEdycja_Click(object sender, EventArgs e)
    {
        EdytujC();
    }

    /// <summary>
    /// Edits the current document. A purchase-invoice correction (type KFZ) opens in the correction
    /// editor, and any other type opens in the general document editor.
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

        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
        int num = 0;

        cTypDok cTypDok = new cTypDok("KFZ");
        num = cTypDok.id;
        if (cDok.typ == num)
        {
            fKorekta fKorekta = new fKorekta();
            fKorekta.Wywolanie = 1;
            fKorekta.Wywolanie_dokzak = this;
            fKorekta.MdiParent = mDanePodstawowe._MDI;
            fKorekta.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fKorekta fKorekta2 = fKorekta;
            fKorekta2.Show();
            fKorekta2.Odpal();
            fKorekta2.Focus();
        }
        else
        {
            fDokument fDokument = new fDokument();
            fDokument.Wywolanie = 1;
            fDokument.Wywolanie_dokzak = this;
            fDokument.MdiParent = mDanePodstawowe._MDI;
            fDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fDokument fDokument2 = fDokument;
            fDokument2.Show();
            fDokument2.Odpal();
            fDokument2.Focus();
        }
    }

    private void mnuZakupyZaOkres3_Click(object sender, EventArgs e)
    {
        fwSprzedazWPF fwSprzedazWPF = new fwSprzedazWPF(1);
        // Making the MDI window the owner keeps this WPF window above it.
        // EnableModelessKeyboardInterop lets the modeless WPF window receive keyboard input while
        // it runs inside the WinForms message loop.
        new WindowInteropHelper(fwSprzedazWPF).Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(fwSprzedazWPF);
        fwSprzedazWPF.Show();
    }

    private void mnuNierozliczoneDokumenty_Click(object sender, EventArgs e)
    {
        fwNieRozliczonaSprzedazWPF fwNieRozliczonaSprzedazWPF = new fwNieRozliczonaSprzedazWPF(1);
        new WindowInteropHelper(fwNieRozliczonaSprzedazWPF).Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(fwNieRozliczonaSprzedazWPF);
        fwNieRozliczonaSprzedazWPF.Show();
    }

    private void mnuRejestry_Click(object sender, EventArgs e)
    {
        fwRejestSprzedazyWPF fwRejestSprzedazyWPF = new fwRejestSprzedazyWPF(1);
        new WindowInteropHelper(fwRejestSprzedazyWPF).Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(fwRejestSprzedazyWPF);
        fwRejestSprzedazyWPF.Show();
    }

    /// <summary>
    /// Makes user text safe inside a DataView LIKE pattern: a quote is doubled and the wildcard or
    /// bracket characters [, ], * and % are wrapped in brackets. For example, "50%'s" becomes
    /// "50[%]''s". A null input gives an empty string.
    /// </summary>
    private static string EscapeFiltr(string tekst)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char znak in tekst ?? "")
        {
            if (znak == '\'')
            {
                sb.Append("''");
            }
            else if (znak == '[' || znak == ']' || znak == '*' || znak == '%')
            {
                sb.Append('[').Append(znak).Append(']');
            }
            else
            {
                sb.Append(znak);
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Rebuilds the row filter from the current controls and recomputes the totals without querying
    /// the database again.
    /// </summary>
    private void Szukaj()
    {
        string text = "";
        // The " " entry of the type list means every type, so no type condition is added for it. A
        // type whose id is not positive is also left out.
        if (!string.IsNullOrEmpty(cbTypyDokomentow.SelectedValue.ToString())
            && cbTypyDokomentow.SelectedValue.ToString() != " ")
        {
            cTypDok cTypDok = new cTypDok(cbTypyDokomentow.SelectedValue.ToString());
            int id = cTypDok.id;
            if (id > 0)
            {
                text = " typ in (" + id + ") and ";
            }
        }
        string text2 = "";
        if (cbNieRozliczone.Checked)
        {
            text2 = " pozostalo <>0 and ";
        }

        try
        {
            string szukana = EscapeFiltr(lbSzukaj.Text);
            // Example: searching "abc" with type FZ of id 3 and the unsettled box checked gives "
            // typ in (3) and  pozostalo <>0 and (nazwa like '%abc%' or nip like '%abc%' or ...)".
            // The search therefore matches the number, NIP, supplier's number, supplier name or
            // KSeF number.
            ds_dane.DefaultView.RowFilter = text + text2 + "(nazwa like '%" + szukana + "%' or nip like '%" + szukana + "%' or nrdokdos like '%" + szukana + "%' or kontrahent like '%" + szukana + "%' or opisksef like '%" + szukana + "%')";
            // Totals are computed for non-LAN use, for admins, or when bit 0x10 of p_ZAKUPY is
            // set; otherwise the total boxes keep whatever they showed before.
            if ((mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1) || (mDanePodstawowe.p_ZAKUPY & 0x10) == 16)
            {
                Sumowanie();
            }
        }
        catch
        {
        }

        // Each search restarts the change polling, including the first search made from NoweDane.
        timer1.Start();
    }

    /// <summary>
    /// Adds up net, gross and remaining amounts over the grid rows. Those rows reflect the current
    /// filter, so the totals follow the search; all three are shown with two decimals.
    /// </summary>
    private void Sumowanie()
    {
        decimal d = default(decimal);
        decimal d2 = default(decimal);
        decimal d3 = default(decimal);
        for (int i = 0; i < Grid.Rows.Count; i++)
        {
            d += Convert.ToDecimal(Grid.Rows[i].Cells["colNetto"].Value);
            d2 += Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto"].Value);
            d3 += Convert.ToDecimal(Grid.Rows[i].Cells["colPozostalo"].Value);
        }

        txtWartosc.Text = d.ToString("N2");
        txtWartoscB.Text = d2.ToString("N2");
        txtDoRozliczenia.Text = d3.ToString("N2");
    }

    private void Grid_DoubleClick(object sender, EventArgs e)
    {
        // A double-click opens the editor only with a valid row and the edit right: non-LAN use,
        // admin, or bit 4 of p_ZAKUPY.
        if (Grid.Rows.Count >= 1 && Convert.ToInt32(((DataGridViewRow)(object)Grid.CurrentRow).Cells["colId"].Value) != 0 && (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1 || (mDanePodstawowe.p_ZAKUPY & 4) == 4))
        {
            EdytujC();
        }
    }

    private void btKorekta_Click(object sender, EventArgs e)
    {
        KorektaC();
    }

    /// <summary>
    /// Opens the correction editor for the current document. A document whose korekta points to an
    /// existing correction is refused, and the warning names that correction.
    /// </summary>
    private void KorektaC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
        if (cDok.korekta != 0)
        {
            // Reloads the cDok object with the correcting document so that the warning shows its
            // name.
            cDok.CzyJestDokumentPoId(cDok.korekta);
            cFunkcje.OknoWiadomosciOstrzezenie("Dokument jest korygowany dokumentem:" + cDok.nazwa + "\nNie można go ponownie korygować.");
            return;
        }

        fKorekta fKorekta = new fKorekta();
        fKorekta.Wywolanie = 1;
        fKorekta.Wywolanie_dokzak = this;
        fKorekta.MdiParent = mDanePodstawowe._MDI;
        fKorekta.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        fKorekta fKorekta2 = fKorekta;
        fKorekta2.Show();
        // The flag tells the correction editor whether the selected document is itself a
        // correction, that is, whether its skorygowany is set.
        if (cDok.skorygowany != 0)
        {
            fKorekta2.Odpalk(czyKorektaDok: true);
        }
        else
        {
            fKorekta2.Odpalk(czyKorektaDok: false);
        }

        fKorekta2.Focus();
    }

    /// <summary>
    /// Restores the window position and the collapsed state of the button bar. For a LAN user
    /// without admin rights it then turns off every action and enables each one again by its own
    /// permission bit.
    /// </summary>
    private void fListaDokumentowZakupowych_Load(object sender, EventArgs e)
    {
        ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
        obslugaFormy.OdczytaniePozycji();
        IkonyNaPrzyciskach();
        UstawMinimalnyRozmiarOkna();
        MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
        {
            btEdycja.Enabled = false;
            btUsun.Enabled = false;
            btDodaj.Enabled = false;
            btKorekta.Enabled = false;
            mnuRejestry.Enabled = false;
            mnuNierozliczoneDokumenty.Enabled = false;
            mnuOplac.Enabled = false;
            mnuZakupyZaOkres.Enabled = false;
            mnuKosztyZaOkres.Enabled = false;
            // p_ZAKUPY bits: 2 allows adding, 4 editing, 8 deleting, 0x20 correcting, and 0x10 the
            // reports. Bit 2 of p_FINANSE allows payment.
            if ((mDanePodstawowe.p_ZAKUPY & 2) == 2)
            {
                btDodaj.Enabled = true;
            }

            if ((mDanePodstawowe.p_ZAKUPY & 4) == 4)
            {
                btEdycja.Enabled = true;
            }

            if ((mDanePodstawowe.p_ZAKUPY & 8) == 8)
            {
                btUsun.Enabled = true;
            }

            if ((mDanePodstawowe.p_ZAKUPY & 0x20) == 32)
            {
                btKorekta.Enabled = true;
            }

            if ((mDanePodstawowe.p_ZAKUPY & 0x10) == 16)
            {
                mnuRejestry.Enabled = true;
                mnuZakupyZaOkres.Enabled = true;
                mnuKosztyZaOkres.Enabled = true;
            }

            if ((mDanePodstawowe.p_FINANSE & 2) == 2)
            {
                mnuOplac.Enabled = true;
            }

            // The unsettled-documents report needs both the report bit 0x10 of p_ZAKUPY and bit 1
            // of p_FINANSE.
            int num = mDanePodstawowe.p_ZAKUPY & 0x10;
            int num2 = mDanePodstawowe.p_FINANSE & 1;
            if (num == 16 && num2 == 1)
            {
                mnuNierozliczoneDokumenty.Enabled = true;
            }
        }

        if (mDanePodstawowe.NotatkiNaLiscieZakupy)
        {
            Grid.Columns["colCzyNota"].Visible = true;
        }
        else
        {
            Grid.Columns["colCzyNota"].Visible = false;
        }
    }

    private void IkonyNaPrzyciskach()
    {
        btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        btUsun.Image = cFunkcje.Icona("icon_usun");
        btKorekta.Image = cFunkcje.Icona("icon_korekta");
        btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
    }

    /// <summary>
    /// Enlarges a window restored too small. With a scale factor of 1.5, a width of 300 or less
    /// becomes 900, and a height of 75 or less becomes 750.
    /// </summary>
    private void UstawMinimalnyRozmiarOkna()
    {
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (((Control)this).Width <= (int)(200f * num))
        {
            ((Control)this).Width = (int)(600f * num);
        }

        if (((Control)this).Height <= (int)(50f * num))
        {
            ((Control)this).Height = (int)(500f * num);
        }
    }

    /// <summary>
    /// Applies the grid look. It hides the id column and the korekta and skorygowany columns, which
    /// stay loaded for tooltips. The KSeF columns show only when KSeF is enabled.
    /// </summary>
    private void StylTabeli()
    {
        if (mDanePodstawowe.KolowanieTabeli)
        {
            Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
        }

        Grid.Columns[0].Visible = false;
        Grid.Columns["colKorekta"].Visible = false;
        Grid.Columns["colSkorygowany"].Visible = false;
        if (mDanePodstawowe.czyWlaczonyKSeF)
        {
            Grid.Columns["colOpisKSeF"].Visible = true;
            Grid.Columns["colDataZapisu"].Visible = true;
        }
        else
        {
            Grid.Columns["colOpisKSeF"].Visible = false;
            Grid.Columns["colDataZapisu"].Visible = false;
        }

        // Column widths saved by FormClosed as "name:width" pairs joined with ';', for example
        // "colNazwa:120;colData:70". A pair with an unknown column or a bad number is skipped by
        // the catch.
        string text = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
        if (text != "")
        {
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
    }

    /// <summary>
    /// Fires ten seconds after the last quick-search key. Unless searches are set to be remembered
    /// it clears the text, but the row filter stays as it is until the next search.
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

    private void mnuFakturaZakupu_Click(object sender, EventArgs e)
    {
        // Opens a blank purchase invoice; the selected row only has to exist.
        if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            DodajFakturaZakupowa();
        }
    }

    private void btWiecej_Click(object sender, EventArgs e)
    {
        Point point = new Point(-20, 42);
        ContextMenu3.Show((Control)sender, point);
    }

    private void fListaDokumentowZakupowych_KeyDown(object sender, KeyEventArgs e)
    {
        // Function-key shortcuts follow the same rights as the buttons: each action is allowed for
        // non-LAN use, for admins, or with its p_ZAKUPY bit. F4, F5 and F8 do nothing while the
        // loaded table is empty.
        switch (e.KeyCode)
        {
            case Keys.F2:
                e.Handled = true;
                if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1 || ((mDanePodstawowe.p_ZAKUPY & 2) == 2))
                {
                    DodajFakturaZakupowa();
                }

                break;
            case Keys.F3:
                {
                    e.Handled = true;
                    Point point2 = new Point(-20, 42);
                    // F3 opens the "purchase based on" menu at the control that raised the key
                    // event.
                    menuDokumenty.Show((Control)sender, point2);
                    break;
                }
            case Keys.F5:
                {
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        break;
                    }
                    if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1 || ((mDanePodstawowe.p_ZAKUPY & 32) == 32))
                    {
                        KorektaC();
                    }
                    break;
                }
            case Keys.F4:
                {
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        break;
                    }
                    if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1 || ((mDanePodstawowe.p_ZAKUPY & 4) == 4))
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
                        break;
                    }
                    if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1 || ((mDanePodstawowe.p_ZAKUPY & 8) == 8))
                    {
                        UsunC();
                    }
                    break;
                }
            case Keys.F12:
                {
                    e.Handled = true;
                    Point point = new Point(-20, 42);
                    mnuDrukuj.Show((Control)(object)btDrukuj, point);
                    break;
                }
        }

        // Ctrl+N opens the note of the current row.
        if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
        {
            e.Handled = true;
            OtworzNotatke();
        }
    }

    /// <summary>
    /// Quick search typed anywhere on the form. KeyPreview lets the form see keys before the grid
    /// does. Restarting czas postpones the automatic clearing. Example: typing 'a', 'b' and then
    /// '.' leaves the text "a", because '.' and Backspace both remove the last character.
    /// </summary>
    private void fListaDokumentowZakupowych_KeyPress(object sender, KeyPressEventArgs e)
    {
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

            // Escape and Enter are never appended to the search text.
            if (e.KeyChar == '\u001b')
            {
                return;
            }

            if (e.KeyChar != '\r')
            {
                // Any other control character is swallowed so that it neither enters the text nor
                // reaches the grid.
                if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                {
                    e.Handled = true;
                    return;
                }

                string text = mSzukana;
                char c = e.KeyChar;
                mSzukana = text + c;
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
    /// Typing inside the search box does not filter live; Enter copies the box text into mSzukana
    /// and runs the search.
    /// </summary>
    private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            mSzukana = lbSzukaj.Text;
            Szukaj();
        }
    }

    /// <summary>
    /// The Mouse Down and Mouse Up handlers swap each button between its pressed icon, whose name
    /// ends in "2", and its normal icon.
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

    private void btKorekta_MouseDown(object sender, MouseEventArgs e)
    {
        btKorekta.Image = cFunkcje.Icona("icon_korekta2");
    }

    private void btKorekta_MouseUp(object sender, MouseEventArgs e)
    {
        btKorekta.Image = cFunkcje.Icona("icon_korekta");
    }

    private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
    {
        btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
    }

    private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
    {
        btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
    }

    private void mnuOplac_Click(object sender, EventArgs e)
    {
        // Payment needs a valid row. With PROPLUS and the finance module on, the settlement dialog
        // opens for the document; otherwise the simpler WPF payment window opens.
        if (Grid.Rows.Count >= 1 && Convert.ToInt32(((DataGridViewRow)(object)Grid.CurrentRow).Cells["colId"].Value) != 0)
        {
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse)
            {
                fRozlicz fRozlicz = new fRozlicz(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 1);
                fRozlicz.ShowDialog();
            }
            else
            {
                OknoOplaty();
            }
        }
    }

    /// <summary>
    /// The WPF payment window of mnuOplac_Click (without the finance module); kept apart so that
    /// the fRozlicz path does not need WPF (Mono has none).
    /// </summary>
    private void OknoOplaty()
    {
        fOplacWPF fOplac = new fOplacWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
        new WindowInteropHelper(fOplac).Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(fOplac);
        fOplac.ShowDialog();
    }

    /// <summary>
    /// Saves the window position, the widths of the visible columns and the collapsed state of the
    /// button bar. The bar counts as expanded when it is wider than 54 pixels scaled; at a scale of
    /// 1.25 that limit is 67. Odswiez then reloads the parameters so that other forms read the new
    /// values.
    /// </summary>
    private void fListaDokumentowZakupowych_FormClosed(object sender, FormClosedEventArgs e)
    {
        ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
        obslugaFormy.ZapiszPozycji();
        List<string> list = new List<string>();
        list.Add("colNazwa:" + Grid.Columns["colNazwa"].Width);
        list.Add("colNumerDokDos:" + Grid.Columns["colNumerDokDos"].Width);
        list.Add("colData:" + Grid.Columns["colData"].Width);
        list.Add("colTermin:" + Grid.Columns["colTermin"].Width);
        list.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width);
        list.Add("colNip:" + Grid.Columns["colNip"].Width);
        list.Add("colNetto:" + Grid.Columns["colNetto"].Width);
        list.Add("colPozostalo:" + Grid.Columns["colPozostalo"].Width);
        list.Add("colBrutto:" + Grid.Columns["colBrutto"].Width);
        list.Add("colOpis:" + Grid.Columns["colOpis"].Width);
        list.Add("colCzykorekta:" + Grid.Columns["colCzykorekta"].Width);
        list.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width);
        mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
        int num = 54;
        float num2 = mDanePodstawowe.CalculateScaleFactor(this);
        if (num2 != 1f)
        {
            num = (int)(54f * num2);
        }

        if (((Control)panelPrzyciski).Width > num)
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
    /// Collapses the button bar when min is 1, to 54 pixels scaled, clearing the button captions so
    /// that only icons remain. Any other value expands it to 126 pixels scaled and restores the
    /// captions, which list the shortcuts.
    /// </summary>
    private void MinMax(int min = 0)
    {
        if (min == 1)
        {
            btDodaj.Text = "";
            btEdycja.Text = "";
            btUsun.Text = "";
            btKorekta.Text = "";
            btDrukuj.Text = "";
            float num = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (int)(54f * num);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            return;
        }

        btDodaj.Text = "Dodaj (F2)";
        btEdycja.Text = "Edytuj (F4)";
        btUsun.Text = "Usuń (F8)";
        btKorekta.Text = "Korekta (F5)";
        btDrukuj.Text = "Wydruki (F12)";
        float num2 = mDanePodstawowe.CalculateScaleFactor(this);
        spliter.SplitterDistance = (int)(126f * num2);
        btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
    }

    /// <summary>
    /// Toggles the bar by comparing its current width with the collapsed width, using the same test
    /// as FormClosed.
    /// </summary>
    private void btMinMax_Click(object sender, EventArgs e)
    {
        int num = 54;
        float num2 = mDanePodstawowe.CalculateScaleFactor(this);
        if (num2 != 1f)
        {
            num = (int)(54f * num2);
        }

        if (((Control)panelPrzyciski).Width > num)
        {
            MinMax(1);
        }
        else
        {
            MinMax();
        }
    }

    /// <summary>
    /// Shows the pressed variant of whichever icon matches the current bar state.
    /// </summary>
    private void btMinMax_MouseDown(object sender, MouseEventArgs e)
    {
        int num = 54;
        float num2 = mDanePodstawowe.CalculateScaleFactor(this);
        if (num2 != 1f)
        {
            num = (int)(54f * num2);
        }

        if (((Control)panelPrzyciski).Width > num)
        {
            ((Control)(Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
        }
        else
        {
            ((Control)(Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
        }
    }

    private void btMinMax_MouseUp(object sender, MouseEventArgs e)
    {
        int num = 54;
        float num2 = mDanePodstawowe.CalculateScaleFactor(this);
        if (num2 != 1f)
        {
            num = (int)(54f * num2);
        }

        if (((Control)panelPrzyciski).Width > num)
        {
            ((Control)(Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
        }
        else
        {
            ((Control)(Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
        }
    }

    /// <summary>
    /// Only the filter changes here; the loaded rows stay as they are.
    /// </summary>
    private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
    {
        Szukaj();
    }

    /// <summary>
    /// Unlike the filters, a new period changes the SQL, so the choice is saved per user and the
    /// data is queried again.
    /// </summary>
    private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (czyMoznaSzukaj)
        {
            ZapiszOkresyDoParametrow();
            NoweDane();
        }
    }

    private void ZapiszOkresyDoParametrow()
    {
        mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
        mDanePodstawowe.mParametry.Odswiez();
    }

    /// <summary>
    /// In the PRO edition, payment is offered only while something remains to pay and, for a LAN
    /// user without admin rights, only with bit 2 of p_FINANSE. A right-click opens the row menu at
    /// the mouse. Restarting timer1 keeps a poll from reloading the grid during a click.
    /// </summary>
    private void Grid_MouseDown(object sender, MouseEventArgs e)
    {
        if (mDanePodstawowe.PRO == 1)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) != 0m)
            {
                mnuOplac.Enabled = true;
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    mnuOplac.Enabled = false;
                    if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                    {
                        mnuOplac.Enabled = true;
                    }
                }
            }
            else
            {
                mnuOplac.Enabled = false;
            }

            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                mnuKontekstowe.Show((Control)(object)((sender as Control) ?? ((Control)this)), point);
            }
        }

        timer1.Stop();
        timer1.Start();
    }

    private void btReload_Click(object sender, EventArgs e)
    {
        NoweDane();
    }

    /// <summary>
    /// The timer is stopped while it checks, so ticks cannot overlap. Polling is skipped, with the
    /// timer rearmed, when neither MySql nor LAN is 1, and while archiving runs.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        timer1.Stop();
        if (((mDanePodstawowe.MySql != 1 && mDanePodstawowe.LAN != 1) || mDanePodstawowe.czyWykonywanaArchiwizacja) ? true : false)
        {
            timer1.Start();

            return;
        }

        DataTable val = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Zakupowe + ")  ", 0);
        try
        {
            // A newer change stamp than the moment of the last load means documents changed since
            // then, so the list is reloaded with the current row kept. Conversion errors and empty
            // results are ignored, and the finally block rearms the timer.
            if (val != null && val.Rows.Count > 0 && aktualnyCzas < Convert.ToDateTime(val.Rows[0].ItemArray[0].ToString()))
            {
                NoweDane();
            }
        }
        catch
        {
        }
        finally
        {
            timer1.Start();
        }
    }

    private void Grid_Scroll(object sender, ScrollEventArgs e)
    {
        timer1.Stop();
        timer1.Start();
    }

    /// <summary>
    /// Focusing the grid leaves Sz false, so characters typed next go to the quick search.
    /// </summary>
    private void fListaDokumentowZakupowych_Activated(object sender, EventArgs e)
    {
        ((Control)(object)Grid).Focus();
    }

    private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Down)
        {
            e.Handled = true;
            ((Control)(object)Grid).Focus();
        }
    }

    /// <summary>
    /// Colors overdue unsettled rows. Days overdue are today minus the due date, with the time of
    /// day removed by the round trip through a short date string. More than 0 days shows red,
    /// exactly 0 blue, and due within the next 3 days (-1 to -3) dark orange; a row with nothing
    /// remaining keeps its color.
    /// </summary>
    private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        try
        {
            if (mDanePodstawowe.KolowaniePrzeterminowane && e.RowIndex >= 0)
            {
                decimal num = default(decimal);
                num = Convert.ToDecimal(Grid.Rows[e.RowIndex].Cells["colPozostalo"].Value.ToString());
                DateTime dateTime = default(DateTime);
                dateTime = Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colTermin"].Value);
                DateTime dateTime2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                int totalDays = 0;
                totalDays = (int)(dateTime2 - dateTime).TotalDays;
                if (totalDays > 0 && num != 0m)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else if (totalDays == 0 && num != 0m)
                {
                    e.CellStyle.ForeColor = Color.Blue;
                }
                else if (totalDays >= -3 && num != 0m)
                {
                    e.CellStyle.ForeColor = Color.DarkOrange;
                }
            }

            // Rows marked 'N' get the small note icon in place of a bound value.
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
            {
                e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
            }
            else if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.Value == DBNull.Value)
                e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws
        }
        catch
        {
        }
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

        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
        fNotatkaWPF fNotatka = new fNotatkaWPF();
        new WindowInteropHelper(fNotatka).Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(fNotatka);
        fNotatka.Notatka = cDok.notatka;
        fNotatka.Tytul = cDok.nazwa;
        fNotatka.ShowDialog();
        if (fNotatka.Zapisane)
        {
            cDok.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), fNotatka.Notatka);
        }
    }

    private void mnuNotatka_Click(object sender, EventArgs e)
    {
        OtworzNotatke();
    }

    private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
    {
        Szukaj();
    }

    private void fListaDokumentowZakupowych_Paint(object sender, PaintEventArgs e)
    {
        float num = mDanePodstawowe.CalculateScaleFactor(this);
        if (num != 1f)
        {
            Size size = default(Size);
            size.Width = ((Control)spliter).Size.Width - spliter.SplitterDistance - (int)(15f * num);
            size.Height = ((Control)panelSumowania).Size.Height;
            ((Control)panelSumowania).Size = size;
            size.Width = ((Control)spliter).Size.Width - spliter.SplitterDistance - (int)(21f * num);
            size.Height = ((Control)spliter).Size.Height - (int)(50f * num) - ((Control)panelSumowania).Size.Height;
            ((Control)(object)Grid).Size = size;
            ((Control)panelSumowania).Top = ((Control)spliter).Size.Height - ((Control)panelSumowania).Height - (int)(10f * num);
        }
        else
        {
            Size size2 = ((Control)(object)Grid).Size;
            size2.Width = ((Control)spliter).Size.Width - spliter.SplitterDistance - 21;
            ((Control)(object)Grid).Size = size2;
            size2 = ((Control)panelSumowania).Size;
            size2.Width = ((Control)spliter).Size.Width - spliter.SplitterDistance - 15;
            ((Control)panelSumowania).Size = size2;
            ((Control)panelSumowania).Top = ((Control)spliter).Size.Height - ((Control)panelSumowania).Height - 10;
        }
    }

    /// <summary>
    /// Header tooltips name the two narrow marker columns. Row tooltips are read from the database
    /// when the mouse rests on a cell, giving the correction names and the full note text.
    /// </summary>
    private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
    {
        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzykorekta")
        {
            e.ToolTipText = "Korekta";
        }

        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
        {
            e.ToolTipText = "Notatka";
        }

        if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzykorekta")
        {
            DataGridViewRow wiersz = Grid.Rows[e.RowIndex];
            object korekta = wiersz.Cells["colKorekta"].Value;
            object skorygowany = wiersz.Cells["colSkorygowany"].Value;
            // A correction name is looked up only when either link is present; when both are
            // DBNull or empty, the tooltip is left empty.
            if ((korekta != DBNull.Value && korekta.ToString() != "") || (skorygowany != DBNull.Value && skorygowany.ToString() != ""))
            {
                e.ToolTipText = nazwyKorekty(Convert.ToInt32(wiersz.Cells["colId"].Value));
            }
        }

        if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
        {
            e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
        }
    }

    /// <summary>
    /// Builds the correction tooltip. With names X and Y it reads "Korekta \nX\nY". With only the
    /// corrected-by name X it reads "Korekta \nX", and with only Y it is just "Y".
    /// </summary>
    private string nazwyKorekty(int id)
    {
        string korygowany = cDok.pobierzNazwaDokumentuKorygowanego(id);
        string skorygowany = cDok.pobierzNazwaDokumentuSkorygowanego(id);
        return (korygowany != "" ? "Korekta \n" + korygowany : "") + (korygowany != "" && skorygowany != "" ? "\n" : "") + skorygowany;
    }

    private string pobierzTrescNotatki(int idDok)
    {
        if (idDok == 0)
        {
            return "";
        }

        // Reads the whole document to get the note; this happens on each tooltip request.
        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(idDok);
        return cDok.notatka;
    }

    private void mnuKosztyZaOkres_Click(object sender, EventArgs e)
    {
        fwSprzedazWPF fwSprzedazWPF = new fwSprzedazWPF(2);
        new WindowInteropHelper(fwSprzedazWPF).Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(fwSprzedazWPF);
        fwSprzedazWPF.Show();
    }

    private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void mnuPodglad_Click(object sender, EventArgs e)
    {
        PodgladDokument();
    }

    /// <summary>
    /// Print preview: the document view is prepared first and shown as an MDI child only when
    /// Podglad reports success.
    /// </summary>
    private void PodgladDokument()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        wDokumentZakupWPF wDokumentZakupWPF = new wDokumentZakupWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "zakupy", false);
        if (wDokumentZakupWPF.Podglad())
        {
            WpfChildForm val = new WpfChildForm(wDokumentZakupWPF, "Wydruk", "zakupy");
            val.MdiParent = mDanePodstawowe._MDI;
            val.Show();
        }
    }

    private void mnuDrukujDokument_Click(object sender, EventArgs e)
    {
        DrukujDokumnet();
    }

    /// <summary>
    /// Prints the current document directly, without a preview.
    /// </summary>
    private void DrukujDokumnet()
    {
        if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
        {
            new wDokumentZakupWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok", false).Drukuj();
        }
    }

    /// <summary>
    /// Starts a new document from the current one, which must be a purchase invoice (FZ). The
    /// editor loads the source by id, and Dok_na_Dok turns it into the new document.
    /// </summary>
    private void ZakupNaPostawie()
    {
        int id = 0;
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        if (id == 0)
        {
            return;
        }

        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(id);
        if (cDok.typ == JakiTyp("FZ"))
        {
            fDokument fDokument = new fDokument();
            fDokument.MdiParent = mDanePodstawowe._MDI;
            fDokument.Wywolanie = 1;
            fDokument.Wywolanie_dokzak = this;
            fDokument.ID = id;
            fDokument.Show();
            fDokument.Odpal();
            fDokument.Dok_na_Dok("FZ");
            fDokument.Focus();
            return;
        }

        cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
    }

    private void menuZakupNaPodstawie_Click(object sender, EventArgs e)
    {
        ZakupNaPostawie();
    }

    /// <summary>
    /// Returns the id of the document type whose short name equals typ, or 0 when none matches. On
    /// the first call typyDokumentow is null, so pierwszyRekord throws and the catch builds and
    /// loads the list. Records are then walked with nastepnyRekord until czyPoczatek reports true.
    /// </summary>
    private int JakiTyp(string typ)
    {
        int result = 0;
        try
        {
            typyDokumentow.pierwszyRekord();
        }
        catch
        {
            typyDokumentow = new cTypDok(0);
            typyDokumentow.Odswiez();
            typyDokumentow.pierwszyRekord();
        }

        while (!typyDokumentow.czyPoczatek())
        {
            if (typyDokumentow.Skrot == typ)
            {
                result = typyDokumentow.id;
                break;
            }

            typyDokumentow.nastepnyRekord();
        }

        return result;
    }

    private void mnuZakupNaPodstawie_Click(object sender, EventArgs e)
    {
        ZakupNaPostawie();
    }

    private void mnuPodglad2_Click(object sender, EventArgs e)
    {
        PodgladDokument();
    }

    /// <summary>
    /// Fills the period list and selects the period saved for this user. The stored value is an
    /// integer but the ValueMember values are strings, so it is converted before selecting; without
    /// a saved value the first period is chosen.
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

    private void mnuSprawdzPodatnikaVAT_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        // The NIP cell joins nip2 and nip from the query. Only its digits are counted and exactly
        // 10 are needed: "PL 123-456-78-90" passes, and the original text, prefix included, is
        // what Sprawdz receives.
        string text = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();
        if (text == "")
        {
            return;
        }

        Regex tylkoCyfry = new Regex("[^0-9]");
        if (tylkoCyfry.Replace(text, "").Length != 10)
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
        }
        else
        {
            cSprawdzaniePodatnika sprawdzanie = new cSprawdzaniePodatnika();
            sprawdzanie.Sprawdz(text);
        }
    }

    /// <summary>
    /// After a column sort, the row remembered by CellMouseUp or KeyUp is made current again. Cell
    /// index 1 is used because column 0 is hidden and a hidden cell cannot become the current cell.
    /// </summary>
    private void Grid_Sorted(object sender, EventArgs e)
    {
        foreach (DataGridViewRow wiersz in Grid.Rows)
        {
            if (Convert.ToInt32(wiersz.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
            {
                Grid.CurrentCell = wiersz.Cells[1];
                return;
            }
        }
    }

    private void Grid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
        DataGridViewRow currentRow = Grid.CurrentRow;
        if (currentRow != null)
        {
            int cellId = Convert.ToInt32(currentRow.Cells["colId"].Value);
            if (cellId != 0)
            {
                zaznaczonyIdPrzedSortowaniem = cellId;
            }
        }
    }

    private void Grid_KeyUp(object sender, KeyEventArgs e)
    {
        DataGridViewRow currentRow = Grid.CurrentRow;
        if (currentRow != null)
        {
            int cellId = Convert.ToInt32(currentRow.Cells["colId"].Value);
            if (cellId != 0)
            {
                zaznaczonyIdPrzedSortowaniem = cellId;
            }
        }
    }

    /// <summary>
    /// Draws the note icon in the header of the note column instead of header text.
    /// </summary>
    private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Builds the controls, fills the type list (its " " entry means all types), selects the saved
    /// period and loads the data before styling the grid. czyMoznaSzukaj is set last, so events
    /// raised during this setup do not reload a second time. KeyPreview lets the form's key
    /// handlers see keys first.
    /// </summary>
    internal fListaDokumentowZakupowych()
    {
        InitializeComponent();
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            ArrayList items = new ArrayList
            {
                new ListValues("Wszystkie rodzaje dokumentów", " "),
                new ListValues("Faktury zakupowe", "FZ"),
                new ListValues("Korekty faktur zakupowych", "KFZ")
            };
            cbTypyDokomentow.DataSource = items;
            cbTypyDokomentow.DisplayMember = "LongName";
            cbTypyDokomentow.ValueMember = "ShortName";
            cbTypyDokomentow.SelectedIndex = 0;
        }
        catch
        {
        }

        WczytanieOkresowDoComboBox();
        NoweDane();
        StylTabeli();
        czyMoznaSzukaj = true;
        KeyPreview = true;
        Cursor.Current = Cursors.WaitCursor;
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
    /// Designer layout. Grid columns bind through DataPropertyName to the aliases of the query in
    /// NoweDane, and the code addresses them by their Name, such as "colId". The grid is read-only
    /// with full-row selection, and both timers tick every 10000 ms.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaDokumentowZakupowych));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        btDrukuj = new Button();
        btEdycja = new Button();
        btDodaj = new Button();
        btUsun = new Button();
        ToolTip1 = new ToolTip(components);
        btKorekta = new Button();
        btMinMax = new Button();
        btReload = new Button();
        ContextMenu3 = new ContextMenuStrip(components);
        mnuFakturaZakupu = new ToolStripMenuItem();
        mnuDrukuj = new ContextMenuStrip(components);
        mnuPodglad = new ToolStripMenuItem();
        mnuDrukujDokument = new ToolStripMenuItem();
        menuItem11 = new ToolStripSeparator();
        mnuZakupyZaOkres = new ToolStripMenuItem();
        mnuKosztyZaOkres = new ToolStripMenuItem();
        MenuItem4 = new ToolStripSeparator();
        mnuNierozliczoneDokumenty = new ToolStripMenuItem();
        MenuItem6 = new ToolStripSeparator();
        mnuRejestry = new ToolStripMenuItem();
        czas = new Timer(components);
        Label1 = new Label();
        lbSzukaj = new TextBox();
        mnuKontekstowe = new ContextMenuStrip(components);
        mnuPodglad2 = new ToolStripMenuItem();
        menuItem1 = new ToolStripSeparator();
        mnuOplac = new ToolStripMenuItem();
        mnuNotatka = new ToolStripMenuItem();
        menuItem2 = new ToolStripSeparator();
        mnuZakupNaPodstawie = new ToolStripMenuItem();
        mnuPasekSprawdzVAT = new ToolStripSeparator();
        mnuSprawdzPodatnikaVAT = new ToolStripMenuItem();
        spliter = new SplitContainer();
        panelPrzyciski = new Panel();
        cbTypyDokomentow = new ComboBox();
        cbOkresy = new ComboBox();
        cbNieRozliczone = new CheckBox();
        panelSumowania = new Panel();
        txtWartoscB = new TextBox();
        label5 = new Label();
        txtWartosc = new TextBox();
        txtDoRozliczenia = new TextBox();
        label2 = new Label();
        label3 = new Label();
        label4 = new Label();
        Grid = new DataGridView();
        colId = new DataGridViewTextBoxColumn();
        colNazwa = new DataGridViewTextBoxColumn();
        colOpisKSeF = new DataGridViewTextBoxColumn();
        colNumerDokDos = new DataGridViewTextBoxColumn();
        colCzykorekta = new DataGridViewTextBoxColumn();
        colCzyNota = new DataGridViewImageColumn();
        colData = new DataGridViewTextBoxColumn();
        colTermin = new DataGridViewTextBoxColumn();
        colDataZapisu = new DataGridViewTextBoxColumn();
        colKontrahent = new DataGridViewTextBoxColumn();
        colNip = new DataGridViewTextBoxColumn();
        colNetto = new DataGridViewTextBoxColumn();
        colBrutto = new DataGridViewTextBoxColumn();
        colKorekta = new DataGridViewTextBoxColumn();
        colSkorygowany = new DataGridViewTextBoxColumn();
        colPozostalo = new DataGridViewTextBoxColumn();
        colOpis = new DataGridViewTextBoxColumn();
        coltyp = new DataGridViewTextBoxColumn();
        colNazwakor = new DataGridViewTextBoxColumn();
        colCzyNotatka = new DataGridViewTextBoxColumn();
        timer1 = new Timer(components);
        menuDokumenty = new ContextMenuStrip(components);
        menuZakupNaPodstawie = new ToolStripMenuItem();
        ((System.Windows.Forms.Control)ContextMenu3).SuspendLayout();
        ((System.Windows.Forms.Control)mnuDrukuj).SuspendLayout();
        ((System.Windows.Forms.Control)mnuKontekstowe).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliter).BeginInit();
        ((System.Windows.Forms.Control)spliter.Panel1).SuspendLayout();
        ((System.Windows.Forms.Control)spliter.Panel2).SuspendLayout();
        ((System.Windows.Forms.Control)spliter).SuspendLayout();
        ((System.Windows.Forms.Control)panelPrzyciski).SuspendLayout();
        ((System.Windows.Forms.Control)panelSumowania).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
        ((System.Windows.Forms.Control)menuDokumenty).SuspendLayout();
        ((System.Windows.Forms.Control)(object)this).SuspendLayout();
        ((System.Windows.Forms.Control)btDrukuj).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btDrukuj.Image = (System.Drawing.Image)resources.GetObject("btDrukuj.Image");
        btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ((System.Windows.Forms.Control)btDrukuj).Location = new System.Drawing.Point(3, 207);
        ((System.Windows.Forms.Control)btDrukuj).Name = "btDrukuj";
        ((System.Windows.Forms.Control)btDrukuj).Size = new System.Drawing.Size(120, 45);
        ((System.Windows.Forms.Control)btDrukuj).TabIndex = 16;
        ((System.Windows.Forms.Control)btDrukuj).Text = "Wydruk (F12)";
        btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btDrukuj, "Wyduki zestawień");
        ((System.Windows.Forms.Control)btDrukuj).Click += new System.EventHandler(btDrukuj_Click);
        ((System.Windows.Forms.Control)btDrukuj).MouseDown += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseDown);
        ((System.Windows.Forms.Control)btDrukuj).MouseUp += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseUp);
        ((System.Windows.Forms.Control)btEdycja).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btEdycja.Image = (System.Drawing.Image)resources.GetObject("btEdycja.Image");
        btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ((System.Windows.Forms.Control)btEdycja).Location = new System.Drawing.Point(3, 54);
        ((System.Windows.Forms.Control)btEdycja).Name = "btEdycja";
        ((System.Windows.Forms.Control)btEdycja).Size = new System.Drawing.Size(120, 45);
        ((System.Windows.Forms.Control)btEdycja).TabIndex = 13;
        ((System.Windows.Forms.Control)btEdycja).Text = "Edytuj (F4)";
        btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btEdycja, "Edytuj dokument");
        ((System.Windows.Forms.Control)btEdycja).Click += new System.EventHandler(btEdycja_Click);
        ((System.Windows.Forms.Control)btEdycja).MouseDown += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseDown);
        ((System.Windows.Forms.Control)btEdycja).MouseUp += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseUp);
        ((System.Windows.Forms.Control)btDodaj).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btDodaj.Image = (System.Drawing.Image)resources.GetObject("btDodaj.Image");
        btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ((System.Windows.Forms.Control)btDodaj).Location = new System.Drawing.Point(3, 3);
        ((System.Windows.Forms.Control)btDodaj).Name = "btDodaj";
        ((System.Windows.Forms.Control)btDodaj).Size = new System.Drawing.Size(120, 45);
        ((System.Windows.Forms.Control)btDodaj).TabIndex = 12;
        ((System.Windows.Forms.Control)btDodaj).Text = "Dodaj (F2)";
        btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btDodaj, "Dodaj nowy dokument");
        ((System.Windows.Forms.Control)btDodaj).Click += new System.EventHandler(btDodaj_Click);
        ((System.Windows.Forms.Control)btDodaj).MouseDown += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseDown);
        ((System.Windows.Forms.Control)btDodaj).MouseUp += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseUp);
        ((System.Windows.Forms.Control)btUsun).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
        btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ((System.Windows.Forms.Control)btUsun).Location = new System.Drawing.Point(3, 156);
        ((System.Windows.Forms.Control)btUsun).Name = "btUsun";
        ((System.Windows.Forms.Control)btUsun).Size = new System.Drawing.Size(120, 45);
        ((System.Windows.Forms.Control)btUsun).TabIndex = 15;
        ((System.Windows.Forms.Control)btUsun).Text = "Usuń (F8)";
        btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btUsun, "Usuń wybrany dokument");
        ((System.Windows.Forms.Control)btUsun).Click += new System.EventHandler(btUsun_Click);
        ((System.Windows.Forms.Control)btUsun).MouseDown += new System.Windows.Forms.MouseEventHandler(btUsun_MouseDown);
        ((System.Windows.Forms.Control)btUsun).MouseUp += new System.Windows.Forms.MouseEventHandler(btUsun_MouseUp);
        ((System.Windows.Forms.Control)btKorekta).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        btKorekta.Image = (System.Drawing.Image)resources.GetObject("btKorekta.Image");
        btKorekta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ((System.Windows.Forms.Control)btKorekta).Location = new System.Drawing.Point(3, 105);
        ((System.Windows.Forms.Control)btKorekta).Name = "btKorekta";
        ((System.Windows.Forms.Control)btKorekta).Size = new System.Drawing.Size(120, 45);
        ((System.Windows.Forms.Control)btKorekta).TabIndex = 14;
        ((System.Windows.Forms.Control)btKorekta).Text = "Korekta (F5)";
        btKorekta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btKorekta, "Koryguj wybrany dokument");
        ((System.Windows.Forms.Control)btKorekta).Click += new System.EventHandler(btKorekta_Click);
        ((System.Windows.Forms.Control)btKorekta).MouseDown += new System.Windows.Forms.MouseEventHandler(btKorekta_MouseDown);
        ((System.Windows.Forms.Control)btKorekta).MouseUp += new System.Windows.Forms.MouseEventHandler(btKorekta_MouseUp);
        ((System.Windows.Forms.Control)btMinMax).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)btMinMax).BackgroundImage = (System.Drawing.Image)resources.GetObject("btMinMax.BackgroundImage");
        ((System.Windows.Forms.Control)btMinMax).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ((System.Windows.Forms.Control)btMinMax).Location = new System.Drawing.Point(96, 435);
        ((System.Windows.Forms.Control)btMinMax).Name = "btMinMax";
        ((System.Windows.Forms.Control)btMinMax).Size = new System.Drawing.Size(27, 23);
        ((System.Windows.Forms.Control)btMinMax).TabIndex = 22;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
        ((System.Windows.Forms.ButtonBase)btMinMax).UseVisualStyleBackColor = true;
        ((System.Windows.Forms.Control)btMinMax).Click += new System.EventHandler(btMinMax_Click);
        ((System.Windows.Forms.Control)btMinMax).MouseDown += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseDown);
        ((System.Windows.Forms.Control)btMinMax).MouseUp += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseUp);
        ((System.Windows.Forms.Control)btReload).BackgroundImage = (System.Drawing.Image)resources.GetObject("btReload.BackgroundImage");
        ((System.Windows.Forms.Control)btReload).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ((System.Windows.Forms.Control)btReload).Location = new System.Drawing.Point(701, 9);
        ((System.Windows.Forms.Control)btReload).Name = "btReload";
        ((System.Windows.Forms.Control)btReload).Size = new System.Drawing.Size(22, 23);
        ((System.Windows.Forms.Control)btReload).TabIndex = 36;
        ToolTip1.SetToolTip((System.Windows.Forms.Control)(object)btReload, "Odśwież dane");
        ((System.Windows.Forms.ButtonBase)btReload).UseVisualStyleBackColor = true;
        ((System.Windows.Forms.Control)btReload).Click += new System.EventHandler(btReload_Click);
        ((System.Windows.Forms.ToolStrip)ContextMenu3).Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { mnuFakturaZakupu });
        ((System.Windows.Forms.Control)ContextMenu3).Name = "ContextMenu3";
        ((System.Windows.Forms.Control)ContextMenu3).Size = new System.Drawing.Size(155, 26);
        mnuFakturaZakupu.Name = "mnuFakturaZakupu";
        mnuFakturaZakupu.Size = new System.Drawing.Size(154, 22);
        mnuFakturaZakupu.Text = "Faktura zakupu";
        mnuFakturaZakupu.Click += new System.EventHandler(mnuFakturaZakupu_Click);
        ((System.Windows.Forms.ToolStrip)mnuDrukuj).Items.AddRange(new System.Windows.Forms.ToolStripItem[9] { mnuPodglad, mnuDrukujDokument, menuItem11, mnuZakupyZaOkres, mnuKosztyZaOkres, MenuItem4, mnuNierozliczoneDokumenty, MenuItem6, mnuRejestry });
        ((System.Windows.Forms.Control)mnuDrukuj).Name = "mnuDrukuj";
        ((System.Windows.Forms.Control)mnuDrukuj).Size = new System.Drawing.Size(210, 154);
        mnuPodglad.Name = "mnuPodglad";
        mnuPodglad.Size = new System.Drawing.Size(209, 22);
        mnuPodglad.Text = "Podgląd wydruku";
        mnuPodglad.Click += new System.EventHandler(mnuPodglad_Click);
        mnuDrukujDokument.Name = "mnuDrukujDokument";
        mnuDrukujDokument.Size = new System.Drawing.Size(209, 22);
        mnuDrukujDokument.Text = "Drukuj dokument";
        mnuDrukujDokument.Click += new System.EventHandler(mnuDrukujDokument_Click);
        menuItem11.Name = "menuItem11";
        menuItem11.Size = new System.Drawing.Size(206, 6);
        mnuZakupyZaOkres.Name = "mnuZakupyZaOkres";
        mnuZakupyZaOkres.Size = new System.Drawing.Size(209, 22);
        mnuZakupyZaOkres.Text = "Zakupy towarów za okres";
        mnuZakupyZaOkres.Click += new System.EventHandler(mnuZakupyZaOkres3_Click);
        mnuKosztyZaOkres.Name = "mnuKosztyZaOkres";
        mnuKosztyZaOkres.Size = new System.Drawing.Size(209, 22);
        mnuKosztyZaOkres.Text = "Koszty za okres";
        mnuKosztyZaOkres.Click += new System.EventHandler(mnuKosztyZaOkres_Click);
        MenuItem4.Name = "MenuItem4";
        MenuItem4.Size = new System.Drawing.Size(206, 6);
        mnuNierozliczoneDokumenty.Name = "mnuNierozliczoneDokumenty";
        mnuNierozliczoneDokumenty.Size = new System.Drawing.Size(209, 22);
        mnuNierozliczoneDokumenty.Text = "Nierozliczone dokumenty";
        mnuNierozliczoneDokumenty.Click += new System.EventHandler(mnuNierozliczoneDokumenty_Click);
        MenuItem6.Name = "MenuItem6";
        MenuItem6.Size = new System.Drawing.Size(206, 6);
        mnuRejestry.Name = "mnuRejestry";
        mnuRejestry.Size = new System.Drawing.Size(209, 22);
        mnuRejestry.Text = "Rejestr VAT zakupów";
        mnuRejestry.Click += new System.EventHandler(mnuRejestry_Click);
        czas.Interval = 10000;
        czas.Tick += new System.EventHandler(czas_Tick);
        ((System.Windows.Forms.Control)Label1).Location = new System.Drawing.Point(5, 9);
        ((System.Windows.Forms.Control)Label1).Name = "Label1";
        ((System.Windows.Forms.Control)Label1).Size = new System.Drawing.Size(44, 23);
        ((System.Windows.Forms.Control)Label1).TabIndex = 24;
        ((System.Windows.Forms.Control)Label1).Text = "Szukaj";
        ((System.Windows.Forms.Label)Label1).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ((System.Windows.Forms.Control)lbSzukaj).Location = new System.Drawing.Point(55, 9);
        ((System.Windows.Forms.Control)lbSzukaj).Name = "lbSzukaj";
        ((System.Windows.Forms.Control)lbSzukaj).Size = new System.Drawing.Size(213, 23);
        ((System.Windows.Forms.Control)lbSzukaj).TabIndex = 23;
        ((System.Windows.Forms.Control)lbSzukaj).Enter += new System.EventHandler(lbSzukaj_Enter);
        ((System.Windows.Forms.Control)lbSzukaj).KeyDown += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyDown);
        ((System.Windows.Forms.Control)lbSzukaj).KeyUp += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyUp);
        ((System.Windows.Forms.Control)lbSzukaj).Leave += new System.EventHandler(lbSzukaj_Leave);
        ((System.Windows.Forms.ToolStrip)mnuKontekstowe).Items.AddRange(new System.Windows.Forms.ToolStripItem[8] { mnuPodglad2, menuItem1, mnuOplac, mnuNotatka, menuItem2, mnuZakupNaPodstawie, mnuPasekSprawdzVAT, mnuSprawdzPodatnikaVAT });
        ((System.Windows.Forms.Control)mnuKontekstowe).Name = "mnuKontekstowe";
        ((System.Windows.Forms.Control)mnuKontekstowe).Size = new System.Drawing.Size(198, 132);
        mnuPodglad2.Name = "mnuPodglad2";
        mnuPodglad2.Size = new System.Drawing.Size(197, 22);
        mnuPodglad2.Text = "Podgląd wydruku";
        mnuPodglad2.Click += new System.EventHandler(mnuPodglad2_Click);
        menuItem1.Name = "menuItem1";
        menuItem1.Size = new System.Drawing.Size(194, 6);
        mnuOplac.Name = "mnuOplac";
        mnuOplac.Size = new System.Drawing.Size(197, 22);
        mnuOplac.Text = "Opłać";
        mnuOplac.Click += new System.EventHandler(mnuOplac_Click);
        mnuNotatka.Name = "mnuNotatka";
        mnuNotatka.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
        mnuNotatka.Size = new System.Drawing.Size(197, 22);
        mnuNotatka.Text = "Notatka";
        mnuNotatka.Click += new System.EventHandler(mnuNotatka_Click);
        menuItem2.Name = "menuItem2";
        menuItem2.Size = new System.Drawing.Size(194, 6);
        mnuZakupNaPodstawie.Name = "mnuZakupNaPodstawie";
        mnuZakupNaPodstawie.Size = new System.Drawing.Size(197, 22);
        mnuZakupNaPodstawie.Text = "Zakup na podstawie";
        mnuZakupNaPodstawie.Click += new System.EventHandler(mnuZakupNaPodstawie_Click);
        mnuPasekSprawdzVAT.Name = "mnuPasekSprawdzVAT";
        mnuPasekSprawdzVAT.Size = new System.Drawing.Size(194, 6);
        mnuSprawdzPodatnikaVAT.Name = "mnuSprawdzPodatnikaVAT";
        mnuSprawdzPodatnikaVAT.Size = new System.Drawing.Size(197, 22);
        mnuSprawdzPodatnikaVAT.Text = "Sprawdź podatnika VAT";
        mnuSprawdzPodatnikaVAT.Click += new System.EventHandler(mnuSprawdzPodatnikaVAT_Click);
        spliter.Dock = System.Windows.Forms.DockStyle.Fill;
        spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        spliter.IsSplitterFixed = true;
        ((System.Windows.Forms.Control)spliter).Location = new System.Drawing.Point(0, 0);
        ((System.Windows.Forms.Control)spliter).Name = "spliter";
        ((System.Windows.Forms.Control)spliter.Panel1).Controls.Add(panelPrzyciski);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(cbTypyDokomentow);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(btReload);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(cbOkresy);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(cbNieRozliczone);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(panelSumowania);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(Grid);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(Label1);
        ((System.Windows.Forms.Control)spliter.Panel2).Controls.Add(lbSzukaj);
        ((System.Windows.Forms.Control)spliter).Size = new System.Drawing.Size(886, 461);
        spliter.SplitterDistance = 126;
        spliter.SplitterWidth = 1;
        ((System.Windows.Forms.Control)spliter).TabIndex = 25;
        ((System.Windows.Forms.Control)panelPrzyciski).Controls.Add(btDrukuj);
        ((System.Windows.Forms.Control)panelPrzyciski).Controls.Add(btKorekta);
        ((System.Windows.Forms.Control)panelPrzyciski).Controls.Add(btUsun);
        ((System.Windows.Forms.Control)panelPrzyciski).Controls.Add(btMinMax);
        ((System.Windows.Forms.Control)panelPrzyciski).Controls.Add(btDodaj);
        ((System.Windows.Forms.Control)panelPrzyciski).Controls.Add(btEdycja);
        ((System.Windows.Forms.Control)panelPrzyciski).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)panelPrzyciski).Location = new System.Drawing.Point(0, 0);
        ((System.Windows.Forms.Control)panelPrzyciski).Name = "panelPrzyciski";
        ((System.Windows.Forms.Control)panelPrzyciski).Size = new System.Drawing.Size(126, 461);
        ((System.Windows.Forms.Control)panelPrzyciski).TabIndex = 23;
        cbTypyDokomentow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbTypyDokomentow.FormattingEnabled = true;
        ((System.Windows.Forms.Control)cbTypyDokomentow).Location = new System.Drawing.Point(372, 9);
        ((System.Windows.Forms.Control)cbTypyDokomentow).Name = "cbTypyDokomentow";
        ((System.Windows.Forms.Control)cbTypyDokomentow).Size = new System.Drawing.Size(161, 23);
        ((System.Windows.Forms.Control)cbTypyDokomentow).TabIndex = 33;
        cbTypyDokomentow.SelectedIndexChanged += new System.EventHandler(cbTypyDokomentow_SelectedIndexChanged);
        cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbOkresy.FormattingEnabled = true;
        ((System.Windows.Forms.Control)cbOkresy).Location = new System.Drawing.Point(539, 9);
        ((System.Windows.Forms.Control)cbOkresy).Name = "cbOkresy";
        ((System.Windows.Forms.Control)cbOkresy).Size = new System.Drawing.Size(156, 23);
        ((System.Windows.Forms.Control)cbOkresy).TabIndex = 35;
        cbOkresy.SelectedIndexChanged += new System.EventHandler(cbOkresy_SelectedIndexChanged);
        ((System.Windows.Forms.Control)cbNieRozliczone).AutoSize = true;
        ((System.Windows.Forms.Control)cbNieRozliczone).Location = new System.Drawing.Point(274, 12);
        ((System.Windows.Forms.Control)cbNieRozliczone).Name = "cbNieRozliczone";
        ((System.Windows.Forms.Control)cbNieRozliczone).Size = new System.Drawing.Size(97, 19);
        ((System.Windows.Forms.Control)cbNieRozliczone).TabIndex = 34;
        ((System.Windows.Forms.Control)cbNieRozliczone).Text = "Nierozliczone";
        ((System.Windows.Forms.ButtonBase)cbNieRozliczone).UseVisualStyleBackColor = true;
        cbNieRozliczone.CheckedChanged += new System.EventHandler(cbNieRozliczone_CheckedChanged);
        ((System.Windows.Forms.Control)panelSumowania).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(txtWartoscB);
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(label5);
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(txtWartosc);
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(txtDoRozliczenia);
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(label2);
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(label3);
        ((System.Windows.Forms.Control)panelSumowania).Controls.Add(label4);
        ((System.Windows.Forms.Control)panelSumowania).Location = new System.Drawing.Point(2, 417);
        ((System.Windows.Forms.Control)panelSumowania).Name = "panelSumowania";
        ((System.Windows.Forms.Control)panelSumowania).Size = new System.Drawing.Size(772, 44);
        ((System.Windows.Forms.Control)panelSumowania).TabIndex = 33;
        ((System.Windows.Forms.Control)txtWartoscB).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)txtWartoscB).BackColor = System.Drawing.SystemColors.Control;
        txtWartoscB.BorderStyle = System.Windows.Forms.BorderStyle.None;
        ((System.Windows.Forms.Control)txtWartoscB).Location = new System.Drawing.Point(183, 23);
        ((System.Windows.Forms.Control)txtWartoscB).Name = "txtWartoscB";
        ((System.Windows.Forms.TextBoxBase)txtWartoscB).ReadOnly = true;
        ((System.Windows.Forms.Control)txtWartoscB).Size = new System.Drawing.Size(103, 16);
        ((System.Windows.Forms.Control)txtWartoscB).TabIndex = 32;
        txtWartoscB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        ((System.Windows.Forms.Control)label5).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)label5).AutoSize = true;
        ((System.Windows.Forms.Control)label5).Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        ((System.Windows.Forms.Control)label5).Location = new System.Drawing.Point(245, 4);
        ((System.Windows.Forms.Control)label5).Name = "label5";
        ((System.Windows.Forms.Control)label5).Size = new System.Drawing.Size(44, 15);
        ((System.Windows.Forms.Control)label5).TabIndex = 31;
        ((System.Windows.Forms.Control)label5).Text = "Brutto";
        ((System.Windows.Forms.Control)txtWartosc).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)txtWartosc).BackColor = System.Drawing.SystemColors.Control;
        txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.None;
        ((System.Windows.Forms.Control)txtWartosc).Location = new System.Drawing.Point(74, 23);
        ((System.Windows.Forms.Control)txtWartosc).Name = "txtWartosc";
        ((System.Windows.Forms.TextBoxBase)txtWartosc).ReadOnly = true;
        ((System.Windows.Forms.Control)txtWartosc).Size = new System.Drawing.Size(103, 16);
        ((System.Windows.Forms.Control)txtWartosc).TabIndex = 29;
        txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        ((System.Windows.Forms.Control)txtDoRozliczenia).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)txtDoRozliczenia).BackColor = System.Drawing.SystemColors.Control;
        txtDoRozliczenia.BorderStyle = System.Windows.Forms.BorderStyle.None;
        ((System.Windows.Forms.Control)txtDoRozliczenia).Location = new System.Drawing.Point(292, 23);
        ((System.Windows.Forms.Control)txtDoRozliczenia).Name = "txtDoRozliczenia";
        ((System.Windows.Forms.TextBoxBase)txtDoRozliczenia).ReadOnly = true;
        ((System.Windows.Forms.Control)txtDoRozliczenia).Size = new System.Drawing.Size(103, 16);
        ((System.Windows.Forms.Control)txtDoRozliczenia).TabIndex = 30;
        txtDoRozliczenia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        ((System.Windows.Forms.Control)label2).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)label2).AutoSize = true;
        ((System.Windows.Forms.Control)label2).Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        ((System.Windows.Forms.Control)label2).Location = new System.Drawing.Point(9, 23);
        ((System.Windows.Forms.Control)label2).Name = "label2";
        ((System.Windows.Forms.Control)label2).Size = new System.Drawing.Size(45, 15);
        ((System.Windows.Forms.Control)label2).TabIndex = 26;
        ((System.Windows.Forms.Control)label2).Text = "Razem";
        ((System.Windows.Forms.Control)label3).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)label3).AutoSize = true;
        ((System.Windows.Forms.Control)label3).Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        ((System.Windows.Forms.Control)label3).Location = new System.Drawing.Point(139, 4);
        ((System.Windows.Forms.Control)label3).Name = "label3";
        ((System.Windows.Forms.Control)label3).Size = new System.Drawing.Size(40, 15);
        ((System.Windows.Forms.Control)label3).TabIndex = 27;
        ((System.Windows.Forms.Control)label3).Text = "Netto";
        ((System.Windows.Forms.Control)label4).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ((System.Windows.Forms.Control)label4).AutoSize = true;
        ((System.Windows.Forms.Control)label4).Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        ((System.Windows.Forms.Control)label4).Location = new System.Drawing.Point(326, 4);
        ((System.Windows.Forms.Control)label4).Name = "label4";
        ((System.Windows.Forms.Control)label4).Size = new System.Drawing.Size(66, 15);
        ((System.Windows.Forms.Control)label4).TabIndex = 28;
        ((System.Windows.Forms.Control)label4).Text = "Do zapłaty";
        Grid.AllowUserToAddRows = false;
        Grid.AllowUserToDeleteRows = false;
        Grid.AllowUserToResizeRows = false;
        ((System.Windows.Forms.Control)Grid).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        Grid.BackgroundColor = System.Drawing.SystemColors.Control;
        Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
        Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        Grid.Columns.AddRange(colId, colNazwa, colNumerDokDos, colOpisKSeF, colCzykorekta, colCzyNota, colData, colDataZapisu, colTermin, colKontrahent, colNip, colNetto, colBrutto, colKorekta, colSkorygowany, colPozostalo, colOpis, coltyp, colNazwakor, colCzyNotatka);
        Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        Grid.GridColor = System.Drawing.SystemColors.ControlLight;
        ((System.Windows.Forms.Control)Grid).Location = new System.Drawing.Point(8, 38);
        ((System.Windows.Forms.Control)Grid).Name = "Grid";
        Grid.ReadOnly = true;
        Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        Grid.RowHeadersVisible = false;
        Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        Grid.ShowCellErrors = false;
        Grid.ShowEditingIcon = false;
        Grid.ShowRowErrors = false;
        ((System.Windows.Forms.Control)Grid).Size = new System.Drawing.Size(748, 373);
        ((System.Windows.Forms.Control)Grid).TabIndex = 0;
        Grid.VirtualMode = true;
        Grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(Grid_CellContentClick);
        Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
        Grid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(Grid_CellMouseUp);
        Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(Grid_CellPainting);
        Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(Grid_CellToolTipTextNeeded);
        Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(Grid_Scroll);
        Grid.Sorted += new System.EventHandler(Grid_Sorted);
        ((System.Windows.Forms.Control)Grid).DoubleClick += new System.EventHandler(Grid_DoubleClick);
        ((System.Windows.Forms.Control)Grid).KeyUp += new System.Windows.Forms.KeyEventHandler(Grid_KeyUp);
        ((System.Windows.Forms.Control)Grid).MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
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
        colNumerDokDos.DataPropertyName = "nrdokdos";
        colNumerDokDos.HeaderText = "Nr dok. zak.";
        colNumerDokDos.Name = "colNumerDokDos";
        colNumerDokDos.ReadOnly = true;
        colOpisKSeF.DataPropertyName = "opisksef";
        colOpisKSeF.HeaderText = "Opis KSeF";
        colOpisKSeF.Name = "colOpisKSeF";
        colOpisKSeF.ReadOnly = true;
        colOpisKSeF.Visible = false;
        colCzykorekta.DataPropertyName = "czykorekta";
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        colCzykorekta.DefaultCellStyle = dataGridViewCellStyle2;
        colCzykorekta.HeaderText = "";
        colCzykorekta.Name = "colCzykorekta";
        colCzykorekta.ReadOnly = true;
        colCzykorekta.Width = 20;
        colCzyNota.DataPropertyName = "czynota";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold);
        dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
        colCzyNota.DefaultCellStyle = dataGridViewCellStyle3;
        colCzyNota.HeaderText = "";
        colCzyNota.Name = "colCzyNota";
        colCzyNota.ReadOnly = true;
        colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        colCzyNota.Width = 20;
        colData.DataPropertyName = "data";
        colData.HeaderText = "Data wyst.";
        colData.Name = "colData";
        colData.ReadOnly = true;
        colData.Width = 70;
        colDataZapisu.DataPropertyName = "dataZapisu";
        colDataZapisu.HeaderText = "Data zapisu";
        colDataZapisu.Name = "colDataZapisu";
        colDataZapisu.ReadOnly = true;
        colDataZapisu.ToolTipText = "Data zapisu w KSeF";
        colDataZapisu.Visible = false;
        colTermin.DataPropertyName = "termin";
        colTermin.HeaderText = "Termin pł.";
        colTermin.Name = "colTermin";
        colTermin.ReadOnly = true;
        colTermin.Width = 70;
        colKontrahent.DataPropertyName = "kontrahent";
        colKontrahent.HeaderText = "Kontrahent";
        colKontrahent.Name = "colKontrahent";
        colKontrahent.ReadOnly = true;
        colKontrahent.Width = 200;
        colNip.DataPropertyName = "nip";
        colNip.HeaderText = "NIP";
        colNip.Name = "colNip";
        colNip.ReadOnly = true;
        colNip.Width = 80;
        colNetto.DataPropertyName = "netto";
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.Format = "N2";
        colNetto.DefaultCellStyle = dataGridViewCellStyle4;
        colNetto.HeaderText = "Netto";
        colNetto.Name = "colNetto";
        colNetto.ReadOnly = true;
        colNetto.Width = 80;
        colBrutto.DataPropertyName = "brutto";
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle5.Format = "N2";
        colBrutto.DefaultCellStyle = dataGridViewCellStyle5;
        colBrutto.HeaderText = "Brutto";
        colBrutto.Name = "colBrutto";
        colBrutto.ReadOnly = true;
        colBrutto.Width = 80;
        colKorekta.DataPropertyName = "korekta";
        colKorekta.HeaderText = "Korekta";
        colKorekta.Name = "colKorekta";
        colKorekta.ReadOnly = true;
        colKorekta.Visible = false;
        colSkorygowany.DataPropertyName = "skorygowany";
        colSkorygowany.HeaderText = "Skorygowany";
        colSkorygowany.Name = "colSkorygowany";
        colSkorygowany.ReadOnly = true;
        colSkorygowany.Visible = false;
        colPozostalo.DataPropertyName = "pozostalo";
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle6.Format = "N2";
        colPozostalo.DefaultCellStyle = dataGridViewCellStyle6;
        colPozostalo.HeaderText = "Do zapłaty";
        colPozostalo.Name = "colPozostalo";
        colPozostalo.ReadOnly = true;
        colPozostalo.Width = 80;
        colOpis.DataPropertyName = "opis";
        colOpis.HeaderText = "Opis";
        colOpis.Name = "colOpis";
        colOpis.ReadOnly = true;
        coltyp.DataPropertyName = "typ";
        coltyp.HeaderText = "col";
        coltyp.Name = "coltyp";
        coltyp.ReadOnly = true;
        coltyp.Visible = false;
        coltyp.Width = 5;
        colNazwakor.DataPropertyName = "nazwakor";
        colNazwakor.HeaderText = "nazwakor";
        colNazwakor.MinimumWidth = 2;
        colNazwakor.Name = "colNazwakor";
        colNazwakor.ReadOnly = true;
        colNazwakor.Visible = false;
        colNazwakor.Width = 5;
        colCzyNotatka.DataPropertyName = "czynotatka";
        colCzyNotatka.HeaderText = "";
        colCzyNotatka.Name = "colCzyNotatka";
        colCzyNotatka.ReadOnly = true;
        colCzyNotatka.Visible = false;
        timer1.Interval = 10000;
        timer1.Tick += new System.EventHandler(timer1_Tick);
        ((System.Windows.Forms.ToolStrip)menuDokumenty).Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { menuZakupNaPodstawie });
        ((System.Windows.Forms.Control)menuDokumenty).Name = "menuDokumenty";
        ((System.Windows.Forms.Control)menuDokumenty).Size = new System.Drawing.Size(181, 26);
        menuZakupNaPodstawie.Name = "menuZakupNaPodstawie";
        menuZakupNaPodstawie.Size = new System.Drawing.Size(180, 22);
        menuZakupNaPodstawie.Text = "Zakup na podstawie";
        menuZakupNaPodstawie.Click += new System.EventHandler(menuZakupNaPodstawie_Click);
        ((System.Windows.Forms.Form)this).AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        ((System.Windows.Forms.Form)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        ((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(886, 461);
        ((System.Windows.Forms.Control)(object)this).Controls.Add(spliter);
        ((System.Windows.Forms.Form)this).Icon = Properties.Resources.a2;
        ((System.Windows.Forms.Control)(object)this).Name = "fListaDokumentowZakupowych";
        ((System.Windows.Forms.Form)(object)this).StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        ((System.Windows.Forms.Control)(object)this).Text = "Lista dokumentów zakupowych";
        ((System.Windows.Forms.Form)(object)this).Activated += new System.EventHandler(fListaDokumentowZakupowych_Activated);
        ((System.Windows.Forms.Form)(object)this).FormClosed += new System.Windows.Forms.FormClosedEventHandler(fListaDokumentowZakupowych_FormClosed);
        ((System.Windows.Forms.Form)(object)this).Load += new System.EventHandler(fListaDokumentowZakupowych_Load);
        ((System.Windows.Forms.Control)(object)this).Paint += new System.Windows.Forms.PaintEventHandler(fListaDokumentowZakupowych_Paint);
        ((System.Windows.Forms.Control)(object)this).KeyDown += new System.Windows.Forms.KeyEventHandler(fListaDokumentowZakupowych_KeyDown);
        ((System.Windows.Forms.Control)(object)this).KeyPress += new System.Windows.Forms.KeyPressEventHandler(fListaDokumentowZakupowych_KeyPress);
        ((System.Windows.Forms.Control)ContextMenu3).ResumeLayout(false);
        ((System.Windows.Forms.Control)mnuDrukuj).ResumeLayout(false);
        ((System.Windows.Forms.Control)mnuKontekstowe).ResumeLayout(false);
        ((System.Windows.Forms.Control)spliter.Panel1).ResumeLayout(false);
        ((System.Windows.Forms.Control)spliter.Panel2).ResumeLayout(false);
        ((System.Windows.Forms.Control)spliter.Panel2).PerformLayout();
        ((System.ComponentModel.ISupportInitialize)spliter).EndInit();
        ((System.Windows.Forms.Control)spliter).ResumeLayout(false);
        ((System.Windows.Forms.Control)panelPrzyciski).ResumeLayout(false);
        ((System.Windows.Forms.Control)panelSumowania).ResumeLayout(false);
        ((System.Windows.Forms.Control)panelSumowania).PerformLayout();
        ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
        ((System.Windows.Forms.Control)menuDokumenty).ResumeLayout(false);
        ((System.Windows.Forms.Control)(object)this).ResumeLayout(false);
    }
}
