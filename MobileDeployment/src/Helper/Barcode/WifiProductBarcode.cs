/*
 * Writes one WiFiConfiguration into an ADCtoBarcode.ToBarcode builder as keyed items. Each key is
 * a fixed base plus the caller's index, so several configurations can share one builder. Process
 * adds the basic network items first, then the items for SecurityType 3. Proxy, static-IP and
 * privacy items are added only when AdvancedOptions is set.
 */
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Barcode
{
    public class WifiProductBarcode
    {
        /// <summary>
        /// The method never reassigns AdcB itself; it only calls AddItem on it.
        /// </summary>
        public static void Process(ref ADCtoBarcode.ToBarcode AdcB, WiFiConfiguration config, int index)
        {
            // Global is fetched up front but used only for the version check near the end.
            var Global = MobileDeployment.Helper.Inner.Global.getInstance();
            AdcB.AddItem(25786581248 + index, config.SSID);
            AdcB.AddItem(25786581504 + index, config.SecurityType);
            // Identity is always written, with null or empty becoming an empty string, unlike
            // CaCert below, which is skipped entirely when empty.
            if (!string.IsNullOrEmpty(config.Identity))
            {
                AdcB.AddItem(25786581760 + index, config.Identity);
            }
            else
            {
                AdcB.AddItem(25786581760 + index, "");
            }
            AdcB.AddItem(25786582016 + index, config.Password);
            AdcB.AddItem(25786582272 + index, config.AdvancedOptions);
            if (!string.IsNullOrEmpty(config.CaCert))
            {
                AdcB.AddItem(25786585344 + index, config.CaCert);
            }
            // EAP type, user certificate and domain are added only when SecurityType is 3; for any
            // other value none of these keys appear.
            if (config.SecurityType == 3)
            {
                AdcB.AddItem(25786585856 + index, config.EapType);
                if (!string.IsNullOrEmpty(config.UserCert))
                {
                    AdcB.AddItem(25786586368 + index, config.UserCert);
                }
                if (!string.IsNullOrEmpty(config.Domain))
                {
                    AdcB.AddItem(25786586624 + index, config.Domain);
                }
                else
                {
                    AdcB.AddItem(25786586624 + index, "");
                }
            }
            if (config.AdvancedOptions)
            {
                AdcB.AddItem(25786582528 + index, config.ProxyType);
                // ProxyType 1 adds host, port and bypass list, and 2 adds only the PAC item; any
                // other value leaves just the ProxyType item written above.
                switch (config.ProxyType)
                {
                    case 1:
                        AdcB.AddItem(25786582784 + index, config.ProxyHostName); // Proxy Server
                        AdcB.AddItem(25786583040 + index, config.ProxyPort); // Proxy Port
                        AdcB.AddItem(25786583296 + index, config.BypassProxy); // Bypass Proxy
                        break;
                    case 2:
                        AdcB.AddItem(25786585088 + index, config.PAC); // PAC URL
                        break;
                }
                // Static addressing items follow only when IPType is 1; otherwise no IPType item
                // is written at all, so the key is absent rather than holding another value.
                if (config.IPType == 1)
                {
                    AdcB.AddItem(25786583552 + index, config.IPType);
                    if (!string.IsNullOrEmpty(config.Address))
                    {
                        AdcB.AddItem(25786583808 + index, config.Address);
                    }
                    else
                    {
                        AdcB.AddItem(25786583808 + index, "");
                    }
                    if (!string.IsNullOrEmpty(config.Gateway))
                    {
                        AdcB.AddItem(25786584064 + index, config.Gateway);
                    }
                    else
                    {
                        AdcB.AddItem(25786584064 + index, "");
                    }
                    AdcB.AddItem(25786584320 + index, config.PrefixLength); // Prefix Length
                    if (!string.IsNullOrEmpty(config.DNS1))
                    {
                        AdcB.AddItem(25786584576 + index, config.DNS1);
                    }
                    else
                    {
                        AdcB.AddItem(25786584576 + index, "");
                    }
                    if (!string.IsNullOrEmpty(config.DNS2))
                    {
                        AdcB.AddItem(25786584832 + index, config.DNS2);
                    }
                    else
                    {
                        AdcB.AddItem(25786584832 + index, "");
                    }
                }
                // Privacy is appended only when Global.CheckMinVer(12) returns true, and still
                // only inside the AdvancedOptions branch.
                if (Global.CheckMinVer(12))
                {
                    AdcB.AddItem(25786586112 + index, config.Privacy);
                }
            }
        }
    }
}
