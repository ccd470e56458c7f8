/*
 * Report window listing unpaid sales documents summed per contractor. The constructor loads the
 * wydrukWNieRozliczonaKontrahentom template and scales two column-width parameters. Drukuj fills
 * the header parameters in Naglowek. oblicz then queries the dok table for unpaid sales documents,
 * totals what is still due per contractor and writes a wyniki table that is registered with the
 * report. The date texts, the name search and the criterion text decide which date column is
 * filtered and how the period line reads.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZaldeVel.Class;
using System.Data.OleDb;
using FastReport;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy wNieRozliczonaSprzedazKontrahentowWPF.xaml
    /// </summary>
    partial class wNieRozliczonaSprzedazKontrahentowWPF : wPodgladWPF
    {
        /// <summary>
        /// Date texts as typed in the dialog. Either may be empty, which means no bound on that
        /// side.
        /// </summary>
        internal string od_dnia;
        internal string do_dnia;
        internal DataSet ds_dane; //wykorzystywane do druku
        /// <summary>
        /// Criterion text from the calling dialog's LinkW control. Only the exact value termin
        /// płatności changes behaviour.
        /// </summary>
        private String mKryterium;
        private string mSzukana = "";
        internal wNieRozliczonaSprzedazKontrahentowWPF(String DataOd, String DataDo, String Szukana, String Kryterium, String nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();

            mKryterium = Kryterium;
            mSzukana = Szukana;

            do_dnia = DataDo;
            od_dnia = DataOd;

            Firma = new cFirma();
            String s = "wydrukWNieRozliczonaKontrahentom";
            Report1.LoadFromString(ZaldeVel.Class.Zasoby.Zasoby.Szablon(s)); //wczytuje szablon z pliku

            // Dividing by this value multiplies by about 3.78, so a stored width of 20 is passed
            // as about 75.6.
            double calyL = 0.2645502645502646;

            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / calyL);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / calyL);

        }

        private void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            String s = null;

            // The company block holds the name, the street, the postal code with town, and the
            // NIP. The EU prefix and a space come before the NIP number only when a prefix is set.
            s = Firma.nazwa + "\n";
            s = s + Firma.ulicaPelna + "\n";
            s = s + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            String prefix = null;
            prefix = "";
            if ((!string.IsNullOrEmpty(Firma.nipPrefixUE)))
            {
                prefix = Firma.nipPrefixUE + " ";
            }
            s = s + "NIP: " + prefix + Firma.nip + "\n";

            Report1.SetParameterValue("firma", s);

            s = "Sprzedaż nierozliczona kontrahentów";
            NazwaPliku(s);
            Report1.SetParameterValue("zestawienie", s);

            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);

            s = "";
            // przedzial is set only when at least one date is given. With the termin płatności
            // criterion, a from-date alone is prefixed Terminowe and a to-date alone
            // Przeterminowane. Both dates give Od dnia X do Y without any prefix.
            if ((!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia)))
            {
                if ((!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia)))
                {
                    if (mKryterium == "termin płatności")
                    {
                        s = "Terminowe: ";
                    }
                    s = s + "Od dnia " + od_dnia;
                }
                else if ((string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia)))
                {
                    if (mKryterium == "termin płatności")
                    {
                        s = "Przeterminowane: ";
                    }
                    s = s + "Do dnia " + do_dnia;
                }
                else
                {
                    s = "Od dnia " + od_dnia + " do " + do_dnia;
                }
                Report1.SetParameterValue("przedzial", s);
            }
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();

            ds_dane = new DataSet();

            // Naglowek and oblicz run after the new DataSet is created, because oblicz adds its
            // wyniki table to ds_dane. Here Prepare runs before both printing and preview.
            Naglowek();

            oblicz();

            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.ShowPrepared();
            }
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;    
            
        }

        public void oblicz()
        {
            // Parallel arrays hold one entry per contractor, with name, index, amount due and id
            // all at the same position. They start with a single slot that the first record fills.
            String[] kon = new string[1];
            String[] indeksk = new String[1];
            Decimal[] doZaplaty = new Decimal[1];
            Int32[] idkontr = new Int32[1];

            String s = null;
            String s3 = null;
            String s5 = null;

            bool czyJuz = false;

            s3 = "";
            if (((!string.IsNullOrEmpty(mSzukana))))
            {
                // Single quotes are doubled for the SQL literal. For MySQL backslashes are doubled
                // too, because MySQL treats them as escapes inside strings. The text is matched
                // anywhere within nazwak.
                string szukana = mSzukana.Replace("'", "''");
                if (mDanePodstawowe.MySql == 1)
                {
                    szukana = szukana.Replace("\\", "\\\\");
                }
                s3 = " and nazwak  like '%" + szukana + "%'   ";

            }


            // The criterion termin płatności filters on the termin column; any other text, empty
            // included, filters on wyst.
            switch (mKryterium)
            {
                case "termin płatności":
                    s5 = "termin";
                    break;
                default:
                    s5 = "wyst";
                    break;
            }


            String s4 = null;
            String od_DniaDZ = null;
            String do_DniaDZ = null;
            // Date texts are parsed with Convert.ToDateTime, which throws on text it cannot read,
            // and a helper turns them into SQL date literals.
            if ((!string.IsNullOrEmpty(od_dnia)))
            {
                od_DniaDZ = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }
            if ((!string.IsNullOrEmpty(do_dnia)))
            {
                do_DniaDZ = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }
            s4 = "";
            // Equal from and to texts use a single equality test. A range uses inclusive >= and
            // <=, a single bound tests only that side, and no dates add no condition.
            if (((!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))))
            {
                if (od_dnia == do_dnia)
                {
                    s4 = " and   (" + s5 + " = " + od_DniaDZ + ") ";
                }
                else
                {
                    s4 = " and  ((" + s5 + ">=" + od_DniaDZ + ") and (" + s5 + "<=" + do_DniaDZ + ")) ";
                }
            }
            else if ((!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia)))
            {
                s4 = " and  ((" + s5 + ">=" + od_DniaDZ + ") )";
            }
            else if ((string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia)))
            {
                s4 = " and ((" + s5 + "<=" + do_DniaDZ + "))";
            }
            else
            {
                s4 = "";
            }
           

            // Both dialects compute the same per-row amount. It is brutto when zaplacono is null
            // or 0; otherwise it is brutto minus zaplacono, each rounded to 2 places after adding
            // 0.00001, so 10.005 rounds to 10.01. Only documents with nonzero brutto, zaplacony 0
            // and a type in the finance-settled sales list are summed, grouped by idkontr, nazwak
            // and indeks and ordered by name.
            if (mDanePodstawowe.MySql == 1)
            {
                s = "SELECT     idkontr, nazwak, indeks, SUM(IF(IsNull(zaplacono) or zaplacono=0, brutto, ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2)) ) AS brutto2 FROM dok where   brutto<>0 and zaplacony=0 " + s4 + " " + s3 + "  and dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") GROUP BY idkontr, nazwak, indeks ORDER BY nazwak";
            }
            else
            {
                s = "SELECT     idkontr, nazwak, indeks, SUM(IIf(IsNull([zaplacono]) or [zaplacono]=0, [brutto], round([brutto]+0.00001,2)-round([zaplacono]+0.00001,2)) ) AS brutto2 FROM dok where   brutto<>0 and zaplacony=0 " + s4 + " " + s3 + "  and dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") GROUP BY idkontr, nazwak, indeks ORDER BY nazwak";
            }

            IZestawRekordowService rekordss = new ZestawRekordowService(s);
            rekordss.pierwszyRekord();

            // The first record goes into slot 0. With no records the arrays keep one empty slot,
            // whose null index makes the output loop skip it.
            if (!rekordss.czyKoniec())
            {
                idkontr[0] = rekordss.wartoscCalkowita("idkontr");
                kon[0] = rekordss.wartoscTekstowa("nazwak");
                indeksk[0] = rekordss.wartoscTekstowa("indeks");
                doZaplaty[0] = rekordss.wartoscDziesietna("brutto2");
                rekordss.nastepnyRekord();
            }

            Int32 ii = 0;

            while (!rekordss.czyKoniec())
            {

                czyJuz = false;
                
                // The query also groups by name and index, so one contractor can return several
                // rows. This loop finds the slot with the same idkontr and adds the amount there.
                // If no slot matches, ii ends at Length + 1.
                for (ii = 1; ii <= indeksk.Length; ii++)
                {

                    if (rekordss.wartoscCalkowita("idkontr") == idkontr[ii - 1])
                    {
                        idkontr[ii - 1] = rekordss.wartoscCalkowita("idkontr");
                        doZaplaty[ii - 1] = doZaplaty[ii - 1] + rekordss.wartoscDziesietna("brutto2");
                        czyJuz = true;
                        break;
                    }
                }

                // For a new contractor every array grows by one and the record fills the last
                // slot. Example: with ids 5 and 9 stored, id 7 finds no match, ii ends at 3, the
                // arrays become length 3 and slot 2 gets id 7. A later id 9 adds its amount to
                // slot 1.
                if (!czyJuz)
                {
                    System.Array.Resize<String>(ref kon, ii);
                    System.Array.Resize<String>(ref indeksk, ii);
                    System.Array.Resize<Int32>(ref idkontr, ii);
                    System.Array.Resize<Decimal>(ref doZaplaty, ii);
                    kon[ii - 1] = rekordss.wartoscTekstowa("nazwak");
                    indeksk[ii - 1] = rekordss.wartoscTekstowa("indeks");
                    idkontr[ii - 1] = rekordss.wartoscCalkowita("idkontr");
                    doZaplaty[ii - 1] = rekordss.wartoscDziesietna("brutto2");
                }
                rekordss.nastepnyRekord();
            }

            DataTable ds_dane_w_oblicz = new DataTable("wyniki");
            ds_dane.Tables.Add(ds_dane_w_oblicz);

            ds_dane_w_oblicz.Columns.Add("indeks");
            ds_dane_w_oblicz.Columns.Add("nazwa");
            // The brutto column is typed Decimal so the template receives numeric amounts; indeks
            // and nazwa default to string.
            ds_dane_w_oblicz.Columns.Add("brutto", System.Type.GetType("System.Decimal"));

            for (ii = 1; ii <= indeksk.Length; ii++)
            {
                // Entries with a null or empty index are left out of the report, including the
                // unused starting slot when no records were found.
                if (!string.IsNullOrEmpty(indeksk[ii - 1]))
                {
                    DataRow r = ds_dane_w_oblicz.NewRow();
                    r["nazwa"] = kon[ii - 1];
                    r["indeks"] = indeksk[ii - 1];
                    r["brutto"] = doZaplaty[ii - 1];
                    ds_dane_w_oblicz.Rows.Add(r);
                }
            }
        }
    }
}
