using Serilog;

using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// UHF RFID Security
    /// </summary>
    public class RFIDSecurityDocument : Document
    {
        /// <summary>
        /// Holds the RFID security settings; it is reset to a new UHFSetting whenever a read fails.
        /// </summary>
        private UHFSetting SysRFID_UHFSetting;

        /// <summary>
        /// Initial module
        /// </summary>
        public override void InitialModule()
        {
            SysRFID_UHFSetting = null;
            SysRFID_UHFSetting = new UHFSetting();
        }

        /// <summary>
        /// Open and get the document data
        /// </summary>
        /// <param name="path">Document path</param>
        /// <returns></returns>
        public override MDSErr Open(string path)
        {
            SysRFID_UHFSetting = null;

            // Only plain JSON is read, so an encrypted file is reported as FILE_NOT_EXIST and
            // replaced by defaults.
            SysRFID_UHFSetting = (UHFSetting)JSONSerializerHelper.OnlyDeserialize(typeof(UHFSetting), path);
            if (SysRFID_UHFSetting == null)
            {
                // Leaves a default UHFSetting in place so GetData never returns null after a
                // failed Open.
                InitialModule();
                return MDSErr.FILE_NOT_EXIST;
            }
            Serilog.Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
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
            // The encryped flag is ignored; this document is always written unencrypted.
            return JSONSerializerHelper.OnlySerialize(SysRFID_UHFSetting, path);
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
        /// Get RFID Security data
        /// </summary>
        /// <returns></returns>
        public UHFSetting GetData()
        {
            return SysRFID_UHFSetting;
        }
    }
}
