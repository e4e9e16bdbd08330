/*
 * A WPF user control for entering a decimal between Min and Max, stepped by one with up and down
 * buttons or typed into a text box. Value, Min and Max are dependency properties, and a change
 * callback on Value pulls any out-of-range value back to the nearest bound. The text box handlers
 * filter keystrokes to digits, arrows and deletion keys, and rewrite text that is empty or too
 * large.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Key = System.Windows.Input.Key;

namespace MobileDeployment.Control
{
    /// <summary>
    ///     NumericUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class NumericUpDown : UserControl
    {
        public NumericUpDown()
        {
            InitializeComponent();
        }

        #region dependency property

        /// <summary>
        /// Max has no change callback, so lowering it leaves a Value already above it in place
        /// until Value is next set.
        /// </summary>
        public static readonly DependencyProperty MaxProperty =
            DependencyProperty.Register("Max", typeof(decimal), typeof(NumericUpDown),
                new PropertyMetadata((decimal)65535, null));

        public static readonly DependencyProperty MinProperty =
            DependencyProperty.Register("Min", typeof(decimal), typeof(NumericUpDown),
                new PropertyMetadata((decimal)0, null));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal), typeof(NumericUpDown),
                new PropertyMetadata((decimal)0, ValueChanged));

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var numericUpDown = (NumericUpDown)d;
            // Clamping assigns Value again, which reenters this callback with an in-range value
            // that matches neither branch; with Min 0, setting -1 stores 0.
            if ((decimal)e.NewValue < numericUpDown.Min)
                numericUpDown.Value = numericUpDown.Min;
            else if ((decimal)e.NewValue > numericUpDown.Max)
                numericUpDown.Value = numericUpDown.Max;
        }

        #endregion

        #region property

        public decimal Max
        {
            get => (decimal)GetValue(MaxProperty);
            set => SetValue(MaxProperty, value);
        }

        public decimal Min
        {
            get => (decimal)GetValue(MinProperty);
            set => SetValue(MinProperty, value);
        }

        public decimal Value
        {
            get => (decimal)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        #endregion

        private void Up_Click(object sender, RoutedEventArgs e)
        {
            // At the bound the step overshoots and is clamped back: with Max 65535 and Value
            // 65535, 65536 is stored and then reset to 65535.
            Value += 1;
        }

        private void Down_Click(object sender, RoutedEventArgs e)
        {
            Value -= 1;
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var list = new List<Key>
            {
                Key.Left,
                Key.Right,
                Key.Up,
                Key.Down,
                Key.Delete,
                Key.Back,
                Key.D0,
                Key.D1,
                Key.D2,
                Key.D3,
                Key.D4,
                Key.D5,
                Key.D6,
                Key.D7,
                Key.D8,
                Key.D9,
                Key.NumPad0,
                Key.NumPad1,
                Key.NumPad2,
                Key.NumPad3,
                Key.NumPad4,
                Key.NumPad5,
                Key.NumPad6,
                Key.NumPad7,
                Key.NumPad8,
                Key.NumPad9
            };
            // Marking the event handled keeps the key from reaching the text box, so a key outside
            // the list, such as a letter or a minus sign, inserts nothing.
            if (list.Contains(e.Key) == false)
                e.Handled = true;
            else
                e.Handled = false;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tb)
            {
                // Empty text, for example after every digit is deleted, becomes Min so the box
                // does not stay blank; setting Text raises this handler again with non-empty text.
                if (string.IsNullOrEmpty(tb.Text))
                {
                    tb.Text = Min.ToString();
                    return;
                }

                // The key filter admits only digits, so text is expected to be digits, but a paste
                // can still bring in text that does not parse. A digit string beyond int range
                // does not parse either; such text is left as it is.
                if (!int.TryParse(tb.Text, out var number))
                    return;
                // Typed numbers above Max are rewritten as Max, so 70000 becomes 65535 with the
                // default bound; negative numbers are rewritten as Min.
                if (number > Max)
                    tb.Text = Max.ToString();
                else if (number < 0) tb.Text = Min.ToString();
            }
        }
    }
}
