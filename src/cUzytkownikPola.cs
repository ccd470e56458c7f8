/*
 * Exposes one user record's columns as properties. Getters read the current record held in
 * daneZBazy, while setters only fill protected backing fields, so a value set here is not what the
 * getter returns until it has been stored and the record reloaded. Names, dates and the integer
 * columns come back as stored, and pass is decrypted with mDanePodstawowe's logowanie_key and
 * logowanie_iv. Every string getter for a token or KsefCert column decrypts its column and splits
 * it on ';'. It returns the first part only when the second part equals pass, and an empty string
 * otherwise.
 */
using System;

namespace ZaldeVel
{
    internal class cUzytkownikPola : cDane
    {
        /// <summary>
        /// Each Pole_ constant holds the column name the getters pass to daneZBazy. The string
        /// value counts, not the constant's name: for example, Pole_PRAWA_SPRZEDAZ is column p1.
        /// </summary>
        internal const string Pole_FIRMA = "fir"; 
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWISKO = "nazwisko";
        internal const string Pole_HASLO = "haslo";
        internal const string Pole_PASS = "pass";
       
        internal const string Pole_CZYUSUNAC = "czyusunac";
        internal const string Pole_ADMIN = "admin";
        /// <summary>
        /// The columns p1 to p15 are read by the fifteen prawa properties below as integers through
        /// wartoscCalkowita.
        /// </summary>
        internal const string Pole_PRAWA_SPRZEDAZ = "p1";
        internal const string Pole_PRAWA_ZAKUPY = "p2";
        internal const string Pole_PRAWA_KONTRAHENCI = "p3";
        internal const string Pole_PRAWA_TOWARY = "p4";
        internal const string Pole_PRAWA_FINANSE = "p5";
        internal const string Pole_PRAWA_OFERTY = "p6";
        internal const string Pole_PRAWA_WZ = "p7";
        internal const string Pole_PRAWA_CMR = "p8";
        internal const string Pole_PRAWA_NOTY = "p9";
        internal const string Pole_PRAWA_HANDLOWCY = "p10";
        internal const string Pole_PRAWA_KILOMETROWKA = "p11";
        internal const string Pole_PRAWA_PRZELEWY = "p12";
        internal const string Pole_PRAWA_RAPORTY = "p13";
        internal const string Pole_PRAWA_USTAWIENIA = "p14";
        internal const string Pole_PRAWA_KSEF = "p15";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        /// <summary>
        /// Pole_TOKEN_KSEF and the other token and ksef_cert text columns hold encrypted text that
        /// their getters decode and check against pass.
        /// </summary>
        internal const string Pole_TOKEN_KSEF = "token";
        internal const string Pole_TOKEN_JWT = "token_jwt";
        internal const string Pole_KSEF_CERT = "ksef_cert";
        internal const string Pole_KSEF_CERT_KEY = "ksef_cert_key";
        internal const string Pole_KSEF_CERT_PASS = "ksef_cert_pass";
        internal const string Pole_KSEF_CERT_DATA_WAZNOSCI = "ksef_cert_data_waznosci";
        internal const string Pole_KSEF_CERT_OFFLINE = "ksef_cert_offline";
        internal const string Pole_KSEF_CERT_OFFLINE_KEY = "ksef_cert_offline_key";
        internal const string Pole_KSEF_CERT_OFFLINE_PASS = "ksef_cert_offline_pass";
        internal const string Pole_KSEF_CERT_OFFLINE_DATA_WAZNOSCI = "ksef_cert_offline_data_waznosci";       
        internal const string Pole_TOKEN_JWT_DATA_WAZNOSCI = "token_jwt_data_waznosci";
        internal const string Pole_TOKEN_JWT_REFRESH = "token_jwt_refresh";
        internal const string Pole_TOKEN_JWT_REFRESH_DATA_WAZNOSCI = "token_jtw_refresh_data_waznosci";
        /// <summary>
        /// Backing fields written only by the setters; no getter in this class reads any of them.
        /// </summary>
        protected string _haslo;
        protected string _pass;
        protected Int32 _czyUsunac;
        
        protected string _nazwisko;         

