using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using Serilog;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.UI.AppLock
{
    /// <summary>
    /// ChromeWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ChromeWindow : Window
    {
        #region Member variable
        private Global MDSHelper = Global.getInstance();
        
        /// <summary>
        /// Dialog outcome exposed through GetStatus: NEW or EDIT from the constructor, then
        /// CHANGED, REMOVE or NONE, set by the Apply, Remove and Cancel handlers just before Close.
        /// </summary>
        private ADCWinState StateMachine;
        /// <summary>
        /// GUID string that identifies the web app in the intent. It is generated fresh in new mode
        /// and recovered from the fourth ,"-separated intent field in edit mode.
        /// </summary>
        private string WebApp_ID;
        /// <summary>
        /// Stored intent passed in for editing. It stays empty in new mode and is only parsed by
        /// Window_Loaded.
        /// </summary>
        private string IntentData = string.Empty;

        private enum ChromeURLType
        {
            Type_None = 0,
            Type_NotEncrypted = 1,
            Type_Encryption = 2
        }

        /// <summary>
        /// Stays Type_None until Btn_save_Click sets it. ShortcutIntent treats every value other
        /// than Type_Encryption as http, so reading it as Type_None takes the http branch.
        /// </summary>
        private ChromeURLType UrlType;
        #endregion
        
        #region GET/SET
        /// <summary>
        /// Apply leaves STATUS_CHANGED and Remove leaves STATUS_REMOVE, both with DialogResult
        /// true. Cancel leaves STATUS_NONE with DialogResult false.
        /// </summary>
        public ADCWinState GetStatus
        {
            get { return StateMachine; }
        }

        /// <summary>
        /// Builds the shortcut intent as escaped JSON for the checked display mode. UrlType is set
        /// only in Btn_save_Click, so read this after Apply has succeeded. Window_Loaded reads this
        /// string back by splitting on ," and indexing fields, so the field order here is part
        /// of the format.
        /// </summary>
        public string ShortcutIntent
        {
            get
            {
                StringBuilder _intentStr = new StringBuilder();

                if (rdo_option1.IsChecked == true)
                {
                    // Option 1 is a plain VIEW intent that carries the URL as s.dat, along with
                    // the webapp id and a REUSE_URL_MATCHING_TAB_ELSE_NEW_TAB flag. It never
                    // includes the title.
                    _intentStr.Append("{\"s.act\":\"android.intent.action.VIEW\",");
                    if (UrlType == ChromeURLType.Type_Encryption)
                    {
                        _intentStr.Append("\"s.dat\":\"https:\\/\\/");
                        _intentStr.Append(txt_url.Text.Substring(8) + "\"");
                    }
                    else
                    {
                        _intentStr.Append("\"s.dat\":\"http:\\/\\/");
                        _intentStr.Append(txt_url.Text.Substring(7) + "\"");
                    }
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_source\":8");
                    _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_id\":\"");
                    _intentStr.Append(WebApp_ID + "\"");
                    _intentStr.Append(",\"b.REUSE_URL_MATCHING_TAB_ELSE_NEW_TAB\":true}");
                }
                else if (rdo_option2.IsChecked == true)
                {
                    // Options 2 and 3 build the same ACTION_START_WEBAPP intent and differ only in
                    // the display_mode value: 3 here and 4 below. Window_Loaded reads that value
                    // back from the last character of field 4 to pick the radio button.
                    _intentStr.Append("{\"s.act\":\"com.google.android.apps.chrome.webapps.WebappManager.ACTION_START_WEBAPP\"");
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_source\":7");
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_shortcut_version\":3");
                    _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_id\":\"");
                    _intentStr.Append(WebApp_ID + "\"");
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_display_mode\":3");
                    // The title is optional, so these intents have 7 ,"-separated fields with a
                    // title and 6 without. Window_Loaded relies on that count.
                    if (!string.IsNullOrEmpty(txt_title.Text))
                    {
                        _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_name\":\"");
                        _intentStr.Append(txt_title.Text + "\"");
                    }
                    if (UrlType == ChromeURLType.Type_Encryption)
                    {
                        _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"https:\\/\\/");
                        _intentStr.Append(txt_url.Text.Substring(8) + "\"}");
                    }
                    else
                    {
                        _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"http:\\/\\/");
                        _intentStr.Append(txt_url.Text.Substring(7) + "\"}");
                    }
                }
                else if (rdo_option3.IsChecked == true)
                {
                    // Same layout as option 2 except for display_mode 4. The field order must
                    // match option 2 for the index-based parsing in Window_Loaded.
                    _intentStr.Append("{\"s.act\":\"com.google.android.apps.chrome.webapps.WebappManager.ACTION_START_WEBAPP\"");
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_source\":7");
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_shortcut_version\":3");
                    _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_id\":\"");
                    _intentStr.Append(WebApp_ID + "\"");
                    _intentStr.Append(",\"i.org.chromium.chrome.browser.webapp_display_mode\":4");
                    if (!string.IsNullOrEmpty(txt_title.Text))
                    {
                        _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_name\":\"");
                        _intentStr.Append(txt_title.Text + "\"");
                    }
                    if (UrlType == ChromeURLType.Type_Encryption)
                    {
                        _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"https:\\/\\/");
                        _intentStr.Append(txt_url.Text.Substring(8) + "\"}");
                    }
                    else
                    {
                        _intentStr.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"http:\\/\\/");
                        _intentStr.Append(txt_url.Text.Substring(7) + "\"}");
                    }
                }

                // If no radio button is checked, the result is an empty string.
                return _intentStr.ToString();
            }
        }
        #endregion

        /// <summary>
        /// shortcut_Intent decides the mode: null or empty opens a new shortcut, and anything else
        /// is kept for Window_Loaded to parse. The view model becomes the DataContext so that
        /// Btn_save_Click can write the unlock handle setting back to it.
        /// </summary>
        public ChromeWindow(ShortcutModel viewModel, string shortcut_Intent)
        {
            InitializeComponent();

            if (string.IsNullOrEmpty(shortcut_Intent))
            {
                StateMachine = ADCWinState.STATUS_NEW;
                IntentData = string.Empty;
            }
            else
            {
                StateMachine = ADCWinState.STATUS_EDIT;
                IntentData = shortcut_Intent;
            }

            this.DataContext = viewModel;

            // Rows are hidden by setting their height to zero. RK95 hides the side, handle and
            // combination rows. RK96 hides only the combination row and shows the handle combo
            // box. Every other model hides the side and handle rows.
            var _model = MDSHelper.GetModelID();
            switch (_model)
            {
                case DeviceModel.Device_RK95:
                    item_side.Height = item_handle.Height = item_combination.Height = new GridLength(0);
                    cbo_handle_pos.Visibility = Visibility.Collapsed;
                    break;

                case DeviceModel.Device_RK96:
                    item_combination.Height = new GridLength(0);
                    // UnlockHandleEdge is stored 1-based while the combo box index is 0-based, so
                    // edge 2 selects index 1. Btn_save_Click adds the 1 back.
                    cbo_handle_pos.SelectedIndex = viewModel.LockSetting.UnlockHandleEdge - 1;
                    break;

                default:
                    item_side.Height = item_handle.Height = new GridLength(0);
                    cbo_handle_pos.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        #region Control Event Method
        /// <summary>
        /// Start UI Event
        /// </summary>
        /// <param name="sender">form object</param>
        /// <param name="e">form event</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            switch (StateMachine)
            {
                case ADCWinState.STATUS_NEW:
                    // Radio 버튼중 첫번째 Radio 버튼 Check
                    rdo_option1.IsChecked = true;
                    txt_url.Text = "https://";
                    // In new mode the id comes from here and may be adjusted in Btn_save_Click. In
                    // edit mode the id parsed from the stored intent is reused, so an edited
                    // shortcut keeps the same webapp_id.
                    Guid _webApp_id = Guid.NewGuid();
                    WebApp_ID = _webApp_id.ToString();
                    rect_separator.Visibility = Visibility.Collapsed;
                    btn_remove.Visibility = Visibility.Collapsed;
                    btn_apply.IsEnabled = false;        // Apply 버튼 처음엔 비활성화 입력 조건을 충족하면 활성화 하는 형태
                    break;

                case ADCWinState.STATUS_EDIT:
                    rect_separator.Visibility = Visibility.Visible;
                    btn_remove.Visibility = Visibility.Visible;
                    // Apply starts disabled in edit mode too. Setting txt_url.Text below raises
                    // Txt_url_TextChanged, which enables Apply if the name field is also filled.
                    btn_apply.IsEnabled = false;

                    // Splitting on ," gives one entry per JSON field. A VIEW intent yields [0]
                    // s.act, [1] s.dat, [2] webapp_source, [3] webapp_id and [4] the reuse flag.
                    // An ACTION_START_WEBAPP intent yields [0] s.act, [1] source, [2]
                    // shortcut_version, [3] webapp_id and [4] display_mode, then the optional
                    // name, with the url last.
                    string[] strArr = IntentData.Split(new[] { ",\"" }, StringSplitOptions.None);
                    if (strArr != null)
                    {
                        // Both layouts put webapp_id at index 3. For example,
                        // s.org...webapp_id":"<guid>" yields the guid without its quotes.
                        WebApp_ID = GetWebApp_Name(strArr[3]);

                        if (strArr[0].Contains("android.intent.action.VIEW"))
                        {
                            rdo_option1.IsChecked = true;
                            txt_url.Text = GetWebApp_URL(strArr[1]);
                        }
                        else
                        {
                            // A final character of 3 in the display_mode field means option 2. Any
                            // other value selects option 3.
                            if (strArr[4].Substring(strArr[4].Length - 1, 1).Equals("3"))
                            {
                                rdo_option2.IsChecked = true;
                            }
                            else
                            {
                                rdo_option3.IsChecked = true;
                            }
                            string _webAppURL;
                            // Seven fields means the optional webapp_name is present at index 5
                            // and the URL is at index 6. Otherwise the URL is at index 5.
                            if (strArr.Length == 7)
                            {
                                txt_title.Text = GetWebApp_Name(strArr[5]);
                                _webAppURL = strArr[6];
                            }
                            else
                            {
                                txt_title.Text = string.Empty;
                                _webAppURL = strArr[5];
                            }
                            txt_url.Text = GetWebApp_URL(_webAppURL.Substring(0, _webAppURL.Length - 2));
                        }
                    }
                    break;
            }
        }

        private string GetWebApp_ID(string str)
        {
            string _webAppId = string.Empty;

            try
            {
                string[] value = str.Split(':');
                if (value != null)
                {
                    _webAppId = value[1].Substring(1, value[1].Length - 2);
                }
            }
            catch(Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return _webAppId;
        }

        /// <summary>
        /// Returns the text after the first colon with its first and last characters removed, which
        /// is the quoted JSON string value. Splitting with a count of 2 keeps any colons inside the
        /// value, such as in a title. Any exception is logged and an empty string is returned; for
        /// example, with no colon, value[1] is out of range.
        /// </summary>
        private string GetWebApp_Name(string str)
        {
            string _webAppId = string.Empty;

            char[] delimiterChars = { ':' };
            try
            {
                string[] value = str.Split(delimiterChars, 2);
                if (value != null)
                {
                    _webAppId = value[1].Substring(1, value[1].Length - 2);
                }
            }
            catch(Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return _webAppId;
        }

        private string GetWebApp_URL(string rawString)
        {
            string _webAppId = string.Empty;

            try
            {
                string[] value = rawString.Split(':');
                _webAppId = rawString.Substring(rawString.IndexOf("http")).Replace("\"", "").Replace("\\/", "/");
                Log.Information("GetWebApp_URL: " + _webAppId);
            }
            catch(Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return _webAppId;
        }

        /// <summary>
        /// Checks the URL and records its scheme in UrlType, which ShortcutIntent depends on. Only
        /// when the URL passes does it write the handle setting, set STATUS_CHANGED and close.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            if (StateMachine == ADCWinState.STATUS_NEW)
            {
                if (rdo_option1.IsChecked == true)
                {
                    // For a new option-1 shortcut, the GUID's 36-character string is patched.
                    // Index 14 is the first digit of the third group and index 19 the first digit
                    // of the fourth; these are the UUID version and variant positions, set here to
                    // 4 and 8.
                    StringBuilder WebAppIdStr = new StringBuilder(WebApp_ID);
                    WebAppIdStr[14] = '4';
                    WebAppIdStr[19] = '8';
                    WebApp_ID = WebAppIdStr.ToString();
                }
            }

            // The URL must start with "https://" or "http://", the 8 or 7 characters that
            // ShortcutIntent strips. Shorter text or any other prefix gets the error style and
            // keeps the window open.
            if (txt_url.Text.Length < 6)
            {
                txt_url.Style = FindResource("ADCTextStyle2") as Style;
                txt_url.Focus();
                return;
            }
            else
            {
                if (txt_url.Text.StartsWith("https://", StringComparison.Ordinal))
                {
                    UrlType = ChromeURLType.Type_Encryption;
                }
                else if (txt_url.Text.StartsWith("http://", StringComparison.Ordinal))
                {
                    UrlType = ChromeURLType.Type_NotEncrypted;
                }
                else
                {
                    txt_url.Style = FindResource("ADCTextStyle2") as Style;
                    txt_url.Focus();
                    return;
                }
            }

            // The setting is written back only when the DataContext is a ShortcutModel. The stored
            // value is 1-based, the inverse of the constructor's RK96 mapping.
            var _shortcut = DataContext as ShortcutModel;
            if (_shortcut != null)
            {
                _shortcut.LockSetting.UnlockHandleEdge = cbo_handle_pos.SelectedIndex + 1;
            }

            StateMachine = ADCWinState.STATUS_CHANGED;
            DialogResult = true;
            Close();
        }

        private void Btn_remove_Click(object sender, RoutedEventArgs e)
        {
            // Remove closes with DialogResult true like Apply, so only GetStatus tells the two
            // outcomes apart.
            StateMachine = ADCWinState.STATUS_REMOVE;
            DialogResult = true;
            Close();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            StateMachine = ADCWinState.STATUS_NONE;
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Option 1's VIEW intent carries no title, so the title box is disabled here.
        /// Rdo_option2_Checked re-enables it.
        /// </summary>
        private void Rdo_option1_Checked(object sender, RoutedEventArgs e)
        {
            txt_title.IsEnabled = false;
        }

        private void Rdo_option2_Checked(object sender, RoutedEventArgs e)
        {
            txt_title.IsEnabled = true;
        }

        /// <summary>
        /// Apply is enabled only while both txt_name and txt_url are non-empty. Txt_url_TextChanged
        /// mirrors this from the URL side, so whichever field changes last decides. An empty field
        /// also gets the ADCTextStyle2 style.
        /// </summary>
        private void Txt_name_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((sender as TextBox) is TextBox _userName)
            {
                if (_userName.Text.Length == 0)
                {
                    _userName.Style = FindResource("ADCTextStyle2") as Style;
                    btn_apply.IsEnabled = false;     // Name 항목 비워있으면 Apply 버튼 비활성화
                    return;
                }
                else
                {
                    _userName.Style = FindResource("ADCTextStyle1") as Style;
                    if (string.IsNullOrEmpty(txt_url.Text))
                    {
                        btn_apply.IsEnabled = false; // Name 항목 채워져 있어도 URL이 비워져 있으면 Apply 버튼 비활성화 
                        return;
                    }
                    else
                    {
                        btn_apply.IsEnabled = true;  // Name, URL 모두 입력 항목 채워지면 Apply 버튼 활성화
                    }
                }
            }
        }

        private void Txt_url_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((sender as TextBox) is TextBox _userUrl)
            {
                if (_userUrl.Text.Length == 0)
                {
                    _userUrl.Style = FindResource("ADCTextStyle2") as Style;
                    btn_apply.IsEnabled = false;    // URL 항목 비워있으면 Apply 버튼 비활성화
                    return;
                }
                else
                {
                    _userUrl.Style = FindResource("ADCTextStyle1") as Style;
                    if (string.IsNullOrEmpty(txt_name.Text))
                    {
                        btn_apply.IsEnabled = false;    // URL 항목 채워져 있어도 Name이 비워져 있으면 Apply 버튼 비활성화
                        return;
                    }
                    else
                    {
                        btn_apply.IsEnabled = true;     // URL, Name 모두 입력 항목 채워지면 Apply 버튼 활성화
                    }
                }
            }
        }

        /// <summary>
        /// The lock tab is shown only when MDSHelper.CheckMinVer(9) returns true. Unchecking always
        /// hides it.
        /// </summary>
        private void Chk_locktask_Checked(object sender, RoutedEventArgs e)
        {
            if (MDSHelper.CheckMinVer(9))
            {
                tab_lock.Visibility = Visibility.Visible;
            }
            else
            {
                tab_lock.Visibility = Visibility.Collapsed;
            }
        }

        private void Chk_locktask_Unchecked(object sender, RoutedEventArgs e)
        {
            tab_lock.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
