using System.Windows;
using AdcProductLib;

namespace MobileDeployment
{
    /// <summary>
    /// Shows the program version and the vendor's copyright.
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // FindResource throws when STR_Version is missing, and the cast needs the resource to
            // be a string.
            txt_version.Text = (string)Application.Current.FindResource("STR_Version") + " " + App.GetProgramVersion();
            txt_copyright.Text = ProductCoreHelper.GetCopyright();
        }
    }
}
