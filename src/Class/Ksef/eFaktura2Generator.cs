/*
 * Builds a structured e-invoice for one stored document, turns it into XML and returns the XML
 * once eFaktura2.Weryfikacja.Sprawdz reports no problem. The constructor loads the document, its
 * type, its country code, its JPK markings and, for corrections, the documents it corrects.
 * Generuj then fills the header, seller (Podmiot1), buyer (Podmiot2), third parties (Podmiot3),
 * invoice body (Fa) and footer in that order, all on the shared eFaktura object. Several steps
 * share the reusable slownik lookup, the kraj_dok country code, which each identification step
 * overwrites, and rodzajFaktury, which later steps read. When the check fails, the XML is written
 * to a file and generation ends with an exception.
 */
using System;
using System.IO;

namespace ZaldeVel.Class.Ksef
{
    /// <summary>
    /// Each instance serves one document: every field is filled by the constructor or by Generuj,
    /// so a new instance is needed for each invoice.
    /// </summary>
    class eFaktura2Generator
    {
        /// <summary>
        /// Document id passed to the constructor; Generuj returns an empty string without building
        /// anything when it is below 1.
        /// </summary>
        private int id;
        public string NazwaPliku
        {
            get { return nazwaPliku; }
            set { nazwaPliku = value; }
        }
        private string nazwaPliku;
        /// <summary>
        /// Issuing company data, created with a parameterless constructor and read by Podmiot1,
        /// Podmiot3_Wystawca, Fa_Adnotacje, Fa_DodatkowyOpis and Stopka.
        /// </summary>
        private cFirma firma;
        /// <summary>
        /// The document being turned into an invoice, loaded by id in the constructor; almost every
        /// method reads it.
        /// </summary>
        private cDok dok;
        private cDok dokumentKorekta;
        /// <summary>
        /// Stays null unless dok.skorygowany is above 0; FA_Podmiot2K checks for null, while the
        /// correction and KOR_ZAL paths read it directly.
        /// </summary>
        private cDok dokumentPierwszyKorygowany;
        private eFaktura2.Faktura eFaktura;
        private cTypDok typDok;
        /// <summary>
        /// Country dictionary reused for every lookup; each CzyJestPoId call replaces kod, so its
        /// value must be read right after the call that set it.
        /// </summary>
        private cSlownik slownik;
        /// <summary>
        /// Country code shared between steps: the constructor sets it from dok.kraj_id, and the
        /// identification methods of Podmiot2, Podmiot3 and FA_Podmiot2K overwrite it, so
        /// Podmiot2_Adres relies on it being set just before.
        /// </summary>
        private String kraj_dok;
        /// <summary>
        /// JPK marking flags decoded from dok.oznaczenieJpkVAT; entries are indexed with
        /// mDanePodstawowe.jpk_* constants and the text "1" marks a flag as set.
        /// </summary>
        private String[] gtu;
        /// <summary>
        /// Invoice kind set by Fa_RodzajFaktury; Podmiot2, Fa_PrzyczynaKorekty and Fa read it after
        /// that call.
        /// </summary>
        private string rodzajFaktury;
        /// <summary>
        /// Running total of order lines, reset in Fa_Wiersze and increased by
        /// PozycjaTowarowaZamowienia.
        /// </summary>
        private decimal wartoscZamowienia;

        /// <summary>
        /// Loading order matters: the document must be read first, because its type, correction
        /// link, country and JPK markings all come from it.
        /// </summary>
        public eFaktura2Generator(int id)
        {
            firma = new cFirma();
            dok = new cDok();
            dokumentKorekta = new cDok();
            slownik = new cSlownik(cSlownikPola.TYP_KRAJ);
            this.id = id;
            dok.CzyJestDokumentPoId(id);
            typDok = new cTypDok(dok.typ);
            // A positive skorygowany links this document to the one it corrects, so both corrected
            // documents are loaded now for later correction data.
            if (dok.skorygowany > 0) {
                WczytajDokumentKorygowany();
            }

            // Poland is the default; the dictionary code replaces it only when the lookup leaves a
            // non-empty kod.
            kraj_dok = "PL";
            slownik.CzyJestPoId(dok.kraj_id);
            if (slownik.kod != "") kraj_dok = slownik.kod;
            gtu = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
            eFaktura = new eFaktura2.Faktura();
        }

        /// <summary>
        /// Loads the directly corrected document and the one found by dok.PierwszyDokKorygowany for
        /// that id; the latter supplies dates, numbers, rates and buyer data for the correction
        /// sections.
        /// </summary>
        private void WczytajDokumentKorygowany() {
            dokumentKorekta.CzyJestDokumentPoId(dok.skorygowany);
            dokumentPierwszyKorygowany = new cDok();
            dokumentPierwszyKorygowany.CzyJestDokumentPoId(dok.PierwszyDokKorygowany(dok.skorygowany));
        }

