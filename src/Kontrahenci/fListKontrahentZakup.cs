/*
 * Shows every line of this contractor's purchase documents in a read-only grid, newest first, and
 * narrows the rows as the user types. The constructor loads the data through NoweDane and then
 * applies saved column widths. Load and FormClosed both call the shared form helper with the same
 * prefix, and FormClosed also saves the column widths for the next opening. Typing reaches the
 * filter two ways: in the search box itself, or anywhere on the form, where the KeyPress handler
 * rebuilds the text in mSzukana while the box is unfocused. Both paths end in Szukaj, which sets a
 * RowFilter on the loaded table instead of querying again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
    internal partial class fListKontrahentZakup : Form
    {
        /// <summary>
        /// Table returned by the query; the grid binds to it and Szukaj filters its DefaultView. It
        /// stays null until the first NoweDane call.
        /// </summary>
        DataTable ds_dane;
        int m_Id;
        /// <summary>
        /// True while the search box has focus, so the form-level KeyPress handler (KeyPreview is
        /// on) does not add the same character a second time.
        /// </summary>
        bool Sz = false;
        /// <summary>
        /// Search text built from keys pressed outside the box; KeyUp in the box copies the box
        /// text back here, so both paths continue from the same string.
        /// </summary>
        string mSzukana = "";
        string mSzukana2 = "";
        /// <summary>
        /// Prefix for the helper calls and for the parameter key that holds column widths, e.g.
        /// LTz_columns.
        /// </summary>
        private readonly string nazwaFormy = "LTz";

        public int mId_
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        internal fListKontrahentZakup(int id)
        {

            // The id must be stored before NoweDane, because the query filters on it; StylTabeli
            // runs after InitializeComponent so the named columns already exist.
            m_Id = id;
            InitializeComponent();
            NoweDane();
            StylTabeli();
            KeyPreview = true;
        }

        #region Zdarzenie przycisków

        /// <summary>
        /// Ustawanie stylu tabeli
        /// </summary>
        private void StylTabeli()
        {
            // The saved value has the form written in FormClosed, e.g. sprz:70;kod:90; an empty
            // string means nothing was saved and the designer widths stay.
            String widthColumns = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (widthColumns != "")
            {
                string[] cols = widthColumns.Split(new Char[] { ';' });
                foreach (string item in cols)
                {
                    string[] szerokosci = item.Split(new Char[] { ':' });
                    // A missing column name, a missing width part or a non-numeric width throws,
                    // and only that entry is skipped.
                    try
                    {
                        Grid.Columns[szerokosci[0]].Width = Convert.ToInt32(szerokosci[1]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Funkcja odpowiada za pobranie wszystkich wierszy do danych kartotekowych
        /// </summary>
        public void NoweDane()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // On the first call ds_dane is still null, so the exception is swallowed; later
                // calls empty the old table before it is replaced.
                ds_dane.Clear();
            }
            catch { }
            // Joins document lines to their documents and the contractor, keeps purchase document
            // types for this contractor and orders the newest line first. The aliases match the
            // grid columns' DataPropertyName values, and cena is computed as netto divided by
            // ilosc, e.g. 120.00 / 4 gives 30.00.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.indeks,dane.nazwa,(dane.netto / dane.ilosc) as cena, dane.netto,dok.sprz, dok.nrdokdos AS nazwad, dane.ilosc FROM ((dane INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id )   where dok.typ in (" + cTypDokZapytanieSelect.Zakupowe + ") and dok.idkontr= " + mId_ + " order by dane.id desc", 0);
            Grid.Focus();
            try { Grid.DataSource = ds_dane; }
            catch { }
            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Funkcja odpowiada za odświeżenie wierszy danych kartotekowych
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
        }
        #endregion

        #region Obsługa formy

        private void fListKontrahentZakup_Load(object sender, EventArgs e)
        {
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            
            // Set minimum window size
            UstawMinimalnyRozmiarOkna();
            
            //Ustawienie odpowiedniego nagłówka kolumny w wypadku braku VAT
            if (mDanePodstawowe.ZwolnienieZVAT == true)
            {
                // Under VAT exemption the header drops the net qualifier.
                Grid.Columns["netto"].HeaderText = "Wartość";
            }
        }

        private void fListKontrahentZakup_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
            
            //Zapisanie szerokości wybranych kolumn
            System.Collections.Generic.List<string> WidthColumns = new System.Collections.Generic.List<string>();
            // Six entries joined with semicolons, each name:width, the same format StylTabeli
            // parses when the form opens again.
            WidthColumns.Add("sprz:" + Grid.Columns["sprz"].Width.ToString());
            WidthColumns.Add("kod:" + Grid.Columns["kod"].Width.ToString());
            WidthColumns.Add("nazwa:" + Grid.Columns["nazwa"].Width.ToString());
            WidthColumns.Add("ilosc:" + Grid.Columns["ilosc"].Width.ToString());
            WidthColumns.Add("cena:" + Grid.Columns["cena"].Width.ToString());
            WidthColumns.Add("nazwad:" + Grid.Columns["nazwad"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", WidthColumns), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
            
        }

        /// <summary>
        /// Enlarges a window that was restored too small
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Both limits scale with the display factor; at 1.25 a width of 250 or less becomes
            // 750, and a height of 62 or less becomes 625.
            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = (int)(600 * scaleFactor);
            }
            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = (int)(500 * scaleFactor);
            }
        }
        #endregion

        #region obsługa wyszukiwarki
        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is skipped; releasing any other key, arrows included, copies the box text and
            // reapplies the filter.
            if (e.KeyCode != Keys.Enter)
            {
                mSzukana = this.lbSzukaj.Text;
                Szukaj();
            }
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down arrow moves focus into the grid so the filtered rows can be browsed from
                // the keyboard; marking it handled keeps the box from acting on it.
                e.Handled = true;
                Grid.Focus();
            }
        }


        private void btReload_Click(object sender, EventArgs e)
        {
            // NoweDane replaces the table, which drops the previous RowFilter, so Szukaj reapplies
            // the current text.
            NoweDane();
            Szukaj();
        }
        #endregion

        #region Obsługa wyszukiwarki z klawiatury

        private void fListKontrahentZakup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Works only while the search box is unfocused; otherwise the box handles its own
            // keys.
            if (Sz == false)
            {
                // A full stop works like backspace here and removes the last character instead of
                // being added.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0) mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    this.lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }

                if (e.KeyChar == 8)
                { // ' backspace
                    if (mSzukana.Length > 0) mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    this.lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }

                // Esc and Enter leave the search text unchanged and are not marked handled.
                if (e.KeyChar == 27)
                { // ' Esc
                    return;
                }

                if (e.KeyChar == '\r')
                {
                    return;
                }

                // Other control characters are swallowed so they never enter the search text.
                if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                {
                    e.Handled = true;
                    return;
                }

                // Any printable character is appended, e.g. typing a then b gives ab, and the
                // filter is applied at once.
                mSzukana += e.KeyChar;
                this.lbSzukaj.Text = mSzukana;
                Szukaj();
            }
        }

        private void Szukaj()
        {
            try
            {
                mSzukana2 = this.lbSzukaj.Text;
                string szukana = ZabezpieczTekst(this.lbSzukaj.Text);
                // Matches the text anywhere in the code, the item name or the document number,
                // e.g. 12 keeps rows whose document number contains 12. An empty text gives %% and
                // shows all rows.
                ds_dane.DefaultView.RowFilter = " (indeks like '%" + szukana + "%' or nazwa like '%" + szukana + "%'   or nazwad like '%" + szukana + "%' ) ";
            }
            catch (DataException ex)
            {
                // Only DataException is caught; a filter error is shown to the user in a message
                // window.
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        /// <summary>
        /// Przygotowanie tekstu do wstawienia we wzorzec LIKE filtra
        /// </summary>
        private static string ZabezpieczTekst(string tekst)
        {
            // Null or empty gives an empty pattern, which in the filter matches every row.
            if (string.IsNullOrEmpty(tekst)) return "";
            StringBuilder wynik = new StringBuilder();
            foreach (char znak in tekst)
            {
                // A quote is doubled so it stays inside the filter's string literal; *, %, [ and ]
                // are wrapped in brackets so LIKE treats them literally, e.g. 50% becomes 50[%].
                if (znak == '\'')
                    wynik.Append("''");
                else if (znak == '*' || znak == '%' || znak == '[' || znak == ']')
                    wynik.Append('[').Append(znak).Append(']');
                else
                    wynik.Append(znak);
            }
            return wynik.ToString();
        }
        #endregion

    }
}
