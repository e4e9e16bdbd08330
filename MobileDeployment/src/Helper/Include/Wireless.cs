namespace MobileDeployment.Helper.Include
{ 
    /// <summary>
    /// One flag per radio interface. A new instance has every flag false until set.
    /// </summary>
    public class Wireless
    {
        /// <summary>
        /// Using Wi-Fi or not
        /// </summary>
        public bool WiFi { get; set; }

        /// <summary>
        /// Using Bluetooth or not
        /// </summary>
        public bool Bluetooth { get; set; }

        /// <summary>
        /// Using Cellular1 or not
        /// </summary>
        public bool Cellular1 { get; set; }

        /// <summary>
        /// Using Cellular2 or not
        /// </summary>
        public bool Cellular2 { get; set; }

        /// <summary>
        /// Using NFC or not
        /// </summary>
        public bool NFC { get; set; }
    }
}
