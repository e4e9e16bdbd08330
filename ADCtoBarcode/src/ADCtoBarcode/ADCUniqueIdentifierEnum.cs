/*
 * Gives a fixed integer to each setting or command key, all in one internal enum whose values are
 * laid out in blocks. Each block opens with an explicit hexadecimal value, most often of the form
 * 0xGGSS0001, and the members after it take the next integers by C# rules. The top byte groups
 * related keys, such as 0x04 for most reader keys, 0x06 for Wi-Fi and 0x0B for buttons, and the
 * lower bytes index entries within a group. The file holds no state and runs no code; the one rule
 * it keeps is that each name keeps its number, and MAX_ID at 0x20000001 is larger than every other
 * member.
 */
namespace ADCtoBarcode
{
	/// <summary>
	/// No underlying type is given, so the members are int values, and with no access modifier
	/// inside a namespace the enum is internal to its assembly. No member equals 0, so
	/// default(ADCUniqueIdentifierEnum), or an unassigned field of this type, holds a value that
	/// matches no name. The largest value, 0x20000001, is well inside the int range.
	/// </summary>
	enum ADCUniqueIdentifierEnum
	{
        /// <summary>
        /// This first run starts at 1 and counts up one per line with no explicit values, so
        /// ADC_OTA_UPDATE is 2, ADC_SW_VERSION is 3 and ADC_RESET_TIMEOUT is 11 (0x0000000B).
        /// Adding a line inside the run renumbers every later member of the run. A line added after
        /// ADC_RESET_TIMEOUT takes 12 and changes nothing else.
        /// </summary>
        ADC_UPDATE_URL                                  = 1,
        ADC_OTA_UPDATE,
        ADC_SW_VERSION, 
        ADC_PARTITION_UPDATE, 
        ADC_PROJECT_MODEL,
        ADC_DEVICE_REBOOT, 
        ADC_FACTORY_RESET,
        ADC_READER_PORFILE_RESET,
        ADC_CUSTOM_ID,
        ADC_MODEL_CHECK,
        ADC_RESET_TIMEOUT,

        /// <summary>
        /// The second ADC group restarts at 0x00010001, so no member takes a value from 12 up to
        /// 0x00010000. The group runs to ADC_ENABLE_DEBUG_MODE at 0x00010008. An explicit start
        /// like this one keeps the group's numbers fixed when the run above it grows.
        /// </summary>
        ADC_SKIP_SETUP                                  = 0x00010001,
        ADC_DEPLOY_ZIP_FILE, 
        ADC_MDM_NAME, 
        ADC_SKIP_ENCRYPTION,
        ADC_ENROLLMENT_SERVERADDRESS,
        ADC_EXTENDED_DEFINITION, 
        ADC_ENABLE_SYSTEM_APPS, 
        ADC_ENABLE_DEBUG_MODE,

        /// <summary>
        /// The third ADC group holds the unlock and assign keys, at 0x00020001, 0x00020002 and
        /// 0x00020003.
        /// </summary>
        ADC_UNLOCK_APP                                  = 0x00020001, 
        ADC_UNLOCK_REGION,
        ADC_ASSIGN_REGION,

        /// <summary>
        /// Transfer keys use 0x01 in the top byte and run from 0x01000001 to TRANSFER_EXTENSION at
        /// 0x01000005. The installation keys below use 0x02 and the autorun keys use 0x03, so the
        /// top byte alone tells these three groups apart.
        /// </summary>
        TRANSFER_FILENAME                               = 0x01000001,
        TRANSFER_SOURCEPATH, 
        TRANSFER_DESTINATIONPATH, 
        TRANSFER_LOCALPATH,
        TRANSFER_EXTENSION,

        /// <summary>
        /// Installation keys take 0x02000001 to 0x02000003.
        /// </summary>
        INSTALLATION_FILENAME                           = 0x02000001,
        INSTALLATION_FILEPATH,
        INSTALLATION_LOCALPATH,

        /// <summary>
        /// AUTORUN_NUMBER through AUTORUN_RUNTIME count from 0x03000001 to 0x03000007.
        /// </summary>
        AUTORUN_NUMBER                                  = 0x03000001,
        AUTORUN_FILENAME, 
        AUTORUN_FILEPATH, 
        AUTORUN_RUNTYPE, 
        AUTORUN_RUNONCE, 
        AUTORUN_RUNCONTION,
        AUTORUN_RUNTIME,
        /// <summary>
        /// AUTORUN_DELAY is pinned to 0x03010001 in the next sub-range instead of taking 0x03000008
        /// by counting. Autorun lines added above it therefore never shift its value.
        /// </summary>
        AUTORUN_DELAY                                   = 0x03010001,

        /// <summary>
        /// Reader profile keys start at 0x04000001. The twenty lines up to
        /// READER_LOCKDATAFORMATTING end at 0x04000014 (1 + 19 = 20 = 0x14).
        /// </summary>
        READER_PREFIXINDEX				                = 0x04000001,
	    READER_SUFFIXINDEX,    
	    READER_GS1128INDEX,
	    READER_GS1DATABARINDEX,
	    READER_DATAMATRIXINDEX,
	    READER_PASSWORD, 
	    READER_LOCKPREFERENCE,        
	    READER_LOCKDATAOUTPUT,       
	    READER_LOCKENABLE,	        
	    READER_LOCKNOTIFICATION,
	    READER_LOCK1DSYMBOLOGY,
	    READER_LOCK2DSYMBOLOGY,
	    READER_LOCKIMPORT,
	    READER_LOCKEXPORT,
	    READER_LOCKRESET,
	    READER_LOCKAIM,
	    READER_LOCKNEW,
		READER_LOCKCOPY,
		READER_LOCKDELETE,
        READER_LOCKDATAFORMATTING,
	    /// <summary>
	    /// READER_PROFILENAME jumps to 0x040000A0, so no member takes 0x04000015 through
	    /// 0x0400009F. The index and lock list above can grow into that span without moving these
	    /// three keys. READER_PACKAGENAME and READER_PROFILEENABLE follow as 0x040000A1 and
	    /// 0x040000A2.
	    /// </summary>
	    READER_PROFILENAME                              = 0x040000A0,
	    READER_PACKAGENAME,
        READER_PROFILEENABLE,

        // general settings
	    READER_LASERONTIME			                    = 0x04010001,
	    /// <summary>
	    /// The general reader settings start at 0x04010001 on READER_LASERONTIME, so this line is
	    /// 0x04010002. No explicit value appears at the 2D comment below, so
	    /// READER_NEGATIVEBARCODES is 0x0401000E and READER_ADDONSECURITYLEVEL continues at
	    /// 0x0401000F. An entry added to the general list therefore shifts every 2D-reader entry by
	    /// one.
	    /// </summary>
	    READER_REDUNDANCYLEVEL,
	    READER_SECURITYLEVEL,
	    READER_TRIGGERMODE,
	    READER_TIMEOUTPRESENTATIONMODE,
	    READER_SCANANGLE,
	    READER_TIMEOUTBETWEENSAMESYMBOL,
	    READER_PICKLISTMODE,
	    READER_DISPLAYMODE,
	    READER_DECODINGAIMINGPATTERN,
	    READER_DECODINGILLUMINATION,
	    READER_TRANSMITCODEIDCHAR,
	    READER_INTERCHARGAPSIZE,			
	    READER_NEGATIVEBARCODES,

	    // For 2D Reader	
	    READER_ADDONSECURITYLEVEL,
	    READER_DECODINGILLUMINATIONPOWERLEVEL,
	    READER_AIMERMODE,
	    READER_CENTERDECODING,
	    READER_CENTERDECODINGTOLERANCE,
        READER_TRIGGERPRESENTATIONMODE,
        READER_AIMERMODE_TIMEOUT,
	    READER_SENSITIVITYLEVEL,
        READER_DPMMODE,
        READER_DECODING_AIMING_POWERLEVEL,          // crosshair light settings
        READER_MULTI_DECODE_MODE,
        READER_MULTI_DECODE_FULLREAD,
        READER_MULTI_DECODE_NUMBER,
        READER_QUITEZONE_LEVEL1D,
        READER_ENABLE_PREVIEW,
        /// <summary>
        /// This is the last member of the 0x0401 run: 14 general entries plus 16 2D-reader entries
        /// give READER_DECODING_FLASHLIGHT the value 0x0401001E (30).
        /// </summary>
        READER_DECODING_FLASHLIGHT,

        // Data Output
        READER_ENABLEKEYBOARDEMULATION                  = 0x04020001,
        READER_AUTOENTERWAY,
        READER_AUTOENTERCHAR,
        READER_SHOWCODETYPE,
        READER_SHOWCODELEN,
        READER_SZPREFIXCODE,
        READER_SZSUFFIXCODE,
        READER_USEDELIM,
        READER_SZCHARSETNAME,

        READER_CLEARPREVIOUSDATA,
        READER_SZCUSTOMINTENTACTION,
        READER_SZCUSTOMINTENTDECODEDATA,
        READER_KEYEVENTCHARDELAY,
        READER_TIMEOUT_BETWEEN_INPUT_METHOD,
        READER_ENABLE_FAST_KEYEVENT,
        READER_KEYEVENT_OPTIMIZATION_MODE,
        READER_ENABLE_COPYONLY,
        READER_ENABLE_INTENTVIA_STARTACTIVITY ,
        READER_STARTACTIVITY_PACKAGENAME ,
        READER_STARTACTIVITY_CLASSNAME ,
        /// <summary>
        /// This closes the data output run at 0x04020015, the 21st entry counted from 0x04020001.
        /// </summary>
        READER_ENABLE_SENDCONTROL_CHARACTERSASEVENTS,

        // Decoder Feedback
        READER_LEDDURATION                              = 0x04030001,
        READER_ENABLEVIBRATOR,
        READER_VIBRATIONCOUNTER,
        READER_BEEP,
        READER_TIMEOUT_BEEP,

        // 1D Symbologies. 		
        // Codabar
        READER_CODABAR_ENABLE                           = 0x04040001,
        READER_CODABAR_LENGTH1,
        READER_CODABAR_LENGTH2,
	    READER_CODABAR_CLSIEDITING,
	    READER_CODABAR_NOTISEDITINGTYPE,
	    READER_CODABAR_VERIFYCHECKDIGIT,
	    READER_CODABAR_TRANSMITCHECKDIGIT,
        READER_CODABAR_SECURITYLEVEL,

        // Code 11
        READER_CODE11_ENABLE                            = 0x04040101,
        READER_CODE11_LENGTH1,
        READER_CODE11_LENGTH2,
	    READER_CODE11_TRANSMITCHECKDIGIT,
        READER_CODE11_NUMBEROFCHECKDIGITS,
        READER_CODE11_SECURITYLEVEL,

        // Code 39
        READER_CODE39_ENABLE                            = 0x04040201,
        READER_CODE39_LENGTH1,
        READER_CODE39_LENGTH2,
	    READER_CODE39_CHECKDIGITVERIFICATION,
	    READER_CODE39_TRANSMITCHECKDIGIT,
	    READER_CODE39_FULLASCII,
	    READER_CODE39_CONVERTTOCODE32,
	    READER_CODE39_CONVERTTOCODE32PREFIX,
        READER_CODE39_SECURITYLEVEL,
        READER_CODE39_TRANSMITSTARTSTOP,
        READER_CODE39_ASTERISKASDATACHARACTERS,
        READER_CODE39_CODE32TRANSMITCHECKDIGIT,
        READER_CODE39_REDUCED_QUIETZONE,

        // TriOptic	
        READER_TRIOPTICCODE39_ENABLE                    = 0x04040301,

        // Korean 3of5
        READER_KOREAN3OF5_ENABLE                        = 0x04040401,

