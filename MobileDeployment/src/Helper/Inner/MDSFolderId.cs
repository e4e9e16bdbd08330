using MobileDeployment.Helper.Route;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Project folders of Global.GetFolderLocation used by the setup wizard: the log and barcode
    /// database folder, and the document folder the PDFs go to.
    /// </summary>
    public enum MDSFolderId
    {
        QRCODE = ProjectRoute.PROJECT_LOG_FILE,
        ARCHIVE_SETUP = ProjectRoute.PROJECT_DOCUMENT
    }
}
