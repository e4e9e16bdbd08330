namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Transfer status of the wallpaper file (Global.AddSystemSettingItemToTransferList).
    /// </summary>
    public enum BarcodeStatus
    {
        BR_COPY = 5001
    }
}
