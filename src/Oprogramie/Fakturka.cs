/*
 * Handles licence-key activation, opens purchase pages in the default browser, and checks for and
 * downloads program updates. The activation window sends the typed key through readApiTask. On
 * success it compares the NIP stored in the company's config JSON with the company's own NIP, then
 * closes and restarts the program. The three purchase classes encrypt and Base64-encode an
 * identifier, append it to a URL and open it through the shell, falling back to a message with a
 * copyable link. The update window fetches the server's version on load and enables the download
 * when that version is higher. The download streams the installer into TEMP under a cancellation
 * token, and a later click on the exit button closes the main window and starts the installer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Newtonsoft.Json;
using ZaldeVel.Class;
using Application = System.Windows.Forms.Application;

namespace ZaldeVel.Oprogramie
{
    internal partial class fWlaczWPF : Window
    {
        /// <summary>
        /// Created in Window_Loaded; only its name is read, to fill the name box when no licensed
        /// company is stored.
        /// </summary>
        private cFirma? Firma;
        /// <summary>
        /// Key given to ObslugaFormyWPF, so the window position is read on load and saved on close
        /// under the same name.
        /// </summary>
        private readonly string nazwaFormy = "wlacz";

        public fWlaczWPF()
        {
            InitializeComponent();
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Branches on mDanePodstawowe.MF. Value 2 calls GetLicencjaFakturyPro, where any result
        /// other than "blad" is taken as success. Every other value calls GetLicencjaZaldeVel,
        /// where only an empty string is success. In that branch, "404", "500", "502", "503" and
        /// "504" show a temporarily-unavailable message instead of the wrong-key error.
        /// </summary>
        private void btAktywuj_Click(object sender, RoutedEventArgs e)
        {
            // "blad" is the failure marker that both branches test against.
            string? odpKSef = "blad";
            DateTime _A = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            // With an empty key the handler does nothing and shows no message.
            if (!string.IsNullOrEmpty(txtKlucz.Text))
            {
                if (mDanePodstawowe.MF == 2)//FP
                {
                    try
                    {
                        readApiTask readApiTask = new()
                        {
                            klucz = txtKlucz.Text
                        };
                        odpKSef = readApiTask.GetLicencjaFakturyPro();
                        // readApiTask fills NazwaFirmyNIPREGON during the licence call, and the
                        // name box shows it even when the key is rejected.
                        txtNazwa.Text = readApiTask.NazwaFirmyNIPREGON;
                        var getLic = readApiTask.daneZLicencji;
                        var wplaty = readApiTask.waznoscProgramu;
                    }
                    catch
                    {
                        // Any exception from the licence call becomes "blad", so the wrong-key
                        // message follows.
                        odpKSef = "blad";
                    }
                    if (odpKSef != "blad")
                    {
                        //sprawdzenie czy firma do ktorej jest przypisana licencja jest ta sama co aktualna.
                        cFirma? cFirma2 = new();
                        Class.getLic getLic2 = new();
                        // The company's config is read as getLic JSON. If it deserializes to null
                        // or its nip is empty, the company check is skipped and the key is
                        // accepted.
                        getLic2 = JsonConvert.DeserializeObject<Class.getLic>(cFirma2.config);
                        if (getLic2 != null)
                        {
                            if (getLic2.nip != "")
                            {
                                bool czyPoprawny = true;
                                // Both NIPs are lowercased, and every "pl", space and dash is
                                // removed. For example, "PL 123-456-32-18" becomes "1234563218",
                                // so it matches "123-456-32-18".
                                if (getLic2.nip.ToLower().Replace("pl", "").Replace(" ", "").Replace("-", "").Trim() != cFirma2.nip.ToLower().Replace("pl", "").Replace(" ", "").Replace("-", "").Trim())
                                {
                                    czyPoprawny = false;
                                }
                                if (!czyPoprawny)
                                {
                                    cFunkcje.OknoWiadomosciBlad("Klucz licencyjny nie pasuje do firmy. Wpisz poprawny.");
                                    // On mismatch the stored licence is removed and the handler
                                    // returns with this window still open, so another key can be
                                    // typed.
                                    readApiTask.UsunLicencje();
                                    return;
                                }
                            }
                        }
                        cFunkcje.OknoWiadomosciInformacyjne("Klucz licencyjny wpisany poprawnie.\rProgram zostanie ponownie uruchomiony.");
                        Close();
                        // The window is closed before the restart so it does not stay open during
                        // shutdown.
                        Program.ZamknijIUruchomPonownie();
                    }
                    else if (odpKSef == "404" || odpKSef == "500" || odpKSef == "502" || odpKSef == "503" || odpKSef == "504")
                    {
                        cFunkcje.OknoWiadomosciInformacyjne("Możliwość sprawdzenia klucza licencyjnego chwilowo niedostępna. Spróbuj później.");
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciBlad("Błędny klucz licencyjny. Wpisz poprawny.");
                    }
                }
                else
                {
                    odpKSef = "blad";
                    readApiTask readApiTask = new()
                    {
                        klucz = txtKlucz.Text
                    };
                    // This call sits before the try, so only the steps after it are covered by the
                    // catch below.
                    odpKSef = readApiTask.GetLicencjaZaldeVel();
                    txtNazwa.Text = readApiTask.NazwaFirmyNIPREGON;
                    try
                    {
                        // In this branch an empty response is the success signal.
                        if (odpKSef == "")
                        {
                            //sprawdzenie czy firma do ktorej jest przypisana licencja jest ta sama co aktualna.
                            cFirma? cFirma2 = new();
                            Class.getLic getLic2 = new();
                            getLic2 = JsonConvert.DeserializeObject<Class.getLic>(cFirma2.config);
                            if (getLic2 != null)
                            {
                                if (getLic2.nip != "")
                                {
                                    bool czyPoprawny = true;
                                    if (getLic2.nip.ToLower().Replace("pl", "").Replace(" ", "").Replace("-", "").Trim() != cFirma2.nip.ToLower().Replace("pl", "").Replace(" ", "").Replace("-", "").Trim())
                                    {
                                        czyPoprawny = false;
                                    }
                                    if (!czyPoprawny)
                                    {
                                        cFunkcje.OknoWiadomosciBlad("Klucz licencyjny nie pasuje do firmy. Wpisz poprawny.");
                                        readApiTask.UsunLicencje();
                                        return;
                                    }
                                }
                            }
                            cFunkcje.OknoWiadomosciInformacyjne("Klucz licencyjny wpisany poprawnie.\rProgram zostanie ponownie uruchomiony.");
                            Close();
                            Program.ZamknijIUruchomPonownie();
                        }
                        else if (odpKSef == "404" || odpKSef == "500" || odpKSef == "502" || odpKSef == "503" || odpKSef == "504")
                        {
                            cFunkcje.OknoWiadomosciInformacyjne("Możliwość sprawdzenia klucza licencyjnego chwilowo niedostępna. Spróbuj później.");
                        }
                    }
                    catch
                    {
                        odpKSef = "blad";
                    }
                    // Any result other than success or the listed server codes, including "blad"
                    // from the catch, ends here. After a successful activation this test is false
                    // because the result is "".
                    if (odpKSef != "" && odpKSef != "404" && odpKSef != "500" && odpKSef != "502" && odpKSef != "503" && odpKSef != "504")
                    {
                        // When PRO is 0, LicFirma is cleared as well, so no licensed company name
                        // is kept.
                        if (mDanePodstawowe.PRO == 0)
                        {
                            mDanePodstawowe.PRO = 0;
                            mDanePodstawowe.LicFirma = "";
                        }
                        cFunkcje.OknoWiadomosciBlad("Błędny klucz licencyjny. Wpisz poprawny.");
                    }
                }
            }
        }

        /// <summary>
        /// Restores the saved position, then shows the company name. That name is Firma.nazwa when
        /// LicFirma is empty, otherwise the text before the first '~'. Any exception is swallowed
        /// so the window still opens.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Class.ObslugaFormyWPF oForm = new(this, nazwaFormy);
                oForm.OdczytaniePozycji();
                Firma = new();
                if (string.IsNullOrEmpty(mDanePodstawowe.LicFirma))
                {
                    txtNazwa.Text = Firma.nazwa;
                }
                else
                {
                    // For example, "Firma A~x~y" splits to "Firma A" at index 0.
                    string[] tmp = mDanePodstawowe.LicFirma.Split('~');
                    txtNazwa.Text = tmp[0];
                }
                txtKlucz.Focus();
            }
            catch
            {
            }
        }

        private void txtKlucz_LostFocus(object sender, RoutedEventArgs e)
        {
            // Trims surrounding whitespace whenever the key box loses focus.
            txtKlucz.Text = txtKlucz.Text.Trim();
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            Class.ObslugaFormyWPF oForm = new(this, nazwaFormy);
            oForm.ZapiszPozycji();
        }

        private void txtKlucz_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter moves focus to the activate button instead of inserting anything. Handled
            // stops further processing of the key.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                btAktywuj.Focus();
            }
        }
    }
}
namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Opens the purchase page for a database subscription, identified by user and server.
    /// </summary>
    internal class cKupAbonamentBazy
    {
        public void otworzStroneWWWwDomyslnejPrzegladarce(string user, string serwer)
        {
            // User and server are joined with "~~", encrypted with EncryptSSL using Apitask_key
            // and Apitask_iv, and Base64-encoded into the last URL segment. For example, "u1" and
            // "s1" give "u1~~s1" before encryption.
            string c= user+"~~"+serwer;
            c = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(c, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            string url = "https://www." + mDanePodstawowe.StronaWWW + "/abonament/baza/" + c;
            try
            {
                ProcessStartInfo ps = new()
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                };
                // UseShellExecute lets the operating system open the URL in the default browser.
                // If starting it throws, the user gets the URL in a copyable message.
                Process.Start(ps);
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }
        }
    }
}
namespace ZaldeVel.Operacje
{
    internal class cKupFPmiesiec
    {
        public void otworzStroneWWWwDomyslnejPrzegladarce()
        {
            // Same scheme as above, but the encrypted value is the licence key
            // mDanePodstawowe.licKlucz.
            string c = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(mDanePodstawowe.licKlucz, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            string url = "https://vendor-shop.example/subskrypcja/" + c;
            try
            {
                ProcessStartInfo ps = new()
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                };
                Process.Start(ps);
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }
        }
    }
}
namespace ZaldeVel.Operacje
{
    internal class cKupSubskrypcjeDFiMF
    {
        public void otworzStroneWWWwDomyslnejPrzegladarce()
        {
            // Same encrypted licence key as cKupFPmiesiec, but on the StronaWWW host.
            string c = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(mDanePodstawowe.licKlucz, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            string url = "https://www." + mDanePodstawowe.StronaWWW + "/subskrypcja/" + c;
            try
            {
                ProcessStartInfo ps = new()
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                };
                Process.Start(ps);
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }
        }
    }
}
namespace ZaldeVel.Operacje
{
    internal partial class fAktualizacjaWPF : Window
    {
        /// <summary>
        /// Created anew for each download in btStart_Click and null until the first one, hence the
        /// ?. where it is cancelled.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private readonly string nazwaFormy = "aktu";

        public fAktualizacjaWPF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the link text and the icon from resources; an icon failure keeps the default icon.
        /// It then starts the version check without awaiting it, so the window appears while the
        /// request runs.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                LinkText.Text = "www." + mDanePodstawowe.StronaWWW;
                try
                {
                    Icon ico = ZaldeVel.Properties.Resources.a2;
                    Icon = Imaging.CreateBitmapSourceFromHIcon(ico.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                }
                catch
                {
                }
                _ = WczytajAsync();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancels a running download when the window closes; a download that was never started
        /// leaves the source null.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                cancellationTokenSource?.Cancel();
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread, since it is started from Window_Loaded and its awaits resume
        /// there, so the labels are set directly. A null version, which is also the result on any
        /// request error, leaves the labels untouched and btStart as it was.
        /// </summary>
        private async Task WczytajAsync()
        {
            try
            {
                Class.Wersja wersja = await OdczytajWersjeZWWWAsync();
                if (wersja != null)
                {
                    lblWersjaProgramu.Text = Application.ProductVersion;
                    String[] tmp = null;
                    tmp = Application.ProductVersion.Split('.');
                    int nowaWersjaNaObecnej = 0;
                    try
                    {
                        nowaWersjaNaObecnej = Convert.ToInt32(tmp[0]) * 1000;
                        nowaWersjaNaObecnej += Convert.ToInt32(tmp[1]) * 100;
                        nowaWersjaNaObecnej += Convert.ToInt32(tmp[2]) * 10;
                        nowaWersjaNaObecnej += Convert.ToInt32(tmp[3]);
                    }
                    catch
                    {
                    }

                    tmp = wersja.wersja.Split('.');
                    int obecnaWersjaNaNowej = 0;
                    try
                    {
                        obecnaWersjaNaNowej = Convert.ToInt32(tmp[0]) * 1000;
                        obecnaWersjaNaNowej += Convert.ToInt32(tmp[1]) * 100;
                        obecnaWersjaNaNowej += Convert.ToInt32(tmp[2]) * 10;
                        obecnaWersjaNaNowej += Convert.ToInt32(tmp[3]);
                    }
                    catch
                    {
                    }

                    // A negative result means the server's version is newer. Only then are the
                    // description shown and the download enabled.
                    if (PorownajWersje(Application.ProductVersion, wersja.wersja) < 0)
                    {
                        lblNowaWesja.Text = wersja.wersja;
                        txtOpis.Text = wersja.opis;
                        btStart.IsEnabled = true;
                    }
                    else
                    {
                        lblNowaWesja.Text = wersja.wersja;
                        btStart.IsEnabled = false;
                    }
                }
            }
            catch
            {
            }
        }

        private static int PorownajWersje(string a, string b)
        {
            string[] x = a.Split('.');
            string[] y = b.Split('.');
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                int.TryParse(i < x.Length ? x[i] : "0", out int vx);
                int.TryParse(i < y.Length ? y[i] : "0", out int vy);
                if (vx != vy) return vx.CompareTo(vy);
            }
            return 0;
        }

        /// <summary>
        /// Makes up to three requests: a file download when PRO is 0, a reporting GET, and the
        /// version POST. It returns the parsed Wersja only when SprawdzanieNoweWersji is true, and
        /// null otherwise or on any exception.
        /// </summary>
        internal async Task<Class.Wersja?> OdczytajWersjeZWWWAsync(bool SprawdzanieNoweWersji = true)
        {
            string sURL;
            sURL = "https://www." + mDanePodstawowe.StronaWWW + "/downloadnew/";

            using HttpClient httpClient = new(new HttpClientHandler());

            try
            {
                // When PRO is 0, downloads elvetor2.jpg into TEMP as "elvetor2.jpg2" and deletes
                // any "elvetor2.jpg" there. Errors in this step are ignored.
                if (mDanePodstawowe.PRO == 0)
                {
                    try
                    {
                        string f_mega = Environment.GetEnvironmentVariable("TEMP");
                        HttpResponseMessage response = await httpClient.GetAsync(sURL + "elvetor2.jpg");
                        if (response.IsSuccessStatusCode)
                        {
                            byte[] fileContent = await response.Content.ReadAsByteArrayAsync();
                            File.WriteAllBytes(f_mega + "\\elvetor2.jpg2", fileContent);
                            if (File.Exists(f_mega + "\\elvetor2.jpg"))
                            {
                                File.Delete(f_mega + "\\elvetor2.jpg");
                            }
                        }
                    }
                    catch { }
                }
                // The reporting request is sent when versions are checked, when PRO is 0, or
                // during a trial.
                if (SprawdzanieNoweWersji || mDanePodstawowe.PRO == 0 || mDanePodstawowe.Trial == 1)
                {
                    cFirma cFirma = new();
                    string pro = "";
                    // MF maps to a product tag: 1 gives "mf4", 2 gives "fp4", and anything else
                    // gives "data4".
                    switch (mDanePodstawowe.MF)
                    {
                        case 1:
                            pro = "mf4";
                            break;
                        case 2:
                            pro = "fp4";
                            break;
                        default:
                            pro = "data4";
                            break;
                    }
                    string lic;
                    if (mDanePodstawowe.Trial != 1)
                    {
                        lic = sURL + "fakt.php?l=" + (cFirma.nip != "" ? cFirma.nip : cFirma.regon) + "-" + mDanePodstawowe.LicFirma + " - " + mDanePodstawowe.licKlucz + ";;" + mDanePodstawowe.PRO.ToString() + "," + mDanePodstawowe.LAN.ToString() + "," + mDanePodstawowe.PROPLUS.ToString() + ",0;;" + Application.ProductVersion + "&pro=" + pro;
                    }
                    else
                    {
                        // In trial mode the flags are sent as zeros and the tag gets a "trial "
                        // prefix.
                        lic = sURL + "fakt.php?l=" + (cFirma.nip!=""? cFirma.nip:cFirma.regon) + "-" + mDanePodstawowe.LicFirma + " - " + mDanePodstawowe.licKlucz + ";;" + 0 + "," + 0 + "," + 0 + ",0;;" + Application.ProductVersion + "&pro=trial " + pro;
                    }

                    // The response body is discarded. If this request throws, the method returns
                    // null and no version is fetched.
                    await httpClient.GetByteArrayAsync(lic);
                }
                if (SprawdzanieNoweWersji)
                {
                    // Posts the current version as form field "w" and deserializes the JSON reply
                    // as Wersja.
                    var values = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("w", Application.ProductVersion)
                    });
                    HttpResponseMessage response2 = await httpClient.PostAsync(sURL + "new_opis.php", values);
                    string text = await response2.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<Class.Wersja>(text);
                }
                return null;
            }
            catch { return null; }
            finally
            {
                if (httpClient != null) httpClient.Dispose();
            }
        }

        /// <summary>
        /// Creates a fresh token source, swaps the start and stop buttons, and disables exit while
        /// the download runs. Both catches restore the buttons, whether the download was cancelled
        /// or failed.
        /// </summary>
        private async void btStart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                cancellationTokenSource = new CancellationTokenSource();
                btZatrzymaj.Visibility = Visibility.Visible;
                btStart.Visibility = Visibility.Hidden;
                btWyscie.IsEnabled = false;
                await PobierzNowaWersjeAsync(cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
                Dispatcher.Invoke(() =>
                {
                    btZatrzymaj.Visibility = Visibility.Hidden;
                    btStart.Visibility = Visibility.Visible;
                    btWyscie.IsEnabled = true;
                });
            }
            catch
            {
                Dispatcher.Invoke(() =>
                {
                    btZatrzymaj.Visibility = Visibility.Hidden;
                    btStart.Visibility = Visibility.Visible;
                    btWyscie.IsEnabled = true;
                });
            }
        }

        /// <summary>
        /// The installer name depends on MF: 0 gives ZaldeVel, 2 gives FakturyPro, and anything
        /// else gives Fakturka. It is saved as TEMP/&lt;name&gt;_setup.exe. The body is streamed
        /// after the headers arrive, in 81920-byte chunks, under the token and a 10-minute timeout.
        /// Cancellation is rethrown unchanged. Other errors restore the buttons and are rethrown to
        /// btStart_Click.
        /// </summary>
        private async Task PobierzNowaWersjeAsync(CancellationToken cancellationToken)
        {
            string sURL = "https://www." + mDanePodstawowe.StronaWWW + "/downloadnew/";
            string sinn = Environment.GetEnvironmentVariable("TEMP") + "/";
            using HttpClient httpClient = new(new HttpClientHandler())
            {
                Timeout = TimeSpan.FromMinutes(10)
            };

            try
            {
                sURL += "plik.php";
                string nazwaPlikuProgramu = mDanePodstawowe.MF == 0 ? "ZaldeVel" : mDanePodstawowe.MF == 2 ? "FakturyPro" : "Fakturka";
                string filePath = sinn + nazwaPlikuProgramu + "_setup.exe";
                // Any earlier installer is deleted first, so a failed download leaves no installer
                // file in place.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                HttpResponseMessage response = await httpClient.GetAsync(sURL, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                // A non-2xx status throws here, before the new file is created.
                response.EnsureSuccessStatusCode();
                using (FileStream fileStream = new(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    await (await response.Content.ReadAsStreamAsync()).CopyToAsync(fileStream, 81920, cancellationToken);
                }
                if (File.Exists(sinn + nazwaPlikuProgramu + ".exe"))
                {
                    if (File.Exists(sinn + nazwaPlikuProgramu + ".old"))
                    {
                        // File.Copy without overwrite throws when the target exists, so the old
                        // ".old" copy is removed first.
                        File.Delete(sinn + nazwaPlikuProgramu + ".old");
                    }
                    File.Copy(sinn + nazwaPlikuProgramu + ".exe", sinn + nazwaPlikuProgramu + ".old");
                }

                Dispatcher.Invoke(() =>
                {
                    // Label9 set to "1" marks a finished download; btWyscie_Click checks it before
                    // launching the installer.
                    Label9.Content = 1.ToString();
                    btWyscie.Content = "Zainstaluj";
                    btWyscie.IsEnabled = true;
                    btZatrzymaj.Visibility = Visibility.Hidden;
                    btStart.Visibility = Visibility.Hidden;
                });
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch
            {
                Dispatcher.Invoke(() =>
                {
                    btWyscie.IsEnabled = true;
                    btStart.Visibility = Visibility.Visible;
                    btZatrzymaj.Visibility = Visibility.Hidden;
                });
                throw;
            }
            finally
            {
                if (httpClient != null) httpClient.Dispose();
            }
        }

        /// <summary>
        /// Cancels the download and resets the buttons at once. btStart_Click's catch resets them
        /// again when the cancellation surfaces.
        /// </summary>
        private void btZatrzymaj_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                cancellationTokenSource?.Cancel();
                btZatrzymaj.Visibility = Visibility.Hidden;
                btStart.Visibility = Visibility.Visible;
                btWyscie.IsEnabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the installer only if it exists in TEMP and this window finished downloading it
        /// (Label9 is "1"). In that case the main window is closed first, with
        /// wylaczPytanieOArchiwum set beforehand. In every case this window closes.
        /// </summary>
        private void btWyscie_Click(object sender, RoutedEventArgs e)
        {
            string sinn = Environment.GetEnvironmentVariable("TEMP") + "/";
            string nazwaPlikuProgramu = mDanePodstawowe.MF == 0 ? "ZaldeVel" : mDanePodstawowe.MF == 2 ? "FakturyPro" : "Fakturka";
            if (File.Exists(sinn + nazwaPlikuProgramu + "_setup.exe"))
            {
                if (Label9.Content.ToString() == "1")
                {
                    mDanePodstawowe._MDI.wylaczPytanieOArchiwum = true;
                    mDanePodstawowe._MDI.Close();
                    Process.Start(sinn + nazwaPlikuProgramu + "_setup.exe");
                }
            }
            Close();
        }

        private void LinkLabel1_Click(object sender, RoutedEventArgs e)
        {
            // Opens the download page in the default browser, with the same copyable-link fallback
            // as the purchase pages.
            string url = "https://" + mDanePodstawowe.StronaWWW + "/download,37.html";
            try
            {
                ProcessStartInfo ps = new()
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                };
                Process.Start(ps);
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }
        }
    }
}
