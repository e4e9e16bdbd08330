/*
 * Keeps one symbology's options: enable, two length values, a start/stop selection number,
 * check-digit verify and transmit flags, and the generator flag.
 */
namespace MobileDeployment.Helper.Include
{
    public class Industrial2Of5
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public int startStopSelection { get; set; }
        public bool verifyCheckDigit { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// Copies all seven members into a fresh object; none are reference types, so the copy is
        /// fully independent of the source.
        /// </summary>
        public Industrial2Of5 Clone() => new Industrial2Of5
        {
            enable = enable,
            length1 = length1,
            length2 = length2,
            startStopSelection = startStopSelection,
            verifyCheckDigit = verifyCheckDigit,
            transmitCheckDigit = transmitCheckDigit,
            generator = generator
        };
    }
}
