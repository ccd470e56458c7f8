/*
 * Prepares a chart of one contractor's net sales over time for a date range. m_sumowanie chooses
 * the grouping: 0 gives one point per issue date, 1 one per month, and 2 one per year. Drukuj
 * creates ds_dane, fills the header in Naglowek with the company, the contractor name and the
 * period, and calls oblicz. oblicz runs the query for the chosen grouping and turns every group
 * into a row holding a date and a net amount in the table "wyniki". The report is then prepared
 * and printed or previewed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Kontrahenci
{
    internal class wWykresObrotyKlientaWPF : wPodgladWPF
    {
        /// <summary>
        /// Both bounds are always used in oblicz; an empty string makes Convert.ToDateTime throw a
        /// FormatException.
        /// </summary>
        internal string od_dnia = "";
        internal string do_dnia = "";

        /// <summary>
        /// Replaced by Drukuj before oblicz adds its table, so Drukuj must run first.
        /// </summary>
        internal DataSet? ds_dane = null!;

        /// <summary>
        /// Grouping selector read twice in oblicz, once to build the query and once to build each
        /// row's date; only 0, 1 and 2 are handled.
        /// </summary>
        private int m_sumowanie;

        private int m_Id;

        internal wWykresObrotyKlientaWPF(int id, string? DataOd, string? DataDo, int sumowanie, string nazwa_Formy) : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();
            m_sumowanie = sumowanie;
            do_dnia = DataDo!;
            od_dnia = DataOd!;
            m_Id = id;
            Firma = new cFirma();
            string nazwarap = "wydrukWykresObrotyTowary";
            string strSzablon = Zasoby.Szablon(nazwarap);
            Report1.LoadFromString(strSzablon);
        }

        void Naglowek()
        {

            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);

            string? Message = null;
            Message = Firma.nazwa + "\n";
            Message = Message + Firma.ulicaPelna + "\n";
            Message = Message + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string? strNip2 = null;
            strNip2 = "";
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                strNip2 = Firma.nipPrefixUE + " ";
            }

            Message = Message + "NIP: " + strNip2 + Firma.nip + "\n";

            Report1.SetParameterValue("firma", Message);

            string nazY = "";

            // The contractor is looked up by id, and its name becomes the report title.
            var z = new cKontrahent();
            z.id = m_Id;
            z.CzyJest();
            z.pierwszyRekord();
            nazY = z.nazwa;

            Report1.SetParameterValue("zestawienie", nazY);

            // One fixed wording is used whenever either bound is set, so a missing bound prints as
            // empty text.
            if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
            {

                Message = "Od dnia " + od_dnia + " do dnia " + do_dnia;
                Report1.SetParameterValue("przedzial", Message);

            }
        }


        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            Naglowek();
            oblicz();

            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            if ((typ == cWydrukTyp.TYP_DRUKUJ))
                Report1.Print();
            else
                Report1.ShowPrepared();
            // Restores the default cursor on the main window after printing or preview.
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }

        public void oblicz()
        {
            IZestawRekordowService zestaw_rokup;
            string? Message2 = null;
            // Both bounds are converted unconditionally, and each query below filters on the
            // inclusive range between them.
            var Message = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            var Message3 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));

            // Each case sums netto of this contractor's sales documents in the range. For any
            // value other than 0, 1 or 2, Message2 stays null.
            switch (m_sumowanie)
            {
                // Dzien z lat z miesiecy
                case 0:

                    {
                        Message2 = "SELECT  sum(netto) as netto2, wyst FROM  dok where ((wyst>=" + Message + ") and (wyst<=" + Message3 +
                                   "))  and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and idkontr= " + m_Id +
                                   " group by wyst order by wyst";
                        break;
                    }

                case 1:

                    {
                        // Groups by year and month and orders chronologically; the row loop below
                        // rebuilds a date from the two parts.
                        Message2 = "SELECT  sum(netto) as netto2 , YEAR( wyst) as wyst2 , MONTH ( wyst) as wyst3 FROM  dok where ((wyst>=" + Message + ") and (wyst<=" + Message3 +
                        "))  and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and idkontr= " + m_Id + " group by MONTH( wyst),YEAR( wyst) order by YEAR( wyst) ,MONTH( wyst)";
                        break;
                    }

                case 2:

                    {
                        // Groups by year only, giving one total per calendar year in ascending
                        // order.
                        Message2 = "SELECT  sum(netto) as netto2, YEAR( wyst) as wyst2 FROM  dok where ((wyst>=" + Message + ") and (wyst<=" + Message3 +
                                   "))  and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and idkontr= " + m_Id + " group by YEAR( wyst) order by YEAR( wyst)";
                        break;
                    }
            }

            zestaw_rokup = new ZestawRekordowService(Message2);

            var dt2 = new DataTable("wyniki");
            ds_dane!.Tables.Add(dt2);
            dt2.Columns.Add("netto", Type.GetType("System.Decimal"));
            // The date column is a DateTime, so every grouping is stored as a real date on one
            // common axis.
            dt2.Columns.Add("data", Type.GetType("System.DateTime"));
            while (!zestaw_rokup.czyKoniec())
            {
                var wiersz = dt2.NewRow();
                switch (m_sumowanie)
                {
                    case 0:
                        {
                            // Daily grouping keeps the document issue date as it is.
                            wiersz["data"] = zestaw_rokup.wartoscData("wyst");
                            break;
                        }

                    case 1:
                        {
                            // Year Y and month M are joined as the text "Y-M-1", so each monthly
                            // total is placed on the first day of its month.
                            wiersz["data"] = Convert.ToDateTime(zestaw_rokup.wartoscTekstowa("wyst2") + "-" + zestaw_rokup.wartoscTekstowa("wyst3") + "-1");
                            break;
                        }

                    case 2:
                        {
                            // Yearly totals are placed on the first of January of their year,
                            // using the text "Y-1-1".
                            wiersz["data"] = Convert.ToDateTime(zestaw_rokup.wartoscTekstowa("wyst2") + "-1-1");
                            break;
                        }
                }

                // The summed net value is stored for every grouping, whatever the date column
                // holds.
                wiersz["netto"] = zestaw_rokup.wartoscDziesietna("netto2");
                dt2.Rows.Add(wiersz);
                zestaw_rokup.nastepnyRekord();
            }

        }
    }
}
