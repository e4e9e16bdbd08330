namespace MobileDeployment.Helper.Utility
{
    /// <summary>
    /// Keypad layout ids of the keyboard panes, the same numbers as the keypad ids in a project's
    /// description and in the product list.
    /// </summary>
    public enum DefinedPaneID
    {
        PANE_KEYBOARD_25 = 8,
        PANE_KEYBOARD_28_RK25 = 9,
        PANE_KEYBOARD_25_RK26 = 19,
        PANE_KEYBOARD_28_RK26 = 20,
        PANE_KEYBOARD_38_RK96 = 21,
        PANE_KEYBOARD_41_RK96 = 22,
        PANE_KEYBOARD_47_RK96 = 23,
        PANE_KEYBOARD_53_RK96 = 24
    }
}
