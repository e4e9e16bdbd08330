using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData used by the enterprise page.
    /// </summary>
    public enum aFlags
    {
        MobileDeployment_Enterprise = Global.XML_ENTERPRISE_SETTING,
        MobileDeployment_Heater = Global.XML_COLD_CHAIN
    }
}
