/*
 * Defines the powiazanie table and upgrades older databases. StrukturaBazy adds seven columns with
 * one progress step each (iloscPol 7), then indexes on the id columns and on id and type pairs.
 * Aktualizacja runs the upgrades in version order: null types become 0, then missing document
 * names are filled, then rows without a firm get one.
 */
namespace ZaldeVel
{
    internal class cPowiazanieBaza : cPowiazaniePola
    {
        internal const int iloscPol = 7;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB nowabaza = new cCreateDB();

            nowabaza.Kolumna("powiazanie", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("powiazanie", Pole_DOK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("powiazanie", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("powiazanie", Pole_TYPZ, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("powiazanie", Pole_DOK_NR, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            nowabaza.Kolumna("powiazanie", Pole_DOKZ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            nowabaza.Kolumna("powiazanie", Pole_DOKZ_NR, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            nowabaza.Indeks("powiazanie", "idok_id", Pole_DOK_ID);
            nowabaza.Indeks("powiazanie", "ikodz_id", Pole_DOKZ_ID);
            // Composite indexes take their columns as one comma-separated string.
            nowabaza.Indeks("powiazanie", "iidok_id", $"{Pole_DOK_ID},{Pole_DOKZ_ID}");
            nowabaza.Indeks("powiazanie", "iidok_idtyp", $"{Pole_DOK_ID},{Pole_TYP}");
            nowabaza.Indeks("powiazanie", "iidok_idtyp", $"{Pole_DOKZ_ID},{Pole_TYPZ}");
        }
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // The 4204 and 5003 steps are skipped when the version is 0, while the 5110 step has
            // no such check. 4204 runs first, so the typ and typz values the repair reads are 0
            // rather than null.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4204)
            {
                Aktualizacja4204();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5003)
            {
                naprawaPowiazan5003();
            }
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja4204()
        {
            mDanePodstawowe.mDB.querySql($"update powiazanie  set {Pole_TYP}=0 " +
                $" where {Pole_TYP} is null");

            mDanePodstawowe.mDB.querySql($"update powiazanie  set {Pole_TYPZ}=0 " +
                $" where {Pole_TYPZ} is null");
        }
        static void naprawaPowiazan5003()
        {
            // Selects links with an empty or null name on either side. The set is walked from its
            // starting position, without a call to pierwszyRekord.
            IZestawRekordowService m= (IZestawRekordowService)new ZestawRekordowService(
                "select * from powiazanie   where "+
                " ( dok_nr='' or dok_nr is null)  or" +
                " ( dokz_nr='' or dokz_nr is null) ");
            while (!m.czyKoniec() )
            {
                int dok_id, dokz_id;
                string nrDok, nrDokZ;
                // typ 1 (TYP_CMR) is resolved through cCMR and any other value through cDok, and
                // typz gets the same choice below. For example, typ 1 with dok_id 12 loads CMR 12
                // and takes its id and nazwa.
                if ( m.wartoscCalkowita(cPowiazanieBaza.Pole_TYP ) == 1)
                {
                    cCMR mCMR = new cCMR();
                    mCMR.CzyJestDokumentPoId(m.wartoscCalkowita(cPowiazanieBaza.Pole_DOK_ID));
                    // dok_id is also rewritten, with the id of the loaded document, not only the
                    // name.
                    dok_id = mCMR.id;
                    nrDok = mCMR.nazwa;
                }
                else
                {
                    cDok mDok = new cDok();
                    mDok.CzyJestDokumentPoId(m.wartoscCalkowita(cPowiazanieBaza.Pole_DOK_ID));
                    dok_id = mDok.id;
                    nrDok = mDok.nazwa;
                }
                if (m.wartoscCalkowita(Pole_TYPZ) == 1)
                {
                    cCMR mCMR = new cCMR();
                    mCMR.CzyJestDokumentPoId(m.wartoscCalkowita(cPowiazanieBaza.Pole_DOKZ_ID));
                    dokz_id = mCMR.id;
                    nrDokZ = mCMR.nazwa;
                }
                else
                {
                    cDok mDok = new cDok();
                    mDok.CzyJestDokumentPoId(m.wartoscCalkowita(cPowiazanieBaza.Pole_DOKZ_ID));
                    dokz_id = mDok.id;
                    nrDokZ = mDok.nazwa;
                }

                // The whole row is rewritten through cPowiazanie.Zapisz, so both names are
                // refilled even when only one was empty. The setters fill the staging fields
                // Zapisz reads, and fir stays as it was.
                cPowiazanie wpis = new cPowiazanie();
                 wpis.typ= m.wartoscCalkowita(cPowiazanieBaza.Pole_TYP);
                wpis.dok_id = dok_id;
                wpis.dok_nr  = nrDok ;
                wpis.typZ = m.wartoscCalkowita(cPowiazanieBaza.Pole_TYPZ);
                wpis.dokZ_id = dokz_id;
                wpis.dokZ_nr = nrDokZ;

                wpis.Zapisz(m.wartoscCalkowita("id"));

                m.nastepnyRekord();
            }

        }
        static void Aktualizacja5110()
        {
            cFirma mFirmy = new cFirma();
            try { mFirmy.pierwszyRekord(); }
            catch { }
            // As in the other tables, an error from pierwszyRekord is ignored, and the update runs
            // only when czyPoczatek reports false.
            if (!mFirmy.czyPoczatek())
            {
                object[,] tablicaPol =
                                {
                                    { Pole_FIRMA, mFirmy.id }
                                };
                string warunek = Pole_FIRMA + " is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("powiazanie", tablicaPol, warunek);
            }

        }

    }
}
