/*
 * Groups internal string constants so code elsewhere in the assembly names each identifier through
 * one field instead of repeating its literal.
 */
using System;

namespace ZaldeVel
{
    class TABELA
    {
        /// <summary>
        /// Being const, each value is copied into the calling code at compile time, so a changed
        /// value reaches callers only after they are rebuilt.
        /// </summary>
        internal const String FIRMA = "firma";

        internal const String KSEF = "ksef";
        internal const String FINANSE = "finanse";
        internal const String FINANSE_POZ = "finanse_poz";
        internal const String KSEF_DOKUMENTY = "ksef_dokumenty";
        internal const String KSEF_LOG = "ksef_log";

        internal const String CMR = "cmr";
        internal const String CMR_POZ = "cmr_poz";

        internal const String RAPORT_KASOWY = "raport_kasowy";

        internal const String DOKHAND = "dokhand";

        internal const String HANDLOWIEC = "handlowiec";

        internal const String KILOMETRY = "kilometry";
        internal const String PALIWO = "paliwo";
        internal const String SAMOCHOD = "samochod";
        internal const String TRASY = "trasy";

        internal const String BIALALISTA = "bialalista";
        internal const String KLIENCI = "klienci";
        internal const String NOTA = "nota";
        internal const String BANKI = "banki";

        internal const String UZYTKOWNIK = "uzytkownik";
        internal const String UZYTKOWNIK_LOG = "uzytkownik_log";
        internal const String PRZELEW = "przelew";
        internal const String SLOWNIK = "slownik";
        internal const String TYPDOK = "typdok";
        internal const String DOK = "dok";
        /// <summary>
        /// The field name and its value differ, so a text search for this identifier must look for
        /// "dane", not "pozycje".
        /// </summary>
        internal const String POZYCJE = "dane";
        internal const String VAT = "vat";
        internal const String WER = "wer";
        internal const String PARAMETRY = "parametry";
        internal const String POWIAZANIE = "powiazanie";

        internal const String TOWAR = "towar";
        internal const String INWENT = "inwent";
        internal const String INWENT_POZ = "inwent_poz";
        internal const String KATEGORIE = "kategorie";
    }
}