        // Code 93
        READER_CODE93_ENABLE                            = 0x04040501,
        /// <summary>
        /// READER_CODE93_ENABLE is 0x04040501, so the two length keys are 0x04040502 and
        /// 0x04040503. Sub-blocks 0x03 and 0x04 above hold only one enable key each, at 0x04040301
        /// and 0x04040401.
        /// </summary>
        READER_CODE93_LENGTH1,
        READER_CODE93_LENGTH2,

        // Code 128
        READER_CODE128_ENABLE                           = 0x04040601,
        READER_CODE128_SECURITYLEVEL,
        READER_CODE128_LENGTH1,
        READER_CODE128_LENGTH2,

	    // GS1 128
	    READER_GS1128_ENABLE                            = 0x04040701,
	    READER_GS1128_FIELDSEPARATOR,
        READER_GS1128_ENABLEAPPLICATIONIDENTIFIER,
        READER_GS1128_APPLICATIONIDENTIFIERMARK1,
        READER_GS1128_APPLICATIONIDENTIFIERMARK2,

        // ISBT 128
        READER_ISBT128_ENABLE                           = 0x04040801,
        READER_ISBT128_CONCATENATION,
        READER_ISBT128_CONCATENATIONREDUNDANCY,

        // Chinese 2of5
        READER_CHINESE2OF5_ENABLE                       = 0x04040901,
        READER_CHINESE2OF5_LENGTH1,
        READER_CHINESE2OF5_LENGTH2,

        // Industrial 2of5
        READER_INDUSTRIAL2OF5_ENABLE                    = 0x04040A01,
        READER_INDUSTRIAL2OF5_LENGTH1,
        READER_INDUSTRIAL2OF5_LENGTH2,
	    READER_INDUSTRIAL2OF5_STARTSTOPSELECTION,
	    READER_INDUSTRIAL2OF5_VERIFYCHECKDIGIT,
	    READER_INDUSTRIAL2OF5_TRANSMITCHECKDIGIT,

        // Interleaved 2of5
        READER_INTERLEAVED2OF5_ENABLE                   = 0x04040B01,
        READER_INTERLEAVED2OF5_LENGTH1,
        READER_INTERLEAVED2OF5_LENGTH2,
	    READER_INTERLEAVED2OF5_CHECKDIGITVERIFICATION,
	    READER_INTERLEAVED2OF5_TRANSMITCHECKDIGIT,
        READER_INTERLEAVED2OF5_CONVERTTOEAN13,
        READER_INTERLEAVED2OF5_SECURITYLEVEL,
        READER_INTERLEAVED2OF5_STARTSTOPSELECTION,

        // Matrix 2of5
        READER_MATRIX2OF5_ENABLE                        = 0x04040C01,
        READER_MATRIX2OF5_LENGTH1,
        READER_MATRIX2OF5_LENGTH2,
	    READER_MATRIX2OF5_REDUNDANCY,		
	    READER_MATRIX2OF5_CHECKDIGITVERIFICATION,
        READER_MATRIX2OF5_TRANSMITCHECKDIGIT,
	    READER_MATRIX2OF5_STARTSTOPSELECTION,

        // UCC Coupon
        READER_UCCCOUPON_ENABLE                         = 0x04040D01,
        READER_UCCCOUPON_COUPONREPORT,

        // GS1 DataBar-14
        READER_GS1DATABAR14_ENABLE                      = 0x04040E01,
        READER_GS1DATABAR14_CONVERTTOUPCEAN,
        READER_GS1DATABAR14_SECURITYLEVEL,
        READER_GS1DATABAR14_SELECTIONCODEID,
        READER_GS1DATABAR14_TRANSMITCHECKDIGIT,
        READER_GS1DATABAR14_TRANSMITAPPLICATIONID,

        // GS1 DataBar Limited
        READER_GS1DATABARLIMITED_ENABLE                 = 0x04040F01,
        READER_GS1DATABARLIMITED_CONVERTTOUPCEAN,
        READER_GS1DATABARLIMITED_SECURITYLEVEL,
        READER_GS1DATABARLIMITED_SELECTIONCODEID,
        READER_GS1DATABARLIMITED_TRANSMITCHECKDIGIT,
        READER_GS1DATABARLIMITED_TRANSMITAPPLICATIONID,

        // GS1 DataBar Expanded
        READER_GS1DATABAREXPANDED_ENABLE                = 0x04041001,
        READER_GS1DATABAREXPANDED_FIELDSEPARATOR,
        READER_GS1DATABAREXPANDED_SECURITYLEVEL,
        READER_GS1DATABAREXPANDED_SELECTIONCODEID,

        // MSI
        READER_MSI_ENABLE                               = 0x04041101,
        READER_MSI_LENGTH1,
        READER_MSI_LENGTH2,
	    READER_MSI_CHECKDIGITOPTION,
	    READER_MSI_TRANSMITCHECKDIGIT,
	    READER_MSI_CHECKDIGITALGORITHM,
	
	    // EAN
        // EAN-8
        READER_EAN8_ENABLE                              = 0x04041201,
        READER_EAN8_ADDON2,
        READER_EAN8_ADDON5,
        READER_EAN8_TRANSMITCHECKDIGIT,
        READER_EAN8_CONVERTTOEAN13,

        // EAN-13
        READER_EAN13_ENABLE                             = 0x04041301,
        READER_EAN13_ADDON2,
        READER_EAN13_ADDON5,
        READER_EAN13_CONVERTTOISBN,
        READER_EAN13_CONVERTTOISSN,
        READER_EAN13_BOOKLANDISBNFORMAT,
        READER_EAN13_TRANSMITCHECKDIGIT,
        READER_EAN13_SECURITYLEVEL,

        // UPC-A
        READER_UPCA_ENABLE                              = 0x04041401,
        READER_UPCA_ADDON2,
        READER_UPCA_ADDON5,
        READER_UPCA_TRANSMITCHECKDIGIT,
        READER_UPCA_TRANSMITSYSTEMNUMBER,
        READER_UPCA_CONVERTTOEAN13,

        // UPC-E
        READER_UPCE_ENABLE                              = 0x04041501,
        READER_UPCE_ADDON2,
        READER_UPCE_ADDON5,
        READER_UPCE_TRANSMITCHECKDIGIT,
        READER_UPCE_TRANSMITSYSTEMNUMBER,
        READER_UPCE_CONVERTTOUPCA,
        READER_UPCE_SELECTIONSYSTEMNUMBER,

        // UPC-E1
        READER_UPCE1_ENABLE                             = 0x04041601,
        READER_UPCE1_ADDON2,
        READER_UPCE1_ADDON5,
        READER_UPCE1_TRANSMITCHECKDIGIT,
        READER_UPCE1_TRANSMITSYSTEMNUMBER,
        READER_UPCE1_CONVERTTOUPCA,

	    // Composite
        READER_COMPOSITE_ENABLECC_C                     = 0x04041701,
        READER_COMPOSITE_ENABLECC_AB,
        READER_COMPOSITE_ENABLETLC39,
        READER_COMPOSITE_ENABLEUPCMODE,
        READER_COMPOSITE_ENABLEEMULATIONMODE,

	    // Postal
        // US Postal
	    READER_USPOSTAL_ENABLEPLANET                    = 0x04041801,
	    READER_USPOSTAL_ENABLEPOSTNET,
        READER_USPOSTAL_TRANSMITCHECKDIGIT,

        // UK Postal
        READER_UKPOSTAL_ENABLE                          = 0x04041901,
        READER_UKPOSTAL_TRANSMITCHECKDIGIT,

        // Japan Postal
        READER_JAPANPOSTAL_ENABLE                       = 0x04041A01,

        // Australian Postal
        READER_AUSTRALIANPOSTAL_ENABLE                  = 0x04041B01,

        // Dutch Postal
        READER_DUTCHPOSTAL_ENABLE                       = 0x04041C01,

        // USPS 4-State
        READER_USPSPOSTAL_ENABLE                        = 0x04041D01,

        // UPU FICS
        READER_UPUFICSPOSTAL_ENABLE                     = 0x04041E01,

        // PDF417
		READER_PDF417_ENABLE                            = 0x04041F01,

        // MicroPDF417
		READER_MICROPDF417_ENABLE                       = 0x04042001,
		/// <summary>
		/// MicroPDF417 is sub-block 0x20, so this emulation key is 0x04042002. The one-line blocks
		/// just above use sub-blocks 0x1A (Japan Postal) through 0x1F (PDF417), each at ...01.
		/// </summary>
		READER_MICROPDF417_CODE128EMULATION,

        // DataMatrix
        READER_DATAMATRIX_ENABLE                        = 0x04042101,
        READER_DATAMATRIX_FIELDSEPARATOR,
        READER_DATAMATRIX_MIRRORIMAGE,
        READER_DATAMATRIX_ENABLEAPPLICATIONIDENTIFIER,
        READER_DATAMATRIX_APPLICATIONIDENTIFIERMARK1,
        READER_DATAMATRIX_APPLICATIONIDENTIFIERMARK2,
        READER_DATAMATRIX_INVERSETYPE,
        READER_DATAMATRIX_RECTANGULAR,
        READER_DATAMATRIX_SQUARE,

        // MaxiCode
	    READER_MAXICODE_ENABLE				            = 0x04042201,

	    // QRCode
        READER_QRCODE_ENABLE                            = 0x04042301,
        READER_QRCODE_MIRRORIMAGE,
        READER_QRCODE_INVERSETYPE,
        READER_QRCODE_LENGTH1,
        READER_QRCODE_LENGTH2,
        READER_QRCODE_ENABLEAPPLICATIONIDENTIFIER,
        READER_QRCODE_APPLICATIONIDENTIFIERMARK1,
        READER_QRCODE_APPLICATIONIDENTIFIERMARK2,

	    // MicroQR
		READER_MICROQR_ENABLE                           = 0x04042401,

		// Aztec
        READER_AZTEC_ENABLE                             = 0x04042501,
        READER_AZTEC_MIRRORIMAGE,
        READER_AZTEC_INVERSETYPE,

		// Plessey
        READER_PLESSEY_ENABLE                           = 0x04042601,
        READER_PLESSEY_LENGTH1,
        READER_PLESSEY_LENGTH2,
	    READER_PLESSEY_UNCONVENTIONALSTOP,
	    READER_PLESSEY_TRANSMITCHECKDIGIT,
	    READER_PLESSEY_CONVERTUKPLESSEY,

	    // Telepen
        READER_TELEPEN_ENABLE                           = 0x04042701,
        READER_TELEPEN_LENGTH1,
        READER_TELEPEN_LENGTH2,
        READER_TELEPEN_FORMAT,
        READER_TELEPEN_ENCODING,

	    // French Pharmacode
        READER_FRENCHPHARMACODE_ENABLE                  = 0x04042801,
        READER_FRENCHPHARMACODE_TRANSMITCHECKDIGIT,

		// Laetus pharmaceutical code
        READER_LAETUS_ENABLE                            = 0x04042901,

		// Han Xin code
        READER_HANXIN_ENABLE                            = 0x04042A01,
		READER_HANXIN_INVERSETYPE,

		// MRZ (Machine Readable Travel document)
        READER_MRZ_ENABLE                               = 0x04042B01,
		READER_MRZ_MODE,

        // DotCode
		READER_DOTCODE_ENABLE                           = 0x04042C01,
        READER_DOTCODE_MIRRORIMAGE,
        READER_DOTCODE_INVERSETYPE,
        READER_DOTCODE_PRIORITIZE,
 
