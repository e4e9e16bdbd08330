/*
 * Backs a WPF page of advanced Wi-Fi settings. It fills the remove list from the shared Wi-Fi data
 * when constructed, lets the user show, hide or clear that list through three tagged buttons, and
 * writes the list back only when SaveData is called. Slider handlers mirror each slider value into
 * tooltips and Tag values, and the size handler rescales the WLAN column and title row. The
 * channel buttons set or clear check flags across the channel list. Each WLAN button action ends
 * by raising CountEventPost with whether the remove list holds entries, unless the user declines
 * the clear prompt.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using MaterialDesignThemes.Wpf;

using MobileDeployment.Helper.Inner;
using DataFunc = MobileDeployment.Helper.Module.DataControl;

using Serilog;

namespace MobileDeployment.Control
{
    public partial class WiFiAdvancedPage : UserControl
    {
        /// <summary>
        /// Obtained from Global.getInstance; both the constructor and SaveData reach the Wi-Fi data
        /// through it, so edits made in del_list reach that data only when SaveData runs.
        /// </summary>
        private Helper.Inner.Global MDSHelper;
        private DeviceModel CurrentModel;

        private int SDK;
        private ProcessState CurrentState;

        private string HostIdentifier;

        private ComboBoxStringItem[] CountryChoice, RK25CountryChoice;
        private ComboBoxIntegerItem[] WiFiBandChoice, WiFiBandChoice2;
        private WiFiChannelItem[] ChannelChoose_1, ChannelChoose_2;

        public ProcessState State { get { return this.CurrentState; } set { this.CurrentState = value; } }
        /// <summary>
        /// Returns the Clone() of the entry selected in del_list, or null when nothing is selected,
        /// rather than the list item itself.
        /// </summary>
        public Helper.Include.WiFiRemove Select
        {
            get
            {
                Helper.Include.WiFiRemove Item = (Helper.Include.WiFiRemove)del_list.SelectedItem;
                if (Item != null) { return (Helper.Include.WiFiRemove)Item.Clone(); }
                return null;
            }
        }

        public event PostCountHandler CountEventPost;

        public WiFiAdvancedPage()
        {
            InitializeComponent();
            MDSHelper = Helper.Inner.Global.getInstance();

            // The remove list comes from WiFi.json; a missing WiFi data block leaves it empty.
            if (MDSHelper.GetApplicationData(Helper.Include.ADCFolderItem.WiFi) is Helper.Include.WiFiContent wifi)
            {
                // del_list holds the entries the page edits from here until SaveData writes them
                // back.
                foreach (Helper.Include.WiFiRemove item in wifi.DeleteList)
                {
                    del_list.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Copies the remove list back into the shared Wi-Fi data.
        /// </summary>
        public bool SaveData()
        {
            if (MDSHelper.GetApplicationData(Helper.Include.ADCFolderItem.WiFi) is Helper.Include.WiFiContent wifi)
            {
                // Clearing first makes the shared list match del_list exactly; without it, a
                // second save would add each entry again. When no Wi-Fi data block exists nothing
                // is written, and false tells the caller so.
                wifi.DeleteList.Clear();
                foreach (Helper.Include.WiFiRemove item in del_list.Items)
                {
                    wifi.DeleteList.Add(item);
                }
                return true;
            }
            return false;
        }

        #region " Control Event "
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Double Y = ActualHeight;
            Double X = ActualWidth;

            // Above 940 pixels the column is capped at 240; below that the cap scales with the
            // width. For example, 705 / 3.917 ≈ 179.98 rounds to 180, and 940 / 3.917 ≈ 239.98
            // rounds to 240, so the two branches meet without a jump.
            if (X > 940)
            {
                col_wlan.SetValue(ColumnDefinition.MaxWidthProperty, 240.0);
            }
            else
            {
                col_wlan.SetValue(ColumnDefinition.MaxWidthProperty, Math.Round(X/3.917));
            }

            // A height of 290 or less sets the title row's max height to 0, which hides the tab
            // titles on short pages.
            if (Y > 290)
            {
                title_tabcontrol.SetValue(RowDefinition.MaxHeightProperty, 35.0);
            }
            else
            {
                title_tabcontrol.SetValue(RowDefinition.MaxHeightProperty, 0.0);
            }
        }
        #endregion

        #region " Main Event "
        private void EventValueChanged_RoamingTrigger(object Sender, RoutedPropertyChangedEventArgs<Double> Event)
        {
            Double Value = slider_trigger.Value;

            string value_ltip = Convert.ToString(Value);
            slider_trigger.ToolTip = value_ltip;
            slider_trigger.Tag = value_ltip;

            // The label carries the slider value shifted by 12, so a slider at 20 gives 32, while
            // the slider's own tooltip and Tag keep the raw value.
            string value_mtip = Convert.ToString(Value + 12);
            lbl_trigger_value.ToolTip = value_mtip;
            lbl_trigger_value.Tag = value_mtip;
        }

        private void EventValueChanged_RoamingDelta(object Sender, RoutedPropertyChangedEventArgs<Double> Event)
        {
            Double Value = slider_delta.Value;

            string value_ltip = Convert.ToString(Value);
            slider_delta.ToolTip = value_ltip;
            slider_delta.Tag = value_ltip;

            string value_mtip = Convert.ToString(Value);
            lbl_delta_value.ToolTip = value_mtip;
            lbl_delta_value.Tag = value_mtip;
        }

        private void EventValueChanged_ConnectTimeout(object Sender, RoutedPropertyChangedEventArgs<Double> Event)
        {
            Double Value1 = slider_wifi_timeout.Value;
            // Only this slider writes its value into the label's Content; the other slider
            // handlers set ToolTip and Tag instead.
            lbl_wifi_value.Content = Convert.ToString(Value1);
        }

        private void EventValueChanged_LowRssiThreshold(object Sender, RoutedPropertyChangedEventArgs<Double> Event)
        {
            Double Value = slider_low_rssi.Value;

            string value_ltip = Convert.ToString(Value);
            slider_low_rssi.ToolTip = value_ltip;
            slider_low_rssi.Tag = value_ltip;

            string value_rtip = Convert.ToString(Value);
            lbl_low_rssi_value.ToolTip = value_rtip;
            lbl_low_rssi_value.Tag = value_rtip;
        }
        #endregion

        #region " WLAN Event "
        private void EventMouseLeftUp_Wlan_List(object Sender, MouseButtonEventArgs Event)
        {
            Button[] Group1 = new Button[] { btn_new_wlan, btn_edit_wlan, btn_clear_wlan };
            DataFunc.ColorPressed_EventMouseLeftUp(Sender, Group1);

            // The button's Tag picks the action. A tag other than w1, w2 or w3 changes no layout
            // but still posts the count.
            string Item = (string)((Button)Sender).Tag;
            switch (Item)
            {
                case "w1":
                                // w1 hides the remove list and its panel, raises the notification
                                // and sleep rows to 70 and lets the column shrink to 200.
                                item_wifi_notification.MinHeight = item_wifi_sleep.MinHeight = 70;
                                item_wifi_notification.MaxHeight = item_wifi_sleep.MaxHeight = item_wifi_del_all.MaxHeight = 70;

                                col_wlan.MinWidth = 200;

                                panel_del_wlan.Visibility = Visibility.Collapsed;
                                del_list.Visibility = Visibility.Collapsed;
                                break;
                // w2 shows the remove list with 35-high rows and a column minimum of 240, leaving
                // the list contents untouched.
                case "w2":
                                item_wifi_notification.MinHeight = item_wifi_sleep.MinHeight = 35;
                                item_wifi_notification.MaxHeight = item_wifi_sleep.MaxHeight = 35;
                                item_wifi_del_all.MaxHeight = 35;

                                col_wlan.MinWidth = 240;

                                panel_del_wlan.Visibility = Visibility.Visible;
                                del_list.Visibility = Visibility.Visible;
                                break;
                case "w3":
                                // w3 applies the same layout as w2 before clearing the list.
                                item_wifi_notification.MinHeight = item_wifi_sleep.MinHeight = 35;
                                item_wifi_notification.MaxHeight = item_wifi_sleep.MaxHeight = 35;
                                item_wifi_del_all.MaxHeight = 35;

                                col_wlan.MinWidth = 240;

                                panel_del_wlan.Visibility = Visibility.Visible;
                                del_list.Visibility = Visibility.Visible;

                                // An empty list is left as it is without a prompt. Declining the
                                // prompt returns before EventPost, so no count event follows.
                                if (del_list.Items.Count != 0)
                                {
                                    if (MessageBox.Show("Are you sure you want to clear remove's list.", "ELVINIX Mobile Deployment", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) { return; }
                                    del_list.Items.Clear();
                                }
                                break;
            }

            EventPost("WiFiAdvanced", new string[] { Item });
        }
        #endregion

        #region " Channel Event "
        private void EventClickPressed_SelectAll(object Sender, RoutedEventArgs Event)
        {
            // Only channels whose IsEnabled or IsEnabled_2G flag is true get Check or Check_2G
            // set, so disabled channels keep their state. The two bands are checked independently
            // for each item.
            for (Int32 i = 0; i < channel_list.Items.Count; i++)
            {
                object item = channel_list.Items[i];
                if ((Boolean)DataFunc.GetPropertyValue(item, "IsEnabled") == true) { DataFunc.SetPropertyValue(item, "Check", true); }
                if ((Boolean)DataFunc.GetPropertyValue(item, "IsEnabled_2G") == true) { DataFunc.SetPropertyValue(item, "Check_2G", true); }
            }
        }

        private void EventClickPressed_ClearAll(object Sender, RoutedEventArgs Event)
        {
            // Mirrors select-all: it clears the same flags under the same enabled conditions.
            for (Int32 i = 0; i < channel_list.Items.Count; i++)
            {
                object item = channel_list.Items[i];
                if ((Boolean)DataFunc.GetPropertyValue(item, "IsEnabled") == true) { DataFunc.SetPropertyValue(item, "Check", false); }
                if ((Boolean)DataFunc.GetPropertyValue(item, "IsEnabled_2G") == true) { DataFunc.SetPropertyValue(item, "Check_2G", false); }
            }
        }
        #endregion

        #region " Local function "
        private void EventPost(string Name, string[] Args)
        {
            // Raised only when someone has subscribed, because the null-conditional call skips it
            // otherwise. The remove list counts under the Wi-Fi id 2 while it holds entries.
            CountEventPost?.Invoke(del_list.Items.Count != 0, 2);
        }
        #endregion
    }
}
