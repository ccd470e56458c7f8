/*
 * Handles a document list form's toolbar buttons, menu commands and grid display. Most commands
 * read the id in the colId cell of the grid's current row, stop when the grid is empty or that id
 * is 0, and load the document through cDok before opening a follow-up window. JakiTyp turns a type
 * code such as RAC into the numeric type id that those checks compare against fDok.typ. Shipping,
 * payment and proforma commands open WPF windows owned by the MDI main window. Column widths, the
 * collapsed or expanded state of the button panel and the chosen period are saved per user in
 * mDanePodstawowe.mParametry, and Grid_CellFormatting colours due rows and fills the status icon
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ZaldeVel.Class;
using Font = System.Drawing.Font;
using Control = System.Windows.Forms.Control;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
    {
        #region "F1. Faktura"

        /// <summary>
        /// Allowed only when the current row's document has the type id of RAC, PRR, ZAM or PAR;
        /// any other type gets a warning. Each JakiTyp call rescans the type list from its first
        /// record, so this condition may scan it up to four times.
        /// </summary>
        private void menuRachuneknapodstawie_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row to read, so the handler returns before CurrentRow
            // is touched.
            if (Grid.Rows.Count < 1)
                return;

            // A row whose colId converts to 0 is skipped silently, with no warning.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cDok fDok = new cDok();
            // After this call, fDok.typ is what the condition below compares with the type ids.
            fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fDok.typ == JakiTyp("RAC") || fDok.typ == JakiTyp("PRR") || fDok.typ == JakiTyp("ZAM") || fDok.typ == JakiTyp("PAR"))
            {
                // Every handler in this region passes the row id, its own type code and true, then
                // returns so the warning below is not shown.
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "RAC", true);
                return;
            }

            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz rachunek.");
        }

        /// <summary>
        /// Accepts FVW, PFW, WDT and FVWOSS sources and opens with code FVW.
        /// </summary>
        private void menuFVWnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cDok fDok = new cDok();
            fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fDok.typ == JakiTyp("FVW") || fDok.typ == JakiTyp("PFW") || fDok.typ == JakiTyp("WDT") || fDok.typ == JakiTyp("FVWOSS"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "FVW", true);
                return;
            }

            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową.");
        }

        /// <summary>
        /// Same four source types as the FVW handler; only the code passed on, WDT, differs.
        /// </summary>
        private void menuWDTnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cDok fDok = new cDok();
            fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fDok.typ == JakiTyp("WDT") || fDok.typ == JakiTyp("PFW") || fDok.typ == JakiTyp("FVW") || fDok.typ == JakiTyp("FVWOSS"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "WDT", true);
                return;
            }

            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz wewnątrzwspólnotową dostawę dowaru.");
        }

        /// <summary>
        /// Accepts six source types (FPV, OFE, FV, PAR, RUP, ZAM), the same set as
        /// mnuZamowienienaPostawie_Click, and opens with code RUP.
        /// </summary>
        private void menuRUPnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cDok fDok = new cDok();
            fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fDok.typ == JakiTyp("FPV") || fDok.typ == JakiTyp("OFE") || fDok.typ == JakiTyp("FV") || fDok.typ == JakiTyp("PAR") || fDok.typ == JakiTyp("RUP") || fDok.typ == JakiTyp("ZAM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "RUP", true);
                return;
            }

            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz rachunek uproszczony, fakturę, proformę lub paragon.");
        }

        /// <summary>
        /// The only handler here with a single accepted type: the source must itself be FM.
        /// </summary>
        private void menuFMnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cDok fDok = new cDok();
            fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fDok.typ == JakiTyp("FM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "FM", true);
                return;
            }

            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę marża.");
        }

        #endregion

        #region "Funkcje obslugujace buttony"

        /// <summary>
        /// Each MouseDown/MouseUp pair swaps a button's icon to the variant ending in 2 while the
        /// mouse button is held, and back to the plain icon on release.
        /// </summary>
        private void btDodaj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        /// <summary>
        /// Despite the Button1 name, both handlers change btWiecej.
        /// </summary>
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

        private void btKorekta_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btKorekta.Image = cFunkcje.Icona("icon_korekta2");
        }

        private void btKorekta_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btKorekta.Image = cFunkcje.Icona("icon_korekta");
        }

        private void btDrukuj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        #endregion

        #region "F3. Nadanie"

        /// <summary>
        /// Gathers the ids of the selected rows, then either fills one address entry per document
        /// for a serial window, or opens a single window for one document with both recipient and
        /// contractor addresses.
        /// </summary>
        private void mnuNadanie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Grid.Rows.Count < 1)
                return;

            // ss becomes the selected rows' colId values joined by semicolons; for example, rows
            // with ids 12 and 15 give "12;15". The loop bound comes from ds_dane, and an exception
            // inside the loop is swallowed, so ss keeps the ids gathered before it.
            int i = 0;
            string ss = "";
            try
            {
                for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
                {
                    if (Grid.Rows[i].Selected == true)
                    {
                        ss = ss + (ss != "" ? ";" : "") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                    }
                }
            }
            catch
            {
            }

            cDok fDok = new cDok();
            try
            {
                int adresat = 0;
                // With no selected row, ss is empty and Split returns one empty string, so ids[0]
                // == "" and nothing opens. One id takes the single-window path; two or more take
                // the serial path.
                string[] ids = ss.Split(';');
                if (ids[0] != "")
                {
                    if (ids.Length > 1)
                    {
                        // One element per id, so l[i] lines up with ids[i].
                        DanePaczka[] l = InitializeArray<DanePaczka>(ids.Length);

                        for (i = 0; i <= ids.Length - 1; i++)
                        {
                            adresat = Convert.ToInt32(ids[i]);
                            // fDok is reused for every id; each call supplies the fields read
                            // below for that document.
                            fDok.CzyJestDokumentPoId(adresat);

                            try
                            {
                                // A non-empty odbiorca wins. Otherwise the contractor's name and
                                // address fill the entry and Adresat2 is set to an empty string.
                                if (!String.IsNullOrEmpty(fDok.odbiorca))
                                {
                                    l[i].Adresat = fDok.odbiorca;
                                    l[i].Adresat2 = fDok.odbiorca2;
                                    l[i].Adres = fDok.ulicaPelnaOdbiorca;
                                    l[i].Kod = fDok.kodPocztowyOdbiorca;
                                    l[i].Miasto = fDok.miejscowoscOdbiorca;
                                    l[i].Kraj = fDok.krajOdbiorca;
                                }
                                else
                                {
                                    l[i].Adresat = fDok.nazwaKontrahent;
                                    l[i].Adresat2 = "";
                                    l[i].Adres = fDok.ulicaPelna;
                                    l[i].Kod = fDok.kodPocztowy;
                                    l[i].Miasto = fDok.miasto;
                                    l[i].Kraj = fDok.kraj;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure for one id is shown as an error, and the loop goes on
                                // with the next id.
                                cFunkcje.OknoWiadomosciBlad(ex.Message);
                            }
                        }
                        fPotwierdzenieNadaniaWPF f = new fPotwierdzenieNadaniaWPF();
                        // PodladSeryjne receives the whole array in one call.
                        f.PodladSeryjne(l);
                    }
                    else
                    {
                        fPotwierdzenieNadaniaWPF f = new fPotwierdzenieNadaniaWPF();
                        fDok = new cDok();
                        // This path loads the document from the grid's current row, not from the
                        // parsed ids[0].
                        fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

                        // Both address sets go to the window's properties. The text boxes then
                        // show the recipient when odbiorca is set and the contractor otherwise,
                        // the same choice the serial path makes.
                        f.Odbiorca = fDok.odbiorca;
                        f.Odbiorca2 = fDok.odbiorca2;
                        f.UlicaOd = fDok.ulicaPelnaOdbiorca;
                        f.KodPocztowyOd = fDok.kodPocztowyOdbiorca;
                        f.MiejscowoscOd = fDok.miejscowoscOdbiorca;

                        f.Kontrahent = fDok.nazwaKontrahent;
                        f.Ulica = fDok.ulicaPelna;
                        f.KodPocztowy = fDok.kodPocztowy;
                        f.Miejscowosc = fDok.miasto;
                        if (!String.IsNullOrEmpty(fDok.odbiorca))
                        {
                            f.txtOdbiorca.Text = fDok.odbiorca;
                            f.txtOdbiorca2.Text = fDok.odbiorca2;
                            f.txtUlO.Text = fDok.ulicaPelnaOdbiorca;
                            f.txtKodPocztowyO.Text = fDok.kodPocztowyOdbiorca;
                            f.txtMiastoO.Text = fDok.miejscowoscOdbiorca;
                        }
                        else
                        {
                            f.txtOdbiorca.Text = fDok.nazwaKontrahent;
                            f.txtUlO.Text = fDok.ulicaPelna;
                            f.txtKodPocztowyO.Text = fDok.kodPocztowy;
                            f.txtMiastoO.Text = fDok.miasto;
                        }

                        // Owner ties the WPF window to the MDI main window's handle.
                        // EnableModelessKeyboardInterop lets a modeless WPF window opened from
                        // Windows Forms receive keyboard input.
                        WindowInteropHelper f2Helper = new WindowInteropHelper(f) { Owner = mDanePodstawowe._MDI.Handle };
                        ElementHost.EnableModelessKeyboardInterop(f);

                        f.Show();
                    }
                }

            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Needs no selected row; the window is shown modelessly, owned by the MDI main window.
        /// </summary>
        private void menuNieProformy_Click(object sender, EventArgs e)
        {
            fwNieRozliczonaProformaWPF f = new fwNieRozliczonaProformaWPF();
            WindowInteropHelper f2Helper = new WindowInteropHelper(f) { Owner = mDanePodstawowe._MDI.Handle };
            ElementHost.EnableModelessKeyboardInterop(f);

            f.Show();
        }

        private void menuZPrzelewem_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            // The preview is hosted in an MDI child form titled Wydruk only when Podglad returns
            // true; on false nothing is shown.
            wDokumentWPF d = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok");
            if (d.Podglad())
            {
                WpfChildForm f = new WpfChildForm(d, "Wydruk", "dok");
                f.MdiParent = mDanePodstawowe._MDI;
                f.Show();
            }
        }
 
        /// <summary>
        /// These menu handlers only forward to the Dodaj methods, with no check of the grid.
        /// </summary>
        private void mnuProformaRachunek_Click(object sender, EventArgs e)
        {
            DodajProformaRachunek();
        }

        private void mnuProfromawWalucie_Click(object sender, EventArgs e)
        {
            DodajProformawWalucie();
        }

        private void mnuRachunekwWalucie_Click(object sender, EventArgs e)
        {
            DodajRachunekwWalucie();
        }

        private void mnuFaktura_Click(object sender, EventArgs e)
        {
            DodajFakture();
        }

        /// <summary>
        /// The path depends on the type read from the row's colTyp cell, with no cDok load.
        /// fRozlicz opens only when PROPLUS is 1, the type's finanse flag is 1 and WlaczFinanse is
        /// on; otherwise OknoOplaty picks a WPF window.
        /// </summary>
        private void mnuOplac_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cTypDok fTypDok = new cTypDok(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colTyp"].Value));
            if (mDanePodstawowe.PROPLUS == 1 && fTypDok.finanse == 1 && mDanePodstawowe.WlaczFinanse)
            {
                fRozlicz f = new fRozlicz(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 0);
                // Shown modally, so Odswiez below runs only after this window closes.
                f.ShowDialog();
            }
            else 
            {
                OknoOplaty(fTypDok);
            }

            // Runs after either path, once its modal window has been closed.
            Odswiez();
        }

        /// <summary>
        /// The WPF payment windows of mnuOplac_Click (orders, and documents without the finance
        /// module); kept apart so that the fRozlicz path does not need WPF (Mono has none).
        /// </summary>
        private void OknoOplaty(cTypDok fTypDok)
        {
            // Type code ZAM gets fPoprawWplateWPF and every other type gets fOplacWPF. Both read
            // the id from the current row again and are shown modally with the MDI window as
            // owner.
            if (fTypDok.Skrot == "ZAM")
            {
                fPoprawWplateWPF f = new fPoprawWplateWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                WindowInteropHelper fHelper = new WindowInteropHelper(f) { Owner = mDanePodstawowe._MDI.Handle };
                ElementHost.EnableModelessKeyboardInterop(f);
                f.ShowDialog();
            }
            else
            {
                fOplacWPF f = new fOplacWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                WindowInteropHelper fHelper=new WindowInteropHelper(f) { Owner = mDanePodstawowe._MDI.Handle };
                ElementHost.EnableModelessKeyboardInterop(f);

                f.ShowDialog();
            }
        }

        private void mnuZamowienie_Click(object sender, EventArgs e)
        {
            DodajZamowienie();
        }
        /// <summary>
        /// Accepts the same six source types as the RUP handler, but opens with code ZAM and a
        /// warning that lists fewer kinds.
        /// </summary>
        private void mnuZamowienienaPostawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            cDok fDok = new cDok();
            fDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (fDok.typ == JakiTyp("FPV") || fDok.typ == JakiTyp("OFE") || fDok.typ == JakiTyp("FV") || fDok.typ == JakiTyp("PAR") || fDok.typ == JakiTyp("RUP") || fDok.typ == JakiTyp("ZAM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "ZAM", true);
                return;
            }

            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
        }

        /// <summary>
        /// Returns the id of the first type record whose Skrot equals typ exactly, comparing
        /// case-sensitively, or 0 when none matches. The record cursor of typyDokumentow is moved,
        /// and left moved, by every call.
        /// </summary>
        public int JakiTyp(string typ)
        {
            int typInt = 0;
            try
            {
                // If moving to the first record throws, for instance while typyDokumentow is still
                // null, a new cTypDok(0) is built, refreshed and kept in the field, so later calls
                // reuse it.
                typyDokumentow.pierwszyRekord();
            }
            catch
            {
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                typyDokumentow.pierwszyRekord();
            }
            
            // The scan steps through records until czyPoczatek reports true; break leaves as soon
            // as a match is found.
            while (!typyDokumentow.czyPoczatek())
            {
                if (typyDokumentow.Skrot == typ)
                {
                    typInt = typyDokumentow.id;
                    break;
                }

                typyDokumentow.nastepnyRekord();
            }

            return typInt;
        }

        /// <summary>
        /// The window position is saved first, then the column widths; both are keyed by
        /// nazwaFormy.
        /// </summary>
        private void fListaDokumentow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ObslugaFormy fObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            fObslugaFormy.ZapiszPozycji();
            ZapiszKolumnyTabelki();
        }

        /// <summary>
        /// Saves the grid column widths and the button panel state for the current user, so they
        /// can be restored the next time the form opens.
        /// </summary>
        private void ZapiszKolumnyTabelki()
        {
            // Each entry has the form name:width, for example "colData:90", and all entries are
            // joined with semicolons under nazwaFormy + "_columns".
            List<string> zapisSzerokoscKolumny = new List<string>();
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            zapisSzerokoscKolumny.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            zapisSzerokoscKolumny.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            zapisSzerokoscKolumny.Add("colTermin:" + Grid.Columns["colTermin"].Width.ToString());
            zapisSzerokoscKolumny.Add("colIndeks:" + Grid.Columns["colIndeks"].Width.ToString());
            zapisSzerokoscKolumny.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width.ToString());
            zapisSzerokoscKolumny.Add("colNip:" + Grid.Columns["colNip"].Width.ToString());
            zapisSzerokoscKolumny.Add("colBrutto:" + Grid.Columns["colBrutto"].Width.ToString());
            zapisSzerokoscKolumny.Add("colPozostalo:" + Grid.Columns["colPozostalo"].Width.ToString());
            zapisSzerokoscKolumny.Add("colNetto:" + Grid.Columns["colNetto"].Width.ToString());
            zapisSzerokoscKolumny.Add("colWaluta:" + Grid.Columns["colWaluta"].Width.ToString());
            zapisSzerokoscKolumny.Add("colPesel:" + Grid.Columns["colPesel"].Width.ToString());
            zapisSzerokoscKolumny.Add("colCzykorekta:" + Grid.Columns["colCzykorekta"].Width.ToString());
            zapisSzerokoscKolumny.Add("colCzyDok:" + Grid.Columns["colCzyDok"].Width.ToString());
            zapisSzerokoscKolumny.Add("colCzyDruk:" + Grid.Columns["colCzyDruk"].Width.ToString());
            zapisSzerokoscKolumny.Add("colCzyEmail:" + Grid.Columns["colCzyEmail"].Width.ToString());
            zapisSzerokoscKolumny.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width.ToString());
            // The stored key is spelled colOpisKsef while the column it reads is colOpisKSeF, so
            // code that parses this string must look for the stored spelling.
            zapisSzerokoscKolumny.Add("colOpisKsef:" + Grid.Columns["colOpisKSeF"].Width.ToString());
            zapisSzerokoscKolumny.Add("colDataZapisu:" + Grid.Columns["colDataZapisu"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", zapisSzerokoscKolumny.ToArray()), mDanePodstawowe.idUzytkownik);

            /* Zapis min - max */
            int secondSize = 54;
            // secondSize is the collapsed width of 54 scaled for the display; for example, a scale
            // of 1.25 gives (int)67.5 = 67. A wider panel is stored as 0 and a narrower or equal
            // one as 1, the same values MinMax takes.
            if (scaleFactor != 1)
            {
                secondSize = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > secondSize)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// 1 collapses the panel: button texts are cleared and the splitter moves to 54 scaled
        /// pixels. Any other value restores the labels with their shortcut keys and 126 scaled
        /// pixels; for example, a scale of 1.5 gives 81 and 189. btMinMax shows icon_max when
        /// collapsed and icon_min when expanded.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btKorekta.Text = "";
                btDrukuj.Text = "";
                btWyslijDoKsef.Text = "";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btWiecej.Text = "Więcej (F3)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btKorekta.Text = "Korekta (F5)";
                btDrukuj.Text = "Wydruki (F12)";
                btWyslijDoKsef.Text = "Wyślij (F11)";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /** bezparametrów powoduje ustawienie na domyślne, 1 menu w wersji minimalnej, 0 w wersji domyślnej */
        private void btMinMax_Click(object sender, EventArgs e)
        {
            // Toggles using the same width test as ZapiszKolumnyTabelki: a panel wider than the
            // scaled 54 is collapsed, and a narrower or equal one is expanded.
            int secondSize = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                secondSize = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > secondSize)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Chooses the pressed variant of whichever icon the current width implies; MouseUp uses
        /// the same test to put back the plain icon.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int secondSize = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                secondSize = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > secondSize)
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
            int secondSize = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                secondSize = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > secondSize)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Filter changes call Szukaj directly, while a period change saves the period and calls
        /// Odswiez.
        /// </summary>
        private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While czyMoznaSzukaj is false, a period change is neither saved nor reloaded.
            if (!czyMoznaSzukaj)
            {
                return;
            }
            ZapiszOkresyDoParametrow();
            Odswiez();
        }

        private void ZapiszOkresyDoParametrow()
        {
            // Stores the combo's SelectedValue for the current user under "okresy" followed by the
            // form name.
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        #region "Funkcje i zdarzenia obsługujące tabelę"

        /// <summary>
        /// Applies per-cell formatting: optional due-date colours, then icons for the print,
        /// e-mail, based-on and note columns. Any exception inside the try skips its remaining
        /// steps for that cell, while the image-column step at the end always runs.
        /// </summary>
        private void Grid_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Colour compares colTermin with today at midnight, and (int) truncates TotalDays
                // toward zero. With an unpaid balance: due yesterday gives 1 and red; due today
                // gives 0 and blue, even at today 15:00, since -0.625 truncates to 0; due in two
                // days gives -2 and dark orange; four days ahead gives -4 and no colour. A zero
                // colPozostalo is never coloured.
                if (mDanePodstawowe.KolowaniePrzeterminowane)
                {
                    if (e.RowIndex >= 0)
                    {
                        decimal pozostalo;
                        pozostalo = 0;
                        // An empty or non-numeric value throws here, which skips colouring and
                        // every icon step below for this cell.
                        pozostalo = Convert.ToDecimal(Grid.Rows[e.RowIndex].Cells["colPozostalo"].Value.ToString());

                        DateTime dt;
                        dt = default;
                        dt = Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colTermin"].Value);
                        // Converting through a short date string drops the time of day, leaving
                        // today at midnight.
                        DateTime dt2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());

                        int roznica = 0;
                        roznica = (int)(dt2 - dt).TotalDays;

                        if (roznica > 0 && pozostalo != 0)
                        {
                            e.CellStyle.ForeColor = Color.Red;                                
                        }
                        else
                        {
                            if (roznica == 0 && pozostalo != 0)
                            {
                                e.CellStyle.ForeColor = Color.Blue;
                            }
                            else
                            {
                                if (roznica >= -3 && pozostalo != 0)
                                {
                                    e.CellStyle.ForeColor = Color.DarkOrange;
                                }
                            }
                        }
                    }
                }

                if (e.RowIndex >= 0)
                {
                    if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk")
                    {
                        // A print date later than 1980-01-01 counts as printed. An empty cell then
                        // gets the small print icon and a tooltip with that date, while a cell
                        // that already holds a value is left as is.
                        if (Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != System.DBNull.Value && Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01"))
                        {
                            if (e.Value == DBNull.Value)
                            {
                                e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");
                                Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                            }
                        }
                    }

                }

                if (e.RowIndex >= 0)
                {
                    if (Grid.Columns[e.ColumnIndex].Name == "colCzyEmail")
                    {
                        // Same rule as the print column, using colDataEmail and the mail icon.
                        if (Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value != System.DBNull.Value && Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString()) > Convert.ToDateTime("1980-01-01"))
                        {
                            if (e.Value == DBNull.Value)
                            {
                                e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_mail");
                                Grid.Rows[e.RowIndex].Cells["colCzyEmail"].ToolTipText = "Wysłany " + Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString();
                            }
                        }
                    }
                }

                if(e.RowIndex >= 0) 
                {
                    if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
                    {
                        // Either a non-empty coldataDok or a colIdZam other than 0 is enough to
                        // show the icon.
                        if((Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "" ) || (Grid.Rows[e.RowIndex].Cells["colIdZam"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["colIdZam"].Value.ToString() != "0"))
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
                        }
                    }
                }

                if(e.RowIndex >= 0)
                {
                    if(Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
                    {
                        // Only the text N in colCzyNotatka gets the note icon; other values fall
                        // through to the image-column step below.
                        if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                        }
                    }
                }
            }
            catch
            {
                
            }

            // An icon cell with no icon (DBNull or the flag text) shows nothing; Mono would
            // otherwise try to convert the value to an Image while painting.
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn && !(e.Value is Image))
            {
                // FormattingApplied marks the null as final, so the grid applies no further
                // conversion to it.
                e.Value = null;
                e.FormattingApplied = true;
            }
        }
        #endregion
    }
}