		/// <summary>
		/// Rule and action keys take sub-block 0x2D but start at 0x04042D00 instead of ...01.
		/// READER_RULE_NAME is therefore 0x04042D01 and READER_ACTION_ARG2 is 0x04042D09. The ...00
		/// slot is free here because every symbology block begins at ...01.
		/// </summary>
		READER_RULE_NUM                                 = 0x04042D00,
		READER_RULE_NAME,
		READER_CRITERION_CODETYPE,
		READER_CRITERION_CODELENGTH,
		READER_CRITERION_SPECIFIC,
		READER_CRITERION_POSITION,
		/// <summary>
		/// The action keys continue the same run, so READER_ACTION_INDEX is 0x04042D06, right after
		/// the four criterion keys at 0x04042D02 to 0x04042D05.
		/// </summary>
		READER_ACTION_INDEX,
		READER_ACTION_TYPE,
		READER_ACTION_ARG1,
		READER_ACTION_ARG2,

        /// <summary>
        /// Wireless switches move to top byte 0x05 and take 0x05000001 to WIRELESS_NFC at
        /// 0x05000005.
        /// </summary>
        WIRELESS_WIFI                                   = 0x05000001,
        WIRELESS_BLUETOOTH,
        WIRELESS_CELLULAR1,
        WIRELESS_CELLULAR2,
        WIRELESS_NFC,

        /// <summary>
        /// These two keys sit in the 0x05 range despite their READER_ prefix, at 0x05000101 and
        /// 0x05000102. READER_ACTION_RECORD would also reach 0x05000102 by counting, so its
        /// explicit value pins it without changing it.
        /// </summary>
        READER_RULE_RECORD                              = 0x05000101,
        READER_ACTION_RECORD                            = 0x05000102,

        /// <summary>
        /// WIFI_RECORD_NUM and WIFI_RECORD_ITEM are pinned to 0x06000001 and 0x06000002, the same
        /// numbers counting would give. The two reset keys follow as 0x06000003 and 0x06000004.
        /// </summary>
        WIFI_RECORD_NUM                                 = 0x06000001,
        WIFI_RECORD_ITEM                                = 0x06000002,
        WIFI_RECORD_RESET,
        WIFI_DEL_LIST_RESET,

        /// <summary>
        /// Per-network Wi-Fi fields are 22 entries, from 0x06010001 to WIFI_DOMAIN at 0x06010016.
        /// </summary>
        WIFI_SSID                                       = 0x06010001,
        WIFI_SECURITY_TYPE,
        WIFI_IDENTITY,
        WIFI_PASSWORD,
        WIFI_ADVANCED_OPTIONS,
        WIFI_PROXY_TYPE,
        WIFI_PROXY_HOSTNAME,
        WIFI_PROXY_PORT,
        WIFI_BYPASS_PROXY,
        WIFI_IPTYPE,
        WIFI_ADDRESS,
        WIFI_GATEWAY,
        WIFI_PREFIX_LENGTH,
        WIFI_DNS1,
        WIFI_DNS2,
        WIFI_PAC_URL,
        WIFI_CERT_NAME,
        WIFI_CERT_PATH,
        WIFI_EAP_METHOD,
        WIFI_PRIVACY,
        WIFI_USER_CERT_NAME,
        WIFI_DOMAIN,

        /// <summary>
        /// Global Wi-Fi options are 22 entries, from 0x06020001 to WIFI_DEVICE_AWAKE at 0x06020016.
        /// </summary>
        WIFI_NETWORKNOTIFICATION                        = 0x06020001,
        WIFI_SLEEPPOLICY,
        WIFI_ROAMINGENABLE,
        WIFI_ROAMINGTRIGGER,
        WIFI_ROAMINGDELTA,
        WIFI_BACKGROUNDSCANINTERVAL,
        WIFI_COUNTRYCODE,
        WIFI_FREQUENCYBAND,
        WIFI_CAPTIVEPORTAL,
        WIFI_CONNECTION_TIMEOUT,
        WIFI_CONNECTION_TIMEOUTVALUE,
        WIFI_FASTTRANSITION,
        WIFI_TCPDUMP_LOGGER,
        WIFI_WLAN_BLACKLIST,
        WIFI_DHCP_BLACKLIST,
        WIFI_IP_REACHABILITY_MONITOR,
        WIFI_DELETE_SSID,
        WIFI_SET_NEW_CHANNEL,
        WIFI_SET_CHANNEL_DATA,
        WIFI_LOW_RSSI_MODE,
        WIFI_LOW_RSSI_VALUE,
        WIFI_DEVICE_AWAKE,

        /// <summary>
        /// The channel number in each name is not its value, because the 38 channel entries simply
        /// count up by one. WIFI_CHANNEL_13 is 0x0603000D, WIFI_CHANNEL_36 is 0x0603000E and
        /// WIFI_CHANNEL_165 is 0x06030026. Inserting a channel between two listed ones moves the
        /// value of every later channel.
        /// </summary>
        WIFI_CHANNEL_1                                  = 0x06030001,
        WIFI_CHANNEL_2,
        WIFI_CHANNEL_3,
        WIFI_CHANNEL_4,
        WIFI_CHANNEL_5,
        WIFI_CHANNEL_6,
        WIFI_CHANNEL_7,
        WIFI_CHANNEL_8,
        WIFI_CHANNEL_9,
        WIFI_CHANNEL_10,
        WIFI_CHANNEL_11,
        WIFI_CHANNEL_12,
        WIFI_CHANNEL_13,
        WIFI_CHANNEL_36,
        WIFI_CHANNEL_40,
        WIFI_CHANNEL_44,
        WIFI_CHANNEL_48,
        WIFI_CHANNEL_52,
        WIFI_CHANNEL_56,
        WIFI_CHANNEL_60,
        WIFI_CHANNEL_64,
        WIFI_CHANNEL_100,
        WIFI_CHANNEL_104,
        WIFI_CHANNEL_108,
        WIFI_CHANNEL_112,
        WIFI_CHANNEL_116,
        WIFI_CHANNEL_120,
        WIFI_CHANNEL_124,
        WIFI_CHANNEL_128,
        WIFI_CHANNEL_132,
        WIFI_CHANNEL_136,
        WIFI_CHANNEL_140,
        WIFI_CHANNEL_144,
        WIFI_CHANNEL_149,
        WIFI_CHANNEL_153,
        WIFI_CHANNEL_157,
        WIFI_CHANNEL_161,
        WIFI_CHANNEL_165,

        /// <summary>
        /// CELLULAR_NUM starts at 0x07000000 rather than ...01, so the eight fields after it take
        /// 0x07000001 to 0x07000008. Other count-style first members also sit at index 0:
        /// APPLOCK_LIST_NUM, APPLOCK_BLACKLIST_NUM, APPLOCK_LIST_ALLOWPKGRULE_NUM, PERMISSION_NUM,
        /// INTENT_NUM, INTENT_EXTRA_COUNT and CERTIFICATION_NUM. WIFI_RECORD_NUM is the exception
        /// and starts at ...01.
        /// </summary>
        CELLULAR_NUM                                    = 0x07000000,
        CELLULAR_ENTRYNAME,
        CELLULAR_USERNAME,
        CELLULAR_PASSWORD,
        CELLULAR_ACCESSPOINT,
        CELLULAR_DOMAIN,
        CELLULAR_PROTOCOL,
        CELLULAR_ROAMING_PROTOCOL,
        CELLULAR_TYPE,

        /// <summary>
        /// TE_SESSION_NUM through TE_CURRENT_LAN_INDEX take 0x08000001 to 0x08000003.
        /// </summary>
        TE_SESSION_NUM                                  = 0x08000001,
        TE_SETTING_VERSION, 
        TE_CURRENT_LAN_INDEX,
        /// <summary>
        /// TE_SHORTCUT_P1 is pinned to 0x08000005, so no member takes 0x08000004. The six shortcut
        /// keys run from 0x08000005 to TE_SHORTCUT_CTRL_P2 at 0x0800000A.
        /// </summary>
        TE_SHORTCUT_P1                                  = 0x08000005,
        TE_SHORTCUT_P2,
        TE_SHORTCUT_SHIFT_P1,
        TE_SHORTCUT_SHIFT_P2,
        TE_SHORTCUT_CTRL_P1,
        TE_SHORTCUT_CTRL_P2,
        //Above are for Terminal Emulator

        TE_SENDSTRINGONCONNECT                          = 0x08010001,
        TE_ANSWERBACK,
        TE_ISTN,
        TE_TERMNAME,
        TE_TERMNAMETN,
        TE_FONTCOLOR,
        TE_FONTBGCOLOR,
        TE_TELNETPORT,
        TE_LOCALNAME,
        TE_HOSTIPORNAME,
        TE_REPACECHAR,
        TE_PROTECTORPASSWORD,
        TE_WINDOWSTITLE,
        TE_PASSPROMPT,
        TE_NAMEPROMPT,
        TE_LOGINPASSWORD,
        TE_LOGINNAME,
        TE_BSCANCONTROL,
        TE_IS_SCREEN_PANNING,
        TE_ISSELECTED,
        TE_ISSHOWBATTERYALERT,
        TE_ISSHOWNAVIGATIONBARONFULL,
        TE_ISSHOWSESSION,
        TE_ISSHOWSESSIONSTATUS,
        TE_ISSHOWTASKBARONFULLSCREEN,      
        TE_ISSHOWBATTERYITEM,        
        TE_ISSHOWWIFIITEM,
        TE_ISSHOWWIFIALERT,
        TE_ISUPDATEBATTERY,        
        TE_ISUPDATEWIFI,
        TE_LINEBUFFER,
        TE_ISSAVELOG,
        TE_NCHARSET,
        TE_NCURSORLOCKCOL,
        TE_NCURSORLOCKROW,        
        TE_CURSORTYPE,
        TE_ERRORROWINDEX,
        TE_NFONT_HEIGHT,        
        TE_NFONT_WIDTH,
        TE_NFONTTYPE,
        TE_BATTERYALERTCBVALUE,        
        TE_UPDATEWIFICBVALUE,
        TE_WIFIALERTCBVALUE,
        TE_UPDATEBATTERYCBVALUE,
        TE_BNETKEEPALIVE,
        TE_ISPROTECTSCREENORIENTATION,        
        TE_ISENABLEPROTECT,
        TE_ISSHOWSIPESC,
        TE_ISHWEXIT,
        TE_ISCONTROLFEEDBACKBYCMD,        
        TE_BISDETECTOUTRANGE,
        TE_BCURSORVISIBLE,
        TE_BCURSORLOCKED,
        TE_BCURSORCENTER,
        TE_BCURSORTRACKING,
        TE_ISAUTOPOPSIPONCONN,
        TE_ISAUTOFULLSCREEN,
        TE_ISSHOWMACRO,        
        TE_LOCALNAMETYPE,
        TE_CCHECKFIELDLENGTH,
        TE_TELANGUAGE,
        TE_BUPPERCASE,        
        TE_BDATAUNCONVERT,
        TE_TERMLOGIN,
        TE_BIBMAUTORESET,        
        TE_BECHO,
        TE_BAUTOSIGNON,
        TE_BAUTOCONNECT,
        TE_ISPUPUPERRORDIALOG,
        TE_ISPROTECTSETTINGS,        
        TE_ISPROTECTEXIT,
        /// <summary>
        /// TE_ISPROTECTEXITFULLSCREEN keeps the next low index, 0x48, after TE_ISPROTECTEXIT at
        /// 0x08010047, but its high word moves to 0x0809. It and the 33 members after it therefore
        /// run from 0x08090048 to TN_IS_SCREEN_SCALE at 0x08090069. That is the same 0x0809 range
        /// as the SSH block below, which uses 0x08090001 to 0x08090019. Values added to either
        /// block must stay clear of the other block's span.
        /// </summary>
        TE_ISPROTECTEXITFULLSCREEN                      = 0x08090048,
        TE_WIFIALERTCBINDEX,        
        TE_BATTERYALERTCBINDEX,
        TE_UPDATEBATTERYCBINDEX,
        TE_UPDATEWIFICBINDEX,
        TE_VT_VOLUMEUPESC,        
        TE_ISCLEARINGFIELDBEFOREINPUTTINGSCANDATA,
        TE_OVERRIDESERVERCOLOR,
        TE_LINE_SPACING,
        TE_LOGIN_COMMAND,
        TE_COMMAND_PROMPT,
        TE_FLOATING_ACTION,
        TE_KBD_TYPE,
        TE_KBD_TRANSLUCENT,
        TE_KBD_FEEDBACK_VIBRATION,
        TE_KBD_PREVIEW_POPUP,
        TE_KBD_LAYOUT,
        TE_CONNECT_TIMEOUT,
        TE_SESSION_NAME,
        TE_CURSOR_COLOR,
        TE_OVERRIDE_AUTO_ENTER,
        TE_SCREEN_ORIENTATION,
        TE_FLOATING_OPACITY,
        TE_SKIP_APP_MODE,
        /// <summary>
        /// The TN_CUSTOM colour entries continue the same run despite their different prefix.
        /// TN_CUSTOM_CLEAR_ALL is 0x08090060 and TN_CUSTOM_WHITE is 0x08090068.
        /// </summary>
        TN_CUSTOM_CLEAR_ALL,
        TN_CUSTOM_BLACK,
        TN_CUSTOM_RED,
        TN_CUSTOM_GREEN,
        TN_CUSTOM_YELLOW,
        TN_CUSTOM_BLUE,
        TN_CUSTOM_MAGENTA,
        TN_CUSTOM_CYAN,
        TN_CUSTOM_WHITE,
        TN_IS_SCREEN_SCALE,

