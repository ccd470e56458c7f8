/*
 * Posts form-encoded requests to the address in Resources.apiTask and stores what the JSON reply
 * returns, either as a license record or as connection settings. Callers set the public fields
 * first (klucz and klucze_moduly for the license calls, login_chmura and serwer for GetBaza), then
 * read the returned status string and the fields filled on success. Every request carries an "os"
 * field and a "dane" field, each encrypted with mDanePodstawowe's Apitask key and IV and then
 * Base64-encoded. License replies are saved through ZapiszLicencje into cFirma.config, while
 * GetLicencjaFakturyPro and GetBaza also write mDanePodstawowe.oSettings and save it. Each call
 * blocks until the server answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using ZaldeVel.Properties;
using Newtonsoft.Json;

namespace ZaldeVel
{
    class readApiTask
    {
        /// <summary>
        /// Request inputs. klucz is also copied into the saved license, and klucze_moduly is copied
        /// into it by GetLicencjaZaldeVel.
        /// </summary>
        public string klucz, login_chmura, login_archiwum, serwer, klucze_moduly;
        public string NazwaFirmyNIPREGON;
        public string daneZLicencji;

        /// <summary>
        /// Filled only by a successful license reply, from its data_do value.
        /// </summary>
        public DateTime waznoscProgramu;
        /// <summary>
        /// Returns "blad" when klucz is empty or the body is empty, "" when the reply's err is
        /// empty, or an HTTP status code as text. Exceptions other than a wrapped
        /// HttpRequestException reach the caller.
        /// </summary>
        public string GetLicencjaZaldeVel()
        {
            string ret = "blad";
            try
            {
                if (!String.IsNullOrEmpty(klucz))
                {
                    var httpClientHandler = new HttpClientHandler();

                    using (var client = new HttpClient(httpClientHandler))
                    {
                        // Joins the fields with "~~" separators, e.g. key K on host PC1 gives
                        // "K~~PC1~~name~~nip~~regon~~version".
                        string text = klucz;
                        System.Net.NetworkInformation.IPGlobalProperties computerProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
                        text += "~~" + computerProperties.HostName;
                        cFirma firma = new cFirma();
                        text = text + "~~" + firma.nazwa;
                        text = text + "~~" + firma.nip;
                        text = text + "~~" + firma.regon;
                        text = text + "~~" + System.Windows.Forms.Application.ProductVersion;
                        // The "os" plaintext ends with the current time down to fractions of a
                        // second, so its encrypted form differs from call to call.
                        var values = new[]
                {
                    new KeyValuePair<string, string>("action", "getlic"),
                    new KeyValuePair<string, string>("os", mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL("API_OS_SECRET_PLACEHOLDER;" + DateTime.Now.ToString("HHmmssffffff"), mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv))),
                    new KeyValuePair<string, string>("dane",mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(text, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv))),
                };
                        var content = new FormUrlEncodedContent(values);
                        var url = Resources.apiTask;
                        // Blocking on .Result wraps any failure in an AggregateException, which is
                        // why the catch below tests InnerException.
                        var result = client.PostAsync(url, content).Result.Content.ReadAsByteArrayAsync().Result;
                        var jsonString = Encoding.UTF8.GetString(result);
                        if (jsonString != "")
                        {
                            List<Class.getLic> myDeserializedObjList = new List<Class.getLic>();
                            myDeserializedObjList = (List<Class.getLic>)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonString, typeof(List<Class.getLic>));
                            Class.getLic wynik = null;
                            wynik = new Class.getLic();
                            // Only the first array element is used. An empty array makes ElementAt
                            // throw, and that exception is not caught here.
                            wynik = myDeserializedObjList.ElementAt(0);
                            // Overrides the server's key and module fields with the local values
                            // before the record is saved.
                            wynik.klucz = klucz;

                            wynik.klucze_moduly = klucze_moduly;
                            if (wynik.err == "")
                            {

                                ret = "";
                                // The NIP is preferred and the REGON is shown only when the NIP is
                                // empty. For example, nazwa "A&amp;B;C" with nip "123" gives "A&B
                                // C NIP: 123".
                                NazwaFirmyNIPREGON = (System.Net.WebUtility.HtmlDecode(wynik.nazwa).Replace(";", " ") + (wynik.nip != "" ? " NIP: " + wynik.nip : (wynik.regon != "" ? " REGON: " + wynik.regon : "")));
                                // Convert.ToDateTime parses with the current culture. An
                                // unparsable data_do throws before the license is saved.
                                waznoscProgramu = Convert.ToDateTime(wynik.data_do);
                                ZapiszLicencje(wynik);
                            }
                            else
                            {
                                // A reply with an error replaces the stored license with an empty
                                // record.
                                ZapiszLicencje(null);
                            }
                        }
                    }
                }
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException httpEx)
            {

                // Reports the server's status when the request reached one, e.g. 403 becomes
                // "403". Other network failures become "500".
                if (httpEx.InnerException is System.Net.WebException we && we.Response is System.Net.HttpWebResponse odp)
                {
                    ret = ((int)odp.StatusCode).ToString();
                }
                else
                {
                    ret = "500";
                }
            }
            return ret;

        }
        /// <summary>
        /// Public way to clear the stored license by saving an empty record.
        /// </summary>
        public static void UsunLicencje()
        {
            ZapiszLicencje(null);
        }
        /// <summary>
        /// A null argument is stored as a blank record. Otherwise, when the incoming record carries
        /// module keys and the stored config already has a key, the stored module keys replace the
        /// incoming ones. The result is serialized and written to cFirma.config.
        /// </summary>
        private static void ZapiszLicencje(Class.getLic dane)
        {
            cFirma firmaDane = new cFirma();
            if (dane == null)
            {
                dane = new Class.getLic();
            }
            else
            {
                if (!String.IsNullOrEmpty(dane.klucze_moduly))
                {
                    Class.getLic wynik = new Class.getLic();
                    wynik = (Class.getLic)JsonConvert.DeserializeObject(firmaDane.config, typeof(Class.getLic));
                    if (!String.IsNullOrEmpty(wynik.klucz))
                    {
                        dane.klucze_moduly = wynik.klucze_moduly;
                    }
                }
            }
            // The whole record is serialized, including the err field and the encrypted connection
            // fields.
            string json = JsonConvert.SerializeObject(dane);

            firmaDane.config = json;
            firmaDane.ZapiszKonfiguracje();
        }

        /// <summary>
        /// Differs from GetLicencjaZaldeVel in four ways: it sends an extra "kod" field, it returns
        /// "" for any non-empty reply even when err is set, it swallows every other exception, and
        /// on success it rebuilds the database connection settings.
        /// </summary>
        public string GetLicencjaFakturyPro()
        {
            string ret = "blad";
            try
            {
                // Only an empty string stops this call, so a null klucz still goes on to build the
                // request.
                if (klucz != "")
                {
                    var httpClientHandler = new HttpClientHandler();

                    using (var client = new HttpClient(httpClientHandler))
                    {

                        string text = klucz;
                        System.Net.NetworkInformation.IPGlobalProperties computerProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
                        text += "~~" + computerProperties.HostName;
                        cFirma firma = new cFirma();
                        text = text + "~~" + firma.nazwa;
                        text = text + "~~" + firma.nip;
                        text = text + "~~" + firma.regon;
                        text = text + "~~" + System.Windows.Forms.Application.ProductVersion;
                        string os, kod;
                        os = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL("API_PRO_SECRET_PLACEHOLDER;" + DateTime.Now.ToString("HHmmssffffff"), mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
                        // "kod" is the key alone, encrypted and encoded the same way as the other
                        // fields.
                        kod = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(klucz, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));

                        var values = new[]
                   {
                    new KeyValuePair<string, string>("action", "getlic"),
                    new KeyValuePair<string, string>("os", os),
                    new KeyValuePair<string, string>("kod", kod),
                    new KeyValuePair<string, string>("dane", mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(text, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv))),
                };
                        var content = new FormUrlEncodedContent(values);
                        var url = Resources.apiTask;
                        var result = client.PostAsync(url, content).Result.Content.ReadAsByteArrayAsync().Result;
                        var jsonString = Encoding.UTF8.GetString(result);
                        if (jsonString != "")
                        {
                            // Set before parsing, so a reply carrying an error also returns "".
                            ret = "";
                            List<Class.getLic> myDeserializedObjList = new List<Class.getLic>();
                            myDeserializedObjList = (List<Class.getLic>)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonString, typeof(List<Class.getLic>));
                            Class.getLic wynik = null;
                            wynik = new Class.getLic();
                            wynik = myDeserializedObjList.ElementAt(0);
                            wynik.klucz = klucz;


                            if (wynik.err == "")
                            {
                                // Semicolons in the name become spaces so the three fields stay
                                // splittable on ";", e.g. "A;B", "1", "2" gives "A B;1;2".
                                daneZLicencji = (System.Net.WebUtility.HtmlDecode(wynik.nazwa).Replace(";", " ") + ";" + wynik.nip + ";" + wynik.regon);
                                // Unlike GetLicencjaZaldeVel, both NIP and REGON are appended when
                                // present, with no space after the colon.
                                NazwaFirmyNIPREGON = (System.Net.WebUtility.HtmlDecode(wynik.nazwa).Replace(";", " ") + (wynik.nip != "" ? " NIP:" + wynik.nip : "") + (wynik.regon != "" ? " REGON:" + wynik.regon : ""));

                                waznoscProgramu = Convert.ToDateTime(wynik.data_do);

                                DateTime dataA = DateTime.Now;
                                // Round-tripping through the short date string gives today at
                                // midnight, so a data_do equal to today still counts as valid at
                                // any hour.
                                DateTime dataB = Convert.ToDateTime(dataA.ToShortDateString());
                                // Clearing the settings before the expiry check means an expired
                                // license ends up with empty connection settings once SaveWriter
                                // runs.
                                mDanePodstawowe.oSettings.Items["dbName"] = "";
                                mDanePodstawowe.oSettings.Items["Server"] = "";
                                mDanePodstawowe.oSettings.Items["Pass"] = "";
                                mDanePodstawowe.oSettings.Items["User"] = "";
                                if (waznoscProgramu >= dataB)
                                {
                                    try
                                    {
                                        mDanePodstawowe.oSettings.Items["dbName"] = "";
                                        mDanePodstawowe.oSettings.Items["Server"] = "";
                                        mDanePodstawowe.oSettings.Items["Pass"] = "";
                                        mDanePodstawowe.oSettings.Items["User"] = "";
                                        // Each value arrives Base64-encoded and encrypted with the
                                        // API key. It is decrypted, then encrypted again with its
                                        // own resource key before being stored.
                                        if (wynik.serwer_aes != "")
                                        {

                                            string Server = mDanePodstawowe.DecryptSSL(Encoding.Default.GetString(Convert.FromBase64String(wynik.serwer_aes)), mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv);
                                            mDanePodstawowe.oSettings.Items["Server"] = Crypto.EncryptStringAES(Server, Resources.server_aes);
                                        }
                                        if (wynik.login_aes != "")
                                        {
                                            string login = mDanePodstawowe.DecryptSSL(Encoding.Default.GetString(Convert.FromBase64String(wynik.login_aes)), mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv);
                                            // The database name is derived from the login, e.g.
                                            // "admin_x" gives "baza_x".
                                            mDanePodstawowe.oSettings.Items["dbName"] = Crypto.EncryptStringAES(login.Replace("admin", "baza"), Resources.name_aes);
                                            mDanePodstawowe.oSettings.Items["User"] = Crypto.EncryptStringAES(login, Resources.user_aes);
                                        }
                                        if (wynik.pass_aes != "")
                                        {
                                            string pass = mDanePodstawowe.DecryptSSL(Encoding.Default.GetString(Convert.FromBase64String(wynik.pass_aes)), mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv);
                                            // The stored value is the fixed prefix "1977" followed
                                            // by the decrypted password, so any reader of "Pass"
                                            // receives that combined string.
                                            mDanePodstawowe.oSettings.Items["Pass"] = Crypto.EncryptStringAES("1977" + pass, Resources.pass_aes);
                                        }
                                        // Reached only when no decode step above threw, since the
                                        // empty catch skips the rest of the block.
                                        mDanePodstawowe.oSettings.Items["Port"] = "3306";
                                    }
                                    catch { }
                                }

                                // Runs for both valid and expired licenses, saving whatever the
                                // settings now hold.
                                mDanePodstawowe.oSettings.SaveWriter();
                                ZapiszLicencje(wynik);
                            }
                            else
                            {
                                ZapiszLicencje(null);
                            }
                        }
                    }
                }
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException httpEx)
            {
                if (httpEx.InnerException is System.Net.WebException we && we.Response is System.Net.HttpWebResponse odp)
                {
                    ret = ((int)odp.StatusCode).ToString();
                }
                else
                {
                    ret = "500";
                }
            }
            catch { }
            return ret;

        }
        /// <summary>
        /// Returns "" when the reply's err is empty, "500" when parsing or saving fails, a status
        /// code on HTTP failure, and "blad" otherwise.
        /// </summary>
        public string GetBaza()
        {
            string ret = "blad";
            try
            {

                if (!String.IsNullOrEmpty(login_chmura))
                {
                    var httpClientHandler = new HttpClientHandler();

                    using (var client = new HttpClient(httpClientHandler))
                    {
                        string text = login_chmura;
                        // The payload is login_chmura and serwer joined by "~~".
                        text += "~~" + serwer;
                        var values = new[]
                {
                    new KeyValuePair<string, string>("action", "getbaza"),
                    new KeyValuePair<string, string>("os", mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL("API_OS_SECRET_PLACEHOLDER;" + DateTime.Now.ToString("HHmmssffffff"), mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv))),
                    new KeyValuePair<string, string>("dane",mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(text, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv))),
                };
                        var content = new FormUrlEncodedContent(values);
                        var url = Resources.apiTask;
                        var result = client.PostAsync(url, content).Result.Content.ReadAsByteArrayAsync().Result;
                        var jsonString = Encoding.UTF8.GetString(result);
                        // These resets happen only after a response has arrived. If the request
                        // fails, the catch below runs first and the previous cloud settings
                        // remain.
                        mDanePodstawowe.oSettings.Items["chmura"] = Crypto.EncryptStringAES("0", "baza");
                        mDanePodstawowe.oSettings.Items["chmura_abonament"] = Crypto.EncryptStringAES("0", "baza");
                        mDanePodstawowe.oSettings.Items["chmura_data_od"] = "";
                        mDanePodstawowe.oSettings.Items["chmura_data_do"] = "";
                        try
                        {
                            if (jsonString != "")
                            {
                                List<Class.getBaza> myDeserializedObjList = new List<Class.getBaza>();
                                myDeserializedObjList = (List<Class.getBaza>)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonString, typeof(List<Class.getBaza>));
                                Class.getBaza wynik = null;
                                wynik = new Class.getBaza();
                                wynik = myDeserializedObjList.ElementAt(0);

                                if (wynik.err == "")
                                {

                                    ret = "";
                                    // All four values are encrypted with the same literal key
                                    // before being stored.
                                    mDanePodstawowe.oSettings.Items["chmura"] = Crypto.EncryptStringAES(wynik.chmura.ToString(), "baza");
                                    mDanePodstawowe.oSettings.Items["chmura_abonament"] = Crypto.EncryptStringAES(wynik.chmura_abonament.ToString(), "baza");
                                    mDanePodstawowe.oSettings.Items["chmura_data_od"] = Crypto.EncryptStringAES(wynik.chmura_data_od.ToString(), "baza");
                                    mDanePodstawowe.oSettings.Items["chmura_data_do"] = Crypto.EncryptStringAES(wynik.chmura_data_do.ToString(), "baza");

                                }
                            }
                            // Also runs for an empty reply or one with an error, saving the reset
                            // defaults.
                            mDanePodstawowe.oSettings.SaveWriter();
                        }
                        catch { ret = "500"; }

                    }
                }
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException httpEx)
            {

                if (httpEx.InnerException is System.Net.WebException we && we.Response is System.Net.HttpWebResponse odp)
                {
                    ret = ((int)odp.StatusCode).ToString();
                }
                else
                {
                    ret = "500";
                }
            }
            return ret;

        }
    }

}
