/*
 * Lists warehouse documents in a grid and runs every list action from the buttons, context menus,
 * function keys and typed text. NoweDane loads rows from the dok table for the types in
 * cTypDokZapytanieSelect.Magazynowe and the period picked in cbOkresy into ds_dane, binds them to
 * Grid, and keeps the current document selected across the reload. Szukaj filters that table in
 * memory through its DefaultView, and CellFormatting turns hidden date and flag columns into small
 * icons. Most actions read the id from the current grid row and hand it to a document, print, note
 * or envelope window. Two timers share the form's state: czas clears the typed search after a
 * pause, and timer1 polls for changed documents and reloads. The constructor has to fill cbOkresy
 * before the first load, and it sets czyMoznaSzukaj only after that load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Interop;
using System.Windows.Forms;
using ZaldeVel.Sprzedaz;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.CMR;
using System.Windows.Forms.Integration;
using ZaldeVel.Class.Okresy;

namespace ZaldeVel.Wz
{
internal partial class fListaWZ : System.Windows.Forms.Form
{
	/// <summary>
	/// True while the search text box has focus. While it is true, fListaWZ_KeyPress leaves
	/// keystrokes alone so the text box edits itself. While it is false, typing on the form or grid
	/// builds mSzukana.
	/// </summary>
	bool Sz;
	/// <summary>
	/// The table from the last NoweDane, with four empty image columns added. Grid is bound to it,
	/// and Szukaj sets its DefaultView.RowFilter, so grid rows are the filtered view and not the
	/// whole table.
	/// </summary>
	System.Data.DataTable ds_dane;
	/// <summary>
	/// Created lazily in JakiTyp. The first pierwszyRekord call on the null field throws, and the
	/// catch then builds and fills the list.
	/// </summary>
	cTypDok typyDokumentow;
	/// <summary>
	/// Time of the last data load. timer1_Tick compares it with the newest change time in the
	/// database to decide whether to reload.
	/// </summary>
	System.DateTime aktualnyCzas;
	/// <summary>
	/// Stays false until the constructor has loaded data. Filling cbOkresy raises
	/// SelectedIndexChanged, and this flag keeps that event from saving the period and loading a
	/// second time.
	/// </summary>
	private bool czyMoznaSzukaj;
    /// <summary>
    /// Id of the row that was current after the last key or mouse release in the grid. Grid_Sorted
    /// uses it to put the cursor back on the same document after a column sort.
    /// </summary>
    private int zaznaczonyIdPrzedSortowaniem;
    /// <summary>
    /// Prefix for every per-user setting this form stores: "LWZ_columns" for column widths,
    /// "minmaxLWZ" for the button panel state, "okresyLWZ" for the chosen period, plus the window
    /// position kept by ObslugaFormy.
    /// </summary>
    private const string nazwaFormy = "LWZ";
	/// <summary>
	/// Search text built one keystroke at a time while the grid has focus. lbSzukaj only mirrors
	/// it, and lbSzukaj_KeyUp copies edits made in the box back into it.
	/// </summary>
	private string mSzukana = "";

	internal fListaWZ()
	{
		InitializeComponent();
		Cursor.Current = Cursors.WaitCursor;
		// Must run before NoweDane, because NoweDane turns cbOkresy.SelectedValue into the period
		// clause of its query.
		WczytanieOkresowDoComboBox();
		NoweDane();
		StylTabeli();
		// Set only after the first load. Any SelectedIndexChanged raised while the combo was
		// filled has already returned early.
		czyMoznaSzukaj = true;
		// Lets the form's KeyDown and KeyPress handlers see keys before the focused control. This
		// is how function keys and typed search text work wherever focus sits.
		KeyPreview = true;
		Cursor.Current = Cursors.WaitCursor;
	}

	/// <summary>
	/// Reloads the list from the database and reselects a document. With idD above 0 that id is
	/// selected. Otherwise the id of the current row before the reload is kept, so a refresh does
	/// not move the user. Odswiez, the reload button, the period combo, delete and the change poll
	/// all come through here.
	/// </summary>
	public void NoweDane(int idD = 0)
	{
		Cursor.Current = Cursors.WaitCursor;
		OleDbDataAdapter da = new OleDbDataAdapter();
		string okres = "";
		// The period id chosen in the combo becomes a date clause on the wyst column. The clause
		// is concatenated as returned right after the type list in the WHERE text.
		cOkresy okresy = new cOkresy("wyst");
		okres = okresy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

		string zapytanie;
		// The two queries return the same columns in different SQL dialects: if/CONCAT for MySQL
		// and IIf/& for the other engine. datadok gets one 'D' when the document is the source of
		// a typ=0 link in powiazanie and one more when it is the target of a typz=0 link. For
		// example, a source-only document gets "D", one on both sides gets "DD", and an unlinked
		// one gets "". czynotatka is "N" only for a non-empty note.
		if (mDanePodstawowe.MySql == 1)
			zapytanie = "select  dok.id,  nazwa, "
				+ "if(notatka<>'','N','') as czynotatka, "
				+ "wyst as data, indeks, nazwak as kontrahent,  concat(nip2,nip) as nip,  netto, brutto, pesel,  typ, datadruk,  dataemail, CONCAT (if( EXISTS ( "
				+ "SELECT 1 "
				+ "  FROM powiazanie "
				+ " WHERE dok_id = dok.id and typ=0"
				+ ") ,'D',''), if( EXISTS ( "
				+ "SELECT 1 "
				+ "  FROM powiazanie "
				+ " WHERE dokz_id = dok.id and typz=0"
				+ ") ,'D','') ) "
				+ " as datadok  from dok   "
				+ " where typ in (" + cTypDokZapytanieSelect.Magazynowe + ") " + okres + "  "
				+ "  order by dok.wyst desc, dok.id desc, nr desc " + "  "
				;
		else
			zapytanie = "select  id, nazwa, "
				+ "IIf([notatka]<>'','N','') as czynotatka, "
				+ "wyst as data, indeks, nazwak as kontrahent,  (nip2 & dok.nip) as nip, netto, brutto, pesel, typ, datadruk,  dataemail ,  ("
				+ "IIf(EXISTS (SELECT 1 "
				+ "  FROM powiazanie "
				+ " WHERE dok_id = dok.id AND typ=0) ,'D','') & IIf(EXISTS (SELECT 1 "
				+ "  FROM powiazanie "
				+ " WHERE dokz_id = dok.id AND typz=0) ,'D','')) as datadok  from dok   "
				+ " where typ in (" + cTypDokZapytanieSelect.Magazynowe + ") " + okres + "  "
				+ "  order by dok.wyst desc, dok.id desc, nr desc " + "  "
				;

		// The poll mark is the moment of this load; a search only filters the loaded rows.
		aktualnyCzas = DateTime.Now;
		// Replaces the table, so any RowFilter on the old view is lost here and set again by
		// Szukaj below.
		ds_dane = mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);

		// These columns match the DataPropertyName of the grid's four image columns, so those
		// columns bind to something. Their values stay DBNull, and Grid_CellFormatting supplies
		// the images when each cell is drawn.
		this.ds_dane.Columns.Add("czydok", typeof(Image));
		this.ds_dane.Columns.Add("czydruk", typeof(Image));
		this.ds_dane.Columns.Add("czyemail", typeof(Image));
		this.ds_dane.Columns.Add("czynota", typeof(Image));
		// The current id is read before the grid is rebound to the new table, because after
		// rebinding the old current row is gone. When the grid is empty, CurrentRow is null and
		// the exception is swallowed, so dok stays 0 and nothing is reselected.
		int dok = 0;
		if (idD > 0)
			dok = idD;
		else
		{
			try
			{
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					dok = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
			catch
			{
			}
		}

		// Binding first and then calling Szukaj applies the text in lbSzukaj to the new table's
		// view, so the visible rows keep matching the search box after a reload.
		Grid.DataSource = ds_dane;
		Szukaj();
		// Walks the visible rows for the wanted id. If a filter hides the document or it no longer
		// exists, the loop finds nothing and the grid keeps its default position. The first row is
		// deselected so that only the found row stays highlighted. Any exception from scrolling it
		// into view is ignored, and the selection still holds.
		if (dok > 0)
		{
			var grid = Grid;
			int i = 0;
			int limit = grid.RowCount;
			for (i = 0; i <= limit - 1; i++)
			{
				if (Convert.ToInt32(grid.Rows[i].Cells["colId"].Value) == dok)
				{
					grid.Rows[0].Selected = false;
					grid.Rows[i].Selected = true;
					grid.CurrentCell = grid.Rows[i].Cells["colNazwa"];
					try
					{
						grid.FirstDisplayedScrollingRowIndex = i;
					}
					catch
					{
					}
					break;
				}
			}
		}

		// The designer gave colCzyEmail the string "null" and colCzyNota an image as their
		// NullValue. Clearing all four makes a cell with no icon draw empty, which also matters
		// for the DBNull handling at the end of Grid_CellFormatting.
		Grid.Columns["colCzyDruk"].DefaultCellStyle.NullValue = null; // pozwala na wstawienie null'a
		Grid.Columns["colCzyEmail"].DefaultCellStyle.NullValue = null; // pozwala na wstawienie null'a
		Grid.Columns["colCzyDok"].DefaultCellStyle.NullValue = null; // pozwala na wstawienie null'a
		Grid.Columns["colCzyNota"].DefaultCellStyle.NullValue = null; // pozwala na wstawienie null'a
        Grid.EnableDoubleBuffering();
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Opens the print menu just below the button that raised the event. The designer also wires
	/// the form's own Click to this handler, and in that case the menu opens relative to the form.
	/// </summary>
	private void btDrukuj_Click(object sender, System.EventArgs e)
	{
		System.Drawing.Point p = new System.Drawing.Point(-20, 42);
		menuWydruki.Show((Control)sender, p);
	}

	private void btDodaj_Click(object sender, System.EventArgs e)
	{
		DodajWz();
	}

	/// <summary>
	/// Looks up the id of the type with abbreviation "WZ" and opens an empty document window of
	/// that type. Unlike EdytujC, it passes no MdiParent and no back reference to this list.
	/// </summary>
	private void DodajWz()
	{
		cTypDok typDok = new cTypDok("WZ");
		int idTyp = typDok.id;
		ZaldeVel.Sprzedaz.fDokument fNowe = new ZaldeVel.Sprzedaz.fDokument{Wywolanie = 3, Typ = idTyp};
		fNowe.Show();
		fNowe.Focus();
		fNowe.Odpal();
	}

	private void btUsun_Click(object sender, System.EventArgs e)
	{
		UsunC();
	}

	/// <summary>
	/// Deletes the current document after a yes/no question. It does nothing on an empty grid or a
	/// row whose id is 0. The list is reloaded only when cDok.Usun reports true, so a refused
	/// delete leaves the grid as it was.
	/// </summary>
	private void UsunC()
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == System.Windows.Forms.DialogResult.Yes)
		{
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			if (dok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
				NoweDane();
		}
	}

	/// <summary>
	/// Public way for other windows, such as the document window that gets Wywolanie_wz = this, to
	/// reload the list and select a given document.
	/// </summary>
	public void Odswiez(int idD = 0)
	{
		NoweDane(idD);
	}

	private void btEdycja_Click(object sender, System.EventArgs e)
	{
		EdytujC();
	}

	/// <summary>
	/// Opens fZaliczka modally for the current row's id and reloads the list once it closes, so any
	/// change shows up right away.
	/// </summary>
	private void EdytujZAL()
	{
		fZaliczka wZal = new fZaliczka(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 1);
		wZal.ShowDialog();
		Odswiez();
	}

	/// <summary>
	/// Opens the current document in fDokument as a child of the main MDI window, with this list as
	/// Wywolanie_wz. It returns on an empty grid or id 0. Odpal is called after Show, on the window
	/// that is already displayed.
	/// </summary>
	private void EdytujC()
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		cTypDok typy = new cTypDok(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colTyp"].Value));
		cDok dok = new cDok();
		dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

        ZaldeVel.Sprzedaz.fDokument fNowe = new ZaldeVel.Sprzedaz.fDokument{Wywolanie = 3, Wywolanie_wz = this, MdiParent = mDanePodstawowe._MDI, ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)};
        fNowe.Show();
        fNowe.Odpal();
        fNowe.Focus();
    }

	/// <summary>
	/// Builds a print of the current document and shows it in a child preview window only when
	/// Podglad returns true.
	/// </summary>
	private void mnuPodglad_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
		if (wWZ.Podglad() == true)
			(new WpfChildForm(wWZ, "Wydruk", "wz")   {MdiParent = mDanePodstawowe._MDI}).Show();
	}

	/// <summary>
	/// Opens a WPF window from WinForms. WindowInteropHelper makes the MDI main window its owner,
	/// and EnableModelessKeyboardInterop lets the modeless WPF window receive keyboard input
	/// through the WinForms message loop.
	/// </summary>
	private void mnuSprzedazZaOkres_Click(object sender, System.EventArgs e)
	{
		ZaldeVel.Sprzedaz.fwSprzedazWPF F;
		F = new ZaldeVel.Sprzedaz.fwSprzedazWPF(0);
		var helper = new WindowInteropHelper(F);

		helper.Owner = mDanePodstawowe._MDI.Handle;
		ElementHost.EnableModelessKeyboardInterop(F);
		F.Show();
	}

	private void mnuDrukujDokument_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
		wWZ.Drukuj();
	}

	/// <summary>
	/// Sets one filter across nip, pesel, nazwa and kontrahent with a substring LIKE. For example,
	/// "ab" gives " (nip like '%ab%' or pesel like '%ab%' or nazwa like '%ab%' or kontrahent like
	/// '%ab%')". Any failure, including a null ds_dane, is swallowed and the previous filter stays.
	/// timer1 is started either way.
	/// </summary>
	private void Szukaj()
	{
		try
		{
			var widok = ds_dane.DefaultView;
			{
				string szukany = ZabezpieczTekstFiltra(lbSzukaj.Text);
				string textzapytania = " (nip like '%" + szukany + "%' or pesel like '%" + szukany + "%' or nazwa like '%" + szukany + "%' or kontrahent like '%" + szukany + "%')";
				widok.RowFilter = textzapytania;
			}
		}
		catch
		{
		}
		// Filtering also restarts the change-polling timer.
		timer1.Start();
	}

	/// <summary>
	/// Makes user text literal inside a DataView LIKE expression. [, ], * and % are wrapped in
	/// brackets, and an apostrophe is doubled so it cannot end the quoted string. For example,
	/// "50%" becomes "50[%]" and "d'or" becomes "d''or". Null input gives an empty string.
	/// </summary>
	private static string ZabezpieczTekstFiltra(string tekst)
	{
		StringBuilder wynik = new StringBuilder();
		foreach (char znak in tekst ?? "")
		{
			if (znak == '[' || znak == ']' || znak == '*' || znak == '%')
				wynik.Append('[').Append(znak).Append(']');
			else if (znak == '\'')
				wynik.Append("''");
			else
				wynik.Append(znak);
		}
		return wynik.ToString();
	}

	/// <summary>
	/// Double-click edits only when allowed. On a LAN install a non-admin needs bit 4 of p_WZ,
	/// while admins and non-LAN installs always may. For example, p_WZ = 6 gives 6 &amp; 4 = 4, so
	/// the document opens; p_WZ = 2 gives 0, so nothing happens.
	/// </summary>
	private void Grid_DoubleClick(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		if (mDanePodstawowe.LAN == 1)
		{
			if (mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_WZ & 4) == 4)
					EdytujC();
			}
			else
				// jeżeli LAN i ADMIN
				EdytujC();
		}
		else
			// jeżeli nie LAN
			EdytujC();
	}

	private void menuKopia_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
		wWZ.DrukujKopie();
	}

	/// <summary>
	/// Runs after the constructor has already loaded the data. It restores the window position and
	/// size, icons and the collapsed or expanded button panel. It then sets menu items from licence
	/// flags and finally from LAN user rights, so the rights applied last override the licence
	/// settings.
	/// </summary>
	private void fListaWZ_Load(object sender, System.EventArgs e)
	{
        // Odczytanie pozycji okna
        ObslugaFormy fObsluga = new ObslugaFormy(this, nazwaFormy);
        fObsluga.OdczytaniePozycji();

        UstawMinimalnyRozmiarOkna();
        IkonyNaPrzyciskach();
        MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

		// Resets the polling mark to the moment the form is shown.
		aktualnyCzas = DateTime.Now;
		menuKopia.Visible = true;

		// PDF export and e-mail are enabled only when PRO is 1.
		if (mDanePodstawowe.PRO == 1)
		{
			mnuWyslij.Enabled = true;
			mnuDoPdf.Enabled = true;
		}
		else
		{
			mnuDoPdf.Enabled = false;
			mnuWyslij.Enabled = false;
		}
		// Without PROPLUS, the serial and address items are disabled and get " (w Pro+)" added to
		// their text, unless MF is 2. mnuWz and mnuWZNaPodstawie get the suffix but stay enabled.
		if (mDanePodstawowe.PROPLUS > 0)
		{
			mnuDrukowanieSeryjne.Enabled = true;
			mnuKopertySer.Enabled = true;
			mnuNadanie.Enabled = true;
			mnuEtykieta.Enabled = true;
			mnuWz.Enabled = true;
			mnuWZNaPodstawie.Enabled = true;
		}
		else
		{
			mnuDrukowanieSeryjne.Enabled = false;
			mnuDrukowanieSeryjne.Text = mnuDrukowanieSeryjne.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
			mnuKopertySer.Enabled = false;
			mnuKopertySer.Text = mnuKopertySer.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
			mnuNadanie.Enabled = false;
			mnuNadanie.Text = mnuNadanie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
			mnuEtykieta.Enabled = false;
			mnuEtykieta.Text = mnuEtykieta.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
			mnuWz.Enabled = true;
			mnuWz.Text = mnuWz.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
			mnuWZNaPodstawie.Enabled = true;
			mnuWZNaPodstawie.Text = mnuWZNaPodstawie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
		}
		if (mDanePodstawowe.modulCMR > 0)
		{
			mnuPasekCMR.Visible = true;
			mnuCMR.Visible = true;
			mnuPotwierdzenieWywozuNaPodstawie.Visible = true;
		}
		else
		{
			mnuPasekCMR.Visible = false;
			mnuCMR.Visible = false;
            mnuPotwierdzenieWywozuNaPodstawie.Visible = false;
		}

        // A LAN user who is not admin starts with every create, edit and delete action off. Bit 2
        // of p_WZ, p_SPRZEDAZ and p_CMR turns back on the add actions of each area, bit 4 of p_WZ
        // allows editing and bit 8 allows deleting. For example, p_WZ = 10 (8 | 2) enables add and
        // delete but not edit.
        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) {
			btEdycja.Enabled = false;
			btUsun.Enabled = false;
			btDodaj.Enabled = false;
            mnuWZNaPodstawie.Enabled = false;
            mnuWz.Enabled = false;
            menuFakturaVatNaPodstawie.Enabled = false;
            mnuWdtNaPodstawie.Enabled = false;
			menuProformaNaPodstawie.Enabled = false;
            mnuFakturaWalutowaNaPodstawie.Enabled = false;
            mnuCMR.Enabled = false;

			if ((mDanePodstawowe.p_WZ & 2) == 2) {
				btDodaj.Enabled = true;
                mnuWZNaPodstawie.Enabled = true;
                mnuWz.Enabled = true;
			}
			if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
			{
				menuFakturaVatNaPodstawie.Enabled = true;
                mnuWdtNaPodstawie.Enabled = true;
                menuProformaNaPodstawie.Enabled = true;
                mnuFakturaWalutowaNaPodstawie.Enabled = true;
			}
			if ((mDanePodstawowe.p_CMR & 2) == 2)
			{
				mnuCMR.Enabled = true;
			}
			if ((mDanePodstawowe.p_WZ & 4) == 4)
				btEdycja.Enabled = true;
			if ((mDanePodstawowe.p_WZ & 8) == 8)
				btUsun.Enabled = true;
		}
		if (mDanePodstawowe.NotatkiNaLiscieWZ == true)
			Grid.Columns["colCzyNota"].Visible = true;
		else
			Grid.Columns["colCzyNota"].Visible = false;
	}

    /// <summary>
    /// Replaces the designer images with icons from cFunkcje.Icona. The MouseDown and MouseUp
    /// handlers below switch each button between these icons and the "2" variants while it is
    /// pressed.
    /// </summary>
    private void IkonyNaPrzyciskach() {
		btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        btWiecej.Image = cFunkcje.Icona("icon_wiecej");
		btEdycja.Image = cFunkcje.Icona("icon_edytuj");
		btUsun.Image = cFunkcje.Icona("icon_usun");
		btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
    }

    /// <summary>
    /// Enlarges a window restored too small, with sizes scaled for DPI. For example, at scale 1.5 a
    /// width of 300 or less becomes 900 and a height of 75 or less becomes 750.
    /// </summary>
    private void UstawMinimalnyRozmiarOkna()
    {
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (Width <= (int)(200f * scaleFactor))
            Width = (int)(600f * scaleFactor);
        if (Height <= (int)(50f * scaleFactor))
            Height = (int)(500f * scaleFactor);
    }

	private void mnuDrukujOK_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
        wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
        wWZ.DrukujOryginalKopie();
	}

    /// <summary>
    /// Applies optional row striping, hides the technical columns and restores column widths saved
    /// by fListaWZ_FormClosed in the form "colNazwa:120;colData:70". An entry without a colon, with
    /// an unknown column name or with a non-numeric width throws and is skipped. An empty setting
    /// leaves the designer widths.
    /// </summary>
    private void StylTabeli()
    {
        if (mDanePodstawowe.KolowanieTabeli)
            Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
		Grid.Columns["colId"].Visible = false;
		Grid.Columns["colPesel"].Visible = false;
		Grid.Columns["colTyp"].Visible = false;


		//kolumny- szerokosci
		string columnsWidthsString = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
		if (columnsWidthsString != "")
		{
			foreach (string s in columnsWidthsString.Split(';'))
			{
				string[] columnSplit = s.Split(':');
				try
				{
					Grid.Columns[columnSplit[0]].Width = Convert.ToInt32(columnSplit[1]);
				}
				catch { }
			}
		}
	}

    private void mnuDoPdf_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		wDokumentWzWPF wFakPdf = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
		wFakPdf.Pdf();
	}

	/// <summary>
	/// Fires 10 s after the last keypress, because fListaWZ_KeyPress restarts czas on every key. It
	/// then turns itself off, so it acts once per pause. Setting lbSzukaj.Text does not call
	/// Szukaj, since the box has no TextChanged handler, so the row filter stays until the next
	/// search or reload.
	/// </summary>
	private void czas_Tick(object sender, System.EventArgs e)
	{
		if (mDanePodstawowe.PamietajWyszukiwanie == false)
		{
			mSzukana = "";
			lbSzukaj.Text = "";
		}

		czas.Enabled = false;
	}

	private void btWiecej_Click(object sender, System.EventArgs e)
	{
		System.Drawing.Point p = new System.Drawing.Point(-20, 42);
		menuDokumenty.Show((Control)sender, p);

	}

	/// <summary>
	/// E-mail is attempted only when the company data has a sender address. Otherwise the user is
	/// told to set up SMTP.
	/// </summary>
	private void mnuWyslij_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		cFirma frm = new cFirma();
		if (!string.IsNullOrEmpty(frm.emailFrom))
		{
			wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			wWZ.Email();
		}
		else
			cFunkcje.OknoWiadomosciBlad("Nie można wysłać wiadomości. Proszę ustawić parametry SMTP w danych firmy.");
	}

	/// <summary>
	/// Fills an envelope form from the current document and shows it as an MDI child. Only an empty
	/// grid is checked here, not an id of 0.
	/// </summary>
	private void mnuNadruknakoperte_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		fKoperta f = new fKoperta();
		cDok dok = new cDok();
		dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
		f.Przepisz(dok);
		f.MdiParent = mDanePodstawowe._MDI;
		f.Show();
	}

	/// <summary>
	/// Every click restarts timer1, which postpones the next change poll by a full interval while
	/// the user is working. The right-click menu opens only when PRO is 1, at the pointer position,
	/// and its items act on Grid.CurrentRow.
	/// </summary>
	private void Grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		timer1.Stop();
		timer1.Start();
		if (mDanePodstawowe.PRO == 1)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
				menuOplac.Show((Control)sender, p);
			}
		}
	}

	/// <summary>
	/// Shared by the form, through KeyPreview, and by the grid. Each function key applies the same
	/// LAN rights as the buttons: F2 needs bit 2, F4 bit 4 and F8 bit 8 of p_WZ. F4 and F8 return
	/// early when the loaded table, not the filtered grid, has no rows. F5 to F7 are caught but do
	/// nothing.
	/// </summary>
	private void fListaWZ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
			case System.Windows.Forms.Keys.F2:
				{
					e.Handled = true;
					if (mDanePodstawowe.LAN == 1)
					{
						if (mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_WZ & 2) == 2)
								DodajWz();
						}
						else
							DodajWz();
					}
					else
						DodajWz();
					break;
				}
			case System.Windows.Forms.Keys.F3:
				{
					e.Handled = true;
					// The document menu opens relative to whichever control raised the event, so
					// its position depends on whether the form or the grid had the key.
					System.Drawing.Point p = new System.Drawing.Point(-20, 42);
					menuDokumenty.Show((Control)sender, p);
					break;
				}
			case System.Windows.Forms.Keys.F4:
				{
					e.Handled = true;
					if (ds_dane.Rows.Count < 1)
						return;
					if (mDanePodstawowe.LAN == 1)
					{
						if (mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_WZ & 4) == 4)
								EdytujC();
						}
						else
							// jeżeli LAN i ADMIN
							EdytujC();
                    } else
                        // jeżeli nie LAN
                        EdytujC();
						break;
				}
			case System.Windows.Forms.Keys.F8:
				{
					if (ds_dane.Rows.Count < 1)
						return;
					if (mDanePodstawowe.LAN == 1)
					{
						if (mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_WZ & 8) == 8)
								UsunC();
						}
						else
							// jeżeli LAN i ADMIN
							UsunC();
					}
					else
						// jeżeli nie LAN
						UsunC();
					e.Handled = true;
					break;
				}
			case System.Windows.Forms.Keys.F12:
				{
					// The print menu is always placed relative to btDrukuj, whatever control had
					// focus.
					System.Drawing.Point p = new System.Drawing.Point {X = -20, Y = 42};
					menuWydruki.Show(btDrukuj, p);
					e.Handled = true;
					break;
				}
			case System.Windows.Forms.Keys.F5:
				break;
			case System.Windows.Forms.Keys.F6:
				break;
			case System.Windows.Forms.Keys.F7:
				{
					break;
				}
		}
		// Ctrl+N and Ctrl+P are checked after the switch, so they work alongside the function
		// keys. Ctrl+P builds the same preview as the print menu.
		if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
		{
			e.Handled = true;
			OtworzNotatke();
		}
		if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
		{
			e.Handled = true;
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			if (wWZ.Podglad() == true)
				(new WpfChildForm(wWZ, "Wydruk", "wz")
                   {MdiParent = mDanePodstawowe._MDI}).Show();
		}
	}

	/// <summary>
	/// Type-to-search on the grid. Each key restarts the czas timer, and while the search box is
	/// not focused, printable characters are appended to mSzukana, copied to lbSzukaj and applied
	/// at once. For example, with "ab", typing 'c' searches "abc". Both '.' and Backspace (8)
	/// remove the last character, so a dot cannot be searched this way.
	/// </summary>
	private void fListaWZ_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		czas.Enabled = false;
		czas.Enabled = true;

		if (Sz == false)
		{
			if (e.KeyChar == '.')
			{
				if (mSzukana.Length > 0)
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				lbSzukaj.Text = mSzukana;
				Szukaj();
				e.Handled = true;
				return;
			}
			if (e.KeyChar == 8)
			{
				if (mSzukana.Length > 0)
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				lbSzukaj.Text = mSzukana;
				Szukaj();
				e.Handled = true;
				return;
			}
			// Escape (27) is left unhandled, and Enter is skipped by the next condition, so both
			// go on to their normal handling.
			if (e.KeyChar == 27)
				return;
			if (e.KeyChar != '\r')
			{
				// Other control characters are marked handled and never reach the search text.
				if (char.IsControl(e.KeyChar))
				{
					if (e.KeyChar != 'S')
						e.Handled = true;
					return;
				}
				char znak = e.KeyChar;
				mSzukana += znak.ToString();
				lbSzukaj.Text = mSzukana;
				Szukaj();
				e.Handled = true;
			}
		}
	}

	private void lbSzukaj_Leave(object sender, System.EventArgs e)
	{
		Sz = false;
	}

	private void lbSzukaj_Enter(object sender, System.EventArgs e)
	{
		Sz = true;
	}

	/// <summary>
	/// Copies what the user typed in the box into mSzukana so that later grid typing continues from
	/// it, and filters on every key release except Enter.
	/// </summary>
	private void lbSzukaj_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode != Keys.Enter)
		{
			mSzukana = lbSzukaj.Text;
			Szukaj();
		}
	}

	private void mnuEtykieta_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		fEtykieta f = new fEtykieta();
		cDok dok = new cDok();
		dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
		f.Przepisz(dok);
		f.MdiParent = mDanePodstawowe._MDI;
		f.Show();
	}

	/// <summary>
	/// Gathers the ids of the selected rows, separated by semicolons, for example "12;15;20", and
	/// prints them as one series. The loop bound is the table's row count while the index addresses
	/// grid rows, and any exception ends the loop but keeps the ids gathered so far. Nothing is
	/// printed when no row is selected.
	/// </summary>
	private void mnuDrukSer_Click(object sender, System.EventArgs e)
	{
		int I = 0;
		string rekordy = "";
		try
		{
			for (I = 0; I <= ds_dane.Rows.Count - 1; I++)
			{
				if (Grid.Rows[I].Selected == true)
				{
					if (rekordy != "")
						rekordy += ";" + Convert.ToInt32(Grid.Rows[I].Cells["colId"].Value).ToString();
					else
						rekordy = Convert.ToInt32(Grid.Rows[I].Cells["colId"].Value).ToString();
				}
			}
		}
		catch
		{
		}
		if (rekordy != "")
		{
			wDokumentWzWPF fakPdf = new wDokumentWzWPF(rekordy, "wz");
			fakPdf.DrukujS();
		}
	}

	/// <summary>
	/// Builds one envelope per selected document and shows them in a preview window.
	/// </summary>
	private void mnuKopertySer_Click(object sender, System.EventArgs e)
	{
		int I = 0;
		string rekordy = "";
		try
		{
			for (I = 0; I <= ds_dane.Rows.Count - 1; I++)
			{
				if (Grid.Rows[I].Selected == true)
					rekordy += (rekordy != "" ? ";" : "") + Convert.ToInt32(Grid.Rows[I].Cells["colId"].Value).ToString();
			}
		}
		catch
		{
		}
		int id = 0;
        string[] rekordA;
        try {
			{
				cDok dok = new cDok();
				rekordA = rekordy.Split(';');
				// When no row was selected, rekordy is "" and Split gives one empty entry, so
				// nothing is built.
				if (string.IsNullOrEmpty(rekordA[0]) == false)
				{
                    DanePaczka[] kop = new DanePaczka[rekordA.Length];
                    for (I = 0; I <= rekordA.Length - 1; I++)
					{
						id = Convert.ToInt32(rekordA[I]);
						dok.CzyJestDokumentPoId(id);
						// The address comes from the separate recipient when one is set, and from
						// the contractor otherwise. An error on one document is shown and the loop
						// goes on to the next.
						try
						{
                            kop[I] = new DanePaczka();
                            if (!string.IsNullOrEmpty(dok.odbiorca))
							{
                                kop[I].Adresat = dok.odbiorca;
                                kop[I].Adresat2 = dok.odbiorca2;
                                kop[I].Adres = dok.ulicaPelnaOdbiorca;
                                kop[I].Kod = dok.kodPocztowyOdbiorca;
                                kop[I].Miasto = dok.miejscowoscOdbiorca;
							}
							else
							{
                                kop[I].Adresat = dok.nazwaKontrahent;
                                kop[I].Adresat2 = "";
                                kop[I].Adres = dok.ulicaPelna;
                                kop[I].Kod = dok.kodPocztowy;
                                kop[I].Miasto = dok.miasto;
							}
						}
						catch (Exception ex)
						{
							cFunkcje.OknoWiadomosciBlad(ex.Message);
						}
                    }
                    wKopertaWPF wdruk = new wKopertaWPF(kop, "koperta");
					wdruk.Drukuj(cWydrukTyp.TYP_PODGLAD);

					((new WpfChildForm(wdruk, "Wydruk", "koperta")
                        {MdiParent = mDanePodstawowe._MDI})).Show();
                }
            }
        } catch (Exception ex) {
			cFunkcje.OknoWiadomosciBlad(ex.Message);
			mDanePodstawowe.oSettings.Zapisz("drukkop", "", mDanePodstawowe.idUzytkownik);
			mDanePodstawowe.oSettings.SaveWriter();
		}
	}

	/// <summary>
	/// Swaps in the pressed-state icon while the mouse button is down. The matching MouseUp handler
	/// restores the normal icon. The other buttons follow the same pattern.
	/// </summary>
	private void btDodaj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
	}

	private void btDodaj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btDodaj.Image = cFunkcje.Icona("icon_dodaj");
	}

	private void Button1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btWiecej.Image = cFunkcje.Icona("icon_wiecej");
	}

	private void Button1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btWiecej.Image = cFunkcje.Icona("icon_wiecej2");
	}

	private void btEdycja_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
	}

	private void btEdycja_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btEdycja.Image = cFunkcje.Icona("icon_edytuj");
	}

	private void btUsun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btUsun.Image = cFunkcje.Icona("icon_usun2");
	}

	private void btUsun_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btUsun.Image = cFunkcje.Icona("icon_usun");
	}

	private void btDrukuj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
	}

	private void btDrukuj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
	}

	/// <summary>
	/// Passes both the recipient and the contractor address to the dispatch confirmation window,
	/// then fills its editable boxes from the recipient when one is set and from the contractor
	/// otherwise. The window is owned by the MDI main window in the same way as the other WPF
	/// windows.
	/// </summary>
	private void mnuNadanie_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		fPotwierdzenieNadaniaWPF f = new fPotwierdzenieNadaniaWPF();
		cDok dok = new cDok();
		dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
		f.Odbiorca = dok.odbiorca;
		f.Odbiorca2 = dok.odbiorca2;
		f.UlicaOd = dok.ulicaPelnaOdbiorca;
		f.KodPocztowyOd = dok.kodPocztowyOdbiorca;
		f.MiejscowoscOd = dok.miejscowoscOdbiorca;
		f.Kontrahent = dok.nazwaKontrahent;
		f.Ulica = dok.ulicaPelna;
		f.KodPocztowy = dok.kodPocztowy;
		f.Miejscowosc = dok.miasto;
		if (!string.IsNullOrEmpty(dok.odbiorca))
		{
			f.txtOdbiorca.Text = dok.odbiorca;
			f.txtOdbiorca2.Text = dok.odbiorca2;
			f.txtUlO.Text = dok.ulicaPelnaOdbiorca;
			f.txtKodPocztowyO.Text = dok.kodPocztowyOdbiorca;
			f.txtMiastoO.Text = dok.miejscowoscOdbiorca;
		}
		else
		{
			f.txtOdbiorca.Text = dok.nazwaKontrahent;
			f.txtUlO.Text = dok.ulicaPelna;
			f.txtKodPocztowyO.Text = dok.kodPocztowy;
			f.txtMiastoO.Text = dok.miasto;
		}
		var helper = new WindowInteropHelper(f);

		helper.Owner = mDanePodstawowe._MDI.Handle;
		ElementHost.EnableModelessKeyboardInterop(f);
		f.Show();
	}

	/// <summary>
	/// Returns the id of the document type whose abbreviation equals typ, or 0 when none matches.
	/// It moves through the type list with nastepnyRekord until czyPoczatek reports true, starting
	/// from the first record each call, so the cached list is reused between calls.
	/// </summary>
	public int JakiTyp(string typ)
	{
		int typdok = 0;
		try
		{
			typyDokumentow.pierwszyRekord();
        } catch {
			typyDokumentow = new cTypDok();
			typyDokumentow.Odswiez();
			typyDokumentow.pierwszyRekord();
		}

		while (!typyDokumentow.czyPoczatek())
		{
			if (typyDokumentow.Skrot == typ)
			{
				typdok = typyDokumentow.id;
				break;
			}
			typyDokumentow.nastepnyRekord();
		}
		return typdok;
	}

	/// <summary>
	/// Saves the window position, the visible column widths in the "name:width;..." form read by
	/// StylTabeli, and whether the button panel is collapsed. Collapsed means the panel is no wider
	/// than 54 px scaled for DPI, for example 67 at scale 1.25, and is stored as 1. Any other width
	/// is stored as 0.
	/// </summary>
	private void fListaWZ_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
         ObslugaFormy fObsluga = new ObslugaFormy(this, nazwaFormy);
			fObsluga.ZapiszPozycji();

			//kolumny- szerokosci
			List<string> columnsWidthsSaveList = new List<string>();
			columnsWidthsSaveList.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
			columnsWidthsSaveList.Add("colData:" + Grid.Columns["colData"].Width.ToString());
			columnsWidthsSaveList.Add("colIndeks:" + Grid.Columns["colIndeks"].Width.ToString());
			columnsWidthsSaveList.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width.ToString());
			columnsWidthsSaveList.Add("colNip:" + Grid.Columns["colNip"].Width.ToString());
			columnsWidthsSaveList.Add("colNetto:" + Grid.Columns["colNetto"].Width.ToString());
			columnsWidthsSaveList.Add("colBrutto:" + Grid.Columns["colBrutto"].Width.ToString());
			columnsWidthsSaveList.Add("colCzyDok:" + Grid.Columns["colCzyDok"].Width.ToString());
			columnsWidthsSaveList.Add("colCzyDruk:" + Grid.Columns["colCzyDruk"].Width.ToString());
			columnsWidthsSaveList.Add("colCzyEmail:" + Grid.Columns["colCzyEmail"].Width.ToString());
			columnsWidthsSaveList.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width.ToString());
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", columnsWidthsSaveList.ToArray()), mDanePodstawowe.idUzytkownik);

			int minW = 54;
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			if (scaleFactor != 1)
				minW = (int)(54f * scaleFactor);

			if (panelPrzyciski.Width > minW)
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
			else
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
			mDanePodstawowe.mParametry.Odswiez();
    }


    /// <summary>
    /// 1 collapses the button panel to icons only by clearing the button texts and moving the
    /// splitter to 54 px scaled. Any other value restores the texts and the 126 px width. For
    /// example, at scale 1.5 the splitter goes to 81 or 189. Because the panel fills Panel1, its
    /// width follows the splitter.
    /// </summary>
    private void MinMax(int min = 0)
	{
		if (min == 1)
		{
			btDodaj.Text = "";
			btWiecej.Text = "";
			btEdycja.Text = "";
			btUsun.Text = "";
			btDrukuj.Text = "";
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			spliter.SplitterDistance = (int)(54f * scaleFactor);
			btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
		}
		else
		{
			btDodaj.Text = "Dodaj (F2)";
			btWiecej.Text = "Więcej (F3)";
			btEdycja.Text = "Edytuj (F4)";
			btUsun.Text = "Usuń (F8)";
			btDrukuj.Text = "Wydruki (F12)";
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			spliter.SplitterDistance = (int)(126f * scaleFactor);
			btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
		}

	}

	/// <summary>
	/// Toggles the panel from its current width, using the same scaled 54 px threshold that
	/// FormClosed uses when it saves the state.
	/// </summary>
	private void btMinMax_Click(object sender, System.EventArgs e)
	{
		int minW = 54;
		float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
		if (scaleFactor != 1)
			minW = (int)(54f * scaleFactor);

		if (panelPrzyciski.Width > minW)
			MinMax(1);
		else
			MinMax(0);
	}

	/// <summary>
	/// Shows the pressed variant of the icon that matches the current panel state, and MouseUp
	/// below restores the normal one.
	/// </summary>
	private void btMinMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		int minW = 54;
		float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
		if (scaleFactor != 1)
			minW = (int)(54f * scaleFactor);


		if (panelPrzyciski.Width > minW)
			    ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
		else
			    ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
    }

    private void btMinMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
        int minW = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1)
            minW = (int)(54f * scaleFactor);


        if (panelPrzyciski.Width > minW)
			    ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
		else
			    ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
    }

    private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
    {
        Szukaj();
    }

    private void cbTypyDokomentow_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        Szukaj();
    }

    /// <summary>
    /// Remembers the chosen period for this user and reloads, since the period is part of the SQL
    /// query and not of the in-memory filter.
    /// </summary>
    private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (czyMoznaSzukaj == false)
            return;
        ZapiszOkresyDoParametrow();
        NoweDane();
    }

    /// <summary>
    /// The value is read back by WczytanieOkresowDoComboBox the next time the form opens.
    /// </summary>
    private void ZapiszOkresyDoParametrow()
    {
        mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
        mDanePodstawowe.mParametry.Odswiez();
    }

    /// <summary>
    /// Runs for every cell drawn. The image cells never hold data, so an icon appears only when a
    /// hidden column supports it. A print or e-mail icon needs a date after 1980-01-01, so a null
    /// or older date shows nothing. The linked-document icon needs a non-empty datadok, and the
    /// note icon needs czynotatka "N". Any exception, such as an unparseable date, is swallowed and
    /// the cell stays blank.
    /// </summary>
    private void Grid_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
	{
		try
		{
			if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != System.DBNull.Value && Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01"))
			{
				if (e.Value == System.DBNull.Value)
				{
					e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");
					// The tooltip with the exact date is stored on the cell itself the first time
					// it is formatted.
					Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
				}
			}
			if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value != System.DBNull.Value && Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString()) > Convert.ToDateTime("1980-01-01"))
			{
				if (e.Value == System.DBNull.Value)
				{
					e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_mail");
					Grid.Rows[e.RowIndex].Cells["colCzyEmail"].ToolTipText = "Wysłany " + Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString();
				}
			}
			if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
			{
				e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
			}
			if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
			{
				e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
			}
		}
		catch
		{
		}
		if (e.Value == System.DBNull.Value && Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
			e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws
	}

	private void btReload_Click(object sender, System.EventArgs e)
	{
		NoweDane();
	}

	private void mnuKonPodgladwydruku_Click(object sender, System.EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;


		wDokumentWzWPF wWZ = new wDokumentWzWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
		if (wWZ.Podglad() == true)
		    (new WpfChildForm(wWZ, "Wydruk", "wz")   {MdiParent = mDanePodstawowe._MDI}).Show();
	}

    /// <summary>
    /// The timer is stopped while the query and any reload run and started again afterwards, so the
    /// interval counts from the end of each check. Checks happen only on MySQL or LAN installs and
    /// are skipped while archiving runs. An empty result or a null maximum fails the date
    /// conversion, which is caught, and nothing is reloaded.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
        timer1.Stop();
        if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
        {//Sprawdzanie czy nastąpiły zmiany od naszej ostatniej synchronizacji
            if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
            {
                DateTime mDateTime;
                // The newest change time among sales documents is compared with the time of the
                // last load. NoweDane moves aktualnyCzas forward, so each change causes one
                // reload.
                DataTable rs_Dok_data = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ");
                try
                {
                    if (rs_Dok_data.Rows.Count > 0)
                    {
                        mDateTime = Convert.ToDateTime(rs_Dok_data.Rows[0].ItemArray[0].ToString());
                        if ((aktualnyCzas < mDateTime))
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

    /// <summary>
    /// Scrolling postpones the next change poll by a full interval, in the same way as a mouse
    /// click does.
    /// </summary>
    private void Grid_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
    {
        timer1.Stop();
        timer1.Start();
    }

    /// <summary>
    /// Puts focus on the grid each time the window is activated, so arrows, function keys and
    /// type-to-search work at once.
    /// </summary>
    private void fListaWZ_Activated(object sender, EventArgs e)
    {
        this.Grid.Focus();
    }

    /// <summary>
    /// The down arrow leaves the search box for the grid, and the key is marked handled so the text
    /// box does not process it.
    /// </summary>
    private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
    {

        if (e.KeyCode == Keys.Down)
        {
            e.Handled = true;
            this.Grid.Focus();
        }

    }

	private void mnuWZ_Click(object sender, EventArgs e)
	{
        DodajWz();
    }

    /// <summary>
    /// Allowed only when the current document is of type WZ. It opens that document and then calls
    /// Dok_na_Dok("WZ") on the open window to derive a new WZ from it. Any other type gets a
    /// warning.
    /// </summary>
    private void mnuWZNaPodstawie_Click(object sender, EventArgs e)
    {
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;

		cDok dok = new cDok();
		dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
		if (dok.typ== JakiTyp("WZ"))
		{
			ZaldeVel.Sprzedaz.fDokument fNowe = new ZaldeVel.Sprzedaz.fDokument{Wywolanie = 3, Wywolanie_wz = this, MdiParent = mDanePodstawowe._MDI, ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)};
			fNowe.Show();
			fNowe.Odpal();
			fNowe.Dok_na_Dok("WZ");
			fNowe.Focus();
		}
		else
			cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
	}

    /// <summary>
    /// Builds one invoice-type document from the selected rows. The first selected row in grid
    /// order gives id and the others form a comma list. For example, selected ids 5, 8 and 9 give
    /// id = 5, idDodatkowe = "8,9" and DOKzDOKZ = "5,8,9". The count of distinct clients across
    /// those documents must not be above 1. typ is passed through as "FV", "FPV", "FVW" or "WDT".
    /// </summary>
    private void FakturaNaPodstawie(string typ)
    {
		if (Grid.Rows.Count < 1)
        return;
    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        return;
		if (Grid.Rows.Count < 1)
			return;
		int id = 0;
        int i = 0;
        string idDodatkowe = "";
        try
        {
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                if (Grid.Rows[i].Selected == true)
                {
                    if (id == 0)
                        id = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                    else
                        idDodatkowe = idDodatkowe + (idDodatkowe == "" ? "" : ",") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                }
            }
        }
        catch
        {
        }
        if (id > 0)
        {
            ZestawRekordowService zestaw = new ZestawRekordowService("SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" + id.ToString() + (idDodatkowe != "" ? "," : "") + idDodatkowe + "))) ;");
            zestaw.pierwszyRekord();
            // Counts klienci rows linked to the chosen documents, so several documents of one
            // client count as 1 and pass.
            if (zestaw.wartoscCalkowita("ile") > 1)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta.");
                return;
            }
            ZaldeVel.Sprzedaz.fDokument FakturaNowa = new ZaldeVel.Sprzedaz.fDokument{Wywolanie = 0, MdiParent = mDanePodstawowe._MDI, ID = id};
            FakturaNowa.Show();
            FakturaNowa.Odpal();
            FakturaNowa.WZ_na_Dok(idDodatkowe, typ);
            FakturaNowa.DOKzDOKZ = id.ToString() + (idDodatkowe != "" ? "," + idDodatkowe : "");
            FakturaNowa.Focus();
		}
	}

	private void menuFakturaVatNaPodstawie_Click(object sender, EventArgs e)
	{
        FakturaNaPodstawie("FV");
    }

    private void menuProformaNaPodstawie_Click(object sender, EventArgs e)
    {
        FakturaNaPodstawie("FPV");
    }

    /// <summary>
    /// Shows the current document's note in a modal WPF dialog owned by the MDI main window and
    /// saves it only when the dialog reports Zapisane. The list is not reloaded here, so the note
    /// icon changes only at the next load.
    /// </summary>
    private void OtworzNotatke()
    {
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		cDok dok = new cDok();
        dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));


		fNotatkaWPF notatka = new fNotatkaWPF{Notatka = dok.notatka, Tytul = dok.nazwa};
		var helper = new WindowInteropHelper(notatka);

		helper.Owner = mDanePodstawowe._MDI.Handle;
		ElementHost.EnableModelessKeyboardInterop(notatka);


		notatka.ShowDialog();
		if (notatka.Zapisane == true)
			dok.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), notatka.Notatka);
    }


    private void mnuNotatka_Click(object sender, EventArgs e)
    {
        OtworzNotatke();
    }

    private void mnuFakturaWalutowaNaPodstawie_Click(object sender, EventArgs e)
    {
        FakturaNaPodstawie("FVW");
    }

    private void mnuWdtNaPodstawie_Click(object sender, EventArgs e)
    {
        FakturaNaPodstawie("WDT");
    }

    /// <summary>
    /// Resizes the grid to the space right of the splitter on every repaint. For example, at scale
    /// 1 a splitter width of 857 and a distance of 126 give 857 - 126 - 21 = 710, the designer
    /// width. The height is recomputed only when the scale is not 1, as the splitter height minus
    /// 50 px scaled.
    /// </summary>
    private void fListaWZ_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1)
            Grid.Size = new Size(spliter.Size.Width - this.spliter.SplitterDistance - (int)(21f * scaleFactor), spliter.Size.Height - (int)(50f * scaleFactor));
        else
            Grid.Size = new Size(spliter.Size.Width - this.spliter.SplitterDistance - 21, Grid.Size.Height);
    }

    /// <summary>
    /// Opens a new CMR window and fills it from the current document. Any exception while opening
    /// or filling it is swallowed.
    /// </summary>
    private void mnuCMR_Click(object sender, EventArgs e)
    {
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
        try
        {
            ZaldeVel.CMR.fCMR CMRNowe = new ZaldeVel.CMR.fCMR { MdiParent = mDanePodstawowe._MDI };
            CMRNowe.Show();
            CMRNowe.DOK_na_CMR(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            CMRNowe.Focus();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Tooltips are built when the pointer rests on a cell. A note cell loads the note text from
    /// the database each time, and a linked-document cell lists the linked documents.
    /// </summary>
    private void Grid_CellToolTipTextNeeded(object sender, System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs e)
    {
		if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
		{
			e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
		}
		if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
		{
			e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
		}

	}

    /// <summary>
    /// Combines both directions of links into one multi-line text: "Wygenerował:" before the
    /// documents this one produced and "Utworzony z:" before its sources, with a newline between
    /// the two blocks. It returns "" when there are no links.
    /// </summary>
    private string jakiDokumentyPowiazaneZDokumentem(int idDok)
    {
        string reko = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
        string reko2 = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);
        if (reko != "")
            reko = "Wygenerował: \n" + reko;
        if (reko2 != "")
            reko = reko + (reko != "" ? "\n" : "") + "Utworzony z: \n" + reko2;

        return reko;
    }

    private string pobierzTrescNotatki(int idDok)
	{
		// Id 0 has no document to read, so an empty tooltip is returned without a query.
		if (idDok == 0)
			return "";
		cDok dok = new cDok();
		dok.CzyJestDokumentPoId(idDok);
		return dok.notatka;
	}

    /// <summary>
    /// Fills the period list with ShortName as the value that NoweDane converts to an int. A stored
    /// period above 0 is selected by its string form, and otherwise the first entry is used.
    /// </summary>
    private void WczytanieOkresowDoComboBox()
    {
        cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
        cbOkresy.DisplayMember = "LongName";
        cbOkresy.ValueMember = "ShortName";
        if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
        {
            cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
        }
        else
        {
            cbOkresy.SelectedIndex = 0;
        }
    }

	/// <summary>
	/// Opens a new export confirmation window and fills it from the current document, swallowing
	/// any exception as mnuCMR_Click does.
	/// </summary>
	private void mnuPotwierdzenieWywozuNaPodstawie_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count < 1)
			return;
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			return;
		try
		{
			ZaldeVel.CMR.fPotwierdzenieWywozu CMRNowe = new ZaldeVel.CMR.fPotwierdzenieWywozu { MdiParent = mDanePodstawowe._MDI };
			CMRNowe.Show();
			CMRNowe.DOK_na_PotwierdzenieWywozu(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			CMRNowe.Focus();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Remembers the current document's id after keyboard moves so that a later sort can return to
	/// it. Rows with id 0 are not recorded.
	/// </summary>
	private void Grid_KeyUp(object sender, KeyEventArgs e)
    {
        if (Grid.CurrentRow == null)
            return;
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
    }

    /// <summary>
    /// After a sort, the current cell moves to column 1 (colNazwa) of the row with the remembered
    /// id. If no row has that id, the cursor stays where the sort left it.
    /// </summary>
    private void Grid_Sorted(object sender, EventArgs e)
    {
        foreach (DataGridViewRow dr in Grid.Rows)
        {
            if (Convert.ToInt32(dr.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
            {
                Grid.CurrentCell = dr.Cells[1];
                break;
            }
        }
    }

    /// <summary>
    /// Records the current document's id in the same way after mouse selection.
    /// </summary>
    private void Grid_MouseUp(object sender, MouseEventArgs e)
    {
        if (Grid.CurrentRow == null)
            return;
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

    }

    /// <summary>
    /// Column headers (RowIndex -1) of the four icon columns get their background and an icon in
    /// place of the empty header text. Setting Handled stops the grid's default header painting
    /// over it.
    /// </summary>
    private void Grid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
    {
        if (Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && e.RowIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_mail", e);
            e.Handled = true;
        }
        if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && e.RowIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);
            e.Handled = true;
        }
        if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && e.RowIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
            e.Handled = true;
        }
        if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
            e.Handled = true;
        }
    }
}
}
