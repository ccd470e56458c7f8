using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    partial class fKoperta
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
            this.lblAdresat = new Label();
            this.txtAdresat = new TextBox();
            this.lblAdresat2 = new Label();
            this.txtAdresat2 = new TextBox();
            this.lblAdres = new Label();
            this.txtAdres = new TextBox();
            this.lblKod = new Label();
            this.txtKod = new TextBox();
            this.lblMiasto = new Label();
            this.txtMiasto = new TextBox();
            this.lblKraj = new Label();
            this.txtKraj = new TextBox();
            this.btPodglad = new Button();
            this.btDrukuj = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            //
            // lblAdresat
            //
            this.lblAdresat.AutoSize = true;
            this.lblAdresat.Location = new Point(12, 15);
            this.lblAdresat.Name = "lblAdresat";
            this.lblAdresat.Text = "Adresat:";
            //
            // txtAdresat
            //
            this.txtAdresat.Location = new Point(110, 12);
            this.txtAdresat.Name = "txtAdresat";
            this.txtAdresat.Size = new Size(330, 23);
            this.txtAdresat.TabIndex = 0;
            //
            // lblAdresat2
            //
            this.lblAdresat2.AutoSize = true;
            this.lblAdresat2.Location = new Point(12, 45);
            this.lblAdresat2.Name = "lblAdresat2";
            this.lblAdresat2.Text = "Adresat (cd.):";
            //
            // txtAdresat2
            //
            this.txtAdresat2.Location = new Point(110, 42);
            this.txtAdresat2.Name = "txtAdresat2";
            this.txtAdresat2.Size = new Size(330, 23);
            this.txtAdresat2.TabIndex = 1;
            //
            // lblAdres
            //
            this.lblAdres.AutoSize = true;
            this.lblAdres.Location = new Point(12, 75);
            this.lblAdres.Name = "lblAdres";
            this.lblAdres.Text = "Adres:";
            //
            // txtAdres
            //
            this.txtAdres.Location = new Point(110, 72);
            this.txtAdres.Name = "txtAdres";
            this.txtAdres.Size = new Size(330, 23);
            this.txtAdres.TabIndex = 2;
            //
            // lblKod
            //
            this.lblKod.AutoSize = true;
            this.lblKod.Location = new Point(12, 105);
            this.lblKod.Name = "lblKod";
            this.lblKod.Text = "Kod pocztowy:";
            //
            // txtKod
            //
            this.txtKod.Location = new Point(110, 102);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new Size(330, 23);
            this.txtKod.TabIndex = 3;
            //
            // lblMiasto
            //
            this.lblMiasto.AutoSize = true;
            this.lblMiasto.Location = new Point(12, 135);
            this.lblMiasto.Name = "lblMiasto";
            this.lblMiasto.Text = "Miejscowość:";
            //
            // txtMiasto
            //
            this.txtMiasto.Location = new Point(110, 132);
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.Size = new Size(330, 23);
            this.txtMiasto.TabIndex = 4;
            //
            // lblKraj
            //
            this.lblKraj.AutoSize = true;
            this.lblKraj.Location = new Point(12, 165);
            this.lblKraj.Name = "lblKraj";
            this.lblKraj.Text = "Kraj:";
            //
            // txtKraj
            //
            this.txtKraj.Location = new Point(110, 162);
            this.txtKraj.Name = "txtKraj";
            this.txtKraj.Size = new Size(330, 23);
            this.txtKraj.TabIndex = 5;
            //
            // btPodglad
            //
            this.btPodglad.Location = new Point(110, 200);
            this.btPodglad.Name = "btPodglad";
            this.btPodglad.Size = new Size(106, 28);
            this.btPodglad.TabIndex = 6;
            this.btPodglad.Text = "Podgląd";
            this.btPodglad.Click += new System.EventHandler(this.btPodglad_Click);
            //
            // btDrukuj
            //
            this.btDrukuj.Location = new Point(222, 200);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(106, 28);
            this.btDrukuj.TabIndex = 7;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            //
            // btAnuluj
            //
            this.btAnuluj.Location = new Point(334, 200);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(106, 28);
            this.btAnuluj.TabIndex = 8;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            //
            // fKoperta
            //
            this.AcceptButton = this.btPodglad;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new Size(454, 240);
            this.Controls.Add(this.lblAdresat);
            this.Controls.Add(this.txtAdresat);
            this.Controls.Add(this.lblAdresat2);
            this.Controls.Add(this.txtAdresat2);
            this.Controls.Add(this.lblAdres);
            this.Controls.Add(this.txtAdres);
            this.Controls.Add(this.lblKod);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.lblMiasto);
            this.Controls.Add(this.txtMiasto);
            this.Controls.Add(this.lblKraj);
            this.Controls.Add(this.txtKraj);
            this.Controls.Add(this.btPodglad);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fKoperta";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Koperta";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblAdresat;
        private TextBox txtAdresat;
        private Label lblAdresat2;
        private TextBox txtAdresat2;
        private Label lblAdres;
        private TextBox txtAdres;
        private Label lblKod;
        private TextBox txtKod;
        private Label lblMiasto;
        private TextBox txtMiasto;
        private Label lblKraj;
        private TextBox txtKraj;
        private Button btPodglad;
        private Button btDrukuj;
        private Button btAnuluj;
    }
}
