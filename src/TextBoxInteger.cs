using System;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("TextBox akceptujący tylko liczby całkowite")]
public class TextBoxInteger : TextBoxPlaceholder
{
    /// <summary>
    /// Text that is not a whole number becomes 0 on leave.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
        int val;
        if (int.TryParse(Text, out val) == true)
        {
            Text = val.ToString();
        }
        else
        {
            Text = "0";
        }
        base.OnLeave(e);
    }

    /// <summary>
    /// Digits and backspace pass; a minus only at the start; Enter moves to the next control;
    /// anything else is dropped.
    /// </summary>
    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        System.Globalization.NumberFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

        string chr = e.KeyChar.ToString();

        if (char.IsDigit(chr, 0))
            return;

        //negatywne
        if (this.SelectionStart == 0 && chr.Equals(info.NegativeSign))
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

    /// <summary>
    /// Pastes are accepted only when the clipboard holds a whole int, and a signed value only at
    /// the start.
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

            if (val < 0 && this.SelectionStart != 0)
                return;
        }
        base.WndProc(ref m);
    }
}
