/*
 * Creates, upgrades and seeds the typdok table of document types. StrukturaBazy declares its
 * columns and indexes through cCreateDB and advances a progress bar as it goes. Aktualizacja takes
 * the stored database version and runs, in a fixed order, each step whose threshold that version
 * is below. Those steps mix calls into cTypDokRodzaje with private AktualizacjaNNNN methods that
 * rewrite rows through mDanePodstawowe.mDB. InicjacjaDanychDoBazy calls the cTypDokRodzaje method
 * for each type in one list. Column names and code values come from the Pole_, RODZAJ_ and
 * TYP_DOK_ constants inherited from cTypDokPola, so the SQL built here and the property getters
 * there use the same names.
 */
using System.Windows;

/// <summary>
/// definiuje typy i rodzaje dokumentów występujących w systemie Faktura
/// </summary>
namespace ZaldeVel
{
    /// <summary>
    /// definiuje typy i rodzaje dokumentów występujących w systemie Faktura
    /// </summary>
    class cTypDokBaza : cTypDokPola
    {
        internal const int iloscPol = 16;

        /// <summary>
        /// tworzy strukture bazy danych
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            // One cCreateDB instance declares every column and index of typdok. Each Kolumna call
            // passes the table, the column name, the type and a length. Integer and memo columns
            // pass 0 as the length; varchar columns pass a character limit: 50 for format, 255 for
            // nazwa and 10 for skrot.
            cCreateDB db = new cCreateDB();
            db.Kolumna("typdok", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            // progres.Step follows each column, so the bar moves once per declared column. A null
            // progres throws on the first Step, after the first column has already been passed to
            // Kolumna.
            progres.Step();
            db.Kolumna("typdok", Pole_FORMAT, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            db.Kolumna("typdok", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            db.Kolumna("typdok", Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_POKAZKOD, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_POKAZEAN, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_MC, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_SKROT, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            db.Kolumna("typdok", Pole_RODZAJ, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_TYP_DOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_REJESTR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_REJESTR_OSS, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_FINANSE, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            db.Kolumna("typdok", Pole_STAN, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            // opis is the only memo column, so it is the one text field here with no length limit
            // passed.
            db.Kolumna("typdok", Pole_OPIS, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            // Indexes cover lookups by shortcut, kind, register and company. The last index is
            // composite and takes its column list as the literal text "finanse, rodzaj", not as
            // Pole_ constants.
            db.Indeks("typdok", "iskrot", Pole_SKROT);
            db.Indeks("typdok", "irodzaj", Pole_RODZAJ);
            db.Indeks("typdok", "irejestr", Pole_REJESTR);
            db.Indeks("typdok", "ifir", Pole_FIRMA);
            db.Indeks("typdok", "ifinanse", "finanse, rodzaj");
        }

        /// <summary>
        /// Each block runs only when the version is nonzero and below its threshold, so a version
        /// of 0 skips every step. Example: version 4100 fails every test up to the 4045 block. It
        /// then runs the blocks for 4118, 4203, 4325, 4326, 5008 and 5110, in that order.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1123)
                cTypDokRodzaje.CzyJestTypDokumentuProforma();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1225)
                cTypDokRodzaje.CzyJestTypDokumentuParagon();

            // Aktualizacja1228 runs before the purchase invoice and purchase correction types are
            // added in this same block. Its filters name only sales-side and proforma shortcuts.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1228)
            {
                Aktualizacja1228();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaZakupu();
                cTypDokRodzaje.CzyJestTypDokumentuDokumentZakupuKorekta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1229)
                cTypDokRodzaje.CzyJestTypDokumentuGwarancja();

            // This test uses <=, so version 1240 itself still runs the step. Every other block
            // uses a strict <.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy <= 1240)
                cTypDokRodzaje.CzyJestTypDokumentuKasaPrzyjmie();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1247)
                cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowa();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1265)
                Aktualizacja1265();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1269)
                Aktualizacja1269();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1274)
                cTypDokRodzaje.CzyJestTypDokumentuNota();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1282)
                cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowaKorekta();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1288)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowa();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaKorekta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1294)
                cTypDokRodzaje.CzyJestTypDokumentuBankPrzyjmie();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1330)
            {
                cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczony();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVat();
                cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczonyKorekta();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatKorekta();
            }

            // FakturaMarza and FakturaMarzaKorekta are called again in the 2000 block, so a
            // database older than 1400 reaches both calls twice. FakturaBezVatKorekta is likewise
            // called in both the 1330 and 4045 blocks.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1400)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarza();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarzaKorekta();
                Aktualizacja1400();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1401)
                Aktualizacja1401();

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2000)
            {
                cTypDokRodzaje.CzyJestTypDokumentuParagonKorekta();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarza();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarzaKorekta();
            }

            // The 2015 block comes before the 2002 block. The tests are independent, so a version
            // below 2002 runs both blocks, the 2015 calls first.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2015)
            {
                cTypDokRodzaje.CzyJestTypDokumentuProformaWalutowa();
                cTypDokRodzaje.CzyJestTypDokumentuProforamBezVat();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWaluta();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWalutaKorekta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2002)
            {
                cTypDokRodzaje.CzyJestTypDokumentuKasaWyda();
                cTypDokRodzaje.CzyJestTypDokumentuBankWyda();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2028)
            {
                cTypDokRodzaje.CzyJestTypDokumentuZamowienie();
                Aktualizacja2028();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2800)
            {
                Aktualizacja2800();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2930)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowa();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowaKorekta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4010)
            {
                cTypDokRodzaje.CzyJestTypDokumentuOferta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4020)
            {
                cTypDokRodzaje.CzyJestTypDokumentuWZ();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4027)
            {
                Aktualizacja4027();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4039)
            {
                cTypDokRodzaje.CzyJestTypDokumentuOfertaWalutowa();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4045)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatKorekta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4118)
            {
                Aktualizacja4118();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4203)
            {
                cTypDokRodzaje.CzyJestTypDokumentuListPrzewozowyCMR();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4325)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSS();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSSKorekta();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4326)
            {
                Aktualizacja4326();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5008)
            {
                cTypDokRodzaje.CzyJestTypDokumentuPotwierdzenieWywozu();
            }

            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        /// <summary>
        /// Sets rejestr_oss, pokazkod and pokazean to 0 wherever they are NULL, so those rows then
        /// read as 0. It issues raw SQL instead of ZapiszDoBazy; the interpolated strings contain
        /// no placeholders.
        /// </summary>
        private static void Aktualizacja4326()
        {
            mDanePodstawowe.mDB.querySql($"update typdok  set rejestr_oss=0  where rejestr_oss is null ");
            mDanePodstawowe.mDB.querySql($"update typdok  set pokazkod=0  where pokazkod is null ");
            mDanePodstawowe.mDB.querySql($"update typdok  set pokazean=0  where pokazean is null ");
        }

        /// <summary>
        /// Sets the register flag to 0 on the RAW and KRAW types. Each cTypDok is built from a
        /// shortcut, and the Skrot comparison guards the update, so the id goes into the SQL only
        /// when the loaded record carries the requested shortcut. A type that is not found is
        /// skipped.
        /// </summary>
        private static void Aktualizacja4118()
        {
            cTypDok ptr = new cTypDok("RAW");

            if (ptr.Skrot == "RAW")
            {
                string polec = $"update typdok " +
                    $" set  {Pole_REJESTR}=0 " +
                    $" where id={ptr.id.ToString()}"
                    ;
                mDanePodstawowe.mDB.querySql(polec);
            }

            ptr = new cTypDok("KRAW");

            if (ptr.Skrot == "KRAW")
            {
                string polec = $"update typdok " +
                    $" set  {Pole_REJESTR}=0 " +
                    $" where id={ptr.id.ToString()}"
                    ;
                mDanePodstawowe.mDB.querySql(polec);
            }
        }

        /// <summary>
        /// Gives OFE the offer kind and type codes. RODZAJ_OFERTA and TYP_DOK_OFERTA are strings
        /// ("6" and "9") put straight into the SQL text. The update filters on skrot, not on the id
        /// of ptr; ptr only serves the existence check.
        /// </summary>
        private static void Aktualizacja4027()
        {
            cTypDok ptr = new cTypDok("OFE");

            if (ptr.Skrot == "OFE")
                mDanePodstawowe.mDB.querySql($"update typdok  set  rodzaj = {RODZAJ_OFERTA},  typ_dok = {TYP_DOK_OFERTA}  where skrot = 'OFE'");
        }

        /// <summary>
        /// Recomputes the finanse flag, and the order of steps matters. First NULL mc values become
        /// 0. Then every row is reset to finanse 0 through the always-true filter 1=1. Only after
        /// that do the later steps set 1 where rejestr=1 with rodzaj 0 or 1, and for the RAC and
        /// KRA shortcuts. Placing the reset later would wipe those ones. Example: a row with
        /// rejestr=1 and rodzaj=2 ends at 0 unless its shortcut is RAC or KRA.
        /// </summary>
        private static void Aktualizacja2800()
        {
            object[,] tablica;
            string where;

            tablica = new object[,]
                {
                    { Pole_MC , 0}
                };
            where = $"mc is null";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_FINANSE , 0}
                };
            where = " 1=1 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);


            tablica = new object[,]
                {
                    { Pole_FINANSE , 1}
                };
            where = "rejestr=1 and rodzaj =1 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_FINANSE , 1}
                };
            where = "rejestr=1 and rodzaj =0 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            // LIKE with no wildcard characters compares against the whole value, so here it acts
            // as an equality test on the shortcut.
            tablica = new object[,]
                {
                    { Pole_FINANSE , 1}
                };
            where = "skrot like 'RAC' ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_FINANSE , 1}
                };
            where = "skrot like 'KRA' ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Copies rejestr into stan: rows with rejestr 1 get stan 1 and rows with 0 get stan 0. RAC
        /// and KRA are then forced to 1 whatever their register. Rows whose rejestr is NULL or any
        /// other value keep their stan. The last step repeats the RAC write.
        /// </summary>
        private static void Aktualizacja2028()
        {
            object[,] tablica;
            string where;

            tablica = new object[,]
                {
                    { Pole_STAN , 1}
                };
            where = "rejestr=1";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_STAN , 0}
                };
            where = "rejestr=0";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_STAN , 1}
                };
            where = "skrot='RAC'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_STAN , 1}
                };
            where = "skrot='KRA'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_STAN , 1}
                };
            where = "skrot='RAC'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Names FPV "Proforma" only when its current name is empty or NULL, so a name already set
        /// is kept. The filter also requires the id of the record looked up by shortcut.
        /// </summary>
        private static void Aktualizacja1401()
        {
            cTypDok ptr = new cTypDok("FPV");
            object[,] tablica = new object[,]
                {
                    { Pole_NAZWA , "Proforma"}
                };
            string where = $"id = {ptr.id} and ({Pole_NAZWA}='' or {Pole_NAZWA} is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Fills default names for nine types by shortcut. "Faktura" goes to FV, FVW, WDT and RAC,
        /// "Faktura korygująca" to their corrections, and "Proforma" to FPV. Each update is limited
        /// to the looked-up id and to an empty or NULL name, so names already entered survive.
        /// </summary>
        private static void Aktualizacja1400()
        {
            cTypDok ptr = new cTypDok("FV");
            object[,] tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura"}
                };
            string where = $"id = {ptr.id} and ({Pole_NAZWA}='' or {Pole_NAZWA} is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("KFV");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura korygująca"}
                };
            where = $"id = {ptr.id} and ({Pole_NAZWA}='' or {Pole_NAZWA} is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("FVW");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("KFVW");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura korygująca"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
            
            ptr = new cTypDok("WDT");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("KWDT");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura korygująca"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("FPV");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Proforma"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("RAC");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            ptr = new cTypDok("KRA");
            tablica = new object[,]
                {
                    { Pole_NAZWA , "Faktura korygująca"}
                };
            where = $"id = {ptr.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Marks WDT rows as registered by setting rejestr to 1.
        /// </summary>
        private static void Aktualizacja1269()
        {
            object[,] tablica = new object[,]
                {
                    { Pole_REJESTR , 1}
                };
            string where = "skrot ='WDT'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Renames KP rows to "Kasa przyjmie" with no condition on the existing name. The 1400 and
        /// 1401 steps, by contrast, fill empty names only.
        /// </summary>
        private static void Aktualizacja1265()
        {
            object[,] tablica = new object[,]
                {
                    { Pole_NAZWA , "Kasa przyjmie"}
                };
            string where = "skrot ='KP'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Sets kind, type and register codes for six sales-side shortcuts. Every one gets rodzaj
        /// 0. The corrections KFV and FKMP get typ_dok 1, the value of TYP_DOK_KOREKTA_SPRZEDAZ,
        /// and the rest get 0. FPV alone gets rejestr 0, and its name is overwritten with "Faktura
        /// proforma".
        /// </summary>
        private static void Aktualizacja1228()
        {
            object[,] tablica;
            string where;

            tablica = new object[,]
                {
                    { Pole_RODZAJ, 0},
                    { Pole_TYP_DOK, 0},
                    { Pole_REJESTR, 1}
                };
            where = "skrot ='FV'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_RODZAJ, 0},
                    { Pole_TYP_DOK, 1},
                    { Pole_REJESTR, 1}
                };
            where = "skrot ='KFV'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_NAZWA, "Faktura proforma" },
                    { Pole_RODZAJ, 0},
                    { Pole_TYP_DOK, 0},
                    { Pole_REJESTR, 0}
                };
            where = "skrot ='FPV'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_RODZAJ, 0},
                    { Pole_TYP_DOK, 0},
                    { Pole_REJESTR, 1}
                };
            where = "skrot ='FVMP'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_RODZAJ, 0},
                    { Pole_TYP_DOK, 1},
                    { Pole_REJESTR, 1}
                };
            where = "skrot ='FKMP'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);

            tablica = new object[,]
                {
                    { Pole_RODZAJ, 0},
                    { Pole_TYP_DOK, 0},
                    { Pole_REJESTR, 1}
                };
            where = "skrot ='PAR'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", tablica, where);
        }

        /// <summary>
        /// Assigns the first company's id to document types whose fir is NULL or 0. Any exception
        /// from pierwszyRekord is swallowed, so the choice rests only on what czyPoczatek reports
        /// afterwards. When it returns true, nothing is written.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma ptr = new cFirma();

            try { ptr.pierwszyRekord(); }
            catch { }

            if (!ptr.czyPoczatek())
            {
                var dane = new object[,]
                {
                    { Pole_FIRMA, ptr.id}
                };
                var where = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("typdok", dane, where);
            }
        }


        /// <summary>
        /// inicjacja danych do tabeli
        /// cTypDok z klasy cTypDokRodzaje
        /// </summary>
        internal static void InicjacjaDanychDoBazy()
        {
            // Calls the cTypDokRodzaje method for every type Aktualizacja adds across its blocks.
            // It also calls Faktura and FakturaKorekta, which no upgrade block calls. None of the
            // AktualizacjaNNNN row fixes run from here.
            cTypDokRodzaje.CzyJestTypDokumentuFaktura();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaMarza();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaMarzaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowa();
            cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuProforma();
            cTypDokRodzaje.CzyJestTypDokumentuOferta();
            cTypDokRodzaje.CzyJestTypDokumentuOfertaWalutowa();
            cTypDokRodzaje.CzyJestTypDokumentuWZ();
            cTypDokRodzaje.CzyJestTypDokumentuProformaWalutowa();
            cTypDokRodzaje.CzyJestTypDokumentuProforamBezVat();
            cTypDokRodzaje.CzyJestTypDokumentuZamowienie();
            cTypDokRodzaje.CzyJestTypDokumentuParagon();
            cTypDokRodzaje.CzyJestTypDokumentuParagonKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczony();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVat();
            cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczonyKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaZakupu();
            cTypDokRodzaje.CzyJestTypDokumentuDokumentZakupuKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuGwarancja();
            cTypDokRodzaje.CzyJestTypDokumentuKasaPrzyjmie();
            cTypDokRodzaje.CzyJestTypDokumentuBankPrzyjmie();
            cTypDokRodzaje.CzyJestTypDokumentuKasaWyda();
            cTypDokRodzaje.CzyJestTypDokumentuBankWyda();
            cTypDokRodzaje.CzyJestTypDokumentuNota();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowa();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWaluta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWalutaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowa();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuListPrzewozowyCMR();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSS();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSSKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuPotwierdzenieWywozu();
        }
    }
}
