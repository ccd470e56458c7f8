using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Handlowcy
{
    internal partial class fListaDokumentowHandlowcow : Form
    {

        internal fListaDokumentowHandlowcow(int IDHand)
        {
            mIDHand = IDHand;
            InitializeComponent();
            NoweDane();
            StylTabeli();
            KeyPreview = true;
        }

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaDokumentowHandlowcow));
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle4 = new DataGridViewCellStyle();
            btDodaj = new Button();
            btEdycja = new Button();
            btUsun = new Button();
            ToolTip1 = new ToolTip(components);
            btMinMax = new Button();
            btReload = new Button();
            czas = new Timer(components);
            Label1 = new Label();
            lbSzukaj = new TextBox();
            spliter = new SplitContainer();
            panelPrzyciski = new Panel();
            Grid = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colIddok = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colNazwaK = new DataGridViewTextBoxColumn();
            colWartosc = new DataGridViewTextBoxColumn();
            colKoszt = new DataGridViewTextBoxColumn();
            colDatasp = new DataGridViewTextBoxColumn();
            colDatazp2 = new DataGridViewTextBoxColumn();
            colProwizja = new DataGridViewTextBoxColumn();
            colDataRoz2 = new DataGridViewTextBoxColumn();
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
            btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(120, 45);
            btDodaj.TabIndex = 3;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj nową prowizje");
            btDodaj.Visible = false;
            btDodaj.Click += new EventHandler(btDodaj_Click);
            btDodaj.MouseDown += new MouseEventHandler(btDodaj_MouseDown);
            btDodaj.MouseUp += new MouseEventHandler(btDodaj_MouseUp);
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new Point(3, 54);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(120, 45);
            btEdycja.TabIndex = 4;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj prowizję");
            btEdycja.Click += new EventHandler(btEdycja_Click);
            btEdycja.MouseDown += new MouseEventHandler(btEdycja_MouseDown);
            btEdycja.MouseUp += new MouseEventHandler(btEdycja_MouseUp);
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.Image = (Image)resources.GetObject("btUsun.Image");
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new Point(3, 105);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(120, 45);
            btUsun.TabIndex = 4;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń wybraną prowizję");
            btUsun.Click += new EventHandler(btUsun_Click);
            btUsun.MouseDown += new MouseEventHandler(btUsun_MouseDown);
            btUsun.MouseUp += new MouseEventHandler(btUsun_MouseUp);
            // 
            // ToolTip1
            // 
            ToolTip1.ShowAlways = true;
            // 
            // btMinMax
            // 
            btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btMinMax.BackgroundImage = (Image)resources.GetObject("btMinMax.BackgroundImage");
            btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            btMinMax.Location = new Point(96, 435);
            btMinMax.Name = "btMinMax";
            btMinMax.Size = new Size(27, 23);
            btMinMax.TabIndex = 22;
            ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            btMinMax.UseVisualStyleBackColor = true;
            btMinMax.Click += new EventHandler(btMinMax_Click);
            btMinMax.MouseDown += new MouseEventHandler(btMinMax_MouseDown);
            btMinMax.MouseUp += new MouseEventHandler(btMinMax_MouseUp);
            // 
            // btReload
            // 
            btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            btReload.Location = new Point(274, 9);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 34;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            btReload.Click += new EventHandler(btReload_Click);
            // 
            // czas
            // 
            czas.Interval = 10000;
            czas.Tick += new EventHandler(czas_Tick);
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
            // lbSzukaj
            // 
            lbSzukaj.Location = new Point(55, 9);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new Size(213, 23);
            lbSzukaj.TabIndex = 23;
            lbSzukaj.Enter += new EventHandler(lbSzukaj_Enter);
            lbSzukaj.KeyDown += new KeyEventHandler(lbSzukaj_KeyDown);
            lbSzukaj.KeyUp += new KeyEventHandler(lbSzukaj_KeyUp);
            lbSzukaj.Leave += new EventHandler(lbSzukaj_Leave);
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
            spliter.Panel2.Controls.Add(lbSzukaj);
            spliter.Size = new Size(684, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btMinMax);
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
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colIddok, colNazwa, colNazwaK, colWartosc, colKoszt, colDatasp, colDatazp2, colProwizja, colDataRoz2 });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new Size(537, 411);
            Grid.TabIndex = 27;
            Grid.Sorted += new EventHandler(Grid_Sorted);
            Grid.DoubleClick += new EventHandler(Grid_DoubleClick);
            Grid.KeyUp += new KeyEventHandler(Grid_KeyUp);
            Grid.MouseUp += new MouseEventHandler(Grid_MouseUp);
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.MinimumWidth = 2;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 2;
            // 
            // colIddok
            // 
            colIddok.DataPropertyName = "iddok";
            colIddok.HeaderText = "Iddok";
            colIddok.Name = "colIddok";
            colIddok.ReadOnly = true;
            colIddok.Visible = false;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            // 
            // colNazwaK
            // 
            colNazwaK.DataPropertyName = "nazwak";
            colNazwaK.HeaderText = "Kontrahent";
            colNazwaK.Name = "colNazwaK";
            colNazwaK.ReadOnly = true;
            colNazwaK.Width = 150;
            // 
            // colWartosc
            // 
            colWartosc.DataPropertyName = "wartosc";
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle2.Format = "N2";
            colWartosc.DefaultCellStyle = DataGridViewCellStyle2;
            colWartosc.HeaderText = "Wartość";
            colWartosc.Name = "colWartosc";
            colWartosc.ReadOnly = true;
            // 
            // colKoszt
            // 
            colKoszt.DataPropertyName = "koszt";
            DataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle3.Format = "N2";
            colKoszt.DefaultCellStyle = DataGridViewCellStyle3;
            colKoszt.HeaderText = "Koszt";
            colKoszt.Name = "colKoszt";
            colKoszt.ReadOnly = true;
            // 
            // colDatasp
            // 
            colDatasp.DataPropertyName = "datasp";
            colDatasp.HeaderText = "Data sprz.";
            colDatasp.Name = "colDatasp";
            colDatasp.ReadOnly = true;
            colDatasp.Width = 80;
            // 
            // colDatazp2
            // 
            colDatazp2.DataPropertyName = "datazp2";
            colDatazp2.HeaderText = "Data zapł.";
            colDatazp2.Name = "colDatazp2";
            colDatazp2.ReadOnly = true;
            colDatazp2.Width = 80;
            // 
            // colProwizja
            // 
            colProwizja.DataPropertyName = "prowizja";
            DataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle4.Format = "N2";
            colProwizja.DefaultCellStyle = DataGridViewCellStyle4;
            colProwizja.HeaderText = "Prowizja";
            colProwizja.Name = "colProwizja";
            colProwizja.ReadOnly = true;
            // 
            // colDataRoz2
            // 
            colDataRoz2.DataPropertyName = "dataroz2";
            colDataRoz2.HeaderText = "Data Roz.";
            colDataRoz2.Name = "colDataRoz2";
            colDataRoz2.ReadOnly = true;
            colDataRoz2.Width = 80;
            // 
            // fListaDokumentowHandlowcow
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(684, 461);
            Controls.Add(spliter);
            Icon = Properties.Resources.a2;
            MinimumSize = new Size(424, 200);
            Name = "fListaDokumentowHandlowcow";
            StartPosition = FormStartPosition.Manual;
            Text = "Lista prowizji handlowca";
            Activated += new EventHandler(fListaDokumentowHandlowcow_Activated);
            FormClosed += new FormClosedEventHandler(fListaDokumentowHandlowych_FormClosed);
            Load += new EventHandler(fListaDokumentowHandlowcow_Load);
            Paint += new PaintEventHandler(fListaDokumentowHandlowcow_Paint);
            KeyDown += new KeyEventHandler(fListaDokumentowHandlowych_KeyDown);
            KeyPress += new KeyPressEventHandler(fListaDokumentowHandlowych_KeyPress);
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
        internal ToolTip ToolTip1;
        internal Timer czas;
        internal Label Label1;
        internal TextBox lbSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private System.Windows.Forms.Button btMinMax;
        private DataGridView Grid;
        private Button btReload;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colIddok;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colNazwaK;
        private DataGridViewTextBoxColumn colWartosc;
        private DataGridViewTextBoxColumn colKoszt;
        private DataGridViewTextBoxColumn colDatasp;
        private DataGridViewTextBoxColumn colDatazp2;
        private DataGridViewTextBoxColumn colProwizja;
        private DataGridViewTextBoxColumn colDataRoz2;
        private IContainer components;
        #endregion
    }
}
