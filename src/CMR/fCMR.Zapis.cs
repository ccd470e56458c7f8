/*
 * Turns the form's fields and goods grid into a stored consignment note and handles the form's
 * side actions. Saving reads every box into a cCMR and writes it with its lines inside one
 * database transaction. A new note is then linked to its source and previewed or printed, and the
 * calling list is asked to refresh. The grid's rows live in ds_dane, which both the save loop and
 * the delete button work on. Party pickers copy a contractor's or the company's address into one
 * of four address blocks, and all the KeyPress handlers route Enter to the next field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Saving and deleting of the consignment note, the pickers for the parties and the Enter-key
    /// navigation wired in the designer part.
    /// </summary>
    internal partial class fCMR
    {
        /// <summary>
        /// Disabling the button first keeps a second click from starting another save while this
        /// one runs. It is re-enabled only on failure, because a successful save closes the form
        /// with Zapisane set.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                btZapisz.Enabled = false;
                Zapisz();
                Zapisane = true;
                Close();
            }
            catch (Exception Ex)
            {
                // Any exception from Zapisz lands here, including a bad number or date in the text
                // boxes, after Zapisz has already rolled the transaction back. The form stays open
                // with the user's entries so they can be corrected.
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można zapisać dokumentu. " + Ex.Message);
                btZapisz.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the header and its goods lines in one transaction. On an edit the stored lines are
        /// replaced by the grid's lines. A new note is linked to the CMR or document it was made
        /// from, then shown in the print preview (or printed when previews are off).
        /// </summary>
        private void Zapisz()
        {
            // The transaction begins before any field is converted, so a conversion error in the
            // block below still reaches the catch that rolls back.
            mDanePodstawowe.mDB.RozpocznijTransakcje();
            try
            {
                cCMR cmr = new cCMR();
                cmr.typ = Typ;
                cmr.nazwa = txtNrDok.Text;
                // Only a new note takes its number from txtNr; an edited note keeps the number it
                // already has.
                if (ID == 0)
                {
                    cmr.nr = Convert.ToInt32(txtNr.Text);
                }
                // Convert.ToDateTime throws on text that is not a date, which aborts the whole
                // save.
                cmr.wyst_21 = Convert.ToDateTime(TxtWyst_21.Text);
                cmr.miejsce_21 = txtMiejscowosc.Text;
                cmr.nazwa_1 = TxtNazwa_1.Text;
                cmr.ulica_1 = TxtUlica_1.Text;
                cmr.kod_1 = TxtKod_1.Text;
                cmr.miasto_1 = TxtMiasto_1.Text;
                cmr.kraj_1 = TxtKraj_1.Text;
                cmr.nazwa_2 = TxtNazwa_2.Text;
                cmr.ulica_2 = TxtUlica_2.Text;
                cmr.kod_2 = TxtKod_2.Text;
                cmr.miasto_2 = TxtMiasto_2.Text;
                cmr.kraj_2 = TxtKraj_2.Text;
                cmr.miejscowosc_3 = TxtMiejscowosc_3.Text;
                cmr.kraj_3 = txtKraj_3.Text;
                cmr.miejscowosc_4 = txtMiejscowosc_4.Text;
                cmr.kraj_4 = txtKraj_4.Text;
                cmr.data_4 = Convert.ToDateTime(txtData_4.Text);
                cmr.dokumenty_5 = txtDokumenty_5.Text;
                cmr.klasa = txtKlasa.Text;
                cmr.liczba = txtLiczba.Text;
                cmr.litera = txtLitera.Text;
                cmr.adr = txtAdr.Text;
                cmr.instrukcja_13 = txtInstrukcja_13.Text;
                cmr.postanowienia_14 = txtPostanowienia_14.Text;
                // The paid/not-paid choice of box 14 is stored as 1 or 0.
                cmr.zaplacone_14 = rbZaplacone_14.Checked ? 1 : 0;
                cmr.zaplata_15 = txtZaplata_15.Text;
                cmr.nazwa_16 = txtNazwa_16.Text;
                cmr.ulica_16 = txtUlica_16.Text;
                cmr.kod_16 = txtKod_16.Text;
                cmr.miasto_16 = txtMiasto_16.Text;
                cmr.kraj_16 = txtKraj_16.Text;
                cmr.nrRej_16 = txtNrrej_16.Text;
                cmr.nazwa_17 = txtNazwa_17.Text;
                cmr.ulica_17 = txtUlica_17.Text;
                cmr.kod_17 = txtKod_17.Text;
                cmr.miasto_17 = txtMiasto_17.Text;
                cmr.kraj_17 = txtKraj_17.Text;
                cmr.nrRej_17 = txtNrrej_17.Text;
                cmr.uwagi_18 = txtUwagi_18.Text;
                cmr.specjalne_19 = txtSpecjalne_19.Text;
                cmr.przewozne_nad_20 = txtPrzewozne_nad_20.Text;
                cmr.bonifikaty_nad_20 = txtBonifikaty_nad_20.Text;
                cmr.saldo_nad_20 = txtSaldo_nad_20.Text;
                cmr.doplaty_nad_20 = txtDoplaty_nad_20.Text;
                cmr.koszty_nad_20 = txtKoszty_nad_20.Text;
                cmr.ubezpieczenie_nad_20 = txtUbezpieczenie_nad_20.Text;
                cmr.razem_nad_20 = txtRazem_nad_20.Text;
                cmr.waluta_nad_20 = txtWaluta_nad_20.Text;
                cmr.przewozne_odb_20 = txtPrzewozne_odb_20.Text;
                cmr.bonifikaty_odb_20 = txtBonifikaty_odb_20.Text;
                cmr.saldo_odb_20 = txtSaldo_odb_20.Text;
                cmr.doplaty_odb_20 = txtDoplaty_odb_20.Text;
                cmr.koszty_odb_20 = txtKoszty_odb_20.Text;
                cmr.ubezpieczenie_odb_20 = txtUbezpieczenie_odb_20.Text;
                cmr.razem_odb_20 = txtRazem_odb_20.Text;
                cmr.waluta_odb_20 = txtWaluta_odb_20.Text;
                cmr.notatka = mNotatka;

                // One cCMRPozycje object is reused for every line. All of its fields are
                // reassigned before each Dodaj, so nothing carries over from the previous row.
                cCMRPozycje pozycje = new cCMRPozycje();
                int idCmr;
                // A non-zero ID means the note is being edited. The header is overwritten and all
                // its stored lines are deleted, so the loop below writes the grid's current lines
                // as the complete set.
                if (ID != 0)
                {
                    cmr.Zapisz(ID);
                    pozycje.UsunWszystkiePozycjePoIdCMR(ID);
                    idCmr = ID;
                }
                else
                {
                    cmr.Dodaj();
                    // mId_insert stays 0 on an edit, and that later decides whether linking,
                    // number correction and the preview happen.
                    mId_insert = cmr.id_insert;
                    idCmr = mId_insert;
                }

                foreach (DataRow row in ds_dane.Rows)
                {
                    // Rows marked Deleted can still sit in the table until changes are accepted,
                    // and reading their columns would throw, so they are skipped.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    pozycje.cmr_id = idCmr;
                    pozycje.nazwa = row["nazwa"].ToString();
                    pozycje.ilosc = row["ilosc"].ToString();
                    pozycje.opakowanie = row["opakowanie"].ToString();
                    pozycje.rodzaj = row["rodzaj"].ToString();
                    pozycje.numer_stat = row["numer_stat"].ToString();
                    pozycje.waga = row["waga"].ToString();
                    pozycje.objetosc = row["objetosc"].ToString();
                    pozycje.Dodaj();
                }

                // Links are made only for a newly added note; an edited note keeps whatever links
                // it already has.
                if (mId_insert > 0)
                {
                    cPowiazanie powiazanie = new cPowiazanie();
                    if (IdCMR != 0)
                    {
                        //powiązanie CMR z CMR, na podstawie którego powstał
                        powiazanie.CMRzCMR(mId_insert, IdCMR);
                    }
                    if (IdDok != 0)
                    {
                        //powiązanie CMR z dokumentem, na podstawie którego powstał
                        powiazanie.CMRzDOK(mId_insert, IdDok);
                    }
                }

                // Header, lines and links are committed together; if any step above threw, none of
                // them is kept.
                mDanePodstawowe.mDB.ZatwierdzTransakcje();

                //numer powinien być kolejny, gdy w międzyczasie ktoś zapisał ten sam
                if (mId_insert != 0)
                {
                    // This runs after the commit, so the new note is already stored when its
                    // number is checked against the others.
                    cmr.PoprawNumerNaKolejnyJezeliJestTenSamNumer(mId_insert);
                }
            }
            catch (Exception)
            {
                // The catch rolls back and rethrows so that btZapisz_Click shows the message and
                // keeps the form open.
                mDanePodstawowe.mDB.AnulujTransakcje();
                throw;
            }

            // Printing errors are reported but not rethrown. The note is already committed, so the
            // save still counts as done and the form closes.
            if (mId_insert > 0)
            {
                try
                {
                    Podglad();
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. " + ex.Message);
                }
            }

            // The calling list may be absent (a CMR made from a WZ), so a failed refresh is ignored.
            try
            {
                // On an edit this passes the edited note's ID; otherwise it passes the newly
                // inserted ID.
                mWywolanie_dok.Odswiez(ID > 0 ? ID : mId_insert);
            }
            catch { }
        }

        private void Podglad()
        {
            // The preview is built from mId_insert, so it is only used for a newly added note.
            wCMRWPF podgladWPF = new wCMRWPF(mId_insert, "cmr");
            // With PodgladD false, the note is rendered as a preview and opened as an MDI child
            // window titled "Wydruk". With PodgladD true, it goes straight to the printer and no
            // window opens.
            if (!mDanePodstawowe.PodgladD)
            {
                podgladWPF.Drukuj(cWydrukTyp.TYP_PODGLAD);
                new WpfChildForm(podgladWPF, "Wydruk", "cmr") { MdiParent = mDanePodstawowe._MDI }.Show();
            }
            else
            {
                podgladWPF.Drukuj(cWydrukTyp.TYP_DRUKUJ);
            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        private void UsunC()
        {
            // Nothing happens on an empty grid or when no row is current.
            if (Grid.Rows.Count < 1 || Grid.CurrentRow == null)
                return;

            // The question defaults to No, so an accidental Enter keeps the line.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć tą pozycję z dokumentu?") == DialogResult.Yes)
            {
                ((DataRowView)Grid.CurrentRow.DataBoundItem).Row.Delete();
                // AcceptChanges drops the deleted row from ds_dane at once. Because Zapisz
                // rewrites all lines of the note from ds_dane, the removal is what gets saved.
                ds_dane.AcceptChanges();
                // With no lines left, the delete and change buttons are disabled because there is
                // no row to act on.
                btUsun.Enabled = ds_dane.Rows.Count > 0;
                btZmien.Enabled = ds_dane.Rows.Count > 0;
            }
        }

        private void btZmien_Click(object sender, EventArgs e)
        {
            ZmienKlik();
        }

        private void fCMR_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The window's position is stored first, then the grid layout.
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            obsluga.ZapiszPozycji();

            // This builds "name:width" pairs joined by ";". For example, columns nazwa at 200 and
            // ilosc at 60 give "nazwa:200;ilosc:60". Hidden columns are left out.
            string kolumny = "";
            foreach (DataGridViewColumn kolumna in Grid.Columns)
            {
                if (kolumna.Visible)
                {
                    kolumny += (kolumny == "" ? "" : ";") + kolumna.Name + ":" + kolumna.Width;
                }
            }
            // The layout is saved per user under the form name plus "_columns", and the parameters
            // are then reloaded so the stored values include the new layout.
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", kolumny, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// A number typed for a new note is formatted for the issue date; when a note with that
        /// name exists, the next free number is offered.
        /// </summary>
        private void txtNr_Leave(object sender, EventArgs e)
        {
            // Only a new note's number is reworked here; for an existing note the field is left as
            // it is.
            if (m_Id != 0)
                return;
            int nr;
            DateTime data;
            // Text that is not a whole number, or an issue date that does not parse, leaves both
            // fields unchanged.
            if (!int.TryParse(txtNr.Text, out nr) || !DateTime.TryParse(TxtWyst_21.Text, out data))
                return;
            // The numerator gets the document type and the issue date. Both txtNrDok and txtNr are
            // then overwritten with its result, so txtNr can differ from what was typed.
            cNumeracja Numerator = new cNumeracja(Typ, data);
            Numerator.GenerujNumerDokumentu(nr);
            txtNrDok.Text = Numerator.numerDokumentu;
            txtNr.Text = Numerator.Nr.ToString();
            // A non-zero id from CzyJestIdPoNumerze means that name is already taken.
            if (new cCMR().CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                Numerator = new cNumeracja(Typ, data);
                // GenerujNumerDokumentu is called with 0 in place of the typed number, and both
                // fields are overwritten again.
                Numerator.GenerujNumerDokumentu(0);
                txtNrDok.Text = Numerator.numerDokumentu;
                txtNr.Text = Numerator.Nr.ToString();
            }
        }

        private void txtData_4_Leave(object sender, EventArgs e)
        {
            DateTime data;
            // Any text that is not a date is replaced by today's date; for example, "abc" becomes
            // today in the short date format. A valid date is only reformatted.
            txtData_4.Text = (DateTime.TryParse(txtData_4.Text, out data) ? data : DateTime.Now.Date).ToShortDateString();
        }

        #region STRONY: NADAWCA, ODBIORCA, PRZEWOŹNICY

        /// <summary>
        /// Opens the contractor list as a picker; null when nothing was chosen.
        /// </summary>
        private cKontrahent WybierzKontrahenta()
        {
            fListKontrahentow frm = new fListKontrahentow();
            // Uzyj puts the list into choosing mode. After the modal dialog closes, mId_ holds the
            // chosen contractor's id, or 0 when nothing was chosen.
            frm.Uzyj = true;
            frm.ShowDialog(this);
            cKontrahent kontrahent = null;
            if (frm.mId_ != 0)
            {
                kontrahent = new cKontrahent { id = frm.mId_ };
                // CzyJest is called on an object that holds only the id, before any of its address
                // fields are read.
                kontrahent.CzyJest();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            frm.Dispose();
            return kontrahent;
        }

        private static void Wpisz(cKontrahent k, Control nazwa, Control ulica, Control kod, Control miasto, Control kraj)
        {
            // A cancelled picker passes null, which leaves the five fields untouched.
            if (k == null)
                return;
            nazwa.Text = k.nazwa;
            ulica.Text = k.ulicaPelna;
            kod.Text = k.KodPocztowy;
            miasto.Text = k.miejscowosc;
            kraj.Text = k.kraj;
        }

        private static void WpiszFirme(Control nazwa, Control ulica, Control kod, Control miasto, Control kraj)
        {
            // The company's data comes from a new cFirma, and the five target controls are
            // overwritten unconditionally.
            cFirma firma = new cFirma();
            nazwa.Text = firma.nazwa;
            ulica.Text = firma.ulicaPelna;
            kod.Text = firma.kodPocztowy;
            miasto.Text = firma.miejscowosc;
            kraj.Text = firma.kraj;
        }

        private void btNadawca_Click(object sender, EventArgs e)
        {
            Wpisz(WybierzKontrahenta(), TxtNazwa_1, TxtUlica_1, TxtKod_1, TxtMiasto_1, TxtKraj_1);
        }

        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            cKontrahent k = WybierzKontrahenta();
            Wpisz(k, TxtNazwa_2, TxtUlica_2, TxtKod_2, TxtMiasto_2, TxtKraj_2);
            if (k != null)
            {
                // Place of delivery (box 3) defaults to the consignee's town and country.
                TxtMiejscowosc_3.Text = k.miejscowosc;
                txtKraj_3.Text = k.kraj;
            }
        }

        private void btPrzewonik_Click(object sender, EventArgs e)
        {
            Wpisz(WybierzKontrahenta(), txtNazwa_16, txtUlica_16, txtKod_16, txtMiasto_16, txtKraj_16);
        }

        private void btPrzewonikkolejny_Click(object sender, EventArgs e)
        {
            Wpisz(WybierzKontrahenta(), txtNazwa_17, txtUlica_17, txtKod_17, txtMiasto_17, txtKraj_17);
        }

        private void btFirma_Click(object sender, EventArgs e)
        {
            WpiszFirme(TxtNazwa_1, TxtUlica_1, TxtKod_1, TxtMiasto_1, TxtKraj_1);
        }

        private void btFirma2_Click(object sender, EventArgs e)
        {
            WpiszFirme(TxtNazwa_2, TxtUlica_2, TxtKod_2, TxtMiasto_2, TxtKraj_2);
        }

        private void btFirma3_Click(object sender, EventArgs e)
        {
            WpiszFirme(txtNazwa_16, txtUlica_16, txtKod_16, txtMiasto_16, txtKraj_16);
        }

        private void btFirma4_Click(object sender, EventArgs e)
        {
            WpiszFirme(txtNazwa_17, txtUlica_17, txtKod_17, txtMiasto_17, txtKraj_17);
        }

        #endregion

        #region KLAWISZ ENTER

        /// <summary>
        /// Enter moves on to the next field instead of being typed.
        /// </summary>
        private static void NastepnePole(KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as the '\r' character.
            if (e.KeyChar == '\r')
            {
                // Marking the key as handled keeps the Enter out of the text box. SendKeys then
                // sends Tab, which moves focus to the next control in tab order.
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Every handler from here to the end only forwards to NastepnePole; the designer wiring
        /// decides which fields get Enter navigation.
        /// </summary>
        private void TxtKod_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtKod_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtKraj_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtKraj_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtMiasto_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtMiasto_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtMiejscowosc_3_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtNazwa_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtNazwa_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtUlica_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void TxtUlica_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtData_4_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtDokumenty_5_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKlasa_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKod_16_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKod_17_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKraj_16_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKraj_17_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKraj_3_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtKraj_4_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtMiasto_16_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtMiasto_17_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtMiejscowosc_4_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtNazwa_16_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtNazwa_17_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtNrrej_16_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtNrrej_17_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtPostanowienia_14_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtSpecjalne_19_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtUlica_16_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtUlica_17_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtUwagi_18_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtZaplata_15_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        private void txtMiejscowosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            NastepnePole(e);
        }

        #endregion
    }
}
