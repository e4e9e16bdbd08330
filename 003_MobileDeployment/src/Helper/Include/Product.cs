namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the cellular page (005 CELLULAR_*). The entry fields carry the entry's
    /// row in their low byte, so they are the 005 id shifted left by 8.
    /// </summary>
    public static class Product
    {
        public enum ID : long
        {
            CellularCount = 0x07000000,                 // CELLULAR_NUM
            CellularEntryName = 0x0700000100,           // CELLULAR_ENTRYNAME
            CellularUserName = 0x0700000200,            // CELLULAR_USERNAME
            CellularPassword = 0x0700000300,            // CELLULAR_PASSWORD
            CellularApn = 0x0700000400,                 // CELLULAR_ACCESSPOINT
            CellularProtocol = 0x0700000600,            // CELLULAR_PROTOCOL
            CellularRoamingProtocol = 0x0700000700,     // CELLULAR_ROAMING_PROTOCOL
            CellularType = 0x0700000800                 // CELLULAR_TYPE
        }
    }
}
