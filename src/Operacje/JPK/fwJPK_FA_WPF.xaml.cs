/*
 * Builds a WPF parameter dialog for a JPK-FA XML export on top of the fWydrukWPF form. It adds
 * date-basis, currency, purchase-invoice and tax-office fields to the base grid. It then fills
 * them from a currency dictionary and from the tax-office codes in an embedded XSD. The button
 * relabelled "Generuj" leads to Drukuj, which asks for a target file and hands the selections to
 * cJPKFA_2.Generuj. Score and ScoreByNameComparer carry the tax-office name and code pairs and
 * sort them by name. The chosen tax office is kept in mParametry under "US" and preselected on the
 * next opening.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Sprzedaz.JPKFA;
using Window = System.Windows.Window;
using System.Xml.Linq;

namespace ZaldeVel.Operacje.JPK
{
class fwJPK_FA_WPF : fWydrukWPF
    {
        Label lblW;
        CheckBox cbZakupu;
        Label label1;
        ComboBox cbData;
        ComboBox cbUS;
        Label label4;
        ComboBox cbWaluta;
        Label lblWaluta;

        internal fwJPK_FA_WPF()
        {
            Title = "Generowanie pliku xml JPK-FA (2)";
            // DodajPolaDoFormy must run first, because DaneDoPol fills the combo boxes and
            // checkbox that it creates.
            DodajPolaDoFormy();
            DaneDoPol();
            btDrukuj.Visibility = Visibility.Hidden;
            btPodglad.Content = "Generuj";
        }

        private void DodajPolaDoFormy()
        {
            Grid gForma = FindName("Pola") as Grid;
            if (gForma == null) return;
            // Each label and control pair gets its own Auto-height row, and the four pairs take
            // grid rows 4 to 7 in column 0 (label) and column 1 (control).
            gForma.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            //label          
            lblW = new Label();
            lblW.Content = "Według";
            lblW.VerticalAlignment = VerticalAlignment.Center;
            lblW.HorizontalContentAlignment = HorizontalAlignment.Right;
            lblW.Margin = new Thickness(0, 0, 5, 5);
            Grid.SetRow(lblW, 4);
            Grid.SetColumn(lblW, 0);
            gForma.Children.Add(lblW);
            //combobox          
            cbData = new ComboBox();
            cbData.VerticalAlignment = VerticalAlignment.Center;
            cbData.Height = 23;
            cbData.Margin = new Thickness(0, 0, 0, 5);
            // Item order matters: Drukuj sends SelectedIndex as text, so "0" means issue date and
            // "1" means delivery/service date.
            cbData.Items.Add("daty wystawienia");
            cbData.Items.Add("daty dostawy/wykonania usługi");
            Grid.SetRow(cbData, 4);
            Grid.SetColumn(cbData, 1);
            Grid.SetColumnSpan(cbData, 2);
            gForma.Children.Add(cbData);
            gForma.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            //label          
            lblWaluta = new Label();
            lblWaluta.Content = "Waluta";
            lblWaluta.VerticalAlignment = VerticalAlignment.Center;
            lblWaluta.HorizontalContentAlignment = HorizontalAlignment.Right;
            lblWaluta.Margin = new Thickness(0, 0, 5, 5);
            Grid.SetRow(lblWaluta, 5);
            Grid.SetColumn(lblWaluta, 0);
            gForma.Children.Add(lblWaluta);
            //combobox          
            cbWaluta = new ComboBox();
            cbWaluta.VerticalAlignment = VerticalAlignment.Center;
            cbWaluta.Height = 23;
            cbWaluta.Margin = new Thickness(0, 0, 0, 5);
            Grid.SetRow(cbWaluta, 5);
            Grid.SetColumn(cbWaluta, 1);
            // Unlike cbData and cbUS, the currency combo is not spanned across column 2.
            gForma.Children.Add(cbWaluta);
            gForma.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            //label          
            label1 = new Label();
            label1.Content = "Faktury zakupu";
            label1.VerticalAlignment = VerticalAlignment.Center;
            label1.HorizontalContentAlignment = HorizontalAlignment.Right;
            label1.Margin = new Thickness(0, 0, 5, 5);
            Grid.SetRow(label1, 6);
            Grid.SetColumn(label1, 0);
            gForma.Children.Add(label1);
            //checkbox
            cbZakupu = new CheckBox();
            cbZakupu.Content = "tak";
            cbZakupu.VerticalAlignment = VerticalAlignment.Center;
            cbZakupu.IsChecked = false;
            cbZakupu.Margin = new Thickness(0, 0, 0, 5);
            Grid.SetRow(cbZakupu, 6);
            Grid.SetColumn(cbZakupu, 1);
            gForma.Children.Add(cbZakupu);
            gForma.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            //label          
            label4 = new Label();
            label4.Content = "Urząd skarbowy";
            label4.VerticalAlignment = VerticalAlignment.Center;
            label4.HorizontalContentAlignment = HorizontalAlignment.Right;
            label4.Margin = new Thickness(0, 0, 5, 5);
            Grid.SetRow(label4, 7);
            Grid.SetColumn(label4, 0);
            gForma.Children.Add(label4);
            //combobox          
            cbUS = new ComboBox();
            cbUS.VerticalAlignment = VerticalAlignment.Center;
            cbUS.Height = 23;
            cbUS.Margin = new Thickness(0, 0, 0, 5);
            Grid.SetRow(cbUS, 7);
            Grid.SetColumn(cbUS, 1);
            Grid.SetColumnSpan(cbUS, 2);
            gForma.Children.Add(cbUS);
        }

        private void DaneDoPol()
        {
            cSlownik slownik = new cSlownik(cSlownikPola.TYP_WALUTA);
            ArrayList dane = new ArrayList();
            int index = 0;
            try
            {
                slownik.Odswiez();
                slownik.pierwszyRekord();
                index = 2;
                // PLN is added by hand as the first item with value "0". Dictionary rows follow,
                // showing their kod and carrying their id as the value. The loop stops once
                // czyPoczatek reports true after nastepnyRekord.
                dane = new ArrayList() { new ListValues("PLN", "0") };
                while (!slownik.czyPoczatek())
                {
                    dane.Add(new ListValues(slownik.kod, slownik.id.ToString()));
                    index++;
                    slownik.nastepnyRekord();
                }
                cbWaluta.ItemsSource = dane;
                cbWaluta.DisplayMemberPath = "LongName";
                cbWaluta.SelectedValuePath = "ShortName";
            }
            catch { }
            cbWaluta.SelectedIndex = 0;
            // dostępne daty
            DateTime curDate = DateTime.Now.Date;
            // Subtracting the day-of-month gives the last day of the previous month. For example,
            // on the 15th, going back 15 days lands on the previous month's last day.
            DateTime dO = curDate.AddDays(-curDate.Day);
            // Moving to the 1st of the current month and then back one month gives the 1st of the
            // previous month. Together with dO, the default range covers the whole previous month.
            curDate = curDate.AddDays(-curDate.Day + 1);
            curDate = curDate.AddMonths(-1);
            txtOd.SelectedDate = curDate;
            txtDo.SelectedDate = dO;
            // pobieranie kodów US
            List<Score> scores = new List<Score>
            {
                new Score("", "")
            };
            XDocument xmlKodyUS = new XDocument();
            Stream stre = Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("ZaldeVel.Sprzedaz.JPKFA.xsd.KodyUrzedowSkarbowych_v3-0.xsd");
            // If the embedded resource is missing, xmlKodyUS stays empty, no enumerations are
            // found, and the list holds only the blank entry.
            if (stre != null)
            {
                MemoryStream ms = new MemoryStream();
                stre.CopyTo(ms);
                // The whole resource is copied into memory and decoded as UTF-8 before parsing.
                xmlKodyUS = XDocument.Parse(Encoding.UTF8.GetString(ms.ToArray()));
            }
            else
                Console.WriteLine("Nie można znaleźć zasobu.");
            XNamespace ns = XNamespace.Get("http://www.w3.org/2001/XMLSchema");
            
            // Each xs:enumeration supplies a tax-office code in its value attribute. Its display
            // name is the text of the last xs:documentation under its xs:annotation, or "" if
            // there is none.
            foreach (XElement element1 in xmlKodyUS.Descendants(ns + "enumeration"))
            {
                string val = element1.Attribute("value").Value.ToString();
                //filling the field 
                string txt = "";
                foreach (XElement element in element1.Elements(ns + "annotation"))
                {
                    foreach (XElement element2 in element.Elements(ns + "documentation"))
                    {
                        txt = element2.Value.ToString();
                    }
                }
                TextInfo m_ti = CultureInfo.CurrentCulture.TextInfo;
                // The text is lowered first because TextInfo.ToTitleCase leaves words that are
                // entirely upper-case unchanged.
                scores.Add(new Score(m_ti.ToTitleCase(txt.ToString().ToLower()), val));
            }
            // Names are compared with string.CompareTo, which uses the current culture's ordering.
            scores.Sort(new ScoreByNameComparer());
            dane = new ArrayList();
            foreach (Score score in scores)
            {
                dane.Add(new ListValues(score.Name, score.Value));
            }
            
            // ListValues takes the shown text first and the value second. Here ShortName holds the
            // tax-office code and LongName holds the name.
            cbUS.SelectedValuePath = "ShortName";
            cbUS.DisplayMemberPath = "LongName";
            cbUS.ItemsSource = dane;
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("US")))
            {
                // The saved code is restored by selecting each item in turn until its value
                // matches. If nothing matches, the loop leaves the last item selected.
                for (int x = 0; x <= cbUS.Items.Count - 1; x++)
                {
                    cbUS.SelectedIndex = x;
                    if (cbUS.SelectedValue.ToString() == mDanePodstawowe.mParametry.CzyJest("US"))
                        break;
                }
            }

            cbData.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the export. It requires a tax office, then offers a save dialog with a timestamped
        /// default name. If the dialog is cancelled, plik stays empty and no file is generated.
        /// </summary>
        protected override void Drukuj(cWydrukTyp typ)
        {
            if (cbUS.SelectedValue == null)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Urząd skarbowy nie został wybrany.");
                return;
            }
            string plik = "";
            var dlg = new System.Windows.Forms.SaveFileDialog
            {
                Filter = "JPK-FA (xml)|*.xml",
                FileName = "JPK-FA_2_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml"
            };
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                plik = dlg.FileName.ToString();
            if (!string.IsNullOrEmpty(plik))
            {
                cJPKFA_2 jpkFa = new cJPKFA_2();
                // The dates go in as the date pickers' text, and the currency goes in as the
                // combo's shown text (the code, such as "PLN"), not its id value.
                jpkFa.Generuj(plik, txtOd.Text, txtDo.Text, cbData.SelectedIndex.ToString(),
                    cbUS.SelectedValue.ToString(),
                    cbZakupu.IsChecked.GetValueOrDefault(), cbWaluta.Text);
            }
            // The tax office is stored even when the save dialog was cancelled.
            mDanePodstawowe.mParametry.Zapisz("US", cbUS.SelectedValue);
        }
    }

    /// <summary>
    /// Name and code pair for one tax-office entry. Setters skip the assignment when the new value
    /// equals the current one.
    /// </summary>
    internal class Score
    {
        private string name;
        private string value;

        public Score()
        {
        }

        public Score(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name
        {
            get => name;
            set
            {
                if (name == value)
                    return;
                name = value;
            }
        }

        public string Value
        {
            get => value;
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
            }
        }

        /// <summary>
        /// The text form is "name - code".
        /// </summary>
        public override string ToString()
        {
            return $"{Name} - {Value}";
        }
    }
    internal class ScoreByNameComparer : IComparer<Score>
    {
        /// <summary>
        /// Orders scores by Name, with null scores placed before non-null ones and two nulls
        /// treated as equal.
        /// </summary>
        public int Compare(Score x, Score y)
        {
            if (x == null && y == null)
                return 0; // both are null so are equal
            else if (x == null)
                return -1; // x is null so y is greater
            else if (y == null)
                return 1; // y is null so x is greater
            else
                return x.Name.CompareTo(y.Name);
        }
    }
}
