using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData used by the Wi-Fi page.
    /// </summary>
    public static class ADCFolderItem
    {
        public const int WiFi = Global.XML_WIFI;
        public const int CertList = Global.XML_CERTIFICATION;
    }
}
