/*
 * Shows the offer documents for a chosen period in a read-only grid. From it the user can add,
 * edit, delete, print, mail and annotate offers, or open new documents based on the selected one.
 * NoweDane loads rows with an SQL query in one of two dialects, adds four empty image columns that
 * Grid_CellFormatting fills with status icons, rebinds the grid, reapplies the text filter through
 * Szukaj and reselects the previously current document by id. Typing anywhere except the search
 * box builds a search string that the czas timer clears after a pause, while timer1 polls the
 * database and reloads when a document changed after aktualnyCzas. Column widths, the button-panel
 * state and the chosen period are saved per user under keys prefixed with nazwaFormy and read back
 * when the form is next opened.
 */
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz;
using ZaldeVel.Kontrahenci;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Management;
using ZaldeVel.Class.Okresy;
using ZaldeVel.Properties;

namespace ZaldeVel.Oferty
{
    internal partial class fListaOfert : Form
    {
        /// <summary>
        /// Prefix of every per-user parameter key this form reads or writes ("LOfe_columns",
        /// "minmaxLOfe", "okresyLOfe") and the name given to ObslugaFormy for saving and restoring
        /// the window position.
        /// </summary>
        private static string nazwaFormy = "LOfe";
        /// <summary>
        /// True while lbSzukaj has focus; fListaOfert_KeyPress then returns at once, so typed
        /// characters reach the box itself and lbSzukaj_KeyUp reads the search from there instead
        /// of the key handler appending them.
        /// </summary>
        private bool Sz = false;
        /// <summary>
        /// Search text built key by key in fListaOfert_KeyPress or copied from lbSzukaj in
        /// lbSzukaj_KeyUp; Szukaj filters on the box text, so both paths set the box and this field
        /// to the same value before calling it.
        /// </summary>
        private string mSzukana = "";
        /// <summary>
        /// Copy of mSzukana taken at the start of each Szukaj call.
        /// </summary>
        private string mSzukana2 = "";
        /// <summary>
        /// Rows of the last load. The grid is bound to this table and Szukaj sets a RowFilter on
        /// its DefaultView, so a search narrows the shown rows without a new query; the whole table
        /// is replaced on each NoweDane.
        /// </summary>
        private DataTable ds_dane;

        /// <summary>
        /// Cache of document types used by JakiTyp; created on its first call and then reused for
        /// as long as the form stays open.
        /// </summary>
        private cTypDok typyDokumentow;
        /// <summary>
        /// Poll mark compared with the newest aktualizacja value in timer1_Tick; set at each load
        /// and once more in fListaOfert_Load.
        /// </summary>
        private DateTime aktualnyCzas;

        /// <summary>
        /// Stays false until the constructor has loaded data, so SelectedIndexChanged events raised
        /// while cbOkresy is being filled and preselected neither save the period nor trigger a
        /// reload.
        /// </summary>
        private bool czyMoznaSzukaj;
        /// <summary>
        /// Id of the row the user last moved to by key or mouse; Grid_Sorted makes that row current
        /// again after a column sort. Zero means nothing has been remembered.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;
 #region  przygotowanie_danych
        /// <summary>
        /// The period combo must be filled before NoweDane runs, because the query's date clause is
        /// built from cbOkresy's selected value.
        /// </summary>
        internal fListaOfert()
        {
            InitializeComponent();

            Cursor.Current = Cursors.WaitCursor;

            WczytanieOkresowDoComboBox();

            NoweDane(0);
            StylTabeli();
            // Only from here on does a period change reach ZapiszOkresyDoParametrow and NoweDane.
            czyMoznaSzukaj = true;

            // KeyPreview lets fListaOfert_KeyDown and fListaOfert_KeyPress see keys before the
            // focused control does; the F-key shortcuts and type-to-search rely on this.
            KeyPreview = true;

            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reloads the list for the selected period and keeps a document selected: idD when it is
        /// positive, otherwise the row that was current before the reload. Example: with the row of
        /// id 57 current, a period change calls NoweDane(). Id 57 is read before the grid is
        /// rebound, and if it is among the filtered rows it becomes selected and current and is
        /// scrolled to the top.
        /// </summary>
        public void NoweDane(int idD = 0)
        {
            Cursor.Current = Cursors.WaitCursor;
            string okres = "";
            string strSel;
            var okresy = new cOkresy("wyst");
            // cOkresy turns the numeric period value from cbOkresy into an SQL fragment on the
            // wyst column, which is appended after the type condition.
            okres = okresy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

            // MySQL uses if() and concat(); the other branch writes the same query with IIf() and
            // & for Access-style SQL. Both return czynotatka 'N' when the note is non-empty and
            // nip as nip2 followed by nip. datadok holds one 'D' per kind of link found in
            // powiazanie (as source via dok_id with typ=0, as target via dokz_id with typz=0), so
            // it is '', 'D' or 'DD'. Newest wyst comes first.
            if (mDanePodstawowe.MySql == 1)
                strSel =
                    "select  id,  nazwa , if(notatka<>'','N','') as czynotatka , wyst as data, termin, indeks, nazwak as kontrahent,  concat(nip2,nip) as nip, netto, brutto, pesel, typ, datadruk,  dataemail , CONCAT (if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dok_id = dok.id and typ=0) ,'D',''), if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dokz_id = dok.id and typz=0) ,'D','') )  as datadok  from dok   where typ in (" +cTypDokZapytanieSelect.Oferty+") "+okres+"  order by wyst desc, id desc,  nr desc  ";
            else
                strSel =
                    "select  id, nazwa,  IIf([notatka]<>'','N','') as czynotatka , wyst as data, termin, indeks, nazwak as kontrahent,  nip2 & nip as nip, netto, brutto, pesel, typ, datadruk,  dataemail,    (IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dok_id = dok.id AND typ=0) ,'D','') & IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dokz_id = dok.id AND typz=0) ,'D','') ) as datadok  from dok   where typ in (" +cTypDokZapytanieSelect.Oferty+") "+okres+"  order by wyst desc, id desc,  nr desc  ";
            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            // The four image columns are not part of the query. They are added empty (DBNull) so
            // the grid's image columns have a bound property, and Grid_CellFormatting supplies the
            // icons at display time.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(strSel, 0);
            ds_dane.Columns.Add("czydok", typeof(Image));
            ds_dane.Columns.Add("czydruk", typeof(Image));
            ds_dane.Columns.Add("czyemail", typeof(Image));
            ds_dane.Columns.Add("czynota", typeof(Image));
            // Id to reselect after the reload; 0 means none.
            int idDok = 0;
            if (idD > 0)
            {
                idDok = idD;
            }
            else
            { 
                try
                {
                    // Read from the current row before DataSource is replaced. When there is no
                    // current row (first load or empty grid), CurrentRow is null, the exception is
                    // swallowed and idDok stays 0.
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                    {
                        idDok = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    }
                }
                catch {}  
            }
            // Binding has to come before Szukaj, which filters ds_dane's DefaultView, and before
            // the search loop, which walks only the rows that pass that filter.
            Grid.DataSource = ds_dane;
            Szukaj();
            if (idDok > 0)
            {
                // Linear scan by id over the displayed rows. If the document was filtered out or
                // deleted, no match is found and the grid keeps its default selection.
                for (int i = 0, loopTo = Grid.RowCount - 1; i <= loopTo; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == idDok)
                    {
                        // Row 0 exists here because a match was found; clearing it drops the
                        // selection the grid gives the first row after binding.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        // Scrolls so that the reselected row is the first one visible.
                        Grid.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }

            // Resets the null placeholder of the image columns so cells without an icon stay
            // blank; InitializeComponent gives two of them the string "null" and one a resource
            // object.
            Grid.Columns["colCzyDruk"].DefaultCellStyle.NullValue = null;
            Grid.Columns["colCzyEmail"].DefaultCellStyle.NullValue = null;
            Grid.Columns["colCzyDok"].DefaultCellStyle.NullValue = null;
            Grid.Columns["colCzyNota"].DefaultCellStyle.NullValue = null;
            Grid.EnableDoubleBuffering();
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Replaces the images loaded from resources with those returned by cFunkcje.Icona. The
        /// MouseDown and MouseUp handlers swap between these names and their "2" variants, so the
        /// name pairs must match.
        /// </summary>
        private void IkonyNaPrzyciskach()
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        }
        /// <summary>
        /// Enlarges a window restored too small, with limits that scale with the screen factor. At
        /// scale 1.5, a width of 300 or less becomes 900 and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (Width <= (int)(200 * scale))
                Width = (int)(600 * scale);

            if (Height <= (int)(50 * scale))
                Height =(int)(500 * scale);
        }

        /// <summary>
        /// Applies display settings: an optional alternating row colour, hidden helper columns, and
        /// the widths saved by fListaOfert_FormClosed.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colPesel"].Visible = false;
            Grid.Columns["colTyp"].Visible = false;

            // The saved value is "name:width" pairs joined by ';', for example
            // "colNazwa:120;colData:70". An empty result means nothing has been saved yet.
            string zapisaneKolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (zapisaneKolumny != "")
            {
                foreach (string kolumna in zapisaneKolumny.Split(';'))
                {
                    string[] parametr = kolumna.Split(':');
                    try
                    {
                        // An entry without ':', a non-numeric width, an unknown column name or a
                        // width below the column's MinimumWidth throws and is skipped, so one bad
                        // entry does not stop the others.
                        Grid.Columns[parametr[0]].Width = Convert.ToInt32(parametr[1]);
                    }
                    catch {}
                }
            }
        }

