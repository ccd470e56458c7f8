/*
 * Maps a contractor record. The constants name the table columns, the protected fields hold values
 * staged for writing, and the public properties pair the two. Getters read the current row of the
 * inherited daneZBazy through the matching wartosc method, either directly or, for the two
 * full-street properties, through other getters. Setters only stage values in the protected
 * fields, so a value just assigned is not what its getter returns. Some setters change the value
 * on the way in: they cut it to a length, run cFunkcje.KonwersjaDoSql, replace an empty cennik
 * with "0", or reset status.
 */
using System;

namespace ZaldeVel
{
    class cKontrahentPola : cDane
    {

        #region kontrahent
        /// <summary>
        /// Column names passed to the daneZBazy readers below. Renaming one changes which column
        /// its getter reads.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_OSOBA_FIZYCZNA = "osoba_fiz";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NR_DOMU = "nrdomu";
        internal const string Pole_NR_LOKALU = "nrlokalu";
        internal const string Pole_KOD_POCZTOWY = "kodpoczt";
        internal const string Pole_MIEJSCOWOSC = "miejscowosc";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NR_DOWODU = "nrdowodu";
        internal const string Pole_NIP_PREFIX_UE = "nip2";
        internal const string Pole_REGON = "regon";
        internal const string Pole_GLN = "gln";
        internal const string Pole_OSOBA = "osoba";  //wyswietlana na fakturze , drukowana na fakturze
        internal const string Pole_TEL = "tel";
        internal const string Pole_BANK = "bank";
        internal const string Pole_NR_KONTA = "nr";
        internal const string Pole_HANDLOWIEC = "handlowiec";
        internal const string Pole_KONTAKT = "kontakt";   //lista telefonow , bo tylko do sluzy do kontaktu
        internal const string Pole_EMAIL = "email";
        internal const string Pole_ODBIORCA = "odbiorca";
        internal const string Pole_ODBIORCA2 = "odbiorca2";
        internal const string Pole_ULICA_ODBIORCA = "ulicaod";
        internal const string Pole_NR_DOMU_ODBIORCA = "nrdomuod";
        internal const string Pole_NR_LOKALU_ODBIORCA = "nrlokaluod";
        internal const string Pole_KOD_POCZTOWY_ODBIORCA = "kodpocztowyod";
        internal const string Pole_MIEJSCOWOSC_ODBIORCA = "miejscowoscod";
        internal const string Pole_KRAJ_ODBIORCA = "krajod";
        internal const string Pole_KRAJ_ODBIORCA_ID = "krajod_id";
        internal const string Pole_NIP_ODBIORCY = "nipod";
        internal const string Pole_GLN_ODBIORCA = "glnod";
        internal const string Pole_REGON_ODBIORCY = "regonod";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_NOTATKA = "notatka";
        internal const string Pole_DOMYSLNY_ID_BANKU = "nrbanku";
        internal const string Pole_TYP_ODBIORCA = "typ_odbiorca";
        internal const string Pole_TYP_DOSTAWCA = "typ_dostawca";
        internal const string Pole_JPK_TP = "jpk_tp";
        internal const string Pole_CENNIK = "cennik";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        internal const string Pole_OBCY = "obcy";
        internal const string Pole_STATUS = "status";
        internal const string Pole_KRS = "krs";
        internal const string Pole_RABAT = "rabat";
        internal const string Pole_DOMYSLNY_TERMIN = "termin";
        internal const string Pole_JST = "jst";
        #endregion

