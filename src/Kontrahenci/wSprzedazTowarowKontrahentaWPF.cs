/*
 * Prints a line-by-line list of goods sold to, or bought from, one contractor, optionally limited
 * by a date range. Rodz selects the direction: 0 means sales, and any other value means purchases,
 * for both the title and the document-type list. Drukuj creates ds_dane, calls Naglowek to look up
 * the contractor and fill the header parameters, then oblicz. oblicz queries the document lines,
 * reduces each line by its linked row, and fills the table "wyniki". The report is then prepared
 * and printed or previewed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Kontrahenci
{
    internal class wSprzedazTowarowKontrahentaWPF : wPodgladWPF
    {
        /// <summary>
        /// Date bounds as text, where an empty or null value means that side of the range is open;
        /// a non-empty value must parse with Convert.ToDateTime.
        /// </summary>
        internal string od_dnia = "";
        internal string do_dnia = "";

        /// <summary>
        /// Assigned a new DataSet in Drukuj before oblicz adds its table, so oblicz relies on
        /// Drukuj having run first.
        /// </summary>
        internal DataSet? ds_dane = null!;


        /// <summary>
        /// Direction switch: 0 selects sales, and any other value selects purchases in Naglowek and
        /// oblicz; only the value 1 also changes the document column to nrdokdos.
        /// </summary>
        private int Rodz;

        /// <summary>
        /// Contractor id, used both for the header lookup and as the idkontr filter in the query.
        /// </summary>
        private int m_Id;

        internal wSprzedazTowarowKontrahentaWPF(int ID, int rodzaj, string? DataOd, string? DataDo, string nazwa_Formy) : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();
            Rodz = rodzaj;
            do_dnia = DataDo!;
            od_dnia = DataOd!;
            m_Id = ID;
            Firma = new cFirma();
            string nazwarap = "wydrukWSprzedazTowarowKontrahenta";
            string strSzablon = Zasoby.Szablon(nazwarap);
            Report1.LoadFromString(strSzablon);
            var pixel = 0.2645502645502646; // modyfikator rozmiaru uzaleznony od rozdzielczości piksela 
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / pixel);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / pixel);
        }

        void Naglowek()
        {

            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);

            // The contractor record is loaded by id through CzyJest before its name, NIP and REGON
            // are read below.
            var f = new cKontrahent();
            f.id = m_Id;
            f.CzyJest();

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

            string nazY = "";
            Report1.SetParameterValue("firma", Message);

            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);

            if ((Rodz == 0))
            {
                // The contractor identifier falls back in order: the NIP if it is not empty, else
                // the REGON, else nothing. For example, an empty NIP with REGON "123" gives ",
                // REGON :123".
                Message = "Zestawienie sprzedaży towarów dla \n" + f.nazwa +
                          ((f.nip != "")
                              ? ", NIP: " + f.nip
                              : ((f.regon != "") ? ", REGON :" + f.regon : ""));
                // A single-line variant of the title without any identifier, passed to NazwaPliku
                // below.
                nazY = "Zestawienie sprzedaży towarów dla " + f.nazwa;
            }
            else
            {
                Message = "Zestawienie zakupów towarów od \n" + f.nazwa +
                          ((f.nip != "")
                              ? ", NIP: " + f.nip
                              : ((f.regon != "") ? ", REGON: " + f.regon : ""));
                nazY = "Zestawienie zakupów towarów od " + f.nazwa;
            }

            NazwaPliku(nazY);

            Report1.SetParameterValue("zestawienie", Message);


            // The period wording is chosen the same way as the title: a start only, an end only,
            // or both; with no bounds, "przedzial" is left unset here.
            if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
            {
                if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
                {
                    Message = "Od dnia " + od_dnia;
                }
                else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                {
                    Message = "Do dnia " + do_dnia;
                }
                else
                {
                    Message = "Od dnia " + od_dnia + " do " + do_dnia;
                }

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
            string? Message3 = null;
            string? Message = null;
            string? Message2 = null;

            if (!string.IsNullOrEmpty(od_dnia))
            {
                // Each non-empty bound is converted to the SQL date form; an empty bound leaves
                // its variable null, and the branches below never use that variable.
                Message = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (!string.IsNullOrEmpty(do_dnia))
            {
                Message3 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            if ((Rodz == 0))
            {
                // Sales use the stock-quantity variant of the sales type list; purchases use the
                // purchase type list.
                Message2 = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe;
            }
            else
            {
                Message2 = cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse;
            }


            string w1;
            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // Equal bounds collapse into one equality test on wyst; different bounds give an
                // inclusive range.
                if (od_dnia == do_dnia)
                {

                    w1 = " and (wyst =" + Message + ")";
                }
                else
                {

                    w1 = " and ((wyst>=" + Message + ") and (wyst<=" + Message3 + "))";
                }
            }
            else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {

                w1 = " and ((wyst>=" + Message + ") )";
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {

                w1 = " and ((wyst<=" + Message3 + "))";
            }
            else
            {

                w1 = "";
            }

            // Each line in dane is joined to its document and left-joined to the dane row its
            // korekta field points to, so that row's netto, quantity and brutto arrive as nettok,
            // ilosck and bruttok. Lines are limited to this contractor and listed newest first by
            // line id.
            zestaw_rokup = new ZestawRekordowService("SELECT dane.nazwa, dane.netto,dane.brutto,dane.jm, dok.wyst, dok.nazwa AS nazwad,dok.nrdokdos, dane.ilosc,  dane.cena ,dane2.netto as nettok,dane2.ilosc as ilosck,dane2.brutto as bruttok  FROM (dane left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN dok ON dane.nrdok = dok.id  where 1=1 " + w1 + "  and dok.typ in (" + Message2 + ") and dok.idkontr= " + m_Id + "  order by dane.id desc");
            zestaw_rokup.pierwszyRekord();

            var dt2 = new DataTable("wyniki");
            ds_dane!.Tables.Add(dt2);
            // The caption is set on the name column only; the other columns keep their names as
            // captions.
            dt2.Columns.Add("nazwa").Caption = "Zestawienie";
            dt2.Columns.Add("wyst");
            dt2.Columns.Add("nazwad");
            dt2.Columns.Add("jm");
            dt2.Columns.Add("cena", Type.GetType("System.Decimal"));
            dt2.Columns.Add("ilosc", Type.GetType("System.Decimal"));
            dt2.Columns.Add("netto", Type.GetType("System.Decimal"));
            dt2.Columns.Add("brutto", Type.GetType("System.Decimal"));
            while (!zestaw_rokup.czyKoniec())
            {
                var wiersz = dt2.NewRow();
                // The issue date is stored as text in the current culture's short date form, not
                // as a DateTime.
                wiersz["wyst"] = zestaw_rokup.wartoscData("wyst").ToShortDateString();
                // Purchases with Rodz 1 show the document number nrdokdos; every other value shows
                // the document name.
                if ((Rodz == 1))
                    wiersz["nazwad"] = zestaw_rokup.wartoscTekstowa("nrdokdos");
                else
                    wiersz["nazwad"] = zestaw_rokup.wartoscTekstowa("nazwad");
                wiersz["nazwa"] = zestaw_rokup.wartoscTekstowa("nazwa");
                wiersz["jm"] = zestaw_rokup.wartoscTekstowa("jm");
                wiersz["cena"] = zestaw_rokup.wartoscDziesietna("cena");
                // Each amount is reduced by the matching value from the linked row. An empty text
                // for that value counts as zero, so a line with quantity 10 whose linked row has
                // quantity 4 shows 6, and a line with no linked row keeps 10.
                wiersz["ilosc"] = zestaw_rokup.wartoscDziesietna("ilosc") - (string.IsNullOrEmpty(zestaw_rokup.wartoscTekstowa("ilosck")) ? 0.0m : zestaw_rokup.wartoscDziesietna("ilosck"));
                wiersz["netto"] = zestaw_rokup.wartoscDziesietna("netto") - (string.IsNullOrEmpty(zestaw_rokup.wartoscTekstowa("nettok")) ? 0.0m : zestaw_rokup.wartoscDziesietna("nettok"));
                wiersz["brutto"] = zestaw_rokup.wartoscDziesietna("brutto") - (string.IsNullOrEmpty(zestaw_rokup.wartoscTekstowa("bruttok")) ? 0.0m : zestaw_rokup.wartoscDziesietna("bruttok"));
                dt2.Rows.Add(wiersz);
                zestaw_rokup.nastepnyRekord();
            }
        }
    }
}
