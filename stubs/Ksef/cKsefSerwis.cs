// Stand-in for the KSeF 1.0 client of the KSeF library, not the real library: it answers from
// the local store (cMagazynKsef) instead of the KSeF server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZaldeVel.Ksef.Response;
using ZaldeVel.Ksef.Type;

namespace ZaldeVel.Ksef
{
    public class cKsefSerwis
    {
        private readonly string nip;
        private readonly int srodowisko;

        public string sessionToken { get; private set; }
        public string sessionReferenceNumber { get; private set; }
        public SendInvoiceResponse StatusSendInvoice { get; private set; }

        public cKsefSerwis(string nip, string sessionToken, int srodowisko)
        {
            this.nip = nip;
            this.sessionToken = sessionToken ?? "";
            this.srodowisko = srodowisko;
            if (this.sessionToken != "")
                sessionReferenceNumber = cMagazynKsef.Wykonaj(srodowisko, d => d.Sesje.FirstOrDefault(s => s.Token == this.sessionToken)?.ReferenceNumber);
        }

        /// <summary>Otwiera sesję interaktywną tokenem autoryzacyjnym.</summary>
        public void LogowanieTokenem(string token)
        {
            if (string.IsNullOrEmpty(token))
                throw new InvalidOperationException("Brak autoryzacji.");
            var sesja = new cMagazynKsef.Sesja
            {
                ReferenceNumber = cMagazynKsef.NumerReferencyjny("SE"),
                Token = cMagazynKsef.Hex(32),
                Nip = nip,
                Otwarta = true,
                DataOtwarcia = DateTimeOffset.Now
            };
            cMagazynKsef.Wykonaj(srodowisko, d => { d.Sesje.Add(sesja); return 0; });
            sessionToken = sesja.Token;
            sessionReferenceNumber = sesja.ReferenceNumber;
        }

        private cMagazynKsef.Sesja AktywnaSesja(cMagazynKsef.Dane d)
        {
            cMagazynKsef.Sesja sesja = d.Sesje.FirstOrDefault(s => s.Token == sessionToken && sessionToken != "");
            if (sesja == null)
                throw new InvalidOperationException("Brak sesji.");
            if (!sesja.Otwarta)
                throw new InvalidOperationException("Sesja interaktywna zakończona.");
            return sesja;
        }

