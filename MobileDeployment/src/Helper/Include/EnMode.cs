namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// RK95 heater mode, numbered as ColdChain.HeaterMode stores it.
    /// </summary>
    public enum EnMode
    {
        MANUAL = 0,
        AUTO = 1,
        STANDARD = 2
    }
}
