namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the Wi-Fi page (005 ADCUniqueIdentifierEnum). The certificate fields
    /// carry the certificate's row in their low byte, so they are the 005 id shifted left by 8.
    /// </summary>
    public static class ADC_Barcode
    {
        public enum Command : long
        {
            ExtracerBarcodeWifiCount = 0x06000001,          // WIFI_RECORD_NUM
            ExtracerBarcodeWifiCertCount = 0x10400000,      // CERTIFICATION_NUM
            ExtracerBarcodeWifiIndex3000 = 0x1040000100,    // CERTIFICATION_NAME
            ExtracerBarcodeWifiIndex3001 = 0x1040000200,    // CERTIFICATION_FILEPATH
            ExtracerBarcodeWifiIndex3002 = 0x1040000300,    // CERTIFICATION_LOCALPATH
            ExtracerBarcodeWifiIndex3003 = 0x1040000400,    // CERTIFICATION_PASSWORD
            ExtracerBarcodeWifiIndex3004 = 0x1040000500,    // CERTIFICATION_TYPE
            ExtracerBarcodeWifiIndex3005 = 0x1040000600     // CERTIFICATION_CONTENT
        }
    }
}
