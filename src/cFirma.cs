/*
 * Keeps the rows of the firma table in daneZBazy and writes the inherited field values back to
 * that table. The constructor and Odswiez reload the rows with one query. Dodaj and Zapisz send
 * the same column/field pairs through mDanePodstawowe.mDB.ZapiszDoBazy, Dodaj with an empty
 * condition and Zapisz with an id filter. ZapiszVtt and ZapiszKonfiguracje write a single column
 * for the current id. The remaining methods build ListValues lists of issuer names and banks for
 * choice lists, and PoprawnoscNip normalises a tax number before validating it.
 */
using System.Text.RegularExpressions;
using System.Collections;

namespace ZaldeVel
{
    internal class cFirma : cFirmaPola
    {
        /// <summary>
        /// Gives the table name from TABELA.FIRMA as a constant; the methods below still pass the
        /// literal "firma" to their queries and writes.
        /// </summary>
        internal const string tabela = TABELA.FIRMA;

        public cFirma()
        {
            // Loading here means a new instance already holds the rows in daneZBazy without a
            // separate call.
            Odswiez();
        }
        public void Odswiez()
        {
            string sql = null;
            sql = "select * from firma";
            // Each call builds a new ZestawRekordowService for the same query and assigns it over
            // the previous one in daneZBazy.
            daneZBazy = new ZestawRekordowService(sql);
        }
        public void Dodaj()
        {
            // A null or empty _nazwa makes Dodaj return without writing anything, so mId_insert
            // keeps its previous value.
            if (string.IsNullOrEmpty(_nazwa))
                return;
            // Pairs each column name with its backing field, one row per column. Unlike Zapisz,
            // this list includes Pole_VTT. Neither list carries Pole_CONFIG, the bank and account
            // columns or Pole_LOGO.
            object[,] wartosciPol = {
                {Pole_NAZWA,_nazwa},
                {Pole_ULICA,_ulica},
                {Pole_NR_DOMU,_nrDomu},
                {Pole_NR_LOKALU,_nrLokalu},
                {Pole_KOD_POCZTOWY,_kodPocztowy},
                {Pole_MIEJSCOWOSC,_miejscowosc},
                {Pole_KRAJ,_kraj},
                {Pole_KRAJ_ID,_kraj_id},
                {Pole_WYSTAWIENIE,_wystawienie},
                {Pole_NIP,_nip},
                {Pole_NIP_PREFIX_UE,_nipPrefixUE},
                {Pole_REGON,_regon},
                {Pole_BDO,_bdo},
                {Pole_KRS,_krs},
                {Pole_GLN,_GLN},
                {Pole_NAZWA_SPRZEDAWCY,_nazwaSprzedawcy},
                {Pole_ULICA_SPRZEDAWCY,_ulicaSprzedawcy},
                {Pole_NR_DOMU_SPRZEDAWCY,_nrDomuSprzedwacy},
                {Pole_NR_LOKALU_SPRZEDAWCY,_nrLokaluSprzedawcy},
                {Pole_KOD_POCZTOWY_SPRZEWDACY,_kodPocztowySprzedawcy},
                {Pole_MIEJSCOWOSC_SPRZEDAWCY,_miejscowoscSprzedawcy},
                {Pole_KRAJ_SPRZEDAWCY,_krajSprzedawcy},
                {Pole_KRAJ_ID_SPRZEDAWCY,_krajIdSprzedawcy},
                {Pole_NIP_SPRZEDAWCY,_nipSprzedawcy},
                {Pole_NIP_PREFIX_UE_SPRZEDAWCY,_nipPrefixUESprzedawcy},
                {Pole_EUPLVATID,_EUPLVATID},
                {Pole_IMPLVATID,_IMPLVATID},
                {Pole_REGON_SPRZEDAWCY,_regonSprzedawcy},
                {Pole_BDO_SPRZEDAWCY,_bdoSprzedawcy},
                {Pole_KRS_SPRZEDAWCY,_krsSprzedawcy},
                {Pole_GLN_SPRZEDAWCY,_GLNSprzedawcy},
                {Pole_OSOBA,_osoba},
                {Pole_TEL1,_tel1},
                {Pole_TEL2,_tel2},
                {Pole_FAX,_fax},
                {Pole_OPIS,_opis},
                {Pole_OPIS_DLUGA,_opis_dluga},
                {Pole_EMAIL,_email},
                {Pole_WWW,_www},
                {Pole_GWARANCJA,_gw},
                {Pole_ZWOLNIE_VAT,_zwolnieVat},
                {Pole_PODSTAWA_ZWOLNIENIA,_podstawaZwolnienia},
                {Pole_EMAIL_BODY,_emailBody},
                {Pole_EMAIL_FROM,_emailFrom},
                {Pole_EMAIL_UDW,_emailUDW},
                {Pole_EMAIL_SUBJECT,_emailSubject},
                {Pole_EMAIL_SMTP_SERVER,_emailSmtpServer},
                {Pole_EMAIL_SMTP_USER,_emailSmtpUser},
                {Pole_EMAIL_SMTP_PASS,_emailSmtpPass},
                {Pole_EMAIL_SMTP_PORT,_emailSmtpPort},
                {Pole_VTT,_vtt},
                {Pole_EMAIL_SMTP_SSL,_emailSmtpSsl},
                {Pole_JST,_jst}};
            // Passes an empty condition where the update methods pass an id filter, and keeps the
            // call's return value in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("firma", wartosciPol, "");
        }
        public void ZapiszVtt()
        {
            // Writes only the VTT column. Zapisz leaves this column out, so among this class's
            // methods only Dodaj and this one write _vtt.
            object[,] wartosciPol = { { Pole_VTT, _vtt } };
            // The condition is built as " id=<number>", so id 3 gives " id=3" and only rows with
            // that id are written.
            string warunek = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("firma", wartosciPol, warunek);
        }
        public void ZapiszKonfiguracje()
        {
            // Same single-column pattern as ZapiszVtt, for _config under Pole_CONFIG. No other
            // method in this class writes that column.
            object[,] wartosciPol = { { Pole_CONFIG, _config } };
            string warunek = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("firma", wartosciPol, warunek);
        }
        public void Zapisz()
        {
            // Same guard as Dodaj: without a name nothing is saved and no error is raised.
            if (string.IsNullOrEmpty(_nazwa))
                return;
            // Same column/field pairs as Dodaj minus Pole_VTT, so a full save leaves the row's
            // stored VTT value as it was.
            object[,] wartosciPol = {
                {Pole_NAZWA,_nazwa},
                {Pole_ULICA,_ulica},
                {Pole_NR_DOMU,_nrDomu},
                {Pole_NR_LOKALU,_nrLokalu},
                {Pole_KOD_POCZTOWY,_kodPocztowy},
                {Pole_MIEJSCOWOSC,_miejscowosc},
                {Pole_KRAJ,_kraj},
                {Pole_KRAJ_ID,_kraj_id},
                {Pole_WYSTAWIENIE,_wystawienie},
                {Pole_NIP,_nip},
                {Pole_NIP_PREFIX_UE,_nipPrefixUE},
                {Pole_REGON,_regon},
                {Pole_BDO,_bdo},
                {Pole_KRS,_krs},
                {Pole_GLN,_GLN},
                {Pole_NAZWA_SPRZEDAWCY,_nazwaSprzedawcy},
                {Pole_ULICA_SPRZEDAWCY,_ulicaSprzedawcy},
                {Pole_NR_DOMU_SPRZEDAWCY,_nrDomuSprzedwacy},
                {Pole_NR_LOKALU_SPRZEDAWCY,_nrLokaluSprzedawcy},
                {Pole_KOD_POCZTOWY_SPRZEWDACY,_kodPocztowySprzedawcy},
                {Pole_MIEJSCOWOSC_SPRZEDAWCY,_miejscowoscSprzedawcy},
                {Pole_KRAJ_SPRZEDAWCY,_krajSprzedawcy},
                {Pole_KRAJ_ID_SPRZEDAWCY,_krajIdSprzedawcy},
                {Pole_NIP_SPRZEDAWCY,_nipSprzedawcy},
                {Pole_NIP_PREFIX_UE_SPRZEDAWCY,_nipPrefixUESprzedawcy},
                {Pole_EUPLVATID,_EUPLVATID},
                {Pole_IMPLVATID,_IMPLVATID},
                {Pole_REGON_SPRZEDAWCY,_regonSprzedawcy},
                {Pole_BDO_SPRZEDAWCY,_bdoSprzedawcy},
                {Pole_KRS_SPRZEDAWCY,_krsSprzedawcy},
                {Pole_GLN_SPRZEDAWCY,_GLNSprzedawcy},
                {Pole_OSOBA,_osoba},
                {Pole_TEL1,_tel1},
                {Pole_TEL2,_tel2},
                {Pole_FAX,_fax},
                {Pole_OPIS,_opis},
                {Pole_OPIS_DLUGA,_opis_dluga},
                {Pole_EMAIL,_email},
                {Pole_WWW,_www},
                {Pole_GWARANCJA,_gw},
                {Pole_ZWOLNIE_VAT,_zwolnieVat},
                {Pole_PODSTAWA_ZWOLNIENIA,_podstawaZwolnienia},
                {Pole_EMAIL_BODY,_emailBody},
                {Pole_EMAIL_FROM,_emailFrom},
                {Pole_EMAIL_UDW,_emailUDW},
                {Pole_EMAIL_SUBJECT,_emailSubject},
                {Pole_EMAIL_SMTP_SERVER,_emailSmtpServer},
                {Pole_EMAIL_SMTP_USER,_emailSmtpUser},
                {Pole_EMAIL_SMTP_PASS,_emailSmtpPass},
                {Pole_EMAIL_SMTP_PORT,_emailSmtpPort},
                {Pole_EMAIL_SMTP_SSL,_emailSmtpSsl},
                {Pole_JST,_jst}};
            // Unlike Dodaj's empty condition, the id filter ties the write to the row with this
            // id, e.g. " id=7".
            string warunek = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("firma", wartosciPol, warunek);
        }
        public ArrayList ListaWystawcow()
        {
            // The user name comes first when it is set, then each trimmed name from the
            // comma-separated osoba field, skipping blanks and the user's own name so it appears
            // once. Every entry carries "0" as its value.
            ArrayList lista = new ArrayList();

            // Any exception is swallowed. A null osoba throws on Split before anything is added,
            // so an empty list comes back.
            try
            {
                // With osoba "A, B ,," and user "B", the split gives "A", " B ", "", "", and the
                // list ends as B, A. Repeated names within osoba are not merged.
                string[] imiona = osoba.Split(',');
                if (!string.IsNullOrEmpty(mDanePodstawowe.pUzytkownik))
                {
                    lista.Add(new ListValues(mDanePodstawowe.pUzytkownik, "0"));
                }
                foreach (string imie in imiona)
                {
                    if (mDanePodstawowe.pUzytkownik != imie.Trim() && imie.Trim() != "")
                    {
                        lista.Add(new ListValues(imie.Trim(), "0"));
                    }
                }
            }
            catch { }
            return lista;
        }
        public ArrayList ListaBankow()
        {
            ArrayList lista = new ArrayList();
            // Reads the banks through a fresh cBanki. Each entry pairs the bank name with its id
            // as text.
            cBanki bank = new cBanki();
            bank.Odswiez();
            // The loop stops once czyPoczatek returns true, so if it is already true right after
            // Odswiez, no bank is added.
            while (!bank.czyPoczatek())
            {
                lista.Add(new ListValues(bank.nazwa, bank.id.ToString()));
                bank.nastepnyRekord();
            }
            return lista;
        }
        internal static bool PoprawnoscNip(string nip)
        {          
            // Trims, drops spaces, hyphens and every "PL", strips any remaining non-digit
            // (lowercase letters included), then passes the digits through PrzytnijTekst with 10.
            // "PL 123-456-78-90" becomes "1234567890" before IsValidNIP sees it. A null nip throws
            // on Trim instead of returning false.
            if (!cRozszerzenia.IsValidNIP(cRozszerzenia.PrzytnijTekst(Regex.Replace(nip.Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), "[^0-9]", ""), 10)))
                return false;        
            return true;
        }

    }
}
