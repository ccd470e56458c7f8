/*
 * Defines the columns and indexes of the dane line-item table and brings older databases up to
 * date. StrukturaBazy declares each column through cCreateDB, advancing the caller's progress bar
 * once per column, and then adds the indexes. Aktualizacja takes the stored database version and
 * runs, in ascending order, every data migration whose threshold is above that version. Each
 * migration is a set of direct updates on dane, some joined to dok.
 */
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ZaldeVel {
    class cPozycjaBaza : cPozycjaPola {
        /// <summary>
        /// Length used for the INDEKS, PKWIU and VAT text columns.
        /// </summary>
        internal const int iloscPol = 30;
        /// <summary>
        /// Calls progres.Step exactly 36 times: once per column and never for the indexes. A bar
        /// sized for this table must allow that count, so any new Kolumna call needs its own Step.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB create = new cCreateDB();
            // 11.   dane ---------------------

            create.Kolumna("dane", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("dane", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            create.Kolumna("dane", Pole_INDEKS, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            create.Kolumna("dane", Pole_FZ, cCreateDB.TypZnaku.calkowity, 0);//szczegolowa analiza zakupu towaryu.
            progres.Step();
            create.Kolumna("dane", Pole_IDTOW, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("dane", Pole_NRDOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("dane", Pole_ILOSC, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_ILOSC_OLD, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_PKWIU, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            create.Kolumna("dane", Pole_VATW, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_VAT, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            create.Kolumna("dane", Pole_JM, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            create.Kolumna("dane", Pole_NRSERYJNY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            create.Kolumna("dane", Pole_EAN, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            create.Kolumna("dane", Pole_GW, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            create.Kolumna("dane", Pole_CENA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_CENAB, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_CENA_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_CENAB_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_CENA_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_CENAB_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            create.Kolumna("dane", Pole_RABAT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_NETTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_BRUTTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_NETTO_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_BRUTTO_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_NETTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_BRUTTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna("dane", Pole_KOREKTA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("dane", Pole_NAZWA_DLUGA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            create.Kolumna("dane", Pole_STATUS, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            // The czas column receives the timestamp that cPozycja.Dodaj writes on each insert.
            create.Kolumna("dane", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            create.Kolumna("dane", Pole_KOSZTOWY, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            create.Kolumna("dane", Pole_POLOWAVAT, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            create.Kolumna("dane", Pole_ZAKUPOWY, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            create.Kolumna("dane", Pole_GTU, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            //add indeks 

            create.Indeks("dane", "iidtow", Pole_IDTOW);
            create.Indeks("dane", "istatus", Pole_STATUS);
            create.Indeks("dane", "ikorekta", Pole_KOREKTA);

            create.Indeks("dane", "ivatw", Pole_VATW);
            create.Indeks("dane", "inrdok", Pole_NRDOK);
            create.Indeks("dane", "ivat", Pole_VAT);
            create.Indeks("dane", "inrdok", Pole_NRDOK);

            create.Indeks("dane", "inazwa", Pole_NAZWA);
            create.Indeks("dane", "izakupowy", Pole_ZAKUPOWY);
            create.Indeks("dane", "ifir", Pole_FIRMA);




        }

        /// <summary>
        /// A version of 0 skips every migration except Aktualizacja5110, which runs for any version
        /// below 5110. Example: version 1300 runs 1303, 1331, 2930, 4225, 4303 and 5110 but not
        /// 1251 or 1261. Version 5110 or higher runs none.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // wersja 1251 lub wczesniejsza 
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1251) Aktualizacja1251();

            //wersja  1261 lub wczesniejsza
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1261) Aktualizacja1261();

            //wersja  1303 lub wczesniejsza
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1303) Aktualizacja1303();

            //wersja  1331 lub wczesniejsza
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1331) Aktualizacja1331();

            //wersja  2930  lub wczesniejsza
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2930) Aktualizacja2930();

            //wersja  4225  lub wczesniejsza
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4225) Aktualizacja4225();

            //wersja  4303  lub wczesniejsza 
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4303) Aktualizacja4303();


            //wersja  5110  lub wczesniejsza 
            if (aktualnaWersjaBazy < 5110) Aktualizacja5110();



        }

        private static void Aktualizacja4303() {
            // Sets a missing fz to 0, written as a quoted literal.
            mDanePodstawowe.mDB.querySql("update dane  set fz='0'  where fz is null ");
        }


        private static void Aktualizacja4225()
        {
            // Marks as ZAKUPOWY every line whose document's typ appears in
            // cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse. That value is placed
            // verbatim inside the IN (...) clause, so it has to form valid SQL there.
            mDanePodstawowe.mDB.querySql("update " + "dane" + " " +
                   " set " + Pole_ZAKUPOWY + "= true " +
                    " where " + Pole_NRDOK + " in (select id from " + "dok" + " " +
                                                " where  " + "typ" + " in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + ")) ");
        }

        private static void Aktualizacja2930()
        {
            // Turns null ilosc_old and fz into 0 on existing lines.
            mDanePodstawowe.mDB.querySql("update dane  set ilosc_old=0  where ilosc_old is null");
            mDanePodstawowe.mDB.querySql("update dane  set fz=0  where fz is null");

        }
        private static void Aktualizacja1331()
        {
            // Fills the four currency fields by dividing netto, brutto, cena and cenab by the
            // document's kurs. Only lines whose netto_waluta is still 0 are touched, and only
            // where kurs is non-zero, which also keeps the division away from zero. Example: netto
            // 100 with kurs 4 gives netto_waluta 25.
            string zapytanie = "update dane, dok " +
                              " set dane.netto_waluta=dane.netto/ dok.kurs , dane.brutto_waluta=dane.brutto/ dok.kurs, dane.cena_waluta=dane.cena/ dok.kurs, dane.cenab_waluta=dane.cenab/ dok.kurs " +
                              " where dane.nrdok=dok.id  and dok.kurs<>0  and dane.netto_waluta=0";

            mDanePodstawowe.mDB.querySql(zapytanie);
        }

        private static void Aktualizacja1303()
        {
            // Sets status 0 on rows where status is null, passing that filter to ZapiszDoBazy as
            // its third argument.
            object[,] Tablica = { { Pole_STATUS, 0 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("dane", Tablica, "status is null");
        }

        private static void Aktualizacja1251()
        {
            // Fills missing gross values as net plus net times vatw, only where they are still 0.
            // Example: cena 100 with vatw 0.23 gives cenab 123.
            mDanePodstawowe.mDB.querySql("update dane  set cenab= cena * vatw + cena  where cenab=0");
            mDanePodstawowe.mDB.querySql("update dane  set  brutto= netto * vatw + netto  where brutto=0 ");

        }

        private static void Aktualizacja1261()
        {
            // Repeats the cenab fill, restricted to lines with a non-zero rabat.
            mDanePodstawowe.mDB.querySql("update dane dane  set cenab= cena * vatw + cena  where rabat<>0 and cenab=0");
        }

        private static void Aktualizacja5110() {
            // Gives every line without a firm (fir null or 0) the id of the record cFirma reaches
            // through pierwszyRekord. A failure there is ignored, and nothing is written when
            // czyPoczatek returns true.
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
                object[,] Tablica = { { Pole_FIRMA, firma.id } };
                string warunek = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("dane", Tablica, warunek);
            }
        }

        
    }
}
