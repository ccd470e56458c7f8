/*
 * Builds the tooltips for the sales document list and handles its context-menu actions, a note
 * editor, fiscalization and a polling refresh. Most menu handlers follow the same path: read colId
 * from Grid.CurrentRow, load a cDok with CzyJestDokumentPoId, and compare its typ with JakiTyp
 * codes. When the type is allowed, they open an fDokument through OtwarcieOkna and then
 * OtwarcieOknaDokumentNaPodstawie or OtwarcieOknaFakturaNaPodstawie; otherwise they show a
 * warning. WPF windows are given the MDI form's handle as owner and keyboard interop before they
 * are shown. timer1 is shared state: the tick handler polls the database and calls Odswiez, and
 * other handlers stop and restart it around their work.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Forms.Integration;

namespace ZaldeVel.Sprzedaz;

internal partial class fListaDokumentow : Form
{
    /// <summary>
    /// The header row has RowIndex -1, and there each indicator column gets a fixed caption. Data
    /// rows get text looked up in the database for the correction, linked-document and note
    /// columns. The checks are independent blocks, so only the column name and the row index decide
    /// which text is set. Any other column keeps no tooltip text.
    /// </summary>
    private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
    {
        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzykorekta")
        {
            e.ToolTipText = "Korekta, fiskalizowany";
        }

        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzyDok")
        {
            e.ToolTipText = "Nr dokumentów na podstawie";
        }

        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzyDruk")
        {
            e.ToolTipText = "Data wydruku";
        }

        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzyEmail")
        {
            e.ToolTipText = "Data wysłania emailem";
        }

        if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzyNota")
        {
            e.ToolTipText = "Notatka";
        }

        if (e.RowIndex >= 0)
        {
            if (Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzykorekta")
            {
                // DBNull is tested before ToString, so empty database values skip the lookup.
                // Either colKorekta or colSkorygowany being non-empty is enough to query the
                // correction names for the row's colId.
                if ((Grid.Rows[e.RowIndex].Cells["colKorekta"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colKorekta"].Value.ToString() != "") || (Grid.Rows[e.RowIndex].Cells["colSkorygowany"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colSkorygowany"].Value.ToString() != ""))
                {
                    e.ToolTipText = nazwyKorekty(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
                }
            }
        }

        if (e.RowIndex >= 0)
        {
            if (Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzyDok")
            {
                // A lookup runs when coldataDok is non-empty or colIdZam is anything other than
                // "0". For example, a row with an empty coldataDok and colIdZam "17" still builds
                // the linked-document text.
                if ((Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "") || (Grid.Rows[e.RowIndex].Cells["colIdZam"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colIdZam"].Value.ToString() != "0"))
                {
                    e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
                }
            }
        }

        if (e.RowIndex >= 0)
        {
            // The note text is fetched only when colCzyNotatka reads "N"; any other value leaves
            // the cell without a tooltip.
            if (Grid.Columns[e.ColumnIndex].Name.ToString() == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
            {
                e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }
    }

    /// <summary>
    /// Four separate lookups feed one multi-line string. Each non-empty part is appended under its
    /// own heading, and a newline goes in front only when something already precedes it. Example:
    /// doki and dokiWyg are empty and dokiZam is "X", so the result is "Zamówienie: \nX" with no
    /// leading newline. When all four are empty, the result is an empty string.
    /// </summary>
    private string jakiDokumentyPowiazaneZDokumentem(int idDok)
    {
        string doki = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
        string dokiWyg = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);
        string dokiZam = cDok.pobierzNazwaZamowieniaDlaDokumentu(idDok);
        string dokiDla = cDok.pobierzDokumentyDlaZamowienia(idDok);
        string Opis = doki != "" ? "Wygenerował: \n" + doki : "";
        if (dokiWyg != "")
        {
            Opis = Opis + (Opis != "" ? "\n" : "") + "Utworzony z: \n" + dokiWyg;
        }

        if (dokiZam != "")
        {
            Opis = Opis + (Opis != "" ? "\n" : "") + "Zamówienie: \n" + dokiZam;
        }

        if (dokiDla != "")
        {
            Opis = Opis + (Opis != "" ? "\n" : "") + "Dokumenty do zamówienia: \n" + dokiDla;
        }

        return Opis;
    }

    private string nazwyKorekty(int id)
    {
        string Opis1 = cDok.pobierzNazwaDokumentuKorygowanego(id);
        string Opis2 = cDok.pobierzNazwaDokumentuSkorygowanego(id);
        // Example: Opis1 "A" and Opis2 "" give "Korekta \nA". With both filled, the result is
        // "Korekta \nA\nB". With only Opis2, the result is Opis2 unchanged, without the "Korekta"
        // heading.
        return (Opis1 != "" ? "Korekta \n" + Opis1 : "") + (Opis1 != "" && Opis2 != "" ? "\n" : "") + Opis2;
    }

    private string pobierzTrescNotatki(int idDok)
    {
        // Id 0 returns an empty string without a database lookup.
        if (idDok == 0)
        {
            return "";
        }

        cDok tdok = new cDok();
        tdok.CzyJestDokumentPoId(idDok);
        return tdok.notatka;
    }

    private void WystawFaktureKoncowa()
    {
        // The current row's id serves both as the document to open and as the order id (see
        // OtwarcieOknaFakturaNaPodstawieZamowienia). This needs Grid.CurrentRow to be set, because
        // there is no empty-grid check here.
        OtwarcieOknaFakturaNaPodstawieZamowienia(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
    }

    private void mnuFakturaKoncowa_Click(object sender, EventArgs e)
    {
        WystawFaktureKoncowa();
    }

    private void btReload_Click(object sender, EventArgs e)
    {
        Odswiez();
    }

    private void mnuZestawienieParagonow_Click(object sender, EventArgs e)
    {
        // WindowInteropHelper makes the MDI form the owner of this WPF window, so it stays above
        // the main form. EnableModelessKeyboardInterop lets keyboard input reach a modeless WPF
        // window opened from WinForms. The same pattern appears in each WPF launcher below.
        fwSprzedazParagonowWPF okno = new fwSprzedazParagonowWPF(0);
        var helper = new WindowInteropHelper(okno);
        helper.Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(okno);
        okno.Show();
    }

    private void mnuRejestParagonow_Click(object sender, EventArgs e)
    {
        fwRejestSprzedazyParagonowWPF okno = new fwRejestSprzedazyParagonowWPF();
        var helper = new WindowInteropHelper(okno);
        helper.Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(okno);
        okno.Show();
    }

    private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
    {
        PodgladDokument();
    }

    /// <summary>
    /// There are three guards: an empty grid, id 0 and a short name other than "ZAM". Each shows a
    /// warning and stops. Only an order whose loaded zaplacony flag is false gets the
    /// advance-invoice dialog; a paid order gets a warning instead.
    /// </summary>
    private void WystawFaktureZaliczkowa()
    {
        if (Grid.Rows.Count < 1)
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę zaliczkową.");
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę zaliczkową.");
            return;
        }

        if (Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString() == "ZAM")
        {
            cDok tdok = new cDok();
            tdok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (!tdok.zaplacony)
            {
                // ShowDialog blocks, so Odswiez runs only after fZaliczka closes and the list then
                // shows any document it created. DOKzDOKZ receives the order id as a string.
                new fZaliczka(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)){DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString()}.ShowDialog();
                Odswiez();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury zaliczkowej. Zamówienie jest już w całości rozliczone.");
            }
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury zaliczkowej. Wybierz dokument Zamówienie, do którego można wystawić fakturę zaliczkową. Więcej informacji w pomocy");
        }
    }

    private void mnuFakturaZaliczkowa_Click(object sender, EventArgs e)
    {
        WystawFaktureZaliczkowa();
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        // The timer is stopped for the whole tick, so a slow query or refresh cannot overlap with
        // the next tick. It is restarted at the end on every path, including when nothing is
        // checked.
        timer1.Stop();
        // Polling runs only in MySql or LAN mode and never while archiving is in progress. It
        // compares the newest aktualizacja of sales-type documents with aktualnyCzas and reloads
        // the list when the database holds a later time.
        if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
        {
            if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
            {
                DataTable zapyt;

                zapyt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from  dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")");

                try
                {
                    if (zapyt.Rows.Count > 0)
                    {
                        // The value goes through ToString before Convert.ToDateTime. A NULL
                        // maximum, as when no rows of these types exist, becomes an empty string
                        // that throws. The catch swallows it, so no refresh happens.
                        DateTime data = Convert.ToDateTime(zapyt.Rows[0].ItemArray[0].ToString());
                        if (aktualnyCzas < data)
                        {
                            Odswiez();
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

    private void Grid_Scroll(object sender, ScrollEventArgs e)
    {
        // Restarting the timer pushes the next poll a full interval away, so a reload does not hit
        // the grid while the user is scrolling.
        timer1.Stop();
        timer1.Start();
    }

    private void fListaDokumentow_Activated(object sender, EventArgs e)
    {
        // Putting focus on the grid when the form becomes active lets arrow keys and shortcuts act
        // on rows at once.
        Grid.Focus();
    }

    private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Down)
        {
            // Handled keeps the search box from processing Down itself, so the key only moves
            // focus into the grid.
            e.Handled = true;
            Grid.Focus();
        }
    }

    /// <summary>
    /// The ids of the selected rows are joined into a comma list such as "12,15". A count of
    /// distinct clients for those documents must not exceed 1. The payment reminder window then
    /// opens modeless with second argument 0; mnuWezwanie_Click differs only by passing 1.
    /// </summary>
    private void mnuPonaglenie_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        int i = 0;
        string Num = "";

        try
        {
            // The loop bound comes from ds_dane.Rows.Count while the rows are read from Grid. Any
            // exception ends collection silently, and the ids gathered so far are kept.
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                if (Grid.Rows[i].Selected)
                {
                    Num = Num + (Num == "" ? "" : ",") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                }
            }
        }
        catch
        {
        }

        if (Num != "")
        {
            IZestawRekordowService zapytania = new ZestawRekordowService("SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" + Num + "))) ;");
            zapytania.pierwszyRekord();
            try
            {
                // A count of 0 or 1 proceeds. Above 1, the warning is shown and no window opens.
                // Exceptions from the query result or the window are swallowed without a message.
                if (zapytania.wartoscCalkowita("ile") > 1)
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta");
                    return;
                }

                fWezwanieDoZaplatyWPF okno = new fWezwanieDoZaplatyWPF(Num, 0);
                var helper = new WindowInteropHelper(okno);
                helper.Owner = mDanePodstawowe._MDI.Handle;
                ElementHost.EnableModelessKeyboardInterop(okno);
                okno.Show();

            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// This is the same selection and single-client check as mnuPonaglenie_Click. Only the second
    /// constructor argument differs, 1 instead of 0.
    /// </summary>
    private void mnuWezwanie_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        int i = 0;
        string Num = "";

        try
        {
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                if (Grid.Rows[i].Selected)
                {
                    Num = Num + (Num == "" ? "" : ",") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                }
            }
        }
        catch
        {
        }

        if (Num != "")
        {
            IZestawRekordowService zapytania = new ZestawRekordowService("SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" + Num + "))) ;");
            zapytania.pierwszyRekord();
            try
            {
                if (zapytania.wartoscCalkowita("ile") > 1)
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta");
                    return;
                }

                fWezwanieDoZaplatyWPF okno = new fWezwanieDoZaplatyWPF(Num, 1);
                var helper = new WindowInteropHelper(okno);
                helper.Owner = mDanePodstawowe._MDI.Handle;
                ElementHost.EnableModelessKeyboardInterop(okno);
                okno.Show();

            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// This uses the same selection and single-client check, but opens the interest note window
    /// with ShowDialog. The handler therefore blocks until that window closes.
    /// </summary>
    private void mnuNotaOdsetkowa_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        int i = 0;
        string Num = "";

        try
        {
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                if (Grid.Rows[i].Selected)
                {
                    Num = Num + (Num == "" ? "" : ",") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                }
            }
        }
        catch
        {
        }

        if (Num != "")
        {
            IZestawRekordowService zapytania = new ZestawRekordowService("SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" + Num + "))) ;");
            zapytania.pierwszyRekord();
            try
            {
                if (zapytania.wartoscCalkowita("ile") > 1)
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta");
                    return;
                }

                fNotaOdsetkowaWPF okno = new fNotaOdsetkowaWPF(Num, 0);
                var helper = new WindowInteropHelper(okno);
                helper.Owner = mDanePodstawowe._MDI.Handle;
                ElementHost.EnableModelessKeyboardInterop(okno);
                okno.ShowDialog();

            }
            catch
            {
            }
        }
    }

    private void WZnapodstawie()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // Only these eight source types may produce a "WZ" document; any other type shows the
        // warning.
        if (dok.typ == JakiTyp("FPV") || dok.typ == JakiTyp("OFE") || dok.typ == JakiTyp("FV") || dok.typ == JakiTyp("PAR") || dok.typ == JakiTyp("RUP") || dok.typ == JakiTyp("ZAM") || dok.typ == JakiTyp("WDT") || dok.typ == JakiTyp("FVW"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "WZ", false);
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
        }
    }

    private void mnuWZnapostawie_Click(object sender, EventArgs e)
    {
        WZnapodstawie();
    }

    /// <summary>
    /// The note editor opens modally, prefilled with the document's notatka and with nazwa as its
    /// title. The note is written back only when the editor reports Zapisane, and the id is read
    /// again from the current row after the dialog closes.
    /// </summary>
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

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        fNotatkaWPF okno = new fNotatkaWPF();
        var helper = new WindowInteropHelper(okno);
        helper.Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(okno);
        okno.Notatka = dok.notatka;
        okno.Tytul = dok.nazwa;
        okno.ShowDialog();
        if (okno.Zapisane)
        {
            dok.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), okno.Notatka);
        }
    }

    private void mnuNotatka_Click(object sender, EventArgs e)
    {
        OtworzNotatke();
    }

    private void mnuProWalnapodstawie_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // Only the four currency-related types listed may produce a "PFW" document.
        if (dok.typ == JakiTyp("FVW") || dok.typ == JakiTyp("PFW") || dok.typ == JakiTyp("WDT") || dok.typ == JakiTyp("FVWOSS"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "PFW");
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową.");
        }
    }

    private void mnuFiskalizuj_Click(object sender, EventArgs e)
    {
        // The polling timer is stopped for the whole operation, so Odswiez cannot reload the grid
        // while wykonajFiskalizacje writes into the current row. Each early return restarts the
        // timer.
        timer1.Stop();
        if (Grid.Rows.Count < 1)
        {
            timer1.Start();
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            timer1.Start();
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // An "FV" document is sent only when the fiscal printer setting is on, nettoCzyBrutto is 1
        // and the user confirms. When nettoCzyBrutto is any other value, a warning asks for gross
        // prices instead.
        if (dok.typ == JakiTyp("FV") && mDanePodstawowe.CzyFaktDrukarkiFiskalnej)
        {
            if (dok.nettoCzyBrutto == 1)
            {
                if (cFunkcje.OknoWiadomosciPytanie("Wysłać do drukarki fiskalnej?") == System.Windows.Forms.DialogResult.Yes)
                {
                    wykonajFiskalizacje(dok.id);
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Aby wysłać na drukarkę fiskalną, Faktura musi być wystawiona w cenach brutto. Edytuj ją i zmień typ cen na brutto.");
            }
        }

        // A "PAR" document is sent without a confirmation prompt. Any type other than FV or PAR
        // does nothing.
        if (dok.typ == JakiTyp("PAR"))
        {
            wykonajFiskalizacje(dok.id);
        }

        timer1.Start();
    }

    private void wykonajFiskalizacje(int id)
    {
        cWykonajFiskalizacje fa = new cWykonajFiskalizacje();
        // Fiskalizuj is called with the document id and two zero decimals. A non-empty result is
        // written into the current row's nrfiskalny cell; an empty result leaves the cell
        // unchanged.
        string fabuf = fa.Fiskalizuj(id, 0M, 0M);
        if (fabuf != "")
        {
            Grid.Rows[Grid.CurrentRow.Index].Cells["nrfiskalny"].Value = fabuf;
        }
    }

    private void mnuRachunekwWalucienapostawie_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // Only a "RAW" source produces a "RAW" document.
        if (dok.typ == JakiTyp("RAW"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "RAW");
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową bez VAT.");
        }
    }

    /// <summary>
    /// This creates the document window as an MDI child, with Wywolanie set to 0 and a
    /// back-reference to this list form. ID is set only when id is greater than 0. The window is
    /// not shown here; callers set ID, Show it and call Odpal.
    /// </summary>
    private fDokument OtwarcieOkna(int id = 0, bool wywolanie = true)
    {
        fDokument okno = new fDokument();
        okno.MdiParent = mDanePodstawowe._MDI;
        okno.Wywolanie = 0;
        okno.Wywolanie_dok = this;
        if (id > 0)
        {
            okno.ID = id;
        }
        return okno;
    }

    private void OtwarcieOknaFaktura(int id = 0, string typDokumentu = "")
    {
        {
            fDokument okno;
            okno = OtwarcieOkna(0, true);
            // When a short type name is given, it is resolved through cTypDok to a numeric id
            // before the window starts. Show, Focus and Odpal run only after Typ and ID are set.
            if (typDokumentu != "") // wywolanie z typem
            {
                cTypDok ttyp = new cTypDok(typDokumentu);
                int typDok = 0;
                typDok = ttyp.id;
                okno.Typ = typDok;
            }
            if (id > 0)
            {
                okno.ID = id;
            }
            okno.Show();
            okno.Focus();
            okno.Odpal();
        }
    }

    private void OtwarcieOknaFakturaNaPodstawieZamowienia(int id)
    {
        // The same id is passed twice: as the window's ID and as the order id for the conversion.
        OtwarcieOknaFakturaNaPodstawie(id, id);
    }

    /// <summary>
    /// The window is loaded with id, shown and started with Odpal before any conversion. When
    /// ZwolnienieZVAT is set, idZamowinia goes to Dok_na_RAC; otherwise it goes to Dok_na_FV. With
    /// the default idZamowinia, 0 is passed.
    /// </summary>
    private void OtwarcieOknaFakturaNaPodstawie(int id, int idZamowinia = 0)
    {
        {
            fDokument okno;
            okno = OtwarcieOkna(0, true);
            okno.ID = id;
            okno.Show();
            okno.Odpal();
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                okno.Dok_na_RAC(idZamowinia); // po id wskazuje zamowienie
            }
            else
            {
                okno.Dok_na_FV(idZamowinia); // po id wskazuje zamowienie
            }
            okno.Focus();
            cDok dok = new cDok();
            // The type check reads the current grid row, not id. For the only caller, these are
            // the same document. An "FPV" source records DOKzDOKZ, and a "PAR" source asks for a
            // contractor.
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("FPV"))
            {
                okno.DOKzDOKZ = id.ToString();
            }

            if (dok.typ == JakiTyp("PAR"))
            {
                okno.WybierzKontrahenta();
            }
        }
    }

    /// <summary>
    /// The window is loaded with the source id, shown and started, and then converted to
    /// typDokumentu through Dok_na_Dok. Afterwards the source type decides the follow-up. A "PAR"
    /// source asks for a contractor. A source of type WZ, PFW or PRR, or a "WZ" target, records the
    /// source id in DOKzDOKZ. Every other pairing leaves DOKzDOKZ unset.
    /// </summary>
    private void OtwarcieOknaDokumentNaPodstawie(int id, string typDokumentu, bool wywolanie = true)
    {
        {
            fDokument okno;
            okno = OtwarcieOkna(0, true);
            okno.ID = id;
            okno.Show();
            okno.Odpal();
            okno.Dok_na_Dok(typDokumentu);
            okno.Focus();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            if (dok.typ == JakiTyp("PAR"))
            {
                okno.WybierzKontrahenta();
            }

            if (dok.typ == JakiTyp("WZ"))
            {
                okno.DOKzDOKZ = id.ToString();
            }

            if (typDokumentu == "WZ")
            {
                okno.DOKzDOKZ = id.ToString();
            }

            if (dok.typ == JakiTyp("PFW"))
            {
                okno.DOKzDOKZ = id.ToString();
            }

            if (dok.typ == JakiTyp("PRR"))
            {
                okno.DOKzDOKZ = id.ToString();
            }
        }
    }

    private void mnuProformaRachuneknapodstawie_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // RAC, PRR, PAR and ZAM sources are allowed to produce a "PRR" document.
        if (dok.typ == JakiTyp("RAC") || dok.typ == JakiTyp("PRR") || dok.typ == JakiTyp("PAR") || dok.typ == JakiTyp("ZAM"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "PRR");
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutowa bez VAT.");
        }
    }


    private void mnuWznapostawie2_Click(object sender, EventArgs e)
    {
        WZnapodstawie();
    }

    private void Ofertanapodstawie()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // Two groups of source types are accepted: the first group produces "OFE", and the
        // currency group below produces "OFW". Any other type shows a warning.
        if (dok.typ == JakiTyp("FPV") || dok.typ == JakiTyp("OFE") || dok.typ == JakiTyp("FV") || dok.typ == JakiTyp("PAR") || dok.typ == JakiTyp("RUP") || dok.typ == JakiTyp("ZAM"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "OFE");
        }
        else if (dok.typ == JakiTyp("FVW") || dok.typ == JakiTyp("PFW") || dok.typ == JakiTyp("WDT"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "OFW");
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
        }
    }

    private void mnuOfertanapodstawie_Click(object sender, EventArgs e)
    {
        Ofertanapodstawie();
    }

    private void mnuCMR_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
        // The CMR window is shown before DOK_na_CMR fills it from the selected document. Any
        // exception during creation or filling is swallowed without a message.
        try
        {
            global::ZaldeVel.CMR.fCMR okno = new global::ZaldeVel.CMR.fCMR();
            okno.MdiParent = mDanePodstawowe._MDI;
            okno.Show();

            okno.DOK_na_CMR(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            okno.Focus();

        }
        catch
        {
        }
    }

    private void mnuParagonNaPodstawie_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        // Eight source types may produce a "PAR" document, including PRR and RAC. The same warning
        // as in WZnapodstawie is shown for all others.
        if (dok.typ == JakiTyp("FPV") || dok.typ == JakiTyp("OFE") || dok.typ == JakiTyp("FV") || dok.typ == JakiTyp("PAR") || dok.typ == JakiTyp("RUP") || dok.typ == JakiTyp("ZAM") || dok.typ == JakiTyp("PRR") || dok.typ == JakiTyp("RAC"))
        {
            OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "PAR");
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
        }
    }

    private void mnuFaktKoncowa_Click(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę końcową.");
            return;
        }

        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę końcową.");
            return;
        }

        // The final invoice requires a "ZAM" short name in the row. The loaded order must also
        // have czyKoncowa 0 and korekta 0. Either flag being non-zero shows the same warning.
        if (Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString() == "ZAM")
        {
            cDok fk = new cDok();
            fk.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fk.czyKoncowa == 0)
            {
                if (fk.korekta == 0)
                {
                    WystawFaktureKoncowa();
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury końcową. Do Zamówienia została już wystawiona faktura końcowa.");
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury końcową. Do Zamówienia została już wystawiona faktura końcowa.");
            }
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury końcowej. Wybierz dokument Zamówienie, do którego można wystawić fakturę końcową. Więcej informacji w pomocy");
        }
    }

    private void mnuFaktZaliczkowa_Click(object sender, EventArgs e)
    {
        WystawFaktureZaliczkowa();
    }

    private void mnuRejestrOss_Click(object sender, EventArgs e)
    {
        // The OSS register opens as a modeless WPF window owned by the MDI form.
        fwRejestSprzedazyOssWPF okno = new fwRejestSprzedazyOssWPF();
        var helper = new WindowInteropHelper(okno);
        helper.Owner = mDanePodstawowe._MDI.Handle;
        ElementHost.EnableModelessKeyboardInterop(okno);
        okno.Show();
    }
}
