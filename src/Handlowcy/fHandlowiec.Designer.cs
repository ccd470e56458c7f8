using System.Windows.Forms;

namespace ZaldeVel.Handlowcy
{
    partial class fHandlowiec : Form
    {
        private static string nazwaFormy = "Hand";

        private System.ComponentModel.IContainer components;
        internal Label lblOpis;
        internal Button btAnuluj;
        internal Button btZapisz;
        internal Label Label2;
        internal Label Label1;
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label10;
        internal TextBoxPlaceholder txtProcent;
        internal TextBoxPlaceholder txtSkrot;

        internal fHandlowiec()
        {
            InitializeComponent();
            Handlowiec = new cHandlowiec();
            ID = 0;
        }


        // Usuwanie Robienie dispose 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }


        // Inicjownie formularza z wszystkimi kontrolami 
        private void InitializeComponent()
        {
            lblOpis = new Label();
            btAnuluj = new Button();
            btZapisz = new Button();
            Label2 = new Label();
            Label1 = new Label();
            txtProcent = new TextBoxPlaceholder();
            txtNazwa = new TextBoxPlaceholder();
            txtSkrot = new TextBoxPlaceholder();
            Label10 = new Label();
            SuspendLayout();
            // 
            // lblOpis
            // 
            lblOpis.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            lblOpis.Location = new System.Drawing.Point(8, 88);
            lblOpis.Name = "lblOpis";
            lblOpis.Size = new System.Drawing.Size(236, 29);
            lblOpis.TabIndex = 24;
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btAnuluj.Location = new System.Drawing.Point(341, 88);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 26;
            btAnuluj.Text = "Anuluj ";
            btAnuluj.Click += btAnuluj_Click;
            // 
            // btZapisz
            // 
            btZapisz.AccessibleDescription = "";
            btZapisz.AccessibleName = "";
            btZapisz.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btZapisz.Location = new System.Drawing.Point(260, 88);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new System.Drawing.Size(75, 23);
            btZapisz.TabIndex = 25;
            btZapisz.Tag = "";
            btZapisz.Text = "Zapisz";
            btZapisz.Click += btZapisz_Click;
            // 
            // Label2
            // 
            Label2.Location = new System.Drawing.Point(0, 60);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(104, 23);
            Label2.TabIndex = 4;
            Label2.Text = "Procent prowizji";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label1
            // 
            Label1.Location = new System.Drawing.Point(22, 34);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(82, 23);
            Label1.TabIndex = 2;
            Label1.Text = "Nazwa";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProcent
            // 
            txtProcent.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtProcent.BorderStyle = BorderStyle.Fixed3D;
            txtProcent.FontPlaceholder = null;
            txtProcent.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtProcent.Location = new System.Drawing.Point(110, 60);
            txtProcent.Mask = null;
            txtProcent.MaxLength = 70;
            txtProcent.Mulitiline = false;
            txtProcent.Name = "txtProcent";
            txtProcent.Placeholder = "Procent";
            txtProcent.ScrollBars = ScrollBars.None;
            txtProcent.SelectionLength = 0;
            txtProcent.SelectionStart = 0;
            txtProcent.Size = new System.Drawing.Size(108, 23);
            txtProcent.TabIndex = 5;
            txtProcent.TextAlign = HorizontalAlignment.Left;
            txtProcent.KeyPress += txtProcent_KeyPress;
            txtProcent.Leave += txtProcent_Leave;
            // 
            // txtNazwa
            // 
            txtNazwa.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            txtNazwa.FontPlaceholder = null;
            txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtNazwa.Location = new System.Drawing.Point(110, 34);
            txtNazwa.Mask = null;
            txtNazwa.MaxLength = 255;
            txtNazwa.Mulitiline = false;
            txtNazwa.Name = "txtNazwa";
            txtNazwa.Placeholder = "Imie i nazwisko handlowca";
            txtNazwa.ScrollBars = ScrollBars.None;
            txtNazwa.SelectionLength = 0;
            txtNazwa.SelectionStart = 0;
            txtNazwa.Size = new System.Drawing.Size(294, 23);
            txtNazwa.TabIndex = 3;
            txtNazwa.Tag = "";
            txtNazwa.TextAlign = HorizontalAlignment.Left;
            txtNazwa.KeyPress += txtNazwa_KeyPress;
            txtNazwa.Leave += txtNazwa_Leave;
            // 
            // txtSkrot
            // 
            txtSkrot.BorderStyle = BorderStyle.Fixed3D;
            txtSkrot.FontPlaceholder = null;
            txtSkrot.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtSkrot.Location = new System.Drawing.Point(110, 8);
            txtSkrot.Mask = null;
            txtSkrot.MaxLength = 3;
            txtSkrot.Mulitiline = false;
            txtSkrot.Name = "txtSkrot";
            txtSkrot.Placeholder = "Skrót handlowca";
            txtSkrot.ScrollBars = ScrollBars.None;
            txtSkrot.SelectionLength = 0;
            txtSkrot.SelectionStart = 0;
            txtSkrot.Size = new System.Drawing.Size(106, 23);
            txtSkrot.TabIndex = 0;
            txtSkrot.TextAlign = HorizontalAlignment.Left;
            txtSkrot.KeyPress += txtKod_KeyPress;
            txtSkrot.Leave += txtKod_Leave;
            // 
            // Label10
            // 
            Label10.Location = new System.Drawing.Point(22, 8);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(82, 23);
            Label10.TabIndex = 27;
            Label10.Text = "Skrót";
            Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fHandlowiec
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(428, 123);
            Controls.Add(Label10);
            Controls.Add(txtSkrot);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(txtProcent);
            Controls.Add(txtNazwa);
            Controls.Add(lblOpis);
            Controls.Add(btAnuluj);
            Controls.Add(btZapisz);
            Icon = Properties.Resources.a2;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(590, 410);
            MinimizeBox = false;
            Name = "fHandlowiec";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Handlowiec";
            FormClosed += fHandlowiec_FormClosed;
            Load += fHandlowiec_Load;
            ResumeLayout(false);
        }
    }
}
