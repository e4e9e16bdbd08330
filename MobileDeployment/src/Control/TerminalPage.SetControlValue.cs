/*
 * Fills the terminal-session editor from a TE_setting record and handles the small editing actions
 * on that page. SetControlValue is the entry point: it loads key-mapping info and the model ID,
 * then calls the Set* methods in a fixed order. Each of these copies one group of fields into
 * controls, clamping numeric ranges, mapping stored strings and numbers to combo indexes, and
 * turning escape strings into byte arrays held in fields such as strEnable. The click handlers
 * later let the user edit those byte arrays and sound paths through SymbolWindow and
 * FileSourceWindow dialogs, writing back both the field and the display text. OnTabSelected
 * switches between the TN and VT layouts from cbo_type and records the mode in IsTN_Mode, which
 * SetScreen reads when choosing the color mode.
 */
using AdcProductLib;
using ClosedXML.Excel;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Helper.Include;
// using MobileDeployment.Message;
// using MobileDeployment.Process;
using MobileDeployment.UI;
using MobileDeployment.UI.Reader;
using Serilog;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using ComboBox = System.Windows.Controls.ComboBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Interaction logic for TerminalPage.xaml
    /// </summary>
    public partial class TerminalPage : UserControl
    {
        #region General

        /// <summary>
        /// All sound combos share the one SoundChoice collection and all vibrator combos share
        /// VibratorChoice, so the SelectedIndex values assigned in SetAlarmVT, SetGoodFeedBack,
        /// SetErrorFeedBack and SetAlarmTN are positions in these same two lists.
        /// </summary>
        private void BindingData()
        {
            cbo_cmd_sound.ItemsSource = SoundChoice;
            cbo_good_sound.ItemsSource = SoundChoice;
            cbo_error_sound.ItemsSource = SoundChoice;
            cbo_cmd_vibrator.ItemsSource = VibratorChoice;
            cbo_good_vibrator.ItemsSource = VibratorChoice;
            cbo_error_vibrator.ItemsSource = VibratorChoice;
            cbo_msg_sound.ItemsSource = SoundChoice;
            cbo_err_sound.ItemsSource = SoundChoice;
            cbo_msg_vibrator.ItemsSource = VibratorChoice;
            cbo_err_vibrator.ItemsSource = VibratorChoice;
        }

        /// <summary>
        /// Turning off auto-connect also turns off auto sign-on, so the page does not keep sign-on
        /// checked after connect is cleared.
        /// </summary>
        private void Chk_connect_Unchecked(object sender, RoutedEventArgs e)
        {
            chk_signon.IsChecked = false;
        }

        /// <summary>
        /// Filters key presses on the numeric up-down controls during the preview phase. Top-row
        /// and number-pad digits, the four arrow keys, Backspace and Delete keep Handled false and
        /// reach the control. Every other key is marked handled here, so the control never receives
        /// it.
        /// </summary>
        private void Updown_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Back:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Delete:
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    {
                        e.Handled = false;
                        break;
                    }
                default:
                    {
                        e.Handled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Edits the scanner-enable escape sequence as raw bytes. An existing sequence is preloaded
        /// into the dialog, and a null strEnable opens it empty. If the dialog is cancelled,
        /// strEnable and txt_enable keep their old values. On OK, EditData is cast to byte[] and
        /// table turns it into readable text for txt_enable.
        /// </summary>
        private void Btn_cmd_beeper_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow dialog = new SymbolWindow
            {
                WindowTitle = ((string)Application.Current.FindResource("STR_EnableCommand")),
                LimitLength = 9
            };

            if (strEnable != null)
            {
                dialog.EditData = strEnable;
            }

            if (dialog.ShowDialog() == true)
            {
                strEnable = (byte[])dialog.EditData;
                txt_enable.Text = table.ConvertToDisplayString(strEnable);
            }
        }

        /// <summary>
        /// Follows the same flow as Btn_cmd_beeper_Click for the disable sequence. The bytes go to
        /// strDisable and their display form to txt_disable.
        /// </summary>
        private void Btn_cmd_vibrator_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow dialog = new SymbolWindow
            {
                WindowTitle = ((string)Application.Current.FindResource("STR_DisableCommand")),
                LimitLength = 9
            };
            if (strDisable != null)
            {
                dialog.EditData = strDisable;
            }
            if (dialog.ShowDialog() == true)
            {
                strDisable = (byte[])dialog.EditData;
                txt_disable.Text = table.ConvertToDisplayString(strDisable);
            }
        }

        /// <summary>
        /// Picks a WAV file for the scanner command sound. The dialog starts with CommandSoundPath
        /// as its source and the text box as its destination. On OK, CommandSoundPath keeps the
        /// dialog's SourcePath while txt_cmd_path shows its DestinationPath. This matches how
        /// SetAlarmVT fills them: the field from the wav-list item, the box from the stored path.
        /// </summary>
        private void Btn_cmd_browse_Click(object sender, RoutedEventArgs e)
        {
            FileSourceWindow dialog = new FileSourceWindow(FileSourceWindow.FilePicker.Wav)
            {
                SourcePath = CommandSoundPath,
                DestinationPath = txt_cmd_path.Text
            };
            if (dialog.ShowDialog() == true)
            {
                CommandSoundPath = dialog.SourcePath;
                txt_cmd_path.Text = dialog.DestinationPath;
            }
        }

        /// <summary>
        /// Follows the enable-command flow for the good-feedback escape sequence. The bytes are
        /// held in strGoodFeedBack and shown in txt_good_command.
        /// </summary>
        private void Btn_good_beeper_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow dialog = new SymbolWindow
            {
                WindowTitle = ((string)Application.Current.FindResource("STR_GoodFeedback")),
                LimitLength = 9
            };

            if (strGoodFeedBack != null)
            {
                dialog.EditData = strGoodFeedBack;
            }

            if (dialog.ShowDialog() == true)
            {
                strGoodFeedBack = (byte[])dialog.EditData;
                txt_good_command.Text = table.ConvertToDisplayString(strGoodFeedBack);
            }
        }

        /// <summary>
        /// Follows the same source/destination split as Btn_cmd_browse_Click for the good-feedback
        /// sound. GoodSoundPath takes the source and txt_good_feedback_path the destination.
        /// </summary>
        private void Btn_good_browse_Click(object sender, RoutedEventArgs e)
        {
            FileSourceWindow dialog = new FileSourceWindow(FileSourceWindow.FilePicker.Wav)
            {
                SourcePath = GoodSoundPath,
                DestinationPath = txt_good_feedback_path.Text
            };
            if (dialog.ShowDialog() == true)
            {
                GoodSoundPath = dialog.SourcePath;
                txt_good_feedback_path.Text = dialog.DestinationPath;
            }
        }

        /// <summary>
        /// Follows the enable-command flow for the error-feedback escape sequence. The bytes are
        /// held in strErrorFeedBack and shown in txt_error_command.
        /// </summary>
        private void Btn_error_beeper_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow dialog = new SymbolWindow
            {
                WindowTitle = ((string)Application.Current.FindResource("STR_ErrorFeedback")),
                LimitLength = 9
            };

            if (strErrorFeedBack != null)
            {
                dialog.EditData = strErrorFeedBack;
            }

            if (dialog.ShowDialog() == true)
            {
                strErrorFeedBack = (byte[])dialog.EditData;
                txt_error_command.Text = table.ConvertToDisplayString(strErrorFeedBack);
            }
        }

        /// <summary>
        /// Chooses the error-feedback WAV. ErrorSoundPath takes the source and
        /// txt_err_feedback_path the destination.
        /// </summary>
        private void Btn_error_browse_Click(object sender, RoutedEventArgs e)
        {
            FileSourceWindow dialog = new FileSourceWindow(FileSourceWindow.FilePicker.Wav)
            {
                SourcePath = ErrorSoundPath,
                DestinationPath = txt_err_feedback_path.Text
            };
            if (dialog.ShowDialog() == true)
            {
                ErrorSoundPath = dialog.SourcePath;
                txt_err_feedback_path.Text = dialog.DestinationPath;
            }
        }

        /// <summary>
        /// Edits the string sent on connect. SetVTSettings also fills strSend, so a loaded sequence
        /// is preloaded here; cancelling keeps it unchanged.
        /// </summary>
        private void Btn_send_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow dialog = new SymbolWindow
            {
                WindowTitle = ((string)Application.Current.FindResource("STR_SendString")),
                LimitLength = 9
            };

            if (strSend != null)
            {
                dialog.EditData = strSend;
            }

            if (dialog.ShowDialog() == true)
            {
                strSend = (byte[])dialog.EditData;
                txt_send.Text = table.ConvertToDisplayString(strSend);
            }
        }

        /// <summary>
        /// Writes GoodSoundPath, the same field that Btn_good_browse_Click and SetAlarmTN write.
        /// Whichever of the two dialogs is confirmed last decides its value. Only txt_msg_path
        /// belongs to this button alone.
        /// </summary>
        private void Btn_msg_browse_Click(object sender, RoutedEventArgs e)
        {
            FileSourceWindow dialog = new FileSourceWindow(FileSourceWindow.FilePicker.Wav)
            {
                SourcePath = GoodSoundPath,
                DestinationPath = txt_msg_path.Text
            };
            if (dialog.ShowDialog() == true)
            {
                GoodSoundPath = dialog.SourcePath;
                txt_msg_path.Text = dialog.DestinationPath;
            }
        }

        /// <summary>
        /// Shares ErrorSoundPath with Btn_error_browse_Click in the same way: the last confirmed
        /// dialog wins. Only txt_err_path is specific to this button.
        /// </summary>
        private void Btn_err_browse_Click(object sender, RoutedEventArgs e)
        {
            FileSourceWindow dialog = new FileSourceWindow(FileSourceWindow.FilePicker.Wav)
            {
                SourcePath = ErrorSoundPath,
                DestinationPath = txt_err_path.Text
            };
            if (dialog.ShowDialog() == true)
            {
                ErrorSoundPath = dialog.SourcePath;
                txt_err_path.Text = dialog.DestinationPath;
            }
        }

        /// <summary>
        /// Index 0 disables the device-name box and index 1 enables it. Any other index, including
        /// -1 when the selection is cleared, leaves IsEnabled as it was.
        /// </summary>
        private void Cbo_name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox combobox)
            {
                switch (combobox.SelectedIndex)
                {
                    case 0:
                        {
                            txt_devicename.IsEnabled = false;
                            break;
                        }
                    case 1:
                        {
                            txt_devicename.IsEnabled = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Indexes 0 and 1 are the TN types, since SetGeneral maps ibm5250 and ibm3270 to them.
        /// Every other index, including -1, takes the VT branch. The color combo's source is
        /// swapped each time.
        /// </summary>
        private void OnTabSelected(object sender, RoutedEventArgs e)
        {
            switch (cbo_type.SelectedIndex)
            {
                case 0:
                case 1:
                    {
                        cbo_color_type.ItemsSource = TNColorChoice;
                        // IsTN_Mode still holds the previous mode at this point, so the color type
                        // resets to 0 only on a real switch. Example: 5250 to 3270 keeps the
                        // user's color choice, but 3270 to vt100 resets it because the list
                        // changes.
                        if (!IsTN_Mode)
                        {
                            cbo_color_type.SelectedIndex = 0;
                        }
                        IsTN_Mode = true;

                        // The TN layout shows the TN, message and error expanders and hides the VT
                        // expander and both command panels. The default branch below does the
                        // exact opposite.
                        exp_tn_setting.Visibility = Visibility.Visible;
                        exp_message.Visibility = Visibility.Visible;
                        exp_error.Visibility = Visibility.Visible;
                        exp_vt_setting.Visibility = Visibility.Collapsed;

                        CommandPanel1.Visibility = Visibility.Collapsed;
                        CommandPanel2.Visibility = Visibility.Collapsed;
                        break;
                    }
                default:
                    {
                        cbo_color_type.ItemsSource = VTColorChoice;
                        if (IsTN_Mode)
                        {
                            cbo_color_type.SelectedIndex = 0;
                        }
                        IsTN_Mode = false;

                        exp_tn_setting.Visibility = Visibility.Collapsed;
                        exp_message.Visibility = Visibility.Collapsed;
                        exp_error.Visibility = Visibility.Collapsed;
                        exp_vt_setting.Visibility = Visibility.Visible;

                        CommandPanel1.Visibility = Visibility.Visible;
                        CommandPanel2.Visibility = Visibility.Visible;
                        break;
                    }
            }
        }

        /// <summary>
        /// Loads KeypadMapping and Model before any group is applied. SetGeneral runs first because
        /// it selects cbo_type, which OnTabSelected-driven state and LoadKeyMapping below depend
        /// on. SetAlarmTN runs after the VT feedback setters and reassigns GoodSoundPath and
        /// ErrorSoundPath from the same settings fields, so both end up with the same resolved
        /// items.
        /// </summary>
        private void SetControlValue(TE_setting settings)
        {
            KeypadMapping = MDSHelper.GetProjectInfo(Helper.Inner.ProjectInfo.KeyMapping);
            Model = MDSHelper.GetModelID();

            SetGeneral(ref settings);
            SetTNSettings(ref settings);
            SetVTSettings(ref settings);
            SetScreen(ref settings);

            #region Command/Feedback/Alarm

            SetAlarmVT(ref settings);
            SetGoodFeedBack(ref settings);
            SetErrorFeedBack(ref settings);
            SetAlarmTN(ref settings);

            #endregion Command/Feedback/Alarm

            SetSSH(ref settings);
            SetOther(ref settings);

            // When key mapping is supported, the draft is saved from settings before
            // LoadKeyMapping reads it for the terminal type index chosen by SetGeneral. Otherwise
            // the tab is hidden.
            if (IsSupportKeyMapping())
            {
                SaveDraftKeyMapping(ref settings);
                LoadKeyMapping(cbo_type.SelectedIndex);
                tabKeyMapping.Visibility = Visibility.Visible;
            }
            else
            {
                tabKeyMapping.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// An isTN of exactly 1 selects a TN type; any other value is treated as VT. The name
        /// comparisons are case-sensitive, so a name such as "IBM5250" or "vt320" matches nothing
        /// and cbo_type keeps its previous index. VTRelated still runs in either case.
        /// </summary>
        private void SetGeneral(ref TE_setting settings)
        {
            if (settings.isTN == 1)
            {
                if (string.Compare(settings.TermNameTN, "ibm5250") == 0)
                {
                    cbo_type.SelectedIndex = 0;
                }
                else if (string.Compare(settings.TermNameTN, "ibm3270") == 0)
                {
                    cbo_type.SelectedIndex = 1;
                }
                VTRelated(false);
            }
            else
            {
                if (string.Compare(settings.TermName, "vt100") == 0)
                {
                    cbo_type.SelectedIndex = 2;
                }
                else if (string.Compare(settings.TermName, "vt102") == 0)
                {
                    cbo_type.SelectedIndex = 3;
                }
                else if (string.Compare(settings.TermName, "vt220") == 0)
                {
                    cbo_type.SelectedIndex = 4;
                }
                else if (string.Compare(settings.TermName, "ansi") == 0)
                {
                    cbo_type.SelectedIndex = 5;
                }
                VTRelated(true);
            }

            txt_session_title.Text = settings.SessionName;
            txt_domain.Text = settings.HostIPorName;

            // The port is stored as two bytes, low byte first. Example: {0x90, 0x1F} gives 0x90 +
            // (0x1F << 8) = 144 + 7936 = 8080. A null array shows 0, and a non-null array needs at
            // least two elements.
            if (settings.TelnetPort != null)
            {
                updown_port.Value = Convert.ToDecimal(settings.TelnetPort[0] + (settings.TelnetPort[1] << 8));
            }
            else
            {
                updown_port.Value = 0;
            }

            chk_connect.IsChecked = settings.bAutoConnect;
            chk_signon.IsChecked = settings.bAutoSignOn;
            txt_user.Text = settings.LoginName;
            string password = settings.LoginPassword;

            // A null or empty password clears the box. When LoginPasswordEncrypt is set, the
            // stored text goes through the AES decryption helper before it is shown; otherwise it
            // is shown as stored.
            if (!string.IsNullOrEmpty(password))
            {
                if (!settings.LoginPasswordEncrypt)
                {
                    password_user.Password = password;
                }
                else
                {
                    password_user.Password = Helper.Inner.UtilityHelp.DecryptStringFromBytes_Aes(password);
                }
            }
            else
            {
                password_user.Password = string.Empty;
            }

            txt_login_prompt.Text = settings.NamePrompt;
            txt_password_prompt.Text = settings.PassPrompt;
            // TermLogin is used directly as the combo index, with no range check.
            cbo_term_login.SelectedIndex = settings.TermLogin;
            txt_auto_command.Text = settings.LoginCommand;
            txt_command_prompt.Text = settings.CommandPrompt;
        }

        /// <summary>
        /// bUpperCase also drives chk_vt_uppercase in SetVTSettings, so both uppercase checkboxes
        /// start from the same flag.
        /// </summary>
        private void SetTNSettings(ref TE_setting settings)
        {
            chk_tn_uppercase.IsChecked = settings.bUpperCase;
            cbo_lanuage.SelectedIndex = settings.TELanguage;
            chk_auto_unlock.IsChecked = settings.bIBMAutoReset;
            chk_tn_override_field.IsChecked = settings.OverrideAutoEnter;
            cbo_fieldlength.SelectedIndex = settings.cCheckFieldLength;
            txt_devicename.Text = settings.LocalName;

            // The error row is clamped to 1..24. For example, 0 becomes 1, 30 becomes 24, and 12
            // stays 12.
            if (settings.errorRowIndex < 1)
            {
                updown_error.Value = 1;
            }
            else if (settings.errorRowIndex > 24)
            {
                updown_error.Value = 24;
            }
            else
            {
                updown_error.Value = settings.errorRowIndex;
            }

            chk_popup.IsChecked = settings.isPupUpErrorDialog;
            chk_clear_field.IsChecked = settings.IsClearingFieldBeforeInputtingScanData;
        }

        private void SetVTSettings(ref TE_setting settings)
        {
            chk_vt_uppercase.IsChecked = settings.bUpperCase;
            #region Buffer/Echo

            // Any non-zero LineBuffer value checks the box, not only 1.
            if (settings.LineBuffer == 0)
            {
                chk_buffer.IsChecked = false;
            }
            else
            {
                chk_buffer.IsChecked = true;
            }
            chk_echo.IsChecked = settings.bEcho;

            #endregion Buffer/Echo
            // An empty send string leaves strSend null and the box blank. Otherwise the string
            // becomes ASCII bytes, which Btn_send_Click will later preload. Encoding.ASCII turns
            // any non-ASCII character into '?'.
            strSend = string.IsNullOrEmpty(settings.sendStringOnConnect) ? null : Encoding.ASCII.GetBytes(settings.sendStringOnConnect);
            txt_send.Text = strSend == null ? string.Empty : table.ConvertToDisplayString(settings.sendStringOnConnect);
            txt_answer.Text = settings.answerBack;
            cbo_character.SelectedIndex = settings.nCharSet;
            chk_replace_char.IsChecked = settings.bDataUnConvert;
            chk_skip_app_mode.IsChecked = settings.SkipAppMode;
            // An empty RepaceChar selects index 0. X, %, &, *, - and _ select 1 to 6 in that
            // order. Any other string leaves cbo_replace_char on its previous selection.
            if (string.IsNullOrEmpty(settings.RepaceChar))
            {
                cbo_replace_char.SelectedIndex = 0;
            }
            else if (string.Compare(settings.RepaceChar, "X") == 0)
            {
                cbo_replace_char.SelectedIndex = 1;
            }
            else if (string.Compare(settings.RepaceChar, "%") == 0)
            {
                cbo_replace_char.SelectedIndex = 2;
            }
            else if (string.Compare(settings.RepaceChar, "&") == 0)
            {
                cbo_replace_char.SelectedIndex = 3;
            }
            else if (string.Compare(settings.RepaceChar, "*") == 0)
            {
                cbo_replace_char.SelectedIndex = 4;
            }
            else if (string.Compare(settings.RepaceChar, "-") == 0)
            {
                cbo_replace_char.SelectedIndex = 5;
            }
            else if (string.Compare(settings.RepaceChar, "_") == 0)
            {
                cbo_replace_char.SelectedIndex = 6;
            }
        }

        private void SetScreen(ref TE_setting settings)
        {
            cbo_orientation.SelectedIndex = settings.ScreenOrientation;

            #region Transpancy

            // Translucency is compared exactly against six float literals. Example: 0.8f selects
            // index 2, while 0.75f or 0.85f falls through to index 6.
            if (settings.ButtonTranslucent == 1.0f)
            {
                cbo_transparency.SelectedIndex = 0;
            }
            else if (settings.ButtonTranslucent == 0.9f)
            {
                cbo_transparency.SelectedIndex = 1;
            }
            else if (settings.ButtonTranslucent == 0.8f)
            {
                cbo_transparency.SelectedIndex = 2;
            }
            else if (settings.ButtonTranslucent == 0.7f)
            {
                cbo_transparency.SelectedIndex = 3;
            }
            else if (settings.ButtonTranslucent == 0.6f)
            {
                cbo_transparency.SelectedIndex = 4;
            }
            else if (settings.ButtonTranslucent == 0.5f)
            {
                cbo_transparency.SelectedIndex = 5;
            }
            else
            {
                cbo_transparency.SelectedIndex = 6;
            }

            #endregion Transpancy

            #region Panning/Scale

            chk_scale.IsChecked = settings.isScreenScale;
            chk_panning.IsChecked = settings.isScreenPanning;

            // Setting IsChecked to false when it is already false raises no Unchecked event.
            // Calling the handler directly makes its effect apply either way.
            if (chk_panning.IsChecked == false)
            {
                Chk_panning_Unchecked(this, new RoutedEventArgs());
            }

            #endregion Panning/Scale

            #region Keyboard Settings

            chk_feedback.IsChecked = settings.SessionKeyboard.KbdFeedbackVibration;
            chk_preview.IsChecked = settings.SessionKeyboard.KbdPreviewPopup;
            cbo_kbd_layout.SelectedIndex = settings.SessionKeyboard.KbdLayout;
            cbo_kbd_sys.SelectedIndex = settings.SessionKeyboard.KbdType;
            // The keyboard bin name has no control of its own and is kept in BinName.
            BinName = settings.SessionKeyboard.KbdBin;
            chk_sip.IsChecked = settings.isAutoPopSIPOnConn;

            #endregion Keyboard Settings

            #region Cursor Setting

            cbo_cursor.SelectedIndex = settings.CursorType;
            chk_tracking.IsChecked = settings.bCursorTracking;

            // The three flags are checked in priority order. If bCursorVisible is true, index 0
            // wins regardless of the other two. If none is set, cbo_tracking keeps its previous
            // selection.
            if (settings.bCursorVisible)
            {
                cbo_tracking.SelectedIndex = 0;
            }
            else if (settings.bCursorCenter)
            {
                cbo_tracking.SelectedIndex = 1;
            }
            else if (settings.bCursorLocked)
            {
                cbo_tracking.SelectedIndex = 2;
            }

            // The lock column is clamped to 0..79 and the row below to 0..23. Example: a column of
            // 100 shows 79 and a row of -5 shows 0.
            if (settings.nCursorLockCol < 0)
            {
                updown_col.Value = 0;
            }
            else if (settings.nCursorLockCol > 79)
            {
                updown_col.Value = 79;
            }
            else
            {
                updown_col.Value = settings.nCursorLockCol;
            }

            if (settings.nCursorLockRow < 0)
            {
                updown_row.Value = 0;
            }
            else if (settings.nCursorLockRow > 23)
            {
                updown_row.Value = 23;
            }
            else
            {
                updown_row.Value = settings.nCursorLockRow;
            }

            #endregion Cursor Setting

            #region Font Setting

            // A font type above 2 is capped at 2 and written back into settings, which the caller
            // sees through the ref parameter. Negative values pass through unchanged.
            if (settings.nFontType > 2)
            {
                settings.nFontType = 2;
            }
            cbo_fontfamily.SelectedIndex = settings.nFontType;

            // The industrial list has four sizes and the other list has eight, so the same height
            // maps to different indexes. Example: height 20 is index 3 here and index 4 below. A
            // height in neither list, such as 18 on industrial, leaves the previous selection.
            if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.Industrial)
            {
                if (settings.nFontHeight == 10)
                {
                    cbo_fontsize.SelectedIndex = 0;
                }
                else if (settings.nFontHeight == 12)
                {
                    cbo_fontsize.SelectedIndex = 1;
                }
                else if (settings.nFontHeight == 16)
                {
                    cbo_fontsize.SelectedIndex = 2;
                }
                else if (settings.nFontHeight == 20)
                {
                    cbo_fontsize.SelectedIndex = 3;
                }
            }
            else
            {
                if (settings.nFontHeight == 10)
                {
                    cbo_fontsize.SelectedIndex = 0;
                }
                else if (settings.nFontHeight == 12)
                {
                    cbo_fontsize.SelectedIndex = 1;
                }
                else if (settings.nFontHeight == 16)
                {
                    cbo_fontsize.SelectedIndex = 2;
                }
                else if (settings.nFontHeight == 18)
                {
                    cbo_fontsize.SelectedIndex = 3;
                }
                else if (settings.nFontHeight == 20)
                {
                    cbo_fontsize.SelectedIndex = 4;
                }
                else if (settings.nFontHeight == 22)
                {
                    cbo_fontsize.SelectedIndex = 5;
                }
                else if (settings.nFontHeight == 24)
                {
                    cbo_fontsize.SelectedIndex = 6;
                }
                else if (settings.nFontHeight == 28)
                {
                    cbo_fontsize.SelectedIndex = 7;
                }
            }

            #endregion Font Setting

            #region Color

            // The standard hex values are set first so that, in the custom-mapping branch, any
            // color without a mapping entry keeps its default.
            txt_black.Text = "000000";
            txt_red.Text = "FF0000";
            txt_green.Text = "00FF00";
            txt_yellow.Text = "FFFF00";
            txt_blue.Text = "0000FF";
            txt_magenta.Text = "FF00FF";
            txt_cyan.Text = "00FFFF";
            txt_white.Text = "FFFFFF";

            // Only the first three components are copied into the Current* buffers. Each settings
            // array must have at least three elements.
            Array.Copy(settings.CursorColor, CurrentCursor, 3);
            Array.Copy(settings.fontColor, CurrentForeground, 3);
            Array.Copy(settings.fontBgColor, CurrentBackground, 3);

            // OverrideServerColor takes priority over the mode and selects index 1. Otherwise TN
            // mode, or VT with an empty mapping, selects the system default at index 0. VT with
            // entries selects custom index 2, hides the foreground and background buttons, and
            // fills the per-color boxes. IsTN_Mode here reflects the last OnTabSelected run.
            if (settings.OverrideServerColor)
            {
                cbo_color_type.SelectedIndex = 1;
                UpdateColorDisplay();
            }
            else if (IsTN_Mode)
            {
                cbo_color_type.SelectedIndex = 0;
                SetSystemDefault();
            }
            else
            {
                if (settings.ColorMapping.Count == 0)
                {
                    cbo_color_type.SelectedIndex = 0;
                    SetSystemDefault();
                }
                else
                {
                    UpdateColorDisplay();
                    cbo_color_type.SelectedIndex = 2;

                    btn_foreground.Visibility = Visibility.Collapsed;
                    btn_background.Visibility = Visibility.Collapsed;

                    // If an ID appears twice, the later entry overwrites the earlier one. IDs
                    // other than the eight listed are ignored.
                    foreach (TECustomColor custom_color in settings.ColorMapping)
                    {
                        switch (custom_color.ID)
                        {
                            case TEColorType.Black:
                                {
                                    txt_black.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.Red:
                                {
                                    txt_red.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.Green:
                                {
                                    txt_green.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.Yellow:
                                {
                                    txt_yellow.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.Blue:
                                {
                                    txt_blue.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.Magenta:
                                {
                                    txt_magenta.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.Cyan:
                                {
                                    txt_cyan.Text = custom_color.Replace;
                                    break;
                                }
                            case TEColorType.White:
                                {
                                    txt_white.Text = custom_color.Replace;
                                    break;
                                }
                        }
                    }
                }
            }

            #endregion Color

            #region Other

            // LineSpacing is assigned to the up-down control as is, with no clamping.
            chk_fullscreen.IsChecked = settings.isAutoFullScreen;
            chk_statusbar.IsChecked = settings.isShowTaskBarOnFullScreen;
            updown_spacing.Value = settings.LineSpacing;

            #endregion Other
        }

        /// <summary>
        /// GetItemFromWavList resolves the stored scanner sound path. If it returns nothing, both
        /// CommandSoundPath and the box are cleared even when a path was stored. Otherwise the
        /// field gets the resolved item and the box shows the stored path.
        /// </summary>
        private void SetAlarmVT(ref TE_setting settings)
        {
            // scanner

            chk_ctrl_reader.IsChecked = settings.bScanControl;
            chk_ctrl_feedback.IsChecked = settings.isControlFeedbackByCmd;

            string item = MDSHelper.GetItemFromWavList(settings.g_ReaderParam.cmdScannerSoundPath);
            if (string.IsNullOrEmpty(item))
            {
                CommandSoundPath = txt_cmd_path.Text = string.Empty;
            }
            else
            {
                CommandSoundPath = item;
                txt_cmd_path.Text = settings.g_ReaderParam.cmdScannerSoundPath;
            }

            // The stored vibration time is used directly as an index into VibratorChoice.
            cbo_cmd_vibrator.SelectedIndex = settings.g_ReaderParam.cmdScannerVibrationTime;

            // An empty escape string leaves strEnable null, so Btn_cmd_beeper_Click opens an empty
            // dialog. Otherwise the string is converted to ASCII bytes and shown through table.
            // The disable sequence below follows the same rule.
            if (string.IsNullOrEmpty(settings.g_ReaderParam.scannerEnableESC))
            {
                strEnable = null;
                txt_enable.Text = string.Empty;
            }
            else
            {
                strEnable = Encoding.ASCII.GetBytes(settings.g_ReaderParam.scannerEnableESC);
                txt_enable.Text = table.ConvertToDisplayString(settings.g_ReaderParam.scannerEnableESC);
            }

            if (string.IsNullOrEmpty(settings.g_ReaderParam.scannerDisableESC))
            {
                strDisable = null;
                txt_disable.Text = string.Empty;
            }
            else
            {
                strDisable = Encoding.ASCII.GetBytes(settings.g_ReaderParam.scannerDisableESC);
                txt_disable.Text = table.ConvertToDisplayString(settings.g_ReaderParam.scannerDisableESC);
            }

            // The sound index is a position in SoundChoice, which BindingData assigned to this
            // combo.
            cbo_cmd_sound.SelectedIndex = settings.g_ReaderParam.scannerSoundIndex;
        }

        /// <summary>
        /// Uses the same resolve-or-clear rule for the good-feedback sound as SetAlarmVT. It then
        /// copies the vibration, type and text, and converts the escape string into
        /// strGoodFeedBack.
        /// </summary>
        private void SetGoodFeedBack(ref TE_setting settings)
        {
            string item = MDSHelper.GetItemFromWavList(settings.g_ReaderParam.goodFeedBackSoundPath);
            if (string.IsNullOrEmpty(item))
            {
                GoodSoundPath = txt_good_feedback_path.Text = string.Empty;
            }
            else
            {
                GoodSoundPath = item;
                txt_good_feedback_path.Text = settings.g_ReaderParam.goodFeedBackSoundPath;
            }

            cbo_good_vibrator.SelectedIndex = settings.g_ReaderParam.goodFeedVibrationTime;
            cbo_good_type.SelectedIndex = settings.g_ReaderParam.goodFeedBackType;
            txt_good_text.Text = settings.g_ReaderParam.goodFeedBackText;

            if (string.IsNullOrEmpty(settings.g_ReaderParam.goodFeedBackESC))
            {
                strGoodFeedBack = null;
                txt_good_command.Text = string.Empty;
            }
            else
            {
                strGoodFeedBack = Encoding.ASCII.GetBytes(settings.g_ReaderParam.goodFeedBackESC);
                txt_good_command.Text = table.ConvertToDisplayString(settings.g_ReaderParam.goodFeedBackESC);
            }

            cbo_good_sound.SelectedIndex = settings.g_ReaderParam.goodFeedBackSoundIndex;
        }

        /// <summary>
        /// Mirrors SetGoodFeedBack for the error-feedback fields, filling ErrorSoundPath,
        /// strErrorFeedBack and the error controls.
        /// </summary>
        private void SetErrorFeedBack(ref TE_setting settings)
        {
            string item = MDSHelper.GetItemFromWavList(settings.g_ReaderParam.errorFeedBackSoundPath);
            if (string.IsNullOrEmpty(item))
            {
                ErrorSoundPath = txt_err_feedback_path.Text = string.Empty;
            }
            else
            {
                ErrorSoundPath = item;
                txt_err_feedback_path.Text = settings.g_ReaderParam.errorFeedBackSoundPath;
            }

            cbo_error_vibrator.SelectedIndex = settings.g_ReaderParam.errorFeedVibrationTime;
            cbo_error_type.SelectedIndex = settings.g_ReaderParam.errorFeedBackType;
            txt_error_text.Text = settings.g_ReaderParam.errorFeedBackText;

            if (string.IsNullOrEmpty(settings.g_ReaderParam.errorFeedBackESC))
            {
                strErrorFeedBack = null;
                txt_error_command.Text = string.Empty;
            }
            else
            {
                strErrorFeedBack = Encoding.ASCII.GetBytes(settings.g_ReaderParam.errorFeedBackESC);
                txt_error_command.Text = table.ConvertToDisplayString(settings.g_ReaderParam.errorFeedBackESC);
            }

            cbo_error_sound.SelectedIndex = settings.g_ReaderParam.errorFeedBackSoundIndex;
        }

        /// <summary>
        /// Fills the TN message and error controls from the same good- and error-feedback fields
        /// that the VT setters read. The TN message settings therefore always start equal to good
        /// feedback, and the TN error settings equal to error feedback. GoodSoundPath and
        /// ErrorSoundPath receive the identical resolved items again.
        /// </summary>
        private void SetAlarmTN(ref TE_setting settings)
        {
            string item = MDSHelper.GetItemFromWavList(settings.g_ReaderParam.goodFeedBackSoundPath);
            if (string.IsNullOrEmpty(item))
            {
                GoodSoundPath = txt_msg_path.Text = string.Empty;
            }
            else
            {
                GoodSoundPath = item;
                txt_msg_path.Text = settings.g_ReaderParam.goodFeedBackSoundPath;
            }
            cbo_msg_sound.SelectedIndex = settings.g_ReaderParam.goodFeedBackSoundIndex;
            cbo_msg_vibrator.SelectedIndex = settings.g_ReaderParam.goodFeedVibrationTime;

            item = MDSHelper.GetItemFromWavList(settings.g_ReaderParam.errorFeedBackSoundPath);
            if (string.IsNullOrEmpty(item))
            {
                ErrorSoundPath = txt_err_path.Text = string.Empty;
            }
            else
            {
                ErrorSoundPath = item;
                txt_err_path.Text = settings.g_ReaderParam.errorFeedBackSoundPath;
            }
            cbo_err_vibrator.SelectedIndex = settings.g_ReaderParam.errorFeedVibrationTime;
            cbo_err_sound.SelectedIndex = settings.g_ReaderParam.errorFeedBackSoundIndex;
        }
    }

    #endregion General
}
