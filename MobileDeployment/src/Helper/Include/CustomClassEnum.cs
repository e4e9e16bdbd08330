/*
 * Groups small enums and key-name constants across two namespaces; the enums marked with
 * StringEnumConverter are written to and read from JSON by member name instead of by number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MobileDeployment.Helper.Include
{
    [JsonConverter(typeof(StringEnumConverter))]
    public
    enum
    EInkUnit
    {
        PX,
        PCT
    }

    /// <summary>
    /// Without the converter attribute Json.NET writes this enum as its number, so Code_128 is 0
    /// and QR_Code is 1.
    /// </summary>
    public enum EInkBarcodeType
    {
        Code_128,
        QR_Code
    }

    /// <summary>
    /// Being const, these strings are copied into calling code when it compiles.
    /// </summary>
    public static class SpecialKeyName
    {
        public const string Blue = "Blue";
        public const string Orange = "Orange";
        public const string KeypadLock = "KeypadLock";
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum AutoTrackType
    {
        Visible,
        Center,
        LockedLocation
    }
}

namespace MobileDeployment
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TEShortcutCommand
    {
        command_none,
        command_connect,
        command_disconnect,
        command_previous,
        command_next,
        command_exit,
        command_fullscreen,
        command_SIP,
        command_details
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum TEShortcutKey
    {
        Shortcut_P1,
        Shortcut_P2,
        Shortcut_Shift_P1,
        Shortcut_Shift_P2,
        Shortcut_Ctrl_P1,
        Shortcut_Ctrl_P2,
        Shortcut_Volume_Up,
        Shortcut_Volume_Down
    }
}
