/*
 * Builds and styles the item table of a sales document form, filters keystrokes in its header
 * fields, sets the payment due date from the chosen payment method, and adds goods to the document
 * from a pasted list of EAN codes. NoweDane creates ds_dane and binds it to Grid, so it has to run
 * before any row is added. DodajZbiorczyEan writes rows into that table, or raises quantities
 * through Grid cells. Its prices depend on shared form state: _rabat, _nettoczybrutto, typ_Dok,
 * mCzyMarza, mCzyWalutowy and txtKurs.
 */
using ZaldeVel.Class;
using Microsoft.VisualBasic.Devices;
using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using static ZaldeVel.mDanePodstawowe;
using Button = System.Windows.Forms.Button;
using Screen = System.Windows.Forms.Screen;
using TextBox = System.Windows.Forms.TextBox;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// Sets which Grid columns are visible, their number format and their saved widths. It
        /// looks columns up by the names used here, so the grid must already contain them. Calling
        /// it again after the user switches the net/gross selector flips the visible sale price
        /// column.
        /// </summary>
        protected void StylTabeli()
        {
            // Alternating row colour is applied only when the global setting asks for it. The
            // colour is never reset here, so turning the setting off needs a reload of the form.
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colV"].Visible = false;
            // Selector index 1 shows the gross sale price column colSprzedazB and hides the net
            // colSprzedaz. Every other index does the opposite. The purchase, net and gross value
            // columns are visible in both cases.
            if (_nettoczybrutto.SelectedIndex == 1)
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colSprzedazB"].Visible = true;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
            }
            else
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colSprzedazB"].Visible = false;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
            }
            // These columns stay in the table for saving and calculations but are never shown to
            // the user.
            Grid.Columns["colPkwiu"].Visible = false;
            Grid.Columns["colKorekta"].Visible = false;
            Grid.Columns["colCenab_zakup"].Visible = false;
            Grid.Columns["colBrutto_zakup"].Visible = false;
            Grid.Columns["colIlosc_old"].Visible = false;
            Grid.Columns["colGtu"].Visible = false;
            // All six price and value columns use the same global format string, so they display
            // with the same precision that DodajZbiorczyEan uses when it rounds.
            Grid.Columns["colCena"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colCenaB"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colSprzedaz"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colSprzedazB"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colWartosc"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colWartoscB"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            // Saved widths are stored per form name and per user as "name:width" pairs joined by
            // semicolons. For example, "colNazwa:250;colKod:80" sets colNazwa to 250 and colKod to
            // 80.
            string columns = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            // An empty string means no saved layout, and the designer widths are kept.
            if (columns != "")
            {
                foreach (string column in columns.Split(';'))
                {
                    string[] name = column.Split(':');
                    // A pair with an unknown column, a missing width or a non-numeric width throws
                    // inside the loop. It is skipped silently and the other pairs are still
                    // applied.
                    try
                    {
                        Grid.Columns[name[0]].Width = Convert.ToInt32(name[1]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Replaces ds_dane with a new, empty table and binds it to Grid, which drops any rows
        /// shown before. The column names here are the keys that DodajZbiorczyEan writes to, so
        /// renaming one means changing those writes too.
        /// </summary>
        protected void NoweDane()
        {
            // Tworzenie nowego DataTable do zapisywania wartości w tabeli
            ds_dane = new DataTable("Customers");

            // Tworzenie nowych kolumn
            DataColumn dcstory = new DataColumn("id", typeof(int));
            // Only id is typed, as int. All other columns are untyped, so DataTable stores them as
            // strings, and decimals written into them are stored as text.
            DataColumn dcstory1 = new DataColumn("v");
            DataColumn dcstory2 = new DataColumn("lp");
            DataColumn dcstory3 = new DataColumn("nazwa");
            DataColumn dcstory4 = new DataColumn("kod");
            DataColumn dcstory5 = new DataColumn("ilosc");
            DataColumn dcstory6 = new DataColumn("jm");
            DataColumn dcstory7 = new DataColumn("cena");
            DataColumn dcstory8 = new DataColumn("cenab");
            DataColumn dcstory9 = new DataColumn("vat");
            DataColumn dcstory10 = new DataColumn("rabat");
            DataColumn dcstory11 = new DataColumn("sprz");
            DataColumn dcstory12 = new DataColumn("sprzb");
            DataColumn dcstory13 = new DataColumn("wartosc");
            DataColumn dcstory14 = new DataColumn("wartoscb");
            DataColumn dcstory15 = new DataColumn("pkwiu");
            DataColumn dcstory16 = new DataColumn("korekta");
            DataColumn dcstory17 = new DataColumn("ilosc_old");
            DataColumn dcstory18 = new DataColumn("cenab_zakup");
            DataColumn dcstory19 = new DataColumn("brutto_zakup");
            DataColumn dcstory20 = new DataColumn("ean");
            DataColumn dcstory21 = new DataColumn("kosztowy");
            DataColumn dcstory22 = new DataColumn("polowavat");
            DataColumn dcstory23 = new DataColumn("podzielnaplatnosc");
            DataColumn dcstory24 = new DataColumn("gtu");

            // Dodawanie nowych kolumn do DataTable
            ds_dane.Columns.Add(dcstory);
            ds_dane.Columns.Add(dcstory1);
            ds_dane.Columns.Add(dcstory2);
            ds_dane.Columns.Add(dcstory3);
            ds_dane.Columns.Add(dcstory4);
            ds_dane.Columns.Add(dcstory5);
            ds_dane.Columns.Add(dcstory6);
            ds_dane.Columns.Add(dcstory7);
            ds_dane.Columns.Add(dcstory8);
            ds_dane.Columns.Add(dcstory9);
            ds_dane.Columns.Add(dcstory10);
            ds_dane.Columns.Add(dcstory11);
            ds_dane.Columns.Add(dcstory12);
            ds_dane.Columns.Add(dcstory13);
            ds_dane.Columns.Add(dcstory14);
            ds_dane.Columns.Add(dcstory15);
            ds_dane.Columns.Add(dcstory16);
            // cenab_zakup and brutto_zakup are added before ilosc_old. The table's column order
            // therefore differs from the declaration order, which matters for any code that reads
            // columns by index.
            ds_dane.Columns.Add(dcstory18);
            ds_dane.Columns.Add(dcstory19);
            ds_dane.Columns.Add(dcstory17);
            ds_dane.Columns.Add(dcstory20);
            ds_dane.Columns.Add(dcstory21);
            ds_dane.Columns.Add(dcstory22);
            ds_dane.Columns.Add(dcstory23);
            ds_dane.Columns.Add(dcstory24);

            // Binding happens after all columns are added, so the grid sees the full schema at
            // once.
            Grid.DataSource = ds_dane;
            Grid.EnableDoubleBuffering();
        }

        /// <summary>
        /// Sets txtTermin to the issue date in txtDataWy plus the number of days stored in the
        /// dictionary entry for the selected payment method. For example, with an entry value of 14
        /// the due date is 14 days after the issue date.
        /// </summary>
        protected void cbPlatnosc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Documents with type codes OFE, OFW and WZ keep whatever due date they have.
                // Changing the payment method does not touch it.
                if (typ_Dok.Skrot != "OFE" && typ_Dok.Skrot != "OFW" && typ_Dok.Skrot != "WZ")
                {
                    // CzyJestPoId loads the entry into the shared Slownik object, and the next
                    // lines read its wartosc. The lookup has to come first.
                    Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
                    DateTime termin = default;
                    // An unparseable issue date, a missing selection or a failed lookup throws.
                    // The empty catch then leaves txtTermin unchanged without a message.
                    termin = Convert.ToDateTime(txtDataWy.Text);
                    termin = termin.AddDays((double)Slownik.wartosc);
                    txtTermin.Text = termin.ToShortDateString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Lets the sale date box accept digits, '-', '.' and a few control characters. Enter moves
        /// focus to the next control, and any other character is discarded. The issue date and due
        /// date handlers below follow the same rules.
        /// </summary>
        protected void txtDataSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits return early without setting Handled, so they reach the text box.
            if (e.KeyChar >= '0' & e.KeyChar <= '9')
            {
                return;
            }

            // The listed characters fall into the empty branch and are not handled, so the text
            // box processes them normally.
            if (e.KeyChar == '-' | e.KeyChar == '.' | e.KeyChar == 8 | e.KeyChar == 22 | e.KeyChar == 1 | e.KeyChar == 24)
            {
            }
            else if (e.KeyChar == 13)
            {
                // Handled stops the Enter character from reaching the box. SendKeys then moves
                // focus as if Tab had been pressed.
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filtering as the sale date box, applied to the issue date. That date also feeds the
        /// due date calculation in cbPlatnosc_SelectedIndexChanged.
        /// </summary>
        protected void txtDataWy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' & e.KeyChar <= '9')
            {
                return;
            }

            if (e.KeyChar == '-' | e.KeyChar == '.' | e.KeyChar == 8 | e.KeyChar == 22 | e.KeyChar == 1 | e.KeyChar == 24)
            {
            }
            else if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filtering as the other date boxes, applied to the due date box. It does not limit
        /// the date format, so text like "1.2-3" can still be typed.
        /// </summary>
        protected void txtTermin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' & e.KeyChar <= '9')
            {
                return;
            }

            if (e.KeyChar == '-' | e.KeyChar == '.' | e.KeyChar == 8 | e.KeyChar == 22 | e.KeyChar == 1 | e.KeyChar == 24)
            {
            }
            else if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the name box jumps straight to the sale date box instead of the next control in
        /// tab order.
        /// </summary>
        protected void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Enter in the code box also jumps to the sale date box.
        /// </summary>
        protected void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Enter in the tax number box is swallowed, and focus stays in the box.
        /// </summary>
        protected void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the person box moves focus to the next control in tab order.
        /// </summary>
        protected void txtOsoba_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Button handler that only delegates to DodajC.
        /// </summary>
        protected void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Metoda dodaje towar do kolekcji docuemnt oraz na fakturę
        /// </summary>
        private void DodajZbiorczyEan()
        {

            // The WPF window is created fresh on each call, so no codes carry over from an earlier
            // batch.
            var okno = new fZbiorczyEanWPF();
            // Sets the main MDI form as the owner of the WPF window, so the dialog stays tied to
            // that form.
            new WindowInteropHelper(okno).Owner = mDanePodstawowe._MDI.Handle;
            // Keyboard interop lets the WPF window receive typed text while it is hosted by a
            // Windows Forms application.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(okno);
            // ShowDialog blocks until the user closes the window. Zapisane and Kody are read only
            // after that.
            okno.ShowDialog();
            // Nothing is added unless the window reports a save and returned a non-empty code
            // list.
            if (okno.Zapisane && okno.Kody != "")
            {
                // Codes are split on CRLF, so each line is one code, and a code repeated on
                // several lines is added several times. Lines separated by a bare LF stay joined
                // as one code and will not be found.
                string[] list = Regex.Split(okno.Kody, "\r\n");
                foreach (string item in list)
                {
                    // Blank lines, such as a trailing line break, are skipped without a warning.
                    if (item != "")
                    {
                        // A new product object is used for each code, so nothing from the previous
                        // lookup remains.
                        cTowary towar = new();
                        towar.CzyJestPoEAN(item);
                        decimal netto = 0;
                        decimal brutto = 0;
                        // A false czyPoczatek after the EAN lookup is treated as a hit. Otherwise
                        // the else branch at the end warns that the code is not in the product
                        // file.
                        if (!towar.czyPoczatek())
                        {
                            // The discount is a percentage applied to both catalogue prices, and
                            // each result is rounded by passing it through the format mask. For
                            // example, with a price of 100, a gross price of 123 and _rabat 10,
                            // with a two-decimal mask, netto becomes 90.00 and brutto 110.70.
                            decimal wartosc = towar.cena * (1 - (_rabat / 100));
                            netto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                            wartosc = towar.cenaBrutto * (1 - (_rabat / 100));
                            brutto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                            // A non-zero selector index recomputes net from gross: 110.70 / (1 +
                            // 0.23) = 90.00. Index 0 recomputes gross from net: the VAT 90.00 *
                            // 0.23 = 20.70 is rounded first, then added, giving 110.70. Whichever
                            // side leads, the other is derived from it, so rounding differences
                            // end up on the derived side.
                            if (_nettoczybrutto.SelectedIndex != 0)
                            {
                                wartosc = brutto / (1 + towar.vatStawkaWartosc);
                                wartosc = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                                netto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                            }
                            else
                            {
                                wartosc = netto * towar.vatStawkaWartosc;
                                wartosc = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask)) + netto;
                                brutto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                            }
                            // Margin documents take priority over the currency check. A margin
                            // document priced in a currency still uses home prices and is not
                            // divided by the exchange rate.
                            if (mCzyMarza)
                            {
                                // dodawanie danych na fakturę marża
                                Int32 zb = 0;
                                // With automatic summing on, the first row whose code, net price
                                // and discount all match the product and the current _rabat is
                                // chosen. zb holds that row index plus one, so 0 means no match.
                                if (mDanePodstawowe.AutoSumujTowar == true)
                                {
                                    for (int i = 0; i < Grid.Rows.Count; i++)
                                    {
                                        if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == towar.indeks
                                            && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == towar.cena
                                            && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == _rabat)
                                        {
                                            zb = i + 1;
                                            break;
                                        }
                                    }
                                }
                                // A new row is added when summing is off or no row matched.
                                // Otherwise the quantity of the matched row goes up by one.
                                if (mDanePodstawowe.AutoSumujTowar == false || zb == 0)
                                {
                                    DataRow wiersz = null;
                                    wiersz = ds_dane.NewRow();
                                    wiersz["id"] = towar.id;
                                    // For document types RAC, PRR, RAW and KRAW, or when the
                                    // global VAT exemption is set, the numeric rate column v is
                                    // "0" and the vat text is "zw". Otherwise both come from the
                                    // product's rate.
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        wiersz["v"] = "0";
                                    }
                                    else
                                    {
                                        wiersz["v"] = towar.vatStawkaWartosc;
                                    }
                                    wiersz["nazwa"] = towar.nazwa;
                                    wiersz["kod"] = towar.indeks;
                                    // Each scanned code counts as a quantity of one. Both sale
                                    // price and line value start equal to the unit price.
                                    wiersz["ilosc"] = 1.ToString();
                                    wiersz["cena"] = towar.cena;
                                    wiersz["cenab"] = towar.cenaBrutto;
                                    wiersz["jm"] = towar.jm;
                                    wiersz["ean"] = towar.ean;
                                    // The discount is rounded to four places and passed through
                                    // UsuwanieZerZKonca before it is stored as text.
                                    wiersz["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(_rabat, 4)).ToString();
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        wiersz["vat"] = "zw";
                                    }
                                    else
                                    {
                                        wiersz["vat"] = towar.vatStawka;
                                    }
                                    // Stored prices are already rounded, and they are written as
                                    // formatted strings because these columns are untyped.
                                    wiersz["sprz"] = netto.ToString(mDanePodstawowe.Mask);
                                    wiersz["sprzb"] = brutto.ToString(mDanePodstawowe.Mask);
                                    wiersz["wartosc"] = netto.ToString(mDanePodstawowe.Mask);
                                    wiersz["wartoscb"] = brutto.ToString(mDanePodstawowe.Mask);
                                    // Margin rows start with zero purchase prices. This branch
                                    // does not set the polowavat, kosztowy or podzielnaplatnosc
                                    // flags, which the other two branches copy from the product.
                                    if (mCzyMarza)
                                    {
                                        wiersz["cenab_zakup"] = 0;
                                        wiersz["brutto_zakup"] = 0;
                                    }
                                    wiersz["pkwiu"] = towar.pkwiu;
                                    ds_dane.Rows.Add(wiersz);
                                }
                                else
                                {
                                    // The increment goes through the Grid cell, not the DataRow,
                                    // so it relies on the grid being bound to ds_dane.
                                    Grid.Rows[zb - 1].Cells["colIlosc"].Value = 1 + Convert.ToDecimal(Grid.Rows[zb - 1].Cells["colIlosc"].Value);
                                }
                                // wyliczanie podsumowania
                                Przelicz();
                                // usuwanie i zmienianie stanu aktywności
                                btUsun.Enabled = true;
                                btZmien.Enabled = true;
                            }
                            else if (mCzyWalutowy == false)
                            {
                                // The regular home-currency branch. It matches and adds rows the
                                // same way as the margin branch and also copies the product's
                                // polowavat, kosztowy and podzielnaplatnosc flags.
                                Int32 zb = 0;
                                if (mDanePodstawowe.AutoSumujTowar == true)
                                {
                                    for (int i = 0; i < Grid.Rows.Count; i++)
                                    {
                                        if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == towar.indeks
                                            && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == towar.cena
                                            && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == _rabat)
                                        {
                                            zb = i + 1;
                                            break;
                                        }
                                    }
                                }
                                if (mDanePodstawowe.AutoSumujTowar == false || zb == 0)
                                {
                                    DataRow wiersz = null;
                                    wiersz = ds_dane.NewRow();
                                    wiersz["id"] = towar.id;
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        wiersz["v"] = "0";
                                    }
                                    else
                                    {
                                        wiersz["v"] = towar.vatStawkaWartosc;
                                    }
                                    wiersz["nazwa"] = towar.nazwa;
                                    wiersz["kod"] = towar.indeks;
                                    wiersz["ilosc"] = 1.ToString();
                                    wiersz["cena"] = towar.cena;
                                    wiersz["cenab"] = towar.cenaBrutto;
                                    wiersz["jm"] = towar.jm;
                                    wiersz["ean"] = towar.ean;
                                    // These three product flags are copied into the row so that
                                    // later calculation and saving can read them with the item.
                                    wiersz["polowavat"] = towar.PolowaVat;
                                    wiersz["kosztowy"] = towar.kosztowy;
                                    wiersz["podzielnaplatnosc"] = towar.podzielnaPlatnosc;
                                    wiersz["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(_rabat, 4)).ToString();
                                    if (typ_Dok.Skrot == "RAC" | typ_Dok.Skrot == "PRR" | typ_Dok.Skrot == "RAW" | typ_Dok.Skrot == "KRAW" | mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        wiersz["vat"] = "zw";
                                    }
                                    else
                                    {
                                        wiersz["vat"] = towar.vatStawka;
                                    }
                                    wiersz["sprz"] = netto.ToString(mDanePodstawowe.Mask);
                                    wiersz["sprzb"] = brutto.ToString(mDanePodstawowe.Mask);
                                    wiersz["wartosc"] = netto.ToString(mDanePodstawowe.Mask);
                                    wiersz["wartoscb"] = brutto.ToString(mDanePodstawowe.Mask);
                                    wiersz["pkwiu"] = towar.pkwiu;
                                    ds_dane.Rows.Add(wiersz);
                                }
                                else
                                {
                                    // The matched row gains one unit, and its prices stay as they
                                    // were when the row was first added.
                                    Grid.Rows[zb - 1].Cells["colIlosc"].Value = 1 + Convert.ToDecimal(Grid.Rows[zb - 1].Cells["colIlosc"].Value);
                                }
                                // liczenie podsumowania
                                Przelicz();
                                // usuwanie i zmienianie aktywności
                                btUsun.Enabled = true;
                                btZmien.Enabled = true;
                            }
                            else
                            {
                                // The currency branch finds a row to sum exactly as the others do.
                                // Prices are converted only when a new row is created.
                                Int32 zb = 0;
                                if (mDanePodstawowe.AutoSumujTowar == true)
                                {
                                    for (int i = 0; i < Grid.Rows.Count; i++)
                                    {
                                        if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == towar.indeks
                                            && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == towar.cena
                                            && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == _rabat)
                                        {
                                            zb = i + 1;
                                            break;
                                        }
                                    }
                                }
                                if (mDanePodstawowe.AutoSumujTowar == false || zb == 0)
                                {
                                    // faktura walutowa
                                    netto = towar.cena / Convert.ToDecimal(txtKurs.Text);
                                    // Both catalogue prices are divided by the rate in txtKurs,
                                    // rounded, then discounted and rounded again. For example, a
                                    // price of 400 at rate 4 gives 100.00, and a 10 percent
                                    // discount gives 90.00. A rate that cannot be parsed, or a
                                    // rate of zero, throws here and stops the rest of the batch.
                                    wartosc = Convert.ToDecimal(netto.ToString(mDanePodstawowe.Mask)) * (1 - (_rabat / 100));
                                    netto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                                    brutto = towar.cenaBrutto / Convert.ToDecimal(txtKurs.Text);
                                    wartosc = Convert.ToDecimal(brutto.ToString(mDanePodstawowe.Mask)) * (1 - (_rabat / 100));
                                    brutto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                                    // After conversion, the same net/gross recalculation as above
                                    // is repeated on the foreign-currency amounts.
                                    if (_nettoczybrutto.SelectedIndex != 0)
                                    {
                                        wartosc = brutto / (1 + towar.vatStawkaWartosc);
                                        wartosc = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                                        netto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                                    }
                                    else
                                    {
                                        wartosc = netto * towar.vatStawkaWartosc;
                                        wartosc = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask)) + netto;
                                        brutto = Convert.ToDecimal(wartosc.ToString(mDanePodstawowe.Mask));
                                    }
                                    DataRow wiersz = null;
                                    wiersz = ds_dane.NewRow();
                                    wiersz["id"] = towar.id;
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        wiersz["v"] = "0";
                                    }
                                    else
                                    {
                                        wiersz["v"] = towar.vatStawkaWartosc;
                                    }
                                    wiersz["nazwa"] = towar.nazwa;
                                    wiersz["kod"] = towar.indeks;
                                    wiersz["ilosc"] = 1.ToString();
                                    // The unit prices stored in the row are the converted
                                    // catalogue prices before discount. Only sprz and wartosc
                                    // carry the discount.
                                    wiersz["cena"] = Convert.ToDecimal((towar.cena / Convert.ToDecimal(txtKurs.Text)).ToString(mDanePodstawowe.Mask));
                                    wiersz["cenab"] = Convert.ToDecimal((towar.cenaBrutto / Convert.ToDecimal(txtKurs.Text)).ToString(mDanePodstawowe.Mask));
                                    wiersz["jm"] = towar.jm;
                                    wiersz["ean"] = towar.ean;
                                    wiersz["polowavat"] = towar.PolowaVat;
                                    wiersz["kosztowy"] = towar.kosztowy;
                                    wiersz["podzielnaplatnosc"] = towar.podzielnaPlatnosc;
                                    wiersz["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(_rabat, 4)).ToString();
                                    if (typ_Dok.Skrot == "RAC" | typ_Dok.Skrot == "PRR" | typ_Dok.Skrot == "RAW" | typ_Dok.Skrot == "KRAW" | mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        wiersz["vat"] = "zw";
                                    }
                                    else
                                    {
                                        wiersz["vat"] = towar.vatStawka;
                                    }
                                    wiersz["sprz"] = netto.ToString(mDanePodstawowe.Mask);
                                    wiersz["sprzb"] = brutto.ToString(mDanePodstawowe.Mask);
                                    wiersz["wartosc"] = netto.ToString(mDanePodstawowe.Mask);
                                    wiersz["wartoscb"] = brutto.ToString(mDanePodstawowe.Mask);
                                    wiersz["pkwiu"] = towar.pkwiu;
                                    ds_dane.Rows.Add(wiersz);
                                }
                                else
                                {
                                    // The same quantity increase through the bound grid as in the
                                    // other branches.
                                    Grid.Rows[zb - 1].Cells["colIlosc"].Value = 1 + Convert.ToDecimal(Grid.Rows[zb - 1].Cells["colIlosc"].Value);
                                }
                                // liczenie podsumowania
                                Przelicz();
                                // usuwanie i zmienianie aktywności
                                btUsun.Enabled = true;
                                btZmien.Enabled = true;
                            }
                        }
                        else
                        {
                            // A missing code shows one warning per line and the loop goes on.
                            // Codes found before and after it are still added.
                            cFunkcje.OknoWiadomosciOstrzezenie("Nie ma towaru o kodzie " + item + " w kartotece.");
                        }
                    }
                }
            }
        }
    }
}
