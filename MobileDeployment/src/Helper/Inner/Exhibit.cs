using System;

namespace MobileDeployment.Helper.Inner
{
    public class Exhibit
    {
        public string Text { get; set; }
        public int ItemNow { get; set; }
        public int ItemCount { get; set; }

        // How long the stop for one progress range
        public double Interval { get; set; }


        /// <summary>
        /// Progress position as ItemNow times Interval, rounded to an int; for example 3 items at
        /// 12.5 gives 38 (37.5 rounds to even, 38).
        /// </summary>
        public int GetCurrent()
        {
            return Convert.ToInt32(ItemNow * Interval);
        }
    }
}
