/*
 * Translates the program's internal document-type codes into the document-type codes written to
 * EDI++ files, with one mapping for sales documents and one for purchase documents. Matching is
 * exact and case-sensitive. Any code that is not listed falls back to the plain invoice code of
 * its kind, so both methods return a non-null code even for null input.
 */
namespace ZaldeVel.Operacje.EPP
{
    internal static class cTypDokDlaEpp
    {
        /// <summary>
        /// Several source types collapse into one target. WDT, RUP, FVW, ZAL and FVWOSS all become
        /// FS, and their corrections become KFS. RAW and RAC both become RS, and KRAW and KRA both
        /// become KRS. An unknown code such as "XYZ", or null, matches no case and keeps the FS
        /// default.
        /// </summary>
        internal static string DokumentSprzedazowy(string typDok)
        {
            string typDokumentu = "FS";     // Sprzedażowy faktura

            switch (typDok)
            {
                case "FV":
                    typDokumentu = "FS";    // Faktura VAT
                    break;

                case "KFV":
                    typDokumentu = "KFS";   // Korekta faktury VAT
                    break;

                case "FM":
                    typDokumentu = "FM";    // Faktura marża
                    break;

                case "KFM":
                    typDokumentu = "KFM";   // Korekta faktury marża
                    break;

                case "WDT":
                    typDokumentu = "FS";    // faktura WDT
                    break;

                case "KWDT":
                    typDokumentu = "KFS";   // korekta WDT
                    break;

                case "PAR":
                    typDokumentu = "PA";    // paragon
                    break;

                case "KPA":
                    typDokumentu = "KPA";   // korekta paragonu
                    break;

                case "RUP":
                    typDokumentu = "FS";    // rejestr upusczajacy
                    break;

                case "KRU":
                    typDokumentu = "KFS";   // korekta rejestru upuszczajacego
                    break;

                case "FVW":
                    typDokumentu = "FS";    // autowinietka
                    break;

                case "KFVW":
                    typDokumentu = "KFS";   // korekta autowinietki
                    break;

                case "RAW":
                    typDokumentu = "RS";    // rachunek
                    break;

                case "KRAW":
                    typDokumentu = "KRS";   //  korekta rachunku
                    break;

                case "RAC":
                    typDokumentu = "RS";   // rachunek
                    break;

                case "KRA":
                    typDokumentu = "KRS";   //  korekta rachunku
                    break;

                case "ZAL":
                    typDokumentu = "FS";    // faktura zaliczkowa
                    break;

                case "KZAL":
                    typDokumentu = "KFS";   // korekta faktury zaliczkowej
                    break;

                case "FVWOSS":
                    typDokumentu = "FS";    // faktura sprzedaz
                    break;

                case "KFVWOSS":
                    typDokumentu = "KFS";   // korekta faktury sprzedaz
                    break;
            }

            return typDokumentu;
        }

        /// <summary>
        /// Only FZ and KFZ are recognised, and each maps to itself, so the switch changes the
        /// result only for KFZ. Any other input, including "kfz" or a sales code such as "KFV",
        /// returns the FZ default.
        /// </summary>
        internal static string DokumentZakupowy( string typDok)
        {
            string typDokumentu = "FZ";     // Zakupowy faktura

            switch (typDok)
            {
                case "FZ":
                    typDokumentu = "FZ";
                    break;

                case "KFZ":
                    typDokumentu = "KFZ";
                    break;
            }

            return typDokumentu;
        }
    }
}
