/*
 * Records a payment against one document, entered as an amount in txtZaplacono, and keeps lPo
 * equal to the outstanding amount in lDo minus that amount as the user types. Window_Loaded reads
 * the document and chooses between a plain "Wystaw" button and separate cash and bank buttons with
 * a payment date. In the plain mode btKasa only updates the paid total on the document row. In
 * finance mode btKasa or btBank insert a cFinanse header and then a cFinansePoz line linked to its
 * new id. btBank also computes interest for late payment and runs everything in one database
 * transaction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fOplacWPF : Window
    {
        private int iddok;
        /// <summary>
        /// Both fields are filled in Window_Loaded; Brutto is the document total that btKasa
        /// compares the new paid total against.
        /// </summary>
        decimal kurs;
        decimal Brutto;
        private readonly string nazwaFormy = "oplac";

        public fOplacWPF(int id)
        {
            iddok = id;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var o = new ObslugaFormyWPF(this, nazwaFormy);
            o.OdczytaniePozycji();

            // Finance mode needs all three conditions: PROPLUS equal to 1, a document type with
            // finanse equal to 1, and WlaczFinanse switched on. btKasa checks the same three
            // conditions in negated form to choose its branch.
            if (iddok != 0)
            {
                cDok d = new cDok();
                d.CzyJestDokumentPoId(iddok);
                cTypDok t = new cTypDok(d.typ);
                this.txtZaplacono.Focus();

                if (mDanePodstawowe.PROPLUS == 1 && t.finanse == 1 && mDanePodstawowe.WlaczFinanse)
                {
                    btKasa.Content = "Kasa";
                    btBank.Visibility = Visibility.Visible;
                    lblData.Visibility = Visibility.Visible;
                    txtData.Visibility = Visibility.Visible;
                }
                else
                {
                    btKasa.Content = "Wystaw";
                    btBank.Visibility = Visibility.Collapsed;
                    lblData.Visibility = Visibility.Collapsed;
                    txtData.Visibility = Visibility.Collapsed;
                }
            }

            if (iddok != 0)
            {
                cDok d = new cDok();
                d.CzyJestDokumentPoId(iddok);
                // Outstanding amount, e.g. brutto 123.00 with 23.00 already paid gives "100.00";
                // lPo then starts at the same value because the entered amount is 0.
                lDo.Text = (d.brutto - d.zaplacono).ToString("0.00");
                this.Brutto = d.brutto;
                txtZaplacono.Text = "0";
                this.kurs = d.kurs;

                decimal bDo = 0;
                try { bDo = Convert.ToDecimal(txtZaplacono.Text); } catch { bDo = 0; }
                decimal bPo = 0;
                try { bPo = Convert.ToDecimal(lDo.Text); } catch { bPo = 0; }
                lPo.Text = (bPo - bDo).ToString("0.00");
            }
            else
            {
                // Without a document id there is nothing to pay, so the window closes.
                this.Close();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            var o = new ObslugaFormyWPF(this, nazwaFormy);
            o.ZapiszPozycji();
        }

        private void txtZaplacono_TextChanged(object sender, TextChangedEventArgs e)
        {
            PrzeliczZaplacono();
        }

        private void txtZaplacono_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal bDo = 0;
            // Parsing, formatting to two decimals and parsing again rounds the entry, e.g. 12.3456
            // becomes 12.35; text that does not parse in the current culture becomes 0.
            try { bDo = Convert.ToDecimal(Convert.ToDecimal(txtZaplacono.Text).ToString("0.00")); } catch { bDo = 0; }
            txtZaplacono.Text = bDo.ToString();
            decimal bPo = 0;
            try { bPo = Convert.ToDecimal(lDo.Text); } catch { bPo = 0; }
            lPo.Text = (bPo - bDo).ToString("0.00");
        }

        private void txtZaplacono_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            PrzeliczZaplacono();
        }

        /// <summary>
        /// TextChanged and KeyUp both call this; unparsable text in either field counts as 0, so
        /// lPo shows the other value unchanged.
        /// </summary>
        private void PrzeliczZaplacono()
        {
            decimal bDo = 0;
            try { bDo = Convert.ToDecimal(txtZaplacono.Text); } catch { bDo = 0; }
            decimal bPo = 0;
            try { bPo = Convert.ToDecimal(lDo.Text); } catch { bPo = 0; }
            lPo.Text = (bPo - bDo).ToString("0.00");
        }

        // ANULUJ
        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btBank_Click(object sender, RoutedEventArgs e)
        {
            // The transaction starts outside the try; on success it is committed, even when
            // nothing was written, and on any exception it is rolled back and the error is shown.
            mDanePodstawowe.mDB.RozpocznijTransakcje();
            try
            {
                if (Convert.ToDecimal(txtZaplacono.Text) != 0 && mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse)
                {
                    cDok d = new cDok();
                    d.CzyJestDokumentPoId(iddok);
                    cTypDok t = new cTypDok(d.typ);
                    int typ = t.rodzaj;
                    string PrzelewZeRejestru;

                    // The register depends on the sign of the entry and the document's rodzaj: for
                    // rodzaj 0 a positive amount selects "BP" and a negative one "BW"; for any
                    // other rodzaj the choice is reversed.
                    if (t.rodzaj == 0)
                    {
                        if (Convert.ToDecimal(txtZaplacono.Text) < 0) PrzelewZeRejestru = "BW";
                        else PrzelewZeRejestru = "BP";
                    }
                    else
                    {
                        if (Convert.ToDecimal(txtZaplacono.Text) < 0) PrzelewZeRejestru = "BP";
                        else PrzelewZeRejestru = "BW";
                    }

                    cFinansePoz finansePoz = new cFinansePoz();
                    // The amount is rounded to two decimals; for rodzaj 1 the sign is dropped,
                    // because the sign is already expressed by the register choice.
                    decimal kwotaPrzelewu = Convert.ToDecimal(Convert.ToDecimal(txtZaplacono.Text).ToString("0.00"));
                    if (typ == 1) kwotaPrzelewu = Math.Abs(kwotaPrzelewu);

                    cTypDok tDok = new cTypDok(PrzelewZeRejestru);
                    cKontrahent kontrahent = new cKontrahent();
                    kontrahent.id = d.idKontrahent;
                    kontrahent.CzyJest();

                    cFinanse finanse = new cFinanse();
                    finanse.idK = d.idKontrahent;
                    finanse.kodK = kontrahent.KodPocztowy;
                    finanse.kodPoczt = kontrahent.KodPocztowy;
                    finanse.miasto = kontrahent.miejscowosc;
                    finanse.nip = kontrahent.nip;
                    finanse.pesel = kontrahent.pesel;
                    finanse.regon = kontrahent.regon;
                    finanse.ulica = kontrahent.ulica;
                    finanse.nrDomu = kontrahent.nrDomu;
                    finanse.nrLokalu = kontrahent.nrLokalu;
                    finanse.nipPrefixUE = kontrahent.nipPrefixUE;
                    finanse.krs = kontrahent.krs;
                    finanse.nazwaK = kontrahent.nazwa;

                    cFirma firma = new cFirma();
                    // The place of issue is the company's wystawienie field, or its town when that
                    // field is empty.
                    if (string.IsNullOrEmpty(firma.wystawienie)) finanse.miejsce = firma.miejscowosc;
                    else finanse.miejsce = firma.wystawienie;

                    finanse.kwota = kwotaPrzelewu;
                    finanse.rozliczono = kwotaPrzelewu;
                    finanse.doRozliczenia = 0;
                    finanse.rozlicz = true;
                    
                    finanse.opis = !string.IsNullOrEmpty(d.nrDokDostawcy) ? d.nrDokDostawcy + " (" + d.nazwa + ")" : d.nazwa;

                    // Under "BW" the header gets subTyp 1, and for rodzaj 1 its amounts are
                    // negated: an entry of 50 on a rodzaj 1 document selects "BW" and stores kwota
                    // -50.
                    if (PrzelewZeRejestru == "BW")
                    {
                        finanse.subTyp = 1;
                        if (typ == 1)
                        {
                            finanse.kwota = 0 - kwotaPrzelewu;
                            finanse.rozliczono = 0 - kwotaPrzelewu;
                            finanse.doRozliczenia = 0;
                        }
                    }

                    finanse.data = txtData.SelectedDate ?? DateTime.Now;
                    finanse.typ = tDok.id;
                    finanse.wystawil = d.wystawil;
                    // The header must be inserted and then reloaded by its insert id before the
                    // line can take its id as poz_f_id.
                    finanse.Dodaj();
                    finanse.CzyJest(finanse.id_insert);
                    int id_finanse = finanse.id;

                    finansePoz.poz_f_id = id_finanse;
                    // Documents of rodzaj 1 are linked through koszt_id, all others through
                    // dok_id; the unused link is set to 0.
                    if (typ == 1)
                    {
                        finansePoz.koszt_id = d.id;
                        finansePoz.dok_id = 0;
                    }
                    else
                    {
                        finansePoz.dok_id = d.id;
                        finansePoz.koszt_id = 0;
                    }

                    finansePoz.nazwa = !string.IsNullOrEmpty(d.nrDokDostawcy) ? d.nrDokDostawcy + " (" + d.nazwa + ")" : d.nazwa;
                    finansePoz.termin = d.termin;
                    finansePoz.data = d.wyst;

                    if (typ == 1)
                    {
                        if (PrzelewZeRejestru == "BW")
                        {
                            // For rodzaj 1 under "BW" the line holds the negated outstanding
                            // amount, e.g. brutto 200 with 50 paid gives -150, and rozliczono is
                            // the negated payment.
                            finansePoz.kwota = -(d.brutto - Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00")));
                            finansePoz.rozliczono = -kwotaPrzelewu;
                        }
                        else
                        {
                            finansePoz.kwota = Math.Abs(d.brutto) + Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00"));
                            finansePoz.rozliczono = kwotaPrzelewu;
                        }
                    }
                    else
                    {
                        // For a non-negative total the line amount is brutto minus the rounded
                        // paid sum, e.g. 200 - 50 = 150; for a negative total the paid sum is
                        // added instead.
                        if (d.brutto >= 0) finansePoz.kwota = d.brutto - Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00"));
                        else finansePoz.kwota = d.brutto + Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00"));
                        finansePoz.rozliczono = kwotaPrzelewu;
                    }

                    // The day count is the payment date, or today when none is picked, minus the
                    // due date; Convert.ToInt32 rounds the fractional days to the nearest integer,
                    // with ties going to the even number.
                    int dni = Convert.ToInt32(((txtData.SelectedDate ?? DateTime.Now) - Convert.ToDateTime(d.termin)).TotalDays);
                    decimal suma = 0;
                    if (dni > 0)
                    {
                        // Interest is charged only for days past the due date, e.g. 1000 paid 10
                        // days late gives 1000 * 0.13 / 365 * 10 = 3.5616…, stored as 3.56; on or
                        // before the due date it stays 0.
                        suma = Convert.ToDecimal((Convert.ToDecimal(kwotaPrzelewu) * 0.13m / 365 * dni).ToString("0.00"));
                    }
                    finansePoz.suma_odsetek = suma;
                    finansePoz.Dodaj();
                }
                mDanePodstawowe.mDB.ZatwierdzTransakcje();
                this.Close();
            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.AnulujTransakcje();
                cFunkcje.OknoWiadomosciBlad("Nie można zapisać do bazy: " + ex.Message);
            }
        }

        private void btKasa_Click(object sender, RoutedEventArgs e)
        {
            cDok d = new cDok();
            // An amount of zero writes nothing and only closes the window.
            if (Convert.ToDecimal(txtZaplacono.Text) != 0)
            {
                d.CzyJestDokumentPoId(iddok);
                cTypDok t = new cTypDok(d.typ);

                if (mDanePodstawowe.PROPLUS == 0 || t.finanse == 0 || !mDanePodstawowe.WlaczFinanse)
                {
                    decimal bP = 0;
                    // The new paid total adds the rounded entry to what the document already had
                    // paid, e.g. 40 + 60 = 100.
                    bP = d.zaplacono + Convert.ToDecimal(Convert.ToDecimal(txtZaplacono.Text).ToString("0.00"));
                    string sql = null;

                    int zaplacony = 0;
                    // The paid flag is set only when the new total exactly equals Brutto as read
                    // at load time; overpaying or paying less leaves it at 0.
                    if (bP == Brutto) zaplacony = 1;

                    // On MySQL the decimal separator held in Przecinek is replaced by a dot, so
                    // the literal keeps the dot as its decimal separator.
                    sql = "update dok set zaplacony='" + zaplacony.ToString() + "', zaplacono='" + (mDanePodstawowe.MySql == 1 ? bP.ToString().Replace(mDanePodstawowe.Przecinek, ".") : bP.ToString()) + "'";
                    sql += " where id=" + iddok.ToString();
                    mDanePodstawowe.mDB.querySql(sql);
                }
                else
                {
                    cTypDok typDok = new cTypDok(d.typ);
                    int typ = typDok.rodzaj;
                    string PrzelewZeRejestru;

                    // Same as the bank path but with the cash registers: for rodzaj 0 a positive
                    // amount selects "KP" and a negative one "KW", and for any other rodzaj the
                    // choice is reversed.
                    if (typDok.rodzaj == 0)
                    {
                        if (Convert.ToDecimal(txtZaplacono.Text) < 0) PrzelewZeRejestru = "KW";
                        else PrzelewZeRejestru = "KP";
                    }
                    else
                    {
                        if (Convert.ToDecimal(txtZaplacono.Text) < 0) PrzelewZeRejestru = "KP";
                        else PrzelewZeRejestru = "KW";
                    }

                    cFinansePoz finansePoz = new cFinansePoz();
                    decimal kwotaPrzelewu = Convert.ToDecimal(Convert.ToDecimal(txtZaplacono.Text).ToString("0.00"));
                    if (typ == 1) kwotaPrzelewu = Math.Abs(kwotaPrzelewu);

                    cTypDok tDok = new cTypDok(PrzelewZeRejestru);
                    cKontrahent kontrahent = new cKontrahent();
                    kontrahent.id = d.idKontrahent;
                    kontrahent.CzyJest();

                    cFinanse finanse = new cFinanse();
                    finanse.idK = d.idKontrahent;
                    finanse.kodK = kontrahent.KodPocztowy;
                    finanse.kodPoczt = kontrahent.KodPocztowy;
                    finanse.miasto = kontrahent.miejscowosc;
                    finanse.nip = kontrahent.nip;
                    finanse.pesel = kontrahent.pesel;
                    finanse.regon = kontrahent.regon;
                    finanse.ulica = kontrahent.ulica;
                    finanse.nrDomu = kontrahent.nrDomu;
                    finanse.nrLokalu = kontrahent.nrLokalu;
                    finanse.nipPrefixUE = kontrahent.nipPrefixUE;
                    finanse.krs = kontrahent.krs;
                    finanse.nazwaK = kontrahent.nazwa;

                    cFirma firma = new cFirma();
                    if (string.IsNullOrEmpty(firma.wystawienie)) finanse.miejsce = firma.miejscowosc;
                    else finanse.miejsce = firma.wystawienie;

                    finanse.kwota = kwotaPrzelewu;
                    finanse.rozliczono = kwotaPrzelewu;
                    finanse.doRozliczenia = 0;
                    finanse.rozlicz = true;
                    
                    finanse.opis = !string.IsNullOrEmpty(d.nrDokDostawcy) ? d.nrDokDostawcy + " (" + d.nazwa + ")" : d.nazwa;

                    // Under "KW" the header gets subTyp 1, and rodzaj 1 amounts are negated, in
                    // the same way as "BW" in btBank.
                    if (PrzelewZeRejestru == "KW")
                    {
                        finanse.subTyp = 1;
                        if (typ == 1)
                        {
                            finanse.kwota = 0 - kwotaPrzelewu;
                            finanse.rozliczono = 0 - kwotaPrzelewu;
                            finanse.doRozliczenia = 0;
                        }
                    }

                    finanse.data = txtData.SelectedDate ?? DateTime.Now;
                    finanse.typ = tDok.id;
                    finanse.wystawil = d.wystawil;
                    finanse.Dodaj();
                    // The header is reloaded by mId_insert here, while btBank reloads it by
                    // id_insert.
                    finanse.CzyJest(finanse.mId_insert);
                    int id_finanse = finanse.id;

                    finansePoz.poz_f_id = id_finanse;
                    if (typ == 1)
                    {
                        finansePoz.koszt_id = d.id;
                        finansePoz.dok_id = 0;
                    }
                    else
                    {
                        finansePoz.dok_id = d.id;
                        finansePoz.koszt_id = 0;
                    }

                    finansePoz.nazwa = !string.IsNullOrEmpty(d.nrDokDostawcy) ? d.nrDokDostawcy + " (" + d.nazwa + ")" : d.nazwa;
                    finansePoz.termin = d.termin;
                    finansePoz.data = d.wyst;

                    // The line amounts follow the same rules as btBank, but this path sets no
                    // interest.
                    if (typ == 1)
                    {
                        if (PrzelewZeRejestru == "KW")
                        {
                            finansePoz.kwota = -(d.brutto - Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00")));
                            finansePoz.rozliczono = -kwotaPrzelewu;
                        }
                        else
                        {
                            finansePoz.kwota = Math.Abs(d.brutto) + Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00"));
                            finansePoz.rozliczono = kwotaPrzelewu;
                        }
                    }
                    else
                    {
                        if (d.brutto >= 0) finansePoz.kwota = d.brutto - Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00"));
                        else finansePoz.kwota = d.brutto + Convert.ToDecimal(Convert.ToDecimal(d.zaplacono).ToString("0.00"));
                        finansePoz.rozliczono = kwotaPrzelewu;
                    }
                    finansePoz.Dodaj();
                }
            }
            this.Close();
        }

        private void lDo_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clicking the outstanding amount copies it into the paid field, so lPo drops to 0.00.
            txtZaplacono.Text = lDo.Text;
            PrzeliczZaplacono();
        }

        private void Control_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter moves focus to the next control, and marking the key handled stops it from
                // being routed further.
                System.Windows.Input.TraversalRequest request = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                (System.Windows.Input.Keyboard.FocusedElement as UIElement)?.MoveFocus(request);
                e.Handled = true;
            }
        }
    }
}
