/*
 * Holds the named constants used for device network, reset and delivery settings, app-lock
 * screens, barcode reader configuration and system settings, split across four namespaces; no
 * logic is declared here. Most reader enums carry Newtonsoft's StringEnumConverter, so Json.NET
 * writes those values as member names rather than numbers. Many of them also end with a NotSupport
 * member that sits apart from the real options. Several enums fix explicit numbers, so reordering
 * or renumbering members changes what those values mean when cast from or to integers.
 */
using Newtonsoft.Json;
using System;

namespace GaldeVik.Declare
{
    #region Network
    /// <summary>
    /// None of the network enums carry StringEnumConverter, so Json.NET writes them as integers in
    /// declaration order, e.g. Type_Auto as 2; inserting a member shifts every later number.
    /// </summary>
    public enum WlanProxyType
    {
        Type_None,
        Type_Manual,
        Type_Auto
    }

    public enum WlanSecurity
    {
        Security_None,
        Security_WEP,
        Security_WPA_Personal,
        Security_WPA_Enterprise
    }

    public enum WlanAssignment
    {
        Type_DHCP,
        Type_Static
    }

    public enum WlanMac
    {
        Mac_Original,
        Mac_Random
    }
    #endregion

    public enum ClResetType
    {
        Factory,
        Factory_Enterprise,
    }
    /// <summary>
    /// StartActivity is 0 and BroadcastIntent is fixed at 2, so 1 has no member; casting 1 to this
    /// type yields an unnamed value rather than an error.
    /// </summary>
    public enum DeliveryType
    {
        StartActivity,
        BroadcastIntent = 2,
    }
}

namespace GaldeVik.Declare.AppLock
{
    #region AppLock
    public enum ClAppOptionType
    {
        AllowApp,
        Shortcut,
        WallPaper,
        Logo,
        Security,
        HomeScreen,
        LockTask
    }

    public enum ClTitleType
    {
        AppLock,
        SerialNumber,
        WIFI_IP,
        WIFI_MAC,
        WIFI_SSID,
        HostName,
        DeviceName,
        Date_Month_day,
        Custom
    }

    /// <summary>
    /// Auto takes 0, so Three, Four and Five hold 1, 2 and 3; a member's numeric value is not its
    /// column count.
    /// </summary>
    public enum ClColumnNum
    {
        Auto,
        Three,
        Four,
        Five
    }

    public enum ClClearAppType
    {
        All,
        Only_App,
        Only_Shortcut,
    }

    /// <summary>
    /// Left starts at 1 and Right follows as 2, so 0, the default for a field of this type, matches
    /// no member.
    /// </summary>
    public enum ClDirectionHandle
    {
        Left = 1,
        Right,
    }

    public enum CLWebStyle
    {
        Show_URL_Bar,
        Hide_URL_Bar,
        FullScreen,
    }

    #endregion
}

namespace GaldeVik.Declare.Reader
{
    #region Reader

    #region New

    /// <summary>
    /// Without a converter this serializes as its position: Codabar is 0 and DotCode, the 43rd
    /// member, is 42. These positions are unrelated to the DataFormattingCodeType numbers for the
    /// same symbologies.
    /// </summary>
    public enum ClSymbologyType
    {
        Codabar, Code11, Code39, TripoticCode39, Code93, Code128, GS1128, ISBT128,
        Chinese2Of5, Industrial2Of5, Interleaved2Of5, Matrix2Of5, Korean3Of5, MSI, Composite,
        EAN8, EAN13, GS1DataBar, GS1DataBarExpanded, GS1DataBarLimited, UpcA, UpcE, UpcE1,
        Telepen, Plessey, Coupon,
        AustralianPostal, DutchPostal, JapanPostal, USPSPostal, UPUFICSPostal, USPostal, UKPostal,
        Aztec, DataMatrix, Pdf417, MicroPdf417, QRCode, MicroQR, MaxiCode, Hanxin, MRZ, DotCode
    }

