namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Data slots of Global.GetApplicationData for device data items.
    /// </summary>
    public enum DeviceDataItemID : byte
    {
        BUTTON_ASSIGNMENT = 3
    }
}
