/*
 * Translates fixed Polish document labels into English, German, French, Russian or Italian, either
 * alone or as a bilingual form followed by the Polish text. The constructor fills an in-memory
 * table. Its first column holds the Polish phrase and ten further columns hold the plain and
 * bilingual forms. tlumacz answers one phrase at a time: it first asks the per-language store in
 * mDanePodstawowe.lang_xml for a key built from the phrase, then falls back to the table, and it
 * writes its answer back into that store. The code in jezyk chooses both the store slot and the
 * table column, so it must be set before tlumacz is called.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data;
using System.Data.OleDb;
using ZaldeVel;
using System.Text.RegularExpressions;

namespace ZaldeVel.Translate {
    /// <summary>
    /// Holds the phrase table and the current language code. One instance serves any number of
    /// tlumacz calls, and changing jezyk between calls switches both the store slot and the table
    /// column used.
    /// </summary>
    internal class Tlumaczenie {
        /// <summary>
        /// Phrase table built once in the constructor. Column 0, named word, is matched by tlumacz
        /// with a LIKE filter. Columns 1 to 10 are read by position, so their order must match the
        /// indexes chosen in tlumacz.
        /// </summary>
        protected System.Data.DataTable lang;
        /// <summary>
        /// Language code for the output: pl, or en, de, fr, ru or it, each optionally with the -pl
        /// suffix for the bilingual form. tlumacz resets an empty value to pl. Any other unlisted
        /// code uses store slot 0 and table column 0, the Polish phrase.
        /// </summary>
        public string jezyk = "pl";

        /// <summary>
        /// Defines the eleven columns and adds every phrase row. Each row array must list its
        /// values in the column order below, because Rows.Add assigns them by position.
        /// </summary>
        internal Tlumaczenie() {
            // Created before any row is added, so the column set is fixed by the time the rows
            // fill it.
            lang = new System.Data.DataTable();
            // Polish source phrase. tlumacz compares the caller's word against this column, and
            // the same text drives the store key; for example, Data operacji becomes
            // t_Data_operacji.
            lang.Columns.Add(new System.Data.DataColumn("word", typeof(string)));
            // Plain English text, read by tlumacz at index 1 when jezyk is en.
            lang.Columns.Add(new System.Data.DataColumn("en", typeof(string)));
            // Each -pl column holds the translated phrase, a slash and the Polish original.
            // tlumacz reads it at the index one above the matching plain column.
            lang.Columns.Add(new System.Data.DataColumn("en-pl", typeof(string)));
            // German pair at indexes 3 and 4, French at 5 and 6, Russian at 7 and 8, Italian at 9
            // and 10, matching both switches in tlumacz.
            lang.Columns.Add(new System.Data.DataColumn("de", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("de-pl", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("fr", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("fr-pl", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("ru", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("ru-pl", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("it", typeof(string)));
            lang.Columns.Add(new System.Data.DataColumn("it-pl", typeof(string)));
// One row per phrase follows. Where two rows carry the same word, lang.Select returns both and
// tlumacz reads only the first one added, so the earlier row decides the table result.
lang.Rows.Add(new object[] {"i"
, "and"
, "and"
, "und"
, "und"
, "et"
, "et"
, "и"
, "и"
, "e"
, "e"});
// Polish letters are folded to ASCII when tlumacz builds the store key, so this phrase is stored
// as t_ORYGINAL.
lang.Rows.Add(new object[] {"ORYGINAŁ"
, "ORIGINAL"
, "ORIGINAL / ORYGINAŁ"
, "ORIGINAL"
, "ORIGINAL / ORYGINAŁ"
, "ORYGINAL"
, "ORYGINAL / ORYGINAŁ"
, "ОРИГИНАЛ"
, "ОРИГИНАЛ / ORYGINAŁ"
, "ORIGINALE"
, "ORIGINALE / ORYGINAŁ"});
// Key t_KOPIA. No letter needs folding, so the key is the word with the t_ prefix.
lang.Rows.Add(new object[] {"KOPIA"
, "COPY"
, "COPY / KOPIA"
, "COPY"
, "COPY / KOPIA"
, "COPIE"
, "COPIE / KOPIA"
, "КОПИЯ"
, "КОПИЯ / KOPIA"
, "COPIA"
, "COPIA / KOPIA"});
// Slashes become underscores in the key, giving t_ORYGINAL_KOPIA_DUPLIKAT. In the table filter the
// slash is an ordinary character, because LIKE treats only * and % as wildcards.
lang.Rows.Add(new object[] {"ORYGINAŁ/KOPIA/DUPLIKAT"
, "ORIGINAL/COPY/DUPLICATE"
, "ORIGINAL/COPY/DUPLICATE / ORYGINAŁ/KOPIA/DUPLIKAT"
, "ORIGINAL/COPY/DOPPELTE"
, "ORIGINAL/COPY/DOPPELTE / ORYGINAŁ/KOPIA/ DUPLIKAT"
, "ORIGINAL/COPY/DUPLICATE"
, "ORIGINAL/COPY/DUPLICATE / ORYGINAŁ/KOPIA/ DUPLIKAT"
, "ОРИГИНАЛ/КОПИЯ/дубликат"
, "ОРИГИНАЛ/КОПИЯ/дубликат / ORYGINAŁ/KOPIA/ DUPLIKAT"
, "ORIGINALE/COPIA/DUPLICATO"
, "ORIGINALE/COPIA/DUPLICATO / ORYGINAŁ/KOPIA/DUPLIKAT"});
// Month names run from here through grudzień. The key drops the accent, so styczeń is stored as
// t_styczen.
lang.Rows.Add(new object[] {"styczeń"
, "January"
, "January / styczeń"
, "Januar"
, "Januar / styczeń"
, "janvier"
, "janvier / styczeń"
, "январь"
, "январь / styczeń"
, "gennaio"
, "gennaio / styczeń"});
lang.Rows.Add(new object[] {"luty"
, "February"
, "February / luty"
, "Februar"
, "Februar / luty"
, "février"
, "février / luty"
, "февраль"
, "февраль / luty"
, "febbraio"
, "febbraio / luty"});
lang.Rows.Add(new object[] {"marzec"
, "March"
, "March / marzec"
, "März"
, "März / marzec"
, "mars"
, "mars / marzec"
, "март"
, "март / marzec"
, "marzo"
, "marzo / marzec"});
// Key t_kwiecien after ń is folded to n.
lang.Rows.Add(new object[] {"kwiecień"
, "April"
, "April / kwiecień"
, "April"
, "April / kwiecień"
, "avril"
, "avril / kwiecień"
, "апрель"
, "апрель / kwiecień"
, "aprile"
, "aprile / kwiecień"});
lang.Rows.Add(new object[] {"maj"
, "May"
, "May / maj"
, "Mai"
, "Mai / maj"
, "mai"
, "mai / maj"
, "май"
, "май / maj"
, "maggio"
, "maggio / maj"});
lang.Rows.Add(new object[] {"czerwiec"
, "June"
, "June / czerwiec"
, "Juni"
, "Juni / czerwiec"
, "juin"
, "juin / czerwiec"
, "июнь"
, "июнь / czerwiec"
, "giugno"
, "giugno / czerwiec"});
lang.Rows.Add(new object[] {"lipiec"
, "July"
, "July / lipiec"
, "Juli"
, "Juli / lipiec"
, "juillet"
, "juillet / lipiec"
, "июль"
, "июль / lipiec"
, "luglio"
, "luglio / lipiec"});
// Key t_sierpien. The en and de columns hold the same spelling.
lang.Rows.Add(new object[] {"sierpień"
, "August"
, "August / sierpień"
, "August"
, "August / sierpień"
, "août"
, "août / sierpień"
, "август"
, "август / sierpień"
, "agosto"
, "agosto / sierpień"});
lang.Rows.Add(new object[] {"wrzesień"
, "September"
, "September / wrzesień"
, "September"
, "September / wrzesień"
, "septembre"
, "septembre / wrzesień"
, "сентябрь"
, "сентябрь / wrzesień"
, "settembre"
, "settembre / wrzesień"});
// Both ź and the plain letters pass through folding, giving t_pazdziernik.
lang.Rows.Add(new object[] {"październik"
, "October"
, "October / październik"
, "Oktober"
, "Oktober / październik"
, "octobre"
, "octobre / październik"
, "октября"
, "октября / październik"
, "ottobre"
, "ottobre / październik"});
lang.Rows.Add(new object[] {"listopad"
, "November"
, "November / listopad"
, "November"
, "November / listopad"
, "novembre"
, "novembre / listopad"
, "ноябрь"
, "ноябрь / listopad"
, "novembre"
, "novembre / listopad"});
// Key t_grudzien, the last of the month rows.
lang.Rows.Add(new object[] {"grudzień"
, "December"
, "December / grudzień"
, "Dezember"
, "Dezember / grudzień"
, "décembre"
, "décembre / grudzień"
, "декабрь"
, "декабрь / grudzień"
, "dicembre"
, "dicembre / grudzień"});
// The English value ends in a space, which tlumacz returns unchanged. The en-pl value therefore
// has two spaces before the slash.
lang.Rows.Add(new object[] {"Dostawca"
, "Supplier "
, "Supplier  / Dostawca"
, "Lieferant"
, "Lieferant / Dostawca"
, "Fournisseur"
, "Fournisseur / Dostawca"
, "Поставщик"
, "Поставщик / Dostawca"
, "Fornitore"
, "Fornitore / Dostawca"});
lang.Rows.Add(new object[] {"Wystawca"
, "Exhibitor"
, "Exhibitor / Wystawca"
, "Aussteller"
, "Aussteller / Wystawca"
, "Exposant"
, "Exposant / Wystawca"
, "Экспонент"
, "Экспонент / Wystawca"
, "Espositore"
, "Espositore / Wystawca"});
// The slash becomes an underscore before the t_ prefix is added, giving the key
// t_Sprzedawca_podatnik.
lang.Rows.Add(new object[] {"Sprzedawca/podatnik"
, "Seller"
, "Seller / Sprzedawca/podatnik"
, "Verkäufer"
, "Verkäufer / Sprzedawca/podatnik"
, "Vendeur"
, "Vendeur / Sprzedawca/podatnik"
, "Продавец"
, "Продавец / Sprzedawca/podatnik"
, "Venditore"
, "Venditore / Sprzedawca/podatnik"});
// Key t_Data_operacji. The it value ends in a space, which is kept in the returned text.
lang.Rows.Add(new object[] {"Data operacji"
, "Date of operation"
, "Date of operation / Data operacji"
, "Datum Betrieb"
, "Datum Betrieb / Data operacji"
, "La date de l'opération"
, "La date de l'opération / Data operacji"
, "Дата операции"
, "Дата операции / Data operacji"
, "Data di funzionamento "
, "Data di funzionamento  / Data operacji"});
// ó folds to o, so the key is t_Zamowienie.
lang.Rows.Add(new object[] {"Zamówienie"
, "Order"
, "Order / Zamówienie"
, "Bestellung"
, "Bestellung / Zamówienie"
, "Commander"
, "Commander / Zamówienie"
, "Заказ"
, "Заказ / Zamówienie"
, "Ordine "
, "Ordine / Zamówienie"});
// Key t_Oferta. It is kept apart from the next row's t_Oferta_walutowa even though the plain
// translations match.
lang.Rows.Add(new object[] {"Oferta"
, "Offer"
, "Offer / Oferta"
, "Angebot"
, "Angebot / Oferta"
, "Offre"
, "Offre / Oferta"
, "Поредложение"
, "Поредложение / Oferta"
, "Offerta "
, "Offerta / Oferta"});
// This word is distinct from Oferta but has the same plain translations. In a plain-language mode
// both print alike, while their -pl forms keep the difference.
lang.Rows.Add(new object[] {"Oferta walutowa"
, "Offer"
, "Offer / Oferta walutowa"
, "Angebot"
, "Angebot / Oferta walutowa"
, "Offre"
, "Offre / Oferta walutowa"
, "Поредложение"
, "Поредложение / Oferta walutowa"
, "Offerta "
, "Offerta  / Oferta walutowa"});
// Key t_Data_oferty.
lang.Rows.Add(new object[] {"Data oferty"
, "Date of offer"
, "Date of offer / Data oferty"
, "Datum der Angebots"
, "Datum der Angebots / Data oferty"
, "Date de publication"
, "Date de publication / Data oferty"
, "Дата предложения"
, "Дата предложения / Data oferty"
, "Data di offerta "
, "Data di offerta  / Data oferty"});
// ż folds to z, so the key is t_Oferta_wazna_do.
lang.Rows.Add(new object[] {"Oferta ważna do"
, "Offer valid till"
, "Offer valid till / Oferta ważna do"
, "Angebot gültig bis"
, "Angebot gültig bis / Oferta ważna do"
, "Offre valable jusqu'au"
, "Offre valable jusqu'au / Oferta ważna do"
, "Предложение действует до"
, "Предложение действует до / Oferta ważna do"
, "Offerta valida fino al"
, "Offerta valida fino al / Oferta ważna do"});
// Key t_Faktura. The later rows starting with Faktura have longer keys and do not share this
// entry.
lang.Rows.Add(new object[] {"Faktura"
, "Invoice"
, "Invoice / Faktura"
, "Rechnungs-Nr."
, "Rechnungs-Nr. / Faktura"
, "Facture"
, "Facture / Faktura"
, "Счет"
, "Счет / Faktura"
, "Fattura "
, "Fattura  / Faktura"});
// Differs from the Faktura vat row below only in letter case. Their store keys, t_Faktura_VAT and
// t_Faktura_vat, differ in the same way.
lang.Rows.Add(new object[] {"Faktura VAT"
, "Invoice"
, "Invoice / Faktura VAT"
, "Rechnungs-Nr."
, "Rechnungs-Nr. / Faktura"
, "Facture"
, "Facture / Faktura"
, "Счет"
, "Счет / Faktura"
, "Fattura IVA"
, "Fattura  IVA/ Faktura"});
lang.Rows.Add(new object[] {"Faktura vat"
, "Invoice"
, "Invoice / Faktura vat"
, "Rechnung"
, "Rechnung / Faktura"
, "Facture"
, "Facture / Faktura"
, "Счет"
, "Счет / Faktura"
, "Fattura IVA"
, "Fattura IVA/ Faktura"});
// Key t_z_dnia. The z dnia: row further down loses its colon in the key and so maps to the same
// t_z_dnia entry. Once that entry is stored, both phrases return its value from the store.
lang.Rows.Add(new object[] {"z dnia"
, "of the day"
, "of the day / z dnia"
, "der Tag"
, "der Tag / z dnia"
, "du jour"
, "du jour / z dnia"
, "из день"
, "из день / z dnia"
, "di"
, "di / z dnia"});
// The colon is removed from the key, giving t_NIP, while the table filter still needs the colon in
// word to match.
lang.Rows.Add(new object[] {"NIP:"
, "VAT Number:"
, "VAT Number / NIP:"
, "Ust Id. NR:"
, "Ust Id. NR / NIP:"
, "Taxe ID:"
, "Taxe ID / NIP:"
, "ИНН:"
, "ИНН / NIP:"
, "Codice fiscale:"
, "Codice fiscale / NIP:"});
// Every column except ru, ru-pl, it and it-pl keeps the Polish abbreviation, so those bilingual
// columns repeat the plain value without a slash.
lang.Rows.Add(new object[] {"Regon:"
, "Regon:"
, "Regon:"
, "Regon:"
, "Regon:"
, "Regon:"
, "Regon:"
, "КПП:"
, "КПП / Regon:"
, "Registro ditte:"
, "Registro ditte / Regon:"});
// Upper-case twin of the Regon: row. Its store key t_REGON differs from t_Regon only in case.
lang.Rows.Add(new object[] {"REGON:"
, "REGON:"
, "REGON:"
, "REGON:"
, "REGON:"
, "REGON:"
, "REGON:"
, "КПП:"
, "КПП / REGON:"
, "Registro ditte:"
, "Registro ditte / REGON:"});
// The hyphen survives key cleaning, giving t_E-mail.
lang.Rows.Add(new object[] {"E-mail:"
, "E-mail:"
, "E-mail:"
, "E-Mail"
, "E-Mail"
, "E-mail:"
, "E-mail:"
, "Электронная почта:"
, "Электронная почта / E-mail:"
, "E-Mail:"
, "E-Mail:"});
// Key t_WWW. Only ru and ru-pl differ from the Polish label.
lang.Rows.Add(new object[] {"WWW:"
, "WWW:"
, "WWW:"
, "WWW:"
, "WWW:"
, "WWW:"
, "WWW:"
, "Веб-сайт:"
, "Веб-сайт / WWW:"
, "WWW:"
, "WWW:"});
// Key t_Adres after the colon is dropped.
lang.Rows.Add(new object[] {"Adres:"
, "Address:"
, "Address / Adres:"
, "Adresse:"
, "Adresse / Adres:"
, "Adresse:"
, "Adresse / Adres:"
, "Адрес:"
, "Адрес / Adres:"
, "Indirizzo:"
, "Indirizzo / Adres:"});
// Key t_tel. The it and it-pl columns are both Tel: with no slash.
lang.Rows.Add(new object[] {"tel:"
, "phone number:"
, "phone number / tel:"
, "Telefonnummer:"
, "Telefonnummer / tel:"
, "téléphone:"
, "téléphone / tel:"
, "тел:"
, "тел / tel:"
, "Tel:"
, "Tel:"});
// Key t_fax. Only the Russian pair changes the text.
lang.Rows.Add(new object[] {"fax:"
, "fax:"
, "fax:"
, "fax:"
, "fax:"
, "fax:"
, "fax:"
, "факс:"
, "факс / fax:"
, "fax:"
, "fax:"});
// ł is folded and the slash replaced, giving the key t_Nabywca_platnik.
lang.Rows.Add(new object[] {"Nabywca/płatnik"
, "Bill to"
, "Bill to  / Nabywca/płatnik"
, "Erwerber"
, "Erwerber / Nabywca/płatnik"
, "Acheteur"
, "Acheteur / Nabywca/płatnik"
, "Заказчик"
, "Заказчик / Nabywca/płatnik"
, "Acquirente"
, "Acquirente  / Nabywca/płatnik"});
// Key t_Odbiorca. The next row's slash form gives t_Odbiorca_platnik.
lang.Rows.Add(new object[] {"Odbiorca"
, "Ship to"
, "Ship to / Odbiorca"
, "Empfänger"
, "Empfänger / Odbiorca"
, "Bénéficiaire"
, "Bénéficiaire / Odbiorca"
, "Получателем"
, "Получателем / Odbiorca"
, "Destinatario"
, "Destinatario / Odbiorca"});
lang.Rows.Add(new object[] {"Odbiorca/płatnik"
, "Ship to"
, "Ship to / Odbiorca/płatnik"
, "Empfänger"
, "Empfänger / Odbiorca/płatnik"
, "Bénéficiaire"
, "Bénéficiaire / Odbiorca/płatnik"
, "Получателем"
, "Получателем / Odbiorca/płatnik"
, "Destinatario"
, "Destinatario / Odbiorca/płatnik"});
// The de column is a single space. tlumacz returns it as is, because only an empty cell falls back
// to the input word.
lang.Rows.Add(new object[] {"Nr"
, "No."
, "No. / Nr"
, " "
, " Nr"
, "N°"
, "N° / Nr"
, "N°"
, "N° / Nr"
, "N°"
, "N° / Nr"});
// Key t_Uwagi.
lang.Rows.Add(new object[] {"Uwagi:"
, "Comments:"
, "Comments / Uwagi:"
, "Comments:"
, "Comments / Uwagi:"
, "Commentaires:"
, "Commentaires / Uwagi:"
, "Примечания:"
, "Примечания / Uwagi:"
, "Commenti:"
, "Commenti / Uwagi:"});
// ł and ś fold to ASCII, giving t_Mechanizm_podzielonej_platnosci.
lang.Rows.Add(new object[] {"Mechanizm podzielonej płatności"
, "Split payment mechanism"
, "Split payment mechanism / Mechanizm podzielonej płatności"
, "Split-Zahlungsmechanismus"
, "Split-Zahlungsmechanismus / Mechanizm podzielonej płatności"
, "Mécanisme de paiement fractionné"
, "Mécanisme de paiement fractionné / Mechanizm podzielonej płatności"
, "Механизм раздельных платежей"
, "Механизм раздельных платежей / Mechanizm podzielonej płatności"
, "Meccanismo di pagamento frazionato"
, "Meccanismo di pagamento frazionato / Mechanizm podzielonej płatności"});
// The ru-pl value holds a newline after the slash, so that bilingual label spans two lines
// wherever the text is drawn as given.
lang.Rows.Add(new object[] {"Data dostawy/wykonania usługi"
, "Ship date"
, "Ship date / Data dostawy/wykonania usługi"
, "Liefertermin "
, "Liefertermin / Data dostawy/wykonania usługi"
, "Date de livraison"
, "Date de livraison/ Data dostawy/wykonania usługi"
, "Дата поставки"
, "Дата поставки /\n Data dostawy/wykonania usługi"
, "Data di consegna"
, "Data di consegna / Data dostawy/wykonania usługi"});
// The same word appears again further down. Both rows derive the key
// t_Numer_i_data_dokumentu_korygowanego, and the LIKE lookup returns this row first.
lang.Rows.Add(new object[] {"Numer i data dokumentu korygowanego:"
, "Number and date of the document corrected:"
, "Number and date of the document corrected / Numer i data dokumentu korygowanego:"
, "Nummer und Datum des Dokuments korrigiert:"
, "Nummer und Datum des Dokuments korrigiert/ Numer i data dokumentu korygowanego:"
, "Numéro et la date du document corrigées:"
, "Numéro et la date du document corrigées / Numer i data dokumentu korygowanego:"
, "Номер и дата документа исправлены:"
, "Номер и дата документа исправлены / Numer i data dokumentu korygowanego:"
, "Numero e data del documento corretti :"
, "Numero e data del documento corretti  / Numer i data dokumentu korygowanego:"});
// Key t_Cena_netto.
lang.Rows.Add(new object[] {"Cena netto"
, "Unit price"
, "Unit price / Cena netto"
, "Nettopreis"
, "Nettopreis / Cena netto"
, "Prix HT"
, "Prix HT / Cena netto"
, "нетто цена"
, "нетто цена / Cena netto"
, "Prezzo netto"
, "Prezzo netto / Cena netto"});
lang.Rows.Add(new object[] {"Wartość netto"
, "Total price"
, "Total price / Wartość netto"
, "Nettowert"
, "Nettowert / Wartość netto"
, "HT"
, "HT / Wartość netto"
, "Чистая стоимость"
, "Чистая стоимость / Wartość netto"
, "Valore netto"
, "Valore netto / Wartość netto"});
// Both ś and ć are folded, giving t_Wartosc_VAT.
lang.Rows.Add(new object[] {"Wartość VAT"
, "Tax"
, "Tax / Wartość VAT"
, "Wert der USt."
, "USt. / Wartość VAT"
, "TVA "
, "TVA  / Wartość VAT"
, "НДС"
, "НДС / Wartość VAT"
, "Valore dell’IVA"
, "Valore dell’IVA / Wartość VAT"});
// Key t_Wartosc_VAT_PLN, separate from the shorter t_Wartosc_VAT.
lang.Rows.Add(new object[] {"Wartość VAT PLN"
, "Tax PLN"
, "Tax PLN / Wartość VAT PLN"
, "Wert der USt. PLN"
, "USt. PLN / Wartość VAT PLN"
, "TVA PLN"
, "TVA PLN / Wartość VAT PLN"
, "НДС PLN"
, "НДС PLN / Wartość VAT PLN"
, "Valore dell’IVA in zloty polacchi"
, "Valore dell’IVA in zloty polacchi / Wartość VAT PLN"});
// Key t_Wartosc_brutto.
lang.Rows.Add(new object[] {"Wartość brutto"
, "Gross value"
, "Gross  / Wartość brutto"
, "Bruttowert"
, "Bruttowert / Wartość brutto"
, "TTC"
, "TTC / Wartość brutto"
, "Итоговая стоимость"
, "Итоговая стоимость / Wartość brutto"
, "Valore lordo"
, "Valore lordo  / Wartość brutto"});
// ł and ś fold and the colon is dropped, giving t_Platnosc.
lang.Rows.Add(new object[] {"Płatność:"
, "Terms of payment:"
, "Terms of payment / Płatność:"
, "Zahlungsart:"
, "Zahlungsart / Płatność:"
, "Conditions de paiement:"
, "Conditions de paiement / Płatność:"
, "Срок оплаты:"
, "Срок оплаты / Płatność:"
, "Pagamento:"
, "Pagamento / Płatność:"});
// Key t_Termin.
lang.Rows.Add(new object[] {"Termin:"
, "Date of due:"
, "Date of due / Termin:"
, "Zahlungstermin:"
, "Zahlungstermin / Termin:"
, "Date de grand:"
, "Date de grand / Termin:"
, "Дата оплаты:"
, "Дата оплаты / Termin:"
, "Termine:"
, "Termine / Termin:"});
// The en, en-pl, de and de-pl columns all repeat Bank: with no slash.
lang.Rows.Add(new object[] {"Bank:"
, "Bank:"
, "Bank:"
, "Bank:"
, "Bank:"
, "Banque:"
, "Banque / Bank:"
, "Банк:"
, "Банк / Bank:"
, "Banca:"
, "Banca / Bank:"});
// Key t_Konto.
lang.Rows.Add(new object[] {"Konto:"
, "Account no.:"
, "Account no. / Konto:"
, "Konto-Nr:"
, "Konto-Nr / Konto:"
, "N° de compte :"
, "N° de compte  / Konto:"
, "Номер счета:"
, "Номер счета / Konto:"
, "Conto:"
, "Conto / Konto:"});
// ł, ó and ą are folded and the colon dropped, giving t_Zaplacono_gotowka.
lang.Rows.Add(new object[] {"Zapłacono gotówką:"
, "Cash paid:"
, "Cash paid / Zapłacono gotówką::"
, "In bar bezahlt:"
, "In bar bezahlt / Zapłacono gotówką:"
, "Payé en espèces:"
, "Payé en espèces / Zapłacono gotówką:"
, "Наличными:"
, "Наличными / Zapłacono gotówką:"
, "Pagato in contanti:"
, "Pagato in contanti / Zapłacono gotówką:"});
// Key t_Razem_do_zaplaty.
lang.Rows.Add(new object[] {"Razem do zapłaty:"
, "Total due:"
, "Total due / Razem do zapłaty:"
, "Gesamtsumme:"
, "Gesamtsumme / Razem do zapłaty:"
, "Total à payer:"
, "Total à payer / Razem do zapłaty:"
, "Общая сумма:"
, "Общая сумма / Razem do zapłaty:"
, "Totale da pagare:"
, "Totale da pagare / Razem do zapłaty:"});
// Key t_Slownie once Ł's lower-case form ł and the colon are handled.
lang.Rows.Add(new object[] {"Słownie:"
, "In words:"
, "In words / Słownie:"
, "In Worten:"
, "In Worten / Słownie:"
, "Mots:"
, "Mots / Słownie:"
, "Прописью:"
, "Прописью / Słownie:"
, "In lettere:"
, "In lettere / Słownie:"});
lang.Rows.Add(new object[] {"Zapłacono:"
, "Paid:"
, "Paid / Zapłacono:"
, "Bezahlt:"
, "Bezahlt / Zapłacono:"
, "Charge:"
, "Charge / Zapłacono:"
, "Оплачено:"
, "Оплачено / Zapłacono:"
, "Pagato:"
, "Pagato / Zapłacono:"});
// ł folds to l, giving t_Pozostalo_do_zaplaty.
lang.Rows.Add(new object[] {"Pozostało do zapłaty:"
, "Remaining to pay:"
, "Remaining to pay / Pozostało do zapłaty:"
, "Rest zu zahlen:"
, "Rest zu zahlen / Pozostało do zapłaty:"
, "Restant à payer:"
, "Restant à payer / Pozostało do zapłaty:"
, "Остаток к оплате:"
, "Остаток к оплате / Pozostało do zapłaty:"
, "Da pagare a saldo:"
, "Da pagare a saldo / Pozostało do zapłaty:"});
// Key t_Razem. The Razem: row further down produces the same key once its colon is removed, so
// both share one store entry.
lang.Rows.Add(new object[] {"Razem"
, "Total"
, "Total / Razem"
, "Total"
, "Total / Razem"
, "Total"
, "Total / Razem"
, "Всего"
, "Всего / Razem"
, "Totale"
, "Totale / Razem"});
// Only the English columns translate. Every other column repeats zw, so for those languages
// tlumacz returns the Polish text.
lang.Rows.Add(new object[] {"zw"
, "ex."
, "ex."
, "zw"
, "zw"
, "zw"
, "zw"
, "zw"
, "zw"
, "zw"
, "zw"});
// The ru and ru-pl values start with a space, which is kept in the returned text.
lang.Rows.Add(new object[] {"Po korekcie"
, "After correction"
, "After correction / Po korekcie"
, "Nach der Korrektur"
, "Nach der Korrektur / Po korekcie"
, "Après correction"
, "Après correction / Po korekcie"
, " После коррекции"
, " После коррекции / Po korekcie"
, "Dopo aggiustamento "
, "Dopo aggiustamento  / Po korekcie"});
// Key t_LP. Like Nr, it maps to No. in English.
lang.Rows.Add(new object[] {"LP"
, "No."
, "No. / LP"
, "Pos."
, "Pos. / LP"
, "N°"
, "N° / LP"
, "N°"
, "N° / LP"
, "N°"
, "N° / LP"});
lang.Rows.Add(new object[] {"Wydanie z magazynu"
, "Edition of the magazine"
, "Edition of the magazine / Wydanie z magazynu"
, "Ausgabe des Magazins"
, "Ausgabe des Magazins / Wydanie z magazynu"
, "Édition du magazine"
, "Édition du magazine / Wydanie z magazynu"
, "Издание журнала"
, "Издание журнала / Wydanie z magazynu"
, "Edizione della rivista"
, "Edizione della rivista / Wydanie z magazynu"});
// Key t_Nazwa. The following rows that begin with Nazwa have longer keys of their own.
lang.Rows.Add(new object[] {"Nazwa"
, "Name"
, "Name / Nazwa"
, "Name"
, "Name / Nazwa"
, "Nom"
, "Nom / Nazwa"
, "Имя"
, "Имя / Nazwa"
, "Nome"
, "Nome / Nazwa"});
lang.Rows.Add(new object[] {"Nazwa towaru"
, "Description"
, "Description / Nazwa towaru"
, "Beschreibung"
, "Beschreibung / Nazwa towaru"
, "Désignation"
, "Désignation / Nazwa towaru"
, "Товары/ Услуги"
, "Товары/ Услуги / Nazwa towaru"
, "Nome dei beni o servizi"
, "Nome dei beni o servizi / Nazwa towaru"});
lang.Rows.Add(new object[] {"Nazwa towaru lub usługi"
, "Description"
, "Description / Nazwa towaru lub usługi"
, "Beschreibung"
, "Beschreibung / Nazwa towaru lub usługi"
, "Désignation"
, "Désignation / Nazwa towaru lub usługi"
, "Товары/ Услуги"
, "Товары/ Услуги / Nazwa towaru lub usługi"
, "Nome dei beni o servizi"
, "Nome dei beni o servizi / Nazwa towaru lub usługi"});
// Key t_JM.
lang.Rows.Add(new object[] {"JM"
, "Unit"
, "Unit / JM"
, "Einheit"
, "Einheit / JM"
, "Unité"
, "Unité / JM"
, "Ед. Изм."
, "Ед. Изм. / JM"
, "IU"
, "UI / JM"});
// ść folds to sc, giving t_Ilosc.
lang.Rows.Add(new object[] {"Ilość"
, "Qty"
, "Qty / Ilość"
, "Betrag"
, "Betrag / Ilość"
, "Qty"
, "Qty / Ilość"
, "Количество"
, "Количество / Ilość"
, "Quantità"
, "Quantità / Ilość"});
lang.Rows.Add(new object[] {"Cena przed rabatem"
, "Price list"
, "Price list / Cena przed rabatem"
, "Preis"
, "Preis / Cena przed rabatem"
, "Prix"
, "Prix / Cena przed rabatem"
, "Цена без скидки"
, "Цена без скидки / Cena przed rabatem"
, "Prezzo non scontato"
, "Prezzo non scontato / Cena przed rabatem"});
lang.Rows.Add(new object[] {"Rabat"
, "Discount"
, "Discount / Rabat"
, "Rabatt"
, "Rabatt / Rabat"
, "Remise"
, "Remise / Rabat"
, "Скидка"
, "Скидка / Rabat"
, "Sconto"
, "Sconto / Rabat"});
// Key t_VAT. The en and en-pl columns are both plain VAT.
lang.Rows.Add(new object[] {"VAT"
, "VAT"
, "VAT"
, "Wert der USt."
, "Wert der USt. / VAT"
, "TVA"
, "TVA / VAT"
, "НДС"
, "НДС / VAT"
, "IVA"
, "IVA / VAT"});
// Parentheses become underscores, so the key is t__osoba_upowazniona_do_wystawienia_dokumentu_
// with a double underscore after t.
lang.Rows.Add(new object[] {"(osoba upoważniona do wystawienia dokumentu)"
, "(person authorized to issue the document)"
, "(person authorized to issue the document / osoba upoważniona do wystawienia dokumentu)"
, "(der zur Ausstellung berechtigte Person)"
, "(der zur Ausstellung berechtigte Person / osoba upoważniona do wystawienia dokumentu)"
, "(Personne autorisée est d'émettre un document)"
, "(Personne autorisée est d'émettre un document / osoba upoważniona do wystawienia dokumentu)"
, "(Лицо уполномоченое выдавать документ)"
, "(Лицо уполномоченое выдавать документ / osoba upoważniona do wystawienia dokumentu)"
, "(persona autorizzata a rilasciare il documento)"
, "(persona autorizzata a rilasciare il documento / osoba upoważniona do wystawienia dokumentu)"});
// Key built the same way as the row above, ending in an underscore where the closing parenthesis
// was.
lang.Rows.Add(new object[] {"(osoba upoważniona do odbioru dokumentu)"
, "(person authorized to receive the document)"
, "(person authorized to receive the document / osoba upoważniona do odbioru dokumentu)"
, "(der zur Entgegennahme berechtigte Person)"
, "(der zur Entgegennahme berechtigte Person / osoba upoważniona do odbioru dokumentu)"
, "(personne autorisée à recevoir le document)"
, "(personne autorisée à recevoir le document / osoba upoważniona do odbioru dokumentu)"
, "(Лицо уполномоченое получать документ)"
, "(Лицо уполномоченое получать документ / osoba upoważniona do odbioru dokumentu)"
, "(persona autorizzata a ricevere il documento)"
, "(persona autorizzata a ricevere il documento / osoba upoważniona do odbioru dokumentu)"});
// ą folds to a, giving t_Przed_korekta.
lang.Rows.Add(new object[] {"Przed korektą"
, "Before correction"
, "Before correction / Przed korektą"
, "Vor der Korrektur"
, "Vor der Korrektur / Przed korektą"
, "Avant correction"
, "Avant correction / Przed korektą"
, "До коррекции"
, "До коррекции / Przed korektą"
, "Prima della correzione"
, "Prima della correzione / Przed korektą"});
lang.Rows.Add(new object[] {"Netto"
, "Net"
, "Net / Netto"
, "Nettobetrag"
, "Nettobetrag / Netto"
, "HT"
, "HT / Netto"
, "нетто"
, "нетто / Netto"
, "Netto"
, "Netto / Netto"});
lang.Rows.Add(new object[] {"Brutto"
, "Gross"
, "Gross / Brutto"
, "Gesamt"
, "Gesamt / Brutto"
, "TTC"
, "TTC / Brutto"
, "брутто"
, "брутто / Brutto"
, "Lordo"
, "Lordo / Brutto"});
// Key t_Stawka_VAT.
lang.Rows.Add(new object[] {"Stawka VAT"
, "Tax %"
, "Tax % / Stawka VAT"
, "UST. %"
, "USt. % / Stawka VAT"
, "Rem."
, "Rem. / Stawka VAT"
, "Ставка НДС"
, "Ставка  НДС / Stawka VAT"
, "Aliquota IVA"
, "Aliquota IVA / Stawka VAT"});
// The word has a space on each side, so a caller must pass the padded form. The key is t__VAT_,
// separate from the t_VAT key of the VAT row.
lang.Rows.Add(new object[] {" VAT "
, "Tax %"
, "Tax % / VAT"
, "USt. %"
, "USt. % / VAT"
, "Rem."
, "Rem. / VAT"
, "НДС"
, "НДС / VAT"
, "IVA"
, "IVA / VAT"});
// Key t_Data_i_miejsce_wystawienia_dokumentu.
lang.Rows.Add(new object[] {"Data i miejsce wystawienia dokumentu"
, "Invoice date"
, "Invoice date / Data i miejsce wystawienia dokumentu"
, "Rechnungsdatum, Ausstellort "
, "Rechnungsdatum, Ausstellort / Data i miejsce wystawienia dokumentu"
, "En date du"
, "En date du / Data i miejsce wystawienia dokumentu"
, "Дата и место выдачи документа "
, "Дата и место выдачи документа / Data i miejsce wystawienia dokumentu"
, "Data e luogo di rilascio del documento"
, "Data e luogo di rilascio del documento / Data i miejsce wystawienia dokumentu"});
lang.Rows.Add(new object[] {"Paragon"
, "Receipt"
, "Receipt / Paragon"
, "Receipt"
, "Receipt / Paragon"
, "Réception"
, "Réception / Paragon"
, "Получение"
, "Получение / Paragon"
, "Ricevuta"
, "Ricevuta / Paragon"});
// Most bilingual columns repeat the plain value here. Only ru-pl adds the Polish word.
lang.Rows.Add(new object[] {"Proforma"
, "Proforma"
, "Proforma"
, "Proformarechnungs-Nr."
, "Proformarechnungs-Nr."
, "Pro forma"
, "Pro forma"
, "Проформа"
, "Проформа / Proforma"
, "Proforma"
, "Proforma"});
// The same word appears again further down, and the LIKE lookup returns this earlier row first.
lang.Rows.Add(new object[] {"Sprzedawca"
, "Seller"
, "Seller / Sprzedawca"
, "Verkäufer"
, "Verkäufer / Sprzedawca"
, "Vendeur"
, "Vendeur / Sprzedawca"
, "Продавец"
, "Продавец / Sprzedawca"
, "Venditore"
, "Venditore / Sprzedawca"});
// Key t_Zamawiajacy_fakture. The -pl columns show only the first Polish word, not the whole word
// column.
lang.Rows.Add(new object[] {"Zamawiający fakturę"
, "The Employer"
, "The Employer / Zamawiający"
, "Auftraggeber"
, "Auftraggeber / Zamawiający"
, "l'employeur"
, "l'employeur / Zamawiający"
, "Работодателю"
, "Работодателю / Zamawiający"
, "Acquirente"
, "Acquirente / Zamawiający"});
// Key t_Faktura_zaliczkowa.
lang.Rows.Add(new object[] {"Faktura zaliczkowa"
, "Pre-invoice"
, "Pre-invoice / Faktura zaliczkowa"
, "Pre-Rechnung"
, "Pre-Rechnung / Faktura zaliczkowa"
, "Pré-facture"
, "Pré-facture / Faktura zaliczkowa"
, "Предварительно фактура"
, "Предварительно фактура / Faktura zaliczkowa"
, "Fattura pagamento anticipato"
, "Fattura pagamento anticipato / Faktura zaliczkowa"});
// Key t_dnia after the colon is dropped.
lang.Rows.Add(new object[] {"dnia:"
, "on:"
, "on / dnia:"
, "Tag:"
, "Tag / dnia:"
, "jour:"
, "jour / dnia:"
, "день:"
, "день / dnia:"
, "su:"
, "su / dnia:"});
// Key t_kwota.
lang.Rows.Add(new object[] {"kwota:"
, "amount:"
, "amount / kwota:"
, "menge:"
, "menge / kwota:"
, "montant:"
, "montant / kwota:"
, "количество:"
, "количество / kwota:"
, "importo:"
, "importo / kwota:"});
// Key t_Poprzednie_zaliczki. The longer Poprzednie zaliczki: Brak row keeps its own key.
lang.Rows.Add(new object[] {"Poprzednie zaliczki:"
, "Previous advances:"
, "Previous advances / Poprzednie zaliczki:"
, "Zurück Anzahlung:"
, "Zurück Anzahlung / Poprzednie zaliczki:"
, "Avancées antérieures:"
, "Avancées antérieures / Poprzednie zaliczki:"
, "Предыдущие авансы:"
, "Предыдущие авансы / Poprzednie zaliczki:"
, "Precedenti anticipazioni:"
, "Precedenti anticipazioni / Poprzednie zaliczki:"});
// Shares the key t_Razem with the Razem row above.
lang.Rows.Add(new object[] {"Razem:"
, "Total:"
, "Total / Razem:"
, "Total:"
, "Total / Razem:"
, "Total:"
, "Total / Razem:"
, "Всего:"
, "Всего / Razem:"
, "Totale:"
, "Totale / Razem:"});
// Key t_numer_rejestrowy_BDO.
lang.Rows.Add(new object[] {"numer rejestrowy BDO:"
, "BDO registration number:"
, "BDO registration number / numer rejestrowy BDO:"
, "die Registrierungsnummer des BDO:"
, "die Registrierungsnummer des BDO / numer rejestrowy BDO:"
, "le numéro d'enregistrement du BDO:"
, "le numéro d'enregistrement du BDO / numer rejestrowy BDO:"
, "регистрационный номер BDO:"
, "регистрационный номер BDO / numer rejestrowy BDO:"
, "il numero di registrazione della BDO:"
, "il numero di registrazione della BDO / numer rejestrowy BDO:"});
lang.Rows.Add(new object[] {"Cena"
, "Price"
, "Price / Cena"
, "Preis"
, "Preis / Cena"
, "Prix"
, "Prix / Cena"
, "Цена"
, "Цена / Cena"
, "Prezzo"
, "Prezzo / Cena"});
// Key t_Razem_w_PLN.
lang.Rows.Add(new object[] {"Razem w PLN"
, "Total in PLN"
, "Total in PLN / Razem w PLN"
, "Gesamtbetrag in PLN"
, "Gesamtbetrag in PLN / Razem w PLN"
, "Total en PLN"
, "Total en PLN / Razem w PLN"
, "Вместе в польских злотых"
, "Вместе в польских злотых / Razem w PLN"
, "Totale in Zloty polacchi"
, "Totale in Zloty polacchi / Razem w PLN"});
// Key t_Kurs.
lang.Rows.Add(new object[] {"Kurs:"
, "Rate:"
, "Rate / Kurs:"
, "Währungskurs:"
, "Währungskurs / Kurs:"
, "Rate:"
, "Rate / Kurs:"
, "Курс:"
, "Курс / Kurs:"
, "Cambio [valuta]:"
, "Cambio [valuta] / Kurs:"});
// Key t_Waluta. The ru values keep a space before the colon.
lang.Rows.Add(new object[] {"Waluta:"
, "Currency:"
, "Currency / Waluta:"
, "Währung:"
, "Währung / Waluta:"
, "Devise:"
, "Devise / Waluta:"
, "Валюта :"
, "Валюта  / Waluta:"
, "Valuta:"
, "Valuta / Waluta:"});
// Repeats the earlier Sprzedawca row with an extra space in the Russian values. LIKE returns both
// rows and tlumacz keeps the earlier one.
lang.Rows.Add(new object[] {"Sprzedawca"
, "Seller"
, "Seller / Sprzedawca"
, "Verkäufer"
, "Verkäufer / Sprzedawca"
, "Vendeur"
, "Vendeur / Sprzedawca"
, "Продавец "
, "Продавец  / Sprzedawca"
, "Venditore"
, "Venditore / Sprzedawca"});
// Key t_Nabywca, distinct from the t_Nabywca_platnik key of the slash form.
lang.Rows.Add(new object[] {"Nabywca"
, "Bill to"
, "Bill to / Nabywca"
, "Käufer"
, "Käufer / Nabywca"
, "Acheteur"
, "Acheteur / Nabywca"
, "Покупатель"
, "Покупатель / Nabywca"
, "Acquirente"
, "Acquirente / Nabywca"});
// Key t_Proforma_walutowa.
lang.Rows.Add(new object[] {"Proforma walutowa"
, "Proforma currency"
, "Proforma currency / Proforma walutowa"
, "Proforma Währung"
, "Proforma Währung / Proforma walutowa"
, "Monnaie de proforma"
, "Monnaie de proforma / Proforma walutowa"
, "проформа валюта"
, "проформа валюта / Proforma walutowa"
, "Proforma valuta"
, "Proforma valuta / Proforma walutowa"});
// ó and ą fold, giving t_gotowka. Several plain columns keep the English word.
lang.Rows.Add(new object[] {"gotówka"
, "cash"
, "cash / gotówka"
, "cash"
, "cash / gotówka"
, "cash"
, "cash / gotówka"
, "наличные"
, "наличные / gotówka"
, "contanti"
, "contanti / gotówka"});
// Key t_przelew. The numbered rows below get keys of their own.
lang.Rows.Add(new object[] {"przelew"
, "transfer"
, "transfer / przelew"
, "Banküberweisung"
, "Banküberweisung / przelew"
, "Transfert"
, "Transfert / przelew"
, "Перевод"
, "Перевод / przelew"
, "trasferimento"
, "trasferimento / przelew"});
// Digits are kept in the key, giving t_przelew_3. The 7, 14, 30 and 60 rows follow the same
// pattern.
lang.Rows.Add(new object[] {"przelew 3"
, "transfer 3"
, "transfer 3 / przelew 3"
, "Banküberweisung 3"
, "Banküberweisung 3 / przelew 3"
, "Transfert 3"
, "Transfert 3 / przelew 3"
, "Перевод 3"
, "Перевод 3 / przelew 3"
, "trasferimento 3"
, "trasferimento 3 / przelew 3"});
lang.Rows.Add(new object[] {"przelew 7"
, "transfer 7"
, "transfer 7 / przelew 7"
, "Banküberweisung 7"
, "Banküberweisung 7 / przelew 7"
, "Transfert 7"
, "Transfert 7 / przelew 7"
, "Перевод 7"
, "Перевод 7 / przelew 7"
, "trasferimento 7"
, "trasferimento 7 / przelew 7"});
lang.Rows.Add(new object[] {"przelew 14"
, "transfer 14"
, "transfer 14 / przelew 14"
, "Banküberweisung 14"
, "Banküberweisung 14 / przelew 14"
, "Transfert 14"
, "Transfert 14 / przelew 14"
, "Перевод 14"
, "Перевод 14 / przelew 14"
, "trasferimento 14"
, "trasferimento 14 / przelew 14"});
lang.Rows.Add(new object[] {"przelew 30"
, "transfer 30"
, "transfer 30 / przelew 30"
, "Banküberweisung 30"
, "Banküberweisung 30 / przelew 30"
, "Transfert 30"
, "Transfert 30 / przelew 30"
, "Перевод 30"
, "Перевод 30 / przelew 30"
, "trasferimento 30"
, "trasferimento 30 / przelew 30"});
lang.Rows.Add(new object[] {"przelew 60"
, "transfer 60"
, "transfer 60 / przelew 60"
, "Banküberweisung 60"
, "Banküberweisung 60 / przelew 60"
, "Transfert 60"
, "Transfert 60 / przelew 60"
, "Перевод 60"
, "Перевод 60 / przelew 60"
, "trasferimento 60"
, "trasferimento 60 / przelew 60"});
// Key t_pobranie.
lang.Rows.Add(new object[] {"pobranie"
, "collection order"
, "collection order / pobranie"
, "Abholauftrag"
, "Abholauftrag / pobranie"
, "Afin de collection"
, "Afin de collection / pobranie"
, "Инкассовое поручение"
, "Инкассовое поручение / pobranie"
, "scaricare"
, "scaricare / pobranie"});
// Upper-case form of pobranie. Its key t_POBRANIE differs from t_pobranie only in case, and most
// of its columns match the lower-case row.
lang.Rows.Add(new object[] {"POBRANIE"
, "collection order"
, "collection order / pobranie"
, "Abholauftrag"
, "Abholauftrag / pobranie"
, "Afin de collection"
, "Afin de collection / pobranie"
, "Инкассовое поручение"
, "Инкассовое поручение / pobranie"
, "SCARICARE"
, "SCARICARE / pobranie"});
// Key t_Cena_brutto.
lang.Rows.Add(new object[] {"Cena brutto"
, "Gross price"
, "Gross price / Cena brutto"
, "Bruttopries"
, "Bruttopries / Cena brutto"
, "Prix TTC"
, "Prix TTC / Cena brutto"
, "Сина брутто"
, "Сина брутто / Cena brutto"
, "Prezzo lordo"
, "Prezzo lordo / Cena brutto"});
// Key t_Rachunek_uproszczony.
lang.Rows.Add(new object[] {"Rachunek uproszczony"
, "Bill"
, "Bill / Rachunek uproszczony"
, "Bill"
, "Bill / Rachunek uproszczony"
, "Bill"
, "Bill / Rachunek uproszczony"
, "Билл"
, "Билл / Rachunek uproszczony"
, "Conto semplificato"
, "Conto semplificato / Rachunek uproszczony"});
// ą folds to a, giving t_Rachunek_uproszczony_korygujacy.
lang.Rows.Add(new object[] {"Rachunek uproszczony korygujący"
, "Bill corrected"
, "Bill corrected / Rachunek uproszczony korygujący"
, "Bill korrigiert"
, "Bill korrigiert / Rachunek uproszczony korygujący"
, "Bill corrigé"
, "Bill corrigé / Rachunek uproszczony korygujący"
, "Билл исправлены"
, "Билл исправлены / Rachunek uproszczony korygujący"
, "Conto semplificato modificato"
, "Conto semplificato modificato / Rachunek uproszczony korygujący"});
// ą and ż fold, giving t_Miesiac_sprzedazy.
lang.Rows.Add(new object[] {"Miesiąc sprzedaży"
, "Month of sale"
, "Month of sale / Miesiąc sprzedaży"
, "Monat verkaufen"
, "Monat verkaufen / Miesiąc sprzedaży"
, "Mois vente"
, "Mois vente / Miesiąc sprzedaży"
, "Месяц продажа"
, "Месяц продажа / Miesiąc sprzedaży"
, "Mois vente"
, "Mois vente / Miesiąc sprzedaży"});
// Key t_Powod_korekty.
lang.Rows.Add(new object[] {"Powód korekty:"
, "Reason for correction:"
, "Reason for correction / Powód korekty:"
, "Grund für die Korrektur.:"
, "Grund für die Korrektur./ Powód korekty:"
, "Raison pour la correction:"
, "Raison pour la correction / Powód korekty:"
, "Причина коррекции:"
, "Причина коррекции / Powód korekty:"
, "motivo della correzione:"
, "motivo della correzione / Powód korekty:"});
// Key t_Faktura_korygujaca.
lang.Rows.Add(new object[] {"Faktura korygująca"
, "Invoice corrected"
, "Invoice corrected / Faktura korygująca"
, "Rechnung korrigiert"
, "Rechnung korrigiert / Faktura korygująca"
, "Facture corrigée"
, "Facture corrigée / Faktura korygująca"
, "Счет исправлены"
, "Счет исправлены / Faktura korygująca"
, "Nota di credito"
, "Nota di credito / Faktura korygująca"});
lang.Rows.Add(new object[] {"Faktura zaliczkowa korygująca"
, "Pre-invoice corrected"
, "Pre-invoice corrected / Faktura zaliczkowa korygująca"
, "Pre-Rechnung Korrektur"
, "Pre-Rechnung Korrektur / Faktura zaliczkowa korygująca"
, "Pré-facture corrigée"
, "Pré-facture corrigée / Faktura zaliczkowa korygująca"
, "Предварительно счет корректирующих"
, "Предварительно счет корректирующих / Faktura zaliczkowa korygująca"
, "correzione di fattura pagamento anticipato"
, "correzione di fattura pagamento anticipato / Faktura zaliczkowa korygująca"});
// Key t_Razem_do_zwrotu.
lang.Rows.Add(new object[] {"Razem do zwrotu:"
, "Total to return:"
, "Total to return / Razem do zwrotu:"
, "Total zurückkehren:"
, "Total zurückkehren / Razem do zwrotu:"
, "Total pour revenir:"
, "Total pour revenir / Razem do zwrotu:"
, "Всего вернуться:"
, "Всего вернуться / Razem do zwrotu:"
, "Totale da rimborsare:"
, "Totale da rimborsare / Razem do zwrotu:"});
// Key t_Pozostalo_do_zwrotu. The -pl values end without the colon of the word column.
lang.Rows.Add(new object[] {"Pozostało do zwrotu:"
, "Left to return:"
, "Left to return / Pozostało do zwrotu"
, "Left zurück:"
, "Left zurück / Pozostało do zwrotu"
, "Gauche pour revenir:"
, "Gauche pour revenir / Pozostało do zwrotu"
, "Левый вернуться:"
, "Левый вернуться / Pozostało do zwrotu"
, "Saldo a rimborso:"
, "Saldo a rimborso / Pozostało do zwrotu"});
// Key t_zaliczka_z_dnia, separate from t_z_dnia.
lang.Rows.Add(new object[] {"zaliczka z dnia"
, "advance of"
, "advance of / zaliczka z dnia"
, "vor des Tages"
, "vor des Tages / zaliczka z dnia"
, "avant le jour"
, "avant le jour / zaliczka z dnia"
, "преддверии дня"
, "преддверии дня / zaliczka z dnia"
, "anticipo di"
, "anticipo di / zaliczka z dnia"});
// Hyphens stay in the key and ż folds to z, giving t_procedura_marzy_-_towary_uzywane.
lang.Rows.Add(new object[] {"procedura marży - towary używane"
, "the margin - second-hand goods"
, "the margin - second-hand goods / procedura marży - towary używane"
, "Marge - Second-Hand-Waren"
, "Marge - Second-Hand-Waren / procedura marży - towary używane"
, "La marge - biens d'occasion"
, "La marge - biens d'occasion / procedura marży - towary używane"
, "схеме маржа - руку товаров"
, "схеме маржа - руку товаров / procedura marży - towary używane"
, "regime del margine – beni di seconda mano"
, "regime del margine – beni di seconda mano / procedura marży - towary używane"});
// ż and ó fold, giving t_procedura_marzy_dla_biur_podrozy.
lang.Rows.Add(new object[] {"procedura marży dla biur podróży"
, "the margin scheme for travel agents"
, "the margin scheme for travel agents / procedura marży dla biur podróży"
, "Marge für Reisebüros "
, "Marge für Reisebüros / procedura marży dla biur podróży"
, "marge des agences de voyages"
, "marge des agences de voyages / procedura marży dla biur podróży"
, "Схема маржа для турагентов"
, "Схема маржа для турагентов / procedura marży dla biur podróży"
, "regime del margine delle agenzie di viaggio "
, "regime del margine delle agenzie di viaggio / procedura marży dla biur podróży"});
lang.Rows.Add(new object[] {"procedura marży - dzieła sztuki"
, "the margin - a work of art"
, "the margin - a work of art / procedura marży - dzieła sztuki"
, "die Marge - ein Kunstwerk"
, "die Marge - ein Kunstwerk / procedura marży - dzieła sztuki"
, "la marge - une œuvre d'art"
, "la marge - une œuvre d'art / procedura marży - dzieła sztuki"
, "маржа - это произведение искусства"
, "маржа - это произведение искусства / procedura marży - dzieła sztuki"
, "regime del margine – opere d’arte"
, "regime del margine – opere d’arte / procedura marży - dzieła sztuki"});
lang.Rows.Add(new object[] {"procedura marży - przedmioty kolekcjonerskie i antyki"
, "the margin - collectors' pieces and antiques"
, "the margin - collectors' pieces and antiques / procedura marży - przedmioty kolekcjonerskie i antyki"
, "Die Marge - Sammlungsstücke und Antiquitäten"
, "Die Marge - Sammlungsstücke und Antiquitäten / procedura marży - przedmioty kolekcjonerskie i antyki"
, "Les pièces de collection et antiquités - la marge"
, "Les pièces de collection et antiquités - la marge / procedura marży - przedmioty kolekcjonerskie i antyki"
, "Маржа - предметы коллекционирования и антиквариат"
, "Маржа - предметы коллекционирования и антиквариат / procedura marży - przedmioty kolekcjonerskie i antyki"
, "regime del margine – oggetti da collezione e di antiquariato"
, "regime del margine – oggetti da collezione e di antiquariato / procedura marży - przedmioty kolekcjonerskie i antyki"});
// The trailing full stop survives key cleaning because the regex keeps dots, so the key ends in a
// dot.
lang.Rows.Add(new object[] {"nie jest dokumentem księgowym."
, "is not an accounting document."
, "is not an accounting document / nie jest dokumentem księgowym."
, "ist nicht ein Buchhaltungsbeleg."
, "ist nicht ein Buchhaltungsbeleg / nie jest dokumentem księgowym."
, "n'est pas un document comptable."
, "n'est pas un document comptable / nie jest dokumentem księgowym."
, "не бухгалтерский документ."
, "не бухгалтерский документ / nie jest dokumentem księgowym."
, "non è un documento contabile."
, "non è un documento contabile / nie jest dokumentem księgowym."});
// ń folds to n, giving t_Faktura_koncowa.
lang.Rows.Add(new object[] {"Faktura końcowa"
, "Final invoice"
, "Final invoice / Faktura końcowa"
, "Schlussrechnung"
, "Schlussrechnung / Faktura końcowa"
, "Facture finale"
, "Facture finale / Faktura końcowa"
, "окончательный счет"
, "окончательный счет / Faktura końcowa"
, "Fattura finale"
, "Fattura finale / Faktura końcowa"});
// ą and ż fold, giving t_Odwrotne_obciazenie_VAT.
lang.Rows.Add(new object[] {"Odwrotne obciążenie VAT"
, "Reverse charge VAT"
, "Reverse charge VAT / Odwrotne obciążenie VAT"
, "Reverse-Charge USt."
, "Reverse-Charge USt. / Odwrotne obciążenie VAT"
, "TVA autoliquidation"
, "TVA autoliquidation / Odwrotne obciążenie VAT"
, "Обратный заряд НДС"
, "Обратный заряд НДС / Odwrotne obciążenie VAT"
, "inversione contabile IVA"
, "inversione contabile IVA / Odwrotne obciążenie VAT"});
// Same word as the earlier row. It yields the same key, and lang.Select lists that earlier row
// first.
lang.Rows.Add(new object[] {"Numer i data dokumentu korygowanego:"
, "Number and date of the document corrected:"
, "Number and date of the document corrected / Numer i data dokumentu korygowanego:"
, "Nummer und Datum des Dokuments korrigiert:"
, "Nummer und Datum des Dokuments korrigiert / Numer i data dokumentu korygowanego:"
, "Numéro et la date du document corrigé:"
, "Numéro et la date du document corrigé / Numer i data dokumentu korygowanego:"
, "Номер и дата документа исправлены:"
, "Номер и дата документа исправлены / Numer i data dokumentu korygowanego:"
, "Numero e data del documento corretti :"
, "Numero e data del documento corretti  / Numer i data dokumentu korygowanego:"});
// Key t_DUPLIKAT_data. The en value holds two spaces after DUPLICATE, which are kept in the
// returned text.
lang.Rows.Add(new object[] {"DUPLIKAT data:"
, "DUPLICATE  date:"
, "DUPLICATE  date / DUPLIKAT data:"
, "DOPPELTE Datum:"
, "DOPPELTE Datum / DUPLIKAT data:"
, "Date DUPLICATE:"
, "Date DUPLICATE / DUPLIKAT data:"
, "Дата дубликат:"
, "Дата дубликат / DUPLIKAT data:"
, "data del DUPLICATO:"
, "data del DUPLICATO / DUPLIKAT data:"});
// Ł folds to L, giving t_DUPLIKAT_ORYGINAL_data.
lang.Rows.Add(new object[] {"DUPLIKAT ORYGINAŁ data:"
, "DUPLICATE  ORIGINAL date:"
, "DUPLICATE  ORIGINAL date / DUPLIKAT ORYGINAŁ data:"
, "DOPPELTE  ORIGINAL date:"
, "DOPPELTE  ORIGINAL date / DUPLIKAT ORYGINAŁ data:"
, "DUPLICATE  ORIGINAL date:"
, "DUPLICATE  ORIGINAL date / DUPLIKAT ORYGINAŁ data:"
, "дубликат  ОРИГИНАЛ date:"
, "дубликат  ОРИГИНАЛ date / DUPLIKAT ORYGINAŁ data:"
, "data DUPLICATO ORIGINALE:"
, "data DUPLICATO ORIGINALE / DUPLIKAT ORYGINAŁ data:"});
// Key t_DUPLIKAT_KOPIA_data.
lang.Rows.Add(new object[] {"DUPLIKAT KOPIA data:"
, "DUPLICATE COPY date:"
, "DUPLICATE COPY date / DUPLIKAT KOPIA data:"
, "DOPPELTE COPY date:"
, "DOPPELTE COPY date / DUPLIKAT KOPIA data:"
, "DUPLICATE COPIE date:"
, "DUPLICATE COPIE date / DUPLIKAT KOPIA data:"
, "дубликат КОПИЯ date:"
, "дубликат КОПИЯ date / DUPLIKAT KOPIA data:"
, "data DUPLICATO COPIA:"
, "data DUPLICATO COPIA / DUPLIKAT KOPIA data:"});
lang.Rows.Add(new object[] {"Data otrzymania zaliczki"
, "Date of receipt of advance"
, "Date of receipt of advance / Data otrzymania zaliczki"
, "Datum des Eingangs der Zahlung"
, "Datum des Eingangs der Zahlung / Data otrzymania zaliczki"
, "Date de réception de paiement"
, "Date de réception de paiement / Data otrzymania zaliczki"
, "Дата получения оплаты"
, "Дата получения оплаты / Data otrzymania zaliczki"
, "data di ricevimento del pagamento in acconto"
, "data di ricevimento del pagamento in acconto / Data otrzymania zaliczki"});
// Key t_Wartosc, distinct from the longer Wartość keys above.
lang.Rows.Add(new object[] {"Wartość"
, "Value"
, "Value / Wartość"
, "Wert"
, "Wert / Wartość"
, "Valeur"
, "Valeur / Wartość"
, "значение"
, "значение / Wartość"
, "Valore"
, "Valore / Wartość"});
// Identical in every column, so tlumacz returns Pkwiu whatever language is set.
lang.Rows.Add(new object[] {"Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"
, "Pkwiu"});
// ó folds, giving t_Nr_zamowienia_klienta.
lang.Rows.Add(new object[] {"Nr zamówienia klienta:"
, "Customer contract no.:"
, "Customer contract no. / Nr zamówienia klienta:"
, "Kundenvertrag-Nr.:"
, "Kundenvertrag-Nr. / Nr zamówienia klienta:"
, "Contrat de clientèle pas.:"
, "Contrat de clientèle pas. / Nr zamówienia klienta:"
, "Контракт клиентов нет.:"
, "Контракт клиентов нет. / Nr zamówienia klienta:"
, "Numero d’ordine del cliente:"
, "Numero d’ordine del cliente / Nr zamówienia klienta:"});
lang.Rows.Add(new object[] {"Termin realizacji:"
, "Order fulfillment time:"
, "Order fulfillment time / Termin realizacji:"
, "Lieferzeit:"
, "Lieferzeit / Termin realizacji:"
, "Délai de livraison:"
, "Délai de livraison / Termin realizacji:"
, "Время выполнения:"
, "Время выполнения / Termin realizacji:"
, "Termine esecuzione:"
, "Termine esecuzione / Termin realizacji:"});
// Long phrases are still one key, here t_Rozliczenie_otrzymanej_zaliczki_wg_stawek_podatkowych.
lang.Rows.Add(new object[] {"Rozliczenie otrzymanej zaliczki wg stawek podatkowych"
, "Settlement of received advance payment according to tax rates"
, "Settlement of received advance payment according to tax rates / Rozliczenie otrzymanej zaliczki wg stawek podatkowych"
, "Verrechnung der erhaltenen Vorauszahlung nach Steuersätzen"
, "Verrechnung der erhaltenen Vorauszahlung nach Steuersätzen / Rozliczenie otrzymanej zaliczki wg stawek podatkowych"
, "Règlement de l'acompte reçu selon les taux d'imposition"
, "Règlement de l'acompte reçu selon les taux d'imposition / Rozliczenie otrzymanej zaliczki wg stawek podatkowych"
, "Расчет полученного авансового платежа по налоговым ставкам"
, "Расчет полученного авансового платежа по налоговым ставкам / Rozliczenie otrzymanej zaliczki wg stawek podatkowych"
, "Liquidazione dell'acconto ricevuto secondo le aliquote fiscali"
, "Liquidazione dell'acconto ricevuto secondo le aliquote fiscali / Rozliczenie otrzymanej zaliczki wg stawek podatkowych"});
lang.Rows.Add(new object[] {"Rozliczenie zwróconej zaliczki wg stawek podatkowych"
, "Settlement of returned advance payment according to tax rates"
, "Settlement of returned advance payment according to tax rates  / Rozliczenie zwróconej zaliczki wg stawek podatkowych"
, "Verrechnung der zurückgegebenen Vorauszahlung nach Steuersätzen"
, "Verrechnung der zurückgegebenen Vorauszahlung nach Steuersätzen / Rozliczenie zwróconej zaliczki wg stawek podatkowych"
, "Paiement de l'acompte remboursé selon les taux d'imposition"
, "Paiement de l'acompte remboursé selon les taux d'imposition / Rozliczenie zwróconej zaliczki wg stawek podatkowych"
, "Расчеты по возврату авансового платежа по ставкам налога на прибыль"
, "Расчеты по возврату авансового платежа по ставкам налога на прибыль / Rozliczenie zwróconej zaliczki wg stawek podatkowych"
, "Liquidazione dell'acconto restituito secondo le aliquote fiscali"
, "Liquidazione dell'acconto restituito secondo le aliquote fiscali / Rozliczenie zwróconej zaliczki wg stawek podatkowych"});
// ł and ę fold, giving t_Zaliczka_wplynela_dnia.
lang.Rows.Add(new object[] {"Zaliczka wpłynęła dnia"
, "Advance payment received on"
, "Advance payment received on / Zaliczka wpłynęła dnia"
, "Vorschuss erhalten auf"
, "Vorschuss erhalten auf / Zaliczka wpłynęła dnia"
, "Paiement à l'avance reçue sur"
, "Paiement à l'avance reçue sur / Zaliczka wpłynęła dnia"
, "Предоплата, поступившая на"
, "Предоплата, поступившая на / Zaliczka wpłynęła dnia"
, "L’anticipo è stato ricevuto il"
, "L’anticipo è stato ricevuto il / Zaliczka wpłynęła dnia"});
lang.Rows.Add(new object[] {"Korekta zaliczki z dnia"
, "Correction advance of the day"
, "Correction advance of the day / Korekta zaliczki z dnia"
, "Anpassung von Vorauszahlungen"
, "Anpassung von Vorauszahlungen / Korekta zaliczki z dnia"
, "Ajustement des avances"
, "Ajustement des avance / Korekta zaliczki z dnia"
, "Регулировка достижений"
, "Регулировка достижений / Korekta zaliczki z dnia"
, "Correzione degli acconti"
, "Correzione degli acconti / Korekta zaliczki z dnia"});
// ę folds to e, giving a key containing objete.
lang.Rows.Add(new object[] {"Zestawienie podatku Vat nie objęte fakturami zaliczkowymi"
, "Statement of Vat tax not included pre-invoices"
, "Statement of Vat tax not included pre-invoices / Zestawienie podatku Vat nie objęte fakturami zaliczkowymi"
, "Erklärung Mehrwertsteuer nicht enthalten Pre-Rechnungen"
, "Erklärung Mehrwertsteuer nicht enthalten Pre-Rechnungen / Zestawienie podatku Vat nie objęte fakturami zaliczkowymi"
, "Déclaration de l'impôt de TVA non comprise pré-factures"
, "Déclaration de l'impôt de TVA non comprise pré-factures / Zestawienie podatku Vat nie objęte fakturami zaliczkowymi"
, "Заявление о НДС не входит предварительные счета"
, "Заявление о НДС не входит предварительные счетай / Zestawienie podatku Vat nie objęte fakturami zaliczkowymi"
, "Riepilogo IVA esclusa nelle fatture degli anticipi"
, "Riepilogo IVA esclusa nelle fatture degli anticipi / Zestawienie podatku Vat nie objęte fakturami zaliczkowymi"});
// The colon is dropped, so this shares the key t_z_dnia with the earlier z dnia row.
lang.Rows.Add(new object[] {"z dnia:"
, "of the day:"
, "of the day / z dnia:"
, "auf:"
, "auf / z dnia:"
, "sur:"
, "sur / z dnia:"
, "на:"
, "на / z dnia:"
, "di:"
, "di / z dnia:"});
// Key t_Dotyczy_zamowienia.
lang.Rows.Add(new object[] {"Dotyczy zamówienia:"
, "Concern of the order:"
, "Concern of the order / Dotyczy zamówienia:"
, "Die Sorge der Bestellung:"
, "Die Sorge der Bestellung / Dotyczy zamówienia:"
, "Préoccupation de l'ordre:"
, "Préoccupation de l'ordre / Dotyczy zamówienia:"
, "Концерн заказа:"
, "Концерн заказа / Dotyczy zamówienia:"
, "Per un contratto:"
, "Per un contratto / Dotyczy zamówienia:"});
// Spaces become underscores before the colon is removed, so the key is t_Poprzednie_zaliczki_Brak.
lang.Rows.Add(new object[] {"Poprzednie zaliczki: Brak"
, "Previous advances: None"
, "Previous advances: Non / Poprzednie zaliczki: Brak"
, "Zurück springen: Keine"
, "Zurück springen: Keine / Poprzednie zaliczki: Brak"
, "Avances antérieures: Aucun"
, "Avances antérieures: Aucun / Poprzednie zaliczki: Brak"
, "Снятые достижения: Нет"
, "Снятые достижения: Нет / Poprzednie zaliczki: Brak"
, "Acconti precedenti: nessuno"
, "Acconti precedenti: nessuno / Poprzednie zaliczki: Brak"});
// Number words from here on carry a leading and trailing space in the word column, so a caller
// must pass the padded form to match. The key keeps the padding as underscores, giving t__jeden_.
// The de and de-pl values carry no padding.
lang.Rows.Add(new object[] {" jeden "
, " one "
, " one "
, "eins"
, "eins"
, " un "
, " un "
, " один "
, " один "
, " uno "
, " uno "});
lang.Rows.Add(new object[] {" dwa "
, " two "
, " two "
, "zwei"
, "zwei"
, " deux "
, " deux "
, " два "
, " два "
, " due "
, " due "});
lang.Rows.Add(new object[] {" trzy "
, " three "
, " three "
, "drei"
, "drei"
, " trois "
, " trois "
, " три "
, " три "
, " tre "
, " tre "});
lang.Rows.Add(new object[] {" cztery "
, " four "
, " four "
, "vier"
, "vier"
, " quatre "
, " quatre "
, " четыре "
, " четыре "
, " quattro "
, " quattro "});
// ę and ć fold, giving t__piec_.
lang.Rows.Add(new object[] {" pięć "
, " five "
, " five "
, "fünf"
, "fünf"
, " cinq "
, " cinq "
, " пять "
, " пять "
, " cinque "
, " cinque "});
// ś and ć fold, giving t__szesc_.
lang.Rows.Add(new object[] {" sześć "
, " six "
, " six "
, "sechs"
, "sechs"
, " six "
, " six "
, " шестерка "
, " шестерка "
, " sei "
, " sei "});
lang.Rows.Add(new object[] {" siedem "
, " seven "
, " seven "
, "sieben"
, "sieben"
, " sept "
, " sept "
, " семерка "
, " семерка "
, " sette "
, " sette "});
lang.Rows.Add(new object[] {" osiem "
, " eight "
, " eight "
, "acht"
, "acht"
, " huit "
, " huit "
, " восьмерка "
, " восьмерка "
, " otto "
, " otto "});
lang.Rows.Add(new object[] {" dziewięć "
, " nine "
, " nine "
, "neun"
, "neun"
, " neuf "
, " neuf "
, " девятка "
, " девятка "
, " nove "
, " nove "});
// Padded and unpadded forms of this number both exist. Their keys, t__dziesiec_ here and
// t_dziesiec in the next row, stay separate.
lang.Rows.Add(new object[] {" dziesięć "
, " ten "
, " ten "
, "zehn"
, "zehn"
, " dix "
, " dix "
, " десятка"
, " десятка "
, " dieci "
, " dieci "});
lang.Rows.Add(new object[] {"dziesięć"
, "ten"
, "ten"
, "zehn"
, "zehn"
, "dix"
, "dix"
, "десятка"
, "десятка "
, "dieci"
, "dieci"});
lang.Rows.Add(new object[] {" jedenaście "
, " eleven "
, " eleven "
, "elf"
, "elf"
, " onze "
, " onze "
, " одиннадцать "
, " одиннадцать "
, " undici "
, " undici "});
lang.Rows.Add(new object[] {" dwanaście "
, " twelve "
, " twelve "
, "zwölf"
, "zwölf"
, " douze "
, " douze "
, " двенадцать "
, " двенадцать "
, " dodici "
, " dodici "});
lang.Rows.Add(new object[] {" trzynaście "
, " thirteen "
, " thirteen "
, "dreizehn"
, "dreizehn"
, " treize "
, " treize "
, " тринадцать "
, " тринадцать "
, " tredici "
, " tredici "});
lang.Rows.Add(new object[] {" czternaście "
, " fourteen "
, " fourteen "
, "vierzehn"
, "vierzehn"
, " quatorze "
, " quatorze "
, " четырнадцать "
, " четырнадцать "
, " quattordici "
, " quattordici "});
lang.Rows.Add(new object[] {" piętnaście "
, " fifteen "
, " fifteen "
, "fünfzehn"
, "fünfzehn"
, " quinze "
, " quinze "
, " пятнадцать "
, " пятнадцать "
, " quindici "
, " quindici "});
lang.Rows.Add(new object[] {" szesnaście "
, " sixteen "
, " sixteen "
, "sechzehn"
, "sechzehn"
, " seize "
, " seize "
, " шестнадцать"
, " шестнадцать "
, " sedici "
, " sedici "});
lang.Rows.Add(new object[] {" siedemnaście "
, " seventeen "
, " seventeen "
, "siebzehn"
, "siebzehn"
, " dix-sept "
, " dix-sept "
, " семнадцать "
, " семнадцать "
, " diciassette "
, " diciassette "});
lang.Rows.Add(new object[] {" osiemnaście "
, " eighteen "
, " eighteen "
, "achtzehn"
, "achtzehn"
, " dix-huit "
, " dix-huit "
, " восемнадцать "
, " восемнадцать "
, " diciotto "
, " diciotto "});
lang.Rows.Add(new object[] {" dziewiętnaście "
, " nineteen "
, " nineteen "
, "neunzehn"
, "neunzehn"
, " dix-neuf "
, " dix-neuf "
, " девятнадцать "
, " девятнадцать "
, " diciannove "
, " diciannove "});
// ś folds, giving t__dwadziescia_.
lang.Rows.Add(new object[] {" dwadzieścia "
, " twenty "
, " twenty "
, "zwanzig"
, "zwanzig"
, " vingt "
, " vingt "
, " двадцатки "
, " двадцатки "
, " venti "
, " venti "});
lang.Rows.Add(new object[] {" trzydzieści "
, " thirty "
, " thirty "
, "dreißig"
, "dreißig"
, " trente "
, " trente "
, " тридцать "
, " тридцать "
, " trenta "
, " trenta "});
lang.Rows.Add(new object[] {" czterdzieści "
, " forty "
, " forty "
, "vierzig"
, "vierzig"
, " quarante "
, " quarante "
, " сорок "
, " сорок "
, " quaranta "
, " quaranta "});
lang.Rows.Add(new object[] {" pięćdziesiąt "
, " fifty "
, " fifty "
, "fünfzig"
, "fünfzig"
, " cinquante "
, " cinquante "
, " пятьдесят "
, " пятьдесят "
, " cinquanta "
, " cinquanta "});
lang.Rows.Add(new object[] {" sześćdziesiąt "
, " sixty "
, " sixty "
, "sechzig"
, "sechzig"
, " soixante "
, " soixante "
, " шестьдесят "
, " шестьдесят "
, " sessanta "
, " sessanta "});
lang.Rows.Add(new object[] {" siedemdziesiąt "
, " seventy "
, " seventy "
, "siebzig"
, "siebzig"
, " soixante-dix "
, " soixante-dix "
, " семьдесят "
, " семьдесят "
, " settanta "
, " settanta "});
lang.Rows.Add(new object[] {" osiemdziesiąt "
, " eighty "
, " eighty "
, "achtzig"
, "achtzig"
, " quatre-vingt "
, " quatre-vingt "
, " восемьдесят "
, " восемьдесят "
, " ottanta "
, " ottanta "});
lang.Rows.Add(new object[] {" dziewięćdziesiąt "
, " ninety "
, " ninety "
, "neunzig"
, "neunzig"
, " quatre-vingt-dix "
, " quatre-vingt-dix "
, " девяносто "
, " девяносто "
, " novanta "
, " novanta "});
// Key t__sto_. The hundreds rows follow the same padding.
lang.Rows.Add(new object[] {" sto "
, " one hundred "
, " one hundred "
, "hundert"
, "hundert"
, " cent "
, " cent "
, " сто "
, " сто "
, " cento "
, " cento "});
lang.Rows.Add(new object[] {" dwieście "
, " two hundred "
, " two hundred "
, "zweihundert"
, "zweihundert"
, " deux cents "
, " deux cents "
, " двести "
, " двести "
, " duecento "
, " duecento "});
lang.Rows.Add(new object[] {" trzysta "
, " three hundred "
, " three hundred "
, "dreihundert"
, "dreihundert"
, " trois cents "
, " trois cents "
, " триста "
, " триста "
, " trecento "
, " trecento "});
lang.Rows.Add(new object[] {" czterysta "
, " four hundred "
, " four hundred "
, "vierhundert"
, "vierhundert"
, " quatre cents "
, " quatre cents "
, " четырехсот "
, " четырехсот "
, " quattrocento "
, " quattrocento "});
lang.Rows.Add(new object[] {" pięćset "
, " five hundred "
, " five hundred "
, "fünfhundert"
, "fünfhundert"
, " cinq cents "
, " cinq cents "
, " пятьсот "
, " пятьсот "
, " cinquecento "
, " cinquecento "});
lang.Rows.Add(new object[] {" sześćset "
, " six hundred "
, " six hundred "
, "sechshundert"
, "sechshundert"
, " six cents "
, " six cents "
, " шестьсот "
, " шестьсот "
, " seicento "
, " seicento "});
lang.Rows.Add(new object[] {" siedemset "
, " seven hundred "
, " seven hundred "
, "siebenhundert"
, "siebenhundert"
, " sept cents "
, " sept cents "
, " семьсот "
, " семьсот "
, " settecento "
, " settecento "});
lang.Rows.Add(new object[] {" osiemset "
, " eight hundred "
, " eight hundred "
, "achthundert"
, "achthundert"
, " huit cents "
, " huit cents "
, " восемьсот "
, " восемьсот "
, " ottocento "
, " ottocento "});
lang.Rows.Add(new object[] {" dziewięćset "
, " nine hundred "
, " nine hundred "
, "neunhundert"
, "neunhundert"
, " neuf cents "
, " neuf cents "
, " девятьсот "
, " девятьсот "
, " novecento "
, " novecento "});
// grosz, grosze and groszy give the same text in every column except it and it-pl.
lang.Rows.Add(new object[] {"grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "грош"
, "грош"
, "centesimo"
, "centesimo"});
lang.Rows.Add(new object[] {"grosze"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "грош"
, "грош"
, "minuscolo"
, "minuscolo"});
lang.Rows.Add(new object[] {"groszy"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "grosz"
, "грош"
, "грош"
, "centesimi"
, "centesimi"});
// This row and the next three give PLN in every non-Polish column. Their keys are t_zl, t_zloty,
// t_zlote and t_zlotych.
lang.Rows.Add(new object[] {"zł"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"});
lang.Rows.Add(new object[] {"złoty"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"});
lang.Rows.Add(new object[] {"złote"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"});
lang.Rows.Add(new object[] {"złotych"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"
, "PLN"});
// Key t__tysiac_. The next row, which has no leading space, gives t_jeden_tysiac_.
lang.Rows.Add(new object[] {" tysiąc "
, " thousand "
, " thousand "
, "tausend"
, "tausend"
, " mille "
, " mille "
, " тысяча "
, " тысяча "
, " mille "
, " mille "});
lang.Rows.Add(new object[] {"jeden tysiąc "
, " one thousand "
, " one thousand "
, "eintausend"
, "eintausend"
, " un mille "
, " un mille "
, " один тысяча "
, " один тысяча "
, " uno mille "
, " uno mille "});
lang.Rows.Add(new object[] {" tysiące "
, " thousand "
, " thousand "
, "tausend"
, "tausend"
, " mille "
, " mille "
, " тысячи "
, " тысячи "
, " migliaia "
, " migliaia "});
// ę folds, giving t__tysiecy_.
lang.Rows.Add(new object[] {" tysięcy "
, " thousand "
, " thousand "
, "tausende"
, "tausende"
, " mille "
, " mille "
, " тысячи "
, " тысячи "
, " migliaia "
, " migliaia "});
// Key t__milion_. The fr columns abbreviate to M.
lang.Rows.Add(new object[] {" milion "
, " million "
, " million "
, " Million "
, " Million "
, " M "
, " M "
, " миллионов "
, " миллионов "
, " milione "
, " milione "});
// This row and the next differ only in the leading space of the word, so each form has its own row
// and key: t_jeden_milion_ here and t__jeden_milion_ below.
lang.Rows.Add(new object[] {"jeden milion "
, "one million "
, "one million "
, "eine Million "
, "eine Million "
, "un M "
, " un M "
, "один миллионов "
, "один миллионов "
, "uno milione "
, "uno milione "});
lang.Rows.Add(new object[] {" jeden milion "
, " one million "
, " one million "
, " eine Million "
, " eine Million "
, " un M "
, " un M "
, " один миллионов "
, " один миллионов "
, " uno milione "
, " uno milione "});
lang.Rows.Add(new object[] {" miliony "
, " million "
, " million "
, " Millionen "
, " Millionen "
, " M "
, " M "
, " миллионы "
, " миллионы "
, " milioni "
, " milioni "});
// ó folds, giving t__milionow_.
lang.Rows.Add(new object[] {" milionów "
, " million "
, " million "
, " Millionen "
, " Millionen "
, " M "
, " M "
, " миллионы "
, " миллионы "
, " milioni "
, " milioni "});
// Trailing space only, so the key is t_zero_.
lang.Rows.Add(new object[] {"zero "
, "zero "
, "zero "
, "zero "
, "zero "
, "zéro "
, "zéro "
, "ноль "
, "ноль "
, "zero "
, "zero "});
// Last row. Its key is t_setnych.
lang.Rows.Add(new object[] {"setnych"
, "hundredths"
, "hundredths"
, "hundertstel"
, "hundertstel"
, "centièmes"
, "centièmes"
, "сотых"
, "сотых"
, "hundredths"
, "centesimi"});

        }

        /// <summary>
        /// Returns the text for word in the language set in jezyk. It first asks store slot
        /// lang_xml[nrWiersza] for the key built from word. Failing that, for any language but pl
        /// it reads the matching table column, and for pl it keeps word. Every path except an empty
        /// word writes its result back under that key, so later calls get the stored text even if
        /// the table changes. Trace: jezyk de and word Faktura give slot 3 and key t_Faktura; with
        /// nothing stored, the result is Rechnungs-Nr., which is then saved.
        /// </summary>
        public string tlumacz(string word) {
            // Set only on the table path. Every other path returns word or the stored value
            // directly.
            string wynik = "";
            // An empty code is written back to the field as pl, so the change lasts beyond this
            // call.
            if (jezyk == "")
                jezyk = "pl";
            // Index into lang_xml that matches the table column number; for example, fr-pl gives
            // 6. A code the switch does not list leaves 0, the Polish slot.
            int nrWiersza = 0;
            switch (jezyk) {
                case "pl":
                    nrWiersza = 0;
                    break;
                case "en":
                    nrWiersza = 1;
                    break;
                case "en-pl":
                    nrWiersza = 2;
                    break;
                case "de":
                    nrWiersza = 3;
                    break;
                case "de-pl":
                    nrWiersza = 4;
                    break;
                case "fr":
                    nrWiersza = 5;
                    break;
                case "fr-pl":
                    nrWiersza = 6;
                    break;
                case "ru":
                    nrWiersza = 7;
                    break;
                case "ru-pl":
                    nrWiersza = 8;
                    break;
                case "it":
                    nrWiersza = 9;
                    break;
                case "it-pl":
                    nrWiersza = 10;
                    break;
            }

            // id_word becomes the store key. word itself is kept unchanged for the table filter
            // and for the fallback return.
            string id_word = word;
            // An empty word returns at once without touching the store. A null word passes this
            // test and throws a NullReferenceException at the first IndexOf below.
            if (word == "")
                return "";

            // Polish lower-case letters are folded to ASCII so they survive the regex below, which
            // would otherwise drop them; ważna becomes wazna.
            if (id_word.IndexOf("ę") != -1) id_word = id_word.Replace("ę", "e");
            if (id_word.IndexOf("ó") != -1) id_word = id_word.Replace("ó", "o");
            if (id_word.IndexOf("ą") != -1) id_word = id_word.Replace("ą", "a");
            if (id_word.IndexOf("ś") != -1) id_word = id_word.Replace("ś", "s");
            if (id_word.IndexOf("ł") != -1) id_word = id_word.Replace("ł", "l");
            if (id_word.IndexOf("ż") != -1) id_word = id_word.Replace("ż", "z");
            if (id_word.IndexOf("ź") != -1) id_word = id_word.Replace("ź", "z");
            if (id_word.IndexOf("ć") != -1) id_word = id_word.Replace("ć", "c");
            if (id_word.IndexOf("ń") != -1) id_word = id_word.Replace("ń", "n");

            // Same folding for upper-case letters; for example, ORYGINAŁ becomes ORYGINAL.
            if (id_word.IndexOf("Ę") != -1) id_word = id_word.Replace("Ę", "E");
            if (id_word.IndexOf("Ó") != -1) id_word = id_word.Replace("Ó", "O");
            if (id_word.IndexOf("Ą") != -1) id_word = id_word.Replace("Ą", "A");
            if (id_word.IndexOf("Ś") != -1) id_word = id_word.Replace("Ś", "S");
            if (id_word.IndexOf("Ł") != -1) id_word = id_word.Replace("Ł", "L");
            if (id_word.IndexOf("Ż") != -1) id_word = id_word.Replace("Ż", "Z");
            if (id_word.IndexOf("Ź") != -1) id_word = id_word.Replace("Ź", "Z");
            if (id_word.IndexOf("Ć") != -1) id_word = id_word.Replace("Ć", "C");
            if (id_word.IndexOf("Ń") != -1) id_word = id_word.Replace("Ń", "n");
            // Spaces and the listed punctuation become underscores, so word boundaries stay
            // visible in the key, while the colon is dropped entirely. Nazwa towaru: becomes
            // Nazwa_towaru.
            if (id_word.IndexOf(" ") != -1) id_word = id_word.Replace(" ", "_");
            if (id_word.IndexOf(":") != -1) id_word = id_word.Replace(":", "");
            if (id_word.IndexOf("(") != -1) id_word = id_word.Replace("(", "_");
            if (id_word.IndexOf(")") != -1) id_word = id_word.Replace(")", "_");
            if (id_word.IndexOf("/") != -1) id_word = id_word.Replace("/", "_");
            if (id_word.IndexOf("%") != -1) id_word = id_word.Replace("%", "_");
            if (id_word.IndexOf("{") != -1) id_word = id_word.Replace("{", "_");
            if (id_word.IndexOf("}") != -1) id_word = id_word.Replace("}", "_");
            if (id_word.IndexOf("[") != -1) id_word = id_word.Replace("[", "_");
            if (id_word.IndexOf("]") != -1) id_word = id_word.Replace("]", "_");
            if (id_word.IndexOf("@") != -1) id_word = id_word.Replace("@", "_");
            if (id_word.IndexOf("#") != -1) id_word = id_word.Replace("#", "_");
            if (id_word.IndexOf("$") != -1) id_word = id_word.Replace("$", "_");
            if (id_word.IndexOf("\\") != -1) id_word = id_word.Replace("\\", "_");
            if (id_word.IndexOf("^") != -1) id_word = id_word.Replace("^", "_");
            if (id_word.IndexOf("&") != -1) id_word = id_word.Replace("&", "_");
            if (id_word.IndexOf("*") != -1) id_word = id_word.Replace("*", "_");
            if (id_word.IndexOf("~") != -1) id_word = id_word.Replace("~", "_");
            if (id_word.IndexOf("`") != -1) id_word = id_word.Replace("`", "_");
            if (id_word.IndexOf("<") != -1) id_word = id_word.Replace("<", "_");
            if (id_word.IndexOf(">") != -1) id_word = id_word.Replace(">", "_");
            if (id_word.IndexOf("?") != -1) id_word = id_word.Replace("?", "_");
            if (id_word.IndexOf("!") != -1) id_word = id_word.Replace("!", "_");
            if (id_word.IndexOf("|") != -1) id_word = id_word.Replace("|", "_");
            if (id_word.IndexOf("'") != -1) id_word = id_word.Replace("'", "_");
            if (id_word.IndexOf("\"") != -1) id_word = id_word.Replace("\"", "_");
            if (id_word.IndexOf(";") != -1) id_word = id_word.Replace(";", "_");
            if (id_word.IndexOf(":") != -1) id_word = id_word.Replace(":", "_");
            // The regex strips anything still outside ASCII letters, digits, underscore, dot and
            // hyphen, and the t_ prefix is added afterwards. A word with none of these characters,
            // such as a Cyrillic-only one, still yields the key t_.
            id_word = "t_" + RemoveSpecialCharacters(id_word);
            
            // A non-empty answer from CzyJest is taken as a stored entry, and its value wins over
            // the table. The store is indexed by the same number as the table column.
            if (mDanePodstawowe.lang_xml[nrWiersza].CzyJest(id_word) != "") {
                wynik = mDanePodstawowe.lang_xml[nrWiersza].Items[id_word].ToString();
                return wynik;
            } else if (jezyk != "pl") {
                try {
                    // Single quotes are doubled so the phrase stays one string literal in the
                    // filter. Within LIKE, * and % act as wildcards and brackets escape, so a
                    // phrase containing them matches as a pattern. Matching rows come back in
                    // table order, and only the first is read.
                    DataRow[] drsFIND = lang.Select("word Like '" + word.Replace("'", "''") + "'");
                    // Picks the column matching jezyk. These cases mirror the switch above, so a
                    // new language needs a column, a case in both switches and a store slot at the
                    // same index.
                    switch (jezyk) {
                        case "en":
                            // With no matching row drsFIND is empty, and indexing [0] throws an
                            // IndexOutOfRangeException. The outer catch turns that into a return
                            // of word.
                            wynik = drsFIND[0][1].ToString();
                            break;
                        case "en-pl":
                            wynik = drsFIND[0][2].ToString();
                            break;
                        case "de":
                            wynik = drsFIND[0][3].ToString();
                            break;
                        case "de-pl":
                            wynik = drsFIND[0][4].ToString();
                            break;
                        case "fr":
                            wynik = drsFIND[0][5].ToString();
                            break;
                        case "fr-pl":
                            wynik = drsFIND[0][6].ToString();
                            break;
                        case "ru":
                            wynik = drsFIND[0][7].ToString();
                            break;
                        case "ru-pl":
                            wynik = drsFIND[0][8].ToString();
                            break;
                        case "it":
                            wynik = drsFIND[0][9].ToString();
                            break;
                        case "it-pl":
                            wynik = drsFIND[0][10].ToString();
                            break;
                        // Reached only for unlisted codes, because pl never gets here. It returns
                        // the Polish phrase from column 0, so jezyk es yields the Polish text.
                        default:
                            wynik = drsFIND[0][0].ToString();
                            break;
                    }

                    // An empty cell in the chosen column falls back to the input word.
                    if (wynik == "")
                        wynik = word;

                    // Caches the table result under id_word and saves the store. A failure here is
                    // ignored, so the translation is still returned.
                    try {
                        mDanePodstawowe.lang_xml[nrWiersza].Items[id_word] = wynik;
                        mDanePodstawowe.lang_xml[nrWiersza].SaveDOM();
                    } catch { }
                    return wynik;
                } catch {
                    // Any failure on the table path, most often no matching row, stores word
                    // itself under id_word. Later calls for that key then return the untranslated
                    // word from the store without trying the table.
                    try {
                        mDanePodstawowe.lang_xml[nrWiersza].Items[id_word] = word;
                        mDanePodstawowe.lang_xml[nrWiersza].SaveDOM();
                    }
                    catch { }
                    return word;
                }
            }
            else {
                // For pl the word is recorded under its key and returned as is. Unlike the other
                // paths, a save error is passed to cFunkcje.OknoWiadomosciBlad instead of being
                // ignored, and the word is returned either way.
                try {
                    mDanePodstawowe.lang_xml[nrWiersza].Items[id_word] = word;
                    mDanePodstawowe.lang_xml[nrWiersza].SaveDOM();
                } catch (Exception ex) {
                    cFunkcje.OknoWiadomosciBlad(ex.Message.ToString());
                }
                return word;
            }
        }

        /// <summary>
        /// Removes every run of characters outside ASCII letters, digits, underscore, dot and
        /// hyphen. Without the folding in tlumacz, Wartość would shrink to Warto.
        /// </summary>
        public static string RemoveSpecialCharacters(string str) {
            return Regex.Replace(str, "[^a-zA-Z0-9_.-]+", "", RegexOptions.Compiled);
        }

    }
}
