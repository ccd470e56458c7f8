using System.Text.RegularExpressions;
using ZaldeVel.Translate;

namespace ZaldeVel.Class
{
    internal class Formatowanie
    {
        // Number words are the keys of the Tlumaczenie table, spaces included (" jeden ", " tysiąc "),
        // so each piece is translated on its own and the pieces are joined as they come.
        private static readonly string[] jednosci = { "", " jeden ", " dwa ", " trzy ", " cztery ", " pięć ", " sześć ", " siedem ", " osiem ", " dziewięć " };
        private static readonly string[] nastki = { " dziesięć ", " jedenaście ", " dwanaście ", " trzynaście ", " czternaście ", " piętnaście ", " szesnaście ", " siedemnaście ", " osiemnaście ", " dziewiętnaście " };
        private static readonly string[] dziesiatki = { "", "", " dwadzieścia ", " trzydzieści ", " czterdzieści ", " pięćdziesiąt ", " sześćdziesiąt ", " siedemdziesiąt ", " osiemdziesiąt ", " dziewięćdziesiąt " };
        private static readonly string[] setki = { "", " sto ", " dwieście ", " trzysta ", " czterysta ", " pięćset ", " sześćset ", " siedemset ", " osiemset ", " dziewięćset " };

        /// <summary>
        /// Kwota słownie w języku wydruku (kody jak w Tlumaczenie.jezyk: "pl", "en", "de-pl", ...).
        /// Pusta waluta oznacza złote z odmianą i grosze, np. 123.45 → "sto dwadzieścia trzy złote
        /// czterdzieści pięć groszy". Inna waluta jest wpisana po kwocie, a część ułamkowa jako setne,
        /// np. (10.05, "EUR") → "dziesięć EUR pięć setnych"; "zł" i "PLN" mają grosze.
        /// </summary>
        internal static string KwotaSlownie(decimal kwota, string waluta, string jezyk)
        {
            Tlumaczenie tlumaczenie = new Tlumaczenie { jezyk = jezyk };
            waluta = (waluta ?? "").Trim();

            string wynik = "";
            if (kwota < 0)
            {
                wynik = tlumaczenie.tlumacz("minus ");
                kwota = -kwota;
            }
            kwota = decimal.Round(kwota, 2);
            long calosc = (long)decimal.Truncate(kwota);
            int grosze = (int)((kwota - calosc) * 100);

            wynik += Liczba(calosc, tlumaczenie);

            if (waluta == "")
                wynik += " " + tlumaczenie.tlumacz(Odmiana(calosc, "złoty", "złote", "złotych"));
            else
                wynik += " " + tlumaczenie.tlumacz(waluta);

            wynik += " " + Liczba(grosze, tlumaczenie);
            if (waluta == "" || waluta == "zł" || waluta.ToUpper() == "PLN")
                wynik += " " + tlumaczenie.tlumacz(Odmiana(grosze, "grosz", "grosze", "groszy"));
            else
                wynik += " " + tlumaczenie.tlumacz("setnych");

            return Regex.Replace(wynik, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Liczba słownie, do 999 999 999 999 (miliony liczone jak tysiące).
        /// </summary>
        private static string Liczba(long liczba, Tlumaczenie tlumaczenie)
        {
            if (liczba == 0)
                return tlumaczenie.tlumacz("zero ");

            string wynik = "";
            long miliony = liczba / 1000000;
            int tysiace = (int)(liczba / 1000 % 1000);
            int reszta = (int)(liczba % 1000);

            if (miliony == 1)
                wynik += tlumaczenie.tlumacz("jeden milion ");
            else if (miliony > 1)
                wynik += Trojka((int)(miliony % 1000), tlumaczenie) + tlumaczenie.tlumacz(Odmiana(miliony, " milion ", " miliony ", " milionów "));

            if (tysiace == 1)
                wynik += tlumaczenie.tlumacz(wynik == "" ? "jeden tysiąc " : " tysiąc ");
            else if (tysiace > 1)
                wynik += Trojka(tysiace, tlumaczenie) + tlumaczenie.tlumacz(Odmiana(tysiace, " tysiąc ", " tysiące ", " tysięcy "));

            wynik += Trojka(reszta, tlumaczenie);
            return wynik;
        }

        /// <summary>
        /// Liczba 0-999 słownie (0 daje pusty tekst).
        /// </summary>
        private static string Trojka(int liczba, Tlumaczenie tlumaczenie)
        {
            string wynik = tlumaczenie.tlumacz(setki[liczba / 100]);
            int dwieCyfry = liczba % 100;
            if (dwieCyfry >= 10 && dwieCyfry < 20)
                return wynik + tlumaczenie.tlumacz(nastki[dwieCyfry - 10]);
            return wynik + tlumaczenie.tlumacz(dziesiatki[dwieCyfry / 10]) + tlumaczenie.tlumacz(jednosci[dwieCyfry % 10]);
        }

        /// <summary>
        /// Polska odmiana po liczebniku: 1 → pojedyncza, 2-4 (bez 12-14) → mnoga, reszta → dopełniacz.
        /// </summary>
        private static string Odmiana(long liczba, string jeden, string dwa, string piec)
        {
            if (liczba == 1)
                return jeden;
            long dwieCyfry = liczba % 100;
            long cyfra = liczba % 10;
            if (cyfra >= 2 && cyfra <= 4 && (dwieCyfry < 12 || dwieCyfry > 14))
                return dwa;
            return piec;
        }
    }
}
