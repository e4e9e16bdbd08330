/*
 * Backs a form for adding or editing an entry with a name, a package name and an activity, bound
 * to the given view model. The constructor picks the mode from EditMode. A shared text handler
 * restyles empty fields and enables the confirm button only when all three fields hold text.
 */
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    public partial class ApplockManualEditDialog : UserControl
    {

        public ApplockManualEditDialog(ApplockEditDialogModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // In edit mode the name is locked and a second negative button is shown. A new entry
            // gets an editable name and no second button.
            if (viewModel.EditMode)
            {
                btn_negative_btn2.Visibility = Visibility.Visible;
                txt_name.IsEnabled = false;
            }
            else
            {
                btn_negative_btn2.Visibility = Visibility.Collapsed;
                txt_name.IsEnabled = true;
            }
        }

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox != null)
            {
                // Empty fields take ADCTextStyle2 and filled ones ADCTextStyle1, so the style
                // tracks emptiness as the user types.
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
                if (!string.IsNullOrEmpty(txt_name.Text) && !string.IsNullOrEmpty(txt_packagename.Text) && !string.IsNullOrEmpty(txt_activity.Text))
                {
                    btn_positive_btn.IsEnabled = true;
                }
                else
                {
                    btn_positive_btn.IsEnabled = false;
                }
            }
        }
    }
}
