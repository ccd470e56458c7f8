/*
 * Sets up the sales document list window when it loads and handles a few of its menu actions. On
 * load it restores the window position and maximized state, then enables, disables, shows or hides
 * menu items and buttons. These settings depend on licence flags and modules in mDanePodstawowe,
 * then on per-user permission bits on a network install, then on VAT exemption. Each step may
 * overwrite what an earlier step set, so the order of the blocks decides the final state. It also
 * fits the grid and summary panel to the splitter and applies saved column widths. Separate
 * handlers print the selected document and prefill a parcel printout form from it.
 */
#nullable enable
using ZaldeVel.Class;
using ZaldeVel.Towary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
	internal partial class fListaDokumentow : Form
	{

        private void fListaDokumentow_Load(object sender, EventArgs e)
        {
            // The saved window position is read first, so the minimum-size check below sees the
            // size it leaves.
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            obsluga.OdczytaniePozycji();

            // Ustawienie minimalnych rozmiarów okna
            UstawMinimalnyRozmiarOkna();

            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik)); //Wczytanie informacji czy okno ma być "maksymalizowane"
			IkonyNaPrzyciskach();
            if (mDanePodstawowe.BezOryginal)
            {
                menuKopia.Visible = false;
            }
            else
            {
                menuKopia.Visible = true;
            }
            // Licence tier gates: PRO == 1 turns the whole group on and any other value turns it
            // off. The network-permission block further down can override btKorekta, the
            // registers, statements and mnuOplac again.
            if (mDanePodstawowe.PRO == 1)
            {
                btKorekta.Enabled = true;
				mnuNotatka.Visible = true;
				mnuGwarancja.Enabled = true;
				mnuWDT.Enabled = true;
				mnuFVW.Enabled = true;
				menuFVWnaPodstawie.Enabled = true;
				menuWDTnaPodstawie.Enabled = true;
				mnuWyslij.Enabled = true;
				mnuKonWyslij.Enabled = true;
				mnuDoPdf.Enabled = true;


				menuFakturaVatNaPodstawie.Enabled = true;
				menuProformaNaPodstawie.Enabled = true;
				mnuParagonNaPodstawie.Enabled = true;
				mnuParagon.Enabled = true;
				menuRachuneknapodstawie.Enabled = true;
				menuRachunekUproszczony.Enabled = true;
				mnuRachunekwWalucie.Enabled = true;
				mnuRachunekwWalucienapostawie.Enabled = true;
				menuRUPnaPodstawie.Enabled = true;
				menuMarza.Enabled = true;
				menuFMnaPodstawie.Enabled = true;
				mnuProformaRachunek.Enabled = true;
				mnuProformaRachuneknapodstawie.Enabled = true;
				mnuProfromawWalucie.Enabled = true;
				mnuProWalnapodstawie.Enabled = true;
				menuZestawieniProform.Enabled = true;
				mnuZestawienieParagonow.Enabled = true;
				mnuWydrukNaPaczki.Enabled = true;

				mnuNierozliczoneDokumenty.Enabled = true;
				mnuRejestry.Enabled = true;
				mnuRejestParagonow.Enabled = true;
				mnuProforma.Enabled=true;
                mnuOplac.Visible = true;
				// Hidden here but set again by the PROPLUS block below, so for PRO+ licences the
				// later block decides.
				mnuProwizje.Visible = false;
				mnuWezwanieDoZaplaty.Enabled = true;
            }
            else
            {
                btKorekta.Enabled = false;
                mnuNotatka.Visible = false;
                mnuGwarancja.Enabled = false;
                mnuWDT.Enabled = false;
                mnuDoPdf.Enabled = false;
                mnuFVW.Enabled = false;
                menuFVWnaPodstawie.Enabled = false;
                menuWDTnaPodstawie.Enabled = false;
                mnuWyslij.Enabled = false;
                menuFakturaVatNaPodstawie.Enabled = false;

                menuProformaNaPodstawie.Enabled = false;
                mnuParagonNaPodstawie.Enabled = false;
                mnuParagon.Enabled = false;
                menuRachuneknapodstawie.Enabled = false;
                menuRachunekUproszczony.Enabled = false;
                mnuRachunekwWalucie.Enabled = false;
                mnuRachunekwWalucienapostawie.Enabled = false;
                menuRUPnaPodstawie.Enabled = false;

                menuMarza.Enabled = false;
                menuFMnaPodstawie.Enabled = false;
                mnuProformaRachunek.Enabled = false;
                mnuProformaRachuneknapodstawie.Enabled = false;
                mnuProfromawWalucie.Enabled = false;
                mnuProWalnapodstawie.Enabled = false;

                menuZestawieniProform.Enabled = false;
                mnuZestawienieParagonow.Enabled = false;
                mnuWydrukNaPaczki.Enabled = false;
                mnuNierozliczoneDokumenty.Enabled = false;
                mnuRejestry.Enabled = false;
                mnuRejestParagonow.Enabled = false;
                mnuProforma.Enabled = false;
                mnuOplac.Visible = false;
                mnuWezwanieDoZaplaty.Enabled = false;
            }

            // Module flags only ever make these items visible; nothing in this method hides them
            // when the flag is not 1.
            if (mDanePodstawowe.modulWZ == 1)
            {
                mnuWZnapostawie.Visible = true;
                mnuWzPasek.Visible = true;
                mnuWznapostawie2.Visible = true;
            }
            if (mDanePodstawowe.modulCMR == 1)
            {
                mnuWzPasek.Visible = true;
                mnuCMR.Visible = true;
                mnuPotwierdzenieWywozuNaPodstawie.Visible = true;
            }
            
            if (mDanePodstawowe.PRO > 0)
            {
                mnuOfertanapodstawie.Visible = true;
                // The notes column needs both PRO > 0 and the per-installation switch; every other
                // case hides it.
                if(mDanePodstawowe.NotatkiNaLiscieSprzedazy)
                {
                    Grid.Columns["colCzyNota"].Visible = true;
                }
                else
                {
                    Grid.Columns["colCzyNota"].Visible = false;
                }
            }
            else
            {
                Grid.Columns["colCzyNota"].Visible = false;
            }

            if(mDanePodstawowe.modulWZ == 1 || mDanePodstawowe.PRO > 0)
            {
                mnuWZ_ofe.Visible = true;
            }

            // Without PROPLUS each locked item is disabled and gets " (w Pro+)" appended to its
            // caption, except when MF is 2. The append is not guarded, so running this code twice
            // on the same form would add the suffix twice.
            if (mDanePodstawowe.PROPLUS > 0)
            {
                mnuPasek.Visible = true;
                mnuDrukowanieSeryjne.Enabled = true;
                mnuKopertySer.Enabled = true;
                mnuNadanie.Enabled = true;
				menuNieProformy.Enabled = true;
                mnuEtykieta.Enabled = true;
                mnuProwizje.Visible = true;
                mnuZamowienie.Enabled = true;
                mnuZamowienienaPostawie.Enabled = true;
                mnuFakturaZaliczkowa.Enabled = true;
                mnuFaktKoncowa.Enabled = true;
                mnuNotaOdsetkowa.Enabled = true;
            }
            else
            {
                mnuDrukowanieSeryjne.Enabled = false;
                mnuDrukowanieSeryjne.Text = mnuDrukowanieSeryjne.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuKopertySer.Enabled = false;
                mnuKopertySer.Text = mnuKopertySer.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuNadanie.Enabled = false;
                mnuNadanie.Text = mnuNadanie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
				menuNieProformy.Enabled = false;
                menuNieProformy.Text = menuNieProformy.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuEtykieta.Enabled = false;
                mnuEtykieta.Text = mnuEtykieta.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuProwizje.Visible = false;
                mnuZamowienie.Enabled = false;
                mnuZamowienie.Text = mnuZamowienie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuZamowienienaPostawie.Enabled = false;
                mnuZamowienienaPostawie.Text = mnuZamowienienaPostawie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuFakturaZaliczkowa.Enabled = false;
                mnuFakturaZaliczkowa.Text = mnuFakturaZaliczkowa.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuFaktKoncowa.Enabled = false;
                mnuFaktKoncowa.Text = mnuFaktKoncowa.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuNotaOdsetkowa.Enabled = false;
                mnuNotaOdsetkowa.Text = mnuNotaOdsetkowa.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
            }
            
            // OSS items need both the OSS switch and PROPLUS; if either is missing all three are
            // hidden.
            if(mDanePodstawowe.dokumentyOSS && mDanePodstawowe.PROPLUS > 0)
            {
                mnuRejestrOss.Visible = true;
                mnuFVWOSS.Visible = true;
                mnuFVWOSSnaPodstawie.Visible = true;
                mnuFVWOSSnaPodstawie.Enabled = true;
            }
            else
            {
                mnuRejestrOss.Visible = false;
                mnuFVWOSS.Visible = false;
                mnuFVWOSSnaPodstawie.Visible = false;
            }

            UstawianieRozmiaruTableki();

			// Runs after the licence blocks. For a network install and a non-admin user it first
			// disables every gated action, then re-enables each one whose permission bit is set.
			// Example: p_SPRZEDAZ = 6 (bits 2 and 4) enables add, more, fiscalize, final invoice
			// and edit, but not delete (bit 8) or correction (bit 32).
			if (mDanePodstawowe.LAN==1 && mDanePodstawowe.p_ADMIN!=1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                btWiecej.Enabled = false;
                btKorekta.Enabled = false;
                mnuSprzedazZaOkres.Enabled = false;
                menuZestawieniProform.Enabled = false;
                mnuZestawienieParagonow.Enabled = false;
                mnuRejestry.Enabled = false;
                mnuRejestParagonow.Enabled = false;
                mnuNierozliczoneDokumenty.Enabled = false;
                menuNieProformy.Enabled = false;
                mnuWezwanieDoZaplaty.Enabled = false;
                mnuWplataBank.Enabled = false;
                mnuWplataKasa.Enabled = false;
                mnuOplac.Enabled = false;
                mnuWZnapostawie.Enabled = false;
                mnuProwizje.Enabled = false;
                mnuFiskalizuj.Enabled = false;
                mnuFakturaKoncowa.Enabled = false;

                if((mDanePodstawowe.p_SPRZEDAZ & 2)==2)
                {
                    btDodaj.Enabled = true;
                    btWiecej.Enabled = true;
                    mnuFiskalizuj.Enabled = true;
                    mnuFakturaKoncowa.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 4) == 4)
                {
                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 8) == 8)
                {
                    btUsun.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 32) == 32)
                {
                    btKorekta.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 16) == 16)
                {                    
                    mnuSprzedazZaOkres.Enabled = true;
                    this.menuZestawieniProform.Enabled = true;
                    mnuZestawienieParagonow.Enabled = true;
                    mnuRejestry.Enabled = true;
                    mnuRejestParagonow.Enabled = true;
                }
                if ((mDanePodstawowe.p_FINANSE & 1) == 1)
                {
                    mnuWezwanieDoZaplaty.Enabled = true;
                }
                if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                {
                    mnuOplac.Enabled = true;
                }

                // These four items need both the finance bit 1 and the sales bit 16. For example
                // p_FINANSE = 3 with p_SPRZEDAZ = 16 gives lp = 1 and b = 16 and enables them,
                // while p_SPRZEDAZ = 2 leaves them off.
                int lp= mDanePodstawowe.p_FINANSE & 1;
                int b= mDanePodstawowe.p_SPRZEDAZ & 16;
                if (lp == 1 && b == 16)
                {
                    mnuNierozliczoneDokumenty.Enabled = true;
                    menuNieProformy.Enabled = true;
                    mnuWplataBank.Enabled = true;
                    mnuWplataKasa.Enabled = true;
                }

                if((mDanePodstawowe.p_WZ & 2)== 2)
                {
                    mnuWZnapostawie.Enabled=true;
                }

                if ((mDanePodstawowe.p_HANDLOWCY & 2) == 2)
                {
                    mnuProwizje.Enabled = true;
                }
            }

			// With VAT exemption, VAT-specific documents, registers and net/VAT columns are
			// hidden, and the gross columns are relabelled as a single value.
			if (mDanePodstawowe.ZwolnienieZVAT)
			{
				mnuFaktura.Visible = false;
				mnuProforma.Visible = false;
				mnuFakturaZaliczkowa.Visible = false;
				mnuFaktKoncowa.Visible = false;
				menuMarza.Visible = false;
				menuRachunekUproszczony.Visible =false;
				mnuFVW.Visible = false;
				mnuFVWOSS.Visible = false;
				menuRachunekUproszczony.Visible = false;
				mnuWDT.Visible = false;
				mnuProfromawWalucie.Visible = false;
				menuFakturaVatNaPodstawie.Visible = false;
				menuProformaNaPodstawie.Visible = false;
				menuFMnaPodstawie.Visible = false;
				menuRUPnaPodstawie.Visible = false;
				menuFVWnaPodstawie.Visible = false;
				mnuProWalnapodstawie.Visible = false;
				menuWDTnaPodstawie.Visible = false;
				mnuFVWOSSnaPodstawie.Visible = false;
				menuItem8.Visible = false;
				menuItem5.Visible = false;
				mnuRejestry.Visible = false;
				mnuRejestParagonow.Visible = false;
				MenuItem6.Visible = false;

				// Remove followed by Insert moves an existing item rather than duplicating it. The
				// index must not exceed the item count after removal, or Insert throws.
				menuDokumenty.Items.Remove(mnuParagon);
				menuDokumenty.Items.Insert(15, mnuParagon);

				// Inserting at 15 again pushes mnuParagon to 16, so the order ends up as
				// mnuZamowienie and then mnuParagon.
				menuDokumenty.Items.Remove(mnuZamowienie);
				menuDokumenty.Items.Insert(15, mnuZamowienie);

				// Same move pattern in the submenu. mnuParagonNaPodstawie is inserted at 10 after
				// mnuZamowienienaPostawie goes to 11, which shifts the latter to 12.
				menuItem1.DropDownItems.Remove(mnuZamowienienaPostawie);
				menuItem1.DropDownItems.Insert(11, mnuZamowienienaPostawie);

				menuItem1.DropDownItems.Remove(mnuParagonNaPodstawie);
				menuItem1.DropDownItems.Insert(10, mnuParagonNaPodstawie);

				Grid.Columns["colNetto"].Visible=false;
				Grid.Columns["colBrutto"].HeaderText="Wartość";

				gridRazem.Columns["rcolVat"].Visible=false;
				gridRazem.Columns["rcolNetto"].Visible=false;
				gridRazem.Columns["rcolBrutto"].HeaderText="Wartość";
			}
			WidocznoscPrzyciskuSprawdzWKSeF();
			this.btSprawdzWKSeF.BackgroundImage=cFunkcje.Icona("icon_small_reload");


        }
        /// <summary>
        /// Widens the grid and summary panel to the space right of the splitter, minus a margin,
        /// keeping their current heights. Example: splitter width 1000, distance 200, scale 1.25
        /// gives margins (int)26.25 = 26 and (int)18.75 = 18, so the grid is 774 wide and the panel
        /// 782. At scale 1 the plain 21 and 15 margins give the same result as the scaled formula.
        /// </summary>
        private void UstawianieRozmiaruTableki()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                Size s = new Size();
                s.Width = spliter.Size.Width - this.spliter.SplitterDistance - ((int)(21f * scaleFactor));
                s.Height = this.Grid.Size.Height;
                this.Grid.Size = s;
                s.Width = spliter.Size.Width - this.spliter.SplitterDistance - ((int)(15f * scaleFactor));
                s.Height = this.panelSumowania.Size.Height;
                this.panelSumowania.Size = s;
            }
            else
            {
                Size panelSize = Grid.Size; // Zachowaj oryginalny rozmiar panelu
                panelSize.Width = spliter.Size.Width - this.spliter.SplitterDistance - 21;
                this.Grid.Size = panelSize; // Przypisz z powrotem zmienioną wielkość do panelu

                panelSize = panelSumowania.Size; // Zachowaj oryginalny rozmiar panelu
                panelSize.Width = spliter.Size.Width - this.spliter.SplitterDistance - 15;
                this.panelSumowania.Size = panelSize; // Przypisz z powrotem zmienioną wielkość do panelu
            }
        }
        /// <summary>
        /// Sizes scale with display scaling. At scale 1.5 a width of 300 or less becomes 900, and a
        /// height of 75 or less becomes 750. Sizes just above the thresholds are left as they are.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Ustawienie minimalnej szerokości okna
            if (this.Width<=((int)(200f * scaleFactor)))
            {                
                this.Width = (int)(600f * scaleFactor);                
            }

            // Ustawienie minimalnej wysokości okna
            if (this.Height <= ((int)(50f * scaleFactor)))
            {
                this.Height = (int)(500f * scaleFactor);
            }
        }

        /// <summary>
        /// Nothing is printed when the grid is empty or the selected row has id 0.
        /// </summary>
        private void mnuDrukujOK_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wDokumentWPF wd = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok", false);
            wd.DrukujOryginalKopie();
        }

        /// <summary>
        /// Each click replaces the Przelew field with a new parcel printout form. The form is
        /// prefilled with the company as sender and the selected document's contractor as
        /// addressee.
        /// </summary>
        private void mnuWydrukNaPaczki_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            Przelew = new fwNadrukNaPaczke();
            // The document is loaded by the selected row's id; its gross value becomes the amount,
            // and its name is appended to the transfer title.
            cDok d = new cDok();
            d.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
            cFirma f = new cFirma();

            Przelew.txtKwota.Text = d.brutto.ToString();
            Przelew.txtNadawca.Text = f.nazwa;
            Przelew.txtNadawca_ulica.Text = f.ulicaPelna;
            Przelew.txtNadawca_Kod.Text = f.kodPocztowy;
            Przelew.txtNadawca_Miasto.Text = f.miejscowosc;
            Przelew.txtRachunek.Text = f.domyslnyNrKonta;
            Przelew.txtTelefon.Text = f.tel1;

            Przelew.txtAdresat.Text = d.nazwaKontrahent;
            Przelew.txtAdresat_ul.Text = d.ulicaPelna;
            Przelew.txtAdresat_kod.Text = d.kodPocztowy;
            Przelew.txtAdresat_miasto.Text = d.miasto;
            Przelew.txtTytulem.Text = "pobranie pocztowe faktura nr:" + d.nazwa;

            // Both the contractor and the receiver address sets are passed to the form.
            Przelew.Adresat = d.nazwaKontrahent;
            Przelew.AdresatOd = d.odbiorca;
            Przelew.Adresat2Od = d.odbiorca2;

            Przelew.KodPocztowy = d.kodPocztowy;
            Przelew.KodPocztowyOd = d.kodPocztowyOdbiorca;
            Przelew.Miejscowosc = d.miasto;
            Przelew.MiejscowoscOd = d.miejscowoscOdbiorca;
            Przelew.Ulica = d.ulicaPelna;
            Przelew.UlicaOd = d.ulicaPelnaOdbiorca;

            // When the document has a receiver name, the receiver radio button is preselected
            // instead of the contractor.
            if (string.IsNullOrEmpty(d.odbiorca)==false)
            {
                Przelew.rbOdbiorca.Checked = true;
                Przelew.rbkontrahent.Checked = false;
            }

            // The total is amount plus fee, and a field that fails to parse counts as 0. Example:
            // amount "123,45" with an empty fee gives 123.45, because the empty string throws and
            // falls to 0. Parsing uses the current culture's decimal separator.
            decimal w=0, q=0;
            try { w = Convert.ToDecimal(Przelew.txtKwota.Text);} catch { w = 0; }
            try { q = Convert.ToDecimal(Przelew.txtOplata.Text);} catch { q = 0; }

            Przelew.lblRazem.Text =(w+q).ToString("0.00");
            // The form opens as an MDI child of the main window, with focus on the fee field so
            // the user can type it next.
            Przelew.MdiParent = mDanePodstawowe._MDI;
            Przelew.Show();
            Przelew.txtOplata.Focus();
        }

        /// <summary>
        /// Hides technical columns, shows the KSeF columns only when KSeF is switched on, and
        /// applies alternate-row colouring when that setting is on.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli) Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colKorekta"].Visible = false;
            Grid.Columns["colSkorygowany"].Visible = false;
            Grid.Columns["colPesel"].Visible = false;

            Grid.Columns["colTyp"].Visible = false;
            Grid.Columns["colSkrot"].Visible = false;
            Grid.Columns["colCzyDoKSeF"].Visible = false;
            if (mDanePodstawowe.czyWlaczonyKSeF == true)
            {
                Grid.Columns["colOpisKSeF"].Visible = true;
                Grid.Columns["colDataZapisu"].Visible = true;
            }
            else
            {
                Grid.Columns["colOpisKSeF"].Visible = false;
                Grid.Columns["colDataZapisu"].Visible = false;
            }

            // Saved widths are read per user as "column:width" pairs joined by ';', for example
            // "colNetto:80;colBrutto:95". An empty string leaves the designer widths unchanged.
            string c=mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (c != "")
            {
                string[] z=c.Split(';');
                foreach (string w in z)
                {
                    // A pair with an unknown column name, no ':' or a non-numeric width throws and
                    // is skipped by the empty catch, as is an empty entry from a trailing ';'. The
                    // remaining pairs are still applied.
                    string[] q = w.Split(':');
                    try
                    {
                        Grid.Columns[q[0]].Width = Convert.ToInt32(q[1]);
                    }
                    catch
                    {
                    }

                }

            }
        }
        private void mnuWplataKasa_Click(object sender, EventArgs e)
        {
            // Returns on an empty grid before reading the current row's id.
            if (Grid.Rows.Count < 1) { return; }
            int i = Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value);
        }
    }
}
