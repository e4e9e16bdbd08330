/*
 * Code-behind for a WPF window whose click handler closes it as a dialog, reporting a false
 * result.
 */
using System.Windows;

namespace MobileDeployment
{
    public partial class InstallAPKWindow : Window
    {
        public InstallAPKWindow()
        {
            InitializeComponent();
        }
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog then returns false; setting DialogResult throws unless the window was
            // opened with ShowDialog.
            DialogResult = false;
            Close();
        }

    }
}
