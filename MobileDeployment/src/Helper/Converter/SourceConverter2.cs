/*
 * Resolves an image source. A string naming an existing file is passed through as the path itself,
 * and a string equal to one of the listed built-in icon names becomes a BitmapImage of that
 * packaged image. Everything else, including null, non-strings and unknown names, becomes the
 * Null.bmp placeholder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    public class SourceConverter2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string srcPath)
            {
                // The file test runs first and resolves relative paths against the current
                // directory, so a file there named like an icon takes precedence over the built-in
                // image. In that case the result is a string, not a BitmapImage, and the binding
                // target must turn the path into an image itself.
                if (System.IO.File.Exists(srcPath))
                    return srcPath;
                else if (string.Compare(srcPath, "bluetooth_128") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/bluetooth_128.png"));
                else if (string.Compare(srcPath, "wifi_128") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/wifi_128.png"));
                else if (string.Compare(srcPath, "ic_settings_tethering") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_tethering.png"));
                else if (string.Compare(srcPath, "ic_sim_sd") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_sim_sd.png"));
                else if (string.Compare(srcPath, "ic_settings_location") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_location.png"));
                else if (string.Compare(srcPath, "ic_settings_ethernet") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_ethernet.png"));
                else if (string.Compare(srcPath, "ic_settings_display") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_display.png"));
                else if (string.Compare(srcPath, "ic_settings_date_time") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_date_time.png"));
                else if (string.Compare(srcPath, "ic_settings_language") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_language.png"));
                else if (string.Compare(srcPath, "ic_settings_keyboard") == 0)
                    return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_keyboard.png"));
            }
            // Any unmatched input gets this placeholder image instead of null, so the target still
            // has something to draw.
            return new BitmapImage(new Uri("pack://application:,,,/Image/Null.bmp"));

        }

        /// <summary>
        /// Writing back through this converter throws, so it suits one-way bindings only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
