using System;


namespace ZaldeVel
{
    /// <summary>
    /// Holds the issuing company's stored details. Getters read the current record in daneZBazy;
    /// setters only fill the protected fields, so a value just set is not returned by its getter
    /// until the record is saved and reread.
    /// </summary>
    class cFirmaPola : cDane
    {

        /// <summary>
        /// Nazwa firmy
        /// </summary>
        internal const string Pole_NAZWA = "nazwa";

        /// <summary>
        /// Ulica
        /// </summary>
        internal const string Pole_ULICA = "ulica";

        /// <summary>
        /// Numer domu
        /// </summary>
        internal const string Pole_NR_DOMU = "nrdomu";

        /// <summary>
        /// Numer lokalu
        /// </summary>
        internal const string Pole_NR_LOKALU = "nrlokalu";

        /// <summary>
        /// Kod pocztowy
        /// </summary>
        internal const string Pole_KOD_POCZTOWY = "kodpoczt";

        /// <summary>
        /// Miejscowosc
        /// </summary>
        internal const string Pole_MIEJSCOWOSC = "miejscowosc";

        /// <summary>
        /// Kraj
        /// </summary>
        internal const string Pole_KRAJ = "kraj";

        /// <summary>
        /// Identyfikator kraju z bazy eCOMMERCE.CITIES
        /// </summary>
        internal const string Pole_KRAJ_ID = "kraj_id";

        /// <summary>
        /// Miejscowoœæ wystawienia
        /// </summary>
        internal const string Pole_WYSTAWIENIE = "wystawienie";

        /// <summary>
        /// Powt¢rzenie numeru NIP dla wygody eksportu
        /// </summary>
        internal const string Pole_NIP = "nip";

        /// <summary>
        /// Powt¢rzenie numeru REGON dla wygody eksportu
        /// </summary>
        internal const string Pole_REGON = "regon";

        /// <summary>
        /// BDO
        /// </summary>
        internal const string Pole_BDO = "bdo";

        /// <summary>
        /// KRS
        /// </summary>
        internal const string Pole_KRS = "krs";

        /// <summary>
        /// Numer NIP
        /// </summary>
        internal const string Pole_NIP_PREFIX_UE = "nip2";

        /// <summary>
        /// Numer VAT-ID w UE
        /// </summary>
        internal const string Pole_EUPLVATID = "euplvatid";

        /// <summary>
        /// Numer VAT-ID w importu
        /// </summary>
        internal const string Pole_IMPLVATID = "implvatid";

        /// <summary>
        /// Powt¢rzenie numeru GLN dla wygody eksportu
        /// </summary>
        internal const string Pole_GLN = "gln";

        /// <summary>
        /// Nazwa firmy
        /// </summary>
        internal const string Pole_NAZWA_SPRZEDAWCY = "nazwasp";

        /// <summary>
        /// Ulica
        /// </summary>
        internal const string Pole_ULICA_SPRZEDAWCY = "ulicasp";

        /// <summary>
        /// Numer domu
        /// </summary>
        internal const string Pole_NR_DOMU_SPRZEDAWCY = "nrdomusp";

        /// <summary>
        /// Numer lokalu
        /// </summary>
        internal const string Pole_NR_LOKALU_SPRZEDAWCY = "nrlokalusp";

        /// <summary>
        /// Kod pocztowy
        /// </summary>
        internal const string Pole_KOD_POCZTOWY_SPRZEWDACY = "kodpocztsp";

        /// <summary>
        /// Miejscowosc
        /// </summary>
        internal const string Pole_MIEJSCOWOSC_SPRZEDAWCY = "miejscowoscsp";

        /// <summary>
        /// Identyfikator kraju z bazy eCOMMERCE.CITIES
        /// </summary>
        internal const string Pole_KRAJ_ID_SPRZEDAWCY = "krajsp_id";

        /// <summary>
        /// Kraj
        /// </summary>
        internal const string Pole_KRAJ_SPRZEDAWCY = "krajsp";

        /// <summary>
        /// Powt¢rzenie numeru NIP
        /// </summary>
        internal const string Pole_NIP_SPRZEDAWCY = "nipsp";

        /// <summary>
        /// KRS
        /// </summary>
        internal const string Pole_KRS_SPRZEDAWCY = "krssp";

        /// <summary>
        /// Numer NIP
        /// </summary>
        internal const string Pole_NIP_PREFIX_UE_SPRZEDAWCY = "nip2sp";

