/*
 * Builds a list of one contractor's sales documents filtered by issue date, then prints or
 * previews it. The constructor stores the contractor id and optional bounds and loads the
 * template. Drukuj sets the header through Naglowek, lets oblicz read each matching dok row into
 * the "wyniki" table of ds_dane, and hands that table to the report. No paid-status or amount
 * filter is applied, so settled documents are listed too.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Input;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Data;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using ZaldeVel.Kontrahenci;
using FastReport;

namespace ZaldeVel.Kontrahenci;

/// <summary>
/// Interaction logic for wSprzedazKontahentaWPF.xaml
/// </summary>
partial class wSprzedazKontahentaWPF : wPodgladWPF
{
    /// <summary>
    /// Contractor id for the header lookup and the dok.idkontr filter.
    /// </summary>
    internal int idK;
    /// <summary>
    /// Optional date bounds as text; null or empty leaves that side open, other text must parse
    /// with Convert.ToDateTime.
    /// </summary>
    internal string od_dnia;
    internal string do_dnia;
    internal DataSet ds_dane;

    internal decimal Netto_Razem;
    internal decimal Vat_Razem;
    internal decimal Brutto_Razem;

    #region Konstruktory

    /// <summary>
    /// Takes the contractor id, optional from and to dates and the form name for the base view.
    /// </summary>
    internal wSprzedazKontahentaWPF(int id, string DataOd, string DataDo, string nazwaFormy)
        : base(nazwaFormy)
    {
        this.InitializeComponent();
        this.OnLoaded();

        idK = id;
        do_dnia = DataDo;
        od_dnia = DataOd;

        Firma = new cFirma();


        string schemat = "wydrukWSprzedazParagonow";
        Report1.LoadFromString(Zasoby.Szablon(schemat));

        // Both stored sizes are divided by this fixed factor before going to the report, so 10
        // becomes about 37.8.
        double mnoznik = 0.2645502645502646;
        double wartosc = mDanePodstawowe.szWartosc / mnoznik;
        double lp = mDanePodstawowe.szLp / mnoznik;

        Report1.SetParameterValue("sWartosc", wartosc);
        Report1.SetParameterValue("sLp", lp);
    }
    #endregion


    private void Naglowek()
    {
        Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
        // zestawienie dla


        cKontrahent kontr = new cKontrahent { id = idK };
        // Only the id is set on the contractor object; its nazwa, nip and regon are read only
        // after this call.
        kontr.CzyJest();


        string Tekst_dla_firmy = null;
        Tekst_dla_firmy = Firma.nazwa + "\n";
        Tekst_dla_firmy = Tekst_dla_firmy + Firma.ulicaPelna + "\n";
        Tekst_dla_firmy = Tekst_dla_firmy + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
        string prefix_NIP = null;
        prefix_NIP = "";
        if (!string.IsNullOrEmpty(Firma.nipPrefixUE)) { prefix_NIP = Firma.nipPrefixUE + " "; }
        Tekst_dla_firmy = Tekst_dla_firmy + "NIP: " + prefix_NIP + Firma.nip + "\n";


        Report1.SetParameterValue("firma", Tekst_dla_firmy);
        Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);

        string Tekst_zestawienie = null;
        // The NIP is shown when non-empty, otherwise the REGON when non-empty, otherwise neither;
        // an empty nip with regon "123" appends ", REGON: 123" after the name.
        Tekst_zestawienie = "Zestawienie sprzedaży dla \n" + kontr.nazwa + (kontr.nip != "" ? ", NIP: " + kontr.nip : (kontr.regon != "" ? ", REGON: " + kontr.regon : ""));

        Report1.SetParameterValue("zestawienie", Tekst_zestawienie);

        // "przedzial" is set only when at least one bound is present.
        if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
        {
            if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {
                Tekst_zestawienie = "Od dnia " + od_dnia;
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                Tekst_zestawienie = "Do dnia " + do_dnia;
            }
            else
            {
                Tekst_zestawienie = "Od dnia " + od_dnia + " do " + do_dnia;
            }
            Report1.SetParameterValue("przedzial", Tekst_zestawienie);
        }

    }

    internal void Drukuj(cWydrukTyp typ)
    {
UstawieniaWygladu();
        // A new DataSet each run, created before oblicz adds its table to it.
        ds_dane = new DataSet();

        Naglowek();
        oblicz();

        Report1.RegisterData(ds_dane);
        Report1.Prepare();
        if (typ == cWydrukTyp.TYP_DRUKUJ)
        {
            Report1.Print();
        }
        else
        {
            Report1.ShowPrepared();
        }
        ((System.Windows.Forms.Control)(mDanePodstawowe._MDI)).Cursor = System.Windows.Forms.Cursors.Default;

    }


    public void oblicz()
    {

        IZestawRekordowService zestawRekordow;

        string strSQLComm = null;

        string Data_pocz = null;
        string Data_kon = null;
        string Rodzaj_dok = null;
        string Zapytanie_z_datami = null;

        // Only sales document types are listed.
        Rodzaj_dok = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;

        if (!string.IsNullOrEmpty(od_dnia))
        {
            Data_pocz = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
        }

        if (!string.IsNullOrEmpty(do_dnia))
        {
            Data_kon = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
        }

        Zapytanie_z_datami = "";
        // The filter always uses the issue date column wyst. Equal bound strings give one equality
        // test; otherwise both bounds are inclusive.
        if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
        { //Wpisana z i do
            if (od_dnia == do_dnia)
            {
                Zapytanie_z_datami = " and (wyst=" + Data_pocz + ")";
            }
            else
            {
                Zapytanie_z_datami = " and ((wyst>=" + Data_pocz + ") and (wyst<=" + Data_kon + "))";
            }
        }
        else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
        { //wpisana tylko Z
            Zapytanie_z_datami = " and ((wyst>=" + Data_pocz + ") )";
        }
        else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
        { //wpisana tylko do
            Zapytanie_z_datami = " and ((wyst<=" + Data_kon + "))";
        }
        else
        {
            Zapytanie_z_datami = "";//wpisana żadnej
        }
        // SELECT * returns every column, of which oblicz copies nazwak, nazwa, wyst, netto, vat
        // and brutto; rows are ordered by wyst and then nr.
        strSQLComm = "SELECT * " +
        "FROM  dok  where  dok.typ in (" + Rodzaj_dok + ")  " +
        "" + Zapytanie_z_datami + " " +
        "and dok.idkontr =" + idK.ToString() + " ORDER BY wyst , nr ;";

        zestawRekordow = new ZestawRekordowService(strSQLComm);

        zestawRekordow.pierwszyRekord();
        DataTable tabelka = new DataTable("wyniki");
        ds_dane.Tables.Add(tabelka);

        tabelka.Columns.Add("nazwak");
        tabelka.Columns.Add("nazwa");
        tabelka.Columns.Add("wyst");

        tabelka.Columns.Add("netto", typeof(decimal));
        tabelka.Columns.Add("vat", typeof(decimal));
        tabelka.Columns.Add("brutto", typeof(decimal));

        // The first record is copied before the loop and the rest inside it with the same mapping;
        // no records give an empty table.
        if (!zestawRekordow.czyKoniec())
        {
            DataRow row = tabelka.NewRow();
            // The issue date is stored as short-date text in the current culture.
            row["wyst"] = zestawRekordow.wartoscData("wyst").ToShortDateString();
            row["nazwak"] = zestawRekordow.wartoscTekstowa("nazwak");
            row["nazwa"] = zestawRekordow.wartoscTekstowa("nazwa");

            row["netto"] = zestawRekordow.wartoscDziesietna("netto");
            row["Vat"] = zestawRekordow.wartoscDziesietna("vat");
            row["brutto"] = zestawRekordow.wartoscDziesietna("brutto");

            tabelka.Rows.Add(row);



            // The cursor must advance after each row, or czyKoniec would never become true.
            zestawRekordow.nastepnyRekord();
            while (!zestawRekordow.czyKoniec())
            {
                row = tabelka.NewRow();
                row["nazwak"] = zestawRekordow.wartoscTekstowa("nazwak");
                row["wyst"] = zestawRekordow.wartoscData("wyst").ToShortDateString();
                row["nazwa"] = zestawRekordow.wartoscTekstowa("nazwa");

                row["netto"] = zestawRekordow.wartoscDziesietna("netto");
                row["vat"] = zestawRekordow.wartoscDziesietna("vat");
                row["brutto"] = zestawRekordow.wartoscDziesietna("brutto");

                tabelka.Rows.Add(row);
                zestawRekordow.nastepnyRekord();
            }


        }

    }



}
