/*
 * Adjusts the sales document form's fields, labels and grid columns to the current document type
 * (typ_Dok.Skrot, rodzaj, finanse) and to the settings in mDanePodstawowe. Ustawienia runs
 * independent checks from top to bottom, so later blocks override earlier ones. For example, the
 * purchase blocks show the supplier fields again after the generic branch has hidden them, and the
 * final block sets which price columns stay visible. It also sets mCzyMarza and mCzyWalutowy,
 * which other code reads, and calls UstawWidocznoscPolDlaWalutowej only after mCzyWalutowy is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        // Metoda do ustawień żądanej formy wyświetlania okna w zależności od typu dokumentu
        protected void Ustawienia()
        {
            // odbiorca na dokumencie
            if (mDanePodstawowe.Odbiorca && typ_Dok.Skrot != "OFE" && typ_Dok.Skrot != "WZ" && typ_Dok.Skrot != "OFW" && typ_Dok.Skrot != "FZ" && typ_Dok.Skrot != "KFZ")
            { chkOdbiorcaNaDokumencie.Visible = true;}
            else
            { if (chkOdbiorcaNaDokumencie.Checked != true){ chkOdbiorcaNaDokumencie.Visible = false; } }

            //marża
            if (typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM")
            {
                // Margin invoices (FM, KFM) are forced to gross prices (index 1) with the selector
                // locked. mCzyMarza stays true so that the VAT block further down does not unlock
                // the selector again.
                mCzyMarza = true;
                lblMarza.Visible = true;
                cbMarza.Visible = true;
                _nettoczybrutto.SelectedIndex = 1;
                _nettoczybrutto.Enabled = false;
                Oznacznie_jpk_marza();
            }
            else
            { mCzyMarza = false; cbMarza.Visible = false; lblMarza.Visible = false; _nettoczybrutto.Enabled = true; }
            // PAR and KPA are also locked to gross prices. This comes after the margin
            // else-branch, which re-enables the selector for every non-margin type.
            if(typ_Dok.Skrot == "PAR" || typ_Dok.Skrot == "KPA")
            { _nettoczybrutto.SelectedIndex = 1; _nettoczybrutto.Enabled = false; }


            //walutowy?
            if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT")
            { mCzyWalutowy = true; }
            else if (typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
            { mCzyWalutowy = true; }
            // This method only sets mCzyWalutowy to true. For any other type it keeps whatever
            // value it already had when the visibility of the currency fields is applied.
            UstawWidocznoscPolDlaWalutowej();

            // Orders reuse the supplier-document fields for the client's order number and order
            // date. The date field moves to x 600/680 on the same rows as lDokDostawcy and
            // txtDokDostawcy.
            if (typ_Dok.Skrot.Equals("ZAM"))
            {
                txtDokDostawcy.Visible = true;
                lDokDostawcy.Visible = true;
                lDokDostawcy.Text = "Nr zam. klienta";
                ldataWplywu.Text = "Data zam.";
                ldataWplywu.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
                // Fixed x positions are scaled for DPI. With a scale of 1.25, 600 becomes 750 and
                // 680 becomes 850. The Y values come from controls that are already laid out, so
                // they are not scaled again.
                float scale = mDanePodstawowe.CalculateScaleFactor(this);
                if (scale != 1f)
                {
                    ldataWplywu.Location = new Point((int)(600 * scale), lDokDostawcy.Location.Y);
                    txtWplyw.Location = new Point((int)(680 * scale), txtDokDostawcy.Location.Y);
                }
                else
                {
                    ldataWplywu.Location = new Point(600, lDokDostawcy.Location.Y);
                    txtWplyw.Location = new Point(680, txtDokDostawcy.Location.Y);
                }
                lblTermin.Text = "Realizacja";
                // Orders have no payment method, and the "no date" checkbox refers to the
                // fulfilment date.
                lblPlatnosc.Visible = false;
                cbPlatnosc.Visible = false;

                chbBezTerminu.Text = "bez terminu";
            }
            else
            {
                // Offers hide every payment and sale-date field. The term field becomes the
                // validity date, and the checkbox means "no validity limit".
                if(typ_Dok.Skrot.Equals("OFE") || typ_Dok.Skrot.Equals("OFW"))
                {
                    txtZaplacono.Visible = false;
                    Zapłacono.Visible = false;
                    txtPozostalo.Visible = false;
                    lblPozostalo.Visible = false;
                    txtOsoba.Visible = false;
                    lSprzedazy.Visible = false;
                    txtDataSp.Visible = false;
                    cbxMc.Visible = false;
                    cbZaplacone.Visible = false;

                    lblTermin.Text = "Ważna do";
                    lblPlatnosc.Visible = true;
                    cbPlatnosc.Visible = true;

                    lblOdbiorca.Visible = false;

                    chbBezTerminu.Text = "bez ważności";
                }
                else if (typ_Dok.Skrot.Equals("WZ"))
                {
                    // WZ has no payments and no term. The term checkbox is reused as the "print
                    // with prices" option, and the sale-date field is relabelled as the operation
                    // date.
                    txtZaplacono.Visible = false;
                    Zapłacono.Visible = false;
                    txtPozostalo.Visible = false;
                    lblPozostalo.Visible = false;
                    txtOsoba.Visible = true;
                    lSprzedazy.Visible = true;
                    lSprzedazy.Text = "Data operacji";
                    txtDataSp.Visible = true;
                    cbxMc.Visible = false;
                    cbZaplacone.Visible = false;

                    chbBezTerminu.Text = "wydruk z cenami";

                    lblPlatnosc.Visible = false;
                    cbPlatnosc.Visible = false;

                    lblTermin.Visible = false;
                    txtTermin.Visible = false;
                }
                else
                {
                    // All other types move the receipt-date label and field to x 568/656 on the
                    // rows of Label6 and txtDataWy, then hide them. At a scale of 1.5 the
                    // positions become 852 and 984.
                    float scale = mDanePodstawowe.CalculateScaleFactor(this);
                    if (scale != 1f)
                    {
                        ldataWplywu.Location = new Point((int)(568 * scale), Label6.Location.Y);
                        txtWplyw.Location = new Point((int)(656 * scale), txtDataWy.Location.Y);
                    }
                    else
                    {
                        ldataWplywu.Location = new Point(568, Label6.Location.Y);
                        txtWplyw.Location = new Point(656, txtDataWy.Location.Y);
                    }
                    txtZaplacono.Visible = true;
                    Zapłacono.Visible = true;
                    txtPozostalo.Visible = true;
                    lblPozostalo.Visible = true;
                    txtOsoba.Visible = true;
                    lSprzedazy.Visible = true;
                    txtDataSp.Visible = true;
                    cbxMc.Visible = true;
                    cbZaplacone.Visible = true;

                    chbBezTerminu.Text = "bez terminu płatności";

                    lSprzedazy.Text = "Data dostawy / wykonania usługi";
                    lblTermin.Text = "Termin";
                    // Supplier fields are hidden here, but the rodzaj 1, KFZ and FZ blocks below
                    // show them again for purchase documents.
                    txtDokDostawcy.Visible = false;
                    lDokDostawcy.Visible = false;
                    ldataWplywu.Visible = false;
                    txtWplyw.Visible = false;
                    cbPlatnosc.Visible = true;
                    lblPlatnosc.Visible = true;
                    lblOdbiorca.Visible = true;
                }
            }
            // The paid field is enabled only when the type has no finance handling or finance is
            // switched off; otherwise its current Enabled state is kept. ZAM is checked
            // afterwards, so orders end up disabled either way.
            if (typ_Dok.finanse == 0 || mDanePodstawowe.WlaczFinanse == false)
            {
                txtZaplacono.Enabled = true;
            }
            if (typ_Dok.Skrot == "ZAM")
            {
                txtZaplacono.Enabled = false;
            }

            // Purchase documents (rodzaj 1) show the supplier number and receipt date and hide the
            // month selector.
            if (typ_Dok.rodzaj == 1)
            {
                lSprzedazy.Text = "Data zakupu";
                ldataWplywu.Visible = true;
                lDokDostawcy.Visible = true;
                txtDokDostawcy.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
            }
            if (typ_Dok.Skrot == "KFZ")
            {
                float scale = mDanePodstawowe.CalculateScaleFactor(this);

                lSprzedazy.Text = "Data zakupu";
                ldataWplywu.Visible = true;
                lDokDostawcy.Visible = true;
                txtDokDostawcy.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
            }
            if (typ_Dok.Skrot == "FZ")
            {
                lSprzedazy.Text = "Data zakupu";
                ldataWplywu.Visible = true;
                lDokDostawcy.Visible = true;
                txtDokDostawcy.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
            }
            // Split payment is offered for these sales types; FZ and KFZ turn it on in the next
            // block.
            if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL")
            { cbPodzielonaPlat.Visible = true; }
            else
            { cbPodzielonaPlat.Visible = false; }

            // Purchase invoices also show cbIMP and hide the bank selector.
            if (typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
            { cbIMP.Visible = true; cbPodzielonaPlat.Visible = true;lblBank.Visible = false; ccBanki.Visible = false; }
            else
            { cbIMP.Visible = false; }

            // The fiscal-document checkbox appears only for FV and FM, and only when PRO equals 1.
            if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "FM")
            {
                if (mDanePodstawowe.PRO == 1)
                { cbDokumentFiskalny.Visible = true; }
                else
                { cbDokumentFiskalny.Visible = false; }
            }
            else
            { cbDokumentFiskalny.Visible = false; }

            // ustawienia w zależności od typu dokumentu

            if (lDokDostawcy.Visible)
            {
                // The header choice depends on the visibility of lDokDostawcy as set by all the
                // blocks above, so purchase documents get purchase-price headers. Moving this
                // check earlier would label them as sale prices.
                Grid.Columns["colSprzedaz"].HeaderText = "Cena zak. netto";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena zak. brutto";
            }
            else
            {
                Grid.Columns["colSprzedaz"].HeaderText = "Cena sprz. netto";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena sprz. brutto";
            }

            // These types, and any type when VAT exemption is on, work in gross prices only. Net
            // price, net value and net sale-price columns are hidden along with the net and VAT
            // totals.
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "KRA" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || typ_Dok.Skrot == "PRR" || mDanePodstawowe.ZwolnienieZVAT == true)
            {
                _nettoczybrutto.SelectedIndex = 1;
                _nettoczybrutto.Enabled = false;
                Grid.Columns["colWartosc"].Visible = false;
                Grid.Columns["colCena"].Visible = false;
                Grid.Columns["colSprzedaz"].Visible = false;
                lblNetto.Visible = false;
                txtNetto.Visible = false;
                lblVat.Visible = false;
                txtVat.Visible = false;
            }
            else
            {
                // The selector is unlocked again unless an earlier block locked it for margin, PAR
                // or KPA documents.
                _nettoczybrutto.Enabled = !mCzyMarza && typ_Dok.Skrot != "PAR" && typ_Dok.Skrot != "KPA";
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colCena"].Visible = true;
                // In gross mode the net sale-price column stays hidden.
                if (_nettoczybrutto.SelectedIndex == 1)
                {
                    Grid.Columns["colSprzedaz"].Visible = false;
                }
                else
                {
                    Grid.Columns["colSprzedaz"].Visible = true;
                }
                lblNetto.Visible = true;
                txtNetto.Visible = true;
                lblVat.Visible = true;
                txtVat.Visible = true;
            }

            // The JPK_VAT marking label needs PRO greater than 0 and one of the listed types.
            // Existing label text is kept; the default caption is written only when the text is
            // empty.
            if (mDanePodstawowe.PRO > 0)
            {
                if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM" || typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "KRU" || typ_Dok.Skrot == "RUP")
                {
                    lblOznacznieJPK.Visible = true;
                    if (lblOznacznieJPK.Text == "")
                    {
                        lblOznacznieJPK.Text = "Oznaczenia w JPK_VAT";
                    }
                }
                else
                {
                    lblOznacznieJPK.Visible = false;
                }

            }
            else
            {
                lblOznacznieJPK.Visible = false;
            }


            // This block runs last and decides which price columns are finally shown. Margin
            // invoices join the gross-only types here, so they show a single "Cena" column and a
            // "Razem" total instead of net, VAT and gross.
            if (typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM" || typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "KRA" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || typ_Dok.Skrot == "PRR" || mDanePodstawowe.ZwolnienieZVAT == true)
            {
                Grid.Columns["colCenaB"].HeaderText = "Cena";
                Grid.Columns["colCena"].Visible = false;
                Grid.Columns["colV"].Visible = false;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colVat"].Visible = false;
                Grid.Columns["colWartosc"].Visible = false;
                colCenaB.HeaderText = "Cena";
                Grid.Columns["colWartoscB"].HeaderText = "Wartość";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena sprz.";
                lblBrutto.Text = "Razem";
                lblNetto.Visible = false;
                txtNetto.Visible = false;
                lblVat.Visible = false;
                txtVat.Visible = false;
            }
            else
            {
                // For VAT documents the net price, rate, sale-price and VAT columns are shown
                // again, with gross-specific headers and a "Brutto" total label.
                Grid.Columns["colCenaB"].HeaderText = "Cena Brutto";
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colV"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colVat"].Visible = true;
                if (_nettoczybrutto.SelectedIndex == 1)
                {
                    Grid.Columns["colSprzedaz"].Visible = false;
                }
                else
                {
                    Grid.Columns["colWartosc"].Visible = true;
                }
                colCenaB.HeaderText = "Cena";
                Grid.Columns["colWartoscB"].HeaderText = "Wartość brutto";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena sprz. brutto";
                lblBrutto.Text = "Brutto";
                lblNetto.Visible = true;
                txtNetto.Visible = true;
                lblVat.Visible = true;
                txtVat.Visible = true;
            }
        }
    }


}
