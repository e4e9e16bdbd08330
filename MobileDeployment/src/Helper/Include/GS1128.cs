/*
 * Stores an enable flag, a field separator string, an application-identifier toggle with two mark
 * strings, and the generator flag; Clone returns a copy.
 */
namespace MobileDeployment.Helper.Include
{
    public class GS1128
    {
        public bool enable { get; set; }
        public string fieldSeparator { get; set; }
        public bool enableApplicationIdentifier { get; set; }
        public string applicationIdentifierMark1 { get; set; }
        public string applicationIdentifierMark2 { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// The separator and both mark strings are copied by reference; strings can't change in
        /// place, so a later edit to either object replaces its own string and never shows in the
        /// other.
        /// </summary>
        public GS1128 Clone() => new GS1128
        {
            enable = enable,
            fieldSeparator = fieldSeparator,
            enableApplicationIdentifier = enableApplicationIdentifier,
            applicationIdentifierMark1 = applicationIdentifierMark1,
            applicationIdentifierMark2 = applicationIdentifierMark2,
            generator = generator
        };
    }
}
