namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Android major versions as GetProjectInfo(ProjectInfo.SDK_Level) gives them.
    /// </summary>
    public enum AndroidSDKVersion
    {
        ANDROID_TEN = 10,
        ANDROID_SIXTEEN = 16
    }
}
