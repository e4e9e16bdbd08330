// Stands in for MaterialDesignThemes: a number box with up/down buttons kept within Minimum..Maximum.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    [TemplatePart(Name = TextBoxPartName, Type = typeof(TextBox))]
    [TemplatePart(Name = IncreasePartName, Type = typeof(ButtonBase))]
    [TemplatePart(Name = DecreasePartName, Type = typeof(ButtonBase))]
    public class DecimalUpDown : Control
    {
        private const string TextBoxPartName = "PART_TextBox";
        private const string IncreasePartName = "PART_IncreaseButton";
        private const string DecreasePartName = "PART_DecreaseButton";

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            nameof(Minimum), typeof(decimal), typeof(DecimalUpDown), new PropertyMetadata(decimal.MinValue, OnRangeChanged));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            nameof(Maximum), typeof(decimal), typeof(DecimalUpDown), new PropertyMetadata(decimal.MaxValue, OnRangeChanged));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(decimal), typeof(DecimalUpDown),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        private TextBox _textBox;

        static DecimalUpDown()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DecimalUpDown), new FrameworkPropertyMetadata(typeof(DecimalUpDown)));
        }

        public decimal Minimum
        {
            get => (decimal)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public decimal Maximum
        {
            get => (decimal)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public decimal Value
        {
            get => (decimal)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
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
            if (GetTemplateChild(IncreasePartName) is ButtonBase up)
                up.Click += (s, e) => Value += 1;
            if (GetTemplateChild(DecreasePartName) is ButtonBase down)
                down.Click += (s, e) => Value -= 1;
            ShowValue();
        }

        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            var upDown = (DecimalUpDown)d;
            decimal value = (decimal)baseValue;
            if (value < upDown.Minimum)
                return upDown.Minimum;
            if (value > upDown.Maximum)
                return upDown.Maximum;
            return value;
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DecimalUpDown)d).ShowValue();
        }

        private void ShowValue()
        {
            if (_textBox != null)
                _textBox.Text = Value.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>Takes the typed number; text that is not a number puts the current value back.</summary>
        private void CommitText()
        {
            if (decimal.TryParse(_textBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal typed))
                Value = typed;
            ShowValue();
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
