/*
 * Holds a password, four lock flags, a log flag, an item limit and a timestamp format.
 */
namespace MobileDeployment.Helper.Include
{
    public class UHFSetting
    {
        public string Password { get; set; }
        public bool LockImport { get; set; }
        public bool LockExport { get; set; }
        public bool LockReset { get; set; }
        public bool LockUpdate { get; set; }
        public bool LogFile { get; set; }
        public int MaxItem { get; set; }
        public string TimestampFormat { get; set; }

        /// <summary>
        /// Only the three non-bool members get values here; the flags keep the bool default false.
        /// TimestampFormat is stored as text and is not interpreted in this class.
        /// </summary>
        public UHFSetting()
        {
            Password = string.Empty;
            MaxItem = 10000;
            TimestampFormat = "yyyy/MM/dd HH:mm:ss:SSS";
        }
    }
}
