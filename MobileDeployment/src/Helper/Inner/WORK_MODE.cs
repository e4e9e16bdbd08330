namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Values of Settings.Default.WorkMode: 0 works with a connected device, 1 makes barcodes.
    /// </summary>
    public enum WORK_MODE
    {
        ADC = 0,
        Kiosk = 1
    }
}
