using System;
using System.Text;

namespace ADCtoBarcode
{
    /// <summary>
    /// Each identifier packs its place into a 32-bit value: the top byte is the settings group, the
    /// next byte the subgroup, and the low 16 bits the item inside it. For example,
    /// READER_LASERONTIME = 0x04010001 is group 0x04, subgroup 0x01, item 1. Configuration barcodes
    /// are encoded with these numbers, so an existing value must never be renumbered or reused for
    /// another setting, or barcodes already printed would set the wrong option. The fields are
    /// long, but every value shown stays below MAX_ID (0x20000000), so each one also fits in a
    /// signed 32-bit integer.
    /// </summary>
    public class ADCUniqueIdentifier
    {
        /// <summary>
        /// Update URL
        /// </summary>
        public const long ADC_UPDATE_URL = 0x00000001;

        /// <summary>
        /// Set ADC To OTA Update
        /// </summary>
        public const long ADC_OTA_UPDATE = 0x00000002;

        /// <summary>
        /// Set SW Versoin
        /// </summary>
        public const long ADC_SW_VERSION = 0x00000003;

        /// <summary>
        /// Set Partition Update
        /// </summary>
        public const long ADC_PARTITION_UPDATE = 0x00000004;

        /// <summary>
        /// Set Project Model
        /// </summary>
        public const long ADC_PROJECT_MODEL = 0x00000005;

        /// <summary>
        /// Set Device Reboot
        /// </summary>
        public const long ADC_DEVICE_REBOOT = 0x00000006;

        /// <summary>
        /// Set Factory Reset
        /// </summary>
        public const long ADC_FACTORY_RESET = 0x00000007;

        /// <summary>
        /// Set Reader Profile Reset
        /// </summary>
        public const long ADC_READER_PROFILE_RESET = 0x00000008;

        /// <summary>
        /// Set Custom ID
        /// </summary>
        public const long ADC_CUSTOM_ID = 0x00000009;

        /// <summary>
        /// Set Model Check
        /// </summary>
        public const long ADC_MODEL_CHECK = 0x0000000A;

        /// <summary>
        /// Set Reset Timeout
        /// </summary>
        public const long ADC_RESET_TIMEOUT = 0x0000000B;

        /// <summary>
        /// Skip Setup Wizard
        /// </summary>
        public const long ADC_SKIP_SETUP = 0x00010001;

        /// <summary>
        /// Deploy Zip File
        /// </summary>
        public const long ADC_DEPLOY_ZIP_FILE = 0x00010002;

        /// <summary>
        /// Set MDM Name
        /// </summary>
        public const long ADC_MDM_NAME = 0x00010003;

        /// <summary>
        /// Skip Encryption
        /// </summary>
        public const long ADC_SKIP_ENCRYPTION = 0x00010004;

        /// <summary>
        /// Set Enroll Server Address
        /// </summary>
        public const long ADC_ENROLLMENT_SERVERADDRESS = 0x00010005;

        /// <summary>
        /// Set Extended Defintion
        /// </summary>
        public const long ADC_EXTENDED_DEFINITION = 0x00010006;

        /// <summary>
        /// Enable System Apps
        /// </summary>
        public const long ADC_ENABLE_SYSTEM_APPS = 0x00010007;

        /// <summary>
        /// Enable Debug Mode
        /// </summary>
        public const long ADC_ENABLE_DEBUG_MODE = 0x00010008;

        /// <summary>
        /// Unlock App
        /// </summary>
        public const long ADC_UNLOCK_APP = 0x00020001;

        /// <summary>
        /// Unlock Region
        /// </summary>
        public const long ADC_UNLOCK_REGION = 0x00020002;

        /// <summary>
        /// Assign Region
        /// </summary>
        public const long ADC_ASSIGN_REGION = 0x00020003;

        /// <summary>
        /// File Name
        /// </summary>
        public const long TRANSFER_FILENAME = 0x01000001;

        /// <summary>
        /// Source Path
        /// </summary>
        public const long TRANSFER_SOURCEPATH = 0x01000002;

        /// <summary>
        /// Destination Path
        /// </summary>
        public const long TRANSFER_DESTINATIONPATH = 0x01000003;

        /// <summary>
        /// Local Path
        /// </summary>
        public const long TRANSFER_LOCALPATH = 0x01000004;

        /// <summary>
        /// Extension
        /// </summary>
        public const long TRANSFER_EXTENSION = 0x01000005;

        /// <summary>
        /// File Name
        /// </summary>
        public const long INSTALLATION_FILENAME = 0x02000001;

        /// <summary>
        /// File Path
        /// </summary>
        public const long INSTALLATION_FILEPATH = 0x02000002;

        /// <summary>
        /// Local Path
        /// </summary>
        public const long INSTALLATION_LOCALPATH = 0x02000003;

        /// <summary>
        /// Number of Profiles
        /// </summary>
        public const long AUTORUN_NUMBER = 0x03000001;

        /// <summary>
        /// File Name
        /// </summary>
        public const long AUTORUN_FILENAME = 0x03000002;

        /// <summary>
        /// File Path
        /// </summary>
        public const long AUTORUN_FILEPATH = 0x03000003;

        /// <summary>
        /// Run Type
        /// </summary>
        public const long AUTORUN_RUNTYPE = 0x03000004;

        /// <summary>
        /// Run Once
        /// </summary>
        public const long AUTORUN_RUNONCE = 0x03000005;

        /// <summary>
        /// Run Continuously
        /// </summary>
        public const long AUTORUN_RUNCONTION = 0x03000006;

        /// <summary>
        /// Run Time
        /// </summary>
        public const long AUTORUN_RUNTIME = 0x03000007;

        /// <summary>
        /// Delay Between Apps
        /// </summary>
        public const long AUTORUN_DELAY = 0x03010001;

        /// <summary>
        /// Prefix index 
        /// </summary>
        public const long READER_PREFIXINDEX = 0x04000001;

        /// <summary>
        /// Suffix index 
        /// </summary>
        public const long READER_SUFFIXINDEX = 0x04000002;

        /// <summary>
        /// GS1-128 index 
        /// </summary>
        public const long READER_GS1128INDEX = 0x04000003;

        /// <summary>
        /// GS1-DataBar index 
        /// </summary>
        public const long READER_GS1DATABARINDEX = 0x04000004;

        /// <summary>
        /// Datamatrix index 
        /// </summary>
        public const long READER_DATAMATRIXINDEX = 0x04000005;

        /// <summary>
        /// Password
        /// </summary>
        public const long READER_PASSWORD = 0x04000006;

        /// <summary>
        /// Lock Preference
        /// </summary>
        public const long READER_LOCKPREFERENCE = 0x04000007;

        /// <summary>
        /// Lock Data Output
        /// </summary>
        public const long READER_LOCKDATAOUTPUT = 0x04000008;

        /// <summary>
        /// Lock Reader Enable/Disable
        /// </summary>
        public const long READER_LOCKENABLE = 0x04000009;

        /// <summary>
        /// Lock Notification
        /// </summary>
        public const long READER_LOCKNOTIFICATION = 0x0400000A;

        /// <summary>
        /// Lock 1D Symbology
        /// </summary>
        public const long READER_LOCK1DSYMBOLOGY = 0x0400000B;

        /// <summary>
        /// Lock 2D Symbology
        /// </summary>
        public const long READER_LOCK2DSYMBOLOGY = 0x0400000C;

        /// <summary>
        /// Lock Import
        /// </summary>
        public const long READER_LOCKIMPORT = 0x0400000D;

        /// <summary>
        /// Lock Export
        /// </summary>
        public const long READER_LOCKEXPORT = 0x0400000E;

        /// <summary>
        /// Lock Reset
        /// </summary>
        public const long READER_LOCKRESET = 0x0400000F;

        /// <summary>
        /// Lock Aim
        /// </summary>
        public const long READER_LOCKAIM = 0x04000010;

        /// <summary>
        /// Lock New
        /// </summary>
        public const long READER_LOCKNEW = 0x04000011;

        /// <summary>
        /// Lock Copy
        /// </summary>
        public const long READER_LOCKCOPY = 0x04000012;

        /// <summary>
        /// Lock Delete
        /// </summary>
        public const long READER_LOCKDELETE = 0x04000013;

        /// <summary>
        /// Lock Data Formatting
        /// </summary>
        public const long READER_LOCKDATAFORMATTING = 0x04000014;

        /// <summary>
        /// Profile Name
        /// </summary>
        public const long READER_PROFILENAME = 0x040000A0;

        /// <summary>
        /// Package Name
        /// </summary>
        public const long READER_PACKAGENAME = 0x040000A1;

        /// <summary>
        /// Profile Enable
        /// </summary>
        public const long READER_PROFILEENABLE = 0x040000A2;

        /// <summary>
        /// Decoding Laser On Time
        /// </summary>
        public const long READER_LASERONTIME = 0x04010001;

        /// <summary>
        /// Redundancy Level
        /// </summary>
        public const long READER_REDUNDANCYLEVEL = 0x04010002;

        /// <summary>
        /// Security Level
        /// </summary>
        public const long READER_SECURITYLEVEL = 0x04010003;

        /// <summary>
        /// Trigger Mode
        /// </summary>
        public const long READER_TRIGGERMODE = 0x04010004;

        /// <summary>
        /// Timeout Presentation Mode
        /// </summary>
        public const long READER_TIMEOUTPRESENTATIONMODE = 0x04010005;

        /// <summary>
        /// Scan Angle
        /// </summary>
        public const long READER_SCANANGLE = 0x04010006;

        /// <summary>
        /// Timeout between Same Symbol
        /// </summary>
        public const long READER_TIMEOUTBETWEENSAMESYMBOL = 0x04010007;

        /// <summary>
        /// Picklist Mode
        /// </summary>
        public const long READER_PICKLISTMODE = 0x04010008;

        /// <summary>
        /// Display Mode
        /// </summary>
        public const long READER_DISPLAYMODE = 0x04010009;

        /// <summary>
        /// Decoding Aiming Pattern
        /// </summary>
        public const long READER_DECODINGAIMINGPATTERN = 0x0401000A;

        /// <summary>
        /// Decoding Illumination
        /// </summary>
        public const long READER_DECODINGILLUMINATION = 0x0401000B;

        /// <summary>
        /// Transmit Code ID Character
        /// </summary>
        public const long READER_TRANSMITCODEIDCHAR = 0x0401000C;

        /// <summary>
        /// InterCharGapSize
        /// </summary>
        public const long READER_INTERCHARGAPSIZE = 0x0401000D;

        /// <summary>
        /// Negative Barcodes
        /// </summary>
        public const long READER_NEGATIVEBARCODES = 0x0401000E;

        /// <summary>
        /// Add-On Security Level
        /// </summary>
        public const long READER_ADDONSECURITYLEVEL = 0x0401000F;

        /// <summary>
        /// Decoding Illumination Power Level
        /// </summary>
        public const long READER_DECODINGILLUMINATIONPOWERLEVEL = 0x04010010;

        /// <summary>
        /// Aimer Mode
        /// </summary>
        public const long READER_AIMERMODE = 0x04010011;

        /// <summary>
        /// Center Decoding
        /// </summary>
        public const long READER_CENTERDECODING = 0x04010012;

        /// <summary>
        /// Center Decoding Tolerance
        /// </summary>
        public const long READER_CENTERDECODINGTOLERANCE = 0x04010013;

        /// <summary>
        /// Trigger Presentation Mode
        /// </summary>
        public const long READER_TRIGGERPRESENTATIONMODE = 0x04010014;

        /// <summary>
        /// Reader Aimer Time mode
        /// </summary>
        public const long READER_AIMERMODE_TIMEOUT = 0x04010015;

        /// <summary>
        /// Sensitivity Level
        /// </summary>
        public const long READER_SENSITIVITYLEVEL = 0x04010016;

        /// <summary>
        /// Subgroup 0x0401 continues past READER_SENSITIVITYLEVEL (item 0x16) in unbroken order. A
        /// new decoding option therefore takes the next free item after 0x1E rather than filling a
        /// gap.
        /// </summary>
        public const long READER_DPMMODE = 0x04010017;

        /// <summary>
        /// Item 0x18 in the decoding subgroup; the items around it run consecutively from 0x17 to
        /// 0x1E.
        /// </summary>
        public const long READER_DECODING_AIMING_POWERLEVEL = 0x04010018;

        /// <summary>
        /// The multi-decode settings take three adjacent items, 0x19 to 0x1B, so a reader can treat
        /// them as one run.
        /// </summary>
        public const long READER_MULTI_DECODE_MODE = 0x04010019;

        /// <summary>
        /// Item 0x1A sits between the multi-decode mode (0x19) and the count (0x1B).
        /// </summary>
        public const long READER_MULTI_DECODE_FULLREAD = 0x0401001A;

        /// <summary>
        /// Item 0x1B is the last of the three multi-decode items.
        /// </summary>
        public const long READER_MULTI_DECODE_NUMBER = 0x0401001B;

        /// <summary>
        /// Item 0x1C in subgroup 0x0401. The identifier keeps its spelling as written, because only
        /// the number is encoded.
        /// </summary>
        public const long READER_QUITEZONE_LEVEL1D = 0x0401001C;

        /// <summary>
        /// Item 0x1D in the decoding subgroup.
        /// </summary>
        public const long READER_ENABLE_PREVIEW = 0x0401001D;

        /// <summary>
        /// Item 0x1E, the highest item shown in subgroup 0x0401.
        /// </summary>
        public const long READER_DECODING_FLASHLIGHT = 0x0401001E;

        /// <summary>
        /// Reader Keyboard Emulation
        /// </summary>
        public const long READER_ENABLEKEYBOARDEMULATION = 0x04020001;

        /// <summary>
        /// Reader Auto Enter way
        /// </summary>
        public const long READER_AUTOENTERWAY = 0x04020002;

        /// <summary>
        /// Reader Auto Enter character
        /// </summary>
        public const long READER_AUTOENTERCHAR = 0x04020003;

        /// <summary>
        /// Show code type
        /// </summary>
        public const long READER_SHOWCODETYPE = 0x04020004;

        /// <summary>
        /// Show code length
        /// </summary>
        public const long READER_SHOWCODELEN = 0x04020005;

        /// <summary>
        /// Reader Auto Prefix
        /// </summary>
        public const long READER_SZPREFIXCODE = 0x04020006;

        /// <summary>
        /// Reader Auto Suffix
        /// </summary>
        public const long READER_SZSUFFIXCODE = 0x04020007;

        /// <summary>
        /// Reader Use Delim
        /// </summary>
        public const long READER_USEDELIM = 0x04020008;

        /// <summary>
        /// Reader ch VharSet Name
        /// </summary>
        public const long READER_SZCHARSETNAME = 0x04020009;

        /// <summary>
        /// Reader Clear Previous
        /// </summary>
        public const long READER_CLEARPREVIOUSDATA = 0x0402000A;

        /// <summary>
        /// Reader Intent Action
        /// </summary>
        public const long READER_SZCUSTOMINTENTACTION = 0x0402000B;

        /// <summary>
        /// Reader Intent Decode Data
        /// </summary>
        public const long READER_SZCUSTOMINTENTDECODEDATA = 0x0402000C;

        /// <summary>
        /// Subgroup 0x0402 holds the data-output settings. This item (0x0D) follows the custom
        /// intent items 0x0B and 0x0C without a gap.
        /// </summary>
        public const long READER_KEYEVENTCHARDELAY = 0x0402000D;

        /// <summary>
        /// Item 0x0E in the output subgroup.
        /// </summary>
        public const long READER_TIMEOUT_BETWEEN_INPUT_METHOD = 0x0402000E;

        /// <summary>
        /// Item 0x0F in the output subgroup.
        /// </summary>
        public const long READER_ENABLE_FAST_KEYEVENT = 0x0402000F;

        /// <summary>
        /// Item 0x10 in the output subgroup.
        /// </summary>
        public const long READER_KEYEVENT_OPTIMIZATION_MODE = 0x04020010;

        /// <summary>
        /// Item 0x11 in the output subgroup.
        /// </summary>
        public const long READER_ENABLE_COPYONLY = 0x04020011;

        /// <summary>
        /// Items 0x12 to 0x14 form a group: this switch comes first, and then the package and class
        /// names it uses.
        /// </summary>
        public const long READER_ENABLE_INTENTVIA_STARTACTIVITY = 0x04020012;

        /// <summary>
        /// Item 0x13, which pairs with the switch at 0x12 and the class name at 0x14.
        /// </summary>
        public const long READER_STARTACTIVITY_PACKAGENAME = 0x04020013;

        /// <summary>
        /// Item 0x14, which completes the start-activity group of three.
        /// </summary>
        public const long READER_STARTACTIVITY_CLASSNAME = 0x04020014;

        /// <summary>
        /// Item 0x15, the highest item shown in subgroup 0x0402.
        /// </summary>
        public const long READER_ENABLE_SENDCONTROL_CHARACTERSASEVENTS = 0x04020015;

        /// <summary>
        /// LED Rate
        /// </summary>
        public const long READER_LEDDURATION = 0x04030001;

        /// <summary>
        /// Vibrator Mode
        /// </summary>
        public const long READER_ENABLEVIBRATOR = 0x04030002;

        /// <summary>
        /// Vibrate Rate
        /// </summary>
        public const long READER_VIBRATIONCOUNTER = 0x04030003;

        /// <summary>
        /// Beep Code Data
        /// </summary>
        public const long READER_BEEP = 0x04030004;

        /// <summary>
        /// Subgroup 0x0403 holds the feedback settings. This item (0x05) follows the beep data at
        /// 0x04.
        /// </summary>
        public const long READER_TIMEOUT_BEEP = 0x04030005;

        /// <summary>
        /// Codabar Enable
        /// </summary>
        public const long READER_CODABAR_ENABLE = 0x04040001;

        /// <summary>
        /// Codabar Length1
        /// </summary>
        public const long READER_CODABAR_LENGTH1 = 0x04040002;

        /// <summary>
        /// Codabar Length2
        /// </summary>
        public const long READER_CODABAR_LENGTH2 = 0x04040003;

        /// <summary>
        /// Codabar Editing
        /// </summary>
        public const long READER_CODABAR_CLSIEDITING = 0x04040004;

        /// <summary>
        /// Codabar Notis Editing
        /// </summary>
        public const long READER_CODABAR_NOTISEDITINGTYPE = 0x04040005;

        /// <summary>
        /// Codabar Verify CheckDigit
        /// </summary>
        public const long READER_CODABAR_VERIFYCHECKDIGIT = 0x04040006;

        /// <summary>
        /// Codabar Transmit CheckDigit
        /// </summary>
        public const long READER_CODABAR_TRANSMITCHECKDIGIT = 0x04040007;

        /// <summary>
        /// Codabar Security Level
        /// </summary>
        public const long READER_CODABAR_SECURITYLEVEL = 0x04040008;

        /// <summary>
        /// Code11 Enable
        /// </summary>
        public const long READER_CODE11_ENABLE = 0x04040101;

        /// <summary>
        /// Code11 Length1
        /// </summary>
        public const long READER_CODE11_LENGTH1 = 0x04040102;

        /// <summary>
        /// Code11 Length2
        /// </summary>
        public const long READER_CODE11_LENGTH2 = 0x04040103;

        /// <summary>
        /// Code11 Transmit CheckDigit
        /// </summary>
        public const long READER_CODE11_TRANSMITCHECKDIGIT = 0x04040104;

        /// <summary>
        /// Code11 Number Of CheckDigit
        /// </summary>
        public const long READER_CODE11_NUMBEROFCHECKDIGITS = 0x04040105;

        /// <summary>
        /// Code11 Security Level
        /// </summary>
        public const long READER_CODE11_SECURITYLEVEL = 0x04040106;

        /// <summary>
        /// Code39 Enable
        /// </summary>
        public const long READER_CODE39_ENABLE = 0x04040201;

        /// <summary>
        /// Code39 Length1
        /// </summary>
        public const long READER_CODE39_LENGTH1 = 0x04040202;

        /// <summary>
        /// Code39 Length2
        /// </summary>
        public const long READER_CODE39_LENGTH2 = 0x04040203;

        /// <summary>
        /// Code39 Check Digit Verification
        /// </summary>
        public const long READER_CODE39_CHECKDIGITVERIFICATION = 0x04040204;

        /// <summary>
        /// Code39 Transmit Check Digit
        /// </summary>
        public const long READER_CODE39_TRANSMITCHECKDIGIT = 0x04040205;

        /// <summary>
        /// Code39 FullASCII
        /// </summary>
        public const long READER_CODE39_FULLASCII = 0x04040206;

        /// <summary>
        /// Code39 Convert To Code32
        /// </summary>
        public const long READER_CODE39_CONVERTTOCODE32 = 0x04040207;

        /// <summary>
        /// Code39 Convert To Code32 Prefix
        /// </summary>
        public const long READER_CODE39_CONVERTTOCODE32PREFIX = 0x04040208;

        /// <summary>
        /// Code39 Security Level
        /// </summary>
        public const long READER_CODE39_SECURITYLEVEL = 0x04040209;

        /// <summary>
        /// Code39 Transmit Start Stop
        /// </summary>
        public const long READER_CODE39_TRANSMITSTARTSTOP = 0x0404020A;

        /// <summary>
        /// Code39 Asterisk As DataCharacters
        /// </summary>
        public const long READER_CODE39_ASTERISKASDATACHARACTERS = 0x0404020B;

        /// <summary>
        /// Code39 Code32 TransmitCheckDigit
        /// </summary>
        public const long READER_CODE39_CODE32TRANSMITCHECKDIGIT = 0x0404020C;

        /// <summary>
        /// Code39 Reduced QuietZone
        /// </summary>
        public const long READER_CODE39_REDUCED_QUIETZONE = 0x0404020D;

        /// <summary>
        /// TriopticCode39 Enable
        /// </summary>
        public const long READER_TRIOPTICCODE39_ENABLE = 0x04040301;

        /// <summary>
        /// Korean3OF5 Enable
        /// </summary>
        public const long READER_KOREAN3OF5_ENABLE = 0x04040401;

        /// <summary>
        /// Code93 Enable
        /// </summary>
        public const long READER_CODE93_ENABLE = 0x04040501;

        /// <summary>
        /// Code93 Length1
        /// </summary>
        public const long READER_CODE93_LENGTH1 = 0x04040502;

        /// <summary>
        /// Code93 Length2
        /// </summary>
        public const long READER_CODE93_LENGTH2 = 0x04040503;

        /// <summary>
        /// Code128 Enable
        /// </summary>
        public const long READER_CODE128_ENABLE = 0x04040601;

        /// <summary>
        /// Code128 Security Level
        /// </summary>
        public const long READER_CODE128_SECURITYLEVEL = 0x04040602;

        /// <summary>
        /// Code128 Length1
        /// </summary>
        public const long READER_CODE128_LENGTH1 = 0x04040603;

        /// <summary>
        /// Code128 Length2
        /// </summary>
        public const long READER_CODE128_LENGTH2 = 0x04040604;

        /// <summary>
        /// GS1 128 Enable
        /// </summary>
        public const long READER_GS1128_ENABLE = 0x04040701;

        /// <summary>
        /// GS1 128 Field Separator
        /// </summary>
        public const long READER_GS1128_FIELDSEPARATOR = 0x04040702;

        /// <summary>
        /// GS1 128 Enable Application Identifier
        /// </summary>
        public const long READER_GS1128_ENABLEAPPLICATIONIDENTIFIER = 0x04040703;

        /// <summary>
        /// GS1 128 Application Identifier Mark1
        /// </summary>
        public const long READER_GS1128_APPLICATIONIDENTIFIERMARK1 = 0x04040704;

        /// <summary>
        /// GS1 128 Application Identifier Mark2
        /// </summary>
        public const long READER_GS1128_APPLICATIONIDENTIFIERMARK2 = 0x04040705;

        /// <summary>
        /// ISBT128 Enable
        /// </summary>
        public const long READER_ISBT128_ENABLE = 0x04040801;

        /// <summary>
        /// ISBT128 Concatenation
        /// </summary>
        public const long READER_ISBT128_CONCATENATION = 0x04040802;

        /// <summary>
        /// ISBT128 Concatenation Redundancy
        /// </summary>
        public const long READER_ISBT128_CONCATENATIONREDUNDANCY = 0x04040803;

        /// <summary>
        /// Chinese2OF5 Enable
        /// </summary>
        public const long READER_CHINESE2OF5_ENABLE = 0x04040901;

        /// <summary>
        /// Chinese2OF5 Length1
        /// </summary>
        public const long READER_CHINESE2OF5_LENGTH1 = 0x04040902;

