/*
 * Builds a per-product turnover report with sales and purchase totals over an optional date range
 * and an optional name filter. Drukuj creates a fresh DataSet, and Naglowek sets the company,
 * title and range parameters. oblicz runs two grouped queries, one over sales document types and
 * one over purchase types. It merges their rows by product index into parallel arrays and writes
 * one "wyniki" row per index with quantities, net values and their difference. The date strings
 * and search text from the constructor drive both the header and the query filters.
 */
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System;
using System.Data;

namespace ZaldeVel.Towary
{
    internal class wObrotyTowarowWPF : wPodgladWPF
    {
        /// <summary>
        /// Date bounds as text; empty means no bound, and oblicz parses each non-empty one with
        /// Convert.ToDateTime.
        /// </summary>
        internal string od_dnia;

        internal string do_dnia;

        internal System.Data.DataSet ds_dane;

        /// <summary>
        /// Search text; when it is non-empty, oblicz keeps only lines whose product name contains
        /// it.
        /// </summary>
        private string mSzukana = "";

        internal wObrotyTowarowWPF(string DataOd, string DataDo, string Szukana, string nazwa_Formy): base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();
            mSzukana = Szukana;
            do_dnia = DataDo;
            od_dnia = DataOd;
            Firma = new cFirma();

            string str = "wydrukWObrotyTowarow";
            Report1.LoadFromString(Zasoby.Szablon(str));

            // Dividing by ZPX multiplies by 3.78, so a width of 10 reaches the template as 37.8.
            // This report also sends a quantity width.
            double ZPX = (1 / 3.78);

            Report1.SetParameterValue("sWartosc", (mDanePodstawowe.szWartosc / ZPX));
            Report1.SetParameterValue("sIlosc", (mDanePodstawowe.szIlosc / ZPX));
            Report1.SetParameterValue("sJm", (mDanePodstawowe.szJm / ZPX));
            Report1.SetParameterValue("sLp", (mDanePodstawowe.szLp / ZPX));
        }

