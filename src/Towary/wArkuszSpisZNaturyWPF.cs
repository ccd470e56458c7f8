/*
 * Builds and prints an inventory count sheet with FastReport. The constructor loads the
 * wydrukWArkuszSpisZNatury template and sets three parameters from mDanePodstawowe. Drukuj then
 * creates a fresh DataSet, fills the header parameters in Naglowek, fills the wyniki table in
 * oblicz, registers the data and prepares the report before printing or showing it. The sheet
 * lists the index, name and unit of each matching product, with the quantity column left empty.
 */
using FastReport;
using System;
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    internal class wArkuszSpisZNaturyWPF : ZaldeVel.Class.wPodgladWPF
    {
        internal DataSet ds_dane;

        internal wArkuszSpisZNaturyWPF(string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            Firma = new cFirma();
            string nazwa_wydruku = "wydrukWArkuszSpisZNatury";
            this.Report1.LoadFromString(ZaldeVel.Class.Zasoby.Zasoby.Szablon(nazwa_wydruku));
            double faktor = 0.26455026455026455;
            // Each value is divided by faktor; for example 10 becomes about 37.8.
            this.Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / faktor);
            this.Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / faktor);
            this.Report1.SetParameterValue("sJm", mDanePodstawowe.szJm / faktor);
        }

        private void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
           

            string sNaglowek = null;
            // The header holds the company name, the street, then postcode and town, each on its
            // own line, followed by the NIP line.
            sNaglowek = Firma.nazwa + "\n";
            sNaglowek = sNaglowek + Firma.ulicaPelna + "\n";
            sNaglowek = sNaglowek + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";

            string sPrefix = null;
            sPrefix = "";
            // The EU prefix and its space appear only when present: prefix PL gives "NIP: PL "
            // before the number, while no prefix gives "NIP: " and the number.
            if (!String.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                sPrefix = Firma.nipPrefixUE + " ";
            }

            sNaglowek = sNaglowek + "NIP: " + sPrefix + Firma.nip + "\n";
            Report1.SetParameterValue("firma", sNaglowek);

            cInwentaryzacje opisInw = new cInwentaryzacje();
            string opis = "Arkusz spisu z natury";
            NazwaPliku(opis);
            Report1.SetParameterValue("zestawienie", opis);

        }

        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            UstawieniaWygladu();
            // A new DataSet on each call makes repeated prints start from an empty wyniki table;
            // it must exist before oblicz adds to it.
            this.ds_dane = new DataSet();
            Naglowek();
            oblicz();
            // Data is registered only after oblicz has filled the table, and Prepare must come
            // before Print or ShowPrepared.
            Report1.RegisterData(this.ds_dane);
            Report1.Prepare();

            if (typ == cWydrukTyp.TYP_DRUKUJ)
                Report1.Print();
            else
                Report1.ShowPrepared();

            mDanePodstawowe._MDI.Cursor = Cursors.Default;

        }

        public void oblicz()
        {
            DataTable dtWyniki = new DataTable("wyniki");
            this.ds_dane.Tables.Add(dtWyniki);
            dtWyniki.Columns.Add("indeks");
            dtWyniki.Columns.Add("nazwa");
            // ilosc is never set below, so each row's quantity stays DBNull.
            dtWyniki.Columns.Add("ilosc", System.Type.GetType("System.Decimal"));
            dtWyniki.Columns.Add("jm");

            string siTable;
            // Only products with status 0 and rodzaj 0 are listed, sorted by name.
            siTable = "SELECT indeks,  nazwa,  jm    FROM towar  where status=0  and rodzaj=0   order by nazwa";

            IZestawRekordowService tZestaw;
            tZestaw = new ZestawRekordowService(siTable);
            // Positions on the first record, copies three text fields per row and advances until
            // czyKoniec; an empty result leaves the table with no rows.
            tZestaw.pierwszyRekord();
            while (tZestaw.czyKoniec() == false)
            {
                DataRow drWyniki = dtWyniki.NewRow();
                drWyniki["indeks"] = tZestaw.wartoscTekstowa("indeks");
                drWyniki["nazwa"] = tZestaw.wartoscTekstowa("nazwa");
                drWyniki["jm"] = tZestaw.wartoscTekstowa("jm");
                dtWyniki.Rows.Add(drWyniki);
                tZestaw.nastepnyRekord();
            }

        }

    }
}
