namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// How a transfer row is sent (ADCTransport.FolderOption): a file, a folder copied, or a
    /// folder moved.
    /// </summary>
    public enum FileSendType
    {
        NONE = 0,
        COPY = 1,
        MOVE = 2
    }
}
