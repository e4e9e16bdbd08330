/*
 * Picks a filled or outlined checkbox icon from an integer time value, using the white images when
 * isDark is set. The value is tested in 1000-wide bands that alternate between checked and
 * unchecked.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    public class ShiftShowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int time = (int)value;
            bool checkFlag = false;
            // Checked bands are above 7000, 5001–5999, 3001–3999 and 1001–1999; the bands
            // 6001–6999, 4001–4999 and 2001–2999 stay unchecked. The exact values 2000 through
            // 7000 in steps of 1000, and anything at or below 1000, match no branch and keep
            // false. For example, 5500 is checked, while 6000 and 500 are not.
            if (time > 7000)
                checkFlag = true;
            else if (time > 6000 && time < 7000)
                checkFlag = false;
            else if (time > 5000 && time < 6000)
                checkFlag = true;
            else if (time > 4000 && time < 5000)
                checkFlag = false;
            else if (time > 3000 && time < 4000)
                checkFlag = true;
            else if (time > 2000 && time < 3000)
                checkFlag = false;
            else if (time > 1000 && time < 2000)
                checkFlag = true;

            if (checkFlag)
            {
                if (Properties.Settings.Default.isDark)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_white.png"));
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box.png"));
            }
            else
            {
                if (Properties.Settings.Default.isDark)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline_white.png"));
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline.png"));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
