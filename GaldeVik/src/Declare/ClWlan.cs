/*
 * Holds one wireless network profile: SSID, security and EAP credentials, optional proxy settings,
 * static IP settings and MAC privacy. The constructor presets an open network with no proxy, DHCP
 * addressing and the original MAC, with TLS as EAP type. Every other string stays null, and
 * ProxyPort and PrefixLength stay 0, until a caller fills them.
 */
namespace GaldeVik.Declare
{
    public class ClWlan
    {
        public string SSID { get; set; }
        public WlanSecurity SecurityType { get; set; }
        public string CaCert { get; set; }
        /// <summary>
        /// EAP type.(default value:TLS)
        /// </summary>
        public string EapType { get; set; }
        public string Identity { get; set; }
        public string Password { get; set; }
        //Optional Advanced Options
        public bool AdvancedOptions { get; set; }
        public WlanProxyType ProxyType { get; set; }
        public string PAC { get; set; }
        public string ProxyHostName { get; set; }
        public int ProxyPort { get; set; }
        public string BypassProxy { get; set; }  
        public WlanAssignment IPType { get; set; }
        public string Address { get; set; }
        public string Gateway { get; set; }
        public int PrefixLength { get; set; }
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }
        /// <summary>
        /// Mac Address
        /// </summary>
        public WlanMac Privacy { get; set; }

        public ClWlan()
        {
            SecurityType = WlanSecurity.Security_None;
            EapType = "TLS";
            ProxyType = WlanProxyType.Type_None;
            IPType = WlanAssignment.Type_DHCP;
            Privacy = WlanMac.Mac_Original;
        }
    }
}