        #region kontrahent pola
        /// <summary>
        /// Staged values, one per writable property. No getter in this class reads them, so a value
        /// set here is visible only through these fields.
        /// </summary>
        protected bool _osobaFizyczna;
        protected string _indeks;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _kodPocztowy;
        protected string _miejscowosc;
        protected string _kraj;
        protected int _kraj_id;
        protected string _nip;
        protected string _GLN;
        protected string _pesel;
        protected string _nrDowodu;
        protected string _nipPrefixUE;
        protected string _regon;
        protected string _osoba;
        protected string _tel;
        protected string _bank;
        protected string _nrKonta;
        protected int _handlowiec;
        protected string _kontakt;
        protected string _email;
        protected string _odbiorca;
        protected string _odbiorca2;
        protected string _ulicaOdbiorca;
        protected string _nrDomuOdbiorca;
        protected string _nrLokaluOdbiorca;
        protected string _kodPocztowyOdbiorca;
        protected string _miejscowoscOdbiorca;
        protected string _krajOdbiorca;
        protected int _krajOdbiorcaId;
        protected string _nipOdbiorcy;
        protected string _GLNOdbiorca;
        protected string _regonOdbiorcy;
        protected string _opis;
        protected string _notatka;
        protected string _domyslnyIdBanku;
        protected bool _typ_odbiorca;
        protected bool _typ_dostawca;
        protected bool _jpk_tp;
        protected string _cennik;
        protected int _obcy;
        protected int _status;
        protected string _krs;
        protected decimal _rabat;
        protected string _domyslnyTermin;
        protected bool _jst;

        #endregion

        #region get set kontrahenta

        /// <summary>
        /// Boolean columns are read with wartoscLogiczna. The setter stores only to _osobaFizyczna
        /// and leaves the loaded row untouched.
        /// </summary>
        public bool osobaFizyczna
        {
            get
            {
                return daneZBazy.wartoscLogiczna(Pole_OSOBA_FIZYCZNA);
            }
            set
            {
                _osobaFizyczna = value;
            }
        }

        /// <summary>
        /// typ_odbiorca and typ_dostawca are separate flags in separate columns, so a contractor
        /// can have both, either or neither.
        /// </summary>
        public bool typ_odbiorca
        {
            get
            {
                return daneZBazy.wartoscLogiczna(Pole_TYP_ODBIORCA);
            }
            set
            {
                _typ_odbiorca = value;
            }
        }

        public bool typ_dostawca
        {
            get
            {
                return daneZBazy.wartoscLogiczna(Pole_TYP_DOSTAWCA);
            }
            set
            {
                _typ_dostawca = value;
            }
        }

        /// <summary>
        /// Read from the jpk_tp column as a boolean, in the same way as the two type flags above.
        /// </summary>
        public bool jpk_tp
        {
            get
            {
                return daneZBazy.wartoscLogiczna(Pole_JPK_TP);
            }
            set
            {
                _jpk_tp = value;
            }
        }

        /// <summary>
        /// The default term is kept as text and read with wartoscTekstowa, not as a number.
        /// </summary>
        public string domyslnyTermin 
        {
            get
            {


                return daneZBazy.wartoscTekstowa(Pole_DOMYSLNY_TERMIN);
            }
            set
            {
                _domyslnyTermin = value;
            }
        }

        /// <summary>
        /// Another boolean column read with wartoscLogiczna. The setter stages _jst only.
        /// </summary>
        public bool jst 
        {
            get
            {

                return daneZBazy.wartoscLogiczna(Pole_JST);
            }
            set
            {
                _jst = value;
            }
        }

