/*
 * Code-behind for a one-textbox dialog bound to an ADCDialogModel; its text-changed handler
 * disables the positive button and uses ADCTextStyle2 while the box is empty, and restores both on
 * input.
 */
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// SiteDialog.xaml에 대한 상호 작용 논리 (Mac Address/Site ID Update)
    /// </summary>
    public partial class SiteDialog : UserControl
    {
        public SiteDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A direct cast throws for a sender that is not a TextBox, so the null check only
            // covers a null sender.
            var textBox = (TextBox)sender;
            if (textBox != null)
            {
                if (textBox.Text.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }
    }
}
