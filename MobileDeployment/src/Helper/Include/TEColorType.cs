namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The eight basic terminal colours, in ANSI order.
    /// </summary>
    public enum TEColorType
    {
        Black = 0,
        Red,
        Green,
        Yellow,
        Blue,
        Magenta,
        Cyan,
        White
    }
}
