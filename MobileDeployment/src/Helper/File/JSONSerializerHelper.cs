/*
 * Reads and writes objects as JSON files, either as indented plain text or as one Base64 line
 * holding the AES-CBC encryption of that JSON, and encrypts or decrypts single strings the same
 * way. Every encrypt and decrypt method builds its transform from the same two static strings, so
 * anything written by one is readable only through the matching method here. Document classes call
 * DecryptAndDeserialize first and fall back to OnlyDeserialize when it returns null or empty,
 * which is how one Open handles both formats. Failures that are caught are logged and turned into
 * MDSErr codes, null or an empty string.
 */
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using static MobileDeployment.Helper.Inner.MDSErr;

namespace MobileDeployment.Helper.File
{
    public class JSONSerializerHelper
    {
        /// <summary>
        /// Both strings are used as their UTF-8 bytes; AES accepts only 16, 24 or 32 key bytes and
        /// exactly 16 IV bytes, so another length makes every encrypt and decrypt call here fail
        /// into its catch block, and any change of value leaves files already written
        /// undecryptable.
        /// </summary>
        private static string key = "REPLACE_WITH_24_CHAR_KEY";
        private static string iv = "REPLACE_16CH_IV_";

        public static MDSErr OnlySerialize(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return SERIALIZE_PATH_EMPTY;
            }

            try
            {
                var serializer = new JsonSerializer();
                // Null properties are left out of the file, unlike EncryptAndSerialize, whose
                // JsonConvert output keeps them.
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.Formatting = Formatting.Indented;

                // StreamWriter creates the file or truncates an existing one; a missing folder
                // throws DirectoryNotFoundException, an IOException, which ends as
                // SERIALIZER_FAIL.
                using (StreamWriter sw = new StreamWriter(path))
                using (JsonWriter writer = new JsonTextWriter(sw))
                {
                    // Exceptions other than the two caught below, such as serialization errors,
                    // propagate to the caller.
                    serializer.Serialize(writer, obj);
                }
                Log.Information($"[Save] {Path.GetFileName(path)} <encryped = false>");
                return NONE;
            }
            catch (UnauthorizedAccessException ex)
            {
                //嘗試於沒有權限的資料夾創立檔案
                Log.Error("[OnlySerialize] UnauthorizedAccessException = " + ex.Message);
                return UNAUTHORIZED_ACCESS;
            }
            catch (IOException ex)
            {
                // HResult is a signed int, so it is reinterpreted as uint to compare with the
                // unsigned hex literal; only that one code maps to OUT_OF_DISK_SPACE and every
                // other IO failure to SERIALIZER_FAIL.
                int hr = ex.HResult;
                Log.Error($"OnlySerialize err={hr}");
                uint uiErr = (uint)hr;
                if (uiErr == 0x80070070)
                {
                    return OUT_OF_DISK_SPACE;
                }

                return SERIALIZER_FAIL;
            }
        }

