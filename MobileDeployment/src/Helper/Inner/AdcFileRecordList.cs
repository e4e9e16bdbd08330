/*
 * Describes one app entry for deployment lists, plus a plain list type for such entries. Generator
 * is the only property that raises a change notification, through SetProperty from
 * PropertyChangedBase; the rest are plain auto-properties. Equality and hashing use Filename
 * alone, so records with the same Filename count as equal in Contains, Remove or IndexOf on
 * AdcFileRecordList. Three factory methods build preset records for fixed packages, each marked as
 * coming from the device.
 */
using MobileDeployment.Helper.Extern;
using System;

namespace MobileDeployment.Helper.Inner
{
    public class AdcFileRecord : PropertyChangedBase, IEquatable<AdcFileRecord>
    {
        private bool _Generator;
        public string Filename { get; set; }
        public string FilePath { get; set; }
        public string LocalPath { get; set; }
        public string IconPath { get; set; }
        public string PackageName { get; set; }
        public bool Selected { get; set; }
        public int Number { get; set; }
        public RecordSourceId CurrentID { get; set; }
        public bool Manual { get; set; } = false;
        public int AppType { get; set; } = 0;
        public bool Generator
        {
            get { return _Generator; }
            set {
                SetProperty(ref _Generator, value, "Generator");
            }
        }

        public AdcFileRecord()
        {
            this.Filename = string.Empty;
            this.FilePath = string.Empty;
            this.LocalPath = string.Empty;
            this.IconPath = string.Empty;
            this.PackageName = string.Empty;
            this.Selected = false;
            this.Manual = false;
            this.AppType = 0;
            // New records start unassigned; the factory methods switch this to FROM_DEVICE.
            this.CurrentID = RecordSourceId.NOT_ASSIGN;
        }

        /// <summary>
        /// Copies every property except Generator, so a clone always starts with Generator false.
        /// </summary>
        public AdcFileRecord Clone()
        {
            AdcFileRecord record = new AdcFileRecord();

            record.Filename = this.Filename;
            record.FilePath = this.FilePath;
            record.LocalPath = this.LocalPath;
            record.IconPath = this.IconPath;
            record.PackageName = this.PackageName;
            record.Selected = this.Selected;
            record.Number = this.Number;
            record.CurrentID = this.CurrentID;
            record.Manual = this.Manual;
            record.AppType = this.AppType;

            return record;
        }

        public static AdcFileRecord CreateWMDSAgent(string path)
        {
            var record = new AdcFileRecord();

            record.Filename = "WMDSAgent";
            // Here LocalPath holds the activity class and the package separated by a space, not a
            // file path.
            record.LocalPath = "sw.programme.wmdsagent.MainActivity sw.programme.wmdsagent";
            record.PackageName = "sw.programme.wmdsagent";
            record.IconPath = path;
            record.CurrentID = RecordSourceId.FROM_DEVICE;
            return record;
        }
        public static AdcFileRecord CreateInkTag(string path)
        {
            
                var record = new AdcFileRecord();

                record.Filename = "InkTag";
                record.LocalPath = "sw.programme.einkmanager.MainActivity sw.programme.einkmanager";
                record.PackageName = "sw.programme.einkmanager";
                record.IconPath = path;
                record.CurrentID = RecordSourceId.FROM_DEVICE;
                return record;
        }
        public static AdcFileRecord CreateAppLock(string path)
        {
                var record = new AdcFileRecord();

                record.Filename = "AppLock";
                record.LocalPath = "sw.programme.applock.SetHomeActivity sw.programme.applock";
                record.PackageName = "sw.programme.applock";
                record.IconPath = path;
                record.CurrentID = RecordSourceId.FROM_DEVICE;
                return record;       
        }

        public bool Equals(AdcFileRecord other)
        {
            if (other == null) return false;  
            if (ReferenceEquals(this, other)) return true;
            // string.Equals is case-sensitive and ordinal; PackageName, FilePath and the other
            // fields play no part.
            return Filename.Equals(other.Filename);
        }
        public override int GetHashCode()
        {
          
            // Hashes only Filename to stay consistent with Equals; a null Filename hashes to 0.
            return Filename != null ? Filename.GetHashCode() : 0;
        }

        public override string ToString()
        {
            return Filename;
        }

    }

    public class AdcFileRecordList : System.Collections.Generic.List<AdcFileRecord>
    {
    }
}
