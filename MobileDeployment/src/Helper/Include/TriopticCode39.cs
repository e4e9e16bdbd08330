/*
 * Holds two flags, enable and generator; Clone returns a new object with both copied.
 */
namespace MobileDeployment.Helper.Include
{
    public class TriopticCode39
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public TriopticCode39 Clone() => new TriopticCode39
        {
            enable = enable,
            generator = generator
        };
    }
}
