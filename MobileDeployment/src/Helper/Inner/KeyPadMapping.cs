using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Key mapping IDs of the project description (Project_KeyMapping_ID) that the terminal key
    /// mapping treats apart: the 9700A keypad and the RK95 52-key layouts.
    /// </summary>
    public enum KeyPadMapping
    {
        KeyPadMapping_VT100_HBM_9700A = (int)KeypadMappingType.THIRTY_KEYS,
        KeyPadMapping_VT100_HBM_RK95_AppKeypad = (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_US,
        KeyPadMapping_VT100_HBM_RK95_NewLine = (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_JP,
        KeyPadMapping_VT100_HBM_9800AU = (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_FR
    }
}
