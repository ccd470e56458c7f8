/*
 * Shows a multi-select list for a ComboBox: the native drop-down is shrunk to almost nothing and a
 * borderless owned Form holding a CheckedListBox is shown beneath the control instead. Items,
 * checks and display settings all live in that inner list; the combo only exposes them. Ticking an
 * item rebuilds the combo's Text from the checked names and re-raises ItemCheck with the combo as
 * sender. Closing the form, whether by Enter, Escape or losing focus, rebuilds the text again and
 * raises DropDownClosed. Only that close is let through, because the native close is swallowed by
 * type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// ComboBox, którego lista rozwijana jest listą z polami wyboru. Pole tekstowe pokazuje nazwy
/// zaznaczonych pozycji rozdzielone ValueSeparator.
/// </summary>
[ToolboxItem(true)]
[Description("ComboBox z listą wielokrotnego wyboru")]
public class CheckedComboBox : ComboBox
{
    /// <summary>
    /// Okno listy rozwijanej z CheckedListBox.
    /// </summary>
    internal class Dropdown : Form
    {
        private readonly CheckedComboBox ccbParent;
        internal readonly CheckedListBox List;

        public Dropdown(CheckedComboBox ccbParent)
        {
            this.ccbParent = ccbParent;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            List = new CheckedListBox
            {
                BorderStyle = BorderStyle.FixedSingle,
                Dock = DockStyle.Fill,
                FormattingEnabled = true,
                IntegralHeight = false
            };
            // ItemCheck fires before the list updates its state, which is why the handler passes
            // the new value on instead of reading it back.
            List.ItemCheck += List_ItemCheck;
            List.KeyDown += List_KeyDown;
            Controls.Add(List);
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the state changes, so the new state of this item is passed on.
            ccbParent.Text = ccbParent.TekstZaznaczonych(e.Index, e.NewValue == CheckState.Checked);
            ccbParent.ItemCheck?.Invoke(ccbParent, e);
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                Hide();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking anywhere outside the list deactivates the form, so this is what closes the list
        /// on an outside click.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Hide();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // On hide, the text is rebuilt from the final states, and a CCBoxEventArgs is passed
            // so the filter in OnDropDownClosed lets it through.
            if (!Visible)
            {
                ccbParent.Text = ccbParent.TekstZaznaczonych();
                ccbParent.OnDropDownClosed(new CCBoxEventArgs());
            }
        }
    }

    /// <summary>
    /// Odróżnia zamknięcie własnej listy od zamknięcia listy ComboBox.
    /// </summary>
    internal class CCBoxEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Separate Form, not in Controls, so Dispose below must release it explicitly.
    /// </summary>
    private readonly Dropdown dropdown;

    /// <summary>
    /// Raised from the inner list's handler with its args, before the check state changes.
    /// </summary>
    public event ItemCheckEventHandler ItemCheck;

    public CheckedComboBox()
    {
        DrawMode = DrawMode.OwnerDrawVariable;
        // A height of 1 keeps the native list from showing; the own form opened in OnDropDown
        // takes its place.
        DropDownHeight = 1;
        IntegralHeight = false;
        dropdown = new Dropdown(this);
    }

    [DefaultValue(", ")]
    public string ValueSeparator { get; set; } = ", ";

    public bool CheckOnClick
    {
        get { return dropdown.List.CheckOnClick; }
        set { dropdown.List.CheckOnClick = value; }
    }

    public new string DisplayMember
    {
        get { return dropdown.List.DisplayMember; }
        set { dropdown.List.DisplayMember = value; }
    }

    /// <summary>
    /// Hides ComboBox.Items, so the base list stays empty and every index refers to the inner
    /// CheckedListBox.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new CheckedListBox.ObjectCollection Items
    {
        get { return dropdown.List.Items; }
    }

    [Browsable(false)]
    public CheckedListBox.CheckedItemCollection CheckedItems
    {
        get { return dropdown.List.CheckedItems; }
    }

    [Browsable(false)]
    public CheckedListBox.CheckedIndexCollection CheckedIndices
    {
        get { return dropdown.List.CheckedIndices; }
    }

    public bool GetItemChecked(int index)
    {
        return dropdown.List.GetItemChecked(index);
    }

    public void SetItemChecked(int index, bool isChecked)
    {
        dropdown.List.SetItemChecked(index, isChecked);
    }

    /// <summary>
    /// Nazwy zaznaczonych pozycji połączone ValueSeparator.
    /// </summary>
    internal string TekstZaznaczonych(int zmieniony = -1, bool zaznaczony = false)
    {
        string tekst = "";
        for (int i = 0; i < dropdown.List.Items.Count; i++)
        {
            // For the item being changed, the pending state replaces the stored one. For example,
            // with A, B, C where B is checked and C is being ticked, the result is "B, C".
            if (i == zmieniony ? zaznaczony : dropdown.List.GetItemChecked(i))
                tekst += (tekst != "" ? ValueSeparator : "") + dropdown.List.GetItemText(dropdown.List.Items[i]);
        }
        return tekst;
    }

    protected override void OnDropDown(EventArgs e)
    {
        base.OnDropDown(e);
        PokazListe();
    }

    private void PokazListe()
    {
        // Guards against a second Show when OnDropDown and the Down key both fire.
        if (dropdown.Visible)
            return;
        Rectangle rect = RectangleToScreen(ClientRectangle);
        // Row count is capped at MaxDropDownItems and never drops below 1, so an empty list still
        // gets a visible strip. With 12 items, MaxDropDownItems 8 and ItemHeight 15, the height is
        // 15 × 8 + 4 = 124.
        int ile = Math.Max(1, Math.Min(Items.Count, MaxDropDownItems));
        dropdown.Location = new Point(rect.X, rect.Y + Size.Height);
        dropdown.Size = new Size(Size.Width, dropdown.List.ItemHeight * ile + 4);
        dropdown.Show(this);
        dropdown.List.Focus();
    }

    protected override void OnDropDownClosed(EventArgs e)
    {
        // Only the closing of the own list is passed on.
        if (e is CCBoxEventArgs)
            base.OnDropDownClosed(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Down)
        {
            PokazListe();
            // Marked handled before base so the ComboBox does not also move its own selection on
            // Down.
            e.Handled = true;
        }
        base.OnKeyDown(e);
    }

    /// <summary>
    /// The text is built from the ticked items only, so typed characters are dropped (after the
    /// KeyPress handlers, which still see Enter).
    /// </summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        e.Handled = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            dropdown.Dispose();
        base.Dispose(disposing);
    }
}
