/*
 * Connects the program's documents and session records to the KSeF service, through one
 * cKsef2Serwis held per instance. ZaladujSerwisKSeF runs first in every public operation. It
 * checks the company and seller NIP against the licence and builds or rebuilds the service with a
 * JWT. That JWT is taken from the user's stored token, refreshed with the stored refresh token, or
 * obtained by a fresh certificate or token login, and the tokens are saved back to the user
 * record. Sending stores a session row and the document's reference number, which the status, UPO
 * and download methods later read back. Failures become warning windows and sentinel returns
 * rather than exceptions.
 */
using System;
using System.Linq;
using ZaldeVel.Ksef2;
using Newtonsoft.Json;

namespace ZaldeVel.Class.Ksef2
{
    /// <summary>
    /// Each instance keeps its own service, access data and NIP, so a new instance logs in or
    /// reuses the stored tokens separately from others.
    /// </summary>
    internal class cZarzadzanieKSef2
    {
        /// <summary>
        /// Null until ZaladujSerwisKSeF succeeds; every KSeF call goes through this object after
        /// that method runs.
        /// </summary>
        private cKsef2Serwis ksefSerwis;
        /// <summary>
        /// Certificate, key, password, certificate expiry and token read from the current user;
        /// PobierzNowyTokenJWT relies on it being loaded first.
        /// </summary>
        private cDostepKsef dostepKsef;

        /// <summary>
        /// Normalized NIP the service is opened for: the company NIP, or the seller NIP when
        /// mDanePodstawowe.Sprzedawca is true.
        /// </summary>
        private string nip;
        /// <summary>
        /// When KSeF is disabled, ksefSerwis stays null until a method calls ZaladujSerwisKSeF; any
        /// exception from loading is not caught here and escapes the constructor.
        /// </summary>
        public cZarzadzanieKSef2()                                                  // to próba zaladowania serwisu KSeF z danych podstawowych
        {
            if (mDanePodstawowe.czyWlaczonyKSeF) ZaladujSerwisKSeF();
        }

