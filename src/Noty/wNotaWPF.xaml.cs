/*
 * Builds and prints a correction note through a report. The constructor loads the report template
 * and the company data. Drukuj fills a fresh DataSet through oblicz, registers it with the report,
 * prepares it, and then either prints it or shows a preview. oblicz reads the note stored under
 * the constructor's id and writes one row to a table named "dok", whose columns hold ready-made
 * multi-line text blocks for the template. oblicz also derives the output file name from the
 * note's name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System.Xml.Serialization;
using FastReport.Utils;

namespace ZaldeVel.Noty
{
    /// <summary>
    /// Interaction logic for wNotaWPF.xaml
    /// </summary>
    partial class wNotaWPF : Class.wPodgladWPF
    {
        /// <summary>
        /// Recreated on each Drukuj call. oblicz adds its table to this DataSet, so the field must
        /// be set before oblicz runs.
        /// </summary>
        internal DataSet ds_dane;
        /// <summary>
        /// Note id that oblicz reads; it stays 0 until the constructor stores Id_przelew.
        /// </summary>
        int ID = 0;

        internal wNotaWPF(int Id_przelew, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            this.ID = Id_przelew;

            this.Firma = new cFirma();
            String nazwaSzablon = "wydrukNota";

            // The template is loaded once here. Each Drukuj call only registers new data and
            // prepares the report again.
            this.Report1.LoadFromString(Zasoby.Szablon(nazwaSzablon));
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            // A new DataSet is needed on every call, because adding a second table named "dok" to
            // the old DataSet would fail with a duplicate-name error.
            this.ds_dane = new DataSet();
            oblicz();
            this.Report1.RegisterData(this.ds_dane);

            // Prepare must come after RegisterData so the template renders the row just built.
            // TYP_DRUKUJ sends the report to the printer; any other cWydrukTyp opens the prepared
            // preview.
            this.Report1.Prepare();

            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                this.Report1.Print();
            }
            else
            {
                this.Report1.ShowPrepared();
            }

            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;

        }

        public void oblicz()
        {
            DataTable tabelaDok = new DataTable("dok");
            ds_dane.Tables.Add(tabelaDok);

            tabelaDok.Columns.Add("oryginal");
            tabelaDok.Columns.Add("oryginal2");
            tabelaDok.Columns.Add("nazwa");
            tabelaDok.Columns.Add("wyst");
            tabelaDok.Columns.Add("wystawca");
            tabelaDok.Columns.Add("odbiorca");
            tabelaDok.Columns.Add("firma");
            tabelaDok.Columns.Add("numer");
            tabelaDok.Columns.Add("zdnia");
            tabelaDok.Columns.Add("tresc_k");
            tabelaDok.Columns.Add("tresc_p");

            DataRow wierszDok = tabelaDok.NewRow();
            // When BezOryginal is set, both caption columns stay DBNull.
            if (!mDanePodstawowe.BezOryginal)
            {
                wierszDok["oryginal"] = "ORYGINAŁ";
                wierszDok["oryginal2"] = "KOPIA";
            }

            cNota nota = new cNota();

            nota.id = ID;
            // CzyJest(ID) loads the note fields read below.
            nota.CzyJest(ID);

            cTypDok typK = new cTypDok("NOT");
            // Uses the name configured for document type "NOT" and falls back to "Nota korygująca"
            // when that name is null or empty, e.g. "Nota korygująca nr 7".
            wierszDok["nazwa"] = ((string.IsNullOrEmpty(typK.nazwa)) ? "Nota korygująca" : typK.nazwa) + " nr " + nota.nazwa;
            wierszDok["wyst"] = nota.data.ToShortDateString() + " " + nota.miejsce + "\nData i miejsce wystawienia dokumentu";

            string firma = null;
            // The NIP, REGON and KRS lines are appended only when their values are non-empty, so
            // the block never carries an empty labelled line.
            firma = Firma.ulicaPelna + "\n" + Firma.kodPocztowy + " " + Firma.miejscowosc;
            if (!String.IsNullOrEmpty(Firma.nip))
            {
                firma = firma + "\nNIP: " + Firma.nip;
            }
            if (!String.IsNullOrEmpty(Firma.regon))
            {
                firma = firma + "\nREGON: " + Firma.regon;
            }
            if (!String.IsNullOrEmpty(Firma.krs))
            {
                firma = firma + "\nKRS: " + Firma.krs;
            }
            wierszDok["firma"] = Firma.nazwa + "\n" + firma;

            string stulica = null;
            // With AutomatycznieUL off, the street is printed as stored. With it on, "ul. " is
            // prepended unless the first three characters, compared case-insensitively, are ul.,
            // os., pl. or al. Strings of three or fewer characters always get the prefix. For
            // example, "Długa 5" becomes "ul. Długa 5", while "Al. Róż 2" stays as it is.
            if (!mDanePodstawowe.AutomatycznieUL)
            {
                stulica = nota.ulicaPelnaSprzedawca;
            }
            else
            {
                if (nota.ulicaPelnaSprzedawca.Length > 3)
                {
                    switch (nota.ulicaPelnaSprzedawca.Substring(0, 3).ToLower())
                    {
                        case "ul.":
                            stulica = nota.ulicaPelnaSprzedawca;
                            break;
                        case "os.":
                            stulica = nota.ulicaPelnaSprzedawca;
                            break;
                        case "pl.":
                            stulica = nota.ulicaPelnaSprzedawca;
                            break;
                        case "al.":
                            stulica = nota.ulicaPelnaSprzedawca;
                            break;
                        default:
                            stulica = "ul. " + nota.ulicaPelnaSprzedawca;
                            break;
                    }
                }
                else
                {
                    stulica = "ul. " + nota.ulicaPelnaSprzedawca;
                }
            }

            // The country line appears only when krajSprzedawca is not "". The NIP line is always
            // added, even when its value is empty.
            wierszDok["wystawca"] = nota.sprzedawca + "\n" + stulica + "\n" + nota.kodSprzedawca + " " + nota.MiastoSprzedawca + ((nota.krajSprzedawca != "") ? "\n" + nota.krajSprzedawca : "") + "\nNIP: " + nota.nipSprzedawca;

            // The buyer's street follows the same prefix rule as the seller's.
            if (!mDanePodstawowe.AutomatycznieUL)
            {
                stulica = nota.ulicaPelna;
            }
            else
            {
                if (nota.ulicaPelna.Length > 3)
                {
                    switch (nota.ulicaPelna.Substring(0, 3).ToLower())
                    {
                        case "ul.":
                            stulica = nota.ulicaPelna;
                            break;
                        case "os.":
                            stulica = nota.ulicaPelna;
                            break;
                        case "pl.":
                            stulica = nota.ulicaPelna;
                            break;
                        case "al.":
                            stulica = nota.ulicaPelna;
                            break;
                        default:
                            stulica = "ul. " + nota.ulicaPelna;
                            break;
                    }
                }
                else
                {
                    stulica = "ul. " + nota.ulicaPelna;
                }
            }

            wierszDok["odbiorca"] = nota.nabywca + "\n" + stulica + "\n" + nota.kodPocztowy + " " + nota.miasto + ((nota.kraj != "") ? "\n" + nota.kraj : "") + "\nNIP: " + nota.nip;
            wierszDok["numer"] = "Numer faktury/faktury korygującej " + nota.numer;

            wierszDok["zdnia"] = "Data wystawienia faktury: " + nota.wystawienie.ToShortDateString() + "\nData dostawy/wykonania usługi " + nota.sprzedaz.ToShortDateString();

            wierszDok["tresc_k"] = nota.trescKorygowana;
            wierszDok["tresc_P"] = nota.trescPoprawna;

            tabelaDok.Rows.Add(wierszDok);

            // Spaces, slashes and double backslashes become underscores. For example, nazwa "5/A"
            // gives "nota_korygujaca_nr_5_A".
            NazwaPliku(("nota korygujaca nr " + nota.nazwa).ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_"));
        }

    }
}
