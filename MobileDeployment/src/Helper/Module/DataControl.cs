using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Helper.Module
{
    /// <summary>
    /// Small helpers for pages that handle their list rows and button groups generically.
    /// </summary>
    public static class DataControl
    {
        /// <summary>
        /// Gives the released button of a group the pressed look and takes it from the others.
        /// </summary>
        public static void ColorPressed_EventMouseLeftUp(object sender, Button[] group)
        {
            foreach (Button button in group)
            {
                if (ReferenceEquals(button, sender))
                {
                    button.Background = SystemColors.HighlightBrush;
                }
                else
                {
                    button.ClearValue(System.Windows.Controls.Control.BackgroundProperty);
                }
            }
        }

        public static object GetPropertyValue(object item, string name)
        {
            return item.GetType().GetProperty(name).GetValue(item);
        }

        public static void SetPropertyValue(object item, string name, object value)
        {
            item.GetType().GetProperty(name).SetValue(item, value);
        }
    }
}
