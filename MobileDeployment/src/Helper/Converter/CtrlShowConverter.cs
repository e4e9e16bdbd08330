/*
 * Picks the checked or outline check-box icon for an int code, using the white set when isDark is
 * on. It works like AltShowConverter and differs only in which bands of codes count as checked.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    // Ctrl 문자 표시 변환
    [ValueConversion(typeof(int), typeof(object))]
    public class CtrlShowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int sno = (int)value;
            bool isExist = false;

            // The checked bands are above 7000, between 6000 and 7000, and between 2000 and 3000
            // or 3000 and 4000, all with exclusive ends. So 2500 and 6500 are checked, while 3000,
            // 4500 and 6000 are not. The top two bands are shared with AltShowConverter, so 6500
            // ticks both boxes.
            if (sno > 7000)
            {
                isExist = true;
            }
            else if (sno > 6000 && sno < 7000)
            {
                isExist = true;
            }
            else if (sno > 3000 && sno < 4000)
            {
                isExist = true;
            }
            else if (sno > 2000 && sno < 3000)
            {
                isExist = true;
            }

            if (isExist)
            {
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
