/*
 * Fills a "wyniki" table with sender and addressee text for the shipping confirmation template,
 * then shows or prints it. Drukuj uses the single DanePaczka given to the constructor, taking the
 * sender from that package. PodladSeryjne takes an array and writes one row per package, with the
 * company from cFirma as sender, and it always previews.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Input;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Data;
using ZaldeVel.Kontrahenci;
using FastReport;

using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;



namespace ZaldeVel.Kontrahenci;

/// <summary>
/// Interaction logic for wPotwierdzenieNadaniaWPF.xaml
/// </summary>
internal partial class wPotwierdzenieNadaniaWPF : wPodgladWPF
{


    internal DataSet ds_dane;

    /// <summary>
    /// Package data for the single-row report; read only by oblicz.
    /// </summary>
    DanePaczka _dane;

    #region Konstruktory

    internal wPotwierdzenieNadaniaWPF(DanePaczka Dane, string nazwa_Formy)
        : base(nazwa_Formy)
    {
        this.InitializeComponent();
        this.OnLoaded();
        _dane = Dane;

        string schemat = "wydrukNadanie_new";
        Report1.LoadFromString(Zasoby.Szablon(schemat));
    }
    #endregion


    /// <summary>
    /// The print branch calls Print right after RegisterData, while the preview branch runs Prepare
    /// before ShowPrepared.
    /// </summary>
    internal void Drukuj(cWydrukTyp typ)
    {
        UstawieniaWygladu();
        ds_dane = new DataSet();
        oblicz();
        Report1.RegisterData(ds_dane);

        if (typ == cWydrukTyp.TYP_DRUKUJ)
        {
            Report1.Print();
        }
        else
        {
            Report1.Prepare();
            Report1.ShowPrepared();
        }
        ((System.Windows.Forms.Control)(mDanePodstawowe._MDI)).Cursor = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// An empty array gives a table with no rows that is still prepared and previewed.
    /// </summary>
    public void PodladSeryjne(DanePaczka[] Dane)
    {

        ds_dane = new DataSet();

        DataTable tabelka = new DataTable("wyniki");
        ds_dane.Tables.Add(tabelka);

        tabelka.Columns.Add("nadawca");
        tabelka.Columns.Add("nadawcakod");
        tabelka.Columns.Add("adresatkod");
        tabelka.Columns.Add("adresat");

        DataRow row;


        cFirma Firma = new cFirma();

        for (int i = 0; i < Dane.Length; i++)
        {

            row = tabelka.NewRow();

            // Sender lines come from the company record and are the same for every row.
            row["nadawca"] = Firma.nazwa + "\n" + Firma.ulicaPelna;
            row["nadawcakod"] = Firma.kodPocztowy + " " + Firma.miejscowosc;

            // The second addressee line is inserted only when Adresat2 is not an empty string,
            // giving name, optional second line and street on separate lines.
            row["adresat"] = Dane[i].Adresat + (Dane[i].Adresat2 != ""  ? "\n" + Dane[i].Adresat2 : "") + "\n" + Dane[i].Adres;
            row["adresatkod"] = Dane[i].Kod + " " + Dane[i].Miasto;

            tabelka.Rows.Add(row);

        }


        NazwaPliku("Potwierdzenie_nadania");
        UstawieniaWygladu();
        Report1.RegisterData(ds_dane);
        Report1.Prepare();
        Report1.ShowPrepared();
        ((System.Windows.Forms.Control)(mDanePodstawowe._MDI)).Cursor = System.Windows.Forms.Cursors.Default;
    }


    /// <summary>
    /// Expects ds_dane to exist before it adds its table; Drukuj creates it first.
    /// </summary>
    public void oblicz()
    {
        DataTable tabelka = new DataTable("wyniki");
        ds_dane.Tables.Add(tabelka);

        tabelka.Columns.Add("nadawca");
        tabelka.Columns.Add("nadawcakod");
        tabelka.Columns.Add("adresat");
        tabelka.Columns.Add("adresatkod");

        DataRow row = tabelka.NewRow();

        row["nadawca"] = _dane.Nadawca + "\n" + _dane.Nadawca_ulica;
        row["nadawcakod"] = _dane.Nadawca_kod + " " + _dane.Nadawca_Miasto;

        row["adresat"] = _dane.Adresat + (_dane.Adresat2 != "" ? "\n" +_dane.Adresat2 :"") + "\n" + _dane.Adres;
        row["adresatkod"] = _dane.Kod + " " + _dane.Miasto;

        tabelka.Rows.Add(row);

        NazwaPliku("Potwierdzenie_nadania");

    }

}
