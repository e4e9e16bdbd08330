/*
 * Keeps the software trigger settings in memory, loaded from and saved to a file that may be
 * encrypted. Open tries decryption first and falls back to plain JSON, Save chooses encryption by
 * its flag, and the cache methods do nothing.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Serilog;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;

namespace MobileDeployment.Helper.Document
{
    public class TriggerDocument : Document
    {
        private SoftwareTriggerSetting SysTriggerSetting;

        public override void InitialModule()
        {
            SysTriggerSetting = null;
            SysTriggerSetting = new SoftwareTriggerSetting();
        }

        /// <summary>
        /// The plain-JSON branch resets to a new SoftwareTriggerSetting and returns FILE_NOT_EXIST
        /// when the file yields nothing.
        /// </summary>
        public override MDSErr Open(string path)
        {
            SysTriggerSetting = null;

            // Decryption
            string jsonString = JSONSerializerHelper.DecryptAndDeserialize(path);

            // Check original or not
            if (!String.IsNullOrEmpty(jsonString))
            {
                SysTriggerSetting = JsonConvert.DeserializeObject<SoftwareTriggerSetting>(jsonString);

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }
            else
            {
                SysTriggerSetting = (SoftwareTriggerSetting)JSONSerializerHelper.OnlyDeserialize(typeof(SoftwareTriggerSetting), path);

                if (SysTriggerSetting == null)
                {
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// Returns whatever the serializer helper reports. With encryped false the file is plain
        /// JSON, which Open reads through its fallback branch.
        /// </summary>
        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
            {
                return JSONSerializerHelper.EncryptAndSerialize(SysTriggerSetting, path);
            }
            else
            {
                return JSONSerializerHelper.OnlySerialize(SysTriggerSetting, path);
            }
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
        }

        public SoftwareTriggerSetting GetData()
        {
            return SysTriggerSetting;
        }
    }
}
