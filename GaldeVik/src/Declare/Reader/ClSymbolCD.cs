using System.ComponentModel;
using System.Linq;

namespace GaldeVik.Declare.Reader
{
    /// <summary>
    /// Codabar barcode
    /// </summary>
    public class ClCodabar : ClSymbology
    {
        //Ultra-high--enable barcode type
        public Enable_State enable { get; set; }
        //Ultra-low
        public int length1 { get; set; }
        //Ultra-high
        public int length2 { get; set; }
        //Verify all Codabar digits other than the start and stop with the Codabar algorithm
        public Enable_State clsiEditing { get; set; }
        //Removes the stop/start character from between decodes and checks the check digit in an NOTIS message in a Codabar barcode
        public Enable_State notisEditing { get; set; }
        //Transmit Codabar check digit
        public Enable_State transmitCheckDigit { get; set; }
        public CodabarDigitAlgorithm verifyCheckDigit { get; set; }
        public NOTISEditingType notisEditingType { get; set; }
        //Scanning sensitivity in ultra-high density Codabar barcodes.The larger the value, the higher the scanning sensitivity
        public int securityLevel { get; set; }
        /// <summary>
        /// Lengths start at 4 to 55; securityLevel -1 is the same starting value used by ClCode11
        /// and ClEan13.
        /// </summary>
        public ClCodabar()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
            clsiEditing = Enable_State.FALSE;
            notisEditing = Enable_State.FALSE;
            // Check digit is transmitted by default, although no verification algorithm is
            // selected.
            transmitCheckDigit = Enable_State.TRUE;
            verifyCheckDigit = CodabarDigitAlgorithm.None;
            notisEditingType = NOTISEditingType.None;
            securityLevel = -1;
        }
        /// <summary>
        /// Returns the symbology tag, not a System.Type, because it hides object.GetType.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Codabar;
        }
    }

    /// <summary>
    /// Code 11 barcode
    /// </summary>
    public class ClCode11 : ClSymbology
    {
        public Enable_State enable { get; set; }
        //Ultra-low
        public int length1 { get; set; }
        //Ultra-high
        public int length2 { get; set; }
        //Number of Code 11 check digits to verify
        public NumberOfCheck numberOfCheckDigits { get; set; }
        //Transmit code 11 check digit(s)
        public Enable_State transmitCheckDigit { get; set; }
        //Ultra-high:Scanning sensitivity in ultra-high density Code 11 barcodes.The larger the value, the higher the scanning sensitivity
        public int securityLevel { get; set; }

        /// <summary>
        /// Same 4 to 55 length range as Codabar, but the check digit is not transmitted by default.
        /// </summary>
        public ClCode11()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
            numberOfCheckDigits = NumberOfCheck.None;
            transmitCheckDigit = Enable_State.FALSE;
            securityLevel = -1;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Code11;
        }
    }

    /// <summary>
    ///  Code 128 barcode
    /// </summary>
    public class ClCode128 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        /// <summary>
        /// Lower-case spelling differs from securityLevel in the other classes; name-based lookups
        /// must match it exactly.
        /// </summary>
        public Code128SecurityLevel securitylevel { get; set; }
        /// <summary>
        /// length1 starts at 0, the lowest start among these classes, with the usual upper value of
        /// 55.
        /// </summary>
        public ClCode128()
        {
            enable = Enable_State.TRUE;
            securitylevel = Code128SecurityLevel.One;
            length1 = 0;
            length2 = 55;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Code128;
        }
    }

    /// <summary>
    /// Code 39 barcode
    /// </summary>
    public class ClCode39 : ClSymbology
    {
        //Ultra-high:Enable the output of Code 39 barcodes.
        public Enable_State enable { get; set; }
        //Ultra-high:Code 39 check digit verification--Verifies the checksum of the Code 39 message in order to decode
        public Enable_State checkDigitVerification { get; set; }
        //Ultra-high:Append Code 39 check digit
        public Enable_State transmitCheckDigit { get; set; }
        //Ultra-high:A pair of Code 39 characters represent a single ASCII character
        public Enable_State fullASCII { get; set; }
        //Ultra-high
        public Enable_State convertToCode32 { get; set; }
        //Ultra-high
        public Enable_State convertToCode32Prefix { get; set; }
        //ultra-low
        public int length1 { get; set; }
        //ultra-high
        public int length2 { get; set; }
        //Ultra-high:scanning sensitivity level in Code 39 barcodes
        public SecurityLevel securityLevel { get; set; }
        //Ultra-high:Reduce Code 39's quiet zone
        public Enable_State reducedQuietZone { get; set; }

        public ClCode39()
        {
            enable = Enable_State.TRUE;
            // All Code 39 options start off; only decoding itself is enabled.
            checkDigitVerification = Enable_State.FALSE;
            transmitCheckDigit = Enable_State.FALSE;
            fullASCII = Enable_State.FALSE;
            convertToCode32 = Enable_State.FALSE;
            convertToCode32Prefix = Enable_State.FALSE;
            // length1 starts at 1, not 4 as for Codabar, Code 11 and Code 93.
            length1 = 1;
            length2 = 55;
            // An enum here, where Codabar and Code 11 use an int starting at -1.
            securityLevel = SecurityLevel.One;
            reducedQuietZone = Enable_State.FALSE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Code39;
        }
    }

    /// <summary>
    ///  Code 93 barcode
    /// </summary>
    public class ClCode93 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        /// <summary>
        /// Only enable and the 4 to 55 length range; no check digit or security options.
        /// </summary>
        public ClCode93()
        {
            enable = Enable_State.TRUE;
            length1 = 4;
            length2 = 55;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Code93;
        }
    }
}
