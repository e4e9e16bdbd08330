/*
 * Carries one symbology's reader settings as plain properties. Clone produces an independent copy,
 * so one set can be edited without touching the other.
 */
namespace MobileDeployment.Helper.Include
{
    public class Codabar
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool clsiEditing { get; set; }
        public int notisEditingType { get; set; }
        public int verifyCheckDigit { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int securityLevel { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// All nine members are bools or ints, so the field-by-field copy shares nothing with the
        /// source; a new property left out here would reset to its default in the copy.
        /// </summary>
        public Codabar Clone() => new Codabar
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            clsiEditing = clsiEditing,
            notisEditingType = notisEditingType,
            verifyCheckDigit = verifyCheckDigit,
            transmitCheckDigit = transmitCheckDigit,
            securityLevel = securityLevel,
            generator = generator
        };
    }
}
