using System;
using System.Linq;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fDokument : Form
{
	protected virtual void Przelicz()
	{
		int num = 0;
		decimal num2 = 0m;
		decimal num3 = 0m;
		decimal num4 = 0m;
		decimal num5 = 0m;
		decimal num6 = 0m;
		if (ds_dane == null)
		{
			return;
		}
		num = 0;
		num5 = 0m;
		num6 = 0m;
		if (mCzyWalutowy)
		{
			txtNetto.Mask = "0.00 " + ((Control)(object)cbWaluta).Text;
			txtBrutto.Mask = "0.00 " + ((Control)(object)cbWaluta).Text;
			// An empty or zero rate is replaced by 1 so the divisions by txtKurs below never
			// divide by zero.
			if (((Control)(object)txtKurs).Text == "" || ((Control)(object)txtKurs).Text == "0")
			{
				((Control)(object)txtKurs).Text = "1";
			}
		}
		else
		{
			txtNetto.Mask = "0.00 zł";
			txtBrutto.Mask = "0.00 zł";
		}
		// All GTU flags are cleared first, so a flag stays set only while some current line still
		// carries that group.
		usuwanieOznaczenGtuDlaTowarow();
		for (num = 0; num <= ds_dane.Rows.Count - 1; num++)
		{
			// A null or zero colGtu sets no flag. FZ and KFZ documents never set GTU flags.
			if (Grid.Rows[num].Cells["colGtu"].Value != DBNull.Value && Convert.ToInt32(Grid.Rows[num].Cells["colGtu"].Value) > 0 && typ_Dok.Skrot != "FZ" && typ_Dok.Skrot != "KFZ")
			{
				switch (Convert.ToInt32(Grid.Rows[num].Cells["colGtu"].Value))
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
			// Lp is renumbered from 1 on every recalculation, so it stays continuous after lines
			// are removed.
			Grid.Rows[num].Cells["colLp"].Value = num + 1;
			if (mCzyWalutowy)
			{
				if (!mCzyVATwWalucie)
				{
					if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
					{
						// Each line value is rounded to two places before anything is summed, so
						// totals are sums of rounded line values.
						Grid.Rows[num].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colIlosc"].Value)).ToString("0.00"));
						// With VAT kept in złoty, VAT is the foreign gross times the rate minus
						// the same over (1 + colV), rounded to grosze. Net in currency is the
						// gross minus that VAT divided back by the rate and rounded again.
						// Example: gross 123.00, rate 4, colV 0.23 gives VAT 492.00 − 400.00 =
						// 92.00 zł, which is 23.00 in currency, so net is 100.00.
						num3 += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
						num2 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
						num4 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value);
						Grid.Rows[num].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
					}
					else
					{
						Grid.Rows[num].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colIlosc"].Value)).ToString("0.00"));
						// In net mode with VAT in złoty, VAT is net × colV × rate, so num3 holds
						// złoty while num2 and num4 stay in the document currency.
						num3 += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
						num2 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value);
						// Gross in currency adds the złoty VAT converted back at the rate and
						// rounded, so line gross matches the VAT actually shown.
						num4 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00")) / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
						Grid.Rows[num].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value) * Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00")) / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
					}
				}
				else if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
				{
					Grid.Rows[num].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colIlosc"].Value)).ToString("0.00"));
					num3 += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
					num2 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
					num4 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value);
					Grid.Rows[num].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
				}
				else
				{
					Grid.Rows[num].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colIlosc"].Value)).ToString("0.00"));
					num3 += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value)).ToString("0.00"));
					num2 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value);
					num4 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value)).ToString("0.00"));
					Grid.Rows[num].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value)).ToString("0.00"));
				}
			}
			else if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
			{
				Grid.Rows[num].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colIlosc"].Value)).ToString("0.00"));
				num3 += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
				num2 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
				num4 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value);
				Grid.Rows[num].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
			}
			else
			{
				Grid.Rows[num].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colIlosc"].Value)).ToString("0.00"));
				num3 += Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value)).ToString("0.00"));
				num2 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value);
				num4 += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value)).ToString("0.00"));
				Grid.Rows[num].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value)).ToString("0.00"));
			}
			// In the margin scheme, purchase gross is summed, and purchase net is that gross minus
			// its VAT at the line's rate, rounded per line.
			if (mCzyMarza)
			{
				num6 += Convert.ToDecimal(Grid.Rows[num].Cells["colBrutto_zakup"].Value);
				num5 += Convert.ToDecimal(Grid.Rows[num].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[num].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal(Grid.Rows[num].Cells["colBrutto_zakup"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value))).ToString("0.00"));
			}
		}
		if (mCzyMarza)
		{
			mBrutto_zakup = num6;
			mNetto_zakup = num5;
		}
		// Line VATs are already rounded; this keeps the total at exactly two places.
		num3 = Convert.ToDecimal(num3.ToString("0.00"));
		if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
		{
			if (mCzyWalutowy)
			{
				if (!mCzyVATwWalucie)
				{
					// In gross mode, net is derived as gross minus VAT. With VAT in złoty, the VAT
					// is first converted to currency and rounded.
					num2 = num4 - Convert.ToDecimal((num3 / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
				}
				else
				{
					num2 = num4 - num3;
				}
			}
			else
			{
				num2 = num4 - num3;
			}
			num2 = Convert.ToDecimal(num2.ToString("0.00"));
		}
		else
		{
			// For foreign documents in net mode, the gross built line by line is kept, because
			// num3 may be in złoty and cannot be added to net directly.
			if (!mCzyWalutowy)
			{
				num4 = num2 + num3;
			}
			num4 = Convert.ToDecimal(num4.ToString("0.00"));
		}
		// array holds the value summed per rate, array2 the VAT per rate and array3 the rate
		// itself, all sharing one index.
		decimal[] array = new decimal[2] { 0m, 0m };
		decimal[] array2 = new decimal[2] { 0m, 0m };
		decimal[] array3 = new decimal[2] { 0m, 0m };
		bool flag = false;
		int num7 = 0;
		// When SumowanieVAT is off, totals are rebuilt from per-rate sums and VAT is rounded once
		// per rate, not per line. Example: two lines of net 0.10 at 0.23 give 0.02 + 0.02 = 0.04
		// per line but 0.20 × 0.23 = 0.046, which rounds to 0.05 per rate.
		if (!mDanePodstawowe.SumowanieVAT)
		{
			num4 = 0m;
			num2 = 0m;
			num3 = 0m;
			for (num = 0; num <= ds_dane.Rows.Count - 1; num++)
			{
				flag = false;
				if (num == 0)
				{
					// The first row's rate seeds slot 0, so that row is added to it in the loop
					// below.
					array3[0] = Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value);
				}
				for (num7 = 1; num7 <= array.Length; num7++)
				{
					if (Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value) == array3[num7 - 1])
					{
						if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
						{
							array[num7 - 1] += Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value);
						}
						else
						{
							array[num7 - 1] += Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value);
						}
						flag = true;
						break;
					}
				}
				if (flag)
				{
					continue;
				}
				// The search loop ran to its end, so num7 is Length + 1 and the resize appends
				// exactly one slot for the new rate.
				Array.Resize(ref array, num7);
				Array.Resize(ref array2, num7);
				Array.Resize(ref array3, num7);
				array3[num7 - 1] = Convert.ToDecimal(Grid.Rows[num].Cells["colV"].Value);
				if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
				{
					array[num7 - 1] = Convert.ToDecimal(Grid.Rows[num].Cells["colWartoscB"].Value);
				}
				else
				{
					array[num7 - 1] = Convert.ToDecimal(Grid.Rows[num].Cells["colWartosc"].Value);
				}
			}
			for (num7 = 1; num7 <= array.Length; num7++)
			{
				if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
				{
					num4 += array[num7 - 1];
				}
				else
				{
					num2 += array[num7 - 1];
				}
				if (mCzyWalutowy)
				{
					if (!mCzyVATwWalucie)
					{
						if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
						{
							// Per-rate VAT uses the same formulas as the per-line branch above, so
							// both modes agree for a single line.
							array2[num7 - 1] = Convert.ToDecimal((array[num7 - 1] * Convert.ToDecimal(((Control)(object)txtKurs).Text) - array[num7 - 1] * Convert.ToDecimal(((Control)(object)txtKurs).Text) / (decimal.One + array3[num7 - 1])).ToString("0.00"));
						}
						else
						{
							array2[num7 - 1] = Convert.ToDecimal((array[num7 - 1] * array3[num7 - 1] * Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
						}
					}
					else if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
					{
						array2[num7 - 1] = Convert.ToDecimal((array[num7 - 1] - array[num7 - 1] / (decimal.One + array3[num7 - 1])).ToString("0.00"));
					}
					else
					{
						array2[num7 - 1] = Convert.ToDecimal((array[num7 - 1] * array3[num7 - 1]).ToString("0.00"));
					}
				}
				else if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
				{
					array2[num7 - 1] = Convert.ToDecimal((array[num7 - 1] - array[num7 - 1] / (decimal.One + array3[num7 - 1])).ToString("0.00"));
				}
				else
				{
					array2[num7 - 1] = Convert.ToDecimal((array[num7 - 1] * array3[num7 - 1]).ToString("0.00"));
				}
				num3 += array2[num7 - 1];
			}
			if (((ListControl)_nettoczybrutto).SelectedIndex == 1)
			{
				if (mCzyWalutowy)
				{
					if (!mCzyVATwWalucie)
					{
						num2 = num4 - Convert.ToDecimal((num3 / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
					}
					else
					{
						num2 = num4 - num3;
					}
				}
				else
				{
					num2 = num4 - num3;
				}
			}
			else if (mCzyWalutowy)
			{
				if (!mCzyVATwWalucie)
				{
					num4 = num2 + Convert.ToDecimal((num3 / Convert.ToDecimal(((Control)(object)txtKurs).Text)).ToString("0.00"));
				}
				else
				{
					num4 = num2 + num3;
				}
			}
			else
			{
				num4 = num2 + num3;
			}
		}
		// On the final invoice, advance invoices (iszaliczka=1) linked to the same order are
		// deducted, so the totals show only what is still due. Net, VAT and gross are reduced
		// separately by their stored sums. An advance (ZAL) keeps its own totals.
		if (IdZamowienie > 0 && typ_Dok.Skrot != "ZAL")
		{
			IZestawRekordowService obj = new ZestawRekordowService("select sum(netto) as cnetto, sum(vat) as cvat, sum(brutto) as cbrutto from dok where iszaliczka=1 and idzam=" + IdZamowienie.ToString());
			num2 -= obj.wartoscDziesietna("cnetto");
			num3 -= obj.wartoscDziesietna("cvat");
			num4 -= obj.wartoscDziesietna("cbrutto");
		}
		// The cached totals are taken after the advance deduction, so they hold the amounts still
		// due.
		mNetto_cal = num2;
		mVat_cal = num3;
		mBrutto_cal = num4;
		((Control)(object)txtNetto).Text = num2.ToString();
		((Control)(object)txtVat).Text = num3.ToString("N2");
		((Control)(object)txtBrutto).Text = num4.ToString();
		// A paid amount that cannot be parsed counts as zero, so the remaining amount equals
		// gross.
		decimal num8 = default(decimal);
		try
		{
			num8 = Convert.ToDecimal(((Control)(object)txtZaplacono).Text);
		}
		catch
		{
			num8 = default(decimal);
		}
		((Control)(object)txtPozostalo).Text = (num4 - num8).ToString("0.00");
		// With no rows left there is nothing to change or remove.
		if (ds_dane.Rows.Count <= 0)
		{
			((Control)(object)btUsun).Enabled = false;
			((Control)(object)btZmien).Enabled = false;
		}
		// Flags set or cleared above are saved only through this call.
		Oznaczenie_jpk_vat_zapis();
	}

	/// <summary>
	/// Resets GTU_01..GTU_13 to "0". It is called before rows are scanned so that flags are rebuilt
	/// from scratch.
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

	public void WybierzKontrahenta()
	{
		WybierzKontrahenta_v();
	}

	/// <summary>
	/// Reuses the customer list form while it is still alive and recreates it once disposed. Any
	/// failure falls back to a fresh list.
	/// </summary>
	protected virtual void WybierzKontrahenta_v()
	{
		try
		{
			if (((Control)(object)Lista).IsDisposed)
			{
				Lista = null;
				Lista = new Kontrahenci.fListKontrahentow();
			}
			else
			{
				Lista.NoweDane();
			}
			Lista.Uzyj = true;
			// TypKlienta is 2 when the receipt date is shown, unless the document is ZAM;
			// otherwise it is 1.
			if (((Control)(object)ldataWplywu).Visible && typ_Dok.Skrot != "ZAM")
			{
				Lista.TypKlienta = 2;
			}
			else
			{
				Lista.TypKlienta = 1;
			}
			((Form)(object)Lista).ShowDialog((IWin32Window)this);
			((Control)(object)Lista).Focus();
		}
		catch
		{
			Lista = new Kontrahenci.fListKontrahentow();
			Lista.Uzyj = true;
			if (((Control)(object)ldataWplywu).Visible && typ_Dok.Skrot != "ZAM")
			{
				Lista.TypKlienta = 2;
			}
			else
			{
				Lista.TypKlienta = 1;
			}
			((Form)(object)Lista).ShowDialog((IWin32Window)this);
		}
		// mId_ of 0 means no customer was chosen, and then the form is left unchanged.
		idK = Lista.mId_;
		if (idK != 0)
		{
			((Control)(object)btDodaj).Enabled = true;
			((Control)(object)txtDataSp).Focus();
			Przepisz();
			// Adding goods opens right after a customer is chosen, but only when
			// AutoOtworzDadajTowar is set.
			if (mDanePodstawowe.AutoOtworzDadajTowar)
			{
				DodajC();
			}
		}
	}

	protected void btLista_Click(object sender, EventArgs e)
	{
		WybierzKontrahenta_v();
	}

	/// <summary>
	/// Copies buyer, recipient, discount, price list and defaults from customer idK into the form,
	/// then reapplies settings through Ustawienia.
	/// </summary>
	protected void Przepisz()
	{
		cKontrahent cKontrahent = new cKontrahent();
		cKontrahent.id = idK;
		cKontrahent.CzyJest();
		((Control)(object)txtNip).Text = cKontrahent.nip;
		_nipPrefixUE = cKontrahent.nipPrefixUE;
		_pesel = cKontrahent.pesel;
		_osobaFizyczna = cKontrahent.osobaFizyczna;
		_nrDowodu = cKontrahent.nrDowodu;
		_regon = cKontrahent.regon;
		((Control)(object)txtKod).Text = cKontrahent.indeks;
		((Control)(object)txtNazwa).Text = cKontrahent.nazwa;
		((Control)(object)txtOsoba).Text = cKontrahent.osoba;
		_miejscowosc = cKontrahent.miejscowosc;
		_kraj = cKontrahent.kraj;
		_kraj_id = cKontrahent.kraj_id;
		_ulica = cKontrahent.ulica;
		_nrDomu = cKontrahent.nrDomu;
		_nrLokalu = cKontrahent.nrLokalu;
		_kodPocztowy = cKontrahent.KodPocztowy;
		((Control)(object)lblHandlowiec).Text = Convert.ToString(cKontrahent.handlowiec);
		_odbiorca = cKontrahent.odbiorca;
		_odbiorca2 = cKontrahent.odbiorca2;
		// The recipient box is ticked only when the customer has a recipient, recipients are
		// enabled, and the document type is not OFE, WZ, OFW, FZ or KFZ.
		if (cKontrahent.odbiorca != "" && mDanePodstawowe.Odbiorca && typ_Dok.Skrot != "OFE" && typ_Dok.Skrot != "WZ" && typ_Dok.Skrot != "OFW" && typ_Dok.Skrot != "FZ" && typ_Dok.Skrot != "KFZ")
		{
			chkOdbiorcaNaDokumencie.Checked = true;
			((Control)(object)chkOdbiorcaNaDokumencie).Enabled = true;
			((Control)(object)chkOdbiorcaNaDokumencie).Visible = true;
		}
		else
		{
			chkOdbiorcaNaDokumencie.Checked = false;
			((Control)(object)chkOdbiorcaNaDokumencie).Enabled = false;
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
		// A default bank is applied only when PRO > 0. Empty, "0" and "-1" mean none, and errors
		// are ignored so that a bad bank id does not block customer selection.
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
		// The payment term is matched by name against dictionary 2. The position found is used as
		// the cbPlatnosc index, so both lists must be in the same order. If no name matches, the
		// current selection is kept.
		cSlownik cSlownik = new cSlownik(2);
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
			// The customer's description is filled in only when the field is empty, so text
			// already typed is never overwritten. The document type's description is appended
			// after a blank line.
			if (((Control)(object)txtOpis).Text == "")
			{
				((Control)(object)txtOpis).Text = cKontrahent.opis;
				if (typ_Dok.Opis != "")
				{
					((Control)(object)txtOpis).Text = ((Control)(object)txtOpis).Text + "\n\n" + typ_Dok.Opis;
				}
			}
			// The TP flag follows the customer and is saved at once. It is only touched when PRO >
			// 0.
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
		Ustawienia();
	}
}
