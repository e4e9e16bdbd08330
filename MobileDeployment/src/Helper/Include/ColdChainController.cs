/*
 * Maps RK95 heater names to int ids cast from ADCtoBarcode's ENTERPRISE_* identifiers. The member
 * names do not follow the id names, so each line below is the only record of which id a setting
 * uses.
 */
using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the RK95 heater (005 ENTERPRISE_* of group 0x0E01), named after the
    /// ColdChain fields the page writes them from.
    /// </summary>
    public enum ColdChainController
    {
        RK95_Heater = (int)ADCUniqueIdentifier.ENTERPRISE_HEATER,
        RK95_Mode = (int)ADCUniqueIdentifier.ENTERPRISE_HEATERMODE,
        /// <summary>
        /// Pretreatment_LCM is the LCM defrost id, and Pretreatment_Window three lines down is the
        /// scan window defrost id.
        /// </summary>
        RK95_AP_Enable_Pretreatment_LCM = (int)ADCUniqueIdentifier.ENTERPRISE_LCMDEFROST,
        RK95_MP_Enable_LCM = (int)ADCUniqueIdentifier.ENTERPRISE_LCMHEATER,
        RK95_AP_Enable_Preheat = (int)ADCUniqueIdentifier.ENTERPRISE_PREHEAT,
        RK95_AP_Enable_Pretreatment_Window = (int)ADCUniqueIdentifier.ENTERPRISE_SCANWINDOWDEFROST,
        RK95_MP_Enable_Scan_Window = (int)ADCUniqueIdentifier.ENTERPRISE_SCANWINDOWHEATER,
        RK95_AP_Defrost_Sensitivity = (int)ADCUniqueIdentifier.ENTERPRISE_DEFROSTSENSITIVITY,
        /// <summary>
        /// The LCM duration takes ENTERPRISE_L_DURATION and the window duration takes
        /// ENTERPRISE_D_DURATION.
        /// </summary>
        RK95_AP_Duration_LCM_In_Sec = (int)ADCUniqueIdentifier.ENTERPRISE_L_DURATION,
        RK95_AP_Duration_Windows_In_Sec = (int)ADCUniqueIdentifier.ENTERPRISE_D_DURATION,
        RK95_SP_Enable_LCM = (int)ADCUniqueIdentifier.ENTERPRISE_F_LCM,
        RK95_SP_Enable_Scan_Window = (int)ADCUniqueIdentifier.ENTERPRISE_F_SCANWINDOWHEATER,
        /// <summary>
        /// The four temperature ids, for values ColdChain keeps in 0 to 30, are listed disable
        /// first; each name's Disable or Enable matches its T_DIS or T_EN id.
        /// </summary>
        RK95_SP_Disable_LCM_Temperature = (int)ADCUniqueIdentifier.ENTERPRISE_T_DIS_LCMHEATER,
        RK95_SP_Disable_Scan_Window_Temperature = (int)ADCUniqueIdentifier.ENTERPRISE_T_DIS_SCANWINDOWHEATER,
        RK95_SP_Enable_LCM_Temperature = (int)ADCUniqueIdentifier.ENTERPRISE_T_EN_LCMHEATER,
        RK95_SP_Enable_Scan_Window_Temperature = (int)ADCUniqueIdentifier.ENTERPRISE_T_EN_SCANWINDOWHEATER
    }
}
