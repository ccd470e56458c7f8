/*
 * Exposes the columns of one note row as typed properties: two parallel address blocks (the plain
 * ones and the ...Sprzedawca ones), three dates, a number and two text fields. Every getter reads
 * the named column of the current record of daneZBazy, while every setter only fills a protected
 * backing field. Because of that split, a value just assigned is not what the getter returns; the
 * getter keeps returning the column value. The two full-street properties build a display line
 * from other getters, so moving daneZBazy to another record changes everything read here.
 */
using System;

namespace ZaldeVel
{

    /// <summary>
    /// Column names and staged values for the note table, built on cDane, which supplies daneZBazy;
    /// _nazwa is also inherited.
    /// </summary>
    internal class cNotaPola : cDane
    {
        /// <summary>
        /// Column names used by the getters below; the names ending in s (ulicas, nrdomus, kods,
        /// nips and so on) back the ...Sprzedawca properties.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NR = "nr";
        internal const string Pole_TYP = "typ";
        internal const string Pole_NABYWCA = "nabywca";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NRDOMU = "nrdomu";
        internal const string Pole_NRLOKALU = "nrlokalu";
        internal const string Pole_KOD = "kod";
        internal const string Pole_MIASTO = "miasto";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NRDOWODU = "nrdowodu";
        internal const string Pole_SPRZEDAWCA = "sprzedawca";
        internal const string Pole_ULICAS = "ulicas";
        internal const string Pole_NRDOMUS = "nrdomus";
        internal const string Pole_NRLOKALUS = "nrlokalus";
        internal const string Pole_KODS = "kods";
        internal const string Pole_MIASTOS = "miastos";
        internal const string Pole_KRAJS_ID = "krajs_id";
        internal const string Pole_KRAJS = "krajs";
        internal const string Pole_NIPS = "nips";
        internal const string Pole_MIEJSCE = "miejsce";
        internal const string Pole_DATA = "data";
        internal const string Pole_NUMER = "numer";
        internal const string Pole_SPRZEDAZ = "sprzedaz";
        internal const string Pole_WYSTAWIENIE = "wystawienie";
        internal const string Pole_TRESC_K = "tresc_k";
        internal const string Pole_TRESC_P = "tresc_p";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Backing fields written by the setters. No getter in this class reads them; each getter
        /// goes to daneZBazy instead.
        /// </summary>
        protected int _nr;
        protected int _typ;
        protected string _nabywca;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _kodPocztowy;
        protected string _miasto;
        protected string _kraj;
        protected int _kraj_id;
        protected string _nip;
        protected string _pesel;
        protected string _nrDowodu;
        protected string _sprzedawca;
        protected string _ulicaSprzedawca;
        protected string _nrDomuSprzedawca;
        protected string _nrLokaluSprzedwaca;
        protected string _kodSprzedawca;
        protected string _miastoSprzedwaca;
        protected string _krajSprzedawca;
        protected int _krajSprzedawca_id;
        protected string _nipSprzedawca;
        protected string _miejsce;
        protected DateTime _data;
        protected DateTime _sprzedaz;
        protected DateTime _wystawienie;
        protected string _numer;
        protected string _trescPoprawna;
        protected string _trescKorygowana;




        /// <summary>
        /// Reads column nr of the record daneZBazy is positioned on, so the result follows the
        /// cursor rather than anything assigned through the setter.
        /// </summary>
        public int nr {
            get{return (daneZBazy).wartoscCalkowita(Pole_NR);}
            set { _nr = value; }
        }

