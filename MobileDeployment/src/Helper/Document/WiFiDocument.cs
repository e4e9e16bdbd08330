/*
 * Keeps the Wi-Fi configuration being edited and a second copy loaded for sync, both read from
 * files that may be encrypted. Open and OpenCache each try decryption first and fall back to plain
 * JSON, but only Open resets to defaults on a failed read. Common must be set before
 * InitialModule, which builds the default from its ModelID and SDKLevel. Save writes only the
 * edited copy.
 */
using System;
using System.IO;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using MobileDeployment.Helper.File;

namespace MobileDeployment.Helper.Document
{
    public class WiFiDocument : Document
    {
        private WiFiContent SysWiFiConfig;
        private WiFiContent SyncWiFiConfig;
        private ADCCommon _Common;

        /// <summary>
        /// Write-only. InitialModule, which a failed Open also calls, reads ModelID and SDKLevel
        /// from it.
        /// </summary>
        public ADCCommon Common
        {
            set{ _Common = value;}
        }

        public override void InitialModule()
        {
            SysWiFiConfig = null;
            SysWiFiConfig = new WiFiContent(_Common.ModelID, _Common.SDKLevel);
        }

        /// <summary>
        /// A failed read in either branch resets SysWiFiConfig to a default WiFiContent and returns
        /// FILE_NOT_EXIST, so GetData does not return null after Open.
        /// </summary>
        public override MDSErr Open(string path)
        {
            SysWiFiConfig = null;

            // Decryption
            string jsonString = JSONSerializerHelper.DecryptAndDeserialize(path);

            // Check original or not
            if (String.IsNullOrEmpty(jsonString))
            {
                SysWiFiConfig = (WiFiContent)JSONSerializerHelper.OnlyDeserialize(typeof(WiFiContent), path);

                if (SysWiFiConfig == null)
                {
                    InitialModule();

                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }
            else
            {
                SysWiFiConfig = JsonConvert.DeserializeObject<WiFiContent>(jsonString);

                if (SysWiFiConfig == null)
                {
                    InitialModule();

                    return MDSErr.FILE_NOT_EXIST;
                }

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }

            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
            {
                return JSONSerializerHelper.EncryptAndSerialize(SysWiFiConfig, path);
            }
            else
            {
                return JSONSerializerHelper.OnlySerialize(SysWiFiConfig, path);
            }
        }

        /// <summary>
        /// Unlike Open, a failed read leaves SyncWiFiConfig null and returns FILE_NOT_EXIST, so
        /// callers of GetSyncData must check for null.
        /// </summary>
        public override MDSErr OpenCache(string path)
        {
            // Decryption
            string jsonString = JSONSerializerHelper.DecryptAndDeserialize(path);

            // Check original or not
            if (String.IsNullOrEmpty(jsonString))
            {
                SyncWiFiConfig = (WiFiContent)JSONSerializerHelper.OnlyDeserialize(typeof(WiFiContent), path);

                if (SyncWiFiConfig == null)
                {
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[OpenCache] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }
            else
            {
                SyncWiFiConfig = JsonConvert.DeserializeObject<WiFiContent>(jsonString);

                if (SyncWiFiConfig == null)
                {
                    return MDSErr.FILE_NOT_EXIST;
                }

                Log.Information($"[OpenCache] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// Drops only the sync copy; SysWiFiConfig is kept.
        /// </summary>
        public override void CloseCache()
        {
            SyncWiFiConfig = null;
        }

        public WiFiContent GetData()
        {
            return SysWiFiConfig;
        }

        public WiFiContent GetSyncData()
        {
            return SyncWiFiConfig;
        }
    }
}
