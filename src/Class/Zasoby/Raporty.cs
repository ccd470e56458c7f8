/*
 * Holds 54 report names as string constants, grouped into the regions faktury, finanse, raporty,
 * finansowe, paczkowe, rejestry, upomnienia and towary, plus three ungrouped at the end. Each
 * value is spelled exactly like its constant's name, and no two values repeat. Being const, they
 * fit wherever a compile-time string is required, such as switch case labels.
 */
namespace ZaldeVel.Class.Zasoby
{
    internal static class Raporty
    {
        #region faktury
        /// <summary>
        /// All seven values in this region start with wydrukFaktura, and no constant outside it
        /// does, so a prefix test on that text matches exactly these seven.
        /// </summary>
        public const string wydrukFaktura = "wydrukFaktura";
        public const string wydrukFakturaB = "wydrukFakturaB";
        public const string wydrukFakturaOO = "wydrukFakturaOO";
        public const string wydrukFakturaDLprawy = "wydrukFakturaDLprawy";
        public const string wydrukFakturaDLlewy = "wydrukFakturaDLlewy";
        public const string wydrukFakturaPrzelew = "wydrukFakturaPrzelew";
        public const string wydrukFakturaKrotka = "wydrukFakturaKrotka";
        #endregion

        #region finanse
        public const string wydrukFinanseKP = "wydrukFinanseKP";
        public const string wydrukFinanse = "wydrukFinanse";
        public const string wydrukKP = "wydrukKP";
        public const string wydrukWPlatnosci = "wydrukWPlatnosci";
        public const string wydrukWRaportKasowy = "wydrukWRaportKasowy";
        public const string wydrukWSprzedazHandlowiec = "wydrukWSprzedazHandlowiec";
        public const string wydrukWKilometry = "wydrukWKilometry";
        /// <summary>
        /// wydrukWKilometry2 is a separate value that differs from wydrukWKilometry only by the
        /// trailing 2, so a StartsWith test for wydrukWKilometry would match both and only exact
        /// comparison tells them apart.
        /// </summary>
        public const string wydrukWKilometry2 = "wydrukWKilometry2";
        public const string wydrukWPaliwa = "wydrukWPaliwa";
        public const string wydrukKopertaSeryjna = "wydrukKopertaSeryjna";
        public const string wydrukWNieRozliczonaKontrahentom = "wydrukWNieRozliczonaKontrahentom";
        public const string wydrukWNieRozliczonaSprzedaz = "wydrukWNieRozliczonaSprzedaz";
        public const string wydrukWSprzedazParagonow = "wydrukWSprzedazParagonow";
        #endregion

        #region raporty
        public const string wydrukNadanie_new = "wydrukNadanie_new";
        /// <summary>
        /// This is the only constant whose value does not begin with wydruk, so code that selects
        /// these names by that prefix would skip it.
        /// </summary>
        public const string ZestawieniSprzedazyZaOkresKontrahentom = "ZestawieniSprzedazyZaOkresKontrahentom";
        public const string wydrukWSprzedazTowarowKontrahenta = "wydrukWSprzedazTowarowKontrahenta";
        public const string wydrukWykresObrotyTowary = "wydrukWykresObrotyTowary";
        public const string wydrukWykresObrotyKlientowKolowy = "wydrukWykresObrotyKlientowKolowy";
        #endregion

        #region finansowe
        public const string wydrukNota = "wydrukNota";
        public const string wydrukPrzelew = "wydrukPrzelew";
        public const string wydrukPrzelewUrzad = "wydrukPrzelewUrzad";
        public const string wydrukPrzelewZUS = "wydrukPrzelewZUS";
        public const string wydrukNotaOdsetkowa = "wydrukNotaOdsetkowa";
        #endregion

        #region paczkowe
        public const string wydrukPaczka24 = "wydrukPaczka24";
        public const string wydrukPaczka = "wydrukPaczka";
        public const string wydrukPrzelewPaczka = "wydrukPrzelewPaczka";
        #endregion

        #region rejestry
        /// <summary>
        /// The Rejstr spelling appears in both the name and the value, and changing only one of
        /// them would break the name-equals-value pattern the class keeps.
        /// </summary>
        public const string wydrukRejstrSprzedazyMarza = "wydrukRejstrSprzedazyMarza";
        public const string wydrukRejstrSprzedazyWaluta = "wydrukRejstrSprzedazyWaluta";
        public const string wydrukRejstrSprzedazy = "wydrukRejstrSprzedazy";
        public const string wydrukRejstrZakupow = "wydrukRejstrZakupow";
        public const string wydrukRejstrSprzedazyOSS = "wydrukRejstrSprzedazyOSS";
        public const string wydrukRejstrSprzedazyParagonow = "wydrukRejstrSprzedazyParagonow";
        /// <summary>
        /// wydrukWSprzedaz is also a prefix of wydrukWSprzedazHandlowiec, wydrukWSprzedazParagonow,
        /// wydrukWSprzedazTowarowKontrahenta and wydrukWSprzedazTowarow, so only exact comparison
        /// separates it from them.
        /// </summary>
        public const string wydrukWSprzedaz = "wydrukWSprzedaz";
        #endregion

        #region upomnienia
        public const string wydrukPonaglenieDoZaplaty = "wydrukPonaglenieDoZaplaty";
        public const string wydrukWezwanieDoZaplaty = "wydrukWezwanieDoZaplaty";
        #endregion

        #region towary
        public const string wydrukWArkuszSpisZNatury = "wydrukWArkuszSpisZNatury";
        public const string wydrukWCennik = "wydrukWCennik";
        public const string wydrukWInwentaryzacja = "wydrukWInwentaryzacja";
        public const string wydrukWObrotyTowarow = "wydrukWObrotyTowarow";
        public const string wydrukWRemanent = "wydrukWRemanent";
        public const string wydrukWSpisZNatury = "wydrukWSpisZNatury";
        public const string wydrukWSprzedazTowarow = "wydrukWSprzedazTowarow";
        public const string wydrukWStanIlosciowy = "wydrukWStanIlosciowy";
        public const string wydrukWZyskiTowarow = "wydrukWZyskiTowarow";
        #endregion

        /// <summary>
        /// These three sit outside any region; regions only fold the editor view and do not change
        /// how the constants are reached.
        /// </summary>
        public const string wydrukCmr = "wydrukCmr";
        public const string wydrukEtykieta = "wydrukEtykieta";
        public const string wydrukHtml = "wydrukHtml";
    }
}
