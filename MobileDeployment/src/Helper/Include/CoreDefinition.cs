/*
 * Defines groups of named constants: barcode reader models, UHF chips, keypad layouts, session
 * edit modes, Android version strings, file transfer kinds and identify categories. The groups
 * reuse the same numbers; for example, 1 is both Moto_1D_SE955 and IMPINJ_R2000. A value therefore
 * has meaning only together with the group it is compared against. Nothing here is computed;
 * callers compare stored or received values against these fields.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// These are const fields, so their values are compiled into each caller, and changing one
    /// means rebuilding the code that uses it.
    /// </summary>
    public class CoreDefinition
    {
        ///////////////////// READER /////////////////////
        public const int Moto_1D_SE955 = 1;
        /// <summary>
        /// Reader codes run from 1 to 31 with 5 and 6 not assigned. NoReader sits at 99, outside
        /// that range, so it cannot clash with a model code.
        /// </summary>
        public const int Moto_1D_SE955I = 2;
        public const int Moto_2D_4500 = 3;
        public const int Moto_1D_SE965 = 4;
        public const int Intermec_2D_EX25 = 7;
        public const int Moto_1D_SE1524 = 8;
        public const int CL_1D_SM1 = 9;
        public const int SE4750SR_2D = 10;
        public const int SE4750MR_2D = 11;
        public const int Moto_1D_SE965I = 12;
        public const int Moto_1D_SE965E = 13;
        public const int CL_2D_SM2 = 14;
        public const int PL3307_SE4750 = 15;
        public const int SE4750SR_L_2D = 16;
        public const int SE4850ER_2D = 17;
        public const int CL_2D_SM2_SDC = 18;
        public const int N6703_2D = 19;
        public const int SE4770_2D = 20;
        public const int SM4_SDC_2D = 21;
        public const int SE4750DPM_2D = 22;
        public const int SE4100_2D = 23;
        public const int SE5500_2D = 24;
        public const int SE5800ER_2D = 25;
        public const int SE4720_2D = 26;
        public const int SE4780_2D = 27;
        public const int HK_1010_MG = 28;
        public const int HK_1013_MG = 29;
        public const int HoneyWell_S0703_2D = 30;
        public const int MAIN_CAM_SDC = 31;
        public const int NoReader = 99;

        ///////////////////// UHF /////////////////////
        public const int IMPINJ_R2000 = 1;
        /// <summary>
        /// UHF chip codes are 1 to 4, and IMPINJ_UNKNOWN stands apart at 153.
        /// </summary>
        public const int IMPINJ_E710 = 2;
        public const int IMPINJ_E310 = 3;
        public const int IMPINJ_E710_V2 = 4;
        public const int IMPINJ_UNKNOWN = 153;

        ///////////////////// BUTTON /////////////////////
        public const int Key_Software = 0;
        /// <summary>
        /// Keypad codes skip 1 and 2. Key_Software is 0 and Key_Not_Exist is 255, the largest value
        /// a byte holds, both apart from the layout codes 3 to 24.
        /// </summary>
        public const int Keys30_9700 = 3;
        public const int Keys38_9700 = 4;
        public const int Keys53_VT = 5;
        public const int Keys53_TN5250 = 6;
        public const int Keys53_TN3270 = 7;
        public const int Keys25_China = 8;
        public const int Keys28_Eu = 9;
        public const int Keys29_ChinaNumeric = 10;
        public const int Keys28_RK95 = 11;
        public const int Keys38_RK95 = 12;
        public const int Keys52_VT = 13;
        public const int Keys52_TN3270 = 14;
        public const int Keys52_TN5250 = 15;
        public const int Keys38_RK95_Type2 = 16;
        public const int Keys50_RK95 = 17;
        public const int Keys41_RK95 = 18;
        public const int Keys25_Crystal_RK26 = 19;
        public const int Keys28_Crystal_RK26 = 20;
        public const int Keys38_RK96 = 21;
        public const int Keys41_RK96 = 22;
        public const int Keys47_RK96 = 23;
        public const int Keys53_RK96 = 24;
        public const int Key_Not_Exist = 255;

        ///////////////////// API Definition /////////////////////
        public const int TE_SESSION_EDIT = 0;
        public const int TE_SESSION_ADD = 1;
        public const int TE_SESSION_DEL = 2;
        public const int TE_SESSION_COPY = 3;

        /// <summary>
        /// Each API level constant holds a version string, not a number. Comparing them as strings
        /// orders them by characters, so "10.0" sorts before "6.0".
        /// </summary>
        public const string API_Level_20 = "4.4.2";
        public const string API_Level_23 = "6.0";
        public const string API_Level_24 = "7.0";
        public const string API_Level_25 = "7.1.2";
        public const string API_Level_26 = "8.0";
        public const string API_Level_27 = "8.1";
        public const string API_Level_28 = "9.0";
        public const string API_Level_29 = "10.0";
        public const string API_Level_30 = "11.0";

        public const string API_Level_31 = "12.0";
        public const string API_Level_33 = "13.0";
        public const string API_Level_34 = "14.0";
        public const string API_Level_35 = "15.0";
        public const string API_Level_36 = "16.0";

        /// <summary>
        /// File transfer codes are grouped by thousands: 1xxx for the TE entries, 2xxx for AppLock,
        /// 3001 reader, 4001 button, 5001 system wallpaper, 6xxx EZConfig, 7001 Wi-Fi certificate
        /// and 8001 E-ink image. The last digits number the items within a group.
        /// </summary>
        public const int FILE_TRANSFER_TE_SETTING = 1001;
        public const int FILE_TRANSFER_TE_SSH = 1002;
        public const int FILE_TRANSFER_TE_WAVE = 1003;
        public const int FILE_TRANSFER_TE_SW_KBD = 1004;
        public const int FILE_TRANSFER_TE_HW_KBD = 1005;
        public const int FILE_TRANSFER_APPLOCK_SETTING = 2001;
        public const int FILE_TRANSFER_APPLOCK_WALLPAPERPORTRAIT = 2002;
        public const int FILE_TRANSFER_APPLOCK_WALLPAPERLANDSCAPE = 2003;
        public const int FILE_TRANSFER_APPLOCK_LOGOPORTRAIT = 2004;
        public const int FILE_TRANSFER_APPLOCK_LOGOLANDSCAPE = 2005;
        public const int FILE_TRANSFER_READER_SETTING = 3001;
        public const int FILE_TRANSFER_BUTTON_SETTING = 4001;
        public const int FILE_TRANSFER_SYSTEM_WALLPAPER = 5001;
        public const int FILE_TRANSFER_EZCONFIG_SETTING = 6001;
        public const int FILE_TRANSFER_EZCONFIG_FIRMWARE = 6002;
        public const int FILE_TRANSFER_WIFI_CERTIFICATE = 7001;
        public const int FILE_TRANSFER_EINK_IMAGE = 8001;

        public const int OUTPUT_WIDTH = 50;

        /// <summary>
        /// Identify categories run without gaps from 0 to 14, so they can also serve as indexes
        /// into a 15-slot array.
        /// </summary>
        public const int IDENTIFY_READER = 0;
        public const int IDENTIFY_BUTTON = 1;
        public const int IDENTIFY_WIFI = 2;
        public const int IDENTIFY_WIRELESS = 3;
        public const int IDENTIFY_CELLULAR = 4;
        public const int IDENTIFY_SYSTEM = 5;
        public const int IDENTIFY_APPLOCK = 6;
        public const int IDENTIFY_UHF = 7;
        public const int IDENTIFY_TERMINAL = 8;
        public const int IDENTIFY_ENTERPRISE = 9;
        public const int IDENTIFY_CUSTOM = 10;
        public const int IDENTIFY_INTENT = 11;
        public const int IDENTIFY_TRANSFER = 12;
        public const int IDENTIFY_COMPILATION = 13;
        public const int IDENTIFY_APP = 14;
    }
}
