/*
 * Handles sign-in at start-up, then fits the main window's menus and background to the session.
 * PokazOknoLogowania reads the stored company and user from mDanePodstawowe.oSettings and decides
 * whether a login dialog is needed. It ends the process when nobody signs in, records the login in
 * network or MySQL mode, and always finishes with mDanePodstawowe.start() when it returns. The
 * other methods keep no state of their own. They read flags held in mDanePodstawowe (VAT
 * exemption, OSS, licence levels, permission bit masks) and show, hide, enable or disable menu
 * items and buttons from them.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using ZaldeVel.Operacje;
using ZaldeVel;
using System.Windows.Controls;
using System.CodeDom;
using System.Management;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using static System.Net.Mime.MediaTypeNames;
using System.Drawing.Imaging;
namespace ZaldeVel
{
	internal partial class MDIGlowna : Form
	{
        /// <summary>
        /// Decides who the signed-in user is before start() runs. The outcome of the dialog is read
        /// only from mDanePodstawowe.idUzytkownik. If it is below 1 after the dialog closes, the
        /// method does not return: the process exits with code 1.
        /// </summary>
        private void PokazOknoLogowania()
        {
            bool jestHaslo = false;
            int firma = 0;
            try
            {
                // Any failure reading or parsing the stored company id falls back to company 1.
                // This includes a missing key, a null value or non-numeric text.
                firma = Convert.ToInt32(mDanePodstawowe.oSettings.Items["Firma"].ToString());
            }
            catch
            {
                firma = 1;
            }
            // Only MySQL mode asks whether a password is set. In other modes jestHaslo stays
            // false, so the LAN and PRO checks decide alone.
            if (mDanePodstawowe.MySql == 1)
            {
                cUzytkownik uzyt = new cUzytkownik();
                jestHaslo = uzyt.czyJestHaslo();
            }
            string uzytkownik = "";
            try
            {
                // The last stored user name pre-fills the dialog. If the key cannot be read, the
                // name stays empty and the error is ignored.
                uzytkownik = mDanePodstawowe.oSettings.Items["Uzytkownik"].ToString();
            }
            catch
            {

            }
            fLoginWPF log = null;
            // Network mode or an existing password forces the dialog. The splash window is closed
            // first so it does not stay over the modal login.
            if (mDanePodstawowe.LAN > 0 || jestHaslo)
            {
                flashWindow.Close();
                log = new fLoginWPF(uzytkownik,firma);
                // Setting the WPF window's owner to this form's native handle keeps the dialog
                // tied to the main window. EnableModelessKeyboardInterop lets keyboard input reach
                // a WPF window opened from a WinForms application.
                new System.Windows.Interop.WindowInteropHelper(log).Owner = this.Handle;
                ElementHost.EnableModelessKeyboardInterop(log);
                log.ShowDialog();
                if (mDanePodstawowe.idUzytkownik < 1)
                {
                    Environment.Exit(1);
                }
                else
                {
                    // Only an administrator gets the remote SQL menu. Every other signed-in user
                    // has it disabled.
                    if (mDanePodstawowe.p_ADMIN == 1)
                    {
                        mnuZdalnySql.Enabled = true;
                    }
                    else
                    {
                        mnuZdalnySql.Enabled = false;
                    }
                    // Stores the signed-in name so the next start pre-fills it. SaveWriter writes
                    // the change out right away.
                    mDanePodstawowe.oSettings.Items["Uzytkownik"] = mDanePodstawowe.nUzytkownik;
                    mDanePodstawowe.oSettings.SaveWriter();
                }
            }
            else
            {
                // This branch is reached only when jestHaslo is false, so in practice only PRO
                // above 0 leads here. With PRO at 0, no user is chosen in this method and
                // idUzytkownik keeps whatever value it already had.
                if (mDanePodstawowe.PRO > 0 || jestHaslo)
                {
                    cUzytkownik uz = new cUzytkownik();
                    try
                    {
                        // Looks up the account named "admin" and shows the login dialog only if
                        // that account has a password. On this path the splash window is not
                        // closed.
                        uz.nazwa = "admin";
                        uz.CzyJest();
                        if (uz.czyJestHaslo())
                        {
                            log = new fLoginWPF(uzytkownik,firma);
                            new System.Windows.Interop.WindowInteropHelper(log).Owner = this.Handle;
                            ElementHost.EnableModelessKeyboardInterop(log);
                            log.ShowDialog();
                            if (mDanePodstawowe.idUzytkownik < 1)
                            {
                                Environment.Exit(1);
                            }
                            else
                            {
                                if (mDanePodstawowe.p_ADMIN == 1)
                                {
                                    mnuZdalnySql.Enabled = true;
                                }
                                else
                                {
                                    mnuZdalnySql.Enabled = false;
                                }
                                mDanePodstawowe.oSettings.Items["Uzytkownik"] = mDanePodstawowe.nUzytkownik;
                                mDanePodstawowe.oSettings.SaveWriter();
                            }
                        }
                        else
                        {
                            // With no password set, no dialog appears. The first user record is
                            // taken as the signed-in user, and its KSeF access data is loaded into
                            // mDanePodstawowe.dostepKsef.
                            uz.PierszeID();
                            mDanePodstawowe.idUzytkownik = uz.id;
                            mDanePodstawowe.dostepKsef = uz.PobierzDaneDostepoweDoKsef();
                        }
                    }
                    catch
                    {

                    }
                }
            }
            // In LAN or MySQL mode the login is recorded and its id is kept in idLogowania before
            // the logout check starts. The company chosen in the dialog is saved only when a
            // dialog was shown. Otherwise log is null and the company from settings stays in
            // effect.
            if (mDanePodstawowe.LAN > 0 || mDanePodstawowe.MySql == 1)
            {
                idLogowania = cUzytkownik.ZapiszLogowanie(mDanePodstawowe.idUzytkownik);
                StartSprawdzanieWylogowania();
                if (log != null)
                {
                    mDanePodstawowe.IDFirmy = log.idFirmy;
                    mDanePodstawowe.oSettings.Items["Firma"] = mDanePodstawowe.IDFirmy;
                    mDanePodstawowe.oSettings.SaveWriter();
                }
            }

            // Reached on every path that did not exit, including a single-user start where no
            // dialog appeared.
            mDanePodstawowe.start(); 
        }

        /// <summary>
        /// With VAT exemption on, hides the VAT document types and moves the receipt and order
        /// entries within the sales menu.
        /// </summary>
        private void PokazywanieMenuZwolnienieZVat()
        {
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                mnuFaktura.Visible = false;
                mnuProforma.Visible = false;
                mnuZaliczka.Visible = false;
                mnuMarza.Visible = false;
                mnuFaktwwalucie.Visible = false;
                mnuProformawWalucie.Visible = false;
                menuRachunekUproszczony.Visible = false;
                mnuWDT.Visible = false;
                mnuStawkiVat.Visible = false;
                MenuItem34.Visible = false;
                // Each item is removed before it is inserted, so it is not listed twice, and the
                // insert index counts positions after the removal. Insert throws
                // ArgumentOutOfRangeException if fewer than 12 items remain. Afterwards
                // menuParagon sits at position 12 and mnuZamowienie right after it at 13.
                mnuSprzedaz.DropDownItems.Remove(menuParagon);
                mnuSprzedaz.DropDownItems.Insert(12, menuParagon);
                mnuSprzedaz.DropDownItems.Remove(mnuZamowienie);
                mnuSprzedaz.DropDownItems.Insert(13, mnuZamowienie);
            }
        }

        private void PokazywanieMenuOss()
        {
            // Odswiez is called before the test, so the flags checked below are read after
            // whatever it refreshes.
            mDanePodstawowe.mParametry.Odswiez();
            // All three conditions must hold. VAT exemption hides the OSS currency invoice even
            // when OSS documents are on and PROPLUS is licensed.
            if (mDanePodstawowe.dokumentyOSS && mDanePodstawowe.PROPLUS > 0 && !mDanePodstawowe.ZwolnienieZVAT)
            {
                this.mnuFaktwwalucieOSS.Visible = true;
            }
            else
            {
                this.mnuFaktwwalucieOSS.Visible = false;
            }
        }

        private void UstawienieTapety()
        {
            // The background changes only for installs without PRO, or for MF 2 while Trial is 1.
            if (mDanePodstawowe.PRO == 0 || (mDanePodstawowe.MF == 2 && mDanePodstawowe.Trial == 1))
            {
                // dataPoda is three days before today. If today is day 10 of a month, dataPoda is
                // day 7. A first document from day 5 triggers the background change, and one from
                // day 8 does not.
                DateTime dataPoda = DateTime.Now.Date.AddDays(-3);
                DateTime dataPierwsz = new DateTime();
                cDok doki = new cDok();
                dataPierwsz = doki.PierwszaDataWystawienia();
                DateTime dataPoczatku = new DateTime(1899, 12, 30);
                // When PierwszaDataWystawienia returns this exact date, it is replaced by today.
                // Today is never earlier than dataPoda, so the background stays unchanged in that
                // case.
                if (dataPierwsz == dataPoczatku)
                {
                    dataPierwsz = DateTime.Now.Date;
                }
                if (dataPierwsz < dataPoda)
                {
                    System.Drawing.Image image = null;
                    try
                    {
                        string path = null;
                        path = Environment.GetEnvironmentVariable("TEMP");
                        // A pending .jpg2 file replaces the .jpg file: the old .jpg is deleted,
                        // the .jpg2 is copied over it, and then the .jpg2 is removed. With MF 2
                        // the names are elvetor22.jpg2 and elvetor22.jpg. File.Delete does not
                        // throw when the .jpg does not exist yet.
                        if (System.IO.File.Exists(path + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg2"))
                        {
                            System.IO.File.Delete(path + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg");
                            System.IO.File.Copy(path + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg2", path + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg");
                            System.IO.File.Delete(path + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg2");

                        }
                        // Image.FromFile throws when the file is missing or is not a valid image,
                        // and the catch below then uses the embedded elvetor2 resource. While the
                        // image is in use as the background, the file stays locked by the process.
                        image = System.Drawing.Image.FromFile(path + @"\megakomp2" + mDanePodstawowe.MF.ToString() + ".jpg");
                        if (image != null)
                        {
                            this.BackgroundImage = image;
                        }
                        else
                        {
                            this.BackgroundImage = global::ZaldeVel.Properties.Resources.elvetor2;
                        }
                    }
                    catch
                    {
                        this.BackgroundImage = global::ZaldeVel.Properties.Resources.elvetor2;
                    }
                }

            }
        }

        /// <summary>
        /// Restrictions apply only to non-admin users in LAN mode. In every other case this method
        /// changes nothing, and the designer's settings stay in place.
        /// </summary>
        private void PokazywanieMenuWgUprawnien()
        {
            // First disables everything, then re-enables items bit by bit. The order matters: an
            // enable below wins only because it comes after the blanket disable.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                this.btDokumenty.Enabled = false;
                this.mnuSprzedaz.Enabled = false;
                this.mnuFaktura.Enabled = false;
                this.mnuProforma.Enabled = false;
                this.mnuZamowienie.Enabled = false;
                this.mnuZaliczka.Enabled = false;
                this.menuParagon.Enabled = false;
                this.mnuMarza.Enabled = false;
                this.mnuFaktwwalucie.Enabled = false;
                this.mnuProformawWalucie.Enabled = false;
                this.mnuWDT.Enabled = false;
                this.menuRachunekUproszczony.Enabled = false;
                this.menuRachunek.Enabled = false;
                this.mnuRachunekWWalucie.Enabled = false;
                this.mnuProformaRachunek.Enabled = false;
                this.btZakupy.Enabled = false;
                this.mnuListaZakupow.Enabled = false;
                this.mnuNowyZakup.Enabled = false;
                this.mnuInwentaryzacja.Enabled = false;
                this.mnuNowyZakup.Enabled = false;
                this.mnuNowyZakup.Enabled = false;
                this.btKontrahenci.Enabled = false;
                this.mnuKonrtahenci.Enabled = false;
                this.mnuKontrahent.Enabled = false;
                this.btTowary.Enabled = false;
                this.mnuTowary.Enabled = false;
                this.mnuTowar.Enabled = false;
                this.btKasa.Enabled = false;
                this.mnuListaFinanse.Enabled = false;
                this.mnuListaKP.Enabled = false;
                this.mnuOferta.Enabled = false;
                this.mnuListaOfert.Enabled = false;
                this.mnuNowaWZ.Enabled = false;
                this.mnuListaWZ.Enabled = false;
                this.mnuNowaCMR.Enabled = false;
                this.mnuNowePotwierdzenieWywozu.Enabled = false;
                this.mnuListaPotwierdzenWywozu.Enabled = false;
                this.mnuListaCMR.Enabled = false;
                this.btNoty.Enabled = false;
                this.mnuListaNot.Enabled = false;
                this.mnuListaHandlowcow.Enabled = false;
                this.btKilometrowka.Enabled = false;
                this.mnuKilometrowka.Enabled = false;
                this.btPrzelewy.Enabled = false;
                this.mnuPrzelewy.Enabled = false;
                this.mnuSlowniki.Enabled = false;
                this.menuZakup.Enabled = false;
                this.mnuDeaktywacja.Enabled = false;
                this.mnuAktualizacja.Enabled = false;
                this.mnuAktywacja.Enabled = false;
                this.mnuAktywujModuly.Enabled = false;
                this.mnuDane.Enabled = false;
                this.menuZakup.Enabled = false;
                this.mnuParametryNew.Enabled = false;
                this.mnuDrukarkaFiskalna.Enabled = false;
                this.mnuArchiwizacja.Enabled = false;
                this.mnuJPK.Enabled = false;
                this.mnuJPK_VAT.Enabled = false;
                this.mnuJPKV7.Enabled = false;
                this.mnuEpp.Enabled = false;
                this.mnuFormat3.Enabled = false;
                this.mnuListaFakturZakupowychKSeF.Enabled = false;
                this.conMenuListaFakturZakupowychKSeF.Enabled = false;
                this.mnuListaFakturPodmiotuInnegoKSeF.Enabled = false;
                this.conMenuListaFakturPodmiotuInnegoKSeF.Enabled = false;
                this.mnuListaFakturSprzedazowychKSeF.Enabled = false;
                this.conMenuListaFakturSprzedazowychKSeF.Enabled = false;
                // Each p_ value is a bit mask for one area. Bit 1 enables that area's button and
                // lists, and bit 2 mostly enables the entries for creating new documents or
                // records.
                if ((mDanePodstawowe.p_SPRZEDAZ & 1) == 1)
                {
                    this.btDokumenty.Enabled = true;
                    this.mnuSprzedaz.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                {
                    this.mnuFaktura.Enabled = true;
                    this.mnuProforma.Enabled = true;
                    this.mnuZamowienie.Enabled = true;
                    this.mnuZaliczka.Enabled = true;
                    this.menuParagon.Enabled = true;
                    this.mnuMarza.Enabled = true;
                    this.mnuFaktwwalucie.Enabled = true;
                    this.mnuProformawWalucie.Enabled = true;
                    this.mnuWDT.Enabled = true;
                    this.menuRachunekUproszczony.Enabled = true;
                    this.menuRachunek.Enabled = true;
                    this.mnuRachunekWWalucie.Enabled = true;
                    this.mnuProformaRachunek.Enabled = true;
                }
                if ((mDanePodstawowe.p_ZAKUPY & 1) == 1)
                {
                    this.btZakupy.Enabled = true;
                    // With p_ZAKUPY equal to 1, the purchase list is enabled but a new purchase is
                    // not. With 3, both are enabled.
                    this.mnuNowyZakup.Enabled = (mDanePodstawowe.p_ZAKUPY & 2) == 2;
                    this.mnuListaZakupow.Enabled = true;
                    this.mnuInwentaryzacja.Enabled = true;
                }
                // This check also enables a new purchase when p_ZAKUPY is 2, that is bit 2 without
                // bit 1. In that case btZakupy and the purchase list stay disabled.
                if ((mDanePodstawowe.p_ZAKUPY & 2) == 2)
                {
                    this.mnuNowyZakup.Enabled = true;
                }
                if ((mDanePodstawowe.p_KONTRAHENCI & 1) == 1)
                {
                    this.btKontrahenci.Enabled = true;
                    this.mnuKonrtahenci.Enabled = true;
                }
                if ((mDanePodstawowe.p_KONTRAHENCI & 2) == 2)
                {
                    this.mnuKontrahent.Enabled = true;
                }
                if ((mDanePodstawowe.p_TOWARY & 1) == 1)
                {
                    this.btTowary.Enabled = true;
                    this.mnuTowary.Enabled = true;
                }
                if ((mDanePodstawowe.p_TOWARY & 2) == 2)
                {
                    this.mnuTowar.Enabled = true;
                }
                // Bit 1 of p_FINANSE enables the cash button, the cash menu and both finance
                // lists. Nothing here depends on its bit 2.
                if ((mDanePodstawowe.p_FINANSE & 1) == 1)
                {
                    this.btKasa.Enabled = true;
                    this.mnuKasa.Enabled = true;
                    this.mnuListaFinanse.Enabled = true;
                    this.mnuListaKP.Enabled = true;
                }
                if ((mDanePodstawowe.p_OFERTY & 1) == 1)
                {
                    this.mnuOferty.Enabled = true;
                    this.mnuListaOfert.Enabled = true;
                }
                if ((mDanePodstawowe.p_OFERTY & 2) == 2)
                {
                    this.mnuOferta.Enabled = true;
                }
                if ((mDanePodstawowe.p_WZ & 1) == 1)
                {
                    this.mnuListaWZ.Enabled = true;
                }
                if ((mDanePodstawowe.p_WZ & 2) == 2)
                {
                    this.mnuNowaWZ.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & 1) == 1)
                {
                    this.mnuListaCMR.Enabled = true;
                    this.mnuListaPotwierdzenWywozu.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & 2) == 2)
                {
                    this.mnuNowaCMR.Enabled = true;
                    this.mnuNowePotwierdzenieWywozu.Enabled = true;
                }
                if ((mDanePodstawowe.p_NOTY & 1) == 1)
                {
                    this.btNoty.Enabled = true;
                    this.mnuListaNot.Enabled = true;
                }
                if ((mDanePodstawowe.p_HANDLOWCY & 1) == 1)
                {
                    this.mnuListaHandlowcow.Enabled = true;
                }
                if ((mDanePodstawowe.p_KLIMETROWKA & 1) == 1)
                {
                    this.btKilometrowka.Enabled = true;
                    this.mnuKilometrowka.Enabled = true;
                }
                if ((mDanePodstawowe.p_PRZELEWY & 1) == 1)
                {
                    this.btPrzelewy.Enabled = true;
                    this.mnuPrzelewy.Enabled = true;
                }
                if ((mDanePodstawowe.p_JPK & 1) == 1)
                {
                    this.mnuJPK.Enabled = true;
                    this.mnuJPK_VAT.Enabled = true;
                    this.mnuJPKV7.Enabled = true;
                    this.mnuEpp.Enabled = true;
                    this.mnuFormat3.Enabled = true;
                }
                // One bit in p_USTAWIENIA covers all configuration entries, including activation,
                // updates, archiving and the fiscal printer.
                if ((mDanePodstawowe.p_USTAWIENIA & 1) == 1)
                {
                    this.mnuSlowniki.Enabled = true;
                    this.menuZakup.Enabled = true;
                    this.mnuDeaktywacja.Enabled = true;
                    this.mnuAktualizacja.Enabled = true;
                    this.mnuAktywacja.Enabled = true;
                    this.mnuAktywujModuly.Enabled = true;
                    this.mnuDane.Enabled = true;
                    this.menuZakup.Enabled = true;
                    this.mnuParametryNew.Enabled = true;
                    this.mnuArchiwizacja.Enabled = true;
                    this.mnuDrukarkaFiskalna.Enabled = true;
                }
                // Each KSeF list needs both a bit in p_KSEF and CzyMaDostepDoKSeF returning true.
                // Bit 4 enables the purchase and other-entity lists in both the main menu and the
                // context menu. Bit 2 enables the sales list. A p_KSEF value of 6 with access
                // enables all six items.
                if ((mDanePodstawowe.p_KSEF & 4) == 4 && mDanePodstawowe.CzyMaDostepDoKSeF())
                {
                    this.mnuListaFakturZakupowychKSeF.Enabled = true;
                    this.conMenuListaFakturZakupowychKSeF.Enabled = true;
                    this.mnuListaFakturPodmiotuInnegoKSeF.Enabled = true;
                    this.conMenuListaFakturPodmiotuInnegoKSeF.Enabled = true;
                }
                if ((mDanePodstawowe.p_KSEF & 2) == 2 && mDanePodstawowe.CzyMaDostepDoKSeF())
                {
                    this.mnuListaFakturSprzedazowychKSeF.Enabled = true;
                    this.conMenuListaFakturSprzedazowychKSeF.Enabled = true;
                }


            }

        }

    }
}