    /// <summary>
    /// With StringEnumConverter, a TelepenFormat value appears in JSON as "ASCII" or "Numeric".
    /// Here and in the enums below, NotSupport is a separate member and not one of the selectable
    /// formats.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TelepenFormat
    {
        ASCII,
        Numeric,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TelepenEncoding
    {
        AIM,
        Original,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum AimingPowerLevel
    {
        /// <summary>
        /// Zero to Ten are 0 to 10, so each member's value equals the level it names; NotSupport
        /// follows as 11.
        /// </summary>
        Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum IlluminationPowerLevel
    {
        /// <summary>
        /// Numbered like AimingPowerLevel: Zero to Ten are 0 to 10 and NotSupport is 11.
        /// </summary>
        Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum BeepType
    {
        /// <summary>
        /// There is no NotSupport member here, and the default value 0 is Mute.
        /// </summary>
        Mute,
        Default,
        Hwandsw,
        MenuPop,
        MsgBox,
        Notify,
        VoicBeep,
        Alarm2,
        Alarm3,
        LowBatt
    }

    /// <summary>
    /// Carries no converter, so Json.NET writes it as an integer, with Hardware_Keyboard as 0.
    /// </summary>
    public enum OptimizationMode
    {
        Hardware_Keyboard,
        Software_Keyboard,
        SendToActivity,
    }

    public enum ReportType
    {
        OldCoupon,
        NewCoupon,
        BothCoupon,
    }

    #endregion

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TriggerType
    {
        /// <summary>
        /// LevelMode is 0 and ReleaseScanMode is 0x32 (50); TypicalAimMode and
        /// CombinedLevelandAimMode follow as 51 and 52, and NotSupport is fixed at 99.
        /// </summary>
        LevelMode = 0x00, ReleaseScanMode = 0x32, TypicalAimMode, CombinedLevelandAimMode,
        NotSupport = 99,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum UpcMode
    {
        /// <summary>
        /// The five modes take 0 to 4, so NotSupport is 5.
        /// </summary>
        NeverLinksUPC, AlwaysLinksUPC, Auto, Enable, Disable,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum MsiDigitOption
    {
        OneDigit,
        TwoDigits,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum NOTISEditingType
    {
        None, ABCD_Upper, abcd_Lower,
        NotSupport,
    }



    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum DigitAlgorithm
    {
        Modulo_10_11,
        DoubleModulo_10,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum CodabarDigitAlgorithm
    {
        None,
        Modulo_16,
        Modulo_7DR,
        Modulo_Both,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum NumberOfCheck
    {
        None,
        One,
        Two,
        NotSupport,
    }

    #region Enum
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Enable_State
    {
        /// <summary>
        /// FALSE and TRUE are written in JSON as the strings "FALSE" and "TRUE", not as booleans;
        /// NotSupport is 2.
        /// </summary>
        FALSE,
        TRUE,
        NotSupport,
    }
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum AddonsType
    {
        IgnoresAddons,
        /// <summary>
        /// IgnoresAddons is 0 and AutoDiscriminate is fixed at 2, so NotSupport follows as 3 and 1
        /// has no member.
        /// </summary>
        AutoDiscriminate = 2,
        NotSupport,
    }
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum InverseType
    {
        RegularOnly,
        InverseOnly,
        AutoDetect,
        NotSupport,
    }
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum MirrorImage
    {
        Never,
        Always,
        Auto,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Code128SecurityLevel
    {
        Zero,
        One,
        Two,
        Three,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RedundancyLevel
    {
        /// <summary>
        /// One to Four are 1 to 4, matching their names. NotSupport is given 0, so a field of this
        /// type left at its default reads as NotSupport.
        /// </summary>
        One = 1,
        Two,
        Three,
        Four,
        NotSupport = 0,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ISBNFormat
    {
        ISBN_10,
        ISBN_13,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum I20f5CheckDigitVerification
    {
        Disable,
        USS,
        OPCC,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum SecurityLevel
    {
        /// <summary>
        /// Unlike Code128SecurityLevel, this enum has no NotSupport member; its values stop at
        /// Three (3).
        /// </summary>
        Zero,
        One,
        Two,
        Three,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OutputEnterWay
    {
        Disable,
        SuffixData,
        PreffixData,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OutputEnterChar
    {
        /// <summary>
        /// Tab, Return, Space, Comma and Semicolon carry their ASCII codes (9, 13, 32, 44, 59). The
        /// members from LF_Character up start at 0x101 (257) and count up to IME_Action at 260,
        /// above any single-byte code. NotSupport is -1.
        /// </summary>
        None,
        Return = 13,
        Tab = 9,
        Space = 32,
        Comma = 44,
        Semicolon = 59,
        LF_Character = 0x101,
        CR_Character,
        CRLF_Character,
        IME_Action,
        NotSupport = -1,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum DataFormattingAction
    {
        /// <summary>
        /// The actions are grouped by numeric block: send actions 0 to 5, cursor moves from 0x15
        /// (21) to 25, replacements at 0x29 (41) and 42, removals at 0x33 (51) and 52, then
        /// Send_KeyEvent at 0x3D (61) and Send at 0x47 (71).
        /// </summary>
        None,
        Send_All_Data_That_Remains_And_Skip_Last,
        Send_All_Data_That_Remains,
        Send_Data_Up_To_Specific,
        Send_Data_Up_To,
        Send_Data_Next,

        Move_Cursor_To_Specific = 0x15,
        Move_Cursor_To_Start,
        Move_Cursor_To_End,
        Move_Cursor_To_Next,
        Move_Cursor_To,

        Replace_Data = 0x29,
        Replace_Char,

        Remove_Data = 0x33,
        Remove_Char,

        Send_KeyEvent = 0x3D,

        Send = 0x47
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum DataFormattingCodeType
    {
        /// <summary>
        /// All is 0 and None is 0xFF (255), so they are distinct values. The members are not in
        /// numeric order: DotCode, at 0x3A (58), comes after members up to 0x7D.
        /// </summary>
        All = 0,
        Composite_CC_A = 0X2F,
        Composite_CC_B = 0X37,
        Korean_3_of_5 = 0X38,
        ISBT_128 = 0X40,
        Code_39 = 0X41,
        Interleaved_2_of_5 = 0X45,
        Matrix_2_of_5 = 0X46,
        Codabar = 0X47,
        Code_93 = 0X48,
        Code_128 = 0X49,
        UPC_E0 = 0X4A,
        EAN8 = 0X4D,
        EAN13 = 0X50,
        MSI = 0X53,
        Plessey = 0X54,
        EAN_128 = 0X55,
        Telepen = 0X5A,
        GS1_DataBar14 = 0X5B,
        GS1_DataBarLimited = 0X5C,
        GS1_DataBarExpanded = 0X5D,
        UPC_A = 0X5E,
        UPC_E1 = 0X61,
        TLC_39 = 0X64,
        Trioptic_Code_39 = 0X65,
        Code_11 = 0X67,
        Industrial_2_of_5 = 0X6A,
        PDF417 = 0X6B,
        Micro_PDF = 0X6C,
        Data_Matrix = 0X6D,
        Maxicode = 0X6E,
        QR_Code = 0X6F,
        US_Postnet = 0X70,
        US_Planet = 0X71,
        UK_Postal = 0X72,
        Japan_Postal = 0X73,
        Australian_Postal = 0X74,
        Dutch_Postal = 0X75,
        Composite_CC_C = 0X76,
        Macro_PDF = 0X77,
        Coupon_Code = 0X78,
        Chinese_2_of_5 = 0X79,
        Aztec = 0X7A,
        Micro_QR_Code = 0X7B,
        USPS_4CB_One_Code_Intelligent_Mail = 0X7C,
        UPU_FICS_Postal = 0X7D,
        DotCode = 0x3A,
        None = 0xFF,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum MrzMode
    {
        /// <summary>
        /// The values are set explicitly and are not in numeric order. NotSupport is 100, and 0,
        /// the default, matches no member.
        /// </summary>
        TravelDocument_V1_3Line = 3,
        TravelDocument_V2_2Line = 8,
        TravelDocument_AutoDetect = 20,
        Passport = 4,
        Visa_TypeA = 9,
        Visa_TypeB = 10,
        ICAO_TravelDocuments = 11,
        NotSupport = 100,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ISBTConcatenationType
    {
        Disable,
        Enable,
        Auto,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TransmitCodeIDType
    {
        None,
        AimCodeId,
        NotSupport,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum InterCharacterGapSize
    {
        /// <summary>
        /// Normal and Large carry 6 and 10. NotSupport is 0, so a field of this type left at its
        /// default reads as NotSupport.
        /// </summary>
        Normal = 6,
        Large = 10,
        NotSupport = 0,
    }

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Preamble
    {
        None,
        SysNumOnly,
        SysNumAndCtyCode,
        NotSupport,
    }
    #endregion

    #region UserPreference
    /// <summary>
    /// Carries no converter, so Json.NET writes it as its position from General (0) to MultiDecode
    /// (3).
    /// </summary>
    public enum ClUserPreferenceType
    {
        General,
        Illumination,
        Aim,
        MultiDecode,
    }
    #endregion

    /// <summary>
    /// Also has no converter; General is 0 and CopyPaste is 4.
    /// </summary>
    public enum ClDataOutputType
    {
        General,
        Intent,
        InputMethod,
        KeyEvent,
        CopyPaste
    }

    #endregion
}

namespace GaldeVik.Declare.System
{
    #region System

    #region Enum

    /// <summary>
    /// Normal starts at 1, followed by Glove as 2 and WetFinger as 3; 0 has no member.
    /// </summary>
    public enum CLTouchMode
    {
        Normal = 1, Glove, WetFinger
    }

    public enum ClBatteryMode
    {
        /// <summary>
        /// PerformanceMode is 0, so it is the default value of this type.
        /// </summary>
        PerformanceMode, BalanceMode
    }

    public enum ClSysType
    {
        Launcher,
        Display,
        DateTime,
        Security,
        Sound,
        Notification,
        Battery,
        Language,
        Location
    }

    public enum ClLockType
    {
        None, Swipe, PIN, Password
    }

    public enum ClFontDensity
    {
        Small, Normal, Large, Largest
    }

    /// <summary>
    /// The member named Default is 1; the type's default value 0 is Small, not Default.
    /// </summary>
    public enum ClScreenDensity
    {
        Small, Default, Large
    }
    #endregion
    #endregion
}
