using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    internal partial class fImportKontrahenci : Form
    {
        internal fImportKontrahenci()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblOpis = new Label();
            txtPlik = new TextBox();
            btWybierz = new Button();
            cbAktualizuj = new CheckBox();
            lblWynik = new Label();
            btImportuj = new Button();
            btZamknij = new Button();
            SuspendLayout();
            // 
            // lblOpis
            // 
            lblOpis.Location = new Point(12, 12);
            lblOpis.Size = new Size(470, 36);
            lblOpis.Text = "Wybierz plik CSV zapisany eksportem kontrahentów (Eksport > Kontrahenci).";
            lblOpis.Name = "lblOpis";
            lblOpis.TabIndex = 0;
            // 
            // txtPlik
            // 
            txtPlik.Location = new Point(12, 55);
            txtPlik.Size = new Size(380, 23);
            txtPlik.Name = "txtPlik";
            txtPlik.TabIndex = 1;
            // 
            // btWybierz
            // 
            btWybierz.Location = new Point(398, 54);
            btWybierz.Size = new Size(84, 25);
            btWybierz.Text = "Wybierz...";
            btWybierz.UseVisualStyleBackColor = true;
            btWybierz.Click += new EventHandler(btWybierz_Click);
            btWybierz.Name = "btWybierz";
            btWybierz.TabIndex = 2;
            // 
            // cbAktualizuj
            // 
            cbAktualizuj.Location = new Point(12, 88);
            cbAktualizuj.Size = new Size(470, 23);
            cbAktualizuj.Text = "Aktualizuj istniejące (o tym samym kodzie)";
            cbAktualizuj.UseVisualStyleBackColor = true;
            cbAktualizuj.Name = "cbAktualizuj";
            cbAktualizuj.TabIndex = 3;
            // 
            // lblWynik
            // 
            lblWynik.Location = new Point(12, 118);
            lblWynik.Size = new Size(470, 23);
            lblWynik.Name = "lblWynik";
            lblWynik.TabIndex = 4;
            // 
            // btImportuj
            // 
            btImportuj.Location = new Point(276, 150);
            btImportuj.Size = new Size(100, 30);
            btImportuj.Text = "Importuj";
            btImportuj.UseVisualStyleBackColor = true;
            btImportuj.Click += new EventHandler(btImportuj_Click);
            btImportuj.Name = "btImportuj";
            btImportuj.TabIndex = 5;
            // 
            // btZamknij
            // 
            btZamknij.Location = new Point(382, 150);
            btZamknij.Size = new Size(100, 30);
            btZamknij.Text = "Zamknij";
            btZamknij.UseVisualStyleBackColor = true;
            btZamknij.Click += new EventHandler(btZamknij_Click);
            btZamknij.Name = "btZamknij";
            btZamknij.TabIndex = 6;
            // 
            // fImportKontrahenci
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btZamknij;
            ClientSize = new Size(494, 192);
            Controls.Add(lblOpis);
            Controls.Add(txtPlik);
            Controls.Add(btWybierz);
            Controls.Add(cbAktualizuj);
            Controls.Add(lblWynik);
            Controls.Add(btImportuj);
            Controls.Add(btZamknij);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Properties.Resources.a2;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fImportKontrahenci";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import kontrahentów";
            FormClosed += new FormClosedEventHandler(fImportKontrahenci_FormClosed);
            Load += new EventHandler(fImportKontrahenci_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #region "Variables"
        private Label lblOpis;
        private TextBox txtPlik;
        private Button btWybierz;
        private CheckBox cbAktualizuj;
        private Label lblWynik;
        private Button btImportuj;
        private Button btZamknij;
        private IContainer components = null;
        #endregion
    }
}
