namespace Microsoft.Shell
{
    /// <summary>
    /// Windows message identifiers handed to NativeMethods.MessageHandler.
    /// </summary>
    public enum WM
    {
    }
}
