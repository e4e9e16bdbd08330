/*
 * Gives the CoreDefinition reader ids a second set of names, one per device model. Every member
 * takes a different CoreDefinition constant, so an int reader id can be cast to READER_ID and back
 * without change.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Reader ids (CoreDefinition) under the names Symbology1DPage's savers use.
    /// </summary>
    public enum READER_ID
    {
        /// <summary>
        /// A reader id with no member here still casts to READER_ID, but it matches none of these
        /// names and falls to the default branch of any switch on this enum.
        /// </summary>
        DOLPHIN_6110 = CoreDefinition.Moto_1D_SE955,
        DOLPHIN_6100 = CoreDefinition.Moto_2D_4500,
        DOLPHIN_7600 = CoreDefinition.Moto_1D_SE965,
        DOLPHIN_6600 = CoreDefinition.Intermec_2D_EX25,
        DOLPHIN_6510 = CoreDefinition.Moto_1D_SE1524,
        DOLPHIN_6130 = CoreDefinition.CL_1D_SM1,
        DOLPHIN_6500 = CoreDefinition.SE4750SR_2D,
        DOLPHIN_6710 = CoreDefinition.SE4750MR_2D,
        DOLPHIN_6610 = CoreDefinition.Moto_1D_SE965I,
        DOLPHIN_7850 = CoreDefinition.Moto_1D_SE965E,
        FALCON_X4 = CoreDefinition.CL_2D_SM2,
        LXE_DLA_4500 = CoreDefinition.PL3307_SE4750,
        DOLPHIN_6510_USB = CoreDefinition.SE4850ER_2D,
        DOLPHIN_7900 = CoreDefinition.CL_2D_SM2_SDC,
        DOLPHIN_SOLO_125 = CoreDefinition.N6703_2D,
        DOLPHIN_60S = CoreDefinition.SE4770_2D,
        DOLPHIN_70E = CoreDefinition.SM4_SDC_2D,
        DOLPHIN_70E_4G = CoreDefinition.SE4750DPM_2D,
        DOLPHIN_70E_WLAN = CoreDefinition.SE4100_2D,
        DOLPHIN_70E_WLAN_BLK = CoreDefinition.SE5500_2D,
        DOLPHIN_75E = CoreDefinition.SE5800ER_2D,
        DOLPHIN_7800 = CoreDefinition.SE4720_2D,
        DOLPHIN_71E = CoreDefinition.SE4780_2D,
        DOLPHIN_70E_WLAN_8MP = CoreDefinition.MAIN_CAM_SDC
    }
}
