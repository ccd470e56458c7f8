/*
 * Builds and drives a window that writes a quarterly JPK_V7K XML file. The constructor adds
 * version, year, quarter, receipt, purchase-invoice, purpose and tax-office controls to the Pola
 * grid, and hides the base window's print button and date-range fields. Window_Loaded then fills
 * defaults and lists in a fixed order. The Drukuj override asks for a target file and picks a
 * generator class from the selected version and year. It passes that class the form's values and
 * stores the chosen tax office under the parameter key US, so the next opening can restore it.
 */
using ZaldeVel.Sprzedaz.JPKVAT;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Forms = System.Windows.Forms;

namespace ZaldeVel.Operacje.JPK
{
    class fwJPK_V7K_WPF : fWydrukWPF
    {
        // *********************************************************************
        private ComboBox cbWersja;
        /// <summary>
        /// Controls created in DodajPolaDoFormy. Window_Loaded and Drukuj read them, so they must
        /// exist before the window loads.
        /// </summary>
        private ComboBox cbUS;
        private ComboBox cbCel;
        private CheckBox cbZakupu;
        private CheckBox cbParagon;
        private CheckBox cbParagonKorekta;
        private TextBox txtRok;
        /// <summary>
        /// Holds the four quarter entries. Its SelectedIndex of 0 to 3 becomes a period number of 1
        /// to 4 in Drukuj.
        /// </summary>
        private ComboBox cbMiesiac;
        // *********************************************************************

        internal fwJPK_V7K_WPF()
        {
            // 1. Inicjacja Window

            Title = "Generowanie pliku xml JPK_V7K";
            // Runs before the visibility changes below. It builds every field the rest of the
            // class dereferences.
            DodajPolaDoFormy();

            // The window offers only one action: the preview button, relabelled to generate the
            // file.
            btDrukuj.Visibility = Visibility.Hidden;
            btPodglad.Content = "Generuj";

            // Ukrycie panelu wyboru okresu daty
            btOkres.Visibility = Visibility.Collapsed;
            txtOd.Visibility = Visibility.Collapsed;
            txtDo.Visibility = Visibility.Collapsed;
            lblDoDnia.Visibility = Visibility.Collapsed;
            lblOdDnia.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// UstawDaty needs txtRok and cbMiesiac from the constructor. WybierzZapisanyUrzad must
        /// follow UrzedyDoFormy because it walks cbUS.Items. Index 0 can only be selected after
        /// WersjeDoFormy has assigned the ItemsSource.
        /// </summary>
        protected override void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UstawDaty();
            UrzedyDoFormy();
            WybierzZapisanyUrzad();
            WersjeDoFormy();
            cbWersja.SelectedIndex = 0;
        }

        //Panel dodawania do formy/Pola
        private void DodajPolaDoFormy()
        {
            // Every field is created below this check. If the base window has no Grid named Pola,
            // the method returns and the fields stay null while Window_Loaded and Drukuj still use
            // them.
            Grid Pola = FindName("Pola") as Grid;
            if (Pola == null) return;

            // Wersja pliku
            Label lbl03 = new Label
            {
                Content = "Wersja pliku",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl03, 0);
            Grid.SetColumn(lbl03, 0);
            Pola.Children.Add(lbl03);

            cbWersja = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(cbWersja, 0);
            Grid.SetColumn(cbWersja, 1);
            Grid.SetColumnSpan(cbWersja, 2);
            Pola.Children.Add(cbWersja);


            // An Auto row takes its content's height. Like the rows added further down, it is
            // appended after whatever rows Pola already defines.
            RowDefinition row10 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row10);


            // Rok
            Label lbl25 = new Label
            {
                Content = "Rok",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            // Rows 1 to 4 are not used by this method. The fields sit in rows 0 and 5 to 11 of the
            // grid.
            Grid.SetRow(lbl25, 5);
            Grid.SetColumn(lbl25, 0);
            Pola.Children.Add(lbl25);

            txtRok = new TextBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Width = 41,
                Height = 23,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(txtRok, 5);
            Grid.SetColumn(txtRok, 1);
            Pola.Children.Add(txtRok);

            RowDefinition row109 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row109);

            Label lbl24 = new Label
            {
                Content = "Kwartał",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl24, 6);
            Grid.SetColumn(lbl24, 0);
            Pola.Children.Add(lbl24);

            cbMiesiac = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            cbMiesiac.Items.Add("I kwartał");
            cbMiesiac.Items.Add("II kwartał");
            cbMiesiac.Items.Add("III kwartał");
            cbMiesiac.Items.Add("IV kwartał");

