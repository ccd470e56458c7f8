using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    partial class fRozlicz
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
            this.lblDo = new Label();
            this.lDo = new Label();
            this.lblZaplacono = new Label();
            this.txtZaplacono = new TextBox();
            this.lblPo = new Label();
            this.lPo = new Label();
            this.chkGotowka = new CheckBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            //
            // lblDo
            //
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new Point(12, 15);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "Do zapłaty:";
            //
            // lDo
            //
            this.lDo.Cursor = Cursors.Hand;
            this.lDo.Location = new Point(130, 15);
            this.lDo.Name = "lDo";
            this.lDo.Size = new Size(120, 20);
            this.lDo.Text = "0.00";
            this.lDo.TextAlign = ContentAlignment.MiddleRight;
            this.lDo.Click += new System.EventHandler(this.lDo_Click);
            //
            // lblZaplacono
            //
            this.lblZaplacono.AutoSize = true;
            this.lblZaplacono.Location = new Point(12, 47);
            this.lblZaplacono.Name = "lblZaplacono";
            this.lblZaplacono.Text = "Zapłacono:";
            //
            // txtZaplacono
            //
            this.txtZaplacono.Location = new Point(130, 44);
            this.txtZaplacono.Name = "txtZaplacono";
            this.txtZaplacono.Size = new Size(120, 23);
            this.txtZaplacono.TabIndex = 0;
            this.txtZaplacono.Text = "0";
            this.txtZaplacono.TextAlign = HorizontalAlignment.Right;
            this.txtZaplacono.TextChanged += new System.EventHandler(this.txtZaplacono_TextChanged);
            //
            // lblPo
            //
            this.lblPo.AutoSize = true;
            this.lblPo.Location = new Point(12, 79);
            this.lblPo.Name = "lblPo";
            this.lblPo.Text = "Pozostało / reszta:";
            //
            // lPo
            //
            this.lPo.Location = new Point(130, 79);
            this.lPo.Name = "lPo";
            this.lPo.Size = new Size(120, 20);
            this.lPo.Text = "0.00";
            this.lPo.TextAlign = ContentAlignment.MiddleRight;
            //
            // chkGotowka
            //
            this.chkGotowka.AutoSize = true;
            this.chkGotowka.Location = new Point(15, 108);
            this.chkGotowka.Name = "chkGotowka";
            this.chkGotowka.TabIndex = 1;
            this.chkGotowka.Text = "Gotówka (kasa)";
            //
            // btZapisz
            //
            this.btZapisz.Location = new Point(40, 140);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(100, 28);
            this.btZapisz.TabIndex = 2;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            //
            // btAnuluj
            //
            this.btAnuluj.Location = new Point(150, 140);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(100, 28);
            this.btAnuluj.TabIndex = 3;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            //
            // fRozlicz
            //
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new Size(270, 180);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.lDo);
            this.Controls.Add(this.lblZaplacono);
            this.Controls.Add(this.txtZaplacono);
            this.Controls.Add(this.lblPo);
            this.Controls.Add(this.lPo);
            this.Controls.Add(this.chkGotowka);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fRozlicz";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rozliczenie płatności";
            this.Load += new System.EventHandler(this.fRozlicz_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblDo;
        internal Label lDo;
        private Label lblZaplacono;
        internal TextBox txtZaplacono;
        private Label lblPo;
        internal Label lPo;
        private CheckBox chkGotowka;
        private Button btZapisz;
        private Button btAnuluj;
    }
}
