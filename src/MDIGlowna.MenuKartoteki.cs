/*
 * Lays out the main window's top toolbar, opens child windows from menu items and toolbar buttons,
 * and runs a set of startup checks once from a timer. The list windows for documents, goods and
 * contractors are cached in fields and reused. Each is created again if it has been disposed, or
 * if reaching it throws, for example because the field is still null. The timer tick first checks
 * for a year change, which may wait on a modal question, and then starts the version check and the
 * exchange-rate download. Those last two are async void and run on their own after the tick
 * returns. PobierzKursyNbp runs on a worker thread and returns an anonymous object with members
 * data and kursy, which PobieranieKursowNBP reads dynamically back on the UI thread.
 */
using System.Data;
using ZaldeVel.Slowniki;
using System.Management;
using ZaldeVel.Operacje;
using System.Drawing;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using ZaldeVel.Oprogramie;
using ZaldeVel.Przelewy;
using ZaldeVel.Sprzedaz;
using ZaldeVel.Operacje.Firma;
using ZaldeVel.Towary;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Class;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Threading.Tasks;
using System.Threading;


namespace ZaldeVel
{
    internal partial class MDIGlowna : Form
    {
        /// <summary>
        /// Only when mDanePodstawowe.MF is 1, docks PanelDF to the top and sets nine buttons in one
        /// row, each with its image above its text. Every pixel value is multiplied by the window's
        /// scale factor. For any other MF value the designer layout is left as it is.
        /// </summary>
        private void PrzyciskiNaGorzeDlaMF()
        {
            if (mDanePodstawowe.MF == 1)
            {
                // The scale is applied to each constant and then truncated to int, e.g. a scale of
                // 1.5 gives a panel height of 94 (63 * 1.5 = 94.5).
                var scale = mDanePodstawowe.CalculateScaleFactor(this);
                btMinMax.Visible = false;
                PanelDF.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                PanelDF.Dock = DockStyle.Top;
                PanelDF.Height = (int)(63 * scale);
                btDokumenty.Width = (int)(80 * scale);
                btDokumenty.Height = (int)(58 * scale);

                // The other buttons copy btDokumenty's size, alignment and anchor, so only the
                // btDokumenty values above need changing to restyle the whole row.
                btZakupy.Size = btDokumenty.Size;
                btKSeF.Size = btDokumenty.Size;
                btTowary.Size = btDokumenty.Size;
                btKontrahenci.Size = btDokumenty.Size;
                btKasa.Size = btDokumenty.Size;
                btNoty.Size = btDokumenty.Size;
                btKilometrowka.Size = btDokumenty.Size;
                btPrzelewy.Size = btDokumenty.Size;

                btDokumenty.ImageAlign = ContentAlignment.TopCenter;
                btZakupy.ImageAlign = btDokumenty.ImageAlign;
                btKSeF.ImageAlign = btDokumenty.ImageAlign;
                btTowary.ImageAlign = btDokumenty.ImageAlign;
                btKontrahenci.ImageAlign = btDokumenty.ImageAlign;
                btKasa.ImageAlign = btDokumenty.ImageAlign;
                btNoty.ImageAlign = btDokumenty.ImageAlign;
                btKilometrowka.ImageAlign = btDokumenty.ImageAlign;
                btPrzelewy.ImageAlign = btDokumenty.ImageAlign;

                btDokumenty.TextAlign = ContentAlignment.BottomCenter;
                btZakupy.TextAlign = btDokumenty.TextAlign;
                btKSeF.TextAlign = btDokumenty.TextAlign;
                btTowary.TextAlign = btDokumenty.TextAlign;
                btKontrahenci.TextAlign = btDokumenty.TextAlign;
                btKasa.TextAlign = btDokumenty.TextAlign;
                btNoty.TextAlign = btDokumenty.TextAlign;
                btKilometrowka.TextAlign = btDokumenty.TextAlign;
                btPrzelewy.TextAlign = btDokumenty.TextAlign;

                btDokumenty.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btZakupy.Anchor = btDokumenty.Anchor;
                btKSeF.Anchor = btDokumenty.Anchor;
                btTowary.Anchor = btDokumenty.Anchor;
                btKontrahenci.Anchor = btDokumenty.Anchor;
                btKasa.Anchor = btDokumenty.Anchor;
                btNoty.Anchor = btDokumenty.Anchor;
                btKilometrowka.Anchor = btDokumenty.Anchor;
                btPrzelewy.Anchor = btDokumenty.Anchor;

                // The buttons are 80 units wide and start every 86 units from x = 4, leaving
                // 6-unit gaps. Each position is truncated on its own, e.g. at scale 1.25 btZakupy
                // sits at x = 112 (90 * 1.25 = 112.5), so gaps can differ by a pixel.
                btDokumenty.Location = new Point((int)(4 * scale), (int)(3 * scale));
                btZakupy.Location = new Point((int)(90 * scale), (int)(3 * scale));
                btKSeF.Location = new Point((int)(176 * scale), (int)(3 * scale));
                btTowary.Location = new Point((int)(262 * scale), (int)(3 * scale));
                btKontrahenci.Location = new Point((int)(348 * scale), (int)(3 * scale));
                btKasa.Location = new Point((int)(434 * scale), (int)(3 * scale));
                btNoty.Location = new Point((int)(520 * scale), (int)(3 * scale));
                btKilometrowka.Location = new Point((int)(606 * scale), (int)(3 * scale));
                btPrzelewy.Location = new Point((int)(692 * scale), (int)(3 * scale));

                lblKurs.Visible = false;
                gridKurs.Visible = false;
            }
        }

