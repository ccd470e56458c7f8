/*
 * Turns one stored sales document into an FA (3) e-invoice object and returns its XML text. The
 * constructor does the lookups that later steps share: the document, its type, the source of a
 * correction, the buyer's country code and the JPK flags. Generuj then fills the header, seller,
 * buyer, other parties, the invoice body and the footer in a fixed order. It serializes the result
 * and checks it with Weryfikacja. The fields kraj_dok, rodzajFaktury, gtu and wartoscZamowienia
 * carry values from one step to the next, so the call order matters. Any failure comes back as an
 * InvalidOperationException, and KonwersjaBledu can put a message about the affected party in
 * front of its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZaldeVel.eFaktura3;
using System.Windows.Forms;

namespace ZaldeVel.Class.Ksef2
{
    internal class eFaktura3Generator
    {
        /// <summary>
        /// Document id given to the constructor. When it is below 1, Generuj returns an empty
        /// string and builds nothing, although the constructor has already run its lookups with
        /// this id.
        /// </summary>
        private int id;
        /// <summary>
        /// Only the NazwaPliku setter changes this field. Generuj builds its error-file name in a
        /// local variable of the same name, which hides this field, so generating never changes the
        /// property.
        /// </summary>
        private string nazwaPliku;

        public string NazwaPliku
        {
            get { return nazwaPliku; }
            set { nazwaPliku = value; }
        }

        /// <summary>
        /// The constructor only creates this object. The seller, issuer, footer, annotation and
        /// description steps read its fields.
        /// </summary>
        private cFirma firma;
        private cDok dok;
        private cDok dokumentKorekta;
        /// <summary>
        /// Stays null unless dok.skorygowany is positive. The corrected-invoice data, Podmiot2K,
        /// P_15ZK and the currency rate of "before" rows all read it, so those paths need a
        /// document that has a correction source.
        /// </summary>
        private cDok dokumentPierwszyKorygowany;
        private eFaktura3.Faktura eFaktura;
        private cTypDok typDok;
        private cSlownik slownik;
        /// <summary>
        /// Country code shared by several steps, "PL" by default. The buyer, issuer, receiver and
        /// Podmiot2K identification steps overwrite it, while the issuer, receiver and seller
        /// address helpers use local variables of the same name instead.
        /// </summary>
        private string kraj_dok;
        /// <summary>
        /// Array of "0"/"1" strings built from dok.oznaczenieJpkVAT and indexed by the
        /// mDanePodstawowe.jpk_* constants. A "1" at a procedure index puts a procedure mark on
        /// every invoice row.
        /// </summary>
        private string[] gtu;
        /// <summary>
        /// Null until Fa_RodzajFaktury first runs. Podmiot2 reads it for IDNabywcy, and Fa reads it
        /// for the correction block and for KOR_ZAL totals.
        /// </summary>
        private string rodzajFaktury;
        /// <summary>
        /// Running gross total of the order rows on an advance invoice. Fa_Wiersze sets it to 0
        /// before its loop and writes the final sum into WartoscZamowienia.
        /// </summary>
        private decimal wartoscZamowienia;

        /// <summary>
        /// All shared database lookups happen here, so creating the object already touches storage
        /// even when Generuj later returns early.
        /// </summary>
        public eFaktura3Generator(int id)
        {
            firma = new cFirma();
            dok = new cDok();
            dokumentKorekta = new cDok();
            slownik = new cSlownik(cSlownikPola.TYP_KRAJ);
            this.id = id;
            // dok.typ, dok.skorygowany and dok.kraj_id are read only after this call on dok, so it
            // has to stay before the lines that use them.
            dok.CzyJestDokumentPoId(id);
            typDok = new cTypDok(dok.typ);
            // The correction sources are loaded only for a positive id of a corrected document.
            // For a zero or negative value dokumentPierwszyKorygowany stays null.
            if (dok.skorygowany > 0)
            {
                WczytajDokumentKorygowany();
            }
            kraj_dok = "PL";
            // One cSlownik instance is reused by every country lookup in this class. Each
            // CzyJestPoId call replaces its kod, so kod has to be read right after its own lookup.
            // An empty kod keeps the "PL" default.
            slownik.CzyJestPoId(dok.kraj_id);
            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }
            // Fa reads the same flags again into a local array, and PozycjaTowarowaZamowienia
            // reloads this field from the same source before it uses it.
            gtu = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
            // Starts empty. Each build step in Generuj attaches its own section to this object.
            eFaktura = new eFaktura3.Faktura();
        }

        private void WczytajDokumentKorygowany()
        {
            dokumentKorekta.CzyJestDokumentPoId(dok.skorygowany);
            dokumentPierwszyKorygowany = new cDok();
            // dok.skorygowany is passed to PierwszyDokKorygowany, and the id it returns picks the
            // document loaded here. The corrected-invoice number, date, buyer comparison and
            // P_15ZK all come from that document.
            dokumentPierwszyKorygowany.CzyJestDokumentPoId(dok.PierwszyDokKorygowany(dok.skorygowany));
        }

        public string Generuj()
        {
            // An id below 1 short-circuits before any folder is created or any XML is produced.
            // The caller gets an empty string, not an exception.
            if (id < 1)
            {
                return "";
            }

            try
            {
                // Target folder under the program's file path. It is created on each call if
                // missing, but a file is written there only when verification fails.
                string folder = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), @"eFaktury\");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // Order matters. Several steps write the shared kraj_dok field. Podmiot2_Adres
                // reads the value that Podmiot2_DaneIdentyfikacyjne leaves in it just before.
                // Podmiot2 calls Fa_RodzajFaktury for IDNabywcy, and inside Fa it sets
                // rodzajFaktury again, which the correction steps after it read.
                Naglowek();
                Podmiot1();
                Podmiot2();
                Podmiot3();
                PodmiotUpowazniony();
                Fa();
                Stopka();

                // Serializes the whole object tree with the namespace set from NameSpaces. Every
                // step must have run first, because sections added later would not be in the text.
                string xml = XmlSerializationHelper.GetXml<eFaktura3.Faktura>(eFaktura, NameSpaces.XmlSerializerNamespaces);

                // An empty or null result means the XML passed. Any other text is the error report
                // that gets thrown.
                string errWeryfikacja = Weryfikacja.Sprawdz(xml);
                if (!string.IsNullOrEmpty(errWeryfikacja))
                {
                    string nazwaPliku = dok.nazwa;
                    // Makes the document name usable as a file name: spaces, double backslashes,
                    // slashes, colons, pipes and apostrophes become "_", while single backslashes
                    // and double quotes are removed. Example: "FV 7/A" becomes "FV_7_A", so the
                    // file is eFaktura_FV_7_A.xml.
                    nazwaPliku = nazwaPliku.ToString().Replace(" ", "_").Replace(@"\\", "_").Replace(@"/", "_").Replace(":", "_").Replace("|", "_").Replace(@"\", "").Replace(@"'", "_").Replace("\"", "");
                    // File.WriteAllText overwrites an earlier file of the same name, so only the
                    // latest failed XML for a document name is kept.
                    File.WriteAllText(Path.Combine(folder, "eFaktura_" + nazwaPliku + ".xml"), xml);
                    // This exception is caught by the handler below. Its TargetSite is Generuj,
                    // which matches no party rule in KonwersjaBledu, so the verification text
                    // passes through unless it mentions P_19A.
                    throw new InvalidOperationException(errWeryfikacja);
                }

                return xml;
            }
            catch (Exception ex)
            {
                // Every exception from the build steps and from verification lands here. It is
                // replaced by a new InvalidOperationException built from message text only, so the
                // original type, stack trace and inner exception are not passed on.
                string kom = KonwersjaBledu(ex);
                if (string.IsNullOrEmpty(kom))
                {
                    kom = ex.Message.ToString();
                }
                throw new InvalidOperationException(kom);
            }
        }

        private string KonwersjaBledu(Exception ex)
        {
            string konwersja = null;
            // Checked first and returned at once, so a message that contains ":P_19A'" never gets
            // a party prefix. P_19A is filled in Fa_Adnotacje from firma.podstawaZwolnienia.
            if (ex.Message.Contains(":P_19A'"))
            {
                konwersja = "Należy wskazać przepis ustawy albo aktu wydanego na podstawie ustawy, na podstawie którego podatnik stosuje zwolnienie od podatku.";
                return konwersja;
            }

            // TargetSite is the method that threw, matched by substring. FA_Podmiot2K contains
            // "Podmiot2", so its address error gets the buyer prefix even though Fa calls it. An
            // exception raised inside a called method, such as Znak on null text, carries that
            // method's name and gets no prefix.
            if (ex.TargetSite.Name.Contains("Podmiot1"))
            {
                konwersja = "Błąd w danych sprzedawcy. " + ex.Message.ToString();
            }

            if (ex.TargetSite.Name.Contains("Podmiot2"))
            {
                konwersja = "Błąd w danych nabywcy. " + ex.Message.ToString();
            }

            if (ex.TargetSite.Name.Contains("Podmiot3"))
            {
                konwersja = "Błąd w danych odbiorcy. " + ex.Message.ToString();
            }

            // Returns null when no rule matches, and Generuj then uses the original message.
            return konwersja;
        }

        private void Stopka()
        {
            eFaktura.Stopka = new Stopka();
            Informacje informacje = new Informacje();
            // Footer text from mDanePodstawowe.Stopka_opis becomes the single Informacje entry.
            informacje.StopkaFaktury = mDanePodstawowe.Stopka_opis;
            eFaktura.Stopka.Informacje = new List<Informacje>() { informacje };
            Rejestry rejestry = new Rejestry();
            rejestry.PelnaNazwa = firma.nazwa;
            // KRS and BDO are written only when non-empty, so an empty value leaves the element
            // out rather than writing it empty.
            if (firma.krs != "")
            {
                rejestry.KRS = firma.krs;
            }

            if (firma.regon != "")
            {
                // Spaces and dashes are removed first. The value returned by PrzytnijTekst(9) is
                // then both validated and stored, while the error message shows the stripped value
                // as it was before that call.
                string _regon = firma.regon.Trim().Replace(" ", "").Replace("-", "");
                if (cRozszerzenia.IsValidREGON(_regon.PrzytnijTekst(9)))
                {
                    rejestry.REGON = _regon.PrzytnijTekst(9);
                }
                else
                {
                    // Stopka runs last in Generuj, so an invalid REGON stops generation only after
                    // every other section has been built. Its TargetSite is Stopka, so the message
                    // gets no party prefix.
                    throw new InvalidOperationException("REGON jest niepoprawny. Błędna wartość: " + _regon);
                }
            }

            if (firma.bdo != "")
            {
                rejestry.BDO = firma.bdo;
            }

            eFaktura.Stopka.Rejestry = new List<Rejestry>() { rejestry };
        }

        private void Fa()
        {
            eFaktura.Fa = new Fa();
            // An empty document currency is treated as PLN. Every PLN test in this class checks
            // for both "" and "PLN" for the same reason.
            string _waluta = "PLN";
            if (dok.waluta != "")
            {
                _waluta = dok.waluta;
            }

            eFaktura.Fa.KodWaluty = _waluta;

            eFaktura.Fa.P_1 = dok.wyst.ToString("yyyy-MM-dd");
            // The sale place is written only when Znak returns a non-empty text. Znak is applied
            // twice with the same result, once for the test and once for the value.
            if (Znak(dok.miejsce) != "")
            {
                eFaktura.Fa.P_1M = Znak(dok.miejsce);
            }

            eFaktura.Fa.P_2 = dok.nazwa;
            // A document with miesieczna 0 gets a single sale date. Any other value gets a period
            // covering the whole calendar month of the sale date: a sale on the 17th of February
            // gives the 1st of February to the 28th, or the 29th in a leap year, because the 1st
            // of March minus one day is the last day of February.
            if (dok.miesieczna == 0)
            {
                eFaktura.Fa.P_6 = dok.sprz.ToString("yyyy-MM-dd");
            }
            else
            {
                DateTime dataOd = new DateTime(dok.sprz.Year, dok.sprz.Month, 1);
                eFaktura.Fa.OkresFa = new OkresFa()
                {
                    P_6_Od = dataOd.ToString("yyyy-MM-dd"),
                    P_6_Do = dataOd.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd")
                };
            }

            // Walks the VAT summary records of the document. Each record is added to its rate
            // group's variables, so records of several rates in one group are summed.
            cVat vat = new cVat();
            // Loads the VAT records for this document's id. The loop below starts at the first
            // record and stops once czyPoczatek() returns true.
            vat.CzyJest(dok.id.ToString());
            vat.pierwszyRekord();
            decimal stawka_23_netto = 0;
            decimal stawka_23_vat = 0;
            decimal stawka_23_vat_PLN = 0;
            decimal stawka_08_netto = 0;
            decimal stawka_08_vat = 0;
            decimal stawka_08_vat_PLN = 0;
            decimal stawka_05_netto = 0;
            decimal stawka_05_vat = 0;
            decimal stawka_05_vat_PLN = 0;
            decimal stawka_IS_netto = 0;
            decimal stawka_ZW_netto = 0;
            decimal stawka_NP_netto = 0;
            bool stawka_KR = false;
            decimal stawka_KR_netto = 0;
            bool stawka_WDT = false;
            decimal stawka_WDT_netto = 0;
            bool stawka_EX = false;
            decimal stawka_EX_netto = 0;
            decimal P_13_11 = 0;
            bool P_18 = false;
            bool P_19 = false;
            while (!vat.czyPoczatek())
            {
                // A margin document, with marza above 0, puts every record's net into P_13_11
                // whatever its rate, so none of the rate branches below run for it. The P_18 and
                // P_19 checks after this chain still see every record.
                if (dok.marza > 0)
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        P_13_11 += decimal.Round(vat.netto, 2);
                    }
                    else
                    {
                        P_13_11 += decimal.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.23) || vat.vatStawkaWartosc == Convert.ToDecimal(0.22))
                {
                    // The 23 group also takes 0.22, and the 8 group also takes 0.07. Rates are
                    // compared as exact decimal values built from Convert.ToDecimal of a double.
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        // Each record is rounded to 2 places before it is added, with banker's
                        // rounding. Two records of 0.005 each round to 0.00 and add up to 0.00,
                        // where rounding their total would give 0.01.
                        stawka_23_netto += decimal.Round(vat.netto, 2);
                        stawka_23_vat += decimal.Round(vat.vat, 2);
                    }
                    else
                    {
                        // For a foreign currency, net is taken in that currency, and VAT is gross
                        // minus net per record. Gross 123.00 and net 100.00 give 23.00. The PLN
                        // VAT from vat.vat is summed separately and later goes into the matching W
                        // element.
                        stawka_23_netto += decimal.Round(vat.netto_waluta, 2);
                        stawka_23_vat += decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2);
                        stawka_23_vat_PLN += decimal.Round(vat.vat, 2);
                    }
                }
                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.08) || vat.vatStawkaWartosc == Convert.ToDecimal(0.07))
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        stawka_08_netto += decimal.Round(vat.netto, 2);
                        stawka_08_vat += decimal.Round(vat.vat, 2);
                    }
                    else
                    {
                        stawka_08_netto += decimal.Round(vat.netto_waluta, 2);
                        stawka_08_vat += decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2);
                        stawka_08_vat_PLN += decimal.Round(vat.vat, 2);
                    }
                }
                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0.05))
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        stawka_05_netto += decimal.Round(vat.netto, 2);
                        stawka_05_vat += decimal.Round(vat.vat, 2);
                    }
                    else
                    {
                        stawka_05_netto += decimal.Round(vat.netto_waluta, 2);
                        stawka_05_vat += decimal.Round(vat.brutto_waluta - vat.netto_waluta, 2);
                        stawka_05_vat_PLN += decimal.Round(vat.vat, 2);
                    }
                }
                else if (vat.vatStawka.ToLower() == "zw")
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        stawka_ZW_netto += decimal.Round(vat.netto, 2);
                    }
                    else
                    {
                        stawka_ZW_netto += decimal.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawka.ToLower() == "oo" || vat.vatStawka.ToLower() == "nieop." || vat.vatStawka.ToLower() == "nieop")
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        stawka_IS_netto += decimal.Round(vat.netto, 2);
                    }
                    else
                    {
                        stawka_IS_netto += decimal.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawka.ToLower() == "np" || vat.vatStawka.ToLower() == "np.")
                {
                    if (dok.waluta == "" || dok.waluta == "PLN")
                    {
                        stawka_NP_netto += decimal.Round(vat.netto, 2);
                    }
                    else
                    {
                        stawka_NP_netto += decimal.Round(vat.netto_waluta, 2);
                    }
                }
                else if (vat.vatStawkaWartosc == Convert.ToDecimal(0))
                {
                    // Reached only by records with value 0 whose text is none of zw, oo, nieop,
                    // nieop., np or np. WDT needs type WDT or KWDT and an EU prefix that is
                    // neither empty nor "pl". EX needs type FVW or KFVW, no EU prefix, and a
                    // country that is neither empty, "polska" nor "pl". Every other zero-rate
                    // record counts as KR.
                    if ((typDok.Skrot == "WDT" || typDok.Skrot == "KWDT") && dok.nipPrefixUE != "" && dok.nipPrefixUE.ToLower() != "pl")
                    {
                        if (dok.waluta == "" || dok.waluta == "PLN")
                        {
                            stawka_WDT_netto += decimal.Round(vat.netto, 2);
                        }
                        else
                        {
                            stawka_WDT_netto += decimal.Round(vat.netto_waluta, 2);
                        }

                        // The WDT, EX and KR groups use flags, so their elements are written
                        // whenever a record hit the branch, even if the sum is 0. ZW, NP and IS
                        // are written only when their sum is non-zero.
                        stawka_WDT = true;
                    }
                    else if ((typDok.Skrot == "FVW" || typDok.Skrot == "KFVW") && dok.nipPrefixUE == "" && dok.kraj != "" && dok.kraj.ToLower() != "polska" && dok.kraj.ToLower() != "pl")
                    {
                        if (dok.waluta == "" || dok.waluta == "PLN")
                        {
                            stawka_EX_netto += decimal.Round(vat.netto, 2);
                        }
                        else
                        {
                            stawka_EX_netto += decimal.Round(vat.netto_waluta, 2);
                        }

                        stawka_EX = true;
                    }
                    else
                    {
                        if (dok.waluta == "" || dok.waluta == "PLN")
                        {
                            stawka_KR_netto += decimal.Round(vat.netto, 2);
                        }
                        else
                        {
                            stawka_KR_netto += decimal.Round(vat.netto_waluta, 2);
                        }

                        stawka_KR = true;
                    }
                }

                // P_18 and P_19 are checked on every record. After the loop they are set when any
                // record read had the matching rate.
                if (vat.vatStawka.ToLower() == "oo" || vat.vatStawka.ToLower() == "nieop." || vat.vatStawka.ToLower() == "nieop")
                {
                    P_18 = true;
                }

                if (vat.vatStawka.ToLower() == "zw")
                {
                    P_19 = true;
                }

                vat.nastepnyRekord();
            }

            decimal P_15;
            // The total due comes from the document's own gross total, in PLN or in the document
            // currency, not from the summed VAT records.
            if (dok.waluta == "" || dok.waluta == "PLN")
            {
                P_15 = decimal.Round(dok.brutto, 2);
            }
            else
            {
                P_15 = decimal.Round(dok.bruttoWaluta, 2);
            }

            // A rate group is written when any of its three sums is non-zero. The W element
            // appears only when a PLN VAT sum exists, which happens only for a foreign currency.
            if (stawka_23_netto != 0 || stawka_23_vat != 0 || stawka_23_vat_PLN != 0)
            {
                eFaktura.Fa.P_13_1 = stawka_23_netto.ToString();
                eFaktura.Fa.P_14_1 = stawka_23_vat.ToString();
                if (stawka_23_vat_PLN != 0)
                {
                    eFaktura.Fa.P_14_1W = stawka_23_vat_PLN.ToString();
                }
            }

            if (stawka_08_netto != 0 || stawka_08_vat != 0 || stawka_08_vat_PLN != 0)
            {
                eFaktura.Fa.P_13_2 = stawka_08_netto.ToString();
                eFaktura.Fa.P_14_2 = stawka_08_vat.ToString();
                if (stawka_08_vat_PLN != 0)
                {
                    eFaktura.Fa.P_14_2W = stawka_08_vat_PLN.ToString();
                }
            }

            if (stawka_05_netto != 0 || stawka_05_vat != 0 || stawka_05_vat_PLN != 0)
            {
                eFaktura.Fa.P_13_3 = stawka_05_netto.ToString();
                eFaktura.Fa.P_14_3 = stawka_05_vat.ToString();
                if (stawka_05_vat_PLN != 0)
                {
                    eFaktura.Fa.P_14_3W = stawka_05_vat_PLN.ToString();
                }
            }

            if (stawka_KR)
            {
                eFaktura.Fa.P_13_6_1 = stawka_KR_netto.ToString();
            }

            if (stawka_WDT)
            {
                eFaktura.Fa.P_13_6_2 = stawka_WDT_netto.ToString();
            }

            if (stawka_EX)
            {
                eFaktura.Fa.P_13_6_3 = stawka_EX_netto.ToString();
            }

            if (stawka_ZW_netto != 0)
            {
                eFaktura.Fa.P_13_7 = stawka_ZW_netto.ToString();
            }

            if (stawka_NP_netto != 0)
            {
                eFaktura.Fa.P_13_8 = stawka_NP_netto.ToString();
            }

            if (stawka_IS_netto != 0)
            {
                eFaktura.Fa.P_13_10 = stawka_IS_netto.ToString();
            }

            if (P_13_11 != 0)
            {
                eFaktura.Fa.P_13_11 = P_13_11.ToString();
            }

            eFaktura.Fa.P_15 = P_15.ToString();

            // The rate flags collected in the loop decide the P_18 mark and whether the exemption
            // block carries P_19 or P_19N.
            Fa_Adnotacje(P_18, P_19);

            // Fa now exists, so this call also writes RodzajFaktury. It has to come before
            // Fa_PrzyczynaKorekty and the KOR_ZAL block, which read the kind it stores.
            Fa_RodzajFaktury();

            Fa_PrzyczynaKorekty();

            // Podmiot2K is built only when the buyer on the first corrected document differs from
            // the current one.
            FA_Podmiot2K(eFaktura.Fa);

            // A correction of an advance invoice also carries the gross total of the first
            // corrected document. Its currency rate is added only when that rate is neither 0 nor
            // 1.
            if (rodzajFaktury == "KOR_ZAL")
            {
                eFaktura.Fa.P_15ZK = dokumentPierwszyKorygowany.brutto.ToString();
                if (dokumentPierwszyKorygowany.kurs != 1 && dokumentPierwszyKorygowany.kurs != 0)
                {
                    eFaktura.Fa.KursWalutyZK = dokumentPierwszyKorygowany.kurs.ToString();
                }
            }

            // Same flag source as the gtu field. Here index jpk_TP decides TP.
            string[] oznacz_jpk = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
            if (dok.dokumentFiskalizowany)
            {
                eFaktura.Fa.FP = "1";
            }

            if (oznacz_jpk[mDanePodstawowe.jpk_TP] == "1")
            {
                eFaktura.Fa.TP = "1";
            }

            Fa_DodatkowyOpis();

            Fa_NrFaZaliczkowej();

            Fa_Wiersze();

            // Payment data is built only when the formatted P_15 text is not exactly "0.00". The
            // test compares strings, so it depends on how P_15 was formatted when it was written.
            if (eFaktura.Fa.P_15 != "0.00")
            {
                Fa_Platnosc();
            }
        }

        private void FA_Podmiot2K(Fa fa)
        {
            if (dokumentPierwszyKorygowany != null)
            {
                // Only the name and the address parts are compared. A change of NIP or country
                // alone adds no Podmiot2K.
                if (dokumentPierwszyKorygowany.nazwaKontrahent != dok.nazwaKontrahent
                    || dokumentPierwszyKorygowany.ulica != dok.ulica
                    || dokumentPierwszyKorygowany.nrDomu != dok.nrDomu
                    || dokumentPierwszyKorygowany.nrLokalu != dok.nrLokalu
                    || dokumentPierwszyKorygowany.miasto != dok.miasto
                    || dokumentPierwszyKorygowany.kodPocztowy != dok.kodPocztowy)
                {
                    fa.Podmiot2K = new List<Podmiot2K>();
                    Podmiot2K podmiot = new Podmiot2K();
                    podmiot.DaneIdentyfikacyjne = new TPodmiot2();
                    // Overwrites the shared kraj_dok with the first corrected document's country.
                    // No later step in Fa reads the field, because the buyer sections are already
                    // done.
                    kraj_dok = "PL";
                    slownik.CzyJestPoId(dokumentPierwszyKorygowany.kraj_id);
                    if (slownik.kod != "")
                    {
                        kraj_dok = slownik.kod;
                    }

                    // The EU prefix wins when it is set and is not exactly "PL", and that test is
                    // case-sensitive. Otherwise a foreign country takes NrID, or BrakID when there
                    // is no NIP. A domestic buyer takes NIP, or BrakID when there is no NIP.
                    if (dokumentPierwszyKorygowany.nipPrefixUE != "" && dokumentPierwszyKorygowany.nipPrefixUE != "PL")
                    {
                        podmiot.DaneIdentyfikacyjne.KodUE = dokumentPierwszyKorygowany.nipPrefixUE;
                        podmiot.DaneIdentyfikacyjne.NrVatUE = dokumentPierwszyKorygowany.nip;
                    }
                    else if (kraj_dok != "PL")
                    {
                        if (dokumentPierwszyKorygowany.nip != "")
                        {
                            podmiot.DaneIdentyfikacyjne.KodKraju = kraj_dok;
                            podmiot.DaneIdentyfikacyjne.NrID = dokumentPierwszyKorygowany.nip;
                        }
                        else
                        {
                            podmiot.DaneIdentyfikacyjne.BrakID = "1";
                        }
                    }
                    else if (dokumentPierwszyKorygowany.nip != "")
                    {
                        podmiot.DaneIdentyfikacyjne.NIP = dokumentPierwszyKorygowany.nip;
                    }
                    else
                    {
                        podmiot.DaneIdentyfikacyjne.BrakID = "1";
                    }

                    podmiot.DaneIdentyfikacyjne.Nazwa = Znak(dokumentPierwszyKorygowany.nazwaKontrahent);
                    podmiot.Adres = new TAdres();
                    string AdresL1 = "";
                    string AdresL2 = "";
                    podmiot.Adres.KodKraju = kraj_dok;
                    // AdresL1 joins street, house number and flat as in "S 5/3". With no street it
                    // is "5/3", and with only a flat it is "/3". AdresL2 joins postcode and city
                    // with a space, so "P C", or the city alone when there is no postcode.
                    if (dokumentPierwszyKorygowany.ulica != "")
                    {
                        AdresL1 = Znak(dokumentPierwszyKorygowany.ulica);
                    }

                    if (dokumentPierwszyKorygowany.nrDomu != "")
                    {
                        AdresL1 = AdresL1 + (AdresL1 != "" ? " " : "") + Znak(dokumentPierwszyKorygowany.nrDomu);
                    }

                    if (dokumentPierwszyKorygowany.nrLokalu != "")
                    {
                        AdresL1 = AdresL1 + "/" + Znak(dokumentPierwszyKorygowany.nrLokalu);
                    }

                    if (dokumentPierwszyKorygowany.kodPocztowy != "")
                    {
                        AdresL2 = Znak(dokumentPierwszyKorygowany.kodPocztowy);
                    }

                    AdresL2 = AdresL2 + (AdresL2 != "" ? " " : "") + Znak(dokumentPierwszyKorygowany.miasto);
                    // AdresL2 ends up empty only when both postcode and city are empty, because a
                    // postcode alone leaves a trailing space. This throw has FA_Podmiot2K as
                    // TargetSite, so the caller sees the buyer prefix.
                    if (string.IsNullOrEmpty(AdresL1) || string.IsNullOrEmpty(AdresL2))
                    {
                        throw new Exception("Nie podano adresu");
                    }

                    podmiot.Adres.AdresL1 = AdresL1;
                    podmiot.Adres.AdresL2 = AdresL2;
                    // IDNabywcy here is the contractor's numeric id as text, unlike Podmiot2,
                    // which uses the NIP.
                    podmiot.IDNabywcy = dok.idKontrahent.ToString();
                    fa.Podmiot2K.Add(podmiot);
                }
            }
        }

        private void Fa_Platnosc()
        {
            eFaktura.Fa.Platnosc = new Platnosc();
            // The test uses the PLN gross total even for a foreign-currency document. When it is
            // 0, the block is left with only bank accounts.
            if (dok.brutto != 0)
            {
                // Payment status and dates are filled only when the finance module is on. Without
                // it, only the due date, payment form and accounts are added.
                if (mDanePodstawowe.WlaczFinanse)
                {
                    if (dok.zaplacony == true)
                    {
                        eFaktura.Fa.Platnosc.Zaplacono = "1";
                        IZestawRekordowService rekordowService;
                        // mDanePodstawowe.MySql equal to 1 picks LIMIT syntax, and any other value
                        // picks TOP. Both queries return at most the latest finance entry for this
                        // document.
                        if (mDanePodstawowe.MySql == 1)
                        {
                            rekordowService = new ZestawRekordowService("select data from finanse_poz left join finanse on finanse.id = finanse_poz.poz_f_id where dok_id=" + dok.id.ToString() + " order by poz_data desc limit 1");
                        }
                        else
                        {
                            rekordowService = new ZestawRekordowService("select TOP 1 data from finanse_poz left join finanse on finanse.id = finanse_poz.poz_f_id where dok_id=" + dok.id.ToString() + " order by poz_data desc");
                        }

                        bool zaplaty = false;
                        // At most one row comes back, so DataZaplaty is the date of the newest
                        // finance entry. When no entry exists, the issue date is used.
                        while (!rekordowService.czyKoniec())
                        {
                            eFaktura.Fa.Platnosc.DataZaplaty = rekordowService.wartoscData("data").ToString("yyyy-MM-dd");
                            rekordowService.nastepnyRekord();
                            zaplaty = true;
                        }

                        if (!zaplaty)
                        {
                            eFaktura.Fa.Platnosc.DataZaplaty = dok.wyst.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        // For an unpaid document, every finance entry becomes a partial payment in
                        // date order. The amount is copied as the text that wartoscTekstowa
                        // returns for poz_rozliczono.
                        IZestawRekordowService rekordowService = new ZestawRekordowService("select finanse.data,poz_rozliczono from finanse_poz left join finanse on finanse.id = finanse_poz.poz_f_id where dok_id=" + dok.id.ToString() + " order by poz_data asc ");
                        // The partial-payment flag and list are added only when at least one entry
                        // exists, so a document with no payments gets neither.
                        if (rekordowService.Ilosc() >= 1)
                        {
                            eFaktura.Fa.Platnosc.ZnacznikZaplatyCzesciowej = "1";
                            eFaktura.Fa.Platnosc.ZaplataCzesciowa = new List<ZaplataCzesciowa>();
                            while (!rekordowService.czyKoniec())
                            {
                                ZaplataCzesciowa zaplataCzesciowa = new ZaplataCzesciowa()
                                {
                                    KwotaZaplatyCzesciowej = rekordowService.wartoscTekstowa("poz_rozliczono"),
                                    DataZaplatyCzesciowej = rekordowService.wartoscData("data").ToString("yyyy-MM-dd")
                                };
                                rekordowService.nastepnyRekord();
                                eFaktura.Fa.Platnosc.ZaplataCzesciowa.Add(zaplataCzesciowa);
                            }
                        }
                    }
                }

                // Due date and payment form need a non-zero PLN gross total. Bank accounts are
                // added in every case once Platnosc exists.
                Fa_Platnosc_TerminPlatnosci();
                Fa_Platnosc_FormaPlatnosci();
            }

            Fa_Platnosc_RachunekBankowy();
        }

        private void Fa_Platnosc_FormaPlatnosci()
        {
            string platnosc = "";
            // Checks run in order and the first match wins. "karta kredytowa" contains "karta", so
            // it maps to "2" before the "kredyt" test is reached. The substring tests are
            // case-sensitive. Only "przelew" is matched as a whole word, ignoring case.
            if (dok.platnosc.Contains("gotówka"))
            {
                platnosc = "1";
            }
            else if (dok.platnosc.Contains("karta"))
            {
                platnosc = "2";
            }
            else if (dok.platnosc.Contains("bon"))
            {
                platnosc = "3";
            }
            else if (dok.platnosc.Contains("czek"))
            {
                platnosc = "4";
            }
            else if (dok.platnosc.Contains("kredyt"))
            {
                platnosc = "5";
            }
            else if (dok.platnosc.ToLower() == "przelew")
            {
                platnosc = "6";
            }
            else if (dok.platnosc.Contains("mobilna"))
            {
                platnosc = "7";
            }

            if (platnosc != "")
            {
                eFaktura.Fa.Platnosc.FormaPlatnosci = platnosc;
                return;
            }

            // Any text that maps to no code, the empty text included, is sent as a different
            // payment form with the text itself as its description.
            eFaktura.Fa.Platnosc.PlatnoscInna = "1";
            eFaktura.Fa.Platnosc.OpisPlatnosci = Znak(dok.platnosc);
        }

        private void Fa_Platnosc_TerminPlatnosci()
        {
            // A due date is written only when it differs from the issue date and bezKursu is 0.
            // The comparison is on full DateTime values, so a differing time of day also counts.
            if (dok.termin != dok.wyst && dok.bezKursu == 0)
            {
                TerminPlatnosci terminPlatnosci = new TerminPlatnosci();
                terminPlatnosci.Termin = dok.termin.ToString("yyyy-MM-dd");
                eFaktura.Fa.Platnosc.TerminPlatnosci = new List<TerminPlatnosci>() { terminPlatnosci };
            }
        }

        private void Fa_Platnosc_RachunekBankowy()
        {
            cBanki bank = new cBanki();
            // The field holds comma-separated bank ids, for example "3,7" for banks 3 and 7.
            // Splitting an empty string gives one empty item, which is why the loop runs only for
            // non-empty text.
            string[] bankIds = dok.bank.Split(',');

            if (dok.bank != "")
            {
                eFaktura.Fa.Platnosc.RachunekBankowy = new List<TRachunekBankowy>();
                foreach (string item in bankIds)
                {
                    // Each id goes through Convert.ToInt32, which accepts surrounding spaces but
                    // throws on non-numeric text. The same cBanki instance is refilled for each
                    // id.
                    bank.CzyJestPoId(Convert.ToInt32(item));
                    if (bank.nr != "")
                    {
                        // Spaces and dashes are removed from the account number. Banks with no
                        // number are skipped, which can leave the account list empty.
                        string nr = bank.nr.Trim().Replace("-", "").Replace(" ", "");
                        TRachunekBankowy rachunekBankowy = new TRachunekBankowy();
                        rachunekBankowy.NrRB = nr;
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

        private void Fa_Wiersze()
        {
            // Advance documents, ZAL and KZAL, list the rows of the linked order instead of their
            // own rows.
            if (typDok.Skrot != "ZAL" && typDok.Skrot != "KZAL")
            {
                cPozycja pozycja = new cPozycja();
                pozycja.nrDok = dok.id;
                pozycja.CzyJest();
                pozycja.pierwszyRekord();
                int nrWiersza = 0;
                eFaktura.Fa.FaWiersz = new List<FaWiersz>();
                while (!pozycja.czyPoczatek())
                {
                    // A corrected row is preceded by a StanPrzed row built from the position it
                    // corrects. Both rows share one counter, so two positions where only the first
                    // is a correction give rows 1 (before), 2 and 3.
                    if (pozycja.korekta > 0)
                    {
                        cPozycja oldPoz = new cPozycja();
                        oldPoz.CzyJestPoId(pozycja.korekta);
                        nrWiersza++;
                        FaWiersz wierszOld = new FaWiersz();
                        wierszOld.NrWierszaFa = nrWiersza;
                        wierszOld.StanPrzed = "1";
                        // The true flag makes PozycjaTowarowa take the currency rate of the first
                        // corrected document for this row.
                        PozycjaTowarowa(oldPoz, wierszOld, true);
                        eFaktura.Fa.FaWiersz.Add(wierszOld);
                    }

                    nrWiersza++;
                    FaWiersz wiersz = new FaWiersz();
                    wiersz.NrWierszaFa = nrWiersza;
                    PozycjaTowarowa(pozycja, wiersz);
                    eFaktura.Fa.FaWiersz.Add(wiersz);
                    pozycja.nastepnyRekord();
                }
            }
            else
            {
                // The document currency rate is written only when it is neither 0 nor 1.
                if (dok.kurs != 1 && dok.kurs != 0)
                {
                    eFaktura.Fa.KursWalutyZ = dok.kurs.ToString();
                }

                eFaktura.Fa.Zamowienie = new Zamowienie();
                List<ZamowienieWiersz> zamowienieWiersze = new List<ZamowienieWiersz>();
                cPozycja pozycja = new cPozycja();
                // Positions are read from the order dok.idZam, not from the advance document
                // itself.
                pozycja.nrDok = dok.idZam;
                pozycja.CzyJest();
                pozycja.pierwszyRekord();
                int nrWiersza = 0;
                wartoscZamowienia = 0;
                while (!pozycja.czyPoczatek())
                {
                    // On a correction, every order row gets a StanPrzedZ copy built from the same
                    // position, so each order line produces two numbered rows.
                    if (dok.skorygowany > 0)
                    {
                        nrWiersza++;
                        ZamowienieWiersz wierszOldZamowienie = new ZamowienieWiersz();
                        wierszOldZamowienie.NrWierszaZam = nrWiersza;
                        wierszOldZamowienie.StanPrzedZ = "1";
                        PozycjaTowarowaZamowienia(pozycja, wierszOldZamowienie, czyPozKorykowana: true);
                        zamowienieWiersze.Add(wierszOldZamowienie);
                    }

                    nrWiersza++;
                    ZamowienieWiersz wierszZamowienie = new ZamowienieWiersz();
                    wierszZamowienie.NrWierszaZam = nrWiersza;
                    PozycjaTowarowaZamowienia(pozycja, wierszZamowienie);
                    zamowienieWiersze.Add(wierszZamowienie);
                    pozycja.nastepnyRekord();
                }

                // Written after the loop, when wartoscZamowienia holds the gross values of the
                // non-copy rows only.
                eFaktura.Fa.Zamowienie.WartoscZamowienia = wartoscZamowienia.ToString();
                eFaktura.Fa.Zamowienie.ZamowienieWiersz = zamowienieWiersze;
            }
        }

        private void PozycjaTowarowa(cPozycja Poz, FaWiersz wiersz, bool czyPozKorykowana = false)
        {
            wiersz.P_7 = Znak(Poz.nazwa);
            if (Poz.ean != "")
            {
                wiersz.GTIN = Poz.ean;
            }

            // The program parameter "pkwiuo" chooses where the classification code goes: "cn" to
            // CN, "pkob" to PKOB, anything else to PKWiU. Case and surrounding spaces are ignored,
            // and the default is PKWiU.
            string pkwiuono = "Pkwiu";
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
            {
                pkwiuono = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
            }

            if (Poz.pkwiu != "")
            {
                if (pkwiuono.ToLower().Trim() == "cn")
                {
                    wiersz.CN = Znak(Poz.pkwiu);
                }
                else if (pkwiuono.ToLower().Trim() == "pkob")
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
            // Non-margin documents give a net unit price, or a gross one when nettoCzyBrutto is
            // not 0, in PLN or in the document currency. Margin documents always give the gross
            // price.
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
            else if (dok.waluta == "" || dok.waluta == "PLN")
            {
                wiersz.P_9B = Poz.cenaBrutto.ToString();
            }
            else
            {
                wiersz.P_9B = Poz.cenaBrutto_waluta.ToString();
            }

            if (dok.marza == 0)
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    decimal _rabat = 0;

                    // The discount is the unit price minus the row value divided by the quantity.
                    // Price 100, quantity 3 and net 270 give 100 − 90 = 10.00. Nothing is computed
                    // for a quantity of 0 or less, which also avoids dividing by zero.
                    if (Poz.rabat != 0 && Poz.ilosc > 0)
                    {
                        if (dok.nettoCzyBrutto == 0)
                        {
                            _rabat = decimal.Round(Poz.cena - (Poz.netto / Poz.ilosc), 2);
                        }
                        else
                        {
                            _rabat = decimal.Round(Poz.cenaBrutto - (Poz.brutto / Poz.ilosc), 2);
                        }
                    }

                    // Only a positive discount is written, and only for non-margin documents. A
                    // row whose value is above list price gets no P_10.
                    if (_rabat > 0 && Poz.rabat != 0)
                    {
                        wiersz.P_10 = _rabat.ToString();
                    }
                }
                else
                {
                    decimal _rabat_waluta = 0;

                    if (Poz.rabat != 0 && Poz.ilosc > 0)
                    {
                        if (dok.nettoCzyBrutto == 0)
                        {
                            _rabat_waluta = decimal.Round(Poz.cena_waluta - (Poz.netto_waluta / Poz.ilosc), 2);
                        }
                        else
                        {
                            _rabat_waluta = decimal.Round(Poz.cenaBrutto_waluta - (Poz.brutto_waluta / Poz.ilosc), 2);
                        }
                    }

                    if (_rabat_waluta > 0 && Poz.rabat != 0)
                    {
                        wiersz.P_10 = _rabat_waluta.ToString();
                    }
                }
            }

            // The row value follows the same choice as the price: net into P_11, gross into P_11A.
            // Margin documents always get P_11A.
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
            else if (dok.waluta == "" || dok.waluta == "PLN")
            {
                wiersz.P_11A = Poz.brutto.ToString();
            }
            else
            {
                wiersz.P_11A = Poz.brutto_waluta.ToString();
            }

            // Margin documents outside OSS get no rate element on their rows. OSS types get the
            // numeric P_12_XII instead.
            if (dok.marza == 0 && typDok.Skrot != "FVWOSS" && typDok.Skrot != "KFVWOSS")
            {
                // Dots and percent signs are removed first, so "23%" becomes "23", "np." becomes
                // "np", and "nieop." becomes "nieop" and then "np". "OO" and "NP" are lowered, and
                // "zw" passes unchanged.
                string vat = Poz.vatStawka.Replace(".", "").Replace("%", "").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("NP", "np");
                // A bare "0" gets a suffix from the document type and buyer data, matching the
                // WDT/EX/KR split of the summary loop: WDT for WDT/KWDT, EX for a foreign FVW/KFVW
                // buyer without an EU prefix, and KR otherwise.
                if (vat == "0")
                {
                    if (typDok.Skrot == "WDT" || typDok.Skrot == "KWDT")
                    {
                        vat = "0 WDT";
                    }
                    else if (typDok.Skrot == "FVW" || typDok.Skrot == "KFVW")
                    {
                        if (dok.nipPrefixUE == "" && dok.kraj != "" && dok.kraj.ToLower() != "polska" && dok.kraj.ToLower() != "pl")
                        {
                            vat = "0 EX";
                        }
                        else
                        {
                            vat = "0 KR";
                        }
                    }
                    else
                    {
                        vat = "0 KR";
                    }
                }

                // "np" gets "np II" when the country is empty, "polska" or "pl", and "np I" for
                // any other country.
                if (vat == "np")
                {
                    if (dok.kraj == "" || dok.kraj.ToLower() == "polska" || dok.kraj.ToLower() == "pl")
                    {
                        vat = "np II";
                    }
                    else
                    {
                        vat = "np I";
                    }
                }

                wiersz.P_12 = vat;
            }
            else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
            {
                // The rate value times 100. 0.19 becomes 19.00, because decimal multiplication
                // keeps the two decimal places.
                wiersz.P_12_XII = (Poz.vatStawkaWartosc * 100).ToString();
            }

            string _gtu = "";
            // Codes 1 to 13 become GTU_01 to GTU_13 with a two-digit number. Any other value, 0
            // included, writes no GTU.
            if (Poz.gtu == 1)
            {
                _gtu = "GTU_01";
            }
            else if (Poz.gtu == 2)
            {
                _gtu = "GTU_02";
            }
            else if (Poz.gtu == 3)
            {
                _gtu = "GTU_03";
            }
            else if (Poz.gtu == 4)
            {
                _gtu = "GTU_04";
            }
            else if (Poz.gtu == 5)
            {
                _gtu = "GTU_05";
            }
            else if (Poz.gtu == 6)
            {
                _gtu = "GTU_06";
            }
            else if (Poz.gtu == 7)
            {
                _gtu = "GTU_07";
            }
            else if (Poz.gtu == 8)
            {
                _gtu = "GTU_08";
            }
            else if (Poz.gtu == 9)
            {
                _gtu = "GTU_09";
            }
            else if (Poz.gtu == 10)
            {
                _gtu = "GTU_10";
            }
            else if (Poz.gtu == 11)
            {
                _gtu = "GTU_11";
            }
            else if (Poz.gtu == 12)
            {
                _gtu = "GTU_12";
            }
            else if (Poz.gtu == 13)
            {
                _gtu = "GTU_13";
            }

            if (_gtu != "")
            {
                wiersz.GTU = _gtu;
            }

            // The procedure comes from document-level flags, so every row gets the same value.
            // Later checks overwrite earlier ones, so with both IED and I_42 set the row carries
            // I_42.
            string _procedura = "";
            if (gtu[mDanePodstawowe.jpk_WSTO_EE] == "1")
            {
                _procedura = "WSTO_EE";
            }

            if (gtu[mDanePodstawowe.jpk_IED] == "1")
            {
                _procedura = "IED";
            }

            if (gtu[mDanePodstawowe.jpk_TT_D] == "1")
            {
                _procedura = "TT_D";
            }

            if (gtu[mDanePodstawowe.jpk_I_42] == "1")
            {
                _procedura = "I_42";
            }

            if (gtu[mDanePodstawowe.jpk_I_63] == "1")
            {
                _procedura = "I_63";
            }

            if (gtu[mDanePodstawowe.jpk_B_SPV] == "1")
            {
                _procedura = "B_SPV";
            }

            if (gtu[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
            {
                _procedura = "B_SPV_DOSTAWA";
            }

            if (gtu[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
            {
                _procedura = "B_MPV_PROWIZJA";
            }

            if (_procedura != "")
            {
                wiersz.Procedura = _procedura;
            }

            // The rate is written only when the document rate is neither 0 nor 1. A "before" row
            // takes the first corrected document's rate, but only when the current document's rate
            // passes that test.
            if (dok.kurs != 1 && dok.kurs != 0)
            {
                if (!czyPozKorykowana)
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
        /// Fills one order row for an advance invoice. Net and VAT are taken in the document
        /// currency, and VAT is derived as gross minus net. The row's gross, rounded, is also added
        /// to wartoscZamowienia, except for the StanPrzedZ copy, so each order line counts once.
        /// </summary>
        private void PozycjaTowarowaZamowienia(cPozycja Poz, ZamowienieWiersz wiersz, bool czyPozKorykowana = false)
        {
            wiersz.P_7Z = Znak(Poz.nazwa);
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
                wiersz.P_8AZ = Znak(Poz.jm);
            }

            wiersz.P_8BZ = Poz.ilosc.ToString();
            // Order rows always carry the net unit price, whatever nettoCzyBrutto says.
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
                // Row VAT is gross minus net without rounding. Gross 12.30 and net 10.00 give
                // 2.30.
                wiersz.P_11VatZ = (Poz.brutto - Poz.netto).ToString();
            }
            else
            {
                wiersz.P_11VatZ = (Poz.brutto_waluta - Poz.netto_waluta).ToString();
            }

            if (!czyPozKorykowana)
            {
                if (dok.waluta == "" || dok.waluta == "PLN")
                {
                    wartoscZamowienia = wartoscZamowienia + decimal.Round(Poz.brutto, 2);
                }
                else
                {
                    wartoscZamowienia = wartoscZamowienia + decimal.Round(Poz.brutto_waluta, 2);
                }
            }

            if (typDok.Skrot != "FVWOSS" && typDok.Skrot != "FVWOSS")
            {
                // Only the percent sign is removed here and dots stay, so "23%" becomes "23" and
                // "nieop." becomes "np", while "np." stays "np.". Unlike invoice rows, 0 gets no
                // WDT, EX or KR suffix.
                wiersz.P_12Z = Poz.vatStawka.Replace("%", "").Replace("oo", "oo").Replace("OO", "oo").Replace("nieop.", "np").Replace("nieop", "np").Replace("np", "np").Replace("NP", "np");
            }
            else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "FVWOSS")
            {
                wiersz.P_12Z_XII = (Poz.vatStawkaWartosc * 100).ToString();
            }

            string _gtu = "";
            if (Poz.gtu == 1)
            {
                _gtu = "GTU_01";
            }
            else if (Poz.gtu == 2)
            {
                _gtu = "GTU_02";
            }
            else if (Poz.gtu == 3)
            {
                _gtu = "GTU_03";
            }
            else if (Poz.gtu == 4)
            {
                _gtu = "GTU_04";
            }
            else if (Poz.gtu == 5)
            {
                _gtu = "GTU_05";
            }
            else if (Poz.gtu == 6)
            {
                _gtu = "GTU_06";
            }
            else if (Poz.gtu == 7)
            {
                _gtu = "GTU_07";
            }
            else if (Poz.gtu == 8)
            {
                _gtu = "GTU_08";
            }
            else if (Poz.gtu == 9)
            {
                _gtu = "GTU_09";
            }
            else if (Poz.gtu == 10)
            {
                _gtu = "GTU_10";
            }
            else if (Poz.gtu == 11)
            {
                _gtu = "GTU_11";
            }
            else if (Poz.gtu == 12)
            {
                _gtu = "GTU_12";
            }
            else if (Poz.gtu == 13)
            {
                _gtu = "GTU_13";
            }

            if (_gtu != "")
            {
                wiersz.GTUZ = _gtu;
            }

            string _procedura = "";
            // Reloads the shared gtu field from the same source the constructor used, so every
            // order row sees the same flags.
            gtu = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
            if (gtu[mDanePodstawowe.jpk_WSTO_EE] == "1")
            {
                _procedura = "WSTO_EE";
            }

            if (gtu[mDanePodstawowe.jpk_IED] == "1")
            {
                _procedura = "IED";
            }

            if (gtu[mDanePodstawowe.jpk_TT_D] == "1")
            {
                _procedura = "TT_D";
            }

            if (gtu[mDanePodstawowe.jpk_I_42] == "1")
            {
                _procedura = "I_42";
            }

            if (gtu[mDanePodstawowe.jpk_I_63] == "1")
            {
                _procedura = "I_63";
            }

            if (gtu[mDanePodstawowe.jpk_B_SPV] == "1")
            {
                _procedura = "B_SPV";
            }

            if (gtu[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
            {
                _procedura = "B_SPV_DOSTAWA";
            }

            if (gtu[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
            {
                _procedura = "B_MPV_PROWIZJA";
            }

            if (_procedura != "")
            {
                wiersz.ProceduraZ = _procedura;
            }
        }

        private void Fa_NrFaZaliczkowej()
        {
            // Runs for final invoices and for advance invoices alike. Either way it lists the
            // earlier advances for the same order.
            if (dok.czyKoncowa == 1 || dok.czyZaliczka == 1)
            {
                string _data = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(dok.wyst));
                // Takes advances of the same order with a lower id or an earlier issue date. The
                // current document fails both tests, so it never lists itself.
                IZestawRekordowService rekordowService = new ZestawRekordowService("select id from dok  where idzam=" + dok.idZam.ToString() + "  and iszaliczka=1  and (id<" + dok.id.ToString() + " or wyst<" + _data + " )");
                // The list is created even when the query returns no rows, so these documents can
                // carry an empty FakturaZaliczkowa list.
                eFaktura.Fa.FakturaZaliczkowa = new List<FakturaZaliczkowa>();
                while (!rekordowService.czyKoniec())
                {
                    cDok doc = new cDok();
                    doc.CzyJestDokumentPoId(rekordowService.wartoscCalkowita("id"));
                    FakturaZaliczkowa fakturaZaliczkowa = new FakturaZaliczkowa();
                    // An advance with a KSeF number is referenced by it. Otherwise the flag "1"
                    // and the advance's own name are used.
                    if (doc.ksefNr != "")
                    {
                        fakturaZaliczkowa.NrKSeFFaZaliczkowej = doc.ksefNr;
                    }
                    else
                    {
                        fakturaZaliczkowa.NrKSeFZN = "1";
                        fakturaZaliczkowa.NrFaZaliczkowej = doc.nazwa;
                    }

                    eFaktura.Fa.FakturaZaliczkowa.Add(fakturaZaliczkowa);
                    rekordowService.nastepnyRekord();
                }
            }
        }

        private void Fa_DodatkowyOpis()
        {
            // The list is created when either note is non-empty. An entry is added only when the
            // note has more than line breaks, so notes made only of line breaks leave an empty
            // list.
            if (!string.IsNullOrEmpty(dok.opis) || !string.IsNullOrEmpty(firma.opis))
            {
                eFaktura.Fa.DodatkowyOpis = new List<TKluczWartosc>();
                if (!string.IsNullOrEmpty(dok.opis.Replace("\n", "").Replace("\r", "")))
                {
                    TKluczWartosc tKluczWartosc = new TKluczWartosc()
                    {
                        Klucz = "Uwagi",
                        Wartosc = dok.opis
                    };
                    eFaktura.Fa.DodatkowyOpis.Add(tKluczWartosc);
                }

                if (!string.IsNullOrEmpty(firma.opis.Replace("\n", "").Replace("\r", "")))
                {
                    TKluczWartosc tKluczWartosc = new TKluczWartosc()
                    {
                        Klucz = "Uwagi",
                        Wartosc = firma.opis
                    };
                    // Both notes use the key "Uwagi", so a document and company note together give
                    // two entries with the same key.
                    eFaktura.Fa.DodatkowyOpis.Add(tKluczWartosc);
                }
            }
        }

        private void Fa_PrzyczynaKorekty()
        {
            // Runs only for the correction kinds set by Fa_RodzajFaktury. These need
            // dokumentPierwszyKorygowany, which the constructor loads only for a positive
            // skorygowany.
            if (rodzajFaktury == "KOR" || rodzajFaktury == "KOR_ZAL" || rodzajFaktury == "KOR_ROZ")
            {
                if (dok.przyczyna != "")
                {
                    eFaktura.Fa.PrzyczynaKorekty = Znak(dok.przyczyna);
                }

                // typKorekty 1 gives "1", and every other value, 0 and 2 included, gives "2".
                switch (dok.typKorekty)
                {
                    case 0:
                        eFaktura.Fa.TypKorekty = "2";
                        break;
                    case 2:
                        eFaktura.Fa.TypKorekty = "2";
                        break;
                    case 1:
                        eFaktura.Fa.TypKorekty = "1";
                        break;
                    default:
                        eFaktura.Fa.TypKorekty = "2";
                        break;
                }

                DaneFaKorygowanej daneFaKorygowanej = new DaneFaKorygowanej();
                // The corrected invoice's date and number come from the first corrected document.
                // It is referred to by its KSeF number when it has one, and marked with NrKSeFN
                // otherwise.
                daneFaKorygowanej.DataWystFaKorygowanej = dokumentPierwszyKorygowany.wyst.ToString("yyyy-MM-dd");
                daneFaKorygowanej.NrFaKorygowanej = Znak(dokumentPierwszyKorygowany.nazwa);
                if (dokumentPierwszyKorygowany.ksefNr != "")
                {
                    daneFaKorygowanej.NrKSeF = "1";
                    daneFaKorygowanej.NrKSeFFaKorygowanej = dokumentPierwszyKorygowany.ksefNr;
                }
                else
                {
                    daneFaKorygowanej.NrKSeFN = "1";
                }

                eFaktura.Fa.DaneFaKorygowanej = new List<DaneFaKorygowanej>() { daneFaKorygowanej };
            }
        }

        /// <summary>
        /// The default is "VAT". The correction block is checked after the base types and overrides
        /// them. KZAL always means KOR_ZAL. KFV with czyKoncowa 1 means KOR_ROZ. A KFV with
        /// czyKoncowa 0 is KOR. Podmiot2 calls this before Fa exists, so the kind is written only
        /// once Fa does.
        /// </summary>
        private void Fa_RodzajFaktury()
        {
            rodzajFaktury = "VAT";
            // This first block only sets ZAL for ZAL and ROZ for a final FV. Its VAT branch
            // matches the default, so types not listed in either block stay "VAT".
            if ((typDok.Skrot == "WDT" || typDok.Skrot == "FVW" || typDok.Skrot == "FVWOSS" || typDok.Skrot == "FV" || typDok.Skrot == "FM" || typDok.Skrot == "RUP") && dok.czyKoncowa == 0)
            {
                rodzajFaktury = "VAT";
            }
            else if (typDok.Skrot == "ZAL")
            {
                rodzajFaktury = "ZAL";
            }
            else if (typDok.Skrot == "FV" && dok.czyKoncowa == 1)
            {
                rodzajFaktury = "ROZ";
            }

            if ((typDok.Skrot == "KWDT" || typDok.Skrot == "KFVW" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "KFV" || typDok.Skrot == "KFM" || typDok.Skrot == "KRU") && dok.czyKoncowa == 0)
            {
                rodzajFaktury = "KOR";
            }
            else if (typDok.Skrot == "KZAL")
            {
                rodzajFaktury = "KOR_ZAL";
            }
            else if (typDok.Skrot == "KFV" && dok.czyKoncowa == 1)
            {
                rodzajFaktury = "KOR_ROZ";
            }

            if (eFaktura.Fa != null)
            {
                eFaktura.Fa.RodzajFaktury = rodzajFaktury;
            }
        }

        private void Fa_Adnotacje(bool oo, bool zw)
        {
            eFaktura.Fa.Adnotacje = new Adnotacje();
            if (mDanePodstawowe.MetodaKasowa)
            {
                // P_16 follows the global cash-method setting, not anything stored on the
                // document.
                eFaktura.Fa.Adnotacje.P_16 = "1";
            }

            // P_17 is set when the company NIP and the buyer NIP are equal as strings, so both
            // empty also counts as equal.
            if (firma.nip == dok.nip)
            {
                eFaktura.Fa.Adnotacje.P_17 = "1";
            }

            if (oo)
            {
                eFaktura.Fa.Adnotacje.P_18 = "1";
            }

            if (dok.podzielonaPlatnosc)
            {
                eFaktura.Fa.Adnotacje.P_18A = "1";
            }

            // The exemption block always exists and holds exactly one of P_19 with P_19A, or
            // P_19N.
            eFaktura.Fa.Adnotacje.Zwolnienie = new Zwolnienie();
            if (zw)
            {
                eFaktura.Fa.Adnotacje.Zwolnienie.P_19 = "1";
                eFaktura.Fa.Adnotacje.Zwolnienie.P_19A = firma.podstawaZwolnienia;
            }
            else
            {
                eFaktura.Fa.Adnotacje.Zwolnienie.P_19N = "1";
            }

            eFaktura.Fa.Adnotacje.NoweSrodkiTransportu = new NoweSrodkiTransportu();
            // P_22N is set on every invoice.
            eFaktura.Fa.Adnotacje.NoweSrodkiTransportu.P_22N = "1";
            eFaktura.Fa.Adnotacje.PMarzy = new PMarzy();
            // marza 0 gives P_PMarzyN. Values 1, 2 and 3 each pick their own element, and any
            // other non-zero value, negative included, gives P_PMarzy_3_3.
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

        private void Podmiot3()
        {
            // The list is created when a receiver is shown on the document or the seller mode is
            // on. The receiver entry is added before the issuer entry.
            if ((dok.odbiorca != "" && dok.odbiorcaNaDokumencie) || mDanePodstawowe.Sprzedawca)
            {
                eFaktura.Podmiot3 = new List<Podmiot3>();
            }

            if (dok.odbiorca != "" && dok.odbiorcaNaDokumencie)
            {
                Podmiot3_Odbiorca();
            }

            if (mDanePodstawowe.Sprzedawca)
            {
                // The issuer entry is the same in both cases except for its Rola value, which
                // depends on firma.jst.
                if (firma.jst)
                {
                    Podmiot3_Jedn_Samorzadu_Teryt_Wystawca();
                }
                else
                {
                    Podmiot3_Wystawca();
                }
            }
        }

        private void Podmiot3_Wystawca()
        {
            Podmiot3 podmiot3 = new Podmiot3();
            Podmiot3_Wystawca_DaneIdentyfikacyjne(podmiot3);
            Podmiot3_Wystawca_Adres(podmiot3);
            Podmiot3_Wystawca_DaneKontaktowe(podmiot3);
            podmiot3.Rola = "5";
            eFaktura.Podmiot3.Add(podmiot3);
        }

        private void Podmiot3_Jedn_Samorzadu_Teryt_Wystawca()
        {
            Podmiot3 podmiot3 = new Podmiot3();
            Podmiot3_Wystawca_DaneIdentyfikacyjne(podmiot3);
            Podmiot3_Wystawca_Adres(podmiot3);
            Podmiot3_Wystawca_DaneKontaktowe(podmiot3);
            podmiot3.Rola = "7";
            eFaktura.Podmiot3.Add(podmiot3);
        }

        private void Podmiot3_Wystawca_DaneKontaktowe(Podmiot3 podmiot3)
        {
            // The contact list exists when any of the three values is set. Email and the first
            // phone share one entry, and the second phone gets its own, so all three give two
            // entries.
            if (firma.email != "" || firma.tel1 != "" || firma.tel2 != "")
            {
                podmiot3.DaneKontaktowe = new List<DaneKontaktowe>();
            }

            if (firma.email != "" || firma.tel1 != "")
            {
                DaneKontaktowe kontaktowe = new DaneKontaktowe();
                if (firma.email != "")
                {
                    kontaktowe.Email = Znak(firma.email);
                }

                if (firma.tel1 != "")
                {
                    kontaktowe.Telefon = firma.tel1;
                }

                podmiot3.DaneKontaktowe.Add(kontaktowe);
            }

            if (firma.tel2 != "")
            {
                DaneKontaktowe kontaktowe = new DaneKontaktowe();
                if (firma.tel2 != "")
                {
                    kontaktowe.Telefon = firma.tel2;
                }

                podmiot3.DaneKontaktowe.Add(kontaktowe);
            }
        }

        private void Podmiot3_Wystawca_Adres(Podmiot3 podmiot3)
        {
            // This local hides the shared kraj_dok field, so the issuer address does not change
            // the value other steps see.
            string kraj_dok = "PL";
            slownik.CzyJestPoId(firma.kraj_id);

            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            podmiot3.Adres = new TAdres();
            Podmiot3_Wystawca_Adres(podmiot3, kraj_dok);
        }

        private void Podmiot3_Wystawca_Adres(Podmiot3 podmiot3, string _kraj)
        {
            string AdresL1 = "";
            string AdresL2 = "";
            podmiot3.Adres.KodKraju = _kraj;
            if (firma.ulica != "")
            {
                AdresL1 = Znak(firma.ulica);
            }

            if (firma.nrDomu != "")
            {
                AdresL1 = AdresL1 + (AdresL1 != "" ? " " : "") + Znak(firma.nrDomu);
            }

            if (firma.nrLokalu != "")
            {
                AdresL1 = AdresL1 + "/" + Znak(firma.nrLokalu);
            }

            if (firma.kodPocztowy != "")
            {
                AdresL2 = Znak(firma.kodPocztowy);
            }

            AdresL2 = AdresL2 + (AdresL2 != "" ? " " : "") + Znak(firma.miejscowosc);
            if (string.IsNullOrEmpty(AdresL1) || string.IsNullOrEmpty(AdresL2))
            {
                throw new Exception("Nie podano adresu wystawcy");
            }

            podmiot3.Adres.AdresL1 = AdresL1;
            podmiot3.Adres.AdresL2 = AdresL2;
            // The GLN is trimmed before the emptiness test, so a GLN of only spaces is left out.
            if (!string.IsNullOrEmpty(Znak(firma.GLN.Trim())))
            {
                podmiot3.Adres.GLN = Znak(firma.GLN.Trim());
            }
        }

        private void Podmiot3_Wystawca_DaneIdentyfikacyjne(Podmiot3 podmiot3)
        {
            podmiot3.DaneIdentyfikacyjne = new TPodmiot3();
            // Unlike the address helper, this writes the shared kraj_dok field with the company's
            // country.
            kraj_dok = "PL";
            slownik.CzyJestPoId(firma.kraj_id);
            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            // The EU prefix wins when it is set and is not exactly "PL". Otherwise a foreign
            // company takes NrID, or BrakID when there is no NIP, and a domestic one takes NIP, or
            // BrakID when there is no NIP.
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
            else if (firma.nip != "")
            {
                podmiot3.DaneIdentyfikacyjne.NIP = firma.nip;
            }
            else
            {
                podmiot3.DaneIdentyfikacyjne.BrakID = "1";
            }

            podmiot3.DaneIdentyfikacyjne.Nazwa = Znak(firma.nazwa);
        }

        private void Podmiot3_Odbiorca()
        {
            Podmiot3 podmiot3 = new Podmiot3();
            Podmiot3_Odbiorca_DaneIdentyfikacyjne(podmiot3);
            Podmiot3_Odbiorca_Adres(podmiot3);

            if (dok.jst)
            {
                podmiot3.Rola = "8";
            }
            else
            {
                podmiot3.Rola = "2";
            }

            eFaktura.Podmiot3.Add(podmiot3);
        }

        private void Podmiot3_Odbiorca_Adres(Podmiot3 podmiot3)
        {
            string kraj_dok = "PL";
            slownik.CzyJestPoId(dok.krajIdOdbiorca);

            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            podmiot3.Adres = new TAdres();
            Podmiot3_Odbiorca_Adres(podmiot3, kraj_dok);
        }

        private void Podmiot3_Odbiorca_Adres(Podmiot3 podmiot3, string _kraj)
        {
            string AdresL1 = "";
            string AdresL2 = "";
            podmiot3.Adres.KodKraju = _kraj;
            if (dok.ulicaOdbiorca != "")
            {
                AdresL1 = Znak(dok.ulicaOdbiorca);
            }

            if (dok.nrDomuOdbiorca != "")
            {
                AdresL1 = AdresL1 + (AdresL1 != "" ? " " : "") + Znak(dok.nrDomuOdbiorca);
            }

            if (dok.nrLokaluOdbiorca != "")
            {
                AdresL1 = AdresL1 + "/" + Znak(dok.nrLokaluOdbiorca);
            }

            if (dok.kodPocztowyOdbiorca != "")
            {
                AdresL2 = Znak(dok.kodPocztowyOdbiorca);
            }

            AdresL2 = AdresL2 + (AdresL2 != "" ? " " : "") + Znak(dok.miejscowoscOdbiorca);
            if (string.IsNullOrEmpty(AdresL1) || string.IsNullOrEmpty(AdresL2))
            {
                throw new Exception("Nie podano adresu");
            }

            podmiot3.Adres.AdresL1 = AdresL1;
            podmiot3.Adres.AdresL2 = AdresL2;
            if (!string.IsNullOrEmpty(Znak(dok.GLNOdbiorca.Trim())))
            {
                podmiot3.Adres.GLN = Znak(dok.GLNOdbiorca.Trim());
            }
        }

        private void Podmiot3_Odbiorca_DaneIdentyfikacyjne(Podmiot3 podmiot3)
        {
            podmiot3.DaneIdentyfikacyjne = new TPodmiot3();
            kraj_dok = "PL";
            slownik.CzyJestPoId(dok.krajIdOdbiorca);
            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            // The receiver has no EU prefix branch. A foreign receiver is identified only by
            // country code and NrID, or by BrakID.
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
            else if (dok.nipOdbiorca != "")
            {
                podmiot3.DaneIdentyfikacyjne.NIP = dok.nipOdbiorca;
            }
            else
            {
                podmiot3.DaneIdentyfikacyjne.BrakID = "1";
            }

            // The second name line is appended after a space when present, so "A" and "B" give "A
            // B".
            podmiot3.DaneIdentyfikacyjne.Nazwa = Znak(dok.odbiorca + (dok.odbiorca2 != "" ? " " + dok.odbiorca2 : ""));
        }

        private void PodmiotUpowazniony()
        {
        }

        private void Podmiot2()
        {
            // Identification runs before the address because the address reads the country the
            // identification step leaves in kraj_dok.
            eFaktura.Podmiot2 = new Podmiot2();
            Podmiot2_DaneIdentyfikacyjne();
            Podmiot2_Adres();
            Podmiot2_AdresKoresp();
            // Fa is still null here, so this call only sets rodzajFaktury and writes nothing into
            // the invoice body.
            Fa_RodzajFaktury();
            // A buyer without a NIP gets no IDNabywcy, because the element may not be empty.
            if ((rodzajFaktury == "KOR" || rodzajFaktury == "KOR_ROZ" || rodzajFaktury == "KOR_ZAL") && dok.nip != "")
            {
                eFaktura.Podmiot2.IDNabywcy = dok.nip;
            }

            Podmiot2_JST();
            Podmiot2_GV();
        }

        private void Podmiot2_GV()
        {
            // GV is always "2".
            eFaktura.Podmiot2.GV = "2";
        }

        private void Podmiot2_JST()
        {
            // JST is "1" for a document flagged jst and "2" otherwise.
            if (dok.jst)
            {
                eFaktura.Podmiot2.JST = "1";
            }
            else
            {
                eFaktura.Podmiot2.JST = "2";
            }
        }

        private void Podmiot2_AdresKoresp()
        {
        }

        private void Podmiot2_Adres()
        {
            eFaktura.Podmiot2.Adres = new TAdres();
            string AdresL1 = "";
            string AdresL2 = "";
            eFaktura.Podmiot2.Adres.KodKraju = kraj_dok;
            if (dok.ulica != "")
            {
                AdresL1 = Znak(dok.ulica);
            }

            if (dok.nrDomu != "")
            {
                AdresL1 = AdresL1 + (AdresL1 != "" ? " " : "") + Znak(dok.nrDomu);
            }

            if (dok.nrLokalu != "")
            {
                AdresL1 = AdresL1 + "/" + Znak(dok.nrLokalu);
            }

            if (dok.kodPocztowy != "")
            {
                AdresL2 = Znak(dok.kodPocztowy);
            }

            AdresL2 = AdresL2 + (AdresL2 != "" ? " " : "") + Znak(dok.miasto);
            if (string.IsNullOrEmpty(AdresL1) || string.IsNullOrEmpty(AdresL2))
            {
                throw new Exception("Nie podano adresu");
            }

            eFaktura.Podmiot2.Adres.AdresL1 = AdresL1;
            eFaktura.Podmiot2.Adres.AdresL2 = AdresL2;
            // The GLN comes from dok.GLNOdbiorca, the same field the receiver address uses.
            if (!string.IsNullOrEmpty(Znak(dok.GLNOdbiorca.Trim())))
            {
                eFaktura.Podmiot2.Adres.GLN = Znak(dok.GLNOdbiorca.Trim());
            }
        }

        private void Podmiot2_DaneIdentyfikacyjne()
        {
            eFaktura.Podmiot2.DaneIdentyfikacyjne = new TPodmiot2();
            // Writes the shared kraj_dok from the buyer's country. Podmiot2_Adres uses that value
            // directly without a lookup of its own.
            kraj_dok = "PL";
            slownik.CzyJestPoId(dok.kraj_id);
            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            // The EU prefix is compared case-sensitively with "PL", so a lower-case "pl" prefix
            // still gives KodUE and NrVatUE.
            if (dok.nipPrefixUE != "" && dok.nipPrefixUE != "PL")
            {
                eFaktura.Podmiot2.DaneIdentyfikacyjne.KodUE = dok.nipPrefixUE;
                eFaktura.Podmiot2.DaneIdentyfikacyjne.NrVatUE = dok.nip;
            }
            else if (kraj_dok != "PL")
            {
                if (dok.nip != "")
                {
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.KodKraju = kraj_dok;
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.NrID = dok.nip;
                }
                else
                {
                    eFaktura.Podmiot2.DaneIdentyfikacyjne.BrakID = "1";
                }
            }
            else if (dok.nip != "")
            {
                eFaktura.Podmiot2.DaneIdentyfikacyjne.NIP = dok.nip;
            }
            else
            {
                eFaktura.Podmiot2.DaneIdentyfikacyjne.BrakID = "1";
            }

            eFaktura.Podmiot2.DaneIdentyfikacyjne.Nazwa = Znak(dok.nazwaKontrahent);
        }

        private void Podmiot1()
        {
            eFaktura.Podmiot1 = new Podmiot1();
            // In seller mode the seller fields of firma fill Podmiot1 and the company itself
            // appears as issuer in Podmiot3. Otherwise the company's own fields fill Podmiot1.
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
            // Only the company path adds contact data to Podmiot1. The seller path has none.
            Podmiot1_Firma_DaneKontaktowe();
        }

        private void Podmiot1_Sprzedawca_Adres()
        {
            eFaktura.Podmiot1.Adres = new TAdres();
            // This local hides the shared field. The seller's country comes from
            // firma.krajIdSprzedawcy, which is separate from the company's kraj_id.
            string kraj_dok = "PL";
            slownik.CzyJestPoId(firma.krajIdSprzedawcy);
            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            Podmiot1_Sprzedawca_Adres(kraj_dok);
        }

        private void Podmiot1_Firma_Adres()
        {
            eFaktura.Podmiot1.Adres = new TAdres();
            string kraj_dok = "PL";
            slownik.CzyJestPoId(firma.kraj_id);
            if (slownik.kod != "")
            {
                kraj_dok = slownik.kod;
            }

            Podmiot1_Firma_Adres(kraj_dok);
        }

        private void Podmiot1_Sprzedawca_Adres(string _kraj)
        {
            eFaktura.Podmiot1.Adres.KodKraju = _kraj;
            string AdresL1 = "";
            string AdresL2 = "";
            if (firma.ulicaSprzedawcy != "")
            {
                AdresL1 = Znak(firma.ulicaSprzedawcy);
            }

            if (firma.nrDomuSprzedawcy != "")
            {
                AdresL1 = AdresL1 + (AdresL1 != "" ? " " : "") + Znak(firma.nrDomuSprzedawcy);
            }

            if (firma.nrLokaluSprzedawcy != "")
            {
                AdresL1 = AdresL1 + "/" + Znak(firma.nrLokaluSprzedawcy);
            }

            if (firma.kodPocztowySprzedawcy != "")
            {
                AdresL2 = Znak(firma.kodPocztowySprzedawcy);
            }

            AdresL2 = AdresL2 + (AdresL2 != "" ? " " : "") + Znak(firma.miejscowoscSprzedawcy);
            if (string.IsNullOrEmpty(AdresL1) || string.IsNullOrEmpty(AdresL2))
            {
                throw new Exception("Nie podano adresu sprzedawcy");
            }

            eFaktura.Podmiot1.Adres.AdresL1 = AdresL1;
            eFaktura.Podmiot1.Adres.AdresL2 = AdresL2;
            if (!string.IsNullOrEmpty(Znak(firma.GLNSprzedawcy.Trim())))
            {
                eFaktura.Podmiot1.Adres.GLN = Znak(firma.GLNSprzedawcy.Trim());
            }
        }

        private void Podmiot1_Firma_Adres(string _kraj)
        {
            string AdresL1 = "";
            string AdresL2 = "";
            eFaktura.Podmiot1.Adres.KodKraju = _kraj;
            if (firma.ulica != "")
            {
                AdresL1 = Znak(firma.ulica);
            }

            if (firma.nrDomu != "")
            {
                AdresL1 = AdresL1 + (AdresL1 != "" ? " " : "") + Znak(firma.nrDomu);
            }

            if (firma.nrLokalu != "")
            {
                AdresL1 = AdresL1 + "/" + Znak(firma.nrLokalu);
            }

            if (firma.kodPocztowy != "")
            {
                AdresL2 = Znak(firma.kodPocztowy);
            }

            AdresL2 = AdresL2 + (AdresL2 != "" ? " " : "") + Znak(firma.miejscowosc);
            if (string.IsNullOrEmpty(AdresL1) || string.IsNullOrEmpty(AdresL2))
            {
                throw new Exception("Nie podano adresu firmowego");
            }

            eFaktura.Podmiot1.Adres.AdresL1 = AdresL1;
            eFaktura.Podmiot1.Adres.AdresL2 = AdresL2;
            if (!string.IsNullOrEmpty(Znak(firma.GLN.Trim())))
            {
                eFaktura.Podmiot1.Adres.GLN = Znak(firma.GLN.Trim());
            }
        }

        private void Podmiot1_Firma_DaneKontaktowe()
        {
            if (firma.email != "" || firma.tel1 != "" || firma.tel2 != "")
            {
                eFaktura.Podmiot1.DaneKontaktowe = new List<DaneKontaktowe>();
            }

            if (firma.email != "" || firma.tel1 != "")
            {
                DaneKontaktowe kontaktowe = new DaneKontaktowe();
                if (firma.email != "")
                {
                    kontaktowe.Email = Znak(firma.email);
                }

                if (firma.tel1 != "")
                {
                    kontaktowe.Telefon = firma.tel1;
                }

                eFaktura.Podmiot1.DaneKontaktowe.Add(kontaktowe);
            }

            if (firma.tel2 != "")
            {
                DaneKontaktowe kontaktowe = new DaneKontaktowe();
                if (firma.tel2 != "")
                {
                    kontaktowe.Telefon = firma.tel2;
                }

                eFaktura.Podmiot1.DaneKontaktowe.Add(kontaktowe);
            }
        }

        private void Podmiot1_DaneIdentyfikacyjne(string NazwaFirmy, string Nip)
        {
            eFaktura.Podmiot1.DaneIdentyfikacyjne = new TPodmiot1();
            // The seller is always identified by NIP, passed through Znak, with no EU or
            // foreign-id branch. An empty NIP is written as empty.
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

        private void Podmiot1_PrefiksPodatnika(string refixNip)
        {
            // The taxpayer prefix is written only for WDT, FVW and RAW documents and their
            // corrections, and only when the prefix is non-empty.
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

        private void Naglowek()
        {
            // The form code, schema version and variant are fixed for this structure. The creation
            // time is the current moment in UTC, and SystemInfo joins the program name with the
            // application version, cut by Znak to 256 characters.
            eFaktura.Naglowek = new TNaglowek()
            {
                KodFormularza = new TKodFormularza()
                {
                    KodSystemowy = "FA (3)",
                    WersjaSchemy = "1-0E",
                    Text = "FA"
                },
                WariantFormularza = 3,
                DataWytworzeniaFa = DateTime.Now.ToUniversalTime(),
                SystemInfo = Znak(mDanePodstawowe.NazwaProgramu + " wersja " + Application.ProductVersion)
            };
        }

        /// <summary>
        /// Cuts the text to 256 characters. The characters &amp;, &gt; and &lt; are escaped once, by
        /// XmlSerializer. A null argument throws.
        /// </summary>
        public string Znak(string tekst)
        {
            string _tekst = "";
            _tekst = tekst;
            // Texts of 256 characters or fewer, the empty string included, come back unchanged. A
            // 300-character name keeps its first 256 characters.
            if (_tekst.Length > 256)
            {
                _tekst = _tekst.Substring(0, 256);
            }

            return _tekst;
        }
    }
}
