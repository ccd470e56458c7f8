/*
 * Stores, looks up and updates rows of the dok table, which holds sales, purchase and order
 * documents together with their KSeF submission state. Nearly every method builds SQL text and
 * then does one of two things: it loads the result into the daneZBazy record set, after which
 * callers read fields such as typ, nazwa or idZam from the same object, or it passes a two-column
 * array of column name and value to mDanePodstawowe.mDB.ZapiszDoBazy, with an " id=..." condition
 * when a single row is updated. Values are formatted per backend: when mDanePodstawowe.MySql is 1,
 * dates use ISO patterns and decimals have the Przecinek separator replaced by a dot; otherwise
 * plain ToString output is sent. KSeF column names are chosen per environment, with "_test"
 * appended when SrodowiskoKSeF is 1 and "_demo" when it is 2, so each environment keeps its own
 * columns. Lookups must come before field reads: Usun, PoprawFiskalizacje and the static name
 * helpers all load a row by id before reading from it.
 */
using System;
using Devart.Data.MySql;

using System.Data.OleDb;


using ZaldeVel;
using ZaldeVel.Sprzedaz.Numeracja;
using System.Linq;

namespace ZaldeVel
{
    /// <summary>
    /// Derives from cDokPola and works on members it uses without qualification: the Pole_ column
    /// names, the underscore-prefixed document values, daneZBazy and pierwszyRekord.
    /// </summary>
    class cDok : cDokPola
    {
        /// <summary>
        /// Counts documents issued in the calendar month of dataWystawienia, leaving out the row
        /// idDokNieDotyczy so that a document being edited is not counted against itself.
        /// </summary>
        public int IleDokumentowWDanymMiesiacu(int idDokNieDotyczy, DateTime dataWystawienia)
        {

            string zapytanieSQL = null;

            DateTime OD_DATY = new DateTime();
            DateTime DO_DATY = new DateTime();

            dataWystawienia = Convert.ToDateTime(dataWystawienia);
            // Moves back Day - 1 days to reach day 1 of the month: for day 17 it adds -16. The
            // time of day of the input is kept on both bounds.
            OD_DATY = dataWystawienia.AddDays(-dataWystawienia.Day + 1);
            // One month after day 1, minus one day, is the last day of the same month, so months
            // of 28 to 31 days need no table.
            DO_DATY = OD_DATY.AddMonths(1);
            DO_DATY = DO_DATY.AddDays(-1);

            string _OD_DATY = "";
            string _DO_DATY = "";

            _OD_DATY = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(OD_DATY);
            _DO_DATY = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DO_DATY);

            // Both bounds are inclusive, so rows dated on the first or the last day of the month
            // are counted.
            string warunek = "  ((wyst>=" + _OD_DATY + ") and (wyst<=" + _DO_DATY + ")) ";


            if (mDanePodstawowe.MySql == 1)
            {
                // Passing 0 as idDokNieDotyczy excludes only a row whose id is 0.
                zapytanieSQL = "SELECT count(*) as ile  FROM  dok   where " + warunek + "  and id<> " + idDokNieDotyczy.ToString() + "";// where
            }
            else
            {
                zapytanieSQL = "SELECT count(*) as ile  FROM  dok   where  " + warunek + "  and id<> " + idDokNieDotyczy.ToString() + "";// where

            }

            daneZBazy = new ZestawRekordowService(zapytanieSQL);

            int wartosc = 0;
            // When the query returns no row, the method returns 0 instead of reading "ile".
            if (!daneZBazy.czyKoniec())
            {
                wartosc = daneZBazy.wartoscCalkowita("ile");
            }

            return wartosc;
        }

        /// <summary>
        /// Looks up a document by the full number stored in nazwa, escaped with KonwersjaDoSql
        /// before quoting, and returns the id of the first matching row, or 0 when none matches.
        /// The result stays loaded in daneZBazy.
        /// </summary>
        public int CzyJestIdPoNumerze(string numerDokumentu)
        {
            string zapytanieSQL = "select * from dok  where nazwa like '" + cFunkcje.KonwersjaDoSql(numerDokumentu) + "' ";



            daneZBazy = new ZestawRekordowService(zapytanieSQL);
            if (daneZBazy.czyKoniec())
            {
                return 0;
            }

            return daneZBazy.wartoscCalkowita("id");
        }

        /// <summary>
        /// Finds a document that has the given KSeF reference number but no KSeF number yet (that
        /// column empty or NULL), and returns its id, or 0 when there is none.
        /// </summary>
        internal int CzyJestPoReferenceNumber(string elementReferenceNumber)
        {
            string KSeF = Pole_KSEF_REFERENCE_NUMBER;
            string numerKSeF = Pole_KSEF_NR;

            // SrodowiskoKSeF 1 reads the "_test" columns and 2 reads the "_demo" columns; any
            // other value uses the base column names.
            if (mDanePodstawowe.SrodowiskoKSeF == 1)
            {
                KSeF = KSeF + "_test";
                numerKSeF = numerKSeF + "_test";
            }
            else if (mDanePodstawowe.SrodowiskoKSeF == 2)
            {
                KSeF = KSeF + "_demo";
                numerKSeF = numerKSeF + "_demo";
            }

            string zapytanieSQL = "select * from dok  where (" + numerKSeF + " = '' or " + numerKSeF + " is  null )" +
            " and " + KSeF + " like '" + cFunkcje.KonwersjaDoSql(elementReferenceNumber) + "' ";

            daneZBazy = new ZestawRekordowService(zapytanieSQL);
            if (daneZBazy.czyKoniec())
            {
                return 0;
            }

            return daneZBazy.wartoscCalkowita("id");
        }


        /// <summary>
        /// Returns the latest issue date among documents with typ 1. The MySQL form sorts and takes
        /// one row; the other form uses MAX aliased to wyst. Both yield a single wyst column, which
        /// is read through Pole_WYSTAWIENIA.
        /// </summary>
        public DateTime OstatniaDataWystwienia()
        {
            string zapytanieSQL = null;

            if (mDanePodstawowe.MySql == 1)
            {
                zapytanieSQL = "SELECT wyst  FROM dok WHERE dok.typ = 1  ORDER BY wyst DESC limit 1";
            }
            else
            {
                zapytanieSQL = "SELECT MAX(wyst) as wyst  FROM dok  WHERE dok.typ = 1";
            }

            daneZBazy = new ZestawRekordowService(zapytanieSQL);
            return daneZBazy.wartoscData(Pole_WYSTAWIENIA);
        }

        /// <summary>
        /// Mirror of OstatniaDataWystwienia for the earliest issue date: an ascending sort for
        /// MySQL and MIN elsewhere, with the same typ 1 filter.
        /// </summary>
        internal DateTime PierwszaDataWystawienia()
        {
            string zapytanieSQL = null;

            if (mDanePodstawowe.MySql == 1)
            {
                zapytanieSQL = "SELECT  wyst   FROM dok WHERE typ = 1  ORDER BY wyst ASC limit 1";
            }
            else
            {
                zapytanieSQL = "SELECT MIN(wyst) as wyst  FROM dok  WHERE typ = 1";
            }

            daneZBazy = new ZestawRekordowService(zapytanieSQL);
            return daneZBazy.wartoscData(Pole_WYSTAWIENIA);
        }

        /// <summary>
        /// Loads the row with the given id into daneZBazy and returns nothing, so callers read the
        /// loaded fields afterwards. For id 0 or below, daneZBazy is set to null instead of running
        /// a query, so any field read that follows has no record set.
        /// </summary>
        public void CzyJestDokumentPoId(int id)
        {
            string zapytanieSQL = null;

            if (id > 0)
            {
                zapytanieSQL = "select *  from dok  where id=" + id.ToString() + "";
                daneZBazy = new ZestawRekordowService(zapytanieSQL);
            }
            else
            {
                daneZBazy = null;
            }
        }



        /// <summary>
        /// Stamps the current time into the e-mail date column of one document. MySQL receives
        /// "yyyy-MM-dd HH:mm:ss"; other backends get DateTime.Now in the current culture format.
        /// </summary>
        public void PoprawDataEmail(int Id)
        {
            object[,] dane_dok = { { Pole_DATAEMAIL, null } };

            dane_dok[0, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            string warunekSql = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);
        }

