/*
 * A WPF user control wraps an inner TextBox (textBoxValue) and a placeholder element
 * (textBoxPlaceholder) so that only non-negative whole numbers can be typed. Digits pass
 * PreviewTextInput, and minus and comma keys are swallowed in PreviewKeyDown. The Text dependency
 * property and the inner box are copied into each other, with _actualText holding the latest value
 * passed between them. Every edit flows from the inner box into Text, and leaving focus normalises
 * the text to a parsed non-negative integer or "0". The inner box's TextChanged, LostFocus,
 * KeyDown and KeyUp are re-raised as this control's own bubbling routed events, so outside
 * handlers see this control as the source.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ZaldeVel.Controls
{
    [Description("TextBox akceptujący tylko liczby")]
    public partial class TextBoxIntegerBezMinusWPF : UserControl
    {
        #region Events

        /// <summary>
        /// Subscribers attach to this class's own TextChangedEvent, which TextBoxValue_TextChanged
        /// raises after each edit of the inner box; the arguments carry no change details.
        /// </summary>
        public event TextChangedEventHandler TextChanged
        {
            add { this.AddHandler(TextChangedEvent, value); }
            remove { this.RemoveHandler(TextChangedEvent, value); }
        }

        /// <summary>
        /// Uses the inherited name, so code subscribing through this type gets the class's own
        /// LostFocusEvent, raised only after TextBoxValue_LostFocus has normalised the number, so
        /// handlers read the final Text.
        /// </summary>
        public event RoutedEventHandler LostFocus
        {
            add { this.AddHandler(LostFocusEvent, value); }
            remove { this.RemoveHandler(LostFocusEvent, value); }
        }

        /// <summary>
        /// TextBoxValue_KeyUp re-raises every key released in the inner box through this event.
        /// </summary>
        public event KeyEventHandler KeyUp
        {
            add { this.AddHandler(KeyUpEvent, value); }
            remove { this.RemoveHandler(KeyUpEvent, value); }
        }

        /// <summary>
        /// Receives keys re-raised from TextBoxValue_PreviewKeyDown; minus, Subtract, comma and
        /// Ctrl+C, Ctrl+V, Ctrl+X never arrive here.
        /// </summary>
        public event KeyEventHandler KeyDown
        {
            add { this.AddHandler(KeyDownEvent, value); }
            remove { this.RemoveHandler(KeyDownEvent, value); }
        }

        // Deklaracje eventów routed
        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(TextChangedEventHandler), typeof(TextBoxIntegerBezMinusWPF));
        /// <summary>
        /// These are registered under the same names as the UIElement events but owned by this
        /// type, so they are separate routed events that bubble up from this control.
        /// </summary>
        public static readonly RoutedEvent LostFocusEvent = EventManager.RegisterRoutedEvent("LostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxIntegerBezMinusWPF));
        public static readonly RoutedEvent KeyUpEvent = EventManager.RegisterRoutedEvent("KeyUp", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(TextBoxIntegerBezMinusWPF));
        public static readonly RoutedEvent KeyDownEvent = EventManager.RegisterRoutedEvent("KeyDown", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(TextBoxIntegerBezMinusWPF));

        #endregion Events

        #region Fields

        // Dependency Properties
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TextBoxIntegerBezMinusWPF),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChanged));

        /// <summary>
        /// The placeholder text shows only while the inner box is empty and unfocused; see
        /// UpdatePlaceholderVisibility.
        /// </summary>
        public static readonly DependencyProperty PlaceholderProperty =
            DependencyProperty.Register("Placeholder", typeof(string), typeof(TextBoxIntegerBezMinusWPF),
                new PropertyMetadata(string.Empty, OnPlaceholderChanged));

        /// <summary>
        /// Forwarded to the inner box, where the default 0 means no length limit; a limit caps the
        /// number of characters, not the numeric range.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(TextBoxIntegerBezMinusWPF),
                new PropertyMetadata(0, OnMaxLengthChanged));

        /// <summary>
        /// Applied to both the inner box and the placeholder so that the hint lines up with the
        /// typed digits.
        /// </summary>
        public static readonly DependencyProperty TextAlignmentProperty =
            DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBoxIntegerBezMinusWPF),
                new PropertyMetadata(TextAlignment.Left, OnTextAlignmentChanged));

        private string _placeholder = string.Empty;
        private string _actualText = string.Empty;

        #endregion Fields

        #region Constructors

        public TextBoxIntegerBezMinusWPF()
        {
            // InitializeComponent must run first because it creates textBoxValue and
            // textBoxPlaceholder, which UpdatePlaceholderVisibility reads.
            InitializeComponent();
            UpdatePlaceholderVisibility();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Binds two-way by default, so the values written in TextChanged and LostFocus flow back
        /// to a bound source; setting it from outside runs OnTextPropertyChanged, which copies the
        /// value into the inner box.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        #endregion Properties

        #region Property Change Handlers

        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxIntegerBezMinusWPF control)
            {
                // Null becomes empty. When this callback comes from TextBoxValue_TextChanged, the
                // inner box already holds the same string, so assigning it again changes nothing
                // and the round trip stops.
                control._actualText = e.NewValue?.ToString() ?? string.Empty;
                control.textBoxValue.Text = control._actualText;
                control.UpdatePlaceholderVisibility();
            }
        }

        private static void OnPlaceholderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxIntegerBezMinusWPF control)
            {
                control._placeholder = e.NewValue?.ToString() ?? string.Empty;
                control.textBoxPlaceholder.Text = control._placeholder;
                control.UpdatePlaceholderVisibility();
            }
        }

        private static void OnMaxLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxIntegerBezMinusWPF control)
            {
                control.textBoxValue.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnTextAlignmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxIntegerBezMinusWPF control)
            {
                control.textBoxValue.TextAlignment = (TextAlignment)e.NewValue;
                control.textBoxPlaceholder.TextAlignment = (TextAlignment)e.NewValue;
            }
        }

        #endregion Property Change Handlers

        #region Private Event Handlers

        private void TextBoxValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            _ = CultureInfo.CurrentCulture.NumberFormat;
            string digit = e.Text;

            // Only the first character of the composed text is tested, so letters, dots and minus
            // signs are marked handled and never reach the box. char.IsDigit also accepts
            // non-ASCII decimal digits, which int.TryParse on leave rejects, so such text ends as
            // "0".
            if (char.IsDigit(digit, 0))
            {
                e.Handled = false;
                return;
            }

            e.Handled = true;
        }

        private void TextBoxValue_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handling the minus keys at key level keeps the sign from ever being typed, and also
            // keeps these keys out of the re-raised KeyDown.
            if (e.Key == Key.OemMinus || e.Key == Key.Subtract)
            {
                e.Handled = true;
                return;
            }

            // A comma would also fail PreviewTextInput, but handling it here keeps it out of
            // KeyDown as well.
            if (e.Key == Key.OemComma)
            {
                e.Handled = true;
                return;
            }

            // Enter moves focus to the next element, wrapping at the end, which triggers LostFocus
            // and its normalisation. There is no return, so Enter is still re-raised as KeyDown
            // below.
            if (e.Key == Key.Enter)
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next)
                {
                    Wrapped = true
                };
                ((Control)sender).MoveFocus(request);
                e.Handled = true;
            }

            // Ctrl+C/V/X go straight back to the TextBox and are not re-raised as KeyDown. A paste
            // is only checked when focus leaves, where anything that does not parse or is negative
            // becomes "0".
            if (e.Key == Key.C || e.Key == Key.V || e.Key == Key.X)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    e.Handled = false;
                    return;
                }
            }

            // The copy carries only the key; it gets timestamp 0 and this control's presentation
            // source, and it does not inherit the original's Handled state.
            var x = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key)
            {
                RoutedEvent = KeyDownEvent
            };

            RaiseEvent(x);
        }

        /// <summary>
        /// Normalises on leave: "007" becomes "7", while empty, non-numeric, negative or out-of-range
        /// text (e.g. "99999999999") becomes "0". The order is inner box, then Text, then placeholder
        /// state, then the public LostFocus.
        /// </summary>
        private void TextBoxValue_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses current-culture parsing; a pasted negative such as "-5" parses but is
                // turned into "0" below, as typing it is blocked.
                if (int.TryParse(textBoxValue.Text, out int parsedValue) && parsedValue >= 0)
                {
                    _actualText = parsedValue.ToString();
                    textBoxValue.Text = _actualText;
                }
                else
                {
                    _actualText = "0";
                    textBoxValue.Text = "0";
                }

                Text = _actualText;
                UpdatePlaceholderVisibility();
            }
            catch
            {
                // If anything in the try throws, every copy of the value is forced to "0" so that
                // the inner box, _actualText and Text still agree.
                _actualText = "0";
                textBoxValue.Text = "0";
                Text = "0";
                UpdatePlaceholderVisibility();
            }

            // Raised after both paths, so subscribers are notified even when the text was replaced
            // by "0".
            RaiseEvent(new RoutedEventArgs(LostFocusEvent, this));
        }

        private void TextBoxValue_GotFocus(object sender, RoutedEventArgs e)
        {
            // The placeholder hides as soon as the box gets focus, even while it is empty. Since
            // leaving always writes a number, it shows again only after Text is set to empty from
            // outside.
            textBoxValue.Visibility = Visibility.Visible;
            textBoxPlaceholder.Visibility = Visibility.Collapsed;
        }

        private void TextBoxValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release is forwarded, including Enter and the minus and comma keys that
            // PreviewKeyDown blocked.
            var eventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key)
            {
                RoutedEvent = KeyUpEvent
            };
            RaiseEvent(eventArgs);
        }

        private void TextBoxValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdatePlaceholderVisibility();

            // An empty inner box is not copied into Text, so clearing all digits leaves Text at
            // its previous value until LostFocus turns it into "0". Example: delete "42"
            // completely and Text still reads "42" while focus stays.
            if (!string.IsNullOrEmpty(textBoxValue.Text))
            {
                _actualText = textBoxValue.Text;
                Text = _actualText;
            }

            // Raised after every change, even when Text was not updated; UndoAction.None is used
            // because the original change details are not passed on.
            var changeArgs = new TextChangedEventArgs(TextChangedEvent, UndoAction.None);
            RaiseEvent(changeArgs);
        }

        #endregion Private Event Handlers

        #region Placeholder Handling

        private void UpdatePlaceholderVisibility()
        {
            // The placeholder shows only for an empty, unfocused box; both branches leave the
            // value box visible.
            bool shouldShowPlaceholder = string.IsNullOrEmpty(textBoxValue.Text) && !textBoxValue.IsFocused;

            if (shouldShowPlaceholder)
            {
                textBoxValue.Visibility = Visibility.Visible;
                // Turning off hit testing means the placeholder takes no mouse input.
                textBoxPlaceholder.IsHitTestVisible = false;
                textBoxPlaceholder.Visibility = Visibility.Visible;
            }
            else
            {
                textBoxValue.Visibility = Visibility.Visible;
                textBoxPlaceholder.Visibility = Visibility.Collapsed;
            }
        }

        #endregion Placeholder Handling
    }
}
