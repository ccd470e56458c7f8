using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using ZaldeVel.Properties;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
    // Klasa formularza
    class fPojazd : Form
    {

        // Obiekty a wskazniki formularza 
        private readonly string nazwaFormy = "Sam";

        // Obiekty pomocnie w dzialaniu klasy
        private cPojazd Pojazd;

        // Pamiec przechowujaca wartosci 
        // ID pojazdu 
        private int m_Id;
        // Czy zapisane ?
        private bool mZapisane;

        // Kontrolki formularza
        internal TextBoxPlaceholder txtMarka;
        internal TextBoxPlaceholder txtNrRej;
        internal ComboBox cbTyp;
        internal TextBoxPlaceholder txtWlasciciel;

        // Wlasciwosa wyjsciowe
        public bool Zapisane { get => mZapisane; set => mZapisane = value; }
        public string NrRej { get => txtNrRej.Text; }
        public string Marka { get => txtMarka.Text; }
        public decimal Wartosc { get => Convert.ToDecimal(txtWartosc.Text); }
        public string Wlasciciel { get => txtWlasciciel.Text; }
        public string Pojemnosc { get => txtPojemnosc.Text; }
        public int Typ { get => cbTyp.SelectedIndex; }

        // Przyciski i pozostale kontrolki
        internal Button btAnuluj;
        internal Button btZapisz;
        internal Label Label8;
        internal TextBoxWartoscBezMinus txtWartosc;
        internal Label Label1;
        internal Label Label2;
        internal Label Label3;
        internal TextBoxIntegerBezMinus txtPojemnosc;
        internal Label lblOpis;
        internal Label Label4;
        internal Label Label5;

        // ID pojazdu
        public int ID
        {
            get { return m_Id; }
            set
            {
                m_Id = value;
                if (value != 0)
                {
                    Pojazd.id = value;
                    Pojazd.CzyJestPoId();
                    txtWlasciciel.Text = Pojazd.nazwa;
                    txtNrRej.Text = Pojazd.nrRej;
                    txtPojemnosc.Text = Pojazd.pojemnosc.ToString();
                    txtWartosc.Text = Pojazd.wartosc.ToString();
                    txtMarka.Text = Pojazd.marka;
                    cbTyp.SelectedIndex = Pojazd.typ;
                }
            }
        }



        // Odczytanie pozycji formularza i ustawienie domyslnego typu
        private void fPojazd_Load(object sender, EventArgs e)
        {
            var Obsluga = new ObslugaFormy(this, nazwaFormy);
            Obsluga.OdczytaniePozycji();

            if (cbTyp.SelectedIndex < 0)
                cbTyp.SelectedIndex = 1;

            przepiszOpis();
        }

        // Metoda odpowiadajace za akcje przycisku Anuluj
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;

            Close();
        }

        // Metoda odpowiadajace za akcje przycisku Zapisz
        private void btZapisz_Click(object sender, EventArgs e)
        {

            btZapisz.Enabled = false;

            if (string.IsNullOrEmpty(lblOpis.Text))
            {
                Zapisane = true;

                Pojazd.nazwa = txtWlasciciel.Text;
                Pojazd.id = this.ID;
                Pojazd.nrRej = txtNrRej.Text;
                Pojazd.marka = txtMarka.Text;
                Pojazd.wartosc = Convert.ToDecimal(txtWartosc.Text);


                if (string.IsNullOrEmpty(txtPojemnosc.Text))
                {
                    Pojazd.pojemnosc = 0;
                }
                else
                {
                    Pojazd.pojemnosc = Convert.ToInt32(txtPojemnosc.Text);
                }

                Pojazd.typ = cbTyp.SelectedIndex;

                if (ID != 0)
                {
                    Pojazd.Zapisz(ID); // Zapis zmienionych pozycji
                    Close();
                }
                else
                {
                    Pojazd.Dodaj();
                    Close();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }

            btZapisz.Enabled = true;

        }

        // Przejscie do kolejnego pola, gdy wcisnietko ENTER
        private void txtMarka_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtNrRej.Focus();
            }
        }
        private void txtNrRej_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtWlasciciel.Focus();
            }
        }
        private void txtPojemnosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') &&
                e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    cbTyp.Focus();
                    return;
                }

                e.Handled = true;
            }
        }
        private void txtWartosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) ||
                e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
            {
                if (txtWartosc.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    e.Handled = true;
                }

            }
            else
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    btZapisz.Focus();
                    return;
                }

                e.Handled = true;
            }
        }

        // Sprawdzenie danych i zapisanie brakow w opisie
        private void przepiszOpis()
        {
            string opis = null;
            decimal temp;
            temp = 0M
                ;
            opis = "";

            if (string.IsNullOrEmpty(txtNrRej.Text))
            {
                opis = "Musisz podać nr rejestracyjny! ";
            }

            if (string.IsNullOrEmpty(txtMarka.Text))
            {
                opis += "Musisz podać marke pojazdu! ";
            }

            if (string.IsNullOrEmpty(txtWlasciciel.Text))
            {
                opis += "Musisz podać właściciela pojazdu! ";
            }

            try
            {
                temp = Convert.ToDecimal(txtWartosc.Text);
            }
            catch
            {
                temp = 0;
            }


            if (temp == 0)
            {
                opis += "Musisz podać wartość 1 kilometra! ";
            }

            lblOpis.Text = opis;
        }

        private void txtMarka_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtnrrej_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }
        private void cbTyp_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }
        private void cbTyp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtWartosc.Focus();
            }
        }

        private void txtWartosc_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void fPojazd_FormClosed(object sender, FormClosedEventArgs e)
        {
            var Obsluga = new ObslugaFormy(this, nazwaFormy);
            Obsluga.ZapiszPozycji();
        }




        internal fPojazd()
        {
            InitializeComponent();
            Load += fPojazd_Load;
            Pojazd = new cPojazd();
            ID = 0;
        }
        private void InitializeComponent()
        {
            btAnuluj = new Button();
            btAnuluj.Click += new EventHandler(btAnuluj_Click);
            btZapisz = new Button();
            btZapisz.Click += new EventHandler(btZapisz_Click);
            txtWartosc = new TextBoxWartoscBezMinus();
            txtWartosc.KeyPress += new KeyPressEventHandler(txtWartosc_KeyPress);
            txtWartosc.Leave += new EventHandler(txtWartosc_Leave);
            Label8 = new Label();
            txtPojemnosc = new TextBoxIntegerBezMinus();
            txtPojemnosc.KeyPress += new KeyPressEventHandler(txtPojemnosc_KeyPress);
            txtNrRej = new TextBoxPlaceholder();
            txtNrRej.KeyPress += new KeyPressEventHandler(txtNrRej_KeyPress);
            txtNrRej.Leave += new EventHandler(txtnrrej_Leave);
            txtMarka = new TextBoxPlaceholder();
            txtMarka.KeyPress += new KeyPressEventHandler(txtMarka_KeyPress);
            txtMarka.Leave += new EventHandler(txtMarka_Leave);
            Label1 = new Label();
            Label2 = new Label();
            Label3 = new Label();
            lblOpis = new Label();
            Label4 = new Label();
            cbTyp = new ComboBox();
            cbTyp.KeyPress += new KeyPressEventHandler(cbTyp_KeyPress);
            cbTyp.Leave += new EventHandler(cbTyp_Leave);
            txtWlasciciel = new TextBoxPlaceholder();
            txtWlasciciel.Leave += new EventHandler(txtnrrej_Leave);
            Label5 = new Label();
            SuspendLayout();
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAnuluj.Location = new Point(413, 184);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new Size(75, 23);
            btAnuluj.TabIndex = 14;
            btAnuluj.Text = "Anuluj";
            // 
            // btZapisz
            // 
            btZapisz.AccessibleDescription = "";
            btZapisz.AccessibleName = "";
            btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btZapisz.Location = new Point(332, 184);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new Size(75, 23);
            btZapisz.TabIndex = 13;
            btZapisz.Tag = "";
            btZapisz.Text = "Zapisz";
            // 
            // txtWartosc
            // 
            txtWartosc.BorderStyle = BorderStyle.Fixed3D;
            txtWartosc.FontPlaceholder = null;
            txtWartosc.ForeColorPlaceholder = Color.Empty;
            txtWartosc.Location = new Point(76, 155);
            txtWartosc.Mask = "0.0000";
            txtWartosc.MaxLength = 32767;
            txtWartosc.Mulitiline = false;
            txtWartosc.Name = "txtWartosc";
            txtWartosc.Placeholder = "Wartość";
            txtWartosc.ScrollBars = ScrollBars.None;
            txtWartosc.SelectionLength = 0;
            txtWartosc.SelectionStart = 0;
            txtWartosc.Size = new Size(98, 23);
            txtWartosc.TabIndex = 11;
            txtWartosc.TextAlign = HorizontalAlignment.Right;
            // 
            // Label8
            // 
            Label8.Location = new Point(-44, 155);
            Label8.Name = "Label8";
            Label8.Size = new Size(114, 23);
            Label8.TabIndex = 10;
            Label8.Text = "Wartość km";
            Label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPojemnosc
            // 
            txtPojemnosc.BorderStyle = BorderStyle.Fixed3D;
            txtPojemnosc.FontPlaceholder = null;
            txtPojemnosc.ForeColorPlaceholder = Color.Empty;
            txtPojemnosc.Location = new Point(76, 97);
            txtPojemnosc.Mask = "0";
            txtPojemnosc.MaxLength = 15;
            txtPojemnosc.Mulitiline = false;
            txtPojemnosc.Name = "txtPojemnosc";
            txtPojemnosc.Placeholder = "Pojemność";
            txtPojemnosc.ScrollBars = ScrollBars.None;
            txtPojemnosc.SelectionLength = 0;
            txtPojemnosc.SelectionStart = 0;
            txtPojemnosc.Size = new Size(152, 23);
            txtPojemnosc.TabIndex = 7;
            txtPojemnosc.TextAlign = HorizontalAlignment.Left;
            // 
            // txtNrRej
            // 
            txtNrRej.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNrRej.BorderStyle = BorderStyle.Fixed3D;
            txtNrRej.FontPlaceholder = null;
            txtNrRej.ForeColorPlaceholder = Color.Empty;
            txtNrRej.Location = new Point(76, 39);
            txtNrRej.Mask = "";
            txtNrRej.MaxLength = 150;
            txtNrRej.Mulitiline = false;
            txtNrRej.Name = "txtNrRej";
            txtNrRej.Placeholder = "Numer rejestracyjny";
            txtNrRej.ScrollBars = ScrollBars.None;
            txtNrRej.SelectionLength = 0;
            txtNrRej.SelectionStart = 0;
            txtNrRej.Size = new Size(412, 23);
            txtNrRej.TabIndex = 3;
            txtNrRej.TextAlign = HorizontalAlignment.Left;
            // 
            // txtMarka
            // 
            txtMarka.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtMarka.BorderStyle = BorderStyle.Fixed3D;
            txtMarka.FontPlaceholder = null;
            txtMarka.ForeColorPlaceholder = Color.Empty;
            txtMarka.Location = new Point(76, 10);
            txtMarka.Mask = "";
            txtMarka.MaxLength = 150;
            txtMarka.Mulitiline = false;
            txtMarka.Name = "txtMarka";
            txtMarka.Placeholder = "Marka";
            txtMarka.ScrollBars = ScrollBars.None;
            txtMarka.SelectionLength = 0;
            txtMarka.SelectionStart = 0;
            txtMarka.Size = new Size(412, 23);
            txtMarka.TabIndex = 1;
            txtMarka.TextAlign = HorizontalAlignment.Left;
            // 
            // Label1
            // 
            Label1.Location = new Point(-14, 39);
            Label1.Name = "Label1";
            Label1.Size = new Size(84, 23);
            Label1.TabIndex = 2;
            Label1.Text = "Nr rej.";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            Label2.Location = new Point(-14, 10);
            Label2.Name = "Label2";
            Label2.Size = new Size(84, 23);
            Label2.TabIndex = 0;
            Label2.Text = "Marka";
            Label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            Label3.Location = new Point(-14, 97);
            Label3.Name = "Label3";
            Label3.Size = new Size(84, 23);
            Label3.TabIndex = 6;
            Label3.Text = "Pojemność";
            Label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOpis
            // 
            lblOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblOpis.Location = new Point(236, 88);
            lblOpis.Name = "lblOpis";
            lblOpis.Size = new Size(248, 89);
            lblOpis.TabIndex = 12;
            // 
            // Label4
            // 
            Label4.Location = new Point(-14, 126);
            Label4.Name = "Label4";
            Label4.Size = new Size(84, 23);
            Label4.TabIndex = 8;
            Label4.Text = "Typ";
            Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbTyp
            // 
            cbTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTyp.ItemHeight = 15;
            cbTyp.Items.AddRange(new object[] { "samochód do 900 cmm", "samochód powyżej 900 cmm", "motocykl", "motorower" });
            cbTyp.Location = new Point(76, 126);
            cbTyp.Name = "cbTyp";
            cbTyp.Size = new Size(152, 23);
            cbTyp.TabIndex = 9;
            // 
            // txtWlasciciel
            // 
            txtWlasciciel.BorderStyle = BorderStyle.Fixed3D;
            txtWlasciciel.FontPlaceholder = null;
            txtWlasciciel.ForeColorPlaceholder = Color.Empty;
            txtWlasciciel.Location = new Point(76, 68);
            txtWlasciciel.Mask = "";
            txtWlasciciel.MaxLength = 150;
            txtWlasciciel.Mulitiline = false;
            txtWlasciciel.Name = "txtWlasciciel";
            txtWlasciciel.Placeholder = "Właściciel";
            txtWlasciciel.ScrollBars = ScrollBars.None;
            txtWlasciciel.SelectionLength = 0;
            txtWlasciciel.SelectionStart = 0;
            txtWlasciciel.Size = new Size(412, 23);
            txtWlasciciel.TabIndex = 5;
            txtWlasciciel.TextAlign = HorizontalAlignment.Left;
            // 
            // Label5
            // 
            Label5.Location = new Point(-14, 68);
            Label5.Name = "Label5";
            Label5.Size = new Size(84, 23);
            Label5.TabIndex = 4;
            Label5.Text = "Właściciel";
            Label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // fPojazd
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(500, 219);
            Controls.Add(Label5);
            Controls.Add(txtWlasciciel);
            Controls.Add(lblOpis);
            Controls.Add(cbTyp);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(txtWartosc);
            Controls.Add(Label8);
            Controls.Add(txtPojemnosc);
            Controls.Add(Label4);
            Controls.Add(txtNrRej);
            Controls.Add(txtMarka);
            Controls.Add(btAnuluj);
            Controls.Add(btZapisz);
            Icon = Resources.a2;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fPojazd";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pojazd";
            FormClosed += new FormClosedEventHandler(fPojazd_FormClosed);
            ResumeLayout(false);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
    }
}