        /// <summary>
        /// Chinese2OF5 Length2
        /// </summary>
        public const long READER_CHINESE2OF5_LENGTH2 = 0x04040903;

        /// <summary>
        /// Industrial2OF5 Enable
        /// </summary>
        public const long READER_INDUSTRIAL2OF5_ENABLE = 0x04040A01;

        /// <summary>
        /// Industrial2OF5 Length1
        /// </summary>
        public const long READER_INDUSTRIAL2OF5_LENGTH1 = 0x04040A02;

        /// <summary>
        /// Industrial2OF5 Length2
        /// </summary>
        public const long READER_INDUSTRIAL2OF5_LENGTH2 = 0x04040A03;

        /// <summary>
        /// Industrial2OF5 Start Stop Selection
        /// </summary>
        public const long READER_INDUSTRIAL2OF5_STARTSTOPSELECTION = 0x04040A04;

        /// <summary>
        /// Industrial2OF5 Verify CheckDigit
        /// </summary>
        public const long READER_INDUSTRIAL2OF5_VERIFYCHECKDIGIT = 0x04040A05;

        /// <summary>
        /// Industrial2OF5 Transmit CheckDigit
        /// </summary>
        public const long READER_INDUSTRIAL2OF5_TRANSMITCHECKDIGIT = 0x04040A06;

        /// <summary>
        /// Interleaved2OF5 Enable
        /// </summary>
        public const long READER_INTERLEAVED2OF5_ENABLE = 0x04040B01;

        /// <summary>
        /// Interleaved2OF5 Length1
        /// </summary>
        public const long READER_INTERLEAVED2OF5_LENGTH1 = 0x04040B02;

        /// <summary>
        /// Interleaved2OF5 Length2
        /// </summary>
        public const long READER_INTERLEAVED2OF5_LENGTH2 = 0x04040B03;

        /// <summary>
        /// Interleaved2OF5 CheckDigit Verification
        /// </summary>
        public const long READER_INTERLEAVED2OF5_CHECKDIGITVERIFICATION = 0x04040B04;

        /// <summary>
        /// Interleaved2OF5 Transmit CheckDigit
        /// </summary>
        public const long READER_INTERLEAVED2OF5_TRANSMITCHECKDIGIT = 0x04040B05;

        /// <summary>
        /// Interleaved2OF5 Convert To EAN13
        /// </summary>
        public const long READER_INTERLEAVED2OF5_CONVERTTOEAN13 = 0x04040B06;

        /// <summary>
        /// Interleaved2OF5 Security Level
        /// </summary>
        public const long READER_INTERLEAVED2OF5_SECURITYLEVEL = 0x04040B07;

        /// <summary>
        /// Interleaved2OF5 Start Stop Selection
        /// </summary>
        public const long READER_INTERLEAVED2OF5_STARTSTOPSELECTION = 0x04040B08;

        /// <summary>
        /// Matrix2OF5 Enable
        /// </summary>
        public const long READER_MATRIX2OF5_ENABLE = 0x04040C01;

        /// <summary>
        /// Matrix2OF5 Length1
        /// </summary>
        public const long READER_MATRIX2OF5_LENGTH1 = 0x04040C02;

        /// <summary>
        /// Matrix2OF5 Length2
        /// </summary>
        public const long READER_MATRIX2OF5_LENGTH2 = 0x04040C03;

        /// <summary>
        /// Matrix2OF5 Redundancy
        /// </summary>
        public const long READER_MATRIX2OF5_REDUNDANCY = 0x04040C04;

        /// <summary>
        /// Matrix2OF5 CheckDigit Verification
        /// </summary>
        public const long READER_MATRIX2OF5_CHECKDIGITVERIFICATION = 0x04040C05;

        /// <summary>
        /// Matrix2OF5 Transmit CheckDigit
        /// </summary>
        public const long READER_MATRIX2OF5_TRANSMITCHECKDIGIT = 0x04040C06;

        /// <summary>
        /// Matrix2OF5 Start Stop Selection
        /// </summary>
        public const long READER_MATRIX2OF5_STARTSTOPSELECTION = 0x04040C07;

        /// <summary>
        /// UCCCoupon Enable
        /// </summary>
        public const long READER_UCCCOUPON_ENABLE = 0x04040D01;

        /// <summary>
        /// UCCCoupon Coupon Report
        /// </summary>
        public const long READER_UCCCOUPON_COUPONREPORT = 0x04040D02;

        /// <summary>
        /// GS1DataBar14 Enable
        /// </summary>
        public const long READER_GS1DATABAR14_ENABLE = 0x04040E01;

        /// <summary>
        /// GS1DataBar14 Convert To UPC/EAN
        /// </summary>
        public const long READER_GS1DATABAR14_CONVERTTOUPCEAN = 0x04040E02;

        /// <summary>
        /// GS1DataBar14 Security Level
        /// </summary>
        public const long READER_GS1DATABAR14_SECURITYLEVEL = 0x04040E03;

        /// <summary>
        /// GS1DataBar14 Selection CodeId
        /// </summary>
        public const long READER_GS1DATABAR14_SELECTIONCODEID = 0x04040E04;

        /// <summary>
        /// GS1DataBar14 Transmit CheckDigit
        /// </summary>
        public const long READER_GS1DATABAR14_TRANSMITCHECKDIGIT = 0x04040E05;

        /// <summary>
        /// GS1DataBar14 Transmit Application ID
        /// </summary>
        public const long READER_GS1DATABAR14_TRANSMITAPPLICATIONID = 0x04040E06;

        /// <summary>
        /// GS1DataBarLimited Enable
        /// </summary>
        public const long READER_GS1DATABARLIMITED_ENABLE = 0x04040F01;

        /// <summary>
        /// GS1DataBarLimited Convert To UPC/EAN
        /// </summary>
        public const long READER_GS1DATABARLIMITED_CONVERTTOUPCEAN = 0x04040F02;

        /// <summary>
        /// GS1DataBarLimited Security Level
        /// </summary>
        public const long READER_GS1DATABARLIMITED_SECURITYLEVEL = 0x04040F03;

        /// <summary>
        /// GS1DataBarLimited Selection CodeId
        /// </summary>
        public const long READER_GS1DATABARLIMITED_SELECTIONCODEID = 0x04040F04;

        /// <summary>
        /// GS1DataBarLimited Transmit CheckDigit
        /// </summary>
        public const long READER_GS1DATABARLIMITED_TRANSMITCHECKDIGIT = 0x04040F05;

        /// <summary>
        /// GS1DataBarLimited Transmit Application ID
        /// </summary>
        public const long READER_GS1DATABARLIMITED_TRANSMITAPPLICATIONID = 0x04040F06;

        /// <summary>
        /// GS1DataBarExpanded Enable
        /// </summary>
        public const long READER_GS1DATABAREXPANDED_ENABLE = 0x04041001;

        /// <summary>
        /// GS1DataBarExpanded Field Separator
        /// </summary>
        public const long READER_GS1DATABAREXPANDED_FIELDSEPARATOR = 0x04041002;

        /// <summary>
        /// GS1DataBarExpanded Security Level
        /// </summary>
        public const long READER_GS1DATABAREXPANDED_SECURITYLEVEL = 0x04041003;

        /// <summary>
        /// GS1DataBarExpanded Selection CodeId
        /// </summary>
        public const long READER_GS1DATABAREXPANDED_SELECTIONCODEID = 0x04041004;

        /// <summary>
        /// MSI Enable
        /// </summary>
        public const long READER_MSI_ENABLE = 0x04041101;

        /// <summary>
        /// MSI Length1
        /// </summary>
        public const long READER_MSI_LENGTH1 = 0x04041102;

        /// <summary>
        /// MSI Length2
        /// </summary>
        public const long READER_MSI_LENGTH2 = 0x04041103;

        /// <summary>
        /// MSI Check Digit Option
        /// </summary>
        public const long READER_MSI_CHECKDIGITOPTION = 0x04041104;

        /// <summary>
        /// MSI Transmit Check Digit
        /// </summary>
        public const long READER_MSI_TRANSMITCHECKDIGIT = 0x04041105;

        /// <summary>
        /// MSI Check Digit Algorithm
        /// </summary>
        public const long READER_MSI_CHECKDIGITALGORITHM = 0x04041106;

        /// <summary>
        /// EAN8 Enable
        /// </summary>
        public const long READER_EAN8_ENABLE = 0x04041201;

        /// <summary>
        /// EAN8 Add On 2
        /// </summary>
        public const long READER_EAN8_ADDON2 = 0x04041202;

        /// <summary>
        /// EAN8 Add On 5
        /// </summary>
        public const long READER_EAN8_ADDON5 = 0x04041203;

        /// <summary>
        /// EAN8 Transmit Check Digit
        /// </summary>
        public const long READER_EAN8_TRANSMITCHECKDIGIT = 0x04041204;

        /// <summary>
        /// EAN8 Convert To EAN13
        /// </summary>
        public const long READER_EAN8_CONVERTTOEAN13 = 0x04041205;

        /// <summary>
        /// EAN13 Enable
        /// </summary>
        public const long READER_EAN13_ENABLE = 0x04041301;

        /// <summary>
        /// EAN13 Add On 2
        /// </summary>
        public const long READER_EAN13_ADDON2 = 0x04041302;

        /// <summary>
        /// EAN13 Add On 5
        /// </summary>
        public const long READER_EAN13_ADDON5 = 0x04041303;

        /// <summary>
        /// EAN13 Convert To ISBN
        /// </summary>
        public const long READER_EAN13_CONVERTTOISBN = 0x04041304;

        /// <summary>
        /// EAN13 Convert To ISSN
        /// </summary>
        public const long READER_EAN13_CONVERTTOISSN = 0x04041305;

        /// <summary>
        /// EAN13 Bookland ISBN Format
        /// </summary>
        public const long READER_EAN13_BOOKLANDISBNFORMAT = 0x04041306;

        /// <summary>
        /// EAN13 Transmit CheckDigit
        /// </summary>
        public const long READER_EAN13_TRANSMITCHECKDIGIT = 0x04041307;

        /// <summary>
        /// EAN13 Security Level
        /// </summary>
        public const long READER_EAN13_SECURITYLEVEL = 0x04041308;

        /// <summary>
        /// UPCA Enable
        /// </summary>
        public const long READER_UPCA_ENABLE = 0x04041401;

        /// <summary>
        /// UPCA Add On 2
        /// </summary>
        public const long READER_UPCA_ADDON2 = 0x04041402;

        /// <summary>
        /// UPCA Add On 5
        /// </summary>
        public const long READER_UPCA_ADDON5 = 0x04041403;

        /// <summary>
        /// UPCA Transmit Check Digit
        /// </summary>
        public const long READER_UPCA_TRANSMITCHECKDIGIT = 0x04041404;

        /// <summary>
        /// UPCA Transmit System Number
        /// </summary>
        public const long READER_UPCA_TRANSMITSYSTEMNUMBER = 0x04041405;

        /// <summary>
        /// UPCA Convert To EAN13
        /// </summary>
        public const long READER_UPCA_CONVERTTOEAN13 = 0x04041406;

        /// <summary>
        /// UPCE Enable
        /// </summary>
        public const long READER_UPCE_ENABLE = 0x04041501;

        /// <summary>
        /// UPCE Add On 2
        /// </summary>
        public const long READER_UPCE_ADDON2 = 0x04041502;

        /// <summary>
        /// UPCE Add On 5
        /// </summary>
        public const long READER_UPCE_ADDON5 = 0x04041503;

        /// <summary>
        /// UPCE Transmit Check Digit
        /// </summary>
        public const long READER_UPCE_TRANSMITCHECKDIGIT = 0x04041504;

        /// <summary>
        /// UPCE Transmit System Number
        /// </summary>
        public const long READER_UPCE_TRANSMITSYSTEMNUMBER = 0x04041505;

        /// <summary>
        /// UPCE Convert ToUPCA
        /// </summary>
        public const long READER_UPCE_CONVERTTOUPCA = 0x04041506;

        /// <summary>
        /// UPCE Selection System Number
        /// </summary>
        public const long READER_UPCE_SELECTIONSYSTEMNUMBER = 0x04041507;

        /// <summary>
        /// UPCE1 Enable
        /// </summary>
        public const long READER_UPCE1_ENABLE = 0x04041601;

        /// <summary>
        /// UPCE1 Add On 2
        /// </summary>
        public const long READER_UPCE1_ADDON2 = 0x04041602;

        /// <summary>
        /// UPCE1 Add On 5
        /// </summary>
        public const long READER_UPCE1_ADDON5 = 0x04041603;

        /// <summary>
        /// UPCE1 Transmit Check Digit
        /// </summary>
        public const long READER_UPCE1_TRANSMITCHECKDIGIT = 0x04041604;

        /// <summary>
        /// UPCE1 Transmit System Number
        /// </summary>
        public const long READER_UPCE1_TRANSMITSYSTEMNUMBER = 0x04041605;

        /// <summary>
        /// UPCE1 Convert To UPCA
        /// </summary>
        public const long READER_UPCE1_CONVERTTOUPCA = 0x04041606;

        /// <summary>
        /// Composite EnableCC_C
        /// </summary>
        public const long READER_COMPOSITE_ENABLECC_C = 0x04041701;

        /// <summary>
        /// Composite EnableCC_AB
        /// </summary>
        public const long READER_COMPOSITE_ENABLECC_AB = 0x04041702;

        /// <summary>
        /// Composite Enable TLC39
        /// </summary>
        public const long READER_COMPOSITE_ENABLETLC39 = 0x04041703;

        /// <summary>
        /// Composite Enable UPCMode
        /// </summary>
        public const long READER_COMPOSITE_ENABLEUPCMODE = 0x04041704;

        /// <summary>
        /// Composite Enable EmulationMode
        /// </summary>
        public const long READER_COMPOSITE_ENABLEEMULATIONMODE = 0x04041705;

        /// <summary>
        /// US Postal Enable Planet
        /// </summary>
        public const long READER_USPOSTAL_ENABLEPLANET = 0x04041801;

        /// <summary>
        /// US Postal Enable PostNet
        /// </summary>
        public const long READER_USPOSTAL_ENABLEPOSTNET = 0x04041802;

        /// <summary>
        /// US Postal Transmit CheckDigit
        /// </summary>
        public const long READER_USPOSTAL_TRANSMITCHECKDIGIT = 0x04041803;

        /// <summary>
        /// UK Postal Enable
        /// </summary>
        public const long READER_UKPOSTAL_ENABLE = 0x04041901;

        /// <summary>
        /// UK Postal Transmit CheckDigit
        /// </summary>
        public const long READER_UKPOSTAL_TRANSMITCHECKDIGIT = 0x04041902;

        /// <summary>
        /// Japan Postal Enable
        /// </summary>
        public const long READER_JAPANPOSTAL_ENABLE = 0x04041A01;

        /// <summary>
        /// Australian Postal Enable
        /// </summary>
        public const long READER_AUSTRALIANPOSTAL_ENABLE = 0x04041B01;

        /// <summary>
        /// Dutch Postal Enable
        /// </summary>
        public const long READER_DUTCHPOSTAL_ENABLE = 0x04041C01;

        /// <summary>
        /// USPS Postal Enable
        /// </summary>
        public const long READER_USPSPOSTAL_ENABLE = 0x04041D01;

        /// <summary>
        /// UPUFICS Postal Enable
        /// </summary>
        public const long READER_UPUFICSPOSTAL_ENABLE = 0x04041E01;

        /// <summary>
        /// PDF417 Enable
        /// </summary>
        public const long READER_PDF417_ENABLE = 0x04041F01;

        /// <summary>
        /// MicroPDF417 Enable
        /// </summary>
        public const long READER_MICROPDF417_ENABLE = 0x04042001;

        /// <summary>
        /// MicroPDF417 Code128 Emulation
        /// </summary>
        public const long READER_MICROPDF417_CODE128EMULATION = 0x04042002;

        /// <summary>
        /// Datamatrix Enable 
        /// </summary>
        public const long READER_DATAMATRIX_ENABLE = 0x04042101;

        /// <summary>
        /// Datamatrix Field Separator 
        /// </summary>
        public const long READER_DATAMATRIX_FIELDSEPARATOR = 0x04042102;

        /// <summary>
        /// Datamatrix Mirror Image 
        /// </summary>
        public const long READER_DATAMATRIX_MIRRORIMAGE = 0x04042103;

        /// <summary>
        /// Datamatrix Enable Application Identifier 
        /// </summary>
        public const long READER_DATAMATRIX_ENABLEAPPLICATIONIDENTIFIER = 0x04042104;

        /// <summary>
        /// Datamatrix Identifier Mark1 
        /// </summary>
        public const long READER_DATAMATRIX_APPLICATIONIDENTIFIERMARK1 = 0x04042105;

        /// <summary>
        /// Datamatrix Identifier Mark2 
        /// </summary>
        public const long READER_DATAMATRIX_APPLICATIONIDENTIFIERMARK2 = 0x04042106;

        /// <summary>
        /// Datamatrix Inverse Type 
        /// </summary>
        public const long READER_DATAMATRIX_INVERSETYPE = 0x04042107;

        /// <summary>
        /// Datamatrix Rectangular 
        /// </summary>
        public const long READER_DATAMATRIX_RECTANGULAR = 0x04042108;

        /// <summary>
        /// Datamatrix Square 
        /// </summary>
        public const long READER_DATAMATRIX_SQUARE = 0x04042109;

        /// <summary>
        /// MaxiCode Enable
        /// </summary>
        public const long READER_MAXICODE_ENABLE = 0x04042201;

        /// <summary>
        /// QRCode Enable 
        /// </summary>
        public const long READER_QRCODE_ENABLE = 0x04042301;

        /// <summary>
        /// QRCode Mirror Image 
        /// </summary>
        public const long READER_QRCODE_MIRRORIMAGE = 0x04042302;

        /// <summary>
        /// QRCode Inverse Type 
        /// </summary>
        public const long READER_QRCODE_INVERSETYPE = 0x04042303;

        /// <summary>
        /// QRCode Length1
        /// </summary>
        public const long READER_QRCODE_LENGTH1 = 0x04042304;

        /// <summary>
        /// QRCode Length2
        /// </summary>
        public const long READER_QRCODE_LENGTH2 = 0x04042305;

        /// <summary>
        /// QRCode Enable Application Identifier 
        /// </summary>
        public const long READER_QRCODE_ENABLEAPPLICATIONIDENTIFIER = 0x04042306;

        /// <summary>
        /// QRCode Identifier Mark1 
        /// </summary>
        public const long READER_QRCODE_APPLICATIONIDENTIFIERMARK1 = 0x04042307;

        /// <summary>
        /// QRCode Identifier Mark2 
        /// </summary>
        public const long READER_QRCODE_APPLICATIONIDENTIFIERMARK2 = 0x04042308;

        /// <summary>
        /// MicroQR Enable
        /// </summary>
        public const long READER_MICROQR_ENABLE = 0x04042401;

        /// <summary>
        /// Aztec Enable 
        /// </summary>
        public const long READER_AZTEC_ENABLE = 0x04042501;

        /// <summary>
        /// Aztec Mirror Image 
        /// </summary>
        public const long READER_AZTEC_MIRRORIMAGE = 0x04042502;

        /// <summary>
        /// Aztec Inverse Type 
        /// </summary>
        public const long READER_AZTEC_INVERSETYPE = 0x04042503;

        /// <summary>
        /// Plessey Enable
        /// </summary>
        public const long READER_PLESSEY_ENABLE = 0x04042601;

        /// <summary>
        /// Plessey Length1
        /// </summary>
        public const long READER_PLESSEY_LENGTH1 = 0x04042602;

        /// <summary>
        /// Plessey Length2
        /// </summary>
        public const long READER_PLESSEY_LENGTH2 = 0x04042603;

        /// <summary>
        /// Plessey Unconventional Stop
        /// </summary>
        public const long READER_PLESSEY_UNCONVENTIONALSTOP = 0x04042604;

        /// <summary>
        /// Plessey Transmit CheckDigit
        /// </summary>
        public const long READER_PLESSEY_TRANSMITCHECKDIGIT = 0x04042605;

        /// <summary>
        /// Plessey Convert UKPlessey
        /// </summary>
        public const long READER_PLESSEY_CONVERTUKPLESSEY = 0x04042606;

        /// <summary>
        /// Telepen Enable
        /// </summary>
        public const long READER_TELEPEN_ENABLE = 0x04042701;

        /// <summary>
        /// Telepen Length1
        /// </summary>
        public const long READER_TELEPEN_LENGTH1 = 0x04042702;

        /// <summary>
        /// Telepen Length2
        /// </summary>
        public const long READER_TELEPEN_LENGTH2 = 0x04042703;

        /// <summary>
        /// Telepen Format
        /// </summary>
        public const long READER_TELEPEN_FORMAT = 0x04042704;

        /// <summary>
        /// Telepen Encoding
        /// </summary>
        public const long READER_TELEPEN_ENCODING = 0x04042705;

        /// <summary>
        /// French Pharmacode Enable
        /// </summary>
        public const long READER_FRENCHPHARMACODE_ENABLE = 0x04042801;

        /// <summary>
        /// French Pharmacode Transmit CheckDigit
        /// </summary>
        public const long READER_FRENCHPHARMACODE_TRANSMITCHECKDIGIT = 0x04042802;

        /// <summary>
        /// Laetus Enable
        /// </summary>
        public const long READER_LAETUS_ENABLE = 0x04042901;

        /// <summary>
        /// Han Xin Enable 
        /// </summary>
        public const long READER_HANXIN_ENABLE = 0x04042A01;

        /// <summary>
        /// Han Xin Inverse Type 
        /// </summary>
        public const long READER_HANXIN_INVERSETYPE = 0x04042A02;

        /// <summary>
        /// MRZ Enable 
        /// </summary>
        public const long READER_MRZ_ENABLE = 0x04042B01;

        /// <summary>
        /// MRZ Scan Mode 
        /// </summary>
        public const long READER_MRZ_MODE = 0x04042B02;

        /// <summary>
        /// Dotcode Enable 
        /// </summary>
        public const long READER_DOTCODE_ENABLE = 0x04042C01;

        /// <summary>
        /// Dotcode Mirror Image 
        /// </summary>
        public const long READER_DOTCODE_MIRRORIMAGE = 0x04042C02;

        /// <summary>
        /// Dotcode Inverse Type 
        /// </summary>
        public const long READER_DOTCODE_INVERSETYPE = 0x04042C03;

        /// <summary>
        /// Dotcode Prioritize 
        /// </summary>
        public const long READER_DOTCODE_PRIORITIZE = 0x04042C04;

        /// <summary>
        /// Reader Rules Number
        /// </summary>
        public const long READER_RULE_NUM = 0x04042D00;

        /// <summary>
        /// Reader Rules Name
        /// </summary>
        public const long READER_RULE_NAME = 0x04042D01;

        /// <summary>
        /// Reader Rules Code Type
        /// </summary>
        public const long READER_CRITERION_CODETYPE = 0x04042D02;

        /// <summary>
        /// Reader Rules Code Length
        /// </summary>
        public const long READER_CRITERION_CODELENGTH = 0x04042D03;

        /// <summary>
        /// Reader Rules Specific
        /// </summary>
        public const long READER_CRITERION_SPECIFIC = 0x04042D04;

        /// <summary>
        /// Reader Rules Position
        /// </summary>
        public const long READER_CRITERION_POSITION = 0x04042D05;

        /// <summary>
        /// Reader Rules Action Index
        /// </summary>
        public const long READER_ACTION_INDEX = 0x04042D06;

        /// <summary>
        /// Reader Rules Action Type
        /// </summary>
        public const long READER_ACTION_TYPE = 0x04042D07;

        /// <summary>
        /// Reader Rules Action arg1
        /// </summary>
        public const long READER_ACTION_ARG1 = 0x04042D08;

        /// <summary>
        /// Reader Rules Action arg2
        /// </summary>
        public const long READER_ACTION_ARG2 = 0x04042D09;

        /// <summary>
        /// WIFI
        /// </summary>
        public const long WIRELESS_WIFI = 0x05000001;

        /// <summary>
        /// Bluetooth
        /// </summary>
        public const long WIRELESS_BLUETOOTH = 0x05000002;

        /// <summary>
        /// Cellular 1
        /// </summary>
        public const long WIRELESS_CELLULAR1 = 0x05000003;

        /// <summary>
        /// Cellular 2
        /// </summary>
        public const long WIRELESS_CELLULAR2 = 0x05000004;

        /// <summary>
        /// NFC
        /// </summary>
        public const long WIRELESS_NFC = 0x05000005;

