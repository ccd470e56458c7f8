/*
 * Defines the typdok column names and the numeric kind and type codes. It exposes each column as a
 * property whose getter reads the current record through daneZBazy, while the setter stores into a
 * protected field. The codes are strings, so cTypDokBaza can insert them straight into SQL text.
 */
using System.Windows;

namespace ZaldeVel
{
    /// <summary>
    /// definiuje typy i rodzaje dokumentów występujących w systemie Faktura
    /// </summary>
    class cTypDokPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_FORMAT = "format";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NR = "nr";
        internal const string Pole_POKAZKOD = "pokazkod";
        internal const string Pole_POKAZEAN = "pokazean";
        internal const string Pole_MC = "mc";
        internal const string Pole_SKROT = "skrot";
        internal const string Pole_RODZAJ = "rodzaj";
        internal const string Pole_TYP_DOK = "typ_dok";
        internal const string Pole_REJESTR = "rejestr";
        internal const string Pole_REJESTR_OSS = "rejestr_oss";
        internal const string Pole_FINANSE = "finanse";
        internal const string Pole_STAN = "stan";
        internal const string Pole_OPIS = "opis";


        /// <summary>
        /// Kind codes for the rodzaj column, held as strings for SQL interpolation. For example,
        /// RODZAJ_OFERTA yields "rodzaj = 6" in Aktualizacja4027.
        /// </summary>
        internal const string RODZAJ_SPRZEDAZ = "0";
        internal const string RODZAJ_ZAKUP = "1";
        internal const string RODZAJ_MAGAZYN = "2";
        internal const string RODZAJ_KASA = "3";
        internal const string RODZAJ_INNE = "4";
        internal const string RODZAJ_ZAMOWIENIE = "5";
        internal const string RODZAJ_OFERTA = "6";
        internal const string RODZAJ_CMR = "7";
        internal const string RODZAJ_POWIERZCHNIE_WYWOZU = "8";

        /// <summary>
        /// Type codes for the typ_dok column. Sales and sales correction are 0 and 1, values
        /// Aktualizacja1228 also writes as plain integers.
        /// </summary>
        internal const string TYP_DOK_SPRZEDAZ = "0";
        internal const string TYP_DOK_KOREKTA_SPRZEDAZ = "1";
        internal const string TYP_DOK_ZAKUP = "2";
        internal const string TYP_DOK_KOREKTA_ZAKUP = "3";
        internal const string TYP_DOK_KASA = "4";
        internal const string TYP_DOK_BANK = "5";
        internal const string TYP_DOK_INNE = "6";
        internal const string TYP_DOK_ZAMOWIENIE_OBCE = "7";
        internal const string TYP_DOK_ZAMOWIENIE_WLASNE = "8";
        internal const string TYP_DOK_OFERTA = "9";
        internal const string TYP_DOK_WYDANIE = "10";
        internal const string TYP_DOK_PRZYJECIE = "11";

        /// <summary>
        /// Setters fill these fields, but no getter in this class reads them. A value assigned to a
        /// property is therefore not what that property returns next; the getter keeps reading
        /// daneZBazy.
        /// </summary>
        protected string _format;
        protected int _nr;
        protected string _skrot;
        protected int _rodzaj;
        protected int _typ_dok;
        protected int _rejestr;
        protected int _rejestr_oss;
        protected int _finanse;
        protected int _stan;
        protected int _mc;
        protected int _pokazKod;
        protected int _pokazEAN;
        protected string _opis;

        /// <summary>
        /// Integer getters call wartoscCalkowita on daneZBazy with the column's Pole_ constant, so
        /// each property follows its constant.
        /// </summary>
        public int mc
        {
            get { return daneZBazy.wartoscCalkowita(Pole_MC); }
            set { _mc = value; }
        }

        public int pokazKod
        {
            get { return daneZBazy.wartoscCalkowita(Pole_POKAZKOD); }
            set { _pokazKod = value; }
        }

        public int pokazEAN
        {
            get { return daneZBazy.wartoscCalkowita(Pole_POKAZEAN); }
            set { _pokazEAN = value; }
        }

        /// <summary>
        /// The setter writes _nazwa, which is inherited rather than declared here. The value passes
        /// through cFunkcje.KonwersjaDoSql first, as in the other text setters.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        public string Opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            set { _opis = cFunkcje.KonwersjaDoSql(value); }
        }

        public string Skrot
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SKROT); }
            set { _skrot = cFunkcje.KonwersjaDoSql(value); }
        }

        public int rejestr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_REJESTR); }
            set { _rejestr = value; }
        }

        public int rejestr_oss
        {
            get { return daneZBazy.wartoscCalkowita(Pole_REJESTR_OSS); }
            set { _rejestr_oss = value; }
        }

        public int finanse
        {
            get { return daneZBazy.wartoscCalkowita(Pole_FINANSE); }
            set { _finanse = value; }
        }

        public int typ_Dok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP_DOK); }
            set { _typ_dok = value; }
        }

        public int stan
        {
            get { return daneZBazy.wartoscCalkowita(Pole_STAN); }
            set { _stan = value; }
        }

        public int rodzaj
        {
            get { return daneZBazy.wartoscCalkowita(Pole_RODZAJ); }
            set { _rodzaj = value; }
        }

        public int nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }

        public string format
        {
            get { return daneZBazy.wartoscTekstowa(Pole_FORMAT); }
            set { _format = cFunkcje.KonwersjaDoSql(value); }
        }
    }
}
