/*
 * Lists the CoreDefinition reader ids for each reader module name as plain int constants rather
 * than an enum, so an int reader id can be compared with them without a cast.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Reader ids (CoreDefinition) under the module names NotificationPage lists as supporting the
    /// timeout beep.
    /// </summary>
    public static class ReaderModule
    {
        /// <summary>
        /// Being const, each value is copied into the code that uses it when that code is compiled.
        /// No two module names here take the same CoreDefinition constant.
        /// </summary>
        public const int RMD2030_USBHID = CoreDefinition.Moto_2D_4500;
        public const int RMD9100_USBHID = CoreDefinition.SE4750SR_2D;
        public const int RMD9100_USBHID_WithHFCardSlot = CoreDefinition.SE4750MR_2D;
        public const int RMD5100_USBHID = CoreDefinition.CL_2D_SM2;
        public const int RMD5040_RS232 = CoreDefinition.PL3307_SE4750;
        public const int RMD7060_USBHID = CoreDefinition.SE4850ER_2D;
        public const int RMD2010_USBHID = CoreDefinition.N6703_2D;
        public const int RMD2070_USBHID = CoreDefinition.SE4770_2D;
        public const int RMD2030_USBCDC = CoreDefinition.SE4100_2D;
        public const int RMD2010_USBCDC = CoreDefinition.SE5500_2D;
        public const int RMD3090_USBHID = CoreDefinition.SE5800ER_2D;
        public const int RMD3060_USBHID = CoreDefinition.SE4720_2D;
        public const int RMD3090_USBHID_WithHF = CoreDefinition.SE4780_2D;
    }
}