        /// <summary>
        /// Rules Record
        /// </summary>
        public const long READER_RULE_RECORD = 0x05000101;

        /// <summary>
        /// Action Record
        /// </summary>
        public const long READER_ACTION_RECORD = 0x05000102;

        /// <summary>
        /// Group 0x06 is Wi-Fi. Subgroup 0x00 holds the list-level records, subgroup 0x01 the
        /// per-network fields, 0x02 the radio-wide options, and 0x03 the channel list.
        /// </summary>
        public const long WIFI_RECORD_NUM = 0x06000001;

        /// <summary>
        /// Item 0x02 of the Wi-Fi list subgroup, which follows the record count at 0x01.
        /// </summary>
        public const long WIFI_RECORD_ITEM = 0x06000002;

        /// <summary>
        /// Item 0x03 of the Wi-Fi list subgroup.
        /// </summary>
        public const long WIFI_RECORD_RESET = 0x06000003;

        /// <summary>
        /// Item 0x04, the last item shown in the Wi-Fi list subgroup.
        /// </summary>
        public const long WIFI_DEL_LIST_RESET = 0x06000004;

        /// <summary>
        /// Subgroup 0x0601 starts here with the SSID at item 1. The fields for one network run
        /// consecutively from 0x01 to 0x16.
        /// </summary>
        public const long WIFI_SSID = 0x06010001;

        /// <summary>
        /// Item 0x02 of the per-network subgroup.
        /// </summary>
        public const long WIFI_SECURITY_TYPE = 0x06010002;

        /// <summary>
        /// Item 0x03 of the per-network subgroup.
        /// </summary>
        public const long WIFI_IDENTITY = 0x06010003;

        /// <summary>
        /// Item 0x04 of the per-network subgroup.
        /// </summary>
        public const long WIFI_PASSWORD = 0x06010004;

        /// <summary>
        /// Item 0x05 of the per-network subgroup.
        /// </summary>
        public const long WIFI_ADVANCED_OPTIONS = 0x06010005;

        /// <summary>
        /// The proxy fields take items 0x06 to 0x09 in this subgroup.
        /// </summary>
        public const long WIFI_PROXY_TYPE = 0x06010006;

        /// <summary>
        /// Item 0x07, a proxy field.
        /// </summary>
        public const long WIFI_PROXY_HOSTNAME = 0x06010007;

        /// <summary>
        /// Item 0x08, a proxy field.
        /// </summary>
        public const long WIFI_PROXY_PORT = 0x06010008;

        /// <summary>
        /// Item 0x09, the last proxy field.
        /// </summary>
        public const long WIFI_BYPASS_PROXY = 0x06010009;

        /// <summary>
        /// The IP addressing fields take items 0x0A to 0x0F.
        /// </summary>
        public const long WIFI_IPTYPE = 0x0601000A;

        /// <summary>
        /// Item 0x0B, an IP addressing field.
        /// </summary>
        public const long WIFI_ADDRESS = 0x0601000B;

        /// <summary>
        /// Item 0x0C, an IP addressing field.
        /// </summary>
        public const long WIFI_GATEWAY = 0x0601000C;

        /// <summary>
        /// Item 0x0D, an IP addressing field.
        /// </summary>
        public const long WIFI_PREFIX_LENGTH = 0x0601000D;

        /// <summary>
        /// Item 0x0E, an IP addressing field.
        /// </summary>
        public const long WIFI_DNS1 = 0x0601000E;

        /// <summary>
        /// Item 0x0F, the last IP addressing field.
        /// </summary>
        public const long WIFI_DNS2 = 0x0601000F;

        /// <summary>
        /// Item 0x10 of the per-network subgroup.
        /// </summary>
        public const long WIFI_PAC_URL = 0x06010010;

        /// <summary>
        /// The certificate name and path take items 0x11 and 0x12, side by side.
        /// </summary>
        public const long WIFI_CERT_NAME = 0x06010011;

        /// <summary>
        /// Item 0x12, which pairs with the certificate name at 0x11.
        /// </summary>
        public const long WIFI_CERT_PATH = 0x06010012;

        /// <summary>
        /// Item 0x13 of the per-network subgroup.
        /// </summary>
        public const long WIFI_EAP_METHOD = 0x06010013;

        /// <summary>
        /// Item 0x14 of the per-network subgroup.
        /// </summary>
        public const long WIFI_PRIVACY = 0x06010014;

        /// <summary>
        /// Item 0x15 of the per-network subgroup.
        /// </summary>
        public const long WIFI_USER_CERT_NAME = 0x06010015;

        /// <summary>
        /// Item 0x16, the highest per-network item shown.
        /// </summary>
        public const long WIFI_DOMAIN = 0x06010016;

        /// <summary>
        /// Subgroup 0x0602 starts here and holds the settings that apply to the radio rather than
        /// to one network.
        /// </summary>
        public const long WIFI_NETWORKNOTIFICATION = 0x06020001;

        /// <summary>
        /// Item 0x02 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_SLEEPPOLICY = 0x06020002;

        /// <summary>
        /// The roaming settings take items 0x03 to 0x05.
        /// </summary>
        public const long WIFI_ROAMINGENABLE = 0x06020003;

        /// <summary>
        /// Item 0x04, a roaming setting.
        /// </summary>
        public const long WIFI_ROAMINGTRIGGER = 0x06020004;

        /// <summary>
        /// Item 0x05, the last roaming setting.
        /// </summary>
        public const long WIFI_ROAMINGDELTA = 0x06020005;

        /// <summary>
        /// Item 0x06 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_BACKGROUNDSCANINTERVAL = 0x06020006;

        /// <summary>
        /// Item 0x07 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_COUNTRYCODE = 0x06020007;

        /// <summary>
        /// Item 0x08 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_FREQUENCYBAND = 0x06020008;

        /// <summary>
        /// Item 0x09 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_CAPTIVEPORTAL = 0x06020009;

        /// <summary>
        /// The connection timeout switch is item 0x0A, and its value follows at 0x0B.
        /// </summary>
        public const long WIFI_CONNECTION_TIMEOUT = 0x0602000A;

        /// <summary>
        /// Item 0x0B, the value that goes with the switch at 0x0A.
        /// </summary>
        public const long WIFI_CONNECTION_TIMEOUTVALUE = 0x0602000B;

        /// <summary>
        /// Item 0x0C of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_FASTTRANSITION = 0x0602000C;

        /// <summary>
        /// Item 0x0D of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_TCPDUMP_LOGGER = 0x0602000D;

        /// <summary>
        /// Item 0x0E of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_WLAN_BLACKLIST = 0x0602000E;

        /// <summary>
        /// Item 0x0F of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_DHCP_BLACKLIST = 0x0602000F;

        /// <summary>
        /// Item 0x10 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_IP_REACHABILITY_MONITOR = 0x06020010;

        /// <summary>
        /// Item 0x11 of the radio-wide subgroup.
        /// </summary>
        public const long WIFI_DELETE_SSID = 0x06020011;

        /// <summary>
        /// The channel settings take items 0x12 and 0x13, side by side.
        /// </summary>
        public const long WIFI_SET_NEW_CHANNEL = 0x06020012;

        /// <summary>
        /// Item 0x13, which pairs with 0x12.
        /// </summary>
        public const long WIFI_SET_CHANNEL_DATA = 0x06020013;

        /// <summary>
        /// The low-RSSI mode is item 0x14, and its value follows at 0x15.
        /// </summary>
        public const long WIFI_LOW_RSSI_MODE = 0x06020014;

        /// <summary>
        /// Item 0x15, the value that goes with the mode at 0x14.
        /// </summary>
        public const long WIFI_LOW_RSSI_VALUE = 0x06020015;

        /// <summary>
        /// Item 0x16, the highest radio-wide item shown.
        /// </summary>
        public const long WIFI_DEVICE_AWAKE = 0x06020016;

        /// <summary>
        /// Subgroup 0x0603 numbers the channels by their position in the list, not by the channel
        /// number. Channels 1 to 13 match their items 0x01 to 0x0D only by coincidence.
        /// </summary>
        public const long WIFI_CHANNEL_1 = 0x06030001;

        /// <summary>
        /// Item 0x02.
        /// </summary>
        public const long WIFI_CHANNEL_2 = 0x06030002;

        /// <summary>
        /// Item 0x03.
        /// </summary>
        public const long WIFI_CHANNEL_3 = 0x06030003;

        /// <summary>
        /// Item 0x04.
        /// </summary>
        public const long WIFI_CHANNEL_4 = 0x06030004;

        /// <summary>
        /// Item 0x05.
        /// </summary>
        public const long WIFI_CHANNEL_5 = 0x06030005;

        /// <summary>
        /// Item 0x06.
        /// </summary>
        public const long WIFI_CHANNEL_6 = 0x06030006;

        /// <summary>
        /// Item 0x07.
        /// </summary>
        public const long WIFI_CHANNEL_7 = 0x06030007;

        /// <summary>
        /// Item 0x08.
        /// </summary>
        public const long WIFI_CHANNEL_8 = 0x06030008;

        /// <summary>
        /// Item 0x09.
        /// </summary>
        public const long WIFI_CHANNEL_9 = 0x06030009;

        /// <summary>
        /// Item 0x0A.
        /// </summary>
        public const long WIFI_CHANNEL_10 = 0x0603000A;

        /// <summary>
        /// Item 0x0B.
        /// </summary>
        public const long WIFI_CHANNEL_11 = 0x0603000B;

        /// <summary>
        /// Item 0x0C.
        /// </summary>
        public const long WIFI_CHANNEL_12 = 0x0603000C;

        /// <summary>
        /// Item 0x0D, the last channel whose item equals its channel number.
        /// </summary>
        public const long WIFI_CHANNEL_13 = 0x0603000D;

        /// <summary>
        /// From here on the item is a list position and no longer the channel number. Channel 36 is
        /// item 0x0E, which is 14.
        /// </summary>
        public const long WIFI_CHANNEL_36 = 0x0603000E;

        /// <summary>
        /// Channel 40 is item 0x0F, which is 15.
        /// </summary>
        public const long WIFI_CHANNEL_40 = 0x0603000F;

        /// <summary>
        /// Channel 44 is item 0x10, which is 16.
        /// </summary>
        public const long WIFI_CHANNEL_44 = 0x06030010;

        /// <summary>
        /// Channel 48 is item 0x11, which is 17.
        /// </summary>
        public const long WIFI_CHANNEL_48 = 0x06030011;

        /// <summary>
        /// Channel 52 is item 0x12, which is 18.
        /// </summary>
        public const long WIFI_CHANNEL_52 = 0x06030012;

        /// <summary>
        /// Channel 56 is item 0x13, which is 19.
        /// </summary>
        public const long WIFI_CHANNEL_56 = 0x06030013;

        /// <summary>
        /// Channel 60 is item 0x14, which is 20.
        /// </summary>
        public const long WIFI_CHANNEL_60 = 0x06030014;

        /// <summary>
        /// Channel 64 is item 0x15, which is 21.
        /// </summary>
        public const long WIFI_CHANNEL_64 = 0x06030015;

        /// <summary>
        /// Channel 100 is item 0x16, which is 22. The list jumps from 64 to 100, but the items stay
        /// consecutive.
        /// </summary>
        public const long WIFI_CHANNEL_100 = 0x06030016;

        /// <summary>
        /// Channel 104 is item 0x17.
        /// </summary>
        public const long WIFI_CHANNEL_104 = 0x06030017;

        /// <summary>
        /// Channel 108 is item 0x18.
        /// </summary>
        public const long WIFI_CHANNEL_108 = 0x06030018;

        /// <summary>
        /// Channel 112 is item 0x19.
        /// </summary>
        public const long WIFI_CHANNEL_112 = 0x06030019;

        /// <summary>
        /// Channel 116 is item 0x1A.
        /// </summary>
        public const long WIFI_CHANNEL_116 = 0x0603001A;

        /// <summary>
        /// Channel 120 is item 0x1B.
        /// </summary>
        public const long WIFI_CHANNEL_120 = 0x0603001B;

        /// <summary>
        /// Channel 124 is item 0x1C.
        /// </summary>
        public const long WIFI_CHANNEL_124 = 0x0603001C;

        /// <summary>
        /// Channel 128 is item 0x1D.
        /// </summary>
        public const long WIFI_CHANNEL_128 = 0x0603001D;

        /// <summary>
        /// Channel 132 is item 0x1E.
        /// </summary>
        public const long WIFI_CHANNEL_132 = 0x0603001E;

        /// <summary>
        /// Channel 136 is item 0x1F.
        /// </summary>
        public const long WIFI_CHANNEL_136 = 0x0603001F;

        /// <summary>
        /// Channel 140 is item 0x20, which is 32.
        /// </summary>
        public const long WIFI_CHANNEL_140 = 0x06030020;

        /// <summary>
        /// Channel 144 is item 0x21.
        /// </summary>
        public const long WIFI_CHANNEL_144 = 0x06030021;

        /// <summary>
        /// Channel 149 is item 0x22. The step between channels changes from 4 to 5 here, but the
        /// items still rise by 1.
        /// </summary>
        public const long WIFI_CHANNEL_149 = 0x06030022;

        /// <summary>
        /// Channel 153 is item 0x23.
        /// </summary>
        public const long WIFI_CHANNEL_153 = 0x06030023;

        /// <summary>
        /// Channel 157 is item 0x24.
        /// </summary>
        public const long WIFI_CHANNEL_157 = 0x06030024;

        /// <summary>
        /// Channel 161 is item 0x25.
        /// </summary>
        public const long WIFI_CHANNEL_161 = 0x06030025;

        /// <summary>
        /// Channel 165 is item 0x26, which is 38, the last channel in the list. A new channel takes
        /// item 0x27.
        /// </summary>
        public const long WIFI_CHANNEL_165 = 0x06030026;

        /// <summary>
        /// CELLULAR_NUM
        /// </summary>
        public const long CELLULAR_NUM = 0x07000000;

        /// <summary>
        /// CELLULAR_ENTRYNAME
        /// </summary>
        public const long CELLULAR_ENTRYNAME = 0x07000001;

        /// <summary>
        /// CELLULAR_USERNAME
        /// </summary>
        public const long CELLULAR_USERNAME = 0x07000002;

        /// <summary>
        /// CELLULAR_PASSWORD
        /// </summary>
        public const long CELLULAR_PASSWORD = 0x07000003;

        /// <summary>
        /// CELLULAR_ACCESSPOINT
        /// </summary>
        public const long CELLULAR_ACCESSPOINT = 0x07000004;

        /// <summary>
        /// CELLULAR_DOMAIN
        /// </summary>
        public const long CELLULAR_DOMAIN = 0x07000005;

        /// <summary>
        /// CELLULAR_PROTOCOL
        /// </summary>
        public const long CELLULAR_PROTOCOL = 0x07000006;

        /// <summary>
        /// CELLULAR_ROAMING_PROTOCOL
        /// </summary>
        public const long CELLULAR_ROAMING_PROTOCOL = 0x07000007;

        /// <summary>
        /// CELLULAR_TYPE
        /// </summary>
        public const long CELLULAR_TYPE = 0x07000008;

        /// <summary>
        /// TE_SESSION_NUM
        /// </summary>
        public const long TE_SESSION_NUM = 0x08000001;

        /// <summary>
        /// TE_SETTING_VERSION
        /// </summary>
        public const long TE_SETTING_VERSION = 0x08000002;

        /// <summary>
        /// TE_CURRENT_LAN_INDEX
        /// </summary>
        public const long TE_CURRENT_LAN_INDEX = 0x08000003;

        /// <summary>
        /// TE_SHORTCUT_P1
        /// </summary>
        public const long TE_SHORTCUT_P1 = 0x08000005;

        /// <summary>
        /// TE_SHORTCUT_P2
        /// </summary>
        public const long TE_SHORTCUT_P2 = 0x08000006;

        /// <summary>
        /// TE_SHORTCUT_SHIFT_P1
        /// </summary>
        public const long TE_SHORTCUT_SHIFT_P1 = 0x08000007;

        /// <summary>
        /// TE_SHORTCUT_SHIFT_P2
        /// </summary>
        public const long TE_SHORTCUT_SHIFT_P2 = 0x08000008;

        /// <summary>
        /// TE_SHORTCUT_CTRL_P1
        /// </summary>
        public const long TE_SHORTCUT_CTRL_P1 = 0x08000009;

        /// <summary>
        /// TE_SHORTCUT_CTRL_P2
        /// </summary>
        public const long TE_SHORTCUT_CTRL_P2 = 0x0800000A;

        /// <summary>
        /// TE_SENDSTRINGONCONNECT
        /// </summary>
        public const long TE_SENDSTRINGONCONNECT = 0x08010001;

        /// <summary>
        /// TE_ANSWERBACK
        /// </summary>
        public const long TE_ANSWERBACK = 0x08010002;

        /// <summary>
        /// TE_ISTN
        /// </summary>
        public const long TE_ISTN = 0x08010003;

        /// <summary>
        /// TE_TERMNAME
        /// </summary>
        public const long TE_TERMNAME = 0x08010004;

        /// <summary>
        /// TE_TERMNAMETN
        /// </summary>
        public const long TE_TERMNAMETN = 0x08010005;

        /// <summary>
        /// TE_FONTCOLOR
        /// </summary>
        public const long TE_FONTCOLOR = 0x08010006;

        /// <summary>
        /// TE_FONTBGCOLOR
        /// </summary>
        public const long TE_FONTBGCOLOR = 0x08010007;

        /// <summary>
        /// TE_TELNETPORT
        /// </summary>
        public const long TE_TELNETPORT = 0x08010008;

        /// <summary>
        /// TE_LOCALNAME
        /// </summary>
        public const long TE_LOCALNAME = 0x08010009;

        /// <summary>
        /// TE_HOSTIPORNAME
        /// </summary>
        public const long TE_HOSTIPORNAME = 0x0801000A;

        /// <summary>
        /// TE_REPACECHAR
        /// </summary>
        public const long TE_REPACECHAR = 0x0801000B;

        /// <summary>
        /// TE_PROTECTORPASSWORD
        /// </summary>
        public const long TE_PROTECTORPASSWORD = 0x0801000C;

        /// <summary>
        /// TE_WINDOWSTITLE
        /// </summary>
        public const long TE_WINDOWSTITLE = 0x0801000D;

        /// <summary>
        /// TE_PASSPROMPT
        /// </summary>
        public const long TE_PASSPROMPT = 0x0801000E;

        /// <summary>
        /// TE_NAMEPROMPT
        /// </summary>
        public const long TE_NAMEPROMPT = 0x0801000F;

        /// <summary>
        /// TE_LOGINPASSWORD
        /// </summary>
        public const long TE_LOGINPASSWORD = 0x08010010;

        /// <summary>
        /// TE_LOGINNAME
        /// </summary>
        public const long TE_LOGINNAME = 0x08010011;

        /// <summary>
        /// TE_BSCANCONTROL
        /// </summary>
        public const long TE_BSCANCONTROL = 0x08010012;

        /// <summary>
        /// TE_IS_SCREEN_PANNING
        /// </summary>
        public const long TE_IS_SCREEN_PANNING = 0x08010013;

        /// <summary>
        /// TE_ISSELECTED
        /// </summary>
        public const long TE_ISSELECTED = 0x08010014;

        /// <summary>
        /// TE_ISSHOWBATTERYALERT
        /// </summary>
        public const long TE_ISSHOWBATTERYALERT = 0x08010015;

        /// <summary>
        /// TE_ISSHOWNAVIGATIONBARONFULL
        /// </summary>
        public const long TE_ISSHOWNAVIGATIONBARONFULL = 0x08010016;

        /// <summary>
        /// TE_ISSHOWSESSION
        /// </summary>
        public const long TE_ISSHOWSESSION = 0x08010017;

        /// <summary>
        /// TE_ISSHOWSESSIONSTATUS
        /// </summary>
        public const long TE_ISSHOWSESSIONSTATUS = 0x08010018;

        /// <summary>
        /// TE_ISSHOWTASKBARONFULLSCREEN
        /// </summary>
        public const long TE_ISSHOWTASKBARONFULLSCREEN = 0x08010019;

        /// <summary>
        /// TE_ISSHOWBATTERYITEM
        /// </summary>
        public const long TE_ISSHOWBATTERYITEM = 0x0801001A;

        /// <summary>
        /// TE_ISSHOWWIFIITEM
        /// </summary>
        public const long TE_ISSHOWWIFIITEM = 0x0801001B;

        /// <summary>
        /// TE_ISSHOWWIFIALERT
        /// </summary>
        public const long TE_ISSHOWWIFIALERT = 0x0801001C;

        /// <summary>
        /// TE_ISUPDATEBATTERY
        /// </summary>
        public const long TE_ISUPDATEBATTERY = 0x0801001D;

        /// <summary>
        /// TE_ISUPDATEWIFI
        /// </summary>
        public const long TE_ISUPDATEWIFI = 0x0801001E;

        /// <summary>
        /// TE_LINEBUFFER
        /// </summary>
        public const long TE_LINEBUFFER = 0x0801001F;

        /// <summary>
        /// TE_ISSAVELOG
        /// </summary>
        public const long TE_ISSAVELOG = 0x08010020;

        /// <summary>
        /// TE_NCHARSET
        /// </summary>
        public const long TE_NCHARSET = 0x08010021;

        /// <summary>
        /// TE_NCURSORLOCKCOL
        /// </summary>
        public const long TE_NCURSORLOCKCOL = 0x08010022;

        /// <summary>
        /// TE_NCURSORLOCKROW
        /// </summary>
        public const long TE_NCURSORLOCKROW = 0x08010023;

        /// <summary>
        /// TE_CURSORTYPE
        /// </summary>
        public const long TE_CURSORTYPE = 0x08010024;

        /// <summary>
        /// TE_ERRORROWINDEX
        /// </summary>
        public const long TE_ERRORROWINDEX = 0x08010025;

        /// <summary>
        /// TE_NFONT_HEIGHT
        /// </summary>
        public const long TE_NFONT_HEIGHT = 0x08010026;

        /// <summary>
        /// TE_NFONT_WIDTH
        /// </summary>
        public const long TE_NFONT_WIDTH = 0x08010027;

        /// <summary>
        /// TE_NFONTTYPE
        /// </summary>
        public const long TE_NFONTTYPE = 0x08010028;

        /// <summary>
        /// TE_BATTERYALERTCBVALUE
        /// </summary>
        public const long TE_BATTERYALERTCBVALUE = 0x08010029;

        /// <summary>
        /// TE_UPDATEWIFICBVALUE
        /// </summary>
        public const long TE_UPDATEWIFICBVALUE = 0x0801002A;

        /// <summary>
        /// TE_WIFIALERTCBVALUE
        /// </summary>
        public const long TE_WIFIALERTCBVALUE = 0x0801002B;

        /// <summary>
        /// TE_UPDATEBATTERYCBVALUE
        /// </summary>
        public const long TE_UPDATEBATTERYCBVALUE = 0x0801002C;

        /// <summary>
        /// TE_BNETKEEPALIVE
        /// </summary>
        public const long TE_BNETKEEPALIVE = 0x0801002D;

        /// <summary>
        /// TE_ISPROTECTSCREENORIENTATION
        /// </summary>
        public const long TE_ISPROTECTSCREENORIENTATION = 0x0801002E;

        /// <summary>
        /// TE_ISENABLEPROTECT
        /// </summary>
        public const long TE_ISENABLEPROTECT = 0x0801002F;

        /// <summary>
        /// TE_ISSHOWSIPESC
        /// </summary>
        public const long TE_ISSHOWSIPESC = 0x08010030;

        /// <summary>
        /// TE_ISHWEXIT
        /// </summary>
        public const long TE_ISHWEXIT = 0x08010031;

        /// <summary>
        /// TE_ISCONTROLFEEDBACKBYCMD
        /// </summary>
        public const long TE_ISCONTROLFEEDBACKBYCMD = 0x08010032;

        /// <summary>
        /// TE_BISDETECTOUTRANGE
        /// </summary>
        public const long TE_BISDETECTOUTRANGE = 0x08010033;

        /// <summary>
        /// TE_BCURSORVISIBLE
        /// </summary>
        public const long TE_BCURSORVISIBLE = 0x08010034;

        /// <summary>
        /// TE_BCURSORLOCKED
        /// </summary>
        public const long TE_BCURSORLOCKED = 0x08010035;

        /// <summary>
        /// TE_BCURSORCENTER
        /// </summary>
        public const long TE_BCURSORCENTER = 0x08010036;

        /// <summary>
        /// TE_BCURSORTRACKING
        /// </summary>
        public const long TE_BCURSORTRACKING = 0x08010037;

