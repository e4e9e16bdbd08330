using MobileDeployment.Helper.Route;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Folder indexes of Global.GetFolderLocation used by the system settings page.
    /// </summary>
    public enum ApplicationFolder
    {
        Initial = ServerRoute.SERVER_PREPAR,
        Image = AndroidRoute.ANDROID_ADC_FILE
    }
}
