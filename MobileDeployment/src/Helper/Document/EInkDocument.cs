/*
 * Keeps one EInkDefinition in memory and stores it as JSON that may be AES-encrypted. Open first
 * tries to decrypt the file, and only when that yields nothing does it read the file as plain
 * JSON; Save picks the format from its encryped flag. GetData returns the held object, which is
 * null until InitialModule or Open has run.
 */
using static MobileDeployment.Helper.Inner.MDSErr;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class EInkDocument : Document
    {
        private EInkDefinition SysEInkData;

        public override void CloseCache()
        {
            
        }

        public override void InitialModule()
        {
            SysEInkData = null;
            SysEInkData = new EInkDefinition();
        }

        public override MDSErr Open(string path)
        {
            SysEInkData = null;
            // DecryptAndDeserialize returns null for a missing file and an empty string when the
            // content is not valid Base64 or fails to decrypt, so a plain JSON file falls through
            // to the read below.
            string jsonString = File.JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(jsonString))
            {
                //是否加密
                SysEInkData = JsonConvert.DeserializeObject<EInkDefinition>(jsonString);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
                return NONE;
            }

            SysEInkData = (EInkDefinition)File.JSONSerializerHelper.OnlyDeserialize(typeof(EInkDefinition), path);
            if (SysEInkData == null)
            {
                InitialModule();
                // Reached for a missing or unparsable plain file; the object is reset to defaults
                // first so GetData does not return null afterwards.
                return FILE_NOT_EXIST;
            }
            Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            return NONE;
        }

        public override MDSErr OpenCache(string path)
        {
            return NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
            {
                return File.JSONSerializerHelper.EncryptAndSerialize(SysEInkData, path);
            }
            
            return File.JSONSerializerHelper.OnlySerialize(SysEInkData, path);
        }

        public EInkDefinition GetData()
        {
            return SysEInkData;
        }
    }
}
