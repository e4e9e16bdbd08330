/*
 * Helper types for the deployment tool. They cover a fixed table of time-zone choices that pairs a
 * localized label with an IANA zone name for Android, a yes/no check on an SDK number, a bag of
 * per-operation error strings, static hex and binary text conversions, and small data items for
 * combo boxes, file entries and device status. The time-zone table is a static field built once,
 * the first time its class is used. It reads its labels through
 * System.Windows.Application.Current, so the WPF application object must already exist and hold
 * every key at that moment. Apart from that table, the types share no state.
 */
using MobileDeployment.Helper.Extern;
using MobileDeployment.Properties;
using System;
using System.IO;
using System.Management;
using System.Text;

namespace MobileDeployment
{
    namespace Helper.Inner
    {
        /// <summary>
        /// Holds the static list of selectable time zones and a separate check on an SDK number.
        /// Callers read the list only through GetSupportList.
        /// </summary>
        public class EVVETIATimeZone
        {
            /// <summary>
            /// Built by the static initializer on first use of the class. WPF's FindResource throws
            /// if a key is missing, and the string cast throws if a resource is not a string.
            /// Either failure surfaces as a type-initialization error for the whole class,
            /// including CheckCondition. Each entry's Text is the displayed label and its AndroidID
            /// is the IANA zone name. Entries are returned in exactly this written order.
            /// </summary>
            private static TZone[] TimezoneChoice = new TZone[]
            {
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Majuro"), AndroidID = "Pacific/Majuro" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Midway"), AndroidID = "Pacific/Midway" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Honolulu"), AndroidID = "Pacific/Honolulu" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Anchorage"), AndroidID = "America/Anchorage" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_LosAngeles"), AndroidID = "America/Los_Angeles" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Tijuana"), AndroidID = "America/Tijuana" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Phoenix"), AndroidID = "America/Phoenix" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Chihuahua"), AndroidID = "America/Chihuahua" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Denver"), AndroidID = "America/Denver" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_CostaRica"), AndroidID = "America/Costa_Rica" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Chicago"), AndroidID = "America/Chicago" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_MexicoCity"), AndroidID = "America/Mexico_City" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Regina"), AndroidID = "America/Regina" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Bogota"), AndroidID = "America/Bogota" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_NewYork"), AndroidID = "America/New_York" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Caracas"), AndroidID = "America/Caracas" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Barbados"), AndroidID = "America/Barbados" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Halifax"), AndroidID = "America/Halifax" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Manaus"), AndroidID = "America/Manaus" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Santiago"), AndroidID = "America/Santiago" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_StJohn"), AndroidID = "America/St_Johns" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_SaoPaulo"), AndroidID = "America/Sao_Paulo" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_BuenosAires"), AndroidID = "America/Argentina/Buenos_Aires" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Nuuk"), AndroidID = "America/Godthab" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Montevideo"), AndroidID = "America/Montevideo" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_SouthGeorgia"), AndroidID = "Atlantic/South_Georgia" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Azores"), AndroidID = "Atlantic/Azores" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_CapeVerde"), AndroidID = "Atlantic/Cape_Verde" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Casablanca"), AndroidID = "Africa/Casablanca" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_London"), AndroidID = "Europe/London" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Amsterdam"), AndroidID = "Europe/Amsterdam" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Belgrade"), AndroidID = "Europe/Belgrade" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Brussels"), AndroidID = "Europe/Brussels" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Sarajevo"), AndroidID = "Europe/Sarajevo" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Windhoek"), AndroidID = "Africa/Windhoek" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Brazzaville"), AndroidID = "Africa/Brazzaville" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Amman"), AndroidID = "Asia/Amman" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Athens"), AndroidID = "Europe/Athens" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Beirut"), AndroidID = "Asia/Beirut" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Cairo"), AndroidID = "Africa/Cairo" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Helsinki"), AndroidID = "Europe/Helsinki" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Jerusalem"), AndroidID = "Asia/Jerusalem" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Minsk"), AndroidID = "Europe/Minsk" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Harare"), AndroidID = "Africa/Harare" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Baghdad"), AndroidID = "Asia/Baghdad" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Moscow"), AndroidID = "Europe/Moscow" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Kuwait"), AndroidID = "Asia/Kuwait" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Nairobi"), AndroidID = "Africa/Nairobi" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Tehran"), AndroidID = "Asia/Tehran" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Baku"), AndroidID = "Asia/Baku" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Tbilisi"), AndroidID = "Asia/Tbilisi" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Yerevan"), AndroidID = "Asia/Yerevan" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Dubai"), AndroidID = "Asia/Dubai" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Kabul"), AndroidID = "Asia/Kabul" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Karachi"), AndroidID = "Asia/Karachi" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Oral"), AndroidID = "Asia/Oral" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Yekaterinburg"), AndroidID = "Asia/Yekaterinburg" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Colombo"), AndroidID = "Asia/Colombo" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Kathmandu"), AndroidID = "Asia/Katmandu" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Almaty"), AndroidID = "Asia/Almaty" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Rangoon"), AndroidID = "Asia/Rangoon" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Krasnoyarsk"), AndroidID = "Asia/Krasnoyarsk" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Bangkok"), AndroidID = "Asia/Bangkok" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Shanghai"), AndroidID = "Asia/Shanghai" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_HongKong"), AndroidID = "Asia/Hong_Kong" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Irkutsk"), AndroidID = "Asia/Irkutsk" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_KualaLumpur"), AndroidID = "Asia/Kuala_Lumpur" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Perth"), AndroidID = "Australia/Perth" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Taipei"), AndroidID = "Asia/Taipei" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Seoul"), AndroidID = "Asia/Seoul" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Tokyo"), AndroidID = "Asia/Tokyo" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Yakutsk"), AndroidID = "Asia/Yakutsk" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Adelaide"), AndroidID = "Australia/Adelaide" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Darwin"), AndroidID = "Australia/Darwin" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Brisbane"), AndroidID = "Australia/Brisbane" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Hobart"), AndroidID = "Australia/Hobart" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Sydney"), AndroidID = "Australia/Sydney" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Viadivostok"), AndroidID = "Asia/Vladivostok" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Guam"), AndroidID = "Pacific/Guam" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Magadan"), AndroidID = "Asia/Magadan" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Auckland"), AndroidID = "Pacific/Auckland" },
                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Fiji"), AndroidID = "Pacific/Fiji" },

                new TZone { Text = (string) System.Windows.Application.Current.FindResource("STR_Tongatapu"), AndroidID = "Pacific/Tongatapu" },
            };

            /// <summary>
            /// Returns the shared static array itself, not a copy. If a caller replaces or edits an
            /// element, every later caller sees that change.
            /// </summary>
            public static TZone[] GetSupportList()
            {
                return TimezoneChoice;
            }

            /// <summary>
            /// Returns false only for sdk values 4, 6, 7 and 8, and true for every other value. For
            /// example, 5 gives true, 6 gives false, and 0, negative numbers and large values all
            /// give true. Calling this still triggers the class's static initializer, so it needs
            /// the same application resources as the time-zone list.
            /// </summary>
            public static bool CheckCondition(int sdk)
            {
                switch (sdk)
                { 
                    case 4:
                    case 6:
                    case 7:
                    case 8:
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Plain holder with one string per named client operation. Every property stays null until
        /// it is set, and nothing here checks or links the values.
        /// </summary>
        public class ClientError
        {
            public string AutoOTA { get; set; }

            public string Command { get; set; }

            public string FileTransfer { get; set; }

            public string GetAppInfo { get; set; }

            public string GetProgram { get; set; }

            public string GetSettingAutoRun { get; set; }

            public string GetSettingBarcodeReader { get; set; }

            public string GetSettingButtonAssignment { get; set; }

            public string GetSettingDescription { get; set; }

            public string GetSettingWiFi { get; set; }

            public string GetSettingWirelessManager { get; set; }

            public string SetReboot { get; set; }

            public string SetSettingAutoInstallation { get; set; }

            public string SetSettingAutoRun { get; set; }

            public string SetSettingBarcodeReader { get; set; }

            public string SetSettingButtonAssignment { get; set; }

            public string SetSettingCellularData { get; set; }

            public string SetSettingWiFi { get; set; }

            public string SetSettingWirelessManager { get; set; }

            public string SetTimeSync { get; set; }
        }

        /// <summary>
        /// Stateless static conversions between hex text, binary-digit text and byte arrays, plus
        /// small number helpers. The string forms differ between methods: one byte-array overload
        /// adds a "0x" prefix, while the other methods neither add nor accept a prefix.
        /// </summary>
        public class CodingSystem
        {
            /// <summary>
            /// Turns each hex character into exactly four binary digits, keeping leading zeros. For
            /// example, "A3" gives "1010" then "0011", so "10100011". Upper and lower case both
            /// parse. Any non-hex character throws FormatException, so a "0x" prefix fails at the
            /// 'x'. An empty string gives an empty string. The result is built by repeated
            /// concatenation, so time grows quadratically with input length.
            /// </summary>
            public static string Hex2Binary(string hex)
            {
                string binary = string.Empty;
                string digits = hex;
                for (int i = 0; i < digits.Length; i++)
                {
                    char ch = digits[i];
                    binary = binary + Convert.ToString(Convert.ToInt32(ch.ToString(), 0x10), 2).PadLeft(4, '0');
                }
                return binary;
            }

            /// <summary>
            /// Left-pads the digits to a multiple of four, then turns each group of four into one
            /// uppercase hex digit. For example, "11111" has remainder 1, gets three zeros to
            /// become "00011111", and yields "1F". An empty string gives an empty result. Any
            /// character other than '0' or '1' makes Convert.ToByte throw FormatException.
            /// </summary>
            public static string Binary2Hex(string binary)
            {
                string hex = string.Empty;
                int remainder = binary.Length % 4;
                // (4 - remainder) % 4 is zero when the length is already a multiple of four, so no
                // extra group of zeros is added.
                binary = binary.PadLeft(binary.Length + ((4 - remainder) % 4), '0');
                for (int i = 0; i <= (binary.Length - 4); i += 4)
                {
                    hex = hex + string.Format("{0:X}", Convert.ToByte(binary.Substring(i, 4), 2));
                }
                return hex;
            }

            /// <summary>
            /// Builds uppercase hex text for the bytes with a leading "0x", two characters per
            /// byte, high nibble first. For example, {0x0A, 0xFF} gives "0x0AFF", and an empty
            /// array gives just "0x". The output length is always 2 + 2 × raw.Length.
            /// </summary>
            public static string Hex2Binary(byte[] raw)
            {
                char[] hexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

                int byteIndex = 0;
                int charIndex = 2;
                int length = raw.Length;
                char[] chars = new char[(length * 2) + 2];
                chars[0] = '0';
                chars[1] = 'x';
                while (byteIndex < length)
                {
                    byte b = raw[byteIndex++];
                    // Dividing by 16 picks the high nibble and the remainder picks the low nibble.
                    // For 0xFF, both are 15, which is 'F'.
                    chars[charIndex++] = hexDigits[b / 0x10];
                    chars[charIndex++] = hexDigits[b % 0x10];
                }
                return new string(chars, 0, chars.Length);
            }

            /// <summary>
            /// Wraps long.Parse, which uses the current culture, and turns any exception into
            /// false. Null, bad format and overflow (for example "9223372036854775808") all return
            /// false. Because result is set to 0 before the attempt, it is 0 whenever the method
            /// returns false.
            /// </summary>
            public static bool TryParseInt64(string source, out long result)
            {
                result = 0L;
                try
                {
                    result = long.Parse(source);
                }
                catch
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Rounds n up to the next multiple of 8. Adding 7 pushes any partial block over the
            /// boundary, and masking with -8 (binary ...11111000) clears the low three bits. For
            /// example, 13 gives 20 &amp; -8 = 16, 16 gives 23 &amp; -8 = 16, 0 gives 0, and -5
            /// gives 2 &amp; -8 = 0. For n above int.MaxValue - 7, the addition overflows.
            /// </summary>
            public static int NearestMultiplesOf8(int n)
            {
                return ((n + 7) & -8);
            }

            /// <summary>
            /// Reads hex text two characters at a time into one byte each, high nibble first. For
            /// example, "1Fa0" gives {0x1F, 0xA0}. An odd length throws before any work, and an
            /// empty string gives an empty array. Characters are not validated here; each goes
            /// straight through GetHexVal's arithmetic. A null string throws on the first Length
            /// access.
            /// </summary>
            public static byte[] StringToByteArray(string hex)
            {
                if ((hex.Length % 2) == 1)
                {
                    throw new Exception("The binary key cannot have an odd number of digits");
                }
                byte[] buffer = new byte[hex.Length >> 1];
                for (int i = 0; i < (hex.Length >> 1); i++)
                {
                    // i << 1 is the index of the pair's first character and i >> 1 elsewhere
                    // halves the length. Shifting the first value left by 4 puts it in the high
                    // nibble.
                    buffer[i] = (byte)((GetHexVal(hex[i << 1]) << 4) + GetHexVal(hex[(i << 1) + 1]));
                }
                return buffer;
            }

            /// <summary>
            /// Maps a hex character to its value by subtracting an offset chosen by character code.
            /// Codes below 0x3A ('0' to '9') subtract 0x30, so '7' gives 7. Codes below 0x61
            /// subtract 0x37, so 'A' (0x41) gives 10. Everything else subtracts 0x57, so 'a' (0x61)
            /// gives 10 and 'f' gives 15. Both cases are accepted.
            /// </summary>
            public static int GetHexVal(char hex)
            {
                int code = hex;
                return (code - ((code < 0x3a) ? 0x30 : ((code < 0x61) ? 0x37 : 0x57)));
            }

            /// <summary>
            /// Same digit order and uppercase output as the byte-array Hex2Binary overload, but
            /// with no "0x" prefix. For example, {0x0A, 0xFF} gives "0AFF", and an empty array
            /// gives an empty string. The builder is sized to the exact output length up front.
            /// </summary>
            public static string ByteArrayToHexString(byte[] data)
            {
                char[] hexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                StringBuilder builder = new StringBuilder(data.Length * 2);
                for (int i = 0; i < data.Length; i++)
                {
                    // Masking with 15 after the shift keeps exactly one nibble, giving an index
                    // between 0 and 15.
                    builder.Append(hexDigits[(data[i] >> 4) & 15]);
                    builder.Append(hexDigits[data[i] & 15]);
                }
                return builder.ToString();
            }

            /// <summary>
            /// Negative years throw. Years from 0 to 99 are expanded using the local clock's
            /// current century, and 100 and above are returned unchanged, so a value like 123 stays
            /// three digits. Because the result depends on DateTime.Now, the same input can give
            /// different answers once the century changes.
            /// </summary>
            public static int ToFourDigitYear(int year)
            {
                if (year < 0)
                {
                    throw new ArgumentOutOfRangeException("year");
                }
                if (year < 100)
                {
                    // lastYearOfCentury is the last year of the current century, for example 2099
                    // when the clock says 2024. lastYearOfCentury % 100 is always 99 and year is
                    // below 100, so the subtraction below is always 0. Every two-digit year
                    // therefore lands in the current century: 5 gives 2005 and 99 gives 2099.
                    int lastYearOfCentury = ((DateTime.Now.Year / 100) * 100) + 0x63;
                    return ((((lastYearOfCentury / 100) - ((year > (lastYearOfCentury % 100)) ? 1 : 0)) * 100) + year);
                }
                return year;
            }
        }

        /// <summary>
        /// Combo-box entry pairing an integer Value with display Text. Only Text is routed through
        /// the base class's SetProperty. Value is a plain auto-property, so assigning it makes no
        /// such call.
        /// </summary>
        public class ComboBoxIntegerItem : PropertyChangedBase
        {
            public int Value { get; set; }
            private string _Text = default;
            public string Text
            {
                get => _Text;
                set => SetProperty(ref _Text, value);
            }
        }

        /// <summary>
        /// String-valued combo-box entry. It derives from PropertyChangedBase, but both properties
        /// are plain auto-properties and neither calls SetProperty.
        /// </summary>
        public class ComboBoxStringItem : PropertyChangedBase
        {
            public string Text { get; set; }

            public string Value { get; set; }
        }

        /// <summary>
        /// Pairs a Photo string with a Path string. Both stay null until set, and nothing here
        /// checks either value.
        /// </summary>
        public class Deposition 
        {
            public string Photo { get; set; }

            public string Path { get; set; }
        }

        /// <summary>
        /// Name and Model stay null and Authorized stays false until they are set.
        /// </summary>
        public class DeviceStatus
        {
            public string Name { get; set; }

            public string Model { get; set; }

            public bool Authorized { get; set; }
        }
    }
}
