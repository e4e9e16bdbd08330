using Newtonsoft.Json;

namespace GaldeVik.Declare
{
    /// <summary>
    /// Radio switches; all start false, so a new instance describes every radio, including NFC, as
    /// off.
    /// </summary>
    public class ClWireless
    {
        /// <summary>
        /// WiFi state.
        /// </summary>
        public bool WiFi { get; set; }
        /// <summary>
        /// Bluetooth state.
        /// </summary>
        public bool Bluetooth { get; set; }
        /// <summary>
        /// Cellular1 state
        /// </summary>
        public bool Cellular1 { get; set; }
        /// <summary>
        /// Cellular2 state
        /// </summary>
        public bool Cellular2 { get; set; }
        /// <summary>
        /// NFC state.
        /// </summary>
        public bool NFC { get; set; }

    }
}
