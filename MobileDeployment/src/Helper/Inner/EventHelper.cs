/*
 * Holds five enums for project info, window state, processing mode, record source and device
 * model; each has a member with value 0, which is what an unset field of that type holds.
 */
namespace MobileDeployment.Helper.Inner
{
    public enum ProjectInfo
    {
        Reader,
        SDK_Level,
        KeyMapping,
        UHF_Firmware
    }

    /// <summary>
    /// Values run from 0 upward in order, so STATUS_WEB_SHORTCUT is 5.
    /// </summary>
    public enum ADCWinState
    {
        STATUS_NONE = 0,
        STATUS_NEW,
        STATUS_EDIT,
        STATUS_CHANGED,
        STATUS_REMOVE,
        STATUS_WEB_SHORTCUT
    }

    /// <summary>
    /// Normal is 0 and each Only_ member follows in order, Only_AutoPermission being 8.
    /// </summary>
    public enum ProcessState
    {
        Normal,
        Only_Uninstall,
        Only_Delete,
        Only_Configuration,
        Only_Certificate,
        Only_RemoveWiFi,
        Only_AutoInstallation,
        Only_AutoRun,
        Only_AutoPermission
    }

    /// <summary>
    /// Explicit codes 0 to 4; NOT_ASSIGN as 0 marks a source not yet set.
    /// </summary>
    public enum RecordSourceId
    {
        NOT_ASSIGN = 0,
        FROM_INSTALL = 1,
        FROM_DEVICE = 2,
        FROM_INPUT = 3,
        FROM_ASSIST = 4
    }
    /// <summary>
    /// Numbered explicitly; Device_Common is 255 to stay apart from the model numbers, which
    /// currently end at 26.
    /// </summary>
    public enum DeviceModel
    {
        Device_UnKnown = 0,
        Device_RS30 = 1,
        Device_RS31_D = 2,
        Device_RS31_C = 3,
        Device_RS50 = 4,
        Device_9700A = 5,
        Device_RK25 = 6,
        Device_RS51 = 7,
        Device_Hera51 = 8,
        Device_RK95 = 9,
        Device_Qbit = 10,
        Device_Qbit2 = 11,
        Device_Qbit21 = 12,
        Device_Qbit21j = 13,
        Device_RS35 = 14,
        Device_RS36 = 15,
        Device_RK26 = 16,
        Device_RS38 = 17,
        Device_RK96 = 18,
        Device_RS20 = 19,
        Device_RS30_WiFi6 = 20,
        Device_RS31_WiFi6 = 21,
        Device_RS51_WiFi6 = 22,
        Device_Q51 = 23,
        Device_Q53 = 24,
        Device_PM67 = 25,
        Device_PM67D = 26,
        Device_Common = 255
    }
}
