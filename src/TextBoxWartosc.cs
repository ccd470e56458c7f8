/*
 * Limits TextBoxPlaceholder input to numbers. Key presses are filtered to digits, one decimal
 * separator, a leading minus sign, backspace and the Ctrl+C or Ctrl+V characters, and Enter moves
 * to the next control. On leave, the text is normalised as a decimal or set to "0". Paste messages
 * are dropped unless the clipboard text parses as an int.
 */
using System;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("TextBox akceptujący tylko liczby")]
public class TextBoxWartosc : TextBoxPlaceholder
{
    protected override void OnLeave(EventArgs e)
    {
        try
        {
            decimal val;
            // "007.50" becomes 7.50 and shows as "7.50", while "" or "abc" becomes "0". The
            // assignment runs through the base Text setter and its Mask.
            if (decimal.TryParse(Text, out val) == true)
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
        // Raises Leave, so the base Leave handler then stores and formats the text set here.
        base.OnLeave(e);
    }

    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
        // Listeners run first; this method then rejects any key that reaches the end.
        base.OnKeyPress(e);
        System.Globalization.NumberFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

        string chr = e.KeyChar.ToString();

        if (char.IsDigit(chr, 0))
            return;

        if ((System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".") &&
        (chr == "."))
        {
            e.Handled = true;
        }

        //negatywne
        if (this.SelectionStart == 0 && chr.Equals(info.NegativeSign))
            return;

        //decymalne
        if (this.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) == -1
            && e.KeyChar == Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            return;

        // Enter is turned into Tab so focus moves to the next control.
        if (e.KeyChar == (char)13)
        {
            SendKeys.Send("{TAB}");
            e.Handled = true;
        }

        //paste
        if (e.KeyChar == (char)22 || e.KeyChar == (char)3)
        {
            // Ctrl+V and Ctrl+C pass only while Control is held down.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                //Evitar doble ingreso para paste del portapapeles
                return;
            }
        }

        if (e.KeyChar == (char)8)
            return;

        // Any other character falls through to here and is swallowed.
        e.Handled = true;
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // WM_PASTE; returning without calling base.WndProc drops the paste. "12.5" fails
        // int.TryParse and is dropped, while "-3" passes only at caret 0.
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

            if (val < 0 && this.SelectionStart != 0)
                return;
        }
        base.WndProc(ref m);
    }

}
