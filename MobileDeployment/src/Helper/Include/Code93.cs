/*
 * Keeps an enable flag, two length values and the generator flag; Clone copies all four into a
 * new, independent object.
 */
namespace MobileDeployment.Helper.Include
{
    public class Code93
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool generator { get; set; }

        public Code93 Clone() => new Code93
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            generator = generator
        };
    }
}
