/*
 * Holds the DataMatrix symbology settings as plain properties, with Clone giving an independent
 * copy for editing.
 */
namespace MobileDeployment.Helper.Include
{
    public class DataMatrix
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public string fieldSeparator { get; set; }
        public bool enableApplicationIdentifier { get; set; }
        public string applicationIdentifierMark1 { get; set; }
        public string applicationIdentifierMark2 { get; set; }
        public int mirrorImage { get; set; }
        public int inverseType { get; set; }
        public bool rectangular { get; set; }
        public bool square { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// Copies all twelve properties one by one. They are value types or immutable strings, so
        /// the copy and the source share nothing that can change. A property added to the class
        /// must also be added here, or Clone leaves it at its default.
        /// </summary>
        public DataMatrix Clone()
        {
            return new DataMatrix()
            {
                enable = enable,
                length1 = length1,
                length2 = length2,
                fieldSeparator = fieldSeparator,
                enableApplicationIdentifier = enableApplicationIdentifier,
                applicationIdentifierMark1 = applicationIdentifierMark1,
                applicationIdentifierMark2 = applicationIdentifierMark2,
                mirrorImage = mirrorImage,
                inverseType = inverseType,
                rectangular = rectangular,
                square = square,
                generator = generator
            };
        }
    }
}
