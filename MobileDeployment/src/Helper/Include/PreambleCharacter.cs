namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// UPC transmitSystemNumber values (Symbology1DPage's preamble items 1 and 3).
    /// </summary>
    public enum PreambleCharacter
    {
        System0 = 0,
        SystemAll = 2
    }
}
