namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The RK95 heater options kept inside the enterprise settings. HeaterMode 1 is Auto, 2 is
    /// Standard and 0 Manual; the T_* values are temperatures from 0 to 30.
    /// </summary>
    public class ColdChain
    {
        public bool Heater { get; set; }
        public int HeaterMode { get; set; }
        public bool Preheat { get; set; }
        public int DefrostSensitivity { get; set; }
        public bool ScanWindowDefrost { get; set; }
        public int D_Duration { get; set; }
        public bool LCMDefrost { get; set; }
        public int L_Duration { get; set; }
        public bool F_LCM { get; set; }
        public bool F_ScanWindowHeater { get; set; }
        public int T_en_LCMHeater { get; set; }
        public int T_dis_LCMHeater { get; set; }
        public int T_en_ScanWindowHeater { get; set; }
        public int T_dis_ScanWindowHeater { get; set; }
        public bool LCMHeater { get; set; }
        public bool ScanWindowHeater { get; set; }
    }
}
