/*
 * Reads and writes rows of the uzytkownik table. Lookups by name or id point the inherited
 * daneZBazy record set at matching rows, and Dodaj, Zapisz and the other Zapisz methods build
 * column/value arrays for mDanePodstawowe.mDB.ZapiszDoBazy. KSeF tokens, certificates, their keys
 * and passwords, and the JWT tokens are stored encrypted through KsefSzyfrowany, which mixes in
 * the user's password decrypted from _pass. Each update method calls CzyJestID first so daneZBazy
 * holds that user's row while it runs. Zapisz writes the token and the certificates through
 * separate methods only when they differ from the corresponding properties. Login and logout
 * records go through cUzytkownikLog.
 */
using System;
using ZaldeVel.Class;

namespace ZaldeVel
{
    class cUzytkownik : cUzytkownikPola
    {
        /// <summary>
        /// Points daneZBazy at the user rows whose nazwa equals _nazwa, escaped with
        /// cFunkcje.KonwersjaDoSql, then moves to the first of them with pierwszyRekord.
        /// </summary>
        public void Odswiez()
        {
            string sql = null;
            sql = "select * from uzytkownik ";
            sql = sql + " where nazwa='" + cFunkcje.KonwersjaDoSql(_nazwa) + "'";
            daneZBazy = new ZestawRekordowService(sql);

            pierwszyRekord();

        }
        /// <summary>
        /// Loads every user ordered by id into daneZBazy; unlike Odswiez it does not call
        /// pierwszyRekord afterwards.
        /// </summary>
        public void PierszeID()
        {
            string sql = null;
            sql = "select * from uzytkownik ";
            sql = sql + " order by id";
            daneZBazy = new ZestawRekordowService(sql);
        }
        /// <summary>
        /// Queries users whose haslo or pass column is non-empty and returns the inverse of
        /// czyPoczatek on that set. The query goes to a local list, so daneZBazy is left unchanged.
        /// </summary>
        public bool czyJestHaslo()
        {
            IZestawRekordowService lista = new ZestawRekordowService("select * from uzytkownik " +
                " where haslo<>'' or pass<>'' ");
            return lista.czyPoczatek() ? false : true;
        }
        /// <summary>
        /// Returns the id of the user named _nazwa, or 0 when the lookup is at its end straight
        /// away, so 0 means no such name. For example, a name stored with id 7 gives 7. The lookup
        /// stays in daneZBazy afterwards.
        /// </summary>
        public int CzyJest()
        {
            string sql = null;
            sql = "select * from uzytkownik ";
            sql = sql + " where nazwa='" + cFunkcje.KonwersjaDoSql(_nazwa) + "' ";
            daneZBazy = new ZestawRekordowService(sql);
            if (daneZBazy.czyKoniec())
            {
                return 0;
            }
            return daneZBazy.wartoscCalkowita("id");
        }
        /// <summary>
        /// Points daneZBazy at the row with this id. The update methods below call it before
        /// anything else, so daneZBazy holds that user's row while they run.
        /// </summary>
        public void CzyJestID(int id)
        {
            string sql = null;
            sql = "select * from uzytkownik ";
            sql = sql + " where id=" + id;
            daneZBazy = new ZestawRekordowService(sql);
        }
        /// <summary>
        /// Loads the row with this id, then deletes it through UsunZTabeli only when czyUsunac is
        /// above 0. Returns true after a delete and false otherwise.
        /// </summary>
        public bool Usun(int Id)
        {
            string sql = null;
            sql = "select * from uzytkownik ";
            sql = sql + " where id=" + Id;
            daneZBazy = new ZestawRekordowService(sql);
            if (czyUsunac > 0)
            {
                UsunZTabeli(Id, "uzytkownik");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Inserts a new user row; a null or empty _nazwa returns without writing anything.
        /// </summary>
        public void Dodaj()
        {
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // The row gets the current firm from mDanePodstawowe.IDFirmy. Each KSeF credential is
            // encrypted with _pass, while both validity dates are written as they are. The update
            // time is formatted yyyy-MM-dd HH:mm:ss when mDanePodstawowe.MySql is 1, and with the
            // default DateTime.ToString otherwise.
            object[,] pola ={
        {Pole_FIRMA, mDanePodstawowe.IDFirmy},
        {Pole_NAZWA, _nazwa}, 
        {Pole_NAZWISKO, _nazwisko},
        {Pole_HASLO, _haslo},
        {Pole_PASS,_pass},
        {Pole_ADMIN, _admin},
        {Pole_CZYUSUNAC, _czyUsunac},
        {Pole_PRAWA_SPRZEDAZ, _prawaSprzedaz}, 
        {Pole_PRAWA_ZAKUPY, _prawaZakupy}, 
        {Pole_PRAWA_KONTRAHENCI, _prawaKontrahenci}, 
        {Pole_PRAWA_TOWARY, _prawaTowary}, 
        {Pole_PRAWA_FINANSE, _prawaFinanse}, 
        {Pole_PRAWA_OFERTY, _prawaOferty}, 
        {Pole_PRAWA_WZ, _prawaWz}, 
        {Pole_PRAWA_CMR, _prawaCmr}, 
        {Pole_PRAWA_NOTY, _prawaNoty}, 
        {Pole_PRAWA_HANDLOWCY, _prawaHandlowcy},
		{Pole_PRAWA_KILOMETROWKA, _prawaKilometrowka},
        {Pole_PRAWA_PRZELEWY, _prawaPrzelewy}, 
        {Pole_PRAWA_RAPORTY, _prawaRaporty}, 
        {Pole_PRAWA_USTAWIENIA, _prawaUstawienia}, 
        {Pole_PRAWA_KSEF, _prawaKsef},
        {Pole_TOKEN_KSEF, KsefSzyfrowany(_token_ksef, _pass)}, 
        {Pole_KSEF_CERT, KsefSzyfrowany(_ksef_cert, _pass)}, 
        {Pole_KSEF_CERT_KEY, KsefSzyfrowany(_ksef_cert_key, _pass)}, 
        {Pole_KSEF_CERT_PASS, KsefSzyfrowany(_ksef_cert_pass, _pass)}, 
        {Pole_KSEF_CERT_DATA_WAZNOSCI,_ksef_cert_data_waznosci},
        {Pole_KSEF_CERT_OFFLINE, KsefSzyfrowany(_ksef_cert_offline, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_KEY, KsefSzyfrowany(_ksef_cert_offline_key, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_PASS, KsefSzyfrowany(_ksef_cert_offline_pass, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_DATA_WAZNOSCI,_ksef_cert_offline_data_waznosci},
        {Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : System.DateTime.Now.ToString()}
        };

            // ZapiszDoBazy gets an empty condition here, while every update below passes an id
            // condition. Its return value is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, "");

        }

        /// <summary>
        /// Returns "" for an empty dane. Any other value is joined with the password decrypted from
        /// pass as dane;password and encrypted with the logowanie key and iv; this includes null,
        /// since only "" is tested. For example, dane "abc" with a password that decrypts to "xyz"
        /// encrypts "abc;xyz".
        /// </summary>
        private string KsefSzyfrowany(string dane, string pass)
        {
            return dane != "" ? mDanePodstawowe.EncryptSSL(dane + ";" + PassOdkodowany(pass), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) : "";
        }

        /// <summary>
        /// Updates the user with this id from the fields; a null or empty _nazwa skips the save.
        /// </summary>
        public void Zapisz(int Id)
        {
            string sql = null;
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // Loads the row for the token and certificate comparisons further down. The admin
            // check below replaces daneZBazy, so it is followed by a second CzyJestID.
            CzyJestID(Id);

            // A user saved without admin rights is made admin when no other row has admin=1, so
            // this method cannot leave the table without an administrator. For example, if Id is
            // the only admin and is saved with admin 0, the count is 0 and _admin is set back to
            // 1.
            if (_admin == 0)
            {
                sql = "select * from uzytkownik ";
                sql = sql + " where admin=1 " + " and not id="+Id+" ";
                daneZBazy = new ZestawRekordowService(sql);
                if (daneZBazy.Ilosc() == 0)
                    _admin = 1;
                // Restores daneZBazy to this user's row, which the admin query replaced.
                CzyJestID(Id);
            }

            // Only name, surname, both password columns, the admin flag, the rights and the update
            // time are written here. fir and czyUsunac are left unchanged, and KSeF data goes
            // through the separate methods below.
            object[,] pola ={
        {Pole_NAZWA, _nazwa}, 
        {Pole_NAZWISKO, _nazwisko},
        {Pole_HASLO, _haslo},
        {Pole_PASS,_pass},
        {Pole_ADMIN, _admin},
        {Pole_PRAWA_SPRZEDAZ, _prawaSprzedaz}, 
        {Pole_PRAWA_ZAKUPY, _prawaZakupy}, 
        {Pole_PRAWA_KONTRAHENCI, _prawaKontrahenci}, 
        {Pole_PRAWA_TOWARY, _prawaTowary}, 
        {Pole_PRAWA_FINANSE, _prawaFinanse}, 
        {Pole_PRAWA_OFERTY, _prawaOferty}, 
        {Pole_PRAWA_WZ, _prawaWz}, 
        {Pole_PRAWA_CMR, _prawaCmr}, 
        {Pole_PRAWA_NOTY, _prawaNoty}, 
        {Pole_PRAWA_HANDLOWCY, _prawaHandlowcy},
		{Pole_PRAWA_KILOMETROWKA, _prawaKilometrowka},
        {Pole_PRAWA_PRZELEWY, _prawaPrzelewy},
        {Pole_PRAWA_RAPORTY, _prawaRaporty},
        {Pole_PRAWA_USTAWIENIA, _prawaUstawienia},
        {Pole_PRAWA_KSEF, _prawaKsef},
        {Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : System.DateTime.Now.ToString()}};

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);

            // The token is rewritten when the field differs from the tokenKsef property; an
            // emptied token is written too, as "".
            if (_token_ksef != tokenKsef)
            {
                ZapiszToken(Id);
            }
            // A certificate is rewritten only when it differs and the new value is non-empty, so
            // emptying the field leaves the stored certificate in place.
            if (_ksef_cert != KsefCert && !string.IsNullOrEmpty(_ksef_cert))
            {
                ZapiszCertyfikatKsef(Id);
            }

            if (_ksef_cert_offline != KsefCertOffline && !string.IsNullOrEmpty(_ksef_cert_offline))
            {
                ZapiszCertyfikatOfflineKsef(Id);
            }

        }
        /// <summary>
        /// Writes the encrypted KSeF token, or "" when _token_ksef is null or empty, and sets both
        /// JWT columns to null.
        /// </summary>
        public void ZapiszToken(int Id)
        {
            CzyJestID(Id);
            // The self-assignment of pass comes after CzyJestID has loaded this user's row; the
            // other save methods follow the same order.
            pass = pass;

            object[,] pola ={
        {Pole_TOKEN_KSEF, string.IsNullOrEmpty(_token_ksef) ? "" : KsefSzyfrowany(_token_ksef, _pass)}, 
        {Pole_TOKEN_JWT, null}, 
        {Pole_TOKEN_JWT_REFRESH, null}
        };

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);
        }


        /// <summary>
        /// Writes the online certificate, its key and password encrypted with _pass, and its
        /// validity date, then sets both JWT columns to null.
        /// </summary>
        public void ZapiszCertyfikatKsef(int Id)
        {
            CzyJestID(Id);
            pass = pass;

            object[,] pola ={
        {Pole_KSEF_CERT, KsefSzyfrowany(_ksef_cert, _pass)}, 
        {Pole_KSEF_CERT_KEY, KsefSzyfrowany(_ksef_cert_key, _pass)}, 
        {Pole_KSEF_CERT_PASS, KsefSzyfrowany(_ksef_cert_pass, _pass)},
        {Pole_KSEF_CERT_DATA_WAZNOSCI, _ksef_cert_data_waznosci},
        {Pole_TOKEN_JWT, null}, 
        {Pole_TOKEN_JWT_REFRESH, null}
        };

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);
        }
        /// <summary>
        /// Writes the offline certificate set the same way; unlike ZapiszCertyfikatKsef it leaves
        /// the JWT columns untouched.
        /// </summary>
        public void ZapiszCertyfikatOfflineKsef(int Id)
        {
            CzyJestID(Id);
            pass = pass;

            object[,] pola ={
        {Pole_KSEF_CERT_OFFLINE, KsefSzyfrowany(_ksef_cert_offline, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_KEY, KsefSzyfrowany(_ksef_cert_offline_key, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_PASS, KsefSzyfrowany(_ksef_cert_offline_pass, _pass)},
        {Pole_KSEF_CERT_OFFLINE_DATA_WAZNOSCI, _ksef_cert_offline_data_waznosci}
        };

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);
        }
        /// <summary>
        /// Stores the encrypted JWT with its validity date, formatted yyyy-MM-dd HH:mm:ss for MySQL
        /// and with the default ToString otherwise.
        /// </summary>
        public void ZapiszTokenJwt(int Id)
        {
            CzyJestID(Id);
            pass = pass;

            object[,] pola ={
        {Pole_TOKEN_JWT, KsefSzyfrowany(_token_jwt, _pass)}, 
        {Pole_TOKEN_JWT_DATA_WAZNOSCI, mDanePodstawowe.MySql == 1 ? _token_jwt_data_waznosci.ToString("yyyy-MM-dd HH:mm:ss") : _token_jwt_data_waznosci.ToString()}
        };

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);
        }


        /// <summary>
        /// Stores the encrypted refresh token with its own validity date, formatted as in
        /// ZapiszTokenJwt.
        /// </summary>
        public void ZapiszRefreshTokenJwt(int Id)
        {
            CzyJestID(Id);
            pass = pass;

            object[,] pola ={
        {Pole_TOKEN_JWT_REFRESH, KsefSzyfrowany(_token_jwt_refresh, _pass)}, 
        {Pole_TOKEN_JWT_REFRESH_DATA_WAZNOSCI, mDanePodstawowe.MySql == 1 ? _token_jwt_refresh_data_waznosci.ToString("yyyy-MM-dd HH:mm:ss") : _token_jwt_refresh_data_waznosci.ToString()}
        };

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);
        }

        /// <summary>
        /// Re-encrypts every credential with the new _pass and empties the haslo column, so the
        /// password lives only in pass from then on. The credentials are first read from the
        /// stored row, with the old password still stored in it.
        /// </summary>
        public void PoprawHaslo(int Id)
        {
            CzyJestID(Id);
            tokenKsef = tokenKsef; tokenJwt = tokenJwt; tokenJWTRefresh = tokenJWTRefresh;
            KsefCert = KsefCert; KsefCertKey = KsefCertKey; KsefCertPass = KsefCertPass;
            KsefCertOffline = KsefCertOffline; KsefCertOfflineKey = KsefCertOfflineKey; KsefCertOfflinePass = KsefCertOfflinePass;
            // Every encrypted column is rebuilt with KsefSzyfrowany under the new _pass, and
            // credentials that are empty strings stay empty. The validity date columns are not in
            // this list and keep their values.
            object[,] pola ={
        {Pole_PASS, _pass},
        {Pole_HASLO, ""},
        {Pole_TOKEN_KSEF, KsefSzyfrowany(_token_ksef, _pass)}, 
        {Pole_KSEF_CERT, KsefSzyfrowany(_ksef_cert, _pass)}, 
        {Pole_KSEF_CERT_KEY, KsefSzyfrowany(_ksef_cert_key, _pass)}, 
        {Pole_KSEF_CERT_PASS, KsefSzyfrowany(_ksef_cert_pass, _pass)},
        {Pole_KSEF_CERT_OFFLINE, KsefSzyfrowany(_ksef_cert_offline, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_KEY, KsefSzyfrowany(_ksef_cert_offline_key, _pass)}, 
        {Pole_KSEF_CERT_OFFLINE_PASS, KsefSzyfrowany(_ksef_cert_offline_pass, _pass)},
        {Pole_TOKEN_JWT, KsefSzyfrowany(_token_jwt, _pass)}, 
        {Pole_TOKEN_JWT_REFRESH, KsefSzyfrowany(_token_jwt_refresh, _pass)}
        };
            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);
        }


        /// <summary>
        /// Decrypts an encrypted password with the logowanie key and iv; KsefSzyfrowany uses the
        /// result as the part after the semicolon.
        /// </summary>
        private string PassOdkodowany(string hasloZaszyfrowane)
        {
            return mDanePodstawowe.DecryptSSL(hasloZaszyfrowane, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
        }

        /// <summary>
        /// Writes a login record through a new cUzytkownikLog and returns the id from its Dodaj.
        /// That call also closes the user's open sessions on other machines or addresses.
        /// </summary>
        internal static int ZapiszLogowanie(int idUser)
        {
            cUzytkownikLog userLog = new cUzytkownikLog();
            return userLog.Dodaj(idUser);
        }

        /// <summary>
        /// Closes the open session of this user on the current machine and address.
        /// </summary>
        internal static void ZapiszWylogowanie(int idUser)
        {
            cUzytkownikLog userLog = new cUzytkownikLog();
            userLog.Wylogowanie(idUser);
        }

        /// <summary>
        /// Gathers the KSeF token and both certificate sets, with their keys, passwords and
        /// validity dates, from the properties into one cDostepKsef.
        /// </summary>
        internal cDostepKsef PobierzDaneDostepoweDoKsef()
        {
            return new cDostepKsef
            {
                token = tokenKsef,
                certyfikat = KsefCert,
                key = KsefCertKey,
                haslo = KsefCertPass,
                dataWaznosci = ksefCertDataWaznosci,
                certyfikatOffline = KsefCertOffline,
                keyOffline = KsefCertOfflineKey,
                hasloOffline = KsefCertOfflinePass,
                dataWaznosciOffline = ksefCertOfflineDataWaznosci
            };
        }


    }

}
