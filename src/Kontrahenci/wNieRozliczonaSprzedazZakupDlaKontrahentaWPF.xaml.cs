/*
 * Builds a report of unsettled sales or purchase documents for one contractor, then prints or
 * previews it. The constructor stores the contractor id, document kind, date-column choice and
 * optional date bounds, loads the template and sets two size parameters. Drukuj fills the header
 * parameters in Naglowek. It then lets oblicz query the dok table and copy matching rows into a
 * "wyniki" table inside ds_dane, and hands that DataSet to the report. oblicz adds its table to
 * ds_dane, so a fresh DataSet must exist before it runs; Drukuj creates one on every call.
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
/// Interaction logic for wNieRozliczonaSprzedazZakupDlaKontrahentaWPF.xaml
/// </summary>
internal partial class wNieRozliczonaSprzedazZakupDlaKontrahentaWPF : wPodgladWPF
{
    /// <summary>
    /// Date bounds held as text and parsed with Convert.ToDateTime in oblicz. Null or empty leaves
    /// that side of the range open, and text that cannot be parsed makes oblicz throw.
    /// </summary>
    internal string od_dnia;
    internal string do_dnia;
    /// <summary>
    /// Replaced by a new DataSet on every Drukuj call; oblicz adds to it the "wyniki" table that
    /// the report binds to.
    /// </summary>
    internal DataSet ds_dane;

    /// <summary>
    /// Document kind: 0 selects sales documents and the sales title, any other value selects
    /// purchases. Only the value 1 switches the name column to nrdokdos.
    /// </summary>
    int Rodz;

    /// <summary>
    /// Date column choice: the exact text "termin płatności" filters and sorts by termin, and any
    /// other text, including null, by wyst.
    /// </summary>
    string mKryterium;
    /// <summary>
    /// Contractor id, used both to load the contractor name for the title and as the dok.idkontr
    /// filter.
    /// </summary>
    int m_Id;

    #region Konstruktory


    internal wNieRozliczonaSprzedazZakupDlaKontrahentaWPF(int ID, int rodzaj, string Kryterium, string DataOd, string DataDo, string nazwa_Formy)
        : base(nazwa_Formy)
    {
        this.InitializeComponent();
        this.OnLoaded();

        Rodz = rodzaj;
        mKryterium = Kryterium;
        do_dnia = DataDo;
        od_dnia = DataOd;
        m_Id = ID;

        Firma = new cFirma();

        string schemat = "wydrukWNieRozliczonaSprzedaz";
        // Loads the report layout from the text Zasoby.Szablon returns for this template name;
        // every later parameter, data and print call works on this report.
        Report1.LoadFromString(Zasoby.Szablon(schemat));

        // Both stored sizes are divided by this fixed factor before being passed to the report, so
        // a stored value of 10 becomes about 37.8.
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

        string Tekst_dla_firmy = null;
        Tekst_dla_firmy = Firma.nazwa + "\n";
        Tekst_dla_firmy = Tekst_dla_firmy + Firma.ulicaPelna + "\n";
        Tekst_dla_firmy = Tekst_dla_firmy + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
        string prefix_NIP = null;
        prefix_NIP = "";
        // The EU prefix is added with a trailing space only when present: prefix "PL" and number
        // "123" give "NIP: PL 123", otherwise "NIP: 123".
        if (!string.IsNullOrEmpty(Firma.nipPrefixUE)) { prefix_NIP = Firma.nipPrefixUE + " "; }
        Tekst_dla_firmy = Tekst_dla_firmy + "NIP: " + prefix_NIP + Firma.nip + "\n";

        Report1.SetParameterValue("firma", Tekst_dla_firmy);
        Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);

        cKontrahent kontr = new cKontrahent { id = m_Id };
        // Only the id is set on the contractor object; its name is read for the title only after
        // this call.
        kontr.CzyJest();

        string nazwa = null;
        // Rodz 0 gives the sales title and every other value the purchases title; the same text
        // also names the output file through NazwaPliku.
        if (Rodz == 0)
        { nazwa = "Nierozliczona sprzedaż dla " + kontr.nazwa; }
        else
        { nazwa = "Nierozliczone zakupy od " + kontr.nazwa; }

        NazwaPliku(nazwa);
        Report1.SetParameterValue("zestawienie", nazwa);

        // The range line is set only when at least one bound is given; with both empty,
        // "przedzial" is not touched here.
        if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
        {
            if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {
                nazwa = "Od dnia " + od_dnia;
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                nazwa = "Do dnia " + do_dnia;
            }
            else
            {
                nazwa = "Od dnia " + od_dnia + " do " + do_dnia;
            }
            Report1.SetParameterValue("przedzial", nazwa);
        }

    }

    /// <summary>
    /// Runs the report in a fixed order: layout settings, new DataSet, header, data, registration
    /// and preparation, then printing for TYP_DRUKUJ or a preview for any other value.
    /// </summary>
    internal void Drukuj(cWydrukTyp typ)
    {
        UstawieniaWygladu();
        // Must come before oblicz, which adds its table to ds_dane; a new DataSet also means the
        // table from an earlier run is not added to again.
        ds_dane = new DataSet();
        Naglowek();
        oblicz();
        // Data is registered before Prepare, which builds the pages from the "wyniki" rows.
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

    /// <summary>
    /// Builds one SQL query for this contractor's unsettled documents, runs it and copies each
    /// record into the "wyniki" table; an empty result leaves the table with its columns and no
    /// rows.
    /// </summary>
    public void oblicz()
    {
        IZestawRekordowService zestawRekordow;

        string strSQLComm = null;

        string Data_pocz = null;
        string Data_kon = null;
        string Kryterium_nr = null;
        string Rodzaj_dok = null;
        string Zapytanie_z_datami = null;

        // Kryterium_nr is a column name written into the SQL text for both the date filter and
        // ORDER BY.
        if (mKryterium == "termin płatności")
        {
            Kryterium_nr = "termin";
        }
        else
        {
            Kryterium_nr = "wyst";
        }

        if (!string.IsNullOrEmpty(od_dnia))
        {
            // Each bound is converted to the SQL literal form produced by OperacjeNaDatach, only
            // when that bound is non-empty.
            Data_pocz = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
        }

        if (!string.IsNullOrEmpty(do_dnia))
        {
            Data_kon = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
        }

        Zapytanie_z_datami = "";
        if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
        { //Wpisana z i do
            // Equal bound strings give a single equality test instead of a range; the comparison
            // is on the raw text, so the same day written two ways takes the range branch.
            if (od_dnia == do_dnia)
            {
                Zapytanie_z_datami = " and   (" + Kryterium_nr + " =" + Data_pocz + ") ";
            }
            else
            {
                // Both bounds are inclusive: with Kryterium_nr "wyst" the filter reads and
                // ((wyst>=from) and (wyst<=to)).
                Zapytanie_z_datami = " and  ((" + Kryterium_nr + ">=" + Data_pocz + ") and (" + Kryterium_nr + "<=" + Data_kon + ")) ";
            }
        }
        else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
        { //wpisana tylko Z
            Zapytanie_z_datami = " and  ((" + Kryterium_nr + ">=" + Data_pocz + ") ) ";
        }
        else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
        { //wpisana tylko do
            Zapytanie_z_datami = " and ((" + Kryterium_nr + "<=" + Data_kon + ")) ";
        }
        else
        {
            Zapytanie_z_datami = "";//wpisana żadnej
        }

        // The type lists are ready-made text for the IN clause, chosen by Rodz as for the title.
        if (Rodz == 0)
        { Rodzaj_dok = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse; }
        else
        { Rodzaj_dok = cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse; }

        // MySql equal to 1 selects MySQL syntax with If; otherwise Access-style IIf with bracketed
        // names is used, over the same filters and order.
        if (mDanePodstawowe.MySql == 1)
        {
            // brutto2 is the amount still due: full brutto when zaplacono is null or 0. Otherwise
            // both values are rounded to cents after adding 0.00001 and then subtracted, so brutto
            // 123.45 and zaplacono 100.00 give 23.45. Only documents with non-zero brutto and
            // zaplacony 0 are listed, ordered by the date column and then nr.
            strSQLComm = "" +
                "SELECT nazwa,nrdokdos,nazwak,wyst,termin,netto,brutto," +
                "If(IsNull(zaplacono) or zaplacono=0, brutto, ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2)) as brutto2 " +
               "FROM  dok  where  brutto<>0 and zaplacony=0 " + Zapytanie_z_datami + "  " +
               "and dok.typ in (" + Rodzaj_dok + ") " +
               "and dok.idkontr=" + m_Id.ToString() + " ORDER BY " + Kryterium_nr + " , nr ;";
        }
        else
        {
            strSQLComm = "" +
                "SELECT nazwa,nrdokdos,nazwak,wyst,termin,netto,brutto," +
                "IIf(IsNull([zaplacono]) or [zaplacono]=0, [brutto], round([brutto]+0.00001,2)-round([zaplacono]+0.00001,2)) as brutto2 " +
               "FROM  dok  where  brutto<>0 and zaplacony=0 " + Zapytanie_z_datami + "  " +
               "and dok.typ in (" + Rodzaj_dok + ") " +
               "and dok.idkontr=" + m_Id.ToString() + " ORDER BY " + Kryterium_nr + " , nr ;";
        }

        zestawRekordow = new ZestawRekordowService(strSQLComm);

        zestawRekordow.pierwszyRekord();
        DataTable tabelka = new DataTable("wyniki");
        ds_dane.Tables.Add(tabelka);
        // The three amounts are typed decimal, while the dates are kept as short-date text in the
        // current culture.
        tabelka.Columns.Add("nazwak").Caption="Kontrahent";
        tabelka.Columns.Add("nazwa");
        tabelka.Columns.Add("wyst");
        tabelka.Columns.Add("termin");
        tabelka.Columns.Add("netto", System.Type.GetType("System.Decimal"));
        tabelka.Columns.Add("brutto", System.Type.GetType("System.Decimal"));
        tabelka.Columns.Add("brutto2", System.Type.GetType("System.Decimal"));

        // The first record is copied before the loop and the rest inside it with the same mapping,
        // so each record gives exactly one row.
        if (!zestawRekordow.czyKoniec())
        {
            DataRow row = tabelka.NewRow();
            row["wyst"] = zestawRekordow.wartoscData("wyst").ToShortDateString();
            row["nazwak"] = zestawRekordow.wartoscTekstowa("nazwak");
            if (Rodz == 1)
            {
                row["nazwa"] = zestawRekordow.wartoscTekstowa("nrdokdos");
            }
            else
            {
                row["nazwa"] = zestawRekordow.wartoscTekstowa("nazwa");
            }

            row["termin"] = zestawRekordow.wartoscData("termin").ToShortDateString();
            row["netto"] = zestawRekordow.wartoscDziesietna("netto");
            row["brutto"] = zestawRekordow.wartoscDziesietna("brutto");
            row["brutto2"] = zestawRekordow.wartoscDziesietna("brutto2");

            tabelka.Rows.Add(row);



            // The cursor must advance after each row, or czyKoniec would never become true.
            zestawRekordow.nastepnyRekord();
            while (!zestawRekordow.czyKoniec())
            {
                row = tabelka.NewRow();
                row["nazwak"] = zestawRekordow.wartoscTekstowa("nazwak");
                row["wyst"] = zestawRekordow.wartoscData("wyst").ToShortDateString();
                if (Rodz == 1)
                {
                    row["nazwa"] = zestawRekordow.wartoscTekstowa("nrdokdos");
                }
                else
                {
                    row["nazwa"] = zestawRekordow.wartoscTekstowa("nazwa");
                }
                row["termin"] = zestawRekordow.wartoscData("termin").ToShortDateString();
                row["netto"] = zestawRekordow.wartoscDziesietna("netto");
                row["brutto"] = zestawRekordow.wartoscDziesietna("brutto");
                row["brutto2"] = zestawRekordow.wartoscDziesietna("brutto2");

                tabelka.Rows.Add(row);
                zestawRekordow.nastepnyRekord();
            }


        }

    }

}
