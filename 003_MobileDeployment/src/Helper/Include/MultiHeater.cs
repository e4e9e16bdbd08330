namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the RK96 heater profiles (005 ENTERPRISE_*).
    /// </summary>
    public enum MultiHeater
    {
        MASTER_SWITCH = 0x0E000014,             // ENTERPRISE_MASTER_SWITCH
        PROFILE_COUNTER = 0x0E000015            // ENTERPRISE_HEATER_PROFILE_NUM
    }
}
