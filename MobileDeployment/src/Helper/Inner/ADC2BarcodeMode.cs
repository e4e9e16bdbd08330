namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Values of Settings.Default.WorkMode; Enable is the barcode mode.
    /// </summary>
    public enum ADC2BarcodeMode
    {
        Enable = (int)WORK_MODE.Kiosk
    }
}
