/*
 * Picks a checked or an empty check-box icon for an int code. The box is checked when the code
 * lies in one of four bands above 4000, and the white icon set is used when the isDark setting is
 * on.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    [ValueConversion(typeof(int), typeof(object))]
    public class AltShowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int sno = (int)value;
            bool isExist = false;

            // Every bound is exclusive, so 4500 and 7500 give the checked box, while exactly 5000,
            // 6000 or 7000, and anything up to 4000, give the outline box.
            if (sno > 7000)
            {
                isExist = true;
            }
            else if (sno > 6000 && sno < 7000)
            {
                isExist = true;
            }
            else if (sno > 5000 && sno < 6000)
            {
                isExist = true;
            }
            else if (sno > 4000 && sno < 5000)
            {
                isExist = true;
            }

            if (isExist)
            {
                // The setting is read on each call, so a theme change only shows once the binding
                // converts again.
                if (MobileDeployment.Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_white.png"));
                }
                return new BitmapImage(new Uri("pack://application:,,,/Image/check_box.png"));
            }

            if (MobileDeployment.Properties.Settings.Default.isDark)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline_white.png"));
            }
            return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline.png"));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
