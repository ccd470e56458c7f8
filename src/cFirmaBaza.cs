/*
 * Creates and upgrades the columns of the firma table. StrukturaBazy adds each column through
 * cCreateDB.Kolumna in a fixed order and advances the supplied progress bar once per column.
 * Aktualizacja takes the stored database version and runs the version-specific steps in ascending
 * order. Those steps replace NULL country ids with 0 and rewrite stored configuration, SMTP
 * password and VTT values as EncryptSSL output. They also remove obsolete columns and an index.
 * The Pole_ names come from cFirmaPola, shared with cFirma, so both classes address the same
 * columns.
 */
using System.Data.OleDb;
using ZaldeVel.Class;

namespace ZaldeVel
{
    /// <summary>
    /// Holds only static schema code. iloscPol equals the 73 Kolumna calls in StrukturaBazy, each
    /// followed by one progres.Step(), so adding or removing a column there means changing that
    /// count as well.
    /// </summary>
    class cFirmaBaza : cFirmaPola
    {
        /// <summary> aktualna ilosc pol
        /// 
        /// </summary>
        internal const int iloscPol = 73;
        /// <summary> Tworzenie struktury dla bazy firma
        /// 
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            // One cCreateDB instance serves every call. Each Kolumna receives table, column
            // constant, type and length, with 0 passed as the length for every non-varchar type.
            cCreateDB createDB = new cCreateDB();

