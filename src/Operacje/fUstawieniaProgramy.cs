/*
 * Shows and saves program-wide settings held in mDanePodstawowe. The constructor walks the cTypDok
 * records and fills the default-document combo with the types that the ZwolnienieZVAT, PRO and
 * PROPLUS flags allow, then selects the stored DomyslnyDokument. The Load handler copies the
 * current values into the checkboxes, fills the KSeF environment combo and enables or hides
 * controls by the same flags. btZapisz_Click reads the controls back into mDanePodstawowe,
 * persists each value through mParametry.Zapisz under a string key and finally calls
 * mParametry.Odswiez. Load and save use the same PROPLUS and modulWZ conditions for StanyZWZ and
 * dokumentyOSS, so those values are only read from controls that were filled.
 */
using System.Collections;
using ZaldeVel.Class.Ksef;

using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje;

internal class fUstawieniaProgramy : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    private Label? label1;
    private Button? btZapisz;

    internal CheckBox cbCzyArchiwizowac;
    internal Label label43;

    internal CheckBox cbAutomatycznieUL;
    internal Label Label35;

    internal CheckBox cbWlaczFinanse;
    internal Label label42;

    internal CheckBox cbMetodaKasowa;
    internal Label Label27;

    internal Label Label37;

    /// <summary>
    /// Bound in the constructor to entries keyed by Skrot. On save, its SelectedValue becomes
    /// DomyslnyDokument.
    /// </summary>
    internal ComboBox cbDomyslnyDokument;

    internal CheckBox cbPamietajWyszukiwanie;
    internal Label label2;

    internal CheckBox cbCzyNBP;
    internal Label label3;

    internal CheckBox cbSprzedwca;
    internal Label label5;

    internal CheckBox cbStanyZWZ;
    internal Label lblStanyZWZ;

    internal CheckBox cbDokumentyOSS;
    internal Label lblDokumentyOSS;

    internal CheckBox cbCzyKursAutomatycznieDoFaktury;
    internal Label label4;

    internal Label lblSrodowiskoKSeF;
    /// <summary>
    /// Holds the environment keys "0", "2" and "1" as strings, set up by UstawTestowyKSeFWComboBox.
    /// btZapisz_Click converts the selected key to an int.
    /// </summary>
    internal System.Windows.Forms.ComboBox cbSrodowiskoKSeF;

    internal Label lblCzyKSeF;
    /// <summary>
    /// Its Checked state also decides whether btZapisz_Click closes user sessions when the
    /// environment changes.
    /// </summary>
    internal CheckBox cbCzyKSeF;

    internal CheckBox CbCzyeFaktura;
    internal Label lblCzyeFaktura;
    /// <summary>
    /// Parent of every KSeF and eFaktura control, so Load hides them all at once by hiding this
    /// group.
    /// </summary>
    private GroupBox groupKSeF;
    internal Label lblOpisKsef;

    /// <summary>
    /// InitializeComponent runs first so that cbDomyslnyDokument exists before it is bound. The
    /// rest builds the document-type lists and preselects the stored default, all before the Load
    /// handler runs.
    /// </summary>
    public fUstawieniaProgramy()
    {
        InitializeComponent();
        var typDokumentu = new cTypDok(0);
        ArrayList lista = new ArrayList();
        ArrayList listaZPROFORMA = new ArrayList();
        var i = 0;
        // Odswiez comes before pierwszyRekord so the cursor starts on the first freshly read
        // record. The while loop then advances with nastepnyRekord until czyPoczatek returns true.
        typDokumentu.Odswiez();
        typDokumentu.pierwszyRekord();
        i = 1;
        lista = new ArrayList();
        string? str = null;
        // Each pass maps one record's Skrot to a label and uses flags to decide whether to add it.
        // Every branch that adds anything adds an id-keyed entry to lista, and only some branches
        // also add a Skrot-keyed entry to listaZPROFORMA. listaZPROFORMA is the list the combo
        // shows.
        while (typDokumentu.czyPoczatek() == false)
        {
            // A null Skrot becomes an empty string, which matches no case and falls to default.
            switch (typDokumentu.Skrot ?? "")
            {
                // Example: with ZwolnienieZVAT false, an FV record adds "Faktura" keyed FV to both
                // lists. With ZwolnienieZVAT true the record is skipped entirely.
                case "FV":
                {
                    if (mDanePodstawowe.ZwolnienieZVAT == false)
                    {
                        str = "Faktura";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                // FM needs ZwolnienieZVAT false and PRO exactly 1, so a PRO of 2 excludes it just
                // as 0 does.
                case "FM":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Faktura marża";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                // FZ only goes into the id-keyed list, so it never reaches the default-document
                // combo whatever PROPLUS is. PROPLUS is tested with > 0 here, unlike the == 1 test
                // used for FVWOSS.
                case "FZ":
                {
                    if (mDanePodstawowe.PROPLUS > 0)
                    {
                        str = "Faktura zakupu";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "GW":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Gwarancja";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KP":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Kasa przyjmie";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KFV":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Faktura korygująca";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "FPV":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Proforma";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "KFM":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Faktura korygująca marża";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "ZAM":
                {
                    if (mDanePodstawowe.PROPLUS > 0)
                    {
                        str = "Zamówienie";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "WDT":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Wewnątrzwspólnotowa dostawa towaru";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                // NOT has no flag check: it is always added to lista and never to listaZPROFORMA.
                case "NOT":
                {
                    str = "Nota korygująca";
                    lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                    i += 1;
                    break;
                }
                case "OFE":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Oferta";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                    }

                    // The counter here advances even when PRO is not 1 and nothing was added.
                    i += 1;
                    break;
                }
                case "OFW":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Oferta walutowa";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "FVW":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Faktura walutowa";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "PFW":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Proforma walutowa";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                // The " bez VAT" suffix is appended only when ZwolnienieZVAT is false. Only the
                // label changes between the two cases; the Skrot key stays the same.
                case "RAW":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Faktura walutowy";
                        if (mDanePodstawowe.ZwolnienieZVAT == false)
                            str += " bez VAT";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "PAR":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Paragon";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "ZAL":
                {
                    if (mDanePodstawowe.PROPLUS > 0)
                    {
                        str = "Faktura zaliczkowa";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KFZ":
                {
                    if (mDanePodstawowe.PROPLUS > 0)
                    {
                        str = "Korekta faktury zakupu";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "RUP":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Rachunek uproszczony";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                // RAC has no PRO or PROPLUS check, so it is always offered in the combo. Its label
                // gets " bez VAT" when ZwolnienieZVAT is false.
                case "RAC":
                {
                    {
                        str = "Faktura";
                        {
                            if (mDanePodstawowe.ZwolnienieZVAT == false)
                            {
                                str += " bez VAT";
                            }
                        }


                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "KRU":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Korekta rachunku uproszczonego";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KRA":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Korekta faktury";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KWDT":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Wewnątrzwspólnotowa korekta dostawy towaru";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KFVW":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PRO == 1))
                    {
                        str = "Korekta faktury walutowej";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                case "KRAW":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        {
                            str = "Korekta faktury walutowej";
                            if (mDanePodstawowe.ZwolnienieZVAT == false)
                            {
                                str += " bez VAT";
                            }
                        }


                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                // FVWOSS requires PROPLUS exactly 1, the same test that enables dokumentyOSS in
                // Load and btZapisz_Click.
                case "FVWOSS":
                {
                    if ((mDanePodstawowe.ZwolnienieZVAT == false) && (mDanePodstawowe.PROPLUS == 1))
                    {
                        str = "Faktura walutowa OSS";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "PRR":
                {
                    if (mDanePodstawowe.PRO == 1)
                    {
                        str = "Proforma";
                        if (mDanePodstawowe.ZwolnienieZVAT == false)
                            str += " bez VAT";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        listaZPROFORMA.Add(new ListValues(str, typDokumentu.Skrot));
                        i += 1;
                    }

                    break;
                }
                case "KZAL":
                {
                    if (mDanePodstawowe.PROPLUS > 0)
                    {
                        str = "Faktura zaliczkowa korygująca";
                        lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                        i += 1;
                    }

                    break;
                }
                // Any unlisted Skrot, including an empty one, is labelled with its own nazwa and
                // keyed by id. It therefore goes to lista only and cannot become the default
                // document.
                default:
                {
                    str = typDokumentu.nazwa;
                    lista.Add(new ListValues(str, typDokumentu.id.ToString()));
                    i += 1;
                    break;
                }
            }

            // Every case breaks to here, so each record advances the cursor; this is what lets the
            // loop eventually reach czyPoczatek.
            typDokumentu.nastepnyRekord();
        }

        // The selection loop below compares SelectedValue strings, so it relies on ValueMember
        // already being ShortName, the Skrot key.
        cbDomyslnyDokument.DataSource = listaZPROFORMA;
        cbDomyslnyDokument.DisplayMember = "LongName";
        cbDomyslnyDokument.ValueMember = "ShortName";

        // Any exception during selection is swallowed, so the form still opens with whatever item
        // was selected when the exception occurred.
        try
        {
            {
                var withBlock = cbDomyslnyDokument;
                i = 0;
                // Sets SelectedIndex item by item and stops at the first whose key equals
                // DomyslnyDokument. Example: with items FV, FPV, ZAM and a stored value of FPV,
                // the loop stops at index 1. A stored value absent from the list leaves the last
                // item selected, and an empty list selects nothing.
                while (i <= withBlock.Items.Count - 1)
                {
                    withBlock.SelectedIndex = i;
                    if (withBlock.SelectedValue.ToString() == mDanePodstawowe.DomyslnyDokument)
                        break;
                    i += 1;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only when disposing is true; base.Dispose runs in both
        // cases.
        if (disposing && (components is not null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void label1_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Disables the button while it runs, handles a KSeF environment change, then copies every
    /// control into mDanePodstawowe and persists it. The environment comparison must come before
    /// SrodowiskoKSeF is overwritten further down; after that, old and new values would always be
    /// equal.
    /// </summary>
    private void btZapisz_Click(object sender, EventArgs e)
    {
        btZapisz.Enabled = false;
        if (mDanePodstawowe.SrodowiskoKSeF.ToString() != cbSrodowiskoKSeF.SelectedValue.ToString() && cbCzyKSeF.Checked)
        {
            // Failures while closing sessions are ignored so that the settings are still saved.
            try
            {
                // Sessions are closed through cZarzadzanieKSef only when the stored environment is
                // neither 1 nor 2 and the current time is before a hard-coded cutoff. Example:
                // stored 0, selected 2, KSeF checked closes sessions; stored 2, selected 0 closes
                // nothing.
                if (mDanePodstawowe.SrodowiskoKSeF != 2 && mDanePodstawowe.SrodowiskoKSeF != 1 && DateTime.Now < new DateTime(2026, 1, 26))
                {
                    var cZarzadzanieKSef = new cZarzadzanieKSef();
                    cZarzadzanieKSef.ZamknijSesjeUzytkownikow();
                }
            }
            catch
            {
            }
        }

        // CzyKSeF is written only when PRO is 1. Otherwise both the in-memory flag and the stored
        // parameter keep their earlier values, whatever the checkbox shows.
        if (mDanePodstawowe.PRO == 1)
        {
            mDanePodstawowe.czyWlaczonyKSeF = cbCzyKSeF.Checked;
            mDanePodstawowe.mParametry.Zapisz("CzyKSeF", mDanePodstawowe.czyWlaczonyKSeF);
        }

        mDanePodstawowe.CzyeFaktura = CbCzyeFaktura.Checked;
        mDanePodstawowe.mParametry.Zapisz("CzyeFaktura", mDanePodstawowe.CzyeFaktura);
        // Convert.ToInt32 turns the selected key string, "0", "1" or "2", into the numeric
        // environment.
        mDanePodstawowe.SrodowiskoKSeF = Convert.ToInt32(cbSrodowiskoKSeF.SelectedValue);
        mDanePodstawowe.mParametry.Zapisz("SrodowiskoKSeF", mDanePodstawowe.SrodowiskoKSeF);
        // These assignments update in-memory state first. The matching Zapisz calls follow further
        // down and persist the values set here.
        mDanePodstawowe.Sprzedawca = cbSprzedwca.Checked;
        mDanePodstawowe.AutomatycznieUL = cbAutomatycznieUL.Checked;
        mDanePodstawowe.CzyArchiwizowac = cbCzyArchiwizowac.Checked;
        mDanePodstawowe.WlaczFinanse = cbWlaczFinanse.Checked;
        mDanePodstawowe.MetodaKasowa = cbMetodaKasowa.Checked;
        mDanePodstawowe.PamietajWyszukiwanie = cbPamietajWyszukiwanie.Checked;
        mDanePodstawowe.czyKursNBP = cbCzyNBP.Checked;
        mDanePodstawowe.czyKursAutomatycznieDoFaktury = cbCzyKursAutomatycznieDoFaktury.Checked;
        // This is the same PROPLUS and modulWZ condition Load uses. Without it, a checkbox that
        // Load never filled would overwrite the stored value with false.
        if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            mDanePodstawowe.StanyZWZ = cbStanyZWZ.Checked;
        if (mDanePodstawowe.PROPLUS == 1)
            mDanePodstawowe.dokumentyOSS = cbDokumentyOSS.Checked;
        // SelectedValue is the Skrot key of the chosen entry, because the combo is bound to
        // listaZPROFORMA with ShortName as its value member.
        mDanePodstawowe.DomyslnyDokument = cbDomyslnyDokument.SelectedValue.ToString();
        mDanePodstawowe.mParametry.Zapisz("DomyslnyDokument", mDanePodstawowe.DomyslnyDokument);
        mDanePodstawowe.mParametry.Zapisz("MetodaKasowa", mDanePodstawowe.MetodaKasowa);
        mDanePodstawowe.mParametry.Zapisz("PamietajWyszukiwanie", mDanePodstawowe.PamietajWyszukiwanie);
        mDanePodstawowe.mParametry.Zapisz("czyKursNBP", mDanePodstawowe.czyKursNBP);
        mDanePodstawowe.mParametry.Zapisz("czyKursAutomatycznieDoFaktury", mDanePodstawowe.czyKursAutomatycznieDoFaktury);
        mDanePodstawowe.mParametry.Zapisz("CzyArchiwizowac", mDanePodstawowe.CzyArchiwizowac);
        mDanePodstawowe.mParametry.Zapisz("AutomatycznieUL", mDanePodstawowe.AutomatycznieUL);
        mDanePodstawowe.mParametry.Zapisz("WlaczFinanse", mDanePodstawowe.WlaczFinanse);
        mDanePodstawowe.mParametry.Zapisz("Sprzedawca", mDanePodstawowe.Sprzedawca);
        if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            mDanePodstawowe.mParametry.Zapisz("StanyZWZ", mDanePodstawowe.StanyZWZ);
        if (mDanePodstawowe.PROPLUS == 1)
            mDanePodstawowe.mParametry.Zapisz("dokumentyOSS", mDanePodstawowe.dokumentyOSS);
        // The button is re-enabled and the message shown before mParametry.Odswiez reloads the
        // stored parameters.
        btZapisz.Enabled = true;
        cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
        mDanePodstawowe.mParametry.Odswiez();
    }

    /// <summary>
    /// Designer defaults leave several controls disabled. This handler fills them from
    /// mDanePodstawowe and enables those allowed by modulKSeF, TrialKSeF, PRO, PROPLUS and modulWZ.
    /// </summary>
    private void fUstawieniaProgramy_Load(object sender, EventArgs e)
    {
        // The automatic-KSeF checkbox and its description are unlocked only when modulKSeF or
        // TrialKSeF equals 1. Its Checked value is still loaded below either way.
        if (mDanePodstawowe.modulKSeF == 1 || mDanePodstawowe.TrialKSeF == 1)
        {
            lblCzyKSeF.Enabled = true;
            cbCzyKSeF.Enabled = true;
            lblOpisKsef.Visible = true;
        }

        // The eFaktura checkbox and the environment combo are enabled regardless of modules.
        lblCzyeFaktura.Enabled = true;
        CbCzyeFaktura.Enabled = true;
        lblSrodowiskoKSeF.Enabled = true;
        cbSrodowiskoKSeF.Enabled = true;
        cbCzyKSeF.Checked = mDanePodstawowe.czyWlaczonyKSeF;
        CbCzyeFaktura.Checked = mDanePodstawowe.CzyeFaktura;
        // Fills and selects the environment list; btZapisz_Click later compares and converts its
        // SelectedValue.
        UstawTestowyKSeFWComboBox();

        // A company with a null or empty nip gets the whole groupKSeF hidden. btZapisz_Click still
        // reads and saves the hidden controls' values.
        var firma = new cFirma();
        if (string.IsNullOrEmpty(firma.nip))
            groupKSeF.Visible = false;

        // Under VAT exemption the OSS controls are hidden. Whether they are enabled is decided
        // separately by PROPLUS below.
        if (mDanePodstawowe.ZwolnienieZVAT)
        {
            cbDokumentyOSS.Visible = false;
            lblDokumentyOSS.Visible = false;
        }

        cbSprzedwca.Checked = mDanePodstawowe.Sprzedawca;
        cbAutomatycznieUL.Checked = mDanePodstawowe.AutomatycznieUL;
        cbCzyArchiwizowac.Checked = mDanePodstawowe.CzyArchiwizowac;
        cbWlaczFinanse.Checked = mDanePodstawowe.WlaczFinanse;
        cbMetodaKasowa.Checked = mDanePodstawowe.MetodaKasowa;
        cbPamietajWyszukiwanie.Checked = mDanePodstawowe.PamietajWyszukiwanie;
        if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            cbStanyZWZ.Checked = mDanePodstawowe.StanyZWZ;
        if (mDanePodstawowe.PROPLUS == 1)
            cbDokumentyOSS.Checked = mDanePodstawowe.dokumentyOSS;
        cbCzyNBP.Checked = mDanePodstawowe.czyKursNBP;
        cbCzyKursAutomatycznieDoFaktury.Checked = mDanePodstawowe.czyKursAutomatycznieDoFaktury;
        // PRO == 1 enables these six checkboxes. Any other PRO value disables them, so the loaded
        // value is shown but cannot be changed.
        if (mDanePodstawowe.PRO == 1)
        {
            cbCzyArchiwizowac.Enabled = true;
            cbMetodaKasowa.Enabled = true;
            cbPamietajWyszukiwanie.Enabled = true;
            cbCzyNBP.Enabled = true;
            cbCzyKursAutomatycznieDoFaktury.Enabled = true;
            cbSprzedwca.Enabled = true;
        }
        else
        {
            cbCzyArchiwizowac.Enabled = false;
            cbMetodaKasowa.Enabled = false;
            cbPamietajWyszukiwanie.Enabled = false;
            cbCzyNBP.Enabled = false;
            cbCzyKursAutomatycznieDoFaktury.Enabled = false;
            cbSprzedwca.Enabled = false;
        }

        if (mDanePodstawowe.PROPLUS == 1)
        {
            cbWlaczFinanse.Enabled = true;
            cbDokumentyOSS.Enabled = true;
        }
        else
        {
            cbWlaczFinanse.Enabled = false;
            cbDokumentyOSS.Enabled = false;
        }

        // StanyZWZ needs both PROPLUS and modulWZ equal to 1, matching the condition used for
        // loading and saving it.
        if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
        {
            cbStanyZWZ.Enabled = true;
        }
        else
        {
            cbStanyZWZ.Enabled = false;
        }
    }

    /// <summary>
    /// Binds three fixed environment entries with string keys "0", "2" and "1" and selects the one
    /// matching SrodowiskoKSeF. Items.Clear empties the combo before the list is bound.
    /// </summary>
    private void UstawTestowyKSeFWComboBox()
    {
        try
        {
            {
                var l = new ArrayList();
                l.Add(new ListValues("Środowisko produkcyjne Kesf v1", "0"));
                l.Add(new ListValues("Środowisko demonstracyjne Kesf v2", "2"));
                l.Add(new ListValues("Środowisko testowe Kesf v2", "1"));
                var withBlock = cbSrodowiskoKSeF;
                withBlock.Items.Clear();
                withBlock.DataSource = l;
                withBlock.DisplayMember = "LongName";
                withBlock.ValueMember = "ShortName";

                // A stored value of -1 skips selection and leaves whatever item the binding
                // selected. Otherwise SelectedValue is set directly and then confirmed by walking
                // the items. Example: stored 2 checks "0" at index 0, matches "2" at index 1 and
                // stops; a value not in the list ends on the last item, "1".
                if (mDanePodstawowe.SrodowiskoKSeF != -1L)
                {
                    withBlock.SelectedValue = mDanePodstawowe.SrodowiskoKSeF.ToString();
                    {
                        var withBlock1 = withBlock;
                        var loopTo = withBlock1.Items.Count - 1;
                        for (int i = 0; i <= loopTo; i++)
                        {
                            withBlock1.SelectedIndex = i;
                            if (withBlock1.SelectedValue.ToString() == mDanePodstawowe.SrodowiskoKSeF.ToString())
                                break;
                        }
                    }
                }
            }
        }
        catch
        {
            // Any failure in binding or selection ends here with an attempt to select by the value
            // 1 instead of rethrowing.
            cbSrodowiskoKSeF.SelectedValue = 1;
        }
    }

    /// <summary>
    /// Creates and positions the controls. Several checkboxes and the KSeF controls start disabled,
    /// and lblOpisKsef starts hidden, so they stay locked unless Load enables them. Layout is
    /// suspended while controls are added and resumed at the end. lblOpisKsef's text comes from the
    /// form's resources, and the Load and btZapisz Click handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(fUstawieniaProgramy));
        label1 = new Label();
        btZapisz = new Button();
        cbCzyArchiwizowac = new CheckBox();
        label43 = new Label();
        cbAutomatycznieUL = new CheckBox();
        Label35 = new Label();
        cbWlaczFinanse = new CheckBox();
        label42 = new Label();
        cbMetodaKasowa = new CheckBox();
        Label27 = new Label();
        Label37 = new Label();
        cbDomyslnyDokument = new ComboBox();
        cbPamietajWyszukiwanie = new CheckBox();
        label2 = new Label();
        cbCzyNBP = new CheckBox();
        label3 = new Label();
        cbSprzedwca = new CheckBox();
        label5 = new Label();
        cbStanyZWZ = new CheckBox();
        lblStanyZWZ = new Label();
        cbDokumentyOSS = new CheckBox();
        lblDokumentyOSS = new Label();
        cbCzyKursAutomatycznieDoFaktury = new CheckBox();
        label4 = new Label();
        lblSrodowiskoKSeF = new Label();
        cbSrodowiskoKSeF = new ComboBox();
        lblCzyKSeF = new Label();
        cbCzyKSeF = new CheckBox();
        CbCzyeFaktura = new CheckBox();
        lblCzyeFaktura = new Label();
        groupKSeF = new GroupBox();
        lblOpisKsef = new Label();
        groupKSeF.SuspendLayout();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        label1.Location = new Point(12, 15);
        label1.Name = "label1";
        label1.Size = new Size(137, 17);
        label1.TabIndex = 0;
        label1.Text = "Parametry programu";
        label1.Click += new EventHandler(label1_Click);
        // 
        // btZapisz
        // 
        btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btZapisz.Location = new Point(425, 12);
        btZapisz.Name = "btZapisz";
        btZapisz.Size = new Size(75, 23);
        btZapisz.TabIndex = 100;
        btZapisz.Text = "Zapisz";
        btZapisz.UseVisualStyleBackColor = true;
        btZapisz.Click += new EventHandler(btZapisz_Click);
        // 
        // cbCzyArchiwizowac
        // 
        cbCzyArchiwizowac.Enabled = false;
        cbCzyArchiwizowac.Location = new Point(281, 131);
        cbCzyArchiwizowac.Name = "cbCzyArchiwizowac";
        cbCzyArchiwizowac.Size = new Size(44, 27);
        cbCzyArchiwizowac.TabIndex = 6;
        cbCzyArchiwizowac.Text = "tak";
        // 
        // label43
        // 
        label43.Location = new Point(12, 131);
        label43.Name = "label43";
        label43.Size = new Size(263, 23);
        label43.TabIndex = 46;
        label43.Text = "Włącz przypominanie o archiwizacji";
        label43.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbAutomatycznieUL
        // 
        cbAutomatycznieUL.Location = new Point(281, 101);
        cbAutomatycznieUL.Name = "cbAutomatycznieUL";
        cbAutomatycznieUL.Size = new Size(44, 27);
        cbAutomatycznieUL.TabIndex = 4;
        cbAutomatycznieUL.Text = "tak";
        // 
        // Label35
        // 
        Label35.Location = new Point(13, 101);
        Label35.Name = "Label35";
        Label35.Size = new Size(262, 23);
        Label35.TabIndex = 42;
        Label35.Text = "Dodawanie ul. do adresu";
        Label35.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbWlaczFinanse
        // 
        cbWlaczFinanse.Enabled = false;
        cbWlaczFinanse.Location = new Point(281, 161);
        cbWlaczFinanse.Name = "cbWlaczFinanse";
        cbWlaczFinanse.Size = new Size(44, 27);
        cbWlaczFinanse.TabIndex = 8;
        cbWlaczFinanse.Text = "tak";
        // 
        // label42
        // 
        label42.Location = new Point(12, 161);
        label42.Name = "label42";
        label42.Size = new Size(262, 23);
        label42.TabIndex = 137;
        label42.Text = "Włącz moduł finansowy";
        label42.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbMetodaKasowa
        // 
        cbMetodaKasowa.Enabled = false;
        cbMetodaKasowa.Location = new Point(281, 191);
        cbMetodaKasowa.Name = "cbMetodaKasowa";
        cbMetodaKasowa.Size = new Size(56, 27);
        cbMetodaKasowa.TabIndex = 10;
        cbMetodaKasowa.Text = "tak";
        // 
        // Label27
        // 
        Label27.Location = new Point(12, 191);
        Label27.Name = "Label27";
        Label27.Size = new Size(262, 23);
        Label27.TabIndex = 139;
        Label27.Text = "Metoda kasowa";
        Label27.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // Label37
        // 
        Label37.Location = new Point(12, 44);
        Label37.Name = "Label37";
        Label37.Size = new Size(262, 23);
        Label37.TabIndex = 141;
        Label37.Text = "Podstawowy  typ dokumentu";
        Label37.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbDomyslnyDokument
        // 
        cbDomyslnyDokument.DropDownStyle = ComboBoxStyle.DropDownList;
        cbDomyslnyDokument.ForeColor = SystemColors.WindowText;
        cbDomyslnyDokument.Location = new Point(281, 44);
        cbDomyslnyDokument.Name = "cbDomyslnyDokument";
        cbDomyslnyDokument.Size = new Size(213, 23);
        cbDomyslnyDokument.TabIndex = 0;
        // 
        // cbPamietajWyszukiwanie
        // 
        cbPamietajWyszukiwanie.Location = new Point(281, 221);
        cbPamietajWyszukiwanie.Name = "cbPamietajWyszukiwanie";
        cbPamietajWyszukiwanie.Size = new Size(56, 27);
        cbPamietajWyszukiwanie.TabIndex = 12;
        cbPamietajWyszukiwanie.Text = "tak";
        // 
        // label2
        // 
        label2.Location = new Point(12, 222);
        label2.Name = "label2";
        label2.Size = new Size(262, 23);
        label2.TabIndex = 145;
        label2.Text = "Zapamiętaj wyszukiwanie na listach";
        label2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbCzyNBP
        // 
        cbCzyNBP.Enabled = false;
        cbCzyNBP.Location = new Point(281, 251);
        cbCzyNBP.Name = "cbCzyNBP";
        cbCzyNBP.Size = new Size(179, 27);
        cbCzyNBP.TabIndex = 14;
        cbCzyNBP.Text = "tak";
        // 
        // label3
        // 
        label3.Location = new Point(12, 251);
        label3.Name = "label3";
        label3.Size = new Size(262, 32);
        label3.TabIndex = 147;
        label3.Text = "Pobieraj średnie kursy walut z NBP";
        label3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbSprzedwca
        // 
        cbSprzedwca.Enabled = false;
        cbSprzedwca.Location = new Point(281, 73);
        cbSprzedwca.Name = "cbSprzedwca";
        cbSprzedwca.Size = new Size(44, 27);
        cbSprzedwca.TabIndex = 1;
        cbSprzedwca.Text = "tak";
        // 
        // label5
        // 
        label5.Location = new Point(12, 73);
        label5.Name = "label5";
        label5.Size = new Size(263, 23);
        label5.TabIndex = 151;
        label5.Text = "Inny sprzedawca niż wystawca dokumentu";
        label5.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbStanyZWZ
        // 
        cbStanyZWZ.Enabled = false;
        cbStanyZWZ.Location = new Point(281, 317);
        cbStanyZWZ.Name = "cbStanyZWZ";
        cbStanyZWZ.Size = new Size(44, 24);
        cbStanyZWZ.TabIndex = 18;
        cbStanyZWZ.Text = "tak";
        // 
        // lblStanyZWZ
        // 
        lblStanyZWZ.Location = new Point(11, 317);
        lblStanyZWZ.Name = "lblStanyZWZ";
        lblStanyZWZ.Size = new Size(263, 23);
        lblStanyZWZ.TabIndex = 163;
        lblStanyZWZ.Text = "Włącz rozliczanie stanów towarowych z WZ";
        lblStanyZWZ.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbDokumentyOSS
        // 
        cbDokumentyOSS.Enabled = false;
        cbDokumentyOSS.Location = new Point(281, 344);
        cbDokumentyOSS.Name = "cbDokumentyOSS";
        cbDokumentyOSS.Size = new Size(44, 24);
        cbDokumentyOSS.TabIndex = 20;
        cbDokumentyOSS.Text = "tak";
        // 
        // lblDokumentyOSS
        // 
        lblDokumentyOSS.Location = new Point(12, 343);
        lblDokumentyOSS.Name = "lblDokumentyOSS";
        lblDokumentyOSS.Size = new Size(263, 26);
        lblDokumentyOSS.TabIndex = 165;
        lblDokumentyOSS.Text = "Włącz faktury walutowe OSS";
        lblDokumentyOSS.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbCzyKursAutomatycznieDoFaktury
        // 
        cbCzyKursAutomatycznieDoFaktury.Enabled = false;
        cbCzyKursAutomatycznieDoFaktury.Location = new Point(281, 283);
        cbCzyKursAutomatycznieDoFaktury.Name = "cbCzyKursAutomatycznieDoFaktury";
        cbCzyKursAutomatycznieDoFaktury.Size = new Size(179, 27);
        cbCzyKursAutomatycznieDoFaktury.TabIndex = 16;
        cbCzyKursAutomatycznieDoFaktury.Text = "tak";
        // 
        // label4
        // 
        label4.Location = new Point(12, 283);
        label4.Name = "label4";
        label4.Size = new Size(262, 32);
        label4.TabIndex = 167;
        label4.Text = "Włącz automatyczne wprowadzanie aktualnego kursu waluty do dokumentu";
        label4.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblSrodowiskoKSeF
        // 
        lblSrodowiskoKSeF.Location = new Point(6, 68);
        lblSrodowiskoKSeF.Name = "lblSrodowiskoKSeF";
        lblSrodowiskoKSeF.Size = new Size(252, 18);
        lblSrodowiskoKSeF.TabIndex = 171;
        lblSrodowiskoKSeF.Text = "Typ środowiska KSeF";
        // 
        // cbSrodowiskoKSeF
        // 
        cbSrodowiskoKSeF.DropDownStyle = ComboBoxStyle.DropDownList;
        cbSrodowiskoKSeF.Enabled = false;
        cbSrodowiskoKSeF.ForeColor = SystemColors.WindowText;
        cbSrodowiskoKSeF.Location = new Point(275, 68);
        cbSrodowiskoKSeF.Name = "cbSrodowiskoKSeF";
        cbSrodowiskoKSeF.Size = new Size(214, 23);
        cbSrodowiskoKSeF.TabIndex = 23;
        // 
        // lblCzyKSeF
        // 
        lblCzyKSeF.Enabled = false;
        lblCzyKSeF.Location = new Point(6, 43);
        lblCzyKSeF.Name = "lblCzyKSeF";
        lblCzyKSeF.Size = new Size(263, 26);
        lblCzyKSeF.TabIndex = 169;
        lblCzyKSeF.Text = "Włącz automatyczną komunikacje z KSeF";
        // 
        // cbCzyKSeF
        // 
        cbCzyKSeF.Enabled = false;
        cbCzyKSeF.Location = new Point(275, 38);
        cbCzyKSeF.Name = "cbCzyKSeF";
        cbCzyKSeF.Size = new Size(44, 24);
        cbCzyKSeF.TabIndex = 22;
        cbCzyKSeF.Text = "tak";
        // 
        // CbCzyeFaktura
        // 
        CbCzyeFaktura.Location = new Point(275, 11);
        CbCzyeFaktura.Name = "CbCzyeFaktura";
        CbCzyeFaktura.Size = new Size(44, 24);
        CbCzyeFaktura.TabIndex = 21;
        CbCzyeFaktura.Text = "tak";
        // 
        // lblCzyeFaktura
        // 
        lblCzyeFaktura.Location = new Point(7, 16);
        lblCzyeFaktura.Name = "lblCzyeFaktura";
        lblCzyeFaktura.Size = new Size(263, 26);
        lblCzyeFaktura.TabIndex = 173;
        lblCzyeFaktura.Text = "Włącz ręczne generowanie eFaktury";
        // 
        // groupKSeF
        // 
        groupKSeF.Controls.Add(lblOpisKsef);
        groupKSeF.Controls.Add(lblCzyeFaktura);
        groupKSeF.Controls.Add(CbCzyeFaktura);
        groupKSeF.Controls.Add(lblCzyKSeF);
        groupKSeF.Controls.Add(cbCzyKSeF);
        groupKSeF.Controls.Add(lblSrodowiskoKSeF);
        groupKSeF.Controls.Add(cbSrodowiskoKSeF);
        groupKSeF.Location = new Point(5, 372);
        groupKSeF.Name = "groupKSeF";
        groupKSeF.Size = new Size(495, 165);
        groupKSeF.TabIndex = 174;
        groupKSeF.TabStop = false;
        groupKSeF.Text = "KSeF";
        // 
        // lblOpisKsef
        // 
        lblOpisKsef.Location = new Point(7, 96);
        lblOpisKsef.Name = "lblOpisKsef";
        lblOpisKsef.Size = new Size(458, 66);
        lblOpisKsef.TabIndex = 174;
        lblOpisKsef.Text = resources.GetString("lblOpisKsef.Text");
        lblOpisKsef.Visible = false;
        // 
        // fUstawieniaProgramy
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(512, 592);
        Controls.Add(groupKSeF);
        Controls.Add(cbCzyKursAutomatycznieDoFaktury);
        Controls.Add(label4);
        Controls.Add(cbDokumentyOSS);
        Controls.Add(lblDokumentyOSS);
        Controls.Add(cbStanyZWZ);
        Controls.Add(lblStanyZWZ);
        Controls.Add(cbSprzedwca);
        Controls.Add(label5);
        Controls.Add(cbCzyNBP);
        Controls.Add(label3);
        Controls.Add(cbPamietajWyszukiwanie);
        Controls.Add(label2);
        Controls.Add(Label37);
        Controls.Add(cbDomyslnyDokument);
        Controls.Add(cbMetodaKasowa);
        Controls.Add(Label27);
        Controls.Add(cbWlaczFinanse);
        Controls.Add(label42);
        Controls.Add(cbCzyArchiwizowac);
        Controls.Add(label43);
        Controls.Add(cbAutomatycznieUL);
        Controls.Add(Label35);
        Controls.Add(btZapisz);
        Controls.Add(label1);
        FormBorderStyle = FormBorderStyle.None;
        Name = "fUstawieniaProgramy";
        Text = "fUstawieniaProgramy";
        Load += new EventHandler(fUstawieniaProgramy_Load);
        groupKSeF.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
