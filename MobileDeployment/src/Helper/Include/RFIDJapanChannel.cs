/*
 * Six per-frequency on/off flags. A new instance has all six false, while Reset turns all six on
 * rather than restoring the construction state.
 */
namespace MobileDeployment.Helper.Include
{
    public class RFIDJapanChannel
    {
        public bool JP_916_8Mhz { get; set; }

        public bool JP_918_0Mhz { get; set; }

        public bool JP_919_2Mhz { get; set; }

        public bool JP_920_4Mhz { get; set; }

        public bool JP_920_6Mhz { get; set; }

        public bool JP_920_8Mhz { get; set; }

        public void Reset()
        {
            JP_916_8Mhz = JP_918_0Mhz = JP_919_2Mhz = JP_920_4Mhz = JP_920_6Mhz = JP_920_8Mhz = true;
        }
    }
}
