/*
 * Declares device system-setting objects for display, language, date and time, launcher, battery,
 * location, notification, security and sound. Each derives from the abstract ClSysSetting and
 * overrides GetType to return a ClSysType tag, so code holding a ClSysSetting can branch on the
 * kind. That member hides object.GetType only when called through these types. Most constructors
 * supply fixed defaults. ClSysSound instead picks its volume levels from the device model passed
 * in, and ClSysLauncher and ClSysLocation have no constructor, so their members stay null or
 * false.
 */
using System;
using System.ComponentModel;

namespace GaldeVik.Declare.System
{
    /// <summary>
    /// Set the font style and size
    /// </summary>
    public class ClSysDisplay : ClSysSetting
    {
        /// <summary>
        /// The brightness value, range 0-100.
        /// </summary>
        public int BrightnessLevel { get; set; }
        /// <summary>
        /// Enable or disable of adaptive brightness mode.
        /// </summary>
        public bool AdaptiveBrightness { get; set; }
        /// <summary>
        /// Font scale.(default value:Normal)
        /// </summary>
        public ClFontDensity FontSize { get; set; }
        /// <summary>
        /// Display scale.(default value:Default)
        /// </summary>
        public ClScreenDensity DisplaySize { get; set; }
        /// <summary>
        /// DefaultWallpaper starts true, while WallpaperPath has no default and stays null.
        /// </summary>
        public bool DefaultWallpaper { get; set; }
        public string WallpaperPath { get; set; }
        /// <summary>
        /// Set the display period of the GUI widgets.(default value:60.)
        /// </summary>
        public int ScreenTimeout { get; set; }
        /// <summary>
        /// Enable or disable the automatically change the orientation.(default value:true)
        /// </summary>
        public bool AutoRotate { get; set; }
        /// <summary>
        /// Touch mode.(default value:Normal)
        /// </summary>
        public CLTouchMode TouchMode { get; set; }
        /// <summary>
        /// The default brightness of 80 lies inside the documented 0-100 range; AdaptiveBrightness
        /// is left false.
        /// </summary>
        public ClSysDisplay()
        {
            BrightnessLevel = 80;
            FontSize = ClFontDensity.Normal;
            DisplaySize = ClScreenDensity.Default;
            ScreenTimeout = 60;
            AutoRotate = true;
            TouchMode = CLTouchMode.Normal;
            DefaultWallpaper = true;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Display;
        }
    }
    public class ClSysLanguage : ClSysSetting
    {
        /// <summary>
        /// Locale identifier written as language_REGION with an underscore, as the en_US default
        /// shows.
        /// </summary>
        public string LocaleID { get; set; }
        /// <summary>
        /// SpellChecker setting to setup built-in keyboard/dialer.
        /// </summary>
        public bool SpellChecker { get; set; }
        /// <summary>
        /// VirtualKeyboard setting to setup built-in keyboard/dialer.
        /// </summary>
        public bool VirtualKeyboard { get; set; }

        public ClSysLanguage()
        {
            LocaleID = "en_US";
            SpellChecker = true;
            VirtualKeyboard = false;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Language;
        }
    }
    /// <summary>
    /// Set date, time, and time zones
    /// </summary>
    public class ClSysDateTime : ClSysSetting
    {
        /// <summary>
        /// AutomaticDateTime starts true while AutomaticTimeZone stays false; SyncValue has no
        /// default and stays null.
        /// </summary>
        public bool AutomaticDateTime { get; set; }
        public string SyncValue { get; set; }
        public bool AutomaticTimeZone { get; set; }
        public string TimeZoneId { get; set; }
        public bool MilitaryTime { get; set; }
        public string NTPServer { get; set; }
        /// <summary>
        /// A plain int preset to 86400000 by the constructor; no unit is stated in this class.
        /// </summary>
        public int NTPInterval { get; set; }
        public ClSysDateTime()
        {
            AutomaticDateTime = true;
            TimeZoneId = "Europe/London";
            MilitaryTime = false;
            NTPServer = "asia.pool.ntp.org";
            NTPInterval = 86400000;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.DateTime;
        }
    }
    /// <summary>
    /// No constructor, so PackageName and ClassName stay null until set.
    /// </summary>
    public class ClSysLauncher : ClSysSetting
    {
        public string PackageName { get; set; }
        public string ClassName { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Launcher;
        }
    }
    public class ClSysBattery : ClSysSetting
    {
        /// <summary>
        /// Battery performance mode.(default value:BalanceMode)
        /// </summary>
        public ClBatteryMode Mode { get; set; }
        /// <summary>
        /// Percentage has no preset and starts false.
        /// </summary>
        public bool Percentage { get; set; }

