namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// 1D reader ids (CoreDefinition) that Preference1DPage treats apart: the first has no scan
    /// angle, the second neither security level nor scan angle.
    /// </summary>
    public enum ReaderList
    {
        Symbol_DS6707 = CoreDefinition.Moto_1D_SE1524,
        Symbol_LI2208 = CoreDefinition.CL_1D_SM1
    }
}
