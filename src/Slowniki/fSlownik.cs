/*
 * A borderless form that lists and edits the entries of one dictionary, chosen by Typ before the
 * form loads. On load, Typ sets the title and labels and hides fields the kind does not use.
 * Odswiez then styles the grid and rebuilds a DataTable from a cSlownik reader, which is bound to
 * the grid. Choosing a row copies its values into the edit fields. btDodaj and btEdycja switch the
 * form into an edit mode in which they act as save and cancel, and the Id field decides whether
 * saving updates an entry or adds a new one.
 */
using System;
using System.ComponentModel;
using ZaldeVel.Class;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZaldeVel.Slowniki
{
	internal class fSlownik : Form
	{
		/// <summary>
		/// Backing value for Typ. Load, Style and NoweDane branch on it, and every cSlownik is
		/// built with it. Values other than 0, 2, 4, 5 and 6 keep the designer's labels and
		/// columns.
		/// </summary>
		private int mtyp;
		public int Typ
		{
			get
			{
				return mtyp;
			}
			set
			{
				mtyp = value;
			}
		}
		/// <summary>
		/// Rebuilt by each NoweDane call and bound to Grid. Deletes remove their row from it
		/// directly instead of reloading.
		/// </summary>
		private DataTable ds_dane;

		private IContainer components;
		internal Label Label1;
		internal TextBox txtNazwa;
		internal Label lWartosc;
		internal TextBox txtWartosc;
		internal Button btDodaj;
		internal Button btEdycja;
		internal Button btUsun;
		internal TextBox txtKod;
		internal Label lKod;
		internal Label lDomyslny;
		internal CheckBox cbDomyslny;
		protected DataGridView Grid;
		internal CheckBox cbUE;
		internal Label lUE;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colNazwa;
		private DataGridViewTextBoxColumn colWartosc;
		private DataGridViewTextBoxColumn colCzyusunac;
		private DataGridViewTextBoxColumn colKod;
		private DataGridViewTextBoxColumn colUE;
		private DataGridViewTextBoxColumn colDomyslny;

		internal fSlownik()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// For Typ 4 the value label gets new text but is then hidden, so only the hiding shows.
		/// </summary>
		private void fSlownik_Load(object sender, EventArgs e)
		{
			switch (Typ)
			{
				case 0:
					Text = "Stawki VAT";
					lKod.Text = "Symbol";
					lWartosc.Text = "Wartość stawki np 0,23";
					break;
				case 2:
					Text = "Formy płatności";
					lWartosc.Text = "Ile dni terminu";
					break;
				case 4:
					Text = "Waluty";
					lWartosc.Text = "Ile dni terminu";
					lWartosc.Visible = false;
					txtWartosc.Visible = false;
					break;
				case 5:
					Text = "Sposoby opakowania";
					lWartosc.Visible = false;
					txtWartosc.Visible = false;
					break;
				case 6:
					Text = "Państwa";
					lKod.Text = "Kod państwa";
					lWartosc.Visible = false;
					txtWartosc.Visible = false;
					lUE.Visible = true;
					cbUE.Visible = true;
					cbDomyslny.Visible = false;
					lDomyslny.Visible = false;
					break;
			}
			Odswiez();
		}

		/// <summary>
		/// Also called after each save, so the grid is restyled and fully reloaded from cSlownik.
		/// </summary>
		public void Odswiez()
		{
			Style();
			NoweDane();
		}

		/// <summary>
		/// colCzyusunac and colKod are hidden for every Typ. Their values stay in the bound table
		/// because the delete rule and the code text box read them from the grid row.
		/// </summary>
		private void Style()
		{
			if (mDanePodstawowe.KolowanieTabeli)
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			Grid.Columns["colId"].Visible = false;
			switch (Typ)
			{
				case 0:
					Grid.Columns["colWartosc"].HeaderText = "Procent";
					break;
				case 2:
					Grid.Columns["colWartosc"].HeaderText = "Ile dni";
					break;
				case 4:
					Grid.Columns["colWartosc"].Visible = false;
					break;
				case 5:
					Grid.Columns["colWartosc"].Visible = false;
					break;
				case 6:
					Grid.Columns["colWartosc"].Visible = false;
					Grid.Columns["colUE"].Visible = true;
					Grid.Columns["colDomyslny"].Visible = false;
					break;
			}

			Grid.Columns["colCzyusunac"].Visible = false;
			Grid.Columns["colKod"].Visible = false;
		}
		public void NoweDane()
		{
			ds_dane = new DataTable("Customers");
			var columnId = new DataColumn("id", Type.GetType("System.Int32"));
			var columnNazwa = new DataColumn("nazwa");
			var columnWartosc = new DataColumn("wartosc");
			var columnCzyUsunac = new DataColumn("czyusunac");
			var columnKod = new DataColumn("kod");
			var columnDomyslny = new DataColumn("domyslny");
			var columnUE = new DataColumn("ue");

			ds_dane.Columns.Add(columnId);
			ds_dane.Columns.Add(columnNazwa);
			ds_dane.Columns.Add(columnWartosc);
			ds_dane.Columns.Add(columnCzyUsunac);
			ds_dane.Columns.Add(columnKod);
			ds_dane.Columns.Add(columnDomyslny);
			ds_dane.Columns.Add(columnUE);


			// The reader is refreshed and moved to its first record. Rows are added until
			// czyPoczatek reports true, so if it is already true after pierwszyRekord the table
			// stays empty.
			var rt = default(DataRow);
			var s = new cSlownik(Typ);
			s.Odswiez();
			s.pierwszyRekord();
			if (!s.czyPoczatek())
			{
				do
				{
					rt = ds_dane.NewRow();
					rt["id"] = s.id;
					rt["czyusunac"] = s.czyUsunac;
					rt["wartosc"] = myMath.UsuwanieZerZKonca(s.wartosc);
					rt["nazwa"] = s.nazwa;
					rt["kod"] = s.kod;
					// Flags equal to 1 become "tak". Otherwise domyslny is empty and ue is "nie".
					// The checkbox code compares against "tak", so these strings must stay in
					// step.
					rt["domyslny"] = s.domyslny == 1 ? "tak" : "";
					rt["ue"] = s.krajUE == 1 ? "tak" : "nie";
					ds_dane.Rows.Add(rt);
					s.nastepnyRekord();
				} while (!s.czyPoczatek());
			}

			Grid.Focus();
			Grid.DataSource = ds_dane;
			Grid.EnableDoubleBuffering();
		}

		/// <summary>
		/// Mirrors the current row into the edit fields and allows Edit. Delete is disabled when
		/// czyusunac is 1. Any exception is swallowed, for example when there is no current row, so
		/// the fields keep their previous values.
		/// </summary>
		private void Grid_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				if (Grid.CurrentRow.Index > -1)
				{
					btEdycja.Enabled = true;
					txtNazwa.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
					txtWartosc.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value.ToString();
					txtKod.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
					cbDomyslny.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colDomyslny"].Value.ToString() == "tak" ? true : false;
					cbUE.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colUE"].Value.ToString() == "tak" ? true : false;


					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value) == 1)
					{
						btUsun.Enabled = false;
					}
					else
					{
						btUsun.Enabled = true;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Does nothing when the grid is empty or the row's id is 0. After confirmation the entry
		/// is deleted through cSlownik.Usun, and its row is removed from ds_dane via the bound
		/// DataRowView, or by index as a fallback.
		/// </summary>
		private void btUsun_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć pozycję '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value + "'?") == DialogResult.Yes)
			{
				var s = new cSlownik(Typ);
				s.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
				if (Grid.CurrentRow.DataBoundItem is DataRowView widok)
					ds_dane.Rows.Remove(widok.Row);
				else
					ds_dane.Rows.RemoveAt(Grid.CurrentRow.Index);
			}
		}

		/// <summary>
		/// The button's Text is the mode flag. "Dodaj" starts a new entry with cleared fields,
		/// value "0" and Id 0, and locks the grid. Any other text saves and leaves edit mode.
		/// </summary>
		private void btDodaj_Click(object sender, EventArgs e)
		{
			if (btDodaj.Text == "Dodaj")
			{
				btUsun.Enabled = false;
				Grid.Enabled = false;
				btDodaj.Text = "Zapisz";
				btEdycja.Text = "Anuluj";
				txtNazwa.Text = "";
				txtWartosc.Text = "0";
				txtKod.Text = "";
				txtWartosc.Enabled = true;
				txtNazwa.Enabled = true;
				txtKod.Enabled = true;
				cbDomyslny.Enabled = true;
				cbDomyslny.Checked = false;
				cbUE.Enabled = true;
				Id = 0;
			}
			else
			{
				btUsun.Enabled = true;
				Grid.Enabled = true;
				btDodaj.Text = "Dodaj";
				btEdycja.Text = "Edytuj";
				txtWartosc.Enabled = false;
				txtNazwa.Enabled = false;
				txtKod.Enabled = false;
				cbDomyslny.Enabled = false;
				cbUE.Enabled = false;
				var s = new cSlownik(Typ);
				// A non-zero Id was stored by btEdycja, so the entry is updated with Zapisz and
				// keeps the row's czyusunac. Otherwise Dodaj creates it with czyUsunac 0.
				if (Id != 0)
				{
					s.kod = txtKod.Text;
					s.nazwa = txtNazwa.Text;
					if (string.IsNullOrEmpty(txtWartosc.Text))
					{
						s.wartosc = 0m;
					}
					else
					{
						try
						{
							// '.' is swapped for the culture's decimal separator, then the value
							// is parsed, formatted with three decimals and parsed again. With a
							// comma culture, "0.23" becomes "0,23", then 0.23, then "0,230",
							// giving 0.230. "0,12345" ends as 0.123. A parse failure stores 0.
							s.wartosc = Convert.ToDecimal(Convert.ToDecimal(txtWartosc.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)).ToString("0.000"));
						}
						catch
						{
							s.wartosc = 0m;
						}
					}

					s.subTyp = Typ;
					s.domyslny = Convert.ToInt32(cbDomyslny.Checked);
					s.krajUE = Convert.ToInt32(cbUE.Checked);
					s.czyUsunac = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value);
					s.Zapisz(Id);
				}
				else
				{
					s.kod = txtKod.Text;
					s.nazwa = txtNazwa.Text;
					if (string.IsNullOrEmpty(txtWartosc.Text))
					{
						s.wartosc = 0m;
					}
					else
					{
						try
						{
							s.wartosc = Convert.ToDecimal(Convert.ToDecimal(txtWartosc.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)).ToString("0.000"));
						}
						catch
						{
							s.wartosc = 0m;
						}
					}

					s.subTyp = Typ;
					s.krajUE = Convert.ToInt32(cbUE.Checked);
					s.domyslny = Convert.ToInt32(cbDomyslny.Checked);
					s.czyUsunac = 0;
					s.Dodaj();
				}

				// After the reload, the fields and the delete button are filled from whichever row
				// is current in the rebound grid.
				Odswiez();
				txtNazwa.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
				txtWartosc.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value.ToString();
				txtKod.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
				cbDomyslny.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colDomyslny"].Value.ToString() == "tak" ? true : false;
				cbUE.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colUE"].Value.ToString() == "tak" ? true : false;
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value) == 1)
				{
					btUsun.Enabled = false;
				}
				else
				{
					btUsun.Enabled = true;
				}
			}
		}
		/// <summary>
		/// 0 while adding, or the edited row's id while editing. It selects Zapisz or Dodaj on
		/// save.
		/// </summary>
		private int Id;
		/// <summary>
		/// When btDodaj reads "Dodaj", this enters edit mode for the current row and stores its id.
		/// Otherwise it cancels: it leaves edit mode without saving and re-enables Delete unless
		/// the current row's czyusunac is 1. Delete is also re-enabled when there is no current
		/// row.
		/// </summary>
		private void btEdycja_Click(object sender, EventArgs e)
		{
			if (btDodaj.Text == "Dodaj")
			{
				btUsun.Enabled = false;
				Grid.Enabled = false;
				btDodaj.Text = "Zapisz";
				btEdycja.Text = "Anuluj";
				txtWartosc.Enabled = true;
				txtNazwa.Enabled = true;
				txtKod.Enabled = true;
				cbDomyslny.Enabled = true;
				cbUE.Enabled = true;
				Id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
			else
			{
				btUsun.Enabled = Grid.CurrentRow == null || Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value) != 1;
				Grid.Enabled = true;
				txtWartosc.Enabled = false;
				txtNazwa.Enabled = false;
				txtKod.Enabled = false;
				cbDomyslny.Enabled = false;
				cbUE.Enabled = false;
				btDodaj.Text = "Dodaj";
				btEdycja.Text = "Edytuj";
			}
		}

		/// <summary>
		/// Accepts digits, mDanePodstawowe.Przecinek, '.', and control codes 8 (Backspace), 22
		/// (Ctrl+V), 1 (Ctrl+A) and 24 (Ctrl+X). A second Przecinek is rejected once the text
		/// already holds one. Because &amp; binds tighter than |, the digit range test is grouped
		/// before the alternatives.
		/// </summary>
		private void txtWartosc_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar >= '0' & e.KeyChar <= '9' | e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) | e.KeyChar == '.' | e.KeyChar == 8 | e.KeyChar == 22 | e.KeyChar == 1 | e.KeyChar == 24)
			{
				if (txtWartosc.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 & e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
					e.Handled = true;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The grid columns bind by DataPropertyName to the column names created in NoweDane. The
		/// grid is read-only with full-row selection, so all editing goes through the text boxes.
		/// </summary>
		private void InitializeComponent()
		{
			var naglowekStyl = new DataGridViewCellStyle();
			Label1 = new Label();
			txtNazwa = new TextBox();
			lWartosc = new Label();
			txtWartosc = new TextBox();
			btDodaj = new Button();
			btEdycja = new Button();
			btUsun = new Button();
			txtKod = new TextBox();
			lKod = new Label();
			lDomyslny = new Label();
			cbDomyslny = new CheckBox();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colNazwa = new DataGridViewTextBoxColumn();
			colWartosc = new DataGridViewTextBoxColumn();
			colCzyusunac = new DataGridViewTextBoxColumn();
			colKod = new DataGridViewTextBoxColumn();
			colUE = new DataGridViewTextBoxColumn();
			colDomyslny = new DataGridViewTextBoxColumn();
			cbUE = new CheckBox();
			lUE = new Label();
			((ISupportInitialize)Grid).BeginInit();
			SuspendLayout();
			// Label1
			Label1.Location = new Point(266, 42);
			Label1.Name = "Label1";
			Label1.Size = new Size(83, 18);
			Label1.TabIndex = 10;
			Label1.Text = "Nazwa";
			Label1.TextAlign = ContentAlignment.TopRight;
			// txtNazwa
			txtNazwa.Enabled = false;
			txtNazwa.Location = new Point(355, 40);
			txtNazwa.Name = "txtNazwa";
			txtNazwa.Size = new Size(160, 20);
			txtNazwa.TabIndex = 11;
			// lWartosc
			lWartosc.Location = new Point(263, 74);
			lWartosc.Name = "lWartosc";
			lWartosc.Size = new Size(90, 23);
			lWartosc.TabIndex = 12;
			lWartosc.Text = "Wartość";
			lWartosc.TextAlign = ContentAlignment.TopRight;
			// txtWartosc
			txtWartosc.Enabled = false;
			txtWartosc.Location = new Point(355, 72);
			txtWartosc.Name = "txtWartosc";
			txtWartosc.Size = new Size(160, 20);
			txtWartosc.TabIndex = 12;
			txtWartosc.KeyPress += txtWartosc_KeyPress;
			// btDodaj
			btDodaj.Location = new Point(278, 146);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new Size(75, 23);
			btDodaj.TabIndex = 14;
			btDodaj.Text = "Dodaj";
			btDodaj.Click += btDodaj_Click;
			// btEdycja
			btEdycja.Enabled = false;
			btEdycja.Location = new Point(359, 146);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new Size(75, 23);
			btEdycja.TabIndex = 15;
			btEdycja.Text = "Edytuj";
			btEdycja.Click += btEdycja_Click;
			// btUsun
			btUsun.Enabled = false;
			btUsun.Location = new Point(440, 146);
			btUsun.Name = "btUsun";
			btUsun.Size = new Size(75, 23);
			btUsun.TabIndex = 16;
			btUsun.Text = "Usuń";
			btUsun.Click += btUsun_Click;
			// txtKod
			txtKod.Enabled = false;
			txtKod.Location = new Point(355, 8);
			txtKod.Name = "txtKod";
			txtKod.Size = new Size(160, 20);
			txtKod.TabIndex = 10;
			// lKod
			lKod.Location = new Point(277, 10);
			lKod.Name = "lKod";
			lKod.Size = new Size(72, 23);
			lKod.TabIndex = 17;
			lKod.Text = "Kod";
			lKod.TextAlign = ContentAlignment.TopRight;
			// lDomyslny
			lDomyslny.Location = new Point(275, 104);
			lDomyslny.Name = "lDomyslny";
			lDomyslny.Size = new Size(74, 23);
			lDomyslny.TabIndex = 18;
			lDomyslny.Text = "Domyślny";
			lDomyslny.TextAlign = ContentAlignment.TopRight;
			// cbDomyslny
			cbDomyslny.Enabled = false;
			cbDomyslny.Location = new Point(355, 100);
			cbDomyslny.Name = "cbDomyslny";
			cbDomyslny.Size = new Size(104, 24);
			cbDomyslny.TabIndex = 14;
			cbDomyslny.Text = "tak";
			// Grid
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.BorderStyle = BorderStyle.None;
			Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			naglowekStyl.Alignment = DataGridViewContentAlignment.MiddleLeft;
			naglowekStyl.BackColor = SystemColors.Control;
			naglowekStyl.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
			naglowekStyl.ForeColor = SystemColors.WindowText;
			naglowekStyl.SelectionBackColor = SystemColors.Highlight;
			naglowekStyl.SelectionForeColor = SystemColors.HighlightText;
			naglowekStyl.WrapMode = DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = naglowekStyl;
			Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colNazwa, colWartosc, colCzyusunac, colKod, colUE, colDomyslny });
			Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
			Grid.GridColor = SystemColors.ControlLight;
			Grid.Location = new Point(12, 12);
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.Size = new Size(257, 261);
			Grid.TabIndex = 59;
			Grid.CurrentCellChanged += Grid_CurrentCellChanged;
			// colId
			colId.DataPropertyName = "id";
			colId.HeaderText = "id";
			colId.MinimumWidth = 2;
			colId.Name = "colId";
			colId.ReadOnly = true;
			colId.Visible = false;
			colId.Width = 2;
			// colNazwa
			colNazwa.DataPropertyName = "nazwa";
			colNazwa.HeaderText = "Nazwa";
			colNazwa.Name = "colNazwa";
			colNazwa.ReadOnly = true;
			colNazwa.Width = 70;
			// colWartosc
			colWartosc.DataPropertyName = "wartosc";
			colWartosc.HeaderText = "Procent";
			colWartosc.Name = "colWartosc";
			colWartosc.ReadOnly = true;
			colWartosc.Width = 76;
			// colCzyusunac
			colCzyusunac.DataPropertyName = "czyusunac";
			colCzyusunac.HeaderText = "czyusunac";
			colCzyusunac.Name = "colCzyusunac";
			colCzyusunac.ReadOnly = true;
			colCzyusunac.Visible = false;
			// colKod
			colKod.DataPropertyName = "kod";
			colKod.HeaderText = "kod";
			colKod.Name = "colKod";
			colKod.ReadOnly = true;
			colKod.Visible = false;
			// colUE
			colUE.DataPropertyName = "ue";
			colUE.HeaderText = "UE";
			colUE.Name = "colUE";
			colUE.ReadOnly = true;
			colUE.Visible = false;
			colUE.Width = 55;
			// colDomyslny
			colDomyslny.DataPropertyName = "domyslny";
			colDomyslny.HeaderText = "Domyślny";
			colDomyslny.Name = "colDomyslny";
			colDomyslny.ReadOnly = true;
			colDomyslny.Width = 85;
			// cbUE
			cbUE.Location = new Point(355, 71);
			cbUE.Name = "cbUE";
			cbUE.Size = new Size(104, 24);
			cbUE.TabIndex = 13;
			cbUE.Text = "tak";
			cbUE.Visible = false;
			// lUE
			lUE.Location = new Point(275, 75);
			lUE.Name = "lUE";
			lUE.Size = new Size(74, 23);
			lUE.TabIndex = 61;
			lUE.Text = "Kraj w UE";
			lUE.TextAlign = ContentAlignment.TopRight;
			lUE.Visible = false;
			// fSlownik
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(529, 285);
			Controls.Add(lDomyslny);
			Controls.Add(cbDomyslny);
			Controls.Add(Grid);
			Controls.Add(txtKod);
			Controls.Add(lKod);
			Controls.Add(btUsun);
			Controls.Add(btEdycja);
			Controls.Add(btDodaj);
			Controls.Add(txtWartosc);
			Controls.Add(txtNazwa);
			Controls.Add(Label1);
			Controls.Add(cbUE);
			Controls.Add(lWartosc);
			Controls.Add(lUE);
			FormBorderStyle = FormBorderStyle.None;
			Name = "fSlownik";
			StartPosition = FormStartPosition.Manual;
			Text = "Slownik";
			Load += fSlownik_Load;
			((ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
