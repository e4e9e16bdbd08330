namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Key categories in the order of the key mapping category list.
    /// </summary>
    public enum CategoryIndex
    {
        Alphabets = 0,
        Numbers = 1,
        Punctuations = 2,
        Functions = 3,
        Navigations = 4,
        Editing = 5
    }
}
