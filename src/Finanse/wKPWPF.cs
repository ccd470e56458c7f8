/*
 * Renders one stored document, found by id, through the "wydrukKP" template into a main report
 * and, when a copy count is configured, into a second report for the copies, then previews, prints
 * or exports it. The constructor loads both templates and the document with its positions. Each
 * public entry point sets _Oryginal, and some also set iloscKopii, before calling Podglad_W.
 * Podglad_W rebuilds ds_dane from Naglowek and Dane, prepares both reports and fills their
 * previews. Wydruk then sends the prepared previews to the printer. When printing fails, the saved
 * print setting for this form is cleared.
 */
using Newtonsoft.Json.Linq;
namespace ZaldeVel.Finanse
{
    using Class;
    using Zasoby = ZaldeVel.Class.Zasoby;
    using System;
    using System.Windows;
    using System.Data;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Drawing.Printing;
    using System.Data.OleDb;
    using FastReport.Export.Pdf;
    using FastReport;
    class wKPWPF : wPodgladWPF
    {
        /// <summary>
        /// Rebuilt on every Podglad_W call. Both reports register this same instance, so the copy
        /// report sees the label that Podglad_W rewrites in the "dok" row.
        /// </summary>
        internal System.Data.DataSet ds_dane;
        /// <summary>
        /// Created lazily by JakiTyp the first time positioning on it fails.
        /// </summary>
        cTypDok typyDokumentow;
        cDok Dok;
        cPozycja Poz;
        /// <summary>
        /// Chosen once in the constructor: white when mDanePodstawowe.Szary is set, light gray
        /// otherwise.
        /// </summary>
        System.Drawing.Brush _tabelkaBrush;
        /// <summary>
        /// Second report for the copies, loaded from the same template as Report1. It is attached
        /// to a preview only when iloscKopii is above zero.
        /// </summary>
        internal FastReport.Report Report2;

        /// <summary>
        /// Scans the document types linearly for one whose Skrot equals typ. The comparison is
        /// exact and case-sensitive. It returns that type's id, or 0 when none matches. On the
        /// first call the field is still null, so pierwszyRekord throws and the catch builds and
        /// refreshes the list. Later calls reuse it and restart from the first record.
        /// </summary>
        public int JakiTyp(string typ)
        {
            int i = 0;
            try
            {
                typyDokumentow.pierwszyRekord();
            }
            catch
            {
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                typyDokumentow.pierwszyRekord();
            }
            // Stops at the first match, or when czyPoctatek reports true.
            while (typyDokumentow.czyPoczatek() == false)
            {
                if (typyDokumentow.Skrot == typ)
                {
                    i = typyDokumentow.id;
                    break;
                }
                typyDokumentow.nastepnyRekord();
            }
            return i;
        }
        /// <summary>
        /// Copy count read from the "kopii" parameter. A value above zero enables Report2. Pdf,
        /// DrukujKopie and DrukujOryginalKopie set it to 0, and it stays 0 for later calls on this
        /// instance.
        /// </summary>
        int iloscKopii;

        /// <summary>
        /// Loads the template into both reports, then loads the document by id and its positions.
        /// </summary>
        internal wKPWPF(int id, string nazwa_Formy)
            : base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();
            Report2 = new FastReport.Report();
            mar = new System.Drawing.Printing.Margins();
            string lls = "wydrukKP";
            Report2.LoadFromString(Zasoby.Zasoby.Szablon(lls));
            Report1.LoadFromString(Zasoby.Zasoby.Szablon(lls));
            iloscKopii = mDanePodstawowe.mParametry.CzyJestCalkowita("kopii", 0);
            if (mDanePodstawowe.Szary)
            {
                _tabelkaBrush = System.Drawing.Brushes.White;
            }
            else
            {
                _tabelkaBrush = System.Drawing.Brushes.LightGray;
            }
            Dok = new cDok();
            Poz = new cPozycja();
            Firma = new cFirma();
            Dok.CzyJestDokumentPoId(id);
            // Positions are filtered by the id of the document actually loaded, not by the id
            // argument.
            Poz.nrDok = Dok.id;
            Poz.CzyJest();
            // Leaves the position cursor on the first record. Pozycje repositions it anyway before
            // reading.
            Poz.pierwszyRekord();
        }

