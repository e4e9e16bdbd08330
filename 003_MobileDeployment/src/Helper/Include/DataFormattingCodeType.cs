namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// For Data scan task
    /// </summary>
    public enum DataFormattingCodeType
    {
        /// <summary>
        /// All is zero and None is 255, so both sit outside the symbology codes.
        /// </summary>
        All = 0,
        Composite_CC_A = 47,
        Composite_CC_B = 55,
        Korean_3_of_5 = 56,
        ISBT_128 = 64,
        Code_39 = 65,
        Interleaved_2_of_5 = 69,
        Matrix_2_of_5 = 70,
        Codabar = 71,
        Code_93 = 72,
        Code_128 = 73,
        UPC_E0 = 74,
        EAN8 = 77,
        EAN13 = 80,
        MSI = 83,
        Plessey = 84,
        EAN_128 = 85,
        Telepen = 90,
        GS1_DataBar14 = 91,
        GS1_DataBarLimited = 92,
        GS1_DataBarExpanded = 93,
        UPC_A = 94,
        UPC_E1 = 97,
        TLC_39 = 100,
        Trioptic_Code_39 = 101,
        Code_11 = 103,
        Industrial_2_of_5 = 106,
        PDF417 = 107,
        Micro_PDF = 108,
        Data_Matrix = 109,
        Maxicode = 110,
        QR_Code = 111,
        US_Postnet = 112,
        US_Planet = 113,
        UK_Postal = 114,
        Japan_Postal = 115,
        Australian_Postal = 116,
        Dutch_Postal = 117,
        Composite_CC_C = 118,
        Macro_PDF = 119,
        Coupon_Code = 120,
        Chinese_2_of_5 = 121,
        Aztec = 122,
        Micro_QR_Code = 123,
        USPS_4CB_One_Code_Intelligent_Mail = 124,
        UPU_FICS_Postal = 125,
        /// <summary>
        /// DotCode is listed last but keeps 58; order here does not reflect the numeric value.
        /// </summary>
        DotCode = 58,
        None = 255
    }
}
