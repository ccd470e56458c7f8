/*
 * Builds a self-contained HTML preview of FA invoice XML, looking elements up under the root's own
 * namespace. The page holds a header with number and dates, then seller and buyer side by side, a
 * line table, the total due, payment details, footer notes and finally the fixed text "QR-Code".
 * Every value passes through Tekst, which HTML-encodes it and returns an empty string for a
 * missing element or parent, so absent optional parts leave gaps instead of failing.
 */
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ZaldeVel.eFaktura2
{
    // Podgląd faktury KSeF (XML FA) jako strona HTML. Miejsce na kod QR oznacza tekst "QR-Code".
    public static class cHtml
    {
        public static string Generuj(string xml)
        {
            // Without wersja2 the page has no "numerKsef" line.
            return Generuj(xml, false);
        }

        // wersja2: układ podglądu KSeF 2.0 z miejscem "numerKsef" na numer KSeF.
        internal static string Generuj(string xml, bool wersja2)
        {
            // Malformed XML makes Parse throw, and Generuj does not catch it.
            XElement faktura = XDocument.Parse(xml).Root;
            XNamespace ns = faktura.Name.Namespace;
            XElement fa = faktura.Element(ns + "Fa");
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>Faktura ")
              .Append(Tekst(fa, ns, "P_2")).Append("</title>")
              .Append("<style>body{font-family:Segoe UI,Arial,sans-serif;font-size:13px;margin:20px}")
              .Append("table{border-collapse:collapse}td,th{border:1px solid #999;padding:3px 6px}")
              .Append(".table-basic td{border:none}.break-word{word-break:break-all}</style></head><body>");
            sb.Append("<div class=\"section-data\"><h2>Faktura ").Append(Tekst(fa, ns, "P_2")).Append("</h2>");
            if (wersja2)
                sb.Append("<div class=\"label-data-info\">Numer KSeF: <b>numerKsef</b></div>");
            sb.Append("<div>Data wystawienia: ").Append(Tekst(fa, ns, "P_1"));
            // P_1M is appended after a comma only when present.
            if (Tekst(fa, ns, "P_1M") != "")
                sb.Append(", ").Append(Tekst(fa, ns, "P_1M"));
            sb.Append("</div>");
            if (Tekst(fa, ns, "P_6") != "")
                sb.Append("<div>Data sprzedaży: ").Append(Tekst(fa, ns, "P_6")).Append("</div>");
            sb.Append("<div>Rodzaj faktury: ").Append(Tekst(fa, ns, "RodzajFaktury")).Append("</div></div>");

            sb.Append("<table class=\"table-basic\"><tr><td valign=\"top\"><b>Sprzedawca</b><br/>");
            Podmiot(sb, faktura.Element(ns + "Podmiot1"), ns);
            sb.Append("</td><td valign=\"top\"><b>Nabywca</b><br/>");
            Podmiot(sb, faktura.Element(ns + "Podmiot2"), ns);
            sb.Append("</td></tr></table><br/>");

            sb.Append("<table><tr><th>Lp.</th><th>Nazwa</th><th>J.m.</th><th>Ilość</th><th>Cena netto</th><th>Cena brutto</th><th>Wartość netto</th><th>Wartość brutto</th><th>Stawka</th></tr>");
            // When Fa is missing, the empty fallback leaves a table with only its header row.
            foreach (XElement w in fa?.Elements(ns + "FaWiersz") ?? Enumerable.Empty<XElement>())
            {
                sb.Append(Tekst(w, ns, "StanPrzed") == "1" ? "<tr style=\"color:#777\">" : "<tr>");
                // Nine cells in the same order as the nine headers above; a missing field gives an
                // empty cell.
                foreach (string pole in new[] { "NrWierszaFa", "P_7", "P_8A", "P_8B", "P_9A", "P_9B", "P_11", "P_11A", "P_12" })
                    sb.Append("<td>").Append(Tekst(w, ns, pole)).Append("</td>");
                sb.Append("</tr>");
            }
            sb.Append("</table><br/>");

            sb.Append("<div>Kwota należności ogółem: <b>").Append(Tekst(fa, ns, "P_15")).Append(' ')
              .Append(Tekst(fa, ns, "KodWaluty")).Append("</b></div>");
            XElement platnosc = fa?.Element(ns + "Platnosc");
            if (platnosc != null)
            {
                foreach (XElement termin in platnosc.Elements(ns + "TerminPlatnosci"))
                    sb.Append("<div>Termin płatności: ").Append(Tekst(termin, ns, "Termin")).Append("</div>");
                if (Tekst(platnosc, ns, "Zaplacono") == "1")
                    sb.Append("<div>Zapłacono: ").Append(Tekst(platnosc, ns, "DataZaplaty")).Append("</div>");
                foreach (XElement rachunek in platnosc.Elements(ns + "RachunekBankowy"))
                    sb.Append("<div>Rachunek: ").Append(Tekst(rachunek, ns, "NrRB")).Append(' ')
                      .Append(Tekst(rachunek, ns, "NazwaBanku")).Append("</div>");
            }
            foreach (XElement info in faktura.Element(ns + "Stopka")?.Elements(ns + "Informacje") ?? Enumerable.Empty<XElement>())
                sb.Append("<p>").Append(Tekst(info, ns, "StopkaFaktury")).Append("</p>");
            sb.Append("QR-Code</body></html>");
            return sb.ToString();
        }

        private static void Podmiot(StringBuilder sb, XElement podmiot, XNamespace ns)
        {
            // A missing party leaves only the Sprzedawca or Nabywca heading in its cell.
            if (podmiot == null) return;
            XElement dane = podmiot.Element(ns + "DaneIdentyfikacyjne");
            XElement adres = podmiot.Element(ns + "Adres");
            sb.Append(Tekst(dane, ns, "Nazwa")).Append("<br/>");
            if (Tekst(dane, ns, "NIP") != "")
                sb.Append("NIP: ").Append(Tekst(dane, ns, "NIP")).Append("<br/>");
            // For example, KodUE "DE" and NrVatUE "123456789" print as "DE123456789".
            if (Tekst(dane, ns, "NrVatUE") != "")
                sb.Append("VAT UE: ").Append(Tekst(dane, ns, "KodUE")).Append(Tekst(dane, ns, "NrVatUE")).Append("<br/>");
            sb.Append(Tekst(adres, ns, "AdresL1")).Append("<br/>").Append(Tekst(adres, ns, "AdresL2")).Append("<br/>")
              .Append(Tekst(adres, ns, "KodKraju"));
        }

        private static string Tekst(XElement element, XNamespace ns, string nazwa)
        {
            // The string cast gives null for a missing child and ?. covers a missing parent, so
            // both become "" before encoding; "A & B" becomes "A &amp; B".
            return WebUtility.HtmlEncode((string)element?.Element(ns + nazwa) ?? "");
        }
    }
}
