/*
 * Keeps one PermissionSettingList for the Document framework and moves it between disk and memory.
 * Open looks for an encrypted payload first and deserializes it. Otherwise it reads the file as
 * plain JSON, and if that also fails it installs an empty list and reports FILE_NOT_EXIST.
 * OpenCache and CloseCache do nothing here, and GetData hands out the live list.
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
    /// Holds the app permissions of AutoPermission.json; read as encrypted first, then as plain JSON,
    /// with an empty list on failure.
    /// </summary>
    public class PermissionDocument : Document
    {
        PermissionSettingList SysPermission;

        public override void InitialModule()
        {
            SysPermission = null;
            SysPermission = new PermissionSettingList();
        }

        public override MDSErr Open(string path)
        {
            SysPermission = null;
            // Only a non-empty string counts as encrypted content; null and an empty string both
            // lead to the plain read below.
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysPermission = JsonConvert.DeserializeObject<PermissionSettingList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysPermission = (PermissionSettingList)JSONSerializerHelper.OnlyDeserialize(typeof(PermissionSettingList), path);
                if(SysPermission == null){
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
                return JSONSerializerHelper.EncryptAndSerialize(SysPermission, path);
            return JSONSerializerHelper.OnlySerialize(SysPermission, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        /// <summary>
        /// Returns the stored reference, not a copy; adding or removing entries through it changes
        /// what Save writes.
        /// </summary>
        public PermissionSettingList GetData()
        {
            return SysPermission;
        }
    }
}
