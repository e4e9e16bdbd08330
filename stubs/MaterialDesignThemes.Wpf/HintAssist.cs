// Stands in for MaterialDesignThemes: a hint shown in an empty input and a helper text under it.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    public static class HintAssist
    {
        public static readonly DependencyProperty HintProperty = DependencyProperty.RegisterAttached(
            "Hint", typeof(object), typeof(HintAssist), new PropertyMetadata(null, OnChanged));

        public static readonly DependencyProperty HelperTextProperty = DependencyProperty.RegisterAttached(
            "HelperText", typeof(string), typeof(HintAssist), new PropertyMetadata(null, OnChanged));

        private static readonly DependencyProperty AdornerProperty = DependencyProperty.RegisterAttached(
            "Adorner", typeof(HintAdorner), typeof(HintAssist), new PropertyMetadata(null));

        public static object GetHint(DependencyObject element) => element.GetValue(HintProperty);

        public static void SetHint(DependencyObject element, object value) => element.SetValue(HintProperty, value);

        public static string GetHelperText(DependencyObject element) => (string)element.GetValue(HelperTextProperty);

        public static void SetHelperText(DependencyObject element, string value) => element.SetValue(HelperTextProperty, value);

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is FrameworkElement element))
                return;
            if (element.GetValue(AdornerProperty) is HintAdorner existing)
            {
                existing.InvalidateVisual();
                return;
            }
            if (element.IsLoaded)
                Attach(element);
            else
                element.Loaded += Element_Loaded;
        }

        private static void Element_Loaded(object sender, RoutedEventArgs e)
        {
            var element = (FrameworkElement)sender;
            element.Loaded -= Element_Loaded;
            Attach(element);
        }

        private static void Attach(FrameworkElement element)
        {
            if (element.GetValue(AdornerProperty) != null)
                return;
            // An element with no adorner layer at this point gets no hint or helper text until
            // Hint or HelperText is set again, unlike MaterialDesignThemes, whose styles draw both
            // inside the control's own template.
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(element);
            if (layer == null)
                return;
            var adorner = new HintAdorner(element);
            layer.Add(adorner);
            element.SetValue(AdornerProperty, adorner);
            if (element is TextBox textBox)
                textBox.TextChanged += (s, e) => adorner.InvalidateVisual();
            else if (element is PasswordBox passwordBox)
                passwordBox.PasswordChanged += (s, e) => adorner.InvalidateVisual();
            element.IsVisibleChanged += (s, e) => adorner.InvalidateVisual();
        }

        private sealed class HintAdorner : Adorner
        {
            public HintAdorner(UIElement adornedElement) : base(adornedElement)
            {
                IsHitTestVisible = false;
            }

            private bool IsEmpty()
            {
                switch (AdornedElement)
                {
                    case TextBox textBox:
                        return string.IsNullOrEmpty(textBox.Text);
                    case PasswordBox passwordBox:
                        return string.IsNullOrEmpty(passwordBox.Password);
                    // Any other element, such as a ComboBox or DatePicker, never counts as empty
                    // here, so its hint is never drawn, while the MaterialDesignThemes styles for
                    // those controls do show it.
                    default:
                        return false;
                }
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                var element = (FrameworkElement)AdornedElement;
                if (!element.IsVisible)
                    return;
                double pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
                var typeface = new Typeface(TextElement.GetFontFamily(element), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
                double fontSize = TextElement.GetFontSize(element);

                object hint = GetHint(element);
                if (hint != null && IsEmpty())
                {
                    var text = new FormattedText(hint.ToString(), CultureInfo.CurrentCulture, element.FlowDirection,
                        typeface, fontSize, Brushes.Gray, pixelsPerDip);
                    Thickness padding = element is Control control ? control.Padding : new Thickness(0);
                    double x = 4 + padding.Left;
                    text.MaxTextWidth = System.Math.Max(1, element.ActualWidth - x);
                    text.MaxLineCount = 1;
                    drawingContext.DrawText(text, new Point(x, (element.ActualHeight - text.Height) / 2));
                }

                string helper = GetHelperText(element);
                if (!string.IsNullOrEmpty(helper))
                {
                    var text = new FormattedText(helper, CultureInfo.CurrentCulture, element.FlowDirection,
                        typeface, System.Math.Max(8, fontSize * 0.8), Brushes.Gray, pixelsPerDip);
                    drawingContext.DrawText(text, new Point(0, element.ActualHeight + 1));
                }
            }
        }
    }
}
