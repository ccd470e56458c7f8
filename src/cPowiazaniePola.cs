/*
 * Column names, type codes and properties for the powiazanie table. Getters read the current row
 * of daneZBazy, and setters stage values in the protected fields that cPowiazanie.Dodaj and Zapisz
 * write into the table.
 */
namespace ZaldeVel
{
    internal class cPowiazaniePola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_DOK_ID = "dok_id";
        internal const string Pole_DOK_NR = "dok_nr";
        internal const string Pole_DOKZ_ID = "dokz_id";
        internal const string Pole_DOKZ_NR = "dokz_nr";
        internal const string Pole_TYP = "typ";
        internal const string Pole_TYPZ = "typz";

        protected int _dok_id;
        protected int _dokZ_id;
        protected string _dok_nr;
        protected string _dokZ_nr;
        protected int _typ;
        protected int _typZ;

        /// <summary>
        /// Codes for typ and typz: the link helpers and the 5003 repair use 1 for a cCMR document
        /// and 0 for a cDok document.
        /// </summary>
        public const int TYP_CMR = 1;
        public const int TYP_DOK_WZ_OFERTA = 0;
        public int dok_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_DOK_ID); }
            set { _dok_id = value; }
        }
        public int dokZ_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_DOKZ_ID); }
            set { _dokZ_id = value; }
        }
        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public int typZ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYPZ); }
            set { _typZ = value; }
        }
        public string dok_nr
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOK_NR); }
            // Names are converted through cFunkcje.KonwersjaDoSql before staging, while ids and
            // types are kept as given.
            set { _dok_nr = cFunkcje.KonwersjaDoSql(value); }
        }
        public string dokZ_nr
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOKZ_NR); }
            set { _dokZ_nr = cFunkcje.KonwersjaDoSql(value); }
        }
    }

}
