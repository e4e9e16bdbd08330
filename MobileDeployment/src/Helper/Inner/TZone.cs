namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// One time-zone choice. An entry with an empty AndroidID opens the sub-list whose code
    /// (1001 to 1025) is in SubMenu.
    /// </summary>
    public class TZone
    {
        public string Text { get; set; }
        public string AndroidID { get; set; }
        public int SubMenu { get; set; }
    }
}
