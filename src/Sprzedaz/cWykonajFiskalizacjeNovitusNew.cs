/*
 * Drives a Novitus fiscal printer by exchanging one XML command at a time over a connection that
 * Polecenie opens on demand through Otwarcie. The query methods send an info, taxrates or report
 * command and read attributes from the reply packet. Fiskalizuj loads a sales document and its
 * rows, begins a receipt, sends each row with a rate letter found by matching the printer's rates
 * from StawkiVat, optionally adds the payment, closes the receipt and stores the receipt number on
 * the document. The port, client and stream fields are shared by all calls and stay open until
 * Zamkniecie; Fiskalizuj closes them on both success and failure, while the query methods leave
 * them open. Most failures are shown to the user and turned into null or an empty result.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Novitus Online (model 1) and Novitus HD Online (model 2) spoken to directly in the Novitus
    /// XML protocol, over a serial port or TCP/IP as set in the shared settings. Each command goes
    /// out as &lt;packet crc="..."&gt;...&lt;/packet&gt; in CP1250 and a reply is read up to
    /// &lt;/packet&gt;. Rates come back as text: "free" is exempt (10000), an inactive rate 10100.
    /// </summary>
    class cWykonajFiskalizacjeNovitusNew
    {
        /// <summary>
        /// Only changes the item name length limit and the fallback printer name; 2 is the HD
        /// model.
        /// </summary>
        private readonly int model;
        private readonly Encoding kodowanie;
        private SerialPort port;
        private TcpClient tcp;
        /// <summary>
        /// The stream in use, from either the serial port or the TCP client; null means not
        /// connected, which Otwarcie tests.
        /// </summary>
        private Stream strumien;

        public cWykonajFiskalizacjeNovitusNew(int model)
        {
            this.model = model;
            // Where code page 1250 is not available, GetEncoding throws and UTF-8 is used instead,
            // for both the checksum and the bytes sent.
            try { kodowanie = Encoding.GetEncoding(1250); }
            catch { kodowanie = Encoding.UTF8; }
        }

        public string[] NrKasy()
        {
            try
            {
                XElement info = Polecenie(new XElement("info", new XAttribute("action", "checkout"), new XAttribute("type", "receipt"), new XAttribute("checkout", "?"), new XAttribute("cashier", "?")));
                // Element [0] is the checkout id and [1] the cashier; an attribute missing from
                // the reply gives "".
                return new string[] { (string)info?.Attribute("checkout") ?? "", (string)info?.Attribute("cashier") ?? "" };
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
            return null;
        }

        public void RaportDzienny()
        {
            try
            {
                // The date attribute is today's date as day-month-year with dashes.
                Polecenie(new XElement("report", new XAttribute("type", "daily"), new XAttribute("date", DateTime.Today.ToString("dd-MM-yyyy"))), false);
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            // These dates are built outside the try, so an invalid day or month throws to the
            // caller.
            DateTime dt1 = new DateTime(yy1, mm1, dd1);
            DateTime dt2 = new DateTime(yy2, mm2, dd2);
            try
            {
                // Fiscal equal to 1 asks for the full report, any other value for the summary.
                Polecenie(new XElement("report", new XAttribute("type", "periodical"), new XAttribute("kind", Fiscal == 1 ? "full" : "summary"),
                    new XAttribute("datefrom", dt1.ToString("dd-MM-yyyy")), new XAttribute("dateto", dt2.ToString("dd-MM-yyyy"))), false);
            }
            catch
            {
            }
        }

        public string Nazwa()
        {
            try
            {
                // When the reply lacks printername, a name chosen by model is returned instead.
                return (string)Polecenie(new XElement("info", new XAttribute("action", "checkout"), new XAttribute("type", "receipt"), new XAttribute("printername", "?")))?.Attribute("printername")
                    ?? (model == 2 ? "Novitus HD Online" : "Novitus Online");
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
            return "";
        }

        public string Numer()
        {
            try
            {
                return (string)Polecenie(new XElement("info", new XAttribute("action", "checkout"), new XAttribute("type", "receipt"), new XAttribute("uniqueno", "?")))?.Attribute("uniqueno") ?? "";
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
            return "";
        }

        public string Wersja()
        {
            try
            {
                return (string)Polecenie(new XElement("info", new XAttribute("action", "checkout"), new XAttribute("type", "receipt"), new XAttribute("version", "?")))?.Attribute("version") ?? "";
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Element [0] holds the count, the rates follow times 100: 23% gives 2300, exempt 10000,
        /// an inactive rate 10100.
        /// </summary>
        public int[] StawkiVat()
        {
            try
            {
                XElement odp = Polecenie(new XElement("taxrates", new XAttribute("action", "get")));
                // If the printer gives no reply, odp is null and the exception below makes the
                // method return null.
                var ptu = odp.Elements("ptu").ToList();
                int[] tabela = new int[ptu.Count + 1];
                tabela[0] = ptu.Count;
                for (int i = 0; i < ptu.Count; i++)
                {
                    // Trace: "23%" becomes "23" and then 2300, "7.5" becomes 750, "free" gives
                    // 10000, and text that does not parse gives 10100.
                    string s = ptu[i].Value.Trim().TrimEnd('%');
                    if (s.ToLower() == "free")
                        tabela[i + 1] = 10000;
                    else if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal st))
                        tabela[i + 1] = Convert.ToInt32(st * 100);
                    else
                        tabela[i + 1] = 10100;
                }
                return tabela;
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
            return null;
        }

        public bool Otwarcie()
        {
            if (strumien != null)
                return true;
            // Connection type 0 means the serial port; any other value uses TCP to the stored
            // address and port.
            if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0)
            {
                // 8 data bits, no parity, one stop bit; a read waits up to 20 seconds and a write
                // up to 5 before throwing.
                port = new SerialPort("COM" + mDanePodstawowe.PortDrukarkiFiskalnej, Convert.ToInt32(mDanePodstawowe.SzybkoscDrukarkiFiskalnej), Parity.None, 8, StopBits.One)
                { ReadTimeout = 20000, WriteTimeout = 5000 };
                port.Open();
                strumien = port.BaseStream;
            }
            else
            {
                tcp = new TcpClient();
                tcp.Connect(mDanePodstawowe.IPDrukarkiFiskalnej, Convert.ToInt32(mDanePodstawowe.PortIPDrukarkiFiskalnej));
                tcp.ReceiveTimeout = 20000;
                strumien = tcp.GetStream();
            }
            return true;
        }

        /// <summary>
        /// Always returns false, as the other drivers do.
        /// </summary>
        public bool Zamkniecie()
        {
            strumien?.Dispose();
            port?.Dispose();
            tcp?.Close();
            // Clearing the fields makes the next Otwarcie connect again.
            strumien = null;
            port = null;
            tcp = null;
            return false;
        }

        public string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            cDok dok = new cDok();
            cPozycja poz = new cPozycja();
            dok.CzyJestDokumentPoId(idDok);
            poz.nrDok = dok.id;
            poz.CzyJest();
            string[] litery = { "A", "B", "C", "D", "E", "F", "G" };
            // A missing or non-positive payment defaults to the document's gross total.
            if (wplata <= 0) wplata = dok.brutto;
            // A document that already has a fiscal number is not printed again and "" is returned
            // before any connection is made.
            if (dok.nrFiskalny != "")
                return "";

            string bledy = "";
            bool otwarty = false;
            try
            {
                Otwarcie();
                // With no rate table every item falls through to letter A, since the count is 0.
                int[] stawki = StawkiVat() ?? new int[] { 0 };
                Polecenie(new XElement("receipt", new XAttribute("action", "begin"), new XAttribute("mode", "online"), new XAttribute("pharmaceutical", "no")), false);
                // Set only after begin succeeds, so the cancel below is sent only for a receipt
                // that is really open.
                otwarty = true;

                poz.pierwszyRekord();
                while (!poz.czyPoczatek())
                {
                    string nazwa = cRozszerzenia.PrzytnijTekst(poz.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", ""), model == 2 ? 56 : 40);
                    // Exempt rows look for 10000; otherwise the rate value times 10000 must equal
                    // the printer's rate times 100, e.g. 0.23 gives 2300.
                    int szukana = poz.vatStawka.ToLower() == "zw" ? 10000 : Convert.ToInt32(poz.vatStawkaWartosc * 100 * 100);
                    string litera = "A";
                    // Letters go by position in the printer's table, at most seven; the loop does
                    // not stop at a match, so the last equal rate wins, and no match leaves A.
                    for (int i = 1; i <= stawki[0] && i <= litery.Length; i++)
                    {
                        if (stawki[i] == szukana)
                            litera = litery[i - 1];
                    }

                    XElement item = new XElement("item", new XAttribute("name", nazwa), new XAttribute("quantity", poz.ilosc.ToString("0.###", CultureInfo.InvariantCulture)),
                        new XAttribute("quantityunit", poz.jm ?? ""), new XAttribute("ptu", litera), new XAttribute("price", Kwota(poz.cenaBrutto)), new XAttribute("action", "sale"));
                    if (poz.rabat != 0)
                    {
                        // Trace: price 10.00 times quantity 3 is 30.00; with a row gross of 27.00
                        // the discount sent is 3.00.
                        decimal przedRabatem = decimal.Round(poz.cenaBrutto * poz.ilosc, 2);
                        item.Add(new XElement("discount", new XAttribute("action", "discount"), new XAttribute("name", ""), new XAttribute("value", Kwota(przedRabatem - poz.brutto)), new XAttribute("descid", "0")));
                    }
                    Polecenie(item, false);
                    poz.nastepnyRekord();
                }

                if (mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej)
                {
                    string typ;
                    // The tests run in this order, so a text holding both "rat" and "kart" is sent
                    // as credit; only "other" passes the payment text as the name.
                    if (dok.platnosc == "gotówka") typ = "cash";
                    else if (dok.platnosc.IndexOf("kred") >= 0 || dok.platnosc.IndexOf("rat") >= 0) typ = "credit";
                    else if (dok.platnosc.IndexOf("kart") >= 0) typ = "card";
                    else if (dok.platnosc.IndexOf("przelew") >= 0) typ = "transfer";
                    else if (dok.platnosc.IndexOf("bon") >= 0 || dok.platnosc.IndexOf("voucher") >= 0) typ = "voucher";
                    else typ = "other";
                    Polecenie(new XElement("payment", new XAttribute("action", "add"), new XAttribute("type", typ), new XAttribute("value", Kwota(wplata)), new XAttribute("mode", "payment"), new XAttribute("name", typ == "other" ? dok.platnosc : "")), false);
                    // Change is sent as a separate cash entry in change mode, only when positive.
                    if (reszta > 0)
                        Polecenie(new XElement("payment", new XAttribute("action", "add"), new XAttribute("type", "cash"), new XAttribute("value", Kwota(reszta)), new XAttribute("mode", "change")), false);
                }

                XElement zamkniecie = new XElement("receipt", new XAttribute("action", "close"), new XAttribute("total", Kwota(dok.brutto)));
                if (mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
                    zamkniecie.Add(new XAttribute("systemno", dok.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "")));
                if (dok.nip != "")
                    zamkniecie.Add(new XAttribute("nip", dok.nip));
                Polecenie(zamkniecie, false);
                // The receipt is closed, so a later failure must not try to cancel it.
                otwarty = false;

                if (mDanePodstawowe.SzufladaDrukarkiFiskalnej)
                    Polecenie(new XElement("control", new XAttribute("action", "drawer")), false);

                XElement info = Polecenie(new XElement("info", new XAttribute("action", "checkout"), new XAttribute("type", "receipt"), new XAttribute("lastreceipt", "?"), new XAttribute("checkout", "?")));
                // A missing lastreceipt attribute gives 0, which is then written to the document
                // and returned.
                int nr = Convert.ToInt32((string)info?.Attribute("lastreceipt") ?? "0");
                dok.PoprawFiskalizacje(dok.id, nr, 0, (string)info?.Attribute("checkout") ?? "");
                Zamkniecie();
                return nr.ToString();
            }
            catch (Exception ex)
            {
                // The error is shown first, then the open receipt is cancelled; a failed cancel is
                // ignored and the connection is closed either way.
                bledy += ex.Message;
            }

            cFunkcje.OknoWiadomosciBlad(bledy);
            try
            {
                if (otwarty)
                    Polecenie(new XElement("receipt", new XAttribute("action", "cancel")), false);
            }
            catch
            {
            }
            Zamkniecie();
            return "";
        }

        private static string Kwota(decimal kwota)
        {
            // Always two decimals with a dot, whatever the system culture, e.g. 12.5 gives
            // "12.50".
            return kwota.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends one command in a packet. With odpowiedz the reply packet is read and its first
        /// element returned; otherwise the printer's error state is asked for and a non-zero error
        /// throws.
        /// </summary>
        private XElement Polecenie(XElement polecenie, bool odpowiedz = true)
        {
            Otwarcie();
            Wyslij(polecenie);
            if (!odpowiedz)
            {
                // Commands sent without a reply are confirmed by asking for the error state; a
                // reply with no value attribute counts as "0", no error.
                Wyslij(new XElement("error", new XAttribute("action", "get"), new XAttribute("value", "")));
                string kod = (string)Odbierz()?.Attribute("value") ?? "0";
                if (kod != "0")
                    throw new Exception("Błąd drukarki fiskalnej nr " + kod + ".");
                return null;
            }
            return Odbierz();
        }

        private void Wyslij(XElement polecenie)
        {
            // The same unformatted text is checksummed and sent, so the checksum matches the bytes
            // between the packet tags.
            string tresc = polecenie.ToString(SaveOptions.DisableFormatting);
            // The checksum is written in uppercase hex with no leading zeros.
            string pakiet = "<packet crc=\"" + Crc32(kodowanie.GetBytes(tresc)).ToString("X") + "\">" + tresc + "</packet>";
            byte[] dane = kodowanie.GetBytes(pakiet);
            strumien.Write(dane, 0, dane.Length);
            strumien.Flush();
        }

        private XElement Odbierz()
        {
            var bufor = new MemoryStream();
            string koniec = "</packet>";
            while (true)
            {
                // Reads one byte at a time until the text ends with the closing tag; the read
                // timeouts set in Otwarcie bound each wait, and end of stream throws.
                int b = strumien.ReadByte();
                if (b < 0)
                    throw new Exception("Drukarka fiskalna nie odpowiada.");
                bufor.WriteByte((byte)b);
                // The buffer is decoded only when a '>' arrives, not on every byte.
                if (b == '>' && kodowanie.GetString(bufor.ToArray()).EndsWith(koniec))
                    break;
            }
            string odp = kodowanie.GetString(bufor.ToArray());
            // Bytes before the packet's opening tag are dropped; if that tag is absent, IndexOf
            // gives -1 and Substring throws.
            odp = odp.Substring(odp.IndexOf("<packet", StringComparison.Ordinal));
            // The packet's first child element is the reply; a packet with no element gives null.
            return XElement.Parse(odp).Elements().FirstOrDefault();
        }

        private static uint Crc32(byte[] dane)
        {
            // Reflected CRC-32 processed bit by bit: start from all ones, shift right with the
            // polynomial on a set low bit, invert at the end.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in dane)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
