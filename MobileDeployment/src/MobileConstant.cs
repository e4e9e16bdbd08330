/*
 * Plain data holders for a scanner reader's feedback and enable settings and for key mappings: two
 * physical-key-to-function-value pairs, a macro key entry, and a function-value-to-server-command
 * pair. None of them has logic beyond storage. Each Clone method builds a fresh instance and
 * assigns every property across, so a caller can change the copy without affecting the source.
 * MacroListElem has no Clone, so sharing one shares the same object.
 */
namespace MobileDeployment
{
    /// <summary>
    /// Good-read feedback, error feedback and scanner on/off control are three parallel groups of
    /// settings. Each group pairs an escape string, sound path or index, and a vibration time, plus
    /// flags choosing sound files.
    /// </summary>
    public class READERPARAM
    {
        public int goodFeedBackType { set; get; }
        public string goodFeedBackESC { set; get; }
        public string goodFeedBackText { set; get; }
        public string goodFeedBackSoundPath { set; get; }
        public int goodFeedBackSoundIndex { set; get; }
        public int goodFeedVibrationTime { set; get; }

        public int errorFeedBackType { set; get; }
        public string errorFeedBackESC { set; get; }
        public string errorFeedBackText { set; get; }
        public string errorFeedBackSoundPath { set; get; }
        public int errorFeedBackSoundIndex { set; get; }
        public int errorFeedVibrationTime { set; get; }

        public string scannerEnableESC { set; get; }
        public string scannerDisableESC { set; get; }
        public string cmdScannerSoundPath { set; get; }
        public int scannerSoundIndex { set; get; }
        public int cmdScannerVibrationTime { set; get; }
        public bool isEnableScannerByESCCmd { set; get; }
        public bool useGoodFeedBackSound { set; get; }
        public bool useErrFeedBackSound { set; get; }
        public bool useScannerSoundFile { set; get; }

        /// <summary>
        /// Only the scanner-control strings and flag get non-default values here. Every other int,
        /// including vibration times and feedback types, starts at 0, and the other bools start
        /// false.
        /// </summary>
        public READERPARAM()
        {
            isEnableScannerByESCCmd = true;
            // Character 27 is ESC. The enable and disable strings differ only in the final letter,
            // h versus l, which follows the set-mode and reset-mode convention of terminal escape
            // sequences.
            scannerEnableESC = ((char)27) + "[99h";
            scannerDisableESC = ((char)27) + "[99l";

            // Strings start empty rather than null, so code reading them can check length without
            // a null check.
            goodFeedBackSoundPath = string.Empty;
            errorFeedBackESC = string.Empty;
            errorFeedBackSoundPath = string.Empty;
            cmdScannerSoundPath = string.Empty;
            goodFeedBackText = string.Empty;
            errorFeedBackText = string.Empty;
            goodFeedBackESC = string.Empty;

            scannerSoundIndex = 0;
            goodFeedBackSoundIndex = 0;
            errorFeedBackSoundIndex = 0;

        }
        /// <summary>
        /// The object initializer runs after the constructor, so the constructor's defaults are
        /// overwritten by the source's values. All 21 properties are listed; a property added to
        /// the class but left out here would silently keep its constructor default in the copy.
        /// Strings are shared by reference, which is harmless because strings are immutable.
        /// </summary>
        public READERPARAM Clone()
        {
            return new READERPARAM
            {
                cmdScannerSoundPath = this.cmdScannerSoundPath,
                errorFeedBackESC = this.errorFeedBackESC,
                errorFeedBackText = this.errorFeedBackText,
                errorFeedBackSoundPath = this.errorFeedBackSoundPath,
                errorFeedBackSoundIndex = this.errorFeedBackSoundIndex,
                scannerEnableESC = this.scannerEnableESC,
                scannerDisableESC = this.scannerDisableESC,
                goodFeedBackESC = this.goodFeedBackESC,
                goodFeedBackText = this.goodFeedBackText,
                goodFeedBackSoundPath = this.goodFeedBackSoundPath,
                goodFeedBackSoundIndex = this.goodFeedBackSoundIndex,
                goodFeedVibrationTime = this.goodFeedVibrationTime,
                goodFeedBackType = this.goodFeedBackType,

                errorFeedVibrationTime = this.errorFeedVibrationTime,
                errorFeedBackType = this.errorFeedBackType,

                cmdScannerVibrationTime = this.cmdScannerVibrationTime,
                isEnableScannerByESCCmd = this.isEnableScannerByESCCmd,
                scannerSoundIndex = this.scannerSoundIndex,

                useGoodFeedBackSound = this.useGoodFeedBackSound,
                useErrFeedBackSound = this.useErrFeedBackSound,
                useScannerSoundFile = this.useScannerSoundFile
            };

        }
    }

    /// <summary>
    /// One entry mapping a physical key code to a function key value; Clone copies both ints.
    /// </summary>
    public class VTElem
    {
        private int mNKey;
        private int mNVal;

        public int VTPhyKeyCode
        {
            get
            {
                return mNKey;
            }
            set
            {
                mNKey = value;
            }
        }
        public int VTFunKeyVal
        {
            get
            {
                return mNVal;
            }
            set
            {
                mNVal = value;
            }
        }

        public VTElem Clone()
        {
            return new VTElem
            {
                VTFunKeyVal = this.VTFunKeyVal,
                VTPhyKeyCode = this.VTPhyKeyCode,

            };
        }

    }

    public class TNElem
    {
        private int mNKey;
        private int mNVal;

        public int TNPhyKeyCode
        {
            get
            {
                return mNKey;
            }
            set
            {
                mNKey = value;
            }
        }
        public int TNFunKeyVal
        {
            get
            {
                return mNVal;
            }
            set
            {
                mNVal = value;
            }
        }

        public TNElem Clone()
        {
            return new TNElem
            {
                TNFunKeyVal = this.TNFunKeyVal,
                TNPhyKeyCode = this.TNPhyKeyCode,

            };
        }

    }

    /// <summary>
    /// Both properties are plain ints over private fields with no range checks. macroKeyEnabled
    /// accepts any integer, not only 0 or 1.
    /// </summary>
    public class MacroListElem
    {
        private int mNKey;
        private int mNVal;

        public int macroKeyEnabled
        {
            get
            {
                return mNKey;
            }
            set
            {
                mNKey = value;
            }
        }
        public int macroKeyCode
        {
            get
            {
                return mNVal;
            }
            set
            {
                mNVal = value;
            }
        }
    }

    /// <summary>
    /// Links a function key value to a command string. The command is not defaulted, so it stays
    /// null until set, and Clone copies that null as is.
    /// </summary>
    public class VTElemServerConfig
    {
        private int mNKey;
        private string mNCommand;

        public int VTFunKeyVal
        {
            get
            {
                return mNKey;
            }
            set
            {
                mNKey = value;
            }
        }
        public string VTServerCommand
        {
            get
            {
                return mNCommand;
            }
            set
            {
                mNCommand = value;
            }
        }

        public VTElemServerConfig Clone()
        {
            return new VTElemServerConfig
            {
                VTServerCommand = this.VTServerCommand,
                VTFunKeyVal = this.VTFunKeyVal,

            };
        }

    }
}
