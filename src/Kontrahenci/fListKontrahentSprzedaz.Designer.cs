namespace ZaldeVel.Kontrahenci
{
    internal partial class fListKontrahentSprzedaz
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListKontrahentSprzedaz));
            this.Grid = new System.Windows.Forms.DataGridView();
            this.sprz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btReload = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sprz,
            this.kod,
            this.nazwa,
            this.netto,
            this.ilosc,
            this.cena,
            this.nazwad});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(12, 38);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(740, 224);
            this.Grid.TabIndex = 2;
            // 
            // sprz
            // 
            this.sprz.DataPropertyName = "sprz";
            this.sprz.HeaderText = "Data";
            this.sprz.Name = "sprz";
            this.sprz.ReadOnly = true;
            this.sprz.Width = 70;
            // 
            // kod
            // 
            this.kod.DataPropertyName = "indeks";
            this.kod.HeaderText = "Kod";
            this.kod.Name = "kod";
            this.kod.ReadOnly = true;
            this.kod.Width = 70;
            // 
            // nazwa
            // 
            this.nazwa.DataPropertyName = "nazwa";
            this.nazwa.HeaderText = "Nazwa towaru";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            this.nazwa.Width = 180;
            // 
            // netto
            // 
            this.netto.DataPropertyName = "netto";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.netto.DefaultCellStyle = dataGridViewCellStyle2;
            this.netto.HeaderText = "Wartość netto";
            this.netto.Name = "netto";
            this.netto.ReadOnly = true;
            this.netto.Width = 80;
            // 
            // ilosc
            // 
            this.ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ilosc.DefaultCellStyle = dataGridViewCellStyle3;
            this.ilosc.HeaderText = "Ilość";
            this.ilosc.Name = "ilosc";
            this.ilosc.ReadOnly = true;
            // 
            // cena
            // 
            this.cena.DataPropertyName = "cena";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.cena.DefaultCellStyle = dataGridViewCellStyle4;
            this.cena.HeaderText = "Cena jed.";
            this.cena.Name = "cena";
            this.cena.ReadOnly = true;
            // 
            // nazwad
            // 
            this.nazwad.DataPropertyName = "nazwad";
            this.nazwad.HeaderText = "Nr dok.";
            this.nazwad.Name = "nazwad";
            this.nazwad.ReadOnly = true;
            // 
            // btReload
            // 
            this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
            this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReload.Location = new System.Drawing.Point(281, 9);
            this.btReload.Name = "btReload";
            this.btReload.Size = new System.Drawing.Size(22, 23);
            this.btReload.TabIndex = 37;
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(44, 23);
            this.Label1.TabIndex = 36;
            this.Label1.Text = "Szukaj";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new System.Drawing.Point(62, 9);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(213, 23);
            this.lbSzukaj.TabIndex = 35;
            this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
            // 
            // fListKontrahentSprzedaz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(764, 274);
            this.Controls.Add(this.btReload);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lbSzukaj);
            this.Controls.Add(this.Grid);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MinimumSize = new System.Drawing.Size(424, 200);
            this.Name = "fListKontrahentSprzedaz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Zestawienie sprzedaży towarów dla wybranego kontrahenta";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fListKontrahentSeler_FormClosed);
            this.Load += new System.EventHandler(this.fListKontrahentSeler_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListKontrahentSeler_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.Button btReload;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox lbSzukaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn sprz;
        private System.Windows.Forms.DataGridViewTextBoxColumn kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwad;
    }
}