        // emulation type#2   - Common parameters for Work flow
        TE_CMDSCANNERSOUNDPATH                          = 0x08020001,   // for DCP 
        TE_ERRORFEEDBACKESC,
        TE_ERRORFEEDBACKTEXT,
        TE_ERRORFEEDBACKSOUNDPATH,
        TE_SCANNERENABLEESC,
        TE_SCANNERDISABLEESC,
        TE_GOODFEEDBACKESC,
        TE_GOODFEEDBACKTEXT,
        TE_GOODFEEDBACKSOUNDPATH,
        TE_GOODFEEDVIBRATIONTIME,
        TE_GOODFEEDBACKTYPE,
        TE_ERRORFEEDVIBRATIONTIME, 
        TE_ERRORFEEDBACKTYPE,
        TE_CMDSCANNERVIBRATIONTIME,
        TE_ISENABLESCANNERBYESCCMD,
        TE_USEGOODFEEDBACKSOUND,
        TE_USEERRFEEDBACKSOUND,    
        TE_USESCANNERSOUNDFILE,
        TE_ERRORFEEDBACKSOUNDINDEX,
        TE_GOODFEEDBACKSOUNDINDEX,
        TE_SCANNERSOUNDINDEX,

        /// <summary>
        /// TN5250 key mappings start at 0x08030001. PF1 is the 32nd entry, at 0x08030020, and PF24
        /// ends the block at 0x08030037.
        /// </summary>
        TE_TN5250_ATTENTION                             = 0x08030001,
        TE_TN5250_BACKSPACE,
        TE_TN5250_PREVIOUS,
        TE_TN5250_CLEAR,
        TE_TN5250_CLEAR_EOF,
        TE_TN5250_DELETE,
        TE_TN5250_DUPLICATE,
        TE_TN5250_ENTER,
        TE_TN5250_ERASEINPUT,
        TE_TN5250_BEGIN,
        TE_TN5250_END,
        TE_TN5250_PRINT,
        TE_TN5250_FIELD_EXIT,
        TE_TN5250_FIELD_ADD,
        TE_TN5250_FIELD_SUBTRACT,
        TE_TN5250_FIELDMARK,
        TE_TN5250_LAST,
        TE_TN5250_HELP,
        TE_TN5250_HOME,
        TE_TN5250_INSERT,
        TE_TN5250_NEWLINE,
        TE_TN5250_RESET,
        TE_TN5250_ROLL_UP,
        TE_TN5250_ROLL_DOWN,
        TE_TN5250_SYSTEM_REQUEST,
        TE_TN5250_NEXT,
        TE_TN5250_LEFT_ARROW,
        TE_TN5250_RIGHT_ARROW,
        TE_TN5250_UP_ARROW,
        TE_TN5250_DOWN_ARROW,
        TE_TN5250_RECORD,
        TE_TN5250_PF1,
        TE_TN5250_PF2,
        TE_TN5250_PF3,
        TE_TN5250_PF4,
        TE_TN5250_PF5,
        TE_TN5250_PF6,
        TE_TN5250_PF7,
        TE_TN5250_PF8,
        TE_TN5250_PF9,
        TE_TN5250_PF10,
        TE_TN5250_PF11,
        TE_TN5250_PF12,
        TE_TN5250_PF13,
        TE_TN5250_PF14,
        TE_TN5250_PF15,
        TE_TN5250_PF16,
        TE_TN5250_PF17,
        TE_TN5250_PF18,
        TE_TN5250_PF19,
        TE_TN5250_PF20,
        TE_TN5250_PF21,
        TE_TN5250_PF22,
        TE_TN5250_PF23,
        TE_TN5250_PF24,

        /// <summary>
        /// TN3270 key mappings use 0x0804, with PF1 at 0x0804001D and PF24 at 0x08040034. This list
        /// differs from the TN5250 one: it adds BACK_TAB and PA1 to PA3 and has no PRINT or
        /// FIELD_EXIT. A shared key name therefore need not share a low byte across the two blocks.
        /// ENTER lands on 0x08 in both, while PF1 is 0x20 in one and 0x1D in the other.
        /// </summary>
        TE_TN3270_ATTENTION                             = 0x08040001,
        TE_TN3270_BACKSPACE,
        TE_TN3270_BACK_TAB,
        TE_TN3270_CLEAR,
        TE_TN3270_CLEAR_EOF,
        TE_TN3270_DELETE,
        TE_TN3270_DUPLICATE,
        TE_TN3270_ENTER,
        TE_TN3270_ERASE_INPUT,
        TE_TN3270_BEGIN,
        TE_TN3270_END,
        TE_TN3270_FIELD_MARK,
        TE_TN3270_LAST,
        TE_TN3270_HOME,
        TE_TN3270_INSERT,
        TE_TN3270_NEWLINE,
        TE_TN3270_RESET,
        TE_TN3270_ROLL_UP,
        TE_TN3270_ROLL_DOWN,
        TE_TN3270_SYSTEM_REQUEST,
        TE_TN3270_NEXT,
        TE_TN3270_LEFT_ARROW,
        TE_TN3270_RIGHT_ARROW,
        TE_TN3270_UP_ARROW,
        TE_TN3270_DOWN_ARROW,
        TE_TN3270_PA1,
        TE_TN3270_PA2,
        TE_TN3270_PA3,
        TE_TN3270_PF1,
        TE_TN3270_PF2,
        TE_TN3270_PF3,
        TE_TN3270_PF4,
        TE_TN3270_PF5,
        TE_TN3270_PF6,
        TE_TN3270_PF7,
        TE_TN3270_PF8,
        TE_TN3270_PF9,
        TE_TN3270_PF10,
        TE_TN3270_PF11,
        TE_TN3270_PF12,
        TE_TN3270_PF13,
        TE_TN3270_PF14,
        TE_TN3270_PF15,
        TE_TN3270_PF16,
        TE_TN3270_PF17,
        TE_TN3270_PF18,
        TE_TN3270_PF19,
        TE_TN3270_PF20,
        TE_TN3270_PF21,
        TE_TN3270_PF22,
        TE_TN3270_PF23,
        TE_TN3270_PF24,

        /// <summary>
        /// VT100 keys run from 0x08050001 to F5 at 0x08050017. The VT220 block below repeats the
        /// same first 23 names in the same order, so ENTER through F5 have equal low bytes in both
        /// (ESC is 0x09 and F5 is 0x17 in each). VT220 then adds F6 to F20, up to 0x08060026.
        /// </summary>
        TE_VT100_ENTER                                  = 0x08050001,
        TE_VT100_BACKSPACE,
        TE_VT100_DELETE,    
        TE_VT100_TAB,
        TE_VT100_LEFT,    
        TE_VT100_RIGHT,
        TE_VT100_UP_ARROW,
        TE_VT100_DOWN_ARROW,
        TE_VT100_ESC,
        TE_VT100_LINE_FEED,
        TE_VT100_FIND,
        TE_VT100_SELECT,
        TE_VT100_INSERT,
        TE_VT100_REMOVE,
        TE_VT100_PREVIOUS,
        TE_VT100_NEXT,
        TE_VT100_HOME,
        TE_VT100_END,
        TE_VT100_F1,
        TE_VT100_F2,
        TE_VT100_F3,
        TE_VT100_F4,
        TE_VT100_F5,

        /// <summary>
        /// VT220 key mappings use 0x0806, with 38 entries from 0x08060001 to TE_VT220_F20 at
        /// 0x08060026.
        /// </summary>
        TE_VT220_ENTER                                  = 0x08060001,
        TE_VT220_BACKSPACE,    
        TE_VT220_DELETE,
        TE_VT220_TAB,
        TE_VT220_LEFT,
        TE_VT220_RIGHT,
        TE_VT220_UP_ARROW,
        TE_VT220_DOWN_ARROW,
        TE_VT220_ESC,
        TE_VT220_LINE_FEED,
        TE_VT220_FIND,
        TE_VT220_SELECT,
        TE_VT220_INSERT,
        TE_VT220_REMOVE,
        TE_VT220_PREVIOUS,
        TE_VT220_NEXT,
        TE_VT220_HOME,
        TE_VT220_END,
        TE_VT220_F1,
        TE_VT220_F2,
        TE_VT220_F3,
        TE_VT220_F4,
        TE_VT220_F5,
        TE_VT220_F6,
        TE_VT220_F7,
        TE_VT220_F8,
        TE_VT220_F9,
        TE_VT220_F10,
        TE_VT220_F11,
        TE_VT220_F12,
        TE_VT220_F13,
        TE_VT220_F14,
        TE_VT220_F15,
        TE_VT220_F16,
        TE_VT220_F17,
        TE_VT220_F18,
        TE_VT220_F19,
        TE_VT220_F20,

        /// <summary>
        /// The server variants reuse the VT100 and VT220 layouts under 0x0807 and 0x0808.
        /// TE_VT100SERVER_ESC is 0x08070009, just as TE_VT100_ESC is 0x08050009. This block ends at
        /// 0x08070017.
        /// </summary>
        TE_VT100SERVER_ENTER                            = 0x08070001,
        TE_VT100SERVER_BACKSPACE,
        TE_VT100SERVER_DELETE,    
        TE_VT100SERVER_TAB,
        TE_VT100SERVER_LEFT,    
        TE_VT100SERVER_RIGHT,
        TE_VT100SERVER_UP_ARROW,
        TE_VT100SERVER_DOWN_ARROW,
        TE_VT100SERVER_ESC,
        TE_VT100SERVER_LINE_FEED,
        TE_VT100SERVER_FIND,
        TE_VT100SERVER_SELECT,
        TE_VT100SERVER_INSERT,
        TE_VT100SERVER_REMOVE,
        TE_VT100SERVER_PREVIOUS,
        TE_VT100SERVER_NEXT,
        TE_VT100SERVER_HOME,
        TE_VT100SERVER_END,
        TE_VT100SERVER_F1,
        TE_VT100SERVER_F2,
        TE_VT100SERVER_F3,
        TE_VT100SERVER_F4,
        TE_VT100SERVER_F5,

