/*
 * Loads a sales document into the form and converts one document into another. fDokument_Load
 * fills the combo lists, sizes the window and grids, and sets feature switches from
 * mDanePodstawowe. Odpal then either loads an existing document (m_Id > 0) or starts a new one.
 * WZ_na_Dok and Dok_na_Dok (with the FV/RAC wrappers) make a new document from existing ones: they
 * set typ_Dok and Typ, draw a fresh number, reset the dates, copy or adjust the lines, then call
 * Przepisz, compute the due date from the payment form, and finish with ZaplaconoLicz, Przelicz
 * and Ustawienia. The split-payment and GTU flags live in aOznaczenie_jpk_vat and are stored
 * through Oznaczenie_jpk_vat_zapis.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;


using ZaldeVel.Class;
using System.Configuration.Internal;







namespace ZaldeVel.Sprzedaz
{
	internal partial class fDokument : Form
	{
		/// <summary>
		/// The parameter is a comma-separated list of document ids and hides the m_Id field. Each
		/// token goes through Convert.ToInt32, so an empty or non-numeric token throws here; for
		/// that reason WZ_na_Dok skips the call when its list is "". Lines of every listed document
		/// are appended to ds_dane in list order, and prices are stored as text formatted with
		/// mDanePodstawowe.Mask.
		/// </summary>
		protected void WpiszPozycjeDokument(string m_Id)
		{
			cPozycja mPozyce = new cPozycja();
			string[] tokens = m_Id.Split(',');

			DataRow mRekord = null;

			// The counter is not reset between documents, so lp runs across all of them: sources
			// with 2 and 3 lines give lp 1 to 5.
			int licznik = 1;

			foreach (string token in tokens)
			{
				mPozyce.nrDok = Convert.ToInt32(token);
				mPozyce.CzyJest();
				// CzyJest loads the lines of the current nrDok. Rows are read until czyPoczatek
				// returns true, and nastepnyRekord at the end of the body advances to the next
				// row.
				while (!mPozyce.czyPoczatek())
				{
					mRekord = ds_dane.NewRow();
					mRekord["lp"] = licznik;
					mRekord["id"] = mPozyce.idTow;
					mRekord["v"] = mPozyce.vatStawkaWartosc;
					mRekord["nazwa"] = mPozyce.nazwa;
					mRekord["kod"] = mPozyce.indeks;

					// A goods record is looked up for each line only to copy its split-payment
					// flag.
					cTowary _towar = new cTowary();
					_towar.CzyJestPoId(mPozyce.idTow);
					mRekord["podzielnaplatnosc"] = _towar.podzielnaPlatnosc;

					decimal mIlosc = 0;
					mIlosc = mPozyce.ilosc;
					mRekord["ilosc"] = myMath.UsuwanieZerZKonca(mIlosc).ToString();

					// Index 0 is net mode (Load selects 0 when mDanePodstawowe.Brutto is false).
					// Both branches write the same columns with the same values and differ only in
					// assignment order, so a change in one must be copied to the other.
					if (_nettoczybrutto.SelectedIndex == 0)
					{
						if (!mCzyWalutowy)
						{
							mRekord["cena"] = mPozyce.cena.ToString(mDanePodstawowe.Mask);
							mRekord["cenab"] = mPozyce.cenaBrutto.ToString(mDanePodstawowe.Mask);
						}
						else
						{
							mRekord["cena"] = mPozyce.cena_waluta.ToString(mDanePodstawowe.Mask);
							mRekord["cenab"] = mPozyce.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
						}
						mRekord["jm"] = mPozyce.jm;
						mRekord["ean"] = mPozyce.ean;
						mRekord["kosztowy"] = mPozyce.kosztowy;
						mRekord["polowavat"] = mPozyce.polowaVat;
						// The discount is rounded to 4 decimal places before it is turned into
						// text.
						mRekord["rabat"] = myMath.UsuwanieZerZKonca(Decimal.Round(mPozyce.rabat, 4)).ToString();
						mRekord["vat"] = mPozyce.vatStawka;

						// rabat is a percentage taken off the list price: cena 200 with rabat 15
						// gives sprz = 200 * (1 - 15/100) = 170.00. When rabat is zero, the list
						// prices are copied unchanged.
						if (mPozyce.rabat != 0)
						{
							if (!mCzyWalutowy)
							{
								mRekord["sprz"] = (mPozyce.cena * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
								mRekord["sprzb"] = (mPozyce.cenaBrutto * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
							}
							else
							{
								mRekord["sprz"] = (mPozyce.cena_waluta * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
								mRekord["sprzb"] = (mPozyce.cenaBrutto_waluta * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
							}
						}
						else
						{
							if (!mCzyWalutowy)
							{
								mRekord["sprz"] = mPozyce.cena.ToString(mDanePodstawowe.Mask);
								mRekord["sprzb"] = mPozyce.cenaBrutto.ToString(mDanePodstawowe.Mask);
							}
							else
							{
								mRekord["sprz"] = mPozyce.cena_waluta.ToString(mDanePodstawowe.Mask);
								mRekord["sprzb"] = mPozyce.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
							}

						}



					}
					else
					{
						if (!mCzyWalutowy)
						{
							mRekord["cena"] = mPozyce.cena.ToString(mDanePodstawowe.Mask);
							mRekord["cenab"] = mPozyce.cenaBrutto.ToString(mDanePodstawowe.Mask);
						}
						else
						{
							mRekord["cena"] = mPozyce.cena_waluta.ToString(mDanePodstawowe.Mask);
							mRekord["cenab"] = mPozyce.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
						}
						mRekord["jm"] = mPozyce.jm;
						mRekord["ean"] = mPozyce.ean;
						mRekord["kosztowy"] = mPozyce.kosztowy;
						mRekord["polowavat"] = mPozyce.polowaVat;
						mRekord["rabat"] = myMath.UsuwanieZerZKonca(Decimal.Round(mPozyce.rabat, 4)).ToString();
						mRekord["vat"] = mPozyce.vatStawka;

						if (mPozyce.rabat != 0)
						{
							if (!mCzyWalutowy)
							{
								mRekord["sprzb"] = (mPozyce.cenaBrutto * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
								mRekord["sprz"] = (mPozyce.cena * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
							}
							else
							{
								mRekord["sprz"] = (mPozyce.cena_waluta * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
								mRekord["sprzb"] = (mPozyce.cenaBrutto_waluta * (1 - mPozyce.rabat / 100)).ToString(mDanePodstawowe.Mask);
							}

						}
						else
						{
							if (!mCzyWalutowy)
							{
								mRekord["sprzb"] = mPozyce.cenaBrutto.ToString(mDanePodstawowe.Mask);
								mRekord["sprz"] = mPozyce.cena.ToString(mDanePodstawowe.Mask);
							}
							else
							{
								mRekord["sprzb"] = mPozyce.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
								mRekord["sprz"] = mPozyce.cena_waluta.ToString(mDanePodstawowe.Mask);
							}


						}
					}



					// Line values come from the stored netto/brutto amounts, not from sale price
					// times quantity, so they match the source document exactly.
					if (!mCzyWalutowy)
					{
						mRekord["wartosc"] = mPozyce.netto.ToString(mDanePodstawowe.Mask);
						mRekord["wartoscb"] = mPozyce.brutto.ToString(mDanePodstawowe.Mask);
					}
					else
					{
						mRekord["wartosc"] = mPozyce.netto_waluta.ToString(mDanePodstawowe.Mask);
						mRekord["wartoscb"] = mPozyce.brutto_waluta.ToString(mDanePodstawowe.Mask);
					}






					// Purchase prices are carried only for margin documents. Other documents get
					// numeric 0 in these columns.
					if (mCzyMarza)
					{
						mRekord["cenab_zakup"] = mPozyce.cenaBrutto_zakup.ToString(mDanePodstawowe.Mask);
						mRekord["brutto_zakup"] = mPozyce.brutto_zakup.ToString(mDanePodstawowe.Mask);
					}
					else
					{
						mRekord["cenab_zakup"] = 0;
						mRekord["brutto_zakup"] = 0;
					}

					mRekord["pkwiu"] = mPozyce.pkwiu;
					mRekord["gtu"] = mPozyce.gtu;

					ds_dane.Rows.Add(mRekord);
					mPozyce.nastepnyRekord();
					licznik++;
				}
			}

		}

		/// <summary>
		/// The whole body sits in a try with an empty catch. If any step throws, the later steps
		/// are skipped without notice; for example, a failure in OdczytaniePozycji leaves the
		/// lists, sizes and feature switches unset.
		/// </summary>
		protected void fDokument_Load(object sender, EventArgs e)
		{
			try
			{
				ObslugaFormy _ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
				_ObslugaFormy.OdczytaniePozycji();
				
				UstawMinimalnyRozmiarOkna();
				WystawcaDoFormy();
				BankiDoFormy();
				MarzeDoFormy();
				UstawRozmiaryKolumn();

	

				// czyBrutto comes from the "brutto" parameter. The grid mode just below uses
				// mDanePodstawowe.Brutto instead, so the two can differ.
				czyBrutto = mDanePodstawowe.mParametry.CzyJestLogiczna("brutto", 0);

				_nettoczybrutto.SelectedIndex = (mDanePodstawowe.Brutto == false ? 0 : 1);

				// Only PRO equal to 1 turns these controls on. Any other value, including values
				// above 1, turns them off.
				if (mDanePodstawowe.PRO == 1)
				{
					chbBezTerminu.Visible = true;
					btNotatka.Enabled = true;
					cbPodzielonaPlat.Enabled = true;
					btSprawdzVat.Enabled = true;

				}
				else
				{
					chbBezTerminu.Visible = false;
					btNotatka.Enabled = false;
					cbPodzielonaPlat.Enabled = false;
					btSprawdzVat.Enabled = false;

				}

				// The MPP flag follows the checkbox as it stands at load and is stored at once. It
				// is set again below when split payment is the default.
				if (cbPodzielonaPlat.Checked)
				{
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
				}
				else
				{
					aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
				}
				Oznaczenie_jpk_vat_zapis();



				// The paid-amount field is locked only when PROPLUS is 1 and WlaczFinanse is on.
				// In every other case it stays editable.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					lblHandlowiec.Visible = false;

					if (mDanePodstawowe.WlaczFinanse)
						txtZaplacono.Enabled = false;
					else
						txtZaplacono.Enabled = true;
				}
				else
				{
					txtZaplacono.Enabled = true;
				}

				// Outside this condition the add button keeps its text from the designer.
				if (mDanePodstawowe.LAN > 0 && mDanePodstawowe.PROPLUS > 0)
				{
					if (mDanePodstawowe.AutoOtworzDadajTowar)
						btDodaj.Text = "Dodaj (auto)";
					else
						btDodaj.Text = "Dodaj (F2)";
				}

				// With split payment as the default, the checkbox is ticked, so the MPP flag ends
				// as "1" and is stored again.
				if(mDanePodstawowe.PodzielonaPlatnosc)
				{
					cbPodzielonaPlat.Checked = true;

					if (cbPodzielonaPlat.Checked)
					{
						aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
					}
					else
					{
						aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
					}
					Oznaczenie_jpk_vat_zapis();
				}

			}
			catch
			{
			}
		}


		/// <summary>
		/// Widths are multiplied in place and truncated, so each call compounds. A width of 100 at
		/// factor 1.25 becomes 125 on the first call and 156 on the second.
		/// </summary>
		private void UstawRozmiaryKolumn()
		{
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Sprawdź czy potrzebna jest skala (unikaj niepotrzebnych obliczeń)
			if (scaleFactor != 1.0f)
			{
				// Ustaw rozmiary JEDNORAZOWO
				for (int i = 0; i < Grid.Columns.Count; i++)
				{
					Grid.Columns[i].Width = (int)(Grid.Columns[i].Width * scaleFactor);
				}
				for (int i = 0; i < tabelkaPlatnosci.Columns.Count; i++)
				{
					tabelkaPlatnosci.Columns[i].Width = (int)(tabelkaPlatnosci.Columns[i].Width * scaleFactor);
				}
				for (int i = 0; i < tabelkaZaliczki.Columns.Count; i++)
				{
					tabelkaZaliczki.Columns[i].Width = (int)(tabelkaZaliczki.Columns[i].Width * scaleFactor);
				}
			}
		}



		/// <summary>
		/// The list holds four fixed margin schemes. LongName is shown to the user and ShortName
		/// ("1" to "4") is the selected value. Any exception leaves the combo unbound without
		/// notice.
		/// </summary>
		private void MarzeDoFormy()
		{
			try
			{
				ArrayList lista = new ArrayList{
				new ListValues("towar używany", "1"),
				new ListValues("dla biur podróży", "2"),
				new ListValues("dzieła sztuki", "3"),
				new ListValues("przedmioty kolekcjonerskie i antyki", "4")
			};

				cbMarza.DataSource = lista;
				cbMarza.DisplayMember = "LongName";
				cbMarza.ValueMember = "ShortName";
			}
			catch
			{
			}
		}

		/// <summary>
		/// Binds the issuer list from cFirma. A failure leaves the combo empty, and Odpal later
		/// tolerates that when it selects index 0.
		/// </summary>
		private void WystawcaDoFormy()
		{
			try
			{
				cFirma mFirma = new cFirma();
				string mOsoba = mFirma.osoba;

				ArrayList lista = new ArrayList();
				lista = mFirma.ListaWystawcow();

				
				cbWystawiajacy.DataSource = lista;
				cbWystawiajacy.DisplayMember = "LongName";
				cbWystawiajacy.ValueMember = "ShortName";
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds the bank checklist from scratch. Each ShortName must parse as an int, so a bad
		/// value throws at that entry and the catch leaves only the banks added before it.
		/// </summary>
		protected void BankiDoFormy()
		{
			try
			{
				cFirma mFirma = new cFirma();
				ArrayList lista = mFirma.ListaBankow();

				
				ccBanki.Items.Clear();

				foreach (ListValues lv in lista)
				{
					CCBoxItem item = new CCBoxItem(lv.LongName, Convert.ToInt32(lv.ShortName));
					ccBanki.Items.Add(item);
				}
				cRozszerzenia.ZaznaczWybraneBanki(ccBanki, "", false);
			}
			catch
			{
			}
		}


		/// <summary>
		/// Resets the window size only when the stored size is tiny. At factor 1.5 a width of 300
		/// or less becomes 1050, and a height of 75 or less becomes 684.
		/// </summary>
		private void UstawMinimalnyRozmiarOkna()
		{
			// Pobierz współczynnik skalowania:
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Jeśli szerokość jest mniejsza niż przeskalowana wartość minimalna, ustaw na wartość bazową 700 (przeskalowaną)
			if (this.Width <= (int)(200 * scaleFactor))
			{
				this.Width = (int)(700 * scaleFactor);
			}

			// Jeśli wysokość jest mniejsza niż przeskalowana wartość minimalna, ustaw na wartość bazową 456 (przeskalowaną)
			if (this.Height <= (int)(50 * scaleFactor))
			{
				this.Height = (int)(456 * scaleFactor);
			}
		}



		/// <summary>
		/// wz is a comma-separated list of source document ids, kept in IdyWzetek. The form becomes
		/// a new document of type nowyTyp. The flag is set just before the check, so the number
		/// field is always enabled here.
		/// </summary>
		public void WZ_na_Dok(string wz, string nowyTyp)
		{
			IdyWzetek = wz;

			_czyNowyDokumentNaPodstawie = true;
			btPlatnosci.Visible = false;

			if (_czyNowyDokumentNaPodstawie)
			{
				txtNr.Enabled = true;
			}
			else
			{
				txtNr.Enabled = false;
			}

			typ_Dok = new cTypDok(nowyTyp);
			Typ = typ_Dok.id;
			NadajOpisOkna(typ_Dok.Skrot);
			DateTime data;
			// The new number is drawn for today's date.
			NowyNumerDokumemtu((DateTime.Now.Date), 0);

			txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
			txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
			txtTermin.Text = DateTime.Now.Date.ToShortDateString();

			// The guard keeps an empty list from reaching WpiszPozycjeDokument, which would throw
			// on "".
			if (wz != "")
			{
				WpiszPozycjeDokument(wz);
			}

			Przepisz();
			// Due date = issue date + the day count (wartosc) of the selected payment form: issued
			// on the 10th with wartosc 14 gives the 24th. The dates round-trip through text in the
			// current culture, and a non-numeric wartosc throws.
			Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
			data = Convert.ToDateTime(txtDataWy.Text);
			data = data.AddDays(Convert.ToInt32(Slownik.wartosc));
			txtTermin.Text = data.ToShortDateString();

			txtZaplacono.Text = "0";
			ZaplaconoLicz();
			NadajOpisOkna(typ_Dok.Skrot);

			// These ten codes mark currency documents. The same list appears in Dok_na_Dok and
			// Odpal and must be kept in step. A rate is fetched only when a currency is selected.
			if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
			{
				if (cbWaluta.SelectedIndex > -1)
				{
					wybierzKurs();
				}
			}
			
			Przelicz();
			Ustawienia();
			btZapisz.Enabled = true;

			if(mDanePodstawowe.PodzielonaPlatnosc)
				{
					cbPodzielonaPlat.Checked = true;

					if (cbPodzielonaPlat.Checked)
					{
						aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
					}
					else
					{
						aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
					}
					Oznaczenie_jpk_vat_zapis();
				}

		}

		/// <summary>
		/// IdZamowienie is set before Dok_na_Dok so that the NadajOpisOkna call inside it already
		/// adds " końcowa" to the title. When an order is linked, Przelicz runs once more
		/// afterwards.
		/// </summary>
		public void Dok_na_FV(int zamowinie = 0)
		{
			IdZamowienie = zamowinie;
			Dok_na_Dok("FV");

			if (zamowinie > 0)
			{
				Przelicz();
			}
		}
		public void Dok_na_RAC(int zamowinie = 0)
		{
			IdZamowienie = zamowinie;
			Dok_na_Dok("RAC");

			if (zamowinie > 0)
			{
				Przelicz();
			}
		}

		/// <summary>
		/// Turns the document currently shown in the form into a new document of type nowytyp. The
		/// lines in the grid are kept, while the advance and payment tables are emptied, and the
		/// number, dates, due date and paid amount are reset.
		/// </summary>
		public void Dok_na_Dok(string nowytyp)
		{
			_czyNowyDokumentNaPodstawie = true;
			btPlatnosci.Visible = false;
			btZaliczki.Visible = false;
			btPlatnosci.Visible = false;

			tabelkaZaliczki.DataSource = new DataTable();
			tabelkaPlatnosci.DataSource = new DataTable();

			if (_czyNowyDokumentNaPodstawie)
			{
				txtNr.Enabled = true;
			}
			else
			{
				txtNr.Enabled = false;
			}
			typ_Dok = new cTypDok(nowytyp);
			Typ = typ_Dok.id;

			NowyNumerDokumemtu((DateTime.Now.Date), 0);


			if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
			{
				if (cbWaluta.SelectedIndex > -1)
				{
					wybierzKurs();
				}
			}


			txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
			txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
			txtTermin.Text = DateTime.Now.Date.ToShortDateString();

			Przepisz();
			Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
			DateTime data;
			data = Convert.ToDateTime(txtDataWy.Text);
			data = data.AddDays(Convert.ToInt32(Slownik.wartosc));
			txtTermin.Text = data.ToShortDateString();

			ZaplaconoLicz();
			NadajOpisOkna(typ_Dok.Skrot);
			btZapisz.Enabled = true;

			if(mDanePodstawowe.PodzielonaPlatnosc)
				{
					cbPodzielonaPlat.Checked = true;

					if (cbPodzielonaPlat.Checked)
					{
						aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
					}
					else
					{
						aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
					}
					Oznaczenie_jpk_vat_zapis();
				}

			// For a receipt target, the source document is read by the m_Id field. The retail
			// customer is filled in only when the source is not itself a receipt.
			if (nowytyp == "PAR") 
			{
				txtNip.Enabled = true;

				cDok mDok =new cDok();
				mDok.CzyJestDokumentPoId(m_Id);

				cTypDok mMDok = new cTypDok(mDok.typ);
				if (mMDok.Skrot != "PAR")
				{
					wpiszKlientaDetalicznego();
				}

				
			}


			// A copied document always starts as non-fiscal, with an editable number.
			cbDokumentFiskalny.Checked = false;
			txtNr.Enabled = true;





			txtZaplacono.Text = "0";
			ZaplaconoLicz();

			int i = 0;
			cTowary mTowary = new cTowary();

			// All 13 GTU flags are cleared. The loop below then takes each line's GTU code from
			// its goods record instead of keeping the source's value.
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

			// The loop bound is the ds_dane row count but the index is applied to Grid.Rows, so
			// the grid must show exactly those rows in the same order. Lines copied onto a
			// VAT-exempt type get rate 0 and "zw", as DodajC gives new lines.
			for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
			{
				mTowary.id = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
				mTowary.CzyJest();
				Grid.Rows[i].Cells["colGtu"].Value = mTowary.gtu;
				if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
				{
					Grid.Rows[i].Cells["colV"].Value = 0;
					Grid.Rows[i].Cells["colVat"].Value = "zw";
				}
			}

			// VAT in the foreign currency applies only to the OSS types.
			if (typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS")
			{
				mCzyVATwWalucie = true;
			}
			else
			{
				mCzyVATwWalucie = false;
			}

			// Przelicz runs after the per-line VAT and GTU changes, so it works on the adjusted
			// lines.
			Przelicz();
			Ustawienia();
		}

		/// <summary>
		/// Selects cash payment, then looks up the contractor with the code "detaliczny". If none
		/// exists, the contractor picker opens instead and the method returns. Adding lines is
		/// enabled only when the found id is non-zero.
		/// </summary>
		private void wpiszKlientaDetalicznego()
		{
			FormyPlatnosciDoFormy();

			cKontrahent mKontrahent = new cKontrahent();
			if (!mKontrahent.CzyJestKod("detaliczny"))
			{
				WybierzKontrahenta();
				return;
			}

			idK = mKontrahent.id;

			if (idK != 0)
			{
				Przepisz();

				btDodaj.Enabled = true;
				txtDataSp.Focus();
			}



		}


		/// <summary>
		/// Walks the payment-form dictionary in record order and selects the combo item at the same
		/// position as the record named "gotówka": the third record gives index 2. This relies on
		/// the combo listing the forms in that same order. If no record matches, the selection is
		/// left as it was.
		/// </summary>
		private void FormyPlatnosciDoFormy()
		{
			cSlownik mSlownik = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);

			try
			{
				mSlownik.Odswiez();
				mSlownik.pierwszyRekord();

				int numer = 1;

				while (!mSlownik.czyPoczatek())
				{
					if (mSlownik.nazwa == "gotówka")
					{
						cbPlatnosc.SelectedIndex = numer - 1;
						break;
					}
					numer++;
					mSlownik.nastepnyRekord();
				}


			}
			catch
			{

			}


		}

		/// <summary>
		/// Opens the form for the document in m_Id, or for a new document when m_Id is 0. The type
		/// comes from the stored document only when Typ is 0; otherwise Typ wins. Existing
		/// documents are filled by WpiszDokument. New ones get today's dates, a contractor, the
		/// first issuer, a number and a due date. At the end, saving is locked for loaded documents
		/// that are corrections, orders that already have follow-up documents, or documents with
		/// any ksef data.
		/// </summary>
		public void Odpal()
		{

			_czyNowyDokumentNaPodstawie = false;


			string mOsoba = null;

			cDok mDok =new cDok();

			if (m_Id > 0)
				mDok.CzyJestDokumentPoId(m_Id);

			if (Typ == 0 && m_Id > 0)
			{
				typ_Dok = new cTypDok(mDok.typ);
			}
			else
				typ_Dok = new cTypDok(Typ);

		

			// A visible code column with width 0 gets 100 scaled by the factor, e.g. 125 at 1.25.
			// A non-zero width is kept.
			if (typ_Dok.pokazKod == 1)
			{
				Grid.Columns["colKod"].Visible = true;

				float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

				if (scaleFactor != 1.0f)
				{
					if (Grid.Columns["colKod"].Width == 0)
					{
						Grid.Columns["colKod"].Width = (int)(100 * scaleFactor);
					}
				}
				else if (Grid.Columns["colKod"].Width == 0)
				{
					Grid.Columns["colKod"].Width = 100;
				}
			}
			else
			{
				Grid.Columns["colKod"].Visible = false;
			}

			// Purchase documents (FZ and KFZ) take the net/gross mode from BruttoZak instead of
			// Brutto.
			if (typ_Dok.Skrot == "KFZ")
			{
				_nettoczybrutto.SelectedIndex = (mDanePodstawowe.BruttoZak == false ? 0 : 1);
			}

			if (typ_Dok.Skrot == "FZ")
			{
				_nettoczybrutto.SelectedIndex = (mDanePodstawowe.BruttoZak == false ? 0 : 1);
			}

			mCzyWalutowy = false;

			if (m_Id != 0)
			{

				// The payments button appears only when PROPLUS is 1, the type has finanse 1 and
				// WlaczFinanse is on.
				if (mDanePodstawowe.PROPLUS == 1 && typ_Dok.finanse == 1 && mDanePodstawowe.WlaczFinanse)
				{
					if (_czyNowyDokumentNaPodstawie == false)
					{
						btPlatnosci.Visible = true;
						WypelnijPlatnosci();
					}
				}

				if (typ_Dok.Skrot == "ZAM")
				{
					btZaliczki.Visible = true;
					WypelnijZaliczki();
				}

				if (_czyNowyDokumentNaPodstawie)
				{
					txtNr.Enabled = true;
				}
				else
				{
					txtNr.Enabled = false;
				}

	

				if (!string.IsNullOrEmpty(mOsoba))
				{
					cbWystawiajacy.Text = mOsoba;
				}






				WpiszDokument();
			}




			if (mDanePodstawowe.PRO > 0)
			{
				cbxMc.Enabled = true;
			}
			else
			{
				cbxMc.Enabled = false;
			}


			// These are the sales-side labels: the purchase-only fields for receipt date and
			// supplier document are hidden.
			lSprzedazy.Text = "Data dostawy / wykonania usługi";
			ldataWplywu.Visible = false;
			lDokDostawcy.Visible = false;
			txtDokDostawcy.Visible = false;
			txtWplyw.Visible = false;
			cbxMc.Visible = true;
			Ustawienia();
			CzyDanePrzepisane = true;
			NadajOpisOkna(typ_Dok.Skrot);
			if (m_Id == 0)
			{
				if (typ_Dok.rodzaj == 1)
				{
					txtWplyw.Text = DateTime.Now.Date.ToShortDateString();
				}

				txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
				txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
				txtTermin.Text = DateTime.Now.Date.ToShortDateString();

				
				StylTabeli();
				// NoweDane runs after StylTabeli and before the contractor is chosen.
				NoweDane();
				if (typ_Dok.Skrot == "PAR")
				{
					wpiszKlientaDetalicznego();
				}
				else
				{
					txtDataSp.Focus();
					WybierzKontrahenta();
				}

				// Selecting index 0 throws when the issuer list is empty, and the catch ignores
				// that.
				try
				{
					cbWystawiajacy.SelectedIndex = 0;
				}
				catch
				{

				}

				NadajOpisOkna(typ_Dok.Skrot);
				// The number is drawn for the issue date just written to txtDataWy.
				NowyNumerDokumemtu(Convert.ToDateTime(txtDataWy.Text), 0);
				Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
				DateTime data;
				data = Convert.ToDateTime(txtDataWy.Text);
				data = data.AddDays(Convert.ToInt32(Slownik.wartosc));
				txtTermin.Text = data.ToShortDateString();

				txtNr.Enabled = true;

			}

			if (typ_Dok.Skrot == "PAR" || typ_Dok.Skrot=="KPA")
			{
				txtNip.Enabled = true;
			}

			if (typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS")
			{
				mCzyVATwWalucie = true;
			}
			else
			{
				mCzyVATwWalucie = false;
			}

			// For loaded documents the stored rate is kept. A new rate is fetched only when the
			// rate field is empty, "0" or "1".
			if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
			{
				if (cbWaluta.SelectedIndex > -1)
				{
					if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0" || txtKurs.Text == "1")
					{
						wybierzKurs();
					}
				}
			}

			// Any one of these conditions on a loaded document disables saving. Nothing in this
			// method enables it again.
			if (m_Id > 0)
			{
				if (mDok.korekta > 0)
				{
					btZapisz.Enabled = false;
				}

				if (typ_Dok.Skrot == "ZAM" && cDok.CzySaDokumentyDoZamowienia(m_Id) == true)
				{
					btZapisz.Enabled = false;
				}

				if (mDok.ksefReferenceNumber != "" || mDok.ksefNr != "")
				{
					btZapisz.Enabled = false;
				}

				if (mDok.ksefStatus > 0)
				{
					btZapisz.Enabled = false;
				}
			}

		}

		/// <summary>
		/// Maps a type code to the window title. An unknown code gives an empty title. A linked
		/// order adds " końcowa", so "FV" becomes "Faktura końcowa".
		/// </summary>
		protected void NadajOpisOkna(string typ)
		{
			string wtyp = "";
			switch (typ)
			{
				case "FV": wtyp = "Faktura"; break;
				case "KFV": wtyp = "Korekta faktury"; break;
				case "FPV": wtyp = "Proforma"; break;

				case "OFE": wtyp = "Oferta"; break;
				case "OFW": wtyp = "Oferta walutowa"; break;
				case "WZ": wtyp = "Wydanie z magazynu"; break;
				case "ZAM": wtyp = "Zamówienie"; break;

				case "ZAL": wtyp = "Faktura zaliczkowa"; break;
				case "KZAL": wtyp = "Korekta faktury zaliczkowej"; break;

				case "FM": wtyp = "Faktura marża"; break;
				case "KFM": wtyp = "Korekta faktury marża"; break;

				case "PAR": wtyp = "Paragon"; break;
				case "KPA": wtyp = "Korekta paragonu"; break;

				case "RUP": wtyp = "Rachunek uproszczony"; break;
				case "KRU": wtyp = "Korekta rachunku uproszczonego"; break;

				case "RAC": wtyp = "Faktura bez VAT"; break;
				case "KRA": wtyp = "Korekta faktury bez VAT"; break;

				case "RAW": wtyp = "Faktura walutowa bez VAT"; break;
				case "KRAW": wtyp = "Korekta faktury walutowej bez VAT"; break;

				case "PRR": wtyp = "Proforma bez VAT"; break;

				case "WDT": wtyp = "Faktura wewnątrzwspólnotowa"; break;
				case "KWDT": wtyp = "Korekta faktury wewnątrzwspólnotowej"; break;

				case "FVW": wtyp = "Faktura walutowa"; break;
				case "KFVW": wtyp = "Korekta faktury walutowej"; break;

				case "FVWOSS": wtyp = "Faktura walutowa OSS"; break;
				case "KFVWOSS": wtyp = "Korekta faktury walutowej OSS"; break;

				case "PFW": wtyp = "Proforma walutowa"; break;

				case "FZ": wtyp = "Faktura zakupu"; break;

				case "KFZ": wtyp = "Korekta faktury zakupu"; break;
			};

			if (IdZamowienie > 0)
			{
				wtyp += " końcowa";
			}

			Text = wtyp;
		}




		/// <summary>
		/// Zapisane is cleared before closing, so code that reads it after the form closes sees the
		/// document as not saved.
		/// </summary>
		protected void btAnuluj_Click(object sender, EventArgs e)
		{
			Zapisane = false;
			this.Close();
		}
	}
}
