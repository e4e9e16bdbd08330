/*
 * Holds on/off flags for Android radios (Wi-Fi, Bluetooth, two cellular, NFC), all false by
 * default.
 */
namespace ADCtoBarcode
{
	class AndroidWireless
    {
		#region <Data Members>

		public bool WiFi { get; set; }

		public bool Bluetooth { get; set; }

		public bool Cellular1 { get; set; }

		public bool Cellular2 { get; set; }

		public bool NFC { get; set; }

		#endregion

	}
}
