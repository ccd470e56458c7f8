/*
 * Prepares a FastReport preview, printout or PDF of one finance document, which the constructor
 * loads by id. When the document type's short code is KW or KP, a second report is used for
 * separate copies. Pdf, Podglad and each Drukuj method set _Oryginal, and some also zero
 * iloscKopii, before calling Podglad_W. Podglad_W fills a fresh DataSet through Dane with the
 * tables firma, nabywca, dok, pozycje and razem, and prepares Report1 into PreviewControl1. When
 * copies are configured for KW or KP, it also relabels the dok row and prepares Report2 into
 * PreviewControl2. Wydruk prints what was prepared, and type checks go through JakiTyp, which
 * rewinds a cached type list on every call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows;
using System.IO;
using System.Windows.Forms;
using ZaldeVel.Class;
using System.Management;
using ZaldeVel.Class.Zasoby;
using System.Windows.Controls;
namespace ZaldeVel.Finanse
{
    class wFinanseWPF : wPodgladWPF
    {
        #region Zmienne
        /// <summary>
        /// Rebuilt as a new DataSet on every Podglad_W call. Dane adds five tables to it, and both
        /// reports register this same instance, so a row changed after Report1 is prepared shows
        /// only in Report2.
        /// </summary>
        internal DataSet ds_dane;
        /// <summary>
        /// Cached document-type list for JakiTyp. It starts unset and is created and refreshed the
        /// first time pierwszyRekord throws on it.
        /// </summary>
        private cTypDok typyDokumentow;
        private cFinanse Dok;     
        private cFinansePoz Poz;
        /// <summary>
        /// Selects the label written to the dok row: 1 original with copy, 2 copy, 3 the combined
        /// original/copy/duplicate label, 4 duplicate original with duplicate copy, 5 duplicate
        /// copy. Each print method sets it before Podglad_W, which changes it only temporarily.
        /// </summary>
        private int _Oryginal;
        /// <summary>
        /// Returns the id of the first document type whose Skrot equals typ, or 0 when none
        /// matches. Each call rewinds the list, so the cursor position left by an earlier call does
        /// not matter.
        /// </summary>
        public int JakiTyp(string typ)
        {
            int iId = 0;
            try
            {
                this.typyDokumentow.pierwszyRekord();
            }
            catch 
            { 
                // Any exception from pierwszyRekord, including one raised because the list does
                // not exist yet, leads here. The list is created with cTypDok(0), loaded with
                // Odswiez and rewound.
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                this.typyDokumentow.pierwszyRekord();
            }
            // Walks records until czyPoczatek reports true. If no Skrot matches, iId stays 0, so a
            // missing KW or KP type compares equal to a Dok.typ of 0.
            while (!this.typyDokumentow.czyPoczatek())
            {
                if (this.typyDokumentow.Skrot == typ)
                {
                    iId = this.typyDokumentow.id;
                    break;
                }
                this.typyDokumentow.nastepnyRekord();
            }
            return iId;
        }
        private Brush _tabelkaBrush;
        /// <summary>
        /// Number of separate copies printed from Report2. WczytajSzablon reads it from the kopii
        /// parameter (default 0) only for KW and KP. Pdf, DrukujKopie and DrukujOryginalKopie set
        /// it to 0, and it stays 0 until WczytajSzablon runs again.
        /// </summary>
        private int iloscKopii;
        /// <summary>
        /// Second report, used only for KW and KP; it carries the copy label while Report1 carries
        /// the original.
        /// </summary>
        internal FastReport.Report Report2;

        #endregion Menu_Kontext

        #region Private funkcje
        /// <summary>
        /// Order matters here. Report2 must exist and Dok must be loaded by CzyJest before
        /// WczytajSzablon, which reads Dok.typ and may load a template into Report2. Poz is then
        /// bound to Dok.id through poz_f_id, loaded and rewound.
        /// </summary>
        internal wFinanseWPF(int id, string nazwa_Formy):base(nazwa_Formy)
        {
            InitializeComponent();
            OnLoaded();
            this.Report2 = new FastReport.Report();
         
           
            
            this.mar = new System.Drawing.Printing.Margins();
            this.Dok = new cFinanse();
            this.Dok.CzyJest(id);
            WczytajSzablon();
            if (mDanePodstawowe.Szary)
            {
                _tabelkaBrush = Brushes.White;
            }
            else
            {
                _tabelkaBrush = Brushes.LightGray;
            }
            this.Poz = new cFinansePoz();
            this.Firma = new cFirma();
            this.Poz.poz_f_id = Dok.id;           
            this.Poz.CzyJest();
            this.Poz.pierwszyRekord();
        }
        /// <summary>
        /// For KW and KP the same wydrukFinanseKP template goes into both Report2 and Report1, and
        /// the copy count is reloaded. For other types only Report1 gets wydrukFinanse, and
        /// iloscKopii keeps its current value.
        /// </summary>
        private void WczytajSzablon()
        {
            string _nazwaSzablon;
            if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
            {
                _nazwaSzablon = "wydrukFinanseKP";
                this.Report2.LoadFromString(Zasoby.Szablon(_nazwaSzablon));
                this.iloscKopii = Convert.ToInt32(mDanePodstawowe.mParametry.CzyJest("kopii", 0));

            }
            else
            {
                _nazwaSzablon = "wydrukFinanse";
            }
            this.Report1.LoadFromString(Zasoby.Szablon(_nazwaSzablon));
        }
        /// <summary>
        /// Lets the user change Report1's page setup, then copies orientation and paper size into
        /// _PDoc, saves margins and print settings, reloads the templates and rebuilds the preview.
        /// Nothing happens if a preview control, _PDoc, page or Report1 is missing, and any
        /// exception is ignored.
        /// </summary>
        protected override void btUstawienia_Click(object sender, RoutedEventArgs e)
        {
            if (this.PreviewControl1 == null || this._PDoc == null || page == null || this.Report1 == null) return;
            try
            {
                ZaldeVel.Class.FastReportPageSetup.ShowPageSetup(this.Report1, 0);
                int width = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f);
                this._PDoc.DefaultPageSettings.Landscape = page.Landscape;
                // PaperSize takes hundredths of an inch while the page size is in millimetres, so
                // each side is multiplied by 100/25.4. A 210 by 297 mm sheet becomes 827 by 1169,
                // with the two sides swapped in landscape.
                var unit = 3.93700787;
                PaperSize psize;
                if (!page.Landscape) psize = new PaperSize("", (int)Math.Round(page.PaperWidth * unit), (int)Math.Round(page.PaperHeight * unit));
                else psize = new PaperSize("", (int)Math.Round(page.PaperHeight * unit), (int)Math.Round(page.PaperWidth * unit));
                this._PDoc.DefaultPageSettings.PaperSize = psize;
                ZapiszUstawieniaMarginesowStrony();
                ZapiszUstawienieDruku();
                WczytajSzablon();
                Podglad_W();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Passes column widths and the footer text to Report1, and also to Report2 for KW and KP.
        /// The widths are divided by 0.2645502645502646, which equals 25.4/96, so a width of 20
        /// becomes about 75.6.
        /// </summary>
        private void Naglowek()
        {
            var _wartoscZmniejszenie = (mDanePodstawowe.RozmiarCzcionki);
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc/0.2645502645502646);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / 0.2645502645502646);

            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
            {
                Report2.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / 0.2645502645502646);
                Report2.SetParameterValue("sLp", mDanePodstawowe.szLp / 0.2645502645502646);
                Report2.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            }

        }
        /// <summary>
        /// Applies the look settings and, for KW and KP, mirrors Report1's page and printer onto
        /// Report2. It then fills a fresh DataSet, shows Report1 in PreviewControl1 and, if copies
        /// are configured, shows Report2 in PreviewControl2. It always returns true, and exceptions
        /// go to the caller.
        /// </summary>
        internal bool Podglad_W()
        {
            UstawieniaWygladu();

            if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
            {
                // Report2 takes Report1's printer and never shows its own dialog, so printing the
                // copies does not ask a second time.
                Report2.PrintSettings.Printer = Report1.PrintSettings.Printer;
                Report2.PrintSettings.ShowDialog = false;
                FastReport.ReportPage page2 = (FastReport.ReportPage)Report2.FindObject("Page1");
                page2.Landscape = page.Landscape;
                page2.LeftMargin = page.LeftMargin;
                page2.RightMargin = page.RightMargin;
                page2.TopMargin = page.TopMargin;
                page2.BottomMargin = page.BottomMargin;
                // Both branches copy paper width and height unchanged and set sSzerokoscStrony to
                // the printable width in millimetres times 3.78. For a 210 mm page with 10 mm side
                // margins that is 190 × 3.78 = 718.2, rounded to 718.
                if (page.Landscape == true)
                {
                    page2.PaperHeight = page.PaperHeight;
                    page2.PaperWidth = page.PaperWidth;
                    int width2 = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f);
                    Report2.SetParameterValue("sSzerokoscStrony", width2);
                }
                else
                {
                    page2.PaperWidth = page.PaperWidth;
                    page2.PaperHeight = page.PaperHeight;
                    int width2 = (int)Math.Round((page.PaperWidth - page.LeftMargin - page.RightMargin) * 3.78f);
                    Report2.SetParameterValue("sSzerokoscStrony", width2);
                }
            }
            // Report2 is bound to PreviewControl2 only when it will be prepared below, under the
            // same copy and type conditions.
            Report1.WpfPreview = PreviewControl1;
            if (iloscKopii > 0)
            {
                if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                {
                    Report2.WpfPreview = PreviewControl2;
                }
            }
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // A new DataSet is needed because Dane adds tables under fixed names, and adding a
            // second table with the same name to one DataSet throws.
            this.ds_dane = new System.Data.DataSet();
            Naglowek();
                Dane();
            // Report1 is prepared before the dok row is relabelled below, so its pages keep the
            // label chosen by Dokument.
            this.Report1.RegisterData(this.ds_dane);
            this.Report1.Prepare();
            this.Report1.ShowPrepared();

            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
            if (iloscKopii > 0)
            {
                if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                {
                    mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // The copy report gets its own label: a duplicate (4) becomes a duplicate copy
                    // (5), and every other value becomes a plain copy (2). _Oryginal is restored
                    // afterwards so the next call starts from the caller's choice.
                    int oryginalPoprzedni = _Oryginal;
                    if (_Oryginal == 4)
                    {
                        _Oryginal = 5;
                    }
                    else
                    {
                        _Oryginal = 2;
                    }
                    DataRow nowy = null;
                    // Only the first dok row is changed, and Dokument adds exactly one. The switch
                    // writes only oryginal, so oryginal2 keeps the value Dokument set.
                    nowy = this.ds_dane.Tables["dok"].Rows[0];
                    switch (_Oryginal)
                    {
                        case 1:
                            nowy["oryginal"] = "KOPIA";
                            break;
                        case 2:
                            nowy["oryginal"] = "KOPIA";
                            break;
                        case 3:
                            nowy["oryginal"] = "ORYGINAŁ/KOPIA/DUPLIKAT";
                            break;
                        case 4:
                            nowy["oryginal"] = "DUPLIKAT KOPIA data: " + DateTime.Now.Date.ToShortDateString();
                            break;

                        case 5:
                            nowy["oryginal"] = "DUPLIKAT KOPIA data: " + DateTime.Now.Date.ToShortDateString();
                            break;
                    }
                    _Oryginal = oryginalPoprzedni;
                    // Report2 registers the same DataSet, now holding the copy label, and is
                    // prepared into PreviewControl2.
                    Report2.RegisterData(this.ds_dane);
                    Report2.Prepare();

                    Report2.ShowPrepared();

                    mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }

            return true;
        }
        /// <summary>
        /// Adds the nabywca table with one row: the contractor name with a prefix, and a multi-line
        /// address. The address holds the street, then postal code with city, then the country when
        /// it is not empty.
        /// </summary>
        private void Nabywca()
        {
            
            
                DataRow nowy1 = null;
                DataTable nabywca = new DataTable("nabywca");
                this.ds_dane.Tables.Add(nabywca);
                nabywca.Columns.Add("nazwa");
                nabywca.Columns.Add("adres");
                nowy1 = nabywca.NewRow();
                String a = "";
                nowy1["nazwa"] = "Kontrahent: " + Dok.nazwaK;
                    string ulicaTmp;
                    // With AutomatycznieUL on, a street longer than three characters gets an "ul.
                    // " prefix unless it already starts, in any letter case, with ul., os., pl. or
                    // al. For example "Długa 5" becomes "ul. Długa 5" while "Al. Zielona 3" stays
                    // as is, and streets of three characters or fewer are left unchanged.
                    if (!mDanePodstawowe.AutomatycznieUL)
                        ulicaTmp = Dok.ulicaPelna;
                    else if (Dok.ulicaPelna.Length > 3)
                    {
                        switch (Dok.ulicaPelna.Substring(0, 3).ToLower())
                        {
                            case "ul.":
                                ulicaTmp = Dok.ulicaPelna;
                                break;
                            case "os.":
                                ulicaTmp = Dok.ulicaPelna;
                                break;
                            case "pl.":
                                ulicaTmp = Dok.ulicaPelna;
                                break;
                            case "al.":
                                ulicaTmp = Dok.ulicaPelna;
                                break;
                            default:
                                ulicaTmp = "ul. " + Dok.ulicaPelna;
                                break;
                        }
                    }
                    else
                        ulicaTmp = Dok.ulicaPelna;



                a = ulicaTmp + "\n" +
                         Dok.kodPoczt + " " + Dok.miasto + ((Dok.kraj != "") ? ("\n" + Dok.kraj) : "");
                nowy1["adres"] = a;
                nabywca.Rows.Add(nowy1);
        }
        /// <summary>
        /// Adds the firma table with one row for the seller. It also sets the czySzary, sLogo and
        /// sTlo parameters on Report1, and on Report2 for KW and KP.
        /// </summary>
        private void DaneFirma()
        {
            DataRow nowy = null;
            DataTable firma = new DataTable("firma");
            this.ds_dane.Tables.Add(firma);
            firma.Columns.Add("nazwa");
            firma.Columns.Add("adres");
            // czySzary is always the opposite of mDanePodstawowe.Szary.
            if (mDanePodstawowe.Szary)
            {
                Report1.SetParameterValue("czySzary", false);
                if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                {
                    Report2.SetParameterValue("czySzary", false);
                }
            }
            else
            {
                Report1.SetParameterValue("czySzary", true);
                if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                {
                    Report2.SetParameterValue("czySzary", true);
                }
            }
            nowy = firma.NewRow();


            // The logo path is passed only when it is non-empty after trimming, PRO equals 1 and
            // the file exists; otherwise an empty path is set. If anything inside throws, for
            // example Trim on a null logo, the catch leaves sLogo with the value the report
            // already had.
            try
            {
                if (!string.IsNullOrEmpty(Firma.logo.Trim())  && mDanePodstawowe.PRO == 1 &&  File.Exists(Firma.logo.Trim()))
                {
                    Report1.SetParameterValue("sLogo", Firma.logo.Trim());
                    if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                    {
                        Report2.SetParameterValue("sLogo", Firma.logo.Trim());
                      
                    }
                }
                else
                {
                   

                    Report1.SetParameterValue("sLogo", "");

                    if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                    {
                        
                        Report2.SetParameterValue("sLogo", "");
                    }
                }
            }
            catch
            {
            }
            // The background image follows the same rule as the logo, with sTlo in place of sLogo.
            try
            {
                if (!string.IsNullOrEmpty(Firma.tlo.Trim())  && mDanePodstawowe.PRO == 1 &&  File.Exists(Firma.tlo.Trim()))
                {


                    Report1.SetParameterValue("sTlo", Firma.tlo.Trim());
                    if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                    {
                        Report2.SetParameterValue("sTlo",Firma.tlo.Trim());
                    }
                }
                else
                {

                    Report1.SetParameterValue("sTlo", "");

                    if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                    {
                        
                        Report2.SetParameterValue("sTlo", "");
                        
                    }
                }
            }
            catch
            {
                
            }

            nowy["nazwa"] = "Sprzedawca: " + Firma.nazwa;
            string a = null;
            // The address grows line by line: street, then postal code with city, then country if
            // present. NIP, REGON, KRS, E-mail and WWW follow, each added only when not empty.
            a = Firma.ulicaPelna + "\n" +
                     Firma.kodPocztowy  + " " + Firma.miejscowosc  + ((Firma.kraj != "") ? ("\n" + Firma.kraj ) : "");
            if (!string.IsNullOrEmpty(Firma.nip))
                a = a + "\nNIP: " + Firma.nip;
            if (!string.IsNullOrEmpty(Firma.regon))
                a = a + "\nREGON: " + Firma.regon;
            if (!string.IsNullOrEmpty(Firma.krs))
                a = a + "\nKRS: " + Firma.krs;

            if (!string.IsNullOrEmpty(Firma.email))
                a = a + "\nE-mail: " + Firma.email;

            if (!string.IsNullOrEmpty(Firma.www))
                a = a + "\nWWW: " + Firma.www;

            // b becomes the contact line: "tel: " with the first phone, the second phone joined by
            // " , ", and " fax: " before the fax number. With only tel2 "22" and fax "33" it reads
            // "tel: 22 fax: 33", and when all three are empty a trailing empty line is still
            // appended.
            string b = null;
            b = "";
            if (!string.IsNullOrEmpty(Firma.tel1))
            {
                b = ("tel: " + Firma.tel1);
            }
            if (!string.IsNullOrEmpty(Firma.tel2 ))
            {
                if(string.IsNullOrEmpty(b))
                    b = ("tel: " + Firma.tel2 );
                else
                    b = (b + " , " + Firma.tel2);
            }
            if (!string.IsNullOrEmpty(Firma.fax))
            {
                if(string.IsNullOrEmpty(b))
                    b = ("fax: " + Firma.fax );
                else
                    b = (b + " fax: " + Firma.fax);
            }
            a = a + "\n" + b;
            nowy["adres"] = a;

            firma.Rows.Add(nowy);
        }
        /// <summary>
        /// Adds the dok table with one row holding the title, the label, the issue date and place,
        /// the amount in words, and the signing and description fields. For KW and KP it also sets
        /// the side captions and the cash report number on both reports.
        /// </summary>
        public void Dokument()
        {

            DataRow nowy = null;
            DataTable dok = new DataTable("dok");
            // KW and KP swap the captions: KW puts "Ma" over Kasa and "Winien" over Konto, and KP
            // does the reverse. These calls also reach Report2, which holds a template only for
            // these two types.
            if (Dok.typ == JakiTyp("KW") ) 
            {
                Report1.SetParameterValue("Winien", "Ma\nKasa");
                Report1.SetParameterValue("Ma", "Winien\nKonto");
                Report2.SetParameterValue("Winien", "Ma\nKasa");
                Report2.SetParameterValue("Ma", "Winien\nKonto");
            }
            if (Dok.typ ==JakiTyp("KP"))
            {
                Report1.SetParameterValue("Winien", "Winien\nKasa");
                Report1.SetParameterValue("Ma", "Ma\nKonto");
                Report2.SetParameterValue("Winien", "Winien\nKasa");
                Report2.SetParameterValue("Ma", "Ma\nKonto");
            }
            // The cash report number is the count of days since 1 January of the current year,
            // then a slash and the last two digits of the year. On the 41st day of a year ending
            // in 24 it reads "RK 40/24". It comes from today's date, not from Dok.data.
            if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
            {
                Report1.SetParameterValue("raport_kasowy", "Rap. Kasowy nr RK " + (DateTime.Now.Date - Convert.ToDateTime(DateTime.Now.Year.ToString() + "/01/01")).TotalDays + "/" + DateTime.Now.Year.ToString().Substring(2));
                Report2.SetParameterValue("raport_kasowy", "Rap. Kasowy nr RK " + (DateTime.Now.Date - Convert.ToDateTime(DateTime.Now.Year.ToString() + "/01/01")).TotalDays + "/" + DateTime.Now.Year.ToString().Substring(2));
            }
            this.ds_dane.Tables.Add(dok);

            dok.Columns.Add("nazwa");
            dok.Columns.Add("oryginal");
            dok.Columns.Add("oryginal2");
            dok.Columns.Add("wyst");
            dok.Columns.Add("slownie");
            dok.Columns.Add("podpis");
            dok.Columns.Add("opis");
            dok.Columns.Add("osoba");
            nowy = dok.NewRow();

            cTypDok typDok = new cTypDok(Dok.typ);

                nowy["nazwa"] = Dok.nazwa_dok + " nr " + Dok.nazwa;
            
            // For KW and KP the label depends on _Oryginal, and only cases 1 and 4 also fill
            // oryginal2. For other types both columns stay unset.
            if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
            {
                switch (this._Oryginal)
                {
                    case 1:
                        nowy["oryginal"] = "ORYGINAŁ";
                        nowy["oryginal2"] = "KOPIA";
                        break;

                    case 2:
                        nowy["oryginal"] = "KOPIA";
                        break;

                    case 3:
                        nowy["oryginal"] = "ORYGINAŁ/KOPIA/DUPLIKAT";
                        break;

                    case 4:
                        nowy["oryginal"] = "DUPLIKAT ORYGINAŁ data: " + DateTime.Now.Date.ToShortDateString(); ;
                        nowy["oryginal2"] = "DUPLIKAT KOPIA data: " + DateTime.Now.Date.ToShortDateString(); ;

                        break;
                    case 5:
                        nowy["oryginal"] = "DUPLIKAT KOPIA data: " + DateTime.Now.Date.ToShortDateString(); ;
                        break;
                }
            }
            nowy["wyst"] = Dok.data.ToShortDateString() + " " + Dok.miejsce + "\nData i miejsce wystawienia dokumentu";
            // The file name is the title with spaces, /, \, : and | replaced by underscores and
            // quotes removed, so "KP nr 12/A" becomes "KP_nr_12_A".
            NazwaPliku(((Dok.nazwa_dok + " nr " + Dok.nazwa)).ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace("\\", "_").Replace("'", "").Replace("\"", ""));
                // The try is the whole body of this if. When separate copies will be printed, the
                // copy preview gets the same cleaned name with a "_kopia" suffix, and any
                // exception is ignored.
                if (iloscKopii > 0 && mDanePodstawowe.BezOryginal==false)
                    try
                    {
                        if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                        {
                            PreviewControl2.Report.FileName = ((Dok.nazwa_dok + " nr " + Dok.nazwa + " kopia")).ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace("\\", "_").Replace("'", "").Replace("\"", "");
                        }
                    }
                    catch
                    {
                        
                    }

            // The amount in words is produced for Dok.kwota in Dok.waluta with the "pl" language
            // code.
            string  slownie =   Formatowanie.KwotaSlownie(Dok.kwota, Dok.waluta, "pl");
            nowy["slownie"] = "Słownie: " + (slownie );
            nowy["podpis"] = Dok.wystawil;
            nowy["osoba"] = Dok.osoba;
            nowy["opis"] = Dok.opis;
            dok.Rows.Add(nowy);


        }
        /// <summary>
        /// Adds the pozycje table with one numbered row per Poz record, read from the first until
        /// czyPoczatek reports true. An extra "Nierozliczono" row follows when Dok.doRozliczenia is
        /// not zero; with two records, that row gets number 3.
        /// </summary>
        public void Pozycje()
        {
            int lp = 1;
            DataRow nowy = null;
            DataTable pozycje = new DataTable("pozycje");

            this.ds_dane.Tables.Add(pozycje);

            pozycje.Columns.Add("lp");
            pozycje.Columns.Add("nazwa");
            pozycje.Columns.Add("brutto");
            this.Poz.pierwszyRekord();
            while (!this.Poz.czyPoczatek())
            {

                nowy = pozycje.NewRow();
                nowy["lp"] = lp ;
                // KW and KP show the name alone, while other types append the due date as
                // yyyy-MM-dd.
                if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                {
                    nowy["nazwa"] = Poz.nazwa;
                }
                else
                {
                    nowy["nazwa"] = Poz.nazwa + " termin: " + Poz.termin.ToString("yyyy-MM-dd");
                }
                // Amounts are shown without sign in the format ##,##0.00, so -1234.5 prints as
                // 1,234.50, using the current culture's separators.
                nowy["brutto"] = Math.Abs(Poz.rozliczono).ToString("##,##0.00");

                pozycje.Rows.Add(nowy);
                this.Poz.nastepnyRekord();
                lp = lp + 1;
            }
            if (Dok.doRozliczenia != 0)
            {
                nowy = pozycje.NewRow();
                nowy["lp"] = lp ;
                nowy["nazwa"] = "Nierozliczono";
                nowy["brutto"] = Math.Abs(Dok.doRozliczenia).ToString("##,##0.00");

                pozycje.Rows.Add(nowy);
            }
        }
        /// <summary>
        /// Adds the razem table with a single "Razem" row holding the absolute value of Dok.kwota,
        /// in the same format as the item rows.
        /// </summary>
        public void Razem()
        {
            DataRow nowy = null;
            DataTable razem = new DataTable("razem");
            this.ds_dane.Tables.Add(razem);
            razem.Columns.Add("nazwa");
            razem.Columns.Add("brutto");
            nowy = razem.NewRow();
            nowy["nazwa"] = "Razem" ;
            nowy["brutto"] = Math.Abs(Dok.kwota).ToString("##,##0.00");
            razem.Rows.Add(nowy);
        }

        /// <summary>
        /// Each step adds one named table, so this must run once per fresh DataSet, as Podglad_W
        /// does. DaneFirma and Dokument also set report parameters, so they must run before
        /// Prepare.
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
        /// Exports the original alone to PDF: _Oryginal 1 with iloscKopii 0 means Report2 is not
        /// prepared. The suggested name is m_nazwaPliku, and errors in the dialog or the export are
        /// ignored.
        /// </summary>
        public void Pdf()
        {
            try
            {
                _Oryginal = 1;
                this.iloscKopii = 0;
                if (Podglad_W())
                {
                   

                    try
                    {
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.FileName = m_nazwaPliku;
                        saveFileDialog1.Filter = "Pliki PDF (*.pdf)|*.pdf";
                        if (saveFileDialog1.ShowDialog() ==
                            System.Windows.Forms.DialogResult.OK)
                        {
                            FastReport.Export.Pdf.PDFExport pdf = new FastReport.Export.Pdf.PDFExport();
                            this.PreviewControl1.Report.Export(pdf, saveFileDialog1.FileName);
                        }
                    }
                    catch
                    {

                    }

                }

            }
            catch
            {
                // If building the preview fails, an error box is shown and the stored "druk"
                // setting for this form and user is cleared and saved.
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką.");
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();

            }

        }
        /// <summary>
        /// Prints the copy label (2) alone as one report, with separate copies switched off.
        /// </summary>
        public void DrukujKopie()
        {
            try
            {
                _Oryginal = 2;
                this.iloscKopii = 0;
                if (Podglad_W())
                {

                    Wydruk();


                }
            }
            catch
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką.");
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();

            }
        }
        /// <summary>
        /// Without separate copies and with BezOryginal off, one sheet with the combined label (3)
        /// is printed. Otherwise the original label (1) is used and Wydruk handles the copies.
        /// </summary>
        public void Drukuj()
        {
            try
            {
                if (this.iloscKopii == 0 && mDanePodstawowe.BezOryginal ==false )
                {
                    _Oryginal = 3;
                }
                else
                {
                    _Oryginal = 1;
                }
                if (Podglad_W())
                {
                   

                    Wydruk();

                     
                }
            }
            catch
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką.");
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();

            }
        }

        /// <summary>
        /// Prints one sheet with the combined label (3), with separate copies switched off.
        /// </summary>
        public void DrukujOryginalKopie()
        {
            try
            {
                _Oryginal = 3;
                this.iloscKopii = 0;
                if (Podglad_W())
                {
                   

                    Wydruk();

                    
                }
            }
            catch
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką.");
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();

            }
        }
        /// <summary>
        /// Prints the duplicate labels (4). iloscKopii is kept, so for KW and KP with copies,
        /// Podglad_W also prepares a duplicate copy on Report2.
        /// </summary>
        public void DrukujDuplikat()
        {
            try
            {
                _Oryginal = 4;
                if (Podglad_W())
                {
                   

                    Wydruk();
                    

                }
            }
            catch
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką.");
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();

            }
        }
        /// <summary>
        /// Uses the same label choice as Drukuj but only shows the preview. It reports the
        /// exception message and returns false when building fails.
        /// </summary>
        internal bool Podglad()
        {

            try
            {
                if (this.iloscKopii == 0 && mDanePodstawowe.BezOryginal == false)
                {
                    _Oryginal = 3;
                }
                else
                {
                    _Oryginal = 1;
                }
                if (Podglad_W())
                {
                   

                    return true;
                }
                else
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
        /// Prints what Podglad_W last prepared. With BezOryginal the copies go in Report1's own job
        /// as iloscKopii + 1 sheets, so 2 copies give 3. Otherwise Report1 prints once and, for KW
        /// and KP, Report2 prints iloscKopii sheets.
        /// </summary>
        void Wydruk()
        {
            try
            {
                if (mDanePodstawowe.BezOryginal)
                {
                    Report1.PrintSettings.Copies = this.iloscKopii + 1;
                    // With WyborDrukarki the user picks the printer first, and cancelling returns
                    // before anything, Report2 included, is printed. ShowDialog is left false so
                    // Print does not ask again.
                    if (mDanePodstawowe.WyborDrukarki)
                    {
                        this.Report1.PrintSettings.ShowDialog = false;
                        System.Drawing.Printing.PrinterSettings ps;
                        if (this.Report1.ShowPrintDialog(out ps) == false)
                        {
                            return;
                        }
                        this.Report1.PrintSettings.ShowDialog = false;
                    }
                    else
                    {
                        this.Report1.PrintSettings.ShowDialog = false;
                    }
                    PreviewControl1.Print();
                }
                else
                {
                    Report1.PrintSettings.Copies = 1;
                    if (mDanePodstawowe.WyborDrukarki)
                    {
                        this.Report1.PrintSettings.ShowDialog = false;
                        System.Drawing.Printing.PrinterSettings ps;
                        if (this.Report1.ShowPrintDialog(out ps) == false)
                        {
                            return;
                        }
                        this.Report1.PrintSettings.ShowDialog = false;
                    }
                    else
                    {
                        this.Report1.PrintSettings.ShowDialog = false;
                    }
                    PreviewControl1.Print();
                }
                if (iloscKopii > 0 && mDanePodstawowe.BezOryginal == false)
                {
                    if (Dok.typ == JakiTyp("KW") || Dok.typ == JakiTyp("KP"))
                    {
                        Report2.PrintSettings.Copies = this.iloscKopii;
                        PreviewControl2.Print();
                    }
                }
            }
            catch
            {
                // On a failure the stored "druk" setting is cleared. If printer choice is on, the
                // dialog is shown again, but nothing is reprinted here.
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
                if (mDanePodstawowe.WyborDrukarki)
                {
                    this.Report1.PrintSettings.ShowDialog = false;
                    System.Drawing.Printing.PrinterSettings ps;
                    if (this.Report1.ShowPrintDialog(out ps) == false)
                    {
                        return;
                    }
                    this.Report1.PrintSettings.ShowDialog = false;
                }
                else
                {
                    Report1.PrintSettings.ShowDialog = false;
                }
            }
        }


        #endregion Funkcje prywatne
        /// <summary>
        /// F9 saves a PDF, and F12 or Ctrl+P prints; Ctrl+P matches only when Control is the sole
        /// modifier. Printing from here does not rebuild the preview, so it uses whatever Podglad_W
        /// prepared last.
        /// </summary>
        private void wydrukDokument_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F9:
                    this.zapiszPDF();
                    break;
                case Keys.F12:
                    this.Wydruk();
                    break;
                default:
                    break;
            }
            if ((e.KeyCode == Keys.P) && (((int)e.Modifiers) == (int)Keys.Control))
            {
                Wydruk();
            }
        }
        private decimal[] suma = new decimal[2];
        private String[] nazwavat = new String[2];
        private decimal[] sumab = new decimal[2];

    }
}
