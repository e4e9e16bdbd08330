using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the cellular page (ADCtoBarcode's CELLULAR_*). The entry fields carry the entry's
    /// row in their low byte, so they are the ADCtoBarcode id shifted left by 8.
    /// </summary>
    public static class Product
    {
        public enum ID : long
        {
            CellularCount = ADCUniqueIdentifier.CELLULAR_NUM,
            CellularEntryName = ADCUniqueIdentifier.CELLULAR_ENTRYNAME << 8,
            CellularUserName = ADCUniqueIdentifier.CELLULAR_USERNAME << 8,
            CellularPassword = ADCUniqueIdentifier.CELLULAR_PASSWORD << 8,
            CellularApn = ADCUniqueIdentifier.CELLULAR_ACCESSPOINT << 8,
            CellularProtocol = ADCUniqueIdentifier.CELLULAR_PROTOCOL << 8,
            CellularRoamingProtocol = ADCUniqueIdentifier.CELLULAR_ROAMING_PROTOCOL << 8,
            CellularType = ADCUniqueIdentifier.CELLULAR_TYPE << 8
        }
    }
}