            createDB.Kolumna("firma", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            // Each Kolumna is followed by exactly one Step, keeping the step count equal to
            // iloscPol. A null progres throws here, after the first column has already been
            // created.
            progres.Step();
            createDB.Kolumna("firma", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_DOMU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_LOKALU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_KOD_POCZTOWY, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            createDB.Kolumna("firma", Pole_MIEJSCOWOSC, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_WYSTAWIENIE, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_KRS, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            createDB.Kolumna("firma", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 2);
            progres.Step();
            // Pole_EUPLVATID and Pole_IMPLVATID are created in this first block, although cFirma
            // lists them among the _SPRZEDAWCY fields when saving.
            createDB.Kolumna("firma", Pole_EUPLVATID, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_IMPLVATID, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_REGON, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_BDO, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_GLN, cCreateDB.TypZnaku.varchar, 13);
            progres.Step();

            // The _SPRZEDAWCY block repeats the first block's types and lengths column for column,
            // e.g. 255 for the name and 13 for GLN. It has no counterparts of Pole_WYSTAWIENIE,
            // Pole_EUPLVATID and Pole_IMPLVATID: 14 columns here against 17 above.
            createDB.Kolumna("firma", Pole_NAZWA_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_ULICA_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_DOMU_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_LOKALU_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_KOD_POCZTOWY_SPRZEWDACY, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            createDB.Kolumna("firma", Pole_MIEJSCOWOSC_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_KRAJ_ID_SPRZEDAWCY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_KRAJ_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_NIP_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_KRS_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            createDB.Kolumna("firma", Pole_NIP_PREFIX_UE_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 2);
            progres.Step();
            createDB.Kolumna("firma", Pole_REGON_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_BDO_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            createDB.Kolumna("firma", Pole_GLN_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 13);
            progres.Step();

            // cFirma.ListaWystawcow splits this column on commas, so all names together share the
            // 255-character limit.
            createDB.Kolumna("firma", Pole_OSOBA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_TEL1, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_TEL2, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("firma", Pole_FAX, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            // Six bank groups follow: the unnumbered one, then 1 to 5. Each has bank 70, address
            // 70 and account 150 characters. cFirma's Dodaj and Zapisz write none of these
            // columns.
            createDB.Kolumna("firma", Pole_BANK, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_ADRES, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_KONTA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_BANK1, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_ADRES1, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_KONTA1, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_BANK2, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_ADRES2, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_KONTA2, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_BANK3, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_ADRES3, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_KONTA3, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_BANK4, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_ADRES4, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_KONTA4, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_BANK5, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_ADRES5, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("firma", Pole_NR_KONTA5, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // memo with length 0 is used for the long texts: this one, Pole_GWARANCJA,
            // Pole_EMAIL_BODY, Pole_VTT and Pole_CONFIG.
            createDB.Kolumna("firma", Pole_OPIS_DLUGA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("firma", Pole_WWW, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            createDB.Kolumna("firma", Pole_GWARANCJA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_LOGO, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // Pole_ZWOLNIE_VAT and, further down, Pole_EMAIL_SMTP_SSL and Pole_JST use the taknie
            // type.
            createDB.Kolumna("firma", Pole_ZWOLNIE_VAT, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_PODSTAWA_ZWOLNIENIA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_BODY, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_FROM, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_UDW, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_SUBJECT, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_SMTP_SERVER, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_SMTP_USER, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // Aktualizacja4319 rewrites stored values of this column with EncryptSSL output.
            createDB.Kolumna("firma", Pole_EMAIL_SMTP_PASS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // The SMTP port is kept as text of at most 10 characters, not as an integer column.
            createDB.Kolumna("firma", Pole_EMAIL_SMTP_PORT, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            createDB.Kolumna("firma", Pole_EMAIL_SMTP_SSL, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            // VTT is written separately by cFirma.ZapiszVtt and rewritten by Aktualizacja4319.
            createDB.Kolumna("firma", Pole_VTT, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            // Among cFirma's methods, only ZapiszKonfiguracje writes Pole_CONFIG. Aktualizacja4319
            // also rewrites it.
            createDB.Kolumna("firma", Pole_CONFIG, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            createDB.Kolumna("firma", Pole_JST, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();


        }
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // A version of 0 skips the 4319 and 4327 steps but still runs 5030, since 0 is below
            // 5030. The checks are independent: a database at 4000 runs 4319, then 4327, then
            // 5030, while one at 4320 runs only 4327 and 5030.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4319)
                Aktualizacja4319();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327)
                Aktualizacja4327();
            // No zero check here. Aktualizacja5030 tests each column before removing it, so it
            // acts only on columns that exist.
            if (aktualnaWersjaBazy < 5030)
                Aktualizacja5030();
        }

        private static void Aktualizacja4327()
        {
            // Only NULL values become 0. Rows that already hold a country id are left as they are.
            mDanePodstawowe.mDB.querySql("update firma  set kraj_id=0  where kraj_id is null ");
            mDanePodstawowe.mDB.querySql("update firma  set krajsp_id=0  where krajsp_id is null ");

        }
        private static void Aktualizacja4319()
        {
            // Loads every firma row but reads values only at the set's current position and never
            // moves on, so each update below targets the id read there. With zero rows, nothing is
            // done.
            IZestawRekordowService zestaw = new ZestawRekordowService("select * from firma");
            if (zestaw.Ilosc() > 0)
            {
                // Each of the three columns follows the same pattern. Empty stored text is
                // skipped. Otherwise the value is decoded with the older routine, skipped if that
                // gives an empty string, or else re-encoded with EncryptSSL using logowanie_key
                // and logowanie_iv and written back to the same row.
                if (zestaw.wartoscTekstowa(Pole_CONFIG) != "")
                {
                    // There is no try block here. An exception from AES_Decrypt.Decrypt leaves
                    // this method, and the 4327 and 5030 steps in Aktualizacja are not reached.
                    var config_str = AES_Decrypt.Decrypt(zestaw.wartoscTekstowa(Pole_CONFIG));
                    if (config_str != "")
                    {
                        mDanePodstawowe.mDB.querySql($"update {"firma"} " +
                        $"set {Pole_CONFIG}='{mDanePodstawowe.EncryptSSL(config_str, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv)}' " +
                        $" where id = {zestaw.wartoscCalkowita("id")}");
                    }
                }
                // Handled independently of Pole_CONFIG: an empty password column is left as is
                // even when the configuration was rewritten.
                if (zestaw.wartoscTekstowa(Pole_EMAIL_SMTP_PASS) != "")
                {
                    var pass_str = AES_Decrypt.Decrypt(zestaw.wartoscTekstowa(Pole_EMAIL_SMTP_PASS));
                    if (pass_str != "")
                    {
                        mDanePodstawowe.mDB.querySql($"update {"firma"} " +
                            $" set {Pole_EMAIL_SMTP_PASS}='{mDanePodstawowe.EncryptSSL(pass_str, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv)}' " +
                            $" where id ={zestaw.wartoscCalkowita("id")}");
                    }
                }
                if (zestaw.wartoscTekstowa(Pole_VTT) != "")
                {
                    // Unlike the two blocks above, a failure while decoding or writing VTT is
                    // caught and ignored. The stored value stays unchanged and the upgrade
                    // continues.
                    try
                    {
                        // This column is decoded with Crypto.DecryptStringAES and a fixed
                        // passphrase argument, not with AES_Decrypt.
                        var vtt_str = Crypto.DecryptStringAES(zestaw.wartoscTekstowa(Pole_VTT), "versja");
                        if (vtt_str != "")
                        {
                            mDanePodstawowe.mDB.querySql($"update {"firma"} " +
                                $" set {Pole_VTT}='{mDanePodstawowe.EncryptSSL(vtt_str, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv)}' " +
                                $" where id ={zestaw.wartoscCalkowita("id")}");
                        }
                    }
                    catch
                    { }
                }
            }
        }

        private static void Aktualizacja5030()
        {
            // Each removal is guarded by CzyJestPole, so running this step again on an already
            // updated table changes nothing.
            if (mDanePodstawowe.mDB.CzyJestPole("firma", "wspolni_klienci"))
            {
                cCreateDB createDB = new cCreateDB();
                createDB.UsunKolumne("firma", "wspolni_klienci");
            }
            if (mDanePodstawowe.mDB.CzyJestPole("firma", "wspolne_towary"))
            {
                cCreateDB createDB = new cCreateDB();
                createDB.UsunKolumne("firma", "wspolne_towary");
            }

            if (mDanePodstawowe.mDB.CzyJestPole("firma", "fir"))
            {
                // The index ifir is removed before the column fir, because dropping a column
                // typically fails while an index still covers it.
                cCreateDB createDB = new cCreateDB();
                createDB.UsunIndeks("firma", "ifir");
                createDB.UsunKolumne("firma", "fir");
            }
        }
    }
}
