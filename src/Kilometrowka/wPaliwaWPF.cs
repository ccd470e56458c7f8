/*
 * Builds a vehicle operating-cost report from the paliwo table and prints it or shows a preview.
 * The constructor stores the vehicle id and the date bounds, loads the wydrukWPaliwa template and
 * sets two width parameters. Drukuj first creates ds_dane, then Naglowek sets the company and
 * date-range parameters. oblicz fills the "wyniki" table with purchases joined to vehicle
 * registrations, and the report is then prepared and printed or shown. Unlike the mileage report,
 * the header has no vehicle details.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System;
using System.Data;
using System.Linq;

namespace ZaldeVel.Kilometrowka
{
    class wPaliwaWPF : wPodgladWPF
    {
        /// <summary>
        /// Text date bounds, null or empty for an open side. oblicz converts non-empty values with
        /// Convert.ToDateTime, so they must be parseable dates.
        /// </summary>
        internal string od_dnia;
        internal string do_dnia;
        internal DataSet ds_dane;
        /// <summary>
        /// A value of 0 means no vehicle filter in oblicz.
        /// </summary>
        private int samID;
        internal wPaliwaWPF(int sam, string DataOd, string DataDo, string nazwa_Formy) : base(nazwa_Formy)
        {
           InitializeComponent();
            OnLoaded();
            samID = sam;
            do_dnia = DataDo;
            od_dnia = DataOd;
            Firma = new cFirma();
            string szablonRapotu;
            szablonRapotu= "wydrukWPaliwa";
            Report1.LoadFromString(Zasoby.Szablon(szablonRapotu));
            // Both widths are divided by wsp, so 10 becomes about 37.8.
            double wsp = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / wsp);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / wsp);

        }
        private void Naglowek()
        {

            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            string firma = null;
            firma = Firma.nazwa + "\n";
            firma = firma + Firma.ulicaPelna + "\n";
            firma = firma + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string P = null;
            P = "";
            // The prefix is added with a space only when non-empty, for example "NIP: PL 123".
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                P = Firma.nipPrefixUE + " "; //PL
            }

            firma = firma + "NIP: " + P + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firma);

            firma = "Koszty eksploatacyjne pojazdu";
            NazwaPliku(firma); //aktualizacja nazwy pliku
            Report1.SetParameterValue("zestawienie", firma);

            // przedzial is set only when at least one bound is given; with neither bound, this
            // method leaves the parameter untouched.
            if ((!string.IsNullOrEmpty(od_dnia)) || (!string.IsNullOrEmpty(do_dnia)))
            {
                if ((!string.IsNullOrEmpty(od_dnia)) && ((string.IsNullOrEmpty(do_dnia))))
                {
                    firma = "Od dnia " + od_dnia;
                }
                else if ((string.IsNullOrEmpty(od_dnia)) && (!string.IsNullOrEmpty(do_dnia)))
                {
                    firma ="Do dnia " + do_dnia;
                }
                else
                {
                    firma = "Od dnia " + od_dnia + " do " + do_dnia;
                }
                Report1.SetParameterValue("przedzial", firma);
            }
 
        }
        /// <summary>
        /// ds_dane is created before oblicz adds its table, and registered only after the table is
        /// filled; the cursor is reset at the end.
        /// </summary>
        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            Naglowek();
            oblicz();

            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ) Report1.Print();
            else Report1.ShowPrepared();

            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;

        }
        public void oblicz()
        {
            IZestawRekordowService daneZBazy;
            string sql = null;
            string _data_od = null;
            string _data_do = null;
            string _sam = null;
            if (samID != 0)
            {
                // Appended only to the date-filtered queries; the vehicle-only branch builds its
                // own condition.
                _sam = " and p.idsam=" + samID.ToString() + "   ";
            }
            if (!string.IsNullOrEmpty(od_dnia))
            {
                _data_od = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }
            if (!string.IsNullOrEmpty(do_dnia))
            {
                _data_do = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }
            if ((!string.IsNullOrEmpty(od_dnia)) && (!string.IsNullOrEmpty(do_dnia)))
            {
                // Identical strings give an exact match on datazak; differently written equal
                // dates use the range branch with the same result.
                if (od_dnia == do_dnia)
                {
                    sql = " Select p.*,s.nrrej   from  paliwo as p  LEFT JOIN samochod as s ON p.idsam = s.id where p.datazak =" + _data_od + " " + _sam + "  order by p.datazak";
                }
                else
                {
                    // Both bounds are inclusive, and rows are sorted by purchase date.
                    sql = " Select p.*,s.nrrej from  paliwo as p LEFT JOIN samochod as s ON p.idsam = s.id where ((p.datazak>=" + _data_od + ") and (p.datazak<=" + _data_do + ")) " + _sam + "  order by p.datazak";
                }
            }
            else if ((!string.IsNullOrEmpty(od_dnia)) && (string.IsNullOrEmpty(do_dnia)))
            {
                sql = " Select p.*,s.nrrej from  paliwo as p LEFT JOIN samochod as s ON p.idsam = s.id where ((p.datazak>=" + _data_od + ") ) " + _sam + "  order by p.datazak";
            }
            else if ((string.IsNullOrEmpty(od_dnia)) && (!string.IsNullOrEmpty(do_dnia)))
            {
                sql = " Select p.*,s.nrrej  from  paliwo as p LEFT JOIN samochod as s ON p.idsam = s.id where ((p.datazak<=" + _data_do + ")) " + _sam + "  order by p.datazak";
            }
            else if ((!string.IsNullOrEmpty(_sam)))
            {
                // Reached only with no date bounds and a non-zero samID.
                sql = " Select p.*,s.nrrej  from  paliwo as p LEFT JOIN samochod as s ON p.idsam = s.id where  idsam=" + samID.ToString() + "  order by p.datazak";
            }
            else
            {
                // With no filters, every purchase is listed.
                sql = " Select p.*,s.nrrej  from  paliwo as p LEFT JOIN samochod as s ON p.idsam = s.id order by p.datazak";
            }

            daneZBazy = new ZestawRekordowService(sql);
            daneZBazy.pierwszyRekord();
            DataTable myDataTable = new DataTable("wyniki");
            ds_dane.Tables.Add(myDataTable);
            myDataTable.Columns.Add("data");
            myDataTable.Columns.Add("dok");
            myDataTable.Columns.Add("pojazd");
            myDataTable.Columns.Add("opis");
            // Only wartosc is typed as decimal; the other columns are strings.
            myDataTable.Columns.Add("wartosc", System.Type.GetType("System.Decimal"));

            while (!daneZBazy.czyKoniec())
            {
                DataRow myDataRow = myDataTable.NewRow();
                // The purchase date is written in the current culture's short date format.
                myDataRow["data"] = daneZBazy.wartoscData("datazak").ToShortDateString();
                myDataRow["dok"] = daneZBazy.wartoscTekstowa("nrfak");
                myDataRow["pojazd"] = daneZBazy.wartoscTekstowa("nrrej");
                myDataRow["opis"] = daneZBazy.wartoscTekstowa("opis");
                // The wartosc column takes the paliwo cena field.
                myDataRow["wartosc"] = daneZBazy.wartoscDziesietna("cena");

                myDataTable.Rows.Add(myDataRow);
                // Moves to the next record; without it the loop would not end.
                daneZBazy.nastepnyRekord();
            }
        }



    }
}
