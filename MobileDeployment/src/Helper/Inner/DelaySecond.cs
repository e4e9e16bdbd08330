namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Range of a Reboot/Delay step in seconds.
    /// </summary>
    public enum DelaySecond
    {
        MIN = 1,
        MAX = 255
    }
}
