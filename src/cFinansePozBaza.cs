/*
 * Defines and migrates the finanse_poz table. StrukturaBazy declares each column with its type,
 * steps the progress bar after each column, then adds indexes. Aktualizacja runs the version-gated
 * data fixes in ascending order, based on the database version it is given.
 */
using System;

namespace ZaldeVel
{
    class cFinansePozBaza : cFinansePozPola
    {
        internal const int iloscPol = 13;

        /// <summary>
        /// Each Kolumna call is followed by one progres.Step, so the bar advances 14 times; progres
        /// is used directly and cannot be null.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB trans = new cCreateDB();
            trans.Kolumna("finanse_poz", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_F_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_DOK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_KOSZT_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_KWOTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_KWOTA_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_TERMIN, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_SUMA_ODSETEK, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_SUMA_ODSETEK_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_ROZLICZONO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_ROZLICZONO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            trans.Kolumna("finanse_poz", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The three indexes cover the columns that the delete and lookup queries filter on:
            // poz_f_id, dok_id and fir.
            trans.Indeks("finanse_poz", "fpoz_f_id", Pole_F_ID);
            trans.Indeks("finanse_poz", "fdok_id", Pole_DOK_ID);
            trans.Indeks("finanse_poz", "ifir", Pole_FIRMA);

        }

        /// <summary>
        /// Version 0 skips the 2930 step but still runs the 5110 step. For example, 2500 runs both
        /// steps, while 3000 and 0 run only 5110.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0)
                if (aktualnaWersjaBazy < 2930) Aktualizacja2930();
            if (aktualnaWersjaBazy < 5110) Aktualizacja5110();
        }
        /// <summary>
        /// Moves purchase-document links from dok_id to koszt_id for FZ and KFZ, makes all purchase
        /// lines negative, and then calls the bank and cash reports from the earliest finanse date.
        /// Any exception in the try is swallowed, and the poz_data update after it runs regardless.
        /// </summary>
        private static void Aktualizacja2930()
        {
            try
            {
                string sql;

                cTypDok doktypy = new cTypDok("FZ");
                // The update runs only when the loaded type's Skrot equals the code requested.
                if (doktypy.Skrot == "FZ")
                {
                    // Only rows not yet moved (koszt_id 0) whose dok_id is a document of this type
                    // change, so a rerun moves nothing twice.
                    sql = $"update finanse_poz " +
                        $" set {Pole_KOSZT_ID} = {Pole_DOK_ID}, " +
                        $" {Pole_DOK_ID} = 0 " +
                        $" where {Pole_KOSZT_ID} = 0 " +
                        $" and {Pole_DOK_ID} > 0 " +
                        $" and {Pole_DOK_ID} in (select id from dok where typ = {doktypy.id})";
                    mDanePodstawowe.mDB.querySql(sql);
                }
                doktypy = new cTypDok("KFZ");
                if (doktypy.Skrot == "KFZ")
                {
                    sql = $"update finanse_poz " +
                        $" set {Pole_KOSZT_ID} = {Pole_DOK_ID}, " +
                        $" {Pole_DOK_ID} = 0  " +
                        $" where {Pole_KOSZT_ID} = 0 " +
                        $" and {Pole_DOK_ID} > 0 " +
                        $" and {Pole_DOK_ID} in (select id from dok where typ = {doktypy.id})";
                    mDanePodstawowe.mDB.querySql(sql);
                }
                doktypy = new cTypDok("KFZ");
                // Lines of KFZ documents with negative brutto are made positive first. The
                // statement after this loop then turns every nonzero purchase line negative.
                if (doktypy.Skrot == "KFZ") //'' bo czasem zapisywalo dokumenty wydatkow z minusem
                {
                    sql = $"select id, " +
                        $" brutto " +
                        $" from dok " +
                        $" where brutto < 0.0 " +
                        $" and typ = {doktypy.id}";
                    ZestawRekordowService rs = new ZestawRekordowService(sql);
                    while (!rs.czyKoniec())
                    {
                        sql = $"update finanse_poz " +
                            $" set {cFinansePoz.Pole_KWOTA}=abs({cFinansePoz.Pole_KWOTA})," +
                            $" {cFinansePoz.Pole_ROZLICZONO} = abs({cFinansePoz.Pole_ROZLICZONO}) " +
                            $" where {cFinansePoz.Pole_KWOTA} <> 0 " +
                            $" and {cFinansePoz.Pole_KOSZT_ID} = {rs.wartoscCalkowita("id")}";
                        mDanePodstawowe.mDB.querySql(sql);
                        rs.nastepnyRekord();
                    }
                }
                // For example, a purchase line with poz_kwota 120 becomes -120, and -120 stays
                // -120; poz_rozliczono changes the same way.
                sql = "update finanse_poz " +
                    " set poz_kwota = -abs(poz_kwota)," +
                    " poz_rozliczono = -abs(poz_rozliczono) " +
                    " where poz_kwota <> 0 " +
                    " and koszt_id > 0";
                mDanePodstawowe.mDB.querySql(sql);
                
                sql = $"select min(data) as dnia " +
                    $" from finanse ";
                ZestawRekordowService rs1 = new ZestawRekordowService(sql);
                DateTime d;
                cFinanse f = new cFinanse();
                // Raport_bankowy and Raport_kasowy are both called with the earliest finanse date.
                d = (DateTime)(rs1.wartoscData("dnia"));
                f.Raport_bankowy(d);
                f.Raport_kasowy(d);

            }
            catch
            {

            }
            // zmiana defaultowej wartości 
            if (mDanePodstawowe.MySql == 1)
                mDanePodstawowe.mDB.querySql("update finanse_poz  set poz_data = '0000-00-00'  where poz_data is null");
            else
                mDanePodstawowe.mDB.querySql("update finanse_poz  set poz_data = '00:00:00'  where poz_data is null");


        }
        /// <summary>
        /// Gives the first company record's id to every line whose fir is null or 0. A failure in
        /// pierwszyRekord is ignored, and the update is skipped while firma reports czyPoczatek.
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
                object[,] pola1 = {
                    { Pole_FIRMA, firma.id}
                 };
                string sql = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("finanse_poz", pola1, sql);
            }

        }
    }
}
