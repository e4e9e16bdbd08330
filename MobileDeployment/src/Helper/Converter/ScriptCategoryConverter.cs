/*
 * Chooses the icon for a script's category. A value of 0 gives the replace image and any other
 * integer gives the shortcut image, each in its white variant when the isDark user setting is on.
 * The setting is read on every conversion, so a theme change only affects bindings that convert
 * again.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    public class ScriptCategoryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed int; null or any other type throws during unboxing.
            if ((int)value == 0)
            {
                if (Properties.Settings.Default.isDark)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/replace_white.png"));
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Image/replace.png"));
            }
            else
            {
                if (Properties.Settings.Default.isDark)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/shortcut_white.png"));
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Image/shortcut.png"));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
