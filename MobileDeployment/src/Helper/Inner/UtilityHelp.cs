using MobileDeployment.Helper.File;
using System;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Small path and text helpers shared by the pages and documents.
    /// </summary>
    public static class UtilityHelp
    {
        /// <summary>
        /// True for an absolute http or https address.
        /// </summary>
        public static bool CheckIsURL(string source)
        {
            Uri uri;
            if (string.IsNullOrEmpty(source) || !Uri.TryCreate(source, UriKind.Absolute, out uri))
            {
                return false;
            }
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// True for an absolute ftp address.
        /// </summary>
        public static bool CheckIsFTP(string source)
        {
            Uri uri;
            if (string.IsNullOrEmpty(source) || !Uri.TryCreate(source, UriKind.Absolute, out uri))
            {
                return false;
            }
            return uri.Scheme == Uri.UriSchemeFtp;
        }

        /// <summary>
        /// The folder of a device path, which uses '/' whatever the PC uses: "/sdcard/a/b.wav"
        /// gives "/sdcard/a". A name without any '/' gives an empty string.
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            int index = path.LastIndexOf('/');
            if (index < 0)
            {
                return string.Empty;
            }
            if (index == 0)
            {
                return "/";
            }
            return path.Substring(0, index);
        }

        /// <summary>
        /// AES with the program's key, as Base64 text (the same cipher as the encrypted JSON files).
        /// </summary>
        public static string EncryptStringToBytes_Aes(string plainText)
        {
            return JSONSerializerHelper.EncryptAndSerializeString(plainText);
        }

        /// <summary>
        /// Reverse of EncryptStringToBytes_Aes; text that does not decrypt gives an empty string.
        /// </summary>
        public static string DecryptStringFromBytes_Aes(this string cipherText)
        {
            return JSONSerializerHelper.DecryptAndDeserializeString(cipherText);
        }
    }
}
