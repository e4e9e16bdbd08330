using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData used by the software trigger and SIP pages.
    /// </summary>
    public enum ProfileType
    {
        SOFTWARE_TRIGGER = Global.XML_SOFTWARE_TRIGGER,
        SIP_CONTROL = Global.XML_SIP_CONTROL
    }
}
