using System;

namespace ZaldeVel.Sprzedaz.Numeracja
{
    /// <summary>
    /// Numer dokumentu sprzedaży (tabela dok) według formuły z typdok, np. "FV/#n/#r".
    /// Znaczniki formuły: #n numer, #N numer czterocyfrowy, #2N/#3N/#5N numer dwu-, trzy-, pięciocyfrowy,
    /// #r rok dwucyfrowy, #R rok czterocyfrowy, #m miesiąc, #M miesiąc dwucyfrowy.
    /// Typdok.nr to ostatni nadany numer; przy numeracji miesięcznej (mc) w nowym miesiącu liczy się od 1.
    /// </summary>
    internal class KolejnyNumerDokumentu
    {
        protected cTypDok typDok;
        protected int idTypu;
        protected DateTime data;
        private int numer;

        /// <summary>
        /// Pełny numer dokumentu, np. "FV/5/26".
        /// </summary>
        internal string NumerDokumentu { get; private set; } = "";

        /// <summary>
        /// Sam numer kolejny jako tekst, np. "5".
        /// </summary>
        internal string NumerBierzacy
        {
            get { return numer.ToString(); }
        }

        internal KolejnyNumerDokumentu(int typ, DateTime dataDokumentu)
        {
            idTypu = typ;
            data = dataDokumentu;
            typDok = new cTypDok(typ);
        }

        /// <summary>
        /// Czy dokument o takim pełnym numerze już jest w tabeli dokumentów.
        /// </summary>
        protected virtual bool CzyNumerZajety(string numerDokumentu)
        {
            return new cDok().CzyJestIdPoNumerze(numerDokumentu) != 0;
        }

        /// <summary>
        /// Nowy numer: nowyNr, gdy podany (większy od 0), inaczej następny wolny.
        /// </summary>
        internal void NowyNumerDokumentu(int nowyNr)
        {
            Ustaw(nowyNr > 0 ? nowyNr : NastepnyWolny(Nastepny()));
        }

        /// <summary>
        /// Numer jest zajęty: pierwszy wolny po nim.
        /// </summary>
        internal void KolejnyNumer(int zajetyNr)
        {
            Ustaw(NastepnyWolny(zajetyNr > 0 ? zajetyNr + 1 : Nastepny()));
        }

        /// <summary>
        /// Przy zapisie: nr, a gdy zajęty, pierwszy wolny po nim; licznik typu dokumentu zostaje zapisany.
        /// </summary>
        internal void SprawdzNumer(int nr)
        {
            Ustaw(NastepnyWolny(nr > 0 ? nr : Nastepny()));
            // Without monthly numbering the counter only grows, so a filled gap does not lower it.
            if (typDok.mc == 1 || numer > typDok.nr)
            {
                typDok.nr = numer;
                typDok.KolejnyNumer(idTypu);
            }
        }

        /// <summary>
        /// Numer po ostatnim nadanym. Przy numeracji miesięcznej: gdy ostatniego numeru nie ma w miesiącu daty
        /// dokumentu, miesiąc jest nowy i liczy się od 1.
        /// </summary>
        protected int Nastepny()
        {
            int ostatni = typDok.nr;
            if (typDok.mc == 1 && (ostatni < 1 || !CzyNumerZajety(Formatuj(ostatni))))
                return 1;
            return ostatni + 1;
        }

        private int NastepnyWolny(int nr)
        {
            while (CzyNumerZajety(Formatuj(nr)))
                nr++;
            return nr;
        }

        private void Ustaw(int nr)
        {
            numer = nr;
            NumerDokumentu = Formatuj(nr);
        }

        /// <summary>
        /// Pełny numer dla numeru kolejnego nr według formuły typu dokumentu.
        /// </summary>
        protected string Formatuj(int nr)
        {
            string formula = typDok.format;
            if (string.IsNullOrEmpty(formula))
                formula = "#n";
            return formula
                .Replace("#2N", nr.ToString("00"))
                .Replace("#3N", nr.ToString("000"))
                .Replace("#5N", nr.ToString("00000"))
                .Replace("#N", nr.ToString("0000"))
                .Replace("#n", nr.ToString())
                .Replace("#R", data.ToString("yyyy"))
                .Replace("#r", data.ToString("yy"))
                .Replace("#M", data.ToString("MM"))
                .Replace("#m", data.Month.ToString());
        }
    }

    /// <summary>
    /// Numer dokumentu finansowego (tabela finanse).
    /// </summary>
    internal class KolejnyNumerFinanse : KolejnyNumerDokumentu
    {
        internal KolejnyNumerFinanse(int typ, DateTime dataDokumentu) : base(typ, dataDokumentu)
        {
        }

        protected override bool CzyNumerZajety(string numerDokumentu)
        {
            return new cFinanse().CzyJestIdPoNumerze(numerDokumentu) != 0;
        }
    }

    /// <summary>
    /// Numer listu przewozowego CMR (tabela cmr).
    /// </summary>
    internal class KolejnyNumerCMR : KolejnyNumerDokumentu
    {
        internal KolejnyNumerCMR(int typ, DateTime dataDokumentu) : base(typ, dataDokumentu)
        {
        }

        protected override bool CzyNumerZajety(string numerDokumentu)
        {
            return new cCMR().CzyJestIdPoNumerze(numerDokumentu) != 0;
        }
    }

    /// <summary>
    /// Numer noty korygującej (tabela nota).
    /// </summary>
    internal class KolejnyNumerNota : KolejnyNumerDokumentu
    {
        internal KolejnyNumerNota(int typ, DateTime dataDokumentu) : base(typ, dataDokumentu)
        {
        }

        protected override bool CzyNumerZajety(string numerDokumentu)
        {
            return new cNota().CzyJestIdPoNumerze(numerDokumentu) != 0;
        }
    }
}
