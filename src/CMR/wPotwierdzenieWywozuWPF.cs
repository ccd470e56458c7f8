/*
 * Configures the export-confirmation printout on top of the shared document view. It lists the
 * available templates, built-in ones first and then any .frx files found in the reports folder. It
 * fills the "nabywca" and "firma" tables of the inherited ds_dane from dok and Firma, and sets
 * matching Report1 parameters. Each table gets exactly one row.
 */
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz;
using System.Data;
using System.IO;

namespace ZaldeVel.CMR;

internal class wPotwierdzenieWywozuWPF : wDokumentWPF
{
    internal wPotwierdzenieWywozuWPF(string id, string nazwa_Formy) : base(id, nazwa_Formy) { }

    internal wPotwierdzenieWywozuWPF(int id, string nazwa_Formy, bool czyPrzelew = false) : base(id, nazwa_Formy, czyPrzelew) { }

    protected override void SzblonyWydruku()
    {
        // The two built-in names are always listed first, ahead of any file-based templates.
        cbSzablon.Items.Add("Wydruk podstawowy A");
        cbSzablon.Items.Add("Wydruk podstawowy B");

        // Without a "raporty/cmr" folder under the files path, only the two built-in entries are
        // offered.
        if (Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/cmr"))
        {

            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/cmr");
            foreach (System.IO.FileInfo inFile in dir.GetFiles("*.frx"))
            {
                // Replace removes every ".frx" in the name, e.g. "wzor.frx" becomes "wzor".
                cbSzablon.Items.Add(inFile.Name.Replace(".frx", ""));

            }
        }
    }

    /// <summary>
    /// 
    /// Dane o kontrahencie dokument 
    /// </summary>
    protected override void Nabywca()
    {

        DataRow dr;


        #region Tworzenie pliku nabywca
        DataTable table = new DataTable("nabywca");
        ds_dane.Tables.Add(table);
        table.Columns.Add("nazwa");
        table.Columns.Add("nazwaN");
        table.Columns.Add("nazwaO");
        table.Columns.Add("adres");
        table.Columns.Add("odbiorca");
        table.Columns.Add("adresod");
        #endregion

        dr = table.NewRow();


        //pobieranie danych o kontrahencie
        string adres = "";
        string adresOd = "";

        cTypDok typdok = new cTypDok(dok.typ);

        // The buyer printout always enables the recipient section of the template.
        Report1.SetParameterValue("czyOdbiorca", true);

        //Formatowanie Nabywcya i adresu

        dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca - podmiot dokonujący WNT");
        dr["nazwa"] = dok.nazwaKontrahent;

        Report1.SetParameterValue("pKlient", dok.nazwaKontrahent);
        Report1.SetParameterValue("pKodK", dok.kodPocztowy);
        Report1.SetParameterValue("pAdresK", dok.ulicaPelna);
        Report1.SetParameterValue("pMiastoK", dok.miasto);

        string Nazwa = null;
        // With AutomatycznieUL off, the street is used as stored; with it on, ulicaPelna must not
        // be null because its Length is read.
        if (!mDanePodstawowe.AutomatycznieUL)
        {
            Nazwa = dok.ulicaPelna;
        }
        else
        {
            // Streets of more than three characters get "ul. " unless they start with "ul.",
            // "os.", "pl." or "al." (case-sensitive). For example, "Długa 5" becomes "ul. Długa
            // 5", while "Ul. X" also gains the prefix.
            if (dok.ulicaPelna.Length > 3)
            {
                switch (dok.ulicaPelna.Substring(0, 3))
                {
                    case "ul.":
                        Nazwa = dok.ulicaPelna;
                        break;
                    case "os.":
                        Nazwa = dok.ulicaPelna;
                        break;
                    case "pl.":
                        Nazwa = dok.ulicaPelna;
                        break;
                    case "al.":
                        Nazwa = dok.ulicaPelna;
                        break;
                    default:
                        Nazwa = "ul. " + dok.ulicaPelna;
                        break;
                }
            }
            else
            {
                Nazwa = dok.ulicaPelna;
            }
        }
        // Example: "ul. Długa 5, 00-001 Kraków\nPolska"; the country line is left out when kraj is
        // empty.
        adres = Nazwa + ", " + dok.kodPocztowy + " " + dok.miasto + (dok.kraj != "" ? "\n" + dok.kraj : "");


        string prefix = null;
        prefix = "";
        // The EU prefix is printed only together with a non-empty NIP, giving e.g. "NIP: DE
        // 123456789 ".
        if (!string.IsNullOrEmpty(dok.nipPrefixUE))
        {
            prefix = dok.nipPrefixUE + " ";
        }
        if (!string.IsNullOrEmpty(dok.nip))
        {
            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + prefix + dok.nip + " ";
        }

        // Without an odbiorca, nazwaO, odbiorca and adresod stay unset in the row, so the template
        // gets no delivery block.
        if (!string.IsNullOrEmpty(dok.odbiorca))
        {
            dr["nazwaO"] = tlumaczenie.tlumacz("Adres dostawy");
            dr["odbiorca"] = dok.odbiorca + (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
            adresOd = dok.ulicaPelnaOdbiorca + "\n" + dok.kodPocztowyOdbiorca + " " + dok.miejscowoscOdbiorca + (dok.krajOdbiorca != "" ? "\n" + dok.krajOdbiorca : "");
            dr["adresod"] = adresOd;
        }


        dr["adres"] = adres;

        table.Rows.Add(dr);


    }








    /// <summary>
    /// 
    /// Dane firma
    /// 
    /// </summary>
    protected override void DaneFirma()
    {
        DataRow dr;

        #region Tworzenie pliku firma

        DataTable table = new DataTable("firma");
        ds_dane.Tables.Add(table);
        table.Columns.Add("nazwa");
        table.Columns.Add("nazwaS");
        table.Columns.Add("adres");
        table.Columns.Add("nazwaSSp");
        table.Columns.Add("nazwasp");
        table.Columns.Add("adressp");

        #endregion
        cTypDok typdok = new cTypDok(dok.typ);

        // czySzary simply mirrors the global Szary setting.
        Report1.SetParameterValue("czySprzedawca", false);
        Report1.SetParameterValue("czySzary", mDanePodstawowe.Szary);


        dr = table.NewRow();

        //adresy pdlika logo i wzoru

        try
        {
            // The logo path is passed only when it is non-empty, PRO equals 1 and the file exists;
            // otherwise an empty path is sent. If Trim throws on a null path, the catch leaves the
            // parameter unset.
            if (!string.IsNullOrEmpty(Firma.logo.Trim()) && (mDanePodstawowe.PRO == 1) && System.IO.File.Exists(Firma.logo.Trim()))
            {
                Report1.SetParameterValue("sLogo", Firma.logo.Trim());
            }
            else
            {
                Report1.SetParameterValue("sLogo", "");
            }
        }
        catch { }
        try {
            if (!string.IsNullOrEmpty(Firma.tlo.Trim()) && (mDanePodstawowe.PRO == 1) && System.IO.File.Exists(Firma.tlo.Trim()))
            {
                Report1.SetParameterValue("sTlo", Firma.tlo.Trim());
            }
            else
            {
                Report1.SetParameterValue("sTlo", "");
            }
        }
        catch 
        {
        }

        //Formatowanie Sprzedawcy i adresu

        dr["nazwaS"] = tlumaczenie.tlumacz("Dostawca - podmiot dokonujący WDT");
        dr["nazwa"] = Firma.nazwa;
        Report1.SetParameterValue("pNazwa", Firma.nazwa);

        // Unlike the buyer's address, the street and the postcode here are on separate lines.
        string adres = Firma.ulicaPelna + "\n" + Firma.kodPocztowy + " " + Firma.miejscowosc + (Firma.kraj != "" ? "\n" + Firma.kraj : "");
        Report1.SetParameterValue("pKod", Firma.kodPocztowy);
        Report1.SetParameterValue("pAdres", Firma.ulicaPelna);
        Report1.SetParameterValue("pMiasto", Firma.miejscowosc);
        string prefix = null;
        prefix = "";
        if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
        {
            prefix = Firma.nipPrefixUE + " ";
        }
        if (!string.IsNullOrEmpty(Firma.nip))
        {
            // The firm's NIP line has no trailing space, unlike the buyer's.
            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + prefix + Firma.nip;
        }


        dr["adres"] = adres;

        table.Rows.Add(dr);

    }

}