        public int typ {
            get { return (daneZBazy).wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }

        /// <summary>
        /// Hides the base nazwa with new, so a caller holding the object as cDane reaches the base
        /// member instead. The setter stores the converted text in the inherited _nazwa.
        /// </summary>
        public new string nazwa {
            get{return (daneZBazy).wartoscTekstowa(Pole_NAZWA);}
            set{_nazwa =cFunkcje.KonwersjaDoSql(value);}
        }
        /// <summary>
        /// Text properties from here on share one pattern: the getter reads the column through
        /// wartoscTekstowa, and the setter converts the value with cFunkcje.KonwersjaDoSql and
        /// keeps it in the backing field.
        /// </summary>
        public string nabywca
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NABYWCA); }
            set { _nabywca = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_ULICA); }
            set { _ulica = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Joins street, a space and house number, adding '/' and the flat number only when the
        /// flat number is not empty. For example, 'Polna', '5', '3' gives 'Polna 5/3', and with an
        /// empty flat number it gives 'Polna 5'. Each part is a fresh read of the current row.
        /// </summary>
        public string ulicaPelna
        {
            get{ return ulica + " " + nrDomu + ( nrLokalu != "" ? "/" + nrLokalu: ""); }
        }
        public string nrDomu
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NRDOMU); }
            // Truncates to 20 characters after conversion, so the limit applies to the converted
            // text: a value converting to 25 characters keeps its first 20. KonwersjaDoSql runs up
            // to three times per assignment. nrLokalu, nrDomuSprzedawca and nrLokaluSprzedawca use
            // the same rule.
            set { _nrDomu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0,20):cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrLokalu
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NRLOKALU); }
            set { _nrLokalu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }
        public string miejsce
        {
            get{ return (daneZBazy).wartoscTekstowa(Pole_MIEJSCE); }
            set {_miejsce = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kodPocztowy
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_KOD); }
		    set { _kodPocztowy = cFunkcje.KonwersjaDoSql(value); }
	    }
        public string miasto
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_MIASTO); }
		    set { _miasto = cFunkcje.KonwersjaDoSql(value); }
	    }
        public string kraj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); }
            set { _kraj = cFunkcje.KonwersjaDoSql(value);  }
        }

        /// <summary>
        /// The country is kept both as text (kraj) and as an integer id (kraj_id), each in its own
        /// column with its own setter; neither setter updates the other.
        /// </summary>
        public int kraj_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID); }
            set { _kraj_id = value; }
        }

        public string nip
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_NIP); }
		    set { _nip = cFunkcje.KonwersjaDoSql(value); }
	    }
        public string pesel
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_PESEL); }
            set { _pesel = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrDowodu
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_NRDOWODU); }
		    set { _nrDowodu = cFunkcje.KonwersjaDoSql(value); }
	    }
        public string sprzedawca
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_SPRZEDAWCA); }
            set { _sprzedawca = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Date columns are read with wartoscData, and the date setters store the DateTime
        /// unchanged, with no conversion.
        /// </summary>
        public DateTime data
        {
            get{ return (daneZBazy).wartoscData(Pole_DATA); }
            set{_data =value;}
        } 
        public DateTime sprzedaz
        {
            get{ return (daneZBazy).wartoscData(Pole_SPRZEDAZ); }
            set{_sprzedaz =value;}
        }
        public DateTime wystawienie
        {
            get{ return (daneZBazy).wartoscData(Pole_WYSTAWIENIE); }
            set{_wystawienie =value;}
        }
        public string ulicaSprzedawca
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_ULICAS); }
            set { _ulicaSprzedawca = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Same layout as ulicaPelna, built from the ...Sprzedawca getters, which read columns
        /// ulicas, nrdomus and nrlokalus.
        /// </summary>
        public string ulicaPelnaSprzedawca
        {
            get { return ulicaSprzedawca + " " + nrDomuSprzedawca + (nrLokaluSprzedawca != "" ? "/" + nrLokaluSprzedawca : ""); }
        }
        public string nrDomuSprzedawca
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NRDOMUS); }
            set { _nrDomuSprzedawca = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrLokaluSprzedawca
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NRLOKALUS); }
            set { _nrLokaluSprzedwaca = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }
        public string numer
        {
            get{ return (daneZBazy).wartoscTekstowa(Pole_NUMER); }
            set{_numer =cFunkcje.KonwersjaDoSql(value);}
        }
        public string kodSprzedawca
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_KODS); }
            set { _kodSprzedawca =cFunkcje.KonwersjaDoSql(value); }
	    }
        public string MiastoSprzedawca
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_MIASTOS); }
            set { _miastoSprzedwaca =cFunkcje.KonwersjaDoSql(value); }
	    }

        public string krajSprzedawca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJS); }
            set { _krajSprzedawca =cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// The property is spelt krajSprzedwaca_id; it reads column krajs_id and writes
        /// _krajSprzedawca_id.
        /// </summary>
        public int krajSprzedwaca_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJS_ID); }
            set { _krajSprzedawca_id = value; }
        }

        public string nipSprzedawca
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NIPS); }
            set { _nipSprzedawca = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// The two text bodies: trescPoprawna reads column tresc_p and trescKorygowana reads
        /// tresc_k, and both setters convert through KonwersjaDoSql.
        /// </summary>
        public string trescPoprawna
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_TRESC_P); }
            set { _trescPoprawna =cFunkcje.KonwersjaDoSql(value); }
        }
        public string trescKorygowana
	    {
		    get { return (daneZBazy).wartoscTekstowa(Pole_TRESC_K); }
            set { _trescKorygowana =cFunkcje.KonwersjaDoSql(value); }
	    }
    }

}
