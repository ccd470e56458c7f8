/*
 * Manages CMR-style transport documents in the cmr table. It looks documents up by number or id,
 * adds a row with a freshly checked number, updates every form field or only the note, deletes a
 * document together with its positions, links and numbering, and lists documents for a time range.
 * Numbering goes through KolejnyNumerCMR: Dodaj asks it for a name and number before inserting,
 * and PoprawNumerNaKolejnyJezeliJestTenSamNumer asks again after an insert for as long as another
 * row of the same company has the same name. Lookups leave their result in daneZBazy, so each
 * query replaces what the previous one loaded.
 */
using System;
using System.Data;
using System.Windows;

using ZaldeVel.Class;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel
{
    class cCMR : cCMRPola
    {
        /// <summary>
        /// Finds the id of a current-company document whose name matches the given number, with the
        /// text passed through cFunkcje.KonwersjaDoSql before it goes into the quoted literal.
        /// Returns 0 when no row matches and the id of the first returned row otherwise, so callers
        /// can treat 0 as not found; daneZBazy keeps the loaded rows afterwards.
        /// </summary>
        public int CzyJestIdPoNumerze(string numerDokumentu)
        {
            string sql = null;
            sql = "select * from cmr where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and nazwa like '" + cFunkcje.KonwersjaDoSql(numerDokumentu) + "' ";


            daneZBazy = new ZestawRekordowService(sql);

            if (daneZBazy.czyKoniec())
            {
                return 0;
            }

            return daneZBazy.wartoscCalkowita("id");
        }

        /// <summary>
        /// Loads the row with the given id into daneZBazy and returns nothing; callers inspect
        /// daneZBazy themselves, for example with czyKoniec for a missing row.
        /// </summary>
        public void CzyJestDokumentPoId(int id_dokumentu)
        {
            string sql = "select * from cmr where id=" + id_dokumentu.ToString();

            daneZBazy = new ZestawRekordowService(sql);
        }

        /// <summary>
        /// Removes the document in this order: all its positions, the cmr row, a step back in the
        /// CMR numbering using nr, then its links through cPowiazanie. Every path that completes
        /// returns true, so failures can only show up as exceptions from the called methods.
        /// </summary>
        public bool UsunDokument(int id_dokumentu)
        {
            cCMRPozycje pozycje = new cCMRPozycje();


            CzyJestDokumentPoId(id_dokumentu);

            cCMR cmr = new cCMR();

            cmr.CzyJestDokumentPoId(id_dokumentu);
            pozycje.UsunWszystkiePozycjePoIdCMR(id_dokumentu);

            UsunZTabeli(id_dokumentu, "CMR");

            cTypDok typDok = new cTypDok("CMR");

            typDok.CofniecieNumeracjio1(nr);
            cPowiazanie powiazanie = new cPowiazanie();
            powiazanie.UsunDok(id_dokumentu);
            powiazanie.UsunCMR(id_dokumentu);

            return true;
        }




        /// <summary>
        /// Dodaje nowy dokument do bazy danych
        /// </summary>
        public void Dodaj()
        {

            //ustawienie numeracij na kolejny dokument

            cTypDok typDok = new cTypDok(_typ);
            // Uses the type's own name when it has one; otherwise picks a default by short code,
            // e.g. an empty name with Skrot "CMR" gives "List przewozowy", while an unlisted short
            // code falls back to the empty type name.
            _nazwa_dok = string.IsNullOrEmpty(typDok.nazwa) ? typDok.Skrot switch
            {
                "CMR" => "List przewozowy",
                "PWYT" => "Potwierdzenie wywozu i dostarczenia towarów własnym środkiem transportu w ramach WDT",
                _ => typDok.nazwa,
            } : typDok.nazwa;

            // Has to run before the array below is built, because it overwrites _nazwa and _nr,
            // which the insert writes.
            SprawdzNumerDokumentu(typDok);


            // Column/value pairs: column name in the first slot, value in the second. Dates are
            // sent as text, yyyy-MM-dd when MySql is 1 and the culture-dependent ToString form
            // otherwise; on MySQL the update stamp also carries HH:mm:ss.
            object[,] dane = new object[,]
            {
                {Pole_FIRMA, mDanePodstawowe.IDFirmy },
                {Pole_NAZWA, _nazwa},
                {Pole_TYP, _typ},
                {Pole_NAZWA_DOK, _nazwa_dok},
                {Pole_NUMER, _nr},
                {Pole_WYST_21, mDanePodstawowe.MySql == 1 ? _wyst_21.ToString("yyyy-MM-dd") : _wyst_21.ToString()},
                {Pole_MIEJSCE_21, _miejsce_21},
                {Pole_NAZWA_1, _nazwa_1},
                {Pole_ULICA_1, _ulica_1},
                {Pole_KOD_1, _kod_1},
                {Pole_MIASTO_1, _miasto_1},
                {Pole_KRAJ_1, _kraj_1},
                {Pole_OSOBA_1, _osoba_1},
                {Pole_TEL_1, _tel_1},
                {Pole_NIP_1, _nip_1},
                {Pole_NAZWA_2, _nazwa_2},
                {Pole_ULICA_2, _ulica_2},
                {Pole_KOD_2, _kod_2},
                {Pole_MIASTO_2, _miasto_2},
                {Pole_KRAJ_2, _kraj_2},
                {Pole_OSOBA_2, _osoba_2},
                {Pole_TEL_2, _tel_2},
                {Pole_NIP_2, _nip_2},
                {Pole_MIEJSCOWOSC_3, _miejscowosc_3},
                {Pole_KRAJ_3, _kraj_3},
                {Pole_MIEJSCOWOSC_4, _miejscowosc_4},
                {Pole_KRAJ_4, _kraj_4},
                {Pole_DATA_4, mDanePodstawowe.MySql == 1 ? _data_4.ToString("yyyy-MM-dd") : _data_4.ToString()},
                {Pole_DOKUMENTY_5, _dokumenty_5},
                {Pole_KLASA, _klasa},
                {Pole_LICZBA, _liczba},
                {Pole_LITERA, _litera},
                {Pole_ADR, _adr},
                {Pole_INSTRUKCJA_13, _instrukcja_13},
                {Pole_POSTANOWIENIA_14, _postanowienia_14},
                {Pole_ZAPLACONE_14, _zaplacone_14},
                {Pole_ZAPLATA_15, _zaplata_15},
                {Pole_NAZWA_16, _nazwa_16},
                {Pole_ULICA_16, _ulica_16},
                {Pole_KOD_16, _kod_16},
                {Pole_MIASTO_16, _miasto_16},
                {Pole_KRAJ_16, _kraj_16},
                {Pole_OSOBA_16, _osoba_16},
                {Pole_TEL_16, _tel_16},
                {Pole_NIP_16, _nip_16},

                {Pole_NRREJ_16, _nrRej_16},
                {Pole_NAZWA_17, _nazwa_17},
                {Pole_ULICA_17, _ulica_17},
                {Pole_KOD_17, _kod_17},
                {Pole_MIASTO_17, _miasto_17},
                {Pole_KRAJ_17, _kraj_17},
                {Pole_OSOBA_17, _osoba_17},
                {Pole_TEL_17, _tel_17},
                {Pole_NIP_17, _nip_17},
                {Pole_NRREJ_17, _nrRej_17},
                {Pole_UWAGI_18, _uwagi_18},
                {Pole_SPECJALNE_19, _specjalne_19},
                {Pole_PRZEWOZNE_NAD_20, _przewozne_nad_20},
                {Pole_BONIFIKATY_NAD_20, _bonifikaty_nad_20},
                {Pole_SALDO_NAD_20, _saldo_nad_20},
                {Pole_DOPLATY_NAD_20, _doplaty_nad_20},
                {Pole_KOSZTY_NAD_20, _koszty_nad_20},
                {Pole_UBEZPIECZENIE_NAD_20, _ubezpieczenie_nad_20},
                {Pole_RAZEM_NAD_20, _razem_nad_20},
                {Pole_WALUTA_NAD_20, _waluta_nad_20},
                {Pole_PRZEWOZNE_ODB_20, _przewozne_odb_20},
                {Pole_BONIFIKATY_ODB_20, _bonifikaty_odb_20},
                {Pole_SALDO_ODB_20, _saldo_odb_20},
                {Pole_DOPLATY_ODB_20, _doplaty_odb_20},
                {Pole_KOSZTY_ODB_20, _koszty_odb_20},
                {Pole_UBEZPIECZENIE_ODB_20, _ubezpieczenie_odb_20},
                {Pole_RAZEM_ODB_20, _razem_odb_20},
                {Pole_WALUTA_ODB_20, _waluta_odb_20},
                {Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString()},
                {Pole_NOTATKA, _notatka}

            };

            // The condition is empty here, unlike Zapisz and ZapiszNotatke, which restrict the
            // write to one id; the returned value is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("cmr", dane, "");
        }

        /// <summary>
        /// Builds KolejnyNumerCMR from the type id and issue date, lets it check the requested _nr,
        /// then adopts its results: NumerDokumentu becomes _nazwa and NumerBierzacy, converted to
        /// int, becomes _nr.
        /// </summary>
        private void SprawdzNumerDokumentu(cTypDok typDok)
        {

            KolejnyNumerCMR numer = new KolejnyNumerCMR(typDok.id, _wyst_21);
            numer.SprawdzNumer(_nr);
            _nazwa = numer.NumerDokumentu;

            _nr = Convert.ToInt32(numer.NumerBierzacy);
        }

        /// <summary>
        /// Zapisuje dane dokumentu do bazy danych
        /// </summary>
        /// <param name="Id">ID w bazie danych dokumentu</param>
        public void Zapisz(int Id)
        {
            // Skips the update when _nazwa is null or empty, so an object whose number was never
            // set writes nothing.
            if (string.IsNullOrEmpty(_nazwa)) return;

            // Same pairs as in Dodaj except company, name, type, document title and number, so an
            // update never changes which number a stored row carries.
            object[,] dane = new object[,]
            {

                {Pole_WYST_21, mDanePodstawowe.MySql == 1 ? _wyst_21.ToString("yyyy-MM-dd") : _wyst_21.ToString()},
                {Pole_MIEJSCE_21,  _miejsce_21},
                {Pole_NAZWA_1, _nazwa_1 },
                {Pole_ULICA_1, _ulica_1},
                {Pole_KOD_1, _kod_1},
                {Pole_MIASTO_1, _miasto_1},
                {Pole_KRAJ_1, _kraj_1},
                {Pole_OSOBA_1, _osoba_1},
                {Pole_TEL_1, _tel_1},
                {Pole_NIP_1, _nip_1},
                {Pole_NAZWA_2, _nazwa_2},
                {Pole_ULICA_2, _ulica_2},
                {Pole_KOD_2, _kod_2},
                {Pole_MIASTO_2, _miasto_2},
                {Pole_KRAJ_2, _kraj_2},
                {Pole_OSOBA_2, _osoba_2},
                {Pole_TEL_2, _tel_2},
                {Pole_NIP_2, _nip_2},
                {Pole_MIEJSCOWOSC_3, _miejscowosc_3},
                {Pole_KRAJ_3, _kraj_3},
                {Pole_MIEJSCOWOSC_4, _miejscowosc_4},
                {Pole_KRAJ_4, _kraj_4},
                {Pole_DATA_4, mDanePodstawowe.MySql == 1 ? _data_4.ToString("yyyy-MM-dd") : _data_4.ToString()},
                {Pole_DOKUMENTY_5, _dokumenty_5},
                {Pole_KLASA, _klasa},
                {Pole_LICZBA, _liczba},
                {Pole_LITERA, _litera},
                {Pole_ADR, _adr},
                {Pole_INSTRUKCJA_13, _instrukcja_13},
                {Pole_POSTANOWIENIA_14, _postanowienia_14},
                {Pole_ZAPLACONE_14, _zaplacone_14},
                {Pole_ZAPLATA_15, _zaplata_15},
                {Pole_NAZWA_16, _nazwa_16},
                {Pole_ULICA_16, _ulica_16},
                {Pole_KOD_16, _kod_16},
                {Pole_MIASTO_16, _miasto_16},
                {Pole_KRAJ_16, _kraj_16},
                {Pole_OSOBA_16, _osoba_16},
                {Pole_TEL_16, _tel_16},
                {Pole_NIP_16, _nip_16},
                {Pole_NRREJ_16, _nrRej_16},
                {Pole_NAZWA_17, _nazwa_17},
                {Pole_ULICA_17, _ulica_17},
                {Pole_KOD_17, _kod_17},
                {Pole_MIASTO_17, _miasto_17},
                {Pole_KRAJ_17, _kraj_17},
                {Pole_OSOBA_17, _osoba_17},
                {Pole_TEL_17, _tel_17},
                {Pole_NIP_17, _nip_17},
                {Pole_NRREJ_17, _nrRej_17},
                {Pole_UWAGI_18, _uwagi_18},
                {Pole_SPECJALNE_19, _specjalne_19},
                {Pole_PRZEWOZNE_NAD_20, _przewozne_nad_20},
                {Pole_BONIFIKATY_NAD_20, _bonifikaty_nad_20},
                {Pole_SALDO_NAD_20, _saldo_nad_20},
                {Pole_DOPLATY_NAD_20, _doplaty_nad_20},
                {Pole_KOSZTY_NAD_20, _koszty_nad_20},
                {Pole_UBEZPIECZENIE_NAD_20, _ubezpieczenie_nad_20},
                {Pole_RAZEM_NAD_20, _razem_nad_20},
                {Pole_WALUTA_NAD_20, _waluta_nad_20},
                {Pole_PRZEWOZNE_ODB_20, _przewozne_odb_20},
                {Pole_BONIFIKATY_ODB_20, _bonifikaty_odb_20},
                {Pole_SALDO_ODB_20, _saldo_odb_20},
                {Pole_DOPLATY_ODB_20, _doplaty_odb_20},
                {Pole_KOSZTY_ODB_20, _koszty_odb_20},
                {Pole_UBEZPIECZENIE_ODB_20, _ubezpieczenie_odb_20},
                {Pole_RAZEM_ODB_20, _razem_odb_20},
                {Pole_WALUTA_ODB_20, _waluta_odb_20},
                {Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString()},
                {Pole_NOTATKA, _notatka}
            };

            // Limits the write to the single row with this id.
            string warunek = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("cmr", dane, warunek);
        }

        public void ZapiszNotatke(int Id, string Notatka)
        {
            // Ids below 1 are ignored, so the 0 that CzyJestIdPoNumerze returns for a missing
            // document writes nothing.
            if (Id < 1) return;

            // Only the note column is written; the update stamp set by Dodaj and Zapisz stays as
            // it was.
            object[,] dane = new object[,]
            {
                {Pole_NOTATKA, Notatka}
            };

            string warunek = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("cmr", dane, warunek);
        }

        /// <summary>
        /// Returns the document list as a DataTable, or logs the message and returns null when
        /// anything throws. przedzialCzasu is pasted after the type filter as raw SQL, so it must
        /// be empty or begin with its own connector such as and.
        /// </summary>
        internal static DataTable PobierzListePozycji(string przedzialCzasu)
        {
            try {

                string sql = "";
                // Both branches return the same columns and differ only in dialect (CONCAT and if
                // for MySQL, & and IIf otherwise). datadok joins two markers: D when a powiazanie
                // row has this document as dok_id with typ=1, and another D when one has it as
                // dokz_id with typz=1. A document linked on both sides therefore shows DD, on one
                // side D, and unlinked an empty string. czynotatka is N for a non-empty note.
                if (mDanePodstawowe.MySql == 1)
                {
                    sql = "select  id,  nazwa, CONCAT (if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dok_id = cmr.id and typ=1) ,'D',''), if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dokz_id = cmr.id and typz=1) ,'D','')  )  as datadok , if(notatka<>'','N','') as czynotatka, wyst_21 as data,  nazwa_2, kraj_2, nazwa_16, nrrej_16  from cmr  where typ in (" + cTypDokZapytanieSelect.CMR + ")  " + przedzialCzasu + "  order by wyst_21 desc,  nr desc  ";

                }
                else
                    sql = "select  id,  nazwa,  (IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dok_id = cmr.id AND typ=1) ,'D','') & IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dokz_id = cmr.id AND typz=1) ,'D','') ) as datadok, IIf([notatka]<>'','N','') as czynotatka, wyst_21 as data,  nazwa_2, kraj_2, nazwa_16, nrrej_16  from cmr  where typ in (" + cTypDokZapytanieSelect.CMR + ")  " + przedzialCzasu + "  order by wyst_21 desc,  nr desc  ";

                return mDanePodstawowe.mDB.rs_datatabel(sql, 0);

            } catch (Exception Ex) {
                cLogiBledow.BladInny(Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Tells whether the name of the row with this id is unique within its company. A missing
        /// row counts as unique.
        /// </summary>
        internal bool SpawdzCzyNumerJestTylkoRazDlaID(int id_insert)
        {
            string sql = "select * from cmr  where id = " + id_insert.ToString() + " ";

            // Loads the row to learn its company and name; whatever daneZBazy held before is
            // replaced.
            daneZBazy = new ZestawRekordowService(sql);

            if (daneZBazy.czyKoniec())
            {
                return true;
            }

            // Counts rows of the same company, across all types, with the same name; a count above one
            // means another row already holds this number.
            sql = "select count(id) as l  from cmr  where fir=" + daneZBazy.wartoscCalkowita(Pole_FIRMA).ToString() + " and nazwa like '" + cFunkcje.KonwersjaDoSql(daneZBazy.wartoscTekstowa(Pole_NAZWA)) + "' ";

            int ile = ((IZestawRekordowService)new ZestawRekordowService(sql)).wartoscCalkowita("l");

            // Example: the new row plus one older row with the same name gives l = 2, so the
            // method returns false; the row alone gives 1 and true.
            if(ile > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// After an insert, renumbers the row until its name is unique in the company. It builds
        /// KolejnyNumerCMR from the stored row's typ and issue date, checks the current _nr, writes
        /// the new name and number to that row only, and calls itself again if the check still
        /// fails. _nazwa and _nr are left holding the last values written.
        /// </summary>
        internal void PoprawNumerNaKolejnyJezeliJestTenSamNumer(int id_insert)
        {
            if (!SpawdzCzyNumerJestTylkoRazDlaID(id_insert))
            {
                string sql = "select * from cmr  where id = " + id_insert.ToString() + " ";

                daneZBazy = new ZestawRekordowService(sql);

                // The row may have been deleted between the uniqueness check and this read;
                // nothing is changed then.
                if (daneZBazy.czyKoniec())
                {
                    return;
                }

                KolejnyNumerCMR numer  = new KolejnyNumerCMR(daneZBazy.wartoscCalkowita(Pole_TYP), daneZBazy.wartoscData(Pole_WYST_21));

                // Starts from the object's current _nr, not from the number stored in the row.
                numer.SprawdzNumer(_nr);
                _nazwa = numer.NumerDokumentu;

                _nr = Convert.ToInt32(numer.NumerBierzacy);

                object[,] dane = new object[,]
                {
                    {Pole_NAZWA, _nazwa},
                    { Pole_NUMER, _nr }
                };

                string warunek = " id=" + id_insert.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("cmr", dane, warunek);

                // Each round checks the table again after its write; the recursion stops once the
                // new name's count is 1 or the row is gone.
                if (!SpawdzCzyNumerJestTylkoRazDlaID(id_insert))
                {
                    PoprawNumerNaKolejnyJezeliJestTenSamNumer(id_insert);

                }
            }
            
        }
    }
}
