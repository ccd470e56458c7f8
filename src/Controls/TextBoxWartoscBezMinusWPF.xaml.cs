using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using System.Windows.Threading;

namespace ZaldeVel.Controls
{
    /// <summary>
    /// TextBox przeznaczony do wpisywania wartości liczbowych
    /// </summary>
    [System.ComponentModel.Description("TextBox akceptujący tylko liczby")]
    public partial class TextBoxWartoscBezMinusWPF : UserControl
    {
        #region Właściwości

        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(TextChangedEventHandler), typeof(TextBoxWartoscBezMinusWPF));
        public event TextChangedEventHandler TextChanged
        {
            add { AddHandler(TextChangedEvent, value); }
            remove { RemoveHandler(TextChangedEvent, value); }
        }

        public static readonly RoutedEvent LostFocusEvent = EventManager.RegisterRoutedEvent("LostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxWartoscBezMinusWPF));
        public event RoutedEventHandler LostFocus
        {
            add { AddHandler(LostFocusEvent, value); }
            remove { RemoveHandler(LostFocusEvent, value); }
        }

        public static readonly RoutedEvent KeyUpEvent = EventManager.RegisterRoutedEvent("KeyUp", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(TextBoxWartoscBezMinusWPF));
        public event KeyEventHandler KeyUp
        {
            add { AddHandler(KeyUpEvent, value); }
            remove { RemoveHandler(KeyUpEvent, value); }
        }

        public static readonly RoutedEvent KeyDownEvent = EventManager.RegisterRoutedEvent("KeyDown", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(TextBoxWartoscBezMinusWPF));
        public event KeyEventHandler KeyDown
        {
            add { AddHandler(KeyDownEvent, value); }
            remove { RemoveHandler(KeyDownEvent, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(TextBoxWartoscBezMinusWPF),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChanged));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty PlaceholderProperty =
            DependencyProperty.Register(nameof(Placeholder), typeof(string), typeof(TextBoxWartoscBezMinusWPF),
                new PropertyMetadata(string.Empty, OnPlaceholderChanged));

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register(nameof(MaxLength), typeof(int), typeof(TextBoxWartoscBezMinusWPF),
                new PropertyMetadata(0, OnMaxLengthChanged));

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public static readonly DependencyProperty TextAlignmentProperty =
            DependencyProperty.Register(nameof(TextAlignment), typeof(TextAlignment), typeof(TextBoxWartoscBezMinusWPF),
                new PropertyMetadata(TextAlignment.Left, OnTextAlignmentChanged));

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        #endregion

        #region Zmienne

        private string _placeholder = string.Empty;
        private string _actualText = string.Empty;

        #endregion

        #region Konstruktor

        public TextBoxWartoscBezMinusWPF()
        {
            InitializeComponent();
            UpdatePlaceholderVisibility();
        }

        #endregion

        #region Obsługa właściwości zależnych

        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxWartoscBezMinusWPF control)
            {
                control._actualText = e.NewValue?.ToString() ?? string.Empty;
                control.textBoxValue.Text = control._actualText;
                control.UpdatePlaceholderVisibility();
            }
        }

