/*
 * A payment dialog that reads the amount paid, compares it with the amount due shown in lDo, and
 * shows in lPo either what is still owed or the change to give back. Each edit, key release or
 * focus loss in the paid box recalculates, and nazwaFormy is handed to ObslugaFormyWPF on load and
 * on close.
 */
using ZaldeVel.Class;
using ZaldeVel.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZaldeVel.Sprzedaz;

/// <summary>
/// Logika interakcji dla klasy fZaplaconoWPF.xaml
/// </summary>
internal partial class fZaplaconoWPF : Window
{
    fDokument obj;
    private readonly string nazwaFormy = "zap";

    internal fZaplaconoWPF(fDokument o)
    {
        obj = o;
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        ObslugaFormyWPF formyWPF = new ObslugaFormyWPF(this, nazwaFormy);
        formyWPF.OdczytaniePozycji();
        txtZaplacono.Focus();
    }

    private void Window_Closed(object sender, EventArgs e)
    {
        ObslugaFormyWPF formyWPF = new ObslugaFormyWPF(this, nazwaFormy);
        formyWPF.ZapiszPozycji();
    }

    private void txtZaplacono_TextChanged(object sender, TextChangedEventArgs e)
    {
        PrzeliczZaplacono();
    }

    private void txtZaplacono_LostFocus(object sender, RoutedEventArgs e)
    {
        PrzeliczZaplacono();
    }

    private void txtZaplacono_KeyUp(object sender, KeyEventArgs e)
    {
        PrzeliczZaplacono();
    }

    private void PrzeliczZaplacono()
    {
        decimal zaplacono;
        try
        {
            // Text that does not parse as a decimal in the current culture, such as an empty box,
            // counts as zero, so typing never throws.
            zaplacono = Convert.ToDecimal(txtZaplacono.Text);
        }
        catch
        {
            zaplacono = 0;
        }
        decimal doZaplacenia;
        try
        {
            doZaplacenia = Convert.ToDecimal(lDo.Text);
        }
        catch
        {
            doZaplacenia = 0;
        }
        lPo.Text = (doZaplacenia - zaplacono).ToString("0.00");
        // For example, 50.00 due and 70 paid gives -20, so the label switches to change and lPo
        // shows 20.00 rather than -20.00.
        if ((doZaplacenia - zaplacono) < 0)
        {
            lPo.Text = ((-doZaplacenia) + zaplacono).ToString("0.00");
            Label3.Text = "Reszta";
        }
        else
        {
            Label3.Text = "Pozostało do zapłaty";
        }
    }

    private void btZapisz_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void lDo_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // Clicking the amount due copies it into the paid box, which leaves a zero balance.
        txtZaplacono.Text = lDo.Text;
        PrzeliczZaplacono();
    }

    private void Control_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter moves focus to the next control, and marking the key handled stops the focused
        // control from also acting on it.
        if (e.Key == Key.Enter)
        {
            TraversalRequest request = new(FocusNavigationDirection.Next);
            if (Keyboard.FocusedElement is UIElement element)
                element.MoveFocus(request);
            e.Handled = true;
        }
    }
}
