namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The code types the SM1 (ED30) engine can match in a data formatting rule; each is the
    /// device's code id of DataFormattingCodeType.
    /// </summary>
    public enum SM1CodeType
    {
        All = (int)DataFormattingCodeType.All,
        Codabar = (int)DataFormattingCodeType.Codabar,
        Code128 = (int)DataFormattingCodeType.Code128,
        Code39 = (int)DataFormattingCodeType.Code39,
        Code93 = (int)DataFormattingCodeType.Code93,
        Discrete25 = (int)DataFormattingCodeType.Discrete25,
        EAN13 = (int)DataFormattingCodeType.EAN13,
        EAN8 = (int)DataFormattingCodeType.EAN8,
        GS1DataBar14 = (int)DataFormattingCodeType.GS1DataBar14,
        GS1DataBarExp = (int)DataFormattingCodeType.GS1DataBarExp,
        GS1DataBarLim = (int)DataFormattingCodeType.GS1DataBarLim,
        GS1_128 = (int)DataFormattingCodeType.GS1_128,
        ISBT128 = (int)DataFormattingCodeType.ISBT128,
        Interleaved25 = (int)DataFormattingCodeType.Interleaved25,
        MSI = (int)DataFormattingCodeType.MSI,
        Matrix25 = (int)DataFormattingCodeType.Matrix25,
        UpcA = (int)DataFormattingCodeType.UpcA,
        UpcE = (int)DataFormattingCodeType.UpcE,
        UpcE1 = (int)DataFormattingCodeType.UpcE1
    }
}
