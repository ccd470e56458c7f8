/*
 * Label preview window that fills a FastReport template with one package recipient's address. The
 * constructor loads the wydrukEtykieta template. Drukuj applies the look settings and creates a
 * fresh DataSet. oblicz then adds a one-row wyniki table holding the formatted address, and Drukuj
 * registers it and either prints or prepares and shows the preview.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using FastReport;
using FastReport.Export.Pdf;
using ZaldeVel.Class;
using System.Data;


namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy wEtykietaWPF.xaml
    /// </summary>
    partial class wEtykietaWPF : wPodgladWPF
    {
        internal DataSet ds_dane; //wykorzystywane do druku

        /// <summary>
        /// początkowa lokalizacja Etykiety w paczce
        /// </summary>
        private DanePaczka _dane;
        
        internal wEtykietaWPF(DanePaczka Dane, String nazwa_Formy)
            : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();

            _dane = Dane;
            string s = "wydrukEtykieta";
            Report1.LoadFromString(ZaldeVel.Class.Zasoby.Zasoby.Szablon(s)); //wczytuje szablon z pliku
            
                }
        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            // oblicz adds its wyniki table to ds_dane, so the DataSet must exist first. A new one
            // on each call avoids adding a second table named wyniki, which DataSet rejects.
            ds_dane = new DataSet();
                        
            oblicz();
            Report1.RegisterData(ds_dane);
            // Printing goes straight to Print; only the preview path calls Prepare and
            // ShowPrepared.
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.Prepare();
                Report1.ShowPrepared();
            }
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;           
        }

                

        public void oblicz()
        {

            DataTable ds_dane_w_oblicz = new DataTable("wyniki");
            ds_dane.Tables.Add(ds_dane_w_oblicz);
                       
            // Only adresat is filled below; the nadawca and nadawcawww columns stay empty in the
            // row.
            ds_dane_w_oblicz.Columns.Add("nadawca");
            ds_dane_w_oblicz.Columns.Add("nadawcawww");
            ds_dane_w_oblicz.Columns.Add("adresat");

            DataRow rN = ds_dane_w_oblicz.NewRow();

            cFirma firma = new cFirma();
                        
            // Lines are joined with newlines, and Adresat2 and Kraj are skipped when they are
            // empty strings. Example: Adresat A, Adresat2 empty, Adres B 1, Kod 12-345, Miasto C,
            // Kraj empty gives A, B 1 and 12-345 C on three lines.
            rN["adresat"] = _dane.Adresat + (_dane.Adresat2 != "" ? "\n" + _dane.Adresat2 : "") 
                + "\n" + _dane.Adres + "\n" + _dane.Kod + " " + _dane.Miasto + (_dane.Kraj != "" ? "\n" + _dane.Kraj : "");
            ds_dane_w_oblicz.Rows.Add(rN);
             
            NazwaPliku("etykieta");
        }
    }
}
