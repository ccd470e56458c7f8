/*
 * Names the nazwa column and exposes it, with the setter passing values through
 * cFunkcje.KonwersjaDoSql.
 */
namespace ZaldeVel
{
    class cWerPola : cDane
    {
        internal const string Pole_NAZWA = "nazwa";
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
    }
}