        /// <summary>
        /// The VT220 server keys mirror the VT220 list, running from 0x08080001 to
        /// TE_VT220SERVER_F20 at 0x08080026.
        /// </summary>
        TE_VT220SERVER_ENTER                            = 0x08080001,
        TE_VT220SERVER_BACKSPACE,
        TE_VT220SERVER_DELETE,
        TE_VT220SERVER_TAB,
        TE_VT220SERVER_LEFT,
        TE_VT220SERVER_RIGHT,
        TE_VT220SERVER_UP_ARROW,
        TE_VT220SERVER_DOWN_ARROW,
        TE_VT220SERVER_ESC,
        TE_VT220SERVER_LINE_FEED,
        TE_VT220SERVER_FIND,
        TE_VT220SERVER_SELECT,
        TE_VT220SERVER_INSERT,
        TE_VT220SERVER_REMOVE,
        TE_VT220SERVER_PREVIOUS,
        TE_VT220SERVER_NEXT,
        TE_VT220SERVER_HOME,
        TE_VT220SERVER_END,
        TE_VT220SERVER_F1,
        TE_VT220SERVER_F2,
        TE_VT220SERVER_F3,
        TE_VT220SERVER_F4,
        TE_VT220SERVER_F5,
        TE_VT220SERVER_F6,
        TE_VT220SERVER_F7,
        TE_VT220SERVER_F8,
        TE_VT220SERVER_F9,
        TE_VT220SERVER_F10,
        TE_VT220SERVER_F11,
        TE_VT220SERVER_F12,
        TE_VT220SERVER_F13,
        TE_VT220SERVER_F14,
        TE_VT220SERVER_F15,
        TE_VT220SERVER_F16,
        TE_VT220SERVER_F17,
        TE_VT220SERVER_F18,
        TE_VT220SERVER_F19,
        TE_VT220SERVER_F20,
        
        /// <summary>
        /// SSH connection keys run from 0x08090001 to TE_SSH_PROXYHOST at 0x0809000E.
        /// </summary>
        TE_SSH                                          = 0x08090001,              
        TE_ISSAVESSHLOG,             
        TE_AUTHTYPE, 
        TE_SSHNAME,  
        TE_SSHPASSWORD,
        TE_SSHKEYPATH,
        TE_SSH_SERVERTTY,
        TE_SSH_SERVERENV,
        TE_SSH_SERVERCOMMAND,
        TE_SSH_PROXYUSER, 
        TE_SSH_PROXYTYPE,
        TE_SSH_PROXYPORT,
        TE_SSH_PROXYPASSWORD,
        TE_SSH_PROXYHOST,

        /// <summary>
        /// TE_SSH_REKEY1G is pinned to 0x08090010, so no member takes 0x0809000F. The SSH options
        /// end at TE_SSH_TLS, 0x08090019, well below the session entries that start at 0x08090048.
        /// </summary>
        TE_SSH_REKEY1G                                  = 0x08090010,
        TE_SSH_REKEY60MIN,
        TE_SSH_NOHOSTSHELL,
        TE_SSH_NOPSEUDOTER,
        TE_SSH_TCPNODELAY,
        TE_SSH_IDLE_TIMEOUT,
        TE_SSH_READ_TIMEOUT,
        TE_SSH_DNS1,
        TE_SSH_DNS2,
        TE_SSH_TLS,

        /// <summary>
        /// APPLOCK_LIST_NUM is 0x09000000. The per-app fields after it take 0x09000001
        /// (APPLOCK_SZ_PACKAGENAME) to 0x09000009 (APPLOCK_IS_CLEAR_CACHE).
        /// </summary>
        APPLOCK_LIST_NUM                                = 0x09000000,
        APPLOCK_SZ_PACKAGENAME,
        APPLOCK_SZ_LABEL,
        APPLOCK_SZ_NAME,
        APPLOCK_IS_AUTOSTART,
        APPLOCK_IS_WHITELIST,
        APPLOCK_IS_LOCKTASK,
        APPLOCK_IS_HIDE,
        APPLOCK_SHORTCUT_INTENT,
        APPLOCK_IS_CLEAR_CACHE,

        /// <summary>
        /// Status bar and notification keys take 0x09010001 to 0x09010004.
        /// </summary>
        APPLOCK_IS_SHOWBAR                              = 0x09010001,
        APPLOCK_IS_ENABLEBAR,
        APPLOCK_IS_HEADSUP,
        APPLOCK_IS_FILTERNOTIFICATION,

        /// <summary>
        /// Wallpaper keys take 0x09020001 to APPLOCK_IS_USESYSTEMWALLPAPER at 0x09020005.
        /// </summary>
        APPLOCK_SZ_PORTRAIT_WALLPPPATH                  = 0x09020001,
        APPLOCK_SZ_PORTRAIT_PC_PATH,
        APPLOCK_SZ_LANDSCAPE_WALLPPPATH,
        APPLOCK_SZ_LANDSCAPE_PC_PATH,
        APPLOCK_IS_USESYSTEMWALLPAPER,

        /// <summary>
        /// Logo and home-screen keys run from 0x09030001 to APPLOCK_AIRPLANEMODE_SWITCH at
        /// 0x0903000B. The clock widget keys are pinned from 0x09030010, so 0x0903000C to
        /// 0x0903000F are free. This block can gain four entries before it would reach the clock
        /// values.
        /// </summary>
        APPLOCK_IS_SHOWLOGO                             = 0x09030001,
        APPLOCK_SZ_PORTRAIT_IMAGEPATH,
        APPLOCK_SZ_PORTRAIT_LOGO_PC_PATH,
        APPLOCK_SZ_LANDSCAPE_IMAGEPATH,
        APPLOCK_SZ_LANDSCAPE_LOGO_PC_PATH,
        APPLOCK_N_IMAGEHEIGHT,
        APPLOCK_HOME_TITLE_OPTION,
        APPLOCK_HOME_TITLE,
        APPLOCK_WIFI_SWITCH,
        APPLOCK_BT_SWITCH,
        APPLOCK_AIRPLANEMODE_SWITCH,

        APPLOCK_CLOCK_WIDGET_ENABLE                     = 0x09030010,
        APPLOCK_CLOCK_TEXT_SIZE,
        APPLOCK_SHOW_DATE,
        APPLOCK_ENABLE_24H,

        /// <summary>
        /// Password and admin keys take 0x09040001 to APPLOCK_ADMIN_TIMEOUT at 0x09040004.
        /// </summary>
        APPLOCK_SZ_PASSWORD                             = 0x09040001,
        APPLOCK_IS_SHOWPASSWORD,
        APPLOCK_IS_MONITORINSTALL,
        APPLOCK_ADMIN_TIMEOUT,

        /// <summary>
        /// USB keys take 0x09050001 to 0x09050003. The two single keys below hold 0x09060001 and
        /// 0x09070001.
        /// </summary>
        APPLOCK_USB_ALLOWED                             = 0x09050001,
        APPLOCK_USB_DEBUG,
        APPLOCK_USB_DEBUG_USERMODE,

        APPLOCK_APPPACKAGENAME                          = 0x09060001,

        APPLOCK_APPLOCK_HIDEICON                        = 0x09070001,

        /// <summary>
        /// APPLOCK_BLACKLIST_NUM is 0x09080000, with APPLOCK_BLACKLIST_MODE at 0x09080001 and
        /// APPLOCK_BLACKLIST_SITE at 0x09080002.
        /// </summary>
        APPLOCK_BLACKLIST_NUM                           = 0x09080000,
        APPLOCK_BLACKLIST_MODE,
        APPLOCK_BLACKLIST_SITE,

        /// <summary>
        /// The allow-package rule count is 0x09090000 and its rule entry is 0x09090001.
        /// </summary>
        APPLOCK_LIST_ALLOWPKGRULE_NUM                   = 0x09090000,
        APPLOCK_LIST_ALLOWPKGRULE,

        /// <summary>
        /// The third byte splits sub-range 0x0A further. Appearance keys use 0x090A0001 and
        /// 0x090A0002, and the forwarding keys below use 0x090A0101 to 0x090A0103.
        /// </summary>
        APPLOCK_TEXT_COLOR                              = 0x090A0001,
        APPLOCK_COLUMN_NUM,

        APPLOCK_FORWARDING_ENABLE                       = 0x090A0101,
        APPLOCK_FORWARDING_LAUNCHPKG,
        APPLOCK_FORWARDING_CHROMEMODE,

        /// <summary>
        /// APPLOCK_AUTOSTARTDELAY holds 0x090B0001 alone. The unlock and bar keys below take
        /// 0x090C0001 to APPLOCK_UNLOCK_HANDLE_EDGE at 0x090C0006.
        /// </summary>
        APPLOCK_AUTOSTARTDELAY                          = 0x090B0001,

        APPLOCK_HAS_STATUSBAR                           = 0x090C0001,
        APPLOCK_HAS_NOTIFICATION,
        APPLOCK_HAS_POWERMENU,
        APPLOCK_KEY_UNLOCK,
        APPLOCK_SIDE_SWIPE_UNLOCK,
        APPLOCK_UNLOCK_HANDLE_EDGE,

        /// <summary>
        /// System keys are 39 entries in one run, from 0x0A000001 to SYSTEM_TOUCH_MODE_PROTECTOR at
        /// 0x0A000027. The run has no explicit value after its start, so a line inserted anywhere
        /// but the end changes the value of every line after it.
        /// </summary>
        SYSTEM_LOCALEID                                 = 0x0A000001,
        SYSTEM_TIMEZONEID,
        SYSTEM_SYNCTYPE,
        SYSTEM_TIMESYNC,
        SYSTEM_HOURFORMAT,
        SYSTEM_SYNCVALUE,
        SYSTEM_NTP_SERVER,
        SYSTEM_SCREENDENSITY,
        SYSTEM_WALLPAPER_UPDATE,
        SYSTEM_WALLPAPER_PATH,
        SYSTEM_WALLPAPER_PC_PATH,
        SYSTEM_BRIGHTNESS_LEVEL,
        SYSTEM_BRIGHTNESS_ADAPTIVE,
        SYSTEM_SLEEP_TIME,
        SYSTEM_FONTSIZE,
        SYSTEM_AUTO_ROTATE,
        SYSTEM_LOCATION_MODE,
        SYSTEM_SECURITY_SCREENLOCK,
        SYSTEM_SECURITY_PASSWORD,
        SYSTEM_HOMELAUNCHER,
        SYSTEM_UNKNOWNSOURCE,
        SYSTEM_SPELLCHECKER_ENABLE,
        SYSTEM_BATTERYPROTECTION,
        SYSTEM_DISPLAYSIZE,
        SYSTEM_NOTIFICATION_LOCK,
        SYSTEM_SOUND_STREAM_ALARM,
        SYSTEM_SOUND_STREAM_MUSIC,
        SYSTEM_SOUND_STREAM_RING,
        SYSTEM_BATTERYPERCENTAGE,
        SYSTEM_VIRTUALKEYBOARD_ENABLE,
        SYSTEM_DEFAULT_ALARMSOUND,
        SYSTEM_DEFAULT_NOTIFICATIONSOUND,
        SYSTEM_PHONE_RINGTONE,
        SYSTEM_NTP_SERVER_UPDATE,
        SYSTEM_QUICKLY_OPEN_CAMERA,
        SYSTEM_TOUCH_MODE,
        SYSTEM_SOUND_STREAM_CALL,
        SYSTEM_SOUND_STREAM_NOTIFY,
        SYSTEM_TOUCH_MODE_PROTECTOR,

        /// <summary>
        /// Button base keys take 0x0B000001 to 0x0B000003, and the profile keys below take
        /// 0x0B010001 and 0x0B010002.
        /// </summary>
        BUTTON_KEYCODE                                  = 0x0B000001,
        BUTTON_KEYNAME,
        BUTTON_WAKEUP,

