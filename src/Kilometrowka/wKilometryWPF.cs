/*
 * Builds a mileage log report and prints it or shows a preview. The constructor stores the vehicle
 * id, the date bounds and the type, loads one of two templates and sets two width parameters.
 * Drukuj runs the steps in order: it creates ds_dane, Naglowek fills the company, vehicle and
 * date-range parameters, and oblicz queries kilometry joined with samochod into the "wyniki"
 * table. The report then registers that data, prepares and prints or shows it. Typ 0 and any other
 * value differ in the template, the person label and the contents of the stawka column.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System;
using System.Data;
using System.Linq;

namespace ZaldeVel.Kilometrowka
{
    class wKilometryWPF : wPodgladWPF
    {
        /// <summary>
        /// Date bounds are kept as text, and a null or empty value leaves that side unbounded.
        /// oblicz parses them with Convert.ToDateTime, so any non-empty value must be a parseable
        /// date.
        /// </summary>
        internal string od_dnia;
        internal string do_dnia;
        internal DataSet ds_dane;
        /// <summary>
        /// 0 selects the wydrukWKilometry template, the owner label and a decimal rate column. Any
        /// other value selects wydrukWKilometry2, the driver label and the odometer reading as
        /// text.
        /// </summary>
        private int Typ=0;
        /// <summary>
        /// A value of 0 means oblicz applies no vehicle filter.
        /// </summary>
        private int samID;
        internal wKilometryWPF(int sam,string DataOd, string DataDo,string nazwa_Formy,int typ=0) : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();
            samID = sam;
            Typ = typ;
            do_dnia = DataDo;
            od_dnia = DataOd;
            Firma = new cFirma();
            string szablonRapotu;
            if (Typ == 0) szablonRapotu = "wydrukWKilometry";
            else szablonRapotu = "wydrukWKilometry2";
            Report1.LoadFromString(Zasoby.Szablon(szablonRapotu));
            // Both widths are divided by wsp before they reach the report, so a width of 10
            // becomes about 37.8.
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
            cPojazd Poj = new cPojazd();
            // The vehicle is loaded by samID here, and its registration, capacity and name are
            // then read into the przedzial text.
            Poj.OdswiezPoId(samID);
            // The prefix and a trailing space are added only when a prefix exists, giving for
            // example "NIP: PL 123"; otherwise the text is "NIP: 123".
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                P = Firma.nipPrefixUE + " "; //PL
            }

            firma = firma + "NIP: " + P + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firma);

            firma = "Ewidencja przebiegu pojazdu";
            NazwaPliku(firma); //aktualizacja nazwy pliku
            Report1.SetParameterValue("zestawienie", firma);
            firma = "Numer rejestracyjny: " + Poj.nrRej;
            firma = firma + "\nPojemność: " + Poj.pojemnosc.ToString();
            if (Typ == 0) firma = firma + "\nWłaściciel pojazdu: " + Poj.nazwa;
            else firma = firma + "\nOsoba kierująca pojazdem: " + Poj.nazwa;
            // przedzial is always set. A date line is added only when at least one bound is given:
            // "Od dnia X" for a start only, "Do dnia Y" for an end only, "Od dnia X do Y" for
            // both.
            if ((!string.IsNullOrEmpty(od_dnia)) || (!string.IsNullOrEmpty(do_dnia)))
            {
                if ((!string.IsNullOrEmpty(od_dnia)) && ((string.IsNullOrEmpty(do_dnia))))
                {
                    firma = firma + "\nOd dnia " + od_dnia;
                }
                else if ((string.IsNullOrEmpty(od_dnia)) && (!string.IsNullOrEmpty(do_dnia)))
                {
                    firma = firma + "\nDo dnia " + do_dnia;
                }
                else
                {
                    firma = firma + "\nOd dnia " + od_dnia + " do " + do_dnia;
                }
            }
            Report1.SetParameterValue("przedzial", firma);

        }
        /// <summary>
        /// ds_dane must exist before oblicz adds its table to it, and RegisterData must follow
        /// oblicz so the report receives the filled table.
        /// </summary>
        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            Naglowek();
            oblicz();

            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            // Any typ other than TYP_DRUKUJ opens a preview instead of printing.
            if (typ==cWydrukTyp.TYP_DRUKUJ) Report1.Print();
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
            // This vehicle fragment is appended only in the date-filtered branches. The branch
            // without dates filters on idsam directly.
            if (samID != 0)
            {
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
                // The test compares the raw strings, so two spellings of one date take the range
                // branch, which matches the same rows.
                if (od_dnia == do_dnia)
                {
                    // s.cena is renamed stawka. The LEFT JOIN keeps trips whose vehicle row is
                    // missing, and their nrrej comes back empty.
                    sql = " Select p.*,s.nrrej  ,s.cena as stawka  from  kilometry as p  LEFT JOIN samochod as s ON p.idsam = s.id where p.dzien =" + _data_od + " " + _sam + "  order by p.dzien";
                }
                else
                {
                    sql = " Select p.*,s.nrrej ,s.cena as stawka from  kilometry as p LEFT JOIN samochod as s ON p.idsam = s.id where ((p.dzien>=" + _data_od + ") and (p.dzien<=" + _data_do + ")) " + _sam + "  order by p.dzien";
                }
            }
            else if ((!string.IsNullOrEmpty(od_dnia)) && (string.IsNullOrEmpty(do_dnia)))
            {
                sql = " Select p.*,s.nrrej  ,s.cena as stawka from  kilometry as p LEFT JOIN samochod as s ON p.idsam = s.id where ((p.dzien>=" + _data_od + ") ) " + _sam + "  order by p.dzien";
            }
            else if ((string.IsNullOrEmpty(od_dnia)) && (!string.IsNullOrEmpty(do_dnia)))
            {
                sql = " Select p.*,s.nrrej  ,s.cena as stawka from  kilometry as p LEFT JOIN samochod as s ON p.idsam = s.id where ((p.dzien<=" + _data_do + ")) " + _sam + "  order by p.dzien";
            }
            else if ((!string.IsNullOrEmpty(_sam)))
            {
                sql = " Select p.*,s.nrrej  ,s.cena as stawka from  kilometry as p LEFT JOIN samochod as s ON p.idsam = s.id where  p.idsam=" + samID.ToString() + "  order by p.dzien";
            }
            else
            {
                // With no dates and samID 0, every trip is listed in date order.
                sql = " Select p.*,s.nrrej ,s.cena as stawka from  kilometry as p LEFT JOIN samochod as s ON p.idsam = s.id order by p.dzien";
            }
            
            daneZBazy = new ZestawRekordowService(sql);
            daneZBazy.pierwszyRekord();
            DataTable myDataTable = new DataTable("wyniki");
            ds_dane.Tables.Add(myDataTable);
            myDataTable.Columns.Add("data");
            myDataTable.Columns.Add("trasa");
            myDataTable.Columns.Add("pojazd");
            myDataTable.Columns.Add("cel");
            myDataTable.Columns.Add("podpis");
            // The stawka column type follows Typ, so it matches what the loop stores in it: a
            // decimal rate or the odometer text.
            if (Typ == 0)
            {
                myDataTable.Columns.Add("stawka", System.Type.GetType("System.Decimal"));
            }
            else
            {
                myDataTable.Columns.Add("stawka");
            }
            myDataTable.Columns.Add("wartosc", System.Type.GetType("System.Decimal"));
            myDataTable.Columns.Add("odleglosc", System.Type.GetType("System.Decimal"));

            while (!daneZBazy.czyKoniec())
            {
                DataRow myDataRow = myDataTable.NewRow();
                // The date is written as a short date string in the current culture.
                myDataRow["data"] = daneZBazy.wartoscData("dzien").ToShortDateString();
                myDataRow["trasa"] = daneZBazy.wartoscTekstowa("trasa");
                myDataRow["pojazd"] = daneZBazy.wartoscTekstowa("nrrej");
                myDataRow["cel"] = daneZBazy.wartoscTekstowa("cel");
                if (Typ == 0)
                {
                    myDataRow["stawka"] = daneZBazy.wartoscDziesietna("stawka");
                }
                else
                {
                    myDataRow["stawka"] = daneZBazy.wartoscTekstowa("stanlicznika");
                }
                myDataRow["wartosc"] = daneZBazy.wartoscDziesietna("wartosc");
                myDataRow["odleglosc"] = daneZBazy.wartoscDziesietna("km");

                myDataTable.Rows.Add(myDataRow);
                // Advancing is required, or czyKoniec would never turn true.
                daneZBazy.nastepnyRekord();
            }
        }     
    }
}
