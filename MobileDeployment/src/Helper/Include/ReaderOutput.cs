/*
 * Holds a reader profile's output settings as plain values that the constructor starts at their
 * defaults. Each Generator flag sits beside these settings and starts false, and Clone gives an
 * independent copy because no member is a mutable reference.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// How a reader profile hands scanned data on; the Generator flags mark which settings go into
    /// the configuration barcode.
    /// </summary>
    public class ReaderOutput
    {
        /// <summary>
        /// An OutputMethod value.
        /// </summary>
        public int enableKeyboardEmulation { get; set; }
        /// <summary>
        /// The constructor does not set timeoutBetweenInputMethod, keyEventOptimizationMode or
        /// keyEventCharDelay, so they start at 0.
        /// </summary>
        public int timeoutBetweenInputMethod { get; set; }
        public int autoEnterWay { get; set; }
        public int autoEnterChar { get; set; }
        public int keyEventOptimizationMode { get; set; }
        public int keyEventCharDelay { get; set; }

        /// <summary>
        /// The constructor sets none of the bools, so each starts false; this includes every
        /// Generator flag below.
        /// </summary>
        public bool showCodeType { get; set; }
        public bool showCodeLen { get; set; }
        public bool enableCopyOnly { get; set; }
        public bool clearPreviousData { get; set; }
        public bool enableIntentviaStartActivity { get; set; }
        public bool enableSendControlCharactersasEvents { get; set; }

        public string szPrefixCode { get; set; }
        public string szSuffixCode { get; set; }
        public string szCustomIntentAction { get; set; }
        public string szCustomIntentDecodeData { get; set; }
        public string szCharsetName { get; set; }
        public string szStartActivityPackageName { get; set; }
        public string szStartActivityClassName { get; set; }

        /// <summary>
        /// '\0' means no delimiter.
        /// </summary>
        public char useDelim { get; set; }

        public bool GeneratorKeyboardEmulation { get; set; }
        public bool GeneratorEnterWay { get; set; }
        public bool GeneratorEnterChar { get; set; }
        public bool GeneratorCodeType { get; set; }
        public bool GeneratorCodeLen { get; set; }
        public bool GeneratorPrefixCode { get; set; }
        public bool GeneratorSuffixCode { get; set; }
        public bool GeneratorDelim { get; set; }
        public bool GeneratorCharsetName { get; set; }
        public bool GeneratorPreviousData { get; set; }
        public bool GeneratorLaunchURL { get; set; }

        /// <summary>
        /// Defaults of GaldeVik's ClOutput*: keyboard (input method) output, Enter after the data,
        /// UTF-8, empty prefix, suffix and intent fields.
        /// </summary>
        public ReaderOutput()
        {
            enableKeyboardEmulation = (int)OutputMethod.Physical;
            autoEnterWay = 1;
            autoEnterChar = 1;
            // Strings start empty rather than null, so a fresh profile's text fields can be read
            // and joined without null checks.
            szPrefixCode = string.Empty;
            szSuffixCode = string.Empty;
            szCustomIntentAction = string.Empty;
            szCustomIntentDecodeData = string.Empty;
            szCharsetName = "UTF-8";
            szStartActivityPackageName = string.Empty;
            szStartActivityClassName = string.Empty;
            useDelim = '\0';
        }

        /// <summary>
        /// MemberwiseClone is enough because every member is an int, bool, char or string. A list
        /// or other mutable object added later would be shared between the copy and the original.
        /// </summary>
        public ReaderOutput Clone()
        {
            return (ReaderOutput)MemberwiseClone();
        }
    }
}
