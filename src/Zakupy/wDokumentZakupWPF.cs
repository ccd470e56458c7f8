/*
 * Builds the print preview of one purchase document in two FastReport reports. Report1 holds the
 * original and Report2 the separate copy, and both read one shared DataSet. The constructor loads
 * the document, its lines, its per-rate VAT totals and, for corrections, the corrected document,
 * then fills and selects the language and template boxes. Podglad or Drukuj set the original/copy
 * marker and call Podglad_W, which runs Dane to build the firma, nabywca, dok, pozycjek, pozycje,
 * razem and, for currency types, razemzaliczka tables before preparing both reports. A change of
 * language or template reloads the template and rebuilds everything, and closing the host stores
 * both choices per user.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using FastReport;
using ZaldeVel.Class;
using ZaldeVel.Class.Zasoby;
using System.IO;
using Image = System.Drawing.Image;
using FastReport.Preview;

namespace ZaldeVel.Zakupy
{
    /// <summary>
    /// Okno drukowania dokumentu zakupu WPF
    /// </summary>
    internal class wDokumentZakupWPF : ZaldeVel.Class.wPodgladWPF
    {
        /// <summary>
        /// _Oryginal == 4 oznacza duplikat /_Oryginal == 4 marks a duplicate
        /// _Oryginal == 5 oznacza duplikat i kopia /_Oryginal == 5 marks both duplicate and a copy
        /// </summary>
        private DataSet ds_dane;
        private string[] IDSeryjne;
        /// <summary>
        /// The printed document, loaded by id in the constructor. Every data method reads the
        /// header from it and rebuilds the document type from dok.typ, so the type tests all follow
        /// this one value.
        /// </summary>
        private cDok dok;
        /// <summary>
        /// For correction types (KFZ, KWNT, KFZW) this is the document named by dok.skorygowany.
        /// For other types it is a fresh cDok that is never loaded, but its kurs still feeds
        /// oldKurs for WNT and FZW.
        /// </summary>
        private cDok dokumentKorekta;
        /// <summary>
        /// Stays null except for correction types. Dokument prints the number and dates of the
        /// corrected document only when this is set.
        /// </summary>
        private cDok dokumentPierwszyKorygowany;
        /// <summary>
        /// Lines of dok. The constructor walks them once to set _Rabat and _Pkwiu, and Pozycje
        /// walks them again on every preview, always from pierwszyRekord until czyPoczatek returns
        /// true.
        /// </summary>
        private cPozycja poz;
        /// <summary>
        /// Lines of the corrected document, loaded only for correction types. Pozycje and PozycjeK
        /// walk it in step with poz, so line i of one list is paired with line i of the other.
        /// </summary>
        private cPozycja pozycjeKorekty;
        /// <summary>
        /// Per-rate VAT totals of dok. Razem and RazemPLN print one summary row per rate from it.
        /// </summary>
        private cVat pozycjeVatRazem;
        /// <summary>
        /// Set only after the constructor has filled and selected both boxes. The SelectionChanged
        /// events raised during that setup then see false and neither reload the template nor build
        /// a preview.
        /// </summary>
        private bool poWczytaniu = false;

        /// <summary>
        /// Parallel per-rate accumulators that share one index with sumab, sumavat, stawkavat and
        /// nazwavat. They start with two slots that have a null name and zero amounts, and each
        /// rate not yet present gets a new slot at the end. Pozycje adds to them and PozycjeK
        /// subtracts from them. As fields they keep their contents from one Podglad_W run to the
        /// next.
        /// </summary>
        private decimal[] suma = new decimal[2];
        private decimal[] sumab = new decimal[2];
        private decimal[] sumavat = new decimal[2];
        private decimal[] stawkavat = new decimal[2];
        private string[] nazwavat = new string[2];
        /// <summary>
        /// Selects the original/copy label in Dokument: 1 ORYGINAŁ, 2 KOPIA, 3 the combined
        /// ORYGINAŁ/KOPIA/DUPLIKAT label, and 4 or 5 dated duplicate labels. Drukuj and Podglad set
        /// it before Podglad_W, which then moves it to 2 or 5 for the copy report.
        /// </summary>
        private int _Oryginal;
        /// <summary>
        /// Recreated whenever jezyk changes. Every printed label passes through its tlumacz method,
        /// so it must exist before any data method runs.
        /// </summary>
        private ZaldeVel.Translate.Tlumaczenie tlumaczenie;
        /// <summary>
        /// True when at least one line of dok has a non-zero discount. It is set once in the
        /// constructor and turns on the discount column, the discounted price and czyCenaR.
        /// </summary>
        private bool _Rabat = false;
        /// <summary>
        /// True when at least one line has a non-empty pkwiu. It is passed to both templates as
        /// czyPkwiu.
        /// </summary>
        private bool _Pkwiu = false;
        /// <summary>
        /// Chosen in the constructor from Szary: White when Szary is on, LightGray otherwise.
        /// </summary>
        private System.Drawing.Brush _tabelkaBrush;
        /// <summary>
        /// Copy count read from the kopii parameter. When it is above zero and either BezOryginal
        /// is off or the type is PZ, the copies come from Report2 in their own preview. In the
        /// other cases Report1 prints everything, and Wydruk raises its copy count.
        /// </summary>
        private int iloscKopii;
        /// <summary>
        /// Exchange rate used to choose amounts. It is dok.kurs for WNT, KWNT, FZW and KFZW and 1
        /// for every other type. Any value other than 1 makes lines, headers and totals use the
        /// _waluta fields.
        /// </summary>
        private decimal kurs = 1;
        /// <summary>
        /// The same role for the corrected lines in PozycjeK. It is taken from dokumentKorekta,
        /// which is loaded only for corrections.
        /// </summary>
        private decimal oldKurs = 1;
        /// <summary>
        /// Currency code appended to the net and gross column headers when kurs is not 1. It is
        /// empty for types that print in PLN.
        /// </summary>
        private string mWaluta = "";
        /// <summary>
        /// Second report, which holds the copy. WczytajSzablon loads the same template into it as
        /// into Report1, and it gets the same parameters except sLang.
        /// </summary>
        internal Report Report2;

        /// <summary>
        /// Language code of the print, such as pl or de-pl. A code ending in -pl makes Dokument add
        /// a Polish amount-in-words after the foreign one.
        /// </summary>
        private string jezyk = "pl";
        /// <summary>
        /// Name of the chosen template as it appears in cbSzablon. WczytajSzablon maps it to a
        /// built-in template or to an .frx file of the same name.
        /// </summary>
        private string szablonDok = "Wydruk podstawowy A";
        /// <summary>
        /// Created in code by DodajPolaZJezykiemISzablonem, not in markup. Both stay null when that
        /// method cannot find the toolbar grid.
        /// </summary>
        protected System.Windows.Controls.ComboBox cbJezyk, cbSzablon;
        /// <summary>
        /// The order of the steps matters. The boxes must exist before Jezyki and SzblonyWydruku
        /// fill them, jezyk must be read before tlumaczenie is created, the template must be loaded
        /// before any preview, and poWczytaniu comes last so the selection events raised during
        /// setup are ignored.
        /// </summary>
        internal wDokumentZakupWPF(int id, string nazwa_Formy, Boolean czyPrzelew = false)
            : base(nazwa_Formy)
        {
            // Sets up the base window content, which must happen before the toolbar grid can be
            // found by name.
            InitializeComponent();
            OnLoaded();
            // Creates cbJezyk and cbSzablon. Jezyki, SzblonyWydruku and the two Zmien methods all
            // touch those fields and depend on this call running first.
            DodajPolaZJezykiemISzablonem();
            // Report2 must exist before WczytajSzablon loads the template into both reports.
            Report2 = new Report();

            dok = new cDok();
            poz = new cPozycja();
            pozycjeVatRazem = new cVat();
            this.Firma = new cFirma();
            // Loads the header of document id into dok. The type object below and every later type
            // test come from dok.typ.
            dok.CzyJestDokumentPoId(id);
            cTypDok typ = new cTypDok(dok.typ);
            Jezyki();
            SzblonyWydruku();
            // The selection is set from the stored parameters while poWczytaniu is still false.
            // The SelectionChanged handlers therefore return without rebuilding anything.
            ZmienJezykWComboBox();
            // Created after ZmienJezykWComboBox so that it uses the stored language rather than
            // the default pl.
            tlumaczenie = new Translate.Tlumaczenie { jezyk = this.jezyk };
            ZmienSzablonWComboBox();
            // Loads the chosen template into Report1 and Report2 before the first preview is
            // requested.
            WczytajSzablon();
           
            // From here on, a change in either box reloads the template and rebuilds the preview.
            poWczytaniu = true;
            // Passes 0 as the second argument. The result decides whether Report2 and
            // PreviewControl2 are used at all.
            iloscKopii = mDanePodstawowe.mParametry.CzyJestCalkowita("kopii", 0);

            if (mDanePodstawowe.Szary)
                _tabelkaBrush = System.Drawing.Brushes.White;
            else
                _tabelkaBrush = System.Drawing.Brushes.LightGray;

            // Loads the per-rate totals of this document, looked up by its id passed as text.
            pozycjeVatRazem.CzyJest(this.dok.id.ToString());
            poz.nrDok = dok.id;
            // Loads the lines of dok. The loop below reads every line once, and the cursor is
            // rewound afterwards so later walks start at the first line.
            poz.CzyJest();
            poz.pierwszyRekord();
            // Walks to the end so that one discounted line or one line with a PKWiU anywhere is
            // enough to switch the matching column on for the whole print.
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
            // Rewinds so that Pozycje, and PozycjeK when it walks in step, start at the first
            // line.
            poz.pierwszyRekord();
            dokumentKorekta = new cDok();
            pozycjeKorekty = new cPozycja();
            // Correction types load three things: the corrected document, the first document of
            // the correction chain found by PierwszyDokKorygowany, and the lines of the corrected
            // document. Other types leave pozycjeKorekty unloaded and dokumentPierwszyKorygowany
            // null, and Dokument tests for that null.
            if (typ.Skrot == "KFZ" || typ.Skrot == "KWNT" || typ.Skrot == "KFZW")
            {
                dokumentKorekta.CzyJestDokumentPoId(dok.skorygowany);
                dokumentPierwszyKorygowany = new cDok();
                dokumentPierwszyKorygowany.CzyJestDokumentPoId(dok.PierwszyDokKorygowany(dok.skorygowany));
                pozycjeKorekty.nrDok = dokumentKorekta.id;
                pozycjeKorekty.CzyJest();
            }

            // Currency types take the rate and currency from the document. For WNT and FZW,
            // oldKurs comes from the never-loaded dokumentKorekta, but only PozycjeK reads oldKurs
            // and it runs only for corrections. Example: a WNT with kurs 4.30 makes every line
            // print cena_waluta and netto_waluta.
            if (typ.Skrot == "KWNT" || typ.Skrot == "WNT" || typ.Skrot == "FZW" || typ.Skrot == "KFZW")
            {
                kurs = dok.kurs;
                oldKurs = dokumentKorekta.kurs;
                mWaluta = dok.waluta;
            }
            else
            {
                // Every other type prints PLN fields. A kurs of 1 keeps all the kurs != 1 tests
                // false.
                kurs = 1;
                oldKurs = 1;
                mWaluta = "";
            }
        }

        /// <summary>
        /// Adds the language and template boxes to the window in code. It finds the element named
        /// toolbar and its first child, both as Grid, and appends a two-by-two panel. The labels go
        /// in row 0 and the boxes in row 1. If either lookup fails, nothing is added and both box
        /// fields stay null.
        /// </summary>
        private void DodajPolaZJezykiemISzablonem()
        {
            // FindName searches the name scope of this control. A non-Grid element with this name
            // is treated as missing.
            if (this.FindName("toolbar") is System.Windows.Controls.Grid toolbar)
            {
                if (toolbar.Children.Count > 0)
                {
                    // Pobierz Grid zawierający sekcję drukowania
                    if (toolbar.Children[0] is System.Windows.Controls.Grid otherGrid)
                    {
                        // Utwórz Grid dla języka i szablonu
                        var panelPolaWyboruSzablonu = new System.Windows.Controls.Grid();
                        // The panel goes into column 7 of the first toolbar grid. If that grid has
                        // fewer columns, WPF places the panel in its last column.
                        System.Windows.Controls.Grid.SetColumn(panelPolaWyboruSzablonu, 7);
                        panelPolaWyboruSzablonu.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = System.Windows.GridLength.Auto });
                        panelPolaWyboruSzablonu.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = System.Windows.GridLength.Auto });

                        panelPolaWyboruSzablonu.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = System.Windows.GridLength.Auto });
                        panelPolaWyboruSzablonu.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = System.Windows.GridLength.Auto });

                        // Utwórz etykiety i pola wyboru
                        var labelJezyk = new System.Windows.Controls.Label {
                            Content = "Wybierz język",
                            Margin = new System.Windows.Thickness(8, 0, 0, 0),
                            FontSize = 9
                        };
                        System.Windows.Controls.Grid.SetColumn(labelJezyk, 0);
                        System.Windows.Controls.Grid.SetRow(labelJezyk, 0);
                        panelPolaWyboruSzablonu.Children.Add(labelJezyk);

                        var labelSzablon = new System.Windows.Controls.Label {
                            Content = "Wybierz szablon",
                            Margin = new System.Windows.Thickness(8, 0, 8, 0),
                            FontSize = 9
                        };
                        System.Windows.Controls.Grid.SetColumn(labelSzablon, 1);
                        System.Windows.Controls.Grid.SetRow(labelSzablon, 0);
                        panelPolaWyboruSzablonu.Children.Add(labelSzablon);

                        this.cbJezyk = new System.Windows.Controls.ComboBox {
                            Name = "cbJezyk",
                            Margin = new System.Windows.Thickness(8, 0, 0, 0),
                            Height = 23
                        };
                        // The handler is attached before the box has any items. Until poWczytaniu
                        // is true it ignores the events caused by filling and selecting.
                        cbJezyk.SelectionChanged += cbJezyk_SelectionChanged;
                        System.Windows.Controls.Grid.SetColumn(cbJezyk, 0);
                        System.Windows.Controls.Grid.SetRow(cbJezyk, 1);
                        panelPolaWyboruSzablonu.Children.Add(cbJezyk);

                        this.cbSzablon = new System.Windows.Controls.ComboBox {
                            Name = "cbSzablon",
                            Margin = new System.Windows.Thickness(8, 0, 8, 0),
                            Height = 23
                        };
                        cbSzablon.SelectionChanged += cbSzablon_SelectionChanged;
                        System.Windows.Controls.Grid.SetColumn(cbSzablon, 1);
                        System.Windows.Controls.Grid.SetRow(cbSzablon, 1);
                        panelPolaWyboruSzablonu.Children.Add(cbSzablon);

                        // Dodaj język i szablon do otherGrid
                        otherGrid.Children.Add(panelPolaWyboruSzablonu);

                        // Odświeżanie layoutu
                        otherGrid.UpdateLayout();
                        // Forces a new measure and arrange pass so the added panel shows at once.
                        otherGrid.InvalidateArrange();
                        otherGrid.InvalidateMeasure();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first item whose ToString equals value exactly, which is a
        /// case-sensitive ordinal comparison, or -1. Example: items pl, en and value en give 1,
        /// while value EN gives -1.
        /// </summary>
        private int FindStringExactInComboBox(System.Windows.Controls.ComboBox comboBox, string value)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                // A null item yields null through ?. and so matches only a null value.
                if (comboBox.Items[i]?.ToString() == value)
                    return i;
            }
            return -1; // Zwraca -1, jeśli elementu nie znaleziono
        }

        /// <summary>
        /// zmienia łańcuch pobierany z parametrów na index w liście wyboru szablonu
        /// </summary>
        private void ZmienSzablonWComboBox()
        {
            // Starts from the first item, template A, so a stored name that is missing or not
            // listed leaves A selected and szablonDok at its default. SzblonyWydruku must have run
            // first, or index 0 would not exist.
            cbSzablon.SelectedIndex = 0;
            // Any exception while reading the stored name resets both the box and szablonDok to
            // template A.
            try
            {
                try
                {
                    //Odczytuje nazwę wybranego szablonu
                    string szablon_druk = mDanePodstawowe.mParametry.CzyJest("druk_szablon", mDanePodstawowe.idUzytkownik);
                    // find the combobox item
                    int index = FindStringExactInComboBox(cbSzablon, szablon_druk);
                    // if found index
                    if (index != -1)
                    {
                        // szablonDok changes only when the stored name is an item of the list.
                        // Example: a stored Moj with Moj.frx present selects Moj; with the file
                        // gone the name is not listed and A stays.
                        cbSzablon.SelectedIndex = index;
                        szablonDok = szablon_druk;
                    }
                }
                catch
                {
                    cbSzablon.SelectedIndex = 0;
                    szablonDok = "Wydruk podstawowy A";
                }
            }
            catch
            {
                cbSzablon.SelectedIndex = 0;
                szablonDok = "Wydruk podstawowy A";
            }
        }

        /// <summary>
        /// zmienia łańcuch pobierany z parametrów na index w liście wyboru języka
        /// </summary>
        private void ZmienJezykWComboBox()
        {
            // Starts from item 0, which Jezyki always makes pl. On any exception both the box and
            // jezyk fall back to pl.
            cbJezyk.SelectedIndex = 0;
            try
            {
                //Odczytuje nazwę wybranego języka
                string szablon_jezyk = mDanePodstawowe.mParametry.CzyJest("druk_jezyk", mDanePodstawowe.idUzytkownik);
                // Read a second time straight into jezyk. The translation language is therefore
                // the stored value even when the box does not list it, for example with PRO 0,
                // when only pl is listed.
                jezyk = mDanePodstawowe.mParametry.CzyJest("druk_jezyk", mDanePodstawowe.idUzytkownik);
                // find the combobox item
                int index = FindStringExactInComboBox(cbJezyk, szablon_jezyk);
                // if found index
                if (index != -1)
                {
                    cbJezyk.SelectedIndex = index;
                }
            }
            catch { 
                cbJezyk.SelectedIndex = 0;
                jezyk = "pl";
            }
        }
        /// <summary>
        /// Wypełnia listę wyboru języków /// Fills the choice box of languages
        /// </summary>
        protected virtual void Jezyki()
        {
            // pl is always added first, so index 0 is the Polish fallback used by
            // ZmienJezykWComboBox. With PRO 0 the box is disabled and keeps pl alone.
            cbJezyk.Items.Add("pl");
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.IsEnabled = false;
                return;
            }

            // Lista wersji językowych
            // The list of languages
            cbJezyk.Items.Add("en");
            // Five languages are added, each alone and also paired with -pl. The paired codes make
            // Dokument append a Polish amount-in-words after the foreign one.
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
        /// Metoda nadaje szablony wydruku /// fills the list of print templates
        /// </summary>
        protected void SzblonyWydruku()
        {
            // With PRO 0 the language box is disabled again here. The template box stays enabled
            // but lists only A.
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.IsEnabled = false;
            }

            // A is always the first item, which matches the index 0 fallback in
            // ZmienSzablonWComboBox.
            cbSzablon.Items.Add("Wydruk podstawowy A");
            if (mDanePodstawowe.PRO > 0)
                cbSzablon.Items.Add("Wydruk podstawowy B");
            // With PRO 1, each .frx file directly inside raporty/zakupy under SciezkaDoPlikow adds
            // an item named after the file without its extension. WczytajSzablon later rebuilds
            // the same path from that name. Example: Moj.frx adds the item Moj.
            if (mDanePodstawowe.PRO == 1 && Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy"))
            {
                DirectoryInfo d = new(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy");
                foreach (var file in d.GetFiles("*.frx"))
                {
                    cbSzablon.Items.Add(file.Name.Replace(".frx", ""));
                }
            }
        }

        /// <summary>
        /// Nagłówek wydruku
        /// </summary>
        private void Naglowek()
        {
            // Converts the stored column widths for the templates. pixelSize starts at 100/378,
            // about 0.2646. When the font size is not 10 it is divided by RozmiarCzcionki/10, and
            // each width is then divided by pixelSize. Example: szWartosc 20 at size 10 gives
            // about 75.6. At size 12, pixelSize becomes about 0.2205 and the same width gives
            // about 90.7.
            float pixelSize = (100.0F / 378.0F);
            if (mDanePodstawowe.RozmiarCzcionki != 10)
            {
                float rozmiarCzcionki = Convert.ToSingle(mDanePodstawowe.RozmiarCzcionki) / 10.0F;
                pixelSize = pixelSize / rozmiarCzcionki;
            }
            // Only sLang differs between the two reports: 1 for Report1 and 2 for Report2. Every
            // other parameter in this method gets the same value on both.
            Report1.SetParameterValue("sLang", 1);
            Report2.SetParameterValue("sLang", 2);
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / pixelSize);
            Report2.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / pixelSize);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / pixelSize);
            Report2.SetParameterValue("sLp", mDanePodstawowe.szLp / pixelSize);
            Report1.SetParameterValue("sPkwiu", mDanePodstawowe.szPkwiu / pixelSize);
            Report2.SetParameterValue("sPkwiu", mDanePodstawowe.szPkwiu / pixelSize);
            Report1.SetParameterValue("sRabat", mDanePodstawowe.szRabat / pixelSize);
            Report2.SetParameterValue("sRabat", mDanePodstawowe.szRabat / pixelSize);
            Report1.SetParameterValue("sIlosc", mDanePodstawowe.szIlosc / pixelSize);
            Report2.SetParameterValue("sIlosc", mDanePodstawowe.szIlosc / pixelSize);
            Report1.SetParameterValue("sVat", mDanePodstawowe.szVat / pixelSize);
            Report2.SetParameterValue("sVat", mDanePodstawowe.szVat / pixelSize);
            Report1.SetParameterValue("sJm", mDanePodstawowe.szJm / pixelSize);
            Report2.SetParameterValue("sJm", mDanePodstawowe.szJm / pixelSize);
            Report1.SetParameterValue("czyPkwiu", _Pkwiu);
            Report2.SetParameterValue("czyPkwiu", _Pkwiu);
            Report1.SetParameterValue("czyRabat", _Rabat);
            Report2.SetParameterValue("czyRabat", _Rabat);

            // Prices before discount are shown only when some line has a discount and PrzedRabatem
            // is on. Otherwise czyCenaR is false on both reports.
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

            // The footer text from the settings is passed unchanged to both reports.
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            Report2.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
        }

        /// <summary>
        /// Builds the data and fills both previews. It always returns true, and exceptions go to
        /// Drukuj or Podglad. The caller must set _Oryginal first, because Dokument takes Report1's
        /// label from it and this method then changes it for the copy.
        /// </summary>
        private bool Podglad_W()
        {
            // Runs the base UstawieniaWygladu, then copies the printer, orientation, margins and
            // paper size from page into Report2's Page1 so both reports lay out alike.
            UstawieniaWygladu();
            Report2.PrintSettings.Printer = Report1.PrintSettings.Printer;
            Report2.PrintSettings.ShowDialog = false;
            // Report2's template must contain an object named Page1. Otherwise the cast gives null
            // and setting Landscape on the next line throws.
            ReportPage page1 = (ReportPage)Report2.FindObject("Page1");
            page1.Landscape = page.Landscape;

            page1.LeftMargin = page.LeftMargin;
            page1.RightMargin = page.RightMargin;
            page1.TopMargin = page.TopMargin;
            page1.BottomMargin = page.BottomMargin;

            // sSzerokoscStrony is the paper width minus both margins, times 3.78, rounded.
            // Example: 210 − 10 − 10 = 190, and 190 × 3.78 = 718.2, which gives 718. Here it is
            // set on Report2 only.
            if (page.Landscape)
            {
                page1.PaperHeight = page.PaperHeight;
                page1.PaperWidth = page.PaperWidth;
                int szerokosc = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin)*3.78f);
                Report2.SetParameterValue("sSzerokoscStrony", szerokosc);
            }
            else
            {
                page1.PaperWidth = page.PaperWidth;
                page1.PaperHeight = page.PaperHeight;
                int szerokosc = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f);
                Report2.SetParameterValue("sSzerokoscStrony", szerokosc);
            }

            // Report1 always shows in PreviewControl1. Report2 is tied to PreviewControl2 only
            // when iloscKopii is above 0 and either BezOryginal is off or the type is PZ. The same
            // test guards the copy step below, the copy printing in Wydruk and every copy export.
            Report1.WpfPreview = PreviewControl1;
            cTypDok typDok = new cTypDok(this.dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    //1 kopii jest wyswietlana w osobnym oknie
                    Report2.WpfPreview = PreviewControl2;
                }
            }
            // Shows the wait cursor on the main window while the data is built and Report1 is
            // prepared.
            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
            // A fresh DataSet is needed on every run. Dane adds tables under fixed names, and
            // adding a second table with the same name to one DataSet throws
            // DuplicateNameException.
            ds_dane = new DataSet();
            // Dane fills the tables and sets most parameters, and Naglowek then sets the layout
            // parameters. Both must run before RegisterData and Prepare, which read them.
            Dane();
            Naglowek();
            Report1.RegisterData(ds_dane);
            // Prepare builds Report1's pages from the current data. Later changes to the shared
            // dok row therefore reach only Report2.
            Report1.Prepare();
            Report1.ShowPrepared();
            mDanePodstawowe._MDI.Cursor = Cursors.Default;
            // The copy step uses the same test as the preview assignment above, so Report2 is
            // prepared only when it has a preview control.
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    //oznaczenia na kopii
                    if (_Oryginal == 4)
                    {
                        _Oryginal = 5;
                    }
                    else
                    {
                        _Oryginal = 2;
                    }
                    mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                    //formatka drugiej kopii może się różnić od pierwszej kopii - jest to odrębny proces, ale szablon ten sam
                    //the second copy form may differ from the first one - this is a separate process, but the template is the same
                    DataRow row = null;
                    // Rewrites the single dok row in the DataSet that Report1 already used. The
                    // text and date parts are cleared first. The oryginal2 columns keep what
                    // Dokument put there.
                    row = ds_dane.Tables["dok"].Rows[0];
                    row["oryginal_text"] = "";
                    row["oryginal_wart"] = "";
                    // Sets the copy's label. Case 4 keeps the date only inside oryginal. Case 5
                    // puts the words in oryginal_text and the date in oryginal_wart, with both
                    // joined in oryginal, which matches the layout Dokument uses.
                    switch (_Oryginal)
                    {
                        case 1:
                            if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                            {
                                row["oryginal"] = tlumaczenie.tlumacz("KOPIA");
                                row["oryginal_text"] = row["oryginal"];
                            }
                            break;
                        case 2:
                            if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                            {
                                row["oryginal"] = tlumaczenie.tlumacz("KOPIA");
                                row["oryginal_text"] = row["oryginal"];
                            }
                            break;
                        case 3:
                            if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                            {
                                row["oryginal"] = tlumaczenie.tlumacz("ORYGINAŁ/KOPIA/DUPLIKAT");
                                row["oryginal_text"] = row["oryginal"];
                            }
                            break;
                        case 4:
                            if (mDanePodstawowe.BezOryginal && "PZ" != typDok.Skrot)
                            {
                                row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data:") + " " + DateTime.Now.Date.ToShortDateString();
                                row["oryginal_text"] = row["oryginal"];
                            }
                            else
                            {
                                //drukuje się duplikat 
                                row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data:") + " " + DateTime.Now.Date.ToShortDateString();
                                row["oryginal_text"] = row["oryginal"];
                            }
                            break;
                        case 5:
                            if (mDanePodstawowe.BezOryginal && "PZ" != typDok.Skrot)
                            {
                                row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data: ");
                                row["oryginal_text"] = row["oryginal"];
                                row["oryginal"] = row["oryginal"] + DateTime.Now.Date.ToShortDateString();
                                row["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                            }
                            else
                            {
                                //drukuje się duplikat
                                row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data: ");
                                row["oryginal_text"] = row["oryginal"];
                                row["oryginal"] = row["oryginal"] + DateTime.Now.Date.ToShortDateString();
                                row["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                            }
                            break;
                    }
                    // Report2 reads the same DataSet, which now carries the copy label. It is
                    // prepared and then shown in PreviewControl2.
                    Report2.RegisterData(ds_dane);
                    Report2.Prepare();
                    Report2.ShowPrepared();
                    mDanePodstawowe._MDI.Cursor = Cursors.Default;
                }
            }
            // Success is not checked anywhere here, so every caller that gets this far receives
            // true.
            return true;
        }
        /// <summary>
        /// Nabywca
        /// </summary>
        private void Nabywca()
        {
            DataRow row = null;

            // Builds the one-row nabywca table. It holds the contractor block (the nazwaN label,
            // nazwa and adres) and, in one layout, a separate receiver block (odbiorca and
            // adresod). It also sets pKlient, pKodK, pAdresK and pMiastoK on both reports from the
            // contractor's fields.
            DataTable nabywca = new DataTable("nabywca");

            ds_dane.Tables.Add(nabywca);
            nabywca.Columns.Add("nazwa");
            nabywca.Columns.Add("nazwaN");
            nabywca.Columns.Add("nazwaO");
            nabywca.Columns.Add("adres");
            nabywca.Columns.Add("odbiorca");
            nabywca.Columns.Add("adresod");

            row = nabywca.NewRow();

            string adres = "";
            string adresod = "";

            // These parameters always carry the contractor, whichever name and address end up in
            // the table.
            Report1.SetParameterValue("pKlient", dok.nazwaKontrahent);
            Report2.SetParameterValue("pKlient", dok.nazwaKontrahent);
            Report1.SetParameterValue("pKodK", dok.kodPocztowy);
            Report2.SetParameterValue("pKodK", dok.kodPocztowy);
            Report1.SetParameterValue("pAdresK", dok.ulicaPelna);
            Report2.SetParameterValue("pAdresK", dok.ulicaPelna);
            Report1.SetParameterValue("pMiastoK", dok.miasto);
            Report2.SetParameterValue("pMiastoK", dok.miasto);
            cTypDok typDok = new cTypDok(this.dok.typ);
            // The receiver branch runs when dok has a receiver name or a receiver town. Inside it,
            // the two-block layout needs the Odbiorca setting and a type other than ZOB. All other
            // cases, and documents with no receiver data, use a single block.
            if (!string.IsNullOrEmpty(dok.odbiorca) || !string.IsNullOrEmpty(dok.miejscowoscOdbiorca))
            {
                if (mDanePodstawowe.Odbiorca && typDok.Skrot != "ZOB")
                {
                    // Whichever arm runs, the label is the translated Dostawca.
                    if (typDok.Skrot == "ZOB")
                    {
                        row["nazwaN"] = tlumaczenie.tlumacz("Dostawca");
                    }
                    else
                    {
                        row["nazwaN"] = tlumaczenie.tlumacz("Dostawca");
                    }
                    row["nazwa"] = dok.nazwaKontrahent;

                    // Konwertuj ulicę
                    string ulica = null;
                    // Street prefix rule, repeated in the later branches. With AutomatycznieUL on
                    // and a street longer than three characters, "ul. " is prepended unless the
                    // street already starts with ul., os., pl. or al., compared case-sensitively.
                    // Example: Lipowa 5 becomes ul. Lipowa 5, al. Róż 2 is kept, and Lip is kept
                    // because it is too short to test.
                    if (!mDanePodstawowe.AutomatycznieUL)
                    {
                        ulica = dok.ulicaPelna;
                    }
                    else
                    {
                        if (dok.ulicaPelna.Length > 3)
                        {
                            switch (dok.ulicaPelna.Substring(0, 3))
                            {
                                case "ul.":
                                case "os.":
                                case "pl.":
                                case "al.":
                                    ulica = dok.ulicaPelna;
                                    break;
                                default:
                                    ulica = "ul. " + dok.ulicaPelna;
                                    break;
                            }
                        }
                        else
                        {
                            ulica = dok.ulicaPelna;
                        }
                    }
                    // Konwertuj ulicę
                    adres = ulica + ", " + dok.kodPocztowy + " " + dok.miasto + (dok.kraj != "" ? "\n" + dok.kraj : "");

                    // In this layout the address keeps the street and the postcode with town on
                    // one line, separated by a comma, and adds the country on its own line when
                    // kraj is not empty. The regon string collects REGON and then KRS and is
                    // printed only after a NIP. Example: Regon 123 and krs 456 give REGON: 123
                    // KRS: 456.
                    string regon = null;
                    if (!string.IsNullOrEmpty(dok.Regon))
                    {
                        regon = tlumaczenie.tlumacz("REGON:") + " " + dok.Regon;
                    }
                    else
                    {
                        regon = "";
                    }

                    if (!string.IsNullOrEmpty(dok.krs))
                    {
                        regon = regon + " " + tlumaczenie.tlumacz("KRS:") + " " + dok.krs;
                    }

                    // Currency types print the NIP with its EU prefix and the regon string. They
                    // fall back to the PESEL and the ID number, each printed when present, only
                    // when there is no NIP. Example: prefix DE and nip 999 give NIP: DE 999
                    // followed by the regon string.
                    if (typDok.Skrot == "WNT" || typDok.Skrot == "KWNT" || typDok.Skrot == "FZW" || typDok.Skrot == "KFZW")
                    {
                        string nipPrefix = null;
                        nipPrefix = "";
                        if (!string.IsNullOrEmpty(dok.nipPrefixUE))
                        {
                            nipPrefix = dok.nipPrefixUE + " ";
                        }

                        if (!string.IsNullOrEmpty(dok.nip))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + nipPrefix + dok.nip + " " + regon;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(dok.pesel))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                            }
                            if (!string.IsNullOrEmpty(dok.nrDowodu))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                            }
                        }
                    }
                    else
                    {
                        // Other types prefer personal data. A PESEL is printed, with the ID number
                        // added when both exist; otherwise the ID number alone; and only when
                        // neither exists, the NIP with the regon string.
                        if (!string.IsNullOrEmpty(dok.pesel))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                            if (!string.IsNullOrEmpty(dok.nrDowodu))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                            }
                        }
                        else if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                        else if (!string.IsNullOrEmpty(dok.nip))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip + " " + regon;
                        }
                    }

                    // The receiver name goes in with odbiorca2 on a second line when that is set.
                    // Without a name, only a newline and odbiorca2 go in. row["nazwao"] reaches
                    // the nazwaO column because DataTable column lookup ignores case when only one
                    // column matches.
                    if (!string.IsNullOrEmpty(dok.odbiorca))
                    {
                        row["nazwao"] = "";
                        row["odbiorca"] = dok.odbiorca + (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                    }
                    else
                    {
                        row["nazwao"] = "";
                        row["odbiorca"] = (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                    }
                    // The receiver's REGON is attached to the NIP line when there is a NIP.
                    // Without a NIP it is printed on its own line.
                    string odRegon = null;
                    if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                    {
                        odRegon = tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca;
                    }
                    else
                    {
                        odRegon = "";
                    }

                    // Receiver address: street, then postcode and town, then the country when set.
                    // adresod is filled only in this branch and stays empty everywhere else.
                    adresod = dok.ulicaPelnaOdbiorca + "\n" + dok.kodPocztowyOdbiorca + " " + dok.miejscowoscOdbiorca + (dok.krajOdbiorca != "" ? "\n" + dok.krajOdbiorca : "");

                    if (!string.IsNullOrEmpty(dok.nipOdbiorca))
                    {
                        adresod = adresod + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nipOdbiorca + " " + odRegon;
                    }
                    else if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                    {
                        adresod = adresod + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca + " ";
                    }
                }
                else
                {
                    // Single-block layout. ZOB and every type other than PZ show the contractor
                    // under the Dostawca label. PZ shows the receiver in place of the contractor
                    // when odbiorca is set.
                    if (typDok.Skrot == "ZOB")
                    {
                        row["nazwaN"] = tlumaczenie.tlumacz("Dostawca");
                        row["nazwa"] = dok.nazwaKontrahent;
                    }
                    else if (typDok.Skrot == "PZ")
                    {
                        // For PZ the label cell ends up empty, because the second assignment
                        // replaces the translated text.
                        row["nazwaN"] = tlumaczenie.tlumacz("Odbiorca");
                        row["nazwaN"] = "";
                        row["nazwa"] = dok.nazwaKontrahent;

                        // PZ with a receiver name uses the receiver's name and address, followed
                        // by its NIP or, failing that, its REGON. Without a receiver name, the
                        // contractor's address is used with the PESEL, ID number, NIP order of
                        // preference.
                        if (!string.IsNullOrEmpty(dok.odbiorca))
                        {
                            row["nazwa"] = dok.odbiorca + (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                            adres = dok.ulicaPelnaOdbiorca + "\n" + dok.kodPocztowyOdbiorca + " " + dok.miejscowoscOdbiorca + (dok.krajOdbiorca != "" ? "\n" + dok.krajOdbiorca : "");
                        }
                        else
                        {
                            adres = dok.ulicaPelna + "\n" + dok.kodPocztowy + " " + dok.miasto + (dok.kraj != "" ? "\n" + dok.kraj : "");
                        }


                        if (!string.IsNullOrEmpty(dok.odbiorca))
                        {
                            if (!string.IsNullOrEmpty(dok.nipOdbiorca))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nipOdbiorca;
                            }
                            else if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(dok.pesel))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                                if (!string.IsNullOrEmpty(dok.nrDowodu))
                                {
                                    adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                                }
                            }
                            else if (!string.IsNullOrEmpty(dok.nrDowodu))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                            }
                            else if (!string.IsNullOrEmpty(dok.nip))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                            }
                        }
                    }
                    else
                    {
                        row["nazwaN"] = tlumaczenie.tlumacz("Dostawca");
                        row["nazwa"] = dok.nazwaKontrahent;
                    }
                    // This rebuild of adres is skipped for PZ, whose branch above already built
                    // the address.
                    if (typDok.Skrot != "PZ")
                    {
                    // The rebuilt address for non-PZ types puts the street and the postcode with
                    // town on separate lines. Identity data follows, then REGON and KRS, each on
                    // its own line whether or not a NIP was printed.
                    string ulica = null;
                    if (!mDanePodstawowe.AutomatycznieUL)
                    {
                        ulica = dok.ulicaPelna;
                    }
                    else
                    {
                        if (dok.ulicaPelna.Length > 3)
                        {
                            switch (dok.ulicaPelna.Substring(0, 3))
                            {
                                case "ul.":
                                case "os.":
                                case "pl.":
                                case "al.":
                                    ulica = dok.ulicaPelna;
                                    break;
                                default:
                                    ulica = "ul. " + dok.ulicaPelna;
                                    break;
                            }
                        }
                        else
                        {
                            ulica = dok.ulicaPelna;
                        }
                    }
                    adres = ulica;

                    adres = adres + "\n" + dok.kodPocztowy + " " + dok.miasto + (dok.kraj != "" ? "\n" + dok.kraj : "");

                    // Only FZW and KFZW add the EU prefix in this layout. WNT and KWNT go to the
                    // PESEL, ID number, NIP order below.
                    if (typDok.Skrot == "FZW" || typDok.Skrot == "KFZW")
                    {

                        string nipPrefix = null;
                        nipPrefix = "";
                        if (!string.IsNullOrEmpty(dok.nipPrefixUE))
                        {
                            nipPrefix = dok.nipPrefixUE + " ";
                        }

                        if (!string.IsNullOrEmpty(dok.nip))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + nipPrefix + dok.nip;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(dok.pesel))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                            }
                            if (!string.IsNullOrEmpty(dok.nrDowodu))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dok.pesel))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                            if (!string.IsNullOrEmpty(dok.nrDowodu))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                            }
                        }
                        else if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                        else if (!string.IsNullOrEmpty(dok.nip))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                        }
                    }


                    // Unlike the two-block layout, REGON and KRS are printed here even when no NIP
                    // was printed.
                    if (!string.IsNullOrEmpty(dok.Regon))
                    {
                        adres = adres + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.Regon;
                    }

                    if (!string.IsNullOrEmpty(dok.krs))
                    {
                        adres = adres + "\n" + tlumaczenie.tlumacz("KRS:") + " " + dok.krs;
                    }
                    }

                }
            }
            else
            {
                // No receiver data. The name rules are the same as in the single-block layout
                // above.
                if (typDok.Skrot == "ZOB")
                {
                    row["nazwaN"] = tlumaczenie.tlumacz("Dostawca");
                    row["nazwa"] = dok.nazwaKontrahent;
                }
                else if (typDok.Skrot == "PZ")
                {
                    row["nazwaN"] = tlumaczenie.tlumacz("Odbiorca");
                    row["nazwaN"] = "";
                    row["nazwa"] = dok.nazwaKontrahent;

                    if (!string.IsNullOrEmpty(dok.odbiorca))
                    {
                        row["nazwa"] = dok.odbiorca + (!string.IsNullOrEmpty(dok.odbiorca2) ? "\n" + dok.odbiorca2 : "");
                        adres = dok.ulicaPelnaOdbiorca + "\n" + dok.kodPocztowyOdbiorca + " " + dok.miejscowoscOdbiorca + (dok.krajOdbiorca != "" ? "\n" + dok.krajOdbiorca : "");
                    }
                    else
                    {
                        adres = dok.ulicaPelna + "\n" + dok.kodPocztowy + " " + dok.miasto + (dok.kraj != "" ? "\n" + dok.kraj : "");
                    }


                    if (!string.IsNullOrEmpty(dok.odbiorca))
                    {
                        if (!string.IsNullOrEmpty(dok.nipOdbiorca))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nipOdbiorca;
                        }
                        else if (!string.IsNullOrEmpty(dok.regonOdbiorca))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.regonOdbiorca;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dok.pesel))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                            if (!string.IsNullOrEmpty(dok.nrDowodu))
                            {
                                adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                            }
                        }
                        else if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                        else if (!string.IsNullOrEmpty(dok.nip))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                        }
                    }
                }
                else
                {
                    row["nazwaN"] = tlumaczenie.tlumacz("Dostawca");
                    row["nazwa"] = dok.nazwaKontrahent;
                }
                // In this branch the address is rebuilt for every type, PZ included, from the
                // contractor's street, postcode and town. This result is what reaches the row.
                string ulica = null;
                if (!mDanePodstawowe.AutomatycznieUL)
                {
                    ulica = dok.ulicaPelna;
                }
                else
                {
                    if (dok.ulicaPelna.Length > 3)
                    {
                        switch (dok.ulicaPelna.Substring(0, 3))
                        {
                            case "ul.":
                            case "os.":
                            case "pl.":
                            case "al.":
                                ulica = dok.ulicaPelna;
                                break;
                            default:
                                ulica = "ul. " + dok.ulicaPelna;
                                break;
                        }
                    }
                    else
                    {
                        ulica = dok.ulicaPelna;
                    }
                }
                adres = ulica;

                adres = adres + "\n" + dok.kodPocztowy + " " + dok.miasto + (dok.kraj != "" ? "\n" + dok.kraj : "");

                // Currency identity rule as above: the NIP with its EU prefix, or else the PESEL
                // and the ID number, each when present.
                if (typDok.Skrot == "FZW" || typDok.Skrot == "KFZW")
                {

                    string nipPrefix = null;
                    nipPrefix = "";
                    if (!string.IsNullOrEmpty(dok.nipPrefixUE))
                    {
                        nipPrefix = dok.nipPrefixUE + " ";
                    }

                    if (!string.IsNullOrEmpty(dok.nip))
                    {
                        adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + nipPrefix + dok.nip;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dok.pesel))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                        }
                        if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(dok.pesel))
                    {
                        adres = adres + "\n" + tlumaczenie.tlumacz("PESEL:") + " " + dok.pesel;
                        if (!string.IsNullOrEmpty(dok.nrDowodu))
                        {
                            adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                        }
                    }
                    else if (!string.IsNullOrEmpty(dok.nrDowodu))
                    {
                        adres = adres + "\n" + tlumaczenie.tlumacz("Nr dow. os.:") + " " + dok.nrDowodu;
                    }
                    else if (!string.IsNullOrEmpty(dok.nip))
                    {
                        adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + dok.nip;
                    }
                }


                // REGON and KRS end the address, each on its own line when set.
                if (!string.IsNullOrEmpty(dok.Regon))
                {
                    adres = adres + "\n" + tlumaczenie.tlumacz("REGON:") + " " + dok.Regon;
                }

                if (!string.IsNullOrEmpty(dok.krs))
                {
                    adres = adres + "\n" + tlumaczenie.tlumacz("KRS:") + " " + dok.krs;
                }
            }

            // All branches end in the "adres" cell. adresod, built in the receiver block, goes to
            // its own cell.
            row["adres"] = adres;
            row["adresod"] = adresod;

            // One row only. The templates read both the contractor block and the receiver block
            // from it.
            nabywca.Rows.Add(row);
        }
        /// <summary>
        /// Firma
        /// </summary>
        private void DaneFirma()
        {
            DataRow row = null;
            // Builds the one-row firma table for the company itself, which is Firma from the base
            // class. It adds an optional seller block (nazwasp, adressp) that is filled only when
            // Sprzedawca is on. It also sets the company parameters and the logo and background
            // paths on both reports.
            DataTable firma = new DataTable("firma");

            ds_dane.Tables.Add(firma);
            firma.Columns.Add("nazwa");
            firma.Columns.Add("nazwaS");
            firma.Columns.Add("adres");
            firma.Columns.Add("nazwaSSp");
            firma.Columns.Add("nazwasp");
            firma.Columns.Add("adressp");

            cTypDok typDok = new cTypDok(this.dok.typ);
            // czySprzedawca mirrors the Sprzedawca setting, and the same setting decides below
            // whether the seller cells are filled.
            if (mDanePodstawowe.Sprzedawca)
            {
                Report1.SetParameterValue("czySprzedawca", true);
                Report2.SetParameterValue("czySprzedawca", true);
            }
            else
            {
                Report1.SetParameterValue("czySprzedawca", false);
                Report2.SetParameterValue("czySprzedawca", false);
            }

            // czySzary is the inverse of Szary: Szary on sends false, and Szary off sends true.
            if (mDanePodstawowe.Szary)
            {
                Report1.SetParameterValue("czySzary", false);
                Report2.SetParameterValue("czySzary", false);
            }
            else
            {
                Report1.SetParameterValue("czySzary", true);
                Report2.SetParameterValue("czySzary", true);
            }

            row = firma.NewRow();
            // The logo path is passed only with PRO 1 and only when the trimmed path names an
            // existing file. Otherwise an empty string is passed. A null logo makes Trim throw,
            // and the empty catch then leaves sLogo as it was.
            try
            {
                if (!string.IsNullOrEmpty(Firma.logo.Trim()) && mDanePodstawowe.PRO == 1 && File.Exists(Firma.logo.Trim()))
                {

                    Report1.SetParameterValue("sLogo", Firma.logo.Trim());
                    Report2.SetParameterValue("sLogo", Firma.logo.Trim());
                }
                else
                {
                    Report1.SetParameterValue("sLogo", "");
                    Report2.SetParameterValue("sLogo", "");
                }
            }
            catch { }
            // The same rule applies to the background image passed as sTlo.
            try
            {
                if (!string.IsNullOrEmpty(Firma.tlo.Trim()) && mDanePodstawowe.PRO == 1 && File.Exists(Firma.tlo.Trim()))
                {

                    Report1.SetParameterValue("sTlo", Firma.tlo.Trim());
                    Report2.SetParameterValue("sTlo", Firma.tlo.Trim());
                }
                else
                {
                    Report1.SetParameterValue("sTlo", "");
                    Report2.SetParameterValue("sTlo", "");
                }
            }
            catch { }

            // Only Report2 receives iloscKopii.
            Report2.SetParameterValue("iloscKopii", iloscKopii);
            //nazwa firmy
            row["nazwaS"] = tlumaczenie.tlumacz("Odbiorca");
            // The company is labelled with the translated Odbiorca here, while Nabywca labels the
            // contractor Dostawca.
            row["nazwa"] = this.Firma.nazwa;
            if (mDanePodstawowe.Sprzedawca)
            {
                row["nazwasp"] = this.Firma.nazwaSprzedawcy;
            }
            Report1.SetParameterValue("pNazwa", this.Firma.nazwa);
            Report2.SetParameterValue("pNazwa", this.Firma.nazwa);


            //adres firmy 
            string adres = null;
            string adressp = null;

            // The company address spans several lines: street, then postcode and town, then the
            // country when not empty. The lines below are added in a fixed order: NIP, REGON, KRS,
            // BDO, then e-mail, WWW and phone, the last three for the company only.
            adres = this.Firma.ulicaPelna + "\n" + this.Firma.kodPocztowy + " " + this.Firma.miejscowosc + (this.Firma.kraj != "" ? "\n" + this.Firma.kraj : "");

            // The seller address is built in the same way from the Sprzedawcy fields. It reaches
            // the row only when Sprzedawca is on.
            adressp = this.Firma.ulicaPelnaSprzedawcy + "\n" + this.Firma.kodPocztowySprzedawcy + " " + this.Firma.miejscowoscSprzedawcy + (this.Firma.krajSprzedawcy != "" ? "\n" + this.Firma.krajSprzedawcy : "");

            Report1.SetParameterValue("pKod", this.Firma.kodPocztowy);
            Report2.SetParameterValue("pKod", this.Firma.kodPocztowy);
            Report1.SetParameterValue("pAdres", this.Firma.ulicaPelna);
            Report2.SetParameterValue("pAdres", this.Firma.ulicaPelna);
            Report1.SetParameterValue("pMiasto", this.Firma.miejscowosc);
            Report2.SetParameterValue("pMiasto", this.Firma.miejscowosc);
            // Currency types put the EU prefix before both NIPs. Example: prefix PL and nip 111
            // give NIP: PL 111.
            if (typDok.Skrot == "WNT" || typDok.Skrot == "KWNT" || typDok.Skrot == "KFZW" || typDok.Skrot == "FZW")
            {
                string nipPrefix = null;
                nipPrefix = "";
                if (!string.IsNullOrEmpty(this.Firma.nipPrefixUE))
                {
                    nipPrefix = this.Firma.nipPrefixUE + " ";
                }
                if (!string.IsNullOrEmpty(this.Firma.nip))
                {
                    adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + nipPrefix + this.Firma.nip;
                }
                string nipPrefixS = null;
                nipPrefixS = "";
                if (!string.IsNullOrEmpty(this.Firma.nipPrefixUESprzedawcy))
                {
                    nipPrefixS = this.Firma.nipPrefixUESprzedawcy + " ";
                }
                if (!string.IsNullOrEmpty(this.Firma.nipSprzedawcy))
                {
                    adressp = adressp + "\n" + tlumaczenie.tlumacz("NIP:") + " " + nipPrefixS + this.Firma.nipSprzedawcy;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(this.Firma.nip))
                {
                    adres = adres + "\n" + tlumaczenie.tlumacz("NIP:") + " " + this.Firma.nip;
                }

                if (!string.IsNullOrEmpty(this.Firma.nipSprzedawcy))
                {
                    adressp = adressp + "\n" + tlumaczenie.tlumacz("NIP:") + " " + this.Firma.nipSprzedawcy;
                }
            }

            // REGON, KRS and BDO are appended to both blocks independently, each only when its own
            // field is set.
            if (!string.IsNullOrEmpty(this.Firma.regon))
            {
                adres = adres + "\n" + tlumaczenie.tlumacz("REGON:") + " " + this.Firma.regon;
            }

            if (!string.IsNullOrEmpty(this.Firma.regonSprzedawcy))
            {
                adressp = adressp + "\n" + tlumaczenie.tlumacz("REGON:") + " " + this.Firma.regonSprzedawcy;
            }

            if (!string.IsNullOrEmpty(this.Firma.krs))
            {
                adres = adres + "\n" + tlumaczenie.tlumacz("KRS:") + " " + this.Firma.krs;
            }

            if (!string.IsNullOrEmpty(this.Firma.krsSprzedawcy))
            {
                adressp = adressp + "\n" + tlumaczenie.tlumacz("KRS:") + " " + this.Firma.krsSprzedawcy;
            }

            if (!string.IsNullOrEmpty(this.Firma.bdo))
            {
                adres = adres + "\n" + tlumaczenie.tlumacz("numer rejestrowy BDO:") + " " + Firma.bdo;
            }

            if (!string.IsNullOrEmpty(this.Firma.bdoSprzedawcy))
            {
                adressp = adressp + "\n" + tlumaczenie.tlumacz("numer rejestrowy BDO:") + " " + Firma.bdoSprzedawcy;
            }
            if (!string.IsNullOrEmpty(this.Firma.email))
            {
                adres = adres + "\n" + tlumaczenie.tlumacz("E-mail:") + " " + this.Firma.email;
            }
            if (!string.IsNullOrEmpty(this.Firma.www))
            {
                adres = adres + "\n" + tlumaczenie.tlumacz("WWW:") + " " + this.Firma.www;
            }
            // Phone line. tel1 comes first, tel2 follows after a comma, then the fax, and each
            // label appears once. Example: tel1 11, tel2 22 and fax 33 give tel: 11, 22 fax: 33,
            // while fax 33 alone gives fax: 33.
            string tel = null;
            tel = "";
            if (!string.IsNullOrEmpty(this.Firma.tel1))
            {
                tel = tlumaczenie.tlumacz("tel:") + " " + this.Firma.tel1;
            }
            if (!string.IsNullOrEmpty(this.Firma.tel2))
            {
                if (string.IsNullOrEmpty(tel))
                {
                    tel = tlumaczenie.tlumacz("tel:") + " " + this.Firma.tel2;
                }
                else
                {
                    tel = tel + ", " + this.Firma.tel2;
                }
            }
            if (!string.IsNullOrEmpty(this.Firma.fax))
            {
                if (string.IsNullOrEmpty(tel))
                {
                    tel = tlumaczenie.tlumacz("fax:") + " " + this.Firma.fax;
                }
                else
                {
                    tel = tel + " " + tlumaczenie.tlumacz("fax:") + " " + this.Firma.fax;
                }
            }
            // Appended even when tel is empty, which leaves an empty last line in the address.
            adres = adres + "\n" + tel;
            row["adres"] = adres;
            // Without Sprzedawca the seller cells stay empty even though adressp has been built.
            if (mDanePodstawowe.Sprzedawca)
            {
                row["adressp"] = adressp;
            }

            firma.Rows.Add(row);
        }
        /// <summary>
        /// Dokument
        /// </summary>
        private void Dokument()
        {
            DataRow row = null;

            // Builds the single dok row: the title, the original/copy labels, dates, payment,
            // currency, the correction reason, the amount in words and many translated column
            // headers that the templates print in place of fixed text. It also sets pNumer,
            // pTermin, pWaluta, czyKorekta and czyZaliczka and names the copy's export file.
            DataTable dokument = new DataTable("dok");
            ds_dane.Tables.Add(dokument);

            // The columns are plain string columns. The templates bind to these names, so a
            // renamed column no longer reaches the template.
            dokument.Columns.Add("nazwa2");
            dokument.Columns.Add("nazwa");
            dokument.Columns.Add("oryginal");
            dokument.Columns.Add("oryginal_text");
            dokument.Columns.Add("oryginal_wart");
            dokument.Columns.Add("oryginal2");
            dokument.Columns.Add("oryginal2_text");
            dokument.Columns.Add("oryginal2_wart");
            dokument.Columns.Add("wyst");
            dokument.Columns.Add("wyst_wart");
            dokument.Columns.Add("wyst_text");
            dokument.Columns.Add("wyst_miejsce");
            dokument.Columns.Add("datasprzedazy");
            dokument.Columns.Add("zaliczkaopis");
            dokument.Columns.Add("sprz");
            dokument.Columns.Add("sprz_text");
            dokument.Columns.Add("sprz_wart");
            dokument.Columns.Add("platnosc");
            dokument.Columns.Add("termin");
            dokument.Columns.Add("bank");
            dokument.Columns.Add("Tabcena");
            dokument.Columns.Add("Tabwartosc");
            dokument.Columns.Add("Tabwartoscvat");
            dokument.Columns.Add("Tabwartoscbrutto");
            dokument.Columns.Add("TabPkwiu");
            dokument.Columns.Add("waluta");
            dokument.Columns.Add("powod");
            dokument.Columns.Add("czyTylkoBrutto");
            dokument.Columns.Add("razem");
            dokument.Columns.Add("slownie");
            dokument.Columns.Add("zaplacono");
            dokument.Columns.Add("dozaplaty");
            dokument.Columns.Add("podpis");
            dokument.Columns.Add("osoba");
            dokument.Columns.Add("uwaga");
            dokument.Columns.Add("opis");
            dokument.Columns.Add("czyZaplacono");
            dokument.Columns.Add("czyPodpis");
            dokument.Columns.Add("nazwaStrona2");
            dokument.Columns.Add("nrKorygowanego");
            dokument.Columns.Add("poprzedniazaliczka");
            dokument.Columns.Add("zamowienie");
            dokument.Columns.Add("pokorekcie");
            dokument.Columns.Add("tablp");
            dokument.Columns.Add("tabnazwa");
            dokument.Columns.Add("tabjm");
            dokument.Columns.Add("tabilosc");
            dokument.Columns.Add("tabcenaprzedrabatem");
            dokument.Columns.Add("tabrabat");
            dokument.Columns.Add("tabvat");
            dokument.Columns.Add("osobaupowazniona");
            dokument.Columns.Add("osobaupowaznionaodbioru");
            dokument.Columns.Add("przedkorekta");
            dokument.Columns.Add("tabnetto");
            dokument.Columns.Add("tabbrutto");
            dokument.Columns.Add("tabstawkavat");
            dokument.Columns.Add("nrksef");
            dokument.Columns.Add("urlksef");
            dokument.Columns.Add("opisksef");
            dokument.Columns.Add("picKsef");
            dokument.Columns.Add("urlksefOffline");
            dokument.Columns.Add("picKsefOffline");
            dokument.Columns.Add("opisksefOffline");
            dokument.Columns.Add("picQrcode");

            Report1.SetParameterValue("pNumer", dok.nazwa);
            Report2.SetParameterValue("pNumer", dok.nazwa);
            // pTermin is set only when the document has a due date, that is when bezTerminu is 0.
            if (dok.bezTerminu == 0)
            {
                Report1.SetParameterValue("pTermin", dok.termin.ToShortDateString());
                Report2.SetParameterValue("pTermin", dok.termin.ToShortDateString());
            }

            row = dokument.NewRow();

            row["pokorekcie"] = tlumaczenie.tlumacz("Po korekcie");
            row["tablp"] = tlumaczenie.tlumacz("LP");
            cTypDok typDok = new cTypDok(this.dok.typ);
            // PZ lists goods only, so its name header leaves out services.
            if (typDok.Skrot == "PZ")
            {
                row["tabnazwa"] = tlumaczenie.tlumacz("Nazwa towaru");
            }
            else
            {
                row["tabnazwa"] = tlumaczenie.tlumacz("Nazwa towaru lub usługi");
            }

            row["tabjm"] = tlumaczenie.tlumacz("JM");
            row["tabilosc"] = tlumaczenie.tlumacz("Ilość");
            row["tabcenaprzedrabatem"] = tlumaczenie.tlumacz("Cena przed rabatem");
            row["tabrabat"] = tlumaczenie.tlumacz("Rabat") + " %";
            row["tabvat"] = tlumaczenie.tlumacz("VAT");
            row["osobaupowazniona"] = tlumaczenie.tlumacz("(osoba upoważniona do wystawienia dokumentu)");
            row["osobaupowaznionaodbioru"] = tlumaczenie.tlumacz("(osoba upoważniona do odbioru dokumentu)");
            row["przedkorekta"] = tlumaczenie.tlumacz("Przed korektą");
            row["tabnetto"] = tlumaczenie.tlumacz("Netto");
            row["tabbrutto"] = tlumaczenie.tlumacz("Brutto");
            row["tabstawkavat"] = tlumaczenie.tlumacz(" VAT ");
            row["nazwa2"] = "";
            int oo = 1;
            if (!("PZ" == typDok.Skrot))
            {
                // Scans the per-rate totals for the oo rate and rewinds the cursor afterwards, so
                // Razem and RazemPLN start from the first rate.
                pozycjeVatRazem.pierwszyRekord();
                while (!pozycjeVatRazem.czyPoczatek())
                {
                    if (pozycjeVatRazem.vatStawka.ToLower() == "oo")
                    {
                        if (oo < 2)
                        {
                            oo = 0;
                        }
                        else
                        {
                            oo = 2;
                        }
                    }
                    pozycjeVatRazem.nastepnyRekord();
                }
                pozycjeVatRazem.pierwszyRekord();
            }

            // Title rules. With MetodaKasowa, FZW and KFZW use the document's nazwaDok. WNT and
            // KWNT use the type's own name or, when that is empty, a fixed intra-EU acquisition
            // title. All others use nazwaDok. Each title ends with the translated Nr and
            // dok.nazwa, for example Faktura Nr FZ/1.
            if (mDanePodstawowe.MetodaKasowa && (typDok.Skrot == "FZW" || typDok.Skrot == "KFZW"))
            {
                string nazwaDokument = null;
                nazwaDokument = tlumaczenie.tlumacz(dok.nazwaDok) + " " + tlumaczenie.tlumacz("Nr") + " " + dok.nazwa;
                row["nazwa"] = nazwaDokument;
            }
            else if (typDok.Skrot == "WNT" || typDok.Skrot == "KWNT")
            {
                string nazwaDokument = null;
                // An empty type name picks the fixed title. Any other type cannot reach the
                // switch, so its default leaves the title null.
                if (string.IsNullOrEmpty(typDok.nazwa))
                {
                    switch (typDok.Skrot)
                    {
                        case "WNT":
                            nazwaDokument = tlumaczenie.tlumacz("Faktura - nabycie wewnątrzwspólnotowe");
                            break;
                        case "KWNT":
                            nazwaDokument = tlumaczenie.tlumacz("Faktura korygująca - nabycie wewnątrzwspólnotowe");
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    nazwaDokument = tlumaczenie.tlumacz(typDok.nazwa);
                }

                nazwaDokument = nazwaDokument + " " + tlumaczenie.tlumacz("Nr") + " " + dok.nazwa;
                row["nazwa"] = nazwaDokument;
            }
            else
            {
                row["nazwa"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " + tlumaczenie.tlumacz("Nr") + " " + dok.nazwa;
            }

            // nazwa2 shows the supplier's own document number and the sale date. A final invoice,
            // which is FZ with czyKoncowa 1, replaces it with Faktura końcowa. KFZ passes the
            // outer test, but the inner test keeps its text.
            row["nazwa2"] = tlumaczenie.tlumacz("dokument księgowy") + ": " + dok.nrDokDostawcy + ", " + tlumaczenie.tlumacz("z dnia") + " " + dok.sprz.ToShortDateString();
            if (typDok.Skrot == "FZ" || typDok.Skrot == "KFZ")
            {
                if (dok.czyKoncowa == 1 && typDok.Skrot != "KFZ")
                {
                    row["nazwa2"] = tlumaczenie.tlumacz("Faktura końcowa");
                }
            }

            string dataDokSkorygowanego = null;
            dataDokSkorygowanego = "";
            // Set only for corrections. It prints the number and issue date of the first corrected
            // document and puts its sale date on a second line.
            if (dokumentPierwszyKorygowany != null)
            {
                dataDokSkorygowanego = "\n" + tlumaczenie.tlumacz("Z dnia") + " " + dokumentPierwszyKorygowany.sprz.ToShortDateString();
                row["nrKorygowanego"] = tlumaczenie.tlumacz("Numer i data dokumentu korygowanego:") + " " + dokumentPierwszyKorygowany.nazwa + ", " + dokumentPierwszyKorygowany.wyst.ToShortDateString() + dataDokSkorygowanego;
            }


            // Original/copy label for Report1. Each dated label is split into oryginal_text for
            // the words and oryginal_wart for the date, for templates that print them apart, and
            // the two are joined in oryginal. With BezOryginal on for a type other than PZ,
            // markers 1 to 3 leave the label empty and markers 4 and 5 print a plain dated
            // DUPLIKAT.
            switch (_Oryginal)
            {
                case 1:
                    //drukuje się zwykły oryginał
                    if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                    {
                        row["oryginal"] = tlumaczenie.tlumacz("ORYGINAŁ");
                        row["oryginal_text"] = row["oryginal"];
                    }
                    break;
                case 2:
                    //drukuje się zwykła kopia 
                    if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                    {
                        row["oryginal"] = tlumaczenie.tlumacz("KOPIA");
                        row["oryginal_text"] = row["oryginal"];
                    }
                    break;
                case 3:
                    if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                    {
                        row["oryginal"] = tlumaczenie.tlumacz("ORYGINAŁ/KOPIA/DUPLIKAT");
                        row["oryginal_text"] = row["oryginal"];
                    }
                    break;
                case 4:
                    if (mDanePodstawowe.BezOryginal && "PZ" != typDok.Skrot)
                    {
                        //drukuje się duplikat 
                        row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data:") + " ";
                        row["oryginal_text"] = row["oryginal"];
                        row["oryginal"] = row["oryginal"] + DateTime.Now.Date.ToShortDateString();
                        row["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    else
                    {
                        // When copies are printed separately, case 4 also fills oryginal2 with the
                        // copy's duplicate label, so one template can show both labels.
                        row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT ORYGINAŁ data:") + " ";
                        row["oryginal_text"] = row["oryginal"];
                        row["oryginal"] = row["oryginal"] + DateTime.Now.Date.ToShortDateString();
                        row["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                        row["oryginal2"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data:") + " ";
                        row["oryginal2_text"] = row["oryginal2"];
                        row["oryginal2"] = row["oryginal2"] + DateTime.Now.Date.ToShortDateString();
                        row["oryginal2_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    break;
                case 5:
                    if (mDanePodstawowe.BezOryginal && "PZ" != typDok.Skrot)
                    {
                        //drukuje się duplikat 
                        row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT data:") + " ";
                        row["oryginal_text"] = row["oryginal"];
                        row["oryginal"] = row["oryginal"] + DateTime.Now.Date.ToShortDateString();
                        row["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    else
                    {
                        //drukuje się duplikat
                        row["oryginal"] = tlumaczenie.tlumacz("DUPLIKAT KOPIA data:") + " ";
                        row["oryginal_text"] = row["oryginal"];
                        row["oryginal"] = row["oryginal"] + DateTime.Now.Date.ToShortDateString();
                        row["oryginal_wart"] = DateTime.Now.Date.ToShortDateString();
                    }
                    break;
            }
            // The issue date and place are given both joined in wyst and split into wyst_wart and
            // wyst_miejsce. The sale date always goes into datasprzedazy.
            row["datasprzedazy"] = dok.sprz.ToShortDateString();
            row["wyst_wart"] = dok.wyst.ToShortDateString();
            row["wyst_text"] = tlumaczenie.tlumacz("Data i miejsce");
            row["wyst_miejsce"] = dok.miejsce;
            row["wyst"] = dok.wyst.ToShortDateString() + " " + dok.miejsce + "\n" + tlumaczenie.tlumacz("Data i miejsce ");

            // Only PZ gets the operation date in the sprz columns. For other types those cells
            // stay empty.
            if ("PZ" == typDok.Skrot)
            {
                row["sprz"] = tlumaczenie.tlumacz("Data operacji") + " " + dok.sprz.ToShortDateString();
                row["sprz_text"] = tlumaczenie.tlumacz("Data operacji");
                row["sprz_wart"] = dok.sprz.ToShortDateString();
            }
            // The price header follows the document's price basis: nettoCzyBrutto 0 means net
            // prices and anything else means gross. Pozycje and PozycjeK choose their prices by
            // the same test.
            if (dok.nettoCzyBrutto == 0)
            {
                row["Tabcena"] = tlumaczenie.tlumacz("Cena netto");
            }
            else
            {
                row["Tabcena"] = tlumaczenie.tlumacz("Cena brutto");
            }
            // With a foreign rate, the net and gross headers carry the currency code while the VAT
            // header says PLN, because Pozycje converts line VAT with kurs. Example: kurs 4.30 and
            // EUR give Wartość netto EUR and Wartość VAT PLN.
            if (kurs != 1)
            {
                row["Tabwartosc"] = tlumaczenie.tlumacz("Wartość netto") + " " + mWaluta;
                row["Tabwartoscvat"] = tlumaczenie.tlumacz("Wartość VAT PLN");
                row["Tabwartoscbrutto"] = tlumaczenie.tlumacz("Wartość brutto") + " " + mWaluta;
            }
            else
            {
                row["Tabwartosc"] = tlumaczenie.tlumacz("Wartość netto");
                row["Tabwartoscvat"] = tlumaczenie.tlumacz("Wartość VAT");
                row["Tabwartoscbrutto"] = tlumaczenie.tlumacz("Wartość brutto");
            }
            // A non-empty pkwiuo parameter replaces the translated Pkwiu header. The parameter is
            // read once for the test and once for the value.
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
            {
                row["TabPkwiu"] = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
            }
            else
            {
                row["TabPkwiu"] = tlumaczenie.tlumacz("Pkwiu");
            }



            // Payment rules by type. PZ has neither a payment method nor a date. ZOB shows only a
            // realisation date. All others show the payment method and, when there is one, the due
            // date.
            if ("PZ" == typDok.Skrot)
            {
                row["platnosc"] = "";
                row["termin"] = "";
            }
            else if ("ZOB" == typDok.Skrot)
            {
                if (dok.bezTerminu == 0)
                {
                    row["termin"] = tlumaczenie.tlumacz("Termin realizacji:") + " " + dok.termin.ToShortDateString();
                }
            }
            else
            {
                row["platnosc"] = tlumaczenie.tlumacz("Płatność:") + " " + tlumaczenie.tlumacz(dok.platnosc);
                if (dok.bezTerminu == 0)
                {
                    row["termin"] = tlumaczenie.tlumacz("Termin:") + " " + dok.termin.ToShortDateString();
                }
            }
            //numer konta bankowego
            row["bank"] = "";

            // The currency line for currency types shows the code alone when bezKursu is 1.
            // Otherwise it shows Waluta:, the code, Kurs:, the rate and z dnia: with the rate
            // date. Every other type sends pWaluta as PLN.
            if (typDok.Skrot == "WNT" || typDok.Skrot == "KWNT" || typDok.Skrot == "FZW" || typDok.Skrot == "KFZW")
            {
                if (dok.bezKursu == 1)
                {
                    row["waluta"] = tlumaczenie.tlumacz("Waluta:") + " " + dok.waluta;
                }
                else
                {
                    row["waluta"] = tlumaczenie.tlumacz("Waluta:") + " " + dok.waluta + " " + tlumaczenie.tlumacz("Kurs:") + " " + dok.kurs.ToString() + " " + tlumaczenie.tlumacz("z dnia:") + " " + dok.zDnia.ToShortDateString();
                }
                Report1.SetParameterValue("pWaluta", dok.waluta);
                Report2.SetParameterValue("pWaluta", dok.waluta);
            }
            else
            {
                Report1.SetParameterValue("pWaluta", "PLN");
                Report2.SetParameterValue("pWaluta", "PLN");
            }
            // Corrections print their reason and set czyKorekta. Every other type gets an empty
            // reason and czyKorekta false.
            if (typDok.Skrot == "KFZ" || typDok.Skrot == "KWNT" || typDok.Skrot == "KFZW")
            {
                row["powod"] = tlumaczenie.tlumacz("Powód korekty:") + " " + dok.przyczyna;
                Report1.SetParameterValue("czyKorekta", true);
                Report2.SetParameterValue("czyKorekta", true);
            }
            else
            {
                row["powod"] = "";
                Report1.SetParameterValue("czyKorekta", false);
                Report2.SetParameterValue("czyKorekta", false);
            }
            // czyZaliczka is reset to false first. It turns on only for currency types with
            // WlaczWTymPLN, which also labels the PLN summary. row["zaliczkaOpis"] reaches the
            // zaliczkaopis column because the lookup ignores case.
            Report1.SetParameterValue("czyZaliczka", false);
            Report2.SetParameterValue("czyZaliczka", false);
            if (typDok.Skrot == "WNT" || typDok.Skrot == "KWNT" || typDok.Skrot == "FZW" || typDok.Skrot == "KFZW")
            {
                if (mDanePodstawowe.WlaczWTymPLN)
                {
                    Report1.SetParameterValue("czyZaliczka", true);
                    Report2.SetParameterValue("czyZaliczka", true);
                    row["zaliczkaOpis"] = tlumaczenie.tlumacz("Razem w PLN");
                }
                else
                {
                    Report1.SetParameterValue("czyZaliczka", false);
                    Report2.SetParameterValue("czyZaliczka", false);
                }
            }

            // Running title used on later pages: the name, the number and the issue date.
            row["nazwaStrona2"] = tlumaczenie.tlumacz(dok.nazwaDok) + " " + tlumaczenie.tlumacz("Nr") + " " + dok.nazwa + " " + tlumaczenie.tlumacz("z dnia") + " " + dok.wyst.ToShortDateString();

            // NazwaPliku from the base class sets the default export name for the original. The
            // copy's report gets its own name below, with kopia appended.
            NazwaPliku(this.dok.nazwaDok + " nr " + this.dok.nazwa);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    try
                    {
                        // Spaces, slashes, colons, pipes and apostrophes become underscores, a
                        // doubled backslash becomes one underscore, and single backslashes and
                        // double quotes are dropped. Example: Faktura nr FZ/1 gives
                        // Faktura_nr_FZ_1_kopia. The empty catch leaves the name unchanged if the
                        // assignment fails.
                        PreviewControl2.Report.FileName = (this.dok.nazwaDok + " nr " + this.dok.nazwa + " kopia").ToString().Replace(" ", "_").Replace(@"\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace(@"\", "").Replace("'", "_").Replace(@"""", "");
                    }
                    catch { }
                }
            }
            // Paired codes such as de-pl set this flag. Every amount-in-words below then adds a
            // Polish version after a slash.
            Boolean WklejjezykPolski = false;
            switch (jezyk)
            {
                case "en-pl":
                case "de-pl":
                case "fr-pl":
                case "ru-pl":
                case "it-pl":
                    WklejjezykPolski = true;
                    break;
            }
            // The amount in words is skipped for ZOB and PZ. WNT and KWNT spell bruttoWaluta in
            // the document currency and add the PLN brutto in parentheses when it differs. FZW and
            // KFZW spell only the currency amount, and all other types spell brutto without a
            // currency. Example: a WNT with bruttoWaluta 100 EUR and brutto 430 gives the words
            // for 100 EUR followed by the words for 430 in parentheses.
            if (typDok.Skrot != "ZOB" && "PZ" != typDok.Skrot)
            {
                string slownie = null;
                string slowniewaluta = null;
                if (typDok.Skrot == "WNT")
                {
                    if (this.dok.bruttoWaluta != 0)
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");
                        if (this.dok.brutto != this.dok.bruttoWaluta)
                        {
                            slowniewaluta = " (" + Formatowanie.KwotaSlownie(this.dok.brutto, "", jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.brutto, "", "pl") : "") + ")";
                        }
                        else
                        {
                            slowniewaluta = "";
                        }
                    }
                    else
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");
                        slowniewaluta = "";
                    }

                }

                else if (typDok.Skrot == "FZW")
                {
                    if (this.dok.bruttoWaluta != 0)
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");

                    }
                    else
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");
                    }

                    slowniewaluta = "";
                }

                else if (typDok.Skrot == "KWNT")
                {
                    if (this.dok.bruttoWaluta != 0)
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");

                        if (this.dok.brutto != this.dok.bruttoWaluta)
                        {
                            slowniewaluta = " (" + Formatowanie.KwotaSlownie(this.dok.brutto, "", jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.brutto, "", "pl") : "") + ")";
                        }
                        else
                        {
                            slowniewaluta = "";
                        }
                    }
                    else
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");
                        slowniewaluta = "";
                    }
                }

                else if (typDok.Skrot == "KFZW")
                {
                    if (this.dok.bruttoWaluta != 0)
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");

                    }
                    else
                    {
                        slownie = Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.bruttoWaluta, this.dok.waluta, "pl") : "");
                    }

                    slowniewaluta = "";
                }
                else
                {
                    slownie = Formatowanie.KwotaSlownie(this.dok.brutto, "", jezyk) + (WklejjezykPolski ? " / " + Formatowanie.KwotaSlownie(this.dok.brutto, "", "pl") : "");
                }
                row["slownie"] = tlumaczenie.tlumacz("Słownie:") + " " + slownie + slowniewaluta;
            }

            // Both reports get an empty qrcode parameter.
            Report1.SetParameterValue("qrcode", "");
            Report2.SetParameterValue("qrcode", "");

            // The signature area is always on for purchase documents.
            row["czyPodpis"] = 1;

            // The remarks line appears only when the document has a description.
            if (!string.IsNullOrEmpty(this.dok.opis))
            {
                row["uwaga"] = tlumaczenie.tlumacz("Uwagi:") + " " + this.dok.opis;
            }


            // The table has exactly one row, and Podglad_W later reads it as Rows[0] to rewrite
            // the copy label.
            dokument.Rows.Add(row);
        }

        /// <summary>
        /// Fills the pozycje table with the current document's lines and adds each line's net,
        /// gross and VAT to the per-rate accumulators. Amounts come from the _waluta fields when
        /// kurs is not 1 and from the PLN fields otherwise. Prices follow the document's net or
        /// gross basis.
        /// </summary>
        private void Pozycje()
        {
            int lp = 1;
            bool znaleziono = false;
            DataRow row;

            DataTable pozycje = new DataTable("pozycje");
            ds_dane.Tables.Add(pozycje);

            pozycje.Columns.Add("lp");
            pozycje.Columns.Add("nazwa");
            pozycje.Columns.Add("pkwiu");
            pozycje.Columns.Add("jm");
            pozycje.Columns.Add("vats");
            pozycje.Columns.Add("ilosc");
            pozycje.Columns.Add("cenar");
            pozycje.Columns.Add("cena");
            pozycje.Columns.Add("rabat");
            pozycje.Columns.Add("netto");
            pozycje.Columns.Add("vat");
            pozycje.Columns.Add("brutto");

            // Rewinds poz. PozycjeK may have walked it just before this call.
            poz.pierwszyRekord();
            cTypDok typDok = new cTypDok(this.dok.typ);
            // With KorygowanePozycje on a correction, the corrected lines are walked in step with
            // poz. Both lists must be in the same order for the comparison at the end of the loop
            // to pair the right lines.
            if (mDanePodstawowe.KorygowanePozycje && (typDok.Skrot == "KFZ" || typDok.Skrot == "KWNT" || typDok.Skrot == "KFZW"))
            {
                pozycjeKorekty.pierwszyRekord();
            }

            decimal ilosc = 0, rabat = 0;
            while (!poz.czyPoczatek())
            {
                znaleziono = false;
                row = pozycje.NewRow();
                row["lp"] = lp;
                // The product code and the EAN are added on their own lines when the document type
                // asks for them.
                row["nazwa"] = poz.nazwa + (typDok.pokazKod == 1 ? "\nKod: " + poz.indeks : "") + (typDok.pokazEAN == 1 ? "\nEAN: " + poz.ean : "");
                row["pkwiu"] = poz.pkwiu;
                row["jm"] = poz.jm;

                ilosc = poz.ilosc;
                // The quantity is printed after myMath.UsuwanieZerZKonca has processed it.
                row["ilosc"] = myMath.UsuwanieZerZKonca(ilosc);

                decimal cena;
                // cenar holds the price before discount. cena is then recomputed as the price
                // after discount when any line has a discount.
                if (dok.nettoCzyBrutto == 0)
                {
                    if (kurs != 1)
                    {
                        cena = poz.cena_waluta;
                    }
                    else
                    {
                        cena = poz.cena;
                    }
                }
                else
                {
                    if (kurs != 1)
                    {
                        cena = poz.cenaBrutto_waluta;
                    }
                    else
                    {
                        cena = poz.cenaBrutto;
                    }
                }
                // Without PrzecinkiNaWydruku, prices print with group separators and two decimals;
                // 1234.5 gives 1,234.50 where the culture groups with commas. With it, the
                // pattern's tail comes from Mask.
                if (!mDanePodstawowe.PrzecinkiNaWydruku)
                {
                    row["cenar"] = cena.ToString("##,##0.00");
                }
                else
                {
                    row["cenar"] = cena.ToString("##,##" + mDanePodstawowe.Mask);
                }

                // Example: cena 200 with rabat 15 gives 200 − 200 × 15 / 100 = 170. When no line
                // anywhere has a discount, cena stays the list price.
                if (_Rabat)
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        if (kurs != 1)
                        {
                            cena = (poz.cena_waluta - (poz.cena_waluta * poz.rabat / 100));
                        }
                        else
                        {
                            cena = poz.cena - (poz.cena * poz.rabat / 100);
                        }
                    }
                    else
                    {
                        if (kurs != 1)
                        {
                            cena = (poz.cenaBrutto_waluta - (poz.cenaBrutto_waluta * poz.rabat / 100));
                        }
                        else
                        {
                            cena = poz.cenaBrutto - (poz.cenaBrutto * poz.rabat / 100);
                        }
                    }

                }
                else
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        if (kurs != 1)
                        {
                            cena = poz.cena_waluta;
                        }
                        else
                        {
                            cena = poz.cena;
                        }
                    }
                    else
                    {
                        if (kurs != 1)
                        {
                            cena = poz.cenaBrutto_waluta;
                        }
                        else
                        {
                            cena = poz.cenaBrutto;
                        }
                    }

                }

                if (!mDanePodstawowe.PrzecinkiNaWydruku)
                {
                    row["cena"] = cena.ToString("##,##0.00");
                }
                else
                {
                    row["cena"] = cena.ToString("##,##" + mDanePodstawowe.Mask);
                }

                // The discount is first processed by myMath.UsuwanieZerZKonca, then formatted
                // according to Zaokraglenie_rabatu.
                rabat = poz.rabat;
                rabat = myMath.UsuwanieZerZKonca(rabat);

                // 1 prints one decimal, 2 a whole number, and anything else two decimals. Example:
                // 12.4 prints as 12.4, 12 or 12.40.
                switch (mDanePodstawowe.Zaokraglenie_rabatu)
                {
                    case 1:
                        row["rabat"] = rabat.ToString("##,##0.0");
                        break;
                    case 2:
                        row["rabat"] = rabat.ToString("##,##0");
                        break;
                    default:
                        row["rabat"] = rabat.ToString("##,##0.00");
                        break;
                }

                // The net amount is printed from the field chosen by kurs, not recomputed.
                if (kurs != 1)
                {
                    row["netto"] = poz.netto_waluta.ToString("##,##0.00");
                }
                else
                {
                    row["netto"] = poz.netto.ToString("##,##0.00");
                }
                row["vats"] = tlumaczenie.tlumacz(poz.vatStawka);
                // Line VAT is recomputed rather than read. On a net basis it is the rate value
                // times the net amount; on a gross basis it is brutto × r / (1 + r). Currency
                // amounts are multiplied by kurs, so the column is in PLN. Example: net 100 at
                // 0.23 gives 23.00, gross 123 at 0.23 gives 23.00, and net 100 EUR at kurs 4.30
                // gives 98.90.
                if (dok.nettoCzyBrutto == 0)
                {
                    if (kurs != 1)
                    {
                        cena = System.Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto_waluta * kurs).ToString("0.00"));
                    }
                    else
                    {
                        cena = System.Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto).ToString("0.00"));
                    }
                }
                else
                {
                    if (kurs != 1)
                    {
                        cena = System.Convert.ToDecimal((poz.brutto_waluta * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc) * kurs).ToString("0.00"));
                    }
                    else
                    {
                        cena = System.Convert.ToDecimal((poz.brutto * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc)).ToString("0.00"));
                    }
                }
                // The oo rate prints a dash instead of an amount.
                if (poz.vatStawka.ToLower() == "oo")
                {
                    row["vat"] = "-";
                }
                else
                {
                    row["vat"] = cena.ToString("##,##0.00");
                }
                if (kurs != 1)
                {
                    row["brutto"] = poz.brutto_waluta.ToString("##,##0.00");
                }
                else
                {
                    row["brutto"] = poz.brutto.ToString("##,##0.00");
                }
                int iiv = 0;
                // Looks for the line's rate name in nazwavat using ==, which is case-sensitive. On
                // a match, the net, gross and VAT, each rounded to two decimals through ToString,
                // are added. Without a match, iiv ends at Length + 1 and the arrays grow by one
                // slot for this rate. Example: with the starting length 2 and a first rate of 23,
                // iiv reaches 3 and slot 2 takes 23.
                for (iiv = 1; iiv <= (suma.Length); iiv++)
                {
                    if (poz.vatStawka == nazwavat[iiv - 1])
                    {
                        if (kurs != 1)
                        {
                            suma[iiv - 1] = suma[iiv - 1] + System.Convert.ToDecimal(poz.netto_waluta.ToString("0.00"));
                            sumab[iiv - 1] = sumab[iiv - 1] + System.Convert.ToDecimal(poz.brutto_waluta.ToString("0.00"));
                        }
                        else
                        {
                            suma[iiv - 1] = suma[iiv - 1] + System.Convert.ToDecimal(poz.netto.ToString("0.00"));
                            sumab[iiv - 1] = sumab[iiv - 1] + System.Convert.ToDecimal(poz.brutto.ToString("0.00"));
                        }
                        if (dok.nettoCzyBrutto == 0)
                        {
                            if (kurs != 1)
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] + System.Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto_waluta * kurs).ToString("0.00"));
                            }
                            else
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] + System.Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto).ToString("0.00"));
                            }
                        }
                        else
                        {
                            if (kurs != 1)
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] + System.Convert.ToDecimal((poz.brutto_waluta * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc) * kurs).ToString("0.00"));
                            }
                            else
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] + System.Convert.ToDecimal((poz.brutto * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc)).ToString("0.00"));
                            }
                        }
                        znaleziono = true;
                        break;
                    }
                }
                // A new slot starts with this line's amounts instead of adding to zero.
                // Array.Resize keeps the existing slots.
                if (!znaleziono)
                {
                    Array.Resize(ref suma, iiv);
                    Array.Resize(ref sumab, iiv);
                    Array.Resize(ref sumavat, iiv);
                    Array.Resize(ref nazwavat, iiv);
                    Array.Resize(ref stawkavat, iiv);
                    nazwavat[iiv - 1] = poz.vatStawka;
                    stawkavat[iiv - 1] = poz.vatStawkaWartosc;
                    if (kurs != 1)
                    {
                        suma[iiv - 1] = System.Convert.ToDecimal(poz.netto_waluta.ToString("0.00"));
                        sumab[iiv - 1] = System.Convert.ToDecimal(poz.brutto_waluta.ToString("0.00"));
                    }
                    else
                    {
                        suma[iiv - 1] = System.Convert.ToDecimal(poz.netto.ToString("0.00"));
                        sumab[iiv - 1] = System.Convert.ToDecimal(poz.brutto.ToString("0.00"));
                    }
                    if (dok.nettoCzyBrutto == 0)
                    {
                        if (kurs != 1)
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto_waluta * kurs).ToString("0.00"));
                        }
                        else
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((poz.vatStawkaWartosc * poz.netto).ToString("0.00"));
                        }
                    }
                    else
                    {
                        if (kurs != 1)
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((poz.brutto_waluta * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc) * kurs).ToString("0.00"));
                        }
                        else
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((poz.brutto * poz.vatStawkaWartosc / (1 + poz.vatStawkaWartosc)).ToString("0.00"));
                        }
                    }
                }
                if (mDanePodstawowe.KorygowanePozycje)
                {
                    if (typDok.Skrot == "KFZ" || typDok.Skrot == "KWNT" || typDok.Skrot == "KFZW")
                    {
                        if (poz.ilosc != pozycjeKorekty.ilosc || poz.brutto != pozycjeKorekty.brutto || poz.cena != pozycjeKorekty.cena || poz.vatStawkaWartosc != pozycjeKorekty.vatStawkaWartosc)
                        {
                            pozycje.Rows.Add(row);
                        }
                        // Advances the corrected list in step with poz, even when the row was not
                        // added.
                        pozycjeKorekty.nastepnyRekord();
                    }
                    else
                    {
                        pozycje.Rows.Add(row);
                    }
                }
                else
                {
                    pozycje.Rows.Add(row);
                }

                // Moves to the next line. lp counts every line, shown or not.
                poz.nastepnyRekord();
                lp++;
            }
        }

        /// <summary>
        /// Mirror of Pozycje for the corrected document's lines, written to pozycjek. It uses
        /// oldKurs for the currency choice and subtracts from the shared accumulators. Dane calls
        /// it before Pozycje, so each rate ends as the new amounts minus the old ones.
        /// </summary>
        private void PozycjeK()
        {
            int lp = 1;
            bool znaleziono = false;
            DataRow row;

            DataTable pozycje = new DataTable("pozycjek");
            ds_dane.Tables.Add(pozycje);
            pozycje.Columns.Add("lp");
            pozycje.Columns.Add("nazwa");
            pozycje.Columns.Add("pkwiu");
            pozycje.Columns.Add("jm");
            pozycje.Columns.Add("vats");
            pozycje.Columns.Add("ilosc");
            pozycje.Columns.Add("cenar");
            pozycje.Columns.Add("cena");
            pozycje.Columns.Add("rabat");
            pozycje.Columns.Add("netto");
            pozycje.Columns.Add("vat");
            pozycje.Columns.Add("brutto");
            cTypDok typDok = new cTypDok(this.dok.typ);
            // Rewinds the corrected lines. poz is rewound only when it is walked in step for the
            // comparison, and Pozycje rewinds it again afterwards.
            pozycjeKorekty.pierwszyRekord();
            if (mDanePodstawowe.KorygowanePozycje)
            {
                poz.pierwszyRekord();
            }

            decimal ilosc = 0, rabat = 0;
            // The corrected document's lines are printed with their own numbering, starting at 1.
            while (!pozycjeKorekty.czyPoczatek())
            {
                znaleziono = false;
                row = pozycje.NewRow();
                row["lp"] = lp;
                // Code and EAN are taken from the corrected line.
                row["nazwa"] = pozycjeKorekty.nazwa + (typDok.pokazKod == 1 ? "\nKod: " + pozycjeKorekty.indeks : "") + (typDok.pokazEAN == 1 ? "\nEAN: " + pozycjeKorekty.ean : "");
                row["pkwiu"] = pozycjeKorekty.pkwiu;
                row["jm"] = pozycjeKorekty.jm;

                ilosc = pozycjeKorekty.ilosc;

                row["ilosc"] = myMath.UsuwanieZerZKonca(ilosc);

                decimal cena;
                // The price basis comes from the current document, while the currency choice comes
                // from oldKurs.
                if (dok.nettoCzyBrutto == 0)
                {
                    if (oldKurs != 1)
                    {
                        cena = pozycjeKorekty.cena_waluta;
                    }
                    else
                    {
                        cena = pozycjeKorekty.cena;
                    }
                }
                else
                {
                    if (oldKurs != 1)
                    {
                        cena = pozycjeKorekty.cenaBrutto_waluta;
                    }
                    else
                    {
                        cena = pozycjeKorekty.cenaBrutto;
                    }
                }
                if (!mDanePodstawowe.PrzecinkiNaWydruku)
                {
                    row["cenar"] = cena.ToString("##,##0.00");
                }
                else
                {
                    row["cenar"] = cena.ToString("##,##" + mDanePodstawowe.Mask);
                }

                // Same discount formula as in Pozycje. The _Rabat flag comes from the current
                // document's lines.
                if (_Rabat)
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        if (oldKurs != 1)
                        {
                            cena = (pozycjeKorekty.cena_waluta - (pozycjeKorekty.cena_waluta * pozycjeKorekty.rabat / 100));
                        }
                        else
                        {
                            cena = (pozycjeKorekty.cena - (pozycjeKorekty.cena * pozycjeKorekty.rabat / 100));
                        }
                    }
                    else
                    {
                        if (oldKurs != 1)
                        {
                            cena = (pozycjeKorekty.cenaBrutto_waluta - (pozycjeKorekty.cenaBrutto_waluta * pozycjeKorekty.rabat / 100));
                        }
                        else
                        {
                            cena = (pozycjeKorekty.cenaBrutto - (pozycjeKorekty.cenaBrutto * pozycjeKorekty.rabat / 100));
                        }
                    }
                }
                else
                {
                    if (dok.nettoCzyBrutto == 0)
                    {
                        if (oldKurs != 1)
                        {
                            cena = pozycjeKorekty.cena_waluta;
                        }
                        else
                        {
                            cena = pozycjeKorekty.cena;
                        }
                    }
                    else
                    {
                        if (oldKurs != 1)
                        {
                            cena = pozycjeKorekty.cenaBrutto_waluta;
                        }
                        else
                        {
                            cena = pozycjeKorekty.cenaBrutto;
                        }
                    }
                }
                if (!mDanePodstawowe.PrzecinkiNaWydruku)
                {
                    row["cena"] = cena.ToString("##,##0.00");
                }
                else
                {
                    row["cena"] = cena.ToString("##,##" + mDanePodstawowe.Mask);
                }

                rabat = pozycjeKorekty.rabat;
                // The discount is printed as myMath.UsuwanieZerZKonca returns it, without the
                // Zaokraglenie_rabatu rounding that Pozycje applies.
                row["rabat"] = myMath.UsuwanieZerZKonca(rabat).ToString();

                if (oldKurs != 1)
                {
                    row["netto"] = pozycjeKorekty.netto_waluta.ToString("##,##0.00");
                }
                else
                {
                    row["netto"] = pozycjeKorekty.netto.ToString("##,##0.00");
                }
                row["vats"] = tlumaczenie.tlumacz(pozycjeKorekty.vatStawka);
                // Line VAT as in Pozycje, converted with oldKurs so that the old amounts use the
                // corrected document's rate.
                if (dok.nettoCzyBrutto == 0)
                {
                    if (oldKurs != 1)
                    {
                        cena = System.Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto_waluta * oldKurs).ToString("0.00"));
                    }
                    else
                    {
                        cena = System.Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto).ToString("0.00"));
                    }
                }
                else
                {
                    if (oldKurs != 1)
                    {
                        cena = System.Convert.ToDecimal((pozycjeKorekty.brutto_waluta * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc) * oldKurs).ToString("0.00"));
                    }
                    else
                    {
                        cena = System.Convert.ToDecimal((pozycjeKorekty.brutto * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc)).ToString("0.00"));
                    }
                }
                if (pozycjeKorekty.vatStawka.ToLower() == "oo")
                {
                    row["vat"] = "-";
                }
                else
                {
                    row["vat"] = cena.ToString("##,##0.00");
                }
                if (oldKurs != 1)
                {
                    row["brutto"] = pozycjeKorekty.brutto_waluta.ToString("##,##0.00");
                }
                else
                {
                    row["brutto"] = pozycjeKorekty.brutto.ToString("##,##0.00");
                }

                int iiv = 0;
                // Same rate search as in Pozycje, but amounts are subtracted and a new slot starts
                // negative. Example: an old line of 100.00 net at rate 23 creates a slot with
                // −100.00, and a new line of 120.00 at the same rate later adds to it, leaving
                // 20.00.
                for (iiv = 1; iiv <= (suma.Length); iiv++)
                {
                    if (pozycjeKorekty.vatStawka == nazwavat[iiv - 1])
                    {
                        if (oldKurs != 1)
                        {
                            suma[iiv - 1] = suma[iiv - 1] - System.Convert.ToDecimal(pozycjeKorekty.netto_waluta.ToString("0.00"));
                            sumab[iiv - 1] = sumab[iiv - 1] - System.Convert.ToDecimal(pozycjeKorekty.brutto_waluta.ToString("0.00"));
                        }
                        else
                        {
                            suma[iiv - 1] = suma[iiv - 1] - System.Convert.ToDecimal(pozycjeKorekty.netto.ToString("0.00"));
                            sumab[iiv - 1] = sumab[iiv - 1] - System.Convert.ToDecimal(pozycjeKorekty.brutto.ToString("0.00"));
                        }
                        if (dok.nettoCzyBrutto == 0)
                        {
                            if (oldKurs != 1)
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] - System.Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto_waluta * oldKurs).ToString("0.00"));
                            }
                            else
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] - System.Convert.ToDecimal((pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto).ToString("0.00"));
                            }
                        }
                        else
                        {
                            if (oldKurs != 1)
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] - System.Convert.ToDecimal((pozycjeKorekty.brutto_waluta * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc) * oldKurs).ToString("0.00"));
                            }
                            else
                            {
                                sumavat[iiv - 1] = sumavat[iiv - 1] - System.Convert.ToDecimal((pozycjeKorekty.brutto * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc)).ToString("0.00"));
                            }
                        }
                        znaleziono = true;
                        break;
                    }
                }
                // The new slot takes the negated amounts, rounded to two decimals like the others.
                if (!znaleziono)
                {
                    Array.Resize(ref suma, iiv);
                    Array.Resize(ref sumab, iiv);
                    Array.Resize(ref sumavat, iiv);
                    Array.Resize(ref nazwavat, iiv);
                    Array.Resize(ref stawkavat, iiv);
                    nazwavat[iiv - 1] = pozycjeKorekty.vatStawka;
                    stawkavat[iiv - 1] = pozycjeKorekty.vatStawkaWartosc;
                    if (oldKurs != 1)
                    {
                        // The sign is applied before rounding, so −12.345 and 12.345 round to
                        // values of the same size.
                        suma[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.netto_waluta).ToString("0.00"));
                        sumab[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.brutto_waluta).ToString("0.00"));
                    }
                    else
                    {
                        suma[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.netto).ToString("0.00"));
                        sumab[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.brutto).ToString("0.00"));
                    }
                    if (dok.nettoCzyBrutto == 0)
                    {
                        if (oldKurs != 1)
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto_waluta * oldKurs).ToString("0.00"));
                        }
                        else
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.vatStawkaWartosc * pozycjeKorekty.netto).ToString("0.00"));
                        }
                    }
                    else
                    {
                        if (kurs != 1)
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.brutto_waluta * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc) * oldKurs).ToString("0.00"));
                        }
                        else
                        {
                            sumavat[iiv - 1] = System.Convert.ToDecimal((-pozycjeKorekty.brutto * pozycjeKorekty.vatStawkaWartosc / (1 + pozycjeKorekty.vatStawkaWartosc)).ToString("0.00"));
                        }
                    }
                }
                // The same filter as in Pozycje. Each corrected line is paired with the current
                // line at the same position, and poz advances in step.
                if (mDanePodstawowe.KorygowanePozycje)
                {
                    if (poz.ilosc != pozycjeKorekty.ilosc || poz.brutto != pozycjeKorekty.brutto || poz.cena != pozycjeKorekty.cena || poz.vatStawkaWartosc != pozycjeKorekty.vatStawkaWartosc)
                    {
                        pozycje.Rows.Add(row);
                    }
                    poz.nastepnyRekord();
                }
                else
                {
                    pozycje.Rows.Add(row);
                }
                // The corrected list advances on every pass, whether or not the row was shown.
                pozycjeKorekty.nastepnyRekord();
                lp++;
            }

        }
        /// <summary>
        /// metoda Razem
        /// </summary>
        private void Razem()
        {
            // Builds razem: one row per VAT rate with a non-zero gross or VAT, then a total row.
            // Rate rows come from pozycjeVatRazem and the total from dok. A dok.kurs of 0 or 1
            // selects the PLN fields and any other rate the _waluta fields, unless WlaczWTymPLN
            // forces PLN for net and gross. VAT is always the PLN value.
            DataRow row;

            DataTable razem = new DataTable("razem");
            ds_dane.Tables.Add(razem);
            razem.Columns.Add("nazwa");
            razem.Columns.Add("vats");
            razem.Columns.Add("netto");
            razem.Columns.Add("vat");
            razem.Columns.Add("brutto");

            cTypDok typDok = new cTypDok(this.dok.typ);
            // Rate rows are produced only for types other than ZOB and PZ.
            if (!(typDok.Skrot == "PZ") || (dok.bezTerminu == 1))
            {
                if (!("ZOB" == typDok.Skrot) && !("PZ" == typDok.Skrot))
                {
                    pozycjeVatRazem.pierwszyRekord();
                    while (!(pozycjeVatRazem.czyPoczatek()))
                    {
                        if (pozycjeVatRazem.brutto != 0 || pozycjeVatRazem.vat != 0)
                        {
                            row = razem.NewRow();
                            if (!mDanePodstawowe.WlaczWTymPLN)
                            {
                                // Each value is rounded to two decimals through ToString,
                                // converted back and then formatted with grouping. Example:
                                // netto_waluta 1234.567 becomes 1234.57 and prints as 1,234.57
                                // where the culture groups with commas.
                                row["netto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.netto : pozycjeVatRazem.netto_waluta).ToString("0.00")).ToString("##,##0.00");
                                row["vats"] = tlumaczenie.tlumacz(pozycjeVatRazem.vatStawka);
                                if (pozycjeVatRazem.vatStawka.ToLower() == "oo")
                                {
                                    row["vat"] = "-";
                                }
                                else
                                {
                                    row["vat"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.vat : pozycjeVatRazem.vat).ToString("0.00")).ToString("##,##0.00");
                                }
                                row["brutto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.brutto : pozycjeVatRazem.brutto_waluta).ToString("0.00")).ToString("##,##0.00");
                            }
                            else
                            {
                                row["netto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.netto : pozycjeVatRazem.netto).ToString("0.00")).ToString("##,##0.00");
                                row["vats"] = tlumaczenie.tlumacz(pozycjeVatRazem.vatStawka);
                                if (pozycjeVatRazem.vatStawka.ToLower() == "oo")
                                {
                                    row["vat"] = "-";
                                }
                                else
                                {
                                    row["vat"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.vat : pozycjeVatRazem.vat).ToString("0.00")).ToString("##,##0.00");
                                }
                                row["brutto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.brutto : pozycjeVatRazem.brutto).ToString("0.00")).ToString("##,##0.00");
                            }
                            razem.Rows.Add(row);
                        }

                        pozycjeVatRazem.nastepnyRekord();
                    }
                }
            }
            // The total row is labelled with the translated Razem and takes its amounts from the
            // document header, not from the rates above.
            row = razem.NewRow();
            // These flags start false here. RazemPLN runs later for currency types and sets them
            // again, so its values are the ones that remain.
            Report1.SetParameterValue("czyProforma", false);
            Report2.SetParameterValue("czyProforma", false);
            Report1.SetParameterValue("czyRach", false);
            Report2.SetParameterValue("czyRach", false);
            // With WlaczWTymPLN the total uses the PLN net amount rounded with decimal.Round to
            // two places. Otherwise the choice follows dok.kurs, as for the rate rows.
            if (mDanePodstawowe.WlaczWTymPLN)
            {
                row["netto"] = decimal.Round(this.dok.netto,2).ToString("##,##0.00");
            }
            else
            {
                row["netto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? dok.netto : dok.nettoWaluta).ToString("0.00")).ToString("##,##0.00");
            }
            Report1.SetParameterValue("czyParagon", false);
            Report2.SetParameterValue("czyParagon", false);
            row["vats"] = tlumaczenie.tlumacz("Razem");
            row["vat"] = System.Convert.ToDecimal(dok.vat.ToString("0.00")).ToString("##,##0.00");
            if (mDanePodstawowe.WlaczWTymPLN)
            {
                row["brutto"] = System.Convert.ToDecimal(this.dok.brutto.ToString("0.00")).ToString("##,##0.00");
            }
            else
            {
                row["brutto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? dok.brutto : dok.bruttoWaluta).ToString("0.00")).ToString("##,##0.00");
            }
            // PZ without bezTerminu 1 prints without prices: the total row is left out and
            // czyBezCen is true. Every other document keeps the row, and czyBezCen is false.
            if ((typDok.Skrot == "PZ") && (dok.bezTerminu != 1))
            {
                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
                Report1.SetParameterValue("czyBezCen", true);
                Report2.SetParameterValue("czyBezCen", true);
            }
            else
            {
                razem.Rows.Add(row);
                Report1.SetParameterValue("czyBezCen", false);
                Report2.SetParameterValue("czyBezCen", false);
            }
        }

        /// <summary>
        /// metoda RazemPLN
        /// </summary>
        private void RazemPLN()
        {
            // Builds razemzaliczka, the second summary that Dane adds for WNT, KWNT, FZW and KFZW.
            // Rate rows follow dok.kurs as in Razem, without the WlaczWTymPLN override. The total
            // picks currency or PLN fields by kurs. It runs after Razem, so its czyProforma,
            // czyRach and czyParagon values are the ones the reports keep.
            DataRow row = null;
            DataTable razem = new DataTable("razemzaliczka");
            ds_dane.Tables.Add(razem);

            razem.Columns.Add("nazwa");
            razem.Columns.Add("vats");
            razem.Columns.Add("netto");
            razem.Columns.Add("vat");
            razem.Columns.Add("brutto");

            cTypDok typDok = new cTypDok(this.dok.typ);
            // Rate rows are skipped for ZOB and PZ, and rows with zero gross and zero VAT are
            // skipped too.
            if (!("ZOB" == typDok.Skrot) && !("PZ" == typDok.Skrot))
            {
                pozycjeVatRazem.pierwszyRekord();
                while (!(pozycjeVatRazem.czyPoczatek()))
                {
                    if (pozycjeVatRazem.brutto != 0 || pozycjeVatRazem.vat != 0)
                    {
                        row = razem.NewRow();
                        row["netto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.netto : pozycjeVatRazem.netto_waluta).ToString("0.00")).ToString("##,##0.00");
                        row["vats"] = tlumaczenie.tlumacz(pozycjeVatRazem.vatStawka);
                        if (pozycjeVatRazem.vatStawka.ToLower() == "oo")
                        {
                            row["vat"] = "-";
                        }
                        else
                        {
                            row["vat"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.vat : pozycjeVatRazem.vat).ToString("0.00")).ToString("##,##0.00");
                        }
                        row["brutto"] = System.Convert.ToDecimal((((dok.kurs == 0) || (dok.kurs == 1)) ? pozycjeVatRazem.brutto : pozycjeVatRazem.brutto_waluta).ToString("0.00")).ToString("##,##0.00");
                        razem.Rows.Add(row);
                    }

                    pozycjeVatRazem.nastepnyRekord();
                }
            }
            row = razem.NewRow();
            // PZ puts only the gross total in the row and sets czyProforma and czyRach to true.
            if ("PZ" == typDok.Skrot)
            {
                row["brutto"] = System.Convert.ToDecimal(this.dok.brutto.ToString("0.00")).ToString("##,##0.00");
                Report1.SetParameterValue("czyProforma", true);
                Report2.SetParameterValue("czyProforma", true);
                Report1.SetParameterValue("czyRach", true);
                Report2.SetParameterValue("czyRach", true);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            else
            {

                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                // The net total comes from nettoWaluta for a foreign rate and from netto
                // otherwise.
                if (kurs != 1)
                {
                    row["netto"] = System.Convert.ToDecimal(this.dok.nettoWaluta.ToString("0.00")).ToString("##,##0.00");
                }
                else
                {
                    row["netto"] = System.Convert.ToDecimal(this.dok.netto.ToString("0.00")).ToString("##,##0.00");
                }
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
            }
            // Every type other than PZ labels the row Razem and fills VAT and gross. The gross is
            // in the document currency when kurs is not 1.
            if (!("PZ" == typDok.Skrot))
            {
                row["vats"] = tlumaczenie.tlumacz("Razem");
                row["vat"] = System.Convert.ToDecimal(this.dok.vat.ToString("0.00")).ToString("##,##0.00");
                if (kurs != 1)
                {
                    row["brutto"] = System.Convert.ToDecimal(dok.bruttoWaluta.ToString("0.00")).ToString("##,##0.00");
                }
                else
                {

                    row["brutto"] = System.Convert.ToDecimal(this.dok.brutto.ToString("0.00")).ToString("##,##0.00");
                }
            }

            // The total row is always added, unlike in Razem.
            razem.Rows.Add(row);
        }
        /// <summary>
        /// metoda Dane
        /// </summary>
        private void Dane()
        {
            // Company, contractor and document row come first, then the line tables and the
            // summaries. Dokument needs tlumaczenie, and Razem needs the per-rate cursor that
            // Dokument rewinds.
            DaneFirma();
            Nabywca();
            Dokument();

            cTypDok typDok = new cTypDok(this.dok.typ);
            // Corrections fill pozycjek from the corrected lines before Pozycje runs. Other types
            // get an empty pozycjek table with the same columns, so templates that bind it still
            // find it.
            if ((typDok.Skrot == "KFZ") || (typDok.Skrot == "KWNT") || (typDok.Skrot == "KFZW"))
            {
                PozycjeK();
            }
            else
            {
                DataTable pozycje = new DataTable("pozycjek");
                ds_dane.Tables.Add(pozycje);

                pozycje.Columns.Add("lp");
                pozycje.Columns.Add("nazwa");
                pozycje.Columns.Add("pkwiu");
                pozycje.Columns.Add("jm");
                pozycje.Columns.Add("vats");
                pozycje.Columns.Add("ilosc");
                pozycje.Columns.Add("cenar");
                pozycje.Columns.Add("cena");
                pozycje.Columns.Add("rabat");
                pozycje.Columns.Add("netto");
                pozycje.Columns.Add("vat");
                pozycje.Columns.Add("brutto");
            }
            Pozycje();

            // Currency types get both summaries. All others get only razem.
            if ((typDok.Skrot == "WNT") || (typDok.Skrot == "KWNT") || (typDok.Skrot == "FZW") || (typDok.Skrot == "KFZW"))
            {
                Razem();
                RazemPLN();
            }
            else
            {
                Razem();
            }
        }

        private bool FileExists(string FileFullPath)
        {

            return File.Exists(FileFullPath);

        }

        /// <summary>
        /// metoda Drukuj ()
        /// </summary>
        internal void Drukuj()
        {
            // Print entry point: it picks the marker, builds the previews, then prints.
            cTypDok typDok = new cTypDok(this.dok.typ);
            try
            {
                // Without copies the marker is 3, the combined label, unless BezOryginal is on for
                // a type other than PZ, in which case it is 1. With copies it is 1, and Podglad_W
                // moves the copy to 2.
                if (iloscKopii == 0)
                {
                    if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                    {
                        _Oryginal = 3;
                    }
                    else
                    {
                        _Oryginal = 1;
                    }
                }
                else
                {
                    _Oryginal = 1;
                }

                // Podglad_W always returns true, so printing follows every preview that did not
                // throw.
                if (Podglad_W())
                {
                    Wydruk();
                }
            }
            catch (Exception e)
            {
                // On any failure it shows the message, writes an empty value under druk plus
                // nazwaFormy for this user and saves the settings.
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + e.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + this.nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }



        }
        /// <summary>
        /// metoda Podglad ()
        /// </summary>
        internal bool Podglad()
        {
            // Preview entry point with the same marker choice as Drukuj.
            cTypDok typDok = new cTypDok(this.dok.typ);

            try
            {
                if (iloscKopii == 0)
                {
                    if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                    {
                        _Oryginal = 3;
                    }
                    else
                    {
                        _Oryginal = 1;
                    }
                }
                else
                {
                    _Oryginal = 1;
                }


                // Podglad_W either returns true or throws, so false comes only from the catch
                // below.
                if (Podglad_W())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (FastReport.Utils.CompilerException ee)
            {
                // A template script that fails to compile shows its message, clears the druk plus
                // nazwaFormy setting and returns false. Other exceptions reach the caller.
                cFunkcje.OknoWiadomosciBlad(ee.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + this.nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
                return false;
            }

        }

        private void Wydruk()
        {
            // PoprawDataDruk runs for this document before printing starts, so it also runs when
            // the print dialog is cancelled or printing fails.
            dok.PoprawDataDruk(dok.id);
            cTypDok typDok = new cTypDok(this.dok.typ);
            try
            {
                // Turns on the debug parameter for Report1 and the global ShowPerformance setting
                // of FastReport.
                Report1.SetParameterValue("FastReport_Debug", true);
                FastReport.Utils.Config.ReportSettings.ShowPerformance = true;
                FastReport.Utils.Config.ReportSettings.ShowPerformance = true;

                // When the copies come from Report2, Report1 prints once. With BezOryginal on for
                // a type other than PZ there is no separate copy report, so Report1 prints
                // iloscKopii + 1 times. Example: iloscKopii 2 gives three prints from Report1 in
                // that case; otherwise Report1 prints once and Report2 twice.
                if (iloscKopii < 1)
                {
                    if (mDanePodstawowe.BezOryginal && "PZ" != typDok.Skrot)
                    {
                        Report1.PrintSettings.Copies = 1;
                    }
                    else
                    {
                        Report1.PrintSettings.Copies = 1;
                    }
                }
                else
                {
                    if (mDanePodstawowe.BezOryginal && "PZ" != typDok.Skrot)
                    {
                        Report1.PrintSettings.Copies = iloscKopii + 1;
                    }
                    else
                    {
                        Report1.PrintSettings.Copies = 1;
                    }
                }

                // With WyborDrukarki the FastReport print dialog is shown first. Cancelling it
                // returns before anything prints.
                if (mDanePodstawowe.WyborDrukarki)
                {
                    Report1.PrintSettings.ShowDialog = false;
                    if (!Report1.ShowPrintDialog(out var PrinterSettings))
                        return;
                    Report1.PrintSettings.ShowDialog = false;
                }
                else
                {
                    Report1.PrintSettings.ShowDialog = false;
                }

                // Prints the prepared pages of Report1 through its preview control.
                PreviewControl1.Print();

                // The copy report prints only under the same condition that gave it a preview
                // control in Podglad_W.
                if (iloscKopii > 0)
                {
                    if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                    {
                        // Every print setting that the dialog may have changed is copied from
                        // Report1, so the copies go to the same printer with the same duplex,
                        // pages and paper source.
                        Report2.PrintSettings.Printer = Report1.PrintSettings.Printer;
                        Report2.PrintSettings.Duplex = Report1.PrintSettings.Duplex;
                        Report2.PrintSettings.PageNumbers = Report1.PrintSettings.PageNumbers;
                        Report2.PrintSettings.PageRange = Report1.PrintSettings.PageRange;
                        Report2.PrintSettings.PagesOnSheet = Report1.PrintSettings.PagesOnSheet;
                        Report2.PrintSettings.PaperSource = Report1.PrintSettings.PaperSource;
                        Report2.PrintSettings.PrintMode = Report1.PrintSettings.PrintMode;
                        Report2.PrintSettings.PrintOnSheetHeight = Report1.PrintSettings.PrintOnSheetHeight;
                        Report2.PrintSettings.PrintOnSheetRawPaperSize = Report1.PrintSettings.PrintOnSheetRawPaperSize;
                        Report2.PrintSettings.PrintOnSheetWidth = Report1.PrintSettings.PrintOnSheetWidth;
                        Report2.PrintSettings.PrintPages = Report1.PrintSettings.PrintPages;
                        Report2.PrintSettings.PrintToFile = Report1.PrintSettings.PrintToFile;
                        // Only the copy count differs from Report1.
                        Report2.PrintSettings.Copies = iloscKopii;
                        PreviewControl2.Print();
                    }
                }

            }
            catch (FastReport.Utils.CompilerException)
            {
                // Template compile errors end printing without a message. Other exceptions reach
                // the caller.
                return;
            }
        }

        /// <summary>
        /// Toolbar print button. It prints whatever Podglad_W prepared last, without rebuilding the
        /// data.
        /// </summary>
        protected override void btnPrint_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //przycisk drukuj
            Wydruk();
        }

        /// <summary>
        /// Page setup. It runs only when a preview control, a print document, a page and Report1
        /// all exist.
        /// </summary>
        protected override void btUstawienia_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //przycisk ustawienia
            if (PreviewControl1 != null)
            {
                // _PDoc and page come from the base class and must both be set before the paper
                // size can be mirrored.
                if (_PDoc != null && page != null && Report1 != null)
                {
                    try
                    {
                        // Shows the FastReport page dialog for Report1. The values read below come
                        // from page after the dialog closes.
                        FastReportPageSetup.ShowPageSetup(Report1, 0);
                        int szerokosc = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f);
                        _PDoc.DefaultPageSettings.Landscape = page.Landscape;
                        // Sizes are the page dimensions times 3.93700787, rounded, and landscape
                        // swaps them. Example: a 210 × 297 portrait page gives 827 × 1169.
                        double mm = 3.93700787;
                        System.Drawing.Printing.PaperSize papierMed = null;
                        if (!page.Landscape)
                        {
                            papierMed = new System.Drawing.Printing.PaperSize("", (int)Math.Round(page.PaperWidth * mm), (int)Math.Round(page.PaperHeight * mm)); // W Pionie
                        }
                        else
                        {
                            papierMed = new System.Drawing.Printing.PaperSize("", (int)Math.Round(page.PaperHeight * mm), (int)Math.Round(page.PaperWidth * mm)); // W Poziomie
                        }

                        // The size has an empty name and is assigned to the print document's
                        // default page settings.
                        _PDoc.DefaultPageSettings.PaperSize = papierMed; // Przypisz ustawienie strony

                        // Stores the margins and the print settings through the base class before
                        // the template is reloaded.
                        ZapiszUstawieniaMarginesowStrony();
                        ZapiszUstawienieDruku();

                        Report1.SetParameterValue("sSzerokoscStrony", szerokosc);
                        Report2.SetParameterValue("sSzerokoscStrony", szerokosc);
                        // Reloading resets both reports from the template, then Podglad builds
                        // fresh data. A failing preview is ignored, and any other exception ends
                        // the handler without a message.
                        WczytajSzablon();
                        try
                        {
                            Podglad();
                        }
                        catch { }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Exports the copy report, shown in PreviewControl2, to its own PDF file, proposed as the
        /// base file name plus _kopia. It does so only when the copies are printed separately.
        /// Exporting the original is left to the base handler.
        /// </summary>
        private void PDFw()
        {
            cTypDok typDok = new cTypDok(this.dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    // kopia eksportowana do osobnego pliku
                    try
                    {
                        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                        // The proposed name is the one set through NazwaPliku, with _kopia added.
                        dialog.FileName = this.m_nazwaPliku + "_kopia";
                        dialog.Filter = "Plik pdf|*.pdf";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                            FastReport.Export.Pdf.PDFExport pdf = new FastReport.Export.Pdf.PDFExport();
                            // Exports the report currently tied to PreviewControl2. A failure
                            // shows an error message.
                            PreviewControl2.Report.Export(pdf, dialog.FileName);
                            mDanePodstawowe._MDI.Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception ex) { cFunkcje.OknoWiadomosciBlad("Nie można zapisać pliku PDF. " + ex.Message); }
                }
            }
        }
        /// <summary>
        /// The copy is exported first, then the base handler runs for the original.
        /// </summary>
        protected override void btnPdf_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //przycisk pdf
            PDFw();
            // Runs whether or not a copy was exported.
            base.btnPdf_Click(sender, e);
        }

        protected override void btnHtml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //przycisk html
            cTypDok typDok = new cTypDok(this.dok.typ);
            // Same copy rule as PDFw. Errors while exporting the copy are swallowed.
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    // kopia eksportowana do osobnego pliku
                    try
                    {
                        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                        dialog.FileName = this.m_nazwaPliku + "_kopia";
                        dialog.Filter = "Plik HTML|*.html";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                            FastReport.Export.Html.HTMLExport html = new FastReport.Export.Html.HTMLExport();
                            // One self-contained page: no subfolder, pictures embedded and no
                            // navigator.
                            html.SubFolder = false;
                            html.SinglePage = true;
                            html.EmbedPictures = true;
                            html.Navigator = false;

                            PreviewControl2.Report.Export(html, dialog.FileName);
                            mDanePodstawowe._MDI.Cursor = Cursors.Default;
                        }
                    }
                    catch { }
                }
            }
            base.btnHtml_Click(sender, e);
        }

        protected override void btnExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //przycisk excel
            cTypDok typDok = new cTypDok(this.dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    try
                    {
                        // Excel export of the copy under the same condition. Errors are swallowed,
                        // and the base handler then exports the original.
                        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                        dialog.FileName = this.m_nazwaPliku + "_kopia";
                        dialog.Filter = "Plik Excel|*.xlsx";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                            FastReport.Export.OoXML.Excel2007Export excel = new FastReport.Export.OoXML.Excel2007Export();
                            PreviewControl2.Report.Export(excel, dialog.FileName);
                            mDanePodstawowe._MDI.Cursor = Cursors.Default;
                        }
                    }
                    catch { }
                }
            }
            base.btnExcel_Click(sender, e);
        }

        /// <summary>
        /// Word export of the copy under the same condition. Errors are swallowed, and the base
        /// handler then exports the original.
        /// </summary>
        protected override void btnWord_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //przycisk word
            cTypDok typDok = new cTypDok(this.dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "PZ" == typDok.Skrot)
                {
                    try
                    {
                        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                        dialog.FileName = this.m_nazwaPliku + "_kopia";
                        dialog.Filter = "Plik Word|*.docx";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                            FastReport.Export.OoXML.Word2007Export word = new FastReport.Export.OoXML.Word2007Export();
                            PreviewControl2.Report.Export(word, dialog.FileName);
                            mDanePodstawowe._MDI.Cursor = Cursors.Default;
                        }
                    }
                    catch { }
                }
            }
            base.btnWord_Click(sender, e);
        }

        /// <summary>
        /// Escape closes the host window, F12 and Ctrl+P print, and F9 exports the copy's PDF
        /// through PDFw. F9 does not call the base PDF export.
        /// </summary>
        protected override void UserControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case (System.Windows.Input.Key.Escape): //zamyka okno
                    System.Windows.Window window = System.Windows.Window.GetWindow(this);
                    if (window != null)
                    {
                        window.Close();
                    }
                    break;
                case (System.Windows.Input.Key.F12): //drukuje
                    Wydruk();
                    break;
                case (System.Windows.Input.Key.F9): //drukuje w pdf
                    // PDFw itself exports only when copies are printed separately.
                    if (mDanePodstawowe.PRO >= 0)
                    {
                        PDFw();
                    }
                    break;
            }
            // Tested after the switch, so Ctrl+P prints regardless of the keys above.
            if (e.Key == System.Windows.Input.Key.P && System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
            {
                Wydruk();
            }
        }

        /// <summary>
        /// Reloads the template and rebuilds the preview when the user picks another template.
        /// </summary>
        private void cbSzablon_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Ignored during construction, while the stored choice is being selected.
            if (poWczytaniu)
            {
                cbSzablon.IsEnabled = false;
                cbJezyk.IsEnabled = false;
                // Both boxes are disabled while the template reloads and the preview rebuilds, so
                // no second change starts partway through. Preview errors are swallowed, so the
                // boxes are always enabled again.
                szablonDok = cbSzablon.SelectedItem.ToString();
                WczytajSzablon();
                try
                {
                    Podglad();
                }
                catch { }
                cbSzablon.IsEnabled = true;
                cbJezyk.IsEnabled = true;
            }

        }

        /// <summary>
        /// Maps szablonDok to a template and loads it into both reports, Report2 first. Built-in
        /// templates come from Zasoby.Szablon and pass through
        /// RozmiarCzcionki.ZmianaRozmiaruCzcionki. Files from raporty/zakupy are loaded as they
        /// are. Any exception falls back to wydrukFakturaB.
        /// </summary>
        private void WczytajSzablon()
        {
            string wybranySzablon;
            try
            {
                if (szablonDok == "Wydruk podstawowy B")
                {
                    // MF swaps which built-in template serves A and B. With MF 2, template B loads
                    // wydrukFaktura and template A loads wydrukFakturaB; with any other MF it is
                    // the reverse.
                    if (mDanePodstawowe.MF == 2)
                    {
                        wybranySzablon = "wydrukFaktura";
                    }
                    else
                    {
                        wybranySzablon = "wydrukFakturaB";
                    }
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                }
                else if (szablonDok == "Wydruk odwrotne obciążenie")
                {
                    // This name and Wydruk krótki each map to one fixed built-in template,
                    // whatever MF is.
                    wybranySzablon = "wydrukFakturaOO";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                }
                else if (szablonDok == "Wydruk krótki")
                {
                    wybranySzablon = "wydrukFakturaKrotka";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                }
                else if (szablonDok != "Wydruk podstawowy A")
                {
                    // Any other name except A is taken as a file under raporty/zakupy with the
                    // .frx extension. The name comes from SzblonyWydruku or from the stored
                    // parameter.
                    if (File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy/" + szablonDok + ".frx"))
                    {
                        Report1.Load(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy/" + szablonDok + ".frx");
                        Report2.Load(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy/" + szablonDok + ".frx");
                    }
                    else
                    {
                        // A missing file falls back to the same built-in template as A.
                        if (mDanePodstawowe.MF == 2)
                        {
                            wybranySzablon = "wydrukFakturaB";
                        }
                        else
                        {
                            wybranySzablon = "wydrukFaktura";
                        }
                        Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                        Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                    }
                }
                else
                {
                    // A, the default, uses the MF rule explained above.
                    if (mDanePodstawowe.MF == 2)
                    {
                        wybranySzablon = "wydrukFakturaB";
                    }
                    else
                    {
                        wybranySzablon = "wydrukFaktura";
                    }
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                }
            }
            catch
            {
                // The fallback ignores MF.
                wybranySzablon = "wydrukFakturaB";
                Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
                Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Szablon(wybranySzablon)));
            }
        }
        /// <summary>
        /// Rebuilds tlumaczenie so every label is translated again, then reloads the template and
        /// the preview. It is ignored during construction.
        /// </summary>
        private void cbJezyk_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (poWczytaniu)
            {
                cbJezyk.IsEnabled = false;
                cbSzablon.IsEnabled = false;
                jezyk = cbJezyk.SelectedItem.ToString();
                // Must be replaced before Podglad, because the data methods read their labels
                // through it.
                tlumaczenie = new Translate.Tlumaczenie { jezyk = this.jezyk };

                WczytajSzablon();
                Podglad();
                cbJezyk.IsEnabled = true;
                cbSzablon.IsEnabled = true;
            }
        }

        /// <summary>
        /// Stores jezyk and szablonDok for this user when the host closes.
        /// </summary>
        public override void OnHostClosed()
        {
            // jak zamykany jest program
            base.OnHostClosed();
            // zapamiętaj ustawienia szablonu
            mDanePodstawowe.mParametry.Zapisz("druk_jezyk", this.jezyk, mDanePodstawowe.idUzytkownik);
            // The template named Wydruk odwrotne obciążenie is never stored, so the next window
            // opens with the last stored template.
            if (szablonDok != "Wydruk odwrotne obciążenie") // zapamietuj szablony 
            {
                mDanePodstawowe.mParametry.Zapisz("druk_szablon", this.szablonDok, mDanePodstawowe.idUzytkownik);
            }
            // Odswiez runs after both writes.
            mDanePodstawowe.mParametry.Odswiez();
        }

    }
}
