using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData for custom data.
    /// </summary>
    public enum CustomDataList
    {
        Custom = Global.XML_CUSTOMIZE
    }
}
