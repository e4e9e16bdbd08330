namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the SIP page (005 SIP_CONTROL_*).
    /// </summary>
    public enum BarcodeID
    {
        SIP_CONTROL_ENABLE = 0x0F000001,
        SIP_CONTROL_SIZE_SELECTION = 0x0F000002,
        SIP_CONTROL_AUTO_START = 0x0F000003,
        SIP_CONTROL_FORCE = 0x0F000004,
        SIP_CONTROL_KEYBOARD1 = 0x0F000005,
        SIP_CONTROL_KEYBOARD2 = 0x0F000006,
        SOFTWARE_TRIGGER_ENABLE = 0x0C000001,
        SOFTWARE_TRIGGER_SIZE_SELECTION = 0x0C000002,
        SOFTWARE_TRIGGER_AUTO_START = 0x0C000003
    }
}