        /// <summary>
        /// Maps a type abbreviation such as "OFE" to its id by walking the cached cTypDok records;
        /// returns 0 when no record's Skrot matches.
        /// </summary>
        public int JakiTyp(string typ)
        {
            int idTypu = 0;
            try
            {
                // On the first call typyDokumentow is null, so this throws and the catch creates
                // and fills the cache; later calls only rewind it.
                typyDokumentow.pierwszyRekord();
            }
            catch
            {
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                typyDokumentow.pierwszyRekord();
            }

            // The walk ends at the first match, or when czyPoczatek reports true after
            // nastepnyRekord.
            while (!typyDokumentow.czyPoczatek())
            {
                if (typyDokumentow.Skrot == typ)
                {
                    idTypu = typyDokumentow.id;
                    break;
                }
                typyDokumentow.nastepnyRekord();
            }

            return idTypu;
        }

        /// <summary>
        /// Runs after the constructor has loaded data. It restores window geometry and the
        /// button-panel state, then enables menu items by edition flags and, for non-admin users on
        /// LAN installs, by permission bits.
        /// </summary>
        private void fListaOfert_Load(object sender, EventArgs e)
        {
            // ObslugaFormy restores the position saved in fListaOfert_FormClosed before the
            // minimum-size check enlarges a window that is too small.
            var ob = new ObslugaFormy(this, nazwaFormy);
            ob.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            

            IkonyNaPrzyciskach();
            // Moves the poll mark to load time, which is later than the constructor's query.
            aktualnyCzas = DateTime.Now;

            // A saved 1 opens the button panel collapsed; any other value opens it expanded.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            if (!mDanePodstawowe.BezOryginal)
            {
                menuKopia.Visible = true;
            }
            else
            {
                menuKopia.Visible = false;
            }

            // The PDF and e-mail items need PRO equal to 1.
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

            // Without PROPLUS, the serial-print, envelope-series, dispatch and label items are
            // disabled. The two new-offer items stay enabled, but unless MF is 2 their text gets "
            // (w Pro+)" added; Load runs once per form instance, so the suffix is added once.
            if (mDanePodstawowe.PROPLUS > 0)
            {
                mnuDrukowanieSeryjne.Enabled = true;
                mnuKopertySer.Enabled = true;
                mnuNadanie.Enabled = true;
                mnuEtykieta.Enabled = true;
                mnuOferta.Enabled = true;
                mnuOfertaNaPodstawie.Enabled = true;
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
                mnuOferta.Enabled = true;
                mnuOferta.Text = mnuOferta.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuOfertaNaPodstawie.Enabled = true;
                mnuOfertaNaPodstawie.Text = mnuOfertaNaPodstawie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
            }

            // The WZ separator and item are hidden in InitializeComponent and shown only when
            // modulWZ is 1.
            if (mDanePodstawowe.modulWZ == 1)
            {
                mnuPasekWZ.Visible = true;
                mnuWznapodstawie.Visible = true;
            }


            // For non-admin LAN users, every item that creates, edits or deletes is disabled first
            // and then re-enabled by bit: p_OFERTY 2 add, 4 edit, 8 delete; p_SPRZEDAZ 2 the sales
            // documents made from an offer; p_WZ 2 the WZ item. Example: p_OFERTY 6 holds bits 2
            // and 4, so add and edit work and delete stays off. The key and double-click handlers
            // recheck the same bits.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false; btUsun.Enabled = false; btDodaj.Enabled = false;
                mnuOferta.Enabled = false; mnuOfertaNaPodstawie.Enabled = false; mnuOfertaWalutowa.Enabled = false; mnuOferaWalutowaNaPodstawie.Enabled = false;
                menuFakturaVatNaPodstawie.Enabled = false; menuProformaNaPodst.Enabled = false; mnuParNapostawie.Enabled = false; mnuZamowienienaPostawie.Enabled = false; mnuFakturaWalutowanapodstawie.Enabled = false; mnuWdtNaPodstawie.Enabled = false; mnuWznapodstawie.Enabled = false;
                if ((mDanePodstawowe.p_OFERTY & 2) == 2)
                {
                    btDodaj.Enabled = true;
                    mnuOferta.Enabled = true;
                    mnuOfertaNaPodstawie.Enabled = true;
                    mnuOfertaWalutowa.Enabled = true; mnuOferaWalutowaNaPodstawie.Enabled = true;
                }

                if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                {
                    menuFakturaVatNaPodstawie.Enabled = true;
                    menuProformaNaPodst.Enabled = true;
                    mnuParNapostawie.Enabled = true;
                    mnuZamowienienaPostawie.Enabled = true;
                    mnuFakturaWalutowanapodstawie.Enabled = true; mnuWdtNaPodstawie.Enabled = true;
                }

                if ((mDanePodstawowe.p_WZ & 2) == 2)
                    mnuWznapodstawie.Enabled = true;
                if ((mDanePodstawowe.p_OFERTY & 4) == 4)
                    btEdycja.Enabled = true;
                if ((mDanePodstawowe.p_OFERTY & 8) == 8)
                    btUsun.Enabled = true;
            }
        }

