namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Data slots of Global.GetApplicationData for the application modules.
    /// </summary>
    public static class ADCModuleID
    {
        public const int Apps = Global.XML_PROGRAM;
    }
}
