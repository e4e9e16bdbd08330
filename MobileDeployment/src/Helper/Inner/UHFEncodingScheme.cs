/*
 * Groups an encoding value with length limits and filter strings. UHFSchemeTag bundles one
 * UHFEncodingScheme, a minimum and maximum length for each of two parts, and an array of filter
 * choices. All of these are fixed by its constructor and read back only through getter-only
 * properties. EPCScheme pairs a string with one such tag in the same read-only way.
 */
namespace MobileDeployment.Helper.Inner
{
    public class UHFSchemeTag
    {
        private readonly UHFEncodingScheme encoding;

        /// <summary>
        /// The FilterChoices getter hands out this same array, so readonly fixes only the
        /// reference; callers can still change its elements.
        /// </summary>
        private readonly string[] filterChoices;

        private readonly int part1MinLength; // Minimum number of characters for Part 1

        private readonly int part1MaxLength; // Maximum number of characters for Part 1

        /// <summary>
        /// Part 2 bounds follow the same minimum/maximum pairing as the Part 1 fields above.
        /// </summary>
        private readonly int part2MinLength;

        private readonly int part2MaxLength;

        // Constructor
        public UHFSchemeTag(UHFEncodingScheme encoding,
                            int part1MinLength,
                            int part1MaxLength,
                            int part2MinLength,
                            int part2MaxLength,
                            string[] filterChoices)
        {
            // Values are stored exactly as passed; the constructor performs no checks on them.
            this.encoding = encoding;
            this.part1MinLength = part1MinLength;
            this.part1MaxLength = part1MaxLength;
            this.part2MinLength = part2MinLength;
            this.part2MaxLength = part2MaxLength;
            this.filterChoices = filterChoices;
        }

        public UHFEncodingScheme Encoding
        {
            get
            {
                return this.encoding;
            }
        }

        public int Part1MinLength
        {
            get
            {
                return this.part1MinLength;
            }
        }

        public int Part1MaxLength
        {
            get
            {
                return this.part1MaxLength;
            }
        }

        public int Part2MinLength
        {
            get
            {
                return this.part2MinLength;
            }
        }

        public int Part2MaxLength
        {
            get
            {
                return this.part2MaxLength;
            }
        }

        public string[] FilterChoices
        {
            get
            {
                return this.filterChoices;
            }
        }
    }

    /// <summary>
    /// Pairs a string with a UHFSchemeTag; both are set at construction and only readable
    /// afterwards.
    /// </summary>
    public class EPCScheme
    {
        private readonly string text;
        private readonly UHFSchemeTag tag;

        public EPCScheme(string text, UHFSchemeTag tag)
        {
            this.text = text;
            this.tag = tag;
        }

        public string Text
        {
            get
            {
                return this.text;
            }
        }

        public UHFSchemeTag Tag
        {
            get
            {
                return this.tag;
            }
        }
    }
}
