/*
 * Builds the issuing company's block for a printed sales document. It adds a one-row "firma" table
 * to ds_dane and pushes the same parameters to both Report1 and Report2. DaneFirma reads the
 * company record Firma and the switches in mDanePodstawowe, and picks translated headings from the
 * document type's Skrot. It then assembles multi-line address text for the company and, when
 * Sprzedawca is set, for a separate seller. The table joins ds_dane before any row exists, and the
 * single row is only appended at the very end.
 */
using System.Data;
using System.IO;

namespace ZaldeVel.Sprzedaz
{
    internal partial class wDokumentWPF : Class.wPodgladWPF
    {
        virtual protected void DaneFirma()
        {
            // DataSet.Tables.Add throws on a second table with the same name, so this can run only
            // once per ds_dane.
            DataTable dtTabelaFirma = new DataTable("firma");
            ds_dane.Tables.Add(dtTabelaFirma);
            dtTabelaFirma.Columns.Add("nazwa");
            dtTabelaFirma.Columns.Add("nazwaS");
            dtTabelaFirma.Columns.Add("adres");
            dtTabelaFirma.Columns.Add("nazwaSSp");
            dtTabelaFirma.Columns.Add("nazwasp");
            dtTabelaFirma.Columns.Add("adressp");

            cTypDok cTD = new cTypDok(dok.typ);

            if (mDanePodstawowe.Sprzedawca)
            {
                // czySprzedawca mirrors the Sprzedawca switch directly, while czySzary below is
                // its inverse.
                Report1.SetParameterValue("czySprzedawca", true);
                Report2.SetParameterValue("czySprzedawca", true);
            }
            else
            {
                Report1.SetParameterValue("czySprzedawca", false);
                Report2.SetParameterValue("czySprzedawca", false);
            }
            if (mDanePodstawowe.Szary)
            {
                // Inverted on purpose in the code: Szary true sends czySzary false, Szary false
                // sends true.
                Report1.SetParameterValue("czySzary", false);
                Report2.SetParameterValue("czySzary", false);
            }
            else
            {
                Report1.SetParameterValue("czySzary", true);
                Report2.SetParameterValue("czySzary", true);
            }
            DataRow drFirma = dtTabelaFirma.NewRow();
            try
            {
                // The logo path is passed only when it is non-blank after trimming, PRO equals 1
                // and the file exists on disk; otherwise both reports get an empty string. If Trim
                // throws on a null logo, the empty catch leaves sLogo unset on both reports.
                if (!string.IsNullOrEmpty(Firma.logo.Trim()) && mDanePodstawowe.PRO == 1 && File.Exists(Firma.logo.Trim()))
                {
                    Report1.SetParameterValue("sLogo", Firma.logo.Trim());
                    Report2.SetParameterValue("sLogo", Firma.logo.Trim());
                }
                else
                {
                    Report1.SetParameterValue("sLogo", "");
                    Report2.SetParameterValue("sLogo", "");
                }
            }
            catch { }
            try
            {
                // Same three-part test as the logo, applied to the background image path sent as
                // sTlo.
                if (!string.IsNullOrEmpty(Firma.tlo.Trim()) && mDanePodstawowe.PRO == 1 && File.Exists(Firma.tlo.Trim()))
                {
                    Report1.SetParameterValue("sTlo", Firma.tlo.Trim());
                    Report2.SetParameterValue("sTlo", Firma.tlo.Trim());
                }
                else
                {
                    Report1.SetParameterValue("sTlo", "");
                    Report2.SetParameterValue("sTlo", "");
                }
            }
            catch { }
            // The copy count is set on Report2 only.
            Report2.SetParameterValue("iloscKopii", iloscKopii);

            // Picks the heading for the company block by document type, first match wins. WZ gives
            // Dostawca. A type such as FV with Sprzedawca and PodatnikWydruk both set gets nazwaS
            // "Wystawca" and nazwaSSp "Sprzedawca/podatnik". With only ZwolnienieZVAT set, any
            // type not listed earlier takes the third branch, where the podatnik wording is never
            // used.
            if (cTD.Skrot == "OFE" || cTD.Skrot == "OFW")
            {
                drFirma["nazwaS"] = tlumaczenie.tlumacz("Oferent");
            }
            else if (cTD.Skrot == "WZ")
            {
                drFirma["nazwaS"] = tlumaczenie.tlumacz("Dostawca");
            }
            else if (cTD.Skrot == "RAC" || cTD.Skrot == "KRA" || cTD.Skrot == "ZAM" ||
                cTD.Skrot == "PRR" || cTD.Skrot == "RAW" || cTD.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                if (mDanePodstawowe.Sprzedawca)
                {
                    drFirma["nazwaSSp"] = tlumaczenie.tlumacz("Sprzedawca");
                    drFirma["nazwaS"] = tlumaczenie.tlumacz("Wystawca");
                }
                else
                    drFirma["nazwaS"] = tlumaczenie.tlumacz("Sprzedawca");
            }
            else
            {
                if (mDanePodstawowe.Sprzedawca)
                {
                    drFirma["nazwaS"] = tlumaczenie.tlumacz("Wystawca");
                    if (mDanePodstawowe.PodatnikWydruk)
                        drFirma["nazwaSSp"] = tlumaczenie.tlumacz("Sprzedawca/podatnik");
                    else
                        drFirma["nazwaSSp"] = tlumaczenie.tlumacz("Sprzedawca");
                }
                else
                {
                    if (mDanePodstawowe.PodatnikWydruk)
                        drFirma["nazwaS"] = tlumaczenie.tlumacz("Sprzedawca/podatnik");
                    else
                        drFirma["nazwaS"] = tlumaczenie.tlumacz("Sprzedawca");
                }
            }

            // nazwasp and adressp are written only when a separate seller is printed; otherwise
            // they keep the new row's DBNull.
            drFirma["nazwa"] = Firma.nazwa;
            if (mDanePodstawowe.Sprzedawca)
                drFirma["nazwasp"] = Firma.nazwaSprzedawcy;

            Report1.SetParameterValue("pNazwa", Firma.nazwa);
            Report2.SetParameterValue("pNazwa", Firma.nazwa);
            // Street on the first line, postcode and town on the second, and a third line for the
            // country only when kraj is not "". Further registry lines are appended below.
            string adres = Firma.ulicaPelna + "\n" + Firma.kodPocztowy + " " + Firma.miejscowosc + (Firma.kraj != "" ? ("\n" + Firma.kraj) : "");
            string adressp = Firma.ulicaPelnaSprzedawcy + "\n" + Firma.kodPocztowySprzedawcy + " " + Firma.miejscowoscSprzedawcy + (Firma.krajSprzedawcy != "" ? ("\n" + Firma.krajSprzedawcy) : "");
            // The reports receive the raw postcode, street and town separately, not the assembled
            // address text.
            Report1.SetParameterValue("pKod", Firma.kodPocztowy);
            Report2.SetParameterValue("pKod", Firma.kodPocztowy);
            Report1.SetParameterValue("pAdres", Firma.ulicaPelna);
            Report2.SetParameterValue("pAdres", Firma.ulicaPelna);
            Report1.SetParameterValue("pMiasto", Firma.miejscowosc);
            Report2.SetParameterValue("pMiasto", Firma.miejscowosc);

            // For these EU-related types, the NIP line carries nipPrefixUE plus a space before the
            // number, for example prefix P and number N give "NIP: P N". Other types print the
            // bare number.
            if (cTD.Skrot == "WDT" || cTD.Skrot == "KWDT" || cTD.Skrot == "KFVW" || cTD.Skrot == "KFVWOSS" ||
                cTD.Skrot == "OFW" || cTD.Skrot == "FVW" || cTD.Skrot == "FVWOSS" || cTD.Skrot == "PFW" || cTD.Skrot == "RAW" || cTD.Skrot == "KRAW")
            {
                string prefiksUE;
                prefiksUE = "";
                if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
                    prefiksUE = Firma.nipPrefixUE + " ";
                if (!string.IsNullOrEmpty(Firma.nip))
                    adres += "\n" + tlumaczenie.tlumacz("NIP:") + " " + prefiksUE + Firma.nip;

                string prefiksUESP;
                prefiksUESP = "";
                if (!string.IsNullOrEmpty(Firma.nipPrefixUESprzedawcy))
                    prefiksUESP = Firma.nipPrefixUESprzedawcy + " ";
                if (!string.IsNullOrEmpty(Firma.nipSprzedawcy))
                    adressp += "\n" + tlumaczenie.tlumacz("NIP:") + " " + prefiksUESP + Firma.nipSprzedawcy;
            }
            else
            {
                if (!string.IsNullOrEmpty(Firma.nip))
                    adres += "\n" + tlumaczenie.tlumacz("NIP:") + " " + Firma.nip;
                if (!string.IsNullOrEmpty(Firma.nipSprzedawcy))
                    adressp += "\n" + tlumaczenie.tlumacz("NIP:") + " " + Firma.nipSprzedawcy;
            }

            // The lines append in a fixed order: NIP, REGON, KRS, BDO, GLN. Any empty field simply
            // drops its line.
            if (!string.IsNullOrEmpty(Firma.regon))
                adres += "\n" + tlumaczenie.tlumacz("REGON:") + " " + Firma.regon;
            if (!string.IsNullOrEmpty(Firma.regonSprzedawcy))
                adressp += "\n" + tlumaczenie.tlumacz("REGON:") + " " + Firma.regonSprzedawcy;

            if (!string.IsNullOrEmpty(Firma.krs))
                adres += "\n" + tlumaczenie.tlumacz("KRS:") + " " + Firma.krs;
            if (!string.IsNullOrEmpty(Firma.krsSprzedawcy))
                adressp += "\n" + tlumaczenie.tlumacz("KRS:") + " " + Firma.krsSprzedawcy;

            if (!string.IsNullOrEmpty(Firma.bdo))
                adres += "\n" + tlumaczenie.tlumacz("numer rejestrowy BDO:") + " " + Firma.bdo;
            if (!string.IsNullOrEmpty(Firma.GLN))
                adres += "\n" + tlumaczenie.tlumacz("nr GLN:") + " " + Firma.GLN;
            if (!string.IsNullOrEmpty(Firma.bdoSprzedawcy))
                adressp += "\n" + tlumaczenie.tlumacz("numer rejestrowy BDO:") + " " + Firma.bdoSprzedawcy;
            if (!string.IsNullOrEmpty(Firma.GLNSprzedawcy))
                adressp += "\n" + tlumaczenie.tlumacz("nr GLN:") + " " + Firma.GLNSprzedawcy;

            // E-mail, WWW and phone are added only to the company address, never to the seller's.
            if (!string.IsNullOrEmpty(Firma.email))
                adres += "\n" + tlumaczenie.tlumacz("E-mail:") + " " + Firma.email;

            if (!string.IsNullOrEmpty(Firma.www))
                adres += "\n" + tlumaczenie.tlumacz("WWW:") + " " + Firma.www;

            string Tel;
            Tel = "";
            // Combines phones into one line. tel1 A with tel2 B gives "tel: A, B". Only tel2 gives
            // "tel: B". tel1 A with fax F gives "tel: A fax: F". Only fax gives "fax: F".
            if (!string.IsNullOrEmpty(Firma.tel1))
                Tel = tlumaczenie.tlumacz("tel:") + " " + Firma.tel1;
            if (!string.IsNullOrEmpty(Firma.tel2))
                if (string.IsNullOrEmpty(Tel))
                    Tel = tlumaczenie.tlumacz("tel:") + " " + Firma.tel2;
                else
                    Tel = Tel + ", " + Firma.tel2;
            if (!string.IsNullOrEmpty(Firma.fax))
                if (string.IsNullOrEmpty(Tel))
                    Tel = tlumaczenie.tlumacz("fax:") + " " + Firma.fax;
                else
                    Tel = Tel + " " + tlumaczenie.tlumacz("fax:") + " " + Firma.fax;
            // The newline is added even when Tel is empty, so the address then ends with an empty
            // last line.
            adres = adres + "\n" + Tel;
            drFirma["adres"] = adres;
            if (mDanePodstawowe.Sprzedawca)
                drFirma["adressp"] = adressp;
            // The row is added only after every column is filled; DataTable.NewRow alone does not
            // place it in the table.
            dtTabelaFirma.Rows.Add(drFirma);
        }
    }
}
