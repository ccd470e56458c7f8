/*
 * Edits the company record held by cFirma in a tabbed dialog covering identity and address, an
 * optional seller block, bank accounts, VAT and JPK_FA identifiers, SMTP settings and document
 * images. fFirma_Load copies the record into the controls, adds e-mail defaults, loads the bank
 * grid and restores per-user column widths. btZapisz_Click checks NIP, REGON and KRS, copies the
 * controls back, calls Dodaj or Zapisz, then updates VAT status, default document type and NIP in
 * mDanePodstawowe. The Zamknac flag links Save and Cancel to OnClosing and OnClosed, and banks are
 * edited in a WPF window after which the grid reloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Regon;
using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;

namespace ZaldeVel.Operacje.Firma
{
    class fFirma : Form
    {
        /// <summary>
        /// Result flag read through Zapisane. btZapisz_Click sets it true before writing the record
        /// and btAnuluj_Click sets it false. OnClosed clears it whenever the form closes without
        /// Zamknac having been set.
        /// </summary>
        private bool mZapisane;
        /// <summary>
        /// The record being edited. It is created in fFirma_Load, so btZapisz_Click depends on Load
        /// having run first.
        /// </summary>
        private cFirma Firma;
        /// <summary>
        /// True only after Cancel or a successful save. While it is false, OnClosing asks before
        /// closing (except in first-run mode) and OnClosed resets mZapisane.
        /// </summary>
        private bool Zamknac;
        /// <summary>
        /// When true the form hides Anuluj and closes without the unsaved-data question, so a
        /// first-time setup is left either by saving or by closing the window directly.
        /// </summary>
        private bool _PierwszyRaz = false;
        private System.ComponentModel.IContainer components;
        internal TextBoxPlaceholder txtKrs;
        internal Label Label7;
        internal TabPage tabSmtp;
        internal Label Label16;
        internal TextBoxPlaceholder txtEmailSmtpServer;
        internal Label Label9;
        internal Label Label8;
        internal TextBoxPlaceholder txtEmailFrom;
        internal Label Label18;
        internal TextBox txtEmailSmtpPass;
        internal Label Label17;
        internal TextBoxPlaceholder txtEmailSmtpUser;
        internal Label Label22;
        internal Label Label21;
        internal TextBoxPlaceholder txtEmailSubject;
        internal Label Label19;
        internal TextBoxPlaceholder txtEmailSmtpPort;
        internal TextBoxPlaceholder txtEmailBody;
        internal ToolTip ToolTip1;
        internal Button btZapisz;
        internal Button btAnuluj;
        internal TextBoxPlaceholder txtFax;
        internal TextBoxPlaceholder txtTel2;
        internal TextBoxPlaceholder txtTel1;
        internal TextBoxPlaceholder txtOsoba;
        internal TextBoxPlaceholder txtRegon;
        internal TextBoxPlaceholder txtNip;
        internal TextBoxPlaceholder txtMiejscowosc;
        internal TextBoxPlaceholder txtKodPoczt;
        internal TextBoxPlaceholder txtUlica;
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label1;
        internal Label Label2;
        internal Label Label3;
        internal Label Label4;
        internal Label Label5;
        internal Label Label6;
        internal Label Label10;
        internal TextBoxPlaceholder txtOpis;
        internal Label Label11;
        internal TextBoxPlaceholder txtEmail;
        internal TextBoxPlaceholder txtNip2;
        internal Label Label12;
        internal TextBoxPlaceholder txtWWW;
        internal Label Label13;
        internal TextBoxPlaceholder txtWystawienie;
        internal TabControl TabControl1;
        internal TabPage tabPodstawowe;
        internal TabPage tabLogo;
        internal Label Label14;
        internal TextBoxPlaceholder txtGwarancja;
        internal Label Label15;
        internal TextBox txtLogo;
        internal Button btLogo;
        internal OpenFileDialog openLogo;
        internal TabPage tabBanki;
        internal Label label24;
        private TabPage tabSprzedawca;
        internal TextBoxPlaceholder txtKrsSp;
        internal Label label25;
        internal TextBoxPlaceholder txtNip2Sp;
        internal Label label26;
        internal TextBoxPlaceholder txtKodPocztSp;
        internal Label label27;
        internal TextBoxPlaceholder txtRegonSp;
        internal Label label28;
        internal Label label29;
        internal TextBoxPlaceholder txtNazwaSp;
        internal TextBoxPlaceholder txtUlicaSp;
        internal TextBoxPlaceholder txtNipSp;
        internal TextBoxPlaceholder txtMiejscowoscSp;
        internal TextBoxPlaceholder txtBDOsp;
        internal Label label31;
        internal Button btTlo;
        internal TextBox txtTlo;
        internal Label label32;
        internal CheckBox cbEmailSMTPSSL;
        internal Label Label20;
        internal Label label33;
        internal TextBoxPlaceholder txtEmailUDW;
        internal TextBoxPlaceholder txtNrLokalu;
        internal Label label34;
        internal TextBoxPlaceholder txtNrDomu;
        internal Label label35;
        internal TextBoxPlaceholder txtNrLokaluSp;
        internal Label label36;
        internal TextBoxPlaceholder txtNrDomuSp;
        internal Label label37;
        protected ComboBox cbKraj;
        protected ComboBox cbKrajSp;
        internal TabPage tabInne;
        internal TextBoxPlaceholder txtPodstawaPrawna;
        internal CheckBox chbPlatnikVat;
        internal TextBoxPlaceholder txtBDO;
        internal Label label30;
        internal GroupBox gbJPKFA;
        internal TextBoxPlaceholder txtIMPLVATID;
        internal Label label39;
        internal TextBoxPlaceholder txtEUPLVATID;
        internal Label label38;
        protected DataGridView grBanki;
        internal Button btUsun;
        internal Button btEdycja;
        internal Button btDodaj;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colNr;
        private DataGridViewTextBoxColumn colSwift;
        private DataGridViewTextBoxColumn colDomyslny;
        private Button btGus;
        private PictureBox ikonaPomoc;
        internal Button btWyslijTestEmail;
        internal CheckBox chbJST;
        internal TextBoxPlaceholder txtGLN;
        internal Label label23;
        internal TextBoxPlaceholder txtGLNsp;
        internal Label label40;

        /// <summary>
        /// Write-only switch for first-run mode. It must be set before the form is shown, because
        /// fFirma_Load reads _PierwszyRaz to decide whether Anuluj is visible. Designer
        /// serialization is hidden so the designer never writes a value for it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PierwszyRaz
        {
            set
            {
                _PierwszyRaz = value;
            }
        }
        /// <summary>
        /// Key under which ObslugaFormy keeps the window placement. With the "_columns" suffix it
        /// is also the per-user key for the bank grid column widths.
        /// </summary>
        private readonly string nazwaFormy = "Dane";
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Zapisane
        {
            get
            {
                return mZapisane;
            }
            set
            {
                mZapisane = value;
            }
        }

        /// <summary>
        /// Builds the controls and fills both country combo boxes from the TYP_KRAJ dictionary.
        /// Each list starts with a "państwo" entry valued "0", which the save code treats as no
        /// country.
        /// </summary>
        internal fFirma()
        {
            InitializeComponent();
            Zamknac = false;

            cSlownik Kraje = new cSlownik(cSlownikPola.TYP_KRAJ);
            // Any failure while reading the dictionary is swallowed, leaving the combo boxes
            // unbound. cbKraj.SelectedValue is then null, Convert.ToInt32 turns it into 0, and the
            // selection loops in fFirma_Load find no items to walk.
            try
            {
                Kraje.Odswiez();
                Kraje.pierwszyRekord();

                // Two separate lists are needed because two combo boxes bound to one list share
                // one current position, so choosing the seller's country would also change the
                // company's.
                ArrayList listaKraj = new ArrayList();
                listaKraj.Add(new ListValues("państwo", "0"));
                ArrayList listaKrajSp = new ArrayList();
                listaKrajSp.Add(new ListValues("państwo", "0"));

                // Walks the dictionary from pierwszyRekord until czyPoczatek reports true, adding
                // each name with its id as text.
                while (!Kraje.czyPoczatek())
                {
                    listaKraj.Add(new ListValues(Kraje.nazwa, Kraje.id.ToString()));
                    listaKrajSp.Add(new ListValues(Kraje.nazwa, Kraje.id.ToString()));
                    Kraje.nastepnyRekord();
                }

                // The value member is compared as a string in fFirma_Load and converted with
                // Convert.ToInt32 when saving, so ids must stay numeric strings.
                cbKraj.DataSource = listaKraj;
                cbKraj.DisplayMember = "LongName";
                cbKraj.ValueMember = "ShortName";
                cbKrajSp.DataSource = listaKrajSp;
                cbKrajSp.DisplayMember = "LongName";
                cbKrajSp.ValueMember = "ShortName";
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Marks the edit as not saved and sets Zamknac before Close, so OnClosing lets the window
        /// close without asking.
        /// </summary>
        private void btAnuluj_Click(object sender, System.EventArgs e)
        {
            Zapisane = false;
            Zamknac = true;
            Close();
        }

        /// <summary>
        /// An empty NIP is accepted. Otherwise cFirma.PoprawnoscNip decides, and a rejection is
        /// raised as InvalidOperationException so that btZapisz_Click can show the message and
        /// stop.
        /// </summary>
        private void PoprawnoscNip()
        {
            if (!String.IsNullOrEmpty(txtNip.Text))
            {
                if (!cFirma.PoprawnoscNip(txtNip.Text))
                    throw new InvalidOperationException("NIP jest niepoprawny. Błędna wartość: " + txtNip.Text);
            }
        }

        /// <summary>
        /// Before the check the text is trimmed, spaces and dashes are dropped and any other
        /// non-digit is removed; the digit string then goes through PrzytnijTekst with 9. For
        /// example, "12-345 678 9" becomes "123456789". Pasted text is not filtered by
        /// txtRegon_KeyPress, so this cleaning is what makes such input checkable.
        /// </summary>
        private void PoprawnoscRegon()
        {
            if (!String.IsNullOrEmpty(txtRegon.Text))
            {
                if (!cRozszerzenia.IsValidREGON(cRozszerzenia.PrzytnijTekst(Regex.Replace(txtRegon.Text.Trim().Replace(" ", "").Replace("-", ""), "[^0-9]", ""), 9)))
                    throw new InvalidOperationException("REGON jest niepoprawny. Błędna wartość: " + txtRegon.Text);
            }
        }

        /// <summary>
        /// Non-digits are stripped and the rest goes through PrzytnijTekst with 10 before matching.
        /// Because the argument then holds only digits, the word boundaries make the pattern match
        /// only when it is exactly ten digits long. So "KRS 0000123456" passes and "12345" fails.
        /// </summary>
        private void PoprawnoscKrs()
        {
            if (!String.IsNullOrEmpty(txtKrs.Text))
            {
                string tekst = txtKrs.Text.Trim();

                string reg_exprKrs = @"\b\d{10}\b";
                if (!Regex.IsMatch(cRozszerzenia.PrzytnijTekst(Regex.Replace(tekst, "[^0-9]", ""), 10), reg_exprKrs))
                    throw new InvalidOperationException("KRS jest niepoprawny. Błędna wartość: " + txtKrs.Text);
            }
        }


        /// <summary>
        /// Validation runs first, and any failure returns without touching the record. Then a
        /// non-empty name is required. Only after both does the method copy the controls into
        /// Firma, write it and close the form.
        /// </summary>
        private void btZapisz_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The checks run in this order and the first one to throw ends the save, so only
                // one error message is shown at a time.
                PoprawnoscNip();
                PoprawnoscRegon();
                PoprawnoscKrs();
            }
            catch (InvalidOperationException err)
            {
                cFunkcje.OknoWiadomosciOstrzezenie(err.Message);
                return;
            }


            // An empty name falls through to the warning at the end, so nothing is written and the
            // form stays open.
            if (!String.IsNullOrEmpty(txtNazwa.Text))
            {
                Zapisane = true;
                // The stored NIP is captured before Firma.nip is overwritten below. The KSeF
                // branch compares against it to detect a NIP change.
                string poprzedniNip = Firma.nip;
                Firma.nazwa = txtNazwa.Text;
                Firma.ulica = txtUlica.Text;
                Firma.nrDomu = txtNrDomu.Text;
                Firma.nrLokalu = txtNrLokalu.Text;
                Firma.kodPocztowy = txtKodPoczt.Text;
                Firma.miejscowosc = txtMiejscowosc.Text;
                // Entry "0" is the "państwo" placeholder. Choosing it stores an empty kraj and
                // kraj_id 0, while any real entry stores its displayed name and its id.
                Firma.kraj = Convert.ToInt32(cbKraj.SelectedValue) > 0 ? cbKraj.Text : "";
                Firma.kraj_id = Convert.ToInt32(cbKraj.SelectedValue);
                Firma.wystawienie = txtWystawienie.Text;
                Firma.nip = txtNip.Text;
                Firma.nipPrefixUE = txtNip2.Text;
                Firma.regon = txtRegon.Text;
                Firma.krs = txtKrs.Text;
                Firma.bdo = txtBDO.Text;
                Firma.GLN = txtGLN.Text;
                Firma.EUPLVATID = txtEUPLVATID.Text;
                Firma.IMPLVATID = txtIMPLVATID.Text;
                Firma.podstawaZwolnienia = txtPodstawaPrawna.Text;
                // The flag is inverted relative to the check box: a checked VAT-payer box stores 0
                // and an unchecked one stores 1. fFirma_Load reads it back the same way.
                Firma.zwolnieVat = chbPlatnikVat.Checked ? 0 : 1;

                Firma.nazwaSprzedawcy = txtNazwaSp.Text;
                Firma.ulicaSprzedawcy = txtUlicaSp.Text;
                Firma.nrDomuSprzedawcy = txtNrDomuSp.Text;
                Firma.nrLokaluSprzedawcy = txtNrLokaluSp.Text;
                Firma.kodPocztowySprzedawcy = txtKodPocztSp.Text;
                Firma.miejscowoscSprzedawcy = txtMiejscowoscSp.Text;
                // The seller's country follows the same placeholder rule as the company's, using
                // the separate cbKrajSp list.
                Firma.krajSprzedawcy = Convert.ToInt32(cbKrajSp.SelectedValue) > 0 ? cbKrajSp.Text : "";
                Firma.krajIdSprzedawcy = Convert.ToInt32(cbKrajSp.SelectedValue);
                Firma.nipSprzedawcy = txtNipSp.Text;
                Firma.nipPrefixUESprzedawcy = txtNip2Sp.Text;
                Firma.regonSprzedawcy = txtRegonSp.Text;
                Firma.bdoSprzedawcy = txtBDOsp.Text;
                Firma.GLNSprzedawcy = txtGLNsp.Text;
                Firma.krsSprzedawcy = txtKrsSp.Text;
                Firma.jst = chbJST.Checked;

                Firma.osoba = txtOsoba.Text;
                Firma.tel1 = txtTel1.Text;
                Firma.tel2 = txtTel2.Text;
                Firma.fax = txtFax.Text;
                Firma.opis = txtOpis.Text;
                Firma.email = txtEmail.Text;
                Firma.www = txtWWW.Text;
                Firma.gw = txtGwarancja.Text;
                Firma.logo = txtLogo.Text;
                Firma.tlo = txtTlo.Text;

                Firma.emailFrom = txtEmailFrom.Text;
                Firma.emailUdw = txtEmailUDW.Text;
                Firma.emailSmtpServer = txtEmailSmtpServer.Text;
                Firma.emailSmtpUser = txtEmailSmtpUser.Text;
                Firma.emailSmtpPass = txtEmailSmtpPass.Text;
                Firma.emailSmtpPort = txtEmailSmtpPort.Text;
                Firma.emailSubject = txtEmailSubject.Text;
                Firma.emailBody = txtEmailBody.Text;
                // The SSL check box is stored as 1 or 0, and fFirma_Load turns it back into the
                // Checked state by comparing with 1.
                Firma.emailSmtpSsl = Convert.ToInt32(cbEmailSMTPSSL.Checked);

                // When czyPoczatek reports true, vtt is set and the record is written with Dodaj.
                // Otherwise it goes through Zapisz, possibly after the KSeF session step.
                if (Firma.czyPoczatek())
                {
                    // vtt gets two copies of the current short date, in the current culture's
                    // format, joined by a semicolon.
                    Firma.vtt = DateTime.Now.ToShortDateString() + ";" + DateTime.Now.ToShortDateString();
                    Firma.Dodaj();
                }
                else
                {

                    // Session closing runs only when all of these hold: KSeF is enabled, the NIP
                    // differs from the value held before the edit, SrodowiskoKSeF is neither 1 nor
                    // 2, and the current time is before the fixed cutoff in the condition.
                    if (mDanePodstawowe.czyWlaczonyKSeF)
                    {
                        try
                        {
                            //Sprawdzanie czy zmiana NIP, jesli tak to w przypadku KSeF zakonczyc wszystkie sesje
                            if (poprzedniNip != txtNip.Text
                                && mDanePodstawowe.SrodowiskoKSeF != 2
                                && mDanePodstawowe.SrodowiskoKSeF != 1
                                && DateTime.Now < new DateTime(2026, 1, 26))
                            {
                                cZarzadzanieKSef operacje = new cZarzadzanieKSef();
                                operacje.ZamknijSesjeUzytkownikow();
                            }
                        }
                        catch (Exception err)
                        {
                            // A failure here is shown and logged but does not stop the save, so
                            // Firma.Zapisz below still runs.
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(err.Message);
                            cLogiBledow.BladKSeF(err.Message);
                        }
                    }

                    Firma.Zapisz();
                }

                // These two checks compare the new check box state with the previous exemption
                // flag, so they must run before ZwolnienieZVAT is overwritten below. Leaving
                // exemption sets the default document to "FV" and entering it sets "RAC". An
                // unchanged status leaves DomyslnyDokument alone.
                if (mDanePodstawowe.ZwolnienieZVAT && chbPlatnikVat.Checked)
                {
                    mDanePodstawowe.mParametry.Zapisz("DomyslnyDokument", "FV");
                    mDanePodstawowe.DomyslnyDokument = "FV";
                }
                if (!mDanePodstawowe.ZwolnienieZVAT && !chbPlatnikVat.Checked)
                {
                    mDanePodstawowe.mParametry.Zapisz("DomyslnyDokument", "RAC");
                    mDanePodstawowe.DomyslnyDokument = "RAC";
                }
                // After this, the shared exemption flag, its legal basis and the company NIP in
                // mDanePodstawowe match what was just saved.
                mDanePodstawowe.ZwolnienieZVAT = !chbPlatnikVat.Checked;
                mDanePodstawowe.PodstawaZwolnienia = txtPodstawaPrawna.Text;

                mDanePodstawowe.nipFirmy = txtNip.Text;

                // Zamknac must be set before Close so that OnClosing does not ask about unsaved
                // data and OnClosed keeps Zapisane true.
                Zamknac = true;
                // The parameters are refreshed after DomyslnyDokument may have been written above.
                mDanePodstawowe.mParametry.Odswiez();

                Close();
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Podaj nazwe firmy");
        }

        private void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtRegon.Focus();
            }
        }


        private void txtKodPoczt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtMiejscowosc.Focus();
            }
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtUlica.Focus();
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtEmail.Focus();
            }
        }

        private void txtTel2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtFax.Focus();
            }
        }

        private void txtTel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtTel2.Focus();
            }
        }

        private void txtOsoba_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtTel1.Focus();
            }
        }

        /// <summary>
        /// Only digits, a dot and the four listed control codes get through. Enter is swallowed and
        /// turned into a Tab keystroke, and every other key is swallowed.
        /// </summary>
        private void txtRegon_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
            {
                if (e.KeyChar == (char)13)
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Enter leaves the town field for the company country list rather than the next tab stop.
        /// </summary>
        private void txtMiejscowosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                cbKraj.Focus();
            }
        }

        private void txtUlica_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Any close that did not go through Cancel or a successful save, such as a confirmed close
        /// from the title bar, reports the data as not saved.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (!Zamknac)
                Zapisane = false;
        }

        /// <summary>
        /// The question is skipped in first-run mode and after Cancel or save. Any answer other
        /// than Yes cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!_PierwszyRaz && !Zamknac)
            {
                if (cFunkcje.OknoWiadomosciPytanie("Dane nie zostały zapisane. Czy zakmnąć okno?") == DialogResult.Yes)
                    e.Cancel = false;
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Enter in the description box is suppressed and jumps to the VAT check box on the Inne
        /// tab.
        /// </summary>
        private void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                chbPlatnikVat.Focus();
            }
        }

        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtWWW.Focus();
            }
        }
        private Boolean isNazwa() { return txtNazwa.Text.Length > 0; }

        private void txtNip2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtNip.Focus();
            }
        }

        /// <summary>
        /// Enter in the WWW field moves focus to the bank grid on the Banki tab, which ends the
        /// company-details chain.
        /// </summary>
        private void txtWWW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                grBanki.Focus();
            }
        }

        private void txtWystawienie_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtOsoba.Focus();
            }
        }

        /// <summary>
        /// The dialog opens at the current path, and only an OK result replaces it, so cancelling
        /// keeps the old path.
        /// </summary>
        private void btLogo_Click(object sender, System.EventArgs e)
        {
            openLogo.FileName = txtLogo.Text;
            if (openLogo.ShowDialog() == DialogResult.OK)
            {
                txtLogo.Text = openLogo.FileName.ToString();
            }
        }

        private void txtAdres3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrKonta3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtAdres4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrKonta4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtBank5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtAdres5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrKonta5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtBank4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtBank3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtBank2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtAdres2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrKonta2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtBank1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtAdres1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrKonta1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtAdres_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrKonta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Applies the same key filter as txtRegon_KeyPress, so letters cannot be typed.
        /// PoprawnoscKrs still strips non-digits from pasted text.
        /// </summary>
        private void txtKrs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
            {
                if (e.KeyChar == (char)13)
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                    e.Handled = true;
            }
        }

        private void txtEmailFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtSmtpServer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtSmtpUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtSmtpPass_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtSmtpPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbSMTPSSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtSubject_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Restores the window placement and enables or removes features by the PRO and Sprzedawca
        /// settings. It then loads the record into the controls, followed by the bank grid, the
        /// help icon and the saved column widths.
        /// </summary>
        private void fFirma_Load(object sender, EventArgs e)
        {
            ObslugaFormy frm = new ObslugaFormy(this, nazwaFormy);
            frm.OdczytaniePozycji();

            // With PRO equal to 1, the logo, SMTP and extra identifier fields and the GUS button
            // are enabled. Otherwise the seller tab is removed, those fields are disabled, and
            // btGus keeps the disabled state set in InitializeComponent.
            if (mDanePodstawowe.PRO == 1)
            {
                tabLogo.Enabled = true;
                tabSmtp.Enabled = true;
                txtBDO.Enabled = true;
                txtGLN.Enabled = true;
                txtEUPLVATID.Enabled = true;
                txtIMPLVATID.Enabled = true;
                btGus.Enabled = true;


            }
            else
            {
                TabControl1.TabPages.Remove(tabSprzedawca);
                tabLogo.Enabled = false;
                tabSmtp.Enabled = false;
                txtBDO.Enabled = false;
                txtGLN.Enabled = false;
                txtEUPLVATID.Enabled = false;
                txtIMPLVATID.Enabled = false;
            }

            // The seller tab is also removed when the Sprzedawca setting is off, even under PRO.
            if (mDanePodstawowe.Sprzedawca == false)
                TabControl1.TabPages.Remove(tabSprzedawca);


            // In first-run mode Anuluj is hidden, and OnClosing does not ask either, so Save is
            // the only button that closes the form.
            if (_PierwszyRaz == true)
                btAnuluj.Visible = false;
            else
                btAnuluj.Visible = true;


            Firma = new cFirma(); // domyslnie wczytuje dane firmy poprzez konstruktor

            // When czyPoczatek reports true nothing is copied into the controls. A new company
            // therefore starts with empty fields and without the e-mail defaults set below.
            if (!Firma.czyPoczatek())
            {
                txtNazwa.Text = Firma.nazwa;
                txtUlica.Text = Firma.ulica;
                txtNrDomu.Text = Firma.nrDomu;
                txtNrLokalu.Text = Firma.nrLokalu;
                txtKodPoczt.Text = Firma.kodPocztowy;
                txtMiejscowosc.Text = Firma.miejscowosc;
                txtWystawienie.Text = Firma.wystawienie;
                txtNip.Text = Firma.nip;
                txtNip2.Text = Firma.nipPrefixUE;

                txtRegon.Text = Firma.regon;
                txtBDO.Text = Firma.bdo;
                txtGLN.Text = Firma.GLN;

                txtEUPLVATID.Text = Firma.EUPLVATID;
                txtIMPLVATID.Text = Firma.IMPLVATID;

                // Each entry is selected in turn until its value equals kraj_id as text. With
                // kraj_id 0 the loop stops on the "państwo" entry. If no entry matches, it ends
                // with the last entry selected.
                int i = 0;
                for (i = 0; (i <= (cbKraj.Items.Count - 1)); i++)
                {
                    cbKraj.SelectedIndex = i;
                    if (cbKraj.SelectedValue.ToString() == Firma.kraj_id.ToString())
                        break;
                }

                //Sprzedawca
                for (i = 0; (i <= (cbKrajSp.Items.Count - 1)); i++)
                {
                    cbKrajSp.SelectedIndex = i;
                    if (cbKrajSp.SelectedValue.ToString() == Firma.krajIdSprzedawcy.ToString())
                        break;
                }

                txtNazwaSp.Text = Firma.nazwaSprzedawcy;
                txtUlicaSp.Text = Firma.ulicaSprzedawcy;
                txtNrDomuSp.Text = Firma.nrDomuSprzedawcy;
                txtNrLokaluSp.Text = Firma.nrLokaluSprzedawcy;
                txtKodPocztSp.Text = Firma.kodPocztowySprzedawcy;
                txtMiejscowoscSp.Text = Firma.miejscowoscSprzedawcy;
                txtKrsSp.Text = Firma.krsSprzedawcy;
                txtNipSp.Text = Firma.nipSprzedawcy;
                txtNip2Sp.Text = Firma.nipPrefixUESprzedawcy;
                txtRegonSp.Text = Firma.regonSprzedawcy;
                txtBDOsp.Text = Firma.bdoSprzedawcy;
                txtGLNsp.Text = Firma.GLNSprzedawcy;

                chbJST.Checked = Firma.jst;

                txtOsoba.Text = Firma.osoba;
                txtTel1.Text = Firma.tel1;
                txtTel2.Text = Firma.tel2;
                txtFax.Text = Firma.fax;
                txtOpis.Text = Firma.opis;
                txtEmail.Text = Firma.email;
                txtWWW.Text = Firma.www;
                txtGwarancja.Text = Firma.gw;
                txtLogo.Text = Firma.logo;
                txtTlo.Text = Firma.tlo;
                txtKrs.Text = Firma.krs;

                txtEmailFrom.Text = Firma.emailFrom;
                txtEmailUDW.Text = Firma.emailUdw;
                txtEmailSmtpServer.Text = Firma.emailSmtpServer;
                txtEmailSmtpUser.Text = Firma.emailSmtpUser;
                txtEmailSmtpPass.Text = Firma.emailSmtpPass;
                // Empty stored SMTP settings get defaults in the form only: port "587", a subject
                // made of the [typdok] and [numer] tokens, and an HTML body with <br> line breaks
                // and bracketed company tokens. These defaults reach the record only when the form
                // is saved.
                if (Firma.emailSmtpPort != "") txtEmailSmtpPort.Text = Firma.emailSmtpPort;
                else txtEmailSmtpPort.Text = "587";
                if (Firma.emailSubject != "") txtEmailSubject.Text = Firma.emailSubject;
                else txtEmailSubject.Text = "[typdok]: [numer]";

                if (Firma.emailBody != "") txtEmailBody.Text = Firma.emailBody;
                else
                    txtEmailBody.Text = "Szanowny Kliencie!" +
                        "<br><br>Dziękujemy za skorzystanie z naszych usług." +
                        "<br><br>W załączniku przesyłamy obraz faktury tradycyjnej wystawionej przez firmę[nazwafirmy], w formacie PDF." +
                        "<br><br>Zgodnie z obowiązującymi przepisami, faktury VAT nie muszą zawierać podpisu wystawcy, podpisu odbiorcy, pieczątki." +
                        "<br>Prosimy pamiętać o konieczności wydrukowania dokumentu i dołączenia go do dokumentacji księgowej." +
                        "<br><br>Do otwarcia pliku PDF(Portable Document Format) wymagane jest zainstalowanie na komputerze oprogramowania Adobe Acrobat Reader 7 (lub nowszej wersji), które można bezpłatnie pobrać na stronie www.adobe.pl." +
                        "<br><br>Pozdrawiamy" +
                        "<br>[nazwafirmy]" +
                        "<br>[ulicafirmy]" +
                        "<br>[kodfirmy] [miejscowoscfirmy]" +
                        "<br>NIP: [nipfirmy]";


                // The VAT check box is true for any zwolnieVat other than 1. The legal-basis box
                // is shown only for an exempt company, the same rule chbPlatnikVat_CheckedChanged
                // applies on later clicks.
                cbEmailSMTPSSL.Checked = (Firma.emailSmtpSsl == 1);
                chbPlatnikVat.Checked = (Firma.zwolnieVat != 1);
                if (chbPlatnikVat.Checked == false)
                    txtPodstawaPrawna.Visible = true;
                else
                    txtPodstawaPrawna.Visible = false;
                txtPodstawaPrawna.Text = Firma.podstawaZwolnienia;
            }

            // The bank grid is loaded whether or not a company record exists.
            WczytajBanki();

            IkonaInformacyjna();

            // Kolumny tabeli
            string s = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            // The stored string holds pairs such as "colNazwa:150;colNr:250" for this user, and
            // each pair sets the named column's width. A pair with an unknown name or a non-number
            // is skipped by the empty catch without stopping the rest.
            if (s != "")
            {
                foreach (string tmp in s.Split(';'))
                {
                    string[] tmp2 = tmp.Split(':');
                    try
                    {
                        grBanki.Columns[tmp2[0]].Width = Convert.ToInt32(tmp2[1]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Converts the 16 by 16 system information icon into a bitmap for the picture box whose
        /// tooltip is loaded from resources.
        /// </summary>
        private void IkonaInformacyjna()
        {
            System.Drawing.Icon icon = new System.Drawing.Icon(System.Drawing.SystemIcons.Information, 16, 16);
            ikonaPomoc.Image = icon.ToBitmap();
        }

        /// <summary>
        /// Rebinds the grid to a fresh query each time. Rows sort by descending domyslny and then
        /// by id, and the grid columns map to the id, nazwa, nr, swift and domyslny fields.
        /// </summary>
        private void WczytajBanki()
        {
            DataTable dt2;
            dt2 = mDanePodstawowe.mDB.rs_datatabel("select id, nazwa, nr, swift ,domyslny from banki order by domyslny desc,id ", 0);
            grBanki.DataSource = dt2;

        }

        /// <summary>
        /// The seller-tab fields all advance with a Tab keystroke, so their order follows the
        /// TabIndex values set in InitializeComponent.
        /// </summary>
        private void txtNazwaSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtUlicaSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }
        private void txtKodPocztSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtMiejscowoscSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }
        private void txtNip2Sp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtNipSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtRegonSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtKrsSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtBDO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Wired to txtBDOsp in InitializeComponent. Enter there becomes a Tab keystroke.
        /// </summary>
        private void textBox21_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reuses the logo file dialog and its jpg/png filter. The dialog opens at the current
        /// background path, and only OK replaces it.
        /// </summary>
        private void btTlo_Click(object sender, EventArgs e)
        {
            openLogo.FileName = txtTlo.Text;
            if (openLogo.ShowDialog() == DialogResult.OK)
            {
                txtTlo.Text = openLogo.FileName.ToString();
            }
        }

        private void chbPlatnikVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtPodstawaPrawna_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Shows the legal-basis field only while the company is marked as not a VAT payer. Its
        /// text is kept while hidden and is still saved.
        /// </summary>
        private void chbPlatnikVat_CheckedChanged(object sender, EventArgs e)
        {
            if (chbPlatnikVat.Checked == false)
                txtPodstawaPrawna.Visible = true;
            else
                txtPodstawaPrawna.Visible = false;
        }

        private void txtEmailUDW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNrDomuSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtNrLokaluSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtNrDomu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void txtNrLokalu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the country list skips ahead to the two-character prefix box in front of the
        /// NIP.
        /// </summary>
        private void cbKraj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtNip2.Focus();
            }
        }

        private void cbKrajSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the window placement and the bank column widths on every close, whether or not the
        /// data was saved.
        /// </summary>
        private void fFirma_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy frm = new ObslugaFormy(this, nazwaFormy);
            frm.ZapiszPozycji();

            ZapiszKolumnyTabelki();
        }

        /// <summary>
        /// Writes the widths of the four visible columns as name:width pairs joined by semicolons.
        /// With the designer widths this gives "colNazwa:150;colNr:250;colSwift:80;colDomyslny:80".
        /// colId is hidden and not stored.
        /// </summary>
        private void ZapiszKolumnyTabelki()
        {
            // kolumny
            List<string> lista = new List<string>();

            lista.Add(string.Concat("colNazwa", ":", grBanki.Columns["colNazwa"].Width.ToString()));
            lista.Add(string.Concat("colNr", ":", grBanki.Columns["colNr"].Width.ToString()));
            lista.Add(string.Concat("colSwift", ":", grBanki.Columns["colSwift"].Width.ToString()));
            lista.Add(string.Concat("colDomyslny", ":", grBanki.Columns["colDomyslny"].Width.ToString()));

            // The string is stored for the current user and the parameters are refreshed. This is
            // the key fFirma_Load reads on the next opening.
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", lista.ToArray()), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Both JPK_FA fields end their Enter chain on the Zapisz button.
        /// </summary>
        private void txtEUPLVATID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btZapisz.Focus();
            }
        }

        private void txtIMPLVATID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btZapisz.Focus();
            }
        }

        /// <summary>
        /// Keeps EUPLVATID and IMPLVATID mutually exclusive. Any text here disables and clears the
        /// other field, and clearing this one enables it again. It runs only on key release, so
        /// values filled in by fFirma_Load leave the Enabled states as Load set them.
        /// </summary>
        private void txtEUPLVATID_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtEUPLVATID.Text == "")
            {

                txtIMPLVATID.Enabled = true;
            }

            else
            {
                txtIMPLVATID.Enabled = false;
                txtIMPLVATID.Text = "";
            }
        }

        /// <summary>
        /// Mirror of txtEUPLVATID_KeyUp with the two fields swapped.
        /// </summary>
        private void txtIMPLVATID_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtIMPLVATID.Text == "")
            {

               txtEUPLVATID.Enabled = true;
            }

            else
            {
                txtEUPLVATID.Enabled = false;
                txtEUPLVATID.Text = "";
            }
        }

        /// <summary>
        /// Opens the WPF bank window modally with this form's handle as its owner, so it stays
        /// above the dialog. Keyboard interop is enabled so its text boxes receive key input
        /// through the Windows Forms message loop. The grid is reloaded afterwards whatever the
        /// result.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {

            fBankWPF f = new fBankWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(f);
            helper.Owner = this.Handle;

            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
            f.ShowDialog();

            WczytajBanki();
        }

        /// <summary>
        /// Does nothing with an empty grid or a row whose id is 0. Otherwise it asks for
        /// confirmation showing the bank's name and number, deletes by id through cBanki.Usun and
        /// reloads the grid.
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e)
        {

           if (grBanki.Rows.Count < 1)
                return;

           if (Convert.ToInt32(grBanki.Rows[grBanki.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            // The ?. operators turn a null name or number cell into an empty part of the question
            // text.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć bank " + "'" + grBanki.Rows[grBanki.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + " - " + grBanki.Rows[grBanki.CurrentRow.Index].Cells["colNr"].Value?.ToString() + "'?") == DialogResult.Yes)
            {
                cBanki Banki = new cBanki();

                Banki.Usun(Convert.ToInt32(grBanki.Rows[grBanki.CurrentRow.Index].Cells["colId"].Value));


                WczytajBanki();

            }

        }

        /// <summary>
        /// Uses the same guards as btUsun_Click, then passes the selected row's id to the WPF
        /// window and reloads the grid after the window closes.
        /// </summary>
        private void btEdycja_Click(object sender, EventArgs e)
        {
            if (grBanki.Rows.Count < 1)
                return;

            if (Convert.ToInt32(grBanki.Rows[grBanki.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            fBankWPF f = new fBankWPF();
            var helper = new System.Windows.Interop.WindowInteropHelper(f);
            helper.Owner = this.Handle;

            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
            // ID has to be set before ShowDialog, which blocks until the window closes.
            f.ID = Convert.ToInt32(grBanki.Rows[grBanki.CurrentRow.Index].Cells["colId"].Value);

            f.ShowDialog();

            WczytajBanki();
        }

        /// <summary>
        /// Needs at least one of NIP, REGON or KRS, and shows the wait cursor while cGUS.Wczytaj
        /// runs.
        /// </summary>
        private void btGus_Click(object sender, EventArgs e)
        {
            if (txtNip.Text != "" || txtRegon.Text != "" || txtKrs.Text != "")
            {
                Cursor = Cursors.WaitCursor;

                cGUS Gus = new cGUS(txtNip.Text, txtRegon.Text, txtKrs.Text);
                Gus.Wczytaj();
                // The fields are replaced only when przepisz is 1 and a name came back. The name
                // is cut to 255 characters to match txtNazwa's limit.
                if (Gus.przepisz == 1)
                {
                    Wynik DaneFirmy = Gus.DaneFirmy;
                    if (DaneFirmy.Nazwa != "")
                    {
                        txtNazwa.Text = cRozszerzenia.PrzytnijTekst(DaneFirmy.Nazwa.Trim(), 255);
                        txtUlica.Text = DaneFirmy.UlicaNazwa.Trim();
                        txtNrDomu.Text = DaneFirmy.NrDomu.Trim();
                        txtNrLokalu.Text = DaneFirmy.NrLokalu.Trim();
                        txtKodPoczt.Text = DaneFirmy.KodPocztowy.Trim();
                        txtMiejscowosc.Text = DaneFirmy.Miejscowosc.Trim();
                        txtNip.Text = DaneFirmy.Nip.Trim();
                        txtRegon.Text = DaneFirmy.Regon.Trim();
                        // Phone and e-mail are filled from the lookup only when their boxes are
                        // empty, so values the user typed are kept. Name, address, NIP and REGON
                        // are overwritten.
                        if (txtTel1.Text == "") txtTel1.Text = DaneFirmy.Tel.Trim();
                        if (txtEmail.Text == "") txtEmail.Text = DaneFirmy.Email.Trim();
                    }
                }
                Cursor = Cursors.Default;
            }
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP, REGON lub KRS aby pobrać dane z GUS.");
        }

        /// <summary>
        /// Sends a test message from the sender address to itself using the settings currently
        /// typed in, not the saved ones. Any exception, including a non-numeric port, resets the
        /// cursor and shows its message.
        /// </summary>
        private void btWyslijTestEmail_Click(object sender, EventArgs e)
        {
            // test połączenia z SMTP
            try
            {
                Cursor = Cursors.WaitCursor;

                // An empty port box falls back to 587, the same default fFirma_Load puts into the
                // box.
                int SMTPport = 587;
                if (!String.IsNullOrEmpty(txtEmailSmtpPort.Text))
                    SMTPport = Convert.ToInt32(txtEmailSmtpPort.Text);

                MimeKit.MimeMessage sendTestEmail = new MimeKit.MimeMessage();

                // adres może być podany jako "Nazwa <adres>"
                string[] czesciAdresu = txtEmailFrom.Text.Split(new char[] { '<', '>' });
                // Splitting on angle brackets handles both forms. "Sklep <adres>" gives the name
                // "Sklep" and the address "adres". A bare "adres" has one part, so the name is
                // empty and the company name from txtNazwa is used as the display name.
                string nazwaNadawcy = czesciAdresu.Length > 1 ? czesciAdresu[0].Trim() : string.Empty;
                string adresNadawcy = czesciAdresu.Length > 1 ? czesciAdresu[1].Trim() : czesciAdresu[0].Trim();

                sendTestEmail.From.Add(new MimeKit.MailboxAddress(nazwaNadawcy != "" ? nazwaNadawcy : txtNazwa.Text, adresNadawcy));
                // aby SPAM filter nie drapnęło się za nosem, spróbuj wysłać do siebie ;)
                sendTestEmail.To.Add(new MimeKit.MailboxAddress(nazwaNadawcy != "" ? nazwaNadawcy : txtNazwa.Text, adresNadawcy));
                sendTestEmail.Subject = "Wiadomość testowa z programu  " + mDanePodstawowe.NazwaProgramu;

                MimeKit.BodyBuilder tresc = new MimeKit.BodyBuilder();
                tresc.HtmlBody = "Z programu " + mDanePodstawowe.NazwaProgramu + " została wysłana wiadmość testowa w celu sprawdzenie poprawności ustawień SMTP.";
                sendTestEmail.Body = tresc.ToMessageBody();

                MailKit.Net.Smtp.SmtpClient client = new MailKit.Net.Smtp.SmtpClient();
                client.CheckCertificateRevocation = false;
                client.SslProtocols = client.SslProtocols | System.Security.Authentication.SslProtocols.Tls | System.Security.Authentication.SslProtocols.Tls12 | System.Security.Authentication.SslProtocols.Tls13;
                client.CheckCertificateRevocation = false;

                // A checked SSL box forces TLS from the start of the connection. Otherwise the
                // Auto option lets MailKit decide from the port whether and how to secure it.
                client.Connect(txtEmailSmtpServer.Text, SMTPport,
                    cbEmailSMTPSSL.Checked ? MailKit.Security.SecureSocketOptions.SslOnConnect : MailKit.Security.SecureSocketOptions.Auto);
                client.Authenticate(txtEmailSmtpUser.Text, txtEmailSmtpPass.Text);

                // nie czekać dłużej niż 20 sekund
                client.Timeout = 20000;

                //wysylamy e-mail
                client.Send(sendTestEmail);

                Cursor = Cursors.Default;
                cFunkcje.OknoWiadomosciInformacyjne("Połączenie SMTP poprawne.");
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        private void txtGLN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtGLNSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Builds the designer layout: six tabs in TabControl1, bank grid columns bound by
        /// DataPropertyName to the query fields, Save and Cancel anchored bottom-right, and the
        /// KeyPress and KeyUp handlers wired to their fields. btGus starts disabled and Anuluj
        /// starts hidden. The VAT check box starts checked, with the legal-basis field hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle naglowekStyl = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFirma));
            btZapisz = new Button();
            btAnuluj = new Button();
            txtFax = new TextBoxPlaceholder();
            txtTel2 = new TextBoxPlaceholder();
            txtTel1 = new TextBoxPlaceholder();
            txtOsoba = new TextBoxPlaceholder();
            txtRegon = new TextBoxPlaceholder();
            txtNip = new TextBoxPlaceholder();
            txtMiejscowosc = new TextBoxPlaceholder();
            txtKodPoczt = new TextBoxPlaceholder();
            txtUlica = new TextBoxPlaceholder();
            txtNazwa = new TextBoxPlaceholder();
            Label1 = new Label();
            Label2 = new Label();
            Label3 = new Label();
            Label4 = new Label();
            Label5 = new Label();
            Label6 = new Label();
            Label10 = new Label();
            txtOpis = new TextBoxPlaceholder();
            Label11 = new Label();
            txtEmail = new TextBoxPlaceholder();
            txtNip2 = new TextBoxPlaceholder();
            Label12 = new Label();
            txtWWW = new TextBoxPlaceholder();
            Label13 = new Label();
            txtWystawienie = new TextBoxPlaceholder();
            TabControl1 = new TabControl();
            tabPodstawowe = new TabPage();
            btGus = new Button();
            cbKraj = new ComboBox();
            txtNrLokalu = new TextBoxPlaceholder();
            label34 = new Label();
            txtNrDomu = new TextBoxPlaceholder();
            label24 = new Label();
            txtKrs = new TextBoxPlaceholder();
            Label7 = new Label();
            label35 = new Label();
            tabSprzedawca = new TabPage();
            txtGLNsp = new TextBoxPlaceholder();
            label40 = new Label();
            chbJST = new CheckBox();
            cbKrajSp = new ComboBox();
            txtNrLokaluSp = new TextBoxPlaceholder();
            label36 = new Label();
            txtNrDomuSp = new TextBoxPlaceholder();
            label37 = new Label();
            txtBDOsp = new TextBoxPlaceholder();
            label31 = new Label();
            txtKrsSp = new TextBoxPlaceholder();
            label25 = new Label();
            txtNip2Sp = new TextBoxPlaceholder();
            label26 = new Label();
            txtKodPocztSp = new TextBoxPlaceholder();
            label27 = new Label();
            txtRegonSp = new TextBoxPlaceholder();
            label28 = new Label();
            label29 = new Label();
            txtNazwaSp = new TextBoxPlaceholder();
            txtUlicaSp = new TextBoxPlaceholder();
            txtNipSp = new TextBoxPlaceholder();
            txtMiejscowoscSp = new TextBoxPlaceholder();
            tabBanki = new TabPage();
            btUsun = new Button();
            btEdycja = new Button();
            btDodaj = new Button();
            grBanki = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colNr = new DataGridViewTextBoxColumn();
            colSwift = new DataGridViewTextBoxColumn();
            colDomyslny = new DataGridViewTextBoxColumn();
            tabInne = new TabPage();
            txtGLN = new TextBoxPlaceholder();
            label23 = new Label();
            gbJPKFA = new GroupBox();
            txtIMPLVATID = new TextBoxPlaceholder();
            label39 = new Label();
            txtEUPLVATID = new TextBoxPlaceholder();
            label38 = new Label();
            txtPodstawaPrawna = new TextBoxPlaceholder();
            chbPlatnikVat = new CheckBox();
            txtBDO = new TextBoxPlaceholder();
            label30 = new Label();
            tabSmtp = new TabPage();
            btWyslijTestEmail = new Button();
            ikonaPomoc = new PictureBox();
            label33 = new Label();
            txtEmailUDW = new TextBoxPlaceholder();
            txtEmailBody = new TextBoxPlaceholder();
            cbEmailSMTPSSL = new CheckBox();
            Label22 = new Label();
            Label21 = new Label();
            txtEmailSubject = new TextBoxPlaceholder();
            Label20 = new Label();
            Label19 = new Label();
            txtEmailSmtpPort = new TextBoxPlaceholder();
            Label18 = new Label();
            txtEmailSmtpPass = new TextBox();
            Label17 = new Label();
            txtEmailSmtpUser = new TextBoxPlaceholder();
            Label16 = new Label();
            txtEmailSmtpServer = new TextBoxPlaceholder();
            Label9 = new Label();
            Label8 = new Label();
            txtEmailFrom = new TextBoxPlaceholder();
            tabLogo = new TabPage();
            btTlo = new Button();
            txtTlo = new TextBox();
            label32 = new Label();
            btLogo = new Button();
            txtLogo = new TextBox();
            Label15 = new Label();
            Label14 = new Label();
            txtGwarancja = new TextBoxPlaceholder();
            openLogo = new OpenFileDialog();
            ToolTip1 = new ToolTip(components);
            TabControl1.SuspendLayout();
            tabPodstawowe.SuspendLayout();
            tabSprzedawca.SuspendLayout();
            tabBanki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grBanki).BeginInit();
            tabInne.SuspendLayout();
            gbJPKFA.SuspendLayout();
            tabSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ikonaPomoc).BeginInit();
            tabLogo.SuspendLayout();
            SuspendLayout();
            // 
            // btZapisz
            // 
            btZapisz.AccessibleDescription = "";
            btZapisz.AccessibleName = "";
            btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btZapisz.Location = new Point(570, 434);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new Size(75, 23);
            btZapisz.TabIndex = 100;
            btZapisz.Tag = "";
            btZapisz.Text = "Zapisz";
            btZapisz.Click += new EventHandler(btZapisz_Click);
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAnuluj.Location = new Point(651, 434);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new Size(75, 23);
            btAnuluj.TabIndex = 101;
            btAnuluj.Text = "Anuluj";
            btAnuluj.Visible = false;
            btAnuluj.Click += new EventHandler(btAnuluj_Click);
            // 
            // txtFax
            // 
            txtFax.BorderStyle = BorderStyle.Fixed3D;
            txtFax.FontPlaceholder = null;
            txtFax.ForeColorPlaceholder = Color.Empty;
            txtFax.Location = new Point(112, 216);
            txtFax.Mask = null;
            txtFax.MaxLength = 20;
            txtFax.Mulitiline = false;
            txtFax.Name = "txtFax";
            txtFax.Placeholder = "Fax";
            txtFax.ScrollBars = ScrollBars.None;
            txtFax.SelectionLength = 0;
            txtFax.SelectionStart = 0;
            txtFax.Size = new Size(168, 23);
            txtFax.TabIndex = 17;
            txtFax.TextAlign = HorizontalAlignment.Left;
            txtFax.KeyPress += new KeyPressEventHandler(txtFax_KeyPress);
            // 
            // txtTel2
            // 
            txtTel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTel2.BorderStyle = BorderStyle.Fixed3D;
            txtTel2.FontPlaceholder = null;
            txtTel2.ForeColorPlaceholder = Color.Empty;
            txtTel2.Location = new Point(292, 187);
            txtTel2.Mask = null;
            txtTel2.MaxLength = 20;
            txtTel2.Mulitiline = false;
            txtTel2.Name = "txtTel2";
            txtTel2.Placeholder = "Telefon 2";
            txtTel2.ScrollBars = ScrollBars.None;
            txtTel2.SelectionLength = 0;
            txtTel2.SelectionStart = 0;
            txtTel2.Size = new Size(404, 23);
            txtTel2.TabIndex = 16;
            txtTel2.TextAlign = HorizontalAlignment.Left;
            txtTel2.KeyPress += new KeyPressEventHandler(txtTel2_KeyPress);
            // 
            // txtTel1
            // 
            txtTel1.BorderStyle = BorderStyle.Fixed3D;
            txtTel1.FontPlaceholder = null;
            txtTel1.ForeColorPlaceholder = Color.Empty;
            txtTel1.Location = new Point(112, 187);
            txtTel1.Mask = null;
            txtTel1.MaxLength = 20;
            txtTel1.Mulitiline = false;
            txtTel1.Name = "txtTel1";
            txtTel1.Placeholder = "Telefon";
            txtTel1.ScrollBars = ScrollBars.None;
            txtTel1.SelectionLength = 0;
            txtTel1.SelectionStart = 0;
            txtTel1.Size = new Size(168, 23);
            txtTel1.TabIndex = 15;
            txtTel1.TextAlign = HorizontalAlignment.Left;
            txtTel1.KeyPress += new KeyPressEventHandler(txtTel1_KeyPress);
            // 
            // txtOsoba
            // 
            txtOsoba.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOsoba.BorderStyle = BorderStyle.Fixed3D;
            txtOsoba.FontPlaceholder = null;
            txtOsoba.ForeColorPlaceholder = Color.Empty;
            txtOsoba.Location = new Point(112, 158);
            txtOsoba.Mask = null;
            txtOsoba.MaxLength = 255;
            txtOsoba.Mulitiline = false;
            txtOsoba.Name = "txtOsoba";
            txtOsoba.Placeholder = "Wystawca dokumentu (więcej osób po przecinku);";
            txtOsoba.ScrollBars = ScrollBars.None;
            txtOsoba.SelectionLength = 0;
            txtOsoba.SelectionStart = 0;
            txtOsoba.Size = new Size(584, 23);
            txtOsoba.TabIndex = 14;
            txtOsoba.TextAlign = HorizontalAlignment.Left;
            txtOsoba.KeyPress += new KeyPressEventHandler(txtOsoba_KeyPress);
            // 
            // txtRegon
            // 
            txtRegon.BorderStyle = BorderStyle.Fixed3D;
            txtRegon.FontPlaceholder = null;
            txtRegon.ForeColorPlaceholder = Color.Empty;
            txtRegon.Location = new Point(373, 100);
            txtRegon.Mask = null;
            txtRegon.MaxLength = 10;
            txtRegon.Mulitiline = false;
            txtRegon.Name = "txtRegon";
            txtRegon.Placeholder = "REGON";
            txtRegon.ScrollBars = ScrollBars.None;
            txtRegon.SelectionLength = 0;
            txtRegon.SelectionStart = 0;
            txtRegon.Size = new Size(118, 23);
            txtRegon.TabIndex = 11;
            txtRegon.TextAlign = HorizontalAlignment.Left;
            txtRegon.KeyPress += new KeyPressEventHandler(txtRegon_KeyPress);
            // 
            // txtNip
            // 
            txtNip.BorderStyle = BorderStyle.Fixed3D;
            txtNip.FontPlaceholder = null;
            txtNip.ForeColorPlaceholder = Color.Empty;
            txtNip.Location = new Point(138, 100);
            txtNip.Mask = null;
            txtNip.MaxLength = 20;
            txtNip.Mulitiline = false;
            txtNip.Name = "txtNip";
            txtNip.Placeholder = "NIP";
            txtNip.ScrollBars = ScrollBars.None;
            txtNip.SelectionLength = 0;
            txtNip.SelectionStart = 0;
            txtNip.Size = new Size(116, 23);
            txtNip.TabIndex = 10;
            txtNip.TextAlign = HorizontalAlignment.Left;
            txtNip.KeyPress += new KeyPressEventHandler(txtNip_KeyPress);
            // 
            // txtMiejscowosc
            // 
            txtMiejscowosc.BorderStyle = BorderStyle.Fixed3D;
            txtMiejscowosc.FontPlaceholder = null;
            txtMiejscowosc.ForeColorPlaceholder = Color.Empty;
            txtMiejscowosc.Location = new Point(198, 71);
            txtMiejscowosc.Mask = null;
            txtMiejscowosc.MaxLength = 50;
            txtMiejscowosc.Mulitiline = false;
            txtMiejscowosc.Name = "txtMiejscowosc";
            txtMiejscowosc.Placeholder = "Miejscowość";
            txtMiejscowosc.ScrollBars = ScrollBars.None;
            txtMiejscowosc.SelectionLength = 0;
            txtMiejscowosc.SelectionStart = 0;
            txtMiejscowosc.Size = new Size(285, 23);
            txtMiejscowosc.TabIndex = 7;
            txtMiejscowosc.TextAlign = HorizontalAlignment.Left;
            txtMiejscowosc.KeyPress += new KeyPressEventHandler(txtMiejscowosc_KeyPress);
            // 
            // txtKodPoczt
            // 
            txtKodPoczt.BorderStyle = BorderStyle.Fixed3D;
            txtKodPoczt.FontPlaceholder = null;
            txtKodPoczt.ForeColorPlaceholder = Color.Empty;
            txtKodPoczt.Location = new Point(112, 71);
            txtKodPoczt.Mask = null;
            txtKodPoczt.MaxLength = 10;
            txtKodPoczt.Mulitiline = false;
            txtKodPoczt.Name = "txtKodPoczt";
            txtKodPoczt.Placeholder = "Kod pocztowy";
            txtKodPoczt.ScrollBars = ScrollBars.None;
            txtKodPoczt.SelectionLength = 0;
            txtKodPoczt.SelectionStart = 0;
            txtKodPoczt.Size = new Size(80, 23);
            txtKodPoczt.TabIndex = 6;
            txtKodPoczt.TextAlign = HorizontalAlignment.Left;
            txtKodPoczt.KeyPress += new KeyPressEventHandler(txtKodPoczt_KeyPress);
            // 
            // txtUlica
            // 
            txtUlica.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUlica.BorderStyle = BorderStyle.Fixed3D;
            txtUlica.FontPlaceholder = null;
            txtUlica.ForeColorPlaceholder = Color.Empty;
            txtUlica.Location = new Point(112, 42);
            txtUlica.Mask = null;
            txtUlica.MaxLength = 70;
            txtUlica.Mulitiline = false;
            txtUlica.Name = "txtUlica";
            txtUlica.Placeholder = "Ulica";
            txtUlica.ScrollBars = ScrollBars.None;
            txtUlica.SelectionLength = 0;
            txtUlica.SelectionStart = 0;
            txtUlica.Size = new Size(371, 23);
            txtUlica.TabIndex = 3;
            txtUlica.TextAlign = HorizontalAlignment.Left;
            txtUlica.KeyPress += new KeyPressEventHandler(txtUlica_KeyPress);
            // 
            // txtNazwa
            // 
            txtNazwa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            txtNazwa.FontPlaceholder = null;
            txtNazwa.ForeColorPlaceholder = Color.Empty;
            txtNazwa.Location = new Point(112, 13);
            txtNazwa.Mask = null;
            txtNazwa.MaxLength = 255;
            txtNazwa.Mulitiline = false;
            txtNazwa.Name = "txtNazwa";
            txtNazwa.Placeholder = "Nazwa firmy";
            txtNazwa.ScrollBars = ScrollBars.None;
            txtNazwa.SelectionLength = 0;
            txtNazwa.SelectionStart = 0;
            txtNazwa.Size = new Size(584, 23);
            txtNazwa.TabIndex = 1;
            txtNazwa.Tag = "";
            txtNazwa.TextAlign = HorizontalAlignment.Left;
            txtNazwa.KeyPress += new KeyPressEventHandler(txtNazwa_KeyPress);
            // 
            // Label1
            // 
            Label1.Location = new Point(24, 13);
            Label1.Name = "Label1";
            Label1.Size = new Size(82, 23);
            Label1.TabIndex = 0;
            Label1.Text = "Firma";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            Label2.Location = new Point(28, 42);
            Label2.Name = "Label2";
            Label2.Size = new Size(82, 23);
            Label2.TabIndex = 2;
            Label2.Text = "ul.";
            Label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            Label3.Location = new Point(28, 100);
            Label3.Name = "Label3";
            Label3.Size = new Size(82, 23);
            Label3.TabIndex = 8;
            Label3.Text = "NIP";
            Label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label4
            // 
            Label4.Location = new Point(319, 100);
            Label4.Name = "Label4";
            Label4.Size = new Size(48, 23);
            Label4.TabIndex = 10;
            Label4.Text = "REGON";
            Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            Label5.Location = new Point(24, 187);
            Label5.Name = "Label5";
            Label5.Size = new Size(82, 23);
            Label5.TabIndex = 13;
            Label5.Text = "Telefony";
            Label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label6
            // 
            Label6.Location = new Point(24, 216);
            Label6.Name = "Label6";
            Label6.Size = new Size(82, 23);
            Label6.TabIndex = 15;
            Label6.Text = "Fax";
            Label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label10
            // 
            Label10.Location = new Point(24, 303);
            Label10.Name = "Label10";
            Label10.Size = new Size(82, 23);
            Label10.TabIndex = 28;
            Label10.Text = "Opis";
            Label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtOpis
            // 
            txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOpis.BorderStyle = BorderStyle.Fixed3D;
            txtOpis.FontPlaceholder = null;
            txtOpis.ForeColorPlaceholder = Color.Empty;
            txtOpis.Location = new Point(112, 303);
            txtOpis.Mask = null;
            txtOpis.MaxLength = 3000;
            txtOpis.Mulitiline = true;
            txtOpis.Name = "txtOpis";
            txtOpis.Placeholder = "Opis widoczny na wydrukach dokumentów";
            txtOpis.ScrollBars = ScrollBars.None;
            txtOpis.SelectionLength = 0;
            txtOpis.SelectionStart = 0;
            txtOpis.Size = new Size(584, 62);
            txtOpis.TabIndex = 29;
            txtOpis.Tag = "";
            txtOpis.TextAlign = HorizontalAlignment.Left;
            txtOpis.KeyPress += new KeyPressEventHandler(txtOpis_KeyPress);
            // 
            // Label11
            // 
            Label11.Location = new Point(32, 245);
            Label11.Name = "Label11";
            Label11.Size = new Size(74, 23);
            Label11.TabIndex = 17;
            Label11.Text = "E-mail";
            Label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmail
            // 
            txtEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmail.BorderStyle = BorderStyle.Fixed3D;
            txtEmail.FontPlaceholder = null;
            txtEmail.ForeColorPlaceholder = Color.Empty;
            txtEmail.Location = new Point(112, 245);
            txtEmail.Mask = null;
            txtEmail.MaxLength = 50;
            txtEmail.Mulitiline = false;
            txtEmail.Name = "txtEmail";
            txtEmail.Placeholder = "E-mail";
            txtEmail.ScrollBars = ScrollBars.None;
            txtEmail.SelectionLength = 0;
            txtEmail.SelectionStart = 0;
            txtEmail.Size = new Size(584, 23);
            txtEmail.TabIndex = 18;
            txtEmail.TextAlign = HorizontalAlignment.Left;
            txtEmail.KeyPress += new KeyPressEventHandler(txtEmail_KeyPress);
            // 
            // txtNip2
            // 
            txtNip2.BorderStyle = BorderStyle.Fixed3D;
            txtNip2.FontPlaceholder = null;
            txtNip2.ForeColorPlaceholder = Color.Empty;
            txtNip2.Location = new Point(112, 100);
            txtNip2.Mask = null;
            txtNip2.MaxLength = 2;
            txtNip2.Mulitiline = false;
            txtNip2.Name = "txtNip2";
            txtNip2.Placeholder = "";
            txtNip2.ScrollBars = ScrollBars.None;
            txtNip2.SelectionLength = 0;
            txtNip2.SelectionStart = 0;
            txtNip2.Size = new Size(20, 23);
            txtNip2.TabIndex = 9;
            txtNip2.TextAlign = HorizontalAlignment.Left;
            txtNip2.KeyPress += new KeyPressEventHandler(txtNip2_KeyPress);
            // 
            // Label12
            // 
            Label12.Location = new Point(32, 274);
            Label12.Name = "Label12";
            Label12.Size = new Size(74, 23);
            Label12.TabIndex = 19;
            Label12.Text = "WWW";
            Label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtWWW
            // 
            txtWWW.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtWWW.BorderStyle = BorderStyle.Fixed3D;
            txtWWW.FontPlaceholder = null;
            txtWWW.ForeColorPlaceholder = Color.Empty;
            txtWWW.Location = new Point(112, 274);
            txtWWW.Mask = null;
            txtWWW.MaxLength = 50;
            txtWWW.Mulitiline = false;
            txtWWW.Name = "txtWWW";
            txtWWW.Placeholder = "WWW";
            txtWWW.ScrollBars = ScrollBars.None;
            txtWWW.SelectionLength = 0;
            txtWWW.SelectionStart = 0;
            txtWWW.Size = new Size(584, 23);
            txtWWW.TabIndex = 20;
            txtWWW.TextAlign = HorizontalAlignment.Left;
            txtWWW.KeyPress += new KeyPressEventHandler(txtWWW_KeyPress);
            // 
            // Label13
            // 
            Label13.Location = new Point(4, 129);
            Label13.Name = "Label13";
            Label13.Size = new Size(106, 23);
            Label13.TabIndex = 11;
            Label13.Text = "Miejsce";
            Label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtWystawienie
            // 
            txtWystawienie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtWystawienie.BorderStyle = BorderStyle.Fixed3D;
            txtWystawienie.FontPlaceholder = null;
            txtWystawienie.ForeColorPlaceholder = Color.Empty;
            txtWystawienie.Location = new Point(112, 129);
            txtWystawienie.Mask = null;
            txtWystawienie.MaxLength = 70;
            txtWystawienie.Mulitiline = false;
            txtWystawienie.Name = "txtWystawienie";
            txtWystawienie.Placeholder = "Miejsce wystawienia dokumentu";
            txtWystawienie.ScrollBars = ScrollBars.None;
            txtWystawienie.SelectionLength = 0;
            txtWystawienie.SelectionStart = 0;
            txtWystawienie.Size = new Size(584, 23);
            txtWystawienie.TabIndex = 13;
            txtWystawienie.TextAlign = HorizontalAlignment.Left;
            txtWystawienie.KeyPress += new KeyPressEventHandler(txtWystawienie_KeyPress);
            // 
            // TabControl1
            // 
            TabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TabControl1.Controls.Add(tabPodstawowe);
            TabControl1.Controls.Add(tabSprzedawca);
            TabControl1.Controls.Add(tabBanki);
            TabControl1.Controls.Add(tabInne);
            TabControl1.Controls.Add(tabSmtp);
            TabControl1.Controls.Add(tabLogo);
            TabControl1.Location = new Point(4, 0);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new Size(728, 426);
            TabControl1.TabIndex = 32;
            // 
            // tabPodstawowe
            // 
            tabPodstawowe.Controls.Add(btGus);
            tabPodstawowe.Controls.Add(cbKraj);
            tabPodstawowe.Controls.Add(txtNrLokalu);
            tabPodstawowe.Controls.Add(label34);
            tabPodstawowe.Controls.Add(txtNrDomu);
            tabPodstawowe.Controls.Add(label24);
            tabPodstawowe.Controls.Add(txtKrs);
            tabPodstawowe.Controls.Add(Label7);
            tabPodstawowe.Controls.Add(txtWystawienie);
            tabPodstawowe.Controls.Add(txtNip2);
            tabPodstawowe.Controls.Add(Label2);
            tabPodstawowe.Controls.Add(txtKodPoczt);
            tabPodstawowe.Controls.Add(txtTel1);
            tabPodstawowe.Controls.Add(Label3);
            tabPodstawowe.Controls.Add(txtFax);
            tabPodstawowe.Controls.Add(Label6);
            tabPodstawowe.Controls.Add(txtOsoba);
            tabPodstawowe.Controls.Add(Label11);
            tabPodstawowe.Controls.Add(txtRegon);
            tabPodstawowe.Controls.Add(txtEmail);
            tabPodstawowe.Controls.Add(Label4);
            tabPodstawowe.Controls.Add(txtTel2);
            tabPodstawowe.Controls.Add(Label13);
            tabPodstawowe.Controls.Add(Label1);
            tabPodstawowe.Controls.Add(txtNazwa);
            tabPodstawowe.Controls.Add(Label5);
            tabPodstawowe.Controls.Add(Label12);
            tabPodstawowe.Controls.Add(txtWWW);
            tabPodstawowe.Controls.Add(Label10);
            tabPodstawowe.Controls.Add(txtUlica);
            tabPodstawowe.Controls.Add(txtOpis);
            tabPodstawowe.Controls.Add(txtNip);
            tabPodstawowe.Controls.Add(txtMiejscowosc);
            tabPodstawowe.Controls.Add(label35);
            tabPodstawowe.Location = new Point(4, 24);
            tabPodstawowe.Name = "tabPodstawowe";
            tabPodstawowe.Size = new Size(720, 398);
            tabPodstawowe.TabIndex = 1;
            tabPodstawowe.Text = "Podstawowe";
            // 
            // btGus
            // 
            btGus.Enabled = false;
            btGus.Location = new Point(260, 100);
            btGus.Name = "btGus";
            btGus.Size = new Size(53, 23);
            btGus.TabIndex = 11;
            btGus.Text = " z GUS";
            btGus.UseVisualStyleBackColor = true;
            btGus.Click += new EventHandler(btGus_Click);
            // 
            // cbKraj
            // 
            cbKraj.DropDownStyle = ComboBoxStyle.DropDownList;
            cbKraj.Location = new Point(514, 71);
            cbKraj.Name = "cbKraj";
            cbKraj.Size = new Size(182, 23);
            cbKraj.TabIndex = 8;
            cbKraj.KeyPress += new KeyPressEventHandler(cbKraj_KeyPress);
            // 
            // txtNrLokalu
            // 
            txtNrLokalu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtNrLokalu.BorderStyle = BorderStyle.Fixed3D;
            txtNrLokalu.FontPlaceholder = null;
            txtNrLokalu.ForeColorPlaceholder = Color.Empty;
            txtNrLokalu.Location = new Point(618, 42);
            txtNrLokalu.Mask = null;
            txtNrLokalu.MaxLength = 10;
            txtNrLokalu.Mulitiline = false;
            txtNrLokalu.Name = "txtNrLokalu";
            txtNrLokalu.Placeholder = "Nr lokalu";
            txtNrLokalu.ScrollBars = ScrollBars.None;
            txtNrLokalu.SelectionLength = 0;
            txtNrLokalu.SelectionStart = 0;
            txtNrLokalu.Size = new Size(78, 23);
            txtNrLokalu.TabIndex = 5;
            txtNrLokalu.TextAlign = HorizontalAlignment.Left;
            txtNrLokalu.KeyPress += new KeyPressEventHandler(txtNrLokalu_KeyPress);
            // 
            // label34
            // 
            label34.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label34.Location = new Point(601, 42);
            label34.Name = "label34";
            label34.Size = new Size(11, 23);
            label34.TabIndex = 41;
            label34.Text = "/";
            label34.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNrDomu
            // 
            txtNrDomu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtNrDomu.BorderStyle = BorderStyle.Fixed3D;
            txtNrDomu.FontPlaceholder = null;
            txtNrDomu.ForeColorPlaceholder = Color.Empty;
            txtNrDomu.Location = new Point(514, 42);
            txtNrDomu.Mask = null;
            txtNrDomu.MaxLength = 10;
            txtNrDomu.Mulitiline = false;
            txtNrDomu.Name = "txtNrDomu";
            txtNrDomu.Placeholder = "Nr domu";
            txtNrDomu.ScrollBars = ScrollBars.None;
            txtNrDomu.SelectionLength = 0;
            txtNrDomu.SelectionStart = 0;
            txtNrDomu.Size = new Size(78, 23);
            txtNrDomu.TabIndex = 4;
            txtNrDomu.TextAlign = HorizontalAlignment.Left;
            txtNrDomu.KeyPress += new KeyPressEventHandler(txtNrDomu_KeyPress);
            // 
            // label24
            // 
            label24.Location = new Point(28, 158);
            label24.Name = "label24";
            label24.Size = new Size(82, 23);
            label24.TabIndex = 32;
            label24.Text = "Wystawca";
            label24.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(label24, "Wystawca dokumentu (więcej osób po przecinku);");
            // 
            // txtKrs
            // 
            txtKrs.BorderStyle = BorderStyle.Fixed3D;
            txtKrs.FontPlaceholder = null;
            txtKrs.ForeColorPlaceholder = Color.Empty;
            txtKrs.Location = new Point(578, 100);
            txtKrs.Mask = null;
            txtKrs.MaxLength = 15;
            txtKrs.Mulitiline = false;
            txtKrs.Name = "txtKrs";
            txtKrs.Placeholder = "KRS";
            txtKrs.ScrollBars = ScrollBars.None;
            txtKrs.SelectionLength = 0;
            txtKrs.SelectionStart = 0;
            txtKrs.Size = new Size(118, 23);
            txtKrs.TabIndex = 12;
            txtKrs.TextAlign = HorizontalAlignment.Left;
            txtKrs.KeyPress += new KeyPressEventHandler(txtKrs_KeyPress);
            // 
            // Label7
            // 
            Label7.Location = new Point(524, 100);
            Label7.Name = "Label7";
            Label7.Size = new Size(48, 23);
            Label7.TabIndex = 31;
            Label7.Text = "KRS";
            Label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            label35.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label35.Location = new Point(487, 42);
            label35.Name = "label35";
            label35.Size = new Size(24, 23);
            label35.TabIndex = 40;
            label35.Text = "nr";
            label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tabSprzedawca
            // 
            tabSprzedawca.BackColor = SystemColors.Control;
            tabSprzedawca.Controls.Add(txtGLNsp);
            tabSprzedawca.Controls.Add(label40);
            tabSprzedawca.Controls.Add(chbJST);
            tabSprzedawca.Controls.Add(cbKrajSp);
            tabSprzedawca.Controls.Add(txtNrLokaluSp);
            tabSprzedawca.Controls.Add(label36);
            tabSprzedawca.Controls.Add(txtNrDomuSp);
            tabSprzedawca.Controls.Add(label37);
            tabSprzedawca.Controls.Add(txtBDOsp);
            tabSprzedawca.Controls.Add(label31);
            tabSprzedawca.Controls.Add(txtKrsSp);
            tabSprzedawca.Controls.Add(label25);
            tabSprzedawca.Controls.Add(txtNip2Sp);
            tabSprzedawca.Controls.Add(label26);
            tabSprzedawca.Controls.Add(txtKodPocztSp);
            tabSprzedawca.Controls.Add(label27);
            tabSprzedawca.Controls.Add(txtRegonSp);
            tabSprzedawca.Controls.Add(label28);
            tabSprzedawca.Controls.Add(label29);
            tabSprzedawca.Controls.Add(txtNazwaSp);
            tabSprzedawca.Controls.Add(txtUlicaSp);
            tabSprzedawca.Controls.Add(txtNipSp);
            tabSprzedawca.Controls.Add(txtMiejscowoscSp);
            tabSprzedawca.Location = new Point(4, 24);
            tabSprzedawca.Name = "tabSprzedawca";
            tabSprzedawca.Padding = new Padding(3);
            tabSprzedawca.Size = new Size(720, 398);
            tabSprzedawca.TabIndex = 5;
            tabSprzedawca.Text = "Sprzedawca";
            // 
            // txtGLNsp
            // 
            txtGLNsp.BorderStyle = BorderStyle.Fixed3D;
            txtGLNsp.FontPlaceholder = null;
            txtGLNsp.ForeColorPlaceholder = Color.Empty;
            txtGLNsp.Location = new Point(373, 129);
            txtGLNsp.Mask = null;
            txtGLNsp.MaxLength = 13;
            txtGLNsp.Mulitiline = false;
            txtGLNsp.Name = "txtGLNSp";
            txtGLNsp.Placeholder = "Globalny Numer Lokalizacyjny";
            txtGLNsp.ScrollBars = ScrollBars.None;
            txtGLNsp.SelectionLength = 0;
            txtGLNsp.SelectionStart = 0;
            txtGLNsp.Size = new Size(168, 23);
            txtGLNsp.TabIndex = 47;
            txtGLNsp.TextAlign = HorizontalAlignment.Left;
            txtGLNsp.KeyPress += new KeyPressEventHandler(txtGLNSp_KeyPress);
            // 
            // label40
            // 
            label40.Location = new Point(265, 129);
            label40.Name = "label40";
            label40.Size = new Size(102, 23);
            label40.TabIndex = 4447;
            label40.Text = "nr GLN";
            label40.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chbJST
            // 
            chbJST.AutoSize = true;
            chbJST.Location = new Point(112, 158);
            chbJST.Name = "chbJST";
            chbJST.Size = new Size(219, 19);
            chbJST.TabIndex = 48;
            chbJST.Text = "Jednostka Samorządu Terytorialnego";
            chbJST.UseVisualStyleBackColor = false;
            // 
            // cbKrajSp
            // 
            cbKrajSp.DropDownStyle = ComboBoxStyle.DropDownList;
            cbKrajSp.Location = new Point(514, 70);
            cbKrajSp.Name = "cbKrajSp";
            cbKrajSp.Size = new Size(182, 23);
            cbKrajSp.TabIndex = 40;
            cbKrajSp.KeyPress += new KeyPressEventHandler(cbKrajSp_KeyPress);
            // 
            // txtNrLokaluSp
            // 
            txtNrLokaluSp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtNrLokaluSp.BorderStyle = BorderStyle.Fixed3D;
            txtNrLokaluSp.FontPlaceholder = null;
            txtNrLokaluSp.ForeColorPlaceholder = Color.Empty;
            txtNrLokaluSp.Location = new Point(618, 42);
            txtNrLokaluSp.Mask = null;
            txtNrLokaluSp.MaxLength = 10;
            txtNrLokaluSp.Mulitiline = false;
            txtNrLokaluSp.Name = "txtNrLokaluSp";
            txtNrLokaluSp.Placeholder = "Nr lokalu";
            txtNrLokaluSp.ScrollBars = ScrollBars.None;
            txtNrLokaluSp.SelectionLength = 0;
            txtNrLokaluSp.SelectionStart = 0;
            txtNrLokaluSp.Size = new Size(78, 23);
            txtNrLokaluSp.TabIndex = 37;
            txtNrLokaluSp.TextAlign = HorizontalAlignment.Left;
            txtNrLokaluSp.KeyPress += new KeyPressEventHandler(txtNrLokaluSp_KeyPress);
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label36.Location = new Point(601, 42);
            label36.Name = "label36";
            label36.Size = new Size(11, 18);
            label36.TabIndex = 51;
            label36.Text = "/";
            label36.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNrDomuSp
            // 
            txtNrDomuSp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtNrDomuSp.BorderStyle = BorderStyle.Fixed3D;
            txtNrDomuSp.FontPlaceholder = null;
            txtNrDomuSp.ForeColorPlaceholder = Color.Empty;
            txtNrDomuSp.Location = new Point(514, 42);
            txtNrDomuSp.Mask = null;
            txtNrDomuSp.MaxLength = 10;
            txtNrDomuSp.Mulitiline = false;
            txtNrDomuSp.Name = "txtNrDomuSp";
            txtNrDomuSp.Placeholder = "Nr domu";
            txtNrDomuSp.ScrollBars = ScrollBars.None;
            txtNrDomuSp.SelectionLength = 0;
            txtNrDomuSp.SelectionStart = 0;
            txtNrDomuSp.Size = new Size(78, 23);
            txtNrDomuSp.TabIndex = 36;
            txtNrDomuSp.TextAlign = HorizontalAlignment.Left;
            txtNrDomuSp.KeyPress += new KeyPressEventHandler(txtNrDomuSp_KeyPress);
            // 
            // label37
            // 
            label37.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label37.Location = new Point(487, 42);
            label37.Name = "label37";
            label37.Size = new Size(24, 18);
            label37.TabIndex = 50;
            label37.Text = "nr";
            label37.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBDOsp
            // 
            txtBDOsp.BorderStyle = BorderStyle.Fixed3D;
            txtBDOsp.FontPlaceholder = null;
            txtBDOsp.ForeColorPlaceholder = Color.Empty;
            txtBDOsp.Location = new Point(112, 129);
            txtBDOsp.Mask = null;
            txtBDOsp.MaxLength = 50;
            txtBDOsp.Mulitiline = false;
            txtBDOsp.Name = "txtBDOsp";
            txtBDOsp.Placeholder = "nr rejestrowy BDO";
            txtBDOsp.ScrollBars = ScrollBars.None;
            txtBDOsp.SelectionLength = 0;
            txtBDOsp.SelectionStart = 0;
            txtBDOsp.Size = new Size(142, 23);
            txtBDOsp.TabIndex = 46;
            txtBDOsp.TextAlign = HorizontalAlignment.Left;
            txtBDOsp.KeyPress += new KeyPressEventHandler(textBox21_KeyPress);
            // 
            // label31
            // 
            label31.Location = new Point(4, 129);
            label31.Name = "label31";
            label31.Size = new Size(102, 23);
            label31.TabIndex = 47;
            label31.Text = "nr rejestrowy BDO";
            label31.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKrsSp
            // 
            txtKrsSp.BorderStyle = BorderStyle.Fixed3D;
            txtKrsSp.FontPlaceholder = null;
            txtKrsSp.ForeColorPlaceholder = Color.Empty;
            txtKrsSp.Location = new Point(578, 100);
            txtKrsSp.Mask = null;
            txtKrsSp.MaxLength = 15;
            txtKrsSp.Mulitiline = false;
            txtKrsSp.Name = "txtKrsSp";
            txtKrsSp.Placeholder = "KRS";
            txtKrsSp.ScrollBars = ScrollBars.None;
            txtKrsSp.SelectionLength = 0;
            txtKrsSp.SelectionStart = 0;
            txtKrsSp.Size = new Size(118, 23);
            txtKrsSp.TabIndex = 44;
            txtKrsSp.TextAlign = HorizontalAlignment.Left;
            txtKrsSp.KeyPress += new KeyPressEventHandler(txtKrsSp_KeyPress);
            // 
            // label25
            // 
            label25.Location = new Point(524, 100);
            label25.Name = "label25";
            label25.Size = new Size(48, 23);
            label25.TabIndex = 45;
            label25.Text = "KRS";
            label25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNip2Sp
            // 
            txtNip2Sp.BorderStyle = BorderStyle.Fixed3D;
            txtNip2Sp.FontPlaceholder = null;
            txtNip2Sp.ForeColorPlaceholder = Color.Empty;
            txtNip2Sp.Location = new Point(112, 100);
            txtNip2Sp.Mask = null;
            txtNip2Sp.MaxLength = 2;
            txtNip2Sp.Mulitiline = false;
            txtNip2Sp.Name = "txtNip2Sp";
            txtNip2Sp.Placeholder = "";
            txtNip2Sp.ScrollBars = ScrollBars.None;
            txtNip2Sp.SelectionLength = 0;
            txtNip2Sp.SelectionStart = 0;
            txtNip2Sp.Size = new Size(20, 23);
            txtNip2Sp.TabIndex = 41;
            txtNip2Sp.TextAlign = HorizontalAlignment.Left;
            txtNip2Sp.KeyPress += new KeyPressEventHandler(txtNip2Sp_KeyPress);
            // 
            // label26
            // 
            label26.Location = new Point(28, 42);
            label26.Name = "label26";
            label26.Size = new Size(82, 23);
            label26.TabIndex = 34;
            label26.Text = "ul.";
            label26.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKodPocztSp
            // 
            txtKodPocztSp.BorderStyle = BorderStyle.Fixed3D;
            txtKodPocztSp.FontPlaceholder = null;
            txtKodPocztSp.ForeColorPlaceholder = Color.Empty;
            txtKodPocztSp.Location = new Point(112, 71);
            txtKodPocztSp.Mask = null;
            txtKodPocztSp.MaxLength = 10;
            txtKodPocztSp.Mulitiline = false;
            txtKodPocztSp.Name = "txtKodPocztSp";
            txtKodPocztSp.Placeholder = "Kod pocztowy";
            txtKodPocztSp.ScrollBars = ScrollBars.None;
            txtKodPocztSp.SelectionLength = 0;
            txtKodPocztSp.SelectionStart = 0;
            txtKodPocztSp.Size = new Size(80, 23);
            txtKodPocztSp.TabIndex = 38;
            txtKodPocztSp.TextAlign = HorizontalAlignment.Left;
            txtKodPocztSp.KeyPress += new KeyPressEventHandler(txtKodPocztSp_KeyPress);
            // 
            // label27
            // 
            label27.Location = new Point(28, 100);
            label27.Name = "label27";
            label27.Size = new Size(82, 23);
            label27.TabIndex = 40;
            label27.Text = "NIP";
            label27.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRegonSp
            // 
            txtRegonSp.BorderStyle = BorderStyle.Fixed3D;
            txtRegonSp.FontPlaceholder = null;
            txtRegonSp.ForeColorPlaceholder = Color.Empty;
            txtRegonSp.Location = new Point(373, 100);
            txtRegonSp.Mask = null;
            txtRegonSp.MaxLength = 10;
            txtRegonSp.Mulitiline = false;
            txtRegonSp.Name = "txtRegonSp";
            txtRegonSp.Placeholder = "REGON";
            txtRegonSp.ScrollBars = ScrollBars.None;
            txtRegonSp.SelectionLength = 0;
            txtRegonSp.SelectionStart = 0;
            txtRegonSp.Size = new Size(118, 23);
            txtRegonSp.TabIndex = 43;
            txtRegonSp.TextAlign = HorizontalAlignment.Left;
            txtRegonSp.KeyPress += new KeyPressEventHandler(txtRegonSp_KeyPress);
            // 
            // label28
            // 
            label28.Location = new Point(319, 100);
            label28.Name = "label28";
            label28.Size = new Size(48, 23);
            label28.TabIndex = 43;
            label28.Text = "REGON";
            label28.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            label29.Location = new Point(24, 13);
            label29.Name = "label29";
            label29.Size = new Size(82, 23);
            label29.TabIndex = 32;
            label29.Text = "Sprzedawca";
            label29.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNazwaSp
            // 
            txtNazwaSp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNazwaSp.BorderStyle = BorderStyle.Fixed3D;
            txtNazwaSp.FontPlaceholder = null;
            txtNazwaSp.ForeColorPlaceholder = Color.Empty;
            txtNazwaSp.Location = new Point(112, 13);
            txtNazwaSp.Mask = null;
            txtNazwaSp.MaxLength = 255;
            txtNazwaSp.Mulitiline = false;
            txtNazwaSp.Name = "txtNazwaSp";
            txtNazwaSp.Placeholder = "Nazwa firmy";
            txtNazwaSp.ScrollBars = ScrollBars.None;
            txtNazwaSp.SelectionLength = 0;
            txtNazwaSp.SelectionStart = 0;
            txtNazwaSp.Size = new Size(584, 23);
            txtNazwaSp.TabIndex = 33;
            txtNazwaSp.Tag = "";
            txtNazwaSp.TextAlign = HorizontalAlignment.Left;
            txtNazwaSp.KeyPress += new KeyPressEventHandler(txtNazwaSp_KeyPress);
            // 
            // txtUlicaSp
            // 
            txtUlicaSp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUlicaSp.BorderStyle = BorderStyle.Fixed3D;
            txtUlicaSp.FontPlaceholder = null;
            txtUlicaSp.ForeColorPlaceholder = Color.Empty;
            txtUlicaSp.Location = new Point(112, 42);
            txtUlicaSp.Mask = null;
            txtUlicaSp.MaxLength = 70;
            txtUlicaSp.Mulitiline = false;
            txtUlicaSp.Name = "txtUlicaSp";
            txtUlicaSp.Placeholder = "Ulica";
            txtUlicaSp.ScrollBars = ScrollBars.None;
            txtUlicaSp.SelectionLength = 0;
            txtUlicaSp.SelectionStart = 0;
            txtUlicaSp.Size = new Size(371, 23);
            txtUlicaSp.TabIndex = 35;
            txtUlicaSp.TextAlign = HorizontalAlignment.Left;
            txtUlicaSp.KeyPress += new KeyPressEventHandler(txtUlicaSp_KeyPress);
            // 
            // txtNipSp
            // 
            txtNipSp.BorderStyle = BorderStyle.Fixed3D;
            txtNipSp.FontPlaceholder = null;
            txtNipSp.ForeColorPlaceholder = Color.Empty;
            txtNipSp.Location = new Point(138, 100);
            txtNipSp.Mask = null;
            txtNipSp.MaxLength = 20;
            txtNipSp.Mulitiline = false;
            txtNipSp.Name = "txtNipSp";
            txtNipSp.Placeholder = "NIP";
            txtNipSp.ScrollBars = ScrollBars.None;
            txtNipSp.SelectionLength = 0;
            txtNipSp.SelectionStart = 0;
            txtNipSp.Size = new Size(116, 23);
            txtNipSp.TabIndex = 42;
            txtNipSp.TextAlign = HorizontalAlignment.Left;
            txtNipSp.KeyPress += new KeyPressEventHandler(txtNipSp_KeyPress);
            // 
            // txtMiejscowoscSp
            // 
            txtMiejscowoscSp.BorderStyle = BorderStyle.Fixed3D;
            txtMiejscowoscSp.FontPlaceholder = null;
            txtMiejscowoscSp.ForeColorPlaceholder = Color.Empty;
            txtMiejscowoscSp.Location = new Point(198, 71);
            txtMiejscowoscSp.Mask = null;
            txtMiejscowoscSp.MaxLength = 50;
            txtMiejscowoscSp.Mulitiline = false;
            txtMiejscowoscSp.Name = "txtMiejscowoscSp";
            txtMiejscowoscSp.Placeholder = "Miejscowość";
            txtMiejscowoscSp.ScrollBars = ScrollBars.None;
            txtMiejscowoscSp.SelectionLength = 0;
            txtMiejscowoscSp.SelectionStart = 0;
            txtMiejscowoscSp.Size = new Size(285, 23);
            txtMiejscowoscSp.TabIndex = 39;
            txtMiejscowoscSp.TextAlign = HorizontalAlignment.Left;
            txtMiejscowoscSp.KeyPress += new KeyPressEventHandler(txtMiejscowoscSp_KeyPress);
            // 
            // tabBanki
            // 
            tabBanki.Controls.Add(btUsun);
            tabBanki.Controls.Add(btEdycja);
            tabBanki.Controls.Add(btDodaj);
            tabBanki.Controls.Add(grBanki);
            tabBanki.Location = new Point(4, 24);
            tabBanki.Name = "tabBanki";
            tabBanki.Size = new Size(720, 398);
            tabBanki.TabIndex = 3;
            tabBanki.Text = "Banki";
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btUsun.Location = new Point(636, 368);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(75, 23);
            btUsun.TabIndex = 63;
            btUsun.Text = "Usuń";
            btUsun.Click += new EventHandler(btUsun_Click);
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btEdycja.Location = new Point(555, 368);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(75, 23);
            btEdycja.TabIndex = 62;
            btEdycja.Text = "Edytuj";
            btEdycja.Click += new EventHandler(btEdycja_Click);
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btDodaj.Location = new Point(474, 368);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(75, 23);
            btDodaj.TabIndex = 61;
            btDodaj.Text = "Dodaj";
            btDodaj.Click += new EventHandler(btDodaj_Click);
            // 
            // grBanki
            // 
            grBanki.AllowUserToAddRows = false;
            grBanki.AllowUserToDeleteRows = false;
            grBanki.AllowUserToResizeRows = false;
            grBanki.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grBanki.BackgroundColor = SystemColors.Control;
            grBanki.BorderStyle = BorderStyle.None;
            grBanki.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            naglowekStyl.Alignment = DataGridViewContentAlignment.MiddleLeft;
            naglowekStyl.BackColor = SystemColors.Control;
            naglowekStyl.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            naglowekStyl.ForeColor = SystemColors.WindowText;
            naglowekStyl.SelectionBackColor = SystemColors.Highlight;
            naglowekStyl.SelectionForeColor = SystemColors.HighlightText;
            naglowekStyl.WrapMode = DataGridViewTriState.True;
            grBanki.ColumnHeadersDefaultCellStyle = naglowekStyl;
            grBanki.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grBanki.Columns.AddRange(new DataGridViewColumn[] { colId, colNazwa, colNr, colSwift, colDomyslny });
            grBanki.EditMode = DataGridViewEditMode.EditProgrammatically;
            grBanki.GridColor = SystemColors.ControlLight;
            grBanki.Location = new Point(16, 13);
            grBanki.Name = "grBanki";
            grBanki.ReadOnly = true;
            grBanki.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grBanki.RowHeadersVisible = false;
            grBanki.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            grBanki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grBanki.Size = new Size(691, 349);
            grBanki.TabIndex = 60;
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.MinimumWidth = 2;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 23;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            colNazwa.Width = 150;
            // 
            // colNr
            // 
            colNr.DataPropertyName = "Nr";
            colNr.HeaderText = "Numer";
            colNr.Name = "colNr";
            colNr.ReadOnly = true;
            colNr.Width = 250;
            // 
            // colSwift
            // 
            colSwift.DataPropertyName = "swift";
            colSwift.HeaderText = "SWIFT";
            colSwift.Name = "colSwift";
            colSwift.ReadOnly = true;
            colSwift.Width = 80;
            // 
            // colDomyslny
            // 
            colDomyslny.DataPropertyName = "domyslny";
            colDomyslny.HeaderText = "Domyślny";
            colDomyslny.Name = "colDomyslny";
            colDomyslny.ReadOnly = true;
            colDomyslny.Width = 80;
            // 
            // tabInne
            // 
            tabInne.Controls.Add(txtGLN);
            tabInne.Controls.Add(label23);
            tabInne.Controls.Add(gbJPKFA);
            tabInne.Controls.Add(txtPodstawaPrawna);
            tabInne.Controls.Add(chbPlatnikVat);
            tabInne.Controls.Add(txtBDO);
            tabInne.Controls.Add(label30);
            tabInne.Location = new Point(4, 24);
            tabInne.Name = "tabInne";
            tabInne.Size = new Size(720, 398);
            tabInne.TabIndex = 7;
            tabInne.Text = "Inne";
            // 
            // txtGLN
            // 
            txtGLN.BorderStyle = BorderStyle.Fixed3D;
            txtGLN.FontPlaceholder = null;
            txtGLN.ForeColorPlaceholder = Color.Empty;
            txtGLN.Location = new Point(128, 91);
            txtGLN.Mask = null;
            txtGLN.MaxLength = 13;
            txtGLN.Mulitiline = false;
            txtGLN.Name = "txtGLN";
            txtGLN.Placeholder = "Globalny Numer Lokalizacyjny";
            txtGLN.ScrollBars = ScrollBars.None;
            txtGLN.SelectionLength = 0;
            txtGLN.SelectionStart = 0;
            txtGLN.Size = new Size(168, 23);
            txtGLN.TabIndex = 43;
            txtGLN.TextAlign = HorizontalAlignment.Left;
            txtGLN.KeyPress += new KeyPressEventHandler(txtGLN_KeyPress);
            // 
            // label23
            // 
            label23.Location = new Point(20, 91);
            label23.Name = "label23";
            label23.Size = new Size(102, 23);
            label23.TabIndex = 43;
            label23.Text = "nr GLN";
            label23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbJPKFA
            // 
            gbJPKFA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbJPKFA.Controls.Add(txtIMPLVATID);
            gbJPKFA.Controls.Add(label39);
            gbJPKFA.Controls.Add(txtEUPLVATID);
            gbJPKFA.Controls.Add(label38);
            gbJPKFA.Location = new Point(4, 120);
            gbJPKFA.Name = "gbJPKFA";
            gbJPKFA.Size = new Size(708, 86);
            gbJPKFA.TabIndex = 44;
            gbJPKFA.TabStop = false;
            gbJPKFA.Text = "Do JPK_FA wstawiaj";
            // 
            // txtIMPLVATID
            // 
            txtIMPLVATID.BorderStyle = BorderStyle.Fixed3D;
            txtIMPLVATID.FontPlaceholder = null;
            txtIMPLVATID.ForeColorPlaceholder = Color.Empty;
            txtIMPLVATID.Location = new Point(196, 48);
            txtIMPLVATID.Mask = null;
            txtIMPLVATID.MaxLength = 12;
            txtIMPLVATID.Mulitiline = false;
            txtIMPLVATID.Name = "txtIMPLVATID";
            txtIMPLVATID.Placeholder = "nr IMPLVATID";
            txtIMPLVATID.ScrollBars = ScrollBars.None;
            txtIMPLVATID.SelectionLength = 0;
            txtIMPLVATID.SelectionStart = 0;
            txtIMPLVATID.Size = new Size(168, 23);
            txtIMPLVATID.TabIndex = 46;
            txtIMPLVATID.TextAlign = HorizontalAlignment.Left;
            txtIMPLVATID.KeyPress += new KeyPressEventHandler(txtIMPLVATID_KeyPress);
            txtIMPLVATID.KeyUp += new KeyEventHandler(txtIMPLVATID_KeyUp);
            // 
            // label39
            // 
            label39.Location = new Point(6, 48);
            label39.Name = "label39";
            label39.Size = new Size(184, 23);
            label39.TabIndex = 43;
            label39.Text = "Nr identyfikacyjny VAT IMPLVATID";
            label39.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEUPLVATID
            // 
            txtEUPLVATID.BorderStyle = BorderStyle.Fixed3D;
            txtEUPLVATID.FontPlaceholder = null;
            txtEUPLVATID.ForeColorPlaceholder = Color.Empty;
            txtEUPLVATID.Location = new Point(196, 19);
            txtEUPLVATID.Mask = null;
            txtEUPLVATID.MaxLength = 11;
            txtEUPLVATID.Mulitiline = false;
            txtEUPLVATID.Name = "txtEUPLVATID";
            txtEUPLVATID.Placeholder = "nr EUPLVATID";
            txtEUPLVATID.ScrollBars = ScrollBars.None;
            txtEUPLVATID.SelectionLength = 0;
            txtEUPLVATID.SelectionStart = 0;
            txtEUPLVATID.Size = new Size(168, 23);
            txtEUPLVATID.TabIndex = 45;
            txtEUPLVATID.TextAlign = HorizontalAlignment.Left;
            txtEUPLVATID.KeyPress += new KeyPressEventHandler(txtEUPLVATID_KeyPress);
            txtEUPLVATID.KeyUp += new KeyEventHandler(txtEUPLVATID_KeyUp);
            // 
            // label38
            // 
            label38.Location = new Point(6, 19);
            label38.Name = "label38";
            label38.Size = new Size(184, 18);
            label38.TabIndex = 41;
            label38.Text = "Nr identyfikacyjny VAT EUPLVATID";
            label38.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPodstawaPrawna
            // 
            txtPodstawaPrawna.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPodstawaPrawna.BorderStyle = BorderStyle.Fixed3D;
            txtPodstawaPrawna.FontPlaceholder = null;
            txtPodstawaPrawna.ForeColorPlaceholder = Color.Empty;
            txtPodstawaPrawna.Location = new Point(128, 33);
            txtPodstawaPrawna.Mask = null;
            txtPodstawaPrawna.MaxLength = 255;
            txtPodstawaPrawna.Mulitiline = false;
            txtPodstawaPrawna.Name = "txtPodstawaPrawna";
            txtPodstawaPrawna.Placeholder = "Podstawa prawna zwolnienia z VAT";
            txtPodstawaPrawna.ScrollBars = ScrollBars.None;
            txtPodstawaPrawna.SelectionLength = 0;
            txtPodstawaPrawna.SelectionStart = 0;
            txtPodstawaPrawna.Size = new Size(584, 23);
            txtPodstawaPrawna.TabIndex = 41;
            txtPodstawaPrawna.TextAlign = HorizontalAlignment.Left;
            txtPodstawaPrawna.Visible = false;
            txtPodstawaPrawna.KeyPress += new KeyPressEventHandler(txtPodstawaPrawna_KeyPress);
            // 
            // chbPlatnikVat
            // 
            chbPlatnikVat.AutoSize = true;
            chbPlatnikVat.Checked = true;
            chbPlatnikVat.CheckState = CheckState.Checked;
            chbPlatnikVat.Location = new Point(128, 12);
            chbPlatnikVat.Name = "chbPlatnikVat";
            chbPlatnikVat.Size = new Size(170, 19);
            chbPlatnikVat.TabIndex = 38;
            chbPlatnikVat.Text = "Firma jest podatnikiem VAT";
            chbPlatnikVat.UseVisualStyleBackColor = true;
            chbPlatnikVat.CheckedChanged += new EventHandler(chbPlatnikVat_CheckedChanged);
            chbPlatnikVat.KeyPress += new KeyPressEventHandler(chbPlatnikVat_KeyPress);
            // 
            // txtBDO
            // 
            txtBDO.BorderStyle = BorderStyle.Fixed3D;
            txtBDO.FontPlaceholder = null;
            txtBDO.ForeColorPlaceholder = Color.Empty;
            txtBDO.Location = new Point(128, 62);
            txtBDO.Mask = null;
            txtBDO.MaxLength = 50;
            txtBDO.Mulitiline = false;
            txtBDO.Name = "txtBDO";
            txtBDO.Placeholder = "nr rejestrowy BDO";
            txtBDO.ScrollBars = ScrollBars.None;
            txtBDO.SelectionLength = 0;
            txtBDO.SelectionStart = 0;
            txtBDO.Size = new Size(168, 23);
            txtBDO.TabIndex = 42;
            txtBDO.TextAlign = HorizontalAlignment.Left;
            txtBDO.KeyPress += new KeyPressEventHandler(txtBDO_KeyPress);
            // 
            // label30
            // 
            label30.Location = new Point(20, 62);
            label30.Name = "label30";
            label30.Size = new Size(102, 23);
            label30.TabIndex = 39;
            label30.Text = "nr rejestrowy BDO";
            label30.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tabSmtp
            // 
            tabSmtp.BackColor = SystemColors.Control;
            tabSmtp.Controls.Add(btWyslijTestEmail);
            tabSmtp.Controls.Add(ikonaPomoc);
            tabSmtp.Controls.Add(label33);
            tabSmtp.Controls.Add(txtEmailUDW);
            tabSmtp.Controls.Add(txtEmailBody);
            tabSmtp.Controls.Add(cbEmailSMTPSSL);
            tabSmtp.Controls.Add(Label22);
            tabSmtp.Controls.Add(Label21);
            tabSmtp.Controls.Add(txtEmailSubject);
            tabSmtp.Controls.Add(Label20);
            tabSmtp.Controls.Add(Label19);
            tabSmtp.Controls.Add(txtEmailSmtpPort);
            tabSmtp.Controls.Add(Label18);
            tabSmtp.Controls.Add(txtEmailSmtpPass);
            tabSmtp.Controls.Add(Label17);
            tabSmtp.Controls.Add(txtEmailSmtpUser);
            tabSmtp.Controls.Add(Label16);
            tabSmtp.Controls.Add(txtEmailSmtpServer);
            tabSmtp.Controls.Add(Label9);
            tabSmtp.Controls.Add(Label8);
            tabSmtp.Controls.Add(txtEmailFrom);
            tabSmtp.Location = new Point(4, 24);
            tabSmtp.Name = "tabSmtp";
            tabSmtp.Size = new Size(720, 398);
            tabSmtp.TabIndex = 4;
            tabSmtp.Text = "SMTP";
            // 
            // btWyslijTestEmail
            // 
            btWyslijTestEmail.AccessibleDescription = "";
            btWyslijTestEmail.AccessibleName = "";
            btWyslijTestEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btWyslijTestEmail.Location = new Point(4, 350);
            btWyslijTestEmail.Name = "btWyslijTestEmail";
            btWyslijTestEmail.Size = new Size(130, 47);
            btWyslijTestEmail.TabIndex = 101;
            btWyslijTestEmail.Tag = "";
            btWyslijTestEmail.Text = "Sprawdź połączenie SMTP";
            btWyslijTestEmail.Click += new EventHandler(btWyslijTestEmail_Click);
            // 
            // ikonaPomoc
            // 
            ikonaPomoc.Location = new Point(118, 232);
            ikonaPomoc.Name = "ikonaPomoc";
            ikonaPomoc.Size = new Size(16, 16);
            ikonaPomoc.SizeMode = PictureBoxSizeMode.Zoom;
            ikonaPomoc.TabIndex = 25;
            ikonaPomoc.TabStop = false;
            ToolTip1.SetToolTip(ikonaPomoc, resources.GetString("ikonaPomoc.ToolTip"));
            // 
            // label33
            // 
            label33.Location = new Point(52, 60);
            label33.Name = "label33";
            label33.Size = new Size(82, 23);
            label33.TabIndex = 6;
            label33.Text = "UDW";
            label33.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailUDW
            // 
            txtEmailUDW.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailUDW.BorderStyle = BorderStyle.Fixed3D;
            txtEmailUDW.FontPlaceholder = null;
            txtEmailUDW.ForeColorPlaceholder = Color.Empty;
            txtEmailUDW.Location = new Point(140, 60);
            txtEmailUDW.Mask = null;
            txtEmailUDW.MaxLength = 70;
            txtEmailUDW.Mulitiline = false;
            txtEmailUDW.Name = "txtEmailUDW";
            txtEmailUDW.Placeholder = "Adres, na który ma zostać wysłana ukryta kopia wiadomości";
            txtEmailUDW.ScrollBars = ScrollBars.None;
            txtEmailUDW.SelectionLength = 0;
            txtEmailUDW.SelectionStart = 0;
            txtEmailUDW.Size = new Size(563, 23);
            txtEmailUDW.TabIndex = 7;
            txtEmailUDW.TextAlign = HorizontalAlignment.Left;
            txtEmailUDW.KeyPress += new KeyPressEventHandler(txtEmailUDW_KeyPress);
            // 
            // txtEmailBody
            // 
            txtEmailBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailBody.BorderStyle = BorderStyle.Fixed3D;
            txtEmailBody.FontPlaceholder = null;
            txtEmailBody.ForeColorPlaceholder = Color.Empty;
            txtEmailBody.Location = new Point(140, 230);
            txtEmailBody.Mask = null;
            txtEmailBody.MaxLength = 10000;
            txtEmailBody.Mulitiline = true;
            txtEmailBody.Name = "txtEmailBody";
            txtEmailBody.Placeholder = "";
            txtEmailBody.ScrollBars = ScrollBars.None;
            txtEmailBody.SelectionLength = 0;
            txtEmailBody.SelectionStart = 0;
            txtEmailBody.Size = new Size(563, 167);
            txtEmailBody.TabIndex = 23;
            txtEmailBody.TextAlign = HorizontalAlignment.Left;
            // 
            // cbEmailSMTPSSL
            // 
            cbEmailSMTPSSL.AutoSize = true;
            cbEmailSMTPSSL.Location = new Point(140, 176);
            cbEmailSMTPSSL.Name = "cbEmailSMTPSSL";
            cbEmailSMTPSSL.Size = new Size(42, 19);
            cbEmailSMTPSSL.TabIndex = 16;
            cbEmailSMTPSSL.Text = "tak";
            cbEmailSMTPSSL.UseVisualStyleBackColor = true;
            cbEmailSMTPSSL.KeyPress += new KeyPressEventHandler(cbSMTPSSL_KeyPress);
            // 
            // Label22
            // 
            Label22.Location = new Point(4, 232);
            Label22.Name = "Label22";
            Label22.Size = new Size(117, 18);
            Label22.TabIndex = 21;
            Label22.Text = "Treść wiadomości";
            Label22.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(Label22, resources.GetString("Label22.ToolTip"));
            // 
            // Label21
            // 
            Label21.Location = new Point(17, 201);
            Label21.Name = "Label21";
            Label21.Size = new Size(117, 23);
            Label21.TabIndex = 19;
            Label21.Text = "Tytuł wiadomości";
            Label21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailSubject
            // 
            txtEmailSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailSubject.BorderStyle = BorderStyle.Fixed3D;
            txtEmailSubject.FontPlaceholder = null;
            txtEmailSubject.ForeColorPlaceholder = Color.Empty;
            txtEmailSubject.Location = new Point(140, 201);
            txtEmailSubject.Mask = null;
            txtEmailSubject.MaxLength = 70;
            txtEmailSubject.Mulitiline = false;
            txtEmailSubject.Name = "txtEmailSubject";
            txtEmailSubject.Placeholder = "Tytuł wiadomości";
            txtEmailSubject.ScrollBars = ScrollBars.None;
            txtEmailSubject.SelectionLength = 0;
            txtEmailSubject.SelectionStart = 0;
            txtEmailSubject.Size = new Size(563, 23);
            txtEmailSubject.TabIndex = 20;
            txtEmailSubject.TextAlign = HorizontalAlignment.Left;
            txtEmailSubject.KeyPress += new KeyPressEventHandler(txtSubject_KeyPress);
            // 
            // Label20
            // 
            Label20.Location = new Point(17, 176);
            Label20.Name = "Label20";
            Label20.Size = new Size(117, 17);
            Label20.TabIndex = 15;
            Label20.Text = "SSL";
            Label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label19
            // 
            Label19.Location = new Point(17, 147);
            Label19.Name = "Label19";
            Label19.Size = new Size(117, 23);
            Label19.TabIndex = 13;
            Label19.Text = "Port";
            Label19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailSmtpPort
            // 
            txtEmailSmtpPort.BorderStyle = BorderStyle.Fixed3D;
            txtEmailSmtpPort.FontPlaceholder = null;
            txtEmailSmtpPort.ForeColorPlaceholder = Color.Empty;
            txtEmailSmtpPort.Location = new Point(140, 147);
            txtEmailSmtpPort.Mask = null;
            txtEmailSmtpPort.MaxLength = 70;
            txtEmailSmtpPort.Mulitiline = false;
            txtEmailSmtpPort.Name = "txtEmailSmtpPort";
            txtEmailSmtpPort.Placeholder = "Port SMTP";
            txtEmailSmtpPort.ScrollBars = ScrollBars.None;
            txtEmailSmtpPort.SelectionLength = 0;
            txtEmailSmtpPort.SelectionStart = 0;
            txtEmailSmtpPort.Size = new Size(131, 23);
            txtEmailSmtpPort.TabIndex = 14;
            txtEmailSmtpPort.TextAlign = HorizontalAlignment.Left;
            txtEmailSmtpPort.KeyPress += new KeyPressEventHandler(txtSmtpPort_KeyPress);
            // 
            // Label18
            // 
            Label18.Location = new Point(439, 120);
            Label18.Name = "Label18";
            Label18.Size = new Size(117, 21);
            Label18.TabIndex = 11;
            Label18.Text = "Hasło";
            Label18.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailSmtpPass
            // 
            txtEmailSmtpPass.Location = new Point(562, 118);
            txtEmailSmtpPass.MaxLength = 70;
            txtEmailSmtpPass.Name = "txtEmailSmtpPass";
            txtEmailSmtpPass.PasswordChar = '*';
            txtEmailSmtpPass.Size = new Size(138, 23);
            txtEmailSmtpPass.TabIndex = 12;
            txtEmailSmtpPass.KeyPress += new KeyPressEventHandler(txtSmtpPass_KeyPress);
            // 
            // Label17
            // 
            Label17.Location = new Point(14, 120);
            Label17.Name = "Label17";
            Label17.Size = new Size(120, 21);
            Label17.TabIndex = 9;
            Label17.Text = "Użytkownik";
            Label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailSmtpUser
            // 
            txtEmailSmtpUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailSmtpUser.BorderStyle = BorderStyle.Fixed3D;
            txtEmailSmtpUser.FontPlaceholder = null;
            txtEmailSmtpUser.ForeColorPlaceholder = Color.Empty;
            txtEmailSmtpUser.Location = new Point(140, 118);
            txtEmailSmtpUser.Mask = null;
            txtEmailSmtpUser.MaxLength = 70;
            txtEmailSmtpUser.Mulitiline = false;
            txtEmailSmtpUser.Name = "txtEmailSmtpUser";
            txtEmailSmtpUser.Placeholder = "Nazwa użytkownika SMTP";
            txtEmailSmtpUser.ScrollBars = ScrollBars.None;
            txtEmailSmtpUser.SelectionLength = 0;
            txtEmailSmtpUser.SelectionStart = 0;
            txtEmailSmtpUser.Size = new Size(249, 23);
            txtEmailSmtpUser.TabIndex = 10;
            txtEmailSmtpUser.TextAlign = HorizontalAlignment.Left;
            txtEmailSmtpUser.KeyPress += new KeyPressEventHandler(txtSmtpUser_KeyPress);
            // 
            // Label16
            // 
            Label16.Location = new Point(52, 89);
            Label16.Name = "Label16";
            Label16.Size = new Size(82, 23);
            Label16.TabIndex = 7;
            Label16.Text = "Serwer SMTP";
            Label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailSmtpServer
            // 
            txtEmailSmtpServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailSmtpServer.BorderStyle = BorderStyle.Fixed3D;
            txtEmailSmtpServer.FontPlaceholder = null;
            txtEmailSmtpServer.ForeColorPlaceholder = Color.Empty;
            txtEmailSmtpServer.Location = new Point(140, 89);
            txtEmailSmtpServer.Mask = null;
            txtEmailSmtpServer.MaxLength = 70;
            txtEmailSmtpServer.Mulitiline = false;
            txtEmailSmtpServer.Name = "txtEmailSmtpServer";
            txtEmailSmtpServer.Placeholder = "Adres serwera SMTP";
            txtEmailSmtpServer.ScrollBars = ScrollBars.None;
            txtEmailSmtpServer.SelectionLength = 0;
            txtEmailSmtpServer.SelectionStart = 0;
            txtEmailSmtpServer.Size = new Size(563, 23);
            txtEmailSmtpServer.TabIndex = 8;
            txtEmailSmtpServer.TextAlign = HorizontalAlignment.Left;
            txtEmailSmtpServer.KeyPress += new KeyPressEventHandler(txtSmtpServer_KeyPress);
            // 
            // Label9
            // 
            Label9.Location = new Point(140, 10);
            Label9.Name = "Label9";
            Label9.Size = new Size(280, 18);
            Label9.TabIndex = 6;
            Label9.Text = "Parametry do wysyłania dokumentów przez e-mail";
            Label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label8
            // 
            Label8.Location = new Point(-7, 31);
            Label8.Name = "Label8";
            Label8.Size = new Size(141, 18);
            Label8.TabIndex = 4;
            Label8.Text = "Adres e-mail";
            Label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtEmailFrom
            // 
            txtEmailFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailFrom.BorderStyle = BorderStyle.Fixed3D;
            txtEmailFrom.FontPlaceholder = null;
            txtEmailFrom.ForeColorPlaceholder = Color.Empty;
            txtEmailFrom.Location = new Point(140, 31);
            txtEmailFrom.Mask = null;
            txtEmailFrom.MaxLength = 70;
            txtEmailFrom.Mulitiline = false;
            txtEmailFrom.Name = "txtEmailFrom";
            txtEmailFrom.Placeholder = "Adres e-mail nadawcy";
            txtEmailFrom.ScrollBars = ScrollBars.None;
            txtEmailFrom.SelectionLength = 0;
            txtEmailFrom.SelectionStart = 0;
            txtEmailFrom.Size = new Size(563, 23);
            txtEmailFrom.TabIndex = 5;
            txtEmailFrom.TextAlign = HorizontalAlignment.Left;
            txtEmailFrom.KeyPress += new KeyPressEventHandler(txtEmailFrom_KeyPress);
            // 
            // tabLogo
            // 
            tabLogo.Controls.Add(btTlo);
            tabLogo.Controls.Add(txtTlo);
            tabLogo.Controls.Add(label32);
            tabLogo.Controls.Add(btLogo);
            tabLogo.Controls.Add(txtLogo);
            tabLogo.Controls.Add(Label15);
            tabLogo.Controls.Add(Label14);
            tabLogo.Controls.Add(txtGwarancja);
            tabLogo.Location = new Point(4, 24);
            tabLogo.Name = "tabLogo";
            tabLogo.Size = new Size(720, 398);
            tabLogo.TabIndex = 8;
            tabLogo.Text = "Logo";
            // 
            // btTlo
            // 
            btTlo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btTlo.Location = new Point(637, 65);
            btTlo.Name = "btTlo";
            btTlo.Size = new Size(75, 23);
            btTlo.TabIndex = 13;
            btTlo.Text = "Szukaj";
            btTlo.Click += new EventHandler(btTlo_Click);
            // 
            // txtTlo
            // 
            txtTlo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTlo.Location = new Point(148, 67);
            txtTlo.Name = "txtTlo";
            txtTlo.Size = new Size(480, 23);
            txtTlo.TabIndex = 12;
            // 
            // label32
            // 
            label32.Location = new Point(148, 47);
            label32.Name = "label32";
            label32.Size = new Size(432, 16);
            label32.TabIndex = 11;
            label32.Text = "Tło na dokumentach (ścieżka) optymalny rozmiar 2485 x 3512 px (72 dpi)";
            label32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btLogo
            // 
            btLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btLogo.Location = new Point(637, 22);
            btLogo.Name = "btLogo";
            btLogo.Size = new Size(75, 23);
            btLogo.TabIndex = 10;
            btLogo.Text = "Szukaj";
            btLogo.Click += new EventHandler(btLogo_Click);
            // 
            // txtLogo
            // 
            txtLogo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtLogo.Location = new Point(148, 24);
            txtLogo.Name = "txtLogo";
            txtLogo.Size = new Size(480, 23);
            txtLogo.TabIndex = 7;
            // 
            // Label15
            // 
            Label15.Location = new Point(148, 4);
            Label15.Name = "Label15";
            Label15.Size = new Size(432, 16);
            Label15.TabIndex = 6;
            Label15.Text = "Logo firmowe (ścieżka) optymalny rozmiar 240 x 82 px (72 dpi) lub 1000 x 343 (300 dpi)";
            Label15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label14
            // 
            Label14.Location = new Point(22, 103);
            Label14.Name = "Label14";
            Label14.Size = new Size(120, 18);
            Label14.TabIndex = 8;
            Label14.Text = "Treść gwarancji";
            Label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtGwarancja
            // 
            txtGwarancja.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtGwarancja.BorderStyle = BorderStyle.Fixed3D;
            txtGwarancja.FontPlaceholder = null;
            txtGwarancja.ForeColorPlaceholder = Color.Empty;
            txtGwarancja.Location = new Point(148, 103);
            txtGwarancja.Mask = null;
            txtGwarancja.MaxLength = 10000;
            txtGwarancja.Mulitiline = true;
            txtGwarancja.Name = "txtGwarancja";
            txtGwarancja.Placeholder = "";
            txtGwarancja.ScrollBars = ScrollBars.None;
            txtGwarancja.SelectionLength = 0;
            txtGwarancja.SelectionStart = 0;
            txtGwarancja.Size = new Size(564, 262);
            txtGwarancja.TabIndex = 15;
            txtGwarancja.TextAlign = HorizontalAlignment.Left;
            // 
            // openLogo
            // 
            openLogo.Filter = "grafika (*.jpg;*.png) | *.jpg; *.png";
            // 
            // ToolTip1
            // 
            ToolTip1.AutoPopDelay = 50000;
            ToolTip1.InitialDelay = 200;
            ToolTip1.ReshowDelay = 100;
            ToolTip1.ToolTipIcon = ToolTipIcon.Info;
            // 
            // fFirma
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(738, 466);
            Controls.Add(TabControl1);
            Controls.Add(btAnuluj);
            Controls.Add(btZapisz);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ZaldeVel.Properties.Resources.a2;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fFirma";
            StartPosition = FormStartPosition.Manual;
            Text = "Dane firmy";
            FormClosed += new FormClosedEventHandler(fFirma_FormClosed);
            Load += new EventHandler(fFirma_Load);
            TabControl1.ResumeLayout(false);
            tabPodstawowe.ResumeLayout(false);
            tabSprzedawca.ResumeLayout(false);
            tabSprzedawca.PerformLayout();
            tabBanki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grBanki).EndInit();
            tabInne.ResumeLayout(false);
            tabInne.PerformLayout();
            gbJPKFA.ResumeLayout(false);
            tabSmtp.ResumeLayout(false);
            tabSmtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ikonaPomoc).EndInit();
            tabLogo.ResumeLayout(false);
            tabLogo.PerformLayout();
            ResumeLayout(false);
        }
    }
}
