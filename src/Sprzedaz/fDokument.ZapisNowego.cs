/*
 * Validates and saves a new sales document. The Save click handler checks the form: the grid must
 * have rows, a final invoice must not already exist for an order, and the split-payment rule is
 * applied. It then disables the button and calls ZapiszKlik. ZapiszNowy runs inside one database
 * transaction. It copies the form and contractor data into a cDok, inserts it, and then inserts
 * one cPozycja per grid row under the new id. After that it writes the VAT totals, the order,
 * salesperson and document links, and commits. It returns the new id, or 0 after rolling back on
 * any exception. BankiZFormy builds the comma-joined bank list stored on the header.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        protected void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends an Escape keystroke to the focused control before any check runs. An
                // exception from SendWait is ignored, so saving still goes on.
                SendKeys.SendWait("{Escape}");
            }
            catch { }

            // With no rows the handler warns and returns before the button is disabled, so the
            // user can add items and press Save again.
            if (ds_dane.Rows.Count <= 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Brak pozycji na dokumencie.");
                return;
            }
            if (typ_Dok.Skrot == "ZAM")
            {
                // Only an existing order (m_Id > 0) that was not created from another document is
                // reloaded from the database by id. If it already has a final invoice (czyKoncowa
                // == 1), saving is refused.
                if (m_Id > 0 & _czyNowyDokumentNaPodstawie == false)
                {
                    cDok _d = new cDok();
                    _d.CzyJestDokumentPoId(m_Id);
                    if (_d.czyKoncowa == 1)
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Nie można zapisać tego dokumentu. Została do niego wystawiona faktura końcowa.");
                        return;
                    }
                }
            }
            if (string.IsNullOrEmpty(txtZaplacono.Text))
            {
                // An empty paid amount becomes "0" so that the later Convert.ToDecimal calls on
                // txtZaplacono do not throw.
                txtZaplacono.Text = "0";
            }

            // The split-payment check runs only when PRO == 1, the payment is not cash (the text
            // is compared lower-cased), the split checkbox is visible but unchecked, and a NIP is
            // entered.
            if (mDanePodstawowe.PRO == 1)
            {
                decimal _wartoscBruttoTowarowPPlat = 0;
                if (cbPlatnosc.Text.ToLower() != "gotówka")
                {
                    if (cbPodzielonaPlat.Checked == false)
                    {
                        if (cbPodzielonaPlat.Visible)
                        {
                            if (txtNip.Text != "")
                            {
                                // Reads Grid rows by index up to ds_dane.Rows.Count, so the grid
                                // must hold at least that many rows in the same order.
                                for (int _i = 0; _i <= ds_dane.Rows.Count - 1; _i++)
                                {
                                    if (Convert.ToBoolean(Grid.Rows[_i].Cells["colPodzielnaplatnosc"].Value))
                                    {
                                        // Adds up the gross value (colWartoscB) of the rows
                                        // flagged for split payment. For example, flagged rows of
                                        // 10000 and 6000 give 16000, which triggers the prompt; a
                                        // total of 14999.99 does not.
                                        _wartoscBruttoTowarowPPlat = _wartoscBruttoTowarowPPlat + Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value);
                                    }
                                }
                                if (_wartoscBruttoTowarowPPlat >= 15000)
                                {
                                    if (MessageBox.Show("Na dokumencie znajdują się towary podlegające mechanizmowi podzielonej płatności oraz wartość tych towarów jest większa od 15 tys. PLN brutto. Wymagane jest, aby zaznaczyć znacznik 'Mechanizm podzielonej płatności'.\nCzy jesteś pewien, że chcesz zapisać dokument, mimo braku zaznaczenia wymaganego znacznika?", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.No)
                                    {
                                        // Answering No cancels the save; Yes carries on without
                                        // the flag.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The button is disabled before ZapiszKlik runs, so a second click cannot start
            // another save; this handler never re-enables it.
            btZapisz.Enabled = false;
            ZapiszKlik();
        }

        protected virtual int ZapiszNowy()
        {
            // Everything up to ZatwierdzTransakcje runs in this transaction. Any exception in the
            // try block, including a failed Convert on a form field, lands in the catch, which
            // rolls it back.
            mDanePodstawowe.mDB.RozpocznijTransakcje();


            try
            {
                cDok _dok;
                cPozycja _pozyc = new cPozycja();
                cKontrahent _kontrahent = null;
                cFirma _firma = new cFirma();

                _kontrahent = new cKontrahent();

                string _nr;
                _dok = new cDok();
                // The numeric sequence number comes from txtNr; the full document number text from
                // txtNrDok is stored as nazwa.
                _dok.Nr = Convert.ToInt32(txtNr.Text);
                _nr = txtNrDok.Text;
                _dok.nazwa = _nr;

                if (mCzyWalutowy)
                {
                    // In a foreign-currency document the total is stored both in home currency
                    // (foreign gross × rate) and in the currency itself. For example, "120 EUR"
                    // with rate 4.30 gives brutto 516 and bruttoWaluta 120. The currency suffix is
                    // stripped first so the text parses.
                    _dok.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                    _dok.bruttoWaluta = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
                }
                else
                {
                    _dok.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
                }
                _dok.idKontrahent = idK; _kontrahent.id = idK;
                // The contractor is loaded by idK, and the address, PESEL, REGON and KRS are
                // copied from that stored record. The name and NIP, by contrast, come from the
                // form fields.
                _kontrahent.CzyJest();
                _dok.indeksKontrahent = txtKod.Text;
                _dok.kodPocztowy = _kontrahent.KodPocztowy;
                _dok.miasto = _kontrahent.miejscowosc;
                _dok.kraj = _kontrahent.kraj;
                _dok.kraj_id = _kontrahent.kraj_id;
                // The place of issue is the company's wystawienie when it is set, otherwise its
                // town.
                if (string.IsNullOrEmpty(_firma.wystawienie))
                {
                    _dok.miejsce = _firma.miejscowosc;
                }
                else
                {
                    _dok.miejsce = _firma.wystawienie;
                }
                // The receipt date and the supplier's document number are saved only for documents
                // with rodzaj == 1 or for orders (ZAM).
                if (typ_Dok.rodzaj == 1 | typ_Dok.Skrot == "ZAM")
                {
                    _dok.dataOtrzymania = Convert.ToDateTime(txtWplyw.Text);
                    _dok.nrDokDostawcy = txtDokDostawcy.Text;
                }
                if (mCzyWalutowy)
                {
                    _dok.waluta = cbWaluta.Text;
                    _dok.kurs = Convert.ToDecimal(txtKurs.Text);
                    _dok.zDnia = Convert.ToDateTime(txtZdnia.Text);
                }
                if (mCzyMarza)
                {
                    // The margin scheme is stored as SelectedIndex + 1, so the first list entry is
                    // saved as 1.
                    _dok.marza = cbMarza.SelectedIndex + 1;
                }

                _dok.nazwaKontrahent = txtNazwa.Text;
                if (mCzyWalutowy)
                {
                    _dok.netto = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                    _dok.nettoWaluta = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, ""));
                }
                else
                {
                    _dok.netto = Convert.ToDecimal(txtNetto.Text.Replace(" zł", ""));
                }
                _dok.nip = txtNip.Text;
                _dok.pesel = _kontrahent.pesel;
                _dok.osobaFizyczna = _kontrahent.osobaFizyczna;
                _dok.nrDowodu = _kontrahent.nrDowodu;
                _dok.Regon = _kontrahent.regon;
                _dok.opis = txtOpis.Text;
                _dok.osoba = txtOsoba.Text;
                _dok.platnosc = cbPlatnosc.Text;
                _dok.sprz = Convert.ToDateTime(txtDataSp.Text);
                _dok.termin = Convert.ToDateTime(txtTermin.Text);
                _dok.typ = this.Typ;
                _dok.ulica = _kontrahent.ulica;
                _dok.nrDomu = _kontrahent.nrDomu;
                _dok.nrLokalu = _kontrahent.nrLokalu;
                _dok.nipPrefixUE = _kontrahent.nipPrefixUE;
                _dok.vat = Convert.ToDecimal(txtVat.Text.Replace(" zł", ""));
                _dok.wyst = Convert.ToDateTime(txtDataWy.Text);
                _dok.wystawil = cbWystawiajacy.Text; _dok.notatka = mNotatka; _dok.dokumentFiskalizowany = cbDokumentFiskalny.Checked;

                // The JPK VAT marking is stored only for these document kinds; for any other kind
                // the field is left as the new cDok has it.
                if (typ_Dok.Skrot == "FV" | typ_Dok.Skrot == "KFV" | typ_Dok.Skrot == "FVW" | typ_Dok.Skrot == "KFVW" | typ_Dok.Skrot == "FVWOSS" | typ_Dok.Skrot == "KFVWOSS" | typ_Dok.Skrot == "ZAL" | typ_Dok.Skrot == "KZAL" | typ_Dok.Skrot == "FM" | typ_Dok.Skrot == "KFM" | typ_Dok.Skrot == "WDT" | typ_Dok.Skrot == "KWDT" | typ_Dok.Skrot == "KRU" | typ_Dok.Skrot == "RUP" | typ_Dok.Skrot == "FZ" | typ_Dok.Skrot == "KFZ")
                {
                    _dok.oznaczenieJpkVAT = mOznaczenie_jpk_vat;
                }

                // The split-payment flag follows the checkbox only for these kinds and is forced
                // to false for every other kind, whatever the checkbox shows.
                if (typ_Dok.Skrot == "FV" | typ_Dok.Skrot == "KFV" | typ_Dok.Skrot == "FVW" | typ_Dok.Skrot == "KFVW" | typ_Dok.Skrot == "ZAL" | typ_Dok.Skrot == "KZAL" | typ_Dok.Skrot == "FZ" | typ_Dok.Skrot == "KFZ")
                {
                    _dok.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
                }
                else
                {
                    _dok.podzielonaPlatnosc = false;
                }

                _dok.odbiorca = _odbiorca;
                _dok.odbiorca2 = _odbiorca2;
                _dok.odbiorcaNaDokumencie = chkOdbiorcaNaDokumencie.Checked;
                _dok.ulicaOdbiorca = _ulicaOdbiorca;
                _dok.nrDomuOdbiorca = _nrDomuOdbiorca;
                _dok.nrLokaluOdbiorca = _nrLokaluOdbiorca;
                _dok.kodPocztowyOdbiorca = _kodPocztowyOdbiorca;
                _dok.miejscowoscOdbiorca = _miejscowoscOdbiorca;
                _dok.krajOdbiorca = _krajOdbiorca;
                _dok.krajIdOdbiorca = _krajOdbiorcaId;
                _dok.regonOdbiorca = _regonOdbiorcy;
                _dok.nipOdbiorca = _nipOdbiorcy;
                _dok.GLNOdbiorca = _GLNOdbiorca;
                _dok.GLN = _GLN;
                _dok.jst = _jst;
                _dok.krs = _kontrahent.krs;
                _dok.bezTerminu = Convert.ToInt32(chbBezTerminu.Checked);
                _dok.bezKursu = Convert.ToInt32(cbBezKursu.Checked);

                // Payment state is taken from the form only without PROPLUS or with finance turned
                // off. A currency payment is converted at the rate and rounded to 2 places, e.g.
                // 33.33 × 4.2871 = 142.889043, stored as 142.89.
                if (mDanePodstawowe.PROPLUS == 0 | mDanePodstawowe.WlaczFinanse == false)
                {
                    _dok.zaplacony = cbZaplacone.Checked;
                    if (mCzyWalutowy)
                    {
                        _dok.zaplacono = Convert.ToDecimal((Convert.ToDecimal(txtZaplacono.Text) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                    else
                    {
                        _dok.zaplacono = Convert.ToDecimal(txtZaplacono.Text);
                    }
                }
                // Offers and WZ documents are recorded as paid with their gross value shown on the
                // form, without applying the rate. This happens even when the block above was
                // skipped.
                if (typ_Dok.Skrot == "OFE" | typ_Dok.Skrot == "OFW")
                {
                    if (mCzyWalutowy)
                    {
                        _dok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
                    }
                    else
                    {
                        _dok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
                    }
                }
                if (typ_Dok.Skrot == "WZ")
                {
                    if (mCzyWalutowy)
                    {
                        _dok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
                    }
                    else
                    {
                        _dok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
                    }
                }

                _dok.bank = BankiZFormy();
                if (mCzyMarza)
                {
                    _dok.bruttoZakup = mBrutto_zakup;
                    _dok.nettoZakup = mNetto_zakup;
                }
                else
                {
                    _dok.bruttoZakup = 0;
                    _dok.nettoZakup = 0;
                }
                // nettoCzyBrutto keeps the price-entry mode; in the item loop below, index 0 means
                // the grid prices are net and any other index means they are gross.
                _dok.miesieczna = Convert.ToInt32(cbxMc.Checked); _dok.nettoCzyBrutto = _nettoczybrutto.SelectedIndex;
                // A document raised from an order is recorded as its final invoice, an advance
                // invoice (ZAL, from fZaliczka) as an advance, and either is linked back through
                // idZam.
                if (IdZamowienie > 0)
                {
                    if (typ_Dok.Skrot == "ZAL") _dok.czyZaliczka = 1; else _dok.czyKoncowa = 1;
                    _dok.idZam = IdZamowienie;
                }

                _dok.nettoCalkowite = mNetto_cal; _dok.bruttoCalkowiete = mBrutto_cal;

                // Dodaj inserts the header; id_insert is then read as the new document id, and all
                // item, VAT and link records below hang on it.
                _dok.Dodaj();

                idDdok = _dok.id_insert;
                decimal _cena = 0;
                if (idDdok != 0)
                {
                    int _i = 0;
                    // The same _pozyc instance is filled and added for each row, so a field set
                    // only in some branches keeps the value it last held.
                    for (_i = 0; _i <= ds_dane.Rows.Count - 1; _i++)
                    {


                        _pozyc.idTow = Convert.ToInt32(Grid.Rows[_i].Cells["colId"].Value);
                        _pozyc.vatStawkaWartosc = Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value);
                        _pozyc.nazwa = Grid.Rows[_i].Cells["colNazwa"].Value.ToString();
                        _pozyc.indeks = Grid.Rows[_i].Cells["colKod"].Value.ToString();
                        _pozyc.ilosc = Convert.ToDecimal(Grid.Rows[_i].Cells["colIlosc"].Value);
                        _pozyc.jm = Grid.Rows[_i].Cells["colJm"].Value.ToString();
                        _pozyc.ean = Grid.Rows[_i].Cells["colEAN"].Value.ToString();
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            if (typ_Dok.Skrot == "KFZ" | typ_Dok.Skrot == "FZ")
                            {
                                _pozyc.kosztowy = Convert.ToBoolean(Grid.Rows[_i].Cells["colKosztowy"].Value);
                                _pozyc.polowaVat = Convert.ToBoolean(Grid.Rows[_i].Cells["colPolowavat"].Value);
                                _pozyc.zakupowy = true;
                            }
                            else
                            {
                                _pozyc.kosztowy = false;
                                _pozyc.polowaVat = false;
                                _pozyc.zakupowy = false;
                            }
                        }
                        else
                        {
                            _pozyc.zakupowy = false;
                        }
                        _pozyc.rabat = Convert.ToDecimal(Grid.Rows[_i].Cells["colRabat"].Value);
                        _pozyc.vatStawka = Grid.Rows[_i].Cells["colVat"].Value.ToString();
                        if ((mCzyWalutowy))
                        {
                            if ((_nettoczybrutto.SelectedIndex == 0))
                            {
                                _pozyc.cena_waluta = Convert.ToDecimal(Grid.Rows[_i].Cells["colCena"].Value);
                                _pozyc.netto_waluta = Convert.ToDecimal(Grid.Rows[_i].Cells["colWartosc"].Value);
                                // colV holds the VAT rate as a fraction. With net price 100 and
                                // colV 0.23 the gross price is 123; at rate 4 the home-currency
                                // gross becomes 492.00. Home-currency amounts are rounded to 2
                                // places, while currency amounts are left unrounded.
                                _pozyc.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[_i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value));
                                _pozyc.brutto_waluta = Convert.ToDecimal(Grid.Rows[_i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value));
                                _cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCena"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                _pozyc.cena = _cena;
                                _pozyc.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colWartosc"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                _pozyc.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                _pozyc.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                            else
                            {
                                // In gross mode the net is derived by dividing by (1 + rate) and
                                // rounding to 2 places. For example, 123 / 1.23 gives 100.00, and
                                // 10 / 1.23 = 8.1300813 gives 8.13.
                                _pozyc.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value))).ToString("0.00"));
                                _pozyc.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value))).ToString("0.00"));
                                _pozyc.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[_i].Cells["colCenaB"].Value);
                                _pozyc.brutto_waluta = Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value);
                                // The home-currency net price is divided and multiplied by the
                                // rate before one final rounding, so it can differ by a cent from
                                // rounding cena_waluta and then converting.
                                _cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                _pozyc.cena = _cena;
                                _pozyc.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                _pozyc.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCenaB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                _pozyc.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));

                            }
                        }
                        else
                        {
                            // Home-currency documents store zero in every currency field of the
                            // item.
                            _pozyc.cena_waluta = 0m;
                            _pozyc.netto_waluta = 0m;
                            _pozyc.cenaBrutto_waluta = 0m;
                            _pozyc.brutto_waluta = 0m;
                            if ((_nettoczybrutto.SelectedIndex == 0))
                            {
                                _cena = Convert.ToDecimal(Grid.Rows[_i].Cells["colCena"].Value);
                                _pozyc.cena = _cena;
                                _pozyc.netto = Convert.ToDecimal(Grid.Rows[_i].Cells["colWartosc"].Value);
                                _pozyc.cenaBrutto = Convert.ToDecimal(Grid.Rows[_i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value));
                                _pozyc.brutto = Convert.ToDecimal(Grid.Rows[_i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value));
                            }
                            else
                            {
                                _cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value))).ToString("0.00"));
                                _pozyc.cena = _cena;
                                _pozyc.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value))).ToString("0.00"));
                                _pozyc.cenaBrutto = Convert.ToDecimal(Grid.Rows[_i].Cells["colCenaB"].Value);
                                _pozyc.brutto = Convert.ToDecimal(Grid.Rows[_i].Cells["colWartoscB"].Value);
                            }
                            // Purchase prices for the margin scheme are set only in the
                            // home-currency branch. The net purchase price is derived from the
                            // gross one in the same way as the selling net price.
                            if (mCzyMarza)
                            {
                                _pozyc.brutto_zakup = Convert.ToDecimal(Grid.Rows[_i].Cells["colBrutto_zakup"].Value);
                                _pozyc.cenaBrutto_zakup = Convert.ToDecimal(Grid.Rows[_i].Cells["colCenab_zakup"].Value);
                                _pozyc.cena_zakup = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[_i].Cells["colCenab_zakup"].Value) / (1 + Convert.ToDecimal(Grid.Rows[_i].Cells["colV"].Value))).ToString("0.00"));
                            }
                            else
                            {
                                _pozyc.brutto_zakup = 0;
                                _pozyc.cenaBrutto_zakup = 0;
                                _pozyc.cena_zakup = 0;
                            }

                        }

                        _pozyc.nrDok = this.idDdok;
                        _pozyc.pkwiu = Grid.Rows[_i].Cells["colPkwiu"].Value.ToString();
                        // GTU is read only with PRO > 0; an empty cell is saved as 0.
                        if (mDanePodstawowe.PRO > 0)
                        {
                            if (Grid.Rows[_i].Cells["colGtu"].Value.ToString() != "")
                            {
                                _pozyc.gtu = Convert.ToInt16(Grid.Rows[_i].Cells["colGtu"].Value);
                            }
                            else
                            {
                                _pozyc.gtu = 0;
                            }
                        }
                        // Items must be added after the header, because nrDok must already hold
                        // the new document id.
                        _pozyc.Dodaj(typ_Dok.rodzaj, typ_Dok.stan, 0);
                        if (mDanePodstawowe.PROPLUS == 1)
                        {
                            if ((typ_Dok.Skrot == "KFZ" | typ_Dok.Skrot == "FZ"))
                            {
                                cTowary _towX = new cTowary();
                                _towX.CzyJestPoId(Convert.ToInt32(Grid.Rows[_i].Cells["colId"].Value));
                                if (_towX.rodzaj == 0)
                                {
                                    // For purchase invoices (FZ/KFZ) in PROPLUS, the row's
                                    // home-currency net price (_cena) is saved as the purchase
                                    // price, but only for goods with rodzaj == 0.
                                    _towX.ZapiszCeneZakupu(idDdok, Convert.ToInt32(Grid.Rows[_i].Cells["colId"].Value), _cena);
                                }
                            }
                        }

                    }
                }
                else
                {
                    // A zero id from the insert throws here, so the catch rolls back and the
                    // method returns 0.
                    throw new Exception("Nie można dodać dokumentu, spróbuj za chwilę.");
                }

                cZapiszVat _zapVat = new cZapiszVat();
                // VAT totals are written after all items exist under the document, with the item
                // count passed in.
                _zapVat.ZapiszVat(this.idDdok, this.Typ, ds_dane.Rows.Count);

                try
                {
                    // Adjusts the VAT totals against those of the source order (an advance by its
                    // share of the order), only for documents in the home currency. Any failure
                    // here is swallowed so that it cannot roll back the document already written.
                    if (mCzyWalutowy == false && IdZamowienie > 0)
                    {
                        _zapVat.PoprawVat(this.idDdok, this.IdZamowienie, Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")), ds_dane.Rows.Count, typ_Dok.Skrot == "ZAL" ? 0 : 1);
                    }
                }
                catch { }

                if (IdZamowienie > 0 && typ_Dok.Skrot != "ZAL")
                {
                    // A document other than an advance that is raised from an order marks that
                    // order as paid in full (zaplacono set to its own brutto) and as having its
                    // final invoice. The order-side check in the Save handler relies on that flag.
                    string _skl = "update dok set zaplacony=1, zaplacono=brutto, iskoncowa=1 where id=" + IdZamowienie.ToString();
                    mDanePodstawowe.mDB.querySql(_skl);
                }

                if (string.IsNullOrEmpty(lblHandlowiec.Text))
                {
                    // An empty salesperson label is turned into "0" so that the Convert.ToInt32
                    // below cannot throw and the commission step is skipped.
                    lblHandlowiec.Text = "0";
                }

                // A commission record is written only when a salesperson is set and the document
                // type has typ_Dok == 0, rodzaj == 0 and finanse == 1.
                if (Convert.ToInt32(lblHandlowiec.Text) > 0 & (typ_Dok.typ_Dok == 0 & typ_Dok.rodzaj == 0 & typ_Dok.finanse == 1))
                {
                    cDokHand _dokHand = new cDokHand();
                    _dokHand.idDok = this.idDdok;

                    decimal _brutto = 0;

                    if (mCzyWalutowy)
                    {
                        // The commission base (wartosc) is the net converted to home currency.
                        // _brutto stays in the document currency so it can be compared directly
                        // with the paid amount typed on the form.
                        _dokHand.wartosc = Convert.ToDecimal(txtNetto.Text.Replace(" zł", "").Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                        _brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
                    }
                    else
                    {
                        _dokHand.wartosc = Convert.ToDecimal(txtNetto.Text.Replace(" zł", "").Replace(" " + cbWaluta.Text, ""));
                        _brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
                    }

                    // If the paid amount equals the gross, the commission payment date is the sale
                    // date. Otherwise it gets a fixed date constant that depends on whether the
                    // database is MySQL.
                    if (Convert.ToDecimal(txtZaplacono.Text.Replace(" zł", "")) == _brutto)
                    {
                        _dokHand.dataZP = Convert.ToDateTime(txtDataSp.Text);
                    }
                    else
                    {
                        if (mDanePodstawowe.MySql == 1)
                        {
                            _dokHand.dataZP = Convert.ToDateTime(new DateTime(1, 1, 1));
                        }
                        else
                        {
                            _dokHand.dataZP = Convert.ToDateTime("1899-12-30");
                        }
                    }

                    _dokHand.dataSP = Convert.ToDateTime(txtDataSp.Text);

                    if (mDanePodstawowe.MySql == 1)
                    {
                        _dokHand.dataRoz = Convert.ToDateTime(new DateTime(1, 1, 1));
                    }
                    else
                    {
                        _dokHand.dataRoz = Convert.ToDateTime("1899-12-30");
                    }

                    // The salesperson is loaded only to copy its commission percentage onto the
                    // record; koszt always starts at 0.
                    cHandlowiec _handlowiec = new cHandlowiec();
                    _handlowiec.id = Convert.ToInt32(lblHandlowiec.Text);
                    _handlowiec.CzyJest();
                    _dokHand.idHand = Convert.ToInt32(lblHandlowiec.Text);
                    _dokHand.procent = _handlowiec.procent;
                    _dokHand.koszt = 0m;
                    _dokHand.Dodaj();
                }

                if (mDOKzDOKZ != "")
                {
                    cPowiazanie _pow = new cPowiazanie();
                    // Links to the documents listed in mDOKzDOKZ are written only when that text
                    // is not empty.
                    _pow.DOKzDOKow(this.idDdok, mDOKzDOKZ);
                }

                mDanePodstawowe.mDB.ZatwierdzTransakcje();

                // Renumbering runs after the commit, so any change it makes is not covered by the
                // transaction above.
                _dok.PoprawNumerNaKolejnyJezeliJestTenSamNumer(idDdok);


                return this.idDdok;
            }
            catch (Exception exc)
            {
                // Every failure in the save ends here: the transaction is rolled back, the message
                // is shown, and 0 is returned in place of an id.
                mDanePodstawowe.mDB.AnulujTransakcje();
                cFunkcje.OknoWiadomosciBlad(exc.Message.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Joins the Value of each checked bank with commas and no spaces, e.g. checked values 3
        /// and 7 give "3,7". With nothing checked it returns an empty string.
        /// </summary>
        protected string BankiZFormy()
        {
            string _w = "";
            foreach (CCBoxItem _bank in ccBanki.CheckedItems)
            {
                _w = _w + ((_w != "" ? "," : "") + _bank.Value.ToString());
            }
            return _w;
        }

    }
}
