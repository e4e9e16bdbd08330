/*
 * Hosts the Wi-Fi editor control in a dialog: Apply stores the control's data and closes with a
 * true result, and the test-mode command adds a test item to the control.
 */
using MobileDeployment.Control;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static MobileDeployment.Helper.Inner.SystemDefine;

namespace MobileDeployment
{
    /// <summary>
    /// WiFiEditWindow.xaml 的交互逻辑
    /// </summary>
    public partial class WiFiEditWindow : Window
    {
        public WiFiEditWindow()
        {
            InitializeComponent();
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult requires that the window was opened with ShowDialog.
            this.DialogResult = true;
            this.wifi_content.SaveData();
            this.Close();
        }
        private void TestMode_Executed(object sender, ExecutedRoutedEventArgs args)
        {
            this.wifi_content.AddTestItem();
        }
    }
}
