/*
 * Declares the setting objects that ClBarcode accepts, together with the Characteristic queue
 * entry and the encoding options that StartProcess reads. ClBarcode serializes each setting object
 * with Json.NET into a Characteristic's Content. The Characteristic list is then written by
 * XmlSerializer, so public property names and enum numbers here become the encoded format. Each
 * polymorphic base class hides object.GetType with a GetType that returns a kind enum, and
 * ClBarcode switches on it to pick the action name and the checks. For ClSymbology the kind comes
 * from a settable property; for the other bases it comes from the runtime subclass.
 */
using GaldeVik.Declare.AppLock;
using GaldeVik.Declare.Reader;
using GaldeVik.Declare.System;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Policy;
using System.Xml.Serialization;

namespace GaldeVik.Declare
{
    /// <summary>
    /// One queued setting: Action names it and Content carries its JSON or plain text.
    /// </summary>
    [Serializable()]
    public class Characteristic
    {
        /// <summary>
        /// XmlAttribute makes both properties attributes of the entry element; a null value leaves
        /// its attribute out.
        /// </summary>
        [XmlAttribute]
        public string Action { get; set; }

        [XmlAttribute]
        public string Content { get; set; }
    }

    /// <summary>
    /// Read only by ClBarcode.StartProcess and SaveToDatabase, which rely on the defaults set in
    /// Reset.
    /// </summary>
    public class ClEncodingOptions
    {
        public ClBarcodeSize Size { get; set; }

        public ClPixelSize Pixel { get; set; }

        public ClAttribute Attribute { get; set; }

        /// <summary>
        /// PNG and JPG write one image file per chunk; PDF writes one document and also feeds
        /// SaveToDatabase.
        /// </summary>
        public ClBarcodeOutput Output { get; set; }

        /// <summary>
        /// Used without an extension: StartProcess adds ".png", ".jpg" or ".pdf" and a numeric
        /// suffix when there are several images.
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Left empty by Reset; StartProcess cannot create an empty folder and fails, so callers
        /// must set it.
        /// </summary>
        public string StorageFolder { get; set; }

        /// <summary>
        /// Empty by default, which makes SaveToDatabase skip writing the database.
        /// </summary>
        public string DatabasePath { get; set; }

        /// <summary>
        /// Source data origin identifier
        /// </summary>
        public string Source { get; set; }

        public ClEncodingOptions()
        {
            Reset();
        }

        /// <summary>
        /// Restores the defaults: largest chunk size, 800 pixels, PDF output, a new ClAttribute and
        /// empty strings. Attribute is never null after this, which SaveToDatabase relies on.
        /// </summary>
        public void Reset()
        {
            Size = ClBarcodeSize.ExtraLarge;
            Pixel = ClPixelSize.Pixel_800;
            Attribute = new ClAttribute();
            Output = ClBarcodeOutput.PDF;
            Filename = string.Empty;
            StorageFolder = string.Empty;
            DatabasePath = string.Empty;
            Source = string.Empty;
        }
    }

    /// <summary>
    /// Wrapper serialized as the "device" entry; List holds the models from SetTargetModel.
    /// </summary>
    public class ClDevice
    {
        public List<ClModel> List { get; set; }

        public ClDevice()
        {
            List = new List<ClModel>();
            List.Clear();
        }
    }

    public class ClWlan
    {
        public string SSID { get; set; }

        public bool Hidden { get; set; }

        public bool Security { get; set; }

        /// <summary>
        /// Replaced with its encrypted form by ClBarcode.SetWLAN before serialization.
        /// </summary>
        public string Password { get; set; }
    }

    public class ClInstall
    {
        public string Package { get; set; }

        public string FullPath { get; set; }
    }

    public class ClBroadcast
    {
        public string Action { get; set; }

        public string Package { get; set; }
    }

    public class ClLaunchApp
    {
        public string Package { get; set; }

        public string ClassName { get; set; }
    }

    public class ClPermission
    {
        public ClPermissionType Type { get; set; }

        public string Package { get; set; }

        public string Permission { get; set; }
    }

    public class ClTransfer
    {
        public string Source { get; set; }

        public string Destination { get; set; }
    }

    /// <summary>
    /// Built by ClBarcode.SetCertificateFile, not by callers.
    /// </summary>
    public class ClCert
    {
        public string CaName { get; set; }

        public string Filename { get; set; }

        public string Destination { get; set; }

