namespace ZaldeVel.Operacje.Firma
{
    /// <summary>
    /// Company details with a parallel set for the registered office: each field ending in Sp is
    /// the office counterpart of the field without it.
    /// </summary>
    internal interface IcFirma
    {
        #region wlasciwosci
        /// <summary>
        /// Nazwa miejscowości
        /// </summary>
        string Miejscowosc { get; set; }

        /// <summary>
        /// Miejscowość siedziby
        /// </summary>
        string MiejscowoscSp { get; set; }

        /// <summary>
        /// Pełna Nazwa firmy
        /// </summary>
        string Nazwa { get; set; }

        /// <summary>
        /// Pełna nazwa siedziby
        /// </summary>
        string NazwaSp { get; set; }

        /// <summary>
        /// Numer NIP
        /// </summary>
        string Nip { get; set; }

        /// <summary>
        /// Pairs with Nip2Sp in the same way as Nip and NipSp.
        /// </summary>
        string Nip2 { get; set; }

        string Nip2Sp { get; set; }

        /// <summary>
        /// Numer NIP w siedzibie firmy
        /// </summary>
        string NipSp { get; set; }

        /// <summary>
        /// Numer domu i numer mieszkania
        /// </summary>
        string Nr { get; set; }

        /// <summary>
        /// Nr domu
        /// </summary>
        string NrDomu { get; set; }

        /// <summary>
        /// Nr domu siedziby
        /// </summary>
        string NrDomuSp { get; set; }

        /// <summary>
        /// Nr mieszkania siedziby
        /// </summary>
        string NrLokaluSp { get; set; }

        /// <summary>
        /// Numer regon
        /// </summary>
        string Regon { get; set; }

        /// <summary>
        /// Regon siedziby
        /// </summary>
        string RegonSp { get; set; }

        /// <summary>
        /// Ulica pełna .... z nr dom i mieszkaniem
        /// </summary>
        string UlicaPelna { get; }

        /// <summary>
        /// ulica pełna siedziby
        /// </summary>
        string UlicaPelnaSp { get; }

        /// <summary>
        /// Nazwa ulicy
        /// </summary>
        string Ulica { get; set; }

        /// <summary>
        /// Street name for the registered office; UlicaPelnaSp is read-only and is expected to
        /// build on it.
        /// </summary>
        string UlicaSp { get; set; }

        string BDO { get; set; }

        string BDOSp { get; set; }

        /// <summary>
        /// Country is held both as an id and as text, for the office here and for the company in
        /// Kraj_id and Kraj; the two are separate properties, so each must be set.
        /// </summary>
        int KrajSp_id { get; set; }

        string KrajSp { get; set; }

        string KrsSp { get; set; }

        string Kraj { get; set; }

        /// <summary>
        /// Separate from Kraj, so changing the text alone leaves the id as it was.
        /// </summary>
        int Kraj_id { get; set; }

        string Krs { get; set; }

        string Tlo { get; set; }

        string Opis { get; set; }

        string Osoba { get; set; }

        string PodstawaZwolnienia { get; set; }

        string Tel1 { get; set; }

        string Tel2 { get; set; }

        string Logo { get; set; }

        string Fax { get; set; }

        string WWW { get; set; }

        /// <summary>
        /// adres Email firmy
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// adres Nadawcy wyświetlany jako Od..
        /// </summary>
        string EmailFrom { get; set; }

        /// <summary>
        /// Hasło skrzynki dla danego adresu
        /// </summary>
        string EmailSmtpPass { get; set; }

        /// <summary>
        /// Numer portu SMTP - opcjonalny.
        /// </summary>
        string EmailSmtpPort { get; set; }

        /// <summary>
        /// Nazwa serwera SMTP skrzynki pocztowej. Firmy korzystające z serwera bezpośrednio
        /// mogą również wpisać tu adres IP zamiast nazwy.
        /// </summary>
        string EmailSmtpServer { get; set; }

        /// <summary>
        /// true jeśli ssl
        /// </summary>
        int EmailSmtpSsl { get; set; }

        /// <summary>
        /// Login do skrzynki pocztowej
        /// </summary>
        string EmailSmtpUser { get; set; }

        /// <summary>
        /// Tytuł wyświetlany w poczcie
        /// </summary>
        string EmailSubject { get; set; }

        string EmailBody { get; set; }

        string EmailUdw { get; set; }

        /// <summary>
        /// An int flag, not a bool, in the same style as EmailSmtpSsl.
        /// </summary>
        int ZwolnieVat { get; set; }

        string Wystawienie { get; set; }

        string Vtt { get; set; }

        string Gw { get; set; }

        string Adres { get; set; }

        /// <summary>
        /// Linia 1 adresu.
        /// </summary>
        string Adres1 { get; set; }

        /// <summary>
        /// Linia 2 adresu.
        /// </summary>
        string Adres2 { get; set; }

        /// <summary>
        /// Linia 3 adresu.
        /// </summary>
        string Adres3 { get; set; }

        /// <summary>
        /// Linia 4 adresu.
        /// </summary>
        string Adres4 { get; set; }

        /// <summary>
        /// Linia 5 adresu.
        /// </summary>
        string Adres5 { get; set; }

        /// <summary>
        /// Nazwa banku
        /// </summary>
        string Bank { get; set; }

        /// <summary>
        /// Linia 1 banku.
        /// </summary>
        string Bank1 { get; set; }

        /// <summary>
        /// Linia 2 banku.
        /// </summary>
        string Bank2 { get; set; }

        /// <summary>
        /// Linia 3 banku.
        /// </summary>
        string Bank3 { get; set; }

        /// <summary>
        /// Linia 4 banku.
        /// </summary>
        string Bank4 { get; set; }

        /// <summary>
        /// Linia 5 banku.
        /// </summary>
        string Bank5 { get; set; }

        /// <summary>
        /// Numbered 1 to 5 like the Adres and Bank lines, so each set has five separate entries.
        /// </summary>
        string Nr1 { get; set; }

        string Nr2 { get; set; }

        string Nr3 { get; set; }

        string Nr4 { get; set; }

        string Nr5 { get; set; }

        /// <summary>
        /// nr mieszkania
        /// </summary>
        string NrLokalu { get; set; }

        string Config { get; set; }

        /// <summary>
        /// Kod pocztowy
        /// </summary>
        string KodPoczt { get; set; }

        /// <summary>
        /// Kod pocztowy siedziby
        /// </summary>
        string KodPocztSp { get; set; }
        #endregion

    }
}
