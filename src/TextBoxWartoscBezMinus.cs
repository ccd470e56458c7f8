/*
 * Accepts only non-negative numbers, with the same key, Enter and paste handling as the signed
 * numeric box. A minus sign is always rejected, a typed dot becomes the culture's decimal
 * separator, negative text becomes "0" on leave, and a paste goes through only if it is a
 * non-negative int.
 */
using System;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("TextBox akceptujący tylko liczby  bez wartości ujemnych")]
public class TextBoxWartoscBezMinus : TextBoxPlaceholder
{
    /// <summary>
    /// Any text that is not a decimal of at least 0 becomes 0 on leave, as in TextBoxIntegerBezMinus.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
        try
        {
            decimal val;
            // decimal keeps its scale, so "1.20" stays "1.20"; "-2.5" parses but fails the check.
            if (decimal.TryParse(Text, out val) == true && val >= 0)
            {
                Text = val.ToString();
            }
            else
            {
                Text = "0";
            }
        }
        catch
        {
            Text = "0";
        }
        base.OnLeave(e);
    }

    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
        // Listeners see the key first; keys that reach the end are rejected.
        base.OnKeyPress(e);
        System.Globalization.NumberFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

        string chr = e.KeyChar.ToString();

        if (char.IsDigit(chr, 0))
            return;

        // A dot is taken as the decimal separator where the separator is not a dot.
        if ((System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".") &&
        (chr == "."))
        {
            // In a comma culture, a dot typed into "12" becomes "12,", but a dot typed into "12,5"
            // is swallowed.
            if (this.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) == -1)
                e.KeyChar = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            else
                e.Handled = true;
            return;
        }

        //negatywne
        if (this.SelectionStart == 0 && chr.Equals(info.NegativeSign))
        {
            // Unlike the signed box, a leading minus is refused.
            e.Handled = true;
            return;
        }

        //decymalne
        if (this.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) == -1
            && e.KeyChar == Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            return;

        // A minus at any other position is refused as well.
        if (e.KeyChar == '-')
        {
            e.Handled = true;
        }

        // Enter is sent on as Tab so focus moves to the next control.
        if (e.KeyChar == (char)13)
        {
            SendKeys.Send("{TAB}");
            e.Handled = true;
        }

        //paste
        if (e.KeyChar == (char)22 || e.KeyChar == (char)3)
        {
            // The Ctrl+V and Ctrl+C characters pass only while Control is held.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                //Evitar doble ingreso para paste del portapapeles
                return;
            }
        }

        if (e.KeyChar == (char)8)
            return;

        // Everything not accepted above ends here and is swallowed.
        e.Handled = true;
    }

    /// <summary>
    /// The paste check matches TextBoxIntegerBezMinus: only whole ints of at least 0.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        if (m.Msg == 0x302)
        {
            //Checking paste
            string txt = Clipboard.GetText();

            if (string.IsNullOrEmpty(txt))
                return;

            if (txt.IndexOf('+') >= 0 && this.SelectionStart != 0)
                return;

            int val;
            if (!int.TryParse(txt, out val))
                return;

            // Rejects a negative int at any caret position, so "-3" is dropped even at position 0.
            if (val < 0)
                return;
        }
        base.WndProc(ref m);
    }
}
