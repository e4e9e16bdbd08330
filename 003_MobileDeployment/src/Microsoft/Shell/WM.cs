namespace Microsoft.Shell
{
    /// <summary>
    /// Windows message identifiers handed to NativeMethods.MessageHandler.
    /// </summary>
    public enum WM
    {
        NULL = 0x0000,
        CREATE = 0x0001,
        DESTROY = 0x0002,
        ACTIVATE = 0x0006,
        SETFOCUS = 0x0007,
        CLOSE = 0x0010,
        QUIT = 0x0012,
        SHOWWINDOW = 0x0018,
        ACTIVATEAPP = 0x001C,
        COPYDATA = 0x004A,
        DEVICECHANGE = 0x0219,
    }
}
