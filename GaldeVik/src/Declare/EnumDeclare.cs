/*
 * Declares the enumerations used by the setting objects and by ClBarcode: target models, call
 * results, and the kinds and options of reader, app-lock and system settings. The JSON settings in
 * ClBarcode register no enum converter, so members are written as their integer values. Inserting
 * or reordering members therefore changes what ends up in the QR codes. The kind enums start at 1,
 * which leaves 0 for the default that the GetType methods return when no subclass matches.
 */
using System.ComponentModel;

namespace GaldeVik.Declare
{
    /// <summary>
    /// Written by number in the device entry and compared in SetSystemSetting; values start at 1,
    /// so the default 0 is not a model.
    /// </summary>
    public enum ClModel
    {
        RI51_A4 = 1,

        RI51_A13,

        RP51_A4_2,

        RP51_A4_4,

        RP51_A8_4,

        RP51_A8_8,

        TP51_A2,

        TP51_A6,

        TK93_A6,

        TK93_A8,

        TC51_A3,

        TC51_A6,

        TC51_A9,

        NF51_A3,

        NF51_A6,

        NF51_A9,

        RK95_A9,

        RK95_A12,

        RS51_A4,

        RS51_A8_1,

        TK95_A6,

        TK95_A8,

        TS51_A8,

        NP51_A8,

        NK95_A12
    }

    /// <summary>
    /// Result_OK is 0. The other two separate exceptions and unmatched kinds (Result_Fail) from
    /// failed argument checks (Result_InvalidParameter).
    /// </summary>
    public enum ClResult
    {
        Result_OK = 0,

        Result_Fail,

        Result_InvalidParameter
    }

    // ***************************************************************
    //  Setting
    // ***************************************************************

    public enum ClResetType
    {
        /// <summary>
        /// Starts at 1, so an unset Type serializes as 0; SetFactoryReset does not check it.
        /// </summary>
        Normal = 1,

        Disposable
    }

    namespace Reader
    {
        /// <summary>
        /// ClReaderSecurity
        /// </summary>
        public enum ClSecurityType
        {
            /// <summary>
            /// Starts at 0 implicitly; the Description text is separate from the serialized number.
            /// </summary>
            [Description("Unlock")]
            Unlock,

            [Description("Manual Unlock")]
            Manual,

            [Description("Password")]
            Password
        }

        /// <summary>
        /// ClUserPreference.ClUserPreferenceType
        /// </summary>
        public enum ClUserPreferenceType
        {
            /// <summary>
            /// General is 1 so that a plain ClUserPreference, which reports 0, matches no case.
            /// </summary>
            General = 1,

            /// <summary>
            /// Illumination
            /// </summary>
            Illumination,

            /// <summary>
            /// Aim
            /// </summary>
            Aim,

            /// <summary>
            /// Multi-decode
            /// </summary>
            MultiDecode
        }

        /// <summary>
        /// ClSymbologyType
        /// </summary>
        public enum ClSymbologyType
        {
            /// <summary>
            /// Codabar is 1, so a ClSymbology whose type was never set reports 0 and is rejected as
            /// unknown.
            /// </summary>
            Codabar = 1,

            Code11,

            Code39,

            Code93,

            Code128,

            /// <summary>
            /// GS1-128
            /// </summary>
            GS1128,

            /// <summary>
            /// ISBT 128
            /// </summary>
            ISBT128,

            /// <summary>
            /// Chinese 2 of 5
            /// </summary>
            Chinese2Of5,

            Industrial2Of5,

            /// <summary>
            /// Interleaved 2 of 5
            /// </summary>
            Interleaved2Of5,

            /// <summary>
            /// Matrix 2 of 5
            /// </summary>
            Matrix2Of5,

            /// <summary>
            /// Korean 3 of 5
            /// </summary>
            Korean3Of5,

            MSI,

            /// <summary>
            /// GS1-128
            /// </summary>
            Composite,

            EAN8,

            EAN13,

            /// <summary>
            /// GS1 DataBar
            /// </summary>
            GS1DataBar,

            /// <summary>
            /// GS1 DataBar Expanded
            /// </summary>
            GS1DataBarExpanded,

            /// <summary>
            /// GS1 DataBar Limited
            /// </summary>
            GS1DataBarLimited,

            /// <summary>
            /// ClCoupon has no output control
            /// </summary>
            Coupon,

            UpcA,

            UpcE,

            UpcE1,

            Telepen,

            Plessey,

            AustralianPostal,

            DutchPostal,

            JapanPostal,

            USPSPostal,

            UPUFICSPostal,

            USPostal,

            UKPostal,

            Aztec,

            DataMatrix,

            Pdf417,

            MicroPdf417,

            QRCode,

            MicroQR,

