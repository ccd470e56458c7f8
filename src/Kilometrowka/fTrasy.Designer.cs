namespace ZaldeVel.Kilometrowka
{
    internal partial class fTrasy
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
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.txtKM = new TextBoxIntegerBezMinus();
            this.txtOpis = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblOpis = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtCel = new TextBoxPlaceholder();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(413, 115);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(332, 115);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 4;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // txtKM
            // 
            this.txtKM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKM.FontPlaceholder = null;
            this.txtKM.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKM.Location = new System.Drawing.Point(76, 72);
            this.txtKM.Mask = "0.0";
            this.txtKM.MaxLength = 15;
            this.txtKM.Mulitiline = false;
            this.txtKM.Name = "txtKM";
            this.txtKM.Placeholder = "Ilość kilometów";
            this.txtKM.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKM.SelectionLength = 0;
            this.txtKM.SelectionStart = 0;
            this.txtKM.Size = new System.Drawing.Size(152, 23);
            this.txtKM.TabIndex = 3;
            this.txtKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKM_KeyPress);
            // 
            // txtOpis
            // 
            this.txtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpis.FontPlaceholder = null;
            this.txtOpis.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOpis.Location = new System.Drawing.Point(76, 10);
            this.txtOpis.Mask = "";
            this.txtOpis.MaxLength = 255;
            this.txtOpis.Mulitiline = false;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Placeholder = "Opis trasy";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpis.SelectionLength = 0;
            this.txtOpis.SelectionStart = 0;
            this.txtOpis.Size = new System.Drawing.Size(412, 23);
            this.txtOpis.TabIndex = 1;
            this.txtOpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtopis_KeyPress);
            this.txtOpis.Leave += new System.EventHandler(this.txtOpis_Leave);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(-14, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(84, 23);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Trasa";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(-14, 72);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(84, 23);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Kilometry";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Location = new System.Drawing.Point(240, 72);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(248, 32);
            this.lblOpis.TabIndex = 12;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(-14, 39);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(84, 23);
            this.Label1.TabIndex = 15;
            this.Label1.Text = "Cel";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCel
            // 
            this.txtCel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCel.FontPlaceholder = null;
            this.txtCel.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtCel.Location = new System.Drawing.Point(76, 39);
            this.txtCel.Mask = "";
            this.txtCel.MaxLength = 255;
            this.txtCel.Mulitiline = false;
            this.txtCel.Name = "txtCel";
            this.txtCel.Placeholder = "Cel";
            this.txtCel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCel.SelectionLength = 0;
            this.txtCel.SelectionStart = 0;
            this.txtCel.Size = new System.Drawing.Size(412, 23);
            this.txtCel.TabIndex = 2;
            this.txtCel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCel_KeyPress);
            // 
            // fTrasy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 150);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtCel);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtKM);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fTrasy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trasa przejazdu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fTrasy_FormClosed);
            this.Load += new System.EventHandler(this.fTrasy_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btAnuluj;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label lblOpis;
        internal TextBoxIntegerBezMinus txtKM;
        internal TextBoxPlaceholder txtOpis;
        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtCel;
    }
}
