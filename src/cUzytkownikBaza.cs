/*
 * Creates and upgrades the uzytkownik table. StrukturaBazy adds each column with its type and size
 * through cCreateDB, steps the progress bar once per column and indexes the firm column.
 * Aktualizacja takes the current database version and runs the upgrade steps in ascending order:
 * an administrator account, fixed values for the p columns, re-encryption of stored passwords, and
 * the firm id for rows without one. The first three are skipped when the version is 0; the firm
 * step runs for any version below 5110, 0 included.
 */
using ZaldeVel.Class;
using ZaldeVel.Properties;

namespace ZaldeVel
{
    class cUzytkownikBaza : cUzytkownikPola
    {
        /// <summary>
        /// Matches the 36 Kolumna calls in StrukturaBazy, each followed by one progres.Step.
        /// </summary>
        internal const int iloscPol = 36;
        /// <summary>
        /// varchar columns get a length; integer, byte, memo, date and time columns pass 0.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB mCreateDB = new cCreateDB();
            mCreateDB.Kolumna("uzytkownik", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_NAZWISKO, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_HASLO, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PASS, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_CZYUSUNAC, cCreateDB.TypZnaku.bajt, 0); progres.Step();

            mCreateDB.Kolumna("uzytkownik", Pole_ADMIN, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_SPRZEDAZ, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_ZAKUPY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_KONTRAHENCI, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_TOWARY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_FINANSE, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_OFERTY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_WZ, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_CMR, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_NOTY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_HANDLOWCY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_KILOMETROWKA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_PRZELEWY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_RAPORTY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_USTAWIENIA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_PRAWA_KSEF, cCreateDB.TypZnaku.calkowity, 0); progres.Step();

            mCreateDB.Kolumna("uzytkownik", Pole_TOKEN_KSEF, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT, cCreateDB.TypZnaku.memo, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_KEY, cCreateDB.TypZnaku.memo, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_PASS, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_DATA_WAZNOSCI, cCreateDB.TypZnaku.data, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_OFFLINE, cCreateDB.TypZnaku.memo, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_OFFLINE_KEY, cCreateDB.TypZnaku.memo, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_OFFLINE_PASS, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_KSEF_CERT_OFFLINE_DATA_WAZNOSCI, cCreateDB.TypZnaku.data, 0); progres.Step();

            mCreateDB.Kolumna("uzytkownik", Pole_TOKEN_JWT, cCreateDB.TypZnaku.memo, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_TOKEN_JWT_DATA_WAZNOSCI, cCreateDB.TypZnaku.data, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_TOKEN_JWT_REFRESH, cCreateDB.TypZnaku.memo, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik", Pole_TOKEN_JWT_REFRESH_DATA_WAZNOSCI, cCreateDB.TypZnaku.data, 0); progres.Step();

            mCreateDB.Kolumna("uzytkownik", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0); progres.Step();

            // Index ifir covers the firm column, which Dodaj and Aktualizacja5110 fill.
            mCreateDB.Indeks("uzytkownik", "ifir", Pole_FIRMA);
        }

        /// <summary>
        /// For example, version 4210 skips the 4200 step and runs 4215, 4318 and 5110. Version 0
        /// runs only 5110, and any version of 5110 or above runs nothing.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4200)
                Aktualizacja4200();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4215)
                Aktualizacja4215();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4318)
                Aktualizacja4318();
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }

        /// <summary>
        /// For each user with a non-empty pass, decrypts it with Crypto.DecryptStringAES and
        /// Resources.pass_old, assigns the result to pass and calls PoprawHaslo. That call
        /// re-encrypts the credentials and empties haslo. One cUzytkownik object is reused for
        /// every row.
        /// </summary>
        private static void Aktualizacja4318()
        {
            cUzytkownik user = new cUzytkownik();
            IZestawRekordowService baza = new ZestawRekordowService("select * from uzytkownik ");
            while (!baza.czyKoniec())
            {
                if (baza.wartoscTekstowa("pass") != "")
                {
                    string hasloOdkodowane =
                        Crypto.DecryptStringAES(baza.wartoscTekstowa("pass"), Resources.pass_old);
                    user.id = baza.wartoscCalkowita("id");
                    user.Odswiez();
                    user.pass = hasloOdkodowane;
                    // PoprawHaslo loads the row by this id itself, so the row it rewrites is the
                    // one read here.
                    user.PoprawHaslo(baza.wartoscCalkowita("id"));
                }
                // Rows with an empty pass are skipped, but the cursor still advances.
                baza.nastepnyRekord();
            }
        }
        /// <summary>
        /// Sets fixed values in p1 to p14 for users that are not admin and whose p1 is still null.
        /// The null test leaves rows that already have values unchanged, so running it again
        /// changes nothing for them.
        /// </summary>
        private static void Aktualizacja4215()
        {
            mDanePodstawowe.mDB.querySql("update uzytkownik set " +
                " p1= 63," +
                " p2= 63," +
                " p3= 31," +
                " p4= 31," +
                " p5= 31," +
                " p6= 15," +
                " p7= 15," +
                " p8= 15," +
                " p9= 15," +
                " p10 = 31," +
                " p11= 31," +
                " p12= 15," +
                " p13= 1," +
                " p14= 1 " +
                " where admin<>1 " +
                " and p1 is null");
        }
        /// <summary>
        /// When no user has admin=1 and a row named admin with admin=0 exists, with an id above 0,
        /// adds a user admin with admin=1, an empty haslo and the rights set below. If any admin
        /// row exists, nothing happens.
        /// </summary>
        private static void Aktualizacja4200()
        {
            cUzytkownik uzytkownik = new cUzytkownik();
            IZestawRekordowService daneZUzytkownik = new ZestawRekordowService("select * from uzytkownik  where admin=1");
            if (daneZUzytkownik.Ilosc() == 0)
            {
                IZestawRekordowService daneZAdmin = new ZestawRekordowService("select * from uzytkownik  where admin=0  and nazwa='admin'");
                if (daneZAdmin.wartoscCalkowita("id") > 0)
                {
                    uzytkownik.czyUsunac = 0;
                    uzytkownik.nazwisko = "Administrator";
                    uzytkownik.nazwa = "admin";
                    uzytkownik.haslo = "";
                    uzytkownik.admin = 1;
                    uzytkownik.prawaSprzedaz = 1;
                    uzytkownik.prawaZakupy = 1;
                    uzytkownik.prawaKontrahenci = 15;
                    uzytkownik.prawaTowary = 7;
                    uzytkownik.prawaFinanse = 7;
                    uzytkownik.prawaOferty = 7;
                    uzytkownik.prawaWz = 1;
                    uzytkownik.prawaCmr = 1;
                    uzytkownik.prawaNoty = 1;
                    uzytkownik.prawaHandlowcy = 1;
                    uzytkownik.prawaKilometrowka = 1;
                    uzytkownik.prawaPrzelewy = 7;
                    // Dodaj inserts a new row with the current firm; the existing row found by the
                    // query above is not modified here.
                    uzytkownik.Dodaj();
                }
            }
        }
        /// <summary>
        /// Takes the first firm and writes its id into fir on every user row whose fir is null or
        /// 0. An exception from pierwszyRekord is ignored, and nothing is written when czyPoczatek
        /// then reports true.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }
           
            if (!firma.czyPoczatek())
            {
                object[,] pola ={
                    {Pole_FIRMA, firma.id}
                };
                string warunek = Pole_FIRMA + " is null or " + Pole_FIRMA + " = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", pola, warunek);            
                
            }

        }


    }

}
