/*
 * Temp_ActionType resolves to the project root, Program_PdfRoute to the log folder, Temp_PdfType
 * to the document folder, and Temp_Deploy to the device's settings folder.
 */
using MobileDeployment.Helper.Route;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Folder indexes for Global.GetFolderLocation (ProjectRoute 2001-2009, AndroidRoute 3001-3011).
    /// </summary>
    public enum PathType
    {
        Temp_ActionType = ProjectRoute.PROJECT_ROOT,
        Program_PdfRoute = ProjectRoute.PROJECT_LOG_FILE,
        Temp_PdfType = ProjectRoute.PROJECT_DOCUMENT,
        Temp_Deploy = AndroidRoute.ANDROID_ADC_SETTING
    }
}
