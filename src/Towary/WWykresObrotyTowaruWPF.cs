/*
 * Builds and prints or previews a FastReport chart of one product's net sales over a date range,
 * totalled per day, month or year. The constructor stores the product id, the range and the
 * grouping mode, and loads the template. Drukuj then fills the header parameters through Naglowek
 * and runs oblicz, which loads the grouped sums into a fresh DataSet. Drukuj registers that
 * DataSet and prepares the report. oblicz writes into ds_dane, which only Drukuj creates, so it
 * must run after that assignment.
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
    internal class wWykresObrotyTowaruWPF : wPodgladWPF
    {


        /// <summary>
        /// Date range as text. oblicz passes both values to Convert.ToDateTime, so both must parse
        /// as dates when the report is built.
        /// </summary>
        internal string od_dnia;
        internal string do_dnia;
        
        internal DataSet ds_dane;

        /// <summary>
        /// Grouping mode used by oblicz: 0 totals per issue day, 1 per calendar month, 2 per year.
        /// Any other value leaves the query text empty.
        /// </summary>
        private int m_sumowanie;
        private int m_Id;
        internal wWykresObrotyTowaruWPF(int id, string DataOd, string DataDo, int sumowanie, string nazwa_Formy) : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();

            m_sumowanie = sumowanie;

            do_dnia = DataDo;
            od_dnia = DataOd;

            m_Id = id;

            Firma = new cFirma();

            string nazwaRaportu = "wydrukWykresObrotyTowary";

            // The template is loaded once here. Its parameters and data are bound later in Drukuj.
            Report1.LoadFromString(Zasoby.Szablon(nazwaRaportu));
        }
        void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);

            // The header block has four lines: name, street, postal code with town, then the tax
            // number. The EU prefix and a space come before the number only when a prefix is set,
            // so prefix "PL" gives a line starting "NIP: PL ".
            string firma = Firma.nazwa + "\n";
            firma += Firma.ulicaPelna+"\n";
            firma += Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string prefix = "";
            if (string.IsNullOrEmpty(Firma.nipPrefixUE) == false)
            {
                prefix = Firma.nipPrefixUE + " ";
            }
            
            firma += "NIP: "+ prefix + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firma);
 
            // Looks up the product by m_Id and uses the name from its first record as the
            // zestawienie parameter.
            cTowary cc = new cTowary();
            cc.id = m_Id;
            cc.CzyJest();
            cc.pierwszyRekord();
            string nazwa_towaru = cc.nazwa;
            firma = "Zestawienie sprzedaży ";
            Report1.SetParameterValue("zestawienie", nazwa_towaru);

            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);

            // The range line is set when either bound is non-empty. An empty bound shows as a
            // blank after "Od dnia" or "do dnia".
            if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
            {
                   firma = "Od dnia " + od_dnia + " do dnia " + do_dnia;
                Report1.SetParameterValue("przedzial", firma);
            }

        }
        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            base.UstawieniaWygladu();


            // oblicz adds a table named wyniki, and adding that name twice to one DataSet would
            // throw. Each call therefore starts with a new DataSet.
            ds_dane = new DataSet();



            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            // Prepare runs before both branches, so Print and ShowPrepared both use pages built
            // from the data just registered.
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ) { Report1.Print(); }
            else { Report1.ShowPrepared(); }



            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }
        public void oblicz()
        {
            IZestawRekordowService rs;
            string wystawionoOd = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            string wystawionoDo = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));

            string zapytanie = "";
            // Each query sums dane.netto for lines of this product (dane.idtow) on documents of
            // the listed sale types within the range. Lines whose fz is not 0 are left out. The
            // three queries differ only in the grouping key and the columns returned.
            switch(m_sumowanie)
            {
                case 0:
                    zapytanie = "SELECT  sum(dane.netto) as netto2, dok.wyst " +
                                        "FROM  dok inner join dane on dane.nrdok=dok.id" +
                                        " where ((dok.wyst>=" + wystawionoOd + ") and (dok.wyst<=" + wystawionoDo +  "))  and dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe + ") and dane.idtow= " + m_Id.ToString() +
                                         " and dane.fz=0 group by dok.wyst order by dok.wyst";


                    break;
                case 1:
                    zapytanie = "SELECT  sum(dane.netto) as netto2 , YEAR( dok.wyst) as wyst2 , MONTH ( dok.wyst) as wyst3 " +
                                        "FROM  dok inner join dane on dane.nrdok=dok.id" +
                                        " where ((dok.wyst>=" + wystawionoOd + ") and (dok.wyst<=" + wystawionoDo +  "))  and dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe + ") and dane.idtow= " + m_Id.ToString() +
                                         " and dane.fz=0  group by MONTH( dok.wyst),YEAR( dok.wyst) order by YEAR( dok.wyst) ,MONTH( dok.wyst)";
                    break;

                case 2:
                    zapytanie = "SELECT  sum(dane.netto) as netto2, YEAR( dok.wyst) as wyst2 " +
                                        "FROM  dok inner join dane on dane.nrdok=dok.id" +
                                        " where     ((dok.wyst>=" + wystawionoOd + ") and (dok.wyst<=" + wystawionoDo +  "))  and dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe + ") and dane.idtow= " + m_Id.ToString() +
                                         " and dane.fz=0  group by YEAR( dok.wyst) order by YEAR( dok.wyst)";
                    break;
            }
            rs = new ZestawRekordowService(zapytanie);
            int wiersz = 1;
			// The report reads table wyniki with a decimal netto and a DateTime data column. Every
			// grouping mode fills the same date column.
			DataTable wyniki_test = new DataTable("wyniki");
			ds_dane.Tables.Add(wyniki_test);
			wyniki_test.Columns.Add("netto", typeof(decimal));
           
                wyniki_test.Columns.Add("data", typeof(DateTime));
            
            if (rs.czyKoniec() == false)
            {
                DataRow dr = wyniki_test.NewRow();
                switch (m_sumowanie)
                {
                    case 0:
                        dr["data"] = rs.wartoscData("wyst");
                        break;
                    case 1:
                        // Month grouping rebuilds a date from year wyst2 and month wyst3 as the
                        // text Y-M-1, the first day of that month. Year grouping below uses Y-1-1.
                        // Both rely on Convert.ToDateTime parsing that form.
                        dr["data"] = Convert.ToDateTime(rs.wartoscTekstowa("wyst2") + "-" + rs.wartoscTekstowa("wyst3") + "-1");
                        break;
                    case 2:
                        dr["data"] = Convert.ToDateTime(rs.wartoscTekstowa("wyst2") + "-1-1");
                        break;

                }
                dr["Netto"] = rs.wartoscDziesietna("Netto2");
                wyniki_test.Rows.Add(dr);

                // The first record is mapped before the loop, and the loop repeats the same
                // mapping, so every returned record becomes one row. With no records the table
                // stays empty but is still registered.
                rs.nastepnyRekord();
                while (rs.czyKoniec() == false)
                {
                    wiersz++;
                    dr = wyniki_test.NewRow();
                    switch (m_sumowanie)
                    {
                        case 0:
                            dr["data"] = rs.wartoscData("wyst");
                            break;
                        case 1:
                            dr["data"] = Convert.ToDateTime(rs.wartoscTekstowa("wyst2") + "-" + rs.wartoscTekstowa("wyst3") + "-1");
                            break;
                        case 2:
                            dr["data"] = Convert.ToDateTime(rs.wartoscTekstowa("wyst2") + "-1-1");
                            break;

                    }
                    dr["netto"] = rs.wartoscDziesietna("netto2");
                    wyniki_test.Rows.Add(dr);
                    rs.nastepnyRekord();
                }
            }
        }
    }
}