            MaxiCode,

            Hanxin,

            MRZ,

            DotCode
        }

        /// <summary>
        /// ClNotification.ClBuzzerToneType, RK95_A12
        /// </summary>
        public enum ClBuzzerTone
        {
            [Description("Natural")]
            Natural,

            [Description("High Pitch 1")]
            High1,

            [Description("High Pitch 2")]
            High2,

            [Description("Middle Pitch")]
            Middle,

            [Description("Low Pitch 1")]
            Low1,

            [Description("Low Pitch 2")]
            Low2
        }

        /// <summary>
        /// ClDataFormattingRule.ClDataFormattingAction
        /// </summary>
        public enum DataFormattingAction
        {
            /// <summary>
            /// 發送至指定字元
            /// </summary>
            Send_Data_Up_To,

            /// <summary>
            /// 發送剩餘數據
            /// </summary>
            Send_All_Data_That_Remains,

            /// <summary>
            /// 未知
            /// </summary>
            Send_All_Data_That_Remains_And_Skip_Last,

            /// <summary>
            /// 發送指定數據
            /// </summary>
            Send_Data_Next,

            /// <summary>
            /// 發送至指定字元再發送指定字元
            /// </summary>
            Send_Data_Up_To_Specific,

            /// <summary>
            /// 移動游標到指定字元
            /// </summary>
            Move_Cursor_To,

            /// <summary>
            /// 移動游標指定數量
            /// </summary>
            Move_Cursor_To_Next,

            /// <summary>
            /// 發送至指定字元再發送指定字元
            /// </summary>
            Move_Cursor_To_Specific,

            /// <summary>
            /// 取代
            /// </summary>
            Replace_Data,

            /// <summary>
            /// 取代字元
            /// </summary>
            Replace_Char,

            /// <summary>
            /// 移除
            /// </summary>
            Remove_Data,

            /// <summary>
            /// 刪除字元
            /// </summary>
            Remove_Char,

            /// <summary>
            /// 發送字元
            /// </summary>
            Send,

            /// <summary>
            /// 發送按鍵
            /// </summary>
            Send_KeyEvent
        }
    }

    namespace AppLock
    {
        public enum ClAppOptionType
        {
            /// <summary>
            /// Starts at 1; ClAppOption.GetType returns 0 for types it does not test.
            /// </summary>
            AllowApp = 1,

            WallPaper,

            Logo,

            Security,

            HomeScreen,

            LockTask
        }

        public enum ClClearAppType
        {
            /// <summary>
            /// Not serialized by number: ClearApplockList maps All, Only_App and Only_Shortcut to
            /// "0", "1" and "2" itself.
            /// </summary>
            All,

            Only_App,

            Only_Shortcut
        }

        /// <summary>
        /// AppLockConfig.LockMode
        /// </summary>
        public enum ClLockMode
        {
            Default,

            Base,

            Secure
        }
    }

    namespace System
    {
        /// <summary>
        /// ClSystemSetting.ClSysType
        /// </summary>
        public enum ClSysType
        {
            /// <summary>
            /// Starts at 1; the default 0 reaches the UNDEFINED_TYPE branch of SetSystemSetting.
            /// </summary>
            Launcher = 1,

            DateTime,

            Display,

            Security,

            Sound,

            Notification,

            Battery,

            Language,

            /// <summary>
            /// GPS info
            /// </summary>
            Location
        }

        // ***************************************************************
        //  Display Setting
        // ***************************************************************
        /// <summary>
        /// ClSysDisplay.ClDisplaySleep
        /// </summary>
        public enum ClDisplaySleep
        {
            [Description("Disable")]
            Disable,

            [Description("30 seconds")]
            Second_30,

            [Description("1 minute")]
            Minute_1,

            [Description("2 minutes")]
            Minute_2,

            [Description("5 minutes")]
            Minute_5,

            [Description("10 minutes")]
            Minute_10,

            [Description("30 minutes")]
            Minute_30
        }

        /// <summary>
        /// ClSysDisplay.ClScreenDensity
        /// </summary>
        public enum ClScreenDensity
        {
            [Description("Regular")]
            Standard,

            /// <summary>
            /// The member SetSystemSetting rejects on models that do not support the large display
            /// size.
            /// </summary>
            [Description("Large")]
            Large
        }

        // ***************************************************************
        //  Security Setting
        // ***************************************************************
        /// <summary>
        /// ClSysSecy.ClLockType
        /// </summary>
        public enum ClLockType
        {
            [Description("Swipe")]
            None,

            /// <summary>
            /// Password and PIN both require a non-empty password on supported models and are
            /// rejected on the rest.
            /// </summary>
            [Description("Password")]
            Password,

            [Description("Pin")]
            PIN
        }
    }
}
