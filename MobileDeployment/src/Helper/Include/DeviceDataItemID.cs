using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData for device data items.
    /// </summary>
    public enum DeviceDataItemID : byte
    {
        BUTTON_ASSIGNMENT = Global.XML_BUTTON
    }
}
