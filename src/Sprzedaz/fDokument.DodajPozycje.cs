/*
 * Adds an item line to the document being edited by opening one of three item dialogs, chosen by
 * whether the document is margin-based (mCzyMarza), in a currency (mCzyWalutowy) or neither. Each
 * branch gives the dialog the ids already on the grid, the net/gross choice and idK, then reads
 * the chosen item back only if the dialog set Zapisane. The result either becomes a new row in
 * ds_dane or, with AutoSumujTowar on, is added to the quantity of a matching grid row. Przelicz
 * then recomputes the document, and AutoOtworzDadajTowar makes the method call itself to open the
 * dialog again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// Virtual, so a derived form can replace how items are added; the three branches repeat
        /// the same read-back steps but differ in which columns they fill.
        /// </summary>
        protected virtual void DodajC()
        {
            // Snapshot of the colId value of every grid row, in grid order, handed to the dialog
            // as IdTowarow; an empty grid gives an empty array, and a null cell becomes 0 through
            // Convert.ToInt32.
            int[] tmp_pid = new int[Grid.Rows.Count];
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                tmp_pid[i] = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
            }

            // Margin mode takes precedence: when mCzyMarza is set, the currency flag is not
            // checked at all.
            if (this.mCzyMarza)
            {
                fDodajTowar_marza f = new fDodajTowar_marza();
                // While lDokDostawcy is hidden, the dialog gets the form's default discount and
                // price list and works as a sale; when it is shown, only Zakupy is set to true and
                // the defaults are left unset.
                if (this.lDokDostawcy.Visible == false)
                {
                    f.DomyslnyRabat = this._rabat;
                    f.DomyslnyCennik = this._cennik;
                    f.Zakupy = false;
                }
                else f.Zakupy = true;
                f.IdTowarow = tmp_pid;
                // Any selection other than the first entry counts as gross, including no selection
                // (-1).
                f.czyBrutto = this._nettoczybrutto.SelectedIndex != 0;
                f.idK = idK;
                f.ShowDialog(this);
                f.Focus();

                // Cancelling the dialog leaves the grid, the totals and the buttons unchanged.
                if (f.Zapisane == true)
                {
                    int tmpRow = 0;
                    // A row matches only when code, price and discount are all exactly equal, and
                    // the first match in grid order wins.
                    if (mDanePodstawowe.AutoSumujTowar)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == f.Kod && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == f.Cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == f.Rabat)
                            {
                                // Stored one-based so that 0 can mean no match; a match at grid
                                // index 2 gives tmpRow 3, and the merge below writes back to index
                                // 2.
                                tmpRow = (i + 1);
                                break;
                            }
                        }
                    }

                    // A new row is added when summing is off or nothing matched; otherwise the
                    // existing line is merged.
                    if (mDanePodstawowe.AutoSumujTowar == false || tmpRow == 0)
                    {
                        DataRow row = null;
                        row = ds_dane.NewRow();
                        row["id"] = f.mId;
                        // For these four document type codes, or when
                        // mDanePodstawowe.ZwolnienieZVAT is set, v is forced to 0 and vat to the
                        // literal "zw", whatever the dialog returned; the same test is repeated
                        // before vat is written.
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            row["v"] = 0;
                        }
                        else
                        {
                            row["v"] = f.V;
                        }
                        row["nazwa"] = f.Nazwa;
                        row["kod"] = f.Kod;
                        // Quantity is stored after myMath.UsuwanieZerZKonca, while cena and cenab
                        // go in as the dialog's raw values.
                        row["ilosc"] = myMath.UsuwanieZerZKonca(f.Ilosc);
                        row["cena"] = f.Cena;
                        row["cenab"] = f.Cenab;
                        row["jm"] = f.JM;
                        row["ean"] = f.EAN;
                        row["gtu"] = f.Gtu;
                        // The discount is rounded to four decimal places, then trimmed with
                        // myMath.UsuwanieZerZKonca and stored as text.
                        row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(f.Rabat, 4)).ToString();
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            row["vat"] = "zw";
                        }
                        else
                        {
                            row["vat"] = f.Vat;
                        }
                        // These four amounts are stored as strings formatted with
                        // mDanePodstawowe.Mask.
                        row["sprz"] = f.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        row["sprzb"] = f.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        row["wartosc"] = f.Wartosc.ToString(mDanePodstawowe.Mask);
                        row["wartoscb"] = f.Wartoscb.ToString(mDanePodstawowe.Mask);
                        // The two *_zakup columns are written only on this margin path; the other
                        // two branches never set them.
                        if (this.mCzyMarza)
                        {
                            row["cenab_zakup"] = f.Cenab_zakup.ToString(mDanePodstawowe.Mask);
                            row["brutto_zakup"] = f.Brutto_zakup.ToString(mDanePodstawowe.Mask);
                        }
                        row["pkwiu"] = f.Pkwiu;
                        ds_dane.Rows.Add(row);
                    }
                    else
                    {
                        // Merging adds only the new quantity: an existing colIlosc of 2 plus
                        // f.Ilosc of 3 gives 5. Price, discount and the stored amounts on that
                        // line are not touched here, which is why Przelicz runs next.
                        Grid.Rows[(tmpRow - 1)].Cells["colIlosc"].Value = f.Ilosc + Convert.ToDecimal(Grid.Rows[(tmpRow - 1)].Cells["colIlosc"].Value);
                    }
                    // Runs after both the add and the merge path, so the document totals reflect
                    // either change.
                    this.Przelicz();
                    // Deleting and editing lines become available once an item has been added.
                    btUsun.Enabled = true;
                    btZmien.Enabled = true;
                    // The recursive call reopens the item dialog. The chain stops when a dialog
                    // closes without Zapisane, and each accepted item keeps one more call on the
                    // stack until then.
                    if (mDanePodstawowe.AutoOtworzDadajTowar)
                        DodajC();
                }
            }
            else
            {
                if (mCzyWalutowy == false)
                {
                    fDodajTowar f = new fDodajTowar();
                    if (this.lDokDostawcy.Visible == false)
                    {
                        f.DomyslnyRabat = this._rabat;
                        f.DomyslnyCennik = this._cennik;
                    }

                    // Here, unlike the other branches, purchase mode comes from the document type
                    // code (KFZ or FZ) rather than from lDokDostawcy; that label still decides
                    // whether the defaults are passed.
                    if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
                    {
                        f.czyZakup = true;
                    }
                    else
                    {
                        f.czyZakup = false;
                    }
                    f.czyBrutto = this._nettoczybrutto.SelectedIndex != 0;
                    f.typDok = typ_Dok.Skrot;
                    f.IdTowarow = tmp_pid;
                    f.idK = idK;
                    f.Focus();
                    f.ShowDialog(this);
                    // Same read-back as the margin branch, but this dialog also supplies
                    // polowavat, kosztowy and podzielnaplatnosc, and no *_zakup columns are
                    // written.
                    if (f.Zapisane == true)
                    {
                        int tmpRow = 0;
                        if (mDanePodstawowe.AutoSumujTowar)
                        {
                            for (int i = 0; i < Grid.Rows.Count; i++)
                            {
                                if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == f.Kod && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == f.Cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == f.Rabat)
                                {
                                    tmpRow = (i + 1);
                                    break;
                                }
                            }
                        }

                        if (mDanePodstawowe.AutoSumujTowar == false || tmpRow == 0)
                        {
                            DataRow row = null;
                            row = ds_dane.NewRow();
                            row["id"] = f.mId;
                            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT) row["v"] = 0;
                            else
                            row["v"] = f.V;
                            row["nazwa"] = f.Nazwa;
                            row["kod"] = f.Kod;
                            row["ilosc"] = myMath.UsuwanieZerZKonca(f.Ilosc);
                            row["cena"] = f.Cena;
                            row["cenab"] = f.Cenab;
                            row["jm"] = f.JM;
                            row["ean"] = f.EAN;
                            row["polowavat"] = f.Polowavat;
                            row["kosztowy"] = f.Kosztowy;
                            row["podzielnaplatnosc"] = f.PodzielnaPlatnosc;
                            row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(f.Rabat, 4)).ToString();
                            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                row["vat"] = "zw";
                            else
                                row["vat"] = f.Vat;
                            row["sprz"] = f.Sprzedaz.ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = f.Sprzedazb.ToString(mDanePodstawowe.Mask);
                            row["wartosc"] = f.Wartosc.ToString(mDanePodstawowe.Mask);
                            row["wartoscb"] = f.Wartoscb.ToString(mDanePodstawowe.Mask);
                            row["pkwiu"] = f.Pkwiu;
                            row["gtu"] = f.Gtu;

                            ds_dane.Rows.Add(row);
                        }
                        else
                        {
                            // Same quantity merge as the margin branch; the match still needs
                            // equal code, price and discount.
                            Grid.Rows[(tmpRow - 1)].Cells["colIlosc"].Value = f.Ilosc + Convert.ToDecimal(Grid.Rows[(tmpRow - 1)].Cells["colIlosc"].Value);
                        }
                        this.Przelicz();
                        btUsun.Enabled = true;
                        btZmien.Enabled = true;
                        // Reopens the dialog in the same way as the margin branch.
                        if (mDanePodstawowe.AutoOtworzDadajTowar) DodajC();
                    }
                }
                else
                {
                    // With no exchange rate entered, or text that is not a number, focus moves to
                    // the rate box and the dialog never opens.
                    decimal kurs;
                    if (txtKurs.Text == "" || !decimal.TryParse(txtKurs.Text, out kurs))
                    {
                        txtKurs.Focus();
                        return;
                    }
                    // The parsed rate and the text of the selected currency are set on the
                    // currency dialog before it opens.
                    fDodajTowar_waluta f = new fDodajTowar_waluta();
                    f.Kurs = kurs;
                    f.Waluta = cbWaluta.Text;
                    // Same rule as the margin branch: a visible lDokDostawcy means purchase mode
                    // with no default discount or price list.
                    if (this.lDokDostawcy.Visible == false)
                    {
                        f.DomyslnyRabat = this._rabat;
                        f.DomyslnyCennik = this._cennik;
                        f.Zakupy = false;
                    }
                    else f.Zakupy = true;
                    f.IdTowarow = tmp_pid;
                    f.czyBrutto = this._nettoczybrutto.SelectedIndex != 0;
                    f.typDok = typ_Dok.Skrot;
                    f.idK = idK;
                    f.ShowDialog(this);
                    f.Focus();

                    // The read-back mirrors the plain branch and fills the same columns, including
                    // polowavat, kosztowy and podzielnaplatnosc.
                    if (f.Zapisane == true)
                    {
                        int tmpRow = 0;
                        if (mDanePodstawowe.AutoSumujTowar)
                        {
                            for (int i = 0; i < Grid.Rows.Count; i++)
                            {
                                if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == f.Kod && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == f.Cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == f.Rabat)
                                {
                                    tmpRow = (i + 1);
                                    break;
                                }
                            }
                        }

                        // As in the other branches, summing looks only at code, price and
                        // discount, so the same item at a different price or discount gets a line
                        // of its own.
                        if (mDanePodstawowe.AutoSumujTowar == false || tmpRow == 0)
                        {
                            DataRow row = null;
                            row = ds_dane.NewRow();
                            row["id"] = f.mId;
                            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT) row["v"] = 0;
                            else
                            row["v"] = f.V;
                            row["nazwa"] = f.Nazwa;
                            row["kod"] = f.Kod;
                            row["ilosc"] = myMath.UsuwanieZerZKonca(f.Ilosc);
                            row["cena"] = f.Cena;
                            row["cenab"] = f.Cenab;
                            row["jm"] = f.JM;
                            row["ean"] = f.EAN;
                            row["polowavat"] = f.Polowavat;
                            row["kosztowy"] = f.Kosztowy;
                            row["podzielnaplatnosc"] = f.PodzielnaPlatnosc;
                            row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(f.Rabat, 4)).ToString();
                            row["gtu"] = f.Gtu;
                            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT) row["vat"] = "zw";
                            else
                            row["vat"] = f.Vat;
                            row["sprz"] = f.Sprzedaz.ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = f.Sprzedazb.ToString(mDanePodstawowe.Mask);
                            row["wartosc"] = f.Wartosc.ToString(mDanePodstawowe.Mask);
                            row["wartoscb"] = f.Wartoscb.ToString(mDanePodstawowe.Mask);
                            row["pkwiu"] = f.Pkwiu;
                            row["gtu"] = f.Gtu;
                            ds_dane.Rows.Add(row);
                        }
                        else
                        {
                            // The merged quantity is written to the grid cell, not to ds_dane
                            // directly.
                            Grid.Rows[(tmpRow - 1)].Cells["colIlosc"].Value = f.Ilosc + Convert.ToDecimal(Grid.Rows[(tmpRow - 1)].Cells["colIlosc"].Value);
                        }
                        this.Przelicz();
                        btUsun.Enabled = true;
                        btZmien.Enabled = true;
                        // The recursive call runs every check again from the top, including the
                        // exchange-rate parse, before the next dialog opens.
                        if (mDanePodstawowe.AutoOtworzDadajTowar) DodajC();
                    }
                }
            }
        }
    }
}
