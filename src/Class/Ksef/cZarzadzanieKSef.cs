/*
 * Manages the connection to the KSeF service and the company's invoice traffic through a cached
 * cKsefSerwis. The service is built lazily by ZaladujSerwisKSeF. It reuses an unclosed session
 * token stored through cKSeF, or logs in with the configured token and records a new session row.
 * Public methods send documents, query invoices, check session and invoice statuses and fetch UPO
 * or invoice content, mirroring results into cDok and cKSeF records. When a call fails with one of
 * four session-ending messages, ZamknijSesje closes the stored session and sets ksefSerwis to
 * null, so the next call rebuilds it.
 */
using ZaldeVel.Ksef;
using ZaldeVel.Ksef.Response;
using ZaldeVel.Ksef.Type;
using System;
using System.Text;

namespace ZaldeVel.Class.Ksef
{
	internal class cZarzadzanieKSef
	{
		/// <summary>
		/// Null until ZaladujSerwisKSeF succeeds, and reset to null by ZamknijSesje; every
		/// service-using method checks it first and reloads when it is null.
		/// </summary>
		private cKsefSerwis ksefSerwis;

		/// <summary>
		/// The configured access token from mDanePodstawowe.dostepKsef, used by
		/// PobierzNowyTokenSesji to log in when no stored session token is available.
		/// </summary>
		private string token;

		/// <summary>
		/// Cleaned company NIP set by ZaladujSerwisKSeF; ZamknijSesje closes the remote session
		/// only when this is non-empty.
		/// </summary>
		private string nip;

		/// <summary>
		/// Loads the service at construction only when KSeF is enabled, and any
		/// InvalidOperationException from loading reaches the caller; otherwise the methods load it
		/// on first use.
		/// </summary>
		public cZarzadzanieKSef()
		{
			if (mDanePodstawowe.czyWlaczonyKSeF)
			{
				ZaladujSerwisKSeF();
			}
		}

		/// <summary>
		/// Validates the NIP, obtains a session token and builds ksefSerwis, throwing
		/// InvalidOperationException when the NIP is invalid, the configured token is empty or no
		/// session token results.
		/// </summary>
		private void ZaladujSerwisKSeF()
		{
            cFirma cFirma = new cFirma();
            // Spaces, hyphens and every "PL" are removed before the result goes to PrzytnijTekst
            // with 10, e.g. " PL 123-456-78-90 " trims and loses spaces to "PL123-456-78-90", then
            // hyphens to "PL1234567890", then "PL" to "1234567890".
            nip = cRozszerzenia.PrzytnijTekst(cFirma.nip.Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), 10);
			if (!cFirma.PoprawnoscNip(nip))
			{
				throw new InvalidOperationException("Nieprawidłowy numer NIP firmowy " + cFirma.nip);
			}
			string sessionToken = "";
			token = mDanePodstawowe.dostepKsef.token;
			if (token != "")
			{
				// An unclosed stored session is preferred; a fresh login happens only when none is
				// found.
				sessionToken = PobierzTokenUzytkownika();
				if (sessionToken == "")
				{
					sessionToken = PobierzNowyTokenSesji();
				}
				if (sessionToken != "")
				{
					ksefSerwis = new cKsefSerwis(nip, sessionToken, mDanePodstawowe.SrodowiskoKSeF);
				}
				else
				{
					throw new InvalidOperationException("Serwis KSeF nie odpowiada.");
				}
			}
			else
			{
				throw new InvalidOperationException("Brak tokenu do połącznia z KSeF.");
			}
		}

		/// <summary>
		/// Logs in with the configured token on a throwaway service object and stores the new
		/// session token, reference number and opening time as a cKSeF row, so later
		/// PobierzTokenUzytkownika calls find it. Failures are logged and rethrown as
		/// InvalidOperationException with the same message.
		/// </summary>
		private string PobierzNowyTokenSesji()
		{
			try
			{
				cKsefSerwis cKsefSerwis = new cKsefSerwis(nip, "", mDanePodstawowe.SrodowiskoKSeF);
				cKsefSerwis.LogowanieTokenem(token);
				new cKSeF
				{
					tokenSesji = cKsefSerwis.sessionToken,
					referenceNumber = cKsefSerwis.sessionReferenceNumber,
					dataOtwarcia = DateTime.Now
				}.Dodaj();
				return cKsefSerwis.sessionToken;
			}
			catch (Exception ex)
			{
				cLogiBledow.BladKSeF(ex.Message.ToString());
                throw new InvalidOperationException(ex.Message.ToString());
            }
		}

