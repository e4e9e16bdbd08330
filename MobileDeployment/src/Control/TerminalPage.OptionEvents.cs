/*
 * Handles the option controls on the terminal settings page. Each handler reacts to a combo box or
 * check box change by enabling, hiding or resizing related controls and grid rows. In several
 * groups a check box and a combo box both govern the same controls, so each handler reads the
 * other control's current state before acting. When Settings.Default.WorkMode equals 1, the SSH
 * and keyboard-layout groups swap an input for a reminder label. Color buttons open dialogs on the
 * DialogHost named by Identifier, store the chosen color in a color array or palette text box, and
 * then refresh the preview.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.UI.TE;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Threading.Tasks;
using MobileDeployment.Properties;

namespace MobileDeployment.Control
{
    /// <summary>
    /// TerminalPage.xaml 的交互逻辑
    /// </summary>
    public partial class TerminalPage : UserControl
    {
        #region 声音事件定义

        /// <summary>
        /// Each sound combo box passes itself and a setter for its own grid row's height to
        /// ToggleSoundOptionRow. The helper works out the height from the selection, and the
        /// handler only says which row it owns.
        /// </summary>
        private void Cbo_cmd_sound_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
            ToggleSoundOptionRow(sender as ComboBox, h => item_cmd_sound.Height = h);

        private void Cbo_good_sound_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
            ToggleSoundOptionRow(sender as ComboBox, h => item_good_sound.Height = h);

        /// <summary>
        /// Cbo_error_sound drives item_err_sound, while Cbo_err_sound below drives
        /// item_error_alarm; the names are close but the rows differ.
        /// </summary>
        private void Cbo_error_sound_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
            ToggleSoundOptionRow(sender as ComboBox, h => item_err_sound.Height = h);

        private void Cbo_msg_sound_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
            ToggleSoundOptionRow(sender as ComboBox, h => item_msg_alarm.Height = h);

        private void Cbo_err_sound_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
            ToggleSoundOptionRow(sender as ComboBox, h => item_error_alarm.Height = h);

        #endregion

        #region Tracking 事件定义

        #region Tracking 选项相关函数

        /// <summary>
        /// Enables or disables the column and row spinners together, and every tracking path goes
        /// through here, so the two spinners never differ.
        /// </summary>
        private void ColRow_Option(bool enable)
        {
            updown_col.IsEnabled = updown_row.IsEnabled = enable;
        }

        #endregion

        /// <summary>
        /// Tracking 启用状态切换
        /// true: 根据下拉框的选项来确定右边的选项
        /// </summary>
        private void Chk_tracking_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking tracking disables the spinners whatever the tracking combo currently
            // shows.
            ColRow_Option(false);
        }

        private void Chk_tracking_Checked(object sender, RoutedEventArgs e)
        {
            // Only index 2 turns the spinners on. Indices 0 and 1, and any other index including
            // -1 with nothing selected, leave them off.
            switch (cbo_tracking.SelectedIndex)
            {
                // Host GP
                case 0:
                    ColRow_Option(false);
                    break;
                // The Program GP
                case 1:
                    ColRow_Option(false);
                    break;
                // Set by User
                case 2:
                    ColRow_Option(true);
                    break;
                default:
                    ColRow_Option(false);
                    break;
            }
        }

        #region 快捷选项的事件

        private void Cbo_tracking_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox cbo)
            {
                switch (cbo.SelectedIndex)
                {
                    case 0:
                        ColRow_Option(false);
                        break;
                    case 1:
                        ColRow_Option(false);
                        break;
                    case 2:
                        // Index 2 enables the spinners only while tracking is checked. IsChecked
                        // can be true, false or null, and only true counts.
                        ColRow_Option(chk_tracking.IsChecked == true ? true : false);
                        break;
                    // An index outside 0–2, such as -1 when the selection is cleared, leaves the
                    // spinners as they were, unlike the default branch in Chk_tracking_Checked.
                    default:
                        break;
                }
            }
        } 
        #endregion

        #endregion

        #region SSH 事件定义

        /// <summary>
        /// SSH Checked/Unchecked，根据当前选项激活/失效控件
        /// </summary>
        private void Chk_ssh_Checked(object sender, RoutedEventArgs e)
        {
            // The inputs are enabled first, then Determine lets the current auth choice decide
            // which input row shows and whether the reminder replaces the key controls.
            txt_login_password.IsEnabled = txt_key_path.IsEnabled = btn_advanced.IsEnabled = true;
            Determine(cbo_auth.SelectedIndex);
        }

        private void Chk_ssh_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking only disables the inputs; row heights and visibility keep whatever
            // Determine last set.
            txt_login_password.IsEnabled = false;
            txt_key_path.IsEnabled = btn_advanced.IsEnabled = false;
        }

        /// <summary>
        /// Lays out the two login rows for an auth index. Index 0 shows the password row at height
        /// 40 and collapses the key row to 0, index 1 does the reverse, and any other index changes
        /// nothing.
        /// </summary>
        private void Determine(int select)
        {
            switch (select)
            {
                // 密码登录
                case 0:
                    // 令登录密码界面可见
                    item_login_password.Height = new GridLength(40);
                    txt_login_password.Visibility = System.Windows.Visibility.Visible;
                    // 消除密钥路径界面影响
                    item_key_file.Height = new GridLength(0);
                    txt_key_path.Visibility = System.Windows.Visibility.Collapsed;
                    // 如果开启高级设置，不显示提示
                    if (Settings.Default.WorkMode == 1)
                    {
                        // ShowSSH_Alert(false) also marks the key path box Visible, but the box
                        // stays out of sight because its row was just set to height 0.
                        ShowSSH_Alert(false);
                    }
                    break;
                // 密钥登录
                case 1:
                    // 消除登录密码界面影响
                    item_login_password.Height = new GridLength(0);
                    txt_login_password.Visibility = System.Windows.Visibility.Collapsed;
                    // 令登录密钥路径界面可见
                    item_key_file.Height = new GridLength(40);
                    txt_key_path.Visibility = System.Windows.Visibility.Visible;
                    // 如果开启高级设置，控制提示
                    if (Settings.Default.WorkMode == 1)
                    {
                        // This runs after the key path box is made visible, so when SSH is checked
                        // the alert collapses the box again and the reminder takes its place.
                        // Swapping these steps would leave both the box and the reminder showing.
                        ShowSSH_Alert(chk_ssh.IsChecked == true);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Passing true shows lbl_reminder and collapses the key path box and the advanced button;
        /// false does the reverse. Row heights are not touched.
        /// </summary>
        private void ShowSSH_Alert(bool enable)
        {
            if (enable)
            {
                lbl_reminder.Visibility = System.Windows.Visibility.Visible;
                txt_key_path.Visibility = btn_advanced.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                lbl_reminder.Visibility = System.Windows.Visibility.Collapsed;
                txt_key_path.Visibility = btn_advanced.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void Cbo_auth_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox cbo)
            {
                // Calls Determine even while SSH is unchecked, so the rows follow the auth choice.
                // In WorkMode 1 the reminder still appears only when SSH is checked.
                Determine(cbo.SelectedIndex);
            }
        }

        #endregion

        #region 键盘映射事件定义

        private void Cbo_kbd_layout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox cbo)
            {
                switch (cbo.SelectedIndex)
                {
                    // Index 2 enables the create button. In WorkMode 1 the alert then collapses
                    // that button, so it is enabled but hidden behind the reminder.
                    case 2:
                        btn_kbd_create.IsEnabled = true;
                        if (Settings.Default.WorkMode == 1)
                        {
                            ShowLayout_Alert(true);
                        }
                        break;
                    // Indices 0 and 1, and anything else including -1, disable the create button
                    // and, in WorkMode 1, bring it back in place of the reminder.
                    case 0:
                    case 1:
                    default:
                        btn_kbd_create.IsEnabled = false;
                        if (Settings.Default.WorkMode == 1)
                        {
                            ShowLayout_Alert(false);
                        }
                        break;
                }
            }
        }

        private void Cbo_kbd_sys_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox cbo)
            {
                switch (cbo.SelectedIndex)
                {
                    // Index 0 re-enables the layout controls and recomputes the create button from
                    // the layout combo, because index 1 below disables it along with the rest.
                    case 0:
                        lbl_layout.IsEnabled = chk_feedback.IsEnabled = chk_preview.IsEnabled = true;
                        cbo_kbd_layout.IsEnabled = true;
                        if (cbo_kbd_layout.SelectedIndex == 2)
                        {
                            btn_kbd_create.IsEnabled = true;
                        }
                        else
                        {
                            btn_kbd_create.IsEnabled = false;
                        }
                        break;
                    // Index 1 disables the whole layout group, and other indices leave it as it
                    // is. Neither branch changes the reminder row or its label.
                    case 1:
                        lbl_layout.IsEnabled = chk_feedback.IsEnabled = chk_preview.IsEnabled = false;
                        cbo_kbd_layout.IsEnabled = btn_kbd_create.IsEnabled = false;
                        break;
                    default:
                        break;
                }
            }
        }

        private void ShowLayout_Alert(bool enable)
        {
            if (enable)
            {
                // A height of 35 opens the reminder row and 0 closes it. The create button is
                // collapsed while the reminder shows and visible otherwise.
                item_reminder.Height = new GridLength(35);
                lbl_kdd_reminder.Visibility = System.Windows.Visibility.Visible;
                btn_kbd_create.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                item_reminder.Height = new GridLength(0);
                lbl_kdd_reminder.Visibility = System.Windows.Visibility.Collapsed;
                btn_kbd_create.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void Btn_kbd_Click(object sender, RoutedEventArgs e)
        {
            // The editor opens modally, owned by the main window, and starts from the current
            // BinName.
            KbdEditWindow window = new KbdEditWindow(BinName)
            {
                Owner = Application.Current.MainWindow
            };
            if (window.ShowDialog() == true)
            {
                // BinName changes only when the dialog is confirmed. An empty or null path resets
                // the layout to index 0, which raises Cbo_kbd_layout_SelectionChanged and disables
                // the create button.
                BinName = window.KbdPath;

                if (String.IsNullOrEmpty(BinName))
                {
                    cbo_kbd_layout.SelectedIndex = 0;
                }
            }
            window = null;
        }

        #endregion

        #region 颜色事件定义

        #region 颜色块相关函数

        /// <summary>
        /// 更新终端颜色显示
        /// </summary>
        private void UpdateColorDisplay()
        {
            // 字体颜色
            txt_sample.Foreground = new SolidColorBrush(Color.FromRgb((byte)CurrentForeground[0], (byte)CurrentForeground[1], (byte)CurrentForeground[2]));

            // 背景颜色
            var bgBrush = new SolidColorBrush(Color.FromRgb((byte)CurrentBackground[0], (byte)CurrentBackground[1], (byte)CurrentBackground[2]));
            // Each color array is read at indices 0, 1 and 2 as red, green and blue, and each
            // value is cast to byte, so values are expected in 0–255. One brush serves the display
            // panel and the sample text, so their backgrounds always match.
            tn_display.Background = bgBrush;
            txt_sample.Background = bgBrush;

            // 光标颜色
            txt_cursor.Foreground = new SolidColorBrush(Color.FromRgb((byte)CurrentCursor[0], (byte)CurrentCursor[1], (byte)CurrentCursor[2]));
        }

        /// <summary>
        /// Shows TEColorDialog on the DialogHost named by Identifier. It returns the dialog's
        /// EditColor when the dialog closes with true, or null otherwise, and the color buttons
        /// treat null as cancel and keep the old color.
        /// </summary>
        private async Task<int[]> ShowOverrideColorDialogAsync()
        {
            var dialog = new TEColorDialog();
            return (bool)await DialogHost.Show(dialog, Identifier) ? dialog.EditColor : null;
        } 
        #endregion

        private async void Btn_foreground_Click(object sender, RoutedEventArgs e)
        {
            int[] newColor = await ShowOverrideColorDialogAsync();
            if (newColor != null)
            {
                // The foreground is replaced only on a confirmed choice, and then the whole
                // preview is redrawn, not just the text color.
                CurrentForeground = newColor;
                UpdateColorDisplay();
            }
        }

        private async void Btn_background_Click(object sender, RoutedEventArgs e)
        {
            int[] newColor = await ShowOverrideColorDialogAsync();
            if (newColor != null)
            {
                CurrentBackground = newColor;
                UpdateColorDisplay();
            }
        }

        private async void Btn_cursor_Click(object sender, RoutedEventArgs e)
        {
            int[] newColor = await ShowOverrideColorDialogAsync();
            if (newColor != null)
            {
                // The cursor color can only be changed here, since SetSystemDefault leaves it
                // untouched.
                CurrentCursor = newColor;
                UpdateColorDisplay();
            }
        }

        #region 颜色映射相关函数

        /// <summary>
        /// Declared async void so the palette button handlers can call it without awaiting. The
        /// dialog starts from the text box's current value, and the box changes only if the dialog
        /// returns true.
        /// </summary>
        private async void SetAnsiPaletteColorAsync(TextBox target)
        {
            var dialog = new ApplockColorDialog(target.Text);
            if ((bool) await DialogHost.Show(dialog, Identifier))
            {
                // NewColor is formatted as upper-case hex and its first two characters are
                // dropped. For example, FF336699 becomes 336699, so the box holds six digits when
                // the value formats to eight.
                string color = dialog.NewColor.ToString("X");
                target.Text = color.Substring(2);
            }
        }

        #endregion

        /// <summary>
        /// COLOR BLACK 设置
        /// </summary>
        private void Btn_color_black_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_black);

        /// <summary>
        /// COLOR RED 设置
        /// </summary>
        private void Btn_color_red_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_red);

        /// <summary>
        /// COLOR GREEN 设置
        /// </summary>
        private void Btn_color_green_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_green);

        /// <summary>
        /// COLOR YELLOW 设置
        /// </summary>
        private void Btn_color_yellow_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_yellow);

        /// <summary>
        /// COLOR BLUE 设置
        /// </summary>
        private void Btn_color_blue_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_blue);

        /// <summary>
        /// COLOR MAGENTA 设置
        /// </summary>
        private void Btn_color_magenta_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_magenta);

        /// <summary>
        /// COLOR CYAN 设置
        /// </summary>
        private void Btn_color_cyan_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_cyan);

        /// <summary>
        /// COLOR WHITE 设置
        /// </summary>
        private void Btn_color_white_Click(object sender, RoutedEventArgs e) => SetAnsiPaletteColorAsync(txt_white);

        #endregion

        /// <summary>
        /// 恢复系统默认颜色：绿色字体、黑色背景，并隐藏颜色映射与颜色按钮
        /// </summary>
        private void SetSystemDefault()
        {
            // Hides the mapping row and the foreground and background buttons. It then writes
            // green (0,255,0) and black (0,0,0) into the existing arrays one element at a time
            // before redrawing, and leaves the cursor color as it is.
            item_mapping.Height = new GridLength(0);
            btn_foreground.Visibility = btn_background.Visibility = System.Windows.Visibility.Collapsed;

            CurrentForeground[0] = 0;
            CurrentForeground[1] = 255;
            CurrentForeground[2] = 0;
            CurrentBackground[0] = 0;
            CurrentBackground[1] = 0;
            CurrentBackground[2] = 0;
            UpdateColorDisplay();
        }

        private void Cbo_color_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox combo)
            {
                // A null SelectedValue, as when nothing is selected, returns early. Any value that
                // is not a boxed int falls to the default branch and is ignored.
                var selectedValue = combo.SelectedValue;
                if (selectedValue == null)
                {
                    return;
                }
                switch (selectedValue)
                {
                    case int type:
                        switch (type)
                        {
                            // System Default
                            case 0:
                                SetSystemDefault();
                                break;
                            // Host Colors
                            case 1:
                                // Host colors show the foreground and background buttons and close
                                // the mapping row, but keep the current color arrays.
                                btn_foreground.Visibility = btn_background.Visibility = System.Windows.Visibility.Visible;
                                item_mapping.Height = new GridLength(0);
                                break;
                            // Mapping Colors
                            case 2:
                                // Mapping colors hide those buttons and open the mapping row at
                                // height 160. An int outside 0–2 changes nothing.
                                btn_foreground.Visibility = btn_background.Visibility = System.Windows.Visibility.Collapsed;
                                item_mapping.Height = new GridLength(160);
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void Chk_panning_Checked(object sender, RoutedEventArgs e)
        {
            chk_scale.IsEnabled = true;
        }

        private void Chk_panning_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking panning clears and disables scaling. Checking it again only re-enables
            // the box, so scaling stays off until the user ticks it.
            chk_scale.IsChecked = false;
            chk_scale.IsEnabled = false;
        }
    }
}
