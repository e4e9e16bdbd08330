namespace Configuration
{
    /// <summary>
    /// Imported with "using static" by ToBarcode; it holds no members the library calls.
    /// </summary>
    public static class Util
    {
    }
}
