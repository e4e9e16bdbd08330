/*
 * Gathers configuration items keyed by numeric identifiers and hands them to a shared multimap,
 * which later produces the barcode and writes log entries. AddItem turns a raw index into an enum
 * key. For some indexes it moves the low byte into the value as a two-digit decimal prefix.
 * CheckPluralItem decides from the key's top hex byte and a list of named members whether the key
 * is stored as a plural item. GenerateBarcode and Clear pass straight through to the multimap.
 */
using System;

namespace ADCtoBarcode
{
    /// <summary>
    /// Convert items to Barcode
    /// </summary>
    public class ToBarcode
    {
        /// <summary>
        /// Holds every item added through AddItem, together with its plural flag. The constructor
        /// sets its log path, GenerateBarcode reads from it, and Clear disposes it.
        /// </summary>
        private MultimapBK<ADCUniqueIdentifierEnum, Object> multiMap = new MultimapBK<ADCUniqueIdentifierEnum, object>();

        /// <summary>
        ///     建構式
        /// </summary>
        /// <param name="log">log路徑</param>
        public ToBarcode(String log)
        {
            // Sets the log destination before any item is added, so every later AddItem log line
            // goes to this path.
            multiMap.SetLogPath(log);
        }

        /// <summary>
        ///     輸出Barcode
        /// </summary>
        /// <param name="atrr">BarcodeAttr</param>
        /// <returns>ToBarERR</returns>
        public ToBarERR GenerateBarcode(BarcodeAttr atrr)
        {
            try
            {
                // Any exception raised while the multimap builds the barcode is caught below and
                // reported as a parameter error rather than passed to the caller.
                return multiMap.GenerateBarcode(atrr);
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc.Message);
                // Only the exception message is traced, so the caller sees ToBarERR_PARAMETER
                // whatever the real cause was.
                return ToBarERR.ToBarERR_PARAMETER;
            }

        }

        /// <summary>
        /// 加入要轉換的元件
        /// </summary>
        /// <param name="index">特徵碼</param>
        /// <param name="value">值</param>
        public void AddItem(long index, Object value)
        {

            ADCUniqueIdentifierEnum  tempKey;
            long key_temp = 0;
            long key_mod = 0;
            // Indexes below 0x20000000 are used as the key unchanged, apart from the six listed
            // values. Indexes at or above it always have their low byte split off.
            if (index < 0x20000000)
            { //0x20000000
                key_temp = index;
                if (
                    key_temp == 0x100 ||
                    key_temp == 0x200 ||
                    key_temp == 0x300 ||
                    key_temp == 0x400 ||
                    key_temp == 0x01000100 ||
                    key_temp == 0x01000200
                    )
                {
                    // All six listed values end in 0x00, so key_mod is always 0 here and the value
                    // gets the prefix "00". For example, 0x01000200 gives key 0x010002 (65538) and
                    // value "00" + value.
                    key_temp = index >> 8;
                    key_mod = index % 256;
                    if (key_mod.ToString().Length == 1)
                    {
                        // The low byte is written in decimal and padded to two digits only when it
                        // has one digit. A low byte of 5 gives "05", while 200 gives "200", which
                        // is three characters.
                        value = "0" + key_mod.ToString() + value;
                    }
                    else
                    {
                        value = key_mod.ToString() + value;
                    }
                }
            }
            else
            {
                // For example, 0x20000105 gives key 0x200001 and key_mod 5, so the stored value
                // becomes "05" + value.
                key_temp = index >> 8;
                key_mod = index % 256;
                if (key_mod.ToString().Length == 1)
                {
                    value = "0" + key_mod.ToString() + value;
                }
                else
                {
                    value = key_mod.ToString() + value;
                }
            }
            // The key is parsed from its decimal string, so the numeric value of key_temp becomes
            // the enum member directly.
            tempKey = (ADCUniqueIdentifierEnum)Enum.Parse(typeof(ADCUniqueIdentifierEnum), Convert.ToString(key_temp), false);
            // The plural flag is worked out from the final key, after any low byte has been
            // removed.
            bool boolIsPluralItem = CheckPluralItem(tempKey);
            multiMap.Add(tempKey, value, boolIsPluralItem);
            // The value can still be null here only when the index took the unchanged path. Both
            // prefix paths turn it into a string, and a null value there simply adds nothing after
            // the prefix.
            if (value == null)
            {
                multiMap.WriteLog("[AddItem]  " + tempKey.ToString() + " : null");
            }
            else
            {
                multiMap.WriteLog("[AddItem]  " + tempKey.ToString() + " : " + value.ToString());
            }
        }