        BUTTON_PROFILE_NAME                             = 0x0B010001,
        BUTTON_PROFILE_ISACTIVE,

        /// <summary>
        /// Each key gets a sub-block 0x0B02KK01, with the key itself at ...01, its _ENABLE flag at
        /// ...02 and, for some keys, a _WAKEUP flag at ...03. KK counts from 0x01 for BUTTON_KEY_0
        /// to 0x6F for BUTTON_F11. For example, BUTTON_KEY_A is 0x0B020F01 and BUTTON_KEY_A_ENABLE
        /// is 0x0B020F02. Every key block opens with an explicit value, so adding or removing one
        /// key's lines shifts no other key.
        /// </summary>
        BUTTON_KEY_0                                    = 0x0B020101,
        BUTTON_KEY_0_ENABLE,
        BUTTON_KEY_1                                    = 0x0B020201,
        BUTTON_KEY_1_ENABLE,
        BUTTON_KEY_2                                    = 0x0B020301,
        BUTTON_KEY_2_ENABLE,
        BUTTON_KEY_3                                    = 0x0B020401,
        BUTTON_KEY_3_ENABLE,
        BUTTON_KEY_4                                    = 0x0B020501,
        BUTTON_KEY_4_ENABLE,
        BUTTON_KEY_5                                    = 0x0B020601,
        BUTTON_KEY_5_ENABLE,
        BUTTON_KEY_6                                    = 0x0B020701,
        BUTTON_KEY_6_ENABLE,
        BUTTON_KEY_7                                    = 0x0B020801,
        BUTTON_KEY_7_ENABLE,
        BUTTON_KEY_8                                    = 0x0B020901,
        BUTTON_KEY_8_ENABLE,
        BUTTON_KEY_9                                    = 0x0B020A01,
        BUTTON_KEY_9_ENABLE,
        BUTTON_DPAD_UP                                  = 0x0B020B01,
        BUTTON_DPAD_UP_ENABLE,
        BUTTON_DPAD_DOWN                                = 0x0B020C01,
        BUTTON_DPAD_DOWN_ENABLE,
        BUTTON_DPAD_LEFT                                = 0x0B020D01,
        BUTTON_DPAD_LEFT_ENABLE,
        BUTTON_DPAD_RIGHT                               = 0x0B020E01,
        BUTTON_DPAD_RIGHT_ENABLE,
        BUTTON_KEY_A                                    = 0x0B020F01,
        BUTTON_KEY_A_ENABLE,
        BUTTON_KEY_B                                    = 0x0B021001,
        BUTTON_KEY_B_ENABLE,
        BUTTON_KEY_C                                    = 0x0B021101,
        BUTTON_KEY_C_ENABLE,
        BUTTON_KEY_D                                    = 0x0B021201,
        BUTTON_KEY_D_ENABLE,
        BUTTON_KEY_E                                    = 0x0B021301,
        BUTTON_KEY_E_ENABLE,
        BUTTON_KEY_F                                    = 0x0B021401,
        BUTTON_KEY_F_ENABLE,
        BUTTON_KEY_G                                    = 0x0B021501,
        BUTTON_KEY_G_ENABLE,
        BUTTON_KEY_H                                    = 0x0B021601,
        BUTTON_KEY_H_ENABLE,
        BUTTON_KEY_I                                    = 0x0B021701,
        BUTTON_KEY_I_ENABLE,
        BUTTON_KEY_J                                    = 0x0B021801,
        BUTTON_KEY_J_ENABLE,
        BUTTON_KEY_K                                    = 0x0B021901,
        BUTTON_KEY_K_ENABLE,
        BUTTON_KEY_L                                    = 0x0B021A01,
        BUTTON_KEY_L_ENABLE,
        BUTTON_KEY_M                                    = 0x0B021B01,
        BUTTON_KEY_M_ENABLE,
        BUTTON_KEY_N                                    = 0x0B021C01,
        BUTTON_KEY_N_ENABLE,
        BUTTON_KEY_O                                    = 0x0B021D01,
        BUTTON_KEY_O_ENABLE,
        BUTTON_KEY_P                                    = 0x0B021E01,
        BUTTON_KEY_P_ENABLE,
        BUTTON_KEY_Q                                    = 0x0B021F01,
        BUTTON_KEY_Q_ENABLE,
        BUTTON_KEY_R                                    = 0x0B022001,
        BUTTON_KEY_R_ENABLE,
        BUTTON_KEY_S                                    = 0x0B022101,
        BUTTON_KEY_S_ENABLE,
        BUTTON_KEY_T                                    = 0x0B022201,
        BUTTON_KEY_T_ENABLE,
        BUTTON_KEY_U                                    = 0x0B022301,
        BUTTON_KEY_U_ENABLE,
        BUTTON_KEY_V                                    = 0x0B022401,
        BUTTON_KEY_V_ENABLE,
        BUTTON_KEY_W                                    = 0x0B022501,
        BUTTON_KEY_W_ENABLE,
        BUTTON_KEY_X                                    = 0x0B022601,
        BUTTON_KEY_X_ENABLE,
        BUTTON_KEY_Y                                    = 0x0B022701,
        BUTTON_KEY_Y_ENABLE,
        BUTTON_KEY_Z                                    = 0x0B022801,
        BUTTON_KEY_Z_ENABLE,
        BUTTON_COMMA                                    = 0x0B022901,
        BUTTON_COMMA_ENABLE,
        BUTTON_PERIOD                                   = 0x0B022A01,
        BUTTON_PERIOD_ENABLE,
        BUTTON_SPACE                                    = 0x0B022B01,
        BUTTON_SPACE_ENABLE,
        BUTTON_ENTER                                    = 0x0B022C01,
        BUTTON_ENTER_ENABLE,
        BUTTON_BACKSPACE                                = 0x0B022D01,
        BUTTON_BACKSPACE_ENABLE,
        BUTTON_ESC                                      = 0x0B022E01,
        BUTTON_ESC_ENABLE,

