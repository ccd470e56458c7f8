/*
 * Lists payments of one document type over an optional date range, either printing the list
 * directly or showing a preview. The constructor stores the filters and loads the
 * "wydrukWPlatnosci" template with its column widths. Drukuj creates a fresh DataSet, lets
 * Naglowek set the header parameters and oblicz fill the "wyniki" table, then prepares the report.
 * Each record's amount is split into an inflow or outflow column by sign.
 */
namespace ZaldeVel.Finanse
{
    using Class;
    using Zasoby = ZaldeVel.Class.Zasoby;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Data;

    class wPlatnosciWPF : wPodgladWPF
    {
        /// <summary>
        /// Date bounds as text, passed both to the query and to the header. Empty means no bound in
        /// the header.
        /// </summary>
        internal string od_dnia;
        internal string do_dnia;
        internal System.Data.DataSet ds_dane;
        int Typ_dok;
        internal wPlatnosciWPF(int typdok, string DataOd, string DataDo, string nazwa_Formy)
            : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();

            Typ_dok = typdok;
            do_dnia = DataDo;
            od_dnia = DataOd;
            Firma = new cFirma();

            string lls = "wydrukWPlatnosci";
            Report1.LoadFromString(Zasoby.Zasoby.Szablon(lls));
            // Multiplies the widths in millimetres by 3.78 to get pixels.
            const double FIX = 1.0 / 3.78;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / FIX);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / FIX);
        }

        /// <summary>
        /// Sets the seller block, adding the EU prefix before the NIP when present. The title is
        /// "Płatności" for type 0, "Płatności Kasa" for 4 and "Płatności Bank" for any other value.
        /// The range reads "Od dnia X", "Do dnia Y" or "Od dnia X do Y". "przedzial" is left unset
        /// when both bounds are empty.
        /// </summary>
        void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            string adres = null;
            adres = Firma.nazwa + "\n";
            adres = adres + Firma.ulicaPelna + "\n";
            adres = adres + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string NipPrefix = null;
            NipPrefix = "";
            if (string.IsNullOrEmpty(Firma.nipPrefixUE) == false)
            {
                NipPrefix = Firma.nipPrefixUE + " ";
            }
            adres = adres + "NIP: " + NipPrefix + Firma.nip + "\n";
            Report1.SetParameterValue("firma", adres);
            string zest = null;
            if (Typ_dok == 0)
            {
                zest = "Płatności";
            }
            else if (Typ_dok == 4)
            {
                zest = "Płatności Kasa";
            }
            else
            {
                zest = "Płatności Bank";
            }
            NazwaPliku(zest);
            Report1.SetParameterValue("zestawienie", zest);
            if (!(string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia)))
            {
                if ((!string.IsNullOrEmpty(od_dnia)) && (string.IsNullOrEmpty(do_dnia)))
                {
                    zest = "Od dnia " + od_dnia;
                }
                else if ((string.IsNullOrEmpty(od_dnia)) && (!string.IsNullOrEmpty(do_dnia)))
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
        /// TYP_DRUKUJ prints directly; any other type shows the preview. The cursor is reset to the
        /// default afterwards.
        /// </summary>
        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();

            ds_dane = new System.Data.DataSet();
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

        /// <summary>
        /// Fills "wyniki" from cFinanse.ListaWgTypuIZakresuDat. A positive kwota goes to wplata.
        /// Zero or a negative kwota goes to wyplata negated, with the other column set to 0: -150
        /// gives wyplata 150 and wplata 0, and 0 gives 0 in both. An empty result leaves the table
        /// with no rows.
        /// </summary>
        public void oblicz()
        {
            IZestawRekordowService wyn;
            wyn = cFinanse.ListaWgTypuIZakresuDat(Typ_dok, od_dnia, do_dnia);
            wyn.pierwszyRekord();
            System.Data.DataTable dt = new DataTable("wyniki");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwak").Caption = "Kontrahent";
            dt.Columns.Add("nazwa");
            dt.Columns.Add("wyst");
            dt.Columns.Add("opis");
            // Decimal columns keep the amounts numeric for the report rather than text.
            dt.Columns.Add("wplata", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("wyplata", System.Type.GetType("System.Decimal"));
            if (wyn.czyKoniec() == false)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr["wyst"] = wyn.wartoscData("data").ToShortDateString();
                dr["nazwak"] = wyn.wartoscTekstowa("nazwak");
                dr["nazwa"] = wyn.wartoscTekstowa("nazwa");
                dr["opis"] = wyn.wartoscTekstowa("opis");
                if ((wyn.wartoscDziesietna("kwota") > 0))
                {
                    dr["wplata"] = wyn.wartoscDziesietna("kwota");
                    dr["wyplata"] = 0;
                }
                else
                {
                    dr["wplata"] = 0;
                    dr["wyplata"] = -wyn.wartoscDziesietna("kwota");
                }
                dt.Rows.Add(dr);
                wyn.nastepnyRekord();
            }
            while ((wyn.czyKoniec() == false))
            {
                System.Data.DataRow dr = dt.NewRow();
                dr["Nazwak"] = wyn.wartoscTekstowa("nazwak");
                dr["wyst"] = wyn.wartoscData("data").ToShortDateString();
                dr["nazwa"] = wyn.wartoscTekstowa("nazwa");
                dr["opis"] = wyn.wartoscTekstowa("opis");
                if ((wyn.wartoscDziesietna("kwota") > 0))
                {
                    dr["wplata"] = wyn.wartoscDziesietna("kwota");
                    dr["wyplata"] = 0;
                }
                else
                {
                    dr["wplata"] = 0;
                    dr["wyplata"] = -wyn.wartoscDziesietna("kwota");
                }
                dt.Rows.Add(dr);
                wyn.nastepnyRekord();
            }
        }

    }
}
