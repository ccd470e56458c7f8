/*
 * Names the inwent_poz columns and holds the pending values of one position. Each getter reads the
 * current row in daneZBazy, but each setter writes a protected field, so a value just assigned is
 * not what the getter returns. The fields are consumed only when cInwentPoz builds its insert or
 * update. Text setters pass values through cFunkcje.KonwersjaDoSql before storing them.
 */
using ZaldeVel;

//Dane do programu fakturującego
//Pola w tabeli w bazie danych

namespace ZaldeVel
{
    class cInwentPozPola : cDane
    {
        /// <summary>
        /// These column names serve both when cInwentPozBaza creates the table and when cInwentPoz
        /// writes rows, so a change here affects both.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_INWENT_ID = "inwent_id";
        internal const string Pole_IDTOW = "idtow";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_JM = "jm";
        internal const string Pole_EAN = "ean";

        internal const string Pole_STAN = "stan";
        internal const string Pole_ILOSC = "ilosc";
        internal const string Pole_CENA = "cena";
        internal const string Pole_WARTOSC = "wartosc";
 
        /// <summary>
        /// Pending values for the next insert or update. Until a setter runs they keep their
        /// defaults: 0 for numbers and null for strings.
        /// </summary>
        protected int _inwent_id;
        protected int _idTow;
        protected string _indeks;
        protected string _ean;
        protected string _jm;
        protected decimal _ilosc;
        protected decimal _cena;
        protected decimal _stan;
        protected decimal _wartosc;
        
        internal int inwent_id
        {
            get
            {
                // Reads the row last loaded into daneZBazy, not _inwent_id.
                return daneZBazy.wartoscCalkowita(Pole_INWENT_ID);
            }
            set
            {
                _inwent_id = value;
            }
        }
        internal int idTow
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_IDTOW); ;
            }
            set
            {
                _idTow = value;
            }
        }
        internal string nazwa
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NAZWA);
            }
            set
            {
                _nazwa = cFunkcje.KonwersjaDoSql(value);
            }
        }
        internal string indeks
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_INDEKS);
            }
            set
            {
                // Converted on assignment, so the field already holds text prepared for the SQL
                // built in cInwentPoz.
                _indeks = cFunkcje.KonwersjaDoSql(value);
            }
        }
        internal string ean
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_EAN);
            }
            set
            {
                _ean = cFunkcje.KonwersjaDoSql(value);
            }
        }
        internal string jm
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_JM);
            }
            set
            {
                _jm = cFunkcje.KonwersjaDoSql(value);
            }
        }
        internal decimal stan
        {
            get
            {
                // Decimal getters read the stored column. The setters keep the full decimal until
                // cInwentPoz turns it into text.
                return daneZBazy.wartoscDziesietna(Pole_STAN);
            }
            set
            {
                _stan = value;
            }
        }
        internal decimal ilosc
        {
            get
            {
                return daneZBazy.wartoscDziesietna(Pole_ILOSC);
            }
            set
            {
                _ilosc = value;
            }
        }
        internal decimal cena
        {
            get
            {
                return daneZBazy.wartoscDziesietna(Pole_CENA);
            }
            set
            {
                _cena = value;
            }
        }
        internal decimal wartosc
        {
            get
            {
                return daneZBazy.wartoscDziesietna(Pole_WARTOSC);
            }
            set
            {
                _wartosc = value;
            }
        }
    }
}
