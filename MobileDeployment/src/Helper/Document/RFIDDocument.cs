using Serilog;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// UHF RFID
    /// </summary>
    public class RFIDDocument : Document
    {
        /// <summary>
        /// Built from ModuleType and ModuleRegion on InitialModule, or replaced wholesale by the
        /// loaded file on Open.
        /// </summary>
        private UHFDefinition SysRFID_UHF;

        /// <summary>
        /// Module on the device (E310, E710)
        /// </summary>
        public int ModuleType { get; set; }

        /// <summary>
        /// Module Region (ex.UNITED STATES, EUROPE...) 
        /// </summary>
        public string ModuleRegion { get; set; }

        /// <summary>
        /// Initial module
        /// </summary>
        public override void InitialModule()
        {
            // ModuleType and ModuleRegion must be set before this is called, since the defaults
            // are built from them.
            SysRFID_UHF = null;
            SysRFID_UHF = new UHFDefinition();
            SysRFID_UHF.InitialParameter(ModuleType, ModuleRegion);
        }

        /// <summary>
        /// Open and get the document data
        /// </summary>
        /// <param name="path">Document path</param>
        /// <returns></returns>
        public override MDSErr Open(string path)
        {
            SysRFID_UHF = null;

            // The encrypted form is tried first; an empty result means the file is missing, plain,
            // or could not be decrypted.
            var data = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(data)) // Has been encrypted 
            {
                // If the decrypted text deserializes to null, Open still returns NONE and GetData
                // then returns null.
                SysRFID_UHF = JsonConvert.DeserializeObject<UHFDefinition>(data);
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }
            else
            {
                SysRFID_UHF = (UHFDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(UHFDefinition), path);
                if (SysRFID_UHF == null)
                {
                    // Falls back to defaults for the current ModuleType and ModuleRegion and
                    // reports FILE_NOT_EXIST.
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }
            return MDSErr.NONE;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="path">Document save path</param>
        /// <param name="encryped">Document save encryped</param>
        /// <returns></returns>
        public override MDSErr Save(string path, bool encryped)
        {
            // The caller chooses the format; a file opened encrypted is saved plain unless
            // encryped is true.
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysRFID_UHF, path);
            else
                return JSONSerializerHelper.OnlySerialize(SysRFID_UHF, path);
        }

        /// <summary>
        /// Open the document cache
        /// </summary>
        /// <param name="path">Cache path</param>
        /// <returns></returns>
        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        /// <summary>
        /// Close the document cache
        /// </summary>
        public override void CloseCache()
        {
        }

        /// <summary>
        /// Get RFID data
        /// </summary>
        /// <returns></returns>
        public UHFDefinition GetData()
        {
            return SysRFID_UHF;
        }

        /// <summary>
        /// Change Country and re-initial selected lists
        /// </summary>
        /// <param name="module"></param>
        /// <param name="country"></param>
        public void ChangeCountry(string module, string country)
        {
            // Only the R2000 and default branches rebuild the RF link; E710 and E310 keep their
            // link settings and just take the new default power.
            int power;
            UHFTable table = UHFTable.getInstance();

            switch (module)
            {
                // Table index 1 serves both R2000 and any unrecognised module name, including
                // null.
                case "R2000":
                    {
                        power = table.GetDefault(1, country);
                        SysRFID_UHF.InitialRFLink(1, country);
                    }
                    break;
                case "E710":
                    {
                        power = table.GetDefault(2, country);
                    }
                    break;
                case "E310":
                    {
                        power = table.GetDefault(3, country);
                    }
                    break;
                default:
                    {
                        power = table.GetDefault(1, country);
                        SysRFID_UHF.InitialRFLink(1, country);
                    }
                    break;
            }

            // The previous TxPower is always overwritten with the country default, so any
            // user-chosen power is lost on a country change.
            SysRFID_UHF.TxPower = power;
        }
    }
}
