namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the enterprise page (005 ENTERPRISE_*).
    /// </summary>
    public enum BcImg
    {
        DOZE_MODE = 0x0E000001,
        RINGTONE = 0x0E000002,
        DISABLE_KEYEVENT = 0x0E000003,          // ENTERPRISE_SPECIALKEYEVENT
        KEY = 0x0E000004,                       // ENTERPRISE_STATUSBAR
        BLUETOOTH_KEY = 0x0E000005,             // ENTERPRISE_BLUEKEY
        CONVERT_ASCII = 0x0E000006,
        SEND_KEYEVENT_RDP = 0x0E000007,         // ENTERPRISE_RDP
        BATTERY = 0x0E000008,                   // ENTERPRISE_BATTERY_NOTIFICATION
        TIMEOUT = 0x0E000009,                   // ENTERPRISE_KEYBOARD_TIMEOUT
        LEVEL = 0x0E00000A,                     // ENTERPRISE_KEYPAD_BACKLIGHT
        KEYBOARD_TYPE = 0x0E00000B,             // ENTERPRISE_SHOW_NULL_KEYBOARD
        SAVE_MODE = 0x0E00000C,
        DIMMING_TIMEOUT = 0x0E00000D,
        ALPHA_KEY = 0x0E00000E,
        ALPHA_TIME = 0x0E00000F,
        LANDOSCAPE_DEGREE = 0x0E000010,         // ENTERPRISE_LANDORI_DEG
        MULTIPLE_LANDOSCAPE_APP = 0x0E000011,   // ENTERPRISE_MULLANDORI_APP
        RECORDING_INDICATOR = 0x0E000012,       // ENTERPRISE_GREEN_DOT
        CAMERA_AUTO_ZOOM = 0x0E000013
    }
}