        /// <summary>
        /// Powt¢rzenie numeru REGON
        /// </summary>
        internal const string Pole_REGON_SPRZEDAWCY = "regonsp";

        /// <summary>
        /// BDO
        /// </summary>
        internal const string Pole_BDO_SPRZEDAWCY = "bdosp";

        /// <summary>
        /// Powt¢rzenie numeru GLN
        /// </summary>
        internal const string Pole_GLN_SPRZEDAWCY = "glnsp";

        /// <summary>
        /// Kontakt
        /// </summary>
        internal const string Pole_OSOBA = "osoba";

        /// <summary>
        /// Przypisanie pola Tel1
        /// </summary>
        internal const string Pole_TEL1 = "tel1";

        /// <summary>
        /// Przypisanie pola Tel2
        /// </summary>
        internal const string Pole_TEL2 = "tel2";

        /// <summary>
        /// Przypisanie pola FAX
        /// </summary>
        internal const string Pole_FAX = "fax";

        /// <summary>
        /// Przypisanie pola do banku (pierwotnie - wycofane w wersji 188)
        /// </summary>
        internal const string Pole_BANK = "bank";

        /// <summary>
        /// Przypisanie pola do adresu (pierwotnie - wycofane w wersji 188)
        /// </summary>
        internal const string Pole_ADRES = "adres";

        /// <summary>
        /// Przypisanie pola do nr konta (pierwotnie - wycofane w wersji 188)
        /// </summary>
        internal const string Pole_NR_KONTA = "nr";

        /// <summary>
        /// Przypisanie pola do banku (1)
        /// </summary>
        internal const string Pole_BANK1 = "bank1";

        /// <summary>
        /// Przypisanie pola do adresu (1)
        /// </summary>
        internal const string Pole_ADRES1 = "adres1";

        /// <summary>
        /// Przypisanie pola do nr konta (1)
        /// </summary>
        internal const string Pole_NR_KONTA1 = "nr1";

        /// <summary>
        /// Przypisanie pola do banku (2)
        /// </summary>
        internal const string Pole_BANK2 = "bank2";

        /// <summary>
        /// Przypisanie pola do adresu (2)
        /// </summary>
        internal const string Pole_ADRES2 = "adres2";

        /// <summary>
        /// Przypisanie pola do nr konta (2)
        /// </summary>
        internal const string Pole_NR_KONTA2 = "nr2";

        /// <summary>
        /// Przypisanie pola do banku (3)
        /// </summary>
        internal const string Pole_BANK3 = "bank3";

        /// <summary>
        /// Przypisanie pola do adresu (3)
        /// </summary>
        internal const string Pole_ADRES3 = "adres3";

        /// <summary>
        /// Przypisanie pola do nr konta (3)
        /// </summary>
        internal const string Pole_NR_KONTA3 = "nr3";

        /// <summary>
        /// Przypisanie pola do banku (4)
        /// </summary>
        internal const string Pole_BANK4 = "bank4";

        /// <summary>
        /// Przypisanie pola do adresu (4)
        /// </summary>
        internal const string Pole_ADRES4 = "adres4";

        /// <summary>
        /// Przypisanie pola do nr konta (4)
        /// </summary>
        internal const string Pole_NR_KONTA4 = "nr4";

        /// <summary>
        /// Przypisanie pola do banku (5)
        /// </summary>
        internal const string Pole_BANK5 = "bank5";

        /// <summary>
        /// Przypisanie pola do adresu (5)
        /// </summary>
        internal const string Pole_ADRES5 = "adres5";

        /// <summary>
        /// Przypisanie pola do nr konta (5)
        /// </summary>
        internal const string Pole_NR_KONTA5 = "nr5";

        /// <summary>
        /// Przypisanie pola do pokazania w lewym dolnym rogu
        /// </summary>
        internal const string Pole_OPIS = "opis";

        /// <summary>
        /// Przypisanie pola do pokazania w lewym dolnym rogu, porzdniejszy ukad tabeli
        /// </summary>
        internal const string Pole_OPIS_DLUGA = "opis_dluga";

        /// <summary>
        /// Przypisanie pola do e-mailingu
        /// </summary>
        internal const string Pole_EMAIL = "email";

        /// <summary>
        /// Przypisanie pola do domyslnego serwera www
        /// </summary>
        internal const string Pole_WWW = "www";

