/*
 * Shows the sales line items of one counterparty, whose id is passed to the constructor, and
 * filters them in memory as the user types. The constructor stores the id, loads the data with a
 * query written for one of two SQL dialects, and restores per-user column widths saved under the
 * "LKs" key. Window position and column widths are saved on close and read back when the form is
 * next built and loaded. Keys typed while the search box lacks focus build a search string
 * mSzukana, which is copied into the box, and each change reapplies a RowFilter to the loaded
 * table's default view.
 */
using ZaldeVel.Class;
using ZaldeVel;
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    internal partial class fListKontrahentSprzedaz : Form
    {
        internal fListKontrahentSprzedaz(int id)
        {
            // The id must be set before NoweDane, whose query reads mId_; InitializeComponent must
            // come before both because they bind and resize Grid.
            m_Id = id;
            InitializeComponent();
            NoweDane();
            StylTabeli();
            // The form sees keys typed while the grid has focus, which drives the type-to-search
            // in fListKontrahentSeler_KeyPress.
            KeyPreview = true;
           
        }

        private int m_Id;
        public int mId_
        {
            get { return m_Id; }
            set { m_Id = value; }
        }


        private void StylTabeli()
        {

            // The saved layout has the form "sprz:70;kod:90"; an empty string means nothing is
            // saved, and the designer widths stay.
            string styl = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);

            if (styl != "")
            {
                string[] ukladTabeli;
                ukladTabeli = styl.Split(';');
                foreach (string ukl in ukladTabeli)
                {
                    string[] kol = ukl.Split(':');
                    // An entry with an unknown column, no ':' part or a non-numeric width throws
                    // and is skipped, so "kod:abc" leaves kod as it was while the other entries
                    // still apply.
                    try
                    {
                        Grid.Columns[kol[0]].Width = Convert.ToInt32(kol[1]);
                    }
                    catch { }
                }
            }
        }



        private DataTable ds_dane;

        public void NoweDane()
        {
           
            Cursor.Current = Cursors.WaitCursor;
            // On the first call ds_dane is still null, and the catch lets that pass.
            try { ds_dane.Clear(); } catch { };
            // Both queries differ only in the conditional function (iif or if). The self-join
            // picks up the row named by dane.korekta. With ilosc 10 and netto 100, and a linked
            // row of ilosc 2 and netto 20, the result is ilosc 8, netto 80 and cena 0. With no
            // linked row, cena is 100/10 = 10. The aliases match the grid columns'
            // DataPropertyName values, and the newest lines come first.
            if (mDanePodstawowe.MySql != 1)
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.indeks, dane.nazwa,iif(dane2.ilosc,0,(dane.netto / dane.ilosc)) as cena," +
                             "iif(dane2.netto, (dane.netto-dane2.netto),dane.netto) as netto,dok.sprz, dok.nazwa AS nazwad,  iif(dane2.ilosc,(dane.ilosc-dane2.ilosc),dane.ilosc)  as ilosc " +
                             "FROM (((dane  left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id ) " +
                             " where dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and dok.idkontr= " + mId_.ToString() +
                             " order by dane.id desc", 0);
            }
            else
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.indeks,dane.nazwa,if(dane2.ilosc,0,(dane.netto / dane.ilosc)) as cena," +
                             "if(dane2.netto, (dane.netto-dane2.netto),dane.netto) as netto,dok.sprz, dok.nazwa AS nazwad,  if(dane2.ilosc,(dane.ilosc-dane2.ilosc),dane.ilosc)  as ilosc " +
                             "FROM (((dane  left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id ) " +
                             " where dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and dok.idkontr= " + mId_.ToString() +
                             " order by dane.id desc", 0);
            }

            Grid.Focus();
            try
            {
                Grid.DataSource = ds_dane;
            }
            catch { };
            Grid.EnableDoubleBuffering();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A new table replaces the old one, so the previous RowFilter is gone; btReload_Click
        /// reapplies it through Szukaj, and this method does not.
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
        }

        private void fListKontrahentSeler_Load(object sender, EventArgs e)
        {

            ObslugaFormy myStyl = new ObslugaFormy(this, nazwaFormy);
            myStyl.OdczytaniePozycji();
            // With a scale factor of 1.5, a restored width of 250 (≤ 300) becomes 900.
            UstawMinimalnyRozmiarOkna();

            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                // In VAT-exempt mode the amount is not labelled as net.
                Grid.Columns["netto"].HeaderText = "Wartość";
            }

        }

        private void UstawMinimalnyRozmiarOkna()
        {

            var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (Width <= 200 * scaleFactor)
            {
                Width = (int)(600 * scaleFactor);
            }
            if (Height <= 50 * scaleFactor)
            {
                Height = (int)(500 * scaleFactor);
            }
        }

        private static string nazwaFormy = "LKs";

        private void fListKontrahentSeler_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy myStyl = new ObslugaFormy(this, nazwaFormy);
            myStyl.ZapiszPozycji();
            List<string> kolumny = new List<string>();
            // Widths are written in the "name:width;..." format that StylTabeli parses; netto is
            // not in the list, so its width is not restored.
            kolumny.Add("sprz:" + Grid.Columns["sprz"].Width.ToString());
            kolumny.Add("kod:" + Grid.Columns["kod"].Width.ToString());
            kolumny.Add("nazwa:" + Grid.Columns["nazwa"].Width.ToString());
            kolumny.Add("ilosc:" + Grid.Columns["ilosc"].Width.ToString());
            kolumny.Add("cena:" + Grid.Columns["cena"].Width.ToString());
            kolumny.Add("nazwad:" + Grid.Columns["nazwad"].Width.ToString());

            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join<string>(";", kolumny), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// True while the search box has focus; the box then handles its own typing and the
        /// form-level KeyPress does nothing, so no character is added twice.
        /// </summary>
        private bool Sz = false;

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }
        private string mSzukana="";
        private string mSzukana2 = "";
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Copies the box text after every key except Enter, so typing at form level later
            // continues from what was edited directly in the box.
            if (e.KeyCode != Keys.Return)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }

        }


        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus from the box to the grid without the box acting on the key.
                e.Handled = true;
                Grid.Focus();
            }


        }


        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
            // Reloading replaces the filtered table, so the current box text is applied again.
            Szukaj();
        }

        private void fListKontrahentSeler_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Sz == false)
            {
                // '.' works like Backspace: "abc" becomes "ab", and an empty string stays empty.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();

                }
                else if (e.KeyChar == (char)8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == (char)27)
                {
                }
                else if (e.KeyChar == '\r')
                {
                }
                else if (Char.IsControl(e.KeyChar) == true && e.KeyChar != 'S')
                {
                    // Other control characters are consumed and never reach the search string;
                    // Escape and Enter are matched earlier and left unhandled.
                    e.Handled = true;
                    return;
                }
                else
                {
                    // A printable key extends the string, for example "ab" plus 'c' gives "abc",
                    // which is shown in the box and filtered.
                    mSzukana = mSzukana + e.KeyChar;
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
            }
        }

        private void Szukaj()
        {
            try
            {
                mSzukana2 = lbSzukaj.Text;
                string wzor = EscapeFiltr(lbSzukaj.Text);

                // Matches the text anywhere in the code, the product name or the document number.
                ds_dane.DefaultView.RowFilter = " (indeks like '%" + wzor + "%' or nazwa like '%" + wzor
                                                     + "%' or nazwad like '%" + wzor + "%'  ) ";


            }

            catch (System.Data.DataException e)
            {
                // An invalid filter expression raises a DataException, which is shown as a
                // message.
                cFunkcje.OknoWiadomosciBlad(e.Message);
            }
        }

        /// <summary>
        /// Wraps '*', '%' and brackets in [ ] so they match literally, and doubles a quote so it
        /// stays inside the literal: "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil". Null
        /// gives an empty pattern.
        /// </summary>
        private static string EscapeFiltr(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char znak in tekst ?? "")
            {
                if (znak == '*' || znak == '%' || znak == '[' || znak == ']')
                    sb.Append('[').Append(znak).Append(']');
                else if (znak == '\'')
                    sb.Append("''");
                else
                    sb.Append(znak);
            }
            return sb.ToString();
        }

    }
}
