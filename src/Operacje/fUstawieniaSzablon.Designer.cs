namespace ZaldeVel.Operacje
{
    partial class fUstawieniaSzablon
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
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTresc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtTyp = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtTresc = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colTyp,
            this.colTresc});
            this.Grid.Location = new System.Drawing.Point(12, 12);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(513, 180);
            this.Grid.TabIndex = 0;
            this.Grid.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            // 
            // colTyp
            // 
            this.colTyp.DataPropertyName = "typ";
            this.colTyp.HeaderText = "Typ";
            this.colTyp.Name = "colTyp";
            // 
            // colTresc
            // 
            this.colTresc.DataPropertyName = "tresc";
            this.colTresc.Name = "colTresc";
            this.colTresc.Visible = false;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 204);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(80, 16);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Nazwa";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(100, 201);
            this.txtNazwa.MaxLength = 100;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(250, 20);
            this.txtNazwa.TabIndex = 2;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(12, 232);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(80, 16);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Typ";
            // 
            // txtTyp
            // 
            this.txtTyp.Location = new System.Drawing.Point(100, 229);
            this.txtTyp.Name = "txtTyp";
            this.txtTyp.Size = new System.Drawing.Size(60, 20);
            this.txtTyp.TabIndex = 4;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(12, 260);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(80, 16);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Treść";
            // 
            // txtTresc
            // 
            this.txtTresc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTresc.Location = new System.Drawing.Point(100, 257);
            this.txtTresc.Multiline = true;
            this.txtTresc.Name = "txtTresc";
            this.txtTresc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTresc.Size = new System.Drawing.Size(425, 100);
            this.txtTresc.TabIndex = 6;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(369, 365);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 7;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUsun.Location = new System.Drawing.Point(450, 365);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 8;
            this.btUsun.Text = "Usuń";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // fUstawieniaSzablon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(537, 400);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtTyp);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtTresc);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btUsun);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fUstawieniaSzablon";
            this.Text = "Szablon";
            this.Load += new System.EventHandler(this.fUstawieniaSzablon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTresc;
        private System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtTyp;
        private System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtTresc;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Button btUsun;
    }
}
