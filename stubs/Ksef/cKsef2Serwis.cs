// Stand-in for the KSeF 2.0 client of the KSeF library, not the real library: it answers from
// the local store (cMagazynKsef) instead of the KSeF 2.0 API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ZaldeVel.Ksef;

namespace ZaldeVel.Ksef2
{
    public class cKsef2Serwis
    {
        private readonly string nip;
        private readonly int srodowisko;

        public string TokenAutoryzacji { get; private set; }
        public string TokenRefresh { get; private set; }
        public DateTimeOffset DataWaznosciTokenu { get; private set; }
        public DateTimeOffset DataWaznosciTokenRefresh { get; private set; }
        public OpenOnlineSessionResponse openOnlineSessionResponse { get; private set; }

        public cKsef2Serwis(string nip, string tokenJWT, int srodowisko)
        {
            this.nip = nip;
            this.srodowisko = srodowisko;
            TokenAutoryzacji = tokenJWT ?? "";
        }

        public void LogowanieTokenem(string token)
        {
            if (string.IsNullOrEmpty(token))
                throw new InvalidOperationException("401 Unauthorized: brak tokenu KSeF.");
            NoweTokeny();
        }

        public void LogowanieCertyfikatem(string certyfikat, string klucz, string haslo)
        {
            if (string.IsNullOrEmpty(certyfikat) || string.IsNullOrEmpty(klucz))
                throw new InvalidOperationException("401 Unauthorized: brak certyfikatu lub klucza prywatnego.");
            NoweTokeny();
        }

        public void OdswierzToken(string tokenRefresh)
        {
            if (string.IsNullOrEmpty(tokenRefresh))
                throw new InvalidOperationException("401 Unauthorized: brak tokenu odświeżającego.");
            TokenAutoryzacji = cMagazynKsef.Hex(32);
            DataWaznosciTokenu = DateTimeOffset.Now.AddMinutes(15);
        }

        private void NoweTokeny()
        {
            TokenAutoryzacji = cMagazynKsef.Hex(32);
            DataWaznosciTokenu = DateTimeOffset.Now.AddMinutes(15);
            TokenRefresh = cMagazynKsef.Hex(32);
            DataWaznosciTokenRefresh = DateTimeOffset.Now.AddDays(7);
        }

        private void SprawdzToken()
        {
            if (string.IsNullOrEmpty(TokenAutoryzacji))
                throw new InvalidOperationException("401 Unauthorized: brak tokenu dostępowego.");
        }