        /// <summary>
        /// Hex text of the whole certificate file.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Encrypted through CodingSystem, or an empty string when no password was given.
        /// </summary>
        public string Password { get; set; }
    }

    /// <summary>
    /// Built by ClBarcode.SetFactoryReset; Type is written as its integer value.
    /// </summary>
    public class ClReset
    {
        public ClResetType Type { get; set; }

        /// <summary>
        /// Two dates joined by "_", each in year/month/day form.
        /// </summary>
        public string Duration { get; set; }
    }

    public class ClWireless
    {
        public bool Wifi { get; set; }

        public bool Bluetooth { get; set; }

        public bool Rfid { get; set; }

        public bool Airplane { get; set; }

        public bool Psd { get; set; }
    }

    namespace Reader
    {
        /// <summary>
        /// Queued as "reader_sec" without checks; Type is written as its integer value.
        /// </summary>
        public class ClReaderSecurity
        {
            public ClSecurityType Type { get; set; }

            public bool Display { get; set; }

            public bool SettingApp { get; set; }

            public string Password { get; set; }
        }

        /// <summary>
        /// ClPreference, user preferences
        /// </summary>
        public class ClUserPreference
        {
            /// <summary>
            /// Hides object.GetType for code that sees a ClUserPreference reference; through an
            /// object reference the normal System.Type method is called instead.
            /// </summary>
            public new ClUserPreferenceType GetType()
            {
                if (this is ClPreferenceGeneral)
                {
                    return ClUserPreferenceType.General;
                }
                if (this is ClPreferenceIllumination)
                {
                    return ClUserPreferenceType.Illumination;
                }
                if (this is ClPreferenceAim)
                {
                    return ClUserPreferenceType.Aim;
                }
                if (this is ClPreferenceMultiDecode)
                {
                    return ClUserPreferenceType.MultiDecode;
                }
                // A plain ClUserPreference gives 0, which is not a member, so
                // SetReaderUserPreference rejects it with UNDEFINED_TYPE.
                return default(ClUserPreferenceType);
            }
        }

        /// <summary>
        /// general settings
        /// </summary>
        public class ClPreferenceGeneral : ClUserPreference
        {
            public bool TriggerMode { get; set; }

            /// <summary>
            /// Must be 500..9900 for SetReaderUserPreference to accept the object.
            /// </summary>
            public int laserOnTime { get; set; }

            /// <summary>
            /// Must be 2..30.
            /// </summary>
            public int addonSecurityLevel { get; set; }

            public bool BatchMode { get; set; }

            /// <summary>
            /// TC51_A6, TC51_A8
            /// </summary>
            public bool BootLaser { get; set; }

            /// <summary>
            /// TP51-A2, TP51-A6
            /// </summary>
            public bool BootBeep { get; set; }

            /// <summary>
            /// RK95-A12
            /// </summary>
            public bool MailTail { get; set; }

            /// <summary>
            /// RI51
            /// </summary>
            public bool ImmediatelyDecode { get; set; }

            /// <summary>
            /// RS51-A8-1, RK95-A12
            /// </summary>
            public bool ConvertArabic { get; set; }
        }

        /// <summary>
        /// illuminator settings
        /// </summary>
        public class ClPreferenceIllumination : ClUserPreference
        {
            public bool IllumMode { get; set; }

            public int ImgBrightness { get; set; }

            public int VideoBrightness { get; set; }

            /// <summary>
            /// TC51-A6
            /// </summary>
            public bool AutoIllumColor { get; set; }

            /// <summary>
            /// TC51-A6
            /// </summary>
            public int IllumColorType { get; set; }
        }

        /// <summary>
        /// Aim settings
        /// </summary>
        public class ClPreferenceAim : ClUserPreference
        {
            public bool AimMode { get; set; }

            /// <summary>
            /// Must be 1000..30000.
            /// </summary>
            public int timeoutAimMode { get; set; }

            public int AimType { get; set; }

            public int AimBrightness { get; set; }

            /// <summary>
            /// TC51-A6
            /// </summary>
            public bool AutoAimType { get; set; }

            /// <summary>
            /// TC51-A6
            /// </summary>
            public int AimColorType { get; set; }
        }

        /// <summary>
        /// Multi-decode settings
        /// </summary>
        public class ClPreferenceMultiDecode : ClUserPreference
        {
            public bool MultiCodeMode { get; set; }

            /// <summary>
            /// Must be 1..10.
            /// </summary>
            public int multiDecodeNumber { get; set; }
        }

