/*
 * Turns an integer security type into the label for a network: 0 gives the localized none text and
 * 1 gives WEP. Values 2 and 3 give a personal or enterprise label whose wording depends on
 * Global's CheckMinVer(10), which is evaluated on each call.
 */
using MobileDeployment.Helper.Inner;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MobileDeployment.Helper.Converter
{
    public class SecurityTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int securityType = (int)value;
            switch (securityType)
            {
                case 0:
                    return (string)Application.Current.FindResource("STR_None");

                case 1:
                    return "WEP";

                case 2:
                    // When CheckMinVer(10) is true the label ends in -Personal, and otherwise the
                    // PSK form is used; case 3 makes the same choice between -Enterprise and EAP.
                    if (Global.getInstance().CheckMinVer(10))
                        return "WPA/WPA2-Personal";
                    else
                        return "WPA/WPA2 PSK";

                case 3:
                    if (Global.getInstance().CheckMinVer(10))
                        return "WPA/WPA2-Enterprise";
                    else
                        return "802.1x EAP";

                // Unknown values such as -1 or 4 show the same none label as 0.
                default:
                    return (string)Application.Current.FindResource("STR_None");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
