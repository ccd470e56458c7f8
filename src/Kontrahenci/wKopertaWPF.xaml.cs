/*
 * Envelope preview window that renders one envelope per recipient in the given array, using the
 * wydrukKopertaSeryjna template. Drukuj resets the DataSet, and oblicz fills a wyniki table with
 * the company as sender and each recipient's address. The report is then printed or previewed. The
 * page-setup button override copies the chosen orientation and paper size to the print document
 * and saves margins and print settings. It then reloads the template and regenerates the preview.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using FastReport;
using FastReport.Export.Pdf;
using ZaldeVel.Class;
using System.IO;
using System.Data;
using System.Drawing.Printing;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy wKopertaWPF.xaml
    /// </summary>
    partial class wKopertaWPF : wPodgladWPF
    {
        internal DataSet ds_dane; //wykorzystywane do druku

        /// <summary>
        /// początkowa lokalizacja Koperty w paczce, potem dodawany drugi dokument
        /// </summary>
        private DanePaczka[] _dane;

        internal wKopertaWPF(DanePaczka[] Dane, String nazwa_Formy)
            : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();

            _dane = Dane;
            string s = "wydrukKopertaSeryjna";
            Report1.LoadFromString(ZaldeVel.Class.Zasoby.Zasoby.Szablon(s)); //wczytuje szablon z pliku
        }
        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            // oblicz adds its wyniki table here, so a new DataSet is needed on every call,
            // including the regeneration after page setup.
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
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
        }


        protected override void btUstawienia_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // Does nothing until the preview control, print document, page and report all exist.
            if (PreviewControl1 == null || _PDoc == null || page == null || Report1 == null) return;

            try
            {
                ZaldeVel.Class.FastReportPageSetup.ShowPageSetup(Report1);

                _PDoc.DefaultPageSettings.Landscape = page.Landscape;
                // PaperSize takes hundredths of an inch while the report page size is in
                // millimetres, so each side is multiplied by this factor and rounded. For example,
                // a 210 × 297 page gives 827 × 1169.
                Double s = 3.93700787;
                PaperSize paperOrientation;
                //domyślnie ustawiona jest orientacja portrait, jak ustawiono landscape trzeba zamienić wymiary papieru
                if (page.Landscape == false)
                {
                    paperOrientation = new PaperSize("", (int)Math.Round(page.PaperWidth * s), (int)Math.Round(page.PaperHeight * s));
                }
                else
                {
                    // For landscape the width and height are swapped, so the same page gives 1169
                    // × 827.
                    paperOrientation = new PaperSize("", (int)Math.Round(page.PaperHeight * s), (int)Math.Round(page.PaperWidth * s));
                }
                _PDoc.DefaultPageSettings.PaperSize = paperOrientation;

                // Margins and print settings are saved before the template is reloaded and the
                // preview is rebuilt.
                ZapiszUstawieniaMarginesowStrony();

                ZapiszUstawienieDruku();


                String s1 = "wydrukKopertaSeryjna";

                // The template is loaded again before Drukuj rebuilds and re-registers the data.
                // Any exception in this handler is caught and ignored, with no message shown.
                Report1.LoadFromString(ZaldeVel.Class.Zasoby.Zasoby.Szablon(s1)); //wczytuje szablon z pliku
                Drukuj(cWydrukTyp.TYP_PODGLAD);
            }
            catch (Exception)
            {
            }

        }

        public void oblicz()
        {

            DataTable ds_dane_w_oblicz = new DataTable("wyniki");
            ds_dane.Tables.Add(ds_dane_w_oblicz);

            ds_dane_w_oblicz.Columns.Add("nadawca");
            ds_dane_w_oblicz.Columns.Add("nadawcawww");
            ds_dane_w_oblicz.Columns.Add("adresat");

            DataRow rN = ds_dane_w_oblicz.NewRow();

            cFirma firma = new cFirma();
            string firmaAdres;

            //Logo

            try
            {
                // The logo path is passed only when it is non-blank, the PRO flag equals 1 and the
                // file exists; otherwise sLogo is an empty string. Exceptions here, for example a
                // null logo whose Trim throws, are swallowed, so the envelopes are still built
                // without a logo.
                if (!String.IsNullOrEmpty(firma.logo.Trim()) && mDanePodstawowe.PRO == 1 && System.IO.File.Exists(firma.logo.Trim()))
                {
                    Report1.SetParameterValue("sLogo", firma.logo.Trim());
                }
                else
                {
                    Report1.SetParameterValue("sLogo", "");
                }
            }
            catch { }

            // One row is added per recipient; an empty array yields a table with no rows.
            for (int i = 0; i < _dane.Length; i++)
            {
                rN = ds_dane_w_oblicz.NewRow();

                // The sender text is the same on every row: the name, then the postal code, town,
                // a spaced comma and the street.
                firmaAdres = firma.nazwa + "\n" + firma.kodPocztowy + " " + firma.miejscowosc + " , " + firma.ulicaPelna;

                rN["nadawca"] = firmaAdres;
                // A non-empty web address gets a trailing space; an empty one stays empty.
                rN["nadawcawww"] = (firma.www != "" ? firma.www + " " : "");


                // Recipient lines follow the label format, dropping Adresat2 and Kraj when they
                // are empty.
                rN["adresat"] = _dane[i].Adresat + (_dane[i].Adresat2 != "" ? "\n" + _dane[i].Adresat2 : "")
                    + "\n" + _dane[i].Adres + "\n" + _dane[i].Kod + " " + _dane[i].Miasto + (_dane[i].Kraj != "" ? "\n" + _dane[i].Kraj : "");
                ds_dane_w_oblicz.Rows.Add(rN);
            }

            NazwaPliku("Koperta");
        }

    }
}
