// Stand-in for Chilkat.SshKey (Chilkat's commercial SSH library, which no registry serves here):
// the members ImportKeyWindow calls. The key text is checked by parsing it with SSH.NET's
// PrivateKeyFile, which reads OpenSSH/PEM and PuTTY (.ppk) private keys.
using System;
using System.IO;
using System.Text;
using Renci.SshNet;

namespace Chilkat
{
    public class SshKey
    {
        private const string PuttyHeader = "PuTTY-User-Key-File-";

        public string Password { get; set; }

        public string LastErrorText { get; private set; } = string.Empty;

        /// <summary>
        /// Returns the whole text of the file, or null (with LastErrorText set) when it cannot be read.
        /// </summary>
        public string LoadText(string path)
        {
            try
            {
                LastErrorText = string.Empty;
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Accepts an OpenSSH or PEM private key ("-----BEGIN ... PRIVATE KEY-----").
        /// </summary>
        public bool FromOpenSshPrivateKey(string keyText)
        {
            if (keyText == null || !keyText.TrimStart().StartsWith("-----BEGIN", StringComparison.Ordinal))
            {
                LastErrorText = "Not an OpenSSH private key.";
                return false;
            }
            return Parse(keyText);
        }

        /// <summary>
        /// Accepts a PuTTY private key (.ppk, "PuTTY-User-Key-File-2/3").
        /// </summary>
        public bool FromPuttyPrivateKey(string keyText)
        {
            if (keyText == null || !keyText.TrimStart().StartsWith(PuttyHeader, StringComparison.Ordinal))
            {
                LastErrorText = "Not a PuTTY private key.";
                return false;
            }
            return Parse(keyText);
        }

        private bool Parse(string keyText)
        {
            try
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(keyText)))
                using (new PrivateKeyFile(stream, string.IsNullOrEmpty(Password) ? null : Password))
                {
                }
                LastErrorText = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }
    }
}