        /// <summary>
        /// Pole domyslnej gwarancji
        /// </summary>
        internal const string Pole_GWARANCJA = "gwarancja";

        /// <summary>
        /// Pole na logo firmy
        /// </summary>
        internal const string Pole_LOGO = "logo";

        /// <summary>
        /// Jeœli =1 to domyœlnie na fakturê wpisywany jest tekst zwiszczenia z podatku za cpod armnut 11 i ar.89 ustawy
        /// </summary>
        internal const string Pole_ZWOLNIE_VAT = "zwolnie_vat";

        /// <summary>
        /// Tekst podstawy zwolnienia domyœlny dla firmy
        /// </summary>
        internal const string Pole_PODSTAWA_ZWOLNIENIA = "podstawa_zwolnienia";

        /// <summary>
        /// Tresc maila
        /// </summary>
        internal const string Pole_EMAIL_BODY = "emailbody";

        /// <summary>
        /// Nazwa wysylajacego
        /// </summary>
        internal const string Pole_EMAIL_FROM = "emailfrom";

        /// <summary>
        /// Adres do UDW
        /// </summary>
        internal const string Pole_EMAIL_UDW = "emailudw";

        /// <summary>
        /// Temat maila
        /// </summary>
        internal const string Pole_EMAIL_SUBJECT = "emailsubject";

        /// <summary>
        /// Adres serwera smtp
        /// </summary>
        internal const string Pole_EMAIL_SMTP_SERVER = "emailsmtpserver";

        /// <summary>
        /// Uzytkownik na serwerze smtp
        /// </summary>
        internal const string Pole_EMAIL_SMTP_USER = "emailsmtpuser";

        /// <summary>
        /// Haslo na serwerze smtp
        /// </summary>
        internal const string Pole_EMAIL_SMTP_PASS = "emailsmtppass";

        /// <summary>
        /// Port serwera smtp
        /// </summary>
        internal const string Pole_EMAIL_SMTP_PORT = "emailsmtpport";

        /// <summary>
        /// SSL serwera smtp
        /// </summary>
        internal const string Pole_EMAIL_SMTP_SSL = "emailsmtpssl";

        /// <summary>
        /// Konto w VAT-TT
        /// </summary>
        internal const string Pole_VTT = "vtt";

        /// <summary>
        /// Dodatkowe parametry laczenia w formacie JSON
        /// </summary>
        internal const string Pole_CONFIG = "config";

        /// <summary>
        /// Na kilku komputerach jednoczenie
        /// </summary>
        internal const string Pole_JST = "jst";


        #region "Pola prywatne do zmiennych publicznych"


        /// <summary>
        /// Setters write these fields, never daneZBazy, so they carry the pending values that a
        /// save presumably sends to the database.
        /// </summary>
        protected string _ulica;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrDomu;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrLokalu;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _kodPocztowy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _miejscowosc;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _kraj;
        /// <summary>
        /// Country identifier kept as an integer, with no SQL conversion on set.
        /// </summary>
        protected int _kraj_id;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _wystawienie;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nip;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _regon;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _bdo;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _krs;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nipPrefixUE;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _GLN;

        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nazwaSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _ulicaSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrDomuSprzedwacy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrLokaluSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _kodPocztowySprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _miejscowoscSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _krajSprzedawcy;
        /// <summary>
        /// Seller country identifier, set without conversion like _kraj_id.
        /// </summary>
        protected int _krajIdSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nipSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _regonSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _bdoSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nipPrefixUESprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _krsSprzedawcy;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _GLNSprzedawcy;

        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _osoba;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _tel1;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _tel2;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _fax;
        /// <summary>
        /// Pole przechowująca przypisane wartości
        /// </summary>
        protected string _bank;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _adres;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrKonta;
        /// <summary>
        /// Pole przechowująca przypisane wartości
        /// </summary>
        protected string _bank1;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _adres1;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrKonta1;
        /// <summary>
        /// Pole przechowująca przypisane wartości
        /// </summary>
        protected string _bank2;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _adres2;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrKonta2;
        /// <summary>
        /// Pole przechowująca przypisane wartości
        /// </summary>
        protected string _bank3;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _adres3;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrKonta3;
        /// <summary>
        /// Pole przechowująca przypisane wartości
        /// </summary>
        protected string _bank4;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _adres4;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrKonta4;
        /// <summary>
        /// Pole przechowująca przypisane wartości
        /// </summary>
        protected string _bank5;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _adres5;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _nrKonta5;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _opis;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _opis_dluga;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _email;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _www;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _gw;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _logo;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _tlo;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected int _zwolnieVat;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _podstawaZwolnienia;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailBody;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailFrom;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailUDW;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailSubject;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailSmtpServer;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailSmtpUser;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailSmtpPass;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _emailSmtpPort;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _config;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected bool _jst;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _vtt;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected int _emailSmtpSsl;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _EUPLVATID;
        /// <summary>
        /// Pole przechowujące przypisane wartości
        /// </summary>
        protected string _IMPLVATID;

