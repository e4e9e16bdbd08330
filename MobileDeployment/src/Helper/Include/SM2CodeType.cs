/*
 * Each member takes its integer value from the DataFormattingCodeType member of the same name, so
 * an SM2CodeType and its DataFormattingCodeType counterpart always carry the same device code id.
 * Only the names listed here can be chosen for the SM2 engine.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The code types the SM2 (SE2300) engine can match in a data formatting rule; each is the
    /// device's code id of DataFormattingCodeType.
    /// </summary>
    public enum SM2CodeType
    {
        /// <summary>
        /// The (int) cast is required because an enum member's initializer must be a constant of
        /// the underlying type, not a member of another enum. Renumbering DataFormattingCodeType
        /// changes these values on the next build.
        /// </summary>
        All = (int)DataFormattingCodeType.All,
        Aztec = (int)DataFormattingCodeType.Aztec,
        Codabar = (int)DataFormattingCodeType.Codabar,
        Code128 = (int)DataFormattingCodeType.Code128,
        Code39 = (int)DataFormattingCodeType.Code39,
        Code93 = (int)DataFormattingCodeType.Code93,
        /// <summary>
        /// The underscore is kept in names such as Code_11 and GS1_128, so any text or JSON lookup
        /// by member name must spell them the same way.
        /// </summary>
        Code_11 = (int)DataFormattingCodeType.Code_11,
        CompositeA = (int)DataFormattingCodeType.CompositeA,
        CompositeB = (int)DataFormattingCodeType.CompositeB,
        CompositeC = (int)DataFormattingCodeType.CompositeC,
        DataMatrix = (int)DataFormattingCodeType.DataMatrix,
        Discrete25 = (int)DataFormattingCodeType.Discrete25,
        DotCode = (int)DataFormattingCodeType.DotCode,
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
        MaxiCode = (int)DataFormattingCodeType.MaxiCode,
        MicroPDF417 = (int)DataFormattingCodeType.MicroPDF417,
        MicroQR = (int)DataFormattingCodeType.MicroQR,
        PDF417 = (int)DataFormattingCodeType.PDF417,
        Plessey = (int)DataFormattingCodeType.Plessey,
        QR = (int)DataFormattingCodeType.QR,
        Telepen = (int)DataFormattingCodeType.Telepen,
        UpcA = (int)DataFormattingCodeType.UpcA,
        UpcE = (int)DataFormattingCodeType.UpcE
    }
}