        protected Int32 _prawaSprzedaz;
        protected Int32 _prawaZakupy;
        protected Int32 _prawaKontrahenci;
        protected Int32 _prawaTowary;
        protected Int32 _prawaFinanse;
        protected Int32 _prawaOferty;
        protected Int32 _prawaWz;
        protected Int32 _prawaCmr;
        protected Int32 _prawaNoty;
        protected Int32 _prawaHandlowcy;
        protected Int32 _prawaKilometrowka;
        protected Int32 _prawaPrzelewy;
        protected Int32 _prawaRaporty;
        protected Int32 _prawaUstawienia;
        protected Int32 _prawaKsef;
        /// <summary>
        /// These setters store their values unchanged, unlike _pass, which its setter encrypts
        /// before storing.
        /// </summary>
        protected string _token_ksef;
        protected string _token_jwt;
        protected string _ksef_cert;
        protected string _ksef_cert_key;
        protected string _ksef_cert_pass;
        protected DateTime _ksef_cert_data_waznosci;
        protected string _ksef_cert_offline;
        protected string _ksef_cert_offline_key;
        protected string _ksef_cert_offline_pass;
        protected DateTime _ksef_cert_offline_data_waznosci;       
        protected DateTime _token_jwt_data_waznosci;
        protected string _token_jwt_refresh;
        protected DateTime _token_jwt_refresh_data_waznosci;


        protected Int32 _admin;
        /// <summary>
        /// Reads the nazwa column of the current record. The setter writes _nazwa, which is not
        /// declared here and so comes from cDane.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = value; }
        }

