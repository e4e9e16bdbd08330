/*
 * Keeps an enable flag, two integer length values and the generator flag for one symbology.
 */
namespace MobileDeployment.Helper.Include
{
    public class Chinese2Of5
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// Copies each property into a new object; a property added later must be listed here too,
        /// or clones will get its default.
        /// </summary>
        public Chinese2Of5 Clone() => new Chinese2Of5
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            generator = generator
        };
    }
}
