/*
 * Shows the active contractors from the klienci table in a grid, where the user can search, filter
 * by customer or supplier, add, edit, delete, open reports and print, or pick one contractor and
 * hand its id back. NoweDane loads rows with status 0 into ds_dane and binds it to Grid. Szukaj
 * then narrows ds_dane's DefaultView through a RowFilter built from the search text and the type
 * combo. Permission bits and edition flags decide at load which buttons, keys and menu items work.
 * timer1 reloads the list when max(aktualizacja) is newer than aktualnyCzas, and per-user column
 * widths and the collapsed button panel are restored on load and saved on close.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
	/// <summary>
	/// In pick mode (Uzyj true) the chosen contractor id is left in m_Id, readable through mId_
	/// after the form closes. In that mode Enter, F3, double-click, Użyj and saving a new
	/// contractor close the form.
	/// </summary>
	internal class fListKontrahentow : System.Windows.Forms.Form
	{
		#region Buttony, checkboxy, etykiety i pola tekstowe

		/// <summary>
		/// Static prefix for this form's keys in mParametry: "LK" gives "LK_columns" and
		/// "minmaxLK". The constructor sets it and ObslugaFormy receives it.
		/// </summary>
		protected static string nazwaFormy;
		protected System.Windows.Forms.ToolStripMenuItem mnuNadanie;
		protected System.Windows.Forms.ToolStripSeparator MenuItem4;
		protected System.Windows.Forms.ToolStripMenuItem menuWykresObrotowKontahenta;
		protected System.Windows.Forms.ToolStripMenuItem menuWykreskolowyobrotow;
		protected System.Windows.Forms.ToolStripMenuItem mnuNieRozliczonaSprzedazDlaKontrahenta;

		/// <summary>
		/// Add/edit dialog. It is kept between edits and reused by EdytujC while it is not
		/// disposed. It stays null until the first add or edit.
		/// </summary>
		protected fKontrahent mKontrahent;
		protected System.Windows.Forms.Button btEdycja;
		protected System.Windows.Forms.Button btDodaj;

		/// <summary>
		/// Idle timer for typed search; its interval is 10000 ms. Each key press restarts it, and
		/// its tick may clear the search buffer.
		/// </summary>
		protected System.Windows.Forms.Timer czas;
		protected System.Windows.Forms.Label lblSzukaj;
		protected System.Windows.Forms.TextBox txtSzukaj;
		protected System.Windows.Forms.ToolStripMenuItem mnuEtykieta;


		protected System.Windows.Forms.Button btUsun;
		/// <summary>
		/// Rows loaded by the last NoweDane, plus the added image column czynota. Szukaj only
		/// filters its DefaultView, so searching never queries the database.
		/// </summary>
		protected System.Data.DataTable ds_dane;
		protected System.Windows.Forms.Button btUzyj;
		protected System.Windows.Forms.Button btWydruki;
		protected System.Windows.Forms.ToolTip ToolTip1;
		protected System.Windows.Forms.ContextMenuStrip mnuWydruki;
		protected System.Windows.Forms.ToolStripMenuItem mnuSprzedaz;
		protected System.Windows.Forms.ToolStripSeparator MenuItem1;
		protected System.Windows.Forms.ToolStripMenuItem mnuNieRozliczonaSprzedaz;
		protected System.Windows.Forms.ToolStripSeparator MenuItem3;
		protected System.Windows.Forms.ToolStripMenuItem mnuKoperty;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCzyNotatka;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTyp_dostawca;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTyp_odbiorca;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKrs;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPesel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNip;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMiejscowosc;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKodPoczt;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUlica;
		private System.Windows.Forms.DataGridViewImageColumn colCzyNota;

		/// <summary>
		/// Local time of the last NoweDane. timer1_Tick compares it with the newest aktualizacja in
		/// klienci to decide whether to reload.
		/// </summary>
		protected System.DateTime aktualnyCzas;

		/// <summary>
		/// Contractor id returned to the caller in pick mode, also set after a successful add.
		/// </summary>
		protected int m_Id;
		protected bool mUzyj;
		/// <summary>
		/// True while txtSzukaj has focus. The form-level KeyPress typeahead is then skipped, so a
		/// character typed in the box is not appended to mSzukana a second time.
		/// </summary>
		protected bool Sz;
		protected System.Windows.Forms.ToolStripMenuItem mnuKopertySer;
		protected System.Windows.Forms.ToolStripMenuItem menuSprzedazKontrahenta;
		protected System.Windows.Forms.ToolStripMenuItem mnuSprzedazTowarow;
		protected System.Windows.Forms.ToolStripMenuItem mnuZakupTowarow;

		protected System.Windows.Forms.ToolStripMenuItem mnuNieRozliczoneZakupy;
		/// <summary>
		/// Buffer of characters typed while the grid has focus; it mirrors txtSzukaj.Text.
		/// </summary>
		protected string mSzukana = "";
		/// <summary>
		/// Raw text of the last applied filter. The report windows for sales and unsettled
		/// documents receive it as their start filter.
		/// </summary>
		protected string mSzukana2 = "";

		protected System.Windows.Forms.ToolStripMenuItem mnuNieRozliczoneZakupyOdDostawcy;

		protected System.Windows.Forms.SplitContainer spliter;
		protected System.Windows.Forms.Panel panelPrzyciski;
		protected System.Windows.Forms.Button btMinMax;
		protected System.Windows.Forms.DataGridView Grid;
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button btReload;
		/// <summary>
		/// Change-polling timer, interval 10000 ms. Szukaj starts it, and grid clicks and scrolls
		/// restart it.
		/// </summary>
		protected System.Windows.Forms.Timer timer1;
		protected System.Windows.Forms.Button btZestawienie;
		protected System.Windows.Forms.Button btZestawienieZakupow;
		protected System.Windows.Forms.ContextMenuStrip mnuKontekstowe;
		protected System.Windows.Forms.ToolStripMenuItem mnuNotatka;
		protected System.Windows.Forms.ComboBox cbTypKlienta;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn coliddok;
		private DataGridViewTextBoxColumn colKod;
		private DataGridViewTextBoxColumn colNazwa;
		protected System.Windows.Forms.ToolStripSeparator mnuPasekSpawdz;
		protected System.Windows.Forms.ToolStripMenuItem mnuSprawdzPodatnikaVAT;
		protected System.Windows.Forms.ToolStripMenuItem mnuSprawdzPodatnikaVIES;
		#endregion

		internal fListKontrahentow()
		{
			// The wait cursor is set before InitializeComponent, which loads resources and builds
			// the grid.
			Cursor.Current = Cursors.WaitCursor;
			nazwaFormy = "LK";
			InitializeComponent();

			ArrayList typy = new ArrayList();
			try
			{
				// The list replaces the three strings the designer put in Items. Index 0/1/2 (all,
				// customers, suppliers) is what Szukaj and the TypKlienta setter rely on.
				typy = new ArrayList();
				typy.Add(new ListValues("Wszyscy", "0"));
				typy.Add(new ListValues("Odbiorcy", "1"));
				typy.Add(new ListValues("Dostawcy", "2"));
				// Binding and setting SelectedIndex can raise SelectedIndexChanged and so call
				// Szukaj. Szukaj does nothing while ds_dane is still null.
				cbTypKlienta.DataSource = typy;
				cbTypKlienta.DisplayMember = "LongName";
				cbTypKlienta.ValueMember = "ShortName";
				cbTypKlienta.SelectedIndex = 0;
			}
			catch
			{
			}

			// Key events reach the form before the focused control. Function keys and typeahead
			// search then work from the grid.
			this.KeyPreview = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>
		/// components owns the timers, tooltip and context menus created with it in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fills every slot with a new instance, so callers can set properties on array[i] at once.
		/// mnuNadanie_Click relies on this for its DanePaczka array.
		/// </summary>
		protected T[] InitializeArray<T>(int length) where T : new() // where T must have a public parameterless constructor
		{
			T[] array = new T[length];
			for (int i = 0; i < length; ++i)
			{
				array[i] = new T();
			}
			return array;
		}
		#region "Properties"

		public bool Uzyj
		{
			get { return mUzyj; }
			set
			{
				mUzyj = value;
			}
		}

		/// <summary>
		/// Takes the combo index (0 all, 1 customers, 2 suppliers). Changing it re-runs Szukaj
		/// through SelectedIndexChanged.
		/// </summary>
		public int TypKlienta
		{
			set
			{
				cbTypKlienta.SelectedIndex = value;
			}
		}
		public int mId_
		{
			get { return m_Id; }
			set { m_Id = value; }

		}

		#endregion
		#region Przyciski

		/// <summary>
		/// dodanie nowego kontrahenta
		/// </summary>
		protected virtual void btDodaj_Click(object sender, System.EventArgs e)
		{
			DodajC();
		}

		/// <summary>
		/// Opens the contractor dialog for a new record and then either returns the id (pick mode)
		/// or reloads and selects the new row.
		/// </summary>
		protected void DodajC()
		{
			try
			{
				// When mKontrahent is still null, reading IsDisposed throws, and the catch block
				// creates and shows a new dialog instead.
				if (mKontrahent.IsDisposed)
				{
					mKontrahent = null;
					mKontrahent = new fKontrahent();
				}

				// A new dialog is created here in every case, so an add never starts with the
				// fields of an earlier edit.
				mKontrahent = new fKontrahent();
				mKontrahent.ShowDialog(this);
			}
			catch
			{
				mKontrahent = new fKontrahent();
				mKontrahent.ShowDialog(this);
			}

			if (mKontrahent.Zapisane)
			{
				// btUzyj is visible only in pick mode, so a saved new contractor is returned
				// straight to the caller and the form closes.
				if (mKontrahent.ID > 0 && btUzyj.Visible == true)
				{
					mId_ = mKontrahent.ID;
					this.Close();
				}
				else
				{
					mId_ = mKontrahent.ID;

					// NoweDane tries to reselect the row that was current before the reload. The
					// loop below then moves the selection to the new contractor. If the current
					// filter hides that row, the loop finds nothing and the selection is left as
					// it is.
					NoweDane();
					if (mId_ > 0)
					{
						int liczba = Grid.RowCount;
						for (int i = 0; i < liczba; i++)
						{
							if (System.Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == mId_)
							{
								// After rebinding, row 0 is selected by default. It is cleared so
								// that only the new row stays highlighted.
								Grid.Rows[0].Selected = false;
								Grid.Rows[i].Selected = true;
								Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
								// Setting the scroll position can throw, for example when the grid
								// has no room to show rows. A failure only leaves the scroll where
								// it was.
								try
								{
									Grid.FirstDisplayedScrollingRowIndex = i;
								}
								catch
								{
								}
								break;
							}
						}
					}
				}
			}
		}

		protected void btEdycja_Click(object sender, System.EventArgs e)
		{
			EdytujC();
		}

		/// <summary>
		/// Edits the current row. It does nothing on an empty grid or when the row's id is 0.
		/// </summary>
		protected void EdytujC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			try
			{
				// A disposed dialog is replaced. A live one is reused after ID is reset to 0, so
				// the check below always loads the current row's id.
				if (mKontrahent.IsDisposed)
				{
					mKontrahent = null;
					mKontrahent = new fKontrahent();
				}
				else
				{
					mKontrahent.ID = 0;
				}

				if (mKontrahent.ID == 0)
				{
					mKontrahent.ID = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mKontrahent.ShowDialog(this);

			}
			catch
			{
				mKontrahent = new fKontrahent();
				if (mKontrahent.ID == 0)
				{
					mKontrahent.ID = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mKontrahent.ShowDialog(this);
			}

			// Only a saved change reloads the list. NoweDane keeps the edited row selected because
			// its id was current.
			if (mKontrahent.Zapisane)
			{
				NoweDane();
			}
		}

		public void Odswiez()
		{
			NoweDane();
		}

		protected void btUsun_Click(object sender, System.EventArgs e)
		{
			UsunC();
		}

		/// <summary>
		/// Deletes after the user confirms with Yes. The list is reloaded only when
		/// cKontrahent.Usun reports success.
		/// </summary>
		protected void UsunC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć dane kontrahenta " + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "?") != DialogResult.Yes)
				return;
			if (cKontrahent.Usun(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
			{
				NoweDane();
			}
		}

		/// <summary>
		/// Reloads contractors from the database and keeps the user's place. It remembers the
		/// current id, queries klienci, rebinds Grid, reapplies the search filter and selects the
		/// remembered id again.
		/// </summary>
		internal void NoweDane()
		{
			Cursor.Current = Cursors.WaitCursor;

			int id = 0;
			// Before the first load there is no CurrentRow. The exception is swallowed and id
			// stays 0, so no reselection happens.
			try
			{
				if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					id = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
			}
			catch
			{
			}

			// The poll mark is the moment of this load; a search only filters the loaded rows.
			aktualnyCzas = DateTime.Now;
			//data
			if (mDanePodstawowe.MySql == 1)
			{
				// MySQL form of the query. czynotatka is 'N' when notatka is non-empty. ulica
				// joins street, house number and "/flat", for example Polna, 5, 3 becomes "Polna
				// 5/3". nip is nip2 followed by nip.
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, indeks as kod, nazwa,if(notatka<>'','N','') as czynotatka,concat(ulica, ' ' , If(nrdomu<>'', nrdomu, ''), If(nrlokalu<>'',concat('/' , nrlokalu),'')) as ulica,kodpoczt, miejscowosc, concat(nip2, nip) as nip,pesel, tel, email, krs, typ_odbiorca, typ_dostawca from klienci where status = 0 order by nazwa ");
			}
			else
			{
				// Same columns in the other database's syntax, using IIf and &. Here the house
				// number is appended without a check for empty.
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, indeks as kod, nazwa, IIf([notatka]<>'','N','') as czynotatka,(ulica & ' ' & nrdomu & IIf([nrlokalu]<>'','/' & nrlokalu, '')) as ulica, kodpoczt, miejscowosc, nip2 & nip as nip,pesel, tel, email, krs, typ_odbiorca, typ_dostawca from klienci where status = 0 order by nazwa ");
			}

			// Empty image column bound to colCzyNota. Grid_CellFormatting supplies the note icon
			// per row.
			ds_dane.Columns.Add("czynota", typeof(System.Drawing.Image));

			//tabela
			Grid.DataSource = ds_dane;

			//szukanie
			Szukaj();

			// Finds the remembered contractor in the newly filtered rows. As in DodajC, the row 0
			// default selection is cleared, the found row is made current and is scrolled into
			// view.
			if (id > 0)
			{
				int liczba2 = Grid.RowCount;
				for (int i = 0; i < liczba2; i++)
				{
					if (System.Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == id)
					{
						Grid.Rows[0].Selected = false;
						Grid.Rows[i].Selected = true;
						Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
						try
						{
							Grid.FirstDisplayedScrollingRowIndex = i;
						}
						catch
						{
						}
						break;
					}
				}

			}



			// With no placeholder image, rows without a note show an empty cell.
			colCzyNota.DefaultCellStyle.NullValue = null;

			Grid.EnableDoubleBuffering();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the RowFilter from txtSzukaj and the type combo. It does nothing until the
		/// first load has filled ds_dane.
		/// </summary>
		protected void Szukaj()
		{
			if (ds_dane != null)
			{
				try
				{
					mSzukana2 = txtSzukaj.Text;
					// Escapes the text for a DataView LIKE. [, ], * and % are wrapped in brackets
					// so they match literally, and ' is doubled to stay inside the string literal.
					// Example: 50% becomes 50[%], and O'Neil becomes O''Neil.
					string tekst = System.Text.RegularExpressions.Regex.Replace(txtSzukaj.Text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
					// kod, nazwa, krs, pesel and miejscowosc match anywhere in the value. nip
					// matches only as a prefix, which includes the nip2 part. Index 1 adds
					// typ_odbiorca=1 and index 2 adds typ_dostawca=1.
					ds_dane.DefaultView.RowFilter = " (kod like '%" + tekst + "%' or nazwa like '%" + tekst + "%'  or krs like '%" + tekst + "%' or nip like '" + tekst + "%' or pesel like '%" + tekst + "%' or miejscowosc like '%" + tekst + "%' ) " + (cbTypKlienta.SelectedIndex == 1 ? " and typ_odbiorca=1 " : "") + (cbTypKlienta.SelectedIndex == 2 ? " and typ_dostawca=1 " : "");
				}
				catch (System.Data.DataException e)
				{
					cFunkcje.OknoWiadomosciBlad(e.Message);
				}

				// timer1 is started with a full 10000 ms interval.
				timer1.Start();
			}
		}
		#endregion
		/// <summary>
		/// Applies the table look after the first load: optional alternate row colour, the hidden
		/// columns, and the column widths saved for this user.
		/// </summary>
		protected void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli)
			{
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			}

			// Columns 0 and 1 are colId and coliddok in the designer's column order.
			Grid.Columns[0].Visible = false;
			Grid.Columns[1].Visible = false;

			Grid.Columns["colKrs"].Visible = false;

			//wczytanie szerokości kolumn
			string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (szerokosci != "")
			{
				foreach (string szer in szerokosci.Split(';'))
				{
					string[] okno = szer.Split(':');
					// An unknown column name or a non-numeric width skips only that pair.
					try
					{
						Grid.Columns[okno[0]].Width = System.Convert.ToInt32(okno[1]);
					}
					catch { }
				}
			}
		}

		protected void btUzyj_Click(object sender, System.EventArgs e)
		{
			UzyjC();
		}

		/// <summary>
		/// Puts the current row's id into mId_ and closes. An empty grid or id 0 leaves mId_
		/// unchanged and keeps the form open.
		/// </summary>
		protected void UzyjC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			mId_ = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

			this.Close();
		}

		/// <summary>
		/// Dwuklik na kontakrahenta to edycja danych
		/// </summary>
		protected void Grid_DoubleClick(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
			// In pick mode a double-click chooses the contractor. Otherwise it edits, and a
			// non-admin LAN user needs bit 4 of p_KONTRAHENCI.
			if (Uzyj)
			{
				mId_ = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				this.Close();
			}
			else
			{
				if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
				{
					if ((mDanePodstawowe.p_KONTRAHENCI & 4) == 4)
					{
						EdytujC();
					}
				}
				else EdytujC();
			}
		}

		/// <summary>
		/// Okno wchodzi
		/// </summary>
		protected void fListKontrahentow_Load(System.Object sender, System.EventArgs e)
		{


			try
			{
				ObslugaFormy mListOb = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
				mListOb.OdczytaniePozycjiListy();

				UstawMinimalnyRozmiarOkna();

				IkonyNaPrzyciskach();

				//minmax
				MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));


				//blokada nekrediowej, spr VAT, spr VIES
				if (mDanePodstawowe.PRO == 0)
				{
					mnuNieRozliczonaSprzedaz.Enabled = false;
					mnuSprzedazTowarow.Enabled = false;
				}
				else
				{
					mnuNieRozliczonaSprzedaz.Enabled = true;
					mnuSprzedazTowarow.Enabled = true;
					btZestawienie.Visible = true;
				}



				// PROPLUS turns on the serial printing, chart and unsettled-per-contractor
				// entries. Without it they are disabled, and unless MF is 2 their text gets " (w
				// Pro+)".
				if (mDanePodstawowe.PROPLUS > 0)
				{
					//edycja, koperty
					mnuKopertySer.Enabled = true;
					//potwierdzenie nadania
					mnuNadanie.Enabled = true;
					//etykiety
					mnuEtykieta.Enabled = true;
					//wykres obrotów
					menuWykresObrotowKontahenta.Enabled = true;
					//wykres kolowy obrotów
					menuWykreskolowyobrotow.Enabled = true;
					//nierozliza kontrahenta
					mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = true;

					mnuNieRozliczoneZakupy.Enabled = true;
					mnuNieRozliczoneZakupyOdDostawcy.Enabled = true;
					btZestawienieZakupow.Visible = true;
					mnuZakupTowarow.Enabled = true;
				}
				else
				{
					//edycja, koperty
					mnuKopertySer.Enabled = false;
					mnuKopertySer.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					//potwierdzenie nadania
					mnuNadanie.Enabled = false;
					mnuNadanie.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					//etykiety
					mnuEtykieta.Enabled = false;
					mnuEtykieta.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					//wykres obrotów
					menuWykresObrotowKontahenta.Enabled = false;
					menuWykresObrotowKontahenta.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					//wykres kolowy obrotów
					menuWykreskolowyobrotow.Enabled = false;
					menuWykreskolowyobrotow.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					//nierozliza kontrahenta
					mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;
					mnuNieRozliczonaSprzedazDlaKontrahenta.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";

					mnuNieRozliczoneZakupy.Enabled = false;
					mnuNieRozliczoneZakupy.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;
					mnuNieRozliczoneZakupyOdDostawcy.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
					mnuZakupTowarow.Enabled = false;
					mnuZakupTowarow.Text += (mDanePodstawowe.MF == 2) ? "" : " (w Pro+)";
				}

				// Non-admin LAN users start with the edit and report controls off, and
				// p_KONTRAHENCI bits turn them back on: 2 add, 4 edit, 8 delete, 16 reports. This
				// block runs after the edition checks, so it sets Enabled again on the items it
				// lists.
				if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
				{
					btEdycja.Enabled = false;
					btUsun.Enabled = false;
					btDodaj.Enabled = false;
					btZestawienie.Enabled = false;
					btZestawienieZakupow.Enabled = false;

					mnuSprzedaz.Enabled = false;
					menuSprzedazKontrahenta.Enabled = false;
					mnuSprzedazTowarow.Enabled = false;
					mnuZakupTowarow.Enabled = false;

					menuWykresObrotowKontahenta.Enabled = false;
					menuWykreskolowyobrotow.Enabled = false;

					mnuNieRozliczonaSprzedaz.Enabled = false;
					mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;

					mnuNieRozliczoneZakupy.Enabled = false;
					mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;

					if ((mDanePodstawowe.p_KONTRAHENCI & 2) == 2)
					{
						btDodaj.Enabled = true;
					}
					if ((mDanePodstawowe.p_KONTRAHENCI & 4) == 4)
					{
						btEdycja.Enabled = true;
					}
					if ((mDanePodstawowe.p_KONTRAHENCI & 8) == 8)
					{
						btUsun.Enabled = true;
					}
					if ((mDanePodstawowe.p_KONTRAHENCI & 16) == 16)
					{
						mnuSprzedaz.Enabled = true;
						btZestawienie.Enabled = true;
						btZestawienieZakupow.Enabled = true;
						menuSprzedazKontrahenta.Enabled = true;
						mnuSprzedazTowarow.Enabled = true;
						mnuZakupTowarow.Enabled = true;
						menuWykresObrotowKontahenta.Enabled = true;
						menuWykreskolowyobrotow.Enabled = true;
					}
					int liczb1 = (mDanePodstawowe.p_KONTRAHENCI & 16);
					int liczb2 = (mDanePodstawowe.p_FINANSE & 1);
					// The unsettled sales and purchase entries need both report bit 16 in
					// p_KONTRAHENCI and bit 1 in p_FINANSE. Example: p_KONTRAHENCI 22 and
					// p_FINANSE 1 enable them; p_FINANSE 0 keeps them off.
					if (liczb1 == 16 && liczb2 == 1)
					{
						mnuNieRozliczonaSprzedaz.Enabled = true;
						mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = true;

						mnuNieRozliczoneZakupy.Enabled = true;
						mnuNieRozliczoneZakupyOdDostawcy.Enabled = true;
					}
				}
				// The note column and the VAT and VIES check entries in the context menu appear
				// only when PRO is above 0, and the note column also needs the
				// NotatkiNaLiscieKlienci setting.
				if (mDanePodstawowe.PRO > 0)
				{
					if (mDanePodstawowe.NotatkiNaLiscieKlienci)
					{
						colCzyNota.Visible = true;
					}
					else
					{
						colCzyNota.Visible = false;
					}

					//weryfikacje
					mnuPasekSpawdz.Visible = true;
					mnuSprawdzPodatnikaVAT.Visible = true;
					mnuSprawdzPodatnikaVIES.Visible = true;
				}
				else
				{
					colCzyNota.Visible = false;

					//weryfikacje
					mnuPasekSpawdz.Visible = false;
					mnuSprawdzPodatnikaVAT.Visible = false;
					mnuSprawdzPodatnikaVIES.Visible = false;
				}

				//czy pozycja uzyj ma być włączona
				if (Uzyj)
				{
					btUzyj.Visible = Uzyj;
					btZestawienieZakupow.Visible = false;
					btZestawienie.Visible = false;
					btWydruki.Visible = false;
				}

				// StylTabeli runs after the grid is bound, because it hides columns and applies
				// widths on the columns the bound grid shows.
				NoweDane();
				StylTabeli();
			}
			catch { }
		}

		private void IkonyNaPrzyciskach()
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
			btEdycja.Image = cFunkcje.Icona("icon_edytuj");
			btUsun.Image = cFunkcje.Icona("icon_usun");
			btWydruki.Image = cFunkcje.Icona("icon_drukuj");
			btUzyj.Image = cFunkcje.Icona("icon_uzyj");
			btZestawienie.Image = cFunkcje.Icona("icon_raport");
			btZestawienieZakupow.Image = cFunkcje.Icona("icon_raport");
		}
		/// <summary>
		/// Enlarges a window restored too small. Limits scale with DPI: at scale 1.5, a width of
		/// 300 or less becomes 1125 and a height of 75 or less becomes 750.
		/// </summary>
		protected void UstawMinimalnyRozmiarOkna()
		{
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			if (this.Width <= (int)(200 * scale))
			{
				this.Width = (int)(750 * scale);
			}
			if (this.Height <= (int)(50 * scale))
			{
				this.Height = (int)(500 * scale);
			}
		}


		protected void btWydruki_Click(object sender, System.EventArgs e)
		{
			// Opens the print menu at a fixed offset from the button that raised the event. F12
			// passes btWydruki as that button.
			Point pom = new Point(-20, 42);
			mnuWydruki.Show((Control)sender, pom);
		}

		protected void mnuSprzedaz_Click(object sender, System.EventArgs e)
		{
			// Receives the last filter text so the report can start with the same search.
			fwSprzedazKontahentomWPF mSprzedaz = new fwSprzedazKontahentomWPF(mSzukana2);
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);

			mSprzedaz.Show();
		}



		protected void mnuNieRozliczonaSprzedaz_Click(object sender, System.EventArgs e)
		{
			fwNieRozliczonaSprzedazKontrahentowWPF mSprzedaz = new fwNieRozliczonaSprzedazKontrahentowWPF(mSzukana2);
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}

		/// <summary>
		/// szukanie po nazwie
		/// </summary>
		protected void SzukajP()
		{
			// Tmp.InputBox edits mSzukana by reference, while Szukaj rebuilds the filter from
			// txtSzukaj.Text.
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			Tmp.InputBox("Szukaj kontrahenta po nazwie lub nipie", "Szukaj", ref mSzukana, scale);
			Szukaj();
		}

		protected void btSzukaj_Click(object sender, System.EventArgs e)
		{
			SzukajP();
		}

		/// <summary>
		/// Czas na wpisywanie
		/// </summary>
		protected void czas_Tick(object sender, System.EventArgs e)
		{
			// Fires 10 s after the last key press. Unless the search should be remembered, it
			// clears the buffer and the box. Szukaj is not called here, so the RowFilter already
			// applied stays until the next search.
			if (mDanePodstawowe.PamietajWyszukiwanie == false)
			{
				mSzukana = "";
				txtSzukaj.Text = "";
			}
			// Disabling makes the tick one-shot until the next key press starts the timer again.
			czas.Enabled = false;
		}

		/// <summary>
		/// Wydruk na koperty
		/// </summary>
		protected void mnuKoperty_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			// Loads the current contractor's full record by id and hands it to the envelope form,
			// which opens as an MDI child.
			fKoperta fk = new fKoperta();

			cKontrahent mKontr = null;
			mKontr = new cKontrahent();
			mKontr.id = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

			mKontr.CzyJest();
			fk.Przepisz(mKontr);

			fk.MdiParent = mDanePodstawowe._MDI;
			fk.Show();

		}

		protected void fListKontrahentow_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// F2 adds, F3 picks (pick mode only), F4 edits, F8 deletes and F12 opens the print
				// menu. For non-admin LAN users add, edit and delete need bits 2, 4 and 8 of
				// p_KONTRAHENCI.
				case Keys.F2:
					e.Handled = true;
					if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
					{
						if ((mDanePodstawowe.p_KONTRAHENCI & 2) == 2)
						{
							DodajC();
						}
					}
					else DodajC();
					break;
				case Keys.F3:
					e.Handled = true;
					// ds_dane.Rows.Count counts all loaded rows, not only the ones the filter
					// shows.
					if (ds_dane.Rows.Count < 1)
						return;
					if (Uzyj) UzyjC();
					break;
				case Keys.F4:
					e.Handled = true;
					if (ds_dane.Rows.Count < 1)
						return;
					if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
					{
						if ((mDanePodstawowe.p_KONTRAHENCI & 4) == 4)
						{
							EdytujC();
						}
					}
					else EdytujC();
					break;
				case Keys.F8:
					e.Handled = true;
					if (ds_dane.Rows.Count < 1)
						return;
					if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
					{
						if ((mDanePodstawowe.p_KONTRAHENCI & 8) == 8)
						{
							UsunC();
						}
					}
					else UsunC();
					break;
				case Keys.F12:
					e.Handled = true;
					btWydruki_Click(btWydruki, e);
					break;
				// F5 to F7 are not marked handled, so the focused control still receives them.
				case Keys.F5:
					break;
				case Keys.F6:
					break;
				case Keys.F7:
					break;
			}

			if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
			{
				e.Handled = true;
				OtworzNotatke();
			}
		}

		/// <summary>
		/// Typeahead search while focus is outside txtSzukaj. Each character edits mSzukana, is
		/// copied into the box and refilters the list. Example: with "Kow" typed, '.' or Backspace
		/// gives "Ko".
		/// </summary>
		protected void fListKontrahentow_KeyPress(object sender, KeyPressEventArgs e)
		{
			// szukanie
			// Stop
			czas.Enabled = false;

			// Start
			czas.Enabled = true;

			if (Sz == false)
			{
				if (e.KeyChar == '.')
				{
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}
					txtSzukaj.Text = mSzukana;
					Szukaj();
					return;
				}

				// backspace
				if (e.KeyChar == 8)
				{
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}
					txtSzukaj.Text = mSzukana;
					Szukaj();
					return;
				}

				// escape
				if (e.KeyChar == 27)
				{
					return;
				}

				// Other control characters are swallowed, and printable ones are appended to the
				// buffer.
				if (e.KeyChar != '\r')
				{
					if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
					{
						e.Handled = true;
						return;
					}
					mSzukana = mSzukana + e.KeyChar;
					txtSzukaj.Text = mSzukana;
					Szukaj();
					return;
				}
				// enter

				if (mUzyj)
				{
					UzyjC();
				}
			}
		}

		protected void lbSzukaj_Leave(object sender, System.EventArgs e)
		{
			Sz = false;
		}

		protected void lbSzukaj_Enter(object sender, System.EventArgs e)
		{
			Sz = true;
		}

		/// <summary>
		/// While typing in the box the buffer follows the box text, and every key release except
		/// Enter refilters.
		/// </summary>
		protected void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
			{
				mSzukana = txtSzukaj.Text;
				Szukaj();
			}
		}

		/// <summary>
		/// Wydruk etykiet
		/// </summary>
		protected void mnuEtykieta_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			fEtykieta fk = new fEtykieta();

			cKontrahent mKontr = null;
			mKontr = new cKontrahent();
			mKontr.id = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

			mKontr.CzyJest();
			fk.Przepisz(mKontr);

			fk.MdiParent = mDanePodstawowe._MDI;
			fk.Show();

		}

		/// <summary>
		/// Wydruk na koperty seryjne
		/// </summary>
		protected void mnuKopertySer_Click(object sender, System.EventArgs e)
		{
			int licznik = 0;
			string dane = "";

			try
			{
				licznik = 0;
				// The loop bound is the loaded row count. With a filter active, Grid has fewer
				// rows, and the first index past its end throws into the catch. The ids gathered
				// up to then are kept.
				while (licznik < ds_dane.Rows.Count)
				{
					// czy zaznaczone
					if ((Grid.Rows[licznik].Selected))
					{
						dane = dane + (dane == "" ? "" : ";") + System.Convert.ToInt32(Grid.Rows[licznik].Cells["colId"].Value).ToString();
					}

					licznik = licznik + 1;
				}
			}
			catch
			{
			}

			try
			{
				cKontrahent mKontr = null;
				mKontr = new cKontrahent();
				int id = 0;
				string[] osobna3 = dane.Split(';');
				// With no row selected dane is "", Split gives one empty element and nothing is
				// printed.
				if (osobna3[0] != "")
				{

					//ustawiania danych firmy
					DanePaczka[] firma = new DanePaczka[osobna3.Length];

					licznik = 0;
					while (licznik < osobna3.Length)
					{
						//ustawiania danych firmy
						id = System.Convert.ToInt32(osobna3[licznik]);

						//zalodowanie danych potencjalnego odbiorcy
						mKontr.id = id;
						// One cKontrahent is reused. Setting id and calling CzyJest reloads its
						// fields for each contractor.
						mKontr.CzyJest();

						try
						{
							firma[licznik] = new DanePaczka();
							// When a separate recipient name is set, the envelope uses the
							// recipient's address; otherwise it uses the contractor's own name and
							// address.
							if (!string.IsNullOrEmpty(mKontr.odbiorca))
							{
								firma[licznik].Adresat = mKontr.odbiorca;
								firma[licznik].Adresat2 = mKontr.odbiorca2;
								firma[licznik].Adres = mKontr.ulicaPelnaOdbiorca;
								firma[licznik].Kod = mKontr.kodPocztowyOdbiorca;
								firma[licznik].Miasto = mKontr.miejscowoscOdbiorca;
								firma[licznik].Kraj = mKontr.krajOdbiorca;
							}
							else
							{
								firma[licznik].Adresat = mKontr.nazwa;
								firma[licznik].Adresat2 = "";
								firma[licznik].Adres = mKontr.ulicaPelna;
								firma[licznik].Kod = mKontr.KodPocztowy;
								firma[licznik].Miasto = mKontr.miejscowosc;
								firma[licznik].Kraj = mKontr.kraj;
							}
						}
						catch (Exception ex)
						{
							cFunkcje.OknoWiadomosciBlad(ex.Message);
						}


						licznik = licznik + 1;
					}

					wKopertaWPF wKoperta = new ZaldeVel.Kontrahenci.wKopertaWPF(firma, "koperta");
					wKoperta.Drukuj(cWydrukTyp.TYP_PODGLAD);
					WpfChildForm chForm = new WpfChildForm(wKoperta, "Wydruk", "koperta");
					chForm.MdiParent = mDanePodstawowe._MDI;
					chForm.Show();

				}



			}
			catch (Exception en)
			{
				cFunkcje.OknoWiadomosciBlad(en.Message);
			}
		}

		protected void menuSprzedazKontrahenta_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}

			fwSprzedazKontrahentaWPF mSprzedaz = new fwSprzedazKontrahentaWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}


		#region "ikony na buttonach"
		protected void btDodaj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
		}

		protected void btDodaj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
		}

		protected void btEdycja_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
		}

		protected void btEdycja_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj");
		}

		protected void btUsun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun2");
		}

		protected void btUsun_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun");
		}

		protected void btUzyj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btUzyj.Image = cFunkcje.Icona("icon_uzyj2");
		}

		protected void btUzyj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btUzyj.Image = cFunkcje.Icona("icon_uzyj");
		}

		protected void btWydruki_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btWydruki.Image = cFunkcje.Icona("icon_drukuj2");
		}

		protected void btWydruki_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btWydruki.Image = cFunkcje.Icona("icon_drukuj");
		}
		#endregion

		/// <summary>
		/// Wydruk potwierdzenia nadania
		/// </summary>
		protected void mnuNadanie_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			int licznik = 0;
			string dane = "";

			try
			{
				licznik = 0;
				while (licznik < ds_dane.Rows.Count)
				{
					// czy zaznaczone
					if ((Grid.Rows[licznik].Selected))
					{
						dane = dane + (dane == "" ? "" : ";") + System.Convert.ToInt32(Grid.Rows[licznik].Cells["colId"].Value).ToString();
					}

					licznik = licznik + 1;
				}
			}
			catch
			{
			}

			// ustawiania danych adresata
			cKontrahent mKontr = null;
			mKontr = new cKontrahent();

			int id = 0;

			try
			{
				string[] osobna3 = dane.Split(';');
				if (osobna3[0] != "")
				{
					// Two or more ids take the serial path. The array is pre-filled by
					// InitializeArray, so each slot can be written directly.
					if (osobna3.Length > 1)
					{

						//ustawiania danych firmy
						DanePaczka[] v_paczka = InitializeArray<global::ZaldeVel.Class.DanePaczka>(osobna3.Length);

						licznik = 0;
						while (licznik < osobna3.Length)
						{
							//ustawiania danych firmy
							id = System.Convert.ToInt32(osobna3[licznik]);

							//zalodowanie danych potencjalnego odbiorcy
							mKontr.id = id;
							mKontr.CzyJest();

							try
							{
								if (!string.IsNullOrEmpty(mKontr.odbiorca))
								{
									v_paczka[licznik].Adresat = mKontr.odbiorca;
									v_paczka[licznik].Adresat2 = mKontr.odbiorca2;
									v_paczka[licznik].Adres = mKontr.ulicaPelnaOdbiorca;
									v_paczka[licznik].Kod = mKontr.kodPocztowyOdbiorca;
									v_paczka[licznik].Miasto = mKontr.miejscowoscOdbiorca;
									v_paczka[licznik].Kraj = mKontr.krajOdbiorca;
								}
								else
								{
									v_paczka[licznik].Adresat = mKontr.nazwa;
									v_paczka[licznik].Adresat2 = "";
									v_paczka[licznik].Adres = mKontr.ulicaPelna;
									v_paczka[licznik].Kod = mKontr.KodPocztowy;
									v_paczka[licznik].Miasto = mKontr.miejscowosc;
									v_paczka[licznik].Kraj = mKontr.kraj;
								}

							}
							catch (Exception ex)
							{
								cFunkcje.OknoWiadomosciBlad(ex.Message);
							}


							licznik = licznik + 1;
						}

						fPotwierdzenieNadaniaWPF fPotwierdzenieNadania = new fPotwierdzenieNadaniaWPF();
						fPotwierdzenieNadania.PodladSeryjne(v_paczka);
					}
					else
					{
						fPotwierdzenieNadaniaWPF mpotwierdzenie = new fPotwierdzenieNadaniaWPF();
						mKontr = new cKontrahent();
						mKontr.id = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						mKontr.CzyJest();
						// The Od fields get the recipient data. Kontrahent, the address fields and
						// the visible text boxes get the contractor's main data.
						mpotwierdzenie.Odbiorca = mKontr.odbiorca;
						mpotwierdzenie.Odbiorca2 = mKontr.odbiorca2;
						mpotwierdzenie.UlicaOd = mKontr.ulicaPelnaOdbiorca;
						mpotwierdzenie.KodPocztowyOd = mKontr.kodPocztowyOdbiorca;
						mpotwierdzenie.MiejscowoscOd = mKontr.miejscowoscOdbiorca;
						mpotwierdzenie.Kontrahent = mKontr.nazwa;
						mpotwierdzenie.Ulica = mKontr.ulicaPelna;
						mpotwierdzenie.KodPocztowy = mKontr.KodPocztowy;
						mpotwierdzenie.Miejscowosc = mKontr.miejscowosc;
						mpotwierdzenie.txtOdbiorca.Text = mKontr.nazwa;
						mpotwierdzenie.txtUlO.Text = mKontr.ulicaPelna;
						mpotwierdzenie.txtKodPocztowyO.Text = mKontr.KodPocztowy;
						mpotwierdzenie.txtMiastoO.Text = mKontr.miejscowosc;

						// ustawienie formy głównej
						new System.Windows.Interop.WindowInteropHelper(mpotwierdzenie).Owner = mDanePodstawowe._MDI.Handle;
						// poprawa zdarzenia klawiatury
						System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mpotwierdzenie);
						mpotwierdzenie.Show();
					}
				}
			}
			catch (Exception ex)
			{
				cFunkcje.OknoWiadomosciBlad(ex.Message);
			}

		}

		protected void menuWykresObrotowKontahenta_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}
			fwDObrotyKlientowWPF mWykres;
			mWykres = new fwDObrotyKlientowWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mWykres).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mWykres);
			mWykres.Show();
		}

		protected void menuWykreskolowyobrotow_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}

			fwDObrotyKlientowKolowyWPF raport;
			raport = new fwDObrotyKlientowKolowyWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(raport).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(raport);
			raport.Show();
		}

		protected void mnuNieRozliczonaSprzedazDlaKontrahenta_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}

			// The second argument is 0 here and 1 in the supplier entry below, so the same window
			// serves the unsettled sales and the unsettled purchases of one contractor.
			fwNieRozliczonaSprzedazZakupDlaKontrahentaWPF mSprzedaz = new fwNieRozliczonaSprzedazZakupDlaKontrahentaWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 0);

			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}

		protected void mnuSprzedazTowarow_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}
			// The goods list receives 0 here and 1 from mnuZakupTowarow_Click, the sales and the
			// purchase variants of the same window.
			fwSprzedazTowarowKontrahentaWPF mSprzedaz = new fwSprzedazTowarowKontrahentaWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 0);
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}

		protected void mnuZakupTowarow_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}
			fwSprzedazTowarowKontrahentaWPF mSprzedaz = new fwSprzedazTowarowKontrahentaWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 1);
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}




		protected void mnuNieRozliczoneZakupy_Click(object sender, System.EventArgs e)
		{
			// Not tied to a row; like the other period reports it receives the last filter text.
			fwNieRozliczoneZakupyWPF mSprzedaz = new fwNieRozliczoneZakupyWPF(mSzukana2);
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}

		protected void mnuNieRozliczoneZakupyOdDostawcy_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
				return;
			}

			fwNieRozliczonaSprzedazZakupDlaKontrahentaWPF mSprzedaz = new fwNieRozliczonaSprzedazZakupDlaKontrahentaWPF(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 1);
			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(mSprzedaz).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(mSprzedaz);
			mSprzedaz.Show();
		}

		/// <summary>
		/// Saves this user's view state: list position, whether the button panel is collapsed, the
		/// column widths, then refreshes the cached parameters.
		/// </summary>
		protected void fListKontrahentow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			ObslugaFormy mListOb = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
			mListOb.ZapisaniePozycjiListy();

			//minmax
			int minimalnaWysokosc = 54;
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			if (scale != 1)
			{
				minimalnaWysokosc = (int)(54 * scale);
			}
			// The panel counts as collapsed when its width is at most 54 scaled pixels, the width
			// MinMax(1) sets. At scale 1.25 the limit is 67, so a collapsed panel of 67 saves 1.
			if (panelPrzyciski.Width > minimalnaWysokosc)
			{
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
			}
			else
			{
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
			}

			//zapisanie szerokości kolumn
			System.Collections.Generic.List<string> szerokosci = new System.Collections.Generic.List<string>();
			szerokosci.Add("colKod:" + Grid.Columns["colKod"].Width);
			szerokosci.Add("colNazwa:" + Grid.Columns["colNazwa"].Width);
			szerokosci.Add("colUlica:" + Grid.Columns["colUlica"].Width);
			szerokosci.Add("colKodPoczt:" + Grid.Columns["colKodPoczt"].Width);
			szerokosci.Add("colMiejscowosc:" + Grid.Columns["colMiejscowosc"].Width);
			szerokosci.Add("colNip:" + Grid.Columns["colNip"].Width);
			szerokosci.Add("colPesel:" + Grid.Columns["colPesel"].Width);
			szerokosci.Add("colTel:" + Grid.Columns["colTel"].Width);
			szerokosci.Add("colEmail:" + Grid.Columns["colEmail"].Width);
			szerokosci.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width);
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", szerokosci.ToArray()), mDanePodstawowe.idUzytkownik);


			//odświerzenie głównego parametru
			mDanePodstawowe.mParametry.Odswiez();
		}

		/// <summary>
		/// 1 collapses the button strip to icons only, 54 scaled pixels wide. Any other value
		/// restores the labels and the 126-pixel width that the designer also uses.
		/// </summary>
		protected void MinMax(int min = 0)
		{
			if (min == 1)
			{
				btDodaj.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				btZestawienie.Text = "";
				btZestawienieZakupow.Text = "";
				btWydruki.Text = "";
				btUzyj.Text = "";

				float scale2 = mDanePodstawowe.CalculateScaleFactor(this);

				spliter.SplitterDistance = (int)(54 * scale2);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
			}
			else
			{
				btDodaj.Text = "Dodaj (F2)";
				btEdycja.Text = "Edytuj (F4)";
				btUsun.Text = "Usuń (F8)";
				btZestawienie.Text = "Zestawienie";
				btZestawienieZakupow.Text = "Zestawnie\nzakupów";
				btWydruki.Text = "Wydruki (F12)";
				btUzyj.Text = "Użyj (F3)";

				float scale = mDanePodstawowe.CalculateScaleFactor(this);
				spliter.SplitterDistance = (int)(126 * scale);

				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
		}

		/// <summary>
		/// Minimalizuje lub zwiększa przyciski
		/// </summary>
		protected void btMinMax_Click(object sender, System.EventArgs e)
		{
			int minimalnaWysokosc = 54;
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			if (scale != 1)
			{
				minimalnaWysokosc = (int)(54 * scale);
			}
			if (panelPrzyciski.Width > minimalnaWysokosc)
			{
				MinMax(1);
			}
			else
			{
				MinMax(0);
			}
		}

		/// <summary>
		/// Shows the pressed form of whichever icon matches the current state; MouseUp restores the
		/// plain one.
		/// </summary>
		protected void btMinMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int minimalnaWysokosc = 54;
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			if (scale != 1)
			{
				minimalnaWysokosc = (int)(54 * scale);
			}
			if (panelPrzyciski.Width > minimalnaWysokosc)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
			}
			else
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
			}
		}

		protected void btMinMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int minimalnaWysokosc = 54;
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			if (scale != 1)
			{
				minimalnaWysokosc = (int)(54 * scale);
			}
			if (panelPrzyciski.Width > minimalnaWysokosc)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
			}
			else
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
			}
		}

		/// <summary>
		/// NoweDane already reapplies the filter, so the second Szukaj applies the same filter
		/// again.
		/// </summary>
		protected void btReload_Click(object sender, System.EventArgs e)
		{
			NoweDane();
			Szukaj();
		}

		/// <summary>
		/// Timer do sprawdzania czy nastąpiła jakaś zmiana w bazie danych
		/// </summary>
		protected void timer1_Tick(object sender, System.EventArgs e)
		{
			// Stopping the timer keeps ticks from piling up while the query runs. It is started
			// again at the end whatever the result.
			timer1.Stop();

			if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
			{
				if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
				{
					DateTime data;
					System.Data.DataTable dt;
					if (mDanePodstawowe.MySql == 1)
					{
						dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from  klienci limit 1 ");
					}
					else
					{
						dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from klienci");
					}

					try
					{
						if (dt.Rows.Count > 0)
						{
							// When klienci is empty, max gives null, ToString gives "" and the
							// conversion throws into the catch, so nothing reloads.
							data = Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString());

							// Example: loaded at 10:00:00 and a row changed at 10:00:05 elsewhere,
							// the next tick reloads the list.
							if (aktualnyCzas < data)
							{
								NoweDane();
							}
						}
					}
					catch { }
				}
			}
			timer1.Start();
		}

		protected void Grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The context menu with the note and the tax checks opens on right-click only when PRO
			// is 1.
			if (mDanePodstawowe.PRO == 1)
			{
				if (Grid.Rows.Count < 1)
					return;
				if (e.Button == MouseButtons.Right)
				{
					Point pom = new Point(e.X, e.Y);
					mnuKontekstowe.Show((Control)sender, pom);
				}
			}

			// Stopping and starting restarts the 10 s countdown, so a reload does not fire right
			// after the user clicks or scrolls.
			timer1.Stop();

			timer1.Start();
		}

		protected void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			timer1.Stop();

			timer1.Start();
		}

		protected void fListKontrahentow_Activated(object sender, System.EventArgs e)
		{
			// Focus goes to the grid, which leaves Sz false so typing feeds the typeahead search.
			Grid.Focus();
		}

		protected void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
			}
		}

		protected void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			// The Down arrow moves focus from the search box to the grid, so the list can be
			// browsed without the mouse.
			if (e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				Grid.Focus();
			}
		}

		protected void btZestawienie_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			// Opens the sales statement for the current contractor as an MDI child; the purchase
			// button below does the same with fListKontrahentZakup.
			fListKontrahentSprzedaz mList = new fListKontrahentSprzedaz(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			mList.MdiParent = mDanePodstawowe._MDI;
			mList.Show();

		}

		protected void btZestawienieZakupow_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			fListKontrahentZakup mList = new fListKontrahentZakup(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			mList.MdiParent = mDanePodstawowe._MDI;
			mList.Show();
		}

		protected void btZestawienie_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btZestawienie.Image = cFunkcje.Icona("icon_raport2");
		}

		protected void btZestawienieZakupow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btZestawienieZakupow.Image = cFunkcje.Icona("icon_raport2");
		}

		protected void btZestawienieZakupow_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btZestawienieZakupow.Image = cFunkcje.Icona("icon_raport");
		}

		protected void btZestawienie_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btZestawienie.Image = cFunkcje.Icona("icon_raport");
		}

		/// <summary>
		/// Edits the note of the current row in a modal WPF dialog and saves it only when the
		/// dialog reports a save. The grid is not reloaded here, so the note marker changes on the
		/// next NoweDane.
		/// </summary>
		protected void OtworzNotatke()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			cKontrahent mKon = new cKontrahent();
			mKon.id = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			mKon.CzyJest();

			fNotatkaWPF nota = new fNotatkaWPF();

			// ustawienie formy głównej
			new System.Windows.Interop.WindowInteropHelper(nota).Owner = mDanePodstawowe._MDI.Handle;
			// poprawa zdarzenia klawiatury
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(nota);

			nota.Notatka = mKon.notatka;
			nota.Tytul = mKon.nazwa;
			nota.ShowDialog();

			if (nota.Zapisane)
			{
				mKon.ZapiszNotatke(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), nota.Notatka);
			}
		}

		protected void mnuNotatka_Click(object sender, System.EventArgs e)
		{
			OtworzNotatke();
		}

		protected void cbTypKlienta_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Szukaj();
		}

		protected void fListKontrahentow_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			float scale = mDanePodstawowe.CalculateScaleFactor(this);
			if (scale != 1)
			{
				// Fits the grid into the right panel: width is split width minus splitter distance
				// minus a 21-pixel margin, height is split height minus Grid.Top minus 5, both
				// scaled. At scale 1 and 734×461 with distance 126 and top 38, that is 587×418.
				var argsize = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scale), spliter.Size.Height - Grid.Top - (int)(5 * scale));
				Grid.Size = argsize;
			}
			else
			{
				var argsize1 = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, spliter.Size.Height - Grid.Top - 5);
				Grid.Size = argsize1;
			}
		}

		protected void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{

			// The header of the icon column has no text, so its tooltip names it.
			if (e.RowIndex == -1 && (Grid.Columns[e.ColumnIndex].Name == "colCzyNota"))
			{
				e.ToolTipText = "Notatka";
			}

			if (e.RowIndex >= 0 && (Grid.Columns[e.ColumnIndex].Name == "colCzyNota"))
			{
				// For rows marked 'N' the note text is read from the database on each tooltip
				// request.
				if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
				{
					cKontrahent mKon = new cKontrahent();
					mKon.id = System.Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value);
					mKon.CzyJest();
					e.ToolTipText = mKon.notatka;
				}
			}
		}

		protected void mnuSprawdzPodatnikaVAT_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}

			string nip = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();


			if (!(nip == ""))
			{
				// Only digits count for the length test, so "123-456-32-18" passes as 10 digits.
				// Sprawdz still receives the text as shown in the grid.
				System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[^0-9]");
				string nip2 = r.Replace(nip, ""); // znormalizowany nip tylko z liczbami, bez innych znaków

				if (nip2.Length == 10)
				{
					cSprawdzaniePodatnika sp = new cSprawdzaniePodatnika();
					sp.Sprawdz(nip);
				}
				else
				{
					cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
				}
			}
		}

		protected void mnuSprawdzPodatnikaVIES_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}

			string nip = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();
			if (!(nip == ""))
			{
				// The value goes to the VIES check as shown in the grid, with no format test.
				ZaldeVel.Class.cSprawdzenieVatEU.Get(nip);
			}
		}

		/// <summary>
		/// After a sort, makes the remembered contractor current again. Cell 2 is the Kod column.
		/// </summary>
		private void Grid_Sorted(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in Grid.Rows)
			{
				if (System.Convert.ToInt32(row.Cells["colId"].Value) == this.zaznaczonyIdPrzedSortowaniem)
				{
					Grid.CurrentCell = row.Cells[2];
					break;
				}
			}
		}



		/// <summary>
		/// Id of the last non-zero current row, recorded on each key or mouse release over the grid
		/// and used by Grid_Sorted.
		/// </summary>
		private int zaznaczonyIdPrzedSortowaniem;

		private void Grid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (Grid.CurrentRow == null)
			{
				return;
			}
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				zaznaczonyIdPrzedSortowaniem = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

			}
		}

		private void Grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (Grid.CurrentRow == null)
			{
				return;
			}
			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				zaznaczonyIdPrzedSortowaniem = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

			}
		}

		private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex >= 0 && (Grid.Columns[e.ColumnIndex].Name == "colCzyNota"))
			{
				// colCzyNota is bound to the empty czynota column, so the icon for rows marked 'N'
				// is supplied here at display time.
				if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
				{
					e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");

				}
				else if (e.Value == DBNull.Value)
					e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws
			}
		}

		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// The header of the icon column is drawn by hand: background first, then the note
			// icon, and Handled stops the default header painting.
			if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
			{
				if (e.RowIndex == -1)
				{
					e.PaintBackground(e.ClipBounds, false);
					cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Designer layout. Both timers use 10000 ms, the grid is read-only with full-row
		/// selection, and each column's DataPropertyName binds it to the matching query column. The
		/// combo Items set here are replaced by the DataSource in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListKontrahentow));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btEdycja = new System.Windows.Forms.Button();
			this.btDodaj = new System.Windows.Forms.Button();
			this.btUsun = new System.Windows.Forms.Button();
			this.btUzyj = new System.Windows.Forms.Button();
			this.btWydruki = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btMinMax = new System.Windows.Forms.Button();
			this.btReload = new System.Windows.Forms.Button();
			this.mnuWydruki = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuSprzedaz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSprzedazKontrahenta = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSprzedazTowarow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZakupTowarow = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuNieRozliczonaSprzedaz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNieRozliczonaSprzedazDlaKontrahenta = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNieRozliczoneZakupy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNieRozliczoneZakupyOdDostawcy = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuWykresObrotowKontahenta = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWykreskolowyobrotow = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKoperty = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKopertySer = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNadanie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEtykieta = new System.Windows.Forms.ToolStripMenuItem();
			this.czas = new System.Windows.Forms.Timer(this.components);
			this.lblSzukaj = new System.Windows.Forms.Label();
			this.txtSzukaj = new System.Windows.Forms.TextBox();
			this.spliter = new System.Windows.Forms.SplitContainer();
			this.panelPrzyciski = new System.Windows.Forms.Panel();
			this.btZestawienieZakupow = new System.Windows.Forms.Button();
			this.btZestawienie = new System.Windows.Forms.Button();
			this.cbTypKlienta = new System.Windows.Forms.ComboBox();
			this.Grid = new System.Windows.Forms.DataGridView();
			this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.coliddok = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
			this.colUlica = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKodPoczt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMiejscowosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTyp_odbiorca = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTyp_dostawca = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.mnuKontekstowe = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPasekSpawdz = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSprawdzPodatnikaVAT = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSprawdzPodatnikaVIES = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWydruki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
			this.spliter.Panel1.SuspendLayout();
			this.spliter.Panel2.SuspendLayout();
			this.spliter.SuspendLayout();
			this.panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.mnuKontekstowe.SuspendLayout();
			this.SuspendLayout();
			// 
			// btEdycja
			// 
			this.btEdycja.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
			this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEdycja.Location = new System.Drawing.Point(3, 54);
			this.btEdycja.Name = "btEdycja";
			this.btEdycja.Size = new System.Drawing.Size(120, 45);
			this.btEdycja.TabIndex = 8;
			this.btEdycja.Text = "Edytuj (F4)";
			this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj kontrahenta");
			this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
			this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseDown);
			this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseUp);
			// 
			// btDodaj
			// 
			this.btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
			this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDodaj.Location = new System.Drawing.Point(3, 3);
			this.btDodaj.Name = "btDodaj";
			this.btDodaj.Size = new System.Drawing.Size(120, 45);
			this.btDodaj.TabIndex = 6;
			this.btDodaj.Text = "Dodaj (F2)";
			this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj kontrahenta");
			this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
			this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
			this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
			// 
			// btUsun
			// 
			this.btUsun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
			this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btUsun.Location = new System.Drawing.Point(3, 105);
			this.btUsun.Name = "btUsun";
			this.btUsun.Size = new System.Drawing.Size(120, 45);
			this.btUsun.TabIndex = 7;
			this.btUsun.Text = "Usuń (F8)";
			this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btUsun, "Usuń kontrahenta");
			this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
			this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
			this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
			// 
			// btUzyj
			// 
			this.btUzyj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btUzyj.Image = ((System.Drawing.Image)(resources.GetObject("btUzyj.Image")));
			this.btUzyj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btUzyj.Location = new System.Drawing.Point(3, 384);
			this.btUzyj.Name = "btUzyj";
			this.btUzyj.Size = new System.Drawing.Size(120, 45);
			this.btUzyj.TabIndex = 10;
			this.btUzyj.Text = "Użyj (F3)";
			this.btUzyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btUzyj, "Użyj kontahenta");
			this.btUzyj.Visible = false;
			this.btUzyj.Click += new System.EventHandler(this.btUzyj_Click);
			this.btUzyj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUzyj_MouseDown);
			this.btUzyj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUzyj_MouseUp);
			// 
			// btWydruki
			// 
			this.btWydruki.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btWydruki.Image = ((System.Drawing.Image)(resources.GetObject("btWydruki.Image")));
			this.btWydruki.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btWydruki.Location = new System.Drawing.Point(3, 156);
			this.btWydruki.Name = "btWydruki";
			this.btWydruki.Size = new System.Drawing.Size(120, 45);
			this.btWydruki.TabIndex = 11;
			this.btWydruki.Text = "Wydruki (F12)";
			this.btWydruki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btWydruki, "Wydruki zestawień");
			this.btWydruki.Click += new System.EventHandler(this.btWydruki_Click);
			this.btWydruki.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btWydruki_MouseDown);
			this.btWydruki.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btWydruki_MouseUp);
			// 
			// btMinMax
			// 
			this.btMinMax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
			this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btMinMax.Location = new System.Drawing.Point(96, 435);
			this.btMinMax.Name = "btMinMax";
			this.btMinMax.Size = new System.Drawing.Size(27, 23);
			this.btMinMax.TabIndex = 22;
			this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
			this.btMinMax.UseVisualStyleBackColor = true;
			this.btMinMax.Click += new System.EventHandler(this.btMinMax_Click);
			this.btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseDown);
			this.btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseUp);
			// 
			// btReload
			// 
			this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
			this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btReload.Location = new System.Drawing.Point(441, 9);
			this.btReload.Name = "btReload";
			this.btReload.Size = new System.Drawing.Size(22, 23);
			this.btReload.TabIndex = 34;
			this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
			this.btReload.UseVisualStyleBackColor = true;
			this.btReload.Click += new System.EventHandler(this.btReload_Click);
			// 
			// mnuWydruki
			// 
			this.mnuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSprzedaz,
			this.menuSprzedazKontrahenta,
			this.mnuSprzedazTowarow,
			this.mnuZakupTowarow,
			this.MenuItem1,
			this.mnuNieRozliczonaSprzedaz,
			this.mnuNieRozliczonaSprzedazDlaKontrahenta,
			this.mnuNieRozliczoneZakupy,
			this.mnuNieRozliczoneZakupyOdDostawcy,
			this.MenuItem4,
			this.menuWykresObrotowKontahenta,
			this.menuWykreskolowyobrotow,
			this.MenuItem3,
			this.mnuKoperty,
			this.mnuKopertySer,
			this.mnuNadanie,
			this.mnuEtykieta});
			this.mnuWydruki.Name = "mnuWydruki";
			this.mnuWydruki.Size = new System.Drawing.Size(318, 330);
			// 
			// mnuSprzedaz
			// 
			this.mnuSprzedaz.Name = "mnuSprzedaz";
			this.mnuSprzedaz.Size = new System.Drawing.Size(317, 22);
			this.mnuSprzedaz.Text = "Sprzedaż za okres";
			this.mnuSprzedaz.Click += new System.EventHandler(this.mnuSprzedaz_Click);
			// 
			// menuSprzedazKontrahenta
			// 
			this.menuSprzedazKontrahenta.Name = "menuSprzedazKontrahenta";
			this.menuSprzedazKontrahenta.Size = new System.Drawing.Size(317, 22);
			this.menuSprzedazKontrahenta.Text = "Sprzedaż za okres wybranego kontrahenta";
			this.menuSprzedazKontrahenta.Click += new System.EventHandler(this.menuSprzedazKontrahenta_Click);
			// 
			// mnuSprzedazTowarow
			// 
			this.mnuSprzedazTowarow.Enabled = false;
			this.mnuSprzedazTowarow.Name = "mnuSprzedazTowarow";
			this.mnuSprzedazTowarow.Size = new System.Drawing.Size(317, 22);
			this.mnuSprzedazTowarow.Text = "Sprzedaż towarów dla wybranego kontrahenta";
			this.mnuSprzedazTowarow.Click += new System.EventHandler(this.mnuSprzedazTowarow_Click);
			// 
			// mnuZakupTowarow
			// 
			this.mnuZakupTowarow.Enabled = false;
			this.mnuZakupTowarow.Name = "mnuZakupTowarow";
			this.mnuZakupTowarow.Size = new System.Drawing.Size(317, 22);
			this.mnuZakupTowarow.Text = "Zakup towarów od wybranego dostawcy";
			this.mnuZakupTowarow.Click += new System.EventHandler(this.mnuZakupTowarow_Click);
			// 
			// MenuItem1
			// 
			this.MenuItem1.Name = "MenuItem1";
			this.MenuItem1.Size = new System.Drawing.Size(314, 6);
			// 
			// mnuNieRozliczonaSprzedaz
			// 
			this.mnuNieRozliczonaSprzedaz.Enabled = false;
			this.mnuNieRozliczonaSprzedaz.Name = "mnuNieRozliczonaSprzedaz";
			this.mnuNieRozliczonaSprzedaz.Size = new System.Drawing.Size(317, 22);
			this.mnuNieRozliczonaSprzedaz.Text = "Nierozliczona sprzedaż";
			this.mnuNieRozliczonaSprzedaz.Click += new System.EventHandler(this.mnuNieRozliczonaSprzedaz_Click);
			// 
			// mnuNieRozliczonaSprzedazDlaKontrahenta
			// 
			this.mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;
			this.mnuNieRozliczonaSprzedazDlaKontrahenta.Name = "mnuNieRozliczonaSprzedazDlaKontrahenta";
			this.mnuNieRozliczonaSprzedazDlaKontrahenta.Size = new System.Drawing.Size(317, 22);
			this.mnuNieRozliczonaSprzedazDlaKontrahenta.Text = "Nierozliczona sprzedaż dla kontrahenta";
			this.mnuNieRozliczonaSprzedazDlaKontrahenta.Click += new System.EventHandler(this.mnuNieRozliczonaSprzedazDlaKontrahenta_Click);
			// 
			// mnuNieRozliczoneZakupy
			// 
			this.mnuNieRozliczoneZakupy.Enabled = false;
			this.mnuNieRozliczoneZakupy.Name = "mnuNieRozliczoneZakupy";
			this.mnuNieRozliczoneZakupy.Size = new System.Drawing.Size(317, 22);
			this.mnuNieRozliczoneZakupy.Text = "Nierozliczone zakupy";
			this.mnuNieRozliczoneZakupy.Click += new System.EventHandler(this.mnuNieRozliczoneZakupy_Click);
			// 
			// mnuNieRozliczoneZakupyOdDostawcy
			// 
			this.mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;
			this.mnuNieRozliczoneZakupyOdDostawcy.Name = "mnuNieRozliczoneZakupyOdDostawcy";
			this.mnuNieRozliczoneZakupyOdDostawcy.Size = new System.Drawing.Size(317, 22);
			this.mnuNieRozliczoneZakupyOdDostawcy.Text = "Nierozliczone zakupy od dostawcy";
			this.mnuNieRozliczoneZakupyOdDostawcy.Click += new System.EventHandler(this.mnuNieRozliczoneZakupyOdDostawcy_Click);
			// 
			// MenuItem4
			// 
			this.MenuItem4.Name = "MenuItem4";
			this.MenuItem4.Size = new System.Drawing.Size(314, 6);
			// 
			// menuWykresObrotowKontahenta
			// 
			this.menuWykresObrotowKontahenta.Enabled = false;
			this.menuWykresObrotowKontahenta.Name = "menuWykresObrotowKontahenta";
			this.menuWykresObrotowKontahenta.Size = new System.Drawing.Size(317, 22);
			this.menuWykresObrotowKontahenta.Text = "Wykres obrotów kontrahenta";
			this.menuWykresObrotowKontahenta.Click += new System.EventHandler(this.menuWykresObrotowKontahenta_Click);
			// 
			// menuWykreskolowyobrotow
			// 
			this.menuWykreskolowyobrotow.Enabled = false;
			this.menuWykreskolowyobrotow.Name = "menuWykreskolowyobrotow";
			this.menuWykreskolowyobrotow.Size = new System.Drawing.Size(317, 22);
			this.menuWykreskolowyobrotow.Text = "Wykres obrotów kontrahenta wg towarów";
			this.menuWykreskolowyobrotow.Click += new System.EventHandler(this.menuWykreskolowyobrotow_Click);
			// 
			// MenuItem3
			// 
			this.MenuItem3.Name = "MenuItem3";
			this.MenuItem3.Size = new System.Drawing.Size(314, 6);
			// 
			// mnuKoperty
			// 
			this.mnuKoperty.Name = "mnuKoperty";
			this.mnuKoperty.Size = new System.Drawing.Size(317, 22);
			this.mnuKoperty.Text = "Nadruk na koperty";
			this.mnuKoperty.Click += new System.EventHandler(this.mnuKoperty_Click);
			// 
			// mnuKopertySer
			// 
			this.mnuKopertySer.Enabled = false;
			this.mnuKopertySer.Name = "mnuKopertySer";
			this.mnuKopertySer.Size = new System.Drawing.Size(317, 22);
			this.mnuKopertySer.Text = "Nadruk na koperty seryjny";
			this.mnuKopertySer.Click += new System.EventHandler(this.mnuKopertySer_Click);
			// 
			// mnuNadanie
			// 
			this.mnuNadanie.Enabled = false;
			this.mnuNadanie.Name = "mnuNadanie";
			this.mnuNadanie.Size = new System.Drawing.Size(317, 22);
			this.mnuNadanie.Text = "Wydruk potwierdzenia nadania (seryjny)";
			this.mnuNadanie.Click += new System.EventHandler(this.mnuNadanie_Click);
			// 
			// mnuEtykieta
			// 
			this.mnuEtykieta.Enabled = false;
			this.mnuEtykieta.Name = "mnuEtykieta";
			this.mnuEtykieta.Size = new System.Drawing.Size(317, 22);
			this.mnuEtykieta.Text = "Wydruk etykiety adresowej";
			this.mnuEtykieta.Click += new System.EventHandler(this.mnuEtykieta_Click);
			// 
			// czas
			// 
			this.czas.Interval = 10000;
			this.czas.Tick += new System.EventHandler(this.czas_Tick);
			// 
			// lblSzukaj
			// 
			this.lblSzukaj.Location = new System.Drawing.Point(5, 9);
			this.lblSzukaj.Name = "lblSzukaj";
			this.lblSzukaj.Size = new System.Drawing.Size(44, 23);
			this.lblSzukaj.TabIndex = 24;
			this.lblSzukaj.Text = "Szukaj";
			this.lblSzukaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSzukaj
			// 
			this.txtSzukaj.Location = new System.Drawing.Point(55, 9);
			this.txtSzukaj.Name = "txtSzukaj";
			this.txtSzukaj.Size = new System.Drawing.Size(213, 23);
			this.txtSzukaj.TabIndex = 23;
			this.txtSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
			this.txtSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
			this.txtSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
			this.txtSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
			// 
			// spliter
			// 
			this.spliter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.spliter.IsSplitterFixed = true;
			this.spliter.Location = new System.Drawing.Point(0, 0);
			this.spliter.Name = "spliter";
			// 
			// spliter.Panel1
			// 
			this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
			// 
			// spliter.Panel2
			// 
			this.spliter.Panel2.Controls.Add(this.cbTypKlienta);
			this.spliter.Panel2.Controls.Add(this.btReload);
			this.spliter.Panel2.Controls.Add(this.Grid);
			this.spliter.Panel2.Controls.Add(this.lblSzukaj);
			this.spliter.Panel2.Controls.Add(this.txtSzukaj);
			this.spliter.Size = new System.Drawing.Size(734, 461);
			this.spliter.SplitterDistance = 126;
			this.spliter.SplitterWidth = 1;
			this.spliter.TabIndex = 27;
			// 
			// panelPrzyciski
			// 
			this.panelPrzyciski.Controls.Add(this.btZestawienieZakupow);
			this.panelPrzyciski.Controls.Add(this.btZestawienie);
			this.panelPrzyciski.Controls.Add(this.btUzyj);
			this.panelPrzyciski.Controls.Add(this.btMinMax);
			this.panelPrzyciski.Controls.Add(this.btDodaj);
			this.panelPrzyciski.Controls.Add(this.btEdycja);
			this.panelPrzyciski.Controls.Add(this.btWydruki);
			this.panelPrzyciski.Controls.Add(this.btUsun);
			this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
			this.panelPrzyciski.Name = "panelPrzyciski";
			this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
			this.panelPrzyciski.TabIndex = 23;
			// 
			// btZestawienieZakupow
			// 
			this.btZestawienieZakupow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btZestawienieZakupow.Image = ((System.Drawing.Image)(resources.GetObject("btZestawienieZakupow.Image")));
			this.btZestawienieZakupow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btZestawienieZakupow.Location = new System.Drawing.Point(3, 258);
			this.btZestawienieZakupow.Name = "btZestawienieZakupow";
			this.btZestawienieZakupow.Size = new System.Drawing.Size(120, 45);
			this.btZestawienieZakupow.TabIndex = 24;
			this.btZestawienieZakupow.Text = "Zestawienie\r\nzakupów";
			this.btZestawienieZakupow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btZestawienieZakupow.Visible = false;
			this.btZestawienieZakupow.Click += new System.EventHandler(this.btZestawienieZakupow_Click);
			this.btZestawienieZakupow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btZestawienieZakupow_MouseDown);
			this.btZestawienieZakupow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btZestawienieZakupow_MouseUp);
			// 
			// btZestawienie
			// 
			this.btZestawienie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btZestawienie.Image = ((System.Drawing.Image)(resources.GetObject("btZestawienie.Image")));
			this.btZestawienie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btZestawienie.Location = new System.Drawing.Point(3, 207);
			this.btZestawienie.Name = "btZestawienie";
			this.btZestawienie.Size = new System.Drawing.Size(120, 45);
			this.btZestawienie.TabIndex = 23;
			this.btZestawienie.Text = "Zestawienie";
			this.btZestawienie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btZestawienie.Visible = false;
			this.btZestawienie.Click += new System.EventHandler(this.btZestawienie_Click);
			this.btZestawienie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btZestawienie_MouseDown);
			this.btZestawienie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btZestawienie_MouseUp);
			// 
			// cbTypKlienta
			// 
			this.cbTypKlienta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTypKlienta.FormattingEnabled = true;
			this.cbTypKlienta.Items.AddRange(new object[] {
			"Wszyscy",
			"Odbiorcy",
			"Dostawcy"});
			this.cbTypKlienta.Location = new System.Drawing.Point(274, 9);
			this.cbTypKlienta.Name = "cbTypKlienta";
			this.cbTypKlienta.Size = new System.Drawing.Size(161, 23);
			this.cbTypKlienta.TabIndex = 35;
			this.cbTypKlienta.SelectedIndexChanged += new System.EventHandler(this.cbTypKlienta_SelectedIndexChanged);
			// 
			// Grid
			// 
			this.Grid.AllowUserToAddRows = false;
			this.Grid.AllowUserToDeleteRows = false;
			this.Grid.AllowUserToResizeRows = false;
			this.Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
			this.colId,
			this.coliddok,
			this.colKod,
			this.colNazwa,
			this.colCzyNota,
			this.colUlica,
			this.colKodPoczt,
			this.colMiejscowosc,
			this.colNip,
			this.colPesel,
			this.colTel,
			this.colEmail,
			this.colKrs,
			this.colTyp_odbiorca,
			this.colTyp_dostawca,
			this.colCzyNotatka});
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.Location = new System.Drawing.Point(8, 38);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.Size = new System.Drawing.Size(587, 411);
			this.Grid.TabIndex = 0;
			this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
			this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
			this.Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
			this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
			this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
			this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
			this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
			this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
			this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
			this.Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
			// 
			// colId
			// 
			this.colId.DataPropertyName = "id";
			this.colId.HeaderText = "id";
			this.colId.MinimumWidth = 2;
			this.colId.Name = "colId";
			this.colId.ReadOnly = true;
			this.colId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colId.Visible = false;
			this.colId.Width = 2;
			// 
			// coliddok
			// 
			this.coliddok.DataPropertyName = "iddok";
			this.coliddok.HeaderText = "idsam";
			this.coliddok.MinimumWidth = 2;
			this.coliddok.Name = "coliddok";
			this.coliddok.ReadOnly = true;
			this.coliddok.Visible = false;
			this.coliddok.Width = 2;
			// 
			// colKod
			// 
			this.colKod.DataPropertyName = "kod";
			this.colKod.HeaderText = "Kod";
			this.colKod.Name = "colKod";
			this.colKod.ReadOnly = true;
			// 
			// colNazwa
			// 
			this.colNazwa.DataPropertyName = "nazwa";
			this.colNazwa.HeaderText = "Nazwa";
			this.colNazwa.Name = "colNazwa";
			this.colNazwa.ReadOnly = true;
			this.colNazwa.Width = 250;
			// 
			// colCzyNota
			// 
			this.colCzyNota.DataPropertyName = "czynota";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
			this.colCzyNota.DefaultCellStyle = dataGridViewCellStyle2;
			this.colCzyNota.HeaderText = "";
			this.colCzyNota.Name = "colCzyNota";
			this.colCzyNota.ReadOnly = true;
			this.colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colCzyNota.Width = 17;
			// 
			// colUlica
			// 
			this.colUlica.DataPropertyName = "ulica";
			this.colUlica.HeaderText = "Ulica";
			this.colUlica.Name = "colUlica";
			this.colUlica.ReadOnly = true;
			// 
			// colKodPoczt
			// 
			this.colKodPoczt.DataPropertyName = "kodpoczt";
			this.colKodPoczt.HeaderText = "Kod poczt.";
			this.colKodPoczt.Name = "colKodPoczt";
			this.colKodPoczt.ReadOnly = true;
			this.colKodPoczt.Width = 70;
			// 
			// colMiejscowosc
			// 
			this.colMiejscowosc.DataPropertyName = "miejscowosc";
			this.colMiejscowosc.HeaderText = "Miejscowość";
			this.colMiejscowosc.Name = "colMiejscowosc";
			this.colMiejscowosc.ReadOnly = true;
			this.colMiejscowosc.Width = 80;
			// 
			// colNip
			// 
			this.colNip.DataPropertyName = "nip";
			this.colNip.HeaderText = "NIP";
			this.colNip.Name = "colNip";
			this.colNip.ReadOnly = true;
			this.colNip.Width = 80;
			// 
			// colPesel
			// 
			this.colPesel.DataPropertyName = "pesel";
			this.colPesel.HeaderText = "PESEL";
			this.colPesel.Name = "colPesel";
			this.colPesel.ReadOnly = true;
			this.colPesel.Width = 70;
			// 
			// colTel
			// 
			this.colTel.DataPropertyName = "tel";
			this.colTel.HeaderText = "Telefon";
			this.colTel.Name = "colTel";
			this.colTel.ReadOnly = true;
			// 
			// colEmail
			// 
			this.colEmail.DataPropertyName = "email";
			this.colEmail.HeaderText = "E-mail";
			this.colEmail.Name = "colEmail";
			this.colEmail.ReadOnly = true;
			// 
			// colKrs
			// 
			this.colKrs.DataPropertyName = "krs";
			this.colKrs.HeaderText = "krs";
			this.colKrs.Name = "colKrs";
			this.colKrs.ReadOnly = true;
			this.colKrs.Visible = false;
			// 
			// colTyp_odbiorca
			// 
			this.colTyp_odbiorca.DataPropertyName = "typ_odbiorca";
			this.colTyp_odbiorca.HeaderText = "typ_odbiorca";
			this.colTyp_odbiorca.MinimumWidth = 2;
			this.colTyp_odbiorca.Name = "colTyp_odbiorca";
			this.colTyp_odbiorca.ReadOnly = true;
			this.colTyp_odbiorca.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colTyp_odbiorca.Visible = false;
			this.colTyp_odbiorca.Width = 2;
			// 
			// colTyp_dostawca
			// 
			this.colTyp_dostawca.DataPropertyName = "typ_dostawca";
			this.colTyp_dostawca.HeaderText = "typ_dostawca";
			this.colTyp_dostawca.MinimumWidth = 2;
			this.colTyp_dostawca.Name = "colTyp_dostawca";
			this.colTyp_dostawca.ReadOnly = true;
			this.colTyp_dostawca.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colTyp_dostawca.Visible = false;
			this.colTyp_dostawca.Width = 2;
			// 
			// colCzyNotatka
			// 
			this.colCzyNotatka.DataPropertyName = "czynotatka";
			this.colCzyNotatka.HeaderText = "czynotatka";
			this.colCzyNotatka.Name = "colCzyNotatka";
			this.colCzyNotatka.ReadOnly = true;
			this.colCzyNotatka.Visible = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 10000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// mnuKontekstowe
			// 
			this.mnuKontekstowe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuNotatka,
			this.mnuPasekSpawdz,
			this.mnuSprawdzPodatnikaVAT,
			this.mnuSprawdzPodatnikaVIES});
			this.mnuKontekstowe.Name = "mnuKontekstowe";
			this.mnuKontekstowe.Size = new System.Drawing.Size(248, 76);
			// 
			// mnuNotatka
			// 
			this.mnuNotatka.Name = "mnuNotatka";
			this.mnuNotatka.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			this.mnuNotatka.Size = new System.Drawing.Size(247, 22);
			this.mnuNotatka.Text = "Notatka";
			this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
			// 
			// mnuPasekSpawdz
			// 
			this.mnuPasekSpawdz.Name = "mnuPasekSpawdz";
			this.mnuPasekSpawdz.Size = new System.Drawing.Size(244, 6);
			this.mnuPasekSpawdz.Visible = false;
			// 
			// mnuSprawdzPodatnikaVAT
			// 
			this.mnuSprawdzPodatnikaVAT.Name = "mnuSprawdzPodatnikaVAT";
			this.mnuSprawdzPodatnikaVAT.Size = new System.Drawing.Size(247, 22);
			this.mnuSprawdzPodatnikaVAT.Text = "Sprawdź podatnika VAT";
			this.mnuSprawdzPodatnikaVAT.Visible = false;
			this.mnuSprawdzPodatnikaVAT.Click += new System.EventHandler(this.mnuSprawdzPodatnikaVAT_Click);
			// 
			// mnuSprawdzPodatnikaVIES
			// 
			this.mnuSprawdzPodatnikaVIES.Name = "mnuSprawdzPodatnikaVIES";
			this.mnuSprawdzPodatnikaVIES.Size = new System.Drawing.Size(247, 22);
			this.mnuSprawdzPodatnikaVIES.Text = "Sprawdź podatnika VIES - VAT EU";
			this.mnuSprawdzPodatnikaVIES.Visible = false;
			this.mnuSprawdzPodatnikaVIES.Click += new System.EventHandler(this.mnuSprawdzPodatnikaVIES_Click);
			// 
			// fListKontrahentow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(734, 461);
			this.Controls.Add(this.spliter);
			this.Icon = global::ZaldeVel.Properties.Resources.a2;
			this.Name = "fListKontrahentow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lista Kontrahentów";
			this.Activated += new System.EventHandler(this.fListKontrahentow_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fListKontrahentow_FormClosed);
			this.Load += new System.EventHandler(this.fListKontrahentow_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListKontrahentow_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListKontrahentow_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListKontrahentow_KeyPress);
			this.mnuWydruki.ResumeLayout(false);
			this.spliter.Panel1.ResumeLayout(false);
			this.spliter.Panel2.ResumeLayout(false);
			this.spliter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
			this.spliter.ResumeLayout(false);
			this.panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.mnuKontekstowe.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