        // USTAWIENIE MINIMALNEJ WIELKOŚCI OKNA W PROGRAMIE
        private void UstawMinimalnyRozmiarOkna()
        {
            // A width at or below 200 * scale is reset to 950 * scale, e.g. 150 becomes 950 at
            // scale 1. A height at or below 50 * scale becomes 740 * scale. Any size above these
            // thresholds is kept, however small.
            var scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (Width <= (int)(200 * scale))
                Width = (int)(950 * scale);
            if (Height <= (int)(50 * scale))
                Height = (int)(740 * scale);
        }

        /// <summary>
        /// Blocks on Thread.Sleep and on .Result, so it must only be called off the UI thread, as
        /// PobieranieKursowNBP does through Task.Run. It returns null when the rate list is empty
        /// or any step throws.
        /// </summary>
        private object PobierzKursyNbp()
        {
            System.Threading.Thread.Sleep(3000);
            // definiujemy tabele z kursami
            var myTable = new DataTable("Customers");
            // define the columns
            var myColumn = new DataColumn("waluta");
            var myColumn2 = new DataColumn("kurs");
            // The date is seven days before now, and only its year, month and day, without zero
            // padding, go into the request string.
            var data = DateTime.Now.AddDays(-7);

            // add the columns to the datatable
            myTable.Columns.Add(myColumn);
            myTable.Columns.Add(myColumn2);

            var _Firma = new cFirma();

            // POBRANIE NUMERU SERYJNEGO BIOS
            var sHardDriveSerialNumber = "";
            // Takes the serial from the first Win32_Bios object whose SerialNumber is a string.
            // Any WMI error is swallowed and the serial stays empty.
            try
            {
                var wmi_HD = new ManagementObjectSearcher("select * from Win32_Bios");
                foreach (ManagementObject wmi_HD0 in wmi_HD.Get())
                {
                    sHardDriveSerialNumber = wmi_HD0["SerialNumber"] as string;
                    if (sHardDriveSerialNumber != null)
                        break;
                }
            }
            catch 
            {
            }

            var properties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();

