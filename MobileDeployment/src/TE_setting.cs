/*
 * Holds every setting of one terminal session as public properties, along with a way to load
 * keypad-specific key tables and a way to make an independent copy. The constructor sets the
 * defaults. LoadKeyMapping can then replace the four key-config arrays, depending on the keypad.
 * Clone builds a new object through that same constructor and then overwrites each property from
 * the source. Any property missing from Clone's initializer therefore ends up with its constructor
 * default in the copy, not the source's value.
 */
using System.Collections.Generic;
using System.Linq;
using MobileDeployment.Helper.Extern;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment
{
    /// <summary>
    /// One terminal emulation session as stored in TE_settings.json (TESettingV2.SETTINGS). The
    /// constructor creates every array and child object. Generator marks the session for barcode
    /// output and is the one member that raises PropertyChanged.
    /// </summary>
    public class TE_setting : PropertyChangedBase
    {
        /// <summary>
        /// Backing store for Generator. Reads return it directly, and writes go only through
        /// SetProperty with a reference to it.
        /// </summary>
        private bool _Generator;

        /// <summary>
        /// Value-type properties that the constructor does not set start at their type default. For
        /// example, TermLogin, IdleTimeout and ReadTimeout begin at 0, while ConnectTimeout begins
        /// at 5000 and cCheckFieldLength at 1.
        /// </summary>
        public int isTN { get; set; }
        public int TermLogin { get; set; }
        public int ScreenOrientation { get; set; }
        public int TELanguage { get; set; }
        public int cCheckFieldLength { get; set; }
        public int errorRowIndex { get; set; }
        public int LineBuffer { get; set; }
        public int nCharSet { get; set; }
        public int CursorType { get; set; }
        public int nCursorLockCol { get; set; }
        public int nCursorLockRow { get; set; }
        public int nFontType { get; set; }
        public int nFontWidth { get; set; }
        public int nFontHeight { get; set; }
        public int LineSpacing { get; set; }
        public int IdleTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public int ConnectTimeout { get; set; }
        /// <summary>
        /// String properties that the constructor leaves alone start as null, not empty. This
        /// includes SessionName, LoginName, LoginCommand and every SSH field. Only
        /// sendStringOnConnect and answerBack are given string.Empty.
        /// </summary>
        public string TermName { get; set; }
        public string TermNameTN { get; set; }
        public string SessionName { get; set; }
        public string HostIPorName { get; set; }
        public string LoginName { get; set; }
        public string LoginPassword { get; set; }
        public string NamePrompt { get; set; }
        public string PassPrompt { get; set; }
        public string LoginCommand { get; set; }
        public string CommandPrompt { get; set; }
        public string LocalName { get; set; }
        public string sendStringOnConnect { get; set; }
        public string answerBack { get; set; }
        public string RepaceChar { get; set; }
        public string SSHName { get; set; }
        public string SSHPassword { get; set; }
        public string SSHKeyPath { get; set; }
        public string Ssh_ProxyType { get; set; }
        public string Ssh_ProxyHost { get; set; }
        public string Ssh_ProxyPort { get; set; }
        public string Ssh_ProxyUser { get; set; }
        public string Ssh_ProxyPassword { get; set; }
        public string Ssh_CustomDNS1 { get; set; }
        public string Ssh_CustomDNS2 { get; set; }
        /// <summary>
        /// Of the bool flags, the constructor sets only SkipAppMode to true. Every other flag
        /// begins false until code or loaded data sets it.
        /// </summary>
        public bool bAutoConnect { get; set; }
        public bool bAutoSignOn { get; set; }
        public bool LoginPasswordEncrypt { get; set; }
        public bool bUpperCase { get; set; }
        public bool bIBMAutoReset { get; set; }
        public bool OverrideAutoEnter { get; set; }
        public bool isPupUpErrorDialog { get; set; }
        public bool IsClearingFieldBeforeInputtingScanData { get; set; }
        public bool bEcho { get; set; }
        public bool bDataUnConvert { get; set; }
        public bool SkipAppMode { get; set; }
        public bool isScreenScale { get; set; }
        public bool isScreenPanning { get; set; }
        public bool isAutoPopSIPOnConn { get; set; }
        public bool bCursorTracking { get; set; }
        public bool bCursorVisible { get; set; }
        public bool bCursorCenter { get; set; }
        public bool bCursorLocked { get; set; }
        public bool OverrideServerColor { get; set; }
        public bool isAutoFullScreen { get; set; }
        public bool isShowTaskBarOnFullScreen { get; set; }
        public bool bScanControl { get; set; }
        public bool isControlFeedbackByCmd { get; set; }
        public bool SSH { get; set; }
        public bool isSaveSSHLog { get; set; }
        public bool SSHPasswordEncrypt { get; set; }
        public bool Authtype { get; set; }
        public bool Ssh_TcpNoDelay { get; set; }
        public bool Ssh_NoPseudoTer { get; set; }
        public bool Ssh_NoHostShell { get; set; }
        public bool Ssh_ReKey60min { get; set; }
        public bool Ssh_ReKey1G { get; set; }
        public bool Ssh_ProxyPasswordEncrypt { get; set; }
        public bool Ssh_TLS { get; set; }
        public bool isSaveLog { get; set; }
        public bool isSelected { get; set; }
        /// <summary>
        /// Clone also assigns this through the setter, so SetProperty runs on the new object while
        /// it is being built.
        /// </summary>
        public bool Generator
        {
            get => _Generator;
            set => SetProperty(ref _Generator, value);
        }
        /// <summary>
        /// Starts at 1f in the constructor. As a float it is copied by value in Clone.
        /// </summary>
        public float ButtonTranslucent { get; set; }
        /// <summary>
        /// The port is held as a two-element byte array rather than an int. Clone copies the array,
        /// so changing a clone's port bytes leaves this object's port unchanged.
        /// </summary>
        public byte[] TelnetPort { get; set; }
        /// <summary>
        /// Each colour is a three-element int array. Clone copies each array, and because the
        /// elements are value types the copies are fully independent of the source.
        /// </summary>
        public int[] fontColor { get; set; }
        public int[] fontBgColor { get; set; }
        public int[] CursorColor { get; set; }
        /// <summary>
        /// Clone rebuilds this list entry by entry from each entry's ID and Replace. The clone's
        /// list therefore holds new TECustomColor objects, not the source's.
        /// </summary>
        public List<TECustomColor> ColorMapping { get; set; }
        /// <summary>
        /// SessionKeyboard and g_ReaderParam are copied through their own Clone methods. The
        /// constructor gives each a new instance, so neither starts null.
        /// </summary>
        public KeyboardSetting SessionKeyboard { get; set; }
        public READERPARAM g_ReaderParam { get; set; }
        /// <summary>
        /// The key and server configs start as zero-length arrays, not null. LoadKeyMapping
        /// replaces only the four KeyConfig arrays; the two ServerConfig arrays below are never
        /// touched by it.
        /// </summary>
        public TNElem[] TN5250KeyConfig { get; set; }
        public TNElem[] TN3270KeyConfig { get; set; }
        public VTElem[] VT100_102KeyConfig { get; set; }
        public VTElem[] VT220KeyConfig { get; set; }
        public VTElemServerConfig[] VT100_102ServerConfig { get; set; }
        public VTElemServerConfig[] VT220ServerConfig { get; set; }

        // Fields of the settings before version 2.0; TerminalDocument moves them into Protect and
        // the key script, and leaves them out when it saves.
        public bool isEnableProtect { get; set; }
        /// <summary>
        /// Clone copies these legacy fields too, so a clone keeps whatever legacy values the source
        /// was loaded with.
        /// </summary>
        public bool isProtectExit { get; set; }
        public bool isProtectExitFullScreen { get; set; }
        public bool isProtectScreenOrientation { get; set; }
        public bool isProtectSettings { get; set; }
        public bool VTVolumeUpEsc { get; set; }
        public string protectorPassword { get; set; }

        /// <summary>
        /// Defaults follow the session model in TerminalDefine.cs: a VT100 session to 192.168.1.100
        /// port 23, green on black with a white cursor, error row 23 and a 5000 ms connect timeout.
        /// </summary>
        public TE_setting()
        {
            // Only the properties listed here get non-default values. Every other int stays 0,
            // every other bool false and every other string null.
            isTN = 0;
            TermName = "vt100";
            TermNameTN = "ibm5250";
            HostIPorName = "192.168.1.100";
            // The first element holds 23 and the second 0. The array always has exactly two
            // elements after construction.
            TelnetPort = new byte[2] { 23, 0 };
            NamePrompt = "Login:";
            PassPrompt = "Password:";
            sendStringOnConnect = string.Empty;
            answerBack = string.Empty;
            // RepaceChar defaults to a single space character, not an empty string.
            RepaceChar = " ";
            SkipAppMode = true;
            cCheckFieldLength = 1;
            errorRowIndex = 23;
            ConnectTimeout = 5000;
            ButtonTranslucent = 1f;
            // Each colour array is ordered as three components; for the text colour only the
            // middle component is 0xFF.
            fontColor = new int[3] { 0x00, 0xFF, 0x00 };
            fontBgColor = new int[3] { 0x00, 0x00, 0x00 };
            CursorColor = new int[3] { 0xFF, 0xFF, 0xFF };
            ColorMapping = new List<TECustomColor>();
            SessionKeyboard = new KeyboardSetting();
            g_ReaderParam = new READERPARAM();
            // Zero-length arrays let code iterate every key and server config safely before
            // LoadKeyMapping or loaded data fills them.
            TN5250KeyConfig = new TNElem[0];
            TN3270KeyConfig = new TNElem[0];
            VT100_102KeyConfig = new VTElem[0];
            VT220KeyConfig = new VTElem[0];
            VT100_102ServerConfig = new VTElemServerConfig[0];
            VT220ServerConfig = new VTElemServerConfig[0];
        }

        /// <summary>
        /// Fills the four key arrays with the default key mapping of the project's keypad: the RK95
        /// 52-key tables for the three 52-key mappings, the 38-key tables for every other one.
        /// </summary>
        public void LoadKeyMapping(int keypadMapping, int sdkLevel)
        {
            // Only the three listed KeyPadMapping values take the 52-key branch. Any other int
            // falls through to the 38-key tables, including values that KeyPadMapping does not
            // define. For example, passing KeyPadMapping_VT100_HBM_9800AU sets VT220KeyConfig from
            // Get52KeyVT220(). The four key arrays are replaced wholesale, so earlier edits to
            // them are lost. The ServerConfig arrays and every other property keep their current
            // values.
            switch (keypadMapping)
            {
                case (int)KeyPadMapping.KeyPadMapping_VT100_HBM_RK95_AppKeypad:
                case (int)KeyPadMapping.KeyPadMapping_VT100_HBM_RK95_NewLine:
                case (int)KeyPadMapping.KeyPadMapping_VT100_HBM_9800AU:
                    TN5250KeyConfig = RK95KeyMapping.Get52KeyTN5250();
                    TN3270KeyConfig = RK95KeyMapping.Get52KeyTN3270();
                    VT100_102KeyConfig = RK95KeyMapping.Get52KeyVT100();
                    VT220KeyConfig = RK95KeyMapping.Get52KeyVT220();
                    break;
                default:
                    TN5250KeyConfig = RK95KeyMapping.Get38KeyTN5250();
                    TN3270KeyConfig = RK95KeyMapping.Get38KeyTN3270();
                    VT100_102KeyConfig = RK95KeyMapping.Get38KeyVT100();
                    VT220KeyConfig = RK95KeyMapping.Get38KeyVT220();
                    break;
            }
        }

        /// <summary>
        /// Builds a new object field by field; arrays and child objects are copied, so the clone
        /// shares no mutable state with this one. Any property added to this class must also be
        /// copied here.
        /// </summary>
        public TE_setting Clone()
        {
            // The object initializer runs after the constructor, so each listed property
            // overwrites its default. If an array or child is null in the source, the ?. operator
            // makes it null in the clone as well, not the constructor's empty default. In the key
            // and server config arrays, k?.Clone() leaves null slots null and keeps each array's
            // length. Strings are shared between source and clone, which is harmless because
            // strings are immutable.
            return new TE_setting()
            {
                isTN = this.isTN,
                TermLogin = this.TermLogin,
                ScreenOrientation = this.ScreenOrientation,
                TELanguage = this.TELanguage,
                cCheckFieldLength = this.cCheckFieldLength,
                errorRowIndex = this.errorRowIndex,
                LineBuffer = this.LineBuffer,
                nCharSet = this.nCharSet,
                CursorType = this.CursorType,
                nCursorLockCol = this.nCursorLockCol,
                nCursorLockRow = this.nCursorLockRow,
                nFontType = this.nFontType,
                nFontWidth = this.nFontWidth,
                nFontHeight = this.nFontHeight,
                LineSpacing = this.LineSpacing,
                IdleTimeout = this.IdleTimeout,
                ReadTimeout = this.ReadTimeout,
                ConnectTimeout = this.ConnectTimeout,
                TermName = this.TermName,
                TermNameTN = this.TermNameTN,
                SessionName = this.SessionName,
                HostIPorName = this.HostIPorName,
                LoginName = this.LoginName,
                LoginPassword = this.LoginPassword,
                NamePrompt = this.NamePrompt,
                PassPrompt = this.PassPrompt,
                LoginCommand = this.LoginCommand,
                CommandPrompt = this.CommandPrompt,
                LocalName = this.LocalName,
                sendStringOnConnect = this.sendStringOnConnect,
                answerBack = this.answerBack,
                RepaceChar = this.RepaceChar,
                SSHName = this.SSHName,
                SSHPassword = this.SSHPassword,
                SSHKeyPath = this.SSHKeyPath,
                Ssh_ProxyType = this.Ssh_ProxyType,
                Ssh_ProxyHost = this.Ssh_ProxyHost,
                Ssh_ProxyPort = this.Ssh_ProxyPort,
                Ssh_ProxyUser = this.Ssh_ProxyUser,
                Ssh_ProxyPassword = this.Ssh_ProxyPassword,
                Ssh_CustomDNS1 = this.Ssh_CustomDNS1,
                Ssh_CustomDNS2 = this.Ssh_CustomDNS2,
                bAutoConnect = this.bAutoConnect,
                bAutoSignOn = this.bAutoSignOn,
                LoginPasswordEncrypt = this.LoginPasswordEncrypt,
                bUpperCase = this.bUpperCase,
                bIBMAutoReset = this.bIBMAutoReset,
                OverrideAutoEnter = this.OverrideAutoEnter,
                isPupUpErrorDialog = this.isPupUpErrorDialog,
                IsClearingFieldBeforeInputtingScanData = this.IsClearingFieldBeforeInputtingScanData,
                bEcho = this.bEcho,
                bDataUnConvert = this.bDataUnConvert,
                SkipAppMode = this.SkipAppMode,
                isScreenScale = this.isScreenScale,
                isScreenPanning = this.isScreenPanning,
                isAutoPopSIPOnConn = this.isAutoPopSIPOnConn,
                bCursorTracking = this.bCursorTracking,
                bCursorVisible = this.bCursorVisible,
                bCursorCenter = this.bCursorCenter,
                bCursorLocked = this.bCursorLocked,
                OverrideServerColor = this.OverrideServerColor,
                isAutoFullScreen = this.isAutoFullScreen,
                isShowTaskBarOnFullScreen = this.isShowTaskBarOnFullScreen,
                bScanControl = this.bScanControl,
                isControlFeedbackByCmd = this.isControlFeedbackByCmd,
                SSH = this.SSH,
                isSaveSSHLog = this.isSaveSSHLog,
                SSHPasswordEncrypt = this.SSHPasswordEncrypt,
                Authtype = this.Authtype,
                Ssh_TcpNoDelay = this.Ssh_TcpNoDelay,
                Ssh_NoPseudoTer = this.Ssh_NoPseudoTer,
                Ssh_NoHostShell = this.Ssh_NoHostShell,
                Ssh_ReKey60min = this.Ssh_ReKey60min,
                Ssh_ReKey1G = this.Ssh_ReKey1G,
                Ssh_ProxyPasswordEncrypt = this.Ssh_ProxyPasswordEncrypt,
                Ssh_TLS = this.Ssh_TLS,
                isSaveLog = this.isSaveLog,
                isSelected = this.isSelected,
                Generator = this.Generator,
                ButtonTranslucent = this.ButtonTranslucent,
                isEnableProtect = this.isEnableProtect,
                isProtectExit = this.isProtectExit,
                isProtectExitFullScreen = this.isProtectExitFullScreen,
                isProtectScreenOrientation = this.isProtectScreenOrientation,
                isProtectSettings = this.isProtectSettings,
                VTVolumeUpEsc = this.VTVolumeUpEsc,
                protectorPassword = this.protectorPassword,
                TelnetPort = (byte[])this.TelnetPort?.Clone(),
                fontColor = (int[])this.fontColor?.Clone(),
                fontBgColor = (int[])this.fontBgColor?.Clone(),
                CursorColor = (int[])this.CursorColor?.Clone(),
                ColorMapping = this.ColorMapping?.Select(c => new TECustomColor(c.ID, c.Replace)).ToList(),
                SessionKeyboard = this.SessionKeyboard?.Clone(),
                g_ReaderParam = this.g_ReaderParam?.Clone(),
                TN5250KeyConfig = this.TN5250KeyConfig?.Select(k => k?.Clone()).ToArray(),
                TN3270KeyConfig = this.TN3270KeyConfig?.Select(k => k?.Clone()).ToArray(),
                VT100_102KeyConfig = this.VT100_102KeyConfig?.Select(k => k?.Clone()).ToArray(),
                VT220KeyConfig = this.VT220KeyConfig?.Select(k => k?.Clone()).ToArray(),
                VT100_102ServerConfig = this.VT100_102ServerConfig?.Select(k => k?.Clone()).ToArray(),
                VT220ServerConfig = this.VT220ServerConfig?.Select(k => k?.Clone()).ToArray()
            };
        }
    }
}
