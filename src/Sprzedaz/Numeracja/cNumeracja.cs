using System;

namespace ZaldeVel.Sprzedaz.Numeracja
{
    /// <summary>
    /// Numer nowego dokumentu dla okien CMR i potwierdzeń wywozu; listy CMR (rodzaj 7) są w tabeli cmr,
    /// pozostałe dokumenty w tabeli dok.
    /// </summary>
    internal class cNumeracja : KolejnyNumerDokumentu
    {
        internal string numerDokumentu
        {
            get { return NumerDokumentu; }
        }

        internal int Nr
        {
            get { return Convert.ToInt32(NumerBierzacy); }
        }

        internal cNumeracja(int typ, DateTime dataDokumentu) : base(typ, dataDokumentu)
        {
        }

        internal void GenerujNumerDokumentu(int nowyNr)
        {
            NowyNumerDokumentu(nowyNr);
        }

        protected override bool CzyNumerZajety(string numerDokumentu)
        {
            if (typDok.rodzaj.ToString() == cTypDokPola.RODZAJ_CMR)
                return new cCMR().CzyJestIdPoNumerze(numerDokumentu) != 0;
            return base.CzyNumerZajety(numerDokumentu);
        }
    }
}