        /// <summary>
        /// TE_ISAUTOPOPSIPONCONN
        /// </summary>
        public const long TE_ISAUTOPOPSIPONCONN = 0x08010038;

        /// <summary>
        /// TE_ISAUTOFULLSCREEN
        /// </summary>
        public const long TE_ISAUTOFULLSCREEN = 0x08010039;

        /// <summary>
        /// TE_ISSHOWMACRO
        /// </summary>
        public const long TE_ISSHOWMACRO = 0x0801003A;

        /// <summary>
        /// TE_LOCALNAMETYPE
        /// </summary>
        public const long TE_LOCALNAMETYPE = 0x0801003B;

        /// <summary>
        /// TE_CCHECKFIELDLENGTH
        /// </summary>
        public const long TE_CCHECKFIELDLENGTH = 0x0801003C;

        /// <summary>
        /// TE_TELANGUAGE
        /// </summary>
        public const long TE_TELANGUAGE = 0x0801003D;

        /// <summary>
        /// TE_BUPPERCASE
        /// </summary>
        public const long TE_BUPPERCASE = 0x0801003E;

        /// <summary>
        /// TE_BDATAUNCONVERT
        /// </summary>
        public const long TE_BDATAUNCONVERT = 0x0801003F;

        /// <summary>
        /// TE_TERMLOGIN
        /// </summary>
        public const long TE_TERMLOGIN = 0x08010040;

        /// <summary>
        /// TE_BIBMAUTORESET
        /// </summary>
        public const long TE_BIBMAUTORESET = 0x08010041;

        /// <summary>
        /// TE_BECHO
        /// </summary>
        public const long TE_BECHO = 0x08010042;

        /// <summary>
        /// TE_BAUTOSIGNON
        /// </summary>
        public const long TE_BAUTOSIGNON = 0x08010043;

        /// <summary>
        /// TE_BAUTOCONNECT
        /// </summary>
        public const long TE_BAUTOCONNECT = 0x08010044;

        /// <summary>
        /// TE_ISPUPUPERRORDIALOG
        /// </summary>
        public const long TE_ISPUPUPERRORDIALOG = 0x08010045;

        /// <summary>
        /// TE_ISPROTECTSETTINGS
        /// </summary>
        public const long TE_ISPROTECTSETTINGS = 0x08010046;

        /// <summary>
        /// TE_ISPROTECTEXIT
        /// </summary>
        public const long TE_ISPROTECTEXIT = 0x08010047;

        /// <summary>
        /// TE_ISPROTECTEXITFULLSCREEN
        /// </summary>
        public const long TE_ISPROTECTEXITFULLSCREEN = 0x08090048;

        /// <summary>
        /// TE_WIFIALERTCBINDEX
        /// </summary>
        public const long TE_WIFIALERTCBINDEX = 0x08090049;

        /// <summary>
        /// TE_BATTERYALERTCBINDEX
        /// </summary>
        public const long TE_BATTERYALERTCBINDEX = 0x0809004A;

        /// <summary>
        /// TE_UPDATEBATTERYCBINDEX
        /// </summary>
        public const long TE_UPDATEBATTERYCBINDEX = 0x0809004B;

        /// <summary>
        /// TE_UPDATEWIFICBINDEX
        /// </summary>
        public const long TE_UPDATEWIFICBINDEX = 0x0809004C;

        /// <summary>
        /// TE_VT_VOLUMEUPESC
        /// </summary>
        public const long TE_VT_VOLUMEUPESC = 0x0809004D;

        /// <summary>
        /// TE_ISCLEARINGFIELDBEFOREINPUTTINGSCANDATA
        /// </summary>
        public const long TE_ISCLEARINGFIELDBEFOREINPUTTINGSCANDATA = 0x0809004E;

        /// <summary>
        /// TE_OVERRIDESERVERCOLOR
        /// </summary>
        public const long TE_OVERRIDESERVERCOLOR = 0x0809004F;

        /// <summary>
        /// TE_LINE_SPACING
        /// </summary>
        public const long TE_LINE_SPACING = 0x08090050;

        /// <summary>
        /// TE_LOGIN_COMMAND
        /// </summary>
        public const long TE_LOGIN_COMMAND = 0x08090051;

        /// <summary>
        /// TE_COMMAND_PROMPT
        /// </summary>
        public const long TE_COMMAND_PROMPT = 0x08090052;

        /// <summary>
        /// TE_FLOATING_ACTION
        /// </summary>
        public const long TE_FLOATING_ACTION = 0x08090053;

        /// <summary>
        /// TE_KBD_TYPE
        /// </summary>
        public const long TE_KBD_TYPE = 0x08090054;

        /// <summary>
        /// TE_KBD_TRANSLUCENT
        /// </summary>
        public const long TE_KBD_TRANSLUCENT = 0x08090055;

        /// <summary>
        /// TE_KBD_FEEDBACK_VIBRATION
        /// </summary>
        public const long TE_KBD_FEEDBACK_VIBRATION = 0x08090056;

        /// <summary>
        /// TE_KBD_PREVIEW_POPUP
        /// </summary>
        public const long TE_KBD_PREVIEW_POPUP = 0x08090057;

        /// <summary>
        /// TE_KBD_LAYOUT
        /// </summary>
        public const long TE_KBD_LAYOUT = 0x08090058;

        /// <summary>
        /// TE_CONNECT_TIMEOUT
        /// </summary>
        public const long TE_CONNECT_TIMEOUT = 0x08090059;

        /// <summary>
        /// TE_SESSION_NAME
        /// </summary>
        public const long TE_SESSION_NAME = 0x0809005A;

        /// <summary>
        /// TE_CURSOR_COLOR
        /// </summary>
        public const long TE_CURSOR_COLOR = 0x0809005B;

        /// <summary>
        /// TE_OVERRIDE_AUTO_ENTER
        /// </summary>
        public const long TE_OVERRIDE_AUTO_ENTER = 0x0809005C;

        /// <summary>
        /// TE_SCREEN_ORIENTATION
        /// </summary>
        public const long TE_SCREEN_ORIENTATION = 0x0809005D;

        /// <summary>
        /// TE_FLOATING_OPACITY
        /// </summary>
        public const long TE_FLOATING_OPACITY = 0x0809005E;

        /// <summary>
        /// TE_SKIP_APP_MODE
        /// </summary>
        public const long TE_SKIP_APP_MODE = 0x0809005F;

        /// <summary>
        /// TN_CUSTOM_CLEAR_ALL
        /// </summary>
        public const long TN_CUSTOM_CLEAR_ALL = 0x08090060;

        /// <summary>
        /// TN_CUSTOM_BLACK
        /// </summary>
        public const long TN_CUSTOM_BLACK = 0x08090061;

        /// <summary>
        /// TN_CUSTOM_RED
        /// </summary>
        public const long TN_CUSTOM_RED = 0x08090062;

        /// <summary>
        /// TN_CUSTOM_GREEN
        /// </summary>
        public const long TN_CUSTOM_GREEN = 0x08090063;

        /// <summary>
        /// TN_CUSTOM_YELLOW
        /// </summary>
        public const long TN_CUSTOM_YELLOW = 0x08090064;

        /// <summary>
        /// TN_CUSTOM_BLUE
        /// </summary>
        public const long TN_CUSTOM_BLUE = 0x08090065;

        /// <summary>
        /// TN_CUSTOM_MAGENTA
        /// </summary>
        public const long TN_CUSTOM_MAGENTA = 0x08090066;

        /// <summary>
        /// TN_CUSTOM_CYAN
        /// </summary>
        public const long TN_CUSTOM_CYAN = 0x08090067;

        /// <summary>
        /// TN_CUSTOM_WHITE
        /// </summary>
        public const long TN_CUSTOM_WHITE = 0x08090068;

        /// <summary>
        /// TN_IS_SCREEN_SCALE
        /// </summary>
        public const long TN_IS_SCREEN_SCALE = 0x08090069;

        /// <summary>
        /// TE_CMDSCANNERSOUNDPATH
        /// </summary>
        public const long TE_CMDSCANNERSOUNDPATH = 0x08020001;

        /// <summary>
        /// TE_ERRORFEEDBACKESC
        /// </summary>
        public const long TE_ERRORFEEDBACKESC = 0x08020002;

        /// <summary>
        /// TE_ERRORFEEDBACKTEXT
        /// </summary>
        public const long TE_ERRORFEEDBACKTEXT = 0x08020003;

        /// <summary>
        /// TE_ERRORFEEDBACKSOUNDPATH
        /// </summary>
        public const long TE_ERRORFEEDBACKSOUNDPATH = 0x08020004;

        /// <summary>
        /// TE_SCANNERENABLEESC
        /// </summary>
        public const long TE_SCANNERENABLEESC = 0x08020005;

        /// <summary>
        /// TE_SCANNERDISABLEESC
        /// </summary>
        public const long TE_SCANNERDISABLEESC = 0x08020006;

        /// <summary>
        /// TE_GOODFEEDBACKESC
        /// </summary>
        public const long TE_GOODFEEDBACKESC = 0x08020007;

        /// <summary>
        /// TE_GOODFEEDBACKTEXT
        /// </summary>
        public const long TE_GOODFEEDBACKTEXT = 0x08020008;

        /// <summary>
        /// TE_GOODFEEDBACKSOUNDPATH
        /// </summary>
        public const long TE_GOODFEEDBACKSOUNDPATH = 0x08020009;

        /// <summary>
        /// TE_GOODFEEDVIBRATIONTIME
        /// </summary>
        public const long TE_GOODFEEDVIBRATIONTIME = 0x0802000A;

        /// <summary>
        /// TE_GOODFEEDBACKTYPE
        /// </summary>
        public const long TE_GOODFEEDBACKTYPE = 0x0802000B;

        /// <summary>
        /// TE_ERRORFEEDVIBRATIONTIME
        /// </summary>
        public const long TE_ERRORFEEDVIBRATIONTIME = 0x0802000C;

        /// <summary>
        /// TE_ERRORFEEDBACKTYPE
        /// </summary>
        public const long TE_ERRORFEEDBACKTYPE = 0x0802000D;

        /// <summary>
        /// TE_CMDSCANNERVIBRATIONTIME
        /// </summary>
        public const long TE_CMDSCANNERVIBRATIONTIME = 0x0802000E;

        /// <summary>
        /// TE_ISENABLESCANNERBYESCCMD
        /// </summary>
        public const long TE_ISENABLESCANNERBYESCCMD = 0x0802000F;

        /// <summary>
        /// TE_USEGOODFEEDBACKSOUND
        /// </summary>
        public const long TE_USEGOODFEEDBACKSOUND = 0x08020010;

        /// <summary>
        /// TE_USEERRFEEDBACKSOUND
        /// </summary>
        public const long TE_USEERRFEEDBACKSOUND = 0x08020011;

        /// <summary>
        /// TE_USESCANNERSOUNDFILE
        /// </summary>
        public const long TE_USESCANNERSOUNDFILE = 0x08020012;

        /// <summary>
        /// TE_ERRORFEEDBACKSOUNDINDEX
        /// </summary>
        public const long TE_ERRORFEEDBACKSOUNDINDEX = 0x08020013;

        /// <summary>
        /// TE_GOODFEEDBACKSOUNDINDEX
        /// </summary>
        public const long TE_GOODFEEDBACKSOUNDINDEX = 0x08020014;

        /// <summary>
        /// TE_SCANNERSOUNDINDEX
        /// </summary>
        public const long TE_SCANNERSOUNDINDEX = 0x08020015;

        /// <summary>
        /// TE_TN5250_ATTENTION
        /// </summary>
        public const long TE_TN5250_ATTENTION = 0x08030001;

        /// <summary>
        /// TE_TN5250_BACKSPACE
        /// </summary>
        public const long TE_TN5250_BACKSPACE = 0x08030002;

        /// <summary>
        /// TE_TN5250_PREVIOUS
        /// </summary>
        public const long TE_TN5250_PREVIOUS = 0x08030003;

        /// <summary>
        /// TE_TN5250_CLEAR
        /// </summary>
        public const long TE_TN5250_CLEAR = 0x08030004;

        /// <summary>
        /// TE_TN5250_CLEAR_EOF
        /// </summary>
        public const long TE_TN5250_CLEAR_EOF = 0x08030005;

        /// <summary>
        /// TE_TN5250_DELETE
        /// </summary>
        public const long TE_TN5250_DELETE = 0x08030006;

        /// <summary>
        /// TE_TN5250_DUPLICATE
        /// </summary>
        public const long TE_TN5250_DUPLICATE = 0x08030007;

        /// <summary>
        /// TE_TN5250_ENTER
        /// </summary>
        public const long TE_TN5250_ENTER = 0x08030008;

        /// <summary>
        /// TE_TN5250_ERASEINPUT
        /// </summary>
        public const long TE_TN5250_ERASEINPUT = 0x08030009;

        /// <summary>
        /// TE_TN5250_BEGIN
        /// </summary>
        public const long TE_TN5250_BEGIN = 0x0803000A;

        /// <summary>
        /// TE_TN5250_END
        /// </summary>
        public const long TE_TN5250_END = 0x0803000B;

        /// <summary>
        /// TE_TN5250_PRINT
        /// </summary>
        public const long TE_TN5250_PRINT = 0x0803000C;

        /// <summary>
        /// TE_TN5250_FIELD_EXIT
        /// </summary>
        public const long TE_TN5250_FIELD_EXIT = 0x0803000D;

        /// <summary>
        /// TE_TN5250_FIELD_ADD
        /// </summary>
        public const long TE_TN5250_FIELD_ADD = 0x0803000E;

        /// <summary>
        /// TE_TN5250_FIELD_SUBTRACT
        /// </summary>
        public const long TE_TN5250_FIELD_SUBTRACT = 0x0803000F;

        /// <summary>
        /// TE_TN5250_FIELDMARK
        /// </summary>
        public const long TE_TN5250_FIELDMARK = 0x08030010;

        /// <summary>
        /// TE_TN5250_LAST
        /// </summary>
        public const long TE_TN5250_LAST = 0x08030011;

        /// <summary>
        /// TE_TN5250_HELP
        /// </summary>
        public const long TE_TN5250_HELP = 0x08030012;

        /// <summary>
        /// TE_TN5250_HOME
        /// </summary>
        public const long TE_TN5250_HOME = 0x08030013;

        /// <summary>
        /// TE_TN5250_INSERT
        /// </summary>
        public const long TE_TN5250_INSERT = 0x08030014;

        /// <summary>
        /// TE_TN5250_NEWLINE
        /// </summary>
        public const long TE_TN5250_NEWLINE = 0x08030015;

        /// <summary>
        /// TE_TN5250_RESET
        /// </summary>
        public const long TE_TN5250_RESET = 0x08030016;

        /// <summary>
        /// TE_TN5250_ROLL_UP
        /// </summary>
        public const long TE_TN5250_ROLL_UP = 0x08030017;

        /// <summary>
        /// TE_TN5250_ROLL_DOWN
        /// </summary>
        public const long TE_TN5250_ROLL_DOWN = 0x08030018;

        /// <summary>
        /// TE_TN5250_SYSTEM_REQUEST
        /// </summary>
        public const long TE_TN5250_SYSTEM_REQUEST = 0x08030019;

        /// <summary>
        /// TE_TN5250_NEXT
        /// </summary>
        public const long TE_TN5250_NEXT = 0x0803001A;

        /// <summary>
        /// TE_TN5250_LEFT_ARROW
        /// </summary>
        public const long TE_TN5250_LEFT_ARROW = 0x0803001B;

        /// <summary>
        /// TE_TN5250_RIGHT_ARROW
        /// </summary>
        public const long TE_TN5250_RIGHT_ARROW = 0x0803001C;

        /// <summary>
        /// TE_TN5250_UP_ARROW
        /// </summary>
        public const long TE_TN5250_UP_ARROW = 0x0803001D;

        /// <summary>
        /// TE_TN5250_DOWN_ARROW
        /// </summary>
        public const long TE_TN5250_DOWN_ARROW = 0x0803001E;

        /// <summary>
        /// TE_TN5250_RECORD
        /// </summary>
        public const long TE_TN5250_RECORD = 0x0803001F;

        /// <summary>
        /// TE_TN5250_PF1
        /// </summary>
        public const long TE_TN5250_PF1 = 0x08030020;

        /// <summary>
        /// TE_TN5250_PF2
        /// </summary>
        public const long TE_TN5250_PF2 = 0x08030021;

        /// <summary>
        /// TE_TN5250_PF3
        /// </summary>
        public const long TE_TN5250_PF3 = 0x08030022;

        /// <summary>
        /// TE_TN5250_PF4
        /// </summary>
        public const long TE_TN5250_PF4 = 0x08030023;

        /// <summary>
        /// TE_TN5250_PF5
        /// </summary>
        public const long TE_TN5250_PF5 = 0x08030024;

        /// <summary>
        /// TE_TN5250_PF6
        /// </summary>
        public const long TE_TN5250_PF6 = 0x08030025;

        /// <summary>
        /// TE_TN5250_PF7
        /// </summary>
        public const long TE_TN5250_PF7 = 0x08030026;

        /// <summary>
        /// TE_TN5250_PF8
        /// </summary>
        public const long TE_TN5250_PF8 = 0x08030027;

        /// <summary>
        /// TE_TN5250_PF9
        /// </summary>
        public const long TE_TN5250_PF9 = 0x08030028;

        /// <summary>
        /// TE_TN5250_PF10
        /// </summary>
        public const long TE_TN5250_PF10 = 0x08030029;

        /// <summary>
        /// TE_TN5250_PF11
        /// </summary>
        public const long TE_TN5250_PF11 = 0x0803002A;

        /// <summary>
        /// TE_TN5250_PF12
        /// </summary>
        public const long TE_TN5250_PF12 = 0x0803002B;

        /// <summary>
        /// TE_TN5250_PF13
        /// </summary>
        public const long TE_TN5250_PF13 = 0x0803002C;

        /// <summary>
        /// TE_TN5250_PF14
        /// </summary>
        public const long TE_TN5250_PF14 = 0x0803002D;

        /// <summary>
        /// TE_TN5250_PF15
        /// </summary>
        public const long TE_TN5250_PF15 = 0x0803002E;

        /// <summary>
        /// TE_TN5250_PF16
        /// </summary>
        public const long TE_TN5250_PF16 = 0x0803002F;

        /// <summary>
        /// TE_TN5250_PF17
        /// </summary>
        public const long TE_TN5250_PF17 = 0x08030030;

        /// <summary>
        /// TE_TN5250_PF18
        /// </summary>
        public const long TE_TN5250_PF18 = 0x08030031;

        /// <summary>
        /// TE_TN5250_PF19
        /// </summary>
        public const long TE_TN5250_PF19 = 0x08030032;

        /// <summary>
        /// TE_TN5250_PF20
        /// </summary>
        public const long TE_TN5250_PF20 = 0x08030033;

        /// <summary>
        /// TE_TN5250_PF21
        /// </summary>
        public const long TE_TN5250_PF21 = 0x08030034;

        /// <summary>
        /// TE_TN5250_PF22
        /// </summary>
        public const long TE_TN5250_PF22 = 0x08030035;

        /// <summary>
        /// TE_TN5250_PF23
        /// </summary>
        public const long TE_TN5250_PF23 = 0x08030036;

        /// <summary>
        /// TE_TN5250_PF24
        /// </summary>
        public const long TE_TN5250_PF24 = 0x08030037;

        /// <summary>
        /// TE_TN3270_ATTENTION
        /// </summary>
        public const long TE_TN3270_ATTENTION = 0x08040001;

        /// <summary>
        /// TE_TN3270_BACKSPACE
        /// </summary>
        public const long TE_TN3270_BACKSPACE = 0x08040002;

        /// <summary>
        /// TE_TN3270_BACK_TAB
        /// </summary>
        public const long TE_TN3270_BACK_TAB = 0x08040003;

        /// <summary>
        /// TE_TN3270_CLEAR
        /// </summary>
        public const long TE_TN3270_CLEAR = 0x08040004;

        /// <summary>
        /// TE_TN3270_CLEAR_EOF
        /// </summary>
        public const long TE_TN3270_CLEAR_EOF = 0x08040005;

        /// <summary>
        /// TE_TN3270_DELETE
        /// </summary>
        public const long TE_TN3270_DELETE = 0x08040006;

        /// <summary>
        /// TE_TN3270_DUPLICATE
        /// </summary>
        public const long TE_TN3270_DUPLICATE = 0x08040007;

        /// <summary>
        /// TE_TN3270_ENTER
        /// </summary>
        public const long TE_TN3270_ENTER = 0x08040008;

        /// <summary>
        /// TE_TN3270_ERASE_INPUT
        /// </summary>
        public const long TE_TN3270_ERASE_INPUT = 0x08040009;

        /// <summary>
        /// TE_TN3270_BEGIN
        /// </summary>
        public const long TE_TN3270_BEGIN = 0x0804000A;

        /// <summary>
        /// TE_TN3270_END
        /// </summary>
        public const long TE_TN3270_END = 0x0804000B;

        /// <summary>
        /// TE_TN3270_FIELD_MARK
        /// </summary>
        public const long TE_TN3270_FIELD_MARK = 0x0804000C;

        /// <summary>
        /// TE_TN3270_LAST
        /// </summary>
        public const long TE_TN3270_LAST = 0x0804000D;

        /// <summary>
        /// TE_TN3270_HOME
        /// </summary>
        public const long TE_TN3270_HOME = 0x0804000E;

        /// <summary>
        /// TE_TN3270_INSERT
        /// </summary>
        public const long TE_TN3270_INSERT = 0x0804000F;

        /// <summary>
        /// TE_TN3270_NEWLINE
        /// </summary>
        public const long TE_TN3270_NEWLINE = 0x08040010;

        /// <summary>
        /// TE_TN3270_RESET
        /// </summary>
        public const long TE_TN3270_RESET = 0x08040011;

        /// <summary>
        /// TE_TN3270_ROLL_UP
        /// </summary>
        public const long TE_TN3270_ROLL_UP = 0x08040012;

        /// <summary>
        /// TE_TN3270_ROLL_DOWN
        /// </summary>
        public const long TE_TN3270_ROLL_DOWN = 0x08040013;

        /// <summary>
        /// TE_TN3270_SYSTEM_REQUEST
        /// </summary>
        public const long TE_TN3270_SYSTEM_REQUEST = 0x08040014;

        /// <summary>
        /// TE_TN3270_NEXT
        /// </summary>
        public const long TE_TN3270_NEXT = 0x08040015;

        /// <summary>
        /// TE_TN3270_LEFT_ARROW
        /// </summary>
        public const long TE_TN3270_LEFT_ARROW = 0x08040016;

        /// <summary>
        /// TE_TN3270_RIGHT_ARROW
        /// </summary>
        public const long TE_TN3270_RIGHT_ARROW = 0x08040017;

        /// <summary>
        /// TE_TN3270_UP_ARROW
        /// </summary>
        public const long TE_TN3270_UP_ARROW = 0x08040018;

        /// <summary>
        /// TE_TN3270_DOWN_ARROW
        /// </summary>
        public const long TE_TN3270_DOWN_ARROW = 0x08040019;

        /// <summary>
        /// TE_TN3270_PA1
        /// </summary>
        public const long TE_TN3270_PA1 = 0x0804001A;

        /// <summary>
        /// TE_TN3270_PA2
        /// </summary>
        public const long TE_TN3270_PA2 = 0x0804001B;

        /// <summary>
        /// TE_TN3270_PA3
        /// </summary>
        public const long TE_TN3270_PA3 = 0x0804001C;

        /// <summary>
        /// TE_TN3270_PF1
        /// </summary>
        public const long TE_TN3270_PF1 = 0x0804001D;

        /// <summary>
        /// TE_TN3270_PF2
        /// </summary>
        public const long TE_TN3270_PF2 = 0x0804001E;

        /// <summary>
        /// TE_TN3270_PF3
        /// </summary>
        public const long TE_TN3270_PF3 = 0x0804001F;

        /// <summary>
        /// TE_TN3270_PF4
        /// </summary>
        public const long TE_TN3270_PF4 = 0x08040020;

        /// <summary>
        /// TE_TN3270_PF5
        /// </summary>
        public const long TE_TN3270_PF5 = 0x08040021;

        /// <summary>
        /// TE_TN3270_PF6
        /// </summary>
        public const long TE_TN3270_PF6 = 0x08040022;

        /// <summary>
        /// TE_TN3270_PF7
        /// </summary>
        public const long TE_TN3270_PF7 = 0x08040023;

