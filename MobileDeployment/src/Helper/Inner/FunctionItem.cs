namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Commands of ConnectManager.GetSettings/SetSetting; the Get_ values are the data slots of
    /// Global's index table whose file the device returns.
    /// </summary>
    public enum FunctionItem
    {
        Get_Reader_Setting = 5,
        Get_WiFi_Setting = 7,
        Get_AlLock_Setting = 10,
        Get_Valderia_Emu_Setting = 11,
        Get_System_Setting = 12,
        Get_SoftTrigger = 13,
        Get_RfidReader = 14,
        Get_RfidReader_Setting = 15,
        Get_EnterpriseSetting = 20,
        Get_SipController = 21,
        Get_WMDSAgent_Setting = 25,
        Set_Onekey_Setting = 28,
        Set_System_Setting = 12,
        Set_All_Setting = 31,
        OpenEmu = 32
    }
}
