namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Step kinds of a deploy-one-action script; Reboot, Delay and Ota are the steps without a picker window.
    /// </summary>
    public enum ActionType
    {
        ConnectWifi = 0,
        DeleteWifi = 1,
        InstallCert = 2,
        InstallApp = 3,
        AutoRun = 4,
        PermissionApp = 5,
        Intent = 6,
        UninstallApp = 7,
        DeleteFile = 8,
        FileTransfer = 9,
        Reboot = 10,
        Delay = 11,
        Ota = 12
    }
}
