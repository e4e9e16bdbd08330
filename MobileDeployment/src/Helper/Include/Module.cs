using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Global data slots under the names EZConfigSecurityPage uses.
    /// </summary>
    public static class Module
    {
        public const int EZCONFIG_SECURITY = Global.XML_UHF_SETTING;
    }
}
