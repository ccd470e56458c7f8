/*
 * Drives a fiscal printer through the OICFiscalPrinterLib printer object, with the same public
 * method names as the Posnet class. The constructor configures the serial port from
 * mDanePodstawowe, and every method then works through the single object in trans. Otwarcie and
 * Zamkniecie only toggle its Active flag. Errors are shown from LastErrorMessage or
 * LastNativeErrorMessage through cFunkcje.OknoWiadomosciBlad. Fiskalizuj reads the printer's tax
 * rates and maps each position to a rate letter. It then prints the items, builds a summary with
 * the total and payments, closes the receipt and stores the number read back from the printer.
 */
using System;
using System.Windows.Forms;
using OICFiscalPrinterLib;

namespace ZaldeVel.Sprzedaz
{
    class cWykonajFiskalizacjeThermal
    {
        /// <summary>
        /// The one printer object every method uses; it is assigned only in the constructor.
        /// </summary>
        OICFiscalPrinter trans;

        /// <summary>
        /// Builds the port settings, e.g. port 2 and speed 9600 give
        /// "PortName=COM2;DataBits=8;Speed=9600;" followed by fixed parity, stop bit, flow control,
        /// timeout and buffer values. Active is not set here.
        /// </summary>
        public cWykonajFiskalizacjeThermal()
        {
            OICFiscalPrinter Trans = new OICFiscalPrinterClass();
            Trans.PortConfigString = "PortName=COM" + mDanePodstawowe.PortDrukarkiFiskalnej
                 + ";DataBits=8;Speed=" + mDanePodstawowe.SzybkoscDrukarkiFiskalnej + ";Parity=N;StopBits=1;FlowControl=N;ReadTimeout=40000;WriteTimeout=50;UseReadBuffer=1";
            Trans.PortName = "COM" + mDanePodstawowe.PortDrukarkiFiskalnej;

            trans = Trans;
        }

        /// <summary>
        /// Puts the cash desk in element 0 and the cashier in element 1. Any exception leads to the
        /// LastErrorMessage box and a null result.
        /// </summary>
        public string[] NrKasy()
        {
            string[] ret = new string[2];
            try
            {
                OICFPCashierReport cashierRaport = trans.CreateCashierReport();
                ret[0] = cashierRaport.CashDesk;
                ret[1] = cashierRaport.Cashier;

                return ret;
            }
            catch
            {
            }

            cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);

            return null;
        }

        /// <summary>
        /// A false result shows the printer's last error; exceptions from the call are not caught
        /// here.
        /// </summary>
        public void RaportDzienny()
        {
            if (trans.DailyReport() == false)
            {
                cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
            }
        }

