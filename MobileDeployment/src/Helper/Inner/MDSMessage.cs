namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Data slots of Global.GetApplicationData for the setup wizard.
    /// </summary>
    public static class MDSMessage
    {
        public const int modelWiFi = Global.XML_WIFI;
        public const int modelSystem = Global.XML_SETTING;
    }
}
