using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Handlowcy
{
    internal partial class fListaHandlowcow : Form
    {
        internal fListaHandlowcow()
        {
            InitializeComponent();
            KeyPreview = true;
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
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
            btDodaj = new Button();
            btEdycja = new Button();
            btUsun = new Button();
            btProwizje = new Button();
            ToolTip1 = new ToolTip(components);
            btReload = new Button();
            Label1 = new Label();
            txtSzukaj = new TextBox();
            spliter = new SplitContainer();
            panelPrzyciski = new Panel();
            Grid = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colSkrot = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colProcent = new DataGridViewTextBoxColumn();
            ( (ISupportInitialize)spliter ).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            panelPrzyciski.SuspendLayout();
            ( (ISupportInitialize)Grid ).BeginInit();
            SuspendLayout();
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(120, 45);
            btDodaj.TabIndex = 1;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj handlowca");
            btDodaj.Click += new EventHandler(btDodaj_Click);
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new Point(3, 54);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(120, 45);
            btEdycja.TabIndex = 2;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj handlowca");
            btEdycja.Click += new EventHandler(btEdycja_Click);
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new Point(3, 105);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(120, 45);
            btUsun.TabIndex = 3;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń handlowca");
            btUsun.Click += new EventHandler(btUsun_Click);
            // 
            // btProwizje
            // 
            btProwizje.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btProwizje.ImageAlign = ContentAlignment.MiddleLeft;
            btProwizje.Location = new Point(3, 156);
            btProwizje.Name = "btProwizje";
            btProwizje.Size = new Size(120, 45);
            btProwizje.TabIndex = 4;
            btProwizje.Text = "Prowizje";
            btProwizje.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btProwizje, "Lista prowizji handlowca");
            btProwizje.Click += new EventHandler(btProwizje_Click);
            // 
            // ToolTip1
            // 
            ToolTip1.ShowAlways = true;
            // 
            // btReload
            // 
            btReload.Location = new Point(274, 9);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 34;
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            btReload.Click += new EventHandler(btReload_Click);
            // 
            // Label1
            // 
            Label1.Location = new Point(5, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(44, 23);
            Label1.TabIndex = 24;
            Label1.Text = "Szukaj";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSzukaj
            // 
            txtSzukaj.Location = new Point(55, 9);
            txtSzukaj.Name = "txtSzukaj";
            txtSzukaj.Size = new Size(213, 23);
            txtSzukaj.TabIndex = 23;
            txtSzukaj.TextChanged += new EventHandler(txtSzukaj_TextChanged);
            // 
            // spliter
            // 
            spliter.Dock = DockStyle.Fill;
            spliter.FixedPanel = FixedPanel.Panel1;
            spliter.IsSplitterFixed = true;
            spliter.Location = new Point(0, 0);
            spliter.Name = "spliter";
            // 
            // spliter.Panel1
            // 
            spliter.Panel1.Controls.Add(panelPrzyciski);
            // 
            // spliter.Panel2
            // 
            spliter.Panel2.Controls.Add(btReload);
            spliter.Panel2.Controls.Add(Grid);
            spliter.Panel2.Controls.Add(Label1);
            spliter.Panel2.Controls.Add(txtSzukaj);
            spliter.Size = new Size(584, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btProwizje);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new Size(126, 461);
            panelPrzyciski.TabIndex = 23;
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.AutoGenerateColumns = false;
            Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ( (byte)238 ));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colSkrot, colNazwa, colProcent });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new Size(437, 411);
            Grid.TabIndex = 27;
            Grid.DoubleClick += new EventHandler(Grid_DoubleClick);
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            // 
            // colSkrot
            // 
            colSkrot.DataPropertyName = "skrot";
            colSkrot.HeaderText = "Skrót";
            colSkrot.Name = "colSkrot";
            colSkrot.ReadOnly = true;
            colSkrot.Width = 70;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            colNazwa.Width = 250;
            // 
            // colProcent
            // 
            colProcent.DataPropertyName = "procent";
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle2.Format = "N2";
            colProcent.DefaultCellStyle = DataGridViewCellStyle2;
            colProcent.HeaderText = "Procent";
            colProcent.Name = "colProcent";
            colProcent.ReadOnly = true;
            colProcent.Width = 80;
            // 
            // fListaHandlowcow
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(584, 461);
            Controls.Add(spliter);
            Icon = Properties.Resources.a2;
            MinimumSize = new Size(424, 200);
            Name = "fListaHandlowcow";
            StartPosition = FormStartPosition.Manual;
            Text = "Lista handlowców";
            FormClosed += new FormClosedEventHandler(fListaHandlowcow_FormClosed);
            Load += new EventHandler(fListaHandlowcow_Load);
            KeyDown += new KeyEventHandler(fListaHandlowcow_KeyDown);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ( (ISupportInitialize)spliter ).EndInit();
            spliter.ResumeLayout(false);
            panelPrzyciski.ResumeLayout(false);
            ( (ISupportInitialize)Grid ).EndInit();
            ResumeLayout(false);
        }

        #region "Variables"
        internal Button btDodaj;
        internal Button btEdycja;
        internal Button btUsun;
        internal Button btProwizje;
        internal ToolTip ToolTip1;
        internal Label Label1;
        internal TextBox txtSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private DataGridView Grid;
        private Button btReload;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colSkrot;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colProcent;
        private IContainer components;
        #endregion
    }
}
