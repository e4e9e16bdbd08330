/*
 * Maps scan-engine names onto CoreDefinition reader ids, one member per id. It covers only nine
 * readers, so casting any other id gives a value with no name.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Reader ids (CoreDefinition) under the scan-engine names DataFormattingPage uses.
    /// </summary>
    public enum ReaderName
    {
        ReaderMotion_SE955 = CoreDefinition.Moto_1D_SE955,
        ReaderMotion_SE955_DF = CoreDefinition.Moto_1D_SE965,
        ReaderMotion_SE55KHD = CoreDefinition.Moto_1D_SE965I,
        Reader_SE55 = CoreDefinition.Moto_1D_SE965E,
        ReaderMotion_SE1524ER = CoreDefinition.Moto_1D_SE1524,
        ReaderMotion_ED30 = CoreDefinition.CL_1D_SM1,
        ReaderMotion_EX25 = CoreDefinition.Intermec_2D_EX25,
        ReaderMotion_SE2300_12 = CoreDefinition.CL_2D_SM2,
        ReaderMotion_N6703_40 = CoreDefinition.N6703_2D
    }
}