   #endregion

   #region  zdarzenia_do_przyciskow_i_tabelki
        /// <summary>
        /// Opens the print menu just below and left of the control that raised the click. The
        /// form's Click is wired to this handler too, and then the form itself is the anchor.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            var PopupLocation = new Point(-20, 42);
            menuWydruki.Show((Control)sender, PopupLocation);
        }

        private void btWiecej_Click(object sender, EventArgs e)
        {
            var PopupLocation = new Point(-20, 42);
            menuDokumenty.Show((Control)sender, PopupLocation);
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajOferta();
        }

        private void DodajOferta()
        {
            DodajDokument("OFE");
        }

        /// <summary>
        /// Opens an empty editor for the given type abbreviation as an MDI child. Wywolanie 2 and
        /// Wywolanie_ofert give the editor this list as its caller; Odpal is called after Show and
        /// Focus.
        /// </summary>
        private void DodajDokument(string typDokumentu)
        {
            cTypDok typ = new cTypDok(typDokumentu);
            int idTypu = typ.id;
            fDokument fDok = new fDokument();
            fDok.Wywolanie = 2;
            fDok.Wywolanie_ofert = this;
            fDok.MdiParent = mDanePodstawowe._MDI;
            fDok.Typ = idTypu;
            fDok.Show();
            fDok.Focus();
            fDok.Odpal();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Deletes the current document after the user answers Yes. Having no rows or an id of 0
        /// means there is nothing to delete. On success the list is reloaded; the deleted id is not
        /// found again, so the reselection step picks nothing.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            var _v = cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?");
            if (_v == DialogResult.Yes)
            {
                var mDok = new cDok(); // Document
                // Loads the document record by id before Usun is called with the same id.
                mDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (mDok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                    NoweDane();
            }
        }


        /// <summary>
        /// Public entry point for reloading from outside, optionally with the id of a document that
        /// should be current afterwards.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            NoweDane(idD);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the current document in the editor by id, with this list as its caller. It has the
        /// same guards as deletion: no rows or id 0 returns without doing anything.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            var typ = new cTypDok(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colTyp"].Value));
            var mDok = new cDok(); // Document
            mDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            fDokument fDok = new fDokument();
            fDok.Wywolanie = 2;
            fDok.Wywolanie_ofert = this;
            fDok.MdiParent = mDanePodstawowe._MDI;
            fDok.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fDok.Show();
            fDok.Odpal();
            fDok.Focus();
        }

        /// <summary>
        /// Pressed look: MouseDown shows the "2" icon and MouseUp restores the normal one; the same
        /// pattern repeats for each panel button below.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        private void Button1_MouseUp(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej2");
        }

        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }
        #endregion

        #region stare

        /// <summary>
        /// Print preview: wDokumentOfertaWPF is built for the current id with the "oferty" layout,
        /// and only when Podglad returns true is it hosted in a WpfChildForm inside the MDI parent.
        /// </summary>
        private void mnuPodglad_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            wDokumentOfertaWPF d = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
            if ( d.Podglad() )
            {
                WpfChildForm window = new WpfChildForm( d, "Wydruk", "oferty" );
                window.MdiParent = mDanePodstawowe._MDI;
                window.Show();
            }
        }

        /// <summary>
        /// Opens a WPF window owned by the MDI parent. WindowInteropHelper.Owner keeps it tied to
        /// its owner, and EnableModelessKeyboardInterop lets a modeless WPF window shown from
        /// Windows Forms receive keyboard input.
        /// </summary>
        private void mnuSprzedazZaOkres_Click( object sender, EventArgs e )
        {
            fwSprzedazWPF fSZ = new fwSprzedazWPF( 0 );
            var wih = new WindowInteropHelper( fSZ );
            wih.Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop( fSZ );

            fSZ.Show();
        }

        /// <summary>
        /// Prints the current document directly, with no preview.
        /// </summary>
        private void mnuDrukujDokument_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            wDokumentOfertaWPF dok = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
            dok.Drukuj();

        }

        /// <summary>
        /// The item is hidden in InitializeComponent; it calls DrukujOryginalKopie for the current
        /// document.
        /// </summary>
        private void mnuDrukujOK_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            wDokumentOfertaWPF dok = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
            dok.DrukujOryginalKopie();
        }

        /// <summary>
        /// The item is enabled only when PRO is 1 (see fListaOfert_Load).
        /// </summary>
        private void mnuDoPdf_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            wDokumentOfertaWPF dok = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
            dok.Pdf();
        }

        private void mnuWyslij_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            // Sending needs a sender address in the company data; when emailFrom is empty, the
            // user is told to set the SMTP parameters instead.
            cFirma firma = new cFirma();
            if ( !string.IsNullOrEmpty( firma.emailFrom ) )
            {
                wDokumentOfertaWPF dok = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
                dok.Email();
            }
            else
            {
                cFunkcje.OknoWiadomosciInformacyjne( "Nie można wysłać wiadomości. Proszę ustawić parametry SMTP w danych firmy." );
            }
        }

        /// <summary>
        /// Guarded by the row count alone; the current document is loaded by id and copied into
        /// fKoperta through Przepisz.
        /// </summary>
        private void mnuNadruknakoperte_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            fKoperta koperta = new fKoperta();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );
            koperta.Przepisz( dok );
            koperta.MdiParent = mDanePodstawowe._MDI;
            koperta.Show();
        }

        /// <summary>
        /// Same steps as the envelope item, using fEtykieta.
        /// </summary>
        private void mnuEtykieta_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            fEtykieta etykieta = new fEtykieta();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );
            etykieta.Przepisz( dok );
            etykieta.MdiParent = mDanePodstawowe._MDI;
            etykieta.Show();
        }

        /// <summary>
        /// Collects the ids of all selected rows into one ';'-separated string and prints them in
        /// one run; for example, rows with ids 12 and 40 selected give "12;40". An exception while
        /// reading rows ends the collection, and the ids gathered so far are still printed.
        /// </summary>
        private void mnuDrukSer_Click( object sender, EventArgs e )
        {
            string idDokumentow = "";
            try
            {
                for ( int i = 0; i < ds_dane.Rows.Count; i++ )
                {
                    if ( Grid.Rows[i].Selected )
                    {
                        if ( idDokumentow != "" )
                            idDokumentow = idDokumentow + ";" + Convert.ToInt32( Grid.Rows[i].Cells["colId"].Value ).ToString();
                        else
                            idDokumentow = Convert.ToInt32( Grid.Rows[i].Cells["colId"].Value ).ToString();
                    }
                }
            }
            catch
            {
            }

            // With nothing selected the string stays empty and nothing is printed.
            if ( idDokumentow != "" )
            {
                wDokumentOfertaWPF dok = new wDokumentOfertaWPF( idDokumentow, "oferty" );
                dok.DrukujS();
            }
        }

        /// <summary>
        /// Envelope series for all selected rows: ids are gathered as in mnuDrukSer_Click, each
        /// document's address is copied into a DanePaczka, and the result is shown as a print
        /// preview.
        /// </summary>
        private void mnuKopertySer_Click( object sender, EventArgs e )
        {
            string idDokumentow = "";
            try
            {
                for ( int i = 0; i < ds_dane.Rows.Count; i++ )
                {
                    if ( Grid.Rows[i].Selected )
                    {
                        idDokumentow = idDokumentow + ( idDokumentow != "" ? ";" : "" ) + Convert.ToInt32( Grid.Rows[i].Cells["colId"].Value ).ToString();
                    }
                }
            }
            catch
            {
            }

            try
            {
                cDok dok = new cDok();
                string[] listaId = idDokumentow.Split( ';' );
                // Splitting an empty string yields one empty element, so an empty selection is
                // detected by testing the first entry.
                if ( listaId[0] != "" )
                {
                    // One DanePaczka per id, in the order the rows were scanned.
                    DanePaczka[] paczki = new DanePaczka[listaId.Length];
                    for ( int i = 0; i < listaId.Length; i++ )
                    {
                        // The same cDok instance is reloaded for each id.
                        dok.CzyJestDokumentPoId( Convert.ToInt32( listaId[i] ) );
                        try
                        {
                            paczki[i] = new DanePaczka();
                            // A document with a separate recipient (odbiorca) uses that address;
                            // otherwise the contractor's name and address are used and the second
                            // name line is left empty.
                            if ( !string.IsNullOrEmpty( dok.odbiorca ) )
                            {
                                paczki[i].Adresat = dok.odbiorca;
                                paczki[i].Adresat2 = dok.odbiorca2;
                                paczki[i].Adres = dok.ulicaPelnaOdbiorca;
                                paczki[i].Kod = dok.kodPocztowyOdbiorca;
                                paczki[i].Miasto = dok.miejscowoscOdbiorca;
                            }
                            else
                            {
                                paczki[i].Adresat = dok.nazwaKontrahent;
                                paczki[i].Adresat2 = "";
                                paczki[i].Adres = dok.ulicaPelna;
                                paczki[i].Kod = dok.kodPocztowy;
                                paczki[i].Miasto = dok.miasto;
                            }
                        }
                        catch ( Exception ex )
                        {
                            // A failure for one document reports the error and moves on to the
                            // next, so that document's slot may be left only partly filled.
                            cFunkcje.OknoWiadomosciBlad( ex.Message );
                        }
                    }

                    wKopertaWPF koperta = new wKopertaWPF( paczki, "koperta" );
                    // Drukuj with TYP_PODGLAD prepares the preview, which is then hosted in an MDI
                    // child window.
                    koperta.Drukuj( cWydrukTyp.TYP_PODGLAD );
                    var window = new WpfChildForm( koperta, "Wydruk", "koperta" );
                    window.MdiParent = mDanePodstawowe._MDI;
                    window.Show();
                }
            }
            catch ( Exception ex )
            {
                // On any other failure the error is shown, and the per-user "drukkop" setting is
                // cleared and written out.
                cFunkcje.OknoWiadomosciBlad( ex.Message );
                mDanePodstawowe.oSettings.Zapisz( "drukkop", "", mDanePodstawowe.idUzytkownik );
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Dispatch confirmation: fills both the form's data properties and its visible text boxes.
        /// The text boxes prefer the recipient address and fall back to the contractor; in the
        /// fallback txtOdbiorca2 is not set.
        /// </summary>
        private void mnuNadanie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            fPotwierdzenieNadaniaWPF nadanie = new fPotwierdzenieNadaniaWPF();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );
            nadanie.Odbiorca = dok.odbiorca;
            nadanie.Odbiorca2 = dok.odbiorca2;
            nadanie.UlicaOd = dok.ulicaPelnaOdbiorca;
            nadanie.KodPocztowyOd = dok.kodPocztowyOdbiorca;
            nadanie.MiejscowoscOd = dok.miejscowoscOdbiorca;
            nadanie.Kontrahent = dok.nazwaKontrahent;
            nadanie.Ulica = dok.ulicaPelna;
            nadanie.KodPocztowy = dok.kodPocztowy;
            nadanie.Miejscowosc = dok.miasto;
            if ( !string.IsNullOrEmpty( dok.odbiorca ) )
            {
                nadanie.txtOdbiorca.Text = dok.odbiorca;
                nadanie.txtOdbiorca2.Text = dok.odbiorca2;
                nadanie.txtUlO.Text = dok.ulicaPelnaOdbiorca;
                nadanie.txtKodPocztowyO.Text = dok.kodPocztowyOdbiorca;
                nadanie.txtMiastoO.Text = dok.miejscowoscOdbiorca;
            }
            else
            {
                nadanie.txtOdbiorca.Text = dok.nazwaKontrahent;
                nadanie.txtUlO.Text = dok.ulicaPelna;
                nadanie.txtKodPocztowyO.Text = dok.kodPocztowy;
                nadanie.txtMiastoO.Text = dok.miasto;
            }

            // Sets the owner and keyboard interop as for the other modeless WPF windows opened
            // from this form.
            var wih = new WindowInteropHelper( nadanie );
            wih.Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop( nadanie );
            nadanie.Show();
        }

        /// <summary>
        /// Applies the text in lbSzukaj as a LIKE filter on nip, pesel, nazwa and kontrahent.
        /// Afterwards it restarts the change-polling timer.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            // When the filter still fails to parse, the exception is swallowed and the previous
            // filter stays in place.
            try
            {
                // Escapes the text for a DataColumn LIKE expression: [, ], * and % are wrapped in
                // brackets so they match literally, and a quote is doubled. Example: "50%" becomes
                // "50[%]" and it's becomes it''s.
                string szukana = System.Text.RegularExpressions.Regex.Replace( lbSzukaj.Text, @"[\[\]\*%]", "[$0]" ).Replace( "'", "''" );
                // The whole text is matched as a substring in any of the four columns. An empty
                // box gives like '%%', which keeps every row where at least one of these columns
                // is not null.
                ds_dane.DefaultView.RowFilter = " (nip like '%" + szukana + "%' or pesel like '%" + szukana + "%' or nazwa like '%" + szukana + "%' or kontrahent like '%" + szukana + "%')";
            }
            catch
            {
            }

            // Start only enables timer1; when it is already running, its countdown is not reset,
            // unlike the Stop and Start pair in Grid_MouseDown and Grid_Scroll.
            timer1.Start();
        }

        /// <summary>
        /// Double-click edits under the same LAN rule as the F4 key: non-admin LAN users need bit 4
        /// of p_OFERTY.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_OFERTY & 4) == 4)
                    EdytujC();
            }
            else
            {
                EdytujC();
            }
        }

        /// <summary>
        /// Stop followed by Start resets the poll countdown, so the next check comes a full
        /// interval after the click. The right-click menu with preview and note is offered only
        /// when PRO is 1 and there is at least one row.
        /// </summary>
        private void Grid_MouseDown( object sender, MouseEventArgs e )
        {
            timer1.Stop();
            timer1.Start();
            if ( mDanePodstawowe.PRO == 1 )
            {
                if ( Grid.Rows.Count < 1 )
                    return;
                if ( e.Button == MouseButtons.Right )
                {
                    var PopupLocation = new Point( e.X, e.Y );
                    menuOplac.Show( (Control)sender, PopupLocation );
                }
            }
        }

        /// <summary>
        /// Shortcut handler, reached first through KeyPreview and also attached to the grid's
        /// KeyDown. Ctrl+N opens the note and Ctrl+P the preview; F2 adds, F3 and F12 open menus,
        /// F4 edits and F8 deletes, applying the same permission bits as fListaOfert_Load.
        /// </summary>
        private void fListaOfert_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.N && e.Modifiers == Keys.Control )
            {
                OtworzNotatke();
            }

            if ( e.KeyCode == Keys.P && e.Modifiers == Keys.Control )
            {
                if ( Grid.Rows.Count < 1 )
                    return;
                if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
                    return;
                wDokumentOfertaWPF d = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
                if ( d.Podglad() )
                {
                    var window = new WpfChildForm( d, "Wydruk", "oferty" );
                    window.MdiParent = mDanePodstawowe._MDI;
                    window.Show();
                }
            }

            // Handled is set before any permission check, so a denied F-key is still consumed and
            // does nothing.
            switch ( e.KeyCode )
            {
                case Keys.F2:
                    e.Handled = true;
                    if ( mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 )
                    {
                        if ( (mDanePodstawowe.p_OFERTY & 2) == 2 )
                            DodajOferta();
                    }
                    else
                    {
                        DodajOferta();
                    }
                    break;

                case Keys.F3:
                    e.Handled = true;
                    // The F3 menu is placed relative to sender, which is the form or the grid,
                    // whichever raised the event.
                    menuDokumenty.Show( (Control)sender, new Point( -20, 42 ) );
                    break;

                case Keys.F4:
                    e.Handled = true;
                    // F4 and F8 test the loaded row total; EdytujC and UsunC then check the grid's
                    // own rows.
                    if ( ds_dane.Rows.Count < 1 )
                        break;
                    if ( mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 )
                    {
                        if ( (mDanePodstawowe.p_OFERTY & 4) == 4 )
                            EdytujC();
                    }
                    else
                    {
                        EdytujC();
                    }
                    break;

                case Keys.F8:
                    e.Handled = true;
                    if ( ds_dane.Rows.Count < 1 )
                        break;
                    if ( mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 )
                    {
                        if ( (mDanePodstawowe.p_OFERTY & 8) == 8 )
                            UsunC();
                    }
                    else
                    {
                        UsunC();
                    }
                    break;

                case Keys.F12:
                    e.Handled = true;
                    menuWydruki.Show( btDrukuj, new Point( -20, 42 ) );
                    break;
            }
        }

        /// <summary>
        /// Type-to-search outside the search box. Each key restarts czas (Enabled false then true
        /// resets its countdown), so the text survives while the user keeps typing. Example: typing
        /// k then o gives "ko", and '.' or Backspace trims it to "k". Escape and Enter pass through
        /// unhandled, other control characters are swallowed, and anything else is appended and the
        /// filter reapplied.
        /// </summary>
        private void fListaOfert_KeyPress( object sender, KeyPressEventArgs e )
        {
            czas.Enabled = false;
            czas.Enabled = true;
            if ( Sz )
                return;

            // '.' acts as a delete key here, like Backspace (char 8), so a dot can be searched
            // only by typing it into lbSzukaj.
            if ( e.KeyChar == '.' || e.KeyChar == (char)8 )
            {
                if ( mSzukana.Length > 0 )
                    mSzukana = mSzukana.Substring( 0, mSzukana.Length - 1 );
                lbSzukaj.Text = mSzukana;
                Szukaj();
                return;
            }

            if ( e.KeyChar == (char)27 || e.KeyChar == '\r' )
                return;

            if ( char.IsControl( e.KeyChar ) && e.KeyChar != 'S' )
            {
                e.Handled = true;
                return;
            }

            // Setting Handled keeps the character from also reaching the focused control.
            mSzukana = mSzukana + e.KeyChar;
            lbSzukaj.Text = mSzukana;
            Szukaj();
            e.Handled = true;
        }

        /// <summary>
        /// Fires after 10 seconds without a key press. Unless PamietajWyszukiwanie is set, the
        /// stored text and the box are cleared, while the row filter stays until Szukaj runs again.
        /// Disabling the timer makes it fire once per pause.
        /// </summary>
        private void czas_Tick( object sender, EventArgs e )
        {
            if ( !mDanePodstawowe.PamietajWyszukiwanie )
            {
                mSzukana = "";
                lbSzukaj.Text = "";
            }

            czas.Enabled = false;
        }

        /// <summary>
        /// Enter and Leave keep Sz in step with the focus of lbSzukaj.
        /// </summary>
        private void lbSzukaj_Leave( object sender, EventArgs e )
        {
            Sz = false;
        }

        private void lbSzukaj_Enter( object sender, EventArgs e )
        {
            Sz = true;
        }

        /// <summary>
        /// Any key except Enter copies the box text into mSzukana and refilters, so edits made
        /// inside the box, deletions included, stay in step with the type-to-search text.
        /// </summary>
        private void lbSzukaj_KeyUp( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode != Keys.Enter )
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// Copy print; the item is visible only when BezOryginal is false.
        /// </summary>
        private void menuKopia_Click(object sender, EventArgs e)
        {

            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            wDokumentOfertaWPF dok = new wDokumentOfertaWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty", false);
            dok.DrukujKopie();
        }

        /// <summary>
        /// Saves the window position, twelve column widths as "name:width" pairs that StylTabeli
        /// reads back, and the button-panel state. The panel counts as expanded when it is wider
        /// than 54 pixels times the screen scale. At scale 1.25 the limit is 67, so a 157-pixel
        /// panel saves 0 and a 67-pixel one saves 1.
        /// </summary>
        private void fListaOfert_FormClosed(object sender, FormClosedEventArgs e)
        {
            var ob = new ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();
            
            var parametryKolumn = new List<string> {"colNazwa:" + Grid.Columns["colNazwa"].Width, "colData:" + Grid.Columns["colData"].Width, "colTermin:" + Grid.Columns["colTermin"].Width, "colIndeks:" + Grid.Columns["colIndeks"].Width, "colKontrahent:" + Grid.Columns["colKontrahent"].Width, "colNip:" + Grid.Columns["colNip"].Width, "colNetto:" + Grid.Columns["colNetto"].Width, "colBrutto:" + Grid.Columns["colBrutto"].Width, "colCzyDok:" + Grid.Columns["colCzyDok"].Width, "colCzyDruk:" + Grid.Columns["colCzyDruk"].Width, "colCzyEmail:" + Grid.Columns["colCzyEmail"].Width,"colCzyNota:" + Grid.Columns["colCzyNota"].Width };
            string zapiszString = string.Join(";", parametryKolumn.ToArray());
            mDanePodstawowe.mParametry.Zapisz( nazwaFormy + "_columns", zapiszString, mDanePodstawowe.idUzytkownik );
            int wielkoscEkranuMinmax = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1f) 
            wielkoscEkranuMinmax = (int)(54 * scale);
            if ( panelPrzyciski.Width > wielkoscEkranuMinmax )
            {
                mDanePodstawowe.mParametry.Zapisz( "minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik );
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz( "minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik );
            }

            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Sets the button-panel state. A value of 1 collapses it: captions are cleared, the
        /// splitter moves to 54 pixels times scale and the expand icon is shown. Any other value
        /// restores the captions, 126 times scale and the collapse icon; at scale 1.5 the two
        /// widths are 81 and 189. panelPrzyciski fills Panel1, so its width follows
        /// SplitterDistance, and that width is what btMinMax_Click and FormClosed measure.
        /// </summary>
        private void MinMax( int min = 0 )
        {
            if ( min == 1 )
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";
                float scale = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scale);
               btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
               return;
            }

            btDodaj.Text = "Dodaj (F2)";
            btWiecej.Text = "Więcej (F3)";
            btEdycja.Text = "Edytuj (F4)";
            btUsun.Text = "Usuń (F8)";
            btDrukuj.Text = "Wydruki (F12)";
            float scale2 = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (int)(126 * scale2);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
        }

        /// <summary>
        /// Toggles by measuring the panel: wider than the scaled 54 means expanded. The test is
        /// strictly greater because a collapsed panel is exactly that width; at scale 1, a
        /// 126-pixel panel collapses and a 54-pixel one expands.
        /// </summary>
        private void btMinMax_Click( object sender, EventArgs e )
        {
            int wielkoscEkranuMinmax = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1f)
                wielkoscEkranuMinmax = (int)(54 * scale);
            if ( panelPrzyciski.Width > wielkoscEkranuMinmax )
            {
                 MinMax(1);
            }
            else
            {
               MinMax( 0 );
            }
        }

        /// <summary>
        /// Shows the pressed variant of whichever icon the current state displays; MouseUp puts the
        /// matching normal icon back.
        /// </summary>
        private void btMinMax_MouseDown( object sender, MouseEventArgs e )
        {
            int wielkoscEkranuMinmax = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1f)
                wielkoscEkranuMinmax = (int)(54 * scale);
            if ( panelPrzyciski.Width > wielkoscEkranuMinmax )
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona( "icon_min2" );
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona( "icon_max2" );
            }
        }

        private void btMinMax_MouseUp( object sender, MouseEventArgs e )
        {
            int wielkoscEkranuMinmax = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1f)
                wielkoscEkranuMinmax = (int)(54 * scale);
            if ( panelPrzyciski.Width > wielkoscEkranuMinmax )
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona( "icon_min" );
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona( "icon_max" );
            }
        }
       

        /// <summary>
        /// Reapplies the text filter only.
        /// </summary>
        private void cbNieRozliczone_CheckedChanged( object sender, EventArgs e )
        {
            Szukaj();
        }

        private void cbTypyDokomentow_SelectedIndexChanged( object sender, EventArgs e )
        {
            Szukaj();
        }

        /// <summary>
        /// A period change saves the choice and reloads from the database, because the period is
        /// part of the query rather than of the row filter.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( czyMoznaSzukaj == false )
                return;
            ZapiszOkresyDoParametrow();
            NoweDane();
        }

        /// <summary>
        /// Stored under "okresy" plus nazwaFormy; WczytanieOkresowDoComboBox reads it back as an
        /// integer when the form is next opened.
        /// </summary>
        private void ZapiszOkresyDoParametrow()
        {
            mDanePodstawowe.mParametry.Zapisz( "okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik );
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Supplies the icons for the four image columns, whose bound values stay DBNull because
        /// NoweDane adds them empty. The print and e-mail icons need a date after the cutoff in the
        /// code in the hidden datadruk or dataemail column, and also set a tooltip with that date.
        /// The link icon needs a non-empty datadok, and the note icon needs czynotatka "N".
        /// </summary>
        private void Grid_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
        {
            // Any exception, such as an unparsable date, leaves e.Value unchanged for this cell
            // and falls through to the DBNull check at the end.
            try
            {
                if ( e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" )
                {
                    Bitmap icon;
               
                    icon = ZaldeVel.Properties.Resources.icon_small_print;
                    // DBNull, or a date on or before the cutoff, gives no icon; any later parsable
                    // date shows the print icon with the tooltip "Wydrukowany" followed by that
                    // value.
                    if ( Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value && Convert.ToDateTime( Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString() ) > Convert.ToDateTime( "1980-01-01" ) )
                    {
                        if ( e.Value == DBNull.Value )
                        {
                            e.Value = icon;
                            Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                        }
                    }
                }

                if ( e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value != DBNull.Value && Convert.ToDateTime( Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString() ) > Convert.ToDateTime( "1980-01-01" ) )
                {
                    if ( e.Value == DBNull.Value )
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala( "icon_small_mail" );
                        Grid.Rows[e.RowIndex].Cells["colCzyEmail"].ToolTipText = "Wysłany " + Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString();
                    }
                }

                if ( e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "" )
                {

                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala( "icon_small_faktura_na_podstawie");
                }
                
                // czynotatka holds 'N' or an empty string, so comparing its text is enough.
                if ( e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString()=="N")
                {

                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala( "icon_notatka_edit" );
                }

            }
            catch
            {
                
            }
            if ( e.Value == DBNull.Value && Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn )
                e.Value = null; // Mono converts DBNull (and its string NullValue) to Image and throws
        }

        /// <summary>
        /// Manual reload; the current row is kept through NoweDane's reselection.
        /// </summary>
        private void btReload_Click( object sender, EventArgs e )
        {
            NoweDane();
        }

        /// <summary>
        /// Preview from the right-click menu, with the same steps as mnuPodglad_Click.
        /// </summary>
        private void mnuKonPodgladwydruku_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }
            
            wDokumentOfertaWPF d = new wDokumentOfertaWPF( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), "oferty", false );
            if ( d.Podglad() )
            {
                var window = new WpfChildForm( d, "Wydruk", "oferty" );
                window.MdiParent = mDanePodstawowe._MDI;
                window.Show();
            }
        }

        /// <summary>
        /// Change poll. The timer is stopped during the check and started again at the end, so the
        /// next check comes a full interval after this one finished.
        /// </summary>
        private void timer1_Tick( object sender, EventArgs e )
        {
            timer1.Stop();
            // Polling runs only on MySQL or LAN installs and is skipped while
            // czyWykonywanaArchiwizacja is set.
            if ( mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1 )
            {
                if ( !mDanePodstawowe.czyWykonywanaArchiwizacja )
                {
                    // Reads the newest aktualizacja among the types in
                    // cTypDokZapytanieSelect.Sprzedazowe. Example: with data loaded at 10:00:00
                    // and a document saved elsewhere at 10:00:30, the next tick sees 10:00:30 >
                    // 10:00:00, so NoweDane reloads and moves aktualnyCzas forward.
                    DataTable ostatniaZmiana = mDanePodstawowe.mDB.rs_datatabel( "select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ", 0 );
                    try
                    {
                        if ( ostatniaZmiana.Rows.Count > 0 )
                        {
                            // A NULL maximum gives an empty string, and that or any unparsable
                            // value makes the conversion throw; the catch then skips this check.
                            DateTime dataZmiany = Convert.ToDateTime( ostatniaZmiana.Rows[0].ItemArray[0].ToString() );
                            if ( aktualnyCzas < dataZmiany )
                                NoweDane();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            timer1.Start();
        }

        /// <summary>
        /// Scrolling resets the poll countdown, as a mouse click does.
        /// </summary>
        private void Grid_Scroll( object sender, ScrollEventArgs e )
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Each activation puts focus on the grid, so type-to-search and the F-keys work without a
        /// click first; leaving lbSzukaj this way also clears Sz through its Leave event.
        /// </summary>
        private void fListaOfert_Activated( object sender, EventArgs e )
        {
            Grid.Focus();
        }

        /// <summary>
        /// The Down arrow leaves the search box for the grid.
        /// </summary>
        private void lbSzukaj_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Down )
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        #endregion
   

     #region menu_dokumenty

        private void mnuOferta_Click( object sender, EventArgs e )
        {
            DodajOferta();
        }

        /// <summary>
        /// Copies the current document into a new one through Dok_na_Dok("OFE"). This is allowed
        /// only when the source's type equals JakiTyp("OFE"); otherwise the user gets a warning.
        /// The editor is loaded with the source ID, then Odpal runs, then the conversion.
        /// </summary>
        private void mnuOfertaNaPodstawie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFE") )
            {
                fDokument fDok = new fDokument();
              
                fDok.Wywolanie = 2;
                fDok.Wywolanie_ofert = this;
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                fDok.Odpal();
                fDok.Dok_na_Dok("OFE");

                fDok.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu." );
            }
        }

        /// <summary>
        /// Invoice from an offer: same type check, but Wywolanie is 0 and no caller list is passed.
        /// The conversion goes through Dok_na_FV(0), and DOKzDOKZ receives the source id as text
        /// after the conversion.
        /// </summary>
        private void  menuFakturaVatNaPodstawie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }
                   
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFE") )
            {
                fDokument fDok = new fDokument();
                fDok.Wywolanie = 0;
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                  fDok.Odpal();
                fDok.Dok_na_FV(0);
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();

                if ( dok.typ == JakiTyp("PAR") )
                {
                    fDok.WybierzKontrahenta();
                }

            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu. " );
            }
        }

        /// <summary>
        /// Like the invoice item, but converts with Dok_na_Dok("FPV") and leaves Wywolanie at its
        /// default.
        /// </summary>
        private void  menuProformaNaPodstawie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFE") )
            {
                fDokument fDok = new fDokument();
               
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                  fDok.Odpal();
                fDok.Dok_na_Dok("FPV");
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();

                if ( dok.typ == JakiTyp("FPV") )
                {
                    fDok.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu. " );
            }
        }

        /// <summary>
        /// Same pattern as the pro forma item, with the target "ZAM".
        /// </summary>
        private void mnuZamowienienaPostawie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFE") )
            {
                fDokument fDok = new fDokument();
               
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                 fDok.Odpal();
                fDok.Dok_na_Dok("ZAM");
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();
                if ( dok.typ == JakiTyp("PAR") )
                {
                    fDok.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu. " );
            }
        }
        
        /// <summary>
        /// Edits the current document's note in a modal WPF dialog owned by the MDI window. The
        /// text is written back only when the dialog reports Zapisane. The grid's note flag comes
        /// from the query, so its icon changes only after the next load.
        /// </summary>
        private void OtworzNotatke()
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            fNotatkaWPF d = new fNotatkaWPF();
            d.Notatka = dok.notatka;
            d.Tytul = dok.nazwa;

            var wih = new WindowInteropHelper( d );
            wih.Owner = mDanePodstawowe._MDI.Handle;
            ElementHost.EnableModelessKeyboardInterop( d );

            // ShowDialog blocks until the dialog closes, so Zapisane and Notatka are read once the
            // user is done.
            d.ShowDialog();

            if ( d.Zapisane == true )
            {
                dok.ZapiszNotatke( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ), d.Notatka );
            }
        }

        private void mnuNotatka_Click( object sender, EventArgs e )
        {
            OtworzNotatke();
        }

        /// <summary>
        /// New currency offer, through DodajDokument with "OFW".
        /// </summary>
        private void menuItem2_Click( object sender, EventArgs e )
        {
            DodajDokument("OFW");
        }

        /// <summary>
        /// Copies a currency offer; the source must be of type JakiTyp("OFW").
        /// </summary>
        private void menuItem3_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFW") )
            {
                fDokument fDok = new fDokument();
                fDok.Wywolanie = 2;
                fDok.Wywolanie_ofert = this;
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                 fDok.Odpal();
                fDok.Dok_na_Dok("OFW");
                fDok.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu." );
            }
        }

        /// <summary>
        /// From a currency offer to "FVW", with the source id stored in DOKzDOKZ.
        /// </summary>
        private void menuItem4_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFW") )
            {
                fDokument fDok = new fDokument();
                fDok.Wywolanie = 2;
                fDok.Wywolanie_ofert = this;
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                fDok.Odpal();
                fDok.Dok_na_Dok("FVW");
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu." );
            }
        }

        /// <summary>
        /// From a currency offer to "WDT", with the source id stored in DOKzDOKZ.
        /// </summary>
        private void menuItem5_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFW") )
            {
                fDokument fDok = new fDokument();
                fDok.Wywolanie = 2;
                fDok.Wywolanie_ofert = this;
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
               fDok.Odpal();
                fDok.Dok_na_Dok("WDT");
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu." );
            }

        }

        private void menuItem6_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Sizes the grid to the right-hand panel: spliter width minus splitter distance minus a
        /// 21-pixel margin, scaled; at scale 1 this gives 857 − 126 − 21 = 710. When scaled, the
        /// height is also set to spliter height minus 50 scaled pixels; at scale 1 the height is
        /// left to the anchors.
        /// </summary>
        private void fListaOfert_Paint( object sender, PaintEventArgs e )
        {
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1f)
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scale), spliter.Size.Height - (int)(50 * scale));
                return;
            }
            Grid.Size = new Size( spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height );
        }

        #endregion

        private void mnuWznapodstawie_Click( object sender, EventArgs e )
        {
            WZnapodstawie();
        }

        /// <summary>
        /// WZ from the current document with no source-type check; the menu item is shown only when
        /// modulWZ is 1.
        /// </summary>
        private void WZnapodstawie()
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            fDokument fDok = new fDokument();

            fDok.Wywolanie = 2;
            fDok.Wywolanie_ofert = this;
            fDok.MdiParent = mDanePodstawowe._MDI;
            fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
            fDok.Show();
              fDok.Odpal();
            fDok.Dok_na_Dok( "WZ" );
            fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();

            fDok.Focus();
        }

        /// <summary>
        /// Receipt "PAR" from an offer, allowed only when the source is of type JakiTyp("OFE").
        /// </summary>
        private void mnuParNapostawie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFE") )
            {
                fDokument fDok = new fDokument();

                
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                  fDok.Odpal();
                fDok.Dok_na_Dok("PAR");
               
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();

                if ( dok.typ == JakiTyp("PAR") )
                {
                    fDok.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie( "Nieodpowiedni typ dokumentu. " );
            }
        }

        /// <summary>
        /// Fills cbOkresy from cOkresy.ListaPrzedzialow, showing LongName and returning ShortName.
        /// A saved positive value is selected by its string form; otherwise the first entry is
        /// selected. Any SelectedIndexChanged raised here is ignored because czyMoznaSzukaj is
        /// still false.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            this.cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            this.cbOkresy.DisplayMember = "LongName";
            this.cbOkresy.ValueMember = "ShortName";

            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                this.cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            }
            else
            {
                this.cbOkresy.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Header cells (row -1) of the four icon columns get a fixed caption. For data rows, the
        /// note column shows the note text and the link column lists the linked documents; both
        /// load data through cDok or cPowiazanie each time a tooltip is needed.
        /// </summary>
        private void Grid_CellToolTipTextNeeded( object sender, DataGridViewCellToolTipTextNeededEventArgs e )
        {
            if ( e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" )
            {
                e.ToolTipText = "Nr dokumentów na podstawie";
            }

            if ( e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" )
            {
                e.ToolTipText = "Data wydruku";
            }
            if ( e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" )
            {
                e.ToolTipText = "Data wysłania emailem";
            }

            if ( e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" )
            {
                e.ToolTipText = "Notatka";
            }

            if ( e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N" )
            {    e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
            if ( e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "" )
            {                
                e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }

        /// <summary>
        /// Builds the tooltip from two lists: documents generated from this one and documents it
        /// was created from. Example: X and Y give "Wygenerował: \nX\nUtworzony z: \nY"; with only
        /// Y the result is "Utworzony z: \nY", and with neither it is empty.
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string dokWygenerowane = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
            string dokUtworzony = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);
            string polaczenie = dokWygenerowane != "" ? "Wygenerował: \n" + dokWygenerowane : "";
            if (dokUtworzony != "")            
                polaczenie = polaczenie + (polaczenie != "" ? "\n" : "") + "Utworzony z: \n" + dokUtworzony;

            return polaczenie;
        }

        /// <summary>
        /// Id 0 returns an empty string without a lookup.
        /// </summary>
        private string pobierzTrescNotatki(int idDok) 
        {
            if (idDok != 0)
            {
                cDok dok = new cDok();
                dok.CzyJestDokumentPoId(idDok);
                return dok.notatka;
            }
            return "";
        }

        /// <summary>
        /// Finds the row with the remembered id after a sort and makes it current. Cells[1] is
        /// colNazwa; it is used because colId at index 0 is hidden, and a hidden cell cannot become
        /// current.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[1];
                    break;
                }
            }

        }

        /// <summary>
        /// Key and mouse releases record the current id for Grid_Sorted; an id of 0 is not stored.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Draws an icon instead of text in the header of each of the four narrow icon columns:
        /// background first, then the icon, then Handled so the default header painting is skipped.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ( Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && e.RowIndex == -1 )
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_mail", e);
                e.Handled = true;
            }

            if ( Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && e.RowIndex == -1 )
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);
                e.Handled = true;
            }

            if ( Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && e.RowIndex == -1 )
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
                e.Handled = true;
            }

            if ( Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1 )
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// From a currency offer to "PFW", with the source id stored in DOKzDOKZ.
        /// </summary>
        private void mnuProformaWalutowaNaPodstawie_Click( object sender, EventArgs e )
        {
            if ( Grid.Rows.Count < 1 )
            {
                return;
            }

            if ( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) == 0 )
            {
                return;
            }
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId( Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value ) );

            if ( dok.typ == JakiTyp("OFW") )
            {
                fDokument fDok = new fDokument();
                fDok.Wywolanie = 2;
                fDok.Wywolanie_ofert = this;
                fDok.MdiParent = mDanePodstawowe._MDI;
                fDok.ID = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value );
                fDok.Show();
                fDok.Odpal();
                fDok.Dok_na_Dok("PFW");
                fDok.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                fDok.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }

    }
}
