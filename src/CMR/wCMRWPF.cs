/*
 * Builds the data behind a printed CMR consignment note and hands it to a FastReport report. The
 * constructor loads the "wydrukCmr" template once. Each print, preview or PDF request then goes
 * through Podglad_W, which creates a fresh DataSet. It then fills that set through oblicz, which
 * adds a one-row "dok" table and calls Pozycje for the "pozycje" table. Finally it registers the
 * set with Report1 and prepares it. ID is assigned after InitializeComponent and OnLoaded, so it
 * still holds 0 while those two run.
 */
using ZaldeVel.Class;
using Zasoby = ZaldeVel.Class.Zasoby;
using FastReport.Export.Pdf;
using System;
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.CMR;

internal class wCMRWPF : wPodgladWPF
{
    /// <summary>
    /// Replaced on every Podglad_W call; oblicz and Pozycje add named tables to it, and adding a
    /// second "dok" or "pozycje" table to the same set would throw a duplicate-name error.
    /// </summary>
    internal DataSet ds_dane;
    /// <summary>
    /// Recreated and reloaded by ID on each Pozycje call.
    /// </summary>
    private cCMRPozycje pozycjeDokumentu;
    private int ID;

    internal wCMRWPF(int IdCmr, string nazwaFormy) : base(nazwaFormy)
    {
        InitializeComponent();
        OnLoaded();
        this.ID = IdCmr;
        // Only the template is loaded here; the data is registered later, per request, in
        // Podglad_W.
        Report1.LoadFromString(Zasoby.Zasoby.Szablon("wydrukCmr"));
    }

