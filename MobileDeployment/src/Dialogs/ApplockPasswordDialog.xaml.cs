/*
 * Code-behind for a dialog that asks for a new password and a confirmation, where each field
 * exists twice: as a masked PasswordBox and as a plain TextBox, and chk_status decides which pair
 * is shown. The check and uncheck handlers copy the typed values into the other pair before
 * swapping visibility, so switching views keeps the input. The change handlers turn the positive
 * button on or off and restyle empty confirm fields. Result checks the confirmation, and NewValue
 * reads the new password from whichever pair is active.
 */
using MobileDeployment.Model;
using System;
using System.Windows;
using System.Windows.Controls;


namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// PasswordDialog.xaml에 대한 상호 작용 논리 (Application Lock)
    /// </summary>
    public partial class ApplockPasswordDialog : UserControl
    {
        /// <summary>
        /// Reading Result is not side-effect free: on failure it restyles the visible confirm box
        /// with ADCTextStyle2/ADCPasswordStyle2 and moves focus to it, so read it only when
        /// validating a submit.
        /// </summary>
        public bool Result
        {
            get
            {
                string new_pw = string.Empty;
                string confirm_pw = string.Empty;
                // A checked chk_status means the plain TextBoxes are visible; IsChecked is a
                // nullable bool, so a null state is treated like unchecked and the PasswordBoxes
                // are read.
                if (chk_status.IsChecked == true)
                {
                    new_pw = txt_new.Text;
                    confirm_pw = txt_confirm.Text;
                }
                else
                {
                    new_pw = password_new.Password;
                    confirm_pw = password_confirm.Password;
                }

                // An empty confirmation fails first, even when the new value is also empty, so ""
                // and "" returns false.
                if (string.IsNullOrEmpty(confirm_pw))
                {
                    if (chk_status.IsChecked == true)
                    {
                        txt_confirm.Style = FindResource("ADCTextStyle2") as Style;
                        txt_confirm.Focus();
                    }
                    else
                    {
                        password_confirm.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_confirm.Focus();
                    }
                    return false;
                }
                else if (String.Compare(new_pw, confirm_pw) != 0)
                {
                    if (chk_status.IsChecked == true)
                    {
                        txt_confirm.Style = FindResource("ADCTextStyle2") as Style;
                        txt_confirm.Focus();
                    }
                    else
                    {
                        password_confirm.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_confirm.Focus();
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Reads from the same pair that Result validated, so read it after Result returns true.
        /// </summary>
        public String NewValue
        {
            get
            {
                if (chk_status.IsChecked == true)
                    return txt_new.Text;
                else
                    return password_new.Password;
            }
        }

        public ApplockPasswordDialog(ApplockDialogModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Copy before collapsing so the value typed in the masked box survives the switch;
            // setting txt_new.Text also raises txt_new_TextChanged, which updates the positive
            // button.
            txt_new.Text = password_new.Password;
            password_new.Visibility = Visibility.Collapsed;
            txt_new.Visibility = Visibility.Visible;

            txt_confirm.Text = password_confirm.Password;
            password_confirm.Visibility = Visibility.Collapsed;
            txt_confirm.Visibility = Visibility.Visible;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirror of CheckBox_Checked: the plain-text values go back into the PasswordBoxes
            // before they are shown again.
            password_new.Password = txt_new.Text;
            password_new.Visibility = Visibility.Visible;
            txt_new.Visibility = Visibility.Collapsed;

            password_confirm.Password = txt_confirm.Text;
            password_confirm.Visibility = Visibility.Visible;
            txt_confirm.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// An empty new password disables both the positive button and the confirm PasswordBox, so
        /// a confirmation cannot be typed before a new password exists.
        /// </summary>
        private void password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            if (passwordBox != null)
            {
                if (passwordBox.Password.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                    password_confirm.IsEnabled = false;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                    password_confirm.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// ADCPasswordStyle2 marks the box as empty, the same style Result uses to flag a bad
        /// confirmation; ADCPasswordStyle1 is the normal look once text is present.
        /// </summary>
        private void password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            if (passwordBox != null)
            {
                if (passwordBox.Password.Length == 0)
                {
                    passwordBox.Style = FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    passwordBox.Style = FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Plain-text counterpart of password_new_PasswordChanged, but only the positive button is
        /// toggled here; txt_confirm stays enabled.
        /// </summary>
        private void txt_new_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                if (textBox.Text.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Same empty/non-empty styling as password_confirm_PasswordChanged, using the TextBox
        /// styles.
        /// </summary>
        private void txt_confirm_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }
    }
}
