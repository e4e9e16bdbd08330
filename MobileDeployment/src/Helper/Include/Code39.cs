/*
 * Keeps the reader options for one symbology: enable, two length values, check-digit, ASCII, Code
 * 32, start/stop, asterisk and quiet-zone flags, a security level and the generator flag. Clone
 * produces an independent copy of them.
 */
namespace MobileDeployment.Helper.Include
{
    public class Code39
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool checkDigitVerification { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool fullASCII { get; set; }
        public bool convertToCode32 { get; set; }
        public bool convertToCode32Prefix { get; set; }
        public int securityLevel { get; set; }
        public bool transmitStartStop { get; set; }
        public bool asteriskAsDataCharacters { get; set; }
        public bool code32TransmitCheckDigit { get; set; }
        public bool reducedQuietZone { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// All fourteen properties are copied one by one into a new object. Since each is a bool or
        /// int, the copy shares no state with the source; any property added to the class must be
        /// added here too, or the copy gets its default.
        /// </summary>
        public Code39 Clone() => new Code39
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            checkDigitVerification = checkDigitVerification,
            transmitCheckDigit = transmitCheckDigit,
            fullASCII = fullASCII,
            convertToCode32 = convertToCode32,
            convertToCode32Prefix = convertToCode32Prefix,
            securityLevel = securityLevel,
            transmitStartStop = transmitStartStop,
            asteriskAsDataCharacters = asteriskAsDataCharacters,
            code32TransmitCheckDigit = code32TransmitCheckDigit,
            reducedQuietZone = reducedQuietZone,
            generator = generator
        };
    }
}
