namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Folder indexes for Global.GetFolderLocation (ProjectRoute 2001-2009, AndroidRoute 3001-3011).
    /// </summary>
    public enum PathType
    {
        Temp_ActionType = 2001,
        Program_PdfRoute = 2006,
        Temp_PdfType = 2009,
        Temp_Deploy = 3004
    }
}
