/*
 * Builds a per-customer sales summary report for an optional date range and an optional search
 * text. The constructor stores the filters and loads the report template. Drukuj fixes the order
 * of work: it creates a fresh ds_dane, fills the header parameters in Naglowek, then oblicz.
 * oblicz runs one grouped SQL query and adds its rows to ds_dane as the table "wyniki". Drukuj
 * then registers that data with Report1, prepares the report, and either prints it or shows the
 * preview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Kontrahenci
{
    internal class wSprzedazKontahentomWPF : wPodgladWPF
    {
        /// <summary>
        /// Date bounds as text, where an empty or null value means that side of the range is open;
        /// a non-empty value must be parseable by Convert.ToDateTime in oblicz.
        /// </summary>
        internal string od_dnia = "";
        internal string do_dnia = "";

        /// <summary>
        /// Recreated by every Drukuj call before oblicz runs, because oblicz adds its table through
        /// the null-forgiving operator and would fail if this were still null.
        /// </summary>
        internal DataSet? ds_dane = null!;
        /// <summary>
        /// Search text taken from the constructor; when it is empty, oblicz adds no text filter.
        /// </summary>
        private string mSzukana = "";

        internal wSprzedazKontahentomWPF(string? DataOd, string? DataDo, string Szukaj, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            mSzukana = Szukaj;
            // Null arguments are stored as null, and every later check uses IsNullOrEmpty, so null
            // behaves exactly like an empty bound.
            do_dnia = DataDo!;
            od_dnia = DataOd!;
            Firma = new cFirma();
            string nazwarap = "ZestawieniSprzedazyZaOkresKontrahentom";
            string strSzablon = Zasoby.Szablon(nazwarap);
            Report1.LoadFromString(strSzablon);
            var pixel = 0.2645502645502646; // modyfikator rozmiaru uzaleznony od rozdzielczości piksela 
            // The configured column widths are divided by the factor, so a width of 10 reaches the
            // template as about 37.8.
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / pixel);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / pixel);
        }

        /// <summary>
        /// Sets the footer, the company block, the title and the VAT exemption text; the period
        /// parameter is set only when at least one bound is given.
        /// </summary>
        void Naglowek()
        {

            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);

            string? Message = null;
            Message = Firma.nazwa + "\n";
            Message = Message + Firma.ulicaPelna + "\n";
            Message = Message + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string? strNip2 = null;
            strNip2 = "";
            // The EU prefix, when present, is put before the NIP with a space, so a prefix "XX"
            // and NIP "123" print as "NIP: XX 123".
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                strNip2 = Firma.nipPrefixUE + " ";
            }

            Message = Message + "NIP: " + strNip2 + Firma.nip + "\n";

            Report1.SetParameterValue("firma", Message);

            Message = "Zestawienie sprzedaży";
            Report1.SetParameterValue("zestawienie", Message);

            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);


            // Picks the period wording: only a start gives "Od dnia …", only an end gives "Do dnia
            // …", and both give "Od dnia … do …"; with neither, "przedzial" is not set here.
            if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
            {
                if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
                {
                    Message = "Od dnia " + od_dnia;
                }
                else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                {
                    Message = "Do dnia " + do_dnia;
                }
                else
                {
                    Message = "Od dnia " + od_dnia + " do " + do_dnia;
                }

                Report1.SetParameterValue("przedzial", Message);

            }
        }


        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            Naglowek();

            // Must run after ds_dane is assigned above, since oblicz adds its table into it.
            oblicz();

            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            if ((typ == cWydrukTyp.TYP_DRUKUJ))
                Report1.Print();
            else
                Report1.ShowPrepared();

            // Restores the default cursor on the main window once the report has been printed or
            // shown.
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }
        public void oblicz()
        {

            IZestawRekordowService zestaw_rokup;
            string? Message3 = null;
            string? Message = null;
            string? Message2 = null;
            string? w1 = null;

            w1 = "";
            if (!string.IsNullOrEmpty(mSzukana))
            {
                // Single quotes are doubled so the text stays inside the SQL string literal; the
                // filter then matches the text as a substring of the name, indeks, KRS, NIP or
                // PESEL.
                string szukana = mSzukana.Replace("'", "''");
                w1 = " and (nazwak  like '%" + szukana + "%' or indeks like '%" + szukana +
                     "%' or krs like '%" + szukana + "%' or nip like '%" + szukana + "%' or pesel like '%" + szukana +
                     "%')  ";
            }


            Message2 = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;

            if (!string.IsNullOrEmpty(od_dnia))
            {
                // Each non-empty bound is parsed and turned into the SQL date form by the shared
                // helper; an empty bound leaves its variable null.
                Message = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (!string.IsNullOrEmpty(do_dnia))
            {
                Message3 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            string w2;
            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // When both bounds are the same text, one equality test on wyst replaces the
                // range; otherwise both ends are inclusive.
                if (od_dnia == do_dnia)
                {

                    w2 = " and (wyst =" + Message + ")";
                }
                else
                {

                    w2 = " and ((wyst>=" + Message + ") and (wyst<=" + Message3 + "))";
                }
            }
            else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {

                w2 = " and ((wyst>=" + Message + ") )";
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {

                w2 = " and ((wyst<=" + Message3 + "))";
            }
            else
            {

                w2 = "";
            }

            // The "1=1" lets each optional filter start with " and". Document totals are summed
            // per customer and sorted by name, with one row for each idkontr/nazwak/indeks/nip
            // combination.
            zestaw_rokup = new ZestawRekordowService("SELECT     idkontr, nazwak, indeks, SUM(netto) AS netto2, SUM(vat) AS vat2, SUM(brutto) AS brutto2, nip FROM dok where  1=1 " + w1 + " " + w2 +
                                                     " and dok.typ in (" + Message2 +
                                                     ") GROUP BY idkontr, nazwak, indeks,nip ORDER BY nazwak");
            // Positions the record set on its first row; the loop below then reads rows until
            // czyKoniec reports the end.
            zestaw_rokup.pierwszyRekord();

            var dt2 = new DataTable("wyniki");
            ds_dane!.Tables.Add(dt2);
            dt2.Columns.Add("indeks");
            dt2.Columns.Add("nazwa");
            dt2.Columns.Add("nip");
            // The amount columns are decimal so the report receives numbers rather than text.
            dt2.Columns.Add("netto", Type.GetType("System.Decimal"));
            dt2.Columns.Add("vat", Type.GetType("System.Decimal"));
            dt2.Columns.Add("brutto", Type.GetType("System.Decimal"));
            while (!zestaw_rokup.czyKoniec())
            {
                var wiersz = dt2.NewRow();
                // Only name, indeks, NIP and the three sums are copied; idkontr is used for
                // grouping only and is not passed to the report.
                wiersz["nazwa"] = zestaw_rokup.wartoscTekstowa("nazwak");
                wiersz["indeks"] = zestaw_rokup.wartoscTekstowa("indeks");
                wiersz["nip"] = zestaw_rokup.wartoscTekstowa("nip");
                wiersz["netto"] = zestaw_rokup.wartoscDziesietna("netto2");
                wiersz["vat"] = zestaw_rokup.wartoscDziesietna("vat2");
                wiersz["brutto"] = zestaw_rokup.wartoscDziesietna("brutto2");
                dt2.Rows.Add(wiersz);
                zestaw_rokup.nastepnyRekord();
            }

        }
    }
}
