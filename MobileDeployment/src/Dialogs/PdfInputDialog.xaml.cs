/*
 * Code-behind for a report-input dialog bound to an ADCDialogModel2: the positive button is
 * disabled while a text box is empty, and its style flips between ADCTextStyle2 and ADCTextStyle1.
 */
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// PdfInputDialog.xaml에 대한 상호 작용 논리 (Daily/User Report)
    /// </summary>
    public partial class PdfInputDialog : UserControl
    {
        public PdfInputDialog(ADCDialogModel2 viewModel)
        {
            InitializeComponent();

            // Only Text1 decides the initial state, before DataContext is set.
            if (string.IsNullOrEmpty(viewModel.Text1))
            {
                btn_positive_btn.IsEnabled = false;
                txt_input1.Style = FindResource("ADCTextStyle2") as Style;
            }

            DataContext = viewModel;
        }

        /// <summary>
        /// Acts on whichever TextBox raised the event, so if several boxes share this handler, the
        /// button state follows the last one edited.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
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
