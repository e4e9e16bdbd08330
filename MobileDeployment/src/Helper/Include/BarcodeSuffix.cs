using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the programmable key list (BUTTON_KEYCODE, BUTTON_KEYNAME and
    /// BUTTON_WAKEUP shifted left by one byte); the caller adds the row index in the low byte.
    /// </summary>
    public enum BarcodeSuffix : long
    {
        ButtonKeyCodeItem = ADCUniqueIdentifier.BUTTON_KEYCODE << 8,
        ButtonKeyNameItem = ADCUniqueIdentifier.BUTTON_KEYNAME << 8,
        ButtonWakeupItem = ADCUniqueIdentifier.BUTTON_WAKEUP << 8
    }
}