        public ClSysBattery()
        {
            Mode = ClBatteryMode.BalanceMode;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Battery;
        }
    }
    public class ClSysLocation : ClSysSetting
    {
        /// <summary>
        /// GPS starts false because no constructor sets it.
        /// </summary>
        public bool GPS { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Location;
        }
    }
    public class ClSysNotification : ClSysSetting
    {
        /// <summary>
        /// Explicit values 0 to 2 keep each member's number fixed even if members are reordered.
        /// </summary>
        public enum ClNotifyType
        {
            Show = 0,
            Hide_Silent = 1,
            Not_Show = 2
        }
        public ClNotifyType LockScreen { get; set; }

        public ClSysNotification()
        {
            LockScreen = ClNotifyType.Hide_Silent;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Notification;
        }
    }
    public class ClSysSecurity : ClSysSetting
    {
        /// <summary>
        /// Display type of the lock screen.(default value:Swipe)
        /// </summary>
        public ClLockType ScreenLock { get; set; }
        /// <summary>
        /// Lock screen password.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Previous lock screen password (used when changing value while a password is already set).
        /// </summary>
        public string PreviousPassword { get; set; }
        public ClSysSecurity()
        {
            ScreenLock = ClLockType.Swipe;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Security;
        }
    }
    public class ClSysSound : ClSysSetting
    {
        public int Alarm { get; set; }
        public int Music { get; set; }
        public int Ring { get; set; }

        /// <summary>
        /// The volumes depend on the model. The switch has no default branch, so a model not listed
        /// leaves Alarm, Music and Ring at 0. For example, RS36_A14 falls into the third group and
        /// yields Alarm 7, Music 15 and Ring 6.
        /// </summary>
        public ClSysSound(ClModel model)
        {
            switch (model)
            {
                case ClModel.RK25_A11:
                    Alarm = 6;
                    Music = 5;
                    Ring = 5;
                    break;
                // Stacked case labels share one block; these two models differ from RK25_A11 only
                // in Music (11 rather than 5).
                case ClModel.RK25_A7_1_2:
                case ClModel.RK25_A9:
                    Alarm = 6;
                    Music = 11;
                    Ring = 5;
                    break;
                case ClModel.RK26_A12:
                case ClModel.RK26_A14:
                case ClModel.RS36_A12:
                case ClModel.RS36_A14:
                case ClModel.RS38_A13:
                    Alarm = 7;
                    Music = 15;
                    Ring = 6;
                    break;
                case ClModel.RS35_A10:
                case ClModel.RS35_A11:
                case ClModel.RK95_A9:
                case ClModel.RK95_A12:
                    Alarm = 6;
                    Music = 4;
                    Ring = 5;
                    break;
                case ClModel.RS51_A8_1:
                case ClModel.RS51_A11:
                    Alarm = 6;
                    Music = 15;
                    Ring = 5;
                    break;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSysType GetType()
        {
            return ClSysType.Sound;
        }
    }
    /// <summary>
    /// Base for every setting in this file; the abstract GetType forces each subclass to state its
    /// ClSysType.
    /// </summary>
    public abstract class ClSysSetting
    {
        public abstract ClSysType GetType();
    }
}
