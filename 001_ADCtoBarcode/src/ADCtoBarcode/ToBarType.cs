/*
 * Defines three enums for barcode dimension, device operating system and result codes.
 */
namespace ADCtoBarcode
{
    public enum BarcodeType
    {
        OneD, TwoD, 
    }
    public enum DevOS
    {
        Android, WindowsOS
    }
    public enum ToBarERR
    {
        /// <summary>
        /// Later codes follow implicitly, so inserting a member renumbers every code after it.
        /// </summary>
        ToBarERR_SUCCESS = 0,
        ToBarERR_PARAMETER,
        ToBarERR_2CLASS,
        ToBarERR_CLASS2PAYLOAD,
        ToBarERR_HANDER,
        ToBarERR_CREATELOG,
        ToBarERR_CREATEPDF,
        ToBarERR_PDF,
        ToBarERR_ADCEXEPATH,
        ToBarERR_DESENCRYPT,
    }
}
