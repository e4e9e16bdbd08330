namespace MobileDeployment.Helper.Key
{
    /// <summary>
    /// Wyse keyboard mappings that the terminal key name table labels apart.
    /// </summary>
    public enum KeyboardMapping
    {
        WYSE50 = 1,
        WYSE70,
        WYSE75,
        WYSE_CE,
        WYSE_CE20,
        WYSE_CE30
    }
}