            Grid.SetRow(cbMiesiac, 6);
            Grid.SetColumn(cbMiesiac, 1);
            Grid.SetColumnSpan(cbMiesiac, 2);
            Pola.Children.Add(cbMiesiac);

            RowDefinition row108 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row108);


            // Paragony
            Label lbl18 = new Label
            {
                Content = "Paragony",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl18, 7);
            Grid.SetColumn(lbl18, 0);
            Pola.Children.Add(lbl18);

            cbParagon = new CheckBox
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(cbParagon, 7);
            Grid.SetColumn(cbParagon, 1);
            Pola.Children.Add(cbParagon);

            RowDefinition row107 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row107);


            // Paragony zbiorcze - korekta
            Label lbl19 = new Label
            {
                Content = "Paragony korekty",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl19, 8);
            Grid.SetColumn(lbl19, 0);
            Pola.Children.Add(lbl19);

            cbParagonKorekta = new CheckBox
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(cbParagonKorekta, 8);
            Grid.SetColumn(cbParagonKorekta, 1);
            Pola.Children.Add(cbParagonKorekta);

            RowDefinition row106 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row106);


            // Zakupu
            Label lbl20 = new Label
            {
                Content = "Faktury zakupu",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl20, 9);
            Grid.SetColumn(lbl20, 0);
            Pola.Children.Add(lbl20);

            // Purchase invoices are included by default, while both receipt boxes start unchecked.
            cbZakupu = new CheckBox
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5),
                IsChecked = true
            };
            Grid.SetRow(cbZakupu, 9);
            Grid.SetColumn(cbZakupu, 1);
            Pola.Children.Add(cbZakupu);

            RowDefinition row105 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row105);

            // Cel złożenia
            Label lbl21 = new Label
            {
                Content = "Cel złożenia",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl21, 10);
            Grid.SetColumn(lbl21, 0);
            Pola.Children.Add(lbl21);

            cbCel = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            // Order matters because Drukuj sends SelectedIndex + 1: item 0 gives 1 and item 1
            // gives 2, matching the leading digits of the labels.
            cbCel.Items.Add("1 - złożenie");
            cbCel.Items.Add("2 - korekta");

            Grid.SetRow(cbCel, 10);
            Grid.SetColumn(cbCel, 1);
            Grid.SetColumnSpan(cbCel, 2);
            Pola.Children.Add(cbCel);

            RowDefinition row104 = new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) };
            Pola.RowDefinitions.Add(row104);


            // Urząd skarbowy
            Label lbl22 = new Label
            {
                Content = "Urząd skarbowy",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl22, 11);
            Grid.SetColumn(lbl22, 0);
            Pola.Children.Add(lbl22);

            // Items come later from UrzedyDoFormy, so this box is empty until the window loads.
            cbUS = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };

            Grid.SetRow(cbUS, 11);
            Grid.SetColumn(cbUS, 1);
            Grid.SetColumnSpan(cbUS, 2);
            Pola.Children.Add(cbUS);


            // Dodatkowy komunikat w sekcji Glowne
            Grid Glowne = FindName("Glowne") as Grid;
            // Reached only after every field is assigned, so a missing Glowne grid just omits the
            // info text.
            if (Glowne == null) return;

            var infoText = new TextBlock
            {
                Text = "Plik JPK-V7M powinien być generowany z programu księgowego. W programie fakturującym znajdują się tylko dokumenty sprzedaży usług i towarów oraz zakupów towarów. Może brakować innych dokumentów księgowych.",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5),
                TextWrapping = TextWrapping.Wrap,
                MaxWidth = 380
            };

            Grid.SetRow(infoText, 1);
            Grid.SetColumn(infoText, 0);
            Grid.SetColumnSpan(infoText, 2);
            Glowne.Children.Add(infoText);

        }


        private void WersjeDoFormy()
        {
            // The version entries expose LongName for display and ShortName as the value. Drukuj
            // compares that value with "1" and "2".
            ArrayList wersje = cListaWersjiJPKV7K.Lista();

            // ComboBox
            cbWersja.DisplayMemberPath = "LongName";
            cbWersja.SelectedValuePath = "ShortName";
            cbWersja.ItemsSource = wersje;
        }


        private void WybierzZapisanyUrzad()
        {
            // Reads the same US key that Drukuj writes, so the last office used is restored.
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("US", 0)))
            {
                // Selects each index in turn and stops at the first whose ShortName equals the
                // saved value. If none matches, the loop ends with the last item selected. With an
                // empty list nothing is selected.
                for (int i = 0; i <= cbUS.Items.Count - 1; i++)
                {
                    cbUS.SelectedIndex = i;
                    if (cbUS.SelectedValue.ToString() == mDanePodstawowe.mParametry.CzyJest("US", 0)) break;
                }
            }
        }


        private void UrzedyDoFormy()
        {
            // Defaults the purpose to "1 - złożenie" on every load.
            cbCel.SelectedIndex = 0;

            // Bound like the version list: LongName is shown and ShortName is the value saved and
            // passed to the generator.
            ArrayList Urzedy = cListaUrzedow7.Lista();

            // ComboBox
            cbUS.DisplayMemberPath = "LongName";
            cbUS.SelectedValuePath = "ShortName";
            cbUS.ItemsSource = Urzedy;
        }


        private void UstawDaty()
        {
            // Daty domyślne
            DateTime Data = new DateTime();
            // Starts from today's date without the time.
            Data = System.DateTime.Now.Date;
            // Subtracting Day - 1 days moves to the first of the month. For example, 17 May 2024
            // becomes 1 May 2024.
            Data = Data.AddDays(-Data.Day + 1); //ustaw na początek bieżcego miesiąca
            // 1 May 2024 becomes 1 February 2024. In January the year also rolls back: 1 January
            // 2024 becomes 1 October 2023.
            Data = Data.AddMonths(-3); // zmiana na poprzedni kwartał

            txtRok.Text = Data.Year.ToString();
            cbMiesiac.SelectedIndex = (Data.Month - 1) / 3;
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            // Null is checked before ToString is called, and an empty value also counts as no
            // office chosen.
            if (cbUS.SelectedValue != null && cbUS.SelectedValue.ToString() != "")
            {
                var nazwa = "";

                {
                    Forms.SaveFileDialog saveFileDialog1 = new Forms.SaveFileDialog
                    {
                        Filter = "JPK-V7K (xml)|*.xml",
                        FileName = "JPK-V7K_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml"
                    };
                    if (saveFileDialog1.ShowDialog() == Forms.DialogResult.OK)
                    {
                        nazwa = saveFileDialog1.FileName.ToString();
                    }
                }

                // nazwa stays "" when the dialog is cancelled, which skips generation.
                if (nazwa != null && nazwa != "")
                {
                    // Version "1" needs a year after 2019 and uses cJPK_V7M. Version "2" needs a
                    // year of 2022 or later and uses cJPK_V7M_2. Any other pairing skips
                    // generation without a message. Non-numeric text in txtRok also skips
                    // generation.
                    int rok;
                    if (cbWersja.SelectedValue.ToString() == "1" && int.TryParse(txtRok.Text, out rok) && rok > 2019)
                    {
                        var V7M = new cJPK_V7M();
                        // Arguments, in order: the year, already validated by TryParse; the
                        // quarter as 1 to 4; the office ShortName; the purchase, receipt and
                        // receipt-correction flags, where an unset IsChecked counts as false; a
                        // fixed true; and the purpose as 1 or 2.
                        V7M.Generuj(nazwa,
                            Convert.ToInt32(txtRok.Text),
                            Convert.ToInt32(cbMiesiac.SelectedIndex) + 1,
                            cbUS.SelectedValue.ToString(),
                            cbZakupu.IsChecked.GetValueOrDefault(),
                            cbParagon.IsChecked.GetValueOrDefault(),
                            cbParagonKorekta.IsChecked.GetValueOrDefault(),
                            true,
                            Convert.ToInt32(cbCel.SelectedIndex) + 1);
                    }
                    else if (cbWersja.SelectedValue.ToString() == "2" && int.TryParse(txtRok.Text, out rok) && rok >= 2022)
                    {
                        // Receives exactly the same argument list as the version 1 branch.
                        var V7K = new cJPK_V7M_2();

                        V7K.Generuj(nazwa,
                            Convert.ToInt32(txtRok.Text),
                            Convert.ToInt32(cbMiesiac.SelectedIndex) + 1,
                            cbUS.SelectedValue.ToString(),
                            cbZakupu.IsChecked.GetValueOrDefault(),
                            cbParagon.IsChecked.GetValueOrDefault(),
                            cbParagonKorekta.IsChecked.GetValueOrDefault(),
                            true,
                            Convert.ToInt32(cbCel.SelectedIndex) + 1);


                    }
                }

                // Runs whenever an office is selected, whether the file was saved or generated or
                // not. It stores SelectedValue for WybierzZapisanyUrzad to match on the next load.
                mDanePodstawowe.mParametry.Zapisz("US", cbUS.SelectedValue, 0);
            }
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Urząd skarbowy nie został wybrany.");
        }
    }
}
