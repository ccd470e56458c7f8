/*
 * Prints or previews a stocktaking sheet for one inventory record. The constructor keeps the
 * inventory id, loads the template and passes scaled column widths. Drukuj fills the header from
 * the company data and the inventory's date and description. oblicz then copies that inventory's
 * item lines into table wyniki of a new DataSet, which is registered before printing. oblicz
 * requires ds_dane, which Drukuj creates.
 */
using FastReport;
using ZaldeVel.Class;
using System;
using System.Data.OleDb;
using FastReport.Utils;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Towary
{
    internal class wSpisZNaturyWPF : wPodgladWPF
    {
        

        int idInwent;

        internal DataSet ds_dane;

        internal wSpisZNaturyWPF(int id, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();

            idInwent = id;

            Firma = new cFirma();

            string nazwaRaportu = "wydrukWSpisZNatury";

            Report1.LoadFromString(Zasoby.Szablon(nazwaRaportu));

            // Widths are divided by this factor before being passed as sWartosc, sLp and sJm.
            double cm = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / cm);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / cm);
            Report1.SetParameterValue("sJm", mDanePodstawowe.szJm / cm);

        }

        void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);

            string firma = null;
            firma = Firma.nazwa + "\n";
            firma += Firma.ulicaPelna + "\n";
            firma += Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string prefix = null;
            prefix = "";
            if (string.IsNullOrEmpty(Firma.nipPrefixUE) == false)
            {
                prefix = Firma.nipPrefixUE + " ";
            }

            firma += "NIP: " + prefix + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firma);

            // The inventory is read by idInwent. Its data field is passed through ToString, and
            // opis is passed as it is.
            cInwentaryzacje i1 = new cInwentaryzacje();
            i1.CzyJest(idInwent);

            Report1.SetParameterValue("data", i1.data.ToString());
            Report1.SetParameterValue("opis", i1.opis);

            firma = "Spis z natury";
            base.NazwaPliku(firma);
            Report1.SetParameterValue("zestawienie", firma);
        }
        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            base.UstawieniaWygladu();

            // A fresh DataSet, because oblicz adds a table named wyniki and a second add of that
            // name to one DataSet would throw.
            ds_dane = new DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);

            if (typ == cWydrukTyp.TYP_DRUKUJ) { Report1.Print(); }
            else
            {
                Report1.Prepare();
                Report1.ShowPrepared();
            }

            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }
        public void oblicz()
        {
            DataTable dt = new DataTable("wyniki");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("indeks");
            dt.Columns.Add("nazwa");
            dt.Columns.Add("ilosc", Type.GetType("System.Decimal"));
            dt.Columns.Add("jm");

            // Reads all position rows of this inventory. Each becomes one report row with indeks,
            // nazwa, jm and a decimal ilosc, in the order the query returns them.
            IZestawRekordowService rs = new ZestawRekordowService("SELECT * FROM inwent_poz where inwent_id = " + idInwent.ToString() + " ;");

            rs.pierwszyRekord();

            // With no positions the loop never runs, and the empty table is still registered.
            while (rs.czyKoniec() == false)
            {
                DataRow dr = dt.NewRow();
                dr["indeks"] = rs.wartoscTekstowa("indeks");
                dr["nazwa"] = rs.wartoscTekstowa("nazwa");
                dr["jm"] = rs.wartoscTekstowa("jm");
                dr["ilosc"] = rs.wartoscDziesietna("ilosc");
                dt.Rows.Add(dr);

                rs.nastepnyRekord();
            }
        }
    }
}
