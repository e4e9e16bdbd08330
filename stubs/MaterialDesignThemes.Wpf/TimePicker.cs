// Stands in for MaterialDesignThemes: a box for a time of day, SelectedTime keeping its date part.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    /// <summary>
    /// The library's TimePicker also offers a clock in a popup, but this stub has only
    /// PART_TextBox. Its text is parsed in the current culture and committed on Enter or loss of
    /// focus, and text that fails to parse reverts to the last time.
    /// </summary>
    [TemplatePart(Name = TextBoxPartName, Type = typeof(TextBox))]
    public class TimePicker : Control
    {
        private const string TextBoxPartName = "PART_TextBox";

        public static readonly DependencyProperty SelectedTimeProperty = DependencyProperty.Register(
            nameof(SelectedTime), typeof(DateTime?), typeof(TimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TimePicker)d).ShowTime()));

        private TextBox _textBox;

        static TimePicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TimePicker), new FrameworkPropertyMetadata(typeof(TimePicker)));
        }

        public DateTime? SelectedTime
        {
            get => (DateTime?)GetValue(SelectedTimeProperty);
            set => SetValue(SelectedTimeProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_textBox != null)
            {
                _textBox.LostFocus -= TextBox_LostFocus;
                _textBox.KeyDown -= TextBox_KeyDown;
            }
            _textBox = GetTemplateChild(TextBoxPartName) as TextBox;
            if (_textBox != null)
            {
                _textBox.LostFocus += TextBox_LostFocus;
                _textBox.KeyDown += TextBox_KeyDown;
            }
            ShowTime();
        }

        private void ShowTime()
        {
            if (_textBox != null)
                _textBox.Text = SelectedTime?.ToString("t", CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>Takes the typed time onto the selected date (today when none); an empty box clears it.</summary>
        private void CommitText()
        {
            string text = _textBox.Text.Trim();
            if (text.Length == 0)
                SelectedTime = null;
            else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime typed))
                SelectedTime = (SelectedTime ?? DateTime.Today).Date + typed.TimeOfDay;
            ShowTime();
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            CommitText();
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                CommitText();
        }
    }
}
