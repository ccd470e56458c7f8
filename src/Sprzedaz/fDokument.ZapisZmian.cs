/*
 * Saves an edited document and handles the events of its editing form. Zapisz opens a database
 * transaction, builds a cDok header from form controls and private fields, saves it under m_Id,
 * deletes the document's positions and writes one cPozycja per row of ds_dane, then writes the VAT
 * summary and, for order-linked home-currency documents, a VAT correction. Any exception rolls the
 * whole save back. The remaining handlers do as-you-type customer completion, date and
 * payment-term normalisation, the remaining-to-pay figure that drives the paid checkbox, and
 * keyboard shortcuts, including Enter acting as Tab.
 */
using System;
using System.Windows.Forms;

using System.Security;

namespace ZaldeVel.Sprzedaz
{
  partial class fDokument : System.Windows.Forms.Form
  {

	/// <summary>
	/// Saves the header first, then rewrites the positions, then the VAT data, all inside one
	/// transaction, because each later step relies on rows the earlier one wrote under m_Id. A
	/// conversion error on any form field throws into the outer catch, so nothing partial is
	/// committed. The method reads the form but never writes to it.
	/// </summary>
	protected virtual void Zapisz()
    {
        // A non-empty fiscal number blocks the save with a warning. The check runs before the
        // transaction is opened, so nothing has to be rolled back.
        if (nrFiskalny != "")
        {
            cFunkcje.OknoWiadomosciOstrzezenie("Nie można zapisać tego dokumentu. Został już on fiskalizowany.");
            return;
        }
        // Every path after this point ends either in ZatwierdzTransakcje at the end of the try
        // block or in AnulujTransakcje in the catch.
        mDanePodstawowe.mDB.RozpocznijTransakcje();
         try
      {
      cDok dok0;
       cPozycja pozycja = new cPozycja();
      dok0 = new cDok();

           dok0.id = m_Id;
          // Convert.ToInt32 throws if mNumeracja is not numeric, which cancels the save through
          // the outer catch.
          dok0.Nr = Convert.ToInt32(this.mNumeracja);
                    dok0.nazwa = txtNrDok.Text;
                    if (mCzyWalutowy)
                      {
                    // In a currency document the gross text ends in the currency code, which is
                    // stripped before parsing. For a gross of 100 at a rate of 4.3, bruttoWaluta
                    // gets 100 and brutto gets 430 in home currency.
                    dok0.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                    dok0.bruttoWaluta = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
                      }
                    else
                    {
                    // In the home-currency case only the " zł" suffix is removed, and bruttoWaluta
                    // is left unassigned.
                    dok0.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
                    }
                    dok0.idKontrahent = idK;
                    dok0.indeksKontrahent = txtKod.Text;
                    dok0.kodPocztowy = _kodPocztowy;
                    dok0.miasto = _miejscowosc;
                    dok0.kraj = _kraj;
                    dok0.kraj_id = _kraj_id;
                    // The receipt date and supplier document number are stored only for rodzaj 1
                    // or the ZAM type. An unparsable txtWplyw throws here and cancels the save.
                    if ((typ_Dok.rodzaj == 1) || (typ_Dok.Skrot == "ZAM"))
                    {
                        dok0.dataOtrzymania = Convert.ToDateTime(txtWplyw.Text);
                        dok0.nrDokDostawcy = txtDokDostawcy.Text;
                    }
                    if (mCzyWalutowy)
                    {
                        dok0.waluta = cbWaluta.Text;
                        dok0.kurs = Convert.ToDecimal(txtKurs.Text);
                        dok0.zDnia = Convert.ToDateTime(txtZdnia.Text);
                    }
                    if (mCzyMarza)
                    {
                        // The combo index is zero-based and is stored one-based, so the first
                        // entry is saved as 1.
                        dok0.marza = cbMarza.SelectedIndex + 1;
                    }
                    dok0.miejsce = mFirmaMiejscowosc;

                    dok0.nazwaKontrahent = txtNazwa.Text;
                  if (mCzyWalutowy)
                      {
                    dok0.netto = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                    dok0.nettoWaluta = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, ""));
                      }
                    else
                    {
                    dok0.netto = Convert.ToDecimal(txtNetto.Text.Replace(" zł", ""));
                    }
                    dok0.nip = txtNip.Text;
                    dok0.nipPrefixUE = _nipPrefixUE;
                    dok0.pesel = _pesel;
                    dok0.osobaFizyczna = _osobaFizyczna;
                    dok0.nrDowodu = _nrDowodu;
                    dok0.Regon = _regon;
                    dok0.opis = txtOpis.Text;
                    dok0.osoba = txtOsoba.Text;
                    dok0.platnosc = cbPlatnosc.Text;
                    dok0.sprz = Convert.ToDateTime(txtDataSp.Text);
                    dok0.termin = Convert.ToDateTime(txtTermin.Text);
                    dok0.typ = Typ;
                    dok0.ulica = _ulica;
                    dok0.nrDomu = _nrDomu;
                    dok0.nrLokalu = _nrLokalu;
                 // When mCzyVATwWalucie is set, the parsed VAT amount is multiplied by the rate so
                 // that dok0.vat is always held in home currency.
                 if (!mCzyVATwWalucie)
                      {
                    dok0.vat = Convert.ToDecimal(txtVat.Text.Replace(" zł", ""));
                      }
                    else
                    {
                    dok0.vat = Convert.ToDecimal(txtVat.Text.Replace(" zł", "")) * Convert.ToDecimal(txtKurs.Text);
                    }

