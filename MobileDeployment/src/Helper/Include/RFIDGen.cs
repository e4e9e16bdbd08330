/*
 * Integer codes plus three plain int settings; no property is limited to these codes.
 */
namespace MobileDeployment.Helper.Include
{
    public class RFIDGen
    {
        public const int STATE_A = 0;
        public const int STATE_B = 4;
        /// <summary>
        /// AB_FLIP and Asserted are both 3, so a bare 3 is ambiguous without knowing which property
        /// holds it.
        /// </summary>
        public const int AB_FLIP = 3;
        public const int All = 1;
        public const int Deasserted = 2;
        public const int Asserted = 3;

        public int InventoryStatus_Action { get; set; }

        public int SL_Flag { get; set; }

        public int Session { get; set; }
    }
}
