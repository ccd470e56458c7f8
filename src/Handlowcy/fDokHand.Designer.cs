using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Handlowcy
{
    partial class fDokHand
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
            this.lblHandlowiec = new Label();
            this.cbHandlowiec = new ComboBox();
            this.lblDok = new Label();
            this.lblDokument = new Label();
            this.lblWartosc = new Label();
            this.txtWartosc = new TextBox();
            this.lblKoszt = new Label();
            this.txtKoszt = new TextBox();
            this.lblProcent = new Label();
            this.txtProcent = new TextBox();
            this.lblDataSP = new Label();
            this.txtDataSP = new DateTimePicker();
            this.chkDataZP = new CheckBox();
            this.txtDataZP = new DateTimePicker();
            this.chkDataRoz = new CheckBox();
            this.txtDataRoz = new DateTimePicker();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            //
            // lblHandlowiec
            //
            this.lblHandlowiec.Location = new Point(12, 15);
            this.lblHandlowiec.Name = "lblHandlowiec";
            this.lblHandlowiec.AutoSize = true;
            this.lblHandlowiec.Text = "Handlowiec:";
            //
            // cbHandlowiec
            //
            this.cbHandlowiec.Location = new Point(130, 12);
            this.cbHandlowiec.Name = "cbHandlowiec";
            this.cbHandlowiec.Size = new Size(300, 23);
            this.cbHandlowiec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHandlowiec.SelectionChangeCommitted += new System.EventHandler(this.cbHandlowiec_SelectionChangeCommitted);
            this.cbHandlowiec.TabIndex = 0;
            //
            // lblDok
            //
            this.lblDok.Location = new Point(12, 45);
            this.lblDok.Name = "lblDok";
            this.lblDok.AutoSize = true;
            this.lblDok.Text = "Dokument:";
            //
            // lblDokument
            //
            this.lblDokument.Location = new Point(130, 42);
            this.lblDokument.Name = "lblDokument";
            this.lblDokument.Size = new Size(300, 23);
            //
            // lblWartosc
            //
            this.lblWartosc.Location = new Point(12, 75);
            this.lblWartosc.Name = "lblWartosc";
            this.lblWartosc.AutoSize = true;
            this.lblWartosc.Text = "Wartość netto:";
            //
            // txtWartosc
            //
            this.txtWartosc.Location = new Point(130, 72);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new Size(300, 23);
            this.txtWartosc.TabIndex = 1;
            //
            // lblKoszt
            //
            this.lblKoszt.Location = new Point(12, 105);
            this.lblKoszt.Name = "lblKoszt";
            this.lblKoszt.AutoSize = true;
            this.lblKoszt.Text = "Koszt:";
            //
            // txtKoszt
            //
            this.txtKoszt.Location = new Point(130, 102);
            this.txtKoszt.Name = "txtKoszt";
            this.txtKoszt.Size = new Size(300, 23);
            this.txtKoszt.TabIndex = 2;
            //
            // lblProcent
            //
            this.lblProcent.Location = new Point(12, 135);
            this.lblProcent.Name = "lblProcent";
            this.lblProcent.AutoSize = true;
            this.lblProcent.Text = "Prowizja %:";
            //
            // txtProcent
            //
            this.txtProcent.Location = new Point(130, 132);
            this.txtProcent.Name = "txtProcent";
            this.txtProcent.Size = new Size(300, 23);
            this.txtProcent.TabIndex = 3;
            //
            // lblDataSP
            //
            this.lblDataSP.Location = new Point(12, 165);
            this.lblDataSP.Name = "lblDataSP";
            this.lblDataSP.AutoSize = true;
            this.lblDataSP.Text = "Data sprzedaży:";
            //
            // txtDataSP
            //
            this.txtDataSP.Location = new Point(130, 162);
            this.txtDataSP.Name = "txtDataSP";
            this.txtDataSP.Size = new Size(300, 23);
            this.txtDataSP.Format = DateTimePickerFormat.Short;
            this.txtDataSP.TabIndex = 4;
            //
            // chkDataZP
            //
            this.chkDataZP.Location = new Point(12, 195);
            this.chkDataZP.Name = "chkDataZP";
            this.chkDataZP.AutoSize = true;
            this.chkDataZP.Text = "Zapłacono:";
            this.chkDataZP.TabIndex = 5;
            //
            // txtDataZP
            //
            this.txtDataZP.Location = new Point(130, 192);
            this.txtDataZP.Name = "txtDataZP";
            this.txtDataZP.Size = new Size(300, 23);
            this.txtDataZP.Format = DateTimePickerFormat.Short;
            this.txtDataZP.TabIndex = 6;
            //
            // chkDataRoz
            //
            this.chkDataRoz.Location = new Point(12, 225);
            this.chkDataRoz.Name = "chkDataRoz";
            this.chkDataRoz.AutoSize = true;
            this.chkDataRoz.Text = "Rozliczono:";
            this.chkDataRoz.TabIndex = 7;
            //
            // txtDataRoz
            //
            this.txtDataRoz.Location = new Point(130, 222);
            this.txtDataRoz.Name = "txtDataRoz";
            this.txtDataRoz.Size = new Size(300, 23);
            this.txtDataRoz.Format = DateTimePickerFormat.Short;
            this.txtDataRoz.TabIndex = 8;
            //
            // btZapisz
            //
            this.btZapisz.Location = new Point(210, 258);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(100, 28);
            this.btZapisz.TabIndex = 9;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            //
            // btAnuluj
            //
            this.btAnuluj.Location = new Point(320, 258);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(100, 28);
            this.btAnuluj.TabIndex = 10;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            //
            // fDokHand
            //
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new Size(444, 298);
            this.Controls.Add(this.lblHandlowiec);
            this.Controls.Add(this.cbHandlowiec);
            this.Controls.Add(this.lblDok);
            this.Controls.Add(this.lblDokument);
            this.Controls.Add(this.lblWartosc);
            this.Controls.Add(this.txtWartosc);
            this.Controls.Add(this.lblKoszt);
            this.Controls.Add(this.txtKoszt);
            this.Controls.Add(this.lblProcent);
            this.Controls.Add(this.txtProcent);
            this.Controls.Add(this.lblDataSP);
            this.Controls.Add(this.txtDataSP);
            this.Controls.Add(this.chkDataZP);
            this.Controls.Add(this.txtDataZP);
            this.Controls.Add(this.chkDataRoz);
            this.Controls.Add(this.txtDataRoz);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fDokHand";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Prowizja handlowca";
            this.Load += new System.EventHandler(this.fDokHand_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblHandlowiec;
        private ComboBox cbHandlowiec;
        private Label lblDok;
        private Label lblDokument;
        private Label lblWartosc;
        private TextBox txtWartosc;
        private Label lblKoszt;
        private TextBox txtKoszt;
        private Label lblProcent;
        private TextBox txtProcent;
        private Label lblDataSP;
        private DateTimePicker txtDataSP;
        private CheckBox chkDataZP;
        private DateTimePicker txtDataZP;
        private CheckBox chkDataRoz;
        private DateTimePicker txtDataRoz;
        private Button btZapisz;
        private Button btAnuluj;
    }
}
