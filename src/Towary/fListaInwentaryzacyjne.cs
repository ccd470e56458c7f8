/*
 * Shows the stock-takes from the inwent table in a grid and lets the user add, edit or delete one,
 * print previews of it and edit its note. Each change that reports success calls NoweDane, which
 * reloads the whole table into ds_dane, reapplies the search filter and moves the cursor back to a
 * chosen id. WybraneId is the shared way to read the selected id, and its 0 result makes every
 * action return without doing anything. Load restores the list layout, applies network permissions
 * and then loads data; FormClosed saves the layout under the same key.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Lista inwentaryzacji (tabela inwent): dodawanie, edycja i usuwanie przez
    /// cInwentaryzacje/cInwentPoz oraz wydruki inwentaryzacji, spisu z natury i remanentu.
    /// </summary>
    internal partial class fListaInwentaryzacyjne : Form
    {
        /// <summary>
        /// Key under which ObslugaFormy both reads and saves this list's layout, so Load and
        /// FormClosed must use the same value.
        /// </summary>
        private static string nazwaFormy = "LInw";
        /// <summary>
        /// Table behind the grid; it stays null until the first NoweDane, which is why Szukaj
        /// checks it.
        /// </summary>
        private DataTable ds_dane;

        #region "Dodawanie, edycja, usuwanie"

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        private void DodajC()
        {
            fInwentaryzacja mInwentaryzacja = new fInwentaryzacja();
            mInwentaryzacja.ShowDialog(this);
            // Reloads only when the dialog reports a save, and takes the new record's id from the
            // dialog so the cursor lands on it.
            if (mInwentaryzacja.Zapisane)
                NoweDane(mInwentaryzacja.ID);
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
            fInwentaryzacja mInwentaryzacja = new fInwentaryzacja();
            mInwentaryzacja.ID = id;
            mInwentaryzacja.ShowDialog(this);
            if (mInwentaryzacja.Zapisane)
                NoweDane(id);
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
            // The prompt names the row by its description; the null-conditional leaves a blank
            // name instead of throwing when the cell is empty.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć inwentaryzację " + Grid.Rows[Grid.CurrentRow.Index].Cells["colOpis"].Value?.ToString() + "?") != DialogResult.Yes)
                return;
            cInwentaryzacje inwentaryzacja = new cInwentaryzacje();
            // Passing 0 makes NoweDane read the still-selected, now deleted id before reloading;
            // no row matches it, so the cursor stays where the rebound grid puts it.
            if (inwentaryzacja.Usun(id))
                NoweDane(0);
        }

        private int WybraneId()
        {
            // An empty grid or no current row gives 0, which every caller treats as no selection.
            if (Grid.Rows.Count < 1 || Grid.CurrentRow == null)
                return 0;
            return Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        #endregion

        #region "Dane"

        /// <summary>
        /// Wczytuje listę i ustawia kursor na inwentaryzacji id (0 = na bieżącej).
        /// </summary>
        public void NoweDane(int id = 0)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The current id is read before the data source is replaced, so a plain reload keeps
            // the user's row selected.
            if (id == 0)
                id = WybraneId();

            // The flag columns use MySQL if() or IIf() depending on the database; a non-empty note
            // gives 'N' and zatwierdzony = 1 gives 'Tak', otherwise both are empty.
            string notatka = mDanePodstawowe.MySql == 1 ? "if(notatka<>'','N','')" : "IIf([notatka]<>'','N','')";
            string zatwierdzony = mDanePodstawowe.MySql == 1 ? "if(zatwierdzony=1,'Tak','')" : "IIf([zatwierdzony]=1,'Tak','')";
            // Newest first; records with the same date are ordered by id, highest first.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, data, opis, " + zatwierdzony + " as zatwierdzony, " + notatka + " as czynotatka from inwent order by data desc, id desc");
            Grid.DataSource = ds_dane;
            // A new DataTable has a fresh DefaultView with no filter, so the search text must be
            // applied again after every reload.
            Szukaj();

            // Only rows that pass the filter are visited, so a filtered-out id or id 0 matches
            // nothing and the cursor is left unchanged.
            foreach (DataGridViewRow wiersz in Grid.Rows)
            {
                if (Convert.ToInt32(wiersz.Cells["colId"].Value) == id)
                {
                    Grid.CurrentCell = wiersz.Cells["colOpis"];
                    break;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void Szukaj()
        {
            if (ds_dane == null)
                return;
            // Brackets make [, ], * and % match literally in a RowFilter LIKE, and apostrophes are
            // doubled; for example, typing 50% gives the filter opis like '%50[%]%'.
            string tekst = System.Text.RegularExpressions.Regex.Replace(txtSzukaj.Text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
            ds_dane.DefaultView.RowFilter = "opis like '%" + tekst + "%'";
        }

        #endregion

        #region "Wydruki i notatki"

        private void btWydruki_Click(object sender, EventArgs e)
        {
            mnuWydruki.Show((Control)sender, new Point(-20, 42));
        }

        private static void Podglad(System.Windows.UIElement podglad)
        {
            WpfChildForm childForm = new(podglad, "Wydruk", "inw")
            {
                MdiParent = mDanePodstawowe._MDI
            };
            childForm.Show();
        }

        private void mnuInwentaryzacja_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            wInwentaryzacjaWPF wydruk = new wInwentaryzacjaWPF(id, "inw");
            // Each printout is built in preview mode and then shown as a non-modal MDI child of
            // the main window.
            wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
            Podglad(wydruk);
        }

        private void mnuSpisZNatury_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            wSpisZNaturyWPF wydruk = new wSpisZNaturyWPF(id, "inw");
            wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
            Podglad(wydruk);
        }

        private void mnuRemanent_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            wRenamentWPF wydruk = new wRenamentWPF(id, "inw");
            wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
            Podglad(wydruk);
        }

        private void mnuArkuszSpisu_Click(object sender, EventArgs e)
        {
            // Pusty arkusz do spisu: wszystkie towary bez ilości.
            wArkuszSpisZNaturyWPF wydruk = new wArkuszSpisZNaturyWPF("inw");
            wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
            Podglad(wydruk);
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            cInwentaryzacje inwentaryzacja = new cInwentaryzacje();
            // The note and title below are read from this object after CzyJest(id), so the call
            // must stay before them.
            inwentaryzacja.CzyJest(id);

            fNotatkaWPF nota = new fNotatkaWPF();
            // Owning the WPF window by the main window's handle keeps it in front of that window;
            // the interop call passes keyboard input from the WinForms message loop to the WPF
            // window.
            new System.Windows.Interop.WindowInteropHelper(nota).Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(nota);
            nota.Notatka = inwentaryzacja.notatka;
            nota.Tytul = inwentaryzacja.opis;
            nota.ShowDialog();
            // Saves and reloads only when the editor reports a save; reloading with id keeps the
            // cursor on the same stock-take.
            if (nota.Zapisane)
            {
                inwentaryzacja.ZapiszNotatke(id, nota.Notatka);
                NoweDane(id);
            }
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu opens only in the PRO mode, on a right click, and only when the
            // grid has rows.
            if (mDanePodstawowe.PRO == 1 && e.Button == MouseButtons.Right && Grid.Rows.Count > 0)
                mnuKontekstowe.Show((Control)sender, new Point(e.X, e.Y));
        }

        #endregion

        #region "Obsługa formy"

        private void fListaInwentaryzacyjne_Load(object sender, EventArgs e)
        {
            ObslugaFormy mListOb = new ObslugaFormy(this, nazwaFormy);
            mListOb.OdczytaniePozycjiListy();

            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btWydruki.Image = cFunkcje.Icona("icon_drukuj");
            btReload.BackgroundImage = cFunkcje.Icona("icon_small_reload");
            // The "d" format shows dates in the short date pattern of the current culture.
            colData.DefaultCellStyle.Format = "d";

            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            // Prawa użytkownika sieciowego (p_ZAKUPY): 2 dodawanie, 4 edycja, 8 usuwanie.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                // Bitmask check; for example, p_ZAKUPY = 6 enables Add (6 & 2) and Edit (6 & 4)
                // but not Delete (6 & 8 = 0). Administrators and non-network setups keep the
                // buttons as designed.
                btDodaj.Enabled = (mDanePodstawowe.p_ZAKUPY & 2) == 2;
                btEdycja.Enabled = (mDanePodstawowe.p_ZAKUPY & 4) == 4;
                btUsun.Enabled = (mDanePodstawowe.p_ZAKUPY & 8) == 8;
            }

            // Data loads last, after the permissions are set.
            NoweDane();
        }

        private void fListaInwentaryzacyjne_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy mListOb = new ObslugaFormy(this, nazwaFormy);
            mListOb.ZapisaniePozycjiListy();
        }

        private void fListaInwentaryzacyjne_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // The key is consumed even when the button is disabled; checking Enabled makes
                    // the shortcuts obey the same permissions as the buttons.
                    e.Handled = true;
                    if (btDodaj.Enabled) DodajC();
                    break;
                case Keys.F4:
                    e.Handled = true;
                    if (btEdycja.Enabled) EdytujC();
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (btUsun.Enabled) UsunC();
                    break;
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // A double click edits only when the user has edit permission.
            if (btEdycja.Enabled)
                EdytujC();
        }

        private void txtSzukaj_TextChanged(object sender, EventArgs e)
        {
            // Filters the data already loaded on each keystroke, without querying the database
            // again.
            Szukaj();
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            // A reload with no argument keeps the cursor on the currently selected row.
            NoweDane();
        }

        #endregion
    }
}
