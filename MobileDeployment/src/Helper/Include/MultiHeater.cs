using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the RK96 heater profiles (ADCtoBarcode's ENTERPRISE_*).
    /// </summary>
    public enum MultiHeater
    {
        MASTER_SWITCH = (int)ADCUniqueIdentifier.ENTERPRISE_MASTER_SWITCH,
        PROFILE_COUNTER = (int)ADCUniqueIdentifier.ENTERPRISE_HEATER_PROFILE_NUM
    }
}