        /// <summary>
        /// The DateTime constructors sit outside the try, so an impossible date such as month 13
        /// throws to the caller. Exceptions from the report are swallowed and its result is
        /// ignored.
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            DateTime Dtime1 = new DateTime(yy1, mm1, dd1);	// start date 
            DateTime Dtime2 = new DateTime(yy2, mm2, dd2);	// end date 
            try
            {
                if (Fiscal == 1)
                {
                    trans.PeriodicalReport(Dtime1, Dtime2, OICFPReportType.reportFiscal);
                }
                else
                {
                    trans.PeriodicalReport(Dtime1, Dtime2, OICFPReportType.reportNonFiscal);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the model text from ReadVersion; Wersja makes the same call and returns the
        /// firmware text.
        /// </summary>
        public string Nazwa()
        {
            string model = "";
            string firmware = "";
            model = "";
            try
            {
                if (trans.ReadVersion(ref model, ref firmware) == true)
                {
                    return model;
                }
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
            string model = "";
            string firmware = "";
            model = "";
            try
            {
                if (trans.ReadVersion(ref model, ref firmware) == true)
                {
                    return firmware;
                }
            }
            catch
            {
            }
            cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);
            return "";
        }

        /// <summary>
        /// Returns the rates with the count first, e.g. rates 23 and 8 give {2, 2300, 800}.
        /// Convert.ToInt32 rounds to the nearest integer rather than truncating. A failed refresh
        /// or an exception shows LastErrorMessage and returns null.
        /// </summary>
        public int[] StawkiVat()
        {
            int ilStawek = 0;
            if (trans.RefreshPrinterInfo() == true)
            {
                try
                {
                    int[] stawkiVat = new int[trans.IRPrnTaxRatesUsed + 1];
                    for (int i = 0; i < trans.IRPrnTaxRatesUsed; i++)
                    {
                        stawkiVat[i + 1] = System.Convert.ToInt32(trans.get_IRPrnTaxRates(i) * 100);
                    }
                    ilStawek = trans.IRPrnTaxRatesUsed;
                    stawkiVat[0] = ilStawek;
                    return stawkiVat;
                }
                catch
                {
                }
            }

            cFunkcje.OknoWiadomosciBlad(trans.LastErrorMessage);

            return null;
        }

        /// <summary>
        /// Returns true whenever the assignment does not throw.
        /// </summary>
        public bool Otwarcie()
        {
            trans.Active = true;
        	return true;
        }

        /// <summary>
        /// Returns false whenever the assignment completes; Fiskalizuj ignores the value.
        /// </summary>
        public bool Zamkniecie()
        {
            trans.Active = false;
            
            return false;
        }

        /// <summary>
        /// Returns the receipt number as text, or "" when the document already has a fiscal number
        /// or printing fails. A wplata of 0 or below becomes the gross total, and reszta is added
        /// as change only when payment lines are sent.
        /// </summary>
        public string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            cDok dok = new cDok();
            cPozycja poz = new cPozycja();

            dok.CzyJestDokumentPoId(idDok);
            poz.nrDok = dok.id;
            poz.CzyJest();
            poz.pierwszyRekord();

            string komunikat = "";
            // Letter i belongs to printer rate i, so vatTab and vatLetterTab are indexed together.
            string[] vatLetterTab = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
            int[] vatTab = new int[10];

            if (wplata <= 0) wplata = dok.brutto;
            bool fiskalizacja;
            int ilStawek = 0;
            if (dok.nrFiskalny == "")
            {

                // The result is ignored; a failed refresh below goes straight to AbortReceipt and
                // Zamkniecie with no message.
                Otwarcie();
                if (trans.RefreshPrinterInfo() == true)
                {
                    try
                    {
                        // If reading the rates throws, ilStawek stays 0, so no lookup below
                        // matches and every item prints with "A".
                        vatTab = new int[trans.IRPrnTaxRatesUsed];
                        for (int i = 0; i < trans.IRPrnTaxRatesUsed; i++)
                        {
                            vatTab[i] = System.Convert.ToInt32(trans.get_IRPrnTaxRates(i) * 100);
                        }
                        ilStawek = trans.IRPrnTaxRatesUsed;
                    }
                    catch
                    {
                    }

                    // Printer calls after the rate read are not inside a try block, so an
                    // exception from the printer object reaches the caller before AbortReceipt and
                    // Zamkniecie.
                    fiskalizacja = trans.OpenReceipt();

                    if (fiskalizacja == true)
                    {
                        poz.pierwszyRekord();
                        // On the first rejected item, the native message is appended when there is
                        // one and the loop ends with fiskalizacja false, which skips the summary.
                        while (!poz.czyPoczatek())
                        {
                            string PrzNazwa = cRozszerzenia.PrzytnijTekst(poz.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", ""), 40);

                            string PrzStawka = "A";

                            // A "zw" position takes the letter of the printer rate equal to -200.
                            if (poz.vatStawka.ToLower() == "zw")
                            {
                                for (int i = 0; i < ilStawek; i++)
                                {
                                    if (vatTab[i] == -200)
                                    {
                                        PrzStawka = vatLetterTab[i];
                                    }
                                }
                            }
                            else
                            {
                                // The value is scaled by 10000 and compared with printer rates
                                // scaled by 100, e.g. 0.08 gives 800 and matches a rate of 8. In
                                // both lookups the last matching index wins, and no match leaves
                                // "A".
                                for (int i = 0; i < ilStawek; i++)
                                {
                                    if (vatTab[i] == System.Convert.ToInt32(poz.vatStawkaWartosc * 100 * 100))
                                    {
                                        PrzStawka = vatLetterTab[i];
                                    }
                                }
                            }

                            double PrzWartosc = System.Convert.ToDouble(poz.ilosc);
                            // Rounded to cents, e.g. 10.00 with rabat 15 gives 8.50. It is used
                            // only in the branch without a discount, where it equals the price
                            // rounded to cents.
                            decimal PrzCena = decimal.Round(poz.cenaBrutto - poz.cenaBrutto * poz.rabat / 100, 2);
                            decimal PrzCenaRzeczywista = poz.brutto;

                            if (!fiskalizacja)
                            {
                                if (trans.LastNativeError != 0)
                                {
                                    komunikat = komunikat + trans.LastNativeErrorMessage;
                                }
                                break;
                            }

                            // Sends the undiscounted unit price, the line total rounded to cents
                            // and the difference to the stored gross as a value discount. For
                            // example, 10.00 times 3 with a gross of 27.00 gives 30.00 and a 3.00
                            // discount.
                            if (poz.rabat != 0)
                            {
                                decimal PrzCenaRzeczywistaRabat = decimal.Round(poz.cenaBrutto * poz.ilosc, 2);
                                string opRabatu = "";
                                fiskalizacja = trans.ReceiptItemEx(PrzNazwa, PrzStawka, poz.cenaBrutto, PrzWartosc, opRabatu, PrzCenaRzeczywistaRabat, PrzCenaRzeczywistaRabat - poz.brutto, OICFiscalPrinterLib.OICFPDiscountType.discountIsValue);
                                if (!fiskalizacja)
                                {
                                    if (trans.LastNativeError != 0)
                                    {
                                        komunikat = komunikat + trans.LastNativeErrorMessage;
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                string opRabatu = "";
                                fiskalizacja = trans.ReceiptItem(PrzNazwa, PrzStawka, PrzCena, PrzWartosc, opRabatu, PrzCenaRzeczywista);
                                if (!fiskalizacja)
                                {
                                    if (trans.LastNativeError != 0)
                                    {
                                        komunikat = komunikat + trans.LastNativeErrorMessage;
                                    }
                                    break;
                                }

                            }
                            poz.nastepnyRekord();
                        }
                        if (fiskalizacja)
                        {
                            OICFPReceiptSummary summary = trans.CreateReceiptSummary();
                            // A rejection here only appends a message, because fiskalizacja is
                            // overwritten by the later calls.
                            fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountSubtotal), "Razem", dok.brutto, "Wartość paragonu");
                            if ((!fiskalizacja) && (trans.LastNativeError != 0))
                            {
                                komunikat = komunikat + trans.LastNativeErrorMessage;
                            }
                            // Only an exact "gotówka" counts as cash. The other tests run in
                            // order, so a name containing "kred" or "rat" is a blank check payment
                            // even if it also contains "kart", and any unmatched name is sent as
                            // courier.
                            if (mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej)
                            {
                                if (dok.platnosc == "gotówka")
                                {
                                    fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountCash), "", wplata, dok.platnosc);
                                }
                                else if (dok.platnosc.IndexOf("kred") >= 0 || dok.platnosc.IndexOf("rat") >= 0)
                                {
                                    fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountBlankCheckPayment), "", wplata, dok.platnosc);
                                }
                                else if (dok.platnosc.IndexOf("kart") >= 0)
                                {
                                    fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountCard), "", wplata, dok.platnosc);
                                }
                                else if (dok.platnosc.IndexOf("przelew") >= 0)
                                {
                                    fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountOtherAccount), "", wplata, dok.platnosc);
                                }
                                else
                                {
                                    fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountCourier), "", wplata, dok.platnosc);
                                }
                                // Only the last Add result reaches the check below.
                                if (reszta > 0)
                                {
                                    fiskalizacja = summary.Amounts.Add((int)Convert.ToInt16(OICFPAmountType.amountChange), "", reszta, dok.platnosc);
                                }
                                if ((!fiskalizacja) && (trans.LastNativeError != 0))
                                {
                                    komunikat = komunikat + trans.LastNativeErrorMessage;
                                }
                            }

                            if (mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
                            {
                                summary.SystemNumber = dok.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                            }

                            // This result decides success. The drawer opens only after a
                            // successful close, and its result does not change the outcome.
                            fiskalizacja = trans.CloseReceiptEx2(summary);
                            if ((!fiskalizacja) && (trans.LastNativeError != 0))
                            {
                                komunikat = komunikat + trans.LastNativeErrorMessage;
                            }

                            if (fiskalizacja && mDanePodstawowe.SzufladaDrukarkiFiskalnej)
                            {
                                trans.OpenDrawer(0);
                            }
                        }
                        if (fiskalizacja == true)
                        {
                            int nrFiskalny;
                            bool czyFaktura;

                            // The number is read from the printer after the close and stored with
                            // an empty cash desk.
                            trans.ReadDocumentInfo(out nrFiskalny, out czyFaktura);
                            dok.PoprawFiskalizacje(dok.id, nrFiskalny, 0, "");
                            Zamkniecie();
                            return nrFiskalny.ToString();
                        }
                    }
                    else
                    {
                        if (trans.LastNativeError != 0)
                        {
                            komunikat = komunikat + trans.LastNativeErrorMessage;
                        }
                    }
                }
                // Failure paths that return normally end here. Collected messages are shown,
                // AbortReceipt is sent even if no receipt was opened, and Active is cleared.
                if (komunikat != "")
                {
                    cFunkcje.OknoWiadomosciBlad(komunikat);
                }
                trans.AbortReceipt();
                Zamkniecie();
            }
            return "";
        }
    }
}
