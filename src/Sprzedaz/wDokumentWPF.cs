/*
 * Builds the print preview of a sales document in two FastReport reports: Report1 shows the
 * original and Report2 shows the copy or duplicate. The constructor loads the document, its
 * positions, its VAT totals and, for correction types, the corrected document, and it sets the
 * discount and PKWiU flags and the currency rate. PrzygotujOkno adds the language and template
 * lists, fills them and selects the user's saved choices before the template is loaded. Podglad_W
 * builds ds_dane through Dane(), passes layout parameters through Naglowek, prepares Report1, then
 * edits the "dok" row and prepares Report2 from the same DataSet. Nabywca produces the single-row
 * "nabywca" table holding the buyer and recipient labels and address blocks.
 */
using ZaldeVel.Class;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// wydruk formatki warstwy WPF
    /// </summary>
    internal partial class wDokumentWPF: wPodgladWPF
    {
        /// <summary>
        /// Tabele wydruku; Dane() tworzy je od nowa przy każdym Podglad_W.
        /// </summary>
        protected DataSet ds_dane;
        /// <summary>
        /// Identyfikatory dokumentów wydruku seryjnego (DrukujS), z konstruktora (string ids, ...).
        /// </summary>
        private string[] IDSeryjne;
        /// <summary>
        /// Document that this correction corrects (dok.skorygowany); it stays an empty, unloaded
        /// cDok for non-correction types.
        /// </summary>
        private cDok dokumentKorekta;
        /// <summary>
        /// Pierwszy dokument łańcucha korekt; null, gdy dokument nie jest korektą.
        /// </summary>
        private cDok dokumentPierwszyKorygowany;
        /// <summary>
        /// Positions of the printed document; the constructor walks them once to set _Rabat and
        /// _Pkwiu, then rewinds to the first record.
        /// </summary>
        private cPozycja poz;
        /// <summary>
        /// Positions of the corrected document, loaded only for correction types.
        /// </summary>
        private cPozycja pozycjeKorekty;
        /// <summary>
        /// VAT summary of the printed document, looked up by the document id as a string.
        /// </summary>
        private cVat pozycjeVatRazem;
        /// <summary>
        /// True when at least one position has a non-zero discount; Naglowek passes it as czyRabat
        /// and uses it to gate czyCenaR.
        /// </summary>
        private bool _Rabat = false;
        /// <summary>
        /// True when at least one position has a non-empty PKWiU code; Naglowek passes it as
        /// czyPkwiu.
        /// </summary>
        private bool _Pkwiu = false;
        /// <summary>
        /// Kurs dokumentu; 1 oznacza kwoty w PLN.
        /// </summary>
        private decimal kurs = 1;
        /// <summary>
        /// Kurs dokumentu korygowanego (pozycje przed korektą).
        /// </summary>
        private decimal kursNaKorekcie = 1;
        /// <summary>
        /// Currency code of the document, set only for the foreign-currency types; it stays empty
        /// otherwise.
        /// </summary>
        private string mWaluta = "";

        /// <summary>
        /// Okno wydruku dokumentu sprzedaży o podanym id. Kolejność jak w wDokumentZakupWPF:
        /// listy języka i szablonu muszą istnieć przed ich wypełnieniem, język przed tłumaczeniem,
        /// szablon przed poWczytaniu. Parametr wydruk nie jest tu używany.
        /// </summary>
        internal wDokumentWPF(int id, string nazwa_Formy, bool wydruk = false)
            : base(nazwa_Formy)
        {
            // The window, the lists and the template must exist before the document data is read.
            PrzygotujOkno();

            dok = new cDok();
            poz = new cPozycja();
            pozycjeVatRazem = new cVat();
            // dok.typ comes from the loaded document, so cTypDok is built only after this lookup.
            dok.CzyJestDokumentPoId(id);
            cTypDok typ = new cTypDok(dok.typ);

            // The VAT lookup and the positions both key on dok.id, so they rely on the document
            // lookup above.
            pozycjeVatRazem.CzyJest(dok.id.ToString());
            poz.nrDok = dok.id;
            poz.CzyJest();
            // Scans every position; one discounted position or one with a PKWiU code is enough to
            // turn the matching column on for the whole printout.
            poz.pierwszyRekord();
            while (!poz.czyPoczatek())
            {
                if (poz.rabat != 0)
                {
                    _Rabat = true;
                }
                if (!string.IsNullOrEmpty(poz.pkwiu))
                {
                    _Pkwiu = true;
                }
                poz.nastepnyRekord();
            }
            // Rewinds so that later readers of poz start from the first position again.
            poz.pierwszyRekord();
            dokumentKorekta = new cDok();
            pozycjeKorekty = new cPozycja();
            // Correction types: loads the corrected document, the first document of the correction
            // chain and the positions of the corrected document, which hold the state before the
            // correction.
            if (typ.Skrot == "KFV" || typ.Skrot == "KWDT" || typ.Skrot == "KFVW" || typ.Skrot == "KFVWOSS" || typ.Skrot == "KRU" || typ.Skrot == "KRA" || typ.Skrot == "KRAW" || typ.Skrot == "KFM" || typ.Skrot == "KZAL")
            {
                dokumentKorekta.CzyJestDokumentPoId(dok.skorygowany);
                dokumentPierwszyKorygowany = new cDok();
                dokumentPierwszyKorygowany.CzyJestDokumentPoId(dok.PierwszyDokKorygowany(dok.skorygowany));
                pozycjeKorekty.nrDok = dokumentKorekta.id;
                pozycjeKorekty.CzyJest();
            }

            // Foreign-currency types take the rate and currency from the document. kursNaKorekcie
            // reads dokumentKorekta, which is loaded only for the correction types KWDT, KFVW and
            // KFVWOSS; for the others it is the unloaded instance. All other types keep kurs 1 and
            // an empty mWaluta.
            if (typ.Skrot == "KWDT" || typ.Skrot == "WDT" || typ.Skrot == "FVW" || typ.Skrot == "FVWOSS" || typ.Skrot == "OFW" || typ.Skrot == "KFVW" || typ.Skrot == "KFVWOSS" || typ.Skrot == "PFW")
            {
                kurs = dok.kurs;
                kursNaKorekcie = dokumentKorekta.kurs;
                mWaluta = dok.waluta;
            }
        }

        /// <summary>
        /// Okno wydruku seryjnego: ids to identyfikatory rozdzielone ';' (np. "12;15;40"),
        /// dokumenty wczytuje po kolei DrukujS.
        /// </summary>
        internal wDokumentWPF(string ids, string nazwa_Formy)
            : base(nazwa_Formy)
        {
            // String.Split keeps empty entries, so "12;15;" yields "12", "15" and "". Only the ids
            // are stored here; dok and the positions are not loaded by this constructor.
            IDSeryjne = ids.Split(';');
            // Shares the window setup with the single-document constructor, but leaves dok, poz
            // and the flags for later.
            PrzygotujOkno();
        }

        /// <summary>
        /// Część wspólna konstruktorów: podgląd, drugi raport (kopia), listy języka i szablonu,
        /// wczytany szablon i liczba kopii.
        /// </summary>
        private void PrzygotujOkno()
        {
            // The order matters. DodajPolaZJezykiemISzablonem creates cbJezyk and cbSzablon, which
            // Jezyki, SzblonyWydruku and the two Zmien… methods fill and select. The translator is
            // built from jezyk after ZmienJezykWComboBox sets it. WczytajSzablon runs after
            // szablonDok has been chosen.
            InitializeComponent();
            OnLoaded();
            DodajPolaZJezykiemISzablonem();
            // Second report, used for the copy or duplicate; Report1 comes from the base window.
            Report2 = new FastReport.Report();
            this.Firma = new cFirma();
            Jezyki();
            SzblonyWydruku();
            ZmienJezykWComboBox();
            tlumaczenie = new Translate.Tlumaczenie { jezyk = this.jezyk };
            ZmienSzablonWComboBox();
            WczytajSzablon();
            // Set only after the lists are filled and the template is loaded. Setting
            // SelectedIndex during setup raises SelectionChanged, so the handlers run while this
            // is still false.
            poWczytaniu = true;
            // Number of copies from the "kopii" parameter, default 0; Podglad_W prepares Report2
            // only when it is above 0.
            iloscKopii = mDanePodstawowe.mParametry.CzyJestCalkowita("kopii", 0);
        }

        /// <summary>
        /// Dodaje listy języka i szablonu (etykiety nad nimi) w kolumnie 7 siatki paska narzędzi.
        /// </summary>
        private void DodajPolaZJezykiemISzablonem()
        {
            // Runs only when the named "toolbar" grid exists and its first child is a Grid.
            // Otherwise nothing is added and cbJezyk and cbSzablon are not created here.
            if (this.FindName("toolbar") is System.Windows.Controls.Grid toolbar && toolbar.Children.Count > 0 && toolbar.Children[0] is System.Windows.Controls.Grid otherGrid)
            {
                // A 2×2 grid: labels in row 0 and combo boxes in row 1, with language in column 0
                // and template in column 1. The panel sits in column 7 of the inner toolbar grid.
                var panel = new System.Windows.Controls.Grid();
                System.Windows.Controls.Grid.SetColumn(panel, 7);
                panel.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
                panel.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
                panel.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = GridLength.Auto });
                panel.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = GridLength.Auto });

                var labelJezyk = new System.Windows.Controls.Label { Content = "Wybierz język", Margin = new Thickness(8, 0, 0, 0), FontSize = 9 };
                System.Windows.Controls.Grid.SetColumn(labelJezyk, 0);
                panel.Children.Add(labelJezyk);
                var labelSzablon = new System.Windows.Controls.Label { Content = "Wybierz szablon", Margin = new Thickness(8, 0, 8, 0), FontSize = 9 };
                System.Windows.Controls.Grid.SetColumn(labelSzablon, 1);
                panel.Children.Add(labelSzablon);

                cbJezyk = new System.Windows.Controls.ComboBox { Name = "cbJezyk", Margin = new Thickness(8, 0, 0, 0), Height = 23 };
                // Handlers are attached before the lists are filled, so the later selection
                // changes in PrzygotujOkno already reach them.
                cbJezyk.SelectionChanged += cbJezyk_SelectionChanged;
                System.Windows.Controls.Grid.SetColumn(cbJezyk, 0);
                System.Windows.Controls.Grid.SetRow(cbJezyk, 1);
                panel.Children.Add(cbJezyk);

                cbSzablon = new System.Windows.Controls.ComboBox { Name = "cbSzablon", Margin = new Thickness(8, 0, 8, 0), Height = 23 };
                cbSzablon.SelectionChanged += cbSzablon_SelectionChanged;
                System.Windows.Controls.Grid.SetColumn(cbSzablon, 1);
                System.Windows.Controls.Grid.SetRow(cbSzablon, 1);
                panel.Children.Add(cbSzablon);

                otherGrid.Children.Add(panel);
            }
        }

        /// <summary>
        /// Returns the index of the first item whose ToString() equals value exactly (ordinal,
        /// case-sensitive), or -1 when none matches or the list is empty. For example, "en" in [pl,
        /// en, en-pl] gives 1.
        /// </summary>
        private int FindStringExactInComboBox(System.Windows.Controls.ComboBox comboBox, string value)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Items[i]?.ToString() == value)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Wybiera w liście szablon zapisany w parametrach użytkownika (druk_szablon); nieznany
        /// zostawia szablon domyślny.
        /// </summary>
        private void ZmienSzablonWComboBox()
        {
            // Starts from the first template and its name, so a missing or unknown saved name
            // leaves "Wydruk podstawowy A".
            cbSzablon.SelectedIndex = 0;
            szablonDok = "Wydruk podstawowy A";
            try
            {
                // Saved per user; a name not present in the list, such as a .frx file that no
                // longer exists, gives -1 and keeps the default.
                string szablon_druk = mDanePodstawowe.mParametry.CzyJest("druk_szablon", mDanePodstawowe.idUzytkownik);
                int index = FindStringExactInComboBox(cbSzablon, szablon_druk);
                if (index != -1)
                {
                    cbSzablon.SelectedIndex = index;
                    szablonDok = szablon_druk;
                }
            }
            catch
            {
                // Any exception from reading the parameter falls back to the first item;
                // szablonDok already holds the default set above.
                cbSzablon.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Wybiera w liście język zapisany w parametrach użytkownika (druk_jezyk).
        /// </summary>
        private void ZmienJezykWComboBox()
        {
            // Defaults to "pl" at index 0, which Jezyki always adds first.
            cbJezyk.SelectedIndex = 0;
            jezyk = "pl";
            try
            {
                // A saved language is used only if it is in the list; in the basic version the
                // list holds only "pl", so any other saved value is ignored.
                string szablon_jezyk = mDanePodstawowe.mParametry.CzyJest("druk_jezyk", mDanePodstawowe.idUzytkownik);
                int index = FindStringExactInComboBox(cbJezyk, szablon_jezyk);
                if (index != -1)
                {
                    cbJezyk.SelectedIndex = index;
                    jezyk = szablon_jezyk;
                }
            }
            catch
            {
                // Any exception while reading the parameter keeps index 0 and jezyk "pl".
                cbJezyk.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Wypełnia listę języków wydruku; w wersji podstawowej tylko "pl".
        /// </summary>
        protected virtual void Jezyki()
        {
            // "pl" is always item 0, which ZmienJezykWComboBox relies on as its default.
            cbJezyk.Items.Add("pl");
            // PRO 0 gets a single, disabled "pl" entry. Any other PRO value gets 11 entries:
            // single languages and "xx-pl" bilingual variants.
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.IsEnabled = false;
                return;
            }
            cbJezyk.Items.Add("en");
            cbJezyk.Items.Add("en-pl");
            cbJezyk.Items.Add("de");
            cbJezyk.Items.Add("de-pl");
            cbJezyk.Items.Add("fr");
            cbJezyk.Items.Add("fr-pl");
            cbJezyk.Items.Add("ru");
            cbJezyk.Items.Add("ru-pl");
            cbJezyk.Items.Add("it");
            cbJezyk.Items.Add("it-pl");
        }

        /// <summary>
        /// Wypełnia listę szablonów: wbudowane (nazwy rozpoznaje WczytajSzablon) i, w PRO 1, pliki
        /// .frx z folderu raporty/faktury.
        /// </summary>
        protected virtual void SzblonyWydruku()
        {
            // In PRO 0 this disables the language list, not the template list.
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.IsEnabled = false;
            }
            // "Wydruk podstawowy A" is always item 0, which ZmienSzablonWComboBox uses as its
            // default.
            cbSzablon.Items.Add("Wydruk podstawowy A");
            // Any PRO above 0 adds five more built-in layouts after the basic one.
            if (mDanePodstawowe.PRO > 0)
            {
                cbSzablon.Items.Add("Wydruk podstawowy B");
                cbSzablon.Items.Add("Wydruk DL prawy");
                cbSzablon.Items.Add("Wydruk DL lewy");
                cbSzablon.Items.Add("Wydruk krótki");
                cbSzablon.Items.Add("Wydruk przelew");
            }
            // Only PRO exactly 1 looks for custom templates, and only when the folder exists.
            if (mDanePodstawowe.PRO == 1 && Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury"))
            {
                DirectoryInfo d = new DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury");
                foreach (var file in d.GetFiles("*.frx"))
                {
                    // File names become list items without the extension, for example "Moja.frx"
                    // becomes "Moja"; Replace removes every ".frx" in the name.
                    cbSzablon.Items.Add(file.Name.Replace(".frx", ""));
                }
            }
        }

        private void Naglowek()
        {
            // Report column widths are divided by this mm-per-pixel factor, so the result is in
            // pixels.
            float dlugoscmm = 0; //przelicznik px na mm
            //ustawienie dlugoscMM
            dlugoscmm = 0.26455027f;
            //jeżeli rozmiar czcionki jest inny od 10 to przeliczenie mm na px
            if (mDanePodstawowe.RozmiarCzcionki != 10)
            {
                // The factor shrinks for larger fonts. With RozmiarCzcionki 12, wspolczynnik is
                // 1.2 and dlugoscmm is 0.22045856, so szWartosc 30 becomes about 136 instead of
                // 113 at size 10.
                float wspolczynnik = Convert.ToSingle(mDanePodstawowe.RozmiarCzcionki) / 10;
                dlugoscmm = dlugoscmm / wspolczynnik;
            }
            //ustawienie zmiennych fastreporta
            Report1.SetParameterValue("sLang", 1);
            // Both reports get the same values except sLang, which is 1 for Report1 and 2 for
            // Report2.
            Report2.SetParameterValue("sLang", 2);
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / dlugoscmm);
            Report2.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / dlugoscmm);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / dlugoscmm);
            Report2.SetParameterValue("sLp", mDanePodstawowe.szLp / dlugoscmm);
            Report1.SetParameterValue("sPkwiu", mDanePodstawowe.szPkwiu / dlugoscmm);
            Report2.SetParameterValue("sPkwiu", mDanePodstawowe.szPkwiu / dlugoscmm);
            Report1.SetParameterValue("sRabat", mDanePodstawowe.szRabat / dlugoscmm);
            Report2.SetParameterValue("sRabat", mDanePodstawowe.szRabat / dlugoscmm);
            Report1.SetParameterValue("sIlosc", mDanePodstawowe.szIlosc / dlugoscmm);
            Report2.SetParameterValue("sIlosc", mDanePodstawowe.szIlosc / dlugoscmm);
            Report1.SetParameterValue("sVat", mDanePodstawowe.szVat / dlugoscmm);
            Report2.SetParameterValue("sVat", mDanePodstawowe.szVat / dlugoscmm);
            Report1.SetParameterValue("sJm", mDanePodstawowe.szJm / dlugoscmm);
            Report2.SetParameterValue("sJm", mDanePodstawowe.szJm / dlugoscmm);
            // The column switches come from the position scan in the constructor.
            Report1.SetParameterValue("czyPkwiu", _Pkwiu);
            Report2.SetParameterValue("czyPkwiu", _Pkwiu);
            Report1.SetParameterValue("czyRabat", _Rabat);
            Report2.SetParameterValue("czyRabat", _Rabat);
            // The price-before-discount column can be on only when some position has a discount;
            // otherwise it is false whatever PrzedRabatem is set to.
            if (_Rabat) 
            {
                Report1.SetParameterValue("czyCenaR", mDanePodstawowe.PrzedRabatem);
                Report2.SetParameterValue("czyCenaR", mDanePodstawowe.PrzedRabatem);
            }
            else
            {
                Report1.SetParameterValue("czyCenaR", false);
                Report2.SetParameterValue("czyCenaR", false);
            }
            // The footer text is the same on the original and on the copy.
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            Report2.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
        }
        /// <summary>
        /// Prepares and shows the original in Report1, then, when copies are wanted, shows the copy
        /// or duplicate in Report2. Reaching the end returns true; the same mutable ds_dane feeds
        /// both reports.
        /// </summary>
        internal bool Podglad_W()
        {
            // The MDI cursor is reset to Default once after Report1 and once more after Report2.
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            // UstawieniaWygladu runs first because the page margins and paper size read below come
            // from page.
            UstawieniaWygladu();

            // Report2 prints on Report1's printer without asking again.
            Report2.PrintSettings.Printer = Report1.PrintSettings.Printer;
            Report2.PrintSettings.ShowDialog = false;

            //popraw ustawienia marginesów
            FastReport.ReportPage page2 = (FastReport.ReportPage)Report2.FindObject("Page1");
            page2.Landscape = page.Landscape;
            page2.LeftMargin = page.LeftMargin;
            page2.RightMargin = page.RightMargin;
            page2.TopMargin = page.TopMargin;
            page2.BottomMargin = page.BottomMargin;
            //kod odpowiedzialny za dodanie parametru sSzerokoscStrony
            if (page.Landscape)
            {
                page2.PaperHeight = page.PaperHeight; ;
                page2.PaperWidth = page.PaperWidth;
                
                //obliczenie szerokości strony i przekazanie jej jako parameter
                int sSzerokoscStrony = Convert.ToInt32(Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin)*3.78f));
                Report2.SetParameterValue("sSzerokoscStrony", sSzerokoscStrony);

            }
            else
            {
                // Same assignments as the landscape branch; paper width and height are copied as
                // they are in both orientations.
                page2.PaperWidth = page.PaperWidth;
                page2.PaperHeight = page.PaperHeight; 
                
                //obliczenie szerokości strony i przekazanie jej jako parameter
                int sSzerokoscStrony = Convert.ToInt32(Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin)*3.78f));
                Report2.SetParameterValue("sSzerokoscStrony", sSzerokoscStrony);
            }




            // Report1 always shows in the first preview control.
            Report1.WpfPreview = PreviewControl1;

            cTypDok TypDok = new cTypDok(dok.typ);
            // The second preview is attached under the same condition that later decides whether
            // Report2 is prepared: copies requested, and either originals are printed or the type
            // is WZ.
            if (iloscKopii > 0)
                if (!(mDanePodstawowe.BezOryginal) || "WZ" == TypDok.Skrot)
                    Report2.WpfPreview = PreviewControl2;
            // A fresh DataSet each time, so a repeated preview does not add tables twice.
            ds_dane = new DataSet();
            Dane();
            // Naglowek runs after Dane() and before Prepare, so report parameters are set before
            // the first report is built.
            Naglowek();
            Report1.RegisterData(ds_dane);
            // Report1 is prepared before the "dok" row is edited below; this order keeps the
            // original marking off the copy's changes.
            Report1.Prepare();
            Report1.ShowPrepared();
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
            if (iloscKopii > 0)
            {
                if (!(mDanePodstawowe.BezOryginal) || "WZ" == TypDok.Skrot)
                {
                    // Receipt type PWYT never gets the second report.
                    if ("PWYT" != TypDok.Skrot)
                    {
                        // _Oryginal 4 becomes 5 and any other value becomes 2, so the second
                        // report is labelled duplicate-like when the first was 4 and copy-like
                        // otherwise.
                        if (_Oryginal == 4)
                            _Oryginal = 5;
                        else
                            _Oryginal = 2;
                        mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                        DataRow dr = null;
                        // Row 0 of "dok" is edited in place and shared with Report1's
                        // already-prepared output. oryginal_text and oryginal_wart are cleared
                        // first so that no earlier label leaks into the copy.
                        dr = ds_dane.Tables["dok"].Rows[0];
                        dr["oryginal_text"] = "";
                        dr["oryginal_wart"] = "";
                        //wydruk kopii i duplikatu
                        switch (_Oryginal)
                        {
                            case 1: //kopia
                                if (!(mDanePodstawowe.BezOryginal) || "WZ" == TypDok.Skrot)
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("KOPIA");
                                    dr["oryginal_text"] = dr["oryginal"];
                                }
                                break;
                            // Copy label, translated into the chosen language.
                            case 2: //duplikat
                                if (!(mDanePodstawowe.BezOryginal) || "WZ" == TypDok.Skrot)
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("KOPIA");
                                    dr["oryginal_text"] = dr["oryginal"];
                                }
                                break;
                            case 3: //orginal-kopia-duplikat
                                if (!(mDanePodstawowe.BezOryginal) || "WZ" == TypDok.Skrot)
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("ORYGINAŁ/KOPIA/DUPLIKAT");
                                    dr["oryginal_text"] = dr["oryginal"];
                                }
                                break;
                            case 4: //kopia
                                if (mDanePodstawowe.BezOryginal && "WZ" != TypDok.Skrot)
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data:") + " " + DateTime.Now.Date.ToShortDateString();
                                    dr["oryginal_text"] = dr["oryginal"];
                                }
                                else
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data:") + " " + DateTime.Now.Date.ToShortDateString();
                                    dr["oryginal_text"] = dr["oryginal"];
                                }
                                break;
                            // oryginal_text holds only the translated label, oryginal_wart holds
                            // only today's date, and oryginal holds both, for example "DUPLIKAT
                            // KOPIA data: " followed by the short date.
                            case 5: //duplikat
                                // Without originals and not WZ the label omits "KOPIA"; otherwise
                                // it reads "DUPLIKAT KOPIA".
                                if (mDanePodstawowe.BezOryginal && "WZ" != TypDok.Skrot)
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data: ");
                                    dr["oryginal_text"] = dr["oryginal"];
                                    dr["oryginal"] = dr["oryginal"] + DateTime.Now.Date.ToShortDateString();
                                    dr["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                                }
                                else
                                {
                                    dr["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data: ");
                                    dr["oryginal_text"] = dr["oryginal"];
                                    dr["oryginal"] = dr["oryginal"] + DateTime.Now.Date.ToShortDateString();
                                    dr["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                                }
                                break;
                        }
                        // Report2 reads the same ds_dane that now carries the copy or duplicate
                        // label.
                        Report2.RegisterData(ds_dane);
                        Report2.Prepare();
                        Report2.ShowPrepared();
                        mDanePodstawowe._MDI.Cursor = Cursors.Default;
                    }
                }
            }

            return true;
        }
        #region "Wygenerowanie tabel wydruku"
        /// <summary>
        /// wygenerowanie tabeli nabywcy
        /// </summary>
        protected virtual void Nabywca()
        {
            // Builds one row: nazwaN is the buyer heading, nazwa the buyer name, nazwaO the
            // recipient heading, adres the buyer block and adresod the recipient block.
            DataRow dr;
            DataTable dt = new DataTable("nabywca");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwa");
            dt.Columns.Add("nazwaN");
            dt.Columns.Add("nazwaO");
            dt.Columns.Add("adres");
            dt.Columns.Add("odbiorca");
            dt.Columns.Add("adresod");
            dr = dt.NewRow();
            string tmp = "";
            string tmpod = "";
            cTypDok TypDok = new cTypDok(dok.typ);
            #region "adres odbiorcy na dokumencie jest zaznaczony"
            // Recipient mode applies when the document has a recipient and is not an offer (OFE,
            // OFW) or WZ. These three types always take the else branch.
            if (dok.odbiorcaNaDokumencie && TypDok.Skrot != "OFE" && TypDok.Skrot != "WZ" && TypDok.Skrot != "OFW")
            {
                Report1.SetParameterValue("czyOdbiorca", true);
                Report2.SetParameterValue("czyOdbiorca", true);
                // Heading priority: ZAM gives "Zamawiający"; receipt-like types or a VAT-exempt
                // company give "Nabywca"; otherwise PlatnikWydruku gives "Nabywca/płatnik";
                // otherwise "Nabywca".
                if (TypDok.Skrot == "ZAM")
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Zamawiający");
                }
                else if (TypDok.Skrot == "RAC" || TypDok.Skrot == "KRA" || TypDok.Skrot == "PRR" || TypDok.Skrot == "RAW" || TypDok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca");
                }
                else if (mDanePodstawowe.PlatnikWydruku)
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca/płatnik");
                }
                else
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca");
                }
                dr["nazwa"] = dok.nazwaKontrahent;
                // Raw address parts also go to both reports as parameters, apart from the
                // formatted block built below.
                Report1.SetParameterValue("pKlient", dok.nazwaKontrahent);
                Report2.SetParameterValue("pKlient", dok.nazwaKontrahent);
                Report1.SetParameterValue("pKodK", dok.kodPocztowy);
                Report2.SetParameterValue("pKodK", dok.kodPocztowy);
                Report1.SetParameterValue("pAdresK", dok.ulicaPelna);
                Report2.SetParameterValue("pAdresK", dok.ulicaPelna);
                Report1.SetParameterValue("pMiastoK", dok.miasto);
                Report2.SetParameterValue("pMiastoK", dok.miasto);
                string pomUlicaPelna = null;
                // With AutomatycznieUL on, "ul. " is prefixed unless the text already starts with
                // "ul.", "os.", "pl." or "al.". For example, "Długa 5" becomes "ul. Długa 5".
                // Texts of 3 characters or fewer are left unchanged.
                if (!mDanePodstawowe.AutomatycznieUL)
                {
                    pomUlicaPelna = dok.ulicaPelna;
                }
                else if (dok.ulicaPelna.Length > 3)
                {
                    switch (dok.ulicaPelna.Substring(0, 3))
                    {
                        case "ul.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        case "os.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        case "pl.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        case "al.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        default:
                            pomUlicaPelna = "ul. " + dok.ulicaPelna;
                            break;
                    }
                }
                else
                {
                    pomUlicaPelna = dok.ulicaPelna;
                }
                // In this branch the street and postcode are on one line joined by a comma, for
                // example "ul. Długa 5, 00-001 Miasto", and the country goes on a new line when it
                // is not empty.
                tmp = pomUlicaPelna + ", " + dok.kodPocztowy + " " + dok.miasto + ((dok.kraj != "") ? "\n" + dok.kraj : "");
                // REGON and KRS are built into one string that is appended only after a NIP.
                string tRegon = null;
                if (!string.IsNullOrEmpty(dok.Regon))
                {
                    tRegon = tlumaczenie.tlumacz("REGON:") + " " + dok.Regon;
                }
                else
                {
                    tRegon = "";
                }
                if (!string.IsNullOrEmpty(dok.krs))
                {
                    tRegon = tRegon + " " + tlumaczenie.tlumacz("KRS:") + " " + dok.krs;
                }
                // EU and foreign types put the EU prefix before the NIP, for example "NIP: DE
                // 123…". Only when there is no NIP do they show PESEL and ID number, and each of
                // these is shown when present.
                if (TypDok.Skrot == "WDT" || TypDok.Skrot == "KWDT" || TypDok.Skrot == "FVW" || TypDok.Skrot == "FVWOSS" || TypDok.Skrot == "OFW" || TypDok.Skrot == "KFVW" || TypDok.Skrot == "KFVWOSS" || TypDok.Skrot == "PFW" || TypDok.Skrot == "RAW" || TypDok.Skrot == "KRAW")
                {
                    string tUE = null;
                    tUE = "";
                    if (!string.IsNullOrEmpty(dok.nipPrefixUE))
                    {
                        tUE = dok.nipPrefixUE + " ";
                    }
                    if (!string.IsNullOrEmpty(dok.nip))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("NIP:") + " " + tUE + dok.nip + " " + tRegon;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dok.pesel))
                        {
                            tmp = tmp + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                        }
                        if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                    }
                    if (!string.IsNullOrEmpty(dok.GLN))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr GLN:") + " " + dok.GLN;
                    }
                }
                else
                {
                    // Domestic types show only the first identifier found in the order PESEL, ID
                    // number, NIP; an ID number may also follow a PESEL. REGON and KRS appear only
                    // with a NIP.
                    if (!string.IsNullOrEmpty(dok.pesel))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                        if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                    }
                    else if (!string.IsNullOrEmpty(dok.nrDowodu))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                    }
                    else if (!string.IsNullOrEmpty(dok.nip))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip + " " + tRegon;
                    }
                    if (!string.IsNullOrEmpty(dok.GLN))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("nr GLN:") + " " + dok.GLN;
                    }
                }
                if (!string.IsNullOrEmpty(dok.odbiorca))
                {
                    if (mDanePodstawowe.PlatnikOdbiorcaWydruku)
                    {
                        // The "nazwao" key reaches the "nazwaO" column because
                        // DataColumnCollection falls back to a case-insensitive name match.
                        dr["nazwao"] = tlumaczenie.tlumacz("Odbiorca/płatnik");
                    }
                    else
                    {
                        dr["nazwao"] = tlumaczenie.tlumacz("Odbiorca");
                    }
                    // A second recipient line, when present, goes on its own line.
                    dr["odbiorca"] = dok.odbiorca + (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                }
                else
                {
                    if (mDanePodstawowe.PlatnikOdbiorcaWydruku)
                    {
                        dr["nazwao"] = tlumaczenie.tlumacz("Odbiorca/płatnik");
                    }
                    else
                    {
                        dr["nazwao"] = tlumaczenie.tlumacz("Odbiorca");
                    }
                    // With no recipient name, the field holds only the second line, led by a
                    // newline, or stays empty.
                    dr["odbiorca"] = (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                }
                string tRegonOdbiorca = null;
                if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                {
                    tRegonOdbiorca = tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca;
                }
                else
                {
                    tRegonOdbiorca = "";
                }
                // The recipient block lists street, postcode and town, and the country when not
                // empty. NIP is followed by REGON, REGON alone is used when there is no NIP, and
                // GLN comes last.
                tmpod = dok.ulicaPelnaOdbiorca + "\n" + dok.kodPocztowyOdbiorca + " " + dok.miejscowoscOdbiorca + ((dok.krajOdbiorca != "") ? "\n" + dok.krajOdbiorca : "");
                if (!string.IsNullOrEmpty(dok.nipOdbiorca))
                {
                    tmpod = tmpod + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nipOdbiorca + " " + tRegonOdbiorca;
                }
                else if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                {
                    tmpod = tmpod + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca + " ";
                }
                if (!string.IsNullOrEmpty(dok.GLNOdbiorca))
                {
                    tmpod = tmpod + "\n" + tlumaczenie.tlumacz("nr GLN:") + " " + dok.GLNOdbiorca;
                }

            }
            #endregion
            else
            {
                // Without recipient mode, the buyer's name and address parts are passed in the
                // same way.
                dr["nazwa"] = dok.nazwaKontrahent;
                Report1.SetParameterValue("pKlient", dok.nazwaKontrahent);
                Report2.SetParameterValue("pKlient", dok.nazwaKontrahent);
                Report1.SetParameterValue("pKodK", dok.kodPocztowy);
                Report2.SetParameterValue("pKodK", dok.kodPocztowy);
                Report1.SetParameterValue("pAdresK", dok.ulicaPelna);
                Report2.SetParameterValue("pAdresK", dok.ulicaPelna);
                Report1.SetParameterValue("pMiastoK", dok.miasto);
                Report2.SetParameterValue("pMiastoK", dok.miasto);
                string pomUlicaPelna = null;
                if (!mDanePodstawowe.AutomatycznieUL)
                {
                    pomUlicaPelna = dok.ulicaPelna;
                }
                else if (dok.ulicaPelna.Length > 3)
                {
                    switch (dok.ulicaPelna.Substring(0, 3))
                    {
                        case "ul.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        case "os.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        case "pl.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        case "al.":
                            pomUlicaPelna = dok.ulicaPelna;
                            break;
                        default:
                            pomUlicaPelna = "ul. " + dok.ulicaPelna;
                            break;
                    }
                }
                else
                {
                    pomUlicaPelna = dok.ulicaPelna;
                }
                tmp = pomUlicaPelna;
                // Unlike the recipient branch, this branch puts the postcode and town on their own
                // line below the street.
                tmp = tmp + "\n" + dok.kodPocztowy + " " + dok.miasto + ((dok.kraj != "") ? "\n" + dok.kraj : "");
                // EU and foreign types: the prefixed NIP, or else PESEL and ID number. REGON and
                // KRS are added below on their own lines for every type.
                if (TypDok.Skrot == "WDT" || TypDok.Skrot == "KWDT" || TypDok.Skrot == "FVW" || TypDok.Skrot == "FVWOSS" || TypDok.Skrot == "OFW" || TypDok.Skrot == "KFVW" || TypDok.Skrot == "KFVWOSS" || TypDok.Skrot == "PFW" || TypDok.Skrot == "RAW" || TypDok.Skrot == "KRAW")
                {
                    string tUE = null;
                    tUE = "";
                    if (!string.IsNullOrEmpty(dok.nipPrefixUE))
                    {
                        tUE = dok.nipPrefixUE + " ";
                    }
                    if (!string.IsNullOrEmpty(dok.nip))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("NIP:") + " " + tUE + dok.nip;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dok.pesel))
                        {
                            tmp = tmp + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                        }
                        if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(dok.pesel))
                {
                    tmp = tmp + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                    if (!string.IsNullOrEmpty(dok.nrDowodu))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                    }
                }
                else if (!string.IsNullOrEmpty(dok.nrDowodu))
                {
                    tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                }
                else if (!string.IsNullOrEmpty(dok.nip))
                {
                    tmp = tmp + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                }
                if (!string.IsNullOrEmpty(dok.Regon))
                {
                    tmp = tmp + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.Regon;
                }
                if (!string.IsNullOrEmpty(dok.krs))
                {
                    tmp = tmp + "\n" + tlumaczenie.tlumacz("KRS:") + " " + dok.krs;
                }
                // Headings: ZAM "Zamawiający", OFE and OFW "Klient", WZ "Odbiorca", then the same
                // Nabywca rules as in recipient mode.
                if (TypDok.Skrot == "ZAM")
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Zamawiający");
                    dr["nazwa"] = dok.nazwaKontrahent;
                }
                else if (TypDok.Skrot == "OFE" || TypDok.Skrot == "OFW")
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Klient");
                    dr["nazwa"] = dok.nazwaKontrahent;
                }
                else if (TypDok.Skrot == "WZ")
                {
                    // For WZ the named recipient, when set, replaces the buyer name, and tmpod is
                    // built from the recipient address, or from the buyer address when there is no
                    // recipient.
                    dr["nazwaN"] = tlumaczenie.tlumacz("Odbiorca");
                    dr["nazwa"] = dok.nazwaKontrahent;
                    if (!string.IsNullOrEmpty(dok.odbiorca))
                    {
                        dr["nazwa"] = dok.odbiorca + (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                        tmpod = dok.ulicaPelnaOdbiorca + "\n" + dok.kodPocztowyOdbiorca + " " + dok.miejscowoscOdbiorca + ((dok.krajOdbiorca != "") ? "\n" + dok.krajOdbiorca : "");
                    }
                    else
                    {
                        tmpod = dok.ulicaPelna + "\n" + dok.kodPocztowy + " " + dok.miasto + ((dok.kraj != "") ? "\n" + dok.kraj : "");
                    }
                    // The WZ recipient shows NIP or else REGON; without a recipient, the buyer's
                    // PESEL or NIP goes into tmpod.
                    if (!string.IsNullOrEmpty(dok.odbiorca))
                    {
                        if (!string.IsNullOrEmpty(dok.nipOdbiorca))
                        {
                            tmpod = tmpod + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nipOdbiorca;
                        }
                        else if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                        {
                            tmpod = tmpod + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca;
                        }
                    }
                    else if (!string.IsNullOrEmpty(dok.pesel))
                    {
                        tmpod = tmpod + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                        if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                    }
                    else if (!string.IsNullOrEmpty(dok.nrDowodu))
                    {
                        tmp = tmp + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                    }
                    else if (!string.IsNullOrEmpty(dok.nip))
                    {
                        tmpod = tmpod + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                    }
                }
                else if (TypDok.Skrot == "RAC" || TypDok.Skrot == "KRA" || TypDok.Skrot == "PRR" || TypDok.Skrot == "RAW" || TypDok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca");
                }
                else if (mDanePodstawowe.PlatnikWydruku)
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca/płatnik");
                }
                else
                {
                    dr["nazwaN"] = tlumaczenie.tlumacz("Nabywca");
                }
            }
            // Default assignment; the WZ and PAR checks below may override it.
            dr["adresod"] = tmpod;
            dr["adres"] = tmp;
            // WZ prints the delivery address as the main address block and leaves the recipient
            // block empty.
            if (TypDok.Skrot == "WZ" && !string.IsNullOrEmpty(tmpod))
            {
                dr["adresod"] = "";
                dr["adres"] = tmpod;
            }
            // Receipts for the "detaliczny" customer, or any receipt when named receipts are off,
            // are anonymised: all names and addresses are cleared and the recipient section is
            // turned off, leaving only "NIP: …" when a NIP exists.
            if (TypDok.Skrot == "PAR")
            {
                if (dok.indeksKontrahent == "detaliczny" || !(mDanePodstawowe.WydrukParagonuImiennego))
                {
                    dr["adresod"] = "";
                    dr["adres"] = "";
                    dr["nazwa"] = "";
                    dr["nazwao"] = "";
                    Report1.SetParameterValue("czyOdbiorca", false);
                    Report2.SetParameterValue("czyOdbiorca", false);
                    if (!string.IsNullOrEmpty(dok.nip))
                        dr["adres"] = tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                }
            }
            // The table always ends with exactly one row.
            dt.Rows.Add(dr);

        }
        #endregion
    }
}
