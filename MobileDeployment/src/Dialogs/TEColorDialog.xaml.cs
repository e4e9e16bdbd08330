/*
 * A colour picker. Its three sliders give EditColor as a new {R, G, B} array on each read, and
 * moving any slider repaints a preview swatch.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// Picks one terminal colour; EditColor holds it as {R, G, B}.
    /// </summary>
    public partial class TEColorDialog : UserControl
    {
        public int[] EditColor
        {
            get { return new int[3] { (int)slider_red.Value, (int)slider_green.Value, (int)slider_blue.Value }; }
        }

        public TEColorDialog()
        {
            InitializeComponent();
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The handler can fire while the XAML is still creating the sliders, before every
            // named element exists, so it waits until all four are there.
            if (br_color != null && slider_red != null && slider_green != null && slider_blue != null)
            {
                br_color.Background = new SolidColorBrush(Color.FromRgb((byte)slider_red.Value, (byte)slider_green.Value, (byte)slider_blue.Value));
            }
        }
    }
}
