/*
 * Maps the FA(3) invoice onto plain classes for XmlSerializer: Faktura is the root element, each
 * property becomes a child element of the same name, and each nested class becomes a nested
 * element. Null reference properties and null lists produce no element, so optional parts are left
 * out by not setting them, while the int properties are always written, even when 0. Amounts,
 * dates and codes are strings written verbatim, so their format is set by the code that fills the
 * tree; only the creation time in TNaglowek is formatted here.
 */
using System.Xml.Serialization;

namespace ZaldeVel.eFaktura3
{
    // Struktura logiczna e-faktury FA(3) (schemat MF http://crd.gov.pl/wzor/2025/06/25/13775/).
    // Tylko elementy wypełniane przez eFaktura3Generator, w kolejności ze schematu.
    [XmlRoot("Faktura", Namespace = NameSpaces.FA)]
    public class Faktura
    {
        public TNaglowek Naglowek { get; set; }
        public Podmiot1 Podmiot1 { get; set; }
        public Podmiot2 Podmiot2 { get; set; }
        /// <summary>
        /// XmlElement on the list writes each item as its own Podmiot3 element straight under
        /// Faktura, with no wrapping element; the other lists marked this way in this file follow
        /// the same rule.
        /// </summary>
        [XmlElement("Podmiot3")] public List<Podmiot3> Podmiot3 { get; set; }
        public Fa Fa { get; set; }
        public Stopka Stopka { get; set; }
    }

    public class TNaglowek
    {
        public TKodFormularza KodFormularza { get; set; }
        /// <summary>
        /// Being an int, it is always serialized; a header whose variant was never set still gets a
        /// WariantFormularza element with 0.
        /// </summary>
        public int WariantFormularza { get; set; }
        /// <summary>
        /// Hidden from XmlSerializer so that the element is written in the fixed format of the text
        /// property below, which takes over the DataWytworzeniaFa name.
        /// </summary>
        [XmlIgnore] public DateTime DataWytworzeniaFa { get; set; }
        [XmlElement("DataWytworzeniaFa")]
        public string DataWytworzeniaFaTekst
        {
            // Writes the stored value unchanged and appends a literal Z without any conversion, so
            // the value has to hold UTC already for the suffix to be true; 10:00:00 UTC comes out
            // as ...T10:00:00Z, with seconds but no fraction.
            get { return DataWytworzeniaFa.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"); }
            // On reading, DateTime.Parse turns a Z-suffixed text into local time and
            // ToUniversalTime brings it back, so ...T10:00:00Z is stored as 10:00 UTC and
            // round-trips; a text with no zone is taken as local time and shifted to UTC.
            set { DataWytworzeniaFa = DateTime.Parse(value).ToUniversalTime(); }
        }
        public string SystemInfo { get; set; }
    }

    public class TKodFormularza
    {
        /// <summary>
        /// The three members give one KodFormularza element, with kodSystemowy and wersjaSchemy as
        /// attributes and Text as its content.
        /// </summary>
        [XmlAttribute("kodSystemowy")] public string KodSystemowy { get; set; }
        [XmlAttribute("wersjaSchemy")] public string WersjaSchemy { get; set; }
        [XmlText] public string Text { get; set; }
    }

    public class Podmiot1
    {
        public string PrefiksPodatnika { get; set; }
        public TPodmiot1 DaneIdentyfikacyjne { get; set; }
        public TAdres Adres { get; set; }
        [XmlElement("DaneKontaktowe")] public List<DaneKontaktowe> DaneKontaktowe { get; set; }
    }

    public class Podmiot2
    {
        public TPodmiot2 DaneIdentyfikacyjne { get; set; }
        public TAdres Adres { get; set; }
        public string IDNabywcy { get; set; }
        public string JST { get; set; }
        public string GV { get; set; }
    }

    /// <summary>
    /// Podmiot2 without JST and GV, used for the repeated Podmiot2K elements inside Fa.
    /// </summary>
    public class Podmiot2K
    {
        public TPodmiot2 DaneIdentyfikacyjne { get; set; }
        public TAdres Adres { get; set; }
        public string IDNabywcy { get; set; }
    }

    public class Podmiot3
    {
        public TPodmiot3 DaneIdentyfikacyjne { get; set; }
        public TAdres Adres { get; set; }
        [XmlElement("DaneKontaktowe")] public List<DaneKontaktowe> DaneKontaktowe { get; set; }
        public string Rola { get; set; }
    }

    public class TPodmiot1
    {
        public string NIP { get; set; }
        public string Nazwa { get; set; }
    }

