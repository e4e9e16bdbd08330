/*
 * Models an app list entry and the AppLock configuration as nested setting objects that
 * ProgramContainer2 gathers into one tree. Each settings class sets its defaults in its
 * constructor. ProgramContainer2's constructor creates every child object and both lists, so a new
 * container has no null branches. Two static helpers build ProgramInfo entries for specific agent
 * packages, and AppLockTask is the only class here with its own copy method.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Plain entry with no defaults: AppType starts at 0 and the strings start null.
    /// </summary>
    public class AppInfo
    {
        public int AppType { get; set; }
        public string Filename { get; set; }
        public string IconPath { get; set; }
        public string Shortcut { get; set; }
    }

    public class AppInfoList : List<AppInfo>
    {
    }

    #region [AppLockSetting]
    /// <summary>
    /// sz_password starts empty rather than null; the flags start false and adminTimeout starts at
    /// 0.
    /// </summary>
    public class AppLockSecurity
    {
        public string sz_password { get; set; }
        public bool is_showPassword { get; set; }
        public bool is_monitorInstall { get; set; }
        public int adminTimeout { get; set; }
        public AppLockSecurity()
        {
            this.sz_password = String.Empty;
        }
    }

    /// <summary>
    /// By default notifications are shown and filtered and heads-up is allowed, with is_enableBar
    /// off.
    /// </summary>
    public class AppLockNotification
    {
        public bool is_showBar { get; set; }
        public bool is_enableBar { get; set; }
        public bool is_filterNotification { get; set; }
        public bool is_headsup { get; set; }
        public AppLockNotification()
        {
            this.is_showBar = true;
            this.is_enableBar = false;
            this.is_filterNotification = true;
            this.is_headsup = true;
        }
    }

    /// <summary>
    /// USB starts allowed with both debugging flags off. The constructor sets the false values
    /// explicitly, though false is already the default.
    /// </summary>
    public class AppLockUsb
    {
        public bool is_UsbAllowed { get; set; }
        public bool is_UsbDebug { get; set; }
        public bool is_UserModeUsbDebug { get; set; }
        public AppLockUsb()
        {
            this.is_UsbAllowed = true;
            this.is_UsbDebug = false;
            this.is_UserModeUsbDebug = false;
        }
    }

    /// <summary>
    /// There is no constructor, so every key block starts false.
    /// </summary>
    public class AppLockKeylock
    {
        public bool is_blockVolumeUp { get; set; }
        public bool is_blockVolumeDown { get; set; }
        public bool is_blockLeftFunc { get; set; }
        public bool is_blockRightFunc { get; set; }
    }

    /// <summary>
    /// Only the two image paths start empty. The sz_*_pc_path members stay null, and n_imageHeight
    /// defaults to 80.
    /// </summary>
    public class AppLockLogoView
    {
        public bool is_showLogo { get; set; }
        public string sz_portrait_imagePath { get; set; }
        public string sz_portrait_pc_path { get; set; }
        public string sz_landscape_imagePath { get; set; }
        public string sz_landscape_pc_path { get; set; }
        public int n_imageHeight { get; set; }
        public AppLockLogoView()
        {
            this.sz_portrait_imagePath = String.Empty;
            this.sz_landscape_imagePath = String.Empty;
            this.n_imageHeight = 80;
        }
    }

    /// <summary>
    /// As with the logo, the pc_path members stay null while the wallpaper paths start empty.
    /// is_useSystemWallPaper starts true.
    /// </summary>
    public class AppLockWallPaper
    {
        public string sz_portrait_wallPPPath { get; set; }
        public string sz_portrait_pc_path { get; set; }
        public string sz_landscape_wallPPPath { get; set; }
        public string sz_landscape_pc_path { get; set; }
        public bool is_useSystemWallPaper { get; set; }
        public AppLockWallPaper()
        {
            this.sz_portrait_wallPPPath = String.Empty;
            this.sz_landscape_wallPPPath = String.Empty;
            this.is_useSystemWallPaper = true;
        }
    }

    /// <summary>
    /// is_autoImport defaults to true.
    /// </summary>
    public class AppLockExImport
    {
        public bool is_autoImport { get; set; }
        public AppLockExImport()
        {
            this.is_autoImport = true;
        }
    }

    /// <summary>
    /// AppItemVer defaults to 5 and AutoStartDelay to 0.
    /// </summary>
    public class AppLockSettingManager
    {
        public int AppItemVer { get; set; }
        public int AutoStartDelay { get; set; }
        public AppLockSettingManager()
        {
            this.AppItemVer = 5;
        }
    }

    /// <summary>
    /// appPackageName starts empty rather than null.
    /// </summary>
    public class AppLockAssistApp
    {
        public string appPackageName { get; set; }
        public AppLockAssistApp()
        {
            this.appPackageName = String.Empty;
        }
    }

    /// <summary>
    /// hideIcon starts false; the constructor only restates the default.
    /// </summary>
    public class AppLockLockscreen
    {
        public bool hideIcon { get; set; }
        public AppLockLockscreen()
        {
            this.hideIcon = false;
        }
    }

    /// <summary>
    /// Mode starts at 0 with an empty SiteList, so callers can add sites without a null check.
    /// </summary>
    public class AppLockBlacklistSettings
    {
        public int Mode { get; set; }
        public List<string> SiteList { get; set; }
        public AppLockBlacklistSettings()
        {
            this.Mode = 0;
            this.SiteList = new List<string>();
        }
    }

    /// <summary>
    /// textColor starts at -1, homeTitleOption at "AppLock", homeTitle empty and columnNum at 0.
    /// </summary>
    public class AppLockFontColor
    {
        public int textColor { get; set; }
        public string homeTitleOption { get; set; }
        public string homeTitle { get; set; }
        public int columnNum { get; set; }
        public AppLockFontColor()
        {
            this.textColor = -1;
            this.homeTitleOption = "AppLock";
            this.homeTitle = String.Empty;

            this.columnNum = 0;
        }
    }

    /// <summary>
    /// hasStstusBar and hasNotification start false. Power menu, key unlock and side-swipe unlock
    /// start true, and UnlockHandleEdge starts at 2.
    /// </summary>
    public class AppLockTask
    {
        public bool hasStstusBar { get; set; }
        public bool hasNotification { get; set; }
        public bool hasPowerMenu { get; set; }
        public bool keyUnlock { get; set; }
        public bool SideSwipeUnlock { get; set; }
        public int UnlockHandleEdge { get; set; }
        public AppLockTask()
        {
            this.hasPowerMenu = true;
            this.keyUnlock = true;
            this.SideSwipeUnlock = true;
            this.UnlockHandleEdge = 2;
        }
        /// <summary>
        /// Copies each of the six properties by hand into a new AppLockTask. A property added to
        /// the class must also be added here; otherwise the copy keeps the constructor default for
        /// it instead of the source value.
        /// </summary>
        public AppLockTask Clone()
        {
            return new AppLockTask()
            {
                hasStstusBar = this.hasStstusBar,
                hasNotification = this.hasNotification,
                hasPowerMenu = this.hasPowerMenu,
                keyUnlock = this.keyUnlock,
                SideSwipeUnlock = this.SideSwipeUnlock,
                UnlockHandleEdge = this.UnlockHandleEdge
            };
        }
    }

    /// <summary>
    /// There is no constructor, so every switch starts false.
    /// </summary>
    public class AppLockUserMenu
    {
        public bool wifiSwitch { get; set; }
        public bool btSwitch { get; set; }
        public bool airplaneModeSwitch { get; set; }
    }

    /// <summary>
    /// ForwardingLaunchPkg starts empty, ForwardingEnable starts false and ForwardingChromeMode
    /// starts at 0.
    /// </summary>
    public class AppLockForwarding
    {
        public bool ForwardingEnable { get; set; }
        public string ForwardingLaunchPkg { get; set; }
        public int ForwardingChromeMode { get; set; }
        public AppLockForwarding()
        {
            this.ForwardingLaunchPkg = String.Empty;
        }
    }

    /// <summary>
    /// Text size defaults to 42 with the date shown; the widget and the 24-hour format start off.
    /// </summary>
    public class AppLockClock
    {
        public bool clockWidgetEnable { get; set; }
        public int clockTextSize { get; set; }
        public bool showDate { get; set; }
        public bool enable24h { get; set; }
        public AppLockClock()
        {
            this.clockTextSize = 42;
            this.showDate = true;
        }
    }

    /// <summary>
    /// The setters are public, so a caller can still replace a child object with null after
    /// construction.
    /// </summary>
    public class ProgramContainer2
    {
        public AppLockExImport ExImportSetting { get; set; }
        public AppLockNotification NotificationBar { get; set; }
        public AppLockWallPaper WallPaper { get; set; }
        public AppLockLogoView LogoView { get; set; }
        public AppLockSecurity Security { get; set; }
        public AppLockKeylock KeyLock { get; set; }
        public AppLockUsb UsbSetting { get; set; }
        public AppLockSettingManager SettingManager { get; set; }
        /// <summary>
        /// list_allowApp holds ProgramInfo entries, the same type that GetWmdsAgent and GetInkTag
        /// return.
        /// </summary>
        public List<ProgramInfo> list_allowApp { get; set; }
        public AppLockAssistApp AssistApp { get; set; }
        public AppLockLockscreen Lockscreen { get; set; }
        public AppLockBlacklistSettings BlacklistSettings { get; set; }
        public List<String> list_allowPkgRule { get; set; }
        public AppLockFontColor HomeScreen { get; set; }
        public AppLockTask LockTaskSetting { get; set; }
        public AppLockUserMenu UserMenu { get; set; }
        public AppLockForwarding UrlForwarding { get; set; }
        public AppLockClock ClockWidget { get; set; }
        public ProgramContainer2()
        {
            this.list_allowApp = new List<ProgramInfo>();
            this.Security = new AppLockSecurity();
            this.NotificationBar = new AppLockNotification();
            this.UsbSetting = new AppLockUsb();
            this.KeyLock = new AppLockKeylock();
            this.LogoView = new AppLockLogoView();
            this.WallPaper = new AppLockWallPaper();
            this.ExImportSetting = new AppLockExImport();
            this.SettingManager = new AppLockSettingManager();
            this.AssistApp = new AppLockAssistApp();
            this.Lockscreen = new AppLockLockscreen();
            this.BlacklistSettings = new AppLockBlacklistSettings();
            this.list_allowPkgRule = new List<string>();
            this.HomeScreen = new AppLockFontColor();
            this.LockTaskSetting = new AppLockTask();
            this.UserMenu = new AppLockUserMenu();
            this.UrlForwarding = new AppLockForwarding();
            this.ClockWidget = new AppLockClock();
        }
        /// <summary>
        /// Each call builds a new ProgramInfo, so a caller may change the result without affecting
        /// other callers. sz_name is the package name followed by ".MainActivity", and is_Hide is
        /// set to true.
        /// </summary>
        public static ProgramInfo GetWmdsAgent()
        {
            return new ProgramInfo()
            {
                sz_packageName = "sw.programme.wmdsagent",
                sz_label = "WMDSAgent",
                sz_name = "sw.programme.wmdsagent.MainActivity",
                is_Hide = true
            };
        }

        /// <summary>
        /// Built the same way as GetWmdsAgent, as a fresh object per call, for the einkmanager
        /// package with is_Hide set to true.
        /// </summary>
        public static ProgramInfo GetInkTag()
        {
            return new ProgramInfo()
            {
                sz_packageName = "sw.programme.einkmanager",
                sz_label = "InkTag",
                sz_name = "sw.programme.einkmanager.MainActivity",
                is_Hide = true
            };
        }
    }


    #endregion
}
