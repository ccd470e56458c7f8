/*
 * Builds a dialog that collects the settings for a JPK_V7M XML export and hands them to one of two
 * generators. The constructor adds the version, year, month, receipt, purchase-invoice, purpose
 * and tax-office controls to the inherited window and hides the date-range controls. On load the
 * form fills its lists in a fixed order and preselects the previous month and the last saved tax
 * office. Drukuj asks for a target file, picks cJPK_V7M or cJPK_V7M_2 from the chosen version and
 * year, and stores the selected office under the "US" parameter for the next session.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using ZaldeVel.Sprzedaz.JPKVAT;

namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// tworzy plik JPK_V7M w wersji 1 lub 2
    /// </summary>
    internal class fwJPK_V7M_WPF : fWydrukWPF
	{
        /// <summary>
        /// Its items come from cListaWersjiJPKV7M.Lista(). SelectedValue is the item's ShortName,
        /// which Drukuj compares with "1" and "2".
        /// </summary>
        private ComboBox cbWersja;
        /// <summary>
        /// Its items come from cListaUrzedow7.Lista(). SelectedValue is the office's ShortName, the
        /// value that is saved under "US" and passed to the generator.
        /// </summary>
        private ComboBox cbUS;
        /// <summary>
        /// Holds index 0 or 1, which Drukuj turns into purpose 1 (złożenie) or 2 (korekta) by
        /// adding one.
        /// </summary>
        private ComboBox cbCel;
        /// <summary>
        /// Starts checked, so purchase invoices are included unless the user clears the box.
        /// </summary>
        private CheckBox cbZakupu;
        private CheckBox cbParagon;
        private CheckBox cbParagonKorekta;
        /// <summary>
        /// Free text, which Drukuj parses and rejects when it is not a whole number.
        /// </summary>
        private TextBox txtRok;
        /// <summary>
        /// Lists the twelve months in calendar order, so SelectedIndex + 1 gives the month number 1
        /// to 12.
        /// </summary>
        private ComboBox cbMiesiac;

        internal fwJPK_V7M_WPF()
        {
            Title = "Generowanie pliku xml JPK_V7M";
            // Runs in the constructor so the controls exist before Window_Loaded fills and selects
            // them.
            DodajPolaDoFormy();

            // The form reuses the base print window. The print button is hidden, the preview
            // button is relabelled "Generuj", and the from/to date controls are collapsed because
            // only a year and a month are asked for.
            btDrukuj.Visibility = Visibility.Hidden;
            btPodglad.Content = "Generuj";
            btOkres.Visibility = Visibility.Collapsed;
            txtOd.Visibility = Visibility.Collapsed;
            txtDo.Visibility = Visibility.Collapsed;
            lblDoDnia.Visibility = Visibility.Collapsed;
            lblOdDnia.Visibility = Visibility.Collapsed;
        }

		protected override void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// UstawDaty selects a month, so it needs the month items that DodajPolaDoFormy already
			// added.
			UstawDaty();
			cbCel.SelectedIndex = 0;
			// The office list must be bound before WybierzZapisanyUrzad scans its items.
			UrzedyDoFormy();
			WybierzZapisanyUrzad();
			WersjeDoFormy();
			// Index 0 picks the first entry of the version list bound just above; setting it
			// before the binding would find no items.
			cbWersja.SelectedIndex = 0;
		}

        private void DodajPolaDoFormy()
		{
			// If the inherited "Pola" grid is not found, no controls are created. The load code
			// and Drukuj use these fields, so the grid must exist.
			if (!(FindName("Pola") is Grid grid))
			{
				return;
			}
            // Each field is a right-aligned label in column 0 with its control in column 1, and
            // the combo boxes span columns 1 and 2. The version sits in row 0 and the other fields
            // in rows 5 to 11.
            Label label11 = new Label();
            label11.Content = "Wersja pliku";
            label11.VerticalAlignment = VerticalAlignment.Center;
            label11.HorizontalContentAlignment = HorizontalAlignment.Right;
            label11.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label child = label11;
            Grid.SetRow(child, 0);
            Grid.SetColumn(child, 0);

            grid.Children.Add(child);

            ComboBox comboBox1 = new ComboBox();
            comboBox1.VerticalAlignment = VerticalAlignment.Center;
            comboBox1.Height = 23.0;
            comboBox1.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            cbWersja = comboBox1;
            Grid.SetRow((UIElement)cbWersja, 0);
            Grid.SetColumn((UIElement)cbWersja, 1);
            Grid.SetColumnSpan((UIElement)cbWersja, 2);

            grid.Children.Add((UIElement)cbWersja);

            // An Auto-height row definition is appended after each label and control pair.
            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label12 = new Label();
            label12.Content = "Rok";
            label12.VerticalAlignment = VerticalAlignment.Center;
            label12.HorizontalContentAlignment = HorizontalAlignment.Right;
            label12.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label2 = label12;
            Grid.SetRow((UIElement)label2, 5);
            Grid.SetColumn((UIElement)label2, 0);

            grid.Children.Add((UIElement)label2);

            TextBox textBox1 = new TextBox();
            textBox1.VerticalAlignment = VerticalAlignment.Center;
            textBox1.Width = 41.0;
            textBox1.Height = 23.0;
            textBox1.HorizontalAlignment = HorizontalAlignment.Left;
            textBox1.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            txtRok = textBox1;
            Grid.SetRow((UIElement)txtRok, 5);
            Grid.SetColumn((UIElement)txtRok, 1);

            grid.Children.Add((UIElement)txtRok);

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label13 = new Label();
            label13.Content = "Miesiąc";
            label13.VerticalAlignment = VerticalAlignment.Center;
            label13.HorizontalContentAlignment = HorizontalAlignment.Right;
            label13.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label3 = label13;
            Grid.SetRow((UIElement)label3, 6);
            Grid.SetColumn((UIElement)label3, 0);

            grid.Children.Add((UIElement)label3);

            ComboBox comboBox2 = new ComboBox();
            comboBox2.VerticalAlignment = VerticalAlignment.Center;
            comboBox2.Height = 23.0;
            comboBox2.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            cbMiesiac = comboBox2;
            cbMiesiac.Items.Add((object)"Styczeń");
            cbMiesiac.Items.Add((object)"Luty");
            cbMiesiac.Items.Add((object)"Marzec");
            cbMiesiac.Items.Add((object)"Kwiecień");
            cbMiesiac.Items.Add((object)"Maj");
            cbMiesiac.Items.Add((object)"Czerwiec");
            cbMiesiac.Items.Add((object)"Lipiec");
            cbMiesiac.Items.Add((object)"Sierpień");
            cbMiesiac.Items.Add((object)"Wrzesień");
            cbMiesiac.Items.Add((object)"Październik");
            cbMiesiac.Items.Add((object)"Listopad");
            cbMiesiac.Items.Add((object)"Grudzień");
            Grid.SetRow((UIElement)cbMiesiac, 6);
            Grid.SetColumn((UIElement)cbMiesiac, 1);
            Grid.SetColumnSpan((UIElement)cbMiesiac, 2);
            grid.Children.Add((UIElement)cbMiesiac);

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label16 = new Label();
            label16.Content = "Paragony";
            label16.VerticalAlignment = VerticalAlignment.Center;
            label16.HorizontalContentAlignment = HorizontalAlignment.Right;
            label16.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label5 = label16;
            Grid.SetRow((UIElement)label5, 7);
            Grid.SetColumn((UIElement)label5, 0);

            grid.Children.Add((UIElement)label5);

            CheckBox checkBox1 = new CheckBox();
            checkBox1.Content = "tak";
            checkBox1.VerticalAlignment = VerticalAlignment.Center;
            checkBox1.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            cbParagon = checkBox1;
            Grid.SetRow((UIElement)cbParagon, 7);
            Grid.SetColumn((UIElement)cbParagon, 1);

            grid.Children.Add((UIElement)cbParagon);

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label17 = new Label();
            label17.Content = "Paragony korekty";
            label17.VerticalAlignment = VerticalAlignment.Center;
            label17.HorizontalContentAlignment = HorizontalAlignment.Right;
            label17.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label6 = label17;
            Grid.SetRow((UIElement)label6, 8);
            Grid.SetColumn((UIElement)label6, 0);

            grid.Children.Add((UIElement)label6);

            CheckBox checkBox2 = new CheckBox();
            checkBox2.Content = "tak";
            checkBox2.VerticalAlignment = VerticalAlignment.Center;
            checkBox2.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            cbParagonKorekta = checkBox2;
            Grid.SetRow((UIElement)cbParagonKorekta, 8);
            Grid.SetColumn((UIElement)cbParagonKorekta, 1);

            grid.Children.Add((UIElement)cbParagonKorekta);

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label18 = new Label();
            label18.Content = "Faktury zakupu";
            label18.VerticalAlignment = VerticalAlignment.Center;
            label18.HorizontalContentAlignment = HorizontalAlignment.Right;
            label18.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label7 = label18;
            Grid.SetRow((UIElement)label7, 9);
            Grid.SetColumn((UIElement)label7, 0);

            grid.Children.Add((UIElement)label7);

            CheckBox checkBox3 = new CheckBox();
            checkBox3.Content = "tak";
            checkBox3.VerticalAlignment = VerticalAlignment.Center;
            checkBox3.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            checkBox3.IsChecked = new bool?(true);
            cbZakupu = checkBox3;
            Grid.SetRow((UIElement)cbZakupu, 9);
            Grid.SetColumn((UIElement)cbZakupu, 1);

            grid.Children.Add((UIElement)cbZakupu);

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label19 = new Label();
            label19.Content = "Cel złożenia";
            label19.VerticalAlignment = VerticalAlignment.Center;
            label19.HorizontalContentAlignment = HorizontalAlignment.Right;
            label19.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label8 = label19;
            Grid.SetRow((UIElement)label8, 10);
            Grid.SetColumn((UIElement)label8, 0);

            grid.Children.Add((UIElement)label8);

            ComboBox comboBox3 = new ComboBox();
            comboBox3.VerticalAlignment = VerticalAlignment.Center;
            comboBox3.Height = 23.0;
            comboBox3.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            cbCel = comboBox3;
            cbCel.Items.Add((object)"1 - złożenie");
            cbCel.Items.Add((object)"2 - korekta");
            Grid.SetRow((UIElement)cbCel, 10);
            Grid.SetColumn((UIElement)cbCel, 1);
            Grid.SetColumnSpan((UIElement)cbCel, 2);

            grid.Children.Add((UIElement)cbCel);

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });

            Label label20 = new Label();
            label20.Content = "Urząd skarbowy";
            label20.VerticalAlignment = VerticalAlignment.Center;
            label20.HorizontalContentAlignment = HorizontalAlignment.Right;
            label20.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            Label label9 = label20;
            Grid.SetRow((UIElement)label9, 11);
            Grid.SetColumn((UIElement)label9, 0);

            grid.Children.Add((UIElement)label9);

            ComboBox comboBox4 = new ComboBox();
            comboBox4.VerticalAlignment = VerticalAlignment.Center;
            comboBox4.Height = 23.0;
            comboBox4.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            cbUS = comboBox4;
            Grid.SetRow((UIElement)cbUS, 11);
            Grid.SetColumn((UIElement)cbUS, 1);
            Grid.SetColumnSpan((UIElement)cbUS, 2);

            grid.Children.Add((UIElement)cbUS);

            // The explanatory note goes into a separate "Glowne" grid. If that grid is missing,
            // only the note is skipped, because all input fields were already added above.
            if (!(FindName("Glowne") is Grid grid2))
            {
                return;
            }

            TextBlock textBlock1 = new TextBlock()
            {
                Text = "Plik JPK-V7M powinien być generowany z programu księgowego. W programie fakturującym znajdują się tylko dokumenty sprzedaży usług i towarów oraz zakupów towarów. Może brakować innych dokumentów księgowych."
            };
            textBlock1.VerticalAlignment = VerticalAlignment.Center;
            textBlock1.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
            textBlock1.TextWrapping = TextWrapping.Wrap;
            // Wrapping with a 380 maximum width breaks the long note into several lines instead of
            // one wide line.
            textBlock1.MaxWidth = 380.0;
            TextBlock textBlock2 = textBlock1;
            Grid.SetRow((UIElement)textBlock2, 1);
            Grid.SetColumn((UIElement)textBlock2, 0);
            Grid.SetColumnSpan((UIElement)textBlock2, 2);

            grid2.Children.Add((UIElement)textBlock2);
        }

        private void WersjeDoFormy()
		{
			// Binding by path means each item must expose LongName for the shown text and
			// ShortName for SelectedValue.
			System.Collections.ArrayList list = cListaWersjiJPKV7M.Lista();
			cbWersja.DisplayMemberPath = "LongName";
			cbWersja.SelectedValuePath = "ShortName";
			cbWersja.ItemsSource = list;
		}

        private void UstawDaty()
		{
			DateTime dateTime = default(DateTime);
			dateTime = DateTime.Now.Date;
			// Steps back to the first day of the previous month. A day in mid-January of year Y
			// becomes the first of January, then the first of December of Y-1, so the year box
			// shows Y-1 and the month index is 11.
			dateTime = dateTime.AddDays(-dateTime.Day + 1);
			dateTime = dateTime.AddMonths(-1);
			txtRok.Text = dateTime.Year.ToString();
			cbMiesiac.SelectedIndex = dateTime.Month - 1;
		}

        private void WybierzZapisanyUrzad()
		{
			// The saved office is read from parameter "US"; when it is empty the office combo
			// keeps no selection.
			if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("US", 0)))
			{
				// Selects each item in turn and stops at the first whose ShortName equals the
				// saved value. If no item matches, the loop ends with the last item selected.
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
			System.Collections.ArrayList list = cListaUrzedow7.Lista();
			cbUS.DisplayMemberPath = "LongName";
			cbUS.SelectedValuePath = "ShortName";
			cbUS.ItemsSource = list;
		}

        private void btOkres_Click(object sender, EventArgs e)
        {
			// Opens the period menu as a drop-down directly below the period button.
			menuOkresy.PlacementTarget = btOkres;
			menuOkresy.Placement = PlacementMode.Bottom;
			menuOkresy.IsOpen = true;
		}

        protected override void Drukuj(cWydrukTyp typ)
        {
			// An office must be chosen before anything else happens. With no office, only a
			// warning is shown and nothing is saved.
			if (cbUS.SelectedValue != null && cbUS.SelectedValue.ToString() != "")
			{
				string text = "";
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = "JPK-V7M (xml)|*.xml";
				// The suggested name carries the current date and time down to the second, so
				// repeated exports into one folder get different names.
				saveFileDialog.FileName = "JPK-V7M_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
				System.Windows.Forms.SaveFileDialog saveFileDialog2 = saveFileDialog;
				if (saveFileDialog2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Cancelling the dialog leaves text empty, which skips generation below.
					text = saveFileDialog2.FileName.ToString();
				}
				if (!string.IsNullOrEmpty(text))
				{
					// Version "1" is generated only for years after 2019 and version "2" only from
					// 2022 on. Any other pairing of version and year writes nothing and shows no
					// message, even though a file name was chosen. A year box that does not hold
					// a whole number shows a warning and writes nothing.
					int rok;
					if (!int.TryParse(txtRok.Text, out rok))
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny rok.");
					}
					else if (cbWersja.SelectedValue.ToString() == "1" && rok > 2019)
					{
						cJPK_V7M cJPK_V7M = new cJPK_V7M();
						// The month is the zero-based index plus one and the purpose is the
						// purpose index plus one. An unchecked or indeterminate check box passes
						// false. txtRok.Text is converted again, which cannot fail here because
						// TryParse already accepted it.
						cJPK_V7M.Generuj(text, Convert.ToInt32(txtRok.Text), Convert.ToInt32(cbMiesiac.SelectedIndex) + 1, cbUS.SelectedValue.ToString(), cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault(), cbParagonKorekta.IsChecked.GetValueOrDefault(), false, Convert.ToInt32(cbCel.SelectedIndex) + 1);
					}
					else if (cbWersja.SelectedValue.ToString() == "2" && rok >= 2022)
					{
						cJPK_V7M_2 cJPK_V7M_ = new cJPK_V7M_2();
						// Takes the same arguments in the same order as the version 1 generator.
						cJPK_V7M_.Generuj(text, Convert.ToInt32(txtRok.Text), Convert.ToInt32(cbMiesiac.SelectedIndex) + 1, cbUS.SelectedValue.ToString(), cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault(), cbParagonKorekta.IsChecked.GetValueOrDefault(), false, Convert.ToInt32(cbCel.SelectedIndex) + 1);
					}
				}
				// Runs whenever an office is selected, even if the dialog was cancelled or no file
				// was written, so WybierzZapisanyUrzad restores the choice the next time the form
				// opens.
				mDanePodstawowe.mParametry.Zapisz("US", cbUS.SelectedValue, 0);
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Urząd skarbowy nie został wybrany.");
			}
		}
	}
}
