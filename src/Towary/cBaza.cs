/*
 * Groups table and column names under Towar, Pozycja and Dokument, each through a nested static
 * class cBaza, so query code can write Pozycja.cBaza.Ilosc. Each member is const, so it compiles
 * to the value of the constant it names, and a change there takes effect here at the next build.
 * Nothing here holds state or runs code.
 */
namespace ZaldeVel.Towary
{
    /// <summary>
    /// Nazwy tabel i kolumn, pod którymi wZyskiTowarowWPF buduje zapytanie; te same wartości co
    /// TABELA i stałe c*Pola.
    /// </summary>
    internal static class Towar
    {
        internal static class cBaza
        {
            internal const string Towary = TABELA.TOWAR;
            internal const string NazwaTowaru = cTowaryPola.Pole_NAZWA;
            internal const string CenaZakupu = cTowaryPola.Pole_CENA_ZAKUPU;
        }
    }

    internal static class Pozycja
    {
        internal static class cBaza
        {
            /// <summary>
            /// The table member is Baza here and in Dokument but Towary in Towar, so each class
            /// must be used with its own member names.
            /// </summary>
            internal const string Baza = TABELA.POZYCJE;
            internal const string IDTow = cPozycjaPola.Pole_IDTOW;
            internal const string Indeks = cPozycjaPola.Pole_INDEKS;
            internal const string Nazwa = cPozycjaPola.Pole_NAZWA;
            internal const string JM = cPozycjaPola.Pole_JM;
            internal const string Ilosc = cPozycjaPola.Pole_ILOSC;
            internal const string IloscOld = cPozycjaPola.Pole_ILOSC_OLD;
            internal const string Netto = cPozycjaPola.Pole_NETTO;
            internal const string VATW = cPozycjaPola.Pole_VATW;
            internal const string Brutto = cPozycjaPola.Pole_BRUTTO;
            internal const string NrDok = cPozycjaPola.Pole_NRDOK;
        }
    }

    internal static class Dokument
    {
        internal static class cBaza
        {
            internal const string Baza = TABELA.DOK;
        }
    }
}