    /// <summary>
    /// Drukuj wydruk 
    /// </summary>
    internal void Drukuj(cWydrukTyp typ)
    {
        // Podglad_W returns true on every path that does not throw, so this branch runs whenever
        // building the data succeeds.
        if (Podglad_W())
        {
            // Any type other than TYP_DRUKUJ opens the prepared preview instead of printing.
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.ShowPrepared();
            }

            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }

    }

    /// <summary>
    /// funkcja do generowania dokumentu i generowania jego podgladu 
    /// </summary>
    public bool Podglad_W()
    {

        UstawieniaWygladu();

        // A new set each time keeps the table names from colliding with the previous request's
        // tables.
        ds_dane = new DataSet();
        Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);


        // The tables must exist before RegisterData, so the report sees "dok" and "pozycje".
        oblicz();
        Report1.RegisterData(ds_dane);
        // Any exception from Prepare is discarded and true is still returned.
        try
        { Report1.Prepare(); }
        catch { }
        return true;
    }


    /// <summary>
    /// funkcja zamieniajaca podglad CMR na PDF
    /// </summary>
    public void Pdf()
    {
        // This outer handler catches failures while building the data in Podglad_W; export
        // failures are caught by the inner handler instead.
        try
        {
            if (Podglad_W())
            {
                try
                {
                    SaveFileDialog Save = new SaveFileDialog();
                    Save.FileName = m_nazwaPliku;
                    // Only .pdf files are offered; the suggested name is whatever m_nazwaPliku
                    // holds at this point.
                    Save.Filter = "Pliki PDF (*.pdf)|*.pdf";
                    if (Save.ShowDialog() == DialogResult.OK)
                    {
                        PDFExport pdf = new PDFExport();
                        this.PreviewControl1.Report.Export(pdf, Save.FileName);
                    }
                }
                catch (Exception ex)
                {
                    // A failed export is reported here, not in the outer handler, so the stored
                    // print setting is left as it is.
                    cFunkcje.OknoWiadomosciBlad("Nie można zapisać pliku PDF. " + ex.Message);
                }
            }
        }
        catch (Exception e)
        {
            cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + e.Message);
            // Stores an empty value under the key "druk" plus the form name for the current user;
            // SaveWriter then writes the settings out.
            mDanePodstawowe.oSettings.Zapisz
            ("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.oSettings.SaveWriter();
        }
    }

    /// <summary>
    /// 
    /// Dodawanie i tworzenie tablic o asortymencie
    /// 
    /// </summary>
    public void oblicz()
    {
        DataRow dr = null;



        #region Tworzenie pliku dok

        // One row describing the whole note; the columns are string-typed by default, and the
        // template reads them by these names.
        DataTable table = new DataTable("dok");
        ds_dane.Tables.Add(table);
        table.Columns.Add("numer");
        table.Columns.Add("nazwa_1");
        table.Columns.Add("nazwa_2");
        table.Columns.Add("nazwa_3");
        table.Columns.Add("nazwa_4");
        table.Columns.Add("nazwa_5");
        table.Columns.Add("klasa");
        table.Columns.Add("liczba");
        table.Columns.Add("litera");
        table.Columns.Add("adr");
        table.Columns.Add("instrukcja_13");
        table.Columns.Add("postanowienia_14");
        table.Columns.Add("zaplacone_14");
        table.Columns.Add("zaplata_15");
        table.Columns.Add("nazwa_16");
        table.Columns.Add("nrrej_16");
        table.Columns.Add("nazwa_17");
        table.Columns.Add("uwagi_18");
        table.Columns.Add("specjalne_19");
        table.Columns.Add("miejsce_21");
        table.Columns.Add("wyst_21");

        table.Columns.Add("przewozne_nad_20");
        table.Columns.Add("bonifikaty_nad_20");
        table.Columns.Add("saldo_nad_20");
        table.Columns.Add("doplaty_nad_20");
        table.Columns.Add("koszty_nad_20");
        table.Columns.Add("ubezpieczenie_nad_20");
        table.Columns.Add("razem_nad_20");
        table.Columns.Add("waluta_nad_20");

        table.Columns.Add("przewozne_odb_20");
        table.Columns.Add("bonifikaty_odb_20");
        table.Columns.Add("saldo_odb_20");
        table.Columns.Add("doplaty_odb_20");
        table.Columns.Add("koszty_odb_20");
        table.Columns.Add("razem_odb_20");
        table.Columns.Add("ubezpieczenie_odb_20");
        table.Columns.Add("waluta_odb_20");


        #endregion
        cCMR dokument = new cCMR();
        // The return value is not checked, so the row is built from whatever state the object has
        // after the lookup.
        dokument.CzyJestDokumentPoId(this.ID);

        dr = table.NewRow();
        dr["numer"] = dokument.nazwa;
        // Multi-line block: name, street, "postcode city", country, e.g. "Trans\nul. Polna
        // 1\n00-001 Warszawa\nPolska".
        dr["nazwa_1"] = dokument.nazwa_1 + "\n" + dokument.ulica_1 + "\n" + dokument.kod_1 + " " + dokument.miasto_1 + "\n" + dokument.kraj_1;
        dr["nazwa_2"] = dokument.nazwa_2 + "\n" + dokument.ulica_2 + "\n" + dokument.kod_2 + " " + dokument.miasto_2 + "\n" + dokument.kraj_2;
        dr["nazwa_3"] = dokument.miejscowosc_3 + "\n" + dokument.kraj_3;
        // Dates are formatted with ToShortDateString, so the text follows the current culture.
        dr["nazwa_4"] = dokument.miejscowosc_4 + "\n" + dokument.kraj_4 + "\n" + dokument.data_4.ToShortDateString();
        dr["nazwa_5"] = dokument.dokumenty_5;

        dr["klasa"] = dokument.klasa;
        dr["liczba"] = dokument.liczba;
        dr["litera"] = dokument.litera;
        dr["adr"] = dokument.adr;
        dr["instrukcja_13"] = dokument.instrukcja_13;
        dr["postanowienia_14"] = dokument.postanowienia_14;
        // Only the value 1 prints "zapłacone"; 0 or any other number prints "nieopłacone".
        dr["zaplacone_14"] = (dokument.zaplacone_14 == 1 ? "zapłacone" : "nieopłacone");
        dr["zaplata_15"] = dokument.zaplata_15;
        dr["nazwa_16"] = dokument.nazwa_16 + "\n" + dokument.ulica_16 + "\n" + dokument.kod_16 + " " + dokument.miasto_16 + "\n" + dokument.kraj_16;
        dr["nrrej_16"] = dokument.nrRej_16;
        // Unlike the other address blocks, the country follows the city after a comma, and the
        // registration number is the last line.
        dr["nazwa_17"] = dokument.nazwa_17 + "\n" + dokument.ulica_17 + "\n" + dokument.kod_17 + " " + dokument.miasto_17 + ", " + dokument.kraj_17 + "\n" + dokument.nrRej_17;
        dr["uwagi_18"] = dokument.uwagi_18;
        dr["specjalne_19"] = dokument.specjalne_19;
        dr["miejsce_21"] = dokument.miejsce_21;
        dr["wyst_21"] = dokument.wyst_21.ToShortDateString();

        dr["przewozne_nad_20"] = dokument.przewozne_nad_20;
        dr["bonifikaty_nad_20"] = dokument.bonifikaty_nad_20;
        dr["saldo_nad_20"] = dokument.saldo_nad_20;
        dr["doplaty_nad_20"] = dokument.doplaty_nad_20;
        dr["koszty_nad_20"] = dokument.koszty_nad_20;
        dr["razem_nad_20"] = dokument.razem_nad_20;
        dr["ubezpieczenie_nad_20"] = dokument.ubezpieczenie_nad_20;
        dr["waluta_nad_20"] = dokument.waluta_nad_20;

        dr["przewozne_odb_20"] = dokument.przewozne_odb_20;
        dr["bonifikaty_odb_20"] = dokument.bonifikaty_odb_20;
        dr["saldo_odb_20"] = dokument.saldo_odb_20;
        dr["doplaty_odb_20"] = dokument.doplaty_odb_20;
        dr["koszty_odb_20"] = dokument.koszty_odb_20;
        dr["razem_odb_20"] = dokument.razem_odb_20;
        dr["ubezpieczenie_odb_20"] = dokument.ubezpieczenie_odb_20;
        dr["waluta_odb_20"] = dokument.waluta_odb_20;

        // The positions table is built while this row is still pending; the row is added to "dok"
        // right after.
        Pozycje();

        // Spaces and "/" become "_", and only a doubled backslash is replaced, e.g. nazwa "CMR
        // 5/1" gives "list_przewozowy_nr_CMR_5_1".
        string id = ("list przewozowy nr " + dokument.nazwa).ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_");
        table.Rows.Add(dr);
        NazwaPliku(id);

    }

    public void Pozycje()
    {
        int ile = 1;
        DataRow dr = null;
        #region Tworzenie pliku dok2

        // One row per position of the note identified by ID.
        DataTable table = new DataTable("pozycje");
        ds_dane.Tables.Add(table);
        table.Columns.Add("nazwa");
        table.Columns.Add("ilosc");
        table.Columns.Add("opakowanie");
        table.Columns.Add("rodzaj");
        table.Columns.Add("numer_stat");
        table.Columns.Add("waga");
        table.Columns.Add("objetosc");
        #endregion

        pozycjeDokumentu = new cCMRPozycje();
        pozycjeDokumentu.CzyJestPoCmrID(ID);
        pozycjeDokumentu.pierwszyRekord();
        // Rows are copied until czyPoczatek() returns true; nastepnyRekord is called after each
        // row, so that call is what ends the loop.
        while (!pozycjeDokumentu.czyPoczatek())
        {
            dr = table.NewRow();
            dr["nazwa"] = pozycjeDokumentu.nazwa;
            dr["ilosc"] = pozycjeDokumentu.ilosc;
            dr["opakowanie"] = pozycjeDokumentu.opakowanie;
            dr["rodzaj"] = pozycjeDokumentu.rodzaj;
            dr["numer_stat"] = pozycjeDokumentu.numer_stat;
            dr["waga"] = pozycjeDokumentu.waga;
            dr["objetosc"] = pozycjeDokumentu.objetosc;
            table.Rows.Add(dr);
            pozycjeDokumentu.nastepnyRekord();
            ile = ile + 1;

        }



    }

}
