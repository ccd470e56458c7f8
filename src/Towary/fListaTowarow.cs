/*
 * Shows the goods and services list and lets the user add, edit, delete or pick an item. NoweDane
 * loads rows from the towar table (left-joined to slownik for the VAT code) into ds_dane, and
 * Szukaj narrows them with a RowFilter on that table's DefaultView. timer1 reloads the list when a
 * newer aktualizacja appears in the database. The add, edit and delete actions open fTowar or
 * cTowary and reload afterwards. Load restores the form position and column widths, and FormClosed
 * saves them under the nazwaFormy key.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Lista towarów i usług. Z menu głównego jest oknem MDI; z dokumentów, CMR i innych okien
    /// działa jako wybór (Uzyj = true), a wybrany id czyta się z mId_ po zamknięciu (0 = nic).
    /// </summary>
    internal partial class fListaTowarow : Form
    {
        /// <summary>
        /// Prefix for the stored form position and for the "LT_columns" parameter that holds column
        /// widths.
        /// </summary>
        private static string nazwaFormy = "LT";
        private fTowar mTowar;
        private DataTable ds_dane;
        private DateTime aktualnyCzas;
        /// <summary>
        /// Chosen id read by the caller after Close. It is reset to 0 whenever the form becomes
        /// visible.
        /// </summary>
        private int m_Id = 0;
        private bool mUzyj = false;
        private bool mZakupy = false;
        // Indeks cennika kontrahenta "0".."3"; "-1" lub "" to cennik domyślny (cena A).
        private string mDomyslnyCennik = "-1";

        #region "Właściwości"

        public bool Uzyj
        {
            get { return mUzyj; }
            // Picker mode swaps btUzyj and btWydruki. F12 checks btWydruki.Visible, so the reports
            // shortcut does nothing while picking.
            set
            {
                mUzyj = value;
                btUzyj.Visible = value;
                btWydruki.Visible = !value;
            }
        }

        public int mId_
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Wybór do dokumentu zakupu: kolumna ceny pokazuje ostatnią cenę zakupu.
        /// </summary>
        public bool Zakupy
        {
            get { return mZakupy; }
            set
            {
                // The list reloads only when the value really changes and data is already loaded.
                // Before the first load, NoweDane in Load picks the value up.
                bool zmiana = mZakupy != value;
                mZakupy = value;
                if (zmiana && ds_dane != null)
                    NoweDane();
            }
        }

        public string DomyslnyCennik
        {
            get { return mDomyslnyCennik; }
            set
            {
                // zmiana compares against the raw value, so assigning null while the field holds
                // "-1" still counts as a change, even though "-1" is stored.
                bool zmiana = mDomyslnyCennik != value;
                mDomyslnyCennik = value ?? "-1";
                if (zmiana && ds_dane != null)
                    NoweDane();
            }
        }

        /// <summary>
        /// Id towarów widocznych na liście, każdy poprzedzony przecinkiem (",5,8"), albo "" gdy
        /// lista jest pusta; wywołujący dopisuje wynik do "-1" w SQL IN.
        /// </summary>
        public string ListaId()
        {
            System.Text.StringBuilder lista = new System.Text.StringBuilder();
            if (ds_dane != null)
            {
                // Only rows that pass the current search filter are included, because the loop
                // walks the DefaultView and not the table.
                foreach (DataRowView wiersz in ds_dane.DefaultView)
                {
                    lista.Append(",").Append(Convert.ToInt32(wiersz["id"]));
                }
            }
            return lista.ToString();
        }

        #endregion

        #region "Dodawanie, edycja, usuwanie, wybór"

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        private void DodajC()
        {
            // If the dialog was not saved, nothing changes. Otherwise the list reloads and the
            // cursor moves to the new item, unless picker mode returns it at once.
            mTowar = new fTowar();
            mTowar.ShowDialog(this);
            if (!mTowar.Zapisane)
                return;
            // W trybie wyboru nowo zapisany towar od razu wraca do wywołującego.
            if (Uzyj && mTowar.ID > 0)
            {
                mId_ = mTowar.ID;
                Close();
                return;
            }
            NoweDane();
            UstawNaWiersz(mTowar.ID);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        private void EdytujC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            // A modal fTowar opens on the selected id, and the list reloads only if the user
            // saved.
            mTowar = new fTowar();
            mTowar.ID = id;
            mTowar.ShowDialog(this);
            if (mTowar.Zapisane)
                NoweDane();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        private void UsunC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            // The name cell is read with ?. so a null name still produces a question. Only a Yes
            // answer deletes.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć towar " + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "?") != DialogResult.Yes)
                return;
            cTowary towar = new cTowary();
            // Usun reports success, and the list reloads only then.
            if (towar.Usun(id))
                NoweDane();
        }

        private void btUzyj_Click(object sender, EventArgs e)
        {
            UzyjC();
        }

        private void UzyjC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            // mId_ is set before Close so the caller can read the choice after ShowDialog returns.
            mId_ = id;
            Close();
        }

        private int WybraneId()
        {
            // CurrentRow can be null even when rows exist. Both cases return 0, which every caller
            // treats as nothing selected.
            if (Grid.Rows.Count < 1 || Grid.CurrentRow == null)
                return 0;
            return Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        private void UstawNaWiersz(int id)
        {
            if (id <= 0)
                return;
            // Linear scan. The first row whose colId matches becomes current through its colNazwa
            // cell. If the item is hidden by the filter, the selection stays where it was.
            foreach (DataGridViewRow wiersz in Grid.Rows)
            {
                if (Convert.ToInt32(wiersz.Cells["colId"].Value) == id)
                {
                    Grid.CurrentCell = wiersz.Cells["colNazwa"];
                    break;
                }
            }
        }

        #endregion

        #region "Dane"

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The selected id is captured before the table is replaced so UstawNaWiersz can
            // restore it after the reload.
            int id = WybraneId();

            // Kolumny cen wybiera cennik (cena, cena2..cena4); przy zakupie cena zakupu netto.
            string cena = "cena", cenab = "cenab";
            // Purchase mode shows cenazakupu in both price columns. Otherwise, for example,
            // mDomyslnyCennik "2" gives cena3 and cenab3, while "0", "-1" or "" keep cena and
            // cenab.
            if (mZakupy)
            {
                cena = "cenazakupu";
                cenab = "cenazakupu";
            }
            else if (mDomyslnyCennik == "1" || mDomyslnyCennik == "2" || mDomyslnyCennik == "3")
            {
                cena = "cena" + (Convert.ToInt32(mDomyslnyCennik) + 1);
                cenab = "cenab" + (Convert.ToInt32(mDomyslnyCennik) + 1);
            }

            // The note marker is built with MySQL if() or with Access-style IIf(), depending on
            // the database.
            string notatka = mDanePodstawowe.MySql == 1 ? "if(towar.notatka<>'','N','')" : "IIf([towar.notatka]<>'','N','')";
            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            // Only rows with status = 0 are loaded. The left join keeps items without a VAT entry,
            // whose vat then stays null.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select towar.id, towar.indeks as kod, towar.nazwa, " + notatka + " as czynotatka, towar.jm, towar." + cena + " as cenan, towar." + cenab + " as cenabr, slownik.kod as vat, towar.stan, towar.ean, towar.pkwiu from towar left join slownik on towar.vat = slownik.id where towar.status = 0 order by towar.nazwa");
            // An empty Image column is added for the note icon. Grid_CellFormatting supplies the
            // picture.
            ds_dane.Columns.Add("czynota", typeof(Image));

            Grid.DataSource = ds_dane;
            colCenaB.Visible = !mZakupy;
            colCena.HeaderText = mZakupy ? "Cena zakupu" : "Cena netto";
            // Szukaj reapplies the current search text to the new table.
            Szukaj();
            UstawNaWiersz(id);
            // With NullValue set to null, empty image cells draw nothing.
            colCzyNota.DefaultCellStyle.NullValue = null;
            Cursor.Current = Cursors.Default;
        }

        private void Szukaj()
        {
            if (ds_dane == null)
                return;
            // Brackets, * and % are wrapped in brackets so they match literally in LIKE, and
            // apostrophes are doubled. For example, 50% becomes 50[%].
            string tekst = System.Text.RegularExpressions.Regex.Replace(txtSzukaj.Text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
            ds_dane.DefaultView.RowFilter = "kod like '%" + tekst + "%' or nazwa like '%" + tekst + "%' or ean like '%" + tekst + "%'";
            timer1.Start();
        }

        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            colStan.Visible = mDanePodstawowe.PROPLUS == 1;
            colCzyNota.Visible = mDanePodstawowe.PRO > 0 && mDanePodstawowe.NotatkiNaLiscieTowary;

            // The stored text looks like colKod:120;colNazwa:300. A pair naming an unknown column
            // or holding a non-numeric width is skipped by the empty catch.
            string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (szerokosci != "")
            {
                foreach (string szer in szerokosci.Split(';'))
                {
                    string[] okno = szer.Split(':');
                    try { Grid.Columns[okno[0]].Width = Convert.ToInt32(okno[1]); } catch { }
                }
            }
        }

        /// <summary>
        /// Co 10 s (MySQL lub sieć) przeładowuje listę, gdy ktoś zmienił towar.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the check so that a slow query or reload cannot overlap the
            // next tick. It is restarted at the end.
            timer1.Stop();
            // Polling runs only on MySQL or LAN installs and not while archiving is in progress.
            if ((mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1) && !mDanePodstawowe.czyWykonywanaArchiwizacja)
            {
                DataTable dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from towar");
                try
                {
                    // The list reloads when the newest aktualizacja is later than the last load
                    // time. An empty table yields no date, so the conversion throws and the catch
                    // skips the reload.
                    if (dt.Rows.Count > 0 && aktualnyCzas < Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString()))
                        NoweDane();
                }
                catch { }
            }
            timer1.Start();
        }

        #endregion

        #region "Wydruki i notatki"

        private void btWydruki_Click(object sender, EventArgs e)
        {
            // The reports menu opens just below the button, shifted 20 px left.
            mnuWydruki.Show((Control)sender, new Point(-20, 42));
        }

        private static void PokazOkno(System.Windows.Window okno)
        {
            // Each WPF report is owned by the MDI window and gets keyboard interop so it receives
            // key input while modeless.
            new System.Windows.Interop.WindowInteropHelper(okno).Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(okno);
            okno.Show();
        }

        private void mnuCennik_Click(object sender, EventArgs e)
        {
            PokazOkno(new fwCennikWPF(this));
        }

        private void mnuStanIlosciowy_Click(object sender, EventArgs e)
        {
            PokazOkno(new fwStanIlosciowyWPF());
        }

        private void mnuObroty_Click(object sender, EventArgs e)
        {
            // The current search text is passed to the report.
            PokazOkno(new fwObrotyTowarowWPF(txtSzukaj.Text));
        }

        private void mnuSprzedazTowarow_Click(object sender, EventArgs e)
        {
            // The same window class serves sales with 0 and purchases with 1 in the next handler.
            PokazOkno(new fwSprzedazTowarowWPF(txtSzukaj.Text, 0));
        }

        private void mnuZakupTowarow_Click(object sender, EventArgs e)
        {
            PokazOkno(new fwSprzedazTowarowWPF(txtSzukaj.Text, 1));
        }

        private void mnuZyski_Click(object sender, EventArgs e)
        {
            PokazOkno(new fwZyskiTowarowWPF(txtSzukaj.Text));
        }

        private void mnuWykresObrotow_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            // A warning is shown when no item is selected, because the chart needs one id.
            if (id == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano towaru");
                return;
            }
            PokazOkno(new fwWykresObrotyTowaruWPF(id));
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            cTowary towar = new cTowary();
            // The item is loaded so that its current note and name fill the dialog.
            towar.CzyJestPoId(id);

            fNotatkaWPF nota = new fNotatkaWPF();
            new System.Windows.Interop.WindowInteropHelper(nota).Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(nota);
            nota.Notatka = towar.notatka;
            nota.Tytul = towar.nazwa;
            // The note is modal. It is saved only if the dialog reports Zapisane, and the reload
            // refreshes the N marker.
            nota.ShowDialog();
            if (nota.Zapisane)
            {
                towar.ZapiszNotatke(id, nota.Notatka);
                NoweDane();
            }
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu appears only for PRO == 1, a right click and a non-empty grid.
            if (mDanePodstawowe.PRO == 1 && e.Button == MouseButtons.Right && Grid.Rows.Count > 0)
                mnuKontekstowe.Show((Control)sender, new Point(e.X, e.Y));
            // Stop followed by Start restarts the interval, so clicking in the grid delays the
            // next poll.
            timer1.Stop();
            timer1.Start();
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The note icon is shown when the row's colCzyNotatka value is "N".
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota"
                && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value?.ToString() == "N")
            {
                e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
            }
            else if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.Value == DBNull.Value)
                e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws
        }

        #endregion

        #region "Obsługa formy"

        private void fListaTowarow_Load(object sender, EventArgs e)
        {
            // Restores the saved window position before the controls are set up.
            ObslugaFormy mListOb = new ObslugaFormy(this, nazwaFormy);
            mListOb.OdczytaniePozycjiListy();

            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btWydruki.Image = cFunkcje.Icona("icon_drukuj");
            btUzyj.Image = cFunkcje.Icona("icon_uzyj");
            btReload.BackgroundImage = cFunkcje.Icona("icon_small_reload");

            // Raporty według licencji, jak na liście kontrahentów.
            string proPlus = (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
            if (mDanePodstawowe.PRO == 0)
            {
                mnuObroty.Enabled = false;
                mnuSprzedazTowarow.Enabled = false;
            }
            if (mDanePodstawowe.PROPLUS == 0)
            {
                // Without PROPLUS these four report items are disabled and labelled.
                foreach (ToolStripMenuItem pozycja in new[] { mnuStanIlosciowy, mnuZakupTowarow, mnuZyski, mnuWykresObrotow })
                {
                    pozycja.Enabled = false;
                    pozycja.Text += proPlus;
                }
            }

            // Prawa użytkownika sieciowego (p_TOWARY): 2 dodawanie, 4 edycja, 8 usuwanie, 16 raporty.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btDodaj.Enabled = (mDanePodstawowe.p_TOWARY & 2) == 2;
                btEdycja.Enabled = (mDanePodstawowe.p_TOWARY & 4) == 4;
                btUsun.Enabled = (mDanePodstawowe.p_TOWARY & 8) == 8;
                btWydruki.Enabled = (mDanePodstawowe.p_TOWARY & 16) == 16;
            }

            // Data loads before StylTabeli so the stored widths apply to the bound columns.
            NoweDane();
            StylTabeli();
        }

        private void fListaTowarow_VisibleChanged(object sender, EventArgs e)
        {
            // Okno wyboru jest używane ponownie; każde otwarcie zaczyna bez wybranego towaru.
            if (Visible)
                m_Id = 0;
        }

        private void fListaTowarow_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            ObslugaFormy mListOb = new ObslugaFormy(this, nazwaFormy);
            mListOb.ZapisaniePozycjiListy();

            System.Collections.Generic.List<string> szerokosci = new System.Collections.Generic.List<string>();
            // Widths of these ten columns are saved as name:width pairs joined by semicolons, the
            // format StylTabeli parses.
            foreach (string kolumna in new[] { "colKod", "colNazwa", "colCzyNota", "colJm", "colCena", "colCenaB", "colVat", "colStan", "colEan", "colPkwiu" })
                szerokosci.Add(kolumna + ":" + Grid.Columns[kolumna].Width);
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", szerokosci.ToArray()), mDanePodstawowe.idUzytkownik);
            // The parameters are refreshed so the next opening reads the widths just written.
            mDanePodstawowe.mParametry.Odswiez();
        }

        private void fListaTowarow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Each shortcut checks its button's Enabled state, so keys follow the same LAN
                // rights as the buttons.
                case Keys.F2:
                    e.Handled = true;
                    if (btDodaj.Enabled) DodajC();
                    break;
                case Keys.F3:
                    e.Handled = true;
                    if (Uzyj) UzyjC();
                    break;
                case Keys.F4:
                    e.Handled = true;
                    if (btEdycja.Enabled) EdytujC();
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (btUsun.Enabled) UsunC();
                    break;
                case Keys.F12:
                    e.Handled = true;
                    if (btWydruki.Visible && btWydruki.Enabled) btWydruki_Click(btWydruki, e);
                    break;
                case Keys.Enter:
                    // Enter is handled only in picker mode with the grid focused, so Enter in the
                    // search box passes through.
                    if (Uzyj && Grid.Focused)
                    {
                        e.Handled = true;
                        UzyjC();
                    }
                    break;
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click picks the item in picker mode. Otherwise it edits, but only if editing
            // is allowed.
            if (Uzyj)
                UzyjC();
            else if (btEdycja.Enabled)
                EdytujC();
        }

        private void txtSzukaj_TextChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void txtSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus from the search box into the grid.
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        #endregion
    }
}
