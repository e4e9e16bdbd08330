/*
 * Holds one Android Wi-Fi network's settings, grouped as general (SSID, security, credentials) and
 * advanced (proxy and IP). AndroidWiFiConfigurationList is an ordinary list of these objects. The
 * constructor gives every field a starting value so nothing is null.
 */
using System.Collections.Generic;

namespace ADCtoBarcode
{
    class AndroidWiFiConfiguration
    {
        // General Tab
        public string SSID { get; set; }
        public int SecurityType { get; set; }
        public string Identity { get; set; }
        public string Password { get; set; }
        public bool AdvancedOptions { get; set; }

        // Advanced Tab
        // Proxy
        public int ProxyType { get; set; }
        public string ProxyHostName { get; set; }
        public int ProxyPort { get; set; }
        public string BypassProxy { get; set; }

        // IP Setting
        public int IPType { get; set; }
        public string Address { get; set; }
        public string Gateway { get; set; }
        public int PrefixLength { get; set; }
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }

        /// <summary>
        /// Every string starts empty rather than null, and every numeric type code and flag starts
        /// at 0 or false. The four address fields are set by one chained assignment to the same
        /// literal "0,0,0,0".
        /// </summary>
        public AndroidWiFiConfiguration()
        {
            SSID = string.Empty;
            SecurityType = 0;
            Identity = string.Empty;
            Password = string.Empty;
            AdvancedOptions = false;

            ProxyType = 0;
            ProxyHostName = string.Empty;
            ProxyPort = 0;
            BypassProxy = string.Empty;

            IPType = 0;
            PrefixLength = 0;
            Address = Gateway = DNS1 = DNS2 = "0,0,0,0";
        }
    }

    /// <summary>
    /// Adds nothing to List&lt;AndroidWiFiConfiguration&gt;; its constructor is empty, so a new
    /// list starts with no entries.
    /// </summary>
    class AndroidWiFiConfigurationList : List<AndroidWiFiConfiguration>
    {
        public AndroidWiFiConfigurationList()
        {

        }
    }
}
