namespace MobileDeployment.Helper.DataStruct
{
    /// <summary>
    /// Device key codes of the keys beyond F12 and the programmable keys, as Global's key code
    /// table names them (326-337 and 601-612 are both KEYCODE_F13-F24; 539/540 KEYCODE_PROG_1/2).
    /// </summary>
    public enum CombinationKeyCodes
    {
        KEYCODE_FUNCTION = 119,
        KEYCODE_F13 = 326,
        KEYCODE_F14 = 327,
        KEYCODE_F15 = 328,
        KEYCODE_F16 = 329,
        KEYCODE_F17 = 330,
        KEYCODE_F18 = 331,
        KEYCODE_F19 = 332,
        KEYCODE_F20 = 333,
        KEYCODE_F21 = 334,
        KEYCODE_F22 = 335,
        KEYCODE_F23 = 336,
        KEYCODE_F24 = 337,
        KEYCODE_PROGRAMMABLE_1 = 539,
        KEYCODE_PROGRAMMABLE_2 = 540,
        KEYCODE_F13_Legacy = 601,
        KEYCODE_F14_Legacy = 602,
        KEYCODE_F15_Legacy = 603,
        KEYCODE_F16_Legacy = 604,
        KEYCODE_F17_Legacy = 605,
        KEYCODE_F18_Legacy = 606,
        KEYCODE_F19_Legacy = 607,
        KEYCODE_F20_Legacy = 608,
        KEYCODE_F21_Legacy = 609,
        KEYCODE_F22_Legacy = 610,
        KEYCODE_F23_Legacy = 611,
        KEYCODE_F24_Legacy = 612
    }
}
