/*
 * Event handlers for the main MDI window: shutdown, the collapsible side panel, and menu commands
 * that open child forms, WPF windows or web pages. On closing, the window may ask about archiving
 * and cancel the close. It then saves its position, stores whether the side panel is collapsed as
 * the "minmax" parameter, and may close the KSeF interactive session. The side panel has two
 * widths, 54 and 126 pixels times the display scale. btMinMax_Click, its mouse handlers and the
 * closing code all tell collapsed from expanded by comparing PanelDF.Width with the scaled 54.
 * List forms are kept in fields and reused while alive, while document forms, JPK windows and KSeF
 * lists are created anew on each click.
 */
using ZaldeVel.Operacje;
using System;
using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace ZaldeVel
{
    partial class MDIGlowna : Form
    {        
        #region Zdarzenia FORM
        /// <summary>
        /// Runs before the main window closes. The archive prompt appears only when PRO is 1,
        /// CzyArchiwizowac is true and wylaczPytanieOArchiwum is false. Choosing Cancel in it sets
        /// e.Cancel, so the window stays open. The saving and KSeF steps further down depend only
        /// on wylaczPytanieOArchiwum, so they run whether or not the close was cancelled here.
        /// </summary>
        private void MDIGlowna_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mDanePodstawowe.PRO == 1 && mDanePodstawowe.CzyArchiwizowac == true && wylaczPytanieOArchiwum == false)
            {
                // When LAN is 1 and p_ADMIN isn't 1, the prompt also needs bit 0 of p_USTAWIENIA.
                // For example, p_USTAWIENIA = 5 (binary 101) shows it, while 4 (binary 100) skips
                // it and the close goes on without asking. When LAN isn't 1, or p_ADMIN is 1, the
                // prompt is shown unconditionally.
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_USTAWIENIA & 1) == 1)
                    {
                        if (!CzyWykonacArchiwumIZamknacProgram())
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else
                {
                    if (!CzyWykonacArchiwumIZamknacProgram())
                    {
                        e.Cancel = true;
                    }
                }
            }            
            // With wylaczPytanieOArchiwum set to true, the window closes without saving position,
            // panel state or settings, and the KSeF session step is skipped too.
            if (wylaczPytanieOArchiwum == false)
            {
                Class.ObslugaFormy f = new Class.ObslugaFormy(this, "");
                // Runs outside the try below, so an exception thrown here isn't swallowed and
                // leaves the closing handler.
                f.ZapiszPozycji();
                try
                {
                    // Collapsed-width threshold, computed the same way as MinMax's collapsed
                    // width. For example, scale 1.25 gives (int)67.5 = 67, and any panel wider
                    // than that counts as expanded.
                    int szerokoscMax = 54;
                    float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                    if (scaleFactor != 1)
                    {
                        szerokoscMax = (int)(54 * scaleFactor);
                    }
                    if (PanelDF.Width > szerokoscMax)
                    {
                        // The stored value matches MinMax's argument: 0 for expanded, 1 for
                        // collapsed. It is saved per user under idUzytkownik.
                        mDanePodstawowe.mParametry.Zapisz("minmax", 0, mDanePodstawowe.idUzytkownik);
                    }
                    else
                    {
                        mDanePodstawowe.mParametry.Zapisz("minmax", 1, mDanePodstawowe.idUzytkownik);
                    }
                    // The writer is flushed after the parameter is written. Any exception from
                    // scaling, saving or the writer is ignored, so a failure here doesn't stop the
                    // window from closing.
                    mDanePodstawowe.oSettings.SaveWriter();
                }
                catch
                {

                }

                //zamykam sesję KSeF
                if (mDanePodstawowe.CzyMaDostepDoKSeF() == true && mDanePodstawowe.SrodowiskoKSeF != 2 && mDanePodstawowe.SrodowiskoKSeF != 1 && DateTime.Now < (new DateTime(2026, 01, 26)))
                {
                    // Reached only if the user has KSeF access, SrodowiskoKSeF is neither 1 nor 2,
                    // and the current time is before a hard-coded cutoff. Otherwise the session is
                    // left open.
                    ZamknijSesjeInteraktywnaKSeF();
                }

                
            }            
        }

        /// <summary>
        /// Asks a Yes/No/Cancel question and returns whether closing may proceed. Yes opens the
        /// archive window modally and returns true once it closes. No returns true without
        /// archiving. Cancel returns false, which the caller turns into e.Cancel = true. Any other
        /// dialog result also returns true.
        /// </summary>
        private static bool CzyWykonacArchiwumIZamknacProgram()
        {
            DialogResult odpowiedz = cFunkcje.OknoWiadomosciPytanieIAnuluj("Czy chcesz wykonać archiwizację teraz?");
            if (odpowiedz == System.Windows.Forms.DialogResult.Yes)
            {
                var f = new Operacje.fArchiwumWPF();
                // The WPF window takes the main MDI window's handle as its owner, so it stays
                // above that window. The static _MDI reference is used because this method is
                // static and has no this.
                var helper = new System.Windows.Interop.WindowInteropHelper(f);
                helper.Owner = mDanePodstawowe._MDI.Handle;
                // Lets keyboard input reach the WPF window while it runs inside the Windows Forms
                // message loop.
                System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
                // Assigned before ShowDialog because ShowDialog blocks until the window closes, so
                // a later assignment would come too late.
                f.zamykanieProgramu = true;
                f.ShowDialog();
                return true;
            }
            else if (odpowiedz == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 1-minimalizuj
        /// 0-maksymalizuj
        /// </summary>
        /// <param name="min"></param>
        private void MinMax(int min = 0)
        {
            // Collapsed (min == 1) clears all nine button captions, sets the width to 54 times
            // scale, hides the rates label and grid, and shows "icon_max". Any other value
            // restores the captions, sets the width to 126 times scale and may show the rates. For
            // example, at scale 1.5 the widths are 81 and 189 pixels.
            if (min == 1)
            {
                btDokumenty.Text = "";
                btZakupy.Text = "";
                btKSeF.Text = "";
                btTowary.Text = "";
                btKontrahenci.Text = "";
                btKasa.Text = "";
                btPrzelewy.Text = "";
                btNoty.Text = "";
                btKilometrowka.Text = "";
                // The collapsed width equals the threshold used in btMinMax_Click and on closing.
                // A collapsed panel is therefore never greater than that threshold, so the next
                // click expands it.
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                if (scaleFactor != 1)
                {
                    PanelDF.Width = (int)(54 * scaleFactor);
                }
                else
                {
                    PanelDF.Width = 54;
                }
                lblKurs.Visible = false;
                gridKurs.Visible = false;
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDokumenty.Text = "Sprzedaż";
                btZakupy.Text = "Zakupy";
                btKSeF.Text = "KSeF";
                btTowary.Text = "Towary";
                btKontrahenci.Text = "Kontrahenci";
                // The caption reads "Finanse" only when PROPLUS is positive and WlaczFinanse is
                // on; otherwise it reads "Kasa".
                if (mDanePodstawowe.PROPLUS > 0 && mDanePodstawowe.WlaczFinanse)
                {
                    btKasa.Text = "Finanse";
                }
                else
                {
                    btKasa.Text = "Kasa";
                }
                btNoty.Text = "Noty";
                btPrzelewy.Text = "Przelewy";
                btKilometrowka.Text = "Kilometrówka";
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                if (scaleFactor != 1)
                {
                    PanelDF.Width = (int)(126 * scaleFactor);
                }
                else
                {
                    PanelDF.Width = 126;
                }
                // Called after btDokumenty.Text is restored, because WlaczWidocznoscKursow shows
                // the rates only while that caption is non-empty.
                WlaczWidocznoscKursow();
                // The icon shows the action the button will perform next: "icon_min" while
                // expanded, "icon_max" while collapsed.
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Places the rates grid 16 scaled pixels below its label; for example, at scale 1.25 a
        /// label at Top 300 puts the grid at 320. It shows the label and grid only when the label
        /// holds more than the bare "Z dnia: " prefix and the panel is expanded, which is signalled
        /// by a non-empty btDokumenty caption. It never hides them; MinMax does that when
        /// collapsing.
        /// </summary>
        private void WlaczWidocznoscKursow()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            gridKurs.Top = lblKurs.Top + (int)(16 * scaleFactor);
            if (lblKurs.Text != "Z dnia: " && btDokumenty.Text != "")
            {
                lblKurs.Visible = true;
                gridKurs.Visible = true;
            }
        }
        #endregion
        #region Zdarzenia przyciski        
        /// <summary>
        /// Toggles the panel. A width above the scaled collapsed width means expanded, so the panel
        /// collapses; otherwise it expands.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int szerokoscMax = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokoscMax = (int)(54 * scaleFactor);
            }
            if (PanelDF.Width > szerokoscMax)
            {
                MinMax(1);
            }
            else
            {
                MinMax();
            }
        }        

        /// <summary>
        /// While the button is held down, shows the "2" icon variant for the current state, using
        /// the same width test as btMinMax_Click. MouseUp puts the normal icon back.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int szerokoscMax = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokoscMax = (int)(54 * scaleFactor);
            }
            if (PanelDF.Width > szerokoscMax)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        /// <summary>
        /// Restores the icon that MinMax would set for the current width.
        /// </summary>
        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int szerokoscMax = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                szerokoscMax = (int)(54 * scaleFactor);
            }
            if (PanelDF.Width > szerokoscMax)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }
        #endregion        

        /// <summary>
        /// Opens the SQL parameters WPF window modally, owned by the main window so it stays above
        /// it.
        /// </summary>
        private void mnuZdalnySql_Click(object sender, EventArgs e)
        {
            var postgreSQLWindow = new Operacje.fParamertySqlWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(postgreSQLWindow);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(postgreSQLWindow);
            postgreSQLWindow.ShowDialog();
        }

        /// <summary>
        /// If the save dialog is cancelled, the path stays empty and nothing is exported.
        /// </summary>
        private void mnuEksportTowary_Click(object sender, EventArgs e)
        {
            string sciezka = "";
            if (saveFileDialogImportEksport.ShowDialog() == DialogResult.OK)
            {
                sciezka = saveFileDialogImportEksport.FileName.ToString();                
            }
            if (!string.IsNullOrEmpty(sciezka))
            {
                Towary.cGoogsIE mImpEksp = new Towary.cGoogsIE();
                mImpEksp.Export(sciezka);
            }
        }

        /// <summary>
        /// Same flow as the goods export, using the same save dialog but with the contractor
        /// exporter.
        /// </summary>
        private void mnuEksportKontrahenci_Click(object sender, EventArgs e)
        {
            string sciezka = "";
            if (saveFileDialogImportEksport.ShowDialog() == DialogResult.OK)
            {
                sciezka = saveFileDialogImportEksport.FileName.ToString();                
            }
            if (!string.IsNullOrEmpty(sciezka))
            {
                Kontrahenci.cKontrahentEksport mImpEksp = new Kontrahenci.cKontrahentEksport();
                mImpEksp.Export(sciezka);
            }
        }        

        /// <summary>
        /// Builds an address from StronaWWW: the pricing page when MF is 2, otherwise the remote
        /// help page. The outer catch swallows anything the inner handlers let through, including a
        /// failure while showing the fallback message.
        /// </summary>
        private void menuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                if (mDanePodstawowe.MF == 2)
                {


                    string url = "https://www." + mDanePodstawowe.StronaWWW + "/cennik,240.html";

                    // UseShellExecute = true passes the URL to the shell, which opens it in the
                    // default browser; without it, Process.Start would try to run the URL as an
                    // executable.
                    try
                    {
                        // Uruchomienie procesu przeglądarki
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true,
                            Verb = "open"
                        });
                    }
                    catch (Exception)
                    {
                        // If the browser can't be launched, the user gets a message showing the
                        // link in a copyable form.
                        cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                    }
                }
                else
                {

                    string url = "https://www." + mDanePodstawowe.StronaWWW + "/pomoc-zdalna";

                    try
                    {
                        // Uruchomienie procesu przeglądarki
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true,
                            Verb = "open"
                        });
                    }
                    catch (Exception)
                    {
                        cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Reuses the inventory list form held in mListaInwentaryzacyjne. A disposed instance is
        /// replaced by a new MDI child, and a live one is shown and focused. If the field is null,
        /// reading IsDisposed throws and the catch builds a fresh form.
        /// </summary>
        private void mnuInwentaryzacja_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaInwentaryzacyjne.IsDisposed)
                {
                    //zwealniam obiekt i wywoluje go ponownie
                    mListaInwentaryzacyjne.Dispose();
                    mListaInwentaryzacyjne = null;
                    mListaInwentaryzacyjne = new Towary.fListaInwentaryzacyjne();
                    mListaInwentaryzacyjne.MdiParent = this;
                    mListaInwentaryzacyjne.Show();
                }
                mListaInwentaryzacyjne.Show();
                mListaInwentaryzacyjne.Focus();
            }
            catch
            {
                mListaInwentaryzacyjne = new Towary.fListaInwentaryzacyjne();
                mListaInwentaryzacyjne.MdiParent = this;
                mListaInwentaryzacyjne.Show();
            }
        }
        
        /// <summary>
        /// Same reuse pattern as the inventory list, applied to the settings form in mParametrynew.
        /// </summary>
        private void mnuParametryNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (mParametrynew.IsDisposed)
                {
                    //zwealniam obiekt i wywoluje go ponownie
                    mParametrynew.Dispose();
                    mParametrynew = null;
                    mParametrynew = new Operacje.fUstawienia();
                    mParametrynew.MdiParent = this;
                    mParametrynew.Show();
                }
                mParametrynew.Show();
                mParametrynew.Focus();
            }
            catch
            {
                mParametrynew = new Operacje.fUstawienia();
                mParametrynew.MdiParent = this;
                mParametrynew.Show();
            }
        }

        /// <summary>
        /// Opens a new document form on every click, for the type whose code is "OFE". cTypDok
        /// resolves that code to an id, which is passed as Typ. Wywolanie is 2 here, 3 for WZ and 0
        /// for FVWOSS. Odpal is called after Show and Focus.
        /// </summary>
        private void mnuOferta_Click(object sender, EventArgs e)
        {
            cTypDok mTD = new cTypDok("OFE");
            int mTypDok = mTD.id;
            Sprzedaz.fDokument mSpDok = new Sprzedaz.fDokument();
            mSpDok.Wywolanie = 2;
            mSpDok.MdiParent = this;
            mSpDok.Typ = mTypDok;
            mSpDok.Show();
            mSpDok.Focus();
            mSpDok.Odpal();
        }

        /// <summary>
        /// Same reuse pattern as the inventory list, applied to the offer list in mListaOfert.
        /// </summary>
        private void menuItem12_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaOfert.IsDisposed)
                {
                    //zwealniam obiekt i wywoluje go ponownie
                    mListaOfert.Dispose();
                    mListaOfert = null;
                    mListaOfert = new Oferty.fListaOfert();                   
                    mListaOfert.MdiParent = this;
                    mListaOfert.Show();
                }
                mListaOfert.Show();
                mListaOfert.Focus();
            }
            catch
            {
                mListaOfert = new Oferty.fListaOfert();
                mListaOfert.MdiParent = this;
                mListaOfert.Show();
            }
        }                

        /// <summary>
        /// Same as mnuOferta_Click, but with type code "WZ" and Wywolanie 3.
        /// </summary>
        private void mnuNowaWZ_Click(object sender, EventArgs e)
        {
            cTypDok mTD = new cTypDok("WZ");
            int mTypDok = mTD.id;
            Sprzedaz.fDokument mSpDok = new Sprzedaz.fDokument();
            mSpDok.Wywolanie = 3;
            mSpDok.MdiParent = this;
            mSpDok.Typ = mTypDok;
            mSpDok.Show();
            mSpDok.Focus();
            mSpDok.Odpal();
        }

        /// <summary>
        /// Same reuse pattern as the inventory list, applied to the WZ list in mListaWZ.
        /// </summary>
        private void mnuListaWZ_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaWZ.IsDisposed)
                {
                    //zwealniam obiekt i wywoluje go ponownie
                    mListaWZ.Dispose();
                    mListaWZ = null;
                    mListaWZ = new Wz.fListaWZ();
                    mListaWZ.MdiParent = this;
                    mListaWZ.Show();
                }
                mListaWZ.Show();
                mListaWZ.Focus();
            }
            catch
            {
                mListaWZ = new Wz.fListaWZ();
                mListaWZ.MdiParent = this;
                mListaWZ.Show();
            }
        }

        /// <summary>
        /// Import dialogs are modal, so the main window is blocked until they close.
        /// </summary>
        private void mnuImportKontrahenci_Click(object sender, EventArgs e)
        {
            Kontrahenci.fImportKontrahenci mImport = new Kontrahenci.fImportKontrahenci();
            mImport.ShowDialog();
        }

        private void mnuImportTowary_Click(object sender, EventArgs e)
        {
            Towary.fImportTowary mImport = new Towary.fImportTowary();
            mImport.ShowDialog();
        }

        private void mnuZaliczka_Click(object sender, EventArgs e)
        {
            // Opens the help page at the StronaWWW address, with the same copyable-link fallback
            // if launching fails.
            string url = "https://www." + mDanePodstawowe.StronaWWW + "/pomoc/Wystawianiefakturyzaliczkowej.html";

            try
            {
                // Uruchomienie procesu przeglądarki
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }
        }

        /// <summary>
        /// The JPK, EPP and Format 3 windows open modeless (Show) with the main window as owner.
        /// EnableModelessKeyboardInterop is what gives a modeless WPF window keyboard input when it
        /// is shown from Windows Forms. Each click creates another instance.
        /// </summary>
        private void mnuJPK_VAT_Click(object sender, EventArgs e)
        {
            var jpk_vat = new Operacje.JPK.fwJPK_VAT_WPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(jpk_vat);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(jpk_vat);
            jpk_vat.Show();            
        }

        /// <summary>
        /// Same modeless WPF pattern as mnuJPK_VAT_Click.
        /// </summary>
        private void mnuEpp_Click(object sender, EventArgs e)
        {
            var epp = new Operacje.fwEppWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(epp);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(epp);
            epp.Show();   
        }

        /// <summary>
        /// Same modeless WPF pattern as mnuJPK_VAT_Click.
        /// </summary>
        private void mnuFormat3_Click(object sender, EventArgs e)
        {
            var format3 = new Operacje.Format30.fwFormat3WPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(format3);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(format3);
            format3.Show();  
        }

        /// <summary>
        /// Same reuse pattern as the inventory list, applied to the CMR list in mListaCMR.
        /// </summary>
        private void mnuListaCMR_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaCMR.IsDisposed)
                {
                    //zwealniam obiekt i wywoluje go ponownie
                    mListaCMR.Dispose();
                    mListaCMR = null;
                    mListaCMR = new CMR.fListaCMR();
                    mListaCMR.MdiParent = this;
                    mListaCMR.Show();
                }
                mListaCMR.Show();
                mListaCMR.Focus();
            }
            catch
            {
                mListaCMR = new CMR.fListaCMR();
                mListaCMR.MdiParent = this;
                mListaCMR.Show();
            }
        }

        /// <summary>
        /// If creating or starting the CMR form throws, the same steps run once more; a second
        /// exception is not caught. The parent is the static _MDI reference rather than this.
        /// </summary>
        private void mnuNowaCMR_Click(object sender, EventArgs e)
        {
            try
            {
                CMR.fCMR cmr = new CMR.fCMR();
                cmr.MdiParent = mDanePodstawowe._MDI;
                cmr.Show();
                cmr.Focus();
                cmr.Odpal();
            }
            catch
            {
                CMR.fCMR cmr = new CMR.fCMR();
                cmr.MdiParent = mDanePodstawowe._MDI;
                cmr.Show();
                cmr.Focus();
                cmr.Odpal();
            }
        }

        /// <summary>
        /// Module activation opens modally (ShowDialog), unlike the JPK windows.
        /// </summary>
        private void mnuAktywujModuly_Click(object sender, EventArgs e)
        {
            var moduly = new Oprogramie.fDodajModulWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(moduly);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(moduly);
            moduly.ShowDialog();
        }       

        private void MenuItem2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same modeless WPF pattern as mnuJPK_VAT_Click.
        /// </summary>
        private void mnuJpkFA3_Click(object sender, EventArgs e)
        {
            Operacje.JPK.fwJPK_FA_3_WPF jpk = new Operacje.JPK.fwJPK_FA_3_WPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(jpk);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(jpk);
            jpk.Show();
        }        

        /// <summary>
        /// Same modeless WPF pattern as mnuJPK_VAT_Click.
        /// </summary>
        private void mnuJpkFa2_Click(object sender, EventArgs e)
        {
            Operacje.JPK.fwJPK_FA_WPF fa = new Operacje.JPK.fwJPK_FA_WPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(fa);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(fa);
            fa.Show();
        }

        /// <summary>
        /// Same modeless WPF pattern as mnuJPK_VAT_Click.
        /// </summary>
        private void mnuJpk_V7M_Click(object sender, EventArgs e)
        {
            Operacje.JPK.fwJPK_V7M_WPF jpk = new Operacje.JPK.fwJPK_V7M_WPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(jpk);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(jpk);
            jpk.Show();
        }

        /// <summary>
        /// Despite the handler's name, this opens the V7K window.
        /// </summary>
        private void mnuJpkv7m_Click(object sender, EventArgs e)
        {
            Operacje.JPK.fwJPK_V7K_WPF v7k = new Operacje.JPK.fwJPK_V7K_WPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(v7k);
            helper.Owner = this.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(v7k);
            v7k.Show();
        }

        /// <summary>
        /// Printer and fiscal printer settings open as modal Windows Forms dialogs.
        /// </summary>
        private void mnuUstawieniaDrukarki_Click(object sender, EventArgs e)
        {
            fUstawieniaDrukarki us = new fUstawieniaDrukarki();
            us.ShowDialog();
        }

        private void mnuDrukarkaFiskalna_Click(object sender, EventArgs e)
        {
            fUstawieniaDrukarkaFiskalna f = new fUstawieniaDrukarkaFiskalna();
            f.ShowDialog();
        }            

        /// <summary>
        /// Same as mnuOferta_Click, but with type code "FVWOSS" and Wywolanie 0.
        /// </summary>
        private void mnuFaktwwalucieOSS_Click(object sender, EventArgs e)
        {
            cTypDok mTD = new cTypDok("FVWOSS");
            int mTypDok = mTD.id;
            Sprzedaz.fDokument mSpDok = new Sprzedaz.fDokument();
            mSpDok.Wywolanie = 0;
            mSpDok.MdiParent = this;
            mSpDok.Typ = mTypDok;
            mSpDok.Show();
            mSpDok.Focus();
            mSpDok.Odpal();
        }

        /// <summary>
        /// Keeps lblWersja and btKupChmure visible on the empty MDI background, and moves them
        /// behind any child window once one is active.
        /// </summary>
        private void MDIGlowna_MdiChildActivate(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                this.lblWersja.SendToBack();
                this.btKupChmure.SendToBack();
            }
            else
            {
                this.lblWersja.BringToFront();
                this.btKupChmure.BringToFront();
            }
        }

        /// <summary>
        /// Same reuse pattern as the inventory list, applied to the export confirmation list in
        /// mListaPotwierdzenWywozu.
        /// </summary>
        private void mnuListaPotwierdzenWywozu_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaPotwierdzenWywozu.IsDisposed)
                {
                    //zwealniam obiekt i wywoluje go ponownie
                    mListaPotwierdzenWywozu.Dispose();
                    mListaPotwierdzenWywozu = null;
                    mListaPotwierdzenWywozu = new CMR.fListaPotwiedzenWywozu();
                    mListaPotwierdzenWywozu.MdiParent = this;
                    mListaPotwierdzenWywozu.Show();
                }
                mListaPotwierdzenWywozu.Show();
                mListaPotwierdzenWywozu.Focus();
            }
            catch
            {
                mListaPotwierdzenWywozu = new CMR.fListaPotwiedzenWywozu();
                mListaPotwierdzenWywozu.MdiParent = this;
                mListaPotwierdzenWywozu.Show();
            }
        }

        /// <summary>
        /// Same single-retry pattern as mnuNowaCMR_Click, applied to a new export confirmation
        /// form.
        /// </summary>
        private void mnuNowePotwierdzenieWywozu_Click(object sender, EventArgs e)
        {
            try
            {
                CMR.fPotwierdzenieWywozu form = new CMR.fPotwierdzenieWywozu();
                form.MdiParent = mDanePodstawowe._MDI;
                form.Show();
                form.Focus();
                form.Odpal();
            }
            catch
            {
                CMR.fPotwierdzenieWywozu form = new CMR.fPotwierdzenieWywozu();
                form.MdiParent = mDanePodstawowe._MDI;
                form.Show();
                form.Focus();
                form.Odpal();
            }
        }

        /// <summary>
        /// Opens a fixed external address, with the same copyable-link fallback as the other link
        /// handlers.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            string url = "https://notes-app.example";

            try
            {
                // Uruchomienie procesu przeglądarki
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception)
            {
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }
        }

        /// <summary>
        /// Picks the page by MF: 0 and 1 each have their own address, and any other value makes the
        /// click do nothing.
        /// </summary>
        private void mnuPolecamyWZ_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.MF == 0)
            {
                string url = "https://www.vendor-one.example/modul-wz";

                try
                {
                    // Uruchomienie procesu przeglądarki
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "https://www.vendor-one.example/modul-wz",
                        UseShellExecute = true,
                        Verb = "open"
                    });
                }
                catch (Exception)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
            else if (mDanePodstawowe.MF == 1)
            {
                string url = "https://www.vendor-two.example/modul-wz,349.html";

                try
                {
                    // Uruchomienie procesu przeglądarki
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true,
                        Verb = "open"
                    });
                }
                catch (Exception)
                {

                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
        }

        /// <summary>
        /// Same MF-based choice as mnuPolecamyWZ_Click, pointing to the CMR module pages.
        /// </summary>
        private void mnuPolecamyCMR_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.MF == 0)
            {
                string url = "https://www.vendor-one.example/modul-cmr";

                try
                {
                    // Uruchomienie procesu przeglądarki
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true,
                        Verb = "open"
                    });
                }
                catch (Exception)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
            else if (mDanePodstawowe.MF == 1)
            {
                string url = "https://www.vendor-two.example/modul-cmr,350.html";

                try
                {
                    // Uruchomienie procesu przeglądarki
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "https://www.vendor-two.example/modul-cmr,350.html",
                        UseShellExecute = true,
                        Verb = "open"
                    });
                }
                catch (Exception)
                {

                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
        }

        /// <summary>
        /// Same MF-based choice as mnuPolecamyWZ_Click, pointing to the online database pages.
        /// </summary>
        private void mnuPolecamyChmura_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.MF == 0)
            {
                string url = "https://www.vendor-one.example/baza-danych-do-pracy-online,286.html";

                try
                {
                    // Uruchomienie procesu przeglądarki
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true,
                        Verb = "open"
                    });
                }
                catch (Exception)
                {

                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
            else if (mDanePodstawowe.MF == 1)
            {
                string url = "https://www.vendor-two.example/chmura-do-pracy-online,320.html";

                try
                {
                    // Uruchomienie procesu przeglądarki
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true,
                        Verb = "open"
                    });
                }
                catch (Exception)
                {

                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
        }

        /// <summary>
        /// Items added to this strip with empty text are hidden immediately, so entries without a
        /// caption don't appear.
        /// </summary>
        private void mnuIconsChildMDI_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (e.Item.Text == "")
            {
                e.Item.Visible = false;
            }
        }        

        private void mnuListaFakturZakupowychKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturZakupowychKSeF();
        }

        /// <summary>
        /// Wraps a new WPF list in a Class.WpfChildForm MDI child with its title and the key
        /// "LDKSeF". No instance is stored, so each call opens another child window.
        /// </summary>
        private void PokazListaFakturZakupowychKSeF()
        {
            var tab = new Class.WpfChildForm(new KSeFListy.fListaFakturZakupowychKSeFWPF(), "Lista faktur zakupowych w KSeF", "LDKSeF");
            tab.MdiParent = this;
            tab.Show();
        }

        private void mnuListaFakturPodmiotuInnegoKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturPodmiotuInnegoKSeF();
        }

        /// <summary>
        /// Same as the purchase list, but for the other-entity invoice list with key "LPIKSeF".
        /// </summary>
        private void PokazListaFakturPodmiotuInnegoKSeF()
        {
            var tab = new Class.WpfChildForm(new KSeFListy.fListaFakturPodmiotuInnegoKSeFWPF(), "Lista faktur podmiotu innego w KSeF", "LPIKSeF");
            tab.MdiParent = this;
            tab.Show();
        }

        private void mnuListaFakturSprzedazowychKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturSprzedazowychKSeF();
        }

        /// <summary>
        /// Same as the purchase list, but for the sales invoice list with key "LFSKSeF".
        /// </summary>
        private void PokazListaFakturSprzedazowychKSeF()
        {
            var tab = new Class.WpfChildForm(new KSeFListy.fListaFakturSprzedazowychKSeFWPF(), "Lista faktur sprzedażowych w KSeF", "LFSKSeF");
            tab.MdiParent = this;
            tab.Show();
        }
    }
}