        /// <summary>
        /// Copies the page layout into Report2's Page1 and builds the data. It then prepares and
        /// shows Report1 and, when copies are enabled, Report2 with a copy label. It always returns
        /// true; exceptions propagate to the caller's catch.
        /// </summary>
        public bool Podglad_W()
        {
            UstawieniaWygladu();
            // Report2 prints to the same printer as Report1, without a dialog, so the copies
            // follow the original silently.
            Report2.PrintSettings.Printer = Report1.PrintSettings.Printer;
            Report2.PrintSettings.ShowDialog = false;

            FastReport.ReportPage p1 = (FastReport.ReportPage)Report2.FindObject("Page1");
            p1.Landscape = page.Landscape;
            p1.LeftMargin = page.LeftMargin;
            p1.RightMargin = page.RightMargin;
            p1.TopMargin = page.TopMargin;
            p1.BottomMargin = page.BottomMargin;

            if (page.Landscape)
            {
                p1.PaperHeight = page.PaperHeight;
                p1.PaperWidth = page.PaperWidth;
                // Printable width in millimetres times 3.78 gives pixels. For example, 210 mm
                // paper with 10 mm margins gives 190 * 3.78 = 718.2, which rounds to 718.
                int sWidth = Convert.ToInt32(Math.Round((float)((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f)));
                Report2.SetParameterValue("sSzerokoscStrony", sWidth);
            }
            else
            {
                p1.PaperWidth = page.PaperWidth;
                p1.PaperHeight = page.PaperHeight;
                int sWidth = Convert.ToInt32(Math.Round((float)((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f)));
                Report2.SetParameterValue("sSzerokoscStrony", sWidth);
            }

            Report1.WpfPreview = PreviewControl1;
            if (iloscKopii > 0)
            {
                Report2.WpfPreview = PreviewControl2;
            }
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            ds_dane = new System.Data.DataSet();
            // Naglowek sets the report parameters, then Dane adds its tables. A fresh DataSet is
            // needed because adding a second table with the same name would throw.
            Naglowek();
            Dane();

            // Only Report1 gets the data here. Report2 registers it after the label swap below.
            Report1.RegisterData(ds_dane);

            Report1.Prepare();
            Report1.ShowPrepared();
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
            // The second print reuses ds_dane and only swaps the label. A duplicate (4) becomes
            // duplicate copy (5), and every other mode becomes copy (2). _Oryginal is set back
            // afterwards, so a rebuild labels the original as before.
            if (iloscKopii > 0)
            {
                int oryginalPoprzedni = _Oryginal;
                if (_Oryginal == 4)
                {
                    _Oryginal = 5;
                }
                else
                {
                    _Oryginal = 2;
                }

                mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                DataRow dr = null;
                // The single row created by Dokument.
                dr = ds_dane.Tables["dok"].Rows[0];
                switch (_Oryginal)
                {
                    case 1:
                        dr["oryginal"] = "KOPIA";
                        break;
                    case 2:
                        dr["oryginal"] = "KOPIA";
                        break;
                    case 3:
                        dr["oryginal"] = "ORYGINAŁ/KOPIA/DUPLIKAT";
                        break;
                    case 4:
                        dr["oryginal"] = "DUPLIKAT KOPIA data: " + System.DateTime.Now.Date.ToShortDateString();
                        break;
                    case 5:
                        dr["oryginal"] = "DUPLIKAT KOPIA data: " + System.DateTime.Now.Date.ToShortDateString();
                        break;
                }
                _Oryginal = oryginalPoprzedni;
                Report2.RegisterData(ds_dane);
                Report2.Prepare();
                Report2.ShowPrepared();
                mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
            }
            return true;
        }

        /// <summary>
        /// Builds the one-row "nabywca" table. When AutomatycznieUL is set, "ul. " is prefixed
        /// unless the street already starts with ul., os., pl. or al. (case-insensitive). For
        /// example, "Długa 5" becomes "ul. Długa 5", while "Al. Lipowa" is kept as it is. Streets
        /// of three characters or fewer always get the prefix. The country line is added only when
        /// kraj is non-empty.
        /// </summary>
        void Nabywca()
        {
            DataRow dr = null;
            DataTable dt = new DataTable("nabywca");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwa");
            dt.Columns.Add("adres");
            dr = dt.NewRow();
            string adres = "";
            dr["nazwa"] = "Kontrahent: " + Dok.nazwaKontrahent;
            string sul;
            if ((mDanePodstawowe.AutomatycznieUL)==false)
            {
                sul = Dok.ulicaPelna;
            }
            else
            {
                if (Dok.ulicaPelna.Length > 3)
                {
                    switch (Dok.ulicaPelna.Substring(0, 3).ToLower())
                    {
                        case "ul.":
                            sul = Dok.ulicaPelna;
                            break;
                        case "os.":
                            sul = Dok.ulicaPelna;
                            break;
                        case "pl.":
                            sul = Dok.ulicaPelna;
                            break;
                        case "al.":
                            sul = Dok.ulicaPelna;
                            break;
                        default:
                            sul = "ul. " + Dok.ulicaPelna;
                            break;
                    }
                }
                else
                {
                    sul = "ul. " + Dok.ulicaPelna;
                }
            }
            adres = sul + "\n" + Dok.kodPocztowy + " " + Dok.miasto + (Dok.kraj != "" ? "\n" + Dok.kraj : "");
            dr["adres"] = adres;
            dt.Rows.Add(dr);
        }

        private decimal[] suma = new decimal[2];
        private decimal[] sumab = new decimal[2];
        private string[] nazwavat = new string[2];

        /// <summary>
        /// Builds the one-row "firma" table and sets the shared report parameters. czySzary is
        /// passed inverted from mDanePodstawowe.Szary.
        /// </summary>
        void DaneFirma()
        {
            DataRow dr = null;
            DataTable dt = new DataTable("firma");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwa");
            dt.Columns.Add("adres");
            if (mDanePodstawowe.Szary == true)
            {
                Report1.SetParameterValue("czySzary", false);
                Report2.SetParameterValue("czySzary", false);
            }
            else
            {
                Report1.SetParameterValue("czySzary", true);
                Report2.SetParameterValue("czySzary", true);
            }

            dr = dt.NewRow();
            try
            {
                // Logo and background are used only when the path is non-empty, PRO is 1 and the
                // file exists; otherwise an empty string is passed. The non-short-circuit &
                // evaluates all three tests. Any exception is swallowed, and the parameter is then
                // not set by this call.
                if ((string.IsNullOrEmpty(Firma.logo.Trim()) == false) & (mDanePodstawowe.PRO == 1) & (System.IO.File.Exists(Firma.logo.Trim()) == true))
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
            catch
            {
            }

            try
            {
                if ((string.IsNullOrEmpty(Firma.tlo.Trim()) == false) & (mDanePodstawowe.PRO == 1) & (System.IO.File.Exists(Firma.tlo.Trim()) == true))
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
            catch
            {
            }

            // The seller block lists the address, then NIP, REGON, KRS, e-mail and WWW, each only
            // when present.
            dr["nazwa"] = "Sprzedawca: " + Firma.nazwa;
            string adres = null;
            {
			adres = Firma.ulicaPelna + "\n" + Firma.kodPocztowy + " " + Firma.miejscowosc + (Firma.kraj != "" ? "\n" + Firma.kraj : "");
			}
            if (string.IsNullOrEmpty(Firma.nip) == false)
            {
                adres += "\nNIP: " + Firma.nip;
            }
            if (string.IsNullOrEmpty(Firma.regon) == false)
            {
                adres += "\nREGON: " + Firma.regon;
            }
            if (string.IsNullOrEmpty(Firma.krs) == false)
            {
                adres += "\nKRS: " + Firma.krs;
            }
            if (string.IsNullOrEmpty(Firma.email) == false)
            {
                adres += "\nE-mail: " + Firma.email;
            }
            if (string.IsNullOrEmpty(Firma.www) == false)
            {
                adres += "\nWWW: " + Firma.www;
            }
            // With tel1 "111", tel2 "222" and fax "333" the line reads "tel: 111 , 222 fax: 333".
            // With only a fax it reads "fax: 333". With none, an empty line is still appended.
            string telefon = null;
            telefon = "";
            if (string.IsNullOrEmpty(Firma.tel1) == false)
            {
                telefon = "tel: " + Firma.tel1;
            }
            if (string.IsNullOrEmpty(Firma.tel2) == false)
            {
                if (string.IsNullOrEmpty(telefon))
                {
                    telefon = "tel: " + Firma.tel2;
                }
                else
                {
                    telefon += " , " + Firma.tel2;
                }
            }
            if (string.IsNullOrEmpty(Firma.fax) == false)
            {
                if (string.IsNullOrEmpty(telefon))
                {
                    telefon = "fax: " + Firma.fax;
                }
                else
                {
                    telefon += " fax: " + Firma.fax;
                }
            }
            adres += "\n" + telefon;
            dr["adres"] = adres;
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Builds the one-row "dok" table. The label columns depend on _Oryginal: 1 gives ORYGINAŁ,
        /// with KOPIA in oryginal2; 2 gives a copy; 3 gives the combined label; 4 gives dated
        /// duplicate labels in both columns; 5 gives a dated duplicate copy. Other values leave the
        /// labels empty.
        /// </summary>
        public void Dokument()
        {
            DataRow dr;
            DataTable dt = new DataTable("dok");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwa");
            dt.Columns.Add("oryginal");
            dt.Columns.Add("oryginal2");
            dt.Columns.Add("wyst");
            dt.Columns.Add("slownie");
            dt.Columns.Add("podpis");
            dt.Columns.Add("osoba");
            dr = dt.NewRow();
            dr["nazwa"] = Dok.nazwaDok + " nr " + Dok.nazwa;
            switch (_Oryginal)
            {
                case 1:
                    dr["oryginal"] = "ORYGINAŁ";
                    dr["oryginal2"] = "KOPIA";
                    break;
                case 2:
                    dr["oryginal"] = "KOPIA";
                    break;
                case 3:
                    dr["oryginal"] = "ORYGINAŁ/KOPIA/DUPLIKAT";
                    break;
                case 4:
                    dr["oryginal"] = "DUPLIKAT ORYGINAŁ data: " + System.DateTime.Now.Date.ToShortDateString();
                    dr["oryginal2"] = "DUPLIKAT KOPIA data: " + System.DateTime.Now.Date.ToShortDateString();
                    break;
                case 5: 
                    dr["oryginal"] =  "DUPLIKAT KOPIA data: " + System.DateTime.Now.Date.ToShortDateString();
                    break;
            }
            dr["wyst"] = Dok.sprz.ToShortDateString() + " " + Dok.miejsce + "\nData i miejsce wystawienia dokumentu";
            // The export file name replaces spaces, slashes, colons, pipes and backslashes with
            // underscores and drops quotes. For example, "KP nr 12/A" becomes "KP_nr_12_A".
            NazwaPliku((Dok.nazwaDok + " nr " + Dok.nazwa).ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace(@"\", "_").Replace("'", "").Replace('"'.ToString(), ""));
            // The copy file name is set only when copies print separately. Any failure here is
            // ignored.
            if (iloscKopii > 0 && !mDanePodstawowe.BezOryginal)
            {
                try
                {
                    PreviewControl2.Report.FileName = (Dok.nazwaDok + " nr " + Dok.nazwa + " kopia").ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace(@"\", "_").Replace("'", "").Replace('"'.ToString(), "");
                }
                catch
                {
                }
            }
            // The gross amount in words, in Polish, with the document's currency.
            string slownie = Formatowanie.KwotaSlownie((decimal)Dok.brutto, Dok.waluta, "pl");
            dr["slownie"] = "Słownie: " + slownie;
            dr["podpis"] = Dok.wystawil;
            dr["osoba"] = Dok.osoba;
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Fills "pozycje" with numbered rows starting at 1. The brutto column receives each
        /// position's netto, formatted with grouping and two decimals, e.g. 1234.5 becomes 1,234.50
        /// with en-US separators.
        /// </summary>
        public void Pozycje()
        {
            int i = 1;
            DataRow dr;
            DataTable dt = new DataTable("pozycje");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("lp");
            dt.Columns.Add("nazwa");
            dt.Columns.Add("brutto");
            // Rewinds the cursor because an earlier Podglad_W call walked it to the end.
            Poz.pierwszyRekord();
            while (Poz.czyPoczatek() == false)
            {
                dr = dt.NewRow();
                dr["lp"] = i;
                dr["nazwa"] = Poz.nazwa;
                dr["brutto"] = Poz.netto.ToString("##,##0.00");
                dt.Rows.Add(dr);
                Poz.nastepnyRekord();
                i++;
            }
        }

        /// <summary>
        /// One total row holding the document's gross value in the same number format.
        /// </summary>
        public void Razem()
        {
            DataRow dr;
            DataTable dt = new DataTable("razem");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwa");
            dt.Columns.Add("brutto");
            dr = dt.NewRow();
            dr["nazwa"] = "Razem";
            dr["brutto"] = Dok.brutto.ToString("##,##0.00");
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// The order matters only in that "dok" must exist before Podglad_W rewrites its row 0 for
        /// the copy report.
        /// </summary>
        public void Dane()
        {
            DaneFirma();
            Nabywca();
            Dokument();
            Pozycje();
            Razem();
        }

        /// <summary>
        /// Column widths from the settings are given in millimetres. Dividing by FIX is the same as
        /// multiplying by 3.78, so 25 mm becomes 94.5 pixels.
        /// </summary>
        void Naglowek()
        {
            const double FIX = 1.0 / 3.78;

            int iFont = mDanePodstawowe.RozmiarCzcionki;
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / FIX);
            Report2.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / FIX);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / FIX);
            Report2.SetParameterValue("sLp", mDanePodstawowe.szLp / FIX);
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            Report2.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
        }

        /// <summary>
        /// Returns early if any prerequisite is null. It shows page setup, then mirrors the page
        /// into _PDoc in hundredths of an inch. Multiplying millimetres by 3.937 gives this unit,
        /// so 210 mm becomes 827. Landscape swaps width and height. It saves the settings, reloads
        /// both templates, which discards earlier parameter values, and rebuilds through Podglad_W.
        /// Any exception is swallowed.
        /// </summary>
        protected override void btUstawienia_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (PreviewControl1 == null || _PDoc == null || page == null || Report1 == null) return;

            try
            {
                FastReportPageSetup.ShowPageSetup(Report1, 0);

                int szerPapieru = Convert.ToInt32(Math.Round((double)((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f)));
                _PDoc.DefaultPageSettings.Landscape = page.Landscape;

                double inch = 3.93700787;
                System.Drawing.Printing.PaperSize papier;

                if (page.Landscape == false)
                    papier = new System.Drawing.Printing.PaperSize("", Convert.ToInt32(Math.Round((float)page.PaperWidth * inch)), Convert.ToInt32(Math.Round((float)page.PaperHeight * inch)));
                else
                    papier = new System.Drawing.Printing.PaperSize("", Convert.ToInt32(Math.Round((float)page.PaperHeight * inch)), Convert.ToInt32(Math.Round((float)page.PaperWidth * inch)));

                _PDoc.DefaultPageSettings.PaperSize = papier;
                ZapiszUstawieniaMarginesowStrony();
                ZapiszUstawienieDruku();

                string lls = "wydrukKP";
                Report1.LoadFromString(Zasoby.Zasoby.Szablon(lls));
                Report2.LoadFromString(Zasoby.Zasoby.Szablon(lls));
                Podglad_W();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Label mode read by Dokument and Podglad_W: 1 original, 2 copy, 3 combined, 4 duplicate,
        /// 5 duplicate copy.
        /// </summary>
        int _Oryginal;

        /// <summary>
        /// Prepares the original without copies, then exports Report1's preview to the chosen PDF
        /// file. Because it is declared with new, a call through a wPodgladWPF reference runs the
        /// base Pdf instead.
        /// </summary>
        public new void Pdf()
        {
            try
            {
                _Oryginal = 1;
                iloscKopii = 0;
                if (Podglad_W() == true)
                {
                    try
                    {
                        System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                        saveFileDialog1.FileName = m_nazwaPliku;
                        saveFileDialog1.Filter = "Pliki PDF (*.pdf)|*.pdf";
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            PDFExport export = new PDFExport();
                            PreviewControl1.Report.Export(export, saveFileDialog1.FileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        cFunkcje.OknoWiadomosciBlad(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                // Clears this user's stored print setting for the form so the next print starts
                // without it.
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Prints a single copy-labelled report, because iloscKopii is zeroed.
        /// </summary>
        public void DrukujKopie()
        {
            try
            {
                _Oryginal = 2;
                iloscKopii = 0;
                if (Podglad_W() == true)
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Uses the combined label when no separate copies will print and BezOryginal is off;
        /// otherwise it labels the first report as original.
        /// </summary>
        public void Drukuj()
        {
            try
            {
                if (iloscKopii == 0 && !mDanePodstawowe.BezOryginal)
                {
                    _Oryginal = 3;
                }
                else
                {
                    _Oryginal = 1;
                }
                if (Podglad_W() == true)
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Prints the combined-label report alone.
        /// </summary>
        public void DrukujOryginalKopie()
        {
            try
            {
                _Oryginal = 3;
                iloscKopii = 0;
                if (Podglad_W() == true)
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Keeps iloscKopii, so Podglad_W labels the extra copies as duplicate copies (mode 5).
        /// </summary>
        public void DrukujDuplikat()
        {
            try
            {
                _Oryginal = 4;
                if (Podglad_W() == true)
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Same label choice as Drukuj, but only previews. Returns false after showing the error
        /// message.
        /// </summary>
        internal bool Podglad()
        {
            try
            {
                if (iloscKopii == 0 && !mDanePodstawowe.BezOryginal)
                {
                    _Oryginal = 3;
                }
                else
                {
                    _Oryginal = 1;
                }
                if (Podglad_W() == true)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
                return false;
            }
        }

        /// <summary>
        /// With BezOryginal, Report1 prints iloscKopii + 1 times and Report2 is not printed.
        /// Otherwise Report1 prints once and Report2 prints iloscKopii times. With kopii set to 2,
        /// that means either 3 prints of Report1, or 1 original plus 2 copies. Cancelling the
        /// optional print dialog returns before anything prints.
        /// </summary>
        void Wydruk()
        {
            try
            {
                if (mDanePodstawowe.BezOryginal)
                {
                    Report1.PrintSettings.Copies = iloscKopii + 1;
                    if (mDanePodstawowe.WyborDrukarki)
                    {
                        Report1.PrintSettings.ShowDialog = false;

                        if (Report1.ShowPrintDialog(out _) == false) return;
                        Report1.PrintSettings.ShowDialog = false;
                    }
                    else
                    {
                        Report1.PrintSettings.ShowDialog = false;
                    }
                    PreviewControl1.Print();
                }
                else
                {
                    Report1.PrintSettings.Copies = 1;
                    if (mDanePodstawowe.WyborDrukarki)
                    {
                        Report1.PrintSettings.ShowDialog = false;
                        if (Report1.ShowPrintDialog(out _) == false) return;
                        Report1.PrintSettings.ShowDialog = false;
                    }
                    else
                    {
                        Report1.PrintSettings.ShowDialog = false;
                    }
                    PreviewControl1.Print();
                }
                if ((iloscKopii > 0) && (mDanePodstawowe.BezOryginal == false))
                {
                    Report2.PrintSettings.Copies = iloscKopii;
                    PreviewControl2.Print();
                }
            }
            catch (Exception ex)
            {
                // After clearing the saved setting, it reopens the print dialog when WyborDrukarki
                // is set. Printing is not retried here.
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
                if (mDanePodstawowe.WyborDrukarki)
                {
                    Report1.PrintSettings.ShowDialog = false;
                    if (Report1.ShowPrintDialog(out _) == false)
                        return;
                    else
                    {
                        Report1.PrintSettings.ShowDialog = false;
                    }
                }
                else
                {
                    Report1.PrintSettings.ShowDialog = false;
                }
            }
        }

        #region "wydruk"
        /// <summary>
        /// F12 and Ctrl+P print the prepared reports; F9 calls zapiszPDF.
        /// </summary>
        private void wydrukDokument_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.F12:
                    Wydruk();
                    break;
                case System.Windows.Forms.Keys.F9:
                    zapiszPDF();
                    break;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.P && e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                Wydruk();
            }
        }
        #endregion
    }
}
