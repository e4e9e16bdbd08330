/*
 * Modal password prompt whose click handler compares the entered text with the CurrentPassword
 * setting. On a match it sets DialogResult to true; otherwise it shows an error and stays open,
 * and callers proceed only on a true result. A checkbox switches between a masked box and a plain
 * text box, copying the text across so both hold the same value. The change handlers enable the
 * apply button only while the box is non-empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment
{
    public partial class SecurityWindow : Window
    {
        public SecurityWindow()
        {
            InitializeComponent();

            chk_status.Focus();
        }

        private void btn_exit_Click(object sender, RoutedEventArgs e)
        {
            string password;

            // The checkbox decides which box holds the current entry: the plain text box when
            // checked, the password box otherwise.
            if (chk_status.IsChecked == true)
            {
                password = txt_input.Text;
            }
            else
            {
                password = password_input.Password;
            }

            // string.Compare here is case-sensitive, so any difference in case rejects the entry.
            if (string.Compare(password, MobileDeployment.Properties.Settings.Default.CurrentPassword) != 0)
            {
                MessageBox.Show(this, (string)Application.Current.FindResource("MSG_PasswordIncorrect"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            txt_input.Text = password_input.Password;

            password_input.Visibility = Visibility.Hidden;
            txt_input.Visibility = Visibility.Visible;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            password_input.Password = txt_input.Text;

            password_input.Visibility = Visibility.Visible;
            txt_input.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Style2 marks an empty entry and Style1 a non-empty one, and the apply button is enabled
        /// only in the non-empty case.
        /// </summary>
        private void PasswordChangedHandler(object sender, RoutedEventArgs args)
        {
            PasswordBox box = sender as PasswordBox;
            if (box != null)
            {
                if (box.Password.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    password_input.Style = this.FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    btn_apply.IsEnabled = true;
                    password_input.Style = this.FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }

        private void txt_input_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                if (box.Text.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    box.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_apply.IsEnabled = true;
                    box.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }
    }
}
