/*
 * Maps one row of the dok table onto typed properties. Each getter reads a column from daneZBazy
 * by the name held in a Pole_ constant, using wartoscTekstowa, wartoscCalkowita, wartoscLogiczna,
 * wartoscDziesietna or wartoscData. Setters do not write back to daneZBazy. They keep the new
 * value in a protected underscore field, and most text values first pass through
 * cFunkcje.KonwersjaDoSql and often through cRozszerzenia.PrzytnijTekst with a per-column limit.
 * Getters never read those fields, so reading a property right after setting it still returns what
 * daneZBazy holds. The KSeF getters pick one of three column sets from
 * mDanePodstawowe.SrodowiskoKSeF on every read.
 */
using System;
using Devart.Data.MySql;

using System.Windows;

using System.IO.IsolatedStorage;


namespace ZaldeVel
{
    /// <summary>
    /// Extends cDane. daneZBazy and _nazwa are used here but not declared in this class, so they
    /// come from cDane or its bases. This class adds only column-name constants, staged fields and
    /// properties, with no constructor or method of its own.
    /// </summary>
    internal class cDokPola : cDane
    {
        /// <summary>
        /// Name of the table whose columns the constants below name; no member of this class reads
        /// this constant.
        /// </summary>
        internal const string Pole_NazwaTabeli = "dok";
        // nazwy pol i tez kolejnosc
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWA_DOK = "nazwa_dok";
        internal const string Pole_NR = "nr";
        internal const string Pole_TYP = "typ";
        internal const string Pole_MARZA = "marza";
        internal const string Pole_ZAPLACONY = "zaplacony";
        internal const string Pole_NETTOCZYBRUTTO = "nettoczybrutto";
        /// <summary>
        /// The getters for idkontr and for the contractor columns that follow (nazwak through gln)
        /// all read the document row itself; none of them looks anything up by the idkontr value.
        /// </summary>
        internal const string Pole_IDKONTRAHENT = "idkontr";
        internal const string Pole_OSOBA_FIZYCZNA = "osoba_fiz";
        internal const string Pole_NAZWAKONTRAHENT = "nazwak";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NRDOMU = "nrdomu";
        internal const string Pole_NRLOKALU = "nrlokalu";
        internal const string Pole_KOD = "kod";
        internal const string Pole_MIASTO = "miasto";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_JST = "jst";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NRDOWODU = "nrdowodu";
        /// <summary>
        /// The column name does not echo the constant's name. nipPrefixUE reads this column, and
        /// its setter passes the value to PrzytnijTekst with a limit of 3.
        /// </summary>
        internal const string Pole_NIP_PREFIX_UE = "nip2";
        internal const string Pole_REGON = "regon";
        internal const string Pole_KRS = "krs";
        internal const string Pole_GLN = "gln";
        internal const string Pole_PLATNOSC = "platnosc";
        internal const string Pole_WYSTAWIENIA = "wyst";
        /// <summary>
        /// Unlike the ksef_ columns further down, this column has no _test or _demo variant, so
        /// wyst_ksef reads it whatever SrodowiskoKSeF holds.
        /// </summary>
        internal const string Pole_WYSTAWIENIA_KSEF = "wyst_ksef";
        internal const string Pole_SPRZEDAZY = "sprz";
        internal const string Pole_TERMIN = "termin";
        internal const string Pole_NETTO = "netto";
        internal const string Pole_VAT = "vat";
        internal const string Pole_BRUTTO = "brutto";
        internal const string Pole_NETTO_ZAKUP = "netto_zakup";
        internal const string Pole_VAT_ZAKUP = "vat_zakup";
        internal const string Pole_BRUTTO_ZAKUP = "brutto_zakup";
        internal const string Pole_NETTO_WALUTA = "netto_waluta";
        internal const string Pole_VAT_WALUTA = "vat_waluta";
        internal const string Pole_BRUTTO_WALUTA = "brutto_waluta";
        /// <summary>
        /// The _cal columns are read by nettoCalkowite, bruttoCalkowiete and their _Waluta twins.
        /// No code here derives them from netto, vat or brutto; each is read and staged on its own.
        /// </summary>
        internal const string Pole_NETTO_CAL = "netto_cal";
        internal const string Pole_BRUTTO_CAL = "brutto_cal";
        internal const string Pole_NETTO_CAL_WALUTA = "netto_cal_waluta";
        internal const string Pole_BRUTTO_CAL_WALUTA = "brutto_cal_waluta";
        internal const string Pole_OSOBA = "osoba";
        internal const string Pole_KOREKTA = "korekta";
        internal const string Pole_SKORYGOWANY = "skorygowany";
        internal const string Pole_TYP_KOREKTY = "typ_korekty";
        internal const string Pole_PRZYCZYNA = "przyczyna";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_OPIS_DLUGA = "opis_dluga";
        internal const string Pole_WYSTAWIL = "wystawil";
        internal const string Pole_MIEJSCE = "miejsce";
        internal const string Pole_ZAPLACONO = "zaplacono";
        internal const string Pole_OTRZ = "otrz";
        internal const string Pole_NRDOKDOS = "nrdokdos";
        internal const string Pole_OZNACZENIE_JPK_VAT = "oznaczenie_jpk_vat";
        internal const string Pole_OZNACZENIE_DOWODU_SPRZEDAZY = "oznaczenie_dowodu_sprzedazy";
        internal const string Pole_OZNACZENIE_DOWODU_ZAKUPU = "oznaczenie_dowodu_zakupu";
        internal const string Pole_TRANSAKCJA_VAT = "transakcja_vat";
        internal const string Pole_DOKUMENT_FISKALIZOWANY = "dokument_fiskalizowany";
        /// <summary>
        /// Only the aktualizacja property reads this column, and it has no setter, so this class
        /// has no way to stage a value for it.
        /// </summary>
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        internal const string Pole_WALUTA = "waluta";
        internal const string Pole_KURS = "kurs";
        internal const string Pole_ZDNIA = "zdnia";
        internal const string Pole_BANK = "bank";
        internal const string Pole_ODBIORCA_NADOKUMENCIE = "odbiorca_nadok";
        internal const string Pole_ODBIORCA = "odbiorca";
        internal const string Pole_ODBIORCA2 = "odbiorca2";
        internal const string Pole_ULICAODBIORCA = "ulicaod";
        internal const string Pole_NRDOMUODBIORCA = "nrdomuod";
        internal const string Pole_NRLOKALUODBIORCA = "nrlokaluod";
        internal const string Pole_KODPOCZTOWYODBIORCA = "kodpocztowyod";
        internal const string Pole_MIEJSCOWOSCODBIORCA = "miejscowoscod";
        internal const string Pole_KRAJOD_ID = "krajod_id";
        internal const string Pole_KRAJODBIORCA = "krajod";
        internal const string Pole_REGONODBIORCA = "regonod";
        internal const string Pole_NIPODBIORCA = "nipod";
        internal const string Pole_GLNODBIORCA = "glnod";
        internal const string Pole_OBCY = "obcy";
        internal const string Pole_BEZTERMINU = "bezterminu";
        internal const string Pole_BEZKURSU = "bezkursu";
        internal const string Pole_NROBCY = "nrobcy";
        internal const string Pole_STATUS = "status";
        internal const string Pole_ISZALICZKA = "iszaliczka";
        internal const string Pole_ISKONCOWA = "iskoncowa";
        internal const string Pole_IDZALICZKA = "idzal";
        internal const string Pole_IDPOPZALICZKA = "idpopzal";
        internal const string Pole_IDZAMOWIENIE = "idzam";
        /// <summary>
        /// Read and staged through the miesieczna property.
        /// </summary>
        internal const string Pole_MC = "mc";
        internal const string Pole_DATAEMAIL = "dataemail";
        internal const string Pole_DATADRUK = "datadruk";
        internal const string Pole_NOTATKA = "notatka";
        internal const string Pole_NRFISKALNY = "nrfiskalny";
        internal const string Pole_DOBOWYNRFISKALNY = "dobowynrfiskalny";
        internal const string Pole_DOPARAGONU = "doparagonu";
        internal const string Pole_NRFAKTURY = "nrfaktury";
        internal const string Pole_PODZIELNAPLATNOSC = "podzielnaplatnosc";

