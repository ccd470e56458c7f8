/*
 * Shows finance documents filtered by the type combo and the date boxes, and keeps the current row
 * selected across reloads. The constructor fills the type combo and the add menu first, because
 * NoweDane reads the selected type. It then loads the list and stores the table's newest change
 * time in aktualnyCzas. The timer compares that time with the database, and it starts only in
 * Load. Edit, add, delete and the refresh key or button all end in NoweDane, either directly or
 * from the document window this form passes itself to.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using ZaldeVel.Class;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// List of finance documents (table finanse: cash and bank receipts and payments) for a type
    /// and a date range. Adds, edits and deletes documents through fDokumentFinansowy and opens the
    /// cash report and the payments report. A timer reloads the list when another user changes it.
    /// </summary>
    internal partial class fListaFinanse : Form
    {
        /// <summary>
        /// Key under which ObslugaFormy reads the window position in Load and saves it on close.
        /// </summary>
        private readonly string nazwaFormy = "LFin";
        private DataTable ds_dane;
        /// <summary>
        /// Newest change time seen so far; czas_Tick reloads only when the database reports a
        /// different value.
        /// </summary>
        private DateTime aktualnyCzas;

        internal fListaFinanse()
        {
            InitializeComponent();
            // The default range runs from the first day of the current month to today.
            txtOd.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).ToShortDateString();
            txtDo.Text = DateTime.Now.Date.ToShortDateString();
            WczytajTypy();
            NoweDane();
            aktualnyCzas = OstatniaAktualizacja();
        }

        /// <summary>
        /// Finance document types (typdok rodzaj 3) for the type filter and the add menu.
        /// </summary>
        private void WczytajTypy()
        {
            DataTable typy = new DataTable();
            typy.Columns.Add("id", typeof(int));
            typy.Columns.Add("nazwa");
            // Row with id 0 heads the filter list and is selected by default; NoweDane passes its
            // 0 as the type.
            typy.Rows.Add(0, "Wszystkie");
            cTypDok typDok = new cTypDok();
            typDok.OdswiezZWarunkiem("rodzaj=3", "");
            typDok.pierwszyRekord();
            while (!typDok.czyPoczatek())
            {
                // A type without a full name is shown by its short name, in the filter and in the
                // add menu alike.
                string nazwa = string.IsNullOrEmpty(typDok.nazwa) ? typDok.Skrot : typDok.nazwa;
                typy.Rows.Add(typDok.id, nazwa);
                // Copied to a local so that each menu item's lambda keeps its own type id; reading
                // typDok.id at click time would give whatever record the cursor was left on.
                int idTypu = typDok.id;
                ToolStripItem pozycja = menuDodaj.Items.Add(nazwa);
                pozycja.Click += (s, e) => Dodaj(idTypu);
                typDok.nastepnyRekord();
            }
            cbTyp.DataSource = typy;
            cbTyp.DisplayMember = "nazwa";
            cbTyp.ValueMember = "id";
            cbTyp.SelectedIndex = 0;
        }

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The selected id is read before the grid is rebound, so the same document can be
            // selected again after the reload.
            int zaznaczona = WybraneId();
            ds_dane = new DataTable();
            ds_dane.Columns.Add("id", typeof(int));
            ds_dane.Columns.Add("nazwa");
            ds_dane.Columns.Add("data", typeof(DateTime));
            ds_dane.Columns.Add("kontrahent");
            ds_dane.Columns.Add("kwota", typeof(decimal));
            ds_dane.Columns.Add("dorozliczenia", typeof(decimal));
            DateTime od, dod;
            // Each date box is parsed and re-formatted; text that does not parse is sent as an
            // empty string instead of being passed through.
            string sOd = DateTime.TryParse(txtOd.Text, out od) ? od.ToShortDateString() : "";
            string sDo = DateTime.TryParse(txtDo.Text, out dod) ? dod.ToShortDateString() : "";
            // A null selection is sent as type 0, the same as the first row of the filter list.
            IZestawRekordowService lista = cFinanse.ListaWgTypuIZakresuDat(Convert.ToInt32(cbTyp.SelectedValue ?? 0), sOd, sDo);
            lista.pierwszyRekord();
            while (!lista.czyKoniec())
            {
                ds_dane.Rows.Add(lista.wartoscCalkowita("id"), lista.wartoscTekstowa(cFinansePola.Pole_NAZWA), lista.wartoscData(cFinansePola.Pole_DATA),
                    lista.wartoscTekstowa(cFinansePola.Pole_NAZWAK), lista.wartoscDziesietna(cFinansePola.Pole_KWOTA), lista.wartoscDziesietna(cFinansePola.Pole_DOROZLICZENIA));
                lista.nastepnyRekord();
            }
            Grid.DataSource = ds_dane;
            // Zaznacz is skipped when nothing was selected; if the document is no longer in the
            // list, the grid keeps its default row.
            if (zaznaczona > 0)
            {
                Zaznacz(zaznaczona);
            }
            // Edit and delete are usable only while the list has rows.
            bool sa = ds_dane.Rows.Count > 0;
            btEdycja.Enabled = sa;
            btUsun.Enabled = sa;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Public entry that does the same as NoweDane, including keeping the selection.
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
        }

        private int WybraneId()
        {
            // Returns 0 when no row is current; every caller treats 0 as nothing to do.
            if (Grid.CurrentRow == null)
                return 0;
            return Convert.ToInt32(Grid.CurrentRow.Cells["colId"].Value);
        }

        private void Zaznacz(int id)
        {
            foreach (DataGridViewRow wiersz in Grid.Rows)
            {
                if (Convert.ToInt32(wiersz.Cells["colId"].Value) == id)
                {
                    // Setting CurrentCell both selects the row and scrolls it into view; colNazwa
                    // is used because colId is not a visible cell.
                    Grid.CurrentCell = wiersz.Cells["colNazwa"];
                    break;
                }
            }
        }

        private static DateTime OstatniaAktualizacja()
        {
            DataTable t = cFinanse.OstatniaAktualizacja();
            // A missing table, no rows or a NULL time all give MinValue, so the timer reloads once
            // the first real time appears.
            if (t == null || t.Rows.Count < 1 || t.Rows[0]["data"] == DBNull.Value)
                return DateTime.MinValue;
            return Convert.ToDateTime(t.Rows[0]["data"]);
        }

        private void OtworzDokument(int typ, int id)
        {
            fDokumentFinansowy dokument = new fDokumentFinansowy
            {
                Wywolanie = this,
                Typ = typ,
                idDokument = id,
                MdiParent = mDanePodstawowe._MDI
            };
            // Show runs before Odpal, so the child window is already shown inside the MDI parent
            // when Odpal is called.
            dokument.Show();
            dokument.Odpal();
        }

        private void Dodaj(int typ)
        {
            // In LAN mode a user who is not an administrator needs the add right.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_FINANSE & (int)cListaAkcji.Dodaj) != (int)cListaAkcji.Dodaj)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie masz uprawnień do dodawania dokumentów.");
                return;
            }
            // Id 0 opens an empty document of the type chosen in the add menu.
            OtworzDokument(typ, 0);
        }

        private void EdytujC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            cFinanse finanse = new cFinanse();
            // The grid rows carry no type column, so the record is loaded to get the type the
            // document window needs.
            finanse.CzyJest(id);
            OtworzDokument(finanse.typ, id);
        }

        private void UsunC()
        {
            int id = WybraneId();
            if (id == 0)
                return;
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.CurrentRow.Cells["colNazwa"].Value?.ToString() + "'?") == DialogResult.Yes)
            {
                // The list is reloaded only when Usun reports success.
                if (new cFinanse().Usun(id))
                {
                    NoweDane();
                }
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Add opens the menu built in WczytajTypy below the button, so the user picks the
            // document type first.
            menuDodaj.Show(btDodaj, new Point(0, btDodaj.Height));
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        private void btOdswiez_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            EdytujC();
        }

        private void btNotatka_Click(object sender, EventArgs e)
        {
            int id = WybraneId();
            if (id == 0)
                return;
            cFinanse finanse = new cFinanse();
            finanse.CzyJest(id);
            fNotatkaWPF f = new fNotatkaWPF();
            // The WPF note window is owned by the MDI window handle and keyboard interop is
            // enabled, so it receives keys when opened from WinForms.
            new WindowInteropHelper(f).Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop(f);
            f.Notatka = finanse.notatka;
            f.Tytul = finanse.nazwa;
            f.ShowDialog();
            // Only a note the window marks as saved is written back; closing it in any other way
            // leaves the stored note unchanged.
            if (f.Zapisane)
            {
                finanse.ZapiszNotatke(id, f.Notatka);
            }
        }

        private static void PokazOkno(System.Windows.Window okno)
        {
            new WindowInteropHelper(okno).Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop(okno);
            // Show is modeless, unlike the note dialog, so the report stays open next to the list.
            okno.Show();
        }

        private void btRaportKasowy_Click(object sender, EventArgs e)
        {
            try
            {
                PokazOkno(new fwRaportKasowyWPF());
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        private void btPlatnosci_Click(object sender, EventArgs e)
        {
            menuPlatnosci.Show(btPlatnosci, new Point(0, btPlatnosci.Height));
        }

        /// <summary>
        /// Payments report: 0 all, 4 cash, 5 bank (typ_dok of the finance types).
        /// </summary>
        private void Platnosci(int rodzaj)
        {
            try
            {
                PokazOkno(new fwPlatnosciWPF(rodzaj));
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        private void mnuPlatnosciWszystkie_Click(object sender, EventArgs e)
        {
            Platnosci(0);
        }

        private void mnuPlatnosciKasa_Click(object sender, EventArgs e)
        {
            Platnosci(4);
        }

        private void mnuPlatnosciBank_Click(object sender, EventArgs e)
        {
            Platnosci(5);
        }

        private void fListaFinanse_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // F2 opens the type menu just like the button does.
                    btDodaj_Click(sender, e);
                    break;
                case Keys.F4:
                    EdytujC();
                    break;
                case Keys.F8:
                    UsunC();
                    break;
                case Keys.F5:
                    NoweDane();
                    break;
            }
        }

        /// <summary>
        /// Reloads the list when the newest change time of the finance table has moved on.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            DateTime ostatnia = OstatniaAktualizacja();
            // The time is updated before the reload, so a failing reload is not repeated on every
            // tick for the same change.
            if (ostatnia != aktualnyCzas)
            {
                aktualnyCzas = ostatnia;
                NoweDane();
            }
        }

        private void fListaFinanse_Load(object sender, EventArgs e)
        {
            new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            // The timer starts only after the form and its list exist, and FormClosed stops it
            // before the position is saved.
            czas.Enabled = true;
        }

        private void fListaFinanse_FormClosed(object sender, FormClosedEventArgs e)
        {
            czas.Enabled = false;
            new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
        }
    }
}