        private void ZaladujSerwisKSeF()
        {
            //---------------------------- test dostępu i od nowa załadowanie po upływie
            cUzytkownik u= new cUzytkownik();
            // The user record is reloaded on each call so that the token expiry dates compared
            // below are the persisted ones.
            u.CzyJestID(mDanePodstawowe.idUzytkownik);

            // The service is rebuilt only when it is missing or both the JWT and refresh expiries
            // are more than a minute past. Example: JWT expired at 10:00, refresh valid until
            // 12:00, now 11:00 gives no rebuild, and the existing service is kept.
            if (ksefSerwis == null || (u.tokenJWTDataWaznosci < DateTime.Now.AddMinutes(-1) && u.tokenJWTRefreshDataWaznosci < DateTime.Now.AddMinutes(-1)))
            {
                cFirma firma = new cFirma();

                if (mDanePodstawowe.Sprzedawca == false)
                {
                    // Normalization trims, removes every space, hyphen and "PL", then passes the
                    // text with 10 to PrzytnijTekst; for example "PL 123-456-78-90" becomes
                    // "1234567890" before that call.
                    nip = cRozszerzenia.PrzytnijTekst(firma.nip.ToString().Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), 10);
                }
                else
                {
                    nip = cRozszerzenia.PrzytnijTekst(firma.nipSprzedawcy.ToString().Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), 10);
                }
                // Both NIPs are normalized independently of which one was chosen above, because
                // both are validated and both are compared against the licence.
                string nipFirmowy = cRozszerzenia.PrzytnijTekst(firma.nip.ToString().Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), 10);
                string nipSprzedawcy = cRozszerzenia.PrzytnijTekst(firma.nipSprzedawcy.ToString().Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), 10);

                // An invalid company NIP always aborts loading; the seller NIP is validated only
                // when it is not empty.
                if (!cFirma.PoprawnoscNip(nipFirmowy)) throw new InvalidOperationException("Nieprawidłowy numer NIP firmowy " + firma.nip);
                if (nipSprzedawcy != "")
                    if (!cFirma.PoprawnoscNip(nipSprzedawcy)) throw new InvalidOperationException("Nieprawidłowy numer NIP sprzedawcy " + firma.nipSprzedawcy);

                // The licence NIP must match either normalized NIP unless TrialKSeF is non-zero,
                // which skips this check entirely.
                if (mDanePodstawowe.licNIP != nipFirmowy && mDanePodstawowe.licNIP != nipSprzedawcy && mDanePodstawowe.TrialKSeF == 0)
                {
                    throw new InvalidOperationException("Nieprawidłowy numer NIP firmowy. NIP w licencji " + mDanePodstawowe.licNIP);
                }


                // Starts empty so the first service object below is created without a JWT.
                string tokenJWT = "";

                //----------------------------sprawedznie danych podmiotu
                dostepKsef = u.PobierzDaneDostepoweDoKsef();
                // At least one of token or certificate must be present; when both are, the
                // certificate is preferred in PobierzNowyTokenJWT.
                if (!string.IsNullOrEmpty(dostepKsef.token) || !string.IsNullOrEmpty(dostepKsef.certyfikat))
                {

                    try
                    {
                        // A service without a JWT must exist first because
                        // PobierzTokenJWTUzytkownika and PobierzNowyTokenJWT call refresh and
                        // login on ksefSerwis.
                        ksefSerwis = new cKsef2Serwis(nip, tokenJWT, mDanePodstawowe.SrodowiskoKSeF);

                        tokenJWT = PobierzTokenJWTUzytkownika();
                        // An empty result means no stored token was usable and refreshing did not
                        // produce one, so a full login follows.
                        if (tokenJWT == "") tokenJWT = PobierzNowyTokenJWT();
                        // The service is recreated with the obtained JWT and the normalized NIP,
                        // replacing the temporary one.
                        ksefSerwis = new cKsef2Serwis(nip, tokenJWT, mDanePodstawowe.SrodowiskoKSeF);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged, then rethrown as InvalidOperationException carrying
                        // only the message, so callers' "403"/"Forbidden" text checks still work.
                        cLogiBledow.BladKSeF(ex.Message.ToString());
                        throw new InvalidOperationException(ex.Message.ToString());
                    }
                }
                else
                {
                    // Thrown, not shown, so each public caller's catch turns it into a warning
                    // window.
                    throw new InvalidOperationException("Brak certyfikatu lub tokenu do połącznia z KSeF.");
                }
            }
        }
        /// <summary>
        /// zalogowanie nowym tokenem JWT i zapis tokenu
        /// </summary>
        /// <returns>zwraca token zapisany w tabeli pozostałe do zapamietania na przyszłość</returns>
        string PobierzNowyTokenJWT()
        {
            // Any failure, including the expired-certificate case, is logged and rethrown with the
            // same message.
            try
            {
                if (!string.IsNullOrEmpty(dostepKsef.certyfikat))
                {
                    // An expired stored certificate stops the login before the service is
                    // contacted.
                    if (dostepKsef.dataWaznosci<DateTime.Now)
                    {
                        throw new InvalidOperationException("Certyfikat stracił ważność. Wprowadź nowy");
                    }

                    // The certificate path also uses the stored key and password; the token path
                    // below needs only the token.
                    ksefSerwis.LogowanieCertyfikatem(dostepKsef.certyfikat, dostepKsef.key, dostepKsef.haslo);
                }
                else
                {
                    ksefSerwis.LogowanieTokenem(dostepKsef.token);
                }

                // A fresh cUzytkownik is used only to carry values to the save calls for
                // mDanePodstawowe.idUzytkownik.
                cUzytkownik u = new cUzytkownik();
                u.tokenJwt = ksefSerwis.TokenAutoryzacji;
                // Expiries are converted to local time because ZaladujSerwisKSeF and
                // PobierzTokenJWTUzytkownika compare them with DateTime.Now.
                u.tokenJWTDataWaznosci = ksefSerwis.DataWaznosciTokenu.LocalDateTime;
                u.ZapiszTokenJwt(mDanePodstawowe.idUzytkownik);

                // The refresh token and its expiry are saved separately so later loads can refresh
                // instead of logging in again.
                u.tokenJWTRefresh = ksefSerwis.TokenRefresh;
                u.tokenJWTRefreshDataWaznosci = ksefSerwis.DataWaznosciTokenRefresh.LocalDateTime;
                u.ZapiszRefreshTokenJwt(mDanePodstawowe.idUzytkownik);

                return ksefSerwis.TokenAutoryzacji;
            }
            catch (Exception ex)
            {
                cLogiBledow.BladKSeF(ex.Message.ToString());
                throw new InvalidOperationException(ex.Message.ToString());
            }
        }
        /// <summary>
        /// fumnkcja do wysylania dokumentów do KSeF
        /// </summary>
        public bool wyslijDokument(int id, string fakturaXml)
        {
            // The document is loaded before the try so its KSeF reference number decides whether
            // sending is allowed.
            cDok przes = new cDok();
            przes.CzyJestDokumentPoId(id);

            // Returns true only after the invoice is sent and recorded; every failure shows a
            // window and returns false rather than throwing.
            try
            {
                //  sprawdzenie czy serwis załadowany
                ZaladujSerwisKSeF();

                // A document that already has a KSeF reference number is never sent again.
                if (string.IsNullOrEmpty(przes.ksefReferenceNumber))
                {
                    try
                    {
                        //wysyłamy przesyłkę do KSeF

                        string ksefRefereceNumber = ksefSerwis.WyslijFakture(fakturaXml, przes.ksefOffline);

                        //dodajemy do statysyki nowy wykaz wysyłki
                        cKSeF k = new cKSeF();
                        // The session reference and validity are read only after WyslijFakture
                        // returns, from the service's open-session response.
                        k.referenceNumber = ksefSerwis.openOnlineSessionResponse.ReferenceNumber;
                        k.dataOtwarcia = DateTime.Now;
                        k.dataWaznosci = ksefSerwis.openOnlineSessionResponse.ValidUntil.LocalDateTime;
                        k.Dodaj();
                        // The new session row id links the document to its session, so status
                        // checks can later find the session reference.
                        int idKSeF = k.id_insert;

                        //DODAJEMY zapisanie bieżącego id wysyłki do tabeli dokumentów
                        przes.ZapiszRefenceNumberDoKSeF(id,idKSeF,ksefRefereceNumber, "Przesłany do KSeF",null);

                        //sprawdzenie czy dokument został przesłany poprawnie 
                        sprawdzReferenceNumberFaktury(id);

                        //zakmniecie otwartej sesji
                        cKSeF.ZakmnijSesje(idKSeF);
                    }
                    catch (Exception ex)
                    {
                        // This exact message gets an extra hint about the receiving server;
                        // comparison is exact, so any other wording falls to the generic branch.
                        if (ex.Message.ToString()== "Dokument nie jest zgodny ze schemą (json)")
                        {
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString() + "\n" + "Problem z serwerem odbierającym KSeF \n" + "Spróbuj póżniej.");
                            return false;
                        }
                        else
                        {
                            // Access-denied is detected by text in the message, covering both the
                            // status number and the reason phrase.
                            if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                            {
                                cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                                return false;
                            }

                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
                            return false;
                        }


                    }
                    return true;                                                                                       // ==ok            
                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFInformacyjne("Dokument został już wysłany do KSeF");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Catches loading failures from ZaladujSerwisKSeF, such as NIP, licence or missing
                // credential errors.
                if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                    return false;
                }

                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// zapytanie o faktury sprzedażowe
        /// </summary>
        /// <param name="odKiedy"></param>
        /// <returns></returns>
        public QueryInvoicesMetadataResponse ZapytanieOFakturySprzedazowe(DateTime odKiedy)
        {
            // Any failure returns null; callers must check for null before using the metadata.
            try
            {
                //testowanie ładowania serwisu KSeF
                ZaladujSerwisKSeF();

                var r = ksefSerwis.ZapytanieOFakturySprzedazowe(odKiedy);

                return r;
            }
            catch (Exception ex)
            {
                // Access-denied is shown but not logged, unlike the other errors below.
                if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                    return null;
                }

                cLogiBledow.BladKSeF(ex.Message.ToString());
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
            }
            return null;
        }
        /// <summary>
        /// zapytanie o faktury zakupowe
        /// </summary>
        /// <param name="odKiedy"></param>
        /// <returns></returns>
        public QueryInvoicesMetadataResponse ZapytanieOFakturyZakupowe(DateTime odKiedy)
        {
            // Same handling as the sales query: null on failure, with only non-403 errors logged.
            try
            {
                //testowanie ładowania serwisu KSeF
                ZaladujSerwisKSeF();

                return ksefSerwis.ZapytanieOFakturyZakupowe(odKiedy);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                    return null;
                }

                cLogiBledow.BladKSeF(ex.Message.ToString());
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
            }
            return null;
        }

        /// <summary>
        /// zapytanie o faktury podmiotu innego
        /// </summary>
        /// <param name="odKiedy"></param>
        /// <returns></returns>
        public QueryInvoicesMetadataResponse ZapytanieOFakturyPodmiotuInnego(DateTime odKiedy)
        {
            // Same handling as the other queries, for invoices of another entity.
            try
            {
                //testowanie ładowania serwisu KSeF
                ZaladujSerwisKSeF();

                return ksefSerwis.ZapytanieOFakturyPodmiotuInnego(odKiedy);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                    return null;
                }

                cLogiBledow.BladKSeF(ex.Message.ToString());
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
            }
            return null;
        }
        /// <summary>
        /// funkcja sprawdza czy trzeba wygenerować nowego JTW
        /// </summary>
        /// <returns>string tokenJWT</returns>
        public string PobierzTokenJWTUzytkownika()
        {
            // Empty means no usable token, which makes ZaladujSerwisKSeF perform a full login.
            string _tokenJWT = "";

            cUzytkownik u = new cUzytkownik();
            u.CzyJestID(mDanePodstawowe.idUzytkownik);

            // A stored JWT is reused while its expiry is later than one minute ago; an empty
            // stored token is never reused.
            if (u.tokenJWTDataWaznosci > DateTime.Now.AddMinutes(-1) && u.tokenJwt != "")
            {
                //token JWT zwalidowany i wszystko ok
                _tokenJWT = u.tokenJwt;
            }
            else if (u.tokenJWTRefreshDataWaznosci > DateTime.Now && u.tokenJWTRefresh != "")
            {
                try
                {
                    // Refresh uses the ksefSerwis created just before this call in
                    // ZaladujSerwisKSeF; only the new access token and its expiry are saved, not
                    // the refresh token.
                    ksefSerwis.OdswierzToken(u.tokenJWTRefresh);
                    // If refreshing yields an empty token, nothing is saved and the empty result
                    // forces a full login.
                    if (ksefSerwis.TokenAutoryzacji != "")
                    {
                        u.tokenJwt = ksefSerwis.TokenAutoryzacji;
                        u.tokenJWTDataWaznosci = ksefSerwis.DataWaznosciTokenu.LocalDateTime;
                        u.ZapiszTokenJwt(mDanePodstawowe.idUzytkownik);
                        _tokenJWT = ksefSerwis.TokenAutoryzacji;
                    }
                }
                catch (Exception ex)
                {
                    cLogiBledow.BladKSeF(ex.Message.ToString());
                    throw new InvalidOperationException(ex.Message.ToString());
                }
            }

            //jeżeli nie zaktualizowano odświeżonego tokena to proces nowego tokenu
            return _tokenJWT;
        }


        //funkcja odpytuje KSeF na temat statusu faktury
        internal int sprawdzReferenceNumberFaktury(int id)
        {
            // Returns the invoice status code, -1 for KSeF call failures, and 0 when loading fails
            // or there is nothing to check.
            try
            {
                //testowanie ładowania serwisu KSeF
                ZaladujSerwisKSeF();

                cDok przes = new cDok();
                przes.CzyJestDokumentPoId(id);

                // Checks only invoices that were sent but have no KSeF number yet; for any other
                // document it falls through and returns 0.
                if (przes.ksefNr == "" && przes.ksefReferenceNumber != "")                              // referencyjny numer załadowany i nie ma KSeFnr
                {
                    try
                    {
                        cKSeF k1 = new cKSeF();
                        // The session row, found by the document's ksefId, supplies the session
                        // reference needed alongside the invoice reference.
                        k1.CzyJestId(przes.ksefId);

                        SessionInvoiceStatusResponse r = ksefSerwis.PobranieStatusuFaktury(k1.referenceNumber, przes.ksefReferenceNumber);         // odpycamy KSeF o postepy w przesył fakturek
                        if (r != null)
                        {
                            // The response is saved whatever its code, before the rejection test
                            // below.
                            przes.ZapiszNrKSeF2(id, r);

                            // Codes above 400 except 440 count as rejection: 450 clears the
                            // sending data and shows the first detail, while 440 and 200 are only
                            // returned.
                            if (r.Status.Code > 400 && r.Status.Code != 440)
                            {
                                przes.UsunWysylkeNrKSeF(id, r.Status.Description, r.Status.Details.FirstOrDefault());
                                cFunkcje.OknoWiadomosciKSeFBlad("Faktura została odrzucona przez KSeF. " + r.Status.Details.FirstOrDefault());
                            }
                            return r.Status.Code;


                        }
                        else
                        {
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                            return -1;
                        }
                    }
                    catch (Exception ex1)
                    {
                        // This exact message returns -1 without any window.
                        if (ex1.Message.ToString() == "Faktura o podanym identyfikatorze nie istnieje.")
                        {
                            return -1;
                        }
                        else
                        {
                            if (ex1.Message.Contains("403") || ex1.Message.Contains("Forbidden"))
                            {
                                cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                                return -1;
                            }

                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex1.Message.ToString());
                            return -1;
                        }
                    }
                                                                       
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                    return 0;
                }

                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
            }
            return 0;                                                                       // nie udalo się
        }


        //funkcja odpytuje KSeF na temat statusu sesji
        internal int sprawdzenieSesji(string referenceNumber)
        {
            // An empty reference returns 0 without contacting KSeF.
            if (referenceNumber != "")                                                           // referencyjny numer załadowany i nie ma KSeFnr
            {
                try
                {
                    //testowanie ładowania serwisu KSeF
                    ZaladujSerwisKSeF();

                    SessionStatusResponse r = ksefSerwis.statusSesji(referenceNumber);                             // odpycamy KSeF o postepy w przesył fakturek
                    if (r != null)
                    {
                        cKSeF k1 = new cKSeF();
                        // The session row is found by its reference so the status can be stored
                        // against its id.
                        k1.CzyJestPoReferenceNumber(referenceNumber);
                        k1.statusCode = r.Status.Code;
                        k1.statusDescription = r.Status.Description;
                        // Only code 200 takes the UPO reference, from the first UPO page; other
                        // codes store an empty UPO reference.
                        if (r.Status.Code == 200)
                        {
                            k1.upoReferenceNumber = r.Upo.Pages.First().ReferenceNumber;
                        }
                        else
                        {
                            k1.upoReferenceNumber = "";
                        }
                        k1.ZapiszStatusCodeiUpoReferenceNumber(k1.id);

                        return r.Status.Code;
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                    {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                        return 0;
                    }

                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
                }
            }
            return 0;                                                                       // nie udalo się
        }

        /// <summary>
        /// główna funkcja opytująca KSeF o postepy w wysyłce dokumentów
        /// </summary>
        internal void WczytanieStatusowSesji()
        {
            cKSeF k2 = new cKSeF();
            // Loads closed, not yet processed session rows, then walks them until czyPoczatek
            // reports true.
            k2.OdswiezWszystkieZamknieteNiePrzetworzone();

            while (!k2.czyPoczatek())
            {
                // Stops at the first 0, which sprawdzenieSesji returns for an empty reference, an
                // empty response or any error.
                if (sprawdzenieSesji(k2.referenceNumber) == 0) break;                                        // wyjście z pętli po pierwszym napotkanym błędzie
                k2.nastepnyRekord();
            }
        }
        /// <summary>
        /// funckja odświeża statusy wysyłania do KSeF wszystkich faktur
        /// </summary>
        internal void WszytanieStatusowFaktur()
        {
            cDok przes = new cDok();
            // Walks documents not yet received by KSeF; only -1 stops the walk, so a 0 result
            // continues to the next document.
            przes.OdswiezWszytkieNieOdebraneKsef();

            while (!przes.czyPoczatek())
            {
                if (sprawdzReferenceNumberFaktury(przes.id) == -1) break;                                        // wyjście z pętli po pierwszym napotkanym błędzie
                przes.nastepnyRekord();
            }
        }
        /// <summary>
        /// funkcja wysyła faktury w trybie offline do KSeF
        /// </summary>
        internal void WysylanieFakturOfline()
        {
            // Sending goes through a separate instance whose constructor loads its own service
            // when KSeF is enabled.
            var ks = new cZarzadzanieKSef2();

            //wyszukaj faktury z offline i wyslij je do KSeF
            cDok przes = new cDok();
            przes.OdswiezWszytkieOfflineKsef();
            while (!przes.czyPoczatek())
            {
                eFaktura3Generator eFaktura3 = new eFaktura3Generator(przes.id);
                // Each offline document is generated as XML again from its id before sending.
                string fakturaXml = eFaktura3.Generuj();

                // The result is ignored, so a failed send shows its window and the loop moves on
                // to the next document.
                ks.wyslijDokument(przes.id, fakturaXml);
                przes.nastepnyRekord();
            }
        }

        /// <summary>
        /// funckja pobiera UPL dla przesłanych sesji
        /// </summary>
        internal void WczytanieUpoSesji()                                                    // pobieranie upo przesłanych sesji
        {
            cKSeF sesjaUpo = new cKSeF();
            // Walks sessions without a UPO and stops at the first session whose UPO request fails.
            sesjaUpo.OdswiezWszystkieBezUpo();
            while (!sesjaUpo.czyPoczatek())
            {
                if (!UpoSessja(sesjaUpo.referenceNumber, sesjaUpo.upoReferenceNumber)) break;                                        // wyjście z pętli po pierwszym napotkanym błędzie
                sesjaUpo.nastepnyRekord();
            }
        }
        internal bool UpoSessja(string referenceNumber, string upoReferenceNumber)
        {
            // An empty reference, or an empty UPO response, returns true without saving anything,
            // so the walk continues.
            if (referenceNumber != "")
            {
                try
                {
                    //testowanie ładowania serwisu KSeF
                    ZaladujSerwisKSeF();

                    string upo = ksefSerwis.ZapytanieOPoswiadczenia(referenceNumber, upoReferenceNumber);
                    if (!string.IsNullOrEmpty(upo))
                    {
                        string upoTresc = upo;

                        cKSeF sesja = new cKSeF();
                        sesja.CzyJestPoReferenceNumber(referenceNumber);
                        // The UPO text is stored JSON-serialized, as a quoted string literal: x"y
                        // is saved as "x\"y", so reading it back needs deserializing.
                        sesja.upo = JsonConvert.SerializeObject(upoTresc);
                        sesja.ZapiszUpo(sesja.id);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        //pobiera dokument xml z KSeF do strigna
        internal string PobierzDokument(string ksefReferenceNumber)
        {
            // Returns an empty string when the reference is empty or the download fails; a 403
            // shows only the access-denied window.
            if (ksefReferenceNumber != "")                                                           
            {
                try
                {
                    ZaladujSerwisKSeF();
                    return ksefSerwis.PobierzDokumentFaktura(ksefReferenceNumber);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("403") || ex.Message.Contains("Forbidden"))
                    {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dostęp do KSeF zabroniony");
                        return "";
                    }

                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message.ToString());
                }
            }
            return "";
        }
    }
}
