/*
 * Fills a one-row DataTable named "dok" inside ds_dane and sets parameters on Report1 and Report2,
 * so that a print template can lay out a sales document. Dokument reads the current document dok,
 * its type cTypDok, the company data in Firma and the settings in mDanePodstawowe. It branches
 * mostly on typDok.Skrot to choose table captions, the title, dates, payment, bank, currency,
 * advance-invoice and total texts. KSeF verification links and their QR images come either from
 * the stored KSeF number and hash, or, for an offline document, from a freshly generated invoice
 * XML hash plus an offline certificate that CreateFromEncryptedPem builds from PEM text. Several
 * blocks overwrite fields that earlier blocks wrote, so their order matters, and the row is added
 * to the table only at the very end.
 */
using ZaldeVel.Class;
using System;
using System.Data;
using System.Data.OleDb;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Generowanie dokumentu wedle szablonu dla WPF
    /// </summary>

    partial class wDokumentWPF : wPodgladWPF
    {
        /// <summary>
        /// Builds the single data row for the template and pushes the scalar values (number, due
        /// date, account, currency, totals, QR payload) into both reports as parameters. Both
        /// reports always receive the same values, so a parameter added for one must be added for
        /// the other. It must run only once per ds_dane, because the "dok" table is added to that
        /// DataSet on every call.
        /// </summary>
        public void Dokument()
        {
            // Filled section by section below; it is appended to table1 only after every block has
            // written to it.
            DataRow row2 = null;
            // The table name "dok" is what ties this row to the template; a DataSet refuses a
            // second table with the same name, so calling Dokument twice on one ds_dane throws.
            DataTable table1 = new DataTable("dok");
            // Added before any column or row exists; DataTable changes made afterwards are still
            // visible through ds_dane.
            ds_dane.Tables.Add(table1);

            #region Definition data table
            // Columns.Add(name) creates string columns, so every value written below, including
            // the integer flags such as czyZaplacono, is stored as text; columns that no branch
            // writes stay DBNull.
            table1.Columns.Add("nazwa2");
            table1.Columns.Add("nazwa");
            table1.Columns.Add("oryginal");
            table1.Columns.Add("oryginal_text");
            table1.Columns.Add("oryginal_wart");
            table1.Columns.Add("oryginal2");
            table1.Columns.Add("oryginal2_text");
            table1.Columns.Add("oryginal2_wart");
            table1.Columns.Add("wyst");
            table1.Columns.Add("wyst_wart");
            table1.Columns.Add("wyst_text");
            table1.Columns.Add("wyst_miejsce");
            table1.Columns.Add("datasprzedazy");
            // Defined in lower case, yet later code writes "zaliczkaOpis"; DataColumnCollection
            // finds a column name case-insensitively when no exact match exists, so both spellings
            // reach this column.
            table1.Columns.Add("zaliczkaopis");
            table1.Columns.Add("sprz");
            table1.Columns.Add("sprz_text");
            table1.Columns.Add("sprz_wart");
            table1.Columns.Add("platnosc");
            table1.Columns.Add("termin");
            table1.Columns.Add("bank");
            table1.Columns.Add("Tabcena");
            table1.Columns.Add("Tabwartosc");
            table1.Columns.Add("Tabwartoscvat");
            table1.Columns.Add("Tabwartoscbrutto");
            table1.Columns.Add("TabPkwiu");
            table1.Columns.Add("waluta");
            table1.Columns.Add("powod");
            table1.Columns.Add("czyTylkoBrutto");
            table1.Columns.Add("razem");
            // Filled only for document types that show a total; it holds the "Słownie:" label
            // followed by the amount in words.
            table1.Columns.Add("slownie");        //Słownie kwota okresloona w 'slownie'
            table1.Columns.Add("zaplacono");      //zapłacono
            table1.Columns.Add("dozaplaty");      //do zapłaty
            table1.Columns.Add("podpis");
            table1.Columns.Add("osoba");          //upoważniona osoba
            table1.Columns.Add("uwaga");          //uwagi
            table1.Columns.Add("opis");           //uwagi
            table1.Columns.Add("czyZaplacono");   //czy zapłacono
            table1.Columns.Add("czyPodpis");
            table1.Columns.Add("nazwaStrona2");
            table1.Columns.Add("nrKorygowanego");
            table1.Columns.Add("poprzedniazaliczka");
            table1.Columns.Add("zamowienie");
            table1.Columns.Add("pokorekcie");
            // The "tab…" columns hold only column captions for the item table, not item values.
            table1.Columns.Add("tablp");
            table1.Columns.Add("tabnazwa");
            table1.Columns.Add("tabjm");
            table1.Columns.Add("tabilosc");
            table1.Columns.Add("tabcenaprzedrabatem");
            table1.Columns.Add("tabrabat");
            table1.Columns.Add("tabvat");
            table1.Columns.Add("osobaupowazniona");
            table1.Columns.Add("osobaupowaznionaodbioru");
            table1.Columns.Add("przedkorekta");
            table1.Columns.Add("tabnetto");
            table1.Columns.Add("tabbrutto");
            table1.Columns.Add("tabstawkavat");
            // The KSeF columns below stay empty unless the document has a KSeF number and hash, or
            // is an offline KSeF document.
            table1.Columns.Add("nrksef");
            table1.Columns.Add("urlksef");
            table1.Columns.Add("opisksef");
            table1.Columns.Add("picKsef");
            table1.Columns.Add("urlksefOffline");
            table1.Columns.Add("picKsefOffline");
            table1.Columns.Add("opisksefOffline");
            // Holds whatever cQRCodeGenerator.Generuj returns for the payment QR payload, and is
            // set only when there is a non-zero amount left to pay.
            table1.Columns.Add("picQrcode");
            #endregion

            
            #region Dodaj Dane

            // The document number goes to both reports as a parameter, separately from the row
            // field "nazwa", which adds the type name and other text around it.
            Report1.SetParameterValue("pNumer", dok.nazwa);
            Report2.SetParameterValue("pNumer", dok.nazwa);

            // Skrot of this type object drives nearly every branch that follows; a new document
            // type has to be added to each Skrot list it should join.
            cTypDok typDok = new cTypDok(dok.typ);

            // With bezTerminu other than 0, pTermin is never set here, so the report keeps
            // whatever value it already had.
            if (dok.bezTerminu == 0)
            {
                Report1.SetParameterValue("pTermin", dok.termin.ToShortDateString());
                Report2.SetParameterValue("pTermin", dok.termin.ToShortDateString());
            }

            // Utwórz nowy wiersz danych i przypisz odpowiednie wartości
            row2 = table1.NewRow();

            #region Przygotuj Nagłówki tabel
            // Captions pass through tlumaczenie.tlumacz so the template gets them in the
            // document's language setting; the Polish literals act as keys.
            row2["pokorekcie"] = tlumaczenie.tlumacz("Po korekcie");
            row2["tablp"] = tlumaczenie.tlumacz("LP");
            // PWYT and WZ get a narrower item-column caption than the default goods-or-services
            // wording.
            if (typDok.Skrot == "PWYT")
            {
                row2["tabnazwa"] = tlumaczenie.tlumacz("Określenie towarów i ich ilości");
            }
            else if (typDok.Skrot == "WZ")
            {
                row2["tabnazwa"] = tlumaczenie.tlumacz("Nazwa towaru");
            }
            else
            {
                row2["tabnazwa"] = tlumaczenie.tlumacz("Nazwa towaru lub usługi");
            }
            row2["tabjm"] = tlumaczenie.tlumacz("JM");
            row2["tabilosc"] = tlumaczenie.tlumacz("Ilość");
            row2["tabcenaprzedrabatem"] = tlumaczenie.tlumacz("Cena przed rabatem");
            row2["tabrabat"] = tlumaczenie.tlumacz("Rabat") + " %";
            row2["tabvat"] = tlumaczenie.tlumacz("VAT");
            // For PWYT the signature caption asks for the buyer's date and signature instead of
            // naming the person who issued the document.
            if( "PWYT" == typDok.Skrot)
            { 
                row2["osobaupowazniona"] = tlumaczenie.tlumacz("(data i podpis nabywcy)");
            }
            else
            {
                row2["osobaupowazniona"] = tlumaczenie.tlumacz("(osoba upoważniona do wystawienia dokumentu)");
                        
            }
            row2["osobaupowaznionaodbioru"] = tlumaczenie.tlumacz("(osoba upoważniona do odbioru dokumentu)");
            row2["przedkorekta"] = tlumaczenie.tlumacz("Przed korektą");
            row2["tabnetto"] = tlumaczenie.tlumacz("Netto");
            row2["tabbrutto"] = tlumaczenie.tlumacz("Brutto");
            // The spaces inside " VAT " are part of the key passed to tlumacz, so that key differs
            // from the plain "VAT" used for the tabvat caption.
            row2["tabstawkavat"] = tlumaczenie.tlumacz(" VAT ");
            #endregion

            // Starts empty, so later blocks that append with a "\n" separator only insert a line
            // break when a title branch has already written something here.
            row2["nazwa2"] = "";
            // Starts at 1 and drops to 0 once any VAT rate in pozycjeVatRazem is "oo" (compared in
            // lower case). A 0 switches the cash-method title separator to ", " and enables the
            // reverse-charge note further down.
            int ilePozycjeVat = 1;
            // Runs after the header block on purpose: for these types, and whenever the company is
            // VAT-exempt, it replaces the "Brutto" caption with "Razem".
            if (typDok.Skrot == "RAC" || typDok.Skrot == "KRA" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW" ||
                    typDok.Skrot == "PRR" || mDanePodstawowe.ZwolnienieZVAT)
            {
                row2["tabbrutto"] = tlumaczenie.tlumacz("Razem");
            }

            // This type list and the ZwolnienieZVAT and PWYT exclusions are repeated word for word
            // in the reverse-charge condition further down; changing one without the other gives a
            // title that no longer matches the VAT scan.
            if ("RAC" != typDok.Skrot && "KRA" != typDok.Skrot && "ZAM" != typDok.Skrot && "FPV" != typDok.Skrot
                    && "OFE" != typDok.Skrot && "OFW" != typDok.Skrot && "WZ" != typDok.Skrot && "FM" != typDok.Skrot && "KFM" != typDok.Skrot
                    && typDok.Skrot != "PRR" && typDok.Skrot != "PFW"
                    && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && !mDanePodstawowe.ZwolnienieZVAT && "PWYT" != typDok.Skrot)
            {
                // Walks the totals-per-rate cursor from pierwszyRekord, calling nastepnyRekord
                // until czyPoczatek() reports true.
                pozycjeVatRazem.pierwszyRekord();
                while (!pozycjeVatRazem.czyPoczatek())
                {
                    // Example: rates "23", "OO" → the second record lowers to "oo", the count goes
                    // from 1 to 0, and a later "oo" keeps it at 0 because 0 is below 2.
                    if (pozycjeVatRazem.vatStawka.ToLower() == "oo")
                    {
                        if(ilePozycjeVat< 2)
                        {
                            ilePozycjeVat = 0;
                        }
                        else
                        {
                            ilePozycjeVat = 2;
                        }
                    }
                    pozycjeVatRazem.nastepnyRekord();
                }
                // Puts the cursor back on the first record, so the scan leaves pozycjeVatRazem
                // positioned where it started.
                pozycjeVatRazem.pierwszyRekord();
            }
            #region Sprawdzanie, czy jest faktura KSeF

            // Both the KSeF number and the invoice hash must be non-empty for the online
            // verification link; otherwise only a document with ksefStatus 50 that is flagged
            // ksefOffline gets the offline links.
            if (dok.ksefNr != "" && dok.ksefInvoiceHash != "")
            {
                row2["nrksef"] = dok.ksefNr;

                string nip = Firma.nip;
                // The seller's NIP replaces the company NIP only when nipSprzedawcy is not blank
                // and mDanePodstawowe.Sprzedawca is set; the same choice is repeated in the
                // offline branch.
                if (!string.IsNullOrWhiteSpace(Firma.nipSprzedawcy) && mDanePodstawowe.Sprzedawca) { nip = Firma.nipSprzedawcy; }

                // The issue date is passed as text in "dd-MM-yyyy" form, so a date of 5 March
                // becomes "05-03-…", regardless of the short date format used on the printout.
                string url = cKsefDokument.urlWeryfikacyjnyFaktury(nip, dok.wyst.ToString("dd-MM-yyyy"), dok.ksefNr, dok.ksefInvoiceHash);
                row2["urlksef"] = url;
                row2["opisksef"] = tlumaczenie.tlumacz("Sprawdź, czy Twoja faktura znajduje się w KSeF!");

                // The QR bitmap from GenerateQrCode gets the KSeF number as its caption and is
                // stored as a Base64 string, because every table column holds text.
                string qrCodeInBase64 = Convert.ToBase64String(ZaldeVel.Class.cQRCodeGenerator.AddLabelToQrCode(ZaldeVel.Class.cQRCodeGenerator.GenerateQrCode(url, 20, 300), dok.ksefNr, 14));
                row2["picKsef"] = qrCodeInBase64;
            }
            else if (dok.ksefStatus == 50 && dok.ksefOffline)
            {
                // For an offline document the invoice XML is regenerated from dok.id at print
                // time, and the hash below is taken from that text rather than from a stored
                // value.
                ZaldeVel.Class.Ksef2.eFaktura3Generator dokumentKsef = new ZaldeVel.Class.Ksef2.eFaktura3Generator(dok.id);
                string fakturaXml = dokumentKsef.Generuj();
                string hashKsefDokument = null;
                // The hash covers the exact UTF-8 bytes of the generated XML, so any change in the
                // generator's output text changes the hash and therefore the verification URL.
                hashKsefDokument = ZaldeVel.Ksef2.CryptographyService.GetMetaData(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(fakturaXml)).ToArray()).HashSHA;

                string nip = Firma.nip;
                if (!string.IsNullOrWhiteSpace(Firma.nipSprzedawcy) && mDanePodstawowe.Sprzedawca) { nip = Firma.nipSprzedawcy; }

                // The offline link is built from the NIP, the issue date and the freshly computed
                // hash, without any KSeF number, since the document has none yet.
                string url = cKsefDokument.urlWeryfikacyjnyFakturyOffline(nip, dok.wyst.ToString("dd-MM-yyyy"), hashKsefDokument);
                row2["urlksef"] = url;
                row2["opisksef"] = tlumaczenie.tlumacz("Sprawdź, czy Twoja faktura znajduje się w KSeF!");

                // Same image layout as the online code, but the caption under the QR is the
                // literal "OFFLINE" instead of a KSeF number.
                string qrCode = Convert.ToBase64String(ZaldeVel.Class.cQRCodeGenerator.AddLabelToQrCode(ZaldeVel.Class.cQRCodeGenerator.GenerateQrCode(url, 20, 300), "OFFLINE", 14));
                row2["picKsef"] = qrCode;

                // The offline certificate comes from the user whose id is
                // mDanePodstawowe.idUzytkownik; CzyJestID loads that user before
                // PobierzDaneDostepoweDoKsef is asked for the stored certificate, key and
                // password.
                cUzytkownik uzytkownik = new cUzytkownik();
                uzytkownik.CzyJestID(mDanePodstawowe.idUzytkownik);
                cDostepKsef dostepKsef = uzytkownik.PobierzDaneDostepoweDoKsef();
                // Turns the stored certificate PEM, the encrypted key PEM and the password into
                // one X509Certificate2 carrying the private key, which the second link needs.
                var certyfikatInformacje = CreateFromEncryptedPem(dostepKsef.certyfikatOffline, dostepKsef.keyOffline, dostepKsef.hasloOffline);

                // The second link passes the NIP both as the context identifier (with type Nip)
                // and as the seller NIP, plus the certificate's SerialNumber, the same XML hash
                // and the certificate object itself.
                string url2 = cKsefDokument.urlWeryfikacyjnyFakturyOfflineCertyfikat(nip, ZaldeVel.Ksef2.Auth.ContextIdentifierType.Nip, nip,
                                certyfikatInformacje.SerialNumber, hashKsefDokument, certyfikatInformacje, "");
                row2["urlksefOffline"] = url2;
                row2["opisksefOffline"] = tlumaczenie.tlumacz("Sprawdź, certyfikat wystawcy w KSeF!");

                // Shown next to the first offline QR, captioned "CERTYFIKAT", so that both the
                // invoice and the issuer's certificate can be checked.
                string qrCode2 = Convert.ToBase64String(ZaldeVel.Class.cQRCodeGenerator.AddLabelToQrCode(ZaldeVel.Class.cQRCodeGenerator.GenerateQrCode(url2, 20, 300), "CERTYFIKAT", 14));
                row2["picKsefOffline"] = qrCode2;
            }
            #endregion

            #region /**************  NAZWA  **************/
            // Under the cash method, domestic invoices, advance invoices and their corrections get
            // "metoda kasowa" added to the title.
            if (mDanePodstawowe.MetodaKasowa &&
                (typDok.Skrot == "KZAL" ||
                typDok.Skrot == "ZAL" ||
                typDok.Skrot == "FV" ||
                typDok.Skrot == "KFV"))
            {
                // Example: nazwaDok "Faktura", nazwa "7/A" → "Faktura Nr 7/A" followed by
                // "\nmetoda kasowa", or by ", metoda kasowa" on the same line when the
                // reverse-charge count is 0 or the invoice is a final one.
                row2["nazwa"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                        tlumaczenie.tlumacz("Nr") + " " + dok.nazwa +
                            (ilePozycjeVat == 0 || dok.czyKoncowa == 1 ? ", " : "\n") +
                        tlumaczenie.tlumacz("metoda kasowa");
            }
            else if (mDanePodstawowe.MetodaKasowa &&
                (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS"))
            {
                // The inner check on MetodaKasowa is already true in this branch, so for these
                // foreign-currency types the cash-method text always goes on a new line.
                row2["nazwa"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                    tlumaczenie.tlumacz("Nr") + " " + dok.nazwa + (mDanePodstawowe.MetodaKasowa ? "\n" + tlumaczenie.tlumacz("metoda kasowa") : "");
            }
            else if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
            {
                string nazwaDokumentu = null;
                // When the type has no name of its own, WDT and KWDT fall back to a fixed invoice
                // or corrective invoice caption; any non-empty typDok.nazwa is used instead of
                // nazwaDok.
                if (string.IsNullOrEmpty(typDok.nazwa))
                {

                    switch (typDok.Skrot)
                    {
                        case "WDT":
                            nazwaDokumentu = tlumaczenie.tlumacz("Faktura");
                            break;
                        case "KWDT":
                            nazwaDokumentu = tlumaczenie.tlumacz("Faktura korygująca");
                            break;

                    }
                }
                else
                {
                    nazwaDokumentu = tlumaczenie.tlumacz(typDok.nazwa);
                }

                // Unlike the first branch, the cash-method suffix here depends only on
                // MetodaKasowa, because WDT and KWDT are not in the first branch's type list.
                nazwaDokumentu = nazwaDokumentu + " " + tlumaczenie.tlumacz("Nr") + " " + dok.nazwa + 
                    (mDanePodstawowe.MetodaKasowa ? "\n" + tlumaczenie.tlumacz("metoda kasowa") : "");
                
                row2["nazwa"] = nazwaDokumentu;
            }
            else if (typDok.Skrot == "FM" || typDok.Skrot == "KFM")
            {
                // Stays null when the margin-scheme code is outside 1–4, or when a KFM has no
                // first corrected document.
                String marza = null;
                if (typDok.Skrot == "FM")
                {
                    switch (dok.marza)
                    {
                        case 1:
                            marza = tlumaczenie.tlumacz("procedura marży - towary używane");
                            break;
                        case 2:
                            marza = tlumaczenie.tlumacz("procedura marży dla biur podróży");
                            break;
                        case 3:
                            marza = tlumaczenie.tlumacz("procedura marży - dzieła sztuki");
                            break;
                        case 4:
                            marza = tlumaczenie.tlumacz("procedura marży - przedmioty kolekcjonerskie i antyki");
                            break;
                    }
                }
                else
                {
                    // A margin correction takes its scheme from the first document it corrects,
                    // not from its own marza field.
                    if (dokumentPierwszyKorygowany != null)
                    {
                        switch (dokumentPierwszyKorygowany.marza)
                        {
                            case 1:
                                marza = tlumaczenie.tlumacz("procedura marży - towary używane");
                                break;
                            case 2:
                                marza = tlumaczenie.tlumacz("procedura marży dla biur podróży");
                                break;
                            case 3:
                                marza = tlumaczenie.tlumacz("procedura marży - dzieła sztuki");
                                break;
                            case 4:
                                marza = tlumaczenie.tlumacz("procedura marży - przedmioty kolekcjonerskie i antyki");
                                break;
                        }
                    }
                }
                row2["nazwa"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                        tlumaczenie.tlumacz("Nr") + " " + dok.nazwa;
                // The scheme description becomes the subtitle, replacing the empty string set
                // before the title section.
                row2["nazwa2"] = marza;
            }
            else if (typDok.Skrot == "FPV" || typDok.Skrot == "PRR" || typDok.Skrot == "PFW")
            {
                row2["nazwa"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                        tlumaczenie.tlumacz("Nr") + " " + dok.nazwa;
                // Pro-forma-like types (FPV, PRR, PFW) get a subtitle stating that the document is
                // not an accounting document.
                row2["nazwa2"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                        tlumaczenie.tlumacz("nie jest dokumentem księgowym.");
            }
            else
            {
                row2["nazwa"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                        tlumaczenie.tlumacz("Nr") + " " + dok.nazwa;
            }
            #endregion

            #region /************** nazwa2 **************/
            // Marks a final invoice; only FV with czyKoncowa 1 qualifies, because KFV fails the
            // last comparison.
            if ((typDok.Skrot == "FV" || typDok.Skrot == "KFV") && dok.czyKoncowa == 1 && typDok.Skrot != "KFV")
            {
                row2["nazwa2"] = tlumaczenie.tlumacz("Faktura końcowa");
            }
            // Each subtitle note below is appended with a "\n" separator only if something is
            // already there, so a final FV with split payment yields two lines.
            if (dok.podzielonaPlatnosc)
            {
                // The <b> tags are stored as plain text; bold output depends on the template field
                // rendering them.
                row2["nazwa2"] = (row2["nazwa2"].ToString() != "" ? row2["nazwa2"] + "\n" : "") +
                    "<b>" + tlumaczenie.tlumacz("Mechanizm podzielonej płatności") + "</b>";
            }
            // The exemption basis is printed only for receipt-type and cash-register documents
            // (RAC, KRA, RAW, KRAW, PAR, KPA), and only when a basis text is set.
            if (mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PodstawaZwolnienia != "")
            {
                if ("RAC" == typDok.Skrot || "KRA" == typDok.Skrot || "RAW" == typDok.Skrot || "KRAW" == typDok.Skrot || "PAR" == typDok.Skrot || "KPA" == typDok.Skrot)
                {
                    row2["nazwa2"] = (row2["nazwa2"].ToString() != "" ? row2["nazwa2"] + "\n" : "") +
                        "<b>" + tlumaczenie.tlumacz(mDanePodstawowe.PodstawaZwolnienia) + "</b>";
                }
            }

            // Same type exclusions as the VAT scan above, plus the requirement that the scan found
            // an "oo" rate; only then is the reverse-charge line appended.
            if ("RAC" != typDok.Skrot && "KRA" != typDok.Skrot && "ZAM" != typDok.Skrot && "FPV" != typDok.Skrot
                    && "OFE" != typDok.Skrot && "OFW" != typDok.Skrot && "WZ" != typDok.Skrot && "FM" != typDok.Skrot && "KFM" != typDok.Skrot
                    && typDok.Skrot != "PRR" && typDok.Skrot != "PFW"
                    && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && !mDanePodstawowe.ZwolnienieZVAT && "PWYT" != typDok.Skrot
                    && ilePozycjeVat == 0)
            {
                row2["nazwa2"] = (row2["nazwa2"].ToString() != "" ? row2["nazwa2"] + "\n" : "") +
                        tlumaczenie.tlumacz("Odwrotne obciążenie VAT");
            }
            #endregion

            #region /************** nrKorygowanego **************/
            // Stays empty unless the corrected document's delivery date or sales month has to be
            // shown.
            string data2 = null;
            data2 = "";
            if (dokumentPierwszyKorygowany != null)
            {
                // The date line is added when the corrected document's issue and sale dates
                // differ, when it is not monthly, or when DataDostawy is set; a monthly document
                // with equal dates and the setting off gets no date line.
                if (dokumentPierwszyKorygowany.wyst.ToShortDateString() != dokumentPierwszyKorygowany.sprz.ToShortDateString() || dokumentPierwszyKorygowany.miesieczna == 0 || mDanePodstawowe.DataDostawy)
                {
                    if (dokumentPierwszyKorygowany.miesieczna == 0)
                    {
                        // A non-monthly corrected document shows its full sale date; a monthly one
                        // shows the month name from the current culture, passed through tlumacz,
                        // and the year.
                        data2 = "\n" + tlumaczenie.tlumacz("Data dostawy/wykonania usługi") + " " + dokumentPierwszyKorygowany.sprz.ToShortDateString();
                    }
                    else
                    {
                        data2 = "\n" + tlumaczenie.tlumacz("Miesiąc sprzedaży") + " " + tlumaczenie.tlumacz(dokumentPierwszyKorygowany.sprz.ToString("MMMM")) + " " + dokumentPierwszyKorygowany.sprz.ToString("yyyy");
                    }
                }
                // Example: corrected document "FV 3" issued and sold on different days → "Numer i
                // data dokumentu korygowanego: FV 3, <issue date>" followed by a new line with the
                // delivery date.
                row2["nrKorygowanego"] = tlumaczenie.tlumacz("Numer i data dokumentu korygowanego:") + " " + dokumentPierwszyKorygowany.nazwa + ", " + dokumentPierwszyKorygowany.wyst.ToShortDateString() + data2;
            }
            #endregion

            #region /************** oryginal********************/
            // _Oryginal picks the copy marking; values other than 1–5 leave all three oryginal
            // columns empty.
            switch (_Oryginal)
            {
                case 1:
                    // With BezOryginal set, cases 1–3 print no marking at all, except on WZ, which
                    // always shows it.
                    if (!mDanePodstawowe.BezOryginal || "WZ" == typDok.Skrot)
                    {
                        row2["oryginal"] = tlumaczenie.tlumacz("ORYGINAŁ");
                        row2["oryginal_text"] = row2["oryginal"];
                    }
                    break;
                case 2:
                    if (!mDanePodstawowe.BezOryginal || "WZ" == typDok.Skrot)
                    {
                        row2["oryginal"] = tlumaczenie.tlumacz("KOPIA");
                        row2["oryginal_text"] = row2["oryginal"];
                    }
                    break;
                case 3:
                    if (!mDanePodstawowe.BezOryginal || "WZ" == typDok.Skrot)
                    {
                        row2["oryginal"] = tlumaczenie.tlumacz("ORYGINAŁ/KOPIA/DUPLIKAT");
                        row2["oryginal_text"] = row2["oryginal"];
                    }
                    break;
                case 4:
                    if (mDanePodstawowe.BezOryginal && "WZ" != typDok.Skrot)
                    {
                        // "oryginal" holds the label plus today's date, "oryginal_text" only the
                        // label and "oryginal_wart" only the date, so the template can print them
                        // together or in separate fields.
                        row2["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data:") + " ";
                        row2["oryginal_text"] = row2["oryginal"];
                        row2["oryginal"] += DateTime.Now.Date.ToShortDateString();
                        row2["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    else
                    {
                        // A duplicate printed with originals enabled (or for WZ) fills two
                        // markings, "oryginal" for the original and "oryginal2" for the copy, both
                        // dated today.
                        row2["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT ORYGINAŁ data:") + " ";
                        row2["oryginal_text"] = row2["oryginal"];
                        row2["oryginal"] += DateTime.Now.Date.ToShortDateString();
                        row2["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                        row2["oryginal2"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data:") + " ";
                        row2["oryginal2_text"] = row2["oryginal2"];
                        row2["oryginal2"] += DateTime.Now.Date.ToShortDateString();
                        row2["oryginal2_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    break;
                case 5:
                    if (mDanePodstawowe.BezOryginal && "WZ" != typDok.Skrot)
                    {
                        row2["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data:") + " ";
                        row2["oryginal_text"] = row2["oryginal"];
                        row2["oryginal"] += DateTime.Now.Date.ToShortDateString();
                        row2["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    else
                    {
                        // Case 5 differs from case 4 only here: it produces just the
                        // copy-duplicate marking and leaves oryginal2 empty.
                        row2["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data:") + " ";
                        row2["oryginal_text"] = row2["oryginal"];
                        row2["oryginal"] += DateTime.Now.Date.ToShortDateString();
                        row2["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    break;
            }
            #endregion

            // The sale date is always stored in short form even when the "sprz" line below is left
            // empty.
            row2["datasprzedazy"] = dok.sprz.ToShortDateString();
            row2["wyst_wart"] = dok.wyst.ToShortDateString();
            row2["wyst_text"] = tlumaczenie.tlumacz("Data i miejsce wystawienia dokumentu");
            row2["wyst_miejsce"] = dok.miejsce;
            // Combined form: date, a space, the place, then the caption on the next line; the
            // three separate columns above allow other layouts.
            row2["wyst"] = dok.wyst.ToShortDateString() + " " + dok.miejsce + "\n" + tlumaczenie.tlumacz("Data i miejsce wystawienia dokumentu");

            #region /**************  sprz **************/
            // Offers and PWYT show no sale or operation date at all.
            if ("OFE" != typDok.Skrot && "OFW" != typDok.Skrot && "PWYT" != typDok.Skrot)
            {
                if ("WZ" == typDok.Skrot)
                {
                    row2["sprz"] = tlumaczenie.tlumacz("Data operacji") + " " + dok.sprz.ToShortDateString();
                    row2["sprz_text"] = tlumaczenie.tlumacz("Data operacji");
                    row2["sprz_wart"] = dok.sprz.ToShortDateString();
                }
                else if (typDok.Skrot == "ZAL" ||
                        typDok.Skrot == "KZAL")
                {
                    // For advance invoices the receipt date of the advance is printed only if
                    // something has been paid.
                    if (dok.zaplacono > 0)
                    {
                        row2["sprz"] = tlumaczenie.tlumacz("Data otrzymania zaliczki") + " " + dok.sprz.ToShortDateString();
                        row2["sprz_text"] = tlumaczenie.tlumacz("Data otrzymania zaliczki");
                        row2["sprz_wart"] = dok.sprz.ToShortDateString();
                    }
                }
                else if ("ZAM" == typDok.Skrot)
                {
                    // Orders get all three fields explicitly empty, which prints nothing rather
                    // than leaving DBNull.
                    row2["sprz"] = "";
                    row2["sprz_text"] = "";
                    row2["sprz_wart"] = "";
                }
                else
                {
                    // Unlike the corrected-document check above, this tests miesieczna == 1, so
                    // here the date line appears when the dates differ, when the document is
                    // monthly, or when DataDostawy is set.
                    if (dok.wyst.ToShortDateString() != dok.sprz.ToShortDateString() || dok.miesieczna == 1 || mDanePodstawowe.DataDostawy)
                    {
                        if (dok.miesieczna == 0)
                        {
                            row2["sprz"] = tlumaczenie.tlumacz("Data dostawy/wykonania usługi") + " " + dok.sprz.ToShortDateString();
                            row2["sprz_text"] = tlumaczenie.tlumacz("Data dostawy/wykonania usługi");
                            row2["sprz_wart"] = dok.sprz.ToShortDateString();
                        }
                        else
                        {
                            // Example: a monthly document sold in March → "Miesiąc sprzedaży"
                            // followed by the month name from the current culture and the year.
                            row2["sprz"] = tlumaczenie.tlumacz("Miesiąc sprzedaży") + " " +
                                tlumaczenie.tlumacz(dok.sprz.ToString("MMMM")) + " " + dok.sprz.ToString("yyyy");
                            row2["sprz_text"] = tlumaczenie.tlumacz("Miesiąc sprzedaży");
                            row2["sprz_wart"] = tlumaczenie.tlumacz(dok.sprz.ToString("MMMM")) + " " + dok.sprz.ToString("yyyy");
                        }
                    }
                }
            }
            #endregion

            #region /**************  Tabcena  **************/
            // Documents without separate VAT columns (receipts, margin invoices, PRR, and all
            // documents of a VAT-exempt company) get plain "Cena" and "Wartość" captions.
            if ("RAC" == typDok.Skrot || "KRA" == typDok.Skrot || "FM" == typDok.Skrot || "KFM" == typDok.Skrot || typDok.Skrot == "PRR" || typDok.Skrot == "RAW"
                || typDok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
            {
                row2["Tabcena"] = tlumaczenie.tlumacz("Cena");
                // Any exchange rate other than 1 adds the currency code mWaluta to the value
                // caption.
                if (kurs != 1)
                {
                    row2["Tabwartosc"] = tlumaczenie.tlumacz("Wartość") + " " + mWaluta;
                }
                else
                {
                    row2["Tabwartosc"] = tlumaczenie.tlumacz("Wartość");
                }
            }
            else
            {
                // Sprawdzenie, czy jest to ceny netto czy brutto
                if (dok.nettoCzyBrutto == 0)
                {
                    row2["Tabcena"] = tlumaczenie.tlumacz("Cena netto");
                }
                else
                {
                    row2["Tabcena"] = tlumaczenie.tlumacz("Cena brutto");
                }
                if (kurs != 1)
                {
                    // OSS foreign invoices keep plain captions even with a rate other than 1,
                    // while the other foreign types label net and gross in mWaluta and VAT in PLN.
                    if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                    {
                        row2["Tabwartosc"] = tlumaczenie.tlumacz("Wartość netto");
                        row2["Tabwartoscvat"] = tlumaczenie.tlumacz("Wartość VAT");
                        row2["Tabwartoscbrutto"] = tlumaczenie.tlumacz("Wartość brutto");
                    }
                    else
                    {
                        row2["Tabwartosc"] = tlumaczenie.tlumacz("Wartość netto") + " " + mWaluta;
                        row2["Tabwartoscvat"] = tlumaczenie.tlumacz("Wartość VAT PLN");
                        row2["Tabwartoscbrutto"] = tlumaczenie.tlumacz("Wartość brutto") + " " + mWaluta;
                    }
                }
                else
                {
                    row2["Tabwartosc"] = tlumaczenie.tlumacz("Wartość netto");
                    row2["Tabwartoscvat"] = tlumaczenie.tlumacz("Wartość VAT");
                    row2["Tabwartoscbrutto"] = tlumaczenie.tlumacz("Wartość brutto");
                }
            }
            // A non-empty "pkwiuo" parameter value replaces the standard PKWiU caption.
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
            {
                row2["TabPkwiu"] = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
            }
            else
            {
                row2["TabPkwiu"] = tlumaczenie.tlumacz("Pkwiu");
            }
            #endregion

            #region /**************  platnosc  **************/
            if ("OFE" == typDok.Skrot || "OFW" == typDok.Skrot)
            {
                // For offers the due date is printed as an offer validity date.
                row2["platnosc"] = tlumaczenie.tlumacz("Płatność:") + " " + tlumaczenie.tlumacz(dok.platnosc);
                if (dok.bezTerminu == 0)
                    row2["termin"] = tlumaczenie.tlumacz("Oferta ważna do") + ": " + dok.termin.ToShortDateString();
            }
            else if ("WZ" == typDok.Skrot)
            {
                row2["platnosc"] = "";
                row2["termin"] = "";
            }
            else if ("PWYT" == typDok.Skrot)
            {
                row2["platnosc"] = tlumaczenie.tlumacz("Rodzaj oraz numer rejestracyjny środka transportu, którym wywożone są towary:");
                row2["termin"] = dok.przyczyna; // rodzaj i numer rejestracyjny pojazdu/ów
                row2["powod"] = tlumaczenie.tlumacz("Specyfikacja ładunku");
            }
            else if ("ZAM" == typDok.Skrot)
            {
                // An order shows the customer's order number and receipt date only when
                // nrDokDostawcy is set.
                if (!string.IsNullOrEmpty(dok.nrDokDostawcy))
                {
                    row2["platnosc"] = tlumaczenie.tlumacz("Nr zamówienia klienta:") + " " + dok.nrDokDostawcy + " " + tlumaczenie.tlumacz("z dnia:") + " " + dok.dataOtrzymania.ToShortDateString();
                }
                if (dok.bezTerminu == 0)
                    row2["termin"] = tlumaczenie.tlumacz("Termin realizacji:") + " " + dok.termin.ToShortDateString();
            }
            else
            {
                row2["platnosc"] = tlumaczenie.tlumacz("Płatność:") + " " + tlumaczenie.tlumacz(dok.platnosc);
                if (dok.bezTerminu == 0)
                    row2["termin"] = tlumaczenie.tlumacz("Termin:") + " " + dok.termin.ToShortDateString();
            }
            #endregion

            #region /************** Bank***************/
            // Stays empty when the document is a WZ or has no bank, so the payment QR payload then
            // carries an empty account field.
            string nrRachunku = "";
            string banki = null;

            if ("WZ" != typDok.Skrot)
            {
                cBanki tabBanki = new cBanki();

                banki = "";
                // dok.bank is a comma-separated list of bank ids; the empty check below matters
                // because splitting "" still yields one empty element, which Convert.ToInt32
                // cannot parse.
                string[] tabBank = dok.bank.Split(',');
                if (dok.bank != "")
                {
                    foreach (string id in tabBank)
                    {
                        // CzyJestPoId reloads the same cBanki object, so nr, nazwa, adres and
                        // swift below describe the bank for the current id.
                        tabBanki.CzyJestPoId(Convert.ToInt32(id));

                        // The report parameter and nrRachunku are set while banki is still empty.
                        // Example: ids "3,7" → bank 3 supplies pRachunek and the QR account, bank
                        // 7 only adds its text after a line break.
                        if (banki != "") banki += "\n";
                        else //ustawiamy tylko 1 raz cyfry numeru rachunku do qrcodu i parametru rachunku.
                        {
                            Report1.SetParameterValue("pRachunek", tabBanki.nr);
                            Report2.SetParameterValue("pRachunek", tabBanki.nr);
                            // Spaces are removed so the account number can go straight into the QR
                            // payload.
                            nrRachunku = tabBanki.nr.Replace(" ", "");
                        }

                        // A bank with an empty number contributes no text.
                        if (tabBanki.nr != "")
                        {
                            if (!string.IsNullOrEmpty(tabBanki.nazwa))
                            {
                                banki += tlumaczenie.tlumacz("Bank:") + " " + tabBanki.nazwa;
                            }
                            if (!string.IsNullOrEmpty(tabBanki.adres))
                            {
                                banki += "\n" + tlumaczenie.tlumacz("Adres:") + " " + tabBanki.adres;
                            }
                            banki += "\n" + tlumaczenie.tlumacz("Konto:") + " " + tabBanki.nr;
                            if (tabBanki.swift != "")
                            {
                                banki += ", " + tlumaczenie.tlumacz("SWIFT:") + " " + tabBanki.swift;
                            }
                        }
                    }
                }
            }

            row2["bank"] = banki;
            #endregion

            #region /**************  Waluta i kurs  **************/
            // The same list of foreign-currency types returns in the PLN-summary check after the
            // advance section and should be kept identical to it.
            if (typDok.Skrot == "WDT" ||
                typDok.Skrot == "KWDT" ||
                typDok.Skrot == "FVW" ||
                typDok.Skrot == "FVWOSS" ||
                typDok.Skrot == "OFW" ||
                typDok.Skrot == "KFVW" ||
                typDok.Skrot == "KFVWOSS" ||
                typDok.Skrot == "PFW" ||
                typDok.Skrot == "RAW" ||
                typDok.Skrot == "KRAW")
            {
                // bezKursu 1 prints only the currency; otherwise the rate with four decimals and
                // its date follow.
                if (dok.bezKursu == 1)
                {
                    row2["waluta"] = tlumaczenie.tlumacz("Waluta:") + " " + dok.waluta;
                }
                else
                {
                    row2["waluta"] = tlumaczenie.tlumacz("Waluta:") + " " + dok.waluta + " " +
                        tlumaczenie.tlumacz("Kurs:") + " " + dok.kurs.ToString("#,####0.0000") + " " +
                        tlumaczenie.tlumacz("z dnia:") + " " + dok.zDnia.ToShortDateString();
                }
                Report1.SetParameterValue("pWaluta", dok.waluta);
                Report2.SetParameterValue("pWaluta", dok.waluta);

            }
            else
            {
                // Every non-foreign type reports its currency as PLN, whatever dok.waluta holds.
                Report1.SetParameterValue("pWaluta", "PLN");
                Report2.SetParameterValue("pWaluta", "PLN");

            }
            #endregion

            #region /**************  Korekta  **************/
            // Corrective types add the correction reason and set czyKorekta; PWYT's "powod"
            // written in the payment block is not touched because PWYT is not in this list.
            if (typDok.Skrot == "KFV" || typDok.Skrot == "KWDT" || typDok.Skrot == "KFVW" ||
                    typDok.Skrot == "KFVWOSS" || typDok.Skrot == "KRU" || typDok.Skrot == "KRA" ||
                    typDok.Skrot == "KPA" || typDok.Skrot == "KRAW" || typDok.Skrot == "KFM")
            {
                row2["powod"] = tlumaczenie.tlumacz("Powód korekty:") + " " + dok.przyczyna;
                Report1.SetParameterValue("czyKorekta", true);
                Report2.SetParameterValue("czyKorekta", true);

            }
            else
            {
                Report1.SetParameterValue("czyKorekta", false);
                Report2.SetParameterValue("czyKorekta", false);
            }
            #endregion

            #region /**************  Zaliczka  **************/
            // Entered for advance invoices, and for final invoices unless the type is KFV; orders
            // in either group only get czyZaliczka false.
            if (dok.czyZaliczka == 1 || (dok.czyKoncowa == 1 && typDok.Skrot != "KFV"))
            {
                if (typDok.Skrot != "ZAM")
                {
                    Report1.SetParameterValue("czyZaliczka", true);
                    Report2.SetParameterValue("czyZaliczka", true);

                    if (dok.czyZaliczka == 1)
                    {
                        // A non-negative gross amount is described as an advance received, a
                        // negative one as an advance returned.
                        if (dok.brutto >= 0)
                        {
                            row2["zaliczkaOpis"] = tlumaczenie.tlumacz("Rozliczenie otrzymanej zaliczki wg stawek podatkowych");
                        }
                        else
                        {
                            row2["zaliczkaOpis"] = tlumaczenie.tlumacz("Rozliczenie zwróconej zaliczki wg stawek podatkowych");
                        }
                    }
                    else
                    {
                        row2["zaliczkaOpis"] = tlumaczenie.tlumacz("Zestawienie podatku VAT nie objęte fakturami zaliczkowymi");
                    }

                    // Reads the number and issue date of the order that dok.idZam points to, for
                    // the "Dotyczy zamówienia" line.
                    IZestawRekordowService danCzyKonto = new ZestawRekordowService("select wyst , nazwa from dok where id=" + dok.idZam);

                    row2["zamowienie"] = tlumaczenie.tlumacz("Dotyczy zamówienia:") + " " + danCzyKonto.wartoscTekstowa("nazwa") + " " +
                                                tlumaczenie.tlumacz("z dnia:") + " " + danCzyKonto.wartoscData("wyst").ToShortDateString();

                    // Collects the other advance invoices of the same order that either have a
                    // lower id or an earlier issue date than this document, so a later advance
                    // lists the ones before it.
                    danCzyKonto = new ZestawRekordowService("select wyst , nazwa, brutto from dok where idzam=" +
                            dok.idZam + " and iszaliczka=1 and (id<" + dok.id + " or wyst<" +
                            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(dok.wyst) + " )");

                    string zestawFaktur = "";
                    decimal brutto = 0;

                    while (!danCzyKonto.czyKoniec())
                    {
                        // Entries after the first begin on a new line indented with spaces to line
                        // up under the label. Example: two advances of 100 and 200 → two lines and
                        // a total of 300,00 (culture-dependent separators).
                        zestawFaktur += (zestawFaktur != "" ? "\n                                 " : "") + " " + danCzyKonto.wartoscTekstowa("nazwa") +
                                " " + tlumaczenie.tlumacz("z dnia:") +
                                " " + danCzyKonto.wartoscData("wyst").ToShortDateString() + " " +
                                tlumaczenie.tlumacz("kwota:") + " " +
                                danCzyKonto.wartoscDziesietna("brutto").ToString("N2");
                        brutto += danCzyKonto.wartoscDziesietna("brutto");
                        danCzyKonto.nastepnyRekord();
                    }

                    // A corrective advance shows the advance it corrects and the correction reason
                    // instead of the list of earlier advances.
                    if (typDok.Skrot != "KZAL")
                    {
                        // A total of zero or less prints "Brak" (none) instead of an empty list.
                        if (brutto > 0)
                        {
                            row2["poprzedniazaliczka"] = tlumaczenie.tlumacz("Poprzednie zaliczki:") + " " + zestawFaktur + ", " + tlumaczenie.tlumacz("Razem:") + " " + brutto.ToString("N2");
                        }
                        else
                        {
                            row2["poprzedniazaliczka"] = tlumaczenie.tlumacz("Poprzednie zaliczki: Brak");
                        }
                    }
                    else
                    {
                        if (dokumentPierwszyKorygowany != null)
                        {
                            row2["poprzedniazaliczka"] = tlumaczenie.tlumacz("Numer i data dokumentu korygowanego:") + " " +
                            dokumentPierwszyKorygowany.nazwa + ", " + dokumentPierwszyKorygowany.wyst.ToShortDateString() +
                            " " + tlumaczenie.tlumacz("zaliczka z dnia") +
                            " " + dokumentPierwszyKorygowany.sprz.ToShortDateString() + "\n" +
                            tlumaczenie.tlumacz("Powód korekty:") + " " + dok.przyczyna;
                        }
                    }
                }
                else
                {
                    Report1.SetParameterValue("czyZaliczka", false);
                    Report2.SetParameterValue("czyZaliczka", false);
                }
            }
            else
            {
                Report1.SetParameterValue("czyZaliczka", false);
                Report2.SetParameterValue("czyZaliczka", false);
            }
            // Runs after the advance block and overrides it for foreign-currency types:
            // czyZaliczka and zaliczkaOpis now depend only on WlaczWTymPLN, so that block must
            // stay after the advance logic.
            if (typDok.Skrot == "WDT" ||
                        typDok.Skrot == "KWDT" ||
                        typDok.Skrot == "FVW" ||
                        typDok.Skrot == "FVWOSS" ||
                        typDok.Skrot == "OFW" ||
                        typDok.Skrot == "KFVW" ||
                        typDok.Skrot == "KFVWOSS" ||
                        typDok.Skrot == "PFW" ||
                        typDok.Skrot == "RAW" ||
                        typDok.Skrot == "KRAW")
            {
                if (mDanePodstawowe.WlaczWTymPLN)
                {
                    Report1.SetParameterValue("czyZaliczka", true);
                    Report2.SetParameterValue("czyZaliczka", true);
                    row2["zaliczkaOpis"] = tlumaczenie.tlumacz("Razem w PLN");
                }
                else
                {
                    Report1.SetParameterValue("czyZaliczka", false);
                    Report2.SetParameterValue("czyZaliczka", false);
                }
            }
            #endregion

            // Same title pieces as "nazwa" but with the issue date and a lower-case "nr" key,
            // stored separately from the first-page title.
            row2["nazwaStrona2"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " +
                        tlumaczenie.tlumacz("nr") + " " + dok.nazwa + " " +
                        tlumaczenie.tlumacz("z dnia") + " " + dok.wyst.ToShortDateString();

            // Passes the file-name text built from the type name and number.
            NazwaPliku(dok.nazwaDok + " nr " + dok.nazwa);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "WZ" == typDok.Skrot)
                {
                    try
                    {
                        // The copy report's file name has spaces and path or quote characters
                        // replaced. Example: "Faktura nr 5/B kopia" → "Faktura_nr_5_B_kopia". Any
                        // exception is swallowed, so a failure here does not stop the row from
                        // being built.
                        PreviewControl2.Report.FileName = (dok.nazwaDok + " nr " + dok.nazwa + " kopia").ToString().Replace(" ", "_")
                                .Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace("\\", "").Replace("'", "_").Replace("\"", "");

                    }
                    catch
                    {
                    }
                }
            }


            #region /***********Wartość do zapłaty ***********/
            bool czyWalutaObca = false;
            // The "xx-pl" language codes mark bilingual printouts; for them every amount in words
            // gets a second, Polish rendering after " / ".
            switch (jezyk)
            {
                case "en-pl":
                case "de-pl":
                case "fr-pl":
                case "ru-pl":
                case "it-pl":
                    czyWalutaObca = true;
                    break;
            }
            // Offers, WZ and PWYT carry no payable total, so "razem" and "slownie" stay empty for
            // them.
            if ("OFE" != typDok.Skrot && "OFW" != typDok.Skrot && "WZ" != typDok.Skrot && "PWYT" != typDok.Skrot)
            {
                // kwota całkowita do zapłaty
                if (dok.brutto >= 0)
                {
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        if (dok.bruttoWaluta != 0)
                        {
                            // The currency code goes into the number format so it follows the
                            // amount; the PLN amount is added in parentheses only when brutto
                            // differs from bruttoWaluta.
                            row2["razem"] = tlumaczenie.tlumacz("Razem do zapłaty:") + " " + dok.bruttoWaluta.ToString("##,##0.00 " + dok.waluta) +
                                (dok.brutto != dok.bruttoWaluta ? " (" + dok.brutto.ToString("##,##0.00 zł") + ")" : "");
                        }
                        else
                        {
                            row2["razem"] = tlumaczenie.tlumacz("Razem do zapłaty:") + " " + dok.bruttoWaluta.ToString("##,##0.00 " + dok.waluta) + " (" + dok.brutto.ToString("##,##0.00 zł") + ")";
                        }
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "PFW" || typDok.Skrot == "RAW"|| typDok.Skrot == "KRAW")
                    {
                        // Foreign invoices other than WDT show the net amount in currency and the
                        // VAT in PLN, and only when VAT is non-zero.
                        row2["razem"] = tlumaczenie.tlumacz("Razem do zapłaty:") + " " +
                            dok.bruttoWaluta.ToString("##,##0.00 " + dok.waluta) +
                            (dok.vat != 0 ? tlumaczenie.tlumacz(" (w tym ") + dok.nettoWaluta.ToString("##,##0.00 " + dok.waluta) + " netto, " +
                                dok.vat.ToString("##,##0.00 ") + " VAT PLN)" : "");
                    }
                    else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                    {
                        row2["razem"] = tlumaczenie.tlumacz("Razem do zapłaty:") + " " + dok.bruttoWaluta.ToString("##,##0.00 " + dok.waluta);
                    }
                        else
                    {
                        row2["razem"] = tlumaczenie.tlumacz("Razem do zapłaty:") + " " + dok.brutto.ToString("##,##0.00 zł");
                    }
                }
                else
                {
                    // zwrot
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        if (dok.bruttoWaluta != 0)
                        {
                            // Negative totals are printed as positive values under the "to be
                            // returned" label, using Math.Abs on every amount shown.
                            row2["razem"] = tlumaczenie.tlumacz("Razem do zwrotu:") + " " + Math.Abs(dok.bruttoWaluta).ToString("##,##0.00 " + dok.waluta) +
                                (dok.brutto != dok.bruttoWaluta ? " (" + Math.Abs(dok.brutto).ToString("##,##0.00 zł") + ")" : "");
                        }
                        else
                        {
                            row2["razem"] = tlumaczenie.tlumacz("Razem do zwrotu:") + " " + Math.Abs(dok.bruttoWaluta).ToString("##,##0.00 " + dok.waluta) + " (" + Math.Abs(dok.brutto).ToString("##,##0.00 zł") + ")";
                        }
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "PFW" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW")
                    {
                        row2["razem"] = tlumaczenie.tlumacz("Razem do zwrotu:") + " " + Math.Abs(dok.bruttoWaluta).ToString("##,##0.00 " + dok.waluta) +
                            (dok.vat != 0 ? tlumaczenie.tlumacz(" (w tym ") + Math.Abs(dok.nettoWaluta).ToString("##,##0.00 " + dok.waluta) + " netto, " +
                                Math.Abs(dok.vat).ToString("##,##0.00 ") + " VAT PLN)" : "");
                    }
                    else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                    {
                        row2["razem"] = tlumaczenie.tlumacz("Razem do zwrotu:") + " " + Math.Abs(dok.bruttoWaluta).ToString("##,##0.00 " + dok.waluta);
                    }
                        else
                    {
                        row2["razem"] = tlumaczenie.tlumacz("Razem do zwrotu:") + " " + Math.Abs(dok.brutto).ToString("##,##0.00 zł");
                    }
                }
                //Kwota słownie
                string str1 = null;
                string str2 = null;
                // str2 stays null for PLN-only types; string concatenation treats null as empty,
                // so nothing extra is printed.
                if (typDok.Skrot == "WDT")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        // Example: jezyk "en-pl", 100 EUR → the words in English, then " / " and
                        // the same amount in Polish, both with the currency.
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                        if (dok.brutto != dok.bruttoWaluta)
                        {
                            // For WDT the PLN amount in words is added in parentheses only when it
                            // differs from the currency amount; passing "" as the currency leaves
                            // its choice to KwotaSlownie.
                            str2 = " (" + Formatowanie.KwotaSlownie(dok.brutto, "", jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto, "", "pl") : "") + ")";
                        }
                        else
                        {
                            str2 = "";
                        }
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                        str2 = "";
                    }
                }
                else if (typDok.Skrot == "FVW" || typDok.Skrot == "FVWOSS")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    str2 = "";
                }
                else if (typDok.Skrot == "PFW")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    str2 = "";
                }
                else if (typDok.Skrot == "KWDT")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                        if (dok.brutto != dok.bruttoWaluta)
                        {
                            str2 = " (" + Formatowanie.KwotaSlownie(dok.brutto, "", jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto, "", "pl") : "") + ")";
                        }
                        else
                        {
                            str2 = "";
                        }
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                        str2 = "";
                    }
                }
                else if (typDok.Skrot == "KFVW" || typDok.Skrot == "KFVWOSS")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    str2 = "";
                }
                else if (typDok.Skrot == "RAW")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    str2 = "";
                }
                else if (typDok.Skrot == "KRAW")
                {
                    if (dok.bruttoWaluta != 0)
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    else
                    {
                        str1 = Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta, dok.waluta, "pl") : "");
                    }
                    str2 = "";
                }
                else
                {
                    // PLN documents spell out brutto with an empty currency argument.
                    str1 = Formatowanie.KwotaSlownie(dok.brutto, "", jezyk) + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto, "", "pl") : "");
                }

                row2["slownie"] = tlumaczenie.tlumacz("Słownie:") + " " + str1 + str2;
            }
            #endregion

            #region /***********Zapłacono Dozapłaty ***********/
            // PWYT reuses the "zaplacono" field for the goods-receipt confirmation, and the
            // payment block below skips PWYT so this text stays.
            if (typDok.Skrot == "PWYT")
            {
                row2["zaplacono"] = tlumaczenie.tlumacz("Potwierdzam przyjęcie towarów do miejsca wskazanego w niniejszym dokumencie");
            }

            // Stays "0" unless a positive-total branch below sets it, which keeps the payment QR
            // empty for returns and for excluded types.
            string zaplacic = "0";
            if (typDok.Skrot != "OFE" && typDok.Skrot != "OFW" && typDok.Skrot != "WZ" && "PWYT" != typDok.Skrot)
            {
                // Zaplacono pelna kwote
                if (dok.zaplacono >= 0)
                {
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        // The paid amount is stored in PLN and divided by kurs to show it in the
                        // document currency. Example: 430 paid at 4.30 → 100,00 EUR, plus "(430,00
                        // zł)" when brutto and bruttoWaluta differ.
                        row2["zaplacono"] = tlumaczenie.tlumacz("Zapłacono:") + " " + (dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta) +
                            (dok.brutto != dok.bruttoWaluta ? " (" + dok.zaplacono.ToString("##,##0.00 zł") + ")" : "");
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW" || typDok.Skrot == "PFW")
                    {
                        row2["zaplacono"] = tlumaczenie.tlumacz("Zapłacono:") + " " + (dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta);
                    }
                    else
                    {
                        row2["zaplacono"] = tlumaczenie.tlumacz("Zapłacono:") + " " + (dok.zaplacono / kurs).ToString("##,##0.00 zł");
                    }
                }
                else
                {
                    // nadpłata zwracana klientowi
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        row2["zaplacono"] = tlumaczenie.tlumacz("Zwrócono:") + " " + Math.Abs(dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta) +
                            (dok.brutto != dok.bruttoWaluta ? " (" + Math.Abs(dok.zaplacono).ToString("##,##0.00 zł") + ")" : "");
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW" || typDok.Skrot == "PFW")
                    {
                        row2["zaplacono"] = tlumaczenie.tlumacz("Zwrócono:") + " " + Math.Abs(dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta);
                    }
                    else
                    {
                        row2["zaplacono"] = tlumaczenie.tlumacz("Zwrócono:") + " " + Math.Abs(dok.zaplacono / kurs).ToString("##,##0.00 zł");
                    }
                }
                // kwota całkowita do zapłaty
                if (dok.brutto >= 0)
                {
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        // Remaining amount in currency is (brutto − zaplacono) / kurs; the PLN
                        // figure in parentheses is the plain difference without Math.Abs.
                        row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zapłaty:") + " " +
                            Math.Abs(dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta) +
                             (dok.brutto != dok.bruttoWaluta ? " (" + (dok.brutto - dok.zaplacono).ToString("##,##0.00 zł") + ")" : "");
                        Report1.SetParameterValue("pSuma", (dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00"));
                        // Formatted with "0.00" and no group separators so Convert.ToDecimal can
                        // read it back for the QR code; the report copy uses grouping for display.
                        zaplacic = (dok.brutto / kurs - dok.zaplacono / kurs).ToString("0.00");
                        Report2.SetParameterValue("pSuma", (dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00"));
                        Report1.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, dok.waluta, jezyk) +
                            (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, dok.waluta, "pl") : ""));
                        Report2.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, dok.waluta, jezyk) +
                            (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, dok.waluta, "pl") : ""));
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW" || typDok.Skrot == "PFW")
                    {
                        // For these types the remainder starts from the stored currency gross
                        // bruttoWaluta, not from brutto / kurs.
                        if (dok.bruttoWaluta != 0)
                        {
                            row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zapłaty:") + " " +
                                (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta);
                            Report1.SetParameterValue("pSuma", (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00"));
                            zaplacic = (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("0.00");
                            Report2.SetParameterValue("pSuma", (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00"));
                            Report1.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, jezyk) +
                            (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, "pl") : ""));
                            Report2.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, jezyk) +
                            (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, "pl") : ""));
                        }
                        else
                        {
                            row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zapłaty:") + " " + (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta);
                            Report1.SetParameterValue("pSuma", (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00"));
                            zaplacic = (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("0.00");
                            Report2.SetParameterValue("pSuma", (dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00"));
                            Report1.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, jezyk)
                            + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, "pl") : ""));
                            Report2.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, jezyk)
                            + (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.bruttoWaluta - dok.zaplacono / kurs, dok.waluta, "pl") : ""));
                        }
                    }
                    else
                    {
                        // PLN documents also divide by kurs here; the result equals the PLN amount
                        // only when kurs is 1.
                        row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zapłaty:") + " " + (dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00 zł");
                        Report1.SetParameterValue("pSuma", (dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00"));
                        zaplacic = (dok.brutto / kurs - dok.zaplacono / kurs).ToString("0.00");
                        Report2.SetParameterValue("pSuma", (dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00"));
                        Report1.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, "", jezyk) +
                            (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, "", "pl") : ""));
                        Report2.SetParameterValue("pSlownie", Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, "", jezyk) +
                            (czyWalutaObca ? " / " + Formatowanie.KwotaSlownie(dok.brutto / kurs - dok.zaplacono / kurs, "", "pl") : ""));
                    }
                    // For cash payment with nothing left to pay, the remainder and paid lines are
                    // cleared and the total is relabelled as paid in cash.
                    if (dok.platnosc.ToLower() == "gotówka")
                    {
                        string p = row2["dozaplaty"].ToString();
                        p = p.Replace(tlumaczenie.tlumacz("Pozostało do zapłaty:") + " ", "");
                        // Strips the label and compares the rest with a zero amount built from
                        // Przecinek. Example: with Przecinek "," the text "0,00 zł" or "0,00 EUR"
                        // matches, while "0.00 zł" would not.
                        if (p == "0" + mDanePodstawowe.Przecinek + "00 " + dok.waluta || p == "0" + mDanePodstawowe.Przecinek + "00 zł")
                        {
                            row2["dozaplaty"] = "";
                            row2["zaplacono"] = "";
                            row2["razem"] = row2["razem"].ToString().Replace(tlumaczenie.tlumacz("Razem do zapłaty:"), tlumaczenie.tlumacz("Zapłacono gotówką:"));
                        }
                    }

                }
                else // kwota całkowita zwracana
                {
                    // Return documents set no pSuma or pSlownie and leave zaplacic at "0", so no
                    // payment QR image is produced for them.
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zwrotu:") + " " + Math.Abs(dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta) +
                            (dok.brutto != dok.bruttoWaluta ? " (" + Math.Abs(dok.brutto - dok.zaplacono).ToString("##,##0.00 zł") + ")" : "");
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW")
                    {
                        if (dok.bruttoWaluta != 0)
                        {
                            row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zwrotu:") + " " +
                                Math.Abs(dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta);
                        }
                        else
                        {
                            row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zwrotu:") + " " + Math.Abs(dok.bruttoWaluta - dok.zaplacono / kurs).ToString("##,##0.00 " + dok.waluta);
                        }
                    }
                    else
                    {
                        row2["dozaplaty"] = tlumaczenie.tlumacz("Pozostało do zwrotu:") + " " + Math.Abs(dok.brutto / kurs - dok.zaplacono / kurs).ToString("##,##0.00 zł");
                    }
                }

            }
            #endregion

            #region/**************Qrcode *******************/
            // Stays empty when QR payments are off or the type is excluded, and the reports then
            // receive an empty qrcode parameter.
            string qrcode = "";
            if (mDanePodstawowe.QRCode && "WZ" != typDok.Skrot && "OFE" != typDok.Skrot && "OFW" != typDok.Skrot && "PWYT" != typDok.Skrot)
            {
                // Only a non-zero remaining amount produces a QR image; the qrcode parameter is
                // still set afterwards, possibly to "".
                if (Convert.ToDecimal(zaplacic) != 0)
                {
                    // The amount becomes whole hundredths padded to nine digits. Example: "150.50"
                    // → 15050 → "000015050".
                    zaplacic = (Convert.ToDecimal(zaplacic) * 100).ToString("000000000");
                    // Pipe-separated payload: company NIP without dashes, spaces or "PL", the
                    // literal "PL", the account without spaces, the padded amount, company name, a
                    // payment title with the document number, two empty fields and the currency.
                    qrcode = Firma.nip.Replace("-", "").Replace(" ", "").Replace("PL", "").Trim() + "|PL|" + nrRachunku + "|" + zaplacic + "|" + Firma.nazwa + "|opłata za " + dok.nazwa + "|||" + dok.waluta;
                    row2["picQrcode"] = ZaldeVel.Class.cQRCodeGenerator.Generuj(qrcode);
                }
                Report1.SetParameterValue("qrcode", qrcode);
                Report2.SetParameterValue("qrcode", qrcode);
            }
            else
            {
                Report1.SetParameterValue("qrcode", "");
                Report2.SetParameterValue("qrcode", "");
            }
            #endregion

            #region /**************  czyZaplacono  **************/
            // Flags a fully paid document only when brutto is non-zero and fully covered,
            // mDanePodstawowe.Zaplacono is off, and the type is not an offer, WZ, order or PWYT.
            if (dok.brutto != 0 && dok.brutto - dok.zaplacono == 0 && !mDanePodstawowe.Zaplacono && typDok.Skrot != "OFE" && typDok.Skrot != "OFW" && typDok.Skrot != "WZ" && typDok.Skrot != "ZAM" && "PWYT" != typDok.Skrot)
            {
                row2["czyZaplacono"] = 1;
            }
            #endregion
            #region **************  podpis  **************
            // Signature fields are filled for most types unless VatBezPodpisu is set; the WZ
            // branch catches WZ when that setting turned the first test false, so WZ always gets
            // its signature.
            if (typDok.Skrot != "FPV" && typDok.Skrot != "OFE" && typDok.Skrot != "OFW" && typDok.Skrot != "PAR" && typDok.Skrot != "KPA" && typDok.Skrot != "PFW" && typDok.Skrot != "PRR" && "PWYT" != typDok.Skrot
                &&!mDanePodstawowe.VatBezPodpisu)
            {
                row2["osoba"] = dok.osoba;
                row2["czyPodpis"] = 1;
            }
            else if (typDok.Skrot=="WZ")
            {
                row2["osoba"] = dok.osoba;
                row2["czyPodpis"] = 1;
            }
            #endregion
            // The issuer name is written for every document type, whatever the signature settings.
            row2["podpis"] = dok.wystawil;

            #region **************  uwagi  **************
            // Notes are printed with the "Uwagi:" label only when dok.opis is not empty.
            if (!string.IsNullOrEmpty(dok.opis))
            {
                row2["uwaga"] = tlumaczenie.tlumacz("Uwagi:") + " " + dok.opis;
            }
            if (mDanePodstawowe.GtuNaWydruku)
            {
                if (dok.oznaczenieJpkVAT != "" || dok.dokumentFiskalizowany)
                {
                    // Example: oznaczenieJpkVAT "A" on a fiscalized document → "A,FP"; an empty
                    // code on a fiscalized document → "FP".
                    row2["opis"] = dok.oznaczenieJpkVAT + (dok.dokumentFiskalizowany ? (dok.oznaczenieJpkVAT != "" ? "," : "") + "FP" : "");
                }

            }

            if (!string.IsNullOrEmpty(Firma.opis))
            {
                // The company description is appended after a blank line if the markings above
                // already filled "opis"; otherwise it becomes the whole field.
                row2["opis"] = (row2["opis"].ToString() != "" ? row2["opis"] + "\n\n" : "") + Firma.opis;
            }
            #endregion
            // Dodaj wiersz do tabeli
            table1.Rows.Add(row2);
            #endregion
        }

        /// <summary>
        /// net48 w miejsce X509Certificate2.CreateFromEncryptedPem: certyfikat PEM i zaszyfrowany
        /// klucz PKCS#8 łączone przez BouncyCastle w PKCS#12, który net48 otwiera.
        /// </summary>
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 CreateFromEncryptedPem(string certPem, string keyPem, string haslo)
        {
            // The key PEM block's content is decrypted with the password into a private key, so a
            // wrong password fails here before any certificate is built.
            var klucz = Org.BouncyCastle.Security.PrivateKeyFactory.DecryptKey(haslo.ToCharArray(),
                new Org.BouncyCastle.Utilities.IO.Pem.PemReader(new System.IO.StringReader(keyPem)).ReadPemObject().Content);
            // The certificate PEM text is handed to the parser as ASCII bytes.
            var cert = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(System.Text.Encoding.ASCII.GetBytes(certPem));
            var pkcs12 = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
            // The key and its certificate chain of one certificate are stored under the alias
            // "ksef" in an in-memory PKCS#12 store.
            pkcs12.SetKeyEntry("ksef", new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(klucz), new[] { new Org.BouncyCastle.Pkcs.X509CertificateEntry(cert) });
            using (var ms = new System.IO.MemoryStream())
            {
                // The store is written with the same password that protected the key, so the same
                // haslo opens it again in the next step.
                pkcs12.Save(ms, haslo.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
                // Exportable lets the private key be read back out of the returned certificate;
                // the byte array is copied out before the stream is disposed at the end of the
                // using block.
                return new System.Security.Cryptography.X509Certificates.X509Certificate2(ms.ToArray(), haslo, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable);
            }
        }
    }
}
