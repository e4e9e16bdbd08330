/*
 * Provides WPF value converters that turn bound values into images, visibility or a boolean for
 * display. Most of them pick a packaged image by pack URI and use the white variant whenever
 * Properties.Settings.Default.isDark is set. That setting is read on every conversion, so a theme
 * switch shows only on bindings that convert again. ImageVisibleConverter is the one that reads
 * shared state, the record list held by the Global singleton. The Shift, Alt and Ctrl converters
 * read the same integer and together decode it into three check-box images. Every ConvertBack
 * throws, so all of these suit one-way bindings only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using MobileDeployment.Model;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Maps an integer code to an icon: 0 and any unlisted value give the description image, 1 the
    /// folder_copy image and 2 the folder_move image, each in a white variant under the dark theme.
    /// </summary>
    public class FolderDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int; null or any other type makes the unboxing throw
            // instead of falling through to the default case.
            switch ((int)value) 
            {
                case 0:
                    if (Properties.Settings.Default.isDark) {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/description_white.png"));
                    }
                    else{
                        return new BitmapImage(new Uri("pack://application:,,,/Image/description.png"));
                    }                    
                case 1:
                    if (Properties.Settings.Default.isDark) {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/folder_copy_white.png"));
                    }
                    else{
                        return new BitmapImage(new Uri("pack://application:,,,/Image/folder_copy.png"));
                    }                    
                case 2:
                    if (Properties.Settings.Default.isDark) {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/folder_move_white.png"));
                    }
                    else{
                        return new BitmapImage(new Uri("pack://application:,,,/Image/folder_move.png"));
                    }                    
                // Any code other than 0, 1 or 2, such as -1 or 3, shows the same image as 0.
                default:
                    if (Properties.Settings.Default.isDark) {
                        return new BitmapImage(new Uri("pack://application:,,,/Image/description_white.png"));
                    }
                    else{
                        return new BitmapImage(new Uri("pack://application:,,,/Image/description.png"));
                    }
                    
            }
        }

        

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws with a message looked up from the application resources under
            // MSG_NoImplemented, so a two-way binding fails as soon as the target pushes a value
            // back; the other converters' ConvertBack methods do the same.
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Shows an element only when the bound string equals the LocalPath of a record whose CurrentID
    /// is RecordSourceId.FROM_DEVICE, and collapses it otherwise.
    /// </summary>
    public class ImageVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string source = (string)value;
            // Takes the full record list from the Global singleton on each conversion and keeps
            // only FROM_DEVICE records, so the result reflects the list as it stands when the
            // binding evaluates, not later changes.
            List<AdcFileRecord> recordList = Global.getInstance().GetTotalRecord().FindAll( e => ( e.CurrentID == RecordSourceId.FROM_DEVICE ) );

            // With no such records nothing can match, so the element collapses early.
            if(recordList.Count == 0)
            {
                return Visibility.Collapsed;

            }

            bool isMatched = false;
            foreach (AdcFileRecord item in recordList)
            {
                // string.Compare here is case-sensitive and culture-aware, so paths that differ
                // only in letter case do not match; a null source matches only a record whose
                // LocalPath is also null.
                if(string.Compare(item.LocalPath, source) == 0)
                {
                    isMatched = true;
                    // One match is enough to show the element, so the scan stops there.
                    break;
                }
            }
            if(!isMatched)
            {
                return Visibility.Collapsed;
            }
            
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Turns a bound string into an image source: an existing file path passes through unchanged,
    /// one of nine fixed icon names maps to the packaged PNG of the same name, and anything else
    /// gives the Null.bmp placeholder.
    /// </summary>
    public class SourceConverter2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value returns null, which leaves the image empty rather than showing the
            // placeholder.
            if (value == null)
            {
                return null;
            }

            string source = (string)value;

            // The file check runs first, so a relative name such as wifi_128 counts as a file if a
            // file of that name exists in the current working directory; the path string is
            // returned as is, for WPF to convert into an image itself.
            if (System.IO.File.Exists(source))
            {
                return source;
            }
            else if (string.Compare(source, "bluetooth_128") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/bluetooth_128.png")); ;
            }
            else if (string.Compare(source, "wifi_128") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/wifi_128.png")); ;
            }
            else if (string.Compare(source, "ic_settings_tethering") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_tethering.png")); ;
            }
            else if (string.Compare(source, "ic_sim_sd") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_sim_sd.png")); ;
            }
            else if (string.Compare(source, "ic_settings_location") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_location.png")); ;
            }
            else if (string.Compare(source, "ic_settings_ethernet") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_ethernet.png")); ;
            }
            else if (string.Compare(source, "ic_settings_display") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_display.png")); ;
            }
            else if (string.Compare(source, "ic_settings_date_time") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_date_time.png")); ;
            }
            else if (string.Compare(source, "ic_settings_language") == 0)
            {
                return new BitmapImage(new Uri("pack://application:,,,/Image/ic_settings_language.png")); ;
            }

            // Placeholder for any string that is neither an existing file nor one of the known
            // icon names.
            return new BitmapImage(new Uri("pack://application:,,,/Image/Null.bmp"));
        }
            

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Returns false for ten specific Android settings class names and true for any other value.
    /// </summary>
    public class AppLockEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null class name compares unequal to every listed name and so yields true.
            string className = (string)value;

            // Names must match in full and in case, including the inner-class part after $; a
            // prefix, or a different activity in the same package, returns true.
            if (string.Compare(className, "com.android.settings.bluetooth.BluetoothSettings") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.wifi.WifiSettings") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.TetherSettings") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.Settings$VpnSettingsActivity") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.Settings$SimSettingsActivity") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.Settings$LocationSettingsActivity") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.Settings$EthernetSettingsActivity") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.Settings$DisplaySettingsActivity") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.Settings$DateTimeSettingsActivity") == 0)
            {
                return false;
            }
            else if (string.Compare(className, "com.android.settings.LanguageSettings") == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Decodes the bound integer into the Shift check box: 1001-1999, 3001-3999, 5001-5999 and
    /// anything above 7000 show it checked.
    /// </summary>
    public class ShiftShowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Read together with AltShowConverter and CtrlShowConverter, the thousands digit acts
            // as flags: Shift is set for 1, 3, 5 and 7, Ctrl for 2, 3, 6 and 7, and Alt for 4, 5,
            // 6 and 7, while every value above 7000 sets all three. For example, 3500 gives Shift
            // and Ctrl checked and Alt unchecked.
            int encode = (int)value;

            bool shift_show = false;

            // shift
            if (encode > 7000)  // msg ... encode > 7k
            {
                shift_show = true;
            }
            else if (encode > 6000 && encode < 7000)  // msg ... encode 6k ~ 7k
            {
                shift_show = false;
            }
            else if (encode > 5000 && encode < 6000) // msg ... encode 5k ~ 6k
            {
                shift_show = true;
            }
            else if (encode > 4000 && encode < 5000) // msg ... encode 4k ~ 5k
            {
                shift_show = false;
            }
            else if (encode > 3000 && encode < 4000)  // msg ... encode 3k ~ 4k
            {
                shift_show = true;
            }
            else if (encode > 2000 && encode < 3000) // msg ... encode 2k ~ 3k
            {
                shift_show = false;
            }
            else if (encode > 1000 && encode < 2000) // msg ... encode < 2k
            {
                shift_show = true;
            }
            else
            {
                shift_show = false;
            }

            // return
            if (shift_show)
            {
                if (Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_white.png"));
                }
                else
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box.png"));
                }
            }
            else
            {
                if (Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline_white.png"));
                }
                else
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline.png"));
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Shows the Alt check box checked for every value from 4001 up, except the exact multiples
    /// 5000, 6000 and 7000; from 4000 down it is unchecked.
    /// </summary>
    public class AltShowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int encode = (int)value;

            bool Alt_show = false;

            // Alt
            if (encode > 7000)  // msg ... encode > 7k
            {
                Alt_show = true;
            }
            else if (encode > 6000 && encode < 7000)  // msg ... encode 6k ~ 7k
            {
                Alt_show = true;
            }
            else if (encode > 5000 && encode < 6000) // msg ... encode 5k ~ 6k
            {
                Alt_show = true;
            }
            else if (encode > 4000 && encode < 5000) // msg ... encode 4k ~ 5k
            {
                Alt_show = true;
            }
            else if (encode > 3000 && encode < 4000)  // msg ... encode 3k ~ 4k
            {
                Alt_show = false;
            }
            else if (encode > 2000 && encode < 3000) // msg ... encode 2k ~ 3k
            {
                Alt_show = false;
            }
            else if (encode > 1000 && encode < 2000) // msg ... encode < 2k
            {
                Alt_show = false;
            }
            else
            {
                Alt_show = false;
            }

            // return
            if (Alt_show)
            {
                if (Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_white.png"));
                }
                else
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box.png"));
                }
            }
            else
            {
                if (Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline_white.png"));
                }
                else
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline.png"));
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Shows the Ctrl check box checked for 2001-2999, 3001-3999, 6001-6999 and anything above
    /// 7000, and unchecked otherwise, including every exact multiple of 1000; for example, 6500 is
    /// checked and 4500 is not.
    /// </summary>
    public class CtrlShowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int encode = (int)value;

            bool ctrl_show = false;

            // ctrl
            if (encode > 7000)  // msg ... encode > 7k
            {
                ctrl_show = true;
            }
            else if (encode > 6000 && encode < 7000)  // msg ... encode 6k ~ 7k
            {
                ctrl_show = true;
            }
            else if (encode > 5000 && encode < 6000) // msg ... encode 5k ~ 6k
            {
                ctrl_show = false;
            }
            else if (encode > 4000 && encode < 5000) // msg ... encode 4k ~ 5k
            {
                ctrl_show = false;
            }
            else if (encode > 3000 && encode < 4000)  // msg ... encode 3k ~ 4k
            {
                ctrl_show = true;
            }
            else if (encode > 2000 && encode < 3000) // msg ... encode 2k ~ 3k
            {
                ctrl_show = true;
            }
            else if (encode > 1000 && encode < 2000) // msg ... encode < 2k
            {
                ctrl_show = false;
            }
            else
            {
                ctrl_show = false;
            }

            // return
            if (ctrl_show)
            {
                if (Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_white.png"));
                }
                else
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box.png"));
                }
                
            }
            else
            {
                if (Properties.Settings.Default.isDark)
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline_white.png"));
                }
                else
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Image/check_box_outline.png"));
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }

    /// <summary>
    /// Converts a System.Drawing.Image into a WPF BitmapImage by re-encoding it as BMP in memory.
    /// </summary>
    public class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Any non-null value that is not a System.Drawing.Image makes this cast throw.
            System.Drawing.Image img = (System.Drawing.Image)value;

            // need bmp format
            BitmapImage bmpImage = new BitmapImage();
            bmpImage.BeginInit();
            MemoryStream memStream = new MemoryStream();
            // The pixels are written out to the stream, so later changes to the source image do
            // not reach the returned bitmap.
            img.Save(memStream, System.Drawing.Imaging.ImageFormat.Bmp);
            // Rewinds the stream after writing; without this the decoder would start reading at
            // the end and find no image data.
            memStream.Seek(0, System.IO.SeekOrigin.Begin);
            // The stream stays referenced as the image's source and is not disposed; no OnLoad
            // cache option is set, so closing it here could leave the image unable to decode.
            bmpImage.StreamSource = memStream;
            bmpImage.EndInit();

            return bmpImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(Application.Current.FindResource("MSG_NoImplemented") as string);
        }
    }
}
