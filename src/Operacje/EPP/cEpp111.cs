using System;
using System.Collections.Generic;

namespace ZaldeVel.Operacje.EPP
{
    /// <summary>
    /// EDI++ 1.11 export (list entry "11" of cListaWersjiEpp). The records of cEpp under the
    /// version 1.11, with the 31-field KONTRAHENCI record and the DOKUMENTYZNACZNIKIJPKVAT section
    /// that carries each document's JPK_V7 markers.
    /// </summary>
    class cEpp111 : cEpp
    {
        protected override string Wersja => "1.11";
        protected override int PolaKontrahenta => 31;

        /// <summary>
        /// One row per document: "type name", the 27 markers SW..GTU_13 (0/1, in the order of the
        /// program's marker table), the document kind (3 = FP for a fiscalised sale, else 0),
        /// WSTO_EE and IED.
        /// </summary>
        protected override void DodajSekcje(List<String> linie, string select1, string select2, bool Zakupowe)
        {
            linie.Add("");
            linie.Add("[NAGLOWEK]");
            linie.Add("\"DOKUMENTYZNACZNIKIJPKVAT\"");
            linie.Add("");
            linie.Add("[ZAWARTOSC]");
            DodajZnaczniki(linie, select1, false);
            if (Zakupowe)
            {
                DodajZnaczniki(linie, select2, true);
            }
        }

        private void DodajZnaczniki(List<String> linie, string select, bool zakup)
        {
            cDok cDok = new cDok();
            IZestawRekordowService zestaw = new ZestawRekordowService(select);
            zestaw.pierwszyRekord();
            while (!zestaw.czyKoniec())
            {
                cDok.CzyJestDokumentPoId(zestaw.wartoscCalkowita("id"));
                cTypDok cTypDok = new cTypDok(cDok.typ);
                var typ = zakup ? cTypDokDlaEpp.DokumentZakupowy(cTypDok.Skrot) : cTypDokDlaEpp.DokumentSprzedazowy(cTypDok.Skrot);
                string[] tPom = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(cDok.oznaczenieJpkVAT);
                string linia = "\"" + typ + " " + zestaw.wartoscTekstowa("nazwa") + "\"";
                for (int i = mDanePodstawowe.jpk_SW; i <= mDanePodstawowe.jpk_GTU_13; i++)
                {
                    linia += "," + (tPom[i] == "1" ? "1" : "0");
                }
                linia += "," + (!zakup && cDok.dokumentFiskalizowany ? "3" : "0");
                linia += "," + (tPom[mDanePodstawowe.jpk_WSTO_EE] == "1" ? "1" : "0");
                linia += "," + (tPom[mDanePodstawowe.jpk_IED] == "1" ? "1" : "0");
                linie.Add(linia);
                zestaw.nastepnyRekord();
            }
        }
    }
}
