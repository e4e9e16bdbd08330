/*
 * Shows an image only when the bound local path belongs to a record that came from the device. It
 * scans the global record list again on every conversion.
 */
using MobileDeployment.Helper.Inner;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MobileDeployment.Helper.Converter
{
    [ValueConversion(typeof(string), typeof(System.Windows.Visibility))]
    public class ImageVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string localPath = (string)value;
            // Only records whose CurrentID is FROM_DEVICE are kept; when there are none, no path
            // can match and the image is collapsed at once.
            System.Collections.Generic.List<AdcFileRecord> fileRecord
                = Global.getInstance().GetTotalRecord().FindAll(e => e.CurrentID == RecordSourceId.FROM_DEVICE);

            if (fileRecord.Count == 0)
            {
                return Visibility.Collapsed;
            }

            bool isExist = false;
            foreach (var item in fileRecord)
            {
                // The match is exact and case-sensitive, and a null path matches only a record
                // whose LocalPath is also null.
                if (string.Compare(item.LocalPath, localPath) == 0)
                {
                    isExist = true;
                    break;
                }
            }

            if (!isExist)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
