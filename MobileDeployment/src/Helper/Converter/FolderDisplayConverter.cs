/*
 * Picks the icon for a FileSendType: a document icon for NONE, a folder-copy icon for COPY and a
 * folder-move icon for MOVE, each in a white variant when the isDark setting is on. Any other
 * value gets the same document icon as NONE, so every path returns a new BitmapImage and none
 * returns null.
 */
using MobileDeployment.Helper.Include;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    // 폴더 표시 아이콘  변환
    [ValueConversion(typeof(int), typeof(BitmapImage))]
    public class FolderDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed straight to FileSendType, so a null value throws here.
            switch ((FileSendType)value)
            {
                case FileSendType.NONE:
                    if (MobileDeployment.Properties.Settings.Default.isDark)
                    {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/description_white.png"));
                    }
                    return new BitmapImage(new Uri("pack://application:,,,/Image/description.png"));
                case FileSendType.COPY:
                    if (MobileDeployment.Properties.Settings.Default.isDark)
                    {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/folder_copy_white.png"));
                    }
                    return new BitmapImage(new Uri("pack://application:,,,/Image/folder_copy.png"));
                case FileSendType.MOVE:
                    if (MobileDeployment.Properties.Settings.Default.isDark)
                    {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/folder_move_white.png"));
                    }
                    return new BitmapImage(new Uri("pack://application:,,,/Image/folder_move.png"));
            }

            // This fallback serves any value other than NONE, COPY or MOVE and repeats the NONE
            // branch.
            if (MobileDeployment.Properties.Settings.Default.isDark)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/description_white.png"));
            }
            return new BitmapImage(new Uri("pack://application:,,,/Image/description.png"));
        }

        /// <summary>
        /// This converter is one-way only: writing back through a binding throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
