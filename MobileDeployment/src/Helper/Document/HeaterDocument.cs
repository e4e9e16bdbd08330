/*
 * Keeps one HeaterDefinition in memory and stores it as plain or AES-encrypted JSON, and makes
 * sure a freshly initialised or plainly loaded definition has at least one heater profile.
 * InitialModule and the plain-JSON load path both add an active profile named "Default" when none
 * exists. Save creates the target folder before handing the object to JSONSerializerHelper, and
 * GetData returns the held object itself.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;
using static MobileDeployment.Helper.Inner.MDSErr;

namespace MobileDeployment.Helper.Document
{
    public class HeaterDocument : Document
    {
        private HeaterDefinition SysHeater;

        public override void InitialModule()
        {
            SysHeater = null;
            SysHeater = new HeaterDefinition();
            HeaterProfile profile = new HeaterProfile
            {
                ProfileName = "Default", 
                IsActive = true
            };
            SysHeater.Profiles.Add(profile);
        }

        public override void CloseCache()
        {
        }

        public override MDSErr Open(string path)
        {
            SysHeater = null;
            // An encrypted file decrypts to JSON here; a plain file fails Base64 decoding and
            // comes back empty, which selects the plain read below.
            string jsonString = File.JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(jsonString))
            {
                //是否加密
                SysHeater = JsonConvert.DeserializeObject<HeaterDefinition>(jsonString);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
                return NONE;
            }

            SysHeater = (HeaterDefinition)File.JSONSerializerHelper.OnlyDeserialize(typeof(HeaterDefinition), path);
            if (SysHeater == null)
            {
                InitialModule();
                // Covers a missing file as well as a corrupt one, since OnlyDeserialize returns
                // null for both; defaults are restored before the error code is returned.
                return FIX_THE_ERROR;
            }
            Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");

            // 相容處理：若沒有 Profiles 則補上一個 預設加熱設定(正常應用不會發生，但是保險加上)
            if (SysHeater.Profiles.Count == 0)
            {
                // Only the plain-JSON branch reaches this step; the encrypted branch above returns
                // before it.
                HeaterProfile profile = new HeaterProfile
                {
                    ProfileName = "Default",
                    IsActive = true
                };
                SysHeater.Profiles.Add(profile);
            }

            return NONE;
        }

        public override MDSErr OpenCache(string path)
        {
            return NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            // auto create directory
            string directory = Path.GetDirectoryName(path);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Without the folder creation above, StreamWriter would throw on a missing directory
            // and the helper would report SERIALIZER_FAIL.
            if (encryped)
            {
                return File.JSONSerializerHelper.EncryptAndSerialize(SysHeater, path);
            }

            return File.JSONSerializerHelper.OnlySerialize(SysHeater, path);
        }

        public HeaterDefinition GetData()
        {
            return SysHeater;
        }
    }
}
