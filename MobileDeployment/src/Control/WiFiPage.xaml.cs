#pragma warning disable 1591

namespace MobileDeployment.Control {
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Linq;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Input;
    using MaterialDesignThemes.Wpf;
    using MobileDeployment.Model;
    using MobileDeployment.Helper.Inner;
    using MobileDeployment.Helper.Include;
    using MobileDeployment.Helper.Barcode;
    using MobileDeployment.Dialogs;

    /// <summary>
    /// WiFiPage.xaml 的互動邏輯
    /// </summary>
    public partial class WiFiPage : UserControl
    {
        private Global MDSHelper = Global.getInstance();
        private string HostIdentifier = "ConfigureDialogHost";

        bool NewItem = false;
        string OriginalName = null;
        ProcessState CurrentState;

        private readonly List<INotifyPropertyChanged> _propertyChangedSubscriptions = new List<INotifyPropertyChanged>();

        public delegate void PostCountHandler(bool add, int id);   // delegate declaration 
        public event PostCountHandler CountEventPost;

        // UI 顯示控制狀態
        public ProcessState State
        {
            set { CurrentState = value; }
            get { return CurrentState; }
        }

        public WiFiConfiguration SelectConfiguration
        {
            get
            {
                // Returns a clone, so callers can change the result without affecting the list
                // item.
                WiFiConfiguration config = (WiFiConfiguration)NetworkList.SelectedItem;
                if (config != null)
                {
                    return (WiFiConfiguration)config.Clone();
                }
                return null;
            }
        }
        public CertificateDefinition SelectCertificate
        {
            get
            {
                CertificateDefinition config = (CertificateDefinition)CertificateList.SelectedItem;
                if (config != null)
                {
                    return (CertificateDefinition)config.Clone();
                }
                return null;
            }
        }

        public WiFiPage()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Certificates need Nougat or higher, and in the default state the certificate tab
                // is shown only when that holds.
                bool sdk = MDSHelper.CheckMinVer(SDKTarget.Nougat);
                switch (CurrentState)
                {
                    case ProcessState.Only_Configuration:
                        tab_option1.Visibility = Visibility.Visible;
                        tab_option2.Visibility = Visibility.Collapsed;
                        tab_option1.IsSelected = true;
                        // Each state changes which DialogHost identifier is used for confirm and
                        // error dialogs on this page.
                        HostIdentifier = "WiFiDialogHost";
                        break;
                    case ProcessState.Only_Certificate:
                        tab_option1.Visibility = Visibility.Collapsed;
                        tab_option2.Visibility = Visibility.Visible;
                        tab_option2.IsSelected = true;
                        HostIdentifier = "WiFiDialogHost";
                        break;
                    default:
                        tab_option1.Visibility = Visibility.Visible;
                        if (sdk)
                        {
                            tab_option2.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            tab_option2.Visibility = Visibility.Collapsed;
                        }
                        tab_option1.IsSelected = true;
                        HostIdentifier = "ConfigureDialogHost";
                        break;
                }

                if (tab_option1.Visibility == Visibility.Visible)
                {
                    cbo_security.ItemsSource = LoadSecurityItem();

                    // A missing WiFi data block is allowed: the list is just left as it is.
                    WiFiContent wifi = MDSHelper.GetApplicationData(ADCFolderItem.WiFi) as WiFiContent;
                    // GP接受空值load DG時不需要Exception
                    if (wifi != null)
                    {
                        NetworkList.Items.Clear();

                        foreach (WiFiConfiguration obj in wifi.NetworkList)
                        {
                            // 加入 Item 變項連結
                            obj.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
                            _propertyChangedSubscriptions.Add(obj);

                            NetworkList.Items.Add(obj);
                        }
                    }
                }

                CertificateList t_cert = MDSHelper.GetApplicationData(ADCFolderItem.CertList) as CertificateList;
                // GP接受空值load DG時不需要Exception
                if (t_cert != null)
                {
                    CertificateList.Items.Clear();
                    foreach (CertificateDefinition cert in t_cert)
                    {
                        CertificateList.Items.Add(cert);
                    }
                }


                //--------------------------------
                // 設定BarcodeMode
                if (Properties.Settings.Default.WorkMode == 1) // BarCode
                {
                    ClearBarcodeState();
                }
            }
            catch (Exception t_e)
            {
                LoggerManager.Print(t_e);
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // 移除所有 PropertyChanged 連結
            foreach (INotifyPropertyChanged item in _propertyChangedSubscriptions)
            {
                item.PropertyChanged -= this.Item_PropertyChanged;
            }
            _propertyChangedSubscriptions.Clear();
        }

        private ArrayList LoadSecurityItem()
        {
            int sdk = MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level);

            ArrayList bookList = new ArrayList();
            bookList.Add(new ComboBoxIntegerItem() { Text = Application.Current.FindResource("STR_None") as string, Value = 0});
            bookList.Add(new ComboBoxIntegerItem() { Text = "WEP", Value = 1 });