    /// <summary>
    /// Every identification field is an optional string and each non-null one is written, so any
    /// choice between NIP, the EU number pair, the country and ID pair and BrakID is left to the
    /// code that fills them; nothing here stops several from being written.
    /// </summary>
    public class TPodmiot2
    {
        public string NIP { get; set; }
        public string KodUE { get; set; }
        public string NrVatUE { get; set; }
        public string KodKraju { get; set; }
        public string NrID { get; set; }
        public string BrakID { get; set; }
        public string Nazwa { get; set; }
    }

    public class TPodmiot3
    {
        public string NIP { get; set; }
        public string KodUE { get; set; }
        public string NrVatUE { get; set; }
        public string KodKraju { get; set; }
        public string NrID { get; set; }
        public string BrakID { get; set; }
        public string Nazwa { get; set; }
    }

    public class TAdres
    {
        public string KodKraju { get; set; }
        public string AdresL1 { get; set; }
        public string AdresL2 { get; set; }
        public string GLN { get; set; }
    }

    public class DaneKontaktowe
    {
        public string Email { get; set; }
        public string Telefon { get; set; }
    }

    /// <summary>
    /// Amounts, rates and dates here are strings, so the decimal separator, number of decimal
    /// places and date format are exactly what the filling code puts in; XmlSerializer adds no
    /// conversion or check.
    /// </summary>
    public class Fa
    {
        public string KodWaluty { get; set; }
        public string P_1 { get; set; }
        public string P_1M { get; set; }
        public string P_2 { get; set; }
        public string P_6 { get; set; }
        public OkresFa OkresFa { get; set; }
        public string P_13_1 { get; set; }
        public string P_14_1 { get; set; }
        public string P_14_1W { get; set; }
        public string P_13_2 { get; set; }
        public string P_14_2 { get; set; }
        public string P_14_2W { get; set; }
        public string P_13_3 { get; set; }
        public string P_14_3 { get; set; }
        public string P_14_3W { get; set; }
        public string P_13_6_1 { get; set; }
        public string P_13_6_2 { get; set; }
        public string P_13_6_3 { get; set; }
        public string P_13_7 { get; set; }
        public string P_13_8 { get; set; }
        public string P_13_10 { get; set; }
        public string P_13_11 { get; set; }
        public string P_15 { get; set; }
        public string KursWalutyZ { get; set; }
        public Adnotacje Adnotacje { get; set; }
        public string RodzajFaktury { get; set; }
        public string PrzyczynaKorekty { get; set; }
        public string TypKorekty { get; set; }
        /// <summary>
        /// Each list from here to FaWiersz becomes a run of same-named sibling elements inside Fa,
        /// and a null list writes nothing for that group.
        /// </summary>
        [XmlElement("DaneFaKorygowanej")] public List<DaneFaKorygowanej> DaneFaKorygowanej { get; set; }
        [XmlElement("Podmiot2K")] public List<Podmiot2K> Podmiot2K { get; set; }
        public string P_15ZK { get; set; }
        public string KursWalutyZK { get; set; }
        public string FP { get; set; }
        public string TP { get; set; }
        [XmlElement("DodatkowyOpis")] public List<TKluczWartosc> DodatkowyOpis { get; set; }
        [XmlElement("FakturaZaliczkowa")] public List<FakturaZaliczkowa> FakturaZaliczkowa { get; set; }
        /// <summary>
        /// Invoice rows; since NrWierszaFa is an int, a row whose number was never set is written
        /// with 0 rather than left out.
        /// </summary>
        [XmlElement("FaWiersz")] public List<FaWiersz> FaWiersz { get; set; }
        public Platnosc Platnosc { get; set; }
        public Zamowienie Zamowienie { get; set; }
    }

    public class OkresFa
    {
        public string P_6_Od { get; set; }
        public string P_6_Do { get; set; }
    }

    public class Adnotacje
    {
        public string P_16 { get; set; }
        public string P_17 { get; set; }
        public string P_18 { get; set; }
        public string P_18A { get; set; }
        /// <summary>
        /// The three nested groups appear only when their object is set; a null Zwolnienie,
        /// NoweSrodkiTransportu or PMarzy leaves that whole element out, while the string fields
        /// above drop out one by one.
        /// </summary>
        public Zwolnienie Zwolnienie { get; set; }
        public NoweSrodkiTransportu NoweSrodkiTransportu { get; set; }
        public PMarzy PMarzy { get; set; }
    }

    public class Zwolnienie
    {
        public string P_19 { get; set; }
        public string P_19A { get; set; }
        public string P_19N { get; set; }
    }

    public class NoweSrodkiTransportu
    {
        public string P_22N { get; set; }
    }

