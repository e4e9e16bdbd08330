namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Key mapping IDs of the project description (Project_KeyMapping_ID) that the terminal key
    /// mapping treats apart: the 9700A keypad and the RK95 52-key layouts.
    /// </summary>
    public enum KeyPadMapping
    {
        KeyPadMapping_VT100_HBM_9700A = 3,
        KeyPadMapping_VT100_HBM_RK95_AppKeypad = 13,
        KeyPadMapping_VT100_HBM_RK95_NewLine = 14,
        KeyPadMapping_VT100_HBM_9800AU = 15
    }
}
