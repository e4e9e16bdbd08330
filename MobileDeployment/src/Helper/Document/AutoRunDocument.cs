/*
 * Keeps the auto-run operation list read from a file. Open first tries the encrypted form and
 * falls back to plain JSON. When both fail, it puts an empty list in place through InitialModule
 * and reports FILE_NOT_EXIST, so GetData still gives a usable object after a failed read. Save
 * writes the same object either encrypted or plain. The cache calls do nothing here.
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
    /// Holds the auto-run list of AutoRun.json; read as encrypted first, then as plain JSON, with an empty
    /// list on failure.
    /// </summary>
    public class AutoRunDocument : Document
    {
        OperationDefinition SysOperation;

        public override void InitialModule()
        {
            SysOperation = null;
            SysOperation = new OperationDefinition();
        }

        public override MDSErr Open(string path)
        {
            // Clearing first means a load that throws leaves no data from an earlier file behind.
            SysOperation = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            // A non-empty string means the file decrypted; an empty one sends the same path
            // through the plain reader.
            if (!string.IsNullOrEmpty(json))
            {
                SysOperation = JsonConvert.DeserializeObject<OperationDefinition>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysOperation = (OperationDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(OperationDefinition), path);
                if(SysOperation == null){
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
                return JSONSerializerHelper.EncryptAndSerialize(SysOperation, path);
            return JSONSerializerHelper.OnlySerialize(SysOperation, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public OperationDefinition GetData()
        {
            return SysOperation;
        }
    }
}
