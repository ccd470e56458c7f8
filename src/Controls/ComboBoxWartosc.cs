using System;
using System.Windows.Forms;

/// <summary>
/// ComboBox z listą wartości (np. poziomów cen), w którym można też wpisać własną kwotę.
/// Wpisywanie działa jak w TextBoxWartosc.
/// </summary>
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("ComboBox akceptujący tylko liczby")]
public class ComboBoxWartosc : ComboBox
{
    /// <summary>
    /// Text that is not a decimal becomes 0 on leave.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
        decimal val;
        if (decimal.TryParse(Text, out val) == false)
        {
            Text = "0";
        }
        base.OnLeave(e);
    }

    /// <summary>
    /// Digits and backspace pass; a minus only at the start; the culture's decimal separator
    /// only once; Enter moves to the next control; anything else is dropped.
    /// </summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        System.Globalization.NumberFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

        string chr = e.KeyChar.ToString();

        if (char.IsDigit(chr, 0))
            return;

        //negatywne
        if (SelectionStart == 0 && chr.Equals(info.NegativeSign))
            return;

        //decymalne
        if (Text.IndexOf(info.NumberDecimalSeparator) == -1 && chr == info.NumberDecimalSeparator)
            return;

        if (e.KeyChar == (char)13)
        {
            SendKeys.Send("{TAB}");
            e.Handled = true;
        }

        //paste
        if (e.KeyChar == (char)22 || e.KeyChar == (char)3)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                return;
            }
        }

        if (e.KeyChar == (char)8)
            return;

        e.Handled = true;
    }
}
