/*
 * Loads, holds and saves a TransferList, using the same decrypted-then-plain Open and
 * reset-on-failure as the other documents. Before writing, Save rewrites LocalPath for transfers
 * in certain status codes from the LocalFolder property, so the caller sets LocalFolder before
 * Save. Encryption is then chosen by the flag.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class FileTransferDocument : Document
    {
        TransferList SysTransfer;
        /// <summary>
        /// Base folder joined with each matching transfer's Filename in Save; nothing else in this
        /// class reads it.
        /// </summary>
        public string LocalFolder { get; set; }

        public override void InitialModule()
        {
            SysTransfer = null;
            SysTransfer = new TransferList();
        }

        public override MDSErr Open(string path)
        {
            SysTransfer = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysTransfer = JsonConvert.DeserializeObject<TransferList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysTransfer = (TransferList)JSONSerializerHelper.OnlyDeserialize(typeof(TransferList), path);
                if(SysTransfer == null){
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            }
            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            foreach(Transfer mm in SysTransfer)
            {
                // Only status codes 1001, 2001, 3001 and 6001 get LocalPath rebuilt: LocalFolder
                // C:\out with Filename a.apk gives C:\out\a.apk. Other statuses keep their stored
                // path. Path.Combine throws on a null LocalFolder or Filename.
                switch (mm.Status)
                {
                    case 1001:
                    case 2001:
                    case 3001:
                    case 6001:
                        mm.LocalPath = Path.Combine(LocalFolder, mm.Filename);
                        break;
                }
            }
            
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysTransfer, path);
            return JSONSerializerHelper.OnlySerialize(SysTransfer, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache() {
        }

        public TransferList GetData()
        {
            return SysTransfer;
        }
    }
}
