namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// 2D reader ids (CoreDefinition) under the field-set names Preference2DPage uses; the sets
    /// follow the settings ReaderProductBarcode sends for each reader.
    /// </summary>
    public enum PreferenceField_Type
    {
        Sunlux = CoreDefinition.Moto_2D_4500,
        Imager = CoreDefinition.SE4750SR_2D,
        Strike = CoreDefinition.SE4750MR_2D,
        Qbit = CoreDefinition.CL_2D_SM2,
        Opticon = CoreDefinition.PL3307_SE4750,
        Zebra = CoreDefinition.SE4750SR_L_2D,
        Revo_Y = CoreDefinition.SE4850ER_2D,
        Honeywell = CoreDefinition.CL_2D_SM2_SDC,
        LX3280 = CoreDefinition.SE4770_2D,
        Datalogic = CoreDefinition.SM4_SDC_2D,
        Unitech = CoreDefinition.SE4750DPM_2D,
        AT46123 = CoreDefinition.SE4100_2D,
        Newland = CoreDefinition.SE5500_2D,
        MorovisionK4 = CoreDefinition.SE5800ER_2D,
        Newton = CoreDefinition.SE4720_2D,
        Newton2 = CoreDefinition.SE4780_2D,
        Mindeo = CoreDefinition.HK_1010_MG,
        Bridge3 = CoreDefinition.MAIN_CAM_SDC
    }
}
