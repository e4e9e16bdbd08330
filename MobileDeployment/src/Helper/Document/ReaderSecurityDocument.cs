using Serilog;

using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// Reader Security
    /// </summary>
    public class ReaderSecurityDocument : Document
    {
        /// <summary>
        /// Holds the reader security settings; Open, InitialModule and Save all act on this one
        /// instance.
        /// </summary>
        private ReaderSetting SysReaderSetting;

        /// <summary>
        /// Initial module
        /// </summary>
        public override void InitialModule()
        {
            SysReaderSetting = null;
            SysReaderSetting = new ReaderSetting();
        }

        /// <summary>
        /// Open and get the document data
        /// </summary>
        /// <param name="path">Document path</param>
        /// <returns></returns>
        public override MDSErr Open(string path)
        {
            SysReaderSetting = null;

            // Only the plain JSON form is tried here, so an encrypted file yields null and is
            // treated the same as a missing one.
            SysReaderSetting = (ReaderSetting)JSONSerializerHelper.OnlyDeserialize(typeof(ReaderSetting), path);
            if (SysReaderSetting == null)
            {
                // On a failed read the document falls back to a new default ReaderSetting, so
                // GetData never returns null after Open.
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
            // The encryped flag is ignored; this document is always written as plain JSON.
            return JSONSerializerHelper.OnlySerialize(SysReaderSetting, path);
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
        /// Get Reader Security data
        /// </summary>
        /// <returns></returns>
        public ReaderSetting GetData()
        {
            return SysReaderSetting;
        }
    }
}
