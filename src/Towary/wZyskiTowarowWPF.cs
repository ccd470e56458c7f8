/*
 * Builds a per-product profit report for sales documents, with an optional date range and an
 * optional product-name filter. The constructor stores the dates and the filter, loads the report
 * template and sets its column widths. Drukuj then creates a fresh DataSet, fills the header
 * parameters through Naglowek and calls oblicz. oblicz queries sale positions, nets out
 * corrections, merges rows by product index and writes a "wyniki" table into ds_dane, which
 * Report1 then prepares and either prints or previews. Both oblicz and Naglowek read od_dnia,
 * do_dnia and mSzukana, and oblicz needs ds_dane to exist before it runs.
 */
using System;
using System.Data;
using System.Data.SqlTypes;

using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Towary {
    class wZyskiTowarowWPF : ZaldeVel.Class.wPodgladWPF {

        /// <summary>
        /// Period bounds held as date text. An empty or null value leaves that side of the range
        /// open, and a non-empty value must parse with Convert.ToDateTime in oblicz.
        /// </summary>
        internal string od_dnia;
        internal string do_dnia;
        /// <summary>
        /// Receives the "wyniki" table built by oblicz. Drukuj replaces it with a new DataSet on
        /// every run, before it is registered with the report.
        /// </summary>
        internal DataSet ds_dane;


        /// <param name="szukana">
        ///         Nazwa szukanego towaru (jeśli pusty wydruk z wszystkimi towarami)
        /// </param>
        private string mSzukana = "";
        /// <summary>
        /// InitializeComponent and OnLoaded run before the period, the filter and Firma are
        /// assigned, so those calls see the field defaults.
        /// </summary>
        internal wZyskiTowarowWPF(string DataOd, String DataDo, string Szukana, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();

            mSzukana = Szukana;
            do_dnia = DataDo;
            od_dnia = DataOd;
            Firma = new cFirma();

            string wydrukWZyskiTowarow = "wydrukWZyskiTowarow";
            Report1.LoadFromString(Zasoby.Szablon(wydrukWZyskiTowarow));
            // Each column width from mDanePodstawowe is cast to double and divided by this factor
            // before it becomes a report parameter. The four widths feed sWartosc, sIlosc, sJm and
            // sLp.
            double mian = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", (double)mDanePodstawowe.szWartosc / mian);
            Report1.SetParameterValue("sIlosc", (double)mDanePodstawowe.szIlosc / mian);
            Report1.SetParameterValue("sJm", (double)mDanePodstawowe.szJm / mian);
            Report1.SetParameterValue("sLp", (double)mDanePodstawowe.szLp / mian);

        }


       
        /// <summary>
        /// Fills the footer text, a multi-line company block, the title, the VAT-exemption flag and
        /// the period line. The company block holds the name, the street, the postcode and town,
        /// then the NIP.
        /// </summary>
        private void Naglowek()
        {
            
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            //Nazwa firmy
            
            string firma = null;
            
                firma = this.Firma.nazwa + "\n";
                firma = firma + this.Firma.ulicaPelna + "\n";
                firma = firma + this.Firma.kodPocztowy + " " + this.Firma.miejscowosc + "\n";

                string preNip = null;
                preNip = "";
                // The EU prefix and a separating space go before the NIP only when the prefix is
                // non-empty. Otherwise the line reads "NIP: " followed by the number alone.
                if (!(string.IsNullOrEmpty(this.Firma.nipPrefixUE)))
                {
                    preNip = this.Firma.nipPrefixUE + " ";
                }
                firma = firma + "NIP: " + preNip + this.Firma.nip + "\n";

                Report1.SetParameterValue("firma", firma);
           
            

            string zest = "Zyski towarów wg ostaniej ceny zakupu ";
           
            // The title text goes to NazwaPliku before it becomes the zestawienie parameter. After
            // that, zest is reused for the period line.
            this.NazwaPliku(zest);

            
                Report1.SetParameterValue("zestawienie", zest);
                Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);
                //Okres za jaki jest wydruk
            
                if (!string.IsNullOrEmpty(this.od_dnia) | !string.IsNullOrEmpty(do_dnia))
                {
                    // przedzial is set only when at least one bound is given. With only od_dnia it
                    // reads "Od dnia " plus that text, with only do_dnia "Do dnia " plus that
                    // text, and with both "Od dnia A do B". With neither bound it is not set here.
                    if (!string.IsNullOrEmpty(od_dnia) & string.IsNullOrEmpty(do_dnia))
                    {
                        zest = "Od dnia " + od_dnia;
                    }
                    else if (string.IsNullOrEmpty(od_dnia) & !string.IsNullOrEmpty(do_dnia))
                    {
                        zest = "Do dnia " + do_dnia;
                    }
                    else
                    {
                        zest = "Od dnia " + od_dnia + " do " + do_dnia;
                    }
                    Report1.SetParameterValue("przedzial", zest);
                }
            
        }

        /// <summary>
        /// The main window shows the wait cursor while the layout is applied, the header is filled
        /// and the data is computed and prepared. TYP_DRUKUJ sends the report to the printer, and
        /// any other type shows the prepared preview.
        /// </summary>
        internal void Drukuj(ZaldeVel.cWydrukTyp typ)
        {
            ((Control)mDanePodstawowe._MDI).Cursor = Cursors.WaitCursor;


            UstawieniaWygladu();
            // A new DataSet must exist before oblicz runs, because oblicz adds its table to
            // ds_dane. Because the set is new on each run, repeated runs do not collide on the
            // "wyniki" table name.
            this.ds_dane = new DataSet();

            Naglowek();
            this.oblicz();



            Report1.RegisterData(this.ds_dane);

            // Prepare comes after RegisterData, so the report is built from the rows oblicz has
            // just produced.
            Report1.Prepare();

            if (typ == ZaldeVel.cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.ShowPrepared();
            }

            ((Control)mDanePodstawowe._MDI).Cursor = Cursors.Default;
        }


        /// <summary>
        /// Obliczenia zysków towarów
        /// </summary>
        /// <remarks></remarks>
        public void oblicz()
        {

            // The seven arrays run in parallel: slot i of each belongs to the same product index.
            // They start with one slot for the first record and grow by one for each new index.
            string[] strNazwa = new string[1];
            string[] strIndeks = new string[1];
            string[] strJm = new string[1];

            decimal[] lIlosc = new decimal[1];
            decimal[] lNetto = new decimal[1];
            decimal[] lVat = new decimal[1];
            decimal[] lCenaZakupu = new decimal[1];

            string Warunek = null;
            string SzukanyTowar = null;
            SzukanyTowar = "";
            // The name filter matches case-insensitively anywhere in the product name. Single
            // quotes are doubled so the search text stays inside the SQL string literal.
            if (!string.IsNullOrEmpty(mSzukana))
            {
                SzukanyTowar = " and dane.idtow in( " +
                    "select id from " + Towar.cBaza.Towary + " where lcase(" + Towar.cBaza.NazwaTowaru + ")  like lcase( '%" + mSzukana.Replace("'", "''") + "%'))";
            }

            string sod_dnia = "";
            string sdo_dnia = "";

            // Each date is converted to SQL literal form only when it is given. Convert.ToDateTime
            // throws on text it cannot parse.
            if (!string.IsNullOrEmpty(this.od_dnia))
            {
                sod_dnia = ZaldeVel.OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(this.od_dnia));
            }
            if (!string.IsNullOrEmpty(this.do_dnia))
            {
                sdo_dnia = ZaldeVel.OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(this.do_dnia));
            }


            // Equal bound strings give an exact-date test. Otherwise each given bound adds an
            // inclusive >= or <= test, and no bounds add nothing. The equality check compares the
            // original strings, not the parsed dates.
            if (!string.IsNullOrEmpty(od_dnia) & !string.IsNullOrEmpty(do_dnia))
            {
                if (od_dnia == do_dnia)
                {
                    Warunek = " and (dok.wyst=" + sod_dnia + ")";
                }
                else
                {
                    Warunek = "  and ((dok.wyst>=" + sod_dnia + ") and (dok.wyst<=" + sdo_dnia + "))";
                }
            }
            else if (!string.IsNullOrEmpty(od_dnia) & string.IsNullOrEmpty(do_dnia))
            {
                Warunek = " and ((dok.wyst>=" + sod_dnia + ") )";
            }
            else if (string.IsNullOrEmpty(od_dnia) & !string.IsNullOrEmpty(do_dnia))
            {
                Warunek = " and ((dok.wyst<=" + sdo_dnia + "))";
            }
            else
            {
                Warunek = "";
            }

            // Each position is left-joined to the position named by its korekta column, aliased
            // dane2, whose sums come back as the k columns. Rows are summed per product id, index,
            // name, unit and purchase price. Only document types in the sales-with-stock list and
            // positions with fz=0 count. The name filter and ORDER BY refer to the position table
            // as dane, so they rely on Pozycja.cBaza.Baza being that name.
            string zapytanie = "SELECT " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.IDTow + ", " +
                " " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Indeks + ", " +
                " " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Nazwa + ", " +
                " " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.JM + ",  " +
                " " + Towar.cBaza.Towary + "." + Towar.cBaza.CenaZakupu + ",  " +
                " SUM(" + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Ilosc + ")  AS ilosc2 ," +
                " SUM(dane2." + Pozycja.cBaza.Ilosc + ") as ilosc2k," +
                " sum(" + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.IloscOld + ") as ilosc_oldk, " +
                " SUM(" + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Netto + ") AS netto2," +
                " SUM(dane2." + Pozycja.cBaza.Netto + ") AS netto2k,  " +
                " SUM(" + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.VATW + " * " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Netto + ") AS vat , " +
                " SUM(dane2." + Pozycja.cBaza.VATW + " * dane2." + Pozycja.cBaza.Netto + ") AS vatk," +
                " SUM(" + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Brutto + ") AS brutto2 ," +
                " SUM(dane2." + Pozycja.cBaza.Brutto + ")  AS brutto2k  " +
                " FROM  ((("+Pozycja.cBaza.Baza+" "+
                " left join "+Pozycja.cBaza.Baza+" as dane2 on dane2.id="+Pozycja.cBaza.Baza+".korekta) " +
                " INNER JOIN  " + Dokument.cBaza.Baza + " ON " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.NrDok + " = " + Dokument.cBaza.Baza + ".id )  " +
                " INNER JOIN  " + Towar.cBaza.Towary + " ON " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.IDTow + " = " + Towar.cBaza.Towary + ".id )  " +
                " WHERE 1=1  " + Warunek + " " + SzukanyTowar + "  " +
                " and "+ Dokument.cBaza.Baza + ".typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe+") "+
                " and " + Pozycja.cBaza.Baza + ".fz=0 "+
                " GROUP BY " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.IDTow + ", " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Indeks + ", " +
                Pozycja.cBaza.Baza + "." + Pozycja.cBaza.Nazwa + ", " + Pozycja.cBaza.Baza + "." + Pozycja.cBaza.JM + ", " + Towar.cBaza.Towary + "." + Towar.cBaza.CenaZakupu +
                " order by dane.nazwa";

            IZestawRekordowService dr;
            dr = new ZestawRekordowService(zapytanie);

            dr.pierwszyRekord();
            int nPozycja = 0;
            bool fpozycjaIstnieje = false;
            // With no rows the arrays keep their single empty slot, and the output loop skips it.
            if (!dr.czyKoniec())
            {

                strNazwa[0] = dr.wartoscTekstowa(Pozycja.cBaza.Nazwa);
                strIndeks[0] = dr.wartoscTekstowa(Pozycja.cBaza.Indeks);
                strJm[0] = dr.wartoscTekstowa(Pozycja.cBaza.JM);


                // Quantity adds ilosc2 less ilosc_oldk when the ilosc2k text is non-empty. For
                // example, ilosc2 10 with ilosc_oldk 4 adds 6.
                lIlosc[0] = lIlosc[0] + dr.wartoscDziesietna("ilosc2") - (string.IsNullOrEmpty(dr.wartoscDziesietna("ilosc2k").ToString()) ? 0m : dr.wartoscDziesietna("ilosc_oldk")); //ilosc2k ,ilosc_oldk
                lNetto[0] = lNetto[0] + dr.wartoscDziesietna("netto2") - (string.IsNullOrEmpty(dr.wartoscDziesietna("netto22").ToString()) ? 0m : Convert.ToDecimal(dr.wartoscDziesietna("netto2k").ToString()));
                // The purchase price is stored as read. It is multiplied by the merged quantity
                // only when the output row is built.
                lCenaZakupu[0] = dr.wartoscDziesietna("cenazakupu");
                dr.nastepnyRekord();
                while (!dr.czyKoniec())
                {
                    fpozycjaIstnieje = false;
                    // This is a linear search by index over the entries so far. Query rows kept
                    // apart by a different id, name, unit or purchase price are merged here when
                    // their index matches. The first row's name and unit stay, while the purchase
                    // price is overwritten by the latest matching row.
                    for (nPozycja = 1; nPozycja <= strIndeks.Length; nPozycja++)
                    {
                        if ((dr.wartoscTekstowa(Pozycja.cBaza.Indeks) == strIndeks[nPozycja - 1]))
                        {
                            lIlosc[nPozycja - 1] = lIlosc[nPozycja - 1] + dr.wartoscDziesietna("ilosc2") - (string.IsNullOrEmpty(dr.wartoscDziesietna("ilosc2k").ToString()) ? 0m : dr.wartoscDziesietna("ilosc_oldk")); //ilosc2k ,ilosc_oldk
                            lNetto[nPozycja - 1] = lNetto[nPozycja - 1] + dr.wartoscDziesietna("netto2") - (string.IsNullOrEmpty(dr.wartoscDziesietna("netto22").ToString()) ? 0m : Convert.ToDecimal(dr.wartoscDziesietna("netto2k").ToString()));
                            fpozycjaIstnieje = true;
                            lCenaZakupu[nPozycja - 1] = dr.wartoscDziesietna("cenazakupu");
                            break;
                        }
                    }

                    //Jeżeli nie znaleziono to dodaj pozycje do tablicy.
                    if (!(fpozycjaIstnieje))
                    {
                        // When no index matches, the loop leaves nPozycja at Length + 1, so every
                        // array grows by one slot and the new product fills the last one. For
                        // example, with 3 entries nPozycja ends at 4, the arrays become length 4
                        // and slot 3 is written. A new decimal slot starts at zero, so adding to
                        // it yields just this row's values.
                        Array.Resize(ref strNazwa, nPozycja);
                        Array.Resize(ref strIndeks, nPozycja);
                        Array.Resize(ref strJm, nPozycja);
                        Array.Resize(ref lIlosc, nPozycja);
                        Array.Resize(ref lNetto, nPozycja);
                        Array.Resize(ref lVat, nPozycja);
                        Array.Resize(ref lCenaZakupu, nPozycja);
                        strNazwa[nPozycja - 1] = dr.wartoscTekstowa(Pozycja.cBaza.Nazwa);
                        strIndeks[nPozycja - 1] = dr.wartoscTekstowa(Pozycja.cBaza.Indeks);
                        strJm[nPozycja - 1] = dr.wartoscTekstowa(Pozycja.cBaza.JM);


                        lIlosc[nPozycja - 1] = lIlosc[nPozycja - 1] + dr.wartoscDziesietna("ilosc2") - (string.IsNullOrEmpty(dr.wartoscDziesietna("ilosc2k").ToString()) ? 0m : dr.wartoscDziesietna("ilosc_oldk")); //ilosc2k ,ilosc_oldk

                        lNetto[nPozycja - 1] = lNetto[nPozycja - 1] + dr.wartoscDziesietna("netto2") - (string.IsNullOrEmpty(dr.wartoscDziesietna("netto22").ToString()) ? 0m : Convert.ToDecimal(dr.wartoscDziesietna("netto2k").ToString()));
                        lCenaZakupu[nPozycja - 1] = dr.wartoscDziesietna("cenazakupu");
                    }




                    dr.nastepnyRekord();
                }
            }

            // Index, name and unit go into text columns. Quantity, net sale value, purchase value
            // (nettoz) and profit (zysk) go into decimal columns.
            System.Data.DataTable tbl = new System.Data.DataTable("wyniki");
            this.ds_dane.Tables.Add(tbl);
            tbl.Columns.Add(Pozycja.cBaza.Indeks);
            tbl.Columns.Add(Pozycja.cBaza.Nazwa);
            tbl.Columns.Add(Pozycja.cBaza.JM);
            
            tbl.Columns.Add(Pozycja.cBaza.Ilosc, System.Type.GetType("System.Decimal"));
            tbl.Columns.Add(Pozycja.cBaza.Netto, System.Type.GetType("System.Decimal"));
            tbl.Columns.Add("nettoz", System.Type.GetType("System.Decimal"));
            tbl.Columns.Add("zysk", System.Type.GetType("System.Decimal"));

            for (nPozycja = 1; nPozycja <= strIndeks.Length; nPozycja++)
            {
                // Entries with a null or empty index are left out. This drops the unused first
                // slot when the query returned nothing, and also drops products whose index is
                // empty.
                if (!string.IsNullOrEmpty(strIndeks[nPozycja - 1]))
                {
                    System.Data.DataRow dw1 = tbl.NewRow();
                    dw1[Pozycja.cBaza.Nazwa] = strNazwa[nPozycja - 1];
                    dw1[Pozycja.cBaza.Ilosc] = lIlosc[nPozycja - 1];
                    dw1[Pozycja.cBaza.JM] = strJm[nPozycja - 1];
                    dw1[Pozycja.cBaza.Indeks] = strIndeks[nPozycja - 1];

                    dw1[Pozycja.cBaza.Netto] = lNetto[nPozycja - 1];
                    // Purchase value is the last read purchase price times the merged quantity,
                    // and profit is net sales minus that value. For example, quantity 10 at price
                    // 12 with net sales 150 gives nettoz 120 and zysk 30.
                    dw1["nettoz"] = lCenaZakupu[nPozycja - 1] * lIlosc[nPozycja - 1];

                    dw1["zysk"] = lNetto[nPozycja - 1] - lCenaZakupu[nPozycja - 1] * lIlosc[nPozycja - 1];
                    tbl.Rows.Add(dw1);
                }
            }


        }

    }

}
