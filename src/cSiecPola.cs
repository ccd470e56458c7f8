/*
 * Getters read nazwa and nazwa2 from the current record; setters escape values into _nazwa2 and
 * cDane's _nazwa.
 */
namespace ZaldeVel
{
    internal class cSiecPola : cDane
    {
        protected string _nazwa2;



        public string nazwa2
        {
            get { return daneZBazy.wartoscTekstowa("nazwa2"); }
            set { _nazwa2 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa("nazwa"); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
    }
}
