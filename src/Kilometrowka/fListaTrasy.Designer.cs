using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Kilometrowka
{
    internal partial class fListaTrasy : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal System.Windows.Forms.Timer czas;
        internal Button btUzyj;
        internal Label Label1;
        internal TextBox lbSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private Button btMinMax;
        private DataGridView Grid;
        private Button btReload;
        private System.Windows.Forms.Timer timer1;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colOpis;
        private DataGridViewTextBoxColumn colCel;
        private DataGridViewTextBoxColumn colKm;

        // Required by the Windows Form Designer
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaTrasy));
            var DataGridViewCellStyle1 = new DataGridViewCellStyle();
            var DataGridViewCellStyle2 = new DataGridViewCellStyle();
            btDrukuj = new Button();
            btEdycja = new Button();
            btEdycja.MouseUp += new MouseEventHandler(btEdycja_MouseUp);
            btEdycja.MouseDown += new MouseEventHandler(btEdycja_MouseDown);
            btEdycja.Click += new EventHandler(btEdycja_Click);
            btDodaj = new Button();
            btDodaj.MouseUp += new MouseEventHandler(btDodaj_MouseUp);
            btDodaj.MouseDown += new MouseEventHandler(btDodaj_MouseDown);
            btDodaj.Click += new EventHandler(btDodaj_Click);
            btUsun = new Button();
            btUsun.MouseUp += new MouseEventHandler(btUsun_MouseUp);
            btUsun.MouseDown += new MouseEventHandler(btUsun_MouseDown);
            btUsun.Click += new EventHandler(btUsun_Click);
            ToolTip1 = new ToolTip(components);
            btMinMax = new Button();
            btMinMax.MouseUp += new MouseEventHandler(btMinMax_MouseUp);
            btMinMax.MouseDown += new MouseEventHandler(btMinMax_MouseDown);
            btMinMax.Click += new EventHandler(btMinMax_Click);
            btReload = new Button();
            btReload.Click += new EventHandler(btReload_Click);
            czas = new System.Windows.Forms.Timer(components);
            czas.Tick += new EventHandler(czas_Tick);
            btUzyj = new Button();
            btUzyj.MouseUp += new MouseEventHandler(btUzyj_MouseUp);
            btUzyj.MouseDown += new MouseEventHandler(btUzyj_MouseDown);
            btUzyj.Click += new EventHandler(btUzyj_Click);
            Label1 = new Label();
            lbSzukaj = new TextBox();
            lbSzukaj.Enter += new EventHandler(lbSzukaj_Enter);
            lbSzukaj.KeyDown += new KeyEventHandler(lbSzukaj_KeyDown);
            lbSzukaj.KeyUp += new KeyEventHandler(lbSzukaj_KeyUp);
            lbSzukaj.Leave += new EventHandler(lbSzukaj_Leave);
            spliter = new SplitContainer();
            panelPrzyciski = new Panel();
            Grid = new DataGridView();
            Grid.Scroll += new ScrollEventHandler(Grid_Scroll);
            Grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
            Grid.Sorted += new EventHandler(Grid_Sorted);
            Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            Grid.DoubleClick += new EventHandler(Tabelka_DoubleClick);
            Grid.KeyUp += new KeyEventHandler(Grid_KeyUp);
            Grid.MouseUp += new MouseEventHandler(Grid_MouseUp);
            colId = new DataGridViewTextBoxColumn();
            colOpis = new DataGridViewTextBoxColumn();
            colCel = new DataGridViewTextBoxColumn();
            colKm = new DataGridViewTextBoxColumn();
            timer1 = new System.Windows.Forms.Timer(components);
            timer1.Tick += new EventHandler(timer1_Tick);
            (spliter as ISupportInitialize).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            panelPrzyciski.SuspendLayout();
            (Grid as ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // btDrukuj
            // 
            btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDrukuj.Image = Resources.icon_drukuj;
            btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btDrukuj.Location = new System.Drawing.Point(3, 156);
            btDrukuj.Name = "btDrukuj";
            btDrukuj.Size = new System.Drawing.Size(120, 45);
            btDrukuj.TabIndex = 15;
            btDrukuj.Text = "Wydruki (F12)";
            btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
            btDrukuj.Visible = false;
            // 
            // btEdycja
            // 
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.Image = Resources.icon_edytuj;
            btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btEdycja.Location = new System.Drawing.Point(3, 54);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new System.Drawing.Size(120, 45);
            btEdycja.TabIndex = 14;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj trasę");
            // 
            // btDodaj
            // 
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.Image = Resources.icon_dodaj;
            btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btDodaj.Location = new System.Drawing.Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new System.Drawing.Size(120, 45);
            btDodaj.TabIndex = 12;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj trasę");
            // 
            // btUsun
            // 
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.Image = Resources.icon_usun;
            btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btUsun.Location = new System.Drawing.Point(3, 105);
            btUsun.Name = "btUsun";
            btUsun.Size = new System.Drawing.Size(120, 45);
            btUsun.TabIndex = 13;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń wybraną trase");
            // 
            // btMinMax
            // 
            btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btMinMax.BackgroundImage = Resources.icon_min;
            btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            btMinMax.Location = new System.Drawing.Point(96, 435);
            btMinMax.Name = "btMinMax";
            btMinMax.Size = new System.Drawing.Size(27, 23);
            btMinMax.TabIndex = 22;
            ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            btMinMax.UseVisualStyleBackColor = true;
            // 
            // btReload
            // 
            btReload.BackgroundImage = Resources.icon_reload;
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            btReload.Location = new System.Drawing.Point(274, 9);
            btReload.Name = "btReload";
            btReload.Size = new System.Drawing.Size(22, 23);
            btReload.TabIndex = 34;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            // 
            // czas
            // 
            czas.Interval = 10000;
            // 
            // btUzyj
            // 
            btUzyj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btUzyj.Image = Resources.icon_uzyj;
            btUzyj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btUzyj.Location = new System.Drawing.Point(3, 384);
            btUzyj.Name = "btUzyj";
            btUzyj.Size = new System.Drawing.Size(120, 45);
            btUzyj.TabIndex = 19;
            btUzyj.Text = "Użyj (F3)";
            btUzyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btUzyj.Visible = false;
            // 
            // Label1
            // 
            Label1.Location = new System.Drawing.Point(8, 9);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(44, 23);
            Label1.TabIndex = 24;
            Label1.Text = "Szukaj";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSzukaj
            // 
            lbSzukaj.Location = new System.Drawing.Point(55, 9);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new System.Drawing.Size(213, 23);
            lbSzukaj.TabIndex = 23;
            // 
            // spliter
            // 
            spliter.Dock = DockStyle.Fill;
            spliter.FixedPanel = FixedPanel.Panel1;
            spliter.IsSplitterFixed = true;
            spliter.Location = new System.Drawing.Point(0, 0);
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
            spliter.Size = new System.Drawing.Size(684, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            panelPrzyciski.Controls.Add(btUzyj);
            panelPrzyciski.Controls.Add(btMinMax);
            panelPrzyciski.Controls.Add(btDrukuj);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new System.Drawing.Size(126, 461);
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
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colOpis, colCel, colKm });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            Grid.Location = new System.Drawing.Point(11, 38);
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new System.Drawing.Size(534, 411);
            Grid.TabIndex = 26;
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
            // colOpis
            // 
            colOpis.DataPropertyName = "opis";
            colOpis.HeaderText = "Trasa";
            colOpis.Name = "colOpis";
            colOpis.ReadOnly = true;
            colOpis.Width = 300;
            // 
            // colCel
            // 
            colCel.DataPropertyName = "cel";
            colCel.HeaderText = "Cel";
            colCel.Name = "colCel";
            colCel.ReadOnly = true;
            // 
            // colKm
            // 
            colKm.DataPropertyName = "km";
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            colKm.DefaultCellStyle = DataGridViewCellStyle2;
            colKm.HeaderText = "Ilość km";
            colKm.Name = "colKm";
            colKm.ReadOnly = true;
            colKm.Width = 80;
            // 
            // timer1
            // 
            timer1.Interval = 10000;
            // 
            // fListaTrasy
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(684, 461);
            Controls.Add(spliter);
            Icon = Resources.a2;
            Name = "fListaTrasy";
            Text = "Lista zdefiniowanych tras";
            Activated += new EventHandler(fListaTrasy_Activated);
            FormClosed += new FormClosedEventHandler(fListaTrasy_FormClosed);
            Load += new EventHandler(fListaTrasy_Load);
            Paint += new PaintEventHandler(fListaTrasy_Paint);
            KeyDown += new KeyEventHandler(fListaTrasy_KeyDown);
            KeyPress += new KeyPressEventHandler(fListaTrasy_KeyPress);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            (spliter as ISupportInitialize).EndInit();
            spliter.ResumeLayout(false);
            panelPrzyciski.ResumeLayout(false);
            (Grid as ISupportInitialize).EndInit();
            ResumeLayout(false);
        }
    }
}