        private static void OnPlaceholderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxWartoscBezMinusWPF control)
            {
                control._placeholder = e.NewValue?.ToString() ?? string.Empty;
                control.textBoxPlaceholder.Text = control._placeholder;
                control.UpdatePlaceholderVisibility();
            }
        }

        private static void OnMaxLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxWartoscBezMinusWPF control)
            {
                control.textBoxValue.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnTextAlignmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBoxWartoscBezMinusWPF control)
            {
                control.textBoxValue.TextAlignment = (TextAlignment)e.NewValue;
                control.textBoxPlaceholder.TextAlignment = (TextAlignment)e.NewValue;
            }
        }

        #endregion

        #region Obsługa zdarzeń

        private void TextBoxValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            System.Globalization.NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string input_char = e.Text;

            // Sprawdź czy wejście jest cyfrą
            if (Char.IsDigit(input_char, 0))
            {
                e.Handled = false;
                return;
            }
            // Sprawdź czy wejście to separator ułamków dziesiętnych
            else if (input_char == numberFormatInfo.NumberDecimalSeparator)
            {
                if (textBoxValue.Text.IndexOf(numberFormatInfo.NumberDecimalSeparator) == -1)
                {
                    e.Handled = false;
                    return;
                }
            }

            // Zablokuj wszystkie inne znaki
            e.Handled = true;
        }

        private void TextBoxValue_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Obsługa klawiszy minus (zablokuj)
            if (e.Key == Key.OemMinus || e.Key == Key.Subtract)
            {
                e.Handled = true;
                return;
            }

            // Obsługa klawisza ENTER
            if (e.Key == Key.Enter)
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                tRequest.Wrapped = true;
                ((Control)sender).MoveFocus(tRequest);
                e.Handled = true;
            }

            // Kombinacje klawiszy Ctrl+C, Ctrl+V, Ctrl+X
            if ((e.Key == Key.C || e.Key == Key.V || e.Key == Key.X))
            {
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    // Nie blokuj zdarzenia dla kombinacji klawiszy Ctrl+C, Ctrl+V, Ctrl+X
                    e.Handled = false;
                    return;
                }
            }

            // Ustaw RoutedEvent z poprzedniego eventu jako KeyDown
            KeyEventArgs newEventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key);
            newEventArgs.RoutedEvent = TextBoxWartoscBezMinusWPF.KeyDownEvent;
            RaiseEvent(newEventArgs);
        }

        private void TextBoxValue_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sprawdź poprawność i sformatuj wartość (wklejona wartość ujemna daje zero)
                if (decimal.TryParse(textBoxValue.Text, out decimal value) && value >= 0)
                {
                    _actualText = value.ToString();
                    textBoxValue.Text = _actualText;
                }
                else
                {
                    _actualText = "0";
                    textBoxValue.Text = "0";
                }

                // Zaktualizuj właściwość Text
                Text = _actualText;
                UpdatePlaceholderVisibility();
            }
            catch
            {
                // Wystąpił błąd - przypisz zero
                _actualText = "0";
                textBoxValue.Text = "0";
                Text = "0";
                UpdatePlaceholderVisibility();
            }

            // Wywołaj zdarzenie LostFocus
            RaiseEvent(new RoutedEventArgs(TextBoxWartoscBezMinusWPF.LostFocusEvent, this));
        }

        private void TextBoxValue_GotFocus(object sender, RoutedEventArgs e)
        {
            textBoxValue.Visibility = Visibility.Visible;
            textBoxPlaceholder.Visibility = Visibility.Collapsed;
        }

        private void TextBoxValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Ustaw RoutedEvent z poprzedniego eventu jako KeyUp
            KeyEventArgs newEventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key);
            newEventArgs.RoutedEvent = TextBoxWartoscBezMinusWPF.KeyUpEvent;
            RaiseEvent(newEventArgs);
        }

        private void TextBoxValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdatePlaceholderVisibility();

            // Aktualizuj właściwość Text na każdą zmianę w polu tekstowym
            if (!string.IsNullOrEmpty(textBoxValue.Text))
            {
                _actualText = textBoxValue.Text;
                Text = _actualText;
            }

            RaiseEvent(new TextChangedEventArgs(TextBoxWartoscBezMinusWPF.TextChangedEvent, UndoAction.None));
        }

        #endregion

        #region Metody pomocnicze

        private void UpdatePlaceholderVisibility()
        {
            // Pokaż placeholder tylko, gdy pole tekstowe jest puste i nie ma fokusa
            if (string.IsNullOrEmpty(textBoxValue.Text) && !textBoxValue.IsFocused)
            {
                textBoxValue.Visibility = Visibility.Visible;
                textBoxPlaceholder.IsHitTestVisible = false;
                textBoxPlaceholder.Visibility = Visibility.Visible;
            }
            else
            {
                textBoxValue.Visibility = Visibility.Visible;
                textBoxPlaceholder.Visibility = Visibility.Collapsed;
            }
        }

        #endregion
    }
}
