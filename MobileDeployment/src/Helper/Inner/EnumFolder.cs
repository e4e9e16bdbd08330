using MobileDeployment.Helper.Route;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Folder indexes of Global.GetFolderLocation and SetRootFolder.
    /// </summary>
    public static class EnumFolder
    {
        public const int AssetsDeployment = ProjectRoute.PROJECT_ROOT;
    }
}
