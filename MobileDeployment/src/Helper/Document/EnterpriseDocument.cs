/*
 * Loads, holds and saves an EnterpriseDefinition. Open tries decrypted text first and parses it
 * with Json.NET, otherwise reads the path as plain JSON. When that yields nothing, it resets to a
 * new definition and returns FILE_NOT_EXIST. On success it enforces a minimum alphatime. Save
 * writes encrypted or plain by its flag, and the cache methods do nothing.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class EnterpriseDocument : Document
    {
        EnterpriseDefinition SysEnterpriseSetting;

        public override void InitialModule()
        {
            SysEnterpriseSetting = null;
            SysEnterpriseSetting = new EnterpriseDefinition();
        }

        public override MDSErr Open(string path) {
            SysEnterpriseSetting = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysEnterpriseSetting = JsonConvert.DeserializeObject<EnterpriseDefinition>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysEnterpriseSetting = (EnterpriseDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(EnterpriseDefinition), path);
                if(SysEnterpriseSetting == null){
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            }
            // Applies after either successful branch: alphatime below 500 is raised to 500, so a
            // stored 120 becomes 500 while 800 stays. The FILE_NOT_EXIST path returns before this
            // and keeps the value of a new EnterpriseDefinition.
            if(SysEnterpriseSetting.alphatime < 500)
                SysEnterpriseSetting.alphatime = 500;
            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysEnterpriseSetting, path);
            return JSONSerializerHelper.OnlySerialize(SysEnterpriseSetting, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public EnterpriseDefinition GetData()
        {
            return SysEnterpriseSetting;
        }
    }
}
