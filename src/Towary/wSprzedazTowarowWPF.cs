/*
 * Builds a FastReport summary of sold or purchased items per product code over an optional date
 * range, with quantity, net, VAT and gross totals after corrections. The constructor stores the
 * mode, the goods and services flags, the range and the name filter, and loads the template.
 * Drukuj sets the header, runs oblicz on a fresh DataSet, registers it, and prints or previews the
 * prepared report. oblicz builds the SQL from the filters, then merges the grouped rows by indeks
 * in parallel arrays before copying them into table wyniki.
 */
using FastReport;
using ZaldeVel.Class;
using System;
using System.Linq;
using System.Data.OleDb;
using FastReport.Utils;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class.Zasoby;


namespace ZaldeVel.Towary
{
    internal class wSprzedazTowarowWPF : wPodgladWPF
    {


        internal string od_dnia;
        internal string do_dnia;

        internal DataSet ds_dane;

        /// <summary>
        /// towary and uslugi select goods, services or both. They affect only the sales mode (Rodz
        /// 0).
        /// </summary>
        bool towary;
        bool uslugi;
        int Rodz=0; //0 sprzedaż 1- zakup

        /// <summary>
        /// Product name filter. An empty value adds no condition.
        /// </summary>
        string mSzukana = "";

        internal wSprzedazTowarowWPF(int rodzaj,bool tow,bool usl,string DataOd, string DataDo,string Szukana, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();

            Rodz = rodzaj;

            mSzukana = Szukana;
            uslugi = usl;
            towary = tow;
            do_dnia = DataDo;
            od_dnia = DataOd;

            Firma = new cFirma();

            string nazwaRaportu = "wydrukWSprzedazTowarow";

            Report1.LoadFromString(Zasoby.Szablon(nazwaRaportu));

            double cm = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / cm);
            Report1.SetParameterValue("sIlosc", mDanePodstawowe.szIlosc / cm);
            Report1.SetParameterValue("sJm", mDanePodstawowe.szJm / cm);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / cm);

        }
        void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);

            string firma = null;
            firma = Firma.nazwa + "\n";
            firma += Firma.ulicaPelna + "\n";
            firma += Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string prefix = null;
            prefix = "";
            if (string.IsNullOrEmpty(Firma.nipPrefixUE) == false)
            {
                prefix = Firma.nipPrefixUE + " ";
            }
            
            firma += "NIP: "+ prefix + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firma);

            // The sales title lists what was chosen, with "i" between the two words when both
            // flags are set. Any Rodz other than 0 gives the purchase title whatever the flags.
            if (Rodz == 0)
            {
                firma = "Sprzedaż ";
                if (towary) firma += " towarów";
                if (towary && uslugi) firma += " i";
                if (uslugi) firma += " usług";
            }
            else firma = "Zakup towarów";
            base.NazwaPliku(firma);
            Report1.SetParameterValue("zestawienie", firma);

            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);

            // The range line names only the bounds that are set: only od gives "Od dnia ...", only
            // do gives "Do dnia ...", and both give both. With neither, the parameter is not set.
            if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
            {
                if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
                    firma = "Od dnia " + od_dnia;
                else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                    firma = "Do dnia " + do_dnia;
                else
                    firma = "Od dnia " + od_dnia + " do " + do_dnia;
                Report1.SetParameterValue("przedzial", firma);
            }

        }
        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            base.UstawieniaWygladu();

            // oblicz adds a table named wyniki, so each call needs a new DataSet to avoid adding
            // that name twice.
            ds_dane = new DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ) { Report1.Print(); }
            else { Report1.ShowPrepared(); }
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }
        public void oblicz()
        {

            IZestawRekordowService rs;
            string wystawionoOd = null;
            string wystawionoDo = null;
            string szukanaQuery = null;
            string DataQuery = "";
            szukanaQuery = "";
            if (string.IsNullOrEmpty(mSzukana) == false)
            {
                // Matches the product name anywhere, case-insensitively, through lcase on both
                // sides. Single quotes are doubled so they stay inside the SQL literal.
                szukanaQuery = " and dane.idtow in( select id from towar where lcase(nazwa)  like lcase( '%" + mSzukana.Replace("'", "''") + "%'))";
            }
            string towiuslugi = "";
            string towiuslugi2="";
            string Rodzaj=null;

            if (Rodz == 0)
            {
                Rodzaj = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe;

                // With both flags no product join or kind filter is added. With one flag the query
                // joins towar and keeps rodzaj 0 for goods or 1 for services.
                if (towary && uslugi)
                {
                    towiuslugi = "";
                    towiuslugi2 = "";
                }
                else
                { 
                    if (towary) 
                    {
                        towiuslugi = " and towar.rodzaj=0 ";
                        towiuslugi2 = " inner join towar on towar.id=dane.idtow ";
                    }
                    if (uslugi) 
                    {
                        towiuslugi = " and towar.rodzaj=1 ";
                        towiuslugi2 = " inner join towar on towar.id=dane.idtow ";
                    }
                }
            }
            else
            {
                // Purchases use the purchase document types and never the goods and services
                // filter.
                Rodzaj = cTypDokZapytanieSelect.ZakupoweStanyIlosciowe;
            }

            // Each bound is converted to SQL text only when it is given, and only given bounds
            // appear in the date condition.
            if (string.IsNullOrEmpty(od_dnia) == false)
            {
                wystawionoOd = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (string.IsNullOrEmpty(do_dnia) == false)
            {
                wystawionoDo = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // When both strings are identical the condition is an equality on dok.wyst;
                // otherwise it is a closed range. The comparison is on raw text, so the same day
                // written two ways takes the range branch, which selects the same rows.
                if (od_dnia == do_dnia)
                    DataQuery=" and (dok.wyst=" + wystawionoOd + ") ";
                else
                    DataQuery= " and ((dok.wyst>=" + wystawionoOd + ") and (dok.wyst<=" + wystawionoDo + ")) ";
            }
            else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {
                DataQuery= " and ((dok.wyst>=" + wystawionoOd + ") ) ";
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                DataQuery=" and ((dok.wyst<=" + wystawionoDo + ")) ";
            }

			// Each dane line is left-joined to the line its korekta field points to (dane2), and
			// the columns ending in k sum values from that side. Rows are grouped by indeks, nazwa
			// and jm. Only lines with fz 0 on documents of the Rodzaj types count. WHERE 1=1 lets
			// every optional filter begin with "and".
			rs = new ZestawRekordowService("SELECT dane.indeks, dane.nazwa, dane.jm,  SUM(dane.ilosc)  AS ilosc2 "
                 + ",SUM(dane2.ilosc) as ilosc2k"
                 + ",sum(dane.ilosc_old) as ilosc_oldk"
                 + ", SUM(dane.netto) AS netto2"
                 + ",SUM(dane2.netto) AS netto2k"
                 + ",  SUM(dane.vatw * dane.netto) AS vat " 
                 + ", SUM(dane2.vatw * dane2.netto) AS vatk"
                 + ", SUM(dane.brutto) AS brutto2 " +
                 " ,SUM(dane2.brutto)  AS brutto2k" +
                 "  FROM" +
                 "  (((dane left join dane as dane2 on dane2.id=dane.korekta)" +
                 " INNER JOIN " +
                 " dok ON dane.nrdok = dok.id )" + towiuslugi2 + ")" +
                 "  WHERE 1=1 " + towiuslugi + DataQuery + szukanaQuery +
                 "  and dok.typ in (" + Rodzaj + ") "+
                 " and dane.fz=0 GROUP BY dane.indeks, dane.nazwa, dane.jm");

            DataTable dt = new DataTable("wyniki");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("indeks");
            dt.Columns.Add("nazwa");
            dt.Columns.Add("jm");
            dt.Columns.Add("ilosc", Type.GetType("System.Decimal"));
            dt.Columns.Add("netto", Type.GetType("System.Decimal"));
            dt.Columns.Add("vat", Type.GetType("System.Decimal"));
            dt.Columns.Add("brutto", Type.GetType("System.Decimal"));

            // Parallel arrays with one slot per distinct indeks. They start with one slot for the
            // first record.
            string[] nazwa = new string[1];
            string[] indeks = new string[1];
            string[] jm = new string[1];
            decimal[] ilosc = new decimal[1];
            decimal[] netto = new decimal[1];
            decimal[] vat = new decimal[1];
            decimal[] brutto = new decimal[1];

            int zmienna = 0;
            bool czyJest;
            if (rs.czyKoniec() == false)
            {
                nazwa[0] = rs.wartoscTekstowa("nazwa");
                indeks[0] = rs.wartoscTekstowa("indeks");
                jm[0] = rs.wartoscTekstowa("jm");
                // Each value is the group's total reduced by its correction column: quantity by
                // ilosc_oldk, net by netto2k, VAT by vatk, gross by brutto2k. VAT and gross are
                // first rounded to two places through ToString("0.00"), so 12.345 becomes 12.35.
                ilosc[0] = rs.wartoscDziesietna("ilosc2")-(string.IsNullOrEmpty(rs.wartoscDziesietna("ilosc2k").ToString())? 0: rs.wartoscDziesietna("ilosc_oldk"));
                netto[0] = rs.wartoscDziesietna("netto2") - (string.IsNullOrEmpty(rs.wartoscDziesietna("netto22").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("netto2k").ToString()));
                vat[0] = Convert.ToDecimal(rs.wartoscDziesietna("vat").ToString("0.00")) - (string.IsNullOrEmpty(rs.wartoscDziesietna("vatk").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("vatk").ToString()));
                brutto[0] = Convert.ToDecimal(rs.wartoscDziesietna("brutto2").ToString("0.00")) - (string.IsNullOrEmpty(rs.wartoscDziesietna("brutto2k").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("brutto2k").ToString()));
                rs.nastepnyRekord();

                // Because the SQL also groups by nazwa and jm, one indeks can come back in several
                // rows. This loop folds them into the first slot with the same indeks and keeps
                // that slot's nazwa and jm.
                while (rs.czyKoniec() == false)
                {
                    czyJest = false;
                    // A linear search. When nothing matches, the loop ends with zmienna one past
                    // the last slot, for example 3 with two slots. The resize below then grows
                    // each array to 3, and the new values go into index 2.
                    for (zmienna = 1; zmienna <= indeks.Length; zmienna++)
                    {
                        if (rs.wartoscTekstowa("Indeks") == indeks[zmienna - 1])
                        {

                            ilosc[zmienna - 1] += rs.wartoscDziesietna("ilosc2") - (string.IsNullOrEmpty(rs.wartoscDziesietna("ilosc2k").ToString()) ? 0 : rs.wartoscDziesietna("ilosc_oldk"));
                            netto[zmienna - 1] += rs.wartoscDziesietna("netto2") - (string.IsNullOrEmpty(rs.wartoscDziesietna("netto22").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("netto2k").ToString()));
                             vat[zmienna - 1] += Convert.ToDecimal(rs.wartoscDziesietna("vat").ToString("0.00")) - (string.IsNullOrEmpty(rs.wartoscDziesietna("vatk").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("vatk").ToString()));
                            brutto[zmienna - 1] += Convert.ToDecimal(rs.wartoscDziesietna("brutto2").ToString("0.00")) - (string.IsNullOrEmpty(rs.wartoscDziesietna("brutto2k").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("brutto2k").ToString()));
                            czyJest = true;
                            break;
                        }
                    }
                    if (czyJest == false)
                    {
                        
                        Array. Resize(ref nazwa, zmienna);
                        Array. Resize(ref indeks, zmienna);
                        Array. Resize(ref jm, zmienna);
                        Array. Resize(ref ilosc, zmienna);
                        Array. Resize(ref netto, zmienna);
                        Array. Resize(ref vat, zmienna);
                        Array. Resize(ref brutto, zmienna);

                        nazwa[zmienna - 1] = rs.wartoscTekstowa("nazwa");
                        indeks[zmienna - 1] = rs.wartoscTekstowa("indeks");
                        jm[zmienna - 1] = rs.wartoscTekstowa("jm");
                        ilosc[zmienna - 1] = rs.wartoscDziesietna("ilosc2") - (string.IsNullOrEmpty(rs.wartoscDziesietna("ilosc2k").ToString()) ? 0 : rs.wartoscDziesietna("ilosc_oldk"));
                        netto[zmienna - 1] = rs.wartoscDziesietna("netto2") - (string.IsNullOrEmpty(rs.wartoscDziesietna("netto22").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("netto2k").ToString()));
                        vat[zmienna - 1] = Convert.ToDecimal(rs.wartoscDziesietna("vat").ToString("0.00")) - (string.IsNullOrEmpty(rs.wartoscDziesietna("vatk").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("vatk").ToString()));
                        brutto[zmienna - 1] = Convert.ToDecimal(rs.wartoscDziesietna("brutto2").ToString("0.00"))- (string.IsNullOrEmpty(rs.wartoscDziesietna("brutto2k").ToString()) ? 0 : Convert.ToDecimal(rs.wartoscDziesietna("brutto2k").ToString()));
                    }
                    rs.nastepnyRekord();
                }
                // Only slots with a non-empty indeks become report rows, in the order they were
                // first met. When the query returns nothing, this block is skipped and the empty
                // table is still registered.
                for (zmienna = 1; zmienna <= indeks.Length; zmienna++)
                {
                    if(string.IsNullOrEmpty(indeks[zmienna - 1])==false)
                    { 
                        DataRow dr = dt.NewRow();
                        dr["nazwa"] = nazwa[zmienna - 1];
                        dr["ilosc"] = ilosc[zmienna - 1];
                        dr["jm"] = jm[zmienna - 1];
                        dr["indeks"] = indeks[zmienna - 1];

                        dr["netto"] = netto[zmienna - 1];
                        dr["vat"] = vat[zmienna - 1];
                        dr["brutto"] = brutto[zmienna - 1];

                        dt.Rows.Add(dr);
                    }
                }
            }
        }
    }
}
