namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the programmable key list (BUTTON_KEYCODE, BUTTON_KEYNAME and
    /// BUTTON_WAKEUP shifted left by one byte); the caller adds the row index in the low byte.
    /// </summary>
    public enum BarcodeSuffix : long
    {
        ButtonKeyCodeItem = 0x0B00000100L,
        ButtonKeyNameItem = 0x0B00000200L,
        ButtonWakeupItem = 0x0B00000300L
    }
}
