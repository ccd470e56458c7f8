/*
 * Shows a modal text prompt built in code, with every position and size multiplied by factor so
 * the layout follows the current scaling. The starting text comes in through value, and the box's
 * text is written back to value after the dialog closes, whichever button closed it, so callers
 * tell OK from Cancel only by the returned DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel
{
    class Tmp
    {
        public static DialogResult InputBox(string title, string promptText, ref string value, float factor)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds((int)(9 * factor), (int)(20 * factor), (int)(372 * factor), (int)(13 * factor));
            textBox.SetBounds((int)(12 * factor), (int)(36 * factor), (int)(372 * factor), (int)(20 * factor));
            buttonOk.SetBounds((int)(228 * factor), (int)(72 * factor), (int)(75 * factor), (int)(23 * factor));
            buttonCancel.SetBounds((int)(309 * factor), (int)(72 * factor), (int)(75 * factor), (int)(23 * factor));

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size((int)(396 * factor), (int)(107 * factor));
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Controls are added before this widening so the anchored text box stretches and the
            // buttons slide right with the edge. The width is at least 300*factor, or wide enough
            // for the auto-sized prompt: with factor 1 and a label ending at 509, the width
            // becomes 519.
            form.ClientSize = new Size(System.Math.Max((int)(300 * factor), label.Right + (int)(10 * factor)), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }
    }
}