        /// <summary>
        /// Returns the validated XML text; every failure, whether from data checks, validation or
        /// file access, ends as an InvalidOperationException with the original message.
        /// </summary>
        public string Generuj()
        {
            if (id < 1)
            {
                return "";
            }

            try
            {
                //tworzenie katalogu eFaktura (o ile nie istnieje)
                string directory = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), @"eFaktury\");
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                // The order matters. Each step fills part of eFaktura. Podmiot2 decides
                // rodzajFaktury first, and Fa decides it again and writes it.
                Naglowek();
                Podmiot1();
                Podmiot2();
                Podmiot3();
                PodmiotUpowazniony();
                Fa();
                Stopka();

                //sprawdzanie poprawnosci i ewentualny zapis do pliku

                string lok = ZaldeVel.eFaktura2.XmlSerializationHelper.GetXml<eFaktura2.Faktura>(eFaktura, ZaldeVel.eFaktura2.NameSpaces.XmlSerializerNamespaces);

                // A non-null result is treated as the error text: the rejected XML is saved for
                // inspection and the text becomes the exception message.
                string bb = eFaktura2.Weryfikacja.Sprawdz(lok);
                if (bb != null)
                {
                    string fakturaNazwa = dok.nazwa;
                    // Characters that are awkward in a file name are replaced. Double backslashes
                    // become "_" before single ones are dropped, so "A\\B" gives "A_B" but "A\B"
                    // gives "AB"; "FV 1/2" gives "FV_1_2".
                    fakturaNazwa = fakturaNazwa.ToString()
                        .Replace(" ", "_")
                        .Replace("\\\\", "_")
                        .Replace("/", "_")
                        .Replace(":", "_")
                        .Replace("|", "_")
                        .Replace("\\", "")
                        .Replace("'", "_")
                        .Replace("\"", "");
                    File.WriteAllText(Path.Combine(directory, $"eFaktura_{fakturaNazwa}.xml"), lok);
                    throw new InvalidOperationException(bb);
                }
                return lok;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Footer: free text from the program settings plus one registry entry with the company
        /// name and, when filled, KRS, REGON and BDO.
        /// </summary>
        private void Stopka()
        {
            eFaktura.Stopka = new eFaktura2.Stopka();
            eFaktura2.Informacje informacje = new eFaktura2.Informacje();
            informacje.StopkaFaktury = mDanePodstawowe.Stopka_opis;

            eFaktura.Stopka.Informacje = new System.Collections.Generic.List<eFaktura2.Informacje> { informacje };
            eFaktura2.Rejestry rejestry = new eFaktura2.Rejestry();
            rejestry.PelnaNazwa = firma.nazwa;
            if(firma.krs != "")
            {
                rejestry.KRS = firma.krs;
            }
            if (firma.regon != "")
            {
                // REGON is stripped of spaces and hyphens and passed through PrzytnijTekst with 9
                // before checking, so "123-456-789" is checked as "123456789".
                string regon = firma.regon.Trim().Replace(" ", "").Replace("-", "");
                if (cRozszerzenia.IsValidREGON(cRozszerzenia.PrzytnijTekst(regon, 9)))
                {
                    rejestry.REGON = cRozszerzenia.PrzytnijTekst(regon, 9);
                }
                else
                {
                    // An invalid REGON stops the whole invoice, and the message shows the cleaned
                    // value.
                    throw new System.InvalidOperationException("REGON jest niepoprawny. Błędna wartość: " + regon);
                }
            }
            if(firma.bdo != "")
            {
                rejestry.BDO = firma.bdo;
            }

            eFaktura.Stopka.Rejestry = new System.Collections.Generic.List<eFaktura2.Rejestry> { rejestry };
        }
        /// <summary>
        /// Fills the invoice body: currency, dates, per-rate totals from the document's VAT rows,
        /// total due, annotations, invoice kind, correction data, descriptions, lines and payment.
        /// </summary>
        private void Fa()
        {
            eFaktura.Fa = new eFaktura2.Fa();
            // An empty currency on the document means PLN, which also decides below whether PLN or
            // foreign amounts are used.
            string waluta = "PLN";
            if (dok.waluta != "")
            {
                waluta = dok.waluta;
            }
            eFaktura.Fa.KodWaluty = waluta;
            eFaktura.Fa.P_1 = dok.wyst.ToString("yyyy-MM-dd");

            // The place of issue is added only when its text is not empty.
            if (Znak(dok.miejsce) != "")
            {
                eFaktura.Fa.P_1M = Znak(dok.miejsce);
            }
            eFaktura.Fa.P_2 = dok.nazwa;
            // miesieczna 0 means a single sale date; otherwise the whole calendar month of the
            // sale date is given as a period.
            if (dok.miesieczna == 0)
            {
                eFaktura.Fa.P_6 = dok.sprz.ToString("yyyy-MM-dd");
            }
            else
            {
                // The period runs from the first day of the sale month to the day before the first
                // of the next month; a sale on the 15th of a 30-day month gives the 1st to the
                // 30th.
                DateTime od = new DateTime(dok.sprz.Year, dok.sprz.Month,1);
                eFaktura.Fa.OkresFa = new eFaktura2.OkresFa {
                    P_6_Od = od.ToString("yyyy-MM-dd"),
                    P_6_Do = od.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd")
                };
                
            }
            // Reads the VAT summary rows of this document; the loop walks them from pierwszyRekord
            // with nastepnyRekord until czyPoczatek reports true.
            cVat vat = new cVat();
            vat.CzyJest(dok.id.ToString());
            vat.pierwszyRekord();
            decimal netto_23 = 0;
            decimal vat_23 = 0;
            decimal vat_waluta_23 = 0;
            decimal netto_8 = 0;
            decimal vat_8 = 0;
            decimal vat_waluta_8 = 0;
            decimal netto_5 = 0;
            decimal vat_5 = 0;
            decimal vat_waluta_5 = 0;
            decimal netto_0 = 0;
            decimal vat_0 = 0;
            decimal vat_waluta_0 = 0;
            decimal netto_oss = 0;
            decimal vat_oss = 0;
            decimal netto_np = 0;
            bool czyzNetto_np = false;
            decimal netto_ue = 0;
            bool czyZNettoUE = false;
            decimal netto_wne = 0;
            bool czyZNettoWNE = false;
            decimal netto_zw = 0;
            decimal netto_oo = 0;
            decimal netto_np2 = 0;
            decimal netto_marza = 0;
            decimal do_zaplaty = 0;
            bool czyOO =false;
            bool czyZW = false;

            // Each matching VAT row is added to its bucket, so rows of several rates that share a
            // bucket (23% and 22%, or every rate of a margin document) are summed. The flags czyOO
            // and czyZW are set when any row read has the matching rate.
            while (!vat.czyPoczatek())
            {
                // On a margin document every row goes into the margin total, whatever its rate,
                // and no VAT is summed.
                if (dok.marza > 0)
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_marza += System.Math.Round(vat.netto, 2);
                    }
                    else
                    {
                        netto_marza += System.Math.Round(vat.netto_waluta, 2);
                    }
                }
                else if (
                    vat.vatStawkaWartosc == System.Convert.ToDecimal(0.23) ||
                    vat.vatStawkaWartosc == System.Convert.ToDecimal(0.22)
                    )
                {
                    // Each row is rounded to two places before adding, so a bucket is the sum of
                    // rounded rows.
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_23 += System.Math.Round(vat.netto, 2);
                        vat_23 += System.Math.Round(vat.vat, 2);
                    }
                    else
                    {
                        // In a foreign currency the net and VAT fields take foreign amounts, with
                        // VAT as gross minus net, while vat.vat, the field the PLN branch uses,
                        // goes to the separate W field. Net 100.00 and gross 123.00 give 100.00
                        // and 23.00.
                        netto_23 += System.Math.Round(vat.netto_waluta, 2);
                        vat_23 += System.Math.Round(vat.brutto_waluta - vat.netto_waluta, 2);
                        vat_waluta_23 += System.Math.Round(vat.vat, 2);
                    }
                }
                else if (
                    vat.vatStawkaWartosc == System.Convert.ToDecimal(0.08) ||
                    vat.vatStawkaWartosc == System.Convert.ToDecimal(0.07)
                    )
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_8 += System.Math.Round(vat.netto, 2);
                        vat_8 += System.Math.Round(vat.vat, 2);
                    }
                    else
                    {
                        netto_8 += System.Math.Round(vat.netto_waluta, 2);
                        vat_8 += System.Math.Round(vat.brutto_waluta - vat.netto_waluta, 2);
                        vat_waluta_8 += System.Math.Round(vat.vat, 2);
                    }
                }
                else if (vat.vatStawkaWartosc == System.Convert.ToDecimal(0.05))
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_5 += System.Math.Round(vat.netto, 2);
                        vat_5 += System.Math.Round(vat.vat, 2);
                    }
                    else
                    {
                        netto_5 += System.Math.Round(vat.netto_waluta, 2);
                        vat_5 += System.Math.Round(vat.brutto_waluta - vat.netto_waluta, 2);
                        vat_waluta_5 += System.Math.Round(vat.vat, 2);
                    }
                }
                else if (vat.vatStawka.ToLower() == "zw")
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_zw += System.Math.Round(vat.netto, 2);
                    }
                    else
                    {
                        netto_zw += System.Math.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawka.ToLower() == "oo" || vat.vatStawka.ToLower() == "nieop." || vat.vatStawka.ToLower() == "nieop")
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_oo += System.Math.Round(vat.netto, 2);
                    }
                    else
                    {
                        netto_oo += System.Math.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawka.ToLower() == "np" || vat.vatStawka.ToLower() == "np.")
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        netto_np2 += System.Math.Round(vat.netto, 2);
                    }
                    else
                    {
                        netto_np2 += System.Math.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawkaWartosc == System.Convert.ToDecimal(0))
                {
                    if ((typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                        && dok.nipPrefixUE != "" && dok.nipPrefixUE.ToLower() != "pl")
                    {
                        if (dok.waluta == "" || dok.waluta == "PLN")
                        {
                            netto_ue += System.Math.Round(vat.netto, 2);
                        }
                        else
                        {
                            netto_ue += System.Math.Round(vat.netto_waluta, 2);
                        }
                        // The flags make the matching field appear even when its sum is zero.
                        czyZNettoUE = true;
                    }
                    else if ((typDok.Skrot == "FVW" || typDok.Skrot == "KFVW")
                        && dok.nipPrefixUE == "" && dok.kraj != "" && dok.kraj.ToLower() != "polska" && dok.kraj.ToLower() != "pl")
                    {
                        if (dok.waluta == "" || dok.waluta == "PLN")
                        {
                            netto_wne += System.Math.Round(vat.netto, 2);
                        }
                        else
                        {
                            netto_wne += System.Math.Round(vat.netto_waluta, 2);
                        }
                        czyZNettoWNE = true;
                    }
                    else
                    {
                        if (dok.waluta == "" || dok.waluta == "PLN")
                        {
                            netto_np += System.Math.Round(vat.netto, 2);
                        }
                        else
                        {
                            netto_np += System.Math.Round(vat.netto_waluta, 2);
                        }
                        czyzNetto_np = true;
                    }
                }
                // These flags are set after the bucket chain, so a margin document with an "oo" or
                // "zw" row still sets them for the annotations.
                if (vat.vatStawka.ToLower() == "oo" || vat.vatStawka.ToLower() == "nieop." || vat.vatStawka.ToLower() == "nieop")
                {
                    czyOO = true;
                }
               
                if (vat.vatStawka.ToLower() == "zw")
                {
                    czyZW = true;
                }
                vat.nastepnyRekord();
            }

            // The amount due comes from the document's gross total, not from the buckets, rounded
            // to two places in the document's currency.
            if (dok.waluta == "" || dok.waluta == "PLN")
            {
                do_zaplaty = System.Math.Round(dok.brutto, 2);
            }
            else
            {
                do_zaplaty = System.Math.Round(dok.bruttoWaluta, 2);
            }

            // Each rate group is written only when any of its sums is non-zero, and its W field
            // only when the PLN VAT is non-zero.
            if (netto_23 != 0 || vat_23 != 0 || vat_waluta_23 != 0)
            {
                eFaktura.Fa.P_13_1 = netto_23.ToString();
                eFaktura.Fa.P_14_1 = vat_23.ToString();
                if (vat_waluta_23 != 0)
                {
                    eFaktura.Fa.P_14_1W = vat_waluta_23.ToString();
                }
            }
            if (netto_8 != 0 || vat_8 != 0 || vat_waluta_8 != 0)
            {
                eFaktura.Fa.P_13_2 = netto_8.ToString();
                eFaktura.Fa.P_14_2 = vat_8.ToString();
                if (vat_waluta_8 != 0)
                {
                    eFaktura.Fa.P_14_2W = vat_waluta_8.ToString();
                }
            }
            if (netto_5 != 0 || vat_5 != 0 || vat_waluta_5 != 0)
            {
                eFaktura.Fa.P_13_3 = netto_5.ToString();
                eFaktura.Fa.P_14_3 = vat_5.ToString();
                if (vat_waluta_5 != 0)
                {
                    eFaktura.Fa.P_14_3W = vat_waluta_5.ToString();
                }
            }
            if (netto_0 != 0 || vat_0 != 0)
            {
                eFaktura.Fa.P_13_4 = netto_0.ToString();
                eFaktura.Fa.P_14_4 = vat_0.ToString();
                if (vat_waluta_5 != 0)
                {
                    eFaktura.Fa.P_14_4W = vat_waluta_0.ToString();
                }
            }
            if (netto_oss != 0)
            {
                eFaktura.Fa.P_13_5 = netto_oss.ToString();
                if (vat_oss != 0)
                {
                    eFaktura.Fa.P_14_5 = vat_oss.ToString();
                }
            }
            // These three fields depend on the flags, not the sums, so they can be written as 0.
            if (czyzNetto_np)
            {
                eFaktura.Fa.P_13_6_1 = netto_np.ToString();
            }
            if (czyZNettoUE)
            {
                eFaktura.Fa.P_13_6_2 = netto_ue.ToString();
            }
            if (czyZNettoWNE)
            {
                eFaktura.Fa.P_13_6_3 = netto_wne.ToString();
            }
            if (netto_zw != 0)
            {
                eFaktura.Fa.P_13_7 = netto_zw.ToString();
            }
            if (netto_np2 != 0)
            {
                eFaktura.Fa.P_13_8 = netto_np2.ToString();
            }
            if (netto_oo != 0)
            {
                eFaktura.Fa.P_13_10 = netto_oo.ToString();
            }
            if (netto_marza != 0)
            {
                eFaktura.Fa.P_13_11 = netto_marza.ToString();
            }
            // The total is always written; its text is compared with "0.00" at the end of this
            // method.
            eFaktura.Fa.P_15 = do_zaplaty.ToString();
            // The order matters: annotations need the row flags, and the invoice kind must be set
            // before the correction reason and the KOR_ZAL test read rodzajFaktury. Fa now exists,
            // so the kind is also written.
            Fa_Adnotacje(czyOO, czyZW);
            Fa_RodzajFaktury();
            Fa_PrzyczynaKorekty();
            FA_Podmiot2K(eFaktura.Fa);
            // An advance correction also carries the gross total of the first corrected document,
            // and its rate when that is neither 1 nor 0.
            if (rodzajFaktury == "KOR_ZAL")
            {
                eFaktura.Fa.P_15ZK = dokumentPierwszyKorygowany.brutto.ToString();
                if (dokumentPierwszyKorygowany.kurs != 1 && dokumentPierwszyKorygowany.kurs != 0)
                {
                    eFaktura.Fa.KursWalutyZK = dokumentPierwszyKorygowany.kurs.ToString();
                }
            }
            // The JPK markings are decoded again; FP follows the fiscal flag and TP the jpk_TP
            // entry.
            string[] _gtu = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
            if (dok.dokumentFiskalizowany)
            {
                eFaktura.Fa.FP = "1";
            }
            if (_gtu[mDanePodstawowe.jpk_TP] == "1")
            {
                eFaktura.Fa.TP = "1";
            }
            // Descriptions, advance invoice numbers and lines come next, and payment data is built
            // only when the total text is not "0.00", so such an invoice has no Platnosc, bank
            // accounts included.
            Fa_DodatkowyOpis();
            Fa_NrFaZaliczkowej();
            Fa_Wiersze();
            if (eFaktura.Fa.P_15 != "0.00")
            {
                Fa_Platnosc();
            }
        }

        /// <summary>
        /// Sets the fixed annotation block; true/false inputs become "1" or "2", and the caller's
        /// row flags decide P_18 and the exemption fields.
        /// </summary>
        private void Fa_Adnotacje(bool oo, bool zw)
        {
            eFaktura.Fa.Adnotacje = new eFaktura2.Adnotacje();
            eFaktura.Fa.Adnotacje.P_16 = (mDanePodstawowe.MetodaKasowa ? 1 : 2).ToString();
            eFaktura.Fa.Adnotacje.P_17 = "2";
            eFaktura.Fa.Adnotacje.P_18 = (oo ? 1 : 2).ToString(); 
            eFaktura.Fa.Adnotacje.P_18A = (dok.podzielonaPlatnosc ? 1 : 2).ToString();
            eFaktura.Fa.Adnotacje.Zwolnienie = new eFaktura2.Zwolnienie();
            // Any exempt row switches to exemption with the company's stated legal basis;
            // otherwise the no-exemption marker is set.
            if (zw)
            {
                eFaktura.Fa.Adnotacje.Zwolnienie.P_19 = "1";
                eFaktura.Fa.Adnotacje.Zwolnienie.P_19A = firma.podstawaZwolnienia;
            }
            else
            {
                eFaktura.Fa.Adnotacje.Zwolnienie.P_19N = "1";
            }

            eFaktura.Fa.Adnotacje.NoweSrodkiTransportu = new eFaktura2.NoweSrodkiTransportu();
            eFaktura.Fa.Adnotacje.NoweSrodkiTransportu.P_22N = "1";

            eFaktura.Fa.Adnotacje.P_23 = "2";

            eFaktura.Fa.Adnotacje.PMarzy = new eFaktura2.PMarzy();

            // marza 0 means no margin procedure; 1, 2 and 3 pick their marker, and any other
            // non-zero value, negative ones included, gets P_PMarzy_3_3.
            if (dok.marza == 0)
            {
                eFaktura.Fa.Adnotacje.PMarzy.P_PMarzyN = "1";
            }
            else
            {
                eFaktura.Fa.Adnotacje.PMarzy.P_PMarzy = "1";
                if (dok.marza == 1)
                {
                    eFaktura.Fa.Adnotacje.PMarzy.P_PMarzy_3_1 = "1";
                }
                else if (dok.marza == 2)
                {
                    eFaktura.Fa.Adnotacje.PMarzy.P_PMarzy_2 = "1";
                }
                else if (dok.marza == 3)
                {
                    eFaktura.Fa.Adnotacje.PMarzy.P_PMarzy_3_2 = "1";
                }
                else
                {
                    eFaktura.Fa.Adnotacje.PMarzy.P_PMarzy_3_3 = "1";
                }

            }
        }
        /// <summary>
        /// The list is created only when at least one entry follows; the receiver (role 2) is added
        /// before the issuer (role 5).
        /// </summary>
        private void Podmiot3()
        {
            // A receiver needs both a name on the document and the Odbiorca setting; the issuer
            // entry depends only on the Sprzedawca setting.
            if((dok.odbiorca != "" && mDanePodstawowe.Odbiorca) || mDanePodstawowe.Sprzedawca)
            {
                eFaktura.Podmiot3 = new System.Collections.Generic.List<ZaldeVel.eFaktura2.Podmiot3>();
            }
            if (dok.odbiorca != "" && mDanePodstawowe.Odbiorca)
            {
                Podmiot3_Odbiorca();
            }
            if (mDanePodstawowe.Sprzedawca)
            {
                Podmiot3_Wystawca();
            }
        }
        /// <summary>
        /// With the Sprzedawca setting the company's own data goes here as a third party, while
        /// Podmiot1 takes the separate seller data.
        /// </summary>
        private void Podmiot3_Wystawca()
        {
            eFaktura2.Podmiot3 wystawca = new eFaktura2.Podmiot3();
            Podmiot3_Wystawca_DaneIdentyfikacyjne(wystawca);
            Podmiot3_Wystawca_Adres(wystawca);
            Podmiot3_Wystawca_DaneKontaktowe(wystawca);
            wystawca.Rola = "5";
            eFaktura.Podmiot3.Add(wystawca);
        }
        /// <summary>
        /// Email and first phone share one contact entry and the second phone gets its own; email
        /// with tel2 only gives two entries, {Email} and {Telefon}.
        /// </summary>
        private void Podmiot3_Wystawca_DaneKontaktowe(eFaktura2.Podmiot3 podmiot3)
        {
            if (firma.email != "" || firma.tel1 != "" || firma.tel2 != "")
            {
                podmiot3.DaneKontaktowe = new System.Collections.Generic.List<ZaldeVel.eFaktura2.DaneKontaktowe>();
            }
            if (firma.email != "" || firma.tel1 != "")
            {
                eFaktura2.DaneKontaktowe dane = new eFaktura2.DaneKontaktowe();
                if (firma.email != "")
                {
                    dane.Email = Znak(firma.email);
                }
                if (firma.tel1 != "")
                {
                    dane.Telefon = firma.tel1;
                }
                podmiot3.DaneKontaktowe.Add(dane);
                }
            if (firma.tel2 != "")
            {
                eFaktura2.DaneKontaktowe dane = new eFaktura2.DaneKontaktowe();
                if (firma.tel2 != "")
                {
                    dane.Telefon = firma.tel2;
                }
                podmiot3.DaneKontaktowe.Add(dane);
                }
        }

        /// <summary>
        /// The issuer's country comes from firma.kraj_id, falling back to PL when the lookup gives
        /// an empty kod.
        /// </summary>
        private void Podmiot3_Wystawca_Adres(eFaktura2.Podmiot3 podmiot3)
        {
            String kraj = "PL";
            slownik.CzyJestPoId(firma.kraj_id);
            if (slownik.kod != "")
                kraj = slownik.kod;
            podmiot3.Adres = new ZaldeVel.eFaktura2.TAdres();
            Podmiot3_Wystawca_Adres(podmiot3, kraj);
        }

        private void Podmiot3_Wystawca_Adres(eFaktura2.Podmiot3 podmiot3, string _kraj) {
            string adr1 = "";
            string adr2 = "";
            podmiot3.Adres.KodKraju = _kraj;
            if (firma.ulica != "")
                adr1 = Znak(firma.ulica);
            if (firma.nrDomu != "")
                adr1 += (adr1 != "" ? " " : "") + Znak(firma.nrDomu);
            if (firma.nrLokalu != "")
                adr1 += "/" + Znak(firma.nrLokalu);
            if (firma.kodPocztowy != "")
                adr2 = Znak(firma.kodPocztowy);
            adr2 += (adr2 != "" ? " " : "") + Znak(firma.miejscowosc);
            if (string.IsNullOrEmpty(adr1) || string.IsNullOrEmpty(adr2))
            {
                throw new System.Exception("Nie podano adresu wystawcy");
            }
            podmiot3.Adres.AdresL1 = adr1;
            podmiot3.Adres.AdresL2 = adr2;
        }

        /// <summary>
        /// The checks run in order: an EU prefix other than PL wins, then a foreign country with
        /// NrID, then a Polish NIP; a missing number gives BrakID. This also overwrites kraj_dok
        /// with the company's country.
        /// </summary>
        private void Podmiot3_Wystawca_DaneIdentyfikacyjne(eFaktura2.Podmiot3 podmiot3)
        {
            podmiot3.DaneIdentyfikacyjne = new eFaktura2.TPodmiot3();
            kraj_dok = "PL";
            slownik.CzyJestPoId(firma.kraj_id);
            if (slownik.kod != "")
                kraj_dok = slownik.kod;
            // The prefix is compared with "PL" case-sensitively, so "pl" counts as a foreign EU
            // prefix here.
            if (firma.nipPrefixUE != "" && firma.nipPrefixUE != "PL")
            {
                podmiot3.DaneIdentyfikacyjne.KodUE = firma.nipPrefixUE;
                podmiot3.DaneIdentyfikacyjne.NrVatUE = firma.nip;
            }
            else if (kraj_dok != "PL")
            {
                if (firma.nip != "")
                {
                    podmiot3.DaneIdentyfikacyjne.KodKraju = kraj_dok;
                    podmiot3.DaneIdentyfikacyjne.NrID = firma.nip;
                }
                else
                {
                    podmiot3.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            else
            {
                if (firma.nip != "")
                {
                    podmiot3.DaneIdentyfikacyjne.NIP = firma.nip;
                }
                else
                {
                    podmiot3.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            podmiot3.DaneIdentyfikacyjne.Nazwa = Znak(firma.nazwa);
        }


        /// <summary>
        /// The receiver gets identification and address but no contact data.
        /// </summary>
        private void Podmiot3_Odbiorca()
        {
            eFaktura2.Podmiot3 odbiorca = new eFaktura2.Podmiot3();
            Podmiot3_Odbiorca_DaneIdentyfikacyjne(odbiorca);
            Podmiot3_Odbiorca_Adres(odbiorca);
            odbiorca.Rola = "2";
            eFaktura.Podmiot3.Add(odbiorca);
        }
        private void Podmiot3_Odbiorca_Adres(eFaktura2.Podmiot3 podmiot3)
        {
            String kraj = "PL";
            slownik.CzyJestPoId(dok.krajIdOdbiorca);
            if (slownik.kod != "")
                kraj = slownik.kod;
            podmiot3.Adres = new ZaldeVel.eFaktura2.TAdres();
            Podmiot3_Odbiorca_Adres(podmiot3, kraj);
        }
        private void Podmiot3_Odbiorca_Adres(eFaktura2.Podmiot3 podmiot3, string _kraj)
        {
            string adr1 = "";
            string adr2 = "";
            podmiot3.Adres.KodKraju = _kraj;
            if (dok.ulicaOdbiorca != "")
                adr1 = Znak(dok.ulicaOdbiorca);
            if (dok.nrDomuOdbiorca != "")
                adr1 += (adr1 != "" ? " " : "") + Znak(dok.nrDomuOdbiorca);
            if (dok.nrLokaluOdbiorca != "")
                adr1 += "/" + Znak(dok.nrLokaluOdbiorca);
            if (dok.kodPocztowyOdbiorca != "")
                adr2 = Znak(dok.kodPocztowyOdbiorca);
            adr2 += (adr2 != "" ? " " : "") + Znak(dok.miejscowoscOdbiorca);
            if (string.IsNullOrEmpty(adr1) || string.IsNullOrEmpty(adr2))
            {
                throw new System.Exception("Nie podano adresu");
            }
            podmiot3.Adres.AdresL1 = adr1;
            podmiot3.Adres.AdresL2 = adr2;
        }
        /// <summary>
        /// Unlike the buyer and issuer, the receiver has no EU prefix branch: only its country
        /// decides between NrID and NIP.
        /// </summary>
        private void Podmiot3_Odbiorca_DaneIdentyfikacyjne(eFaktura2.Podmiot3 podmiot3)
        {
            podmiot3.DaneIdentyfikacyjne = new eFaktura2.TPodmiot3();
            kraj_dok = "PL";
            slownik.CzyJestPoId(dok.krajIdOdbiorca);
            if (slownik.kod != "")
                kraj_dok = slownik.kod;
            if (kraj_dok != "PL")
            {
                if (dok.nipOdbiorca != "")
                {
                    podmiot3.DaneIdentyfikacyjne.KodKraju = kraj_dok;
                    podmiot3.DaneIdentyfikacyjne.NrID = dok.nipOdbiorca;
                }
                else
                {
                    podmiot3.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            else
            {
                if (dok.nipOdbiorca != "")
                {
                    podmiot3.DaneIdentyfikacyjne.NIP = dok.nipOdbiorca;
                }
                else
                {
                    podmiot3.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            // The name joins odbiorca and odbiorca2 with one space, and the joined text is cut to
            // 256 characters by Znak.
            podmiot3.DaneIdentyfikacyjne.Nazwa = Znak(dok.odbiorca + (dok.odbiorca2 != "" ? " " + dok.odbiorca2 : ""));
        }

        private void PodmiotUpowazniony()
        {
        }
        /// <summary>
        /// Buyer section: identification must run before the address, because it sets kraj_dok,
        /// which the address reads.
        /// </summary>
        private void Podmiot2()
        {
            eFaktura.Podmiot2 = new ZaldeVel.eFaktura2.Podmiot2();
            Podmiot2_DaneIdentyfikacyjne();
            Podmiot2_Adres();
            Podmiot2_AdresKoresp();
            // At this point Fa does not exist yet, so this call only sets rodzajFaktury for the
            // test below; Fa calls it again to write the value.
            Fa_RodzajFaktury();
            // A buyer without a NIP gets no IDNabywcy, because the element may not be empty.
            if ((rodzajFaktury == "KOR" || rodzajFaktury == "KOR_ROZ" || rodzajFaktury == "KOR_ZAL") && dok.nip != "")
            {
                eFaktura.Podmiot2.IDNabywcy = dok.nip;
            }
        }

        private void Podmiot2_AdresKoresp()
        {
        }

        /// <summary>
        /// The buyer's country comes from kraj_dok as left by Podmiot2_DaneIdentyfikacyjne, and the
        /// town from dok.miasto.
        /// </summary>
        private void Podmiot2_Adres()
        {
            eFaktura.Podmiot2.Adres = new ZaldeVel.eFaktura2.TAdres();
            string adr1 = "";
            string adr2 = "";
            eFaktura.Podmiot2.Adres.KodKraju = kraj_dok;
            if (dok.ulica != "")
                adr1 = Znak(dok.ulica);
            if (dok.nrDomu != "")
                adr1 += (adr1 != "" ? " " : "") + Znak(dok.nrDomu);
            if (dok.nrLokalu != "")
                adr1 += "/" + Znak(dok.nrLokalu);
            if (dok.kodPocztowy != "")
                adr2 = Znak(dok.kodPocztowy);
            adr2 += (adr2 != "" ? " " : "") + Znak(dok.miasto);
            if (string.IsNullOrEmpty(adr1) || string.IsNullOrEmpty(adr2))
            {
                throw new Exception("Nie podano adresu");
            }
            eFaktura.Podmiot2.Adres.AdresL1 = adr1;
            eFaktura.Podmiot2.Adres.AdresL2 = adr2;
        }

        /// <summary>
        /// Same order of checks as the issuer: an EU prefix other than PL, then a foreign country
        /// with NrID, then NIP, with BrakID when no number is given.
        /// </summary>
        private void Podmiot2_DaneIdentyfikacyjne()
        {
            eFaktura.Podmiot2.DaneIdentyfikacyjne = new eFaktura2.TPodmiot2();
            kraj_dok = "PL";
            slownik.CzyJestPoId(dok.kraj_id);
            if (slownik.kod != "")
                kraj_dok = slownik.kod;
            if (dok.nipPrefixUE != "" && dok.nipPrefixUE != "PL")
            {
                eFaktura.Podmiot2.DaneIdentyfikacyjne.KodUE = dok.nipPrefixUE;
                eFaktura.Podmiot2.DaneIdentyfikacyjne.NrVatUE = dok.nip;
            }
            else if(kraj_dok != "PL")
            {
                if(dok.nip != "")
                {
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.KodKraju = kraj_dok;
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.NrID = dok.nip;
                }
                else
                {
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            else
            {
                if (dok.nip != "")
                {
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.NIP = dok.nip;
                }
                else
                {
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            
            eFaktura.Podmiot2.DaneIdentyfikacyjne.Nazwa = Znak(dok.nazwaKontrahent);
        }

        /// <summary>
        /// The Sprzedawca setting switches the seller to the separate seller fields on firma; only
        /// the company path adds contact data.
        /// </summary>
        private void Podmiot1()
        {
            eFaktura.Podmiot1 = new ZaldeVel.eFaktura2.Podmiot1();
            if (mDanePodstawowe.Sprzedawca)
            {
                Podmiot1_Sprzedawca();
            }
            else
            {
                Podmiot1_Firma();
            }
        }
        private void Podmiot1_Sprzedawca()
        {
            Podmiot1_Sprzedawca_PrefiksPodatnika();
            Podmiot1_Sprzedawca_DaneIdentyfikacyjne();
            Podmiot1_Sprzedawca_Adres();
        }

        private void Podmiot1_Firma()
        {
            Podmiot1_Firma_PrefiksPodatnika();
            Podmiot1_Firma_DaneIdentyfikacyjne();
            Podmiot1_Firma_Adres();
            Podmiot1_Firma_DaneKontaktowe();
        }
        
        /// <summary>
        /// The seller's country comes from krajIdSprzedawcy, not from the company's own kraj_id.
        /// </summary>
        private void Podmiot1_Sprzedawca_Adres()
        {
            eFaktura.Podmiot1.Adres = new ZaldeVel.eFaktura2.TAdres();
            string kraj = "PL";
            slownik.CzyJestPoId(firma.krajIdSprzedawcy);
            if (slownik.kod != "")
                kraj = slownik.kod;
            Podmiot1_Sprzedawca_Adres(kraj);
        }
        private void Podmiot1_Firma_Adres()
        {
            eFaktura.Podmiot1.Adres = new ZaldeVel.eFaktura2.TAdres();
            string kraj = "PL";
            slownik.CzyJestPoId(firma.kraj_id);
            if (slownik.kod != "")
                kraj = slownik.kod;
            Podmiot1_Firma_Adres(kraj);
        }

        private void Podmiot1_Sprzedawca_Adres(string _kraj)
        {
            eFaktura.Podmiot1.Adres.KodKraju = _kraj;
            string adr1 = "";
            string adr2 = "";
            if (firma.ulicaSprzedawcy != "")
                adr1 = Znak(firma.ulicaSprzedawcy);
            if (firma.nrDomuSprzedawcy != "")
                adr1 += (adr1 != "" ? " " : "") + Znak(firma.nrDomuSprzedawcy);
            if (firma.nrLokaluSprzedawcy != "")
                adr1 += "/" + Znak(firma.nrLokaluSprzedawcy);
            if (firma.kodPocztowySprzedawcy != "")
                adr2 = Znak(firma.kodPocztowySprzedawcy);
            adr2 += (adr2 != "" ? " " : "") + Znak(firma.miejscowoscSprzedawcy);
            if (string.IsNullOrEmpty(adr1) || string.IsNullOrEmpty(adr2))
            {
                throw new Exception("Nie podano adresu sprzedawcy");
            }
            eFaktura.Podmiot1.Adres.AdresL1 = adr1;
            eFaktura.Podmiot1.Adres.AdresL2 = adr2;
        }
        private void Podmiot1_Firma_Adres(string _kraj)
        {
            string adr1 = "";
            string adr2 = "";
            eFaktura.Podmiot1.Adres.KodKraju = _kraj;
            if (firma.ulica != "")
                adr1 = Znak(firma.ulica);
            if (firma.nrDomu != "")
                adr1 += (adr1 != "" ? " " : "") + Znak(firma.nrDomu);
            if (firma.nrLokalu != "")
                adr1 += "/" + Znak(firma.nrLokalu);
            if (firma.kodPocztowy != "")
                adr2 = Znak(firma.kodPocztowy);
            adr2 += (adr2 != "" ? " " : "") + Znak(firma.miejscowosc);
            if (string.IsNullOrEmpty(adr1) || string.IsNullOrEmpty(adr2))
            {
                throw new Exception("Nie podano adresu firmowego");
            }
            eFaktura.Podmiot1.Adres.AdresL1 = adr1;
            eFaktura.Podmiot1.Adres.AdresL2 = adr2;
        }
        private void Podmiot1_Firma_DaneKontaktowe()
        {
            if (firma.email != "" || firma.tel1 != "" || firma.tel2 != "")
            {
                eFaktura.Podmiot1.DaneKontaktowe = new System.Collections.Generic.List<ZaldeVel.eFaktura2.DaneKontaktowe>();
            }
            if (firma.email != "" || firma.tel1 != "")
            {
                eFaktura2.DaneKontaktowe dane = new eFaktura2.DaneKontaktowe();
                if (firma.email != "")
                {
                    dane.Email = Znak( firma.email);
                }
                if (firma.tel1 != "")
                {
                    dane.Telefon = firma.tel1;
                }
                eFaktura.Podmiot1.DaneKontaktowe.Add(dane);
            }
            if (firma.tel2 != "")
            {
                eFaktura2.DaneKontaktowe dane = new eFaktura2.DaneKontaktowe();
                if (firma.tel2 != "")
                {
                    dane.Telefon = firma.tel2;
                }
                eFaktura.Podmiot1.DaneKontaktowe.Add(dane);
            }
        }
        /// <summary>
        /// The NIP goes through Znak too, which only cuts it to 256 characters; it is not otherwise
        /// checked here.
        /// </summary>
        private void Podmiot1_DaneIdentyfikacyjne(string NazwaFirmy, string Nip)
        {
            eFaktura.Podmiot1.DaneIdentyfikacyjne = new eFaktura2.TPodmiot1();
            eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP = Znak(Nip);
            eFaktura.Podmiot1.DaneIdentyfikacyjne.Nazwa = Znak(NazwaFirmy);
        }

        private void Podmiot1_Sprzedawca_DaneIdentyfikacyjne()
        {
            Podmiot1_DaneIdentyfikacyjne(firma.nazwaSprzedawcy, firma.nipSprzedawcy);
        }
        private void Podmiot1_Firma_DaneIdentyfikacyjne()
        {
            Podmiot1_DaneIdentyfikacyjne(firma.nazwa, firma.nip);
        }

        /// <summary>
        /// The tax prefix is written only for the listed export and EU document types, and only
        /// when it is not empty.
        /// </summary>
        private void Podmiot1_PrefiksPodatnika(string refixNip)
        {
            if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT" || typDok.Skrot == "FVW" || typDok.Skrot == "KFVW" || typDok.Skrot == "RAW" || typDok.Skrot == "KRAW")
            {
                if (!string.IsNullOrEmpty(refixNip))
                {
                    eFaktura.Podmiot1.PrefiksPodatnika = refixNip;
                }
            }
        }
        private void Podmiot1_Firma_PrefiksPodatnika()
        {
            Podmiot1_PrefiksPodatnika(firma.nipPrefixUE);
        }
        private void Podmiot1_Sprzedawca_PrefiksPodatnika()
        {
            Podmiot1_PrefiksPodatnika(firma.nipPrefixUESprzedawcy);
        }
        

        /// <summary>
        /// Fixed form identifiers for the FA (2) structure; the creation time is the current time
        /// in UTC, and the system text adds the program version, cut to 256 characters.
        /// </summary>
        private void Naglowek()
        {
            eFaktura.Naglowek = new eFaktura2.TNaglowek();
            eFaktura.Naglowek.KodFormularza = new eFaktura2.TKodFormularza();
            eFaktura.Naglowek.KodFormularza.KodSystemowy = "FA (2)";
            eFaktura.Naglowek.KodFormularza.WersjaSchemy = "1-0E";
            eFaktura.Naglowek.KodFormularza.Text = "FA";
            eFaktura.Naglowek.WariantFormularza = 2;
            eFaktura.Naglowek.DataWytworzeniaFa = DateTime.Now.ToUniversalTime();
            eFaktura.Naglowek.SystemInfo = Znak( mDanePodstawowe.NazwaProgramu + " wersja " + System.Windows.Forms.Application.ProductVersion);
        }

        /// <summary>
        /// Adds the buyer as shown on the first corrected document, but only when a name or any
        /// address part differs from the current one; the NIP is not compared.
        /// </summary>
        private void FA_Podmiot2K(eFaktura2.Fa fa)
        {
            if (dokumentPierwszyKorygowany != null)
            {
                if (dokumentPierwszyKorygowany.nazwaKontrahent != dok.nazwaKontrahent
                    || dokumentPierwszyKorygowany.ulica != dok.ulica 
                    || dokumentPierwszyKorygowany.nrDomu != dok.nrDomu 
                    || dokumentPierwszyKorygowany.nrLokalu != dok.nrLokalu 
                    || dokumentPierwszyKorygowany.miasto != dok.miasto 
                    || dokumentPierwszyKorygowany.kodPocztowy != dok.kodPocztowy)
                {
                    fa.Podmiot2K = new System.Collections.Generic.List<ZaldeVel.eFaktura2.Podmiot2K>();
                    eFaktura2.Podmiot2K podmiot2k = new eFaktura2.Podmiot2K();
                    podmiot2k.DaneIdentyfikacyjne = new eFaktura2.TPodmiot2();
                    // Identification follows the buyer's rules but uses the corrected document's
                    // data, and kraj_dok is overwritten with its country, which the address below
                    // uses.
                    kraj_dok = "PL";
                    slownik.CzyJestPoId(dokumentPierwszyKorygowany.kraj_id);
                    if (slownik.kod != "")
                        kraj_dok = slownik.kod;
                    if (dokumentPierwszyKorygowany.nipPrefixUE != "" && dokumentPierwszyKorygowany.nipPrefixUE != "PL")
                    {
                        podmiot2k.DaneIdentyfikacyjne.KodUE = dokumentPierwszyKorygowany.nipPrefixUE;
                        podmiot2k.DaneIdentyfikacyjne.NrVatUE = dokumentPierwszyKorygowany.nip;
                    }
                    else if(kraj_dok != "PL")
                    {
                        if (dokumentPierwszyKorygowany.nip != "")
                        {
                            podmiot2k.DaneIdentyfikacyjne.KodKraju = kraj_dok;
                            podmiot2k.DaneIdentyfikacyjne.NrID = dokumentPierwszyKorygowany.nip;
                        }
                        else
                        {
                            podmiot2k.DaneIdentyfikacyjne.BrakID = "1";
                        }
                    }
                    else
                    {
                        if (dokumentPierwszyKorygowany.nip != "")
                        {
                            podmiot2k.DaneIdentyfikacyjne.NIP = dokumentPierwszyKorygowany.nip;
                        }
                        else
                        {
                            podmiot2k.DaneIdentyfikacyjne.BrakID = "1";
                        }
                    }

                    podmiot2k.DaneIdentyfikacyjne.Nazwa = Znak(dokumentPierwszyKorygowany.nazwaKontrahent);
                    podmiot2k.Adres = new eFaktura2.TAdres();
                    string adr1 = "";
                    string adr2 = "";
                    podmiot2k.Adres.KodKraju = kraj_dok;
                    if (dokumentPierwszyKorygowany.ulica != "")
                        adr1 = Znak(dokumentPierwszyKorygowany.ulica);
                    if (dokumentPierwszyKorygowany.nrDomu != "")
                        adr1 += (adr1 != "" ? " " : "") + Znak(dokumentPierwszyKorygowany.nrDomu);
                    if (dokumentPierwszyKorygowany.nrLokalu != "")
                        adr1 += "/" + Znak(dokumentPierwszyKorygowany.nrLokalu);
                    if (dokumentPierwszyKorygowany.kodPocztowy != "")
                        adr2 = Znak(dokumentPierwszyKorygowany.kodPocztowy);
                    adr2 += (adr2 != "" ? " " : "") + Znak(dokumentPierwszyKorygowany.miasto);
                    if (string.IsNullOrEmpty(adr1) || string.IsNullOrEmpty(adr2))
                    {
                        throw new Exception("Nie podano adresu");
                    }
                    podmiot2k.Adres.AdresL1 = adr1;
                    podmiot2k.Adres.AdresL2 = adr2;
                    // The buyer id here is the document's contractor id, not the NIP used in
                    // Podmiot2.
                    podmiot2k.IDNabywcy = dok.idKontrahent.ToString();
                    fa.Podmiot2K.Add(podmiot2k);
                }
            }
        }

        /// <summary>
        /// For a non-zero gross amount, payment status comes from finance records when that module
        /// is on, followed by due date and payment form; bank accounts are added in every case.
        /// </summary>
        private void Fa_Platnosc()
        {
            eFaktura.Fa.Platnosc = new eFaktura2.Platnosc();
            if (dok.brutto != 0)
            {
                if (mDanePodstawowe.WlaczFinanse)
                {
                    if (dok.zaplacony)
                    {
                        eFaktura.Fa.Platnosc.Zaplacono = "1";
                        IZestawRekordowService zestaw_finanse;
                        // Both queries fetch only the latest payment date; the setting picks LIMIT
                        // or TOP syntax for the database in use.
                        if (mDanePodstawowe.MySql == 1)
                        {
                            zestaw_finanse = new ZestawRekordowService("select data from finanse_poz left join finanse on finanse.id = finanse_poz.poz_f_id where dok_id=" + dok.id.ToString() + " order by poz_data desc limit 1");
                        }
                        else
                        {
                            zestaw_finanse = new ZestawRekordowService("select TOP 1 data from finanse_poz left join finanse on finanse.id = finanse_poz.poz_f_id where dok_id=" + dok.id.ToString() + " order by poz_data desc");
                        }

                        Boolean czyJest = false;
                        // The loop sees at most one row; czyJest records whether any payment
                        // exists, and if not, the issue date becomes the payment date.
                        while (!zestaw_finanse.czyKoniec())
                        {

                            eFaktura.Fa.Platnosc.DataZaplaty = zestaw_finanse.wartoscData("data").ToString("yyyy-MM-dd");
                            zestaw_finanse.nastepnyRekord();
                            czyJest = true;
                        }
                        if (!czyJest)
                        {
                            eFaktura.Fa.Platnosc.DataZaplaty = dok.wyst.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        // For an unpaid document each finance item, oldest first, becomes a
                        // partial payment with its settled amount and date; no rows means no
                        // partial payment data.
                        IZestawRekordowService zestaw_finanse = new ZestawRekordowService("select finanse.data,poz_rozliczono from finanse_poz left join finanse on finanse.id = finanse_poz.poz_f_id where dok_id=" + dok.id.ToString() + " order by poz_data asc ");
                        if (zestaw_finanse.Ilosc() >= 1)
                        {
                            eFaktura.Fa.Platnosc.ZnacznikZaplatyCzesciowej = "1";
                            eFaktura.Fa.Platnosc.ZaplataCzesciowa = new System.Collections.Generic.List<ZaldeVel.eFaktura2.ZaplataCzesciowa>();
                            while (!zestaw_finanse.czyKoniec())
                            {
                                eFaktura2.ZaplataCzesciowa zaplatacz = new eFaktura2.ZaplataCzesciowa();
                                zaplatacz.KwotaZaplatyCzesciowej = zestaw_finanse.wartoscTekstowa("poz_rozliczono");
                                zaplatacz.DataZaplatyCzesciowej = zestaw_finanse.wartoscData("data").ToString("yyyy-MM-dd");
                                zestaw_finanse.nastepnyRekord();
                                eFaktura.Fa.Platnosc.ZaplataCzesciowa.Add(zaplatacz);
                            }
                        }
                    }
                }
                Fa_Platnosc_TerminPlatnosci();
                Fa_Platnosc_FormaPlatnosci();
            }
            Fa_Platnosc_RachunekBankowy();
        }

        /// <summary>
        /// The tests run in order and stop at the first match, so "karta kredytowa" gives 2, not 5.
        /// Contains is case-sensitive, while "przelew" must match the whole text, ignoring case.
        /// </summary>
        private void Fa_Platnosc_FormaPlatnosci()
        {
            string formaP = "";
            if (dok.platnosc.Contains("gotówka"))
            {
                formaP = "1";
            }
            else if (dok.platnosc.Contains("karta"))
            {
                formaP = "2";
            }
            else if (dok.platnosc.Contains("bon"))
            {
                formaP = "3";
            }
            else if (dok.platnosc.Contains("czek"))
            {
                formaP = "4";
            }
            else if (dok.platnosc.Contains("kredyt"))
            {
                formaP = "5";
            }
            else if (dok.platnosc.ToLower() == "przelew")
            {
                formaP = "6";
            }
            else if (dok.platnosc.Contains("mobilna"))
            {
                formaP = "7";
            }

            // Unmatched text is sent as a different payment form together with its own
            // description.
            if (formaP != "")
            {
                eFaktura.Fa.Platnosc.FormaPlatnosci = formaP;
            }
            else
            {
                eFaktura.Fa.Platnosc.PlatnoscInna = "1";
                eFaktura.Fa.Platnosc.OpisPlatnosci = Znak(dok.platnosc);
            }
        }
        /// <summary>
        /// A due date is written only when it differs from the issue date and bezKursu is 0.
        /// </summary>
        private void Fa_Platnosc_TerminPlatnosci()
        {
            if (dok.termin != dok.wyst && dok.bezKursu == 0)
            {
                eFaktura2.TerminPlatnosci terminPlatnosci = new eFaktura2.TerminPlatnosci();
                terminPlatnosci.Termin = dok.termin.ToString("yyyy-MM-dd");
                eFaktura.Fa.Platnosc.TerminPlatnosci = new System.Collections.Generic.List<ZaldeVel.eFaktura2.TerminPlatnosci> { terminPlatnosci };
            }
        }

        /// <summary>
        /// dok.bank holds comma-separated account ids; each is converted with Convert.ToInt32, so a
        /// non-numeric part throws and ends Generuj.
        /// </summary>
        private void Fa_Platnosc_RachunekBankowy()
        {
            cBanki bank = new cBanki();
            string[] bankdok = dok.bank.Split(',');
            if (dok.bank != "")
            {
                eFaktura.Fa.Platnosc.RachunekBankowy = new System.Collections.Generic.List<ZaldeVel.eFaktura2.TRachunekBankowy>();
                foreach (string bd in bankdok)
                {
                    bank.CzyJestPoId(Convert.ToInt32(bd));
                    // Accounts without a number are skipped, so the list can stay empty; numbers
                    // are stripped of hyphens and spaces.
                    if (bank.nr != "")
                    {
                        string nrBank = bank.nr.Trim().Replace("-", "").Replace(" ", "");
                        eFaktura2.TRachunekBankowy rachunekBankowy = new eFaktura2.TRachunekBankowy();
                        rachunekBankowy.NrRB = nrBank;
                        if (bank.swift != "")
                        {
                            rachunekBankowy.SWIFT = bank.swift;
                        }
                        if (bank.nazwa != "")
                        {
                            rachunekBankowy.NazwaBanku = Znak(bank.nazwa);
                        }
                        eFaktura.Fa.Platnosc.RachunekBankowy.Add(rachunekBankowy);
                    }
                }
            }
        }

        /// <summary>
        /// Advance invoices (ZAL, KZAL) list the order's lines under Zamowienie; all other types
        /// list their own lines under FaWiersz.
        /// </summary>
        private void Fa_Wiersze()
        {
            if (typDok.Skrot == "ZAL" || typDok.Skrot == "KZAL")
            {
                // Advance invoices carry the document rate at invoice level when it is neither 1
                // nor 0.
                if (dok.kurs != 1 && dok.kurs != 0)
                {
                    eFaktura.Fa.KursWalutyZ = dok.kurs.ToString();
                }

                eFaktura.Fa.Zamowienie = new eFaktura2.Zamowienie();
                System.Collections.Generic.List<eFaktura2.ZamowienieWiersz> zamowienieWiersze = new System.Collections.Generic.List<ZaldeVel.eFaktura2.ZamowienieWiersz>();
                cPozycja pozZam = new cPozycja();
                pozZam.nrDok = dok.idZam;
                pozZam.CzyJest();
                pozZam.pierwszyRekord();
                int nrWierszaZam = 0;
                wartoscZamowienia = 0;
                // For a correction, each order line is preceded by a StanPrzedZ row built from the
                // same line. Numbers run through both kinds, so lines A and B give 1 (before A), 2
                // (A), 3 (before B), 4 (B).
                while (!pozZam.czyPoczatek())
                {
                    if (dok.skorygowany > 0)
                    {
                        nrWierszaZam++;
                        eFaktura2.ZamowienieWiersz wWiersz = new eFaktura2.ZamowienieWiersz();
                        wWiersz.NrWierszaZam = nrWierszaZam;
                        wWiersz.StanPrzedZ = "1";
                        PozycjaTowarowaZamowienia(pozZam, wWiersz, true);
                        zamowienieWiersze.Add(wWiersz);
                    }
                    nrWierszaZam++;
                    eFaktura2.ZamowienieWiersz pWiersz = new eFaktura2.ZamowienieWiersz();
                    pWiersz.NrWierszaZam = nrWierszaZam;
                    PozycjaTowarowaZamowienia(pozZam, pWiersz);
                    zamowienieWiersze.Add(pWiersz);
                    pozZam.nastepnyRekord();
                }
                eFaktura.Fa.Zamowienie.WartoscZamowienia = wartoscZamowienia.ToString();
                eFaktura.Fa.Zamowienie.ZamowienieWiersz = zamowienieWiersze;
            }
            else
            {
                cPozycja poz = new cPozycja();
                poz.nrDok = dok.id;
                poz.CzyJest();
                poz.pierwszyRekord();
                int nrWiersza = 0;
                eFaktura.Fa.FaWiersz = new System.Collections.Generic.List<ZaldeVel.eFaktura2.FaWiersz>();
                while (!poz.czyPoczatek())
                {
                    // A line with a positive korekta is preceded by the referenced line as a
                    // StanPrzed row, loaded by id. Numbers run across both, so one corrected line
                    // gives rows 1 and 2.
                    if (poz.korekta > 0)
                    {
                        cPozycja pozkorekta = new cPozycja();
                        pozkorekta.CzyJestPoId(poz.korekta);

                        nrWiersza++;
                        eFaktura2.FaWiersz wiersz = new eFaktura2.FaWiersz();
                        wiersz.NrWierszaFa = nrWiersza;
                        wiersz.StanPrzed = "1";
                        PozycjaTowarowa(pozkorekta, wiersz, true);
                        eFaktura.Fa.FaWiersz.Add(wiersz);
                    }
                    nrWiersza++;
                    eFaktura2.FaWiersz pwiersz = new eFaktura2.FaWiersz();
                    pwiersz.NrWierszaFa = nrWiersza;
                    PozycjaTowarowa(poz, pwiersz);
                    eFaktura.Fa.FaWiersz.Add(pwiersz);
                    poz.nastepnyRekord();
                }
            }
        }

        /// <summary>
        /// Fills one invoice line: name, codes, unit, quantity, price, discount, value, rate, GTU,
        /// procedure and currency rate; czyPozKorykowana marks a StanPrzed row.
        /// </summary>
        private void PozycjaTowarowa(cPozycja Poz, eFaktura2.FaWiersz wiersz, bool czyPozKorykowana = false)
        {
            wiersz.P_7 = Znak(Poz.nazwa);
            if (Poz.ean != "")
            {
                wiersz.GTIN = Poz.ean;
            }
            // The pkwiuo parameter chooses where the code goes: "cn" to CN, "pkob" to PKOB,
            // anything else or nothing to PKWiU.
            string pkwiuCN = "Pkwiu";
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
            {
                pkwiuCN = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
            }
            if (Poz.pkwiu != "")
            {
                if (pkwiuCN.ToLower().Trim() == "cn")
                {
                    wiersz.CN = Znak(Poz.pkwiu);
                }
                else if (pkwiuCN.ToLower().Trim() == "pkob")
                {
                    wiersz.PKOB = Znak(Poz.pkwiu);
                }
                else
                {
                    wiersz.PKWiU = Znak(Poz.pkwiu);
                }

            }
            if (Poz.jm != "")
            {
                wiersz.P_8A = Znak(Poz.jm);
            }
            wiersz.P_8B = Poz.ilosc.ToString();

            // nettoCzyBrutto 0 gives a net unit price (P_9A), otherwise a gross one (P_9B); margin
            // documents always use gross.
            if (dok.marza == 0)
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        wiersz.P_9A = Poz.cena.ToString();
                    }
                    else
                    {
                        wiersz.P_9B = Poz.cenaBrutto.ToString();
                    }
                }
                else
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        wiersz.P_9A = Poz.cena_waluta.ToString();
                    }
                    else
                    {
                        wiersz.P_9B = Poz.cenaBrutto_waluta.ToString();
                    }
                }
            }
            else
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    wiersz.P_9B = Poz.cenaBrutto.ToString();
                }
                else
                {
                    wiersz.P_9B = Poz.cenaBrutto_waluta.ToString();
                }
            }

            if (dok.marza == 0)
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    decimal _cenaRab = 0;
                    // The discount per unit is price minus line value over quantity; price 10.00,
                    // quantity 3 and net 27.00 give 1.00. It is written only when positive and the
                    // line has a discount.
                    if (Poz.rabat != 0 && Poz.ilosc>0)
                    {
                        if (dok.nettoCzyBrutto == 0)
                        {
                            _cenaRab = System.Math.Round(Poz.cena - (Poz.netto / Poz.ilosc), 2);
                        }
                        else
                        {
                            _cenaRab = System.Math.Round(Poz.cenaBrutto - (Poz.brutto / Poz.ilosc), 2);
                        }   
                    }
                    if (_cenaRab > 0 && Poz.rabat!=0)
                    {
                        wiersz.P_10 = _cenaRab.ToString();
                    }
                }
                else
                {
                    decimal _cenaRabW = 0;
                    if (Poz.rabat != 0 && Poz.ilosc > 0)
                    {
                        if (dok.nettoCzyBrutto == 0)
                        {
                            _cenaRabW = System.Math.Round(Poz.cena_waluta - (Poz.netto_waluta / Poz.ilosc), 2);
                        }
                        else
                        {
                            _cenaRabW = System.Math.Round(Poz.cenaBrutto_waluta - (Poz.brutto_waluta / Poz.ilosc), 2);
                        }
                    }
                    if (_cenaRabW > 0 && Poz.rabat != 0)
                    {
                        wiersz.P_10 = _cenaRabW.ToString();
                    }
                }
            }
            // Line value follows the same choice as the price: net P_11 or gross P_11A, with gross
            // always for margin documents.
            if (dok.marza == 0)
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        wiersz.P_11 = Poz.netto.ToString();
                    }
                    else
                    {
                        wiersz.P_11A = Poz.brutto.ToString();
                    }
                }
                else
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        wiersz.P_11 = Poz.netto_waluta.ToString();
                    }
                    else
                    {
                        wiersz.P_11A = Poz.brutto_waluta.ToString();
                    }
                }
            }
            else
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    wiersz.P_11A = Poz.brutto.ToString();
                }
                else
                {
                    wiersz.P_11A = Poz.brutto_waluta.ToString();
                }
            }
            if (dok.marza == 0 && typDok.Skrot != "FVWOSS" && typDok.Skrot != "KFVWOSS")
            {
                // The rate text loses "." and "%" and is normalised; "23%" gives "23" and "nieop."
                // gives "np". Margin documents other than OSS get no rate.
                wiersz.P_12 = Poz.vatStawka.Replace(".", "").Replace("%", "").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("NP", "np"); 
            }
            else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
            {
                // OSS documents give the rate as the rate value times 100.
                wiersz.P_12_XII = (Poz.vatStawkaWartosc * 100).ToString();
            }
            // oznaczenie GTU
            string _GTU = "";
            // Values 1 to 13 map to GTU_01 to GTU_13; any other value leaves GTU unset.
            if (Poz.gtu == 1)
                _GTU = "GTU_01";
            else if (Poz.gtu == 2)
                _GTU = "GTU_02";
            else if (Poz.gtu == 3)
                _GTU = "GTU_03";
            else if (Poz.gtu == 4)
                _GTU = "GTU_04";
            else if (Poz.gtu == 5)
                _GTU = "GTU_05";
            else if (Poz.gtu == 6)
                _GTU = "GTU_06";
            else if (Poz.gtu == 7)
                _GTU = "GTU_07";
            else if (Poz.gtu == 8)
                _GTU = "GTU_08";
            else if (Poz.gtu == 9)
                _GTU = "GTU_09";
            else if (Poz.gtu == 10)
                _GTU = "GTU_10";
            else if (Poz.gtu == 11)
                _GTU = "GTU_11";
            else if (Poz.gtu == 12)
                _GTU = "GTU_12";
            else if (Poz.gtu == 13)
                _GTU = "GTU_13";
            if (_GTU != "")
                wiersz.GTU = _GTU;
            

            // GTU procedura
            string _cProc = "";
            // Each test overrides the one before, so when several flags are set the last one
            // listed wins, down to B_MPV_PROWIZJA.
            if (gtu[mDanePodstawowe.jpk_WSTO_EE] == "1")
                _cProc = "WSTO_EE";
            if (gtu[mDanePodstawowe.jpk_IED] == "1")
                _cProc = "IED";
            if (gtu[mDanePodstawowe.jpk_TT_D] == "1")
                _cProc = "TT_D";
            if (gtu[mDanePodstawowe.jpk_I_42] == "1")
                _cProc = "I_42";
            if (gtu[mDanePodstawowe.jpk_I_63] == "1")
                _cProc = "I_63";
            if (gtu[mDanePodstawowe.jpk_B_SPV] == "1")
                _cProc = "B_SPV";
            if (gtu[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
                _cProc = "B_SPV_DOSTAWA";
            if (gtu[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
                _cProc = "B_MPV_PROWIZJA";
            if (_cProc != "")
                wiersz.Procedura = _cProc;

            //wyliczenie wartości KursWaluty
            if (dok.kurs != 1 && dok.kurs != 0)
            {
                // A StanPrzed row takes the rate of the first corrected document, but only when
                // the current document's rate is neither 1 nor 0.
                if (! czyPozKorykowana)
                {
                    wiersz.KursWaluty = dok.kurs.ToString();
                }
                else
                {
                    wiersz.KursWaluty = dokumentPierwszyKorygowany.kurs.ToString();
                }
            }
        }
        /// <summary>
        /// Fills one order line for an advance invoice; unlike invoice lines it always uses a net
        /// unit price and gives VAT as gross minus net.
        /// </summary>
        private void PozycjaTowarowaZamowienia(cPozycja Poz, eFaktura2.ZamowienieWiersz wiersz, bool czyPozKorykowana = false)
        {
            wiersz.P_7Z = Znak( Poz.nazwa);
            if (Poz.ean != "")
            {
                wiersz.GTINZ = Poz.ean;
            }
            if (Poz.pkwiu != "")
            {
                wiersz.PKWiUZ = Poz.pkwiu;
            }
            if (Poz.jm != "")
            {
                wiersz.P_8AZ = Znak( Poz.jm);
            }
            wiersz.P_8BZ = Poz.ilosc.ToString();

            if (dok.waluta == "" || dok.waluta == "PLN")
            {
                wiersz.P_9AZ = Poz.cena.ToString();
            }
            else
            {
                wiersz.P_9AZ = Poz.cena_waluta.ToString();
            }

            if (dok.waluta == "" || dok.waluta == "PLN")
            {
                wiersz.P_11NettoZ = Poz.netto.ToString();
            }
            else
            {
                wiersz.P_11NettoZ = Poz.netto_waluta.ToString();
            }
            if (dok.waluta == "" || dok.waluta == "PLN")
            {
                wiersz.P_11VatZ = (Poz.brutto - Poz.netto).ToString();
            }
            else
            {
                wiersz.P_11VatZ = (Poz.brutto_waluta - Poz.netto_waluta).ToString();
            }

            // The StanPrzedZ copy of a line is not added again, so each order line counts once.
            if (!czyPozKorykowana)
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                    wartoscZamowienia += System.Math.Round(Poz.brutto, 2);
                else
                    wartoscZamowienia += System.Math.Round(Poz.brutto_waluta, 2);
            }

            // Only FVWOSS gets the rate as a percentage value; every other type gets the
            // normalised rate text.
            if (typDok.Skrot != "FVWOSS" && typDok.Skrot != "FVWOSS")
            {
                wiersz.P_12Z = Poz.vatStawka.Replace("%","").Replace("oo", "oo").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("np", "np").Replace("NP", "np");
            }
            else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "FVWOSS")
            {
                wiersz.P_12Z_XII = (Poz.vatStawkaWartosc * 100).ToString();
            }
            
            // oznaczenie GTU
            string _GTU = "";
            if(Poz.gtu == 1)
                _GTU = "GTU_01";
            else if(Poz.gtu == 2)
                _GTU="GTU_02";
            else if(Poz.gtu == 3)
                _GTU="GTU_03";
            else if(Poz.gtu == 4)
                _GTU="GTU_04";
            else if(Poz.gtu == 5)
                _GTU="GTU_05";
            else if(Poz.gtu == 6)
                _GTU="GTU_06";
            else if(Poz.gtu == 7)
                _GTU="GTU_07";
            else if(Poz.gtu == 8)
                _GTU="GTU_08";
            else if(Poz.gtu == 9)
                _GTU="GTU_09";
            else if(Poz.gtu == 10)
                _GTU="GTU_10";
            else if(Poz.gtu == 11)
                _GTU="GTU_11";
            else if(Poz.gtu == 12)
                _GTU="GTU_12";
            else if(Poz.gtu == 13)
                _GTU="GTU_13";
            
            if(_GTU != "")
                wiersz.GTUZ = _GTU;

            // GTU procedura
            string _cProc = "";
            // The field is refilled from the same JPK markings on every order line, so later
            // readers see the same values.
            gtu = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
            if (gtu[mDanePodstawowe.jpk_WSTO_EE] == "1")
                _cProc = "WSTO_EE";
            if (gtu[mDanePodstawowe.jpk_IED] == "1")
                _cProc = "IED";
            if (gtu[mDanePodstawowe.jpk_TT_D] == "1")
                _cProc = "TT_D";
            if (gtu[mDanePodstawowe.jpk_I_42] == "1")
                _cProc = "I_42";
            if (gtu[mDanePodstawowe.jpk_I_63] == "1")
                _cProc = "I_63";
            if (gtu[mDanePodstawowe.jpk_B_SPV] == "1")
                _cProc = "B_SPV";
            if (gtu[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
                _cProc = "B_SPV_DOSTAWA";
            if (gtu[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
                _cProc = "B_MPV_PROWIZJA";
            if (_cProc != "")
                wiersz.ProceduraZ = _cProc;
        }

        /// <summary>
        /// Final and advance documents list earlier advance invoices of the same order: those with
        /// a lower id or an earlier issue date.
        /// </summary>
        private void Fa_NrFaZaliczkowej()
        {
            if (dok.czyKoncowa == 1 || dok.czyZaliczka == 1)
            {
                IZestawRekordowService zestaw;
                String sData = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(dok.wyst));

                zestaw = new ZestawRekordowService("select id from dok  where idzam=" + dok.idZam.ToString() + "  and iszaliczka=1  and (id<" + dok.id.ToString() + " or wyst<" + sData + " )" );
                // The list is created before the loop, so it stays empty when no earlier advance
                // invoice is found.
                eFaktura.Fa.FakturaZaliczkowa = new System.Collections.Generic.List<ZaldeVel.eFaktura2.FakturaZaliczkowa>();
                
                while (!zestaw.czyKoniec())
                {
                    cDok _loadFakZal = new cDok();
                    _loadFakZal.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                    eFaktura2.FakturaZaliczkowa fakZal = new eFaktura2.FakturaZaliczkowa();
                    // An advance invoice with a KSeF number is cited by that number; otherwise the
                    // no-KSeF marker and its own document name are used.
                    if(_loadFakZal.ksefNr != "")
                    {
                        fakZal.NrKSeFFaZaliczkowej = _loadFakZal.ksefNr;
                    }
                    else
                    {
                        fakZal.NrKSeFZN = "1";
                        fakZal.NrFaZaliczkowej = _loadFakZal.nazwa;
                    }
                    eFaktura.Fa.FakturaZaliczkowa.Add(fakZal);
                    zestaw.nastepnyRekord();
                }
            }
        }


        /// <summary>
        /// Document and company notes each become a "Uwagi" entry; a note made only of line breaks
        /// passes the outer test but adds no entry.
        /// </summary>
        private void Fa_DodatkowyOpis()
        {
            if (!String.IsNullOrEmpty(dok.opis) || !String.IsNullOrEmpty(firma.opis))
            {
                eFaktura.Fa.DodatkowyOpis = new System.Collections.Generic.List<ZaldeVel.eFaktura2.TKluczWartosc>();
                if (!String.IsNullOrEmpty(dok.opis.Replace("\n", "").Replace("\r", "")))
                {
                    eFaktura2.TKluczWartosc klucz = new eFaktura2.TKluczWartosc();
                    klucz.Klucz = "Uwagi";
                    klucz.Wartosc = dok.opis;
                    eFaktura.Fa.DodatkowyOpis.Add(klucz);
                }
                if (!String.IsNullOrEmpty(firma.opis.Replace("\n", "").Replace("\r", "")))
                {
                    eFaktura2.TKluczWartosc klucz = new eFaktura2.TKluczWartosc();
                    klucz.Klucz = "Uwagi";
                    klucz.Wartosc = firma.opis;
                    eFaktura.Fa.DodatkowyOpis.Add(klucz);
                }
            }
        }

        /// <summary>
        /// Correction data always points to the first corrected document: its issue date, name and,
        /// when present, KSeF number; the correction type is fixed at "2".
        /// </summary>
        private void Fa_PrzyczynaKorekty()
        {
            if (rodzajFaktury == "KOR" || rodzajFaktury == "KOR_ZAL" || rodzajFaktury == "KOR_ROZ")
            {
                if(dok.przyczyna != "")
                {
                    eFaktura.Fa.PrzyczynaKorekty = Znak(dok.przyczyna);
                }
                eFaktura.Fa.TypKorekty = "2";
                eFaktura2.DaneFaKorygowanej daneFaKor = new eFaktura2.DaneFaKorygowanej();
                daneFaKor.DataWystFaKorygowanej = dokumentPierwszyKorygowany.wyst.ToString("yyyy-MM-dd");
                daneFaKor.NrFaKorygowanej = Znak(dokumentPierwszyKorygowany.nazwa);
                if (dokumentPierwszyKorygowany.ksefNr != "")
                {
                    daneFaKor.NrKSeF = "1";
                    daneFaKor.NrKSeFFaKorygowanej = dokumentPierwszyKorygowany.ksefNr;
                }
                else
                {
                    daneFaKor.NrKSeFN = "1";
                }
                eFaktura.Fa.DaneFaKorygowanej = new System.Collections.Generic.List<ZaldeVel.eFaktura2.DaneFaKorygowanej> { daneFaKor };
            }
        }

        private void Fa_RodzajFaktury()
        {
            // The default is VAT. ZAL gives an advance invoice, and FV with czyKoncowa = 1 gives a
            // final invoice. Correction types give KOR, KZAL gives KOR_ZAL, and KFV marked final
            // gives KOR_ROZ. Later tests override earlier ones. Podmiot2 calls this before Fa
            // exists, so the kind is written only once Fa does.
            rodzajFaktury = "VAT";
            if (typDok.Skrot == "WDT" || typDok.Skrot == "FVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "FV" || typDok.Skrot == "FM"
                || typDok.Skrot == "RUP")
            {
                if (dok.czyKoncowa == 0)
                {
                    rodzajFaktury = "VAT";
                }
            }
                 if (typDok.Skrot == "ZAL")
            {
                rodzajFaktury = "ZAL";
            }
            else if (typDok.Skrot == "FV" && dok.czyKoncowa == 1)
            {
                rodzajFaktury = "ROZ";

            }

            if (typDok.Skrot == "KWDT" || typDok.Skrot == "KFVW" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "KFV" || typDok.Skrot == "KFM" ||
                typDok.Skrot == "KRU")
            {
                if (dok.czyKoncowa == 0)
                {
                    rodzajFaktury = "KOR";
                }
            }
                     if (typDok.Skrot == "KZAL")
            {
                rodzajFaktury = "KOR_ZAL";
            }
            else if (typDok.Skrot == "KFV" && dok.czyKoncowa == 1)
            {
                rodzajFaktury = "KOR_ROZ";
            }


            if (eFaktura.Fa != null) eFaktura.Fa.RodzajFaktury = rodzajFaktury;
        }

        /// <summary>
        /// Znak dodawany do pliku, najwyżej 256 znaków (encje dodaje XmlSerializer)
        /// </summary>
        /// <param name="tekst"></param>
        /// <returns></returns>
        public string Znak(string tekst)
        {
            // The text is cut to 256 characters. The characters &, < and > are escaped once, by
            // XmlSerializer.
            String tekst_ = "";
            // A null argument throws NullReferenceException at the Length check; the cut counts
            // UTF-16 code units.
            tekst_ = tekst;
            if (tekst_.Length > 256) //Moduł obsługi zapisu plików XML - nieobsługiwane kody znaków lub
                                //dokument>nagłówek>systemInfo ma maksymalna ilość znaków = 256
            {
                tekst_ = tekst_.Substring(0, 256);
            }

            return tekst_;
        }
    }
}