        /// <summary>Otwiera sesję interaktywną, wysyła w niej fakturę i zamyka sesję; zwraca numer referencyjny faktury.</summary>
        public string WyslijFakture(string xml, bool offline)
        {
            SprawdzToken();
            var sesja = new cMagazynKsef.Sesja
            {
                ReferenceNumber = cMagazynKsef.NumerReferencyjny("SO"),
                Token = TokenAutoryzacji,
                Nip = nip,
                DataOtwarcia = DateTimeOffset.Now,
                DataZamkniecia = DateTimeOffset.Now
            };
            openOnlineSessionResponse = new OpenOnlineSessionResponse { ReferenceNumber = sesja.ReferenceNumber, ValidUntil = sesja.DataOtwarcia.AddHours(12) };
            return cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                d.Sesje.Add(sesja);
                return cMagazynKsef.Przyjmij(d, srodowisko, nip, sesja.ReferenceNumber, xml, offline).ReferenceNumber;
            });
        }

        public SessionInvoiceStatusResponse PobranieStatusuFaktury(string sessionReferenceNumber, string invoiceReferenceNumber)
        {
            SprawdzToken();
            cMagazynKsef.Faktura f = cMagazynKsef.Wykonaj(srodowisko, d => d.Faktury.FirstOrDefault(x => x.ReferenceNumber == invoiceReferenceNumber && x.SessionReferenceNumber == sessionReferenceNumber));
            if (f == null)
                throw new InvalidOperationException("Faktura o podanym identyfikatorze nie istnieje.");
            return new SessionInvoiceStatusResponse
            {
                Status = new StatusInfo { Code = f.StatusCode, Description = f.StatusOpis, Details = f.StatusSzczegoly == null ? null : new List<string> { f.StatusSzczegoly } },
                KsefNumber = f.KsefNumber,
                AcquisitionDate = f.StatusCode == 200 ? f.DataPrzyjecia : (DateTimeOffset?)null,
                InvoiceHash = Convert.FromBase64String(f.Hash)
            };
        }

        public SessionStatusResponse statusSesji(string referenceNumber)
        {
            SprawdzToken();
            return cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                cMagazynKsef.Sesja sesja = d.Sesje.FirstOrDefault(s => s.ReferenceNumber == referenceNumber);
                if (sesja == null)
                    throw new InvalidOperationException("Brak sesji o wskazanym numerze referencyjnym.");
                if (sesja.UpoReferenceNumber == null)
                    sesja.UpoReferenceNumber = cMagazynKsef.NumerReferencyjny("EU");
                return new SessionStatusResponse
                {
                    Status = new StatusInfo { Code = 200, Description = "Sesja interaktywna przetworzona pomyślnie" },
                    Upo = new UpoResponse { Pages = new List<UpoPageResponse> { new UpoPageResponse { ReferenceNumber = sesja.UpoReferenceNumber } } }
                };
            });
        }

        /// <summary>UPO sesji (XML).</summary>
        public string ZapytanieOPoswiadczenia(string sessionReferenceNumber, string upoReferenceNumber)
        {
            SprawdzToken();
            return cMagazynKsef.Wykonaj(srodowisko, d =>
            {
                cMagazynKsef.Sesja sesja = d.Sesje.FirstOrDefault(s => s.ReferenceNumber == sessionReferenceNumber && s.UpoReferenceNumber == upoReferenceNumber);
                if (sesja == null)
                    throw new InvalidOperationException("Brak UPO o wskazanym numerze referencyjnym.");
                return cMagazynKsef.Upo(d, sesja);
            });
        }

        public string PobierzDokumentFaktura(string ksefNumber)
        {
            SprawdzToken();
            return cMagazynKsef.PobierzXml(srodowisko, ksefNumber);
        }

        public QueryInvoicesMetadataResponse ZapytanieOFakturySprzedazowe(DateTime odKiedy)
        {
            return Zapytanie(odKiedy, f => f.NipSprzedawcy == nip);
        }

        public QueryInvoicesMetadataResponse ZapytanieOFakturyZakupowe(DateTime odKiedy)
        {
            return Zapytanie(odKiedy, f => f.NipNabywcy == nip);
        }

        public QueryInvoicesMetadataResponse ZapytanieOFakturyPodmiotuInnego(DateTime odKiedy)
        {
            return Zapytanie(odKiedy, f => f.NipyPodmiotow3.Contains(nip));
        }

        private QueryInvoicesMetadataResponse Zapytanie(DateTime odKiedy, Func<cMagazynKsef.Faktura, bool> warunek)
        {
            SprawdzToken();
            return new QueryInvoicesMetadataResponse
            {
                Invoices = cMagazynKsef.Szukaj(srodowisko, odKiedy, warunek).Select(f => new InvoiceMetadata
                {
                    KsefNumber = f.KsefNumber,
                    InvoiceNumber = f.NumerFaktury,
                    IssueDate = DateTimeOffset.Parse(f.DataWystawienia),
                    InvoicingDate = f.DataPrzyjecia,
                    AcquisitionDate = f.DataPrzyjecia,
                    PermanentStorageDate = f.DataPrzyjecia,
                    Seller = new InvoiceMetadataSeller { Nip = f.NipSprzedawcy, Name = f.NazwaSprzedawcy },
                    Buyer = new InvoiceMetadataBuyer { Identifier = new InvoiceMetadataIdentifier { Type = "Nip", Value = f.NipNabywcy }, Name = f.NazwaNabywcy },
                    NetAmount = f.Netto,
                    VatAmount = f.Vat,
                    GrossAmount = f.Brutto,
                    Currency = f.KodWaluty,
                    InvoicingMode = f.Offline ? InvoicingMode.Offline : InvoicingMode.Online,
                    InvoiceType = (InvoiceType)Enum.Parse(typeof(InvoiceType), f.RodzajFaktury.Replace("_", ""), true),
                    InvoiceHash = Convert.FromBase64String(f.Hash),
                    ThirdSubjects = f.NipyPodmiotow3.Count == 0 ? null : f.NipyPodmiotow3.Select(n => new InvoiceMetadataIdentifier { Type = "Nip", Value = n }).ToList(),
                    FormCode = new FormCode { SystemCode = f.SystemCode, SchemaVersion = f.SchemaVersion }
                }).ToList()
            };
        }
    }

    public class OpenOnlineSessionResponse
    {
        public string ReferenceNumber { get; set; }
        public DateTimeOffset ValidUntil { get; set; }
    }

    public class StatusInfo
    {
        public int Code { get; set; }
        public string Description { get; set; }
        public IEnumerable<string> Details { get; set; }
    }

    public class SessionInvoiceStatusResponse
    {
        public StatusInfo Status { get; set; }
        public string KsefNumber { get; set; }
        public DateTimeOffset? AcquisitionDate { get; set; }
        public byte[] InvoiceHash { get; set; }
    }

    public class UpoPageResponse
    {
        public string ReferenceNumber { get; set; }
    }

    public class UpoResponse
    {
        public IEnumerable<UpoPageResponse> Pages { get; set; }
    }

    public class SessionStatusResponse
    {
        public StatusInfo Status { get; set; }
        public UpoResponse Upo { get; set; }
    }

    public class QueryInvoicesMetadataResponse
    {
        public List<InvoiceMetadata> Invoices { get; set; }
    }

    public enum InvoicingMode { Online, Offline }

    public enum InvoiceType { Vat, Zal, Kor, Roz, Upr, KorZal, KorRoz }

    // Nazwy pól JSON jak w API KSeF 2.0 (camelCase); program zapisuje te obiekty jako JSON.
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class InvoiceMetadataSeller
    {
        public string Nip { get; set; }
        public string Name { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class InvoiceMetadataIdentifier
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class InvoiceMetadataBuyer
    {
        public InvoiceMetadataIdentifier Identifier { get; set; }
        public string Name { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class FormCode
    {
        public string SystemCode { get; set; }
        public string SchemaVersion { get; set; }
    }

    public class InvoiceMetadata
    {
        public string KsefNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTimeOffset IssueDate { get; set; }
        public DateTimeOffset InvoicingDate { get; set; }
        public DateTimeOffset AcquisitionDate { get; set; }
        public DateTimeOffset PermanentStorageDate { get; set; }
        public InvoiceMetadataSeller Seller { get; set; }
        public InvoiceMetadataBuyer Buyer { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal GrossAmount { get; set; }
        public string Currency { get; set; }
        public InvoicingMode InvoicingMode { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public byte[] InvoiceHash { get; set; }
        public byte[] HashOfCorrectedInvoice { get; set; }
        public List<InvoiceMetadataIdentifier> ThirdSubjects { get; set; }
        public InvoiceMetadataSeller AuthorizedSubject { get; set; }
        public FormCode FormCode { get; set; }
        public bool IsSelfInvoicing { get; set; }
        public bool HasAttachment { get; set; }
    }

    public class FileMetadata
    {
        public string HashSHA { get; set; }
    }

    public static class CryptographyService
    {
        /// <summary>Skrót SHA-256 (Base64) pliku faktury.</summary>
        public static FileMetadata GetMetaData(byte[] plik)
        {
            using (var sha = SHA256.Create())
                return new FileMetadata { HashSHA = Convert.ToBase64String(sha.ComputeHash(plik)) };
        }
    }
}

namespace ZaldeVel.Ksef2.Auth
{
    public enum ContextIdentifierType { Nip }
}
