using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the Wi-Fi page (ADCtoBarcode's ADCUniqueIdentifierEnum). The certificate fields
    /// carry the certificate's row in their low byte, so they are the ADCtoBarcode id shifted left by 8.
    /// </summary>
    public static class ADC_Barcode
    {
        public enum Command : long
        {
            ExtracerBarcodeWifiCount = ADCUniqueIdentifier.WIFI_RECORD_NUM,
            ExtracerBarcodeWifiCertCount = ADCUniqueIdentifier.CERTIFICATION_NUM,
            ExtracerBarcodeWifiIndex3000 = ADCUniqueIdentifier.CERTIFICATION_NAME << 8,
            ExtracerBarcodeWifiIndex3001 = ADCUniqueIdentifier.CERTIFICATION_FILEPATH << 8,
            ExtracerBarcodeWifiIndex3002 = ADCUniqueIdentifier.CERTIFICATION_LOCALPATH << 8,
            ExtracerBarcodeWifiIndex3003 = ADCUniqueIdentifier.CERTIFICATION_PASSWORD << 8,
            ExtracerBarcodeWifiIndex3004 = ADCUniqueIdentifier.CERTIFICATION_TYPE << 8,
            ExtracerBarcodeWifiIndex3005 = ADCUniqueIdentifier.CERTIFICATION_CONTENT << 8
        }
    }
}
