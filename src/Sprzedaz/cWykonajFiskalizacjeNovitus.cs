/*
 * Drives a fiscal printer through one shared OICFiscalPrinterClass instance. The constructor sets
 * up a serial or TCP/IP connection from the mDanePodstawowe settings. Small methods read the
 * printer's identity, version and VAT rates, or run daily and periodic reports. Fiskalizuj prints
 * a receipt for a stored document: it maps each item's VAT rate to a printer tax letter, adds the
 * items and payment amounts, closes the receipt and saves the receipt number on the document.
 * Errors are shown through cFunkcje.OknoWiadomosciBlad, using the printer's LastErrorMessage or
 * LastNativeErrorMessage.
 */
using System;
using System.Windows;
using OICFiscalPrinterLib;


namespace ZaldeVel.Sprzedaz
{
    class cWykonajFiskalizacjeNovitus
    {

		/// <summary>
		/// The single printer object every method uses; the constructor configures its connection
		/// once.
		/// </summary>
		OICFiscalPrinterClass trans = new OICFiscalPrinterClass();
		public cWykonajFiskalizacjeNovitus()
        {
				try
				{
				// A value of 0 selects a serial port and any other value selects TCP/IP. For
				// example, port setting 3 gives "COM3". PortName is set only in the serial branch.
				if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0)
					{
					trans.PortConfigString = "PortName=COM" + mDanePodstawowe.PortDrukarkiFiskalnej + ";DataBits=8;Speed=" + mDanePodstawowe.SzybkoscDrukarkiFiskalnej + ";Parity=N;StopBits=1;FlowControl=X;ReadTimeout=6000;WriteTimeout=500;UseReadBuffer=1";
					trans.PortName = "COM" + mDanePodstawowe.PortDrukarkiFiskalnej;
					}
                else
					{
					trans.PortConfigString = "PortName=TCP/IP;Host=" + mDanePodstawowe.IPDrukarkiFiskalnej + ";Port=" + mDanePodstawowe.PortIPDrukarkiFiskalnej + ";ConnectionTimeout=10000;Timeout=20000";
					}
				// Any exception during configuration is swallowed, so the object is still built
				// even if the settings are unusable.
				trans.LogTransmission = false;
				}
			catch
				{
				}
			}
		/// <summary>
		/// Returns a two-element array on success, or null after showing the printer's error
		/// message.
		/// </summary>
		public string[] NrKasy()
			{
			string[] poz = new string[2];
			try
				{
				OICFPCashierReport cashier = trans.CreateCashierReport();
				poz[0] = cashier.CashDesk;
				// The cash desk is written to index 0 and the cashier to index 1.
				poz[1] = cashier.Cashier;

				}
			catch
				{
				cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
				return null;
				}
			// This is reached only after a successful read and returns the filled array.
			return poz;
			}
		/// <summary>
		/// A failed report is only shown as a message; the caller gets no result.
		/// </summary>
		public void RaportDzienny()
			{
			bool ret = trans.DailyReport();
			if (!ret) cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);

			}
        /// <summary>
        /// Fiscal equal to 1 selects the fiscal report, and any other value selects the non-fiscal
        /// one. An invalid date throws from the DateTime constructor before the try block, so that
        /// exception reaches the caller; printer exceptions are swallowed silently.
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
                {
                DateTime dt1;
                DateTime dt2;
                dt1 = new DateTime(yy1, mm1, dd1);
                dt2 = new DateTime(yy2, mm2, dd2);

                try
                    {
                    if (Fiscal == 1) trans.PeriodicalReport(dt1, dt2, OICFPReportType.enOICFPReportTypeFisc);
                    else trans.PeriodicalReport(dt1, dt2, OICFPReportType.enOICFPReportTypeNoFisc);

                    }
                catch
                    {

                    }
                }
		/// <summary>
		/// Nazwa and Wersja make the same ReadVersion call and return different out values. On
		/// failure or exception they show the error and return an empty string.
		/// </summary>
		public string Nazwa()
			{
			string s2,ver;
			ver = "";
			s2 = "";
			try
				{
				bool ret = trans.ReadVersion(ref s2, ref ver);
				if (ret) return s2;
				}
			catch
				{
				}
			cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
			return "";
			}
		public string Numer()
			{
			try
				{
				return trans.PrinterIDNo;
				}
			catch
				{
				}
			cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
			return "";
			}

		public string Wersja()
			{
			string s2,ver;
			ver = "";
			s2 = "";
			try
				{
				bool ret = trans.ReadVersion(ref s2, ref ver);
				if (ret) return ver;
				}
			catch
				{
				}
			cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
			return "";
			}
		/// <summary>
		/// Element 0 holds the number of rates used, and elements 1 onward hold each rate times
		/// 100, rounded to an int. A rate of 23 becomes 2300. Returns null after an error message
		/// if the refresh fails or reading throws.
		/// </summary>
		public int[] StawkiVat()
			{
			int ile = 0;
			if (trans.RefreshPrinterInfo())
				{
				try
					{
					int[] tabela = new int[trans.IRPrnTaxRatesUsed + 1];
					for (int i = 0; i < trans.IRPrnTaxRatesUsed; i++)
						{
						tabela[i + 1] = Convert.ToInt32(trans.IRPrnTaxRates[i] * 100);
						}
					ile = trans.IRPrnTaxRatesUsed;
					tabela[0] = ile;
					return tabela;
					}
				catch
					{
					}
				}
			cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
			return null;
			}
		/// <summary>
		/// Always returns true, and Zamkniecie always returns false, whatever the printer does.
		/// </summary>
		public bool Otwarcie()
			{
			trans.Active = true;
			return true;
			}
		public bool Zamkniecie()
			{
			trans.Active = false;
			trans.Close();
			return false;
			}


		/// <summary>
		/// Returns the printed receipt number as a string. Returns an empty string on failure, and
		/// also when the document already has a fiscal number, in which case nothing is printed.
		/// </summary>
		public string Fiskalizuj(int idDok,decimal wplata= 0,decimal reszta = 0)
		{
			cDok dok = new cDok();
			cPozycja poz = new cPozycja();
			dok.CzyJestDokumentPoId(idDok);
			bool czyJest;
			poz.nrDok = dok.id;
			czyJest = poz.CzyJest();
			poz.pierwszyRekord();
			string bledy="";
			// The letter at index i is the tax letter for the printer's rate slot i.
			string[] LitryZwrot = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
			int[] StawkiVAT = new int[10];
			
			// A zero or negative payment defaults to the document's gross value.
			if(wplata <= 0)
			{
				wplata = dok.brutto;

			}


			bool wynik;
			int ile = 0;
			if (dok.nrFiskalny == "")
			{
				try
				{
					Otwarcie();
					if (trans.RefreshPrinterInfo())
					{
						try
						{
							// Same scaling as StawkiVat but without the count prefix. If reading
							// throws, ile stays 0 and every item falls back to letter A.
							StawkiVAT = new int[trans.IRPrnTaxRatesUsed];
							for (int i = 0; i < trans.IRPrnTaxRatesUsed; i++)
							{
								StawkiVAT[i] = Convert.ToInt32(trans.IRPrnTaxRates[i] * 100);
							}
							ile = trans.IRPrnTaxRatesUsed;
						}
						catch
						{
						}


					wynik = trans.OpenReceipt();
					if (wynik)
					{
						poz.pierwszyRekord();
						while (!poz.czyPoczatek())
						{
							string nazwa = poz.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
							nazwa = nazwa.PrzytnijTekst(40);
							decimal cena;
							double ilosc;
							string litra = "A";
							// Exempt items ("zw") take the slot whose scaled rate is -200. Other
							// items compare vatStawkaWartosc times 10000, so 0.23 gives 2300 and
							// matches a slot holding 23. With no match the letter stays A; with
							// several matches the last one wins.
							if (poz.vatStawka.ToLower() == "zw")
							{
								for (int i = 0; i < ile; i++)
								{
									if (StawkiVAT[i] == -200)
									{
										litra = LitryZwrot[i];
									}
								}
							}
							else
							{
								for (int i = 0; i < ile; i++)
								{
									if (StawkiVAT[i] == Convert.ToInt32(poz.vatStawkaWartosc * 100 * 100))
									{
										litra = LitryZwrot[i];
									}
								}
							}

							ilosc = Convert.ToDouble(poz.ilosc);
							// This is the unit price after the percent discount, rounded to 2
							// places. For example, cenaBrutto 10.00 with rabat 15 gives 8.50.
							cena = decimal.Round((poz.cenaBrutto - (poz.cenaBrutto * poz.rabat / 100)), 2);
							if (wynik == false)
							{
								if (trans.LastNativeError != 0)
								{

									bledy += trans.LastNativeErrorMessage;

								}
								break;
							}
							// Discounted items send the original unit price, the pre-discount line
							// value and the discount amount. For example, cenaBrutto 10, ilosc 3
							// and brutto 25.50 give 30.00 and a 4.50 discount.
							if (poz.rabat != 0)
							{
								var cenaPrzedRab = decimal.Round(poz.cenaBrutto * poz.ilosc,2);
								string nazwaR = ""; 
								wynik = trans.ReceiptItemEx(nazwa, litra, poz.cenaBrutto, ilosc, nazwaR, cenaPrzedRab, cenaPrzedRab - poz.brutto, OICFPDiscountType.enOICFPDiscount);
								if (wynik)
								{
									// The cursor must advance before continue, or the loop would
									// print the same item again.
									poz.nastepnyRekord();
									continue;
								}
								if (trans.LastNativeError != 0)
								{
									bledy += trans.LastNativeErrorMessage;
								}
								break;
							}
							string nazw = "";
							// An undiscounted item sends the rounded price and the stored line
							// total poz.brutto.
							wynik = trans.ReceiptItem(nazwa, litra, cena, ilosc, nazw, poz.brutto);
							if (wynik == false)
							{
								if (trans.LastNativeError != 0)
								{
									bledy += trans.LastNativeErrorMessage;
								}
								break;
							}
							poz.nastepnyRekord();
						}
						if (wynik == true)
						{
							try
							{
								// The buyer's tax number is printed only when present. Failures
								// here are ignored and leave wynik unchanged.
								if (dok.nip != "")
								{
									trans.PrintCustomerIdentifier(OICFPBuyerTaxPayerIDType.enTIDTypeNIP, dok.nip);
								}

							}
							catch
							{
							}

						}
						if (wynik == true)
						{
							OICFPReceiptSummary rp = trans.CreateReceiptSummary();
							// The total is always added; payment forms are added only when the
							// setting is on. The first matching rule wins, in this order: exact
							// "gotówka", then substrings for credit or instalments, card,
							// transfer, voucher, and finally other, labelled with the payment
							// name. Transfer and other go through trans.PaymentItem instead of the
							// summary.
							wynik = rp.Amounts.Add(Convert.ToInt16(OICFPAmountType.enOICFPAmountTotal), "Razem", dok.brutto, "Wartość paragonu");
							if (mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej)
							{

								if (dok.platnosc == "gotówka")
								{

									wynik = rp.Amounts.Add(Convert.ToInt16(OICFPAmountType.enOICFPAmountCash), "", wplata, "");
								}
								else if (dok.platnosc.IndexOf("kred") >= 0 || dok.platnosc.IndexOf("rat") >= 0)
								{
									wynik = rp.Amounts.Add(Convert.ToInt16(OICFPAmountType.enOICFPAmountExtPayment1), "", wplata, "");
								}
								else if (dok.platnosc.IndexOf("kart") >= 0)
								{
									wynik = rp.Amounts.Add(Convert.ToInt16(OICFPAmountType.enOICFPAmountCard), "", wplata, "");
								}
								else if (dok.platnosc.IndexOf("przelew") >= 0)
								{
									wynik = trans.PaymentItem(Convert.ToInt16(OICFPAmountType.enOICFPAmountCreditTransfer), "", wplata);
								}
								else if (dok.platnosc.IndexOf("bon") >= 0 || dok.platnosc.IndexOf("voucher") >= 0)
								{
									wynik = rp.Amounts.Add(Convert.ToInt16(OICFPAmountType.enOICFPAmountVoucher), "", wplata, "");
								}
								else
								{
									wynik = trans.PaymentItem(Convert.ToInt16(OICFPAmountType.enOICFPAmountOther), dok.platnosc, wplata);

								}
								if (reszta > 0)
								{
									wynik = rp.Amounts.Add(Convert.ToInt16(OICFPAmountType.enOICFPAmountChange), "", reszta, "");
								}
							}
							if (mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
							{
								rp.SystemNumber = dok.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
							}
							// The close result decides success. The drawer opens whenever its
							// setting is on, even if closing failed.
							wynik = trans.CloseReceiptEx2(rp);
							if (mDanePodstawowe.SzufladaDrukarkiFiskalnej)
							{
								trans.OpenDrawer(0);
							}
						}
						// The receipt number is read and stored only after the receipt closes;
						// the drawer result does not affect it.
						if (wynik == true)
						{
							int rc;
							bool isCanceled;
							// rc receives the receipt number, which is saved to the document
							// before the connection closes.
							trans.ReadDocumentInfo(out rc, out isCanceled);
							dok.PoprawFiskalizacje(dok.id, rc, 0, "");
							Zamkniecie();
							return rc.ToString();


						}
					}

					// Reached when OpenReceipt or any later step fails.
					if (trans.LastNativeError != 0)
					{
						bledy += trans.LastNativeErrorMessage;
					}
					}
				}
				catch (Exception ex)
				{

					bledy += trans.LastNativeErrorMessage;
					bledy += ex.Message.ToString();
				}
				



				// Errors trigger a reconnect and AbortReceipt to cancel the open receipt, and
				// exceptions there are ignored. This runs only when error text was collected.
				if (bledy != "")
				{
					cFunkcje.OknoWiadomosciBlad(bledy);
					try
					{
						Zamkniecie();
						Otwarcie();
						trans.AbortReceipt();
					}
					catch
					{

					};
				}
				// Closes the connection on every path that did not return a receipt number.
				try
				{
					Zamkniecie();
				}
				catch
				{

				}
			}
			return "";
		}
    }

}
