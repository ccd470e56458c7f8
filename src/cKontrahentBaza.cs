/*
 * Builds and migrates the contractor table. StrukturaBazy declares each column and the four search
 * indexes through cCreateDB. Aktualizacja runs version-gated data fixes that fill values older
 * databases left null or unset. Every fix writes through mDanePodstawowe.mDB, either with
 * ZapiszDoBazy (an array of field and value pairs plus a condition) or with a raw querySql
 * statement. The largest fix, Aktualizacja4327, turns free-text country names into ids from the
 * country dictionary, in the contractor table and also in document headers, notes, the company
 * table and finance, with TekstSql escaping each name before it goes between apostrophes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// The unqualified Pole_ field constants are inherited through cKontrahentPola, and every
    /// member shown here is static.
    /// </summary>
    class cKontrahentBaza:cKontrahentPola
    {
        /// <summary>
        /// Table name constant used by the 4034 fix and some 4327 queries; the other statements in
        /// this class write the literal "klienci" instead.
        /// </summary>
        internal const string tabela = TABELA.KLIENCI;

        /// <summary>
        /// Fixed name of the retail customer record; Aktualizacja5110 compares nazwa against it
        /// when deciding which rows are natural persons.
        /// </summary>
        internal static string GetNazwaKlientDetaliczny => "Klient detaliczny";

        internal const int iloscPol = 56; 

        /// <summary>
        /// Struktura tabeli z kartoteką kontrachentów. Dodatkowo indeks do wyszukiwania kontrahentów
        /// </summary>
       internal static void StrukturaBazy(fProgresBar progres)
        {
            // A single cCreateDB instance declares every column and index. progres.Step() follows
            // each call, so the bar advances 54 times: 50 columns and 4 indexes.
            cCreateDB cK = new cCreateDB();
            //Kartoteka kontrahentów
            cK.Kolumna("klienci", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_OSOBA_FIZYCZNA, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            cK.Kolumna("klienci", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            cK.Kolumna("klienci", Pole_INDEKS, cCreateDB.TypZnaku.varchar, 30); progres.Step();
            cK.Kolumna("klienci", Pole_NIP, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            cK.Kolumna("klienci", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 3); progres.Step();
            cK.Kolumna("klienci", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11); progres.Step();
            cK.Kolumna("klienci", Pole_NR_DOWODU, cCreateDB.TypZnaku.varchar, 11); progres.Step();
            cK.Kolumna("klienci", Pole_REGON, cCreateDB.TypZnaku.varchar, 10); progres.Step();
            cK.Kolumna("klienci", Pole_GLN, cCreateDB.TypZnaku.varchar, 13); progres.Step();
            cK.Kolumna("klienci", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70); progres.Step();
            cK.Kolumna("klienci", Pole_NR_DOMU, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            cK.Kolumna("klienci", Pole_NR_LOKALU, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            cK.Kolumna("klienci", Pole_KOD_POCZTOWY, cCreateDB.TypZnaku.varchar, 10); progres.Step();
            cK.Kolumna("klienci", Pole_MIEJSCOWOSC, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            cK.Kolumna("klienci", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            cK.Kolumna("klienci", Pole_OSOBA, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            cK.Kolumna("klienci", Pole_TEL, cCreateDB.TypZnaku.varchar, 100); progres.Step();
            cK.Kolumna("klienci", Pole_EMAIL, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            cK.Kolumna("klienci", Pole_BANK, cCreateDB.TypZnaku.varchar, 70); progres.Step();
            cK.Kolumna("klienci", Pole_NR_KONTA, cCreateDB.TypZnaku.varchar, 70); progres.Step();
            cK.Kolumna("klienci", Pole_CENNIK, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_KONTAKT, cCreateDB.TypZnaku.varchar, 150); progres.Step();
            cK.Kolumna("klienci", Pole_HANDLOWIEC, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_ODBIORCA, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            cK.Kolumna("klienci", Pole_ODBIORCA2, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            cK.Kolumna("klienci", Pole_ULICA_ODBIORCA, cCreateDB.TypZnaku.varchar, 70); progres.Step();
            cK.Kolumna("klienci", Pole_NR_DOMU_ODBIORCA, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            cK.Kolumna("klienci", Pole_NR_LOKALU_ODBIORCA, cCreateDB.TypZnaku.varchar, 20); progres.Step();
            cK.Kolumna("klienci", Pole_KOD_POCZTOWY_ODBIORCA, cCreateDB.TypZnaku.varchar, 10); progres.Step();
            cK.Kolumna("klienci", Pole_MIEJSCOWOSC_ODBIORCA, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            cK.Kolumna("klienci", Pole_KRAJ_ODBIORCA_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_KRAJ_ODBIORCA, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            cK.Kolumna("klienci", Pole_NIP_ODBIORCY, cCreateDB.TypZnaku.varchar, 25); progres.Step();
            cK.Kolumna("klienci", Pole_REGON_ODBIORCY, cCreateDB.TypZnaku.varchar, 25); progres.Step();
            cK.Kolumna("klienci", Pole_GLN_ODBIORCA, cCreateDB.TypZnaku.varchar, 13); progres.Step();
            // Modification time column; Aktualizacja1245 fills it with the current time for rows
            // that already exist.
            cK.Kolumna("klienci", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0); progres.Step();
            cK.Kolumna("klienci", Pole_OBCY, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_STATUS, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            cK.Kolumna("klienci", Pole_OPIS, cCreateDB.TypZnaku.memo, 0); progres.Step();
            cK.Kolumna("klienci", Pole_DOMYSLNY_TERMIN, cCreateDB.TypZnaku.varchar, 200); progres.Step();
            cK.Kolumna("klienci", Pole_KRS, cCreateDB.TypZnaku.varchar, 15); progres.Step();
            cK.Kolumna("klienci", Pole_RABAT, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            cK.Kolumna("klienci", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0); progres.Step();
            cK.Kolumna("klienci", Pole_TYP_ODBIORCA, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            cK.Kolumna("klienci", Pole_TYP_DOSTAWCA, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            cK.Kolumna("klienci", Pole_DOMYSLNY_ID_BANKU, cCreateDB.TypZnaku.varchar,255); progres.Step();
            cK.Kolumna("klienci", Pole_JPK_TP, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            cK.Kolumna("klienci", Pole_JST, cCreateDB.TypZnaku.taknie, 0); progres.Step();


            // Indexes on name, fir, index and NIP are declared after all columns, so each indexed
            // column is already defined.
            cK.Indeks("klienci", "inazwa", Pole_NAZWA); progres.Step();
            cK.Indeks("klienci", "ifir", Pole_FIRMA); progres.Step();
            cK.Indeks("klienci", "iindeks", Pole_INDEKS); progres.Step();
            cK.Indeks("klienci", "inip", Pole_NIP); progres.Step();

        }

        /// <summary>
        /// Runs the data migrations in ascending version order, each only when aktualnaWersjaBazy
        /// is below its threshold. For version 0, only 1245 and 5110 run. For version 4100, only
        /// 4327 and 5110 run. At version 5110 or higher, nothing runs.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // There is no zero check here, so a version 0 database also gets the modification time
            // stamped on every row.
            if (aktualnaWersjaBazy < 1245)
            {
                Aktualizacja1245();
            }
            // Skipped when the version is 0, and so are 4034 and 4327.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1303)
            {
                Aktualizacja1303();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4034)
            {
                Aktualizacja4034();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327)
            {
                Aktualizacja4327();
            }
            // Like 1245, this also runs for version 0.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        /// <summary>
        /// Przygotowuje tekst do wstawienia między apostrofy w zapytaniu SQL
        /// </summary>
        private static string TekstSql(string wartosc)
        {
            // Null comes back as null, and inside the callers' string concatenation or
            // interpolation it turns into empty text.
            if (wartosc == null)
                return wartosc;
            // On MySQL a backslash is an escape character inside string literals, so each one is
            // doubled. Other database types keep backslashes unchanged. For example, a\b becomes
            // a\\b on MySQL only.
            if (mDanePodstawowe.MySql == (int)ETypBazySql.mysql)
                wartosc = wartosc.Replace("\\", "\\\\");
            // Every apostrophe is doubled on all database types, so Cote d'Ivoire becomes Cote
            // d''Ivoire and stays inside the quoted literal.
            return wartosc.Replace("'", "''");
        }

        /// <summary>
        /// Uzupełnia syfr kraju w tablicach: klienci, firma oraz finanse
        /// </summary>
        private static void Aktualizacja4327()
        {
            // Rows with no price list get -1, which the inline note calls the default price.
            object[,] wKlienci = new object[,]{{Pole_CENNIK,-1} }; /*-1 cena domyślna*/
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, "cennik is null");
            //ustawienie domyślnej pozycji w tab klienci

            //uzupelnienie domyślnych wartosci gdzie pole zostało założone ale jest puste
            wKlienci = new object[,]{{Pole_KRAJ_ID,0 }};
            // Null country ids become 0 first. Every lookup query below selects only rows whose
            // kraj_id or krajod_id equals 0, and a NULL would match neither, so such a row would
            // never be resolved.
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, "kraj_id is null");
            wKlienci = new object[,] { { Pole_KRAJ_ODBIORCA_ID, 0 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, "krajod_id is null");


            // One dictionary object of type TYP_KRAJ is reused for every name in every loop. nazwa
            // and subTyp 6 are reset on each pass, while krajUE, kod, czyUsunac and domyslny are
            // set only right before Dodaj adds a missing entry.
            cSlownik cSlownikKraj = new cSlownik(cSlownikPola.TYP_KRAJ);
            // Selects distinct non-empty country names of contractors whose country id is still 0.
            // Because of group by, the loop runs once per name, not once per row.
            IZestawRekordowService zKlienci = new ZestawRekordowService("select kraj  from klienci  where kraj<>''  and kraj_id=0  group by kraj ");
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ); cSlownikKraj.subTyp = 6;
                // A result below 1 means the name is not yet in the dictionary, so it is added
                // with no EU flag, an empty code and not marked as default.
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                // Checked again after a possible Dodaj. Ids are written only when the name is now
                // found, so a failed add leaves the rows at 0. The id written is cSlownikKraj.id
                // as it stands after these calls.
                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    wKlienci = new object[,]{{Pole_KRAJ_ID,null} };
                    wKlienci[0, 1] = cSlownikKraj.id.ToString();
                    // Writes the id into kraj_id of every contractor with exactly this escaped
                    // name.
                    mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, " kraj ='" + TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ)) + "'");
                    //odbiorca
                    object[,] wKlienciod = new object[,] { { Pole_KRAJ_ODBIORCA_ID, null } };
                    wKlienciod[0, 1] = cSlownikKraj.id.ToString();
                    // The recipient country id of contractors is matched against the same name
                    // read from kraj. A name present in both columns is therefore resolved in both
                    // at once.
                    mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienciod, " krajod ='" + TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ)) + "'");

                    // The same name then fixes ids in document headers on both sides, in notes
                    // (kraj and krajs), in the company table (kraj and krajsp) and in finance.
                    // Later loops only see names that none of these updates reached.
                    mDanePodstawowe.mDB.querySql($"update {cDokumentyNaglowek.tabela} SET " +
                        $" {Pole_KRAJ_ID}={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    mDanePodstawowe.mDB.querySql($"update {cDokumentyNaglowek.tabela} SET " +
                        $" {Pole_KRAJ_ODBIORCA_ID}={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ_ODBIORCA}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    mDanePodstawowe.mDB.querySql($"update {cNota.tabela} SET " +
                        $" {Pole_KRAJ_ID}={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    // krajs here and krajsp in the company updates are literal column names, not
                    // Pole_ constants.
                    mDanePodstawowe.mDB.querySql($"update {cNota.tabela} SET  {"krajs_id"}={cSlownikKraj.id} " +
                        $" where {"krajs"}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    mDanePodstawowe.mDB.querySql($"update {cFirma.tabela} SET " +
                        $" {Pole_KRAJ_ID}={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");
                    mDanePodstawowe.mDB.querySql($"update {cFirma.tabela} SET " +
                        $" {"krajsp_id"}={cSlownikKraj.id} " +
                        $" where {"krajsp"}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    mDanePodstawowe.mDB.querySql($"update {cFinanse.tabela} SET {Pole_KRAJ_ID} ={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

  
                }
                // Advances the cursor; without this call czyKoniec would never become true.
                zKlienci.nastepnyRekord();
            }

            // Second pass over recipient names still at 0, such as a name that appears only in
            // krajod. Only the contractor table is updated in this pass.
            zKlienci = new ZestawRekordowService($"select krajod  from {cKontrahentBaza.tabela}  where  krajod<>''  and krajod_id =0  group by krajod");
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ_ODBIORCA); cSlownikKraj.subTyp = 6;
                //odbiorca
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }
                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    object[,] wKlienciod = new object[,] { { Pole_KRAJ_ODBIORCA_ID, null } };
                    wKlienciod[0, 1] = cSlownikKraj.id.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy(cKontrahentBaza.tabela, wKlienciod, " krajod ='" + TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ_ODBIORCA)) + "'");

                }
                zKlienci.nastepnyRekord();
            }

            //dok
            zKlienci = new ZestawRekordowService($"select kraj  from {cDokumentyNaglowek.tabela}  where kraj<>''  and kraj_id=0  group by kraj ");
            // Document headers: names that exist there but were not resolved through the
            // contractor table. Both kraj_id and krajod_id are set by matching against the kraj
            // name.
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ); cSlownikKraj.subTyp = 6;
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {

                    mDanePodstawowe.mDB.querySql($"update {cDokumentyNaglowek.tabela} SET" +
                       $" {Pole_KRAJ_ID}={cSlownikKraj.id} " +
                       $" where {Pole_KRAJ}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    mDanePodstawowe.mDB.querySql($"update {cDokumentyNaglowek.tabela} SET " +
                        $" {Pole_KRAJ_ODBIORCA_ID}={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ_ODBIORCA}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                }
                zKlienci.nastepnyRekord();
            }
            // Recipient names in document headers that are still at 0.
            zKlienci = new ZestawRekordowService($"select krajod  from {cDokumentyNaglowek.tabela}  where krajod<>''  and krajod_id=0  group by krajod ");
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ_ODBIORCA); cSlownikKraj.subTyp = 6;
                //odbiorca
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }
                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql($"update {cDokumentyNaglowek.tabela} SET " +
                        $" {Pole_KRAJ_ODBIORCA_ID}={cSlownikKraj.id} " +
                        $" where {Pole_KRAJ_ODBIORCA}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ_ODBIORCA))}'");
                }
                zKlienci.nastepnyRekord();
            }

            //nota
            zKlienci = new ZestawRekordowService($"select kraj  from {cNota.tabela}  where kraj<>''  and kraj_id=0  group by kraj ");
            // Notes: the kraj name sets both kraj_id and krajs_id.
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ); cSlownikKraj.subTyp = 6;
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql($"update {cNota.tabela} SET " +
                       $" {Pole_KRAJ_ID}={cSlownikKraj.id} " +
                       $" where {Pole_KRAJ}= '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");
                    mDanePodstawowe.mDB.querySql($"update {cNota.tabela} SET  {"krajs_id"} = {cSlownikKraj.id} " +
                       $" where {"krajs"} = '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                }
                zKlienci.nastepnyRekord();
            }
            // Remaining krajs names in notes, read by their literal column name.
            zKlienci = new ZestawRekordowService($"select krajs  from {cNota.tabela}  where krajs<>''  and krajs_id = 0  group by krajs ");
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa("krajs"); cSlownikKraj.subTyp = 6;
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql($"update {cNota.tabela} SET  {"krajs_id"} = {cSlownikKraj.id} " +
                       $" where {"krajs"} = '{TekstSql(zKlienci.wartoscTekstowa("krajs"))}'");
                }
                zKlienci.nastepnyRekord();
            }


            //firma
            zKlienci = new ZestawRekordowService($"select kraj from {cFirma.tabela}  where kraj<>''  and kraj_id = 0  group by kraj ");
            // Company table: the kraj name sets both kraj_id and krajsp_id.
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ); cSlownikKraj.subTyp = 6;
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql($"update {cFirma.tabela} SET  {Pole_KRAJ_ID} = {cSlownikKraj.id} " +
                       $" where {Pole_KRAJ} = '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");

                    mDanePodstawowe.mDB.querySql($"update {cFirma.tabela} SET  {"krajsp_id"} = {cSlownikKraj.id} " +
                       $" where {"krajsp"} = '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");


                }
                zKlienci.nastepnyRekord();
            }
            // Remaining krajsp names in the company table.
            zKlienci = new ZestawRekordowService($"select krajsp  from {cFirma.tabela}  where krajsp<>''  and krajsp_id = 0  group by krajsp ");
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa("krajsp"); cSlownikKraj.subTyp = 6;
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {


                    mDanePodstawowe.mDB.querySql($"update {cFirma.tabela} SET  {"krajsp_id"} = {cSlownikKraj.id} " +
                       $" where {"krajsp"} = '{TekstSql(zKlienci.wartoscTekstowa("krajsp"))}'");

                }
                zKlienci.nastepnyRekord();
            }
            //finanse
            zKlienci = new ZestawRekordowService($"select kraj  from {cFinanse.tabela}  where kraj<>''  and kraj_id = 0  group by kraj ");
            // Last pass, over finance; here only kraj and kraj_id are handled.
            while (!zKlienci.czyKoniec())
            {
                cSlownikKraj.nazwa = zKlienci.wartoscTekstowa(Pole_KRAJ); cSlownikKraj.subTyp = 6;
                if (cSlownikKraj.CzyJestPoTypie() < 1)
                {
                    cSlownikKraj.krajUE = 0; cSlownikKraj.kod = ""; cSlownikKraj.czyUsunac = 0; cSlownikKraj.domyslny = 0;
                    cSlownikKraj.Dodaj();
                }

                if (cSlownikKraj.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql($"update {cFinanse.tabela} SET {Pole_KRAJ_ID} = {cSlownikKraj.id} " +
                       $" where {Pole_KRAJ} = '{TekstSql(zKlienci.wartoscTekstowa(Pole_KRAJ))}'");
                }
                zKlienci.nastepnyRekord();

            }
        }

        /// <summary>
        /// Aktualizuje typ dostawa i odbiorca dla starych baz danych.
        /// Typ odbiorca idkontr-tab dokumenty. typy 1,3,35 a typ 2 to dostawca.
        /// Niektóre stare bazy mogą mieć niewłąściwie wypełniony teroby tabeli co wynikał z problemu programowego.
        /// Na takich bazach proga mozee nie dzialac poprawnie.
        /// </summary>
        private static void Aktualizacja4034()
        {
            // Contractors linked to any sales-type document get the recipient flag. The type list
            // from cTypDokZapytanieSelect.Sprzedazowe is placed inside IN.
            object[,] wKlienci = new object[,] { { Pole_TYP_ODBIORCA, 1 } };
            mDanePodstawowe.mDB.ZapiszDoBazy(cKontrahentBaza.tabela, wKlienci, $" id in (select {cDokumentyNaglowek.polePowiazanieNaKontrahenta} from {cDokumentyNaglowek.tabela} where {cDokumentyNaglowek.poleTyp} in ({cTypDokZapytanieSelect.Sprzedazowe}))");

            wKlienci = new object[,] { { Pole_TYP_DOSTAWCA, 1 } };
            // Contractors linked to any purchase-type document get the supplier flag.
            mDanePodstawowe.mDB.ZapiszDoBazy(cKontrahentBaza.tabela, wKlienci, $" id in (select {cDokumentyNaglowek.polePowiazanieNaKontrahenta} from {cDokumentyNaglowek.tabela} where {cDokumentyNaglowek.poleTyp} in ({cTypDokZapytanieSelect.Zakupowe}))");

            wKlienci = new object[,] { { Pole_TYP_ODBIORCA, 1 } };
            // Then every contractor whose supplier flag is 0 is flagged as a recipient. This has
            // to run after the supplier step, or it would also flag contractors that only have
            // purchase documents. Example: only purchase documents gives supplier only; no
            // documents with supplier 0 gives recipient; both kinds of document gives both flags.
            mDanePodstawowe.mDB.ZapiszDoBazy(cKontrahentBaza.tabela, wKlienci, Pole_TYP_DOSTAWCA + "=0");
        }
        /// <summary>
        /// dodaje status klienta dla starych baz danych
        /// </summary>
        private static void Aktualizacja1303()
        {
            // Only null statuses are set to 0, and existing statuses are kept.
            object[,] wKlienci = new object[,] { { Pole_STATUS, 0 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, Pole_STATUS+" is null");
        }
        /// <summary>
        /// aktualizuje date modyfikacji na bazach ktore nie mają tego wcześniej
        /// </summary>
        private static void Aktualizacja1245()
        {
            DateTime data = new DateTime();
            data = DateTime.Now;
            // MySQL gets the current time as yyyy-MM-dd HH:mm:ss. Other databases get
            // DateTime.ToString(), whose format follows the current culture.
            object[,] wKlienci = new object[,] { { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == (int)ETypBazySql.mysql ? data.ToString("yyyy-MM-dd HH:mm:ss") : data.ToString() } };
            // The condition 1 = 1 matches every row, so all contractors get the same time,
            // including rows that already had a date.
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, " 1 = 1");
        }
        /// <summary>
        /// Points contractors from bank reference zBanku to naBanku by matching nrbanku as text.
        /// Example: zBanku 3 and naBanku 7 write 7 where nrbanku = '3'.
        /// </summary>
        internal static void AktualizacjaBank5006(int zBanku, int naBanku)
        {
            object[,] wKlienci = new object[,] { { Pole_DOMYSLNY_ID_BANKU, naBanku } };
            string warunek = "nrbanku= '" + zBanku.ToString() + "'";
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, warunek);
        }
        /// <summary>
        /// Assigns a company to contractors that have none and sets the natural-person flag.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                // If pierwszyRekord throws, the exception is swallowed and the migration goes on
                // to the natural-person step.
                firma.pierwszyRekord();
            }
            catch
            {
                /*nie raportuj jeżeli jest pusty (nie udało się odczytać pierwszego rekordu)
                po prostu pozostaje fir= 0*/
            }
            // The company id is written only when czyPoczatek is false. Rows with fir null or 0
            // then get the first company's id, and rows that are already linked keep theirs.
            if (!firma.czyPoczatek())
            {
                object[,] wKlienci = new object[,] { { Pole_FIRMA, firma.id } };
                string warunek = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci, warunek);
            }
            //osoba fizyczna
            object[,] wKlienci2 = new object[,] { { Pole_OSOBA_FIZYCZNA, false } };
            // Null flags become false first, so the next statement only has to switch matching
            // rows to true.
            string warunek2 = "osoba_fiz is null";
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci2, warunek2);

            wKlienci2 = new object[,] { { Pole_OSOBA_FIZYCZNA, true } };
            // A contractor counts as a natural person when nip, regon and krs are all empty and it
            // has a pesel or ID card number, or is the retail customer record. The test applies to
            // every row, including flags set earlier, and a NULL in nip, regon or krs does not
            // equal '', so such a row is left unchanged.
            warunek2 = "(nip = '' and regon = '' and krs = '')  and (pesel <> '' or nrdowodu  <> '' or nazwa= '" + GetNazwaKlientDetaliczny + "')";
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", wKlienci2, warunek2);
        }
    }
}