            // Only the display text depends on the SDK level; the Values stay 2 and 3, so saved
            // SecurityType numbers mean the same thing on every level.
            switch (sdk)
            {
                case SDKTarget.Jellybean:
                case SDKTarget.KitKat:
                case SDKTarget.Lollipop:
                case SDKTarget.MarshMallow:
                    bookList.Add(new ComboBoxIntegerItem() { Text = "WPA/WPA2 PSK", Value = 2});
                    bookList.Add(new ComboBoxIntegerItem() { Text = "802.1x EAP", Value = 3 });
                    break;
                case SDKTarget.Nougat:
                case SDKTarget.O:
                    bookList.Add(new ComboBoxIntegerItem() { Text = "WPA/WPA2-Personal", Value = 2 });
                    bookList.Add(new ComboBoxIntegerItem() { Text = "WPA/WPA2-Enterprise", Value = 3 });
                    break;
                default:
                    bookList.Add(new ComboBoxIntegerItem() { Text = "WPA/WPA2/WPA3-Personal", Value = 2 });
                    bookList.Add(new ComboBoxIntegerItem() { Text = "WPA/WPA2/WPA3-Enterprise", Value = 3 });
                    break;
            }

            return bookList;
        }

        /// <summary>
        /// Adds a numbered open network, for trying the list without typing one in.
        /// </summary>
        public void AddTestItem()
        {
            WiFiConfiguration config = new WiFiConfiguration
            {
                SSID = string.Format("Test{0}", NetworkList.Items.Count + 1)
            };
            config.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            _propertyChangedSubscriptions.Add(config);
            NetworkList.Items.Add(config);
            NetworkList.SelectedIndex = NetworkList.Items.Count - 1;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Generator")
            {
                WiFiConfiguration model = sender as WiFiConfiguration;
                if (model != null)
                {
                    // The id 2 tags this page when the listener receives the count, and add is the
                    // new Generator value.
                    CountEventPost?.Invoke(model.Generator, 2);
                }
            }
        }

        public void RestoreDisplay()
        {
            if (viewer_wifi.Visibility == Visibility.Visible)
            {
                HideDetail();
            }
            else if (grid_certificate.Visibility == Visibility.Visible)
            {
                HideDetail2();
            }
        }

        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information("<WiFi> ResetData = " + source);
            NetworkList.Items.Clear();
            CertificateList.Items.Clear();
        }

        /// <summary>
        /// Copies the list contents back into the shared data, but only for tabs that are visible.
        /// Certificates are also gated on Nougat, matching the load side.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                if (tab_option1.Visibility == Visibility.Visible)
                {
                    WiFiContent wifi = MDSHelper.GetApplicationData(ADCFolderItem.WiFi) as WiFiContent;
                    if (wifi != null)
                    {
                        wifi.NetworkList.Clear();

                        foreach (WiFiConfiguration obj in NetworkList.Items)
                        {
                            wifi.NetworkList.Add(obj);
                        }
                    }
                }

                if (tab_option2.Visibility == Visibility.Visible && MDSHelper.CheckMinVer(SDKTarget.Nougat))
                {
                    CertificateList t_cert = MDSHelper.GetApplicationData(ADCFolderItem.CertList) as CertificateList;
                    if (t_cert != null)
                    {
                        t_cert.Clear();

                        foreach (CertificateDefinition config in CertificateList.Items)
                        {
                            t_cert.Add(config);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
                return false;
            }
        }

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }

                btn_change.IsEnabled = true;
            }
        }

        private void cbo_security_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btn_change.IsEnabled = true;

            if (sender is ComboBox textBox)
            {
                ComboBoxIntegerItem selectItem = textBox.SelectedItem as ComboBoxIntegerItem;
                if (selectItem == null)
                {
                    return;
                }

                int method = selectItem.Value;
                // Cases 4 and 5 are handled like 2 and 3, but LoadSecurityItem never produces
                // them.
                switch (method)
                {
                    case 0: // None
                        item_eap.Height = item_certificate.Height = item_identity.Height = item_password.Height = item_domain.Height = item_user.Height = new GridLength(0);
                        HintAssist.SetHelperText(password_input, string.Empty);
                        break;
                    case 1: // WEP
                        item_eap.Height = item_certificate.Height = item_identity.Height = item_domain.Height = item_user.Height = new GridLength(0);
                        item_password.Height = new GridLength(35);
                        password_input.MaxLength = 32;
                        HintAssist.SetHelperText(password_input, (string)Application.Current.FindResource("STR_WEP_Limit"));
                        break;
                    case 2: // WPA/WPA2(3) PSK
                    case 4:
                        item_eap.Height = item_certificate.Height = item_identity.Height = item_domain.Height = item_user.Height = new GridLength(0);
                        item_password.Height = new GridLength(35);
                        password_input.MaxLength = 63;
                        HintAssist.SetHelperText(password_input, (string)Application.Current.FindResource("STR_WPA_Limit"));
                        break;
                    case 3:
                    case 5:
                        if (MDSHelper.CheckMinVer(SDKTarget.Nougat))
                        {
                            item_certificate.Height = new GridLength(35);
                        }
                        else
                        {
                            item_certificate.Height = new GridLength(0);
                        }

                        // Domain and user-certificate rows appear only on level 14 or higher,
                        // matching the check in AssignlItem.
                        if (MDSHelper.CheckMinVer(14))
                        {
                            item_user.Height = item_domain.Height = new GridLength(35);
                        }
                        else
                        {
                            item_user.Height = item_domain.Height = new GridLength(0);
                        }

                        item_eap.Height = item_identity.Height = item_password.Height = new GridLength(35);
                        password_input.MaxLength = 32;
                        HintAssist.SetHelperText(password_input, string.Empty);
                        break;
                    default:
                        break;
                }
            }
        }

        private void cbo_proxy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox box)
            {
                int method = box.SelectedIndex;

                switch (method)
                {
                    case 0:
                        item_proxy_name.Height = item_proxy_port.Height = item_proxy_bypass.Height = item_pac_url.Height = new GridLength(0);
                        break;
                    case 1:
                        item_proxy_name.Height = item_proxy_port.Height = item_proxy_bypass.Height = new GridLength(35);
                        item_pac_url.Height = new GridLength(0);
                        break;
                    case 2:
                        item_proxy_name.Height = item_proxy_port.Height = item_proxy_bypass.Height = new GridLength(0);
                        item_pac_url.Height = new GridLength(35);
                        break;
                }

                btn_change.IsEnabled = true;
            }
        }

        private void cbo_settings_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox box)
            {
                int method = box.SelectedIndex;

                switch (method)
                {
                    case 0:
                        item_ipv4_address.Height = item_gateway.Height = item_prefix_length.Height = item_dns1.Height = item_dns2.Height = new GridLength(0);
                        break;
                    case 1:
                        item_ipv4_address.Height = item_gateway.Height = item_prefix_length.Height = item_dns1.Height = item_dns2.Height = new GridLength(35);
                        break;
                }

                // The privacy row is shown only from Pie up, and this is set again whenever the IP
                // setting changes.
                if (MDSHelper.CheckMinVer(SDKTarget.Pie))
                {
                    item_privacy.Height = new GridLength(35);
                }
                else
                {
                    item_privacy.Height = new GridLength(0);
                }

                btn_change.IsEnabled = true;
            }
        }

        private void Cbo_privacy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btn_change.IsEnabled = true;
        }


        #region 進入WiFiSetting 設定頁面動畫系列
        private void ShowAnimation_Completed(object sender, EventArgs e)
        {
            viewer_wifi.Visibility = Visibility.Collapsed;
            NetworkList.Visibility = Visibility.Visible;

            NetworkList.Focus();
        }

        private void ShowDetail()
        {
            tab_option2.IsEnabled = false;
            panel_wifi.IsEnabled = false;

            viewer_wifi.Visibility = Visibility.Visible;
            NetworkList.Visibility = Visibility.Collapsed;

            DoubleAnimation showAnimation = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(250));

            viewer_wifi.BeginAnimation(OpacityProperty, showAnimation);
        }

        /// <summary>
        /// The detail view is collapsed only when the fade-out completes, in
        /// ShowAnimation_Completed, so the list doesn't appear until the animation ends.
        /// </summary>
        private void HideDetail()
        {
            tab_option2.IsEnabled = true;
            panel_wifi.IsEnabled = true;

            DoubleAnimation hideAnimation = new DoubleAnimation(1, 0, TimeSpan.FromMilliseconds(250));
            hideAnimation.Completed += ShowAnimation_Completed;
            viewer_wifi.BeginAnimation(OpacityProperty, hideAnimation);
        }

        private void btn_add_Click(object sender, RoutedEventArgs e)
        {
            NewItem = true;

            AssignlItem(new WiFiConfiguration());

            // 開啟動畫
            ShowDetail();
        }

        private void AssignlItem(WiFiConfiguration config)
        {
            // 14 is passed as a raw level here, while other calls use SDKTarget names. The
            // user-certificate combo is only refilled on that level or higher, so on lower levels
            // it can still hold items from an earlier edit.
            bool IsTiramisuVer = MDSHelper.CheckMinVer(14);

            txt_ssid.Text = config.SSID;

            //Load Certificate Item
            cbo_cert.Items.Clear();
            cbo_cert.Items.Add(Application.Current.FindResource("STR_None") as string);
            if (IsTiramisuVer)
            {
                cbo_user_cert.Items.Clear();
                cbo_user_cert.Items.Add(Application.Current.FindResource("STR_None") as string);
            }

            foreach (CertificateDefinition item in CertificateList.Items)
            {
                cbo_cert.Items.Add(item.CertName);
                if (IsTiramisuVer)
                {
                    cbo_user_cert.Items.Add(item.CertName);
                }
            }

            if (NewItem)
            {
                cbo_cert.SelectedIndex = 0;
                if (IsTiramisuVer)
                {
                    cbo_user_cert.SelectedIndex = 0;
                }
            }
            else
            {
                // The selection is matched by name against the combo text. Index 0 is the "None"
                // item, so a missing or renamed certificate falls back to None.
                List<string> AllList = cbo_cert.Items.Cast<string>().ToList();
                int Index = AllList.FindIndex(temp => string.Compare(config.CaCert, temp) == 0);
                cbo_cert.SelectedIndex = Index >= 0 ? Index : 0;
                if (IsTiramisuVer)
                {
                    List<string> AllList2 = cbo_user_cert.Items.Cast<string>().ToList();
                    int Index2 = AllList2.FindIndex(temp => string.Compare(config.UserCert, temp) == 0);
                    cbo_user_cert.SelectedIndex = Index2 >= 0 ? Index2 : 0;
                }
            }

            if (config.EapType.Equals("TLS"))
            {
                cbo_eap.SelectedIndex = 1;
            }
            else
            {
                cbo_eap.SelectedIndex = 0;
            }

            txt_identity.Text = config.Identity;
            password_input.Password = config.Password;

            cbo_proxy.SelectedIndex = config.ProxyType;
            txt_hostname.Text = config.ProxyHostName;
            if (config.ProxyPort != 0)
            {
                txt_port.Text = Convert.ToString(config.ProxyPort);
            }
            else
            {
                txt_port.Text = string.Empty;
            }
            txt_bypass.Text = config.BypassProxy;

            // Setting IsChecked to true fires Checked and shows Area2. Setting it to false fires
            // Unchecked only when the value actually changes, so Area2 is collapsed here directly.
            chk_advanced.IsChecked = config.AdvancedOptions;
            if(!config.AdvancedOptions)
            {
                Area2.Visibility = Visibility.Collapsed;
            }

            // PAC New
            txt_pac_url.Text = config.PAC;

            cbo_settings.SelectedIndex = config.IPType;
            ip_address.setIP(config.Address);
            ip_gateway.setIP(config.Gateway);

            if (config.PrefixLength != 0)
            {
                txt_prefix_length.Text = Convert.ToString(config.PrefixLength);
            }
            else
            {
                txt_prefix_length.Text = string.Empty;
            }
            ip_dns1.setIP(config.DNS1);
            ip_dns2.setIP(config.DNS2);

            // Privacy 1 means randomized MAC, shown at index 0; any other value shows device MAC.
            if (config.Privacy == 1)
            {
                cbo_privacy.SelectedIndex = 0;
            }
            else
            {
                cbo_privacy.SelectedIndex = 1;
            }

            txt_domain.Text = config.Domain;
            // Security is set last, because its SelectionChanged handler sets row heights and the
            // password hint. Then btn_change is turned off so the field changes made above don't
            // count as user edits.
            cbo_security.SelectedIndex = config.SecurityType;
            btn_change.IsEnabled = false;
        }

        private async void btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (NetworkList.SelectedIndex != -1)
            {
                bool? result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_Delete") as string,
                    Message = Application.Current.FindResource("STR_DeleteSummary") as string

                }), HostIdentifier) as bool?;
                if (result == true)
                {
                    int index = NetworkList.SelectedIndex;

                    WiFiConfiguration item = (WiFiConfiguration)NetworkList.SelectedItem;

                    // 減少 Item 項次數量
                    if (Properties.Settings.Default.WorkMode == 1 && item.Generator)
                    {
                        CountEventPost?.Invoke(false, 2);
                        // 移除 Item 變項連結
                        item.PropertyChanged -= this.Item_PropertyChanged;
                    }

                    // 刪除 Item 項次
                    NetworkList.Items.Remove(item);

                    int count = NetworkList.Items.Count;
                    if (count != 0)
                    {
                        // After a delete the selection stays at the same position, or moves to the
                        // new last row if the deleted row was last. The final else branch is never
                        // reached.
                        if (index <= count - 1)
                        {
                            NetworkList.SelectedIndex = index;
                        }
                        else if (index > count - 1)
                        {
                            NetworkList.SelectedIndex = count - 1;
                        }
                        else
                            NetworkList.SelectedIndex = 0;
                    }
                }
            }
        }

        private void btn_edit_Click(object sender, RoutedEventArgs e)
        {
            if (NetworkList.SelectedIndex != -1)
            {
                NewItem = false;

                if (NetworkList.SelectedItem is WiFiConfiguration config)
                {
                    AssignlItem(config);

                    // 開啟動畫
                    ShowDetail();
                }
            }
        }

        private void Btn_change_Click(object sender, RoutedEventArgs e)
        {
            WiFiConfiguration config;

            // 檢查SSID
            if (string.IsNullOrEmpty(txt_ssid.Text))
            {
                txt_ssid.Style = FindResource("ADCTextStyle2") as Style;
                txt_ssid.Focus();
                return;
            }

            // Only index 1 (WEP) and index 2 (PSK) are validated. Enterprise (3) skips the
            // password check.
            int method = cbo_security.SelectedIndex;
            switch (method)
            {
                case 0: // None
                    break;
                case 1: // WEP
                    if (string.IsNullOrEmpty(password_input.Password))
                    {
                        password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_input.Focus();
                        return;
                    }
                    else if (password_input.Password.Length != 5 && password_input.Password.Length != 10 && password_input.Password.Length != 13 && password_input.Password.Length != 16 && password_input.Password.Length != 26 && password_input.Password.Length != 32)
                    {
                        password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_input.Focus();
                        return;
                    }
                    break;
                case 2: // WPA/WPA2(3) PSK
                    if (string.IsNullOrEmpty(password_input.Password))
                    {
                        password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_input.Focus();
                        return;
                    }
                    else if (password_input.Password.Length < 8)
                    {
                        password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_input.Focus();
                        return;
                    }
                    break;
                default:
                    break;
            }

            // 只有Advanced 開啟才需要檢查
            bool? userChked = chk_advanced.IsChecked;
            if (userChked == true)
            {
                // Proxy 需要檢查
                if (cbo_proxy.SelectedIndex == 1)
                {
                    if (string.IsNullOrEmpty(txt_hostname.Text))
                    {
                        txt_hostname.Style = FindResource("ADCTextStyle2") as Style;
                        txt_hostname.Focus();
                        return;
                    }
                    else if (!int.TryParse(txt_port.Text, out _))
                    {
                        txt_port.Style = FindResource("ADCTextStyle2") as Style;
                        txt_port.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(txt_bypass.Text))
                    {
                        txt_bypass.Style = FindResource("ADCTextStyle2") as Style;
                        txt_bypass.Focus();
                        return;
                    }
                }
                else if (cbo_proxy.SelectedIndex == 2)
                {
                    if (string.IsNullOrEmpty(txt_pac_url.Text))
                    {
                        txt_pac_url.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pac_url.Focus();
                        return;
                    }
                }

                if (cbo_settings.SelectedIndex == 1)
                {
                    if (!int.TryParse(txt_prefix_length.Text, out _))
                    {
                        txt_prefix_length.Style = FindResource("ADCTextStyle2") as Style;
                        txt_prefix_length.Focus();
                        return;
                    }
                }
            }

            //檢查資料都OK
            if (NewItem)
            {
                config = new WiFiConfiguration();
            }
            else
            {
                // When editing, the list's own object is changed in place, so the row is updated
                // without being added again.
                config = (WiFiConfiguration)NetworkList.SelectedItem;
            }

            config.SSID = txt_ssid.Text;
            // SecurityType stores the combo index, not the item Value. This works because
            // LoadSecurityItem adds Values 0 to 3 in index order.
            config.SecurityType = cbo_security.SelectedIndex;
            
            if (cbo_cert.SelectedIndex == 0)
            {
                config.CaCert = string.Empty;
                config.CaCertPath = string.Empty;
            }
            else
            {
                config.CaCert = cbo_cert.SelectedItem as string;
                config.CaCertPath = string.Empty;
            }

            // cbo_user_cert is read even when it was not refilled for this level. A SelectedIndex
            // of -1 takes the else branch, and UserCert becomes null.
            if (cbo_user_cert.SelectedIndex == 0)
            {
                config.UserCert = string.Empty;
                config.UserCertPath = string.Empty;
            }
            else
            {
                config.UserCert = cbo_user_cert.SelectedItem as string;
                config.UserCertPath = string.Empty;
            }

            if (cbo_eap.SelectedIndex == 0)
            {
                config.EapType = "PEAP";
            }
            else
            {
                config.EapType = "TLS";
            }
            
            config.Identity = txt_identity.Text;
            config.Password = password_input.Password;
            config.Domain = txt_domain.Text;

            config.ProxyType = cbo_proxy.SelectedIndex;
            config.PAC = txt_pac_url.Text;
            config.ProxyHostName = txt_hostname.Text;
            if (!string.IsNullOrEmpty(txt_port.Text))
            {
                // Text that is not a number is refused above for a manual proxy; otherwise it is
                // stored as 0, as an empty field is.
                config.ProxyPort = int.TryParse(txt_port.Text, out int port) ? port : 0;
            }
            else
            {
                config.ProxyPort = 0;
            }
            config.BypassProxy = txt_bypass.Text;
            config.AdvancedOptions = chk_advanced.IsChecked == true ? true : false;

            config.IPType = cbo_settings.SelectedIndex;
            config.Address = ip_address.getIP();
            config.Gateway = ip_gateway.getIP();
            if (!string.IsNullOrEmpty(txt_prefix_length.Text))
            {
                config.PrefixLength = int.TryParse(txt_prefix_length.Text, out int prefixLength) ? prefixLength : 0;
            }
            else
            {
                config.PrefixLength = 0;
            }
            config.DNS1 = ip_dns1.getIP();
            config.DNS2 = ip_dns2.getIP();

            // Randomized MAC address
            if (cbo_privacy.SelectedIndex == 0)
            {
                config.Privacy = 1;
            }
            else
            {
                config.Privacy = 0;
            }

            //若為新產生的則Load到Grid
            if (NewItem)
            {
                // 加入 Item 變項連結
                config.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
                _propertyChangedSubscriptions.Add(config);

                NetworkList.Items.Add(config);

                //指到最末端
                NetworkList.SelectedIndex = NetworkList.Items.Count - 1;
            }

            //解除動畫
            HideDetail();
        }
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            //解除動畫
            HideDetail();
        }


        private void chk_advanced_Unchecked(object sender, RoutedEventArgs e)
        {
            Area2.Visibility = Visibility.Collapsed;
            btn_change.IsEnabled = true;
        }

        private void chk_advanced_Checked(object sender, RoutedEventArgs e)
        {
            Area2.Visibility = Visibility.Visible;
            btn_change.IsEnabled = true;
        }


        private void NetworkList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListView box)
            {
                // 檢查有沒有選取的item
                if (box.SelectedIndex >= 0 && box.Items.Count > 0)
                {
                    if (box.SelectedItem is WiFiConfiguration viewModel)
                    {
                        NewItem = false;
                        AssignlItem(viewModel);

                        // 開啟動畫
                        ShowDetail();
                    }
                }
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // 檢查有沒有選取的item
            if (NetworkList.SelectedIndex >= 0 && NetworkList.Items.Count > 0)
            {
                if (NetworkList.SelectedItem is WiFiConfiguration viewModel)
                {
                    NewItem = false;
                    AssignlItem(viewModel);
                    ShowDetail();
                }
            }
        }

        private void password_input_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is PasswordBox box)
            {
                if (box.Password.Length == 0)
                {
                    box.Style = FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    box.Style = FindResource("ADCPasswordStyle1") as Style;
                }

                btn_change.IsEnabled = true;
            }
        }

        private void NetworkList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView box)
            {
                if (box.SelectedIndex != -1)
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = true;
                }
                else
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = false;
                }
            }
        }
        private void Cbo_general_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btn_change.IsEnabled = true;
        }
        #endregion

        #region Dialog2系列
        private void Btn_new_certificate_Click(object sender, RoutedEventArgs e)
        {
            // The list holds at most 10 certificates; once it has 10, Add shows an error and
            // stops.
            if(CertificateList.Items.Count >= 10)
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_CertificateLimit") as string, HostIdentifier);
                return;
            }
            NewItem = true;

            AssignlItem2(new CertificateDefinition());

            // 開啟動畫
            ShowDetail2();
        }


        private void Btn_edit_certificate_Click(object sender, RoutedEventArgs e)
        {
            if (CertificateList.SelectedIndex != -1)
            {
                NewItem = false;
                if (CertificateList.SelectedItem is CertificateDefinition config)
                {
                    // OriginalName is saved before editing starts, because Btn_change2_Click
                    // compares against it to find profiles that referenced the old name.
                    OriginalName = config.CertName;
                    AssignlItem2(config);
                }
                // 開啟動畫
                ShowDetail2();
            }
        }

        private async void Btn_clear_certificate_Click(object sender, RoutedEventArgs e)
        {
            if (CertificateList.SelectedItem is CertificateDefinition TempItem)
            {
                bool? result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_DeleteFile") as string,
                    Message = Application.Current.FindResource("STR_DeleteSummary") as string
                }), HostIdentifier) as bool?;
                // 執行刪除
                if (result == true)
                {
                    // 1. 備份selected index;
                    int OldIndex = CertificateList.SelectedIndex;
                    
                    // 2. 移除CA Name
                    foreach(WiFiConfiguration config in NetworkList.Items)
                    {
                        // This clears only the CA reference. UserCert values that name the deleted
                        // certificate are left unchanged, and CaCert must not be null for Equals
                        // to run.
                        if(config.CaCert.Equals(TempItem.CertName))
                        {
                            config.CaCert = string.Empty;
                        }
                    }

                    // 3. 刪除這個Item
                    CertificateList.Items.Remove(TempItem);
                   
                    // 4. selected index;
                    int NewCount = CertificateList.Items.Count;
                    if (NewCount != 0)
                    {
                        if (OldIndex <= NewCount - 1)
                        {
                            CertificateList.SelectedIndex = OldIndex;
                        }
                        else if (OldIndex > NewCount - 1)
                        {
                            CertificateList.SelectedIndex = NewCount - 1;
                        }
                        else
                            CertificateList.SelectedIndex = 0;
                    }
                }
            }
            CertificateList.Focus();
        }

        private void AssignlItem2(CertificateDefinition config)
        {
            // Types are stored as lowercase tokens. An unknown token leaves the combo on its
            // previous selection.
            switch (config.CertType)
            {
                case "wifi":
                    cbo_ca.SelectedIndex = 0;
                    break;
                case "vpn":
                    cbo_ca.SelectedIndex = 1;
                    break;
                case "trust":
                    cbo_ca.SelectedIndex = 2;
                    break;
            }

            txt_name.Text = config.CertName;
            txt_pc_path.Text = config.CertLocalPath;
            txt_device_path.Text = config.CertFilePath;
            password_cert.Password = config.CertPassword;
        }

        private void CertificateList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView box)
            {
                if (box.SelectedIndex != -1)
                {
                    btn_edit_certificate.IsEnabled = btn_clear_certificate.IsEnabled = true;
                }
                else
                {
                    btn_edit_certificate.IsEnabled = btn_clear_certificate.IsEnabled = false;
                }
            }
        }

        private void CertificateList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_edit_certificate_Click(this, new RoutedEventArgs());
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = CertificateList.SelectedIndex;
            if (index > 0)
            {
                // Removing and inserting the item resets the selection, so it is set again to
                // follow the moved item.
                object MoveItem = CertificateList.Items[index];
                CertificateList.Items.RemoveAt(index);
                CertificateList.Items.Insert(index - 1, MoveItem);
                CertificateList.SelectedIndex = index - 1;
                CertificateList.Items.Refresh();
            }
        }
        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = CertificateList.SelectedIndex;
            if (index >= 0 && index + 1 < CertificateList.Items.Count)
            {
                object MoveItem = CertificateList.Items[index];
                CertificateList.Items.RemoveAt(index);
                CertificateList.Items.Insert(index + 1, MoveItem);
                CertificateList.SelectedIndex = index + 1;
                CertificateList.Items.Refresh();
            }
        }
        private void Btn_change2_Click(object sender, RoutedEventArgs e)
        {

            // 檢查Name
            if (string.IsNullOrEmpty(txt_name.Text))
            {
                txt_name.Style = FindResource("ADCTextStyle2") as Style;
                txt_name.Focus();
                return;
            }

            if (NewItem)
            {
                // 檢查重複檔名
                if (CheckNameDuplicate(txt_name.Text))
                {
                    DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_READER_DuplicateProfile"), HostIdentifier);
                    return;
                }

                CertificateDefinition config = new CertificateDefinition();

                config.CertName = txt_name.Text;
                config.CertFilePath = txt_device_path.Text;
                config.CertLocalPath = txt_pc_path.Text;
                config.CertPassword = password_cert.Password;

                // 放後面覺得比較好觀察值
                switch (cbo_ca.SelectedIndex)
                {
                    case 0:
                        config.CertType = "wifi";
                        break;
                    case 1:
                        config.CertType = "vpn";
                        break;
                    case 2:
                        config.CertType = "trust";
                        break;
                }
                // 加入DataGrid
                CertificateList.Items.Add(config);

                //指到最末端
                CertificateList.SelectedIndex = CertificateList.Items.Count - 1;
            }
            else
            {
                CertificateDefinition config = (CertificateDefinition)CertificateList.SelectedItem;
                config.CertName = txt_name.Text;
                config.CertFilePath = txt_device_path.Text;
                config.CertLocalPath = txt_pc_path.Text;
                config.CertPassword = password_cert.Password;
                switch (cbo_ca.SelectedIndex)
                {
                    case 0:
                        config.CertType = "wifi";
                        break;
                    case 1:
                        config.CertType = "vpn";
                        break;
                    case 2:
                        config.CertType = "trust";
                        break;
                }
                // CertType raises no change notice, so the list's Type column is read again.
                CertificateList.Items.Refresh();

                // If the name was changed, the new name is carried into every profile's CA
                // reference so the link by name is kept. UserCert references are not updated here.
                if(string.Compare(OriginalName, config.CertName) != 0)
                {
                    foreach (WiFiConfiguration setting in NetworkList.Items)
                    {
                        if (setting.CaCert.Equals(OriginalName))
                        {
                            setting.CaCert = txt_name.Text;
                        }
                    }
                }
            }
            //解除動畫
            HideDetail2();
        }

        private bool CheckNameDuplicate(string name)
        {
            bool duplicate = false;
            foreach (CertificateDefinition item in CertificateList.Items)
            {
                if (item.CertName.Equals(name))
                {
                    duplicate = true;
                    break;
                }
            }
            return duplicate;
        }

        private void Btn_cancel2_Click(object sender, RoutedEventArgs e)
        {
            //解除動畫
            HideDetail2();
        }

        private void ShowAnimation2_Completed(object sender, EventArgs e)
        {
            grid_certificate.Visibility = Visibility.Collapsed;
            panel_farther.Visibility = Visibility.Visible;
            CertificateList.Visibility = Visibility.Visible;

            CertificateList.Focus();
        }
 
        private void ShowDetail2()
        {
            tab_option1.IsEnabled = false;
            panel_certificate.IsEnabled = false;

            grid_certificate.Visibility = Visibility.Visible;
            panel_farther.Visibility = Visibility.Collapsed;
            CertificateList.Visibility = Visibility.Collapsed;

            DoubleAnimation showAnimation = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(250));

            grid_certificate.BeginAnimation(OpacityProperty, showAnimation);
        }

        private void HideDetail2()
        {
            panel_certificate.IsEnabled = true;
            tab_option1.IsEnabled = true;

            DoubleAnimation hideAnimation = new DoubleAnimation(1, 0, TimeSpan.FromMilliseconds(250));
            hideAnimation.Completed += ShowAnimation2_Completed;
            grid_certificate.BeginAnimation(OpacityProperty, hideAnimation);
        }

        private void Btn_open2_Click(object sender, RoutedEventArgs e)
        {
            //選擇檔案
            FileSourceWindow.FilePicker t_type = FileSourceWindow.FilePicker.Certificate1;

            // Type index 2 (Trusted) uses the Certificate2 picker; the other types use
            // Certificate1.
            if (cbo_ca.SelectedIndex == 2)
            {
                t_type = FileSourceWindow.FilePicker.Certificate2;
            }

            FileSourceWindow SelectFile = new FileSourceWindow(t_type)
            {
                SourcePath = txt_pc_path.Text,
                DestinationPath = txt_device_path.Text
            };

            if (SelectFile.ShowDialog() == true)
            {
                txt_pc_path.Text = SelectFile.SourcePath;
                txt_device_path.Text = SelectFile.DestinationPath;
            }

        }

        private void txt2_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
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

            // 檢查資料都齊全 
            if (!string.IsNullOrEmpty(txt_name.Text) && !string.IsNullOrEmpty(txt_pc_path.Text) && !string.IsNullOrEmpty(txt_device_path.Text))
            {
                btn_change2.IsEnabled = true;
            }
            else
            {
                btn_change2.IsEnabled = false;
            }
        }

        private void Cbo_ca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox box)
            {
                // Any type change clears both paths and the password, because the file picker kind
                // and format hint depend on the type. Type 2 (Trusted) hides the password row.
                txt_pc_path.Text = string.Empty;
                txt_device_path.Text = string.Empty;
                password_cert.Password = string.Empty;

                switch (box.SelectedIndex)
                {
                    case 0:
                    case 1:
                        item_ca_pwd.Height = new GridLength(40);
                        HintAssist.SetHelperText(txt_pc_path, Application.Current.FindResource("STR_CA_Format1") as string);
                        break;
                    case 2:
                        item_ca_pwd.Height = new GridLength(0);
                        HintAssist.SetHelperText(txt_pc_path, Application.Current.FindResource("STR_CA_Format2") as string);
                        break;
                }
            }
        }
        #endregion

        #region InterFace
        public void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                colOne.Width = colTwo.Width = 50;
            }
            else
            {
                colOne.Width = colTwo.Width = 0;
            }
        }

        /// <summary>
        /// Clears every checked state. The Wi-Fi rows raise PropertyChanged for each one, so count
        /// listeners are told about each item that was checked.
        /// </summary>
        public void ClearBarcodeState()
        {
            foreach (WiFiConfiguration item in NetworkList.Items)
            {
                item.Generator = false;
            }
            foreach (CertificateDefinition item in CertificateList.Items)
            {
                item.Generator = false;
            }
        }

        public int GetCheckedCount()
        {
            int count = 0;
            foreach (WiFiConfiguration item in NetworkList.Items)
            {
                if (item.Generator)
                {
                    count++;
                }
            }
            foreach (CertificateDefinition item in CertificateList.Items)
            {
                if (item.Generator)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Writes every checked Wi-Fi profile and certificate into the barcode and returns how many
        /// entries were written. WiFiCount counts every row, checked or not, so each entry's
        /// position in its list decides its command slot; reordering the list changes which slot an
        /// item lands in.
        /// </summary>
        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int WiFiCount = 0; 
            int WiFiBarcode = 0;
            int CertCount = 0;
            foreach (WiFiConfiguration config in NetworkList.Items)
            {
                if (config.Generator)
                {
                    //註:向後組入WiFi與Certificate參數
                    WifiProductBarcode.Process(ref AdcB, config, WiFiCount);

                    WiFiBarcode++;
                }
                WiFiCount++;
            }
            if (WiFiBarcode > 0)
            {
                // 填充WiFi Count
                AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiCount, WiFiBarcode);
            }

            // The certificate block only runs from Nougat up. This matches the load side, where
            // the certificate tab is hidden below Nougat in the default state, so older targets
            // never get certificate entries or transfer records.
            if (MDSHelper.CheckMinVer(SDKTarget.Nougat))
            {
                // 這個地方寫入檔案清單記錄檔
                WiFiCount = 0;
                // Each checked certificate adds a Transfer record to this shared list, so calling
                // ProductPDF twice queues the same file twice.
                TransferList t_list = MDSHelper.GetBarcodeFileList();
                foreach (CertificateDefinition config in CertificateList.Items)
                {
                    if (config.Generator)
                    {
                        // 填充憑證檔名
                        AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3000 + WiFiCount, config.CertName);
                        //       filepath
                        AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3001 + WiFiCount, config.CertFilePath);
                        //       pc path
                        AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3002 + WiFiCount, config.CertLocalPath);
                        //       Password
                        if (!string.IsNullOrEmpty(config.CertPassword))
                        {
                            // The password slot is always written, with an empty string when there
                            // is no password, so each certificate fills the same set of slots.
                            AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3003 + WiFiCount, config.CertPassword);
                        }
                        else
                        {
                            AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3003 + WiFiCount, "");
                        }
                        //       Type
                        AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3004 + WiFiCount, config.CertType);

                        // 填充憑證檔案內容
                        if (!UtilityHelp.CheckIsURL(config.CertLocalPath) && !UtilityHelp.CheckIsFTP(config.CertLocalPath))
                        {
                            try
                            {
                                string HexCdmaRoaming = CodingSystem.ByteArrayToHexString(System.IO.File.ReadAllBytes(config.CertLocalPath));
                                AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiIndex3005 + WiFiCount, HexCdmaRoaming);
                            }
                            catch (System.IO.IOException e)
                            {
                                Serilog.Log.Error("Cannot open file. error=" + e.Message);
                            }
                        }
                        // 這裡填寫特別希望下載的路徑檔名
                        // 採用宣告路徑, 是絕對路徑, 與上傳相關
                        string DirFilePath = System.IO.Path.GetDirectoryName(config.CertFilePath).Replace("\\", "/");

                        // 建立檔案結構
                        // 這個動作叫做 Upload_File : Download_File
                        Transfer t_item = new Transfer
                        {
                            Filename = System.IO.Path.GetFileName(config.CertFilePath),
                            SourcePath = MDSHelper.GetFolderLocation(3003,false),
                            DestinationPath = DirFilePath,
                            LocalPath = config.CertLocalPath,
                            Status = ADC_Project.WaitingTransfer
                        };

                        t_list.Add(t_item);

                        CertCount++;
                    }
                    WiFiCount++;
                }
                if (CertCount > 0)
                {
                    AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiCertCount, CertCount);
                }
            }
            
            if (WiFiBarcode != 0)
            {
                Serilog.Log.Information(string.Format("WiFi <barcode = {0}>", WiFiBarcode));
            }
            if (CertCount != 0)
            {
                Serilog.Log.Information(string.Format("Certification <barcode = {0}>", CertCount));
            }
            // The return value is the total number of entries written, e.g. 2 checked profiles
            // plus 1 certificate returns 3.
            return (WiFiBarcode + CertCount);
        }
        #endregion
    }
}
#pragma warning restore 1591