                    dok0.wyst = Convert.ToDateTime(txtDataWy.Text);
                    dok0.odbiorca = _odbiorca;
                    dok0.odbiorca2 = _odbiorca2;
                    dok0.odbiorcaNaDokumencie = chkOdbiorcaNaDokumencie.Checked;
                    dok0.jst = _jst;
                    dok0.ulicaOdbiorca = _ulicaOdbiorca;
                    dok0.nrDomuOdbiorca = _nrDomuOdbiorca;
                    dok0.nrLokaluOdbiorca = _nrLokaluOdbiorca;
                    dok0.krs = _krs;
                    dok0.kodPocztowyOdbiorca = _kodPocztowyOdbiorca;
                    dok0.miejscowoscOdbiorca = _miejscowoscOdbiorca;
                    dok0.krajOdbiorca = _krajOdbiorca;
                    dok0.krajIdOdbiorca = _krajOdbiorcaId;
                    dok0.nipOdbiorca = _nipOdbiorcy;
                    dok0.GLN = _GLN;
                    dok0.GLNOdbiorca = _GLNOdbiorca;
                    dok0.regonOdbiorca = _regonOdbiorcy;
                    dok0.wystawil = cbWystawiajacy.Text;
                    dok0.zaplacony = cbZaplacone.Checked;
                    dok0.notatka = mNotatka;
                    // The JPK marking is assigned only for the abbreviations listed. For other
                    // types dok0 keeps whatever value cDok starts with.
                    if ((typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW")
                        || (typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM")
                        || (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "KRU" || typ_Dok.Skrot == "RUP" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ"))
                    {
                        dok0.oznaczenieJpkVAT = mOznaczenie_jpk_vat;

                    }

                    // The split-payment flag is kept only for this narrower list and is forced to
                    // false for every other type, so a ticked box on another type is not saved.
                    if ((typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ"))
                    {
                    dok0.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
                    }
                    else
                    {
                    dok0.podzielonaPlatnosc = false;
                    }

                        if (mCzyWalutowy)
                        {
                         // Paid amount is converted at the rate, then rounded to two places by
                         // formatting and reparsing. For example, 33.33 at 4.3215 gives
                         // 144.035595, which is stored as 144.04. Formatting and parsing both use
                         // the current culture, so the round trip keeps the value.
                         dok0.zaplacono = Convert.ToDecimal(
                            (Convert.ToDecimal(txtZaplacono.Text) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        
                        } else
                        {
                        dok0.zaplacono = Convert.ToDecimal(txtZaplacono.Text);
                       }

                        dok0.bank = BankiZFormy();
                        // These checkbox states are stored as the integers 0 or 1.
                        dok0.bezTerminu = Convert.ToInt32(chbBezTerminu.Checked);
                    dok0.bezKursu = Convert.ToInt32(cbBezKursu.Checked);
                    dok0.miesieczna = Convert.ToInt32(cbxMc.Checked);
                    dok0.nettoCzyBrutto = _nettoczybrutto.SelectedIndex;
                    // Purchase totals are kept only for margin documents and are zeroed otherwise.
                    if (mCzyMarza)
                    {
                        dok0.bruttoZakup = mBrutto_zakup;
                        dok0.nettoZakup = mNetto_zakup;
                    }
                    else
                    {
                        dok0.bruttoZakup = 0.00m;
                        dok0.nettoZakup = 0.00m;
                    }
                    dok0.nettoCalkowite = mNetto_cal;
                    dok0.bruttoCalkowiete = mBrutto_cal;

                   
                    // A link to an order marks this document as a final one (an advance, ZAL, as
                    // an advance) and records the order id. The VAT correction near the end
                    // relies on that id.
                    if (IdZamowienie > 0)
                    {
                        // With no linked order, neither czyZaliczka nor czyKoncowa is assigned
                        // here, and idZam stays unset.
                        if (typ_Dok.Skrot == "ZAL") dok0.czyZaliczka = 1; else dok0.czyKoncowa = 1;
                        dok0.idZam = IdZamowienie;
                    }


                    dok0.dokumentFiskalizowany = cbDokumentFiskalny.Checked;
                    // The header is written and closed before the positions are replaced. Each
                    // position later refers back to it through nrDok = m_Id.
                    dok0.Zapisz(m_Id);
                    dok0.Close();
                    //usuniecie wszystkich pozycji dokumentu i zapisanie nowych
                    pozycja.Usun(m_Id);
                    int i = 0;

                    // Holds the home-currency net unit price of the current row. Every pricing
                    // branch sets it, and it is read after Dodaj to record the fixed-asset
                    // purchase price.
                    decimal CenaZakupuTowaru;
                    CenaZakupuTowaru = 0.00m;

                    // Iterates over ds_dane but reads Grid.Rows[i], so grid row i must show data
                    // row i in the same order.
                    for (i = 0; i <= (ds_dane.Rows.Count - 1); i++)
                    {
                        // A fresh cPozycja for each row keeps values from the previous row from
                        // leaking into this one.
                        pozycja = new cPozycja();

                        pozycja.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                        pozycja.vatStawkaWartosc = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                        pozycja.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                        pozycja.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                        pozycja.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                        pozycja.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();
                        pozycja.ean = Grid.Rows[i].Cells["colEAN"].Value.ToString();


                        // With PROPLUS above 0, only FZ and KFZ read the cost and half-VAT flags
                        // from the grid and mark the position as a purchase. Without PROPLUS only
                        // zakupowy is set, and kosztowy and polowaVat keep their cPozycja
                        // defaults.
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            if ((typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ"))
                            {

                                pozycja.kosztowy = Convert.ToBoolean(Grid.Rows[i].Cells["colKosztowy"].Value);
                                pozycja.polowaVat = Convert.ToBoolean(Grid.Rows[i].Cells["colPolowavat"].Value);
                                pozycja.zakupowy = true;

                            }
                            else
                            {
                                pozycja.kosztowy = false;
                                pozycja.polowaVat = false;
                                pozycja.zakupowy = false;
                            }

                        }
                        else
                        {
                            pozycja.zakupowy = false;

                        }

                        pozycja.rabat = Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value);
                        pozycja.vatStawka = Grid.Rows[i].Cells["colVat"].Value.ToString();
                        // colV is used as a fraction, since the code multiplies by 1 + colV. In
                        // net entry, currency values come straight from the grid and home values
                        // are currency × rate, rounded to two places. For example, colCena 10,
                        // colV 0.23 and rate 4.5 give cenaBrutto_waluta 12.30, cena 45.00 and
                        // cenaBrutto 55.35.
                        if (mCzyWalutowy)
                        {
                            if (_nettoczybrutto.SelectedIndex == 0)
                            {
                                pozycja.cena_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                                pozycja.netto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                                pozycja.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                                pozycja.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));

                                CenaZakupuTowaru =
                                    Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")); // poprawa zaokrągleń
                                pozycja.cena = CenaZakupuTowaru;
                                pozycja.netto =
                                    Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                pozycja.cenaBrutto =
                                    Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                pozycja.brutto =
                                    Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                            else
                            {
                                // In gross entry, net is derived by dividing gross by 1 + colV and
                                // rounding. For example, colCenaB 12.30 at colV 0.23 gives
                                // cena_waluta 10.00, and at rate 4.5 cena becomes 45.00 and
                                // cenaBrutto 55.35.
                                pozycja.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                                pozycja.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                                pozycja.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                                pozycja.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);

                                CenaZakupuTowaru = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")); // poprawa zaokrągleń
                                pozycja.cena = CenaZakupuTowaru;
                                pozycja.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                pozycja.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                pozycja.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                        }
                        else
                        {
                            // Home-currency documents zero all four currency fields, so only the
                            // home values below carry amounts.
                            pozycja.cena_waluta = 0.00m;
                            pozycja.netto_waluta = 0.00m;
                            pozycja.cenaBrutto_waluta = 0.00m;
                            pozycja.brutto_waluta = 0.00m;
                            if (_nettoczybrutto.SelectedIndex == 0)
                            {
                                CenaZakupuTowaru = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                                pozycja.cena = CenaZakupuTowaru;
                                pozycja.netto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                                // Gross values here are not rounded. A price of 9.99 at 0.23 is
                                // stored as 12.2877.
                                pozycja.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                                pozycja.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                            }
                            else
                            {
                                // Gross entry derives net by dividing by 1 + colV and rounding to
                                // two places, while the gross values are taken from the grid as
                                // they stand.
                                CenaZakupuTowaru = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                                pozycja.cena = CenaZakupuTowaru;
                                pozycja.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                                pozycja.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                                pozycja.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                            }

                            // Margin purchase figures are filled only in the home-currency branch.
                            // A currency document leaves them at cPozycja's defaults. The purchase
                            // net unit price is the gross purchase unit price divided by 1 + colV,
                            // rounded.
                            if (mCzyMarza)
                            {
                                pozycja.brutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value);
                                pozycja.cenaBrutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value);
                                pozycja.cena_zakup = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            }
                            else
                            {
                                pozycja.brutto_zakup = 0.00m;
                                pozycja.cenaBrutto_zakup = 0.00m;
                                pozycja.cena_zakup = 0.00m;
                            }
                        }
                        pozycja.nrDok = m_Id;
                        // Convert.ToInt16 throws on non-numeric text, which cancels the whole
                        // save.
                        pozycja.pkwiu = Grid.Rows[i].Cells["colPkwiu"].Value.ToString();
                        // GTU
                        if (mDanePodstawowe.PRO > 0)
                        {
                            // An empty GTU cell is stored as 0. Without PRO, gtu keeps the
                            // cPozycja default.
                            if (Grid.Rows[i].Cells["colGtu"].Value.ToString() != "")
                            {
                                pozycja.gtu = Convert.ToInt16(Grid.Rows[i].Cells["colGtu"].Value);
                            }
                            else
                            {
                                pozycja.gtu = 0;
                            }
                        }


                    // Each position is inserted with the document type's rodzaj and stan, then
                    // closed before the next row.
                    pozycja.Dodaj(typ_Dok.rodzaj, typ_Dok.stan,0);
                        pozycja.Close();
                        //================================================================================
                        // Zapisanie do środków trwałych ceny zakupu

                        if (mDanePodstawowe.PROPLUS == 1)
                        {
                            // This step runs only when PROPLUS is exactly 1, and only for FZ and
                            // KFZ.
                            if ((typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ"))
                            {
                                cTowary towarST = new cTowary();

                                // The goods record is loaded by the row's id. Only goods whose
                                // rodzaj is 0 get CenaZakupuTowaru recorded against this document.
                                // That price is already in home currency for currency documents.
                                towarST.CzyJestPoId(Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value));
                                if (towarST.rodzaj == 0)
                                {
                                    towarST.ZapiszCeneZakupu(m_Id, Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value), CenaZakupuTowaru);
                                }
                            }
                        }
                        //====================================================================================



                    }

                    //Zapisuję vat podsumowanie
                    cZapiszVat vat = new cZapiszVat();
                    // The VAT summary is written only after every position exists, and it receives
                    // the number of rows written.
                    vat.ZapiszVat(m_Id, Typ, ds_dane.Rows.Count);


                    // Any failure in the correction propagates to the outer catch, which rolls
                    // back the header and positions as well.
                    try
                    {
                        // For a home-currency final document (or advance) linked to an order, VAT
                        // is adjusted against that order using the gross shown on the form.
                        if (mCzyWalutowy == false && IdZamowienie > 0)
                        {
                            // The gross comes from the form text rather than from the saved
                            // positions. The last argument is 0 for ZAL and 1 otherwise, matching
                            // the czyZaliczka and czyKoncowa choice made for the header.
                            vat.PoprawVat(m_Id, IdZamowienie, Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")), ds_dane.Rows.Count, typ_Dok.Skrot == "ZAL" ? 0 : 1);
                        }

                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // Commit happens only after the header, every position, the VAT summary and
                    // the optional correction have all succeeded.
                    mDanePodstawowe.mDB.ZatwierdzTransakcje();
            }
            catch (Exception ex)
            {
            // The rollback precedes the rethrow, so the caller sees the failure with no partial
            // document left in the database.
            mDanePodstawowe.mDB.AnulujTransakcje();
            throw ex;
            }

    }

    /// <summary>
    /// The button and the F8 key both go through UsunC, so the confirmation and the recalculation
    /// always apply.
    /// </summary>
    protected void btUsun_Click(object sender, EventArgs e)
    {
      UsunC();
    }
    private void UsunC()
    {
      if (Grid.Rows.Count < 1) { return; } // przy pustej liście nie ma czego usuwać
            // The confirmed row is removed from ds_dane through the grid's current row, so the
            // bound grid follows, and Przelicz then refreshes the totals.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć ten towar z dokumentu?") == System.Windows.Forms.DialogResult.Yes)
      {
        //usuwanie
        ds_dane.Rows.Remove(((System.Data.DataRowView)this.Grid.CurrentRow.DataBoundItem).Row);

          Przelicz();
      }
    }

    /// <summary>
    /// Backspace is ignored so that deleting characters does not trigger a completion that would
    /// retype them. For PAR and KPA, typing a NIP does not search at all.
    /// </summary>
    protected void txtNip_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Back)
      {
        if (!(typ_Dok.Skrot == "PAR" || typ_Dok.Skrot == "KPA"))
        {
          ZnajdzKontrahenta(0);
        }
      }
    }

    protected void txtNazwa_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Back)
      {
        ZnajdzKontrahenta(2);
      }
    }

    protected void txtKod_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Back)
      {
        ZnajdzKontrahenta(1);
      }
    }

