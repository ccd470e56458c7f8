// Stand-in for the KSeF client library (Ksef / Ksef2), not the real library and not the
// Ministry of Finance service. The KSeF server cannot be reached here, so the "service" is a
// local folder: invoices sent to it are stored there, get a KSeF number and a status, and the
// session, status, UPO, metadata and download calls answer from what the folder holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace ZaldeVel.Ksef
{
    /// <summary>Lokalny magazyn faktur i sesji udający serwer KSeF (osobno dla każdego środowiska).</summary>
    public static class cMagazynKsef
    {
        /// <summary>Katalog główny magazynu; domyślnie w danych lokalnych użytkownika.</summary>
        public static string KatalogGlowny { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "KsefLokalny");

        internal const string FA2 = "http://crd.gov.pl/wzor/2023/06/29/12648/";
        internal const string FA3 = "http://crd.gov.pl/wzor/2025/06/25/13775/";

        private static readonly object blokada = new object();
        private static readonly Random losowe = new Random();

        internal class Faktura
        {
            public string KsefNumber;
            public string ReferenceNumber;
            public string SessionReferenceNumber;
            public string NipSprzedawcy;
            public string NazwaSprzedawcy;
            public string NipNabywcy;
            public string NazwaNabywcy;
            public List<string> NipyPodmiotow3 = new List<string>();
            public string NumerFaktury;
            public string DataWystawienia;
            public string KodWaluty;
            public string SystemCode;
            public string SchemaVersion;
            public string RodzajFaktury;
            public decimal Netto;
            public decimal Vat;
            public decimal Brutto;
            public DateTimeOffset DataPrzyjecia;
            public string Hash;
            public long Rozmiar;
            public bool Offline;
            public int StatusCode;
            public string StatusOpis;
            public string StatusSzczegoly;
        }

        internal class Sesja
        {
            public string ReferenceNumber;
            public string Token;
            public string Nip;
            public bool Otwarta;
            public DateTimeOffset DataOtwarcia;
            public DateTimeOffset DataZamkniecia;
            public string UpoReferenceNumber;
        }

        internal class Dane
        {
            public List<Faktura> Faktury = new List<Faktura>();
            public List<Sesja> Sesje = new List<Sesja>();
        }

        internal static string Katalog(int srodowisko)
        {
            string katalog = Path.Combine(KatalogGlowny, "srodowisko" + srodowisko);
            Directory.CreateDirectory(Path.Combine(katalog, "faktury"));
            return katalog;
        }

        /// <summary>Odczyt, zmiana i zapis magazynu pod jedną blokadą.</summary>
        internal static T Wykonaj<T>(int srodowisko, Func<Dane, T> operacja)
        {
            lock (blokada)
            {
                string plik = Path.Combine(Katalog(srodowisko), "ksef.json");
                Dane dane = File.Exists(plik) ? JsonConvert.DeserializeObject<Dane>(File.ReadAllText(plik)) : new Dane();
                T wynik = operacja(dane);
                File.WriteAllText(plik, JsonConvert.SerializeObject(dane, Formatting.Indented));
                return wynik;
            }
        }

        internal static string SciezkaFaktury(int srodowisko, string referenceNumber)
        {
            return Path.Combine(Katalog(srodowisko), "faktury", referenceNumber + ".xml");
        }

        /// <summary>Numer referencyjny w postaci KSeF, np. 20250101-SE-1A2B3C4D5E-6F7A8B9C0D-1E.</summary>
        internal static string NumerReferencyjny(string rodzaj)
        {
            // The date part comes from the local clock and the three following groups are random
            // hex, whereas the KSeF service issues reference numbers itself.
            return DateTime.Now.ToString("yyyyMMdd") + "-" + rodzaj + "-" + Hex(5) + "-" + Hex(5) + "-" + Hex(1);
        }

        /// <summary>Numer KSeF: NIP-RRRRMMDD-XXXXXX-XXXXXX-KK, gdzie KK to CRC-8 (wielomian 0x07) reszty numeru.</summary>
        internal static string NumerKsef(string nip, DateTimeOffset data)
        {
            // The two middle groups are random hex here, whereas the KSeF service assigns the KSeF
            // number itself when it accepts an invoice.
            string numer = nip + "-" + data.ToString("yyyyMMdd") + "-" + Hex(3) + "-" + Hex(3);
            byte crc = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(numer))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            return numer + "-" + crc.ToString("X2");
        }

        internal static string Hex(int bajty)
        {
            var bufor = new byte[bajty];
            lock (losowe) losowe.NextBytes(bufor);
            return BitConverter.ToString(bufor).Replace("-", "");
        }

        internal static byte[] Skrot(string xml)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(xml));
        }

        /// <summary>
        /// Przyjmuje fakturę do magazynu: odczytuje jej dane z XML FA(2)/FA(3), sprawdza sprzedawcę
        /// i duplikat, nadaje numer KSeF i status (200 przyjęta, 440 duplikat, 410 inny sprzedawca,
        /// 450 błędny dokument).
        /// </summary>
        internal static Faktura Przyjmij(Dane dane, int srodowisko, string nip, string sesja, string xml, bool offline)
        {
            var f = new Faktura
            {
                ReferenceNumber = NumerReferencyjny("EE"),
                SessionReferenceNumber = sesja,
                DataPrzyjecia = DateTimeOffset.Now,
                Hash = Convert.ToBase64String(Skrot(xml)),
                Rozmiar = Encoding.UTF8.GetByteCount(xml),
                Offline = offline
            };
            try
            {
                // Only the root element, its namespace and a few fields are checked here, whereas
                // the KSeF service validates the whole document against the FA(2) or FA(3) schema
                // before it accepts it.
                Czytaj(f, XDocument.Parse(xml).Root);
                if (f.NipSprzedawcy != nip)
                {
                    f.StatusCode = 410;
                    f.StatusOpis = "Nieprawidłowy zakres uprawnień";
                    f.StatusSzczegoly = "Brak uprawnień do wystawiania faktur w imieniu podmiotu " + f.NipSprzedawcy + ".";
                }
                else
                {
                    Faktura duplikat = dane.Faktury.FirstOrDefault(d => d.StatusCode == 200 && d.NipSprzedawcy == f.NipSprzedawcy && d.NumerFaktury == f.NumerFaktury);
                    if (duplikat != null)
                    {
                        f.StatusCode = 440;
                        f.StatusOpis = "Duplikat faktury";
                        f.StatusSzczegoly = "Duplikat faktury. Faktura o numerze KSeF: " + duplikat.KsefNumber + " została już prawidłowo przesłana do systemu w sesji: " + duplikat.SessionReferenceNumber;
                    }
                    else
                    {
                        f.StatusCode = 200;
                        f.StatusOpis = "Sukces";
                        f.KsefNumber = NumerKsef(nip, f.DataPrzyjecia);
                    }
                }
            }
            catch (Exception ex)
            {
                f.StatusCode = 450;
                f.StatusOpis = "Błąd weryfikacji semantyki dokumentu faktury";
                f.StatusSzczegoly = ex.Message;
            }
            File.WriteAllText(SciezkaFaktury(srodowisko, f.ReferenceNumber), xml);
            dane.Faktury.Add(f);
            return f;
        }

        private static void Czytaj(Faktura f, XElement root)
        {
            XNamespace ns = root.Name.Namespace;
            if (root.Name.LocalName != "Faktura" || (ns != FA2 && ns != FA3))
                throw new InvalidOperationException("Dokument nie jest fakturą w schemacie FA(2) ani FA(3).");
            XElement kod = root.Element(ns + "Naglowek").Element(ns + "KodFormularza");
            f.SystemCode = (string)kod.Attribute("kodSystemowy");
            f.SchemaVersion = (string)kod.Attribute("wersjaSchemy");
            XElement sprzedawca = root.Element(ns + "Podmiot1").Element(ns + "DaneIdentyfikacyjne");
            f.NipSprzedawcy = (string)sprzedawca.Element(ns + "NIP");
            f.NazwaSprzedawcy = (string)sprzedawca.Element(ns + "Nazwa");
            XElement nabywca = root.Element(ns + "Podmiot2").Element(ns + "DaneIdentyfikacyjne");
            f.NipNabywcy = (string)nabywca.Element(ns + "NIP") ?? (string)nabywca.Element(ns + "NrVatUE") ?? (string)nabywca.Element(ns + "NrID") ?? "";
            f.NazwaNabywcy = (string)nabywca.Element(ns + "Nazwa") ?? "";
            f.NipyPodmiotow3 = root.Elements(ns + "Podmiot3")
                .Select(p => (string)p.Element(ns + "DaneIdentyfikacyjne")?.Element(ns + "NIP"))
                .Where(n => !string.IsNullOrEmpty(n)).ToList();
            XElement fa = root.Element(ns + "Fa");
            f.KodWaluty = (string)fa.Element(ns + "KodWaluty");
            f.DataWystawienia = (string)fa.Element(ns + "P_1");
            f.NumerFaktury = (string)fa.Element(ns + "P_2");
            f.RodzajFaktury = (string)fa.Element(ns + "RodzajFaktury") ?? "VAT";
            f.Netto = fa.Elements().Where(e => e.Name.LocalName.StartsWith("P_13_")).Sum(e => Kwota(e));
            f.Vat = fa.Elements().Where(e => e.Name.LocalName.StartsWith("P_14_") && !e.Name.LocalName.EndsWith("W")).Sum(e => Kwota(e));
            f.Brutto = Kwota(fa.Element(ns + "P_15"));
            if (string.IsNullOrEmpty(f.NipSprzedawcy) || string.IsNullOrEmpty(f.NumerFaktury) || string.IsNullOrEmpty(f.DataWystawienia))
                throw new InvalidOperationException("Brak wymaganych danych faktury (NIP sprzedawcy, numer, data wystawienia).");
        }

        private static decimal Kwota(XElement e)
        {
            return e == null ? 0 : decimal.Parse(e.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>Faktury przyjęte (status 200) od podanej daty, wybrane warunkiem.</summary>
        internal static List<Faktura> Szukaj(int srodowisko, DateTime odKiedy, Func<Faktura, bool> warunek)
        {
            return Wykonaj(srodowisko, d => d.Faktury
                .Where(f => f.StatusCode == 200 && f.DataPrzyjecia >= odKiedy && warunek(f))
                .OrderBy(f => f.DataPrzyjecia).ToList());
        }

        internal static string PobierzXml(int srodowisko, string ksefNumber)
        {
            Faktura f = Wykonaj(srodowisko, d => d.Faktury.FirstOrDefault(x => x.KsefNumber == ksefNumber));
            if (f == null)
                throw new InvalidOperationException("Faktura o podanym identyfikatorze nie istnieje.");
            return File.ReadAllText(SciezkaFaktury(srodowisko, f.ReferenceNumber));
        }

        /// <summary>Urzędowe poświadczenie odbioru sesji: lista faktur przyjętych w sesji.</summary>
        internal static string Upo(Dane dane, Sesja sesja)
        {
            XNamespace ns = "http://upo.schematy.mf.gov.pl/KSeF/v4-2";
            // The confirmation is built as plain, unsigned XML, whereas a UPO issued by the KSeF
            // service carries an electronic signature.
            var upo = new XElement(ns + "Potwierdzenie",
                new XElement(ns + "NazwaPodmiotuPrzyjmujacego", "Ministerstwo Finansów"),
                new XElement(ns + "NumerReferencyjnySesji", sesja.ReferenceNumber),
                new XElement(ns + "Uwierzytelnienie", new XElement(ns + "IdKontekstu", new XElement(ns + "Nip", sesja.Nip))),
                dane.Faktury.Where(f => f.SessionReferenceNumber == sesja.ReferenceNumber && f.StatusCode == 200).Select(f =>
                    new XElement(ns + "Dokument",
                        new XElement(ns + "NipSprzedawcy", f.NipSprzedawcy),
                        new XElement(ns + "NumerKSeFDokumentu", f.KsefNumber),
                        new XElement(ns + "NumerFaktury", f.NumerFaktury),
                        new XElement(ns + "DataWystawieniaFaktury", f.DataWystawienia),
                        new XElement(ns + "DataPrzeslaniaDokumentu", f.DataPrzyjecia.ToString("o")),
                        new XElement(ns + "DataNadaniaNumeruKSeF", f.DataPrzyjecia.ToString("o")),
                        new XElement(ns + "SkrotDokumentu", f.Hash))));
            return new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + upo.ToString();
        }
    }
}
