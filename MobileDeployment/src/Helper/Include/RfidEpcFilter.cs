using System;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// EPC filter settings kept as single bytes; start bit and length are split into high and low
    /// bytes.
    /// </summary>
    public class RfidEpcFilter
    {
        /// <summary>
        /// Filter enabled/disabled: 1;
        /// </summary>
        public byte Enable { get; set; }

        /// <summary>
        /// Starting bit of filter match pattern 1 MSB
        /// </summary>
        public byte Startbit_MSB { get; set; }

        /// <summary>
        /// Starting bit of filter match pattern 1 LSB
        /// </summary>
        public byte Startbit_LSB { get; set; }

        /// <summary>
        /// Length of filter match pattern 1 MSB
        /// </summary>
        public byte PatternLength_MSB { get; set; }

        /// <summary>
        /// Length of filter match pattern 1 LSB
        /// </summary>
        public byte PatternLength_LSB { get; set; }

        /// <summary>
        /// Filter Scheme
        /// </summary>
        public byte Scheme { get; set; }

        /// <summary>
        /// HEX String
        /// </summary>
        public string EPCPattern1 { get; set; }

        /// <summary>
        /// HEX String
        /// </summary>
        public string EPCPattern2 { get; set; }

        public RfidEpcFilter()
        {
            // New filters start with scheme 0x30; every other byte starts at 0 and both patterns
            // at null.
            Scheme = 0x30;
        }

        /// <summary>
        /// Only the low 16 bits are kept; e.g. 32 gives MSB 0x00, LSB 0x20, and 300 gives 0x01,
        /// 0x2C. Values above 65535 lose their upper bits.
        /// </summary>
        public void SetUpStartbit(int value)
        {
            Startbit_MSB = (byte)(value >> 8);
            Startbit_LSB = (byte)(value & 0xFF);
            Console.WriteLine($"Startbit_MSB: {Startbit_MSB} (0x{Startbit_MSB:X2})");
            Console.WriteLine($"Startbit_LSB: {Startbit_LSB} (0x{Startbit_LSB:X2})");
        }

        /// <summary>
        /// Same 16-bit split as the start bit; e.g. a 96-bit length gives MSB 0x00, LSB 0x60.
        /// </summary>
        public void SetUpPatternLength(int value)
        {
            PatternLength_MSB = (byte)(value >> 8);
            PatternLength_LSB = (byte)(value & 0xFF);
            Console.WriteLine($"PatternLength_MSB: {PatternLength_MSB} (0x{PatternLength_MSB:X2})");
            Console.WriteLine($"PatternLength_LSB: {PatternLength_LSB} (0x{PatternLength_LSB:X2})");
        }

        /// <summary>
        /// Copies every field; the pattern strings are immutable, so the copy shares nothing that
        /// can change.
        /// </summary>
        public RfidEpcFilter Clone()
        {
            return new RfidEpcFilter
            {
                Enable = Enable,
                Startbit_MSB = Startbit_MSB,
                Startbit_LSB = Startbit_LSB,
                PatternLength_MSB = PatternLength_MSB,
                PatternLength_LSB = PatternLength_LSB,
                Scheme = Scheme,
                EPCPattern1 = EPCPattern1,
                EPCPattern2 = EPCPattern2
            };
        }
    }
}