        /// <summary>
        ///  判斷是否為複數項目(如wif)
        /// </summary>
        /// <param name="index">特徵碼</param>
        /// <returns>結果</returns>
        private bool CheckPluralItem(ADCUniqueIdentifierEnum index)
        {
            bool blIsPluralItem = false;
            // The key is written as lowercase hex with no leading zeros. ToUpper below lets "0b"
            // and "0d" match the cases.
            string TempString = Convert.ToString((int)index, 16);
            // A seven-digit value such as 0x6010003 becomes "06010003", so the first two
            // characters are the top byte.
            if (TempString.Length == 7) TempString = "0" + TempString;
            // A single-digit key becomes "00". No case matches that, so it is never plural.
            if (TempString.Length == 1) TempString = "00";
            string TempType = TempString.Substring(0, 2).ToUpper();
            switch (TempType)
            {
                case "01":
                    blIsPluralItem = true;
                    break;
                case "02":
                    blIsPluralItem = true;
                    break;
                case "03":
                    if ((index == ADCUniqueIdentifierEnum.AUTORUN_FILENAME) ||
                        (index == ADCUniqueIdentifierEnum.AUTORUN_FILEPATH) ||
                        (index == ADCUniqueIdentifierEnum.AUTORUN_NUMBER))
                        blIsPluralItem = true;
                    break;
                case "04":
                    blIsPluralItem = true;
                    break;
                case "05":
                    if ((index == ADCUniqueIdentifierEnum.READER_RULE_RECORD) ||
                        (index == ADCUniqueIdentifierEnum.READER_ACTION_RECORD))
                        blIsPluralItem = true;
                    break;
                case "06":
                    // For the 06 group, the second byte decides. A value of 00 or 01 makes every
                    // key in that subgroup plural, for example 0x06010003 → "01".
                    string TempType_6 = TempString.Substring(2, 2).ToUpper();
                    if (TempType_6.Equals("00") || TempType_6.Equals("01"))
                    {
                        blIsPluralItem = true;
                        break;
                    }
                    // Other keys in the 06 group are plural only if they are one of these two
                    // members.
                    if ((index == ADCUniqueIdentifierEnum.WIFI_DELETE_SSID) ||
                        (index == ADCUniqueIdentifierEnum.WIFI_SET_CHANNEL_DATA))
                        blIsPluralItem = true;
                    break;
                case "07":
                    blIsPluralItem = true;
                    break;
                case "08":
                    blIsPluralItem = true;
                    break;
                case "09":
                    if ((index == ADCUniqueIdentifierEnum.APPLOCK_SZ_PACKAGENAME) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_SZ_LABEL) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_SZ_NAME) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_IS_AUTOSTART) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_IS_WHITELIST) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_BLACKLIST_SITE) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_IS_LOCKTASK) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_IS_HIDE) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_LIST_ALLOWPKGRULE) ||
                        (index == ADCUniqueIdentifierEnum.APPLOCK_SHORTCUT_INTENT))
                        blIsPluralItem = true;
                    break;
                case "0B":
                    blIsPluralItem = true;
                    break;
                case "0D":
                    if ((index == ADCUniqueIdentifierEnum.UHF_Q_DYNAMIC) ||
                        (index == ADCUniqueIdentifierEnum.UHF_Q_MAX) ||
                        (index == ADCUniqueIdentifierEnum.UHF_Q_MIN) ||
                        (index == ADCUniqueIdentifierEnum.UHF_Q_VALUE) ||
                        (index == ADCUniqueIdentifierEnum.UHF_RFLINK) ||
                        (index == ADCUniqueIdentifierEnum.UHF_GEN_INVENTORYSTATUS) ||
                        (index == ADCUniqueIdentifierEnum.UHF_GEN_SESSION) ||
                        (index == ADCUniqueIdentifierEnum.UHF_Q_AUTO))
                        blIsPluralItem = true;
                    break;
                case "10":
                    if ((index == ADCUniqueIdentifierEnum.CUSTOM_UNINSTALL) ||
                        (index == ADCUniqueIdentifierEnum.CUSTOM_DELETE) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_PROFILENAME) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_PACKAGE) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_CLASS) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_ACTIONNAME) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_EXTRA_COUNT) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_EXTRA_TYPE) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_EXTRA_NAME) ||
                        (index == ADCUniqueIdentifierEnum.INTENT_EXTRA_VALUE) ||
                        (index == ADCUniqueIdentifierEnum.CERTIFICATION_NAME) ||
                        (index == ADCUniqueIdentifierEnum.CERTIFICATION_FILEPATH) ||
                        (index == ADCUniqueIdentifierEnum.CERTIFICATION_LOCALPATH) ||
                        (index == ADCUniqueIdentifierEnum.CERTIFICATION_PASSWORD) ||
                        (index == ADCUniqueIdentifierEnum.CERTIFICATION_TYPE) ||
                        (index == ADCUniqueIdentifierEnum.CERTIFICATION_CONTENT))
                        blIsPluralItem = true;
                    break;
            }
            // Groups that have no case, and keys not named in a conditional case, return false.
            return blIsPluralItem;
        }

        /// <summary>
        /// 清理資源
        /// </summary>
        public void Clear()
        {
            // Releases the multimap that the constructor set up. Everything added before this call
            // is held only in that multimap.
            multiMap.Dispose();
        }
    }
}
