/*
 * Recalculates a sales document's line values and totals from its grid, handles złoty or foreign
 * currency documents with prices entered net or gross, and rebuilds the line-driven JPK GTU flags;
 * it also lets the user pick a contractor and copies that contractor's data into the form.
 * Przelicz clears the GTU flags and then walks the rows. For each row it fills the missing value
 * column and sums net, VAT and gross. It may regroup the sums per VAT rate and subtract linked
 * advance invoices. Finally it writes the results to fields and text boxes and calls
 * Oznaczenie_jpk_vat_zapis. WybierzKontrahenta_v shows the contractor list, stores the chosen id
 * in idK and then calls Przepisz, which reads that contractor, updates the form and the shared
 * aOznaczenie_jpk_vat array, and ends with Ustawienia.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fDokument : Form
{
	/// <summary>
	/// Rows are read from Grid by the index of ds_dane, so both must hold the same rows in the same
	/// order. Whenever _nettoczybrutto has index 1, the entered price is gross (colSprzedazB) and
	/// net is derived from it; otherwise net (colSprzedaz) is entered and gross is derived.
	/// </summary>
	protected virtual void Przelicz()
	{
		int wiersz = 0;
		decimal sumaNetto = 0m;
		decimal sumaVat = 0m;
		decimal sumaBrutto = 0m;
		// Purchase totals are used only for margin documents (mCzyMarza); they are copied to
		// mNetto_zakup and mBrutto_zakup after the loop.
		decimal nettoZakup = 0m;
		decimal bruttoZakup = 0m;
		// With no data set nothing is recalculated, and the totals, text boxes and flags keep
		// their previous values.
		if (ds_dane == null)
		{
			return;
		}
		wiersz = 0;
		nettoZakup = 0m;
		bruttoZakup = 0m;
		// The masks carry the currency symbol, so txtNetto and txtBrutto later get plain numbers
		// without a suffix.
		if (mCzyWalutowy)
		{
			txtNetto.Mask = "0.00 " + cbWaluta.Text;
			txtBrutto.Mask = "0.00 " + cbWaluta.Text;
			// An empty or zero rate is replaced by 1 because every foreign-currency formula below
			// multiplies or divides by txtKurs.
			if (txtKurs.Text == "" || txtKurs.Text == "0")
			{
				txtKurs.Text = "1";
			}
		}
		else
		{
			txtNetto.Mask = "0.00 zł";
			txtBrutto.Mask = "0.00 zł";
		}
		// All GTU flags are cleared first, so a flag stays set only while some current line still
		// carries that code.
		usuwanieOznaczenGtuDlaTowarow();
		for (wiersz = 0; wiersz <= ds_dane.Rows.Count - 1; wiersz++)
		{
			// An empty or non-positive colGtu sets nothing, and so does any FZ or KFZ document,
			// whatever its lines carry.
			if (Grid.Rows[wiersz].Cells["colGtu"].Value != DBNull.Value && Convert.ToInt32(Grid.Rows[wiersz].Cells["colGtu"].Value) > 0 && typ_Dok.Skrot != "FZ" && typ_Dok.Skrot != "KFZ")
			{
				// Values above 13 match no case and leave the flags as cleared.
				switch (Convert.ToInt32(Grid.Rows[wiersz].Cells["colGtu"].Value))
				{
				case 1:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = "1";
					break;
				case 2:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = "1";
					break;
				case 3:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = "1";
					break;
				case 4:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = "1";
					break;
				case 5:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = "1";
					break;
				case 6:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = "1";
					break;
				case 7:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = "1";
					break;
				case 8:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = "1";
					break;
				case 9:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = "1";
					break;
				case 10:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = "1";
					break;
				case 11:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = "1";
					break;
				case 12:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = "1";
					break;
				case 13:
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = "1";
					break;
				}
			}
			// Line numbers are renumbered on every recalculation, so deleting a row closes the
			// gap.
			Grid.Rows[wiersz].Cells["colLp"].Value = wiersz + 1;
			if (mCzyWalutowy)
			{
				if (!mCzyVATwWalucie)
				{
					// Gross price, VAT in złoty: VAT = gross×rate − gross×rate/(1+colV), rounded
					// in złoty, then converted back to net in the document currency. Example:
					// gross 123.00, colV 0.23, rate 4: 492 − 400 = 92.00 zł of VAT; 92.00/4 =
					// 23.00; net 100.00.
					if (_nettoczybrutto.SelectedIndex == 1)
					{
						// Each ToString("0.00") followed by Convert.ToDecimal rounds the value to
						// two places; both use the current culture, so the round trip parses back
						// the same number.
						Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
						sumaVat += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
						sumaNetto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
						sumaBrutto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
						Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
					}
					else
					{
						// The net line value is the price times the quantity, rounded to two
						// places before VAT is taken from it.
						Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
						// In net mode with VAT in złoty, VAT is net × colV × rate, so sumaVat holds
						// złoty while sumaNetto and sumaBrutto stay in the document currency.
						sumaVat += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
						sumaNetto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
						// Gross adds the złoty VAT converted back at the rate. Example: net
						// 100.00, colV 0.23, rate 4: VAT 92.00 zł, 92.00/4 = 23.00, gross 123.00.
						sumaBrutto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
						Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
					}
				}
				else if (_nettoczybrutto.SelectedIndex == 1)
				{
					// With VAT in the document currency, VAT is extracted from gross: 123.00 −
					// 123.00/1.23 = 23.00, leaving net 100.00.
					Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
					sumaVat += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
					sumaNetto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
					sumaBrutto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
					Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
				}
				else
				{
					// With VAT in the document currency, net prices are calculated exactly as on a
					// złoty document.
					Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
					sumaVat += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
					sumaNetto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
					sumaBrutto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
					Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
				}
			}
			else if (_nettoczybrutto.SelectedIndex == 1)
			{
				// Złoty document with gross prices: VAT is taken out of the gross line value, and
				// net is gross minus the rounded VAT, so net + VAT always equals gross per line.
				Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
				sumaVat += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
				sumaNetto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
				sumaBrutto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
				Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
			}
			else
			{
				// Złoty document with net prices: for example, 2 × 50.00 = 100.00 net, VAT 100.00
				// × 0.23 = 23.00, gross 123.00.
				Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
				sumaVat += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
				sumaNetto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
				sumaBrutto += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
				Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
			}
			if (mCzyMarza)
			{
				bruttoZakup += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value);
				// Purchase net is purchase gross minus the VAT it contains at the line's rate; for
				// example, 61.50 at 0.23 gives 61.50 − 11.50 = 50.00.
				nettoZakup += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
			}
		}
		if (mCzyMarza)
		{
			mBrutto_zakup = bruttoZakup;
			mNetto_zakup = nettoZakup;
		}
		// Each line's VAT is already rounded, so this only secures two places for the sum.
		sumaVat = Convert.ToDecimal(sumaVat.ToString("0.00"));
		// In gross mode net is rebuilt as gross minus total VAT, so the totals balance even when
		// the line nets were rounded separately.
		if (_nettoczybrutto.SelectedIndex == 1)
		{
			if (mCzyWalutowy)
			{
				if (!mCzyVATwWalucie)
				{
					// sumaVat is in złoty here, so it is converted to the document currency and
					// rounded before it is subtracted from gross.
					sumaNetto = sumaBrutto - Convert.ToDecimal((sumaVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
				}
				else
				{
					sumaNetto = sumaBrutto - sumaVat;
				}
			}
			else
			{
				sumaNetto = sumaBrutto - sumaVat;
			}
			sumaNetto = Convert.ToDecimal(sumaNetto.ToString("0.00"));
		}
		else
		{
			// For foreign documents in net mode, the gross built line by line is kept, because
			// sumaVat may be in złoty and cannot be added to net directly.
			if (!mCzyWalutowy)
			{
				// A złoty document's gross is net plus total VAT rather than the sum of line
				// grosses.
				sumaBrutto = sumaNetto + sumaVat;
			}
			sumaBrutto = Convert.ToDecimal(sumaBrutto.ToString("0.00"));
		}
		// wartosciWgStawek holds the value summed per rate, vatWgStawek the VAT per rate and stawki the rate
		// itself, all sharing one index.
		decimal[] wartosciWgStawek = new decimal[2] { 0m, 0m };
		decimal[] vatWgStawek = new decimal[2] { 0m, 0m };
		decimal[] stawki = new decimal[2] { 0m, 0m };
		bool znaleziono = false;
		int nrStawki = 0;
		// When per-line summing is off, VAT is calculated once per rate group instead of per line,
		// and every total is rebuilt from the row values. Example: two lines of net 0.10 at 0.23
		// give 0.02 + 0.02 = 0.04 per line but 0.20 × 0.23 = 0.046, so 0.05 per rate.
		if (!mDanePodstawowe.SumowanieVAT)
		{
			sumaBrutto = 0m;
			sumaNetto = 0m;
			sumaVat = 0m;
			for (wiersz = 0; wiersz <= ds_dane.Rows.Count - 1; wiersz++)
			{
				znaleziono = false;
				// The first row's rate seeds slot 0, while slot 1 starts with rate 0, so
				// zero-rated lines collect there without a resize.
				if (wiersz == 0)
				{
					stawki[0] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value);
				}
				// The search matches rates exactly and adds the row to the first slot that has its
				// rate; the gross value is used in gross mode and the net value otherwise.
				for (nrStawki = 1; nrStawki <= wartosciWgStawek.Length; nrStawki++)
				{
					if (Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) == stawki[nrStawki - 1])
					{
						if (_nettoczybrutto.SelectedIndex == 1)
						{
							wartosciWgStawek[nrStawki - 1] += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
						}
						else
						{
							wartosciWgStawek[nrStawki - 1] += Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
						}
						znaleziono = true;
						break;
					}
				}
				if (znaleziono)
				{
					continue;
				}
				// The search loop ran to its end, so nrStawki is Length + 1 and the resize appends
				// exactly one slot for the new rate.
				Array.Resize(ref wartosciWgStawek, nrStawki);
				Array.Resize(ref vatWgStawek, nrStawki);
				Array.Resize(ref stawki, nrStawki);
				stawki[nrStawki - 1] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value);
				if (_nettoczybrutto.SelectedIndex == 1)
				{
					wartosciWgStawek[nrStawki - 1] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
				}
				else
				{
					wartosciWgStawek[nrStawki - 1] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
				}
			}
			// Each rate group's VAT uses the same formula as the per-line branch of the matching
			// mode, but is applied to the group sum and rounded once.
			for (nrStawki = 1; nrStawki <= wartosciWgStawek.Length; nrStawki++)
			{
				if (_nettoczybrutto.SelectedIndex == 1)
				{
					sumaBrutto += wartosciWgStawek[nrStawki - 1];
				}
				else
				{
					sumaNetto += wartosciWgStawek[nrStawki - 1];
				}
				if (mCzyWalutowy)
				{
					if (!mCzyVATwWalucie)
					{
						if (_nettoczybrutto.SelectedIndex == 1)
						{
							vatWgStawek[nrStawki - 1] = Convert.ToDecimal((wartosciWgStawek[nrStawki - 1] * Convert.ToDecimal(txtKurs.Text) - wartosciWgStawek[nrStawki - 1] * Convert.ToDecimal(txtKurs.Text) / (decimal.One + stawki[nrStawki - 1])).ToString("0.00"));
						}
						else
						{
							vatWgStawek[nrStawki - 1] = Convert.ToDecimal((wartosciWgStawek[nrStawki - 1] * stawki[nrStawki - 1] * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
						}
					}
					else if (_nettoczybrutto.SelectedIndex == 1)
					{
						vatWgStawek[nrStawki - 1] = Convert.ToDecimal((wartosciWgStawek[nrStawki - 1] - wartosciWgStawek[nrStawki - 1] / (decimal.One + stawki[nrStawki - 1])).ToString("0.00"));
					}
					else
					{
						vatWgStawek[nrStawki - 1] = Convert.ToDecimal((wartosciWgStawek[nrStawki - 1] * stawki[nrStawki - 1]).ToString("0.00"));
					}
				}
				else if (_nettoczybrutto.SelectedIndex == 1)
				{
					vatWgStawek[nrStawki - 1] = Convert.ToDecimal((wartosciWgStawek[nrStawki - 1] - wartosciWgStawek[nrStawki - 1] / (decimal.One + stawki[nrStawki - 1])).ToString("0.00"));
				}
				else
				{
					vatWgStawek[nrStawki - 1] = Convert.ToDecimal((wartosciWgStawek[nrStawki - 1] * stawki[nrStawki - 1]).ToString("0.00"));
				}
				sumaVat += vatWgStawek[nrStawki - 1];
			}
			if (_nettoczybrutto.SelectedIndex == 1)
			{
				if (mCzyWalutowy)
				{
					if (!mCzyVATwWalucie)
					{
						sumaNetto = sumaBrutto - Convert.ToDecimal((sumaVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
					}
					else
					{
						sumaNetto = sumaBrutto - sumaVat;
					}
				}
				else
				{
					sumaNetto = sumaBrutto - sumaVat;
				}
			}
			else if (mCzyWalutowy)
			{
				if (!mCzyVATwWalucie)
				{
					// In net mode with VAT in złoty, gross is net plus the total VAT converted at
					// the rate and rounded; for example, 100.00 + 92.00/4 = 123.00.
					sumaBrutto = sumaNetto + Convert.ToDecimal((sumaVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
				}
				else
				{
					sumaBrutto = sumaNetto + sumaVat;
				}
			}
			else
			{
				sumaBrutto = sumaNetto + sumaVat;
			}
		}
		// On the final invoice, advance invoices (iszaliczka=1) linked to the same order are
		// deducted, so the totals show only what is still due. Net, VAT and gross are reduced
		// separately by their stored sums. An advance (ZAL) keeps its own totals.
		if (IdZamowienie > 0 && typ_Dok.Skrot != "ZAL")
		{
			// The sums come from stored documents; if no advance matches, wartoscDziesietna
			// supplies what this service returns for an empty sum.
			IZestawRekordowService zaliczki = new ZestawRekordowService("select sum(netto) as cnetto, sum(vat) as cvat, sum(brutto) as cbrutto from dok where iszaliczka=1 and idzam=" + IdZamowienie.ToString());
			sumaNetto -= zaliczki.wartoscDziesietna("cnetto");
			sumaVat -= zaliczki.wartoscDziesietna("cvat");
			sumaBrutto -= zaliczki.wartoscDziesietna("cbrutto");
		}
		// The calculated totals are kept in fields for other parts of the form, separately from
		// the display text.
		mNetto_cal = sumaNetto;
		mVat_cal = sumaVat;
		mBrutto_cal = sumaBrutto;
		// Net and gross are written unformatted because the masks set above supply the format.
		txtNetto.Text = sumaNetto.ToString();
		txtVat.Text = sumaVat.ToString("N2");
		txtBrutto.Text = sumaBrutto.ToString();
		// A paid amount that cannot be parsed counts as zero, so the remaining amount falls back
		// to the full gross.
		decimal zaplacono = default(decimal);
		try
		{
			zaplacono = Convert.ToDecimal(txtZaplacono.Text);
		}
		catch
		{
			zaplacono = default(decimal);
		}
		// The remaining amount is gross after advance deductions minus the amount already paid.
		txtPozostalo.Text = (sumaBrutto - zaplacono).ToString("0.00");
		// Edit and delete are disabled when there are no rows; this method does not enable them
		// again.
		if (ds_dane.Rows.Count <= 0)
		{
			btUsun.Enabled = false;
			btZmien.Enabled = false;
		}
		// The flags rebuilt in the loop are passed on only after all rows have been processed.
		Oznaczenie_jpk_vat_zapis();
	}

	/// <summary>
	/// Only the 13 GTU positions are reset; other flags in aOznaczenie_jpk_vat, such as TP, keep
	/// their values.
	/// </summary>
	protected void usuwanieOznaczenGtuDlaTowarow()
	{
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = "0";
		aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = "0";
	}

	/// <summary>
	/// The public entry point delegates to the virtual method, so derived forms can change how a
	/// contractor is chosen.
	/// </summary>
	public void WybierzKontrahenta()
	{
		WybierzKontrahenta_v();
	}

	/// <summary>
	/// The chosen id is read from Lista after the modal dialog closes, and an id of 0 leaves the
	/// form unchanged.
	/// </summary>
	protected virtual void WybierzKontrahenta_v()
	{
		try
		{
			// An existing list form is refreshed and reused; a disposed one is replaced. If Lista
			// is null, this check throws and the catch path builds a new list.
			if (Lista.IsDisposed)
			{
				Lista = null;
				Lista = new Kontrahenci.fListKontrahentow();
			}
			else
			{
				Lista.NoweDane();
			}
			Lista.Uzyj = true;
			// When ldataWplywu is visible and the document is not ZAM, type 2 is requested; every
			// other case requests type 1.
			if (ldataWplywu.Visible && typ_Dok.Skrot != "ZAM")
			{
				Lista.TypKlienta = 2;
			}
			else
			{
				Lista.TypKlienta = 1;
			}
			((Form)(object)Lista).ShowDialog((IWin32Window)this);
			// Focus is called only after the modal dialog has returned.
			Lista.Focus();
		}
		catch
		{
			// On any failure above, a fresh list is created and shown once with the same settings.
			Lista = new Kontrahenci.fListKontrahentow();
			Lista.Uzyj = true;
			if (ldataWplywu.Visible && typ_Dok.Skrot != "ZAM")
			{
				Lista.TypKlienta = 2;
			}
			else
			{
				Lista.TypKlienta = 1;
			}
			((Form)(object)Lista).ShowDialog((IWin32Window)this);
		}
		// idK is the contractor id that Przepisz loads next.
		idK = Lista.mId_;
		if (idK != 0)
		{
			btDodaj.Enabled = true;
			txtDataSp.Focus();
			Przepisz();
			// If the setting is on, the item dialog opens right after the contractor has been
			// copied.
			if (mDanePodstawowe.AutoOtworzDadajTowar)
			{
				DodajC();
			}
		}
	}

	/// <summary>
	/// The button calls the virtual method directly, skipping the public wrapper.
	/// </summary>
	protected void btLista_Click(object sender, EventArgs e)
	{
		WybierzKontrahenta_v();
	}

	/// <summary>
	/// The contractor is loaded by idK, so idK must be set before this call.
	/// </summary>
	protected void Przepisz()
	{
		cKontrahent cKontrahent = new cKontrahent();
		cKontrahent.id = idK;
		cKontrahent.CzyJest();
		txtNip.Text = cKontrahent.nip;
		_nipPrefixUE = cKontrahent.nipPrefixUE;
		_pesel = cKontrahent.pesel;
		_osobaFizyczna = cKontrahent.osobaFizyczna;
		_nrDowodu = cKontrahent.nrDowodu;
		_regon = cKontrahent.regon;
		txtKod.Text = cKontrahent.indeks;
		txtNazwa.Text = cKontrahent.nazwa;
		txtOsoba.Text = cKontrahent.osoba;
		_miejscowosc = cKontrahent.miejscowosc;
		_kraj = cKontrahent.kraj;
		_kraj_id = cKontrahent.kraj_id;
		_ulica = cKontrahent.ulica;
		_nrDomu = cKontrahent.nrDomu;
		_nrLokalu = cKontrahent.nrLokalu;
		_kodPocztowy = cKontrahent.KodPocztowy;
		lblHandlowiec.Text = Convert.ToString(cKontrahent.handlowiec);
		_odbiorca = cKontrahent.odbiorca;
		_odbiorca2 = cKontrahent.odbiorca2;
		// The recipient checkbox is offered only when the contractor has a recipient, the
		// recipient setting is on, and the document type is not OFE, WZ, OFW, FZ or KFZ.
		if (cKontrahent.odbiorca != "" && mDanePodstawowe.Odbiorca && typ_Dok.Skrot != "OFE" && typ_Dok.Skrot != "WZ" && typ_Dok.Skrot != "OFW" && typ_Dok.Skrot != "FZ" && typ_Dok.Skrot != "KFZ")
		{
			chkOdbiorcaNaDokumencie.Checked = true;
			chkOdbiorcaNaDokumencie.Enabled = true;
			chkOdbiorcaNaDokumencie.Visible = true;
		}
		else
		{
			// Otherwise the box is cleared and disabled, but its visibility is left as it was.
			chkOdbiorcaNaDokumencie.Checked = false;
			chkOdbiorcaNaDokumencie.Enabled = false;
		}
		_jst = cKontrahent.jst;
		_ulicaOdbiorca = cKontrahent.ulicaOdbiorca;
		_nrDomuOdbiorca = cKontrahent.nrDomuOdbiorca;
		_nrLokaluOdbiorca = cKontrahent.nrLokaluOdbiorca;
		_kodPocztowyOdbiorca = cKontrahent.kodPocztowyOdbiorca;
		_miejscowoscOdbiorca = cKontrahent.miejscowoscOdbiorca;
		_krajOdbiorca = cKontrahent.krajOdbiorca;
		_krajOdbiorcaId = cKontrahent.krajOdbiorcaId;
		_nipOdbiorcy = cKontrahent.nipOdbiorcy;
		_regonOdbiorcy = cKontrahent.regonOdbiorcy;
		_GLN = cKontrahent.GLN;
		_GLNOdbiorca = cKontrahent.GLNOdbiorca;
		_rabat = Convert.ToDecimal(cKontrahent.rabat);
		_cennik = cKontrahent.cennik;
		_krs = cKontrahent.krs;
		// In PRO mode the contractor's default bank is preselected unless it is empty, "0" or
		// "-1"; any error is ignored, and the selection then stays as it was.
		if (mDanePodstawowe.PRO > 0)
		{
			try
			{
				if (cKontrahent.domyslnyIdBanku != "" && cKontrahent.domyslnyIdBanku != "0" && cKontrahent.domyslnyIdBanku != "-1")
				{
					cRozszerzenia.ZaznaczWybraneBanki(ccBanki, cKontrahent.domyslnyIdBanku, true);
				}
			}
			catch
			{
			}
		}
		// The payment form is matched by name against the dictionary records. num counts from 1,
		// so the combo box must list the entries in dictionary order; without a match the
		// selection is left as it was.
		cSlownik cSlownik = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);
		try
		{
			cSlownik.Odswiez();
			cSlownik.pierwszyRekord();
			int num = 1;
			while (!cSlownik.czyPoczatek())
			{
				if (cSlownik.nazwa == cKontrahent.domyslnyTermin)
				{
					((ListControl)cbPlatnosc).SelectedIndex = num - 1;
					break;
				}
				num++;
				cSlownik.nastepnyRekord();
			}
		}
		catch
		{
		}
		if (mDanePodstawowe.PRO > 0)
		{
			// A description is filled in only when the field is empty, so text already typed is
			// kept; the document type's text follows after a blank line.
			if (txtOpis.Text == "")
			{
				txtOpis.Text = cKontrahent.opis;
				if (typ_Dok.Opis != "")
				{
					txtOpis.Text = txtOpis.Text + "\n\n" + typ_Dok.Opis;
				}
			}
			// The TP flag follows the contractor and is saved at once, while the GTU flags are
			// left to Przelicz.
			if (cKontrahent.jpk_tp)
			{
				aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] = "1";
			}
			else
			{
				aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] = "0";
			}
			Oznaczenie_jpk_vat_zapis();
		}
		// The settings are reapplied last, after every contractor field has been copied.
		Ustawienia();
	}
}