        public void WyslijdokumentFakture(string xml)
        {
            StatusSendInvoice = cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                cMagazynKsef.Faktura f = cMagazynKsef.Przyjmij(d, srodowisko, nip, AktywnaSesja(d).ReferenceNumber, xml, false);
                return new SendInvoiceResponse { elementReferenceNumber = f.ReferenceNumber, processingDescription = "Proces przetwarzania dokumentu" };
            });
        }

        public StatusInvoiceResponse SprawdzenieStatusuWyslanejFaktury(string elementReferenceNumber)
        {
            return cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                AktywnaSesja(d);
                cMagazynKsef.Faktura f = d.Faktury.FirstOrDefault(x => x.ReferenceNumber == elementReferenceNumber);
                if (f == null)
                    throw new InvalidOperationException("Faktura o podanym identyfikatorze nie istnieje.");
                var wynik = new StatusInvoiceResponse { processingCode = KodV1(f), processingDescription = OpisV1(f) };
                if (f.StatusCode == 200)
                    wynik.invoiceStatus = new InvoiceStatusType { ksefReferenceNumber = f.KsefNumber, acquisitionTimestamp = f.DataPrzyjecia.ToString("o") };
                return wynik;
            });
        }

        public SessionStatusResponse SprawdzSesje()
        {
            return cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                cMagazynKsef.Sesja sesja = d.Sesje.FirstOrDefault(s => s.Token == sessionToken && sessionToken != "");
                if (sesja == null)
                    throw new InvalidOperationException("Brak sesji.");
                return StatusSesji(d, sesja);
            });
        }

        public SessionStatusResponse SprawdzSesjeOgolna(string referenceNumber)
        {
            return cMagazynKsef.Wykonaj(srodowisko, d => StatusSesji(d, Sesja(d, referenceNumber)));
        }

        public StatusResponse statusUPO(string referenceNumber)
        {
            return cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                cMagazynKsef.Sesja sesja = Sesja(d, referenceNumber);
                if (sesja.Otwarta)
                    return new StatusResponse { processingCode = 100 };
                return new StatusResponse
                {
                    processingCode = 200,
                    upo = Convert.ToBase64String(Encoding.UTF8.GetBytes(cMagazynKsef.Upo(d, sesja)))
                };
            });
        }

        public void ZamknijAktywnaSesje()
        {
            cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                cMagazynKsef.Sesja sesja = AktywnaSesja(d);
                sesja.Otwarta = false;
                sesja.DataZamkniecia = DateTimeOffset.Now;
                return 0;
            });
        }

        public string PobierzDokumentFaktura(string ksefReferenceNumber)
        {
            cMagazynKsef.Wykonaj(srodowisko, d => AktywnaSesja(d));
            return cMagazynKsef.PobierzXml(srodowisko, ksefReferenceNumber);
        }

        /// <summary>Faktury sprzedażowe o podanym numerze (wyszukanie przed wysłaniem).</summary>
        public QueryInvoiceSyncResponse PobierzSzukajPoNumerze(string numerFaktury)
        {
            return Zapytanie(DateTime.MinValue, f => f.NipSprzedawcy == nip && f.NumerFaktury == numerFaktury);
        }

        public QueryInvoiceSyncResponse ZapytanieOFakturySprzedazowe(DateTime odKiedy)
        {
            return Zapytanie(odKiedy, f => f.NipSprzedawcy == nip);
        }

        public QueryInvoiceSyncResponse ZapytanieOFakturyZakupowe(DateTime odKiedy)
        {
            return Zapytanie(odKiedy, f => f.NipNabywcy == nip);
        }

        public QueryInvoiceSyncResponse ZapytanieOFakturyPodmiotuInnego(DateTime odKiedy)
        {
            return Zapytanie(odKiedy, f => f.NipyPodmiotow3.Contains(nip));
        }

        private QueryInvoiceSyncResponse Zapytanie(DateTime odKiedy, Func<cMagazynKsef.Faktura, bool> warunek)
        {
            cMagazynKsef.Wykonaj(srodowisko, d => AktywnaSesja(d));
            return new QueryInvoiceSyncResponse
            {
                invoiceHeaderList = cMagazynKsef.Szukaj(srodowisko, odKiedy, warunek).Select(f => new InvoiceHeaderType
                {
                    ksefReferenceNumber = f.KsefNumber,
                    invoiceReferenceNumber = f.NumerFaktury,
                    invoicingDate = f.DataWystawienia,
                    acquisitionTimestamp = f.DataPrzyjecia.ToString("o"),
                    invoiceHash = new InvoiceHashType { hashSHA = new HashSHAType { algorithm = "SHA-256", encoding = "Base64", value = f.Hash }, fileSize = f.Rozmiar },
                    net = f.Netto.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    vat = f.Vat.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    gross = f.Brutto.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    currency = f.KodWaluty,
                    faP17Annotation = "false",
                    invoiceType = f.RodzajFaktury,
                    schemaVersion = f.SchemaVersion,
                    subjectBy = new SubjectByType
                    {
                        issuedByIdentifier = new IdentifierType { type = "onip", identifier = f.NipSprzedawcy },
                        issuedByName = new NameType { type = "fn", fullName = f.NazwaSprzedawcy }
                    },
                    subjectTo = new SubjectToType
                    {
                        issuedToIdentifier = new IdentifierType { type = "onip", identifier = f.NipNabywcy },
                        issuedToName = new NameType { type = "fn", fullName = f.NazwaNabywcy }
                    },
                    subjectsOtherList = f.NipyPodmiotow3.Count == 0 ? null : f.NipyPodmiotow3.Select(n => new IdentifierType { type = "onip", identifier = n }).ToList()
                }).ToList()
            };
        }

        private static cMagazynKsef.Sesja Sesja(cMagazynKsef.Dane d, string referenceNumber)
        {
            cMagazynKsef.Sesja sesja = d.Sesje.FirstOrDefault(s => s.ReferenceNumber == referenceNumber);
            if (sesja == null)
                throw new InvalidOperationException("Brak sesji o wskazanym numerze referencyjnym.");
            return sesja;
        }

        private static SessionStatusResponse StatusSesji(cMagazynKsef.Dane d, cMagazynKsef.Sesja sesja)
        {
            return new SessionStatusResponse
            {
                processingCode = sesja.Otwarta ? 100 : 200,
                invoiceStatusList = d.Faktury.Where(f => f.SessionReferenceNumber == sesja.ReferenceNumber).Select(f => new SessionInvoiceStatusType
                {
                    processingCode = KodV1(f),
                    processingDescription = OpisV1(f),
                    elementReferenceNumber = f.ReferenceNumber,
                    ksefReferenceNumber = f.KsefNumber,
                    acquisitionTimestamp = f.StatusCode == 200 ? f.DataPrzyjecia.ToString("o") : null
                }).ToList()
            };
        }

        // KSeF 1.0 zna tylko przyjęcie (200) i odrzucenie (425).
        private static int KodV1(cMagazynKsef.Faktura f)
        {
            return f.StatusCode == 200 ? 200 : 425;
        }

        private static string OpisV1(cMagazynKsef.Faktura f)
        {
            return f.StatusCode == 200 ? "Dokument został przetworzony" : f.StatusOpis + ". " + f.StatusSzczegoly;
        }
    }
}

