/*
 * Turns the current document into DataTables in ds_dane and sets the Report1/Report2 flags that
 * choose the printout layout. Pozycje walks the poz cursor into "pozycje", and PozycjeK walks
 * pozycjeKorekty into "pozycjek"; when KorygowanePozycje is set, both cursors advance in lockstep
 * so that only changed positions are printed. Razem and RazemPLN build the VAT-rate breakdown from
 * pozycjeVatRazem plus one total row from dok, into "razem" and "razemzaliczka". Each method adds
 * a fixed-name table, so each can run only once per ds_dane, since DataSet rejects a second table
 * with the same name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using ZaldeVel.Class;
using FastReport;

namespace ZaldeVel.Sprzedaz
{
    partial class wDokumentWPF : wPodgladWPF
    {
        /// <summary>
        /// Fills "pozycje" with one row per item of poz, with every value pre-formatted as text.
        /// Prices follow the document's net/gross mode and switch to currency fields when kurs is
        /// not 1. VAT columns are filled only for document types that print VAT.
        /// </summary>
        public void Pozycje()
        {
            // Printed ordinal, counted per item read from poz rather than per row added, so items
            // skipped by the correction filter leave gaps in the numbering.
            int lp = 1;
            DataRow r;
            // All columns are untyped (string), so numbers are formatted here and the report only
            // displays them.
            DataTable t = new System.Data.DataTable("pozycje");
            ds_dane.Tables.Add(t);
            t.Columns.Add("lp");
            t.Columns.Add("nazwa");
            t.Columns.Add("pkwiu");
            t.Columns.Add("jm");
            t.Columns.Add("vats");
            t.Columns.Add("ilosc");
            t.Columns.Add("cenar");
            t.Columns.Add("cena");
            t.Columns.Add("rabat");
            t.Columns.Add("netto");
            t.Columns.Add("vat");
            t.Columns.Add("brutto");
            // Rewinds the item cursor before the loop; without it the walk would start wherever an
            // earlier caller left poz.
            poz.pierwszyRekord();
            decimal ilosc; decimal cenabru;
            cTypDok typDok = new cTypDok(dok.typ);
            // For correction documents with KorygowanePozycje on, pozycjeKorekty is rewound too so
            // that its N-th record pairs with the N-th record of poz below. This pairing relies on
            // both cursors holding items in the same order.
            if (mDanePodstawowe.KorygowanePozycje == true && (typDok.Skrot == "KFV" || typDok.Skrot == "KWDT" || typDok.Skrot == "KFVW" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "KRU" ||
                typDok.Skrot == "KRA" || typDok.Skrot == "KPA" || typDok.Skrot == "KRAW" || typDok.Skrot == "KFM"))
                pozycjeKorekty.pierwszyRekord();
            while (!poz.czyPoczatek())
            {
                r = t.NewRow();
                r["lp"] = lp;
                // Adds the item code and/or EAN on extra lines only when the document type enables
                // them through pokazKod/pokazEAN equal to 1.
                r["nazwa"] = poz.nazwa + (typDok.pokazKod == 1 ? "\nKod: " + poz.indeks : "") + (typDok.pokazEAN == 1 ? "\nEAN: " + poz.ean : "");
                r["pkwiu"] = poz.pkwiu;
                r["jm"] = poz.jm;
                // Quantity goes through UsuwanieZerZKonca before being stored as text.
                ilosc = poz.ilosc; r["ilosc"] = myMath.UsuwanieZerZKonca(ilosc);
                // Unit price before discount: FM/KFM always use the gross price. Otherwise
                // nettoCzyBrutto 0 selects the net price and any other value the gross one, taken
                // from the _waluta field when kurs is not 1.
                if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) cenabru = poz.cenaBrutto;
                else if (dok.nettoCzyBrutto == 0)
                    if (kurs != 1) cenabru = poz.cena_waluta;
                    else cenabru = poz.cena;
                else
                    if (kurs != 1) cenabru = poz.cenaBrutto_waluta;
                    else cenabru = poz.cenaBrutto;
                // Without the PrzecinkiNaWydruku option the price gets thousands grouping and two
                // decimals in the current culture. With it, the grouping prefix is followed by
                // mDanePodstawowe.Mask.
                if (mDanePodstawowe.PrzecinkiNaWydruku == false) r["cenar"] = cenabru.ToString("##,##0.00");
                else r["cenar"] = cenabru.ToString("##,##" + mDanePodstawowe.Mask);
                // With _Rabat on, "cena" is the same base price reduced by the percentage
                // discount, e.g. 100 with rabat 15 gives 100 - 100*15/100 = 85. With _Rabat off,
                // "cena" repeats the undiscounted price.
                if (_Rabat)
                {
                    if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) cenabru = (poz.cenaBrutto - (poz.cenaBrutto * poz.rabat / 100));
                    else if (dok.nettoCzyBrutto == 0)
                        if (kurs != 1) cenabru = (poz.cena_waluta - (poz.cena_waluta * poz.rabat / 100));
                        else cenabru = (poz.cena - (poz.cena * poz.rabat / 100));
                    else
                        if (kurs != 1) cenabru = (poz.cenaBrutto_waluta - (poz.cenaBrutto_waluta * poz.rabat / 100));
                        else cenabru = (poz.cenaBrutto - (poz.cenaBrutto * poz.rabat / 100));
                }
                else
                    if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) cenabru = poz.cenaBrutto;
                    else if (dok.nettoCzyBrutto == 0)
                        if (kurs != 1) cenabru = poz.cena_waluta;
                        else cenabru = poz.cena;
                    else
                        if (kurs != 1) cenabru = poz.cenaBrutto_waluta;
                        else cenabru = poz.cenaBrutto;
                if (mDanePodstawowe.PrzecinkiNaWydruku == false) r["cena"] = cenabru.ToString("##,##0.00");
                else r["cena"] = cenabru.ToString("##,##" + mDanePodstawowe.Mask);
                decimal rabat = poz.rabat;
                rabat = myMath.UsuwanieZerZKonca(rabat);
                // Zaokraglenie_rabatu 1 prints one decimal (12.34 becomes "12.3"), 2 prints a
                // whole number, and any other value prints two decimals.
                switch (mDanePodstawowe.Zaokraglenie_rabatu)
                {
                    case 1: r["rabat"] = rabat.ToString("##,##0.0"); break;
                    case 2: r["rabat"] = rabat.ToString("##,##0"); break; 
                    default: r["rabat"] = rabat.ToString("##,##0.00"); break; 
                }
                // For FM/KFM the "netto" column carries the gross value, matching the gross unit
                // price chosen above.
                if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) r["netto"] = poz.brutto.ToString("##,##0.00");
                else if (kurs != 1) r["netto"] = poz.netto_waluta.ToString("##,##0.00");
                else r["netto"] = poz.netto.ToString("##,##0.00");
                // RAC, KRA, FM, KFM, PRR, RAW, KRAW and the ZwolnienieZVAT setting print no VAT,
                // so vats, vat and brutto stay empty (DBNull) in those rows.
                if (!("RAC" == typDok.Skrot) && !("KRA" == typDok.Skrot) && !("FM" == typDok.Skrot) && !("KFM" == typDok.Skrot) && typDok.Skrot != "PRR" && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && mDanePodstawowe.ZwolnienieZVAT == false)
                {
                    r["vats"] = tlumaczenie.tlumacz(poz.vatStawka);
                    // cenabru is reused here for the VAT amount. In net mode it is rate times net,
                    // e.g. 100 * 0.23 = 23.00. In gross mode it is extracted from gross, e.g. 123
                    // * 0.23 / 1.23 = 23.00. The rate is therefore a fraction. For foreign
                    // currency the result is multiplied by kurs into the base amount, except for
                    // FVWOSS/KFVWOSS, which stay in currency. The
                    // ToString("0.00")/Convert.ToDecimal round trip rounds to two decimals using
                    // the current culture both ways.
                    if (dok.nettoCzyBrutto == 0)
                        if (kurs != 1)
                            if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                                cenabru = Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto_waluta).ToString("0.00"));
                            else
                                cenabru = Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto_waluta * kurs).ToString("0.00"));
                        else
                            cenabru = Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto).ToString("0.00"));
                    else
                        if (kurs != 1)
                            if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                                cenabru = Convert.ToDecimal((poz.brutto_waluta * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc)).ToString("0.00"));
                            else
                                cenabru = Convert.ToDecimal((poz.brutto_waluta * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc) * kurs).ToString("0.00"));
                        else
                            cenabru = Convert.ToDecimal((poz.brutto * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc)).ToString("0.00"));
                    // A rate code of "oo" in any letter case prints a dash instead of an amount.
                    if (poz.vatStawka.ToLower() == "oo") r["vat"] = "-";
                    else r["vat"] = cenabru.ToString("##,##0.00");
                    // Gross follows kurs like the other amounts, so for non-OSS foreign documents
                    // this column is in currency while the VAT column is in the base amount.
                    if (kurs != 1) r["brutto"] = poz.brutto_waluta.ToString("##,##0.00");
                    else r["brutto"] = poz.brutto.ToString("##,##0.00");
                }
                // Same type list as the rewind above; inside it a row is kept only if quantity,
                // gross, net price or rate differ from the paired correction record.
                // pozycjeKorekty is advanced even when the row is dropped, so the pairing never
                // falls out of step.
                if (mDanePodstawowe.KorygowanePozycje == true && (typDok.Skrot == "KFV" || typDok.Skrot == "KWDT" || typDok.Skrot == "KFVW" || typDok.Skrot == "KFVWOSS" || typDok.Skrot == "KRU" ||
                    typDok.Skrot == "KRA" || typDok.Skrot == "KPA" || typDok.Skrot == "KRAW" || typDok.Skrot == "KFM"))
                {
                    if (poz.ilosc != pozycjeKorekty.ilosc || poz.brutto != pozycjeKorekty.brutto || poz.cena != pozycjeKorekty.cena || poz.vatStawkaWartosc != pozycjeKorekty.vatStawkaWartosc)
                        t.Rows.Add(r);
                    pozycjeKorekty.nastepnyRekord();
                }
                else t.Rows.Add(r);
                // Both cursors advance once per iteration; poz is the one whose czyPoczatek ends
                // the loop.
                poz.nastepnyRekord();
                lp++;
            }
        }
        /// <summary>
        /// Mirror of Pozycje for the corrected items: pozycjeKorekty drives the loop and "pozycjek"
        /// is filled, with kursNaKorekcie used instead of kurs. The lockstep with poz is keyed on
        /// KorygowanePozycje alone, without the document-type check Pozycje applies.
        /// </summary>
        public void PozycjeK()
        {
            int lp = 1;
            DataRow r;
            DataTable t = new System.Data.DataTable("pozycjek");
            ds_dane.Tables.Add(t);
            t.Columns.Add("lp");
            t.Columns.Add("nazwa");
            t.Columns.Add("pkwiu");
            t.Columns.Add("jm");
            t.Columns.Add("vats");
            t.Columns.Add("ilosc");
            t.Columns.Add("cenar");
            t.Columns.Add("cena");
            t.Columns.Add("rabat");
            t.Columns.Add("netto");
            t.Columns.Add("vat");
            t.Columns.Add("brutto");
            cTypDok typDok = new cTypDok(dok.typ);
            // The driving cursor is always rewound; poz is rewound only when it will be read in
            // lockstep below.
            pozycjeKorekty.pierwszyRekord();
            if (mDanePodstawowe.KorygowanePozycje == true)
                poz.pierwszyRekord();
            decimal ilosc = 0; decimal cenabru = 0;decimal rabat = 0;
            // The loop ends on pozycjeKorekty's czyPoczatek, so poz is expected to hold at least
            // as many records when KorygowanePozycje is set.
            while (!pozycjeKorekty.czyPoczatek())
            {
                r = t.NewRow();
                r["lp"] = lp;
                r["nazwa"] = pozycjeKorekty.nazwa + (typDok.pokazKod == 1 ? "\nKod: " + pozycjeKorekty.indeks : "") + (typDok.pokazEAN == 1 ? "\nEAN: " + pozycjeKorekty.ean : "");
                r["pkwiu"] = pozycjeKorekty.pkwiu;
                r["jm"] = pozycjeKorekty.jm;
                ilosc = pozycjeKorekty.ilosc; r["ilosc"] = myMath.UsuwanieZerZKonca(ilosc);
                // Same price selection as in Pozycje, switching to currency fields on
                // kursNaKorekcie instead of kurs.
                if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) cenabru = pozycjeKorekty.cenaBrutto;
                else if (dok.nettoCzyBrutto == 0)
                    if (kursNaKorekcie != 1) cenabru = pozycjeKorekty.cena_waluta;
                    else cenabru = pozycjeKorekty.cena;
                else
                    if (kursNaKorekcie != 1) cenabru = pozycjeKorekty.cenaBrutto_waluta;
                    else cenabru = pozycjeKorekty.cenaBrutto;
                if (mDanePodstawowe.PrzecinkiNaWydruku == false) r["cenar"] = cenabru.ToString("##,##0.00");
                else r["cenar"] = cenabru.ToString("##,##" + mDanePodstawowe.Mask);
                if (_Rabat)
                {
                    if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) cenabru = (pozycjeKorekty.cenaBrutto - (pozycjeKorekty.cenaBrutto * pozycjeKorekty.rabat / 100));
                    else if (dok.nettoCzyBrutto == 0)
                        if (kursNaKorekcie != 1) cenabru = (pozycjeKorekty.cena_waluta - (pozycjeKorekty.cena_waluta * pozycjeKorekty.rabat / 100));
                        else cenabru = (pozycjeKorekty.cena - (pozycjeKorekty.cena * pozycjeKorekty.rabat / 100));
                    else
                        if (kursNaKorekcie != 1) cenabru = (pozycjeKorekty.cenaBrutto_waluta - (pozycjeKorekty.cenaBrutto_waluta * pozycjeKorekty.rabat / 100));
                        else cenabru = (pozycjeKorekty.cenaBrutto - (pozycjeKorekty.cenaBrutto * pozycjeKorekty.rabat / 100));
                }
                else
                    if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) cenabru = pozycjeKorekty.cenaBrutto;
                    else if (dok.nettoCzyBrutto == 0)
                        if (kursNaKorekcie != 1) cenabru = pozycjeKorekty.cena_waluta;
                        else cenabru = pozycjeKorekty.cena;
                    else
                        if (kursNaKorekcie != 1) cenabru = pozycjeKorekty.cenaBrutto_waluta;
                        else cenabru = pozycjeKorekty.cenaBrutto;
                if (mDanePodstawowe.PrzecinkiNaWydruku == false) r["cena"] = cenabru.ToString("##,##0.00");
                else r["cena"] = cenabru.ToString("##,##" + mDanePodstawowe.Mask);

                rabat = pozycjeKorekty.rabat;
                rabat = myMath.UsuwanieZerZKonca(rabat);
                switch (mDanePodstawowe.Zaokraglenie_rabatu)
                {
                    case 1: r["rabat"] = rabat.ToString("##,##0.0"); break;
                    case 2: r["rabat"] = rabat.ToString("##,##0"); break;
                    default: r["rabat"] = rabat.ToString("##,##0.00"); break;
                }
                if ("FM" == typDok.Skrot || "KFM" == typDok.Skrot) r["netto"] = pozycjeKorekty.brutto.ToString("##,##0.00");
                else if (kursNaKorekcie != 1) r["netto"] = pozycjeKorekty.netto_waluta.ToString("##,##0.00");
                else r["netto"] = pozycjeKorekty.netto.ToString("##,##0.00");
                // Same set of types without VAT as in Pozycje; those rows keep vats, vat and
                // brutto empty.
                if (!("RAC" == typDok.Skrot) && !("KRA" == typDok.Skrot) && !("FM" == typDok.Skrot) && !("KFM" == typDok.Skrot) && typDok.Skrot != "PRR" && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && !mDanePodstawowe.ZwolnienieZVAT)
                {
                    r["vats"] = tlumaczenie.tlumacz(pozycjeKorekty.vatStawka);
                    // VAT amount as in Pozycje: rate times net, or gross times rate / (1 + rate),
                    // converted with kursNaKorekcie except for the OSS types, and rounded to two
                    // decimals.
                    if (dok.nettoCzyBrutto == 0)
                        if (kursNaKorekcie != 1)
                            if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                                cenabru = Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto_waluta).ToString("0.00"));
                            else
                                cenabru = Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto_waluta * kursNaKorekcie).ToString("0.00"));
                        else
                            cenabru = Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto).ToString("0.00"));
                    else
                        if (kursNaKorekcie != 1)
                            if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS")
                                cenabru = Convert.ToDecimal((pozycjeKorekty.brutto_waluta * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc)).ToString("0.00"));
                            else
                                cenabru = Convert.ToDecimal((pozycjeKorekty.brutto_waluta * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc) * kursNaKorekcie).ToString("0.00"));
                        else
                            cenabru = Convert.ToDecimal((pozycjeKorekty.brutto * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc)).ToString("0.00"));
                    if (pozycjeKorekty.vatStawka.ToLower() == "oo") r["vat"] = "-";
                    else r["vat"] = cenabru.ToString("##,##0.00");
                    if (kursNaKorekcie != 1) r["brutto"] = pozycjeKorekty.brutto_waluta.ToString("##,##0.00");
                    else r["brutto"] = pozycjeKorekty.brutto.ToString("##,##0.00");
                }
                // Keeps only corrected positions that differ from the paired original in quantity,
                // gross, price or rate, then advances poz so the next pair lines up.
                if (mDanePodstawowe.KorygowanePozycje == true)
                {
                    if (poz.ilosc != pozycjeKorekty.ilosc || poz.brutto != pozycjeKorekty.brutto || poz.cena != pozycjeKorekty.cena || poz.vatStawkaWartosc != pozycjeKorekty.vatStawkaWartosc)
                        t.Rows.Add(r);
                    poz.nastepnyRekord();
                }
                else
                    t.Rows.Add(r);
                pozycjeKorekty.nastepnyRekord();
                lp++;
            }
        }
        /// <summary>
        /// Builds "razem" with one row per VAT rate plus one total row, and sets the report flags.
        /// czyProforma and czyRach are set by document type. czyParagon is true only for PAR/KPA
        /// receipts to a "detaliczny" contractor with an empty NIP. czyBezCen is set to true when
        /// the printout carries no prices and no total row is added.
        /// </summary>
        public void Razem()
        {
            DataRow r;
            DataTable t = new System.Data.DataTable("razem");
            ds_dane.Tables.Add(t);
            t.Columns.Add("nazwa");
            t.Columns.Add("vats");
            t.Columns.Add("netto");
            t.Columns.Add("vat");
            t.Columns.Add("brutto");
            cTypDok typDok = new cTypDok(dok.typ);
            // A WZ prints the breakdown only when bezTerminu is 1. The inner list excludes the
            // types that print no per-rate VAT lines at all.
            if (typDok.Skrot != "WZ" || dok.bezTerminu == 1)
                if (!("RAC" == typDok.Skrot) && !("KRA" == typDok.Skrot) && !("ZAM" == typDok.Skrot) && !("FPV" == typDok.Skrot) && !("WZ" == typDok.Skrot) && !("OFE" == typDok.Skrot) && !("OFW" == typDok.Skrot) && !("FM" == typDok.Skrot) && !("KFM" == typDok.Skrot) && typDok.Skrot != "PRR" && typDok.Skrot != "PFW" && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && !("PWYT" == typDok.Skrot) && mDanePodstawowe.ZwolnienieZVAT == false)
                {
                    pozycjeVatRazem.pierwszyRekord();
                    while (!pozycjeVatRazem.czyPoczatek())
                    {
                        // Rates whose gross and VAT are both zero are left out. A row with zero
                        // gross but non-zero VAT is still shown.
                        if (!(pozycjeVatRazem.brutto == 0) || !(pozycjeVatRazem.vat == 0))
                        {
                            r = t.NewRow();
                            // Without WlaczWTymPLN, amounts are taken in currency when dok.kurs is
                            // neither 0 nor 1. VAT follows the currency only for FVWOSS/KFVWOSS;
                            // for other types it stays in the base amount.
                            if (mDanePodstawowe.WlaczWTymPLN == false)
                            {
                                r["netto"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.netto : pozycjeVatRazem.netto_waluta).ToString("##,##0.00");
                                r["vats"] = tlumaczenie.tlumacz(pozycjeVatRazem.vatStawka);
                                if (pozycjeVatRazem.vatStawka.ToLower() == "oo") r["vat"] = "-";
                                else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS") r["vat"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.vat : pozycjeVatRazem.vat_waluta).ToString("##,##0.00");
                                else r["vat"] = pozycjeVatRazem.vat.ToString("##,##0.00");
                                r["brutto"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.brutto : pozycjeVatRazem.brutto_waluta).ToString("##,##0.00");
                            }
                            else
                            {
                                // With WlaczWTymPLN both branches of each conditional pick the
                                // same field, so netto, vat and brutto are always the base amounts
                                // here.
                                r["netto"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.netto : pozycjeVatRazem.netto).ToString("##,##0.00");
                                r["vats"] = tlumaczenie.tlumacz(pozycjeVatRazem.vatStawka);
                                if (pozycjeVatRazem.vatStawka.ToLower() == "oo") r["vat"] = "-";
                                else r["vat"] = pozycjeVatRazem.vat.ToString("##,##0.00");
                                r["brutto"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.brutto : pozycjeVatRazem.brutto).ToString("##,##0.00");
                            }
                            t.Rows.Add(r);
                        }
                        pozycjeVatRazem.nastepnyRekord();
                    }
                }
            // The total row is built for every type, but it is added to the table only at the end,
            // after the WZ and PWYT early returns.
            r = t.NewRow();
            // A pro forma shows only the gross total, whatever the currency.
            if ("FPV" == typDok.Skrot)
            {
                r["brutto"] = dok.brutto.ToString("##,##0.00");
                Report1.SetParameterValue("czyProforma", true);
                Report2.SetParameterValue("czyProforma", true);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            else if ("RAC" == typDok.Skrot || "KRA" == typDok.Skrot || "FM" == typDok.Skrot || "KFM" == typDok.Skrot ||
                typDok.Skrot == "PRR" || mDanePodstawowe.ZwolnienieZVAT)
            {
                // For types without VAT, only the gross total is printed. With WlaczWTymPLN it is
                // the base gross rounded to two decimals; otherwise it is the currency gross when
                // dok.kurs is neither 0 nor 1.
                if (mDanePodstawowe.WlaczWTymPLN == false)
                    r["brutto"] = (dok.kurs == 0 || dok.kurs == 1 ? dok.brutto : dok.bruttoWaluta).ToString("##,##0.00");
                else r["brutto"] = Math.Round(dok.brutto, 2).ToString("##,##0.00");
                Report1.SetParameterValue("czyProforma", true);
                Report2.SetParameterValue("czyProforma", true);
                Report1.SetParameterValue("czyRach", true);
                Report2.SetParameterValue("czyRach", true);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            else if ("PAR" == typDok.Skrot || "KPA" == typDok.Skrot)
            {
                // Receipt types start with czyParagon true and show the net total. The VAT and
                // gross totals are added by the "Razem" block below.
                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", true);
                Report2.SetParameterValue("czyParagon", true);
                r["netto"] = dok.netto.ToString("##,##0.00");
                // The receipt layout is dropped for any named contractor or any non-empty NIP,
                // e.g. a contractor other than "detaliczny", or "detaliczny" with a NIP filled in.
                if (dok.indeksKontrahent != "detaliczny" || dok.nip != "")
                {
                    Report1.SetParameterValue("czyParagon", false);
                    Report2.SetParameterValue("czyParagon", false);
                }
            }
            else
            {
                // RAW/KRAW use the same flags as the bill types and show the gross total: the
                // currency gross without WlaczWTymPLN, the base gross with it.
                if (typDok.Skrot == "RAW" || typDok.Skrot == "KRAW")
                {
                    Report1.SetParameterValue("czyRach", true);
                    Report2.SetParameterValue("czyRach", true);
                    Report1.SetParameterValue("czyProforma", true);
                    Report2.SetParameterValue("czyProforma", true);
                    if (mDanePodstawowe.WlaczWTymPLN == false)
                        r["brutto"] = dok.bruttoWaluta.ToString("##,##0.00");
                    else r["brutto"] = dok.brutto.ToString("##,##0.00");
                }
                else
                {
                    Report1.SetParameterValue("czyProforma", false);
                    Report2.SetParameterValue("czyProforma", false);
                    Report1.SetParameterValue("czyRach", false);
                    Report2.SetParameterValue("czyRach", false);
                    // All other types show the net total: in currency when dok.kurs is not 0 or 1
                    // and WlaczWTymPLN is off; otherwise the base net rounded to two decimals.
                    if (mDanePodstawowe.WlaczWTymPLN == false)
                        r["netto"] = (dok.kurs == 0 || dok.kurs == 1 ? dok.netto : dok.nettoWaluta).ToString("##,##0.00");
                    else r["netto"] = Math.Round(dok.netto, 2).ToString("##,##0.00");
                }
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            // Adds the labelled VAT and gross totals for every type that prints VAT. This list
            // differs from the breakdown list above, e.g. ZAM and OFE still get totals here.
            if (!("RAC" == typDok.Skrot) && !("KRA" == typDok.Skrot) && !("FPV" == typDok.Skrot) && !("FM" == typDok.Skrot) && !("KFM" == typDok.Skrot) && typDok.Skrot != "PRR" && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && mDanePodstawowe.ZwolnienieZVAT == false)
            {

                r["vats"] = tlumaczenie.tlumacz("Razem");
                // Without WlaczWTymPLN, gross follows the currency, and VAT does too only for the
                // OSS types. With it, both are base amounts.
                if (mDanePodstawowe.WlaczWTymPLN == false)
                {
                    if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS") r["vat"] = (dok.kurs == 0 || dok.kurs == 1 ? dok.vat : dok.vatWaluta).ToString("##,##0.00");
                    else r["vat"] = dok.vat.ToString("##,##0.00");
                    r["brutto"] = (dok.kurs == 0 || dok.kurs == 1 ? dok.brutto : dok.bruttoWaluta).ToString("##,##0.00");
                }
                else
                {
                    r["vat"] = dok.vat.ToString("##,##0.00");
                    r["brutto"] = dok.brutto.ToString("##,##0.00");
                }
            }
            // An ordinary WZ prints without prices: all layout flags are cleared, czyBezCen is set
            // and the method returns, so "razem" keeps only the breakdown rows, which the check
            // above already left out.
            if ("WZ" == typDok.Skrot && dok.bezTerminu != 1)
            {
                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
                Report1.SetParameterValue("czyBezCen", true);
                Report2.SetParameterValue("czyBezCen", true);
                return;
            }
            // PWYT likewise returns before adding the total row. Only Report1 is updated here, so
            // Report2 keeps whatever flags the earlier branches set.
            if ("PWYT" == typDok.Skrot)
            {
                Report1.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyParagon", false);
                Report1.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyBezCen", true);
                return;
            }
            // Reached for every priced document; the total row is added last, so it follows the
            // per-rate rows.
            t.Rows.Add(r);
            Report1.SetParameterValue("czyBezCen", false);
            Report2.SetParameterValue("czyBezCen", false);
        }
        /// <summary>
        /// Variant of Razem that fills "razemzaliczka". It always includes the per-rate breakdown
        /// (no WZ/bezTerminu gate) and always adds the total row. czyBezCen is never touched, and
        /// the receipt flag does not depend on the contractor.
        /// </summary>
        public void RazemPLN()
        {
            DataRow r;
            DataTable t = new System.Data.DataTable("razemzaliczka");
            ds_dane.Tables.Add(t);
            t.Columns.Add("nazwa");
            t.Columns.Add("vats");
            t.Columns.Add("netto");
            t.Columns.Add("vat");
            t.Columns.Add("brutto");
            cTypDok typDok = new cTypDok(dok.typ);
            // Same type list as Razem's breakdown; amounts switch to currency on dok.kurs alone,
            // with no WlaczWTymPLN check.
            if (!("RAC" == typDok.Skrot) && !("KRA" == typDok.Skrot) && !("ZAM" == typDok.Skrot) && !("FPV" == typDok.Skrot) && !("WZ" == typDok.Skrot) && !("OFE" == typDok.Skrot) && !("OFW" == typDok.Skrot) && !("FM" == typDok.Skrot) && !("KFM" == typDok.Skrot) && typDok.Skrot != "PRR" && typDok.Skrot != "PFW" && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && !("PWYT" == typDok.Skrot) && mDanePodstawowe.ZwolnienieZVAT == false)
            {
                pozycjeVatRazem.pierwszyRekord();
                while (!pozycjeVatRazem.czyPoczatek())
                {
                    // Skips rates with both gross and VAT equal to zero, the same rule as in
                    // Razem.
                    if (!(pozycjeVatRazem.brutto == 0) || !(pozycjeVatRazem.vat == 0))
                    {
                        r = t.NewRow();
                        r["netto"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.netto : pozycjeVatRazem.netto_waluta).ToString("##,##0.00");
                        r["vats"] = tlumaczenie.tlumacz(pozycjeVatRazem.vatStawka);
                        if (pozycjeVatRazem.vatStawka.ToLower() == "oo") r["vat"] = "-";
                        else if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS") r["vat"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.vat : pozycjeVatRazem.vat_waluta).ToString("##,##0.00");
                        else r["vat"] = pozycjeVatRazem.vat.ToString("##,##0.00");
                        r["brutto"] = (dok.kurs == 0 || dok.kurs == 1 ? pozycjeVatRazem.brutto : pozycjeVatRazem.brutto_waluta).ToString("##,##0.00");
                        t.Rows.Add(r);
                    }
                    pozycjeVatRazem.nastepnyRekord();
                }
            }
            // In the total row, the choice between base and currency depends on the field kurs in
            // the later branches, while the breakdown above uses dok.kurs.
            r = t.NewRow();
            if ("FPV" == typDok.Skrot)
            {
                r["brutto"] = dok.brutto.ToString("##,##0.00");
                Report1.SetParameterValue("czyProforma", true);
                Report2.SetParameterValue("czyProforma", true);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            else if ("RAC" == typDok.Skrot || "KRA" == typDok.Skrot || "FM" == typDok.Skrot || "KFM" == typDok.Skrot ||
                typDok.Skrot == "PRR" || "WZ" == typDok.Skrot || mDanePodstawowe.ZwolnienieZVAT)
            {
                // Here WZ is grouped with the bill types. Without WlaczWTymPLN the base gross is
                // printed. With it, the currency gross is printed when dok.kurs is neither 0 nor
                // 1.
                if (mDanePodstawowe.WlaczWTymPLN == false)
                    r["brutto"] = dok.brutto.ToString("##,##0.00");
                else
                    r["brutto"] = (dok.kurs == 0 || dok.kurs == 1 ? dok.brutto : dok.bruttoWaluta).ToString("##,##0.00");
                Report1.SetParameterValue("czyProforma", true);
                Report2.SetParameterValue("czyProforma", true);
                Report1.SetParameterValue("czyRach", true);
                Report2.SetParameterValue("czyRach", true);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            else if ("PAR" == typDok.Skrot || "KPA" == typDok.Skrot)
            {
                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", true);
                Report2.SetParameterValue("czyParagon", true);
                // Receipt types keep czyParagon true unconditionally in this variant.
                r["netto"] = dok.netto.ToString("##,##0.00");
            }
            else
            {
                if (typDok.Skrot == "RAW" || typDok.Skrot == "KRAW")
                {
                    Report1.SetParameterValue("czyRach", true);
                    Report2.SetParameterValue("czyRach", true);
                    Report1.SetParameterValue("czyProforma", true);
                    Report2.SetParameterValue("czyProforma", true);
                    r["brutto"] = dok.bruttoWaluta.ToString("##,##0.00");
                }
                else
                {
                    Report1.SetParameterValue("czyProforma", false);
                    Report2.SetParameterValue("czyProforma", false);
                    Report1.SetParameterValue("czyRach", false);
                    Report2.SetParameterValue("czyRach", false);
                    // The net total is in currency when kurs is not 1.
                    if (kurs != 1) r["netto"] = dok.nettoWaluta.ToString("##,##0.00");
                    else r["netto"] = dok.netto.ToString("##,##0.00");
                }
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            // Besides the types without VAT, WZ, OFE and PWYT get no VAT/gross totals in this
            // table.
            if (!("RAC" == typDok.Skrot) && !("KRA" == typDok.Skrot) && !("FPV" == typDok.Skrot) && !("WZ" == typDok.Skrot) && !("OFE" == typDok.Skrot) && !("FM" == typDok.Skrot) && !("KFM" == typDok.Skrot) && typDok.Skrot != "PRR" && typDok.Skrot != "RAW" && typDok.Skrot != "KRAW" && !("PWYT" == typDok.Skrot) && mDanePodstawowe.ZwolnienieZVAT == false)
            {

                r["vats"] = tlumaczenie.tlumacz("Razem");
                // For a foreign kurs the gross total is in currency, while VAT is in currency only
                // for the OSS types.
                if (kurs != 1)
                {
                    if (typDok.Skrot == "FVWOSS" || typDok.Skrot == "KFVWOSS") r["vat"] = dok.vatWaluta.ToString("##,##0.00");
                    else r["vat"] = dok.vat.ToString("##,##0.00");
                    r["brutto"] = dok.bruttoWaluta.ToString("##,##0.00");
                }
                else
                {
                    r["vat"] = dok.vat.ToString("##,##0.00");
                    r["brutto"] = dok.brutto.ToString("##,##0.00");
                }
            }
            // Unlike Razem, the total row is added for every document type.
            t.Rows.Add(r);
        }
    }
}
