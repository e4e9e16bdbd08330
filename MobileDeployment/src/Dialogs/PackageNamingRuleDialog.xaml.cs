/*
 * Code-behind for a one-textbox dialog bound to an ADCDialogModel: while the text is empty, the
 * positive button is disabled and the box uses ADCTextStyle2; any character re-enables the button
 * and restores ADCTextStyle1.
 */
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// PackageNamingRuleDialog.xaml에 대한 상호 작용 논리 (Package/Nomenclature name Change)
    /// </summary>
    public partial class PackageNamingRuleDialog : UserControl
    {
        public PackageNamingRuleDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A direct cast throws on a sender that is not a TextBox instead of giving null, so
            // the check below only catches a null sender.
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
