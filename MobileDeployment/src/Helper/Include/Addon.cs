namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// UPC/EAN add-on handling as stored in addon2/addon5.
    /// </summary>
    public enum Addon
    {
        Ignore = 0,
        Must = 2
    }
}
