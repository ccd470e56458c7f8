/*
 * Handles actions on the selected row of the sales document grid: editing, correcting, previewing
 * and printing it. It also opens the WPF sales reports, filters the grid and builds the totals
 * panel. Most row actions read the current row's colId cell and return at once when the grid is
 * empty or the id converts to 0. Editing and correcting share the korekta form field: a disposed
 * form is replaced, and if using the existing form throws, the catch block builds a fresh one.
 * Szukaj sets the RowFilter on ds_dane's default view, may call Sumowanie to total the grid rows
 * by currency and resize the layout, and then starts timer1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
{

    /// <summary>
    /// Sends the current row to the editor that fits it. ZAL goes to EdytujZAL and KZAL to
    /// KorygujZAL(1). A document with skorygowany above 0 goes to the correction form, and any
    /// other document goes to OtwarcieOknaFaktura with its id.
    /// </summary>
    private void EdytujC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }
            // Convert.ToInt32 turns a null cell into 0, so a row without an id is skipped like an
            // id of 0.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
        var typ = Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString();
        if (typ == "ZAL")
        {
            EdytujZAL();
            return;
        }
        if (typ == "KZAL")
        {
            KorygujZAL(1);
            return;
        }
        var dok = new cDok();
        // Loads the document by id so its skorygowany value can pick the editor below.
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
        new cTypDok("KFV");

        // A document that already has a correction opens in fKorekta instead of the invoice
        // window.
        if (dok.skorygowany > 0)
        {
            try
            {
                // A closed form is disposed and cannot be shown again, so a new one is made. If
                // korekta is null, reading IsDisposed throws and the catch block builds the form
                // instead.
                if (korekta.IsDisposed)
                {
                    korekta = null;
                    korekta = new fKorekta();
                }

                korekta.Wywolanie = 0;
                korekta.Wywolanie_dok = this;
                korekta.MdiParent = mDanePodstawowe._MDI;
                // ID is only assigned while it is 0. A reused form that already holds an id keeps
                // that id.
                if (korekta.ID == 0)
                {
                    korekta.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }

                korekta.Show();
                korekta.Odpalk();
                korekta.Focus();
            }
            catch
            {
                // Fallback path: builds a new form and always sets ID from the current row.
                korekta = new fKorekta();
                korekta.Wywolanie = 0;
                korekta.Wywolanie_dok = this;
                korekta.MdiParent = mDanePodstawowe._MDI;
                korekta.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                korekta.Show();
                korekta.Odpalk();
            }
        }
        else
            OtwarcieOknaFaktura(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "");
    }

    /// <summary>
    /// Builds the printout for the selected id in "dok" mode. It is hosted as an MDI child only
    /// when Podglad returns true.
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
            var Wydruk = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok");
        if(Wydruk.Podglad())
        {
                new ZaldeVel.Class.WpfChildForm(Wydruk, "Wydruk", "dok") { MdiParent = mDanePodstawowe._MDI }.Show();
        }

        }

        private void mnuPodglad_Click(object sender, EventArgs e)
    {
        PodgladDokument();
    }

    /// <summary>
    /// A WPF window cannot be a WinForms MDI child. WindowInteropHelper makes the main MDI window
    /// its native owner, and EnableModelessKeyboardInterop lets keyboard input reach the modeless
    /// WPF window through the WinForms message loop.
    /// </summary>
    private void mnuSprzedazZaOkres_Click(object sender, EventArgs e)
    {
        var f = new fwSprzedazWPF(0);
        var helper = new System.Windows.Interop.WindowInteropHelper(f);
        helper.Owner = mDanePodstawowe._MDI.Handle;
        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
        f.Show();
    }

    private void mnuNierozliczoneDokumenty_Click(object sender, EventArgs e)
    {
        // Same owner and keyboard setup as the sales report, for the unsettled documents window.
        var f = new fwNieRozliczonaSprzedazWPF(0);
            var helper = new System.Windows.Interop.WindowInteropHelper(f);
            helper.Owner = mDanePodstawowe._MDI.Handle;
        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);

        f.Show();
    }

    private void mnuRejestry_Click(object sender, EventArgs e)
    {
        // Same owner and keyboard setup, for the sales register window.
        var f = new fwRejestSprzedazyWPF(0);
        var helper = new System.Windows.Interop.WindowInteropHelper(f);
        helper.Owner = mDanePodstawowe._MDI.Handle;
        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
        f.Show();
    }

    /// <summary>
    /// Sends the selected document straight to print, with no preview window.
    /// </summary>
    private void DrukujDokumnet()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
            var Wydruk = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok");
        Wydruk.Drukuj();
    }

    private void mnuDrukujDokument_Click(object sender, EventArgs e)
    {
        DrukujDokumnet();
    }

    /// <summary>
    /// Builds the filter from three concatenated parts: an optional type clause ending in "and", an
    /// optional unsettled clause, and the text search. For example, choosing "ks" with
    /// cbNieRozliczone checked gives "typ not in (a,b,c,d) and pozostalo &lt;&gt;0 and (nip like
    /// ...)".
    /// </summary>
    private void Szukaj()
    {
        cTypDok t;
        string filtr = "";
        // An empty or single-space selection adds no type clause. This check is outside the try
        // block, so an exception here is not swallowed.
        if (!string.IsNullOrEmpty(cbTypyDokomentow.SelectedValue.ToString()) && cbTypyDokomentow.SelectedValue.ToString() != " ")
        {
            // "ks" and "bez" are complementary. "ks" excludes the ids of FPV, ZAM, PRR and PFW,
            // and "bez" keeps only those four.
            if (cbTypyDokomentow.SelectedValue.ToString() == "ks" || cbTypyDokomentow.SelectedValue.ToString() == "bez")
            {
                t = new cTypDok("FPV");
                string doPominiecia = t.id.ToString();
                t = new cTypDok("ZAM");
                doPominiecia = doPominiecia + "," + t.id.ToString();
                t = new cTypDok("PRR");
                doPominiecia = doPominiecia + "," + t.id.ToString();
                t = new cTypDok("PFW");
                doPominiecia = doPominiecia + "," + t.id.ToString();
                if (cbTypyDokomentow.SelectedValue.ToString() == "ks")
                {
                    filtr = "typ not in (" + doPominiecia + ") and";
                }

                if (cbTypyDokomentow.SelectedValue.ToString() == "bez")
                {
                    filtr = "typ  in (" + doPominiecia + ") and";
                }
            }
            else
            {
                // Any other value is treated as a type code. A resulting id of 0 or less adds no
                // clause.
                t = new cTypDok(cbTypyDokomentow.SelectedValue.ToString());
                    var typ = t.id;
                if (typ > 0)
                {
                    filtr = "typ in (" + typ.ToString() + ") and";
                }
            }
        }

            var filtr2 = "";
            if (cbNieRozliczone.Checked)
            {
                filtr2 = " pozostalo <>0 and ";
            }

            // Doubles single quotes so the search text stays inside the RowFilter string literals.
            // For example, O'Neil becomes O''Neil.
            string szukaj = lblSzukaj.Text.Replace("'", "''");

            // Any exception from the filter expression or from summing is swallowed here, and
            // timer1 is still started afterwards.
            try
        {
                // The search text is matched as a substring against six columns, which are joined
                // by or.
                ds_dane.DefaultView.RowFilter = filtr  + filtr2 +" (nip like '%" + szukaj + "%' or pesel like '%" + szukaj + "%' or nazwa like '%" + szukaj + "%' or kontrahent like '%" + szukaj + "%' or indeks like '%" + szukaj + "%'  or opisksef like '%" + szukaj + "%' )";
            // Totals are shown only when TabelkaRazemSprzedaz is set. In LAN mode, a non-admin
            // also needs bit 16 of p_SPRZEDAZ. Otherwise the totals grid and panel are hidden and
            // the grid takes the splitter height minus 44 scaled units.
            if (mDanePodstawowe.TabelkaRazemSprzedaz)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_SPRZEDAZ & 16) == 16)
                    {
                        Sumowanie();
                    }
                    else
                    {
                        gridRazem.Visible = false;
                        panelSumowania.Visible = false;
                        Grid.Height = spliter.Height - (int)(44f * mDanePodstawowe.CalculateScaleFactor(this));
                    }
                }
                else
                {
                    Sumowanie();
                }
            }
            else
            {
                gridRazem.Visible = false;
                panelSumowania.Visible = false;
                    Grid.Height = spliter.Height - (int)(44f * mDanePodstawowe.CalculateScaleFactor(this));
            }
        }
        catch
        {
            }

            // The timer is restarted. Each call to Szukaj resets that timer.
        timer1.Start();
    }

    /// <summary>
    /// Sums every row the grid currently holds. Overall totals use netto_r, vat_r, brutto_r and
    /// colPozostalo. Per-currency totals use colNetto, colBrutto, colPozostalo and also vat_r.
    /// </summary>
    private void Sumowanie()
    {
        decimal razemNetto = 0;
        decimal razemBrutto = 0;
        decimal razemVat = 0;
        decimal razemPozostalo = 0;
        decimal razemNetto_PLN = 0;
        decimal razemVAT_PLN = 0;
        decimal razemBrutto_PLN = 0;
        decimal razemPozostalo_PLN = 0;
        // Reads the currency dictionary. Each entry whose nazwa is not "PLN" gets one slot, at the
        // same index in the five lists, holding its kod and zeroed sums.
        var walory = new cSlownik(cSlownikPola.TYP_WALUTA);


        int ileWalut = 0;
        var tNazwaSlownika = new List<string>();
        var tRazemNetto = new List<decimal>();
        var tRazemVAT = new List<decimal>();
        var tRazemBrutto = new List<decimal>();
        var tRaemPozostalo = new List<decimal>();
        // A failure while reading the dictionary keeps only the slots gathered so far. Rows in the
        // missing currencies then count only toward the overall total.
        try
        {
            walory.Odswiez();
            walory.pierwszyRekord();
            ileWalut = 0;
            // Walks the dictionary from pierwszyRekord with nastepnyRekord until czyPoczatek
            // returns true.
            while (!walory.czyPoczatek())
            {
                if (walory.nazwa != "PLN")
                {
                    tNazwaSlownika.Add(walory.kod);
                    tRazemNetto.Add(0);
                    tRaemPozostalo.Add(0);
                    tRazemVAT.Add(0);
                    tRazemBrutto.Add(0);
                    ileWalut++;
                }

                walory.nastepnyRekord();
            }
        }

        catch
        {
        }

        // The lists are copied to arrays so the row loop can add to a slot by index.
        string[] sNazwaSlownika = tNazwaSlownika.ToArray();
        var arrRazemNetto = tRazemNetto.ToArray();
        var arrRazemVAT = tRazemVAT.ToArray();
        var arrRazemBrutto = tRazemBrutto.ToArray();
        var arrRaemPozostalo = tRaemPozostalo.ToArray();
        for (int t = 0; t < Grid.Rows.Count; t++)
        {

            razemNetto += Convert.ToDecimal(Grid.Rows[t].Cells["netto_r"].Value);
            razemBrutto += Convert.ToDecimal(Grid.Rows[t].Cells["brutto_r"].Value);
            razemVat += Convert.ToDecimal(Grid.Rows[t].Cells["vat_r"].Value);
            razemPozostalo += Convert.ToDecimal(Grid.Rows[t].Cells["colPozostalo"].Value);

            // Rows whose colWaluta is exactly "PLN" go to the PLN totals. Any other code is
            // matched against the dictionary slots.
            if (Grid.Rows[t].Cells["colWaluta"].Value.ToString() == "PLN")
            {
                razemNetto_PLN += Convert.ToDecimal(Grid.Rows[t].Cells["colNetto"].Value);
                razemVAT_PLN += Convert.ToDecimal(Grid.Rows[t].Cells["vat_r"].Value);
                razemBrutto_PLN += Convert.ToDecimal(Grid.Rows[t].Cells["colBrutto"].Value);
                razemPozostalo_PLN += Convert.ToDecimal(Grid.Rows[t].Cells["colPozostalo"].Value);
            }
            else
            {
                // A currency code that matches no slot adds to no per-currency sum.
                for (int wd = 0; wd < ileWalut; wd++)
                {
                    if (sNazwaSlownika[wd] == Grid.Rows[t].Cells["colWaluta"].Value.ToString())
                    {
                        arrRazemNetto[wd] += Convert.ToDecimal(Grid.Rows[t].Cells["colNetto"].Value);
                        arrRazemVAT[wd] += Convert.ToDecimal(Grid.Rows[t].Cells["vat_r"].Value);
                        arrRazemBrutto[wd] += Convert.ToDecimal(Grid.Rows[t].Cells["colBrutto"].Value);
                        arrRaemPozostalo[wd] += Convert.ToDecimal(Grid.Rows[t].Cells["colPozostalo"].Value);

                    }

                }
            }
        }
        // The columns have no declared type, so they hold strings. All values go in already
        // formatted with N2 in the current culture.
        tTabela = new DataTable("Customers");
        // Declare DataColumn and DataRow variables.
        var column = new DataColumn("razem");
        var column2 = new DataColumn("netto");
        var column3 = new DataColumn("vat");
        var column4 = new DataColumn("brutto");
        var column5 = new DataColumn("dozaplaty");
        tTabela.Columns.Add(column);
        tTabela.Columns.Add(column2);
        tTabela.Columns.Add(column3);
        tTabela.Columns.Add(column4);
        tTabela.Columns.Add(column5);
        DataRow row;
        row = tTabela.NewRow();

        row["razem"] = "Razem";
        row["netto"] = razemNetto.ToString("N2");
        row["vat"] = razemVat.ToString("N2");
        row["brutto"] = razemBrutto.ToString("N2");
        row["dozaplaty"] = razemPozostalo.ToString("N2");
        int IleWierszy = 0;
        tTabela.Rows.Add(row);
        // Breakdown rows are added only when the overall net differs from the PLN net. With only
        // PLN rows whose netto_r equals colNetto, the table has just the "Razem" row. With PLN net
        // 100 and EUR net 50, it gets Razem, then PLN 100.00, then EUR 50.00.
        if (razemNetto != razemNetto_PLN)
        {
            row = tTabela.NewRow();
            row["razem"] = "PLN";
            row["netto"] = razemNetto_PLN.ToString("N2");
            row["vat"] = razemVAT_PLN.ToString("N2");
            row["brutto"] = razemBrutto_PLN.ToString("N2");
            row["dozaplaty"] = razemPozostalo_PLN.ToString("N2");
            // IleWierszy counts the rows added after "Razem": one for PLN plus one for each listed
            // currency.
            IleWierszy++;
            tTabela.Rows.Add(row);

            for (int wd = 0; wd < ileWalut; wd++)
            {
                // A currency whose net sum is 0 gets no row, even if its other sums are not 0.
                if (arrRazemNetto[wd] != 0)
                {
                    row = tTabela.NewRow();
                    row["razem"] = sNazwaSlownika[wd];
                    row["netto"] = arrRazemNetto[wd].ToString("N2");
                    row["vat"] = arrRazemVAT[wd].ToString("N2");
                    row["brutto"] = arrRazemBrutto[wd].ToString("N2");
                    row["dozaplaty"] = arrRaemPozostalo[wd].ToString("N2");
                    tTabela.Rows.Add(row);
                    IleWierszy++;
                }
            }

        }

        gridRazem.Visible = true;
        panelSumowania.Visible = true;
        gridRazem.DataSource = tTabela;
        gridRazem.EnableHeadersVisualStyles = false;
        gridRazem.ColumnHeadersDefaultCellStyle.BackColor =
            System.Drawing.SystemColors.Control;
        // The extra height is capped at two rows. For example, PLN, EUR and USD give 3, which is
        // capped to 2, so the panel height is (44 + 2 × 23) × scale = 90 × scale.
        if (IleWierszy > 2)
        {
            IleWierszy = 2;
        }
        panelSumowania.Height =(int)((44 + IleWierszy * 23) * mDanePodstawowe.CalculateScaleFactor(this));
        // Anchors the panel to the bottom of the splitter, using the same height computed above.
        panelSumowania.Location = new Point(2, spliter.Height - (int)((44 + IleWierszy * 23) * mDanePodstawowe.CalculateScaleFactor(this)));
        // The grid gives up 88 scaled units plus 23 scaled units per counted row. The panel and
        // totals grid then take its width.
        Grid.Height = spliter.Height - (int)(88f * mDanePodstawowe.CalculateScaleFactor(this)) - (int)(IleWierszy * 23 * mDanePodstawowe.CalculateScaleFactor(this));
        panelSumowania.Width = Grid.Width;
        gridRazem.Width = Grid.Width;
    }

    /// <summary>
    /// Editing by double-click requires bit 4 of p_SPRZEDAZ when in LAN mode as a non-admin.
    /// Outside LAN mode, or for an admin, it always proceeds.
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
            if(mDanePodstawowe.LAN == 1 &&  mDanePodstawowe.p_ADMIN!=1)
            {
            if ((mDanePodstawowe.p_SPRZEDAZ & 4) == 4)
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
    /// Prints a copy of the selected document through wDokumentWPF.DrukujKopie.
    /// </summary>
    private void menuKopia_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
            var Wydruk = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok");
        Wydruk.DrukujKopie();
    }

    /// <summary>
    /// Prints a duplicate, then also shows the same printout in an MDI child window. The plain
    /// print action does not show one.
    /// </summary>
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
            var Wydruk = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok");
        Wydruk.DrukujDuplikat();

            new ZaldeVel.Class.WpfChildForm(Wydruk, "Wydruk", "dok") { MdiParent = mDanePodstawowe._MDI }.Show();
        }

    private void btKorekta_Click(object sender, EventArgs e)
    {
        KorektaC();
    }

    /// <summary>
    /// Opens a correction for the selected document. It refuses six document types, moves to the
    /// latest correction when the selected row is itself a correction, and then routes advance
    /// invoices to KorygujZAL(0) and everything else to fKorekta.
    /// </summary>
    private void KorektaC()
    {
        var dok = new cDok();
        if (Grid.Rows.Count < 1)
        {
            return;
        }
            int dokID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        if (dokID == 0)
        {
            return;
        }

        dok.CzyJestDokumentPoId(dokID);
        // Each of these six type codes gets the same warning and stops the correction.
        if (dok.typ == JakiTyp("FPV")) {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
        if (dok.typ == JakiTyp("OFE")) {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
        if (dok.typ == JakiTyp("OFW")) {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
        if (dok.typ == JakiTyp("PFW")) {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
        if (dok.typ == JakiTyp("PRR")) {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
        if (dok.typ == JakiTyp("ZAM")) {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }

        // When the selected document is itself a correction, dokID becomes the result of
        // OstatniDokKorygowany. The document is then reloaded, so the checks below use that
        // document.
        if (dok.korekta != 0)
        {
            dokID = dok.OstatniDokKorygowany(dokID);
        }
            dok.CzyJestDokumentPoId(dokID);
        try
        {


            // ZAL and KZAL are tested after the reload, so they use the resolved document's type.
            if (dok.typ == JakiTyp("ZAL") || dok.typ == JakiTyp("KZAL"))
            {
                KorygujZAL(0);
                return;
            }
                // Unlike EdytujC, this path sets Wywolanie and Wywolanie_dok twice on a new form.
                // That is harmless, because both values are set again right after.
                if (korekta.IsDisposed)
            {
                korekta = null;
                korekta = new fKorekta();
                korekta.Wywolanie = 0;
                korekta.Wywolanie_dok = this;
            }
            korekta.Wywolanie = 0;
            korekta.Wywolanie_dok = this;
            korekta.MdiParent = mDanePodstawowe._MDI;
            if (korekta.ID == 0)
            {
                korekta.ID = dokID;
            }

            korekta.Show();

            // Odpalk(true) is used when the resolved document already has a correction. Otherwise
            // the plain call is used.
            if ((dok.skorygowany != 0))
            {
                korekta.Odpalk(true);
            }
            else
            {
                korekta.Odpalk();
            }
            korekta.Focus();
        }
        catch
        {
            // Fallback when using the existing form throws. It builds a new form with the resolved
            // dokID and repeats the same Odpalk choice.
            korekta = new fKorekta();
            korekta.MdiParent = mDanePodstawowe._MDI;
            korekta.Wywolanie = 0;
            korekta.Wywolanie_dok = this;
            korekta.ID = dokID;

            korekta.Show();
            if ((dok.skorygowany != 0))
            {
                korekta.Odpalk(true);
            }
            else
            {
                korekta.Odpalk();
            }
        }
    }
    
    /// <summary>
    /// Loads each toolbar button's image from cFunkcje.Icona by its key.
    /// </summary>
    private void IkonyNaPrzyciskach()
    {
        btDodaj.Image =  cFunkcje.Icona("icon_dodaj");
        btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        btUsun.Image = cFunkcje.Icona("icon_usun");
        btKorekta.Image = cFunkcje.Icona("icon_korekta");
        btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
            btWyslijDoKsef.Image = cFunkcje.Icona("icon_ksef");
    }
}
}