    /// <summary>
    /// PoCzym selects the search: 1 by indeks, 2 by nazwa, 0 by nip. Only the first row, ordered by
    /// that column, is used. If its prefix equals the typed text ignoring case, all customer fields
    /// are filled and the completed tail is selected. For example, typing "ab" into txtKod with
    /// first match "Abc" sets the text to "Abc" with selection start 2 and length 1, so the next
    /// keystroke replaces the tail.
    /// </summary>
    protected void ZnajdzKontrahenta(int PoCzym)
    {
      string sqlZapytanie = null, pomoc, pom = null;
      IZestawRekordowService silnik;
      string wartosc = null;//zmienna przechowuje wartosc do przywrócenia
      int dlugoscWpisanego = 0;
      int dlugoscPaska = 0;
      TextBoxPlaceholder txtObecny = null;
      switch (PoCzym)
      {
        case 1:
          sqlZapytanie = "select id,indeks,nazwa,nip,Osoba from klienci  WHERE indeks like '" + cFunkcje.KonwersjaDoSql(txtKod.Text) + "*' order by indeks ; ";
          wartosc = txtKod.Text;
          txtObecny = txtKod;
          break;
        case 2:

          sqlZapytanie = "select id,indeks,nazwa,nip,Osoba from klienci where nazwa like '" + cFunkcje.KonwersjaDoSql(txtNazwa.Text) + "*' order by nazwa;";
          wartosc = txtNazwa.Text;
          txtObecny = txtNazwa;
          break;
        case 0: //nip
          sqlZapytanie = "select id,indeks,nazwa,nip,Osoba from klienci where nip like'" + cFunkcje.KonwersjaDoSql(txtNip.Text) + "*' order by nip;";
          wartosc = txtNip.Text;
          txtObecny = txtNip;
          break;
      }

      // The query text is passed as built, and the * wildcard in LIKE is handed to the database as
      // it stands.
      silnik = new ZestawRekordowService(sqlZapytanie);

      silnik.pierwszyRekord();
      // The typed length is captured before any field is overwritten. It marks where the completed
      // part starts.
      dlugoscWpisanego = txtObecny.Text.Length;

      if (!(silnik.czyKoniec()))
      {
        switch (PoCzym)
        {
          case 1:
            pom = Convert.ToString(silnik.wartoscTekstowa("indeks"));
            break;
          case 2:
            pom = Convert.ToString(silnik.wartoscTekstowa("nazwa"));
            break;
          case 0: // nip
            pom = Convert.ToString(silnik.wartoscTekstowa("nip"));
            break;
        }
        pomoc = pom.Substring(0, dlugoscWpisanego);
        if (pomoc.ToLower() == txtObecny.Text.ToLower())
        {
          txtNazwa.Text = Convert.ToString(silnik.wartoscTekstowa("nazwa"));
          txtNip.Text = Convert.ToString(silnik.wartoscTekstowa("nip"));
          txtKod.Text = Convert.ToString(silnik.wartoscTekstowa("indeks"));
          txtOsoba.Text = Convert.ToString(silnik.wartoscTekstowa("Osoba"));
          // Setting idK and enabling btDodaj marks a customer as chosen. The failure branches
          // below undo both.
          idK = Convert.ToInt32(silnik.wartoscCalkowita("id"));
          dlugoscPaska = 0;
          txtObecny.SelectionStart = dlugoscWpisanego;
          dlugoscPaska = txtObecny.Text.Length;
          txtObecny.SelectionLength = dlugoscPaska - dlugoscWpisanego;
          btDodaj.Enabled = true;
          return;
        }
        else
        {
          txtNazwa.Text = "";
          txtKod.Text = "";
          txtNip.Text = "";
          idK = 0;
          // Clearing indeks, nazwa and nip also cleared the box being typed in, so the saved typed
          // text is put back and the caret is returned to its end.
          txtObecny.Text = wartosc;
          txtObecny.SelectionStart = dlugoscWpisanego;
          btDodaj.Enabled = false;
          return;
        }
      }
      else
      {
        // No match at all also clears txtOsoba and leaves btDodaj disabled until a customer
        // matches.
        txtNazwa.Text = "";
        txtKod.Text = "";
        txtNip.Text = "";
        txtOsoba.Text = "";
        txtObecny.Text = wartosc; // przywracanie wartości
        idK = 0;
        txtObecny.SelectionStart = dlugoscWpisanego;
        btDodaj.Enabled = false;
        return;
      }

    }

