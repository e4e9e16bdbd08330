namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Terminal types in the order of the session editor's type list.
    /// </summary>
    public enum TermType
    {
        TN5250 = 0,
        TN3270 = 1,
        VT100 = 2,
        VT100_132 = 3,
        VT220 = 4,
        VT220_132 = 5
    }
}
