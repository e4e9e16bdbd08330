/*
 * Converts bytes to hex text and encrypts strings to Base64 with key and IV pairs loaded from a
 * file. GetPrivacy reads the file, passes its text through Interpret.GetContent and deserializes
 * the result into a list of ClPrivacy entries. DesencryptBase64 uses entry 0 with DES, and
 * EncryptAndSerializeString uses entry 1 with AES, so both work only when the list has at least
 * two entries.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DecryptData;

namespace GaldeVik.Utility
{
    class CodingSystem
    {
        /// <summary>
        /// Each byte yields two uppercase digits, high nibble first: 0x3C gives "3C" and 0x0A gives
        /// "0A"; an empty array gives an empty string.
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            char[] lookup = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            StringBuilder result = new StringBuilder(data.Length * 2);

            for (int i = 0; i < data.Length; i++)
            {
                result.Append(lookup[(data[i] >> 4) & 0xF]);
                result.Append(lookup[data[i] & 0xF]);
            }

            return result.ToString();
        }

        /// <summary>
        /// Encrypts, not decrypts: the UTF-8 bytes of source go through a DES encryptor and the
        /// ciphertext comes back as Base64. Any exception is caught, logged and turned into an
        /// empty string, including a file read error, an empty list, or a key or IV that is not 8
        /// bytes long.
        /// </summary>
        public static string DesencryptBase64(string source, string enc)
        {
            try
            {
                List<ClPrivacy> _privacy = GetPrivacy(enc);
                if (_privacy == null)
                    return string.Empty;

                DES Des = DES.Create();
                Des.Key = Encoding.ASCII.GetBytes(_privacy[0].ExtraValue1);
                Des.IV = Encoding.ASCII.GetBytes(_privacy[0].ExtraValue2);

                var inBuffer = Encoding.UTF8.GetBytes(source);
                string outStr = "";

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, Des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inBuffer, 0, inBuffer.Length);
                        // FlushFinalBlock writes the padded last block into ms; reading ms before
                        // this would miss it.
                        cs.FlushFinalBlock();
                        outStr = Convert.ToBase64String(ms.ToArray());
                    }
                }
                return outStr;
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("desEncryptBase64 = " + ex.Message);
                return string.Empty;
            }
        }

        public static string EncryptAndSerializeString(string source, string enc)
        {
            // Null or empty input returns empty before the key file is touched.
            if (string.IsNullOrEmpty(source))
                return string.Empty;

            // Called outside the try, so an exception thrown while reading the file reaches the
            // caller instead of being logged.
            List<ClPrivacy> _privacy = GetPrivacy(enc);
            if (_privacy == null)
                return string.Empty;

            try
            {
                var inBuffer = Encoding.UTF8.GetBytes(source);
                Aes aesProvider = Aes.Create();
                // Key and IV are the UTF-8 bytes of entry 1. AES accepts only a 16, 24 or 32 byte
                // key and a 16 byte IV; any other length makes the setter throw, and the catch
                // returns empty.
                aesProvider.Key = Encoding.UTF8.GetBytes(_privacy[1].ExtraValue1);
                aesProvider.IV = Encoding.UTF8.GetBytes(_privacy[1].ExtraValue2);

                aesProvider.Mode = CipherMode.CBC;
                aesProvider.Padding = PaddingMode.PKCS7;

                // block encrypt
                var encryptBuffer = aesProvider.CreateEncryptor().TransformFinalBlock(inBuffer, 0, inBuffer.Length);
                return Convert.ToBase64String(encryptBuffer);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("[EncryptAndSerializeString] err = " + ex.Message);
            }
            return string.Empty;
        }

        private static List<ClPrivacy> GetPrivacy(string enc_path)
        {
            if (string.IsNullOrEmpty(enc_path))
            {
                LogHelp.WriteError("Unable to read .enc file");
                return null;
            }

            // A missing or unreadable file throws here rather than returning null.
            string jsonValues = File.ReadAllText(enc_path);
            if (jsonValues.Length == 0)
            {
                LogHelp.WriteError("The file may be corrupted and cannot be read.");
                return null;
            }

            string s = Interpret.GetContent(jsonValues, "YOUR_ENC_FILE_KEY");
            if (s.Length == 0)
            {
                LogHelp.WriteError("Unable to decipher file");
                return null;
            }

            JsonSerializer serializer = new JsonSerializer();
            using (var sr = new StringReader(s))
            using (var reader = new JsonTextReader(sr))
            {
                // JSON that holds null deserializes to null, which both callers treat as a failed
                // load.
                return serializer.Deserialize<List<ClPrivacy>>(reader);
            }
        }
    }
}
