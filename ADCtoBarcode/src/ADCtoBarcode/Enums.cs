namespace ADCtoBarcode
{
    /// <summary>
    /// Result codes for a conversion. Zero is the only success value, and every nonzero code names
    /// the stage that failed, so callers can test against zero without listing the failure codes.
    /// </summary>
    public enum ToBarERR
    {
        /// <summary>
        /// 成功。
        /// </summary>
        ToBarERR_SUCCESS = 0,
        /// <summary>
        /// 失败——输入参数错误。
        /// </summary>
        ToBarERR_PARAMETER = 1,
        /// <summary>
        /// 失败——报文转结构体错误。
        /// </summary>
        ToBarERR_2CLASS = 2,
        /// <summary>
        /// 失败——结构体转报文错误。
        /// </summary>
        ToBarERR_CLASS2PAYLOAD = 3,
        /// <summary>
        /// 失败——调用处理逻辑错误。
        /// </summary>
        ToBarERR_HANDER = 4,
        /// <summary>
        /// 创建日志文件错误。
        /// </summary>
        ToBarERR_CREATELOG = 5,
        /// <summary>
        /// 创建PDF417图片错误。
        /// </summary>
        ToBarERR_CREATEPDF = 6,
        /// <summary>
        /// 返回PDF417图片错误。
        /// </summary>
        ToBarERR_PDF = 7,
        /// <summary>
        /// 获取ADC程序路径错误。
        /// </summary>
        ToBarERR_ADCEXEPATH = 8,
        /// <summary>
        /// DES解密错误。
        /// </summary>
        ToBarERR_DESENCRYPT = 9,
        ToBarERR_INVALID_HANDLE = 10,
        ToBarERR_OK = ToBarERR_SUCCESS,
    }

    /// <summary>
    /// Which application the barcode is generated for.
    /// </summary>
    public enum BarcodeTarget 
    {
        BarcodeApp,
        SetupWizard,
        SW = SetupWizard
    }

    /// <summary>
    /// Whether the output is a one-dimensional or two-dimensional barcode.
    /// </summary>
    public enum BarcodeType
    {
        OneD,
        TwoD,
        Code128 = OneD,
        Linear1D = OneD,
        BarcType1D = OneD,
        BarcType2D = TwoD,
        PDF,
        OnlyAction,
        BT_Reset,
        BT_ResetSD
    }

    /// <summary>
    /// Operating system of the device that will scan the barcode.
    /// </summary>
    public enum DevOS
    {
        Android,
        WindowsOS
    }
}