    /// <summary>
    ///  podwójne kliknięcie jest równoznaczne zmianie pozycji
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grid_DoubleClick(object sender, System.EventArgs e)
    {
      // The early return covers an empty grid. A colId of 0 also stops the edit from opening.
      if (Grid.Rows.Count < 1) { return;}
      int pom; // nie otwiera pozycji pustych
      pom = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
      if ( pom != 0)
      {
      ZmienKlik();
      }
    }

    /// <summary>
    /// An unparsable issue date is replaced with today. For a new document, or one created from
    /// another, a new number is generated for that date. The term is then the issue date plus the
    /// day count stored for the selected payment method, except for WZ and OFE. For example, with
    /// Slownik.wartosc 14 the term is 14 days after issue.
    /// </summary>
    protected virtual void txtDataWy_Leave(object sender, System.EventArgs e)
    {
      try
      {
        // The value is parsed only to test it; a failure falls to the catch.
        DateTime data = Convert.ToDateTime(txtDataWy.Text);
      }
      catch
      {
        txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
      }
      if ((m_Id == 0) || (_czyNowyDokumentNaPodstawie))
      {
        DateTime data = Convert.ToDateTime(txtDataWy.Text);
        NowyNumerDokumemtu(data, 0);
      }

      try
      {
        Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
        DateTime data = Convert.ToDateTime(txtDataWy.Text);
        if ((typ_Dok.Skrot != "WZ")&&(typ_Dok.Skrot != "OFE"))//nie dotyczy wz
        {
        data = data.AddDays(Convert.ToInt32(Slownik.wartosc));
        txtTermin.Text = data.ToShortDateString();
        }
      }
      catch { }
    }

