namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the RK95 heater (005 ENTERPRISE_* of group 0x0E01), named after the
    /// ColdChain fields the page writes them from.
    /// </summary>
    public enum ColdChainController
    {
        RK95_Heater = 0x0E010001,                               // ENTERPRISE_HEATER
        RK95_Mode = 0x0E010002,                                 // ENTERPRISE_HEATERMODE
        RK95_AP_Enable_Pretreatment_LCM = 0x0E010003,           // ENTERPRISE_LCMDEFROST
        RK95_MP_Enable_LCM = 0x0E010004,                        // ENTERPRISE_LCMHEATER
        RK95_AP_Enable_Preheat = 0x0E010005,                    // ENTERPRISE_PREHEAT
        RK95_AP_Enable_Pretreatment_Window = 0x0E010006,        // ENTERPRISE_SCANWINDOWDEFROST
        RK95_MP_Enable_Scan_Window = 0x0E010007,                // ENTERPRISE_SCANWINDOWHEATER
        RK95_AP_Defrost_Sensitivity = 0x0E010008,               // ENTERPRISE_DEFROSTSENSITIVITY
        RK95_AP_Duration_LCM_In_Sec = 0x0E010009,               // ENTERPRISE_L_DURATION
        RK95_AP_Duration_Windows_In_Sec = 0x0E01000A,           // ENTERPRISE_D_DURATION
        RK95_SP_Enable_LCM = 0x0E01000B,                        // ENTERPRISE_F_LCM
        RK95_SP_Enable_Scan_Window = 0x0E01000C,                // ENTERPRISE_F_SCANWINDOWHEATER
        RK95_SP_Disable_LCM_Temperature = 0x0E01000D,           // ENTERPRISE_T_DIS_LCMHEATER
        RK95_SP_Disable_Scan_Window_Temperature = 0x0E01000E,   // ENTERPRISE_T_DIS_SCANWINDOWHEATER
        RK95_SP_Enable_LCM_Temperature = 0x0E01000F,            // ENTERPRISE_T_EN_LCMHEATER
        RK95_SP_Enable_Scan_Window_Temperature = 0x0E010010     // ENTERPRISE_T_EN_SCANWINDOWHEATER
    }
}
