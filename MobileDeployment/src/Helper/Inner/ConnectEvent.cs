namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Index of ConnectManager.CreateEvent: 0 hooks USB insert, 1 hooks removal.
    /// </summary>
    public enum ConnectEvent
    {
        USB = 0,
        SD = 1
    }
}
