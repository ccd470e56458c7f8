/*
 * Shows the user accounts in a read-only grid, with add, edit and delete through the fUser dialog
 * and a prefix search over login and full name. NoweDane loads the table from the database and
 * then calls Szukaj, which filters it in memory and starts timer1. Every timer1 tick, timer1_Tick
 * compares the newest change time in the table with the moment of the last load, and reloads when
 * the table is newer. The search phrase can be typed into the box, or typed anywhere on the form
 * and gathered by fListUsers_KeyPress. The czas timer clears that phrase after the keys stop.
 * Column widths and the collapsed state of the button bar are saved on close and read back on open
 * under keys built from nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Operacje.Uzytkownik
{
    internal partial class fListUsers : Form
    {
        /// <summary>
        /// Holds the rows from the last load, and the grid is bound to it; searching sets its
        /// DefaultView.RowFilter and leaves the rows themselves untouched.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Set at each load and compared in timer1_Tick with the latest aktualizacja value, so that
        /// only changes made after that load cause a reload.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Holds the add/edit dialog between calls; it is null until the first add or edit.
        /// </summary>
        private fUser mUzytkownik;
        private int m_Id;

        /// <summary>
        /// Plain accessor for m_Id with no other logic.
        /// </summary>
        public int mId_
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// The search phrase built up by fListUsers_KeyPress while the search box does not have
        /// focus, or copied from the box by lbSzukaj_KeyUp.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// True while the search box has focus; the form-level key handler then leaves typing to
        /// the box.
        /// </summary>
        private bool Sz;
        /// <summary>
        /// Prefix for the keys under which this form stores its settings, such as "LUz_columns" and
        /// "minmaxLUz".
        /// </summary>
        private string nazwaFormy = "LUz";        

        /// <summary>
        /// Dane aktualne - połącz na nowo. Wystrzel dane z bazy
        /// </summary>
        public void NoweDane()
        {         
            // The poll mark is the moment of this load; a search only filters the loaded rows.
            aktualnyCzas = DateTime.Now;
            // The two queries give the same columns in two SQL dialects; czyadmin comes out as
            // 'Tak' when admin is 1 and as an empty string otherwise.
            if (mDanePodstawowe.MySql == 1)
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,nazwisko,if(`admin`=1,'Tak','') as czyadmin from uzytkownik order by nazwisko ");                
            }
            else
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,nazwisko,IIf([admin]=1,'Tak','')  as czyadmin from uzytkownik order by nazwisko ");
            }
            // The grid columns bind by DataPropertyName to id, nazwa, nazwisko and czyadmin, so
            // these aliases must match the designer settings.
            Grid.DataSource = ds_dane;
            // Puts the current search phrase back on the new table, so a reload keeps the filter.
            Szukaj();
        }        

        /// <summary>
        /// Dodaj użytkownika
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            // When LAN is 0 adding is refused, and the message shown depends on MF.
            if (mDanePodstawowe.LAN == 0)
            {
                if (mDanePodstawowe.MF != 2)
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Dodawnie wielu użytkowników dostępne jest od wersji Pro+ LAN");
                }
                else
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Dodawnie wielu użytkowników dostępne jest od pełnej wersji programu");
                }                
            }
            else
            {
                DodajC();
            }
            
        }

        private void DodajC()
        {
            try
            {
                // While the field is still null this check throws, and the catch block then
                // creates and shows a new dialog.
                if (mUzytkownik.IsDisposed)
                {
                    mUzytkownik = null;
                    mUzytkownik = new fUser();
                }
                mUzytkownik = new fUser();
                mUzytkownik.ShowDialog(this);
            }
            catch
            {
                mUzytkownik = new fUser();
                mUzytkownik.ShowDialog(this);
            }

            // Reloads only when the dialog reports a save, so cancelling leaves the grid and its
            // filter as they were.
            if (mUzytkownik.Zapisane)
            {
                NoweDane();
            }
        }

        /// <summary>
        /// Usun użytkownika
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        private void UsunC()
        {
            // Nothing is deleted from an empty grid, nor from a row whose id is 0.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // The confirmation names the user as "login - full name"; the null-conditional calls
            // give empty text for empty cells.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć użytkownika '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwisko"].Value?.ToString() + "'?") == DialogResult.Yes)
            {
                // Reloads only when Usun reports success, so a refused delete leaves the grid
                // unchanged.
                if (new cUzytkownik().Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    NoweDane();
                }
            }
        }

        public void Odswiez()
        {
            NoweDane();
        }

        /// <summary>
        /// Edytuj użytkownika
        /// </summary>
        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            try
            {
                if (mUzytkownik.IsDisposed)
                {
                    mUzytkownik = null;
                    mUzytkownik = new fUser();
                }
                else
                {
                    // On a reused dialog the ID is first set back to 0 so that the check below
                    // loads the id of the selected row.
                    mUzytkownik.ID = 0;
                }
                if (mUzytkownik.ID == 0)
                {
                    mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }                
                mUzytkownik.ShowDialog(this);
            }
            catch
            {
                mUzytkownik = new fUser();
                if (mUzytkownik.ID == 0)
                {
                    mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }                
                mUzytkownik.ShowDialog(this);
            }

            if (mUzytkownik.Zapisane)
            {
                NoweDane();
            }
        }

        /// <summary>
        /// Filters the loaded rows by prefix on login or surname, then starts timer1 for polling.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;

            try
            {
                // Doubles single quotes so that the filter expression stays valid; O'Neil becomes
                // O''Neil.
                string fraza = lbSzukaj.Text.Replace("'", "''");
                // LIKE with a trailing % is a prefix match, so "Kow" shows Kowalski and also any
                // login starting with Kow. When the filter parser rejects the phrase, for example
                // with a wildcard inside it, the empty catch keeps the previous filter.
                ds_dane.DefaultView.RowFilter = "nazwa like '" + fraza + "%' or nazwisko like '" + fraza + "%'";
            }
            catch { }

           timer1.Start();           
        }

        /// <summary>
        /// Edytuj zaznaczonego w grid'zie użytkownika
        /// </summary>
        private void Tabelka_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            try
            {
                if (mUzytkownik.IsDisposed)
                {
                    mUzytkownik = null;
                    mUzytkownik = new fUser();
                }
                // Double-click always sets the dialog's ID to the selected row's id, then shows it
                // as in EdytujC.
                mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mUzytkownik.ShowDialog(this);
            }
            catch
            {
                mUzytkownik = new fUser();
                mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mUzytkownik.ShowDialog(this);
            }

            if (mUzytkownik.Zapisane)
            {
                NoweDane();
            }
        }

        /// <summary>
        /// Data is loaded before the form is shown, so the grid is filled on first paint and timer1
        /// is already running.
        /// </summary>
        internal fListUsers()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            // KeyPreview sends keys to the form handlers first, which lets F2, F4 and F8 and the
            // typed search work while the grid has focus.
            KeyPreview = true;
        }

        private void fListUsers_Load(object sender, EventArgs e)
        {
            // Restores the saved window position; fListUsers_FormClosed stores it under the same
            // name.
            ObslugaFormy ob = new ObslugaFormy(this, nazwaFormy);
            ob.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            // The stored value is 1 when the button bar was collapsed at the last close and 0 when
            // it was open.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            
            if (mDanePodstawowe.LAN == 0)
            {
                ToolTip1.SetToolTip(this.btDodaj, "Dostępne od wersji Pro+ LAN");
            }   
        }

        /// <summary>
        /// Enlarges a window that comes back too small. At a scale of 1.5 the limits are 300 by 75,
        /// so a width of 280 becomes 900 and a height of 60 becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float dpiScale = mDanePodstawowe.CalculateScaleFactor(this);
            int scaledWidth = (int)(200 * dpiScale);    
            int scaledHeight = (int)(50 * dpiScale);
            if (Width <= scaledWidth)
            {
                Width = (int)(600 * dpiScale);
            }
            if (Height <= scaledHeight)
            {
                Height = (int)(500 * dpiScale);
            }                      
        }

        /// <summary>
        /// Applies the alternating row colour when it is enabled, then the column widths saved at
        /// close.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            }

            // Expected form is "colNazwa:120;colNazwisko:150;colAdmin:80"; an empty string leaves
            // the designer widths in place.
            string serializacja = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);

            if (serializacja != "")
            {
                string[] kolumny = serializacja.Split(';');
                foreach (string kolumna in kolumny)
                {
                    string[] podzial = kolumna.Split(':');

                    try
                    {
                        // An entry with an unknown column name, a missing part or a width that is
                        // not a number throws and is skipped, so the other entries still apply.
                        Grid.Columns[podzial[0]].Width = Convert.ToInt32(podzial[1]);
                    }
                    catch { }
                }
            }
        }


        /// <summary>
        /// Fires 10 seconds after the last form-level key press and clears the typed phrase, then
        /// stops itself.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            mSzukana = "";
            lbSzukaj.Text = ""; 
            czas.Enabled = false;
        }

        /// <summary>
        /// F2, F4 and F8 reach this handler through KeyPreview even while the grid has focus. F4
        /// and F8 do nothing when no rows are loaded.
        /// </summary>
        private void fListUsers_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.F2:
                    DodajC();
                    break;

                case Keys.F4:
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    EdytujC();
                    break;

                case Keys.F8:
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    UsunC();
                    break;
            }
        }

        private void fListUsers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Disabling and then enabling the timer restarts its 10 second countdown, so the
            // phrase is cleared only after typing stops.
            czas.Enabled = false;            
            czas.Enabled = true;
            
            // While the search box has focus the box edits its own text, and lbSzukaj_KeyUp copies
            // it into mSzukana.
            if (!Sz)
            {
                //backspace - usuwanie znaczka z pola tekstowego
                if (e.KeyChar == Convert.ToChar("."))
                {
                    if (mSzukana.Length > 0)
                    {
                        // Removes the last character; when the phrase is already empty it stays
                        // empty, and the filter is still run again.
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }

                if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }

                // Escape (27) and Enter (13) do not change the phrase; any other character is
                // appended, so typing "k" after "No" filters on "Nok".
                if (e.KeyChar == Convert.ToChar(27))
                {
                    return;
                }

                if (e.KeyChar != Convert.ToChar(13))
                {
                    mSzukana = mSzukana + e.KeyChar;
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                } 
            }            
        }

        /// <summary>
        /// Together with lbSzukaj_Enter this keeps Sz true exactly while the search box has focus.
        /// </summary>
        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        /// <summary>
        /// Every key except Enter copies the box text into mSzukana and filters again.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// Saves the window position, the widths of the three visible columns and whether the
        /// button bar is collapsed; StylTabeli and fListUsers_Load read these back.
        /// </summary>
        private void fListUsers_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy ob = new ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();

            List<string> kolumny = new List<string>();

            kolumny.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            kolumny.Add("colNazwisko:" + Grid.Columns["colNazwisko"].Width.ToString());
            kolumny.Add("colAdmin:" + Grid.Columns["colAdmin"].Width.ToString());
            

            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);

            // The collapsed bar is 126 − 72 = 54 pixels at a scale of 1. At 1.25 it is 157.5 − 90
            // = 67.5, cast to 67. A wider panel means the bar is open, which is stored as 0.
            int szerokoscPanelu = (int)(126 - 72);
            float dpiScale = mDanePodstawowe.CalculateScaleFactor(this);
            if (dpiScale != 1)
            {
                szerokoscPanelu = (int)(126 * dpiScale - 72 * dpiScale);
            }

            if (panelPrzyciski.Width > szerokoscPanelu)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }
            // Reloads the stored parameters so later reads see the values just saved.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// The panel fills the left side of the splitter, so SplitterDistance sets its width. With
        /// min 1 the bar shrinks to icons only at 54 pixels times the scale; otherwise it is 126
        /// times the scale and the labels are shown.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {                     
                btDodaj.Text = "";               
                btEdycja.Text = "";
                btUsun.Text = "";

                spliter.SplitterDistance = (int)(126 * mDanePodstawowe.CalculateScaleFactor(this) - 72 * mDanePodstawowe.CalculateScaleFactor(this));
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");               
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";                
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";

                spliter.SplitterDistance = (int)(126 * mDanePodstawowe.CalculateScaleFactor(this));
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min"); 
            }
        }

        /// <summary>
        /// Down arrow moves focus from the search box to the grid; Handled keeps the box from
        /// handling the key itself.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        /// <summary>
        /// Toggles the bar; a panel wider than the collapsed width means it is open, so it is
        /// collapsed, and otherwise expanded.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int szerokoscPanelu = (int)(126 - 72);
            float dpiScale = mDanePodstawowe.CalculateScaleFactor(this);
            if (dpiScale != 1)
            {
                szerokoscPanelu = (int)(126 * dpiScale - 72 * dpiScale);
            }

            if (panelPrzyciski.Width > szerokoscPanelu)
            {               
                MinMax(1);                
            }
            else
            {                
                MinMax();
            }
        }
        /// <summary>
        /// NoweDane already filters with the current phrase after reloading.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
            Szukaj();  
        }
        /// <summary>
        /// Restarting timer1 on mouse down or scroll puts the next poll 10 seconds later, so a
        /// reload does not come while the user is working in the grid.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Polls only when MySql or LAN is 1 and no archiving is running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped while the query and any reload run, so ticks cannot overlap;
            // it starts again at the end.
            timer1.Stop();
           
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {                    
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    DataTable rejestr;
                    DateTime dataBazyLAN;
                    if (mDanePodstawowe.MySql == 1)
                    {
                        rejestr = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from uzytkownik limit 1 ");
                    }
                    else
                    {
                        rejestr = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from uzytkownik  ");
                    }

                    try
                    {
                        if (rejestr.Rows.Count > 0)
                        {
                            // For an empty table max() gives a null, whose text is empty; the
                            // conversion then throws and the empty catch skips the reload.
                            dataBazyLAN = Convert.ToDateTime(rejestr.Rows[0].ItemArray[0].ToString());

                            //jeżeli jest update w bazie to odśwież
                            if (aktualnyCzas < dataBazyLAN)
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

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Shows the pressed version of the current icon while the button is held down;
        /// btMinMax_MouseUp restores the normal one with the same width test.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int szerokoscPanelu = (int)(126 - 72);
            float dpiScale = mDanePodstawowe.CalculateScaleFactor(this);
            if (dpiScale != 1)
            {
                szerokoscPanelu = (int)(126 * dpiScale - 72 * dpiScale);
            }

            if (panelPrzyciski.Width > szerokoscPanelu)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int szerokoscPanelu = (int)(126 - 72);
            float dpiScale = mDanePodstawowe.CalculateScaleFactor(this);
            if (dpiScale != 1)
            {
                szerokoscPanelu = (int)(126 * dpiScale - 72 * dpiScale);
            }

            if (panelPrzyciski.Width > szerokoscPanelu)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Focus goes to the grid on activation so arrow keys and the shortcuts act on it straight
        /// away.
        /// </summary>
        private void fListUsers_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// Fits the grid to the right panel. At a scale of 1 with a splitter 590 wide and a
        /// distance of 126 the width becomes 590 − 126 − 21 = 443 and the height stays. At other
        /// scales the margins are scaled and the height is set as well.
        /// </summary>
        private void fListUsers_Paint(object sender, PaintEventArgs e)
        {
            float dpiScale = mDanePodstawowe.CalculateScaleFactor(this);
            if (dpiScale != 1)
            {
                System.Drawing.Size rozmiar = new System.Drawing.Size();
                rozmiar.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21 * dpiScale);
                rozmiar.Height = spliter.Size.Height - (int)(50 * dpiScale);
                Grid.Size = rozmiar;
            }
            else
            {
                System.Drawing.Size rozmiar = Grid.Size;
                rozmiar.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
                Grid.Size = rozmiar;
            }
         }

        /// <summary>
        /// After a sort this selects again the row whose id was last recorded. It uses cell 1
        /// because cell 0 is the hidden colId column. When no row matches, the selection stays
        /// where the sort left it.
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
        /// Set by Grid_MouseUp and Grid_KeyUp to the id of the current row, but only when that id
        /// is not 0, so clicking a header to sort keeps the earlier selection.
        /// </summary>
        int zaznaczonyIdPrzedSortowaniem = 0;
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
            { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
    }
}
