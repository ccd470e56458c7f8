/*
 * Turns the base print window into a generator for a "Format 3.0" text file, handing the actual
 * output to cFormat3.Generuj. The constructor injects extra controls into the base layout's "Pola"
 * and "Glowne" grids: an MK/FK radio pair, two option checkboxes and a collapsed group of ten
 * account text boxes. On load, the saved FK choice and account numbers are read from
 * mDanePodstawowe, and the date range defaults to the previous calendar month. DodajPolaDoFormy
 * must run before Window_Loaded, because OdczytanieKontFK and PokazanieGrupyKont use the controls
 * it creates. Drukuj first stores the accounts and the FK flag, then asks for a path and generates
 * the file.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZaldeVel.Operacje.Format30;

/// <summary>
/// Plugs into fWydrukWPF by overriding Window_Loaded and Drukuj; everything else here builds or
/// syncs the injected controls.
/// </summary>
internal class fwFormat3WPF : fWydrukWPF
{
    /// <summary>
    /// Purchase-invoice option, unchecked by default; its value goes to Generuj as a boolean.
    /// </summary>
    private CheckBox cbZakupu;

    /// <summary>
    /// Receipts option, checked by default; passed to Generuj right after cbZakupu.
    /// </summary>
    private CheckBox cbParagon;

    /// <summary>
    /// MK and FK share the group "Format", so exactly one stays checked; Generuj receives only
    /// rbMK's state, so FK travels as false.
    /// </summary>
    private RadioButton rbMK;

    private RadioButton rbFK;

    /// <summary>
    /// Holds the ten account boxes and is visible only while FK is selected.
    /// </summary>
    private GroupBox gbKonta;

    /// <summary>
    /// The ten account boxes mirror same-named fields of mDanePodstawowe and parameter keys; they
    /// are read on load and written back only in FK mode.
    /// </summary>
    private TextBox txtkontoFKKontrahentKrajowyWplata;

    private TextBox txtkontoFKKontrahentKrajowyWyplata;

    private TextBox txtkontoFKKontrahentZagranicznyWplata;

    private TextBox txtkontoFKKontrahentZagranicznyWyplata;

    private TextBox txtkontoFKVatNalezny;

    private TextBox txtkontoFKVatNaleznyKorekta;

    private TextBox txtkontoFKVatNaliczony;

    private TextBox txtkontoFKVatNaliczonyKorekta;

    private TextBox txtkontoFKSprzedaz;

    private TextBox txtkontoFKRozliczenieZakupu;

    internal fwFormat3WPF()
    {
        base.Title = "Kontrahenci krajowi wpłata";
        // The extra controls are created here, before Window_Loaded reads or shows them.
        DodajPolaDoFormy();
        // With the print button hidden, the relabelled button is the remaining action; Drukuj
        // ignores its typ argument, so it always produces a file.
        btDrukuj.Visibility = Visibility.Hidden;
        btPodglad.Content = "Generuj";
    }

    protected override void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // Restores FK or MK before the group's visibility is synced. Checking rbFK already raises
        // Checked, but the explicit call below also covers the MK case, where no event fires.
        OdczytanieKontFK();
        PokazanieGrupyKont();
        // Default range is the whole previous month. For a day d: subtracting d days from today
        // gives the last day of last month. Subtracting d-1 days gives the 1st of this month, and
        // AddMonths(-1) turns that into the 1st of last month. On the 15th, subtracting 15 gives
        // the end of last month and subtracting 14 gives the 1st of this month.
        DateTime dateTime = DateTime.Now.Date;
        DateTime dateTime2 = dateTime.AddDays(-dateTime.Day);
        dateTime = dateTime.AddDays(-dateTime.Day + 1);
        dateTime = dateTime.AddMonths(-1);
        txtOd.SelectedDate = dateTime;
        txtDo.SelectedDate = dateTime2;
    }

    private void DodajPolaDoFormy()
    {
        // If the base layout has no Grid named "Pola", nothing is added at all, including the
        // account group.
        if (!(FindName("Pola") is Grid grid))
        {
            return;
        }
        // Appends one auto row; the new controls sit in rows 4 to 6, and the earlier rows come
        // from the base layout.
        grid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(1.0, GridUnitType.Auto)
        });
        StackPanel stackPanel = new StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        // The radio panel spans columns 1 and 2 of row 4, beside whatever the base layout puts in
        // column 0.
        Grid.SetRow(stackPanel, 4);
        Grid.SetColumn(stackPanel, 1);
        Grid.SetColumnSpan(stackPanel, 2);
        rbMK = new RadioButton
        {
            Content = "MK",
            GroupName = "Format",
            IsChecked = true,
            Margin = new Thickness(0.0, 0.0, 20.0, 0.0)
        };
        // The handler is attached after the IsChecked = true initializer, so building the form
        // raises no Checked event.
        rbMK.Checked += rbMK_CheckedChanged;
        stackPanel.Children.Add(rbMK);
        rbFK = new RadioButton
        {
            Content = "FK",
            GroupName = "Format"
        };
        rbFK.Checked += rbFK_CheckedChanged;
        stackPanel.Children.Add(rbFK);
        grid.Children.Add(stackPanel);
        Label label = new Label
        {
            Content = "Paragony",
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0),
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right
        };
        Grid.SetRow(label, 5);
        Grid.SetColumn(label, 0);
        grid.Children.Add(label);
        // Rows 5 and 6 each pair a right-aligned label in column 0 with a "tak" checkbox in column
        // 1.
        cbParagon = new CheckBox
        {
            Content = "tak",
            IsChecked = true,
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0),
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetRow(cbParagon, 5);
        Grid.SetColumn(cbParagon, 1);
        grid.Children.Add(cbParagon);
        Label label2 = new Label
        {
            Content = "Faktury zakupu",
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0),
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right
        };
        Grid.SetRow(label2, 6);
        Grid.SetColumn(label2, 0);
        grid.Children.Add(label2);
        cbZakupu = new CheckBox
        {
            Content = "tak",
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetRow(cbZakupu, 6);
        Grid.SetColumn(cbZakupu, 1);
        grid.Children.Add(cbZakupu);
        // A second auto row, giving rows 5 and 6 room alongside the one added above.
        grid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(1.0, GridUnitType.Auto)
        });
        // The account group goes into a separate "Glowne" grid; if that grid is missing, gbKonta
        // stays null.
        if (!(FindName("Glowne") is Grid grid2))
        {
            return;
        }
        // Starts collapsed; only PokazanieGrupyKont shows it, when FK is checked.
        gbKonta = new GroupBox
        {
            Header = "Parametry księgowań",
            Margin = new Thickness(15.0, 0.0, 0.0, 0.0),
            Visibility = Visibility.Collapsed
        };
        Grid.SetRow(gbKonta, 0);
        Grid.SetColumn(gbKonta, 1);
        grid2.Children.Add(gbKonta);
        Grid grid3 = new Grid
        {
            Margin = new Thickness(0.0)
        };
        gbKonta.Content = grid3;
        // Ten auto rows, one per label and text box pair, indexed 0 to 9 in the order the pairs
        // are added below.
        for (int i = 0; i < 10; i++)
        {
            grid3.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });
        }
        // Column 0 sizes to the longest label; column 1 takes the remaining width for the boxes.
        grid3.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(1.0, GridUnitType.Auto)
        });
        grid3.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(1.0, GridUnitType.Star)
        });
        Label label3 = new Label
        {
            Content = "Kontrahenci krajowi wpłata",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label3, 0);
        Grid.SetColumn(label3, 0);
        grid3.Children.Add(label3);
        // Only this box has a fixed width; the others stretch across the star column.
        txtkontoFKKontrahentKrajowyWplata = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0),
            Width = 100.0
        };
        Grid.SetRow(txtkontoFKKontrahentKrajowyWplata, 0);
        Grid.SetColumn(txtkontoFKKontrahentKrajowyWplata, 1);
        grid3.Children.Add(txtkontoFKKontrahentKrajowyWplata);
        Label label4 = new Label
        {
            Content = "Kontrahenci krajowi wypłata",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label4, 1);
        Grid.SetColumn(label4, 0);
        grid3.Children.Add(label4);
        txtkontoFKKontrahentKrajowyWyplata = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKKontrahentKrajowyWyplata, 1);
        Grid.SetColumn(txtkontoFKKontrahentKrajowyWyplata, 1);
        grid3.Children.Add(txtkontoFKKontrahentKrajowyWyplata);
        Label label5 = new Label
        {
            Content = "Kontrahenci zagraniczni wpłata",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label5, 2);
        Grid.SetColumn(label5, 0);
        grid3.Children.Add(label5);
        txtkontoFKKontrahentZagranicznyWplata = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKKontrahentZagranicznyWplata, 2);
        Grid.SetColumn(txtkontoFKKontrahentZagranicznyWplata, 1);
        grid3.Children.Add(txtkontoFKKontrahentZagranicznyWplata);
        Label label6 = new Label
        {
            Content = "Kontrahenci zagraniczny wypłata",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label6, 3);
        Grid.SetColumn(label6, 0);
        grid3.Children.Add(label6);
        txtkontoFKKontrahentZagranicznyWyplata = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKKontrahentZagranicznyWyplata, 3);
        Grid.SetColumn(txtkontoFKKontrahentZagranicznyWyplata, 1);
        grid3.Children.Add(txtkontoFKKontrahentZagranicznyWyplata);
        Label label7 = new Label
        {
            Content = "VAT należny",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label7, 4);
        Grid.SetColumn(label7, 0);
        grid3.Children.Add(label7);
        txtkontoFKVatNalezny = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKVatNalezny, 4);
        Grid.SetColumn(txtkontoFKVatNalezny, 1);
        grid3.Children.Add(txtkontoFKVatNalezny);
        Label label8 = new Label
        {
            Content = "VAT należny korekta",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label8, 5);
        Grid.SetColumn(label8, 0);
        grid3.Children.Add(label8);
        txtkontoFKVatNaleznyKorekta = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKVatNaleznyKorekta, 5);
        Grid.SetColumn(txtkontoFKVatNaleznyKorekta, 1);
        grid3.Children.Add(txtkontoFKVatNaleznyKorekta);
        Label label9 = new Label
        {
            Content = "VAT naliczony",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label9, 6);
        Grid.SetColumn(label9, 0);
        grid3.Children.Add(label9);
        txtkontoFKVatNaliczony = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKVatNaliczony, 6);
        Grid.SetColumn(txtkontoFKVatNaliczony, 1);
        grid3.Children.Add(txtkontoFKVatNaliczony);
        Label label10 = new Label
        {
            Content = "VAT naliczony korekta",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label10, 7);
        Grid.SetColumn(label10, 0);
        grid3.Children.Add(label10);
        txtkontoFKVatNaliczonyKorekta = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKVatNaliczonyKorekta, 7);
        Grid.SetColumn(txtkontoFKVatNaliczonyKorekta, 1);
        grid3.Children.Add(txtkontoFKVatNaliczonyKorekta);
        Label label11 = new Label
        {
            Content = "Wartość sprzedaży",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 5.0)
        };
        Grid.SetRow(label11, 8);
        Grid.SetColumn(label11, 0);
        grid3.Children.Add(label11);
        txtkontoFKSprzedaz = new TextBox
        {
            Margin = new Thickness(0.0, 0.0, 0.0, 5.0)
        };
        Grid.SetRow(txtkontoFKSprzedaz, 8);
        Grid.SetColumn(txtkontoFKSprzedaz, 1);
        grid3.Children.Add(txtkontoFKSprzedaz);
        // The last label and its box drop the bottom margin because nothing follows them.
        Label label12 = new Label
        {
            Content = "Rozliczenie zakupu",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0.0, 0.0, 5.0, 0.0)
        };
        Grid.SetRow(label12, 9);
        Grid.SetColumn(label12, 0);
        grid3.Children.Add(label12);
        txtkontoFKRozliczenieZakupu = new TextBox();
        Grid.SetRow(txtkontoFKRozliczenieZakupu, 9);
        Grid.SetColumn(txtkontoFKRozliczenieZakupu, 1);
        grid3.Children.Add(txtkontoFKRozliczenieZakupu);
    }

    protected override void Drukuj(cWydrukTyp typ)
    {
        // Accounts and the FK flag are saved before the dialog opens, so they persist even when
        // the user then cancels.
        ZapiszKontaFK();
        string text = "";
        // A WinForms dialog is used inside this WPF window; ShowDialog here returns a DialogResult
        // rather than a nullable bool.
        System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        // Proposes a timestamped name such as dokumenty_ followed by yyyyMMdd_HHmmss and .txt, so
        // repeated runs get distinct default names.
        saveFileDialog.FileName = "dokumenty_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
        saveFileDialog.Filter = "Format 3.0  | *.txt";
        if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            text = saveFileDialog.FileName.ToString();
        }
        // On cancel text stays empty and nothing is generated.
        if (!string.IsNullOrEmpty(text))
        {
            cFormat3 obj = new cFormat3();
            // Passes the date pickers' displayed Text, not SelectedDate. A null IsChecked on any
            // control counts as false.
            obj.Generuj(text, txtOd.Text, txtDo.Text, cbZakupu.IsChecked.GetValueOrDefault(), cbParagon.IsChecked.GetValueOrDefault(), rbMK.IsChecked.GetValueOrDefault());
        }
    }

    /// <summary>
    /// Loads persisted settings into the controls. FK is chosen only when the parameter
    /// "format3_FK" equals "1"; an empty or other value keeps the MK default set at construction.
    /// </summary>
    private void OdczytanieKontFK()
    {
        if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("format3_FK", 0)) && mDanePodstawowe.mParametry.CzyJest("format3_FK", 0) == "1")
        {
            rbFK.IsChecked = true;
            // Setting rbFK raises its Checked handler, which already shows the account group.
            rbMK.IsChecked = false;
        }
        // The boxes are filled from mDanePodstawowe in both modes, so switching to FK later shows
        // the stored accounts.
        txtkontoFKKontrahentKrajowyWplata.Text = mDanePodstawowe.kontoFKKontrahentKrajowyWplata;
        txtkontoFKKontrahentKrajowyWyplata.Text = mDanePodstawowe.kontoFKKontrahentKrajowyWyplata;
        txtkontoFKKontrahentZagranicznyWplata.Text = mDanePodstawowe.kontoFKKontrahentZagranicznyWplata;
        txtkontoFKKontrahentZagranicznyWyplata.Text = mDanePodstawowe.kontoFKKontrahentZagranicznyWyplata;
        txtkontoFKVatNalezny.Text = mDanePodstawowe.kontoFKVatNalezny;
        txtkontoFKVatNaleznyKorekta.Text = mDanePodstawowe.kontoFKVatNaleznyKorekta;
        txtkontoFKVatNaliczony.Text = mDanePodstawowe.kontoFKVatNaliczony;
        txtkontoFKVatNaliczonyKorekta.Text = mDanePodstawowe.kontoFKVatNaliczonyKorekta;
        txtkontoFKSprzedaz.Text = mDanePodstawowe.kontoFKSprzedaz;
        txtkontoFKRozliczenieZakupu.Text = mDanePodstawowe.kontoFKRozliczenieZakupu;
    }

    /// <summary>
    /// In FK mode this copies all ten boxes into mDanePodstawowe and saves each under a key
    /// matching its field name. In MK mode it only clears "format3_FK", leaving the stored accounts
    /// unchanged.
    /// </summary>
    private void ZapiszKontaFK()
    {
        if (rbFK.IsChecked.GetValueOrDefault())
        {
            mDanePodstawowe.kontoFKKontrahentKrajowyWplata = txtkontoFKKontrahentKrajowyWplata.Text;
            mDanePodstawowe.kontoFKKontrahentKrajowyWyplata = txtkontoFKKontrahentKrajowyWyplata.Text;
            mDanePodstawowe.kontoFKKontrahentZagranicznyWplata = txtkontoFKKontrahentZagranicznyWplata.Text;
            mDanePodstawowe.kontoFKKontrahentZagranicznyWyplata = txtkontoFKKontrahentZagranicznyWyplata.Text;
            mDanePodstawowe.kontoFKVatNalezny = txtkontoFKVatNalezny.Text;
            mDanePodstawowe.kontoFKVatNaleznyKorekta = txtkontoFKVatNaleznyKorekta.Text;
            mDanePodstawowe.kontoFKVatNaliczony = txtkontoFKVatNaliczony.Text;
            mDanePodstawowe.kontoFKVatNaliczonyKorekta = txtkontoFKVatNaliczonyKorekta.Text;
            mDanePodstawowe.kontoFKSprzedaz = txtkontoFKSprzedaz.Text;
            mDanePodstawowe.kontoFKRozliczenieZakupu = txtkontoFKRozliczenieZakupu.Text;
            mDanePodstawowe.mParametry.Zapisz("kontoFKKontrahentKrajowyWplata", mDanePodstawowe.kontoFKKontrahentKrajowyWplata, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKKontrahentKrajowyWyplata", mDanePodstawowe.kontoFKKontrahentKrajowyWyplata, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKKontrahentZagranicznyWplata", mDanePodstawowe.kontoFKKontrahentZagranicznyWplata, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKKontrahentZagranicznyWyplata", mDanePodstawowe.kontoFKKontrahentZagranicznyWyplata, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKVatNalezny", mDanePodstawowe.kontoFKVatNalezny, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKVatNaleznyKorekta", mDanePodstawowe.kontoFKVatNaleznyKorekta, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKVatNaliczony", mDanePodstawowe.kontoFKVatNaliczony, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKVatNaliczonyKorekta", mDanePodstawowe.kontoFKVatNaliczonyKorekta, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKSprzedaz", mDanePodstawowe.kontoFKSprzedaz, 0);
            mDanePodstawowe.mParametry.Zapisz("kontoFKRozliczenieZakupu", mDanePodstawowe.kontoFKRozliczenieZakupu, 0);
            // The flag "1" is what OdczytanieKontFK tests next time to restore FK.
            mDanePodstawowe.mParametry.Zapisz("format3_FK", "1", 0);
        }
        else
        {
            // An empty value makes OdczytanieKontFK fall back to MK; any box edits made in this
            // session are not saved.
            mDanePodstawowe.mParametry.Zapisz("format3_FK", "", 0);
        }
    }

    /// <summary>
    /// Only Checked is subscribed. Because the radios share a group, selecting either one raises
    /// Checked on it, so each switch reaches PokazanieGrupyKont.
    /// </summary>
    private void rbFK_CheckedChanged(object sender, RoutedEventArgs e)
    {
        PokazanieGrupyKont();
    }

    private void rbMK_CheckedChanged(object sender, RoutedEventArgs e)
    {
        PokazanieGrupyKont();
    }

    /// <summary>
    /// Shows the account group only when rbFK is checked; a null IsChecked collapses it. Collapsed,
    /// not Hidden, so the group takes no layout space in MK mode.
    /// </summary>
    private void PokazanieGrupyKont()
    {
        if (rbFK.IsChecked.GetValueOrDefault())
        {
            gbKonta.Visibility = Visibility.Visible;
        }
        else
        {
            gbKonta.Visibility = Visibility.Collapsed;
        }
    }
}
