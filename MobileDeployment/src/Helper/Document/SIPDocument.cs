using System;
using System.Linq;

using Serilog;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// SIP
    /// </summary>
    public class SIPDocument : Document
    {
        private SipDefinition SysSIP;
        /// <summary>
        /// Write-only; it must be assigned before InitialModule or Open, since both read ModelID
        /// and SDKLevel from it.
        /// </summary>
        private ADCCommon _Common;
        /// <summary>
        /// Device model
        /// </summary>
        public ADCCommon Common
        {
            set { _Common = value; }
        }

        /// <summary>
        /// Initial module
        /// </summary>
        public override void InitialModule()
        {
            SysSIP = null;
            SysSIP = new SipDefinition();               
            // Default keyboard lists depend on both the device model and the SDK level.
            SysSIP.InitialParameter(_Common.ModelID, _Common.SDKLevel);
        }

        /// <summary>
        /// Open and get the document data
        /// </summary>
        /// <param name="path">Document path</param>
        /// <returns></returns>
        public override MDSErr Open(string path)
        {
            SysSIP = null;

            // The encrypted form is tried first; an empty result falls through to the plain JSON
            // reader.
            var data = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(data)) // Has been encrypted 
            {
                SysSIP = JsonConvert.DeserializeObject<SipDefinition>(data);
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }
            else
            {
                SysSIP = (SipDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(SipDefinition), path);
                if (SysSIP == null)
                {
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }

            // Runs for both encrypted and plain files so a stored keyboard list from another model
            // or SDK level is replaced; it dereferences SysSIP, which a null decrypted result
            // would break.
            ResetKeyboardListsIfCountMismatch();
            return MDSErr.NONE;
        }

        /// <summary>
        /// If KeyboardLists count does not match expected, reset to defaults via InitialParameter
        /// </summary>
        private void ResetKeyboardListsIfCountMismatch()
        {
            // A fresh default instance gives the expected list length for the current model and
            // SDK without touching the loaded data.
            SipDefinition expected = new SipDefinition();
            expected.InitialParameter(_Common.ModelID, _Common.SDKLevel);

            // A missing list counts as zero, so it is always reset unless the default list is also
            // empty.
            int actualCount = SysSIP.KeyboardLists != null ? SysSIP.KeyboardLists.Count : 0;
            if (actualCount != expected.KeyboardLists.Count)
            {
                Log.Information($"[Open] SIP KeyboardLists count mismatch ({actualCount} vs {expected.KeyboardLists.Count}), reset by InitialParameter");
                // The whole definition is re-initialised, not only the keyboard lists, so other
                // loaded SIP values may also return to defaults.
                SysSIP.InitialParameter(_Common.ModelID, _Common.SDKLevel);
            }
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
        /// Save
        /// </summary>
        /// <param name="path">Document save path</param>
        /// <param name="encryped">Document save encryped</param>
        /// <returns></returns>
        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysSIP, path);
            else
                return JSONSerializerHelper.OnlySerialize(SysSIP, path);
        }

        /// <summary>
        /// Get SIP data
        /// </summary>
        /// <returns></returns>
        public SipDefinition GetData()
        {
            return SysSIP;
        }

        /// <summary>
        /// Change parameter of model and SDK
        /// </summary>
        /// <param name="model"></param>
        /// <param name="sdk"></param>
        public void ChangeParameter(DeviceModel model, int sdk)
        {
            // Re-initialises for the given model and SDK; this does not change Common, so a later
            // Open still checks against the old model.
            SysSIP.InitialParameter(model, sdk);
        }
    }
}
