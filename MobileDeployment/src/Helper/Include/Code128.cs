/*
 * Holds an enable flag, two length values, securitylevel and the generator flag. Clone copies all
 * five into a new object, so edits to the copy leave the source unchanged.
 */
namespace MobileDeployment.Helper.Include
{
    public class Code128
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public int securitylevel { get; set; }
        public bool generator { get; set; }

        public Code128 Clone() => new Code128
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            securitylevel = securitylevel,
            generator = generator
        };
    }
}
