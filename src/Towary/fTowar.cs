/*
 * Shows and saves one goods or service record through cTowary. The constructor fills cbVat before
 * a caller can set ID, and the ID setter needs that list to pick the stored rate. Setting ID loads
 * the record into the controls with mWczytywanie raised. Each net price box is paired with a gross
 * box, and editing either one recomputes the other from the selected VAT rate. Saving validates
 * the form, copies every control and carried-over field into mTowar, then updates or inserts. The
 * window position is restored on Load and stored on close under nazwaFormy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Karta towaru lub usługi (tabela towar, przez cTowary). ID ustawione przed pokazaniem
    /// wczytuje towar; 0 oznacza nowy. Zapisane mówi wywołującemu, czy coś zapisano.
    /// </summary>
    internal partial class fTowar : Form
    {
        /// <summary>
        /// Key under which ObslugaFormy restores the window position on Load and stores it on
        /// FormClosed.
        /// </summary>
        private static string nazwaFormy = "Tow";
        private cTowary mTowar = new cTowary();
        /// <summary>
        /// 0 means a new record, and then btZapisz_Click inserts instead of updating; after the
        /// insert it holds id_insert.
        /// </summary>
        private int m_Id = 0;
        private bool mZapisane = false;
        // Pola, których karta nie pokazuje; przy edycji wracają do bazy bez zmian.
        private string mGw = "";
        private string mNotatka = "";
        private int mObcy = 0;
        private int mStatus = 0;
        /// <summary>
        /// Stock as it was loaded, sent as stan_old next to the edited stan.
        /// </summary>
        private decimal mStanOld = 0;
        // Blokuje przeliczanie netto/brutto, gdy pola wypełnia kod.
        private bool mWczytywanie = false;

        /// <summary>
        /// Set to true only after a save and to false by Anuluj or Escape; closing any other way
        /// leaves the previous value, which starts as false.
        /// </summary>
        public bool Zapisane
        {
            get => mZapisane;
            set => mZapisane = value;
        }

        public int ID
        {
            get => m_Id;
            set
            {
                // m_Id is stored even when CzyJestPoId finds no row, so a nonzero ID still leads
                // btZapisz_Click to call Zapisz rather than Dodaj.
                m_Id = value;
                if (value != 0 && mTowar.CzyJestPoId(value))
                {
                    // Without the flag, each price assignment and the cbVat selection would
                    // recompute its partner box, replacing the stored gross prices with computed
                    // ones.
                    mWczytywanie = true;
                    txtKod.Text = mTowar.indeks;
                    txtNazwa.Text = mTowar.nazwa;
                    txtEan.Text = mTowar.ean;
                    txtJm.Text = mTowar.jm;
                    txtPkwiu.Text = mTowar.pkwiu;
                    cbRodzaj.SelectedIndex = mTowar.rodzaj == cTowaryPola.Rodza_USLUGA ? 1 : 0;
                    // Items are matched by slownik id; if none matches, the selection is left as
                    // it was.
                    foreach (DataRowView stawka in cbVat.Items)
                    {
                        if (Convert.ToInt32(stawka["id"]) == mTowar.vat)
                            cbVat.SelectedItem = stawka;
                    }
                    txtCena.Text = mTowar.cena.ToString("0.00");
                    txtCena2.Text = mTowar.cena2.ToString("0.00");
                    txtCena3.Text = mTowar.cena3.ToString("0.00");
                    txtCena4.Text = mTowar.cena4.ToString("0.00");
                    txtCenaB.Text = mTowar.cenaBrutto.ToString("0.00");
                    txtCenaB2.Text = mTowar.cenaBrutto2.ToString("0.00");
                    txtCenaB3.Text = mTowar.cenaBrutto3.ToString("0.00");
                    txtCenaB4.Text = mTowar.cenaBrutto4.ToString("0.00");
                    txtCenaZakupu.Text = mTowar.cenaZakupu.ToString("0.00");
                    txtStan.Text = mTowar.stan.UsuwanieZerZKonca().ToString();
                    cbKosztowy.Checked = mTowar.kosztowy;
                    cbPolowaVat.Checked = mTowar.PolowaVat;
                    cbPodzielnaPlatnosc.Checked = mTowar.podzielnaPlatnosc;
                    // A gtu outside 0..13 falls back to index 0, "brak".
                    cbGtu.SelectedIndex = (mTowar.gtu >= 0 && mTowar.gtu < cbGtu.Items.Count) ? mTowar.gtu : 0;
                    mGw = mTowar.gw;
                    mNotatka = mTowar.notatka;
                    mObcy = mTowar.obcy;
                    mStatus = mTowar.status;
                    mStanOld = mTowar.stan;
                    mWczytywanie = false;
                }
            }
        }

        private void fTowar_Load(object sender, EventArgs e)
        {
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.OdczytaniePozycji();

            // Stan, koszty i połowa VAT są w Pro+, GTU w Pro.
            bool proPlus = mDanePodstawowe.PROPLUS == 1;
            lblStan.Visible = proPlus;
            txtStan.Visible = proPlus;
            cbKosztowy.Visible = proPlus;
            cbPolowaVat.Visible = proPlus;
            lblGtu.Visible = mDanePodstawowe.PRO == 1;
            cbGtu.Visible = mDanePodstawowe.PRO == 1;
            if (m_Id == 0)
                Text = "Nowy towar";
        }

        private void WczytajStawkiVat()
        {
            // Only rows with subtyp=0 are listed, with the default rate first and the rest sorted
            // by name.
            DataTable stawki = mDanePodstawowe.mDB.rs_datatabel("select id, kod, wartosc from slownik where subtyp=0 order by domyslny desc, nazwa");
            cbVat.DataSource = stawki;
            cbVat.DisplayMember = "kod";
            cbVat.ValueMember = "id";
        }

        /// <summary>
        /// Stawka VAT wybranej pozycji jako ułamek (slownik.wartosc, 0.23 dla 23%); stawki opisowe (zw, np) mają 0.
        /// </summary>
        private decimal StawkaVat()
        {
            // A null wartosc gives 0, so for those rates gross equals net.
            if (cbVat.SelectedItem is DataRowView wiersz && wiersz["wartosc"] != DBNull.Value)
                return Convert.ToDecimal(wiersz["wartosc"]);
            return 0;
        }

        private static decimal Liczba(string tekst)
        {
            decimal wynik;
            // Both '.' and ',' become the separator in Przecinek, so "12.5" and "12,5" read alike;
            // on a failed parse wynik stays 0, and an empty box saves as 0.
            decimal.TryParse(tekst.Replace(".", mDanePodstawowe.Przecinek).Replace(",", mDanePodstawowe.Przecinek), out wynik);
            return wynik;
        }

        private void PrzeliczBrutto(TextBox netto, TextBox brutto)
        {
            // Writing brutto.Text fires txtCenaB_TextChanged; the flag makes that nested call
            // return, so the net value is not rewritten. Example: net 100 at 0.23 gives 100 × 1.23
            // = 123.00.
            if (mWczytywanie) return;
            mWczytywanie = true;
            brutto.Text = Math.Round(Liczba(netto.Text) * (1 + StawkaVat()), 2).ToString("0.00");
            mWczytywanie = false;
        }

        private void PrzeliczNetto(TextBox netto, TextBox brutto)
        {
            if (mWczytywanie) return;
            mWczytywanie = true;
            // Example: gross 123 at 0.23 gives 123 / 1.23 = 100.00. Only the box that was not
            // typed in is rounded and rewritten.
            netto.Text = Math.Round(Liczba(brutto.Text) / (1 + StawkaVat()), 2).ToString("0.00");
            mWczytywanie = false;
        }

        private void txtCena_TextChanged(object sender, EventArgs e)
        {
            // All four net boxes share this handler; sender selects the pair to update.
            if (sender == txtCena) PrzeliczBrutto(txtCena, txtCenaB);
            else if (sender == txtCena2) PrzeliczBrutto(txtCena2, txtCenaB2);
            else if (sender == txtCena3) PrzeliczBrutto(txtCena3, txtCenaB3);
            else if (sender == txtCena4) PrzeliczBrutto(txtCena4, txtCenaB4);
        }

        private void txtCenaB_TextChanged(object sender, EventArgs e)
        {
            if (sender == txtCenaB) PrzeliczNetto(txtCena, txtCenaB);
            else if (sender == txtCenaB2) PrzeliczNetto(txtCena2, txtCenaB2);
            else if (sender == txtCenaB3) PrzeliczNetto(txtCena3, txtCenaB3);
            else if (sender == txtCenaB4) PrzeliczNetto(txtCena4, txtCenaB4);
        }

        private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zmiana stawki zachowuje ceny netto i przelicza brutto.
            PrzeliczBrutto(txtCena, txtCenaB);
            PrzeliczBrutto(txtCena2, txtCenaB2);
            PrzeliczBrutto(txtCena3, txtCenaB3);
            PrzeliczBrutto(txtCena4, txtCenaB4);
        }

        private void txtNazwa_Leave(object sender, EventArgs e)
        {
            // Only an empty code is filled: the name is cut to 30 characters, which is txtKod's
            // MaxLength.
            if (string.IsNullOrEmpty(txtKod.Text))
                txtKod.Text = cRozszerzenia.PrzytnijTekst(txtNazwa.Text, 30);
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNazwa.Text.Trim()))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać nazwę towaru!");
                txtNazwa.Focus();
                return;
            }
            // SelectedValue is null when no rate is selected, for example when slownik has no
            // rows.
            if (cbVat.SelectedValue == null)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz wybrać stawkę VAT!");
                cbVat.Focus();
                return;
            }

            // Kod towaru musi być jednoznaczny.
            cTowary sprawdz = new cTowary();
            if (txtKod.Text != "" && sprawdz.CzyJestPoKodzie(txtKod.Text) && sprawdz.id != m_Id)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Towar o kodzie: '" + txtKod.Text + "' istnieje w bazie. Podaj inny.");
                txtKod.Focus();
                return;
            }

            btZapisz.Enabled = false;
            mTowar.nazwa = txtNazwa.Text.Trim();
            mTowar.status = mStatus;
            mTowar.indeks = txtKod.Text;
            mTowar.ean = txtEan.Text;
            mTowar.jm = txtJm.Text;
            mTowar.pkwiu = txtPkwiu.Text;
            mTowar.rodzaj = cbRodzaj.SelectedIndex == 1 ? cTowaryPola.Rodza_USLUGA : cTowaryPola.Rodza_TOWAR;
            mTowar.vat = Convert.ToInt32(cbVat.SelectedValue);
            mTowar.cena = Liczba(txtCena.Text);
            mTowar.cena2 = Liczba(txtCena2.Text);
            mTowar.cena3 = Liczba(txtCena3.Text);
            mTowar.cena4 = Liczba(txtCena4.Text);
            mTowar.cenaBrutto = Liczba(txtCenaB.Text);
            mTowar.cenaBrutto2 = Liczba(txtCenaB2.Text);
            mTowar.cenaBrutto3 = Liczba(txtCenaB3.Text);
            mTowar.cenaBrutto4 = Liczba(txtCenaB4.Text);
            mTowar.stan = Liczba(txtStan.Text);
            mTowar.stan_old = mStanOld;
            mTowar.kosztowy = cbKosztowy.Checked;
            mTowar.PolowaVat = cbPolowaVat.Checked;
            mTowar.podzielnaPlatnosc = cbPodzielnaPlatnosc.Checked;
            // With no selection, SelectedIndex is -1 and 0 is stored.
            mTowar.gtu = cbGtu.SelectedIndex < 0 ? 0 : cbGtu.SelectedIndex;
            mTowar.gw = mGw;
            mTowar.notatka = mNotatka;
            mTowar.obcy = mObcy;

            if (m_Id != 0)
            {
                mTowar.Zapisz(m_Id);
            }
            else
            {
                mTowar.Dodaj();
                // Stored so the caller can read the new record's ID after the form closes.
                m_Id = mTowar.id_insert;
            }
            Zapisane = true;
            btZapisz.Enabled = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void fTowar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether the record was saved or cancelled.
            ObslugaFormy ff = new ObslugaFormy(this, nazwaFormy);
            ff.ZapiszPozycji();
        }

        private void fTowar_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the constructor, lets the form see Escape before the focused
            // control. Escape runs the same path as Anuluj, so Zapisane becomes false.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btAnuluj_Click(sender, e);
            }
        }
    }
}
