/*
 * Defines option records for an app-lock configuration: allowed apps, home screen, logo, security,
 * lock-task behavior, wallpaper and web shortcuts. Each concrete class derives from the abstract
 * ClAppOption and overrides GetType() with a fixed ClAppOptionType, so a mixed list of options can
 * be told apart by tag. Constructors only seed defaults. Nothing validates values, and every
 * string left unset starts null.
 */
using System.ComponentModel;
using GaldeVik.Declare.AppLock;

namespace GaldeVik.Declare.AppLock
{
    /// <summary>
    /// Describes one allowed app. It has no constructor, so its strings start null and every flag
    /// starts false.
    /// </summary>
    public class ClAppIockAllow : ClAppOption
    {
        public string PackageName { get; set; }
        public string Label { get; set; }
        public string Activity { get; set; }
        public bool AutoStart { get; set; }
        public bool Whitelist { get; set; }
        public bool LockTask { get; set; }
        public bool Hide { get; set; }
        public bool ClearCache { get; set; }

        /// <summary>
        /// This GetType() hides object.GetType(). Through a ClAppOption-typed or subclass reference
        /// it returns the tag, while an object-typed reference still yields System.Type.
        /// EditorBrowsable(Never) keeps it out of IntelliSense.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.AllowApp;
        }
    }

    public class ClApplockHome : ClAppOption
    {
        public int TextColor { get; set; }
        public ClTitleType TitleOption { get; set; }
        public string Title { get; set; }
        public ClColumnNum Column { get; set; }

        /// <summary>
        /// Seeds TextColor -1, TitleOption AppLock and Column Auto; Title stays null.
        /// </summary>
        public ClApplockHome()
        {
            TextColor = -1;
            TitleOption = ClTitleType.AppLock;
            Column = ClColumnNum.Auto;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.HomeScreen;
        }
    }

    public class ClApplockLogo : ClAppOption
    {
        public string PortraitPath { get; set; }
        public string LandscapePath { get; set; }
        public bool Show { get; set; }
        public int ImageHeight { get; set; }

        /// <summary>
        /// ImageHeight starts at 80 while Show stays false and both paths stay null.
        /// </summary>
        public ClApplockLogo()
        {
            ImageHeight = 80;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.Logo;
        }
    }

    public class ClApplockSecurity : ClAppOption
    {
        public string Password { get; set; }
        public bool ShowPassword { get; set; }
        public bool MonitorInstall { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.Security;
        }
    }

    public class ClApplockTask : ClAppOption
    {
        public bool StatusBar { get; set; }
        public bool Notification { get; set; }
        public bool PowerMenu { get; set; }
        public bool keyUnlock { get; set; }
        public bool SideSwipeUnlock { get; set; }
        public ClDirectionHandle UnlockHandleEdge { get; set; }

        /// <summary>
        /// PowerMenu, keyUnlock and SideSwipeUnlock start true, StatusBar and Notification stay
        /// false, and the unlock handle sits on the right edge.
        /// </summary>
        public ClApplockTask()
        {
            PowerMenu = true;
            keyUnlock = true;
            SideSwipeUnlock = true;
            UnlockHandleEdge = ClDirectionHandle.Right;
        }

        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.LockTask;
        }
    }

    public class ClApplockWallPaper : ClAppOption
    {
        public string PortraitPath { get; set; }
        public string LandscapePath { get; set; }
        public bool UseSystemDefault { get; set; }

        /// <summary>
        /// UseSystemDefault starts true with both image paths null.
        /// </summary>
        public ClApplockWallPaper()
        {
            UseSystemDefault = true;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.WallPaper;
        }
    }

    /// <summary>
    /// The abstract GetType() makes every subclass name its own ClAppOptionType.
    /// </summary>
    public abstract class ClAppOption
    {
        public abstract ClAppOptionType GetType();
    }

    public class ClApplockShortcut : ClAppOption
    {
        public string Label { get; set; }
        public string URL { get; set; }
        public CLWebStyle Style { get; set; }
        public string Title { get; set; }
        public bool AutoStart { get; set; }
        public bool LockTask { get; set; }

        /// <summary>
        /// Only Style is seeded, to Show_URL_Bar; Label, URL and Title start null and both flags
        /// start false.
        /// </summary>
        public ClApplockShortcut()
        {
            Style = CLWebStyle.Show_URL_Bar;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClAppOptionType GetType()
        {
            return ClAppOptionType.Shortcut;
        }
    }
}
