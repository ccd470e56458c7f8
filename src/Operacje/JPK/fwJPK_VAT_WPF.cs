/*
 * Builds the options dialog for a JPK_VAT XML export on top of the shared print window and hands
 * the chosen options to cJPK_VAT_3. The constructor adds the extra controls to the base window's
 * "Pola" grid and a notice to its "Glowne" grid. On load, the window sets the period to the
 * previous calendar month, fills and reselects the tax office list, and sets the defaults. Drukuj
 * asks for a target file, generates it for version index 0 when the correction number parses, and
 * then stores the selected office under the "US" parameter. Changing the version index shows or
 * hides the tax office row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Sprzedaz.JPKVAT;

namespace ZaldeVel.Operacje.JPK
{
    internal class fwJPK_VAT_WPF : fWydrukWPF
    {
        #region Deklaracje

        /// <summary>
        /// Version selector; only index 0 leads to generation in Drukuj, and any other index shows
        /// the tax office row.
        /// </summary>
        private ComboBox cbWersja;
        private Label lblurzad;
        /// <summary>
        /// Tax office list, bound by UrzedyDoFormy: items display LongName, and their ShortName is
        /// the value saved and restored under the "US" parameter.
        /// </summary>
        private ComboBox cbUS;
        private CheckBox cbZakupu;
        private CheckBox cbParagon;
        /// <summary>
        /// Date basis; Drukuj passes its index as text, so the order of the two items added below
        /// is part of the contract with cJPK_VAT_3.
        /// </summary>
        private ComboBox cbData;
        /// <summary>
        /// Correction number as free text; it is parsed to an int only at generation time.
        /// </summary>
        private TextBox txtCel;

        #endregion

        #region New Old Dispose

        /// <summary>
        /// Controls must exist before Window_Loaded runs, because that method writes to them
        /// directly.
        /// </summary>
        internal fwJPK_VAT_WPF()
        {
            this.Title = "Generowanie pliku xml JPK_VAT";
            DodajPolaDoFormy();

            // The window reuses the base preview button as its single "Generuj" action, so the
            // print button is hidden.
            btDrukuj.Visibility = Visibility.Hidden;
            btPodglad.Content = "Generuj";
        }

        #endregion

        #region Metody

        /// <summary>
        /// UrzedyDoFormy must run before WybierzZapisanyUrzad, because the saved office can only be
        /// matched against items already bound.
        /// </summary>
        protected override void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UstawDaty();
            UrzedyDoFormy();
            WybierzZapisanyUrzad();
            txtCel.Text = "0";
            // Setting index 0 raises cbWersja_SelectionChanged, which was attached in the
            // constructor, so the tax office row ends up collapsed.
            cbWersja.SelectedIndex = 0;
            // Defaults the date basis to the delivery/service date item.
            cbData.SelectedIndex = 1;
        }

        private void DodajPolaDoFormy()
        {
            // If the base window has no grid named "Pola", none of the extra controls are created.
            var glowny = FindName("Pola") as Grid;
            if (glowny is null)
                return;

            var lbl1 = new Label
            {
                Content = "Wersja pliku",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl1, 0);
            Grid.SetColumn(lbl1, 0);
            glowny.Children.Add(lbl1);

            cbWersja = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            cbWersja.Items.Add("JKP-VAT (3) od 01-01-2018");
            // The handler is attached before any item is selected, so the first selection made in
            // Window_Loaded also passes through it.
            cbWersja.SelectionChanged += cbWersja_SelectionChanged;
            Grid.SetRow(cbWersja, 0);
            Grid.SetColumn(cbWersja, 1);
            Grid.SetColumnSpan(cbWersja, 2);
            glowny.Children.Add(cbWersja);

            var lbl2 = new Label
            {
                Content = "Według",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl2, 4);
            Grid.SetColumn(lbl2, 0);
            glowny.Children.Add(lbl2);

            cbData = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            cbData.Items.Add("daty wystawienia");
            cbData.Items.Add("daty dostawy/wykonania usługi");
            Grid.SetRow(cbData, 4);
            Grid.SetColumn(cbData, 1);
            Grid.SetColumnSpan(cbData, 2);
            glowny.Children.Add(cbData);

            // Each of the four rows appended here backs one of grid rows 5 to 8, while rows 0 and
            // 4 use row definitions the grid already has.
            glowny.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            var lbl3 = new Label
            {
                Content = "Paragony",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl3, 5);
            Grid.SetColumn(lbl3, 0);
            glowny.Children.Add(lbl3);

            cbParagon = new CheckBox
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(cbParagon, 5);
            Grid.SetColumn(cbParagon, 1);
            glowny.Children.Add(cbParagon);

            glowny.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            var lbl4 = new Label
            {
                Content = "Faktury zakupu",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl4, 6);
            Grid.SetColumn(lbl4, 0);
            glowny.Children.Add(lbl4);

            cbZakupu = new CheckBox
            {
                Content = "tak",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(cbZakupu, 6);
            Grid.SetColumn(cbZakupu, 1);
            glowny.Children.Add(cbZakupu);

            glowny.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            // The tooltip explains the correction number: 0 is the original file for a month, 1
            // the first correction, and 2, 3 and so on the later corrections for the same period.
            var lbl6 = new Label
            {
                Content = "Cel złożenia", VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5),
                ToolTip = "Należy przez to rozumieć: poprzez 0 \noznaczamy pierwotną wersję JPK_VAT za dany miesiąc, pierwszą korektę oznaczamy jako 1 a \nkolejne korekty za ten sam okres oznaczamy \njako 2,3,4 itd."
            };
            Grid.SetRow(lbl6, 7);
            Grid.SetColumn(lbl6, 0);
            glowny.Children.Add(lbl6);

            txtCel = new TextBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Width = 41,
                Height = 23,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(0, 0, 0, 5),
                ToolTip = "Należy przez to rozumieć: poprzez 0 \noznaczamy pierwotną wersję JPK_VAT za dany miesiąc, pierwszą korektę oznaczamy jako 1 a \nkolejne korekty za ten sam okres oznaczamy \njako 2,3,4 itd."
            };
            Grid.SetRow(txtCel, 7);
            Grid.SetColumn(txtCel, 1);
            glowny.Children.Add(txtCel);

            glowny.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            // The tax office label and list start collapsed, and only cbWersja_SelectionChanged
            // makes them visible.
            lblurzad = new Label
            {
                Content = "Urząd skarbowy",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5),
                Visibility = Visibility.Collapsed
            };
            Grid.SetRow(lblurzad, 8);
            Grid.SetColumn(lblurzad, 0);
            glowny.Children.Add(lblurzad);

            cbUS = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5),
                Visibility = Visibility.Collapsed
            };
            Grid.SetRow(cbUS, 8);
            Grid.SetColumn(cbUS, 1);
            Grid.SetColumnSpan(cbUS, 2);
            glowny.Children.Add(cbUS);

            // The notice is placed in row 1 of the separate "Glowne" grid and wraps at 380 units.
            var extraInfo = FindName("Glowne") as Grid;
            if (extraInfo is null)
                return;
            TextBlock txt1 = new TextBlock
            {
                Text =
                    "Plik JPK-VAT powinien być generowany z programu księgowego. W programie fakturującym znajdują się tylko dokumenty sprzedaży usług i towarów oraz zakupów towarów. Może brakować innych dokumentów księgowych.",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5),
                TextWrapping = TextWrapping.Wrap,
                MaxWidth = 380
            };
            Grid.SetRow(txt1, 1);
            Grid.SetColumn(txt1, 0);
            Grid.SetColumnSpan(txt1, 2);
            extraInfo.Children.Add(txt1);
        }

        /// <summary>
        /// Walks the list by setting SelectedIndex until the item's ShortName equals the stored
        /// "US" value. If no item matches, the loop finishes with the last item selected. If
        /// nothing is stored, the selection is left untouched.
        /// </summary>
        private void WybierzZapisanyUrzad()
        {
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("US", 0)))
            {
                for (int i = 0; i <= cbUS.Items.Count - 1; i++)
                {
                    cbUS.SelectedIndex = i;
                    if (cbUS.SelectedValue.ToString() == mDanePodstawowe.mParametry.CzyJest("US", 0))
                    {
                        break;
                    }
                }
            }
        }

        private void UrzedyDoFormy()
        {
            // Binding through ItemsSource means items come from the list object and not from
            // Items.Add.
            var x = cListaUrzedow5.Lista();
            cbUS.DisplayMemberPath = "LongName";
            cbUS.SelectedValuePath = "ShortName";
            cbUS.ItemsSource = x;
        }

        private void UstawDaty()
        {
            // Example: on day 15 of a month, poKoniec steps back 15 days to the last day of the
            // previous month. poPoczatek steps back 14 days to the 1st of the current month, then
            // one month back to the 1st of the previous month.
            DateTime poPoczatek = default;
            DateTime poKoniec = default;

            poPoczatek = DateTime.Now.Date;
            poKoniec = poPoczatek.AddDays(-poPoczatek.Day);
            poPoczatek = poPoczatek.AddDays(-poPoczatek.Day + 1);
            poPoczatek = poPoczatek.AddMonths(-1);

            txtOd.SelectedDate = poPoczatek;
            txtDo.SelectedDate = poKoniec;
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            // Stays empty when the save dialog is cancelled, and that empty value blocks
            // generation below.
            var osb = "";

            // The suggested file name carries a timestamp down to the second, so repeated runs
            // propose distinct names.
            var sd = new System.Windows.Forms.SaveFileDialog
            {
                Filter = "JPK-FA (xml)|*.xml",
                FileName = "JPK-VAT_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml"
            };
            if (sd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                osb = sd.FileName;
            }
            // Both a chosen path and version index 0 are required. Any other version index
            // produces no file, and no message is shown.
            if (!string.IsNullOrEmpty(osb) && cbWersja.SelectedIndex == 0)
            {
                cJPK_VAT_3 vatPlik = new cJPK_VAT_3();
                // The date basis is passed as the index in text form, "0" for issue date and "1"
                // for delivery date. The file is generated only if the correction number is a
                // whole number.
                if (int.TryParse(txtCel.Text, out var cel))
                    vatPlik.Generuj(osb, txtOd.Text, txtDo.Text, cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault(),
                        cbData.SelectedIndex.ToString(), cel);
                else
                    cFunkcje.OknoWiadomosciOstrzezenie("Cel złożenia musi być liczbą całkowitą (0, 1, 2, ...).");
            }

            // This runs whether or not a file was generated, so even a cancelled dialog stores the
            // currently selected office for the next WybierzZapisanyUrzad.
            mDanePodstawowe.mParametry.Zapisz("US", cbUS.SelectedValue, 0);
        }

        /// <summary>
        /// Only index 0 hides the tax office row; every other index, including -1 for no selection,
        /// shows it.
        /// </summary>
        private void cbWersja_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbWersja.SelectedIndex == 0)
            {
                lblurzad.Visibility = Visibility.Collapsed;
                cbUS.Visibility = Visibility.Collapsed;
            }
            else
            {
                lblurzad.Visibility = Visibility.Visible;
                cbUS.Visibility = Visibility.Visible;
            }
        }

        #endregion
    }
}