            // POBIERAMY DZIENNIKI
            var Slownik = new cSlownik(cSlownikPola.TYP_WALUTA);
            string dzienniki = "";
            // Walks the dictionary from pierwszyRekord through nastepnyRekord until czyPoczatek
            // reports true, joining codes with commas, e.g. three records give "X,Y,Z". On an
            // exception, whatever was collected so far is kept.
            try
            {
                Slownik.Odswiez();
                Slownik.pierwszyRekord();
                while (!Slownik.czyPoczatek())
                {
                    if (dzienniki != "")
                        dzienniki += ",";
                    dzienniki += Slownik.kod;
                    Slownik.nastepnyRekord();
                }
            }
            catch 
            {
            }

            // The fields are joined with ";;" in a fixed order, with the PRO, PROPLUS and LAN
            // flags plus a constant 0 joined by commas. NIP is used unless it is empty, in which
            // case REGON is used. The string is encrypted with the key and IV from mDanePodstawowe
            // and then Base64-encoded.
            var info = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(data.Year + "-" + data.Month + "-" + data.Day + ";;A;;" + dzienniki + ";;" + (_Firma.nip != "" ? _Firma.nip : _Firma.regon) + ";;" + mDanePodstawowe.PRO + "," + mDanePodstawowe.PROPLUS + "," + mDanePodstawowe.LAN + ",0" + ";;" + Application.ProductVersion + ";;" + sHardDriveSerialNumber + ";;" + properties.HostName + ";;" + mDanePodstawowe.licKlucz + ";;" + Application.ProductName, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            var url = @"https://www.veldetix.pl/nbp/akt/df_lista.php?s=" + info;
            List<Kurs> myDeserializedObject = null;
            myDeserializedObject = new List<Kurs>();

            try
            {
                // When czyKursNBP is false the list stays empty, so the method falls through to
                // return null.
                if (mDanePodstawowe.czyKursNBP)
                {
                    var handler = new System.Net.Http.HttpClientHandler();
                    using (var httpClient = new System.Net.Http.HttpClient(handler))
                    {
                        // An HTTP or JSON failure jumps to the empty catch below and gives null. A
                        // body of literal "null" deserializes to null, so Count throws and the
                        // result is also null.
                        var response = httpClient.GetStringAsync(url).Result;
                        if (response != "")
                        {
                            myDeserializedObject = JsonConvert.DeserializeObject<List<Kurs>>(response);
                        }
                    }
                }
                else
                    myDeserializedObject = new List<Kurs>();

                var pierwszyDzien = "";
                DataRow myRow = null;

                // Records with an empty kurs_sredni are skipped. The first record with a rate
                // fixes pierwszyDzien, and only records with that same data_publikacji become
                // rows. For example [A on d1, B on d1, A on d2] gives two rows with date d1.
                if (myDeserializedObject.Count > 0)
                {
                    foreach (var rec in myDeserializedObject)
                    {
                        if (rec.kurs_sredni != "")
                        {
                            if (pierwszyDzien == "")
                                pierwszyDzien = rec.data_publikacji;
                            if (pierwszyDzien == rec.data_publikacji)
                            {
                                myRow = myTable.NewRow();
                                myRow["waluta"] = rec.kod_waluty.ToString();
                                myRow["kurs"] = rec.kurs_sredni.ToString();

                                myTable.Rows.Add(myRow);
                            }
                        }
                    }
                    // If every record has an empty rate, this returns an empty date string and an
                    // empty table, not null.
                    return new { data = pierwszyDzien, kursy = myTable };
                }
            }
            catch 
            {
            }
            return null;
        }

        /// <summary>
        /// Shows the firm dialog modally, then reloads Firma once it closes. The dialog is disposed
        /// and mDane cleared so the next click builds a fresh one.
        /// </summary>
        private void mnuDane_Click(object sender, EventArgs e)
        {
            mDane = new fFirma();
            mDane.ShowDialog(this);
            Firma.Odswiez();
            mDane.Dispose();
            mDane = null;
        }

