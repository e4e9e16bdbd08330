/*
 * Keeps one ADCContent for the Document framework. InitialModule starts an empty one, and Open
 * loads it with the encrypted reader first and plain JSON second. Save writes it through the
 * helper chosen by the encryped flag and passes that helper's status straight back. GetData
 * returns the stored object as is.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// Holds the app list of Programme.json, from which AutoInstallation, AutoRun and AutoPermission
    /// are rebuilt on save; read as encrypted first, then as plain JSON, with an empty list on
    /// failure.
    /// </summary>
    public class ProgramDocument : Document
    {
        ADCContent SysProgram;

        public override void InitialModule()
        {
            SysProgram = null;
            SysProgram = new ADCContent();
        }

        public override MDSErr Open(string path)
        {
            SysProgram = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysProgram = JsonConvert.DeserializeObject<ADCContent>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                // The plain reader takes a Type and returns object, so the result is cast; null
                // from it is the only failure signal checked.
                SysProgram = (ADCContent)JSONSerializerHelper.OnlyDeserialize(typeof(ADCContent), path);
                if(SysProgram == null){
                    InitialModule();
                    // Before returning FILE_NOT_EXIST the field is reset to a new ADCContent, so
                    // callers that ignore the status still get an empty object rather than null.
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            }

            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysProgram, path);
            return JSONSerializerHelper.OnlySerialize(SysProgram, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public ADCContent GetData()
        {
            return SysProgram;
        }
    }
}
