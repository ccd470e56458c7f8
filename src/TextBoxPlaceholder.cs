/*
 * Builds a text box with a placeholder from two TextBoxes docked over each other inside a
 * UserControl. TextBox1 holds the value and TextBox2 holds the placeholder text, and only one of
 * them is visible at a time. Setting Text or leaving the control formats the value through Mask
 * when one is set, and shows TextBox2 whenever the result is empty. Entering the control restores
 * the unformatted value kept in _actualText. Key events from TextBox1 are raised again on the
 * control, so subclasses can filter input by overriding OnKeyPress.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

[ToolboxItem(true)]
[Description("TextBox z obsługą placeholder")]
public class TextBoxPlaceholder : UserControl
{
    private bool _mulitiLine;
    private ScrollBars m_ScrollBars;

    private Font _fontPlaceholder;
    private Color _foreColorPlaceholder;

    //Propiedades propias de este Control
    private RightToLeft m_Linia;
    /// <summary>
    /// The italic control font and the ActiveCaption colour set here are the same fallbacks that
    /// FontPlaceholder and ForeColorPlaceholder use for null and Color.Empty.
    /// </summary>
    public TextBoxPlaceholder()
    {
        //Esta llamada es requerida por el diseñador.
        InitializeComponent();

        TextBox2.Font = new Font(base.Font, FontStyle.Italic);


        TextBox2.ForeColor = SystemColors.ActiveCaption;

        m_BorderStyle = BorderStyle.Fixed3D;
    }

    private Color m_BackColor;

    private BorderStyle m_BorderStyle;

    /// <summary>
    /// Holds the raw value from the Text setter or from Leave, so Enter can put the unmasked number
    /// back for editing.
    /// </summary>
    private object _actualText;
    /// <summary>
    /// A numeric format string applied through double.ToString; null or empty turns formatting off.
    /// </summary>
    private string _mask;

    private RightToLeft mRight;

    private IContainer components;
    private TextBox TextBox1;
    private TextBox TextBox2;

    public string Mask
    {
        get
        {
            return _mask;
        }

        set
        {
            _mask = value;
        }
    }

    public int MaxLength
    {
        get
        {
            return TextBox1.MaxLength;
        }

        set
        {
            // Clamped because TextBox.MaxLength throws on a negative value.
            if ((value < 0))
            {
                value = 0;
            }

            TextBox1.MaxLength = value;
        }
    }

    public HorizontalAlignment TextAlign
    {
        get
        {
            return TextBox1.TextAlign;
        }

        set
        {
            TextBox1.TextAlign = value;
        }
    }

    public BorderStyle BorderStyle
    {
        get
        {
            return m_BorderStyle;
        }

        set
        {
            m_BorderStyle = value;

            TextBox1.BorderStyle = value;
            TextBox2.BorderStyle = value;

            Rozmiar();
        }
    }

    public string Placeholder
    {
        get
        {
            // TextBox2 never keeps focus, because its Enter handler hands focus straight to
            // TextBox1, so this text is only ever displayed.
            return TextBox2.Text;
        }

        set
        {
            TextBox2.Text = value;
        }
    }

    public Color ForeColorPlaceholder
    {
        get
        {
            return _foreColorPlaceholder;
        }

        set
        {
            _foreColorPlaceholder = value;
            TextBox2.ForeColor = value == Color.Empty ? SystemColors.ActiveCaption : value;

            Rozmiar();
        }
    }

    public Font FontPlaceholder
    {
        get
        {
            return _fontPlaceholder;
        }

        set
        {
            _fontPlaceholder = value;
            TextBox2.Font = (value == null) ? new Font(base.Font, FontStyle.Italic) : value;

            Rozmiar();
        }
    }

    public bool Mulitiline
    {
        get
        {
            return _mulitiLine;
        }

        set
        {
            _mulitiLine = value;

            TextBox1.Multiline = value;
            TextBox2.Multiline = value;
        }
    }

    public ScrollBars ScrollBars
    {
        get
        {
            return m_ScrollBars;
        }

        set
        {
            m_ScrollBars = value;

            TextBox1.ScrollBars = value;
            TextBox2.ScrollBars = value;
        }
    }

    public override string Text
    {
        get
        {
            // Returns the formatted display text, not _actualText.
            return TextBox1.Text ?? string.Empty;
        }

        set
        {
            string textValue = value ?? string.Empty;
            _actualText = value ?? string.Empty;

            // With mask "0.00", the value 3.5 shows as 3.50 in the current culture. Text that does
            // not convert, such as "abc" or "", shows 0.00, so with a mask set the placeholder
            // never appears.
            if (!string.IsNullOrEmpty(_mask))
            {
                try
                {
                    textValue = Convert.ToDouble(_actualText).ToString(_mask);
                }
                catch
                {
                    textValue = Convert.ToDouble("0").ToString(_mask);
                }
            }

            TextBox1.Text = textValue;
            // Visibility follows the final text: empty text shows the placeholder box.
            if (string.IsNullOrEmpty(TextBox1.Text))
            {
                TextBox1.Visible = false;
                TextBox2.Visible = true;
            }
            else
            {
                TextBox1.Visible = true;
                TextBox2.Visible = false;
            }
        }
    }
    private void TextBoxPlaceholder_Resize(object sender, EventArgs e)
    {
        Rozmiar();
    }

    /// <summary>
    /// A single-line control is held to TextBox1's height so that both docked boxes fill it
    /// exactly. A multiline control keeps whatever height it is given.
    /// </summary>
    private void Rozmiar()
    {
        if (!_mulitiLine)
        {
            Height = TextBox1.Height;
        }
    }

    private void TextBoxPlaceholder_FontChanged(object sender, EventArgs e)
    {
        // Only TextBox1 follows the control font. TextBox2 keeps the font from the constructor or
        // from FontPlaceholder.
        TextBox1.Font = this.Font;
    }

    private void TextBoxPlaceholder_ForeColorChanged(object sender, EventArgs e)
    {
        TextBox1.ForeColor = this.ForeColor;
    }

    /// <summary>
    /// Drops the masked display and edits the stored raw value. Convert.ToString turns a still-null
    /// _actualText into "".
    /// </summary>
    private void TextBoxPlaceholder_Enter(object sender, EventArgs e)
    {
        TextBox1.Visible = true;
        TextBox2.Visible = false;

        TextBox1.Text = Convert.ToString(_actualText);
        TextBox1.Focus();
    }

    /// <summary>
    /// Saves what was typed as the new raw value and formats it as the Text setter does. It
    /// switches to the placeholder only on empty text, because Enter has already made TextBox1
    /// visible.
    /// </summary>
    private void TextBoxPlaceholder_Leave(object sender, EventArgs e)
    {
        _actualText = TextBox1.Text;
        string textValue = Convert.ToString(_actualText);
        if (!string.IsNullOrEmpty(_mask))
        {
            try
            {
                textValue = Convert.ToDouble(_actualText).ToString(_mask);
            }
            catch
            {
                textValue = Convert.ToDouble("0").ToString(_mask);
            }
        }
        TextBox1.Text = textValue;
        if (TextBox1.Text == "")
        {
            TextBox1.Visible = false;
            TextBox2.Visible = true;
        }

    }

    /// <summary>
    /// The getter returns the stored field, and InitializeComponent sets it to SystemColors.Window
    /// so that both boxes start with that colour.
    /// </summary>
    public override Color BackColor
    {
        get
        {
            return m_BackColor;
        }

        set
        {
            m_BackColor = value;

            TextBox1.BackColor = value;
            TextBox2.BackColor = value;

            Rozmiar();
        }
    }

    private void TextBox2_Enter(object sender, EventArgs e)
    {
        TextBox1.Visible = true;
        TextBox2.Visible = false;
        TextBox1.Focus();
    }

    private void TextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // Typing must show the value box if the placeholder is still up.
        if (TextBox2.Visible)
        {
            TextBox1.Visible = true;
            TextBox2.Visible = false;
        }

        // Passes the same event args on, so an override that sets Handled also stops the key from
        // reaching TextBox1.
        OnKeyPress(e);
    }
    private void TextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        OnKeyDown(e);
    }

    private void TextBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        OnKeyUp(e);
    }

    private void TextBoxPlaceholder_EnabledChanged(object sender, EventArgs e)
    {
        if (base.Enabled == false)
        {
            TextBox1.Enabled = false;
            TextBox2.Enabled = false;
        }
        else
        {
            TextBox1.Enabled = true;
            TextBox2.Enabled = true;
        }
    }

    public override RightToLeft RightToLeft
    {
        get
        {
            return mRight;
        }
        set
        {
            // Inherit is stored as No, and only TextBox1 receives the setting.
            if ((int)value == (int)RightToLeft.Inherit)
                value = RightToLeft.No;

            mRight = value;
            TextBox1.RightToLeft = value;
        }
    }

    /// <summary>
    /// Subclasses read this to check the caret position in TextBox1.
    /// </summary>
    public int SelectionStart
    {
        get
        {
            return TextBox1.SelectionStart;
        }
        set
        {
            TextBox1.SelectionStart = Convert.ToInt32(value);
        }
    }

    public int SelectionLength
    {
        get
        {
            return TextBox1.SelectionLength;
        }
        set
        {
            TextBox1.SelectionLength = Convert.ToInt32(value);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both boxes have TabStop false, so tabbing stops at the UserControl, and its Enter handler
    /// moves focus into TextBox1.
    /// </summary>
    private void InitializeComponent()
    {
        TextBox1 = new TextBox();
        TextBox2 = new TextBox();
        SuspendLayout();

        TextBox1.Dock = DockStyle.Fill;
        TextBox1.Location = new Point(0, 0);
        TextBox1.Name = "TextBox1";
        TextBox1.Size = new Size(140, 23);
        TextBox1.TabIndex = 0;
        TextBox1.TabStop = false;
        TextBox1.KeyDown += new KeyEventHandler(TextBox1_KeyDown);
        TextBox1.KeyPress += new KeyPressEventHandler(TextBox1_KeyPress);
        TextBox1.KeyUp += new KeyEventHandler(TextBox1_KeyUp);

        TextBox2.Dock = DockStyle.Fill;
        TextBox2.Location = new Point(0, 0);
        TextBox2.Name = "TextBox2";
        TextBox2.Size = new Size(140, 23);
        TextBox2.TabIndex = 0;
        TextBox2.TabStop = false;
        TextBox2.Enter += new EventHandler(TextBox2_Enter);

        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Window;
        Controls.Add(TextBox2);
        Controls.Add(TextBox1);
        Name = "TextBoxPlaceholder";
        Size = new Size(140, 24);
        EnabledChanged += new EventHandler(TextBoxPlaceholder_EnabledChanged);
        FontChanged += new EventHandler(TextBoxPlaceholder_FontChanged);
        ForeColorChanged += new EventHandler(TextBoxPlaceholder_ForeColorChanged);
        Enter += new EventHandler(TextBoxPlaceholder_Enter);
        Leave += new EventHandler(TextBoxPlaceholder_Leave);
        Resize += new EventHandler(TextBoxPlaceholder_Resize);
        ResumeLayout(false);
        PerformLayout();
    }
}
