/*
 * Two plain holders of device status kept as strings: PhoneStatus covers identity, versions,
 * battery, RFID and SD card, and BatteryStatus covers power sources and level.
 */
namespace MobileDeployment.Model
{
    public class PhoneStatus
    {
        public string Model
        {
            set; get;
        }
        public string SerialNumber
        {
            set; get;
        }
        public string Version
        {
            set; get;
        }
        public string Manufacturer
        {
            set; get;
        }
        public string BuildNumber
        {
            set; get;
        }
        public string DeviceID
        {
            set; get;
        }
        public string Battery
        {
            set; get;
        }

        public string RFID
        {
            set; get;
        }

        public string SDCard
        {
            set; get;
        }
    }

    /// <summary>
    /// The power flags and the level are stored as text, so the code that reads them does any
    /// parsing.
    /// </summary>
    public class BatteryStatus
    {
        public string ACPowered
        {
            set; get;
        }

        public string USBPowered
        {
            set; get;
        }

        public string Level
        {
            set; get;
        }
    }
}
