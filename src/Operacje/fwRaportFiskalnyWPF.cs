/*
 * Print window for a fiscal report covering a date range. It adds a report-type choice to the
 * inherited "Pola" grid and prefills the previous calendar month. On print it opens the fiscal
 * device, requests the periodic report with the chosen type and the split dates, then closes the
 * device. Errors are shown in a message window.
 */
using System;
using System.Windows;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Operacje;

internal class fwRaportFiskalnyWPF : fWydrukWPF
{
    private System.Windows.Controls.ComboBox cbTyp;
    private System.Windows.Controls.Label label1;

    internal fwRaportFiskalnyWPF()
    {
        Title = "Raport za okres";
        DodajPolaDoFormy();
        DateTime data1;
        DateTime data2;
        data1 = DateTime.Now.Date;
        // With today as 15 March, this gives 15 March minus 15 days, which is the last day of
        // February.
        data2 = data1.AddDays(-data1.Day);
        data1 = data1.AddDays(-data1.Day + 1);
        // Going from 15 March back 14 days gives 1 March, and one month earlier gives 1 February.
        data1 = data1.AddMonths(-1);
        txtOd.SelectedDate = data1;
        txtDo.SelectedDate = data2;
        try
        {
            // Index 1 is the detailed report. The try covers the case where cbTyp was never
            // created because the grid was missing.
            cbTyp.SelectedIndex = 1;
        }
        catch
        {
        }
    }

    private void DodajPolaDoFormy()
    {
        // Szukaj panelu przez nazwę (panel dynamiczny z Pola)
        var panelPola = FindName("Pola") as System.Windows.Controls.Grid;
        // Without the grid, no controls are added and the preview button stays visible.
        if (panelPola == null)
            return;

        // Label dla typu dokumentów
        label1 = new System.Windows.Controls.Label
        {
            Content = "Typy dokumentów",
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(0, 0, 5, 5)
        };
        System.Windows.Controls.Grid.SetRow(label1, 0);
        System.Windows.Controls.Grid.SetColumn(label1, 0);
        panelPola.Children.Add(label1);

        // ComboBox dla typu dokumentów
        cbTyp = new System.Windows.Controls.ComboBox
        {
            Height = 23,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 0, 5)
        };
        cbTyp.Items.Add("skrócony (łączny)");
        cbTyp.Items.Add("szczegółowy");
        System.Windows.Controls.Grid.SetRow(cbTyp, 0);
        System.Windows.Controls.Grid.SetColumn(cbTyp, 1);
        panelPola.Children.Add(cbTyp);

        // Ukryj przycisk Podgląd
        btPodglad.Visibility = Visibility.Collapsed;
    }

    protected override void Drukuj(cWydrukTyp typ)
    {
        // If either date is empty, nothing is printed and no message appears.
        if (txtOd.Text != "" && txtDo.Text != "")
            try
            {
                // Index 0 is the short report, 1 the detailed one, and -1 means nothing is
                // selected.
                var typdok = cbTyp.SelectedIndex;
                // Each date is parsed from the picker text using the current culture, then split
                // into year, month and day.
                var rokOd = Convert.ToInt32(Convert.ToDateTime(txtOd.Text).ToString("yyyy"));
                var miesiacOd = Convert.ToDateTime(txtOd.Text).Month;
                var dzienOd = Convert.ToDateTime(txtOd.Text).Day;
                var rokDo = Convert.ToInt32(Convert.ToDateTime(txtDo.Text).ToString("yyyy"));
                var miesiacDo = Convert.ToDateTime(txtDo.Text).Month;
                var dzienDo = Convert.ToDateTime(txtDo.Text).Day;
                var cFisk = new cWykonajFiskalizacje();
                cFisk.Otwarcie();
                cFisk.RaportOkresowy(typdok, rokOd, miesiacOd, dzienOd, rokDo, miesiacDo, dzienDo);
                // If the report call throws, this close is skipped and the catch shows the error.
                cFisk.Zamkniecie();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
    }
}
