/*
 * Picks a text box style from two bound values, a string and an index. The error style is returned
 * only when the string is null or empty and the index is 0; every other case gets the normal
 * style.
 */
using System;

using System.Windows;
using System.Windows.Data;

namespace MobileDeployment.Helper.Inner
{
    public class LengthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Any failure lands in the catch and yields the normal style. Examples are fewer
                // than two values, a first value that is not a string, or a second value that is
                // not an int.
                string value = (string)values[0];
                int index = (int)values[1];

                if (String.IsNullOrEmpty(value))
                {
                    if (index == 0)
                    {
                        Style foo = Application.Current.FindResource("MDSTextBoxErrorStyle") as Style;
                        return foo;
                    }
                    else
                    {
                        Style foo = Application.Current.FindResource("MDSTextBoxStyle") as Style;
                        return foo;
                    }
                }
                else
                {
                    Style foo = Application.Current.FindResource("MDSTextBoxStyle") as Style;
                    return foo;
                }
            }
            catch
            {
                Style foo = Application.Current.FindResource("MDSTextBoxStyle") as Style;
                return foo;
            }
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