        /// <summary>
        /// Returns the deserialized object, or null when the path is empty, the file is missing,
        /// the file is empty, or reading or parsing throws; callers cannot tell these cases apart.
        /// </summary>
        public static object OnlyDeserialize(Type type, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            if (!System.IO.File.Exists(path))
            {
                return null;
            }

            object obj = null;
            try
            {
                using (StreamReader sr = System.IO.File.OpenText(path))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    obj = serializer.Deserialize(sr, type);
                }
            }
            catch (Exception ex)
            {
                // The exception text goes only to Trace, while the log records just the target
                // type.
                Log.Error("[OnlyDeserialize] error type = " + type);
                Trace.Write("[OnlyDeserialize] " + ex.Message);
            }
            return obj;
        }

        public static object test(Type type, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            object obj = null;
            try
            {
                using (StreamReader sr = System.IO.File.OpenText(path))
                {
                    JObject jobject = JObject.Parse(sr.ReadToEnd());
                    Console.WriteLine("--- 使用 JObject.Parse ---");
                    Console.WriteLine($"TE Version: {jobject["Common"]["TeVersion"]}");
                    Console.WriteLine($"Setting Version (Common): {jobject["Common"]["SettingVersion"]}");
                    Console.WriteLine($"Setting Version (SETTINGS[0]): {jobject["SETTINGS"][0]["SettingVersion"]}");
                    Console.WriteLine($"Setting Version Device (SETTINGS[0]): {jobject["SETTINGS"][0]["SettingVersionDevice"]}");
                }
            }
            catch (Exception ex)
            {
                Log.Error("[OnlyDeserialize] err = " + ex.Message);
            }
            return obj;
        }

        /// <summary>
        /// Serializes to indented JSON, encrypts its UTF-8 bytes with AES-CBC and PKCS7 padding,
        /// and writes the Base64 text as one line. Padding rounds up to whole 16-byte blocks: 100
        /// bytes of JSON become 112 cipher bytes and 152 Base64 characters.
        /// </summary>
        public static MDSErr EncryptAndSerialize(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return SERIALIZE_PATH_EMPTY;
            }

            // This call sits outside the try, so a serialization exception reaches the caller
            // instead of becoming SERIALIZER_FAIL.
            string json = JsonConvert.SerializeObject(obj, Formatting.Indented);
            if (string.IsNullOrEmpty(json))
            {
                return SERIALIZER_FAIL;
            }

            try
            {
                byte[] bytesToBeEncrypted = Encoding.UTF8.GetBytes(json);
                Aes aesAlgorithm = Aes.Create();
                aesAlgorithm.Key = Encoding.UTF8.GetBytes(key);
                aesAlgorithm.IV = Encoding.UTF8.GetBytes(iv);
                aesAlgorithm.Mode = CipherMode.CBC;
                aesAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform crypto = aesAlgorithm.CreateEncryptor();
                byte[] bytesEncrypted = crypto.TransformFinalBlock(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                string encryped = Convert.ToBase64String(bytesEncrypted);
                // WriteLine appends a line break after the Base64 text; Convert.FromBase64String
                // ignores whitespace, so the decrypt side still reads it.
                StreamWriter sw = new StreamWriter(path);
                sw.WriteLine(encryped);
                sw.Close();
                Log.Information($"[Save] {Path.GetFileName(path)} <encryped = true>");
            }
            catch (Exception err)
            {
                Log.Error("[EncryptAndSerialize] err = " + err.Message);
                return SERIALIZER_FAIL;
            }

            return NONE;
        }

        /// <summary>
        /// Returns the decrypted JSON text, null for a missing file, or an empty string on any
        /// failure. A plain JSON file is not valid Base64, so FromBase64String throws
        /// FormatException, which is swallowed without logging; that quiet empty result is what
        /// callers use to fall back to plain deserialization.
        /// </summary>
        public static string DecryptAndDeserialize(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                return null;
            }

            try
            {
                System.IO.StreamReader file = new System.IO.StreamReader(path);
                string source = file.ReadToEnd();
                file.Close();
                byte[] bytesToBeDecrypted = Convert.FromBase64String(source);
                Aes aesAlgorithm = Aes.Create();
                aesAlgorithm.Key = Encoding.UTF8.GetBytes(key);
                aesAlgorithm.IV = Encoding.UTF8.GetBytes(iv);
                aesAlgorithm.Mode = CipherMode.CBC;
                aesAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform crypto = aesAlgorithm.CreateDecryptor();
                byte[] decryptedBytes = crypto.TransformFinalBlock(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                return Encoding.UTF8.GetString(decryptedBytes);
            }
            catch (FormatException)
            {
            }
            catch (Exception err)
            {
                // Reached for valid Base64 that fails to decrypt, such as invalid padding from a
                // different key, or for a read error.
                Log.Error("[DecryptAndDeserialize] err = " + err.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Decrypts Base64 text produced by EncryptAndSerializeString with the same key and IV; bad
        /// Base64 is written to the console, other errors to the log, and both return an empty
        /// string, as does a null source, whose exception is caught here too.
        /// </summary>
        public static string DecryptAndDeserializeString(string source)
        {
            try
            {
                byte[] bytesToBeDecrypted = Convert.FromBase64String(source);
                Aes aesAlgorithm = Aes.Create();
                aesAlgorithm.Key = Encoding.UTF8.GetBytes(key);
                aesAlgorithm.IV = Encoding.UTF8.GetBytes(iv);
                aesAlgorithm.Mode = CipherMode.CBC;
                aesAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform crypto = aesAlgorithm.CreateDecryptor();
                byte[] decryptedBytes = crypto.TransformFinalBlock(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                return Encoding.UTF8.GetString(decryptedBytes);
            }
            catch (FormatException err)
            {
                Console.WriteLine("[DecryptAndDeserialize] err = " + err.Message);
            }
            catch (Exception err)
            {
                Log.Error("[DecryptAndDeserialize] err = " + err.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the Base64 of the encrypted UTF-8 bytes, or an empty string for null or empty
        /// input and on failure; a 5-byte string pads to one 16-byte block, giving 24 Base64
        /// characters.
        /// </summary>
        public static string EncryptAndSerializeString(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(source);
                Aes aesAlgorithm = Aes.Create();
                aesAlgorithm.Key = Encoding.UTF8.GetBytes(key);
                aesAlgorithm.IV = Encoding.UTF8.GetBytes(iv);
                aesAlgorithm.Mode = CipherMode.CBC;
                aesAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform crypto = aesAlgorithm.CreateEncryptor();
                byte[] encryptBytes = crypto.TransformFinalBlock(bytes, 0, bytes.Length);
                string encryped = Convert.ToBase64String(encryptBytes);
                return encryped;
            }
            catch (FormatException err)
            {
                Console.WriteLine("[EncryptAndSerializeString] err = " + err.Message);
            }
            catch (Exception err)
            {
                Log.Error("[EncryptAndSerializeString] err = " + err.Message);
            }

            return string.Empty;
        }
    }
}
