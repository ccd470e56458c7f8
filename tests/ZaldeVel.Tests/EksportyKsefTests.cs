using System.Text;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Operacje.EPP;
using ZaldeVel.Sprzedaz.JPKFA;
using ZaldeVel.Sprzedaz.JPKVAT;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// The tax and accounting exports (JPK_VAT, JPK_FA, JPK_V7M, EDI++, Format 3.0) and the KSeF
    /// e-invoice path, on documents saved the way the document editor saves them. The export
    /// windows are WPF, so each test calls the generator the window's Drukuj calls, with the
    /// arguments it builds (dates as the pickers' text).
    /// </summary>
    [Collection("Baza")]
    public class EksportyKsefTests
    {
        const string NipNabywcy = "5261040828";
        static readonly string Katalog = Path.Combine(Path.GetTempPath(), "zaldevel_t5_eksporty");

        /// <summary>Poland's id in the country dictionary, looked up by its code as fKontrahent.DodajNaPodstawie does.</summary>
        static int Polska()
        {
            var kraj = new cSlownik(6);
            kraj.CzyJestPoKodziITypie("PL", 6);
            return kraj.id;
        }

        /// <summary>
        /// A sales (or purchase) document saved as fDokument.ZapiszNowy saves it: the header by
        /// cDok.Dodaj, one line by cPozycja.Dodaj and the VAT table by cZapiszVat.ZapiszVat.
        /// One line at 23 % (net 123.45, VAT 28.39 by default).
        /// </summary>
        static int ZapiszDokument(string skrot, string nazwa, DateTime data, decimal netto = 123.45m)
        {
            var typ = new cTypDok(skrot);
            var k = new cKontrahent { nazwa = "Nabywca " + nazwa, nip = NipNabywcy, ulica = "Prosta", nrDomu = "1", KodPocztowy = "00-001", miejscowosc = "Warszawa", kraj = "Polska", kraj_id = Polska() };
            k.Dodaj();
            k.id = k.id_insert;
            k.CzyJest();
            decimal vat = Math.Round(netto * 0.23m, 2), brutto = netto + vat;
            var dok = new cDok
            {
                Nr = 1, nazwa = nazwa, typ = typ.id, idKontrahent = k.id_insert, nazwaKontrahent = k.nazwa, nip = NipNabywcy,
                ulica = k.ulica, nrDomu = k.nrDomu, kodPocztowy = k.KodPocztowy, miasto = k.miejscowosc, kraj = k.kraj, kraj_id = k.kraj_id,
                netto = netto, vat = vat, brutto = brutto, wyst = data, sprz = data, termin = data.AddDays(14), platnosc = "przelew",
                wystawil = "Test", miejsce = "Warszawa", nettoCalkowite = netto, bruttoCalkowiete = brutto
            };
            if (typ.rodzaj == 1) { dok.dataOtrzymania = data; dok.nrDokDostawcy = "D/" + nazwa; }
            dok.Dodaj();
            int id = dok.id_insert;
            var poz = new cPozycja
            {
                nazwa = "Usługa " + nazwa, indeks = "U1", ilosc = 1, jm = "szt.", ean = "", vatStawka = "23", vatStawkaWartosc = 0.23m,
                cena = netto, netto = netto, cenaBrutto = brutto, brutto = brutto, nrDok = id, pkwiu = "", zakupowy = typ.rodzaj == 1
            };
            poz.Dodaj(typ.rodzaj, typ.stan, 0);
            new cZapiszVat().ZapiszVat(id, typ.id, 1);
            return id;
        }

        /// <summary>
        /// A document saved as <see cref="ZapiszDokument"/> saves it, with the given lines (rate
        /// name, rate value, net) instead of the one 23 % line; <paramref name="ustaw"/> fills in
        /// the header fields a test needs before it is added.
        /// </summary>
        static int ZapiszDokument(string skrot, string nazwa, DateTime data, Action<cDok> ustaw, params (string stawka, decimal wartosc, decimal netto)[] pozycje)
        {
            var typ = new cTypDok(skrot);
            var k = new cKontrahent { nazwa = "Nabywca " + nazwa, nip = NipNabywcy, ulica = "Prosta", nrDomu = "1", KodPocztowy = "00-001", miejscowosc = "Warszawa", kraj = "Polska", kraj_id = Polska() };
            k.Dodaj();
            k.id = k.id_insert;
            k.CzyJest();
            decimal netto = pozycje.Sum(p => p.netto), vat = pozycje.Sum(p => Math.Round(p.netto * p.wartosc, 2));
            var dok = new cDok
            {
                Nr = 1, nazwa = nazwa, typ = typ.id, idKontrahent = k.id_insert, nazwaKontrahent = k.nazwa, nip = NipNabywcy,
                ulica = k.ulica, nrDomu = k.nrDomu, kodPocztowy = k.KodPocztowy, miasto = k.miejscowosc, kraj = k.kraj, kraj_id = k.kraj_id,
                netto = netto, vat = vat, brutto = netto + vat, wyst = data, sprz = data, termin = data.AddDays(14), platnosc = "przelew",
                wystawil = "Test", miejsce = "Warszawa", nettoCalkowite = netto, bruttoCalkowiete = netto + vat
            };
            if (typ.rodzaj == 1) { dok.dataOtrzymania = data; dok.nrDokDostawcy = "D/" + nazwa; }
            ustaw?.Invoke(dok);
            dok.Dodaj();
            int id = dok.id_insert;
            int nr = 0;
            foreach (var p in pozycje)
            {
                decimal brutto = p.netto + Math.Round(p.netto * p.wartosc, 2);
                new cPozycja
                {
                    nazwa = "Usługa " + nazwa + " " + ++nr, indeks = "U" + nr, ilosc = 1, jm = "szt.", ean = "", vatStawka = p.stawka, vatStawkaWartosc = p.wartosc,
                    cena = p.netto, netto = p.netto, cenaBrutto = brutto, brutto = brutto, nrDok = id, pkwiu = "", zakupowy = typ.rodzaj == 1
                }.Dodaj(typ.rodzaj, typ.stan, 0);
            }
            new cZapiszVat().ZapiszVat(id, typ.id, pozycje.Length);
            return id;
        }

        /// <summary>The number the document got from the numbering when it was saved.</summary>
        static string Numer(int id)
        {
            var dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            return dok.nazwa;
        }

        static string Dzien(int rok, int miesiac, int dzien) => new DateTime(rok, miesiac, dzien).ToShortDateString();

        static string Plik(string nazwa)
        {
            Directory.CreateDirectory(Katalog);
            string plik = Path.Combine(Katalog, nazwa);
            File.Delete(plik);
            return plik;
        }

        [Fact]
        public void JpkVatZawieraFaktureZKwotami() => Watek.Wykonaj(() =>
        {
            string numer = Numer(ZapiszDokument("FV", "T5 JPKVAT", new DateTime(2030, 1, 15)));
            string plik = Plik("jpkvat.xml");

            var teksty = Komunikaty.Odpowiadaj(() => new cJPK_VAT_3().Generuj(plik, Dzien(2030, 1, 1), Dzien(2030, 1, 31), false, false, "0", 0));

            string xml = File.ReadAllText(plik);
            Assert.Contains(teksty, t => t.Contains(plik));
            Assert.Contains("xmlns:tns=\"http://jpk.mf.gov.pl/wzor/2017/11/13/1113/\"", xml);
            Assert.Contains("kodSystemowy=\"JPK_VAT (3)\"", xml);
            Assert.Contains("<tns:DowodSprzedazy>" + numer + "</tns:DowodSprzedazy>", xml);
            Assert.Contains("<tns:K_19>123.45</tns:K_19>", xml);
            Assert.Contains("<tns:K_20>28.39</tns:K_20>", xml);
        });

        [Fact]
        public void JpkFa4ZawieraFaktureZKwotami() => Watek.Wykonaj(() =>
        {
            string numer = Numer(ZapiszDokument("FV", "T5 JPKFA", new DateTime(2030, 2, 15)));
            string plik = Plik("jpkfa.xml");
            string urzad = ((ListValues)ZaldeVel.Operacje.JPK.cListaUrzedow3.Lista()[1]).ShortName;

            var teksty = Komunikaty.Odpowiadaj(() => new cJPKFA_4().Generuj(plik, Dzien(2030, 2, 1), Dzien(2030, 2, 28), "0", urzad, 1));

            string xml = File.ReadAllText(plik);
            Assert.Contains(teksty, t => t.Contains(plik));
            Assert.Contains("http://jpk.mf.gov.pl/wzor/2022/02/17/02171/", xml);
            Assert.Contains("kodSystemowy=\"JPK_FA (4)\"", xml);
            Assert.Contains("<tns:KodUrzedu>" + urzad + "</tns:KodUrzedu>", xml);
            Assert.Contains("<tns:P_2A>" + numer + "</tns:P_2A>", xml);
            Assert.Contains("<tns:P_13_1>123.45</tns:P_13_1>", xml);
            Assert.Contains("<tns:P_14_1>28.39</tns:P_14_1>", xml);
            Assert.Contains("<tns:P_15>151.84</tns:P_15>", xml);
        });

        /// <summary>P_18 and P_19 say whether any line is reverse-charge or exempt, not only the last VAT row.</summary>
        [Fact]
        public void JpkFa4OznaczaOdwrotneObciazenieIZwolnienieZKazdegoWiersza() => Watek.Wykonaj(() =>
        {
            string numer = Numer(ZapiszDokument("FV", "T5 JPKFA oo zw", new DateTime(2030, 6, 15), null, ("oo", 0m, 100m), ("zw", 0m, 50m)));
            string plik = Plik("jpkfa_oo_zw.xml");
            string urzad = ((ListValues)ZaldeVel.Operacje.JPK.cListaUrzedow3.Lista()[1]).ShortName;

            Komunikaty.Odpowiadaj(() => new cJPKFA_4().Generuj(plik, Dzien(2030, 6, 1), Dzien(2030, 6, 30), "0", urzad, 1));

            var ns = System.Xml.Linq.XNamespace.Get("http://jpk.mf.gov.pl/wzor/2022/02/17/02171/");
            var faktura = System.Xml.Linq.XDocument.Load(plik).Root.Elements(ns + "Faktura").Single(f => (string)f.Element(ns + "P_2A") == numer);
            Assert.Equal("true", (string)faktura.Element(ns + "P_18"));
            Assert.Equal("true", (string)faktura.Element(ns + "P_19"));
        });

        [Fact]
        public void JpkV7m2ZawieraSprzedazIZakup() => Watek.Wykonaj(() =>
        {
            string numer = Numer(ZapiszDokument("FV", "T5 V7M", new DateTime(2030, 3, 15)));
            ZapiszDokument("FZ", "T5 V7M zakup", new DateTime(2030, 3, 16), 50m);
            string plik = Plik("jpkv7m.xml");
            string urzad = ((ListValues)ZaldeVel.Operacje.JPK.cListaUrzedow7.Lista()[1]).ShortName;

            var teksty = Komunikaty.Odpowiadaj(() => new cJPK_V7M_2().Generuj(plik, 2030, 3, urzad, true, false, false, false, 1));

            string xml = File.ReadAllText(plik);
            Assert.Contains(teksty, t => t.Contains(plik));
            Assert.Contains("http://crd.gov.pl/wzor/2021/12/27/11148/", xml);
            Assert.Contains("kodSystemowy=\"JPK_V7M (2)\"", xml);
            Assert.Contains("<tns:DowodSprzedazy>" + numer + "</tns:DowodSprzedazy>", xml);
            Assert.Contains("<tns:K_19>123.45</tns:K_19>", xml);
            Assert.Contains("<tns:K_20>28.39</tns:K_20>", xml);
            Assert.Contains("<tns:K_42>50.00</tns:K_42>", xml);
            Assert.Contains("<tns:K_43>11.50</tns:K_43>", xml);
        });

        /// <summary>
        /// JPK_V7M (1) with a service sold on an FVW invoice to a German buyer: the
        /// row names the buyer's country in the schema namespace and reports the net in K_11/K_12.
        /// </summary>
        [Fact]
        public void JpkV7mFakturaDlaNabywcyZNiemiec() => Watek.Wykonaj(() =>
        {
            var kraj = new cSlownik(6);
            kraj.CzyJestPoKodziITypie("DE", 6);
            var towar = new cTowary { nazwa = "Usługa T5 V7M DE", indeks = "T5V7MDE", jm = "szt", vat = 1, rodzaj = 1 };
            towar.Dodaj();
            int id = ZapiszDokument("FVW", "T5 V7M DE", new DateTime(2030, 9, 15), d => { d.nipPrefixUE = "DE"; d.kraj = "Niemcy"; d.kraj_id = kraj.id; }, ("0", 0m, 100m));
            BazaFixture.Wartosc("update dane set idtow=" + towar.id_insert + " where nrdok=" + id);
            string plik = Plik("jpkv7m1.xml");
            string urzad = ((ListValues)ZaldeVel.Operacje.JPK.cListaUrzedow7.Lista()[1]).ShortName;

            var teksty = Komunikaty.Odpowiadaj(() => new cJPK_V7M().Generuj(plik, 2030, 9, urzad, false, false, false, false, 1));

            Assert.Contains(teksty, t => t.Contains(plik));
            var xml = System.Xml.Linq.XDocument.Load(plik).Root;
            System.Xml.Linq.XNamespace ns = "http://crd.gov.pl/wzor/2020/05/08/9393/";
            Assert.Equal(ns + "JPK", xml.Name);
            var wiersz = xml.Descendants(ns + "SprzedazWiersz").Single(w => (string)w.Element(ns + "DowodSprzedazy") == Numer(id));
            Assert.Equal("DE", (string)wiersz.Element(ns + "KodKrajuNadaniaTIN"));
            Assert.Equal("100.00", (string)wiersz.Element(ns + "K_11"));
            Assert.Equal("100.00", (string)wiersz.Element(ns + "K_12"));
        });

        [Fact]
        public void Epp111ZawieraFaktureWCp1250() => Watek.Wykonaj(() =>
        {
            string numer = Numer(ZapiszDokument("FV", "T5 EPP Zażółć", new DateTime(2030, 4, 15)));
            string plik = Plik("faktury.epp");

            var teksty = Komunikaty.Odpowiadaj(() => new cEpp111().Generuj(plik, Dzien(2030, 4, 1), Dzien(2030, 4, 30), false, true));

            string epp = File.ReadAllText(plik, Encoding.GetEncoding(1250));
            Assert.Contains(teksty, t => t.Contains(plik));
            Assert.StartsWith("[INFO]" + Environment.NewLine + "\"1.11\",0,1250,", epp);
            Assert.Contains("\"" + numer + "\",,,,,\"", epp);
            Assert.Contains("\"Nabywca T5 EPP Zażółć\"", epp);
            Assert.Contains("\"23\",23.000000,123.450000,28.390000,151.840000", epp);
        });

        /// <summary>
        /// A margin invoice with two 23 % lines bought at 100 net / 123 gross each: the purchase
        /// VAT (246 - 200) is added to the VAT column once, and header field 31 is the purchase
        /// gross (246).
        /// </summary>
        [Fact]
        public void Epp111MarzaDodajeVatZakupuRaz() => Watek.Wykonaj(() =>
        {
            int id = ZapiszDokument("FV", "T5 EPP marża", new DateTime(2030, 7, 15), d => d.marza = 1, ("23", 0.23m, 100m), ("23", 0.23m, 100m));
            BazaFixture.Wartosc("update dane set cena_zakup=100, cenab_zakup=123 where nrdok=" + id);
            string plik = Plik("marza.epp");

            Komunikaty.Odpowiadaj(() => new cEpp111().Generuj(plik, Dzien(2030, 7, 1), Dzien(2030, 7, 31), false, false));

            string epp = File.ReadAllText(plik, Encoding.GetEncoding(1250));
            string dokument = epp.Substring(epp.IndexOf("\"" + Numer(id) + "\""));
            Assert.Contains("200.000000,46.000000,246.000000,246.000000,,", dokument);
            Assert.Contains("\"23\",23.000000,400.000000,92.000000,492.000000,400.000000,92.000000,492.000000,", dokument);
        });

        /// <summary>
        /// Purchases with an NP line and with a half-VAT line: EDI++ and Format 3.0 write the VAT
        /// rows of both, net before VAT.
        /// </summary>
        [Fact]
        public void ZakupZeStawkaNpIPolowaVatMaWierszeVat() => Watek.Wykonaj(() =>
        {
            string np = Numer(ZapiszDokument("FZ", "T5 zakup np", new DateTime(2030, 8, 15), null, ("23", 0.23m, 100m), ("np", 0m, 50m)));
            int idPolowa = ZapiszDokument("FZ", "T5 zakup połowa", new DateTime(2030, 8, 16), null, ("23", 0.23m, 100m));
            BazaFixture.Wartosc("update dane set polowavat=1 where nrdok=" + idPolowa);
            string polowa = Numer(idPolowa);
            string plikEpp = Plik("zakupy.epp"), plikF3 = Plik("zakupy.txt");

            Komunikaty.Odpowiadaj(() => new cEpp111().Generuj(plikEpp, Dzien(2030, 8, 1), Dzien(2030, 8, 31), true, false));
            Komunikaty.Odpowiadaj(() => new ZaldeVel.Operacje.Format30.cFormat3().Generuj(plikF3, Dzien(2030, 8, 1), Dzien(2030, 8, 31), true, false, true));

            string epp = File.ReadAllText(plikEpp, Encoding.GetEncoding(1250));
            string eppNp = epp.Substring(epp.IndexOf("\"" + np + "\""));
            eppNp = eppNp.Substring(0, eppNp.IndexOf("[NAGLOWEK]"));
            Assert.Contains("\"23\",23.000000,100.000000,23.000000,123.000000,", eppNp);
            Assert.Contains("\"np\",0.000000,50.000000,0.000000,50.000000,", eppNp);
            Assert.Contains("\"23\",23.000000,50.00,11.50,61.50,", epp.Substring(epp.IndexOf("\"" + polowa + "\"")));

            string f3 = File.ReadAllText(plikF3, Encoding.GetEncoding(1250));
            string f3Np = f3.Split(new[] { "Dokument{" }, StringSplitOptions.None).Single(d => d.Contains("kod =" + np + "\n") || d.Contains("kod =" + np + "\r"));
            Assert.Contains("Skrot =rZPV", f3Np);
            Assert.Contains("netto =100.000000", f3Np);
            Assert.Contains("Skrot =rZNV", f3Np);
            Assert.Contains("netto =50.000000", f3Np);
        });

        [Fact]
        public void Format3ZawieraFaktureWCp1250() => Watek.Wykonaj(() =>
        {
            string numer = Numer(ZapiszDokument("FV", "T5 F3 Zażółć", new DateTime(2030, 5, 15)));
            string plik = Plik("dokumenty.txt");

            var teksty = Komunikaty.Odpowiadaj(() => new ZaldeVel.Operacje.Format30.cFormat3().Generuj(plik, Dzien(2030, 5, 1), Dzien(2030, 5, 31), false, true, true));

            string txt = File.ReadAllText(plik, Encoding.GetEncoding(1250));
            Assert.Contains(teksty, t => t.Contains(plik));
            Assert.Contains("kod =" + numer, txt);
            Assert.Contains("nazwa=Nabywca T5 F3 Zażółć", txt);
            Assert.Contains("netto=123.450000", txt);
            Assert.Contains("vat=28.390000", txt);
        });

        const string NipFirmy = "7740001454";

        /// <summary>
        /// KSeF as a licensed user with the KSeF module has it after logging in: the company with
        /// a valid NIP (the licence's NIP), KSeF switched on in the test environment, a KSeF token
        /// saved on the user (as fUser saves it) and read at login into dostepKsef. The KSeF
        /// stand-in keeps its store in the test folder.
        /// </summary>
        /// <summary>
        /// The company data the e-invoice needs, saved as fFirma saves them (Dodaj when there is
        /// no company yet, else Zapisz).
        /// </summary>
        static cFirma Firma()
        {
            var firma = new cFirma();
            firma.nazwa = "Firma T5 Sp. z o.o."; firma.nip = NipFirmy; firma.ulica = "Długa"; firma.nrDomu = "5";
            firma.kodPocztowy = "00-002"; firma.miejscowosc = "Kraków"; firma.kraj = "Polska"; firma.kraj_id = Polska();
            if (firma.czyPoczatek()) firma.Dodaj(); else firma.Zapisz();
            firma.Odswiez();
            return firma;
        }

        static int WlaczKsef()
        {
            Ksef.cMagazynKsef.KatalogGlowny = Path.Combine(Katalog, "ksef" + System.Diagnostics.Process.GetCurrentProcess().Id);
            var firma = Firma();
            mDanePodstawowe.licNIP = firma.nip.Replace("-", "");
            mDanePodstawowe.modulKSeF = 1;
            mDanePodstawowe.czyWlaczonyKSeF = true;
            mDanePodstawowe.SrodowiskoKSeF = 1;
            int poprzedni = mDanePodstawowe.idUzytkownik;
            mDanePodstawowe.idUzytkownik = Convert.ToInt32(BazaFixture.Wartosc("select min(id) from uzytkownik"));
            var u = new cUzytkownik();
            u.CzyJestID(mDanePodstawowe.idUzytkownik);
            u.tokenKsef = "token-t5";
            u.ZapiszToken(mDanePodstawowe.idUzytkownik);
            u.CzyJestID(mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.dostepKsef = u.PobierzDaneDostepoweDoKsef();
            return poprzedni;
        }

        static void WylaczKsef(int uzytkownik)
        {
            mDanePodstawowe.czyWlaczonyKSeF = false;
            mDanePodstawowe.modulKSeF = 0;
            mDanePodstawowe.dostepKsef = null;
            mDanePodstawowe.idUzytkownik = uzytkownik;
        }

        static DataGridViewRow Wiersz(DataGridView grid, int id) =>
            grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["colId"].Value) == id);

        /// <summary>
        /// The send of fListaDokumentow.WyslijDoKsef (FA(3) path): the document marked as sent,
        /// its e-invoice XML from eFaktura3Generator, cZarzadzanieKSef2.wyslijDokument. The list's
        /// own method can't run here: its status-bar update loads MDIGlowna, whose fFlashWPF field
        /// needs WPF.
        /// </summary>
        [Fact]
        public void WyslanieDoKsefZapisujeNumerKsefIDrugiRazOdmawia() => Watek.Wykonaj(() =>
        {
            int uzytkownik = WlaczKsef();
            try
            {
                int id = ZapiszDokument("FV", "T5 KSeF", DateTime.Today);
                var dok = new cDok();
                dok.ZapiszWysylkeDoKSeF(id);
                bool wyslano = false;

                var teksty = Komunikaty.Odpowiadaj(() => wyslano = new Class.Ksef2.cZarzadzanieKSef2().wyslijDokument(id, new Class.Ksef2.eFaktura3Generator(id).Generuj()));

                Assert.True(wyslano, string.Join(" | ", teksty));
                dok.CzyJestDokumentPoId(id);
                Assert.Equal(200, dok.ksefStatus);
                Assert.Equal("Sukces", dok.ksefStatusDescription);
                // The stored number is the one KSeF gave this invoice: KSeF hands this invoice back for it.
                string zKsef = "";
                Komunikaty.Odpowiadaj(() => zKsef = new Class.Ksef2.cZarzadzanieKSef2().PobierzDokument(dok.ksefNr));
                Assert.Contains("<P_2>" + dok.nazwa + "</P_2>", zKsef);

                teksty = Komunikaty.Odpowiadaj(() => wyslano = new Class.Ksef2.cZarzadzanieKSef2().wyslijDokument(id, new Class.Ksef2.eFaktura3Generator(id).Generuj()));
                Assert.False(wyslano);
                Assert.Contains(teksty, t => t.Contains("Dokument został już wysłany do KSeF"));
            }
            finally { WylaczKsef(uzytkownik); }
        });

        static T Pole<T>(object obiekt, string nazwa) => (T)obiekt.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(obiekt);

        static T PoleBazowe<T>(Type typ, object obiekt, string nazwa) => (T)typ.GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(obiekt);

        /// <summary>
        /// Runs the action and answers the save dialog it opens as a user would: types the full
        /// file name into Mono's file-name box and presses Save.
        /// </summary>
        static void ZapiszJako(SaveFileDialog dialog, string plik, Action akcja)
        {
            using (var zegar = new System.Windows.Forms.Timer { Interval = 100 })
            {
                int proby = 0;
                zegar.Tick += (s, e) =>
                {
                    var okno = PoleBazowe<Form>(typeof(FileDialog), dialog, "form");
                    if (okno == null || !okno.Visible) return;
                    // Pressing Save didn't close it (e.g. an overwrite question): cancel, so the test fails instead of hanging.
                    if (++proby > 20) { okno.DialogResult = DialogResult.Cancel; okno.Close(); return; }
                    PoleBazowe<ComboBox>(typeof(FileDialog), dialog, "fileNameComboBox").Text = plik;
                    PoleBazowe<Button>(typeof(FileDialog), dialog, "openSaveButton").PerformClick();
                };
                zegar.Start();
                akcja();
            }
        }

        [Fact]
        public void EFakturaFa3ZListyZapisujePlikXml() => Watek.Wykonaj(() =>
        {
            Firma();
            int id = ZapiszDokument("FV", "T5 eFaktura & <Zażółć>", DateTime.Today);
            string numer = Numer(id);
            string plik = Plik("efaktura3.xml");
            var lista = new Sprzedaz.fListaDokumentow();
            try
            {
                lista.Show();
                lista.Odswiez(id);
                Application.DoEvents();
                var grid = Pole<DataGridView>(lista, "Grid");
                grid.CurrentCell = Wiersz(grid, id).Cells["colNazwa"];

                var teksty = Komunikaty.Odpowiadaj(() => ZapiszJako(Pole<SaveFileDialog>(lista, "saveFileDialog"), plik,
                    () => Pole<ToolStripMenuItem>(lista, "mnueFaktura3").PerformClick()));

                Assert.Contains(teksty, t => t.Contains("eFaktura została zapisana na dysku"));
                var xml = System.Xml.Linq.XDocument.Load(plik).Root;
                System.Xml.Linq.XNamespace ns = "http://crd.gov.pl/wzor/2025/06/25/13775/";
                Assert.Equal(ns + "Faktura", xml.Name);
                Assert.Equal("FA (3)", (string)xml.Element(ns + "Naglowek").Element(ns + "KodFormularza").Attribute("kodSystemowy"));
                var fa = xml.Element(ns + "Fa");
                Assert.Equal(numer, (string)fa.Element(ns + "P_2"));
                Assert.Equal("123.45", (string)fa.Element(ns + "P_13_1"));
                Assert.Equal("28.39", (string)fa.Element(ns + "P_14_1"));
                Assert.Equal("151.84", (string)fa.Element(ns + "P_15"));
                var nabywca = xml.Element(ns + "Podmiot2");
                Assert.Equal("Nabywca T5 eFaktura & <Zażółć>", (string)nabywca.Element(ns + "DaneIdentyfikacyjne").Element(ns + "Nazwa"));
                Assert.Equal(NipNabywcy, (string)nabywca.Element(ns + "DaneIdentyfikacyjne").Element(ns + "NIP"));
                Assert.Equal("PL", (string)nabywca.Element(ns + "Adres").Element(ns + "KodKraju"));
            }
            finally { lista.Close(); }
        });

        /// <summary>The Fa element of the FA(2) and of the FA(3) e-invoice of document id, as the list's two menu items generate them.</summary>
        static (System.Xml.Linq.XElement fa2, System.Xml.Linq.XElement fa3) EFaktury(int id)
        {
            var fa2 = System.Xml.Linq.XDocument.Parse(new Class.Ksef.eFaktura2Generator(id).Generuj()).Root;
            var fa3 = System.Xml.Linq.XDocument.Parse(new Class.Ksef2.eFaktura3Generator(id).Generuj()).Root;
            return (fa2, fa3);
        }

        static string Tekst(System.Xml.Linq.XElement faktura, params string[] sciezka)
        {
            var e = faktura;
            foreach (string n in sciezka) e = e?.Element(faktura.Name.Namespace + n);
            return (string)e;
        }

        /// <summary>A correction invoice names the buyer's ID in Podmiot2 (IDNabywcy), in FA(2) and FA(3).</summary>
        [Fact]
        public void EFakturaKorektyPodajeIdNabywcy() => Watek.Wykonaj(() =>
        {
            Firma();
            int idFv = ZapiszDokument("FV", "T5 KSeF korygowana", new DateTime(2030, 10, 15));
            int id = ZapiszDokument("KFV", "T5 KSeF korekta", new DateTime(2030, 10, 20), d => d.skorygowany = idFv, ("23", 0.23m, 100m));

            var (fa2, fa3) = EFaktury(id);

            Assert.Equal("KOR", Tekst(fa2, "Fa", "RodzajFaktury"));
            Assert.Equal(NipNabywcy, Tekst(fa2, "Podmiot2", "IDNabywcy"));
            Assert.Equal("KOR", Tekst(fa3, "Fa", "RodzajFaktury"));
            Assert.Equal(NipNabywcy, Tekst(fa3, "Podmiot2", "IDNabywcy"));
        });

        /// <summary>
        /// A correction of an advance invoice lists the order's lines (each with its StanPrzedZ
        /// copy), and the order value is their gross once: 123.00 + 54.00.
        /// </summary>
        [Fact]
        public void EFakturaKorektyZaliczkiPodajeWartoscZamowieniaRaz() => Watek.Wykonaj(() =>
        {
            Firma();
            DateTime data = new DateTime(2030, 11, 15);
            int idZam = ZapiszDokument("ZAM", "T5 KSeF zamówienie", data, null, ("23", 0.23m, 100m), ("8", 0.08m, 50m));
            int idZal = ZapiszDokument("ZAL", "T5 KSeF zaliczka", data, d => { d.idZam = idZam; d.czyZaliczka = 1; }, ("23", 0.23m, 50m));
            int id = ZapiszDokument("KZAL", "T5 KSeF korekta zaliczki", data.AddDays(1), d => { d.idZam = idZam; d.czyZaliczka = 1; d.skorygowany = idZal; }, ("23", 0.23m, 40m));

            var (fa2, fa3) = EFaktury(id);

            Assert.Equal("KOR_ZAL", Tekst(fa2, "Fa", "RodzajFaktury"));
            Assert.Equal("177.00", Tekst(fa2, "Fa", "Zamowienie", "WartoscZamowienia"));
            Assert.Equal("KOR_ZAL", Tekst(fa3, "Fa", "RodzajFaktury"));
            Assert.Equal("177.00", Tekst(fa3, "Fa", "Zamowienie", "WartoscZamowienia"));
        });

        /// <summary>
        /// Rows of the VAT table that fall in one field are summed: 23 % and 22 % in P_13_1/P_14_1,
        /// and every rate of a margin invoice in P_13_11.
        /// </summary>
        [Fact]
        public void EFakturaSumujeStawkiJednegoPola() => Watek.Wykonaj(() =>
        {
            Firma();
            int id = ZapiszDokument("FV", "T5 KSeF 23 22", new DateTime(2030, 12, 15), null, ("23", 0.23m, 100m), ("22", 0.22m, 50m));
            int idMarza = ZapiszDokument("FV", "T5 KSeF marża", new DateTime(2030, 12, 16), d => d.marza = 1, ("23", 0.23m, 100m), ("8", 0.08m, 50m));

            var (fa2, fa3) = EFaktury(id);
            Assert.Equal("150.00", Tekst(fa2, "Fa", "P_13_1"));
            Assert.Equal("34.00", Tekst(fa2, "Fa", "P_14_1"));
            Assert.Equal("150.00", Tekst(fa3, "Fa", "P_13_1"));
            Assert.Equal("34.00", Tekst(fa3, "Fa", "P_14_1"));

            (fa2, fa3) = EFaktury(idMarza);
            Assert.Equal("150.00", Tekst(fa2, "Fa", "P_13_11"));
            Assert.Equal("150.00", Tekst(fa3, "Fa", "P_13_11"));
        });

        [Fact]
        public void ZakupZKsefZapisujeSieRazJakoDokumentZakupu() => Watek.Wykonaj(() =>
        {
            int uzytkownik = WlaczKsef();
            try
            {
                // A supplier's invoice in KSeF (sent through the program's own KSeF flow) and its
                // record as the KSeF purchase list stores it from the metadata, without the XML.
                int idFaktury = ZapiszDokument("FV", "T5 zakup KSeF", DateTime.Today, 200m);
                Komunikaty.Odpowiadaj(() => new Class.Ksef2.cZarzadzanieKSef2().wyslijDokument(idFaktury, new Class.Ksef2.eFaktura3Generator(idFaktury).Generuj()));
                var faktura = new cDok();
                faktura.CzyJestDokumentPoId(idFaktury);
                Assert.NotEqual("", faktura.ksefNr);
                var dk = new cKsefDokument
                {
                    typ = 2, ksefNumber = faktura.ksefNr, invoiceNumber = faktura.nazwa, issueDate = DateTime.Today, invoicingDate = DateTime.Today,
                    acquisitionDate = DateTime.Now, permanentStorageDate = DateTime.Now, nip = NipFirmy, nazwa = "Firma T5 Sp. z o.o.",
                    netAmount = 200m, vatAmount = 46m, grossAmount = 246m, currency = "PLN", invoicingMode = "Online", invoiceType = "VAT",
                    systemCode = "FA (3)", schemaVersion = "1-0E"
                };
                dk.Dodaj();
                int idKsef = dk.id_insert;

                // The seller is new: added from the invoice in the link dialog (its Dodaj opens the
                // contractor card filled from the seller), then saved. Mono does not tick a timer
                // again while its Tick runs, so the card has a timer of its own. A window left open
                // (a save that failed) is closed, so the test fails instead of hanging.
                bool dodano = false, zapisano = false;
                int proby = 0;
                using (var zaLista = new System.Windows.Forms.Timer { Interval = 50 })
                using (var zaKarta = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    zaKarta.Tick += (s, e) =>
                    {
                        var karta = Application.OpenForms.OfType<Kontrahenci.fKontrahent>().FirstOrDefault(o => o.Visible);
                        if (karta == null) return;
                        if (zapisano) { if (++proby > 40) karta.Close(); return; }
                        zapisano = true;
                        // The card asks for a code: typed, and the field left.
                        karta.Controls.Find("txtIndeks", true)[0].Text = "Dostawca T5";
                        karta.GetType().GetMethod("txtKod_Leave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(karta, new object[] { null, EventArgs.Empty });
                        ((Button)karta.Controls.Find("btZapisz", true)[0]).PerformClick();
                    };
                    zaLista.Tick += (s, e) =>
                    {
                        var lista = Application.OpenForms.OfType<Kontrahenci.fListaKontrahentowPowiazKSeFv3>().FirstOrDefault(o => o.Visible);
                        if (lista == null) return;
                        if (!dodano) { dodano = true; ((Button)lista.Controls.Find("btDodaj", true)[0]).PerformClick(); }
                        else lista.Close();
                    };
                    zaLista.Start();
                    zaKarta.Start();
                    bool zaksiegowano = false;
                    var komunikaty = Komunikaty.Odpowiadaj(() => zaksiegowano = Zakupy.cZakupZapisz.Zapisz(idKsef));
                    Assert.True(zaksiegowano, string.Join(" | ", komunikaty));
                }

                var zapisany = new cKsefDokument();
                zapisany.CzyJestDokumentPoId(idKsef);
                var zakup = new cDok();
                zakup.CzyJestDokumentPoId(zapisany.idDok);
                Assert.Equal(new cTypDok("FZ").id, zakup.typ);
                Assert.Equal(faktura.nazwa, zakup.nrDokDostawcy);
                Assert.Equal(NipFirmy + "|Firma T5 Sp. z o.o.", BazaFixture.Wartosc("select concat_ws('|', nip, nazwa) from klienci where id=" + zakup.idKontrahent));
                Assert.Equal(246m, zakup.brutto);
                Assert.Equal("0.23|46.00", BazaFixture.Wartosc("select concat_ws('|', round(vatw, 2), round(vat, 2)) from vat where iddok=" + zakup.id));
                Assert.Equal(zakup.nazwa, zapisany.numerDok);

                bool drugi = true;
                var teksty = Komunikaty.Odpowiadaj(() => drugi = Zakupy.cZakupZapisz.Zapisz(idKsef));
                Assert.False(drugi);
                Assert.Contains(teksty, t => t.Contains("już zapisana jako dokument zakupu"));
            }
            finally { WylaczKsef(uzytkownik); }
        });
    }
}
