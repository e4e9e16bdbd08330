/*
 * Stores an enable flag, two integer concatenation settings and the generator flag; Clone returns
 * a new object with all four copied.
 */
namespace MobileDeployment.Helper.Include
{
    public class ISBT128
    {
        public bool enable { get; set; }

        public int concatenation { get; set; }

        public int concatenationRedundancy { get; set; }

        public bool generator { get; set; }

        public ISBT128 Clone() => new ISBT128
        {
            enable = enable,
            concatenation = concatenation,
            concatenationRedundancy = concatenationRedundancy,
            generator = generator
        };
    }
}
