/*
 * Builds an invoice report in the JPK_FA (2) XML layout from documents in a date range and one
 * currency, and writes it to a file. Generuj builds a SQL filter, loads the company's own data,
 * then walks the selected documents. For each document it adds a Faktura element to one list, and
 * adds that document's line items to a second list. Counters and sums kept during the loop feed
 * the two control sections. The item list is appended only after the invoice control block and the
 * rate table, so every Faktura precedes every FakturaWiersz. Znak escapes and trims free-text
 * values before they enter the XML.
 */
using System;
using System.Windows;
using System.IO;

namespace ZaldeVel.Sprzedaz.JPKFA
{
    /// <summary>
    /// Has no fields: all state lives in locals of Generuj, so each call starts from zero counters
    /// and empty lists.
    /// </summary>
    class cJPKFA_2
    {

        /// <summary>
        /// Escapes the five XML special characters, then cuts the result to 256 characters. '&amp;'
        /// is replaced first so the '&amp;' of entities added by later replacements is not escaped
        /// again; done last, "&lt;" would end up as "&amp;amp;lt;". The limit counts escaped text,
        /// so each '&amp;' uses five of the 256 characters. A null tekst throws
        /// NullReferenceException at the first Replace.
        /// </summary>
        public string Znak(string tekst)
        {
            string s = "";
            s = tekst.Replace("&", "&amp;").Replace("'", "&apos;").Replace(">", "&gt;").Replace("<", "&lt;").Replace("\"", "&quot;");
            // Text of 256 characters or fewer passes through unchanged; longer text keeps its
            // first 256 characters.
            if (s.Length > 256)
            {
                s = s.Substring(0, 256);
            }
            return s;
        }


