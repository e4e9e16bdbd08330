/*
 * Holds one Wi-Fi network's security, proxy and IP settings for the Wi-Fi page and WiFi.json. Only
 * SSID and Generator raise change notifications through PropertyChangedBase, so only bindings to
 * those two refresh when they are set in code. Clone gives the page a copy to edit apart from the
 * stored entry.
 */
using MobileDeployment.Helper.Extern;
using System;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// One Wi-Fi network of WiFi.json; SecurityType, ProxyType and IPType hold the combo indexes of
    /// the Wi-Fi page.
    /// </summary>
    public class WiFiConfiguration : PropertyChangedBase, ICloneable
    {
        /// <summary>
        /// Backing fields exist only for the two properties that notify; every other property is
        /// auto-implemented.
        /// </summary>
        private string _SSID;
        private bool _Generator;

        public string SSID { get => _SSID; set => SetProperty(ref _SSID, value); }
        public int SecurityType { get; set; }
        public string Identity { get; set; }
        public string Password { get; set; }
        public string EapType { get; set; }
        public string CaCert { get; set; }
        public string CaCertPath { get; set; }
        public string UserCert { get; set; }
        public string UserCertPath { get; set; }
        public string Domain { get; set; }
        public bool AdvancedOptions { get; set; }

        public int ProxyType { get; set; }
        public string ProxyHostName { get; set; }
        public int ProxyPort { get; set; }
        public string BypassProxy { get; set; }
        public string PAC { get; set; }

        public int IPType { get; set; }
        public string Address { get; set; }
        public string Gateway { get; set; }
        public int PrefixLength { get; set; }
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }
        /// <summary>
        /// 1 is a randomized MAC, 0 the device MAC.
        /// </summary>
        public int Privacy { get; set; }

        /// <summary>
        /// Notifies like SSID, so a bound check box or list refreshes when it is toggled in code.
        /// </summary>
        public bool Generator { get => _Generator; set => SetProperty(ref _Generator, value); }

        /// <summary>
        /// Every string starts non-null, so writing or binding a new entry never meets a null.
        /// EapType is the only non-empty default, "TLS". The int settings (SecurityType, ProxyType,
        /// IPType, ProxyPort, PrefixLength, Privacy) start at 0, which gives combo index 0 and the
        /// device MAC.
        /// </summary>
        public WiFiConfiguration()
        {
            SSID = string.Empty;
            Identity = string.Empty;
            Password = string.Empty;
            EapType = "TLS";
            CaCert = string.Empty;
            CaCertPath = string.Empty;
            UserCert = string.Empty;
            UserCertPath = string.Empty;
            Domain = string.Empty;
            ProxyHostName = string.Empty;
            BypassProxy = string.Empty;
            PAC = string.Empty;
            Address = string.Empty;
            Gateway = string.Empty;
            DNS1 = string.Empty;
            DNS2 = string.Empty;
        }

        /// <summary>
        /// A shallow copy. Every property is a string, int or bool, so setting a property on the
        /// clone replaces only the clone's value and leaves the original unchanged.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }
}
