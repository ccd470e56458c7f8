using ZaldeVel.Properties;
namespace ZaldeVel.Operacje.Uzytkownik {
    partial class fUser : global::System.Windows.Forms.Form {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.btAnuluj = new global::System.Windows.Forms.Button();
            this.btZapisz = new global::System.Windows.Forms.Button();
            this.txtNazwisko = new global::TextBoxPlaceholder();
            this.txtNazwa = new global::TextBoxPlaceholder();
            this.Label1 = new global::System.Windows.Forms.Label();
            this.Label2 = new global::System.Windows.Forms.Label();
            this.lblOpis = new global::System.Windows.Forms.Label();
            this.lblAdministror = new global::System.Windows.Forms.Label();
            this.cbAdmin = new global::System.Windows.Forms.CheckBox();
            this.Label3 = new global::System.Windows.Forms.Label();
            this.txtHaslo = new global::System.Windows.Forms.TextBox();
            this.txtHaslo2 = new global::System.Windows.Forms.TextBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label14 = new global::System.Windows.Forms.Label();
            this.label15 = new global::System.Windows.Forms.Label();
            this.tabUstawienia = new global::System.Windows.Forms.TabPage();
            this.cbNotatkiNaLiscieWZ = new global::System.Windows.Forms.CheckBox();
            this.lblNotatkiNaLiscieWZ = new global::System.Windows.Forms.Label();
            this.cbNotatkiNaLiscieTowary = new global::System.Windows.Forms.CheckBox();
            this.label23 = new global::System.Windows.Forms.Label();
            this.cbNotatkiNaLiscieKlienci = new global::System.Windows.Forms.CheckBox();
            this.label22 = new global::System.Windows.Forms.Label();
            this.cbNotatkiNaLiscieZakupy = new global::System.Windows.Forms.CheckBox();
            this.label21 = new global::System.Windows.Forms.Label();
            this.cbNotatkiNaLiscieSprzedazy = new global::System.Windows.Forms.CheckBox();
            this.label20 = new global::System.Windows.Forms.Label();
            this.cbTabelkaRazemSprzedaz = new global::System.Windows.Forms.CheckBox();
            this.label16 = new global::System.Windows.Forms.Label();
            this.cbSprawdzanieNoweWersji = new global::System.Windows.Forms.CheckBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.Label33 = new global::System.Windows.Forms.Label();
            this.cbKolorowanieTabeli = new global::System.Windows.Forms.CheckBox();
            this.cbKolowaniePrzeterminowane = new global::System.Windows.Forms.CheckBox();
            this.Label31 = new global::System.Windows.Forms.Label();
            this.tabUprawnienia = new global::System.Windows.Forms.TabPage();
            this.gbUprawnienia = new global::System.Windows.Forms.Panel();
            this.cbP15_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP15_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP15_1 = new global::System.Windows.Forms.CheckBox();
            this.lblKsef = new global::System.Windows.Forms.Label();
            this.cbP13 = new global::System.Windows.Forms.CheckBox();
            this.label13 = new global::System.Windows.Forms.Label();
            this.cbP11_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP10_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP5_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP4_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP3_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP2_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP1_16 = new global::System.Windows.Forms.CheckBox();
            this.cbP14 = new global::System.Windows.Forms.CheckBox();
            this.lblp14 = new global::System.Windows.Forms.Label();
            this.cbP8_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP8_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP8_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP8_1 = new global::System.Windows.Forms.CheckBox();
            this.lbl8 = new global::System.Windows.Forms.Label();
            this.cbP7_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP7_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP7_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP7_1 = new global::System.Windows.Forms.CheckBox();
            this.lbl7 = new global::System.Windows.Forms.Label();
            this.cbP12_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP12_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP12_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP12_1 = new global::System.Windows.Forms.CheckBox();
            this.label17 = new global::System.Windows.Forms.Label();
            this.cbP11_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP11_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP11_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP11_1 = new global::System.Windows.Forms.CheckBox();
            this.label18 = new global::System.Windows.Forms.Label();
            this.cbP10_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP10_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP10_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP10_1 = new global::System.Windows.Forms.CheckBox();
            this.label19 = new global::System.Windows.Forms.Label();
            this.cbP9_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP9_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP9_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP9_1 = new global::System.Windows.Forms.CheckBox();
            this.label12 = new global::System.Windows.Forms.Label();
            this.cbP6_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP6_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP6_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP6_1 = new global::System.Windows.Forms.CheckBox();
            this.label11 = new global::System.Windows.Forms.Label();
            this.cbP5_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP5_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP5_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP5_1 = new global::System.Windows.Forms.CheckBox();
            this.label10 = new global::System.Windows.Forms.Label();
            this.cbP4_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP4_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP4_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP4_1 = new global::System.Windows.Forms.CheckBox();
            this.label9 = new global::System.Windows.Forms.Label();
            this.cbP3_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP3_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP3_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP3_1 = new global::System.Windows.Forms.CheckBox();
            this.label8 = new global::System.Windows.Forms.Label();
            this.cbP2_32 = new global::System.Windows.Forms.CheckBox();
            this.cbP2_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP2_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP2_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP2_1 = new global::System.Windows.Forms.CheckBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.cbP1_32 = new global::System.Windows.Forms.CheckBox();
            this.cbP1_8 = new global::System.Windows.Forms.CheckBox();
            this.cbP1_4 = new global::System.Windows.Forms.CheckBox();
            this.cbP1_2 = new global::System.Windows.Forms.CheckBox();
            this.cbP1_1 = new global::System.Windows.Forms.CheckBox();
            this.label6 = new global::System.Windows.Forms.Label();
            this.taby = new global::System.Windows.Forms.TabControl();
            this.tabDokumenty = new global::System.Windows.Forms.TabPage();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.label24 = new global::System.Windows.Forms.Label();
            this.cbAutoDodajTowar = new global::System.Windows.Forms.CheckBox();
            this.cbAutoOtworzDadajTowar = new global::System.Windows.Forms.CheckBox();
            this.label25 = new global::System.Windows.Forms.Label();
            this.label26 = new global::System.Windows.Forms.Label();
            this.label27 = new global::System.Windows.Forms.Label();
            this.cbAutoSumujTowar = new global::System.Windows.Forms.CheckBox();
            this.TabKSef = new global::System.Windows.Forms.TabPage();
            this.gupaOffline = new global::System.Windows.Forms.GroupBox();
            this.lblCertOfflineDla = new global::System.Windows.Forms.Label();
            this.chkShowCertPasswordOffline = new global::System.Windows.Forms.CheckBox();
            this.btSprawdzKsefCertOffline = new global::System.Windows.Forms.Button();
            this.labelCertKsefOffline = new global::System.Windows.Forms.Label();
            this.btKsefCertOffline = new global::System.Windows.Forms.Button();
            this.lblKsefCertOfflineDataWaznosci = new global::System.Windows.Forms.Label();
            this.labelKeyKsefOffline = new global::System.Windows.Forms.Label();
            this.label34 = new global::System.Windows.Forms.Label();
            this.btKsefCertKeyOffline = new global::System.Windows.Forms.Button();
            this.txtKsefCertOfflinePass = new global::System.Windows.Forms.TextBox();
            this.labelPassKsefOffline = new global::System.Windows.Forms.Label();
            this.grupaOnline = new global::System.Windows.Forms.GroupBox();
            this.lblCertDla = new global::System.Windows.Forms.Label();
            this.chkShowCertPassword = new global::System.Windows.Forms.CheckBox();
            this.btSprawdzKsefCert = new global::System.Windows.Forms.Button();
            this.labelCertKsef = new global::System.Windows.Forms.Label();
            this.btKsefCert = new global::System.Windows.Forms.Button();
            this.labelKeyKsef = new global::System.Windows.Forms.Label();
            this.btKsefCertKey = new global::System.Windows.Forms.Button();
            this.lblKsefCertDataWaznosci = new global::System.Windows.Forms.Label();
            this.txtKsefCertPass = new global::System.Windows.Forms.TextBox();
            this.label30 = new global::System.Windows.Forms.Label();
            this.labelPassKsef = new global::System.Windows.Forms.Label();
            this.label29 = new global::System.Windows.Forms.Label();
            this.lblOpisKsef = new global::System.Windows.Forms.LinkLabel();
            this.txtToken = new global::System.Windows.Forms.TextBox();
            this.label28 = new global::System.Windows.Forms.Label();
            this.chkShowPassword = new global::System.Windows.Forms.CheckBox();
            this.chkShowPassword2 = new global::System.Windows.Forms.CheckBox();
            this.tabUstawienia.SuspendLayout();
            this.tabUprawnienia.SuspendLayout();
            this.gbUprawnienia.SuspendLayout();
            this.taby.SuspendLayout();
            this.tabDokumenty.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TabKSef.SuspendLayout();
            this.gupaOffline.SuspendLayout();
            this.grupaOnline.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(582, 563);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 14;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(501, 563);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 13;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // txtNazwisko
            // 
            this.txtNazwisko.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right))));
            this.txtNazwisko.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwisko.FontPlaceholder = null;
            this.txtNazwisko.ForeColorPlaceholder = global::System.Drawing.Color.Empty;
            this.txtNazwisko.Location = new System.Drawing.Point(142, 12);
            this.txtNazwisko.Mask = "";
            this.txtNazwisko.MaxLength = 150;
            this.txtNazwisko.Mulitiline = false;
            this.txtNazwisko.Name = "txtNazwisko";
            this.txtNazwisko.Placeholder = "Imię i nazwisko";
            this.txtNazwisko.ScrollBars = global::System.Windows.Forms.ScrollBars.None;
            this.txtNazwisko.SelectionLength = 0;
            this.txtNazwisko.SelectionStart = 0;
            this.txtNazwisko.Size = new System.Drawing.Size(205, 23);
            this.txtNazwisko.TabIndex = 1;
            this.txtNazwisko.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwisko.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtNazwisko_KeyPress);
            this.txtNazwisko.Leave += new global::System.EventHandler(this.txtNazwisko_Leave);
            // 
            // txtNazwa
            // 
            this.txtNazwa.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right))));
            this.txtNazwa.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwa.FontPlaceholder = null;
            this.txtNazwa.ForeColorPlaceholder = global::System.Drawing.Color.Empty;
            this.txtNazwa.Location = new System.Drawing.Point(143, 38);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Mulitiline = false;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Placeholder = "Użytkownik";
            this.txtNazwa.ScrollBars = global::System.Windows.Forms.ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new System.Drawing.Size(204, 23);
            this.txtNazwa.TabIndex = 3;
            this.txtNazwa.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwa.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_KeyPress);
            this.txtNazwa.Leave += new global::System.EventHandler(this.txtNazwa_Leave);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(124, 16);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Imię i nazwisko";
            this.Label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(52, 38);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(84, 16);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Użytkownik";
            this.Label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Location = new System.Drawing.Point(12, 537);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(483, 52);
            this.lblOpis.TabIndex = 12;
            // 
            // lblAdministror
            // 
            this.lblAdministror.Location = new System.Drawing.Point(52, 118);
            this.lblAdministror.Name = "lblAdministror";
            this.lblAdministror.Size = new System.Drawing.Size(84, 16);
            this.lblAdministror.TabIndex = 4;
            this.lblAdministror.Text = "Administrator";
            this.lblAdministror.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAdmin
            // 
            this.cbAdmin.AutoSize = true;
            this.cbAdmin.Location = new System.Drawing.Point(143, 119);
            this.cbAdmin.Name = "cbAdmin";
            this.cbAdmin.Size = new System.Drawing.Size(42, 19);
            this.cbAdmin.TabIndex = 8;
            this.cbAdmin.Text = "tak";
            this.cbAdmin.UseVisualStyleBackColor = true;
            this.cbAdmin.CheckedChanged += new global::System.EventHandler(this.cbAdmin_CheckedChanged);
            this.cbAdmin.Leave += new global::System.EventHandler(this.cbAdmin_Leave);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(53, 64);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(84, 16);
            this.Label3.TabIndex = 16;
            this.Label3.Text = "Hasło";
            this.Label3.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHaslo
            // 
            this.txtHaslo.Location = new System.Drawing.Point(143, 64);
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.Size = new System.Drawing.Size(205, 23);
            this.txtHaslo.TabIndex = 5;
            this.txtHaslo.UseSystemPasswordChar = true;
            this.txtHaslo.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtHaslo_KeyPress);
            this.txtHaslo.Leave += new global::System.EventHandler(this.txtHaslo_Leave);
            // 
            // txtHaslo2
            // 
            this.txtHaslo2.Location = new System.Drawing.Point(143, 90);
            this.txtHaslo2.Name = "txtHaslo2";
            this.txtHaslo2.Size = new System.Drawing.Size(205, 23);
            this.txtHaslo2.TabIndex = 7;
            this.txtHaslo2.UseSystemPasswordChar = true;
            this.txtHaslo2.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtHaslo2_KeyPress);
            this.txtHaslo2.Leave += new global::System.EventHandler(this.txtHaslo2_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(51, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 23);
            this.label4.TabIndex = 18;
            this.label4.Text = "Powtórz hasło";
            this.label4.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(354, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(219, 16);
            this.label14.TabIndex = 20;
            this.label14.Text = "dane do logowania";
            // 
            // label15
            // 
            this.label15.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(354, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(219, 16);
            this.label15.TabIndex = 21;
            this.label15.Text = "podpis na dokumencie";
            // 
            // tabUstawienia
            // 
            this.tabUstawienia.Controls.Add(this.cbNotatkiNaLiscieWZ);
            this.tabUstawienia.Controls.Add(this.lblNotatkiNaLiscieWZ);
            this.tabUstawienia.Controls.Add(this.cbNotatkiNaLiscieTowary);
            this.tabUstawienia.Controls.Add(this.label23);
            this.tabUstawienia.Controls.Add(this.cbNotatkiNaLiscieKlienci);
            this.tabUstawienia.Controls.Add(this.label22);
            this.tabUstawienia.Controls.Add(this.cbNotatkiNaLiscieZakupy);
            this.tabUstawienia.Controls.Add(this.label21);
            this.tabUstawienia.Controls.Add(this.cbNotatkiNaLiscieSprzedazy);
            this.tabUstawienia.Controls.Add(this.label20);
            this.tabUstawienia.Controls.Add(this.cbTabelkaRazemSprzedaz);
            this.tabUstawienia.Controls.Add(this.label16);
            this.tabUstawienia.Controls.Add(this.cbSprawdzanieNoweWersji);
            this.tabUstawienia.Controls.Add(this.label5);
            this.tabUstawienia.Controls.Add(this.Label33);
            this.tabUstawienia.Controls.Add(this.cbKolorowanieTabeli);
            this.tabUstawienia.Controls.Add(this.cbKolowaniePrzeterminowane);
            this.tabUstawienia.Controls.Add(this.Label31);
            this.tabUstawienia.Location = new System.Drawing.Point(4, 24);
            this.tabUstawienia.Name = "tabUstawienia";
            this.tabUstawienia.Size = new System.Drawing.Size(634, 364);
            this.tabUstawienia.TabIndex = 3;
            this.tabUstawienia.Text = "Ustawienia programu";
            // 
            // cbNotatkiNaLiscieWZ
            // 
            this.cbNotatkiNaLiscieWZ.Location = new System.Drawing.Point(289, 254);
            this.cbNotatkiNaLiscieWZ.Name = "cbNotatkiNaLiscieWZ";
            this.cbNotatkiNaLiscieWZ.Size = new System.Drawing.Size(44, 24);
            this.cbNotatkiNaLiscieWZ.TabIndex = 164;
            this.cbNotatkiNaLiscieWZ.Text = "tak";
            this.cbNotatkiNaLiscieWZ.Visible = false;
            // 
            // lblNotatkiNaLiscieWZ
            // 
            this.lblNotatkiNaLiscieWZ.Location = new System.Drawing.Point(20, 259);
            this.lblNotatkiNaLiscieWZ.Name = "lblNotatkiNaLiscieWZ";
            this.lblNotatkiNaLiscieWZ.Size = new System.Drawing.Size(263, 26);
            this.lblNotatkiNaLiscieWZ.TabIndex = 165;
            this.lblNotatkiNaLiscieWZ.Text = "Włącz pokazywanie notatki na liście WZ";
            this.lblNotatkiNaLiscieWZ.Visible = false;
            // 
            // cbNotatkiNaLiscieTowary
            // 
            this.cbNotatkiNaLiscieTowary.Location = new System.Drawing.Point(289, 224);
            this.cbNotatkiNaLiscieTowary.Name = "cbNotatkiNaLiscieTowary";
            this.cbNotatkiNaLiscieTowary.Size = new System.Drawing.Size(44, 24);
            this.cbNotatkiNaLiscieTowary.TabIndex = 162;
            this.cbNotatkiNaLiscieTowary.Text = "tak";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(20, 229);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(263, 26);
            this.label23.TabIndex = 163;
            this.label23.Text = "Włącz pokazywanie notatki na liście towarów";
            // 
            // cbNotatkiNaLiscieKlienci
            // 
            this.cbNotatkiNaLiscieKlienci.Location = new System.Drawing.Point(289, 194);
            this.cbNotatkiNaLiscieKlienci.Name = "cbNotatkiNaLiscieKlienci";
            this.cbNotatkiNaLiscieKlienci.Size = new System.Drawing.Size(44, 24);
            this.cbNotatkiNaLiscieKlienci.TabIndex = 160;
            this.cbNotatkiNaLiscieKlienci.Text = "tak";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(20, 199);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(263, 26);
            this.label22.TabIndex = 161;
            this.label22.Text = "Włącz pokazywanie notatki na liście kontrahentów";
            // 
            // cbNotatkiNaLiscieZakupy
            // 
            this.cbNotatkiNaLiscieZakupy.Location = new System.Drawing.Point(289, 164);
            this.cbNotatkiNaLiscieZakupy.Name = "cbNotatkiNaLiscieZakupy";
            this.cbNotatkiNaLiscieZakupy.Size = new System.Drawing.Size(44, 24);
            this.cbNotatkiNaLiscieZakupy.TabIndex = 158;
            this.cbNotatkiNaLiscieZakupy.Text = "tak";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(20, 169);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(263, 26);
            this.label21.TabIndex = 159;
            this.label21.Text = "Włącz pokazywanie notatki na liście zakupów";
            // 
            // cbNotatkiNaLiscieSprzedazy
            // 
            this.cbNotatkiNaLiscieSprzedazy.Location = new System.Drawing.Point(289, 134);
            this.cbNotatkiNaLiscieSprzedazy.Name = "cbNotatkiNaLiscieSprzedazy";
            this.cbNotatkiNaLiscieSprzedazy.Size = new System.Drawing.Size(44, 24);
            this.cbNotatkiNaLiscieSprzedazy.TabIndex = 156;
            this.cbNotatkiNaLiscieSprzedazy.Text = "tak";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(20, 139);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(263, 26);
            this.label20.TabIndex = 157;
            this.label20.Text = "Włącz pokazywanie notatki na liście sprzedaży";
            // 
            // cbTabelkaRazemSprzedaz
            // 
            this.cbTabelkaRazemSprzedaz.Location = new System.Drawing.Point(289, 104);
            this.cbTabelkaRazemSprzedaz.Name = "cbTabelkaRazemSprzedaz";
            this.cbTabelkaRazemSprzedaz.Size = new System.Drawing.Size(44, 24);
            this.cbTabelkaRazemSprzedaz.TabIndex = 154;
            this.cbTabelkaRazemSprzedaz.Text = "tak";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(20, 109);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(263, 26);
            this.label16.TabIndex = 155;
            this.label16.Text = "Włącz sumowanie na liście sprzedaży";
            // 
            // cbSprawdzanieNoweWersji
            // 
            this.cbSprawdzanieNoweWersji.Location = new System.Drawing.Point(289, 74);
            this.cbSprawdzanieNoweWersji.Name = "cbSprawdzanieNoweWersji";
            this.cbSprawdzanieNoweWersji.Size = new System.Drawing.Size(44, 24);
            this.cbSprawdzanieNoweWersji.TabIndex = 150;
            this.cbSprawdzanieNoweWersji.Text = "tak";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(263, 26);
            this.label5.TabIndex = 151;
            this.label5.Text = "Włącz sprawdzanie czy jest nowa wersja programu";
            // 
            // Label33
            // 
            this.Label33.Location = new System.Drawing.Point(20, 49);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(180, 22);
            this.Label33.TabIndex = 49;
            this.Label33.Text = "Koloruj tabele wyników";
            // 
            // cbKolorowanieTabeli
            // 
            this.cbKolorowanieTabeli.Location = new System.Drawing.Point(289, 44);
            this.cbKolorowanieTabeli.Name = "cbKolorowanieTabeli";
            this.cbKolorowanieTabeli.Size = new System.Drawing.Size(44, 24);
            this.cbKolorowanieTabeli.TabIndex = 48;
            this.cbKolorowanieTabeli.Text = "tak";
            // 
            // cbKolowaniePrzeterminowane
            // 
            this.cbKolowaniePrzeterminowane.Enabled = false;
            this.cbKolowaniePrzeterminowane.Location = new System.Drawing.Point(289, 14);
            this.cbKolowaniePrzeterminowane.Name = "cbKolowaniePrzeterminowane";
            this.cbKolowaniePrzeterminowane.Size = new System.Drawing.Size(44, 24);
            this.cbKolowaniePrzeterminowane.TabIndex = 40;
            this.cbKolowaniePrzeterminowane.Text = "tak";
            // 
            // Label31
            // 
            this.Label31.Location = new System.Drawing.Point(20, 19);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(180, 22);
            this.Label31.TabIndex = 41;
            this.Label31.Text = "Koloruj przeterminowane płatności";
            // 
            // tabUprawnienia
            // 
            this.tabUprawnienia.Controls.Add(this.gbUprawnienia);
            this.tabUprawnienia.Location = new System.Drawing.Point(4, 24);
            this.tabUprawnienia.Name = "tabUprawnienia";
            this.tabUprawnienia.Size = new System.Drawing.Size(634, 364);
            this.tabUprawnienia.TabIndex = 1;
            this.tabUprawnienia.Text = "Uprawnienia";
            // 
            // gbUprawnienia
            // 
            this.gbUprawnienia.Controls.Add(this.cbP15_4);
            this.gbUprawnienia.Controls.Add(this.cbP15_2);
            this.gbUprawnienia.Controls.Add(this.cbP15_1);
            this.gbUprawnienia.Controls.Add(this.lblKsef);
            this.gbUprawnienia.Controls.Add(this.cbP13);
            this.gbUprawnienia.Controls.Add(this.label13);
            this.gbUprawnienia.Controls.Add(this.cbP11_16);
            this.gbUprawnienia.Controls.Add(this.cbP10_16);
            this.gbUprawnienia.Controls.Add(this.cbP5_16);
            this.gbUprawnienia.Controls.Add(this.cbP4_16);
            this.gbUprawnienia.Controls.Add(this.cbP3_16);
            this.gbUprawnienia.Controls.Add(this.cbP2_16);
            this.gbUprawnienia.Controls.Add(this.cbP1_16);
            this.gbUprawnienia.Controls.Add(this.cbP14);
            this.gbUprawnienia.Controls.Add(this.lblp14);
            this.gbUprawnienia.Controls.Add(this.cbP8_8);
            this.gbUprawnienia.Controls.Add(this.cbP8_4);
            this.gbUprawnienia.Controls.Add(this.cbP8_2);
            this.gbUprawnienia.Controls.Add(this.cbP8_1);
            this.gbUprawnienia.Controls.Add(this.lbl8);
            this.gbUprawnienia.Controls.Add(this.cbP7_8);
            this.gbUprawnienia.Controls.Add(this.cbP7_4);
            this.gbUprawnienia.Controls.Add(this.cbP7_2);
            this.gbUprawnienia.Controls.Add(this.cbP7_1);
            this.gbUprawnienia.Controls.Add(this.lbl7);
            this.gbUprawnienia.Controls.Add(this.cbP12_8);
            this.gbUprawnienia.Controls.Add(this.cbP12_4);
            this.gbUprawnienia.Controls.Add(this.cbP12_2);
            this.gbUprawnienia.Controls.Add(this.cbP12_1);
            this.gbUprawnienia.Controls.Add(this.label17);
            this.gbUprawnienia.Controls.Add(this.cbP11_8);
            this.gbUprawnienia.Controls.Add(this.cbP11_4);
            this.gbUprawnienia.Controls.Add(this.cbP11_2);
            this.gbUprawnienia.Controls.Add(this.cbP11_1);
            this.gbUprawnienia.Controls.Add(this.label18);
            this.gbUprawnienia.Controls.Add(this.cbP10_8);
            this.gbUprawnienia.Controls.Add(this.cbP10_4);
            this.gbUprawnienia.Controls.Add(this.cbP10_2);
            this.gbUprawnienia.Controls.Add(this.cbP10_1);
            this.gbUprawnienia.Controls.Add(this.label19);
            this.gbUprawnienia.Controls.Add(this.cbP9_8);
            this.gbUprawnienia.Controls.Add(this.cbP9_4);
            this.gbUprawnienia.Controls.Add(this.cbP9_2);
            this.gbUprawnienia.Controls.Add(this.cbP9_1);
            this.gbUprawnienia.Controls.Add(this.label12);
            this.gbUprawnienia.Controls.Add(this.cbP6_8);
            this.gbUprawnienia.Controls.Add(this.cbP6_4);
            this.gbUprawnienia.Controls.Add(this.cbP6_2);
            this.gbUprawnienia.Controls.Add(this.cbP6_1);
            this.gbUprawnienia.Controls.Add(this.label11);
            this.gbUprawnienia.Controls.Add(this.cbP5_8);
            this.gbUprawnienia.Controls.Add(this.cbP5_4);
            this.gbUprawnienia.Controls.Add(this.cbP5_2);
            this.gbUprawnienia.Controls.Add(this.cbP5_1);
            this.gbUprawnienia.Controls.Add(this.label10);
            this.gbUprawnienia.Controls.Add(this.cbP4_8);
            this.gbUprawnienia.Controls.Add(this.cbP4_4);
            this.gbUprawnienia.Controls.Add(this.cbP4_2);
            this.gbUprawnienia.Controls.Add(this.cbP4_1);
            this.gbUprawnienia.Controls.Add(this.label9);
            this.gbUprawnienia.Controls.Add(this.cbP3_8);
            this.gbUprawnienia.Controls.Add(this.cbP3_4);
            this.gbUprawnienia.Controls.Add(this.cbP3_2);
            this.gbUprawnienia.Controls.Add(this.cbP3_1);
            this.gbUprawnienia.Controls.Add(this.label8);
            this.gbUprawnienia.Controls.Add(this.cbP2_32);
            this.gbUprawnienia.Controls.Add(this.cbP2_8);
            this.gbUprawnienia.Controls.Add(this.cbP2_4);
            this.gbUprawnienia.Controls.Add(this.cbP2_2);
            this.gbUprawnienia.Controls.Add(this.cbP2_1);
            this.gbUprawnienia.Controls.Add(this.label7);
            this.gbUprawnienia.Controls.Add(this.cbP1_32);
            this.gbUprawnienia.Controls.Add(this.cbP1_8);
            this.gbUprawnienia.Controls.Add(this.cbP1_4);
            this.gbUprawnienia.Controls.Add(this.cbP1_2);
            this.gbUprawnienia.Controls.Add(this.cbP1_1);
            this.gbUprawnienia.Controls.Add(this.label6);
            this.gbUprawnienia.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gbUprawnienia.Location = new System.Drawing.Point(0, 0);
            this.gbUprawnienia.Name = "gbUprawnienia";
            this.gbUprawnienia.Size = new System.Drawing.Size(634, 364);
            this.gbUprawnienia.TabIndex = 0;
            // 
            // cbP15_4
            // 
            this.cbP15_4.Checked = true;
            this.cbP15_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP15_4.Location = new System.Drawing.Point(382, 313);
            this.cbP15_4.Name = "cbP15_4";
            this.cbP15_4.Size = new System.Drawing.Size(199, 24);
            this.cbP15_4.TabIndex = 298;
            this.cbP15_4.Text = "pobieranie dok. kosztowych";
            // 
            // cbP15_2
            // 
            this.cbP15_2.Checked = true;
            this.cbP15_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP15_2.Location = new System.Drawing.Point(208, 313);
            this.cbP15_2.Name = "cbP15_2";
            this.cbP15_2.Size = new System.Drawing.Size(141, 24);
            this.cbP15_2.TabIndex = 297;
            this.cbP15_2.Text = "pobieranie dok. sprz.";
            // 
            // cbP15_1
            // 
            this.cbP15_1.Checked = true;
            this.cbP15_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP15_1.Location = new System.Drawing.Point(123, 313);
            this.cbP15_1.Name = "cbP15_1";
            this.cbP15_1.Size = new System.Drawing.Size(79, 24);
            this.cbP15_1.TabIndex = 296;
            this.cbP15_1.Text = "wysylanie";
            // 
            // lblKsef
            // 
            this.lblKsef.Location = new System.Drawing.Point(4, 318);
            this.lblKsef.Name = "lblKsef";
            this.lblKsef.Size = new System.Drawing.Size(112, 22);
            this.lblKsef.TabIndex = 299;
            this.lblKsef.Text = "KSeF";
            // 
            // cbP13
            // 
            this.cbP13.Checked = true;
            this.cbP13.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP13.Location = new System.Drawing.Point(123, 225);
            this.cbP13.Name = "cbP13";
            this.cbP13.Size = new System.Drawing.Size(79, 24);
            this.cbP13.TabIndex = 272;
            this.cbP13.Text = "tak";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 230);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 22);
            this.label13.TabIndex = 295;
            this.label13.Text = "Eksport dok. (JPK)";
            // 
            // cbP11_16
            // 
            this.cbP11_16.Checked = true;
            this.cbP11_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP11_16.Location = new System.Drawing.Point(465, 181);
            this.cbP11_16.Name = "cbP11_16";
            this.cbP11_16.Size = new System.Drawing.Size(79, 24);
            this.cbP11_16.TabIndex = 267;
            this.cbP11_16.Text = "raporty";
            // 
            // cbP10_16
            // 
            this.cbP10_16.Checked = true;
            this.cbP10_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP10_16.Location = new System.Drawing.Point(465, 159);
            this.cbP10_16.Name = "cbP10_16";
            this.cbP10_16.Size = new System.Drawing.Size(79, 24);
            this.cbP10_16.TabIndex = 262;
            this.cbP10_16.Text = "raporty";
            // 
            // cbP5_16
            // 
            this.cbP5_16.Checked = true;
            this.cbP5_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP5_16.Location = new System.Drawing.Point(466, 93);
            this.cbP5_16.Name = "cbP5_16";
            this.cbP5_16.Size = new System.Drawing.Size(79, 24);
            this.cbP5_16.TabIndex = 249;
            this.cbP5_16.Text = "raporty";
            // 
            // cbP4_16
            // 
            this.cbP4_16.Checked = true;
            this.cbP4_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP4_16.Location = new System.Drawing.Point(466, 71);
            this.cbP4_16.Name = "cbP4_16";
            this.cbP4_16.Size = new System.Drawing.Size(79, 24);
            this.cbP4_16.TabIndex = 244;
            this.cbP4_16.Text = "raporty";
            // 
            // cbP3_16
            // 
            this.cbP3_16.Checked = true;
            this.cbP3_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP3_16.Location = new System.Drawing.Point(466, 49);
            this.cbP3_16.Name = "cbP3_16";
            this.cbP3_16.Size = new System.Drawing.Size(79, 24);
            this.cbP3_16.TabIndex = 239;
            this.cbP3_16.Text = "raporty";
            // 
            // cbP2_16
            // 
            this.cbP2_16.Checked = true;
            this.cbP2_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP2_16.Location = new System.Drawing.Point(466, 27);
            this.cbP2_16.Name = "cbP2_16";
            this.cbP2_16.Size = new System.Drawing.Size(79, 24);
            this.cbP2_16.TabIndex = 233;
            this.cbP2_16.Text = "raporty";
            // 
            // cbP1_16
            // 
            this.cbP1_16.Checked = true;
            this.cbP1_16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP1_16.Location = new System.Drawing.Point(465, 5);
            this.cbP1_16.Name = "cbP1_16";
            this.cbP1_16.Size = new System.Drawing.Size(79, 24);
            this.cbP1_16.TabIndex = 227;
            this.cbP1_16.Text = "raporty";
            // 
            // cbP14
            // 
            this.cbP14.Checked = true;
            this.cbP14.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP14.Location = new System.Drawing.Point(123, 247);
            this.cbP14.Name = "cbP14";
            this.cbP14.Size = new System.Drawing.Size(79, 24);
            this.cbP14.TabIndex = 273;
            this.cbP14.Text = "tak";
            // 
            // lblp14
            // 
            this.lblp14.Location = new System.Drawing.Point(4, 252);
            this.lblp14.Name = "lblp14";
            this.lblp14.Size = new System.Drawing.Size(112, 22);
            this.lblp14.TabIndex = 294;
            this.lblp14.Text = "Ustawienia";
            // 
            // cbP8_8
            // 
            this.cbP8_8.Checked = true;
            this.cbP8_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP8_8.Location = new System.Drawing.Point(382, 291);
            this.cbP8_8.Name = "cbP8_8";
            this.cbP8_8.Size = new System.Drawing.Size(79, 24);
            this.cbP8_8.TabIndex = 281;
            this.cbP8_8.Text = "usuwanie";
            // 
            // cbP8_4
            // 
            this.cbP8_4.Checked = true;
            this.cbP8_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP8_4.Location = new System.Drawing.Point(297, 291);
            this.cbP8_4.Name = "cbP8_4";
            this.cbP8_4.Size = new System.Drawing.Size(79, 24);
            this.cbP8_4.TabIndex = 280;
            this.cbP8_4.Text = "edycja";
            // 
            // cbP8_2
            // 
            this.cbP8_2.Checked = true;
            this.cbP8_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP8_2.Location = new System.Drawing.Point(208, 291);
            this.cbP8_2.Name = "cbP8_2";
            this.cbP8_2.Size = new System.Drawing.Size(79, 24);
            this.cbP8_2.TabIndex = 279;
            this.cbP8_2.Text = "dodawanie";
            // 
            // cbP8_1
            // 
            this.cbP8_1.Checked = true;
            this.cbP8_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP8_1.Location = new System.Drawing.Point(123, 291);
            this.cbP8_1.Name = "cbP8_1";
            this.cbP8_1.Size = new System.Drawing.Size(79, 24);
            this.cbP8_1.TabIndex = 278;
            this.cbP8_1.Text = "podgląd";
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(4, 296);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(112, 22);
            this.lbl8.TabIndex = 293;
            this.lbl8.Text = "CMR";
            // 
            // cbP7_8
            // 
            this.cbP7_8.Checked = true;
            this.cbP7_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP7_8.Location = new System.Drawing.Point(382, 269);
            this.cbP7_8.Name = "cbP7_8";
            this.cbP7_8.Size = new System.Drawing.Size(79, 24);
            this.cbP7_8.TabIndex = 277;
            this.cbP7_8.Text = "usuwanie";
            // 
            // cbP7_4
            // 
            this.cbP7_4.Checked = true;
            this.cbP7_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP7_4.Location = new System.Drawing.Point(297, 269);
            this.cbP7_4.Name = "cbP7_4";
            this.cbP7_4.Size = new System.Drawing.Size(79, 24);
            this.cbP7_4.TabIndex = 276;
            this.cbP7_4.Text = "edycja";
            // 
            // cbP7_2
            // 
            this.cbP7_2.Checked = true;
            this.cbP7_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP7_2.Location = new System.Drawing.Point(208, 269);
            this.cbP7_2.Name = "cbP7_2";
            this.cbP7_2.Size = new System.Drawing.Size(79, 24);
            this.cbP7_2.TabIndex = 275;
            this.cbP7_2.Text = "dodawanie";
            // 
            // cbP7_1
            // 
            this.cbP7_1.Checked = true;
            this.cbP7_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP7_1.Location = new System.Drawing.Point(123, 269);
            this.cbP7_1.Name = "cbP7_1";
            this.cbP7_1.Size = new System.Drawing.Size(79, 24);
            this.cbP7_1.TabIndex = 274;
            this.cbP7_1.Text = "podgląd";
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(4, 274);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(112, 22);
            this.lbl7.TabIndex = 292;
            this.lbl7.Text = "WZ";
            // 
            // cbP12_8
            // 
            this.cbP12_8.Checked = true;
            this.cbP12_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP12_8.Location = new System.Drawing.Point(382, 203);
            this.cbP12_8.Name = "cbP12_8";
            this.cbP12_8.Size = new System.Drawing.Size(79, 24);
            this.cbP12_8.TabIndex = 271;
            this.cbP12_8.Text = "usuwanie";
            // 
            // cbP12_4
            // 
            this.cbP12_4.Checked = true;
            this.cbP12_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP12_4.Location = new System.Drawing.Point(297, 203);
            this.cbP12_4.Name = "cbP12_4";
            this.cbP12_4.Size = new System.Drawing.Size(79, 24);
            this.cbP12_4.TabIndex = 270;
            this.cbP12_4.Text = "edycja";
            // 
            // cbP12_2
            // 
            this.cbP12_2.Checked = true;
            this.cbP12_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP12_2.Location = new System.Drawing.Point(208, 203);
            this.cbP12_2.Name = "cbP12_2";
            this.cbP12_2.Size = new System.Drawing.Size(79, 24);
            this.cbP12_2.TabIndex = 269;
            this.cbP12_2.Text = "dodawanie";
            // 
            // cbP12_1
            // 
            this.cbP12_1.Checked = true;
            this.cbP12_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP12_1.Location = new System.Drawing.Point(123, 203);
            this.cbP12_1.Name = "cbP12_1";
            this.cbP12_1.Size = new System.Drawing.Size(79, 24);
            this.cbP12_1.TabIndex = 268;
            this.cbP12_1.Text = "podgląd";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(4, 208);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 22);
            this.label17.TabIndex = 291;
            this.label17.Text = "Przelewy";
            // 
            // cbP11_8
            // 
            this.cbP11_8.Checked = true;
            this.cbP11_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP11_8.Location = new System.Drawing.Point(382, 181);
            this.cbP11_8.Name = "cbP11_8";
            this.cbP11_8.Size = new System.Drawing.Size(79, 24);
            this.cbP11_8.TabIndex = 266;
            this.cbP11_8.Text = "usuwanie";
            // 
            // cbP11_4
            // 
            this.cbP11_4.Checked = true;
            this.cbP11_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP11_4.Location = new System.Drawing.Point(297, 181);
            this.cbP11_4.Name = "cbP11_4";
            this.cbP11_4.Size = new System.Drawing.Size(79, 24);
            this.cbP11_4.TabIndex = 265;
            this.cbP11_4.Text = "edycja";
            // 
            // cbP11_2
            // 
            this.cbP11_2.Checked = true;
            this.cbP11_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP11_2.Location = new System.Drawing.Point(208, 181);
            this.cbP11_2.Name = "cbP11_2";
            this.cbP11_2.Size = new System.Drawing.Size(79, 24);
            this.cbP11_2.TabIndex = 264;
            this.cbP11_2.Text = "dodawanie";
            // 
            // cbP11_1
            // 
            this.cbP11_1.Checked = true;
            this.cbP11_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP11_1.Location = new System.Drawing.Point(123, 181);
            this.cbP11_1.Name = "cbP11_1";
            this.cbP11_1.Size = new System.Drawing.Size(79, 24);
            this.cbP11_1.TabIndex = 263;
            this.cbP11_1.Text = "podgląd";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(4, 186);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(112, 22);
            this.label18.TabIndex = 290;
            this.label18.Text = "Kilometrówka";
            // 
            // cbP10_8
            // 
            this.cbP10_8.Checked = true;
            this.cbP10_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP10_8.Location = new System.Drawing.Point(382, 159);
            this.cbP10_8.Name = "cbP10_8";
            this.cbP10_8.Size = new System.Drawing.Size(79, 24);
            this.cbP10_8.TabIndex = 261;
            this.cbP10_8.Text = "usuwanie";
            // 
            // cbP10_4
            // 
            this.cbP10_4.Checked = true;
            this.cbP10_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP10_4.Location = new System.Drawing.Point(297, 159);
            this.cbP10_4.Name = "cbP10_4";
            this.cbP10_4.Size = new System.Drawing.Size(79, 24);
            this.cbP10_4.TabIndex = 260;
            this.cbP10_4.Text = "edycja";
            // 
            // cbP10_2
            // 
            this.cbP10_2.Checked = true;
            this.cbP10_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP10_2.Location = new System.Drawing.Point(208, 159);
            this.cbP10_2.Name = "cbP10_2";
            this.cbP10_2.Size = new System.Drawing.Size(79, 24);
            this.cbP10_2.TabIndex = 259;
            this.cbP10_2.Text = "dodawanie";
            // 
            // cbP10_1
            // 
            this.cbP10_1.Checked = true;
            this.cbP10_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP10_1.Location = new System.Drawing.Point(123, 159);
            this.cbP10_1.Name = "cbP10_1";
            this.cbP10_1.Size = new System.Drawing.Size(79, 24);
            this.cbP10_1.TabIndex = 258;
            this.cbP10_1.Text = "podgląd";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(4, 164);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 22);
            this.label19.TabIndex = 289;
            this.label19.Text = "Handlowcy";
            // 
            // cbP9_8
            // 
            this.cbP9_8.Checked = true;
            this.cbP9_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP9_8.Location = new System.Drawing.Point(382, 137);
            this.cbP9_8.Name = "cbP9_8";
            this.cbP9_8.Size = new System.Drawing.Size(79, 24);
            this.cbP9_8.TabIndex = 257;
            this.cbP9_8.Text = "usuwanie";
            // 
            // cbP9_4
            // 
            this.cbP9_4.Checked = true;
            this.cbP9_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP9_4.Location = new System.Drawing.Point(297, 137);
            this.cbP9_4.Name = "cbP9_4";
            this.cbP9_4.Size = new System.Drawing.Size(79, 24);
            this.cbP9_4.TabIndex = 256;
            this.cbP9_4.Text = "edycja";
            // 
            // cbP9_2
            // 
            this.cbP9_2.Checked = true;
            this.cbP9_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP9_2.Location = new System.Drawing.Point(208, 137);
            this.cbP9_2.Name = "cbP9_2";
            this.cbP9_2.Size = new System.Drawing.Size(79, 24);
            this.cbP9_2.TabIndex = 255;
            this.cbP9_2.Text = "dodawanie";
            // 
            // cbP9_1
            // 
            this.cbP9_1.Checked = true;
            this.cbP9_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP9_1.Location = new System.Drawing.Point(123, 137);
            this.cbP9_1.Name = "cbP9_1";
            this.cbP9_1.Size = new System.Drawing.Size(79, 24);
            this.cbP9_1.TabIndex = 254;
            this.cbP9_1.Text = "podgląd";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(4, 142);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 22);
            this.label12.TabIndex = 288;
            this.label12.Text = "Noty";
            // 
            // cbP6_8
            // 
            this.cbP6_8.Checked = true;
            this.cbP6_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP6_8.Location = new System.Drawing.Point(382, 115);
            this.cbP6_8.Name = "cbP6_8";
            this.cbP6_8.Size = new System.Drawing.Size(79, 24);
            this.cbP6_8.TabIndex = 253;
            this.cbP6_8.Text = "usuwanie";
            // 
            // cbP6_4
            // 
            this.cbP6_4.Checked = true;
            this.cbP6_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP6_4.Location = new System.Drawing.Point(297, 115);
            this.cbP6_4.Name = "cbP6_4";
            this.cbP6_4.Size = new System.Drawing.Size(79, 24);
            this.cbP6_4.TabIndex = 252;
            this.cbP6_4.Text = "edycja";
            // 
            // cbP6_2
            // 
            this.cbP6_2.Checked = true;
            this.cbP6_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP6_2.Location = new System.Drawing.Point(208, 115);
            this.cbP6_2.Name = "cbP6_2";
            this.cbP6_2.Size = new System.Drawing.Size(79, 24);
            this.cbP6_2.TabIndex = 251;
            this.cbP6_2.Text = "dodawanie";
            // 
            // cbP6_1
            // 
            this.cbP6_1.Checked = true;
            this.cbP6_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP6_1.Location = new System.Drawing.Point(123, 115);
            this.cbP6_1.Name = "cbP6_1";
            this.cbP6_1.Size = new System.Drawing.Size(79, 24);
            this.cbP6_1.TabIndex = 250;
            this.cbP6_1.Text = "podgląd";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(4, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 22);
            this.label11.TabIndex = 287;
            this.label11.Text = "Oferty";
            // 
            // cbP5_8
            // 
            this.cbP5_8.Checked = true;
            this.cbP5_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP5_8.Location = new System.Drawing.Point(382, 93);
            this.cbP5_8.Name = "cbP5_8";
            this.cbP5_8.Size = new System.Drawing.Size(79, 24);
            this.cbP5_8.TabIndex = 248;
            this.cbP5_8.Text = "usuwanie";
            // 
            // cbP5_4
            // 
            this.cbP5_4.Checked = true;
            this.cbP5_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP5_4.Location = new System.Drawing.Point(297, 93);
            this.cbP5_4.Name = "cbP5_4";
            this.cbP5_4.Size = new System.Drawing.Size(79, 24);
            this.cbP5_4.TabIndex = 247;
            this.cbP5_4.Text = "edycja";
            // 
            // cbP5_2
            // 
            this.cbP5_2.Checked = true;
            this.cbP5_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP5_2.Location = new System.Drawing.Point(208, 93);
            this.cbP5_2.Name = "cbP5_2";
            this.cbP5_2.Size = new System.Drawing.Size(79, 24);
            this.cbP5_2.TabIndex = 246;
            this.cbP5_2.Text = "dodawanie";
            // 
            // cbP5_1
            // 
            this.cbP5_1.Checked = true;
            this.cbP5_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP5_1.Location = new System.Drawing.Point(123, 93);
            this.cbP5_1.Name = "cbP5_1";
            this.cbP5_1.Size = new System.Drawing.Size(79, 24);
            this.cbP5_1.TabIndex = 245;
            this.cbP5_1.Text = "podgląd";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(4, 98);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 22);
            this.label10.TabIndex = 286;
            this.label10.Text = "Finanse";
            // 
            // cbP4_8
            // 
            this.cbP4_8.Checked = true;
            this.cbP4_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP4_8.Location = new System.Drawing.Point(382, 71);
            this.cbP4_8.Name = "cbP4_8";
            this.cbP4_8.Size = new System.Drawing.Size(79, 24);
            this.cbP4_8.TabIndex = 243;
            this.cbP4_8.Text = "usuwanie";
            // 
            // cbP4_4
            // 
            this.cbP4_4.Checked = true;
            this.cbP4_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP4_4.Location = new System.Drawing.Point(297, 71);
            this.cbP4_4.Name = "cbP4_4";
            this.cbP4_4.Size = new System.Drawing.Size(79, 24);
            this.cbP4_4.TabIndex = 242;
            this.cbP4_4.Text = "edycja";
            // 
            // cbP4_2
            // 
            this.cbP4_2.Checked = true;
            this.cbP4_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP4_2.Location = new System.Drawing.Point(208, 71);
            this.cbP4_2.Name = "cbP4_2";
            this.cbP4_2.Size = new System.Drawing.Size(79, 24);
            this.cbP4_2.TabIndex = 241;
            this.cbP4_2.Text = "dodawanie";
            // 
            // cbP4_1
            // 
            this.cbP4_1.Checked = true;
            this.cbP4_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP4_1.Location = new System.Drawing.Point(123, 71);
            this.cbP4_1.Name = "cbP4_1";
            this.cbP4_1.Size = new System.Drawing.Size(79, 24);
            this.cbP4_1.TabIndex = 240;
            this.cbP4_1.Text = "podgląd";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 22);
            this.label9.TabIndex = 285;
            this.label9.Text = "Towary";
            // 
            // cbP3_8
            // 
            this.cbP3_8.Checked = true;
            this.cbP3_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP3_8.Location = new System.Drawing.Point(382, 49);
            this.cbP3_8.Name = "cbP3_8";
            this.cbP3_8.Size = new System.Drawing.Size(79, 24);
            this.cbP3_8.TabIndex = 238;
            this.cbP3_8.Text = "usuwanie";
            // 
            // cbP3_4
            // 
            this.cbP3_4.Checked = true;
            this.cbP3_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP3_4.Location = new System.Drawing.Point(297, 49);
            this.cbP3_4.Name = "cbP3_4";
            this.cbP3_4.Size = new System.Drawing.Size(79, 24);
            this.cbP3_4.TabIndex = 237;
            this.cbP3_4.Text = "edycja";
            // 
            // cbP3_2
            // 
            this.cbP3_2.Checked = true;
            this.cbP3_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP3_2.Location = new System.Drawing.Point(208, 49);
            this.cbP3_2.Name = "cbP3_2";
            this.cbP3_2.Size = new System.Drawing.Size(79, 24);
            this.cbP3_2.TabIndex = 236;
            this.cbP3_2.Text = "dodawanie";
            // 
            // cbP3_1
            // 
            this.cbP3_1.Checked = true;
            this.cbP3_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP3_1.Location = new System.Drawing.Point(123, 49);
            this.cbP3_1.Name = "cbP3_1";
            this.cbP3_1.Size = new System.Drawing.Size(79, 24);
            this.cbP3_1.TabIndex = 235;
            this.cbP3_1.Text = "podgląd";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 22);
            this.label8.TabIndex = 284;
            this.label8.Text = "Kontrahenci";
            // 
            // cbP2_32
            // 
            this.cbP2_32.Checked = true;
            this.cbP2_32.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP2_32.Location = new System.Drawing.Point(552, 27);
            this.cbP2_32.Name = "cbP2_32";
            this.cbP2_32.Size = new System.Drawing.Size(79, 24);
            this.cbP2_32.TabIndex = 234;
            this.cbP2_32.Text = "korekta";
            // 
            // cbP2_8
            // 
            this.cbP2_8.Checked = true;
            this.cbP2_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP2_8.Location = new System.Drawing.Point(382, 27);
            this.cbP2_8.Name = "cbP2_8";
            this.cbP2_8.Size = new System.Drawing.Size(79, 24);
            this.cbP2_8.TabIndex = 232;
            this.cbP2_8.Text = "usuwanie";
            // 
            // cbP2_4
            // 
            this.cbP2_4.Checked = true;
            this.cbP2_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP2_4.Location = new System.Drawing.Point(297, 27);
            this.cbP2_4.Name = "cbP2_4";
            this.cbP2_4.Size = new System.Drawing.Size(79, 24);
            this.cbP2_4.TabIndex = 231;
            this.cbP2_4.Text = "edycja";
            // 
            // cbP2_2
            // 
            this.cbP2_2.Checked = true;
            this.cbP2_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP2_2.Location = new System.Drawing.Point(208, 27);
            this.cbP2_2.Name = "cbP2_2";
            this.cbP2_2.Size = new System.Drawing.Size(79, 24);
            this.cbP2_2.TabIndex = 230;
            this.cbP2_2.Text = "dodawanie";
            // 
            // cbP2_1
            // 
            this.cbP2_1.Checked = true;
            this.cbP2_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP2_1.Location = new System.Drawing.Point(123, 27);
            this.cbP2_1.Name = "cbP2_1";
            this.cbP2_1.Size = new System.Drawing.Size(79, 24);
            this.cbP2_1.TabIndex = 229;
            this.cbP2_1.Text = "podgląd";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 22);
            this.label7.TabIndex = 283;
            this.label7.Text = "Zakupy";
            // 
            // cbP1_32
            // 
            this.cbP1_32.Checked = true;
            this.cbP1_32.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP1_32.Location = new System.Drawing.Point(551, 5);
            this.cbP1_32.Name = "cbP1_32";
            this.cbP1_32.Size = new System.Drawing.Size(79, 24);
            this.cbP1_32.TabIndex = 228;
            this.cbP1_32.Text = "korekta";
            // 
            // cbP1_8
            // 
            this.cbP1_8.Checked = true;
            this.cbP1_8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP1_8.Location = new System.Drawing.Point(381, 5);
            this.cbP1_8.Name = "cbP1_8";
            this.cbP1_8.Size = new System.Drawing.Size(79, 24);
            this.cbP1_8.TabIndex = 226;
            this.cbP1_8.Text = "usuwanie";
            // 
            // cbP1_4
            // 
            this.cbP1_4.Checked = true;
            this.cbP1_4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP1_4.Location = new System.Drawing.Point(296, 5);
            this.cbP1_4.Name = "cbP1_4";
            this.cbP1_4.Size = new System.Drawing.Size(79, 24);
            this.cbP1_4.TabIndex = 225;
            this.cbP1_4.Text = "edycja";
            // 
            // cbP1_2
            // 
            this.cbP1_2.Checked = true;
            this.cbP1_2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP1_2.Location = new System.Drawing.Point(207, 5);
            this.cbP1_2.Name = "cbP1_2";
            this.cbP1_2.Size = new System.Drawing.Size(79, 24);
            this.cbP1_2.TabIndex = 224;
            this.cbP1_2.Text = "dodawanie";
            // 
            // cbP1_1
            // 
            this.cbP1_1.Checked = true;
            this.cbP1_1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbP1_1.Location = new System.Drawing.Point(122, 5);
            this.cbP1_1.Name = "cbP1_1";
            this.cbP1_1.Size = new System.Drawing.Size(79, 24);
            this.cbP1_1.TabIndex = 223;
            this.cbP1_1.Text = "podgląd";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 22);
            this.label6.TabIndex = 282;
            this.label6.Text = "Sprzedaż";
            // 
            // taby
            // 
            this.taby.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.taby.Controls.Add(this.tabUprawnienia);
            this.taby.Controls.Add(this.tabUstawienia);
            this.taby.Controls.Add(this.tabDokumenty);
            this.taby.Controls.Add(this.TabKSef);
            this.taby.Location = new System.Drawing.Point(15, 142);
            this.taby.Name = "taby";
            this.taby.SelectedIndex = 0;
            this.taby.Size = new System.Drawing.Size(642, 392);
            this.taby.TabIndex = 9;
            // 
            // tabDokumenty
            // 
            this.tabDokumenty.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabDokumenty.Controls.Add(this.groupBox1);
            this.tabDokumenty.Location = new System.Drawing.Point(4, 24);
            this.tabDokumenty.Name = "tabDokumenty";
            this.tabDokumenty.Size = new System.Drawing.Size(634, 364);
            this.tabDokumenty.TabIndex = 4;
            this.tabDokumenty.Text = "Ustawienia dokumentów";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.cbAutoDodajTowar);
            this.groupBox1.Controls.Add(this.cbAutoOtworzDadajTowar);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.cbAutoSumujTowar);
            this.groupBox1.Location = new System.Drawing.Point(18, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 138);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Usprawnienie dla czytników kodów kreskowych EAN";
            // 
            // label24
            // 
            this.label24.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label24.Location = new System.Drawing.Point(12, 109);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(430, 20);
            this.label24.TabIndex = 16;
            this.label24.Text = "Na dokumencie F10 włączanie / wyłączanie automatycznych usprawnień.";
            // 
            // cbAutoDodajTowar
            // 
            this.cbAutoDodajTowar.Enabled = false;
            this.cbAutoDodajTowar.Location = new System.Drawing.Point(281, 19);
            this.cbAutoDodajTowar.Name = "cbAutoDodajTowar";
            this.cbAutoDodajTowar.Size = new System.Drawing.Size(44, 24);
            this.cbAutoDodajTowar.TabIndex = 13;
            this.cbAutoDodajTowar.Text = "tak";
            // 
            // cbAutoOtworzDadajTowar
            // 
            this.cbAutoOtworzDadajTowar.Enabled = false;
            this.cbAutoOtworzDadajTowar.Location = new System.Drawing.Point(281, 79);
            this.cbAutoOtworzDadajTowar.Name = "cbAutoOtworzDadajTowar";
            this.cbAutoOtworzDadajTowar.Size = new System.Drawing.Size(44, 24);
            this.cbAutoOtworzDadajTowar.TabIndex = 15;
            this.cbAutoOtworzDadajTowar.Text = "tak";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(12, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(263, 20);
            this.label25.TabIndex = 145;
            this.label25.Text = "Automatyczne dodawanie towaru do faktury";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(12, 83);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(263, 20);
            this.label26.TabIndex = 149;
            this.label26.Text = "Automatyczne otwieranie okna Dodaj towar";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 53);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(263, 20);
            this.label27.TabIndex = 147;
            this.label27.Text = "Automatyczne sumowanie ilości towarów";
            // 
            // cbAutoSumujTowar
            // 
            this.cbAutoSumujTowar.Enabled = false;
            this.cbAutoSumujTowar.Location = new System.Drawing.Point(281, 49);
            this.cbAutoSumujTowar.Name = "cbAutoSumujTowar";
            this.cbAutoSumujTowar.Size = new System.Drawing.Size(44, 24);
            this.cbAutoSumujTowar.TabIndex = 14;
            this.cbAutoSumujTowar.Text = "tak";
            // 
            // TabKSef
            // 
            this.TabKSef.BackColor = global::System.Drawing.SystemColors.Control;
            this.TabKSef.Controls.Add(this.gupaOffline);
            this.TabKSef.Controls.Add(this.grupaOnline);
            this.TabKSef.Controls.Add(this.label29);
            this.TabKSef.Controls.Add(this.lblOpisKsef);
            this.TabKSef.Controls.Add(this.txtToken);
            this.TabKSef.Controls.Add(this.label28);
            this.TabKSef.Location = new System.Drawing.Point(4, 24);
            this.TabKSef.Name = "TabKSef";
            this.TabKSef.Padding = new global::System.Windows.Forms.Padding(3);
            this.TabKSef.Size = new System.Drawing.Size(634, 364);
            this.TabKSef.TabIndex = 5;
            this.TabKSef.Text = "KSeF";
            // 
            // gupaOffline
            // 
            this.gupaOffline.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.gupaOffline.Controls.Add(this.lblCertOfflineDla);
            this.gupaOffline.Controls.Add(this.chkShowCertPasswordOffline);
            this.gupaOffline.Controls.Add(this.btSprawdzKsefCertOffline);
            this.gupaOffline.Controls.Add(this.labelCertKsefOffline);
            this.gupaOffline.Controls.Add(this.btKsefCertOffline);
            this.gupaOffline.Controls.Add(this.lblKsefCertOfflineDataWaznosci);
            this.gupaOffline.Controls.Add(this.labelKeyKsefOffline);
            this.gupaOffline.Controls.Add(this.label34);
            this.gupaOffline.Controls.Add(this.btKsefCertKeyOffline);
            this.gupaOffline.Controls.Add(this.txtKsefCertOfflinePass);
            this.gupaOffline.Controls.Add(this.labelPassKsefOffline);
            this.gupaOffline.Location = new System.Drawing.Point(7, 122);
            this.gupaOffline.Name = "gupaOffline";
            this.gupaOffline.Size = new System.Drawing.Size(620, 110);
            this.gupaOffline.TabIndex = 42;
            this.gupaOffline.TabStop = false;
            this.gupaOffline.Text = "Podpis linku do weryfikacji wystawcy - offline";
            // 
            // lblCertOfflineDla
            // 
            this.lblCertOfflineDla.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lblCertOfflineDla.Location = new System.Drawing.Point(315, 45);
            this.lblCertOfflineDla.Name = "lblCertOfflineDla";
            this.lblCertOfflineDla.Size = new System.Drawing.Size(299, 23);
            this.lblCertOfflineDla.TabIndex = 43;
            this.lblCertOfflineDla.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowCertPasswordOffline
            // 
            this.chkShowCertPasswordOffline.AutoSize = true;
            this.chkShowCertPasswordOffline.Location = new System.Drawing.Point(383, 80);
            this.chkShowCertPasswordOffline.Name = "chkShowCertPasswordOffline";
            this.chkShowCertPasswordOffline.Size = new System.Drawing.Size(88, 19);
            this.chkShowCertPasswordOffline.TabIndex = 42;
            this.chkShowCertPasswordOffline.Text = "Pokaż hasło";
            this.chkShowCertPasswordOffline.UseVisualStyleBackColor = true;
            this.chkShowCertPasswordOffline.CheckedChanged += new global::System.EventHandler(this.chkShowCertPasswordOffline_CheckedChanged);
            // 
            // btSprawdzKsefCertOffline
            // 
            this.btSprawdzKsefCertOffline.Enabled = false;
            this.btSprawdzKsefCertOffline.Location = new System.Drawing.Point(496, 76);
            this.btSprawdzKsefCertOffline.Name = "btSprawdzKsefCertOffline";
            this.btSprawdzKsefCertOffline.Size = new System.Drawing.Size(118, 25);
            this.btSprawdzKsefCertOffline.TabIndex = 41;
            this.btSprawdzKsefCertOffline.Text = "Sprawdź certyfikat";
            this.btSprawdzKsefCertOffline.Click += new global::System.EventHandler(this.btSprawdzKsefCertOffline_Click);
            // 
            // labelCertKsefOffline
            // 
            this.labelCertKsefOffline.Location = new System.Drawing.Point(7, 17);
            this.labelCertKsefOffline.Name = "labelCertKsefOffline";
            this.labelCertKsefOffline.Size = new System.Drawing.Size(160, 23);
            this.labelCertKsefOffline.TabIndex = 29;
            this.labelCertKsefOffline.Text = "Certyfikat ";
            this.labelCertKsefOffline.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btKsefCertOffline
            // 
            this.btKsefCertOffline.Location = new System.Drawing.Point(172, 17);
            this.btKsefCertOffline.Name = "btKsefCertOffline";
            this.btKsefCertOffline.Size = new System.Drawing.Size(118, 25);
            this.btKsefCertOffline.TabIndex = 31;
            this.btKsefCertOffline.Text = "Wybierz...";
            this.btKsefCertOffline.Click += new global::System.EventHandler(this.btKsefCertOffline_Click);
            // 
            // lblKsefCertOfflineDataWaznosci
            // 
            this.lblKsefCertOfflineDataWaznosci.Location = new System.Drawing.Point(420, 17);
            this.lblKsefCertOfflineDataWaznosci.Name = "lblKsefCertOfflineDataWaznosci";
            this.lblKsefCertOfflineDataWaznosci.Size = new System.Drawing.Size(160, 20);
            this.lblKsefCertOfflineDataWaznosci.TabIndex = 40;
            this.lblKsefCertOfflineDataWaznosci.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKeyKsefOffline
            // 
            this.labelKeyKsefOffline.Location = new System.Drawing.Point(7, 45);
            this.labelKeyKsefOffline.Name = "labelKeyKsefOffline";
            this.labelKeyKsefOffline.Size = new System.Drawing.Size(160, 23);
            this.labelKeyKsefOffline.TabIndex = 32;
            this.labelKeyKsefOffline.Text = "Klucz prywatny";
            this.labelKeyKsefOffline.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(315, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(99, 23);
            this.label34.TabIndex = 39;
            this.label34.Text = "Data ważności";
            this.label34.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btKsefCertKeyOffline
            // 
            this.btKsefCertKeyOffline.Location = new System.Drawing.Point(172, 45);
            this.btKsefCertKeyOffline.Name = "btKsefCertKeyOffline";
            this.btKsefCertKeyOffline.Size = new System.Drawing.Size(118, 25);
            this.btKsefCertKeyOffline.TabIndex = 34;
            this.btKsefCertKeyOffline.Text = "Wybierz...";
            this.btKsefCertKeyOffline.Click += new global::System.EventHandler(this.btKsefCertKeyOffline_Click);
            // 
            // txtKsefCertOfflinePass
            // 
            this.txtKsefCertOfflinePass.Enabled = false;
            this.txtKsefCertOfflinePass.Location = new System.Drawing.Point(172, 76);
            this.txtKsefCertOfflinePass.Name = "txtKsefCertOfflinePass";
            this.txtKsefCertOfflinePass.Size = new System.Drawing.Size(205, 23);
            this.txtKsefCertOfflinePass.TabIndex = 36;
            this.txtKsefCertOfflinePass.UseSystemPasswordChar = true;
            // 
            // labelPassKsefOffline
            // 
            this.labelPassKsefOffline.Location = new System.Drawing.Point(7, 76);
            this.labelPassKsefOffline.Name = "labelPassKsefOffline";
            this.labelPassKsefOffline.Size = new System.Drawing.Size(160, 23);
            this.labelPassKsefOffline.TabIndex = 35;
            this.labelPassKsefOffline.Text = "Hasło";
            this.labelPassKsefOffline.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grupaOnline
            // 
            this.grupaOnline.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.grupaOnline.Controls.Add(this.lblCertDla);
            this.grupaOnline.Controls.Add(this.chkShowCertPassword);
            this.grupaOnline.Controls.Add(this.btSprawdzKsefCert);
            this.grupaOnline.Controls.Add(this.labelCertKsef);
            this.grupaOnline.Controls.Add(this.btKsefCert);
            this.grupaOnline.Controls.Add(this.labelKeyKsef);
            this.grupaOnline.Controls.Add(this.btKsefCertKey);
            this.grupaOnline.Controls.Add(this.lblKsefCertDataWaznosci);
            this.grupaOnline.Controls.Add(this.txtKsefCertPass);
            this.grupaOnline.Controls.Add(this.label30);
            this.grupaOnline.Controls.Add(this.labelPassKsef);
            this.grupaOnline.Location = new System.Drawing.Point(7, 6);
            this.grupaOnline.Name = "grupaOnline";
            this.grupaOnline.Size = new System.Drawing.Size(620, 110);
            this.grupaOnline.TabIndex = 41;
            this.grupaOnline.TabStop = false;
            this.grupaOnline.Text = "Uwierzytelnienie w systemie KSeF";
            // 
            // lblCertDla
            // 
            this.lblCertDla.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lblCertDla.Location = new System.Drawing.Point(315, 40);
            this.lblCertDla.Name = "lblCertDla";
            this.lblCertDla.Size = new System.Drawing.Size(299, 23);
            this.lblCertDla.TabIndex = 41;
            this.lblCertDla.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowCertPassword
            // 
            this.chkShowCertPassword.AutoSize = true;
            this.chkShowCertPassword.Location = new System.Drawing.Point(383, 78);
            this.chkShowCertPassword.Name = "chkShowCertPassword";
            this.chkShowCertPassword.Size = new System.Drawing.Size(88, 19);
            this.chkShowCertPassword.TabIndex = 40;
            this.chkShowCertPassword.Text = "Pokaż hasło";
            this.chkShowCertPassword.UseVisualStyleBackColor = true;
            this.chkShowCertPassword.CheckedChanged += new global::System.EventHandler(this.chkShowCertPassword_CheckedChanged);
            // 
            // btSprawdzKsefCert
            // 
            this.btSprawdzKsefCert.Enabled = false;
            this.btSprawdzKsefCert.Location = new System.Drawing.Point(496, 74);
            this.btSprawdzKsefCert.Name = "btSprawdzKsefCert";
            this.btSprawdzKsefCert.Size = new System.Drawing.Size(118, 25);
            this.btSprawdzKsefCert.TabIndex = 39;
            this.btSprawdzKsefCert.Text = "Sprawdź certyfikat";
            this.btSprawdzKsefCert.Click += new global::System.EventHandler(this.btSprawdzKsefCert_Click);
            // 
            // labelCertKsef
            // 
            this.labelCertKsef.Location = new System.Drawing.Point(6, 17);
            this.labelCertKsef.Name = "labelCertKsef";
            this.labelCertKsef.Size = new System.Drawing.Size(160, 23);
            this.labelCertKsef.TabIndex = 21;
            this.labelCertKsef.Text = "Certyfikat";
            this.labelCertKsef.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btKsefCert
            // 
            this.btKsefCert.Location = new System.Drawing.Point(172, 17);
            this.btKsefCert.Name = "btKsefCert";
            this.btKsefCert.Size = new System.Drawing.Size(118, 25);
            this.btKsefCert.TabIndex = 23;
            this.btKsefCert.Text = "Wybierz...";
            this.btKsefCert.Click += new global::System.EventHandler(this.btCertKsef_Click);
            // 
            // labelKeyKsef
            // 
            this.labelKeyKsef.Location = new System.Drawing.Point(6, 45);
            this.labelKeyKsef.Name = "labelKeyKsef";
            this.labelKeyKsef.Size = new System.Drawing.Size(160, 23);
            this.labelKeyKsef.TabIndex = 24;
            this.labelKeyKsef.Text = "Klucz prywatny";
            this.labelKeyKsef.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btKsefCertKey
            // 
            this.btKsefCertKey.Location = new System.Drawing.Point(172, 45);
            this.btKsefCertKey.Name = "btKsefCertKey";
            this.btKsefCertKey.Size = new System.Drawing.Size(118, 25);
            this.btKsefCertKey.TabIndex = 26;
            this.btKsefCertKey.Text = "Wybierz...";
            this.btKsefCertKey.Click += new global::System.EventHandler(this.btKsefCertKey_Click);
            // 
            // lblKsefCertDataWaznosci
            // 
            this.lblKsefCertDataWaznosci.Location = new System.Drawing.Point(420, 17);
            this.lblKsefCertDataWaznosci.Name = "lblKsefCertDataWaznosci";
            this.lblKsefCertDataWaznosci.Size = new System.Drawing.Size(160, 23);
            this.lblKsefCertDataWaznosci.TabIndex = 38;
            this.lblKsefCertDataWaznosci.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKsefCertPass
            // 
            this.txtKsefCertPass.Enabled = false;
            this.txtKsefCertPass.Location = new System.Drawing.Point(172, 76);
            this.txtKsefCertPass.Name = "txtKsefCertPass";
            this.txtKsefCertPass.Size = new System.Drawing.Size(205, 23);
            this.txtKsefCertPass.TabIndex = 28;
            this.txtKsefCertPass.UseSystemPasswordChar = true;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(315, 17);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(99, 23);
            this.label30.TabIndex = 37;
            this.label30.Text = "Data ważności";
            this.label30.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPassKsef
            // 
            this.labelPassKsef.Location = new System.Drawing.Point(6, 76);
            this.labelPassKsef.Name = "labelPassKsef";
            this.labelPassKsef.Size = new System.Drawing.Size(160, 23);
            this.labelPassKsef.TabIndex = 27;
            this.labelPassKsef.Text = "Hasło";
            this.labelPassKsef.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.label29.Location = new System.Drawing.Point(482, 241);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(145, 20);
            this.label29.TabIndex = 20;
            this.label29.Text = "dostępny do 31.12.2026";
            this.label29.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpisKsef
            // 
            this.lblOpisKsef.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpisKsef.Font = new global::System.Drawing.Font("Segoe UI", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOpisKsef.Location = new System.Drawing.Point(6, 274);
            this.lblOpisKsef.Name = "lblOpisKsef";
            this.lblOpisKsef.Size = new System.Drawing.Size(622, 76);
            this.lblOpisKsef.TabIndex = 19;
            this.lblOpisKsef.TabStop = true;
            this.lblOpisKsef.Text = "Aby otrzymać token należy zalogować się do systemu KSeF na stronie https://www.pod" +
    "atki.gov.pl/ksef/.\r\nWygenerować indywidualny odpowiedni token i dodać do użytkow" +
    "nika.";
            // 
            // txtToken
            // 
            this.txtToken.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtToken.Location = new System.Drawing.Point(179, 238);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(297, 23);
            this.txtToken.TabIndex = 17;
            this.txtToken.UseSystemPasswordChar = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(13, 241);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(160, 20);
            this.label28.TabIndex = 18;
            this.label28.Text = "Token do kumunikacji z KSeF";
            this.label28.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkShowPassword
            // 
            this.chkShowPassword.AutoSize = true;
            this.chkShowPassword.Location = new System.Drawing.Point(354, 66);
            this.chkShowPassword.Name = "chkShowPassword";
            this.chkShowPassword.Size = new System.Drawing.Size(88, 19);
            this.chkShowPassword.TabIndex = 41;
            this.chkShowPassword.Text = "Pokaż hasło";
            this.chkShowPassword.UseVisualStyleBackColor = true;
            this.chkShowPassword.CheckedChanged += new global::System.EventHandler(this.chkShowPassword_CheckedChanged);
            // 
            // chkShowPassword2
            // 
            this.chkShowPassword2.AutoSize = true;
            this.chkShowPassword2.Location = new System.Drawing.Point(354, 94);
            this.chkShowPassword2.Name = "chkShowPassword2";
            this.chkShowPassword2.Size = new System.Drawing.Size(88, 19);
            this.chkShowPassword2.TabIndex = 42;
            this.chkShowPassword2.Text = "Pokaż hasło";
            this.chkShowPassword2.UseVisualStyleBackColor = true;
            this.chkShowPassword2.CheckedChanged += new global::System.EventHandler(this.chkShowPassword2_CheckedChanged);
            // 
            // fUser
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new global::System.Drawing.Size(669, 598);
            this.Controls.Add(this.chkShowPassword2);
            this.Controls.Add(this.chkShowPassword);
            this.Controls.Add(this.taby);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtHaslo2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHaslo);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cbAdmin);
            this.Controls.Add(this.lblAdministror);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtNazwisko);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fUser";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Użytkownik";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.fUser_FormClosed);
            this.Load += new global::System.EventHandler(this.fUser_Load);
            this.tabUstawienia.ResumeLayout(false);
            this.tabUprawnienia.ResumeLayout(false);
            this.gbUprawnienia.ResumeLayout(false);
            this.taby.ResumeLayout(false);
            this.tabDokumenty.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.TabKSef.ResumeLayout(false);
            this.TabKSef.PerformLayout();
            this.gupaOffline.ResumeLayout(false);
            this.gupaOffline.PerformLayout();
            this.grupaOnline.ResumeLayout(false);
            this.grupaOnline.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal global::System.Windows.Forms.Button btAnuluj;
        internal global::System.Windows.Forms.Button btZapisz;
        internal global::System.Windows.Forms.Label Label1;
        internal global::System.Windows.Forms.Label Label2;
        internal global::System.Windows.Forms.Label lblOpis;
        internal global::TextBoxPlaceholder txtNazwisko;
        internal global::TextBoxPlaceholder txtNazwa;
        internal global::System.Windows.Forms.Label lblAdministror;
        internal global::System.Windows.Forms.CheckBox cbAdmin;
        internal global::System.Windows.Forms.Label Label3;
        internal global::System.Windows.Forms.TextBox txtHaslo;
        internal global::System.Windows.Forms.TextBox txtHaslo2;
        internal global::System.Windows.Forms.Label label4;
        internal global::System.Windows.Forms.Label label14;
        internal global::System.Windows.Forms.Label label15;
        internal global::System.Windows.Forms.TabPage tabUstawienia;
        internal global::System.Windows.Forms.TabPage tabUprawnienia;
        private global::System.Windows.Forms.Panel gbUprawnienia;
        internal global::System.Windows.Forms.CheckBox cbP13;
        internal global::System.Windows.Forms.Label label13;
        internal global::System.Windows.Forms.CheckBox cbP11_16;
        internal global::System.Windows.Forms.CheckBox cbP10_16;
        internal global::System.Windows.Forms.CheckBox cbP5_16;
        internal global::System.Windows.Forms.CheckBox cbP4_16;
        internal global::System.Windows.Forms.CheckBox cbP3_16;
        internal global::System.Windows.Forms.CheckBox cbP2_16;
        internal global::System.Windows.Forms.CheckBox cbP1_16;
        internal global::System.Windows.Forms.CheckBox cbP14;
        internal global::System.Windows.Forms.Label lblp14;
        internal global::System.Windows.Forms.CheckBox cbP8_8;
        internal global::System.Windows.Forms.CheckBox cbP8_4;
        internal global::System.Windows.Forms.CheckBox cbP8_2;
        internal global::System.Windows.Forms.CheckBox cbP8_1;
        internal global::System.Windows.Forms.Label lbl8;
        internal global::System.Windows.Forms.CheckBox cbP7_8;
        internal global::System.Windows.Forms.CheckBox cbP7_4;
        internal global::System.Windows.Forms.CheckBox cbP7_2;
        internal global::System.Windows.Forms.CheckBox cbP7_1;
        internal global::System.Windows.Forms.Label lbl7;
        internal global::System.Windows.Forms.CheckBox cbP12_8;
        internal global::System.Windows.Forms.CheckBox cbP12_4;
        internal global::System.Windows.Forms.CheckBox cbP12_2;
        internal global::System.Windows.Forms.CheckBox cbP12_1;
        internal global::System.Windows.Forms.Label label17;
        internal global::System.Windows.Forms.CheckBox cbP11_8;
        internal global::System.Windows.Forms.CheckBox cbP11_4;
        internal global::System.Windows.Forms.CheckBox cbP11_2;
        internal global::System.Windows.Forms.CheckBox cbP11_1;
        internal global::System.Windows.Forms.Label label18;
        internal global::System.Windows.Forms.CheckBox cbP10_8;
        internal global::System.Windows.Forms.CheckBox cbP10_4;
        internal global::System.Windows.Forms.CheckBox cbP10_2;
        internal global::System.Windows.Forms.CheckBox cbP10_1;
        internal global::System.Windows.Forms.Label label19;
        internal global::System.Windows.Forms.CheckBox cbP9_8;
        internal global::System.Windows.Forms.CheckBox cbP9_4;
        internal global::System.Windows.Forms.CheckBox cbP9_2;
        internal global::System.Windows.Forms.CheckBox cbP9_1;
        internal global::System.Windows.Forms.Label label12;
        internal global::System.Windows.Forms.CheckBox cbP6_8;
        internal global::System.Windows.Forms.CheckBox cbP6_4;
        internal global::System.Windows.Forms.CheckBox cbP6_2;
        internal global::System.Windows.Forms.CheckBox cbP6_1;
        internal global::System.Windows.Forms.Label label11;
        internal global::System.Windows.Forms.CheckBox cbP5_8;
        internal global::System.Windows.Forms.CheckBox cbP5_4;
        internal global::System.Windows.Forms.CheckBox cbP5_2;
        internal global::System.Windows.Forms.CheckBox cbP5_1;
        internal global::System.Windows.Forms.Label label10;
        internal global::System.Windows.Forms.CheckBox cbP4_8;
        internal global::System.Windows.Forms.CheckBox cbP4_4;
        internal global::System.Windows.Forms.CheckBox cbP4_2;
        internal global::System.Windows.Forms.CheckBox cbP4_1;
        internal global::System.Windows.Forms.Label label9;
        internal global::System.Windows.Forms.CheckBox cbP3_8;
        internal global::System.Windows.Forms.CheckBox cbP3_4;
        internal global::System.Windows.Forms.CheckBox cbP3_2;
        internal global::System.Windows.Forms.CheckBox cbP3_1;
        internal global::System.Windows.Forms.Label label8;
        internal global::System.Windows.Forms.CheckBox cbP2_32;
        internal global::System.Windows.Forms.CheckBox cbP2_8;
        internal global::System.Windows.Forms.CheckBox cbP2_4;
        internal global::System.Windows.Forms.CheckBox cbP2_2;
        internal global::System.Windows.Forms.CheckBox cbP2_1;
        internal global::System.Windows.Forms.Label label7;
        internal global::System.Windows.Forms.CheckBox cbP1_32;
        internal global::System.Windows.Forms.CheckBox cbP1_8;
        internal global::System.Windows.Forms.CheckBox cbP1_4;
        internal global::System.Windows.Forms.CheckBox cbP1_2;
        internal global::System.Windows.Forms.CheckBox cbP1_1;
        internal global::System.Windows.Forms.Label label6;
        internal global::System.Windows.Forms.TabControl taby;
        internal global::System.Windows.Forms.CheckBox cbKolowaniePrzeterminowane;
        internal global::System.Windows.Forms.Label Label31;
        internal global::System.Windows.Forms.Label Label33;
        internal global::System.Windows.Forms.CheckBox cbKolorowanieTabeli;
        internal global::System.Windows.Forms.CheckBox cbSprawdzanieNoweWersji;
        internal global::System.Windows.Forms.Label label5;
        internal global::System.Windows.Forms.CheckBox cbTabelkaRazemSprzedaz;
        internal global::System.Windows.Forms.Label label16;
        internal global::System.Windows.Forms.CheckBox cbNotatkiNaLiscieSprzedazy;
        internal global::System.Windows.Forms.Label label20;
        internal global::System.Windows.Forms.CheckBox cbNotatkiNaLiscieZakupy;
        internal global::System.Windows.Forms.Label label21;
        internal global::System.Windows.Forms.CheckBox cbNotatkiNaLiscieKlienci;
        internal global::System.Windows.Forms.Label label22;
        internal global::System.Windows.Forms.CheckBox cbNotatkiNaLiscieTowary;
        internal global::System.Windows.Forms.Label label23;
        private global::System.Windows.Forms.TabPage tabDokumenty;
        private global::System.Windows.Forms.GroupBox groupBox1;
        internal global::System.Windows.Forms.Label label24;
        internal global::System.Windows.Forms.CheckBox cbAutoDodajTowar;
        internal global::System.Windows.Forms.CheckBox cbAutoOtworzDadajTowar;
        internal global::System.Windows.Forms.Label label25;
        internal global::System.Windows.Forms.Label label26;
        internal global::System.Windows.Forms.Label label27;
        internal global::System.Windows.Forms.CheckBox cbAutoSumujTowar;
        internal global::System.Windows.Forms.CheckBox cbNotatkiNaLiscieWZ;
        internal global::System.Windows.Forms.Label lblNotatkiNaLiscieWZ;
        private global::System.Windows.Forms.TabPage TabKSef;
        internal global::System.Windows.Forms.TextBox txtToken;
        internal global::System.Windows.Forms.Label label28;
        internal global::System.Windows.Forms.LinkLabel lblOpisKsef;
        internal global::System.Windows.Forms.CheckBox cbP15_4;
        internal global::System.Windows.Forms.CheckBox cbP15_2;
        internal global::System.Windows.Forms.CheckBox cbP15_1;
        internal global::System.Windows.Forms.Label lblKsef;
        internal global::System.Windows.Forms.Label label29;
        internal global::System.Windows.Forms.Label labelCertKsef;
        internal global::System.Windows.Forms.Button btKsefCert;
        internal global::System.Windows.Forms.Label labelKeyKsef;
        internal global::System.Windows.Forms.Button btKsefCertKey;
        internal global::System.Windows.Forms.Label labelPassKsef;
        internal global::System.Windows.Forms.TextBox txtKsefCertPass;
        internal global::System.Windows.Forms.Label labelCertKsefOffline;
        internal global::System.Windows.Forms.Button btKsefCertOffline;
        internal global::System.Windows.Forms.Label labelKeyKsefOffline;
        internal global::System.Windows.Forms.Button btKsefCertKeyOffline;
        internal global::System.Windows.Forms.Label labelPassKsefOffline;
        internal global::System.Windows.Forms.TextBox txtKsefCertOfflinePass;
        internal global::System.Windows.Forms.Label lblKsefCertDataWaznosci;
        internal global::System.Windows.Forms.Label label30;
        private global::System.Windows.Forms.GroupBox grupaOnline;
        internal global::System.Windows.Forms.Label lblKsefCertOfflineDataWaznosci;
        internal global::System.Windows.Forms.Label label34;
        private global::System.Windows.Forms.GroupBox gupaOffline;
        internal global::System.Windows.Forms.Button btSprawdzKsefCertOffline;
        internal global::System.Windows.Forms.Button btSprawdzKsefCert;
        private global::System.Windows.Forms.CheckBox chkShowCertPasswordOffline;
        private global::System.Windows.Forms.CheckBox chkShowCertPassword;
        internal global::System.Windows.Forms.Label lblCertOfflineDla;
        internal global::System.Windows.Forms.Label lblCertDla;
        private global::System.Windows.Forms.CheckBox chkShowPassword;
        private global::System.Windows.Forms.CheckBox chkShowPassword2;
    }
}
