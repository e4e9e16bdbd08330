namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Format versions written into ButtonAssignment.json (ProfileSet.ver and info.Version).
    /// </summary>
    public static class MetaData_ButtonAssignment
    {
        public const int Version_0 = 0;
        public const int Version_1 = 1;
        public const int Version_2 = 2;
    }
}
