/*
 * Prepares a pie chart of one contractor's net sales per product over a date range. Drukuj creates
 * ds_dane, then calls Naglowek to set the footer, the company block, the contractor name and the
 * period. It then calls oblicz, which sums net line values per product into the table "wyniki",
 * and prints or previews the prepared report. Unlike the list reports, oblicz always filters on
 * both dates, so both bounds must parse as dates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Kontrahenci
{
    internal class wWykresObrotyKlientaKolowyWPF : wPodgladWPF
    {
        /// <summary>
        /// Both bounds are used in oblicz; an empty string makes Convert.ToDateTime throw a
        /// FormatException.
        /// </summary>
        internal string od_dnia = "";
        internal string do_dnia = "";

        /// <summary>
        /// Replaced by Drukuj before oblicz adds its table, which oblicz accesses through the
        /// null-forgiving operator.
        /// </summary>
        internal DataSet? ds_dane = null!;

        private int m_Id;

        internal wWykresObrotyKlientaKolowyWPF(int id, string? DataOd, string? DataDo, string nazwaFormy) : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            do_dnia = DataDo!;
            od_dnia = DataOd!;
            m_Id = id;
            Firma = new cFirma();
            string nazwarap = "wydrukWykresObrotyKlientowKolowy";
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
            // The contractor is loaded by id, and its name alone becomes the report title.
            var z = new cKontrahent();
            z.id = m_Id;
            z.CzyJest();
            z.pierwszyRekord();

            string nazY = z.nazwa;
            Report1.SetParameterValue("zestawienie", nazY);


            // Uses one fixed wording whenever either bound is set, so a missing bound shows as
            // empty text after "Od dnia" or "do dnia".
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

            ZestawRekordowService zestaw_rokup;

            // Both bounds are converted without an emptiness check, so the period is always a
            // closed, inclusive range.
            string Message = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            string Message2 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));

            // Sale lines are grouped per product id and name. The left join keeps lines whose
            // product row is absent, with an empty name. Results are ordered by net sum, largest
            // first, so the biggest slices come first.
            zestaw_rokup = new ZestawRekordowService("SELECT  sum(dane.netto) as netto2, towar.nazwa FROM  (dok inner join dane on dane.nrdok=dok.id) left join towar on towar.id=dane.idtow  where ((dok.wyst>=" + Message + ") and (dok.wyst<=" + Message2 + "))  and dok.typ in (" +
                                                     cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe + ") and dok.idkontr= " + m_Id + " group by dane.idtow,towar.nazwa order by sum(dane.netto) desc ");

            var dt2 = new DataTable("wyniki");
            ds_dane!.Tables.Add(dt2);
            // Net sum as decimal and product name as string, one row per product.
            dt2.Columns.Add("netto", Type.GetType("System.Decimal"));
            dt2.Columns.Add("nazwa", Type.GetType("System.String"));
            while (zestaw_rokup.czyKoniec() == false)
            {
                var wiersz = dt2.NewRow();
                wiersz["nazwa"] = zestaw_rokup.wartoscTekstowa("nazwa");
                wiersz["netto"] = zestaw_rokup.wartoscDziesietna("netto2");
                dt2.Rows.Add(wiersz);
                zestaw_rokup.nastepnyRekord();
            }

        }
    }
}
