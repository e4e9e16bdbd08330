/*
 * Lists the code types the N6703 engine offers, 34 members, each the int of the matching
 * DataFormattingCodeType. Thirty of them are also in EX25CodeType with the same value. A rule's
 * code type therefore keeps its number when moved between the two enums, as long as the type
 * exists in both.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The code types the N6703 engine can match in a data formatting rule; each is the
    /// device's code id of DataFormattingCodeType.
    /// </summary>
    public enum N6703CodeType
    {
        All = (int)DataFormattingCodeType.All,
        Aztec = (int)DataFormattingCodeType.Aztec,
        /// <summary>
        /// Chinese25, CompositeTLC39, Coupon and Korean3of5 appear only in this enum; EX25CodeType
        /// has no member for them.
        /// </summary>
        Chinese25 = (int)DataFormattingCodeType.Chinese25,
        Codabar = (int)DataFormattingCodeType.Codabar,
        Code128 = (int)DataFormattingCodeType.Code128,
        Code39 = (int)DataFormattingCodeType.Code39,
        Code93 = (int)DataFormattingCodeType.Code93,
        /// <summary>
        /// Spelled Code_11 as in DataFormattingCodeType, while EX25CodeType calls the same value
        /// Code11.
        /// </summary>
        Code_11 = (int)DataFormattingCodeType.Code_11,
        CompositeA = (int)DataFormattingCodeType.CompositeA,
        CompositeB = (int)DataFormattingCodeType.CompositeB,
        CompositeC = (int)DataFormattingCodeType.CompositeC,
        CompositeTLC39 = (int)DataFormattingCodeType.CompositeTLC39,
        Coupon = (int)DataFormattingCodeType.Coupon,
        DataMatrix = (int)DataFormattingCodeType.DataMatrix,
        Discrete25 = (int)DataFormattingCodeType.Discrete25,
        EAN13 = (int)DataFormattingCodeType.EAN13,
        EAN8 = (int)DataFormattingCodeType.EAN8,
        GS1DataBar14 = (int)DataFormattingCodeType.GS1DataBar14,
        GS1DataBarExp = (int)DataFormattingCodeType.GS1DataBarExp,
        GS1DataBarLim = (int)DataFormattingCodeType.GS1DataBarLim,
        GS1_128 = (int)DataFormattingCodeType.GS1_128,
        ISBT128 = (int)DataFormattingCodeType.ISBT128,
        Interleaved25 = (int)DataFormattingCodeType.Interleaved25,
        Korean3of5 = (int)DataFormattingCodeType.Korean3of5,
        MSI = (int)DataFormattingCodeType.MSI,
        Matrix25 = (int)DataFormattingCodeType.Matrix25,
        MaxiCode = (int)DataFormattingCodeType.MaxiCode,
        PDF417 = (int)DataFormattingCodeType.PDF417,
        QR = (int)DataFormattingCodeType.QR,
        Telepen = (int)DataFormattingCodeType.Telepen,
        Trioptic = (int)DataFormattingCodeType.Trioptic,
        UpcA = (int)DataFormattingCodeType.UpcA,
        UpcE = (int)DataFormattingCodeType.UpcE,
        UpcE1 = (int)DataFormattingCodeType.UpcE1
    }
}
