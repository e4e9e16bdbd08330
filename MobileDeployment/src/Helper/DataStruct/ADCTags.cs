using ADCtoBarcode;

namespace MobileDeployment.Helper.DataStruct
{
    /// <summary>
    /// Barcode item ids of the terminal emulation block that are not tied to one session: the
    /// identifier shifted left by 8, leaving the session byte 0.
    /// </summary>
    public enum ADCTags : long
    {
        ADC_TE_Count = ADCUniqueIdentifier.TE_SESSION_NUM << 8,
        ADC_TE_Ver = ADCUniqueIdentifier.TE_SETTING_VERSION << 8,
        ADC_TE_Access = ADCUniqueIdentifier.TE_ISENABLEPROTECT << 8,
        ADC_TE_Password = ADCUniqueIdentifier.TE_PROTECTORPASSWORD << 8,
        ADC_TE_Orien = ADCUniqueIdentifier.TE_ISPROTECTSCREENORIENTATION << 8,
        ADC_TE_Setting = ADCUniqueIdentifier.TE_ISPROTECTSETTINGS << 8,
        ADC_TE_Exit_App = ADCUniqueIdentifier.TE_ISPROTECTEXIT << 8,
        ADC_TE_FullScreen = ADCUniqueIdentifier.TE_ISPROTECTEXITFULLSCREEN << 8
    }
}
