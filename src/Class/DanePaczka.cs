namespace ZaldeVel.Class
{
    /// <summary>
    /// Adres na kopertę, etykietę lub potwierdzenie nadania (z nadawcą).
    /// </summary>
    public class DanePaczka
    {
        public string Adresat = "";
        public string Adresat2 = "";
        public string Adres = "";
        public string Kod = "";
        public string Miasto = "";
        public string Kraj = "";
        public string Nadawca = "";
        public string Nadawca_ulica = "";
        public string Nadawca_kod = "";
        public string Nadawca_Miasto = "";
    }
}
