/*
 * Holds a password and a set of lock flags for reader options, all off by default.
 */
namespace MobileDeployment.Helper.Include
{
    public class ReaderSetting
    {
        public string Password { get; set; }
        public bool LockPreference { get; set; }
        public bool LockDataOutput { get; set; }
        public bool LockEnable { get; set; }
        public bool LockNotification { get; set; }

        public bool Lock1DSymbology { get; set; }
        public bool Lock2DSymbology { get; set; }

        public bool LockImport { get; set; }
        public bool LockExport { get; set; }
        public bool LockReset { get; set; }
        public bool LockNew { get; set; }
        public bool LockCopy { get; set; }
        public bool LockDelete { get; set; }

        public bool LockDataFormatting { get; set; }

        public ReaderSetting()
        {
            Password = string.Empty;
            // The chained assignment gives every listed flag false. LockDataFormatting isn't named
            // in either line, but as a bool it also starts false, so a new instance has all
            // thirteen locks off and an empty password.
            LockPreference = LockDataOutput = LockEnable = LockNotification = Lock1DSymbology = Lock2DSymbology = false;
            LockImport = LockExport = LockReset = LockNew = LockCopy = LockDelete = false;
        }
    }
}
