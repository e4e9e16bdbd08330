using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData used by the WMDS agent page.
    /// </summary>
    public enum eDefinitions
    {
        WMDSAgentDefinitions = Global.XML_WMDS_AGENT
    }
}
