using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The project's identity and OS update choice, kept in Description.json.
    /// </summary>
    public class Description
    {
        public int IdentifyVersion { get; set; }
        public string ProjectName { get; set; }
        public string DeviceName { get; set; }
        public string DeviceVer { get; set; }
        public string ClientVersion { get; set; }
        public string ADC_Version { get; set; }
        public int ReaderID { get; set; }
        public int KeypadType { get; set; }
        public int KeypadMapping { get; set; }
        public bool IsExistRFID { get; set; }
        public string RFIDModule { get; set; }
        public string RFIDCountryCode { get; set; }
        public bool IsExistColdChain { get; set; }
        public List<FirmwareInfo> Firmware { get; set; }
        public bool Discrete { get; set; }
        public bool UpdatePartition { get; set; }
        public bool UpdateOS { get; set; }
        public bool SystemUpdate { get; set; }
        public bool UpdateFromSD { get; set; }
        public string OSPath { get; set; }
        public int PathType { get; set; }
        public bool Reboot { get; set; }
        public DescriptionOption Option { get; set; }

        public Description()
        {
            // A file without a mapping ID keeps -1, which ReadSettingFile derives from the keypad ID.
            this.KeypadMapping = -1;
            this.Firmware = new List<FirmwareInfo>();
        }
    }

    /// <summary>
    /// The database password handed over once by an older description file.
    /// </summary>
    public class DescriptionOption
    {
        public string Identifier { get; set; }
        public bool Encrypt { get; set; }
    }
}