        /// <summary>
        /// TE_TN3270_PF8
        /// </summary>
        public const long TE_TN3270_PF8 = 0x08040024;

        /// <summary>
        /// TE_TN3270_PF9
        /// </summary>
        public const long TE_TN3270_PF9 = 0x08040025;

        /// <summary>
        /// TE_TN3270_PF10
        /// </summary>
        public const long TE_TN3270_PF10 = 0x08040026;

        /// <summary>
        /// TE_TN3270_PF11
        /// </summary>
        public const long TE_TN3270_PF11 = 0x08040027;

        /// <summary>
        /// TE_TN3270_PF12
        /// </summary>
        public const long TE_TN3270_PF12 = 0x08040028;

        /// <summary>
        /// TE_TN3270_PF13
        /// </summary>
        public const long TE_TN3270_PF13 = 0x08040029;

        /// <summary>
        /// TE_TN3270_PF14
        /// </summary>
        public const long TE_TN3270_PF14 = 0x0804002A;

        /// <summary>
        /// TE_TN3270_PF15
        /// </summary>
        public const long TE_TN3270_PF15 = 0x0804002B;

        /// <summary>
        /// TE_TN3270_PF16
        /// </summary>
        public const long TE_TN3270_PF16 = 0x0804002C;

        /// <summary>
        /// TE_TN3270_PF17
        /// </summary>
        public const long TE_TN3270_PF17 = 0x0804002D;

        /// <summary>
        /// TE_TN3270_PF18
        /// </summary>
        public const long TE_TN3270_PF18 = 0x0804002E;

        /// <summary>
        /// TE_TN3270_PF19
        /// </summary>
        public const long TE_TN3270_PF19 = 0x0804002F;

        /// <summary>
        /// TE_TN3270_PF20
        /// </summary>
        public const long TE_TN3270_PF20 = 0x08040030;

        /// <summary>
        /// TE_TN3270_PF21
        /// </summary>
        public const long TE_TN3270_PF21 = 0x08040031;

        /// <summary>
        /// TE_TN3270_PF22
        /// </summary>
        public const long TE_TN3270_PF22 = 0x08040032;

        /// <summary>
        /// TE_TN3270_PF23
        /// </summary>
        public const long TE_TN3270_PF23 = 0x08040033;

        /// <summary>
        /// TE_TN3270_PF24
        /// </summary>
        public const long TE_TN3270_PF24 = 0x08040034;

        /// <summary>
        /// TE_VT100_ENTER
        /// </summary>
        public const long TE_VT100_ENTER = 0x08050001;

        /// <summary>
        /// TE_VT100_BACKSPACE
        /// </summary>
        public const long TE_VT100_BACKSPACE = 0x08050002;

        /// <summary>
        /// TE_VT100_DELETE
        /// </summary>
        public const long TE_VT100_DELETE = 0x08050003;

        /// <summary>
        /// TE_VT100_TAB
        /// </summary>
        public const long TE_VT100_TAB = 0x08050004;

        /// <summary>
        /// TE_VT100_LEFT
        /// </summary>
        public const long TE_VT100_LEFT = 0x08050005;

        /// <summary>
        /// TE_VT100_RIGHT
        /// </summary>
        public const long TE_VT100_RIGHT = 0x08050006;

        /// <summary>
        /// TE_VT100_UP_ARROW
        /// </summary>
        public const long TE_VT100_UP_ARROW = 0x08050007;

        /// <summary>
        /// TE_VT100_DOWN_ARROW
        /// </summary>
        public const long TE_VT100_DOWN_ARROW = 0x08050008;

        /// <summary>
        /// TE_VT100_ESC
        /// </summary>
        public const long TE_VT100_ESC = 0x08050009;

        /// <summary>
        /// TE_VT100_LINE_FEED
        /// </summary>
        public const long TE_VT100_LINE_FEED = 0x0805000A;

        /// <summary>
        /// TE_VT100_FIND
        /// </summary>
        public const long TE_VT100_FIND = 0x0805000B;

        /// <summary>
        /// TE_VT100_SELECT
        /// </summary>
        public const long TE_VT100_SELECT = 0x0805000C;

        /// <summary>
        /// TE_VT100_INSERT
        /// </summary>
        public const long TE_VT100_INSERT = 0x0805000D;

        /// <summary>
        /// TE_VT100_REMOVE
        /// </summary>
        public const long TE_VT100_REMOVE = 0x0805000E;

        /// <summary>
        /// TE_VT100_PREVIOUS
        /// </summary>
        public const long TE_VT100_PREVIOUS = 0x0805000F;

        /// <summary>
        /// TE_VT100_NEXT
        /// </summary>
        public const long TE_VT100_NEXT = 0x08050010;

        /// <summary>
        /// TE_VT100_HOME
        /// </summary>
        public const long TE_VT100_HOME = 0x08050011;

        /// <summary>
        /// TE_VT100_END
        /// </summary>
        public const long TE_VT100_END = 0x08050012;

        /// <summary>
        /// TE_VT100_F1
        /// </summary>
        public const long TE_VT100_F1 = 0x08050013;

        /// <summary>
        /// TE_VT100_F2
        /// </summary>
        public const long TE_VT100_F2 = 0x08050014;

        /// <summary>
        /// TE_VT100_F3
        /// </summary>
        public const long TE_VT100_F3 = 0x08050015;

        /// <summary>
        /// TE_VT100_F4
        /// </summary>
        public const long TE_VT100_F4 = 0x08050016;

        /// <summary>
        /// TE_VT100_F5
        /// </summary>
        public const long TE_VT100_F5 = 0x08050017;

        /// <summary>
        /// TE_VT220_ENTER
        /// </summary>
        public const long TE_VT220_ENTER = 0x08060001;

        /// <summary>
        /// TE_VT220_BACKSPACE
        /// </summary>
        public const long TE_VT220_BACKSPACE = 0x08060002;

        /// <summary>
        /// TE_VT220_DELETE
        /// </summary>
        public const long TE_VT220_DELETE = 0x08060003;

        /// <summary>
        /// TE_VT220_TAB
        /// </summary>
        public const long TE_VT220_TAB = 0x08060004;

        /// <summary>
        /// TE_VT220_LEFT
        /// </summary>
        public const long TE_VT220_LEFT = 0x08060005;

        /// <summary>
        /// TE_VT220_RIGHT
        /// </summary>
        public const long TE_VT220_RIGHT = 0x08060006;

        /// <summary>
        /// TE_VT220_UP_ARROW
        /// </summary>
        public const long TE_VT220_UP_ARROW = 0x08060007;

        /// <summary>
        /// TE_VT220_DOWN_ARROW
        /// </summary>
        public const long TE_VT220_DOWN_ARROW = 0x08060008;

        /// <summary>
        /// TE_VT220_ESC
        /// </summary>
        public const long TE_VT220_ESC = 0x08060009;

        /// <summary>
        /// TE_VT220_LINE_FEED
        /// </summary>
        public const long TE_VT220_LINE_FEED = 0x0806000A;

        /// <summary>
        /// TE_VT220_FIND
        /// </summary>
        public const long TE_VT220_FIND = 0x0806000B;

        /// <summary>
        /// TE_VT220_SELECT
        /// </summary>
        public const long TE_VT220_SELECT = 0x0806000C;

        /// <summary>
        /// TE_VT220_INSERT
        /// </summary>
        public const long TE_VT220_INSERT = 0x0806000D;

        /// <summary>
        /// TE_VT220_REMOVE
        /// </summary>
        public const long TE_VT220_REMOVE = 0x0806000E;

        /// <summary>
        /// TE_VT220_PREVIOUS
        /// </summary>
        public const long TE_VT220_PREVIOUS = 0x0806000F;

        /// <summary>
        /// TE_VT220_NEXT
        /// </summary>
        public const long TE_VT220_NEXT = 0x08060010;

        /// <summary>
        /// TE_VT220_HOME
        /// </summary>
        public const long TE_VT220_HOME = 0x08060011;

        /// <summary>
        /// TE_VT220_END
        /// </summary>
        public const long TE_VT220_END = 0x08060012;

        /// <summary>
        /// TE_VT220_F1
        /// </summary>
        public const long TE_VT220_F1 = 0x08060013;

        /// <summary>
        /// TE_VT220_F2
        /// </summary>
        public const long TE_VT220_F2 = 0x08060014;

        /// <summary>
        /// TE_VT220_F3
        /// </summary>
        public const long TE_VT220_F3 = 0x08060015;

        /// <summary>
        /// TE_VT220_F4
        /// </summary>
        public const long TE_VT220_F4 = 0x08060016;

        /// <summary>
        /// TE_VT220_F5
        /// </summary>
        public const long TE_VT220_F5 = 0x08060017;

        /// <summary>
        /// TE_VT220_F6
        /// </summary>
        public const long TE_VT220_F6 = 0x08060018;

        /// <summary>
        /// TE_VT220_F7
        /// </summary>
        public const long TE_VT220_F7 = 0x08060019;

        /// <summary>
        /// TE_VT220_F8
        /// </summary>
        public const long TE_VT220_F8 = 0x0806001A;

        /// <summary>
        /// TE_VT220_F9
        /// </summary>
        public const long TE_VT220_F9 = 0x0806001B;

        /// <summary>
        /// TE_VT220_F10
        /// </summary>
        public const long TE_VT220_F10 = 0x0806001C;

        /// <summary>
        /// TE_VT220_F11
        /// </summary>
        public const long TE_VT220_F11 = 0x0806001D;

        /// <summary>
        /// TE_VT220_F12
        /// </summary>
        public const long TE_VT220_F12 = 0x0806001E;

        /// <summary>
        /// TE_VT220_F13
        /// </summary>
        public const long TE_VT220_F13 = 0x0806001F;

        /// <summary>
        /// TE_VT220_F14
        /// </summary>
        public const long TE_VT220_F14 = 0x08060020;

        /// <summary>
        /// TE_VT220_F15
        /// </summary>
        public const long TE_VT220_F15 = 0x08060021;

        /// <summary>
        /// TE_VT220_F16
        /// </summary>
        public const long TE_VT220_F16 = 0x08060022;

        /// <summary>
        /// TE_VT220_F17
        /// </summary>
        public const long TE_VT220_F17 = 0x08060023;

        /// <summary>
        /// TE_VT220_F18
        /// </summary>
        public const long TE_VT220_F18 = 0x08060024;

        /// <summary>
        /// TE_VT220_F19
        /// </summary>
        public const long TE_VT220_F19 = 0x08060025;

        /// <summary>
        /// TE_VT220_F20
        /// </summary>
        public const long TE_VT220_F20 = 0x08060026;

        /// <summary>
        /// TE_VT100SERVER_ENTER
        /// </summary>
        public const long TE_VT100SERVER_ENTER = 0x08070001;

        /// <summary>
        /// TE_VT100SERVER_BACKSPACE
        /// </summary>
        public const long TE_VT100SERVER_BACKSPACE = 0x08070002;

        /// <summary>
        /// TE_VT100SERVER_DELETE
        /// </summary>
        public const long TE_VT100SERVER_DELETE = 0x08070003;

        /// <summary>
        /// TE_VT100SERVER_TAB
        /// </summary>
        public const long TE_VT100SERVER_TAB = 0x08070004;

        /// <summary>
        /// TE_VT100SERVER_LEFT
        /// </summary>
        public const long TE_VT100SERVER_LEFT = 0x08070005;

        /// <summary>
        /// TE_VT100SERVER_RIGHT
        /// </summary>
        public const long TE_VT100SERVER_RIGHT = 0x08070006;

        /// <summary>
        /// TE_VT100SERVER_UP_ARROW
        /// </summary>
        public const long TE_VT100SERVER_UP_ARROW = 0x08070007;

        /// <summary>
        /// TE_VT100SERVER_DOWN_ARROW
        /// </summary>
        public const long TE_VT100SERVER_DOWN_ARROW = 0x08070008;

        /// <summary>
        /// TE_VT100SERVER_ESC
        /// </summary>
        public const long TE_VT100SERVER_ESC = 0x08070009;

        /// <summary>
        /// TE_VT100SERVER_LINE_FEED
        /// </summary>
        public const long TE_VT100SERVER_LINE_FEED = 0x0807000A;

        /// <summary>
        /// TE_VT100SERVER_FIND
        /// </summary>
        public const long TE_VT100SERVER_FIND = 0x0807000B;

        /// <summary>
        /// TE_VT100SERVER_SELECT
        /// </summary>
        public const long TE_VT100SERVER_SELECT = 0x0807000C;

        /// <summary>
        /// TE_VT100SERVER_INSERT
        /// </summary>
        public const long TE_VT100SERVER_INSERT = 0x0807000D;

        /// <summary>
        /// TE_VT100SERVER_REMOVE
        /// </summary>
        public const long TE_VT100SERVER_REMOVE = 0x0807000E;

        /// <summary>
        /// TE_VT100SERVER_PREVIOUS
        /// </summary>
        public const long TE_VT100SERVER_PREVIOUS = 0x0807000F;

        /// <summary>
        /// TE_VT100SERVER_NEXT
        /// </summary>
        public const long TE_VT100SERVER_NEXT = 0x08070010;

        /// <summary>
        /// TE_VT100SERVER_HOME
        /// </summary>
        public const long TE_VT100SERVER_HOME = 0x08070011;

        /// <summary>
        /// TE_VT100SERVER_END
        /// </summary>
        public const long TE_VT100SERVER_END = 0x08070012;

        /// <summary>
        /// TE_VT100SERVER_F1
        /// </summary>
        public const long TE_VT100SERVER_F1 = 0x08070013;

        /// <summary>
        /// TE_VT100SERVER_F2
        /// </summary>
        public const long TE_VT100SERVER_F2 = 0x08070014;

        /// <summary>
        /// TE_VT100SERVER_F3
        /// </summary>
        public const long TE_VT100SERVER_F3 = 0x08070015;

        /// <summary>
        /// TE_VT100SERVER_F4
        /// </summary>
        public const long TE_VT100SERVER_F4 = 0x08070016;

        /// <summary>
        /// TE_VT100SERVER_F5
        /// </summary>
        public const long TE_VT100SERVER_F5 = 0x08070017;

        /// <summary>
        /// TE_VT220SERVER_ENTER
        /// </summary>
        public const long TE_VT220SERVER_ENTER = 0x08080001;

        /// <summary>
        /// TE_VT220SERVER_BACKSPACE
        /// </summary>
        public const long TE_VT220SERVER_BACKSPACE = 0x08080002;

        /// <summary>
        /// TE_VT220SERVER_DELETE
        /// </summary>
        public const long TE_VT220SERVER_DELETE = 0x08080003;

        /// <summary>
        /// TE_VT220SERVER_TAB
        /// </summary>
        public const long TE_VT220SERVER_TAB = 0x08080004;

        /// <summary>
        /// TE_VT220SERVER_LEFT
        /// </summary>
        public const long TE_VT220SERVER_LEFT = 0x08080005;

        /// <summary>
        /// TE_VT220SERVER_RIGHT
        /// </summary>
        public const long TE_VT220SERVER_RIGHT = 0x08080006;

        /// <summary>
        /// TE_VT220SERVER_UP_ARROW
        /// </summary>
        public const long TE_VT220SERVER_UP_ARROW = 0x08080007;

        /// <summary>
        /// TE_VT220SERVER_DOWN_ARROW
        /// </summary>
        public const long TE_VT220SERVER_DOWN_ARROW = 0x08080008;

        /// <summary>
        /// TE_VT220SERVER_ESC
        /// </summary>
        public const long TE_VT220SERVER_ESC = 0x08080009;

        /// <summary>
        /// TE_VT220SERVER_LINE_FEED
        /// </summary>
        public const long TE_VT220SERVER_LINE_FEED = 0x0808000A;

        /// <summary>
        /// TE_VT220SERVER_FIND
        /// </summary>
        public const long TE_VT220SERVER_FIND = 0x0808000B;

        /// <summary>
        /// TE_VT220SERVER_SELECT
        /// </summary>
        public const long TE_VT220SERVER_SELECT = 0x0808000C;

        /// <summary>
        /// TE_VT220SERVER_INSERT
        /// </summary>
        public const long TE_VT220SERVER_INSERT = 0x0808000D;

        /// <summary>
        /// TE_VT220SERVER_REMOVE
        /// </summary>
        public const long TE_VT220SERVER_REMOVE = 0x0808000E;

        /// <summary>
        /// TE_VT220SERVER_PREVIOUS
        /// </summary>
        public const long TE_VT220SERVER_PREVIOUS = 0x0808000F;

        /// <summary>
        /// TE_VT220SERVER_NEXT
        /// </summary>
        public const long TE_VT220SERVER_NEXT = 0x08080010;

        /// <summary>
        /// TE_VT220SERVER_HOME
        /// </summary>
        public const long TE_VT220SERVER_HOME = 0x08080011;

        /// <summary>
        /// TE_VT220SERVER_END
        /// </summary>
        public const long TE_VT220SERVER_END = 0x08080012;

        /// <summary>
        /// TE_VT220SERVER_F1
        /// </summary>
        public const long TE_VT220SERVER_F1 = 0x08080013;

        /// <summary>
        /// TE_VT220SERVER_F2
        /// </summary>
        public const long TE_VT220SERVER_F2 = 0x08080014;

        /// <summary>
        /// TE_VT220SERVER_F3
        /// </summary>
        public const long TE_VT220SERVER_F3 = 0x08080015;

        /// <summary>
        /// TE_VT220SERVER_F4
        /// </summary>
        public const long TE_VT220SERVER_F4 = 0x08080016;

        /// <summary>
        /// TE_VT220SERVER_F5
        /// </summary>
        public const long TE_VT220SERVER_F5 = 0x08080017;

        /// <summary>
        /// TE_VT220SERVER_F6
        /// </summary>
        public const long TE_VT220SERVER_F6 = 0x08080018;

        /// <summary>
        /// TE_VT220SERVER_F7
        /// </summary>
        public const long TE_VT220SERVER_F7 = 0x08080019;

        /// <summary>
        /// TE_VT220SERVER_F8
        /// </summary>
        public const long TE_VT220SERVER_F8 = 0x0808001A;

        /// <summary>
        /// TE_VT220SERVER_F9
        /// </summary>
        public const long TE_VT220SERVER_F9 = 0x0808001B;

        /// <summary>
        /// TE_VT220SERVER_F10
        /// </summary>
        public const long TE_VT220SERVER_F10 = 0x0808001C;

        /// <summary>
        /// TE_VT220SERVER_F11
        /// </summary>
        public const long TE_VT220SERVER_F11 = 0x0808001D;

        /// <summary>
        /// TE_VT220SERVER_F12
        /// </summary>
        public const long TE_VT220SERVER_F12 = 0x0808001E;

        /// <summary>
        /// TE_VT220SERVER_F13
        /// </summary>
        public const long TE_VT220SERVER_F13 = 0x0808001F;

        /// <summary>
        /// TE_VT220SERVER_F14
        /// </summary>
        public const long TE_VT220SERVER_F14 = 0x08080020;

        /// <summary>
        /// TE_VT220SERVER_F15
        /// </summary>
        public const long TE_VT220SERVER_F15 = 0x08080021;

        /// <summary>
        /// TE_VT220SERVER_F16
        /// </summary>
        public const long TE_VT220SERVER_F16 = 0x08080022;

        /// <summary>
        /// TE_VT220SERVER_F17
        /// </summary>
        public const long TE_VT220SERVER_F17 = 0x08080023;

        /// <summary>
        /// TE_VT220SERVER_F18
        /// </summary>
        public const long TE_VT220SERVER_F18 = 0x08080024;

        /// <summary>
        /// TE_VT220SERVER_F19
        /// </summary>
        public const long TE_VT220SERVER_F19 = 0x08080025;

        /// <summary>
        /// TE_VT220SERVER_F20
        /// </summary>
        public const long TE_VT220SERVER_F20 = 0x08080026;

        /// <summary>
        /// TE_SSH
        /// </summary>
        public const long TE_SSH = 0x08090001;

        /// <summary>
        /// TE_ISSAVESSHLOG
        /// </summary>
        public const long TE_ISSAVESSHLOG = 0x08090002;

        /// <summary>
        /// TE_AUTHTYPE
        /// </summary>
        public const long TE_AUTHTYPE = 0x08090003;

        /// <summary>
        /// TE_SSHNAME
        /// </summary>
        public const long TE_SSHNAME = 0x08090004;

        /// <summary>
        /// TE_SSHPASSWORD
        /// </summary>
        public const long TE_SSHPASSWORD = 0x08090005;

        /// <summary>
        /// TE_SSHKEYPATH
        /// </summary>
        public const long TE_SSHKEYPATH = 0x08090006;

        /// <summary>
        /// TE_SSH_SERVERTTY
        /// </summary>
        public const long TE_SSH_SERVERTTY = 0x08090007;

        /// <summary>
        /// TE_SSH_SERVERENV
        /// </summary>
        public const long TE_SSH_SERVERENV = 0x08090008;

        /// <summary>
        /// TE_SSH_SERVERCOMMAND
        /// </summary>
        public const long TE_SSH_SERVERCOMMAND = 0x08090009;

        /// <summary>
        /// TE_SSH_PROXYUSER
        /// </summary>
        public const long TE_SSH_PROXYUSER = 0x0809000A;

        /// <summary>
        /// TE_SSH_PROXYTYPE
        /// </summary>
        public const long TE_SSH_PROXYTYPE = 0x0809000B;

        /// <summary>
        /// TE_SSH_PROXYPORT
        /// </summary>
        public const long TE_SSH_PROXYPORT = 0x0809000C;

        /// <summary>
        /// TE_SSH_PROXYPASSWORD
        /// </summary>
        public const long TE_SSH_PROXYPASSWORD = 0x0809000D;

        /// <summary>
        /// TE_SSH_PROXYHOST
        /// </summary>
        public const long TE_SSH_PROXYHOST = 0x0809000E;

        /// <summary>
        /// TE_SSH_REKEY1G
        /// </summary>
        public const long TE_SSH_REKEY1G = 0x08090010;

        /// <summary>
        /// TE_SSH_REKEY60MIN
        /// </summary>
        public const long TE_SSH_REKEY60MIN = 0x08090011;

        /// <summary>
        /// TE_SSH_NOHOSTSHELL
        /// </summary>
        public const long TE_SSH_NOHOSTSHELL = 0x08090012;

        /// <summary>
        /// TE_SSH_NOPSEUDOTER
        /// </summary>
        public const long TE_SSH_NOPSEUDOTER = 0x08090013;

        /// <summary>
        /// TE_SSH_TCPNODELAY
        /// </summary>
        public const long TE_SSH_TCPNODELAY = 0x08090014;

        /// <summary>
        /// TE_SSH_IDLE_TIMEOUT
        /// </summary>
        public const long TE_SSH_IDLE_TIMEOUT = 0x08090015;

        /// <summary>
        /// TE_SSH_READ_TIMEOUT
        /// </summary>
        public const long TE_SSH_READ_TIMEOUT = 0x08090016;

        /// <summary>
        /// TE_SSH_DNS1
        /// </summary>
        public const long TE_SSH_DNS1 = 0x08090017;

        /// <summary>
        /// TE_SSH_DNS2
        /// </summary>
        public const long TE_SSH_DNS2 = 0x08090018;

        /// <summary>
        /// TE_SSH_TLS
        /// </summary>
        public const long TE_SSH_TLS = 0x08090019;

        /// <summary>
        /// APPLOCK_LIST_NUM
        /// </summary>
        public const long APPLOCK_LIST_NUM = 0x09000000;

        /// <summary>
        /// APPLOCK_SZ_PACKAGENAME
        /// </summary>
        public const long APPLOCK_SZ_PACKAGENAME = 0x09000001;

        /// <summary>
        /// APPLOCK_SZ_LABEL
        /// </summary>
        public const long APPLOCK_SZ_LABEL = 0x09000002;

        /// <summary>
        /// APPLOCK_SZ_NAME
        /// </summary>
        public const long APPLOCK_SZ_NAME = 0x09000003;

        /// <summary>
        /// APPLOCK_IS_AUTOSTART
        /// </summary>
        public const long APPLOCK_IS_AUTOSTART = 0x09000004;

        /// <summary>
        /// APPLOCK_IS_WHITELIST
        /// </summary>
        public const long APPLOCK_IS_WHITELIST = 0x09000005;

        /// <summary>
        /// APPLOCK_IS_LOCKTASK
        /// </summary>
        public const long APPLOCK_IS_LOCKTASK = 0x09000006;

        /// <summary>
        /// APPLOCK_IS_HIDE
        /// </summary>
        public const long APPLOCK_IS_HIDE = 0x09000007;

