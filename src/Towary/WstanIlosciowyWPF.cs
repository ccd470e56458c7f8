/*
 * Produces a FastReport listing of stock quantities for goods, optionally with purchase price and
 * stock value. The constructor stores three flags, loads the template, and passes scaled column
 * widths and the price and value flags as report parameters. Drukuj builds the header, lets oblicz
 * fill table wyniki in a new DataSet, registers it, and prints or previews. oblicz needs ds_dane,
 * which Drukuj creates first.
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
    internal class wStanIlosciowyWPF : wPodgladWPF
    {
        /// <summary>
        /// ceny and wartosci decide whether price and value are filled. zero set to true drops
        /// goods whose stock is 0.
        /// </summary>
        bool ceny;
        bool wartosci;
        bool zero;

        internal DataSet ds_dane;

        internal wStanIlosciowyWPF(bool Zero,bool Ceny, bool Wartosci, string nazwa_Formy) : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();

            ceny = Ceny;
            zero = Zero;
            wartosci = Wartosci;

            Firma = new cFirma();

            string nazwaRaportu = "wydrukWStanIlosciowy";

            Report1.LoadFromString(Zasoby.Szablon(nazwaRaportu));

            // Widths from mDanePodstawowe are divided by this factor before being passed to the
            // template as sWartosc, sIlosc, sLp and sJm.
            double cm = 0.2645502645502646;
            Report1.SetParameterValue("sWartosc", (mDanePodstawowe.szWartosc / cm));
            Report1.SetParameterValue("sIlosc", mDanePodstawowe.szIlosc / cm);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / cm);
            Report1.SetParameterValue("sJm", mDanePodstawowe.szJm / cm);
            Report1.SetParameterValue("czyCena", ceny);
            Report1.SetParameterValue("czyWartosc", wartosci);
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

            firma += "NIP: " + prefix + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firma);

            firma = "Stan ilościowy towarów"; 
             
            // The fixed title goes both to base.NazwaPliku and to the zestawienie parameter.
            base.NazwaPliku(firma);
            Report1.SetParameterValue("zestawienie", firma);

            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);
        }
        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            base.UstawieniaWygladu();

            // A new DataSet for each call, because oblicz adds a table named wyniki and a second
            // add of that name to one DataSet would throw.
            ds_dane = new DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            if (typ == cWydrukTyp.TYP_DRUKUJ) { Report1.Print(); }
            else { Report1.Prepare();Report1.ShowPrepared(); }
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
        }
        public void oblicz()
        {
            IZestawRekordowService rs;
            DataRow dr;
            // Columns added without a type hold strings. stan, cena and wartosc are decimal. cena
            // and wartosc stay DBNull when neither ceny nor wartosci is set.
            DataTable dt = new DataTable("wyniki");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("indeks");
            dt.Columns.Add("nazwa");
            dt.Columns.Add("jm");
            dt.Columns.Add("stan", Type.GetType("System.Decimal"));
            dt.Columns.Add("cena", Type.GetType("System.Decimal"));
            dt.Columns.Add("wartosc", Type.GetType("System.Decimal"));
            // Takes goods with status 0 and rodzaj 0, joins the VAT code from slownik, and sorts
            // by name. With zero true it also requires stan<>0.
            string Query = " Select towar.id, towar.indeks as kod, towar.nazwa, towar.jm,  towar.cena, towar.cenab,  slownik.kod as vat,   towar.stan,  towar.cenazakupu,  0 as zakup"+
                "   from  towar  LEFT JOIN slownik ON towar.vat = slownik.id   where towar.status=0  and towar.rodzaj= 0  " + (zero == true ? " and towar.stan<>0 " : " ") + 
                "  order by towar.nazwa ";
            decimal cena;
            cena = 0;

            rs = new ZestawRekordowService(Query);

            rs.pierwszyRekord();
            if (rs.czyKoniec() == false)
            {
                dr = dt.NewRow();
                dr["nazwa"] = rs.wartoscTekstowa("nazwa");
                dr["indeks"] = rs.wartoscTekstowa("kod");
                dr["jm"] = rs.wartoscTekstowa("jm");
                dr["stan"] = rs.wartoscDziesietna("stan");
                // Price comes from cenazakupu. Value is stock times price only for a positive
                // price and 0 otherwise: stan 4 with cena 2.50 gives 10.00, while a zero or
                // negative price gives 0.
                if (ceny == true || wartosci == true)
                {
                    cena = rs.wartoscDziesietna("cenazakupu");

                    dr["cena"] = cena;
                    if (cena > 0) dr["wartosc"] = rs.wartoscDziesietna("stan") * cena;
                    else dr["wartosc"] = 0;
                }

                dt.Rows.Add(dr);
                rs.nastepnyRekord();
            }
            // The first record is mapped before this loop with the same code, so every returned
            // record becomes one row. With no records the table stays empty but is still
            // registered.
            while (rs.czyKoniec() == false)
            {
                dr = dt.NewRow();
                dr["nazwa"] = rs.wartoscTekstowa("nazwa");
                dr["indeks"] = rs.wartoscTekstowa("kod");
                dr["jm"] = rs.wartoscTekstowa("jm");
                dr["stan"] = rs.wartoscDziesietna("stan");
                if (ceny == true || wartosci == true)
                {
                    cena = rs.wartoscDziesietna("cenazakupu");

                    dr["cena"] = cena;
                    if (cena > 0) dr["wartosc"] = rs.wartoscDziesietna("stan") * cena;
                    else dr["wartosc"] = 0;
                }

                dt.Rows.Add(dr);
                rs.nastepnyRekord();
            }
        }
    }
}
