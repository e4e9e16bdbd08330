namespace MobileDeployment.Helper.Key
{
    /// <summary>
    /// Host-key codes of the terminal key name table: the TN keys run 320-338 in the order of the
    /// table, their double-press codes 200 higher (as Define.Key's DOUBLE_* members), then P1/P2
    /// (539/540) and F13-F20 (601-608).
    /// </summary>
    public enum OEM_KeyCode
    {
        OEM_1 = 281,
        OEM_2 = 300,
        OEM_3 = 301,
        OEM_KEY_1 = 320,
        OEM_KEY_1_1 = 520,
        OEM_KEY_2 = 321,
        OEM_KEY_2_2 = 521,
        OEM_KEY_3 = 322,
        OEM_KEY_3_3 = 522,
        OEM_KEY_4 = 323,
        OEM_KEY_4_4 = 523,
        OEM_KEY_5 = 324,
        OEM_KEY_5_5 = 524,
        OEM_KEY_6 = 325,
        OEM_KEY_6_6 = 525,
        OEM_KEY_7 = 326,
        OEM_KEY_7_7 = 526,
        OEM_KEY_8 = 327,
        OEM_KEY_8_8 = 527,
        OEM_KEY_9 = 328,
        OEM_KEY_9_9 = 528,
        OEM_KEY_A = 329,
        OEM_KEY_A_A = 529,
        OEM_KEY_B = 330,
        OEM_KEY_B_B = 530,
        OEM_KEY_C = 331,
        OEM_KEY_C_C = 531,
        OEM_KEY_D = 332,
        OEM_KEY_DD = 532,
        OEM_KEY_E = 333,
        OEM_KEY_E_E = 533,
        OEM_KEY_G = 335,
        OEM_KEY_G_G = 535,
        OEM_KEY_H = 336,
        OEM_KEY_H_H = 536,
        OEM_KEY_I = 337,
        OEM_KEY_I_I = 537,
        OEM_KEY_J = 338,
        OEM_KEY_J_J = 538,
        OEM_KEY_K = 539,
        OEM_KEY_L = 540,
        OEM_KEY_M = 601,
        OEM_KEY_N = 602,
        OEM_KEY_O = 603,
        OEM_KEY_P = 604,
        OEM_KEY_Q = 605,
        OEM_KEY_R = 606,
        OEM_KEY_S = 607,
        OEM_KEY_T = 608
    }
}
