/*
 * Edits one stocktaking: its header (date, description, approved flag, note) and a DataTable of
 * counted product rows bound to the grid. Setting ID loads the header through cInwentaryzacje and
 * then the rows, while Load reads rows only if ID was never set. Rows come one at a time from the
 * product list dialog or all at once, and a product already listed is skipped. Saving writes the
 * header first so new rows can take its id, then deletes the queued removed rows, updates edited
 * stored rows and inserts new ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Edycja inwentaryzacji: nagłówek (cInwentaryzacje) i policzone towary (cInwentPoz).
    /// Pozycja zapamiętuje stan księgowy towaru z chwili dodania, ilość policzoną i cenę zakupu.
    /// </summary>
    internal partial class fInwentaryzacja : Form
    {
        private static string nazwaFormy = "Inw";
        /// <summary>
        /// 0 means a stocktaking not yet stored; saving replaces it with id_insert after the header
        /// is inserted.
        /// </summary>
        private int m_Id = 0;
        private bool mZapisane = false;
        /// <summary>
        /// Loaded with the header and written back unchanged on save, since no control on this form
        /// edits it.
        /// </summary>
        private string mNotatka = "";
        /// <summary>
        /// Rows added on this form carry id 0, which is how saving tells inserts from updates.
        /// </summary>
        private DataTable ds_poz;
        /// <summary>
        /// Database ids of removed stored rows, deleted on save and then cleared.
        /// </summary>
        private readonly List<int> mUsuniete = new List<int>();
        /// <summary>
        /// Kept between clicks and recreated only once it has been disposed.
        /// </summary>
        private fListaTowarow mListaTowarow;

        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public int ID
        {
            get => m_Id;
            // Fills header controls, so it must run after construction; 0 skips the header. It
            // always rebinds the grid to a fresh query, dropping unsaved rows.
            set
            {
                m_Id = value;
                if (value != 0)
                {
                    cInwentaryzacje inwentaryzacja = new cInwentaryzacje();
                    inwentaryzacja.CzyJest(value);
                    dtpData.Value = Convert.ToDateTime(inwentaryzacja.data);
                    txtOpis.Text = inwentaryzacja.opis;
                    cbZatwierdzony.Checked = inwentaryzacja.zatwierdzony == 1;
                    mNotatka = inwentaryzacja.notatka;
                }
                WczytajPozycje();
            }
        }

        private void WczytajPozycje()
        {
            ds_poz = mDanePodstawowe.mDB.rs_datatabel("select id, idtow, indeks, nazwa, jm, ean, stan, ilosc, cena, wartosc from inwent_poz where inwent_id=" + m_Id.ToString() + " order by nazwa");
            Grid.DataSource = ds_poz;
        }

        /// <summary>
        /// Rows marked Deleted are skipped because their current values can't be read, so a removed
        /// product can be added again.
        /// </summary>
        private bool CzyJestTowar(int idTow)
        {
            foreach (DataRow wiersz in ds_poz.Rows)
            {
                if (wiersz.RowState != DataRowState.Deleted && Convert.ToInt32(wiersz["idtow"]) == idTow)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Stan and cena are copied from the product at this moment; ilosc and wartosc start at 0
        /// for the user to fill in. A duplicate is ignored silently.
        /// </summary>
        private void DodajPozycje(int idTow, string indeks, string nazwa, string jm, string ean, decimal stan, decimal cena)
        {
            if (CzyJestTowar(idTow))
                return;
            DataRow wiersz = ds_poz.NewRow();
            wiersz["id"] = 0;
            wiersz["idtow"] = idTow;
            wiersz["indeks"] = indeks;
            wiersz["nazwa"] = nazwa;
            wiersz["jm"] = jm;
            wiersz["ean"] = ean;
            wiersz["stan"] = stan;
            wiersz["ilosc"] = 0;
            wiersz["cena"] = cena;
            wiersz["wartosc"] = 0;
            ds_poz.Rows.Add(wiersz);
        }

        private void btDodajTowar_Click(object sender, EventArgs e)
        {
            if (mListaTowarow == null || mListaTowarow.IsDisposed)
                mListaTowarow = new fListaTowarow();
            mListaTowarow.Uzyj = true;
            mListaTowarow.ShowDialog(this);
            // Read after the dialog closes; 0 means nothing was chosen.
            int idTow = mListaTowarow.mId_;
            if (idTow == 0)
                return;
            cTowary towar = new cTowary();
            if (!towar.CzyJestPoId(idTow))
                return;
            // Checked here only to show a message, since DodajPozycje would skip the duplicate
            // silently.
            if (CzyJestTowar(idTow))
            {
                cFunkcje.OknoWiadomosciInformacyjne("Towar " + towar.nazwa + " jest już w inwentaryzacji.");
                return;
            }
            DodajPozycje(idTow, towar.indeks, towar.nazwa, towar.jm, towar.ean, towar.stan, towar.cenaZakupu);
        }

        private void btWszystkie_Click(object sender, EventArgs e)
        {
            // Wszystkie towary (bez usług) ze stanem księgowym; policzone ilości wpisuje użytkownik.
            DataTable towary = mDanePodstawowe.mDB.rs_datatabel("select id, indeks, nazwa, jm, ean, stan, cenazakupu from towar where status=0 and rodzaj=0 order by nazwa");
            // Null stan or cena become 0, and products already listed are skipped, so a second
            // press adds only the missing ones.
            foreach (DataRow t in towary.Rows)
            {
                DodajPozycje(Convert.ToInt32(t["id"]), t["indeks"].ToString(), t["nazwa"].ToString(), t["jm"].ToString(), t["ean"].ToString(),
                    t["stan"] == DBNull.Value ? 0 : Convert.ToDecimal(t["stan"]), t["cenazakupu"] == DBNull.Value ? 0 : Convert.ToDecimal(t["cenazakupu"]));
            }
        }

        private void btUsunPozycje_Click(object sender, EventArgs e)
        {
            if (Grid.CurrentRow == null || !(Grid.CurrentRow.DataBoundItem is DataRowView wiersz))
                return;
            // Only stored rows are queued; calling Delete on a row that was only added removes it
            // from the table outright.
            int id = Convert.ToInt32(wiersz["id"]);
            if (id > 0)
                mUsuniete.Add(id);
            wiersz.Row.Delete();
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(Grid.Rows[e.RowIndex].DataBoundItem is DataRowView wiersz))
                return;
            decimal ilosc = wiersz["ilosc"] == DBNull.Value ? 0 : Convert.ToDecimal(wiersz["ilosc"]);
            decimal cena = wiersz["cena"] == DBNull.Value ? 0 : Convert.ToDecimal(wiersz["cena"]);
            // Recomputed after any edit, including cena; e.g. ilosc 3.5 and cena 12.99 give
            // 45.465, which rounds to even as 45.46.
            wiersz["wartosc"] = Math.Round(ilosc * cena, 2);
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawna liczba.");
            // Cancelling keeps the cell in edit mode instead of committing text that isn't a
            // number.
            e.Cancel = true;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOpis.Text.Trim()))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać opis inwentaryzacji!");
                txtOpis.Focus();
                return;
            }
            // Commits the cell still being edited so its value is in ds_poz before the rows are
            // read.
            Grid.EndEdit();
            btZapisz.Enabled = false;

            cInwentaryzacje inwentaryzacja = new cInwentaryzacje();
            inwentaryzacja.opis = txtOpis.Text.Trim();
            inwentaryzacja.data = dtpData.Value.ToString("yyyy-MM-dd");
            inwentaryzacja.zatwierdzony = cbZatwierdzony.Checked ? 1 : 0;
            inwentaryzacja.notatka = mNotatka;
            // The header must be stored before the rows so that new rows get m_Id.
            if (m_Id != 0)
            {
                inwentaryzacja.Zapisz(m_Id);
            }
            else
            {
                inwentaryzacja.Dodaj();
                m_Id = inwentaryzacja.id_insert;
            }

            // One object is reused for every row: the amounts are set on each pass, the identity
            // fields only before an insert.
            cInwentPoz pozycja = new cInwentPoz();
            foreach (int id in mUsuniete)
                pozycja.UsunPozycje(id);
            mUsuniete.Clear();

            foreach (DataRow wiersz in ds_poz.Rows)
            {
                if (wiersz.RowState == DataRowState.Deleted)
                    continue;
                pozycja.stan = wiersz["stan"] == DBNull.Value ? 0 : Convert.ToDecimal(wiersz["stan"]);
                pozycja.ilosc = wiersz["ilosc"] == DBNull.Value ? 0 : Convert.ToDecimal(wiersz["ilosc"]);
                pozycja.cena = wiersz["cena"] == DBNull.Value ? 0 : Convert.ToDecimal(wiersz["cena"]);
                pozycja.wartosc = wiersz["wartosc"] == DBNull.Value ? 0 : Convert.ToDecimal(wiersz["wartosc"]);
                int id = Convert.ToInt32(wiersz["id"]);
                if (id > 0)
                {
                    // Stored rows left unchanged since loading are not written.
                    if (wiersz.RowState == DataRowState.Modified)
                        pozycja.Zapisz(id);
                }
                else
                {
                    pozycja.inwent_id = m_Id;
                    pozycja.idTow = Convert.ToInt32(wiersz["idtow"]);
                    pozycja.indeks = wiersz["indeks"].ToString();
                    pozycja.nazwa = wiersz["nazwa"].ToString();
                    pozycja.jm = wiersz["jm"].ToString();
                    pozycja.ean = wiersz["ean"].ToString();
                    pozycja.Dodaj();
                }
            }

            // Stays false when the form is closed with Anuluj or the close box.
            Zapisane = true;
            btZapisz.Enabled = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fInwentaryzacja_Load(object sender, EventArgs e)
        {
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.OdczytaniePozycji();
            // Null means ID was never set, so the grid is bound to the rows of inwent_id 0.
            if (ds_poz == null)
                WczytajPozycje();
            if (m_Id == 0)
                Text = "Nowa inwentaryzacja";
        }

        private void fInwentaryzacja_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Uses the same nazwaFormy key as the read on load.
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.ZapiszPozycji();
        }
    }
}