        /// <summary>
        /// APPLOCK_SHORTCUT_INTENT
        /// </summary>
        public const long APPLOCK_SHORTCUT_INTENT = 0x09000008;

        /// <summary>
        /// APPLOCK_IS_CLEAR_CACHE
        /// </summary>
        public const long APPLOCK_IS_CLEAR_CACHE = 0x09000009;

        /// <summary>
        /// APPLOCK_IS_SHOWBAR
        /// </summary>
        public const long APPLOCK_IS_SHOWBAR = 0x09010001;

        /// <summary>
        /// APPLOCK_IS_ENABLEBAR
        /// </summary>
        public const long APPLOCK_IS_ENABLEBAR = 0x09010002;

        /// <summary>
        /// APPLOCK_IS_HEADSUP
        /// </summary>
        public const long APPLOCK_IS_HEADSUP = 0x09010003;

        /// <summary>
        /// APPLOCK_IS_FILTERNOTIFICATION
        /// </summary>
        public const long APPLOCK_IS_FILTERNOTIFICATION = 0x09010004;

        /// <summary>
        /// APPLOCK_SZ_PORTRAIT_WALLPPPATH
        /// </summary>
        public const long APPLOCK_SZ_PORTRAIT_WALLPPPATH = 0x09020001;

        /// <summary>
        /// APPLOCK_SZ_PORTRAIT_PC_PATH
        /// </summary>
        public const long APPLOCK_SZ_PORTRAIT_PC_PATH = 0x09020002;

        /// <summary>
        /// APPLOCK_SZ_LANDSCAPE_WALLPPPATH
        /// </summary>
        public const long APPLOCK_SZ_LANDSCAPE_WALLPPPATH = 0x09020003;

        /// <summary>
        /// APPLOCK_SZ_LANDSCAPE_PC_PATH
        /// </summary>
        public const long APPLOCK_SZ_LANDSCAPE_PC_PATH = 0x09020004;

        /// <summary>
        /// APPLOCK_IS_USESYSTEMWALLPAPER
        /// </summary>
        public const long APPLOCK_IS_USESYSTEMWALLPAPER = 0x09020005;

        /// <summary>
        /// APPLOCK_IS_SHOWLOGO
        /// </summary>
        public const long APPLOCK_IS_SHOWLOGO = 0x09030001;

        /// <summary>
        /// APPLOCK_SZ_PORTRAIT_IMAGEPATH
        /// </summary>
        public const long APPLOCK_SZ_PORTRAIT_IMAGEPATH = 0x09030002;

        /// <summary>
        /// APPLOCK_SZ_PORTRAIT_LOGO_PC_PATH
        /// </summary>
        public const long APPLOCK_SZ_PORTRAIT_LOGO_PC_PATH = 0x09030003;

        /// <summary>
        /// APPLOCK_SZ_LANDSCAPE_IMAGEPATH
        /// </summary>
        public const long APPLOCK_SZ_LANDSCAPE_IMAGEPATH = 0x09030004;

        /// <summary>
        /// APPLOCK_SZ_LANDSCAPE_LOGO_PC_PATH
        /// </summary>
        public const long APPLOCK_SZ_LANDSCAPE_LOGO_PC_PATH = 0x09030005;

        /// <summary>
        /// APPLOCK_N_IMAGEHEIGHT
        /// </summary>
        public const long APPLOCK_N_IMAGEHEIGHT = 0x09030006;

        /// <summary>
        /// APPLOCK_HOME_TITLE_OPTION
        /// </summary>
        public const long APPLOCK_HOME_TITLE_OPTION = 0x09030007;

        /// <summary>
        /// APPLOCK_HOME_TITLE
        /// </summary>
        public const long APPLOCK_HOME_TITLE = 0x09030008;

        /// <summary>
        /// APPLOCK_WIFI_SWITCH
        /// </summary>
        public const long APPLOCK_WIFI_SWITCH = 0x09030009;

        /// <summary>
        /// APPLOCK_BT_SWITCH
        /// </summary>
        public const long APPLOCK_BT_SWITCH = 0x0903000A;

        /// <summary>
        /// APPLOCK_AIRPLANEMODE_SWITCH
        /// </summary>
        public const long APPLOCK_AIRPLANEMODE_SWITCH = 0x0903000B;

        /// <summary>
        /// APPLOCK_CLOCK_WIDGET_ENABLE
        /// </summary>
        public const long APPLOCK_CLOCK_WIDGET_ENABLE = 0x09030010;

        /// <summary>
        /// APPLOCK_CLOCK_TEXT_SIZE
        /// </summary>
        public const long APPLOCK_CLOCK_TEXT_SIZE = 0x09030011;

        /// <summary>
        /// APPLOCK_SHOW_DATE
        /// </summary>
        public const long APPLOCK_SHOW_DATE = 0x09030012;

        /// <summary>
        /// APPLOCK_ENABLE_24H
        /// </summary>
        public const long APPLOCK_ENABLE_24H = 0x09030013;

        /// <summary>
        /// APPLOCK_SZ_PASSWORD
        /// </summary>
        public const long APPLOCK_SZ_PASSWORD = 0x09040001;

        /// <summary>
        /// APPLOCK_IS_SHOWPASSWORD
        /// </summary>
        public const long APPLOCK_IS_SHOWPASSWORD = 0x09040002;

        /// <summary>
        /// APPLOCK_IS_MONITORINSTALL
        /// </summary>
        public const long APPLOCK_IS_MONITORINSTALL = 0x09040003;

        /// <summary>
        /// APPLOCK_ADMIN_TIMEOUT
        /// </summary>
        public const long APPLOCK_ADMIN_TIMEOUT = 0x09040004;

        /// <summary>
        /// APPLOCK_USB_ALLOWED
        /// </summary>
        public const long APPLOCK_USB_ALLOWED = 0x09050001;

        /// <summary>
        /// APPLOCK_USB_DEBUG
        /// </summary>
        public const long APPLOCK_USB_DEBUG = 0x09050002;

        /// <summary>
        /// APPLOCK_USB_DEBUG_USERMODE
        /// </summary>
        public const long APPLOCK_USB_DEBUG_USERMODE = 0x09050003;

        /// <summary>
        /// APPLOCK_APPPACKAGENAME
        /// </summary>
        public const long APPLOCK_APPPACKAGENAME = 0x09060001;

        /// <summary>
        /// APPLOCK_APPLOCK_HIDEICON
        /// </summary>
        public const long APPLOCK_APPLOCK_HIDEICON = 0x09070001;

        /// <summary>
        /// APPLOCK_BLACKLIST_NUM
        /// </summary>
        public const long APPLOCK_BLACKLIST_NUM = 0x09080000;

        /// <summary>
        /// APPLOCK_BLACKLIST_MODE
        /// </summary>
        public const long APPLOCK_BLACKLIST_MODE = 0x09080001;

        /// <summary>
        /// APPLOCK_BLACKLIST_SITE
        /// </summary>
        public const long APPLOCK_BLACKLIST_SITE = 0x09080002;

        /// <summary>
        /// APPLOCK_LIST_ALLOWPKGRULE_NUM
        /// </summary>
        public const long APPLOCK_LIST_ALLOWPKGRULE_NUM = 0x09090000;

        /// <summary>
        /// APPLOCK_LIST_ALLOWPKGRULE
        /// </summary>
        public const long APPLOCK_LIST_ALLOWPKGRULE = 0x09090001;

        /// <summary>
        /// APPLOCK_TEXT_COLOR
        /// </summary>
        public const long APPLOCK_TEXT_COLOR = 0x090A0001;

        /// <summary>
        /// APPLOCK_COLUMN_NUM
        /// </summary>
        public const long APPLOCK_COLUMN_NUM = 0x090A0002;

        /// <summary>
        /// APPLOCK_FORWARDING_ENABLE
        /// </summary>
        public const long APPLOCK_FORWARDING_ENABLE = 0x090A0101;

        /// <summary>
        /// APPLOCK_FORWARDING_LAUNCHPKG
        /// </summary>
        public const long APPLOCK_FORWARDING_LAUNCHPKG = 0x090A0102;

        /// <summary>
        /// APPLOCK_FORWARDING_CHROMEMODE
        /// </summary>
        public const long APPLOCK_FORWARDING_CHROMEMODE = 0x090A0103;

        /// <summary>
        /// APPLOCK_AUTOSTARTDELAY
        /// </summary>
        public const long APPLOCK_AUTOSTARTDELAY = 0x090B0001;

        /// <summary>
        /// APPLOCK_HAS_STATUSBAR
        /// </summary>
        public const long APPLOCK_HAS_STATUSBAR = 0x090C0001;

        /// <summary>
        /// APPLOCK_HAS_NOTIFICATION
        /// </summary>
        public const long APPLOCK_HAS_NOTIFICATION = 0x090C0002;

        /// <summary>
        /// APPLOCK_HAS_POWERMENU
        /// </summary>
        public const long APPLOCK_HAS_POWERMENU = 0x090C0003;

        /// <summary>
        /// APPLOCK_KEY_UNLOCK
        /// </summary>
        public const long APPLOCK_KEY_UNLOCK = 0x090C0004;

        /// <summary>
        /// APPLOCK_SIDE_SWIPE_UNLOCK
        /// </summary>
        public const long APPLOCK_SIDE_SWIPE_UNLOCK = 0x090C0005;

        /// <summary>
        /// APPLOCK_UNLOCK_HANDLE_EDGE
        /// </summary>
        public const long APPLOCK_UNLOCK_HANDLE_EDGE = 0x090C0006;

        /// <summary>
        /// Locales
        /// </summary>
        public const long SYSTEM_LOCALEID = 0x0A000001;

        /// <summary>
        /// Time Zone
        /// </summary>
        public const long SYSTEM_TIMEZONEID = 0x0A000002;

        /// <summary>
        /// SYNC TYPE
        /// </summary>
        public const long SYSTEM_SYNCTYPE = 0x0A000003;

        /// <summary>
        /// TIME SYNC
        /// </summary>
        public const long SYSTEM_TIMESYNC = 0x0A000004;

        /// <summary>
        /// HOURFORMAT
        /// </summary>
        public const long SYSTEM_HOURFORMAT = 0x0A000005;

        /// <summary>
        /// SYNC VALUE
        /// </summary>
        public const long SYSTEM_SYNCVALUE = 0x0A000006;

        /// <summary>
        /// SERVER URL 
        /// </summary>
        public const long SYSTEM_NTP_SERVER = 0x0A000007;

        /// <summary>
        /// SCREENDENSITY
        /// </summary>
        public const long SYSTEM_SCREENDENSITY = 0x0A000008;

        /// <summary>
        /// UPDATE
        /// </summary>
        public const long SYSTEM_WALLPAPER_UPDATE = 0x0A000009;

        /// <summary>
        /// PATH
        /// </summary>
        public const long SYSTEM_WALLPAPER_PATH = 0x0A00000A;

        /// <summary>
        /// PATH_PC
        /// </summary>
        public const long SYSTEM_WALLPAPER_PC_PATH = 0x0A00000B;

        /// <summary>
        /// Group 0x0A is system settings, all in subgroup 0x00. Items run without a gap from 0x01
        /// to 0x27, and this one is 0x0C.
        /// </summary>
        public const long SYSTEM_BRIGHTNESS_LEVEL = 0x0A00000C;

        /// <summary>
        /// Item 0x0D, next to the brightness level at 0x0C.
        /// </summary>
        public const long SYSTEM_BRIGHTNESS_ADAPTIVE = 0x0A00000D;

        /// <summary>
        /// Item 0x0E of the system group.
        /// </summary>
        public const long SYSTEM_SLEEP_TIME = 0x0A00000E;

        /// <summary>
        /// Font size
        /// </summary>
        public const long SYSTEM_FONTSIZE = 0x0A00000F;

        /// <summary>
        /// Item 0x10, which follows the font size at 0x0F.
        /// </summary>
        public const long SYSTEM_AUTO_ROTATE = 0x0A000010;

        /// <summary>
        /// Item 0x11 of the system group.
        /// </summary>
        public const long SYSTEM_LOCATION_MODE = 0x0A000011;

        /// <summary>
        /// The screen lock and its password take items 0x12 and 0x13, side by side.
        /// </summary>
        public const long SYSTEM_SECURITY_SCREENLOCK = 0x0A000012;

        /// <summary>
        /// Item 0x13, which pairs with the screen lock at 0x12.
        /// </summary>
        public const long SYSTEM_SECURITY_PASSWORD = 0x0A000013;

        /// <summary>
        /// Item 0x14 of the system group.
        /// </summary>
        public const long SYSTEM_HOMELAUNCHER = 0x0A000014;

        /// <summary>
        /// Item 0x15 of the system group.
        /// </summary>
        public const long SYSTEM_UNKNOWNSOURCE = 0x0A000015;

        /// <summary>
        /// Item 0x16 of the system group.
        /// </summary>
        public const long SYSTEM_SPELLCHECKER_ENABLE = 0x0A000016;

        /// <summary>
        /// Item 0x17 of the system group.
        /// </summary>
        public const long SYSTEM_BATTERYPROTECTION = 0x0A000017;

        /// <summary>
        /// Item 0x18 of the system group.
        /// </summary>
        public const long SYSTEM_DISPLAYSIZE = 0x0A000018;

        /// <summary>
        /// Item 0x19 of the system group.
        /// </summary>
        public const long SYSTEM_NOTIFICATION_LOCK = 0x0A000019;

        /// <summary>
        /// The sound stream volumes are item 0x1A to 0x1C here and also items 0x25 and 0x26 further
        /// down, so the stream items are not one contiguous run.
        /// </summary>
        public const long SYSTEM_SOUND_STREAM_ALARM = 0x0A00001A;

        /// <summary>
        /// Item 0x1B, a sound stream volume.
        /// </summary>
        public const long SYSTEM_SOUND_STREAM_MUSIC = 0x0A00001B;

        /// <summary>
        /// Item 0x1C, a sound stream volume.
        /// </summary>
        public const long SYSTEM_SOUND_STREAM_RING = 0x0A00001C;

        /// <summary>
        /// Item 0x1D of the system group.
        /// </summary>
        public const long SYSTEM_BATTERYPERCENTAGE = 0x0A00001D;

        /// <summary>
        /// Item 0x1E of the system group.
        /// </summary>
        public const long SYSTEM_VIRTUALKEYBOARD_ENABLE = 0x0A00001E;

        /// <summary>
        /// The default sounds take items 0x1F to 0x21.
        /// </summary>
        public const long SYSTEM_DEFAULT_ALARMSOUND = 0x0A00001F;

        /// <summary>
        /// Item 0x20, a default sound.
        /// </summary>
        public const long SYSTEM_DEFAULT_NOTIFICATIONSOUND = 0x0A000020;

        /// <summary>
        /// Item 0x21, a default sound.
        /// </summary>
        public const long SYSTEM_PHONE_RINGTONE = 0x0A000021;

        /// <summary>
        /// Item 0x22. It is numbered apart from the NTP server address at 0x07.
        /// </summary>
        public const long SYSTEM_NTP_SERVER_UPDATE = 0x0A000022;

        /// <summary>
        /// Item 0x23 of the system group.
        /// </summary>
        public const long SYSTEM_QUICKLY_OPEN_CAMERA = 0x0A000023;

        /// <summary>
        /// Item 0x24. It is numbered apart from its protector setting at 0x27.
        /// </summary>
        public const long SYSTEM_TOUCH_MODE = 0x0A000024;

        /// <summary>
        /// Item 0x25, a sound stream volume added after the first three at 0x1A to 0x1C.
        /// </summary>
        public const long SYSTEM_SOUND_STREAM_CALL = 0x0A000025;

        /// <summary>
        /// Item 0x26, a sound stream volume.
        /// </summary>
        public const long SYSTEM_SOUND_STREAM_NOTIFY = 0x0A000026;

        /// <summary>
        /// Item 0x27, the highest system item shown. A new system setting takes item 0x28.
        /// </summary>
        public const long SYSTEM_TOUCH_MODE_PROTECTOR = 0x0A000027;

        /// <summary>
        /// KEY CODE
        /// </summary>
        public const long BUTTON_KEYCODE = 0x0B000001;

        /// <summary>
        /// KEY NAME
        /// </summary>
        public const long BUTTON_KEYNAME = 0x0B000002;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_WAKEUP = 0x0B000003;

        /// <summary>
        /// PROFILE NAME
        /// </summary>
        public const long BUTTON_PROFILE_NAME = 0x0B010001;

        /// <summary>
        /// PROFILE ENABLE
        /// </summary>
        public const long BUTTON_PROFILE_ISACTIVE = 0x0B010002;

        /// <summary>
        /// 0
        /// </summary>
        public const long BUTTON_KEY_0 = 0x0B020101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_0_ENABLE = 0x0B020102;

        /// <summary>
        /// 1
        /// </summary>
        public const long BUTTON_KEY_1 = 0x0B020201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_1_ENABLE = 0x0B020202;

        /// <summary>
        /// 2
        /// </summary>
        public const long BUTTON_KEY_2 = 0x0B020301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_2_ENABLE = 0x0B020302;

        /// <summary>
        /// 3
        /// </summary>
        public const long BUTTON_KEY_3 = 0x0B020401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_3_ENABLE = 0x0B020402;

        /// <summary>
        /// 4
        /// </summary>
        public const long BUTTON_KEY_4 = 0x0B020501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_4_ENABLE = 0x0B020502;

        /// <summary>
        /// 5
        /// </summary>
        public const long BUTTON_KEY_5 = 0x0B020601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_5_ENABLE = 0x0B020602;

        /// <summary>
        /// 6
        /// </summary>
        public const long BUTTON_KEY_6 = 0x0B020701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_6_ENABLE = 0x0B020702;

        /// <summary>
        /// 7
        /// </summary>
        public const long BUTTON_KEY_7 = 0x0B020801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_7_ENABLE = 0x0B020802;

        /// <summary>
        /// 8
        /// </summary>
        public const long BUTTON_KEY_8 = 0x0B020901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_8_ENABLE = 0x0B020902;

        /// <summary>
        /// 9
        /// </summary>
        public const long BUTTON_KEY_9 = 0x0B020A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_9_ENABLE = 0x0B020A02;

        /// <summary>
        /// UP
        /// </summary>
        public const long BUTTON_DPAD_UP = 0x0B020B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_DPAD_UP_ENABLE = 0x0B020B02;

        /// <summary>
        /// DOWN
        /// </summary>
        public const long BUTTON_DPAD_DOWN = 0x0B020C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_DPAD_DOWN_ENABLE = 0x0B020C02;

        /// <summary>
        /// LEFT
        /// </summary>
        public const long BUTTON_DPAD_LEFT = 0x0B020D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_DPAD_LEFT_ENABLE = 0x0B020D02;

        /// <summary>
        /// RIGHT
        /// </summary>
        public const long BUTTON_DPAD_RIGHT = 0x0B020E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_DPAD_RIGHT_ENABLE = 0x0B020E02;

        /// <summary>
        /// A
        /// </summary>
        public const long BUTTON_KEY_A = 0x0B020F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_A_ENABLE = 0x0B020F02;

        /// <summary>
        /// B
        /// </summary>
        public const long BUTTON_KEY_B = 0x0B021001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_B_ENABLE = 0x0B021002;

        /// <summary>
        /// C
        /// </summary>
        public const long BUTTON_KEY_C = 0x0B021101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_C_ENABLE = 0x0B021102;

        /// <summary>
        /// D
        /// </summary>
        public const long BUTTON_KEY_D = 0x0B021201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_D_ENABLE = 0x0B021202;

        /// <summary>
        /// E
        /// </summary>
        public const long BUTTON_KEY_E = 0x0B021301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_E_ENABLE = 0x0B021302;

        /// <summary>
        /// F
        /// </summary>
        public const long BUTTON_KEY_F = 0x0B021401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_F_ENABLE = 0x0B021402;

        /// <summary>
        /// G
        /// </summary>
        public const long BUTTON_KEY_G = 0x0B021501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_G_ENABLE = 0x0B021502;

        /// <summary>
        /// H
        /// </summary>
        public const long BUTTON_KEY_H = 0x0B021601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_H_ENABLE = 0x0B021602;

        /// <summary>
        /// I
        /// </summary>
        public const long BUTTON_KEY_I = 0x0B021701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_I_ENABLE = 0x0B021702;

        /// <summary>
        /// J
        /// </summary>
        public const long BUTTON_KEY_J = 0x0B021801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_J_ENABLE = 0x0B021802;

        /// <summary>
        /// K
        /// </summary>
        public const long BUTTON_KEY_K = 0x0B021901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_K_ENABLE = 0x0B021902;

        /// <summary>
        /// L
        /// </summary>
        public const long BUTTON_KEY_L = 0x0B021A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_L_ENABLE = 0x0B021A02;

        /// <summary>
        /// M
        /// </summary>
        public const long BUTTON_KEY_M = 0x0B021B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_M_ENABLE = 0x0B021B02;

        /// <summary>
        /// N
        /// </summary>
        public const long BUTTON_KEY_N = 0x0B021C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_N_ENABLE = 0x0B021C02;

        /// <summary>
        /// O
        /// </summary>
        public const long BUTTON_KEY_O = 0x0B021D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_O_ENABLE = 0x0B021D02;

        /// <summary>
        /// P
        /// </summary>
        public const long BUTTON_KEY_P = 0x0B021E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_P_ENABLE = 0x0B021E02;

        /// <summary>
        /// Q
        /// </summary>
        public const long BUTTON_KEY_Q = 0x0B021F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_Q_ENABLE = 0x0B021F02;

        /// <summary>
        /// R
        /// </summary>
        public const long BUTTON_KEY_R = 0x0B022001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_R_ENABLE = 0x0B022002;

        /// <summary>
        /// S
        /// </summary>
        public const long BUTTON_KEY_S = 0x0B022101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_S_ENABLE = 0x0B022102;

        /// <summary>
        /// T
        /// </summary>
        public const long BUTTON_KEY_T = 0x0B022201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_T_ENABLE = 0x0B022202;

        /// <summary>
        /// U
        /// </summary>
        public const long BUTTON_KEY_U = 0x0B022301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_U_ENABLE = 0x0B022302;

        /// <summary>
        /// V
        /// </summary>
        public const long BUTTON_KEY_V = 0x0B022401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_V_ENABLE = 0x0B022402;

        /// <summary>
        /// W
        /// </summary>
        public const long BUTTON_KEY_W = 0x0B022501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_W_ENABLE = 0x0B022502;

        /// <summary>
        /// X
        /// </summary>
        public const long BUTTON_KEY_X = 0x0B022601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_X_ENABLE = 0x0B022602;

        /// <summary>
        /// Y
        /// </summary>
        public const long BUTTON_KEY_Y = 0x0B022701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_Y_ENABLE = 0x0B022702;

        /// <summary>
        /// Z
        /// </summary>
        public const long BUTTON_KEY_Z = 0x0B022801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_KEY_Z_ENABLE = 0x0B022802;

        /// <summary>
        /// COMMA
        /// </summary>
        public const long BUTTON_COMMA = 0x0B022901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_COMMA_ENABLE = 0x0B022902;

        /// <summary>
        /// PERIOD
        /// </summary>
        public const long BUTTON_PERIOD = 0x0B022A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_PERIOD_ENABLE = 0x0B022A02;

        /// <summary>
        /// SPACE
        /// </summary>
        public const long BUTTON_SPACE = 0x0B022B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SPACE_ENABLE = 0x0B022B02;

        /// <summary>
        /// ENTER
        /// </summary>
        public const long BUTTON_ENTER = 0x0B022C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ENTER_ENABLE = 0x0B022C02;

        /// <summary>
        /// BACKSPACE
        /// </summary>
        public const long BUTTON_BACKSPACE = 0x0B022D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_BACKSPACE_ENABLE = 0x0B022D02;

        /// <summary>
        /// ESC
        /// </summary>
        public const long BUTTON_ESC = 0x0B022E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ESC_ENABLE = 0x0B022E02;

        /// <summary>
        /// F1
        /// </summary>
        public const long BUTTON_F1 = 0x0B022F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F1_ENABLE = 0x0B022F02;

        /// <summary>
        /// F2
        /// </summary>
        public const long BUTTON_F2 = 0x0B023001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F2_ENABLE = 0x0B023002;

        /// <summary>
        /// F3
        /// </summary>
        public const long BUTTON_F3 = 0x0B023101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F3_ENABLE = 0x0B023102;

        /// <summary>
        /// F4
        /// </summary>
        public const long BUTTON_F4 = 0x0B023201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F4_ENABLE = 0x0B023202;

