using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment
{
    /// <summary>
    /// ChromeWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ChromeWindow : Window
    {
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Dialog mode. The constructor sets it to new or edit, and the three buttons set it to
        /// changed, remove or none just before closing.
        /// </summary>
        private ADCWinState StateMachine;

        /// <summary>
        /// Read by the caller after ShowDialog to tell a save (STATUS_CHANGED) from a removal
        /// (STATUS_REMOVE) or a cancel (STATUS_NONE).
        /// </summary>
        public ADCWinState GetStatus
        {
            get { return StateMachine; }
        }

        /// <summary>
        /// The intent passed in edit mode; Window_Loaded parses it once.
        /// </summary>
        private string IntentData = string.Empty;

        /// <summary>
        /// Id written into every intent form: a new GUID in new mode, or the id read back from the
        /// stored intent in edit mode.
        /// </summary>
        private string WebApp_ID = null;

        public string AppLabel
        {
            get { return txt_name.Text; }
            set { txt_name.Text = value; }
        }

        /// <summary>
        /// Builds the intent JSON from the checked radio button, with the slashes in URLs written
        /// as \/. Option 1 gives a VIEW intent with source 8 and tab reuse. Options 2 and 3 give
        /// ACTION_START_WEBAPP with source 7 and shortcut version 3, and differ only in display
        /// mode, 3 versus 4. If no option is checked it returns an empty string.
        /// </summary>
        public string ShortcutIntent
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (rdo_option1.IsChecked == true)
                {
                    sb.Append("{\"s.act\":\"android.intent.action.VIEW\",");

                    if (UrlType == 0)
                    {
                        sb.Append("\"s.dat\":\"https:\\/\\/");
                        sb.Append(txt_url.Text.Substring(8) + "\"");
                    }
                    else
                    {
                        sb.Append("\"s.dat\":\"http:\\/\\/");
                        sb.Append(txt_url.Text.Substring(7) + "\"");
                    }

                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_source\":8");
                    sb.Append(",\"s.org.chromium.chrome.browser.webapp_id\":\"");
                    sb.Append(WebApp_ID + "\"");
                    sb.Append(",\"b.REUSE_URL_MATCHING_TAB_ELSE_NEW_TAB\":true}");
                }
                else if (rdo_option2.IsChecked == true)
                {
                    sb.Append("{\"s.act\":\"com.google.android.apps.chrome.webapps.WebappManager.ACTION_START_WEBAPP\"");
                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_source\":7");
                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_shortcut_version\":3");
                    sb.Append(",\"s.org.chromium.chrome.browser.webapp_id\":\"");
                    sb.Append(WebApp_ID + "\"");
                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_display_mode\":3");
                    // webapp_name is added only when a title is entered, so Window_Loaded later
                    // finds 7 pieces with a title and 6 without.
                    if (!string.IsNullOrEmpty(txt_title.Text))
                    {
                        sb.Append(",\"s.org.chromium.chrome.browser.webapp_name\":\"");
                        sb.Append(txt_title.Text + "\"");
                    }

                    if (UrlType == 0)
                    {
                        sb.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"https:\\/\\/");
                        sb.Append(txt_url.Text.Substring(8) + "\"}");
                    }
                    else
                    {
                        sb.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"http:\\/\\/");
                        sb.Append(txt_url.Text.Substring(7) + "\"}");
                    }
                }
                else if (rdo_option3.IsChecked == true)
                {
                    sb.Append("{\"s.act\":\"com.google.android.apps.chrome.webapps.WebappManager.ACTION_START_WEBAPP\"");
                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_source\":7");
                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_shortcut_version\":3");
                    sb.Append(",\"s.org.chromium.chrome.browser.webapp_id\":\"");
                    sb.Append(WebApp_ID + "\"");
                    sb.Append(",\"i.org.chromium.chrome.browser.webapp_display_mode\":4");

                    if (!string.IsNullOrEmpty(txt_title.Text))
                    {
                        sb.Append(",\"s.org.chromium.chrome.browser.webapp_name\":\"");
                        sb.Append(txt_title.Text + "\"");
                    }

                    if (UrlType == 0)
                    {
                        sb.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"https:\\/\\/");
                        sb.Append(txt_url.Text.Substring(8) + "\"}");
                    }
                    else
                    {
                        sb.Append(",\"s.org.chromium.chrome.browser.webapp_url\":\"http:\\/\\/");
                        sb.Append(txt_url.Text.Substring(7) + "\"}");
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// IsChecked.Value throws if the checkbox is in the indeterminate (null) state.
        /// </summary>
        public bool LockTask
        {
            get { return chk_option4.IsChecked.Value; }
            set { chk_option4.IsChecked = value; }
        }

        public bool AutoStart
        {
            get { return chk_option5.IsChecked.Value; }
            set { chk_option5.IsChecked = value; }
        }

        #region constructor

        /// <summary>
        /// A null or empty intent opens the dialog in new mode; any other value is kept and parsed
        /// in edit mode.
        /// </summary>
        public ChromeWindow(string shortcut_Intent)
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
        }

        #endregion

        #region event handler

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            switch (StateMachine)
            {
                // In new mode the remove button and its separator are hidden, and Apply starts
                // disabled until the name and URL text handlers enable it.
                case ADCWinState.STATUS_NEW:
                    rdo_option1.IsChecked = true;
                    txt_url.Text = "https://";
                    // WEB App ID 생성
                    Guid guid = Guid.NewGuid();
                    WebApp_ID = guid.ToString();
                    rect_separator.Visibility = System.Windows.Visibility.Collapsed;
                    btn_remove.Visibility = System.Windows.Visibility.Collapsed;
                    btn_apply.IsEnabled = false;
                    break;

                case ADCWinState.STATUS_EDIT:
                    rect_separator.Visibility = System.Windows.Visibility.Visible;
                    btn_remove.Visibility = System.Windows.Visibility.Visible;
                    btn_apply.IsEnabled = false;

                    // Splitting on ,\" also removes each key's opening quote. A VIEW intent gives
                    // [0] {"s.act":"android.intent.action.VIEW", [1]
                    // s.dat":"https:\/\/example.com" and [3]
                    // s.org.chromium.chrome.browser.webapp_id":"id". The fixed indexes assume the
                    // key order that ShortcutIntent writes.
                    string[] del = { ",\"" };
                    string[] temp_Arry = IntentData.Split(del, StringSplitOptions.None);
                    if (temp_Arry == null) return;

                    // Only option 1 produces a VIEW intent; in it, piece 1 holds the URL and piece
                    // 3 the id.
                    if (temp_Arry[0].Contains("android.intent.action.VIEW"))
                    {
                        rdo_option1.IsChecked = true;
                        txt_url.Text = GetWebApp_URL(temp_Arry[1], 0);
                        WebApp_ID = GetWebApp_Name(temp_Arry[3]);
                    }
                    else
                    {
                        WebApp_ID = GetWebApp_Name(temp_Arry[3]);
                        // Piece 4 is the display_mode entry: a final "3" selects option 2, and any
                        // other value selects option 3.
                        if(temp_Arry[4].Substring(temp_Arry[4].Length - 1, 1).Equals("3"))
                        {
                            rdo_option2.IsChecked = true;
                        }
                        else
                        {
                            rdo_option3.IsChecked = true;
                        }

                        // Seven pieces mean a webapp_name entry sits at index 5 with the URL at
                        // index 6; six pieces put the URL at index 5.
                        if(temp_Arry.Length == 7)
                        {
                            txt_title.Text = GetWebApp_Name(temp_Arry[5]);
                            txt_url.Text = GetWebApp_URL(temp_Arry[6], 1);                      // URI
                        }
                        else
                        {
                            txt_title.Text = string.Empty;
                            txt_url.Text = GetWebApp_URL(temp_Arry[5], 2);                      // URI
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Splits on every ':' and strips the first and last character of the second part, so
        /// id":"abc" gives abc; any exception is logged and gives an empty string.
        /// </summary>
        private string GetWebApp_ID(string str)
        {
            string strRet = string.Empty;
            char[] del = { ':' };

            try
            {
                string[] temp_1 = str.Split(del);

                if (temp_1 != null)
                {
                    strRet = temp_1[1].Substring(1, temp_1[1].Length - 2);
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return strRet;
        }

        /// <summary>
        /// Takes everything after the first ':' and drops its first and last character, so
        /// "s.x":"abc" gives abc. On any exception it logs and returns an empty string.
        /// </summary>
        private string GetWebApp_Name(string str)
        {
            string strRet = string.Empty;
            char[] del = { ':' };

            try
            {
                // The limit of 2 keeps any later ':' inside the value, so a title such as "a:b"
                // survives.
                string[] temp_1 = str.Split(del, 2);

                if (temp_1 != null)
                {
                    strRet = temp_1[1].Substring(1, temp_1[1].Length - 2);
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return strRet;
        }

        /// <summary>
        /// Splits into at most three parts: the key, the quoted scheme and the rest. For
        /// s.dat":"https:\/\/example.com" those are s.dat", "https and \/\/example.com". Type 0
        /// (the VIEW form) drops the four escape characters and the closing quote; any other type
        /// also drops the closing brace. The scheme part is 6 characters for "https and 5 for
        /// "http, and that length picks which prefix is put back.
        /// </summary>
        private string GetWebApp_URL(string str, int type)
        {
            string strRet = string.Empty;
            char[] del = { ':' };

            try
            {
                string[] temp = str.Split(del, 3);

                if (temp != null)
                {
                    if(type == 0)
                    {
                        strRet = temp[2].Substring(4, temp[2].Length -5);
                    }
                    else
                    {
                        strRet = temp[2].Substring(4, temp[2].Length - 6);
                    }

                    if (temp[1].Length == 6)
                    {
                        return "https://" + strRet;
                    }
                    else
                    {
                        return "http://" + strRet;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return strRet;
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Characters 14 and 19 of a hyphenated GUID string are its version and variant digits;
            // here they are set to 4 and 8. This runs before validation, and running it again
            // gives the same id.
            if (StateMachine == ADCWinState.STATUS_NEW)
            {
                if (rdo_option1.IsChecked == true)
                {
                    StringBuilder sb;
                    sb = new StringBuilder(WebApp_ID);
                    sb[14] = '4';
                    sb[19] = '8';
                    WebApp_ID = sb.ToString();
                }
            }

            // Anything shorter than six characters cannot hold a valid prefix. The dialog stays open,
            // with the error style, until the URL starts with "https://" or "http://".
            if (txt_url.Text.Length < 6)
            {
                txt_url.Style = this.FindResource("ADCTextStyle2") as Style;
                txt_url.Focus();
                return;
            }

            // UrlType tells ShortcutIntent how many characters to strip: 0 for https (8
            // characters), 1 for http (7).
            string str = txt_url.Text;
            if (str.StartsWith("https://", StringComparison.Ordinal))
            {
                UrlType = 0;
            }
            else if (str.StartsWith("http://", StringComparison.Ordinal))
            {
                UrlType = 1;
            }
            else
            {
                txt_url.Style = this.FindResource("ADCTextStyle2") as Style;
                txt_url.Focus();
                return;
            }

            // Setting DialogResult on a window shown with ShowDialog ends the dialog; the caller
            // then reads GetStatus and ShortcutIntent.
            StateMachine = ADCWinState.STATUS_CHANGED;
            this.DialogResult = true;
            Close();
        }

        private void Btn_remove_Click(object sender, RoutedEventArgs e)
        {
            // Remove also returns true, so callers must check GetStatus, not DialogResult alone.
            StateMachine = ADCWinState.STATUS_REMOVE;
            this.DialogResult = true;
            Close();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            StateMachine = ADCWinState.STATUS_NONE;
            this.DialogResult = false;
            Close();
        }

        /// <summary>
        /// Only options 2 and 3 write the title, so option 1 disables its box.
        /// </summary>
        private void Rdo_option1_Checked(object sender, RoutedEventArgs e)
        {
            txt_title.IsEnabled = false;
        }

        private void Rdo_option2_Checked(object sender, RoutedEventArgs e)
        {
            txt_title.IsEnabled = true;
        }

        private int UrlType = -1;


        /// <summary>
        /// Apply is enabled only while both the name and the URL are non-empty. An empty box gets
        /// ADCTextStyle2, the same style save uses for a bad URL.
        /// </summary>
        private void Txt_name_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = sender as TextBox;

            if (text != null)
            {
                if (text.Text.Length == 0)
                {
                    text.Style = this.FindResource("ADCTextStyle2") as Style;
                    btn_apply.IsEnabled = false;
                }
                else
                {
                    text.Style = this.FindResource("ADCTextStyle1") as Style;
                    if (string.IsNullOrEmpty(txt_url.Text)) btn_apply.IsEnabled = false;
                    else btn_apply.IsEnabled = true;
                }

            }
        }

        private void Txt_url_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = sender as TextBox;

            if (text != null)
            {
                if (text.Text.Length == 0)
                {
                    text.Style = this.FindResource("ADCTextStyle2") as Style;
                    btn_apply.IsEnabled = false;
                }
                else
                {
                    text.Style = this.FindResource("ADCTextStyle1") as Style;
                    if (string.IsNullOrEmpty(txt_name.Text)) btn_apply.IsEnabled = false;
                    else btn_apply.IsEnabled = true;
                }
            }
        }
        #endregion

    }
}
