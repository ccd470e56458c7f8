/*
 * Builds a report of unsettled purchase amounts summed per supplier, optionally limited to
 * supplier names containing a search text, then prints or previews it. The query groups dok rows
 * by idkontr, nazwak and indeks. oblicz then merges groups that share an idkontr in parallel
 * arrays before copying them into the "wyniki" table of ds_dane. Drukuj sets the layout, creates
 * the DataSet, fills the header, runs oblicz and passes the data to the report.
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
/// Interaction logic for wNieRozliczoneZakupyWPF.xaml
/// </summary>
internal partial class wNieRozliczoneZakupyWPF : wPodgladWPF
{
    /// <summary>
    /// Optional date bounds as text; null or empty leaves that side open, other text must parse
    /// with Convert.ToDateTime.
    /// </summary>
    internal string od_dnia;
    internal string do_dnia;
    internal DataSet ds_dane;

  
    /// <summary>
    /// The exact text "termin płatności" filters by termin, any other text by wyst.
    /// </summary>
    string mKryterium;
    /// <summary>
    /// Search text for supplier names; empty means no name filter.
    /// </summary>
    string mSzukana = "";
    #region Konstruktory

    /// <summary>
    /// Takes optional from and to dates, a name search text, the date-column text and the form name
    /// for the base view.
    /// </summary>
    internal wNieRozliczoneZakupyWPF(string DataOd, string DataDo, string Szukana, string Kryterium, string nazwa_Formy)
        : base(nazwa_Formy)
    {
        this.InitializeComponent();
        this.OnLoaded();

        mKryterium = Kryterium;
        mSzukana = Szukana;
        do_dnia = DataDo;
        od_dnia = DataOd;

        Firma = new cFirma();

        string schemat = "wydrukWNieRozliczonaKontrahentom";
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

        // The title is fixed and also names the output file through NazwaPliku.
        string nazwa = "Nierozliczone zakupy od dostawców";

        NazwaPliku(nazwa);
        Report1.SetParameterValue("zestawienie", nazwa);

        // "przedzial" is set only when at least one bound is present.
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

    /// <summary>
    /// Queries summed outstanding amounts per supplier group, merges groups with the same idkontr,
    /// and writes one row per supplier whose indeks is non-empty.
    /// </summary>
    public void oblicz()
    {
        IZestawRekordowService zestawRekordow;

        string strSQLComm = null;
        string Zapytanie_dodatkowe = null;

        string Data_pocz = null;
        string Data_kon = null;
        string Kryterium_nr = null;
        string Zapytanie_z_datami = null;

        Zapytanie_dodatkowe = "";
        if (!string.IsNullOrEmpty(mSzukana))
        {
            // Single quotes are doubled so the text stays inside the SQL string literal. For
            // MySQL, backslashes are doubled too, since MySQL treats a backslash as an escape in
            // string literals. The text is wrapped in % so it matches anywhere in nazwak: "abc"
            // gives like '%abc%'.
            string szukana = mSzukana.Replace("'", "''");
            if (mDanePodstawowe.MySql == 1) { szukana = szukana.Replace("\\", "\\\\"); }
            Zapytanie_dodatkowe = " and nazwak  like '%" + szukana + "%'   ";
        }

        if (mKryterium == "termin płatności")
        {
            Kryterium_nr = "termin";
        }
        else
        {
            Kryterium_nr = "wyst";
        }
        // Parallel arrays kept at equal length: g holds idkontr, Nazwa_As the name, nazwa_kontr
        // the indeks and netto the running brutto2 sum. Each starts with one empty slot.
        string[] Nazwa_As = new String[1];

        String[] nazwa_kontr = new String[1];
        decimal[] netto = new decimal[1];

        int[] g = new int[1];

        if (!string.IsNullOrEmpty(od_dnia))
        {
            Data_pocz = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
        }

        if (!string.IsNullOrEmpty(do_dnia))
        {
            Data_kon = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
        }

        Zapytanie_z_datami = "";
        if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
        { //Wpisana z i do
            if (od_dnia == do_dnia)
            {
                Zapytanie_z_datami = " and   (" + Kryterium_nr + " =" + Data_pocz + ") ";
            }
            else
            {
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


        if (mDanePodstawowe.MySql == 1)
        {
            // brutto2 per group sums each document's remaining amount: full brutto when zaplacono
            // is null or 0, else both rounded to cents after adding 0.00001 and subtracted. Only
            // purchase documents with non-zero brutto and zaplacony 0 count.
            strSQLComm = "" +
               "SELECT     idkontr, nazwak, indeks, SUM(If(IsNull(zaplacono) or zaplacono=0, brutto, ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2)) ) AS brutto2 " +
               "FROM dok where  brutto<>0 and  zaplacony=0 " + Zapytanie_dodatkowe + " " + Zapytanie_z_datami + "  " +
               "and dok.typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + ") " +
               "GROUP BY idkontr, nazwak, indeks ORDER BY nazwak";
        }
        else
        {
            strSQLComm = "" +
               "SELECT     idkontr, nazwak, indeks, SUM(IIf(IsNull([zaplacono]) or [zaplacono]=0, [brutto], round([brutto]+0.00001,2)-round([zaplacono]+0.00001,2)) ) AS brutto2 " +
               "FROM dok where  brutto<>0 and  zaplacony=0 " + Zapytanie_dodatkowe + " " + Zapytanie_z_datami + "  " +
               "and dok.typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse +") " +
               "GROUP BY idkontr, nazwak, indeks ORDER BY nazwak";
        }

        zestawRekordow = new ZestawRekordowService(strSQLComm);

        zestawRekordow.pierwszyRekord();

        int i = 0;
        var procesDodany = false;
        // The first record fills slot 0; with an empty result, slot 0 keeps a null indeks and is
        // skipped when the table is built.
        if (!zestawRekordow.czyKoniec())
        {
            g[0] = zestawRekordow.wartoscCalkowita("idkontr");
            Nazwa_As[0] = zestawRekordow.wartoscTekstowa("Nazwak");
            nazwa_kontr[0] = zestawRekordow.wartoscTekstowa("Indeks");
            netto[0] = zestawRekordow.wartoscDziesietna("brutto2");
            zestawRekordow.nastepnyRekord();
        }
        while (!zestawRekordow.czyKoniec())
        {
            procesDodany = false;
            // Searches every slot for this idkontr; a match adds the group's brutto2 to that slot
            // and stops the search. Groups of one supplier differ only in nazwak or indeks, and
            // the name and indeks of the first group seen are kept.
            for (i = 1; i <= nazwa_kontr.Length; i++)
            {
                if (zestawRekordow.wartoscCalkowita("idkontr") == g[i - 1])
                {
                    g[i - 1] = zestawRekordow.wartoscCalkowita("idkontr");
                    netto[i - 1] = netto[i - 1] + zestawRekordow.wartoscDziesietna("brutto2");

                    procesDodany = true;
                    break;
                }
            }
            // No match leaves i one past the last slot, so resizing to i adds exactly one slot at
            // i - 1. With ids [5, 8], a record for 9 ends the search with i = 3 and is stored at
            // index 2.
            if (!procesDodany)
            {
                Array.Resize(ref Nazwa_As, i);
                Array.Resize(ref nazwa_kontr, i);
                Array.Resize(ref g, i);
                Array.Resize(ref netto, i);

                Nazwa_As[i - 1] = zestawRekordow.wartoscTekstowa("Nazwak");
                nazwa_kontr[i - 1] = zestawRekordow.wartoscTekstowa("indeks");
                g[i - 1] = zestawRekordow.wartoscCalkowita("idkontr");
                netto[i - 1] = zestawRekordow.wartoscDziesietna("brutto2");

            }

            zestawRekordow.nastepnyRekord();
        }

        DataTable tabelka = new DataTable("wyniki");
        ds_dane.Tables.Add(tabelka);
        tabelka.Columns.Add("indeks");
        tabelka.Columns.Add("nazwa");
        // brutto receives the summed outstanding amount held in the netto array.
        tabelka.Columns.Add("brutto", System.Type.GetType("System.Decimal"));
        // Slots with a null or empty indeks are left out, which also drops the unfilled slot 0
        // when there were no records.
        for (i = 1; i <= nazwa_kontr.Length; i++)
        {
            if (!string.IsNullOrEmpty(nazwa_kontr[i - 1]))
            {
                DataRow row = tabelka.NewRow();
                row["Nazwa"] = Nazwa_As[i - 1];
                row["indeks"] = nazwa_kontr[i - 1];
                row["brutto"] = netto[i - 1];
                tabelka.Rows.Add(row);
            }

        }

    }

}
