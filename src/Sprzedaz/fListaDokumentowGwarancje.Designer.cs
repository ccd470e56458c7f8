using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    partial class fListaDokumentowGwarancje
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
            this.Grid = new DataGridView();
            this.panelPrzyciski = new FlowLayoutPanel();
            this.colId = new DataGridViewTextBoxColumn();
            this.colNazwa = new DataGridViewTextBoxColumn();
            this.colData = new DataGridViewTextBoxColumn();
            this.colKontrahent = new DataGridViewTextBoxColumn();
            this.colBrutto = new DataGridViewTextBoxColumn();
            this.btEdycja = new Button();
            this.btUsun = new Button();
            this.btPodglad = new Button();
            this.btZamknij = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            //
            // Grid
            //
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colNazwa, this.colData, this.colKontrahent, this.colBrutto });
            this.Grid.Dock = DockStyle.Fill;
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.TabIndex = 0;
            this.Grid.CellDoubleClick += new DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
            //
            // colId
            //
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            //
            // colNazwa
            //
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Numer";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.Width = 150;
            //
            // colData
            //
            this.colData.DataPropertyName = "wyst";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Visible = true;
            this.colData.Width = 100;
            //
            // colKontrahent
            //
            this.colKontrahent.DataPropertyName = "nazwak";
            this.colKontrahent.HeaderText = "Kontrahent";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.ReadOnly = true;
            this.colKontrahent.Visible = true;
            this.colKontrahent.Width = 300;
            //
            // colBrutto
            //
            this.colBrutto.DataPropertyName = "brutto";
            this.colBrutto.HeaderText = "Brutto";
            this.colBrutto.Name = "colBrutto";
            this.colBrutto.ReadOnly = true;
            this.colBrutto.Visible = true;
            this.colBrutto.Width = 100;
            //
            // btEdycja
            //
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new Size(110, 28);
            this.btEdycja.TabIndex = 1;
            this.btEdycja.Text = "Edytuj (F2)";
            this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
            //
            // btUsun
            //
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new Size(110, 28);
            this.btUsun.TabIndex = 2;
            this.btUsun.Text = "Usuń";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            //
            // btPodglad
            //
            this.btPodglad.Name = "btPodglad";
            this.btPodglad.Size = new Size(110, 28);
            this.btPodglad.TabIndex = 3;
            this.btPodglad.Text = "Podgląd";
            this.btPodglad.Click += new System.EventHandler(this.btPodglad_Click);
            //
            // btZamknij
            //
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new Size(110, 28);
            this.btZamknij.TabIndex = 4;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            //
            // panelPrzyciski
            //
            this.panelPrzyciski.Controls.AddRange(new Control[] { this.btEdycja, this.btUsun, this.btPodglad, this.btZamknij });
            this.panelPrzyciski.Dock = DockStyle.Bottom;
            this.panelPrzyciski.Height = 36;
            this.panelPrzyciski.Name = "panelPrzyciski";
            //
            // fListaDokumentowGwarancje
            //
            this.ClientSize = new Size(700, 450);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "fListaDokumentowGwarancje";
            this.Text = "Gwarancje";
            this.Load += new System.EventHandler(this.fListaDokumentowGwarancje_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DataGridView Grid;
        private FlowLayoutPanel panelPrzyciski;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colBrutto;
        private Button btEdycja;
        private Button btUsun;
        private Button btPodglad;
        private Button btZamknij;
    }
}
