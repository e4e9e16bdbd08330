/*
 * Holds default-valued settings objects for a barcode reader: per-symbology decode options, user
 * preferences, data-output modes, notification feedback and settings locks. Symbology classes
 * derive from ClSymbology, preference classes from ClUserPreference and output classes from
 * ClDataOutput. Each of them overrides GetType() to return a constant tag, so a base-typed
 * reference can report which kind it holds. Constructors seed most defaults, and any member a
 * constructor skips keeps its language default. ClNotification and ClReaderSecurity stand alone,
 * with no base class or tag, and none of the classes carries validation or other behavior.
 */
using GaldeVik.Declare.Reader;
using GaldeVik.Comm.Reader;
using GaldeVik.Tool;
using System.ComponentModel;

namespace GaldeVik.Declare.Reader
{
    /// <summary>
    /// Enabled by default with application-identifier handling off. The separator and both marks
    /// start as empty strings rather than null, so reading Length or comparing them works before
    /// anything is assigned. ClQRCode's similarly named marks, by contrast, start null.
    /// </summary>
    public class ClGs1128 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public string fieldSeparator { get; set; }
        public Enable_State enableApplicationIdentifier { get; set; }
        public string applicationIdentifierMark1 { get; set; }
        public string applicationIdentifierMark2 { get; set; }

        public ClGs1128()
        {
            enable = Enable_State.TRUE;
            fieldSeparator = "";
            enableApplicationIdentifier = Enable_State.FALSE;
            applicationIdentifierMark1 = "";
            applicationIdentifierMark2 = "";
        }

