using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using Serilog;
using System.Collections.Generic;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    /// <summary>
    /// Holds the app records of AppRecord.json (apps found on the device, installed or typed in),
    /// always kept as plain JSON, and a snapshot that Restore puts back.
    /// </summary>
    public class ApplicationDocument : Document
    {
        private AdcFileRecordList SysRecord;
        private List<AdcFileRecord> RecordBackup;
        private ADCCommon _Common;

        public ADCCommon Common
        {
            set { _Common = value; }
        }

        public override void InitialModule()
        {
            SysRecord = null;
            SysRecord = new AdcFileRecordList();
        }

        public override MDSErr Open(string path)
        {
            SysRecord = null;
            SysRecord = (AdcFileRecordList)JSONSerializerHelper.OnlyDeserialize(typeof(AdcFileRecordList), path);
            if (SysRecord == null)
            {
                InitialModule();
                return MDSErr.FILE_NOT_EXIST;
            }
            Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            return JSONSerializerHelper.OnlySerialize(SysRecord, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
        }

        public AdcFileRecordList GetData()
        {
            return SysRecord;
        }

        /// <summary>
        /// Gives the activity of the record with this name and package; LocalPath holds
        /// "activity package". No match, or a path without the two parts, gives an empty string.
        /// </summary>
        public string QueryClassName(string name, string packageName)
        {
            if (SysRecord == null)
                return string.Empty;
            foreach (AdcFileRecord record in SysRecord)
            {
                if (string.Compare(record.Filename, name) == 0 && string.Compare(record.PackageName, packageName) == 0)
                {
                    string[] segments = record.LocalPath.Split(new char[] { ' ' });
                    if (segments.Length >= 2)
                        return segments[0];
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Takes a snapshot of copies only once; later calls do nothing until Restore or
        /// ReleaseBackup clears it.
        /// </summary>
        public void Backup()
        {
            if (RecordBackup == null && SysRecord != null)
            {
                RecordBackup = SysRecord.ConvertAll(record => record.Clone());
            }
        }

        /// <summary>
        /// Puts the snapshot back into the same list object and uses it up.
        /// </summary>
        public void Restore()
        {
            if (RecordBackup != null && SysRecord != null)
            {
                SysRecord.Clear();
                SysRecord.AddRange(RecordBackup);
                RecordBackup = null;
            }
        }

        public void ReleaseBackup()
        {
            RecordBackup = null;
        }
    }
}
