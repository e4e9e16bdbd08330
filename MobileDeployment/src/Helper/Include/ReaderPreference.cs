/*
 * Keeps one profile's scanner preferences as int and bool settings beside Generator flags named
 * after them. The parameterless constructor gives the defaults, the reader-id constructor adds
 * nothing to them, and Clone copies every value.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// User preferences of one reader profile; the Generator flags mark which settings go into
    /// the configuration barcode.
    /// </summary>
    public class ReaderPreference
    {
        /// <summary>
        /// The constructor does not set sensitivityLevel, dpmMode, decodingFlashlight, aimerMode or
        /// centerDecodingTolerance, so these ints start at 0.
        /// </summary>
        public int laserOnTime { get; set; }
        public int redundancyLevel { get; set; }
        public int securityLevel { get; set; }
        public int triggerMode { get; set; }
        public int timeoutBetweenSameSymbol { get; set; }
        public int timeoutPresentationMode { get; set; }
        public int scanAngle { get; set; }
        public int addonSecurityLevel { get; set; }
        public int transmitCodeIdChar { get; set; }
        public int sensitivityLevel { get; set; }
        public int negativeBarcodes { get; set; }
        public int timeoutAimMode { get; set; }
        public int decodingIlluminationPowerLevel { get; set; }
        public int decodingAimingPowerLevel { get; set; }
        public int multiDecodeNumber { get; set; }
        public int quietZoneLevel1D { get; set; }
        public int dpmMode { get; set; }
        public int decodingFlashlight { get; set; }
        public int interCharGapSize { get; set; }
        public int aimerMode { get; set; }
        public int centerDecodingTolerance { get; set; }

        /// <summary>
        /// Of these, the constructor turns on only decodingIllumination, decodingAimingPattern and
        /// multiDecodeFullRead. The rest start false, so multi-decode itself starts off even though
        /// its full-read option is on.
        /// </summary>
        public bool decodingIllumination { get; set; }
        public bool pickListMode { get; set; }
        public bool displayMode { get; set; }
        public bool decodingAimingPattern { get; set; }
        public bool multiDecodeMode { get; set; }
        public bool multiDecodeFullRead { get; set; }
        public bool enablePreview { get; set; }
        public bool centerDecoding { get; set; }

        /// <summary>
        /// There are 24 flags for 29 settings, matched by name rather than one to one. The
        /// constructor sets none of them, so a new profile starts with every flag false.
        /// </summary>
        public bool GeneratorLaserOnTime { get; set; }
        public bool GeneratorRedundancyLevel { get; set; }
        public bool GeneratorSecurityLevel { get; set; }
        public bool GeneratorInterCharGapSize { get; set; }
        public bool GeneratorTriggerMode { get; set; }
        public bool GeneratorDisplayMode { get; set; }
        public bool GeneratorIllumination { get; set; }
        public bool GeneratorAimingPattern { get; set; }
        public bool GeneratorNegativeBarcodes { get; set; }
        public bool GeneratorAddonSecurityLevel { get; set; }
        public bool GeneratorPowerLevel { get; set; }
        public bool GeneratorScanAngle { get; set; }
        public bool GeneratorBetweenSameSymbol { get; set; }
        public bool GeneratorAimerMode { get; set; }
        public bool GeneratorCenterDecoding { get; set; }
        public bool GeneratorDecodingTolerance { get; set; }
        public bool GeneratorTransmitCodeId { get; set; }
        public bool GeneratorSensitivity { get; set; }
        public bool GeneratorDPM { get; set; }
        public bool GeneratorAimingPowerLevel { get; set; }
        public bool GeneratorAimingTimeout { get; set; }
        public bool GeneratorMultiDecode { get; set; }
        public bool GeneratorQuietZone { get; set; }
        public bool GeneratorEnablePreview { get; set; }

        /// <summary>
        /// Defaults of the reader's own settings (GaldeVik ClPreference*): level trigger, 3 s laser
        /// and aim time, redundancy 1, illumination and aiming pattern on, power level 10.
        /// </summary>
        public ReaderPreference()
        {
            laserOnTime = 3000;
            redundancyLevel = 1;
            securityLevel = 0;
            triggerMode = 0;
            timeoutBetweenSameSymbol = 1000;
            timeoutPresentationMode = 60000;
            // No setter checks a range, so any int can be stored. The numbers in this constructor,
            // such as 6 for scanAngle and 10 for addonSecurityLevel, are the only values this
            // class chooses itself.
            scanAngle = 6;
            addonSecurityLevel = 10;
            transmitCodeIdChar = 0;
            negativeBarcodes = 0;
            timeoutAimMode = 3000;
            decodingIlluminationPowerLevel = 10;
            decodingAimingPowerLevel = 10;
            multiDecodeNumber = 1;
            quietZoneLevel1D = 1;
            interCharGapSize = 6;
            decodingIllumination = true;
            decodingAimingPattern = true;
            multiDecodeFullRead = true;
        }

        /// <summary>
        /// The reader id only selects which of these settings the pages show and the barcode
        /// carries; the starting values are the same for every reader.
        /// </summary>
        public ReaderPreference(int ID) : this()
        {
        }

        /// <summary>
        /// MemberwiseClone gives a full, independent copy because every member is an int or a bool.
        /// </summary>
        public ReaderPreference Clone()
        {
            return (ReaderPreference)MemberwiseClone();
        }
    }
}
