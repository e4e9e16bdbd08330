using MobileDeployment.Helper.Route;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Folder indexes for Global.GetFolderLocation (ProjectRoute 2001-2009, AndroidRoute 3001-3011).
    /// </summary>
    public enum FOLDER_INFO
    {
        SSH = ProjectRoute.PROJECT_SSH,
        PDF_FOLDER = ProjectRoute.PROJECT_DOCUMENT,
        TE_FOLDER = AndroidRoute.ANDROID_SSH
    }
}
