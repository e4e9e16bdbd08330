/*
 * Maps a script's modifier combination number to a modifier icon: 1 gives ctrl, 2 gives shift and
 * 4 gives alt. The white image file is used when the isDark setting is on, and that setting is
 * read on each call.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    public class ScriptCombinationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int combination = (int)value;
            // Only these exact values match. A value of 0, or a sum such as 3 or 6, finds no case,
            // so a combined number never shows two icons. The value must be a boxed int, or
            // unboxing throws.
            switch (combination)
            {
                case 1:
                    if (Properties.Settings.Default.isDark)
                        return new BitmapImage(new Uri("pack://application:,,,/Image/ctrl_64_white.png"));
                    else
                        return new BitmapImage(new Uri("pack://application:,,,/Image/ctrl_64.png"));

                case 2:
                    if (Properties.Settings.Default.isDark)
                        return new BitmapImage(new Uri("pack://application:,,,/Image/shift_64_white.png"));
                    else
                        return new BitmapImage(new Uri("pack://application:,,,/Image/shift_64.png"));

                case 4:
                    if (Properties.Settings.Default.isDark)
                        return new BitmapImage(new Uri("pack://application:,,,/Image/alt_64_white.png"));
                    else
                        return new BitmapImage(new Uri("pack://application:,,,/Image/alt_64.png"));
            }
            // Returning null leaves the bound image empty rather than raising an error.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
