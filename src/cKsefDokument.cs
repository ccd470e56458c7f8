/*
 * Stores, looks up and lists KSeF invoice records in the cKsefDokumentBaza.Table table, and builds
 * the verification links and QR blocks shown with an invoice. Instance lookups such as
 * CzyJestKsefNumber, CzyJestDokumentPoId and OstatniaData leave their result in the shared
 * daneZBazy field, so each call replaces the previous one's result. Dodaj saves the current record
 * fields and keeps the value returned by the save call in mId_insert. Static methods update single
 * columns by row id, or return DataTable lists filtered by KSeF environment and record type. Where
 * the SQL dialects differ, the text is built in two forms chosen by the mDanePodstawowe.MySql
 * flag. The URL helpers pick the host from mDanePodstawowe.SrodowiskoKSeF, and the certificate
 * variant signs its own path with the signing certificate's key.
 */
using ZaldeVel.Class;
using ZaldeVel.Ksef2.Auth;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ZaldeVel
{
    /// <summary>
    /// Adds database access and link building to cKsefDokumentPola; the Pole_ names used throughout
    /// are column names defined there.
    /// </summary>
    internal class cKsefDokument : cKsefDokumentPola
    {
        #region Obsluga rekordu

        /// <summary>
        /// Returns the latest acquisitionDate stored for the current company, KSeF environment and
        /// seller NIP with the given record type. Returns DateTime.MinValue when the value read
        /// back is not later than the early cut-off below.
        /// </summary>
        internal DateTime OstatniaData(int typ)
        {
            //acquisitionDate wg dokumentacji to data otrzymania faktury przez backend KSeF
            string zapytanie = $"select max({Pole_acquisitionDate}) as data " +
                                $" from {cKsefDokumentBaza.Table} " +
                                $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                                $" and {Pole_SRODOWISKO_KSEF} = {mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                $" and {Pole_NIP_SPRZEDAWCY} = '{mDanePodstawowe.nipFirmy}' " +
                                $" and {Pole_TYP} = {typ.ToString()}";

            // The query result replaces whatever daneZBazy held before, so a lookup kept there by
            // CzyJestKsefNumber or CzyJestDokumentPoId is lost.
            daneZBazy = new ZestawRekordowService(zapytanie);

            // Any value at or before the cut-off is treated as no date at all, so callers test for
            // DateTime.MinValue rather than for an old timestamp.
            if (daneZBazy.wartoscData("data") > new DateTime(1990, 1, 1))
                return daneZBazy.wartoscData("data");
            else
                return DateTime.MinValue;
        }
        /// <summary>
        /// Looks up rows of the current company with the given KSeF number and leaves them in
        /// daneZBazy. An empty or null number sets daneZBazy to null without querying, so callers
        /// must test for null. The match does not restrict environment or seller NIP.
        /// </summary>
        internal void CzyJestKsefNumber(string ksefNumber)
        {

            string zapytanie = null;

            if (!string.IsNullOrEmpty(ksefNumber))
            {
                // The number is pasted into a quoted SQL literal, so single quotes are doubled in
                // every dialect. With the MySql flag set, backslashes are also doubled, since that
                // dialect treats a backslash as an escape inside quotes. For example, A'B\1
                // becomes A''B\\1 there and A''B\1 otherwise.
                string bezpiecznyNumer = ksefNumber;
                if (mDanePodstawowe.MySql == 1)
                    bezpiecznyNumer = bezpiecznyNumer.Replace("\\", "\\\\");
                bezpiecznyNumer = bezpiecznyNumer.Replace("'", "''");

                zapytanie = $"select * from {cKsefDokumentBaza.Table} " +
                                $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                                $" and {Pole_ksefNumber} = '{bezpiecznyNumer}'";

                daneZBazy = new ZestawRekordowService(zapytanie);
            }
            else
                daneZBazy = null;
        }
        /// <summary>
        /// Saves one row built from the current field values plus the company id, environment and
        /// seller NIP taken from mDanePodstawowe. The XML column is not part of this set and is
        /// written separately by ZapiszXml.
        /// </summary>
        public void Dodaj()
        {
            // Each entry pairs a column name with its value. With the MySql flag set, dates are
            // written as yyyy-MM-dd and timestamps as yyyy-MM-dd H:mm:ss, and amounts have
            // Przecinek swapped for a dot; if Przecinek is a comma, 1234,56 becomes 1234.56.
            // Otherwise the culture ToString form is passed. Null currency, invoicingMode,
            // formCode, schemaVersion and systemCode are stored as empty strings.
            object[,] StaleParametry = {
                { Pole_FIRMA,                   mDanePodstawowe.IDFirmy },
                { Pole_TYP,                     _typ },
                { Pole_invoiceNumber,           _invoiceNumber},
                { Pole_ksefNumber,              _ksefNumber},
                { Pole_invoicingDate,           mDanePodstawowe.MySql == 1 ? _invoicingDate.ToString("yyyy-MM-dd") : _invoicingDate.ToString()},
                { Pole_issueDate,               mDanePodstawowe.MySql == 1 ? _issueDate.ToString("yyyy-MM-dd") : _issueDate.ToString()},
                { Pole_acquisitionDate,         mDanePodstawowe.MySql == 1 ? _acquisitionDate.ToString("yyyy-MM-dd H:mm:ss") :  _acquisitionDate.ToString()},
                { Pole_permanentStorageDate,    mDanePodstawowe.MySql == 1 ? _permanentStorageDate.ToString("yyyy-MM-dd H:mm:ss") : _permanentStorageDate.ToString()},
                { Pole_invoiceHash,             _invoiceHash},
                { Pole_hashOfCorrectedInvoice,  _hashOfCorrectedInvoice},
                { Pole_nip,                     _nip},
                { Pole_Nazwa,                   _nazwa},
                { Pole_seller,                  _seller},
                { Pole_buyer,                   _buyer},
                { Pole_subjectTo_OLD,          _subjectTo_OLD},
                { Pole_subjectToKList_OLD,     _subjectToKList_OLD},
                { Pole_thirdSubjects,           _thirdSubjects},
                { Pole_authorizedSubject,       _authorizedSubject},
                { Pole_netAmount,               mDanePodstawowe.MySql == 1 ? _netAmount.ToString().Replace(mDanePodstawowe.Przecinek, ".") :  _netAmount.ToString() },
                { Pole_vatAmount,               mDanePodstawowe.MySql == 1 ? _vatAmount.ToString().Replace(mDanePodstawowe.Przecinek, ".") :  _vatAmount.ToString() },
                { Pole_grossAmount,             mDanePodstawowe.MySql == 1 ? _grossAmount.ToString().Replace(mDanePodstawowe.Przecinek, ".") :  _grossAmount.ToString() },
                { Pole_currency,                (_currency!=null?_currency:"") },
                { Pole_invoicingMode,           (_invoicingMode!=null?_invoicingMode:"") },
                { Pole_SRODOWISKO_KSEF,         mDanePodstawowe.SrodowiskoKSeF },
                { Pole_NIP_SPRZEDAWCY,          mDanePodstawowe.nipFirmy },
                { Pole_FA_P17_ANNOTATION_OLD,   _faP17Annotation_OLD},
                { Pole_invoiceType,             _invoiceType },
                { Pole_formCode,                _formCode ?? ""},
                { Pole_schemaVersion,           _schemaVersion ?? "" },
                { Pole_systemCode,              _systemCode ?? "" },
                { Pole_isSelfInvoicing,         _isSelfInvoicing },
                { Pole_hasAttachment,           _hasAttachment }

            };


            // Called with an empty condition, whereas the update methods below pass an id= clause;
            // the returned value is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy(cKsefDokumentBaza.Table, StaleParametry, "");
        }
        /// <summary>
        /// Sets only the XML column of the row with this id to the current xml field.
        /// </summary>
        internal void ZapiszXml(int id)
        {
            object[,] StaleParametry = {
                { Pole_XML, _xml  }
            };
            string UpdateWhere = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy(cKsefDokumentBaza.Table, StaleParametry, UpdateWhere);

        }
        /// <summary>
        /// Overwrites the note of one row; ids below 1 are ignored. The note feeds the czynotatka
        /// column of the list queries, which shows N for any non-empty note.
        /// </summary>
        public static void ZapiszNotatke(int Id, string Notatka)
        {
            if (Id < 1)
                return;

            object[,] StaleParametry = {

                { Pole_NOTATKA, Notatka}
            };
            string UpdateWhere = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy(cKsefDokumentBaza.Table, StaleParametry, UpdateWhere);
        }
        /// <summary>
        /// Links a stored KSeF row to a purchase document by writing the document's id and number;
        /// row ids below 1 are ignored.
        /// </summary>
        public static void ZapiszIdDokumentZakupowy(int Id, int idDokZakupowy, string nrDokZakupowy)
        {
            if (Id < 1)
                return;

            object[,] StaleParametry = {

                { Pole_ID_DOK, idDokZakupowy},
                { Pole_NUMER_DOK, nrDokZakupowy}
            };
            string UpdateWhere = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy(cKsefDokumentBaza.Table, StaleParametry, UpdateWhere);

        }
        /// <summary>
        /// Undoes ZapiszIdDokumentZakupowy for every row linked to the given purchase document id,
        /// matched on id_dok rather than on row id, so several rows can be cleared at once. The id
        /// is reset to 0 and the number to an empty string, and 0 makes CzyJestZakup report false.
        /// </summary>
        public static void UsunInforamcjeODokumencieZakupowym(int idDokZakupowy)
        {
            if (idDokZakupowy < 1)
                return;

            object[,] StaleParametry = {

                { Pole_ID_DOK, 0},
                { Pole_NUMER_DOK, ""}
            };
            string UpdateWhere = " id_dok=" + idDokZakupowy.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy(cKsefDokumentBaza.Table, StaleParametry, UpdateWhere);
        }
        /// <summary>
        /// Loads the row with this id into daneZBazy; ids of 0 or less set daneZBazy to null
        /// without a query.
        /// </summary>
        internal void CzyJestDokumentPoId(int id)
        {
            if (id > 0)
            {
                string zapytanie = $"select * from {cKsefDokumentBaza.Table} where id=" + id.ToString();
                daneZBazy = new ZestawRekordowService(zapytanie);
            }
            else
                daneZBazy = null;
        }
        /// <summary>
        /// True only for a positive idDok; 0, as written by UsunInforamcjeODokumencieZakupowym, and
        /// negative values give false.
        /// </summary>
        internal bool CzyJestZakup()
        {
            if (idDok > 0)
                return true;
            return false;
        }

        #endregion
        #region Heper
        /// <summary>
        /// Returns the type 3 rows for the current environment and seller NIP, newest
        /// acquisitionDate first, with id breaking ties. przedzialCzasu is appended as raw SQL
        /// after the last condition, so it must be empty or start with and. Any exception is logged
        /// through cLogiBledow and null is returned, so callers must check for null.
        /// </summary>
        internal static DataTable PobierzPodmiotuInnego(string przedzialCzasu)
        {
            try
            {
                string zapytanie = "";

                // The branches differ in the conditional function: if() for the MySql dialect, and
                // IIf with a bracketed column for the other. Both yield N when the note is
                // non-empty and an empty string otherwise.
                if (mDanePodstawowe.MySql == 1)
                {
                    zapytanie = $"select id, " +
                                $" {Pole_invoiceType}, " +
                                $" {Pole_invoiceNumber}," +
                                $" {Pole_ksefNumber}," +
                                $" if({Pole_NOTATKA}<>'','N','') as czynotatka ," +
                                $" {Pole_invoicingDate}," +
                                $" {Pole_issueDate}," +
                                $" {Pole_Nazwa}," +
                                $" {Pole_nip}," +
                                $" {Pole_netAmount}," +
                                $" {Pole_grossAmount}," +
                                $" {Pole_currency}," +
                                $" {Pole_invoicingMode}," +
                                $" {Pole_NUMER_DOK} " +
                                    $" from {cKsefDokumentBaza.Table} " +
                                    $" where {Pole_SRODOWISKO_KSEF}={mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                    $" and {Pole_NIP_SPRZEDAWCY} = '{mDanePodstawowe.nipFirmy}' " +
                                    $" and {Pole_TYP}=3 " +
                                    $" {przedzialCzasu} " +
                                    $" order by {Pole_acquisitionDate} desc , " +
                                    $" id desc  ";
                }
                else
                {
                    zapytanie = $"select id," +
                                $" {Pole_invoiceType}, " +
                                $" {Pole_invoiceNumber}," +
                                $" {Pole_ksefNumber}," +
                                $" IIf([{Pole_NOTATKA}]<>'','N','') as czynotatka ," +
                                $" {Pole_invoicingDate}," +
                                $" {Pole_issueDate}," +
                                $" {Pole_Nazwa}," +
                                $" {Pole_nip}," +
                                $" {Pole_netAmount}," +
                                $" {Pole_grossAmount}," +
                                $" {Pole_currency}," +
                                $" {Pole_invoicingMode}," +
                                $" {Pole_NUMER_DOK} from {cKsefDokumentBaza.Table} " +
                                $" where {Pole_SRODOWISKO_KSEF}={mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                $" and {Pole_NIP_SPRZEDAWCY} = '{mDanePodstawowe.nipFirmy}' " +
                                $" and {Pole_TYP}=3 " +
                                $" {przedzialCzasu} " +
                                $" order by {Pole_acquisitionDate} desc, " +
                                $" id desc  ";

                }
                return mDanePodstawowe.mDB.rs_datatabel(zapytanie);
            }
            catch (Exception e)
            {
                // Only the exception message is passed to the log.
                cLogiBledow.BladInny(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Same shape as PobierzPodmiotuInnego but for type 1 rows. It filters by environment and
        /// seller NIP, lists newest first, appends the raw przedzialCzasu and returns null with a
        /// logged message on any exception.
        /// </summary>
        internal static DataTable PobierzSprzedazowe(string przedzialCzasu)
        {
            try
            {
                string zapytanie = "";

                if (mDanePodstawowe.MySql == 1)
                {
                    zapytanie = $"select id," +
                                $" {Pole_invoiceType}, " +
                                $" {Pole_invoiceNumber}," +
                                $" {Pole_ksefNumber}," +
                                $" if({Pole_NOTATKA}<>'','N','') as czynotatka ," +
                                $" {Pole_invoicingDate}," +
                                $" {Pole_issueDate}," +
                                $" {Pole_Nazwa}," +
                                $" {Pole_nip}," +
                                $" {Pole_netAmount}," +
                                $" {Pole_grossAmount}," +
                                $" {Pole_invoicingMode}," +
                                $" {Pole_NUMER_DOK} " +
                                    $" from {cKsefDokumentBaza.Table} " +
                                    $" where {Pole_SRODOWISKO_KSEF}={mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                    $" and {Pole_NIP_SPRZEDAWCY} = '{mDanePodstawowe.nipFirmy}' " +
                                    $" and {Pole_TYP}=1  " +
                                    $" {przedzialCzasu} " +
                                    $" order by {Pole_acquisitionDate} desc, " +
                                    $" id desc  ";
                }
                else
                {
                    zapytanie = $"select id," +
                                $" {Pole_invoiceType}, " +
                                $" {Pole_invoiceNumber}," +
                                $" {Pole_ksefNumber}," +
                                $" IIf([{Pole_NOTATKA}]<>'','N','') as czynotatka ," +
                                $" {Pole_invoicingDate}," +
                                $" {Pole_issueDate}," +
                                $" {Pole_Nazwa}," +
                                $" {Pole_nip}," +
                                $" {Pole_netAmount}," +
                                $" {Pole_grossAmount}," +
                                $" {Pole_currency}," +
                                $" {Pole_invoicingMode}," +
                                $" {Pole_NUMER_DOK} " +
                                $" from {cKsefDokumentBaza.Table} " +
                                $" where {Pole_SRODOWISKO_KSEF}={mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                $" and {Pole_NIP_SPRZEDAWCY} = '{mDanePodstawowe.nipFirmy}' " +
                                $" and {Pole_TYP}=1  " +
                                $" {przedzialCzasu} " +
                                $" order by {Pole_acquisitionDate} desc, " +
                                $" id desc  ";

                }
                return mDanePodstawowe.mDB.rs_datatabel(zapytanie);
            }
            catch (Exception e)
            {
                cLogiBledow.BladInny(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists type 2 rows. Unlike the other two lists, it filters only by environment and type,
        /// not by seller NIP, so rows for that environment are returned whatever seller NIP they
        /// were stored under. Ordering, the raw przedzialCzasu suffix and the null-on-error result
        /// match the other lists.
        /// </summary>
        internal static DataTable PobierzZakupy(string przedzialCzasu)
        {
            try
            {
                string zapytanie = "";

                if (mDanePodstawowe.MySql == 1)
                {
                    zapytanie = $"select id," +
                                $" {Pole_invoiceType}, " +
                                $" {Pole_invoiceNumber}," +
                                $" {Pole_ksefNumber}," +
                                $" if({Pole_NOTATKA}<>'','N','') as czynotatka," +
                                $" {Pole_invoicingDate}," +
                                $" {Pole_issueDate}," +
                                $" {Pole_Nazwa}," +
                                $" {Pole_nip}," +
                                $" {Pole_netAmount}," +
                                $" {Pole_grossAmount}," +
                                $" {Pole_currency}," +
                                $" {Pole_invoicingMode}," +
                                $" {Pole_NUMER_DOK} from {cKsefDokumentBaza.Table} " +
                                    $" where {Pole_SRODOWISKO_KSEF} = {mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                    $" and {Pole_TYP}=2 " +
                                    $" {przedzialCzasu} " +
                                    $" order by {Pole_acquisitionDate} desc, " +
                                    $" id desc  ";
                }
                else
                {
                    zapytanie = $"select id," +
                                $" {Pole_invoiceType}, " +
                                $" {Pole_invoiceNumber}," +
                                $" {Pole_ksefNumber}," +
                                $" IIf([{Pole_NOTATKA}]<>'','N','') as czynotatka ," +
                                $" {Pole_invoicingDate}," +
                                $" {Pole_issueDate}," +
                                $" {Pole_Nazwa}," +
                                $" {Pole_nip}," +
                                $" {Pole_netAmount}," +
                                $" {Pole_grossAmount}," +
                                $" {Pole_currency}," +
                                $" {Pole_invoicingMode}," +
                                $" {Pole_NUMER_DOK} " +
                                    $" from {cKsefDokumentBaza.Table} " +
                                    $" where {Pole_SRODOWISKO_KSEF}={mDanePodstawowe.SrodowiskoKSeF.ToString()} " +
                                    $" and {Pole_TYP}=2 " +
                                    $" {przedzialCzasu} " +
                                    $" order by {Pole_acquisitionDate} desc, " +
                                    $" id desc  ";

                }
                return mDanePodstawowe.mDB.rs_datatabel(zapytanie);
            }
            catch (Exception e)
            {
                cLogiBledow.BladInny(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds the verification link for a stored invoice; the host follows SrodowiskoKSeF, with
        /// 1 as test, 2 as demo and any other value as production. From the fixed cut-over date on,
        /// every environment uses the client-app invoice path with NIP and date. Before it,
        /// environment 2 also uses the test host, and production uses the older verify path keyed
        /// by the KSeF number. In each case the hash has slashes turned into underscores and
        /// padding removed.
        /// </summary>
        internal static string urlWeryfikacyjnyFaktury(string nip, string dataWystawienia, string ksefReferenceNumber, string hashSHA)
        {
            string qrCodeKod;
            // Compared against local time, so the switch happens at local midnight on the cut-over
            // day.
            if (DateTime.Now >= new DateTime(2026, 2, 1))
            {
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    qrCodeKod = $"https://ksef-test.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + hashSHA.Replace("/", "_").Replace("=", "");
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    qrCodeKod = $"https://ksef-demo.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + hashSHA.Replace("/", "_").Replace("=", "");
                else
                    qrCodeKod = $"https://ksef.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + hashSHA.Replace("/", "_").Replace("=", "");
            }
            else
            {
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    qrCodeKod = $"https://ksef-test.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + hashSHA.Replace("/", "_").Replace("=", "");
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    qrCodeKod = $"https://ksef-test.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + hashSHA.Replace("/", "_").Replace("=", "");
                else
                    qrCodeKod = "https://ksef.mf.gov.pl/web/verify/" + ksefReferenceNumber + "/" + hashSHA.Replace("/", "_").Replace("=", "");
            }

            return qrCodeKod;
        }
        /// <summary>
        /// Replaces the QR-Code placeholder in html with a table holding a 100-pixel-high image of
        /// the verification link, the KSeF number and the link as text. For type 1 the NIP is read
        /// from the nip key of the seller JSON instead of the nip field, and the date passed is
        /// acquisitionDate as dd-MM-yyyy. Any failure, such as invalid seller JSON or a missing
        /// key, returns an empty string rather than the original html.
        /// </summary>
        internal string DodajKodQr(string html)
        {
            try
            {
                //sekwencja generacji kodow qr ze stron podatki.gov.pl
                //https://www.podatki.gov.pl/media/42386/Kody_QR_do_wizualizacji_faktury_121125.rar
                //co by w kodzie nie było % ani & nalezy raczej uzyc kodowania move base64url http://tools.ietf.org/html/rfc4648#section-5
                string _nip = nip;
                if (typ == 1)
                    _nip = JsonConvert.DeserializeObject<Dictionary<string, object>>(seller)[cKsefDokumentPola.Pole_nip].ToString();
                string qrCodeKod = urlWeryfikacyjnyFaktury(_nip, acquisitionDate.ToString("dd-MM-yyyy"), ksefNumber, invoiceHash);
                // The generator's result is embedded directly as a base64 data URI, so the image
                // lives inside the html itself.
                string obraz64 = cQRCodeGenerator.Generuj(qrCodeKod);
                string DodWiersz =
                    $"<hr/>" +
                    $"<table class=\"break-word\">" +
                    $"  <tr>" +
                    $"  <td >" +
                    $"<img height=\"100\" alt=\"qrcode\" src=\"data:image/png;base64,{obraz64}\" />" +
                    $"  </td>" +
                    $"  <td >" +
                    $"<b>Sprawdź, czy Twoja faktura znajduje się w KSeF!</b>" +
                    $"<br/><b>{ksefNumber}</b>" +
                    $"<br/>" +
                    $"<small>Nie możesz zeskanować kodu z obrazka? Kliknij w link weryfikacyjny i przejdż do weryfikacji faktury!<br/>" +
                    $"<a style=\"text-decoration: none;\" href=\"{qrCodeKod}\">{qrCodeKod}</a></small>" +
                    $"  </td>" +
                    $"</tr>" +
                    $"</table>";
                // Replace substitutes every occurrence, so a template containing the placeholder
                // twice gets two blocks; html without it comes back unchanged.
                html = html.Replace("QR-Code", DodWiersz);
            }
            catch
            {
                html = "";
            }
            return html;
        }
        /// <summary>
        /// Same link and image as DodajKodQr, but with a 180-pixel image in the section-data
        /// layout. It also fills the numerKsef placeholder with the KSeF number, and failures
        /// likewise return an empty string.
        /// </summary>
        internal string DodajKodQrV2(string html)
        {
            try
            {//sekwencja generacji kodow qr ze stron podatki.gov.pl
             //https://www.podatki.gov.pl/media/42386/Kody_QR_do_wizualizacji_faktury_121125.rar
             //co by w kodzie nie było % ani & nalezy raczej uzyc kodowania move base64url http://tools.ietf.org/html/rfc4648#section-5
                string _nip = nip;
                if (typ == 1)
                    _nip = JsonConvert.DeserializeObject<Dictionary<string, object>>(seller)[cKsefDokumentPola.Pole_nip].ToString();
                string qrCodeKod = urlWeryfikacyjnyFaktury(_nip, acquisitionDate.ToString("dd-MM-yyyy"), ksefNumber, invoiceHash);
                string obraz64 = cQRCodeGenerator.Generuj(qrCodeKod);
                string DodWiersz =
                    $"<div class=\"section-data\"><table class=\"table-basic table-basic--auto\">" +
                    $"\t<tr>" +
                    $"\t<td>" +
                    $"\t <img height=\"180\" alt=\"logo\" src=\"data:image/png;base64,{obraz64}\">" +
                    $"</td>" +
                    $"<td >" +
                    $"<span class=\"section-data__header section-data__header--h1\">Sprawdź, czy Twoja faktura znajduje się w KSeF!</span>\r\n" +
                    $" <div class=\"label-data-info label-data-info--height2\">" +
                    $" <span class=\"label-data-info--name\">Nie możesz zeskanować kodu z obrazka? Kliknij w link weryfikacyjny i przejdź do weryfikacji faktury!</span>" +
                    $"</div>" +
                    $" <div class=\"label-data-info \">" +
                    $"<span class=\"label-data-info--value\"  >" +
                    $"<a style=\"text-decoration: none ;\" target=\"_blank\" href=\"{qrCodeKod}\">{qrCodeKod}</a>" +
                    $"</span>" +
                    $"</td>" +
                    $"</tr>" +
                    $"</table>" +
                    $"</div>";

                html = html.Replace("QR-Code", DodWiersz);
                // If ksefNumber is null, String.Replace removes the placeholder instead of
                // throwing.
                html = html.Replace("numerKsef", ksefNumber);
            }
            catch
            {
                html = "";
            }
            return html;
        }
        /// <summary>
        /// Builds the client-app link from NIP, issue date and hash, with the host chosen by
        /// SrodowiskoKSeF as in urlWeryfikacyjnyFaktury. Decoding and re-encoding invoiceHash
        /// throws FormatException on text that is not base64. The result is then turned into
        /// base64url, so a 44-character SHA-256 hash ending in one = becomes 43 characters, with +
        /// as - and / as _.
        /// </summary>
        internal static string urlWeryfikacyjnyFakturyOffline(string nip, string dataWystawienia, string invoiceHash)
        {
            //generate base64url z base64 oraz bez PADDINGU (kluczowe)
            var base64Url = Convert.ToBase64String(Convert.FromBase64String(invoiceHash)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

            string url;
            if (mDanePodstawowe.SrodowiskoKSeF == 1)
                url = $"https://ksef-test.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + base64Url;
            else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                url = $"https://ksef-demo.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + base64Url;
            else
                url = $"https://ksef.mf.gov.pl/client-app/invoice/{nip}/{dataWystawienia}/" + base64Url;
            
            return url;
        }
        internal static string urlWeryfikacyjnyFakturyOfflineCertyfikat(
                                                                    string sellerNip,
                                                                    ContextIdentifierType contextIdentifierType,
                                                                    string contextIdentifierValue,
                                                                    string certificateSerial,
                                                                    string invoiceHash,
                                                                    X509Certificate2 signingCertificate,
                                                                    string privateKey = "")

        {
            //generate base64url z base64 oraz bez PADDINGU (kluczowe)
            var base64Url = Convert.ToBase64String(Convert.FromBase64String(invoiceHash)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

            string url;
            if (mDanePodstawowe.SrodowiskoKSeF == 1)
                url = "https://ksef-test.mf.gov.pl/client-app";
            else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                url = "https://ksef-demo.mf.gov.pl/client-app";
            else
                url = "https://ksef.mf.gov.pl/client-app";

            string urlEncodedSignedHash = ComputeUrlEncodedSignedHash(
                                                            $"{url}/certificate/{contextIdentifierType}/{contextIdentifierValue}/{sellerNip}/{certificateSerial}/{base64Url}".Replace("https://", ""),
                                                            signingCertificate, privateKey);

            return $"{url}/certificate/{contextIdentifierType}/{contextIdentifierValue}/{sellerNip}/{certificateSerial}/{base64Url}/{urlEncodedSignedHash}";
        }
        /// <summary>
        /// Hashes the path with SHA-256, signs the hash with the certificate's private key, and
        /// returns the signature as unpadded base64url. RSA keys use PSS padding. ECDSA signatures
        /// are the fixed-length r||s concatenation rather than DER.
        /// </summary>
        private static string ComputeUrlEncodedSignedHash(
            string pathToSign,
            X509Certificate2 cert,
            string privateKey = "")
        {
            byte[] hashBytes;
            using (SHA256 sha = SHA256.Create())
            {
                // 1. Garantowane hashowanie surowego tekstu jako bajty UTF-8 (bez PEM/BOM/CRLF)
                hashBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(pathToSign));
            }

            // 2. Obsługa aplikowania klucza z pliku oddzielnego
            if (!string.IsNullOrEmpty(privateKey))
            {
                // A PEM key is reduced to its base64 body: lines starting with ----- are dropped
                // and the rest are joined without line breaks. Any other text is taken as bare
                // base64.
                if (privateKey.StartsWith("-----"))
                {
                    // Czyści chudy PEM (BEGIN / END)
                    privateKey = string.Concat(
                                                (privateKey ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                                             .Where(l => !l.StartsWith("-----"))
                                        );
                }

                // Decoded even when the certificate already holds a private key, so malformed
                // base64 throws FormatException even though the key would then go unused.
                byte[] keyBytes = Convert.FromBase64String(privateKey);

                // The supplied key is applied only when the certificate has none; a certificate
                // carrying its own private key is signed with that key.
                if (!cert.HasPrivateKey)
                {
                    if (cert.GetRSAPublicKey() != null)
                    {
                        using RSA rsa = RSA.Create();
                        // The RSA branch expects the PKCS#1 RSAPrivateKey layout, read through
                        // BouncyCastle, whereas the ECDSA branch below expects a PKCS#8 blob.
                        rsa.ImportParameters(Org.BouncyCastle.Security.DotNetUtilities.ToRSAParameters(Org.BouncyCastle.Asn1.Pkcs.RsaPrivateKeyStructure.GetInstance(keyBytes)));
                        // CopyWithPrivateKey returns a new certificate object; reassigning cert
                        // makes the signing step below use it.
                        cert = cert.CopyWithPrivateKey(rsa); // .NET 7: RSACertificateExtensions.CopyWithPrivateKey
                    }
                    else if (cert.GetECDsaPublicKey() != null)
                    {
                        using ECDsa ecdsa = new ECDsaCng(CngKey.Import(keyBytes, CngKeyBlobFormat.Pkcs8PrivateBlob));
                        // Importing through CngKey ties this branch to Windows CNG.
                        cert = cert.CopyWithPrivateKey(ecdsa); // .NET 7: ECDsaCertificateExtensions.CopyWithPrivateKey
                    }
                    else throw new InvalidOperationException("Certyfikat nie wspiera RSA ani ECDSA.");
                }
            }

            // 3. Wybór formatu algorytmu / podpisu
            byte[] raw;
            // RSA is checked first, then ECDSA; a certificate offering neither private key throws
            // InvalidOperationException.
            RSA rsaPriv = cert.GetRSAPrivateKey();
            if (rsaPriv != null)
            {
                raw = rsaPriv.SignHash(hashBytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pss);
            }
            else
            {
                ECDsa ecdsaPriv = cert.GetECDsaPrivateKey();
                if (ecdsaPriv != null)
                {
                    raw = ecdsaPriv.SignHash(hashBytes);
                }
                else throw new InvalidOperationException("Certyfikat nie wspiera RSA ani ECDsa.");
            }

            return Convert.ToBase64String(raw)
                          .TrimEnd('=')
                          .Replace('+', '-')
                          .Replace('/', '_');
        }
    }
    #endregion
}