        private void mnuTowar_Click(object sender, EventArgs e)
        {
            var fTowar = new fTowar();
            // The owner is mDanePodstawowe._MDI rather than this.
            fTowar.ShowDialog(mDanePodstawowe._MDI);
        }

        private void mnuKontrahent_Click(object sender, EventArgs e)
        {
            var f = new fKontrahent();
            f.ShowDialog(this);
        }

        private void mnuListaKon_Click(object sender, EventArgs e)
        {
            // On the first call the field can be null, so IsDisposed throws and the catch creates
            // and shows the window. A disposed window is replaced by a new instance, and a live
            // one is brought forward.
            try
            {
                if (mListaKontrahentow.IsDisposed)
                {
                    mListaKontrahentow.Dispose();
                    mListaKontrahentow = null;
                    mListaKontrahentow = new fListKontrahentow() { MdiParent = this };
                    mListaKontrahentow.Show();
                }

                mListaKontrahentow.Show();
                mListaKontrahentow.Focus();
            }
            catch
            {
                mListaKontrahentow = new fListKontrahentow() { MdiParent = this };
                mListaKontrahentow.Show();
            }
        }

        private void mnuListaTow_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow.Dispose();
                    mListaTowarow = null;
                    mListaTowarow = new fListaTowarow() { MdiParent = this };
                }

