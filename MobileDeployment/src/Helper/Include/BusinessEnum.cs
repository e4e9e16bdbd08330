using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Global data slots and file names under the names ReaderProfilePage uses.
    /// </summary>
    public static class BusinessEnum
    {
        public static class ApplicationEnum
        {
            public const int ReaderProfile = Global.XML_BARCODE;
        }

        public static class AppFileName
        {
            public const int ReaderProfile = Global.XML_BARCODE;
        }
    }
}
