/*
 * Saves the document currently open in the form. ZapiszKlik validates the input and checks the
 * document limit; an existing document is then simply saved with Zapisz. A new document gets a
 * payment amount, either from the simple WPF dialog before the insert or from fRozlicz after it.
 * The amounts (Zaplacono, PoZaplacie, DoZaplaty) then feed the optional fiscal printout, after
 * which PodgladDokumentu shows or prints the document. Finally the calling list selected by
 * mWywolanie is refreshed and the form closes; btZapisz is re-enabled whenever the method reaches
 * its end or stops at the limit check.
 */
using System;
using System.Windows.Interop;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument
    {
        /// <summary>
        /// The WPF payment dialog of a new document. Kept apart from ZapiszKlik so that the save
        /// path without it (fRozlicz) does not need WPF (Mono has none).
        /// </summary>
        private void OknoZaplacono(ref decimal Zaplacono, ref decimal PoZaplacie, ref decimal DoZaplaty)
        {
            // okno do wpisywania kwoty zapłaty
            fZaplaconoWPF fs = new(this);

            // The amount due is the gross total with its currency suffix removed: " zł" for
            // domestic documents, or a space plus the cbWaluta text otherwise. For example,
            // "123,45 EUR" becomes "123,45".
            if (mCzyWalutowy == false)
            { fs.lDo.Text = txtBrutto.Text.Replace(" zł", ""); }
            else
            { fs.lDo.Text = txtBrutto.Text.Replace(" " + cbWaluta.Text, ""); }
            fs.lPo.Text = txtPozostalo.Text;

            // An amount the user already typed is kept. Otherwise, cash payment pre-fills the full
            // gross amount with 0 remaining, and any other method starts at 0. The form's own
            // field is set to "0" until the dialog returns.
            if (Convert.ToDecimal(txtZaplacono.Text) != 0)
            { fs.txtZaplacono.Text = txtZaplacono.Text; }
            else
            {
                // jeżeli gotówka to ustawia się za zapłacone
                if (cbPlatnosc.Text.ToLower() == "gotówka")
                {
                    if (mCzyWalutowy == false)
                    { fs.txtZaplacono.Text = txtBrutto.Text.Replace(" zł", ""); }
                    else
                    { fs.txtZaplacono.Text = txtBrutto.Text.Replace(" " + cbWaluta.Text, ""); }
                    txtZaplacono.Text = "0"; fs.lPo.Text = "0";
                }
                else
                    fs.txtZaplacono.Text = Convert.ToString(0);
            }

            // The WinForms window becomes the owner so that the modal WPF dialog stays above it.
            // Keyboard interop lets the WPF text boxes receive key input inside a WinForms
            // application.
            new WindowInteropHelper(fs).Owner = Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(fs);
            fs.ShowDialog();
            // The values are read back after the dialog closes. Convert.ToDecimal throws on empty
            // or non-numeric text, and the catch in ZapiszKlik reports that error.
            Zaplacono = Convert.ToDecimal(fs.txtZaplacono.Text);
            PoZaplacie = Convert.ToDecimal(fs.lPo.Text);
            DoZaplaty = Convert.ToDecimal(fs.lDo.Text);
            // An overpayment is shown on the form as fully paid. With 100 due and 120 entered,
            // txtZaplacono becomes "100" and txtPozostalo "0", while the ref Zaplacono still holds
            // 120.
            if (Zaplacono > DoZaplaty)
            {
                txtPozostalo.Text = "0";
                if (!string.IsNullOrEmpty(fs.lDo.Text))
                    txtZaplacono.Text = fs.lDo.Text;
            }
            else
            {
                txtPozostalo.Text = fs.lPo.Text;
                if(!string.IsNullOrEmpty(fs.txtZaplacono.Text))
                    txtZaplacono.Text = fs.txtZaplacono.Text;
            }
        }

        /// <summary>
        /// The WPF preview or printout after saving; kept apart from ZapiszKlik like OknoZaplacono.
        /// </summary>
        private void PodgladDokumentu()
        {
            // With PodgladD off, a preview window is chosen by Wywolanie: 3 uses the WZ view, 1
            // purchase, 2 offers, and anything else the general document view. With PodgladD on,
            // the general document is printed directly whatever Wywolanie is.
            if (mDanePodstawowe.PodgladD == false)
            {
                switch (Wywolanie)
                {
                    case 3:
                        {
                            ZaldeVel.Wz.wDokumentWzWPF nw = new ZaldeVel.Wz.wDokumentWzWPF(idDdok, "wz", false);
                            // When Podglad returns false the window is not opened.
                            if (nw.Podglad() == false) { break; }
                            ZaldeVel.Class.WpfChildForm wcf = new ZaldeVel.Class.WpfChildForm(nw, "Wydruk", "wz");
                            // The preview opens as an MDI child of the main window held in
                            // mDanePodstawowe.
                            wcf.MdiParent = mDanePodstawowe._MDI;
                            wcf.Show();
                            break;
                        }
                    case 1:
                        {
                            ZaldeVel.Zakupy.wDokumentZakupWPF nw = new ZaldeVel.Zakupy.wDokumentZakupWPF(idDdok, "zakupy", false);
                            if (nw.Podglad() == false) { break; }
                            ZaldeVel.Class.WpfChildForm wcf = new ZaldeVel.Class.WpfChildForm(nw, "Wydruk", "zakupy");
                            wcf.MdiParent = mDanePodstawowe._MDI;
                            wcf.Show();
                            break;
                        }
                    case 2:
                        {
                            ZaldeVel.Oferty.wDokumentOfertaWPF nw = new ZaldeVel.Oferty.wDokumentOfertaWPF(idDdok, "oferty", false);
                            if (nw.Podglad() == false) { break; }
                            ZaldeVel.Class.WpfChildForm wcf = new ZaldeVel.Class.WpfChildForm(nw, "Wydruk", "oferty");
                            wcf.MdiParent = mDanePodstawowe._MDI;
                            wcf.Show();
                            break;
                        }
                    default:
                        {
                            wDokumentWPF nw = new wDokumentWPF(idDdok, "dok", false);
                            if (nw.Podglad() == false) { break; }
                            ZaldeVel.Class.WpfChildForm wcf = new ZaldeVel.Class.WpfChildForm(nw, "Wydruk", "dok");
                            wcf.MdiParent = mDanePodstawowe._MDI;
                            wcf.Show();
                            break;
                        }
                }
            }
            else
            {
                wDokumentWPF nw = new wDokumentWPF(idDdok, "dok", false);
                nw.Drukuj();
            }
        }

        // Kolejność operacji przy zapisie dokumentu:
        // 1. Zapisz dokument w bazie danych
        // 2. Wydrukuj na drukarce fiskalnej (jeżeli jest to włączone w ustawieniach)
        // 3. Wyświetl podgląd/wydruk dokumentu
        protected virtual void ZapiszKlik()
        {
            // The amounts stay 0 when no payment window is shown, as for ZAM, OFE, OFW and WZ. The
            // fiscal checks below compare DoZaplaty with Zaplacono.
            decimal Zaplacono = 0;
            decimal PoZaplacie = 0;
            decimal DoZaplaty = 0;
            if (string.IsNullOrEmpty(txtZaplacono.Text))
                txtZaplacono.Text = "0";
            // obsługa oznacznia w JPK_VAT
            Oznaczenie_jpk_vat_zapis();

            try
            {
                string wynik = "";

                wynik = "";

                //jeżeli zakup
                if (typ_Dok.rodzaj == 1)
                {
                    // Purchase documents need both the receipt date and the supplier's document
                    // number.
                    if (string.IsNullOrEmpty(txtWplyw.Text) || string.IsNullOrEmpty(txtDokDostawcy.Text))
                        wynik = "Podaj date otrzymania dokumentu i/lub nr dokumentu dostawy.";
                }

                // obsługa walutowej
                if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
                {
                    // For currency documents the messages are appended with leading spaces, so
                    // every missing field is reported in one warning.
                    if (string.IsNullOrEmpty(cbWaluta.Text)) { wynik += " Wybierz nazwę waluty."; }
                    if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0") { wynik += " Podaj kurs waluty."; }
                    if (string.IsNullOrEmpty(txtZdnia.Text)) { wynik += " Podaj z dnia."; }
                }

                if (string.IsNullOrEmpty(wynik))
                {
                    // When idK is 0 nothing is saved and no message appears; only the button is
                    // re-enabled at the end.
                    if (idK != 0)
                    {
                        // An existing document that is not being created from another one is
                        // updated with Zapisz. Every other case goes through the new-document
                        // path.
                        if (ID != 0 && _czyNowyDokumentNaPodstawie != true)
                        {
                            // sprawdza czy nie przekroczono dopuszczalnej liczby dokumentów
                            DateTime data_wprow = Convert.ToDateTime(txtDataWy.Text);
                            // If the limit is exceeded the method returns at once. The form stays
                            // open and the save button is usable again.
                            if (mDanePodstawowe.CzyJestZaDuzoDokumentow(m_Id, data_wprow) == true)
                            { btZapisz.Enabled = true; return; }

                            Zapisz();
                        }
                        else
                        {

                            // sprawdza czy nie przekroczono dopuszczalnej liczby dokumentów
                            DateTime data_wprow = Convert.ToDateTime(txtDataWy.Text);
                            // New documents are checked against the limit with an id of 0.
                            if (mDanePodstawowe.CzyJestZaDuzoDokumentow(0, data_wprow) == true)
                            { btZapisz.Enabled = true; return; }

                            // The simple payment dialog is used unless full finance (PROPLUS 1,
                            // finance type, finance on) applies; that case uses fRozlicz after the
                            // insert.
                            // Orders, offers and WZ skip the dialog, so their amounts stay 0.
                            if ((mDanePodstawowe.PROPLUS != 1 || typ_Dok.finanse != 1 || mDanePodstawowe.WlaczFinanse == false) && typ_Dok.Skrot != "ZAM" && typ_Dok.Skrot != "OFE" && typ_Dok.Skrot != "OFW" && typ_Dok.Skrot != "WZ")
                            {
                                OknoZaplacono(ref Zaplacono, ref PoZaplacie, ref DoZaplaty);
                            }
                            // The payment dialog has already run by this point. A return of 0
                            // means the insert failed; the exception message is shown by the outer
                            // catch and the form stays open.
                            int tmpIDDoc = ZapiszNowy();
                            if (tmpIDDoc == 0)
                            {
                                throw new Exception("Nie można zapisać dokumentu.");
                            }


                            // rozliczanie płatności przy dodawaniu nowego dokumentu
                            if(mDanePodstawowe.PROPLUS == 1 && typ_Dok.finanse == 1 && mDanePodstawowe.WlaczFinanse == true)
                            {
                                // przekazuje ID tego nowo dodawanego dokumentu
                                fRozlicz fr = new fRozlicz(tmpIDDoc, 0);
                                // The cash flag is passed to fRozlicz before it is shown modally.
                                if (cbPlatnosc.Text.ToLower() == "gotówka") { fr.Gotowka = true; }
                                fr.ShowDialog();
                                Zaplacono = Convert.ToDecimal(fr.txtZaplacono.Text);
                                DoZaplaty = Convert.ToDecimal(fr.lDo.Text);
                                // Remaining change is taken from fRozlicz only on overpayment. For
                                // example, with 100 due and 120 paid, PoZaplacie is read from lPo;
                                // with 120 due and 100 paid it is 0.
                                if (DoZaplaty < Zaplacono)
                                    PoZaplacie = Convert.ToDecimal(fr.lPo.Text);
                                else
                                    PoZaplacie = 0;
                            }

                            string wynikD = "";
                                // Fiscal printing is tried only when a printer type is configured.
                                if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
                                {
                                    // An FV goes to the fiscal printer only if it is fully paid,
                                    // the printer handles both receipts and invoices, and prices
                                    // are gross. Even then the user is asked first, while a PAR is
                                    // sent without asking.
                                    if (DoZaplaty <= Zaplacono && typ_Dok.Skrot == "FV" && mDanePodstawowe.CzyPARDrukarkiFiskalnej == true && mDanePodstawowe.CzyFaktDrukarkiFiskalnej == true)
                                    {
                                        if (_nettoczybrutto.SelectedIndex == 1)
                                        {
                                            if (cFunkcje.OknoWiadomosciPytanie("Wysłać do drukarki fiskalnej?") == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                cWykonajFiskalizacje FF = new cWykonajFiskalizacje();
                                                wynikD = FF.Fiskalizuj(tmpIDDoc, Zaplacono, PoZaplacie);
                                            }
                                        }
                                        else
                                            cFunkcje.OknoWiadomosciOstrzezenie("Aby wysłać na drukarkę fiskalną, Faktura musi być wystawiona w cenach brutto. Edytuj ją i zmień typ cen na brutto.");

                                    }
                                    if (typ_Dok.Skrot == "PAR" && mDanePodstawowe.CzyPARDrukarkiFiskalnej == true)
                                    {
                                        cWykonajFiskalizacje FF = new cWykonajFiskalizacje();
                                        wynikD = FF.Fiskalizuj(tmpIDDoc, Zaplacono, PoZaplacie);
                                    }
                                }

                            Strony = 0;
                            try
                            {
                                //jeżeli faktura zakupowa to nie wyswietla formatki
                                cTypDok FZ = new cTypDok("FZ");
                                // Documents of the FZ type get no preview. A PAR whose fiscal
                                // printout returned a non-empty result also skips it. Preview
                                // errors are swallowed so the save still completes.
                                if (Typ != FZ.id)
                                {
                                    //jeżeli otrzymaliśmy odpowiedź ze sterownika i drukuje                                    
                                    if (typ_Dok.Skrot == "PAR" && mDanePodstawowe.CzyPARDrukarkiFiskalnej == true && wynikD != "")
                                        {  }
                                    else
                                        {
                                            PodgladDokumentu();
                                        }
                                }
                            }
                            catch
                            { }

                        }//zapisz nowy
                        // w zależności od wyboru daty wymuszonej 
                        ZaldeVel.Class.cTrial.ZapisCofnietejDaty(txtDataWy.Text);

                        try
                        {
                            // The list that opened the form (0 to 3) is refreshed with the saved
                            // document's id. Other values refresh nothing, and refresh errors are
                            // ignored.
                            if (mWywolanie == 0)
                            { mWywolanie_dok.Odswiez(idDdok); }
                            else
                                if (mWywolanie == 1)
                            { mWywolanie_dokzak.Odswiez(idDdok); }
                            else
                                    if (mWywolanie == 2)
                            { mWywolanie_ofert.Odswiez(idDdok); }
                            else
                                        if (mWywolanie == 3)
                            { mWywolanie_wz.Odswiez(idDdok); }
                        }
                        catch { }
                        // Both the update path and the new-document path close the form after
                        // refreshing.
                        Close();
                    }
                    
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie(wynik);
                }
            }
            catch (Exception exception)
            {
                // Any exception from validation, conversion, saving or the payment dialogs is
                // shown as an error, and the form stays open.
                cFunkcje.OknoWiadomosciBlad(exception.Message.ToString());
            }
            // The button is re-enabled on every path that reaches the end, including after
            // validation warnings and errors.
            btZapisz.Enabled = true;
        }
    }
}
