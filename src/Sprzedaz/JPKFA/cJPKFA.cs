/*
 * Builds a JPK_FA XML export of invoices read from the database for a date range and a currency,
 * writes it to a file, and reports success or failure in a message window. Generuj builds a SQL
 * query from the date, date-kind and currency arguments and walks the matching documents. For each
 * document it loads the VAT breakdown and the line items, then emits one Faktura element and a set
 * of FakturaWiersz elements. Znak escapes and trims every free-text value before it enters the
 * XML. All output is collected in two string lists and written in one pass at the end, so the
 * element order in the file is fixed by the order in which the lists are joined.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;



namespace ZaldeVel.Sprzedaz.JPKFA
{
    /// <summary>
    /// Has no fields. Every call to Generuj builds its query, lists and totals afresh, so separate
    /// calls do not affect one another.
    /// </summary>
    class cJPKFA
    {

        /// <summary>
        /// Escapes the five XML special characters, then caps the result at 256 characters. The
        /// ampersand is replaced first so that the ampersands added by the later replacements are
        /// not escaped a second time: "A &amp; &lt;B&gt;" becomes "A &amp;amp; &amp;lt;B&amp;gt;".
        /// The 256-character limit counts the escaped characters, not the original ones. A null
        /// tekst throws NullReferenceException on the first Replace.
        /// </summary>
        public string Znak(string tekst)
        {
            string wynik = "";

            wynik = tekst.Replace("&", "&amp;").Replace("'", "&apos;").Replace(">", "&gt;").Replace("<", "&lt;").Replace("\"", "&quot;");

            // Substring keeps the first 256 characters; shorter strings pass through unchanged.
            if (wynik.Length > 256)
            {
                wynik = wynik.Substring(0, 256);
            }


            return wynik;

        }


        /// <summary>
        /// Writes a JPK_FA file to nazwaPliku for documents whose date lies between od_dnia and
        /// do_dnia. A typdaty of "0" filters and orders by the wyst column; any other value uses
        /// sprz. Zakupowe switches the list of document types, and US goes into KodUrzedu. Waluta
        /// both filters the documents and chooses whether PLN amounts or the _waluta amounts are
        /// written. The caller gets no return value and learns the outcome only from the message
        /// windows.
        /// </summary>
        public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, string typdaty, string US, bool Zakupowe, string Waluta)
        {


            // An empty name returns silently, with no message. A null name passes this check and
            // fails later, when the FileStream is opened; the catch at the end reports that
            // failure.
            if (nazwaPliku == "")
            {
                return;
            }


            IZestawRekordowService ZestawRekordowDok;

            // The company record is loaded once. It is reused for the header and for the company
            // side of every invoice.
            cFirma firma = new cFirma();
            firma.Odswiez();

            // wynikL collects the header, the Faktura elements and the control elements.
            // FakturaWiersz collects all line items separately, because every FakturaWiersz
            // element has to follow all Faktura elements and the rate list.
            List<string> wynikL = new List<string>();
            List<string> FakturaWiersz = new List<string>();
            string sqlPlus3 = null;
            string sqlOdDnia2 = null;
            string sqlDoDnia2 = null;
            string zap = null;
            cPozycja pozOrg;
            cPozycja pozOrgPierw;
            cDok orgFakturaKorygowana = null;
            cDok orgPierw;
            cDok orgKorekta;




            // Both type lists come from cTypDokZapytanieSelect as ready-made SQL fragments and are
            // placed unchanged inside the IN clause below.
            if (!Zakupowe)
            {
                zap = cTypDokZapytanieSelect.SprzedazoweWRejestrzeBezParagonow;
            }
            else
            {
                zap = cTypDokZapytanieSelect.SprzedazoweIZakupoweWRejestrzeBezParagonow;
            }


            string sqlWyst = "";
            string sqlSprz = "";
            // Each date string is parsed with Convert.ToDateTime and turned into a SQL literal by
            // OperacjeNaDatach. This happens before the try block, so a string that does not parse
            // throws straight to the caller instead of showing the error window.
            if (!string.IsNullOrEmpty(od_dnia))
            {
                sqlOdDnia2 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (!string.IsNullOrEmpty(do_dnia))
            {
                sqlDoDnia2 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }


            // All comparisons are inclusive. The same day on both ends gives an equality test. Two
            // different days give a closed range. Only one date gives an open-ended bound. No
            // dates at all give no date condition, so every document of the chosen types and
            // currency is selected.
            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // The test compares the raw strings, so two spellings of the same day take the
                // range branch, which selects the same rows.
                if (od_dnia == do_dnia)
                {
                    sqlWyst = " and  (wyst=" + sqlOdDnia2 + ")  ";
                    sqlSprz = " and  (sprz=" + sqlOdDnia2 + ")  ";
                }
                else
                {
                    sqlWyst = " and  ((wyst>=" + sqlOdDnia2 + ") and (wyst<=" + sqlDoDnia2 + ")) ";
                    sqlSprz = " and  ((sprz>=" + sqlOdDnia2 + ") and (sprz<=" + sqlDoDnia2 + ")) ";
                }
            }
            else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {
                sqlWyst = " and ((wyst>=" + sqlOdDnia2 + ") ) ";
                sqlSprz = " and ((sprz>=" + sqlOdDnia2 + ") ) ";
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                sqlWyst = " and  ((wyst<=" + sqlDoDnia2 + ")) ";
                sqlSprz = " and  ((sprz<=" + sqlDoDnia2 + ")) ";
            }

            // The date filter is chosen to match the ORDER BY column, so filtering and ordering
            // always use the same column. The "0" branch selects all columns and the other selects
            // only id; id is the only column read from the record set below.
            if (typdaty == "0")
            {
                sqlPlus3 = "SELECT * FROM  dok  where   dok.typ in (" + zap + ") " + sqlWyst + " ";
                // "PLN" matches documents whose waluta column is empty or null. Any other code is
                // quoted with its single quotes doubled, so O'X becomes 'O''X'. A null Waluta
                // becomes the empty string and therefore matches only waluta=''.
                if (Waluta == "PLN")
                {
                    sqlPlus3 += " and (waluta ='' or waluta is null) ";
                }
                else
                {
                    sqlPlus3 = sqlPlus3 + " and waluta ='" + (Waluta ?? "").Replace("'", "''") + "' ";
                }
                sqlPlus3 += "  ORDER BY wyst , nr;";
            }
            else
            {
                sqlPlus3 = "SELECT id FROM  dok  where   dok.typ in (" + zap + ")  " + sqlSprz + " ";
                if (Waluta == "PLN")
                {
                    sqlPlus3 += " and (waluta ='' or waluta is null) ";
                }
                else
                {
                    sqlPlus3 = sqlPlus3 + " and waluta ='" + (Waluta ?? "").Replace("'", "''") + "' ";
                }
                sqlPlus3 += "  ORDER BY sprz , nr;";
            }


            // These four objects are created once and reloaded for each document in the loop, so
            // each holds the result of its latest lookup. orgPierw and pozOrgPierw keep the values
            // of the last corrected document until another correction is met.
            pozOrg = new cPozycja();
            pozOrgPierw = new cPozycja();
            orgPierw = new cDok();
            orgKorekta = new cDok();
            try
            {
                StreamWriter Plik;
                cVat Vat;
                // FileMode.Create creates or truncates the file at once. Lines are written only at
                // the end, so a failure during the loop leaves an empty file behind.
                using (FileStream PlikWy = new FileStream(nazwaPliku, FileMode.Create)) //stworzenie pustego pliku
                {

                    // Plik wraps PlikWy and is closed after writing; the using block then disposes
                    // PlikWy.
                    Plik = new StreamWriter(PlikWy);


                    wynikL.Add(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                    wynikL.Add(@"<tns:JPK xmlns:tns=""http://jpk.mf.gov.pl/wzor/2016/03/09/03095/"" xmlns:etd=""http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/"" xmlns:kck=""http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyCECHKRAJOW/"" xmlns:schemaLocation=""http://www.mf.gov.pl/documents/764034/5134536/Schemat_JPK_FA(1)_v1-0.xsd"">");
                    wynikL.Add(@"<tns:Naglowek>");
                    wynikL.Add(@"<tns:KodFormularza kodSystemowy=""JPK_FA (1)"" wersjaSchemy=""1-0"">JPK_FA</tns:KodFormularza>");
                    wynikL.Add(@"<tns:WariantFormularza>1</tns:WariantFormularza>");
                    wynikL.Add(@"<tns:CelZlozenia>1</tns:CelZlozenia>");
                    // DataWytworzeniaJPK uses the local clock and carries no time-zone offset.
                    wynikL.Add(@"<tns:DataWytworzeniaJPK>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + @"</tns:DataWytworzeniaJPK>");
                    // Both dates are parsed again here. A null string yields DateTime.MinValue,
                    // while an empty or unparsable string throws and lands in the catch below.
                    wynikL.Add(@"<tns:DataOd>" + Convert.ToDateTime(od_dnia).ToString("yyyy-MM-dd") + @"</tns:DataOd>");
                    wynikL.Add(@"<tns:DataDo>" + Convert.ToDateTime(do_dnia).ToString("yyyy-MM-dd") + @"</tns:DataDo>");
                    // Waluta and US are written as given; they do not pass through Znak.
                    wynikL.Add(@"<tns:DomyslnyKodWaluty>" + Waluta + @"</tns:DomyslnyKodWaluty>");
                    wynikL.Add(@"<tns:KodUrzedu>" + US + @"</tns:KodUrzedu>");
                    wynikL.Add(@"</tns:Naglowek>");

                    wynikL.Add(@"<tns:Podmiot1>");
                    wynikL.Add(@"<tns:IdentyfikatorPodmiotu>");

                    // Spaces, dashes and every "PL" are removed from the company NIP, so "PL
                    // 123-456-32-18" becomes "1234563218". The element is written only when the
                    // NIP is non-empty.
                    if (firma.nip != "")
                    {
                        wynikL.Add(@"<etd:NIP>" + (firma.nip.Replace(" ", "").Replace("-", "").Replace("PL", "")) + @"</etd:NIP>");
                    }

                    wynikL.Add(@"<etd:PelnaNazwa>" + Znak(firma.nazwa) + @"</etd:PelnaNazwa>");

                    if (firma.regon != "")
                    {
                        wynikL.Add(@"<etd:REGON>" + Znak(firma.regon) + @"</etd:REGON>");
                    }

                    wynikL.Add(@"</tns:IdentyfikatorPodmiotu>");
                    wynikL.Add(@"<tns:AdresPodmiotu>");
                    wynikL.Add(@"<etd:KodKraju>PL</etd:KodKraju>");

                    wynikL.Add(@"<etd:Wojewodztwo>-</etd:Wojewodztwo>");
                    wynikL.Add(@"<etd:Powiat>-</etd:Powiat>");
                    wynikL.Add(@"<etd:Gmina>-</etd:Gmina>");

                    wynikL.Add(@"<etd:Ulica>" + Znak(firma.ulica) + @"</etd:Ulica>");
                    // An empty house or flat number becomes "-", so these elements are never
                    // empty.
                    wynikL.Add(@"<etd:NrDomu>" + Znak(firma.nrDomu != "" ? firma.nrDomu : "-") + @"</etd:NrDomu>");
                    wynikL.Add(@"<etd:NrLokalu>" + Znak(firma.nrLokalu != "" ? firma.nrLokalu : "-") + @"</etd:NrLokalu>");
                    wynikL.Add(@"<etd:Miejscowosc>" + Znak(firma.miejscowosc) + @"</etd:Miejscowosc>");
                    wynikL.Add(@"<etd:KodPocztowy>" + Znak(firma.kodPocztowy) + @"</etd:KodPocztowy>");
                    // Poczta repeats the town from miejscowosc.
                    wynikL.Add(@"<etd:Poczta>" + Znak(firma.miejscowosc) + @"</etd:Poczta>");
                    wynikL.Add(@"</tns:AdresPodmiotu>");
                    wynikL.Add(@"</tns:Podmiot1>");




                    // The record set runs the query built above. pierwszyRekord positions it at
                    // the first row, and the loop advances with nastepnyRekord until czyKoniec
                    // reports the end.
                    ZestawRekordowDok = new ZestawRekordowService(sqlPlus3);
                    ZestawRekordowDok.pierwszyRekord();


                    // faCtrl1 and faCtrl2 count and sum invoices for FakturaCtrl. ewCtrl1 and
                    // ewCtrl2 count and sum line items for FakturaWierszCtrl.
                    int faCtrl1 = 0;
                    decimal faCtrl2 = 0;
                    int ewCtrl1 = 0;
                    decimal ewCtrl2 = 0;


                    while (!ZestawRekordowDok.czyKoniec())
                    {
                        // The counter rises before anything is written, so every row the query
                        // returns counts as one invoice.
                        faCtrl1++;

                        // orgKorekta holds the current document, loaded by the id of the current
                        // row, whether or not it corrects another document.
                        orgKorekta.CzyJestDokumentPoId(ZestawRekordowDok.wartoscCalkowita("id"));
                        cTypDok mTypDokuFaktura = new cTypDok(ZestawRekordowDok.wartoscCalkowita("id"));

                        // A positive skorygowany marks a correction. orgPierw is loaded from
                        // skorygowany. orgFakturaKorygowana is loaded from the document that
                        // PierwszyDokKorygowany returns, and it supplies NrFaKorygowanej and
                        // OkresFaKorygowanej further down.
                        if (orgKorekta.skorygowany > 0)
                        {
                            orgPierw.CzyJestDokumentPoId(orgKorekta.skorygowany);

                            orgFakturaKorygowana = new cDok();
                            orgFakturaKorygowana.CzyJestDokumentPoId(orgKorekta.PierwszyDokKorygowany(orgKorekta.skorygowany));

                            pozOrgPierw.nrDok = orgPierw.id;
                            pozOrgPierw.CzyJest();
                        }

                        // The type used for the rest of the loop is built from the document's typ.
                        // Its rodzaj decides which side the company fills, and its Skrot drives
                        // the EU-prefix fields and RodzajFaktury.
                        mTypDokuFaktura = new cTypDok(orgKorekta.typ);

                        // xmlns repeats the tns namespace as this element's default namespace.
                        wynikL.Add(@"<tns:Faktura xmlns =""http://jpk.mf.gov.pl/wzor/2016/03/09/03095/"" typ=""G"">");
                        wynikL.Add(@"<tns:P_1>" + orgKorekta.wyst.ToString("yyyy-MM-dd") + @"</tns:P_1>");

                        // With rodzaj 0, P_3A, P_3B and P_5 describe the counterparty, P_3C, P_3D
                        // and P_4 describe the company, and P_2A takes the document's nazwa. The
                        // else branch mirrors the roles and takes P_2A from nrDokDostawcy.
                        if (mTypDokuFaktura.rodzaj == 0)
                        {
                            wynikL.Add(@"<tns:P_2A>" + Znak(orgKorekta.nazwa) + @"</tns:P_2A>");
                            wynikL.Add(@"<tns:P_3A>" + Znak(orgKorekta.nazwaKontrahent) + @"</tns:P_3A>");


                            string ul = null;

                            // With AutomatycznieUL off, the stored street is used as it is. With
                            // it on, a street whose first three characters, ignoring case, are
                            // "ul.", "os.", "pl." or "al." is kept, and any other street gets "ul.
                            // " in front. So "Długa 5" becomes "ul. Długa 5", while "Al. Lipowa 2"
                            // stays unchanged. Streets of two characters or fewer are kept
                            // unchanged.
                            if (!mDanePodstawowe.AutomatycznieUL)
                            {
                                ul = orgKorekta.ulicaPelna;
                            }
                            else
                            {
                                if (orgKorekta.ulicaPelna.Length > 2)
                                {
                                    switch (orgKorekta.ulicaPelna.Substring(0, 3).ToLower())
                                    {
                                        case "ul.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        case "os.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        case "pl.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        case "al.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        default:
                                            ul = "ul. " + orgKorekta.ulicaPelna;
                                            break;
                                    }
                                }
                                else
                                {
                                    ul = orgKorekta.ulicaPelna;
                                }
                            }


                            // Street, postal code and town are joined with ", " and escaped as a
                            // whole, so the 256-character cap applies to the joined text.
                            wynikL.Add(@"<tns:P_3B>" + Znak(ul + ", " + orgKorekta.kodPocztowy + ", " + orgKorekta.miasto) + @"</tns:P_3B>");
                            wynikL.Add(@"<tns:P_3C>" + Znak(firma.nazwa) + @"</tns:P_3C>");
                            wynikL.Add(@"<tns:P_3D>" + Znak(firma.ulicaPelna + ", " + firma.kodPocztowy + ", " + firma.miejscowosc) + @"</tns:P_3D>");


                            // The pattern accepts exactly ten digits, where the first digit is not
                            // 0 and the second and third are not both 0. "1234563218" matches;
                            // "0123456789" and "1004563218" do not.
                            System.Text.RegularExpressions.Regex regex_nip = new System.Text.RegularExpressions.Regex(@"^[1-9]((\d[1-9])|([1-9]\d))\d{7}$");



                            // Only spaces and dashes are removed from the counterparty NIP, unlike
                            // the company NIP. A value that still carries letters, such as a "PL"
                            // prefix, fails the pattern.
                            string Nip = orgKorekta.nip.Replace(" ", "").Replace("-", "");

                            // A mismatch only shows an error window. The export continues, and the
                            // same Nip is still written below. An empty Nip skips the check.
                            if (regex_nip.IsMatch(Nip) == false && Nip != "")
                            {
                                cFunkcje.OknoWiadomosciBlad("Wartość nip " + Nip + " jest niepoprawna ze względu na wzorzec '[1-9]((\\d[1-9])|([1-9]\\d))\\d{7}'");
                            }

                            // For the six listed Skrot values, P_4A gets the company's EU prefix
                            // only when both the company and the counterparty have one. P_5A below
                            // needs only the counterparty's prefix.
                            if (mTypDokuFaktura.Skrot == "WDT" || mTypDokuFaktura.Skrot == "KWDT" || mTypDokuFaktura.Skrot == "FVW" || mTypDokuFaktura.Skrot == "KFVW" || mTypDokuFaktura.Skrot == "RAW" || mTypDokuFaktura.Skrot == "KRAW")
                            {
                                if (!string.IsNullOrEmpty(firma.nipPrefixUE) && !string.IsNullOrEmpty(orgKorekta.nipPrefixUE))
                                {
                                    wynikL.Add(@"<tns:P_4A>" + firma.nipPrefixUE + @"</tns:P_4A>");
                                }
                            }
                            if (!string.IsNullOrEmpty(firma.nip))
                            {
                                wynikL.Add(@"<tns:P_4B>" + firma.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + @"</tns:P_4B>");
                            }
                            if (mTypDokuFaktura.Skrot == "WDT" || mTypDokuFaktura.Skrot == "KWDT" || mTypDokuFaktura.Skrot == "FVW" || mTypDokuFaktura.Skrot == "KFVW" || mTypDokuFaktura.Skrot == "RAW" || mTypDokuFaktura.Skrot == "KRAW")
                            {
                                if (!string.IsNullOrEmpty(orgKorekta.nipPrefixUE))
                                {
                                    wynikL.Add(@"<tns:P_5A>" + orgKorekta.nipPrefixUE + @"</tns:P_5A>");
                                }
                            }
                            // The test reads orgKorekta.nip, but the cleaned Nip is what gets
                            // written.
                            if (!string.IsNullOrEmpty(orgKorekta.nip))
                            {
                                wynikL.Add(@"<tns:P_5B>" + Nip + @"</tns:P_5B>");
                            }
                        }
                        else
                        {
                            // In this branch P_2A takes the document's nrDokDostawcy instead of
                            // its own nazwa.
                            wynikL.Add(@"<tns:P_2A>" + Znak(orgKorekta.nrDokDostawcy) + @"</tns:P_2A>");

                            wynikL.Add(@"<tns:P_3A>" + Znak(firma.nazwa) + @"</tns:P_3A>");

                            string ul = null;

                            if (!mDanePodstawowe.AutomatycznieUL)
                            {
                                ul = orgKorekta.ulicaPelna;
                            }
                            else
                            {
                                if (orgKorekta.ulicaPelna.Length > 2)
                                {
                                    switch (orgKorekta.ulicaPelna.Substring(0, 3).ToLower())
                                    {
                                        case "ul.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        case "os.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        case "pl.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        case "al.":
                                            ul = orgKorekta.ulicaPelna;
                                            break;
                                        default:
                                            ul = "ul. " + orgKorekta.ulicaPelna;
                                            break;
                                    }
                                }
                                else
                                {
                                    ul = orgKorekta.ulicaPelna;
                                }
                            }

                            // Here the company address fills P_3B and the counterparty address
                            // fills P_3D, the reverse of the branch above.
                            wynikL.Add(@"<tns:P_3B>" + Znak(firma.ulicaPelna + ", " + firma.kodPocztowy + ", " + firma.miejscowosc) + @"</tns:P_3B>");

                            wynikL.Add(@"<tns:P_3C>" + Znak(orgKorekta.nazwaKontrahent) + @"</tns:P_3C>");
                            wynikL.Add(@"<tns:P_3D>" + Znak(ul + ", " + orgKorekta.kodPocztowy + ", " + orgKorekta.miasto) + @"</tns:P_3D>");


                            System.Text.RegularExpressions.Regex regex_nip = new System.Text.RegularExpressions.Regex(@"^[1-9]((\d[1-9])|([1-9]\d))\d{7}$");

                            string Nip = orgKorekta.nip.Replace(" ", "").Replace("-", "");

                            if (regex_nip.IsMatch(Nip) == false && Nip != "")
                            {
                                cFunkcje.OknoWiadomosciBlad("Wartość nip " + Nip + " jest niepoprawna ze względu na wzorzec '[1-9]((\\d[1-9])|([1-9]\\d))\\d{7}'");
                            }


                            // Mirror of the branch above: P_4A needs only the counterparty's
                            // prefix, and P_5A needs both prefixes.
                            if (mTypDokuFaktura.Skrot == "WDT" || mTypDokuFaktura.Skrot == "KWDT" || mTypDokuFaktura.Skrot == "FVW" || mTypDokuFaktura.Skrot == "KFVW" || mTypDokuFaktura.Skrot == "RAW" || mTypDokuFaktura.Skrot == "KRAW")
                            {
                                if (!string.IsNullOrEmpty(orgKorekta.nipPrefixUE))
                                {
                                    wynikL.Add(@"<tns:P_4A>" + orgKorekta.nipPrefixUE + @"</tns:P_4A>");
                                }
                            }
                            if (!string.IsNullOrEmpty(orgKorekta.nip))
                            {
                                wynikL.Add(@"<tns:P_4B>" + Nip + @"</tns:P_4B>");
                            }
                            if (mTypDokuFaktura.Skrot == "WDT" || mTypDokuFaktura.Skrot == "KWDT" || mTypDokuFaktura.Skrot == "FVW" || mTypDokuFaktura.Skrot == "KFVW" || mTypDokuFaktura.Skrot == "RAW" || mTypDokuFaktura.Skrot == "KRAW")
                            {
                                if (!string.IsNullOrEmpty(firma.nipPrefixUE) && !string.IsNullOrEmpty(orgKorekta.nipPrefixUE))
                                {
                                    wynikL.Add(@"<tns:P_5A>" + firma.nipPrefixUE + @"</tns:P_5A>");
                                }
                            }
                            if (!string.IsNullOrEmpty(firma.nip))
                            {
                                wynikL.Add(@"<tns:P_5B>" + firma.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + @"</tns:P_5B>");
                            }
                        }
                        // P_6 is written only when sprz differs from wyst and miesieczna is 0;
                        // otherwise the element is left out.
                        if (orgKorekta.sprz != orgKorekta.wyst && orgKorekta.miesieczna == 0)
                        {
                            wynikL.Add(@"<tns:P_6>" + orgKorekta.sprz.ToString("yyyy-MM-dd") + @"</tns:P_6>");
                        }


                        // Vat loads this document's VAT breakdown rows by id. The loop below reads
                        // one rate row at a time.
                        Vat = new cVat();
                        Vat.CzyJest(orgKorekta.id.ToString());
                        Vat.pierwszyRekord();

                        // The flags start as "false" and every amount as "0", so a rate with no
                        // matching row is still written, with the value 0.
                        string Podatki0203 = "false";
                        string Podatki0204 = "false";
                        string Podatki1401 = "0";
                        string Podatki1402 = "0";
                        string Podatki1403 = "0";
                        string Podatki1404 = "0";
                        string Podatki1405 = "0";
                        string Podatki1406 = "0";
                        string Podatki1501 = "0";
                        string Podatki1502 = "0";
                        string Podatki1503 = "0";
                        string Podatki1504 = "0";
                        string Podatki1505 = "0";
                        string Podatki1601 = "0";

                        // The loop runs until Vat.czyPoczatek() is true, moving on with
                        // nastepnyRekord after each row.
                        while (!Vat.czyPoczatek())
                        {



                            // Amounts are filled in only when marza is 0, so documents with a
                            // nonzero marza export every P_13 and P_14 value as "0". Each matching
                            // row overwrites its bucket: with two rows at the same rate, only the
                            // last row's amounts remain.
                            if (orgKorekta.marza == 0)
                            {
                                // 23% and 22% share the first bucket, and 8% and 7% share the
                                // second. In a foreign currency the tax is computed as
                                // brutto_waluta minus netto_waluta, so 123.00 - 100.00 gives
                                // 23.00.
                                if (Vat.vatStawkaWartosc == Convert.ToDecimal(0.23) || Vat.vatStawkaWartosc == Convert.ToDecimal(0.22))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        // The value is rounded to two places, then the separator
                                        // held in mDanePodstawowe.Przecinek is replaced by a dot.
                                        // With a comma separator, 1234.567 becomes 1234.57, prints
                                        // as "1234,57" and is written as "1234.57".
                                        Podatki1401 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        Podatki1501 = System.Decimal.Round(Vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1401 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        Podatki1501 = System.Decimal.Round(Vat.brutto_waluta - Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (Vat.vatStawkaWartosc == Convert.ToDecimal(0.08) || Vat.vatStawkaWartosc == Convert.ToDecimal(0.07))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        Podatki1402 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        Podatki1502 = System.Decimal.Round(Vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1402 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        Podatki1502 = System.Decimal.Round(Vat.brutto_waluta - Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (Vat.vatStawkaWartosc == Convert.ToDecimal(0.05))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        Podatki1403 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        Podatki1503 = System.Decimal.Round(Vat.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1403 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        Podatki1503 = System.Decimal.Round(Vat.brutto_waluta - Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }

                                }
                                else if (Vat.vatStawka.ToLower() == "zw")
                                {
                                    if (Waluta == "PLN")
                                    {
                                        Podatki1601 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1601 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (Vat.vatStawka.ToLower() == "oo" || Vat.vatStawka.ToLower() == "nieop." || Vat.vatStawka.ToLower() == "nieop")
                                {
                                    if (Waluta == "PLN")
                                    {
                                        Podatki1404 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1404 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (Vat.vatStawka.ToLower() == "np" || Vat.vatStawka.ToLower() == "np.")
                                {
                                    if (Waluta == "PLN")
                                    {
                                        Podatki1405 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1405 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }
                                else if (Vat.vatStawkaWartosc == Convert.ToDecimal(0))
                                {
                                    if (Waluta == "PLN")
                                    {
                                        Podatki1406 = System.Decimal.Round(Vat.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                    else
                                    {
                                        Podatki1406 = System.Decimal.Round(Vat.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    }
                                }

                            }

                            // P_18 and P_19 become true when any VAT row has the matching rate,
                            // and stay true for later rows. For example, a "zw" row followed by
                            // a 23% row gives P_19 true.
                            if (Podatki0203 == "true" || Vat.vatStawka.ToLower() == "oo" || Vat.vatStawka.ToLower() == "nieop." || Vat.vatStawka.ToLower() == "nieop")
                            {
                                Podatki0203 = "true";
                            }
                            else
                            {
                                Podatki0203 = "false";
                            }

                            if (Podatki0204 == "true" || Vat.vatStawka.ToLower() == "zw")
                            {
                                Podatki0204 = "true";
                            }
                            else
                            {
                                Podatki0204 = "false";
                            }




                            Vat.nastepnyRekord();

                        }

                        // All seven P_13 elements and five P_14 elements are always written, in
                        // this fixed order. P_14_4 and P_14_5 are never assigned above, so they
                        // always hold "0".
                        wynikL.Add(@"<tns:P_13_1>" + Podatki1401 + @"</tns:P_13_1>");
                        wynikL.Add(@"<tns:P_14_1>" + Podatki1501 + @"</tns:P_14_1>");

                        wynikL.Add(@"<tns:P_13_2>" + Podatki1402 + @"</tns:P_13_2>");
                        wynikL.Add(@"<tns:P_14_2>" + Podatki1502 + @"</tns:P_14_2>");

                        wynikL.Add(@"<tns:P_13_3>" + Podatki1403 + @"</tns:P_13_3>");
                        wynikL.Add(@"<tns:P_14_3>" + Podatki1503 + @"</tns:P_14_3>");

                        wynikL.Add(@"<tns:P_13_4>" + Podatki1404 + @"</tns:P_13_4>");
                        wynikL.Add(@"<tns:P_14_4>" + Podatki1504 + @"</tns:P_14_4>");

                        wynikL.Add(@"<tns:P_13_5>" + Podatki1405 + @"</tns:P_13_5>");
                        wynikL.Add(@"<tns:P_14_5>" + Podatki1505 + @"</tns:P_14_5>");


                        wynikL.Add(@"<tns:P_13_6>" + Podatki1406 + @"</tns:P_13_6>");
                        wynikL.Add(@"<tns:P_13_7>" + Podatki1601 + @"</tns:P_13_7>");


                        // P_15 is the document's gross total, and it is written without the
                        // two-place rounding used for the other amounts.
                        if (Waluta == "PLN")
                        {
                            wynikL.Add(@"<tns:P_15>" + orgKorekta.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_15>");
                        }
                        else
                        {
                            wynikL.Add(@"<tns:P_15>" + orgKorekta.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_15>");
                        }
                        // P_16 follows the global MetodaKasowa setting, so it is the same for
                        // every invoice.
                        if (mDanePodstawowe.MetodaKasowa)
                        {
                            wynikL.Add(@"<tns:P_16>true</tns:P_16>");
                        } else
                        {
                            wynikL.Add(@"<tns:P_16>false</tns:P_16>");
                        }


                        // P_17, P_20, P_21 and P_23 are always false.
                        wynikL.Add(@"<tns:P_17>false</tns:P_17>");
                        wynikL.Add(@"<tns:P_18>" + Podatki0203 + @"</tns:P_18>");
                        wynikL.Add(@"<tns:P_19>" + Podatki0204 + @"</tns:P_19>");
                        wynikL.Add(@"<tns:P_20>false</tns:P_20>");
                        wynikL.Add(@"<tns:P_21>false</tns:P_21>");
                        wynikL.Add(@"<tns:P_23>false</tns:P_23>");

                        // A marza of 0 writes both P_106E flags as false. A marza of 2 sets only
                        // P_106E_2. Every other value sets P_106E_3 and adds a P_106E_3A text
                        // chosen by marza 1, marza 3, or anything else.
                        if (orgKorekta.marza == 0)
                        {
                            wynikL.Add(@"<P_106E_2>false</P_106E_2>");
                            wynikL.Add(@"<P_106E_3>false</P_106E_3>");
                        }
                        else if (orgKorekta.marza == 2)
                        {
                            wynikL.Add(@"<tns:P_106E_2>true</tns:P_106E_2>");
                        }
                        else
                        {
                            wynikL.Add(@"<tns:P_106E_2>false</tns:P_106E_2>");
                            wynikL.Add(@"<tns:P_106E_3>true</tns:P_106E_3>");

                            if (orgKorekta.marza == 1)
                            {
                                wynikL.Add(@"<tns:P_106E_3A>procedura marży - towary używane</tns:P_106E_3A>");
                            }
                            else if (orgKorekta.marza == 3)
                            {
                                wynikL.Add(@"<tns:P_106E_3A>procedura marży - dzieła sztuki</tns:P_106E_3A>");
                            }
                            else
                            {
                                wynikL.Add(@"<tns:P_106E_3A>procedura marży - przedmioty kolekcjonerskie i antyki</tns:P_106E_3A>");
                            }
                        }
                        // ZAL takes precedence. A document with Skrot "ZAL" or czyKoncowa 1 is ZAL
                        // even when skorygowany is positive. Otherwise a positive skorygowany
                        // gives KOREKTA, and everything else gives VAT.
                        wynikL.Add(@"<tns:RodzajFaktury>" + ((mTypDokuFaktura.Skrot == "ZAL" || orgKorekta.czyKoncowa == 1) ? "ZAL" : (orgKorekta.skorygowany > 0 ? "KOREKTA" : "VAT")) + @"</tns:RodzajFaktury>");

                        // orgFakturaKorygowana is null only until the first correction is met;
                        // after that it keeps the last loaded document. The skorygowany test is
                        // therefore what limits these elements to corrections.
                        if (orgKorekta.skorygowany > 0 && orgFakturaKorygowana != null)
                        {
                            wynikL.Add(@"<tns:PrzyczynaKorekty>" + Znak(orgKorekta.przyczyna) + @"</tns:PrzyczynaKorekty>");
                            wynikL.Add(@"<tns:NrFaKorygowanej>" + Znak(orgFakturaKorygowana.nazwa) + @"</tns:NrFaKorygowanej>");
                            wynikL.Add(@"<tns:OkresFaKorygowanej>" + orgFakturaKorygowana.wyst.ToString("yyyy-MM-dd") + @"</tns:OkresFaKorygowanej>");
                        }

                        // When czyZaliczka is above 0, the gross and VAT totals are written,
                        // rounded, in PLN or in the currency according to Waluta.
                        if (orgKorekta.czyZaliczka > 0)
                        {
                            if (Waluta == "PLN")
                            {
                                wynikL.Add(@"<tns:ZALZaplata>" + System.Decimal.Round(orgKorekta.brutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:ZALZaplata>");
                                wynikL.Add(@"<tns:ZALPodatek>" + System.Decimal.Round(orgKorekta.vat, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:ZALPodatek>");
                            }
                            else
                            {
                                wynikL.Add(@"<tns:ZALZaplata>" + System.Decimal.Round(orgKorekta.bruttoWaluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:ZALZaplata>");
                                wynikL.Add(@"<tns:ZALPodatek>" + System.Decimal.Round(orgKorekta.vatWaluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:ZALPodatek>");
                            }
                        }

                        wynikL.Add(@"</tns:Faktura>");


                        // Each invoice adds its gross total rounded to two places with
                        // decimal.Round's default round-half-to-even. So 10.005 adds 10.00, and
                        // two such invoices give 20.00.
                        if (Waluta == "PLN")
                        {
                            faCtrl2 += decimal.Round(orgKorekta.brutto, 2);
                        }
                        else
                        {
                            faCtrl2 += decimal.Round(orgKorekta.bruttoWaluta, 2);
                        }

                        //pozycje 
                        pozOrg.nrDok = orgKorekta.id;
                        pozOrg.CzyJest();
                        pozOrg.pierwszyRekord();
                        // Each line item is counted in ewCtrl1 and written to the separate
                        // FakturaWiersz list, not to wynikL.
                        while (!pozOrg.czyPoczatek())
                        {
                            ewCtrl1++;

                            FakturaWiersz.Add(@"<tns:FakturaWiersz xmlns = ""http://jpk.mf.gov.pl/wzor/2016/03/09/03095/"" typ = ""G"" >");

                            // P_2B repeats the document number chosen for P_2A, using the same
                            // rodzaj test.
                            if (mTypDokuFaktura.rodzaj == 0)
                            {
                                FakturaWiersz.Add(@"<tns:P_2B>" + Znak(orgKorekta.nazwa) + @"</tns:P_2B>");
                            }
                            else
                            {
                                FakturaWiersz.Add(@"<tns:P_2B>" + Znak(orgKorekta.nrDokDostawcy) + @"</tns:P_2B>");
                            }

                            FakturaWiersz.Add(@"<tns:P_7>" + Znak(pozOrg.nazwa) + @"</tns:P_7>");
                            // An empty unit, after escaping, is written as "brak".
                            FakturaWiersz.Add(@"<tns:P_8A>" + (Znak(pozOrg.jm) != "" ? Znak(pozOrg.jm) : "brak") + @"</tns:P_8A>");
                            // The quantity is not rounded; only its separator is replaced.
                            FakturaWiersz.Add(@"<tns:P_8B>" + (pozOrg.ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".")) + @"</tns:P_8B>");
                            // Rows of documents with a nonzero marza get only the gross price P_9B
                            // and no net price P_9A.
                            if (orgKorekta.marza == 0)
                            {
                                if (Waluta == "PLN")
                                {
                                    FakturaWiersz.Add(@"<tns:P_9A>" + System.Decimal.Round(pozOrg.cena, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_9A>");
                                    FakturaWiersz.Add(@"<tns:P_9B>" + System.Decimal.Round(pozOrg.cenaBrutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_9B>");
                                }
                                else
                                {
                                    FakturaWiersz.Add(@"<tns:P_9A>" + System.Decimal.Round(pozOrg.cena_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_9A>");
                                    FakturaWiersz.Add(@"<tns:P_9B>" + System.Decimal.Round(pozOrg.cenaBrutto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_9B>");
                                }
                            }
                            else
                            {
                                if (Waluta == "PLN")
                                {
                                    FakturaWiersz.Add(@"<tns:P_9B>" + System.Decimal.Round(pozOrg.cenaBrutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_9B>");
                                }
                                else
                                {
                                    FakturaWiersz.Add(@"<tns:P_9B>" + System.Decimal.Round(pozOrg.cenaBrutto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_9B>");
                                }
                            }
                            if (orgKorekta.marza == 0)
                            {
                                if (Waluta == "PLN")
                                {
                                    // P_10 is the quantity times the net price, rounded, minus the
                                    // stored net value. For ilosc 3 at cena 10.00 with netto
                                    // 27.00, that is 30.00 - 27.00 = 3.00. A nonzero marza writes
                                    // 0.
                                    FakturaWiersz.Add(@"<tns:P_10>" + ((System.Decimal.Round(-pozOrg.netto + decimal.Round((pozOrg.ilosc * pozOrg.cena), 2), 2)).ToString().Replace(mDanePodstawowe.Przecinek, ".")) + @"</tns:P_10>");
                                }
                                else
                                {
                                    FakturaWiersz.Add(@"<tns:P_10>" + ((System.Decimal.Round(-pozOrg.netto_waluta + decimal.Round((pozOrg.ilosc * pozOrg.cena_waluta), 2), 2)).ToString().Replace(mDanePodstawowe.Przecinek, ".")) + @"</tns:P_10>");
                                }
                            }
                            else
                            {
                                FakturaWiersz.Add(@"<tns:P_10>0</tns:P_10>");
                            }

                            // Only rows with marza 0 add to ewCtrl2. Rows with a nonzero marza
                            // count in LiczbaWierszyFaktur, add nothing to WartoscWierszyFaktur,
                            // and get a P_11 of 0.
                            if (orgKorekta.marza == 0)
                            {
                                if (Waluta == "PLN")
                                {                               
                                    ewCtrl2 += decimal.Round(pozOrg.netto, 2);
                                    FakturaWiersz.Add(@"<tns:P_11>" + System.Decimal.Round(pozOrg.netto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_11>");
                                }
                                else
                                {
                                    ewCtrl2 += decimal.Round(pozOrg.netto_waluta, 2);
                                    FakturaWiersz.Add(@"<tns:P_11>" + System.Decimal.Round(pozOrg.netto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_11>");
                                }
                            }
                            else
                            {
                                FakturaWiersz.Add(@"<tns:P_11>0</tns:P_11>");
                            }
                            // The gross amount P_11A is written for every row, whatever the marza.
                            if (Waluta == "PLN")
                            {
                                FakturaWiersz.Add(@"<tns:P_11A>" + System.Decimal.Round(pozOrg.brutto, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_11A>");
                            }
                            else
                            {
                                FakturaWiersz.Add(@"<tns:P_11A>" + System.Decimal.Round(pozOrg.brutto_waluta, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:P_11A>");
                            }
                            if (orgKorekta.marza == 0)
                            {
                                // The rate text loses its "%" and the oo, nieop and np spellings
                                // become "0": "23%" gives "23", and "np." gives "0". The dotted
                                // forms are replaced before the bare ones, so no dot is left
                                // behind. Other texts, such as "zw", pass through unchanged, and
                                // only the listed upper- and lower-case spellings are mapped.
                                FakturaWiersz.Add(@"<tns:P_12>" + pozOrg.vatStawka.Replace("%", "").Replace("oo", "0").Replace("OO", "0").Replace("nieop.", "0").Replace("nieop", "0").Replace("np.", "0").Replace("NP.", "0").Replace("np", "0").Replace("NP", "0") + @"</tns:P_12>");
                            }
                            else
                            {
                                FakturaWiersz.Add(@"<tns:P_12>0</tns:P_12>");
                            }

                            FakturaWiersz.Add(@"</tns:FakturaWiersz>");


                            pozOrg.nastepnyRekord();
                        }

                        // The loop moves to the next document only after all items of this one are
                        // collected.
                        ZestawRekordowDok.nastepnyRekord();

                    }

                    //faktury

                    wynikL.Add(@"<tns:FakturaCtrl>");
                    // The count is faCtrl1, so it equals the number of Faktura elements written.
                    wynikL.Add(@"<tns:LiczbaFaktur>" + faCtrl1.ToString() + @"</tns:LiczbaFaktur>");
                    wynikL.Add(@"<tns:WartoscFaktur>" + System.Decimal.Round(faCtrl2, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:WartoscFaktur>");
                    wynikL.Add(@"</tns:FakturaCtrl>");

                    // The rate list is fixed and does not depend on the rates found in the
                    // documents.
                    wynikL.Add(@"<tns:StawkiPodatku>");
                    wynikL.Add(@"<tns:Stawka1>0.23</tns:Stawka1>");
                    wynikL.Add(@"<tns:Stawka2>0.08</tns:Stawka2>");
                    wynikL.Add(@"<tns:Stawka3>0.05</tns:Stawka3>");
                    wynikL.Add(@"<tns:Stawka4>0.00</tns:Stawka4>");
                    wynikL.Add(@"<tns:Stawka5>0.00</tns:Stawka5>");
                    wynikL.Add(@"</tns:StawkiPodatku>");

                    // The line items are appended here, after FakturaCtrl and StawkiPodatku, in
                    // the same document order as the Faktura elements.
                    foreach (string line in FakturaWiersz)
                    {
                        wynikL.Add(line);
                    }

                    wynikL.Add(@"<tns:FakturaWierszCtrl>");
                    wynikL.Add(@"<tns:LiczbaWierszyFaktur>" + ewCtrl1.ToString() + @"</tns:LiczbaWierszyFaktur>");
                    wynikL.Add(@"<tns:WartoscWierszyFaktur>" + System.Decimal.Round(ewCtrl2, 2).ToString().Replace(mDanePodstawowe.Przecinek, ".") + @"</tns:WartoscWierszyFaktur>");
                    wynikL.Add(@"</tns:FakturaWierszCtrl>");

                    wynikL.Add("</tns:JPK>");

                    // Nothing reaches the file before this loop; Close flushes the writer.
                    foreach (string line in wynikL)
                    {
                        Plik.WriteLine(line);
                    }

                    Plik.Close();



                }
                // Shown only when the using block finishes without an exception.
                cFunkcje.OknoWiadomosciInformacyjne("Plik JPK-FA wygenerowany i zapisany w " + nazwaPliku);
            }



            catch
            {
                // The bare catch turns any failure inside the try, whether from the database, the
                // record sets or the file, into this one generic message, and the method then
                // returns normally.
                cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku JPK-FA.");
            }

        }


    }
}
