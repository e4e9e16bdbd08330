/*
 * Maps an Android component name to false when it is one of ten listed settings screens, and to
 * true for every other name, for bindings whose target is a bool.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace MobileDeployment.Helper.Converter
{
    [ValueConversion(typeof(string), typeof(bool))]
    public class AppLockEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value passes this cast; string.Compare ranks null below any string, so null
            // matches no entry and the method returns true.
            string packageName = (string)value;

            // Each check is an exact, case-sensitive comparison against the full name, so a name
            // in a different letter case or a shortened form is not caught. The first match
            // returns at once.
            if (string.Compare(packageName, "com.android.settings.bluetooth.BluetoothSettings") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.wifi.WifiSettings") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.TetherSettings") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.Settings$VpnSettingsActivity") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.Settings$SimSettingsActivity") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.Settings$LocationSettingsActivity") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.Settings$EthernetSettingsActivity") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.Settings$DisplaySettingsActivity") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.Settings$DateTimeSettingsActivity") == 0) { return false; }
            if (string.Compare(packageName, "com.android.settings.LanguageSettings") == 0) { return false; }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
