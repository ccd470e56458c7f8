/*
 * Builds a JPK_VAT variant 3 XML file from the sales documents in the dok table and, if asked,
 * from the purchase documents too, then writes it to a chosen path. Generuj turns the optional
 * date bounds into SQL filter fragments and runs one query for sales and one for purchases. For
 * each row it loads the full record through cDok and its VAT lines through cVat. Sales amounts are
 * sorted into K_ fields by rate and summed into a control total of output tax. Purchase rows take
 * their net and tax either from cZapiszVat.PrzeliczVatKoszty or from the document totals. All XML
 * lines are collected in a list and written in one pass at the end, and success or failure is
 * shown to the user through cFunkcje message boxes rather than returned.
 */
#nullable disable                   //warning CS8632

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz.JPKVAT
{
    /// <summary>
    /// Has no fields, so one instance can run Generuj repeatedly; the shared settings it reads all
    /// come from mDanePodstawowe.
    /// </summary>
    class cJPK_VAT_3
    {
        /// <summary>
        /// Escapes the five XML special characters in free text and passes the result, with 256, to
        /// cRozszerzenia.PrzytnijTekst. The ampersand is replaced first so the entities added by
        /// the later replacements are not escaped a second time; for example, A&amp;B &lt;x&gt;
        /// becomes A&amp;amp;B &amp;lt;x&amp;gt;. A null tekst throws on the first Replace.
        /// </summary>
        public string Znak(string tekst)
        {
            string a;
            a = cRozszerzenia.PrzytnijTekst(tekst.Replace("&", "&amp;").Replace("'", "&apos;").Replace(">", "&gt;").Replace("<", "&lt;").Replace("\"", "&quot;"), 256);
            return a;            
        }
        /// <summary>
        /// Writes the whole file in one call. od_dnia and do_dnia are date strings read with
        /// Convert.ToDateTime; either may be empty for the SQL filters, but the header needs both.
        /// Zakupowe adds the purchase section, Paragony switches the sales type list, and typdaty
        /// "1" changes which date column filters sales. The outcome is shown in a message box and
        /// nothing is returned.
        /// </summary>
        public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, bool Zakupowe, bool Paragony, string typdaty, int cel = 0 /* 0 - Złożenie pliku JPK, 1 - Korekta pliku JPK*/) 
        {
            // The check is against the empty string only. A null nazwaPliku passes here and fails
            // later when the FileStream is opened, and the catch reports that as the error box.
            if (nazwaPliku=="")
            {//w tradycyjnej fakturze gdy brak numeru dokumentu dajemy w miejsce nazwaPliku pusty ciąg, aby nie generować pliku jpk_vat 7 lipiec 2025
                return;
            }
            IZestawRekordowService zestaw;
            cFirma firma =new cFirma();
            List<string> mystring = new List<string>();
            string mySQL1;
            string mySQL2;
            string pom1=null;
            string pom2=null;
            string typDokumentuSprzedaz;
            string typDokumentuZakup;
            // Paragony picks which predefined list of sales document types goes into the IN
            // clause. Purchases use cTypDokZapytanieSelect.ZakupoweWRejestrze in every case.
            if (Paragony)
            {
                typDokumentuSprzedaz = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;
            }
            else
            {
                typDokumentuSprzedaz = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezOSSiParagonow;
            }
            typDokumentuZakup = cTypDokZapytanieSelect.ZakupoweWRejestrze;
            cDok dok;
            // w1, w2 and w3 are the same date filter applied to three columns: wyst for w1, otrz
            // for w2 and sprz for w3. Each starts empty, so with no bounds the queries select
            // every document of the listed types.
            string w1 = "";
            string w2 = "";
            string w3 = "";
            // These two conversions run before the try block. A date string that
            // Convert.ToDateTime cannot read therefore throws out of Generuj to the caller instead
            // of showing the error box.
            if (!string.IsNullOrEmpty(od_dnia))
            {
                pom1 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(System.Convert.ToDateTime(od_dnia));
            }

            if (!string.IsNullOrEmpty(do_dnia))
            {
                pom2 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(System.Convert.ToDateTime(do_dnia));
            }
                // There are four cases. Both bounds give an inclusive range, or an equality test
                // when the two strings match; one bound gives an open range; no bounds leave the
                // filters empty. The equality test compares the raw strings, so the same day
                // written two ways takes the range branch, which selects the same rows.
                if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                {
                    if (od_dnia == do_dnia)
                    {
                        // With both bounds given as the same text, w1 becomes " and
                        // (wyst=<date>)", using the date text produced by
                        // OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL.
                        w2 = " and  (otrz=" + pom1 + ")  ";
                        w1 = " and  (wyst=" + pom1 + ")  ";
                        w3 = " and  (sprz=" + pom1 + ")  ";
                    }
                    else
                    {
                        w2 = " and  ((otrz>=" + pom1 + ") and (otrz<=" + pom2 + ")) ";
                        w1 = " and  ((wyst>=" + pom1 + ") and (wyst<=" + pom2 + ")) ";
                        w3 = " and  ((sprz>=" + pom1 + ") and (sprz<=" + pom2 + ")) ";
                    }
                }
                else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
                {
                    w2 = " and ((otrz>=" + pom1 + ") ) ";
                    w1 = " and ((wyst>=" + pom1 + ") ) ";
                    w3 = " and ((sprz>=" + pom1 + ") ) ";
                }
                else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
                {
                    w2 = " and  ((otrz<=" + pom2 + ")) ";
                    w1 = " and  ((wyst<=" + pom2 + ")) ";
                    w3 = " and  ((sprz<=" + pom2 + ")) ";
                }

            // With typdaty "1", each sales document picks its own date column. Before the cutoff
            // in the query, and after it when mc is true, it is filtered by wyst (w1); after the
            // cutoff with mc false it is filtered by sprz (w3). Any other typdaty filters sales by
            // wyst only. Purchases are filtered by otrz (w2) in every case.
            if (typdaty == "1")
            {
                // mDanePodstawowe.MySql equal to 1 uses quoted date literals. Any other value
                // writes the same cutoff between # signs, the Access SQL form of a date literal.
                if (mDanePodstawowe.MySql == 1)
                {
                    mySQL1 = "SELECT id,kraj,nip2 FROM  dok " + "  " +
                            "  where   dok.typ in (" + typDokumentuSprzedaz + ") " +
                           " and  ((sprz<'2014-01-01' " + w1 + " ) or (sprz>='2014-01-01' and mc= true " + w1 + " ) or " +
                                    "  (sprz>='2014-01-01' and mc=false " + w3 + " ) ) ";
                    mySQL2 = "SELECT id,kraj FROM  dok " +
                        "  where   dok.typ in (" + typDokumentuZakup + ") " + w2 + "  ";
                }
                else
                {
                    mySQL1 = "SELECT id,kraj,nip2 FROM  dok  " + "" +
                            "  where   dok.typ in (" + typDokumentuSprzedaz + ") " +
                                " and  ((sprz<#2014-01-01# " + w1 + " ) or (sprz>=#2014-01-01# and mc= true " + w1 + " ) or " +
                            "  (sprz>=#2014-01-01# and mc=false " + w3 + " ) )";

                    mySQL2 = " SELECT id,kraj FROM  dok " +
                          "  where   dok.typ in (" + typDokumentuZakup + ") " + w2 + "  ";
                }
            }
            else
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    mySQL1 = "SELECT id,kraj,nip2 FROM  dok " + "  " +
                            "  where   dok.typ in (" + typDokumentuSprzedaz + ") " +
                       " " + w1 + "  ";
                    mySQL2 = "SELECT id,kraj FROM  dok " +
                        "  where   dok.typ in (" + typDokumentuZakup + ") " + w2 + "  ";
                }
                else
                {
                    mySQL1 = "SELECT id,kraj,nip2 FROM  dok  " + "" +
                            "  where   dok.typ in (" + typDokumentuSprzedaz + ")  " + w1 + " ";

                    mySQL2 = " SELECT id,kraj FROM  dok " +
                          "  where   dok.typ in (" + typDokumentuZakup + ") " + w2 + "  ";
                    }
            }
            // Both queries share this ordering, so the LpSprzedazy and LpZakupu numbers follow
            // issue date and then document number.
            mySQL1 = mySQL1 + "  ORDER BY wyst , nr;";
            mySQL2 = mySQL2 + "  ORDER BY wyst , nr;";
            // One cDok instance is reused for every row: CzyJestDokumentPoId reloads it from the
            // id that the query returns.
            dok = new cDok();
            try
            {
                System.IO.StreamWriter sw;
                // FileMode.Create creates or truncates the file before any document is read.
                // Nothing is written until the whole line list is built, so an exception while
                // reading documents leaves the file empty and shows the error box.
                using (System.IO.FileStream fs = new System.IO.FileStream(nazwaPliku, System.IO.FileMode.Create))
                {
                    // A StreamWriter built on a stream without an explicit encoding writes UTF-8
                    // without a byte order mark, which matches the encoding declared in the first
                    // XML line.
                    sw = new System.IO.StreamWriter(fs);
                    mystring.Add("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
                    mystring.Add("<tns:JPK xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" xmlns:tns=\"http://jpk.mf.gov.pl/wzor/2017/11/13/1113/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
                    mystring.Add("<tns:Naglowek>");
                    mystring.Add("<tns:KodFormularza kodSystemowy=\"JPK_VAT (3)\" wersjaSchemy=\"1-1\">JPK_VAT</tns:KodFormularza>");
                    mystring.Add("<tns:WariantFormularza>3</tns:WariantFormularza>");
                    // cel is written exactly as passed. The parameter comment lists 0 and 1 as the
                    // meaningful values, and nothing here checks the range.
                    mystring.Add("<tns:CelZlozenia>" + cel.ToString() + "</tns:CelZlozenia>");
                    mystring.Add("<tns:DataWytworzeniaJPK>" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ssZ") + "</tns:DataWytworzeniaJPK>");
                    // Unlike the SQL filters, the header needs both dates. Convert.ToDateTime on
                    // an empty string throws a FormatException inside the try, so a missing bound
                    // ends in the error box.
                    mystring.Add("<tns:DataOd>" + System.Convert.ToDateTime(od_dnia).ToString("yyyy-MM-dd") + "</tns:DataOd>");
                    mystring.Add("<tns:DataDo>" + System.Convert.ToDateTime(do_dnia).ToString("yyyy-MM-dd") + "</tns:DataDo>");
                    mystring.Add("<tns:NazwaSystemu>" + mDanePodstawowe.NazwaProgramu + " wersja " + Application.ProductVersion + "</tns:NazwaSystemu>");
                    mystring.Add("</tns:Naglowek>");
                    mystring.Add("<tns:Podmiot1>");
                    // Spaces, dashes and every occurrence of PL are removed, so PL 123-456-78-90
                    // becomes 1234567890. The NIP is not passed through Znak.
                    mystring.Add("<tns:NIP>" + firma.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + "</tns:NIP>");
                    mystring.Add("<tns:PelnaNazwa>" + Znak(firma.nazwa) + "</tns:PelnaNazwa>");
                    // Email is written only when it is not an empty string.
                    if (firma.email != "")
                    {
                        mystring.Add("<tns:Email>" + Znak(firma.email) + "</tns:Email>");
                    }
                    mystring.Add("</tns:Podmiot1>");
                    // zestaw walks the sales query. p numbers the rows from 1, and pvat adds up
                    // output tax across all rows for the control section.
                    zestaw = new ZestawRekordowService(mySQL1);
                    zestaw.pierwszyRekord();
                    int p = 0;
                    decimal pvat;
                    pvat = 0;

                    while (!zestaw.czyKoniec())
                    {
                        p = p + 1;
                        // Only id is taken from the query row to reload dok. The nip2 and kraj
                        // values used in the EU checks below are still read from the query row,
                        // not from dok.
                        dok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                        cTypDok typDok = new cTypDok(dok.typ);
                        mystring.Add("<tns:SprzedazWiersz >");
                        mystring.Add("<tns:LpSprzedazy>" + p.ToString() + "</tns:LpSprzedazy>");
                        // For the six listed type codes, the document's nipPrefixUE is put in
                        // front, so prefix DE with NIP 123 456-789 becomes DE123456789. Spaces and
                        // dashes are stripped from both parts, and an empty nip gives brak even
                        // for those types.
                        mystring.Add("<tns:NrKontrahenta>" + (dok.nip == "" ? "brak" : (typDok.Skrot == "WDT"||typDok.Skrot== "KWDT"|| typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW" ? dok.nipPrefixUE.Replace(" ", "").Replace("-", "") : "") + dok.nip.Replace(" ", "").Replace("-", "")) + "</tns:NrKontrahenta>");
                        mystring.Add("<tns:NazwaKontrahenta>" + Znak(dok.nazwaKontrahent) + "</tns:NazwaKontrahenta>");
                        string uli=null;
                        // With mDanePodstawowe.AutomatycznieUL on, a street that does not start
                        // with ul., os., pl. or al. (in any case) gets ul. put in front, so Długa
                        // 5 becomes ul. Długa 5 while Al. Jana stays as is. Streets of two
                        // characters or fewer are kept unchanged, which also keeps Substring(0, 3)
                        // from throwing.
                        if (!mDanePodstawowe.AutomatycznieUL)
                        {
                            uli=dok.ulicaPelna;
                                } else
                        if (dok.ulicaPelna.Length>2)
                        {
                            switch (dok.ulicaPelna.Substring(0, 3).ToLower())
                            {
                                case "ul.":
                                    uli=dok.ulicaPelna;
                                    break;
                                case "os.":
                                    uli=dok.ulicaPelna;
                                    break;
                                case "pl.":
                                    uli=dok.ulicaPelna;
                                    break;
                                case "al.":
                                    uli=dok.ulicaPelna;
                                    break;
                                default:
                                    uli="ul. "+dok.ulicaPelna;
                                    break;
                            }
                        }
                        else
                        {
                            uli = dok.ulicaPelna;
                        }
                        // An empty street turns the whole address into brak. Otherwise the street,
                        // the trimmed postcode and the city are joined with commas and escaped
                        // together.
                        mystring.Add("<tns:AdresKontrahenta>" + Znak(uli == "" ? "brak" : uli + ", " + dok.kodPocztowy.Trim() + ", " +
                            dok.miasto) + "</tns:AdresKontrahenta>");
                        mystring.Add("<tns:DowodSprzedazy>" + Znak(dok.nazwa) + "</tns:DowodSprzedazy>");
                        mystring.Add("<tns:DataWystawienia>" + dok.wyst.ToString("yyyy-MM-dd") + "</tns:DataWystawienia>");
                        // DataSprzedazy is written only when miesieczna is 0; otherwise the
                        // element is left out entirely.
                        if (dok.miesieczna == 0)
                        {
                            mystring.Add("<tns:DataSprzedazy>" + dok.sprz.ToString("yyyy-MM-dd") + "</tns:DataSprzedazy>");
                        }

                        mySQL1 = "select * from vat where iddok=" + zestaw.wartoscCalkowita("id").ToString();
                        IZestawRekordowService wbron = new ZestawRekordowService(mySQL1);

                        // vat holds this document's VAT lines. The loop below reads vatStawka
                        // (text code), vatStawkaWartosc (numeric rate), netto and vat from the
                        // current line.
                        cVat vat = new cVat();
                        vat.CzyJest(dok.id.ToString());
                        vat.pierwszyRekord();
                        // k10 to k39 are per-document totals named after the K_ elements they are
                        // written to. They restart at zero for each sales row.
                        decimal k10 = 0;
                        decimal k11 = 0;
                        decimal k12 = 0;
                        decimal k13 = 0;
                        decimal k14 = 0;
                        decimal k15 = 0;
                        decimal k16 = 0;
                        decimal k17 = 0;
                        decimal k18 = 0;
                        decimal k19 = 0;
                        decimal k20 = 0;
                        decimal k21 = 0;
                        decimal k22 = 0;
                        decimal k23 = 0;
                        decimal k24 = 0;
                        decimal k25 = 0;
                        decimal k26 = 0;
                        decimal k27 = 0;
                        decimal k28 = 0;
                        decimal k29 = 0;
                        decimal k30 = 0;
                        decimal k31 = 0;
                        decimal k32 = 0;
                        decimal k33 = 0;
                        decimal k34 = 0;
                        decimal k35 = 0;
                        decimal k36 = 0;
                        decimal k37 = 0;
                        decimal k38 = 0;
                        decimal k39 = 0;
                        

                        // Every path through the body must call vat.nastepnyRekord before it loops
                        // or continues, as both EU branches do before continue. A new branch that
                        // skipped that call would keep the loop from moving on.
                        while (!vat.czyPoczatek())
                        {
                            // These supply types with a foreign nip2 (non-empty and not pl) are
                            // not sorted by rate. Instead, this document's item lines at this rate
                            // are read again, split into goods and services, and corrections are
                            // subtracted. With nip2 empty or pl, the line falls through to the
                            // rate buckets below.
                            if (typDok.Skrot == "WDT"||typDok.Skrot== "KWDT")
                            {
                                if (zestaw.wartoscTekstowa("nip2") != "" && zestaw.wartoscTekstowa("nip2").ToLower() != "pl")
                                {
                                        // The rate code is compared as text against dane.vat.
                                        // Single quotes in it are doubled so that a code
                                        // containing one stays inside the SQL literal.
                                        IZestawRekordowService towary =
                                            new ZestawRekordowService(
                                                "SELECT netto,rodzaj,korekta FROM (dane inner join towar on dane.idtow=towar.id) where  nrdok=" + zestaw.wartoscCalkowita("id").ToString() + " and dane.vat='" + vat.vatStawka.Replace("'", "''") + "'");
                                        decimal towaryNetto = 0;
                                        decimal uslugiNetto = 0;
                                        while (!towary.czyKoniec())
                                        {
                                            // rodzaj 0 counts as goods and any other value as
                                            // services. Each line's netto is rounded to two places
                                            // with decimal.Round, which rounds halves to even, so
                                            // 10.125 becomes 10.12.
                                            if (towary.wartoscDziesietna("rodzaj") == 0)
                                            {
                                                towaryNetto = towaryNetto + decimal.Round(towary.wartoscDziesietna("netto"), 2);
                                    }
                                    else
                                    {
                                                uslugiNetto = uslugiNetto + decimal.Round(towary.wartoscDziesietna("netto"), 2);
                                    }
                                            // A positive korekta is the id of another dane line,
                                            // and that line's netto is subtracted according to its
                                            // own rodzaj. For example, a 100.00 goods line whose
                                            // korekta points at a 30.00 goods line adds 70.00 to
                                            // towaryNetto.
                                            if (towary.wartoscCalkowita("korekta")>0)
                                            {
                                                IZestawRekordowService korI =
                                                    new ZestawRekordowService(
                                                        "SELECT netto,rodzaj,korekta FROM (dane inner join towar on dane.idtow=towar.id) where  dane.id=" + towary.wartoscCalkowita("korekta").ToString());
                                                while (!korI.czyKoniec())
                                                {
                                                    if (korI.wartoscDziesietna("rodzaj") == 0)
                                                    {
                                                        towaryNetto = towaryNetto - decimal.Round(korI.wartoscDziesietna("netto"), 2);
                                                    }
                                                    else
                                                    {
                                                        uslugiNetto = uslugiNetto - decimal.Round(korI.wartoscDziesietna("netto"), 2);
                                                    }

                                                    korI.nastepnyRekord();
                                                }
                                            }
                                            towary.nastepnyRekord();
                                    }
                                    // Goods go to K_21; services are added to both K_11 and K_12.
                                    k21 = k21 + towaryNetto;
                                    k11 = k11 + uslugiNetto;
                                    k12 = k12 + uslugiNetto;
                                    vat.nastepnyRekord();
                                    continue;
                                }
                            }
                            // Export types use the same item split, but kraj must also be empty or
                            // differ from polska and pl in any case. A row with kraj polska or pl
                            // falls through to the rate buckets.
                            if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW")
                            {
                                if (zestaw.wartoscTekstowa("nip2") != "" && zestaw.wartoscTekstowa("nip2").ToLower() != "pl")
                                {
                                    if (zestaw.wartoscTekstowa("kraj") == "" || (zestaw.wartoscTekstowa("kraj") != "" && zestaw.wartoscTekstowa("kraj").ToLower() != "polska" && zestaw.wartoscTekstowa("kraj").ToLower() != "pl"))
                                    {

                                        IZestawRekordowService towary =
                                            new ZestawRekordowService(
                                                "SELECT netto,rodzaj,korekta FROM (dane inner join towar on dane.idtow=towar.id) where  nrdok=" + zestaw.wartoscCalkowita("id").ToString() + " and dane.vat='" + vat.vatStawka.Replace("'", "''") + "'");
                                        decimal towaryNetto = 0;
                                        decimal uslugiNetto = 0;
                                        while (!towary.czyKoniec())
                                        {
                                            if (towary.wartoscDziesietna("rodzaj") == 0)
                                            {
                                                towaryNetto = towaryNetto + decimal.Round(towary.wartoscDziesietna("netto"), 2);
                                            }
                                            else
                                            {
                                                uslugiNetto = uslugiNetto + decimal.Round(towary.wartoscDziesietna("netto"), 2);
                                            }

                                            if (towary.wartoscCalkowita("korekta") > 0)
                                            {
                                                IZestawRekordowService korI =
                                                    new ZestawRekordowService(
                                                        "SELECT netto,rodzaj,korekta FROM (dane inner join towar on dane.idtow=towar.id) where  dane.id=" + towary.wartoscCalkowita("korekta").ToString());
                                                while (!korI.czyKoniec())
                                                {
                                                    if (korI.wartoscDziesietna("rodzaj") == 0)
                                                    {
                                                        towaryNetto = towaryNetto - decimal.Round(korI.wartoscDziesietna("netto"), 2);
                                                    }
                                                    else
                                                    {
                                                        uslugiNetto = uslugiNetto - decimal.Round(korI.wartoscDziesietna("netto"), 2);
                                                    }

                                                    korI.nastepnyRekord();
                                                }
                                            }
                                            towary.nastepnyRekord();
                                        }
                                        // Goods go to K_22. Services go to K_11, and also to K_12
                                        // when nip2 is non-empty.
                                        k22 = k22 + towaryNetto;
                                        if (zestaw.wartoscTekstowa("nip2") != "")
                                        {
                                            k11 = k11 + uslugiNetto;
                                            k12 = k12 + uslugiNetto;
                                        }
                                        else
                                        {
                                            k11 = k11 + uslugiNetto;
                                        }

                                        vat.nastepnyRekord();
                                        continue;
                                    }
                                }
                            }
                            // Remaining lines are sorted by rate in this order: 23% or 22%, 8% or
                            // 7%, 5%, then the text codes zw, np and oo/nieop, and last a numeric
                            // rate of 0. Because the text codes are tested first, a line coded zw,
                            // np or oo is routed by its code even if its numeric rate is 0. A line
                            // that matches none of these adds nothing.
                            if (vat.vatStawkaWartosc == Convert.ToDecimal(0.23) || vat.vatStawkaWartosc == Convert.ToDecimal(0.22))
                            {
                                // Example: a 23% line with netto 100.004 and vat 23.001 adds
                                // 100.00 to K_19 and 23.00 to K_20.
                                k19 = k19 + decimal.Round(vat.netto, 2);
                                k20 = k20 + decimal.Round(vat.vat, 2);
                            }
                            else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.08) || vat.vatStawkaWartosc == Convert.ToDecimal(0.07))
                            {
                                k17 = k17 + decimal.Round(vat.netto, 2);
                                k18 = k18 + decimal.Round(vat.vat, 2);
                            }
                            else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.05))
                            {
                                k15 = k15 + decimal.Round(vat.netto, 2);
                                k16 = k16 + decimal.Round(vat.vat, 2);
                            }
                            else if (vat.vatStawka.ToLower() == "zw")
                            {
                                k10 = k10 + decimal.Round(vat.netto, 2); //sumuje netto
                            }
                            else if (vat.vatStawka.ToLower() == "np" || vat.vatStawka.ToLower() == "np.")
                            {

                            }
                            else if (vat.vatStawka.ToLower() == "oo" || vat.vatStawka.ToLower() == "nieop." || vat.vatStawka.ToLower() == "nieop")
                            {
                                // The codes oo, nieop. and nieop all add their net amount to K_31.
                                k31 = k31 + decimal.Round(vat.netto, 2);
                            }
                            else if (vat.vatStawkaWartosc == Convert.ToDecimal(0))
                            {
                                // Only lines that no earlier branch matched reach the zero-rate
                                // test; they add their net amount to K_13.
                                k13 = k13 + decimal.Round(vat.netto, 2);
                            }
                                vat.nastepnyRekord();
                        }
                        
                            // pvat adds the tax fields listed here and subtracts K_38 and K_39;
                            // net-only fields never enter it. Example: K_20 of 23.00 plus K_18 of
                            // 8.00 adds 31.00.
                            pvat += (k16 + k18 + k20 + k24 + k26 + k28 + k30 + k33 + k35 + k36 + k37 - k38 - k39);
                            // Fields are written only when non-zero, so a document with no amounts
                            // gives a row with no K_ elements. Net and tax pairs, K_15/16 through
                            // K_34/35, are written together whenever either is non-zero, so a 0
                            // tax beside a non-zero net still appears. In each amount's ToString
                            // text, mDanePodstawowe.Przecinek is replaced by a dot, so with a
                            // comma there 1234,50 is written as 1234.50.
                            if (k10!=0)
                            {
                                mystring.Add("<tns:K_10>" + k10.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_10>");
                            }
                            if (k11 != 0)
                            {
                                mystring.Add("<tns:K_11>" + k11.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_11>");
                            }
                            if (k12 != 0)
                            {
                                mystring.Add("<tns:K_12>" + k12.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_12>");
                            }
                            if (k13 != 0)
                            {
                                mystring.Add("<tns:K_13>" + k13.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_13>");
                            }
                            if (k14 != 0)
                            {
                                mystring.Add("<tns:K_14>" + k14.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_14>");
                            }
                            if (k15!=0 || k16 != 0)
                            {
                                mystring.Add("<tns:K_15>" + k15.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_15>");
                                mystring.Add("<tns:K_16>" + k16.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_16>");
                            }
                            if (k17!=0 || k18 != 0)
                            {
                                mystring.Add("<tns:K_17>" + k17.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_17>");
                                mystring.Add("<tns:K_18>" + k18.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_18>");
                            }
                            if (k19 != 0 || k20 != 0)
                            {
                                mystring.Add("<tns:K_19>" + k19.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_19>");
                                mystring.Add("<tns:K_20>" + k20.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_20>");
                            }
                            if (k21!=0)
                            {
                                mystring.Add("<tns:K_21>" + k21.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_21>");
                            }
                            if (k22 != 0)
                            {
                                mystring.Add("<tns:K_22>" + k22.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_22>");
                            }
                            if (k23 != 0 || k24 != 0)
                            {
                                mystring.Add("<tns:K_23>" + k23.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_23>");
                                mystring.Add("<tns:K_24>" + k24.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_24>");
                            }
                            if (k25 != 0 || k26 != 0)
                            {
                                mystring.Add("<tns:K_25>" + k25.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_25>");
                                mystring.Add("<tns:K_26>" + k26.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_26>");
                            }
                            if (k27 != 0 || k28!=0)
                            {
                                mystring.Add("<tns:K_27>" + k27.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_27>");
                                mystring.Add("<tns:K_28>" + k28.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_28>");
                            }
                            if (k29!=0 || k30!=0)
                            {
                                mystring.Add("<tns:K_29>" + k29.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_29>");
                                mystring.Add("<tns:K_30>" + k30.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_30>");
                            }
                            if (k31 != 0) //do celów VAT nieodpłatne dostawy traktowane są tak samo jak odpłatne.
                            {
                                mystring.Add("<tns:K_31>" + k31.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_31>");
                            }
                            if (k32 != 0 || k33 != 0)
                            {
                                mystring.Add("<tns:K_32>" + k32.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_32>");
                                mystring.Add("<tns:K_33>" + k33.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_33>");
                            }
                            if (k34 != 0 || k35 != 0)
                            {
                                mystring.Add("<tns:K_34>" + k34.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_34>");
                                mystring.Add("<tns:K_35>" + k35.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_35>");
                            }
                            if (k36!=0)
                            {
                                mystring.Add("<tns:K_36>" + k36.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_36>");
                            }
                            if (k37 != 0)
                            {
                                mystring.Add("<tns:K_37>" + k37.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_37>");
                            }
                            if (k38 != 0)
                            {
                                mystring.Add("<tns:K_38>" + k38.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_38>");
                            }
                            if (k39 != 0)
                            {
                                mystring.Add("<tns:K_39>" + k39.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_39>");
                            }

                        mystring.Add("</tns:SprzedazWiersz>");
                        zestaw.nastepnyRekord();
                    }
                    // The control section is written only when at least one sales row was
                    // produced. It repeats the row count and the total built up in pvat.
                    if (p > 0)
                        {
                            mystring.Add("<tns:SprzedazCtrl>");
                    mystring.Add("<tns:LiczbaWierszySprzedazy>" + p.ToString() + "</tns:LiczbaWierszySprzedazy >");
                    mystring.Add("<tns:PodatekNalezny>" + pvat.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:PodatekNalezny>");
                            mystring.Add("</tns:SprzedazCtrl>");
                        }

                        // Purchases are added only when Zakupowe is true. zestaw and p are reused,
                        // with p restarting so LpZakupu counts from 1, and PVATZ collects input
                        // tax for ZakupCtrl.
                        if (Zakupowe)
                        {
                            zestaw = new ZestawRekordowService(mySQL2);
                            zestaw.pierwszyRekord();
                            p = 0;
                            decimal PVATZ=0;
                            while (!zestaw.czyKoniec())
                            {
                                p = p + 1;
                                dok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                                cTypDok typDok = new cTypDok(dok.typ);
                                mystring.Add("<tns:ZakupWiersz >");
                                mystring.Add("<tns:LpZakupu>" + p.ToString() + "</tns:LpZakupu>");
                                // Unlike sales, the supplier number gets no EU prefix: spaces and
                                // dashes are removed, and an empty nip becomes brak.
                                mystring.Add("<tns:NrDostawcy>" + (dok.nip == "" ? "brak" : dok.nip.Replace(" ", "").Replace("-", "")) + "</tns:NrDostawcy>");
                                mystring.Add("<tns:NazwaDostawcy>" + Znak(dok.nazwaKontrahent) + "</tns:NazwaDostawcy>");
                            string uli = null;
                            // Streets are handled the same way as in the sales rows.
                            if (!mDanePodstawowe.AutomatycznieUL)
                                {
                                    uli = dok.ulicaPelna;
                                }
                                else
                        if (dok.ulicaPelna.Length > 2)
                                {
                                    switch (dok.ulicaPelna.Substring(0, 3).ToLower())
                                    {
                                        case "ul.":
                                            uli = dok.ulicaPelna;
                                            break;
                                        case "os.":
                                            uli = dok.ulicaPelna;
                                            break;
                                        case "pl.":
                                            uli = dok.ulicaPelna;
                                            break;
                                        case "al.":
                                            uli = dok.ulicaPelna;
                                            break;
                                        default:
                                            uli = "ul. " + dok.ulicaPelna;
                                            break;
                                    }
                                }
                                else
                                {
                                    uli = dok.ulicaPelna;
                                }
                            // There is no brak fallback here, so an empty street gives an address
                            // that begins with a comma followed by the postcode and city.
                            mystring.Add("<tns:AdresDostawcy>" + Znak(uli + ", " + dok.kodPocztowy.Trim() + ", " +
                                    dok.miasto) + "</tns:AdresDostawcy>");
                                // The supplier's own document number is used as proof of purchase;
                                // DataZakupu comes from wyst and DataWplywu from dataOtrzymania.
                                mystring.Add("<tns:DowodZakupu>" + Znak(dok.nrDokDostawcy) + "</tns:DowodZakupu>");
                                mystring.Add("<tns:DataZakupu>" + dok.wyst.ToString("yyyy-MM-dd") + "</tns:DataZakupu>");
                                mystring.Add("<tns:DataWplywu>" + dok.dataOtrzymania.ToString("yyyy-MM-dd") + "</tns:DataWplywu>");

                                mySQL1 = "select * from vat where iddok=" + zestaw.wartoscCalkowita("id").ToString();
                                IZestawRekordowService vbron = new ZestawRekordowService(mySQL1);

                                cVat vat = new cVat();
                                vat.CzyJest(dok.id.ToString());
                                vat.pierwszyRekord();

                            // nn and ovat are the net and tax written as K_45 and K_46. ik33 and
                            // the by fields feed K_43/K_44 and K_47 to K_50, and all start at
                            // zero.
                            decimal nn = 0;
                            decimal ovat = 0;
                            decimal ik33 = 0;
                            decimal by43;
                            decimal by46;
                            decimal by47;
                            decimal by48;
                            decimal by50;
                            
                            by43 = 0;
                            by46 = 0;
                            by47 = 0;
                            by48 = 0;
                            by50 = 0;
                            // Looks for item lines of this purchase with polowavat set; whether
                            // any exist decides where the net and tax amounts come from.
                            mySQL1 = " select polowavat from dane where nrdok = (" + dok.id.ToString() + ") and  polowavat=true ";
                            IZestawRekordowService polowa = new ZestawRekordowService(mySQL1);
                            // When that query has rows, the amounts come from
                            // cZapiszVat.PrzeliczVatKoszty. The break makes the inner while run
                            // its body at most once, so it acts as an if.
                            if (!polowa.czyPoczatek())
                            {
                                while (!polowa.czyKoniec())
                                {
                                    cZapiszVat vk3 = new cZapiszVat();
                                    // Elements 2 and 1 of the returned array are copied into
                                    // 11-slot decimal arrays, vat3 for net and vat2 for tax.
                                    // Array.Copy throws if either element is shorter than 11 or
                                    // holds an incompatible type, and the outer catch reports
                                    // that.
                                    Array[] vk = vk3.PrzeliczVatKoszty(dok.id);
                                    decimal[] vat3 = new decimal[11];
                                    decimal[] vat2 = new decimal[11];
                                    Array.Copy(vk[2], vat3, 11);
                                    Array.Copy(vk[1], vat2, 11);
                                    decimal suma_nn = 0;
                                    decimal suma_v = 0;
                                    byte w = 1;
                                    // Slots 1 to 10 are summed and slot 0 is skipped. The sums are
                                    // rounded once at the end, so 100 plus 50.005 gives 150.005,
                                    // which rounds half to even to 150.00.
                                    while (w <= 10)
                                    {
                                        suma_nn = suma_nn + vat3[w];
                                        suma_v = suma_v + vat2[w];
                                        w++;
                                    }
                                    nn = decimal.Round(suma_nn, 2);
                                    ovat = decimal.Round(suma_v, 2);
                                    break;
                                }
                            }
                            else
                            {
                                // Without such lines, the document totals netto and vat are used,
                                // each rounded to two places.
                                nn = decimal.Round(dok.netto, 2);
                                ovat = decimal.Round(dok.vat, 2);
                            }
                            // PVATZ adds this row's tax fields: ovat plus by43, by46, by47, by48
                            // and by50.
                            PVATZ += (by47 +ovat+ by48 + by50 + by43 + by46);
                            // K_43/K_44 and K_45/K_46 are written as pairs when either half is
                            // non-zero. The single fields map by46 to K_47, by47 to K_48, by48 to
                            // K_49 and by50 to K_50.
                            if (ik33 != 0 || by43 !=0)
                            {
                                mystring.Add("<tns:K_43>" + ik33.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_43>");
                                mystring.Add("<tns:K_44>" + by43.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_44>");
                            }
                            if (nn != 0 || ovat != 0)
                            {
                                mystring.Add("<tns:K_45>" + nn.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_45>");
                                mystring.Add("<tns:K_46>" + ovat.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_46>");
                            }
                            if (by46 !=0)
                            {
                                mystring.Add("<tns:K_47>" + by46.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_47>");
                            }
                            if (by47 != 0)
                            {
                                mystring.Add("<tns:K_48>" + by47.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_48>");
                            }
                            if (by48 != 0)
                            {
                                mystring.Add("<tns:K_49>" + by48.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_49>");
                            }
                            if (by50 != 0)
                            {
                                mystring.Add("<tns:K_50>" + by50.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:K_50>");
                            }
                                mystring.Add("</tns:ZakupWiersz>");
                                zestaw.nastepnyRekord();
                            }
                            // ZakupCtrl mirrors SprzedazCtrl: it is written only when there is at
                            // least one purchase row, and holds the row count and PVATZ.
                            if (p > 0)
                            {
                                mystring.Add("<tns:ZakupCtrl>");
                            mystring.Add("<tns:LiczbaWierszyZakupow>" + p.ToString() + "</tns:LiczbaWierszyZakupow >");
                            mystring.Add("<tns:PodatekNaliczony>" + PVATZ.ToString().Replace(mDanePodstawowe.Przecinek, ".") + "</tns:PodatekNaliczony>");
                            mystring.Add("</tns:ZakupCtrl>");
                            }
                        }
                        // The root element is closed whether or not any sales or purchase rows
                        // were written.
                        mystring.Add("</tns:JPK>");
                    // All collected lines are written in order, one per line. sw.Close flushes the
                    // writer and closes the underlying stream before the using block disposes it
                    // again.
                    foreach (var str in mystring)
                    {
                        sw.WriteLine(str);
                    }

                    sw.Close();
                }
                // This success message is reached only if every query and the file write finished
                // without an exception.
                cFunkcje.OknoWiadomosciInformacyjne("Plik JPK-VAT wygenerowany i zapisany w " + nazwaPliku);

            }
            catch
            {
                // Any exception from the queries, the header date parsing or the file write ends
                // here. Its details are dropped and only this generic message is shown.
                cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku JPK-VAT.");
            }
        }
    }
}
