/*
 * Wraps a WPF DatePicker named datePicker so that a date can be typed in loose forms and then
 * committed into the bindable SelectedDate property. When the picker loads, its inner TextBox is
 * found and hooked. Typed characters are limited to digits and separators, and dashes and periods
 * are turned into the culture's separator as the user types. On Enter or lost focus, the text is
 * parsed by culture parsing, then exact formats, then day or day-month fallbacks. All handlers
 * share the _isUpdating flag, so a value this control pushes between the outer property, the inner
 * picker and the text box is not copied back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Input;

namespace ZaldeVel.Controls
{
    public partial class DatePickerWPF : UserControl
    {
        /// <summary>
        /// Two-way by default, so a binding receives dates committed from the text box; the change
        /// callback pushes outside assignments into the inner picker.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register(
                nameof(SelectedDate),
                typeof(DateTime?),
                typeof(DatePickerWPF),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSelectedDateChanged));

        /// <summary>
        /// Read once in the constructor from the current culture and used as the one separator for
        /// filtering, normalizing and parsing.
        /// </summary>
        private string _dateSeparator;
        /// <summary>
        /// Set while this control writes a value itself, so the handlers that would copy that value
        /// back the other way skip it.
        /// </summary>
        private bool _isUpdating;
        /// <summary>
        /// Stays null until the inner picker has loaded and a TextBox is found in its template;
        /// every member that reads it checks for null first.
        /// </summary>
        private System.Windows.Controls.TextBox _textBox;

        public DatePickerWPF()
        {
            InitializeComponent();
            _dateSeparator = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            // The hooks are attached on Loaded because the template TextBox is not in the visual
            // tree before the picker loads.
            datePicker.Loaded += DatePicker_Loaded;
        }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DatePickerWPF picker && !picker._isUpdating)
            {
                // Only outside assignments reach here; when this control set SelectedDate itself,
                // the guard is on and the inner picker already holds the value.
                picker.datePicker.SelectedDate = (DateTime?)e.NewValue;
            }
        }

        private void DatePicker_Loaded(object sender, RoutedEventArgs e)
        {
            // The search is depth-first, so the first TextBox in the picker's template is the one
            // hooked; if none is found, only the selection sync below is attached.
            _textBox = FindVisualChild<System.Windows.Controls.TextBox>(datePicker);
            if (_textBox != null)
            {
                _textBox.MaxLength = 10;
                _textBox.PreviewTextInput += TextBox_PreviewTextInput;
                _textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
                _textBox.LostFocus += TextBox_LostFocus;
                _textBox.TextChanged += TextBox_TextChanged;
            }

            // Attached whether or not a text box was found, so dates picked from the calendar
            // still reach SelectedDate.
            datePicker.SelectedDateChanged += DatePicker_SelectedDateChanged;
        }

        private void DatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_isUpdating)
            {
                // Setting the property raises OnSelectedDateChanged, and the flag keeps it from
                // writing the same value back to datePicker.
                _isUpdating = true;
                SelectedDate = datePicker.SelectedDate;
                _isUpdating = false;
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The input is marked handled, and so never reaches the box, when it is empty or has
            // any character other than a digit, dash, period or the culture separator.
            e.Handled = !IsTextAllowed(e.Text);
        }

        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter && _textBox != null)
            {
                ProcessDateInput(_textBox.Text);
                // When focus leaves the box, LostFocus also fires and runs ProcessDateInput again
                // on the text as it is then.
                _textBox.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (_textBox != null)
            {
                ProcessDateInput(_textBox.Text);
            }
        }

        private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (_textBox != null && !_isUpdating)
            {
                var text = _textBox.Text;
                var normalizedText = NormalizeDateSeparators(text);
                
                // The text is only rewritten when normalizing changed it; for example, with
                // separator "/", typing "12-" becomes "12/".
                if (text != normalizedText)
                {
                    // Assigning Text raises TextChanged again, and the flag stops that nested call
                    // from normalizing a second time.
                    _isUpdating = true;
                    var caretIndex = _textBox.CaretIndex;
                    _textBox.Text = normalizedText;
                    // Clamped because collapsing doubled separators can make the text shorter than
                    // the old caret position; for example, "12//" with the caret at 4 becomes
                    // "12/" with the caret at 3.
                    _textBox.CaretIndex = Math.Min(caretIndex, normalizedText.Length);
                    _isUpdating = false;
                }
            }
        }

        private void ProcessDateInput(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                // This is done without the guard, so DatePicker_SelectedDateChanged also clears
                // SelectedDate.
                datePicker.SelectedDate = null;
                return;
            }

            // Normalize various separators to current culture's separator
            var normalized = NormalizeDateSeparators(input.Trim());
            
            // Try to parse the date
            if (TryParseDate(normalized, out DateTime result))
            {
                // Both targets are set under the guard, so neither change handler copies the value
                // back; text that fails to parse leaves both values and the typed text unchanged.
                _isUpdating = true;
                datePicker.SelectedDate = result;
                SelectedDate = result;
                _isUpdating = false;
            }
        }

        private string NormalizeDateSeparators(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            // Replace common separators (dash, period) with current culture's separator
            var normalized = input.Replace("-", _dateSeparator)
                                 .Replace(".", _dateSeparator);
            
            // Remove duplicate separators
            while (normalized.Contains(_dateSeparator + _dateSeparator))
            {
                // Repeated until no doubled separator is left, so runs of any length collapse; for
                // example, "5---3" becomes "5///3", then "5//3", then "5/3".
                normalized = normalized.Replace(_dateSeparator + _dateSeparator, _dateSeparator);
            }

            return normalized;
        }

        /// <summary>
        /// The attempts run in order and the first success wins; on failure the method returns
        /// false and result is DateTime.MinValue.
        /// </summary>
        private bool TryParseDate(string input, out DateTime result)
        {
            result = DateTime.MinValue;
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // Try parsing with current culture
            if (DateTime.TryParse(input, System.Globalization.CultureInfo.CurrentCulture, 
                                  System.Globalization.DateTimeStyles.None, out result))
            {
                return true;
            }

            // Try parsing with different formats (with current date separator)
            string[] formats = {
                "d", "dd",                                             // day or 2-digit day
                "ddMM",                                                // DDMM without separator
                $"dd{_dateSeparator}MM",
                $"dd{_dateSeparator}MM{_dateSeparator}yyyy",
                $"dd{_dateSeparator}MM{_dateSeparator}yy",
                $"d{_dateSeparator}M",
                $"d{_dateSeparator}M{_dateSeparator}yyyy",
                $"d{_dateSeparator}M{_dateSeparator}yy"
            };

            // The Length > 2 test skips "d" and "dd" but not "ddMM", so four digits such as 0703
            // are tried as day 07 and month 03.
            foreach (var format in formats)
            {
                // Day-only formats would default to January; the day-only fallback below keeps the current month.
                if (format.Length > 2 && DateTime.TryParseExact(input, format, 
                                         System.Globalization.CultureInfo.CurrentCulture, 
                                         System.Globalization.DateTimeStyles.None, out result))
                {
                    return true;
                }
            }

            // Handle partial inputs (day only, or day.month)
            var parts = input.Split(new[] { _dateSeparator }, StringSplitOptions.RemoveEmptyEntries);
            // Reached only after the earlier attempts fail; an impossible pair such as 31 and 2
            // makes the DateTime constructor throw, the catch swallows it, and the method returns
            // false.
            if (parts.Length == 2)
            {
                // day.month – use current year
                if (int.TryParse(parts[0], out int day) && int.TryParse(parts[1], out int month))
                {
                    try
                    {
                        result = new DateTime(DateTime.Today.Year, month, day);
                        return true;
                    }
                    catch
                    {
                    }
                }
            }
            else if (parts.Length == 1 && int.TryParse(parts[0], out int dayOnly))
            {
                // day only – use current year and month
                try
                {
                    // For example, "15" gives the 15th of the current month, while 31 in a 30-day
                    // month throws and leads to false.
                    result = new DateTime(DateTime.Today.Year, DateTime.Today.Month, dayOnly);
                    return true;
                }
                catch
                {
                }
            }

            return false;
        }

        private bool IsValidDateChar(char ch)
        {
            // The separator is compared as a string, so only a single-character culture separator
            // can be typed.
            return char.IsDigit(ch) || ch == '-' || ch == '.' || ch.ToString() == _dateSeparator;
        }

        private bool IsTextAllowed(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            return text.All(ch => IsValidDateChar(ch));
        }

        /// <summary>
        /// Each child is checked before the search descends into it, and the first node of type T
        /// is returned; null means nothing matched.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null) return null;

            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                
                if (child is T)
                    return (T)child;

                var childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                    return childOfChild;
            }
            return null;
        }

        public void Focus()
        {
            datePicker.Focus();
        }

        public bool IsDateValid()
        {
            // Uses the same parsing as ProcessDateInput but changes no value; returns false before
            // the text box is found or when it is blank.
            if (_textBox == null || string.IsNullOrWhiteSpace(_textBox.Text))
                return false;

            var normalized = NormalizeDateSeparators(_textBox.Text.Trim());
            return TryParseDate(normalized, out DateTime _);
        }

        public void Clear()
        {
            SelectedDate = null;
            datePicker.SelectedDate = null;
        }

        public string Text
        {
            get { return _textBox?.Text ?? string.Empty; }
            set 
            { 
                // Before load this setter does nothing; after load it also commits the text, so a
                // value that cannot be parsed stays shown while SelectedDate keeps its previous
                // value.
                if (_textBox != null)
                {
                    _textBox.Text = value;
                    ProcessDateInput(value);
                }
            }
        }
    }
}
