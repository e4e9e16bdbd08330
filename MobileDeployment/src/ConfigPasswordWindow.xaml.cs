/*
 * Dialog that shows a given password and collects a new one entered twice, either masked in
 * PasswordBox controls or as plain text in TextBox controls depending on chk_status. The checkbox
 * handlers copy the values between the masked and plain pairs when the mode flips, so the visible
 * pair holds the current input. Change handlers enable Apply and restyle the confirm field as the
 * user types. Apply checks that the confirmation is present and matches before closing with a true
 * DialogResult, and NewPassword then reads the value from the visible mode.
 */
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment
{
    /// <summary>
    /// ConfigPasswordWindow.xaml 的互動邏輯
    /// </summary>
    public partial class ConfigPasswordWindow : Window
    {
        public ConfigPasswordWindow(string password)
        {
            InitializeComponent();
            lbl_password.Content = password;
        }

        public bool ShowDetial
        {
            set
            {
                if (value == true)
                {
                    // Only hiding changes the window height. It drops the 30-pixel row and shrinks
                    // the window by the same amount so the rest of the layout keeps its size,
                    // while showing only sets the row height.
                    grid_area.RowDefinitions[1].Height = new GridLength(30);
                }
                else
                {
                    grid_area.RowDefinitions[1].Height = new GridLength(0);
                    this.Height -= 30;
                }
            }
        }

        public string NewPassword
        {
            get
            {
                // Reads from the box that matches the current display mode, because the two modes
                // are synced only when the checkbox toggles.
                if (chk_status.IsChecked == true)
                    return txt_new.Text;
                return password_new.Password;
            }
        }

        private void password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox pwd = sender as PasswordBox;

            if (pwd != null)
            {
                // An empty new password disables both Apply and the confirm box, so nothing can be
                // confirmed until a first value exists.
                if (pwd.Password.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    password_confirm.IsEnabled = false;
                }
                else
                {
                    btn_apply.IsEnabled = true;
                    password_confirm.IsEnabled = true;
                }
            }
        }

        private void password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox pwd = sender as PasswordBox;

            if (pwd != null)
            {
                // ADCPasswordStyle2 is the same style that Apply puts on the confirm box when a
                // check fails, so clearing the confirm box flags it the same way.
                if (pwd.Password.Length == 0)
                    pwd.Style = this.FindResource("ADCPasswordStyle2") as Style;
                else
                    pwd.Style = this.FindResource("ADCPasswordStyle1") as Style;
            }
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            string newPassword, confirmPassword;

            // Takes the pair from the visible mode, because the hidden pair may hold text from
            // before the last toggle.
            if (chk_status.IsChecked == true)
            {
                newPassword = txt_new.Text;
                confirmPassword = txt_confirm.Text;
            }
            else
            {
                newPassword = password_new.Password;
                confirmPassword = password_confirm.Password;
            }

            // Apply is enabled only while the new password is non-empty, so this check guards the
            // confirm field. An empty confirm field is flagged and focused, and the dialog stays
            // open.
            if (string.IsNullOrEmpty(confirmPassword))
            {
                if (chk_status.IsChecked == true)
                {
                    txt_confirm.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_confirm.Focus();
                }
                else
                {
                    password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                    password_confirm.Focus();
                }
                return;
            }

            // string.Compare is case-sensitive and culture-aware, so "abc" and "ABC" differ here
            // and the confirm box is flagged and focused again.
            if (string.Compare(newPassword, confirmPassword) != 0)
            {
                if (chk_status.IsChecked == true)
                {
                    txt_confirm.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_confirm.Focus();
                }
                else
                {
                    password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                    password_confirm.Focus();
                }

                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void btn_reset_Click(object sender, RoutedEventArgs e)
        {
            // The chained assignment clears the fields from right to left. Each field that held
            // text fires its change handler, which disables Apply and the confirm box and flags
            // the empty confirm fields.
            password_new.Password = password_confirm.Password = txt_new.Text = txt_confirm.Text = string.Empty;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Copies the masked values into the plain boxes before swapping visibility, so
            // switching to plain text keeps what was typed.
            txt_new.Text = password_new.Password;
            password_new.Visibility = System.Windows.Visibility.Collapsed;
            txt_new.Visibility = System.Windows.Visibility.Visible;

            txt_confirm.Text = password_confirm.Password;
            password_confirm.Visibility = System.Windows.Visibility.Collapsed;
            txt_confirm.Visibility = System.Windows.Visibility.Visible;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Copies the plain text back into the masked boxes before hiding the text boxes.
            password_new.Password = txt_new.Text;
            password_new.Visibility = System.Windows.Visibility.Visible;
            txt_new.Visibility = System.Windows.Visibility.Collapsed;

            password_confirm.Password = txt_confirm.Text;
            password_confirm.Visibility = System.Windows.Visibility.Visible;
            txt_confirm.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void txt_new_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = sender as TextBox;

            if (txt != null)
            {
                // Unlike the masked handler, this one only toggles Apply and leaves the confirm
                // box enabled.
                if (txt.Text.Length == 0)
                    btn_apply.IsEnabled = false;
                else
                    btn_apply.IsEnabled = true;
            }

        }

        private void txt_confirm_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = sender as TextBox;

            if (txt != null)
            {
                // Does the same as the masked confirm handler, using the text box styles.
                if (txt.Text.Length == 0)
                    txt.Style = this.FindResource("ADCTextStyle2") as Style;
                else
                    txt.Style = this.FindResource("ADCTextStyle1") as Style;
            }
        }
    }
}