        /// <summary>
        /// Each prawa getter returns the integer stored in its p column through wartoscCalkowita,
        /// and each setter only updates the matching _prawa field.
        /// </summary>
        public Int32 prawaSprzedaz
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_SPRZEDAZ); }
            set { _prawaSprzedaz = value; }
        }
        public Int32 prawaZakupy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_ZAKUPY); }
            set { _prawaZakupy = value; }
        }
        public Int32 prawaKontrahenci
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_KONTRAHENCI); }
            set { _prawaKontrahenci = value; }
        }
        public Int32 prawaTowary
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_TOWARY); }
            set { _prawaTowary = value; }
        }
        public Int32 prawaFinanse
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_FINANSE); }
            set { _prawaFinanse = value; }
        }
        public Int32 prawaOferty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_OFERTY); }
            set { _prawaOferty = value; }
        }
        public Int32 prawaWz
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_WZ); }
            set { _prawaWz = value; }
        }
        public Int32 prawaCmr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_CMR); }
            set { _prawaCmr = value; }
        }
        public Int32 prawaNoty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_NOTY); }
            set { _prawaNoty = value; }
        }
        public Int32 prawaHandlowcy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_HANDLOWCY); }
            set { _prawaHandlowcy = value; }
        }

        public Int32 prawaKilometrowka
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_KILOMETROWKA); }
            set { _prawaKilometrowka = value; }
        }
        public Int32 prawaPrzelewy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_PRZELEWY); }
            set { _prawaPrzelewy = value; }
        }
        public Int32 prawaRaporty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_RAPORTY); }
            set { _prawaRaporty = value; }
        }
        public Int32 prawaUstawienia
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_USTAWIENIA); }
            set { _prawaUstawienia = value; }
        }
        public Int32 prawaKsef
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_KSEF); }
            set { _prawaKsef = value; }
        }
        /// <summary>
        /// haslo is returned exactly as stored in its column, with no decryption, unlike pass
        /// below.
        /// </summary>
        public string haslo
        {
            get { return daneZBazy.wartoscTekstowa(Pole_HASLO); }
            set { _haslo = value; }
        }
        
        /// <summary>
        /// pass round-trips through mDanePodstawowe.EncryptSSL and DecryptSSL with the same
        /// logowanie_key and logowanie_iv, and the getter decrypts the column again on every read.
        /// </summary>
        public string pass
        {
            get { return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_PASS), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv); }
            // An empty value is kept as "" instead of being encrypted, so clearing pass leaves
            // _pass empty.
            set { _pass = value  != "" ? mDanePodstawowe.EncryptSSL(value , mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) : ""; }
        }

        public string nazwisko
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWISKO); }
            set { _nazwisko = value; }
        }
        /// <summary>
        /// admin and czyUsunac are integer columns read through wartoscCalkowita, just like the p1
        /// to p15 columns.
        /// </summary>
        public Int32 admin
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ADMIN); }
            set { _admin = value; }
        }
        public Int32 czyUsunac
        {
            get { return daneZBazy.wartoscCalkowita(Pole_CZYUSUNAC); }
            set { _czyUsunac = value; }
        }
       
        /// <summary>
        /// The decrypted column is expected to read value;pass. If it decrypts to "ABC;secret" and
        /// pass is "secret", the getter returns "ABC", while with pass "other" it returns "". If it
        /// decrypts to "ABC" with no ';', Split gives one element, tab[1] throws
        /// IndexOutOfRangeException and the catch returns "". Any parts after the second are
        /// ignored.
        /// </summary>
        public string tokenKsef
        {
            get {
                // An empty column returns "" at once, without calling DecryptSSL.
                if(daneZBazy.wartoscTekstowa(Pole_TOKEN_KSEF) != "")
                {
                    // Only the indexing and comparison below sit inside try, so an exception
                    // thrown by DecryptSSL itself propagates to the caller.
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_TOKEN_KSEF), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        // Reading pass here decrypts the pass column too, so a stored entry is
                        // tied to the pass current at read time: once pass changes, entries not
                        // rewritten yield "". The comparison uses string ==, which is exact and
                        // case-sensitive.
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            // The setter keeps the value as given in _token_ksef, while the getter only decodes a
            // column whose decrypted text has the value;pass form.
            set { _token_ksef = value; }
        }
       
        /// <summary>
        /// Decodes the token_jwt column the same way as tokenKsef, with the same empty-string
        /// results.
        /// </summary>
        public string tokenJwt
        {
            get {
                if (daneZBazy.wartoscTekstowa(Pole_TOKEN_JWT) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_TOKEN_JWT), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _token_jwt = value; }
        }

        /// <summary>
        /// KsefCert, KsefCertKey and KsefCertPass each decode their own column with the same
        /// value;pass check. Each one returns "" on its own if its second part does not match pass.
        /// </summary>
        public string KsefCert
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_KSEF_CERT) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_KSEF_CERT), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _ksef_cert = value; }
        }

        public string KsefCertKey
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_KEY) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_KEY), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _ksef_cert_key = value; }
        }

        public string KsefCertPass
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_PASS) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_PASS), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _ksef_cert_pass = value; }
        }

        /// <summary>
        /// The DataWaznosci properties are plain date columns read through wartoscData, with no
        /// decryption and no check against pass.
        /// </summary>
        public DateTime ksefCertDataWaznosci
        {
            get { return daneZBazy.wartoscData(Pole_KSEF_CERT_DATA_WAZNOSCI); }
            set { _ksef_cert_data_waznosci = value; }
        }

        /// <summary>
        /// KsefCert offline text, key and pass follow the same value;pass rule as KsefCert, each on
        /// its own ksef_cert_offline column.
        /// </summary>
        public string KsefCertOffline
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_OFFLINE) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_OFFLINE), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _ksef_cert_offline = value; }
        }

        public string KsefCertOfflineKey
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_OFFLINE_KEY) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_OFFLINE_KEY), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _ksef_cert_offline_key = value; }
        }

        public string KsefCertOfflinePass
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_OFFLINE_PASS) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_KSEF_CERT_OFFLINE_PASS), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            set { _ksef_cert_offline_pass = value; }
        }

        public DateTime ksefCertOfflineDataWaznosci
        {
            get {
                return daneZBazy.wartoscData(Pole_KSEF_CERT_OFFLINE_DATA_WAZNOSCI);
            }
            set { _ksef_cert_offline_data_waznosci = value; }
        }
        
        /// <summary>
        /// Both JWT dates are plain date columns read through wartoscData, and neither is checked
        /// against pass.
        /// </summary>
        public DateTime tokenJWTDataWaznosci
        {
            get {
                return daneZBazy.wartoscData(Pole_TOKEN_JWT_DATA_WAZNOSCI);
            }
            set { _token_jwt_data_waznosci = value;  }
        }

        public DateTime tokenJWTRefreshDataWaznosci
        {
            get {
                return daneZBazy.wartoscData(Pole_TOKEN_JWT_REFRESH_DATA_WAZNOSCI);
            }
            set { _token_jwt_refresh_data_waznosci = value; }
        }

        /// <summary>
        /// Decodes like tokenJwt, using the column named by Pole_TOKEN_JWT_REFRESH.
        /// </summary>
        public string tokenJWTRefresh
        {
            get {
                if (daneZBazy.wartoscTekstowa(Pole_TOKEN_JWT_REFRESH) != "")
                {
                    string[] tab = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_TOKEN_JWT_REFRESH), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        return tab[1] == pass ? tab[0] : "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            set { _token_jwt_refresh = value; }
        }

    }
}