        BUTTON_F1                                       = 0x0B022F01,
        BUTTON_F1_ENABLE,
        BUTTON_F2                                       = 0x0B023001,
        BUTTON_F2_ENABLE,
        BUTTON_F3                                       = 0x0B023101,
        BUTTON_F3_ENABLE,
        BUTTON_F4                                       = 0x0B023201,
        BUTTON_F4_ENABLE,
        BUTTON_F5                                       = 0x0B023301,
        BUTTON_F5_ENABLE,
        BUTTON_F6                                       = 0x0B023401,
        BUTTON_F6_ENABLE,
        BUTTON_F7                                       = 0x0B023501,
        BUTTON_F7_ENABLE,
        BUTTON_F8                                       = 0x0B023601,
        BUTTON_F8_ENABLE,
        BUTTON_F9                                       = 0x0B023701,
        BUTTON_F9_ENABLE,
        BUTTON_F10                                      = 0x0B023801,
        BUTTON_F10_ENABLE,
        BUTTON_PROG_GREEN                               = 0x0B023901,
        BUTTON_PROG_GREEN_ENABLE,
        BUTTON_PROG_RED                                 = 0x0B023A01,
        BUTTON_PROG_RED_ENABLE,
        /// <summary>
        /// The scan key blocks carry a third entry, so BUTTON_SCAN_WAKEUP is 0x0B023B03. The left
        /// and right scan, volume, pistol and function-1 blocks follow the same three-entry
        /// pattern.
        /// </summary>
        BUTTON_SCAN                                     = 0x0B023B01,
        BUTTON_SCAN_ENABLE,
        BUTTON_SCAN_WAKEUP,
        BUTTON_LEFT_SCAN                                = 0x0B023C01,
        BUTTON_LEFT_SCAN_ENABLE,
        BUTTON_LEFT_SCAN_WAKEUP,
        BUTTON_RIGHT_SCAN                               = 0x0B023D01,
        BUTTON_RIGHT_SCAN_ENABLE,
        BUTTON_RIGHT_SCAN_WAKEUP,
        BUTTON_FN_KEY_1                                 = 0x0B023E01,
        BUTTON_FN_KEY_1_ENABLE,
        BUTTON_FN_KEY_2                                 = 0x0B023F01,
        BUTTON_FN_KEY_2_ENABLE,
        BUTTON_FN_KEY_3                                 = 0x0B024001,
        BUTTON_FN_KEY_3_ENABLE,
        BUTTON_FN_KEY_4                                 = 0x0B024101,
        BUTTON_FN_KEY_4_ENABLE,
        BUTTON_FN_KEY_5                                 = 0x0B024201,
        BUTTON_FN_KEY_5_ENABLE,
        BUTTON_FN_KEY_6                                 = 0x0B024301,
        BUTTON_FN_KEY_6_ENABLE,
        BUTTON_FN_KEY_7                                 = 0x0B024401,
        BUTTON_FN_KEY_7_ENABLE,
        BUTTON_FN_KEY_8                                 = 0x0B024501,
        BUTTON_FN_KEY_8_ENABLE,
        BUTTON_FN_KEY_9                                 = 0x0B024601,
        BUTTON_FN_KEY_9_ENABLE,
        BUTTON_FN_DPAD_UP                               = 0x0B024701,
        BUTTON_FN_DPAD_UP_ENABLE,
        BUTTON_FN_DPAD_DOWN                             = 0x0B024801,
        BUTTON_FN_DPAD_DOWN_ENABLE,
        BUTTON_FN_DPAD_LEFT                             = 0x0B024901,
        BUTTON_FN_DPAD_LEFT_ENABLE,
        BUTTON_FN_DPAD_RIGHT                            = 0x0B024A01,
        BUTTON_FN_DPAD_RIGHT_ENABLE,
        BUTTON_FN_ENTER                                 = 0x0B024B01,
        BUTTON_FN_ENTER_ENABLE,
        BUTTON_FN_BACKSPACE                             = 0x0B024C01,
        BUTTON_FN_BACKSPACE_ENABLE,
        BUTTON_FN_ESC                                   = 0x0B024D01,
        BUTTON_FN_ESC_ENABLE,
        BUTTON_FN_SPACE                                 = 0x0B024E01,
        BUTTON_FN_SPACE_ENABLE,
        BUTTON_FN_PROG_GREEN                            = 0x0B024F01,
        BUTTON_FN_PROG_GREEN_ENABLE,
        BUTTON_FN_PROG_RED                              = 0x0B025001,
        BUTTON_FN_PROG_RED_ENABLE,
        BUTTON_FN_F1                                    = 0x0B025101,
        BUTTON_FN_F1_ENABLE,
        BUTTON_FN_F2                                    = 0x0B025201,
        BUTTON_FN_F2_ENABLE,
        BUTTON_FN_F3                                    = 0x0B025301,
        BUTTON_FN_F3_ENABLE,
        BUTTON_FN_F4                                    = 0x0B025401,
        BUTTON_FN_F4_ENABLE,
        /// <summary>
        /// BUTTON_FN_F4 at KK 0x54 is followed by BUTTON_FN_F6 at 0x55. BUTTON_FN_F5 and
        /// BUTTON_FN_F8 appear later, at 0x0B030101 and 0x0B030201, so KK order does not follow the
        /// F-key numbering.
        /// </summary>
        BUTTON_FN_F6                                    = 0x0B025501,
        BUTTON_FN_F6_ENABLE,
        BUTTON_FN_F7                                    = 0x0B025601,
        BUTTON_FN_F7_ENABLE,
        BUTTON_FN_F9                                    = 0x0B025701,
        BUTTON_FN_F9_ENABLE,
        BUTTON_FN_F10                                   = 0x0B025801,
        BUTTON_FN_F10_ENABLE,
        BUTTON_HOME                                     = 0x0B025901,
        BUTTON_HOME_ENABLE,
        BUTTON_BACK                                     = 0x0B025A01,
        BUTTON_BACK_ENABLE,
        BUTTON_VOLUME_UP                                = 0x0B025B01,
        BUTTON_VOLUME_UP_ENABLE,
        BUTTON_VOLUME_UP_WAKEUP,
        BUTTON_VOLUME_DOWN                              = 0x0B025C01,
        BUTTON_VOLUME_DOWN_ENABLE,
        BUTTON_VOLUME_DOWN_WAKEUP,
        BUTTON_TAB                                      = 0x0B025D01,
        BUTTON_TAB_ENABLE,
        BUTTON_MINUS                                    = 0x0B025E01,
        BUTTON_MINUS_ENABLE,
        BUTTON_PROG1                                    = 0x0B025F01,
        BUTTON_PROG1_ENABLE,
        BUTTON_PROG2                                    = 0x0B026001,
        BUTTON_PROG2_ENABLE,
        BUTTON_FN_KEY_0                                 = 0x0B026101,
        BUTTON_FN_KEY_0_ENABLE,
        BUTTON_FN_MINUS                                 = 0x0B026201,
        BUTTON_FN_MINUS_ENABLE,
        BUTTON_FN_PERIOD                                = 0x0B026301,
        BUTTON_FN_PERIOD_ENABLE,
        BUTTON_FN_BACK                                  = 0x0B026401,
        BUTTON_FN_BACK_ENABLE,
        BUTTON_FN_PROG1                                 = 0x0B026501,
        BUTTON_FN_PROG1_ENABLE,
        BUTTON_FN_PROG2                                 = 0x0B026601,
        BUTTON_FN_PROG2_ENABLE,
        BUTTON_SOFT_BACK                                = 0x0B026701,
        BUTTON_SOFT_BACK_ENABLE,
        BUTTON_SOFT_HOME                                = 0x0B026801,
        BUTTON_SOFT_HOME_ENABLE,
        BUTTON_SOFT_APP_SWITCH                          = 0x0B026901,
        BUTTON_SOFT_APP_SWITCH_ENABLE,
        BUTTON_SOFT_SHIFT_BACKSPACE                     = 0x0B026A01,
        BUTTON_SOFT_SHIFT_BACKSPACE_ENABLE,
        BUTTON_STAR                                     = 0x0B026B01,
        BUTTON_STAR_ENABLE,
        BUTTON_PISTOL                                   = 0x0B026C01,
        BUTTON_PISTOL_ENABLE,
        BUTTON_PISTOL_WAKEUP,
        BUTTON_FUNCTION1                                = 0x0B026D01,
        BUTTON_FUNCTION1_ENABLE,
        BUTTON_FUNCTION1_WAKEUP,
        BUTTON_SEARCH                                   = 0x0B026E01,
        BUTTON_SEARCH_ENABLE,
        BUTTON_F11                                      = 0x0B026F01,
        BUTTON_F11_ENABLE,
        /// <summary>
        /// BUTTON_F12 moves to third byte 0x03 with KK 0x00, giving 0x0B030001 and 0x0B030002. The
        /// keys after it continue KK from 0x01 (BUTTON_FN_F5) to 0x33 (BUTTON_RIGHT).
        /// </summary>
        BUTTON_F12                                      = 0x0B030001,
        BUTTON_F12_ENABLE,
        BUTTON_FN_F5                                    = 0x0B030101,
        BUTTON_FN_F5_ENABLE,
        BUTTON_FN_F8                                    = 0x0B030201,
        BUTTON_FN_F8_ENABLE,
        BUTTON_FN_F11                                   = 0x0B030301,
        BUTTON_FN_F11_ENABLE,
        BUTTON_FN_F12                                   = 0x0B030401,
        BUTTON_FN_F12_ENABLE,
        BUTTON_SHIFT_KEY1                               = 0x0B030501,
        BUTTON_SHIFT_KEY1_ENABLE,
        BUTTON_SHIFT_KEY2                               = 0x0B030601,
        BUTTON_SHIFT_KEY2_ENABLE,
        BUTTON_SHIFT_KEY3                               = 0x0B030701,
        BUTTON_SHIFT_KEY3_ENABLE,
        BUTTON_SHIFT_KEY4                               = 0x0B030801,
        BUTTON_SHIFT_KEY4_ENABLE,
        BUTTON_SHIFT_KEY5                               = 0x0B030901,
        BUTTON_SHIFT_KEY5_ENABLE,
        BUTTON_SHIFT_KEY6                               = 0x0B030A01,
        BUTTON_SHIFT_KEY6_ENABLE,
        BUTTON_SHIFT_KEY7                               = 0x0B030B01,
        BUTTON_SHIFT_KEY7_ENABLE,
        BUTTON_SHIFT_KEY8                               = 0x0B030C01,
        BUTTON_SHIFT_KEY8_ENABLE,
        BUTTON_SHIFT_KEY9                               = 0x0B030D01,
        BUTTON_SHIFT_KEY9_ENABLE,
        BUTTON_SHIFT_KEY0                               = 0x0B030E01,
        BUTTON_SHIFT_KEY0_ENABLE,
        BUTTON_SHIFT_PERIOD                             = 0x0B030F01,
        BUTTON_SHIFT_PERIOD_ENABLE,
        BUTTON_ALPHA_KEYA                               = 0x0B031001,
        BUTTON_ALPHA_KEYA_ENABLE,
        BUTTON_ALPHA_KEYB                               = 0x0B031101,
        BUTTON_ALPHA_KEYB_ENABLE,
        BUTTON_ALPHA_KEYC                               = 0x0B031201,
        BUTTON_ALPHA_KEYC_ENABLE,
        BUTTON_ALPHA_KEYD                               = 0x0B031301,
        BUTTON_ALPHA_KEYD_ENABLE,
        BUTTON_ALPHA_KEYE                               = 0x0B031401,
        BUTTON_ALPHA_KEYE_ENABLE,
        BUTTON_ALPHA_KEYF                               = 0x0B031501,
        BUTTON_ALPHA_KEYF_ENABLE,
        BUTTON_ALPHA_KEYG                               = 0x0B031601,
        BUTTON_ALPHA_KEYG_ENABLE,
        BUTTON_ALPHA_KEYH                               = 0x0B031701,
        BUTTON_ALPHA_KEYH_ENABLE,
        BUTTON_ALPHA_KEYI                               = 0x0B031801,
        BUTTON_ALPHA_KEYI_ENABLE,
        BUTTON_ALPHA_KEYJ                               = 0x0B031901,
        BUTTON_ALPHA_KEYJ_ENABLE,
        BUTTON_ALPHA_KEYK                               = 0x0B031A01,
        BUTTON_ALPHA_KEYK_ENABLE,
        BUTTON_ALPHA_KEYL                               = 0x0B031B01,
        BUTTON_ALPHA_KEYL_ENABLE,
        BUTTON_ALPHA_KEYM                               = 0x0B031C01,
        BUTTON_ALPHA_KEYM_ENABLE,
        BUTTON_ALPHA_KEYN                               = 0x0B031D01,
        BUTTON_ALPHA_KEYN_ENABLE,
        BUTTON_ALPHA_KEYO                               = 0x0B031E01,
        BUTTON_ALPHA_KEYO_ENABLE,
        BUTTON_ALPHA_KEYP                               = 0x0B031F01,
        BUTTON_ALPHA_KEYP_ENABLE,
        BUTTON_ALPHA_KEYQ                               = 0x0B032001,
        BUTTON_ALPHA_KEYQ_ENABLE,
        BUTTON_ALPHA_KEYR                               = 0x0B032101,
        BUTTON_ALPHA_KEYR_ENABLE,
        BUTTON_ALPHA_KEYS                               = 0x0B032201,
        BUTTON_ALPHA_KEYS_ENABLE,
        BUTTON_ALPHA_KEYT                               = 0x0B032301,
        BUTTON_ALPHA_KEYT_ENABLE,
        BUTTON_ALPHA_KEYU                               = 0x0B032401,
        BUTTON_ALPHA_KEYU_ENABLE,
        BUTTON_ALPHA_KEYV                               = 0x0B032501,
        BUTTON_ALPHA_KEYV_ENABLE,
        BUTTON_ALPHA_KEYW                               = 0x0B032601,
        BUTTON_ALPHA_KEYW_ENABLE,
        BUTTON_ALPHA_KEYX                               = 0x0B032701,
        BUTTON_ALPHA_KEYX_ENABLE,
        BUTTON_ALPHA_KEYY                               = 0x0B032801,
        BUTTON_ALPHA_KEYY_ENABLE,
        BUTTON_ALPHA_KEYZ                               = 0x0B032901,
        BUTTON_ALPHA_KEYZ_ENABLE,
        BUTTON_SHIFT_STAR                               = 0x0B032A01,
        BUTTON_SHIFT_STAR_ENABLE,
        BUTTON_ALPHA_BACKSPACE                          = 0x0B032B01,
        BUTTON_ALPHA_BACKSPACE_ENABLE,
        BUTTON_FX                                       = 0x0B032C01,
        BUTTON_FX_ENABLE,
        BUTTON_FY                                       = 0x0B032D01,
        BUTTON_FY_ENABLE,
        BUTTON_FZ                                       = 0x0B032E01,
        BUTTON_FZ_ENABLE,
        /// <summary>
        /// BUTTON_UP is pinned to KK 0x30 after BUTTON_FZ at 0x2E, so 0x0B032F01 and 0x0B032F02
        /// belong to no member.
        /// </summary>
        BUTTON_UP                                       = 0x0B033001,
        BUTTON_UP_ENABLE,
        BUTTON_DOWN                                     = 0x0B033101,
        BUTTON_DOWN_ENABLE,
        BUTTON_LEFT                                     = 0x0B033201,
        BUTTON_LEFT_ENABLE,
        BUTTON_RIGHT                                    = 0x0B033301,
        BUTTON_RIGHT_ENABLE,

        /// <summary>
        /// The keypad control flags sit at 0x0BFF0001 to 0x0BFF0004, at the top of the 0x0B
        /// third-byte range, apart from the per-key blocks.
        /// </summary>
        BTN_CLEAR_CTRL_KEY                              = 0x0BFF0001,
        BTN_BLUE_ENABLE,
        BTN_ORANGE_ENABLE,
        BTN_KEYPAD_LOCK_ENABLE,

        /// <summary>
        /// Software trigger keys take 0x0C000001 to 0x0C000003.
        /// </summary>
        SW_TRIGGER_ENABLE                               = 0x0C000001,
        SW_TRIGGER_SIZE,
        SW_TRIGGER_AUTOSTART,

        /// <summary>
        /// UHF reader keys use top byte 0x0D. The four device entries here are 0x0D000001 to
        /// 0x0D000004.
        /// </summary>
        UHF_READER_BEEP                                 = 0x0D000001,
        UHF_BATTERY_LED,
        UHF_BATTERY_BEEP,
        UHF_MODUL_ETEMPERATURE,
        /// <summary>
        /// The UHF settings are pinned from 0x0D010001 and count twelve entries, ending at
        /// UHF_FAST_SWITCHING_SELECTION, 0x0D01000C.
        /// </summary>
        UHF_TRIGGERMODE                                 = 0x0D010001,
        UHF_WORKMODE,
        UHF_TXPOWER,
        UHF_POWERSAVING,
        UHF_RFLINK,
        UHF_FIRMWARE_UPDATE,
        UHF_FIRMWARE_UPDATE_PC_PATH,
        UHF_POWERMODE,
        UHF_PROTECT_TEMPERATURE,
        UHF_FILTER_DUPLICATE,
        UHF_FAST_SWITCHING_MODE,
        UHF_FAST_SWITCHING_SELECTION,

