/*
 * Gives the SIP page its barcode ids as ints taken straight from ADCtoBarcode's
 * ADCUniqueIdentifier, so every value equals that library's id.
 */
using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the SIP page (ADCtoBarcode's SIP_CONTROL_*).
    /// </summary>
    public enum BarcodeID
    {
        SIP_CONTROL_ENABLE = (int)ADCUniqueIdentifier.SIP_CONTROL_ENABLE,
        /// <summary>
        /// Member names differ from the ids they take: SIZE_SELECTION uses SIP_CONTROL_SIZE and
        /// AUTO_START uses SIP_CONTROL_AUTOSTART.
        /// </summary>
        SIP_CONTROL_SIZE_SELECTION = (int)ADCUniqueIdentifier.SIP_CONTROL_SIZE,
        SIP_CONTROL_AUTO_START = (int)ADCUniqueIdentifier.SIP_CONTROL_AUTOSTART,
        SIP_CONTROL_FORCE = (int)ADCUniqueIdentifier.SIP_CONTROL_FORCE,
        SIP_CONTROL_KEYBOARD1 = (int)ADCUniqueIdentifier.SIP_CONTROL_KEYBOARD1,
        SIP_CONTROL_KEYBOARD2 = (int)ADCUniqueIdentifier.SIP_CONTROL_KEYBOARD2,
        /// <summary>
        /// The three SOFTWARE_TRIGGER entries take SW_TRIGGER_* ids, not SIP_CONTROL_* ones.
        /// </summary>
        SOFTWARE_TRIGGER_ENABLE = (int)ADCUniqueIdentifier.SW_TRIGGER_ENABLE,
        SOFTWARE_TRIGGER_SIZE_SELECTION = (int)ADCUniqueIdentifier.SW_TRIGGER_SIZE,
        SOFTWARE_TRIGGER_AUTO_START = (int)ADCUniqueIdentifier.SW_TRIGGER_AUTOSTART
    }
}
