/*
 * Holds Android barcode reader settings: selection indexes for the prefix, the suffix and three
 * symbologies, a password, and flags that lock individual groups of settings. The constructor
 * gives a fixed starting state.
 */
namespace TestADCObjectTable
{
    class AndroidReaderSetting
    {
        public int PrefixIndex { get; set; }

        public int SuffixIndex { get; set; }

        public int GS1128Index { get; set; }

        public int GS1DatabarIndex { get; set; }

        public int DataMatrixIndex { get; set; }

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

        public bool LockAim { get; set; }


        public AndroidReaderSetting()
        {
            // All five indexes start at 3 and every lock flag starts false, so a new instance
            // locks nothing; Password starts empty rather than null.
            PrefixIndex = SuffixIndex = GS1128Index = GS1DatabarIndex = DataMatrixIndex = 3;
            Password = "";
            LockPreference = LockDataOutput = LockEnable = LockNotification = Lock1DSymbology = Lock2DSymbology = LockImport = LockExport = LockReset = LockAim = false;
        }

    }
}
