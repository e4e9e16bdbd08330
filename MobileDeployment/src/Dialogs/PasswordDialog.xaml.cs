/*
 * Code-behind for a password prompt: Text exposes the masked input, and Message optionally shows a
 * note in block_msg. Both change handlers keep the positive button disabled while their box is
 * empty, switch between style 2 (empty) and style 1, and hide the note as soon as the user edits.
 */
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// PasswordDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PasswordDialog : UserControl
    {
        public PasswordDialog()
        {
            InitializeComponent();
        }

        public string Text
        {
            // Only the PasswordBox is read, whichever handler is active.
            get => password_input.Password;
        }
        /// <summary>
        /// Write-only; a null or empty value leaves block_msg as it is rather than hiding it.
        /// </summary>
        public string Message
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    block_msg.Visibility = Visibility.Visible;
                    block_msg.Text = value;
                }
            }
        }

        /// <summary>
        /// The style is applied to password_input directly, not to the sender.
        /// </summary>
        private void PasswordChangedHandler(object sender, RoutedEventArgs args)
        {
            var passwordBox = sender as PasswordBox;
            if (passwordBox != null)
            {
                if (passwordBox.Password.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                    password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                    password_input.Style = FindResource("ADCPasswordStyle1") as Style;
                }

                // Any edit dismisses a previously set Message, so a note shown at open disappears
                // on the first keystroke.
                if (block_msg.Visibility == Visibility.Visible)
                {
                    block_msg.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void txt_input_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textbox = sender as TextBox;
            if (textbox != null)
            {
                if (textbox.Text.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                    textbox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                    textbox.Style = FindResource("ADCTextStyle1") as Style;
                }
            }

            // Outside the null check, so the note is hidden even if the sender is not a TextBox.
            if (block_msg.Visibility == Visibility.Visible)
            {
                block_msg.Visibility = Visibility.Collapsed;
            }
        }
    }
}