        /// <summary>
        /// Same as PoprawDataEmail, but writes the print date column.
        /// </summary>
        public void PoprawDataDruk(int Id)
        {
            object[,] dane_dok = { { Pole_DATADRUK, null } };

            dane_dok[0, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            string warunekSql = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);
        }

        /// <summary>
        /// Records the results of fiscal printing for a document: the fiscal number, a daily number
        /// text and, for every type except PAR, the fiscalized flag.
        /// </summary>
        public void PoprawFiskalizacje(int Id, int numerDokumentu, int ostaniNumerRaportuDziennego = 0, string nrKasy = "")
        {
            // A separate cDok instance is loaded, so this instance's daneZBazy is left as it was
            // while the document type is read.
            cDok doc = new cDok();
            doc.CzyJestDokumentPoId(Id);
            cTypDok typDok = new cTypDok( doc.typ);

            object[,] dane_dok = { { Pole_NRFISKALNY, numerDokumentu }, { Pole_DOBOWYNRFISKALNY,null} };

            // The daily entry is the next report number followed by the till:
            // ostaniNumerRaportuDziennego 41 with nrKasy "2" gives "42 #2", and with both defaults
            // the result is "1 #".
            dane_dok[1, 1] = (ostaniNumerRaportuDziennego + 1).ToString()+" #"+ nrKasy;
            // Only the next statement depends on this test, so PAR rows get the two number columns
            // but not the fiscalized flag.
            if (typDok.Skrot!="PAR")
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_DOKUMENT_FISKALIZOWANY, 1);

