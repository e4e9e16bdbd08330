/*
 * Keeps one WmdsAgentDefinition for the Document framework. Open reads the file through
 * DecryptAndDeserialize and, only if that yields no text, through the plain-JSON reader. If both
 * fail, it leaves a default definition and returns FILE_NOT_EXIST. Save takes an explicit encryped
 * flag to choose the writer, and GetData returns the stored object itself.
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
    /// Holds the agent connection settings of WmdsAgent.json; read as encrypted first, then as plain
    /// JSON, with defaults on failure.
    /// </summary>
    public class WmdsAgentDocument : Document
    {
        WmdsAgentDefinition SysWmdsAgent;

        /// <summary>
        /// Serves both as the start of a new document and as Open's fallback when nothing could be
        /// read.
        /// </summary>
        public override void InitialModule()
        {
            SysWmdsAgent = null;
            SysWmdsAgent = new WmdsAgentDefinition();
        }

        public override MDSErr Open(string path)
        {
            SysWmdsAgent = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                // The log line with encryped = true is written only after the decrypted text has
                // become the object.
                SysWmdsAgent = JsonConvert.DeserializeObject<WmdsAgentDefinition>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysWmdsAgent = (WmdsAgentDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(WmdsAgentDefinition), path);
                if(SysWmdsAgent == null){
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
                return JSONSerializerHelper.EncryptAndSerialize(SysWmdsAgent, path);
            return JSONSerializerHelper.OnlySerialize(SysWmdsAgent, path);
        }

        /// <summary>
        /// Reports NONE without opening anything; CloseCache below likewise has nothing to release.
        /// </summary>
        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public WmdsAgentDefinition GetData()
        {
            return SysWmdsAgent;
        }
    }
}