namespace ZaldeVel.Ksef.Type
{
    public class IdentifierType
    {
        public string type { get; set; }
        public string identifier { get; set; }
    }

    public class NameType
    {
        public string type { get; set; }
        public string fullName { get; set; }
        public string firstName { get; set; }
        public string surname { get; set; }
    }

    public class SubjectByType
    {
        public IdentifierType issuedByIdentifier { get; set; }
        public NameType issuedByName { get; set; }
    }

    public class SubjectToType
    {
        public IdentifierType issuedToIdentifier { get; set; }
        public NameType issuedToName { get; set; }
    }

    public class HashSHAType
    {
        public string algorithm { get; set; }
        public string encoding { get; set; }
        public string value { get; set; }
    }

    public class InvoiceHashType
    {
        public HashSHAType hashSHA { get; set; }
        public long fileSize { get; set; }
    }

    public class InvoiceHeaderType
    {
        public string ksefReferenceNumber { get; set; }
        public string invoiceReferenceNumber { get; set; }
        public string invoicingDate { get; set; }
        public string acquisitionTimestamp { get; set; }
        public InvoiceHashType invoiceHash { get; set; }
        public string net { get; set; }
        public string vat { get; set; }
        public string gross { get; set; }
        public string currency { get; set; }
        public string faP17Annotation { get; set; }
        public string invoiceType { get; set; }
        public string schemaVersion { get; set; }
        public SubjectByType subjectBy { get; set; }
        public SubjectByType subjectByK { get; set; }
        public SubjectToType subjectTo { get; set; }
        public List<SubjectToType> subjectToKList { get; set; }
        public List<IdentifierType> subjectsOtherList { get; set; }
        public List<IdentifierType> subjectsAuthorizedList { get; set; }
    }

    public class InvoiceStatusType
    {
        public string ksefReferenceNumber { get; set; }
        public string acquisitionTimestamp { get; set; }
    }

    public class SessionInvoiceStatusType
    {
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
        public string elementReferenceNumber { get; set; }
        public string ksefReferenceNumber { get; set; }
        public string acquisitionTimestamp { get; set; }
    }
}

namespace ZaldeVel.Ksef.Response
{
    using ZaldeVel.Ksef.Type;

    public class QueryInvoiceSyncResponse
    {
        public List<InvoiceHeaderType> invoiceHeaderList { get; set; }
    }

    public class SendInvoiceResponse
    {
        public string elementReferenceNumber { get; set; }
        public string processingDescription { get; set; }
    }

    public class StatusInvoiceResponse
    {
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
        public InvoiceStatusType invoiceStatus { get; set; }
    }

    public class SessionStatusResponse
    {
        public int processingCode { get; set; }
        public List<SessionInvoiceStatusType> invoiceStatusList { get; set; }
    }

    public class StatusResponse
    {
        public int processingCode { get; set; }
        public string upo { get; set; }
    }
}
