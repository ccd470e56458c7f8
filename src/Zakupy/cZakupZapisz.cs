/*
 * Turns a purchase invoice fetched from KSeF into a purchase document. It loads the stored KSeF
 * record and downloads and caches the XML if it is missing. The user then matches the seller to a
 * contractor in a dialog, and the code writes the document header plus one VAT summary row for
 * each non-zero net field listed in stawki. Last, it writes the new document's id and nazwa back
 * onto the KSeF record. Any exception is shown to the user and the call returns false.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZaldeVel.Zakupy
{
    /// <summary>
    /// Zapisuje fakturę zakupową pobraną z KSeF (rekord ksef_dokumenty) jako dokument zakupu (FZ):
    /// dostawca z Podmiot1 (wybrany albo dodany w oknie powiązania z KSeF), daty, kwoty i zestawienie VAT
    /// z XML faktury; na końcu rekord KSeF dostaje id i numer dokumentu zakupu.
    /// </summary>
    internal static class cZakupZapisz
    {
        // Pola P_13_x/P_14_x schematu FA i stawki, pod którymi trafiają do zestawienia VAT.
        private static readonly (string netto, string vat, string stawka, decimal wartosc)[] stawki =
        {
            ("P_13_1", "P_14_1", "23", 0.23m), ("P_13_2", "P_14_2", "8", 0.08m), ("P_13_3", "P_14_3", "5", 0.05m),
            ("P_13_4", "P_14_4", "4", 0.04m), ("P_13_5", "P_14_5", "np", 0m), ("P_13_6_1", null, "0", 0m),
            ("P_13_6_2", null, "0", 0m), ("P_13_6_3", null, "0", 0m), ("P_13_7", null, "zw", 0m),
            ("P_13_8", null, "np", 0m), ("P_13_9", null, "np", 0m), ("P_13_10", null, "oo", 0m), ("P_13_11", null, "np", 0m)
        };

        /// <summary>
        /// Returns true only after the header, the VAT rows and the KSeF link are all saved. It
        /// returns false when the record is already a purchase, when no XML can be fetched, when
        /// the dialog ends without a contractor, or when any step throws.
        /// </summary>
        internal static bool Zapisz(int ksefDokId)
        {
            try
            {
                var dk = new cKsefDokument();
                // Loads the KSeF record by id; xml, systemCode, ksefNumber, acquisitionDate and
                // the three amounts are read from it below.
                dk.CzyJestDokumentPoId(ksefDokId);
                // Stops here for a record already linked to a purchase document, so the same
                // invoice is not booked twice.
                if (dk.CzyJestZakup())
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Faktura została już zapisana jako dokument zakupu " + dk.numerDok);
                    return false;
                }
                string xml = dk.xml;
                if (string.IsNullOrEmpty(xml))
                {
                    // A non-empty systemCode selects the KSeF 2 client; otherwise the older client
                    // is used. Both fetch by ksefNumber, and an empty result ends the save with
                    // false.
                    xml = !string.IsNullOrEmpty(dk.systemCode) ? new Class.Ksef2.cZarzadzanieKSef2().PobierzDokument(dk.ksefNumber) : new Class.Ksef.cZarzadzanieKSef().PobierzDokument(dk.ksefNumber);
                    if (string.IsNullOrEmpty(xml))
                        return false;
                    // Stores the fetched XML on the record so that later calls skip the download.
                    dk.xml = xml;
                    dk.ZapiszXml(ksefDokId);
                }
                // The namespace is taken from the root, so the same element lookups work for
                // whichever schema version the invoice uses.
                XElement faktura = XDocument.Parse(xml).Root;
                XNamespace ns = faktura.Name.Namespace;
                XElement fa = faktura.Element(ns + "Fa");
                XElement sprzedawca = faktura.Element(ns + "Podmiot1");
                XElement adres = sprzedawca.Element(ns + "Adres");
                // Keeps digits only, so "PL 123-456-32-18" becomes "1234563218"; a missing NIP
                // gives an empty string.
                string nip = Regex.Replace((string)sprzedawca.Element(ns + "DaneIdentyfikacyjne").Element(ns + "NIP") ?? "", "[^0-9]", "");
                string nazwa = (string)sprzedawca.Element(ns + "DaneIdentyfikacyjne").Element(ns + "Nazwa") ?? "";

                Kontrahenci.fListKontrahentow lista;
                // The root namespace picks the FA(3) or FA(2) classes, and the deserialized
                // invoice is handed to the matching contractor dialog.
                if (ns == eFaktura3.NameSpaces.FA)
                    lista = new Kontrahenci.fListaKontrahentowPowiazKSeFv3 { eFaktura = (eFaktura3.Faktura)new XmlSerializer(typeof(eFaktura3.Faktura)).Deserialize(new StringReader(xml)) };
                else
                    lista = new Kontrahenci.fListaKontrahentowPowiazKSeF { eFaktura = (eFaktura2.Faktura)new XmlSerializer(typeof(eFaktura2.Faktura)).Deserialize(new StringReader(xml)) };
                lista.Uzyj = true;
                lista.ShowDialog();
                // An mId_ of 0 after the modal dialog means no contractor was chosen, so the
                // method returns before anything is written.
                if (lista.mId_ == 0)
                    return false;

                var dok = new cDok();
                dok.typ = new cTypDok(cTypDokRodzaje.DokumentZakupu).id;
                dok.idKontrahent = lista.mId_;
                dok.nazwaKontrahent = nazwa;
                dok.nip = nip;
                // A missing Adres element leaves street and city empty and sets the country to PL.
                dok.ulica = (string)adres?.Element(ns + "AdresL1") ?? "";
                dok.miasto = (string)adres?.Element(ns + "AdresL2") ?? "";
                dok.kraj = (string)adres?.Element(ns + "KodKraju") ?? "PL";
                dok.nrDokDostawcy = (string)fa.Element(ns + "P_2");
                // Invariant culture keeps date parsing independent of the machine's locale. A
                // missing P_1 makes Parse throw, which lands in the catch.
                dok.wyst = DateTime.Parse((string)fa.Element(ns + "P_1"), CultureInfo.InvariantCulture);
                // Without P_6 the sale date equals the issue date.
                dok.sprz = fa.Element(ns + "P_6") != null ? DateTime.Parse((string)fa.Element(ns + "P_6"), CultureInfo.InvariantCulture) : dok.wyst;
                dok.dataOtrzymania = dk.acquisitionDate;
                // Element returns the first match, so only the first TerminPlatnosci is used; with
                // none, the due date falls back to the issue date.
                string termin = (string)fa.Element(ns + "Platnosc")?.Element(ns + "TerminPlatnosci")?.Element(ns + "Termin");
                dok.termin = termin != null ? DateTime.Parse(termin, CultureInfo.InvariantCulture) : dok.wyst;
                dok.waluta = (string)fa.Element(ns + "KodWaluty") ?? "PLN";
                // The totals come from the KSeF record, while the VAT rows below are built from
                // the P_13/P_14 fields of the XML.
                dok.netto = dk.netAmount;
                dok.vat = dk.vatAmount;
                dok.brutto = dk.grossAmount;
                dok.Dodaj();
                // The id from Dodaj links both the VAT rows and the KSeF record to the new header,
                // so the insert must come before them.
                int idDok = dok.id_insert;

                // For example, P_13_1 = 100.00 and P_14_1 = 23.00 give a "23" row with netto 100,
                // vat 23 and brutto 123. Entries without a VAT field get vat 0.
                foreach (var s in stawki)
                {
                    decimal netto = Kwota(fa.Element(ns + s.netto));
                    if (netto == 0)
                        continue;
                    decimal vat = s.vat != null ? Kwota(fa.Element(ns + s.vat)) : 0;
                    new cVat { idDok = idDok, vatStawka = s.stawka, vatStawkaWartosc = s.wartosc, netto = netto, vat = vat, brutto = netto + vat }.Dodaj();
                }

                var zapisany = new cDok();
                // Reloads the saved header to read its nazwa for the KSeF record.
                zapisany.CzyJestDokumentPoId(idDok);
                cKsefDokument.ZapiszIdDokumentZakupowy(ksefDokId, idDok, zapisany.nazwa);
                return true;
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie udało się zapisać dokumentu zakupu. " + ex.Message);
                return false;
            }
        }

        private static decimal Kwota(XElement e)
        {
            // A missing element counts as 0. Values use a dot separator, so "1234.50" gives
            // 1234.50, and a malformed value throws into the catch in Zapisz.
            return e == null ? 0 : decimal.Parse(e.Value, CultureInfo.InvariantCulture);
        }
    }
}
