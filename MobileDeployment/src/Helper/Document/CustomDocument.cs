/*
 * Keeps one CustomDefinition for the Document framework: InitialModule installs a default object,
 * Open replaces it from a file and Save writes it back in the format the caller picks. GetData
 * returns that same field, so whatever a caller edits through it is what the next Save writes.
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
    /// Holds the custom settings of Customization.json; read as encrypted first, then as plain JSON,
    /// with defaults on failure.
    /// </summary>
    public class CustomDocument : Document
    {
        CustomDefinition SysCustom;

        public override void InitialModule()
        {
            SysCustom = null;
            SysCustom = new CustomDefinition();
        }

        public override MDSErr Open(string path)
        {
            SysCustom = null;
            // A null or empty result means the file was not read as encrypted, and control falls
            // to the plain-JSON reader.
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysCustom = JsonConvert.DeserializeObject<CustomDefinition>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysCustom = (CustomDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(CustomDefinition), path);
                if(SysCustom == null){
                    // On a failed plain read the document is reset to defaults, so GetData still
                    // returns an object even though FILE_NOT_EXIST is reported.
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
                return JSONSerializerHelper.EncryptAndSerialize(SysCustom, path);
            return JSONSerializerHelper.OnlySerialize(SysCustom, path);
        }

        /// <summary>
        /// No cache is kept: this reports NONE without reading the path.
        /// </summary>
        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public CustomDefinition GetData()
        {
            return SysCustom;
        }
    }
}