        /// <summary>
        /// Read as text and staged unchanged.
        /// </summary>
        public string krs
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KRS);
            }

            set
            {
                _krs = value;
            }
        }

        /// <summary>
        /// The nrbanku column holds the default bank id as text, and the setter stages it without
        /// conversion.
        /// </summary>
        public string domyslnyIdBanku
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOMYSLNY_ID_BANKU); }
            set { _domyslnyIdBanku = value; }

        }

        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }

            set { _notatka = value; }
        }

        /// <summary>
        /// The getter wraps wartoscDziesietna in Convert.ToDecimal. The setter passes the value
        /// through myMath.UsuwanieZerZKonca before staging it in _rabat.
        /// </summary>
        public decimal rabat
        {
            get
            {
                return Convert.ToDecimal(daneZBazy.wartoscDziesietna(Pole_RABAT));
            }
            set
            {

                _rabat = myMath.UsuwanieZerZKonca(value);
            }
        }

        /// <summary>
        /// The nazwa setter also calls this setter with 0, so assigning a name resets the staged
        /// status.
        /// </summary>
        public int status
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_STATUS);
            }

            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// An integer column read with wartoscCalkowita, not a boolean flag.
        /// </summary>
        public int obcy
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_OBCY);

            }
            set
            {
                _obcy = value;
            }
        }

        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }

            set { _opis = value; }
        }

        /// <summary>
        /// Besides staging _nazwa, which is a field not declared in this class, this setter sets
        /// status to 0. Any status staged before the name is therefore overwritten, so assign
        /// status after nazwa to keep it.
        /// </summary>
        public string nazwa
        {
            get 
            {
                return daneZBazy.wartoscTekstowa(Pole_NAZWA); 
            }

            set 
            { 
                _nazwa = value;
                status = 0;
            }
        }

        /// <summary>
        /// odbiorca and odbiorca2 are two separate text columns, each with its own staged field.
        /// </summary>
        public string odbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_ODBIORCA);
            }

            set
            {
                _odbiorca = value;
            }
        }

        /// <summary>
        /// Read-only, with no setter and no staged field, so this class never provides a value for
        /// the aktualizacja column.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }


        }

        public string odbiorca2
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_ODBIORCA2);
            }

            set
            {
                _odbiorca2 = value;
            }
        }

        public string ulicaOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_ULICA_ODBIORCA);
            }

            set
            {
                _ulicaOdbiorca = value;
            }
        }

        /// <summary>
        /// Joins the street, the house number and, when present, the flat number with "/". Street
        /// X, house 5 and flat 3 give "X 5/3", and an empty flat gives "X 5". Each part is a
        /// separate read from daneZBazy.
        /// </summary>
        public string ulicaPelnaOdbiorca
        {
            get { return ulicaOdbiorca + " " + nrDomuOdbiorca + (nrLokaluOdbiorca != "" ? "/" + nrLokaluOdbiorca : ""); }
        }

        public string nrDomuOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NR_DOMU_ODBIORCA);
            }

            set
            {
                // Values longer than 20 characters are cut to their first 20, so a 22-character
                // value keeps characters 0 to 19. Shorter values are staged unchanged.
                _nrDomuOdbiorca = value.Length > 20 ? value.Substring(0, 20) : value;
            }
        }

        public string nrLokaluOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NR_LOKALU_ODBIORCA);
            }

            set
            {
                // Uses the same 20-character cut as nrDomuOdbiorca.
                _nrLokaluOdbiorca = value.Length > 20 ? value.Substring(0, 20) : value;
            }
        }

        /// <summary>
        /// Postal code, town and country of the receiver are staged as given, unlike the main
        /// address's town and country, which go through KonwersjaDoSql.
        /// </summary>
        public string kodPocztowyOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY_ODBIORCA);
            }

            set
            {
                _kodPocztowyOdbiorca = value;
            }
        }

        public string miejscowoscOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_ODBIORCA);
            }

            set
            {
                _miejscowoscOdbiorca = value;
            }
        }

        public string krajOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KRAJ_ODBIORCA);
            }

            set
            {
                _krajOdbiorca = value;
            }
        }

        /// <summary>
        /// The receiver's country id is an integer column separate from the krajOdbiorca text.
        /// Setting one does not stage the other.
        /// </summary>
        public int krajOdbiorcaId
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_KRAJ_ODBIORCA_ID);
            }

            set
            {
                _krajOdbiorcaId = value;
            }
        }

        public string kontakt
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KONTAKT);
            }

            set
            {
                _kontakt = value;
            }
        }

        /// <summary>
        /// Read as text and staged unchanged.
        /// </summary>
        public string email
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_EMAIL);
            }

            set
            {
                _email = value;
            }
        }

        public string indeks
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_INDEKS);
            }

            set
            {

                _indeks = value;
            }
        }


        /// <summary>
        /// Read as text and staged unchanged. The receiver's value has its own column,
        /// regonOdbiorcy.
        /// </summary>
        public string regon
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_REGON);
            }

            set
            {
                _regon = value;
            }
        }

        public string ulica
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_ULICA);
            }

            set
            {
                _ulica = value;
            }
        }

        /// <summary>
        /// Builds the same street/house/flat string as ulicaPelnaOdbiorca, but from the main
        /// address columns.
        /// </summary>
        public string ulicaPelna
        {
            get { return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : ""); }
        }

        public string nrDomu
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NR_DOMU);
            }

            set
            {
                // Values over 20 characters are cut to the first 20. The same rule applies to
                // nrLokalu.
                _nrDomu = value.Length > 20 ? value.Substring(0, 20) : value;
            }
        }

        public string nrLokalu
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NR_LOKALU);
            }

            set
            {
                _nrLokalu = value.Length > 20 ? value.Substring(0, 20) : value;
            }
        }

        /// <summary>
        /// Unlike its neighbours this name is capitalised, but it still reads kodpoczt and stages
        /// _kodPocztowy in the same way.
        /// </summary>
        public string KodPocztowy
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY);
            }
            set
            {
                _kodPocztowy = value;
            }
        }

        /// <summary>
        /// An integer column read with wartoscCalkowita and staged as an int.
        /// </summary>
        public int handlowiec
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_HANDLOWIEC);
            }

            set
            {
                _handlowiec = value;
            }
        }


        public string miejscowosc
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC);
            }

            set
            {
                // Among the main address setters, only miejscowosc and kraj pass through
                // cFunkcje.KonwersjaDoSql. Street, house number and postal code are staged as
                // given.
                _miejscowosc = cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string kraj
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KRAJ);
            }

            set
            {
                _kraj = cFunkcje.KonwersjaDoSql(value);
            }
        }

        /// <summary>
        /// The country id is an integer column kept apart from the kraj text. Setting one does not
        /// stage the other.
        /// </summary>
        public int kraj_id
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID);
            }

            set
            {
                _kraj_id = value;
            }
        }

        public string nip
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NIP);
            }

            set
            {
                _nip = value;
            }
        }

        public string GLN
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_GLN);
            }

            set
            {
                // cFunkcje.KonwersjaDoSql runs before cRozszerzenia.PrzytnijTekst with 13, so the
                // limit of 13 applies to the converted text.
                _GLN = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 13);
            }
        }

        public string GLNOdbiorca
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_GLN_ODBIORCA);
            }

            set
            {
                // Uses the same conversion followed by the limit of 13 as GLN, applied to the
                // receiver's value.
                _GLNOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 13);
            }
        }


        public string nipOdbiorcy
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NIP_ODBIORCY);
            }

            set
            {
                _nipOdbiorcy = value;
            }
        }

        public string regonOdbiorcy
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_REGON_ODBIORCY);
            }

            set
            {
                _regonOdbiorcy = value;
            }
        }

        public string pesel
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_PESEL);
            }

            set
            {
                _pesel = value;
            }
        }

        public string nrDowodu
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NR_DOWODU);
            }

            set
            {
                _nrDowodu = value;
            }
        }

        /// <summary>
        /// Mapped to the nip2 column, separate from the nip column.
        /// </summary>
        public string nipPrefixUE
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE);
            }

            set
            {
                _nipPrefixUE = value;
            }
        }


        public string osoba
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_OSOBA);
            }

            set
            {
                _osoba = value;
            }
        }

        public string tel
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_TEL);
            }

            set
            {
                _tel = value;
            }
        }

        public string bank
        {
            get
            {
               return daneZBazy.wartoscTekstowa(Pole_BANK);
            }

            set
            {
                _bank = value;
            }
        }

        public string cennik
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_CENNIK);

            }
            set
            {
                // An empty price list is staged as "0". Any other value, including null, is staged
                // as given.
                _cennik = value == "" ? "0" : value;
            }
        }

        public string nrKonta
        {
            get
            {
                // Reads the column named nr.
                return daneZBazy.wartoscTekstowa(Pole_NR_KONTA);
            }

            set
            {
                _nrKonta = value;
            }
        }

        #endregion

          
    }    
}