        /// <summary>
        /// Writes the report to nazwaPliku and reports the outcome only through message boxes.
        /// od_dnia and do_dnia are date strings parsed with Convert.ToDateTime. typdaty "0" filters
        /// and orders by the issue column wyst; any other value uses the sale column sprz. US goes
        /// into KodUrzedu. Zakupowe chooses which document-type list is queried. Waluta "PLN"
        /// selects the base amounts; any other code selects the *_waluta amounts and matching rows.
        /// </summary>
        public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, string typdaty, string US, bool Zakupowe, string Waluta)
        {



            // An empty path returns silently, with no message and no file. A null path gets past
            // this check, and the FileStream constructor later throws; the catch shows that as the
            // error box.
            if (nazwaPliku == "")
            {
                return;
            }

            IZestawRekordowService ZestawRekordow;
            // The company record supplies the Podmiot1 header and the own-party name, address and
            // NIP in each invoice. It is refreshed once, before the query runs.
            cFirma f = new cFirma();
            f.Odswiez();

            // The two lists are kept apart because the layout wants all Faktura elements, then
            // control totals and rates, and only then all FakturaWiersz elements. Both are held in
            // memory until the end.
            System.Collections.Generic.List<string> XML_Faktury = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> XML_Faktury_Wiersz = new System.Collections.Generic.List<string>();

            string Sql = null;
            string from = null;
            string to = null;
            string TypFaktur = null;
            // If both dates are empty, both filters stay empty strings and the query has no date
            // condition at all.
            string datadm1 = "";
            string datadm2 = "";

            cPozycja pOryg;
            cPozycja pKor;

            cDok Dok;
            cDok DokKor;
            cDok DokumentOryginalny = null;

            // The chosen constant is pasted as-is between the IN parentheses of the query.
            if (Zakupowe == false)
            {
                TypFaktur = cTypDokZapytanieSelect.SprzedazoweWRejestrzeBezParagonow;
            }
            else
            {
                TypFaktur = cTypDokZapytanieSelect.SprzedazoweIZakupoweWRejestrzeBezParagonow;
            }

            // Parsing uses the current culture and happens before the try block, so a string that
            // cannot be parsed throws out of Generuj instead of reaching the error message.
            if (!String.IsNullOrEmpty(od_dnia))
            {
                from = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (!String.IsNullOrEmpty(do_dnia))
            {
                to = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            // Four cases: both dates, only a start, only an end, or neither. datadm1 tests the
            // issue column wyst and datadm2 the sale column sprz; typdaty decides which one is
            // used. Equal date strings give a single equality test instead of a range. Strings
            // that differ only in format take the range branch, which selects the same day.
            if (!String.IsNullOrEmpty(od_dnia) && !String.IsNullOrEmpty(do_dnia))
            {
                if (od_dnia == do_dnia)
                {

                    datadm1 = " and  (wyst" + "=" + from + ")  ";
                    datadm2 = " and  (sprz" + "=" + from + ")  ";
                }
                else
                {
                    datadm1 = " and  ((wyst" + ">=" + from + ") and " + "(wyst" + "<=" + to + ")) ";
                    datadm2 = " and  ((sprz" + ">=" + from + ") and " + "(sprz" + "<=" + to + ")) ";
                }
            }
            else if (!String.IsNullOrEmpty(od_dnia) && String.IsNullOrEmpty(do_dnia))
            {
                datadm1 = " and ((wyst" + ">=" + from + ") ) ";
                datadm2 = " and ((sprz" + ">=" + from + ") ) ";
            }
            else if (String.IsNullOrEmpty(od_dnia) && !String.IsNullOrEmpty(do_dnia))
            {
                datadm1 = " and  ((wyst" + "<=" + to + ")) ";
                datadm2 = " and  ((sprz" + "<=" + to + ")) ";
            }



            // In the "0" branch every column is selected. The other branch selects only id. Both
            // are safe for the loop, because it reads nothing but "id" from the record set.
            if (typdaty == "0")
            {
                Sql = "SELECT * FROM  dok  where   dok.typ in (" + TypFaktur + ") " + datadm1 + " ";
                // Base-currency documents are stored with an empty or null waluta, so "PLN"
                // matches those rows and not the literal text.
                if (Waluta == "PLN")
                {
                    Sql += " and (waluta =''  or waluta is null) ";
                }
                else
                {
                    // Backslashes are doubled and single quotes doubled before quoting; for
                    // example Waluta A'B gives waluta ='A''B'. A null Waluta becomes an empty
                    // literal here.
                    Sql = Sql + " and waluta ='" + (Waluta ?? "").Replace("\\", "\\\\").Replace("'", "''") + "' ";
                }
                Sql += "  ORDER BY wyst , nr;";
            }
            else
            {
                Sql = "SELECT id FROM  dok  where   dok.typ in (" + TypFaktur + ")  " + datadm2 + " ";
                if (Waluta == "PLN")
                {
                    Sql += " and  (waluta =''  or waluta is null) ";
                }
                else
                {
                    Sql = Sql + " and waluta ='" + (Waluta ?? "").Replace("\\", "\\\\").Replace("'", "''") + "' ";
                }
                Sql += "  ORDER BY sprz , nr;";
            }

            // These objects are created once and reloaded for each record. DokKor holds the
            // current document. Dok and pKor are reloaded only when that document is a correction.
            pOryg = new cPozycja();
            pKor = new cPozycja();
            Dok = new cDok();
            DokKor = new cDok();



            try
            {
                // FileMode.Create creates or truncates the file before any data is read. Lines are
                // written only at the end, so a failure inside the loop leaves an empty file
                // behind.
                using (FileStream fs = new FileStream(nazwaPliku, System.IO.FileMode.Create))
                {
                    // StreamWriter over a stream defaults to UTF-8 without a byte-order mark,
                    // which matches the declaration written first.
                    StreamWriter file = new StreamWriter(fs);


                    XML_Faktury.Add(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                    XML_Faktury.Add(@"<tns:JPK xmlns:tns=""http://jpk.mf.gov.pl/wzor/2019/03/21/03211/"" xmlns:etd=""http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/"" xmlns:kck=""http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyCECHKRAJOW/"" >");
                    XML_Faktury.Add(@"<tns:Naglowek>");
                    XML_Faktury.Add(@"<tns:KodFormularza kodSystemowy=""JPK_FA (2)"" wersjaSchemy=""1-0"">JPK_FA</tns:KodFormularza>");
                    XML_Faktury.Add(@"<tns:WariantFormularza>2</tns:WariantFormularza>");
                    XML_Faktury.Add(@"<tns:CelZlozenia>1</tns:CelZlozenia>");
                    // Creation time is the local clock, with no time-zone suffix.
                    XML_Faktury.Add(@"<tns:DataWytworzeniaJPK>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "</tns:DataWytworzeniaJPK>");
                    // Both dates must parse here. An empty string throws FormatException, which
                    // the catch turns into the error box. This means the open-ended filters above
                    // produce a file only if this header line also succeeds.
                    XML_Faktury.Add(@"<tns:DataOd>" + Convert.ToDateTime(od_dnia).ToString("yyyy-MM-dd") + "</tns:DataOd>");
                    XML_Faktury.Add(@"<tns:DataDo>" + Convert.ToDateTime(do_dnia).ToString("yyyy-MM-dd") + "</tns:DataDo>");
                    // Waluta is written unescaped as the default currency code.
                    XML_Faktury.Add(@"<tns:DomyslnyKodWaluty>" + Waluta + "</tns:DomyslnyKodWaluty>");
                    XML_Faktury.Add(@"<tns:KodUrzedu>" + US + "</tns:KodUrzedu>");
                    XML_Faktury.Add(@"</tns:Naglowek>");
                    XML_Faktury.Add(@"<tns:Podmiot1>");
                    XML_Faktury.Add(@"<tns:IdentyfikatorPodmiotu>");

                    // The NIP is written unescaped, with spaces, dashes and every "PL" removed;
                    // for example "PL 12-34" becomes "1234". An empty NIP leaves out the element.
                    if (f.nip != "")
                    {
                        XML_Faktury.Add("<etd:NIP>" + f.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + "</etd:NIP>");
                    }
                    XML_Faktury.Add("<etd:PelnaNazwa>" + Znak(f.nazwa) + "</etd:PelnaNazwa>");
                    if (f.regon != "")
                    {
                        XML_Faktury.Add("<etd:REGON>" + Znak(f.regon) + "</etd:REGON>");
                    }

                    XML_Faktury.Add(@"</tns:IdentyfikatorPodmiotu>");
                    XML_Faktury.Add(@"<tns:AdresPodmiotu>");
                    // Country is fixed to PL, and region, county and commune are fixed to "-" no
                    // matter what the company record holds.
                    XML_Faktury.Add(@"<etd:KodKraju>PL</etd:KodKraju>");
                    XML_Faktury.Add(@"<etd:Wojewodztwo>-</etd:Wojewodztwo>");
                    XML_Faktury.Add(@"<etd:Powiat>-</etd:Powiat>");
                    XML_Faktury.Add(@"<etd:Gmina>-</etd:Gmina>");
                    XML_Faktury.Add(@"<etd:Ulica>" + Znak(f.ulica) + "</etd:Ulica>");
                    // Empty house or flat numbers become "-"; other values are escaped.
                    XML_Faktury.Add(@"<etd:NrDomu>" + Znak(f.nrDomu != "" ? f.nrDomu : "-") + "</etd:NrDomu>");
                    XML_Faktury.Add(@"<etd:NrLokalu>" + Znak(f.nrLokalu != "" ? f.nrLokalu : "-") + "</etd:NrLokalu>");
                    XML_Faktury.Add(@"<etd:Miejscowosc>" + Znak(f.miejscowosc) + "</etd:Miejscowosc>");
                    XML_Faktury.Add(@"<etd:KodPocztowy>" + Znak(f.kodPocztowy) + "</etd:KodPocztowy>");
                    // Poczta repeats the town name; the company record has no separate post-office
                    // field here.
                    XML_Faktury.Add(@"<etd:Poczta>" + Znak(f.miejscowosc) + "</etd:Poczta>");
                    XML_Faktury.Add(@"</tns:AdresPodmiotu>");
                    XML_Faktury.Add(@"</tns:Podmiot1>");

                    // The record set is positioned on its first row. The loop then runs until
                    // czyKoniec reports the end, moving forward with nastepnyRekord at the bottom.
                    ZestawRekordow = new ZestawRekordowService(Sql);

                    ZestawRekordow.pierwszyRekord();

                    // cntP_15 and sumaP_15 feed FakturaCtrl; cntP_11A and sumaP_11A feed
                    // FakturaWierszCtrl.
                    int cntP_15 = 0;
                    decimal sumaP_15 = 0;

                    int cntP_11A = 0;
                    decimal sumaP_11A = 0;

                    // Per-invoice rate fields. They are reset to "0" and "false" at the start of
                    // each invoice's VAT pass, so the initial values here are never written.
                    string P_131_1 = "";
                    string P_141_1 = "";
                    string P_131_2 = "";
                    string P_141_2 = "";
                    string P_131_3 = "";
                    string P_141_3 = "";
                    string P_131_4 = "";
                    string P_141_4 = "";
                    string P_131_5 = "";
                    string P_141_5 = "";
                    string P_18 = "false";
                    string P_19 = "false";

                    while (!ZestawRekordow.czyKoniec())
                    {

                        // Counts each fetched document, and each one produces exactly one Faktura
                        // element.
                        cntP_15++;

                        cTypDok typdok = new cTypDok(ZestawRekordow.wartoscCalkowita("id"));

                        // Every invoice-level value below comes from DokKor, loaded by the id of
                        // the current row.
                        DokKor.CzyJestDokumentPoId(ZestawRekordow.wartoscCalkowita("id"));
                        // A positive skorygowany holds the id of the corrected document, which
                        // marks DokKor as a correction. DokumentOryginalny is loaded from
                        // PierwszyDokKorygowany of that id; its number and issue date are reported
                        // later. It stays null until the first correction is met.
                        if (DokKor.skorygowany > 0)
                        {
                            Dok.CzyJestDokumentPoId(DokKor.skorygowany);
                            DokumentOryginalny = new cDok();
                            DokumentOryginalny.CzyJestDokumentPoId(DokKor.PierwszyDokKorygowany(DokKor.skorygowany));
                            pKor.nrDok = Dok.id;
                            pKor.CzyJest();
                        }


                        //3/7 poprawnie sprzedawca i nabywca dla faktur korygujacych
                        typdok = new cTypDok(DokKor.typ);
                        // Each Faktura repeats the default namespace and carries typ G.
                        XML_Faktury.Add(@"<tns:Faktura xmlns =""http://jpk.mf.gov.pl/wzor/2019/03/21/03211/"" typ=""G"">");
                        // P_1 is always the issue date wyst, in yyyy-MM-dd form.
                        XML_Faktury.Add(@"<tns:P_1>" + DokKor.wyst.ToString("yyyy-MM-dd") + "</tns:P_1>");
                        // rodzaj 0 puts the counterparty in P_3A and P_3B, the company in P_3C and
                        // P_3D, the company NIP in P_4B, and the counterparty NIP in P_5B. Any
                        // other rodzaj reverses all of these and uses the supplier's document
                        // number as P_2A.
                        if (typdok.rodzaj == 0)
                        {
                            XML_Faktury.Add(@"<tns:P_2A>" + Znak(DokKor.nazwa) + "</tns:P_2A>");
                            XML_Faktury.Add(@"<tns:P_3A>" + Znak(DokKor.nazwaKontrahent) + "</tns:P_3A>");
                            string _adrN3 = null;
                            // When AutomatycznieUL is set, a street of three or more characters
                            // that does not start with ul., os., pl. or al. (any case) gets "ul. "
                            // added in front. For example "Długa 5" becomes "ul. Długa 5", while
                            // "Al. Róż 2" is kept. Shorter strings are kept as they are.
                            if (mDanePodstawowe.AutomatycznieUL == false)
                            {
                                _adrN3 = DokKor.ulicaPelna;
                            }
                            else if (DokKor.ulicaPelna.Length > 2)
                            {
                                switch (DokKor.ulicaPelna.Substring(0, 3).ToLower())
                                {
                                    case "ul.":
                                        _adrN3 = DokKor.ulicaPelna;
                                        break;
                                    case "os.":
                                        _adrN3 = DokKor.ulicaPelna;
                                        break;
                                    case "pl.":
                                        _adrN3 = DokKor.ulicaPelna;
                                        break;
                                    case "al.":
                                        _adrN3 = DokKor.ulicaPelna;
                                        break;
                                    default:
                                        _adrN3 = "ul. " + DokKor.ulicaPelna;
                                        break;
                                }
                            }
                            else
                            {
                                _adrN3 = DokKor.ulicaPelna;
                            }
                            // Street, postcode and town are joined with ", " before escaping, so
                            // the 256-character limit applies to the joined address.
                            XML_Faktury.Add(@"<tns:P_3B>" + Znak(_adrN3 + ", " + DokKor.kodPocztowy + ", " + DokKor.miasto) + "</tns:P_3B>");
                            XML_Faktury.Add(@"<tns:P_3C>" + Znak(f.nazwa) + "</tns:P_3C>");
                            XML_Faktury.Add(@"<tns:P_3D>" + Znak(f.ulicaPelna + ", " + f.kodPocztowy + ", " + f.miejscowosc) + "</tns:P_3D>");

                            // The counterparty NIP loses spaces and dashes but keeps any "PL",
                            // unlike the company NIP, which also loses "PL".
                            var _NipSp = DokKor.nip.Replace(" ", "").Replace("-", "");
                            // P_4A appears only for these six type abbreviations, and only when
                            // both the company and the document have an EU prefix. The value
                            // written is the company's prefix.
                            if (typdok.Skrot == "WDT" || typdok.Skrot == "KWDT" || typdok.Skrot == "FVW" || typdok.Skrot == "KFVW" || typdok.Skrot == "RAW" || typdok.Skrot == "KRAW")
                            {
                                if (!String.IsNullOrEmpty(f.nipPrefixUE))
                                {
                                    if (!String.IsNullOrEmpty(DokKor.nipPrefixUE))
                                    {
                                        XML_Faktury.Add(@"<tns:P_4A>" + f.nipPrefixUE + "</tns:P_4A>");
                                    }
                                }
                            }

                            // P_4B is written only when the company NIP is non-empty, cleaned the
                            // same way as in the header.
                            if (!String.IsNullOrEmpty(f.nip))
                            {
                                XML_Faktury.Add(@"<tns:P_4B>" + f.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + "</tns:P_4B>");
                            }

                            // P_5A carries the counterparty's EU prefix, for the same six type
                            // abbreviations.
                            if (typdok.Skrot == "WDT" || typdok.Skrot == "KWDT" || typdok.Skrot == "FVW" || typdok.Skrot == "KFVW" || typdok.Skrot == "RAW" || typdok.Skrot == "KRAW")
                            {
                                if (!String.IsNullOrEmpty(DokKor.nipPrefixUE))
                                {
                                    XML_Faktury.Add(@"<tns:P_5A>" + DokKor.nipPrefixUE + "</tns:P_5A>");
                                }
                            }
                            // The test is on the raw nip, but the value written is the cleaned
                            // _NipSp.
                            if (!String.IsNullOrEmpty(DokKor.nip))
                            {
                                XML_Faktury.Add(@"<tns:P_5B>" + _NipSp + "</tns:P_5B>");
                            }


                        }
                        else
                        {
                            // For documents not issued by the company, P_2A is the supplier's own
                            // document number and not the internal name.
                            XML_Faktury.Add(@"<tns:P_2A>" + Znak(DokKor.nrDokDostawcy) + "</tns:P_2A>");
                            XML_Faktury.Add(@"<tns:P_3A>" + Znak(f.nazwa) + "</tns:P_3A>");
                            // Same street-prefix rule as in the rodzaj 0 branch, applied to the
                            // counterparty street.
                            string _adrE3 = null;
                            if (mDanePodstawowe.AutomatycznieUL == false)
                            {
                                _adrE3 = DokKor.ulicaPelna;
                            }
                            else if (DokKor.ulicaPelna.Length > 2)
                            {
                                switch (DokKor.ulicaPelna.Substring(0, 3).ToLower())
                                {
                                    case "ul.":
                                        _adrE3 = DokKor.ulicaPelna;
                                        break;
                                    case "os.":
                                        _adrE3 = DokKor.ulicaPelna;
                                        break;
                                    case "pl.":
                                        _adrE3 = DokKor.ulicaPelna;
                                        break;
                                    case "al.":
                                        _adrE3 = DokKor.ulicaPelna;
                                        break;
                                    default:
                                        _adrE3 = "ul. " + DokKor.ulicaPelna;
                                        break;
                                }
                            }
                            else
                            {
                                _adrE3 = DokKor.ulicaPelna;
                            }
                            XML_Faktury.Add(@"<tns:P_3B>" + Znak(f.ulicaPelna + ", " + f.kodPocztowy + ", " + f.miejscowosc) + "</tns:P_3B>");
                            XML_Faktury.Add(@"<tns:P_3C>" + Znak(DokKor.nazwaKontrahent) + "</tns:P_3C>");
                            XML_Faktury.Add(@"<tns:P_3D>" + Znak(_adrE3 + ", " + DokKor.kodPocztowy + ", " + DokKor.miasto) + "</tns:P_3D>");

                            var _NipSp = DokKor.nip.Replace(" ", "").Replace("-", "");

                            // The prefix checks mirror the branch above: here P_4A is the
                            // counterparty prefix, and P_5A the company prefix, which needs both
                            // prefixes present.
                            if (typdok.Skrot == "WDT" || typdok.Skrot == "KWDT" || typdok.Skrot == "FVW" || typdok.Skrot == "KFVW" || typdok.Skrot == "RAW" || typdok.Skrot == "KRAW")
                            {
                                if (!String.IsNullOrEmpty(DokKor.nipPrefixUE))
                                {
                                    XML_Faktury.Add(@"<tns:P_4A>" + DokKor.nipPrefixUE + "</tns:P_4A>");
                                }
                            }

                            if (!String.IsNullOrEmpty(DokKor.nip))
                            {
                                XML_Faktury.Add(@"<tns:P_4B>" + _NipSp + "</tns:P_4B>");
                            }


                            if (typdok.Skrot == "WDT" || typdok.Skrot == "KWDT" || typdok.Skrot == "FVW" || typdok.Skrot == "KFVW" || typdok.Skrot == "RAW" || typdok.Skrot == "KRAW")
                            {
                                if (!String.IsNullOrEmpty(f.nipPrefixUE))
                                {
                                    if (!String.IsNullOrEmpty(DokKor.nipPrefixUE))
                                    {
                                        XML_Faktury.Add(@"<tns:P_5A>" + f.nipPrefixUE + "</tns:P_5A>");
                                    }
                                }
                            }

                            if (!String.IsNullOrEmpty(f.nip))
                            {
                                XML_Faktury.Add(@"<tns:P_5B>" + f.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + "</tns:P_5B>");
                            }

                        }

                        // P_6 is written only when the sale date differs from the issue date and
                        // miesieczna is 0; otherwise it is left out.
                        if (DokKor.sprz != DokKor.wyst && DokKor.miesieczna == 0)
                        {
                            XML_Faktury.Add(@"<tns:P_6>" + DokKor.sprz.ToString("yyyy-MM-dd") + "</tns:P_6>");
                        }

                        // The VAT summary rows of the current document are loaded by its id as a
                        // string, one row per rate. Reading starts at the first row.
                        cVat vat = new cVat();
                        vat.CzyJest(DokKor.id.ToString());
                        vat.pierwszyRekord();
                        // Resets all rate fields, so no value carries over from the previous
                        // invoice. Unused buckets are written as "0".
                        P_19 = "false";
                        P_131_1 = "0";
                        P_141_1 = "0";
                        P_131_2 = "0";
                        P_141_2 = "0";
                        P_131_3 = "0";
                        P_141_3 = "0";
                        P_131_4 = "0";
                        P_141_4 = "0";
                        P_141_4 = "0";
                        P_131_5 = "0";
                        P_141_5 = "0";
                        P_18 = "false";
                        var _p_13_6 = "0";
                        var _p_13_7 = "0";
                        // Rows are read from pierwszyRekord until czyPoczatek reports true after
                        // nastepnyRekord. The same pattern is used for line items below.
                        while (!vat.czyPoczatek())
                        {
                            // Only documents with marza 0 fill the amount buckets. Margin-scheme
                            // documents write zeros in every P_13 and P_14 field.
                            if (DokKor.marza == 0)
                            {
                                // Rates 0.23 and 0.22 share bucket 1. A matching row assigns the
                                // bucket rather than adding to it, so of two rows in one bucket
                                // the last row read is written.
                                if (vat.vatStawkaWartosc == Convert.ToDecimal(0.23) || vat.vatStawkaWartosc == Convert.ToDecimal(0.22))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        // Amounts are rounded to two places and formatted in the
                                        // current culture; the configured decimal separator is
                                        // then swapped for "."; for example "12,50" becomes
                                        // "12.50" when Przecinek is ",". In a foreign currency,
                                        // VAT is gross minus net in that currency: 123.00 minus
                                        // 100.00 gives 23.00.
                                        P_131_1 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_1 = decimal.Round(vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        P_131_1 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_1 = decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.08) || vat.vatStawkaWartosc == Convert.ToDecimal(0.07))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        P_131_2 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_2 = decimal.Round(vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        P_131_2 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_2 = decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.05))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        P_131_3 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_3 = decimal.Round(vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        P_131_3 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_3 = decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (vat.vatStawka.ToLower() == "zw")
                                {
                                    if (Waluta == "PLN")
                                    {
                                        _p_13_7 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        _p_13_7 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if ((vat.vatStawka.ToLower() == "oo") || (vat.vatStawkaWartosc == Convert.ToDecimal(0.04)))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        P_131_4 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_4 = decimal.Round(vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        P_131_4 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        P_141_4 = decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if ((vat.vatStawka.ToLower() == "np") || (vat.vatStawka.ToLower() == "np.") || (vat.vatStawka.ToLower() == "nieop.") || (vat.vatStawka.ToLower() == "nieop"))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        P_131_5 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        P_131_5 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        _p_13_6 = decimal.Round(vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        _p_13_6 = decimal.Round(vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                            }

                            // P_18 and P_19 become true once any VAT row of the invoice matches,
                            // and later rows do not clear them. For example, rows "oo" then
                            // "23" give P_18 = true.
                            if ((vat.vatStawka.ToLower() == "oo") || (vat.vatStawka.ToLower() == "nieop.") || (vat.vatStawka.ToLower() == "nieop"))
                            {
                                P_18 = "true";
                            }
                            else if (P_18 != "true")
                            {
                                P_18 = "false";
                            }


                            // Like P_18, this runs for margin documents too, outside the marza
                            // check above.
                            if ((vat.vatStawka.ToLower() == "zw"))
                            {
                                P_19 = "true";
                            }
                            else if (P_19 != "true")
                            {
                                P_19 = "false";
                            }

                            // Without this step the VAT loop would not end.
                            vat.nastepnyRekord();

                        }

                        // All twelve amount fields are always written, with "0" for buckets the
                        // invoice does not use.
                        XML_Faktury.Add(@"<tns:P_13_1>" + P_131_1 + "</tns:P_13_1>");
                        XML_Faktury.Add(@"<tns:P_14_1>" + P_141_1 + "</tns:P_14_1>");
                        XML_Faktury.Add(@"<tns:P_13_2>" + P_131_2 + "</tns:P_13_2>");
                        XML_Faktury.Add(@"<tns:P_14_2>" + P_141_2 + "</tns:P_14_2>");
                        XML_Faktury.Add(@"<tns:P_13_3>" + P_131_3 + "</tns:P_13_3>");
                        XML_Faktury.Add(@"<tns:P_14_3>" + P_141_3 + "</tns:P_14_3>");
                        XML_Faktury.Add(@"<tns:P_13_4>" + P_131_4 + "</tns:P_13_4>");
                        XML_Faktury.Add(@"<tns:P_14_4>" + P_141_4 + "</tns:P_14_4>");
                        XML_Faktury.Add(@"<tns:P_13_5>" + P_131_5 + "</tns:P_13_5>");
                        XML_Faktury.Add(@"<tns:P_14_5>" + P_141_5 + "</tns:P_14_5>");
                        XML_Faktury.Add(@"<tns:P_13_6>" + _p_13_6 + "</tns:P_13_6>");

                        XML_Faktury.Add(@"<tns:P_13_7>" + _p_13_7 + "</tns:P_13_7>");

                        // P_15 writes the stored gross value without rounding, while the control
                        // sum below adds the value rounded to two places.
                        if (Waluta == "PLN")
                        {
                            XML_Faktury.Add(@"<tns:P_15>" + DokKor.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_15>");
                        }
                        else
                        {
                            XML_Faktury.Add(@"<tns:P_15>" + DokKor.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_15>");
                        }

                        // P_16 follows the global cash-method setting and is the same for every
                        // invoice. P_17, P_20, P_21 and P_23 are fixed at false.
                        if (mDanePodstawowe.MetodaKasowa == true)
                        {
                            XML_Faktury.Add(@"<tns:P_16>true</tns:P_16>");
                        }
                        else
                        {
                            XML_Faktury.Add(@"<tns:P_16>false</tns:P_16>");
                        }
                        XML_Faktury.Add(@"<tns:P_17>false</tns:P_17>");

                        XML_Faktury.Add(@"<tns:P_18>" + P_18 + "</tns:P_18>");
                        XML_Faktury.Add(@"<tns:P_19>" + P_19 + "</tns:P_19>");
                        XML_Faktury.Add(@"<tns:P_20>false</tns:P_20>");
                        XML_Faktury.Add(@"<tns:P_21>false</tns:P_21>");

                        XML_Faktury.Add(@"<tns:P_23>false</tns:P_23>");

                        // marza 0 means no margin scheme. marza 2 sets only P_106E_2. Any other
                        // value sets P_106E_3 with a text chosen by value: 1 is used goods, 3 is
                        // works of art, and anything else is collectibles and antiques.
                        if (DokKor.marza == 0)
                        {
                            XML_Faktury.Add(@"<P_106E_2>false</P_106E_2>");
                            XML_Faktury.Add(@"<P_106E_3>false</P_106E_3>");
                        }
                        else if (DokKor.marza == 2)
                        {
                            XML_Faktury.Add(@"<tns:P_106E_2>true</tns:P_106E_2>");
                        }
                        else
                        {
                            XML_Faktury.Add(@"<tns:P_106E_2>false</tns:P_106E_2>");
                            XML_Faktury.Add(@"<tns:P_106E_3>true</tns:P_106E_3>");
                            if (DokKor.marza == 1)
                            {
                                XML_Faktury.Add(@"<tns:P_106E_3A>procedura marży - towary używane</tns:P_106E_3A>");
                            }
                            else if (DokKor.marza == 3)
                            {
                                XML_Faktury.Add(@"<tns:P_106E_3A>procedura marży - dzieła sztuki</tns:P_106E_3A>");
                            }
                            else
                            {
                                XML_Faktury.Add(@"<tns:P_106E_3A>procedura marży - przedmioty kolekcjonerskie i antyki</tns:P_106E_3A>");
                            }
                        }

                        // The ZAL abbreviation is checked first, so a ZAL-type correction is still
                        // reported as ZAL and not KOREKTA.
                        if (typdok.Skrot == "ZAL")
                        {
                            XML_Faktury.Add(@"<tns:RodzajFaktury>ZAL</tns:RodzajFaktury>");
                        }
                        else if (DokKor.skorygowany > 0)
                        {
                            XML_Faktury.Add(@"<tns:RodzajFaktury>KOREKTA</tns:RodzajFaktury>");
                        }
                        else
                        {
                            XML_Faktury.Add(@"<tns:RodzajFaktury>VAT</tns:RodzajFaktury>");
                        }

                        // A correction gets its reason, the name of the document found through
                        // PierwszyDokKorygowany, and that document's issue date as the corrected
                        // period.
                        if (DokKor.skorygowany > 0 && DokumentOryginalny != null)
                        {
                            XML_Faktury.Add(@"<tns:PrzyczynaKorekty>" + Znak(DokKor.przyczyna) + "</tns:PrzyczynaKorekty>");
                            XML_Faktury.Add(@"<tns:NrFaKorygowanej>" + Znak(DokumentOryginalny.nazwa) + "</tns:NrFaKorygowanej>");
                            XML_Faktury.Add(@"<tns:OkresFaKorygowanej>" + DokumentOryginalny.wyst.ToString("yyyy-MM-dd") + "</tns:OkresFaKorygowanej>");
                        }

                        // An advance document adds its gross payment and VAT, rounded to two
                        // places, in the currency chosen by Waluta.
                        if (DokKor.czyZaliczka > 0)
                        {
                            if (Waluta == "PLN")
                            {
                                XML_Faktury.Add(@"<tns:ZALZaplata>" + decimal.Round(DokKor.brutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:ZALZaplata>");
                                XML_Faktury.Add(@"<tns:ZALPodatek>" + decimal.Round(DokKor.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:ZALPodatek>");
                            }
                            else
                            {
                                XML_Faktury.Add(@"<tns:ZALZaplata>" + decimal.Round(DokKor.bruttoWaluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:ZALZaplata>");
                                XML_Faktury.Add(@"<tns:ZALPodatek>" + decimal.Round(DokKor.vatWaluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:ZALPodatek>");
                            }
                        }
                        XML_Faktury.Add(@"</tns:Faktura>");

                        // Adds the rounded gross of each invoice; this sum becomes WartoscFaktur
                        // in FakturaCtrl.
                        if (Waluta == "PLN")
                        {
                            sumaP_15 = sumaP_15 + decimal.Round(DokKor.brutto, 2);
                        }
                        else
                        {
                            sumaP_15 = sumaP_15 + decimal.Round(DokKor.bruttoWaluta, 2);
                        }

                        // Loads the line items of the current document. Each one becomes a
                        // FakturaWiersz in the second list and adds one to cntP_11A.
                        pOryg.nrDok = DokKor.id;
                        pOryg.CzyJest();
                        pOryg.pierwszyRekord();
                        while (!pOryg.czyPoczatek())
                        {
                            cntP_11A++;
                            XML_Faktury_Wiersz.Add(@"<tns:FakturaWiersz xmlns = ""http://jpk.mf.gov.pl/wzor/2019/03/21/03211/"" typ = ""G"" >");
                            // P_2B uses the same choice as P_2A, so every line carries the number
                            // of its invoice.
                            if (typdok.rodzaj == 0)
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_2B>" + Znak(DokKor.nazwa) + "</tns:P_2B>");
                            }
                            else
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_2B>" + Znak(DokKor.nrDokDostawcy) + "</tns:P_2B>");
                            }

                            XML_Faktury_Wiersz.Add(@"<tns:P_7>" + Znak(pOryg.nazwa) + "</tns:P_7>");
                            // An empty unit, after escaping, is written as "brak".
                            XML_Faktury_Wiersz.Add(@"<tns:P_8A>" + (Znak(pOryg.jm) != "" ? Znak(pOryg.jm) : "brak") + "</tns:P_8A>");
                            XML_Faktury_Wiersz.Add(@"<tns:P_8B>" + pOryg.ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_8B>");

                            // Margin documents leave out the net unit price P_9A and report only
                            // the gross unit price P_9B.
                            if (DokKor.marza == 0)
                            {
                                if (Waluta == "PLN")
                                {
                                    XML_Faktury_Wiersz.Add(@"<tns:P_9A>" + decimal.Round(pOryg.cena, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_9A>");
                                    XML_Faktury_Wiersz.Add(@"<tns:P_9B>" + decimal.Round(pOryg.cenaBrutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_9B>");
                                }
                                else
                                {
                                    XML_Faktury_Wiersz.Add(@"<tns:P_9A>" + decimal.Round(pOryg.cena_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_9A>");
                                    XML_Faktury_Wiersz.Add(@"<tns:P_9B>" + decimal.Round(pOryg.cenaBrutto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_9B>");
                                }
                            }
                            else
                            {
                                if (Waluta == "PLN")
                                {
                                    XML_Faktury_Wiersz.Add(@"<tns:P_9B>" + decimal.Round(pOryg.cenaBrutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_9B>");
                                }
                                else
                                {
                                    XML_Faktury_Wiersz.Add(@"<tns:P_9B>" + decimal.Round(pOryg.cenaBrutto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_9B>");
                                }

                            }

                            // The discount is quantity times unit price rounded to two places,
                            // minus the stored net, rounded again; for example 3 × 10.00 = 30.00
                            // against a net of 27.00 gives 3.00. Margin lines always write 0.
                            if (DokKor.marza == 0)
                            {
                                if (Waluta == "PLN")
                                {
                                    XML_Faktury_Wiersz.Add(@"<tns:P_10>" + decimal.Round((decimal.Round(pOryg.ilosc * pOryg.cena, 2) - pOryg.netto), 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_10>");
                                }
                                else
                                {
                                    XML_Faktury_Wiersz.Add(@"<tns:P_10>" + decimal.Round((decimal.Round(pOryg.ilosc * pOryg.cena_waluta, 2) - pOryg.netto_waluta), 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_10>");
                                }
                            }
                            else
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_10>0</tns:P_10>");
                            }


                            // Only non-margin lines add to sumaP_11A. Margin lines write P_11 as 0
                            // and add nothing to WartoscWierszyFaktur.
                            if (DokKor.marza == 0)
                            {
                                if (Waluta == "PLN")
                                {
                                    sumaP_11A = sumaP_11A + decimal.Round(pOryg.netto, 2);
                                    XML_Faktury_Wiersz.Add(@"<tns:P_11>" + decimal.Round(pOryg.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_11>");
                                }
                                else
                                {
                                    sumaP_11A = sumaP_11A + decimal.Round(pOryg.netto_waluta, 2);
                                    XML_Faktury_Wiersz.Add(@"<tns:P_11>" + decimal.Round(pOryg.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_11>");
                                }
                            }
                            else
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_11>0</tns:P_11>");
                            }

                            // The line gross P_11A is written for every line, in the currency
                            // chosen by Waluta, but it is not summed.
                            if (Waluta == "PLN")
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_11A>" + decimal.Round(pOryg.brutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_11A>");
                            }
                            else
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_11A>" + decimal.Round(pOryg.brutto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:P_11A>");
                            }

                            // The rate label is normalised: "%" is removed, "OO" becomes "oo", and
                            // the not-taxable spellings become "np"; for example "23%" becomes
                            // "23" and "nieop." becomes "np". Margin lines have no P_12.
                            if (DokKor.marza == 0)
                            {
                                XML_Faktury_Wiersz.Add(@"<tns:P_12>" + pOryg.vatStawka.Replace("%", "").Replace("oo", "oo").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("np.", "np").Replace("NP.", "np").Replace("np", "np").Replace("NP", "np") + "</tns:P_12>");
                            }

                            XML_Faktury_Wiersz.Add(@"</tns:FakturaWiersz>");

                            pOryg.nastepnyRekord();
                        }

                        // Moves to the next document only after all its VAT rows and lines are
                        // done.
                        ZestawRekordow.nastepnyRekord();
                    }

                    // The count is every fetched document, and the value is the sum of rounded
                    // gross amounts collected in the loop.
                    XML_Faktury.Add(@"<tns:FakturaCtrl >");
                    XML_Faktury.Add(@"<tns:LiczbaFaktur>" + cntP_15 + "</tns:LiczbaFaktur>");
                    XML_Faktury.Add(@"<tns:WartoscFaktur>" + decimal.Round(sumaP_15, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:WartoscFaktur>");
                    XML_Faktury.Add(@"</tns:FakturaCtrl>");


                    // The rate table is fixed text and does not depend on the rates found in the
                    // data.
                    XML_Faktury.Add(@"<tns:StawkiPodatku>");
                    XML_Faktury.Add(@"<tns:Stawka1>0.23</tns:Stawka1>");
                    XML_Faktury.Add(@"<tns:Stawka2>0.08</tns:Stawka2>");
                    XML_Faktury.Add(@"<tns:Stawka3>0.05</tns:Stawka3>");
                    XML_Faktury.Add(@"<tns:Stawka4>0.04</tns:Stawka4>");
                    XML_Faktury.Add(@"<tns:Stawka5>0.00</tns:Stawka5>");
                    XML_Faktury.Add(@"</tns:StawkiPodatku>");

                    // Line items are added only now, after the invoice controls and rates, as the
                    // layout order requires.
                    foreach (string wiersz in XML_Faktury_Wiersz)
                    {
                        XML_Faktury.Add(wiersz);
                    }

                    // The count is every line item. The value is the net sum of non-margin lines
                    // only.
                    XML_Faktury.Add(@"<tns:FakturaWierszCtrl>");
                    XML_Faktury.Add(@"<tns:LiczbaWierszyFaktur>" + cntP_11A + "</tns:LiczbaWierszyFaktur>");
                    XML_Faktury.Add(@"<tns:WartoscWierszyFaktur>" + decimal.Round(sumaP_11A, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:WartoscWierszyFaktur>");
                    XML_Faktury.Add(@"</tns:FakturaWierszCtrl>");

                    XML_Faktury.Add(@"</tns:JPK>");


                    // Everything is written in one pass at the end. Closing the writer also closes
                    // the stream, and the second dispose by using has no further effect.
                    foreach (string wiersz in XML_Faktury)
                    {
                        file.WriteLine(wiersz);
                    }

                    file.Close();
                }

                // The success message appears only after the using block has closed the file.
                cFunkcje.OknoWiadomosciInformacyjne("Plik JPK-FA (2) wygenerowany i zapisany w " + nazwaPliku + "");

            }
            catch
            {
                // Any exception inside the try, whether from file access, date parsing or data
                // loading, ends with this one generic message and no detail. The file may already
                // have been created empty.
                cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku JPK-FA (2).");
            }

        }



    }
}