        #endregion

        #region "Pola publiczne"
        /// <summary>
        /// The setters below pass text through cFunkcje.KonwersjaDoSql before storing it, so the
        /// pending fields hold converted text, not the raw input.
        /// </summary>
        public string emailBody
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_BODY); }
            set { _emailBody = cFunkcje.KonwersjaDoSql(value); }
        }

        public string emailFrom
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_FROM); }
            set { _emailFrom = cFunkcje.KonwersjaDoSql(value); }
        }

        public string emailUdw
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_UDW); }
            set { _emailUDW = cFunkcje.KonwersjaDoSql(value); }
        }

        public string emailSubject
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SUBJECT); }
            set { _emailSubject = cFunkcje.KonwersjaDoSql(value); }
        }

        public string emailSmtpServer
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_SERVER); }
            set { _emailSmtpServer = cFunkcje.KonwersjaDoSql(value); }
        }

        public string emailSmtpUser
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_USER); }
            set { _emailSmtpUser = cFunkcje.KonwersjaDoSql(value); }
        }

        public string emailSmtpPort
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_PORT); }
            set { _emailSmtpPort = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Read as a logical value from the record; the setter keeps the bool as given.
        /// </summary>
        public bool jst
        {
            get { return daneZBazy.wartoscLogiczna(Pole_JST); }
            set { _jst = value; }
        }

        /// <summary>
        /// Stored encrypted with the logowanie key and IV. Reading returns an empty string when
        /// decryption throws, so a damaged or foreign value looks like an empty setting instead of
        /// an error.
        /// </summary>
        public string config
        {
            get 
            { 
                try
                {
                    return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_CONFIG), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
                }
                catch
                {
                    return "";
                }
            }
            // An empty string is stored when encryption fails, so saving after a failed set clears
            // the stored value.
            set
            {
                try
                {
                    _config = mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
                }
                catch
                {
                    _config = "";
                }
            }
        }

        /// <summary>
        /// Encrypted the same way as config, with the same empty string on failure in both
        /// directions.
        /// </summary>
        public string vtt
        {
            get 
            { 
                try
                {
                    return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_VTT), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                try
                {
                    _vtt = mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
                }
                catch
                {
                    _vtt = "";
                }

            }
        }

        /// <summary>
        /// Unlike config and vtt there is no try/catch here, so a failed decryption or encryption
        /// throws to the caller.
        /// </summary>
        public string emailSmtpPass
        {
            get { return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_PASS), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv); }
            set { _emailSmtpPass = mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv); }
        }

        /// <summary>
        /// The stored number is passed through Convert.ToInt32 on read; the setter keeps the int as
        /// given.
        /// </summary>
        public int emailSmtpSsl
        {
            get { return Convert.ToInt32(daneZBazy.wartoscCalkowita(Pole_EMAIL_SMTP_SSL)); }
            set { _emailSmtpSsl = value; }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string before the SQL conversion.
        /// </summary>
        public string nazwa
        {
            set { this._nazwa = cFunkcje.KonwersjaDoSql(Convert.ToString(value)); }
            get { return (daneZBazy.wartoscTekstowa(Pole_NAZWA)); }
        }

        public string nazwaSprzedawcy
        {
            set { this._nazwaSprzedawcy = cFunkcje.KonwersjaDoSql(Convert.ToString(value)); }
            get { return (daneZBazy.wartoscTekstowa(Pole_NAZWA_SPRZEDAWCY)); }
        }

        public string email
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL); }
            set { _email = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Logo and background are file paths kept in local settings, not in the database record,
        /// so they can differ between computers.
        /// </summary>
        public string logo // ścieżki i nazwy plików na dysku
        {
            get
            {
                // Doubled backslashes in the stored path are collapsed to single ones, so
                // "C:\\\\logo.png" reads back as "C:\\logo.png".
                return mDanePodstawowe.oSettings.CzyJest(Pole_LOGO).Replace("\\\\", "\\");
            }
            set
            {
                // Each set writes the settings file at once, unlike the database fields, which
                // wait for a save.
                mDanePodstawowe.oSettings.Zapisz(Pole_LOGO, value); ;
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        public string tlo // ścieżki i nazwy plików na dysku
        {
            get
            {
                // Uses the literal key "tlo", since no field name constant exists for it.
                return mDanePodstawowe.oSettings.CzyJest("tlo").Replace("\\\\", "\\");
            }
            set
            {
                mDanePodstawowe.oSettings.Zapisz ("tlo",value);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        public int zwolnieVat
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ZWOLNIE_VAT); }
            set { _zwolnieVat = value; }
        }

        public string podstawaZwolnienia
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PODSTAWA_ZWOLNIENIA); }
            set { _podstawaZwolnienia = cFunkcje.KonwersjaDoSql(value); }
        }

        public string krs
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS); }
            set { _krs = cFunkcje.KonwersjaDoSql(value); }
        }

        public string krsSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS_SPRZEDAWCY); }
            set { _krsSprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string gw
        {
            get { return daneZBazy.wartoscTekstowa(Pole_GWARANCJA); }
            set { _gw = cFunkcje.KonwersjaDoSql(value); }
        }

        public string www
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WWW); }
            set { _www = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// The text is kept in two columns: opis is cut to 255 characters, while opis_dluga holds
        /// all of it.
        /// </summary>
        public string opis
        {
            get
            {
                string T1 = daneZBazy.wartoscTekstowa(cFirmaPola.Pole_OPIS);
                string T2 = daneZBazy.wartoscTekstowa(cFirmaPola.Pole_OPIS_DLUGA);
                // Returns the longer of the two, so a record with only one column filled still
                // shows its text; on equal length opis wins.
                if (T1.Length < T2.Length)
                    return T2;
                else
                    return T1;
            }
            set
            {
                // Cut to 255 characters after the SQL conversion, so any characters added by the
                // conversion count toward the limit.
                _opis = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst (255);
                _opis_dluga = cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string regon
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON); }
            set { _regon = cFunkcje.KonwersjaDoSql(value); }
        }

        public string regonSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON_SPRZEDAWCY); }
            set { _regonSprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bdo
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BDO); }
            set { _bdo = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bdoSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BDO_SPRZEDAWCY); }
            set { _bdoSprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string ulica
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ULICA)); }
            set { this._ulica = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Joins street and house number, adding "/flat" only when a flat number exists, for
        /// example "Długa 5/12", or "Długa 5" with no flat.
        /// </summary>
        public string ulicaPelna
        {
            get
            {
                // A null flat number is not equal to "", so it would still add the slash.
                return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : "");
            }
        }

        public string nrDomu
        {
            get
            {
                return (daneZBazy.wartoscTekstowa(Pole_NR_DOMU));
            }
            set
            {
                // Cut to 20 characters after the SQL conversion; the conversion is called up to
                // three times for the same input.
                this._nrDomu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string nrLokalu
        {
            get
            {
                return (daneZBazy.wartoscTekstowa(Pole_NR_LOKALU));
            }
            set
            {
                this._nrLokalu = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string ulicaSprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ULICA_SPRZEDAWCY)); }
            set { this._ulicaSprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Same format as ulicaPelna but built from the seller fields.
        /// </summary>
        public string ulicaPelnaSprzedawcy
        {
            get
            {
                return ulicaSprzedawcy + " " + nrDomuSprzedawcy + (nrLokaluSprzedawcy != "" ? "/" + nrLokaluSprzedawcy : "");
            }
        }

        public string nrDomuSprzedawcy
        {
            get
            {
                return (daneZBazy.wartoscTekstowa(Pole_NR_DOMU_SPRZEDAWCY));
            }
            set
            {
                this._nrDomuSprzedwacy = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string nrLokaluSprzedawcy
        {
            get
            {
                return (daneZBazy.wartoscTekstowa(Pole_NR_LOKALU_SPRZEDAWCY));
            }
            set
            {
                this._nrLokaluSprzedawcy = cFunkcje.KonwersjaDoSql(value).Length > 20 ? cFunkcje.KonwersjaDoSql(value).Substring(0, 20) : cFunkcje.KonwersjaDoSql(value);
            }
        }

        public string kodPocztowy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY)); }
            set { this._kodPocztowy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string kodPocztowySprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY_SPRZEWDACY)); }
            set { this._kodPocztowySprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string miejscowosc
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC)); }
            set { this._miejscowosc = cFunkcje.KonwersjaDoSql(value); }
        }

        public string miejscowoscSprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_SPRZEDAWCY)); }
            set { this._miejscowoscSprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string kraj
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_KRAJ)); }
            set { this._kraj = cFunkcje.KonwersjaDoSql(value); }
        }

        public int kraj_id
        {
            get { return (daneZBazy.wartoscCalkowita(Pole_KRAJ_ID)); }
            set { this._kraj_id = value; }
        }

        public string krajSprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_KRAJ_SPRZEDAWCY)); }
            set { this._krajSprzedawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public int krajIdSprzedawcy
        {
            get { return (daneZBazy.wartoscCalkowita(Pole_KRAJ_ID_SPRZEDAWCY)); }
            set { this._krajIdSprzedawcy = value; }
        }

        public string wystawienie
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_WYSTAWIENIE)); }
            set { this._wystawienie = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// The NIP fields, VAT IDs and EU prefixes are kept as given, with no SQL conversion,
        /// unlike most text fields.
        /// </summary>
        public string nip
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NIP)); }
            set { this._nip = value; }
        }
        public string GLN
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_GLN)); }
            // GLN is cut to 13 characters after conversion.
            set { this._GLN = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst (13); }
        }

        public string nipPrefixUE
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE)); }
            set { this._nipPrefixUE = value; }
        }

        public string nipSprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NIP_SPRZEDAWCY)); }
            set { this._nipSprzedawcy = value; }
        }

        public string nipPrefixUESprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE_SPRZEDAWCY)); }
            set { this._nipPrefixUESprzedawcy = value; }
        }

        public string GLNSprzedawcy
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_GLN_SPRZEDAWCY)); }
            set { this._GLNSprzedawcy = cFunkcje.KonwersjaDoSql(value).PrzytnijTekst (13); }
        }

        public string EUPLVATID
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_EUPLVATID)); }
            set { this._EUPLVATID = value; }
        }

        public string IMPLVATID
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_IMPLVATID)); }
            set { this._IMPLVATID = value; }
        }

        public string osoba
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_OSOBA)); }
            set { this._osoba = cFunkcje.KonwersjaDoSql(value); }
        }

        public string tel1
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_TEL1)); }
            set { this._tel1 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string tel2
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_TEL2)); }
            set { this._tel2 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string fax
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_FAX)); }
            set { this._fax = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bank
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_BANK)); }
            set { this._bank = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Reads the bank list fresh on every get and returns the number from the first record in
        /// its order, or "" when the list is empty. The while loop runs at most once, because it
        /// returns on its first pass.
        /// </summary>
        public string domyslnyNrKonta
        {
            get
            {
                cBanki B = new cBanki();
                B.Odswiez();
                while (!B.czyPoczatek())
                {
                    return B.nr;
                }
                return "";
            }
        }

        public string nrKonta
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NR_KONTA)); }
            set { this._nrKonta = cFunkcje.KonwersjaDoSql(value); }
        }


        public string adres
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ADRES)); }
            set { this._adres = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bank1
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_BANK1)); }
            set { this._bank1 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string adres1
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ADRES1)); }
            set { this._adres1 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrKonta1
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NR_KONTA1)); }
            set { this._nrKonta1 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bank2
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_BANK2)); }
            set { this._bank2 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string adres2
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ADRES2)); }
            set { this._adres2 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrKonta2
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NR_KONTA2)); }
            set { this._nrKonta2 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bank3
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_BANK3)); }
            set { this._bank3 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string adres3
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ADRES3)); }
            set { this._adres3 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrKonta3
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NR_KONTA3)); }
            set { this._nrKonta3 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bank4
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_BANK4)); }
            set { this._bank4 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string adres4
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ADRES4)); }
            set { this._adres4 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrKonta4
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NR_KONTA4)); }
            set { this._nrKonta4 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string bank5
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_BANK5)); }
            set { this._bank5 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string adres5
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_ADRES5)); }
            set { this._adres5 = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrKonta5
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NR_KONTA5)); }
            set { this._nrKonta5 = cFunkcje.KonwersjaDoSql(value); }
        }
        #endregion

    }
}
