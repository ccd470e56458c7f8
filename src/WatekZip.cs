/*
 * Downloads an installer for the selected program into the TEMP folder and drives the buttons of
 * an fAktualizacjaWPF window while it runs. Obj must be set before Wczytaj is called, because
 * every UI change goes through m_obj.Dispatcher.Invoke. Download failures re-enable Start and the
 * exit button and stop there. On success the exit button becomes "Zainstaluj", and Start and Stop
 * are hidden.
 */
using System;
using System.Net.Http;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Operacje;
using ZaldeVel.Class;

namespace ZaldeVel
{
    class WatekZip
    {
        private fAktualizacjaWPF m_obj;
        public fAktualizacjaWPF Obj
        {
            get { return m_obj; }
            set { m_obj = value; }
        }

        public async void Wczytaj()
        {
            try
            {
                // Each UI step has its own empty catch, so a failed Invoke skips only that step
                // and the download still goes ahead.
                m_obj.Dispatcher.Invoke(() => m_obj.btWyscie.IsEnabled = false);
            }
            catch { }
           


            try
            {
                m_obj.Dispatcher.Invoke(() => m_obj.btZatrzymaj.Visibility = Visibility.Visible);
            }
            catch { }

            try
            {
                m_obj.Dispatcher.Invoke(() => m_obj.btStart.IsEnabled = false);
            }
            catch { }
            


            
            string url = "https://www." + mDanePodstawowe.StronaWWW + "/downloadnew/";

            var sciezka = System.Environment.GetEnvironmentVariable("TEMP");
            sciezka = sciezka + @"/";

            var aktualnaWersja = System.Windows.Forms.Application.ProductVersion;

            using HttpClient httpClient = new()
            {
            Timeout = TimeSpan.FromMinutes(10)
            };

                       
            try
            {
                // The request goes to plik.php under the downloadnew folder of the site in
                // mDanePodstawowe.StronaWWW.
                url = url + "plik.php";

                // MF 0 gives "ZaldeVel", 2 gives "FakturyPro", and any other value gives
                // "Fakturka". For example, MF=1 saves to TEMP/Fakturka_setup.exe.
                string plikProgramu = mDanePodstawowe.MF == 0 ? "ZaldeVel": (mDanePodstawowe.MF == 2 ? "FakturyPro": "Fakturka");
                string nazwaPlikuProgramu = plikProgramu;


                string filePath = sciezka + nazwaPlikuProgramu + "_setup.exe";

                if (File.Exists(filePath)) { File.Delete(filePath); }

                using (HttpResponseMessage response = await httpClient.GetAsync(url))
                {
                    // A non-success status throws here and goes to the outer catch, so no file is
                    // written.
                    response.EnsureSuccessStatusCode();
                    using (FileStream fileStream = new(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        await response.Content.CopyToAsync(fileStream);
                    }
                }


                try
                {
                    // Copies TEMP's existing .exe, not the new _setup.exe, to .old. The earlier
                    // .old is deleted first because File.Copy without overwrite throws on an
                    // existing target.
                    if (File.Exists(sciezka + nazwaPlikuProgramu + ".exe"))
                    { if (File.Exists(sciezka + nazwaPlikuProgramu + ".old")) { File.Delete(sciezka + nazwaPlikuProgramu + ".old"); } File.Copy(sciezka + nazwaPlikuProgramu + ".exe", sciezka + nazwaPlikuProgramu + ".old"); }
                    
                    
                    // Label9 gets "1" only if the .old step did not throw. A failure there is
                    // swallowed, and the success UI is still shown.
                    m_obj.Dispatcher.Invoke(() => m_obj.Label9.Content = "1");

                }
                catch { }

            }
            catch {
                // The failure path restores the exit and Start buttons but leaves Stop visible.
                m_obj.Dispatcher.Invoke(() => { m_obj.btWyscie.IsEnabled = true;  m_obj.btStart.IsEnabled = true; });
                return; }
            

            try { m_obj.Dispatcher.Invoke(() => m_obj.btWyscie.IsEnabled = true); } catch { }
            
            try { m_obj.Dispatcher.Invoke(() => m_obj.btWyscie.Content = "Zainstaluj"); } catch { }

            try { m_obj.Dispatcher.Invoke(() => m_obj.btZatrzymaj.Visibility = Visibility.Hidden); } catch { }
            try { m_obj.Dispatcher.Invoke(() => m_obj.btStart.Visibility = Visibility.Hidden); } catch { }


        }

    }
}
