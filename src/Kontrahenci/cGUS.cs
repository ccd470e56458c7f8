/*
 * Looks up a company in the REGON register over HTTP form posts and copies the found record into a
 * Wynik object. The constructor normalises one identifier (REGON, NIP or KRS) and logs in at once,
 * keeping the returned session id in sid. Wczytaj must be called afterwards: it runs a search with
 * that session, fetches a full report for each match and derives an activity status from the
 * report dates. The outcome is left in DaneFirmy and in przepisz, which callers read after Wczytaj
 * returns, while user messages are shown through cFunkcje.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;
using ZaldeVel.Regon;

namespace ZaldeVel.Kontrahenci
{
    internal class cGUS
    {
        /// <summary>
        /// Search identifiers; after the constructor at most one of the three is non-empty, and all
        /// three are sent with every search.
        /// </summary>
        string mNip = "";
        string mRegon = "";
        string mKrs = "";
        /// <summary>
        /// Session id from RegonLogin; an empty value means login failed and makes Wczytaj do
        /// nothing.
        /// </summary>
        string sid;
        /// <summary>
        /// Result of Wczytaj: 1 when a record was read (including ended or suspended companies,
        /// after their message), 0 when nothing usable was found or parsing failed.
        /// </summary>
        public int przepisz;

        /// <summary>
        /// Filled by Wczytaj; a new instance is made for each processed match, so the last one
        /// handled stays here.
        /// </summary>
        public Wynik DaneFirmy;

        public cGUS(string Nip, string Regon = "", string Krs = "")
        {
            mRegon = ""; mNip = ""; mKrs = "";

            // Only one identifier is kept, in priority REGON, then NIP, then KRS; e.g. Nip
            // "123-456-78-90" with empty Regon gives mNip "1234567890" and leaves mRegon and mKrs
            // empty.
            if (Regon != "")
                mRegon = Regon.Replace(" ", "").Replace("-", "").Trim();
            else if (Nip != "")
                mNip = Nip.Replace(" ", "").Replace("-", "").Trim();
            else
                mKrs = Krs.Replace(" ", "").Replace("-", "").Trim();


            // Logging in here means every later request reuses this one session id.
            sid = RegonLogin();

            if (sid == "")
            {

                cFunkcje.OknoWiadomosciOstrzezenie("Serwis GUS nie jest dostępny. Spróbuj później.");

            }

        }
        /// <summary>
        /// Posts the login action and reads the session id from field d of the JSON reply; an empty
        /// reply or any exception gives an empty string.
        /// </summary>
        string RegonLogin()
        {
            try
            {
                using var client = new HttpClient();

                const string url = "https://www.regon-lookup.example/regon.php";
                var values = new[] { new KeyValuePair<string, string>("a", "Zaloguj") };
                var content = new FormUrlEncodedContent(values);
                // Blocks on the async calls through Result, so the caller waits for the full HTTP
                // round trip.
                string wynik = client.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;

                if (wynik != "")
                {
                    DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(RegonSID));
                    MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(wynik));

                    return ((RegonSID)jsonSerializer.ReadObject(ms)).d;
                }
            }
            catch
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Serwis GUS nie jest dostępny. Spróbuj później.");
            }

            return "";
        }

        /// <summary>
        /// Posts the search action with the session id and all three identifiers and returns the
        /// raw JSON text, or an empty string when the reply is empty or the request fails.
        /// </summary>
        string RegondaneSzukaj(string sid)
        {
            try
            {
                using var client = new HttpClient();
                const string url = "https://www.regon-lookup.example/regon.php";
                var values = new[]
                {
                new KeyValuePair<string, string>("a", "daneSzukaj"),
                new KeyValuePair<string, string>("sid", sid),
                new KeyValuePair<string, string>("krs",mKrs),
                new KeyValuePair<string, string>("nip", mNip),
                new KeyValuePair<string, string>("regon", mRegon),
            };

                var content = new FormUrlEncodedContent(values);

                string wynik = client.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;
                if (wynik != "")
                {
                    return wynik;
                }
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException)
            {
                // Only HTTP failures wrapped by Result are caught here; any other exception goes
                // up to the caller, where Wczytaj's outer catch handles it.
                cFunkcje.OknoWiadomosciBlad(ex.ToString());
            }

            return "";
        }

        /// <summary>
        /// Requests the full report for one match, passing the REGON, type and silo id taken from
        /// the search result; any failure shows a warning and returns an empty string.
        /// </summary>
        string RegondaneDanePobierzPelnyRaport(string sid, string regon, string typ, string SilosID)
        {
            try
            {
                using var client = new HttpClient();
                const string url = "https://www.regon-lookup.example/regon.php";
                var values = new[]
                {
                new KeyValuePair<string, string>("a", "DanePobierzPelnyRaport"),
                new KeyValuePair<string, string>("sid", sid),
                new KeyValuePair<string, string>("regon", regon),
                new KeyValuePair<string, string>("typ", typ),
                new KeyValuePair<string, string>("nr", ""),
                new KeyValuePair<string, string>("SilosID", SilosID)
            };
                var content = new FormUrlEncodedContent(values);

                string wynik = client.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;
                if (wynik != "")
                {
                    return wynik;
                }
            }

            catch
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Serwis GUS nie jest dostępny. Spróbuj później.");
            }

            return "";
        }

        /// <summary>
        /// Runs the search, then walks the matches, stopping at the first active company; ended and
        /// suspended matches are remembered but later matches may still replace them.
        /// </summary>
        public void Wczytaj()
        {
            // Without a session nothing is done and przepisz keeps its earlier value.
            if (sid != "")
                try
                {
                    DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(RegonSzukaj));

                    var ss = RegondaneSzukaj(sid);

                    MemoryStream ms = new MemoryStream(
                        Encoding.UTF8.GetBytes(ss));

                    RegonSzukaj RegonSzukaj;
                    RegonSzukaj = (RegonSzukaj)jsonSerializer.ReadObject(ms);

                    // The same reply text is parsed a second time as an array, so both a
                    // single-object and an array-shaped reply yield something to iterate.
                    DataContractJsonSerializer jsonSerializers = new DataContractJsonSerializer(typeof(RegonSzukaj[]));

                    MemoryStream mss = new MemoryStream(
                        Encoding.UTF8.GetBytes(ss));

                    RegonSzukaj[] RegonSzukaja;
                    RegonSzukaja = (RegonSzukaj[])jsonSerializers.ReadObject(mss);

                    string datazakonczenia = "";

                    // An empty array falls back to the single parsed object, so the loop always
                    // has at least one element to check.
                    if (RegonSzukaja.Count() < 1)
                    {
                        RegonSzukaja = new RegonSzukaj[1];
                        RegonSzukaja[0] = RegonSzukaj;
                    }

                    try
                    {
                        // The loop runs over every match unless an active company sets i past the
                        // end.
                        for (int i = 0; i < RegonSzukaja.Count(); i++)
                        {
                            if (RegonSzukaja[i].Regon != "")
                            {
                                var ss1 = RegondaneDanePobierzPelnyRaport(sid, RegonSzukaja[i].Regon, RegonSzukaja[i].Typ, RegonSzukaja[i].SilosID);

                                MemoryStream mss1 = new MemoryStream(
                                    Encoding.UTF8.GetBytes(ss1));

                                // Address, contact and identifiers are copied before the status
                                // check, so DaneFirmy holds the data even for an ended or
                                // suspended company.
                                DaneFirmy = new Wynik();

                                RegonWynik RegonWynik;
                                RegonWynik = (RegonWynik)new DataContractJsonSerializer(typeof(RegonWynik)).ReadObject(mss1);

                                DaneFirmy.Nazwa = RegonWynik.Nazwa;
                                DaneFirmy.UlicaNazwa = RegonWynik.UlicaNazwa;
                                DaneFirmy.NrDomu = RegonWynik.NrDomu;
                                DaneFirmy.NrLokalu = RegonWynik.NrLokalu;
                                
                                DaneFirmy.KodPocztowy = RegonWynik.KodPocztowy;
                                
                                DaneFirmy.Miejscowosc = RegonWynik.Miejscowosc;
                                DaneFirmy.Nip = RegonWynik.Nip;
                                DaneFirmy.Regon = RegonWynik.Regon;
                                DaneFirmy.Email = RegonWynik.email;
                                DaneFirmy.Tel = RegonWynik.tel;
                                DaneFirmy.WWW = RegonWynik.www;

                                // A non-empty end date marks the company as closed (status 2) and
                                // keeps that date for the message.
                                if (RegonWynik.datazakonczenia != "")
                                {
                                    przepisz = 2;
                                    datazakonczenia = RegonWynik.datazakonczenia;
                                }
                                else
                                {
                                    // Suspended with no resumption date gives status 3, with the
                                    // suspension date used in the message.
                                    if (RegonWynik.datazawieszenia != "" & RegonWynik.datawznowienia == "")
                                    {
                                        przepisz = 3;
                                        datazakonczenia = RegonWynik.datazawieszenia;
                                    }
                                    else
                                    {
                                        // When both dates exist the later one wins; e.g. suspended
                                        // 2021-05-01 and resumed 2021-03-01 counts as suspended,
                                        // while the reverse order counts as active.
                                        // Convert.ToDateTime parses with the current culture.
                                        if (RegonWynik.datazawieszenia != "" & RegonWynik.datawznowienia != "")
                                        {if(Convert.ToDateTime(RegonWynik.datazawieszenia) > Convert.ToDateTime(RegonWynik.datawznowienia))
                                            {
                                                przepisz = 3;
                                                datazakonczenia = RegonWynik.datazawieszenia;
                                            }
                                            else
                                            {
                                                // Setting i far beyond the array length ends the
                                                // loop so this active match stays in DaneFirmy.
                                                i = 100000;
                                                przepisz = 1;
                                            }
                                        }
                                        else
                                        {
                                            i = 100000;
                                            przepisz = 1;
                                        }
                                    }

                                }

                            }
                            else
                            {
                                // A match without a REGON shows the not-found message and resets
                                // the status, but the loop goes on to the next match.
                                cFunkcje.OknoWiadomosciInformacyjne("Nie ma firmy o podanych danych w bazie GUS");
                                przepisz = 0;
                            }
                        }

                        // Status 1 returns silently; 2 and 3 show the closed or suspended message
                        // and are turned into 1, so the caller still takes the data; anything else
                        // means not found.
                        if (przepisz == 1) return;
                        if (przepisz == 2)
                        {
                            cFunkcje.OknoWiadomosciInformacyjne("Wyszukiwana firma " + DaneFirmy.Nazwa + " jest zaknięta od " + datazakonczenia);
                            przepisz = 1;
                            return;
                        }
                        if (przepisz == 3)
                        {
                            cFunkcje.OknoWiadomosciInformacyjne("Wyszukiwana firma " + DaneFirmy.Nazwa + " jest zawieszona od " + datazakonczenia);
                            przepisz = 1;
                            return;
                        }
                        cFunkcje.OknoWiadomosciInformacyjne("Nie ma firmy o podanych danych w bazie GUS");
                        przepisz = 0;
                    }


                    catch
                    {
                        // Failures while fetching or parsing a report land here and report the
                        // company as not found.
                        cFunkcje.OknoWiadomosciInformacyjne("Nie ma firmy o podanych danych w bazie GUS");
                        przepisz = 0;
                    }
                }

                catch
                {
                    // Failures in the search call or in parsing its reply land here with status 0.
                    przepisz = 0;
                    cFunkcje.OknoWiadomosciInformacyjne("W bazie GUS nie ma wyszukiwanej firmy");
                }
        }
    }
}
