using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Dialogs;


namespace MobileDeployment.Control
{
    /// <summary>
    /// User control security Interaction logic
    /// </summary>
    public partial class UserControlSecurity : UserControl
    {
        /// <summary>
        /// Initialization User control security.
        /// </summary>
        public UserControlSecurity()
        {
            InitializeComponent();
        }

        #region Event

        /// <summary>
        /// Load the loaded information
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Properties.Settings.Default.IsHasPassword)
            {
                // Setting password_new raises its PasswordChanged handler, which also toggles the
                // controls, so ctrl_element(true) follows to leave them enabled.
                password_new.Password = password_confirm.Password = Properties.Settings.Default.CurrentPassword;
                ctrl_element(true);
            }
            else
            {
                ctrl_element(false);
            }

            chk_item1.IsChecked = Properties.Settings.Default.ProtectedItem1;
            chk_item2.IsChecked = Properties.Settings.Default.ProtectedItem2;
            chk_item3.IsChecked = Properties.Settings.Default.ProtectedItem3;
            chk_item4.IsChecked = Properties.Settings.Default.ProtectedItem4;
            // Checkbox five is stored as ProtectedItem7, not ProtectedItem5; keep this pairing
            // matched with the save handler.
            chk_item5.IsChecked = Properties.Settings.Default.ProtectedItem7;
        }

        /// <summary>
        /// When the Reset button is clicked
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void btn_reset_Click(object sender, RoutedEventArgs e)
        {
            password_new.Password = string.Empty;
            password_confirm.Password = string.Empty;

            // Reset changes only the screen; stored settings stay as they were until Save is
            // clicked.
            chk_item1.IsChecked = chk_item2.IsChecked = chk_item3.IsChecked = chk_item4.IsChecked = chk_item5.IsChecked = false;
            ctrl_element(false);
        }

        /// <summary>
        /// When the SaveButton button is clicked
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Both boxes empty means no password, and the checkbox states below are still saved.
            if (string.IsNullOrEmpty(password_new.Password) && string.IsNullOrEmpty(password_confirm.Password))
            {
                Properties.Settings.Default.IsHasPassword = false;
            }
            else
            {
                if (string.IsNullOrEmpty(password_new.Password) && !string.IsNullOrEmpty(password_confirm.Password))
                {
                    // ADCPasswordStyle2 marks the box that needs input, and ADCPasswordStyle1 puts
                    // it back to normal.
                    password_new.Style = this.FindResource("ADCPasswordStyle2") as Style;
                    password_new.Focus();
                    // Returning here saves nothing, including the checkbox states.
                    return;
                }

                // Any difference between the two entries sends focus to the confirm box without
                // saving.
                if (string.Compare(password_new.Password, password_confirm.Password) != 0)
                {
                    password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                    password_confirm.Focus();
                    return;
                }

                Properties.Settings.Default.IsHasPassword = true;
                Properties.Settings.Default.CurrentPassword = password_new.Password;
            }

            // The casts need IsChecked to be non-null; a checkbox left in the indeterminate state
            // would throw here.
            Properties.Settings.Default.ProtectedItem1 = (bool)chk_item1.IsChecked;
            Properties.Settings.Default.ProtectedItem2 = (bool)chk_item2.IsChecked;
            Properties.Settings.Default.ProtectedItem3 = (bool)chk_item3.IsChecked;
            Properties.Settings.Default.ProtectedItem4 = (bool)chk_item4.IsChecked;
            Properties.Settings.Default.ProtectedItem7 = (bool)chk_item5.IsChecked;
            Properties.Settings.Default.Save();

            // Reached only when validation passed and Save() ran.
            DialogAgent.ShowMessage(Application.Current.FindResource("STR_SettingsSaved") as string, "SecurityHost");
        }


        /// <summary>
        /// Open/block the control
        /// </summary>
        /// <param name="enable">Open the boolean flag bit of the control</param>
        private void ctrl_element(bool enable)
        {
            // password_new is never disabled, so a new password can always be typed, and
            // everything else waits on it. The save button is not affected.
            btn_reset.IsEnabled = password_confirm.IsEnabled = chk_item1.IsEnabled = chk_item2.IsEnabled = chk_item3.IsEnabled = chk_item4.IsEnabled = chk_item5.IsEnabled = enable;
        }

        /// <summary>
        /// Password Changed
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            if (passwordBox != null)
            {
                if (passwordBox.Password.Length == 0)
                {
                    // Clearing the new password also clears the confirmation, so an old entry
                    // cannot be left behind to match a later one.
                    password_confirm.Password = string.Empty;
                    ctrl_element(false);
                    passwordBox.Style = this.FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    ctrl_element(true);
                    passwordBox.Style = this.FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Password confirmed changes
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            if (passwordBox != null)
            {
                if (passwordBox.Password.Length == 0)
                {
                    passwordBox.Style = this.FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    passwordBox.Style = this.FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }
        #endregion
    }
}
