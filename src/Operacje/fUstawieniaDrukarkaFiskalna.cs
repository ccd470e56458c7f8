/*
 * A Windows Forms dialog that edits the fiscal printer settings kept as properties on
 * mDanePodstawowe and stores each one through mDanePodstawowe.mParametry.Zapisz under a fixed key.
 * Load copies the stored values into the controls, fills the printer type and COM port lists and
 * restores their selections. Saving reverses that path and then warns about conflicting document
 * settings. The test button opens a cWykonajFiskalizacje session and lists the printer's name,
 * version, serial number and VAT rates in txtOpis. The daily report button prints through the same
 * class, and the periodic report button opens a WPF window. Window position is read on load and
 * written on close by ObslugaFormy, keyed by nazwaFormy.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Operacje;

internal class fUstawieniaDrukarkaFiskalna : Form
{
    public fUstawieniaDrukarkaFiskalna()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Key passed to ObslugaFormy both on Load and on FormClosed; the two must match for the saved
    /// position to be found again.
    /// </summary>
    private readonly string nazwaFormy = "DrukarkiFis";

    private IContainer components;
    internal CheckBox cbCzyPARDrukarkiFiskalnej;
    internal Label Label29;
    internal ComboBox cbTypDrukarkiFiskalnej;
    internal Label Label22;
    private Button btZapisz;

    private void btZapisz_Click(object sender, EventArgs e)
    {
        // Disabling stops a second click from starting another save while this one runs; both
        // exits, the parse failure return and the normal end, turn it back on.
        btZapisz.Enabled = false;
        if (!short.TryParse(txtOpoznienieKasyFiskalnej.Text, out short opoznienie))
        {
            cFunkcje.OknoWiadomosciBlad("Nieprawidłowe opóźnienie otwarcia szuflady.");
            btZapisz.Enabled = true;
            return;
        }
        // Each setting is written to the mDanePodstawowe property and then to mParametry, so the
        // running program and the stored parameters agree.
        mDanePodstawowe.CzyPARDrukarkiFiskalnej = cbCzyPARDrukarkiFiskalnej.Checked;
        mDanePodstawowe.mParametry.Zapisz("CzyPARKasyFiskalnej", mDanePodstawowe.CzyPARDrukarkiFiskalnej);
        mDanePodstawowe.CzyFaktDrukarkiFiskalnej = cbCzyFaktDrukarkiFiskalnej.Checked;
        mDanePodstawowe.mParametry.Zapisz("CzyFaktKasyFiskalnej", mDanePodstawowe.CzyFaktDrukarkiFiskalnej);
        mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej = cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Checked;
        mDanePodstawowe.mParametry.Zapisz("AkceptacjaFormyPlatnosciDrukarkiFiskalnej", mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej);
        mDanePodstawowe.NrDokumentuDrukarkiFiskalnej = cbNrDokumentuDrukarkiFiskalnej.Checked;
        mDanePodstawowe.mParametry.Zapisz("NrDokumentuKasyFiskalnej", mDanePodstawowe.NrDokumentuDrukarkiFiskalnej);
        mDanePodstawowe.SzufladaDrukarkiFiskalnej = cbSzufladaDrukarkiFiskalnej.Checked;
        mDanePodstawowe.mParametry.Zapisz("SzufladaKasyFiskalnej", mDanePodstawowe.SzufladaDrukarkiFiskalnej);
        // The delay text was parsed at the start, so empty, non-numeric or out-of-range text
        // (above 32767) stops the save before any setting is stored.
        mDanePodstawowe.OpoznienieDrukarkiFiskalnej = opoznienie;
        mDanePodstawowe.mParametry.Zapisz("OpoznienieKasyFiskalnej", mDanePodstawowe.OpoznienieDrukarkiFiskalnej);
        // SelectedValue is the ShortName code of the chosen ListValues entry, e.g. "Elzab9" for
        // "Elzab Zeta Online", or "" for the blank first entry, which means no printer.
        mDanePodstawowe.mParametry.Zapisz("TypKasyFiskalnej", cbTypDrukarkiFiskalnej.SelectedValue);
        mDanePodstawowe.TypDrukarkiFiskalnej = cbTypDrukarkiFiskalnej.SelectedValue.ToString();
        // The port value is the bare number string, e.g. "3" for the entry shown as "COM 3".
        mDanePodstawowe.mParametry.Zapisz("PortKasyFiskalnej", cbPortKasyFiskalnej.SelectedValue);
        mDanePodstawowe.PortDrukarkiFiskalnej = cbPortKasyFiskalnej.SelectedValue.ToString();
        // Stored as the list index: 0 is "Serial port" and 1 is "TCP/IP", in the order of the
        // cbPolaczenie items.
        mDanePodstawowe.PolaczeniDrukarkiFiskalnej = cbPolaczenie.SelectedIndex;
        mDanePodstawowe.mParametry.Zapisz("PolaczeniKasyFiskalnej", mDanePodstawowe.PolaczeniDrukarkiFiskalnej);
        mDanePodstawowe.IPDrukarkiFiskalnej = txtIP.Text;
        mDanePodstawowe.mParametry.Zapisz("IPKasyFiskalnej", mDanePodstawowe.IPDrukarkiFiskalnej);
        mDanePodstawowe.PortIPDrukarkiFiskalnej = txtIPPort.Text;
        mDanePodstawowe.mParametry.Zapisz("PortIPKasyFiskalnej", mDanePodstawowe.PortIPDrukarkiFiskalnej);

        cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
        // The warnings apply only once a printer type is set; when both conditions hold, the two
        // texts are joined into one message box.
        if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
        {
            string komunikat = "";
            if (mDanePodstawowe.SumowanieVAT)
            {
                komunikat += "Aby poprawnie fiskalizować Paragony należy w zakładce Paramtery dokumentów odznaczyć Sumy VAT w stawkach pobierz z pozycji dokumentów.";
            }
            // Invoice fiscalisation combined with net-price sales triggers the second warning.
            if (mDanePodstawowe.Brutto == false && mDanePodstawowe.CzyFaktDrukarkiFiskalnej)
            {
                komunikat += "Aby poprawnie fiskalizować Faktury należy w zakładce Paramtery dokumentów zaznaczyć Sprzedaż w cenach brutto.";
            }
            if (komunikat != "")
            {
                cFunkcje.OknoWiadomosciInformacyjne(komunikat);
            }
        }
        btZapisz.Enabled = true;
        // Runs last, after every Zapisz call of this save.
        mDanePodstawowe.mParametry.Odswiez();
    }

    /// <summary>
    /// Order matters here: controls are filled from the stored settings first, then the lists are
    /// bound and searched, and only then are button states and connection fields set from the final
    /// selections.
    /// </summary>
    private void fUstawieniaDrukarkaFiskalna_Load(object sender, EventArgs e)
    {
        ObslugaFormy ofamy = new(this, nazwaFormy);
        ofamy.OdczytaniePozycji();
        ArrayList ListaTypu = new();

        cbCzyPARDrukarkiFiskalnej.Checked = mDanePodstawowe.CzyPARDrukarkiFiskalnej;
        cbCzyFaktDrukarkiFiskalnej.Checked = mDanePodstawowe.CzyFaktDrukarkiFiskalnej;
        cbNrDokumentuDrukarkiFiskalnej.Checked = mDanePodstawowe.NrDokumentuDrukarkiFiskalnej;
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Checked = mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej;
        cbSzufladaDrukarkiFiskalnej.Checked = mDanePodstawowe.SzufladaDrukarkiFiskalnej;

        txtOpoznienieKasyFiskalnej.Text = mDanePodstawowe.OpoznienieDrukarkiFiskalnej.ToString();
        txtIP.Text = mDanePodstawowe.IPDrukarkiFiskalnej;
        txtIPPort.Text = mDanePodstawowe.PortIPDrukarkiFiskalnej;

        // The blank first entry lets the user choose no printer and is what stays selected when no
        // type is stored.
        ListaTypu.Add(new ListValues("", ""));

        ListaTypu.Add(new ListValues("Elzab Zeta Online", "Elzab9"));
        ListaTypu.Add(new ListValues("Elzab Cube Online", "Elzab10"));
        ListaTypu.Add(new ListValues("Elzab Mera Online", "Elzab11"));
        ListaTypu.Add(new ListValues("Elzab FP-600A", "Elzab1"));
        ListaTypu.Add(new ListValues("Elzab Omega I / II", "Elzab2"));
        ListaTypu.Add(new ListValues("Elzab Mera", "Elzab3"));
        ListaTypu.Add(new ListValues("Elzab Mera E", "Elzab4"));
        ListaTypu.Add(new ListValues("Elzab Mera EFV", "Elzab5"));
        ListaTypu.Add(new ListValues("Elzab Mera TE", "Elzab6"));
        ListaTypu.Add(new ListValues("Elzab D10", "Elzab7"));
        ListaTypu.Add(new ListValues("Elzab Zeta", "Elzab8"));

        ListaTypu.Add(new ListValues("Novitus BONO", "novitus1"));
        ListaTypu.Add(new ListValues("Novitus DELIO", "novitus2"));
        ListaTypu.Add(new ListValues("Novitus DEON", "novitus3"));
        ListaTypu.Add(new ListValues("Novitus DEON Online", "novitus5"));
        ListaTypu.Add(new ListValues("Novitus HDe", "novitus4"));
        ListaTypu.Add(new ListValues("Novitus Online", "novitus6"));
        ListaTypu.Add(new ListValues("Novitus HD Online", "novitus7"));

        // With these members, SelectedValue returns the ShortName code while the list shows
        // LongName, so the entries need properties with exactly those names.
        cbTypDrukarkiFiskalnej.ValueMember = "ShortName";
        cbTypDrukarkiFiskalnej.DisplayMember = "LongName";
        cbTypDrukarkiFiskalnej.DataSource = ListaTypu;
        if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
        {
            // Selects each item in turn until its value equals the stored code; every step raises
            // SelectedIndexChanged, so TypKasyFiskalnej_SelectedIndexChanged runs each time. If no
            // entry matches, the loop ends with the last item selected.
            for (var i = 0; i <= cbTypDrukarkiFiskalnej.Items.Count - 1; i++)
            {
                cbTypDrukarkiFiskalnej.SelectedIndex = i;
                if (cbTypDrukarkiFiskalnej.SelectedValue.ToString() == mDanePodstawowe.TypDrukarkiFiskalnej)
                {
                    break;
                }
            }
        }

        ArrayList ListaSerial = new();
        // Produces COM 1 through COM 255, each with its number as the value, e.g. ("COM 12",
        // "12").
        for (var i = 1; i <= 255; i++)
        {
            ListaSerial.Add(new ListValues("COM " + i.ToString(), i.ToString()));
        }

        cbPortKasyFiskalnej.ValueMember = "ShortName";
        cbPortKasyFiskalnej.DisplayMember = "LongName";
        cbPortKasyFiskalnej.DataSource = ListaSerial;

        // Same search as for the printer type; an empty stored port leaves the first entry, COM 1,
        // selected.
        if (mDanePodstawowe.PortDrukarkiFiskalnej != "")
        {
            for (var i = 0; i <= cbPortKasyFiskalnej.Items.Count - 1; i++)
            {
                cbPortKasyFiskalnej.SelectedIndex = i;
                if (cbPortKasyFiskalnej.SelectedValue.ToString() == mDanePodstawowe.PortDrukarkiFiskalnej)
                {
                    break;
                }
            }
        }

        // Repeats the rule of TypKasyFiskalnej_SelectedIndexChanged so the buttons match the
        // selection the search loop ended on.
        if (cbTypDrukarkiFiskalnej.SelectedValue.ToString() != "")
        {
            cbSprawdz.Enabled = true;
            btRaportDzienny.Enabled = true;
            btRaporOkresowy.Enabled = true;
        }
        else
        {
            cbSprawdz.Enabled = false;
            btRaportDzienny.Enabled = false;
            btRaporOkresowy.Enabled = false;
        }

        // A stored index outside the list, such as 5, makes the SelectedIndex setter throw, and
        // the catch falls back to serial. A stored -1 is accepted, leaves nothing selected, and
        // the check below treats it as TCP/IP.
        try
        {
            cbPolaczenie.SelectedIndex = mDanePodstawowe.PolaczeniDrukarkiFiskalnej;
        }
        catch
        {
            cbPolaczenie.SelectedIndex = 0;
        }

        // Same layout rule as cbPolaczenie_SelectedIndexChanged: serial shows the COM list,
        // anything else shows the host and port boxes.
        if (cbPolaczenie.SelectedIndex == 0)
        {
            lblSerial.Visible = true;
            cbPortKasyFiskalnej.Visible = true;

            lblportip.Visible = false;
            lblIP.Visible = false;
            txtIP.Visible = false;
            txtIPPort.Visible = false;
        }
        else
        {
            lblSerial.Visible = false;
            cbPortKasyFiskalnej.Visible = false;

            lblportip.Visible = true;
            lblIP.Visible = true;
            txtIP.Visible = true;
            txtIPPort.Visible = true;
        }
    }

    /// <summary>
    /// Enables the test and both report buttons only for a real printer code; "" disables them. Any
    /// exception, for example from a null SelectedValue, is swallowed and leaves the buttons
    /// unchanged.
    /// </summary>
    private void TypKasyFiskalnej_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (cbTypDrukarkiFiskalnej.SelectedIndex != -1)
            {
                if (cbTypDrukarkiFiskalnej.SelectedValue.ToString() != "")
                {
                    cbSprawdz.Enabled = true;
                    btRaportDzienny.Enabled = true;
                    btRaporOkresowy.Enabled = true;
                }
                else
                {
                    cbSprawdz.Enabled = false;
                    btRaportDzienny.Enabled = false;
                    btRaporOkresowy.Enabled = false;
                }
            }
        }

        catch
        {
        }
    }

    /// <summary>
    /// Builds the printer description only when Otwarcie succeeds, otherwise shows an error;
    /// Zamkniecie runs after either branch. Exceptions from the fisk calls propagate to
    /// cbSprawdz_Click.
    /// </summary>
    private void Polacznie()
    {
        cWykonajFiskalizacje fisk = new();
        if (fisk.Otwarcie())
        {
            int[] stawki;
            string nazwa = fisk.Nazwa();

            // stawki[0] holds the number of rates and the following entries hold the rates in
            // hundredths of a percent. For example, {2, 2300, 10000} on an Elzab gives "Stawka A:
            // 23%" and "Stawka B: zw".
            stawki = fisk.StawkiVat();
            string opis = "";
            opis = "Nazwa drukarki: " + nazwa + Environment.NewLine;
            opis = opis + "Wersja: " + fisk.Wersja() + Environment.NewLine;
            opis = opis + "Numer seryjny drukarki: " + fisk.Numer() + Environment.NewLine;

            // Letters for up to ten rates; an eleventh would make Symbol[i] throw, and the empty
            // catch below keeps the text built so far.
            string[] Symbol = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };

            try
            {
                for (var i = 0; i < stawki[0]; i++)
                {
                    // Switches on the saved type, not on the current combo selection, so an
                    // unsaved change of type does not affect how the rates are read. Codes not
                    // listed here add no rate lines.
                    switch (mDanePodstawowe.TypDrukarkiFiskalnej)
                    {
                        case "Elzab1":
                        case "Elzab2":
                        case "Elzab3":
                        case "Elzab4":
                        case "Elzab5":
                        case "Elzab6":
                        case "Elzab7":
                        case "Elzab8":
                        case "Elzab9":
                        case "Elzab10":
                        case "Elzab11":
                            // On Elzab models 25500 marks the reserve rate and 10000 the exempt
                            // one. The integer division drops fractions, so 550 prints as "5%".
                            if (stawki[i + 1] == 25500)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": rezerwowa";
                            }
                            else if (stawki[i + 1] == 10000)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": zw";
                            }
                            else
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": " + (stawki[i + 1] / 100).ToString() + "%";
                            }
                            break;
                        case "termal1":
                            // This code is not among the types offered in the list, so it is
                            // reached only if the stored type already holds it.
                            if (stawki[i + 1] == -100)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": rezerwowa";
                            }
                            else if (stawki[i + 1] == -200)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": zw";
                            }
                            else
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": " + (stawki[i + 1] / 100).ToString() + "%";
                            }
                            break;
                        case "novitus1":
                        case "novitus2":
                        case "novitus3":
                        case "novitus5":
                        case "novitus4":
                            // These Novitus models mark the reserve rate as -100 and the exempt
                            // one as -200.
                            if (stawki[i + 1] == -100)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": rezerwowa";
                            }
                            else if (stawki[i + 1] == -200)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": zw";
                            }
                            else
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": " + (stawki[i + 1] / 100).ToString() + "%";
                            }
                            break;
                        case "novitus6":
                        case "novitus7":
                            // These two Novitus models use 10100 for reserve and 10000 for exempt,
                            // like the Elzab exempt value.
                            if (stawki[i + 1] == 10100)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": rezerwowa";
                            }
                            else if (stawki[i + 1] == 10000)
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": zw";
                            }
                            else
                            {
                                opis = opis + Environment.NewLine + "Stawka " + Symbol[i] + ": " + (stawki[i + 1] / 100).ToString() + "%";
                            }
                            break;
                    }
                }
            }
            catch
            {
            }

            // Written only after a successful open, so a failed test leaves the previous
            // description in place.
            txtOpis.Text = opis;
        }
        else
        {
            cFunkcje.OknoWiadomosciBlad("Nie można ustanowić połączenia z drukarką." + "\nSprawdź port i typ drukarki.");
        }

        fisk.Zamkniecie();
    }

    /// <summary>
    /// Unlike the other buttons, this one logs the exception through mDB.Blad before showing the
    /// same message as a failed Otwarcie.
    /// </summary>
    private void cbSprawdz_Click(object sender, EventArgs e)
    {
        try
        {
            Polacznie();
        }
        catch (Exception ex)
        {
            mDanePodstawowe.mDB.Blad(ex);
            cFunkcje.OknoWiadomosciBlad("Nie można ustanowić połączenia z drukarką." + "\nSprawdź port i typ drukarki.");
        }
    }

    /// <summary>
    /// Any exception from opening, printing or closing shows the connection message; nothing is
    /// logged here.
    /// </summary>
    private void btRaportDzienny_Click(object sender, EventArgs e)
    {
        try
        {
            cWykonajFiskalizacje fisk = new();
            fisk.Otwarcie();
            fisk.RaportDzienny();
            fisk.Zamkniecie();
        }
        catch
        {
            cFunkcje.OknoWiadomosciBlad("Nie można ustanowić połączenia z drukarką." + "\nSprawdź port i typ drukarki.");
        }
    }

    /// <summary>
    /// The WPF window is modeless; giving it the main MDI window as owner keeps it above that
    /// window, and EnableModelessKeyboardInterop lets it receive keyboard input under the Windows
    /// Forms message loop.
    /// </summary>
    private void btRaporOkresowy_Click(object sender, EventArgs e)
    {
        try
        {
            fwRaportFiskalnyWPF powiadomienie = new();
            new System.Windows.Interop.WindowInteropHelper(powiadomienie).Owner = mDanePodstawowe._MDI.Handle;
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(powiadomienie);
            powiadomienie.Show();
        }
        catch
        {
            cFunkcje.OknoWiadomosciBlad("Nie można ustanowić połączenia z drukarką." + "\nSprawdź port i typ drukarki.");
        }
    }

    /// <summary>
    /// The serial and TCP/IP controls share the same area of the form, so exactly one set is
    /// visible at a time.
    /// </summary>
    private void cbPolaczenie_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cbPolaczenie.SelectedIndex == 0)
        {
            lblSerial.Visible = true;
            cbPortKasyFiskalnej.Visible = true;

            lblportip.Visible = false;
            lblIP.Visible = false;
            txtIP.Visible = false;
            txtIPPort.Visible = false;
        }
        else
        {
            lblSerial.Visible = false;
            cbPortKasyFiskalnej.Visible = false;

            lblportip.Visible = true;
            lblIP.Visible = true;
            txtIP.Visible = true;
            txtIPPort.Visible = true;
        }
    }

    /// <summary>
    /// Stores the window position under the same key that Load read it from.
    /// </summary>
    private void fUstawieniaDrukarkaFiskalna_FormClosed(object sender, FormClosedEventArgs e)
    {
        ObslugaFormy ofamy = new(this, nazwaFormy);
        ofamy.ZapiszPozycji();
    }
    internal Label lblSerial;
    internal ComboBox cbPortKasyFiskalnej;
    internal CheckBox cbNrDokumentuDrukarkiFiskalnej;
    private Label label1;
    internal Label label2;

    internal CheckBox cbSzufladaDrukarkiFiskalnej;
    internal Label label5;
    internal Label label6;
    private TextBoxInteger txtOpoznienieKasyFiskalnej;
    private Button cbSprawdz;
    private TextBox txtOpis;
    private Button btRaportDzienny;
    private Button btRaporOkresowy;
    internal CheckBox cbCzyFaktDrukarkiFiskalnej;
    internal Label label4;
    internal ComboBox cbPolaczenie;
    internal Label label7;
    internal Label lblIP;
    protected TextBoxPlaceholder txtIP;
    protected TextBoxPlaceholder txtIPPort;
    internal Label lblportip;
    internal CheckBox cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej;
    internal Label label3;

    /// <summary>
    /// Releases the components container, when one exists, before the form's own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The test and report buttons start disabled and the host and port boxes
    /// start hidden; Load then sets both states from the stored settings. All event handlers are
    /// wired here.
    /// </summary>
    private void InitializeComponent()
    {
        cbCzyPARDrukarkiFiskalnej = new CheckBox();
        Label29 = new Label();
        cbTypDrukarkiFiskalnej = new ComboBox();
        Label22 = new Label();
        btZapisz = new Button();
        label1 = new Label();
        cbNrDokumentuDrukarkiFiskalnej = new CheckBox();
        label2 = new Label();
        cbPortKasyFiskalnej = new ComboBox();
        lblSerial = new Label();
        cbSzufladaDrukarkiFiskalnej = new CheckBox();
        label5 = new Label();
        label6 = new Label();
        cbSprawdz = new Button();
        txtOpis = new TextBox();
        btRaportDzienny = new Button();
        btRaporOkresowy = new Button();
        cbCzyFaktDrukarkiFiskalnej = new CheckBox();
        label4 = new Label();
        cbPolaczenie = new ComboBox();
        label7 = new Label();
        lblIP = new Label();
        txtIP = new TextBoxPlaceholder();
        txtIPPort = new TextBoxPlaceholder();
        lblportip = new Label();
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej = new CheckBox();
        label3 = new Label();
        txtOpoznienieKasyFiskalnej = new TextBoxInteger();
        SuspendLayout();
        // 
        // cbCzyPARDrukarkiFiskalnej
        // 
        cbCzyPARDrukarkiFiskalnej.Location = new System.Drawing.Point(333, 150);
        cbCzyPARDrukarkiFiskalnej.Name = "cbCzyPARDrukarkiFiskalnej";
        cbCzyPARDrukarkiFiskalnej.Size = new System.Drawing.Size(56, 24);
        cbCzyPARDrukarkiFiskalnej.TabIndex = 6;
        cbCzyPARDrukarkiFiskalnej.Text = "tak";
        // 
        // Label29
        // 
        Label29.Location = new System.Drawing.Point(12, 155);
        Label29.Name = "Label29";
        Label29.Size = new System.Drawing.Size(315, 19);
        Label29.TabIndex = 18;
        Label29.Text = "Automatycznie rejestruj Paragony na drukarce fiskalnej";
        // 
        // cbTypDrukarkiFiskalnej
        // 
        cbTypDrukarkiFiskalnej.DropDownStyle = ComboBoxStyle.DropDownList;
        cbTypDrukarkiFiskalnej.Location = new System.Drawing.Point(108, 47);
        cbTypDrukarkiFiskalnej.Name = "cbTypDrukarkiFiskalnej";
        cbTypDrukarkiFiskalnej.Size = new System.Drawing.Size(281, 23);
        cbTypDrukarkiFiskalnej.TabIndex = 1;
        cbTypDrukarkiFiskalnej.SelectedIndexChanged += new EventHandler(TypKasyFiskalnej_SelectedIndexChanged);
        // 
        // Label22
        // 
        Label22.Location = new System.Drawing.Point(12, 49);
        Label22.Name = "Label22";
        Label22.Size = new System.Drawing.Size(80, 16);
        Label22.TabIndex = 12;
        Label22.Text = "Typ drukarki";
        // 
        // btZapisz
        // 
        btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btZapisz.Location = new System.Drawing.Point(395, 12);
        btZapisz.Name = "btZapisz";
        btZapisz.Size = new System.Drawing.Size(75, 23);
        btZapisz.TabIndex = 102;
        btZapisz.Text = "Zapisz";
        btZapisz.UseVisualStyleBackColor = true;
        btZapisz.Click += new EventHandler(btZapisz_Click);
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        label1.Location = new System.Drawing.Point(12, 15);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(116, 17);
        label1.TabIndex = 101;
        label1.Text = "Drukarka fiskalna";
        // 
        // cbNrDokumentuDrukarkiFiskalnej
        // 
        cbNrDokumentuDrukarkiFiskalnej.Location = new System.Drawing.Point(333, 210);
        cbNrDokumentuDrukarkiFiskalnej.Name = "cbNrDokumentuDrukarkiFiskalnej";
        cbNrDokumentuDrukarkiFiskalnej.Size = new System.Drawing.Size(56, 24);
        cbNrDokumentuDrukarkiFiskalnej.TabIndex = 8;
        cbNrDokumentuDrukarkiFiskalnej.Text = "tak";
        // 
        // label2
        // 
        label2.Location = new System.Drawing.Point(12, 215);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(315, 23);
        label2.TabIndex = 104;
        label2.Text = "Drukuj numer dokumentu sprzedaży";
        // 
        // cbPortKasyFiskalnej
        // 
        cbPortKasyFiskalnej.DropDownStyle = ComboBoxStyle.DropDownList;
        cbPortKasyFiskalnej.Location = new System.Drawing.Point(108, 101);
        cbPortKasyFiskalnej.Name = "cbPortKasyFiskalnej";
        cbPortKasyFiskalnej.Size = new System.Drawing.Size(123, 23);
        cbPortKasyFiskalnej.TabIndex = 3;
        // 
        // lblSerial
        // 
        lblSerial.Location = new System.Drawing.Point(12, 103);
        lblSerial.Name = "lblSerial";
        lblSerial.Size = new System.Drawing.Size(80, 16);
        lblSerial.TabIndex = 106;
        lblSerial.Text = "Port";
        // 
        // cbSzufladaDrukarkiFiskalnej
        // 
        cbSzufladaDrukarkiFiskalnej.Location = new System.Drawing.Point(333, 270);
        cbSzufladaDrukarkiFiskalnej.Name = "cbSzufladaDrukarkiFiskalnej";
        cbSzufladaDrukarkiFiskalnej.Size = new System.Drawing.Size(56, 24);
        cbSzufladaDrukarkiFiskalnej.TabIndex = 10;
        cbSzufladaDrukarkiFiskalnej.Text = "tak";
        // 
        // label5
        // 
        label5.Location = new System.Drawing.Point(12, 275);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(315, 30);
        label5.TabIndex = 110;
        label5.Text = "Automatycznie otwórz szufladę (opcja tylko dla kas z szuflada)";
        // 
        // label6
        // 
        label6.Location = new System.Drawing.Point(12, 305);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(289, 23);
        label6.TabIndex = 111;
        label6.Text = "Opóźnienie otwarcia szuflady w msek.";
        // 
        // cbSprawdz
        // 
        cbSprawdz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cbSprawdz.Enabled = false;
        cbSprawdz.Location = new System.Drawing.Point(15, 329);
        cbSprawdz.Name = "cbSprawdz";
        cbSprawdz.Size = new System.Drawing.Size(123, 23);
        cbSprawdz.TabIndex = 20;
        cbSprawdz.Text = "Sprawdz połącznie";
        cbSprawdz.UseVisualStyleBackColor = true;
        cbSprawdz.Click += new EventHandler(cbSprawdz_Click);
        // 
        // txtOpis
        // 
        txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtOpis.BorderStyle = BorderStyle.None;
        txtOpis.Location = new System.Drawing.Point(15, 382);
        txtOpis.Multiline = true;
        txtOpis.Name = "txtOpis";
        txtOpis.ReadOnly = true;
        txtOpis.Size = new System.Drawing.Size(455, 157);
        txtOpis.TabIndex = 114;
        // 
        // btRaportDzienny
        // 
        btRaportDzienny.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btRaportDzienny.Enabled = false;
        btRaportDzienny.Location = new System.Drawing.Point(144, 329);
        btRaportDzienny.Name = "btRaportDzienny";
        btRaportDzienny.Size = new System.Drawing.Size(147, 23);
        btRaportDzienny.TabIndex = 21;
        btRaportDzienny.Text = "Drukuj raport dobowy";
        btRaportDzienny.UseVisualStyleBackColor = true;
        btRaportDzienny.Click += new EventHandler(btRaportDzienny_Click);
        // 
        // btRaporOkresowy
        // 
        btRaporOkresowy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btRaporOkresowy.Enabled = false;
        btRaporOkresowy.Location = new System.Drawing.Point(297, 329);
        btRaporOkresowy.Name = "btRaporOkresowy";
        btRaporOkresowy.Size = new System.Drawing.Size(147, 23);
        btRaporOkresowy.TabIndex = 22;
        btRaporOkresowy.Text = "Drukuj raport okresowy";
        btRaporOkresowy.UseVisualStyleBackColor = true;
        btRaporOkresowy.Click += new EventHandler(btRaporOkresowy_Click);
        // 
        // cbCzyFaktDrukarkiFiskalnej
        // 
        cbCzyFaktDrukarkiFiskalnej.Location = new System.Drawing.Point(333, 180);
        cbCzyFaktDrukarkiFiskalnej.Name = "cbCzyFaktDrukarkiFiskalnej";
        cbCzyFaktDrukarkiFiskalnej.Size = new System.Drawing.Size(56, 24);
        cbCzyFaktDrukarkiFiskalnej.TabIndex = 7;
        cbCzyFaktDrukarkiFiskalnej.Text = "tak";
        // 
        // label4
        // 
        label4.Location = new System.Drawing.Point(12, 185);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(315, 19);
        label4.TabIndex = 118;
        label4.Text = "Drukuj paragon fiskalny do Faktury VAT";
        // 
        // cbPolaczenie
        // 
        cbPolaczenie.DropDownStyle = ComboBoxStyle.DropDownList;
        cbPolaczenie.Items.AddRange(new object[] { "Serial port", "TCP/IP" });
        cbPolaczenie.Location = new System.Drawing.Point(108, 74);
        cbPolaczenie.Name = "cbPolaczenie";
        cbPolaczenie.Size = new System.Drawing.Size(123, 23);
        cbPolaczenie.TabIndex = 2;
        cbPolaczenie.SelectedIndexChanged += new EventHandler(cbPolaczenie_SelectedIndexChanged);
        // 
        // label7
        // 
        label7.Location = new System.Drawing.Point(12, 76);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(80, 16);
        label7.TabIndex = 120;
        label7.Text = "Połączenie";
        // 
        // lblIP
        // 
        lblIP.Location = new System.Drawing.Point(12, 104);
        lblIP.Name = "lblIP";
        lblIP.Size = new System.Drawing.Size(80, 16);
        lblIP.TabIndex = 121;
        lblIP.Text = "Host";
        lblIP.Visible = false;
        // 
        // txtIP
        // 
        txtIP.BorderStyle = BorderStyle.Fixed3D;
        txtIP.FontPlaceholder = null;
        txtIP.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtIP.Location = new System.Drawing.Point(108, 100);
        txtIP.Mask = "";
        txtIP.MaxLength = 32767;
        txtIP.Mulitiline = false;
        txtIP.Name = "txtIP";
        txtIP.Placeholder = "adres IP";
        txtIP.ScrollBars = ScrollBars.None;
        txtIP.SelectionLength = 0;
        txtIP.SelectionStart = 0;
        txtIP.Size = new System.Drawing.Size(123, 23);
        txtIP.TabIndex = 4;
        txtIP.TextAlign = HorizontalAlignment.Left;
        txtIP.Visible = false;
        // 
        // txtIPPort
        // 
        txtIPPort.BorderStyle = BorderStyle.Fixed3D;
        txtIPPort.FontPlaceholder = null;
        txtIPPort.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtIPPort.Location = new System.Drawing.Point(108, 126);
        txtIPPort.Mask = "";
        txtIPPort.MaxLength = 32767;
        txtIPPort.Mulitiline = false;
        txtIPPort.Name = "txtIPPort";
        txtIPPort.Placeholder = "port";
        txtIPPort.ScrollBars = ScrollBars.None;
        txtIPPort.SelectionLength = 0;
        txtIPPort.SelectionStart = 0;
        txtIPPort.Size = new System.Drawing.Size(123, 23);
        txtIPPort.TabIndex = 5;
        txtIPPort.TextAlign = HorizontalAlignment.Left;
        txtIPPort.Visible = false;
        // 
        // lblportip
        // 
        lblportip.Location = new System.Drawing.Point(12, 130);
        lblportip.Name = "lblportip";
        lblportip.Size = new System.Drawing.Size(80, 16);
        lblportip.TabIndex = 124;
        lblportip.Text = "Port";
        lblportip.Visible = false;
        // 
        // cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej
        // 
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Location = new System.Drawing.Point(333, 240);
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Name = "cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej";
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Size = new System.Drawing.Size(56, 24);
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.TabIndex = 9;
        cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Text = "tak";
        // 
        // label3
        // 
        label3.Location = new System.Drawing.Point(12, 245);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(315, 19);
        label3.TabIndex = 126;
        label3.Text = "Akceptacja z formami płatności";
        // 
        // txtOpoznienieKasyFiskalnej
        // 
        txtOpoznienieKasyFiskalnej.BorderStyle = BorderStyle.Fixed3D;
        txtOpoznienieKasyFiskalnej.FontPlaceholder = null;
        txtOpoznienieKasyFiskalnej.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtOpoznienieKasyFiskalnej.Location = new System.Drawing.Point(333, 300);
        txtOpoznienieKasyFiskalnej.Mask = null;
        txtOpoznienieKasyFiskalnej.MaxLength = 32767;
        txtOpoznienieKasyFiskalnej.Mulitiline = false;
        txtOpoznienieKasyFiskalnej.Name = "txtOpoznienieKasyFiskalnej";
        txtOpoznienieKasyFiskalnej.Placeholder = "";
        txtOpoznienieKasyFiskalnej.ScrollBars = ScrollBars.None;
        txtOpoznienieKasyFiskalnej.SelectionLength = 0;
        txtOpoznienieKasyFiskalnej.SelectionStart = 0;
        txtOpoznienieKasyFiskalnej.Size = new System.Drawing.Size(56, 23);
        txtOpoznienieKasyFiskalnej.TabIndex = 11;
        txtOpoznienieKasyFiskalnej.TextAlign = HorizontalAlignment.Left;
        // 
        // fUstawieniaDrukarkaFiskalna
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(482, 567);
        Controls.Add(cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej);
        Controls.Add(label3);
        Controls.Add(lblportip);
        Controls.Add(txtIPPort);
        Controls.Add(txtIP);
        Controls.Add(lblIP);
        Controls.Add(cbPolaczenie);
        Controls.Add(label7);
        Controls.Add(cbCzyFaktDrukarkiFiskalnej);
        Controls.Add(label4);
        Controls.Add(btRaporOkresowy);
        Controls.Add(btRaportDzienny);
        Controls.Add(txtOpis);
        Controls.Add(cbSprawdz);
        Controls.Add(txtOpoznienieKasyFiskalnej);
        Controls.Add(label6);
        Controls.Add(cbSzufladaDrukarkiFiskalnej);
        Controls.Add(label5);
        Controls.Add(cbPortKasyFiskalnej);
        Controls.Add(lblSerial);
        Controls.Add(cbNrDokumentuDrukarkiFiskalnej);
        Controls.Add(label2);
        Controls.Add(btZapisz);
        Controls.Add(label1);
        Controls.Add(cbCzyPARDrukarkiFiskalnej);
        Controls.Add(Label29);
        Controls.Add(cbTypDrukarkiFiskalnej);
        Controls.Add(Label22);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "fUstawieniaDrukarkaFiskalna";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Ustawienia drukarki fiskalnej";
        FormClosed += new FormClosedEventHandler(fUstawieniaDrukarkaFiskalna_FormClosed);
        Load += new EventHandler(fUstawieniaDrukarkaFiskalna_Load);
        ResumeLayout(false);
        PerformLayout();
    }
}