		/// <summary>
		/// Sends document id unless it already has a reference number or KSeF already holds an
		/// invoice under its name. The return value is true after a send attempt, after matching an
		/// existing KSeF invoice, or when the query returns null. It is false when the document was
		/// already sent, differs from the KSeF copy, or an exception occurred.
		/// </summary>
		public bool wyslijDokument(int id)
		{
			cDok cDok = new cDok();
            // This load is outside both try blocks, so an exception here reaches the caller.
            cDok.CzyJestDokumentPoId(id);
			try
			{
				if (this.ksefSerwis == null)
				{
					ZaladujSerwisKSeF();
				}
				if (!string.IsNullOrEmpty(cDok.ksefReferenceNumber))
				{
					cFunkcje.OknoWiadomosciKSeFInformacyjne("Dokument został już wysłany do KSeF");
					return false;
				}
				try
				{
					// KSeF is searched by the document's name first, so an invoice already there
					// is matched instead of sent twice.
					QueryInvoiceSyncResponse queryInvoiceSyncResponse = this.ksefSerwis.PobierzSzukajPoNumerze(cDok.nazwa);
					if (queryInvoiceSyncResponse != null)
					{
						if (queryInvoiceSyncResponse.invoiceHeaderList == null || queryInvoiceSyncResponse.invoiceHeaderList.Count == 0)
						{
							string text = new eFaktura2Generator(id).Generuj();
							this.ksefSerwis.WyslijdokumentFakture(text);
							if (this.ksefSerwis.StatusSendInvoice != null)
							{
								// The session row id stays 0 when no open stored session matches
								// the current user token.
								int num = 0;
								cKSeF cKSeF = new cKSeF();
								if (cKSeF.CzyJestSesja(PobierzTokenUzytkownika()))
								{
									num = cKSeF.id;
								}
								// Stores the element reference number, the processing description
								// and a digest of the exact sent text, then checks its status at
								// once through sprawdzRefeneceNumber.
								cDok.ZapiszRefenceNumberDoKSeF(id, num, this.ksefSerwis.StatusSendInvoice.elementReferenceNumber, this.ksefSerwis.StatusSendInvoice.processingDescription, cHashSHA.Digest(text));
								sprawdzRefeneceNumber(id);
							}
							else
							{
								cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
							}
							return true;
						}
						else if (cDok.brutto == Convert.ToDecimal(queryInvoiceSyncResponse.invoiceHeaderList[0].gross.Replace(".", mDanePodstawowe.Przecinek)) && cDok.wyst.ToString("yyyy-MM-dd") == queryInvoiceSyncResponse.invoiceHeaderList[0].invoicingDate.ToString() && cDok.nazwaKontrahent == queryInvoiceSyncResponse.invoiceHeaderList[0].subjectTo.issuedToName.fullName.ToString())
						{
							cDok.ZapiszNrKSeF(id, queryInvoiceSyncResponse.invoiceHeaderList[0].ksefReferenceNumber, "Dokument wprowadzony do KSeF przez inne narzędzie", 200, queryInvoiceSyncResponse.invoiceHeaderList[0].acquisitionTimestamp, "");
							cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument został już wysłany do KSeF");
							return true;
						}
						// A name match with different data clears the send record on the document
						// and blocks the send.
						cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument o numerze " + cDok.nazwa + " jest już w KSeF i różni się od wysyłanego.");
						cDok.UsunWysylkeNrKSeF(cDok.id, "Dokument jest już w KSeF i różni się od wysyłanego.", "Dokument jest już w KSeF i różni się od wysyłanego.");
						return false;
					}
					cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
					return true;
				}
				catch (Exception ex)
				{
					if (ex.Message.ToString() == "Dokument nie jest zgodny ze schemą (json)")
					{
						cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString() + "\nProblem z serwerem odbierającym KSeF \nSpróbuj póżniej.");
					}
					else
					{
						cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
					}
					// These four messages mean the stored session is unusable; closing it nulls
					// ksefSerwis so the next call logs in again.
					if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak autoryzacji." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
					{
						ZamknijSesje(PobierzTokenUzytkownika());
					}
				}
			}
			catch (Exception ex2)
			{
				cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex2.Message.ToString());
			}
			return false;
		}

		/// <summary>
		/// Returns sales invoices since odKiedy, or null after logging and showing the error;
		/// session-ending errors also close the stored session.
		/// </summary>
		public QueryInvoiceSyncResponse ZapytanieOFakturySprzedazowe(DateTime odKiedy)
		{
			try
			{
				if (this.ksefSerwis == null)
				{
					ZaladujSerwisKSeF();
				}
				return this.ksefSerwis.ZapytanieOFakturySprzedazowe(odKiedy);
			}
			catch (Exception e)
			{
				cLogiBledow.BladKSeF(e.Message.ToString());
                if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
				{
					ZamknijSesje(PobierzTokenUzytkownika());
				}
				cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
			}
			return null;
		}

		/// <summary>
		/// Same flow as the sales query for purchase invoices, without writing to the error log.
		/// </summary>
		public QueryInvoiceSyncResponse ZapytanieOFakturyZakupowe(DateTime odKiedy)
		{
			try
			{
				if (this.ksefSerwis == null)
				{
					ZaladujSerwisKSeF();
				}
				return this.ksefSerwis.ZapytanieOFakturyZakupowe(odKiedy);
			}
			catch (Exception ex)
			{
				if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak autoryzacji." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
				{
					ZamknijSesje(PobierzTokenUzytkownika());
				}
				cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
			}
			return null;
		}

		/// <summary>
		/// Same flow as the purchase query, for invoices where the company appears as another
		/// party.
		/// </summary>
		public QueryInvoiceSyncResponse ZapytanieOFakturyPodmiotuInnego(DateTime odKiedy)
		{
			try
			{
				if (this.ksefSerwis == null)
				{
					ZaladujSerwisKSeF();
				}
				return this.ksefSerwis.ZapytanieOFakturyPodmiotuInnego(odKiedy);
			}
			catch (Exception ex)
			{
				if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak autoryzacji." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
				{
					ZamknijSesje(PobierzTokenUzytkownika());
				}
				cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
			}
			return null;
		}

		/// <summary>
		/// Static, so other code can read the current session token without a manager. Returns the
		/// token of the unclosed row loaded by OdswiezNieZamkniete, or "" when that token is empty
		/// or the row is marked closed.
		/// </summary>
		public static string PobierzTokenUzytkownika()
		{
			string result = "";
			cKSeF cKSeF = new cKSeF();
			cKSeF.OdswiezNieZamkniete();
			if (cKSeF.tokenSesji != "" && cKSeF.zamkniety == 0)
			{
				result = cKSeF.tokenSesji;
			}
			return result;
		}

		/// <summary>
		/// Closes the user's stored session only when it was opened more than 20 minutes ago and a
		/// configured token exists.
		/// </summary>
		internal void ZamknijSesjeUzytkownika()
		{
			string tokenSesji = "";
			if (mDanePodstawowe.dostepKsef.token != "")
			{
				cKSeF cKSeF = new cKSeF();
				cKSeF.OdswiezNieZamkniete();
				if (DateTime.Now.Subtract(cKSeF.dataOtwarcia).TotalMinutes > 20.0)
				{
					tokenSesji = PobierzTokenUzytkownika();
					ZamknijSesje(tokenSesji);
				}
			}
		}

		/// <summary>
		/// Walks every unclosed session row and closes each, advancing until czyPoczatek reports
		/// true. Any exception is swallowed, so a failure stops the walk silently.
		/// </summary>
		internal void ZamknijSesjeUzytkownikow()
		{
			try
			{
				if (mDanePodstawowe.dostepKsef.token != "")
				{
					cKSeF cKSeF = new cKSeF();
                    cKSeF.OdswiezWszystkieNieZamkniete();
					cKSeF.pierwszyRekord();
					while (!cKSeF.czyPoczatek())
					{
						ZamknijSesje(cKSeF.tokenSesji);
						cKSeF.nastepnyRekord();
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Looks up the stored row for the token and acts only if one is found; errors are shown as
		/// a warning, not thrown.
		/// </summary>
		private void ZamknijSesje(string tokenSesji)
		{
			try
			{
				cKSeF obj = new cKSeF();
				obj.CzyJestSesja(tokenSesji);
				if (obj.tokenSesji != "")
				{
					// The local row is closed first and the held service object is dropped; the
					// remote session for the given token is closed only once the company NIP is known.
					cKSeF.ZakmnijSesje(obj.id);
					this.ksefSerwis = null;
					if (!string.IsNullOrEmpty(nip))
					{
						new cKsefSerwis(nip, tokenSesji, mDanePodstawowe.SrodowiskoKSeF).ZamknijAktywnaSesje();
					}
				}
			}
			catch (Exception ex)
			{
				cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
			}
		}

		/// <summary>
		/// Polls the current interactive session. For codes 200, 315 and 100 it applies each listed
		/// invoice status to the matching document: code 200 saves the KSeF number, and code 425
		/// clears the send record. That code is returned; any other code, a null response or an
		/// exception gives 0.
		/// </summary>
		internal int sprawdzenieSesjiInteraktywnej()
		{
			try
			{
				if (this.ksefSerwis == null)
				{
					ZaladujSerwisKSeF();
				}
				SessionStatusResponse sessionStatusResponse = this.ksefSerwis.SprawdzSesje();
				if (sessionStatusResponse != null)
				{
					if (sessionStatusResponse.processingCode == 200 || sessionStatusResponse.processingCode == 315 || sessionStatusResponse.processingCode == 100)
					{
						if (sessionStatusResponse.invoiceStatusList != null && sessionStatusResponse.invoiceStatusList.Count > 0)
						{
							cDok cDok = new cDok();
							foreach (SessionInvoiceStatusType invoiceStatus in sessionStatusResponse.invoiceStatusList)
							{
								if (invoiceStatus.processingCode == 200)
								{
									// CzyJestPoReferenceNumber returns the document id, or 0 when
									// no document has this element reference number, in which case
									// the status is skipped.
									int num2 = cDok.CzyJestPoReferenceNumber(invoiceStatus.elementReferenceNumber);
									if (num2 != 0)
									{
										cDok.ZapiszNrKSeF(num2, invoiceStatus.ksefReferenceNumber, invoiceStatus.processingDescription, 200, invoiceStatus.acquisitionTimestamp, "");
									}
								}
								else if (invoiceStatus.processingCode == 425)
								{
									int num3 = cDok.CzyJestPoReferenceNumber(invoiceStatus.elementReferenceNumber);
									if (num3 != 0)
									{
										cDok.UsunWysylkeNrKSeF(num3, invoiceStatus.processingDescription, invoiceStatus.processingDescription);
									}
								}
							}
						}
						return sessionStatusResponse.processingCode;
					}
				}
				else
				{
					cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
				}
				return 0;
			}
			catch (Exception ex)
			{
				if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak autoryzacji." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
				{
					ZamknijSesje(PobierzTokenUzytkownika());
				}
				else
				{
					cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
				}
				return 0;
			}
		}

		/// <summary>
		/// Like sprawdzenieSesjiInteraktywnej, but for the session with the given reference number.
		/// It accepts only codes 200 and 315 and also saves the code on the matching cKSeF row. An
		/// empty reference returns 0 without calling the service.
		/// </summary>
		internal int sprawdzenieSesjiOgolnej(string ReferenceNumber)
		{
			if (ReferenceNumber != "")
			{
				try
				{
					if (this.ksefSerwis == null)
					{
						ZaladujSerwisKSeF();
					}
					SessionStatusResponse sessionStatusResponse = this.ksefSerwis.SprawdzSesjeOgolna(ReferenceNumber);
					if (sessionStatusResponse != null)
					{
						if (sessionStatusResponse.processingCode == 200 || sessionStatusResponse.processingCode == 315)
						{
							if (sessionStatusResponse.invoiceStatusList != null && sessionStatusResponse.invoiceStatusList.Count > 0)
							{
								cDok cDok = new cDok();
								foreach (SessionInvoiceStatusType invoiceStatus in sessionStatusResponse.invoiceStatusList)
								{
									if (invoiceStatus.processingCode == 200)
									{
										int num2 = cDok.CzyJestPoReferenceNumber(invoiceStatus.elementReferenceNumber);
										if (num2 != 0)
										{
											cDok.ZapiszNrKSeF(num2, invoiceStatus.ksefReferenceNumber, invoiceStatus.processingDescription, 200, invoiceStatus.acquisitionTimestamp, "");
										}
									}
									else if (invoiceStatus.processingCode == 425)
									{
										int num3 = cDok.CzyJestPoReferenceNumber(invoiceStatus.elementReferenceNumber);
										if (num3 != 0)
										{
											cDok.UsunWysylkeNrKSeF(num3, invoiceStatus.processingDescription, invoiceStatus.processingDescription);
										}
									}
								}
							}
							cKSeF cKSeF = new cKSeF();
                            cKSeF.CzyJestPoReferenceNumber(ReferenceNumber);
							cKSeF.statusCode = sessionStatusResponse.processingCode;
							cKSeF.ZapiszStatusCodeiUpoReferenceNumber(cKSeF.id);
							return sessionStatusResponse.processingCode;
						}
					}
					else
					{
						cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
					}
				}
				catch (Exception ex)
				{
					// Unlike the other methods, "Brak autoryzacji." is not treated as
					// session-ending here; it and an unknown reference mark the row with 404 and
					// return 404.
					if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
					{
						ZamknijSesje(PobierzTokenUzytkownika());
					}
					else
					{
						if (ex.Message == "Brak autoryzacji.")
						{
							cKSeF cKSeF2 = new cKSeF();
							cKSeF2.CzyJestPoReferenceNumber(ReferenceNumber);
							cKSeF2.statusCode = 404;
							cKSeF2.ZapiszStatusCodeiUpoReferenceNumber(cKSeF2.id);
							return 404;
						}
						if (ex.Message == "Brak sesji o wskazanym numerze referencyjnym.")
						{
							cKSeF cKSeF3 = new cKSeF();
                            cKSeF3.CzyJestPoReferenceNumber(ReferenceNumber);
							cKSeF3.statusCode = 404;
							cKSeF3.ZapiszStatusCodeiUpoReferenceNumber(cKSeF3.id);
							return 404;
						}
						cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
					}
					return 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Checks a sent document that has a reference number but no KSeF number yet. It returns
		/// 200 after saving the number and 100 while processing continues. It returns -1 for a null
		/// response or an exception, and 0 otherwise, including after code 425 clears the send
		/// record and shows the error.
		/// </summary>
		internal int sprawdzRefeneceNumber(int id)
		{
			try
			{
				if (this.ksefSerwis == null)
				{
					ZaladujSerwisKSeF();
				}
				cDok cDok = new cDok();
				cDok.CzyJestDokumentPoId(id);
				if (cDok.ksefNr == "" && cDok.ksefReferenceNumber != "")
				{
					try
					{
						StatusInvoiceResponse statusInvoiceResponse=this.ksefSerwis.SprawdzenieStatusuWyslanejFaktury(cDok.ksefReferenceNumber);
						if (statusInvoiceResponse != null)
						{
							if (statusInvoiceResponse.processingCode == 200)
							{
								cDok.ZapiszNrKSeF(id, statusInvoiceResponse.invoiceStatus.ksefReferenceNumber, statusInvoiceResponse.processingDescription, statusInvoiceResponse.processingCode, statusInvoiceResponse.invoiceStatus.acquisitionTimestamp, "");
								return statusInvoiceResponse.processingCode;
							}
							if (statusInvoiceResponse.processingCode == 100)
							{
								return statusInvoiceResponse.processingCode;
							}
							if (statusInvoiceResponse.processingCode == 425)
							{
								cDok.UsunWysylkeNrKSeF(id, statusInvoiceResponse.processingDescription, statusInvoiceResponse.processingDescription);
                                cFunkcje.OknoWiadomosciKSeFBlad("Faktura została odrzucona przez KSeF. " + statusInvoiceResponse.processingDescription);
							}
						}
						else
						{
							cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
							return -1;
						}
					}
					catch (Exception ex)
					{
						if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak autoryzacji." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
						{
							ZamknijSesje(PobierzTokenUzytkownika());
						}
						// An unknown invoice identifier returns -1 without showing a message.
						if (ex.Message.ToString() == "Faktura o podanym identyfikatorze nie istnieje.")
						{
							return -1;
						}
						cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
						return -1;
					}
				}
			}
			catch (Exception ex2)
			{
				cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex2.Message.ToString());
			}
			return 0;
		}

		/// <summary>
		/// Fetches the UPO for a session reference number; on code 200 with a UPO present, the
		/// base64 content is decoded as UTF-8 and stored as a JSON-serialized string on the
		/// matching cKSeF row.
		/// </summary>
		internal void sprawdzStatus(string referenceNumber)
		{
			if (referenceNumber != "")
			{
				try
				{
					if (this.ksefSerwis == null)
					{
						ZaladujSerwisKSeF();
					}
					StatusResponse statusResponse = this.ksefSerwis.statusUPO(referenceNumber);
					if (statusResponse != null)
					{
						if (statusResponse.processingCode == 200)
						{
							string text = (statusResponse.upo != null) ? Encoding.UTF8.GetString(Convert.FromBase64String(statusResponse.upo)) : null;
							if (text != null)
							{
								cKSeF cKSeF = new cKSeF();
								cKSeF.CzyJestPoReferenceNumber(referenceNumber);
								cKSeF.upo = Newtonsoft.Json.JsonConvert.SerializeObject(text);
								cKSeF.ZapiszUpo(cKSeF.id);
							}
						}
					}
					else
					{
						cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
					}
				}
				catch (Exception ex)
				{
					cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
				}
			}
		}

		/// <summary>
		/// Processes closed session rows not yet handled: each gets its UPO fetched by this
		/// instance and its status checked by a second manager. The loop stops at the first row
		/// whose check returns 0.
		/// </summary>
		internal void WszytanieStatusowSesjiOgolnej()
		{
			cKSeF cKSeF = new cKSeF();
			cKSeF.OdswiezWszystkieZamknieteNiePrzetworzone();
			// The second manager's constructor loads the service when KSeF is enabled and can
			// throw here, outside any try.
			cZarzadzanieKSef cZarzadzanieKSef = new cZarzadzanieKSef();
			while (!cKSeF.czyPoczatek())
			{
				sprawdzStatus(cKSeF.referenceNumber);
				if (cZarzadzanieKSef.sprawdzenieSesjiOgolnej(cKSeF.referenceNumber) == 0)
				{
					break;
				}
				cKSeF.nastepnyRekord();
			}
		}

		/// <summary>
		/// Returns the invoice content for a KSeF reference number, or "" for an empty reference or
		/// after a shown error.
		/// </summary>
		internal string PobierzDokument(string ksefReferenceNumber)
		{
			if (ksefReferenceNumber != "")
			{
				try
				{
					if (this.ksefSerwis == null)
					{
						ZaladujSerwisKSeF();
					}
					return this.ksefSerwis.PobierzDokumentFaktura(ksefReferenceNumber);
				}
				catch (Exception ex)
				{
					if (ex.Message.ToString() == "Sesja interaktywna zakończona." || ex.Message.ToString() == "Brak autoryzacji." || ex.Message.ToString() == "Brak sesji." || ex.Message.ToString() == "Sesja interaktywna wygasła.")
					{
						ZamknijSesje(PobierzTokenUzytkownika());
					}
					cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
				}
			}
			return "";
		}
	}
}
