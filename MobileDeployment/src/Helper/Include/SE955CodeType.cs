/*
 * Lists the data formatting code types available to the SE955, SE965 and SE55 engines as
 * DataFormattingCodeType values, so casting between the two enums keeps the value. It is the
 * longest engine list here, adding Chinese25, Matrix25 and Trioptic to those of SE1524CodeType.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The code types the SE955, SE965 and SE55 engines can match in a data formatting rule; each is the
    /// device's code id of DataFormattingCodeType.
    /// </summary>
    public enum SE955CodeType
    {
        All = (int)DataFormattingCodeType.All,
        Chinese25 = (int)DataFormattingCodeType.Chinese25,
        Codabar = (int)DataFormattingCodeType.Codabar,
        /// <summary>
        /// The member is named Code11 but takes DataFormattingCodeType.Code_11, so looking a type
        /// up by name across the two enums must allow for the underscore.
        /// </summary>
        Code11 = (int)DataFormattingCodeType.Code_11,
        Code128 = (int)DataFormattingCodeType.Code128,
        Code39 = (int)DataFormattingCodeType.Code39,
        Code93 = (int)DataFormattingCodeType.Code93,
        Coupon = (int)DataFormattingCodeType.Coupon,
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
        Trioptic = (int)DataFormattingCodeType.Trioptic,
        UpcA = (int)DataFormattingCodeType.UpcA,
        UpcE = (int)DataFormattingCodeType.UpcE,
        UpcE1 = (int)DataFormattingCodeType.UpcE1
    }
}