        private void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            string str = null;
            str = Firma.nazwa + "\n";
            str = str + Firma.ulicaPelna + "\n";
            str = str + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string text = "";
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                text = Firma.nipPrefixUE + " ";
            }

            str = str + "NIP: " + text + Firma.nip + "\n";
            Report1.SetParameterValue("firma", str);
            str = "Obroty towarów";
            NazwaPliku(str);
            Report1.SetParameterValue("zestawienie", str);
            Report1.SetParameterValue("zwolnienievat", mDanePodstawowe.ZwolnienieZVAT);
            // With no dates at all, przedzial is not set. One date gives "Od dnia ..." or "Do dnia
            // ...". Two dates give "Od dnia X do Y", even when X equals Y.
            if (!string.IsNullOrEmpty(od_dnia) || !string.IsNullOrEmpty(do_dnia))
            {
                if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
                {
                    str = "Od dnia " + od_dnia;
                }
                else
                {
                    if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                    {
                        str = "Do dnia " + do_dnia;
                    }
                    else
                    {
                        str = "Od dnia " + od_dnia + " do " + do_dnia;
                    }
                }

                Report1.SetParameterValue("przedzial", str);
            }
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            UstawieniaWygladu();
            ds_dane = new System.Data.DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            // Prepared once before either branch, so printing and preview both use prepared pages.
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
            IZestawRekordowService zestawRekordowService;
            string odDniaSql = null;
            string doDniaSql = null;
            string[] nazwy = new string[1];
            string[] indeksy = new string[1];
            string[] jednostki = new string[1];
            decimal[] iloscSprzedaz = new decimal[1];
            decimal[] nettoSprzedaz = new decimal[1];
            decimal[] iloscZakup = new decimal[1];
            decimal[] nettoZakup = new decimal[1];
            string warunekSzukania = null;
            string warunekDat = "";
            warunekSzukania = "";
            if (!string.IsNullOrEmpty(mSzukana))
            {
                // Case-insensitive substring match on the product name, applied through the towar
                // ids. Single quotes are doubled, so a search for ab'c becomes like
                // lcase('%ab''c%').
                warunekSzukania = $" and dane.idtow in( select id from towar where lcase(nazwa)  like lcase( '%{mSzukana.Replace("'", "''")}%'))";
            }

            if (!string.IsNullOrEmpty(od_dnia))
            {
                odDniaSql = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (!string.IsNullOrEmpty(do_dnia))
            {
                doDniaSql = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            // Equal bounds compare dok.wyst for equality, and different bounds give an inclusive
            // range. A single bound gives a one-sided test, and no bounds leave warunekDat empty.
            // The same condition goes into both queries.
            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                if (od_dnia == do_dnia)
                {
                    warunekDat = " and (dok.wyst=" + odDniaSql + ") ";
                }
                else
                {
                    warunekDat = $" and ((dok.wyst>={odDniaSql}) and (dok.wyst<={doDniaSql})) ";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
                {
                    warunekDat = " and ((dok.wyst>=" + odDniaSql + ") ) ";
                }
                else
                {
                    if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                    {
                        warunekDat = " and ((dok.wyst<=" + doDniaSql + ")) ";
                    }
                }
            }

            // The sales query reads lines of sales document types with fz 0. Each line is joined
            // to the line its korekta points at (dane2) and to its document, and results are
            // grouped by indeks, nazwa and jm. The same indeks can therefore come back in several
            // rows when name or unit differ, which is why the loops below merge by indeks.
            zestawRekordowService = new ZestawRekordowService(string.Concat($"SELECT dane.indeks, dane.nazwa, dane.jm,  SUM(dane.ilosc)  AS ilosc2 ," +
                $"SUM(dane2.ilosc) as ilosc2k,sum(dane.ilosc_old) as ilosc_oldk, " +
                $"SUM(dane.netto) AS netto2," +
                $"SUM(dane2.netto) AS netto2k, " +
                $" SUM(dane.vatw * dane.netto) AS vat , " +
                $"SUM(dane2.vatw * dane2.netto) AS vatk, " +
                $"SUM(dane.brutto) AS brutto2 ,SUM(dane2.brutto)  AS brutto2k " +
                $" FROM " + " ((dane left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN " +
                $" dok ON dane.nrdok = dok.id )  WHERE 1=1   {warunekDat} {warunekSzukania}  and dok.typ in ({cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseStanyIlosciowe}) and dane.fz=0  " +
                $"GROUP BY dane.indeks, dane.nazwa, dane.jm", " order by dane.nazwa"));
            // The purchase query has the same shape with purchase document types, so its column
            // names match and the same reading code applies.
            IZestawRekordowService zestawRekordowService2 = new ZestawRekordowService(string.Concat($"SELECT dane.indeks, dane.nazwa, dane.jm,  SUM(dane.ilosc)  AS ilosc2 ,SUM(dane2.ilosc) as ilosc2k,sum(dane.ilosc_old) as ilosc_oldk," +
                $" SUM(dane.netto) AS netto2,SUM(dane2.netto) AS netto2k, " +
                $" SUM(dane.vatw * dane.netto) AS vat , SUM(dane2.vatw * dane2.netto) AS vatk, SUM(dane.brutto) AS brutto2 ,SUM(dane2.brutto)  AS brutto2k " +
                $" FROM " + " ((dane left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN " +
                $" dok ON dane.nrdok = dok.id )  " +
                $"WHERE 1=1 {warunekDat} {warunekSzukania}  and dok.typ in ({cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse}) and dane.fz=0  GROUP BY dane.indeks,   dane.nazwa, dane.jm", " order by dane.nazwa"));
            // The parallel arrays start with one slot. The first sales row is written straight
            // into slot 0, and each later index not yet seen grows all seven arrays by one.
            int num = 0;
            bool znaleziono = false;
            if (!zestawRekordowService.czyKoniec())
            {
                nazwy[0] = zestawRekordowService.wartoscTekstowa("nazwa");
                indeksy[0] = zestawRekordowService.wartoscTekstowa("indeks");
                jednostki[0] = zestawRekordowService.wartoscTekstowa("jm");
                // Quantity adds ilosc2 minus ilosc_oldk, and net value adds netto2 minus netto2k.
                // For example, ilosc2 10 with ilosc_oldk 4 adds 6, and netto2 500 with netto2k 120
                // adds 380. The empty-text test picks zero in place of the subtracted value when
                // that text is empty.
                iloscSprzedaz[0] += zestawRekordowService.wartoscDziesietna("ilosc2") - ((string.IsNullOrEmpty(zestawRekordowService.wartoscDziesietna("ilosc2k").ToString())) ? decimal.Zero :
                        zestawRekordowService.wartoscDziesietna("ilosc_oldk"));
                nettoSprzedaz[0] += zestawRekordowService.wartoscDziesietna("netto2") - ((string.IsNullOrEmpty(zestawRekordowService.wartoscDziesietna("netto2k").ToString())) ? decimal.Zero :
                        Convert.ToDecimal(zestawRekordowService.wartoscDziesietna("netto2k").ToString()));
                zestawRekordowService.nastepnyRekord();
            }

            while (!zestawRekordowService.czyKoniec())
            {
                znaleziono = false;
                // Linear search over indeksy by the row's index; a match adds to that slot and
                // leaves the loop.
                for (num = 1; num <= indeksy.Length; num++)
                {
                    if (zestawRekordowService.wartoscTekstowa("Indeks") == indeksy[num - 1])
                    {
                        iloscSprzedaz[num - 1] += zestawRekordowService.wartoscDziesietna("ilosc2") - ((string.IsNullOrEmpty(zestawRekordowService.wartoscDziesietna("ilosc2k").ToString())) ? decimal.Zero : zestawRekordowService.wartoscDziesietna("ilosc_oldk"));
                        nettoSprzedaz[num - 1] += zestawRekordowService.wartoscDziesietna("netto2") - ((string.IsNullOrEmpty(zestawRekordowService.wartoscDziesietna("netto2k").ToString())) ? decimal.Zero :
                            Convert.ToDecimal(zestawRekordowService.wartoscDziesietna("netto2k").ToString()));
                        znaleziono = true;
                        break;
                    }
                }

                if (!znaleziono)
                {
                    // When no slot matched, the loop has left num at Length + 1, so resizing to
                    // num adds exactly one slot, written at num - 1. With 3 known indexes, num is
                    // 4 and the new product lands in slot 3. New slots start at zero, so the
                    // purchase arrays hold 0 for it until a purchase row matches.
                    Array.Resize(ref nazwy, num);
                    Array.Resize(ref indeksy, num);
                    Array.Resize(ref jednostki, num);
                    Array.Resize(ref iloscSprzedaz, num);
                    Array.Resize(ref nettoSprzedaz, num);
                    Array.Resize(ref iloscZakup, num);
                    Array.Resize(ref nettoZakup, num);
                    nazwy[num - 1] = zestawRekordowService.wartoscTekstowa("nazwa");
                    indeksy[num - 1] = zestawRekordowService.wartoscTekstowa("indeks");
                    jednostki[num - 1] = zestawRekordowService.wartoscTekstowa("jm");
                    iloscSprzedaz[num - 1] += zestawRekordowService.wartoscDziesietna("ilosc2") - ((string.IsNullOrEmpty(zestawRekordowService.wartoscDziesietna("ilosc2k").ToString())) ? decimal.Zero :
                            zestawRekordowService.wartoscDziesietna("ilosc_oldk"));
                    nettoSprzedaz[num - 1] += zestawRekordowService.wartoscDziesietna("netto2") - ((string.IsNullOrEmpty(zestawRekordowService.wartoscDziesietna("netto2k").ToString())) ? decimal.Zero :
                            Convert.ToDecimal(zestawRekordowService.wartoscDziesietna("netto2k").ToString()));
                }

                zestawRekordowService.nastepnyRekord();
            }

            while (!zestawRekordowService2.czyKoniec())
            {
                znaleziono = false;
                // Purchases are matched against every index gathered so far, including those from
                // sales, so a product that was both sold and bought shares one slot.
                for (num = 1; num <= indeksy.Length; num++)
                {
                    if (zestawRekordowService2.wartoscTekstowa("Indeks") == indeksy[num - 1])
                    {
                        iloscZakup[num - 1] += zestawRekordowService2.wartoscDziesietna("ilosc2") - ((string.IsNullOrEmpty(zestawRekordowService2.wartoscDziesietna(
                            "ilosc2k").ToString())) ? decimal.Zero :
                        zestawRekordowService2.wartoscDziesietna("ilosc_oldk"));
                        nettoZakup[num - 1] += zestawRekordowService2.wartoscDziesietna("netto2") - ((string.IsNullOrEmpty(zestawRekordowService2.wartoscDziesietna("netto2k").ToString())) ? decimal.Zero :
                        Convert.ToDecimal(zestawRekordowService2.wartoscDziesietna("netto2k").ToString()));
                        znaleziono = true;
                        break;
                    }
                }

                if (!znaleziono)
                {
                    // A product that was only bought gets a new slot whose sales quantity and
                    // value stay 0.
                    Array.Resize(ref nazwy, num);
                    Array.Resize(ref indeksy, num);
                    Array.Resize(ref jednostki, num);
                    Array.Resize(ref iloscSprzedaz, num);
                    Array.Resize(ref nettoSprzedaz, num);
                    Array.Resize(ref iloscZakup, num);
                    Array.Resize(ref nettoZakup, num);
                    nazwy[num - 1] = zestawRekordowService2.wartoscTekstowa("nazwa");
                    indeksy[num - 1] = zestawRekordowService2.wartoscTekstowa("indeks");
                    jednostki[num - 1] = zestawRekordowService2.wartoscTekstowa("jm");
                    iloscZakup[num - 1] += zestawRekordowService2.wartoscDziesietna("ilosc2") - ((string.IsNullOrEmpty(zestawRekordowService2.wartoscDziesietna(
                        "ilosc2k").ToString())) ? decimal.Zero :
                        zestawRekordowService2.wartoscDziesietna("ilosc_oldk"));
                    nettoZakup[num - 1] += zestawRekordowService2.wartoscDziesietna("netto2") - ((string.IsNullOrEmpty(zestawRekordowService2.wartoscDziesietna("netto2k").ToString())) ? decimal.Zero :
                        Convert.ToDecimal(zestawRekordowService2.wartoscDziesietna("netto2k").ToString()));
                }

                zestawRekordowService2.nastepnyRekord();
            }

            // ilosc is the sales quantity and ilosc2 the purchase quantity; netto and nettoz are
            // the sales and purchase net values.
            DataTable dataTable = new DataTable("wyniki");
            ds_dane.Tables.Add(dataTable);
            dataTable.Columns.Add("indeks");
            dataTable.Columns.Add("nazwa");
            dataTable.Columns.Add("jm");
            dataTable.Columns.Add("ilosc", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("ilosc2", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("netto", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("nettoz", System.Type.GetType("System.Decimal"));
            dataTable.Columns.Add("zysk", System.Type.GetType("System.Decimal"));
            for (num = 1; num <= indeksy.Length; num++)
            {
                // Slots with an empty index are skipped. This covers slot 0 when there were no
                // sales rows: it keeps its null index, and the first purchase row is appended
                // after it in slot 1.
                if (!string.IsNullOrEmpty(indeksy[num - 1]))
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["nazwa"] = nazwy[num - 1];
                    dataRow["ilosc"] = iloscSprzedaz[num - 1];
                    dataRow["ilosc2"] = iloscZakup[num - 1];
                    dataRow["jm"] = jednostki[num - 1];
                    dataRow["indeks"] = indeksy[num - 1];
                    dataRow["netto"] = nettoSprzedaz[num - 1];
                    dataRow["nettoz"] = nettoZakup[num - 1];
                    // zysk is sales net minus purchase net, so 380 and 250 give 130. Rows keep the
                    // order in which indexes were first met: sales in name order, then
                    // purchase-only products in name order.
                    dataRow["zysk"] = nettoSprzedaz[num - 1] - nettoZakup[num - 1];
                    dataTable.Rows.Add(dataRow);
                }
            }
        }
    }
}