                mListaTowarow.Show();
                mListaTowarow.Focus();
            }
            catch
            {
                mListaTowarow = new fListaTowarow() { MdiParent = this };
                mListaTowarow.Show();
            }
        }

        private void mnuFaktura_Click(object sender, EventArgs e)
        {
            // Returns silently when MySql is 1, PRO is 0 and the server is neither of the two
            // fixed hosts. Otherwise each click opens a new invoice window using the id of the
            // "FV" document type, and Odpal runs after the window is shown.
            if (mDanePodstawowe.MySql_Server != "mysqlv.dalvitia.pl" && mDanePodstawowe.MySql_Server != "mysqlbv.dalvitia.pl" && mDanePodstawowe.MySql == 1 && mDanePodstawowe.PRO == 0)
                return;

            //Dokument faktury
            var TypFV = new cTypDok("FV");
            var fFaktura = new fDokument() { MdiParent = this, Typ = TypFV.id };
            fFaktura.Show();
            fFaktura.Focus();
            fFaktura.Odpal();
        }

        private void mnuListaDok_Click(object sender, EventArgs e)
        {
            // Same server and licence guard as mnuFaktura_Click, followed by the cached-window
            // pattern for the document list.
            if (mDanePodstawowe.MySql_Server != "mysqlv.dalvitia.pl" && mDanePodstawowe.MySql_Server != "mysqlbv.dalvitia.pl" && mDanePodstawowe.MySql == 1 && mDanePodstawowe.PRO == 0)
                return;

            try
            {
                if (mListaDok.IsDisposed)
                {
                    mListaDok.Dispose();
                    mListaDok = null;
                    mListaDok = new fListaDokumentow();
                    mListaDok.MdiParent = this;
                    mListaDok.Show();
                }

                mListaDok.Show();
                mListaDok.Focus();
            }
            catch
            {
                mListaDok = new fListaDokumentow();
                mListaDok.MdiParent = this;
                mListaDok.Show();
            }
        }

        private void mnuOProg_Click(object sender, EventArgs e)
        {
            // Setting Owner to this form's handle makes the WPF dialog modal to the main window.
            // EnableModelessKeyboardInterop routes keyboard input between WinForms and WPF.
            var newsWindow = new fAboutWPF();
            new WindowInteropHelper(newsWindow).Owner = Handle;
            ElementHost.EnableModelessKeyboardInterop(newsWindow);
            newsWindow.ShowDialog();
        }

        private void mnuPrzelew_Click(object sender, EventArgs e)
        {
            // The constructor argument (1, 2 or 3) chooses which transfer list opens. Each click
            // creates a new window, with no cached field.
            var f = new fListaPrzelwow(1) { MdiParent = this };
            f.Show();
            f.Focus();
        }

        private void mnuUrzad_Click(object sender, EventArgs e)
        {
            var f = new fListaPrzelwow(2) { MdiParent = this };
            f.Show();
            f.Focus();
        }

        private void mnuZUS_Click(object sender, EventArgs e)
        {
            var f = new fListaPrzelwow(3) { MdiParent = this };
            f.Show();
            f.Focus();
        }

        private void timerPoUruchomieniuProgramu_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this body run only once.
            timerPoUruchomieniuProgramu.Enabled = false;

            //SPRAWDZAM CZY TO NOWY ROK I JEŚLI TAK TO ZAPYTAM OPERATORA CZY WYZERUJE NUMERY DOKUMENTÓW
            SparwdzenieZmianyRokuIWyzerownieNumeracji();

            //SPRAWDZENIE NOWEJ WERSJI !!!!!!!!!!!!
            SparwdzenieCzyJestNowaWersjaProgramu();

            //POBIERANIE KURSOW WALUT NBP
            PobieranieKursowNBP();
        }

        /// <summary>
        /// Runs only when czyKursNBP is set and PRO is above 0. The await resumes on the UI thread,
        /// so the label and grid can be set directly. The result is dynamic because it is an
        /// anonymous type, so the member names data and kursy must match those in PobierzKursyNbp.
        /// </summary>
        private async void PobieranieKursowNBP()
        {
            if (mDanePodstawowe.czyKursNBP && mDanePodstawowe.PRO > 0)
            {
                dynamic task = await Task.Run(() => PobierzKursyNbp());

                if (task != null)
                {
                    lblKurs.Text = "Z dnia: " + task.data;
                    gridKurs.DataSource = task.kursy;
                    WlaczWidocznoscKursow();
                }
            }
        }

        private async void SparwdzenieCzyJestNowaWersjaProgramu()
        {
            // Skipped entirely when no network interface is available. A null result from
            // OdczytajWersjeZWWWAsync leaves the label untouched.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                var f = new fAktualizacjaWPF();
                var wersja = await f.OdczytajWersjeZWWWAsync(mDanePodstawowe.SprawdzanieNoweWersji);

                if (wersja != null)
                {
                    try
                    {
                        // Both versions are compared as integers with the dots removed, e.g. 2.5.1
                        // gives 251 and 2.5.3 gives 253, which counts as newer. A parse error or
                        // overflow is swallowed by the empty catch.
                        var _wersja = Convert.ToInt32(Application.ProductVersion.Replace(".", ""));
                        if (Convert.ToInt32(wersja.wersja.Replace(".", "")) > _wersja)
                        {
                            lblWersja.Visible = true;
                            lblWersja.Text = "Dostępna jest nowa wersja " + wersja.wersja;

                            // The description is cut with PrzytnijTekst to 400 before "(...)" is
                            // appended. Answering Yes opens a second update window modally.
                            if (cFunkcje.OknoWiadomosciPytanie(cRozszerzenia.PrzytnijTekst(wersja.opis, 400) + "(...)\n\nCzy chcesz wykonać aktualizację programu do nowej wersji?") == DialogResult.Yes)
                            {
                                var newsWindow = new fAktualizacjaWPF();
                                new WindowInteropHelper(newsWindow).Owner = Handle;
                                ElementHost.EnableModelessKeyboardInterop(newsWindow);
                                newsWindow.ShowDialog();
                            }
                        }
                        else
                        {
                            lblWersja.Visible = false;
                        }
                    }
                    catch 
                    {
                    }
                }
            }
        }

        private void SparwdzenieZmianyRokuIWyzerownieNumeracji()
        {
            // rok and rok2 are fields compared here. The question is asked only if the "FV"
            // document type's counter is above 0, and Yes calls TypFV.WyzerownieNumercji.
            if (rok < rok2) //JEŚLI ZMIENIŁ SIĘ ROK
            {
                var TypFV = new cTypDok("FV");
                if (TypFV.nr > 0)
                {
                    if (cFunkcje.OknoWiadomosciPytanie("Wykryto zmianę roku. Czy wyzerować liczniki numeracji dokumentów?") == DialogResult.Yes) // JEŚLI NUMER WIĘKSZY OD ZERA TO WYŚWIETLA PYTANIE
                    {
                        TypFV.WyzerownieNumercji();
                    }
                }
            }
        }

        private void mnuCPrzelewy_Click(object sender, EventArgs e)
        {
            var f = new fListaPrzelwow(1) { MdiParent = this };
            f.Show();
            f.Focus();
        }

        private void mnuCUS_Click(object sender, EventArgs e)
        {
            var f = new fListaPrzelwow(2) { MdiParent = this };
            f.Show();
            f.Focus();
        }

        private void mnuCZUS_Click(object sender, EventArgs e)
        {
            var f = new fListaPrzelwow(3) { MdiParent = this };
            f.Show();
            f.Focus();
        }

        private void mnuStawkiVat_Click(object sender, EventArgs e)
        {
            // Typ selects the dictionary shown, 0 here and 2 in the next handler. Each click opens
            // a new window.
            var f = new fSlownik() { Typ = 0, MdiParent = this };
            f.Show();
        }

        private void mnuFormyPlatnosci_Click(object sender, EventArgs e)
        {
            var f = new fSlownik() { Typ = 2, MdiParent = this };
            f.Show();
        }

        private void mnuOProgramie_Click(object sender, EventArgs e)
        {
            // WpfChildForm hosts the WPF news view inside an MDI child titled "O programie".
            var f = new WpfChildForm(new fNewsWPF(), "O programie", "news") { MdiParent = this };
            f.Show();
        }

        private void mnuAktualizacja_Click(object sender, EventArgs e)
        {
            var newsWindow = new fAktualizacjaWPF();
            new WindowInteropHelper(newsWindow).Owner = Handle;
            ElementHost.EnableModelessKeyboardInterop(newsWindow);
            newsWindow.ShowDialog();
        }

        /// <summary>
        /// Same cached-window pattern as mnuListaDok_Click, but without the server and licence
        /// guard. TopLevel is set to false on the existing instance before it is shown.
        /// </summary>
        private void btDokumenty_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaDok.IsDisposed)
                {
                    mListaDok.Dispose();
                    mListaDok = null;
                    mListaDok = new fListaDokumentow();
                    mListaDok.MdiParent = this;
                    mListaDok.Show();
                }

                mListaDok.TopLevel = false;

                mListaDok.Show();
                mListaDok.Focus();
            }
            catch
            {
                mListaDok = new fListaDokumentow();
                mListaDok.MdiParent = this;
                mListaDok.Show();
            }
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // The menu pops up 58 units below the clicked control's top-left corner. This offset
            // is not multiplied by the scale factor.
            var Val2 = new Point(0, (int)Math.Round((double)58 * 1));
            conPrzelewy.Show((Control)sender, Val2);
        }

        /// <summary>
        /// Same cached-window pattern as mnuListaTow_Click, so a null field or a disposed window
        /// ends in a new goods list.
        /// </summary>
        private void btTowary_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow.Dispose();
                    mListaTowarow = null;
                    mListaTowarow = new fListaTowarow();
                    mListaTowarow.MdiParent = this;
                    mListaTowarow.Show();
                }

                mListaTowarow.Show();
                mListaTowarow.Focus();
            }
            catch
            {
                mListaTowarow = new fListaTowarow();
                mListaTowarow.MdiParent = this;
                mListaTowarow.Show();
            }
        }
    }
}
