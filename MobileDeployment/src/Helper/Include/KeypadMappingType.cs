namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The keypad-mapping id of the project (OEMConfig keypad-mapping), as listed in
    /// ButtonDocument. KEYPAD_MAPPING_NONE uses the programmable key list instead of profiles.
    /// </summary>
    public enum KeypadMappingType
    {
        KEYPAD_MAPPING_NONE = 0,
        THIRTY_KEYS = 3,
        THIRTY_EIGHT_KEYS = 4,
        FIFTY_THREE_KEYS_US103 = 5,
        FIFTY_THREE_KEYS_US67 = 6,
        FIFTY_THREE_KEYS_US57 = 7,
        RK25_CHINA_SET_KEYS = 8,
        RK25_EU_SET_KEYS = 9,
        RK95_TWENTY_EIGHT_KEYS = 11,
        RK95_THIRTY_EIGHT_KEYS = 12,
        RK95_FIFTY_TWO_KEYS_US = 13,
        RK95_FIFTY_TWO_KEYS_JP = 14,
        RK95_FIFTY_TWO_KEYS_FR = 15,
        RK95_FIFTY_TWO_KEYS_BR = 16,
        RK95_FIFTY_KEYS = 17,
        RK95_FORTY_ONE_KEYS = 18,
        RK25_CHINA_SET_WITH_LCD_KEYS = 19,
        RK25_EU_SET_WITH_LCD_KEYS = 20,
        RK96_THIRTY_EIGHT_KEYS = 21,
        RK96_FORTY_ONE_KEYS = 22,
        RK96_FORTY_SEVEN_KEYS = 23,
        RK96_FIFTY_THREE_KEYS = 24
    }
}
