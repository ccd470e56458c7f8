/*
 * Exports sales documents, and optionally purchase documents, issued in a date range to an EDI++
 * (.epp) text file. Generuj first builds the SQL date filters and document queries. It then
 * appends lines to an in-memory list in a fixed order: the [INFO] seller record, then one
 * [NAGLOWEK] header and one [ZAWARTOSC] block of per-rate rows for each document, then a
 * KONTRAHENCI section for the documents' counterparties and a DATYZAKONCZENIA section of issue
 * dates, then whatever DodajSekcje adds. Only after all sections are built is the list written to
 * the file, so an error while building leaves nothing written. The virtual Wersja, PolaKontrahenta
 * and DodajSekcje are the points a derived class can change, while the rest of the export stays in
 * Generuj.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Operacje.EPP
{
    /// <summary>
    /// Holds no state between calls: every list, query and record object is local to Generuj, so
    /// repeated exports do not interfere with each other.
    /// </summary>
    class cEpp
    {
        // EDI++ version written as the first field of [INFO]; cEpp106/109/111 override it.
        protected virtual string Wersja => "1.05.3";
        // Number of fields of a KONTRAHENCI record; from 1.11 on field 31 repeats the ISO code.
        protected virtual int PolaKontrahenta => 30;

        /// <summary>
        /// Sections a later version adds after DATYZAKONCZENIA, over the same document queries.
        /// </summary>
        protected virtual void DodajSekcje(List<String> linie, string select1, string select2, bool Zakupowe)
        {
        }

        /// <summary>
        /// Writes the whole export to nazwaPliku. od_dnia and do_dnia are date strings parsed with
        /// Convert.ToDateTime, and either may be empty to leave that side of the range open.
        /// Paragony chooses whether receipts are part of the sales query. Zakupowe adds purchase
        /// documents, their counterparties and their dates to every section. Convert.ToDateTime
        /// runs before the try blocks, so an unparsable date throws to the caller before any file
        /// is created.
        /// </summary>
        public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, bool Zakupowe, bool Paragony)
        {

            // An empty file name ends the export at once, with no file and no message.
            if (nazwaPliku == "") return;
            IZestawRekordowService zestaw;
            // The seller data for the [INFO] record is read from this object.
            cFirma cFirma = new cFirma();
            // Every output line is collected here and written only at the end, so the sections can
            // be built in any order of queries while the file keeps the required section order.
            List<String> linie = new List<String>();
            string select1 = null, select2 = null, data_wystawienia_od = null, data_wystawienia_do = null, select3 = null, select4 = null;

            string WhereDateSprzedaz;
            string WhereDateZaKup;
            string WhereDateZaKupNetto;
            // cDok is reloaded for each document in every loop, cDokZ holds the related order
            // document and cDoKksiegowania the document that a correction refers to.
            cDok cDok, cDokZ, cDoKksiegowania;
            // naglowki dokow
            int[] NaglowekMaPole = new int[63];
            // Marks which of the 18 content columns (indexes 1–18, index 0 unused) are text
            // columns wrapped in quotes; only column 1, the rate name, is marked.
            int[] NaglowekPolecMa = new int[19];
            NaglowekPolecMa[1] = 1;

            // Marks which of the 62 header fields (indexes 1–62, index 0 unused) are text fields.
            // A marked field gets quotes when it is non-empty, and an unmarked field is written
            // bare.
            NaglowekMaPole[1] = 1;


            NaglowekMaPole[5] = 1;// wlasny numer dokumentu
            NaglowekMaPole[6] = 1;// numer faktury korygowanej
            NaglowekMaPole[7] = 1;// tytul faktury
            NaglowekMaPole[8] = 1;// numer korygowanego dokumentu
            NaglowekMaPole[10] = 1; // nazwa dokumentu
            NaglowekMaPole[11] = 1;// numer obcy faktury korygowanej
            NaglowekMaPole[12] = 1;// numer klienta
            NaglowekMaPole[13] = 1;// nazwa kontrahenta
            NaglowekMaPole[14] = 1; // nazwa pelna kontrahenta
            NaglowekMaPole[15] = 1; //  ,miasto
            NaglowekMaPole[16] = 1; //  kod pocztowy
            NaglowekMaPole[17] = 1; // ulica
            NaglowekMaPole[18] = 1; // numer_nip
            NaglowekMaPole[19] = 1; // nazwa bilansowa
            NaglowekMaPole[20] = 1; // nazwa pelna bilansowa
            NaglowekMaPole[21] = 1; // miejsce wystawienia



            NaglowekMaPole[27] = 1; // nazwa obcego

            NaglowekMaPole[32] = 1; // numer_wlasny
            NaglowekMaPole[34] = 1; // nazwa_sposob_rozliczenia_zakup

            NaglowekMaPole[42] = 1; // podpis_sprzedawcy
            NaglowekMaPole[43] = 1; // podpis_odbiorcy
            NaglowekMaPole[44] = 1; // zapis

            NaglowekMaPole[47] = 1; // waluta
            NaglowekMaPole[49] = 1; // opis_dodatkowy
            NaglowekMaPole[50] = 1;

            NaglowekMaPole[51] = 1; // nazwa_podstawowego_towaru
            NaglowekMaPole[52] = 1;

            NaglowekMaPole[56] = 1; // numer_opakowania

            NaglowekMaPole[58] = 1; // ilosc_towarow_nostanowiacych
            NaglowekMaPole[60] = 1; // nazwa_kraju_przeznaczenie
            NaglowekMaPole[61] = 1; // kod_iso_kraju_przeznaczenia




            // select3 and select4 are comma lists of document type ids placed inside "typ in
            // (...)"; Paragony only switches the sales list.
            if (Paragony)
            {
                select3 = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;
            }
            else
            {
                select3 = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezParagonow;
            }
            // The purchase type list is the same whether or not receipts are included.
            select4 = cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse;

            // With both dates empty the three filters stay empty, so the queries select documents
            // of the chosen types from every date.
            WhereDateSprzedaz = "";
            WhereDateZaKupNetto= "";
             WhereDateZaKup = "";
            // przygotowanie warunkow dat
            // dla wybranego zakresu dat
            if (!String.IsNullOrEmpty(od_dnia))
            {
                // Each bound is converted once to the SQL date text and reused in all three
                // filters below.
                data_wystawienia_od = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }
            if (!String.IsNullOrEmpty(do_dnia))
            {
                data_wystawienia_do = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }


            // The filters use three date columns: otrz (received) for purchases, and wyst or sprz
            // for sales depending on mc. The strings themselves are compared, so the same day
            // written two ways takes the range branch, which selects the same rows as the equality
            // branch.
            if ((!String.IsNullOrEmpty(od_dnia)) && (!String.IsNullOrEmpty(do_dnia)))
            {
                if (od_dnia == do_dnia)
                {
                    WhereDateZaKup = " and  (otrz=" + data_wystawienia_od + ")  ";
                    WhereDateZaKupNetto = " and  (sprz=" + data_wystawienia_od + ")  ";
                    WhereDateSprzedaz = " and  (wyst=" + data_wystawienia_od + ")  ";
                }
                else
                {
                    WhereDateZaKup = " and  ((otrz>=" + data_wystawienia_od + ") and (otrz<=" + data_wystawienia_do + ")) ";
                    WhereDateSprzedaz = " and  ((wyst>=" + data_wystawienia_od + ") and (wyst<=" + data_wystawienia_do + ")) ";
                    WhereDateZaKupNetto = " and  ((sprz>=" + data_wystawienia_od + ") and (sprz<=" + data_wystawienia_do + ")) ";
                }
            }
            else if ((!String.IsNullOrEmpty(od_dnia)) && (String.IsNullOrEmpty(do_dnia)))
            {
                // Only a start date is given, so only a lower bound is applied.
                WhereDateZaKup = " and ((otrz>=" + data_wystawienia_od + ") ) ";
                WhereDateZaKupNetto = " and ((sprz>=" + data_wystawienia_od + ") ) ";
                WhereDateSprzedaz = " and ((wyst>=" + data_wystawienia_od + ") ) ";
            }
            else if ((String.IsNullOrEmpty(od_dnia)) && (!String.IsNullOrEmpty(do_dnia)))
            {
                // Only an end date is given, so only an upper bound is applied.
                WhereDateZaKup = " and  ((otrz<=" + data_wystawienia_do + ")) ";
                WhereDateZaKupNetto = " and  ((sprz<=" + data_wystawienia_do + ")) ";
                WhereDateSprzedaz = " and  ((wyst<=" + data_wystawienia_do + ")) ";
            }

            var SelectKontrahenci = "";
            var SelectKontrahenciZakupowa = "";

            // The two branches build the same queries, except that the non-MySQL contractor
            // queries add "group by idkontr" next to distinct. In the sales queries, a document
            // with mc=true is filtered by its issue date (wyst) and one with mc=false by its sale
            // date (sprz). For example, with a range for January, an mc=false invoice issued on 2
            // February for a January sale is still selected.
            if (mDanePodstawowe.MySql == 1)
            {
                select1 = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok    where   dok.typ in (" + select3 + ") and (( mc= true " + WhereDateSprzedaz + " ) or (mc=false " + WhereDateZaKupNetto + " ) ) ";
                select2 = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  where   dok.typ in (" + select4 + ") " + WhereDateZaKup + "  ";       /* zakupy zapisane na dacie otrzymania */
                SelectKontrahenci = "SELECT distinct idkontr FROM  dok    where   dok.typ in (" + select3 + ") and (( mc= true " + WhereDateSprzedaz + " ) or (mc=false " + WhereDateZaKupNetto + " ) ) ";
                SelectKontrahenciZakupowa = "SELECT distinct idkontr FROM  dok  where   dok.typ in (" + select4 + ") " + WhereDateZaKup + "  ";       /* zakupy zapisane na dacie otrzymania */
            }

            else
            {
                select1 = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok   where   dok.typ in (" + select3 + ") and (( mc= true " + WhereDateSprzedaz + " ) or (mc=false " + WhereDateZaKupNetto + " ) )";
                select2 = " SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  where   dok.typ in (" + select4 + ") " + WhereDateZaKup + "  ";
                SelectKontrahenci = "SELECT distinct idkontr FROM  dok   where   dok.typ in (" + select3 + ") and (( mc= true " + WhereDateSprzedaz + " ) or (mc=false " + WhereDateZaKupNetto + " ) ) group by idkontr";
                SelectKontrahenciZakupowa = " SELECT distinct idkontr FROM  dok  where   dok.typ in (" + select4 + ") " + WhereDateZaKup + " group by idkontr ";
            }
            // The order is added after the branch so that both dialects sort by issue date and
            // then number; DATYZAKONCZENIA re-runs these same queries, so its lines follow the
            // header order.
            select1 += "  ORDER BY wyst , nr" + ";";
            select2 += "  ORDER BY wyst , nr" + ";";

            // Each of these single instances is reloaded per record, so values from one document
            // can stay in place only where a loop does not reload the object.
            cDok = new cDok();
            cDokZ = new cDok();
            cVat cVat;
            cKontrahent cKontrahent = new cKontrahent();


            // The progress window is stepped once per processed record in each loop, and it is
            // given no maximum here.
            fProgresBar ipb = new fProgresBar();
            // FileMode.Create makes a new file or empties an existing one; the finally block below
            // disposes this stream on every path.
            var stream = new FileStream(nazwaPliku, FileMode.Create);
            try
            {


                // The writer uses windows-1250 (built into .NET Framework). The [INFO] line declares
                // code page 1250 too, so the two must agree.
                var file = new StreamWriter(stream, Encoding.GetEncoding(1250));
                // The inner catch handles every failure while building or writing, closing the
                // progress window and the writer before showing an error.
                try
                {
                    ipb.Show();
                    ipb.setText("Eksport dokumentów");
                    ipb.SetValue(0);


                    // Section markers and records are separate list entries, so each one is
                    // written on its own line.
                    linie.Add("[INFO]");
                    // A missing bound is written into [INFO] as today's date, even though the
                    // queries leave that side open.
                    DateTime DateDo = DateTime.Now;
                    DateTime DateOd = DateTime.Now;
                    if (!string.IsNullOrEmpty(od_dnia))
                    {
                        DateOd = Convert.ToDateTime(od_dnia);
                    }
                    if (!string.IsNullOrEmpty(do_dnia))
                    {
                        DateDo = Convert.ToDateTime(do_dnia);
                    }

                    // The seller record: version, code page 1250, program name, then the firm's
                    // name, city and street with double quotes removed so they cannot break the
                    // quoted fields. The NIP has spaces, dashes and "PL" removed, so "PL
                    // 111-222-33-44" becomes "1112223344". Next come the period bounds as
                    // yyyyMMdd000000, the creation time as yyyyMMddHHmmss, and the country
                    // Polska/PL. The last field is 1 when the firm has an EU VAT prefix and 0
                    // otherwise.
                    linie.Add("\"" + Wersja + "\",0,1250,\"ZaldeVel\",\"DF\",\"\",\"" + cFirma.nazwa.Replace("\"", "") + "\",\"" + cFirma.miejscowosc.Replace("\"", "") + "\",\"" + cFirma.kodPocztowy + "\",\"" + cFirma.ulicaPelna.Replace("\"", "") + "\",\"" + cFirma.nip.Replace(" ", "").Replace("-", "").Replace("PL", "") + "\",\"\",,,,0," + DateOd.ToString("yyyyMMdd000000") + "," + DateDo.ToString("yyyyMMdd000000") + "," + "\"\"" + "," + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "," + "\"" + "Polska" + "\"" + "," + "\"" + "PL" + "\"" + ",," + (cFirma.nipPrefixUE != "" ? "1" : "0"));






                    // First pass: one header and content block for each sales document, in the
                    // order of select1.
                    zestaw = new ZestawRekordowService(select1);
                    zestaw.pierwszyRekord();
                    int licznikDokumentow = 0;
                    while (!zestaw.czyKoniec())
                    {
                        ipb.Step();
                        licznikDokumentow++;
                        // The query row gives only the id; the full document, with its amounts,
                        // counterparty and flags, is loaded into the shared cDok.
                        cDok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));

                        cTypDok cTypDok = new cTypDok(cDok.typ);
                        // Translates the internal type short name into the EDI++ document code for
                        // field 1; the purchase loop uses DokumentZakupowy for the same purpose.
                        var rodzaj_druku = cTypDokDlaEpp.DokumentSprzedazowy(cTypDok.Skrot);

                        // Every record is preceded by a blank line, which separates the sections
                        // in the file.
                        linie.Add(""); // pusta linia przed kolejnym ciągiem danych
                        linie.Add("[NAGLOWEK]");
                        var Paragon = "0";
                        // A document with a fiscal number is flagged as a receipt in field 3.
                        if (cDok.nrFiskalny != "") Paragon = "1";
                        // Each header array has 63 slots, and slots 1–62 must all be filled,
                        // because the join below calls Replace on every one of them and would
                        // throw on a null.
                        string[] pola_naglowka = new string[63];
                        pola_naglowka[1] = rodzaj_druku;
                        pola_naglowka[2] = "1";
                        pola_naglowka[3] = Paragon;
                        pola_naglowka[4] = cDok.id.ToString();
                        pola_naglowka[5] = "";
                        pola_naglowka[6] = "";
                        pola_naglowka[7] = cDok.nazwa;
                        pola_naglowka[8] = "";
                        pola_naglowka[9] = "";

                        // For a correction, fields 8 and 9 carry the name and issue date of the
                        // document that PierwszyDokKorygowany returns for skorygowany. For other
                        // documents they stay empty.
                        if (cDok.skorygowany > 0) // koreta
                        {

                            cDoKksiegowania = new cDok();
                            cDoKksiegowania.CzyJestDokumentPoId(cDok.PierwszyDokKorygowany(cDok.skorygowany));

                            pola_naglowka[8] = cDoKksiegowania.nazwa;
                            pola_naglowka[9] = cDoKksiegowania.wyst.ToString("yyyyMMdd000000");
                        }


                        pola_naglowka[10] = "";
                        // Field 10 names the linked order document when idZam is set; cDokZ is
                        // reused for it.
                        if (cDok.idZam > 0)
                        {
                            cDokZ.CzyJestDokumentPoId(cDok.idZam);
                            pola_naglowka[10] = cDokZ.nazwa;
                        }

                        pola_naglowka[11] = "";
                        pola_naglowka[12] = cDok.idKontrahent.ToString();
                        // PrzytnijTekst limits each text to the field's length: 40 characters for
                        // the short name, 255 for the full name, 40 for the city and 6 for the
                        // postal code.
                        pola_naglowka[13] = cRozszerzenia.PrzytnijTekst(cDok.nazwaKontrahent, 40);
                        pola_naglowka[14] = cRozszerzenia.PrzytnijTekst(cDok.nazwaKontrahent, 255);
                        pola_naglowka[15] = cRozszerzenia.PrzytnijTekst(cDok.miasto, 40);
                        pola_naglowka[16] = cRozszerzenia.PrzytnijTekst(cDok.kodPocztowy, 6);
                        string ulica = null;
                        // When AutomatycznieUL is on, "ul. " is put before the street unless it
                        // already starts with ul., os., pl. or al. in any letter case. For
                        // example, "Długa 5" becomes "ul. Długa 5", while "Al. Lipowa 1" is kept
                        // as it is. Streets of at most two characters are kept unchanged, which
                        // also keeps Substring(0, 3) from going past the end.
                        if (!mDanePodstawowe.AutomatycznieUL)
                        {
                            ulica = cDok.ulicaPelna;
                        }
                        else
                        {
                            if (cDok.ulicaPelna.Length > 2)
                            {
                                switch (cDok.ulicaPelna.Substring(0, 3).ToLower())
                                {
                                    case "ul.":
                                        ulica = cDok.ulicaPelna;
                                        break;
                                    case "os.":
                                        ulica = cDok.ulicaPelna;
                                        break;
                                    case "pl.":
                                        ulica = cDok.ulicaPelna;
                                        break;
                                    case "al.":
                                        ulica = cDok.ulicaPelna;
                                        break;
                                    default:
                                        ulica = "ul. " + cDok.ulicaPelna;
                                        break;
                                }



                            }
                            else
                            {
                                ulica = cDok.ulicaPelna;
                            }
                        }
                        pola_naglowka[17] = cRozszerzenia.PrzytnijTekst(ulica, 50);
                        // Unlike in [INFO], the counterparty's EU prefix is kept and put in front
                        // of the NIP, and only spaces and dashes are removed.
                        pola_naglowka[18] = cDok.nipPrefixUE + cDok.nip.Replace(" ", "").Replace("-", "");
                        pola_naglowka[19] = "Sprzedaż";
                        pola_naglowka[20] = "Sprzedaż podstawowa";
                        pola_naglowka[21] = cRozszerzenia.PrzytnijTekst(cDok.miejsce, 30);
                        // Fields 22–24 are the issue date, the sale date and the issue date again;
                        // the purchase header puts the date received in field 24.
                        pola_naglowka[22] = cDok.wyst.ToString("yyyyMMdd000000");
                        pola_naglowka[23] = cDok.sprz.ToString("yyyyMMdd000000");
                        pola_naglowka[24] = cDok.wyst.ToString("yyyyMMdd000000");





                        var cVatZapytanie = new ZestawRekordowService("select * from vat where iddok=" + zestaw.wartoscCalkowita("id").ToString());
                        cVat = new cVat();
                        // Loads the document's VAT rate rows; each pass of the loop below emits
                        // one content row and counts it for field 25.
                        cVat.CzyJest(cDok.id.ToString());
                        cVat.pierwszyRekord();
                        int vat_liczba = 0;
                        // Set to 0 once any rate named oo, nieop. or nieop is found, which later
                        // forces field 55 to "6".
                        var jest_oo = 1;
                        string napis_vat = "";
                        // Sums the gross purchase prices over all rates of a margin document, and
                        // is written to header field 31; it stays 0 for other documents.
                        decimal marza_vat_kursowy;
                        marza_vat_kursowy = 0;
                        string typ13;
                        IZestawRekordowService zestawKosztyKursowe;
                        while (!cVat.czyPoczatek())
                        {
                            if ((cVat.vatStawka.ToLower() == "oo") || (cVat.vatStawka.ToLower() == "nieop.") || (cVat.vatStawka.ToLower() == "nieop"))
                            {
                                if (jest_oo < 2) jest_oo = 0; else jest_oo = 2;
                            }
                            // Content columns 1–18 live in indexes 1–18. Amounts are formatted
                            // with ToString and then have mDanePodstawowe.Przecinek replaced by a
                            // dot.
                            string[] przypisanie_pol = new string[19];
                            // Column 1 is the rate name without "%" ("23%" gives "23"), and column
                            // 2 is the rate value times 100, so 0.23 gives 23.00.
                            przypisanie_pol[1] = cVat.vatStawka.Replace("%", "");
                            przypisanie_pol[2] = (cVat.vatStawkaWartosc * 100).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            // A rate (kurs) of 0 or 1 means the amounts are in the base currency.
                            // Otherwise the currency amounts are used, with VAT taken as gross
                            // minus net: 100 net and 123 gross give 23. Columns 6–8 repeat net,
                            // VAT and net.
                            if ((cDok.kurs == 1) || (cDok.kurs == 0))
                            {

                                przypisanie_pol[3] = cVat.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[4] = cVat.vat.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[5] = cVat.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[6] = cVat.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[7] = cVat.vat.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[8] = cVat.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            }
                            else
                            {
                                przypisanie_pol[3] = cVat.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[4] = (cVat.brutto_waluta-cVat.netto_waluta).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[5] = cVat.brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[6] = cVat.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[7] = (cVat.brutto_waluta - cVat.netto_waluta).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[8] = cVat.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");

                            }

                            // Columns 9–18 default to zero, and only the advance and margin
                            // branches below fill them.
                            przypisanie_pol[9] = "0.00";
                            przypisanie_pol[10] = "0.00";
                            przypisanie_pol[11] = "0.00";
                            przypisanie_pol[12] = "0.00";
                            przypisanie_pol[13] = "0.00";
                            przypisanie_pol[14] = "0.00";
                            przypisanie_pol[15] = "0.00";
                            przypisanie_pol[16] = "0.00";
                            przypisanie_pol[17] = "0.00";
                            przypisanie_pol[18] = "0.00";
                            // A final invoice linked to an order gets, in columns 9–14, the net,
                            // VAT and gross of the order's other advance invoices at this same
                            // rate name, summed by the query. The current document is excluded by
                            // its id.
                            if ((cDok.idZam > 0) && (cDok.czyKoncowa == 1))
                            {

                                var cZalicza = new ZestawRekordowService("select sum(vat.netto) as netto, sum(vat.vat) as vat , sum(vat.brutto) as brutto  from dok left join vat on  vat.iddok=dok.id  where dok.idzam=" + cDok.idZam.ToString() + " and dok.iszaliczka=1 and dok.id<>" + cDok.id.ToString() + " and vat.vatnazwa ='" + cVat.vatStawka + "'");
                                while (!cZalicza.czyKoniec())
                                {
                                    przypisanie_pol[9] = cZalicza.wartoscDziesietna("netto").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[10] = cZalicza.wartoscDziesietna("vat").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[11] = cZalicza.wartoscDziesietna("brutto").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[12] = cZalicza.wartoscDziesietna("netto").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[13] = cZalicza.wartoscDziesietna("vat").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[14] = cZalicza.wartoscDziesietna("brutto").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    cZalicza.nastepnyRekord();
                                }

                            }
                            decimal marza_cena_zakupu, marza_vat, marza_netto, marza_cenaB_zakupu;
                            marza_cena_zakupu = 0;
                            marza_vat = 0;
                            marza_netto = 0;
                            marza_cenaB_zakupu = 0;
                            // For margin documents, purchase prices of items at this rate are
                            // added back into net, VAT and gross. Columns 15–17 keep the original
                            // amounts. marza_vat is the summed gross minus the summed net. For
                            // example, two items of 100 net / 123 gross give 246 - 200 = 46.
                            if (cDok.marza > 0)
                            {
                                // Each dane row of this document at this rate adds its purchase
                                // prices; all three totals start again at zero for every rate row.
                                zestawKosztyKursowe = new ZestawRekordowService("select cena_zakup, cenab_zakup from dane where vat ='" + cVat.vatStawka + "' and nrdok= " + cDok.id.ToString());
                                zestawKosztyKursowe.pierwszyRekord();
                                while (!zestawKosztyKursowe.czyKoniec())
                                {
                                    marza_cena_zakupu += zestawKosztyKursowe.wartoscDziesietna("cenab_zakup");
                                    marza_cenaB_zakupu += zestawKosztyKursowe.wartoscDziesietna("cenab_zakup");
                                    marza_netto += zestawKosztyKursowe.wartoscDziesietna("cena_zakup");
                                    marza_vat = marza_cenaB_zakupu - marza_netto;

                                    marza_vat_kursowy += zestawKosztyKursowe.wartoscDziesietna("cenab_zakup");
                                
                                
                                    zestawKosztyKursowe.nastepnyRekord();
                                }
                                // The margin branch overwrites columns 3–8 with the base-currency
                                // cVat amounts plus the purchase sums, even on a currency
                                // document. For example, cVat.netto 50 and marza_netto 200 give
                                // 250 in columns 3 and 6.
                                przypisanie_pol[3] = (cVat.netto + marza_netto).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[4] = (cVat.vat + marza_vat).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[5] = (cVat.brutto + marza_cenaB_zakupu).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[6] = (cVat.netto + marza_netto).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[7] = (cVat.vat + marza_vat).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[8] = (cVat.brutto + marza_cenaB_zakupu).ToString().Replace(mDanePodstawowe.Przecinek, ".");

                                przypisanie_pol[15] = cVat.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[16] = cVat.vat.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[17] = cVat.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                przypisanie_pol[18] = marza_cena_zakupu.ToString().Replace(mDanePodstawowe.Przecinek, ".");


                            }
                            // Joins columns 1–18 with commas, with no comma before the first
                            // column.
                            string txt_vat = "";
                            for (int i = 1; i < 19; i++)
                            {
                                txt_vat = txt_vat + (txt_vat != "" ? "," : "") + (NaglowekPolecMa[i] == 1 ? (pola_naglowka[i] != "" ? "\"" : "") : "") + przypisanie_pol[i] + (NaglowekPolecMa[i] == 1 ? (pola_naglowka[i] != "" ? "\"" : "") : "");
                            }
                            // Each rate row ends in CRLF, and the whole block is one list entry;
                            // WriteLine adds one more line break, so a blank line follows the
                            // block. A document with no rates gives a single empty line.
                            napis_vat += txt_vat;
                            napis_vat += "\r\n";
                            vat_liczba++;
                            cVat.nastepnyRekord();
                        }
                        // Field 25 is the number of content rows written for this document.
                        pola_naglowka[25] = vat_liczba.ToString();
                        if (cDok.brutto == 1) pola_naglowka[26] = "0"; else pola_naglowka[26] = "1";
                        pola_naglowka[27] = "";
                        // The header totals (fields 28–30) follow the same rule as the content
                        // rows: base amounts for a rate of 0 or 1, currency amounts otherwise.
                        if ((cDok.kurs == 1) || (cDok.kurs == 0))
                        {
                            pola_naglowka[28] = cDok.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[29] = cDok.vat.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[30] = cDok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                        }
                        else
                        {
                            pola_naglowka[28] = cDok.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[29] = cDok.vatWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[30] = cDok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                        }
                        // Field 31 is the margin purchase gross summed over all rates, "0" when
                        // the document has no margin.
                        pola_naglowka[31] = marza_vat_kursowy.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                        pola_naglowka[32] = "";
                        pola_naglowka[33] = "0.0000";
                        pola_naglowka[34] = "";
                        // A document without a payment term writes fourteen zeros in field 35; the
                        // purchase header writes an empty field instead.
                        pola_naglowka[35] = cDok.bezTerminu == 1 ? "00000000000000" : cDok.termin.ToString("yyyyMMdd000000");


                        pola_naglowka[36] = "0.0000";
                        // Field 37 repeats the gross total under the same currency rule.
                        if ((cDok.kurs == 1) || (cDok.kurs == 0))
                        {
                            pola_naglowka[37] = cDok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                        }
                        else
                        {
                            pola_naglowka[37] = cDok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                        }
                        pola_naglowka[38] = "0";
                        pola_naglowka[39] = "0";
                        pola_naglowka[40] = "0";
                        // Field 41 is "0" by default, "37" for an advance, "38" for a corrected
                        // advance and "39" for a final invoice. The final-invoice test runs last,
                        // so it wins if both flags are set.
                        typ13 = "0";
                        if (cDok.czyZaliczka == 1)
                        {
                            typ13 = "37";
                            if (cDok.skorygowany > 0) typ13 = "38";
                        }
                        if (cDok.czyKoncowa == 1)
                        {
                            typ13 = "39";
                        }
                        pola_naglowka[41] = typ13;
                        pola_naglowka[42] = cRozszerzenia.PrzytnijTekst(cDok.wystawil, 35);
                        pola_naglowka[43] = cRozszerzenia.PrzytnijTekst(cDok.osoba, 35);
                        pola_naglowka[44] = "";
                        pola_naglowka[45] = "0.0000";
                        pola_naglowka[46] = "0.0000";
                        // The currency is cut to 3 characters and is "PLN" when empty; the rate is
                        // written as "1" unless it is positive.
                        pola_naglowka[47] = cDok.waluta != "" ? cRozszerzenia.PrzytnijTekst(cDok.waluta, 3) : "PLN";
                        pola_naglowka[48] = cDok.kurs > 0 ? cDok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : "1";
                        var skrochtekst = cRozszerzenia.PrzytnijTekst(cDok.opis, 255);
                        pola_naglowka[49] = "";
                        pola_naglowka[50] = "";
                        // Field 51 takes the name of the document's first item, read after
                        // positioning the items at the first record.
                        cPozycja cPozycja = new cPozycja();
                        cPozycja.nrDok = cDok.id;
                        cPozycja.CzyJest();
                        cPozycja.pierwszyRekord();
                        pola_naglowka[51] = cPozycja.nazwa;
                        pola_naglowka[52] = "";
                        pola_naglowka[53] = "0";
                        // Defaults for a domestic document: trade flag "0", Polska/PL and no
                        // export flag.
                        var towarzagr = "0";
                        var kodzagr = "0";
                        var kodkraj = "PL";
                        var kraj = "Polska";
                        var eksport = "0";
                        // WDT and KWDT always count as export. Fields 60–61 then take the
                        // document's country and its EU VAT prefix as the ISO code.
                        if (cTypDok.Skrot == "WDT" || cTypDok.Skrot == "KWDT")
                        {
                            towarzagr = "2";
                            kodzagr = "1";
                            kodkraj = cDok.nipPrefixUE;
                            kraj = cDok.kraj;
                            eksport = "1";
                        }
                        // FVW and KFVW count as export only for a foreign counterparty. && binds
                        // before ||, so the test is (country not Polska and not empty) or (prefix
                        // not empty and not PL). For example, an empty country with prefix "DE"
                        // passes.
                        if (cTypDok.Skrot == "FVW" || cTypDok.Skrot == "KFVW")
                        {
                            if (cDok.kraj.ToLower() != "polska" && cDok.kraj != "" || cDok.nipPrefixUE != "" && cDok.nipPrefixUE.ToLower() != "pl")
                            {
                                towarzagr = "12";
                                kodzagr = "1";
                                kodkraj = cDok.nipPrefixUE;
                                kraj = cDok.kraj;
                                eksport = "1";
                            }
                        }
                        // A non-taxable rate sets the trade flag to "6", overriding any export
                        // value chosen above.
                        if (jest_oo == 0)
                        {
                            towarzagr = "6";
                        }
                        pola_naglowka[54] = eksport;
                        pola_naglowka[55] = towarzagr;
                        pola_naglowka[56] = "";// opakowanie
                        pola_naglowka[57] = "0.0000";// mase netto
                        pola_naglowka[58] = "";// liczbe opak
                        pola_naglowka[59] = "0.0000"; // mase brutto
                        pola_naglowka[60] = cRozszerzenia.PrzytnijTekst(kraj, 50);
                        pola_naglowka[61] = cRozszerzenia.PrzytnijTekst(kodkraj, 2);
                        pola_naglowka[62] = kodzagr;



                        // The header join removes double quotes from every field and quotes only
                        // the marked fields that are non-empty. An empty text field therefore
                        // appears as ",," while "FV 1/A" appears as "\"FV 1/A\"".
                        var String = "";
                        for (int i = 1; i < 63; i++)
                        {
                            String = String + (String != "" ? "," : "") + (NaglowekMaPole[i] == 1 ? (pola_naglowka[i] != "" ? "\"" : "") : "") + pola_naglowka[i].Replace("\"", "") + (NaglowekMaPole[i] == 1 ? (pola_naglowka[i] != "" ? "\"" : "") : "");
                        }
                        linie.Add(String);

                        // The record is followed by a blank line, the content marker and the block
                        // of rate rows built above.
                        linie.Add("");
                        linie.Add("[ZAWARTOSC]");
                        linie.Add(napis_vat);



                        // Moves to the next sales document; the loop ends when czyKoniec reports
                        // the end of select1.
                        zestaw.nastepnyRekord();
                    }

                    // The second pass mirrors the sales header with purchase values. Field 5 takes
                    // the supplier's number, field 3 is never a receipt, field 24 is the date
                    // received, amounts are always in base currency, field 40 is "1", and field 54
                    // is always "0".
                    if (Zakupowe)
                    {
                        // zakupy
                        zestaw = new ZestawRekordowService(select2);
                        zestaw.pierwszyRekord();
                        licznikDokumentow = 0;
                        while (!zestaw.czyKoniec())
                        {
                            ipb.Step();
                            licznikDokumentow++;
                            cDok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                            cTypDok cTypDok = new cTypDok(cDok.typ);
                            var rodzaj_druku = cTypDokDlaEpp.DokumentZakupowy(cTypDok.Skrot);

                            linie.Add(""); // pusta linia przed kolejnym ciągiem danych
                            linie.Add("[NAGLOWEK]");
                            var Paragon = "0";
                            string[] pola_naglowka = new string[63];
                            pola_naglowka[1] = rodzaj_druku;
                            pola_naglowka[2] = "1";
                            pola_naglowka[3] = Paragon;
                            pola_naglowka[4] = cDok.id.ToString();
                            // Field 5 carries the supplier's own number for the document; sales
                            // leave it empty.
                            pola_naglowka[5] = cDok.nrDokDostawcy;
                            pola_naglowka[6] = "";
                            pola_naglowka[7] = cDok.nazwa;
                            pola_naglowka[8] = "";
                            pola_naglowka[9] = "";
                            // As in the sales header, a correction fills fields 8 and 9 from the
                            // document that PierwszyDokKorygowany returns.
                            if (cDok.skorygowany > 0)  // tutaj sprawdzam czy to korekta
                            {

                                cDoKksiegowania = new cDok();
                                cDoKksiegowania.CzyJestDokumentPoId(cDok.PierwszyDokKorygowany(cDok.skorygowany));

                                pola_naglowka[8] = cDoKksiegowania.nazwa;
                                pola_naglowka[9] = cDoKksiegowania.wyst.ToString("yyyyMMdd000000");
                            }
                            pola_naglowka[10] = "";
                            if (cDok.idZam > 0)
                            {
                                cDokZ.CzyJestDokumentPoId(cDok.idZam);
                                pola_naglowka[10] = cDokZ.nazwa;
                            }

                            pola_naglowka[11] = "";
                            pola_naglowka[12] = cDok.idKontrahent.ToString();
                            pola_naglowka[13] = cRozszerzenia.PrzytnijTekst(cDok.nazwaKontrahent, 40);
                            pola_naglowka[14] = cRozszerzenia.PrzytnijTekst(cDok.nazwaKontrahent, 255);
                            pola_naglowka[15] = cRozszerzenia.PrzytnijTekst(cDok.miasto, 40);
                            pola_naglowka[16] = cRozszerzenia.PrzytnijTekst(cDok.kodPocztowy, 6);

                            string ulica = null;
                            // Same street prefix rule as in the sales header.
                            if (!mDanePodstawowe.AutomatycznieUL)
                            {
                                ulica = cDok.ulicaPelna;
                            }
                            else
                            {
                                if (cDok.ulicaPelna.Length > 2)
                                {
                                    switch (cDok.ulicaPelna.Substring(0, 3).ToLower())
                                    {
                                        case "ul.":
                                            ulica = cDok.ulicaPelna;
                                            break;
                                        case "os.":
                                            ulica = cDok.ulicaPelna;
                                            break;
                                        case "pl.":
                                            ulica = cDok.ulicaPelna;
                                            break;
                                        case "al.":
                                            ulica = cDok.ulicaPelna;
                                            break;
                                        default:
                                            ulica = "ul. " + cDok.ulicaPelna;
                                            break;
                                    }



                                }
                                else
                                {
                                    ulica = cDok.ulicaPelna;
                                }
                            }
                            pola_naglowka[17] = cRozszerzenia.PrzytnijTekst(ulica, 50);

                            pola_naglowka[18] = cDok.nipPrefixUE + cDok.nip.Replace(" ", "").Replace("-", "");
                            // The fixed texts of fields 19–20 mark the document as a purchase.
                            pola_naglowka[19] = "Zakup";
                            pola_naglowka[20] = "Zakup podstawowa";
                            pola_naglowka[21] = cRozszerzenia.PrzytnijTekst(cDok.miejsce, 30);
                            pola_naglowka[22] = cDok.wyst.ToString("yyyyMMdd000000");
                            pola_naglowka[23] = cDok.sprz.ToString("yyyyMMdd000000");
                            // Field 24 is the date the purchase was received, matching the otrz
                            // column used by the purchase date filter.
                            pola_naglowka[24] = cDok.dataOtrzymania.ToString("yyyyMMdd000000");
                            var cVatZapytanie = new ZestawRekordowService("select * from vat where iddok=" + zestaw.wartoscCalkowita("id").ToString());
                            cVat = new cVat();
                            cVat.CzyJest(cDok.id.ToString());
                            cVat.pierwszyRekord();
                            int vat_liczba = 0;
                            int jest_oo = 1;
                            string napis_vat = "";
                            // The first pass over the rates stores in czyNPDok the zero-based
                            // position of the last rate named NP or np, and counts all rate rows
                            // in columnaVatNP. A value of 0 leads to the half-VAT query below.
                            int czyNPDok = 0;
                            int columnaVatNP = 0;
                            while (!cVat.czyPoczatek())
                            {
                                if ((cVat.vatStawka == "NP" || cVat.vatStawka == "np"))
                                {
                                    czyNPDok = columnaVatNP;
                                }

                                cVat.nastepnyRekord();
                                columnaVatNP++;
                            }

                            string selectNp;
                            // If any item of the document has polowavat set, czyNPDok becomes the
                            // number of rate rows, so 2 rates and one such item give 2. The while
                            // loop breaks after one row, so it only tests whether such an item
                            // exists.
                            if (czyNPDok == 0)
                            {

                                selectNp = "select polowavat from dane where nrdok in (" + cDok.id.ToString() + ") and  polowavat=true group by polowavat";
                                var zestawVatnp = new ZestawRekordowService(selectNp);
                                while (!zestawVatnp.czyKoniec())
                                {
                                    czyNPDok = columnaVatNP;
                                    columnaVatNP++;
                                    break;
                                }
                            }
                            // Rows come from the recalculated cost split only when czyNPDok is
                            // positive and the document has polowavat items. Every other document
                            // takes the else branch with its stored rates.
                            if (czyNPDok > 0 && !new ZestawRekordowService("select polowavat from dane where nrdok = (" + cDok.id.ToString() + ") and  polowavat=true ").czyKoniec())
                            {


                                selectNp = "select polowavat from dane where nrdok = (" + cDok.id.ToString() + ") and  polowavat=true ";

                                var zestawVatnp = new ZestawRekordowService(selectNp);
                                // The break at the end makes this loop run at most once, only when
                                // the query returned a row.
                                while (!zestawVatnp.czyKoniec())
                                {
                                    // PrzeliczVatKoszty returns parallel arrays. Slot 0 holds net,
                                    // slot 1 VAT, slot 3 rate names and slot 4 rate values. Eleven
                                    // entries are copied, but only indexes 1–8 are read, and rates
                                    // with empty names are skipped.
                                    var FakturyVat = new cZapiszVat();
                                    Array[] TablicaDoZVat = FakturyVat.PrzeliczVatKoszty(cDok.id);
                                    decimal[] VatKoszty = new decimal[11];
                                    decimal[] NettoKoszty = new decimal[11];
                                    string[] StawkiKoszty = new string[11];
                                    decimal[] StawkiWartosc = new decimal[11];
                                    Array.Copy(TablicaDoZVat[0], VatKoszty, 11);//Wartosc
                                    Array.Copy(TablicaDoZVat[1], NettoKoszty, 11);//Wartosc
                                    Array.Copy(TablicaDoZVat[3], StawkiKoszty, 11);//StawkaNazwa
                                    Array.Copy(TablicaDoZVat[4], StawkiWartosc, 11);//StawkaWartosc

                                    // Only slots 1–8 of the split are read, and each slot with a
                                    // rate name gives one content row.
                                    for (int StKosztow = 1; StKosztow <= 8; StKosztow++)
                                    {
                                        if (!string.IsNullOrEmpty(StawkiKoszty[StKosztow]))
                                        {

                                            // Non-taxable rates in the split set the same flag
                                            // that later forces the trade field to "6".
                                            if ((StawkiKoszty[StKosztow].ToLower() == "oo") || (StawkiKoszty[StKosztow].ToLower() == "nieop.") || (StawkiKoszty[StKosztow].ToLower() == "nieop"))
                                            {
                                                if (jest_oo < 2) jest_oo = 0; else jest_oo = 2;
                                            }
                                            string[] przypisanie_pol_NP = new string[19];
                                            przypisanie_pol_NP[1] = StawkiKoszty[StKosztow].Replace("%", "");
                                            przypisanie_pol_NP[2] = (StawkiWartosc[StKosztow] * 100).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                            // Column 3 receives the net and column 4 the VAT, and
                                            // column 5 is their sum: VatKoszty holds slot 0 (the
                                            // net) and NettoKoszty slot 1 (the VAT).
                                            przypisanie_pol_NP[3] = VatKoszty[StKosztow].ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                            przypisanie_pol_NP[4] = NettoKoszty[StKosztow].ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                            przypisanie_pol_NP[5] = (VatKoszty[StKosztow] + NettoKoszty[StKosztow]).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                            // Columns 6–18 of split rows are written as "0.0000",
                                            // while sales rows use "0.00".
                                            przypisanie_pol_NP[6] = "0.0000";
                                            przypisanie_pol_NP[7] = "0.0000";
                                            przypisanie_pol_NP[8] = "0.0000";
                                            przypisanie_pol_NP[9] = "0.0000";
                                            przypisanie_pol_NP[10] = "0.0000";
                                            przypisanie_pol_NP[11] = "0.0000";
                                            przypisanie_pol_NP[12] = "0.0000";
                                            przypisanie_pol_NP[13] = "0.0000";
                                            przypisanie_pol_NP[14] = "0.0000";
                                            przypisanie_pol_NP[15] = "0.0000";
                                            przypisanie_pol_NP[16] = "0.0000";
                                            przypisanie_pol_NP[17] = "0.0000";
                                            przypisanie_pol_NP[18] = "0.0000";


                                            string txt_vat_NP = "";
                                            for (int i = 1; i < 19; i++)
                                            {
                                                // Here column 1 is always quoted, even when it is
                                                // empty, and no quotes are removed from the values.
                                                txt_vat_NP = txt_vat_NP + (txt_vat_NP != "" ? "," : "") + (NaglowekPolecMa[i] == 1 ? "\"" : "") + przypisanie_pol_NP[i] + (NaglowekPolecMa[i] == 1 ? "\"" : "");
                                            }
                                            napis_vat += txt_vat_NP;
                                            napis_vat += "\r\n";
                                            vat_liczba++;
                                        }
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                // The first pass over cVat left it past the last rate, so it is
                                // rewound before writing the stored rates.
                                cVat.pierwszyRekord();
                                while (!cVat.czyPoczatek())
                                {
                                    if ((cVat.vatStawka.ToLower() == "oo") || (cVat.vatStawka.ToLower() == "nieop.") || (cVat.vatStawka.ToLower() == "nieop"))
                                    {
                                        if (jest_oo < 2) jest_oo = 0; else jest_oo = 2;
                                    }
                                    string[] przypisanie_pol = new string[19];
                                    przypisanie_pol[1] = cVat.vatStawka.Replace("%", "");
                                    przypisanie_pol[2] = (cVat.vatStawkaWartosc * 100).ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    // Columns 3–5 are always base-currency net, VAT and gross,
                                    // even for a currency document.
                                    przypisanie_pol[3] = cVat.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[4] = cVat.vat.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[5] = cVat.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");

                                    przypisanie_pol[6] = "0.0000";
                                    przypisanie_pol[7] = "0.0000";
                                    przypisanie_pol[8] = "0.0000";
                                    przypisanie_pol[9] = "0.0000";
                                    przypisanie_pol[10] = "0.0000";
                                    przypisanie_pol[11] = "0.0000";
                                    przypisanie_pol[12] = "0.0000";
                                    przypisanie_pol[13] = "0.0000";
                                    przypisanie_pol[14] = "0.0000";
                                    // These four values are never changed in this loop, so columns
                                    // 15–18 are always written as "0".
                                    decimal marza_zakup_end, marza_zakup_tmp, marza_cena_zakup_end, marza_cenaB_zakup_end;
                                    marza_zakup_end = 0;
                                    marza_zakup_tmp = 0;
                                    marza_cena_zakup_end = 0;
                                    marza_cenaB_zakup_end = 0;
                                    przypisanie_pol[15] = marza_zakup_tmp.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[16] = marza_cena_zakup_end.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[17] = marza_cenaB_zakup_end.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    przypisanie_pol[18] = marza_zakup_end.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                    string txt_vat = "";
                                    for (int i = 1; i < 19; i++)
                                    {
                                        // As for the split rows, column 1 is always quoted.
                                        txt_vat = txt_vat + (txt_vat != "" ? "," : "") + (NaglowekPolecMa[i] == 1 ? "\"" : "") + przypisanie_pol[i] + (NaglowekPolecMa[i] == 1 ? "\"" : "");
                                    }
                                    napis_vat += txt_vat;
                                    napis_vat += "\r\n";
                                    vat_liczba++;
                                    cVat.nastepnyRekord();
                                }
                            }
                            // Field 25 counts the rows from whichever branch ran.
                            pola_naglowka[25] = vat_liczba.ToString();
                            if (cDok.brutto == 1) pola_naglowka[26] = "0"; else pola_naglowka[26] = "1";
                            pola_naglowka[27] = "";
                            // Purchase totals in fields 28–30 are always in base currency, and
                            // field 31 repeats the gross.
                            pola_naglowka[28] = cDok.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[29] = cDok.vat.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[30] = cDok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[31] = cDok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[32] = "";
                            pola_naglowka[33] = "0.0000";
                            pola_naglowka[34] = "";
                            // With no payment term the field is left empty rather than filled with
                            // zeros.
                            pola_naglowka[35] = cDok.bezTerminu == 1 ? "" : cDok.termin.ToString("yyyyMMdd000000");
                            pola_naglowka[36] = "0.0000";
                            pola_naglowka[37] = cDok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                            pola_naglowka[38] = "0";
                            pola_naglowka[39] = "0";
                            // Field 40 is "1" for every purchase document and "0" for every sales
                            // document.
                            pola_naglowka[40] = "1";

                            // Same advance and final-invoice codes as the sales header, and the
                            // final-invoice test again wins.
                            string typ13 = "0";
                            if (cDok.czyZaliczka == 1)
                            {
                                typ13 = "37";
                                if (cDok.skorygowany > 0) typ13 = "38";
                            }
                            if (cDok.czyKoncowa == 1)
                            {
                                typ13 = "39";
                            }
                            pola_naglowka[41] = typ13;
                            pola_naglowka[42] = cRozszerzenia.PrzytnijTekst(cDok.wystawil, 35);
                            pola_naglowka[43] = cRozszerzenia.PrzytnijTekst(cDok.osoba, 35);
                            pola_naglowka[44] = "";
                            pola_naglowka[45] = "0.0000";
                            pola_naglowka[46] = "0.0000";
                            pola_naglowka[47] = cDok.waluta != "" ? cRozszerzenia.PrzytnijTekst(cDok.waluta, 3) : "PLN";
                            pola_naglowka[48] = cDok.kurs > 0 ? cDok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : "1";

                            pola_naglowka[49] = "";
                            pola_naglowka[50] = "";
                            cPozycja cPozycja = new cPozycja();
                            cPozycja.nrDok = cDok.id;
                            cPozycja.CzyJest();
                            cPozycja.pierwszyRekord();
                            pola_naglowka[51] = cPozycja.nazwa;
                            pola_naglowka[52] = "";
                            pola_naglowka[53] = "0";
                            // For purchases the default country name is "PL", not "Polska". A
                            // foreign counterparty, found by the same test as for FVW, sets the
                            // trade flag to "1".
                            var towarzagr = "0";
                            var kodzagr = "0";
                            var kodkraj = "PL";
                            var kraj = "PL";
                            if (cDok.kraj.ToLower() != "polska" && cDok.kraj != "" || cDok.nipPrefixUE != "" && cDok.nipPrefixUE.ToLower() != "pl")
                            {
                                towarzagr = "1";
                                kodzagr = "1";
                                kodkraj = cDok.nipPrefixUE;
                                kraj = cDok.kraj;
                            }
                            // A non-taxable rate still overrides the trade flag with "6".
                            if (jest_oo == 0)
                            {
                                towarzagr = "6";
                            }
                            // The purchase header never sets the export flag.
                            pola_naglowka[54] = "0";
                            pola_naglowka[55] = towarzagr;
                            pola_naglowka[56] = "";
                            pola_naglowka[57] = "0.0000";
                            pola_naglowka[58] = "";
                            pola_naglowka[59] = "0.0000";
                            pola_naglowka[60] = cRozszerzenia.PrzytnijTekst(kraj, 50);
                            pola_naglowka[61] = cRozszerzenia.PrzytnijTekst(kodkraj, 2);
                            pola_naglowka[62] = kodzagr;


                            // The same quoting and quote-removal rule as the sales header join.
                            var String = "";
                            for (int i = 1; i < 63; i++)
                            {
                                String = String + (String != "" ? "," : "") + (NaglowekMaPole[i] == 1 ? (pola_naglowka[i] != "" ? "\"" : "") : "") + pola_naglowka[i].Replace("\"", "") + (NaglowekMaPole[i] == 1 ? (pola_naglowka[i] != "" ? "\"" : "") : "");
                            }
                            linie.Add(String);

                            linie.Add(""); // pusta linia przed kolejnym ciągiem danych
                            linie.Add("[ZAWARTOSC]");
                            linie.Add(napis_vat);
                            zestaw.nastepnyRekord();
                        }
                    }
                    // The counterparty section has one header record holding only the section
                    // name, then one row per counterparty.
                    linie.Add("");
                    linie.Add("[NAGLOWEK]");
                    linie.Add("\"KONTRAHENCI\"");
                    linie.Add("");
                    linie.Add("[ZAWARTOSC]");
                    // The ids are distinct within this sales query; the purchase query below runs
                    // separately, so its ids are appended after these.
                    zestaw = new ZestawRekordowService(SelectKontrahenci);
                    zestaw.pierwszyRekord();
                    // Here a flag of 1 means the field is written bare: only fields 1 and 30 stay
                    // unquoted. Every other field is quoted even when empty, so an empty REGON
                    // appears as "\"\"".
                    int[] KontrahenciNaglowek = new int[PolaKontrahenta + 1];
                    KontrahenciNaglowek[1] = 1;
                    KontrahenciNaglowek[30] = 1;
                    while (!zestaw.czyKoniec())
                    {
                        ipb.Step();
                        // The shared cKontrahent is reloaded by id for each row.
                        cKontrahent.id = zestaw.wartoscCalkowita("idkontr");
                        cKontrahent.CzyJest();
                        var RodzajKontrahenta = "0";
                        string[] poleKontrahent = new string[PolaKontrahenta + 1];
                        poleKontrahent[1]= RodzajKontrahenta;
                        poleKontrahent[2] = cKontrahent.id.ToString();
                        poleKontrahent[3] = cRozszerzenia.PrzytnijTekst(cKontrahent.nazwa, 40);
                        poleKontrahent[4] = cRozszerzenia.PrzytnijTekst(cKontrahent.nazwa, 80);
                        poleKontrahent[5] = cRozszerzenia.PrzytnijTekst(cKontrahent.miejscowosc, 30);
                        poleKontrahent[6] = cRozszerzenia.PrzytnijTekst(cKontrahent.KodPocztowy, 6);
                        poleKontrahent[7] = cRozszerzenia.PrzytnijTekst(cKontrahent.ulicaPelna, 50);
                        // The NIP is written with its EU prefix in front and is not stripped of
                        // spaces or dashes, only cut to 20 characters.
                        poleKontrahent[8] = cRozszerzenia.PrzytnijTekst(cKontrahent.nipPrefixUE + cKontrahent.nip, 20);
                        poleKontrahent[9] = cRozszerzenia.PrzytnijTekst(cKontrahent.regon, 20);
                        // Fields 10–27 are written as empty quoted strings.
                        poleKontrahent[10] = "";
                        poleKontrahent[11] = "";
                        poleKontrahent[12] = "";
                        poleKontrahent[13] = "";
                        poleKontrahent[14] = "";
                        poleKontrahent[15] = "";
                        poleKontrahent[16] = "";
                        poleKontrahent[17] = "";
                        poleKontrahent[18] = "";
                        poleKontrahent[19] = "";
                        poleKontrahent[20] = "";
                        poleKontrahent[21] = "";
                        poleKontrahent[22] = "";
                        poleKontrahent[23] = "";
                        poleKontrahent[24] = "";
                        poleKontrahent[25] = "";
                        poleKontrahent[26] = "";
                        poleKontrahent[27] = "";
                        // The country defaults to "PL" for both name and code. A foreign
                        // counterparty, found by the same test as for documents, gives its own
                        // country, its prefix as the ISO code, and "1" in field 30.
                        var kraj_iso = "PL";
                        var kraj_nazwa = "PL";
                        var towarzagr = "";
                        if (cKontrahent.kraj.ToLower() != "polska" && cKontrahent.kraj != "" || cKontrahent.nipPrefixUE != "" && cKontrahent.nipPrefixUE.ToLower() != "pl")
                        {
                            towarzagr = "1";
                            kraj_iso = cKontrahent.nipPrefixUE;
                            kraj_nazwa = cKontrahent.kraj;
                        }
                        poleKontrahent[28] = cRozszerzenia.PrzytnijTekst(kraj_nazwa, 50);
                        poleKontrahent[29] = cRozszerzenia.PrzytnijTekst(kraj_iso, 2);
                        poleKontrahent[30] = towarzagr;
                        // Field 31 exists only when PolaKontrahenta is above 30, and it repeats
                        // the ISO code from field 29.
                        if (PolaKontrahenta > 30) poleKontrahent[31] = poleKontrahent[29];
                        var String = "";
                        // Joins fields 1 to PolaKontrahenta, removing double quotes and quoting
                        // the fields whose flag is 0.
                        for (int i = 1; i <= PolaKontrahenta; i++)
                        {
                            String = String + (String != "" ? "," : "") + (KontrahenciNaglowek[i] == 0 ? "\"" : "") + poleKontrahent[i].Replace("\"", "") + (KontrahenciNaglowek[i] == 0 ? "\"" : "");
                        }
                        linie.Add(String);
                        zestaw.nastepnyRekord();
                    }
                    // ZAKUPY
                    if (Zakupowe)
                    {
                        // Purchase counterparties are built with exactly the same field layout as
                        // the sales ones.
                        zestaw = new ZestawRekordowService(SelectKontrahenciZakupowa);
                        zestaw.pierwszyRekord();
                        while (!zestaw.czyKoniec())
                        {
                            ipb.Step();
                            cKontrahent.id = zestaw.wartoscCalkowita("idkontr");
                            cKontrahent.CzyJest();
                            var RodzajKontrahenta = "0";
                            string[] poleKontrahent = new string[PolaKontrahenta + 1];
                            poleKontrahent[1] = RodzajKontrahenta;
                            poleKontrahent[2] = cKontrahent.id.ToString();
                            poleKontrahent[3] = cRozszerzenia.PrzytnijTekst(cKontrahent.nazwa, 40);
                            poleKontrahent[4] = cRozszerzenia.PrzytnijTekst(cKontrahent.nazwa, 80);
                            poleKontrahent[5] = cRozszerzenia.PrzytnijTekst(cKontrahent.miejscowosc, 30);
                            poleKontrahent[6] = cRozszerzenia.PrzytnijTekst(cKontrahent.KodPocztowy, 6);
                            poleKontrahent[7] = cRozszerzenia.PrzytnijTekst(cKontrahent.ulicaPelna, 50);
                            poleKontrahent[8] = cRozszerzenia.PrzytnijTekst(cKontrahent.nipPrefixUE + cKontrahent.nip, 20);
                            poleKontrahent[9] = cRozszerzenia.PrzytnijTekst(cKontrahent.regon, 20);
                            poleKontrahent[10] = "";
                            poleKontrahent[11] = "";
                            poleKontrahent[12] = "";
                            poleKontrahent[13] = "";
                            poleKontrahent[14] = "";
                            poleKontrahent[15] = "";
                            poleKontrahent[16] = "";
                            poleKontrahent[17] = "";
                            poleKontrahent[18] = "";
                            poleKontrahent[19] = "";
                            poleKontrahent[20] = "";
                            poleKontrahent[21] = "";
                            poleKontrahent[22] = "";
                            poleKontrahent[23] = "";
                            poleKontrahent[24] = "";
                            poleKontrahent[25] = "";
                            poleKontrahent[26] = "";
                            poleKontrahent[27] = "";
                            var kraj_iso = "PL";
                            var kraj_nazwa = "PL";
                            var towarzagr ="";
                            if (cKontrahent.kraj.ToLower() != "polska" && cKontrahent.kraj != "" || cKontrahent.nipPrefixUE != "" && cKontrahent.nipPrefixUE.ToLower() != "pl")
                            {
                                towarzagr ="1";
                                kraj_iso = cKontrahent.nipPrefixUE;
                                kraj_nazwa = cKontrahent.kraj;
                            }
                            poleKontrahent[28] = cRozszerzenia.PrzytnijTekst(kraj_nazwa, 50);
                            poleKontrahent[29] = cRozszerzenia.PrzytnijTekst(kraj_iso, 2);
                            poleKontrahent[30] = towarzagr;
                            if (PolaKontrahenta > 30) poleKontrahent[31] = poleKontrahent[29];
                            var String = "";
                            for (int i = 1; i <= PolaKontrahenta; i++)
                            {
                                String = String + (String != "" ? "," : "") + (KontrahenciNaglowek[i] == 0 ? "\"" : "") + poleKontrahent[i].Replace("\"", "") + (KontrahenciNaglowek[i] == 0 ? "\"" : "");
                            }
                            linie.Add(String);
                            zestaw.nastepnyRekord();
                        }
                    }
                    
                    // The DATYZAKONCZENIA section re-runs select1 (and select2), so its lines
                    // follow the same order as the headers above.
                    linie.Add("");
                    linie.Add("[NAGLOWEK]");
                    linie.Add("\"DATYZAKONCZENIA\"");
                    linie.Add("");
                    linie.Add("[ZAWARTOSC]");
                    zestaw = new ZestawRekordowService(select1);
                    zestaw.pierwszyRekord();
                    while (!zestaw.czyKoniec())
                    {
                        ipb.Step();
                        // The document is loaded only to get its type; the name and issue date
                        // come from the query row.
                        cDok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                        cTypDok cTypDok = new cTypDok(cDok.typ);
                        var typ = cTypDokDlaEpp.DokumentSprzedazowy(cTypDok.Skrot);
                        // Each line holds the quoted document code and name, separated by a space,
                        // followed by the bare issue date. For example, code X and name "12/B"
                        // give "\"X 12/B\"", then a comma and the date as yyyyMMdd000000.
                        string linia = "\"" + typ + " " + zestaw.wartoscTekstowa("nazwa") + "\"," + (zestaw.wartoscData("wyst").ToString("yyyyMMdd000000"));
                        linie.Add(linia);
                        zestaw.nastepnyRekord();
                    }

                    if (Zakupowe)
                    {
                        zestaw = new ZestawRekordowService(select2);
                        zestaw.pierwszyRekord();
                        while (!zestaw.czyKoniec())
                        {
                            ipb.Step();
                            cDok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                            cTypDok cTypDok = new cTypDok(cDok.typ);
                            // Purchase lines use the purchase code mapping and still take their
                            // date from wyst, not from the date received.
                            var typ = cTypDokDlaEpp.DokumentZakupowy(cTypDok.Skrot);
                            string linia = "\"" + typ + " " + zestaw.wartoscTekstowa("nazwa") + "\"," + (zestaw.wartoscData("wyst").ToString("yyyyMMdd000000"));
                            linie.Add(linia);
                            ipb.Step();
                            zestaw.nastepnyRekord();
                        }
                    }

                    // Runs after every base section, so a derived class appends its sections after
                    // DATYZAKONCZENIA. It receives the same ordered queries and flag; in this
                    // class it adds nothing.
                    DodajSekcje(linie, select1, select2, Zakupowe);

                    // Each entry becomes one line in windows-1250; entries that already contain
                    // CRLF, the content blocks, write several lines.
                    foreach (string pole in linie)
                    {
                        file.WriteLine(pole);
                    }


                    ipb.Close();
                    // Closing the writer flushes it and closes the stream; the later Dispose in
                    // finally then has nothing left to release.
                    file.Close();

                    // The message with the file path is shown only after every line has been
                    // written and the file closed.
                    cFunkcje.OknoWiadomosciInformacyjne("Plik EDI++ (.epp) wygenerowany i zapisany w " + nazwaPliku);
                }
                catch
                {
                    // Any exception lands here. Because lines are written only at the end, a
                    // failure while building leaves the file created but empty, and the message
                    // gives no details.
                    ipb.Close();
                    file.Close();
                    cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku EDI++ (.epp).");
                }
            }
            finally
            {
                // Runs even when the writer was never created, for example if obtaining the 1250
                // encoding threw, so the file handle is always released.
                stream.Dispose();
            }
        }


    }
}