        /// <summary>
        /// F5
        /// </summary>
        public const long BUTTON_F5 = 0x0B023301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F5_ENABLE = 0x0B023302;

        /// <summary>
        /// F6
        /// </summary>
        public const long BUTTON_F6 = 0x0B023401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F6_ENABLE = 0x0B023402;

        /// <summary>
        /// F7
        /// </summary>
        public const long BUTTON_F7 = 0x0B023501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F7_ENABLE = 0x0B023502;

        /// <summary>
        /// F8
        /// </summary>
        public const long BUTTON_F8 = 0x0B023601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F8_ENABLE = 0x0B023602;

        /// <summary>
        /// F9
        /// </summary>
        public const long BUTTON_F9 = 0x0B023701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F9_ENABLE = 0x0B023702;

        /// <summary>
        /// F10
        /// </summary>
        public const long BUTTON_F10 = 0x0B023801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F10_ENABLE = 0x0B023802;

        /// <summary>
        /// GREEN
        /// </summary>
        public const long BUTTON_PROG_GREEN = 0x0B023901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_PROG_GREEN_ENABLE = 0x0B023902;

        /// <summary>
        /// RED
        /// </summary>
        public const long BUTTON_PROG_RED = 0x0B023A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_PROG_RED_ENABLE = 0x0B023A02;

        /// <summary>
        /// SCAN
        /// </summary>
        public const long BUTTON_SCAN = 0x0B023B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SCAN_ENABLE = 0x0B023B02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_SCAN_WAKEUP = 0x0B023B03;

        /// <summary>
        /// LEFT SCAN
        /// </summary>
        public const long BUTTON_LEFT_SCAN = 0x0B023C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_LEFT_SCAN_ENABLE = 0x0B023C02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_LEFT_SCAN_WAKEUP = 0x0B023C03;

        /// <summary>
        /// RIGHT SCAN
        /// </summary>
        public const long BUTTON_RIGHT_SCAN = 0x0B023D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_RIGHT_SCAN_ENABLE = 0x0B023D02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_RIGHT_SCAN_WAKEUP = 0x0B023D03;

        /// <summary>
        /// FN KEY 1
        /// </summary>
        public const long BUTTON_FN_KEY_1 = 0x0B023E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_1_ENABLE = 0x0B023E02;

        /// <summary>
        /// FN KEY 2
        /// </summary>
        public const long BUTTON_FN_KEY_2 = 0x0B023F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_2_ENABLE = 0x0B023F02;

        /// <summary>
        /// FN KEY 3
        /// </summary>
        public const long BUTTON_FN_KEY_3 = 0x0B024001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_3_ENABLE = 0x0B024002;

        /// <summary>
        /// FN KEY 4
        /// </summary>
        public const long BUTTON_FN_KEY_4 = 0x0B024101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_4_ENABLE = 0x0B024102;

        /// <summary>
        /// FN KEY 5
        /// </summary>
        public const long BUTTON_FN_KEY_5 = 0x0B024201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_5_ENABLE = 0x0B024202;

        /// <summary>
        /// FN KEY 6
        /// </summary>
        public const long BUTTON_FN_KEY_6 = 0x0B024301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_6_ENABLE = 0x0B024302;

        /// <summary>
        /// FN KEY 7
        /// </summary>
        public const long BUTTON_FN_KEY_7 = 0x0B024401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_7_ENABLE = 0x0B024402;

        /// <summary>
        /// FN KEY 8
        /// </summary>
        public const long BUTTON_FN_KEY_8 = 0x0B024501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_8_ENABLE = 0x0B024502;

        /// <summary>
        /// FN KEY 9
        /// </summary>
        public const long BUTTON_FN_KEY_9 = 0x0B024601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_9_ENABLE = 0x0B024602;

        /// <summary>
        /// FN UP
        /// </summary>
        public const long BUTTON_FN_DPAD_UP = 0x0B024701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_DPAD_UP_ENABLE = 0x0B024702;

        /// <summary>
        /// FN DOWN
        /// </summary>
        public const long BUTTON_FN_DPAD_DOWN = 0x0B024801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_DPAD_DOWN_ENABLE = 0x0B024802;

        /// <summary>
        /// FN LEFT
        /// </summary>
        public const long BUTTON_FN_DPAD_LEFT = 0x0B024901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_DPAD_LEFT_ENABLE = 0x0B024902;

        /// <summary>
        /// FN RIGHT
        /// </summary>
        public const long BUTTON_FN_DPAD_RIGHT = 0x0B024A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_DPAD_RIGHT_ENABLE = 0x0B024A02;

        /// <summary>
        /// FN ENTER
        /// </summary>
        public const long BUTTON_FN_ENTER = 0x0B024B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_ENTER_ENABLE = 0x0B024B02;

        /// <summary>
        /// FN BACKSPACE
        /// </summary>
        public const long BUTTON_FN_BACKSPACE = 0x0B024C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_BACKSPACE_ENABLE = 0x0B024C02;

        /// <summary>
        /// FN ESC
        /// </summary>
        public const long BUTTON_FN_ESC = 0x0B024D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_ESC_ENABLE = 0x0B024D02;

        /// <summary>
        /// FN SPACE
        /// </summary>
        public const long BUTTON_FN_SPACE = 0x0B024E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_SPACE_ENABLE = 0x0B024E02;

        /// <summary>
        /// FN GREEN
        /// </summary>
        public const long BUTTON_FN_PROG_GREEN = 0x0B024F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_PROG_GREEN_ENABLE = 0x0B024F02;

        /// <summary>
        /// FN RED
        /// </summary>
        public const long BUTTON_FN_PROG_RED = 0x0B025001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_PROG_RED_ENABLE = 0x0B025002;

        /// <summary>
        /// FN F1
        /// </summary>
        public const long BUTTON_FN_F1 = 0x0B025101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F1_ENABLE = 0x0B025102;

        /// <summary>
        /// FN F2
        /// </summary>
        public const long BUTTON_FN_F2 = 0x0B025201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F2_ENABLE = 0x0B025202;

        /// <summary>
        /// FN F3
        /// </summary>
        public const long BUTTON_FN_F3 = 0x0B025301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F3_ENABLE = 0x0B025302;

        /// <summary>
        /// FN F4
        /// </summary>
        public const long BUTTON_FN_F4 = 0x0B025401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F4_ENABLE = 0x0B025402;

        /// <summary>
        /// FN F6
        /// </summary>
        public const long BUTTON_FN_F6 = 0x0B025501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F6_ENABLE = 0x0B025502;

        /// <summary>
        /// FN F7
        /// </summary>
        public const long BUTTON_FN_F7 = 0x0B025601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F7_ENABLE = 0x0B025602;

        /// <summary>
        /// FN F9
        /// </summary>
        public const long BUTTON_FN_F9 = 0x0B025701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F9_ENABLE = 0x0B025702;

        /// <summary>
        /// FN F10
        /// </summary>
        public const long BUTTON_FN_F10 = 0x0B025801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F10_ENABLE = 0x0B025802;

        /// <summary>
        /// HOME
        /// </summary>
        public const long BUTTON_HOME = 0x0B025901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_HOME_ENABLE = 0x0B025902;

        /// <summary>
        /// BACK
        /// </summary>
        public const long BUTTON_BACK = 0x0B025A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_BACK_ENABLE = 0x0B025A02;

        /// <summary>
        /// VOLUME UP
        /// </summary>
        public const long BUTTON_VOLUME_UP = 0x0B025B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_VOLUME_UP_ENABLE = 0x0B025B02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_VOLUME_UP_WAKEUP = 0x0B025B03;

        /// <summary>
        /// VOLUME DOWN
        /// </summary>
        public const long BUTTON_VOLUME_DOWN = 0x0B025C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_VOLUME_DOWN_ENABLE = 0x0B025C02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_VOLUME_DOWN_WAKEUP = 0x0B025C03;

        /// <summary>
        /// TAB
        /// </summary>
        public const long BUTTON_TAB = 0x0B025D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_TAB_ENABLE = 0x0B025D02;

        /// <summary>
        /// MINUS
        /// </summary>
        public const long BUTTON_MINUS = 0x0B025E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_MINUS_ENABLE = 0x0B025E02;

        /// <summary>
        /// PROG1
        /// </summary>
        public const long BUTTON_PROG1 = 0x0B025F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_PROG1_ENABLE = 0x0B025F02;

        /// <summary>
        /// PROG2
        /// </summary>
        public const long BUTTON_PROG2 = 0x0B026001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_PROG2_ENABLE = 0x0B026002;

        /// <summary>
        /// FN KEY 0
        /// </summary>
        public const long BUTTON_FN_KEY_0 = 0x0B026101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_KEY_0_ENABLE = 0x0B026102;

        /// <summary>
        /// FN MINUS
        /// </summary>
        public const long BUTTON_FN_MINUS = 0x0B026201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_MINUS_ENABLE = 0x0B026202;

        /// <summary>
        /// FN PERIOD
        /// </summary>
        public const long BUTTON_FN_PERIOD = 0x0B026301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_PERIOD_ENABLE = 0x0B026302;

        /// <summary>
        /// FN BACK
        /// </summary>
        public const long BUTTON_FN_BACK = 0x0B026401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_BACK_ENABLE = 0x0B026402;

        /// <summary>
        /// FN PROG1
        /// </summary>
        public const long BUTTON_FN_PROG1 = 0x0B026501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_PROG1_ENABLE = 0x0B026502;

        /// <summary>
        /// FN PROG2
        /// </summary>
        public const long BUTTON_FN_PROG2 = 0x0B026601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_PROG2_ENABLE = 0x0B026602;

        /// <summary>
        /// SOFT BACK
        /// </summary>
        public const long BUTTON_SOFT_BACK = 0x0B026701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SOFT_BACK_ENABLE = 0x0B026702;

        /// <summary>
        /// SOFT HOME
        /// </summary>
        public const long BUTTON_SOFT_HOME = 0x0B026801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SOFT_HOME_ENABLE = 0x0B026802;

        /// <summary>
        /// SOFT APP_SWITCH
        /// </summary>
        public const long BUTTON_SOFT_APP_SWITCH = 0x0B026901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SOFT_APP_SWITCH_ENABLE = 0x0B026902;

        /// <summary>
        /// SHIFT_BACKSPACE
        /// </summary>
        public const long BUTTON_SOFT_SHIFT_BACKSPACE = 0x0B026A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SOFT_SHIFT_BACKSPACE_ENABLE = 0x0B026A02;

        /// <summary>
        /// STAR
        /// </summary>
        public const long BUTTON_STAR = 0x0B026B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_STAR_ENABLE = 0x0B026B02;

        /// <summary>
        /// PISTOL
        /// </summary>
        public const long BUTTON_PISTOL = 0x0B026C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_PISTOL_ENABLE = 0x0B026C02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_PISTOL_WAKEUP = 0x0B026C03;

        /// <summary>
        /// FUNCTION1
        /// </summary>
        public const long BUTTON_FUNCTION1 = 0x0B026D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FUNCTION1_ENABLE = 0x0B026D02;

        /// <summary>
        /// WAKEUP
        /// </summary>
        public const long BUTTON_FUNCTION1_WAKEUP = 0x0B026D03;

        /// <summary>
        /// SEARCH
        /// </summary>
        public const long BUTTON_SEARCH = 0x0B026E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SEARCH_ENABLE = 0x0B026E02;

        /// <summary>
        /// F11
        /// </summary>
        public const long BUTTON_F11 = 0x0B026F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F11_ENABLE = 0x0B026F02;

        /// <summary>
        /// F12
        /// </summary>
        public const long BUTTON_F12 = 0x0B030001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_F12_ENABLE = 0x0B030002;

        /// <summary>
        /// F5
        /// </summary>
        public const long BUTTON_FN_F5 = 0x0B030101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F5_ENABLE = 0x0B030102;

        /// <summary>
        /// F8
        /// </summary>
        public const long BUTTON_FN_F8 = 0x0B030201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F8_ENABLE = 0x0B030202;

        /// <summary>
        /// F11
        /// </summary>
        public const long BUTTON_FN_F11 = 0x0B030301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F11_ENABLE = 0x0B030302;

        /// <summary>
        /// F12
        /// </summary>
        public const long BUTTON_FN_F12 = 0x0B030401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FN_F12_ENABLE = 0x0B030402;

        /// <summary>
        /// !
        /// </summary>
        public const long BUTTON_SHIFT_KEY1 = 0x0B030501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY1_ENABLE = 0x0B030502;

        /// <summary>
        /// @
        /// </summary>
        public const long BUTTON_SHIFT_KEY2 = 0x0B030601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY2_ENABLE = 0x0B030602;

        /// <summary>
        /// #
        /// </summary>
        public const long BUTTON_SHIFT_KEY3 = 0x0B030701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY3_ENABLE = 0x0B030702;

        /// <summary>
        /// $
        /// </summary>
        public const long BUTTON_SHIFT_KEY4 = 0x0B030801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY4_ENABLE = 0x0B030802;

        /// <summary>
        /// %
        /// </summary>
        public const long BUTTON_SHIFT_KEY5 = 0x0B030901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY5_ENABLE = 0x0B030902;

        /// <summary>
        /// ^
        /// </summary>
        public const long BUTTON_SHIFT_KEY6 = 0x0B030A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY6_ENABLE = 0x0B030A02;

        /// <summary>
        /// &amp;
        /// </summary>
        public const long BUTTON_SHIFT_KEY7 = 0x0B030B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY7_ENABLE = 0x0B030B02;

        /// <summary>
        /// *
        /// </summary>
        public const long BUTTON_SHIFT_KEY8 = 0x0B030C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY8_ENABLE = 0x0B030C02;

        /// <summary>
        /// (
        /// </summary>
        public const long BUTTON_SHIFT_KEY9 = 0x0B030D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY9_ENABLE = 0x0B030D02;

        /// <summary>
        /// )
        /// </summary>
        public const long BUTTON_SHIFT_KEY0 = 0x0B030E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_KEY0_ENABLE = 0x0B030E02;

        /// <summary>
        /// .
        /// </summary>
        public const long BUTTON_SHIFT_PERIOD = 0x0B030F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_PERIOD_ENABLE = 0x0B030F02;

        /// <summary>
        /// A
        /// </summary>
        public const long BUTTON_ALPHA_KEYA = 0x0B031001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYA_ENABLE = 0x0B031002;

        /// <summary>
        /// B
        /// </summary>
        public const long BUTTON_ALPHA_KEYB = 0x0B031101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYB_ENABLE = 0x0B031102;

        /// <summary>
        /// C
        /// </summary>
        public const long BUTTON_ALPHA_KEYC = 0x0B031201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYC_ENABLE = 0x0B031202;

        /// <summary>
        /// D
        /// </summary>
        public const long BUTTON_ALPHA_KEYD = 0x0B031301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYD_ENABLE = 0x0B031302;

        /// <summary>
        /// E
        /// </summary>
        public const long BUTTON_ALPHA_KEYE = 0x0B031401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYE_ENABLE = 0x0B031402;

        /// <summary>
        /// F
        /// </summary>
        public const long BUTTON_ALPHA_KEYF = 0x0B031501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYF_ENABLE = 0x0B031502;

        /// <summary>
        /// G
        /// </summary>
        public const long BUTTON_ALPHA_KEYG = 0x0B031601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYG_ENABLE = 0x0B031602;

        /// <summary>
        /// H
        /// </summary>
        public const long BUTTON_ALPHA_KEYH = 0x0B031701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYH_ENABLE = 0x0B031702;

        /// <summary>
        /// I
        /// </summary>
        public const long BUTTON_ALPHA_KEYI = 0x0B031801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYI_ENABLE = 0x0B031802;

        /// <summary>
        /// J
        /// </summary>
        public const long BUTTON_ALPHA_KEYJ = 0x0B031901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYJ_ENABLE = 0x0B031902;

        /// <summary>
        /// K
        /// </summary>
        public const long BUTTON_ALPHA_KEYK = 0x0B031A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYK_ENABLE = 0x0B031A02;

        /// <summary>
        /// L
        /// </summary>
        public const long BUTTON_ALPHA_KEYL = 0x0B031B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYL_ENABLE = 0x0B031B02;

        /// <summary>
        /// M
        /// </summary>
        public const long BUTTON_ALPHA_KEYM = 0x0B031C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYM_ENABLE = 0x0B031C02;

        /// <summary>
        /// N
        /// </summary>
        public const long BUTTON_ALPHA_KEYN = 0x0B031D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYN_ENABLE = 0x0B031D02;

        /// <summary>
        /// O
        /// </summary>
        public const long BUTTON_ALPHA_KEYO = 0x0B031E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYO_ENABLE = 0x0B031E02;

        /// <summary>
        /// P
        /// </summary>
        public const long BUTTON_ALPHA_KEYP = 0x0B031F01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYP_ENABLE = 0x0B031F02;

        /// <summary>
        /// Q
        /// </summary>
        public const long BUTTON_ALPHA_KEYQ = 0x0B032001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYQ_ENABLE = 0x0B032002;

        /// <summary>
        /// R
        /// </summary>
        public const long BUTTON_ALPHA_KEYR = 0x0B032101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYR_ENABLE = 0x0B032102;

        /// <summary>
        /// S
        /// </summary>
        public const long BUTTON_ALPHA_KEYS = 0x0B032201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYS_ENABLE = 0x0B032202;

        /// <summary>
        /// T
        /// </summary>
        public const long BUTTON_ALPHA_KEYT = 0x0B032301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYT_ENABLE = 0x0B032302;

        /// <summary>
        /// U
        /// </summary>
        public const long BUTTON_ALPHA_KEYU = 0x0B032401;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYU_ENABLE = 0x0B032402;

        /// <summary>
        /// V
        /// </summary>
        public const long BUTTON_ALPHA_KEYV = 0x0B032501;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYV_ENABLE = 0x0B032502;

        /// <summary>
        /// W
        /// </summary>
        public const long BUTTON_ALPHA_KEYW = 0x0B032601;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYW_ENABLE = 0x0B032602;

        /// <summary>
        /// X
        /// </summary>
        public const long BUTTON_ALPHA_KEYX = 0x0B032701;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYX_ENABLE = 0x0B032702;

        /// <summary>
        /// Y
        /// </summary>
        public const long BUTTON_ALPHA_KEYY = 0x0B032801;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYY_ENABLE = 0x0B032802;

        /// <summary>
        /// Z
        /// </summary>
        public const long BUTTON_ALPHA_KEYZ = 0x0B032901;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_KEYZ_ENABLE = 0x0B032902;

        /// <summary>
        /// *
        /// </summary>
        public const long BUTTON_SHIFT_STAR = 0x0B032A01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_SHIFT_STAR_ENABLE = 0x0B032A02;

        /// <summary>
        /// BACKSPACE
        /// </summary>
        public const long BUTTON_ALPHA_BACKSPACE = 0x0B032B01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_ALPHA_BACKSPACE_ENABLE = 0x0B032B02;

        /// <summary>
        /// X
        /// </summary>
        public const long BUTTON_FX = 0x0B032C01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FX_ENABLE = 0x0B032C02;

        /// <summary>
        /// Y
        /// </summary>
        public const long BUTTON_FY = 0x0B032D01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FY_ENABLE = 0x0B032D02;

        /// <summary>
        /// Z
        /// </summary>
        public const long BUTTON_FZ = 0x0B032E01;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_FZ_ENABLE = 0x0B032E02;

        /// <summary>
        /// UP
        /// </summary>
        public const long BUTTON_UP = 0x0B033001;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_UP_ENABLE = 0x0B033002;

        /// <summary>
        /// DOWN
        /// </summary>
        public const long BUTTON_DOWN = 0x0B033101;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_DOWN_ENABLE = 0x0B033102;

        /// <summary>
        /// LEFT
        /// </summary>
        public const long BUTTON_LEFT = 0x0B033201;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_LEFT_ENABLE = 0x0B033202;

        /// <summary>
        /// RIGHT
        /// </summary>
        public const long BUTTON_RIGHT = 0x0B033301;

        /// <summary>
        /// ENABLE
        /// </summary>
        public const long BUTTON_RIGHT_ENABLE = 0x0B033302;

        /// <summary>
        /// BTN_CLEAR_CTRL_KEY
        /// </summary>
        public const long BTN_CLEAR_CTRL_KEY = 0x0BFF0001;

        /// <summary>
        /// BTN_BLUE_ENABLE
        /// </summary>
        public const long BTN_BLUE_ENABLE = 0x0BFF0002;

        /// <summary>
        /// BTN_ORANGE_ENABLE
        /// </summary>
        public const long BTN_ORANGE_ENABLE = 0x0BFF0003;

        /// <summary>
        /// BTN_KEYPAD_LOCK_ENABLE
        /// </summary>
        public const long BTN_KEYPAD_LOCK_ENABLE = 0x0BFF0004;

        /// <summary>
        /// SW_TRIGGER_ENABLE
        /// </summary>
        public const long SW_TRIGGER_ENABLE = 0x0C000001;

        /// <summary>
        /// SW_TRIGGER_SIZE
        /// </summary>
        public const long SW_TRIGGER_SIZE = 0x0C000002;

        /// <summary>
        /// SW_TRIGGER_AUTOSTART
        /// </summary>
        public const long SW_TRIGGER_AUTOSTART = 0x0C000003;

        /// <summary>
        /// Group 0x0D is the UHF reader. Subgroup 0x00 holds items 0x01 to 0x04 in the order shown,
        /// and subgroup 0x01 holds the working settings.
        /// </summary>
        public const long UHF_READER_BEEP = 0x0D000001;

        /// <summary>
        /// Item 0x02 of UHF subgroup 0x00.
        /// </summary>
        public const long UHF_BATTERY_LED = 0x0D000002;

        /// <summary>
        /// Item 0x03 of UHF subgroup 0x00.
        /// </summary>
        public const long UHF_BATTERY_BEEP = 0x0D000003;

        /// <summary>
        /// Item 0x04, the last item in UHF subgroup 0x00. The identifier keeps its spelling as
        /// written, because only the number is encoded.
        /// </summary>
        public const long UHF_MODUL_ETEMPERATURE = 0x0D000004;

        /// <summary>
        /// TRIGGERMODE
        /// </summary>
        public const long UHF_TRIGGERMODE = 0x0D010001;

        /// <summary>
        /// WORKMODE
        /// </summary>
        public const long UHF_WORKMODE = 0x0D010002;

        /// <summary>
        /// TXPOWER
        /// </summary>
        public const long UHF_TXPOWER = 0x0D010003;

        /// <summary>
        /// POWERSAVING
        /// </summary>
        public const long UHF_POWERSAVING = 0x0D010004;

        /// <summary>
        /// RFLINK
        /// </summary>
        public const long UHF_RFLINK = 0x0D010005;

        /// <summary>
        /// FIRMWARE_UPDATE
        /// </summary>
        public const long UHF_FIRMWARE_UPDATE = 0x0D010006;

        /// <summary>
        /// FIRMWARE_UPDATE PATH
        /// </summary>
        public const long UHF_FIRMWARE_UPDATE_PC_PATH = 0x0D010007;

        /// <summary>
        /// POWERMODE
        /// </summary>
        public const long UHF_POWERMODE = 0x0D010008;

        /// <summary>
        /// PROTECT_TEMPERATURE
        /// </summary>
        public const long UHF_PROTECT_TEMPERATURE = 0x0D010009;

        /// <summary>
        /// FILTER_DUPLICATE
        /// </summary>
        public const long UHF_FILTER_DUPLICATE = 0x0D01000A;

        /// <summary>
        /// FAST_SWITCHING_MODE
        /// </summary>
        public const long UHF_FAST_SWITCHING_MODE = 0x0D01000B;

        /// <summary>
        /// FAST_SWITCHING_SELECTION
        /// </summary>
        public const long UHF_FAST_SWITCHING_SELECTION = 0x0D01000C;

        /// <summary>
        /// INCLUDE_ENABLE
        /// </summary>
        public const long UHF_INCLUDE_ENABLE = 0x0D020001;

        /// <summary>
        /// INCLUDE_STARTBIT_MSB
        /// </summary>
        public const long UHF_INCLUDE_STARTBIT_MSB = 0x0D020002;

        /// <summary>
        /// INCLUDE_STARTBIT_LSB
        /// </summary>
        public const long UHF_INCLUDE_STARTBIT_LSB = 0x0D020003;

        /// <summary>
        /// INCLUDE_PATTERNLENGTH_MSB
        /// </summary>
        public const long UHF_INCLUDE_PATTERNLENGTH_MSB = 0x0D020004;