    public class PMarzy
    {
        public string P_PMarzy { get; set; }
        public string P_PMarzy_2 { get; set; }
        public string P_PMarzy_3_1 { get; set; }
        public string P_PMarzy_3_2 { get; set; }
        public string P_PMarzy_3_3 { get; set; }
        public string P_PMarzyN { get; set; }
    }

    public class DaneFaKorygowanej
    {
        public string DataWystFaKorygowanej { get; set; }
        public string NrFaKorygowanej { get; set; }
        public string NrKSeF { get; set; }
        /// <summary>
        /// NrKSeF, NrKSeFFaKorygowanej and NrKSeFN are separate optional strings, each written when
        /// not null; this class does not keep them exclusive of one another.
        /// </summary>
        public string NrKSeFFaKorygowanej { get; set; }
        public string NrKSeFN { get; set; }
    }

    public class TKluczWartosc
    {
        public string Klucz { get; set; }
        public string Wartosc { get; set; }
    }

    public class FakturaZaliczkowa
    {
        public string NrKSeFZN { get; set; }
        public string NrFaZaliczkowej { get; set; }
        public string NrKSeFFaZaliczkowej { get; set; }
    }

    public class FaWiersz
    {
        public int NrWierszaFa { get; set; }
        public string P_7 { get; set; }
        public string GTIN { get; set; }
        public string PKWiU { get; set; }
        public string CN { get; set; }
        public string PKOB { get; set; }
        public string P_8A { get; set; }
        public string P_8B { get; set; }
        public string P_9A { get; set; }
        public string P_9B { get; set; }
        public string P_10 { get; set; }
        public string P_11 { get; set; }
        public string P_11A { get; set; }
        public string P_12 { get; set; }
        public string P_12_XII { get; set; }
        public string GTU { get; set; }
        public string Procedura { get; set; }
        public string KursWaluty { get; set; }
        public string StanPrzed { get; set; }
    }

    public class Platnosc
    {
        public string Zaplacono { get; set; }
        public string DataZaplaty { get; set; }
        public string ZnacznikZaplatyCzesciowej { get; set; }
        /// <summary>
        /// ZaplataCzesciowa, TerminPlatnosci and RachunekBankowy give one element per list item
        /// inside Platnosc, with no wrapper.
        /// </summary>
        [XmlElement("ZaplataCzesciowa")] public List<ZaplataCzesciowa> ZaplataCzesciowa { get; set; }
        [XmlElement("TerminPlatnosci")] public List<TerminPlatnosci> TerminPlatnosci { get; set; }
        public string FormaPlatnosci { get; set; }
        public string PlatnoscInna { get; set; }
        public string OpisPlatnosci { get; set; }
        [XmlElement("RachunekBankowy")] public List<TRachunekBankowy> RachunekBankowy { get; set; }
    }

    public class ZaplataCzesciowa
    {
        public string KwotaZaplatyCzesciowej { get; set; }
        public string DataZaplatyCzesciowej { get; set; }
    }

    public class TerminPlatnosci
    {
        public string Termin { get; set; }
    }

    public class TRachunekBankowy
    {
        public string NrRB { get; set; }
        public string SWIFT { get; set; }
        public string NazwaBanku { get; set; }
    }

    public class Zamowienie
    {
        public string WartoscZamowienia { get; set; }
        [XmlElement("ZamowienieWiersz")] public List<ZamowienieWiersz> ZamowienieWiersz { get; set; }
    }

    public class ZamowienieWiersz
    {
        public int NrWierszaZam { get; set; }
        public string P_7Z { get; set; }
        public string GTINZ { get; set; }
        public string PKWiUZ { get; set; }
        public string P_8AZ { get; set; }
        public string P_8BZ { get; set; }
        public string P_9AZ { get; set; }
        public string P_11NettoZ { get; set; }
        public string P_11VatZ { get; set; }
        public string P_12Z { get; set; }
        public string P_12Z_XII { get; set; }
        public string GTUZ { get; set; }
        public string ProceduraZ { get; set; }
        public string StanPrzedZ { get; set; }
    }

    public class Stopka
    {
        /// <summary>
        /// Both lists are repeated directly under Stopka; a Stopka with both lists null is still
        /// written as an empty Stopka element, while a null Stopka is left out entirely.
        /// </summary>
        [XmlElement("Informacje")] public List<Informacje> Informacje { get; set; }
        [XmlElement("Rejestry")] public List<Rejestry> Rejestry { get; set; }
    }

    public class Informacje
    {
        public string StopkaFaktury { get; set; }
    }

    public class Rejestry
    {
        public string PelnaNazwa { get; set; }
        public string KRS { get; set; }
        public string REGON { get; set; }
        public string BDO { get; set; }
    }
}