        /// <summary>
        /// The include and exclude filters match one for one, at 0x0D02 and 0x0D03, so a given
        /// field has the same low byte in both. UHF_INCLUDE_SCHEME is 0x0D020006 and
        /// UHF_EXCLUDE_SCHEME is 0x0D030006.
        /// </summary>
        UHF_INCLUDE_ENABLE                              = 0x0D020001,
        UHF_INCLUDE_STARTBIT_MSB,
        UHF_INCLUDE_STARTBIT_LSB,
        UHF_INCLUDE_PATTERNLENGTH_MSB,
        UHF_INCLUDE_PATTERNLENGTH_LSB,
        UHF_INCLUDE_SCHEME,
        UHF_INCLUDE_EPCPATTERN1,
        UHF_INCLUDE_EPCPATTERN2,

        UHF_EXCLUDE_ENABLE                              = 0x0D030001,
        UHF_EXCLUDE_STARTBIT_MSB,
        UHF_EXCLUDE_STARTBIT_LSB,
        UHF_EXCLUDE_PATTERNLENGTH_MSB,
        UHF_EXCLUDE_PATTERNLENGTH_LSB,
        UHF_EXCLUDE_SCHEME,
        UHF_EXCLUDE_EPCPATTERN1,
        UHF_EXCLUDE_EPCPATTERN2,

        /// <summary>
        /// The Q keys take 0x0D040001 to UHF_Q_AUTO at 0x0D040005. The two session keys below take
        /// 0x0D050001 and 0x0D050002.
        /// </summary>
        UHF_Q_DYNAMIC                                   = 0x0D040001,
        UHF_Q_VALUE,
        UHF_Q_MIN,
        UHF_Q_MAX,
        UHF_Q_AUTO,

        UHF_GEN_SESSION                                 = 0x0D050001,
        UHF_GEN_INVENTORYSTATUS,

        /// <summary>
        /// UHF password and lock keys take 0x0D060001 to UHF_TIMESTAMP_FORMAT at 0x0D060007.
        /// </summary>
        UHF_PASSWORD                                    = 0x0D060001,
        UHF_LOCKIMPORT,
        UHF_LOCKEXPORT,
        UHF_LOCKRESET,
        UHF_LOCKUPDATE,
        UHF_ITEM_MAX,
        UHF_TIMESTAMP_FORMAT,

        /// <summary>
        /// Twenty scheme entries run from 0x0D070001 to UHF_SGCN96 at 0x0D070014. The digits in
        /// each name are not part of its value.
        /// </summary>
        UHF_SGTIN96                                     = 0x0D070001,
        UHF_SGTIN198,
        UHF_SSCC96,
        UHF_SGLN96,
        UHF_SGLN195,
        UHF_GRAI96,
        UHF_GRAI170,
        UHF_GIAI96,
        UHF_GIAI202,
        UHF_GSRN96,
        UHF_GDTI96,
        UHF_GDTI113,
        UHF_GID96,
        UHF_DOD96,
        UHF_ADI,
        UHF_GSRNP,
        UHF_CPI96,
        UHF_CPI,
        UHF_GDTI174,
        UHF_SGCN96,

        /// <summary>
        /// The digits in these names are not the values, since the entries simply count.
        /// UHF_JP_916_8MHZ is 0x0D080001 and UHF_JP_920_8MHZ is 0x0D080006.
        /// </summary>
        UHF_JP_916_8MHZ                                  = 0x0D080001,
        UHF_JP_918_0MHZ,
        UHF_JP_919_2MHZ,
        UHF_JP_920_4MHZ,
        UHF_JP_920_6MHZ,
        UHF_JP_920_8MHZ,

        /// <summary>
        /// UHF output keys take 0x0D090001 to UHF_OUTPUT_XPC at 0x0D090006.
        /// </summary>
        UHF_OUTPUT_SZPREFIXCODE                          = 0x0D090001,
        UHF_OUTPUT_SZSUFFIXCODE,
        UHF_OUTPUT_KEYEVENT_OUTPUT,
        UHF_OUTPUT_INTER_CHAR_DELAY,
        UHF_OUTPUT_COPYPASTE_OUTPUT,
        UHF_OUTPUT_XPC,

        /// <summary>
        /// Enterprise keys use top byte 0x0E. This run has 22 entries, from 0x0E000001 to
        /// ENTERPRISE_RESET_PASSCODE at 0x0E000016.
        /// </summary>
        ENTERPRISE_DOZEMODE                              = 0x0E000001,
        ENTERPRISE_RINGTONE,
        ENTERPRISE_SPECIALKEYEVENT,
        ENTERPRISE_STATUSBAR,
        ENTERPRISE_BLUEKEY,
        ENTERPRISE_CONVERT_ASCII,
        ENTERPRISE_RDP,
        ENTERPRISE_BATTERY_NOTIFICATION,
        ENTERPRISE_KEYBOARD_TIMEOUT,
        ENTERPRISE_KEYPAD_BACKLIGHT,
        ENTERPRISE_SHOW_NULL_KEYBOARD,
        ENTERPRISE_SAVEMODE,
        ENTERPRISE_DIMMING_TIMEOUT,
        ENTERPRISE_ALPHA_KEY,
        ENTERPRISE_ALPHA_TIME,
        ENTERPRISE_LANDORI_DEG,
        ENTERPRISE_MULLANDORI_APP,
        ENTERPRISE_GREEN_DOT,
        ENTERPRISE_CAMERA_AUTO_ZOOM,
        ENTERPRISE_MASTER_SWITCH,
        ENTERPRISE_HEATER_PROFILE_NUM,
        ENTERPRISE_RESET_PASSCODE,

        /// <summary>
        /// Heater keys are 16 entries, from 0x0E010001 to ENTERPRISE_T_EN_SCANWINDOWHEATER at
        /// 0x0E010010.
        /// </summary>
        ENTERPRISE_HEATER                                = 0x0E010001,
        ENTERPRISE_HEATERMODE,
        ENTERPRISE_LCMDEFROST,
        ENTERPRISE_LCMHEATER,
        ENTERPRISE_PREHEAT,
        ENTERPRISE_SCANWINDOWDEFROST,
        ENTERPRISE_SCANWINDOWHEATER,
        ENTERPRISE_DEFROSTSENSITIVITY,
        ENTERPRISE_L_DURATION,
        ENTERPRISE_D_DURATION,
        ENTERPRISE_F_LCM,
        ENTERPRISE_F_SCANWINDOWHEATER,
        ENTERPRISE_T_DIS_LCMHEATER,
        ENTERPRISE_T_DIS_SCANWINDOWHEATER,
        ENTERPRISE_T_EN_LCMHEATER,
        ENTERPRISE_T_EN_SCANWINDOWHEATER,

        /// <summary>
        /// ENTERPRISE_PROFILE_NAME starts at 0x0E030000. No member uses the 0x0E02 range, and this
        /// block begins at index 0. Its 18 entries end at ENTERPRISE_DURATION_SCANNER, 0x0E030011.
        /// </summary>
        ENTERPRISE_PROFILE_NAME                          = 0x0E030000,
        ENTERPRISE_PROFILE_ACTIVE,
        ENTERPRISE_HEATING_MODE,
        ENTERPRISE_HEATING_STATE,
        ENTERPRISE_LOW_BATTERY,
        ENTERPRISE_POWER_ON_TIME,
        ENTERPRISE_BLANKING,
        ENTERPRISE_CHILL_TIME,
        ENTERPRISE_THRESHOLD,
        ENTERPRISE_PREEMPTIVE_HEATING,
        ENTERPRISE_PREEMPTIVE_DUTY_CYCLE,
        ENTERPRISE_PREEMPTIVE_DELAY_TIME,
        ENTERPRISE_TEMPERATURE_ENABLE,
        ENTERPRISE_TEMPERATURE_DISABLE,
        ENTERPRISE_MONITOR_FAST,
        ENTERPRISE_MONITOR_SLOW,
        ENTERPRISE_DURATION_HEATER,
        ENTERPRISE_DURATION_SCANNER,

        /// <summary>
        /// Input panel keys take 0x0F000001 to SIP_CONTROL_KEYBOARD2 at 0x0F000006.
        /// </summary>
        SIP_CONTROL_ENABLE                               = 0x0F000001,
        SIP_CONTROL_SIZE,
        SIP_CONTROL_AUTOSTART,
        SIP_CONTROL_FORCE,
        SIP_CONTROL_KEYBOARD1,
        SIP_CONTROL_KEYBOARD2,

		/// <summary>
		/// Top byte 0x10 is split by its second byte: 0x1000 for custom keys, 0x1010 for
		/// permissions, 0x1020 for the WMDS_ keys, 0x1030 for intents and 0x1040 for certificates.
		/// The custom entries run from 0x10000001 to CUSTOM_CLIPBOARD_ACCESS at 0x10000008.
		/// </summary>
		CUSTOM_BATTERYSENSOR							= 0x10000001,
		CUSTOM_NETWORKS_TYPE,
        CUSTOM_UNINSTALL,
        CUSTOM_DELETE,
        CUSTOM_UNINSTALL_NUM,
        CUSTOM_DELETE_NUM,
        CUSTOM_VERBOSE_LOGGING,             // catlog debug
        CUSTOM_CLIPBOARD_ACCESS,            // disable the popup that happens when android applications read clipboard data

        /// <summary>
        /// PERMISSION_NUM is 0x10100000, and the nine permission fields take 0x10100001 to
        /// PERMISSION_DND_ACCESS at 0x10100009.
        /// </summary>
        PERMISSION_NUM                                   = 0x10100000,
        PERMISSION_NAME,
        PERMISSION_PACKAGE_NAME,
        PERMISSION_ALL_PERMISSIONS,
        PERMISSION_DEVICE_ADMIN,
        PERMISSION_INSTALL_UNKNOWN,
        PERMISSION_DEVICE_OWNER,
        PERMISSION_CLASS_NAME,
        PERMISSION_ACCESSIBILITY,
        PERMISSION_DND_ACCESS,

		/// <summary>
		/// The WMDS_ keys take 0x10200001 to 0x10200003.
		/// </summary>
		WMDS_BROADCAST_SERVERPORT						= 0x10200001,
		WMDS_DEPLOYMENT_SERVERIP,
		WMDS_DEPLOYMENT_SERVERPORT,

        /// <summary>
        /// INTENT_NUM is 0x10300000, and the intent fields after it take 0x10300001 to
        /// INTENT_ACTIONNAME at 0x10300004.
        /// </summary>
        INTENT_NUM                                      = 0x10300000,
        INTENT_PROFILENAME,
        INTENT_PACKAGE,
        INTENT_CLASS,
        INTENT_ACTIONNAME,
        /// <summary>
        /// The extras are pinned to 0x10301000, so INTENT_EXTRA_TYPE, INTENT_EXTRA_NAME and
        /// INTENT_EXTRA_VALUE are 0x10301001 to 0x10301003. The intent fields above can grow up to
        /// 0x10300FFF before they would reach these values.
        /// </summary>
        INTENT_EXTRA_COUNT                              = 0x10301000,
        INTENT_EXTRA_TYPE,
        INTENT_EXTRA_NAME,
        INTENT_EXTRA_VALUE,

		// ******************** certification ****************************
		CERTIFICATION_NUM                               = 0x10400000,
        CERTIFICATION_NAME,
        CERTIFICATION_FILEPATH,
        CERTIFICATION_LOCALPATH,
        CERTIFICATION_PASSWORD,
        CERTIFICATION_TYPE,
        CERTIFICATION_CONTENT,
		/// <summary>
		/// MAX_ID, 0x20000001, is above every other value; the next highest is
		/// CERTIFICATION_CONTENT at 0x10400006. Any new top-byte group from 0x11 to 0x1F still
		/// stays below MAX_ID.
		/// </summary>
		MAX_ID                                          = 0x20000001
	};
}
