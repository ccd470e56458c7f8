using System.Windows.Forms;

namespace ZaldeVel.Class
{
    public static class cRozszerzenia
    {
        /// <summary>
        /// Skraca tekst do podanej liczby znaków; null daje null.
        /// </summary>
        public static string PrzytnijTekst(this string tekst, int dlugosc)
        {
            if (tekst == null || tekst.Length <= dlugosc)
                return tekst;
            return tekst.Substring(0, dlugosc);
        }

        /// <summary>
        /// Suma kontrolna NIP (10 cyfr, wagi 6,5,7,2,3,4,5,6,7, reszta z dzielenia przez 11).
        /// </summary>
        public static bool IsValidNIP(string nip)
        {
            int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            if (nip == null || nip.Length != 10 || !nip.All(char.IsDigit))
                return false;
            int suma = 0;
            for (int i = 0; i < wagi.Length; i++)
                suma += (nip[i] - '0') * wagi[i];
            int kontrolna = suma % 11;
            return kontrolna != 10 && kontrolna == nip[9] - '0';
        }

        /// <summary>
        /// Suma kontrolna REGON, 9 lub 14 cyfr (reszta z dzielenia przez 11, 10 liczy się jako 0).
        /// </summary>
        public static bool IsValidREGON(string regon)
        {
            int[] wagi;
            if (regon == null || !regon.All(char.IsDigit))
                return false;
            if (regon.Length == 9)
                wagi = new int[] { 8, 9, 2, 3, 4, 5, 6, 7 };
            else if (regon.Length == 14)
                wagi = new int[] { 2, 4, 8, 5, 0, 9, 7, 3, 6, 1, 2, 4, 8 };
            else
                return false;
            int suma = 0;
            for (int i = 0; i < wagi.Length; i++)
                suma += (regon[i] - '0') * wagi[i];
            int kontrolna = suma % 11;
            if (kontrolna == 10)
                kontrolna = 0;
            return kontrolna == regon[wagi.Length] - '0';
        }

        /// <summary>
        /// Zaznacza w liście banki, których id są w idBankow (rozdzielone przecinkami, np. "3,7"), a pozostałe odznacza.
        /// Gdy idBankow jest puste i tylkoWybrane == false, zaznacza banki oznaczone w danych firmy jako domyślne.
        /// </summary>
        public static void ZaznaczWybraneBanki(CheckedComboBox lista, string idBankow, bool tylkoWybrane)
        {
            List<string> wybrane = (idBankow ?? "").Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
            if (wybrane.Count == 0 && !tylkoWybrane)
            {
                IZestawRekordowService domyslne = new ZestawRekordowService("select id from banki where domyslny = 1");
                while (!domyslne.czyKoniec())
                {
                    wybrane.Add(domyslne.wartoscCalkowita("id").ToString());
                    domyslne.nastepnyRekord();
                }
            }
            for (int i = 0; i < lista.Items.Count; i++)
            {
                CCBoxItem bank = lista.Items[i] as CCBoxItem;
                lista.SetItemChecked(i, bank != null && wybrane.Contains(bank.Value.ToString()));
            }
        }
    }
}
