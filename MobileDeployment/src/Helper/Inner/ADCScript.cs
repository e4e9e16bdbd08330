namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// One terminal key remapping: the key code, the value sent, a label, the modifier mask
    /// (Ctrl 0x01, Shift 0x02, Alt 0x04) and the category (0 hex sequence, 1 shortcut).
    /// </summary>
    public class ADCScript
    {
        public string HexCode { get; set; }
        public string NewValue { get; set; }
        public string Remark { get; set; }
        public int Event { get; set; }
        public int Category { get; set; }

        public ADCScript()
        {
            this.HexCode = string.Empty;
            this.NewValue = string.Empty;
            this.Remark = string.Empty;
        }
    }
}
