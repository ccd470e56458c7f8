/*
 * Builds and upgrades the document table dok. StrukturaBazy declares every column with its type
 * and length, then the lookup indexes, and advances a caller-supplied progress bar as it goes.
 * Aktualizacja takes the stored schema version and runs, oldest first, each data migration whose
 * threshold that version is below. Every migration works through the shared static
 * mDanePodstawowe.mDB connection, sometimes steered by settings read from
 * mDanePodstawowe.mParametry and by the SumowanieVAT flag. The migrations fill nulls with
 * defaults, copy values out of renamed columns before dropping them, derive currency amounts and
 * backfill document names; the 2028 step rebuilds each document's per-rate VAT summary rows from
 * its line items in the dane table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel;

using System;
using System.Windows;


/// <summary>
/// Static-only holder for the dok schema and its upgrade steps; it inherits the Pole_ column name
/// constants from cDokPola, so schema calls and the SQL text built here use the same column names.
/// </summary>
internal class cDokBaza : cDokPola
{
    /// <summary>
    /// Fixed count exposed to other code; nothing in this class reads it, so adding or removing a
    /// column below does not change it.
    /// </summary>
    internal const int iloscPol = 147;

    /// <summary>
    /// Declares the dok columns and then its indexes through one cCreateDB instance, calling Step
    /// on the supplied progress bar after nearly every Kolumna and Indeks call, so the bar must be
    /// set up before this runs. Columns come first so that each Indeks call names a column that has
    /// already been declared.
    /// </summary>
    internal static void StrukturaBazy(fProgresBar progres)
    {
        // One instance serves every call below, and each call names the table dok explicitly.
        var ct = new cCreateDB();

        // Integer columns use TypZnaku.calkowity and take no length; text columns use varchar with
        // an explicit length, which is the only size limit declared for them here.
        ct.Kolumna("dok", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        // Pole_NAZWA_DOK gets 250 characters, which bounds the document names that
        // Aktualizacja1400 writes into it.
        ct.Kolumna("dok", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
        progres.Step();
        ct.Kolumna("dok", Pole_NAZWA_DOK, cCreateDB.TypZnaku.varchar, 250);
        progres.Step();
        ct.Kolumna("dok", Pole_NR, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_TYP, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        // These two declarations are followed by a single Step call.
        ct.Kolumna("dok", Pole_MARZA, cCreateDB.TypZnaku.calkowity);
        ct.Kolumna("dok", Pole_ZAPLACONY, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_NETTOCZYBRUTTO, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_IDKONTRAHENT, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_NAZWAKONTRAHENT, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_INDEKS, cCreateDB.TypZnaku.varchar, 40);
        progres.Step();
        // taknie is the type used for yes/no flags; osoba_fiz, declared here, is set to false or
        // true by Aktualizacja5110.
        ct.Kolumna("dok", Pole_OSOBA_FIZYCZNA, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70);
        progres.Step();
        ct.Kolumna("dok", Pole_NRDOMU, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        ct.Kolumna("dok", Pole_NRLOKALU, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        ct.Kolumna("dok", Pole_KOD, cCreateDB.TypZnaku.varchar, 10);
        progres.Step();
        ct.Kolumna("dok", Pole_MIASTO, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_JST, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        ct.Kolumna("dok", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11);
        progres.Step();
        ct.Kolumna("dok", Pole_NRDOWODU, cCreateDB.TypZnaku.varchar, 11);
        progres.Step();
        ct.Kolumna("dok", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 3);
        progres.Step();
        ct.Kolumna("dok", Pole_REGON, cCreateDB.TypZnaku.varchar, 10);
        progres.Step();
        ct.Kolumna("dok", Pole_KRS, cCreateDB.TypZnaku.varchar, 15);
        progres.Step();
        ct.Kolumna("dok", Pole_GLN, cCreateDB.TypZnaku.varchar, 13);
        progres.Step();
        ct.Kolumna("dok", Pole_PLATNOSC, cCreateDB.TypZnaku.varchar, 200);
        progres.Step();
        // Date columns use TypZnaku.data, while time stamps such as Pole_AKTUALIZACJA further down
        // use czas.
        ct.Kolumna("dok", Pole_WYSTAWIENIA, cCreateDB.TypZnaku.data);
        progres.Step();
        ct.Kolumna("dok", Pole_WYSTAWIENIA_KSEF, cCreateDB.TypZnaku.data);
        progres.Step();
        ct.Kolumna("dok", Pole_SPRZEDAZY, cCreateDB.TypZnaku.data);
        progres.Step();
        ct.Kolumna("dok", Pole_TERMIN, cCreateDB.TypZnaku.data);
        progres.Step();
        // Money columns use TypZnaku.waluta. The net, VAT and gross amounts come in a base set, a
        // purchase set with the _ZAKUP suffix and a currency set with the _WALUTA suffix;
        // Aktualizacja1331 fills the currency set from the base set by dividing by Pole_KURS.
        ct.Kolumna("dok", Pole_NETTO, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_VAT, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_BRUTTO, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_NETTO_ZAKUP, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_VAT_ZAKUP, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_BRUTTO_ZAKUP, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_NETTO_WALUTA, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_VAT_WALUTA, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_BRUTTO_WALUTA, cCreateDB.TypZnaku.waluta);
        progres.Step();
        // Aktualizacja2028 fills these _CAL columns as plain copies of netto, brutto and their
        // currency counterparts, for rows whose nettoczybrutto is 0.
        ct.Kolumna("dok", Pole_NETTO_CAL, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_BRUTTO_CAL, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_NETTO_CAL_WALUTA, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_BRUTTO_CAL_WALUTA, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_OSOBA, cCreateDB.TypZnaku.varchar, 150);
        progres.Step();
        // Pole_SKORYGOWANY holds the id of another dok row. When it is greater than zero,
        // Aktualizacja2028 subtracts that row's line items from this document's per-rate totals.
        ct.Kolumna("dok", Pole_KOREKTA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_SKORYGOWANY, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_TYP_KOREKTY, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        // Longer free text uses memo with no length argument; compare Pole_OPIS, a 255 varchar,
        // with Pole_OPIS_DLUGA, a memo.
        ct.Kolumna("dok", Pole_PRZYCZYNA, cCreateDB.TypZnaku.memo);
        progres.Step();
        ct.Kolumna("dok", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_OPIS_DLUGA, cCreateDB.TypZnaku.memo);
        progres.Step();
        ct.Kolumna("dok", Pole_WYSTAWIL, cCreateDB.TypZnaku.varchar, 150);
        progres.Step();
        ct.Kolumna("dok", Pole_MIEJSCE, cCreateDB.TypZnaku.varchar, 100);
        progres.Step();
        // Pole_ZAPLACONO is a money amount, separate from the integer Pole_ZAPLACONY declared
        // earlier and indexed as izaplacony.
        ct.Kolumna("dok", Pole_ZAPLACONO, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_OTRZ, cCreateDB.TypZnaku.data);
        progres.Step();
        ct.Kolumna("dok", Pole_NRDOKDOS, cCreateDB.TypZnaku.varchar, 150);
        progres.Step();
        ct.Kolumna("dok", Pole_OZNACZENIE_JPK_VAT, cCreateDB.TypZnaku.varchar, 250);
        progres.Step();
        ct.Kolumna("dok", Pole_OZNACZENIE_DOWODU_SPRZEDAZY, cCreateDB.TypZnaku.varchar, 250);
        progres.Step();
        ct.Kolumna("dok", Pole_OZNACZENIE_DOWODU_ZAKUPU, cCreateDB.TypZnaku.varchar, 250);
        progres.Step();
        ct.Kolumna("dok", Pole_TRANSAKCJA_VAT, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_DOKUMENT_FISKALIZOWANY, cCreateDB.TypZnaku.taknie);
        progres.Step();
        // Aktualizacja1245 stamps this column on every existing row.
        ct.Kolumna("dok", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_WALUTA, cCreateDB.TypZnaku.varchar, 5);
        progres.Step();
        // Pole_KURS is the rate Aktualizacja2028 multiplies currency amounts by. That method
        // treats a value of 0 the same as 1, meaning the amounts are taken as already in PLN.
        ct.Kolumna("dok", Pole_KURS, cCreateDB.TypZnaku.waluta);
        progres.Step();
        ct.Kolumna("dok", Pole_ZDNIA, cCreateDB.TypZnaku.data);
        progres.Step();
        // Pole_BANK is declared as text of length 255, and AktualizacjaBank5006 matches it against
        // a bank number written as a quoted string.
        ct.Kolumna("dok", Pole_BANK, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        // Aktualizacja6980 resets this flag and recomputes it from the odbiorca text.
        ct.Kolumna("dok", Pole_ODBIORCA_NADOKUMENCIE, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_ODBIORCA, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_ODBIORCA2, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_ULICAODBIORCA, cCreateDB.TypZnaku.varchar, 70);
        progres.Step();
        ct.Kolumna("dok", Pole_NRDOMUODBIORCA, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        ct.Kolumna("dok", Pole_NRLOKALUODBIORCA, cCreateDB.TypZnaku.varchar, 20);
        progres.Step();
        ct.Kolumna("dok", Pole_KODPOCZTOWYODBIORCA, cCreateDB.TypZnaku.varchar, 10);
        progres.Step();
        ct.Kolumna("dok", Pole_MIEJSCOWOSCODBIORCA, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        // Both country id columns are integers, and Aktualizacja4327 sets them to 0 where they are
        // null.
        ct.Kolumna("dok", Pole_KRAJOD_ID, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KRAJODBIORCA, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_NIPODBIORCA, cCreateDB.TypZnaku.varchar, 25);
        progres.Step();
        ct.Kolumna("dok", Pole_REGONODBIORCA, cCreateDB.TypZnaku.varchar, 25);
        progres.Step();
        ct.Kolumna("dok", Pole_GLNODBIORCA, cCreateDB.TypZnaku.varchar, 13);
        progres.Step();
        ct.Kolumna("dok", Pole_OBCY, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_BEZTERMINU, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_BEZKURSU, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_NROBCY, cCreateDB.TypZnaku.varchar, 40);
        progres.Step();
        ct.Kolumna("dok", Pole_STATUS, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        // Aktualizacja2930 turns nulls in these advance-payment and order link columns into 0.
        ct.Kolumna("dok", Pole_ISZALICZKA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_ISKONCOWA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_IDZALICZKA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_IDPOPZALICZKA, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_IDZAMOWIENIE, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_MC, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_DATAEMAIL, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_DATADRUK, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_NOTATKA, cCreateDB.TypZnaku.memo);
        progres.Step();
        ct.Kolumna("dok", Pole_NRFISKALNY, cCreateDB.TypZnaku.varchar, 100);
        progres.Step();
        ct.Kolumna("dok", Pole_DOBOWYNRFISKALNY, cCreateDB.TypZnaku.varchar, 100);
        progres.Step();
        // Pole_DOPARAGONU and Pole_NRFAKTURY are integer links, and each gets its own index below.
        ct.Kolumna("dok", Pole_DOPARAGONU, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_NRFAKTURY, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_PODZIELNAPLATNOSC, cCreateDB.TypZnaku.taknie);
        progres.Step();
        // The ksef block is declared three times with identical types and lengths: unsuffixed,
        // with _DEMO and with _TEST. Aktualizacja6980 copies older columns into each of the three
        // sets, so a new field added here needs a matching declaration in every set.
        ct.Kolumna("dok", Pole_KSEF_ID, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_REFERENCE_NUMBER, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_NR, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_DATA_WYSYLKI, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_DATA_POTWIERDZENIA, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_DETAILS, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_INVOICE_HASH, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_CODE, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_OFFLINE, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_DESCRIPTION, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();

        // Same ten columns as the block above, with the _DEMO suffix.
        ct.Kolumna("dok", Pole_KSEF_ID_DEMO, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_REFERENCE_NUMBER_DEMO, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_NR_DEMO, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_DATA_WYSYLKI_DEMO, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_DATA_POTWIERDZENIA_DEMO, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_DETAILS_DEMO, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_INVOICE_HASH_DEMO, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_CODE_DEMO, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_OFFLINE_DEMO, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_DESCRIPTION_DEMO, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();

        // Same ten columns again, with the _TEST suffix.
        ct.Kolumna("dok", Pole_KSEF_ID_TEST, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_REFERENCE_NUMBER_TEST, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_NR_TEST, cCreateDB.TypZnaku.varchar, 50);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_DATA_WYSYLKI_TEST, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_DATA_POTWIERDZENIA_TEST, cCreateDB.TypZnaku.czas);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_DETAILS_TEST, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_INVOICE_HASH_TEST, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_CODE_TEST, cCreateDB.TypZnaku.calkowity);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_OFFLINE_TEST, cCreateDB.TypZnaku.taknie);
        progres.Step();
        ct.Kolumna("dok", Pole_KSEF_STATUS_DESCRIPTION_TEST, cCreateDB.TypZnaku.varchar, 255);
        progres.Step();



        // Each Indeks call passes the table, an index name and one column. These index names are
        // what UsunIndeks must be given to remove an index, as Aktualizacja6980 does for the older
        // iid_ksef indexes.
        ct.Indeks("dok", "idoparagonu", Pole_DOPARAGONU);
        progres.Step();
        ct.Indeks("dok", "inrfaktury", Pole_NRFAKTURY);
        progres.Step();
        ct.Indeks("dok", "iskorygowany", Pole_SKORYGOWANY);
        progres.Step();
        ct.Indeks("dok", "ikorekta", Pole_KOREKTA);
        progres.Step();
        // The issue date column gets index iwyst.
        ct.Indeks("dok", "iwyst", Pole_WYSTAWIENIA);
        progres.Step();
        ct.Indeks("dok", "ityp", Pole_TYP);
        progres.Step();
        ct.Indeks("dok", "iidkontr", Pole_IDKONTRAHENT);
        progres.Step();
        ct.Indeks("dok", "izaplacony", Pole_ZAPLACONY);
        progres.Step();
        ct.Indeks("dok", "inazwa", Pole_NAZWA);
        progres.Step();
        ct.Indeks("dok", "inrfiskalny", Pole_NRFISKALNY);
        progres.Step();
        ct.Indeks("dok", "idobowynrfiskalny", Pole_DOBOWYNRFISKALNY);
        progres.Step();
        ct.Indeks("dok", "iidzam", Pole_IDZAMOWIENIE);
        progres.Step();
        // The ksef id and status code columns are indexed in all three sets, mirroring the three
        // column blocks above.
        ct.Indeks("dok", "iksef_id", Pole_KSEF_ID);
        progres.Step();
        ct.Indeks("dok", "iksef_id_demo", Pole_KSEF_ID_DEMO);
        progres.Step();
        ct.Indeks("dok", "iksef_id_test", Pole_KSEF_ID_TEST);
        progres.Step();
        ct.Indeks("dok", "iksef_status_code", Pole_KSEF_STATUS_CODE);
        progres.Step();
        ct.Indeks("dok", "iksef_status_code_demo", Pole_KSEF_STATUS_CODE_DEMO);
        progres.Step();
        ct.Indeks("dok", "iksef_status_code_test", Pole_KSEF_STATUS_CODE_TEST);
        progres.Step();
        // Index on the company column, which Aktualizacja5110 fills with the first company's id.
        ct.Indeks("dok", "ifir", Pole_FIRMA);
        progres.Step();
    }

    /// <summary>
    /// Each step runs when the stored version is below its threshold, and the steps are called in
    /// ascending order. A database at 2000 therefore gets 2028, 2930, 4327, 5110 and 6980, in that
    /// order. The order matters: 1331 fills netto_waluta before 2028 copies it into
    /// netto_cal_waluta.
    /// </summary>
    internal static void Aktualizacja(int aktualnaWersjaBazy)
    {
        // The first seven steps also require a non-zero version, so a version of 0 skips all of
        // them.
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1245) Aktualizacja1245();
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1303) Aktualizacja1303();
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1331) Aktualizacja1331();
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1400) Aktualizacja1400();
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2028) Aktualizacja2028();
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2930) Aktualizacja2930();
        if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327) Aktualizacja4327();
        // These two steps have no zero check, and 0 is below both thresholds, so a version of 0
        // runs Aktualizacja5110 and then Aktualizacja6980.
        if (aktualnaWersjaBazy < 5110) Aktualizacja5110();
        if (aktualnaWersjaBazy < 6980) Aktualizacja6980();

    }

    /// <summary>
    /// Moves data out of older ksef columns into the Pole_KSEF_ columns that StrukturaBazy
    /// declares, removes the older columns and recomputes the odbiorca_nadok flag. Each move is
    /// guarded by CzyJestPole, so once the old columns are gone a repeated call only repeats the
    /// flag recomputation.
    /// </summary>
    static void Aktualizacja6980()
    {

        //Aktualizacja ksef
        mDanePodstawowe.mDB.querySql("update dok  set odbiorca_nadok=0");
        // A non-empty odbiorca marks the row only when the logical parameter stored under the
        // Pole_ODBIORCA name is true. Rows whose odbiorca is null do not match <> '' in SQL and
        // stay 0.
        if (mDanePodstawowe.mParametry.CzyJestLogiczna(Pole_ODBIORCA, 0)) mDanePodstawowe.mDB.querySql("update dok  set odbiorca_nadok=1  where odbiorca<>'' ");

        // Copy first, then drop: the value moves into the new column for all rows, the index built
        // on the old column is removed, and only then the column itself. This way no data is lost
        // and no index is left pointing at a missing column.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "id_ksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_id = id_ksef ");
            var tmp = new cCreateDB();
            tmp.UsunIndeks("dok", "iid_ksef");
            tmp.UsunKolumne("dok", "id_ksef");

        }
        // Same copy, index removal and column drop for the _demo id column.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "id_ksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_id_demo = id_ksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunIndeks("dok", "iid_ksef_demo");
            tmp.UsunKolumne("dok", "id_ksef_demo");
        }
        // Same sequence for the _test id column.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "id_ksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_id_test = id_ksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunIndeks("dok", "iid_ksef_test");
            tmp.UsunKolumne("dok", "id_ksef_test");
        }

        // The reference number columns had no index, so only the column is dropped after copying.
        // The same holds for every remaining block in this method.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "referencenumberksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_reference_number = referencenumberksef ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "referencenumberksef");
        }
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "referencenumberksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_reference_number_demo = referencenumberksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "referencenumberksef_demo");
        }
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "referencenumberksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_reference_number_test = referencenumberksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "referencenumberksef_test");
        }



        // nrksef and its _demo and _test variants move into the three ksef_nr columns.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "nrksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_nr = nrksef ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "nrksef");
        }
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "nrksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_nr_demo = nrksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "nrksef_demo");
        }
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "nrksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_nr_test = nrksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "nrksef_test");
        }



        // The old send dates move into the three ksef_data_wysylki columns.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "datawysylkiksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_data_wysylki = datawysylkiksef ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "datawysylkiksef");
        }

        if (mDanePodstawowe.mDB.CzyJestPole("dok", "datawysylkiksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_data_wysylki_demo = datawysylkiksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "datawysylkiksef_demo");
        }

        if (mDanePodstawowe.mDB.CzyJestPole("dok", "datawysylkiksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_data_wysylki_test = datawysylkiksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "datawysylkiksef_test");
        }

        // The old confirmation dates move into the three ksef_data_potwierdzenia columns.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "datapotwierdzeniaksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_data_potwierdzenia = datapotwierdzeniaksef ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "datapotwierdzeniaksef");
        }

        if (mDanePodstawowe.mDB.CzyJestPole("dok", "datapotwierdzeniaksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_data_potwierdzenia_demo = datapotwierdzeniaksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "datapotwierdzeniaksef_demo");
        }
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "datapotwierdzeniaksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_data_potwierdzenia_test = datapotwierdzeniaksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "datapotwierdzeniaksef_test");
        }

        // opisksef is copied into ksef_status_details, so the ksef_status_description columns
        // receive nothing from this migration.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "opisksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_status_details = opisksef ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "opisksef");
        }

        if (mDanePodstawowe.mDB.CzyJestPole("dok", "opisksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_status_details_demo = opisksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "opisksef_demo");
        }
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "opisksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_status_details_test = opisksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "opisksef_test");
        }

        // The old hash columns move into the three ksef_invoice_hash columns; after this block
        // none of the older names checked above remain in dok.
        if (mDanePodstawowe.mDB.CzyJestPole("dok", "invoicehashksef"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_invoice_hash = invoicehashksef ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "invoicehashksef");
        }

        if (mDanePodstawowe.mDB.CzyJestPole("dok", "invoicehashksef_demo"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_invoice_hash_demo = invoicehashksef_demo ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "invoicehashksef_demo");
        }

        if (mDanePodstawowe.mDB.CzyJestPole("dok", "invoicehashksef_test"))
        {
            mDanePodstawowe.mDB.querySql("update dok set  ksef_invoice_hash_test = invoicehashksef_test ");
            var tmp = new cCreateDB();
            tmp.UsunKolumne("dok", "invoicehashksef_test");
        }

    }

    /// <summary>
    /// Fills the company id and the natural-person flag on existing documents. Loading the first
    /// cFirma record is wrapped so that any exception is swallowed and the two flag updates below
    /// still run.
    /// </summary>
    private static void Aktualizacja5110()
    {
        var fir = new cFirma();
        try
        {
            fir.pierwszyRekord();
        }
        catch
        {
            // ignored
        }

        // The company id is written only when czyPoczatek reports false after the load attempt.
        // The where clause leaves rows that already hold a non-zero company id untouched.
        if (!fir.czyPoczatek())
        {
            // ZapiszDoBazy receives column-and-value pairs as a two-dimensional array plus a where
            // clause; here a single pair assigns fir.id.
            object[,] zmiana = { { Pole_FIRMA, fir.id } };
            var where = "fir is null or fir = 0 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmiana, where);
        }

        // Null flags become false first, so every row holds a definite value before the rule below
        // turns some of them true.
        object[,] zmiana2 = { { Pole_OSOBA_FIZYCZNA, false } };
        var where2 = "osoba_fiz is null";
        mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmiana2, where2);


        // A row becomes a natural person only when nip, regon and krs are all empty strings and at
        // least one of these holds: pesel is non-empty, nrdowodu is non-empty, or nazwak equals
        // the fixed literal. Example: nip '', regon '', krs '' and pesel '123' gives true, but the
        // same row with regon null keeps false, because null does not match = ''.
        object[,] zmiana3 = { { Pole_OSOBA_FIZYCZNA, true } };
        var where3 = "( nip = '' and regon = '' and krs = '') and(pesel <> '' or nrdowodu  <> '' or nazwak= 'Klient detaliczny' )";
        mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmiana3, where3);
    }
    /// <summary>
    /// Repoints documents from one bank entry to another by rewriting Pole_BANK, comparing the old
    /// number as a quoted string because the column is text. Example: zBanku 3 and naBanku 7 change
    /// every row whose bank is '3' to 7, leaving rows holding '03' or null as they were.
    /// </summary>
    internal static void AktualizacjaBank5006(int zBanku, int naBanku)
    {
        object[,] zmiana = { { Pole_BANK, naBanku } };
        mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmiana, $"{Pole_BANK} ='{zBanku}'");
    }

    /// <summary>
    /// Null country ids become 0 for both the main and the recipient country, so filters on = 0
    /// find these rows; in SQL, null never equals 0.
    /// </summary>
    private static void Aktualizacja4327()
    {
        mDanePodstawowe.mDB.querySql("update dok  set kraj_id=0  where kraj_id is null ");
        mDanePodstawowe.mDB.querySql("update dok  set krajod_id=0  where krajod_id is null ");
    }

    /// <summary>
    /// Same null-to-0 step for the advance, previous-advance, advance-flag, final-flag and order
    /// link columns.
    /// </summary>
    private static void Aktualizacja2930()
    {
        mDanePodstawowe.mDB.querySql("update dok  set idzal = 0  where idzal is null");
        mDanePodstawowe.mDB.querySql("update dok  set idpopzal = 0  where idpopzal is null");
        mDanePodstawowe.mDB.querySql("update dok  set iszaliczka = 0  where iszaliczka is null");
        mDanePodstawowe.mDB.querySql("update dok  set iskoncowa = 0  where iskoncowa is null");
        mDanePodstawowe.mDB.querySql("update dok  set idzam = 0  where idzam is null");
    }

    /// <summary>
    /// Rebuilds the per-rate VAT summary of every document. It first fixes the net-or-gross mode
    /// and the _CAL copies on dok. Then, for each document, it groups the dane lines by rate, sums
    /// net, VAT and gross in PLN and in currency for each rate, and subtracts the lines of the
    /// corrected document when there is one. Finally it replaces the document's rows in the table
    /// named by Pole_VAT with one cVat row per rate.
    /// </summary>
    private static void Aktualizacja2028()
    {
        int pNettoCzyBrutto;
        var p = new cParametry();

        // One mode value applies to every row updated below: 1 when the logical parameter stored
        // under the Pole_BRUTTO name is true, otherwise 0.
        if (mDanePodstawowe.mParametry.CzyJestLogiczna(Pole_BRUTTO, 0))
            pNettoCzyBrutto = 1;
        else
            pNettoCzyBrutto = 0;


        // Only rows with nettoczybrutto = 0 are touched, so rows already in gross mode keep their
        // mode and their _CAL values. Rows where the column is null are not matched either.
        mDanePodstawowe.mDB.querySql("update dok " +
                                     $" set {Pole_NETTOCZYBRUTTO}={pNettoCzyBrutto} , " +
                                     $" {Pole_NETTO_CAL}={Pole_NETTO}," +
                                     $" {Pole_BRUTTO_CAL}={Pole_BRUTTO}," +
                                     $" {Pole_NETTO_CAL_WALUTA}={Pole_NETTO_WALUTA}, " +
                                     $" {Pole_BRUTTO_CAL_WALUTA}={Pole_BRUTTO_WALUTA} " +
                                     $" where {Pole_NETTOCZYBRUTTO}=0");


        // Outer cursor over all document ids. Each iteration works only on its own arrays and ends
        // with rs.nastepnyRekord.
        var rs = new ZestawRekordowService("select id from dok ");

        while (!rs.czyKoniec())
        {
            // Per-document buffers indexed by rate slot. Slot 0 is never written, and the loops
            // below visit slots 1 to 8, treating a null or empty vat[z] as an unused slot.
            var vat = new string[11];
            var vatw = new decimal[11];

            var NettoPLN = new decimal[11];
            var NettoWaluta = new decimal[11];
            var VatPLN = new decimal[11];
            var VatWaluta = new decimal[11];
            var BruttoPLN = new decimal[11];
            var BruttoWaluta = new decimal[11];

            var licznikStawek = 0;
            decimal stawkaVat = 0;

            licznikStawek = 0;
            // docId finds the document's lines in dane through nrdok and later identifies its
            // summary rows through iddok.
            var docId = rs.wartoscCalkowita("id");

            // Distinct pairs of rate text and numeric rate among the document's lines, highest
            // numeric rate first, so slot 1 holds the largest rate. Example: lines at ('23',
            // 0.23), ('8', 0.08) and ('23', 0.23) fill slot 1 with ('23', 0.23) and slot 2 with
            // ('8', 0.08).
            var rs_vat = new ZestawRekordowService($"select {Pole_VAT}," +
                                                   " vatw " +
                                                   " from dane " +
                                                   $" where nrdok ={docId} " +
                                                   $" group by {Pole_VAT}," +
                                                   " vatw " +
                                                   " order by vatw desc  ");

            // z starts at 1, so slot 0 stays empty and each distinct pair fills the next slot.
            var z = 1;
            while (!rs_vat.czyKoniec())
            {
                licznikStawek++;
                // Later queries match lines on the rate text, while the numeric rate drives all
                // the arithmetic.
                vat[z] = rs_vat.wartoscTekstowa(Pole_VAT);
                vatw[z] = rs_vat.wartoscDziesietna("vatw");
                rs_vat.nastepnyRekord();
                z++;
            }

            // Reads the full dok row for this id to get kurs, nettoczybrutto, typ and skorygowany;
            // pierwszyRekord positions the cursor before the loop.
            var rsPrzewidywanie = new ZestawRekordowService("SELECT * FROM  dok where id = " + docId);
            rsPrzewidywanie.pierwszyRekord();

            var licznik = 0;
            // licznik separates the first row returned for this id from any further rows, which
            // take the else branch further down.
            while (!rsPrzewidywanie.czyKoniec())
            {
                licznik++;
                // typDok.Skrot decides whether the FM/KFM adjustment based on brutto_zakup applies
                // in the PLN branches.
                var typDok = new cTypDok(rsPrzewidywanie.wartoscCalkowita(Pole_TYP));

                if (licznik == 1)
                {
                    z = 1;

                    // Per-rate pass over this document's own lines. Each filled slot queries dane
                    // again for lines with exactly that rate text, doubling single quotes so the
                    // text fits inside the SQL literal.
                    for (; z <= 8; z++)
                    {
                        if (string.IsNullOrEmpty(vat[z]))
                        {
                            continue;
                        }
                        rs_vat = new ZestawRekordowService($"select {Pole_NETTO}, " +
                                                           $" {Pole_BRUTTO}, " +
                                                           $" {Pole_NETTO_WALUTA}," +
                                                           $" {Pole_BRUTTO_WALUTA}," +
                                                           $" {Pole_BRUTTO_ZAKUP}," +
                                                           " vatw " +
                                                           " from dane " +
                                                           $" where nrdok = {rsPrzewidywanie.wartoscCalkowita("id")} " +
                                                           $" and {Pole_VAT} = '{vat[z].Replace("'", "''")}'");

                        // stawkaVat is reset for each slot and ends holding the vatw of the last
                        // line read. With no matching lines it stays 0, and the recalculation
                        // below then splits the amounts at a rate of 0.
                        stawkaVat = 0;

                        while (!rs_vat.czyKoniec())
                        {
                            // The currency branch is taken when kurs is neither 1 nor 0. Otherwise
                            // the amounts are treated as already in PLN and the currency sums are
                            // left unchanged.
                            if (rsPrzewidywanie.wartoscDziesietna(Pole_KURS) != 1 && rsPrzewidywanie.wartoscDziesietna(Pole_KURS) != 0)
                            {
                                // Net mode in currency: the currency net is summed as it is, gross
                                // and VAT come from net times (1 + rate), and each PLN figure is
                                // converted with kurs and rounded to two decimals per line by
                                // formatting with 0.00 and parsing back. Example: net 100 at rate
                                // 0.23 and kurs 4.5 adds 100 / 23 / 123 in currency and 450.00 /
                                // 103.50 / 553.50 in PLN.
                                if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                                {
                                    NettoWaluta[z] = NettoWaluta[z] + rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA);
                                    BruttoWaluta[z] = BruttoWaluta[z] + rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]);
                                    VatWaluta[z] = VatWaluta[z] + rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA);
                                    NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    VatPLN[z] = VatPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS) * vatw[z]).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                }
                                else
                                {
                                    // Gross mode in currency: the currency gross is summed as it
                                    // is, net is gross / (1 + rate) rounded to cents, and VAT is
                                    // gross minus that rounded net. Example: gross 123 at 0.23 and
                                    // kurs 4.5 adds 100.00 net, 23.00 VAT and 123 gross in
                                    // currency, and 450.00 / 103.50 / 553.50 in PLN.
                                    NettoWaluta[z] = NettoWaluta[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00"));
                                    BruttoWaluta[z] = BruttoWaluta[z] + rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA);
                                    VatWaluta[z] = VatWaluta[z] + (rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00")));
                                    NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z]) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    // The double negation reduces to (gross - gross / (1 + rate))
                                    // * kurs, which is the VAT part of the gross converted to PLN
                                    // before rounding.
                                    VatPLN[z] = VatPLN[z] + Convert.ToDecimal((-(-rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) + rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                }
                            }
                            else if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                            {
                                // PLN amounts in net mode: for FM and KFM documents, net is
                                // reduced by round(round(brutto_zakup / (1 + rate)) * rate), VAT
                                // by round(brutto_zakup / (1 + rate)) and gross by brutto_zakup.
                                // For other types all three deductions are 0, so net 200 at 0.23
                                // adds 200.00, 46.00 and 246.00.
                                NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) * vatw[z]).ToString("0.00")) : 0)).ToString("0.00"));
                                VatPLN[z] = VatPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO) * vatw[z] - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) : 0)).ToString("0.00"));
                                BruttoPLN[z] = BruttoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO) * (1 + vatw[z]) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)).ToString("0.00"));
                            }
                            else
                            {
                                // PLN amounts in gross mode: the base is brutto, less brutto_zakup
                                // for FM and KFM documents, and net and VAT are split from it by
                                // dividing by (1 + rate). Example for another type: gross 246 at
                                // 0.23 adds 200.00 net, 46.00 VAT and 246.00 gross.
                                NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal(((rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z])).ToString("0.00"));
                                VatPLN[z] = VatPLN[z] + Convert.ToDecimal((-(-(rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) + (rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z]))).ToString("0.00"));
                                BruttoPLN[z] = BruttoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)).ToString("0.00"));
                            }

                            stawkaVat = rs_vat.wartoscDziesietna("vatw"); //wyliczam stawki VAT 

                            rs_vat.nastepnyRekord();
                        }

                        // With SumowanieVAT off, the per-line sums are replaced by one calculation
                        // on the summed base. In gross mode, net is round(gross / (1 + rate)) and
                        // VAT is the remainder; in net mode, VAT is round(net * rate) and gross is
                        // net plus VAT. Example: gross 100.01 at 0.23 gives net 81.31 and VAT
                        // 18.70, and net 81.31 gives VAT 18.70 and gross 100.01. The currency sums
                        // keep their per-line values.
                        if (!mDanePodstawowe.SumowanieVAT)
                        {
                            if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) != 0)
                            {
                                NettoPLN[z] = Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                                VatPLN[z] = BruttoPLN[z] - Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                            }
                            else
                            {
                                VatPLN[z] = Convert.ToDecimal((NettoPLN[z] * stawkaVat).ToString("0.00"));
                                BruttoPLN[z] = VatPLN[z] + NettoPLN[z];
                            }
                        }
                        // The cursor is closed before the next slot assigns a new query to rs_vat.
                        rs_vat.Close();
                    }

                    // For a correction document, the lines of the document it points to are
                    // subtracted slot by slot from the totals just built. The stored figures are
                    // therefore the difference between the new amounts and the corrected ones.
                    if (rsPrzewidywanie.wartoscCalkowita(Pole_SKORYGOWANY) > 0)
                    {

                        z = 1;
                        for (; z <= 8; z++)
                        {
                            if (string.IsNullOrEmpty(vat[z]))
                            {
                                continue;
                            }

                            // Lines come from the corrected document but are matched on this
                            // document's rate texts, so only the filled slots are visited.
                            rs_vat = new ZestawRekordowService($"select {Pole_NETTO}," +
                                                               $" {Pole_BRUTTO}," +
                                                               $" {Pole_NETTO_WALUTA}," +
                                                               $" {Pole_BRUTTO_WALUTA}," +
                                                               $" {Pole_BRUTTO_ZAKUP}," +
                                                               " vatw " +
                                                               " from dane " +
                                                               $" where nrdok = {rsPrzewidywanie.wartoscCalkowita(Pole_SKORYGOWANY)} " +
                                                               $" and {Pole_VAT} = '{vat[z].Replace("'", "''")}'");

                            // If the corrected document has no lines at this rate, stawkaVat stays
                            // 0; with SumowanieVAT off in gross mode, the whole gross difference
                            // then becomes net with zero VAT.
                            stawkaVat = 0;

                            // The corrected document's own kurs chooses the currency branch and
                            // the conversion for these subtracted lines, while nettoczybrutto and
                            // the FM/KFM test still come from the current document.
                            var p_jakyKURS = new ZestawRekordowService($"SELECT {Pole_KURS} " +
                                                                       " FROM dok " +
                                                                       $" where id = {rsPrzewidywanie.wartoscCalkowita(Pole_SKORYGOWANY)}");

                            while (!rs_vat.czyKoniec())
                            {
                                // Mirror of the additions above, with every term subtracted.
                                // Example: a corrected line with currency net 100 at 0.23 and kurs
                                // 4.5 removes 450.00 / 103.50 / 553.50 from the PLN slots.
                                if (p_jakyKURS.wartoscDziesietna(Pole_KURS) != 1 && p_jakyKURS.wartoscDziesietna(Pole_KURS) != 0)
                                {
                                    if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                                    {
                                        NettoWaluta[z] = NettoWaluta[z] - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA);
                                        BruttoWaluta[z] = BruttoWaluta[z] - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]);
                                        VatWaluta[z] = VatWaluta[z] - (rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA));
                                        NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                        VatPLN[z] = VatPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * p_jakyKURS.wartoscDziesietna(Pole_KURS) * vatw[z]).ToString("0.00"));
                                        BruttoPLN[z] = BruttoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    }
                                    else
                                    {
                                        NettoWaluta[z] = NettoWaluta[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00"));
                                        BruttoWaluta[z] = BruttoWaluta[z] - rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA);
                                        VatWaluta[z] = VatWaluta[z] - (rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00")));
                                        NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z]) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                        VatPLN[z] = VatPLN[z] - Convert.ToDecimal((-(-rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) + rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                        BruttoPLN[z] = BruttoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    }
                                }
                                else if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                                {
                                    NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) * vatw[z]).ToString("0.00")) : 0)).ToString("0.00"));
                                    VatPLN[z] = VatPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO) * vatw[z] - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) : 0)).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO) * (1 + vatw[z]) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)).ToString("0.00"));
                                }
                                else
                                {
                                    NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal(((rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z])).ToString("0.00"));
                                    VatPLN[z] = VatPLN[z] - Convert.ToDecimal((-(-(rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) + (rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z]))).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)).ToString("0.00"));
                                }

                                stawkaVat = rs_vat.wartoscDziesietna("vatw"); //wyliczam stawki VAT 

                                rs_vat.nastepnyRekord();
                            }

                            // The split is recalculated after the subtraction, so with
                            // SumowanieVAT off the difference is split again by the rate. In gross
                            // mode, a gross difference of -12.30 at 0.23 gives net -10.00 and VAT
                            // -2.30.
                            if (!mDanePodstawowe.SumowanieVAT)
                            {
                                if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) != 0)
                                {
                                    NettoPLN[z] = Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                                    VatPLN[z] = BruttoPLN[z] - Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                                }
                                else
                                {
                                    VatPLN[z] = Convert.ToDecimal((NettoPLN[z] * stawkaVat).ToString("0.00"));
                                    BruttoPLN[z] = VatPLN[z] + NettoPLN[z];
                                }
                            }
                            rs_vat.Close();
                        }
                    }
                }
                else
                {
                    // Runs for the second and later rows that the id query returns, adding into
                    // the same arrays. It matches the first-row logic, except that in the branches
                    // where kurs is 0 or 1 the net-mode terms and the gross-mode gross term are
                    // added without the 0.00 rounding.
                    z = 1;

                    for (; z <= 8; z++)
                    {
                        if (string.IsNullOrEmpty(vat[z]))
                        {
                            continue;
                        }
                        rs_vat = new ZestawRekordowService($"select {Pole_NETTO}, " +
                                                           $" {Pole_BRUTTO}, " +
                                                           $" {Pole_NETTO_WALUTA}," +
                                                           $" {Pole_BRUTTO_WALUTA}," +
                                                           $" {Pole_BRUTTO_ZAKUP}," +
                                                           " vatw " +
                                                           " FROM dane " +
                                                           $" WHERE nrdok = {rsPrzewidywanie.wartoscCalkowita("id")} " +
                                                           $" AND {Pole_VAT} = '{vat[z].Replace("'", "''")}'");

                        stawkaVat = 0;

                        while (!rs_vat.czyKoniec())
                        {
                            if (rsPrzewidywanie.wartoscDziesietna(Pole_KURS) != 1 && rsPrzewidywanie.wartoscDziesietna(Pole_KURS) != 0)
                            {
                                if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                                {
                                    NettoWaluta[z] = NettoWaluta[z] + rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA);
                                    BruttoWaluta[z] = BruttoWaluta[z] + rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]);
                                    VatWaluta[z] = VatWaluta[z] + rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA);
                                    NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    VatPLN[z] = VatPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS) * vatw[z]).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                }
                                else
                                {
                                    NettoWaluta[z] = NettoWaluta[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00"));
                                    BruttoWaluta[z] = BruttoWaluta[z] + rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA);
                                    VatWaluta[z] = VatWaluta[z] + (rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00")));
                                    NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z]) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    VatPLN[z] = VatPLN[z] + Convert.ToDecimal((-(-rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) + rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] + Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) * rsPrzewidywanie.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                }
                            }
                            else if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                            {
                                // Added without rounding: net 200.004 at 0.23 adds exactly
                                // 200.004, 46.00092 and 246.00492 rather than values rounded to
                                // cents.
                                NettoPLN[z] = NettoPLN[z] + (rs_vat.wartoscDziesietna(Pole_NETTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) * vatw[z]).ToString("0.00")) : 0));
                                VatPLN[z] = VatPLN[z] + (rs_vat.wartoscDziesietna(Pole_NETTO) * vatw[z] - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) : 0));
                                BruttoPLN[z] = BruttoPLN[z] + (rs_vat.wartoscDziesietna(Pole_NETTO) * (1 + vatw[z]) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0));
                            }
                            else
                            {
                                NettoPLN[z] = NettoPLN[z] + Convert.ToDecimal(((rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z])).ToString("0.00"));
                                VatPLN[z] = VatPLN[z] + Convert.ToDecimal((-(-(rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) + (rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z]))).ToString("0.00"));
                                BruttoPLN[z] = BruttoPLN[z] + (rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0));
                            }

                            stawkaVat = rs_vat.wartoscDziesietna("vatw"); //wyliczam stawki VAT 

                            rs_vat.nastepnyRekord();
                        }

                        if (!mDanePodstawowe.SumowanieVAT)
                        {
                            if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) != 0)
                            {
                                NettoPLN[z] = Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                                VatPLN[z] = BruttoPLN[z] - Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                            }
                            else
                            {
                                VatPLN[z] = Convert.ToDecimal((NettoPLN[z] * stawkaVat).ToString("0.00"));
                                BruttoPLN[z] = VatPLN[z] + NettoPLN[z];
                            }
                        }
                        rs_vat.Close();
                    }

                    // Same subtraction of the corrected document's lines as in the first-row
                    // branch, with its own kurs lookup.
                    if (rsPrzewidywanie.wartoscCalkowita(Pole_SKORYGOWANY) > 0)
                    {

                        z = 1;
                        for (; z <= 8; z++)
                        {
                            if (string.IsNullOrEmpty(vat[z]))
                            {
                                continue;
                            }

                            rs_vat = new ZestawRekordowService($"select {Pole_NETTO}," +
                                                               $" {Pole_BRUTTO}," +
                                                               $" {Pole_NETTO_WALUTA}," +
                                                               $" {Pole_BRUTTO_WALUTA}," +
                                                               $" {Pole_BRUTTO_ZAKUP}," +
                                                               " vatw " +
                                                               " from dane " +
                                                               $" where nrdok = {rsPrzewidywanie.wartoscCalkowita(Pole_SKORYGOWANY)} " +
                                                               $" and {Pole_VAT} = '{vat[z].Replace("'", "''")}'");

                            stawkaVat = 0;

                            var p_jakyKURS = new ZestawRekordowService($"SELECT {Pole_KURS} " +
                                                                       " FROM dok " +
                                                                       $" where id = {rsPrzewidywanie.wartoscCalkowita(Pole_SKORYGOWANY)}");

                            while (!rs_vat.czyKoniec())
                            {
                                if (p_jakyKURS.wartoscDziesietna(Pole_KURS) != 1 && p_jakyKURS.wartoscDziesietna(Pole_KURS) != 0)
                                {
                                    if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                                    {
                                        NettoWaluta[z] = NettoWaluta[z] - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA);
                                        BruttoWaluta[z] = BruttoWaluta[z] - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]);
                                        VatWaluta[z] = VatWaluta[z] - (rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) - rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA));
                                        NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                        VatPLN[z] = VatPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * p_jakyKURS.wartoscDziesietna(Pole_KURS) * vatw[z]).ToString("0.00"));
                                        BruttoPLN[z] = BruttoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_NETTO_WALUTA) * (1 + vatw[z]) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    }
                                    else
                                    {
                                        NettoWaluta[z] = NettoWaluta[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00"));
                                        BruttoWaluta[z] = BruttoWaluta[z] - rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA);
                                        VatWaluta[z] = VatWaluta[z] - (rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])).ToString("0.00")));
                                        NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z]) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                        VatPLN[z] = VatPLN[z] - Convert.ToDecimal((-(-rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) + rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) / (1 + vatw[z])) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                        BruttoPLN[z] = BruttoPLN[z] - Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_WALUTA) * p_jakyKURS.wartoscDziesietna(Pole_KURS)).ToString("0.00"));
                                    }
                                }
                                else if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) == 0)
                                {
                                    // Subtracted without rounding, the counterpart of the
                                    // unrounded additions above.
                                    NettoPLN[z] = NettoPLN[z] - (rs_vat.wartoscDziesietna(Pole_NETTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) * vatw[z]).ToString("0.00")) : 0));
                                    VatPLN[z] = VatPLN[z] - (rs_vat.wartoscDziesietna(Pole_NETTO) * vatw[z] - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? Convert.ToDecimal((rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) / (1 + vatw[z])).ToString("0.00")) : 0));
                                    BruttoPLN[z] = BruttoPLN[z] - (rs_vat.wartoscDziesietna(Pole_NETTO) * (1 + vatw[z]) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0));
                                }
                                else
                                {
                                    NettoPLN[z] = NettoPLN[z] - Convert.ToDecimal(((rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z])).ToString("0.00"));
                                    VatPLN[z] = VatPLN[z] - Convert.ToDecimal((-(-(rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) + (rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0)) / (1 + vatw[z]))).ToString("0.00"));
                                    BruttoPLN[z] = BruttoPLN[z] - (rs_vat.wartoscDziesietna(Pole_BRUTTO) - (typDok.Skrot == "FM" || typDok.Skrot == "KFM" ? rs_vat.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0));
                                }

                                stawkaVat = rs_vat.wartoscDziesietna("vatw"); //wyliczam stawki VAT 

                                rs_vat.nastepnyRekord();
                            }

                            if (!mDanePodstawowe.SumowanieVAT)
                            {
                                if (rsPrzewidywanie.wartoscCalkowita(Pole_NETTOCZYBRUTTO) != 0)
                                {
                                    NettoPLN[z] = Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                                    VatPLN[z] = BruttoPLN[z] - Convert.ToDecimal((BruttoPLN[z] / (1 + stawkaVat)).ToString("0.00"));
                                }
                                else
                                {
                                    VatPLN[z] = Convert.ToDecimal((NettoPLN[z] * stawkaVat).ToString("0.00"));
                                    BruttoPLN[z] = VatPLN[z] + NettoPLN[z];
                                }
                            }
                            rs_vat.Close();
                        }

                    }
                }

                // Moves to the next returned row; when the id query returns a single row, the loop
                // ends after this.
                rsPrzewidywanie.nastepnyRekord();
            }

            // Clears the document's existing summary rows in the table whose name is the value of
            // Pole_VAT, so a repeated run replaces rows rather than duplicating them. The clearing
            // happens even when no filled slot follows.
            mDanePodstawowe.mDB.querySql($"delete from {Pole_VAT} where iddok={docId}");

            z = 1;
            // One cVat row is written per filled slot from 1 to 8. It combines the rate text and
            // numeric rate with the PLN net, gross and VAT and the currency net and gross gathered
            // for that slot.
            for (; z <= 8; z++)
            {
                if (!string.IsNullOrEmpty(vat[z]))
                {
                    var tmpVat = new cVat
                    {
                        idDok = docId,
                        vatStawkaWartosc = vatw[z],
                        vatStawka = vat[z],
                        netto = NettoPLN[z],
                        brutto = BruttoPLN[z],
                        netto_waluta = NettoWaluta[z],
                        brutto_waluta = BruttoWaluta[z],
                        vat = VatPLN[z]
                    };
                    tmpVat.Dodaj();
                }
            }

            // Moves the outer cursor to the next document id.
            rs.nastepnyRekord();
        }
    }

    /// <summary>
    /// Backfills the document name for each known type code. The type is looked up by its code; its
    /// configured nazwa is used when present, a fixed default text otherwise. Only rows of that
    /// type id whose nazwa_dok is empty or null are changed, so names already set are kept.
    /// Everything runs inside one try whose catch ignores errors, so a failure on one type silently
    /// skips that type and every type after it.
    /// </summary>
    private static void Aktualizacja1400()
    {
        try
        {
            string n = null;
            var typ = new cTypDok("FV");

            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura VAT" : typ.nazwa;

            object[,] zmienna =
            {
                { Pole_NAZWA_DOK, n }
            };
            // The where clause keys on the numeric type id rather than the code, and treats an
            // empty name and a null name alike.
            var wh = $"typ = {typ.id} and ({Pole_NAZWA_DOK}='' or {Pole_NAZWA_DOK} is null )";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna, wh);

            // The same lookup, fallback and conditional update repeat for each further code; only
            // the code and the default text differ between blocks.
            typ = new cTypDok("KFV");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura korygująca VAT" : typ.nazwa;

            object[,] zmienna2 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh2 = $"typ = {typ.id} and ({Pole_NAZWA_DOK}='' or {Pole_NAZWA_DOK} is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna2, wh2);

            typ = new cTypDok("FVW");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura walutowa" : typ.nazwa;
            object[,] zmienna3 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh3 = $"typ = {typ.id} and ( {Pole_NAZWA_DOK} ='' or  {Pole_NAZWA_DOK}  is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna3, wh3);

            typ = new cTypDok("KFVW");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura korygująca walutowa" : typ.nazwa;
            object[,] zmienna4 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh4 = $"typ = {typ.id} and ({Pole_NAZWA_DOK}='' or {Pole_NAZWA_DOK} is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna4, wh4);

            typ = new cTypDok("WDT");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Wewnątrzwspólnotowa dostawa towaru" : typ.nazwa;
            object[,] zmienna5 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh5 = $"typ = {typ.id} and ( {Pole_NAZWA_DOK} ='' or  {Pole_NAZWA_DOK}  is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna5, wh5);

            typ = new cTypDok("KWDT");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Wewnątrzwspólnotowa korekta dostawy towaru" : typ.nazwa;
            object[,] zmienna6 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh6 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna6, wh6);

            typ = new cTypDok("FPV");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura proforma" : typ.nazwa;
            object[,] zmienna7 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh7 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna7, wh7);

            typ = new cTypDok("PAR");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Paragon" : typ.nazwa;
            object[,] zmienna8 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh8 = $"typ = {typ.id} and ( {Pole_NAZWA_DOK} ='' or  {Pole_NAZWA_DOK}  is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna8, wh8);

            typ = new cTypDok("FZ");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura zakupu" : typ.nazwa;
            object[,] zmienna9 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh9 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna9, wh9);

            typ = new cTypDok("KFZ");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Korekta faktury zakupu" : typ.nazwa;
            object[,] zmienna10 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh10 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna10, wh10);

            typ = new cTypDok("GW");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Gwarancja" : typ.nazwa;
            object[,] zmienna11 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh11 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna11, wh11);

            typ = new cTypDok("KP");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Kasa przyjmie" : typ.nazwa;
            object[,] zmienna12 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh12 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna12, wh12);

            typ = new cTypDok("NOT");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Nota korygująca" : typ.nazwa;
            object[,] zmienna13 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh13 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna13, wh13);

            typ = new cTypDok("RUP");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Rachunek uproszczony" : typ.nazwa;
            object[,] zmienna14 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh14 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna14, wh14);

            typ = new cTypDok("RAC");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Faktura bez VAT" : typ.nazwa;
            object[,] zmienna15 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh15 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna15, wh15);

            typ = new cTypDok("KRU");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Korekta rachunku uproszczonego" : typ.nazwa;
            object[,] zmienna16 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh16 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna16, wh16);

            typ = new cTypDok("KRA");
            n = string.IsNullOrEmpty(typ.nazwa) ? "Korekta faktury bez VAT" : typ.nazwa;
            object[,] zmienna17 =
            {
                { Pole_NAZWA_DOK, n }
            };
            var wh17 = $"typ = {typ.id} and (  {Pole_NAZWA_DOK}  ='' or   {Pole_NAZWA_DOK}   is null) ";
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna17, wh17);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Derives the currency amounts from the PLN amounts by dividing by kurs. Only rows with a
    /// non-zero kurs and a currency net of exactly 0 are updated, so division by zero cannot occur
    /// and rows whose netto_waluta is null are skipped. Example: netto 450, vat 103.5 and brutto
    /// 553.5 at kurs 4.5 become 100, 23 and 123.
    /// </summary>
    private static void Aktualizacja1331()
    {
        mDanePodstawowe.mDB.querySql("update dok  set netto_waluta=netto/ kurs , " +
                                     "brutto_waluta=brutto/ kurs, " +
                                     "vat_waluta=vat/ kurs  " +
                                     "where kurs<>0  and netto_waluta=0");
    }

    /// <summary>
    /// Null status becomes 0 through ZapiszDoBazy with a single column-and-value pair.
    /// </summary>
    private static void Aktualizacja1303()
    {
        object[,] zmienna = { { Pole_STATUS, 0 } };
        mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna, "status is null");
    }

    /// <summary>
    /// Stamps every document with the current local time.
    /// </summary>
    private static void Aktualizacja1245()
    {
        var d = DateTime.Now;
        // When mDanePodstawowe.MySql equals 1, the time is written as yyyy-MM-dd HH:mm:ss text;
        // otherwise DateTime.ToString() produces the current culture's default format.
        object[,] zmienna = { { Pole_AKTUALIZACJA, mDanePodstawowe.MySql==1?d.ToString("yyyy-MM-dd HH:mm:ss"): d.ToString() } };
        // The condition 1 = 1 is always true, so every row in dok is updated.
        mDanePodstawowe.mDB.ZapiszDoBazy("dok", zmienna, " 1 = 1");
    }
}