        /// <summary>
        /// ClSymbology
        /// </summary>
        public class ClSymbology
        {
            /// <summary>
            /// Chooses the action name and the checks in SetReaderSymbology, independent of the
            /// object's class. It must agree with the subclass, or the cast there throws. Left at
            /// 0, it is rejected as an unknown symbology.
            /// </summary>
            public ClSymbologyType type { get; set; }

            /// <summary>
            /// Returns the stored type, not the runtime class, so a base ClSymbology with any type
            /// value is accepted for kinds that need no cast.
            /// </summary>
            public new ClSymbologyType GetType()
            {
                return type;
            }
        }

        public class ClCodabar : ClSymbology
        {
            /// <summary>
            /// length1 and length2 must each be 0..55; the same rule applies to the other
            /// symbologies that call IsCommonLengthInvalid.
            /// </summary>
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool CLSISymbol { get; set; }

            public bool checkDigit { get; set; }

            public bool redundancy { get; set; }

            public bool sendStart { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClCode11 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool checkDigit { get; set; }

            public int digitNumber { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClCode39 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool fullASCII { get; set; }

            public bool checkDigit { get; set; }

            public bool convert { get; set; }

            public int security { get; set; }

            public bool startStop { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClCode93 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }
        }

        public class ClCode128 : ClSymbology
        {
            /// <summary>
            /// Each length must be 0..80.
            /// </summary>
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool msi { get; set; }

            /// <summary>
            /// FNC3
            /// </summary>
            public bool firmware { get; set; }

            /// <summary>
            /// 13E0-900 firmware must set ON
            /// </summary>
            public bool appId { get; set; }
        }

        public class ClGs1128 : ClSymbology
        {
            public bool msi { get; set; }

            public bool convertUpcEan { get; set; }

            /// <summary>
            /// At most ten characters; null passes.
            /// </summary>
            public string fieldSeparator { get; set; }

            public bool hexCode { get; set; }

            /// <summary>
            /// Each mark may be null, empty or one character.
            /// </summary>
            public string applicationIdentifierMark1 { get; set; }

            public string applicationIdentifierMark2 { get; set; }

            public bool fnC1 { get; set; }

            /// <summary>
            /// Firmware is not yet supported
            /// </summary>
            public bool convertKgLb { get; set; }

            /// <summary>
            /// Firmware is not yet supported
            /// </summary>
            public bool convertOunceGram { get; set; }

            /// <summary>
            /// Firmware is not yet supported
            /// </summary>
            public bool localization { get; set; }
        }

        /// <summary>
        /// ClIsbt128.addon
        /// </summary>
        public enum ClIsbt128Addon
        {
            [Description("Disable")]
            Disable = 0,

            [Description("Decode")]
            Decode,

            [Description("Delete")]
            Delete
        }

        public class ClIsbt128 : ClSymbology
        {
            public ClIsbt128Addon addon { get; set; }

            /// <summary>
            /// Must be 2..20.
            /// </summary>
            public int concatenationRedundancy { get; set; }

            public bool concatenationMode { get; set; }
        }

        public class ClChinese2Of5 : ClSymbology
        {
            /// <summary>
            /// Each length must be 8..55, so these have to be set before the object is accepted.
            /// </summary>
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool checkDigit { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClIndustrial2Of5 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }
        }

        public class ClInterleaved2Of5 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool checkDigit { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClMatrix2Of5 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool checkDigit { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClKorean3Of5 : ClSymbology
        {
        }

        public class ClMsi : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public int checkDigit { get; set; }

            public bool sendCheckDigit { get; set; }

            public bool msiCheckAlgo211 { get; set; }
        }

        public class ClComposite : ClSymbology
        {
            public bool transmitUpcCcAb { get; set; }
        }

        public class ClEan8 : ClSymbology
        {
            public bool converteEan13 { get; set; }
        }

        public class ClEan13 : ClSymbology
        {
            public bool bookLand { get; set; }

            public bool issnEan { get; set; }
        }

        public class ClGs1DataBar : ClSymbology
        {
            public bool convertUpcEan { get; set; }
        }

        public class ClGs1DataBarExpanded : ClSymbology
        {
            /// <summary>
            /// At most ten characters; fieldSeparatorChar is not checked.
            /// </summary>
            public string fieldSeparator { get; set; }

            public string fieldSeparatorChar { get; set; }

            public bool stackedPrint { get; set; }
        }

        public class ClGs1DataBarLimited : ClSymbology
        {
        }

        /// <summary>
        /// upc, ean, gs1 common
        /// </summary>
        public enum ClUpcEanAddon
        {
            [Description("Disable")]
            Disable,

            [Description("2-digit")]
            Digit_2,

            [Description("5-digit")]
            Digit_5,

            [Description("2/5-digit")]
            Digit_2_5
        }

        public class ClCoupon : ClSymbology
        {
        }

        public class ClUpcA : ClSymbology
        {
            public bool checkDigit { get; set; }

            public bool convertToEan13 { get; set; }

            public ClUpcEanAddon supplementalCode { get; set; }

            public bool supplementalRedundancy { get; set; }

            public bool sendSystemDigit { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClUpcE : ClSymbology
        {
            public bool expand { get; set; }

            public bool convertToUpcA { get; set; }

            public ClUpcEanAddon supplementalCode { get; set; }

            public bool supplementalRedundancy { get; set; }

            /// <summary>
            /// EC version number
            /// </summary>
            public bool sendSystemDigit { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClUpcE1 : ClSymbology
        {
            public bool convertToUpcE { get; set; }

            public ClUpcEanAddon supplementalCode { get; set; }

            public bool supplementalRedundancy { get; set; }

            public bool sendSystemDigit { get; set; }
        }

        public class ClTelepen : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool format { get; set; }

            public bool convert { get; set; }
        }

        public class ClPlessey : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool checkDigit { get; set; }

            public int checkDigitNum { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClAustralianPostal : ClSymbology
        {
            public bool convertCAFormat { get; set; }

            public bool sendBarSpaceData { get; set; }

            public bool sendCustomer { get; set; }
        }

        public class ClDutchPostal : ClSymbology
        {
            public bool sendCheckCharacter { get; set; }
        }

        public class ClJapanPostal : ClSymbology
        {
        }

        public class ClUspsPostal : ClSymbology
        {
        }

        public class ClUpuficsPostal : ClSymbology
        {
            public bool sendCheckCharacter { get; set; }
        }

        public class ClUsPostal : ClSymbology
        {
            public bool checkDigit { get; set; }

            public bool sendCheckDigit { get; set; }
        }

        public class ClUkPostal : ClSymbology
        {
            public bool sendCheckDigit { get; set; }
        }

        public class ClAztec : ClSymbology
        {
            /// <summary>
            /// SetReaderSymbology applies no range to the Aztec, PDF417 and MicroPDF417 lengths.
            /// </summary>
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool convert { get; set; }

            public bool chinese { get; set; }

            public bool structuredAppend { get; set; }

            public bool rune { get; set; }
        }

        public class ClDataMatrix : ClSymbology
        {
            public bool convert { get; set; }

            public bool reverse { get; set; }

            public bool msi { get; set; }

            public bool gs1 { get; set; }

            public bool fileSeparator { get; set; }

            /// <summary>
            /// At most ten characters; the identifier marks below allow one each.
            /// </summary>
            public string fieldSeparator { get; set; }

            public bool hexCode { get; set; }

            public bool fnC1 { get; set; }

            public string applicationIdentifierMark1 { get; set; }

            public string applicationIdentifierMark2 { get; set; }

            /// <summary>
            /// Firmware is not yet supported
            /// </summary>
            public bool convertKgLb { get; set; }

            /// <summary>
            /// Firmware is not yet supported
            /// </summary>
            public bool convertOunceGram { get; set; }

            /// <summary>
            /// Firmware is not yet supported
            /// </summary>
            public bool localization { get; set; }
        }

        public class ClPdf417 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool fast { get; set; }

            public bool chinese { get; set; }

            public bool structuredAppend { get; set; }
        }

        public class ClMicroPdf417 : ClSymbology
        {
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool compli { get; set; }
        }

        public class ClQRCode : ClSymbology
        {
            /// <summary>
            /// Each length must be 0..7089.
            /// </summary>
            public int length1 { get; set; }

            public int length2 { get; set; }

            public bool chinese { get; set; }

            public bool structuredAppend { get; set; }

            public bool convert { get; set; }

            public bool reverse { get; set; }

            public bool model2 { get; set; }

            public bool msi { get; set; }

            public bool fileSeparator { get; set; }

            public string fieldSeparator { get; set; }
        }

        public class ClMicroQR : ClSymbology
        {
            public bool convert { get; set; }

            public bool reverse { get; set; }
        }

        public class ClMaxicode : ClSymbology
        {
        }

        public class ClHanxin : ClSymbology
        {
            public bool convert { get; set; }

            public bool micro { get; set; }

            public bool chinese { get; set; }

            public bool structuredAppend { get; set; }
        }

        public class ClMRZ : ClSymbology
        {
            public int output_format { get; set; }

            public bool UI { get; set; }
        }

        public class ClDotCode : ClSymbology
        {
            public bool convert { get; set; }
        }

        /// <summary>
        /// Queued as "notify" after the two counters are range-checked.
        /// </summary>
        public class ClNotification
        {
            public bool vibration { get; set; }

            /// <summary>
            /// Must be 0..10.
            /// </summary>
            public int vibrationCounter { get; set; }

            public bool led { get; set; }

            /// <summary>
            /// Must be 0..5000.
            /// </summary>
            public int ledDuration { get; set; }

            public bool buzzer { get; set; }

            /// <summary>
            /// RK95_A9, RK95_A12
            /// </summary>
            public bool buzzerDuration { get; set; } 

            /// <summary>
            /// RK95_A9, RK95_A12
            /// </summary>
            public ClBuzzerTone buzzerTone { get; set; }
        }

        /// <summary>
        /// ClDataOutput.ClDataOutputType
        /// </summary>
        public enum ClDataOutputType
        {
            /// <summary>
            /// output methods
            /// </summary>
            General = 1,

            /// <summary>
            /// output methods
            /// </summary>
            Intent,

            /// <summary>
            /// output methods
            /// </summary>
            InputMethod,

            /// <summary>
            /// output methods
            /// </summary>
            KeyEvent,

            /// <summary>
            /// output methods
            /// </summary>
            CopyPaste
        }

        /// <summary>
        /// general output
        /// </summary>
        public class ClDataOutput
        {
            /// <summary>
            /// Tests the known subclasses in turn; a plain ClDataOutput falls through to General
            /// and is queued as "output_general".
            /// </summary>
            public new ClDataOutputType GetType()
            {
                if (this is ClOutputIntent)
                {
                    return ClDataOutputType.Intent;
                }
                if (this is ClOutputInput)
                {
                    return ClDataOutputType.InputMethod;
                }
                if (this is ClOutputKeyEvent)
                {
                    return ClDataOutputType.KeyEvent;
                }
                if (this is ClOutputCopy)
                {
                    return ClDataOutputType.CopyPaste;
                }
                return ClDataOutputType.General;
            }
        }

        /// <summary>
        /// output intent
        /// </summary>
        public class ClOutputIntent : ClDataOutput
        {
            public bool sendIntent { get; set; }

            public bool includeHeader { get; set; }

            public bool broadcastMode { get; set; }

            public string setAction { get; set; }

            public string dataString { get; set; }

            /// <summary>
            /// ClMIUI.ClOutputIntentAdvance
            /// </summary>
            public string codeString { get; set; }

            public string barcodeId { get; set; }
        }

        /// <summary>
        /// output input method
        /// </summary>
        public class ClOutputInput : ClDataOutput
        {
            public bool enableIME { get; set; }

            public bool softwareDecoding { get; set; }

            public bool clearText { get; set; }
        }

        /// <summary>
        /// output keyevent
        /// </summary>
        public class ClOutputKeyEvent : ClDataOutput
        {
            public int mode { get; set; }

            public int charDelay { get; set; }
        }

        /// <summary>
        /// output copy/paste
        /// </summary>
        public class ClOutputCopy : ClDataOutput
        {
            public bool send { get; set; }
        }

        /// <summary>
        /// ClDataFormattingRule.ClDataFormattingAction
        /// </summary>
        public class ClDataFormattingAction
        {
            /// <summary>
            /// Chooses the value rules applied by SetReaderDataFormatting; it is written as its
            /// integer value.
            /// </summary>
            public DataFormattingAction ActionId { get; set; }

            /// <summary>
            /// Json.NET's Ignore compares with the type default, which is null for strings, so the
            /// empty strings set in the constructor are still written.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
            public string Value1 { get; set; }

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
            public string Value2 { get; set; }

            /// <summary>
            /// Starts both values empty, so Value2 passes the "nothing in Value2" rule unless a
            /// caller fills it.
            /// </summary>
            public ClDataFormattingAction()
            {
                Value1 = string.Empty;
                Value2 = string.Empty;
            }
        }

        /// <summary>
        /// data formatting
        /// </summary>
        public class ClDataFormattingRule
        {
            /// <summary>
            /// Left out of the JSON while null.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
            public string DataEx { get; set; }

            /// <summary>
            /// Must be non-empty for the rule to be accepted.
            /// </summary>
            public string RuleName { get; set; }

            /// <summary>
            /// Never null after construction; SetReaderDataFormatting iterates it outside its try
            /// block.
            /// </summary>
            public List<ClDataFormattingAction> Action { get; set; }

            public ClDataFormattingRule()
            {
                RuleName = string.Empty;
                Action = new List<ClDataFormattingAction>();
            }
        }
    }

    namespace AppLock
    {
        public class ClAppOption
        {
            /// <summary>
            /// Tests the known subclasses in turn; ClApplockShortcut is not among them.
            /// </summary>
            public new ClAppOptionType GetType()
            {
                if (this is ClApplockAppAllow)
                {
                    return ClAppOptionType.AllowApp;
                }
                if (this is ClApplockWallPaper)
                {
                    return ClAppOptionType.WallPaper;
                }
                if (this is ClApplockLogo)
                {
                    return ClAppOptionType.Logo;
                }
                if (this is ClApplockSecurity)
                {
                    return ClAppOptionType.Security;
                }
                if (this is ClApplockHomeScreen)
                {
                    return ClAppOptionType.HomeScreen;
                }
                if (this is ClApplockLockTask)
                {
                    return ClAppOptionType.LockTask;
                }
                // A plain ClAppOption or a ClApplockShortcut gives 0, which SetApplock rejects.
                return default(ClAppOptionType);
            }
        }

        public class ClApplockAppAllow : ClAppOption
        {
            public string Package { get; set; }
        }

        public class ClApplockWallPaper : ClAppOption
        {
            public string WallPaper { get; set; }
        }

        public class ClApplockLogo : ClAppOption
        {
            public string Logo { get; set; }
        }

        public class ClApplockSecurity : ClAppOption
        {
            public bool ManageBack { get; set; }

            public bool AllowSuspend { get; set; }

            public bool Autohide { get; set; }

            public bool ExitPassword { get; set; }

            public string Password { get; set; }
        }

        public class ClApplockHomeScreen : ClAppOption
        {
            public bool BackgroundPicture { get; set; }

            public bool Desktop { get; set; }
        }

        public class ClApplockLockTask : ClAppOption
        {
            public bool LockTaskEnabled { get; set; }

            public bool LockTaskInfo { get; set; }

            public bool LockHome { get; set; }

            public bool LockNotifications { get; set; }

            public bool LockNavigation { get; set; }
        }

        /// <summary>
        /// Handled by SetChromeShortcut, not SetApplock.
        /// </summary>
        public class ClApplockShortcut : ClAppOption
        {
            public string Title { get; set; }

            public string Url { get; set; }

            public string Icon { get; set; }
        }
    }

    namespace System
    {
        /// <summary>
        /// Lives in GaldeVik.Declare.System. Inside GaldeVik.Declare, a qualified name that starts
        /// with "System." resolves to this nested namespace before the global one. The four
        /// properties here are written with every system setting kind.
        /// </summary>
        public class ClSysSetting
        {
            /// <summary>
            /// UI screen Sleep Setting
            /// </summary>
            public ClDisplaySleep UISleep { get; set; }

            /// <summary>
            /// Battery Percentage
            /// </summary>
            public bool BatteryPercentage { get; set; }

            /// <summary>
            /// Status Bar
            /// </summary>
            public ClSysStatusBar StatusBar { get; set; }

            /// <summary>
            /// Navigation Bar
            /// </summary>
            public ClSysNavigationBar NavigationBar { get; set; }

            /// <summary>
            /// Tests the known subclasses in turn; a plain ClSysSetting gives 0 and is rejected as
            /// UNDEFINED_TYPE.
            /// </summary>
            public new ClSysType GetType()
            {
                if (this is ClSysLauncher)
                {
                    return ClSysType.Launcher;
                }
                if (this is ClSysDateTime)
                {
                    return ClSysType.DateTime;
                }
                if (this is ClSysDisplay)
                {
                    return ClSysType.Display;
                }
                if (this is ClSysSecurity)
                {
                    return ClSysType.Security;
                }
                if (this is ClSysSound)
                {
                    return ClSysType.Sound;
                }
                if (this is ClSysNotification)
                {
                    return ClSysType.Notification;
                }
                if (this is ClSysBattery)
                {
                    return ClSysType.Battery;
                }
                if (this is ClSysLanguage)
                {
                    return ClSysType.Language;
                }
                if (this is ClSysLocation)
                {
                    return ClSysType.Location;
                }
                return default(ClSysType);
            }
        }

        /// <summary>
        /// ClSysStatusBar.ClNotificationsType
        /// </summary>
        public enum ClNotificationsType
        {
            HideAll,

            ShowAll,

            AllowSkip
        }

        /// <summary>
        /// Status Bar
        /// </summary>
        public class ClSysStatusBar
        {
            /// <summary>
            /// Show quick settings
            /// </summary>
            public bool QuickSettings { get; set; }

            /// <summary>
            /// Notifications Setting
            /// </summary>
            public ClNotificationsType NotificationsSetting { get; set; }

            /// <summary>
            /// Sticky notifications
            /// </summary>
            public bool StickyNotifications { get; set; }

            /// <summary>
            /// List activation of whitelists
            /// </summary>
            public bool ExcludeList { get; set; }

            /// <summary>
            /// Status Bar whitelists
            /// </summary>
            public List<string> ExceptionList { get; set; }
        }

        /// <summary>
        /// Nevigation Bar
        /// </summary>
        public class ClSysNavigationBar
        {
            public bool Recents { get; set; }

            public bool HomeButton { get; set; }

            public bool Back { get; set; }
        }

        /// <summary>
        /// ClSysLauncher
        /// </summary>
        public class ClSysLauncher : ClSysSetting
        {
            /// <summary>
            /// PackageName and ClassName are both required by SetSystemSetting.
            /// </summary>
            public string PackageName { get; set; }

            public string ClassName { get; set; }
        }

        /// <summary>
        /// date, time and time zone settings
        /// </summary>
        public class ClSysDateTime : ClSysSetting
        {
            /// <summary>
            /// Required unless AutomaticTimeZone is true.
            /// </summary>
            public string TimeZoneId { get; set; }

            public bool AutomaticDateTime { get; set; }

            public bool AutomaticTimeZone { get; set; }

            /// <summary>
            /// Required in every case.
            /// </summary>
            public string NTPServer { get; set; }
        }

        public class ClSysDisplay : ClSysSetting
        {
            /// <summary>
            /// Must be 10..255.
            /// </summary>
            public int BrightnessLevel { get; set; }

            public bool DefaultWallpaper { get; set; }

            /// <summary>
            /// Required unless DefaultWallpaper is true.
            /// </summary>
            public string WallpaperPath { get; set; }

            /// <summary>
            /// Large is rejected for the models listed in SetSystemSetting.
            /// </summary>
            public ClScreenDensity DisplaySize { get; set; }
        }

        /// <summary>
        /// ClSysSecurity
        /// </summary>
        public class ClSysSecurity : ClSysSetting
        {
            /// <summary>
            /// Password and PIN are allowed only on the password-capable models and then need
            /// Password.
            /// </summary>
            public ClLockType ScreenLock { get; set; }

            public string Password { get; set; }

            public bool AllowLockScreen { get; set; }

            public bool Camera { get; set; }
        }

        /// <summary>
        /// Checked against the first target model: Alarm and Ring 0..7, and Music 0..15, 0..13 on
        /// RK95_A9 or 1..15 on RK95_A12.
        /// </summary>
        public class ClSysSound : ClSysSetting
        {
            /// <summary>
            /// Alarm volume
            /// </summary>
            public int Alarm { get; set; }

            /// <summary>
            /// music volume
            /// </summary>
            public int Music { get; set; }

            /// <summary>
            /// Ring volume
            /// </summary>
            public int Ring { get; set; }
        }

        public class ClSysNotification : ClSysSetting
        {
        }

        public class ClSysBattery : ClSysSetting
        {
            /// <summary>
            /// Button of Toggle
            /// </summary>
            public bool ToggleSetting { get; set; }
        }

        public class ClSysLanguage : ClSysSetting
        {
            /// <summary>
            /// Required to be non-empty.
            /// </summary>
            public string LocaleID { get; set; }
        }

        /// <summary>
        /// GPS
        /// </summary>
        public class ClSysLocation : ClSysSetting
        {
        }
    }
}
