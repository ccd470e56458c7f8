
/*
 * Creates and upgrades the columns and indexes of the KSeF invoice table named by Table.
 * StrukturaBazy adds each column through cCreateDB, advancing the supplied progress bar once per
 * column, and then adds the indexes. Aktualizacja runs version-gated data fixes, of which the one
 * shown fills in missing company ids.
 */
namespace ZaldeVel
{
    internal class cKsefDokumentBaza : cKsefDokumentPola
    {
        #region Baza

        /// <summary>
        /// Equals the 36 columns StrukturaBazy creates, one progress step each; adding or removing
        /// a column there changes that count.
        /// </summary>
        internal const int iloscPol = 36;

        /// <summary>
        /// Column types come from cCreateDB.TypZnaku, and the number argument is the varchar
        /// length, or 0 for other types. The id column used by every query is not created here.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            //tworzenie struktury bazy danych
            cCreateDB tworzenieKol = new cCreateDB();

            tworzenieKol.Kolumna(Table, Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_TYP, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_SRODOWISKO_KSEF, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_NIP_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 30); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_ID_DOK, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_NUMER_DOK, cCreateDB.TypZnaku.varchar, 100); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_invoiceNumber, cCreateDB.TypZnaku.varchar, 100); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_ksefNumber, cCreateDB.TypZnaku.varchar, 100); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_invoicingDate, cCreateDB.TypZnaku.data, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_issueDate, cCreateDB.TypZnaku.data, 0); progres.Step();
            // acquisitionDate and permanentStorageDate use the czas type so the time of day is
            // kept, matching the H:mm:ss format Dodaj writes; the two columns above are stored as
            // dates only.
            tworzenieKol.Kolumna(Table, Pole_acquisitionDate, cCreateDB.TypZnaku.czas, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_permanentStorageDate, cCreateDB.TypZnaku.czas, 0); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_FA_P17_ANNOTATION_OLD, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_invoiceType, cCreateDB.TypZnaku.varchar, 15); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_formCode, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_schemaVersion, cCreateDB.TypZnaku.varchar, 15); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_systemCode, cCreateDB.TypZnaku.varchar, 15); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_isSelfInvoicing, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_hasAttachment, cCreateDB.TypZnaku.taknie, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_invoiceHash, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_hashOfCorrectedInvoice, cCreateDB.TypZnaku.memo, 0); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_nip, cCreateDB.TypZnaku.varchar, 30); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_Nazwa, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_seller, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_buyer, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_subjectTo_OLD, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_subjectToKList_OLD, cCreateDB.TypZnaku.memo, 0); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_thirdSubjects, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_authorizedSubject, cCreateDB.TypZnaku.memo, 0); progres.Step();

            // Amounts use the waluta type; Dodaj writes them as dot-decimal text under the MySql
            // flag.
            tworzenieKol.Kolumna(Table, Pole_netAmount, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_vatAmount, cCreateDB.TypZnaku.waluta, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_grossAmount, cCreateDB.TypZnaku.waluta, 0); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_currency, cCreateDB.TypZnaku.varchar, 10); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_invoicingMode, cCreateDB.TypZnaku.varchar, 30); progres.Step();

            tworzenieKol.Kolumna(Table, Pole_XML, cCreateDB.TypZnaku.memo, 0); progres.Step();
            tworzenieKol.Kolumna(Table, Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0); progres.Step();

            // The indexes cover company, type, KSeF number, invoice number, the three date columns
            // used for filtering and ordering, and seller NIP.
            tworzenieKol.Indeks(Table, "ifir", Pole_FIRMA);
            tworzenieKol.Indeks(Table, "ityp", Pole_TYP);
            tworzenieKol.Indeks(Table, "iksefReferenceNumber", Pole_ksefNumber);
            tworzenieKol.Indeks(Table, "iinvoiceReferenceNumber", Pole_invoiceNumber);
            tworzenieKol.Indeks(Table, "iinvoicingDate", Pole_invoicingDate);
            tworzenieKol.Indeks(Table, "iissueDate", Pole_issueDate);
            tworzenieKol.Indeks(Table, "iacquisitionTimestamp", Pole_acquisitionDate);
            tworzenieKol.Indeks(Table, "inipsprzedawcy", Pole_NIP_SPRZEDAWCY);
        }

        /// <summary>
        /// Runs each data fix whose version is above the current database version; a database at
        /// 5110 or later skips Aktualizacja5110.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }
        /// <summary>
        /// Assigns the id of the first company record to rows whose company column is null or 0, so
        /// the company-filtered lookups in cKsefDokument find them. An exception from
        /// pierwszyRekord is swallowed, and the update then runs only if czyPoczatek returns false.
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

                object[,] StaleParametry = {
                    { Pole_FIRMA,                    firma.id },
                };

                // The null test is needed because an = 0 comparison never matches SQL NULL.
                string UpdateWhere = $"{cKsefDokumentPola.Pole_FIRMA} is null or {cKsefDokumentPola.Pole_FIRMA} = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy(Table, StaleParametry, UpdateWhere);
            }
        }
        #endregion
    }
}
