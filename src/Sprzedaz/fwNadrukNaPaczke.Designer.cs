using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    partial class fwNadrukNaPaczke
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblKwota = new Label();
            this.txtKwota = new TextBox();
            this.lblOplata = new Label();
            this.txtOplata = new TextBox();
            this.lblRazemOpis = new Label();
            this.lblRazem = new Label();
            this.lblNadawca = new Label();
            this.txtNadawca = new TextBox();
            this.lblNadawca_ulica = new Label();
            this.txtNadawca_ulica = new TextBox();
            this.lblNadawca_Kod = new Label();
            this.txtNadawca_Kod = new TextBox();
            this.txtNadawca_Miasto = new TextBox();
            this.lblRachunek = new Label();
            this.txtRachunek = new TextBox();
            this.lblTelefon = new Label();
            this.txtTelefon = new TextBox();
            this.rbkontrahent = new RadioButton();
            this.rbOdbiorca = new RadioButton();
            this.lblAdresat = new Label();
            this.txtAdresat = new TextBox();
            this.lblAdresat2 = new Label();
            this.txtAdresat2 = new TextBox();
            this.lblAdresat_ul = new Label();
            this.txtAdresat_ul = new TextBox();
            this.lblAdresat_kod = new Label();
            this.txtAdresat_kod = new TextBox();
            this.txtAdresat_miasto = new TextBox();
            this.lblTytulem = new Label();
            this.txtTytulem = new TextBox();
            this.btPodglad = new Button();
            this.btDrukuj = new Button();
            this.SuspendLayout();
            //
            // lblKwota
            //
            this.lblKwota.AutoSize = true;
            this.lblKwota.Location = new Point(12, 15);
            this.lblKwota.Name = "lblKwota";
            this.lblKwota.Text = "Kwota pobrania:";
            //
            // txtKwota
            //
            this.txtKwota.Location = new Point(130, 12);
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.Size = new Size(120, 23);
            this.txtKwota.TabIndex = 0;
            this.txtKwota.TextChanged += new System.EventHandler(this.txtKwota_TextChanged);
            //
            // lblOplata
            //
            this.lblOplata.AutoSize = true;
            this.lblOplata.Location = new Point(12, 45);
            this.lblOplata.Name = "lblOplata";
            this.lblOplata.Text = "Opłata:";
            //
            // txtOplata
            //
            this.txtOplata.Location = new Point(130, 42);
            this.txtOplata.Name = "txtOplata";
            this.txtOplata.Size = new Size(120, 23);
            this.txtOplata.TabIndex = 1;
            this.txtOplata.TextChanged += new System.EventHandler(this.txtKwota_TextChanged);
            //
            // lblRazemOpis
            //
            this.lblRazemOpis.AutoSize = true;
            this.lblRazemOpis.Location = new Point(12, 75);
            this.lblRazemOpis.Name = "lblRazemOpis";
            this.lblRazemOpis.Text = "Razem:";
            //
            // lblRazem
            //
            this.lblRazem.AutoSize = true;
            this.lblRazem.Location = new Point(130, 75);
            this.lblRazem.Name = "lblRazem";
            this.lblRazem.Text = "0.00";
            //
            // lblNadawca
            //
            this.lblNadawca.AutoSize = true;
            this.lblNadawca.Location = new Point(12, 105);
            this.lblNadawca.Name = "lblNadawca";
            this.lblNadawca.Text = "Nadawca:";
            //
            // txtNadawca
            //
            this.txtNadawca.Location = new Point(130, 102);
            this.txtNadawca.Name = "txtNadawca";
            this.txtNadawca.Size = new Size(330, 23);
            this.txtNadawca.TabIndex = 2;
            //
            // lblNadawca_ulica
            //
            this.lblNadawca_ulica.AutoSize = true;
            this.lblNadawca_ulica.Location = new Point(12, 135);
            this.lblNadawca_ulica.Name = "lblNadawca_ulica";
            this.lblNadawca_ulica.Text = "Ulica:";
            //
            // txtNadawca_ulica
            //
            this.txtNadawca_ulica.Location = new Point(130, 132);
            this.txtNadawca_ulica.Name = "txtNadawca_ulica";
            this.txtNadawca_ulica.Size = new Size(330, 23);
            this.txtNadawca_ulica.TabIndex = 3;
            //
            // lblNadawca_Kod
            //
            this.lblNadawca_Kod.AutoSize = true;
            this.lblNadawca_Kod.Location = new Point(12, 165);
            this.lblNadawca_Kod.Name = "lblNadawca_Kod";
            this.lblNadawca_Kod.Text = "Kod, miejscowość:";
            //
            // txtNadawca_Kod
            //
            this.txtNadawca_Kod.Location = new Point(130, 162);
            this.txtNadawca_Kod.Name = "txtNadawca_Kod";
            this.txtNadawca_Kod.Size = new Size(70, 23);
            this.txtNadawca_Kod.TabIndex = 4;
            //
            // txtNadawca_Miasto
            //
            this.txtNadawca_Miasto.Location = new Point(206, 162);
            this.txtNadawca_Miasto.Name = "txtNadawca_Miasto";
            this.txtNadawca_Miasto.Size = new Size(254, 23);
            this.txtNadawca_Miasto.TabIndex = 5;
            //
            // lblRachunek
            //
            this.lblRachunek.AutoSize = true;
            this.lblRachunek.Location = new Point(12, 195);
            this.lblRachunek.Name = "lblRachunek";
            this.lblRachunek.Text = "Rachunek:";
            //
            // txtRachunek
            //
            this.txtRachunek.Location = new Point(130, 192);
            this.txtRachunek.Name = "txtRachunek";
            this.txtRachunek.Size = new Size(330, 23);
            this.txtRachunek.TabIndex = 6;
            //
            // lblTelefon
            //
            this.lblTelefon.AutoSize = true;
            this.lblTelefon.Location = new Point(12, 225);
            this.lblTelefon.Name = "lblTelefon";
            this.lblTelefon.Text = "Telefon:";
            //
            // txtTelefon
            //
            this.txtTelefon.Location = new Point(130, 222);
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new Size(330, 23);
            this.txtTelefon.TabIndex = 7;
            //
            // rbkontrahent
            //
            this.rbkontrahent.Location = new Point(130, 252);
            this.rbkontrahent.Name = "rbkontrahent";
            this.rbkontrahent.AutoSize = true;
            this.rbkontrahent.Checked = true;
            this.rbkontrahent.TabIndex = 8;
            this.rbkontrahent.Text = "Kontrahent";
            this.rbkontrahent.CheckedChanged += new System.EventHandler(this.rbkontrahent_CheckedChanged);
            //
            // rbOdbiorca
            //
            this.rbOdbiorca.Location = new Point(250, 252);
            this.rbOdbiorca.Name = "rbOdbiorca";
            this.rbOdbiorca.AutoSize = true;
            this.rbOdbiorca.TabIndex = 9;
            this.rbOdbiorca.Text = "Odbiorca";
            //
            // lblAdresat
            //
            this.lblAdresat.AutoSize = true;
            this.lblAdresat.Location = new Point(12, 285);
            this.lblAdresat.Name = "lblAdresat";
            this.lblAdresat.Text = "Adresat:";
            //
            // txtAdresat
            //
            this.txtAdresat.Location = new Point(130, 282);
            this.txtAdresat.Name = "txtAdresat";
            this.txtAdresat.Size = new Size(330, 23);
            this.txtAdresat.TabIndex = 10;
            //
            // lblAdresat2
            //
            this.lblAdresat2.AutoSize = true;
            this.lblAdresat2.Location = new Point(12, 315);
            this.lblAdresat2.Name = "lblAdresat2";
            this.lblAdresat2.Text = "Adresat (cd.):";
            //
            // txtAdresat2
            //
            this.txtAdresat2.Location = new Point(130, 312);
            this.txtAdresat2.Name = "txtAdresat2";
            this.txtAdresat2.Size = new Size(330, 23);
            this.txtAdresat2.TabIndex = 11;
            //
            // lblAdresat_ul
            //
            this.lblAdresat_ul.AutoSize = true;
            this.lblAdresat_ul.Location = new Point(12, 345);
            this.lblAdresat_ul.Name = "lblAdresat_ul";
            this.lblAdresat_ul.Text = "Ulica:";
            //
            // txtAdresat_ul
            //
            this.txtAdresat_ul.Location = new Point(130, 342);
            this.txtAdresat_ul.Name = "txtAdresat_ul";
            this.txtAdresat_ul.Size = new Size(330, 23);
            this.txtAdresat_ul.TabIndex = 12;
            //
            // lblAdresat_kod
            //
            this.lblAdresat_kod.AutoSize = true;
            this.lblAdresat_kod.Location = new Point(12, 375);
            this.lblAdresat_kod.Name = "lblAdresat_kod";
            this.lblAdresat_kod.Text = "Kod, miejscowość:";
            //
            // txtAdresat_kod
            //
            this.txtAdresat_kod.Location = new Point(130, 372);
            this.txtAdresat_kod.Name = "txtAdresat_kod";
            this.txtAdresat_kod.Size = new Size(70, 23);
            this.txtAdresat_kod.TabIndex = 13;
            //
            // txtAdresat_miasto
            //
            this.txtAdresat_miasto.Location = new Point(206, 372);
            this.txtAdresat_miasto.Name = "txtAdresat_miasto";
            this.txtAdresat_miasto.Size = new Size(254, 23);
            this.txtAdresat_miasto.TabIndex = 14;
            //
            // lblTytulem
            //
            this.lblTytulem.AutoSize = true;
            this.lblTytulem.Location = new Point(12, 405);
            this.lblTytulem.Name = "lblTytulem";
            this.lblTytulem.Text = "Tytułem:";
            //
            // txtTytulem
            //
            this.txtTytulem.Location = new Point(130, 402);
            this.txtTytulem.Name = "txtTytulem";
            this.txtTytulem.Size = new Size(330, 23);
            this.txtTytulem.TabIndex = 15;
            //
            // btPodglad
            //
            this.btPodglad.Location = new Point(242, 440);
            this.btPodglad.Name = "btPodglad";
            this.btPodglad.Size = new Size(106, 28);
            this.btPodglad.TabIndex = 16;
            this.btPodglad.Text = "Podgląd";
            this.btPodglad.Click += new System.EventHandler(this.btPodglad_Click);
            //
            // btDrukuj
            //
            this.btDrukuj.Location = new Point(354, 440);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(106, 28);
            this.btDrukuj.TabIndex = 17;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            //
            // fwNadrukNaPaczke
            //
            this.AcceptButton = this.btPodglad;
            this.ClientSize = new Size(474, 474);
            this.Controls.Add(this.lblKwota);
            this.Controls.Add(this.txtKwota);
            this.Controls.Add(this.lblOplata);
            this.Controls.Add(this.txtOplata);
            this.Controls.Add(this.lblRazemOpis);
            this.Controls.Add(this.lblRazem);
            this.Controls.Add(this.lblNadawca);
            this.Controls.Add(this.txtNadawca);
            this.Controls.Add(this.lblNadawca_ulica);
            this.Controls.Add(this.txtNadawca_ulica);
            this.Controls.Add(this.lblNadawca_Kod);
            this.Controls.Add(this.txtNadawca_Kod);
            this.Controls.Add(this.txtNadawca_Miasto);
            this.Controls.Add(this.lblRachunek);
            this.Controls.Add(this.txtRachunek);
            this.Controls.Add(this.lblTelefon);
            this.Controls.Add(this.txtTelefon);
            this.Controls.Add(this.rbkontrahent);
            this.Controls.Add(this.rbOdbiorca);
            this.Controls.Add(this.lblAdresat);
            this.Controls.Add(this.txtAdresat);
            this.Controls.Add(this.lblAdresat2);
            this.Controls.Add(this.txtAdresat2);
            this.Controls.Add(this.lblAdresat_ul);
            this.Controls.Add(this.txtAdresat_ul);
            this.Controls.Add(this.lblAdresat_kod);
            this.Controls.Add(this.txtAdresat_kod);
            this.Controls.Add(this.txtAdresat_miasto);
            this.Controls.Add(this.lblTytulem);
            this.Controls.Add(this.txtTytulem);
            this.Controls.Add(this.btPodglad);
            this.Controls.Add(this.btDrukuj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fwNadrukNaPaczke";
            this.Text = "Nadruk na paczkę";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblKwota;
        internal TextBox txtKwota;
        private Label lblOplata;
        internal TextBox txtOplata;
        private Label lblRazemOpis;
        internal Label lblRazem;
        private Label lblNadawca;
        internal TextBox txtNadawca;
        private Label lblNadawca_ulica;
        internal TextBox txtNadawca_ulica;
        private Label lblNadawca_Kod;
        internal TextBox txtNadawca_Kod;
        internal TextBox txtNadawca_Miasto;
        private Label lblRachunek;
        internal TextBox txtRachunek;
        private Label lblTelefon;
        internal TextBox txtTelefon;
        internal RadioButton rbkontrahent;
        internal RadioButton rbOdbiorca;
        private Label lblAdresat;
        internal TextBox txtAdresat;
        private Label lblAdresat2;
        private TextBox txtAdresat2;
        private Label lblAdresat_ul;
        internal TextBox txtAdresat_ul;
        private Label lblAdresat_kod;
        internal TextBox txtAdresat_kod;
        internal TextBox txtAdresat_miasto;
        private Label lblTytulem;
        internal TextBox txtTytulem;
        private Button btPodglad;
        private Button btDrukuj;
    }
}
