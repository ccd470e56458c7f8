/*
 * Checks whether a bank account appears on the Ministry of Finance Wykaz podatników VAT list for a
 * taxpayer identified by NIP, or by REGON when NIP is empty. Sprawdz strips spaces and dashes from
 * the inputs and calls Execute, which queries the wl-api.mf.gov.pl check endpoint. Only when that
 * reply carries error code WL-191 does Sprawdz fall back to ExecuteVeldetix, which asks a second
 * HTTP service with the same data. Both paths parse the JSON reply with DataContractJsonSerializer
 * into the result or error shape. Each saves a cBialaLista record through Dodaj and shows the
 * outcome in a message window.
 */
using System;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;
using System.Net.Http;

namespace ZaldeVel.Class
{
    class cSprawdzanieBialalista
    {
        /// <summary>
        /// Returns false only when the service's error body parses to code "WL-191"; that is the
        /// one case where Sprawdz falls back to ExecuteVeldetix. Every other outcome, including
        /// failures, returns true, so no second lookup is made.
        /// </summary>
        public static bool Execute(string NIP, string Regon, string nrKonta, int id)
        {
            // All result fields start as empty strings. A reply that fails to parse therefore
            // leaves them empty rather than null.
            string errCode = "";
            string errMsg = "";
            string acc = "";
            string date = "";
            string reqId = "";
            try
            {
                string json = "";
                // pobranie danych z url
                HttpClientHandler aHan = new HttpClientHandler();
                aHan.UseDefaultCredentials = true;
                using (HttpClient http = new HttpClient(aHan))
                {
                    http.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (Windows NT x.y; Win64; x64; rv:10.0) Gecko/20100101 Firefox/10.0");

                    string adres = "";
                    // An empty NIP switches the lookup to REGON. The identifier and account number
                    // are pasted into the path unchanged, so they must already be cleaned, as
                    // Sprawdz does.
                    if (NIP != "")
                        adres = "https://wl-api.mf.gov.pl/api/check/nip/" + NIP + "/bank-account/" + nrKonta;
                    else
                        adres = "https://wl-api.mf.gov.pl/api/check/regon/" + Regon + "/bank-account/" + nrKonta;
                    try
                    {
                        // Both calls block on Result, so transport failures arrive wrapped in an
                        // AggregateException, which the filter below matches.
                        HttpResponseMessage odp = http.GetAsync(adres).Result;
                        json = odp.Content.ReadAsStringAsync().Result;
                        // The body is read before the status check so that the error JSON is kept
                        // in json. A non-success status is thrown in the same wrapped shape, but
                        // with no inner exception, which is how the handler tells it apart from a
                        // transport failure.
                        if (!odp.IsSuccessStatusCode)
                            throw new AggregateException(new HttpRequestException(odp.ReasonPhrase));
                    }
                    catch (AggregateException aex) when (aex.InnerException is HttpRequestException httpRequestException)
                    {
                        // Without a status code (no connection, DNS failure: on net48 these carry an
                        // inner WebException) the method returns true, so no fallback query is made.
                        if (httpRequestException.InnerException == null)
                        {
                            // wyszukanie błąd
                            try
                            {
                                // The error JSON is parsed from the response body.
                                var errorResponse = json;
                                try
                                {
                                    MemoryStream er = new MemoryStream(Encoding.UTF8.GetBytes(errorResponse));
                                    ZaldeVel.Bialalista.Error objErr = (ZaldeVel.Bialalista.Error)new DataContractJsonSerializer(typeof(ZaldeVel.Bialalista.Error)).ReadObject(er);
                                    errCode = objErr.code;
                                    errMsg = objErr.message;
                                }
                                catch
                                {
                                }
                                // Any code other than WL-191 shows the service message and returns
                                // true, so no fallback runs. This includes the empty code left
                                // when the body did not parse, which shows an empty message.
                                if (errCode != "WL-191")
                                {
                                    cFunkcje.OknoWiadomosciBlad(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(errMsg))).ReadToEnd());
                                    return true;
                                }

                                return false;
                            }
                            catch
                            {
                            }
                        }

                        // Transport failures, and any exception thrown while handling the error
                        // body, end here with true.
                        return true;
                    }

                    // wyszukanie wyniku jeśli nie ma błędu
                    try
                    {
                        // If the success body does not parse, date stays empty. Convert.ToDateTime
                        // then throws at the save step, and the outer catch returns true with
                        // nothing saved or shown.
                        MemoryStream res = new MemoryStream(Encoding.UTF8.GetBytes(json));
                        ZaldeVel.Bialalista.wynik objWynik = (ZaldeVel.Bialalista.wynik)new DataContractJsonSerializer(typeof(ZaldeVel.Bialalista.wynik)).ReadObject(res);
                        acc = objWynik.result.accountAssigned;
                        date = objWynik.result.requestDateTime;
                        reqId = objWynik.result.requestId;

                    }
                    catch
                    {
                    }



                    cBialaLista cBil = new cBialaLista();
                    cBil.klient_id = id;
                    cBil.identyfikator = reqId.ToString();
                    cBil.numer = nrKonta;
                    // Only the exact string "TAK" counts as positive. Any other value, including
                    // an empty one, is stored and reported as negative.
                    cBil.pozytywny = acc == "TAK";
                    cBil.data = Convert.ToDateTime(date);
                    cBil.Dodaj();

                    if (acc == "TAK")
                    {
                        cFunkcje.OknoWiadomosciInformacyjne("Sprawdzany numer rachunku jest zgodny ze stosowanym wzorcem i pasuje do jednego z rachunków wyświetlonych na Wykazie podatników VAT. Identyfikator wyszukiwania: " + reqId);
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Brak sprawdzanego numeru rachunku w Wykazie podatników VAT.");
                    }

                    return true;
                }

            }
            catch
            {
                // Any exception not matched by the filter above, or thrown later, also yields
                // true, which rules out the fallback.
                return true;
            }
        }

        /// <summary>
        /// Second lookup, used after WL-191. It makes one GET with NIP, REGON and account as query
        /// parameters, then follows the same save-and-notify steps as Execute. GetStringAsync
        /// throws on a non-success status, so any failure, including one while saving, ends in the
        /// service-unavailable message below.
        /// </summary>
        public static void ExecuteVeldetix(string NIP, string Regon, string nrKonta, int id)
        {
            try
            {
                string json = "";
                // pobranie danych z url
                HttpClientHandler aHan = new HttpClientHandler();
                aHan.UseDefaultCredentials = true;
                using (HttpClient http = new HttpClient(aHan))
                {
                    http.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (Windows NT x.y; Win64; x64; rv:10.0) Gecko/20100101 Firefox/10.0");

                    string adres = "https://www.veldetix.example/bialalista.php?akcja=check_numer&nip=" + NIP + "&regon=" + Regon + "&nr=" + nrKonta;
                    json = http.GetStringAsync(adres).Result;
                    string errMsg = "";
                    string acc = "";
                    string date = "";
                    string reqId = "";
                    // wyszukanie wyniku jeśli nie ma błędu
                    try
                    {
                        MemoryStream res = new MemoryStream(Encoding.UTF8.GetBytes(json));
                        ZaldeVel.Bialalista.wynik objWynik = (ZaldeVel.Bialalista.wynik)new DataContractJsonSerializer(typeof(ZaldeVel.Bialalista.wynik)).ReadObject(res);
                        acc = objWynik.result.accountAssigned;
                        date = objWynik.result.requestDateTime;
                        reqId = objWynik.result.requestId;

                    }
                    catch
                    {
                    }

                    // wyszukanie wyniku jeśli jest błąd
                    try
                    {
                        // The same text is also tried against the error shape. A non-empty message
                        // from it takes precedence over any parsed result.
                        MemoryStream err = new MemoryStream(Encoding.UTF8.GetBytes(json));
                        ZaldeVel.Bialalista.Error objErr = (ZaldeVel.Bialalista.Error)new DataContractJsonSerializer(typeof(ZaldeVel.Bialalista.Error)).ReadObject(err);
                        errMsg = objErr.message;
                    }
                    catch
                    {
                    }

                    // When an error message is present, the method stops before anything is saved.
                    if (errMsg != "" && errMsg != null)
                    {
                        cFunkcje.OknoWiadomosciBlad(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(errMsg))).ReadToEnd());
                        return;
                    }

                    cBialaLista cBil = new cBialaLista();
                    cBil.klient_id = id;
                    cBil.identyfikator = reqId.ToString();
                    cBil.numer = nrKonta;
                    cBil.pozytywny = acc == "TAK";
                    // As in Execute, an empty or unparsable date throws here and ends in the outer
                    // catch.
                    cBil.data = Convert.ToDateTime(date);
                    cBil.Dodaj();

                    if (acc == "TAK")
                    {
                        cFunkcje.OknoWiadomosciInformacyjne("Sprawdzany numer rachunku jest zgodny ze stosowanym wzorcem i pasuje do jednego z rachunków wyświetlonych na Wykazie podatników VAT. Identyfikator wyszukiwania: " + reqId);
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Brak sprawdzanego numeru rachunku w Wykazie podatników VAT.");
                    }

                    return;
                }

            }
            catch
            {
                cFunkcje.OknoWiadomosciBlad("Serwis Wykazu podatników VAT Ministerstwo Finansów - Krajowa Administracja Skarbowa nie odpowiada. Spróbuj później.");
            }
        }

        /// <summary>
        /// Removes spaces and dashes from all three inputs before either lookup, so "12 3456-78"
        /// becomes "12345678". None of the inputs may be null, since Trim is called on each.
        /// </summary>
        public void Sprawdz(string NIP, string Regon, string nrKonta, int Id)
        {
            NIP = NIP.Trim().Replace(" ", "").Replace("-", "");
            nrKonta = nrKonta.Trim().Replace(" ", "").Replace("-", "");
            Regon = Regon.Trim().Replace(" ", "").Replace("-", "");

            if (!cSprawdzanieBialalista.Execute(NIP, Regon, nrKonta, Id))
                ExecuteVeldetix(NIP, Regon, nrKonta, Id);

        }

    }
}
