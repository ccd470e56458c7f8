/*
 * Shows and saves document settings: on load it fills the controls from the shared mDanePodstawowe
 * fields and the mParametry store. It enables only the options allowed by the PRO and PROPLUS
 * levels and locks VAT-related options when ZwolnienieZVAT is set. On save it writes the values
 * back through mParametry.Zapisz, mirrors them into mDanePodstawowe, rebuilds Mask from the
 * decimal-place count, then calls Odswiez. The key handlers filter input in the decimal-places box
 * and turn Enter into Tab in both text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    internal class fUstawieniaDokumentow : Form
    {
        private IContainer components = null;
        private Button btZapisz;
        private Label label1;
        internal CheckBox cbBruttoZak;
        internal Label label44;
        internal CheckBox cbMarza;
        internal Label Label38;
        internal CheckBox cbSumowanieVAT;
        internal Label Label32;
        internal CheckBox cbPrzecinkiNaWydruku;
        internal TextBox txtMiejscpoprzecinku;
        internal Label Label25;
        internal CheckBox cbPodzielonaPlatnosc;
        internal Label Label19;
        internal CheckBox cbBrutto;
        internal Label Label6;
        internal ComboBox cbRodzaj;
        internal Label Label5;
        internal TextBox txtPkwiu;
        internal Label Label20;
        internal CheckBox cbPokazujOstatnieCeny;
        internal Label label8;
        internal CheckBox cbPokazujOstatnieCenyDlaKontrahenta;
        internal Label label9;
        internal Label label2;

        public fUstawieniaDokumentow() => this.InitializeComponent();

        /// <summary>
        /// Decimal places and split payment are saved only when PRO &gt; 0, and the two last-price
        /// options only when PROPLUS &gt; 0. Below those levels, the stored values for these
        /// options stay as they were. The button is disabled for the duration of the save and
        /// re-enabled before the confirmation message.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            this.btZapisz.Enabled = false;
            mDanePodstawowe.mParametry.Zapisz("orginal", (object) this.cbRodzaj.SelectedIndex, 0);
            mDanePodstawowe.mParametry.Zapisz("brutto", (object) this.cbBrutto.Checked, 0);
            mDanePodstawowe.mParametry.Zapisz("bruttozak", (object) this.cbBruttoZak.Checked, 0);
            if (mDanePodstawowe.PRO > 0)
            {
                // The key filter lets '.' through, so the box can hold "." or be empty. TryParse
                // then fails and the current Miejsc_po_przecinku is kept instead of writing a bad
                // value.
                if (!int.TryParse(this.txtMiejscpoprzecinku.Text, out int miejsc))
                    miejsc = mDanePodstawowe.Miejsc_po_przecinku;
                mDanePodstawowe.mParametry.Zapisz("Miejsc_po_przecinku", (object) miejsc, 0);
                mDanePodstawowe.Miejsc_po_przecinku = miejsc;
                mDanePodstawowe.PodzielonaPlatnosc = this.cbPodzielonaPlatnosc.Checked;
                mDanePodstawowe.mParametry.Zapisz("PodzielonaPlatnosc", (object) mDanePodstawowe.PodzielonaPlatnosc, 0);
            }
            mDanePodstawowe.mParametry.Zapisz("PrzecinkiNaWydruku", (object) this.cbPrzecinkiNaWydruku.Checked, 0);
            mDanePodstawowe.PrzecinkiNaWydruku = this.cbPrzecinkiNaWydruku.Checked;
            mDanePodstawowe.SumowanieVAT = this.cbSumowanieVAT.Checked;
            mDanePodstawowe.PokazMarze = this.cbMarza.Checked;
            mDanePodstawowe.Brutto = this.cbBrutto.Checked;
            mDanePodstawowe.BruttoZak = this.cbBruttoZak.Checked;
            if (mDanePodstawowe.PROPLUS > 0)
            {
                mDanePodstawowe.PokazujOstatnieCeny = this.cbPokazujOstatnieCeny.Checked;
                mDanePodstawowe.mParametry.Zapisz("PokazujOstatnieCeny", (object) this.cbPokazujOstatnieCeny.Checked, 0);
                mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta = this.cbPokazujOstatnieCenyDlaKontrahenta.Checked;
                mDanePodstawowe.mParametry.Zapisz("PokazujOstatnieCenyDlaKontrahenta", (object) this.cbPokazujOstatnieCenyDlaKontrahenta.Checked, 0);
            }
            // Builds the number mask as "0." plus one '0' per decimal place: 2 gives "0.00", 0
            // gives "0.". It reads the shared value, so below PRO the unchanged count is used.
            mDanePodstawowe.Mask = "0.";
            int miejscPoPrzecinku = mDanePodstawowe.Miejsc_po_przecinku;
            for (int index = 1; index <= miejscPoPrzecinku; ++index)
                mDanePodstawowe.Mask += "0";
            // A blank or whitespace-only box skips the write, leaving the previously stored label
            // in place.
            if (!string.IsNullOrEmpty(this.txtPkwiu.Text.Trim()))
                mDanePodstawowe.mParametry.Zapisz("pkwiuo", (object) this.txtPkwiu.Text.Trim(), 0);
            mDanePodstawowe.mParametry.Zapisz("SumowanieVAT", (object) mDanePodstawowe.SumowanieVAT, 0);
            mDanePodstawowe.mParametry.Zapisz("PokazMarze", (object) mDanePodstawowe.PokazMarze, 0);
            this.btZapisz.Enabled = true;
            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Values come from two sources: orginal, bruttozak, brutto and pkwiuo are read from the
        /// mParametry store, and the rest from mDanePodstawowe fields. Enabling uses PRO == 1 and
        /// PROPLUS == 1, while saving uses &gt; 0.
        /// </summary>
        private void fUstawieniaDokumentow_Load(object sender, EventArgs e)
        {
            // cbRodzaj holds two items, so the stored integer must be -1, 0 or 1; any other value
            // makes the SelectedIndex setter throw.
            this.cbRodzaj.SelectedIndex = mDanePodstawowe.mParametry.CzyJestCalkowita("orginal", 0);
            if (mDanePodstawowe.PROPLUS == 1)
            {
                this.cbBruttoZak.Enabled = true;
                this.cbMarza.Enabled = true;
                this.cbMarza.Checked = mDanePodstawowe.PokazMarze;
                this.cbBruttoZak.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("bruttozak", 0);
                this.cbPokazujOstatnieCenyDlaKontrahenta.Checked = mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta;
                this.cbPokazujOstatnieCeny.Checked = mDanePodstawowe.PokazujOstatnieCeny;
                this.cbPokazujOstatnieCeny.Enabled = true;
                this.cbPokazujOstatnieCenyDlaKontrahenta.Enabled = true;
            }
            else
            {
                this.cbPokazujOstatnieCeny.Enabled = false;
                this.cbPokazujOstatnieCenyDlaKontrahenta.Enabled = false;
                this.cbBruttoZak.Enabled = false;
                this.cbMarza.Enabled = false;
            }
            this.cbBrutto.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("brutto", 0);
            // An empty stored label falls back to the default text "Pkwiu", which is then saved on
            // the next click.
            if (string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
                this.txtPkwiu.Text = "Pkwiu";
            else
                this.txtPkwiu.Text = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
            this.txtMiejscpoprzecinku.Text = mDanePodstawowe.Miejsc_po_przecinku.ToString();
            this.cbPrzecinkiNaWydruku.Checked = mDanePodstawowe.PrzecinkiNaWydruku;
            this.cbSumowanieVAT.Checked = mDanePodstawowe.SumowanieVAT;
            if (mDanePodstawowe.PRO == 1)
            {
                this.cbPodzielonaPlatnosc.Checked = mDanePodstawowe.PodzielonaPlatnosc;
                this.cbPodzielonaPlatnosc.Enabled = true;
                this.txtMiejscpoprzecinku.Enabled = true;
                this.cbPrzecinkiNaWydruku.Enabled = true;
                this.cbSumowanieVAT.Enabled = true;
            }
            else
            {
                this.cbPodzielonaPlatnosc.Enabled = false;
                this.txtMiejscpoprzecinku.Enabled = false;
                this.cbPrzecinkiNaWydruku.Enabled = false;
                this.cbSumowanieVAT.Enabled = false;
            }
            // This check runs last so it overrides the Enabled states set by the PRO and PROPLUS
            // branches above. With the VAT exemption, the brutto, split-payment and VAT-sum
            // options stay locked at any level.
            if (!mDanePodstawowe.ZwolnienieZVAT)
                return;
            this.cbBrutto.Enabled = false;
            this.cbBruttoZak.Enabled = false;
            this.cbPodzielonaPlatnosc.Enabled = false;
            this.cbSumowanieVAT.Enabled = false;
        }

        /// <summary>
        /// Accepts digits, '.', Backspace and the Ctrl+V, Ctrl+A and Ctrl+X characters. Enter is
        /// swallowed and replaced by a Tab keystroke to move focus, and every other key is
        /// discarded.
        /// </summary>
        private void txtMiejscpoprzecinku_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == '\x0016' || e.KeyChar == '\x0001' || e.KeyChar == '\x0018')
                return;
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Only Enter is intercepted, to move focus on with a simulated Tab; all other keys reach
        /// the box unchanged.
        /// </summary>
        private void txtPkwiu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            SendKeys.Send("{TAB}");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several option checkboxes start disabled here and are enabled only by the load handler.
        /// cbRodzaj and its label are hidden, and the decimal-places box has MaxLength 1, so at
        /// most one character can be typed into it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btZapisz = new Button();
            this.label1 = new Label();
            this.cbBruttoZak = new CheckBox();
            this.label44 = new Label();
            this.cbMarza = new CheckBox();
            this.Label38 = new Label();
            this.cbSumowanieVAT = new CheckBox();
            this.Label32 = new Label();
            this.cbPrzecinkiNaWydruku = new CheckBox();
            this.txtMiejscpoprzecinku = new TextBox();
            this.Label25 = new Label();
            this.cbPodzielonaPlatnosc = new CheckBox();
            this.Label19 = new Label();
            this.cbBrutto = new CheckBox();
            this.Label6 = new Label();
            this.cbRodzaj = new ComboBox();
            this.Label5 = new Label();
            this.txtPkwiu = new TextBox();
            this.Label20 = new Label();
            this.cbPokazujOstatnieCeny = new CheckBox();
            this.label8 = new Label();
            this.cbPokazujOstatnieCenyDlaKontrahenta = new CheckBox();
            this.label9 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btZapisz.Location = new Point(450, 12);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(75, 23);
            this.btZapisz.TabIndex = 100;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(157, 17);
            this.label1.TabIndex = 101;
            this.label1.Text = "Parametry dokumentów";
            this.cbBruttoZak.Location = new Point(281, 74);
            this.cbBruttoZak.Name = "cbBruttoZak";
            this.cbBruttoZak.Size = new Size(79, 24);
            this.cbBruttoZak.TabIndex = 1;
            this.cbBruttoZak.Text = "brutto";
            this.label44.Location = new Point(12, 79);
            this.label44.Name = "label44";
            this.label44.Size = new Size(128, 20);
            this.label44.TabIndex = 139;
            this.label44.Text = "Zakupy w cenach";
            this.cbMarza.Location = new Point(281, 249);
            this.cbMarza.Name = "cbMarza";
            this.cbMarza.Size = new Size(44, 24);
            this.cbMarza.TabIndex = 9;
            this.cbMarza.Text = "tak";
            this.Label38.Location = new Point(12, 253);
            this.Label38.Name = "Label38";
            this.Label38.Size = new Size(263, 20);
            this.Label38.TabIndex = 132;
            this.Label38.Text = "Włącz pokazywanie marży";
            this.cbSumowanieVAT.Enabled = false;
            this.cbSumowanieVAT.Location = new Point(281, 219);
            this.cbSumowanieVAT.Name = "cbSumowanieVAT";
            this.cbSumowanieVAT.Size = new Size(44, 24);
            this.cbSumowanieVAT.TabIndex = 8;
            this.cbSumowanieVAT.Text = "tak";
            this.Label32.Location = new Point(12, 224);
            this.Label32.Name = "Label32";
            this.Label32.Size = new Size(263, 29);
            this.Label32.TabIndex = 130;
            this.Label32.Text = "Sumy VAT w stawkach pobierz z pozycji dokumentów";
            this.cbPrzecinkiNaWydruku.Location = new Point(331, 132);
            this.cbPrzecinkiNaWydruku.Name = "cbPrzecinkiNaWydruku";
            this.cbPrzecinkiNaWydruku.Size = new Size(177, 24);
            this.cbPrzecinkiNaWydruku.TabIndex = 4;
            this.cbPrzecinkiNaWydruku.Text = "na wydruku";
            this.txtMiejscpoprzecinku.Location = new Point(281, 133);
            this.txtMiejscpoprzecinku.MaxLength = 1;
            this.txtMiejscpoprzecinku.Name = "txtMiejscpoprzecinku";
            this.txtMiejscpoprzecinku.Size = new Size(44, 23);
            this.txtMiejscpoprzecinku.TabIndex = 3;
            this.txtMiejscpoprzecinku.TextAlign = HorizontalAlignment.Right;
            this.txtMiejscpoprzecinku.KeyPress += new KeyPressEventHandler(this.txtMiejscpoprzecinku_KeyPress);
            this.Label25.Location = new Point(12, 137);
            this.Label25.Name = "Label25";
            this.Label25.Size = new Size(160, 16);
            this.Label25.TabIndex = 126;
            this.Label25.Text = "Ilość znaków po przecinku";
            this.cbPodzielonaPlatnosc.Enabled = false;
            this.cbPodzielonaPlatnosc.Location = new Point(281, 104);
            this.cbPodzielonaPlatnosc.Name = "cbPodzielonaPlatnosc";
            this.cbPodzielonaPlatnosc.Size = new Size(44, 24);
            this.cbPodzielonaPlatnosc.TabIndex = 2;
            this.cbPodzielonaPlatnosc.Text = "tak";
            this.Label19.Location = new Point(12, 103);
            this.Label19.Name = "Label19";
            this.Label19.Size = new Size(263, 34);
            this.Label19.TabIndex = 114;
            this.Label19.Text = "Włącz na fakturach mechanizm podzielonej płatności";
            this.cbBrutto.Location = new Point(281, 44);
            this.cbBrutto.Name = "cbBrutto";
            this.cbBrutto.Size = new Size(71, 24);
            this.cbBrutto.TabIndex = 0;
            this.cbBrutto.Text = "brutto";
            this.Label6.Location = new Point(12, 50);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(128, 20);
            this.Label6.TabIndex = 116;
            this.Label6.Text = "Sprzedaż w cenach";
            this.cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRodzaj.Items.AddRange(new object[2]
            {
                (object) "Oryginał + Kopia",
                (object) "Oryginał/Kopia"
            });
            this.cbRodzaj.Location = new Point(281, 47);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new Size(121, 23);
            this.cbRodzaj.TabIndex = 112;
            this.cbRodzaj.Visible = false;
            this.Label5.Location = new Point(12, 47);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(134, 23);
            this.Label5.TabIndex = 105;
            this.Label5.Text = "Rodzaj dokumentu";
            this.Label5.Visible = false;
            this.txtPkwiu.Location = new Point(281, 279);
            this.txtPkwiu.Name = "txtPkwiu";
            this.txtPkwiu.Size = new Size(121, 23);
            this.txtPkwiu.TabIndex = 10;
            this.txtPkwiu.Text = "Pkwiu";
            this.txtPkwiu.KeyPress += new KeyPressEventHandler(this.txtPkwiu_KeyPress);
            this.Label20.Location = new Point(12, 282);
            this.Label20.Name = "Label20";
            this.Label20.Size = new Size(96, 23);
            this.Label20.TabIndex = 140;
            this.Label20.Text = "Opis pola Pkwiu";
            this.cbPokazujOstatnieCeny.Enabled = false;
            this.cbPokazujOstatnieCeny.Location = new Point(281, 159);
            this.cbPokazujOstatnieCeny.Name = "cbPokazujOstatnieCeny";
            this.cbPokazujOstatnieCeny.Size = new Size(44, 24);
            this.cbPokazujOstatnieCeny.TabIndex = 6;
            this.cbPokazujOstatnieCeny.Text = "tak";
            this.label8.Location = new Point(12, 164);
            this.label8.Name = "label8";
            this.label8.Size = new Size(263, 30);
            this.label8.TabIndex = 152;
            this.label8.Text = "Pokazuj ostatnie ceny sprzedaży towaru";
            this.cbPokazujOstatnieCenyDlaKontrahenta.Enabled = false;
            this.cbPokazujOstatnieCenyDlaKontrahenta.Location = new Point(281, 189);
            this.cbPokazujOstatnieCenyDlaKontrahenta.Name = "cbPokazujOstatnieCenyDlaKontrahenta";
            this.cbPokazujOstatnieCenyDlaKontrahenta.Size = new Size(44, 24);
            this.cbPokazujOstatnieCenyDlaKontrahenta.TabIndex = 7;
            this.cbPokazujOstatnieCenyDlaKontrahenta.Text = "tak";
            this.label9.Location = new Point(12, 194);
            this.label9.Name = "label9";
            this.label9.Size = new Size(263, 30);
            this.label9.TabIndex = 154;
            this.label9.Text = "Pokazuj ostatnie ceny towaru dla kontrahenta";
            this.label2.Location = new Point(328, 222);
            this.label2.Name = "label2";
            this.label2.Size = new Size(219, 19);
            this.label2.TabIndex = 155;
            this.label2.Text = "Rekomendacja dla KSeF - wyłączone";
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(537, 548);
            this.Controls.Add((Control) this.label2);
            this.Controls.Add((Control) this.cbPokazujOstatnieCenyDlaKontrahenta);
            this.Controls.Add((Control) this.label9);
            this.Controls.Add((Control) this.cbPokazujOstatnieCeny);
            this.Controls.Add((Control) this.label8);
            this.Controls.Add((Control) this.txtPkwiu);
            this.Controls.Add((Control) this.Label20);
            this.Controls.Add((Control) this.cbBruttoZak);
            this.Controls.Add((Control) this.label44);
            this.Controls.Add((Control) this.cbMarza);
            this.Controls.Add((Control) this.Label38);
            this.Controls.Add((Control) this.cbSumowanieVAT);
            this.Controls.Add((Control) this.Label32);
            this.Controls.Add((Control) this.cbPrzecinkiNaWydruku);
            this.Controls.Add((Control) this.txtMiejscpoprzecinku);
            this.Controls.Add((Control) this.Label25);
            this.Controls.Add((Control) this.cbPodzielonaPlatnosc);
            this.Controls.Add((Control) this.Label19);
            this.Controls.Add((Control) this.cbBrutto);
            this.Controls.Add((Control) this.Label6);
            this.Controls.Add((Control) this.cbRodzaj);
            this.Controls.Add((Control) this.Label5);
            this.Controls.Add((Control) this.btZapisz);
            this.Controls.Add((Control) this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = nameof (fUstawieniaDokumentow);
            this.Text = "fUstawieniaWydrukow";
            this.Load += new EventHandler(this.fUstawieniaDokumentow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
