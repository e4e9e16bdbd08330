/*
 * Numbers the output modes; the two combined modes take 4 and 6, and no member has the value 5.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// ReaderOutput.enableKeyboardEmulation values (DataOutputPage's EmulationTypeChoice).
    /// </summary>
    public enum OutputMethod
    {
        Intent = 0,
        Physical = 1,
        KeyEvent_MD = 2,
        Clipboard = 3,
        IntentAndPhysical = 4,
        IntentAndKeyEvent_MD = 6
    }
}
