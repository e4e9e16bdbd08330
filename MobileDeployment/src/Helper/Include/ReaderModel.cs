/*
 * Names CoreDefinition reader ids after device models. Unlike READER_ID, some models share a
 * value, so the enum holds aliases.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Reader ids (CoreDefinition) under the device-model names Symbology1DPage uses; several
    /// models share one reader id.
    /// </summary>
    public enum ReaderModel
    {
        CK65 = CoreDefinition.Moto_2D_4500,
        CK65U = CoreDefinition.SE4750SR_2D,
        CK65CB = CoreDefinition.SE4750MR_2D,
        CK65H = CoreDefinition.SE4850ER_2D,
        CK65H02 = CoreDefinition.CL_2D_SM2_SDC,
        iMERSTA = CoreDefinition.SE4770_2D,
        CK65C30 = CoreDefinition.SM4_SDC_2D,
        CK65RFID = CoreDefinition.SE4750DPM_2D,
        CK65C40 = CoreDefinition.SE4100_2D,
        CK65C50 = CoreDefinition.SE5500_2D,
        CK65C51 = CoreDefinition.SE5800ER_2D,
        CK65C99 = CoreDefinition.SE4720_2D,
        CK65SE4710 = CoreDefinition.SE4780_2D,
        CK65SE4770 = CoreDefinition.MAIN_CAM_SDC,
        CK65EP = CoreDefinition.Intermec_2D_EX25,
        CK70 = CoreDefinition.CL_1D_SM1,
        /// <summary>
        /// CK71 and HR32P are the same value, as are CK65EP and HR72, and CK75 and HR2000L. A
        /// switch cannot have a case for both names of a pair, and turning such a value into text
        /// may give either name.
        /// </summary>
        CK71 = CoreDefinition.CL_2D_SM2,
        CK75 = CoreDefinition.N6703_2D,
        HR32P = CoreDefinition.CL_2D_SM2,
        HR72 = CoreDefinition.Intermec_2D_EX25,
        HR2000L = CoreDefinition.N6703_2D
    }
}
