/*
 * Writes and reads objects as XML files, either plain or streamed through an AES CryptoStream
 * keyed from one constant string. The encrypt and decrypt pair must agree on key bytes and text
 * encoding, so files written by EncryptAndSerialize are readable only through
 * DecryptAndDeserialize. The serialize methods let exceptions reach the caller, while the
 * deserialize methods swallow errors raised while deserializing and return null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace MobileDeployment.Helper.File
{
    /// <summary>
    /// Helper for Xml Serialize and Unserialize
    /// </summary>
    public class XMLSerializerHelper
    {
        /// <summary>
        /// Its encoded bytes serve as both AES key and IV below, so they must come to 16 bytes, the
        /// only IV size AES accepts.
        /// </summary>
        private const string particularKey = "REPLACE_16CH_KEY";
        #region Public methods
        /// <summary>
        /// Serialize and encrypt
        /// </summary>
        /// <param name="path">destination path</param>
        /// <param name="obj">generic object</param>
        public static void EncryptAndSerialize(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            // FileMode.Create empties an existing file before anything is written, so its old
            // content is gone even if serialization then throws.
            System.IO.FileStream fileStream = System.IO.File.Open(path, FileMode.Create);
            if (fileStream != null)
            {
                Aes aesAlgorithm = Aes.Create();
                // Encoding.Default depends on the runtime and, on .NET Framework, on the machine's
                // code page; both directions in this class use it, so the key bytes match only
                // where that encoding is the same.
                byte[] bytesKey = Encoding.Default.GetBytes(particularKey);
                // Aes.Create defaults to CBC mode with PKCS7 padding, and the same bytes are
                // passed as key and IV.
                CryptoStream cryptoStream = new CryptoStream(fileStream, aesAlgorithm.CreateEncryptor(bytesKey, bytesKey), CryptoStreamMode.Write);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(obj.GetType());
                    serializer.Serialize(cryptoStream, obj);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Closing the CryptoStream writes the final padded block and also closes the
                    // file stream beneath it, so it has to come first.
                    cryptoStream.Close();
                    fileStream.Close();
                    fileStream = null;
                }
            }
        }

        /// <summary>
        /// Only Serialize
        /// </summary>
        /// <param name="path">destination path</param>
        /// <param name="obj">generic object</param>
        public static void OnlySerialize(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            System.IO.FileStream fileStream = System.IO.File.Open(path, FileMode.Create);
            if (fileStream != null)
            {
                try
                {
                    // XmlSerializer works from the runtime type of obj, so a null obj throws here,
                    // and the catch passes the exception on after the finally block closes the
                    // file.
                    XmlSerializer serializer = new XmlSerializer(obj.GetType());
                    serializer.Serialize(fileStream, obj);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }
        }

        /// <summary>
        /// Decrypt and deserialize
        /// </summary>
        /// <param name="type">target type</param>
        /// <param name="path">data path</param>
        /// <returns></returns>
        public static object DecryptAndDeserialize(Type type, string path)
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
            System.IO.FileStream fileStream = new System.IO.FileStream(path, FileMode.Open);
            if (fileStream != null)
            {
                System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream);
                byte[] bytesKey = Encoding.Default.GetBytes(particularKey);
                Aes aesAlgorithm = Aes.Create();
                // Decryption happens while XmlSerializer reads through the CryptoStream, so a
                // wrong key or a corrupt file fails inside the try and leaves obj null.
                CryptoStream cryptoStream = new CryptoStream(fileStream, aesAlgorithm.CreateDecryptor(bytesKey, bytesKey), CryptoStreamMode.Read);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    obj = serializer.Deserialize(cryptoStream);
                }
                catch
                {
                }
                finally
                {
                    streamReader.Close();
                    fileStream.Close();
                    fileStream = null;
                }
            }
            return obj;
        }

        /// <summary>
        /// Only deserialize 
        /// </summary>
        /// <param name="type">target type</param>
        /// <param name="path">data path</param>
        /// <returns></returns>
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
            System.IO.FileStream fileStream = new System.IO.FileStream(path, FileMode.Open);
            if (fileStream != null)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    // Any parse error, including XML whose root does not match the requested type,
                    // is swallowed and leaves obj null.
                    obj = serializer.Deserialize(fileStream);
                }
                catch
                {
                }
                finally
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }
            return obj;
        }
        #endregion
    }
}
