/*
 * Keeps one IntentList for the Document framework. Open tries the encrypted reader and falls back
 * to plain JSON. When both give nothing, it leaves a new empty list and returns FILE_NOT_EXIST.
 * Save writes the same list back through the helper that matches its encryped flag and returns
 * that helper's status.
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
    /// Holds the broadcast intents of BroadcastIntent.json; read as encrypted first, then as plain
    /// JSON, with an empty list on failure.
    /// </summary>
    public class IntentDocument : Document
    {
        IntentList SysIntent;

        public override void InitialModule()
        {
            SysIntent = null;
            SysIntent = new IntentList();
        }

        public override MDSErr Open(string path)
        {
            // Cleared before loading, so the list from an earlier Open never survives into a new
            // one.
            SysIntent = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysIntent = JsonConvert.DeserializeObject<IntentList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysIntent = (IntentList)JSONSerializerHelper.OnlyDeserialize(typeof(IntentList), path);
                if(SysIntent == null){
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// The format is chosen here by the caller, not remembered from Open, so a file opened as
        /// encrypted can be written back through OnlySerialize.
        /// </summary>
        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysIntent, path);
            return JSONSerializerHelper.OnlySerialize(SysIntent, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public IntentList GetData()
        {
            return SysIntent;
        }
    }
}
