/*
 * Builds the Wi-Fi settings object: a list of networks to add, a list of SSIDs to remove, and
 * advanced radio settings whose defaults depend on the device model and SDK number. WiFiContent
 * creates all three in its constructor. WiFiAdvanced's constructor picks a scan interval and
 * timeout per model, fills shared defaults, then calls InitialParameter, which asks SupportWiFi6
 * which of two channel tables to build. Afterwards exactly one of ChannelList and ChannelList2 is
 * set, unless the model was the enum default: then the constructor returns early and both stay
 * null.
 */
using MobileDeployment.Helper.Extern;
using MobileDeployment.Helper.Inner;
using System;
using System.Collections.Generic;
using System.Windows;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Named list type for network configurations; it adds no members, so it behaves exactly as
    /// List&lt;WiFiConfiguration&gt;.
    /// </summary>
    public class WiFiConfigurationList : List<WiFiConfiguration>
    {

    }

    /// <summary>
    /// One SSID marked for removal. The setter hands the new value to the inherited SetProperty
    /// instead of writing the backing field itself, so whatever that method does on change applies
    /// to every edit.
    /// </summary>
    public class WiFiRemove : PropertyChangedBase, ICloneable
    {
        private string _SSID;
        public string SSID { get => _SSID; set => SetProperty(ref _SSID, value); }

        /// <summary>
        /// MemberwiseClone makes a shallow copy; the copy holds the same SSID string, which cannot
        /// be changed in place, so a later edit to either object does not show in the other.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }

    public class WiFiRemoveList : List<WiFiRemove>
    {

    }

    /// <summary>
    /// Pairs a channel value with an on/off flag; the constructor takes both, so each entry is
    /// complete when added to a list.
    /// </summary>
    public class WifiChannel
    {
        public int Index { get; set; }
        public bool Status { get; set; }

        public WifiChannel(int number, bool value)
        {
            Index = number;
            Status = value;
        }
    }

    public class WifiChannelList : List<WifiChannel>
    {

    }

    /// <summary>
    /// Advanced radio options. TCPDUMP_Logger, DHCP_Blacklist, DelConnectedList,
    /// IpReachabilityMonitor, LowRssiMode and DeviceAwake are never set by the constructor and so
    /// start false for every model.
    /// </summary>
    public class WiFiAdvanced
    {
        public bool NetworkNotification { get; set; }
        public int SleepPolicy { get; set; }
        public bool RoamingEnable { get; set; }
        public int RoamingTrigger { get; set; }
        public int RoamingDelta { get; set; }
        public int BackgroundScanInterval { get; set; }
        public string CountryCode { get; set; }
        public int FrequencyBand { get; set; }
        public bool CaptivePortal { get; set; }
        public bool ConnectionTimeout { get; set; }
        public int ConnectionTimeoutValue { get; set; }
        public bool FastTransition { get; set; }
        public bool TCPDUMP_Logger { get; set; }
        public bool WLAN_Blacklist { get; set; }
        public bool DHCP_Blacklist { get; set; }
        public bool DelConnectedList { get; set; }
        public bool IpReachabilityMonitor { get; set; }
        public bool LowRssiMode { get; set; }
        public int LowRssiValue { get; set; }
        public bool DeviceAwake { get; set; }
        /// <summary>
        /// Channel table used when SupportWiFi6 is false for the model; null otherwise.
        /// </summary>
        public WifiChannelList ChannelList { get; set; }
        /// <summary>
        /// Table used when SupportWiFi6 is true; null otherwise. Both tables are null when the
        /// constructor returned early.
        /// </summary>
        public WifiChannelList ChannelList2 { get; set; }

        /// <summary>
        /// Sets per-model values first, then the shared defaults, then the channel tables. The
        /// shared block runs after the switch, so a property assigned in both places would end with
        /// the shared value.
        /// </summary>
        public WiFiAdvanced(DeviceModel model, int sdk)
        {
            // The enum default means no model was chosen. Returning here leaves every property at
            // its language default (false, 0, and null for CountryCode and both channel lists),
            // and InitialParameter is not called.
            if (model == default(DeviceModel))
                return;
            // Only BackgroundScanInterval, ConnectionTimeoutValue and, for one model,
            // WLAN_Blacklist vary by model. The sdk number matters only in the Device_RK25,
            // Device_RS51 and Device_RK95 cases.
            switch (model)
            {
                // This is the only case that sets WLAN_Blacklist; every other model leaves it
                // false. For example, sdk 9 gives interval 15 and timeout 30, while sdk 10 falls
                // to the last branch and gives 10 and 4.
                case DeviceModel.Device_RK25:
                    this.WLAN_Blacklist = true;
                    if (sdk == 11)
                    {
                        this.BackgroundScanInterval = 20;
                        this.ConnectionTimeoutValue = 30;
                    }
                    else if (sdk == 9)
                    {
                        this.BackgroundScanInterval = 15;
                        this.ConnectionTimeoutValue = 30;
                    }
                    else
                    {
                        this.BackgroundScanInterval = 10;
                        this.ConnectionTimeoutValue = 4;
                    }
                    break;
                // These five models share one pair regardless of sdk: interval 10, timeout 30.
                case DeviceModel.Device_RS30:
                case DeviceModel.Device_RS31_D:
                case DeviceModel.Device_RS31_C:
                case DeviceModel.Device_RS50:
                case DeviceModel.Device_9700A:
                    this.BackgroundScanInterval = 10;
                    this.ConnectionTimeoutValue = 30;
                    break;
                // Only sdk 11 gets 20 and 30; any other sdk, say 10 or 12, gets 10 and 4.
                case DeviceModel.Device_RS51:
                    if (sdk == 11)
                    {
                        this.BackgroundScanInterval = 20;
                        this.ConnectionTimeoutValue = 30;
                    }
                    else
                    {
                        this.BackgroundScanInterval = 10;
                        this.ConnectionTimeoutValue = 4;
                    }
                    break;
                // Five more models with a fixed 20 and 30, independent of sdk.
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    this.BackgroundScanInterval = 20;
                    this.ConnectionTimeoutValue = 30;
                    break;
                // Here the higher pair is tied to sdk 12 rather than 11, so sdk 11 on this model
                // gives 10 and 4.
                case DeviceModel.Device_RK95:
                    if (sdk == 12)
                    {
                        this.BackgroundScanInterval = 20;
                        this.ConnectionTimeoutValue = 30;
                    }
                    else
                    {
                        this.BackgroundScanInterval = 10;
                        this.ConnectionTimeoutValue = 4;
                    }
                    break;
                // Fixed 20 and 30, the same as the group above.
                case DeviceModel.Device_RK96:
                    this.BackgroundScanInterval = 20;
                    this.ConnectionTimeoutValue = 30;
                    break;
                // Any model not listed, including the three models that SupportWiFi6 accepts, gets
                // 10 and 30.
                default:
                    this.BackgroundScanInterval = 10;
                    this.ConnectionTimeoutValue = 30;
                    break;
            }
            // Defaults shared by every model that passes the early return. Values are stored as
            // given, and nothing in the class checks their ranges.
            this.FastTransition = true;
            this.NetworkNotification = true;
            this.SleepPolicy = 2;
            this.FrequencyBand = 0;
            this.RoamingEnable = true;
            this.RoamingTrigger = 70;
            this.RoamingDelta = 5;
            this.CountryCode = "AA";
            this.CaptivePortal = false;
            // The flag starts off even though the switch above already chose a
            // ConnectionTimeoutValue; the value is stored either way.
            this.ConnectionTimeout = false;
            this.LowRssiValue = -90;
            // Must come last: it replaces both channel lists, so anything assigned to them before
            // this call would be discarded.
            InitialParameter(model);
        }

        /// <summary>
        /// Returns true for exactly three models and false for every other value, including the
        /// enum default. It reads only its argument, not the instance.
        /// </summary>
        public bool SupportWiFi6(DeviceModel model)
        {
            switch (model)
            {
                case DeviceModel.Device_RS31_WiFi6:
                case DeviceModel.Device_RS51_WiFi6:
                case DeviceModel.Device_RS30_WiFi6:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Rebuilds the channel tables from scratch with every Status true. Calling it again after
        /// flags were changed discards those changes, and passing a different model can switch
        /// which list is set.
        /// </summary>
        public void InitialParameter(DeviceModel model)
        {
            // In this branch ChannelList2 is cleared, so which table is non-null tells callers
            // which one is in use.
            if (!SupportWiFi6(model))
            {
                this.ChannelList2 = null;
                this.ChannelList = new WifiChannelList();
                // 38 entries in four runs: 1 to 13 in steps of 1, then steps of 4 from 36 to 64
                // (8), 100 to 144 (12) and 149 to 165 (5).
                this.ChannelList.Add(new WifiChannel(1, true));
                this.ChannelList.Add(new WifiChannel(2, true));
                this.ChannelList.Add(new WifiChannel(3, true));
                this.ChannelList.Add(new WifiChannel(4, true));
                this.ChannelList.Add(new WifiChannel(5, true));
                this.ChannelList.Add(new WifiChannel(6, true));
                this.ChannelList.Add(new WifiChannel(7, true));
                this.ChannelList.Add(new WifiChannel(8, true));
                this.ChannelList.Add(new WifiChannel(9, true));
                this.ChannelList.Add(new WifiChannel(10, true));
                this.ChannelList.Add(new WifiChannel(11, true));
                this.ChannelList.Add(new WifiChannel(12, true));
                this.ChannelList.Add(new WifiChannel(13, true));
                // The second run starts here. Values between runs, such as 14 to 35, are absent,
                // so a lookup by Index must not assume consecutive values.
                this.ChannelList.Add(new WifiChannel(36, true));
                this.ChannelList.Add(new WifiChannel(40, true));
                this.ChannelList.Add(new WifiChannel(44, true));
                this.ChannelList.Add(new WifiChannel(48, true));
                this.ChannelList.Add(new WifiChannel(52, true));
                this.ChannelList.Add(new WifiChannel(56, true));
                this.ChannelList.Add(new WifiChannel(60, true));
                this.ChannelList.Add(new WifiChannel(64, true));
                this.ChannelList.Add(new WifiChannel(100, true));
                this.ChannelList.Add(new WifiChannel(104, true));
                this.ChannelList.Add(new WifiChannel(108, true));
                this.ChannelList.Add(new WifiChannel(112, true));
                this.ChannelList.Add(new WifiChannel(116, true));
                this.ChannelList.Add(new WifiChannel(120, true));
                this.ChannelList.Add(new WifiChannel(124, true));
                this.ChannelList.Add(new WifiChannel(128, true));
                this.ChannelList.Add(new WifiChannel(132, true));
                this.ChannelList.Add(new WifiChannel(136, true));
                this.ChannelList.Add(new WifiChannel(140, true));
                this.ChannelList.Add(new WifiChannel(144, true));
                this.ChannelList.Add(new WifiChannel(149, true));
                this.ChannelList.Add(new WifiChannel(153, true));
                this.ChannelList.Add(new WifiChannel(157, true));
                this.ChannelList.Add(new WifiChannel(161, true));
                this.ChannelList.Add(new WifiChannel(165, true));
            }
            else
            {
                // This branch mirrors the other: ChannelList is cleared and only ChannelList2 is
                // built.
                this.ChannelList = null;
                this.ChannelList2 = new WifiChannelList();
                // 97 entries: 2412 to 2472 in steps of 5 (13), then steps of 20 from 5180 to 5320
                // (8), 5500 to 5720 (12), 5745 to 5825 (5) and 5955 to 7115 (59).
                this.ChannelList2.Add(new WifiChannel(2412, true));
                this.ChannelList2.Add(new WifiChannel(2417, true));
                this.ChannelList2.Add(new WifiChannel(2422, true));
                this.ChannelList2.Add(new WifiChannel(2427, true));
                this.ChannelList2.Add(new WifiChannel(2432, true));
                this.ChannelList2.Add(new WifiChannel(2437, true));
                this.ChannelList2.Add(new WifiChannel(2442, true));
                this.ChannelList2.Add(new WifiChannel(2447, true));
                this.ChannelList2.Add(new WifiChannel(2452, true));
                this.ChannelList2.Add(new WifiChannel(2457, true));
                this.ChannelList2.Add(new WifiChannel(2462, true));
                this.ChannelList2.Add(new WifiChannel(2467, true));
                this.ChannelList2.Add(new WifiChannel(2472, true));
                this.ChannelList2.Add(new WifiChannel(5180, true));
                this.ChannelList2.Add(new WifiChannel(5200, true));
                this.ChannelList2.Add(new WifiChannel(5220, true));
                this.ChannelList2.Add(new WifiChannel(5240, true));
                this.ChannelList2.Add(new WifiChannel(5260, true));
                this.ChannelList2.Add(new WifiChannel(5280, true));
                this.ChannelList2.Add(new WifiChannel(5300, true));
                this.ChannelList2.Add(new WifiChannel(5320, true));
                this.ChannelList2.Add(new WifiChannel(5500, true));
                this.ChannelList2.Add(new WifiChannel(5520, true));
                this.ChannelList2.Add(new WifiChannel(5540, true));
                this.ChannelList2.Add(new WifiChannel(5560, true));
                this.ChannelList2.Add(new WifiChannel(5580, true));
                this.ChannelList2.Add(new WifiChannel(5600, true));
                this.ChannelList2.Add(new WifiChannel(5620, true));
                this.ChannelList2.Add(new WifiChannel(5640, true));
                this.ChannelList2.Add(new WifiChannel(5660, true));
                this.ChannelList2.Add(new WifiChannel(5680, true));
                this.ChannelList2.Add(new WifiChannel(5700, true));
                this.ChannelList2.Add(new WifiChannel(5720, true));
                this.ChannelList2.Add(new WifiChannel(5745, true));
                this.ChannelList2.Add(new WifiChannel(5765, true));
                this.ChannelList2.Add(new WifiChannel(5785, true));
                this.ChannelList2.Add(new WifiChannel(5805, true));
                this.ChannelList2.Add(new WifiChannel(5825, true));
                // The last and longest run, 59 entries; extending it means adding further values
                // in steps of 20 after 7115.
                this.ChannelList2.Add(new WifiChannel(5955, true));
                this.ChannelList2.Add(new WifiChannel(5975, true));
                this.ChannelList2.Add(new WifiChannel(5995, true));
                this.ChannelList2.Add(new WifiChannel(6015, true));
                this.ChannelList2.Add(new WifiChannel(6035, true));
                this.ChannelList2.Add(new WifiChannel(6055, true));
                this.ChannelList2.Add(new WifiChannel(6075, true));
                this.ChannelList2.Add(new WifiChannel(6095, true));
                this.ChannelList2.Add(new WifiChannel(6115, true));
                this.ChannelList2.Add(new WifiChannel(6135, true));
                this.ChannelList2.Add(new WifiChannel(6155, true));
                this.ChannelList2.Add(new WifiChannel(6175, true));
                this.ChannelList2.Add(new WifiChannel(6195, true));
                this.ChannelList2.Add(new WifiChannel(6215, true));
                this.ChannelList2.Add(new WifiChannel(6235, true));
                this.ChannelList2.Add(new WifiChannel(6255, true));
                this.ChannelList2.Add(new WifiChannel(6275, true));
                this.ChannelList2.Add(new WifiChannel(6295, true));
                this.ChannelList2.Add(new WifiChannel(6315, true));
                this.ChannelList2.Add(new WifiChannel(6335, true));
                this.ChannelList2.Add(new WifiChannel(6355, true));
                this.ChannelList2.Add(new WifiChannel(6375, true));
                this.ChannelList2.Add(new WifiChannel(6395, true));
                this.ChannelList2.Add(new WifiChannel(6415, true));
                this.ChannelList2.Add(new WifiChannel(6435, true));
                this.ChannelList2.Add(new WifiChannel(6455, true));
                this.ChannelList2.Add(new WifiChannel(6475, true));
                this.ChannelList2.Add(new WifiChannel(6495, true));
                this.ChannelList2.Add(new WifiChannel(6515, true));
                this.ChannelList2.Add(new WifiChannel(6535, true));
                this.ChannelList2.Add(new WifiChannel(6555, true));
                this.ChannelList2.Add(new WifiChannel(6575, true));
                this.ChannelList2.Add(new WifiChannel(6595, true));
                this.ChannelList2.Add(new WifiChannel(6615, true));
                this.ChannelList2.Add(new WifiChannel(6635, true));
                this.ChannelList2.Add(new WifiChannel(6655, true));
                this.ChannelList2.Add(new WifiChannel(6675, true));
                this.ChannelList2.Add(new WifiChannel(6695, true));
                this.ChannelList2.Add(new WifiChannel(6715, true));
                this.ChannelList2.Add(new WifiChannel(6735, true));
                this.ChannelList2.Add(new WifiChannel(6755, true));
                this.ChannelList2.Add(new WifiChannel(6775, true));
                this.ChannelList2.Add(new WifiChannel(6795, true));
                this.ChannelList2.Add(new WifiChannel(6815, true));
                this.ChannelList2.Add(new WifiChannel(6835, true));
                this.ChannelList2.Add(new WifiChannel(6855, true));
                this.ChannelList2.Add(new WifiChannel(6875, true));
                this.ChannelList2.Add(new WifiChannel(6895, true));
                this.ChannelList2.Add(new WifiChannel(6915, true));
                this.ChannelList2.Add(new WifiChannel(6935, true));
                this.ChannelList2.Add(new WifiChannel(6955, true));
                this.ChannelList2.Add(new WifiChannel(6975, true));
                this.ChannelList2.Add(new WifiChannel(6995, true));
                this.ChannelList2.Add(new WifiChannel(7015, true));
                this.ChannelList2.Add(new WifiChannel(7035, true));
                this.ChannelList2.Add(new WifiChannel(7055, true));
                this.ChannelList2.Add(new WifiChannel(7075, true));
                this.ChannelList2.Add(new WifiChannel(7095, true));
                this.ChannelList2.Add(new WifiChannel(7115, true));
            }
        }
    }

    /// <summary>
    /// Top-level Wi-Fi object. The constructor creates all three members, so they start non-null,
    /// though the public setters can later replace them with null.
    /// </summary>
    public class WiFiContent
    {
        public WiFiContent(DeviceModel model, int sdk)
        {
            this.NetworkList = new WiFiConfigurationList();
            this.DeleteList = new WiFiRemoveList();
            // model and sdk are passed straight through; every per-model choice happens inside
            // WiFiAdvanced.
            this.Advanced = new WiFiAdvanced(model, sdk);
        }

        /// <summary>
        /// Networks to configure; starts empty.
        /// </summary>
        public WiFiConfigurationList NetworkList { get; set; }

        /// <summary>
        /// SSIDs to remove, held as WiFiRemove entries; starts empty.
        /// </summary>
        public WiFiRemoveList DeleteList { get; set; }

        public WiFiAdvanced Advanced { get; set; }
    }
}
