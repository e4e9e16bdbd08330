/*
 * Lists the code types the EX25 engine offers, 39 members in all, each valued by casting the
 * matching DataFormattingCodeType to int. This enum and N6703CodeType draw on that one source, so
 * a shared code type converts by int cast: (N6703CodeType)(int)EX25CodeType.QR is
 * N6703CodeType.QR. Every value is explicit, so the declaration order sets none of them.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The code types the EX25 engine can match in a data formatting rule; each is the
    /// device's code id of DataFormattingCodeType.
    /// </summary>
    public enum EX25CodeType
    {
        All = (int)DataFormattingCodeType.All,
        /// <summary>
        /// AustralianPostal, Japan_Postal, KIX, MicroPDF417, MicroQR, Plessey, UK_Postal, US_Planet
        /// and US_Postnet are here but not in N6703CodeType; cast to that enum, they give values it
        /// has no name for.
        /// </summary>
        AustralianPostal = (int)DataFormattingCodeType.AustralianPostal,
        Aztec = (int)DataFormattingCodeType.Aztec,
        Codabar = (int)DataFormattingCodeType.Codabar,
        /// <summary>
        /// Named Code11 here and Code_11 in N6703CodeType; the values agree, but a lookup by name
        /// such as Enum.Parse does not carry across.
        /// </summary>
        Code11 = (int)DataFormattingCodeType.Code_11,
        Code128 = (int)DataFormattingCodeType.Code128,
        Code39 = (int)DataFormattingCodeType.Code39,
        Code93 = (int)DataFormattingCodeType.Code93,
        CompositeA = (int)DataFormattingCodeType.CompositeA,
        CompositeB = (int)DataFormattingCodeType.CompositeB,
        CompositeC = (int)DataFormattingCodeType.CompositeC,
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
        Japan_Postal = (int)DataFormattingCodeType.Japan_Postal,
        KIX = (int)DataFormattingCodeType.KIX,
        MSI = (int)DataFormattingCodeType.MSI,
        Matrix25 = (int)DataFormattingCodeType.Matrix25,
        MaxiCode = (int)DataFormattingCodeType.MaxiCode,
        MicroPDF417 = (int)DataFormattingCodeType.MicroPDF417,
        MicroQR = (int)DataFormattingCodeType.MicroQR,
        PDF417 = (int)DataFormattingCodeType.PDF417,
        Plessey = (int)DataFormattingCodeType.Plessey,
        QR = (int)DataFormattingCodeType.QR,
        Telepen = (int)DataFormattingCodeType.Telepen,
        Trioptic = (int)DataFormattingCodeType.Trioptic,
        UK_Postal = (int)DataFormattingCodeType.UK_Postal,
        US_Planet = (int)DataFormattingCodeType.US_Planet,
        US_Postnet = (int)DataFormattingCodeType.US_Postnet,
        UpcA = (int)DataFormattingCodeType.UpcA,
        UpcE = (int)DataFormattingCodeType.UpcE,
        UpcE1 = (int)DataFormattingCodeType.UpcE1
    }
}
