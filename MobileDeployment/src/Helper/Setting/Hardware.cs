namespace MobileDeployment.Helper.Setting
{
    /// <summary>
    /// Hardware models that TalvaVelNotification gives their own notification defaults; the value is the
    /// model number, so it never meets a reader id of CoreDefinition.
    /// </summary>
    public enum Hardware
    {
        CL7230 = 7230
    }
}
