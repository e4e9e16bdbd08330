/*
 * Loads, holds and saves the list of launcher applications. The defaults from InitialModule depend
 * on ModelID, so the model must be set before InitialModule runs, including the reset Open
 * performs when a plain read fails. Open and Save follow the same decrypted-or-plain pattern as
 * the other documents.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class LauncherDocument : Document
    {
        /// <summary>
        /// Chooses the second default launcher entry; it is compared only against Device_RK95.
        /// </summary>
        public DeviceModel ModelID { get; set; }
        ApplicationInfoList LauncherList;

        public override void InitialModule()
        {
            LauncherList = null;
            LauncherList = new ApplicationInfoList();
            ApplicationInfo info = new ApplicationInfo();
            info.Name = "AppLock";
            // PackageName holds two space-separated names, the activity class then the package.
            info.PackageName = "sw.programme.applock.MainActivity sw.programme.applock";
            LauncherList.Add(info);
            // RK95 gets the entry named Quickstep and every other model gets Launcher3. Both use
            // the same package string, so only Name differs. Either way AppLock comes first,
            // giving two entries.
            if(ModelID == DeviceModel.Device_RK95)
            {
                info = new ApplicationInfo();
                info.Name = "Quickstep";
                info.PackageName = "com.android.launcher3.Launcher com.android.launcher3";
                LauncherList.Add(info);                
            } else {
                info = new ApplicationInfo();
                info.Name = "Launcher3";
                info.PackageName = "com.android.launcher3.Launcher com.android.launcher3";
                LauncherList.Add(info);
            }
        }
       
        public override MDSErr Open(string path)
        {
            LauncherList = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                LauncherList = JsonConvert.DeserializeObject<ApplicationInfoList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                LauncherList = (ApplicationInfoList)JSONSerializerHelper.OnlyDeserialize(typeof(ApplicationInfoList), path);
                if(LauncherList == null){
                    // Falls back to the two model-dependent defaults, not to an empty list.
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
                return JSONSerializerHelper.EncryptAndSerialize(LauncherList, path);
            return JSONSerializerHelper.OnlySerialize(LauncherList, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public ApplicationInfoList GetData()
        {
            return LauncherList;
        }
    }
}
