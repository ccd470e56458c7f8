/*
 * Handles field events of a sales document form. Leaving the date and rate fields tidies their
 * text, and the price-mode switch picks which sale-price grid column is shown. A whole-document
 * discount can be applied, and document numbers are assigned and checked against stored documents.
 * Exchange rates are fetched from a WPF window, the payment and advance tables are filled, and
 * JPK_VAT flags are kept in the string array aOznaczenie_jpk_vat, whose positions come from
 * mDanePodstawowe. Most handlers that change rate, currency, price mode or discounts end by
 * calling Przelicz. Each flag change is saved through Oznaczenie_jpk_vat_zapis, which rebuilds
 * mOznaczenie_jpk_vat and its label.
 */
#region biblioteki

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using ZaldeVel.Sprzedaz.Numeracja;
using Windows = System.Windows;
using FormClosedEventArgs = System.Windows.Forms.FormClosedEventArgs;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Panel = System.Windows.Forms.Panel;
using System.Runtime.InteropServices.ComTypes;

#endregion

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// Rewrites the typed date in the current culture's short-date form. Any text
        /// Convert.ToDateTime cannot parse, including an empty field, is silently replaced with
        /// today's date instead of being reported.
        /// </summary>
        private void txtZdnia_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime d = Convert.ToDateTime(txtZdnia.Text);
                txtZdnia.Text = d.ToShortDateString();
            }
            catch
            {
                txtZdnia.Text = DateTime.Now.Date.ToShortDateString();
            }
        }

        /// <summary>
        /// An empty rate or exactly "0" becomes "1", so the Convert.ToDecimal below never sees an
        /// empty string. Przelicz runs only when the value differs from mKursPoprzedni: typing 4.30
        /// over a stored 4.30 skips it, while 4.31 triggers it.
        /// </summary>
        private void txtKurs_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
            {
                txtKurs.Text = "1";
            }

            if (mKursPoprzedni != Convert.ToDecimal(txtKurs.Text))
            {
                Przelicz();
            }
        }

        /// <summary>
        /// Index 1 shows colSprzedazB and hides colSprzedaz, setting czyBrutto to false. Any other
        /// index does the reverse and sets czyBrutto to true. The other four price and value
        /// columns stay visible in both branches.
        /// </summary>
        private void cbCzyBrutto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_nettoczybrutto.SelectedIndex == 1)
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colSprzedazB"].Visible = true;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
                czyBrutto = false;
            }
            else
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colSprzedazB"].Visible = false;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
                czyBrutto = true;
            }

            // Przelicz is skipped while ds_dane is null or has no rows, so switching the mode on
            // an empty document only changes which columns are shown.
            if (ds_dane != null && ds_dane.Rows.Count > 0)
            {
                Przelicz();
            }
        }

        /// <summary>
        /// Scans typyDokumentow record by record for the first whose Skrot equals typ and returns
        /// its id. If nothing matches, it returns 0. If moving to the first record throws, a new
        /// cTypDok(0) is created and refreshed before the scan.
        /// </summary>
        protected int JakiTyp(string typ)
        {
            int zwrot = 0;

            //wyszukanie typu dokumnetu
            try
            {
                typyDokumentow.pierwszyRekord();
            }
            catch
            {
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                typyDokumentow.pierwszyRekord();
            }

            // The loop stops either on a match or once czyPoczatek() reports true after
            // nastepnyRekord.
            while (!typyDokumentow.czyPoczatek())
            {
                if (typyDokumentow.Skrot == typ)
                {
                    //jest typ
                    zwrot = typyDokumentow.id;
                    break;
                }

                typyDokumentow.nastepnyRekord();
            }

            return zwrot;
        }

        private void fDokument_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window position first, then the widths of thirteen named grid columns as
            // "name:width" pairs joined with ";" (for example "colLp:40;colNazwa:250;…"). They are
            // stored for the current user under nazwaFormy + "_columns", and Odswiez reloads the
            // parameters afterwards.
            ObslugaFormy jm = new ObslugaFormy(this, nazwaFormy);
            jm.ZapiszPozycji();
            List<string> Kolumn = new List<string>();
            Kolumn.Add("colLp:" + Grid.Columns["colLp"].Width.ToString());
            Kolumn.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            Kolumn.Add("colKod:" + Grid.Columns["colKod"].Width.ToString());
            Kolumn.Add("colIlosc:" + Grid.Columns["colIlosc"].Width.ToString());
            Kolumn.Add("colJm:" + Grid.Columns["colJm"].Width.ToString());
            Kolumn.Add("colCena:" + Grid.Columns["colCena"].Width.ToString());
            Kolumn.Add("colCenaB:" + Grid.Columns["colCenaB"].Width.ToString());
            Kolumn.Add("colVat:" + Grid.Columns["colVat"].Width.ToString());
            Kolumn.Add("colRabat:" + Grid.Columns["colRabat"].Width.ToString());
            Kolumn.Add("colSprzedaz:" + Grid.Columns["colSprzedaz"].Width.ToString());
            Kolumn.Add("colSprzedazB:" + Grid.Columns["colSprzedazB"].Width.ToString());
            Kolumn.Add("colWartosc:" + Grid.Columns["colWartosc"].Width.ToString());
            Kolumn.Add("colWartoscB:" + Grid.Columns["colWartoscB"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", Kolumn.ToArray()), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Does nothing until CzyDanePrzepisane is true and a client is chosen (idK non-zero). The
        /// typed sequence number, or 0 if it is not an integer, is turned into a full number for
        /// the issue date, and that number is then checked against stored documents.
        /// </summary>
        protected virtual void txtNr_Leave(object sender, EventArgs e)
        {
            if (!CzyDanePrzepisane) return;
            if (idK == 0) return; //klient musi być wybrany

            int nowytNr = NumerZPolaTeksowego();

            NowyNumerDokumemtu(Convert.ToDateTime(txtDataWy.Text), nowytNr);

            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }

        /// <summary>
        /// Ustawienie kolejnego numeru faktury
        /// </summary>
        /// <param name="dataWystawienia"></param>
        /// <param name="nowyNr"></param>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            // Builds the number for document type Typ and the given date. txtNrDok receives the
            // full document number, while txtNr and mNumeracja receive the current sequence part,
            // so the three stay consistent.
            KolejnyNumerDokumentu Numer = new KolejnyNumerDokumentu(Typ, dataWystawienia);
            Numer.NowyNumerDokumentu(nowyNr);

            txtNrDok.Text = Numer.NumerDokumentu;
            txtNr.Text = Numer.NumerBierzacy;
            mNumeracja = Numer.NumerBierzacy;
        }

        /// <summary>
        /// Re-reads txtNr, which NowyNumerDokumemtu has just rewritten, so nowytNr is the sequence
        /// part that was assigned. When CzyJestIdPoNumerze finds a stored document with the full
        /// number (non-zero id), the user is warned and KolejnyNumer is asked for a number based on
        /// that value.
        /// </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            int nowytNr = NumerZPolaTeksowego();

            cDok obj = new cDok();
            var idDokumentu = obj.CzyJestIdPoNumerze(txtNrDok.Text);
            if (idDokumentu != 0)
            {
                // numer jest niepoprawny
                cFunkcje.OknoWiadomosciOstrzezenie(
                    "Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                KolejnyNumerDokumentu(nowytNr);
            }
        }

        /// <summary>
        /// Same outputs as NowyNumerDokumemtu, but it goes through KolejnyNumer and always takes
        /// the date from txtDataWy.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            KolejnyNumerDokumentu Numer = new KolejnyNumerDokumentu(Typ, Convert.ToDateTime(txtDataWy.Text));
            Numer.KolejnyNumer(numerDokumentu);

            txtNrDok.Text = Numer.NumerDokumentu;
            txtNr.Text = Numer.NumerBierzacy;
            mNumeracja = Numer.NumerBierzacy;
        }

        /// <summary>
        /// Any text Convert.ToInt32 rejects returns 0: empty, "12a", or a value above int.MaxValue,
        /// whose OverflowException is also swallowed. Callers therefore cannot tell "0" from
        /// invalid input.
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int zwrot = 0;

            try
            {
                zwrot = Convert.ToInt32(txtNr.Text);
            }
            catch
            {
            }

            return zwrot;
        }

        #region Płatności

        /// <summary>
        /// Only unlocks txtZaplacono for editing; the menu holding this item is opened by
        /// Zapłacono_MouseDown.
        /// </summary>
        private void poprawZapłaconoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtZaplacono.Enabled = true;
        }

        /// <summary>
        /// Opens the context menu on a right click, and only when PROPLUS is 1. On a network
        /// install (LAN 1) for a non-admin user, bit 4 of p_FINANSE is also required: 6 (binary
        /// 110) passes, 3 (binary 011) does not. Without LAN, or for an admin, no bit is checked.
        /// </summary>
        private void Zapłacono_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && mDanePodstawowe.PROPLUS == 1)
            {
                //uprawnienia
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    //na sieci
                    if ((mDanePodstawowe.p_FINANSE & 4) == 4)
                    {
                        Point pociont = new Point(e.X, e.Y);

                        //Show the context menu.
                        contextMenuStrip1.Show((Control)sender, pociont);
                    }
                }
                else
                {
                    Point pociont = new Point(e.X, e.Y);

                    //Show the context menu.
                    contextMenuStrip1.Show((Control)sender, pociont);
                }
            }
        }

        #endregion

        /// <summary>
        /// Calls Przelicz on every leave, even when the currency was not changed. txtKurs_Leave, by
        /// contrast, compares with mKursPoprzedni first.
        /// </summary>
        private void cbWaluta_Leave(object sender, EventArgs e)
        {
            // operacja na Kursy czyli jednostki waluty
            Przelicz();
        }

        /// <summary>
        /// After the dialog returns Ok, every row gets the same percent in colRabat. colSprzedaz
        /// and colSprzedazB are recomputed from colCena and colCenaB as price × (1 − percent/100),
        /// and Przelicz runs once at the end. When Ok is false the grid is left untouched.
        /// </summary>
        private void btRabatCałościowy_Click(object sender, EventArgs e)
        {
            fDodajRabatCalosciowy rabat = new fDodajRabatCalosciowy();
            rabat.ShowDialog();

            decimal rpr = 0;
            decimal rcena = 0;
            decimal cbcena = 0;

            if (rabat.Ok == true)
            {
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    rcena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                    cbcena = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);

                    Grid.Rows[i].Cells["colRabat"].Value = rabat.Procent;
                    rpr = rabat.Procent;
                    // The ToString(Mask) and Convert.ToDecimal round trip rounds to the mask's
                    // precision before storing. With a two-decimal mask, 99.99 at 7% gives
                    // 92.9907, which is stored as 92.99.
                    Grid.Rows[i].Cells["colSprzedaz"].Value = Convert.ToDecimal((rcena * (1 - rpr / 100)).ToString(mDanePodstawowe.Mask));
                    Grid.Rows[i].Cells["colSprzedazB"].Value = Convert.ToDecimal((cbcena * (1 - rpr / 100)).ToString(mDanePodstawowe.Mask));
                }

                Przelicz();
            }
        }

        /// <summary>
        /// Plain Enter sets enter to true, sends Tab and marks the key handled; txtOpis_KeyPress
        /// then sees enter true and drops the Enter character. Shift+Enter sets enter to false, so
        /// the line break reaches the text box.
        /// </summary>
        private void txtOpis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (e.KeyCode == Keys.Enter && e.Shift == true)
                {
                    enter = false;
                }
                else
                {
                    enter = true;
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter is turned into Tab so the user moves through fields with Enter. Marking the key
        /// handled keeps the control from processing the Enter character itself.
        /// </summary>
        private void cbxMc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Same Enter-to-Tab handling as cbxMc_KeyPress.
        /// </summary>
        private void cbCzyBrutto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbMarza_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Same Enter-to-Tab handling; the focus change then fires txtKurs_Leave, which normalises
        /// the rate.
        /// </summary>
        private void txtKurs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbBezKursu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void chbBezTerminu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Works only as the second half of txtOpis_KeyDown, which decides through the shared enter
        /// flag whether this Enter character is swallowed.
        /// </summary>
        private void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 && enter == true)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the WPF note window with the MDI main window as its owner.
        /// EnableModelessKeyboardInterop lets it receive keyboard input when shown from WinForms.
        /// The note and the document number are passed in. mNotatka and the icon change only when
        /// the window reports Zapisane.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {
            fNotatkaWPF tNotatka = new fNotatkaWPF();
            var helper = new WindowInteropHelper(tNotatka);
            helper.Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop(tNotatka);

            tNotatka.Notatka = mNotatka;
            tNotatka.Tytul = txtNrDok.Text;

            // The icon is set before the dialog opens so it shows the note state at the moment the
            // window appears.
            if (mNotatka != "")
            {
                btNotatka.Image = Resources.icon_notatka_edit;
            }
            else
            {
                btNotatka.Image = Resources.icon_notatka;
            }

            tNotatka.ShowDialog();
            if (tNotatka.Zapisane)
            {
                mNotatka = tNotatka.Notatka;
                if (mNotatka != "")
                {
                    btNotatka.Image = Resources.icon_notatka_edit;
                }
                else
                {
                    btNotatka.Image = Resources.icon_notatka;
                }
            }
        }

        /// <summary>
        /// While the button is held, the "2" variant of the matching icon is shown;
        /// btNotatka_MouseUp restores the normal one. Either way the choice follows whether
        /// mNotatka is empty.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = Resources.icon_notatka_edit2;
            }
            else
            {
                btNotatka.Image = Resources.icon_notatka2;
            }
        }

        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = Resources.icon_notatka_edit;
            }
            else
            {
                btNotatka.Image = Resources.icon_notatka;
            }
        }

        /// <summary>
        /// When automatic rates are enabled, the rate comes from KursAutomatyczny. Otherwise only
        /// an empty or "0" rate is replaced with "1", and no recalculation is triggered on this
        /// path.
        /// </summary>
        private void wybierzKurs()
        {
            if (mDanePodstawowe.czyKursAutomatycznieDoFaktury)
            {
                KursAutomatyczny();
            }
            else
            {
                // else OK opcja standardowa bez kursu automatycznego
                if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
                {
                    txtKurs.Text = "1";
                }
            }
        }

        /// <summary>
        /// The WPF rate window of wybierzKurs. Kept apart like OknoZaplacono so that the path
        /// without automatic rates does not need WPF (Mono has none).
        /// </summary>
        private void KursAutomatyczny()
        {
            // The rate window is never shown here. It loads rates for the currency and sale date,
            // selects the first one, and an empty result falls back to "1", so WpiszKursIPrzelicz
            // always receives a non-empty rate.
            fWyberzKursWPF wkurs = new fWyberzKursWPF(cbWaluta.Text, Convert.ToDateTime(txtDataSp.Text));
            wkurs.Wczytaj();
            wkurs.WybierzPierwszy();
            string mkurs = (wkurs.Kurs == "" ? "1" : wkurs.Kurs);
            WpiszKursIPrzelicz(mkurs, wkurs.Data);
        }

        /// <summary>
        /// Shows the same rate window modally, owned by this form rather than the MDI window. If it
        /// returns an empty Kurs, WpiszKursIPrzelicz leaves the rate and date fields untouched.
        /// </summary>
        private void btKurs_Click(object sender, EventArgs e)
        {
            fWyberzKursWPF wkurs = new fWyberzKursWPF(cbWaluta.Text, Convert.ToDateTime(txtDataSp.Text));
            wkurs.Wczytaj();
            WindowInteropHelper helper = new WindowInteropHelper(wkurs);
            helper.Owner = this.Handle;
            ElementHost.EnableModelessKeyboardInterop(wkurs);

            wkurs.ShowDialog();
            WpiszKursIPrzelicz(wkurs.Kurs, wkurs.Data);
        }

        /// <summary>
        /// For a non-empty rate it writes the rate and its date, then applies the same "1" fallback
        /// and mKursPoprzedni comparison as txtKurs_Leave. Przelicz therefore runs only on a real
        /// change.
        /// </summary>
        private void WpiszKursIPrzelicz(string mkurs, string mdata)
        {
            if (mkurs != "")
            {
                txtKurs.Text = mkurs;
                txtZdnia.Text = mdata;
                if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
                {
                    txtKurs.Text = "1";
                }

                if (mKursPoprzedni != Convert.ToDecimal(txtKurs.Text))
                {
                    Przelicz();
                }
            }
        }

        /// <summary>
        /// The button caption is the only state: "Pozycje" means the payments panel is showing. A
        /// click swaps panel and grid visibility, the item buttons and the caption together, so all
        /// of them must be changed in step.
        /// </summary>
        private void btPlatnosci_Click(object sender, EventArgs e)
        {
            if (btPlatnosci.Text == "Pozycje")
            {
                btDodaj.Visible = true;
                btZmien.Visible = true;
                btUsun.Visible = true;
                btRabatCalosciowy.Visible = true;
                btPlatnosci.Text = "Płatności";
                panelPlatnosci.Visible = false;
                Grid.Visible = true;
            }
            else
            {
                btDodaj.Visible = false;
                btZmien.Visible = false;
                btUsun.Visible = false;
                btRabatCalosciowy.Visible = false;
                btPlatnosci.Text = "Pozycje";
                panelPlatnosci.Visible = true;
                Grid.Visible = false;
            }
        }

        /// <summary>
        /// Builds the payments table from finanse_poz rows joined to their finanse header where
        /// dok_id or koszt_id equals m_Id, newest header first. The columns are added in the order
        /// id, numer, data, kwota, opis, rejestr, which sets their order in tabelkaPlatnosci.
        /// </summary>
        private void WypelnijPlatnosci()
        {
            tTabelap = new DataTable("Customers");

            DataColumn kolumna1 = new DataColumn("id", typeof(int));
            DataColumn kolumna2 = new DataColumn("opis", typeof(string));
            DataColumn kolumna3 = new DataColumn("numer", typeof(string));
            DataColumn kolumna4 = new DataColumn("rejestr", typeof(string));
            DataColumn kolumna5 = new DataColumn("data", typeof(System.DateTime));
            DataColumn kolumna6 = new DataColumn("kwota", typeof(decimal));

            tTabelap.Columns.Add(kolumna1);
            tTabelap.Columns.Add(kolumna3);
            tTabelap.Columns.Add(kolumna5);
            tTabelap.Columns.Add(kolumna6);
            tTabelap.Columns.Add(kolumna2);
            tTabelap.Columns.Add(kolumna4);

            DataRow row = null;

            IZestawRekordowService ds_finanse = new ZestawRekordowService("select finanse.id, finanse.nazwa as numer, nazwa_dok, poz_rozliczono, data, opis " +
                " from ((finanse_poz) " +
                " inner join finanse on finanse.id=finanse_poz.poz_f_id) " +
                " where dok_id=" + m_Id.ToString() + " " +
                " or koszt_id=" + m_Id.ToString() + " " +
                " order by poz_f_id desc ");

            int i = 0;

            // Records are read only when czyPoczatek() returns false. The do/while then stops once
            // czyKoniec() returns true after nastepnyRekord.
            if (ds_finanse.czyPoczatek() == false)
            {
                do
                {
                    row = tTabelap.NewRow();

                    row["id"] = ds_finanse.wartoscCalkowita("id");
                    row["numer"] = ds_finanse.wartoscTekstowa("numer");
                    row["data"] = ds_finanse.wartoscData("data").ToShortDateString();
                    row["kwota"] = ds_finanse.wartoscDziesietna("poz_rozliczono");
                    row["opis"] = ds_finanse.wartoscTekstowa("opis");
                    row["rejestr"] = ds_finanse.wartoscTekstowa("nazwa_dok");

                    i++;
                    tTabelap.Rows.Add(row);
                    ds_finanse.nastepnyRekord();
                }
                while (ds_finanse.czyKoniec() == false);
            }

            tabelkaPlatnosci.DataSource = tTabelap;
        }

        /// <summary>
        /// Lists documents whose idzam equals ID, only for a saved document (ID non-zero) that is
        /// not being created from another one. The result replaces ds_dane, the same field
        /// cbCzyBrutto_SelectedIndexChanged checks before calling Przelicz.
        /// </summary>
        private void WypelnijZaliczki()
        {
            //pobranie danych z bazy zaliczek do ds_dane
            if (ID != 0)
            {
                if (_czyNowyDokumentNaPodstawie == false)
                {
                    // MySQL uses IF and other databases use IIF with bracketed names. Both return
                    // the currency amount when it is non-zero, otherwise the base amount
                    // (netto_waluta 0 and netto 100 give netto_d 100), and both return 'PLN' when
                    // waluta is blank. Only the non-MySQL query also selects indeks.
                    if (mDanePodstawowe.MySql == 1)
                    {
                        ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, nazwa,wyst as data,termin,IF(netto_waluta<>0,netto_waluta,netto) as netto_d " +
                                                                                " ,IF(brutto_waluta<>0,brutto_waluta,brutto) as brutto_d,IF(waluta<>'',waluta,'PLN') as waluta_d" +
                                                                                " from dok " +
                                                                                " where idzam= " + ID + " order by wyst desc,id desc, nr desc " +
                                                                                " ", 0);
                    }
                    else
                    {
                        ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,wyst as data,termin,indeks,IIF([netto_waluta]<>0,netto_waluta,netto) as netto_d, " +
                                            "IIF([brutto_waluta]<>0,brutto_waluta,brutto) as brutto_d,IIF([waluta]<>'',waluta,'PLN') as waluta_d  " +
                                            " from dok " +
                                            " where idzam= " + ID + " order by wyst desc,id desc, nr desc " +
                                            " ", 0);
                    }

                    tabelkaZaliczki.DataSource = ds_dane;
                }
            }
        }

        /// <summary>
        /// Removes every non-digit and requires exactly ten digits, so "123-456-78-90" passes. The
        /// original text, separators included, is still what Sprawdz receives. An empty field shows
        /// a warning instead.
        /// </summary>
        private void btSprawdzVat_Click(object sender, EventArgs e)
        {
            if (txtNip.Text != "")
            {
                Regex re = new Regex("[^0-9]");
                if (re.Replace(txtNip.Text, "").Length==10)
                {
                    cSprawdzaniePodatnika SP = new cSprawdzaniePodatnika();
                    SP.Sprawdz(txtNip.Text);
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP.");
            }
        }

        private void CbPodzielnaPlat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Writes the MPP flag as "1" or "0" from the check box and saves at once, so the label and
        /// mOznaczenie_jpk_vat follow every click.
        /// </summary>
        private void cbPodzielonaPlat_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPodzielonaPlat.Checked == true)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
            }

            Oznaczenie_jpk_vat_zapis();
        }

        /// <summary>
        /// Both margin flags are cleared first, and then exactly one is set: MR_T when cbMarza's
        /// value is "2", MR_UZ for any other value. The two can never both be "1".
        /// </summary>
        protected void Oznacznie_jpk_marza()
        {
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_T] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_UZ] = "0";

            if (cbMarza.SelectedValue.ToString() == "2")
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_T] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_UZ] = "1";
            }

            Oznaczenie_jpk_vat_zapis();
        }

        /// <summary>
        /// Margin flags are touched only when mCzyMarza is true, so changing the combo on other
        /// documents leaves them as they were.
        /// </summary>
        private void cbMarza_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mCzyMarza)
            {
                Oznacznie_jpk_marza();
            }
        }

        /// <summary>
        /// Converts the flag array back into mOznaczenie_jpk_vat. The label is refreshed, trimmed
        /// to 40 characters by PrzytnijTekst, only while it is visible.
        /// </summary>
        protected void Oznaczenie_jpk_vat_zapis()
        {
            mOznaczenie_jpk_vat = mDanePodstawowe.Oznaczenie_jpk_vat_zapis(aOznaczenie_jpk_vat);
            if (lblOznacznieJPK.Visible)
                lblOznacznieJPK.Text = "Oznaczenia w JPK_VAT: " + cRozszerzenia.PrzytnijTekst(mOznaczenie_jpk_vat, 40);
        }

        /// <summary>
        /// Works in the opposite direction to Oznaczenie_jpk_vat_zapis: it fills the label from the
        /// stored string and then rebuilds the array from it. It updates the label whether or not
        /// it is visible.
        /// </summary>
        protected void Oznaczenie_jpk_vat_odczyt()
        {
            lblOznacznieJPK.Text = "Oznaczenia w JPK_VAT: " + cRozszerzenia.PrzytnijTekst(mOznaczenie_jpk_vat, 40);
            aOznaczenie_jpk_vat = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(mOznaczenie_jpk_vat);
        }

        /// <summary>
        /// Each array flag is passed to the dialog as a bool ("1" gives true). After a saved dialog
        /// the flags are written back as "1" or "0" and saved. MR_T, MR_UZ and MPP are passed in
        /// but not copied back, and IMP is not passed at all, so those stay under the control of
        /// their own check-box and combo handlers.
        /// </summary>
        private void lblOznacznieJPK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fOznaczenieJPKVATWPF wojpkvat = new fOznaczenieJPKVATWPF();
            {
                wojpkvat.Gtu_01 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] == "1" ? true : false;
                wojpkvat.Gtu_02 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] == "1" ? true : false;
                wojpkvat.Gtu_03 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] == "1" ? true : false;
                wojpkvat.Gtu_04 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] == "1" ? true : false;
                wojpkvat.Gtu_05 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] == "1" ? true : false;
                wojpkvat.Gtu_06 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] == "1" ? true : false;
                wojpkvat.Gtu_07 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] == "1" ? true : false;
                wojpkvat.Gtu_08 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] == "1" ? true : false;
                wojpkvat.Gtu_09 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] == "1" ? true : false;
                wojpkvat.Gtu_10 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] == "1" ? true : false;
                wojpkvat.Gtu_11 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] == "1" ? true : false;
                wojpkvat.Gtu_12 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] == "1" ? true : false;
                wojpkvat.Gtu_13 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] == "1" ? true : false;
                wojpkvat.SW = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_SW] == "1" ? true : false;
                wojpkvat.EE = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_EE] == "1" ? true : false;

                wojpkvat.TP = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] == "1" ? true : false;
                wojpkvat.TT_WNT = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_WNT] == "1" ? true : false;
                wojpkvat.TT_D = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_D] == "1" ? true : false;
                wojpkvat.MR_T = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_T] == "1" ? true : false;
                wojpkvat.MR_UZ = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_UZ] == "1" ? true : false;
                wojpkvat.I_42 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_42] == "1" ? true : false;
                wojpkvat.I_63 = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_63] == "1" ? true : false;
                wojpkvat.B_SPV = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV] == "1" ? true : false;
                wojpkvat.B_SPV_DOSTAWA = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1" ? true : false;
                wojpkvat.B_MPV_PROWIZJA = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1" ? true : false;
                wojpkvat.MPP = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] == "1" ? true : false;
                wojpkvat.WSTO_EE = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_WSTO_EE] == "1" ? true : false;
                wojpkvat.IED = aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IED] == "1" ? true : false;
            }
            // The dialog is owned by the MDI main window, and keyboard interop is enabled so the
            // WPF window accepts typing when opened from WinForms.
            var helper = new WindowInteropHelper(wojpkvat);
            helper.Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop(wojpkvat);

            wojpkvat.ShowDialog();
            if (wojpkvat.Zapisane)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = wojpkvat.Gtu_01 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = wojpkvat.Gtu_02 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = wojpkvat.Gtu_03 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = wojpkvat.Gtu_04 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = wojpkvat.Gtu_05 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = wojpkvat.Gtu_06 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = wojpkvat.Gtu_07 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = wojpkvat.Gtu_08 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = wojpkvat.Gtu_09 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = wojpkvat.Gtu_10 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = wojpkvat.Gtu_11 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = wojpkvat.Gtu_12 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = wojpkvat.Gtu_13 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_SW] = wojpkvat.SW == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_EE] = wojpkvat.EE == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] = wojpkvat.TP == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_WNT] = wojpkvat.TT_WNT == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_D] = wojpkvat.TT_D == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_42] = wojpkvat.I_42 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_63] = wojpkvat.I_63 == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV] = wojpkvat.B_SPV == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV_DOSTAWA] = wojpkvat.B_SPV_DOSTAWA == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_MPV_PROWIZJA] = wojpkvat.B_MPV_PROWIZJA == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_WSTO_EE] = wojpkvat.WSTO_EE == true ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IED] = wojpkvat.IED == true ? "1" : "0";

                Oznaczenie_jpk_vat_zapis();
            }
        }

        /// <summary>
        /// Writes the IMP flag from the check box and saves immediately, the same way
        /// cbPodzielonaPlat_CheckedChanged handles MPP.
        /// </summary>
        protected void cbIMP_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIMP.Checked == true)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] = "0";
            }

            Oznaczenie_jpk_vat_zapis();
        }
        /// <summary>
        /// Same Enter-to-Tab handling as the other check boxes.
        /// </summary>
        protected void cbIMP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Same Enter-to-Tab handling; e.Handled stops the Enter character from reaching the check
        /// box.
        /// </summary>
        protected void cbDokumentFiskalny_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
    }
}