    /// <summary>
    /// A valid date is rewritten in the short date format, and anything unparsable becomes today.
    /// </summary>
    protected void txtTermin_Leave(object sender, System.EventArgs e)
    {
      try
      {
        DateTime data = Convert.ToDateTime(txtTermin.Text);
        txtTermin.Text = data.ToShortDateString();
      }
      catch
      {
        txtTermin.Text = DateTime.Now.Date.ToShortDateString();
      }
    }

    /// <summary>
    /// Enter is consumed and replaced by a simulated Tab, which moves focus to the next control.
    /// </summary>
    protected void cbWystawiajacy_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar=='\r')
      {
        e.Handled = true;
        System.Windows.Forms.SendKeys.Send("{TAB}");
      }
    }

    private void cbPlatnosc_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        System.Windows.Forms.SendKeys.Send("{TAB}");
        e.Handled = true;
      }
    }

    /// <summary>
    /// Remaining equals gross minus paid, with either value counted as 0 when unparsable. In a
    /// currency document both are in the document currency, which matches Zapisz converting the
    /// paid amount by the rate only at save time. For example, gross "123.00 zł" and paid 100 give
    /// 23.00.
    /// </summary>
    private void ZaplaconoLicz()
    {
      decimal zaplacono, brutto, pozostalo;
      try
      {
        zaplacono = Convert.ToDecimal(txtZaplacono.Text);
      }
      catch
      {
        zaplacono = 0.00m;
      }
      try
      {
        if (mCzyWalutowy)
        {
          brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
        }
        else
        {
          brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
        }
      }
      catch
      {
        brutto = 0.00m;
      }

      pozostalo = brutto - zaplacono;
      // Writing this box fires txtPozostalo_TextChanged, which ticks or clears the paid checkbox.
      txtPozostalo.Text = pozostalo.ToString("0.00");

    }

    private void txtZaplacono_Leave(object sender, EventArgs e)
    {
      ZaplaconoLicz();

    }

    private void txtZaplacono_TextChanged(object sender, EventArgs e)
    {
      ZaplaconoLicz();

    }

    private void txtPozostalo_TextChanged(object sender, EventArgs e)
    {
      // A remaining amount of exactly zero ticks the paid checkbox, and any other value clears it.
      // That checkbox becomes dok0.zaplacony at save.
      if (Convert.ToDecimal(txtPozostalo.Text) == 0.00m)
      {
        cbZaplacone.Checked = true;
      }
      else
      {
        cbZaplacone.Checked = false;
      }
    }

    private void txtPozostalo_ModifiedChanged(object sender, EventArgs e)
    {
      if (Convert.ToDecimal(txtPozostalo.Text) == 0.00m)
      {
        cbZaplacone.Checked = true;
      }
      else
      {
        cbZaplacone.Checked = false;
      }
    }

    /// <summary>
    /// Normalises the receipt date the same way txtTermin_Leave does, falling back to today.
    /// </summary>
    private void txtWplyw_Leave(object sender, EventArgs e)
    {
      DateTime wplyw;
      try
      {
        wplyw = Convert.ToDateTime(txtWplyw.Text);
        txtWplyw.Text = wplyw.ToShortDateString();
      }
      catch
      {
        txtWplyw.Text = DateTime.Now.Date.ToShortDateString();
      }
    }

    private void txtDokDostawcy_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
        System.Windows.Forms.SendKeys.Send("{TAB}");
      }
    }

    private void txtWplyw_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Allows only digits (48–57) and the codes 8, 22, 1, 24, 45 and 46. Enter becomes a Tab, and
      // every other key is swallowed.
      if (!(((int)e.KeyChar >= 48) && ((int)e.KeyChar <= 57) ||
      e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)1 || e.KeyChar == (char)24 ||
    e.KeyChar == (char)45 || e.KeyChar == (char)46))
      {
        if (e.KeyChar == '\r')
        {
          e.Handled = true;
          System.Windows.Forms.SendKeys.Send("{TAB}");
        }
        else
        {
          e.Handled = true;
          return;
        }
      }
    }

    /// <summary>
    /// F4 and F8 do nothing on an empty table. F2, F8 and F12 also depend on the visibility or
    /// enabled state of their buttons, so hidden actions stay unavailable. F9 and F10 additionally
    /// require LAN and PROPLUS above 0.
    /// </summary>
    protected virtual void fDokument_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.F2:
              if ((btDodaj.Visible == true))
              {
                DodajC();
              }
    
          break;
        case Keys.F4:
          if (ds_dane.Rows.Count < 1) { return; }
              ZmienKlik();
          break;
        case Keys.F8:
          if (ds_dane.Rows.Count < 1) { return; }
              if (btUsun.Visible == true)
              {
                UsunC();
              }
          
          break;
        case Keys.F12:
              if (btZapisz.Enabled == true)
              {
                ZapiszKlik();
              }
          
          break;

        case Keys.F9:
              if ((mDanePodstawowe.LAN > 0 && mDanePodstawowe.PROPLUS > 0 && btDodaj.Visible==true))
              {
                DodajZbiorczyEan();
              }
          break;
        case Keys.F10:
              if ((mDanePodstawowe.LAN > 0 && mDanePodstawowe.PROPLUS > 0))
            {
              
              // F10 toggles all three automatic-add flags together, keyed on AutoOtworzDadajTowar,
              // and relabels the button to match. The flags live on mDanePodstawowe, not on this
              // form.
              if (mDanePodstawowe.AutoOtworzDadajTowar == true)
              {
                  this.btDodaj.Text = "Dodaj (F2)";
                  mDanePodstawowe.AutoOtworzDadajTowar = false;
                  mDanePodstawowe.AutoSumujTowar = false;
                  mDanePodstawowe.AutoDodajTowar = false;
              }
              else
              {
                this.btDodaj.Text = "Dodaj (auto)";
                mDanePodstawowe.AutoOtworzDadajTowar = true;
                mDanePodstawowe.AutoSumujTowar = true;
                mDanePodstawowe.AutoDodajTowar = true;
              }
              
              
            }
          break;
      }
    }


    private void txtZdnia_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Uses the same key filter as txtWplyw_KeyPress, so txtZdnia accepts only digits, the listed
      // codes and Enter.
      if (!(((int)e.KeyChar >= 48) && ((int)e.KeyChar <= 57) || e.KeyChar == (char)8 || e.KeyChar == (char)22
        || e.KeyChar == (char)1 || e.KeyChar == (char)24
        || e.KeyChar == (char)45 || e.KeyChar == (char)46))
      //KeyChar==(char)46 - to "."
      {
        if (e.KeyChar == '\r')
        {
          e.Handled = true;
          System.Windows.Forms.SendKeys.Send("{TAB}");
        }
        else
        {
          e.Handled = true;
          return;
        }
      }
    }


  }
}
