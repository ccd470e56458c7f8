/*
 * Holds the field set of one CMR consignment note, pairing a column-name constant, a protected
 * backing field and a public property for each field. Every getter reads its column from the
 * daneZBazy record set, while every setter writes only its backing field, so reads and writes use
 * separate stores and a property keeps returning the loaded value after an assignment. Most text
 * setters pass the value through cFunkcje.KonwersjaDoSql first and cRozszerzenia.PrzytnijTekst
 * second, with a per-field limit. Numeric and date values and a few free-text fields are stored
 * exactly as assigned. The aktualizacja column can only be read.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// opisuje dokument - list przewozowy CMR
    /// </summary>
    class cCMRPola : cDane
    {
        /// <summary>
        /// Column keys, one string per database column. Each getter passes its constant to
        /// daneZBazy, so changing a string here changes which column that property reads. The
        /// setters never use these keys.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_TYP = "typ";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWA_DOK = "nazwa_dok";
        /// <summary>
        /// The constant is named NUMER but its column text is "nr", which matches the nr property
        /// and the _nr field rather than the constant name.
        /// </summary>
        internal const string Pole_NUMER = "nr";
        /// <summary>
        /// Columns with a numeric suffix belong to a numbered section. Columns without one, such as
        /// fir, typ, nazwa, nazwa_dok, nr, klasa, liczba, litera, adr and notatka, carry no section
        /// number.
        /// </summary>
        internal const string Pole_WYST_21 = "wyst_21";
        internal const string Pole_MIEJSCE_21 = "miejsce_21";
        /// <summary>
        /// Suffixes 1 and 2 each repeat the same eight columns: nazwa, ulica, kod, miasto, kraj,
        /// osoba, tel and nip. This lets the two blocks be handled by the same code with a
        /// different suffix.
        /// </summary>
        internal const string Pole_NAZWA_1 = "nazwa_1";
        internal const string Pole_ULICA_1 = "ulica_1";
        internal const string Pole_KOD_1 = "kod_1";
        internal const string Pole_MIASTO_1 = "miasto_1";
        internal const string Pole_KRAJ_1 = "kraj_1";
        internal const string Pole_OSOBA_1 = "osoba_1";
        internal const string Pole_TEL_1 = "tel_1";
        internal const string Pole_NIP_1 = "nip_1";
        internal const string Pole_NAZWA_2 = "nazwa_2";
        internal const string Pole_ULICA_2 = "ulica_2";
        internal const string Pole_KOD_2 = "kod_2";
        internal const string Pole_MIASTO_2 = "miasto_2";
        internal const string Pole_KRAJ_2 = "kraj_2";
        internal const string Pole_OSOBA_2 = "osoba_2";
        internal const string Pole_TEL_2 = "tel_2";
        internal const string Pole_NIP_2 = "nip_2";
        /// <summary>
        /// Suffixes 3 and 4 carry only miejscowosc and kraj. Section 4 also has the data_4 date,
        /// and section 5 has the single dokumenty_5 column.
        /// </summary>
        internal const string Pole_MIEJSCOWOSC_3 = "miejscowosc_3";
        internal const string Pole_KRAJ_3 = "kraj_3";
        internal const string Pole_MIEJSCOWOSC_4 = "miejscowosc_4";
        internal const string Pole_KRAJ_4 = "kraj_4";
        internal const string Pole_DATA_4 = "data_4";
        internal const string Pole_DOKUMENTY_5 = "dokumenty_5";
        internal const string Pole_KLASA = "klasa";
        internal const string Pole_LICZBA = "liczba";
        internal const string Pole_LITERA = "litera";
        internal const string Pole_ADR = "adr";
        internal const string Pole_INSTRUKCJA_13 = "instrukcja_13";
        internal const string Pole_POSTANOWIENIA_14 = "postanowienia_14";
        internal const string Pole_ZAPLACONE_14 = "zaplacone_14";
        internal const string Pole_ZAPLATA_15 = "zaplata_15";
        /// <summary>
        /// Suffixes 16 and 17 repeat the eight columns of sections 1 and 2 and add nrrej, all keys
        /// in lowercase.
        /// </summary>
        internal const string Pole_NAZWA_16 = "nazwa_16";
        internal const string Pole_ULICA_16 = "ulica_16";
        internal const string Pole_KOD_16 = "kod_16";
        internal const string Pole_MIASTO_16 = "miasto_16";
        internal const string Pole_KRAJ_16 = "kraj_16";
        internal const string Pole_OSOBA_16 = "osoba_16";
        internal const string Pole_TEL_16 = "tel_16";
        internal const string Pole_NIP_16 = "nip_16";
        internal const string Pole_NRREJ_16 = "nrrej_16";
        internal const string Pole_NAZWA_17 = "nazwa_17";
        internal const string Pole_ULICA_17 = "ulica_17";
        internal const string Pole_KOD_17 = "kod_17";
        internal const string Pole_MIASTO_17 = "miasto_17";
        internal const string Pole_KRAJ_17 = "kraj_17";
        internal const string Pole_OSOBA_17 = "osoba_17";
        internal const string Pole_TEL_17 = "tel_17";
        internal const string Pole_NIP_17 = "nip_17";
        internal const string Pole_NRREJ_17 = "nrrej_17";
        internal const string Pole_UWAGI_18 = "uwagi_18";
        internal const string Pole_SPECJALNE_19 = "specjalne_19";
        /// <summary>
        /// Section 20 has two parallel sets, nad and odb, each with the same eight columns from
        /// przewozne to waluta. The two sets never share a key or a backing field.
        /// </summary>
        internal const string Pole_PRZEWOZNE_NAD_20 = "przewozne_nad_20";
        internal const string Pole_BONIFIKATY_NAD_20 = "bonifikaty_nad_20";
        internal const string Pole_SALDO_NAD_20 = "saldo_nad_20";
        internal const string Pole_DOPLATY_NAD_20 = "doplaty_nad_20";
        internal const string Pole_KOSZTY_NAD_20 = "koszty_nad_20";
        internal const string Pole_UBEZPIECZENIE_NAD_20 = "ubezpieczenie_nad_20";
        internal const string Pole_RAZEM_NAD_20 = "razem_nad_20";
        internal const string Pole_WALUTA_NAD_20 = "waluta_nad_20";
        internal const string Pole_PRZEWOZNE_ODB_20 = "przewozne_odb_20";
        internal const string Pole_BONIFIKATY_ODB_20 = "bonifikaty_odb_20";
        internal const string Pole_SALDO_ODB_20 = "saldo_odb_20";
        internal const string Pole_DOPLATY_ODB_20 = "doplaty_odb_20";
        internal const string Pole_KOSZTY_ODB_20 = "koszty_odb_20";
        internal const string Pole_UBEZPIECZENIE_ODB_20 = "ubezpieczenie_odb_20";
        internal const string Pole_RAZEM_ODB_20 = "razem_odb_20";
        internal const string Pole_WALUTA_ODB_20 = "waluta_odb_20";
        internal const string Pole_DATAEMAIL = "dataemail";
        internal const string Pole_DATADRUK = "datadruk";
        internal const string Pole_NOTATKA = "notatka";
        /// <summary>
        /// Used only by the read-only aktualizacja property at the end of the class.
        /// </summary>
        internal const string Pole_AKTUALIZACJA = "aktualizacja";


        /// <summary>
        /// Backing fields written by the setters. No getter in this class reads them, because every
        /// getter returns the value from daneZBazy instead.
        /// </summary>
        protected string _nazwa_dok;
        /// <summary>
        /// _nr, _typ and _zaplacone_14 are ints, and _wyst_21 and _data_4 are DateTimes. All five
        /// are stored exactly as assigned, with no range or default check.
        /// </summary>
        protected int _nr;
        protected DateTime _wyst_21;
        protected string _miejsce_21;
        protected int _typ;
        /// <summary>
        /// String fields hold the value after the setter's processing. For most of them, code that
        /// reads the field gets converted, length-bounded text rather than what the caller passed
        /// in.
        /// </summary>
        protected string _nazwa_1;
        protected string _ulica_1;
        protected string _kod_1;
        protected string _miasto_1;
        protected string _kraj_1;
        protected string _osoba_1;
        protected string _tel_1;
        protected string _nip_1;
        protected string _nazwa_2;
        protected string _ulica_2;
        protected string _kod_2;
        protected string _miasto_2;
        protected string _kraj_2;
        protected string _osoba_2;
        protected string _tel_2;
        protected string _nip_2;
        protected string _miejscowosc_3;
        protected string _kraj_3;
        protected string _miejscowosc_4;
        protected string _kraj_4;
        protected DateTime _data_4;
        protected string _dokumenty_5;
        protected string _klasa;    // klasa głowna towaru
        protected string _liczba;   // ilość kwitków ADR
        protected string _litera;   // litera bezpieczeństwa
        protected string _adr;    // numer adr ** na udn
        /// <summary>
        /// _instrukcja_13, _uwagi_18 and _specjalne_19 are the exceptions: their setters store the
        /// raw assigned string with no conversion and no length bound.
        /// </summary>
        protected string _instrukcja_13;
        protected string _postanowienia_14;
        protected int _zaplacone_14;
        protected string _zaplata_15;
        protected string _nazwa_16;
        protected string _ulica_16;
        protected string _kod_16;
        protected string _miasto_16;
        protected string _kraj_16;
        protected string _osoba_16;
        protected string _tel_16;
        protected string _nip_16;
        /// <summary>
        /// The field is spelled nrRej_16, while its column key is nrrej_16. Lookups by key have to
        /// use Pole_NRREJ_16, not the field or property name.
        /// </summary>
        protected string _nrRej_16;
        protected string _nazwa_17;
        protected string _ulica_17;
        protected string _kod_17;
        protected string _miasto_17;
        protected string _kraj_17;
        protected string _osoba_17;
        protected string _tel_17;
        protected string _nip_17;
        protected string _nrRej_17;
        protected string _uwagi_18;
        protected string _specjalne_19;
        protected string _przewozne_nad_20;
        protected string _bonifikaty_nad_20;
        protected string _saldo_nad_20;
        protected string _doplaty_nad_20;
        protected string _koszty_nad_20;
        protected string _ubezpieczenie_nad_20;
        protected string _razem_nad_20;
        protected string _waluta_nad_20;
        protected string _przewozne_odb_20;
        protected string _bonifikaty_odb_20;
        protected string _saldo_odb_20;
        protected string _doplaty_odb_20;
        protected string _koszty_odb_20;
        protected string _ubezpieczenie_odb_20;
        protected string _razem_odb_20;
        protected string _waluta_odb_20;
        /// <summary>
        /// _notatka is converted but not length-bounded, so its size is whatever KonwersjaDoSql
        /// returns.
        /// </summary>
        protected string _notatka;

        /// <summary>
        /// Reads and writes use separate stores. If the loaded record holds 1 and the caller sets
        /// typ to 3, the getter still returns 1, because it reads daneZBazy while the setter only
        /// changes _typ.
        /// </summary>
        public int typ
        {
            get
            {
                // wartoscCalkowita is queried on every read, so the result follows whatever record
                // set daneZBazy holds at that moment. Nothing is cached in _typ.
                return daneZBazy.wartoscCalkowita(Pole_TYP);
            }

            set
            {
                _typ = value;
            }
        }

        public string notatka
        {
            get
            {
                // Text getters like this one return what wartoscTekstowa gives for the column,
                // with no trimming or conversion on the way out.
                return daneZBazy.wartoscTekstowa(Pole_NOTATKA);
            }

            set
            {
                _notatka = cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string nazwa
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NAZWA);
            }

            set
            {
                // Conversion runs first and trimming second, so the limit of 150 bounds the
                // converted text. Reversing the two calls could let conversion change the length
                // after the bound had been applied.
                _nazwa = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string nazwa_dok
        {
            get
            {
                // nazwa_dok reads its own column, separate from nazwa, and its setter allows 250
                // where the nazwa setter allows 150.
                return  daneZBazy.wartoscTekstowa(Pole_NAZWA_DOK);
            }

            set
            {
                _nazwa_dok = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 250);
            }
        }

        public int nr
        {
            get
            {
                return  daneZBazy.wartoscCalkowita(Pole_NUMER);
            }

            set
            {
                // The setter keeps any int in _nr, including zero or a negative value.
                _nr = value;
            }
        }

        public DateTime wyst_21
        {
            get
            {
                // wartoscData supplies the date. Because the setter does no processing, _wyst_21
                // keeps the full DateTime, time of day included.
                return daneZBazy.wartoscData(Pole_WYST_21);
            }

            set
            {
                _wyst_21 = value;
            }
        }

        public string miejsce_21
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_MIEJSCE_21);
            }

            set
            {
                // miejsce_21 is bounded at 70, the same limit as the ulica fields.
                _miejsce_21 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70);
            }
        }

        public string nazwa_1
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NAZWA_1);
            }

            set
            {
                // Limits in the address blocks are: nazwa 255, ulica 70, kod 10, miasto and kraj
                // 50, osoba 150 and nip 20. tel is 150 here in blocks 1 and 2 but 100 in blocks 16
                // and 17.
                _nazwa_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public string ulica_1
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_ULICA_1);
            }

            set
            {
                _ulica_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70);
            }
        }

        public string kod_1
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KOD_1);
            }

            set
            {
                // For example, a converted kod value of 12 characters reaches PrzytnijTekst with
                // 10 as the bound. Only the output of PrzytnijTekst is stored in _kod_1.
                _kod_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10);
            }
        }

        public string miasto_1
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_MIASTO_1);
            }

            set
            {
                _miasto_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string kraj_1
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KRAJ_1);
            }

            set
            {
                _kraj_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string osoba_1
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_OSOBA_1);
            }

            set
            {
                _osoba_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string tel_1
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_TEL_1);
            }

            set
            {
                _tel_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string nip_1
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NIP_1);
            }

            set
            {
                // nip values are bounded at 20, like the other nip fields. The setter checks no
                // format; it only converts and bounds.
                _nip_1 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string nazwa_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NAZWA_2);
            }

            set
            {
                // Block 2 mirrors block 1 setter for setter, including the limits. Changing a
                // limit in one block leaves the other unchanged.
                _nazwa_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public string ulica_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_ULICA_2);
            }

            set
            {
                _ulica_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70);
            }
        }

        public string kod_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KOD_2);
            }

            set
            {
                _kod_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10);
            }
        }

        public string miasto_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_MIASTO_2);
            }

            set
            {
                _miasto_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string kraj_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KRAJ_2);
            }

            set
            {
                _kraj_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string osoba_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_OSOBA_2);
            }

            set
            {
                _osoba_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string tel_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_TEL_2);
            }

            set
            {
                _tel_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string nip_2
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NIP_2);
            }

            set
            {
                _nip_2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string miejscowosc_3
        {
            get
            {
                // miejscowosc_3 is read as text. Section 3 has no date, unlike section 4.
                return  daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_3);
            }

            set
            {
                _miejscowosc_3 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string kraj_3
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KRAJ_3);
            }

            set
            {
                _kraj_3 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string miejscowosc_4
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_4);
            }

            set
            {
                _miejscowosc_4 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string kraj_4
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KRAJ_4);
            }

            set
            {
                _kraj_4 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public DateTime data_4
        {
            get
            {
                // data_4 is read with wartoscData, so it comes back as a DateTime rather than
                // text.
                return  daneZBazy.wartoscData(Pole_DATA_4);
            }

            set
            {
                // Stored as given. An unassigned _data_4 stays at DateTime's default value.
                _data_4 = value;
            }
        }

        public string dokumenty_5
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_DOKUMENTY_5);
            }

            set
            {
                // dokumenty_5 is bounded at 255, the same as the nazwa fields of the address
                // blocks.
                _dokumenty_5 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public string klasa
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KLASA);
            }

            set
            {
                // klasa, liczba, litera and adr all share a bound of 20 and are text, so liczba is
                // kept as a string, not an int.
                _klasa = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string liczba
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_LICZBA);
            }

            set
            {
                _liczba = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string litera
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_LITERA);
            }

            set
            {
                _litera = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string adr
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_ADR);
            }

            set
            {
                _adr = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string instrukcja_13
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_INSTRUKCJA_13);
            }

            set
            {
                // Its neighbours postanowienia_14 and zaplata_15 are converted and bounded at 255,
                // but this setter copies the value directly into the field.
                _instrukcja_13 = value;
            }
        }

        public string postanowienia_14
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_POSTANOWIENIA_14);
            }

            set
            {
                _postanowienia_14 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public int zaplacone_14
        {
            get
            {
                // zaplacone_14 is an integer column read through wartoscCalkowita. Its setter
                // stores any int without a range check.
                return  daneZBazy.wartoscCalkowita(Pole_ZAPLACONE_14);
            }

            set
            {
                _zaplacone_14 = value;
            }
        }

        public string zaplata_15
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_ZAPLATA_15);
            }

            set
            {
                _zaplata_15 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public string nazwa_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NAZWA_16);
            }

            set
            {
                // Block 16 repeats the setters of blocks 1 and 2 with the same limits apart from
                // tel, and adds nrRej_16.
                _nazwa_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public string ulica_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_ULICA_16);
            }

            set
            {
                _ulica_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70);
            }
        }

        public string kod_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KOD_16);
            }

            set
            {
                _kod_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10);
            }
        }

        public string miasto_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_MIASTO_16);
            }

            set
            {
                _miasto_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string kraj_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KRAJ_16);
            }

            set
            {
                _kraj_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string osoba_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_OSOBA_16);
            }

            set
            {
                _osoba_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string tel_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_TEL_16);
            }

            set
            {
                // tel_16 is bounded at 100, lower than the 150 used in blocks 1 and 2.
                _tel_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 100);
            }
        }

        public string nip_16
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NIP_16);
            }

            set
            {
                _nip_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string nrRej_16
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NRREJ_16);
            }

            set
            {
                // nrRej values are bounded at 30, a limit shared only with nrRej_17.
                _nrRej_16 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 30);
            }
        }

        public string nazwa_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NAZWA_17);
            }

            set
            {
                // Block 17 copies block 16 field for field, but with its own keys and backing
                // fields. Values set in one block are not copied to the other.
                _nazwa_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
            }
        }

        public string ulica_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_ULICA_17);
            }

            set
            {
                _ulica_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70);
            }
        }

        public string kod_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KOD_17);
            }

            set
            {
                _kod_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10);
            }
        }

        public string miasto_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_MIASTO_17);
            }

            set
            {
                _miasto_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string kraj_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_KRAJ_17);
            }

            set
            {
                _kraj_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
            }
        }

        public string osoba_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_OSOBA_17);
            }

            set
            {
                _osoba_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
            }
        }

        public string tel_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_TEL_17);
            }

            set
            {
                _tel_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 100);
            }
        }

        public string nip_17
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_NIP_17);
            }

            set
            {
                _nip_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20);
            }
        }

        public string nrRej_17
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NRREJ_17);
            }

            set
            {
                _nrRej_17 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 30);
            }
        }

        public string uwagi_18
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_UWAGI_18);
            }

            set
            {
                // uwagi_18 keeps the raw string, like instrukcja_13, so no length bound is applied
                // here.
                _uwagi_18 = value;
            }
        }

        public string specjalne_19
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_SPECJALNE_19);
            }

            set
            {
                // specjalne_19 is also stored raw, with no conversion or bound.
                _specjalne_19 = value;
            }
        }

        public string przewozne_nad_20
        {
            get
            {
                // Amounts in section 20 come back as text from wartoscTekstowa, so callers doing
                // arithmetic have to parse them themselves.
                return daneZBazy.wartoscTekstowa(Pole_PRZEWOZNE_NAD_20);
            }

            set
            {
                // Each nad amount is converted and bounded at 15. The class computes nothing from
                // the parts, so razem_nad_20 is whatever the caller assigns, not a sum of the
                // other fields.
                _przewozne_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string bonifikaty_nad_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_BONIFIKATY_NAD_20);
            }

            set
            {
                _bonifikaty_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string saldo_nad_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_SALDO_NAD_20);
            }

            set
            {
                _saldo_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string doplaty_nad_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_DOPLATY_NAD_20);
            }

            set
            {
                _doplaty_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string koszty_nad_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KOSZTY_NAD_20);
            }

            set
            {
                _koszty_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 11550);
            }
        }

        public string ubezpieczenie_nad_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_UBEZPIECZENIE_NAD_20);
            }

            set
            {
                _ubezpieczenie_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string razem_nad_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_RAZEM_NAD_20);
            }

            set
            {
                _razem_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string waluta_nad_20
        {
            get
            {
                return  daneZBazy.wartoscTekstowa(Pole_WALUTA_NAD_20);
            }

            set
            {
                // The nad currency is bounded at 10.
                _waluta_nad_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10);
            }
        }

        /// <summary>
        /// The odb set mirrors the nad set with its own keys and fields. Assigning a nad amount
        /// never changes the matching odb amount.
        /// </summary>
        public string przewozne_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_PRZEWOZNE_ODB_20);
            }

            set
            {
                // odb amounts share the bound of 15 used by their nad counterparts.
                _przewozne_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string bonifikaty_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_BONIFIKATY_ODB_20);
            }

            set
            {
                _bonifikaty_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string saldo_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_SALDO_ODB_20);
            }

            set
            {
                _saldo_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string doplaty_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_DOPLATY_ODB_20);
            }

            set
            {
                _doplaty_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string koszty_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_KOSZTY_ODB_20);
            }

            set
            {
                _koszty_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string ubezpieczenie_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_UBEZPIECZENIE_ODB_20);
            }

            set
            {
                _ubezpieczenie_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string razem_odb_20
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_RAZEM_ODB_20);
            }

            set
            {
                _razem_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        public string waluta_odb_20
        {
            get
            {
                 return daneZBazy.wartoscTekstowa(Pole_WALUTA_ODB_20);
            }

            set
            {
                // The odb currency is bounded at 15.
                _waluta_odb_20 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
            }
        }

        /// <summary>
        /// Read-only: with no setter and no backing field, the value can only come from the record
        /// set that daneZBazy holds.
        /// </summary>
        public DateTime aktualizacja
        {
            get
            {
                // wartoscData returns the aktualizacja column of the current record set as a
                // DateTime.
                return  daneZBazy.wartoscData(Pole_AKTUALIZACJA);
            }
        }
    }    // class
}     // ns
