namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Source ids a page passes with CountEventPost when its barcode count changes.
    /// </summary>
    public enum BAR_SOURCE
    {
        TermialEmulation = 3
    }
}