        /// <summary>
        /// Base names of the KSeF columns. The ksef getters read these unchanged when
        /// SrodowiskoKSeF is neither 1 nor 2.
        /// </summary>
        internal const string Pole_KSEF_ID = "ksef_id";
        internal const string Pole_KSEF_REFERENCE_NUMBER = "ksef_reference_number";
        internal const string Pole_KSEF_NR = "ksef_nr";
        internal const string Pole_KSEF_DATA_WYSYLKI = "ksef_data_wysylki";
        internal const string Pole_KSEF_DATA_POTWIERDZENIA = "ksef_data_potwierdzenia";
        internal const string Pole_KSEF_INVOICE_HASH = "ksef_invoice_hash";
        internal const string Pole_KSEF_STATUS_CODE = "ksef_status_code";
        internal const string Pole_KSEF_OFFLINE = "ksef_offline";
        internal const string Pole_KSEF_STATUS_DESCRIPTION = "ksef_status_description";
        internal const string Pole_KSEF_STATUS_DETAILS = "ksef_status_details";

        /// <summary>
        /// Chosen when SrodowiskoKSeF is 2. The getters do not use these constants: they append
        /// "_demo" to the base name themselves, so editing a name here does not change what they
        /// read.
        /// </summary>
        internal const string Pole_KSEF_ID_DEMO = "ksef_id_demo";
        internal const string Pole_KSEF_REFERENCE_NUMBER_DEMO = "ksef_reference_number_demo";
        internal const string Pole_KSEF_NR_DEMO = "ksef_nr_demo";
        internal const string Pole_KSEF_DATA_WYSYLKI_DEMO = "ksef_data_wysylki_demo";
        internal const string Pole_KSEF_DATA_POTWIERDZENIA_DEMO = "ksef_data_potwierdzenia_demo";
        internal const string Pole_KSEF_INVOICE_HASH_DEMO = "ksef_invoice_hash_demo";
        internal const string Pole_KSEF_STATUS_CODE_DEMO = "ksef_status_code_demo";
        internal const string Pole_KSEF_OFFLINE_DEMO = "ksef_offline_demo";
        internal const string Pole_KSEF_STATUS_DESCRIPTION_DEMO = "ksef_status_description_demo";
        internal const string Pole_KSEF_STATUS_DETAILS_DEMO = "ksef_status_details_demo";

