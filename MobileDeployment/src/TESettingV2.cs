/*
 * Settings classes whose defaults are set in constructors and initializers. TESettingV2 is the
 * root: it holds a script name, a hardware-script flag, a TECommon block, an AccessCtrl block and
 * a list of TE_setting entries. TECommon carries SSH keys, shortcut records, a license server
 * record, and version and update fields. KeyboardSetting is the only class with behavior, a Clone
 * that copies all its values.
 */
using System.Collections.Generic;

namespace MobileDeployment
{
    public class KeyElem
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public string LocalPath { get; set; }
        public string Password { get; set; }
        public bool PasswordEncrypt { get; set; }
        public string Keyform { get; set; }
    }

    public class TECommon
    {
        public KeyElem[] Ssh_Keys { get; set; }
        public TEShortcutRecord[] Shortcut { get; set; }
        public TELicenseServer Register { get; set; }
        public int Current_lan_index { get; set; }
        public string SettingVersion { get; set; }
        public string UpdatedBy { get; set; }
        public string UpdatedDate { get; set; }

        /// <summary>
        /// SettingVersion defaults to '2.0' and Register is always created, while Ssh_Keys,
        /// Shortcut, UpdatedBy and UpdatedDate stay null until they are set.
        /// </summary>
        public TECommon()
        {
            Current_lan_index = 0;
            SettingVersion = "2.0";
            Register = new TELicenseServer();
        }
    }

    public class TEShortcutRecord
    {
        public TEShortcutKey Key { get; set; }
        public TEShortcutCommand Command { get; set; }
    }

    public class TELicenseServer
    {
        public string IP { get; set; }
        public string Port { get; set; }
        public int SiteID { get; set; }
        public string UserNumber { get; set; }
        public string CustomerID { get; set; }

        /// <summary>
        /// Port and UserNumber are strings, so their defaults are the texts '5000' and '0', not
        /// numbers.
        /// </summary>
        public TELicenseServer()
        {
            IP = "";
            Port = "5000";
            SiteID = 0;
            UserNumber = "0";
            CustomerID = "";
        }
    }

    public class KeyboardSetting
    {
        public int KbdType { get; set; }
        public int KbdLayout { get; set; }
        public float KbdTranslucent { get; set; }
        public bool KbdFeedbackVibration { get; set; }
        public bool KbdPreviewPopup { get; set; }
        public string KbdBin { get; set; }

        public KeyboardSetting()
        {
            KbdType = 0;
            KbdLayout = 0;
            // KbdTranslucent starts at 1f; KbdBin has no default and stays null.
            KbdTranslucent = 1f;
            KbdFeedbackVibration = true;
            KbdPreviewPopup = false;
        }

        /// <summary>
        /// Copies all six properties into a new instance. Each is a value type or an immutable
        /// string, so later changes to the clone never reach the source.
        /// </summary>
        public KeyboardSetting Clone()
        {
            return new KeyboardSetting()
            {
                KbdType = KbdType,
                KbdLayout = KbdLayout,
                KbdTranslucent = KbdTranslucent,
                KbdFeedbackVibration = KbdFeedbackVibration,
                KbdPreviewPopup = KbdPreviewPopup,
                KbdBin = KbdBin
            };
        }
    }

    /// <summary>
    /// Has no constructor, so Password starts null and every flag starts false.
    /// </summary>
    public class AccessCtrl
    {
        public string Password { get; set; }
        public bool Enable { get; set; }
        public bool ScreenOrientation { get; set; }
        public bool Settings { get; set; }
        public bool FullScreen { get; set; }
        public bool ExitApp { get; set; }
    }

    public class TESettingV2
    {
        public string ScriptName { get; set; }
        public bool UseHWScript { get; set; }
        /// <summary>
        /// Common, Protect and SETTINGS are fields, each initialized to a new object, so none of
        /// them is null on a fresh TESettingV2.
        /// </summary>
        public TECommon Common = new TECommon();
        public AccessCtrl Protect = new AccessCtrl();
        public List<TE_setting> SETTINGS = new List<TE_setting>();

        public TESettingV2()
        {
            ScriptName = string.Empty;
            UseHWScript = false;
        }
    }
}
