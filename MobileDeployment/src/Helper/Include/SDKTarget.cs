namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Android major versions as Global.CheckMinVer and GetProjectInfo(SDK_Level) give them.
    /// Jellybean has no major version of its own (4.1-4.3) and takes 3 so it stays apart from KitKat.
    /// </summary>
    public static class SDKTarget
    {
        public const int Jellybean = 3;
        public const int KitKat = 4;
        public const int Lollipop = 5;
        public const int MarshMallow = 6;
        public const int Nougat = 7;
        public const int O = 8;
        public const int Pie = 9;
    }
}