        /// <summary>
        /// Chosen when SrodowiskoKSeF is 1. The getters build these names by appending "_test" to
        /// the base constant, for example "ksef_nr" becomes "ksef_nr_test", rather than by using
        /// the constants in this group.
        /// </summary>
        internal const string Pole_KSEF_ID_TEST = "ksef_id_test";
        internal const string Pole_KSEF_REFERENCE_NUMBER_TEST = "ksef_reference_number_test";
        internal const string Pole_KSEF_NR_TEST = "ksef_nr_test";
        internal const string Pole_KSEF_DATA_WYSYLKI_TEST = "ksef_data_wysylki_test";
        internal const string Pole_KSEF_DATA_POTWIERDZENIA_TEST = "ksef_data_potwierdzenia_test";
        internal const string Pole_KSEF_INVOICE_HASH_TEST = "ksef_invoice_hash_test";
        internal const string Pole_KSEF_STATUS_CODE_TEST = "ksef_status_code_test";
        internal const string Pole_KSEF_OFFLINE_TEST = "ksef_offline_test";
        internal const string Pole_KSEF_STATUS_DESCRIPTION_TEST = "ksef_status_description_test";
        internal const string Pole_KSEF_STATUS_DETAILS_TEST = "ksef_status_details_test";

        /// <summary>
        /// Staged values, one per settable property. Setters write them, and nothing in this class
        /// reads them back, so they have no effect on what the getters return.
        /// </summary>
        protected int _nr;
        protected int _typ;
        protected int _zaplacony;
        protected int _idKontrahent;
        protected string _nazwaKontrahent;
        protected string _indeksKontrahent;
        protected bool _osobaFizyczna;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _kodPocztowy;
        protected string _miasto;
        protected string _kraj;
        protected int _kraj_id;
        protected bool _odbiorcaNaDokumencie;
        protected string _odbiorca;
        protected string _odbiorca2;
        protected string _ulicaOdbiorca;
        protected string _nrDomuOdbiorca;
        protected string _nrLokaluOdbiorca;
        protected string _kodPocztowyOdbiorca;
        protected string _miejscowoscOdbiorca;
        protected string _krajOdbiorca;
        protected int _krajIdOdbiorca;
        protected string _regonOdbiorca;
        protected string _nipOdbiorca;
        protected string _nip;
        protected string _pesel;
        protected string _nrDowodu;
        protected string _nipPrefixUE;
        protected string _regon;
        protected string _platnosc;
        protected string _GLN;
        protected string _GLNOdbiorca;
        protected DateTime _wyst;
        protected DateTime _sprz;
        protected DateTime _termin;
        protected decimal _netto;
        protected decimal _vat;
        protected decimal _brutto;
        protected decimal _nettoWaluta;
        protected decimal _vatWaluta;
        protected decimal _bruttoWaluta;
        protected decimal _nettoCalkowite;
        protected decimal _bruttoCalkowite;
        protected decimal _nettoCalkowiteWaluta;
        protected decimal _bruttoCalkowiteWaluta;
        /// <summary>
        /// These flags are kept as ints, like their properties. Only zaplacony turns its stored int
        /// into a bool, and only in the property.
        /// </summary>
        protected int _czyZaliczka;
        protected int _czyKoncowa;
        protected int _idZal;
        protected int _idPopZal;
        protected string _notatka;
        protected int _idZam;
        protected int _korekta;
        protected int _skorygowany;
        protected int _typKorekty;
        protected int _obcy;
        protected string _bank;
        protected string _wystawil;
        protected string _opis;
        protected string _opis_dluga;
        protected string _osoba;
        protected string _miejsce;
        protected string _przyczyna;
        protected decimal _zaplacono;
        protected DateTime _dataOtrzymania;
        protected string _nrdokdos;
        protected string _waluta;
        protected decimal _kurs;
        protected DateTime _zdnia;
        protected DateTime _dataemail;
        protected DateTime _datadruk;
        protected int _bezterminu;
        protected int _bezkursu;
        protected string _nrobcy;
        /// <summary>
        /// Written by the status setter and also reset to 0 by the nazwa and nazwaDok setters.
        /// </summary>
        protected int _status;
        protected int _miesieczna;
        protected string _nazwaDok;
        protected int _marza;
        protected decimal _nettoZakup;
        protected decimal _vatZakup;
        protected decimal _bruttoZakup;
        protected string _dobowynrfiskalny;
        protected string _nrfiskalny;
        protected int _doparagonu;
        protected int _nrfaktury;
        protected bool _podzielnaplatnosc;
        protected string _krs;
        protected string _oznaczenieJpkVAT;
        protected string _oznaczenieDowoduSprzedazy;
        protected string _oznaczenieDowoduZakupu;
        protected int _transakcjaVat;
        protected bool _dokumentFiskalizowany;


