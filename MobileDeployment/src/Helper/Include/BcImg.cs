/*
 * Names the enterprise page's barcode items with int values cast from ADCtoBarcode's
 * ADCUniqueIdentifier. Several names differ from the ids behind them, so the id, not the name,
 * decides which setting a value stands for.
 */
using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the enterprise page (ADCtoBarcode's ENTERPRISE_*).
    /// </summary>
    public enum BcImg
    {
        DOZE_MODE = (int)ADCUniqueIdentifier.ENTERPRISE_DOZEMODE,
        RINGTONE = (int)ADCUniqueIdentifier.ENTERPRISE_RINGTONE,
        DISABLE_KEYEVENT = (int)ADCUniqueIdentifier.ENTERPRISE_SPECIALKEYEVENT,
        /// <summary>
        /// KEY takes the status bar id, ENTERPRISE_STATUSBAR.
        /// </summary>
        KEY = (int)ADCUniqueIdentifier.ENTERPRISE_STATUSBAR,
        BLUETOOTH_KEY = (int)ADCUniqueIdentifier.ENTERPRISE_BLUEKEY,
        CONVERT_ASCII = (int)ADCUniqueIdentifier.ENTERPRISE_CONVERT_ASCII,
        SEND_KEYEVENT_RDP = (int)ADCUniqueIdentifier.ENTERPRISE_RDP,
        BATTERY = (int)ADCUniqueIdentifier.ENTERPRISE_BATTERY_NOTIFICATION,
        TIMEOUT = (int)ADCUniqueIdentifier.ENTERPRISE_KEYBOARD_TIMEOUT,
        /// <summary>
        /// LEVEL is the keypad backlight id, and KEYBOARD_TYPE on the next line is the
        /// show-null-keyboard id.
        /// </summary>
        LEVEL = (int)ADCUniqueIdentifier.ENTERPRISE_KEYPAD_BACKLIGHT,
        KEYBOARD_TYPE = (int)ADCUniqueIdentifier.ENTERPRISE_SHOW_NULL_KEYBOARD,
        SAVE_MODE = (int)ADCUniqueIdentifier.ENTERPRISE_SAVEMODE,
        DIMMING_TIMEOUT = (int)ADCUniqueIdentifier.ENTERPRISE_DIMMING_TIMEOUT,
        ALPHA_KEY = (int)ADCUniqueIdentifier.ENTERPRISE_ALPHA_KEY,
        ALPHA_TIME = (int)ADCUniqueIdentifier.ENTERPRISE_ALPHA_TIME,
        /// <summary>
        /// Both landscape entries use the LANDORI ids, ENTERPRISE_LANDORI_DEG and
        /// ENTERPRISE_MULLANDORI_APP.
        /// </summary>
        LANDOSCAPE_DEGREE = (int)ADCUniqueIdentifier.ENTERPRISE_LANDORI_DEG,
        MULTIPLE_LANDOSCAPE_APP = (int)ADCUniqueIdentifier.ENTERPRISE_MULLANDORI_APP,
        /// <summary>
        /// RECORDING_INDICATOR takes ENTERPRISE_GREEN_DOT.
        /// </summary>
        RECORDING_INDICATOR = (int)ADCUniqueIdentifier.ENTERPRISE_GREEN_DOT,
        CAMERA_AUTO_ZOOM = (int)ADCUniqueIdentifier.ENTERPRISE_CAMERA_AUTO_ZOOM
    }
}
