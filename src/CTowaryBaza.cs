/*
 * Builds and upgrades the "towar" product table. StrukturaBazy adds each column and index through
 * cCreateDB and advances the supplied progress bar once per item. Aktualizacja takes the stored
 * schema version and runs the matching data-migration steps in ascending version order. Those
 * steps read rows through ZestawRekordowService and write through mDanePodstawowe.mDB, either with
 * ZapiszDoBazy (column/value pairs plus a where condition) or with raw SQL via querySql. When
 * mDanePodstawowe.MySql is 1, decimals and dates are turned into strings with a dot separator and
 * a fixed date format before they are written.
 */
using System;

namespace ZaldeVel
{
    class cTowaryBaza : cTowaryPola
    {
        /// <summary>
        /// Equals the number of progres.Step calls in StrukturaBazy: 30 columns plus 6 indexes
        /// makes 36. Adding a column or an index means changing this count as well.
        /// </summary>
        internal const int iloscPol = 36;

        /// <summary>
        /// Adds the columns to "towar" in a fixed order, then indexes on name, VAT, status, firm,
        /// index code and EAN. Each call is followed by one Step, so the bar advances exactly
        /// iloscPol times. Text columns have fixed lengths, with the name at 255.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB utworzDB = new cCreateDB();

            utworzDB.Kolumna("towar", Pole_FIRMA,
                cCreateDB.TypZnaku.calkowity);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_NAZWA,
                cCreateDB.TypZnaku.varchar, 255);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_INDEKS,
                cCreateDB.TypZnaku.varchar, 30);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_EAN,
                cCreateDB.TypZnaku.varchar, 50);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_TYP,
                cCreateDB.TypZnaku.bajt);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_JM,
                cCreateDB.TypZnaku.varchar, 15);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_VAT,
                cCreateDB.TypZnaku.calkowity);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENA,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENA2,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENA3,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENA4,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENAB,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENAB2,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENAB3,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENAB4,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_CENA_ZAKUPU,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_PKWIU,
                cCreateDB.TypZnaku.varchar, 30);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_NAZWA_DLUGA,
                cCreateDB.TypZnaku.memo);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_ILOSC,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_GW,
                cCreateDB.TypZnaku.varchar, 10);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_RODZAJ,
                cCreateDB.TypZnaku.calkowity);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_AKTUALIZACJA,
                cCreateDB.TypZnaku.czas);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_OBCY,
                cCreateDB.TypZnaku.calkowity);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_STATUS,
                cCreateDB.TypZnaku.calkowity);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_STAN,
                cCreateDB.TypZnaku.waluta);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_NOTATKA,
                cCreateDB.TypZnaku.memo);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_KOSZTOWY,
                cCreateDB.TypZnaku.taknie);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_POLOWAVAT,
                cCreateDB.TypZnaku.taknie);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_PODZIELNAPLATNOSC,
                cCreateDB.TypZnaku.taknie);

            progres.Step();

            utworzDB.Kolumna("towar", Pole_GTU,
                cCreateDB.TypZnaku.calkowity);

            progres.Step();

            // The indexes come after all the columns because each one names a column added above.
            utworzDB.Indeks("towar", "inazwa",
                Pole_NAZWA);

            progres.Step();

            utworzDB.Indeks("towar", "ivat",
                Pole_VAT);

            progres.Step();

            utworzDB.Indeks("towar", "istatus",
                Pole_STATUS);

            progres.Step();

            utworzDB.Indeks("towar", "ifir",
                Pole_FIRMA);

            progres.Step();

            utworzDB.Indeks("towar", "iindeks",
                Pole_INDEKS);

            progres.Step();

            utworzDB.Indeks("towar", "iean",
                Pole_EAN);

            progres.Step();
        }

        /// <summary>
        /// Runs each step whose threshold is above the stored version, in ascending order, so an
        /// old database passes through every later migration in turn. For example, version 1250
        /// skips 1229 and 1245 and runs 1251 through 6986. A version of 0 skips all steps. The
        /// order matters: 1229 fills rodzaj before 6986 selects rows by rodzaj, and 2012 rebuilds
        /// stan before 3002 and 3011 touch it.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1229)
            {
                Aktualizacja1229();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1245)
            {
                Aktualizacja1245();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1251)
            {
                Aktualizacja1251();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1303)
            {
                Aktualizacja1303();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2012)
            {
                Aktualizacja2012();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 3002)
            {
                Aktualizacja3002();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 3011)
            {
                Aktualizacja3011();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 6986)
            {
                Aktualizacja6986();
            }
        }

        /// <summary>
        /// Fills the purchase price of each goods item (rodzaj equal to Rodza_TOWAR) from its most
        /// recent purchase document line.
        /// </summary>
        private static void Aktualizacja6986()
        {
            string strSQL = "select id from " + "towar" + "  " +
                            " where  " + "towar" + "." + Pole_RODZAJ + " = " + Rodza_TOWAR + " ";
            
            IZestawRekordowService daneZBazy = new ZestawRekordowService(strSQL);

            while (!daneZBazy.czyKoniec())
            {
                int idTowar = daneZBazy.wartoscCalkowita("id");
                daneZBazy.nastepnyRekord();

                // Selects this product's lines from purchase documents (zakupowy = true), newest
                // issue date first, with document id as the tie-break. The first row therefore
                // holds the latest purchase price.
                strSQL = string.Format("select cena,wyst from dane  " +
                                       "Inner JOIN dok ON dane.nrdok=dok.id  " +
                                       "where zakupowy= true " +
                                       " and idtow=" + idTowar + "  " +
                                       " order by wyst desc,nrdok desc ");

                // Reads cena from the first row of that result. Only a positive price is written;
                // zero or a negative value leaves cenazakupu as it was.
                decimal cenaZakupu = new ZestawRekordowService(strSQL).wartoscDziesietna(Pole_CENA);
                if (cenaZakupu > 0)
                {
                    object[,] doZapisu = new[,]  { { Pole_CENA_ZAKUPU , null   }  };
                            // For MySQL the decimal is turned into a string with the local
                            // separator swapped for a dot, so 12,50 becomes 12.50. Other back ends
                            // get the plain culture string.
                            doZapisu[0, 1] = mDanePodstawowe.MySql ==1 ? cenaZakupu.ToString().Replace(mDanePodstawowe.Przecinek, ".") : cenaZakupu.ToString();
                    string warunek2 = " id=" + idTowar;
                    mDanePodstawowe.mDB.ZapiszDoBazy( "towar", doZapisu, warunek2);
                }

            }
        }

        private static void Aktualizacja3011()
        {

            // In SQL, not stan<>0 is true only where stan equals 0 and is unknown where stan is
            // null, so rows with a null stan are not matched by this update.
            string strSQL = "update towar  set stan = 0  where not stan<>0";
            mDanePodstawowe.mDB.querySql(strSQL);
        }

        private static void Aktualizacja3002()
        {

            // Replaces a null stock with 0. In SQL, arithmetic on a null stan yields null.
            mDanePodstawowe.mDB.querySql("update towar  set stan = 0  where stan is null");
        }

        /// <summary>
        /// Recomputes stock from documents: stan becomes the summed quantity on registered purchase
        /// documents minus the summed quantity on registered sales documents. Example: purchases of
        /// 10 and 5 and a sale of 4 give stan 11. A product with no purchase lines keeps its
        /// earlier stan before its sales are subtracted.
        /// </summary>
        static void Aktualizacja2012()
        {
            const string tabelaTowar = "towar";
            const string tabelaDok = "dok";
            const string tabelaDane = "dane";

            // Null stock becomes 0 first, so the later subtraction does not leave null for
            // products that have sales but no purchases.
            object[,] doZapisu = { { Pole_STAN, 0 }  };
           string powod = "stan is null;";       
   
            mDanePodstawowe.mDB.ZapiszDoBazy( tabelaTowar, doZapisu , powod);

            string strSQL = "select id from " + tabelaDok + "  " +
  " where  " + tabelaDok + "." + Pole_TYP +
  " in (" + cTypDokZapytanieSelect.ZakupoweWRejestrze + ") ";

            IZestawRekordowService daneDok = new ZestawRekordowService(strSQL);

            // Builds a comma list of purchase document ids, such as "12,15,40", for the IN clause
            // below.
            string strDok = "";
            while (!daneDok.czyKoniec())
            {
                strDok += (strDok != ""   ? "," : "")  + daneDok.wartoscCalkowita("id");
                daneDok.nastepnyRekord();
            }

            // With no documents, the list becomes -1 so that the IN clause is not empty.
            if (strDok == "")
            {
                strDok = "-1";
            }

            // Sums line quantities per product over those documents. Each product's stan is then
            // overwritten with its purchase total.
            strSQL = "select sum(" + tabelaDane + "." + Pole_ILOSC + ") as ilosc," +
                     " " + "idtow" + " " +
                     " from " + tabelaDane + "  " +
                     " where " + "nrdok" + " in (" + strDok + ") " +
                     " group by " + "idtow" + " ";


            IZestawRekordowService dane = new ZestawRekordowService(strSQL);

            decimal iloscOG = 0;
            while (!dane.czyKoniec())
            {

                iloscOG = dane.wartoscDziesietna(Pole_ILOSC);

                doZapisu = new object [,] { { Pole_STAN, iloscOG } };
                powod = "id" + " = " + dane.wartoscCalkowita("idtow");

                mDanePodstawowe.mDB.ZapiszDoBazy( "towar" , doZapisu , powod);

                dane.nastepnyRekord();
            }

            strSQL = "select id " +
                     " from " + tabelaDok + "  " +
                     " where  " + Pole_TYP +
                     " in (" + cTypDokZapytanieSelect.SprzedazoweWRejestrze + ") ";

            daneDok = new ZestawRekordowService(strSQL);

            strDok = "";
            while (!daneDok.czyKoniec())
            {
                strDok +=  (strDok != ""  ? "," : "")  + daneDok.wartoscCalkowita("id");
                daneDok.nastepnyRekord();
            }

            if (strDok == "")
            {
                strDok = "-1";
            }

            // Runs the same sum over sales documents. Here each total is subtracted from the stock
            // set above instead of being assigned.
            strSQL = "select sum(" + tabelaDane + "." + Pole_ILOSC + ") as ilosc," +
                     " " + "idtow" + " " +
                     " from " + tabelaDane + " " +
                     " where " + "nrdok" + " in (" + strDok + ") " +
                     " group by " + "idtow" + " ";

            dane = new ZestawRekordowService(strSQL);

            while (!dane.czyKoniec())
            {
                iloscOG = dane.wartoscDziesietna(Pole_ILOSC);

                // The decimal goes straight into the SQL text, so the local separator is swapped
                // for a dot here on every back end.
                strSQL = "update " + tabelaTowar + " " +
                         " set " + Pole_STAN + " = " + Pole_STAN + " - " +
                         iloscOG.ToString().Replace(mDanePodstawowe.Przecinek, ".");

                strSQL += " where " + "id" + " = " + dane.wartoscCalkowita("idtow");


                mDanePodstawowe.mDB.querySql(strSQL);

                dane.nastepnyRekord();
            }
        }

        /// <summary>
        /// Gives every product that has no status the value 0.
        /// </summary>
        private static void Aktualizacja1303()
        {
            object[,] doZapisu = { { Pole_STATUS, 0 }};
            mDanePodstawowe.mDB.ZapiszDoBazy( "towar", doZapisu, "status is null");
        }

        private static void Aktualizacja1251()
        {
            // Fills the four gross prices from the net prices and the VAT rate in slownik, matched
            // through towar.vat. Only rows whose cenab is still 0 are updated; for example, cena
            // 100 with a rate of 0.23 gives cenab 123. Rows with cenab already set keep all four
            // gross prices.
            string strSQL = "update towar, slownik " +
                             " set towar.cenab= towar.cena * (1+slownik.wartosc) " +
                             " , towar.cenab2= towar.cena2 * (1+slownik.wartosc) "+
                             " , towar.cenab3= towar.cena3 * (1+slownik.wartosc) "+
                             " , towar.cenab4= towar.cena4 * (1+slownik.wartosc) "+
                             " where towar.vat = slownik.id " +
                "  and towar.cenab=0";

            mDanePodstawowe.mDB.querySql(strSQL);
        }

        private static void Aktualizacja1245()
        {
            // Stamps every product's aktualizacja with the current time; the "1 = 1" condition
            // matches all rows. For MySQL the value is formatted as yyyy-MM-dd HH:mm:ss, and
            // elsewhere with the current culture's default format.
            DateTime aktualizacja = DateTime.Now;


            object[,] doZapisu = new[,]  { { Pole_AKTUALIZACJA , null   } };
            doZapisu[0, 1] = mDanePodstawowe.MySql == 1 ?  aktualizacja.ToString("yyyy-MM-dd HH:mm:ss")  : aktualizacja.ToString() ;

            string warunek3 = " 1 = 1";
            mDanePodstawowe.mDB.ZapiszDoBazy("towar", doZapisu, warunek3);
        }

        /// <summary>
        /// Marks products with no kind as goods. Because Rodza_TOWAR is 0, only the null rows
        /// actually change.
        /// </summary>
        private static void Aktualizacja1229()
        {
            object[,] doZapisu = { { Pole_RODZAJ, Rodza_TOWAR } };
          string warunek = "rodzaj is null or rodzaj = 0 ";

            mDanePodstawowe.mDB.ZapiszDoBazy("towar", doZapisu, warunek);
        }

        /// <summary>
        /// Assigns products with no firm (fir null or 0) to the first firm that cFirma returns.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firmy = new cFirma();
            // Any exception while moving to the first firm is ignored. The czyPoczatek check below
            // decides whether the update runs.
            try
            {
                firmy.pierwszyRekord();
            }
            catch
            {
            }


            if (!firmy.czyPoczatek())
            {
                object[,] doZapisu = { { Pole_FIRMA, firmy.id } };
               string warunek = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("towar", doZapisu, warunek);
            }
        }

    }
}