        /// <summary>
        /// Each staged KSeF field has a single slot whatever SrodowiskoKSeF holds. The setters do
        /// not record which environment a value belongs to, while the getters read an
        /// environment-specific column.
        /// </summary>
        protected string _ksefReferenceNumber;
        protected string _ksefNr;
        protected DateTime _ksefDataWysylki;
        protected DateTime _ksefDataPotwierdzenia;
        protected int _ksefId;
        protected string _ksefInvoiceHash;
        protected int _ksefStatus;
        protected bool _ksefOffline;
        protected string _ksefStatusDescription;
        protected string _ksefStatusDetails;

        /// <summary>
        /// Kept as an int with no range check, like the other int flags; nettoCzyBrutto stores
        /// whatever value it is given.
        /// </summary>
        protected int _nettoczybrutto;
        protected DateTime _wyst_ksef;
        protected bool _jst;
        #region Metody pobierania i ustawiania

        /// <summary>
        /// Reads nettoczybrutto as an int. The setter keeps its int unchecked, so any integer,
        /// negative ones included, ends up in _nettoczybrutto.
        /// </summary>
        public int nettoCzyBrutto
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NETTOCZYBRUTTO); }
            set { _nettoczybrutto = value; }
        }

        /// <summary>
        /// Text setters with no limit, such as this one, only pass the value through
        /// cFunkcje.KonwersjaDoSql; this setter applies no length limit of its own.
        /// </summary>
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// The fiscal numbers are held as text, so leading zeros or letters survive as stored.
        /// doParagonu and nrFaktury below are ints instead.
        /// </summary>
        public string dobowyNrFiskalny
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOBOWYNRFISKALNY); }
            set { _dobowynrfiskalny = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrFiskalny
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRFISKALNY); }
            set { _nrfiskalny = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Int column read with wartoscCalkowita; the setter keeps the value unchanged.
        /// </summary>
        public int doParagonu
        {
            get { return daneZBazy.wartoscCalkowita(Pole_DOPARAGONU); }
            set { _doparagonu = value; }
        }


        /// <summary>
        /// Unlike nrFiskalny, this number is an int, read with wartoscCalkowita.
        /// </summary>
        public int nrFaktury
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NRFAKTURY); }
            set { _nrfaktury = value; }
        }
        /// <summary>
        /// The column is read with wartoscLogiczna, which does the conversion to bool. The staged
        /// value stays a bool.
        /// </summary>
        public bool podzielonaPlatnosc
        {
            get { return daneZBazy.wartoscLogiczna(Pole_PODZIELNAPLATNOSC); }
            set { _podzielnaplatnosc = value; }
        }


        /// <summary>
        /// The only setter guarded by try/catch. Any exception from KonwersjaDoSql or from trimming
        /// to 150 leaves _nrdokdos as an empty string instead of reaching the caller.
        /// </summary>
        public string nrDokDostawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOKDOS); }
            set
            {
                try
                {
                    _nrdokdos = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150);
                }
                catch
                {
                    _nrdokdos = "";
                }
            }
        }

        /// <summary>
        /// The setter trims to 15 after conversion; the getter returns the stored krs text
        /// untouched.
        /// </summary>
        public string krs
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS); }
            set { _krs = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15); }
        }

        /// <summary>
        /// Besides staging the name, trimmed to 150, this setter zeroes _status. _nazwa is not
        /// declared in this class. Example: set status to 3, then nazwa, and _status ends as 0.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150); _status = 0; }
        }

        /// <summary>
        /// Same rule as nazwa, with a limit of 250: setting the document name also zeroes _status,
        /// so any status meant to be kept must be set afterwards.
        /// </summary>
        public string nazwaDok
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_DOK); }
            set { _nazwaDok = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 250); _status = 0; }
        }

        public string przyczyna
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PRZYCZYNA); }
            set { _przyczyna = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Trimmed to 40 after conversion.
        /// </summary>
        public string nrObcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NROBCY); }
            set { _nrobcy = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 40); }
        }

        /// <summary>
        /// Trimmed to 100 after conversion.
        /// </summary>
        public string miejsce
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCE); }
            set { _miejsce = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 100); }
        }

        /// <summary>
        /// obcy, marza, status, miesieczna, bezTerminu and bezKursu are int columns read with
        /// wartoscCalkowita; their setters store the value with no range check.
        /// </summary>
        public int obcy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_OBCY); }
            set { _obcy = value; }
        }

        public int marza
        {
            get { return daneZBazy.wartoscCalkowita(Pole_MARZA); }
            set { _marza = value; }
        }

        /// <summary>
        /// Because the nazwa and nazwaDok setters write 0 to _status, the order of calls matters.
        /// Setting status to 2 and then nazwaDok leaves _status at 0; setting nazwaDok first and
        /// status second leaves 2.
        /// </summary>
        public int status
        {
            get { return daneZBazy.wartoscCalkowita(Pole_STATUS); }
            set { _status = value; }
        }

        public int miesieczna
        {
            get { return daneZBazy.wartoscCalkowita(Pole_MC); }
            set { _miesieczna = value; }
        }

        /// <summary>
        /// This setter stores its value as given, with no KonwersjaDoSql and no limit. The
        /// ksefInvoiceHash, ksefStatusDescription and ksefStatusDetails setters do the same.
        /// </summary>
        public string bank
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BANK); }
            set { _bank = value; }
        }

        public int bezTerminu
        {
            get { return daneZBazy.wartoscCalkowita(Pole_BEZTERMINU); }
            set { _bezterminu = value; }
        }

        /// <summary>
        /// An int column, read independently of kurs; no code here relates the two.
        /// </summary>
        public int bezKursu
        {
            get { return daneZBazy.wartoscCalkowita(Pole_BEZKURSU); }
            set { _bezkursu = value; }
        }


        #region OdbiorcaNaDokumencie

        /// <summary>
        /// The recipient text fields are trimmed after conversion: odbiorca and odbiorca2 to 255,
        /// street to 70, postal code to 10, town and country to 50, REGON and NIP to 25, GLN to 13.
        /// </summary>
        public string odbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ODBIORCA); }
            set { _odbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255); }
        }

        /// <summary>
        /// Read with wartoscLogiczna. No code here ties this flag to the recipient fields: they are
        /// read and staged whatever it holds.
        /// </summary>
        public bool odbiorcaNaDokumencie
        {
            get { return daneZBazy.wartoscLogiczna(Pole_ODBIORCA_NADOKUMENCIE); }
            set { _odbiorcaNaDokumencie = value; }
        }

        public string odbiorca2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ODBIORCA2); }
            set { _odbiorca2 = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255); }
        }

        public string ulicaOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICAODBIORCA); }
            set { _ulicaOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70); }
        }

        /// <summary>
        /// Built on each read from three getters. Example: "Polna", "5", "2" gives "Polna 5/2";
        /// with an empty flat number it gives "Polna 5". No part is trimmed, so an empty street
        /// still yields a leading space.
        /// </summary>
        public string ulicaPelnaOdbiorca
        {
            get { return ulicaOdbiorca + " " + nrDomuOdbiorca + (nrLokaluOdbiorca != "" ? "/" + nrLokaluOdbiorca : ""); }
        }

        /// <summary>
        /// Trims to 20 with Substring rather than PrzytnijTekst, calling KonwersjaDoSql up to three
        /// times. Example: a converted value of 25 characters keeps its first 20; one of 12 is
        /// stored whole.
        /// </summary>
        public string nrDomuOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOMUODBIORCA); }
            set { _nrDomuOdbiorca = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Same 20-character Substring rule as nrDomuOdbiorca, applied to the converted value.
        /// </summary>
        public string nrLokaluOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRLOKALUODBIORCA); }
            set { _nrLokaluOdbiorca = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }

        public string kodPocztowyOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KODPOCZTOWYODBIORCA); }
            set { _kodPocztowyOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10); }
        }

        public string miejscowoscOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSCODBIORCA); }
            set { _miejscowoscOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50); }
        }

        public string krajOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJODBIORCA); }
            set { _krajOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50); }
        }

        /// <summary>
        /// The country id is a separate int column, next to the text country name. Nothing here
        /// keeps the two in step.
        /// </summary>
        public int krajIdOdbiorca 
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJOD_ID); }
            set { _krajIdOdbiorca = value; }
        }

        /// <summary>
        /// Reads the jst column, a bool with no recipient-specific counterpart, even though it sits
        /// in this region.
        /// </summary>
        public bool jst
        {
            get { return daneZBazy.wartoscLogiczna(Pole_JST); }
            set { _jst = value; }
        }

        /// <summary>
        /// The recipient REGON allows 25 characters here, while Regon for the main party allows 10.
        /// </summary>
        public string regonOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGONODBIORCA); }
            set { _regonOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 25); }
        }

        public string nipOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIPODBIORCA); }
            set { _nipOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 25); }
        }

        public string GLNOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_GLNODBIORCA); }
            set { _GLNOdbiorca = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 13); }
        }

        #endregion


        #region Opis
        /// <summary>
        /// Two columns carry the description. The getter returns whichever stored text is longer,
        /// and opis on a tie. Example: opis of 255 characters and opis_dluga of 300 returns
        /// opis_dluga; with both at 40, opis is returned.
        /// </summary>
        public string opis
        {
            get 
            {
                string tempOpis = daneZBazy.wartoscTekstowa(Pole_OPIS);
                string tempOpis_dluga = daneZBazy.wartoscTekstowa(Pole_OPIS_DLUGA);
                if (tempOpis.Length < tempOpis_dluga.Length)
                {
                    return tempOpis_dluga;
                }
                else
                {
                    return tempOpis;
                }
            }
            // Stages both forms from one value: _opis gets the PrzytnijTekst result for 255, and
            // _opis_dluga the converted text with no limit. That way the getter's longer-wins rule
            // can return the full text.
            set { _opis = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255); _opis_dluga = cFunkcje.KonwersjaDoSql(value); }
        }

        #endregion

        /// <summary>
        /// Trimmed to 150 after conversion.
        /// </summary>
        public string wystawil
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WYSTAWIL); }
            set { _wystawil = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150); }
        }

        /// <summary>
        /// skorygowany, korekta and typKorekty are plain int columns; no code here checks that they
        /// agree with each other.
        /// </summary>
        public int skorygowany
        {
            get { return daneZBazy.wartoscCalkowita(Pole_SKORYGOWANY); }
            set { _skorygowany = value; }
        }

        public int korekta
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KOREKTA); }
            set { _korekta = value; }
        }

        public int typKorekty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP_KOREKTY); }
            set { _typKorekty = value; }
        }


        #region Wartość
        /// <summary>
        /// The _cal totals are read straight from their columns as decimals. No code here sums or
        /// checks them against netto, vat or brutto.
        /// </summary>
        public decimal nettoCalkowite
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO_CAL); }
            set { _nettoCalkowite = value; }
        }

        /// <summary>
        /// Reads brutto_cal; the setter stages _bruttoCalkowite.
        /// </summary>
        public decimal bruttoCalkowiete
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_CAL); }
            set { _bruttoCalkowite = value; }
        }

        public decimal nettoCalkowiteWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO_CAL_WALUTA); }
            set { _nettoCalkowiteWaluta = value; }
        }

        public decimal bruttoCalkowiteWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_CAL_WALUTA); }
            set { _bruttoCalkowiteWaluta = value; }
        }

        #endregion

        #region ceny netto
        /// <summary>
        /// The amount getters return stored decimals unchanged, with no rounding. Domestic,
        /// purchase and currency amounts are separate columns, and nothing here converts between
        /// them using kurs.
        /// </summary>
        public decimal brutto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO); }
            set { _brutto = value; }
        }

        public decimal bruttoZakup
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_ZAKUP); }
            set { _bruttoZakup = value; }
        }

        public decimal bruttoWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_WALUTA); }
            set { _bruttoWaluta = value; }
        }

        public decimal vat
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT); }
            set { _vat = value; }
        }

        public decimal vatZakup
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT_ZAKUP); }
            set { _vatZakup = value; }
        }

        public decimal vatWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT_WALUTA); }
            set { _vatWaluta = value; }
        }

        /// <summary>
        /// The exchange rate is read as a decimal and staged unchanged. No code here multiplies
        /// currency amounts by it.
        /// </summary>
        public decimal kurs
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KURS); }
            set { _kurs = value; }
        }

        public decimal netto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO); }
            set { _netto = value; }
        }

        public decimal nettoZakup
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO_ZAKUP); }
            set { _nettoZakup = value; }
        }

        public decimal nettoWaluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO_WALUTA); }
            set { _nettoWaluta = value; }
        }

        /// <summary>
        /// A decimal amount, separate from the zaplacony flag below. No code here sets one from the
        /// other.
        /// </summary>
        public decimal zaplacono
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ZAPLACONO); }
            set { _zaplacono = value; }
        }

        /// <summary>
        /// Reads the otrz column.
        /// </summary>
        public DateTime dataOtrzymania
        {
            get { return daneZBazy.wartoscData(Pole_OTRZ); }
            set { _dataOtrzymania = value; }
        }

        /// <summary>
        /// Read-only: there is no setter and no staged field, so the value always comes from
        /// daneZBazy.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }
        }
        #endregion

        /// <summary>
        /// The due date, read from termin. bezTerminu is read from a different column, and no code
        /// here ties the two together.
        /// </summary>
        public DateTime termin
        {
            get { return daneZBazy.wartoscData(Pole_TERMIN); }
            set { _termin = value; }
        }

        public DateTime zDnia
        {
            get { return daneZBazy.wartoscData(Pole_ZDNIA); }
            set { _zdnia = value; }
        }

        public DateTime dataEmail
        {
            get { return daneZBazy.wartoscData(Pole_DATAEMAIL); }
            set { _dataemail = value; }
        }

        public DateTime dataDruk
        {
            get { return daneZBazy.wartoscData(Pole_DATADRUK); }
            set { _datadruk = value; }
        }

        public DateTime sprz
        {
            get { return daneZBazy.wartoscData(Pole_SPRZEDAZY); }
            set { _sprz = value; }
        }

        public DateTime wyst
        {
            get { return daneZBazy.wartoscData(Pole_WYSTAWIENIA); }
            set { _wyst = value; }
        }

        /// <summary>
        /// The getter always reads wyst_ksef, even though the other KSeF properties switch columns
        /// by SrodowiskoKSeF.
        /// </summary>
        public DateTime wyst_ksef
        {
            get { return daneZBazy.wartoscData(Pole_WYSTAWIENIA_KSEF); }
            set { _wyst_ksef = value; }
        }

        /// <summary>
        /// Trimmed to 200 after conversion.
        /// </summary>
        public string platnosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PLATNOSC); }
            set { _platnosc = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 200); }
        }

        /// <summary>
        /// Limits after conversion: nip 20, pesel 11, nrDowodu 11.
        /// </summary>
        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { _nip = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 20); }
        }

        public string pesel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PESEL); }
            set { _pesel = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 11); }
        }

        public string nrDowodu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOWODU); }
            set { _nrDowodu = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 11); }
        }

        /// <summary>
        /// The currency code is trimmed to 5 after conversion.
        /// </summary>
        public string waluta
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WALUTA); }
            set { _waluta = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 5); }
        }

        /// <summary>
        /// Trimmed to 10 after conversion.
        /// </summary>
        public string Regon
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON); }
            set { _regon = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10); }
        }

        /// <summary>
        /// Stored in column nip2 and trimmed to 3 after conversion.
        /// </summary>
        public string nipPrefixUE
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE); }
            set { _nipPrefixUE = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 3); }
        }

        /// <summary>
        /// Trimmed to 13 after conversion, the same limit as GLNOdbiorca.
        /// </summary>
        public string GLN
        {
            get { return daneZBazy.wartoscTekstowa(Pole_GLN); }
            set { _GLN = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 13); }
        }

        public string miasto
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIASTO); }
            set { _miasto = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50); }
        }

        public string kraj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); }
            set { _kraj = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50); }
        }

        /// <summary>
        /// An int id kept in its own column next to the kraj text, with no cross-check.
        /// </summary>
        public int kraj_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID); }
            set { _kraj_id = value; }
        }

        public string kodPocztowy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD); }
            set { _kodPocztowy = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10); }
        }


        #region Adres
        /// <summary>
        /// Trimmed to 70 after conversion. ulicaPelna builds on this value.
        /// </summary>
        public string ulica
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA); }
            set { _ulica = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 70); }
        }

        /// <summary>
        /// Same rule as ulicaPelnaOdbiorca. Example: "Lipowa", "12", "" gives "Lipowa 12", while
        /// flat "4" gives "Lipowa 12/4". Only a flat number exactly equal to "" drops the slash.
        /// </summary>
        public string ulicaPelna
        {
            get { return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : ""); }
        }

        /// <summary>
        /// Trims with Substring to 20 after conversion, calling KonwersjaDoSql up to three times,
        /// the same as the recipient version.
        /// </summary>
        public string nrDomu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOMU); }
            set { _nrDomu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrLokalu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRLOKALU); }
            set { _nrLokalu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value); }
        }

        #endregion

        /// <summary>
        /// Trimmed to 30 after conversion.
        /// </summary>
        public string indeksKontrahent
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); }
            set { _indeksKontrahent = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 30); }
        }

        /// <summary>
        /// Trimmed to 255 after conversion.
        /// </summary>
        public string nazwaKontrahent
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWAKONTRAHENT); }
            set { _nazwaKontrahent = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255); }
        }

        public bool osobaFizyczna
        {
            get { return daneZBazy.wartoscLogiczna(Pole_OSOBA_FIZYCZNA); }
            set { _osobaFizyczna = value; }
        }

        /// <summary>
        /// An int key read from idkontr; no getter here uses it to fetch other data.
        /// </summary>
        public int idKontrahent
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDKONTRAHENT); }
            set { _idKontrahent = value; }
        }

        /// <summary>
        /// The stored int is turned into a bool: only 1 counts as paid, so 0, 2 or -1 all read as
        /// false.
        /// </summary>
        public bool zaplacony
        {
            get
            {
                // An exact comparison with 1, so any other stored number, not just 0, gives false.
                if (daneZBazy.wartoscCalkowita(Pole_ZAPLACONY) == 1)
                { return true; }
                else
                { return false; }
            }
            // Writes back only 1 or 0, so whatever the column held before, a value staged here is
            // always one of those two.
            set
            {
                if (value == true)
                    _zaplacony = 1;
                else
                    _zaplacony = 0;
            }
        }

        /// <summary>
        /// The advance and final flags, like the linked ids below, are plain ints. Nothing here
        /// enforces that idZal or idPopZal are set only when the flags are.
        /// </summary>
        public int czyZaliczka
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ISZALICZKA); }
            set { _czyZaliczka = value; }
        }

        public int czyKoncowa
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ISKONCOWA); }
            set { _czyKoncowa = value; }
        }

        public int idZal
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDZALICZKA); }
            set { _idZal = value; }
        }

        /// <summary>
        /// The linked order id is an int read from idzam and staged unchanged.
        /// </summary>
        public int idZam
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDZAMOWIENIE); }
            set { _idZam = value; }
        }


        public int idPopZal
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDPOPZALICZKA); }
            set { _idPopZal = value; }
        }

        /// <summary>
        /// The document type is an int, read and staged with no range check.
        /// </summary>
        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }

        /// <summary>
        /// The document number, an int read from nr.
        /// </summary>
        public int Nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }

        /// <summary>
        /// Trimmed to 150 after conversion.
        /// </summary>
        public string osoba
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OSOBA); }
            set { _osoba = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 150); }
        }

        /// <summary>
        /// The three marking fields are converted with no length limit of their own.
        /// </summary>
        public string oznaczenieJpkVAT
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OZNACZENIE_JPK_VAT); }
            set { _oznaczenieJpkVAT = cFunkcje.KonwersjaDoSql(value); }
        }

        public string oznaczenieDowoduSprzedazy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OZNACZENIE_DOWODU_SPRZEDAZY); }
            set { _oznaczenieDowoduSprzedazy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string oznaczenieDowoduZakupu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OZNACZENIE_DOWODU_ZAKUPU); }
            set { _oznaczenieDowoduZakupu = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// An int read from transakcja_vat and staged as given.
        /// </summary>
        public int transakcjaVat
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TRANSAKCJA_VAT); }
            set { _transakcjaVat = value; }
        }

        /// <summary>
        /// Read with wartoscLogiczna and staged as a bool.
        /// </summary>
        public bool dokumentFiskalizowany
        {
            get { return daneZBazy.wartoscLogiczna(Pole_DOKUMENT_FISKALIZOWANY); }
            set { _dokumentFiskalizowany = value; }
        }

        /// <summary>
        /// Each KSeF getter builds its column name on every read: a value of 1 appends "_test", 2
        /// appends "_demo", and anything else keeps the base name. Example: with 2, this reads
        /// ksef_reference_number_demo.
        /// </summary>
        public string ksefReferenceNumber
        {
            get 
            {
                string temp_pole_ksef_reference_number = Pole_KSEF_REFERENCE_NUMBER;
                // SrodowiskoKSeF is read on every access, so if it changes between reads, the same
                // object starts returning values from another column set.
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_reference_number += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_reference_number += "_demo";
                }
                return daneZBazy.wartoscTekstowa(temp_pole_ksef_reference_number); 
            }
            set { _ksefReferenceNumber = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// With SrodowiskoKSeF of 1 this reads ksef_nr_test, and with 0 plain ksef_nr.
        /// </summary>
        public string ksefNr
        {
            get 
            {
                string temp_pole_ksef_nr = Pole_KSEF_NR;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_nr += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_nr += "_demo";
                }
                return daneZBazy.wartoscTekstowa(temp_pole_ksef_nr); 
            }
            set { _ksefNr = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Picks the column by the same suffix rule, then treats any stored date before the parsed
        /// date 2020.01.01 as missing and returns DateTime.MinValue.
        /// </summary>
        public DateTime ksefDataWysylki
        {
            get 
            {
                string temp_pole_ksef_data_wysylki = Pole_KSEF_DATA_WYSYLKI;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_data_wysylki += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_data_wysylki += "_demo";
                }
                // The column is read twice, once for this check and once for the return.
                if (daneZBazy.wartoscData(temp_pole_ksef_data_wysylki) < Convert.ToDateTime("2020.01.01"))
                {
                    return DateTime.MinValue;
                }
                return daneZBazy.wartoscData(temp_pole_ksef_data_wysylki); 
            }
            set { _ksefDataWysylki = value; }
        }

        /// <summary>
        /// No cutoff here, unlike ksefDataWysylki: the stored date is returned as read, whatever it
        /// is.
        /// </summary>
        public DateTime ksefDataPotwierdzenia
        {
            get 
            {
                string temp_pole_ksef_data_potwierdzenia = Pole_KSEF_DATA_POTWIERDZENIA;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_data_potwierdzenia += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_data_potwierdzenia += "_demo";
                }
                return daneZBazy.wartoscData(temp_pole_ksef_data_potwierdzenia); 
            }
            set { _ksefDataPotwierdzenia = value; }
        }

        /// <summary>
        /// An int read from the environment-specific ksef_id column.
        /// </summary>
        public int ksefId
        {
            get 
            {
                string temp_pole_ksef_id = Pole_KSEF_ID ;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_id += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_id += "_demo";
                }
                return daneZBazy.wartoscCalkowita(temp_pole_ksef_id); 
            }
            set { _ksefId = value; }
        }

        /// <summary>
        /// The column name follows the suffix rule. The setter stores the hash exactly as given,
        /// without KonwersjaDoSql.
        /// </summary>
        public string ksefInvoiceHash
        {
            get 
            {
                string temp_pole_ksef_invoice_hash = Pole_KSEF_INVOICE_HASH;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_invoice_hash += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_invoice_hash += "_demo";
                }
                return daneZBazy.wartoscTekstowa(temp_pole_ksef_invoice_hash); 
            }
            set { _ksefInvoiceHash = value; }
        }

        /// <summary>
        /// Reads the status_code column for the chosen environment as an int.
        /// </summary>
        public int ksefStatus
        {
            get 
            {
                string temp_pole_ksef_status_code = Pole_KSEF_STATUS_CODE;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_status_code += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_status_code += "_demo";
                }
                return daneZBazy.wartoscCalkowita(temp_pole_ksef_status_code); 
            }
            set { _ksefStatus = value; }
        }

        /// <summary>
        /// Read with wartoscLogiczna from ksef_offline, ksef_offline_test or ksef_offline_demo.
        /// </summary>
        public bool ksefOffline
        {
            get 
            {
                string temp_pole_ksef_offline = Pole_KSEF_OFFLINE;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_offline += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_offline += "_demo";
                }
                return daneZBazy.wartoscLogiczna(temp_pole_ksef_offline); 
            }
            set { _ksefOffline = value; }
        }

        /// <summary>
        /// The setter stores the text as given, with no conversion and no limit.
        /// </summary>
        public string ksefStatusDescription
        {
            get 
            {
                string temp_pole_ksef_status_description = Pole_KSEF_STATUS_DESCRIPTION ;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_status_description += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_status_description += "_demo";
                }
                return daneZBazy.wartoscTekstowa(temp_pole_ksef_status_description); 
            }
            set { _ksefStatusDescription = value; }
        }

        /// <summary>
        /// Like ksefStatusDescription, the getter reads the environment-specific column and the
        /// setter stages the text unchanged.
        /// </summary>
        public string ksefStatusDetails
        {
            get 
            {
                string temp_pole_ksef_status_details = Pole_KSEF_STATUS_DETAILS ;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    temp_pole_ksef_status_details += "_test";
                }
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    temp_pole_ksef_status_details += "_demo";
                }
                return daneZBazy.wartoscTekstowa(temp_pole_ksef_status_details); 
            }
            set { _ksefStatusDetails = value; }
        }


        #endregion
    }
}
