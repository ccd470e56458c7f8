/*
 * Builds a JPK_FA XML file of sales invoices for a date range and writes it to disk. Generuj reads
 * the company data, runs one SQL query for the selected documents and, for each document, loads
 * its VAT breakdown, its positions and, for advance invoices, the linked order, turning them into
 * XML lines. Invoice elements go straight into the main line list, while rows and orders are
 * buffered in separate lists and appended after the last invoice, each group followed by its count
 * and value control block. Znak escapes and shortens every free-text value before it is placed in
 * an element. The namespace, variant and identifier prefix come from virtual properties, so a
 * derived class can reuse the whole generator unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace ZaldeVel.Sprzedaz.JPKFA
{
    /// <summary>
    /// Holds no state of its own beyond the virtual properties; each Generuj call creates its own
    /// helpers, counters and line lists, so one instance can produce several files in turn.
    /// </summary>
    class cJPKFA_3
    {
        // Schema namespace and form variant written in the header; cJPKFA_4 overrides them.
        protected virtual string Wzor => "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/";
        /// <summary>
        /// Appears in the kodSystemowy attribute as JPK_FA (3), in WariantFormularza, and in both
        /// the success and the error message.
        /// </summary>
        protected virtual string Wariant => "3";
        // Namespace prefix of the NIP and PelnaNazwa elements of IdentyfikatorPodmiotu.
        protected virtual string Identyfikator => "etd";

        /// <summary>
        /// Escapes the five XML special characters and then cuts the result to at most 256
        /// characters. The ampersand is replaced first; if it came later, the &amp; of the entities
        /// just produced would itself become &amp;amp;amp;. Example: A &amp; B &lt;C&gt; becomes A
        /// &amp;amp; B &amp;lt;C&amp;gt;. The limit applies to the escaped text, so input with many
        /// special characters keeps fewer of its own characters. A null tekst throws
        /// NullReferenceException at the first Replace.
        /// </summary>
        public string Znak(string tekst)
        {
            string wynik = "";
            wynik = tekst.Replace("&", "&amp;").Replace("'", "&apos;").
             Replace(">", "&gt;").Replace("<", "&lt;").Replace("\"", "&quot;");

            if (wynik.Length > 256)
            {
                wynik = wynik.Substring(0, 256);
            }


            return wynik;
        }

        /// <summary>
        /// od_dnia and do_dnia are date strings parsed with Convert.ToDateTime. typdaty chooses the
        /// date column used to filter and order documents, US is written as KodUrzedu and cel as
        /// CelZlozenia. All work runs inside one try block, so any failure, from a bad date to a
        /// database or file error, ends in the error message rather than reaching the caller.
        /// </summary>
        public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, string typdaty, string US, int cel = 0)
        {
            // An empty file name returns silently with no message. A null name passes this check
            // and fails at the FileStream constructor, which the catch reports.
            if (nazwaPliku == "") return;

            IZestawRekordowService zestaw;

            // The company record is refreshed once and used both for the subject header and for
            // the seller fields P_3C, P_3D, P_4A and P_4B of every invoice.
            cFirma firma = new cFirma();
            firma.Odswiez();

            // plik holds the whole document in output order. poz collects FakturaWiersz rows and
            // zam collects Zamowienie blocks while invoices are processed, because all rows and
            // all orders are placed after the last Faktura element.
            List<string> plik = new List<string>();
            List<string> poz = new List<string>();
            List<string> zam = new List<string>();

            string m, od_dnia_q=null, do_dnia_q=null, typy, warsg, rego;

            // The document type set depends on the ZwolnienieZVAT flag. Either constant is pasted
            // into an IN list in the query below, so it must already be SQL text.
            typy = cTypDokZapytanieSelect.SprzedazoweWRejestrzeBezParagonow;
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                typy = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;
            }

            warsg = "";
            rego = "";

            // od_dnia_q and do_dnia_q stay null when the matching input is empty. The filter
            // branches below use a value only when its input was non-empty.
            if (!String.IsNullOrEmpty(od_dnia))
            {
                od_dnia_q = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }
            if (!String.IsNullOrEmpty(do_dnia))
            {
                do_dnia_q = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            // Builds the same date filter twice: warsg on the issue date column wyst and rego on
            // the sale date column sprz. Equal strings give an equality test, two different
            // strings give an inclusive range, a single date gives an open-ended bound, and no
            // dates leave both filters empty, so every document of the selected types is read. The
            // equality test compares the raw input strings, not the parsed dates.
            if (!String.IsNullOrEmpty(od_dnia) && !String.IsNullOrEmpty(do_dnia))
            {
                if (od_dnia == do_dnia)
                {
                    warsg = " and  (wyst=" + od_dnia_q + ")  ";
                    rego = " and  (sprz=" + od_dnia_q + ")  ";
                }
                else
                {
                    warsg = " and  ((wyst>=" + od_dnia_q + ") and (wyst<=" + do_dnia_q + ")) ";
                    rego = " and  ((sprz>=" + od_dnia_q + ") and (sprz<=" + do_dnia_q + ")) ";
                }
            }
            else if (!String.IsNullOrEmpty(od_dnia) && String.IsNullOrEmpty(do_dnia))
            {
                warsg = " and ((wyst>=" + od_dnia_q + ") ) ";
                rego = " and ((sprz>=" + od_dnia_q + ") ) ";
            }
            else if (String.IsNullOrEmpty(od_dnia) && !String.IsNullOrEmpty(do_dnia))
            {
                warsg = " and  ((wyst<=" + do_dnia_q + ")) ";
                rego = " and  ((sprz<=" + do_dnia_q + ")) ";
            }

            // typdaty "0" filters and sorts by issue date and then by number; any other value uses
            // the sale date. The loop reads only the id column, which both SELECT forms provide.
            if (typdaty == "0")
            {
                m = "SELECT * FROM  dok  where   dok.typ in (" + typy + ") " + warsg + " ";
                m = m + "  ORDER BY wyst , nr;";
            }
            else
            {
                m = "SELECT id FROM  dok  where   dok.typ in (" + typy + ")  " + rego + " ";
                m = m + "  ORDER BY sprz , nr;";
            }


            // Record helpers reused across iterations: ps loads the positions of the current
            // invoice, pel the positions of the linked order and pk the positions of the corrected
            // document. dk is reloaded for each invoice, dk_kor with the corrected document and
            // dk_zalicz with the order of an advance invoice.
            cPozycja ps = new cPozycja();
            cPozycja pk = new cPozycja();
            cPozycja pel = new cPozycja();

            cDok dk = new cDok();
            cDok dk_kor = new cDok();


            // Starts as null and is assigned only for a correcting document. It is not reset
            // between invoices, which is why the check before PrzyczynaKorekty also tests
            // dk.skorygowany.
            cDok dk_kor_pierwszy = null;

            cDok dk_zalicz = new cDok();

            // Count and gross total of orders, accumulated over all advance invoices and written
            // in ZamowienieCtrl only when at least one was found.
            int il_zam = 0;
              decimal wartzam_razem = 0;
            try
            {

                // FileMode.Create creates the file or truncates an existing one. Lines are only
                // collected in memory during the loop and are written in a single pass at the end.
                using (FileStream fz = new FileStream(nazwaPliku, FileMode.Create))
                {
                    StreamWriter plik_fa = new StreamWriter(fz);

                    cTypDok typ_fa;

                    // The header and subject lines are added before the query runs, so they come
                    // before every Faktura element.
                    plik.Add("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>");
                    plik.Add("<tns:JPK xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/\"  xmlns:tns=\"" + Wzor + "\" >");

                    plik.Add("<tns:Naglowek>");

                    plik.Add("<tns:KodFormularza kodSystemowy=\"JPK_FA (" + Wariant + ")\" wersjaSchemy=\"1-0\">JPK_FA</tns:KodFormularza>");
                    plik.Add("<tns:WariantFormularza>" + Wariant + "</tns:WariantFormularza>");

                    plik.Add("<tns:CelZlozenia>" + cel.ToString() + "</tns:CelZlozenia>");

                    plik.Add("<tns:DataWytworzeniaJPK>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "</tns:DataWytworzeniaJPK>");
                    // Convert.ToDateTime parses with the current culture; an empty or unparsable
                    // string throws here and ends in the catch.
                    plik.Add("<tns:DataOd>" + Convert.ToDateTime(od_dnia).ToString("yyyy-MM-dd") + "</tns:DataOd>");
                    plik.Add("<tns:DataDo>" + Convert.ToDateTime(do_dnia).ToString("yyyy-MM-dd") + "</tns:DataDo>");
                    // US is inserted as given, without passing through Znak.
                    plik.Add("<tns:KodUrzedu>" + US + "</tns:KodUrzedu>");

                    plik.Add("</tns:Naglowek>");

                    plik.Add("<tns:Podmiot1>");
                    plik.Add("<tns:IdentyfikatorPodmiotu>");

                    // The NIP element is omitted when the company NIP is empty. Spaces, dashes and
                    // every occurrence of PL are removed, so PL 123-456 becomes 123456.
                    if (firma.nip != "")
                    {
                        plik.Add("<" + Identyfikator + ":NIP>" + firma.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + "</" + Identyfikator + ":NIP>");
                    }

                    // PelnaNazwa is always written, even when the NIP element was skipped.
                    plik.Add("<" + Identyfikator + ":PelnaNazwa>" + Znak(firma.nazwa) + "</" + Identyfikator + ":PelnaNazwa>");
                    plik.Add("</tns:IdentyfikatorPodmiotu>");

                    plik.Add("<tns:AdresPodmiotu> ");

                    // The country is fixed to PL and the three administrative units are filled
                    // with a dash. House and flat numbers also fall back to a dash when empty.
                    plik.Add("<etd:KodKraju>PL</etd:KodKraju>");
                    plik.Add("<etd:Wojewodztwo>-</etd:Wojewodztwo>");
                    plik.Add("<etd:Powiat>-</etd:Powiat>");
                    plik.Add("<etd:Gmina>-</etd:Gmina>");
                    plik.Add("<etd:Ulica>" + Znak(firma.ulica) + "</etd:Ulica>");
                    plik.Add("<etd:NrDomu>" + Znak(firma.nrDomu != "" ? firma.nrDomu : "-") + "</etd:NrDomu>");
                    plik.Add("<etd:NrLokalu>" + Znak(firma.nrLokalu != "" ? firma.nrLokalu : "-") + "</etd:NrLokalu>");
                    plik.Add("<etd:Miejscowosc>" + Znak(firma.miejscowosc) + "</etd:Miejscowosc>");
                    plik.Add("<etd:KodPocztowy>" + Znak(firma.kodPocztowy) + "</etd:KodPocztowy>");

                    plik.Add("</tns:AdresPodmiotu>");
                    plik.Add("</tns:Podmiot1>");

                    // Runs the query built above and moves to its first record; the loop reads
                    // until czyKoniec reports the end.
                    zestaw = new ZestawRekordowService(m);

                    zestaw.pierwszyRekord();

                    // Running counters and totals for FakturaCtrl and FakturaWierszCtrl. Each
                    // amount is rounded to two places before it is added, so a total equals the
                    // sum of the printed values.
                    int nr_faktury = 0;

                    decimal razem_brutto = 0;
                    int il_poz = 0;
                    decimal razem_netto_poz = 0;

                    while (!zestaw.czyKoniec())
                    {
                        // Every document read produces exactly one Faktura element, so this count
                        // becomes LiczbaFaktur.
                        nr_faktury++;

                        typ_fa = new cTypDok(zestaw.wartoscCalkowita("id"));

                        // Loads the full document by the id from the current query row; all later
                        // fields of this iteration come from dk.
                        dk.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));

                        // skorygowany holds the id of the corrected document. dk_kor_pierwszy is
                        // loaded with the document that PierwszyDokKorygowany returns for that id,
                        // and its name and issue date are written later as NrFaKorygowanej and
                        // OkresFaKorygowanej.
                        if (dk.skorygowany > 0)
                        {
                            dk_kor.CzyJestDokumentPoId(dk.skorygowany);
                            dk_kor_pierwszy = new cDok();

                            dk_kor_pierwszy.CzyJestDokumentPoId(dk.PierwszyDokKorygowany(dk.skorygowany));

                            pk.nrDok = dk_kor.id;
                            pk.CzyJest();
                        }

                        // The type record supplies Skrot, which selects the EU prefix fields and
                        // the advance invoice branch, and rodzaj, which selects the source of P_2B
                        // in the rows.
                        typ_fa = new cTypDok(dk.typ);
                        plik.Add("<tns:Faktura>");

                        // An empty currency code is written as PLN. The same empty-or-PLN test
                        // decides everywhere below whether PLN amounts or foreign currency amounts
                        // are used.
                        plik.Add("<tns:KodWaluty>" + (dk.waluta != "" ? dk.waluta : "PLN") + "</tns:KodWaluty>");

                        plik.Add("<tns:P_1>" + dk.wyst.ToString("yyyy-MM-dd") + "</tns:P_1>");
                        plik.Add("<tns:P_2A>" + Znak(dk.nazwa) + "</tns:P_2A>");


                        plik.Add("<tns:P_3A>" + Znak(dk.nazwaKontrahent) + "</tns:P_3A>");


                        string ulica;

                        ulica = null;

                        // With AutomatycznieUL on, a street without a known prefix gets ul. in
                        // front. The first three characters, lowercased, are compared with ul.,
                        // os., pl. and al., so Al. Zielona stays unchanged while Zielona 5 becomes
                        // ul. Zielona 5. Values of two characters or fewer are never prefixed.
                        if (!mDanePodstawowe.AutomatycznieUL)
                        {

                            ulica = dk.ulicaPelna;

                        }
                        else
                        {

                            if (dk.ulicaPelna.Length > 2)
                            {
                                switch (dk.ulicaPelna.Substring(0, 3).ToLower())
                                {
                                    default:

                                        ulica = "ul. " + dk.ulicaPelna;

                                        break;

                                    case "ul.":

                                        ulica = dk.ulicaPelna;

                                        break;

                                    case "os.":
                                        ulica = dk.ulicaPelna;

                                        break;

                                    case "pl.":
                                        ulica = dk.ulicaPelna;

                                        break;

                                    case "al.":
                                        ulica = dk.ulicaPelna;

                                        break;
                                }
                            }
                            else
                            {

                                ulica = dk.ulicaPelna;

                            }

                        }


                        // Buyer address as street, postal code and city joined by a comma and a
                        // space. A null ulica is concatenated as an empty string.
                        plik.Add("<tns:P_3B>" + Znak(ulica + ", " + dk.kodPocztowy + ", " + dk.miasto) + "</tns:P_3B>");


                        // Seller fields come from the refreshed company record, not from the
                        // document.
                        plik.Add("<tns:P_3C>" + Znak(firma.nazwa) + "</tns:P_3C>");

                        plik.Add("<tns:P_3D>" + Znak(firma.ulicaPelna + ", " + firma.kodPocztowy + ", " + firma.miejscowosc) + "</tns:P_3D>");




                        Regex re = new Regex(@"^[1-9]((\d[1-9])|([1-9]\d))\d{7}$");

                        // The buyer NIP loses spaces and dashes but, unlike the company NIP, keeps
                        // a PL prefix.
                        string nip_kon = dk.nip.Replace(" ", "").Replace("-", "");

                        // For the listed type codes and their K variants, P_4A carries the
                        // seller's EU prefix, and it is written only when both seller and buyer
                        // have one.
                        if (typ_fa.Skrot == "WDT" ||
                           typ_fa.Skrot == "KWDT" ||
                           typ_fa.Skrot == "FVW" ||
                           typ_fa.Skrot == "KFVW" ||
                           typ_fa.Skrot == "RAW" ||
                           typ_fa.Skrot == "KRAW")
                        {
                            if (!String.IsNullOrEmpty(firma.nipPrefixUE) && !String.IsNullOrEmpty(dk.nipPrefixUE))
                            {
                                plik.Add("<tns:P_4A>" + firma.nipPrefixUE + "</tns:P_4A>");
                            }
                        }

                        // P_4B is written for every document type whenever the company NIP is set,
                        // cleaned the same way as in the subject header.
                        if (!String.IsNullOrEmpty(firma.nip))
                        {
                            plik.Add("<tns:P_4B>" + firma.nip.Replace(" ", "").Replace("-", "").Replace("PL","") + "</tns:P_4B>");
                        }



                        if (typ_fa.Skrot == "WDT" ||
                            typ_fa.Skrot == "KWDT" ||
                            typ_fa.Skrot == "FVW" ||
                            typ_fa.Skrot == "KFVW" ||
                            typ_fa.Skrot == "RAW" ||
                            typ_fa.Skrot == "KRAW")
                        {
                            if (!String.IsNullOrEmpty(dk.nipPrefixUE))
                            {
                                plik.Add("<tns:P_5A>" + dk.nipPrefixUE + "</tns:P_5A>");
                            }
                        }

                        // The test uses the raw dk.nip, but the cleaned nip_kon is written.
                        if (!String.IsNullOrEmpty(dk.nip))
                        {
                            plik.Add("<tns:P_5B>" + nip_kon + "</tns:P_5B>");
                        }


                        // P_6 appears only when the sale and issue dates differ and the document's
                        // miesieczna value is 0.
                        if (dk.sprz != dk.wyst && dk.miesieczna == 0)
                        {
                            plik.Add("<tns:P_6>" + dk.sprz.ToString("yyyy-MM-dd") + "</tns:P_6>");
                        }

                        // Loads the VAT breakdown rows of this document, looked up by its id as
                        // text. Each row carries one rate with its net, VAT and gross amounts.
                        cVat fa = new cVat();

                        fa.CzyJest(Convert.ToString(dk.id));
                        fa.pierwszyRekord();

                        // Each rate bucket is kept as text, with "0" meaning that no row filled
                        // it. The P_13 and P_14 fields below are written only for buckets whose
                        // text differs from "0", so a bucket filled from a zero amount that prints
                        // as 0.00 is still written.
                        string netto23, vat23, vatPln23, netto8, vat8, vatPln8, netto5, vat5, vatPln5, nettoOo, vatOo, vatPlnOo, nettoNp, netto0, nettoZw, oo, mech, zw;

                        zw = "false";
                        oo = "false";
                        mech = "false";

                        netto23 = "0";
                        vat23 = "0";
                        vatPln23 = "0";
                        netto8 = "0";
                        vat8 = "0";
                        vatPln8 = "0";
                        netto5 = "0";
                        vat5 = "0";
                        vatPln5 = "0";
                        nettoOo = "0";
                        vatOo = "0";
                        vatPlnOo = "0";
                        nettoNp = "0";
                        netto0 = "0";
                        nettoZw = "0";


                        // Visits every breakdown row until czyPoczatek reports true. Buckets are
                        // assigned, not added to, so when two rows fall into the same bucket, for
                        // instance 23 and 22 percent, the bucket keeps the amounts of the last
                        // one.
                        while (!fa.czyPoczatek())
                        {

                            // Margin documents, where marza is not 0, fill no bucket and therefore
                            // get no P_13 or P_14 fields; the oo and zw flags below are still
                            // updated for them.
                            if (dk.marza == 0)
                            {
                                // Rates are compared as decimal fractions: 0.23 and 0.22 share the
                                // first bucket, 0.08 and 0.07 the second. For a foreign currency
                                // the bucket holds currency amounts with VAT derived as gross
                                // minus net, so 100 net and 123 gross give 23, and the VAT in PLN
                                // goes to the separate W field.
                                if (fa.vatStawkaWartosc == Convert.ToDecimal(0.23) ||
                                    fa.vatStawkaWartosc == Convert.ToDecimal(0.22))
                                {
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        // decimal.Round uses banker's rounding, so 2.345 becomes
                                        // 2.34 and 2.355 becomes 2.36. The comma replacement turns
                                        // a culture decimal comma into the dot written to the XML.
                                        netto23 = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                        vat23 = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        netto23 = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                        vat23 = decimal.Round((fa.brutto_waluta - fa.netto_waluta), 2).ToString().Replace(",", ".");
                                        vatPln23 = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }

                                }

                                else if (fa.vatStawkaWartosc == Convert.ToDecimal(0.08)
                                     || fa.vatStawkaWartosc == Convert.ToDecimal(0.07))
                                {
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        netto8 = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                        vat8 = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        netto8 = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                        vat8 = decimal.Round((fa.brutto_waluta - fa.netto_waluta), 2).ToString().Replace(",", ".");
                                        vatPln8 = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                }
                                else if (fa.vatStawkaWartosc == Convert.ToDecimal(0.05))
                                {
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        netto5 = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                        vat5 = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        netto5 = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                        vat5 = decimal.Round((fa.brutto_waluta - fa.netto_waluta), 2).ToString().Replace(",", ".");
                                        vatPln5 = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                }
                                else if (fa.vatStawka.ToLower() == "zw")
                                {
                                    // The zw test comes before the numeric 0 test, so a row whose
                                    // rate text is zw goes to the exempt bucket even if its
                                    // numeric rate is also 0.
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        nettoZw = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        nettoZw = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                    }
                                }
                                else if (fa.vatStawka.ToLower() == "oo" ||
                                    fa.vatStawkaWartosc == Convert.ToDecimal(0.04))
                                {
                                    // Besides rate text oo, this bucket takes rows with a numeric
                                    // rate of 0.04.
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        nettoOo = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                        vatOo = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        nettoOo = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                        vatOo = decimal.Round((fa.brutto_waluta - fa.netto_waluta), 2).ToString().Replace(",", ".");
                                        vatPlnOo = decimal.Round(fa.vat, 2).ToString().Replace(",", ".");
                                    }
                                }
                                else if (fa.vatStawka.ToLower() == "np" ||
                                         fa.vatStawka.ToLower() == "np." ||
                                         fa.vatStawka.ToLower() == "nieop." ||
                                         fa.vatStawka.ToLower() == "nieop")
                                {
                                    // Rate texts np, np., nieop and nieop., in any letter case,
                                    // share this net-only bucket.
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        nettoNp = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        nettoNp = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                    }
                                }
                                else if (fa.vatStawkaWartosc == Convert.ToDecimal(0))
                                {
                                    if (dk.waluta == "" || dk.waluta == "PLN")
                                    {
                                        netto0 = decimal.Round(fa.netto, 2).ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        netto0 = decimal.Round(fa.netto_waluta, 2).ToString().Replace(",", ".");
                                    }
                                }
                            }


                            // The oo and zw flags become true once any breakdown row has the
                            // matching rate, and stay true for the rest of the document.
                            if (oo == "true" ||
                                fa.vatStawka.ToLower() == "oo" ||
                                fa.vatStawka.ToLower() == "nieop." ||
                                fa.vatStawka.ToLower() == "nieop")
                            {
                                oo = "true";
                            }
                            else
                            {
                                oo = "false";
                            }

                            if (zw == "true" || fa.vatStawka.ToLower() == "zw")
                            {
                                zw = "true";
                            }
                            else
                            {
                                zw = "false";
                            }

                            fa.nastepnyRekord();

                        }

                        // P_13 and P_14 are written as a pair per bucket; the W field follows only
                        // when a foreign currency row set it.
                        if (netto23 != "0")
                        {
                            plik.Add("<tns:P_13_1>" + netto23 + "</tns:P_13_1>");
                            plik.Add("<tns:P_14_1>" + vat23 + "</tns:P_14_1>");
                        }
                        if (vatPln23 != "0")
                        {
                            plik.Add("<tns:P_14_1W>" + vatPln23 + "</tns:P_14_1W>");
                        }
                        if (netto8 != "0")
                        {
                            plik.Add("<tns:P_13_2>" + netto8 + "</tns:P_13_2>");
                            plik.Add("<tns:P_14_2>" + vat8 + "</tns:P_14_2>");
                        }
                        if (vatPln8 != "0")
                        {
                            plik.Add("<tns:P_14_2W>" + vatPln8 + "</tns:P_14_2W>");
                        }

                        if (netto5 != "0")
                        {
                            plik.Add("<tns:P_13_3>" + netto5 + "</tns:P_13_3>");
                            plik.Add("<tns:P_14_3>" + vat5 + "</tns:P_14_3>");
                        }
                        if (vatPln5 != "0")
                        {
                            plik.Add("<tns:P_14_3W>" + vatPln5 + "</tns:P_14_3W>");
                        }

                        if (nettoOo != "0")
                        {
                            plik.Add("<tns:P_13_4>" + nettoOo + "</tns:P_13_4>");
                            plik.Add("<tns:P_14_4>" + vatOo + "</tns:P_14_4>");
                        }
                        if (vatPlnOo != "0")
                        {
                            plik.Add("<tns:P_14_4W>" + vatPlnOo + "</tns:P_14_4W>");
                        }
                        if (nettoNp != "0")
                        {
                            plik.Add("<tns:P_13_5>" + nettoNp + "</tns:P_13_5>");
                        }
                        if (netto0 != "0")
                        {
                            plik.Add("<tns:P_13_6>" + netto0 + "</tns:P_13_6>");
                        }
                        if (nettoZw != "0")
                        {
                            plik.Add("<tns:P_13_7>" + nettoZw + "</tns:P_13_7>");
                        }

                        // P_15 is the gross amount in the document currency, and the same rounded
                        // value is added to razem_brutto once the Faktura element is closed.
                        if (dk.waluta == "" || dk.waluta == "PLN")
                        {
                            plik.Add("<tns:P_15>" + decimal.Round(dk.brutto, 2).ToString().Replace(",", ".") + "</tns:P_15>");
                        }
                        else
                        {
                            plik.Add("<tns:P_15>" + decimal.Round(dk.bruttoWaluta, 2).ToString().Replace(",", ".") + "</tns:P_15>");
                        }

                        // P_16 follows the global MetodaKasowa setting and is the same for every
                        // invoice in the file.
                        if (mDanePodstawowe.MetodaKasowa)
                        {
                            plik.Add("<tns:P_16>true</tns:P_16>");
                        }
                        else
                        {
                            plik.Add("<tns:P_16>false</tns:P_16>");
                        }

                        // P_17 and P_20 to P_23 are always written as false.
                        plik.Add("<tns:P_17>false</tns:P_17>");

                        // mech starts as false for each document and becomes true only when
                        // podzielonaPlatnosc is set.
                        if (dk.podzielonaPlatnosc)
                        {
                            mech = "true";
                        }


                        plik.Add("<tns:P_18>" + oo + "</tns:P_18>");
                        plik.Add("<tns:P_18A>" + mech + "</tns:P_18A>");
                        plik.Add("<tns:P_19>" + zw + "</tns:P_19>");
                        plik.Add("<tns:P_20>false</tns:P_20>");
                        plik.Add("<tns:P_21>false</tns:P_21>");
                        plik.Add("<tns:P_22>false</tns:P_22>");
                        plik.Add("<tns:P_23>false</tns:P_23>");

                        // marza 0 writes both flags false, 2 writes only P_106E_2 true, and any
                        // other value writes P_106E_3 true with a P_106E_3A text: 1 and 3 have
                        // their own texts and every other value gets the third one.
                        if (dk.marza == 0)
                        {
                            plik.Add("<tns:P_106E_2>false</tns:P_106E_2>");
                            plik.Add("<tns:P_106E_3>false</tns:P_106E_3>");
                        }
                        else if (dk.marza == 2)
                        {
                            plik.Add("<tns:P_106E_2>true</tns:P_106E_2>");
                        }
                        else
                        {
                            plik.Add("<tns:P_106E_2>false</tns:P_106E_2>");
                            plik.Add("<tns:P_106E_3>true</tns:P_106E_3>");
                            if (dk.marza == 1)
                            {
                                plik.Add("<tns:P_106E_3A>procedura marży - towary używane</tns:P_106E_3A>");
                            }
                            else if (dk.marza == 3)
                            {
                                plik.Add("<tns:P_106E_3A>procedura marży - dzieła sztuki</tns:P_106E_3A>");
                            }
                            else
                            {
                                plik.Add("<tns:P_106E_3A>procedura marży - przedmioty kolekcjonerskie i antyki</tns:P_106E_3A>");
                            }
                        }

                        // An advance invoice takes precedence: it is written as ZAL even when
                        // skorygowany is also set. Its linked order, dk.idZam, is loaded and added
                        // to the order section and its totals.
                        if (typ_fa.Skrot == "ZAL")
                        {
                            dk_zalicz.CzyJestDokumentPoId(dk.idZam);

                            plik.Add("<tns:RodzajFaktury>ZAL</tns:RodzajFaktury>");

                            // Counts advance invoices, not distinct orders, so two advance
                            // invoices for one order add that order twice to the count, the total
                            // and the zam buffer.
                            il_zam++;

                            // The currency test uses the invoice's waluta, while the amount is
                            // taken from the order document.
                            if (dk.waluta == "" || dk.waluta=="PLN")
                            {
                                wartzam_razem = wartzam_razem + dk_zalicz.brutto;
                            }
                            else
                            {
                                wartzam_razem = wartzam_razem + dk_zalicz.bruttoWaluta;
                            }

                            zam.Add("<tns:Zamowienie>");

                            zam.Add("<tns:P_2AZ>" + Znak(dk.nazwa) + "</tns:P_2AZ>");

                            if (dk.waluta == "" || dk.waluta == "PLN")
                            {
                                zam.Add("<tns:WartoscZamowienia>" + decimal.Round(dk_zalicz.brutto, 2).ToString().Replace(",", ".") + "</tns:WartoscZamowienia>");
                            }
                            else
                            {
                                zam.Add("<tns:WartoscZamowienia>" + decimal.Round(dk_zalicz.bruttoWaluta, 2).ToString().Replace(",", ".") + "</tns:WartoscZamowienia>");
                            }
                            pel.nrDok = dk_zalicz.id;

                            pel.CzyJest();

                            pel.pierwszyRekord();

                            // Writes one ZamowienieWiersz per order position, with the same
                            // currency choice and VAT computed as gross minus net; 246 gross and
                            // 200 net give 46.
                            while (!pel.czyPoczatek())
                            {
                                zam.Add("<tns:ZamowienieWiersz>");

                                zam.Add("<tns:P_7Z>" + Znak(pel.nazwa) + "</tns:P_7Z>");
                                // A unit that escapes to an empty string is written as brak.
                                zam.Add("<tns:P_8AZ>" + (Znak(pel.jm) != "" ? Znak(pel.jm) : "brak") + "</tns:P_8AZ>");
                                zam.Add("<tns:P_8BZ>" + pel.ilosc.ToString().Replace(",", ".") + "</tns:P_8BZ>");

                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    zam.Add("<tns:P_9AZ>" + decimal.Round(pel.cena, 2).ToString().Replace(",", ".") + "</tns:P_9AZ>");
                                }
                                else
                                {
                                    zam.Add("<tns:P_9AZ>" + decimal.Round(pel.cena_waluta, 2).ToString().Replace(",", ".") + "</tns:P_9AZ>");
                                }


                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    zam.Add("<tns:P_11NettoZ>" + decimal.Round(pel.netto, 2).ToString().Replace(",", ".") + "</tns:P_11NettoZ>");
                                }
                                else
                                {
                                    zam.Add("<tns:P_11NettoZ>" + decimal.Round(pel.netto_waluta, 2).ToString().Replace(",", ".") + "</tns:P_11NettoZ>");
                                }
                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    zam.Add("<tns:P_11VatZ>" + decimal.Round((pel.brutto - pel.netto), 2).ToString().Replace(",", ".") + "</tns:P_11VatZ>");
                                }
                                else
                                {
                                    zam.Add("<tns:P_11VatZ>" + decimal.Round((pel.brutto_waluta - pel.netto_waluta), 2).ToString().Replace(",", ".") + "</tns:P_11VatZ>");
                                }
                                // Normalises the rate text: % is stripped and the not-subject
                                // spellings become np, so 23% becomes 23, NP. becomes np and
                                // nieop. becomes np, while zw passes through unchanged.
                                zam.Add("<tns:P_12Z>" + pel.vatStawka.Replace("%", "").Replace("oo", "oo").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("np.", "np").Replace("NP.", "np").Replace("np", "np").Replace("NP", "np") + "</tns:P_12Z>");


                                zam.Add("</tns:ZamowienieWiersz>");

                                pel.nastepnyRekord();
                            }


                            zam.Add("</tns:Zamowienie>");


                        }
                        else if (dk.skorygowany > 0)
                        {
                            plik.Add("<tns:RodzajFaktury>KOREKTA</tns:RodzajFaktury>");
                        }
                        else
                        {
                            plik.Add("<tns:RodzajFaktury>VAT</tns:RodzajFaktury>");
                        }



                        // The corrected number and period come from the first document in the
                        // correction chain, while the reason comes from the current document.
                        if (dk.skorygowany > 0 && dk_kor_pierwszy != null)
                        {
                            plik.Add("<tns:PrzyczynaKorekty>" + Znak(dk.przyczyna) + "</tns:PrzyczynaKorekty>");
                            plik.Add("<tns:NrFaKorygowanej>" + Znak(dk_kor_pierwszy.nazwa) + "</tns:NrFaKorygowanej>");
                            plik.Add("<tns:OkresFaKorygowanej>" + dk_kor_pierwszy.wyst.ToString("yyyy-MM-dd") + "</tns:OkresFaKorygowanej>");
                        }

                        if (typ_fa.Skrot == "ZAL")
                        {
                            // Finds earlier advance invoices of the same order: iszaliczka rows
                            // with the same idzam and either a lower id or an earlier issue date.
                            // Each name is added after a comma separator with a space before it,
                            // so FZ/1 and FZ/2 give " FZ/1,  FZ/2", and one more space follows the
                            // opening tag. NrFaZaliczkowej is omitted when no row matches.
                            IZestawRekordowService zestaw_zal = new ZestawRekordowService("select wyst , nazwa, brutto from dok where idzam=" + dk.idZam + " and iszaliczka=1 and (id<" + dk.id + " or wyst<" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(dk.wyst) + " )");
                            string nr_fak_zal;
                            nr_fak_zal = "";

                            while (!zestaw_zal.czyKoniec())
                            {
                                nr_fak_zal = nr_fak_zal + (nr_fak_zal != "" ? ", " : "") + " "+ zestaw_zal.wartoscTekstowa("nazwa");
                                zestaw_zal.nastepnyRekord();
                            }

                            if (nr_fak_zal != "")
                            {
                                plik.Add("<tns:NrFaZaliczkowej> " + nr_fak_zal + "</tns:NrFaZaliczkowej>");
                            }
                        }


                        plik.Add("</tns:Faktura>");


                        // The total is rounded per invoice before summing, so 10.005 and 10.015
                        // are added as 10.00 and 10.02.
                        if (dk.waluta == "" || dk.waluta == "PLN")
                        {
                            razem_brutto = razem_brutto + decimal.Round(dk.brutto, 2);
                        }
                        else
                        {
                            razem_brutto = razem_brutto + decimal.Round(dk.bruttoWaluta, 2);
                        }


                        // Loads this invoice's positions into ps and turns each into a
                        // FakturaWiersz entry in poz. il_poz counts every row, margin rows
                        // included.
                        ps.nrDok = dk.id;

                        ps.CzyJest();

                        ps.pierwszyRekord();

                        while (!ps.czyPoczatek())
                        {
                            il_poz++;
                            poz.Add("<tns:FakturaWiersz>");

                            // P_2B repeats the invoice name when the type's rodzaj is 0 and takes
                            // nrDokDostawcy otherwise.
                            if (typ_fa.rodzaj == 0)
                            {
                                poz.Add("<tns:P_2B>" + Znak(dk.nazwa) + "</tns:P_2B>");
                            }
                            else
                            {
                                poz.Add("<tns:P_2B>" + Znak(dk.nrDokDostawcy) + "</tns:P_2B>");
                            }

                            poz.Add("<tns:P_7>" + Znak(ps.nazwa) + "</tns:P_7>");
                            poz.Add("<tns:P_8A>" + (Znak(ps.jm) != "" ? Znak(ps.jm) : "brak") + "</tns:P_8A>");
                            poz.Add("<tns:P_8B>" + ps.ilosc.ToString().Replace(",", ".") + "</tns:P_8B>");

                            // Margin documents get only the gross unit price P_9B; P_9A is omitted
                            // for them.
                            if (dk.marza == 0)
                            {
                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    poz.Add("<tns:P_9A>" + decimal.Round(ps.cena, 2).ToString().Replace(",", ".") + "</tns:P_9A>");
                                    poz.Add("<tns:P_9B>" + decimal.Round(ps.cenaBrutto, 2).ToString().Replace(",", ".") + "</tns:P_9B>");
                                }
                                else
                                {
                                    poz.Add("<tns:P_9A>" + decimal.Round(ps.cena_waluta, 2).ToString().Replace(",", ".") + "</tns:P_9A>");
                                    poz.Add("<tns:P_9B>" + decimal.Round(ps.cenaBrutto_waluta, 2).ToString().Replace(",", ".") + "</tns:P_9B>");
                                }
                            }
                            else
                            {

                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    poz.Add("<tns:P_9B>" + decimal.Round(ps.cenaBrutto, 2).ToString().Replace(",", ".") + "</tns:P_9B>");
                                }
                                else
                                {
                                    poz.Add("<tns:P_9B>" + decimal.Round(ps.cenaBrutto_waluta, 2).ToString().Replace(",", ".") + "</tns:P_9B>");
                                }
                            }


                            // P_10 is quantity times net unit price, rounded to two places, minus
                            // the stored net value: 3 × 10.00 with net 27.00 gives 3.00. Margin
                            // rows get 0.
                            if (dk.marza == 0)
                            {
                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    poz.Add("<tns:P_10>" + decimal.Round((-ps.netto + decimal.Round(ps.ilosc * ps.cena, 2)),2).ToString().Replace(",", ".") + "</tns:P_10>");
                                }
                                else
                                {
                                    poz.Add("<tns:P_10>" + decimal.Round((-ps.netto_waluta + decimal.Round(ps.ilosc * ps.cena_waluta,2)),2).ToString().Replace(",", ".") + "</tns:P_10>");
                                }
                            }
                            else
                            {
                                poz.Add("<tns:P_10>0</tns:P_10>");
                            }
                            // Only non-margin rows add to razem_netto_poz, so WartoscWierszyFaktur
                            // leaves margin rows out while LiczbaWierszyFaktur counts them.
                            if (dk.marza == 0)
                            {
                                if (dk.waluta == "" || dk.waluta == "PLN")
                                {
                                    razem_netto_poz = razem_netto_poz + decimal.Round(ps.netto, 2);
                                    poz.Add("<tns:P_11>" + decimal.Round(ps.netto, 2).ToString().Replace(",", ".") + "</tns:P_11>");
                                }
                                else
                                {
                                    razem_netto_poz = razem_netto_poz + decimal.Round(ps.netto_waluta, 2);
                                    poz.Add("<tns:P_11>" + decimal.Round(ps.netto_waluta, 2).ToString().Replace(",", ".") + "</tns:P_11>");
                                }
                            }
                            else
                            {
                                poz.Add("<tns:P_11>0</tns:P_11>");
                            }


                            if (dk.waluta == "" || dk.waluta == "PLN")
                            {
                                poz.Add("<tns:P_11A>" + decimal.Round(ps.brutto, 2).ToString().Replace(",", ".") + "</tns:P_11A>");
                            }
                            else
                            {
                                poz.Add("<tns:P_11A>" + decimal.Round(ps.brutto_waluta, 2).ToString().Replace(",", ".") + "</tns:P_11A>");
                            }

                            // P_12 is omitted for margin rows; otherwise the rate text is
                            // normalised the same way as for P_12Z.
                            if (dk.marza == 0)
                            {
                                poz.Add("<tns:P_12>" + ps.vatStawka.Replace("%", "").Replace("oo", "oo").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("np.", "np").Replace("NP.", "np").Replace("np", "np").Replace("NP", "np") + "</tns:P_12>");
                            }


                            poz.Add("</tns:FakturaWiersz>");

                            ps.nastepnyRekord();
                        }

                        // The main query advances only after all output for this invoice has been
                        // collected.
                        zestaw.nastepnyRekord();
                    }

                    // Sections are appended in a fixed order: invoices, FakturaCtrl, buffered
                    // rows, FakturaWierszCtrl, and then orders with ZamowienieCtrl if any advance
                    // invoice was seen.
                    plik.Add("<tns:FakturaCtrl >");
                    plik.Add("<tns:LiczbaFaktur>" + nr_faktury.ToString() + "</tns:LiczbaFaktur>");
                    plik.Add("<tns:WartoscFaktur>" + decimal.Round(razem_brutto, 2).ToString().Replace(",", ".") + "</tns:WartoscFaktur>");
                    plik.Add("</tns:FakturaCtrl>");

                    foreach (var roz in poz)
                    {
                        plik.Add(roz);
                    }

                    plik.Add("<tns:FakturaWierszCtrl>");
                    plik.Add("<tns:LiczbaWierszyFaktur>" + il_poz.ToString() + "</tns:LiczbaWierszyFaktur>");
                    plik.Add("<tns:WartoscWierszyFaktur>" + decimal.Round(razem_netto_poz, 2).ToString().Replace(",", ".") + "</tns:WartoscWierszyFaktur>");
                    plik.Add("</tns:FakturaWierszCtrl>");

                    if (il_zam > 0)
                    {
                        foreach (var rozzam in zam)
                        {
                            plik.Add(rozzam);
                        }
                        plik.Add("<tns:ZamowienieCtrl>");
                        plik.Add("<tns:LiczbaZamowien>" + il_zam.ToString() + "</tns:LiczbaZamowien>");
                        plik.Add("<tns:WartoscZamowien>" + decimal.Round(wartzam_razem,2).ToString().Replace(",", ".") + "</tns:WartoscZamowien>");
                        plik.Add("</tns:ZamowienieCtrl>");
                    }

                    plik.Add("</tns:JPK>");



                    // Writes every collected line; closing the writer flushes it before the using
                    // block disposes the stream.
                    foreach (var wiersz in plik)
                    {
                        plik_fa.WriteLine(wiersz);
                    }
                    plik_fa.Close();
                }

                // Shown only after the file was written and closed without an exception.
                cFunkcje.OknoWiadomosciInformacyjne("Plik JPK-FA (" + Wariant + ") wygenerowany i zapisany w " + nazwaPliku);

            }
            catch
            {
                // Every exception from the try block ends here with one generic message; its
                // details are not shown.
                cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku JPK-FA (" + Wariant + ").");
            }

        }
    }

}
