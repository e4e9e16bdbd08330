using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// Asks for one line of text in a DialogHost: Title, Message and the two-way Text come from
    /// the model. OK closes with true, Cancel with false.
    /// </summary>
    public partial class TextInputDialog : UserControl
    {
        public TextInputDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// Empty input disables OK and applies the error style; any text restores both.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (TextBox)sender;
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
