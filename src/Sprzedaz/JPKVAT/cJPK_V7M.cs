/*
 * Builds a monthly (JPK_V7M) or quarterly (JPK_V7K) VAT XML file from the program's sales and
 * purchase documents and saves it to a chosen path. Generuj works out the period bounds and
 * composes SQL for sales and purchase documents. It then walks each result: every sales document
 * becomes a SprzedazWiersz holding contractor data, procedure markers decoded from
 * oznaczenieJpkVAT, and K_ totals per VAT rate. When requested, every purchase document becomes a
 * ZakupWiersz with its input net and VAT. All XML lines are gathered in one list and written to
 * the file only after the closing tag, then a message box reports success or failure. Free text is
 * escaped through Znak, and the schema namespaces, variant and purchase MPP marker come from
 * virtual members a subclass can replace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;

namespace ZaldeVel.Sprzedaz.JPKVAT
{
    /// <summary>
    /// Holds no fields; every call to Generuj builds its own query objects and output list, so one
    /// instance can be reused for several files.
    /// </summary>
    class cJPK_V7M
    {

        public String Znak(String tekst)
        {
            // The ampersand is replaced first so the ampersands of the entities added afterwards
            // are not escaped again; for example "A&B<C" becomes "A&amp;B&lt;C" before it is
            // passed with the limit 256 to cRozszerzenia.PrzytnijTekst.
            return cRozszerzenia.PrzytnijTekst( tekst.Replace("&", "&amp;").Replace("'", "&apos;").Replace(">", "&gt;").Replace("<", "&lt;").Replace("\"", "&quot;"),256);
        }

        public cJPK_V7M()
        {


        }

        // Values of the schema version written in the header; cJPK_V7M_2 overrides them.
        protected virtual string WzorM => "http://crd.gov.pl/wzor/2020/05/08/9393/";
        /// <summary>
        /// Namespace bound to the tns prefix when the kwartalny flag of Generuj is set; WzorM is
        /// used otherwise.
        /// </summary>
        protected virtual string WzorK => "http://crd.gov.pl/wzor/2020/05/08/9394/";
        /// <summary>
        /// Bound to the etd prefix on the root element in both monthly and quarterly files.
        /// </summary>
        protected virtual string DefinicjeTypy => "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/";
        /// <summary>
        /// Written twice: inside the kodSystemowy attribute, as in "JPK_V7M (1)", and as the
        /// WariantFormularza element, so both always carry the same value.
        /// </summary>
        protected virtual string Wariant => "1";
        /// <summary>
        /// Copied verbatim into the wersjaSchemy attribute of KodFormularza.
        /// </summary>
        protected virtual string WersjaSchemy => "1-2E";
        /// <summary>
        /// Only purchase rows read this flag; sales rows write MPP according to the period check in
        /// Generuj instead.
        /// </summary>
        protected virtual bool MPPWZakupach => true;

        /// <summary>
        /// Procedure markers written in a sales row between the GTU codes and TP.
        /// </summary>
        protected virtual void DodajOznaczeniaSprzedazy(List<string> listaPlik, string[] tPom)
        {
            // tPom is the array returned by mDanePodstawowe.Oznaczenie_jpk_vat_odczyt, indexed by
            // the jpk_ constants; only the exact text "1" counts as set, so any other value,
            // including empty, writes nothing.
            if (tPom[mDanePodstawowe.jpk_SW] == "1")
            {
                listaPlik.Add("<tns:SW>1</tns:SW>");
            }
            if (tPom[mDanePodstawowe.jpk_EE] == "1")
            {
                listaPlik.Add("<tns:EE>1</tns:EE>");
            }
        }

        /// <summary>
        /// rok and miesiac select the period, and when kwartalny is true miesiac is read as a
        /// quarter number 1 to 4. Paragony and ParagonyKorekta choose which sales document types
        /// are read, Zakupowe decides whether purchase rows are added, US becomes KodUrzedu and cel
        /// becomes CelZlozenia. Nothing is returned; the outcome is the file plus a message box.
        /// </summary>
        public void Generuj(string nazwaPliku, int rok, int miesiac,String US,Boolean Zakupowe, bool Paragony, Boolean ParagonyKorekta, bool kwartalny = false, int cel=0)
        {
            // An empty path ends the call at once, with no file and no message shown.
            if (nazwaPliku == "")
            {
                return;
            }

            IZestawRekordowService zapytanie;
            cFirma firma = new cFirma();
            var listaPlik = new List<string>();
            string queryDoPdf;
            string queryDoPdfKoszty;

            DateTime d;
            string DataPoczatkowaS, DataKoncowaS;
      
            // One dictionary object is reused for every sales row, reloaded through CzyJestPoId
            // each time.
            cSlownik krajeSlownik = new cSlownik(cSlownikPola.TYP_KRAJ);
           
            string rodzajDok;
            // The two flags give four combinations, and each one picks a different document-type
            // list from cTypDokZapytanieSelect; the chosen text is spliced as-is into the IN
            // clause of the sales query.
            if ((Paragony) && (ParagonyKorekta!=false))
            {
                rodzajDok = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezOSS;
            }
            else if ((!Paragony) && (ParagonyKorekta != false))
            {
                rodzajDok = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseZKorektramiParagnowBezOSSiParagonow;
            }
            else if ((Paragony) && (!ParagonyKorekta))
            {
                rodzajDok = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseZParagonyBezOSSiKorektParagonow;
            }
            else
            {
                rodzajDok = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezOSSiParagonow;
            }

            string rodzajDoKoszty;

            // Purchases always use the same type list, whatever the receipt flags are.
            rodzajDoKoszty = cTypDokZapytanieSelect.ZakupoweWRejestrze;

            cDok doc;

            string okresP="", okresP2="", okresP3="";


            // For a month the period starts on its first day. For a quarter, miesiac is
            // overwritten with the quarter's last month, so quarter 2 gives miesiac 6: the start
            // is the 1st of June moved back two months to the 1st of April.
            if (!kwartalny)
            {
                // The date is parsed from the text "rok-miesiac-01", so miesiac must already lie
                // between 1 and 12 here.
                d = Convert.ToDateTime(rok.ToString() + "-" + miesiac.ToString()+"-01");
            }
            else
            {
                miesiac = 3 * miesiac;
                d = Convert.ToDateTime(rok.ToString() + "-" + miesiac.ToString() + "-01");
                d = d.AddMonths(-2);
            }

            // Converted with OperacjeNaDatach into the literal form the SQL text expects, and
            // spliced into the filters below.
            DataPoczatkowaS = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(d);

            // The end date is always built from miesiac, which in quarterly mode already holds the
            // quarter's last month.
            d = Convert.ToDateTime(rok.ToString() + "-" + miesiac.ToString() + "-01");


            // One month ahead minus one day gives the last day of that month; for miesiac 6 that
            // is the 30th, and for miesiac 2 the 28th or 29th depending on the year.
            d = d.AddMonths(1);
            d = d.AddDays(-1);
            DataKoncowaS = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(d);
         


            // Three filters share the same inclusive bounds but test different columns: otrz for
            // purchases, and wyst or sprz for sales, as chosen in the query below.
            okresP = " and  ((otrz>=" + DataPoczatkowaS + ") and (otrz<=" + DataKoncowaS + ")) ";
            okresP2 = " and  ((wyst>=" + DataPoczatkowaS + ") and (wyst<=" + DataKoncowaS + ")) ";
            okresP3 = " and  ((sprz>=" + DataPoczatkowaS + ") and (sprz<=" + DataKoncowaS + ")) ";
            
            // The two branches differ only in how the fixed cutoff date is written: a quoted
            // string in the MySql branch and #...# date literals in the other. Sales before the
            // cutoff and those with mc true are filtered on wyst, and those with mc false on sprz.
            if (mDanePodstawowe.MySql==1)
            {
            
                 queryDoPdf = "SELECT id,kraj,nip2 FROM "+
                    " dok    where "+
                     "   dok.typ in (" + rodzajDok + ") "+
                     " and "+
                     " ("+
                     "    (sprz<'2014-01-01'" + okresP2+" ) " +
                     " or "+
                     "    (sprz>='2014-01-01' and mc= true"+ okresP2+
                     ")"+
                     " or "+
                     " (sprz>='2014-01-01' and mc=false"+ okresP3+
                     ")"+
                     "  ) ";




                
                  // Purchase documents are filtered only by their receipt date otrz, and nip2 is
                  // not selected for them.
                  queryDoPdfKoszty = "SELECT id,kraj FROM "+
                    " dok " +
                    " where "+
                     "   dok.typ in (" + rodzajDoKoszty + ") " + okresP +
                     "  ";

              
            }
            else
            {
                 queryDoPdf = "SELECT id,kraj,nip2 FROM " +
                    " dok   where " +
                     "   dok.typ in (" + rodzajDok + ") " +
                     " and " +
                     " (" +
                     "    (sprz<#2014-01-01# " + okresP2+" ) " +
                     " or " +
                     "    (sprz>=#2014-01-01# and mc= true" + okresP2 +
                     ")" +
                     " or " +
                     " (sprz>=#2014-01-01# and mc=false" + okresP3 +
                     ")" +
                     "  )" ;


                queryDoPdfKoszty = " SELECT id,kraj FROM " +
                    " dok " +
                    " where " +
                     "   dok.typ in (" + rodzajDoKoszty + ") " + okresP +
                     "  ";


            }


            // The ordering is added after the branch choice, so rows of both database kinds are
            // numbered by issue date and then by number.
            queryDoPdf = queryDoPdf + "  ORDER BY wyst , nr;";


            queryDoPdfKoszty = queryDoPdfKoszty + "  ORDER BY wyst , nr;";




            // One cDok instance is reloaded for every row of both loops; any field read after a
            // load refers to the current document only.
            doc = new cDok();

            // Any exception thrown from here on is caught below and reduced to a single error
            // message.
            try
            {

                String plikWyjsciowy;

              

                // FileMode.Create below makes a new file or truncates an existing one at this path
                // before any row is built.
                plikWyjsciowy = nazwaPliku;

                using FileStream fs = new FileStream(plikWyjsciowy, FileMode.Create);
               
                // StreamWriter's default encoding is UTF-8 without a byte order mark, which agrees
                // with the declaration added next.
                StreamWriter sw = new StreamWriter(fs);
                listaPlik.Add("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
                // The monthly and quarterly files differ only in the tns namespace and in the code
                // inside kodSystemowy; the element structure is the same.
                if (!kwartalny)
                {
                    listaPlik.Add("<tns:JPK xmlns:etd=\"" + DefinicjeTypy + "\" xmlns:tns=\"" + WzorM + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
                }
                else
                {
                    listaPlik.Add("<tns:JPK xmlns:etd=\"" + DefinicjeTypy + "\" xmlns:tns=\"" + WzorK + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
                }   
                listaPlik.Add("<tns:Naglowek>");
                if (!kwartalny)
                {
                    listaPlik.Add("<tns:KodFormularza kodSystemowy=\"JPK_V7M (" + Wariant + ")\" wersjaSchemy=\"" + WersjaSchemy + "\">JPK_VAT</tns:KodFormularza>");
                }
                else
                {
                    listaPlik.Add("<tns:KodFormularza kodSystemowy=\"JPK_V7K (" + Wariant + ")\" wersjaSchemy=\"" + WersjaSchemy + "\">JPK_VAT</tns:KodFormularza>");
                }
                listaPlik.Add("<tns:WariantFormularza>" + Wariant + "</tns:WariantFormularza>");
                // Built from the local clock with the custom format, in which T and Z are copied
                // into the text as literal characters.
                listaPlik.Add("<tns:DataWytworzeniaJPK>"+DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ssZ")+"</tns:DataWytworzeniaJPK>");
                listaPlik.Add("<tns:NazwaSystemu>"+mDanePodstawowe.NazwaProgramu+" wersja "+System.Windows.Forms.Application.ProductVersion+"</tns:NazwaSystemu>");
                listaPlik.Add("<tns:CelZlozenia poz=\"P_7\">" + cel.ToString() + "</tns:CelZlozenia>");
                listaPlik.Add("<tns:KodUrzedu>" + US + "</tns:KodUrzedu>");
                listaPlik.Add("<tns:Rok>" + rok.ToString() + "</tns:Rok>");
                // In quarterly mode this writes the overwritten miesiac, so quarter 2 appears here
                // as 6.
                listaPlik.Add("<tns:Miesiac>" + miesiac.ToString() + "</tns:Miesiac>");
                listaPlik.Add("</tns:Naglowek>");
                listaPlik.Add("<tns:Podmiot1 rola=\"Podatnik\">");
                listaPlik.Add("<tns:OsobaNiefizyczna>");
                // Spaces, hyphens and every occurrence of "PL" are removed, so "PL 123-45" becomes
                // "12345"; this value does not pass through Znak.
                listaPlik.Add("<tns:NIP>"+firma.nip.Replace(" ", "").Replace("-", "").Replace("PL",  "")+"</tns:NIP>");
                listaPlik.Add("<tns:PelnaNazwa>" + Znak( firma.nazwa)+ "</tns:PelnaNazwa>");
                listaPlik.Add("<tns:Email>" + Znak( firma.email)+ "</tns:Email>");
                // Telefon is the only optional company element, skipped when tel1 is empty; name
                // and email are always written even if empty.
                if (firma.tel1!="")
                {
                    listaPlik.Add("<tns:Telefon>" + Znak( firma.tel1)+ "</tns:Telefon>");
                }
                listaPlik.Add("</tns:OsobaNiefizyczna>");
                listaPlik.Add("</tns:Podmiot1>");
                listaPlik.Add("<tns:Ewidencja>");



                // ZestawRekordowService is used as a cursor: pierwszyRekord positions it,
                // czyKoniec ends the loop and nastepnyRekord advances at the bottom of each pass.
                zapytanie = new ZestawRekordowService(queryDoPdf);

               
                zapytanie.pierwszyRekord();

                // Counts sales rows; the same value gives both LpSprzedazy and
                // LiczbaWierszySprzedazy, so every row must go through the increment exactly once.
                Int32 licznik_wierszy = 0;

              

                // Running output-tax total for SprzedazCtrl, added to after each row's rate totals
                // are known.
                decimal sumaPN=0;

                while (!zapytanie.czyKoniec())
                {
                    licznik_wierszy++;
                    
                    // The query row only supplies the id; all other document data comes from
                    // reloading doc.
                    doc.CzyJestDokumentPoId(zapytanie.wartoscCalkowita("id"));
                    cTypDok typDok = new cTypDok(doc.typ);
                    listaPlik.Add("<tns:SprzedazWiersz>");
                    listaPlik.Add("<tns:LpSprzedazy>" + licznik_wierszy.ToString() + "</tns:LpSprzedazy>");

                   
                    // Defaults to PL, and the dictionary code replaces it only when the lookup
                    // leaves a non-empty kod.
                    String krajPowodUL="PL";
                    krajeSlownik.CzyJestPoId(doc.kraj_id);
                    if (krajeSlownik.kod!="") 
                    {
                          krajPowodUL=krajeSlownik.kod;
                    }


                    // Ensures at most one KodKrajuNadaniaTIN per row: for WDT and KWDT a foreign
                    // nipPrefixUE wins, and otherwise a non-PL dictionary code is used.
                    bool kodKrajuDodany = false;

                    if ((typDok.Skrot=="WDT")||(typDok.Skrot=="KWDT"))
                    {

                        // A prefix of "PL", or no prefix, falls through to the dictionary country
                        // below.
                        if ((doc.nipPrefixUE!="")&&(doc.nipPrefixUE!="PL") )
                        {
                            // This element and the one below carry the tns: prefix, like the rest
                            // of the row.
                            listaPlik.Add("<tns:KodKrajuNadaniaTIN>" + doc.nipPrefixUE.Replace(" ", "").Replace("-", "")+ "</tns:KodKrajuNadaniaTIN>");
                            kodKrajuDodany = true;

                        }
                    }
                    if ((!kodKrajuDodany) && (krajPowodUL != "PL")&&(krajPowodUL != ""))
                    {
                        listaPlik.Add("<tns:KodKrajuNadaniaTIN>" + krajPowodUL+"</tns:KodKrajuNadaniaTIN>");
                    }
                  


                    // Without a tax number the literal BRAK is written; otherwise spaces and
                    // hyphens are removed, with no escaping.
                    listaPlik.Add("<tns:NrKontrahenta>" + (doc.nip == "" ? "BRAK":doc.nip.Replace(" ", "").Replace("-", "")) + "</tns:NrKontrahenta>");
                    listaPlik.Add("<tns:NazwaKontrahenta>" + Znak( doc.nazwaKontrahent) + "</tns:NazwaKontrahenta>");


                    listaPlik.Add("<tns:DowodSprzedazy>" + Znak( doc.nazwa) + "</tns:DowodSprzedazy>");
                    listaPlik.Add("<tns:DataWystawienia>" + doc.wyst.ToString("yyyy-MM-dd")+ "</tns:DataWystawienia>");

                    // DataSprzedazy is left out when miesieczna is non-zero, so such rows carry
                    // only DataWystawienia.
                    if (doc.miesieczna==0)
                    {
                        listaPlik.Add("<tns:DataSprzedazy>" + doc.sprz.ToString("yyyy-MM-dd")+ "</tns:DataSprzedazy>");
                    }

                    // Fiscalized documents are marked FP here and their tax is also left out of
                    // PodatekNalezny further down.
                    if (doc.dokumentFiskalizowany)
                    {
                        listaPlik.Add("<tns:TypDokumentu>FP</tns:TypDokumentu>");
                    }




                    // Markers are written in a fixed order: GTU_01 to GTU_13, then
                    // DodajOznaczeniaSprzedazy, then TP, TT_WNT, TT_D, MR_T, MR_UZ, I_42, I_63,
                    // the three B_ markers and MPP; moving a check changes the element order in
                    // the row.
                    string[] tPom = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(doc.oznaczenieJpkVAT);

                    
                    
                   
                  
                    if (tPom[mDanePodstawowe.jpk_GTU_01] == "1")
                    {
                        listaPlik.Add("<tns:GTU_01>1</tns:GTU_01>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_02] == "1")
                    {
                        listaPlik.Add("<tns:GTU_02>1</tns:GTU_02>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_03] == "1")
                    {
                        listaPlik.Add("<tns:GTU_03>1</tns:GTU_03>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_04] == "1")
                    {
                        listaPlik.Add("<tns:GTU_04>1</tns:GTU_04>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_05] == "1")
                    {
                        listaPlik.Add("<tns:GTU_05>1</tns:GTU_05>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_06] == "1")
                    {
                        listaPlik.Add("<tns:GTU_06>1</tns:GTU_06>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_07] == "1")
                    {
                        listaPlik.Add("<tns:GTU_07>1</tns:GTU_07>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_08] == "1")
                    {
                        listaPlik.Add("<tns:GTU_08>1</tns:GTU_08>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_09] == "1")
                    {
                        listaPlik.Add("<tns:GTU_09>1</tns:GTU_09>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_10] == "1")
                    {
                        listaPlik.Add("<tns:GTU_10>1</tns:GTU_10>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_11] == "1")
                    {
                        listaPlik.Add("<tns:GTU_11>1</tns:GTU_11>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_12] == "1")
                    {
                        listaPlik.Add("<tns:GTU_12>1</tns:GTU_12>");
                    }
                    if (tPom[mDanePodstawowe.jpk_GTU_13] == "1")
                    {
                        listaPlik.Add("<tns:GTU_13>1</tns:GTU_13>");
                    }
                    DodajOznaczeniaSprzedazy(listaPlik, tPom);
                    if (tPom[mDanePodstawowe.jpk_TP] == "1")
                    {
                        listaPlik.Add("<tns:TP>1</tns:TP>");
                    }
                    if (tPom[mDanePodstawowe.jpk_TT_WNT] == "1")
                    {
                        listaPlik.Add("<tns:TT_WNT>1</tns:TT_WNT>");
                    }

                    if (tPom[mDanePodstawowe.jpk_TT_D] == "1")
                    {
                        listaPlik.Add("<tns:TT_D>1</tns:TT_D>");
                    }
                    if (tPom[mDanePodstawowe.jpk_MR_T] == "1")
                    {
                        listaPlik.Add("<tns:MR_T>1</tns:MR_T>");
                    }
                    if (tPom[mDanePodstawowe.jpk_MR_UZ] == "1")
                    {
                        listaPlik.Add("<tns:MR_UZ>1</tns:MR_UZ>");
                    }
                    if (tPom[mDanePodstawowe.jpk_I_42] == "1")
                    {
                        listaPlik.Add("<tns:I_42>1</tns:I_42>");
                    }
                    if (tPom[mDanePodstawowe.jpk_I_63] == "1")
                    {
                        listaPlik.Add("<tns:I_63>1</tns:I_63>");
                    }
                    if (tPom[mDanePodstawowe.jpk_B_SPV] == "1")
                    {
                        listaPlik.Add("<tns:B_SPV>1</tns:B_SPV>");
                    }
                    if (tPom[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
                    {
                        listaPlik.Add("<tns:B_SPV_DOSTAWA>1</tns:B_SPV_DOSTAWA>");
                    }
                    if (tPom[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
                    {
                        listaPlik.Add("<tns:B_MPV_PROWIZJA>1</tns:B_MPV_PROWIZJA>");
                    }
                    // MPP is written only for periods before month 7 of the cutoff year. In
                    // quarterly mode miesiac is already the last month, so in that year quarter 2
                    // (6) keeps MPP and quarter 3 (9) drops it.
                    if ((rok<2021) || ((rok==2021) && (miesiac < 7)))
                    {
                        if (tPom[mDanePodstawowe.jpk_MPP] == "1")
                        {
                            listaPlik.Add("<tns:MPP>1</tns:MPP>");
                        }
                    }

            

                    // cVat loads the per-rate breakdown of the current document; the loop below
                    // steps through it until czyPoczatek reports true.
                    cVat vat = new cVat();
                    vat.CzyJest(doc.id.ToString());

                    vat.pierwszyRekord();

                    // Per-row totals named after the K_ element each one feeds; they are declared
                    // inside the sales loop so every document starts again from zero.
                    decimal sumaP_10 = 0,  sumaP_13=0, sumaP_14=0, sumaP_17=0, sumaP_18=0, sumaP_19=0,
                        sumaP_20=0, sumaP_21=0, sumaP_22=0, sumaP_23 = 0, sumaP_24 = 0, sumaP_25 = 0,
                        sumaP_26 = 0, sumaP_27 = 0, sumaP_28 = 0, sumaP_29 = 0, sumaP_30 = 0, sumaP_31 = 0,
                        sumaP_32 = 0, sumaP_33 = 0, sumaP_34 = 0, sumaP_35 = 0, sumaP_36 = 0, sumaP_12 = 0,sumaP_11 = 0,sumaP_15=0,sumaP_16=0;

                  







                    while (!vat.czyPoczatek())
                    {


                        // For intra-community deliveries to a buyer whose nip2 is present and not
                        // "pl", the document's lines at this rate are split by rodzaj. Rodzaj 0
                        // counts as services and goes to K_21, anything else goes to both K_11 and
                        // K_12. The rate classification below is skipped for this rate.
                        if ((typDok.Skrot == "WDT") || (typDok.Skrot == "KWDT"))
                        {

                            // nip2 is read from the sales query row, not from doc, and the
                            // comparison ignores case.
                            if ((zapytanie.wartoscTekstowa("nip2") != "") &&( zapytanie.wartoscTekstowa("nip2").ToLower() != "pl"))
                            {
                                // The rate text is put into a quoted SQL literal with single
                                // quotes doubled, so a rate text containing an apostrophe still
                                // gives a valid string.
                                IZestawRekordowService zapytanien = new ZestawRekordowService("SELECT netto,rodzaj,korekta FROM" +
                                    " (dane inner join towar on dane.idtow=towar.id) where "+
                               " nrdok=" + zapytanie.wartoscCalkowita("id").ToString()+" and dane.vat='"+vat.vatStawka.Replace("'", "''")+"'");

                               decimal sumKoszt = 0,sumUsluga=0;
                                while (!zapytanien.czyKoniec())
                                {
                                 
                                    // Each line's netto is rounded to 2 places before it is added;
                                    // lines of 100.004 with rodzaj 0 and 50 with rodzaj 1 give
                                    // sumUsluga 100.00 and sumKoszt 50.
                                    if (zapytanien.wartoscDziesietna("rodzaj") == 0)
                                    {
                                        sumUsluga += Decimal.Round( zapytanien.wartoscDziesietna("netto"),2);

                                    }
                                    else
                                    {
                                        sumKoszt += Decimal.Round(zapytanien.wartoscDziesietna("netto"),2);
                                    }

                                    // A positive korekta holds the id of another dane row, whose
                                    // rounded netto is subtracted by the same rodzaj rule; a line
                                    // of 80 pointing to a line of 100 adds a net -20.
                                    if (zapytanien.wartoscCalkowita("korekta") > 0)
                                    {
                                        IZestawRekordowService zapytanieNew1 = new ZestawRekordowService("SELECT netto,rodzaj,korekta FROM" +
                                        " (dane inner join towar on dane.idtow=towar.id) where " +
                                    " dane.id=" + zapytanien.wartoscCalkowita("korekta").ToString());

                                        while (!zapytanieNew1.czyKoniec())
                                        {
                                            if (zapytanieNew1.wartoscDziesietna("rodzaj") == 0)
                                            {
                                                sumUsluga -= Decimal.Round(zapytanieNew1.wartoscDziesietna("netto"),2);

                                            }
                                            else
                                            {
                                                sumKoszt -= Decimal.Round(zapytanieNew1.wartoscDziesietna("netto"),2);
                                            }

                                            zapytanieNew1.nastepnyRekord();
                                        }

                                    }


                                     zapytanien.nastepnyRekord();
                                }

                                // Services go to K_21 only, while the goods amount is added to
                                // both K_11 and K_12.
                                sumaP_21 += sumUsluga;
                                sumaP_11 += sumKoszt;
                                    
                                sumaP_12 += sumKoszt;

                                // The vat cursor must be advanced before continue; skipping this
                                // step would keep the loop on the same rate.
                                vat.nastepnyRekord();
                                continue;


                            }

                        }


                        // Export invoices take the same line split when nip2 is foreign and kraj
                        // is empty or is neither "polska" nor "pl" in any case; services go to
                        // K_22 and goods to K_11 and K_12.
                        if ((typDok.Skrot == "FVW") || (typDok.Skrot == "KFVW"))
                        {

                            if ((zapytanie.wartoscTekstowa("nip2") != "") && (zapytanie.wartoscTekstowa("nip2").ToLower() != "pl"))
                            {
                                if ((zapytanie.wartoscTekstowa("kraj") == "") || 
                                    (((zapytanie.wartoscTekstowa("kraj") != "") 
                                    && (zapytanie.wartoscTekstowa("kraj").ToLower() != "polska") 
                                    &&(zapytanie.wartoscTekstowa("kraj").ToLower() != "pl"))))
                                {
                                    IZestawRekordowService zapytanien = new ZestawRekordowService("SELECT netto,rodzaj,korekta FROM" +
                                    " (dane inner join towar on dane.idtow=towar.id) where " +
                                   " nrdok=" + zapytanie.wartoscCalkowita("id").ToString() + " and dane.vat='" + vat.vatStawka.Replace("'", "''") + "'");

                                    decimal sumKoszt = 0, sumUsluga = 0;
                                    while (!zapytanien.czyKoniec())
                                    {
                                        if (zapytanien.wartoscDziesietna("rodzaj") == 0)
                                        {
                                            sumUsluga += Decimal.Round(zapytanien.wartoscDziesietna("netto"),2);

                                        }
                                        else
                                        {
                                            sumKoszt += Decimal.Round(zapytanien.wartoscDziesietna("netto"),2);
                                        }

                                        if (zapytanien.wartoscCalkowita("korekta") > 0)
                                        {
                                            IZestawRekordowService zapytanieNew1 = new ZestawRekordowService("SELECT netto,rodzaj,korekta FROM" +
                                            " (dane inner join towar on dane.idtow=towar.id) where " +
                                        " dane.id=" + zapytanien.wartoscCalkowita("korekta").ToString());

                                            while (!zapytanieNew1.czyKoniec())
                                            {
                                                if (zapytanieNew1.wartoscDziesietna("rodzaj") == 0)
                                                {
                                                    sumUsluga -= Decimal.Round(zapytanieNew1.wartoscDziesietna("netto"),2);

                                                }
                                                else
                                                {
                                                    sumKoszt -= Decimal.Round(zapytanieNew1.wartoscDziesietna("netto"),2);
                                                }

                                                zapytanieNew1.nastepnyRekord();
                                            }

                                        }


                                        zapytanien.nastepnyRekord();
                                    }

                                    sumaP_22 += sumUsluga;
                                    if (zapytanie.wartoscTekstowa("nip2")!="")
                                    {
                                        sumaP_11 += sumKoszt;

                                        sumaP_12 += sumKoszt;
                                    }
                                    else
                                    {
                                        sumaP_11 += sumKoszt;
                                    }

                                    // As in the branch above, advancing before continue keeps this
                                    // rate out of the classification below and lets the loop
                                    // progress.
                                    vat.nastepnyRekord();
                                    continue;


                                }

                            }

                        }



                        // Each rate falls into the first matching branch. 0.23 and 0.22 feed
                        // K_19/K_20, 0.08 and 0.07 feed K_17/K_18, 0.05 feeds K_15/K_16, zw feeds
                        // K_10 and np adds nothing. oo and nieop feed K_31, and any other zero
                        // rate feeds K_13. Rates matching no branch are not counted.
                        if ((vat.vatStawkaWartosc == (decimal)0.23) || (vat.vatStawkaWartosc == (decimal)0.22))
                        {

                            // Net and tax are each rounded to 2 places before being added, so the
                            // row totals are sums of rounded amounts.
                            sumaP_19 += Decimal.Round(vat.netto, 2);
                            sumaP_20 += Decimal.Round(vat.vat, 2);

                           

                        }

                        else if (
                            (vat.vatStawkaWartosc == (decimal)0.08) ||
                            (vat.vatStawkaWartosc == (decimal)0.07)
                            )
                        {
                            sumaP_17 += Decimal.Round(vat.netto, 2);
                            sumaP_18 += Decimal.Round(vat.vat, 2);

                          


                        }
                        else if (vat.vatStawkaWartosc == (decimal)0.05)

                        {

                            sumaP_15 += Decimal.Round(vat.netto, 2);
                            sumaP_16 += Decimal.Round(vat.vat, 2);


                          


                        }

                        else if (vat.vatStawka.ToLower() == "zw")
                        {
                            // Only the net amount is recorded for exempt sales; there is no tax
                            // field paired with K_10.
                            sumaP_10 += Decimal.Round(vat.netto, 2);

                        }
                        else if ((vat.vatStawka.ToLower() == "np") || (vat.vatStawka.ToLower() == "np."))
                        {

                        }
                        else if ((vat.vatStawka.ToLower() == "oo")
                            || (vat.vatStawka.ToLower() == "nieop.")
                            || (vat.vatStawka.ToLower() == "nieop")
                            )

                        {
                            // The text checks come before the zero-value check, so if such a rate
                            // also has value 0 its net lands in K_31 or K_10 rather than K_13.
                            sumaP_31 += Decimal.Round(vat.netto, 2);


                        }
                        else if (vat.vatStawkaWartosc == Convert.ToDecimal(0))

                        {
                            // Reached only after every text check above has failed.
                            sumaP_13 += Decimal.Round(vat.netto, 2);
                        }





                        vat.nastepnyRekord();
                    }

                    // Adds the tax fields K_16, K_18, K_20, K_24, K_26, K_28, K_30, K_33, K_35 and
                    // K_36 of non-fiscalized rows; a row with K_20 23.00 and K_18 8.00 adds 31.00.
                    if (!doc.dokumentFiskalizowany)
                    {
                        sumaPN = sumaPN + sumaP_16 + sumaP_18 + sumaP_20 + sumaP_24 + sumaP_26 + sumaP_28 + sumaP_30 + sumaP_33 + sumaP_35 + sumaP_36;
                    }

                    // Single fields are written only when non-zero. The number is printed with the
                    // current culture and mDanePodstawowe.Przecinek is replaced by a dot, so 15,50
                    // becomes "15.50"; decimal keeps the scale of its rounded addends, so trailing
                    // zeros survive.
                    if (sumaP_10 != 0)
                    {
                        listaPlik.Add("<tns:K_10>"+sumaP_10.ToString().Replace(mDanePodstawowe.Przecinek, ".")+"</tns:K_10>");
                    }

                    if (sumaP_11 != 0)
                    {
                        listaPlik.Add("<tns:K_11>" + sumaP_11.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_11>");
                    }
                    if (sumaP_12 != 0)
                    {
                        listaPlik.Add("<tns:K_12>" + sumaP_12.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_12>");
                    }

                    if (sumaP_13 != 0)
                    {
                        listaPlik.Add("<tns:K_13>" + sumaP_13.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_13>");
                    }
                    if (sumaP_14 != 0)
                    {
                        listaPlik.Add("<tns:K_14>" + sumaP_14.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_14>");
                    }

                    // Net and tax fields are written as a pair when either one is non-zero, so a
                    // net with zero tax still gets a K_16 of 0.
                    if ((sumaP_15 != 0) || (sumaP_16 != 0))
                    {
                        listaPlik.Add("<tns:K_15>" + sumaP_15.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_15>");
                        listaPlik.Add("<tns:K_16>" + sumaP_16.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_16>");

                    }


                    if ((sumaP_17 != 0)||(sumaP_18!=0))
                    {
                        listaPlik.Add("<tns:K_17>" + sumaP_17.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_17>");
                        listaPlik.Add("<tns:K_18>" + sumaP_18.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_18>");

                    }
                    if ((sumaP_19 != 0)||(sumaP_20 !=0))
                    {
                        listaPlik.Add("<tns:K_19>" + sumaP_19.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_19>");
                        listaPlik.Add("<tns:K_20>" + sumaP_20.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_20>");

                    }
                    if (sumaP_21 != 0)
                    {
                        listaPlik.Add("<tns:K_21>" + sumaP_21.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_21>");
                    }

                    if (sumaP_22 != 0)
                    {
                        listaPlik.Add("<tns:K_22>" + sumaP_22.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_22>");
                    }
                    if ((sumaP_23 != 0)||(sumaP_24 !=0))
                    {
                        listaPlik.Add("<tns:K_23>" + sumaP_23.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_23>");
                        listaPlik.Add("<tns:K_24>" + sumaP_24.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_24>");

                    }
                    if ((sumaP_25 != 0) || (sumaP_26 != 0))
                    {
                        listaPlik.Add("<tns:K_25>" + sumaP_25.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_25>");
                        listaPlik.Add("<tns:K_26>" + sumaP_26.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_26>");

                    }
                    if ((sumaP_27 != 0) || (sumaP_28 != 0))
                    {
                        listaPlik.Add("<tns:K_27>" + sumaP_27.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_27>");
                        listaPlik.Add("<tns:K_28>" + sumaP_28.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_28>");

                    }

                   

                    if ((sumaP_29 != 0) || (sumaP_30 != 0))
                    {
                        listaPlik.Add("<tns:K_29>" + sumaP_29.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_29>");
                        listaPlik.Add("<tns:K_30>" + sumaP_30.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_30>");

                    }
                    if (sumaP_31 != 0)
                    {
                        listaPlik.Add("<tns:K_31>" + sumaP_31.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_31>");
                    }
                    if ((sumaP_32 != 0) || (sumaP_33 != 0))
                    {
                        listaPlik.Add("<tns:K_32>" + sumaP_32.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_32>");
                        listaPlik.Add("<tns:K_33>" + sumaP_33.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_33>");

                    }
                    if ((sumaP_34 != 0) || (sumaP_35 != 0))
                    {
                        listaPlik.Add("<tns:K_34>" + sumaP_34.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_34>");
                        listaPlik.Add("<tns:K_35>" + sumaP_35.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_35>");

                    }
                    if (sumaP_36 != 0)
                    {
                        listaPlik.Add("<tns:K_36>" + sumaP_36.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_36>");
                    }


                    // For margin procedures the whole document brutto is written in one element,
                    // formatted the same way as the K_ fields.
                    if((tPom[mDanePodstawowe.jpk_MR_T] == "1")|| (tPom[mDanePodstawowe.jpk_MR_UZ] == "1"))
                    {
                   
                      listaPlik.Add("<tns:SprzedazVAT_Marza>" + doc.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:SprzedazVAT_Marza>");


                    }



                    listaPlik.Add("</tns:SprzedazWiersz>");

                    // Must run on every pass; there is no continue in the row body that could skip
                    // it.
                    zapytanie.nastepnyRekord();

                }

                   

                    // Written even when there are no sales rows, with 0 rows and 0 tax.
                    listaPlik.Add("<tns:SprzedazCtrl>");
                    listaPlik.Add("<tns:LiczbaWierszySprzedazy>" + licznik_wierszy.ToString() + "</tns:LiczbaWierszySprzedazy >");
                
                    listaPlik.Add("<tns:PodatekNalezny>" +sumaPN.ToString().Replace	(mDanePodstawowe.Przecinek,".")+ "</tns:PodatekNalezny>");
                    listaPlik.Add("</tns:SprzedazCtrl>");


                    // Purchase rows are numbered from 1 again; when Zakupowe is false the counter
                    // stays at 0 for ZakupCtrl.
                    licznik_wierszy = 0;

                    decimal sumaPN2=0;
                    if (Zakupowe == true)
                    {


                        // The zapytanie variable is replaced by the purchase query; the sales
                        // results are no longer used after this point.
                        zapytanie = new ZestawRekordowService(queryDoPdfKoszty);

                        zapytanie.pierwszyRekord();

                        while (!zapytanie.czyKoniec())
                        {
                            licznik_wierszy++;
                            doc.CzyJestDokumentPoId(zapytanie.wartoscCalkowita("id"));
                            listaPlik.Add("<tns:ZakupWiersz >");


                            listaPlik.Add("<tns:LpZakupu>" + licznik_wierszy.ToString() + "</tns:LpZakupu>");

                            // Unlike the sales rows, any non-empty prefix is written here,
                            // including PL.
                            if (doc.nipPrefixUE != "")
                            {
                                listaPlik.Add("<tns:KodKrajuNadaniaTIN>" + doc.nipPrefixUE.Replace(" ", "").Replace("-", "")+ "</tns:KodKrajuNadaniaTIN>");

                            }
                            // A missing supplier tax number is written as lower-case brak.
                            listaPlik.Add("<tns:NrDostawcy>" + (doc.nip == "" ? "brak" : doc.nip.Replace(" ", "").Replace("-", "")) + "</tns:NrDostawcy>");
                            listaPlik.Add("<tns:NazwaDostawcy>" + Znak( doc.nazwaKontrahent)+ "</tns:NazwaDostawcy>");
                            // The proof number is the supplier's own document number, while the
                            // two dates come from the issue date and the receipt date.
                            listaPlik.Add("<tns:DowodZakupu>" + Znak( doc.nrDokDostawcy)+ "</tns:DowodZakupu>");
                            listaPlik.Add("<tns:DataZakupu>" + doc.wyst.ToString("yyyy-MM-dd")+ "</tns:DataZakupu>");
                            listaPlik.Add("<tns:DataWplywu>" + doc.dataOtrzymania.ToString("yyyy-MM-dd")+ "</tns:DataWplywu>");



                            string[] tPom = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(doc.oznaczenieJpkVAT);


                            // The marker is written only when the virtual flag and the decoded MPP
                            // marker are both set.
                            if (MPPWZakupach && tPom[mDanePodstawowe.jpk_MPP] == "1")
                            {
                                listaPlik.Add("<tns:MPP>1</tns:MPP>");
                            }

                            if (tPom[mDanePodstawowe.jpk_IMP] == "1")
                            {
                                listaPlik.Add("<tns:IMP>1</tns:IMP>");
                            }



                            decimal sumaK_40 = 0, sumaK_41 = 0, sumaK_42 = 0,
                                    sumaK_43 = 0, sumaK_44 = 0, sumaK_45 = 0;


                            // queryDoPdf is reused to ask whether the document has any line with
                            // polowavat set.
                            queryDoPdf = "select polowavat from dane where nrdok = (" + doc.id.ToString() + ") and  polowavat=true ";
                            IZestawRekordowService zapytanie3 = new ZestawRekordowService(queryDoPdf);

                            // When czyPoczatek is true, K_42/K_43 take the document's rounded net
                            // and VAT directly. Otherwise the single pass below recomputes them
                            // through cZapiszVat, and break ends after that one pass.
                            if (zapytanie3.czyPoczatek())
                            {

                                sumaK_42 = Decimal.Round(doc.netto, 2);
                                sumaK_43 = Decimal.Round(doc.vat, 2);
                            }
                            else
                            {
                                while (!zapytanie3.czyKoniec())
                                {
                                    cZapiszVat vatKlasa = new cZapiszVat();

                                    Array[] wyng = vatKlasa.PrzeliczVatKoszty(doc.id);

                                    decimal[] wynPN = new decimal[11];

                                    decimal[] wynVAT = new decimal[11];

                                    // Copies the first 11 values of PrzeliczVatKoszty's result:
                                    // index 2 is used for the net and index 1 for the VAT.
                                    Array.Copy(wyng[2], wynPN, 11);

                                    Array.Copy(wyng[1], wynVAT, 11);

                                    decimal SumaPN=0, SumaVAT=0;

                                    // Index 0 is not summed; only positions 1 to 10 add to the
                                    // row's totals, and each total is rounded to 2 places
                                    // afterwards.
                                    for (int i = 1; i <= 10; i++)
                                    {
                                        SumaPN += wynPN[i];
                                        SumaVAT += wynVAT[i];

                                    }

                                    sumaK_42 = Decimal.Round(SumaPN, 2);
                                    sumaK_43 = Decimal.Round(SumaVAT, 2);

                                    break;
                                }


                            }


                            // Adds the row's input-tax fields K_41, K_43, K_44 and K_45 to the
                            // total written as PodatekNaliczony.
                            sumaPN2 = sumaPN2 + (sumaK_41 + sumaK_43 + sumaK_44 + sumaK_45);



                            
                            if ((sumaK_40 != 0)||(sumaK_41!=0))
                            {
                                listaPlik.Add("<tns:K_40>" + sumaK_40.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_40>");
                                listaPlik.Add("<tns:K_41>" + sumaK_41.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_41>");
                            }

                            // As in the sales rows, the net and tax pair is written when either
                            // one is non-zero.
                            if ((sumaK_42!=0)||(sumaK_43 !=0))
                            {
                                listaPlik.Add("<tns:K_42>" + sumaK_42.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_42>");
                                listaPlik.Add("<tns:K_43>" + sumaK_43.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_43>");
                            }

                            if ((sumaK_44!=0))
                            {
                                listaPlik.Add("<tns:K_44>" + sumaK_44.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_44>");
                            }

                            if ((sumaK_45!=0))
                            {
                                listaPlik.Add("<tns:K_45>" + sumaK_45.ToString().Replace(mDanePodstawowe.Przecinek, ".")+ "</tns:K_45>");
                            }


                            listaPlik.Add("</tns:ZakupWiersz>");

                            // Advances the purchase cursor; the row counter above has already been
                            // raised for this document.
                            zapytanie.nastepnyRekord();

                        }



                    }

                
                    // ZakupCtrl is written whether or not purchase rows were requested, closing
                    // the Ewidencja section in every file.
                    listaPlik.Add("<tns:ZakupCtrl>");
                    listaPlik.Add("<tns:LiczbaWierszyZakupow>" + licznik_wierszy.ToString() + "</tns:LiczbaWierszyZakupow >");
                
                    listaPlik.Add("<tns:PodatekNaliczony>" +sumaPN2.ToString().Replace (mDanePodstawowe.Przecinek, ".")+ "</tns:PodatekNaliczony>");
                    listaPlik.Add("</tns:ZakupCtrl>");
                    listaPlik.Add("</tns:Ewidencja>");


                    listaPlik.Add("</tns:JPK>");




                    // Only here does anything reach the file: each collected line followed by a
                    // newline, in the order it was added.
                    foreach (string zdanie in listaPlik)
                    {
                      
                        sw.WriteLine(zdanie);
                    }




                    // Closing the writer flushes its buffer into the file stream before the
                    // success message.
                    sw.Close();


                cFunkcje.OknoWiadomosciInformacyjne("Plik JPK-V7M wygenerowany i zapisany w " + nazwaPliku);


            }



            catch
            {

                // Reached for any exception; nothing is rethrown. If the failure comes after the
                // file was opened and before the writing loop, the file created or truncated above
                // is left empty.
                cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku JPK-VAT.");

            }







        }




    }
}
