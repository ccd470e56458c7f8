/*
 * Computes per-rate net, VAT and gross amounts for documents kept in the dok and dane tables,
 * stores them as vat rows and writes the totals into dok. ZapiszVat groups a document's lines into
 * rate slots and adds up local and foreign-currency amounts for each slot. When skorygowany is set
 * it subtracts the lines of the corrected document, then replaces the document's vat rows and
 * header totals. PoprawVat rebuilds an advance document by spreading the advance across rates in
 * proportion to what remains of an order. PrzeliczVatKoszty makes a similar per-rate pass with
 * half-VAT splitting and returns arrays instead of writing. Every rate name placed into SQL text
 * goes through TekstSql first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Linq;




namespace ZaldeVel
{
    /// <summary>
    /// Has no fields, so nothing is shared between calls. Each method builds its own parallel
    /// arrays indexed by rate slot, fills them from queries, and then either writes them out or
    /// returns them.
    /// </summary>
    class cZapiszVat
    {

        /// <summary>
        /// Rebuilds the vat rows and the dok totals of document id from its dane lines. Each
        /// distinct (vat, vatw) pair gets a slot starting at 1. Amounts are added up per slot and,
        /// for a correction, reduced by the corrected document's lines. The old vat rows are then
        /// deleted and new ones inserted. iloscPozycjiTowarowych is not read here.
        /// </summary>
        public void ZapiszVat(int id,int TypDokumentu,int iloscPozycjiTowarowych)     //zapis vat do bazy danych
        {
            // Parallel per-slot arrays: the name and numeric rate, local net, local VAT, local
            // gross, and foreign-currency net, gross and VAT. Index 0 is never filled in this
            // method, and the later passes only visit slots 1 to 8.
            string[] tablicaVat = new string[11];
            decimal[] tablicaVatstawkaLiczba = new decimal[11];
            decimal[] tablicaNetto = new decimal[11];
            decimal[] tablicaVatkwota = new decimal[11];
            decimal[] tablicaVatnarastajaco = new decimal[11];
            decimal[] tablicaNettoWaluta = new decimal[11];
            decimal[] tablicaBruttoWaluta = new decimal[11];
            decimal[] tablicaVatWaluta = new decimal[11];




            int iloscVat = 0;
            decimal suma;



            // typDok.Skrot is compared with "FM" in every line formula, and with "FM" and "KFM"
            // when deciding whether to write the local totals.
            cTypDok typDok = new cTypDok(TypDokumentu);

            IZestawRekordowService zapytanie;

            // Rates come back ordered by vatw descending, so slot 1 holds the highest numeric
            // rate. A name that appears with two different vatw values takes two slots.
            zapytanie = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + id.ToString() + " group by vat,vatw order by vatw desc  ");

            int iloscPozycjiVat = 1;
            while (!zapytanie.czyKoniec())
            {

                iloscVat ++;
                tablicaVat[iloscPozycjiVat] = zapytanie.wartoscTekstowa("vat");
                tablicaVatstawkaLiczba[iloscPozycjiVat] = zapytanie.wartoscDziesietna("vatw");


                zapytanie.nastepnyRekord();
                iloscPozycjiVat++;
            }


            // Only the first dok row is read. If document id has no dok row, nothing below runs,
            // so neither the vat rows nor the totals are touched.
            IZestawRekordowService dok = new ZestawRekordowService("SELECT * FROM  dok where id = " + id.ToString());

            int rekordDok = 0;
            if (!dok.czyKoniec())
            {

                rekordDok++;

                iloscPozycjiVat = 1;
                // Visits slots 1 to 8 and skips any slot with an empty name. Each slot runs its
                // own dane query, filtered by the rate name.
                while (iloscPozycjiVat <= 8)      //jednostki wystepujace  w dokumencie
                {
                    if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]) == false)
                    {
                        // Lines are matched only by the vat name, so lines sharing a name but
                        // having different vatw values all fall into the slot that holds that
                        // name.
                        zapytanie = new ZestawRekordowService("select netto , brutto, netto_waluta,brutto_waluta,brutto_zakup,vatw from dane where nrdok=" + dok.wartoscCalkowita("id").ToString() + " and vat='" + TekstSql(tablicaVat[iloscPozycjiVat]) + "'");
                        suma = 0;



                        while (!zapytanie.czyKoniec())
                        {

                            // Takes the foreign-currency path when kurs is not 1 or waluta is
                            // non-empty, and kurs is not 0. Example: kurs 1 with an empty waluta
                            // goes local, kurs 4.5 goes foreign, and kurs 0 always goes local.
                            if ((dok.wartoscDziesietna("kurs") != 1 || dok.wartoscTekstowa("waluta") != "") && dok.wartoscDziesietna("kurs") != 0)
                            {



                                if (dok.wartoscDziesietna("kurs") != 0)
                                {

                                    // nettoczybrutto 0 uses the net columns as the base for each
                                    // line; any other value uses the gross columns.
                                    if (dok.wartoscCalkowita("nettoczybrutto") == 0)
                                    {
                                        // The foreign-currency amounts are added without rounding,
                                        // while the local amounts below are rounded per line to
                                        // two decimals by formatting with "0.00" and parsing back
                                        // in the same culture.
                                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] + zapytanie.wartoscDziesietna("netto_waluta");

                                        tablicaBruttoWaluta[iloscPozycjiVat] = tablicaBruttoWaluta[iloscPozycjiVat] + zapytanie.wartoscDziesietna("netto_waluta") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]);



                                        tablicaVatWaluta[iloscPozycjiVat] = tablicaVatWaluta[iloscPozycjiVat] + zapytanie.wartoscDziesietna("netto_waluta") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) - zapytanie.wartoscDziesietna("netto_waluta");


                                        // Example with netto_waluta 100, kurs 4 and rate 0.23:
                                        // local net grows by 400.00, local VAT by 92.00 and local
                                        // gross by 492.00. Foreign gross grows by 123 and foreign
                                        // VAT by 23.
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto_waluta") * dok.wartoscDziesietna("kurs")).ToString("0.00"));


                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto_waluta") * dok.wartoscDziesietna("kurs") * tablicaVatstawkaLiczba[iloscPozycjiVat]).ToString("0.00"));

                                        tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto_waluta") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) * dok.wartoscDziesietna("kurs")).ToString("0.00"));

                                    }
                                    else
                                    {
                                        // Gross-based currency line: foreign net is the gross
                                        // divided by (1 + rate), rounded, and foreign VAT is gross
                                        // minus that rounded net. Example: brutto_waluta 123 at
                                        // 0.23 gives 100.00 net and 23.00 VAT.
                                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                        tablicaBruttoWaluta[iloscPozycjiVat] = tablicaBruttoWaluta[iloscPozycjiVat] + zapytanie.wartoscDziesietna("brutto_waluta");

                                        tablicaVatWaluta[iloscPozycjiVat] = tablicaVatWaluta[iloscPozycjiVat] + (zapytanie.wartoscDziesietna("brutto_waluta") - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00")));


                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) * dok.wartoscDziesietna("kurs")).ToString("0.00"));


                                        // The double negation comes to gross minus gross/(1 +
                                        // rate), which is the VAT part, converted with kurs and
                                        // rounded. Local gross takes the full converted gross.
                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto_waluta") + zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])) * dok.wartoscDziesietna("kurs")).ToString("0.00"));

                                        tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta")*dok.wartoscDziesietna("kurs")).ToString("0.00"));

                                    }



                                }



                            }
                            else
                            {

                                // Local-currency path. For type "FM", each formula first takes out
                                // a part derived from brutto_zakup; for other types that part is
                                // 0.
                                if (dok.wartoscCalkowita("nettoczybrutto") == 0)
                                {
                                    // In net mode the "FM" deduction from net is the rounded
                                    // brutto_zakup/(1 + rate), multiplied by the rate and rounded
                                    // again. The VAT formula below subtracts the rounded
                                    // brutto_zakup/(1 + rate) itself.
                                    tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") - (typDok.Skrot == "FM" ? Convert.ToDecimal((Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_zakup") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00")) * tablicaVatstawkaLiczba[iloscPozycjiVat]).ToString("0.00")) : 0)).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat] - (typDok.Skrot == "FM" ? Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_zakup") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00")) : 0)).ToString("0.00"));

                                    tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));

                                }
                                else
                                {
                                    // Gross mode: the base is brutto minus brutto_zakup for "FM",
                                    // or brutto otherwise. Example: brutto 246, brutto_zakup 123,
                                    // rate 0.23, "FM" gives net 100.00, VAT 23.00 and gross
                                    // 123.00.
                                    tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal(((zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)) / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((-(-(zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)) + (zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)) / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]))).ToString("0.00"));

                                    tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));

                                }

                            }


                            // suma holds the current line's numeric rate. The recomputation below
                            // uses it instead of the slot's rate.
                            suma = zapytanie.wartoscDziesietna("vatw");
                            // When SumowanieVAT is false, the slot's figures are recalculated
                            // after every line from the running total. This replaces the sum of
                            // per-line rounded values, so rounding happens once per slot instead
                            // of once per line.
                            if (mDanePodstawowe.SumowanieVAT == false)
                            {
                                if (dok.wartoscCalkowita("nettoczybrutto") != 0)
                                {
                                    if ((dok.wartoscDziesietna("kurs") != 1 || dok.wartoscTekstowa("waluta") != "") && dok.wartoscDziesietna("kurs") != 0)
                                    {
                                        if (dok.wartoscDziesietna("kurs") != 0)
                                        {
                                            // Currency gross mode: net and VAT are recomputed from
                                            // the unrounded foreign gross total, converted with
                                            // kurs. Example: bruttoWaluta 123, kurs 4, rate 0.23
                                            // gives net 400.00 and VAT 92.00.
                                            tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaBruttoWaluta[iloscPozycjiVat] / (1 + suma) * dok.wartoscDziesietna("kurs")).ToString("0.00"));
                                            tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((-(-tablicaBruttoWaluta[iloscPozycjiVat] + tablicaBruttoWaluta[iloscPozycjiVat] / (1 + suma)) * dok.wartoscDziesietna("kurs")).ToString("0.00"));

                                        }




                                    }
                                    else
                                    {
                                        // Local gross mode: the running gross stays as it is, and
                                        // net and VAT are derived from it. Example: two lines of
                                        // 61.50 give 123.00, so net is 100.00 and VAT is 23.00.
                                        tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaVatnarastajaco[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));
                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] - Convert.ToDecimal((tablicaVatnarastajaco[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));

                                    }


                                }
                                else
                                {
                                    if ((dok.wartoscDziesietna("kurs") != 1 || dok.wartoscTekstowa("waluta") != "") && dok.wartoscDziesietna("kurs") != 0)
                                    {
                                        if (dok.wartoscDziesietna("kurs") != 0)
                                        {
                                            // Currency net mode: VAT is recomputed from the
                                            // foreign net total times kurs times the rate. Gross
                                            // becomes that VAT plus the local net, which still
                                            // holds the per-line rounded sums.
                                            tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaNettoWaluta[iloscPozycjiVat] * dok.wartoscDziesietna("kurs") * suma).ToString("0.00"));
                                            tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + tablicaNetto[iloscPozycjiVat];

                                        }

                                    }
                                    else
                                    {
                                        // Local net mode: VAT is the rounded net total times the
                                        // rate. Example: 66.66 at 0.23 gives 15.33, and gross
                                        // becomes 81.99.
                                        tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] * suma).ToString("0.00"));

                                        tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + tablicaNetto[iloscPozycjiVat];
                                    }

                                }
                            }

                            zapytanie.nastepnyRekord();


                        }

                    }



                    iloscPozycjiVat++;
                }

            

                // For a correcting document, skorygowany holds the id of the corrected document.
                // Its lines are subtracted from the slots, so the stored figures are differences.
                // Example: corrected net 100 and current net 80 leave -20.00.
                if (dok.wartoscCalkowita("skorygowany") > 0)    //korekta
                {

                    //uzpelnienie vat gdy nie wystepuje w korygowanej pozycji
                    if (dok.wartoscCalkowita("skorygowany") > 0)
                    {
                        // Adds rates that occur only in the corrected document, so their amounts
                        // can go negative. For each such rate, the scan over slots 1 to 8 puts it
                        // into the first empty slot, or stops when the name is already present.
                        zapytanie = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + dok.wartoscCalkowita("skorygowany").ToString() + " group by vat,vatw order by vatw desc  ");

                        while (!zapytanie.czyKoniec() )
                        {


                            iloscPozycjiVat = 1;
                            while (iloscPozycjiVat <= 8)
                            {
                                if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                                {
                                    iloscVat ++;
                                    tablicaVat[iloscPozycjiVat] = zapytanie.wartoscTekstowa("vat");
                                    tablicaVatstawkaLiczba[iloscPozycjiVat] = zapytanie.wartoscDziesietna("vatw");
                                    // The increment right before break has no effect, because the
                                    // scan restarts from slot 1 for the next rate.
                                    iloscPozycjiVat++;
                                    break;
                                }
                                else if (tablicaVat[iloscPozycjiVat] == zapytanie.wartoscTekstowa("vat"))
                                {
                                    break;

                                }

                                
                                iloscPozycjiVat++;
                            }

                            zapytanie.nastepnyRekord();
                            
                        }

                    }







                    iloscPozycjiVat = 1;
                    while (iloscPozycjiVat <= 8)      //jednostki wystepujace  w dokumencie
                    {
                        if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]) == false)
                        {
                            // Each slot subtracts the corrected document's lines of the same rate
                            // name. The same formulas as the addition pass are used, with the
                            // signs reversed.
                            zapytanie = new ZestawRekordowService("select (netto),(brutto),netto_waluta,brutto_waluta,brutto_zakup,vatw  from dane where nrdok=" + dok.wartoscCalkowita("skorygowany").ToString() + " and vat='" + TekstSql(tablicaVat[iloscPozycjiVat]) + "'");
                            suma = 0;

                            // kurs and waluta are taken from the corrected document, so old lines
                            // are converted at their own rate. nettoczybrutto and the "FM" check
                            // still come from the current document.
                            IZestawRekordowService dokKorygowany = new ZestawRekordowService("select kurs,waluta from  dok where id = "+ dok.wartoscCalkowita("skorygowany").ToString() );

                            while (!zapytanie.czyKoniec())
                            {

                                // The same currency test as the addition pass, but applied to the
                                // corrected document's kurs and waluta.
                                if ((dokKorygowany.wartoscDziesietna("kurs") != 1 || dokKorygowany.wartoscTekstowa("waluta") != "") && dokKorygowany.wartoscDziesietna("kurs") != 0)
                                {



                                    if (dokKorygowany.wartoscDziesietna("kurs") != 0)
                                    {

                                        if (dok.wartoscCalkowita("nettoczybrutto") == 0)
                                        {
                                            tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] - zapytanie.wartoscDziesietna("netto_waluta");

                                            tablicaBruttoWaluta[iloscPozycjiVat] = tablicaBruttoWaluta[iloscPozycjiVat] - zapytanie.wartoscDziesietna("netto_waluta") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]);



                                            tablicaVatWaluta[iloscPozycjiVat] = tablicaVatWaluta[iloscPozycjiVat] - (zapytanie.wartoscDziesietna("netto_waluta") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) - zapytanie.wartoscDziesietna("netto_waluta"));


                                            tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto_waluta") * dokKorygowany.wartoscDziesietna("kurs")).ToString("0.00"));


                                            tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto_waluta") * dokKorygowany.wartoscDziesietna("kurs") * tablicaVatstawkaLiczba[iloscPozycjiVat]).ToString("0.00"));

                                            tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto_waluta") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) * dokKorygowany.wartoscDziesietna("kurs")).ToString("0.00"));

                                        }
                                        else
                                        {
                                            tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                            tablicaBruttoWaluta[iloscPozycjiVat] = tablicaBruttoWaluta[iloscPozycjiVat] - zapytanie.wartoscDziesietna("brutto_waluta");

                                            tablicaVatWaluta[iloscPozycjiVat] = tablicaVatWaluta[iloscPozycjiVat] - (zapytanie.wartoscDziesietna("brutto_waluta") - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00")));


                                            tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) * dokKorygowany.wartoscDziesietna("kurs")).ToString("0.00"));


                                            tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto_waluta") + zapytanie.wartoscDziesietna("brutto_waluta") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])) * dokKorygowany.wartoscDziesietna("kurs")).ToString("0.00"));

                                            tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_waluta") * dokKorygowany.wartoscDziesietna("kurs")).ToString("0.00"));

                                        }



                                    }



                                }
                                else
                                {

                                    if (dok.wartoscCalkowita("nettoczybrutto") == 0)
                                    {
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") - (typDok.Skrot == "FM" ? Convert.ToDecimal((Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_zakup") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00")) * tablicaVatstawkaLiczba[iloscPozycjiVat]).ToString("0.00")) : 0)).ToString("0.00"));

                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat] - (typDok.Skrot == "FM" ? Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto_zakup") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00")) : 0)).ToString("0.00"));

                                        tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));

                                    }
                                    else
                                    {
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal(((zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)) / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((-(-(zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)) + (zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)) / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]))).ToString("0.00"));

                                        tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? zapytanie.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));

                                    }

                                }


                                // When SumowanieVAT is false, this recomputation does not look at
                                // currency. Gross mode rebuilds net and VAT from the local running
                                // gross; net mode rebuilds VAT and gross from the local net.
                                suma = zapytanie.wartoscDziesietna("vatw");
                                if (mDanePodstawowe.SumowanieVAT == false)
                                {
                                    if (dok.wartoscCalkowita("nettoczybrutto") != 0)
                                    {
                                        tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaVatnarastajaco[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));
                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatnarastajaco[iloscPozycjiVat] - Convert.ToDecimal((tablicaVatnarastajaco[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));

                                    }
                                    else
                                    {
                                        tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] * suma).ToString("0.00"));
                                        tablicaVatnarastajaco[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + tablicaNetto[iloscPozycjiVat];


                                    }
                                }

                                zapytanie.nastepnyRekord();


                            }

                        }



                        iloscPozycjiVat++;
                    }
                }



                // Totals across all filled slots, accumulated while the vat rows are written.
                decimal vat=0, netto = 0, vatwaluta = 0, nettowaluta = 0, brutto = 0, bruttowaluta=0;

                // The document's existing vat rows are removed first, so calling this again
                // replaces them instead of adding duplicates.
                mDanePodstawowe.mDB.querySql("delete from vat where iddok=" + id.ToString());

                iloscPozycjiVat = 1;
                while (iloscPozycjiVat <= 8)      
                {
                    if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]) == false)
                    {
                        // The stored brutto is the running gross array tablicaVatnarastajaco. One
                        // row is written per filled slot among 1 to 8.
                        var zapiszVat = new cVat
                        {
                            idDok = id,
                            vatStawkaWartosc = tablicaVatstawkaLiczba[iloscPozycjiVat],
                            vatStawka = tablicaVat[iloscPozycjiVat],
                            netto = tablicaNetto[iloscPozycjiVat],
                            brutto = tablicaVatnarastajaco[iloscPozycjiVat],
                            netto_waluta = tablicaNettoWaluta[iloscPozycjiVat],
                            brutto_waluta = tablicaBruttoWaluta[iloscPozycjiVat],
                            vat_waluta = tablicaVatWaluta[iloscPozycjiVat],
                            vat = tablicaVatkwota[iloscPozycjiVat]
                        };
                        zapiszVat.Dodaj();

                        netto += tablicaNetto[iloscPozycjiVat];
                        brutto += tablicaVatnarastajaco[iloscPozycjiVat];
                        vat += tablicaVatkwota[iloscPozycjiVat];

                        nettowaluta += tablicaNettoWaluta[iloscPozycjiVat];
                        bruttowaluta += tablicaBruttoWaluta[iloscPozycjiVat];
                        vatwaluta += tablicaVatWaluta[iloscPozycjiVat];

                        

                    }

                    iloscPozycjiVat++;
                }


                // The local net, gross and VAT totals go into dok only for types other than "FM"
                // and "KFM". The currency totals below are written for every type.
                if (typDok.Skrot !="FM"  && typDok.Skrot != "KFM")
                {
                    // ZapiszDoBazy gets a one-row column/value array and an "id=" condition, so
                    // each call updates a single column.
                    var wykonajZapisDoBazy = new object[,] { { "netto", null } };
                    // When MySql is 1, the configured separator mDanePodstawowe.Przecinek is
                    // replaced by a dot in the text value. Otherwise the culture-formatted string
                    // is passed as it is.
                    wykonajZapisDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : netto.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisDoBazy, "id=" + id.ToString());


                    wykonajZapisDoBazy = new object[,] { { "brutto", null } };
                    wykonajZapisDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : brutto.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisDoBazy, "id=" + id.ToString());


                    wykonajZapisDoBazy = new object[,] { { "vat", null } };
                    wykonajZapisDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisDoBazy, "id=" + id.ToString());


                }


                // The currency totals are unrounded sums of the foreign-currency slot arrays.
                var wykonajZapisWalutaDoBazy = new object[,] { { "netto_waluta", null } };
                wykonajZapisWalutaDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? nettowaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : nettowaluta.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisWalutaDoBazy, "id=" + id.ToString());


                wykonajZapisWalutaDoBazy = new object[,] { { "brutto_waluta", null } };
                wykonajZapisWalutaDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? bruttowaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : bruttowaluta.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisWalutaDoBazy, "id=" + id.ToString());


                wykonajZapisWalutaDoBazy = new object[,] { { "vat_waluta", null } };
                wykonajZapisWalutaDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? vatwaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vatwaluta.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisWalutaDoBazy, "id=" + id.ToString());

            }




        }


        /// <summary>
        /// Rebuilds the advance document idDokZaliczki from order idDokZamowienie. For each rate it
        /// works out what is left, either of the order or of the advance document itself, after the
        /// other documents linked to the order. With CzyFakturaKoncowa 0, Zaliczka is then split
        /// over the rates by gross share. Finally it writes the dok totals and replaces the vat
        /// rows. Slots here start at 0.
        /// </summary>
        public void PoprawVat(int idDokZaliczki,int idDokZamowienie,decimal Zaliczka,int iloscPozycjiTowarowych, int CzyFakturaKoncowa=0)     //zapis vat do bazy danych
        {
            string[] tablicaVat = new string[11];
            decimal[] tablicaVatstawkaLiczba = new decimal[11];
            decimal[] tablicaNetto = new decimal[11];
            decimal[] tablicaVatkwota = new decimal[11];
            // tablicaBrutto holds gross per slot; tablicaProcentZaliczki holds each slot's share
            // of the total gross.
            decimal[] tablicaBrutto = new decimal[11];
            decimal[] tablicaProcentZaliczki = new decimal[11];
            decimal[] tablicaNettoWaluta = new decimal[11];
            decimal[] tablicaBruttoWaluta = new decimal[11];
            decimal[] tablicaVatWaluta = new decimal[11];

            int ilosc = 0;
            decimal sumaKwot;
            decimal vat;
            decimal netto;
            decimal brutto;




            sumaKwot = 0;
            vat = 0;
            netto = 0;
            brutto = 0;





            ilosc = 0;
            IZestawRekordowService zapytanieRekord;
            // Re-runs the line count for the advance document until it equals
            // iloscPozycjiTowarowych. With 0 or less, the check is skipped.
            if (iloscPozycjiTowarowych > 0)
            {
                do
                {
                    zapytanieRekord = new ZestawRekordowService("select count(1) as l from dane where nrdok =" + idDokZaliczki.ToString() + "  ");
                } while (zapytanieRekord.wartoscCalkowita("l") != iloscPozycjiTowarowych);
            }


            int iloscPozycjiVat = 0;
            int iloscVat = 0;

            // Collects the distinct rates of both the order and the advance document, highest vatw
            // first, into slots 0, 1, 2 and so on. iloscVat ends up as the number of filled slots.
            zapytanieRekord = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + idDokZamowienie.ToString() + " or nrdok ="+ idDokZaliczki.ToString()+" group by vat,vatw order by vatw desc  ");
            
            while (!zapytanieRekord.czyKoniec())
            {

                ilosc ++;
                tablicaVat[iloscVat] = zapytanieRekord.wartoscTekstowa("vat");
                tablicaVatstawkaLiczba[iloscVat] = zapytanieRekord.wartoscDziesietna("vatw");


                zapytanieRekord.nastepnyRekord();
                iloscVat++;
            }

            // CzyFakturaKoncowa 0: each rate starts from the order's vat rows. Otherwise it starts
            // from the advance document's own vat rows, and the Zaliczka split further down is
            // skipped.
            if (CzyFakturaKoncowa==0)
            {
                iloscPozycjiVat = 0;
                while (iloscPozycjiVat < iloscVat)      //jednostki wystepujace  w dokumencie
                {
                    if (!string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                    {

                        // Adds up the order's stored vat rows for this rate name, in all six
                        // amount columns.
                        zapytanieRekord = new ZestawRekordowService("select * from vat where iddok=" + idDokZamowienie.ToString() + " and vatnazwa='"+TekstSql(tablicaVat[iloscPozycjiVat])+"' ");
                        while (!zapytanieRekord.czyKoniec())
                        {
                          
                                tablicaVatkwota[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("vat");
                                tablicaBrutto[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("brutto");
                                tablicaNetto[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("netto");
                                tablicaNettoWaluta[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("netto_waluta");
                                tablicaBruttoWaluta[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("brutto_waluta");
                                tablicaVatWaluta[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("vat_waluta");


                              

                            zapytanieRekord.nastepnyRekord();
                        }

                        // The id of the type named "FV" is used only to leave that type out of the
                        // subtraction below.
                        cTypDok typFv = new cTypDok("FV");

                        // Subtracts the vat rows of every document whose idzam is the order,
                        // except type "FV" and the advance document itself. What is left is the
                        // per-rate amount still open.
                        zapytanieRekord = new ZestawRekordowService($"select * from vat where iddok in (select id from dok where idzam={idDokZamowienie.ToString()} and typ<> {typFv.id.ToString()} )  and iddok<>{idDokZaliczki.ToString()} and vatnazwa='{TekstSql(tablicaVat[iloscPozycjiVat])}'  ");
                        while (!zapytanieRekord.czyKoniec())
                        {
                           
                                tablicaVatkwota[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("vat");
                                tablicaBrutto[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("brutto");

                                tablicaNetto[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("netto");
                                tablicaNettoWaluta[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("netto_waluta");

                                tablicaBruttoWaluta[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("brutto_waluta");

                                tablicaVatWaluta[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("vat_waluta");


                            zapytanieRekord.nastepnyRekord();
                        }





                        // sumaKwot collects the remaining gross over all rates and becomes the
                        // denominator of the shares.
                        sumaKwot += tablicaBrutto[iloscPozycjiVat];



                    }

                    iloscPozycjiVat++;
                }





            }
            else
            {

                iloscPozycjiVat = 0;
                while (iloscPozycjiVat < iloscVat)      //jednostki wystepujace  w dokumencie
                {
                    if (!string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                    {

                        // Start from the advance document's own vat rows for this rate.
                        zapytanieRekord = new ZestawRekordowService("select * from vat where iddok=" + idDokZaliczki.ToString() + " and vatnazwa='" + TekstSql(tablicaVat[iloscPozycjiVat]) + "' ");
                        while (!zapytanieRekord.czyKoniec())
                        {

                            tablicaVatkwota[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("vat");
                            tablicaBrutto[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("brutto");
                            tablicaNetto[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("netto");
                            tablicaNettoWaluta[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("netto_waluta");
                            tablicaBruttoWaluta[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("brutto_waluta");
                            tablicaVatWaluta[iloscPozycjiVat] += zapytanieRekord.wartoscDziesietna("vat_waluta");




                            zapytanieRekord.nastepnyRekord();
                        }

                        // Subtracts every other document linked to the order, of any type, leaving
                        // the advance document's part beyond them.
                        zapytanieRekord = new ZestawRekordowService("select * from vat where iddok in (select id from dok where idzam=" + idDokZamowienie.ToString() + "  )  and iddok<>" + idDokZaliczki.ToString() + " and vatnazwa='" + TekstSql(tablicaVat[iloscPozycjiVat]) + "'  ");
                        while (!zapytanieRekord.czyKoniec())
                        {

                            tablicaVatkwota[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("vat");
                            tablicaBrutto[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("brutto");

                            tablicaNetto[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("netto");
                            tablicaNettoWaluta[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("netto_waluta");

                            tablicaBruttoWaluta[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("brutto_waluta");

                            tablicaVatWaluta[iloscPozycjiVat] -= zapytanieRekord.wartoscDziesietna("vat_waluta");


                            zapytanieRekord.nastepnyRekord();
                        }





                        sumaKwot += tablicaBrutto[iloscPozycjiVat];

                    }

                    iloscPozycjiVat++;
                }



            }

            iloscPozycjiVat = 0;
            // Runs over all 11 slots, and empty names are skipped. The sumaKwot check avoids a
            // division by zero; with a zero total every share stays 0. Example: gross 600 and 400
            // give shares 0.6 and 0.4.
            while (iloscPozycjiVat < tablicaVatstawkaLiczba.Length)      //procent zapłaconej zaliczki 
            {
                if (!string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]) && sumaKwot != 0)
                {
                    tablicaProcentZaliczki[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] / sumaKwot;                
                }

                iloscPozycjiVat++;
            }

            // sumaKwot is reset and used again as the sum of the rounded gross amounts, which the
            // remainder check below needs.
            sumaKwot = 0;
            if (CzyFakturaKoncowa == 0)
            {
                iloscPozycjiVat = 0;
                while (iloscPozycjiVat < tablicaVatstawkaLiczba.Length)      //przeliczanie kwot
                {
                    if (!string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                    {
                        // Gross is the advance times the share, rounded to two places. Net is
                        // gross/(1 + rate), rounded, and VAT is gross minus that net. Example:
                        // Zaliczka 500, share 0.6, rate 0.23 gives 300.00 gross, 243.90 net and
                        // 56.10 VAT.
                        tablicaBrutto[iloscPozycjiVat] = Math.Round(Zaliczka * tablicaProcentZaliczki[iloscPozycjiVat], 2);
                        tablicaVatkwota[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] - Math.Round((tablicaBrutto[iloscPozycjiVat] / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])), 2);

                        tablicaNetto[iloscPozycjiVat] = Math.Round(tablicaBrutto[iloscPozycjiVat] / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]), 2);
                        // The currency figures are scaled by the same share but are not rounded.
                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] * tablicaProcentZaliczki[iloscPozycjiVat];
                        tablicaBruttoWaluta[iloscPozycjiVat] = tablicaBruttoWaluta[iloscPozycjiVat] * tablicaProcentZaliczki[iloscPozycjiVat];
                        tablicaVatWaluta[iloscPozycjiVat] = tablicaVatWaluta[iloscPozycjiVat] * tablicaProcentZaliczki[iloscPozycjiVat];

                        sumaKwot += tablicaBrutto[iloscPozycjiVat];

                    }

                    iloscPozycjiVat++;
                }
                // A shortfall from rounding goes to slot 0, the highest rate, and that slot's net
                // and VAT are rebuilt. Example: Zaliczka 100 with three shares of 1/3 gives 33.33
                // each, total 99.99, so slot 0 becomes 33.34. A total above Zaliczka is left as it
                // is.
                if (Zaliczka > sumaKwot)
                {
                    tablicaBrutto[0] = tablicaBrutto[0] + Zaliczka - sumaKwot;
                    tablicaVatkwota[0] = tablicaBrutto[0] - Math.Round((tablicaBrutto[0] / (1 + tablicaVatstawkaLiczba[0])), 2);
                    tablicaNetto[0] = Math.Round(tablicaBrutto[0] / (1 + tablicaVatstawkaLiczba[0]), 2);
                }
            }


            // Adds up the local totals written to dok. The currency totals are not written to dok
            // in this method.
            iloscPozycjiVat = 0;
            while (iloscPozycjiVat < tablicaVatstawkaLiczba.Length)      
            {
                if (!string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                {
                    netto += tablicaNetto[iloscPozycjiVat];
                    vat += tablicaVatkwota[iloscPozycjiVat];
                    brutto += tablicaBrutto[iloscPozycjiVat];

                }

                iloscPozycjiVat++;
            }




            // Writes net, VAT and gross for the advance document one column at a time, converting
            // the decimal separator in the same way as ZapiszVat.
            var wykonajZapisDoBazy = new object[,] { { "netto", null } };
            wykonajZapisDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : netto.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisDoBazy, "id=" + idDokZaliczki.ToString());



            wykonajZapisDoBazy = new object[,] { { "vat", null } };
            wykonajZapisDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisDoBazy, "id=" + idDokZaliczki.ToString());


            wykonajZapisDoBazy = new object[,] { { "brutto", null } };
            wykonajZapisDoBazy[0, 1] = mDanePodstawowe.MySql == 1 ? brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : brutto.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", wykonajZapisDoBazy, "id=" + idDokZaliczki.ToString());


            // Old vat rows of the advance document are deleted before one row per filled slot is
            // inserted, so repeated calls do not duplicate rows.
            mDanePodstawowe.mDB.querySql("delete from vat  where iddok=" + idDokZaliczki.ToString());


            iloscPozycjiVat = 0;
            while (iloscPozycjiVat < tablicaVatstawkaLiczba.Length)  
            {
                if (!string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                {
                    var zapiszVat = new cVat
                    {
                        idDok = idDokZaliczki,
                        vatStawkaWartosc = tablicaVatstawkaLiczba[iloscPozycjiVat],
                        vatStawka = tablicaVat[iloscPozycjiVat],
                        netto = tablicaNetto[iloscPozycjiVat],
                        brutto = tablicaBrutto[iloscPozycjiVat],
                        netto_waluta = tablicaNettoWaluta[iloscPozycjiVat],
                        brutto_waluta = tablicaBruttoWaluta[iloscPozycjiVat],
                        vat_waluta = tablicaVatWaluta[iloscPozycjiVat],
                        vat = tablicaVatkwota[iloscPozycjiVat]
                    };
                    zapiszVat.Dodaj();
                }

                iloscPozycjiVat++;
            }










        }


        /// <summary>
        /// Computes per-rate net, VAT and net-in-the-waluta-array for document id without writing
        /// anything. Lines flagged polowavat put half of their net and half of their VAT into their
        /// own slot, and move the other halves into the net of an "NP" slot. Net mode and gross
        /// mode are handled as in ZapiszVat, and so is the subtraction for a correction.
        /// </summary>
        public Array[] PrzeliczVatKoszty(int id)    
        {
            string[] tablicaVat = new string[11];
            decimal[] tablicaVatstawkaLiczba = new decimal[11];
            decimal[] tablicaNetto = new decimal[11];
            decimal[] tablicaNettoWaluta = new decimal[11];
            decimal[] tablicaVatkwota = new decimal[11];
            decimal[] tablicaBrutto = new decimal[11];




            // Result layout: [0] net, [1] VAT, [2] the net copy kept in tablicaNettoWaluta, [3]
            // rate names as string[], [4] numeric rates. Gross is worked out but not returned.
            Array[] tablica = new Array[5];


            int iloscVat = 0;
            decimal suma;



            IZestawRekordowService zapytanie;

            zapytanie = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + id.ToString() + " group by vat,vatw order by vatw desc  ");

            int iloscPozycjiVat = 1;

            // Index of the slot that receives the moved halves, with 0 meaning none found yet.
            // Only the exact names "NP" and "np" are recognised.
            Int32 pozostalaMedycynaPracyNP = 0;
            
            while (!zapytanie.czyKoniec())
            {

                iloscVat++;


                if (zapytanie.wartoscTekstowa("vat") == "NP" || zapytanie.wartoscTekstowa("vat") == "np")
                {
                    pozostalaMedycynaPracyNP = iloscPozycjiVat;
                }
                tablicaVat[iloscPozycjiVat] = zapytanie.wartoscTekstowa("vat");
                tablicaVatstawkaLiczba[iloscPozycjiVat] = zapytanie.wartoscDziesietna("vatw");


                zapytanie.nastepnyRekord();
                iloscPozycjiVat++;
            }


            // If the document has no "NP" rate but has any polowavat line, an "NP" slot with rate
            // 0 is added at the next free index. The while with break runs at most once.
            if (pozostalaMedycynaPracyNP == 0)
            {
                zapytanie = new ZestawRekordowService(@"select polowavat from dane where nrdok in (" + id.ToString() + ") and  polowavat=true group by polowavat");

                while (!zapytanie.czyKoniec())
                {
                    tablicaVat[iloscPozycjiVat] = "NP";
                    tablicaVatstawkaLiczba[iloscPozycjiVat] = 0;
                    pozostalaMedycynaPracyNP = iloscPozycjiVat;
                    iloscPozycjiVat++;
                    break;
                }
            }



            IZestawRekordowService dok = new ZestawRekordowService("SELECT * FROM  dok where id = " + id.ToString());

            int rekordDok = 0;
            if (!dok.czyKoniec())
            {

                rekordDok++;

                // As in ZapiszVat, only slots 1 to 8 are visited. An added "NP" slot queries dane
                // lines named "NP", but the moved halves land in it either way.
                iloscPozycjiVat = 1;
                while (iloscPozycjiVat <= 8)      //jednostki wystepujace  w dokumencie
                {
                    if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]) == false)
                    {
                        zapytanie = new ZestawRekordowService("select netto , brutto, netto_waluta,brutto_waluta,brutto_zakup,vatw,polowavat from dane where nrdok=" + dok.wartoscCalkowita("id").ToString() + " and vat='" + TekstSql(tablicaVat[iloscPozycjiVat]) + "' ");
                        suma = 0;


                        while (!zapytanie.czyKoniec())
                        {

                            if (dok.wartoscCalkowita("nettoczybrutto") == 0)
                            {
                                // Example in net mode with netto 100 and rate 0.23: the own slot
                                // gets 50.00 net and 11.50 VAT, the "NP" slot's net grows by
                                // 61.50, and the own slot's gross still grows by the full 123.00.
                                if (zapytanie.wartoscLogiczna("polowavat"))
                                {
                                    tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") / 2).ToString("0.00"));
                                    // tablicaNettoWaluta is filled from the local netto column,
                                    // not from netto_waluta, so here it tracks local net.
                                    tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") / 2).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto")*tablicaVatstawkaLiczba[iloscPozycjiVat] / 2).ToString("0.00"));

                                    tablicaNetto[pozostalaMedycynaPracyNP] = tablicaNetto[pozostalaMedycynaPracyNP]+ Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") / 2).ToString("0.00")) + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat] / 2).ToString("0.00"));
                                   

                                }
                                else
                                {

                                    // Lines without polowavat keep their whole net and VAT in
                                    // their own slot, each rounded per line.
                                    tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto")).ToString("0.00"));
                                    tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto")).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat]).ToString("0.00"));


                                }


                                tablicaBrutto[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                            }
                            else
                            {

                                // Gross mode split: the net and the VAT part of brutto are each
                                // halved and rounded. Example: brutto 123 at 0.23 gives 50.00 net
                                // and 11.50 VAT in the own slot, and 61.50 added to the "NP" net.
                                if (zapytanie.wartoscLogiczna("polowavat"))
                                {
                                    tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") /  (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) / 2).ToString("0.00"));
                                    tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) / 2).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto") + zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])) / 2).ToString("0.00"));


                                    tablicaNetto[pozostalaMedycynaPracyNP] = tablicaNetto[pozostalaMedycynaPracyNP] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) / 2).ToString("0.00"))+ Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto") + zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])) / 2).ToString("0.00"));


                                }
                                else
                                {
                                    tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") /  (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));
                                    tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto") + zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]))).ToString("0.00"));

                                }


                                // The gross array always takes the full line gross, whether or not
                                // the line is halved.
                                tablicaBrutto[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] + Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto")).ToString("0.00"));




                            }

                            suma = zapytanie.wartoscDziesietna("vatw");

                            // When SumowanieVAT is false, the slot is recomputed from the running
                            // total after each line. Here no halving is applied, so net and VAT
                            // come from the whole gross or net of the slot.
                            if (mDanePodstawowe.SumowanieVAT == false)
                            {
                                if (dok.wartoscCalkowita("nettoczybrutto") != 0)
                                {
                                    // Gross mode: net and the copy in tablicaNettoWaluta are the
                                    // rounded gross/(1 + rate), and VAT is gross minus that net.
                                    tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));
                                    tablicaNettoWaluta[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));

                                    tablicaVatkwota[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] - Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));


                                }

                                else
                                {
                                    // Net mode: VAT is the rounded net times the rate, and gross
                                    // is net plus VAT.
                                    tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] * suma).ToString("0.00"));
                                    tablicaBrutto[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + tablicaNetto[iloscPozycjiVat];

                                    

                                }
                            }
                            

                            zapytanie.nastepnyRekord();


                        }

                    }



                    iloscPozycjiVat++;
                }



                // For a correction, the corrected document's lines are subtracted the same way.
                // Rates found only there get slots through the same fill-in scan as in ZapiszVat.
                if (dok.wartoscCalkowita("skorygowany") > 0)    //korekta
                {

                    //uzpelnienie vat gdy nie wystepuje w korygowanej pozycji
                    if (dok.wartoscCalkowita("skorygowany") > 0)
                    {
                        zapytanie = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + dok.wartoscCalkowita("skorygowany").ToString() + " group by vat,vatw order by vatw desc  ");

                        while (!zapytanie.czyKoniec())
                        {


                            iloscPozycjiVat = 1;
                            while (iloscPozycjiVat <= 8)
                            {
                                if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]))
                                {
                                    iloscVat++;
                                    tablicaVat[iloscPozycjiVat] = zapytanie.wartoscTekstowa("vat");
                                    tablicaVatstawkaLiczba[iloscPozycjiVat] = zapytanie.wartoscDziesietna("vatw");
                                    iloscPozycjiVat++;
                                    break;
                                }
                                else if (tablicaVat[iloscPozycjiVat] == zapytanie.wartoscTekstowa("vat"))
                                {
                                    break;

                                }


                                iloscPozycjiVat++;
                            }

                            zapytanie.nastepnyRekord();

                        }

                    }







                    iloscPozycjiVat = 1;
                    while (iloscPozycjiVat <= 8)      //jednostki wystepujace  w dokumencie
                    {
                        if (string.IsNullOrEmpty(tablicaVat[iloscPozycjiVat]) == false)
                        {
                            // The per-line formulas mirror the addition pass with the signs
                            // reversed, including moving halves out of the "NP" slot's net.
                            zapytanie = new ZestawRekordowService("select (netto),(brutto),netto_waluta,brutto_waluta,brutto_zakup,vatw,polowavat  from dane where nrdok=" + dok.wartoscCalkowita("skorygowany").ToString() + " and vat='" + TekstSql(tablicaVat[iloscPozycjiVat]) + "'");
                            suma = 0;
                            IZestawRekordowService dokKorygowany = new ZestawRekordowService("select kurs,waluta from  dok where id = " + dok.wartoscCalkowita("skorygowany").ToString());

                            while (!zapytanie.czyKoniec())
                            {



                                if (dok.wartoscCalkowita("nettoczybrutto") == 0)
                                {


                                    if (zapytanie.wartoscLogiczna("polowavat"))
                                    {
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") / 2).ToString("0.00"));
                                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") / 2).ToString("0.00"));

                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat] / 2).ToString("0.00"));

                                        // Subtracts from the "NP" net both the half net and the
                                        // half VAT of the corrected line, undoing what a matching
                                        // line in the addition pass moved there.
                                        tablicaNetto[pozostalaMedycynaPracyNP] = tablicaNetto[pozostalaMedycynaPracyNP] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") / 2).ToString("0.00")) -Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat] / 2).ToString("0.00"));

                                    }
                                    else
                                    {
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto")).ToString("0.00"));
                                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto")).ToString("0.00"));

                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * tablicaVatstawkaLiczba[iloscPozycjiVat]).ToString("0.00"));


                                    }


                                    tablicaBrutto[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("netto") * (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                }
                                else
                                {

                                    if (zapytanie.wartoscLogiczna("polowavat"))
                                    {
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) / 2).ToString("0.00"));
                                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) / 2).ToString("0.00"));

                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto") + zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])) / 2).ToString("0.00"));


                                        tablicaNetto[pozostalaMedycynaPracyNP] = tablicaNetto[pozostalaMedycynaPracyNP] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]) / 2).ToString("0.00")) - Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto") + zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])) / 2).ToString("0.00"));



                                    }
                                    else
                                    {
                                        tablicaNetto[iloscPozycjiVat] = tablicaNetto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));
                                        tablicaNettoWaluta[iloscPozycjiVat] = tablicaNettoWaluta[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat])).ToString("0.00"));

                                        tablicaVatkwota[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] - Convert.ToDecimal((-(-zapytanie.wartoscDziesietna("brutto") + zapytanie.wartoscDziesietna("brutto") / (1 + tablicaVatstawkaLiczba[iloscPozycjiVat]))).ToString("0.00"));

                                    }




                                    tablicaBrutto[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] - Convert.ToDecimal((zapytanie.wartoscDziesietna("brutto")).ToString("0.00"));

                                }


                                suma = zapytanie.wartoscDziesietna("vatw");

                                if (mDanePodstawowe.SumowanieVAT == false)
                                {
                                    if (dok.wartoscCalkowita("nettoczybrutto") != 0)
                                    {
                                        // In this correction pass, the SumowanieVAT recomputation
                                        // also looks at polowavat for the current line.
                                        if (zapytanie.wartoscLogiczna("polowavat"))
                                        {


                                            // Net is the rounded gross/(1 + rate) halved. VAT is
                                            // the full gross minus half of the rounded net. The
                                            // "NP" net is set, not added, to the sum of those two
                                            // values.
                                            tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma) / 2).ToString("0.00"));
                                            tablicaNettoWaluta[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma) / 2).ToString("0.00"));

                                            tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] - Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00")) / 2).ToString("0.00"));
                                            tablicaNetto[pozostalaMedycynaPracyNP] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma) / 2).ToString("0.00")) + Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] - Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00")) / 2).ToString("0.00"));
                                        }
                                        else
                                        {
                                            tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));
                                            tablicaNettoWaluta[iloscPozycjiVat] = Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));

                                            tablicaVatkwota[iloscPozycjiVat] = tablicaBrutto[iloscPozycjiVat] - Convert.ToDecimal((tablicaBrutto[iloscPozycjiVat] / (1 + suma)).ToString("0.00"));
                                        }

                                    }
                                    else
                                    {
                                        
                                        if (zapytanie.wartoscLogiczna("polowavat"))
                                        {
                                            // Net mode halving: VAT is the rounded net times the
                                            // rate divided by 2, and net and its copy are halved.
                                            // The "NP" net is set to half of the already halved
                                            // net plus that VAT, and gross becomes net plus VAT.
                                            tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] * suma/2).ToString("0.00"));

                                            tablicaNetto[iloscPozycjiVat] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] / 2).ToString("0.00"));
                                            tablicaNettoWaluta[iloscPozycjiVat] = Convert.ToDecimal((tablicaNettoWaluta[iloscPozycjiVat] / 2).ToString("0.00"));

                                            tablicaNetto[pozostalaMedycynaPracyNP] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] / 2).ToString("0.00")) + tablicaVatkwota[iloscPozycjiVat];

                                            tablicaBrutto[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + tablicaNetto[iloscPozycjiVat];
                                        }
                                        else
                                        {
                                            // Without polowavat, VAT is rebuilt from the slot's
                                            // net, and gross follows as net plus VAT.
                                            tablicaVatkwota[iloscPozycjiVat] = Convert.ToDecimal((tablicaNetto[iloscPozycjiVat] * suma).ToString("0.00"));

                                            tablicaBrutto[iloscPozycjiVat] = tablicaVatkwota[iloscPozycjiVat] + tablicaNetto[iloscPozycjiVat];
                                        }
                                        
                                    }
                                }



                                zapytanie.nastepnyRekord();


                            }

                        }



                        iloscPozycjiVat++;
                    }
                }



                
            }


            // Callers must read the arrays by index and cast them: slots 0 to 2 hold decimal[],
            // slot 3 holds string[], slot 4 holds decimal[].
            tablica[0] = tablicaNetto;
            tablica[1] = tablicaVatkwota;
            tablica[2] = tablicaNettoWaluta;
            tablica[3] = tablicaVat;
            tablica[4] = tablicaVatstawkaLiczba;


            return tablica;




        }

        /// <summary>
        /// Escapes a value for use inside single quotes in SQL text. null is returned as it is.
        /// When MySql is 1, backslashes are doubled first; single quotes are always doubled.
        /// Example: a'b becomes a''b.
        /// </summary>
        private static string TekstSql(string wartosc)
        {
            if (wartosc == null)
                return wartosc;
            if (mDanePodstawowe.MySql == 1)
                wartosc = wartosc.Replace("\\", "\\\\");
            return wartosc.Replace("'", "''");
        }

        public cZapiszVat()
        {



        }
    }
}
