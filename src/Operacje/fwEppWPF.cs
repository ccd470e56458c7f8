/*
 * Extends a shared print window into a dialog that writes an EDI++ file. The constructor adds grid
 * rows for the file version, receipts and purchase invoices, hides the print button and relabels
 * the preview button "Generuj". Window_Loaded then fills the version list and preselects the
 * previous calendar month. The overridden Drukuj asks the user for a target path and passes it to
 * GenerujEpp. GenerujEpp picks the generator class that matches the chosen version code and passes
 * it the date texts and both checkbox states.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using ZaldeVel.Operacje.EPP;

namespace ZaldeVel.Operacje
{
    internal class fwEppWPF : fWydrukWPF
    {
        private System.Windows.Controls.ComboBox cbWersja;
        private Label label7;
        private CheckBox cbParagon;
        private Label label4;
        private CheckBox cbZakupu;
        private Label label1;

        public fwEppWPF()
        {
            Title = "Generowanie pliku EDI++ (.epp) do biura rachunkowego";

            // The controls are created here, before loading, because WersjeDoFormy in
            // Window_Loaded fills cbWersja and needs it to exist.
            DodajPolaDoFormy();
            btDrukuj.Visibility = Visibility.Hidden;
            btPodglad.Content = "Generuj";
        }

        protected override void Window_Loaded(object sender, RoutedEventArgs e)
        {
            WersjeDoFormy();
            UstawDaty();
        }

        private void DodajPolaDoFormy()
        {
            var pola = FindName("Pola") as Grid;
            // When the base layout has no grid named Pola, no fields are added and all six control
            // fields stay null.
            if (pola == null) return;

            label7 = new Label()
            {
                Content = "Wersja pliku",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };

            // No row definition is added for index 4, so this row relies on the base grid already
            // defining it. Rows 5 and 6 are appended further down, each just before its controls.
            Grid.SetRow(label7, 4);
            Grid.SetColumn(label7, 0);
            pola.Children.Add(label7);

            cbWersja = new System.Windows.Controls.ComboBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };

            Grid.SetRow(cbWersja, 4);
            Grid.SetColumn(cbWersja, 1);
            Grid.SetColumnSpan(cbWersja, 2);

            pola.Children.Add(cbWersja);

            // dodaj wiersz poniżej
            var wd = new RowDefinition();
            // Auto height sizes each new row to fit its label and checkbox.
            wd.Height = new GridLength(1, GridUnitType.Auto);
            pola.RowDefinitions.Add(wd);
            
            label4 = new Label()
            {
                Content = "Paragony",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };

            Grid.SetRow(label4, 5);
            Grid.SetColumn(label4, 0);
            pola.Children.Add(label4);

            // Receipts are included by default, while purchase invoices below start unchecked.
            cbParagon = new CheckBox()
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                IsChecked = true,
                Margin = new Thickness(0, 0, 0, 5)
            };

            Grid.SetRow(cbParagon, 5);
            Grid.SetColumn(cbParagon, 1);
            pola.Children.Add(cbParagon);

            // dodaj wiersz poniżej
            wd = new RowDefinition();
            wd.Height = new GridLength(1, GridUnitType.Auto);
            pola.RowDefinitions.Add(wd);

            label1 = new Label()
            {
                Content = "Faktury zakupu",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };

            Grid.SetRow(label1, 6);
            Grid.SetColumn(label1, 0);
            pola.Children.Add(label1);

            cbZakupu = new CheckBox()
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5),
                IsChecked = false
            };

            Grid.SetRow(cbZakupu, 6);
            Grid.SetColumn(cbZakupu, 1);
            pola.Children.Add(cbZakupu);
        }

        private void UstawDaty()
        {
            DateTime today = System.DateTime.Now.Date;

            // Subtracting the day of the month lands on the last day of the previous month. On 15
            // March, theEnd is the last day of February, and from is 1 March minus one month,
            // which is 1 February. On 10 January the range runs from 1 December to 31 December of
            // the previous year.
            DateTime theEnd = today.AddDays(-today.Day);
            var from = today.AddDays(-today.Day + 1).AddMonths(-1);

            txtOd.SelectedDate = from;
            txtDo.SelectedDate = theEnd;
        }

        private void WersjeDoFormy()
        {
            System.Collections.ArrayList lista = new System.Collections.ArrayList();

            lista = cListaWersjiEpp.Lista();

            // Items bind through their LongName and ShortName properties. SelectedValue carries
            // the ShortName that GenerujEpp switches on, and index 0 preselects the first entry
            // added by Lista.
            cbWersja.ItemsSource = lista;
            cbWersja.DisplayMemberPath = "LongName";
            cbWersja.SelectedValuePath = "ShortName";
            cbWersja.SelectedIndex = 0;
        }


        protected override void Drukuj(cWydrukTyp typ)
        {
            string fname = "";
            var pliksave = new System.Windows.Forms.SaveFileDialog();
            // The proposed name carries the current time in yyyyMMdd_HHmmss form, so repeated
            // exports suggest different names.
            pliksave.FileName = "faktury_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".epp"; // domyślna nazwa pliku
            pliksave.Filter = "EDI++ (epp) | *.epp"; // Filter files by extension (rozszerzenie)
            if (pliksave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fname = pliksave.FileName.ToString();
            }

            // Cancelling the dialog leaves fname empty, so no file is generated.
            if (!String.IsNullOrEmpty(fname))
            {
                GenerujEpp(fname);
            }
        }

        private void GenerujEpp(string sciezkaDoZapisuPliku)
        {
            // With no version selected, the method returns without writing anything.
            if (cbWersja.SelectedValue == null)
            {
                return;
            }

            // The cases match the ShortName codes from cListaWersjiEpp. The dates are passed as
            // the pickers' displayed text, not as SelectedDate values. GetValueOrDefault turns an
            // unset checkbox state into false. In every call the purchase flag comes before the
            // receipt flag.
            switch (cbWersja.SelectedValue.ToString())
            {
                case "11":
                    var plik111 = new cEpp111();
                    plik111.Generuj(sciezkaDoZapisuPliku, txtOd.Text, txtDo.Text, cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault());
                    break;
                case "9":
                    var plik109 = new cEpp109();
                    plik109.Generuj(sciezkaDoZapisuPliku, txtOd.Text, txtDo.Text, cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault());
                    break;
                case "6":
                    var plik106 = new cEpp106();
                    plik106.Generuj(sciezkaDoZapisuPliku, txtOd.Text, txtDo.Text, cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault());
                    break;
                // Version 5 is handled by cEpp, the generator class without a version suffix.
                case "5":
                    var plik = new cEpp();
                    plik.Generuj(sciezkaDoZapisuPliku, txtOd.Text, txtDo.Text, cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault());
                    break;
            }
        }
    }
}
