/*
 * Collects a name and a URL, and closes with DialogResult true only when both are filled in and
 * the URL passes UtilityHelp.CheckIsURL; the caller then reads EditName and EditURL.
 */
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment
{
    /// <summary>
    /// UrlWindow.xaml 的互動邏輯
    /// </summary>
    public partial class UrlWindow : Window
    {
        public UrlWindow()
        {
            InitializeComponent();
            Title = Application.Current.FindResource("STR_AddURL") as string;
        }

        /// <summary>
        /// Read by the caller after the dialog closes; both return the box text exactly as typed.
        /// </summary>
        public string EditName => txt_name.Text;
        public string EditURL => txt_url.Text;

        /// <summary>
        /// Checks the name, then whether the URL is empty, then the URL format. The first failure
        /// marks that box with ADCTextStyle2, focuses it and keeps the window open.
        /// </summary>
        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txt_name.Text))
            {
                txt_name.Style = this.FindResource("ADCTextStyle2") as Style;
                txt_name.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txt_url.Text))
            {
                txt_url.Style = this.FindResource("ADCTextStyle2") as Style;
                txt_url.Focus();
                return;
            }

            if (!UtilityHelp.CheckIsURL(txt_url.Text))
            {
                txt_url.Style = this.FindResource("ADCTextStyle2") as Style;
                txt_url.Focus();
                return;
            }

            DialogResult = true;
            Close();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Shared by both boxes and judges only the box that changed, so typing a name while the
        /// URL is empty still enables Apply; btn_apply_Click therefore rechecks both boxes.
        /// </summary>
        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt;
            if ((txt = sender as TextBox) != null)
            {
                if (txt.Text.Length == 0)
                {
                    txt.Style = this.FindResource("ADCTextStyle2") as Style;
                    btn_apply.IsEnabled = false;
                    return;
                }
                txt.Style = this.FindResource("ADCTextStyle1") as Style;
                btn_apply.IsEnabled = true;
            }
        }
    }
}
