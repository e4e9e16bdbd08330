namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Enterprise settings of EnterpriseSettings.json; the names follow the ENTERPRISE_* barcode
    /// items.
    /// </summary>
    public class EnterpriseDefinition
    {
        public bool DozeMode { get; set; }
        public int Ringtone { get; set; }
        public bool SpecialKeyEvent { get; set; }
        public bool Statusbar { get; set; }
        public bool Bluekey { get; set; }
        public bool ConvertAscii { get; set; }
        public bool RDP { get; set; }
        public bool batNotify { get; set; }
        public int KeyboardTimeout { get; set; }
        public int KeypadBacklight { get; set; }
        public bool showNullKeyboard { get; set; }
        public bool saveMode { get; set; }
        public int dimmingTimeout { get; set; }
        public bool alphakey { get; set; }
        public int alphatime { get; set; }
        public int LandoriDeg { get; set; }
        public string MulLandoriApp { get; set; }
        public bool CameraMicIndicator { get; set; }
        public bool CameraAutoZoom { get; set; }
        public ColdChain Options { get; set; }

        public EnterpriseDefinition()
        {
            // Open raises alphatime to at least 500, so a new document starts there too.
            this.alphatime = 500;
            this.MulLandoriApp = string.Empty;
            this.Options = new ColdChain();
        }
    }
}
