/*
 * Keeps the list of certificates read from a file. Open tries decryption first, then plain JSON.
 * If neither gives an object, it installs an empty CertificateList and returns FILE_NOT_EXIST, so
 * callers can go on with no certificates. Save picks its format only from the encryped flag.
 * OpenCache and CloseCache do nothing and always report success.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// Holds the certificates of InstallCertification.json; read as encrypted first, then as plain
    /// JSON, with an empty list on failure.
    /// </summary>
    public class CertificationDocument : Document
    {
        CertificateList SysCertificate;

        public override void InitialModule()
        {
            SysCertificate = null;
            SysCertificate = new CertificateList();
        }

        public override MDSErr Open(string path)
        {
            // The old list is dropped before reading, so nothing from a previous file survives a
            // failed read.
            SysCertificate = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysCertificate = JsonConvert.DeserializeObject<CertificateList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysCertificate = (CertificateList)JSONSerializerHelper.OnlyDeserialize(typeof(CertificateList), path);
                // Only the plain read is checked for null; a successful decrypt is taken as a
                // valid list.
                if(SysCertificate == null){
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// The format written need not match the format the file was read in.
        /// </summary>
        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysCertificate, path);
            return JSONSerializerHelper.OnlySerialize(SysCertificate, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public CertificateList GetData()
        {
            return SysCertificate;
        }
    }
}
