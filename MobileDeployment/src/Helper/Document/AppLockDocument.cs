using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// Holds the app lock settings of AutoImport_AppLock.json, with a second copy read for
    /// comparison. InitialModule needs Common to be set first, because the default allow list
    /// depends on ModelID.
    /// </summary>
    public class AppLockDocument : Document
    {
        private ProgramContainer2 SysAppLock;
        private ProgramContainer2 SyncAppLock;
        private ADCCommon _Common;

        public ADCCommon Common
        {
            set { _Common = value; }
        }

        /// <summary>
        /// The allow list starts with the agent entry, plus the ink tag entry on RK96.
        /// </summary>
        public override void InitialModule()
        {
            SysAppLock = null;
            SysAppLock = new ProgramContainer2();
            SysAppLock.list_allowApp.Add(ProgramContainer2.GetWmdsAgent());
            // ReadSettingFile does not hand Common over before Open, so a failed open may come here
            // without it.
            if (_Common != null && _Common.ModelID == DeviceModel.Device_RK96)
            {
                SysAppLock.list_allowApp.Add(ProgramContainer2.GetInkTag());
            }
        }

        public override MDSErr Open(string path)
        {
            SysAppLock = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysAppLock = JsonConvert.DeserializeObject<ProgramContainer2>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysAppLock = (ProgramContainer2)JSONSerializerHelper.OnlyDeserialize(typeof(ProgramContainer2), path);
                if(SysAppLock == null){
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
                return JSONSerializerHelper.EncryptAndSerialize(SysAppLock, path);
            return JSONSerializerHelper.OnlySerialize(SysAppLock, path);
        }

        /// <summary>
        /// On failure SyncAppLock is left null, with no defaults.
        /// </summary>
        public override MDSErr OpenCache(string path)
        {
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SyncAppLock = JsonConvert.DeserializeObject<ProgramContainer2>(json);
            } else {
                SyncAppLock = (ProgramContainer2)JSONSerializerHelper.OnlyDeserialize(typeof(ProgramContainer2), path);
            }
            if (SyncAppLock == null)
            {
                return MDSErr.FILE_NOT_EXIST;
            }
            Log.Information($"[OpenCache] {Path.GetFileName(path)}");
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
            SyncAppLock = null;
        }

        public ProgramContainer2 GetData()
        {
            return SysAppLock;
        }

        public ProgramContainer2 GetSyncData()
        {
            return SyncAppLock;
        }
    }
}