        /// <summary>
        /// INCLUDE_PATTERNLENGTH_LSB
        /// </summary>
        public const long UHF_INCLUDE_PATTERNLENGTH_LSB = 0x0D020005;

        /// <summary>
        /// INCLUDE_SCHEME
        /// </summary>
        public const long UHF_INCLUDE_SCHEME = 0x0D020006;

        /// <summary>
        /// INCLUDE_EPCPATTERN1
        /// </summary>
        public const long UHF_INCLUDE_EPCPATTERN1 = 0x0D020007;

        /// <summary>
        /// INCLUDE_EPCPATTERN2
        /// </summary>
        public const long UHF_INCLUDE_EPCPATTERN2 = 0x0D020008;

        /// <summary>
        /// EXCLUDE_ENABLE
        /// </summary>
        public const long UHF_EXCLUDE_ENABLE = 0x0D030001;

        /// <summary>
        /// EXCLUDE_STARTBIT_MSB
        /// </summary>
        public const long UHF_EXCLUDE_STARTBIT_MSB = 0x0D030002;

        /// <summary>
        /// EXCLUDE_STARTBIT_LSB
        /// </summary>
        public const long UHF_EXCLUDE_STARTBIT_LSB = 0x0D030003;

        /// <summary>
        /// EXCLUDE_PATTERNLENGTH_MSB
        /// </summary>
        public const long UHF_EXCLUDE_PATTERNLENGTH_MSB = 0x0D030004;

        /// <summary>
        /// EXCLUDE_PATTERNLENGTH_LSB
        /// </summary>
        public const long UHF_EXCLUDE_PATTERNLENGTH_LSB = 0x0D030005;

        /// <summary>
        /// EXCLUDE_SCHEME
        /// </summary>
        public const long UHF_EXCLUDE_SCHEME = 0x0D030006;

        /// <summary>
        /// EXCLUDE_EPCPATTERN1
        /// </summary>
        public const long UHF_EXCLUDE_EPCPATTERN1 = 0x0D030007;

        /// <summary>
        /// EXCLUDE_EPCPATTERN2
        /// </summary>
        public const long UHF_EXCLUDE_EPCPATTERN2 = 0x0D030008;

        /// <summary>
        /// Q_DYNAMIC
        /// </summary>
        public const long UHF_Q_DYNAMIC = 0x0D040001;

        /// <summary>
        /// Q_VALUE
        /// </summary>
        public const long UHF_Q_VALUE = 0x0D040002;

        /// <summary>
        /// Q_MIN
        /// </summary>
        public const long UHF_Q_MIN = 0x0D040003;

        /// <summary>
        /// Q_MAX
        /// </summary>
        public const long UHF_Q_MAX = 0x0D040004;

        /// <summary>
        /// SESSION
        /// </summary>
        public const long UHF_GEN_SESSION = 0x0D050001;

        /// <summary>
        /// INVENTORYSTATUS
        /// </summary>
        public const long UHF_GEN_INVENTORYSTATUS = 0x0D050002;

        /// <summary>
        /// PASSWORD
        /// </summary>
        public const long UHF_PASSWORD = 0x0D060001;

        /// <summary>
        /// LOCKIMPORT
        /// </summary>
        public const long UHF_LOCKIMPORT = 0x0D060002;

        /// <summary>
        /// LOCKEXPORT
        /// </summary>
        public const long UHF_LOCKEXPORT = 0x0D060003;

        /// <summary>
        /// LOCKRESET
        /// </summary>
        public const long UHF_LOCKRESET = 0x0D060004;

        /// <summary>
        /// LOCKUPDATE
        /// </summary>
        public const long UHF_LOCKUPDATE = 0x0D060005;

        /// <summary>
        /// ITEM_MAX
        /// </summary>
        public const long UHF_ITEM_MAX = 0x0D060006;

        /// <summary>
        /// TIMESTAMP
        /// </summary>
        public const long UHF_TIMESTAMP_FORMAT = 0x0D060007;

        /// <summary>
        /// SGTIN96
        /// </summary>
        public const long UHF_SGTIN96 = 0x0D070001;

        /// <summary>
        /// SGTIN198
        /// </summary>
        public const long UHF_SGTIN198 = 0x0D070002;

        /// <summary>
        /// SSCC96
        /// </summary>
        public const long UHF_SSCC96 = 0x0D070003;

        /// <summary>
        /// SGLN96
        /// </summary>
        public const long UHF_SGLN96 = 0x0D070004;

        /// <summary>
        /// SGLN195
        /// </summary>
        public const long UHF_SGLN195 = 0x0D070005;

        /// <summary>
        /// GRAI96
        /// </summary>
        public const long UHF_GRAI96 = 0x0D070006;

        /// <summary>
        /// GRAI170
        /// </summary>
        public const long UHF_GRAI170 = 0x0D070007;

        /// <summary>
        /// GIAI96
        /// </summary>
        public const long UHF_GIAI96 = 0x0D070008;

        /// <summary>
        /// GIAI202
        /// </summary>
        public const long UHF_GIAI202 = 0x0D070009;

        /// <summary>
        /// GSRN96
        /// </summary>
        public const long UHF_GSRN96 = 0x0D07000A;

        /// <summary>
        /// GDTI96
        /// </summary>
        public const long UHF_GDTI96 = 0x0D07000B;

        /// <summary>
        /// GDTI113
        /// </summary>
        public const long UHF_GDTI113 = 0x0D07000C;

        /// <summary>
        /// GID96
        /// </summary>
        public const long UHF_GID96 = 0x0D07000D;

        /// <summary>
        /// DOD96
        /// </summary>
        public const long UHF_DOD96 = 0x0D07000E;

        /// <summary>
        /// ADI
        /// </summary>
        public const long UHF_ADI = 0x0D07000F;

        /// <summary>
        /// GSRNP
        /// </summary>
        public const long UHF_GSRNP = 0x0D070010;

        /// <summary>
        /// CPI96
        /// </summary>
        public const long UHF_CPI96 = 0x0D070011;

        /// <summary>
        /// CPI
        /// </summary>
        public const long UHF_CPI = 0x0D070012;

        /// <summary>
        /// GDTI174
        /// </summary>
        public const long UHF_GDTI174 = 0x0D070013;

        /// <summary>
        /// SGCN96
        /// </summary>
        public const long UHF_SGCN96 = 0x0D070014;

        /// <summary>
        /// 916_8MHZ
        /// </summary>
        public const long UHF_JP_916_8MHZ = 0x0D080001;

        /// <summary>
        /// 918_0MHZ
        /// </summary>
        public const long UHF_JP_918_0MHZ = 0x0D080002;

        /// <summary>
        /// 919_2MHZ
        /// </summary>
        public const long UHF_JP_919_2MHZ = 0x0D080003;

        /// <summary>
        /// 920_4MHZ
        /// </summary>
        public const long UHF_JP_920_4MHZ = 0x0D080004;

        /// <summary>
        /// 920_6MHZ
        /// </summary>
        public const long UHF_JP_920_6MHZ = 0x0D080005;

        /// <summary>
        /// 920_8MHZ
        /// </summary>
        public const long UHF_JP_920_8MHZ = 0x0D080006;

        /// <summary>
        /// UHF_OUTPUT_SZPREFIXCODE
        /// </summary>
        public const long UHF_OUTPUT_SZPREFIXCODE = 0x0D090001;

        /// <summary>
        /// UHF_OUTPUT_SZSUFFIXCODE
        /// </summary>
        public const long UHF_OUTPUT_SZSUFFIXCODE = 0x0D090002;

        /// <summary>
        /// UHF_OUTPUT_KEYEVENT_OUTPUT
        /// </summary>
        public const long UHF_OUTPUT_KEYEVENT_OUTPUT = 0x0D090003;

        /// <summary>
        /// UHF_OUTPUT_INTER_CHAR_DELAY
        /// </summary>
        public const long UHF_OUTPUT_INTER_CHAR_DELAY = 0x0D090004;

        /// <summary>
        /// UHF_OUTPUT_COPYPASTE_OUTPUT
        /// </summary>
        public const long UHF_OUTPUT_COPYPASTE_OUTPUT = 0x0D090005;

        /// <summary>
        /// UHF_OUTPUT_XPC
        /// </summary>
        public const long UHF_OUTPUT_XPC = 0x0D090006;

        /// <summary>
        /// ENTERPRISE_DOZEMODE
        /// </summary>
        public const long ENTERPRISE_DOZEMODE = 0x0E000001;

        /// <summary>
        /// ENTERPRISE_RINGTONE
        /// </summary>
        public const long ENTERPRISE_RINGTONE = 0x0E000002;

        /// <summary>
        /// ENTERPRISE_SPECIALKEYEVENT
        /// </summary>
        public const long ENTERPRISE_SPECIALKEYEVENT = 0x0E000003;

        /// <summary>
        /// ENTERPRISE_STATUSBAR
        /// </summary>
        public const long ENTERPRISE_STATUSBAR = 0x0E000004;

        /// <summary>
        /// ENTERPRISE_BLUEKEY
        /// </summary>
        public const long ENTERPRISE_BLUEKEY = 0x0E000005;

        /// <summary>
        /// ENTERPRISE_CONVERT_ASCII
        /// </summary>
        public const long ENTERPRISE_CONVERT_ASCII = 0x0E000006;

        /// <summary>
        /// ENTERPRISE_RDP
        /// </summary>
        public const long ENTERPRISE_RDP = 0x0E000007;

        /// <summary>
        /// ENTERPRISE_BATTERY_NOTIFICATION
        /// </summary>
        public const long ENTERPRISE_BATTERY_NOTIFICATION = 0x0E000008;

        /// <summary>
        /// ENTERPRISE_KEYBOARD_TIMEOUT
        /// </summary>
        public const long ENTERPRISE_KEYBOARD_TIMEOUT = 0x0E000009;

        /// <summary>
        /// ENTERPRISE_KEYPAD_BACKLIGHT
        /// </summary>
        public const long ENTERPRISE_KEYPAD_BACKLIGHT = 0x0E00000A;

        /// <summary>
        /// ENTERPRISE_SHOW_NULL_KEYBOARD
        /// </summary>
        public const long ENTERPRISE_SHOW_NULL_KEYBOARD = 0x0E00000B;

        /// <summary>
        /// ENTERPRISE_SAVEMODE
        /// </summary>
        public const long ENTERPRISE_SAVEMODE = 0x0E00000C;

        /// <summary>
        /// ENTERPRISE_DIMMING_TIMEOUT
        /// </summary>
        public const long ENTERPRISE_DIMMING_TIMEOUT = 0x0E00000D;

        /// <summary>
        /// ENTERPRISE_ALPHA_KEY
        /// </summary>
        public const long ENTERPRISE_ALPHA_KEY = 0x0E00000E;

        /// <summary>
        /// ENTERPRISE_ALPHA_TIME
        /// </summary>
        public const long ENTERPRISE_ALPHA_TIME = 0x0E00000F;

        /// <summary>
        /// ENTERPRISE_LANDORI_DEG
        /// </summary>
        public const long ENTERPRISE_LANDORI_DEG = 0x0E000010;

        /// <summary>
        /// ENTERPRISE_MULLANDORI_APP
        /// </summary>
        public const long ENTERPRISE_MULLANDORI_APP = 0x0E000011;

        /// <summary>
        /// ENTERPRISE_GREEN_DOT
        /// </summary>
        public const long ENTERPRISE_GREEN_DOT = 0x0E000012;

        /// <summary>
        /// ENTERPRISE_CAMERA_AUTO_ZOOM
        /// </summary>
        public const long ENTERPRISE_CAMERA_AUTO_ZOOM = 0x0E000013;

        /// <summary>
        /// ENTERPRISE_MASTER_SWITCH
        /// </summary>
        public const long ENTERPRISE_MASTER_SWITCH = 0x0E000014;

        /// <summary>
        /// ENTERPRISE_HEATER_PROFILE_NUM
        /// </summary>
        public const long ENTERPRISE_HEATER_PROFILE_NUM = 0x0E000015;

        /// <summary>
        /// ENTERPRISE_RESET_PASSCODE
        /// </summary>
        public const long ENTERPRISE_RESET_PASSCODE = 0x0E000016;

        /// <summary>
        /// ENTERPRISE_HEATER
        /// </summary>
        public const long ENTERPRISE_HEATER = 0x0E010001;

        /// <summary>
        /// ENTERPRISE_HEATERMODE
        /// </summary>
        public const long ENTERPRISE_HEATERMODE = 0x0E010002;

        /// <summary>
        /// ENTERPRISE_LCMDEFROST
        /// </summary>
        public const long ENTERPRISE_LCMDEFROST = 0x0E010003;

        /// <summary>
        /// ENTERPRISE_LCMHEATER
        /// </summary>
        public const long ENTERPRISE_LCMHEATER = 0x0E010004;

        /// <summary>
        /// ENTERPRISE_PREHEAT
        /// </summary>
        public const long ENTERPRISE_PREHEAT = 0x0E010005;

        /// <summary>
        /// ENTERPRISE_SCANWINDOWDEFROST
        /// </summary>
        public const long ENTERPRISE_SCANWINDOWDEFROST = 0x0E010006;

        /// <summary>
        /// ENTERPRISE_SCANWINDOWHEATER
        /// </summary>
        public const long ENTERPRISE_SCANWINDOWHEATER = 0x0E010007;

        /// <summary>
        /// ENTERPRISE_DEFROSTSENSITIVITY
        /// </summary>
        public const long ENTERPRISE_DEFROSTSENSITIVITY = 0x0E010008;

        /// <summary>
        /// ENTERPRISE_DL_DURATION
        /// </summary>
        public const long ENTERPRISE_L_DURATION = 0x0E010009;

        /// <summary>
        /// ENTERPRISE_DD_DURATION
        /// </summary>
        public const long ENTERPRISE_D_DURATION = 0x0E01000A;

        /// <summary>
        /// ENTERPRISE_FLCM
        /// </summary>
        public const long ENTERPRISE_F_LCM = 0x0E01000B;

        /// <summary>
        /// ENTERPRISE_FSCANWINDOWHEATER
        /// </summary>
        public const long ENTERPRISE_F_SCANWINDOWHEATER = 0x0E01000C;

        /// <summary>
        /// ENTERPRISE_TDISLCMHEATER
        /// </summary>
        public const long ENTERPRISE_T_DIS_LCMHEATER = 0x0E01000D;

        /// <summary>
        /// ENTERPRISE_TDISSCANWINDOWHEATER
        /// </summary>
        public const long ENTERPRISE_T_DIS_SCANWINDOWHEATER = 0x0E01000E;

        /// <summary>
        /// ENTERPRISE_TENLCMHEATER
        /// </summary>
        public const long ENTERPRISE_T_EN_LCMHEATER = 0x0E01000F;

        /// <summary>
        /// ENTERPRISE_TENSCANWINDOWHEATER
        /// </summary>
        public const long ENTERPRISE_T_EN_SCANWINDOWHEATER = 0x0E010010;

        /// <summary>
        /// ENTERPRISE_PROFILE_NAME
        /// </summary>
        public const long ENTERPRISE_PROFILE_NAME = 0x0E030000;

        /// <summary>
        /// ENTERPRISE_PROFILE_ACTIVE
        /// </summary>
        public const long ENTERPRISE_PROFILE_ACTIVE = 0x0E030001;

        /// <summary>
        /// ENTERPRISE_HEATING_MODE
        /// </summary>
        public const long ENTERPRISE_HEATING_MODE = 0x0E030002;

        /// <summary>
        /// ENTERPRISE_HEATING_STATE
        /// </summary>
        public const long ENTERPRISE_HEATING_STATE = 0x0E030003;

        /// <summary>
        /// ENTERPRISE_LOW_BATTERY
        /// </summary>
        public const long ENTERPRISE_LOW_BATTERY = 0x0E030004;

        /// <summary>
        /// ENTERPRISE_POWER_ON_TIME
        /// </summary>
        public const long ENTERPRISE_POWER_ON_TIME = 0x0E030005;

        /// <summary>
        /// ENTERPRISE_BLANKING
        /// </summary>
        public const long ENTERPRISE_BLANKING = 0x0E030006;

        /// <summary>
        /// ENTERPRISE_CHILL_TIME
        /// </summary>
        public const long ENTERPRISE_CHILL_TIME = 0x0E030007;

        /// <summary>
        /// ENTERPRISE_THRESHOLD
        /// </summary>
        public const long ENTERPRISE_THRESHOLD = 0x0E030008;

        /// <summary>
        /// ENTERPRISE_PREEMPTIVE_HEATING
        /// </summary>
        public const long ENTERPRISE_PREEMPTIVE_HEATING = 0x0E030009;

        /// <summary>
        /// ENTERPRISE_PREEMPTIVE_DUTY_CYCLE
        /// </summary>
        public const long ENTERPRISE_PREEMPTIVE_DUTY_CYCLE = 0x0E03000A;

        /// <summary>
        /// ENTERPRISE_PREEMPTIVE_DELAY_TIME
        /// </summary>
        public const long ENTERPRISE_PREEMPTIVE_DELAY_TIME = 0x0E03000B;

        /// <summary>
        /// ENTERPRISE_TEMPERATURE_ENABLE
        /// </summary>
        public const long ENTERPRISE_TEMPERATURE_ENABLE = 0x0E03000C;

        /// <summary>
        /// ENTERPRISE_TEMPERATURE_DISABLE
        /// </summary>
        public const long ENTERPRISE_TEMPERATURE_DISABLE = 0x0E03000D;

        /// <summary>
        /// ENTERPRISE_MONITOR_FAST
        /// </summary>
        public const long ENTERPRISE_MONITOR_FAST = 0x0E03000E;

        /// <summary>
        /// ENTERPRISE_MONITOR_SLOW
        /// </summary>
        public const long ENTERPRISE_MONITOR_SLOW = 0x0E03000F;

        /// <summary>
        /// ENTERPRISE_HEATING_TIME
        /// </summary>
        public const long ENTERPRISE_DURATION_HEATER = 0x0E030010;

        /// <summary>
        /// ENTERPRISE_HEATING_RATIO
        /// </summary>
        public const long ENTERPRISE_DURATION_SCANNER = 0x0E030011;

        /// <summary>
        /// SIPEN
        /// </summary>
        public const long SIP_CONTROL_ENABLE = 0x0F000001;

        /// <summary>
        /// SIPSIZE
        /// </summary>
        public const long SIP_CONTROL_SIZE = 0x0F000002;

        /// <summary>
        /// SIPAUTOSTART
        /// </summary>
        public const long SIP_CONTROL_AUTOSTART = 0x0F000003;

        /// <summary>
        /// SIPFORCE
        /// </summary>
        public const long SIP_CONTROL_FORCE = 0x0F000004;

        /// <summary>
        /// SIPKEYBOARD1
        /// </summary>
        public const long SIP_CONTROL_KEYBOARD1 = 0x0F000005;

        /// <summary>
        /// SIPKEYBOARD2
        /// </summary>
        public const long SIP_CONTROL_KEYBOARD2 = 0x0F000006;

        /// <summary>
        /// BATTERYSENSOR
        /// </summary>
        public const long CUSTOM_BATTERYSENSOR = 0x10000001;

        /// <summary>
        /// NETWORKS_TYPE
        /// </summary>
        public const long CUSTOM_NETWORKS_TYPE = 0x10000002;

        /// <summary>
        /// UNINSTALL
        /// </summary>
        public const long CUSTOM_UNINSTALL = 0x10000003;

        /// <summary>
        /// DELETE
        /// </summary>
        public const long CUSTOM_DELETE = 0x10000004;

        /// <summary>
        /// UNINSTALL
        /// </summary>
        public const long CUSTOM_UNINSTALL_NUM = 0x10000005;

        /// <summary>
        /// DELETE
        /// </summary>
        public const long CUSTOM_DELETE_NUM = 0x10000006;

        /// <summary>
        /// CUSTOM_VERBOSE_LOGGING
        /// </summary>
        public const long CUSTOM_VERBOSE_LOGGING = 0x10000007;

        /// <summary>
        /// CUSTOM_CLIPBOARD_ACCESS
        /// </summary>
        public const long CUSTOM_CLIPBOARD_ACCESS = 0x10000008;

        /// <summary>
        /// PERMISSION_NUM
        /// </summary>
        public const long PERMISSION_NUM = 0x10100000;

        /// <summary>
        /// PERMISSION_NAME
        /// </summary>
        public const long PERMISSION_NAME = 0x10100001;

        /// <summary>
        /// PERMISSION_PACKAGE_NAME
        /// </summary>
        public const long PERMISSION_PACKAGE_NAME = 0x10100002;

        /// <summary>
        /// PERMISSION_ALL_PERMISSIONS
        /// </summary>
        public const long PERMISSION_ALL_PERMISSIONS = 0x10100003;

        /// <summary>
        /// PERMISSION_DEVICE_ADMIN
        /// </summary>
        public const long PERMISSION_DEVICE_ADMIN = 0x10100004;

        /// <summary>
        /// PERMISSION_INSTALL_UNKNOWN
        /// </summary>
        public const long PERMISSION_INSTALL_UNKNOWN = 0x10100005;

        /// <summary>
        /// PERMISSION_DEVICE_OWNER
        /// </summary>
        public const long PERMISSION_DEVICE_OWNER = 0x10100006;

        /// <summary>
        /// PERMISSION_CLASS_NAME
        /// </summary>
        public const long PERMISSION_CLASS_NAME = 0x10100007;

        /// <summary>
        /// PERMISSION_ACCESSIBILITY
        /// </summary>
        public const long PERMISSION_ACCESSIBILITY = 0x10100008;

        /// <summary>
        /// PERMISSION_DND_ACCESS
        /// </summary>
        public const long PERMISSION_DND_ACCESS = 0x10100009;

        /// <summary>
        /// WMDS BROADCAST SERVER PORT
        /// </summary>
        public const long WMDS_BROADCAST_SERVERPORT = 0x10200001;

        /// <summary>
        /// WMDS DEPLOYMENT SERVER IP
        /// </summary>
        public const long WMDS_DEPLOYMENT_SERVERIP = 0x10200002;

        /// <summary>
        /// WMDS DEPLOYMENT SERVER PORT
        /// </summary>
        public const long WMDS_DEPLOYMENT_SERVERPORT = 0x10200003;

        /// <summary>
        /// INTENT_NUM
        /// </summary>
        public const long INTENT_NUM = 0x10300000;

        /// <summary>
        /// INTENT_PROFILENAME
        /// </summary>
        public const long INTENT_PROFILENAME = 0x10300001;

        /// <summary>
        /// INTENT_PACKAGE
        /// </summary>
        public const long INTENT_PACKAGE = 0x10300002;

        /// <summary>
        /// INTENT_CLASS
        /// </summary>
        public const long INTENT_CLASS = 0x10300003;

        /// <summary>
        /// INTENT_ACTIONNAME
        /// </summary>
        public const long INTENT_ACTIONNAME = 0x10300004;

        /// <summary>
        /// INTENT_EXTRA_COUNT
        /// </summary>
        public const long INTENT_EXTRA_COUNT = 0x10301000;

        /// <summary>
        /// INTENT_EXTRA_TYPE
        /// </summary>
        public const long INTENT_EXTRA_TYPE = 0x10301001;

        /// <summary>
        /// INTENT_EXTRA_NAME
        /// </summary>
        public const long INTENT_EXTRA_NAME = 0x10301002;

        /// <summary>
        /// INTENT_EXTRA_VALUE
        /// </summary>
        public const long INTENT_EXTRA_VALUE = 0x10301003;

        /// <summary>
        /// CERTIFICATION_NUM
        /// </summary>
        public const long CERTIFICATION_NUM = 0x10400000;

        /// <summary>
        /// CERTIFICATION_NAME
        /// </summary>
        public const long CERTIFICATION_NAME = 0x10400001;

        /// <summary>
        /// CERTIFICATION_FILEPATH
        /// </summary>
        public const long CERTIFICATION_FILEPATH = 0x10400002;

        /// <summary>
        /// CERTIFICATION_LOCALPATH
        /// </summary>
        public const long CERTIFICATION_LOCALPATH = 0x10400003;

        /// <summary>
        /// CERTIFICATION_PASSWORD
        /// </summary>
        public const long CERTIFICATION_PASSWORD = 0x10400004;

        /// <summary>
        /// CERTIFICATION_TYPE
        /// </summary>
        public const long CERTIFICATION_TYPE = 0x10400005;

        /// <summary>
        /// CERTIFICATION_CONTENT
        /// </summary>
        public const long CERTIFICATION_CONTENT = 0x10400006;

        /// <summary>
        /// Maximun Value
        /// </summary>
        public const long MAX_ID = 0x20000000;

    }
}
