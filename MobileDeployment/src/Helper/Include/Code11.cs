/*
 * Stores the reader options for one symbology as bools and ints; Clone gives an independent copy.
 */
namespace MobileDeployment.Helper.Include
{
    public class Code11
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int numberOfCheckDigits { get; set; }
        public int securityLevel { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// All seven properties are copied. Being value types, nothing is shared with the source,
        /// and a new property left out here would reset in the copy.
        /// </summary>
        public Code11 Clone() => new Code11
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            transmitCheckDigit = transmitCheckDigit,
            numberOfCheckDigits = numberOfCheckDigits,
            securityLevel = securityLevel,
            generator = generator
        };
    }
}
