namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Folder indexes for Global.GetFolderLocation (ProjectRoute 2001-2009, AndroidRoute 3001-3011).
    /// </summary>
    public enum FOLDER_INFO
    {
        SSH = 2004,
        PDF_FOLDER = 2009,
        TE_FOLDER = 3008
    }
}