        /// <summary>
        /// GetType() here hides object.GetType() rather than overriding it. Through a ClSymbology
        /// or ClGs1128 reference it returns the ClSymbologyType tag, while through an object-typed
        /// reference the runtime System.Type comes back. EditorBrowsable(Never) keeps the member
        /// out of IntelliSense listings, and the same pattern repeats in the classes below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.GS1128;
        }
    }

    public class ClGs1DataBar : ClSymbology
    {
        public Enable_State enable { get; set; }
        public Enable_State convertToUpcEan { get; set; }
        /// <summary>
        /// securityLevel is a plain int with default 1. Unlike ClInterleaved2Of5, which uses the
        /// SecurityLevel enum, any int is accepted here, negatives included.
        /// </summary>
        public int securityLevel { get; set; }

        public ClGs1DataBar()
        {
            enable = Enable_State.TRUE;
            convertToUpcEan = Enable_State.FALSE; ;
            securityLevel = 1;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.GS1DataBar;
        }
    }

    /// <summary>
    /// Differs from ClGs1DataBar by carrying a fieldSeparator, empty by default, instead of a
    /// convertToUpcEan flag; its int securityLevel also starts at 1.
    /// </summary>
    public class ClGs1DataBarExpanded : ClSymbology
    {
        public Enable_State enable { get; set; }
        public string fieldSeparator { get; set; }
        public int securityLevel { get; set; }

        public ClGs1DataBarExpanded()
        {
            enable = Enable_State.TRUE;
            fieldSeparator = "";
            securityLevel = 1;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.GS1DataBarExpanded;
        }
    }

    public class ClGs1DataBarLimited : ClSymbology
    {
        public Enable_State enable { get; set; }
        public Enable_State convertToUpcEan { get; set; }
        public int securityLevel { get; set; }

        public ClGs1DataBarLimited()
        {
            enable = Enable_State.TRUE;
            convertToUpcEan = Enable_State.FALSE; ;
            // Limited starts at security level 3, whereas ClGs1DataBar and ClGs1DataBarExpanded
            // start at 1.
            securityLevel = 3;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.GS1DataBarLimited;
        }
    }

    /// <summary>
    /// Off by default, with inverse handling set to RegularOnly. Its settings are public fields,
    /// not properties, as in ClJapanPostal, ClMrz, the postal classes, ClNotification and the
    /// output classes. Reflection that enumerates only properties will not see these members.
    /// </summary>
    public class ClHanxin : ClSymbology
    {
        public Enable_State enable;
        public InverseType inverseType;

        public ClHanxin()
        {
            enable = Enable_State.FALSE;
            inverseType = InverseType.RegularOnly;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Hanxin;
        }
    }

    public class ClIndustrial2Of5 : ClSymbology
    {
        public Enable_State enable { get; set; }
        /// <summary>
        /// length1 4 and length2 55 form the same default pair used by ClInterleaved2Of5,
        /// ClMatrix2Of5, ClMsi, ClPlessey and ClTelepen. The setters enforce no bounds and no
        /// ordering between the two values.
        /// </summary>
        public int length1 { get; set; }
        public int length2 { get; set; }

        public ClIndustrial2Of5()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Industrial2Of5;
        }
    }

    public class ClInterleaved2Of5 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        /// <summary>
        /// checkDigitVerification uses its own I20f5CheckDigitVerification enum, default Disable,
        /// while ClMatrix2Of5 holds a similarly named setting as a plain Enable_State.
        /// </summary>
        public I20f5CheckDigitVerification checkDigitVerification { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public Enable_State convertToEan13 { get; set; }
        /// <summary>
        /// securityLevel is typed as the SecurityLevel enum (default One) rather than the int used
        /// by the GS1 DataBar classes. C# enums accept any underlying integer through a cast, so
        /// the type alone does not restrict the stored value to declared members.
        /// </summary>
        public SecurityLevel securityLevel { get; set; }

        public ClInterleaved2Of5()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
            checkDigitVerification = I20f5CheckDigitVerification.Disable;
            transmitCheckDigit = Enable_State.FALSE;
            convertToEan13 = Enable_State.FALSE;
            securityLevel = SecurityLevel.One;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Interleaved2Of5;
        }
    }

    /// <summary>
    /// Enabled by default with concatenation set to Auto and concatenationRedundancy 10. The
    /// redundancy is an unchecked int.
    /// </summary>
    public class ClIsbt128 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public ISBTConcatenationType concatenation { get; set; }
        public int concatenationRedundancy { get; set; }

        public ClIsbt128()
        {
            enable = Enable_State.TRUE;
            concatenation = ISBTConcatenationType.Auto;
            concatenationRedundancy = 10;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.ISBT128;
        }
    }

    /// <summary>
    /// Enabled by default; its single setting is a public field.
    /// </summary>
    public class ClJapanPostal : ClSymbology
    {
        public Enable_State enable;

        public ClJapanPostal()
        {
            enable = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.JapanPostal;
        }
    }

    /// <summary>
    /// Off by default; enable is the only setting.
    /// </summary>
    public class ClKorean3Of5 : ClSymbology
    {
        public Enable_State enable { get; set; }


        public ClKorean3Of5()
        {
            enable = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Korean3Of5;
        }
    }

    /// <summary>
    /// Starts enabled, with redundancy, check-digit verification and check-digit transmission all
    /// off.
    /// </summary>
    public class ClMatrix2Of5 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public Enable_State redundancy { get; set; }
        public Enable_State checkDigitVerification { get; set; }
        public Enable_State transmitCheckDigit { get; set; }

        public ClMatrix2Of5()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
            redundancy = Enable_State.FALSE;
            checkDigitVerification = Enable_State.FALSE;
            transmitCheckDigit = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Matrix2Of5;
        }
    }

    public class ClMaxiCode : ClSymbology
    {
        public Enable_State enable { get; set; }

        public ClMaxiCode()
        {
            enable = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.MaxiCode;
        }
    }

    /// <summary>
    /// Both the symbology and code128Emulation start off.
    /// </summary>
    public class ClMicroPdf417 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public Enable_State code128Emulation { get; set; }

        public ClMicroPdf417()
        {
            enable = Enable_State.FALSE;
            code128Emulation = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.MicroPdf417;
        }
    }

    public class ClMicroQR : ClSymbology
    {
        public Enable_State enable { get; set; }

        public ClMicroQR()
        {
            enable = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.MicroQR;
        }
    }

    /// <summary>
    /// Off by default with mode ICAO_TravelDocuments; both members are fields.
    /// </summary>
    public class ClMrz : ClSymbology
    {
        public Enable_State enable;
        public MrzMode mode;

        public ClMrz()
        {
            enable = Enable_State.FALSE;
            mode = MrzMode.ICAO_TravelDocuments;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.MRZ;
        }
    }

    public class ClMsi : ClSymbology
    {
        public Enable_State enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public MsiDigitOption checkDigitOption { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        /// <summary>
        /// The defaults pair MsiDigitOption.OneDigit with DoubleModulo_10 and do not transmit the
        /// check digit. The option and the algorithm are independent values, and nothing here
        /// checks that a chosen pair fits together.
        /// </summary>
        public DigitAlgorithm checkDigitAlgorithm { get; set; }

        public ClMsi()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
            checkDigitOption = MsiDigitOption.OneDigit;
            transmitCheckDigit = Enable_State.FALSE;
            checkDigitAlgorithm = DigitAlgorithm.DoubleModulo_10;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.MSI;
        }
    }

    /// <summary>
    /// Reader feedback settings that stand outside the symbology, preference and output
    /// hierarchies, so the class has no GetType() tag. Defaults are reader beep Default, timeout
    /// beep Mute, vibrator off with vibrationCounter 1, and ledDuration 0.
    /// </summary>
    public class ClNotification
    {
        public BeepType ReaderBeep;
        public Enable_State enableVibrator;
        public int vibrationCounter;
        public int ledDuration;
        public BeepType TimeoutBeep;

        public ClNotification()
        {
            ReaderBeep = BeepType.Default;
            enableVibrator = Enable_State.FALSE;
            vibrationCounter = 1;
            ledDuration = 0;
            TimeoutBeep = BeepType.Mute;
        }
    }

    public class ClOutputCopyPaste : ClDataOutput
    {
        /// <summary>
        /// The only copy-paste output setting, starting FALSE.
        /// </summary>
        public Enable_State enableCopyOnly;

        public ClOutputCopyPaste()
        {
            enableCopyOnly = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClDataOutputType GetType()
        {
            return ClDataOutputType.CopyPaste;
        }
    }

    public class ClOutputGeneral : ClDataOutput
    {
        public OutputEnterWay autoEnterWay;
        public OutputEnterChar autoEnterChar;
        public Enable_State showCodeType;
        public Enable_State showCodeLen;
        public string szPrefixCode;
        public string szSuffixCode;
        public char useDelim;
        public string szCharsetName;
        public Enable_State clearPreviousData;

        /// <summary>
        /// Auto-enter defaults to SuffixData with the Return character, and code type, code length
        /// and clearPreviousData start off. Prefix and suffix start as empty strings and
        /// szCharsetName as "utf-8"; that name is only a string, so an unknown charset is not
        /// detected here. useDelim starts as '\0', the default value of char.
        /// </summary>
        public ClOutputGeneral()
        {
            autoEnterWay = OutputEnterWay.SuffixData;
            autoEnterChar = OutputEnterChar.Return;
            showCodeType = Enable_State.FALSE;
            showCodeLen = Enable_State.FALSE;
            szPrefixCode = "";
            szSuffixCode = "";
            useDelim = '\0';
            szCharsetName = "utf-8";
            clearPreviousData = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClDataOutputType GetType()
        {
            return ClDataOutputType.General;
        }
    }

    public class ClOutputInputMethod : ClDataOutput
    {
        public int timeoutBetweenInputMethod;

        public ClOutputInputMethod()
        {
            timeoutBetweenInputMethod = 0;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClDataOutputType GetType()
        {
            return ClDataOutputType.InputMethod;
        }
    }

    public class ClOutputIntent : ClDataOutput
    {
        public string szCustomIntentAction;
        public string szCustomIntentDecodeData;
        public Enable_State enableIntentviaStartActivity;
        public string szStartActivityPackageName;
        public string szStartActivityClassName;

        /// <summary>
        /// Every string starts as string.Empty, never null, and enableIntentviaStartActivity starts
        /// FALSE.
        /// </summary>
        public ClOutputIntent()
        {
            szCustomIntentAction = string.Empty;
            szCustomIntentDecodeData = string.Empty;
            enableIntentviaStartActivity = Enable_State.FALSE;
            szStartActivityPackageName = string.Empty;
            szStartActivityClassName = string.Empty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClDataOutputType GetType()
        {
            return ClDataOutputType.Intent;
        }
    }

    public class ClOutputKeyEvent : ClDataOutput
    {
        public OptimizationMode keyEventOptimizationMode;
        public int keyEventCharDelay;
        public Enable_State enableSendControlCharactersasEvents;

        /// <summary>
        /// Key events default to Hardware_Keyboard optimization with keyEventCharDelay 0 and
        /// control characters not sent as events.
        /// </summary>
        public ClOutputKeyEvent()
        {
            keyEventOptimizationMode = OptimizationMode.Hardware_Keyboard;
            keyEventCharDelay = 0;
            enableSendControlCharactersasEvents = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClDataOutputType GetType()
        {
            return ClDataOutputType.KeyEvent;
        }
    }

    public class ClPdf417 : ClSymbology
    {
        public Enable_State enable { get; set; }

        public ClPdf417()
        {
            enable = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Pdf417;
        }
    }

    /// <summary>
    /// Declared without an access modifier, so ClPlessey is internal to its assembly while most
    /// symbology classes here are public. ClTelepen is the other internal one.
    /// </summary>
    class ClPlessey : ClSymbology
    {
        public Enable_State enable { get; set; }
        public Enable_State unconventionalStop { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public Enable_State convertUKPlessey { get; set; }

        public ClPlessey()
        {
            enable = Enable_State.FALSE;
            unconventionalStop = Enable_State.FALSE;
            transmitCheckDigit = Enable_State.FALSE;
            length1 = 4;
            length2 = 55;
            // convertUKPlessey starts as Enable_State.NotSupport, a third state beside TRUE and
            // FALSE. Every other Enable_State default here is TRUE or FALSE.
            convertUKPlessey = Enable_State.NotSupport;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Plessey;
        }
    }

    public class ClPreferenceAim : ClUserPreference
    {
        public Enable_State decodingAimingPattern { get; set; }
        public AimingPowerLevel decodingAimingPowerLevel { get; set; }
        public int timeoutAimMode { get; set; }
        public Enable_State pickListMode { get; set; }


        /// <summary>
        /// The aiming defaults are pattern on, power level Ten, timeoutAimMode 3000 and pick-list
        /// mode off. The timeout is an unchecked int.
        /// </summary>
        public ClPreferenceAim()
        {
            decodingAimingPowerLevel = AimingPowerLevel.Ten;
            decodingAimingPattern = Enable_State.TRUE;
            timeoutAimMode = 3000;
            pickListMode = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClUserPreferenceType GetType()
        {
            return ClUserPreferenceType.Aim;
        }
    }

    public class ClPreferenceGeneral : ClUserPreference
    {
        public int laserOnTime { get; set; }
        public TransmitCodeIDType transmitCodeIdChar { get; set; }
        public TriggerType triggerMode { get; set; }
        public int addonSecurityLevel { get; set; }
        public SecurityLevel quietZoneLevel1D { get; set; }
        public Enable_State displayMode { get; set; }
        public InverseType negativeBarcodes { get; set; }
        public RedundancyLevel redundancyLevel { get; set; }
        public SecurityLevel securityLevel { get; set; }
        public InterCharacterGapSize interCharGapSize { get; set; }

        /// <summary>
        /// Nine of the ten settings are seeded. interCharGapSize is not, so it holds the
        /// InterCharacterGapSize value 0, whether or not a member is declared with it.
        /// securityLevel starts at Zero while quietZoneLevel1D starts at One, both from the
        /// SecurityLevel enum.
        /// </summary>
        public ClPreferenceGeneral()
        {
            laserOnTime = 3000;
            transmitCodeIdChar = TransmitCodeIDType.None;
            triggerMode = TriggerType.LevelMode;
            addonSecurityLevel = 10;
            displayMode = Enable_State.FALSE;
            negativeBarcodes = InverseType.RegularOnly;
            redundancyLevel = RedundancyLevel.One;
            securityLevel = SecurityLevel.Zero;
            quietZoneLevel1D = SecurityLevel.One;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClUserPreferenceType GetType()
        {
            return ClUserPreferenceType.General;
        }
    }

    public class ClPreferenceIllumination : ClUserPreference
    {
        public Enable_State decodingIllumination { get; set; }
        public IlluminationPowerLevel decodingIlluminationPowerLevel { get; set; }

        /// <summary>
        /// Illumination is on by default at power level Ten.
        /// </summary>
        public ClPreferenceIllumination()
        {
            decodingIllumination = Enable_State.TRUE;
            decodingIlluminationPowerLevel = IlluminationPowerLevel.Ten;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClUserPreferenceType GetType()
        {
            return ClUserPreferenceType.Illumination;
        }
    }

    public class ClPreferenceMultiDecode : ClUserPreference
    {
        public Enable_State multiDecodeMode { get; set; }
        public Enable_State multiDecodeFullRead { get; set; }
        public int multiDecodeNumber { get; set; }

        /// <summary>
        /// Multi-decode mode starts off, with full read on and multiDecodeNumber 1.
        /// </summary>
        public ClPreferenceMultiDecode()
        {
            multiDecodeMode = Enable_State.FALSE;
            multiDecodeFullRead = Enable_State.TRUE;
            multiDecodeNumber = 1;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClUserPreferenceType GetType()
        {
            return ClUserPreferenceType.MultiDecode;
        }
    }

    public class ClQRCode : ClSymbology
    {
        public Enable_State enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool enableApplicationIdentifier { get; set; }
        public string applicationIdentifierMark1 { get; set; }
        public string applicationIdentifierMark2 { get; set; }

        /// <summary>
        /// Only three members are seeded: enable TRUE, length1 1 and length2 7089, a wider default
        /// pair than the 4 and 55 used elsewhere. enableApplicationIdentifier is a bool, not an
        /// Enable_State, and starts false. Both mark strings start null.
        /// </summary>
        public ClQRCode()
        {
            enable = Enable_State.TRUE;
            length1 = 1;
            length2 = 7089;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.QRCode;
        }
    }

    /// <summary>
    /// Password and lock flags for reader settings, standing outside the tagged hierarchies. Only
    /// Password is seeded, as string.Empty, and every Lock flag keeps the bool default false.
    /// </summary>
    public class ClReaderSecurity
    {
        public string Password { get; set; }
        public bool LockPreference { get; set; }
        public bool LockDataOutput { get; set; }
        public bool LockEnable { get; set; }
        public bool LockNotification { get; set; }
        public bool Lock1DSymbology { get; set; }
        public bool Lock2DSymbology { get; set; }
        public bool LockImport { get; set; }
        public bool LockExport { get; set; }
        public bool LockReset { get; set; }
        public bool LockNew { get; set; }
        public bool LockCopy { get; set; }
        public bool LockDelete { get; set; }
        public bool LockDataFormatting { get; set; }

        public ClReaderSecurity()
        {
            Password = string.Empty;
        }
    }

    /// <summary>
    /// Base for every symbology class. Declaring GetType() with a ClSymbologyType return hides
    /// object.GetType(), and making it abstract forces each subclass to return its own tag.
    /// </summary>
    public abstract class ClSymbology
    {
        public abstract ClSymbologyType GetType();
    }

    /// <summary>
    /// Internal like ClPlessey. It is off by default, with ASCII format, AIM encoding and lengths 4
    /// and 55.
    /// </summary>
    class ClTelepen : ClSymbology
    {
        public Enable_State enable { get; set; }
        public TelepenFormat format { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public TelepenEncoding encoding { get; set; }

        public ClTelepen()
        {
            enable = Enable_State.FALSE;
            format = TelepenFormat.ASCII;
            length1 = 4;
            length2 = 55;
            encoding = TelepenEncoding.AIM;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Telepen;
        }
    }

    /// <summary>
    /// Off by default.
    /// </summary>
    public class ClTripoticCode39 : ClSymbology
    {
        public Enable_State enable { get; set; }

        public ClTripoticCode39()
        {
            enable = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.TripoticCode39;
        }
    }

    /// <summary>
    /// Both the symbology and check-digit transmission start on; the members are fields.
    /// </summary>
    public class ClUKPostal : ClSymbology
    {
        public Enable_State enable;
        public Enable_State transmitCheckDigit;

        public ClUKPostal()
        {
            enable = Enable_State.TRUE;
            transmitCheckDigit = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.UKPostal;
        }
    }

    /// <summary>
    /// The defaults ignore both add-on sizes, transmit the check digit, use SysNumOnly for the
    /// system-number preamble and leave EAN-13 conversion off.
    /// </summary>
    public class ClUpcA : ClSymbology
    {
        public Enable_State enable { get; set; }
        public AddonsType addon2 { get; set; }
        public AddonsType addon5 { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public Preamble transmitSystemNumber { get; set; }
        public Enable_State convertToEan13 { get; set; }

        public ClUpcA()
        {
            enable = Enable_State.TRUE;
            addon2 = AddonsType.IgnoresAddons;
            addon5 = AddonsType.IgnoresAddons;
            transmitCheckDigit = Enable_State.TRUE;
            transmitSystemNumber = Preamble.SysNumOnly;
            convertToEan13 = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.UpcA;
        }
    }

    public class ClUpcE : ClSymbology
    {
        public Enable_State enable { get; set; }
        public AddonsType addon2 { get; set; }
        public AddonsType addon5 { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public Preamble transmitSystemNumber { get; set; }
        public Enable_State convertToUpcA { get; set; }
        /// <summary>
        /// selectionSystemNumber exists only on ClUpcE and starts at -1; ClUpcE1 has no
        /// counterpart.
        /// </summary>
        public int selectionSystemNumber { get; set; }

        public ClUpcE()
        {
            enable = Enable_State.TRUE;
            addon2 = AddonsType.IgnoresAddons;
            addon5 = AddonsType.IgnoresAddons;
            transmitCheckDigit = Enable_State.TRUE;
            transmitSystemNumber = Preamble.SysNumOnly;
            convertToUpcA = Enable_State.FALSE;
            selectionSystemNumber = -1;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.UpcE;
        }
    }

    /// <summary>
    /// Has the same members and defaults as ClUpcE minus selectionSystemNumber, except that enable
    /// starts FALSE where ClUpcA and ClUpcE start TRUE.
    /// </summary>
    public class ClUpcE1 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public AddonsType addon2 { get; set; }
        public AddonsType addon5 { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public Preamble transmitSystemNumber { get; set; }
        public Enable_State convertToUpcA { get; set; }

        public ClUpcE1()
        {
            enable = Enable_State.FALSE;
            addon2 = AddonsType.IgnoresAddons;
            addon5 = AddonsType.IgnoresAddons;
            transmitCheckDigit = Enable_State.TRUE;
            transmitSystemNumber = Preamble.SysNumOnly;
            convertToUpcA = Enable_State.FALSE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.UpcE1;
        }
    }

    /// <summary>
    /// Enabled by default; enable is a field.
    /// </summary>
    public class ClUPUFICSPostal : ClSymbology
    {
        public Enable_State enable;

        public ClUPUFICSPostal()
        {
            enable = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.UPUFICSPostal;
        }
    }

    /// <summary>
    /// Base for the preference classes. Its abstract GetType() hides object.GetType() and returns a
    /// ClUserPreferenceType tag.
    /// </summary>
    public abstract class ClUserPreference
    {
        public abstract ClUserPreferenceType GetType();
    }

    public class ClUSPostal : ClSymbology
    {
        /// <summary>
        /// There is no single enable flag: Planet and Postnet are switched separately. Both start
        /// on, along with check-digit transmission.
        /// </summary>
        public Enable_State enablePlanet;
        public Enable_State enablePostnet;
        public Enable_State transmitCheckDigit;

        public ClUSPostal()
        {
            enablePlanet = Enable_State.TRUE;
            enablePostnet = Enable_State.TRUE;
            transmitCheckDigit = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.USPostal;
        }
    }

    /// <summary>
    /// Enabled by default; enable is a field.
    /// </summary>
    public class ClUSPSPostal : ClSymbology
    {
        public Enable_State enable;

        public ClUSPSPostal()
        {
            enable = Enable_State.TRUE;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.USPSPostal;
        }
    }
}
