/*
 * Loads, holds and saves an InstallationList. Open first tries
 * JSONSerializerHelper.DecryptAndDeserialize and parses any text it returns with Json.NET. If none
 * comes back, it reads the path as plain JSON, and if that also fails it resets to an empty list
 * and returns FILE_NOT_EXIST. Save writes encrypted or plain according to its flag, and the cache
 * methods are no-ops.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class InstallationDocument : Document
    {
        InstallationList SysInstallation;

        public override void InitialModule()
        {
            SysInstallation = null;
            SysInstallation = new InstallationList();
        }

        public override MDSErr Open(string path)
        {
            SysInstallation = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysInstallation = JsonConvert.DeserializeObject<InstallationList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                // Reached when the decrypt step returned null or empty text; the log line records
                // which path was taken.
                SysInstallation = (InstallationList)JSONSerializerHelper.OnlyDeserialize(typeof(InstallationList), path);
                if(SysInstallation == null){
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            }

            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysInstallation, path);
            return JSONSerializerHelper.OnlySerialize(SysInstallation, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public InstallationList GetData()
        {
            return SysInstallation;
        }
    }
}