            string warunekSql = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);
        }

        /// <summary>
        /// Deletes a document and undoes what depends on it: positions, VAT rows, the dok row
        /// itself, numbering, finance entries in PRO mode, the paid totals of the linked order in
        /// PROPLUS mode, and link rows. It returns true once every step has run.
        /// </summary>
        public bool Usun(int Id)
    {
        cPozycja DanyPoz = new cPozycja();
        cVat DanyVat = new cVat();
        int idZamNaWuszeniu = 0;
        int czyKoncowaNaWuszeniu = 0;

        // Loads this instance so that typ and Nr, which are read after the dok row is deleted,
        // come from the document being removed.
        CzyJestDokumentPoId(Id);

        // The order id and the final-invoice flag are copied from a second load before deletion,
        // because the order updates further down need them and the row is gone once UsunZTabeli
        // runs.
        cDok sprDok = new cDok();
        sprDok.CzyJestDokumentPoId(Id);
        idZamNaWuszeniu = sprDok.idZam;
        czyKoncowaNaWuszeniu = sprDok.czyKoncowa;

        // The child rows for the id are removed first, then the dok row itself.
        DanyPoz.Usun(Id);
        DanyVat.Usun(Id);
        UsunZTabeli(Id, "dok");

        //usunięcie powiązań
        cTypDok DanyTypDok = new cTypDok(typ);

            // Passes the deleted document's Nr to CofniecieNumeracjio1 of the document's type.
            DanyTypDok.CofniecieNumeracjio1(Nr);

        if (mDanePodstawowe.PRO == 1)
        {
            // rodzaj 0 removes the sales-side finance entries; any other rodzaj removes the
            // purchase-side entries.
            if (DanyTypDok.rodzaj == 0)
            {
                cFinansePoz Dany_PoziomFin = new cFinansePoz();
                Dany_PoziomFin.UsunDokumentSprzedazy(Id);
            }
            else
            {
                //    'usuwanie płatności w finansach
                cFinansePoz Dany_PoziomFin = new cFinansePoz();
                Dany_PoziomFin.UsunDokumentZakupu(Id);
            }
        }

        if (mDanePodstawowe.PROPLUS > 0)
        {
            //'sprawdź czy była faktura zaliczkowa na usuniety dokument
            if (idZamNaWuszeniu > 0)
            {


                // The sum runs after the dok row is deleted, so it covers only the documents still
                // linked through idzam. Example: an order with brutto 1000 has linked payments of
                // 400 and 600. Deleting the 600 document leaves zaplacono 400 and zaplacony 0;
                // keeping both gives 1000 and zaplacony 1.
                decimal ZaplaconoBie = ((IZestawRekordowService)new ZestawRekordowService("select sum(zaplacono) as zap" +
                                ""
                       + "" + "" + " from dok " + ""
                       + "" +
                                " where idzam=" + idZamNaWuszeniu.ToString() + "")).wartoscDziesietna("zap");

                decimal BruttoZam = ((IZestawRekordowService)new ZestawRekordowService("select brutto" +
                                ""
                       + "" + "" + " from dok " + ""
                       + "" +
                                " where id=" + idZamNaWuszeniu.ToString() + "")).wartoscDziesietna(Pole_BRUTTO);

                // The paid flag is 1 only when the order brutto and the new sum are exactly equal
                // as decimals.
                object[,] dane_dok = { { Pole_ZAPLACONO, mDanePodstawowe.MySql == 1 ? ZaplaconoBie.ToString().Replace(mDanePodstawowe.Przecinek, ".") : ZaplaconoBie.ToString() }, { Pole_ZAPLACONY, ((BruttoZam == ZaplaconoBie) ? 1 : 0 ) } };
                        string warunekSql = " id=" + idZamNaWuszeniu.ToString();

                mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

            }

            //czy był przypisany jako końcowa
            if (czyKoncowaNaWuszeniu == 1)
            {
                // The removed document had been marked final, so the final flag on the row
                // idZamNaWuszeniu, the order id captured before deletion, is reset to 0.
                object[,] dane_dok = { { Pole_ISKONCOWA, 0 } };
                string warunekSql = " id=" + idZamNaWuszeniu.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);
            }

        }

        // 'usuwanie powiazań zamówienia i dokumentu
        cPowiazanie Dane_Powiazania = new cPowiazanie();
        // Both link-removal calls receive the deleted document id.
        Dane_Powiazania.UsunDok(Id);
        Dane_Powiazania.UsunDokz(Id);

        return true;

    }


    /// <summary>
    /// Inserts the current field values as a new dok row and keeps the value ZapiszDoBazy returns
    /// in mId_insert. The document number is checked, and possibly replaced, before the row is
    /// built.
    /// </summary>
    public void Dodaj()
    {
        cTypDok DanyTypDok = new cTypDok(_typ);

        // When the document type has no name of its own, a name is chosen from its short code.
        // Several codes share a name; for example FV, FVW, WDT, RAC and FM all map to "Faktura".
        if (String.IsNullOrEmpty(DanyTypDok.nazwa))
        {
            switch (DanyTypDok.Skrot)
            {
                case "FV":
                    _nazwaDok = "Faktura";
                    break;
                case "KFV":
                    _nazwaDok = "Faktura korygująca";
                    break;
                case "FVW":
                    _nazwaDok = "Faktura";
                    break;
                case "KFVW":
                    _nazwaDok = "Faktura korygująca";
                    break;
                case "FVWOSS":
                    _nazwaDok = "Faktura";
                    break;
                case "KFVWOSS":
                    _nazwaDok = "Faktura korygująca";
                    break;
                case "WDT":
                    _nazwaDok = "Faktura";
                    break;
                case "KWDT":
                    _nazwaDok = "Faktura korygująca";
                    break;
                case "FPV":
                    _nazwaDok = "Proforma";
                    break;
                case "OFE":
                    _nazwaDok = "Oferta";
                    break;
                case "OFW":
                    _nazwaDok = "Oferta walutowa";
                    break;
                case "PFW":
                    _nazwaDok = "Proforma walutowa";
                    break;
                case "PRR":
                    _nazwaDok = "Proforma";
                    break;
                case "PAR":
                    _nazwaDok = "Paragon";
                    break;
                case "FZ":
                    _nazwaDok = "Faktura zakupu";
                    break;
                case "KFZ":
                    _nazwaDok = "Korekta faktury zakupu";
                    break;
                case "GW":
                    _nazwaDok = "Gwarancja";
                    break;
                case "KP":
                    _nazwaDok = "Kasa przyjmie";
                    break;
                case "NOT":
                    _nazwaDok = "Nota korygująca";
                    break;
                case "RUP":
                    _nazwaDok = "Rachunek uproszczony";
                    break;
                case "RAC":
                    _nazwaDok = "Faktura";
                    break;
                case "KRU":
                    _nazwaDok = "Korekta rachunku uproszczonego";
                    break;
                case "KRA":
                    _nazwaDok = "Faktura korygująca";
                    break;
                case "FM":
                    _nazwaDok = "Faktura";
                    break;
                case "KFM":
                    _nazwaDok = "Faktura korygująca";
                    break;

                case "ZAM":
                    _nazwaDok = "Zamówienie";
                    break;
                default:
                    // An unknown code takes DanyTypDok.nazwa, which in this branch is null or
                    // empty, so _nazwaDok gets that value.
                    _nazwaDok = DanyTypDok.nazwa;
                    break;
            }

        }
        else
        {
            _nazwaDok = DanyTypDok.nazwa;
        }

        // Must run before the array is built: it rewrites _nazwa and _nr, and the array captures
        // their values at this point.
        SprawdzNumerDokumentu();
        // Status is always inserted as 0 and the update time as now. For MySQL, dates are sent as
        // "yyyy-MM-dd" and decimals have Przecinek replaced by a dot, so "12,50" is sent as
        // "12.50" when Przecinek is ",".
        object[,] dane_dok = { { Pole_FIRMA , mDanePodstawowe.IDFirmy }, { Pole_NAZWA , _nazwa }, { Pole_NAZWA_DOK , _nazwaDok}, { Pole_NR , _nr },

    {Pole_NETTOCZYBRUTTO , _nettoczybrutto}, {Pole_TYP , _typ}, {Pole_MARZA , _marza}, {Pole_ZAPLACONY , _zaplacony},
    {Pole_IDKONTRAHENT , _idKontrahent}, {Pole_NAZWAKONTRAHENT , _nazwaKontrahent}, {Pole_INDEKS , _indeksKontrahent}, {Pole_OSOBA_FIZYCZNA , _osobaFizyczna},
    {Pole_ULICA , _ulica}, {Pole_NRDOMU , _nrDomu}, {Pole_NRLOKALU , _nrLokalu}, {Pole_KOD , _kodPocztowy}, {Pole_MIASTO , _miasto},
    {Pole_KRAJ , _kraj}, { Pole_KRAJ_ID , _kraj_id }, {Pole_JST , _jst},
    {Pole_NIP , _nip}, {Pole_PESEL  , _pesel}, {Pole_NRDOWODU , _nrDowodu}, {Pole_REGON , _regon},{ Pole_KRS , _krs},
        { Pole_GLN , _GLN },
    { Pole_NIP_PREFIX_UE , _nipPrefixUE }, {Pole_PLATNOSC , _platnosc },
    {Pole_WYSTAWIENIA , (mDanePodstawowe.MySql == 1) ? _wyst.ToString("yyyy-MM-dd"): _wyst.ToString()},

    {Pole_SPRZEDAZY , (mDanePodstawowe.MySql == 1) ? _sprz.ToString("yyyy-MM-dd"): _sprz.ToString()}, {Pole_TERMIN , (mDanePodstawowe.MySql == 1) ? _termin.ToString("yyyy-MM-dd"): _termin.ToString()},
    {Pole_NETTO , (mDanePodstawowe.MySql == 1) ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, "."): _netto.ToString()},
                            {Pole_VAT , (mDanePodstawowe.MySql == 1) ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, "."): _vat.ToString()},
                            {Pole_BRUTTO , (mDanePodstawowe.MySql == 1) ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."): _brutto.ToString()},
    {Pole_NETTO_ZAKUP , (mDanePodstawowe.MySql == 1) ? _nettoZakup.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoZakup.ToString()},
                            {Pole_VAT_ZAKUP , (mDanePodstawowe.MySql == 1) ? _vatZakup.ToString().Replace(mDanePodstawowe.Przecinek, "."): _vatZakup.ToString()},
                            {Pole_BRUTTO_ZAKUP , (mDanePodstawowe.MySql == 1) ? _bruttoZakup .ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoZakup.ToString()},
    { Pole_OSOBA , _osoba }, {Pole_KOREKTA , _korekta}, {Pole_SKORYGOWANY , _skorygowany}, { Pole_TYP_KOREKTY , _typKorekty} ,
    { Pole_OPIS , _opis }, { Pole_OPIS_DLUGA , _opis_dluga } , { Pole_WYSTAWIL , _wystawil} , { Pole_MIEJSCE , _miejsce} ,{ Pole_PRZYCZYNA , _przyczyna },
    { Pole_BANK , _bank } , { Pole_ODBIORCA , _odbiorca }, { Pole_ODBIORCA2 , _odbiorca2 } , { Pole_ODBIORCA_NADOKUMENCIE , _odbiorcaNaDokumencie}
    ,{Pole_ULICAODBIORCA , _ulicaOdbiorca}, {Pole_NRDOMUODBIORCA , _nrDomuOdbiorca}, {Pole_NRLOKALUODBIORCA , _nrLokaluOdbiorca}, {Pole_KODPOCZTOWYODBIORCA , _kodPocztowyOdbiorca},
    {Pole_KURS , (mDanePodstawowe.MySql == 1) ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."): _kurs.ToString()},
    {Pole_WALUTA , _waluta},
        {Pole_ZDNIA , (mDanePodstawowe.MySql == 1) ? _zdnia.ToString("yyyy-MM-dd"): _zdnia.ToString()},
    {Pole_MIEJSCOWOSCODBIORCA , _miejscowoscOdbiorca},
    {Pole_KRAJODBIORCA , _krajOdbiorca}, { Pole_KRAJOD_ID , _krajIdOdbiorca},
    { Pole_NIPODBIORCA , _nipOdbiorca},{Pole_REGONODBIORCA , _regonOdbiorca}, { Pole_GLNODBIORCA , _GLNOdbiorca},
        {Pole_AKTUALIZACJA , (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"): DateTime.Now.ToString()},
    {Pole_ZAPLACONO , (mDanePodstawowe.MySql == 1) ? _zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, "."): _zaplacono.ToString()},
    { Pole_BEZTERMINU , _bezterminu}, {Pole_BEZKURSU , _bezkursu}, {Pole_NROBCY , _nrobcy}, {Pole_STATUS , (int) 0}, { Pole_MC , _miesieczna },
    { Pole_NETTO_CAL , (mDanePodstawowe.MySql == 1) ?  _nettoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoCalkowite.ToString()},
        { Pole_BRUTTO_CAL , (mDanePodstawowe.MySql == 1) ?  _bruttoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoCalkowite.ToString()},
        { Pole_NETTO_CAL_WALUTA , (mDanePodstawowe.MySql == 1) ? _nettoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoCalkowiteWaluta.ToString()},
        { Pole_BRUTTO_CAL_WALUTA , (mDanePodstawowe.MySql == 1) ?  _bruttoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoCalkowiteWaluta.ToString()},
    { Pole_ISZALICZKA , _czyZaliczka }, {Pole_ISKONCOWA , _czyKoncowa}, { Pole_IDZALICZKA , _idZal}, {Pole_IDZAMOWIENIE , _idZam }, { Pole_IDPOPZALICZKA , _idPopZal } , {Pole_NOTATKA , _notatka},
    { Pole_PODZIELNAPLATNOSC , _podzielnaplatnosc }
    };

        // Currency amounts are added only for a positive rate, which also keeps the VAT division
        // from dividing by zero. VAT in currency is computed here instead of taken from a field:
        // _vat 460 at _kurs 4.6 gives 100.
        if (_kurs > 0)
        {
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_NETTO_WALUTA, (mDanePodstawowe.MySql == 1) ? _nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoWaluta.ToString());
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_VAT_WALUTA, (mDanePodstawowe.MySql == 1) ? (_vat / _kurs).ToString().Replace(mDanePodstawowe.Przecinek, "."): (_vat / _kurs).ToString());
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_BRUTTO_WALUTA, (mDanePodstawowe.MySql == 1) ? _bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoWaluta.ToString());
        }

        // obcy is written only when it is positive; otherwise the column is left out of the
        // insert.
        if (_obcy > 0)
        {
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OBCY, _obcy);
        }

        //niekkoniecznenie nie trzeba wersji pro
        if (mDanePodstawowe.PRO == 1)
        {
            // These JPK, proof-of-sale, proof-of-purchase, transaction and fiscalized columns are
            // included only when PRO is 1.
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OZNACZENIE_JPK_VAT, _oznaczenieJpkVAT);
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OZNACZENIE_DOWODU_SPRZEDAZY, _oznaczenieDowoduSprzedazy);
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OZNACZENIE_DOWODU_ZAKUPU, _oznaczenieDowoduZakupu);
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_TRANSAKCJA_VAT, _transakcjaVat);
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_DOKUMENT_FISKALIZOWANY, _dokumentFiskalizowany);
        }

        // A new cTypDok for the same _typ is built for the purchase check below.
        DanyTypDok = new cTypDok(_typ);

    // Purchase documents (rodzaj 1) and orders (ZAM) also carry the date received and nrdokdos.
    if ((DanyTypDok.rodzaj == 1) || (DanyTypDok.Skrot == "ZAM"))
    {
        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OTRZ, (mDanePodstawowe.MySql == 1) ? _dataOtrzymania.ToString("yyyy-MM-dd"): _dataOtrzymania.ToString());
        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_NRDOKDOS, _nrdokdos);
        }

    mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok);
    }

    /// <summary>
    /// Chooses the date that numbering depends on and lets KolejnyNumerDokumentu confirm or replace
    /// the requested number. The issue date is used unless it is still default(DateTime); in that
    /// case the sale date is used.
    /// </summary>
    private void SprawdzNumerDokumentu()
    {
            DateTime data_dok;

            if (_wyst != new DateTime())
            {
                data_dok = _wyst;
            }
            else
            {
                data_dok = _sprz;
            }


        // The numbering object is built for the document type and date. SprawdzNumer receives the
        // current _nr; afterwards _nazwa holds the full document number and _nr holds
        // NumerBierzacy converted with Convert.ToInt32.
        KolejnyNumerDokumentu nowyNumer = new KolejnyNumerDokumentu(_typ, data_dok );
        nowyNumer.SprawdzNumer( _nr);
        _nazwa = nowyNumer.NumerDokumentu;
            _nr = Convert.ToInt32( nowyNumer.NumerBierzacy);
    }

    /// <summary>
    /// Updates the row Id from the current field values. Unlike Dodaj, it does not renumber, and it
    /// does not write firma, nazwa_dok, obcy or purchase VAT. It writes _status instead of 0, and
    /// it writes rate, currency and rate date only for the currency types listed below.
    /// </summary>
    public void Zapisz(int Id)
    {

        cTypDok DanyTypDok = new cTypDok(_typ);

        // Without a document number, nothing is written.
        if (String.IsNullOrEmpty(_nazwa))
        {

            return;
        }

        object[,] dane_dok = { { Pole_NAZWA, _nazwa }, { Pole_NR , _nr },

               {Pole_TYP , _typ}, {Pole_NETTOCZYBRUTTO , _nettoczybrutto}, {Pole_ZAPLACONY , _zaplacony},
               {Pole_IDKONTRAHENT , _idKontrahent}, {Pole_NAZWAKONTRAHENT , _nazwaKontrahent}, {Pole_INDEKS , _indeksKontrahent}, {Pole_OSOBA_FIZYCZNA , _osobaFizyczna},
               {Pole_ULICA , _ulica}, {Pole_NRDOMU , _nrDomu}, {Pole_NRLOKALU , _nrLokalu}, {Pole_KOD , _kodPocztowy}, {Pole_MIASTO , _miasto},
               {Pole_KRAJ , _kraj}, { Pole_KRAJ_ID , _kraj_id}, {Pole_JST , _jst},
               {Pole_NIP , _nip}, {Pole_PESEL  , _pesel}, {Pole_NRDOWODU , _nrDowodu}, {Pole_REGON , _regon},{ Pole_KRS , _krs},
                { Pole_GLN , _GLN },
               { Pole_NIP_PREFIX_UE , _nipPrefixUE }, {Pole_PLATNOSC , _platnosc },
               {Pole_WYSTAWIENIA , (mDanePodstawowe.MySql == 1) ? _wyst.ToString("yyyy-MM-dd"): _wyst.ToString()},

               {Pole_SPRZEDAZY , (mDanePodstawowe.MySql == 1) ? _sprz.ToString("yyyy-MM-dd"): _sprz.ToString()}, {Pole_TERMIN , (mDanePodstawowe.MySql == 1) ? _termin.ToString("yyyy-MM-dd"): _termin.ToString()},
               {Pole_NETTO , (mDanePodstawowe.MySql == 1) ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, "."): _netto.ToString()},
                            {Pole_VAT , (mDanePodstawowe.MySql == 1) ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, "."): _vat.ToString()},
                            {Pole_BRUTTO , (mDanePodstawowe.MySql == 1) ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."): _brutto.ToString()},
               {Pole_NETTO_ZAKUP , (mDanePodstawowe.MySql == 1) ? _nettoZakup.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoZakup.ToString()},
                            {Pole_BRUTTO_ZAKUP , (mDanePodstawowe.MySql == 1) ?  _bruttoZakup.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoZakup.ToString()},
               {Pole_MARZA , (mDanePodstawowe.MySql == 1) ? _marza.ToString().Replace(mDanePodstawowe.Przecinek, "."): _marza.ToString()},
               { Pole_OSOBA , _osoba },
               { Pole_BANK , _bank }, { Pole_OPIS , _opis }, { Pole_OPIS_DLUGA , _opis_dluga }, { Pole_WYSTAWIL , _wystawil }, { Pole_MIEJSCE , _miejsce } , { Pole_ODBIORCA , _odbiorca }, { Pole_ODBIORCA2 , _odbiorca2 },
               {Pole_ODBIORCA_NADOKUMENCIE , _odbiorcaNaDokumencie},
               {Pole_ULICAODBIORCA , _ulicaOdbiorca}, {Pole_NRDOMUODBIORCA , _nrDomuOdbiorca}, {Pole_NRLOKALUODBIORCA , _nrLokaluOdbiorca}, {Pole_KODPOCZTOWYODBIORCA , _kodPocztowyOdbiorca},
               {Pole_MIEJSCOWOSCODBIORCA , _miejscowoscOdbiorca},{Pole_KRAJODBIORCA , _krajOdbiorca}, { Pole_KRAJOD_ID , _krajIdOdbiorca},
               { Pole_NIPODBIORCA , _nipOdbiorca},{Pole_REGONODBIORCA , _regonOdbiorca},{ Pole_GLNODBIORCA , _GLNOdbiorca},
               {Pole_ZAPLACONO , (mDanePodstawowe.MySql == 1) ? _zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, "."): _zaplacono.ToString()},
                {Pole_AKTUALIZACJA , (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"): DateTime.Now.ToString()}, { Pole_PRZYCZYNA , _przyczyna },
                { Pole_BEZTERMINU , _bezterminu},
                {Pole_BEZKURSU , _bezkursu},{Pole_NROBCY , _nrobcy}, {Pole_STATUS , _status },
                { Pole_MC , _miesieczna }, { Pole_NETTO_CAL , (mDanePodstawowe.MySql == 1) ?  _nettoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoCalkowite.ToString()},
                { Pole_BRUTTO_CAL , (mDanePodstawowe.MySql == 1) ?  _bruttoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoCalkowite.ToString()},
                { Pole_NETTO_CAL_WALUTA , (mDanePodstawowe.MySql == 1) ? _nettoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoCalkowiteWaluta.ToString()},
                { Pole_BRUTTO_CAL_WALUTA , (mDanePodstawowe.MySql == 1) ?  _bruttoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoCalkowiteWaluta.ToString()},
               { Pole_ISZALICZKA , _czyZaliczka },
               {Pole_ISKONCOWA , _czyKoncowa}, { Pole_IDZALICZKA , _idZal }, { Pole_IDPOPZALICZKA , _idPopZal }, { Pole_IDZAMOWIENIE , _idZam }, {Pole_NOTATKA , _notatka } ,
               { Pole_PODZIELNAPLATNOSC , _podzielnaplatnosc }
               , { Pole_TYP_KOREKTY , _typKorekty}
               };

                    // Same rule as in Dodaj: currency amounts only for a positive rate, with VAT
                    // in currency computed as _vat / _kurs.
                    if (_kurs > 0)
                    {
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_NETTO_WALUTA, (mDanePodstawowe.MySql == 1) ? _nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _nettoWaluta.ToString());
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_VAT_WALUTA, (mDanePodstawowe.MySql == 1) ? (_vat / _kurs).ToString().Replace(mDanePodstawowe.Przecinek, "."): (_vat / _kurs).ToString());
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_BRUTTO_WALUTA, (mDanePodstawowe.MySql == 1) ? _bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."): _bruttoWaluta.ToString());
                    }




                    //    'dodatkowe pola występujące w fakturach eksportowych i zagranicznych
                    if ((DanyTypDok.Skrot == "WDT") || (DanyTypDok.Skrot == "FVW") || (DanyTypDok.Skrot == "FVWOSS") || (DanyTypDok.Skrot == "PFW") || (DanyTypDok.Skrot == "RAW"))
                    {
                        //Kurs na jaki dzień, waluta
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_KURS, (mDanePodstawowe.MySql == 1) ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."): _kurs.ToString());
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_WALUTA, _waluta);
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_ZDNIA, (mDanePodstawowe.MySql == 1) ? _zdnia.ToString("yyyy-MM-dd"): _zdnia.ToString());

                    }
                    else if ((DanyTypDok.Skrot == "KWDT") || (DanyTypDok.Skrot == "KFVW") || (DanyTypDok.Skrot == "KFVWOSS") || (DanyTypDok.Skrot == "KRAW"))
                    {
                        // Corrections of export and foreign invoices get the same rate, currency
                        // and rate-date columns as the export types in the branch above. For types
                        // in neither list, those columns keep their stored values.
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_KURS, (mDanePodstawowe.MySql == 1) ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."): _kurs.ToString());
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_WALUTA, _waluta);
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_ZDNIA, (mDanePodstawowe.MySql == 1) ? _zdnia.ToString("yyyy-MM-dd"): _zdnia.ToString());
                    }
                //niekkoniecznenie nie trzeba wersji pro
                if (mDanePodstawowe.PRO == 1)
                    {
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OZNACZENIE_JPK_VAT, _oznaczenieJpkVAT);
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OZNACZENIE_DOWODU_SPRZEDAZY, _oznaczenieDowoduSprzedazy);
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OZNACZENIE_DOWODU_ZAKUPU, _oznaczenieDowoduZakupu);
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_TRANSAKCJA_VAT, _transakcjaVat);
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_DOKUMENT_FISKALIZOWANY, _dokumentFiskalizowany);
                        
                }




                    // Same purchase-or-order rule as in Dodaj.
                    if ((DanyTypDok.rodzaj == 1) || (DanyTypDok.Skrot == "ZAM"))
                    {
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_OTRZ, (mDanePodstawowe.MySql == 1) ? _dataOtrzymania.ToString("yyyy-MM-dd"): _dataOtrzymania.ToString());
                        cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_NRDOKDOS, _nrdokdos);
                    }

                    

                    // The update targets only the row whose id equals Id.
                    string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

    }

    /// <summary>
    /// Writes only the note column; ids below 1 are ignored.
    /// </summary>
    public void ZapiszNotatke(int Id, string notatka)
    {

        if (Id < 1)
        {

            return;
        }

        object[,] dane_dok = { { Pole_NOTATKA, notatka } };

        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

    }

    /// <summary>
    /// Stores a KSeF number entered by hand, marks the document with status code 200 and a fixed
    /// detail text, and adds a log entry. The KSeF issue date is taken from the second
    /// dash-separated part of the number, read as yyyyMMdd.
    /// </summary>
    internal void ZapiszNrKSeFReczny(int Id, string KSeF)
    {


        DateTime dataWyslania = DateTime.Now;

        string[] subs = KSeF.Split('-');
        string[] format = { "yyyyMMdd" };
        try
        {
            // When the number has no dash, subs[1] throws and the catch keeps DateTime.Now. When
            // the part exists but is not a valid eight-digit date, TryParseExact sets dataWyslania
            // to DateTime.MinValue.
            DateTime.TryParseExact(subs[1], format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dataWyslania);
        }
        catch
        {

        }

        DateTime dataPotwierdzenia = DateTime.Now;



        // The id check comes after the parsing, so the number is parsed even for ids that are then
        // ignored.
        if (Id < 1)
        {

            return;
        }

        string KSeFNFz = Pole_KSEF_NR;
        string KSeFPot = Pole_KSEF_DATA_POTWIERDZENIA;
        string KSeFDet = Pole_KSEF_STATUS_DETAILS;
        string KSeFHas = Pole_KSEF_INVOICE_HASH;
        string KSeFFak = Pole_KSEF_STATUS_CODE;
        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFPot = KSeFPot + "_test";
            KSeFDet = KSeFDet + "_test";
            KSeFHas = KSeFHas + "_test";
            KSeFFak = KSeFFak + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFPot = KSeFPot + "_demo";
            KSeFDet = KSeFDet + "_demo";
            KSeFHas = KSeFHas + "_demo";
            KSeFFak = KSeFFak + "_demo";
        }

        // The MySQL confirmation time uses "H:mm:ss", so hours below 10 have no leading zero.
        // Non-MySQL backends receive the KSeF issue date as the culture's short date text.
        object[,] dane_dok = { { KSeFNFz, KSeF }, { KSeFFak, 200 },
        { KSeFDet, "Reczne wprowadznie nr KSeF"},
         {KSeFPot, (mDanePodstawowe.MySql == 1) ? dataPotwierdzenia.ToString("yyyy-MM-dd H:mm:ss"): dataPotwierdzenia.ToString()},
        {Pole_WYSTAWIENIA_KSEF, (mDanePodstawowe.MySql == 1) ? dataWyslania.ToString("yyyy-MM-dd"): dataWyslania.ToShortDateString()}};

        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

        cKSeFLog Dane_Log = new cKSeFLog() { opis = "Reczne wprowadznie nr KSeF", id_dok = Id };
        Dane_Log.Dodaj();

    }

    /// <summary>
    /// Stores the KSeF number and status returned by the service, parses the issue date the same
    /// way as ZapiszNrKSeFReczny, and logs processingDescription for the document.
    /// </summary>
    public void ZapiszNrKSeF(int Id, string KSeF, string processingDescription, int statusCode, string acquisitionTimestamp = null, string invoiceHash = "")
    {

        DateTime dataWyslania = DateTime.Now;
        string[] subs = KSeF.Split('-');
        string[] format = { "yyyyMMdd" };
        try
        {
            DateTime.TryParseExact(subs[1], format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dataWyslania);
        }
        catch
        {

        }

        DateTime dataPotwierdzenia;

        // A given acquisitionTimestamp is parsed as a date with offset and converted to local
        // time; without one, the current time is stored.
        if (acquisitionTimestamp != null)
        {
            dataPotwierdzenia = DateTimeOffset.Parse(acquisitionTimestamp).LocalDateTime;
        }
        else
        {
            dataPotwierdzenia = DateTime.Now;
        }

        if (Id < 1)
        {

            return;
        }

        string KSeFNFz = Pole_KSEF_NR;
        string KSeFPot = Pole_KSEF_DATA_POTWIERDZENIA;
        string KSeFDet = Pole_KSEF_STATUS_DETAILS;
        string KSeFHas = Pole_KSEF_INVOICE_HASH;
        string KSeFFak = Pole_KSEF_STATUS_CODE;
        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFPot = KSeFPot + "_test";
            KSeFDet = KSeFDet + "_test";
            KSeFHas = KSeFHas + "_test";
            KSeFFak = KSeFFak + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFPot = KSeFPot + "_demo";
            KSeFDet = KSeFDet + "_demo";
            KSeFHas = KSeFHas + "_demo";
            KSeFFak = KSeFFak + "_demo";
        }

        object[,] dane_dok = { { KSeFNFz, KSeF }, { KSeFDet, processingDescription }, { KSeFFak, statusCode },
        {KSeFPot, (mDanePodstawowe.MySql == 1) ? dataPotwierdzenia.ToString("yyyy-MM-dd H:mm:ss"): dataPotwierdzenia.ToString()},
        {Pole_WYSTAWIENIA_KSEF, (mDanePodstawowe.MySql == 1) ? dataWyslania.ToString("yyyy-MM-dd"): dataWyslania.ToShortDateString()}};

        // The hash column is written only for a non-empty invoiceHash, so a previously stored hash
        // is not cleared.
        if (!string.IsNullOrEmpty(invoiceHash))
        {
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFHas, invoiceHash);
        }


        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

        cKSeFLog Dane_Log = new cKSeFLog() { opis = processingDescription, id_dok = Id };
        Dane_Log.Dodaj();

    }

    /// <summary>
    /// Marks a document as issued offline: detail and description "OFFLINE", status code 50, the
    /// offline flag set, and the KSeF issue date set to today. The KSeF number column is not
    /// written, and OdswiezWszytkieOfflineKsef selects rows in exactly this state.
    /// </summary>
    public void ZapiszOffline(int Id)
    {
        DateTime dataWysylki = DateTime.Now;
        if (Id < 1)
        {

            return;
        }

        string KSeFNFz = Pole_KSEF_NR;
        string KSeFDet = Pole_KSEF_STATUS_DETAILS;
        string KSeFDesc = Pole_KSEF_STATUS_DESCRIPTION;
        string KSeFFak = Pole_KSEF_STATUS_CODE;
        string KSeFOff = Pole_KSEF_OFFLINE;
        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFDet = KSeFDet + "_test";
            KSeFOff = KSeFOff + "_test";
            KSeFFak = KSeFFak + "_test";
            KSeFDesc = KSeFDesc + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFDet = KSeFDet + "_demo";
            KSeFOff = KSeFOff + "_demo";
            KSeFFak = KSeFFak + "_demo";
            KSeFDesc = KSeFDesc + "_demo";
        }


        // The status code is sent here as the text "50", while the other methods send integers.
        object[,] dane_dok = { { KSeFDet, "OFFLINE" },
        {KSeFDesc, "OFFLINE"},
        {KSeFFak, "50"},
            {KSeFOff, true},
        {Pole_WYSTAWIENIA_KSEF,(mDanePodstawowe.MySql == 1) ? dataWysylki.ToString("yyyy-MM-dd"): dataWysylki.ToShortDateString()}};


        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

        cKSeFLog Dane_Log = new cKSeFLog() { opis = "OFFLINE", id_dok = Id };
        Dane_Log.Dodaj();

    }


    /// <summary>
    /// Stores one invoice status reply. Code 440 is handled separately: the KSeF number is then
    /// taken from the first detail text instead of from KsefNumber.
    /// </summary>
    public void ZapiszNrKSeF2(int id, ZaldeVel.Ksef2.SessionInvoiceStatusResponse status)
    {
        if (id < 1)
            return;

        string gflNrKSeF = "";
        DateTime dataWystawieniakSEF = default;
        string[] czesciNumeruKSeF;
        if (status.Status.Code == 440)
        {
            // The pattern captures the run of non-space characters after "o numerze KSeF:",
            // allowing spaces in between. Null Details is matched as an empty string, which gives
            // no match and leaves the number empty.
            System.Text.RegularExpressions.Match dopasowanie = System.Text.RegularExpressions.Regex.Match(status.Status.Details != null ? status.Status.Details.FirstOrDefault() : "", @"o numerze KSeF:\s*([^\s]+)");
            if (dopasowanie.Success)
            {
                gflNrKSeF = dopasowanie.Groups[1].Value;
            }
        }
        else
            gflNrKSeF = status.KsefNumber ?? "";

        // The issue date is parsed only when a number was found; otherwise dataWystawieniakSEF
        // stays default and its column is skipped further down.
        if (gflNrKSeF != "")
        {
            czesciNumeruKSeF = gflNrKSeF.Split('-');
            string[] format = { "yyyyMMdd" };
            try
            {
                DateTime.TryParseExact(czesciNumeruKSeF[1], format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dataWystawieniakSEF);
            }
            catch
            {

            }
        }

        string KSeFNFz = Pole_KSEF_NR;
        string KSeFPot = Pole_KSEF_DATA_POTWIERDZENIA;
        string KSeFDet = Pole_KSEF_STATUS_DETAILS;
        string KSeFHas = Pole_KSEF_INVOICE_HASH;
        string KSeFFak = Pole_KSEF_STATUS_CODE;
        string KSeFDesc = Pole_KSEF_STATUS_DESCRIPTION;

        //środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFPot = KSeFPot + "_test";
            KSeFDet = KSeFDet + "_test";
            KSeFHas = KSeFHas + "_test";
            KSeFFak = KSeFFak + "_test";
            KSeFDesc = KSeFDesc + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFPot = KSeFPot + "_demo";
            KSeFDet = KSeFDet + "_demo";
            KSeFHas = KSeFHas + "_demo";
            KSeFFak = KSeFFak + "_demo";
            KSeFDesc = KSeFDesc + "_demo";
        }

        // The detail column is always written, as the first detail or "" when Details is null, so
        // a reply without details clears the earlier text.
        object[,] dane_dok = { { KSeFDet, status.Status.Details != null ? status.Status.Details.FirstOrDefault() : "" }
        };

        if (dataWystawieniakSEF != default)
        {
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, Pole_WYSTAWIENIA_KSEF, (mDanePodstawowe.MySql == 1) ? dataWystawieniakSEF.ToString("yyyy-MM-dd") : dataWystawieniakSEF.ToShortDateString());
        }
        // The acquisition date is stored in local time and only when the reply carries one.
        if (status.AcquisitionDate.HasValue)
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFPot, (mDanePodstawowe.MySql == 1) ? status.AcquisitionDate.Value.LocalDateTime.ToString("yyyy-MM-dd H:mm:ss") : status.AcquisitionDate.Value.LocalDateTime.ToString());

        // The hash bytes are stored as Base64 text.
        if (status.InvoiceHash != null)
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFHas, Convert.ToBase64String(status.InvoiceHash));

        if (!string.IsNullOrEmpty(status.KsefNumber))
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFNFz, status.KsefNumber);
        // A code of 0 or below leaves the stored status code unchanged.
        if (status.Status.Code > 0)
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFFak, status.Status.Code);
        // For code 440, the extracted number is written to the number column and appended to the
        // description after a space.
        if (status.Status.Code == 440)
        {
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFNFz, gflNrKSeF);
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFDesc, status.Status.Description + " " + gflNrKSeF);
        }
        else
        {
            cFunkcje.DodajPoleDoTablicy(ref dane_dok, KSeFDesc, status.Status.Description ?? "");
        }


        string warunekSql = " id=" + id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);


        // The log uses the first detail and falls back to the description only when Details is
        // null.
        cKSeFLog Dane_Log = new cKSeFLog() { opis = status.Status.Details == null ? status.Status.Description ?? "" : status.Status.Details.FirstOrDefault(), id_dok = id };
        Dane_Log.Dodaj();
    }

    /// <summary>
    /// Undoes a submission: number and reference become empty text, the status code becomes 0,
    /// details and description come from the arguments, and the send date is cleared (null for
    /// MySQL, DBNull.Value otherwise). The log gets statusDescription, or a fixed text when that is
    /// empty.
    /// </summary>
    public void UsunWysylkeNrKSeF(int Id, string statusDescription, string statusDetails)
    {

        if (Id < 1)
        {

            return;
        }

        string KSeFNFz = Pole_KSEF_NR;
        string KSeFRef = Pole_KSEF_REFERENCE_NUMBER;
        string KSeFFak = Pole_KSEF_DATA_WYSYLKI;

        string KSeFDet = Pole_KSEF_STATUS_DETAILS;
        string KSeFDesc = Pole_KSEF_STATUS_DESCRIPTION;
        string KSeFStat = Pole_KSEF_STATUS_CODE;

        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFFak = KSeFFak + "_test";
            KSeFRef = KSeFRef + "_test";
            KSeFStat = KSeFStat + "_test";
            KSeFDet = KSeFDet + "_test";
            KSeFDesc = KSeFDesc + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFFak = KSeFFak + "_demo";
            KSeFRef = KSeFRef + "_demo";
            KSeFStat = KSeFStat + "_demo";


            KSeFDet = KSeFDet + "_demo";
            KSeFDesc = KSeFDesc + "_demo";
        }


        // Emptying the reference takes the row out of OdswiezWszytkieNieOdebraneKsef and out of
        // the CzySaBezNrKsef count.
        object[,] dane_dok = { { KSeFNFz, ""},
        { KSeFRef, ""},
        { KSeFDet, statusDetails },
        { KSeFDesc, statusDescription },
        { KSeFStat, 0 },
        {KSeFFak,  (mDanePodstawowe.MySql == 1) ? null : DBNull.Value } };


        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

        cKSeFLog Dane_Log = new cKSeFLog() { opis = !string.IsNullOrEmpty(statusDescription) ? statusDescription : "Odrzucenie żądania wysłania do KSeF", id_dok = Id };
        Dane_Log.Dodaj();
    }

    /// <summary>
    /// Records that a document was sent: send time now, status code 50 and the description "Wysłano
    /// do KSeF", plus a log entry. Since 50 is below 200, a row with a reference number is then
    /// picked up by OdswiezWszytkieNieOdebraneKsef.
    /// </summary>
    public void ZapiszWysylkeDoKSeF(int Id)
    {
        if (Id < 1)
        {

            return;
        }

        string KSeFFak = Pole_KSEF_DATA_WYSYLKI;

        string KSeFStat = Pole_KSEF_STATUS_CODE;
        string KSeFDesc = Pole_KSEF_STATUS_DESCRIPTION;


        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFFak = KSeFFak + "_test";
            KSeFStat = KSeFStat + "_test";
            KSeFDesc = KSeFDesc + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFFak = KSeFFak + "_demo";
            KSeFStat = KSeFStat + "_demo";
            KSeFDesc = KSeFDesc + "_demo";
        }


        object[,] dane_dok = { { KSeFFak, (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd H:mm:ss") : DateTime.Now.ToString() }, { KSeFStat, 50 }, { KSeFDesc, "Wysłano do KSeF" } };


        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

        cKSeFLog Dane_Log = new cKSeFLog() { opis = "Wysłano do KSeF", id_dok = Id };
        Dane_Log.Dodaj();
    }



    /// <summary>
    /// Stores the reference number and KSeF id returned on submission, writing
    /// processingDescription to both the detail and the description columns. invoiceHash is written
    /// even when it is null, unlike in ZapiszNrKSeF.
    /// </summary>
    public void ZapiszRefenceNumberDoKSeF(int Id, int idKsef, string referenceNumberKSef, string processingDescription = "Przesłany do KSeF", string invoiceHash = null)
    {

        if (Id < 1)
        {

            return;
        }

        string KSeFNFz = Pole_KSEF_REFERENCE_NUMBER;
        string KSeFIdk = Pole_KSEF_ID;

        string KSeFDet = Pole_KSEF_STATUS_DETAILS;
        string KSeFDesc = Pole_KSEF_STATUS_DESCRIPTION;
        string KSeFHas = Pole_KSEF_INVOICE_HASH;

        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFIdk = KSeFIdk + "_test";
            KSeFDet = KSeFDet + "_test";
            KSeFHas = KSeFHas + "_test";
            KSeFDesc = KSeFDesc + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFIdk = KSeFIdk + "_demo";
            KSeFDet = KSeFDet + "_demo";
            KSeFHas = KSeFHas + "_demo";
            KSeFDesc = KSeFDesc + "_demo";
        }

        object[,] dane_dok = { { KSeFDet, processingDescription }
        ,{ KSeFDesc, processingDescription }, { KSeFNFz, referenceNumberKSef }, { KSeFIdk, idKsef }, { KSeFHas, invoiceHash } };


        string warunekSql = " id=" + Id.ToString();

        mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

        cKSeFLog Dane_Log = new cKSeFLog() { opis = processingDescription, id_dok = Id };
        Dane_Log.Dodaj();

    }


    /// <summary>
    /// Follows the skorygowany links backwards and returns the id of the first document in the
    /// correction chain. Example: 30 points to 20, 20 points to 10, and 10 has 0, so 30 gives 10.
    /// Each step is one query and one recursion level, and the chain must end at a row whose value
    /// is 0 or below.
    /// </summary>
    public int PierwszyDokKorygowany(int id)
    {


        cDok Dane_dok = new cDok();
        Dane_dok.CzyJestDokumentPoId(id);

        IZestawRekordowService Zap_dok = new ZestawRekordowService("select *" +
                ""
       + "" + "" + " from dok " + ""
       + "" +
                " where id=" + id.ToString() + ""); //'wiadomo na jaki się koryguje

        if (Zap_dok.wartoscCalkowita(Pole_SKORYGOWANY) > 0)
        {

            id = PierwszyDokKorygowany(Zap_dok.wartoscCalkowita(Pole_SKORYGOWANY));

        }
        return id;
    }

    /// <summary>
    /// Mirror of PierwszyDokKorygowany that follows korekta forward to the latest correction: 10
    /// points to 20, 20 points to 30, and 30 has 0, so 10 gives 30.
    /// </summary>
    public int OstatniDokKorygowany(int id)
    {


        cDok Dane_dok = new cDok();
        Dane_dok.CzyJestDokumentPoId(id);

        IZestawRekordowService Zap_dok = new ZestawRekordowService("select *" +
                ""
       + "" + "" + " from dok " + ""
       + "" +
                " where id=" + id.ToString() + ""); //'wiadomo na jaki się koryguje

        if (Zap_dok.wartoscCalkowita(Pole_KOREKTA) > 0)
        {

            id = OstatniDokKorygowany(Zap_dok.wartoscCalkowita(Pole_KOREKTA));

        }
        return id;
    }

    /// <summary>
    /// Returns the id and the ids of its later corrections as comma-separated text. With 10
    /// pointing to 20 and 20 pointing to 30, the result is "10,20,30".
    /// </summary>
    public string IdDokIKorekty(int id, int iddok = 0)
    {


        cDok Dane_dok = new cDok();
        Dane_dok.CzyJestDokumentPoId(id);


        string rezult;

        string zapytanieSQL;
        // With iddok set, a row is read only when its id is below iddok, so the korekta link of an
        // id at or above iddok is not followed from that query.
        if (iddok == 0)
        {
            zapytanieSQL = "select *" +
                        ""
               + "" + "" + " from dok " + ""
               + "" +
                        " where id=" + id.ToString() + ""; //'wiadomo na jaki się koryguje
        }
        else
        {
            zapytanieSQL = "select *" +
                        ""
               + "" + "" + " from dok " + ""
               + "" +
                        " where id=" + id.ToString() + "" +
                       " and id <" + iddok.ToString() + ""; //'wiadomo na jaki się koryguje
        }

        IZestawRekordowService Zap_dok = new ZestawRekordowService(zapytanieSQL);

        // Each id is added before its row is read, so every visited id appears in the list. rezult
        // is never empty at this point, so the separator is always a comma.
        rezult = id.ToString();
        if (Zap_dok.wartoscCalkowita(Pole_KOREKTA) > 0)
        {

            rezult = rezult + (rezult != "" ? "," : "") + IdDokIKorekty(Zap_dok.wartoscCalkowita(Pole_KOREKTA), iddok);

        }

        return rezult;
    }


    /// <summary>
    /// Reports whether any document has a reference number but no KSeF number yet. There is no
    /// firma filter, so all firms in the table are checked.
    /// </summary>
    internal bool CzySaBezNrKsef()
    {
        string KSeFNFz = Pole_KSEF_NR;
        string KSeFRef = Pole_KSEF_REFERENCE_NUMBER;

        //    'środowisko demo
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFNFz = KSeFNFz + "_test";
            KSeFRef = KSeFRef + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFNFz = KSeFNFz + "_demo";
            KSeFRef = KSeFRef + "_demo";
        }


        string zapytanieSQL = "select *" +
                        ""
               + "" + "" + " from dok " + ""
               + "" +
                        " where (" + KSeFNFz + "= '' or " + KSeFNFz + "  is null)" +
                        " and " + KSeFRef + " <>'' ";


        daneZBazy = new ZestawRekordowService(zapytanieSQL);
        if (daneZBazy.Ilosc() > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True when the first row linked to order m_Id through idzam has a positive id.
    /// </summary>
    internal static bool CzySaDokumentyDoZamowienia(int m_Id)
    {
        IZestawRekordowService Zap_pom = new ZestawRekordowService("select id" +
                                ""
       + "" + "" + " from dok " + ""
       + "" +
                       " where idzam=" + m_Id.ToString() + "");

        if (Zap_pom.wartoscCalkowita("id") > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Lists the numbers of all later corrections of idDok, one per line and without idDok's own
    /// number, by following korekta links. With 10 pointing to 20 and 20 pointing to 30, the result
    /// is the number of 20, a newline, the number of 30 and a newline. An id of 0, or a document
    /// without korekta, gives "".
    /// </summary>
    internal static string pobierzNazwaDokumentuKorygowanego(int idDok)
    {
        if (idDok == 0)
        {
            return "";
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(idDok);

        if (dok.korekta > 0)
        {
            dok.CzyJestDokumentPoId(dok.korekta);
            // After the reload, dok.id is the correction's id, so the recursion continues from
            // there.
            return dok.nazwa + "\n" + pobierzNazwaDokumentuKorygowanego(dok.id);
        }

        return "";
    }

    /// <summary>
    /// For a corrected document, returns "Skorygowany" and a newline followed by the number of the
    /// first document in its chain, found with PierwszyDokKorygowany; otherwise returns "".
    /// </summary>
    internal static string pobierzNazwaDokumentuSkorygowanego(int idDok)
    {
        if (idDok == 0)
        {
            return "";
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(idDok);

        if (dok.skorygowany > 0)
        {
            int iddokPo=dok.PierwszyDokKorygowany( idDok);
            dok.CzyJestDokumentPoId(iddokPo);
            return "Skorygowany \n"+dok.nazwa;
        }

        return "";
    }

    /// <summary>
    /// Returns the number of the order the document points to through idZam, or "" when either the
    /// id or idZam is 0.
    /// </summary>
    internal static string pobierzNazwaZamowieniaDlaDokumentu(int idDok)
    {
        if (idDok == 0)
        {
            return "";
        }

        cDok dok = new cDok();
        dok.CzyJestDokumentPoId(idDok);

        if (dok.idZam == 0)
        {
            return "";
        }

        dok.CzyJestDokumentPoId(dok.idZam);
        return dok.nazwa;
    }

    /// <summary>
    /// Returns the numbers of all documents linked to the order, each followed by a newline, or ""
    /// when none is linked.
    /// </summary>
    internal static string pobierzDokumentyDlaZamowienia(int idZamowienie)
    {
        if (idZamowienie == 0)
        {
            return "";
        }


        string zwrot = "";
        IZestawRekordowService Zap_pom = new ZestawRekordowService("select id , nazwa" +
                                ""
       + "" + "" + " from dok " + ""
       + "" +
                       " where idzam=" + idZamowienie.ToString() + "");

        // The count check lets an empty result return "" without stepping through records.
        if (Zap_pom.Ilosc() > 0)
        {
            while (!Zap_pom.czyKoniec())
            {
                zwrot = zwrot + Zap_pom.wartoscTekstowa(Pole_NAZWA) + "\n";

                Zap_pom.nastepnyRekord();
            }
        }

        return zwrot;
    }


    /// <summary>
    /// True when the row id_insert is missing, or when its number occurs at most once in the table.
    /// The count compares nazwa with LIKE against the escaped number and has no firma filter.
    /// </summary>
    internal bool SpawdzCzyNumerJestTylkoRazDlaID(int id_insert)
    {
        string zapytanieSQL = "select * from dok " +
            " where id = " + id_insert.ToString() + " ";


        // This replaces daneZBazy, so callers that relied on the previous record set must reload
        // it.
        daneZBazy = new ZestawRekordowService(zapytanieSQL);
        if (daneZBazy.czyKoniec())
        {
            return true;
        }


         zapytanieSQL = "select count(id) as l" +
            " from dok " +
            " where nazwa like '" + cFunkcje.KonwersjaDoSql(daneZBazy.wartoscTekstowa(Pole_NAZWA)) + "' ";

        if (((IZestawRekordowService)new ZestawRekordowService(zapytanieSQL)).wartoscCalkowita("l") > 1)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Gives a document a new number when its number is shared with another row, and repeats until
    /// the check passes. The new number comes from KolejnyNumerDokumentu for the row's type and
    /// issue date. SprawdzNumer receives this instance's _nr, not the row's, and both _nazwa and
    /// _nr of this instance are overwritten.
    /// </summary>
    internal void PoprawNumerNaKolejnyJezeliJestTenSamNumer(int id_insert)
        {
        if (!SpawdzCzyNumerJestTylkoRazDlaID(id_insert))
        {
            string zapytanieSQL = "select * from dok " +
            " where id = " + id_insert.ToString() + " ";


            daneZBazy = new ZestawRekordowService(zapytanieSQL);
            if (daneZBazy.czyKoniec())
            {
                return;
            }


            KolejnyNumerDokumentu nowyNumer = new KolejnyNumerDokumentu(daneZBazy.wartoscCalkowita(Pole_TYP), daneZBazy.wartoscData(Pole_WYSTAWIENIA));
            nowyNumer.SprawdzNumer(_nr);
            _nazwa = nowyNumer.NumerDokumentu;
            _nr = Convert.ToInt32(nowyNumer.NumerBierzacy);
            object[,] dane_dok = { { Pole_NAZWA, _nazwa },
                { Pole_NR , _nr } };


            string warunekSql = " id=" + id_insert.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", dane_dok, warunekSql);

            // Each recursion re-reads the row and counts again; it stops once the stored number is
            // unique.
            if (!SpawdzCzyNumerJestTylkoRazDlaID(id_insert))
            {
                PoprawNumerNaKolejnyJezeliJestTenSamNumer(id_insert);
            }
        }
    }

    /// <summary>
    /// Loads the current firm's documents that have a reference number and a status code below 200,
    /// ordered by id, and moves to the first record so the caller can step through them. A NULL
    /// status code does not satisfy "&lt; 200" in SQL, so such rows are left out.
    /// </summary>
    internal void OdswiezWszytkieNieOdebraneKsef()
    {
        string KSeFStat = Pole_KSEF_STATUS_CODE;
        string KSeFRef = Pole_KSEF_REFERENCE_NUMBER;
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFStat = KSeFStat + "_test";
            KSeFRef = KSeFRef + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFStat = KSeFStat + "_demo";
            KSeFRef = KSeFRef + "_demo";
        }
        // The table name comes from Pole_NazwaTabeli, and rows are limited to
        // mDanePodstawowe.IDFirmy.
        string zapytaniSQL = $"select * from {Pole_NazwaTabeli} " +
            $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
            $" and {KSeFRef} <> '' " +
            $" and {KSeFStat} < 200 " +
            $" order by id";

        daneZBazy = new ZestawRekordowService(zapytaniSQL);
        pierwszyRekord();
    }

    /// <summary>
    /// Loads the current firm's documents left in the offline state written by ZapiszOffline
    /// (status 50, offline flag true), ordered by id and positioned on the first record.
    /// </summary>
    internal void OdswiezWszytkieOfflineKsef()
    {
        string KSeFStat = Pole_KSEF_STATUS_CODE;
        string KSeFOffline = Pole_KSEF_OFFLINE;
        if (mDanePodstawowe.SrodowiskoKSeF == 1)
        {
            KSeFStat = KSeFStat + "_test";
            KSeFOffline = KSeFOffline + "_test";
        }
        else if (mDanePodstawowe.SrodowiskoKSeF == 2)
        {
            KSeFStat = KSeFStat + "_demo";
            KSeFOffline = KSeFOffline + "_demo";
        }
        string zapytaniSQL = $"select * from {Pole_NazwaTabeli} " +
            $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
            $" and {KSeFStat} = 50 " +
            $" and {KSeFOffline} = true " +
            $" order by id";

        daneZBazy = new ZestawRekordowService(zapytaniSQL);
        pierwszyRekord();
    }
}
}
