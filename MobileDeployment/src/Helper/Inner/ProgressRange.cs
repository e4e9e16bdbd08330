namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Progress bar values of the deploy, zip and PDF workers: 20 once the list is built, 80 spread over the items.
    /// </summary>
    public enum ProgressRange
    {
        NoProgress = 0,
        ItemForward = 5,
        HasProgress = 20,
        CanProgress = 80,
        FinalProgress = 100
    }
}
