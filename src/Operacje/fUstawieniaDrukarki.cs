/*
 * Lets the current user pick a printer for each kind of printout and switch the "choose printer
 * before printing" option. On load the form restores its saved position and fills a list of print
 * types, some shown only when a module flag is on. It also lists the installed printers. Picking a
 * type shows the printer stored for it, and Użyj stores the chosen printer for that type at once.
 * Zapisz saves only the checkbox flag, and the window position is saved when the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Devart.Data.MySql;

namespace ZaldeVel.Operacje
{
    internal class fUstawieniaDrukarki : Form {
        public fUstawieniaDrukarki() {
            this.InitializeComponent();
        }

        private IContainer components;

        internal CheckBox cbWyborDrukarki;
        internal System.Windows.Forms.Label Label29;
        internal TextBox txtdruk2;
        internal ComboBox cblista2;
        internal TextBox txtDrukarka;
        internal ComboBox cbWydruki;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.ListBox lbDrukarki;

        private Button btZapisz;
        internal Button btAnuluj;
        /// <summary>
        /// Both Load and FormClosed use this key, so the window position is read and written under
        /// the same name.
        /// </summary>
        private readonly string nazwaFormy = "Drukarki";

        /// <summary>
        /// Saves only the checkbox; printer choices are stored separately by Button1_Click.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e) {
            btZapisz.Enabled = false;
            // The shared in-memory flag is updated first, then the same value is written under the
            // key "WyborDrukarki" for the current user.
            mDanePodstawowe.WyborDrukarki = cbWyborDrukarki.Checked;
            mDanePodstawowe.mParametry.Zapisz("WyborDrukarki", mDanePodstawowe.WyborDrukarki, mDanePodstawowe.idUzytkownik);

            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
            btZapisz.Enabled = true;
            mDanePodstawowe.mParametry.Odswiez();
        }



        private void fUstawieniaDrukarki_Load(object sender, EventArgs e) {
            Class.ObslugaFormy os = new(this, nazwaFormy);
            os.OdczytaniePozycji();


            ArrayList Lista1 = new();

            cbWyborDrukarki.Checked = mDanePodstawowe.WyborDrukarki;


            // The sales documents type is always added first, so index 0 picked below always
            // points to it.
            Lista1.Add(new ListValues("Dokumenty sprzedaży", "drukdok"));
            // A module's entry appears only when its flag is exactly 1: with all three flags at 1
            // the list holds 19 types, with none of them 16.
            if (mDanePodstawowe.modulCMR == 1)
                Lista1.Add(new ListValues("CMR", "drukcmr"));
            if (mDanePodstawowe.modulWZ == 1)
                Lista1.Add(new ListValues("WZ", "drukwz"));
            if (mDanePodstawowe.PROPLUS == 1)
                Lista1.Add(new ListValues("Dokumenty zakupowe", "drukzakupy"));
            Lista1.Add(new ListValues("Rejestr sprzedaży/zakupów", "drukrejest"));
            Lista1.Add(new ListValues("Raporty sprzedaży/zakupów", "druksp"));
            Lista1.Add(new ListValues("Raporty kontrahentów", "drukrk"));
            Lista1.Add(new ListValues("Raporty towarów", "drukrt"));
            Lista1.Add(new ListValues("Raporty kasowe", "drukrkp"));
            Lista1.Add(new ListValues("Dokumenty finansowe", "drukkp"));
            Lista1.Add(new ListValues("Gwarancje", "drukgw"));
            Lista1.Add(new ListValues("Cennik", "drukcennik"));
            Lista1.Add(new ListValues("Koperty", "drukkoperta"));
            Lista1.Add(new ListValues("Paczka", "drukpaczka"));
            Lista1.Add(new ListValues("Przelewy", "drukprzelew"));
            Lista1.Add(new ListValues("Raporty handlowców", "drukrh"));
            Lista1.Add(new ListValues("Nota korygująca", "drukdoknota"));
            Lista1.Add(new ListValues("Etykiety", "druketykieta"));
            Lista1.Add(new ListValues("Kilometrówka", "drukkm"));

            // The members are set before DataSource, so SelectedValue gives the short key (for
            // example "drukcmr"). That key is what the settings are read and saved under.
            cbWydruki.ValueMember = "ShortName";
            cbWydruki.DisplayMember = "LongName";
            cbWydruki.DataSource = Lista1;
            try {
                // Any exception from selecting the first item is swallowed.
                cbWydruki.SelectedIndex = 0;
            }
            catch {
            }

            var aa = new PageSettings();
            PrinterSettings.StringCollection bb = PrinterSettings.InstalledPrinters;

            int X = 0;

            // Adds each installed printer name in the order the system lists them.
            for (X = 0; X <= bb.Count - 1; X++) {
                lbDrukarki.Items.Add(bb[X]);
            }
        }

        private void cbWydruki_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // With no selection (-1) the text box keeps its current value; otherwise it shows
                // the printer stored for this key and user.
                if (cbWydruki.SelectedIndex != -1)
                    txtDrukarka.Text = mDanePodstawowe.oSettings.CzyJest(cbWydruki.SelectedValue.ToString(), mDanePodstawowe.idUzytkownik);
            }
            catch {
            }
        }

        private void Button1_Click(object sender, EventArgs e) {
            try {
                // With nothing picked in the list, SelectedItem is null, so this line throws
                // before anything changes. The catch then ignores it, and nothing is saved.
                txtDrukarka.Text = lbDrukarki.SelectedItem.ToString();
                mDanePodstawowe.oSettings.Zapisz(cbWydruki.SelectedValue.ToString(), txtDrukarka.Text, mDanePodstawowe.idUzytkownik);
                // The setting is written at once and does not wait for Zapisz.
                mDanePodstawowe.oSettings.SaveWriter();
            }
            catch {
            }
        }

        private void fUstawieniaDrukarki_FormClosed(object sender, FormClosedEventArgs e) {
            Class.ObslugaFormy os = new(this, nazwaFormy);
            os.ZapiszPozycji();
        }

        private void btAnuluj_Click(object sender, EventArgs e) {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Win Form Designer
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Win Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            cbWyborDrukarki = new System.Windows.Forms.CheckBox();
            Label29 = new System.Windows.Forms.Label();
            txtdruk2 = new System.Windows.Forms.TextBox();
            cblista2 = new System.Windows.Forms.ComboBox();
            txtDrukarka = new System.Windows.Forms.TextBox();
            cbWydruki = new System.Windows.Forms.ComboBox();
            Label23 = new System.Windows.Forms.Label();
            Label22 = new System.Windows.Forms.Label();
            Button1 = new System.Windows.Forms.Button();
            lbDrukarki = new System.Windows.Forms.ListBox();
            btZapisz = new System.Windows.Forms.Button();
            btAnuluj = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // cbWyborDrukarki
            // 
            cbWyborDrukarki.Location = new System.Drawing.Point(188, 12);
            cbWyborDrukarki.Name = "cbWyborDrukarki";
            cbWyborDrukarki.Size = new System.Drawing.Size(56, 24);
            cbWyborDrukarki.TabIndex = 1;
            cbWyborDrukarki.Text = "tak";
            // 
            // Label29
            // 
            Label29.Location = new System.Drawing.Point(12, 16);
            Label29.Name = "Label29";
            Label29.Size = new System.Drawing.Size(176, 23);
            Label29.TabIndex = 18;
            Label29.Text = "Wybór drukarki przed wydrukiem";
            // 
            // txtdruk2
            // 
            txtdruk2.Enabled = false;
            txtdruk2.Location = new System.Drawing.Point(395, 106);
            txtdruk2.Name = "txtdruk2";
            txtdruk2.Size = new System.Drawing.Size(48, 20);
            txtdruk2.TabIndex = 17;
            txtdruk2.Visible = false;
            // 
            // cblista2
            // 
            cblista2.Location = new System.Drawing.Point(395, 129);
            cblista2.Name = "cblista2";
            cblista2.Size = new System.Drawing.Size(65, 21);
            cblista2.TabIndex = 16;
            cblista2.Visible = false;
            // 
            // txtDrukarka
            // 
            txtDrukarka.Enabled = false;
            txtDrukarka.Location = new System.Drawing.Point(108, 74);
            txtDrukarka.Name = "txtDrukarka";
            txtDrukarka.Size = new System.Drawing.Size(281, 20);
            txtDrukarka.TabIndex = 3;
            // 
            // cbWydruki
            // 
            cbWydruki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbWydruki.Location = new System.Drawing.Point(108, 42);
            cbWydruki.Name = "cbWydruki";
            cbWydruki.Size = new System.Drawing.Size(281, 21);
            cbWydruki.TabIndex = 2;
            cbWydruki.SelectedIndexChanged += new System.EventHandler(cbWydruki_SelectedIndexChanged);
            // 
            // Label23
            // 
            Label23.Location = new System.Drawing.Point(12, 76);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(80, 16);
            Label23.TabIndex = 13;
            Label23.Text = "Drukarka";
            // 
            // Label22
            // 
            Label22.Location = new System.Drawing.Point(12, 44);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(80, 16);
            Label22.TabIndex = 12;
            Label22.Text = "Typ wydruku";
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(395, 73);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(75, 23);
            Button1.TabIndex = 4;
            Button1.Text = "Użyj";
            Button1.Click += new System.EventHandler(Button1_Click);
            // 
            // lbDrukarki
            // 
            lbDrukarki.Location = new System.Drawing.Point(12, 106);
            lbDrukarki.Name = "lbDrukarki";
            lbDrukarki.Size = new System.Drawing.Size(377, 186);
            lbDrukarki.TabIndex = 5;
            // 
            // btZapisz
            // 
            btZapisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btZapisz.Location = new System.Drawing.Point(314, 304);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new System.Drawing.Size(75, 23);
            btZapisz.TabIndex = 102;
            btZapisz.Text = "Zapisz";
            btZapisz.UseVisualStyleBackColor = true;
            btZapisz.Click += new System.EventHandler(btZapisz_Click);
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btAnuluj.Location = new System.Drawing.Point(395, 304);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 103;
            btAnuluj.Text = "Anuluj";
            btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
            // 
            // fUstawieniaDrukarki
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(482, 339);
            Controls.Add(btAnuluj);
            Controls.Add(btZapisz);
            Controls.Add(cbWyborDrukarki);
            Controls.Add(Label29);
            Controls.Add(txtdruk2);
            Controls.Add(cblista2);
            Controls.Add(txtDrukarka);
            Controls.Add(cbWydruki);
            Controls.Add(Label23);
            Controls.Add(Label22);
            Controls.Add(Button1);
            Controls.Add(lbDrukarki);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fUstawieniaDrukarki";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Wybór drukarki";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(fUstawieniaDrukarki_FormClosed);
            Load += new System.EventHandler(fUstawieniaDrukarki_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
